namespace transporter.Forms.GD
{
    partial class van_tai
    {
        private void InitializeComponentPart3()
        {
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sl");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("trang_thai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bao_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tinh");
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kh_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dt_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nnhan_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthoai_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_kien");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("noi_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bang_cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("giamgia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("rong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cao");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_t");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nv_gn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvu_db");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tke");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_adung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_luong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trong_tai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("luu_y");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_lx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pp_lx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_lx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kem_nguoi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ky_thue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_nghi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nghi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_thuong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("boc_xep");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("thu_khay");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("quay_xe");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("khong_tai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trang_thai");
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();

            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.diem_rot).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.diem_rot).DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.diem_rot).DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.diem_rot).DisplayLayout.Override.TemplateAddRowAppearance = appearance48;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.diem_rot).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.diem_rot).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.diem_rot).DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.diem_rot.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.diem_rot.Location = new System.Drawing.Point(758, 42);
            this.diem_rot.Name = "diem_rot";
            this.diem_rot.Size = new System.Drawing.Size(574, 160);
            this.diem_rot.TabIndex = 9;
            this.diem_rot.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.diem_rot_AfterCellUpdate);
            this.diem_rot.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.diem_rot_InitializeLayout);
            this.diem_rot.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.diem_rot_BeforeRowsDeleted);
            this.diem_rot.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.diem_rot_Error);
            this.diem_rot.BeforeMultiCellOperation += new Infragistics.Win.UltraWinGrid.BeforeMultiCellOperationEventHandler(this.diem_rot_BeforeMultiCellOperation);
            this.diem_rot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.diem_rot_KeyDown);
            this.diem_rot.Leave += new System.EventHandler(this.diem_rot_Leave);
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16});
            // 
            // ma_dtac
            // 
            this.ma_dtac.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_dtac.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.Appearance = appearance49;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance50.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance50.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.GroupByBox.Appearance = appearance50;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.GroupByBox.BandLabelAppearance = appearance51;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance52.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance52.BackColor2 = System.Drawing.SystemColors.Control;
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance52.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.GroupByBox.PromptAppearance = appearance52;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.MaxRowScrollRegions = 1;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.Override.ActiveCellAppearance = appearance53;
            appearance54.BackColor = System.Drawing.SystemColors.Highlight;
            appearance54.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.Override.ActiveRowAppearance = appearance54;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.Override.CardAreaAppearance = appearance55;
            appearance56.BorderColor = System.Drawing.Color.Silver;
            appearance56.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.Override.CellAppearance = appearance56;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.Override.CellPadding = 0;
            appearance57.BackColor = System.Drawing.SystemColors.Control;
            appearance57.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance57.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance57.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.Override.GroupByRowAppearance = appearance57;
            appearance58.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.Override.HeaderAppearance = appearance58;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.Override.RowAppearance = appearance59;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance60.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.Override.TemplateAddRowAppearance = appearance60;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ma_dtac).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_dtac.kieu = null;
            this.ma_dtac.Location = new System.Drawing.Point(233, 106);
            this.ma_dtac.Name = "ma_dtac";
            this.ma_dtac.Size = new System.Drawing.Size(128, 22);
            this.ma_dtac.TabIndex = 11;
            this.ma_dtac.ten = "";
            this.ma_dtac.Leave += new System.EventHandler(this.ma_dtac_Leave);
            // 
            // ddl_noiphat
            // 
            this.ddl_noiphat.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ddl_noiphat.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.Appearance = appearance61;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance62.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance62.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance62.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.GroupByBox.Appearance = appearance62;
            appearance63.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.GroupByBox.BandLabelAppearance = appearance63;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance64.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance64.BackColor2 = System.Drawing.SystemColors.Control;
            appearance64.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance64.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.GroupByBox.PromptAppearance = appearance64;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.MaxRowScrollRegions = 1;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.Override.ActiveCellAppearance = appearance65;
            appearance66.BackColor = System.Drawing.SystemColors.Highlight;
            appearance66.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.Override.ActiveRowAppearance = appearance66;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.Override.CardAreaAppearance = appearance67;
            appearance68.BorderColor = System.Drawing.Color.Silver;
            appearance68.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.Override.CellAppearance = appearance68;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.Override.CellPadding = 0;
            appearance69.BackColor = System.Drawing.SystemColors.Control;
            appearance69.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance69.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance69.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.Override.GroupByRowAppearance = appearance69;
            appearance70.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.Override.HeaderAppearance = appearance70;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.Override.RowAppearance = appearance71;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance72.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.Override.TemplateAddRowAppearance = appearance72;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.ddl_noiphat).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ddl_noiphat.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnterOrFocus;
            this.ddl_noiphat.kieu = null;
            this.ddl_noiphat.Location = new System.Drawing.Point(917, 8);
            this.ddl_noiphat.Name = "ddl_noiphat";
            this.ddl_noiphat.Size = new System.Drawing.Size(82, 22);
            this.ddl_noiphat.TabIndex = 26;
            this.ddl_noiphat.ten = "";
            this.ddl_noiphat.Visible = false;
            this.ddl_noiphat.Leave += new System.EventHandler(this.ddl_noiphat_Leave_1);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(772, 8);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label16.Size = new System.Drawing.Size(30, 14);
            this.label16.TabIndex = 386;
            this.label16.Text = "Tỉnh ";
            this.label16.Visible = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(553, 45);
            this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(42, 14);
            this.label36.TabIndex = 430;
            this.label36.Text = "Tên KH";
            // 
            // ten_kh
            // 
            this.ten_kh.Location = new System.Drawing.Point(606, 42);
            this.ten_kh.Name = "ten_kh";
            this.ten_kh.Size = new System.Drawing.Size(146, 20);
            this.ten_kh.TabIndex = 4;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(554, 108);
            this.label37.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(50, 14);
            this.label37.TabIndex = 433;
            this.label37.Text = "Nhà thầu";
            // 
            // nha_thau
            // 
            appearance73.ForeColor = System.Drawing.Color.MediumBlue;
            appearance73.TextHAlignAsString = "Center";
            this.nha_thau.Appearance = appearance73;
            this.nha_thau.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.nha_thau.f_sht_tkhao = "";
            this.nha_thau.f_tkhao = "";
            this.nha_thau.gchu = "";
            this.nha_thau.kt_loc = "/:";
            this.nha_thau.ktra = "";
            this.nha_thau.lke = "";
            this.nha_thau.Location = new System.Drawing.Point(606, 104);
            this.nha_thau.Name = "nha_thau";
            this.nha_thau.Size = new System.Drawing.Size(146, 21);
            this.nha_thau.TabIndex = 13;
            this.nha_thau.ten = "";
            // 
            // dr_tt
            // 
            appearance74.BackColor = System.Drawing.SystemColors.Window;
            appearance74.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.Appearance = appearance74;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance75.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance75.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance75.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance75.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.GroupByBox.Appearance = appearance75;
            appearance76.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.GroupByBox.BandLabelAppearance = appearance76;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance77.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance77.BackColor2 = System.Drawing.SystemColors.Control;
            appearance77.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance77.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.GroupByBox.PromptAppearance = appearance77;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.MaxRowScrollRegions = 1;
            appearance78.BackColor = System.Drawing.SystemColors.Window;
            appearance78.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.Override.ActiveCellAppearance = appearance78;
            appearance79.BackColor = System.Drawing.SystemColors.Highlight;
            appearance79.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.Override.ActiveRowAppearance = appearance79;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance80.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.Override.CardAreaAppearance = appearance80;
            appearance81.BorderColor = System.Drawing.Color.Silver;
            appearance81.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.Override.CellAppearance = appearance81;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.Override.CellPadding = 0;
            appearance82.BackColor = System.Drawing.SystemColors.Control;
            appearance82.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance82.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance82.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance82.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.Override.GroupByRowAppearance = appearance82;
            appearance83.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.Override.HeaderAppearance = appearance83;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance84.BackColor = System.Drawing.SystemColors.Window;
            appearance84.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.Override.RowAppearance = appearance84;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance85.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.Override.TemplateAddRowAppearance = appearance85;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.dr_tt).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_tt.DisplayMember = "ma";
            this.dr_tt.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            this.dr_tt.Location = new System.Drawing.Point(12, 404);
            this.dr_tt.Name = "dr_tt";
            this.dr_tt.Size = new System.Drawing.Size(28, 32);
            this.dr_tt.TabIndex = 434;
            this.dr_tt.ValueMember = "ma";
            this.dr_tt.Visible = false;
            // 
            // lbl_so_rot
            // 
            this.lbl_so_rot.AutoSize = true;
            this.lbl_so_rot.Location = new System.Drawing.Point(889, 7);
            this.lbl_so_rot.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_so_rot.Name = "lbl_so_rot";
            this.lbl_so_rot.Size = new System.Drawing.Size(13, 14);
            this.lbl_so_rot.TabIndex = 436;
            this.lbl_so_rot.Text = "0";
            this.lbl_so_rot.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dvu_db);
            this.panel1.Controls.Add(this.tien_tt);
            this.panel1.Controls.Add(this.giamgia);
            this.panel1.Controls.Add(this.cuoc_chinh);
            this.panel1.Controls.Add(this.k);
            this.panel1.Controls.Add(this.pthuc);
            this.panel1.Controls.Add(this.label29);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.dthu);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Location = new System.Drawing.Point(6, 235);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(543, 83);
            this.panel1.TabIndex = 20;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_mau);
            this.panel2.Controls.Add(this.gr_lke);
            this.panel2.Controls.Add(this.btnbosung);
            this.panel2.Controls.Add(this.btn_luu);
            this.panel2.Controls.Add(this.btn_moi);
            this.panel2.Controls.Add(this.btn_huy);
            this.panel2.Controls.Add(this.btn_in);
            this.panel2.Controls.Add(this.kluong_qd);
            this.panel2.Controls.Add(this.btn_in_a5);
            this.panel2.Controls.Add(this.xem_a5);
            this.panel2.Location = new System.Drawing.Point(5, 324);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1327, 300);
            this.panel2.TabIndex = 21;
            // 
            // btn_mau
            // 
            this.btn_mau.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_mau.Location = new System.Drawing.Point(832, 4);
            this.btn_mau.Name = "btn_mau";
            this.btn_mau.Size = new System.Drawing.Size(74, 21);
            this.btn_mau.TabIndex = 9;
            this.btn_mau.Text = "File Mẫ&u";
            this.btn_mau.UseVisualStyleBackColor = true;
            this.btn_mau.Click += new System.EventHandler(this.btn_mau_Click);
            // 
            // gr_lke
            // 
            this.gr_lke.DataSource = this.ultraDataSource1;
            appearance86.BackColor = System.Drawing.SystemColors.Window;
            appearance86.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_lke.DisplayLayout.Appearance = appearance86;
            ultraGridColumn27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn27.GroupByMode = Infragistics.Win.UltraWinGrid.GroupByMode.Value;
            ultraGridColumn27.Header.Caption = "Loại hàng";
            ultraGridColumn27.Header.VisiblePosition = 1;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn27.Width = 80;
            ultraGridColumn28.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn28.Header.VisiblePosition = 5;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn29.Header.Caption = "Số bill";
            ultraGridColumn29.Header.VisiblePosition = 0;
            ultraGridColumn29.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn30.Header.Caption = "Mã KH";
            ultraGridColumn30.Header.VisiblePosition = 2;
            ultraGridColumn30.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn30.Width = 95;
            ultraGridColumn31.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn31.Header.Caption = "Nơi đóng";
            ultraGridColumn31.Header.VisiblePosition = 4;
            ultraGridColumn31.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn32.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn32.Header.VisiblePosition = 7;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn33.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn33.Header.Caption = "Biển xe";
            ultraGridColumn33.Header.VisiblePosition = 9;
            ultraGridColumn33.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn33.Width = 108;
            ultraGridColumn34.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn34.Header.VisiblePosition = 11;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn34.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn35.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn35.Header.Caption = "Điểm rớt";
            ultraGridColumn35.Header.VisiblePosition = 18;
            ultraGridColumn35.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn35.Width = 68;
            ultraGridColumn36.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn36.Header.Caption = "Nhà thầu";
            ultraGridColumn36.Header.VisiblePosition = 14;
            ultraGridColumn36.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn36.Width = 137;
            ultraGridColumn37.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn37.Header.VisiblePosition = 16;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn37.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn38.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn38.Header.VisiblePosition = 17;
            ultraGridColumn38.Hidden = true;
            ultraGridColumn38.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn39.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn39.Header.Caption = "Tỉnh";
            ultraGridColumn39.Header.VisiblePosition = 6;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn39.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn39.Width = 88;
            ultraGridColumn40.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn40.Header.Caption = "Nơi giao hàng";
            ultraGridColumn40.Header.VisiblePosition = 8;
            ultraGridColumn40.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn41.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn41.Header.Caption = "Lái xe";
            ultraGridColumn41.Header.VisiblePosition = 12;
            ultraGridColumn41.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn41.Width = 117;
            ultraGridColumn42.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn42.Header.Caption = "Trọng tải";
            ultraGridColumn42.Header.VisiblePosition = 10;
            ultraGridColumn42.Hidden = true;
            ultraGridColumn42.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn43.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn43.Header.VisiblePosition = 19;
            ultraGridColumn43.Hidden = true;
            ultraGridColumn43.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn44.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn44.Header.VisiblePosition = 20;
            ultraGridColumn44.Hidden = true;
            ultraGridColumn44.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn45.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn45.Header.VisiblePosition = 21;
            ultraGridColumn45.Hidden = true;
            ultraGridColumn45.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn46.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn46.Header.VisiblePosition = 22;
            ultraGridColumn46.Hidden = true;
            ultraGridColumn46.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn47.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn47.Header.VisiblePosition = 23;
            ultraGridColumn47.Hidden = true;
            ultraGridColumn47.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn48.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn48.Header.VisiblePosition = 24;
            ultraGridColumn48.Hidden = true;
            ultraGridColumn48.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn49.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn49.Header.VisiblePosition = 25;
            ultraGridColumn49.Hidden = true;
            ultraGridColumn49.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn50.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn50.Header.VisiblePosition = 26;
            ultraGridColumn50.Hidden = true;
            ultraGridColumn50.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn51.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn51.Header.VisiblePosition = 27;
            ultraGridColumn51.Hidden = true;
            ultraGridColumn51.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn52.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn52.Header.Caption = "Bổ sung";
            ultraGridColumn52.Header.VisiblePosition = 15;
            ultraGridColumn52.Hidden = true;
            ultraGridColumn52.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn52.Width = 76;
            ultraGridColumn53.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn53.Header.VisiblePosition = 28;
            ultraGridColumn53.Hidden = true;
            ultraGridColumn53.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn54.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn54.Header.VisiblePosition = 29;
            ultraGridColumn54.Hidden = true;
            ultraGridColumn54.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn55.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn55.Header.VisiblePosition = 30;
            ultraGridColumn55.Hidden = true;
            ultraGridColumn55.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn56.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn56.Header.VisiblePosition = 31;
            ultraGridColumn56.Hidden = true;
            ultraGridColumn56.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn57.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn57.Header.VisiblePosition = 32;
            ultraGridColumn57.Hidden = true;
            ultraGridColumn57.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn58.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn58.Header.VisiblePosition = 33;
            ultraGridColumn58.Hidden = true;
            ultraGridColumn58.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn59.Header.Caption = "Loại hàng";
            ultraGridColumn59.Header.VisiblePosition = 3;
            ultraGridColumn59.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn59.Width = 80;
            ultraGridColumn60.Header.Caption = "Trọng tải (tấn)";
            ultraGridColumn60.Header.VisiblePosition = 13;
            ultraGridColumn60.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn60.Width = 100;
            ultraGridColumn61.Header.Caption = "Lưu ý";
            ultraGridColumn61.Header.VisiblePosition = 34;
            ultraGridColumn61.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn61.Width = 127;
            ultraGridColumn62.Header.Caption = "NSD";
            ultraGridColumn62.Header.VisiblePosition = 36;
            ultraGridColumn62.Width = 55;
            ultraGridColumn63.Header.VisiblePosition = 35;
            ultraGridColumn63.Hidden = true;
            ultraGridColumn64.Header.VisiblePosition = 37;
            ultraGridColumn64.Hidden = true;
            ultraGridColumn65.Header.VisiblePosition = 38;
            ultraGridColumn65.Hidden = true;
            ultraGridColumn66.Header.VisiblePosition = 39;
            ultraGridColumn66.Hidden = true;
            ultraGridColumn67.Header.VisiblePosition = 40;
            ultraGridColumn67.Hidden = true;
            ultraGridColumn68.Header.VisiblePosition = 41;
            ultraGridColumn68.Hidden = true;
            ultraGridColumn69.Header.VisiblePosition = 42;
            ultraGridColumn69.Hidden = true;
            ultraGridColumn70.Header.VisiblePosition = 43;
            ultraGridColumn70.Hidden = true;
            ultraGridColumn71.Header.VisiblePosition = 44;
            ultraGridColumn71.Hidden = true;
            ultraGridColumn72.Header.VisiblePosition = 45;
            ultraGridColumn72.Hidden = true;
            ultraGridColumn73.Header.VisiblePosition = 47;
            ultraGridColumn73.Hidden = true;
            ultraGridColumn74.Header.VisiblePosition = 48;
            ultraGridColumn74.Hidden = true;
            ultraGridColumn75.Header.VisiblePosition = 49;
            ultraGridColumn75.Hidden = true;
            ultraGridColumn76.Header.VisiblePosition = 50;
            ultraGridColumn76.Hidden = true;
            ultraGridColumn77.Header.Caption = "Trạng thái";
            ultraGridColumn77.Header.VisiblePosition = 46;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn58,
            ultraGridColumn59,
            ultraGridColumn60,
            ultraGridColumn61,
            ultraGridColumn62,
            ultraGridColumn63,
            ultraGridColumn64,
            ultraGridColumn65,
            ultraGridColumn66,
            ultraGridColumn67,
            ultraGridColumn68,
            ultraGridColumn69,
            ultraGridColumn70,
            ultraGridColumn71,
            ultraGridColumn72,
            ultraGridColumn73,
            ultraGridColumn74,
            ultraGridColumn75,
            ultraGridColumn76,
            ultraGridColumn77});
            ultraGridBand3.GroupHeadersVisible = false;
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance87.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance87.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance87.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance87.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance87;
            appearance88.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance88;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance89.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance89.BackColor2 = System.Drawing.SystemColors.Control;
            appearance89.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance89.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance89;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance90.BackColor = System.Drawing.SystemColors.Window;
            appearance90.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance90;
            appearance91.BackColor = System.Drawing.SystemColors.Highlight;
            appearance91.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance91;
            this.gr_lke.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
        }
    }
}
