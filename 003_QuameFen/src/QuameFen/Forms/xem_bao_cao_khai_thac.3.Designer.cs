namespace QuameFen.Forms {
    
    
    public partial class xem_bao_cao_khai_thac : Cthuvien.fnhap {
        private void InitializeComponentPart4()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand37 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_nnhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dien_thoai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trang_thai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nguoi_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_nkho");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nkho");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd_nkho");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_bta_xn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_bc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngan_hang");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tk_nh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chu_khoan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_bc_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("thanh_toan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghichu_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tgian_phat");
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sdt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nguoi_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tgian_bdau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tgia_kthuc");
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand38 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sdt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nguoi_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tgian_bdau");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tgia_kthuc");
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand39 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_nnhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dien_thoai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_bc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt");
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            // 
            // gr_tt_bill
            // 
            appearance67.TextHAlignAsString = "Center";
            ultraGridColumn1.CellAppearance = appearance67;
            appearance68.TextHAlignAsString = "Center";
            ultraGridColumn1.Header.Appearance = appearance68;
            ultraGridColumn1.Header.Caption = "STT";
            ultraGridColumn1.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn1.Width = 41;
            ultraGridColumn7.Header.Caption = "Ngày gửi";
            ultraGridColumn7.Header.VisiblePosition = 3;
            ultraGridColumn7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn7.Width = 72;
            ultraGridColumn8.Header.Caption = "Số vận đơn";
            ultraGridColumn8.Header.VisiblePosition = 4;
            ultraGridColumn8.Width = 120;
            ultraGridColumn9.Header.Caption = "Mã KH";
            ultraGridColumn9.Header.VisiblePosition = 5;
            ultraGridColumn9.Width = 90;
            ultraGridColumn10.Header.Caption = "Phòng";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.Width = 90;
            ultraGridColumn11.Header.Caption = "Loại bp";
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Width = 90;
            ultraGridColumn12.Header.Caption = "T.Lượng";
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.PromptChar = ' ';
            ultraGridColumn12.Width = 70;
            ultraGridColumn13.Header.Caption = "Tỉnh";
            ultraGridColumn13.Header.VisiblePosition = 15;
            ultraGridColumn13.Width = 100;
            ultraGridColumn14.Header.Caption = "Tên nhận";
            ultraGridColumn14.Header.VisiblePosition = 16;
            ultraGridColumn15.Header.Caption = "Điện thoại";
            ultraGridColumn15.Header.VisiblePosition = 17;
            ultraGridColumn15.Width = 100;
            ultraGridColumn16.Header.Caption = "Địa chỉ";
            ultraGridColumn16.Header.VisiblePosition = 18;
            ultraGridColumn16.Width = 250;
            ultraGridColumn17.Header.Caption = "Dịch vụ";
            ultraGridColumn17.Header.VisiblePosition = 19;
            ultraGridColumn17.Width = 80;
            ultraGridColumn18.Header.Caption = "Ghi chú";
            ultraGridColumn18.Header.VisiblePosition = 20;
            ultraGridColumn18.Width = 120;
            ultraGridColumn19.Header.Caption = "Trạng thái";
            ultraGridColumn19.Header.VisiblePosition = 21;
            ultraGridColumn20.Header.Caption = "Ngày nhận";
            ultraGridColumn20.Header.VisiblePosition = 22;
            ultraGridColumn20.Width = 100;
            ultraGridColumn21.Header.Caption = "Người nhận";
            ultraGridColumn21.Header.VisiblePosition = 23;
            ultraGridColumn21.Width = 100;
            ultraGridColumn22.Header.Caption = "Giờ nhận";
            ultraGridColumn22.Header.VisiblePosition = 24;
            ultraGridColumn22.Width = 70;
            ultraGridColumn23.Header.Caption = "Ngày N. Kho";
            ultraGridColumn23.Header.VisiblePosition = 27;
            ultraGridColumn23.Width = 90;
            ultraGridColumn24.Header.Caption = "Giờ N.Kho";
            ultraGridColumn24.Header.VisiblePosition = 28;
            ultraGridColumn24.Width = 80;
            ultraGridColumn25.Header.Caption = "Người N.Kho";
            ultraGridColumn25.Header.VisiblePosition = 29;
            ultraGridColumn25.Width = 80;
            ultraGridColumn26.Header.Caption = "Btá. Xác nhận";
            ultraGridColumn26.Header.VisiblePosition = 30;
            ultraGridColumn27.Header.Caption = "BC. gốc";
            ultraGridColumn27.Header.VisiblePosition = 1;
            ultraGridColumn28.Header.Caption = "Tiền cod";
            ultraGridColumn28.Header.VisiblePosition = 12;
            ultraGridColumn28.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn28.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn28.Width = 70;
            ultraGridColumn29.Header.Caption = "Tiền cước";
            ultraGridColumn29.Header.VisiblePosition = 13;
            ultraGridColumn29.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn29.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn29.Width = 70;
            ultraGridColumn30.Header.Caption = "Ngân hàng";
            ultraGridColumn30.Header.VisiblePosition = 6;
            ultraGridColumn30.Width = 110;
            ultraGridColumn31.Header.Caption = "Số TK";
            ultraGridColumn31.Header.VisiblePosition = 7;
            ultraGridColumn31.Width = 90;
            ultraGridColumn32.Header.Caption = "Chủ TK";
            ultraGridColumn32.Header.VisiblePosition = 8;
            ultraGridColumn32.Width = 110;
            ultraGridColumn33.Header.Caption = "PTTT";
            ultraGridColumn33.Header.VisiblePosition = 14;
            ultraGridColumn34.Header.Caption = "BC phát cuối";
            ultraGridColumn34.Header.VisiblePosition = 2;
            ultraGridColumn35.Header.VisiblePosition = 31;
            ultraGridColumn36.Header.Caption = "Ghi chú phát";
            ultraGridColumn36.Header.VisiblePosition = 25;
            ultraGridColumn36.Width = 150;
            ultraGridColumn37.Header.Caption = "Tổng thời gian";
            ultraGridColumn37.Header.VisiblePosition = 26;
            ultraGridColumn37.Width = 150;
            ultraGridBand37.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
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
            ultraGridColumn37});
            this.gr_tt_bill.DisplayLayout.BandsSerializer.Add(ultraGridBand37);
            this.gr_tt_bill.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_tt_bill.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_tt_bill.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance69.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance69.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance69.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_tt_bill.DisplayLayout.GroupByBox.Appearance = appearance69;
            appearance70.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_tt_bill.DisplayLayout.GroupByBox.BandLabelAppearance = appearance70;
            this.gr_tt_bill.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance71.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance71.BackColor2 = System.Drawing.SystemColors.Control;
            appearance71.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance71.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_tt_bill.DisplayLayout.GroupByBox.PromptAppearance = appearance71;
            appearance72.BackColor = System.Drawing.SystemColors.Window;
            appearance72.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_tt_bill.DisplayLayout.Override.ActiveCellAppearance = appearance72;
            appearance73.BackColor = System.Drawing.SystemColors.Highlight;
            appearance73.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_tt_bill.DisplayLayout.Override.ActiveRowAppearance = appearance73;
            this.gr_tt_bill.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_tt_bill.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance74.BackColor = System.Drawing.SystemColors.Window;
            this.gr_tt_bill.DisplayLayout.Override.CardAreaAppearance = appearance74;
            appearance75.BorderColor = System.Drawing.Color.Silver;
            appearance75.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_tt_bill.DisplayLayout.Override.CellAppearance = appearance75;
            this.gr_tt_bill.DisplayLayout.Override.CellPadding = 0;
            appearance76.BackColor = System.Drawing.SystemColors.Control;
            appearance76.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance76.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance76.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance76.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_tt_bill.DisplayLayout.Override.GroupByRowAppearance = appearance76;
            appearance77.TextHAlignAsString = "Left";
            this.gr_tt_bill.DisplayLayout.Override.HeaderAppearance = appearance77;
            this.gr_tt_bill.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance78.BackColor = System.Drawing.SystemColors.Window;
            appearance78.BorderColor = System.Drawing.Color.Silver;
            this.gr_tt_bill.DisplayLayout.Override.RowAppearance = appearance78;
            appearance79.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_tt_bill.DisplayLayout.Override.TemplateAddRowAppearance = appearance79;
            this.gr_tt_bill.Location = new System.Drawing.Point(-4, 163);
            this.gr_tt_bill.Name = "gr_tt_bill";
            this.gr_tt_bill.Size = new System.Drawing.Size(1437, 455);
            this.gr_tt_bill.TabIndex = 199;
            this.gr_tt_bill.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_tt_bill.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gr_tt_bill.Visible = false;
            // 
            // ultraDataSource9
            // 
            this.ultraDataSource9.Band.Columns.AddRange(new object[] {
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15});
            this.ultraDataSource9.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // gr_lich_su_goi
            // 
            this.gr_lich_su_goi.DataSource = this.ultraDataSource9;
            appearance80.BackColor = System.Drawing.SystemColors.Window;
            appearance80.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_lich_su_goi.DisplayLayout.Appearance = appearance80;
            appearance81.TextHAlignAsString = "Center";
            ultraGridColumn40.CellAppearance = appearance81;
            appearance82.TextHAlignAsString = "Center";
            ultraGridColumn40.Header.Appearance = appearance82;
            ultraGridColumn40.Header.Caption = "STT";
            ultraGridColumn40.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn40.Header.VisiblePosition = 0;
            ultraGridColumn40.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn40.Width = 41;
            ultraGridColumn41.Header.Caption = "Mã KH";
            ultraGridColumn41.Header.VisiblePosition = 3;
            ultraGridColumn41.Width = 150;
            ultraGridColumn42.Header.Caption = "Tên khách hàng";
            ultraGridColumn42.Header.VisiblePosition = 2;
            ultraGridColumn42.Hidden = true;
            ultraGridColumn42.Width = 200;
            ultraGridColumn43.Header.Caption = "SĐT nhận";
            ultraGridColumn43.Header.VisiblePosition = 5;
            ultraGridColumn44.Header.Caption = "Người nhận";
            ultraGridColumn44.Header.VisiblePosition = 6;
            ultraGridColumn44.Width = 150;
            ultraGridColumn45.Header.Caption = "Người gọi";
            ultraGridColumn45.Header.VisiblePosition = 4;
            ultraGridColumn45.Width = 150;
            ultraGridColumn46.Header.Caption = "Ngày gọi";
            ultraGridColumn46.Header.VisiblePosition = 1;
            ultraGridColumn46.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn46.Width = 100;
            ultraGridColumn47.Header.Caption = "Tgian bắt đầu";
            ultraGridColumn47.Header.VisiblePosition = 7;
            ultraGridColumn47.Width = 120;
            ultraGridColumn48.Header.Caption = "Tgian kết thúc";
            ultraGridColumn48.Header.VisiblePosition = 8;
            ultraGridColumn48.Width = 120;
            ultraGridBand38.Columns.AddRange(new object[] {
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48});
            this.gr_lich_su_goi.DisplayLayout.BandsSerializer.Add(ultraGridBand38);
            this.gr_lich_su_goi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lich_su_goi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lich_su_goi.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance84.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance84.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance84.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance84.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lich_su_goi.DisplayLayout.GroupByBox.Appearance = appearance84;
            appearance85.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lich_su_goi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance85;
            this.gr_lich_su_goi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance86.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance86.BackColor2 = System.Drawing.SystemColors.Control;
            appearance86.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance86.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lich_su_goi.DisplayLayout.GroupByBox.PromptAppearance = appearance86;
            appearance87.BackColor = System.Drawing.SystemColors.Window;
            appearance87.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lich_su_goi.DisplayLayout.Override.ActiveCellAppearance = appearance87;
            appearance88.BackColor = System.Drawing.SystemColors.Highlight;
            appearance88.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lich_su_goi.DisplayLayout.Override.ActiveRowAppearance = appearance88;
            this.gr_lich_su_goi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lich_su_goi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance89.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lich_su_goi.DisplayLayout.Override.CardAreaAppearance = appearance89;
            appearance90.BorderColor = System.Drawing.Color.Silver;
            appearance90.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lich_su_goi.DisplayLayout.Override.CellAppearance = appearance90;
            this.gr_lich_su_goi.DisplayLayout.Override.CellPadding = 0;
            appearance91.BackColor = System.Drawing.SystemColors.Control;
            appearance91.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance91.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance91.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance91.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lich_su_goi.DisplayLayout.Override.GroupByRowAppearance = appearance91;
            appearance92.TextHAlignAsString = "Left";
            this.gr_lich_su_goi.DisplayLayout.Override.HeaderAppearance = appearance92;
            this.gr_lich_su_goi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance93.BackColor = System.Drawing.SystemColors.Window;
            appearance93.BorderColor = System.Drawing.Color.Silver;
            this.gr_lich_su_goi.DisplayLayout.Override.RowAppearance = appearance93;
            appearance94.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lich_su_goi.DisplayLayout.Override.TemplateAddRowAppearance = appearance94;
            this.gr_lich_su_goi.Location = new System.Drawing.Point(-4, 162);
            this.gr_lich_su_goi.Name = "gr_lich_su_goi";
            this.gr_lich_su_goi.Size = new System.Drawing.Size(928, 455);
            this.gr_lich_su_goi.TabIndex = 202;
            this.gr_lich_su_goi.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lich_su_goi.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lich_su_goi.Visible = false;
            // 
            // ddl_buu_cuc
            // 
            this.ddl_buu_cuc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ddl_buu_cuc.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance95.BackColor = System.Drawing.SystemColors.Window;
            appearance95.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ddl_buu_cuc.DisplayLayout.Appearance = appearance95;
            this.ddl_buu_cuc.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ddl_buu_cuc.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance96.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance96.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance96.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance96.BorderColor = System.Drawing.SystemColors.Window;
            this.ddl_buu_cuc.DisplayLayout.GroupByBox.Appearance = appearance96;
            appearance97.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddl_buu_cuc.DisplayLayout.GroupByBox.BandLabelAppearance = appearance97;
            this.ddl_buu_cuc.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance98.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance98.BackColor2 = System.Drawing.SystemColors.Control;
            appearance98.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance98.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddl_buu_cuc.DisplayLayout.GroupByBox.PromptAppearance = appearance98;
            this.ddl_buu_cuc.DisplayLayout.MaxColScrollRegions = 1;
            this.ddl_buu_cuc.DisplayLayout.MaxRowScrollRegions = 1;
            appearance99.BackColor = System.Drawing.SystemColors.Window;
            appearance99.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ddl_buu_cuc.DisplayLayout.Override.ActiveCellAppearance = appearance99;
            appearance100.BackColor = System.Drawing.SystemColors.Highlight;
            appearance100.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ddl_buu_cuc.DisplayLayout.Override.ActiveRowAppearance = appearance100;
            this.ddl_buu_cuc.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ddl_buu_cuc.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance101.BackColor = System.Drawing.SystemColors.Window;
            this.ddl_buu_cuc.DisplayLayout.Override.CardAreaAppearance = appearance101;
            appearance102.BorderColor = System.Drawing.Color.Silver;
            appearance102.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ddl_buu_cuc.DisplayLayout.Override.CellAppearance = appearance102;
            this.ddl_buu_cuc.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ddl_buu_cuc.DisplayLayout.Override.CellPadding = 0;
            appearance103.BackColor = System.Drawing.SystemColors.Control;
            appearance103.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance103.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance103.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance103.BorderColor = System.Drawing.SystemColors.Window;
            this.ddl_buu_cuc.DisplayLayout.Override.GroupByRowAppearance = appearance103;
            appearance104.TextHAlignAsString = "Left";
            this.ddl_buu_cuc.DisplayLayout.Override.HeaderAppearance = appearance104;
            this.ddl_buu_cuc.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ddl_buu_cuc.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance105.BackColor = System.Drawing.SystemColors.Window;
            appearance105.BorderColor = System.Drawing.Color.Silver;
            this.ddl_buu_cuc.DisplayLayout.Override.RowAppearance = appearance105;
            this.ddl_buu_cuc.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance106.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ddl_buu_cuc.DisplayLayout.Override.TemplateAddRowAppearance = appearance106;
            this.ddl_buu_cuc.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ddl_buu_cuc.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ddl_buu_cuc.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ddl_buu_cuc.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ddl_buu_cuc.kieu = null;
            this.ddl_buu_cuc.Location = new System.Drawing.Point(103, 104);
            this.ddl_buu_cuc.Name = "ddl_buu_cuc";
            this.ddl_buu_cuc.Size = new System.Drawing.Size(126, 22);
            this.ddl_buu_cuc.TabIndex = 204;
            this.ddl_buu_cuc.ten = "";
            this.ddl_buu_cuc.Visible = false;
            // 
            // lblbuu_cuc
            // 
            this.lblbuu_cuc.AccessibleDescription = "";
            this.lblbuu_cuc.Location = new System.Drawing.Point(8, 107);
            this.lblbuu_cuc.Name = "lblbuu_cuc";
            this.lblbuu_cuc.Size = new System.Drawing.Size(66, 20);
            this.lblbuu_cuc.TabIndex = 203;
            this.lblbuu_cuc.Text = "Bưu cục";
            this.lblbuu_cuc.Visible = false;
            // 
            // lbltong
            // 
            appearance107.ForeColor = System.Drawing.Color.Red;
            this.lbltong.Appearance = appearance107;
            this.lbltong.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltong.Location = new System.Drawing.Point(489, 134);
            this.lbltong.Name = "lbltong";
            this.lbltong.Size = new System.Drawing.Size(435, 27);
            this.lbltong.TabIndex = 205;
            this.lbltong.Text = "Tổng bill: ";
            this.lbltong.Visible = false;
            // 
            // so_hieu
            // 
            this.so_hieu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.so_hieu.Location = new System.Drawing.Point(292, 102);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(132, 22);
            this.so_hieu.TabIndex = 220;
            // 
            // gr_bill_cho_xac_nhan
            // 
            this.gr_bill_cho_xac_nhan.DataSource = this.ultraDataSource10;
            appearance108.BackColor = System.Drawing.SystemColors.Window;
            appearance108.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Appearance = appearance108;
            appearance109.TextHAlignAsString = "Center";
            ultraGridColumn49.CellAppearance = appearance109;
            appearance110.TextHAlignAsString = "Center";
            ultraGridColumn49.Header.Appearance = appearance110;
            ultraGridColumn49.Header.Caption = "STT";
            ultraGridColumn49.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn49.Header.VisiblePosition = 0;
            ultraGridColumn49.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn49.Width = 41;
            ultraGridColumn50.Header.Caption = "Ngày gửi";
            ultraGridColumn50.Header.VisiblePosition = 2;
            ultraGridColumn50.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn50.Width = 72;
            ultraGridColumn51.Header.Caption = "Số vận đơn";
            ultraGridColumn51.Header.VisiblePosition = 3;
            ultraGridColumn51.Width = 120;
            ultraGridColumn52.Header.Caption = "Mã KH";
            ultraGridColumn52.Header.VisiblePosition = 4;
            ultraGridColumn52.Width = 90;
            ultraGridColumn53.Header.Caption = "Phòng";
            ultraGridColumn53.Header.VisiblePosition = 5;
            ultraGridColumn53.Width = 90;
            ultraGridColumn54.Header.Caption = "Loại bp";
            ultraGridColumn54.Header.VisiblePosition = 6;
            ultraGridColumn54.Width = 90;
            ultraGridColumn55.Header.Caption = "T.Lượng";
            ultraGridColumn55.Header.VisiblePosition = 7;
            ultraGridColumn55.PromptChar = ' ';
            ultraGridColumn55.Width = 70;
            ultraGridColumn56.Header.Caption = "Tỉnh";
            ultraGridColumn56.Header.VisiblePosition = 11;
            ultraGridColumn56.Width = 100;
            ultraGridColumn57.Header.Caption = "Tên nhận";
            ultraGridColumn57.Header.VisiblePosition = 12;
            ultraGridColumn58.Header.Caption = "Điện thoại";
            ultraGridColumn58.Header.VisiblePosition = 13;
            ultraGridColumn58.Width = 100;
            ultraGridColumn59.Header.Caption = "Địa chỉ";
            ultraGridColumn59.Header.VisiblePosition = 14;
            ultraGridColumn59.Width = 250;
            ultraGridColumn60.Header.Caption = "Dịch vụ";
            ultraGridColumn60.Header.VisiblePosition = 15;
            ultraGridColumn60.Width = 80;
            ultraGridColumn61.Header.Caption = "Ghi chú";
            ultraGridColumn61.Header.VisiblePosition = 16;
            ultraGridColumn61.Width = 120;
            ultraGridColumn62.Header.Caption = "BC. gốc";
            ultraGridColumn62.Header.VisiblePosition = 1;
            ultraGridColumn63.Header.Caption = "Tiền cod";
            ultraGridColumn63.Header.VisiblePosition = 8;
            ultraGridColumn63.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn63.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn63.Width = 70;
            ultraGridColumn64.Header.Caption = "Tiền cước";
            ultraGridColumn64.Header.VisiblePosition = 9;
            ultraGridColumn64.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn64.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn64.Width = 70;
            ultraGridColumn65.Header.Caption = "PTTT";
            ultraGridColumn65.Header.VisiblePosition = 10;
            ultraGridBand39.Columns.AddRange(new object[] {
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
            ultraGridColumn65});
            this.gr_bill_cho_xac_nhan.DisplayLayout.BandsSerializer.Add(ultraGridBand39);
            this.gr_bill_cho_xac_nhan.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_bill_cho_xac_nhan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_bill_cho_xac_nhan.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance111.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance111.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance111.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance111.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bill_cho_xac_nhan.DisplayLayout.GroupByBox.Appearance = appearance111;
            appearance112.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bill_cho_xac_nhan.DisplayLayout.GroupByBox.BandLabelAppearance = appearance112;
            this.gr_bill_cho_xac_nhan.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance113.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance113.BackColor2 = System.Drawing.SystemColors.Control;
            appearance113.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance113.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bill_cho_xac_nhan.DisplayLayout.GroupByBox.PromptAppearance = appearance113;
            appearance114.BackColor = System.Drawing.SystemColors.Window;
            appearance114.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.ActiveCellAppearance = appearance114;
            appearance115.BackColor = System.Drawing.SystemColors.Highlight;
            appearance115.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.ActiveRowAppearance = appearance115;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance116.BackColor = System.Drawing.SystemColors.Window;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.CardAreaAppearance = appearance116;
            appearance117.BorderColor = System.Drawing.Color.Silver;
            appearance117.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.CellAppearance = appearance117;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.CellPadding = 0;
            appearance118.BackColor = System.Drawing.SystemColors.Control;
            appearance118.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance118.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance118.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance118.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.GroupByRowAppearance = appearance118;
            appearance119.TextHAlignAsString = "Left";
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.HeaderAppearance = appearance119;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        }
    }
}
