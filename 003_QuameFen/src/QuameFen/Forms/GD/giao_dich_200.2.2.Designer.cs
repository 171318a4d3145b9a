namespace QuameFen.Forms.GD {
    public partial class giao_dich_200 : Cthuvien.fnhap {
        private void InitializeComponentPart5()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand gr_lke_DisplayLayout_Band0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong", -1, "dr_phong");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dien_thoai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("quan_huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xa_calralix");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_kien");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bs");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_phi");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_cuoc");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt", -1, "dr_ttoan");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_nhan");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_phat", -1, "dr_cbo");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ch_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi_htai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bang_cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat_bs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("c_k");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_hx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("knoi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_DisplayLayout_Band0_Column58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct_dtac");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();

            gr_lke_DisplayLayout_Band0_Column1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gr_lke_DisplayLayout_Band0_Column1.Header.VisiblePosition = 0;
            gr_lke_DisplayLayout_Band0_Column1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column1.Width = 25;
            gr_lke_DisplayLayout_Band0_Column6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance18.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column6.CellAppearance = appearance18;
            gr_lke_DisplayLayout_Band0_Column6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            appearance4.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column6.Header.Appearance = appearance4;
            gr_lke_DisplayLayout_Band0_Column6.Header.Caption = "Bill";
            gr_lke_DisplayLayout_Band0_Column6.Header.VisiblePosition = 1;
            gr_lke_DisplayLayout_Band0_Column6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column6.Width = 65;
            appearance34.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column7.Header.Appearance = appearance34;
            gr_lke_DisplayLayout_Band0_Column7.Header.Caption = "Bill Đtác";
            gr_lke_DisplayLayout_Band0_Column7.Header.VisiblePosition = 2;
            gr_lke_DisplayLayout_Band0_Column7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column7.Width = 65;
            gr_lke_DisplayLayout_Band0_Column8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance1.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column8.Header.Appearance = appearance1;
            gr_lke_DisplayLayout_Band0_Column8.Header.Caption = "Bp";
            gr_lke_DisplayLayout_Band0_Column8.Header.VisiblePosition = 3;
            gr_lke_DisplayLayout_Band0_Column8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column8.Width = 32;
            gr_lke_DisplayLayout_Band0_Column9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            gr_lke_DisplayLayout_Band0_Column9.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance37.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column9.CellAppearance = appearance37;
            gr_lke_DisplayLayout_Band0_Column9.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            gr_lke_DisplayLayout_Band0_Column9.EditorComponent = this.dr_kh;
            appearance3.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column9.Header.Appearance = appearance3;
            gr_lke_DisplayLayout_Band0_Column9.Header.Caption = "Mã kh";
            gr_lke_DisplayLayout_Band0_Column9.Header.VisiblePosition = 4;
            gr_lke_DisplayLayout_Band0_Column9.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column9.Width = 50;
            appearance9.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column10.Header.Appearance = appearance9;
            gr_lke_DisplayLayout_Band0_Column10.Header.Caption = "Phòng";
            gr_lke_DisplayLayout_Band0_Column10.Header.VisiblePosition = 5;
            gr_lke_DisplayLayout_Band0_Column10.IgnoreMultiCellOperation = Infragistics.Win.DefaultableBoolean.True;
            gr_lke_DisplayLayout_Band0_Column10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column10.Width = 48;
            gr_lke_DisplayLayout_Band0_Column11.Header.Caption = "Đ.thoại";
            gr_lke_DisplayLayout_Band0_Column11.Header.VisiblePosition = 6;
            gr_lke_DisplayLayout_Band0_Column11.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column11.Width = 56;
            gr_lke_DisplayLayout_Band0_Column12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gr_lke_DisplayLayout_Band0_Column12.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            gr_lke_DisplayLayout_Band0_Column12.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            gr_lke_DisplayLayout_Band0_Column12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance22.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column12.CellAppearance = appearance22;
            gr_lke_DisplayLayout_Band0_Column12.EditorComponent = this.dr_ten_nhan;
            appearance13.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column12.Header.Appearance = appearance13;
            gr_lke_DisplayLayout_Band0_Column12.Header.Caption = "Tên ";
            gr_lke_DisplayLayout_Band0_Column12.Header.VisiblePosition = 7;
            gr_lke_DisplayLayout_Band0_Column12.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column12.Width = 43;
            gr_lke_DisplayLayout_Band0_Column13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gr_lke_DisplayLayout_Band0_Column13.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            gr_lke_DisplayLayout_Band0_Column13.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            gr_lke_DisplayLayout_Band0_Column13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance35.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column13.CellAppearance = appearance35;
            gr_lke_DisplayLayout_Band0_Column13.EditorComponent = this.dr_dchi_ct;
            appearance21.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column13.Header.Appearance = appearance21;
            gr_lke_DisplayLayout_Band0_Column13.Header.Caption = "Địa chỉ";
            gr_lke_DisplayLayout_Band0_Column13.Header.VisiblePosition = 8;
            gr_lke_DisplayLayout_Band0_Column13.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column13.Width = 73;
            gr_lke_DisplayLayout_Band0_Column14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gr_lke_DisplayLayout_Band0_Column14.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            gr_lke_DisplayLayout_Band0_Column14.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            gr_lke_DisplayLayout_Band0_Column14.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            gr_lke_DisplayLayout_Band0_Column14.EditorComponent = this.dr_den;
            appearance7.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column14.Header.Appearance = appearance7;
            gr_lke_DisplayLayout_Band0_Column14.Header.Caption = "Đến";
            gr_lke_DisplayLayout_Band0_Column14.Header.VisiblePosition = 9;
            gr_lke_DisplayLayout_Band0_Column14.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column14.Width = 47;
            gr_lke_DisplayLayout_Band0_Column15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gr_lke_DisplayLayout_Band0_Column15.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            gr_lke_DisplayLayout_Band0_Column15.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            gr_lke_DisplayLayout_Band0_Column15.EditorComponent = this.dr_huyen;
            gr_lke_DisplayLayout_Band0_Column15.Header.Caption = "Huyện";
            gr_lke_DisplayLayout_Band0_Column15.Header.VisiblePosition = 10;
            gr_lke_DisplayLayout_Band0_Column15.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column15.Width = 48;
            gr_lke_DisplayLayout_Band0_Column16.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gr_lke_DisplayLayout_Band0_Column16.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            gr_lke_DisplayLayout_Band0_Column16.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            gr_lke_DisplayLayout_Band0_Column16.EditorComponent = this.dr_xa;
            gr_lke_DisplayLayout_Band0_Column16.Header.Caption = "Xã";
            gr_lke_DisplayLayout_Band0_Column16.Header.VisiblePosition = 11;
            gr_lke_DisplayLayout_Band0_Column16.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column16.Width = 40;
            gr_lke_DisplayLayout_Band0_Column17.Header.Caption = "H/X";
            gr_lke_DisplayLayout_Band0_Column17.Header.VisiblePosition = 12;
            gr_lke_DisplayLayout_Band0_Column17.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column17.Width = 34;
            gr_lke_DisplayLayout_Band0_Column19.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gr_lke_DisplayLayout_Band0_Column19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance15.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column19.CellAppearance = appearance15;
            gr_lke_DisplayLayout_Band0_Column19.Header.Caption = "K.L";
            gr_lke_DisplayLayout_Band0_Column19.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            gr_lke_DisplayLayout_Band0_Column19.Header.VisiblePosition = 13;
            gr_lke_DisplayLayout_Band0_Column19.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            gr_lke_DisplayLayout_Band0_Column19.MaskInput = "{LOC}nnn,nnn,nnn";
            gr_lke_DisplayLayout_Band0_Column19.PromptChar = ' ';
            gr_lke_DisplayLayout_Band0_Column19.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column19.Width = 31;
            gr_lke_DisplayLayout_Band0_Column20.Header.Caption = "S.K";
            gr_lke_DisplayLayout_Band0_Column20.Header.VisiblePosition = 14;
            gr_lke_DisplayLayout_Band0_Column20.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            gr_lke_DisplayLayout_Band0_Column20.MaskInput = "{LOC}nn,nnn,nnn";
            gr_lke_DisplayLayout_Band0_Column20.PromptChar = ' ';
            gr_lke_DisplayLayout_Band0_Column20.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column20.Width = 35;
            gr_lke_DisplayLayout_Band0_Column21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gr_lke_DisplayLayout_Band0_Column21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance5.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column21.CellAppearance = appearance5;
            appearance23.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column21.Header.Appearance = appearance23;
            gr_lke_DisplayLayout_Band0_Column21.Header.Caption = "DV";
            gr_lke_DisplayLayout_Band0_Column21.Header.VisiblePosition = 15;
            gr_lke_DisplayLayout_Band0_Column21.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column21.Width = 32;
            gr_lke_DisplayLayout_Band0_Column22.Header.Caption = "COD";
            gr_lke_DisplayLayout_Band0_Column22.Header.VisiblePosition = 16;
            gr_lke_DisplayLayout_Band0_Column22.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            gr_lke_DisplayLayout_Band0_Column22.MaskInput = "{LOC}nnn,nnn,nnn";
            gr_lke_DisplayLayout_Band0_Column22.PromptChar = ' ';
            gr_lke_DisplayLayout_Band0_Column22.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column22.Width = 43;
            gr_lke_DisplayLayout_Band0_Column23.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance2.TextHAlignAsString = "Right";
            gr_lke_DisplayLayout_Band0_Column23.CellAppearance = appearance2;
            appearance17.BackColor = System.Drawing.Color.White;
            gr_lke_DisplayLayout_Band0_Column23.FilterCellAppearance = appearance17;
            gr_lke_DisplayLayout_Band0_Column23.Format = "###,###,###";
            appearance10.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column23.Header.Appearance = appearance10;
            gr_lke_DisplayLayout_Band0_Column23.Header.Caption = "Cước sp";
            gr_lke_DisplayLayout_Band0_Column23.Header.VisiblePosition = 17;
            gr_lke_DisplayLayout_Band0_Column23.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column23.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            gr_lke_DisplayLayout_Band0_Column23.Width = 56;
            gr_lke_DisplayLayout_Band0_Column24.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance11.TextHAlignAsString = "Right";
            gr_lke_DisplayLayout_Band0_Column24.CellAppearance = appearance11;
            appearance19.TextHAlignAsString = "Right";
            gr_lke_DisplayLayout_Band0_Column24.CellButtonAppearance = appearance19;
            gr_lke_DisplayLayout_Band0_Column24.Format = "###,###,###";
            appearance29.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column24.Header.Appearance = appearance29;
            gr_lke_DisplayLayout_Band0_Column24.Header.Caption = "Cước dv";
            gr_lke_DisplayLayout_Band0_Column24.Header.VisiblePosition = 18;
            gr_lke_DisplayLayout_Band0_Column24.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column24.Width = 61;
            gr_lke_DisplayLayout_Band0_Column26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance32.TextHAlignAsString = "Right";
            gr_lke_DisplayLayout_Band0_Column26.CellAppearance = appearance32;
            appearance16.TextHAlignAsString = "Right";
            gr_lke_DisplayLayout_Band0_Column26.CellButtonAppearance = appearance16;
            gr_lke_DisplayLayout_Band0_Column26.Format = "###,###,###";
            appearance12.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column26.Header.Appearance = appearance12;
            gr_lke_DisplayLayout_Band0_Column26.Header.Caption = "PPNL";
            gr_lke_DisplayLayout_Band0_Column26.Header.VisiblePosition = 19;
            gr_lke_DisplayLayout_Band0_Column26.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column26.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column26.Width = 44;
            gr_lke_DisplayLayout_Band0_Column27.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gr_lke_DisplayLayout_Band0_Column27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance20.TextHAlignAsString = "Right";
            gr_lke_DisplayLayout_Band0_Column27.CellAppearance = appearance20;
            appearance24.TextHAlignAsString = "Right";
            gr_lke_DisplayLayout_Band0_Column27.CellButtonAppearance = appearance24;
            gr_lke_DisplayLayout_Band0_Column27.Format = "###,###,###";
            appearance8.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column27.Header.Appearance = appearance8;
            gr_lke_DisplayLayout_Band0_Column27.Header.Caption = "Tổng ";
            gr_lke_DisplayLayout_Band0_Column27.Header.VisiblePosition = 20;
            gr_lke_DisplayLayout_Band0_Column27.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column27.Width = 44;
            appearance31.TextHAlignAsString = "Right";
            gr_lke_DisplayLayout_Band0_Column28.CellAppearance = appearance31;
            gr_lke_DisplayLayout_Band0_Column28.Format = "###,###,###";
            appearance38.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column28.Header.Appearance = appearance38;
            gr_lke_DisplayLayout_Band0_Column28.Header.Caption = "VAT";
            gr_lke_DisplayLayout_Band0_Column28.Header.VisiblePosition = 21;
            gr_lke_DisplayLayout_Band0_Column28.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column28.Width = 40;
            appearance45.TextHAlignAsString = "Right";
            gr_lke_DisplayLayout_Band0_Column29.CellAppearance = appearance45;
            gr_lke_DisplayLayout_Band0_Column29.Format = "###,###,###";
            appearance25.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column29.Header.Appearance = appearance25;
            gr_lke_DisplayLayout_Band0_Column29.Header.Caption = "D.Thu";
            gr_lke_DisplayLayout_Band0_Column29.Header.VisiblePosition = 22;
            gr_lke_DisplayLayout_Band0_Column29.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column29.Width = 54;
            appearance43.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column30.Header.Appearance = appearance43;
            gr_lke_DisplayLayout_Band0_Column30.Header.Caption = "Ghi chú";
            gr_lke_DisplayLayout_Band0_Column30.Header.VisiblePosition = 23;
            gr_lke_DisplayLayout_Band0_Column30.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column30.Width = 60;
            appearance47.TextHAlignAsString = "Center";
            gr_lke_DisplayLayout_Band0_Column31.CellAppearance = appearance47;
            gr_lke_DisplayLayout_Band0_Column31.Header.Caption = "TT";
            gr_lke_DisplayLayout_Band0_Column31.Header.VisiblePosition = 24;
            gr_lke_DisplayLayout_Band0_Column31.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column31.Width = 30;
            gr_lke_DisplayLayout_Band0_Column32.Header.Caption = "Klqd";
            gr_lke_DisplayLayout_Band0_Column32.Header.VisiblePosition = 25;
            gr_lke_DisplayLayout_Band0_Column32.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            gr_lke_DisplayLayout_Band0_Column32.MaskInput = "{LOC}nnn,nnn,nnn";
            gr_lke_DisplayLayout_Band0_Column32.PromptChar = ' ';
            gr_lke_DisplayLayout_Band0_Column32.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column32.Width = 40;
            appearance46.FontData.SizeInPoints = 7F;
            gr_lke_DisplayLayout_Band0_Column33.CellAppearance = appearance46;
            gr_lke_DisplayLayout_Band0_Column33.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            gr_lke_DisplayLayout_Band0_Column33.EditorComponent = this.dr_nvgn;
            gr_lke_DisplayLayout_Band0_Column33.Header.Caption = "NVGN";
            gr_lke_DisplayLayout_Band0_Column33.Header.VisiblePosition = 26;
            gr_lke_DisplayLayout_Band0_Column33.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column33.Width = 50;
            appearance26.FontData.SizeInPoints = 7F;
            gr_lke_DisplayLayout_Band0_Column34.CellAppearance = appearance26;
            gr_lke_DisplayLayout_Band0_Column34.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            gr_lke_DisplayLayout_Band0_Column34.Header.Caption = "NVP";
            gr_lke_DisplayLayout_Band0_Column34.Header.VisiblePosition = 27;
            gr_lke_DisplayLayout_Band0_Column34.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column34.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column34.Width = 42;
            gr_lke_DisplayLayout_Band0_Column36.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gr_lke_DisplayLayout_Band0_Column36.Header.VisiblePosition = 33;
            gr_lke_DisplayLayout_Band0_Column36.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column36.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column37.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gr_lke_DisplayLayout_Band0_Column37.Header.VisiblePosition = 28;
            gr_lke_DisplayLayout_Band0_Column37.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column37.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column38.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gr_lke_DisplayLayout_Band0_Column38.Header.VisiblePosition = 29;
            gr_lke_DisplayLayout_Band0_Column38.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column38.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column39.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gr_lke_DisplayLayout_Band0_Column39.Header.Caption = "Từ";
            gr_lke_DisplayLayout_Band0_Column39.Header.VisiblePosition = 30;
            gr_lke_DisplayLayout_Band0_Column39.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column39.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column39.Width = 30;
            gr_lke_DisplayLayout_Band0_Column40.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gr_lke_DisplayLayout_Band0_Column40.Header.VisiblePosition = 31;
            gr_lke_DisplayLayout_Band0_Column40.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column40.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column41.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gr_lke_DisplayLayout_Band0_Column41.Header.VisiblePosition = 32;
            gr_lke_DisplayLayout_Band0_Column41.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column41.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column42.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gr_lke_DisplayLayout_Band0_Column42.Header.VisiblePosition = 34;
            gr_lke_DisplayLayout_Band0_Column42.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column42.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column43.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gr_lke_DisplayLayout_Band0_Column43.Header.VisiblePosition = 35;
            gr_lke_DisplayLayout_Band0_Column43.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column43.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column44.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gr_lke_DisplayLayout_Band0_Column44.Header.VisiblePosition = 36;
            gr_lke_DisplayLayout_Band0_Column44.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column44.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column45.Header.Caption = "C.phát";
            gr_lke_DisplayLayout_Band0_Column45.Header.VisiblePosition = 37;
            gr_lke_DisplayLayout_Band0_Column45.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column45.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column45.Width = 50;
            gr_lke_DisplayLayout_Band0_Column46.Header.VisiblePosition = 39;
            gr_lke_DisplayLayout_Band0_Column46.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column46.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column47.Header.VisiblePosition = 38;
            gr_lke_DisplayLayout_Band0_Column47.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column47.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column48.Header.VisiblePosition = 40;
            gr_lke_DisplayLayout_Band0_Column48.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column48.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column49.Header.VisiblePosition = 41;
            gr_lke_DisplayLayout_Band0_Column49.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column49.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column50.Header.VisiblePosition = 42;
            gr_lke_DisplayLayout_Band0_Column50.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column50.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column51.Header.VisiblePosition = 43;
            gr_lke_DisplayLayout_Band0_Column51.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column51.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column52.Header.VisiblePosition = 44;
            gr_lke_DisplayLayout_Band0_Column52.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column52.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column53.Header.VisiblePosition = 45;
            gr_lke_DisplayLayout_Band0_Column53.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column53.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column54.Header.VisiblePosition = 46;
            gr_lke_DisplayLayout_Band0_Column54.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column54.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column55.Header.VisiblePosition = 47;
            gr_lke_DisplayLayout_Band0_Column55.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column55.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column56.Header.VisiblePosition = 48;
            gr_lke_DisplayLayout_Band0_Column56.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column56.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column57.Header.VisiblePosition = 49;
            gr_lke_DisplayLayout_Band0_Column57.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column57.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0_Column58.Header.VisiblePosition = 50;
            gr_lke_DisplayLayout_Band0_Column58.Hidden = true;
            gr_lke_DisplayLayout_Band0_Column58.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_DisplayLayout_Band0.Columns.AddRange(new object[] {
            gr_lke_DisplayLayout_Band0_Column1,
            gr_lke_DisplayLayout_Band0_Column6,
            gr_lke_DisplayLayout_Band0_Column7,
            gr_lke_DisplayLayout_Band0_Column8,
            gr_lke_DisplayLayout_Band0_Column9,
            gr_lke_DisplayLayout_Band0_Column10,
            gr_lke_DisplayLayout_Band0_Column11,
            gr_lke_DisplayLayout_Band0_Column12,
            gr_lke_DisplayLayout_Band0_Column13,
            gr_lke_DisplayLayout_Band0_Column14,
            gr_lke_DisplayLayout_Band0_Column15,
            gr_lke_DisplayLayout_Band0_Column16,
            gr_lke_DisplayLayout_Band0_Column17,
            gr_lke_DisplayLayout_Band0_Column19,
            gr_lke_DisplayLayout_Band0_Column20,
            gr_lke_DisplayLayout_Band0_Column21,
            gr_lke_DisplayLayout_Band0_Column22,
            gr_lke_DisplayLayout_Band0_Column23,
            gr_lke_DisplayLayout_Band0_Column24,
            gr_lke_DisplayLayout_Band0_Column26,
            gr_lke_DisplayLayout_Band0_Column27,
            gr_lke_DisplayLayout_Band0_Column28,
            gr_lke_DisplayLayout_Band0_Column29,
            gr_lke_DisplayLayout_Band0_Column30,
            gr_lke_DisplayLayout_Band0_Column31,
            gr_lke_DisplayLayout_Band0_Column32,
            gr_lke_DisplayLayout_Band0_Column33,
            gr_lke_DisplayLayout_Band0_Column34,
            gr_lke_DisplayLayout_Band0_Column36,
            gr_lke_DisplayLayout_Band0_Column37,
            gr_lke_DisplayLayout_Band0_Column38,
            gr_lke_DisplayLayout_Band0_Column39,
            gr_lke_DisplayLayout_Band0_Column40,
            gr_lke_DisplayLayout_Band0_Column41,
            gr_lke_DisplayLayout_Band0_Column42,
            gr_lke_DisplayLayout_Band0_Column43,
            gr_lke_DisplayLayout_Band0_Column44,
            gr_lke_DisplayLayout_Band0_Column45,
            gr_lke_DisplayLayout_Band0_Column46,
            gr_lke_DisplayLayout_Band0_Column47,
            gr_lke_DisplayLayout_Band0_Column48,
            gr_lke_DisplayLayout_Band0_Column49,
            gr_lke_DisplayLayout_Band0_Column50,
            gr_lke_DisplayLayout_Band0_Column51,
            gr_lke_DisplayLayout_Band0_Column52,
            gr_lke_DisplayLayout_Band0_Column53,
            gr_lke_DisplayLayout_Band0_Column54,
            gr_lke_DisplayLayout_Band0_Column55,
            gr_lke_DisplayLayout_Band0_Column56,
            gr_lke_DisplayLayout_Band0_Column57,
            gr_lke_DisplayLayout_Band0_Column58});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(gr_lke_DisplayLayout_Band0);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance33.BackColor2 = System.Drawing.SystemColors.Control;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance33.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance33;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance30;
            appearance39.BackColor = System.Drawing.SystemColors.Highlight;
            appearance39.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance39;
            this.gr_lke.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance36;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            appearance42.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance42;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance28.BackColor = System.Drawing.SystemColors.Control;
            appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance28.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance28.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance28;
            appearance41.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance41;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance44;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance40;
            this.gr_lke.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_lke.Enabled = false;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(0, 105);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(1239, 361);
            this.gr_lke.TabIndex = 225;
            this.gr_lke.Text = "l";
            this.gr_lke.AfterCellActivate += new System.EventHandler(this.gr_lke_AfterCellActivate);
            this.gr_lke.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gr_lke_InitializeLayout);
            this.gr_lke.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.gr_lke_BeforeCellActivate);
            this.gr_lke.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.gr_lke_BeforeCellDeactivate);
            this.gr_lke.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gr_lke_BeforeRowsDeleted);
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            this.gr_lke.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.gr_lke_MouseEnterElement);
            this.gr_lke.Click += new System.EventHandler(this.gr_lke_Click);
            this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown);
            this.gr_lke.Leave += new System.EventHandler(this.gr_lke_Leave);
            appearance85.FontData.UnderlineAsString = "True";
            this.so_kien.Appearance = appearance85;
            this.so_kien.Location = new System.Drawing.Point(715, 91);
            this.so_kien.Name = "so_kien";
            this.so_kien.Size = new System.Drawing.Size(39, 15);
            this.so_kien.TabIndex = 227;
            this.so_kien.Text = "12";
            this.so_kien.CheckedChanged += new System.EventHandler(this.so_kien_CheckedChanged);
            appearance86.FontData.UnderlineAsString = "True";
            this.dien_thoai.Appearance = appearance86;
            this.dien_thoai.Checked = true;
            this.dien_thoai.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dien_thoai.Location = new System.Drawing.Point(321, 90);
            this.dien_thoai.Name = "dien_thoai";
            this.dien_thoai.Size = new System.Drawing.Size(35, 19);
            this.dien_thoai.TabIndex = 228;
            this.dien_thoai.Text = "4";
            this.dien_thoai.CheckedChanged += new System.EventHandler(this.dien_thoai_CheckedChanged);
            appearance87.FontData.UnderlineAsString = "True";
            this.ten.Appearance = appearance87;
            this.ten.Checked = true;
            this.ten.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ten.Location = new System.Drawing.Point(376, 89);
            this.ten.Name = "ten";
            this.ten.Size = new System.Drawing.Size(35, 19);
            this.ten.TabIndex = 229;
            this.ten.Text = "5";
            this.ten.CheckedChanged += new System.EventHandler(this.ten_CheckedChanged);
            appearance14.FontData.UnderlineAsString = "True";
            this.qh.Appearance = appearance14;
            this.qh.Checked = true;
            this.qh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.qh.Location = new System.Drawing.Point(548, 89);
            this.qh.Name = "qh";
            this.qh.Size = new System.Drawing.Size(31, 19);
            this.qh.TabIndex = 230;
            this.qh.Text = "8";
            this.qh.CheckedChanged += new System.EventHandler(this.qh_CheckedChanged);
            appearance88.FontData.UnderlineAsString = "True";
            this.xp.Appearance = appearance88;
            this.xp.Checked = true;
            this.xp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xp.Location = new System.Drawing.Point(590, 89);
            this.xp.Name = "xp";
            this.xp.Size = new System.Drawing.Size(31, 19);
            this.xp.TabIndex = 231;
            this.xp.Text = "9";
            this.xp.CheckedChanged += new System.EventHandler(this.xp_CheckedChanged);
            // 
            // giao_dich_200
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        }
    }
}
