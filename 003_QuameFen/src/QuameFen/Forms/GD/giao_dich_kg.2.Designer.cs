namespace QuameFen.Forms.GD
{
    partial class giao_dich_kg : Cthuvien.fnhap
    {
        private void InitializeComponentPart4()
        {
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand15 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn619 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn620 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn621 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn622 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn623 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn624 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong", -1, "dr_phong");
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn625 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn626 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn627 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn628 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn629 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn630 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn631 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn632 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn633 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bs");
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn634 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_phi");
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn635 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_cuoc");
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn636 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn637 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn638 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn639 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt", -1, "dr_ttoan");
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn640 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn641 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_nhan");
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn642 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_phat", -1, "dr_cbo");
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn643 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ch_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn644 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn645 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn646 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi_htai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn647 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn648 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn649 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn650 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn651 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bang_cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn652 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn653 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat_bs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn654 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("c_k");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn655 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn656 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn657 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_hx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn658 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("knoi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn659 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn660 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn661 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn662 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn663 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn664 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn665 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct_dtac");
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
			this.gr_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gr_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance86.BackColor = System.Drawing.SystemColors.Window;
			appearance86.BorderColor = System.Drawing.Color.Silver;
			this.gr_ctu.DisplayLayout.Override.RowAppearance = appearance86;
			this.gr_ctu.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
			this.gr_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gr_ctu.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gr_ctu.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			appearance87.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gr_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance87;
			this.gr_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gr_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gr_ctu.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.gr_ctu.Font = new System.Drawing.Font("Times New Roman", 11F);
			this.gr_ctu.Location = new System.Drawing.Point(1233, 105);
			this.gr_ctu.Name = "gr_ctu";
			this.gr_ctu.Size = new System.Drawing.Size(120, 362);
			this.gr_ctu.TabIndex = 131;
			this.gr_ctu.Text = "gr_bp";
			this.gr_ctu.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gr_ctu_BeforeRowsDeleted);
			this.gr_ctu.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_ClickCell);
			this.gr_ctu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_ctu_KeyDown);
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
			// thong_tin_chung
			// 
			this.thong_tin_chung.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.thong_tin_chung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tong_cuoc,
            this.tong_cuoc_dv,
            this.tong_ppnl,
            this.tong_vat,
            this.tong_dthu});
			this.thong_tin_chung.Location = new System.Drawing.Point(0, 587);
			this.thong_tin_chung.Name = "thong_tin_chung";
			this.thong_tin_chung.Size = new System.Drawing.Size(1344, 22);
			this.thong_tin_chung.TabIndex = 203;
			// 
			// gr_lke
			// 
			this.gr_lke.DataSource = this.ultraDataSource1;
			appearance88.BackColor = System.Drawing.SystemColors.Window;
			appearance88.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.gr_lke.DisplayLayout.Appearance = appearance88;
			ultraGridColumn619.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn619.Header.VisiblePosition = 0;
			ultraGridColumn619.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn619.Width = 28;
			ultraGridColumn620.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			appearance89.TextHAlignAsString = "Center";
			ultraGridColumn620.CellAppearance = appearance89;
			appearance90.TextHAlignAsString = "Center";
			ultraGridColumn620.Header.Appearance = appearance90;
			ultraGridColumn620.Header.Caption = "Bill";
			ultraGridColumn620.Header.VisiblePosition = 1;
			ultraGridColumn620.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn620.Width = 80;
			appearance91.TextHAlignAsString = "Center";
			ultraGridColumn621.Header.Appearance = appearance91;
			ultraGridColumn621.Header.Caption = "Bill Đtác";
			ultraGridColumn621.Header.VisiblePosition = 2;
			ultraGridColumn621.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn621.Width = 80;
			ultraGridColumn622.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			appearance92.TextHAlignAsString = "Center";
			ultraGridColumn622.Header.Appearance = appearance92;
			ultraGridColumn622.Header.Caption = "Bp";
			ultraGridColumn622.Header.VisiblePosition = 3;
			ultraGridColumn622.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn622.Width = 35;
			ultraGridColumn623.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			ultraGridColumn623.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
			appearance93.TextHAlignAsString = "Center";
			ultraGridColumn623.CellAppearance = appearance93;
			ultraGridColumn623.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			ultraGridColumn623.EditorComponent = this.dr_kh;
			appearance94.TextHAlignAsString = "Center";
			ultraGridColumn623.Header.Appearance = appearance94;
			ultraGridColumn623.Header.Caption = "Mã kh";
			ultraGridColumn623.Header.VisiblePosition = 4;
			ultraGridColumn623.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn623.Width = 50;
			appearance95.TextHAlignAsString = "Center";
			ultraGridColumn624.Header.Appearance = appearance95;
			ultraGridColumn624.Header.Caption = "Phòng";
			ultraGridColumn624.Header.VisiblePosition = 5;
			ultraGridColumn624.IgnoreMultiCellOperation = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn624.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn624.Width = 50;
			ultraGridColumn625.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			appearance96.TextHAlignAsString = "Center";
			ultraGridColumn625.Header.Appearance = appearance96;
			ultraGridColumn625.Header.Caption = "Đến";
			ultraGridColumn625.Header.VisiblePosition = 6;
			ultraGridColumn625.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn625.Width = 50;
			ultraGridColumn626.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn626.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			ultraGridColumn626.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
			ultraGridColumn626.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			appearance97.TextHAlignAsString = "Center";
			ultraGridColumn626.CellAppearance = appearance97;
			ultraGridColumn626.EditorComponent = this.dr_ten_nhan;
			appearance98.TextHAlignAsString = "Center";
			ultraGridColumn626.Header.Appearance = appearance98;
			ultraGridColumn626.Header.Caption = "Tên kh";
			ultraGridColumn626.Header.VisiblePosition = 7;
			ultraGridColumn626.Hidden = true;
			ultraGridColumn626.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn626.Width = 50;
			ultraGridColumn627.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn627.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			ultraGridColumn627.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
			ultraGridColumn627.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			appearance99.TextHAlignAsString = "Center";
			ultraGridColumn627.CellAppearance = appearance99;
			ultraGridColumn627.EditorComponent = this.dr_dchi_ct;
			appearance100.TextHAlignAsString = "Center";
			ultraGridColumn627.Header.Appearance = appearance100;
			ultraGridColumn627.Header.Caption = "Địa chỉ";
			ultraGridColumn627.Header.VisiblePosition = 8;
			ultraGridColumn627.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn627.Width = 80;
			ultraGridColumn628.Header.Caption = "H/X";
			ultraGridColumn628.Header.VisiblePosition = 9;
			ultraGridColumn628.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn628.Width = 34;
			ultraGridColumn629.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn629.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			appearance101.TextHAlignAsString = "Center";
			ultraGridColumn629.CellAppearance = appearance101;
			ultraGridColumn629.Header.Caption = "K.L";
			ultraGridColumn629.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
			ultraGridColumn629.Header.VisiblePosition = 10;
			ultraGridColumn629.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			ultraGridColumn629.MaskInput = "{LOC}nnn,nnn.nnn";
			ultraGridColumn629.PromptChar = ' ';
			ultraGridColumn629.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn629.Width = 36;
			ultraGridColumn630.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn630.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			appearance102.TextHAlignAsString = "Center";
			ultraGridColumn630.CellAppearance = appearance102;
			appearance103.TextHAlignAsString = "Center";
			ultraGridColumn630.Header.Appearance = appearance103;
			ultraGridColumn630.Header.Caption = "DV";
			ultraGridColumn630.Header.VisiblePosition = 11;
			ultraGridColumn630.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn630.Width = 35;
			ultraGridColumn631.Header.Caption = "COD";
			ultraGridColumn631.Header.VisiblePosition = 12;
			ultraGridColumn631.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			ultraGridColumn631.MaskInput = "{LOC}nnn,nnn,nnn";
			ultraGridColumn631.PromptChar = ' ';
			ultraGridColumn631.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn631.Width = 43;
			ultraGridColumn632.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			appearance104.TextHAlignAsString = "Right";
			ultraGridColumn632.CellAppearance = appearance104;
			appearance105.BackColor = System.Drawing.Color.White;
			ultraGridColumn632.FilterCellAppearance = appearance105;
			ultraGridColumn632.Format = "###,###,###";
			appearance106.TextHAlignAsString = "Center";
			ultraGridColumn632.Header.Appearance = appearance106;
			ultraGridColumn632.Header.Caption = "Cước sp";
			ultraGridColumn632.Header.VisiblePosition = 13;
			ultraGridColumn632.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn632.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			ultraGridColumn632.Width = 56;
			ultraGridColumn633.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			appearance107.TextHAlignAsString = "Right";
			ultraGridColumn633.CellAppearance = appearance107;
			appearance108.TextHAlignAsString = "Right";
			ultraGridColumn633.CellButtonAppearance = appearance108;
			ultraGridColumn633.Format = "###,###,###";
			appearance109.TextHAlignAsString = "Center";
			ultraGridColumn633.Header.Appearance = appearance109;
			ultraGridColumn633.Header.Caption = "Cước dv";
			ultraGridColumn633.Header.VisiblePosition = 14;
			ultraGridColumn633.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn633.Width = 61;
			ultraGridColumn634.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			appearance110.TextHAlignAsString = "Right";
			ultraGridColumn634.CellAppearance = appearance110;
			appearance111.TextHAlignAsString = "Right";
			ultraGridColumn634.CellButtonAppearance = appearance111;
			ultraGridColumn634.Format = "###,###,###";
			appearance112.TextHAlignAsString = "Center";
			ultraGridColumn634.Header.Appearance = appearance112;
			ultraGridColumn634.Header.Caption = "PPNL";
			ultraGridColumn634.Header.VisiblePosition = 15;
			ultraGridColumn634.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn634.Width = 45;
			ultraGridColumn635.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn635.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			appearance113.TextHAlignAsString = "Right";
			ultraGridColumn635.CellAppearance = appearance113;
			appearance114.TextHAlignAsString = "Right";
			ultraGridColumn635.CellButtonAppearance = appearance114;
			ultraGridColumn635.Format = "###,###,###";
			appearance115.TextHAlignAsString = "Center";
			ultraGridColumn635.Header.Appearance = appearance115;
			ultraGridColumn635.Header.Caption = "Tổng ";
			ultraGridColumn635.Header.VisiblePosition = 16;
			ultraGridColumn635.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn635.Width = 44;
			appearance116.TextHAlignAsString = "Right";
			ultraGridColumn636.CellAppearance = appearance116;
			ultraGridColumn636.Format = "###,###,###";
			appearance117.TextHAlignAsString = "Center";
			ultraGridColumn636.Header.Appearance = appearance117;
			ultraGridColumn636.Header.Caption = "VAT";
			ultraGridColumn636.Header.VisiblePosition = 17;
			ultraGridColumn636.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn636.Width = 40;
			appearance118.TextHAlignAsString = "Right";
			ultraGridColumn637.CellAppearance = appearance118;
			ultraGridColumn637.Format = "###,###,###";
			appearance119.TextHAlignAsString = "Center";
			ultraGridColumn637.Header.Appearance = appearance119;
			ultraGridColumn637.Header.Caption = "D.Thu";
			ultraGridColumn637.Header.VisiblePosition = 18;
			ultraGridColumn637.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn637.Width = 54;
			appearance120.TextHAlignAsString = "Center";
			ultraGridColumn638.Header.Appearance = appearance120;
			ultraGridColumn638.Header.Caption = "Ghi chú";
			ultraGridColumn638.Header.VisiblePosition = 19;
			ultraGridColumn638.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn638.Width = 60;
			appearance121.TextHAlignAsString = "Center";
			ultraGridColumn639.CellAppearance = appearance121;
			ultraGridColumn639.Header.Caption = "T.toán";
			ultraGridColumn639.Header.VisiblePosition = 20;
			ultraGridColumn639.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn639.Width = 45;
			ultraGridColumn640.Header.Caption = "Klqd";
			ultraGridColumn640.Header.VisiblePosition = 21;
			ultraGridColumn640.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			ultraGridColumn640.MaskInput = "{LOC}nnn,nnn,nnn";
			ultraGridColumn640.PromptChar = ' ';
			ultraGridColumn640.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn640.Width = 40;
			appearance122.FontData.SizeInPoints = 7F;
			ultraGridColumn641.CellAppearance = appearance122;
			ultraGridColumn641.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			ultraGridColumn641.EditorComponent = this.dr_nvgn;
			ultraGridColumn641.Header.Caption = "NVGN";
			ultraGridColumn641.Header.VisiblePosition = 22;
			ultraGridColumn641.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn641.Width = 50;
			appearance123.FontData.SizeInPoints = 7F;
			ultraGridColumn642.CellAppearance = appearance123;
			ultraGridColumn642.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			ultraGridColumn642.Header.Caption = "NVP";
			ultraGridColumn642.Header.VisiblePosition = 23;
			ultraGridColumn642.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn642.Width = 42;
			ultraGridColumn643.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn643.Header.VisiblePosition = 29;
			ultraGridColumn643.Hidden = true;
			ultraGridColumn643.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn644.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn644.Header.VisiblePosition = 24;
			ultraGridColumn644.Hidden = true;
			ultraGridColumn644.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn645.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn645.Header.VisiblePosition = 25;
			ultraGridColumn645.Hidden = true;
			ultraGridColumn645.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn646.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn646.Header.Caption = "Từ";
			ultraGridColumn646.Header.VisiblePosition = 26;
			ultraGridColumn646.Hidden = true;
			ultraGridColumn646.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn646.Width = 30;
			ultraGridColumn647.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn647.Header.VisiblePosition = 27;
			ultraGridColumn647.Hidden = true;
			ultraGridColumn647.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn648.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn648.Header.VisiblePosition = 28;
			ultraGridColumn648.Hidden = true;
			ultraGridColumn648.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn649.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn649.Header.VisiblePosition = 30;
			ultraGridColumn649.Hidden = true;
			ultraGridColumn649.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn650.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn650.Header.VisiblePosition = 31;
			ultraGridColumn650.Hidden = true;
			ultraGridColumn650.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn651.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn651.Header.VisiblePosition = 32;
			ultraGridColumn651.Hidden = true;
			ultraGridColumn651.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn652.Header.Caption = "C.phát";
			ultraGridColumn652.Header.VisiblePosition = 33;
			ultraGridColumn652.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn652.Width = 50;
			ultraGridColumn653.Header.VisiblePosition = 35;
			ultraGridColumn653.Hidden = true;
			ultraGridColumn653.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn654.Header.VisiblePosition = 34;
			ultraGridColumn654.Hidden = true;
			ultraGridColumn654.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn655.Header.VisiblePosition = 36;
			ultraGridColumn655.Hidden = true;
			ultraGridColumn655.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn656.Header.VisiblePosition = 37;
			ultraGridColumn656.Hidden = true;
			ultraGridColumn656.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn657.Header.VisiblePosition = 38;
			ultraGridColumn657.Hidden = true;
			ultraGridColumn657.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn658.Header.VisiblePosition = 39;
			ultraGridColumn658.Hidden = true;
			ultraGridColumn658.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn659.Header.VisiblePosition = 40;
			ultraGridColumn659.Hidden = true;
			ultraGridColumn659.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn660.Header.VisiblePosition = 41;
			ultraGridColumn660.Hidden = true;
			ultraGridColumn660.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn661.Header.VisiblePosition = 42;
			ultraGridColumn661.Hidden = true;
			ultraGridColumn661.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn662.Header.VisiblePosition = 43;
			ultraGridColumn662.Hidden = true;
			ultraGridColumn662.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn663.Header.VisiblePosition = 44;
			ultraGridColumn663.Hidden = true;
			ultraGridColumn663.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn664.Header.VisiblePosition = 45;
			ultraGridColumn664.Hidden = true;
			ultraGridColumn664.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridColumn665.Header.VisiblePosition = 46;
			ultraGridColumn665.Hidden = true;
			ultraGridColumn665.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			ultraGridBand15.Columns.AddRange(new object[] {
            ultraGridColumn619,
            ultraGridColumn620,
            ultraGridColumn621,
            ultraGridColumn622,
            ultraGridColumn623,
            ultraGridColumn624,
            ultraGridColumn625,
            ultraGridColumn626,
            ultraGridColumn627,
            ultraGridColumn628,
            ultraGridColumn629,
            ultraGridColumn630,
            ultraGridColumn631,
            ultraGridColumn632,
            ultraGridColumn633,
            ultraGridColumn634,
            ultraGridColumn635,
            ultraGridColumn636,
            ultraGridColumn637,
            ultraGridColumn638,
            ultraGridColumn639,
            ultraGridColumn640,
            ultraGridColumn641,
            ultraGridColumn642,
            ultraGridColumn643,
            ultraGridColumn644,
            ultraGridColumn645,
            ultraGridColumn646,
            ultraGridColumn647,
            ultraGridColumn648,
            ultraGridColumn649,
            ultraGridColumn650,
            ultraGridColumn651,
            ultraGridColumn652,
            ultraGridColumn653,
            ultraGridColumn654,
            ultraGridColumn655,
            ultraGridColumn656,
            ultraGridColumn657,
            ultraGridColumn658,
            ultraGridColumn659,
            ultraGridColumn660,
            ultraGridColumn661,
            ultraGridColumn662,
            ultraGridColumn663,
            ultraGridColumn664,
            ultraGridColumn665});
			this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand15);
			this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.True;
			this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
			appearance124.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance124.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance124.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance124.BorderColor = System.Drawing.SystemColors.Window;
			this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance124;
			appearance125.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance125;
			this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance126.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance126.BackColor2 = System.Drawing.SystemColors.Control;
			appearance126.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance126.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance126;
			this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
			this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
			appearance127.BackColor = System.Drawing.SystemColors.Window;
			appearance127.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance127;
			appearance128.BackColor = System.Drawing.SystemColors.Highlight;
			appearance128.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance128;
			this.gr_lke.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance129.BackColor = System.Drawing.SystemColors.Window;
			this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance129;
			appearance130.BorderColor = System.Drawing.Color.Silver;
			appearance130.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.gr_lke.DisplayLayout.Override.CellAppearance = appearance130;
			this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gr_lke.DisplayLayout.Override.CellPadding = 0;
			appearance131.BackColor = System.Drawing.SystemColors.Control;
			appearance131.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance131.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance131.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance131.BorderColor = System.Drawing.SystemColors.Window;
			this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance131;
			appearance132.TextHAlignAsString = "Left";
			this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance132;
			this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance133.BackColor = System.Drawing.SystemColors.Window;
			appearance133.BorderColor = System.Drawing.Color.Silver;
			this.gr_lke.DisplayLayout.Override.RowAppearance = appearance133;
			this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
			this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			appearance134.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance134;
			this.gr_lke.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gr_lke.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.gr_lke.Enabled = false;
			this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.gr_lke.Location = new System.Drawing.Point(2, 106);
			this.gr_lke.Name = "gr_lke";
			this.gr_lke.Size = new System.Drawing.Size(1231, 361);
			this.gr_lke.TabIndex = 9;
		}
    }
}
