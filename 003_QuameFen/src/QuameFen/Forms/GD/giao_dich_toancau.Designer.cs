namespace QuameFen.Forms.GD
{
    partial class giao_dich_toancau
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart4()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong", -1, "dr_phong");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bs");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_phi");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_cuoc");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt", -1, "dr_ttoan");
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_nhan");
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_phat", -1, "dr_cbo");
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ch_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi_htai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bang_cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat_bs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("c_k");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_hx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("knoi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct_dtac");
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
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn8.Header.VisiblePosition = 0;
            ultraGridColumn8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn8.Width = 28;
            ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance23.TextHAlignAsString = "Center";
            ultraGridColumn9.CellAppearance = appearance23;
            appearance24.TextHAlignAsString = "Center";
            ultraGridColumn9.Header.Appearance = appearance24;
            ultraGridColumn9.Header.Caption = "Bill";
            ultraGridColumn9.Header.VisiblePosition = 1;
            ultraGridColumn9.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn9.Width = 80;
            appearance25.TextHAlignAsString = "Center";
            ultraGridColumn10.Header.Appearance = appearance25;
            ultraGridColumn10.Header.Caption = "Bill Đtác";
            ultraGridColumn10.Header.VisiblePosition = 2;
            ultraGridColumn10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn10.Width = 80;
            ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance26.TextHAlignAsString = "Center";
            ultraGridColumn11.Header.Appearance = appearance26;
            ultraGridColumn11.Header.Caption = "Bp";
            ultraGridColumn11.Header.VisiblePosition = 3;
            ultraGridColumn11.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn11.Width = 35;
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn12.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance27.TextHAlignAsString = "Center";
            ultraGridColumn12.CellAppearance = appearance27;
            ultraGridColumn12.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ultraGridColumn12.EditorComponent = this.dr_kh;
            appearance28.TextHAlignAsString = "Center";
            ultraGridColumn12.Header.Appearance = appearance28;
            ultraGridColumn12.Header.Caption = "Mã kh";
            ultraGridColumn12.Header.VisiblePosition = 4;
            ultraGridColumn12.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn12.Width = 50;
            appearance29.TextHAlignAsString = "Center";
            ultraGridColumn13.Header.Appearance = appearance29;
            ultraGridColumn13.Header.Caption = "Phòng";
            ultraGridColumn13.Header.VisiblePosition = 5;
            ultraGridColumn13.IgnoreMultiCellOperation = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn13.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn13.Width = 50;
            ultraGridColumn14.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            appearance30.TextHAlignAsString = "Center";
            ultraGridColumn14.Header.Appearance = appearance30;
            ultraGridColumn14.Header.Caption = "Đến";
            ultraGridColumn14.Header.VisiblePosition = 6;
            ultraGridColumn14.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn14.Width = 50;
            ultraGridColumn15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn15.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ultraGridColumn15.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance31.TextHAlignAsString = "Center";
            ultraGridColumn15.CellAppearance = appearance31;
            ultraGridColumn15.EditorComponent = this.dr_ten_nhan;
            appearance32.TextHAlignAsString = "Center";
            ultraGridColumn15.Header.Appearance = appearance32;
            ultraGridColumn15.Header.Caption = "Tên kh";
            ultraGridColumn15.Header.VisiblePosition = 7;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn15.Width = 90;
            ultraGridColumn16.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn16.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ultraGridColumn16.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance33.TextHAlignAsString = "Center";
            ultraGridColumn16.CellAppearance = appearance33;
            ultraGridColumn16.EditorComponent = this.dr_dchi_ct;
            appearance34.TextHAlignAsString = "Center";
            ultraGridColumn16.Header.Appearance = appearance34;
            ultraGridColumn16.Header.Caption = "Địa chỉ";
            ultraGridColumn16.Header.VisiblePosition = 8;
            ultraGridColumn16.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn16.Width = 120;
            ultraGridColumn17.Header.Caption = "H/X";
            ultraGridColumn17.Header.VisiblePosition = 9;
            ultraGridColumn17.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn17.Width = 34;
            ultraGridColumn18.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance35.TextHAlignAsString = "Center";
            ultraGridColumn18.CellAppearance = appearance35;
            ultraGridColumn18.Header.Caption = "K.L";
            ultraGridColumn18.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn18.Header.VisiblePosition = 10;
            ultraGridColumn18.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn18.MaskInput = "{LOC}nnn,nnn,nnn";
            ultraGridColumn18.PromptChar = ' ';
            ultraGridColumn18.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn18.Width = 36;
            ultraGridColumn19.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance36.TextHAlignAsString = "Center";
            ultraGridColumn19.CellAppearance = appearance36;
            appearance37.TextHAlignAsString = "Center";
            ultraGridColumn19.Header.Appearance = appearance37;
            ultraGridColumn19.Header.Caption = "DV";
            ultraGridColumn19.Header.VisiblePosition = 11;
            ultraGridColumn19.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn19.Width = 35;
            ultraGridColumn20.Header.Caption = "COD";
            ultraGridColumn20.Header.VisiblePosition = 12;
            ultraGridColumn20.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn20.MaskInput = "{LOC}nnn,nnn,nnn";
            ultraGridColumn20.PromptChar = ' ';
            ultraGridColumn20.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn20.Width = 43;
            ultraGridColumn21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance38.TextHAlignAsString = "Right";
            ultraGridColumn21.CellAppearance = appearance38;
            appearance39.BackColor = System.Drawing.Color.White;
            ultraGridColumn21.FilterCellAppearance = appearance39;
            ultraGridColumn21.Format = "###,###,###";
            appearance40.TextHAlignAsString = "Center";
            ultraGridColumn21.Header.Appearance = appearance40;
            ultraGridColumn21.Header.Caption = "Cước sp";
            ultraGridColumn21.Header.VisiblePosition = 13;
            ultraGridColumn21.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn21.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            ultraGridColumn21.Width = 56;
            ultraGridColumn22.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance41.TextHAlignAsString = "Right";
            ultraGridColumn22.CellAppearance = appearance41;
            appearance42.TextHAlignAsString = "Right";
            ultraGridColumn22.CellButtonAppearance = appearance42;
            ultraGridColumn22.Format = "###,###,###";
            appearance43.TextHAlignAsString = "Center";
            ultraGridColumn22.Header.Appearance = appearance43;
            ultraGridColumn22.Header.Caption = "Cước dv";
            ultraGridColumn22.Header.VisiblePosition = 14;
            ultraGridColumn22.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn22.Width = 61;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance44.TextHAlignAsString = "Right";
            ultraGridColumn23.CellAppearance = appearance44;
            appearance45.TextHAlignAsString = "Right";
            ultraGridColumn23.CellButtonAppearance = appearance45;
            ultraGridColumn23.Format = "###,###,###";
            appearance46.TextHAlignAsString = "Center";
            ultraGridColumn23.Header.Appearance = appearance46;
            ultraGridColumn23.Header.Caption = "PPNL";
            ultraGridColumn23.Header.VisiblePosition = 15;
            ultraGridColumn23.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn23.Width = 45;
            ultraGridColumn24.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance47.TextHAlignAsString = "Right";
            ultraGridColumn24.CellAppearance = appearance47;
            appearance48.TextHAlignAsString = "Right";
            ultraGridColumn24.CellButtonAppearance = appearance48;
            ultraGridColumn24.Format = "###,###,###";
            appearance49.TextHAlignAsString = "Center";
            ultraGridColumn24.Header.Appearance = appearance49;
            ultraGridColumn24.Header.Caption = "Tổng ";
            ultraGridColumn24.Header.VisiblePosition = 16;
            ultraGridColumn24.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn24.Width = 44;
            appearance50.TextHAlignAsString = "Right";
            ultraGridColumn25.CellAppearance = appearance50;
            ultraGridColumn25.Format = "###,###,###";
            appearance51.TextHAlignAsString = "Center";
            ultraGridColumn25.Header.Appearance = appearance51;
            ultraGridColumn25.Header.Caption = "VAT";
            ultraGridColumn25.Header.VisiblePosition = 17;
            ultraGridColumn25.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn25.Width = 40;
            appearance52.TextHAlignAsString = "Right";
            ultraGridColumn26.CellAppearance = appearance52;
            ultraGridColumn26.Format = "###,###,###";
            appearance53.TextHAlignAsString = "Center";
            ultraGridColumn26.Header.Appearance = appearance53;
            ultraGridColumn26.Header.Caption = "D.Thu";
            ultraGridColumn26.Header.VisiblePosition = 18;
            ultraGridColumn26.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn26.Width = 54;
            appearance54.TextHAlignAsString = "Center";
            ultraGridColumn27.Header.Appearance = appearance54;
            ultraGridColumn27.Header.Caption = "Ghi chú";
            ultraGridColumn27.Header.VisiblePosition = 19;
            ultraGridColumn27.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn27.Width = 60;
            appearance55.TextHAlignAsString = "Center";
            ultraGridColumn28.CellAppearance = appearance55;
            ultraGridColumn28.Header.Caption = "T.toán";
            ultraGridColumn28.Header.VisiblePosition = 20;
            ultraGridColumn28.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn28.Width = 45;
            ultraGridColumn29.Header.Caption = "Klqd";
            ultraGridColumn29.Header.VisiblePosition = 21;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn29.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn29.MaskInput = "{LOC}nnn,nnn,nnn";
            ultraGridColumn29.PromptChar = ' ';
            ultraGridColumn29.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn29.Width = 40;
            appearance56.FontData.SizeInPoints = 7F;
            ultraGridColumn30.CellAppearance = appearance56;
            ultraGridColumn30.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ultraGridColumn30.Header.Caption = "NVGN";
            ultraGridColumn30.Header.VisiblePosition = 22;
            ultraGridColumn30.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn30.Width = 50;
            appearance57.FontData.SizeInPoints = 7F;
            ultraGridColumn31.CellAppearance = appearance57;
            ultraGridColumn31.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ultraGridColumn31.Header.Caption = "NVP";
            ultraGridColumn31.Header.VisiblePosition = 23;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn31.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn31.Width = 42;
            ultraGridColumn32.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn32.Header.VisiblePosition = 29;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn33.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn33.Header.VisiblePosition = 24;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn33.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn34.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn34.Header.VisiblePosition = 25;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn34.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn35.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn35.Header.Caption = "Từ";
            ultraGridColumn35.Header.VisiblePosition = 26;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn35.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn35.Width = 30;
            ultraGridColumn36.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn36.Header.VisiblePosition = 27;
            ultraGridColumn36.Hidden = true;
            ultraGridColumn36.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn37.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn37.Header.VisiblePosition = 28;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn37.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn38.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn38.Header.VisiblePosition = 30;
            ultraGridColumn38.Hidden = true;
            ultraGridColumn38.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn39.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn39.Header.VisiblePosition = 31;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn39.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn40.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn40.Header.VisiblePosition = 32;
            ultraGridColumn40.Hidden = true;
            ultraGridColumn40.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn41.Header.Caption = "C.phát";
            ultraGridColumn41.Header.VisiblePosition = 33;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn41.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn41.Width = 50;
            ultraGridColumn42.Header.VisiblePosition = 35;
            ultraGridColumn42.Hidden = true;
            ultraGridColumn42.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn43.Header.VisiblePosition = 34;
            ultraGridColumn43.Hidden = true;
            ultraGridColumn43.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn44.Header.VisiblePosition = 36;
            ultraGridColumn44.Hidden = true;
            ultraGridColumn44.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn45.Header.VisiblePosition = 37;
            ultraGridColumn45.Hidden = true;
            ultraGridColumn45.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn46.Header.VisiblePosition = 38;
            ultraGridColumn46.Hidden = true;
            ultraGridColumn46.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn47.Header.VisiblePosition = 39;
            ultraGridColumn47.Hidden = true;
            ultraGridColumn47.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn48.Header.VisiblePosition = 40;
            ultraGridColumn48.Hidden = true;
            ultraGridColumn48.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn49.Header.VisiblePosition = 41;
            ultraGridColumn49.Hidden = true;
            ultraGridColumn49.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn50.Header.VisiblePosition = 42;
            ultraGridColumn50.Hidden = true;
            ultraGridColumn50.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn51.Header.VisiblePosition = 43;
            ultraGridColumn51.Hidden = true;
            ultraGridColumn51.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn52.Header.VisiblePosition = 44;
            ultraGridColumn52.Hidden = true;
            ultraGridColumn52.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn53.Header.VisiblePosition = 45;
            ultraGridColumn53.Hidden = true;
            ultraGridColumn53.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn54.Header.VisiblePosition = 46;
            ultraGridColumn54.Hidden = true;
            ultraGridColumn54.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridBand1.Columns.AddRange(new object[] {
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
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance58.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance58.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance58.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance58;
            appearance59.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance59;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance60.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance60.BackColor2 = System.Drawing.SystemColors.Control;
            appearance60.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance60.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance60;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance61;
            appearance62.BackColor = System.Drawing.SystemColors.Highlight;
            appearance62.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance62;
            this.gr_lke.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance63;
            appearance64.BorderColor = System.Drawing.Color.Silver;
            appearance64.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance64;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance65.BackColor = System.Drawing.SystemColors.Control;
            appearance65.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance65.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance65.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance65.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance65;
            appearance66.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance66;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            appearance67.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance67;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance68.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance68;
            this.gr_lke.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_lke.Enabled = false;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(2, 106);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(1231, 361);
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
            appearance69.BackColor = System.Drawing.SystemColors.Window;
            appearance69.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_cbo.DisplayLayout.Appearance = appearance69;
            this.dr_cbo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_cbo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance70.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance70.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance70.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance70.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_cbo.DisplayLayout.GroupByBox.Appearance = appearance70;
            appearance71.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_cbo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance71;
            this.dr_cbo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance72.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance72.BackColor2 = System.Drawing.SystemColors.Control;
            appearance72.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance72.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_cbo.DisplayLayout.GroupByBox.PromptAppearance = appearance72;
            this.dr_cbo.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_cbo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance73.BackColor = System.Drawing.SystemColors.Window;
            appearance73.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_cbo.DisplayLayout.Override.ActiveCellAppearance = appearance73;
            appearance74.BackColor = System.Drawing.SystemColors.Highlight;
            appearance74.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_cbo.DisplayLayout.Override.ActiveRowAppearance = appearance74;
            this.dr_cbo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_cbo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance75.BackColor = System.Drawing.SystemColors.Window;
            this.dr_cbo.DisplayLayout.Override.CardAreaAppearance = appearance75;
            appearance76.BorderColor = System.Drawing.Color.Silver;
            appearance76.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_cbo.DisplayLayout.Override.CellAppearance = appearance76;
            this.dr_cbo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_cbo.DisplayLayout.Override.CellPadding = 0;
            appearance77.BackColor = System.Drawing.SystemColors.Control;
            appearance77.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance77.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance77.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance77.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_cbo.DisplayLayout.Override.GroupByRowAppearance = appearance77;
            appearance78.TextHAlignAsString = "Left";
            this.dr_cbo.DisplayLayout.Override.HeaderAppearance = appearance78;
            this.dr_cbo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_cbo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance79.BackColor = System.Drawing.SystemColors.Window;
            appearance79.BorderColor = System.Drawing.Color.Silver;
            this.dr_cbo.DisplayLayout.Override.RowAppearance = appearance79;
            this.dr_cbo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance80.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_cbo.DisplayLayout.Override.TemplateAddRowAppearance = appearance80;
            this.dr_cbo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_cbo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_cbo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_cbo.DisplayMember = "ma";
            this.dr_cbo.Location = new System.Drawing.Point(1189, 522);
            this.dr_cbo.Name = "dr_cbo";
            this.dr_cbo.Size = new System.Drawing.Size(16, 32);
            this.dr_cbo.TabIndex = 218;
            this.dr_cbo.ValueMember = "ma";
            this.dr_cbo.Visible = false;
            // 
            // giao_dich_toancau
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
        }

        #endregion
    }
}
