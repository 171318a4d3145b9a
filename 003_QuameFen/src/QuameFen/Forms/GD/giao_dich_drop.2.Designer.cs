namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : Cthuvien.fnhap
    {
        private void InitializeComponentPart4()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dien_thoai");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong", -1, "dr_phong");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("zipcod");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bs");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_phi");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_cuoc");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt", -1, "dr_ttoan");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_nhan");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_phat", -1, "dr_cbo");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ch_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi_htai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bang_cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat_bs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("c_k");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_hx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("knoi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_kien");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(giao_dich_drop));
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();

            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance3.TextHAlignAsString = "Center";
            ultraGridColumn1.Header.Appearance = appearance3;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn1.Width = 28;

            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance4.TextHAlignAsString = "Center";
            ultraGridColumn2.CellAppearance = appearance4;
            appearance5.TextHAlignAsString = "Center";
            ultraGridColumn2.Header.Appearance = appearance5;
            ultraGridColumn2.Header.Caption = "Bill";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn2.Width = 80;

            appearance6.TextHAlignAsString = "Center";
            ultraGridColumn3.Header.Appearance = appearance6;
            ultraGridColumn3.Header.Caption = "Bill Đtác";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn3.Width = 80;

            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance7.TextHAlignAsString = "Center";
            ultraGridColumn4.Header.Appearance = appearance7;
            ultraGridColumn4.Header.Caption = "SKU";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn4.Width = 100;

            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn5.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance8.TextHAlignAsString = "Center";
            ultraGridColumn5.CellAppearance = appearance8;
            ultraGridColumn5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ultraGridColumn5.EditorComponent = this.dr_kh;
            appearance9.TextHAlignAsString = "Center";
            ultraGridColumn5.Header.Appearance = appearance9;
            ultraGridColumn5.Header.Caption = "Mã kh";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn5.Width = 67;

            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance10.TextHAlignAsString = "Center";
            ultraGridColumn6.CellAppearance = appearance10;
            ultraGridColumn6.Header.Caption = "K.L";
            ultraGridColumn6.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn6.MaskInput = "{LOC}nnn,nnn,nnn";
            ultraGridColumn6.PromptChar = ' ';
            ultraGridColumn6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn6.Width = 40;

            ultraGridColumn7.Header.Caption = "Klqd";
            ultraGridColumn7.Header.VisiblePosition = 24;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn7.MaskInput = "{LOC}nnn,nnn,nnn";
            ultraGridColumn7.PromptChar = ' ';
            ultraGridColumn7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn7.Width = 40;

            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn8.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ultraGridColumn8.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance11.TextHAlignAsString = "Center";
            ultraGridColumn8.CellAppearance = appearance11;
            ultraGridColumn8.EditorComponent = this.dr_ten_nhan;
            appearance12.TextHAlignAsString = "Center";
            ultraGridColumn8.Header.Appearance = appearance12;
            ultraGridColumn8.Header.Caption = "Người nhận";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn8.Width = 100;

            appearance13.TextHAlignAsString = "Center";
            ultraGridColumn9.Header.Appearance = appearance13;
            ultraGridColumn9.Header.Caption = "Điện thoại";
            ultraGridColumn9.Header.VisiblePosition = 8;

            ultraGridColumn10.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            appearance14.TextHAlignAsString = "Center";
            ultraGridColumn10.Header.Appearance = appearance14;
            ultraGridColumn10.Header.Caption = "Nước";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn10.Width = 70;

            appearance15.TextHAlignAsString = "Center";
            ultraGridColumn11.Header.Appearance = appearance15;
            ultraGridColumn11.Header.Caption = "Tỉnh ";
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.IgnoreMultiCellOperation = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn11.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn11.Width = 100;

            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn12.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ultraGridColumn12.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance16.TextHAlignAsString = "Center";
            ultraGridColumn12.CellAppearance = appearance16;
            ultraGridColumn12.EditorComponent = this.dr_dchi_ct;
            appearance17.TextHAlignAsString = "Center";
            ultraGridColumn12.Header.Appearance = appearance17;
            ultraGridColumn12.Header.Caption = "Địa chỉ";
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn12.Width = 160;

            appearance18.TextHAlignAsString = "Center";
            ultraGridColumn13.Header.Appearance = appearance18;
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.Width = 60;

            appearance19.TextHAlignAsString = "Right";
            ultraGridColumn14.CellAppearance = appearance19;
            ultraGridColumn14.Format = "###,###,###";
            appearance20.TextHAlignAsString = "Center";
            ultraGridColumn14.Header.Appearance = appearance20;
            ultraGridColumn14.Header.Caption = "D.Thu";
            ultraGridColumn14.Header.VisiblePosition = 21;
            ultraGridColumn14.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn14.Width = 54;

            appearance21.TextHAlignAsString = "Center";
            ultraGridColumn15.Header.Appearance = appearance21;
            ultraGridColumn15.Header.Caption = "Ghi chú";
            ultraGridColumn15.Header.VisiblePosition = 23;
            ultraGridColumn15.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn15.Width = 100;

            ultraGridColumn16.Header.Caption = "H/X";
            ultraGridColumn16.Header.VisiblePosition = 13;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn16.Width = 34;

            ultraGridColumn17.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance22.TextHAlignAsString = "Center";
            ultraGridColumn17.CellAppearance = appearance22;
            appearance23.TextHAlignAsString = "Center";
            ultraGridColumn17.Header.Appearance = appearance23;
            ultraGridColumn17.Header.Caption = "DV";
            ultraGridColumn17.Header.VisiblePosition = 14;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn17.Width = 35;

            ultraGridColumn18.Header.Caption = "COD";
            ultraGridColumn18.Header.VisiblePosition = 15;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn18.MaskInput = "{LOC}nnn,nnn,nnn";
            ultraGridColumn18.PromptChar = ' ';
            ultraGridColumn18.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn18.Width = 43;

            ultraGridColumn19.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance24.TextHAlignAsString = "Right";
            ultraGridColumn19.CellAppearance = appearance24;
            appearance25.BackColor = System.Drawing.Color.White;
            ultraGridColumn19.FilterCellAppearance = appearance25;
            ultraGridColumn19.Format = "###,###,###";
            appearance26.TextHAlignAsString = "Center";
            ultraGridColumn19.Header.Appearance = appearance26;
            ultraGridColumn19.Header.Caption = "Cước sp";
            ultraGridColumn19.Header.VisiblePosition = 16;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn19.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn19.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn19.Width = 56;

            ultraGridColumn20.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance27.TextHAlignAsString = "Right";
            ultraGridColumn20.CellAppearance = appearance27;
            appearance28.TextHAlignAsString = "Right";
            ultraGridColumn20.CellButtonAppearance = appearance28;
            ultraGridColumn20.Format = "###,###,###";
            appearance29.TextHAlignAsString = "Center";
            ultraGridColumn20.Header.Appearance = appearance29;
            ultraGridColumn20.Header.Caption = "Cước dv";
            ultraGridColumn20.Header.VisiblePosition = 17;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn20.Width = 61;

            ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance30.TextHAlignAsString = "Right";
            ultraGridColumn21.CellAppearance = appearance30;
            appearance31.TextHAlignAsString = "Right";
            ultraGridColumn21.CellButtonAppearance = appearance31;
            ultraGridColumn21.Format = "###,###,###";
            appearance32.TextHAlignAsString = "Center";
            ultraGridColumn21.Header.Appearance = appearance32;
            ultraGridColumn21.Header.Caption = "PPNL";
            ultraGridColumn21.Header.VisiblePosition = 18;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn21.Width = 45;

            ultraGridColumn22.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance33.TextHAlignAsString = "Right";
            ultraGridColumn22.CellAppearance = appearance33;
            appearance34.TextHAlignAsString = "Right";
            ultraGridColumn22.CellButtonAppearance = appearance34;
            ultraGridColumn22.Format = "###,###,###";
            appearance35.TextHAlignAsString = "Center";
            ultraGridColumn22.Header.Appearance = appearance35;
            ultraGridColumn22.Header.Caption = "Tổng ";
            ultraGridColumn22.Header.VisiblePosition = 19;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn22.Width = 44;

            appearance36.TextHAlignAsString = "Right";
            ultraGridColumn23.CellAppearance = appearance36;
            ultraGridColumn23.Format = "###,###,###";
            appearance37.TextHAlignAsString = "Center";
            ultraGridColumn23.Header.Appearance = appearance37;
            ultraGridColumn23.Header.Caption = "VAT";
            ultraGridColumn23.Header.VisiblePosition = 20;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn23.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn23.Width = 40;

            appearance38.TextHAlignAsString = "Center";
            ultraGridColumn24.CellAppearance = appearance38;
            ultraGridColumn24.Header.Caption = "T.toán";
            ultraGridColumn24.Header.VisiblePosition = 22;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn24.Width = 55;

            appearance39.FontData.SizeInPoints = 7F;
            ultraGridColumn25.CellAppearance = appearance39;
            ultraGridColumn25.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ultraGridColumn25.Header.Caption = "NVGN";
            ultraGridColumn25.Header.VisiblePosition = 25;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn25.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn25.Width = 50;

            appearance40.FontData.SizeInPoints = 7F;
            ultraGridColumn26.CellAppearance = appearance40;
            ultraGridColumn26.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ultraGridColumn26.Header.Caption = "NVP";
            ultraGridColumn26.Header.VisiblePosition = 26;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn26.Width = 42;

            ultraGridColumn27.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn27.Header.VisiblePosition = 32;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn28.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn28.Header.VisiblePosition = 27;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn29.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn29.Header.VisiblePosition = 28;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn29.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn30.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn30.Header.Caption = "Từ";
            ultraGridColumn30.Header.VisiblePosition = 29;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn30.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn30.Width = 30;

            ultraGridColumn31.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn31.Header.VisiblePosition = 30;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn31.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn32.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn32.Header.VisiblePosition = 31;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn33.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn33.Header.VisiblePosition = 33;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn33.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn34.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn34.Header.VisiblePosition = 34;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn34.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn35.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn35.Header.VisiblePosition = 35;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn35.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn36.Header.Caption = "C.phát";
            ultraGridColumn36.Header.VisiblePosition = 36;
            ultraGridColumn36.Hidden = true;
            ultraGridColumn36.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn36.Width = 50;

            ultraGridColumn37.Header.VisiblePosition = 38;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn37.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn38.Header.VisiblePosition = 37;
            ultraGridColumn38.Hidden = true;
            ultraGridColumn38.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn39.Header.VisiblePosition = 39;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn39.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn40.Header.VisiblePosition = 40;
            ultraGridColumn40.Hidden = true;
            ultraGridColumn40.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn41.Header.VisiblePosition = 41;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn41.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn42.Header.VisiblePosition = 42;
            ultraGridColumn42.Hidden = true;
            ultraGridColumn42.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn43.Header.VisiblePosition = 43;
            ultraGridColumn43.Hidden = true;
            ultraGridColumn43.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn44.Header.VisiblePosition = 44;
            ultraGridColumn44.Hidden = true;
            ultraGridColumn44.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn45.Header.VisiblePosition = 45;
            ultraGridColumn45.Hidden = true;
            ultraGridColumn45.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn46.Header.VisiblePosition = 46;
            ultraGridColumn46.Hidden = true;
            ultraGridColumn46.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn47.Header.VisiblePosition = 47;
            ultraGridColumn47.Hidden = true;
            ultraGridColumn47.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn48.Header.VisiblePosition = 48;
            ultraGridColumn48.Hidden = true;
            ultraGridColumn48.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn49.Header.VisiblePosition = 49;
            ultraGridColumn49.Hidden = true;
            ultraGridColumn49.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn50.Header.Caption = "SL";
            ultraGridColumn50.Header.VisiblePosition = 6;
            ultraGridColumn50.Width = 40;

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
            ultraGridColumn50});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance41.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance41.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance41.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance41;
            appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance42;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance43.BackColor2 = System.Drawing.SystemColors.Control;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance43;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance44;
            appearance45.BackColor = System.Drawing.SystemColors.Highlight;
            appearance45.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance45;
            this.gr_lke.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance46;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            appearance47.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance47;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance48.BackColor = System.Drawing.SystemColors.Control;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance48;
            appearance49.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance49;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance50;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance51;
            this.gr_lke.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_lke.Enabled = false;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(2, 106);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(1231, 370);
            this.gr_lke.TabIndex = 9;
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
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(376, 256);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(263, 23);
            this.progressBar1.TabIndex = 217;
            this.progressBar1.Visible = false;
            // 
            // dr_cbo
            // 
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_cbo.DisplayLayout.Appearance = appearance52;
            this.dr_cbo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_cbo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance53.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance53.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance53.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_cbo.DisplayLayout.GroupByBox.Appearance = appearance53;
            appearance54.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_cbo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance54;
            this.dr_cbo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance55.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance55.BackColor2 = System.Drawing.SystemColors.Control;
            appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance55.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_cbo.DisplayLayout.GroupByBox.PromptAppearance = appearance55;
            this.dr_cbo.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_cbo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance56.BackColor = System.Drawing.SystemColors.Window;
            appearance56.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_cbo.DisplayLayout.Override.ActiveCellAppearance = appearance56;
            appearance57.BackColor = System.Drawing.SystemColors.Highlight;
            appearance57.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_cbo.DisplayLayout.Override.ActiveRowAppearance = appearance57;
            this.dr_cbo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_cbo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            this.dr_cbo.DisplayLayout.Override.CardAreaAppearance = appearance58;
            appearance59.BorderColor = System.Drawing.Color.Silver;
            appearance59.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_cbo.DisplayLayout.Override.CellAppearance = appearance59;
            this.dr_cbo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_cbo.DisplayLayout.Override.CellPadding = 0;
            appearance60.BackColor = System.Drawing.SystemColors.Control;
            appearance60.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance60.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance60.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance60.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_cbo.DisplayLayout.Override.GroupByRowAppearance = appearance60;
            appearance61.TextHAlignAsString = "Left";
            this.dr_cbo.DisplayLayout.Override.HeaderAppearance = appearance61;
            this.dr_cbo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_cbo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance62.BackColor = System.Drawing.SystemColors.Window;
            appearance62.BorderColor = System.Drawing.Color.Silver;
            this.dr_cbo.DisplayLayout.Override.RowAppearance = appearance62;
            this.dr_cbo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance63.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_cbo.DisplayLayout.Override.TemplateAddRowAppearance = appearance63;
            this.dr_cbo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_cbo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_cbo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_cbo.DisplayMember = "ma";
            this.dr_cbo.Location = new System.Drawing.Point(1192, 551);
            this.dr_cbo.Name = "dr_cbo";
            this.dr_cbo.Size = new System.Drawing.Size(16, 32);
            this.dr_cbo.TabIndex = 218;
            this.dr_cbo.ValueMember = "ma";
            this.dr_cbo.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.btn_ngay_bke);
            this.panel1.Controls.Add(this.btn_excel);
            this.panel1.Controls.Add(this.btnchon);
            this.panel1.Controls.Add(this.chk_ngay);
            this.panel1.Controls.Add(this.so_in);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.btn_xoa_bill);
            this.panel1.Controls.Add(this.mau_in);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btn_bstt);
            this.panel1.Controls.Add(this.btn_mau);
            this.panel1.Controls.Add(this.btn_nhap_file);
            this.panel1.Controls.Add(this.btn_in_nhieu);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Controls.Add(this.btn_in);
            this.panel1.Controls.Add(this.button5);
            this.panel1.Location = new System.Drawing.Point(3, 477);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1215, 66);
            this.panel1.TabIndex = 219;
            // 
            // btnchon
            // 
            appearance64.Image = ((object)(resources.GetObject("appearance24.Image")));
            appearance64.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance64.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnchon.Appearance = appearance64;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance65.Image = ((object)(resources.GetObject("appearance25.Image")));
            this.btnchon.HotTrackAppearance = appearance65;
            this.btnchon.ImageSize = new System.Drawing.Size(14, 12);
            this.btnchon.ImageTransparentColor = System.Drawing.Color.White;
            this.btnchon.Location = new System.Drawing.Point(1183, 2);
            this.btnchon.Margin = new System.Windows.Forms.Padding(0);
            this.btnchon.Name = "btnchon";
            this.btnchon.ShowOutline = false;
            this.btnchon.Size = new System.Drawing.Size(27, 25);
            this.btnchon.TabIndex = 209;
            this.btnchon.Visible = false;
            this.btnchon.Click += new System.EventHandler(this.btnchon_Click);
            // 
            // gio_nh
            // 
            this.gio_nh.f_sht_tkhao = "";
            this.gio_nh.f_tkhao = "";
            this.gio_nh.ktc = "C";
            this.gio_nh.Location = new System.Drawing.Point(325, 17);
            this.gio_nh.Name = "gio_nh";
            this.gio_nh.Size = new System.Drawing.Size(50, 21);
            this.gio_nh.TabIndex = 2;
            // 
            // tinh_gui
            // 
            appearance66.ForeColor = System.Drawing.Color.MediumBlue;
            appearance66.TextHAlignAsString = "Center";
            this.tinh_gui.Appearance = appearance66;
            this.tinh_gui.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tinh_gui.f_sht_tkhao = "";
            this.tinh_gui.f_tkhao = "";
            this.tinh_gui.gchu = "";
            this.tinh_gui.kt_loc = "/:";
            this.tinh_gui.ktra = "";
            this.tinh_gui.lke = "";
            this.tinh_gui.Location = new System.Drawing.Point(1276, 39);
            this.tinh_gui.Name = "tinh_gui";
            this.tinh_gui.Size = new System.Drawing.Size(44, 21);
            this.tinh_gui.TabIndex = 10;
            this.tinh_gui.ten = "";
            this.tinh_gui.Visible = false;
            this.tinh_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tinh_gui_KeyDown);
            // 
            // cuoc_tong
            // 
            appearance67.TextHAlignAsString = "Right";
            this.cuoc_tong.Appearance = appearance67;
            this.cuoc_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cuoc_tong.gchu = "";
            this.cuoc_tong.Location = new System.Drawing.Point(774, 541);
            this.cuoc_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.cuoc_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cuoc_tong.Name = "cuoc_tong";
            this.cuoc_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_tong.PromptChar = ' ';
            this.cuoc_tong.Size = new System.Drawing.Size(103, 25);
            this.cuoc_tong.so_nguyen = 13;
            this.cuoc_tong.TabIndex = 159;
        }
    }
}
