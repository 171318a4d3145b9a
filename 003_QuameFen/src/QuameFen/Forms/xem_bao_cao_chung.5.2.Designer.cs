namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : Cthuvien.fnhap
    {
        private void InitializeComponentPart5()
        {
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn91 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn92 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn93 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn94 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn95 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn96 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_bc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn97 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_thu_tien");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn98 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn99 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn100 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn101 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn102 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn103 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nsd");
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn321 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn322 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn323 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn324 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn325 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn326 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_bc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn327 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_thu_tien");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn328 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn329 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn330 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn331 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn332 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn333 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd");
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn104 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn105 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn106 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn107 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn108 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn109 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn110 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn111 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn112 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn113 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nsd");
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn334 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn335 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn336 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn337 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn338 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn339 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn340 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn341 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_nt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn342 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn343 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd");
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn344 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn345 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn346 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn347 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn348 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn349 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn350 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn351 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn352 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn353 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn354 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn355 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn356 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn357 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn358 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn359 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn360 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat_bs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn361 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn362 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn363 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ppnl");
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn114 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn115 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn116 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn117 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn118 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn119 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn120 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn121 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn122 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn123 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn124 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn125 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn126 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn127 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn128 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn129 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn130 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn131 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn132 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn133 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ppnl");
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn364 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn365 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn366 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn367 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn368 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn369 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_bc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn370 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_thu_tien");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn371 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn372 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn373 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn374 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn375 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn376 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn377 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trang_thai");
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();

            this.ultraDataSource7.Band.Columns.AddRange(new object[] {
            ultraDataColumn91,
            ultraDataColumn92,
            ultraDataColumn93,
            ultraDataColumn94,
            ultraDataColumn95,
            ultraDataColumn96,
            ultraDataColumn97,
            ultraDataColumn98,
            ultraDataColumn99,
            ultraDataColumn100,
            ultraDataColumn101,
            ultraDataColumn102,
            ultraDataColumn103});
            this.ultraDataSource7.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            this.gr_tt_hdon.DataSource = this.ultraDataSource7;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_tt_hdon.DisplayLayout.Appearance = appearance71;
            ultraGridColumn321.Header.VisiblePosition = 0;
            ultraGridColumn321.Width = 30;
            ultraGridColumn322.Header.VisiblePosition = 1;
            ultraGridColumn322.Hidden = true;
            ultraGridColumn323.Header.Caption = "Mã KH";
            ultraGridColumn323.Header.VisiblePosition = 2;
            ultraGridColumn323.Width = 70;
            ultraGridColumn324.Header.VisiblePosition = 3;
            ultraGridColumn324.Hidden = true;
            ultraGridColumn325.Header.Caption = "Số hóa đơn";
            ultraGridColumn325.Header.VisiblePosition = 4;
            ultraGridColumn326.Header.Caption = "Ngày phát hành";
            ultraGridColumn326.Header.VisiblePosition = 5;
            ultraGridColumn327.Header.Caption = "Ngày thu tiền";
            ultraGridColumn327.Header.VisiblePosition = 6;
            ultraGridColumn328.Header.Caption = "Cước";
            ultraGridColumn328.Header.VisiblePosition = 7;
            ultraGridColumn328.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn328.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn328.PromptChar = ' ';
            ultraGridColumn329.Header.Caption = "VAT";
            ultraGridColumn329.Header.VisiblePosition = 8;
            ultraGridColumn329.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn329.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn329.PromptChar = ' ';
            ultraGridColumn330.Header.Caption = "Tổng cước";
            ultraGridColumn330.Header.VisiblePosition = 9;
            ultraGridColumn330.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn330.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn330.PromptChar = ' ';
            ultraGridColumn331.Header.Caption = "Phương thức T.Toán";
            ultraGridColumn331.Header.VisiblePosition = 10;
            ultraGridColumn332.Header.Caption = "Nội dung";
            ultraGridColumn332.Header.VisiblePosition = 11;
            ultraGridColumn332.Width = 200;
            ultraGridColumn333.Header.Caption = "Người lập";
            ultraGridColumn333.Header.VisiblePosition = 12;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn321,
            ultraGridColumn322,
            ultraGridColumn323,
            ultraGridColumn324,
            ultraGridColumn325,
            ultraGridColumn326,
            ultraGridColumn327,
            ultraGridColumn328,
            ultraGridColumn329,
            ultraGridColumn330,
            ultraGridColumn331,
            ultraGridColumn332,
            ultraGridColumn333});
            this.gr_tt_hdon.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.gr_tt_hdon.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_tt_hdon.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_tt_hdon.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance72.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance72.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance72.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance72.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_tt_hdon.DisplayLayout.GroupByBox.Appearance = appearance72;
            appearance73.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_tt_hdon.DisplayLayout.GroupByBox.BandLabelAppearance = appearance73;
            this.gr_tt_hdon.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance74.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance74.BackColor2 = System.Drawing.SystemColors.Control;
            appearance74.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance74.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_tt_hdon.DisplayLayout.GroupByBox.PromptAppearance = appearance74;
            appearance75.BackColor = System.Drawing.SystemColors.Window;
            appearance75.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_tt_hdon.DisplayLayout.Override.ActiveCellAppearance = appearance75;
            appearance76.BackColor = System.Drawing.SystemColors.Highlight;
            appearance76.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_tt_hdon.DisplayLayout.Override.ActiveRowAppearance = appearance76;
            this.gr_tt_hdon.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_tt_hdon.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            this.gr_tt_hdon.DisplayLayout.Override.CardAreaAppearance = appearance77;
            appearance78.BorderColor = System.Drawing.Color.Silver;
            appearance78.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_tt_hdon.DisplayLayout.Override.CellAppearance = appearance78;
            this.gr_tt_hdon.DisplayLayout.Override.CellPadding = 0;
            appearance79.BackColor = System.Drawing.SystemColors.Control;
            appearance79.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance79.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance79.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance79.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_tt_hdon.DisplayLayout.Override.GroupByRowAppearance = appearance79;
            appearance80.TextHAlignAsString = "Left";
            this.gr_tt_hdon.DisplayLayout.Override.HeaderAppearance = appearance80;
            this.gr_tt_hdon.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance81.BackColor = System.Drawing.SystemColors.Window;
            appearance81.BorderColor = System.Drawing.Color.Silver;
            this.gr_tt_hdon.DisplayLayout.Override.RowAppearance = appearance81;
            appearance82.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_tt_hdon.DisplayLayout.Override.TemplateAddRowAppearance = appearance82;
            this.gr_tt_hdon.Location = new System.Drawing.Point(11, 130);
            this.gr_tt_hdon.Name = "gr_tt_hdon";
            this.gr_tt_hdon.Size = new System.Drawing.Size(1270, 448);
            this.gr_tt_hdon.TabIndex = 191;
            this.gr_tt_hdon.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_tt_hdon.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gr_tt_hdon.Visible = false;
            this.ultraDataSource8.Band.Columns.AddRange(new object[] {
            ultraDataColumn104,
            ultraDataColumn105,
            ultraDataColumn106,
            ultraDataColumn107,
            ultraDataColumn108,
            ultraDataColumn109,
            ultraDataColumn110,
            ultraDataColumn111,
            ultraDataColumn112,
            ultraDataColumn113});
            this.ultraDataSource8.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            this.gr_bc_thu_chi.DataSource = this.ultraDataSource8;
            appearance83.BackColor = System.Drawing.SystemColors.Window;
            appearance83.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_bc_thu_chi.DisplayLayout.Appearance = appearance83;
            ultraGridColumn334.Header.Caption = "STT";
            ultraGridColumn334.Header.VisiblePosition = 0;
            ultraGridColumn334.Width = 30;
            ultraGridColumn335.Header.Caption = "Ngày";
            ultraGridColumn335.Header.VisiblePosition = 1;
            ultraGridColumn336.Header.Caption = "Mã thanh toán";
            ultraGridColumn336.Header.VisiblePosition = 2;
            ultraGridColumn336.Width = 120;
            ultraGridColumn337.Header.Caption = "Loại thanh toán";
            ultraGridColumn337.Header.VisiblePosition = 3;
            ultraGridColumn338.Header.Caption = "Loại tiền";
            ultraGridColumn338.Header.VisiblePosition = 4;
            ultraGridColumn339.Header.Caption = "Số ct";
            ultraGridColumn339.Header.VisiblePosition = 5;
            ultraGridColumn340.Header.Caption = "Tổng tiền";
            ultraGridColumn340.Header.VisiblePosition = 6;
            ultraGridColumn341.Header.Caption = "Mã N.tệ";
            ultraGridColumn341.Header.VisiblePosition = 7;
            ultraGridColumn342.Header.Caption = "Nội dung";
            ultraGridColumn342.Header.VisiblePosition = 8;
            ultraGridColumn342.Width = 200;
            ultraGridColumn343.Header.Caption = "Người lập";
            ultraGridColumn343.Header.VisiblePosition = 9;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn334,
            ultraGridColumn335,
            ultraGridColumn336,
            ultraGridColumn337,
            ultraGridColumn338,
            ultraGridColumn339,
            ultraGridColumn340,
            ultraGridColumn341,
            ultraGridColumn342,
            ultraGridColumn343});
            this.gr_bc_thu_chi.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.gr_bc_thu_chi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_bc_thu_chi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_bc_thu_chi.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance84.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance84.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance84.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance84.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bc_thu_chi.DisplayLayout.GroupByBox.Appearance = appearance84;
            appearance85.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bc_thu_chi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance85;
            this.gr_bc_thu_chi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance86.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance86.BackColor2 = System.Drawing.SystemColors.Control;
            appearance86.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance86.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bc_thu_chi.DisplayLayout.GroupByBox.PromptAppearance = appearance86;
            appearance87.BackColor = System.Drawing.SystemColors.Window;
            appearance87.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_bc_thu_chi.DisplayLayout.Override.ActiveCellAppearance = appearance87;
            appearance88.BackColor = System.Drawing.SystemColors.Highlight;
            appearance88.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_bc_thu_chi.DisplayLayout.Override.ActiveRowAppearance = appearance88;
            this.gr_bc_thu_chi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_bc_thu_chi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance89.BackColor = System.Drawing.SystemColors.Window;
            this.gr_bc_thu_chi.DisplayLayout.Override.CardAreaAppearance = appearance89;
            appearance90.BorderColor = System.Drawing.Color.Silver;
            appearance90.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_bc_thu_chi.DisplayLayout.Override.CellAppearance = appearance90;
            this.gr_bc_thu_chi.DisplayLayout.Override.CellPadding = 0;
            appearance91.BackColor = System.Drawing.SystemColors.Control;
            appearance91.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance91.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance91.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance91.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bc_thu_chi.DisplayLayout.Override.GroupByRowAppearance = appearance91;
            appearance92.TextHAlignAsString = "Left";
            this.gr_bc_thu_chi.DisplayLayout.Override.HeaderAppearance = appearance92;
            this.gr_bc_thu_chi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance93.BackColor = System.Drawing.SystemColors.Window;
            appearance93.BorderColor = System.Drawing.Color.Silver;
            this.gr_bc_thu_chi.DisplayLayout.Override.RowAppearance = appearance93;
            appearance94.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_bc_thu_chi.DisplayLayout.Override.TemplateAddRowAppearance = appearance94;
            this.gr_bc_thu_chi.Location = new System.Drawing.Point(10, 130);
            this.gr_bc_thu_chi.Name = "gr_bc_thu_chi";
            this.gr_bc_thu_chi.Size = new System.Drawing.Size(1138, 448);
            this.gr_bc_thu_chi.TabIndex = 192;
            this.gr_bc_thu_chi.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_bc_thu_chi.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gr_bc_thu_chi.Visible = false;
            this.gr_dthu_dtac.DataSource = this.ultraDataSource9;
            appearance95.BackColor = System.Drawing.SystemColors.Window;
            appearance95.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_dthu_dtac.DisplayLayout.Appearance = appearance95;
            ultraGridColumn344.Header.Caption = "STT";
            ultraGridColumn344.Header.VisiblePosition = 0;
            ultraGridColumn344.Width = 30;
            ultraGridColumn345.Header.Caption = "Ngày";
            ultraGridColumn345.Header.VisiblePosition = 1;
            ultraGridColumn345.Width = 71;
            ultraGridColumn346.Header.Caption = "Số bill";
            ultraGridColumn346.Header.VisiblePosition = 2;
            ultraGridColumn346.Width = 81;
            ultraGridColumn347.Header.Caption = "Bill Đ.tác";
            ultraGridColumn347.Header.VisiblePosition = 3;
            ultraGridColumn348.Header.Caption = "Đối tác";
            ultraGridColumn348.Header.VisiblePosition = 4;
            ultraGridColumn349.Header.Caption = "Mã KH";
            ultraGridColumn349.Header.VisiblePosition = 5;
            ultraGridColumn350.Header.Caption = "Phòng";
            ultraGridColumn350.Header.VisiblePosition = 6;
            ultraGridColumn351.Header.Caption = "Tên nhận";
            ultraGridColumn351.Header.VisiblePosition = 7;
            ultraGridColumn352.Header.Caption = "Tỉnh";
            ultraGridColumn352.Header.VisiblePosition = 8;
            ultraGridColumn353.Header.Caption = "H/X";
            ultraGridColumn353.Header.VisiblePosition = 9;
            ultraGridColumn354.Header.Caption = "Địa chỉ";
            ultraGridColumn354.Header.VisiblePosition = 10;
            ultraGridColumn354.Width = 150;
            ultraGridColumn355.Format = "";
            ultraGridColumn355.Header.Caption = "Khối lượng";
            ultraGridColumn355.Header.VisiblePosition = 11;
            ultraGridColumn355.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn355.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn355.PromptChar = ' ';
            ultraGridColumn355.Width = 75;
            ultraGridColumn356.Header.Caption = "DV";
            ultraGridColumn356.Header.VisiblePosition = 12;
            ultraGridColumn357.Header.Caption = "COD";
            ultraGridColumn357.Header.VisiblePosition = 13;
            ultraGridColumn357.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn357.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn357.PromptChar = ' ';
            ultraGridColumn358.Header.Caption = "Ghi chú";
            ultraGridColumn358.Header.VisiblePosition = 19;
            ultraGridColumn359.Header.Caption = "Cước chính";
            ultraGridColumn359.Header.VisiblePosition = 14;
            ultraGridColumn360.Header.Caption = "Cước b.sung";
            ultraGridColumn360.Header.VisiblePosition = 15;
            ultraGridColumn361.Header.Caption = "Tổng";
            ultraGridColumn361.Header.VisiblePosition = 17;
            ultraGridColumn361.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn361.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn361.PromptChar = ' ';
            ultraGridColumn362.Header.Caption = "PT_TT";
            ultraGridColumn362.Header.VisiblePosition = 18;
            ultraGridColumn363.Header.Caption = "PPNL";
            ultraGridColumn363.Header.VisiblePosition = 16;
            ultraGridBand7.Columns.AddRange(new object[] {
            ultraGridColumn344,
            ultraGridColumn345,
            ultraGridColumn346,
            ultraGridColumn347,
            ultraGridColumn348,
            ultraGridColumn349,
            ultraGridColumn350,
            ultraGridColumn351,
            ultraGridColumn352,
            ultraGridColumn353,
            ultraGridColumn354,
            ultraGridColumn355,
            ultraGridColumn356,
            ultraGridColumn357,
            ultraGridColumn358,
            ultraGridColumn359,
            ultraGridColumn360,
            ultraGridColumn361,
            ultraGridColumn362,
            ultraGridColumn363});
            this.gr_dthu_dtac.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this.gr_dthu_dtac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_dthu_dtac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_dthu_dtac.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance96.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance96.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance96.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance96.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_dthu_dtac.DisplayLayout.GroupByBox.Appearance = appearance96;
            appearance97.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_dthu_dtac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance97;
            this.gr_dthu_dtac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance98.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance98.BackColor2 = System.Drawing.SystemColors.Control;
            appearance98.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance98.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_dthu_dtac.DisplayLayout.GroupByBox.PromptAppearance = appearance98;
            appearance99.BackColor = System.Drawing.SystemColors.Window;
            appearance99.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_dthu_dtac.DisplayLayout.Override.ActiveCellAppearance = appearance99;
            appearance100.BackColor = System.Drawing.SystemColors.Highlight;
            appearance100.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_dthu_dtac.DisplayLayout.Override.ActiveRowAppearance = appearance100;
            this.gr_dthu_dtac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_dthu_dtac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance101.BackColor = System.Drawing.SystemColors.Window;
            this.gr_dthu_dtac.DisplayLayout.Override.CardAreaAppearance = appearance101;
            appearance102.BorderColor = System.Drawing.Color.Silver;
            appearance102.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_dthu_dtac.DisplayLayout.Override.CellAppearance = appearance102;
            this.gr_dthu_dtac.DisplayLayout.Override.CellPadding = 0;
            appearance103.BackColor = System.Drawing.SystemColors.Control;
            appearance103.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance103.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance103.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance103.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_dthu_dtac.DisplayLayout.Override.GroupByRowAppearance = appearance103;
            appearance104.TextHAlignAsString = "Left";
            this.gr_dthu_dtac.DisplayLayout.Override.HeaderAppearance = appearance104;
            this.gr_dthu_dtac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance105.BackColor = System.Drawing.SystemColors.Window;
            appearance105.BorderColor = System.Drawing.Color.Silver;
            this.gr_dthu_dtac.DisplayLayout.Override.RowAppearance = appearance105;
            appearance106.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_dthu_dtac.DisplayLayout.Override.TemplateAddRowAppearance = appearance106;
            this.gr_dthu_dtac.Location = new System.Drawing.Point(7, 129);
            this.gr_dthu_dtac.Name = "gr_dthu_dtac";
            this.gr_dthu_dtac.Size = new System.Drawing.Size(1326, 448);
            this.gr_dthu_dtac.TabIndex = 194;
            this.gr_dthu_dtac.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_dthu_dtac.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gr_dthu_dtac.Visible = false;
            this.ultraDataSource9.Band.Columns.AddRange(new object[] {
            ultraDataColumn114,
            ultraDataColumn115,
            ultraDataColumn116,
            ultraDataColumn117,
            ultraDataColumn118,
            ultraDataColumn119,
            ultraDataColumn120,
            ultraDataColumn121,
            ultraDataColumn122,
            ultraDataColumn123,
            ultraDataColumn124,
            ultraDataColumn125,
            ultraDataColumn126,
            ultraDataColumn127,
            ultraDataColumn128,
            ultraDataColumn129,
            ultraDataColumn130,
            ultraDataColumn131,
            ultraDataColumn132,
            ultraDataColumn133});
            this.ultraDataSource9.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            this.gr_tt_hdon_120.DataSource = this.ultraDataSource10;
            appearance107.BackColor = System.Drawing.SystemColors.Window;
            appearance107.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_tt_hdon_120.DisplayLayout.Appearance = appearance107;
            ultraGridColumn364.Header.VisiblePosition = 0;
            ultraGridColumn364.Width = 30;
            ultraGridColumn365.Header.VisiblePosition = 1;
            ultraGridColumn365.Hidden = true;
            ultraGridColumn366.Header.Caption = "Mã KH";
            ultraGridColumn366.Header.VisiblePosition = 2;
            ultraGridColumn366.Width = 70;
            ultraGridColumn367.Header.Caption = "Tên KH";
            ultraGridColumn367.Header.VisiblePosition = 3;
            ultraGridColumn367.Width = 250;
            ultraGridColumn368.Header.Caption = "Số hóa đơn";
            ultraGridColumn368.Header.VisiblePosition = 4;
            ultraGridColumn369.Header.Caption = "Ngày phát hành";
            ultraGridColumn369.Header.VisiblePosition = 5;
            ultraGridColumn370.Header.Caption = "Ngày thu tiền";
            ultraGridColumn370.Header.VisiblePosition = 6;
            ultraGridColumn371.Header.Caption = "Cước";
            ultraGridColumn371.Header.VisiblePosition = 7;
            ultraGridColumn371.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn371.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn371.PromptChar = ' ';
            ultraGridColumn372.Header.Caption = "VAT";
            ultraGridColumn372.Header.VisiblePosition = 8;
            ultraGridColumn372.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn372.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn372.PromptChar = ' ';
            ultraGridColumn373.Header.Caption = "Tổng cước";
            ultraGridColumn373.Header.VisiblePosition = 9;
            ultraGridColumn373.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn373.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn373.PromptChar = ' ';
            ultraGridColumn374.Header.Caption = "Phương thức T.Toán";
            ultraGridColumn374.Header.VisiblePosition = 11;
            ultraGridColumn375.Header.Caption = "Nội dung";
            ultraGridColumn375.Header.VisiblePosition = 12;
            ultraGridColumn375.Width = 200;
            ultraGridColumn376.Header.Caption = "Người lập";
            ultraGridColumn376.Header.VisiblePosition = 13;
            ultraGridColumn377.Header.Caption = "Trạng thái";
            ultraGridColumn377.Header.VisiblePosition = 10;
            ultraGridColumn377.Width = 150;
            ultraGridBand8.Columns.AddRange(new object[] {
            ultraGridColumn364,
            ultraGridColumn365,
            ultraGridColumn366,
            ultraGridColumn367,
            ultraGridColumn368,
            ultraGridColumn369,
            ultraGridColumn370,
            ultraGridColumn371,
            ultraGridColumn372,
            ultraGridColumn373,
            ultraGridColumn374,
            ultraGridColumn375,
            ultraGridColumn376,
            ultraGridColumn377});
            this.gr_tt_hdon_120.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this.gr_tt_hdon_120.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_tt_hdon_120.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_tt_hdon_120.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance108.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance108.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance108.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance108.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_tt_hdon_120.DisplayLayout.GroupByBox.Appearance = appearance108;
            appearance109.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_tt_hdon_120.DisplayLayout.GroupByBox.BandLabelAppearance = appearance109;
            this.gr_tt_hdon_120.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance110.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance110.BackColor2 = System.Drawing.SystemColors.Control;
            appearance110.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance110.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_tt_hdon_120.DisplayLayout.GroupByBox.PromptAppearance = appearance110;
            appearance111.BackColor = System.Drawing.SystemColors.Window;
            appearance111.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_tt_hdon_120.DisplayLayout.Override.ActiveCellAppearance = appearance111;
            appearance112.BackColor = System.Drawing.SystemColors.Highlight;
            appearance112.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_tt_hdon_120.DisplayLayout.Override.ActiveRowAppearance = appearance112;
            this.gr_tt_hdon_120.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_tt_hdon_120.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance113.BackColor = System.Drawing.SystemColors.Window;
            this.gr_tt_hdon_120.DisplayLayout.Override.CardAreaAppearance = appearance113;
            appearance114.BorderColor = System.Drawing.Color.Silver;
            appearance114.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_tt_hdon_120.DisplayLayout.Override.CellAppearance = appearance114;
            this.gr_tt_hdon_120.DisplayLayout.Override.CellPadding = 0;
            appearance115.BackColor = System.Drawing.SystemColors.Control;
            appearance115.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance115.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance115.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance115.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_tt_hdon_120.DisplayLayout.Override.GroupByRowAppearance = appearance115;
            appearance116.TextHAlignAsString = "Left";
            this.gr_tt_hdon_120.DisplayLayout.Override.HeaderAppearance = appearance116;
            this.gr_tt_hdon_120.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance117.BackColor = System.Drawing.SystemColors.Window;
            appearance117.BorderColor = System.Drawing.Color.Silver;
            this.gr_tt_hdon_120.DisplayLayout.Override.RowAppearance = appearance117;
            appearance118.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_tt_hdon_120.DisplayLayout.Override.TemplateAddRowAppearance = appearance118;
        }
    }
}
