namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : Cthuvien.fnhap
    {
        private void InitializeComponentPart4()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand gr_lke_DisplayLayout_Band0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn stt = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn bill = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn bill_dtac = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn sku = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ma_kh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn klg = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn klq = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn nn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn dthoai = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dien_thoai");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn nuoc = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn phong = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong", -1, "dr_phong");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn dchi = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn zipcod = new Infragistics.Win.UltraWinGrid.UltraGridColumn("zipcod");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn dthu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ghi_chu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn huyen = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn nddv = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn cod = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuocdv = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bs");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuocpp = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_phi");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn tong_cuoc = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_cuoc");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn tue = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ttoan = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt", -1, "dr_ttoan");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn nvgn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_nhan");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn nvp = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_phat", -1, "dr_cbo");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ch_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ten_kh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ma_kh1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ma_kh2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi_htai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ngay_lke = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ngay_lke1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ngay_lke2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ma_dvi = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ma_dv = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bang_cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ngay = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ngay1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat_bs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn stt1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("c_k");
            Infragistics.Win.UltraWinGrid.UltraGridColumn phu_thu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn thue = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn thue1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_hx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ngay_ht = new Infragistics.Win.UltraWinGrid.UltraGridColumn("knoi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn so_bk = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ng_nhan = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ng_phat = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn phu_thu1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn thue2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn thue3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn phu_thu2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn so_kien = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_kien");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(giao_dich_drop));
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();

            stt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance2.TextHAlignAsString = "Center";
            stt.Header.Appearance = appearance2;
            stt.Header.VisiblePosition = 0;
            stt.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            stt.Width = 28;
            bill.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance3.TextHAlignAsString = "Center";
            bill.CellAppearance = appearance3;
            appearance4.TextHAlignAsString = "Center";
            bill.Header.Appearance = appearance4;
            bill.Header.Caption = "Bill";
            bill.Header.VisiblePosition = 1;
            bill.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            bill.Width = 80;
            appearance5.TextHAlignAsString = "Center";
            bill_dtac.Header.Appearance = appearance5;
            bill_dtac.Header.Caption = "Bill Đtác";
            bill_dtac.Header.VisiblePosition = 2;
            bill_dtac.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            bill_dtac.Width = 80;
            sku.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance6.TextHAlignAsString = "Center";
            sku.Header.Appearance = appearance6;
            sku.Header.Caption = "SKU";
            sku.Header.VisiblePosition = 3;
            sku.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            sku.Width = 100;
            ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance7.TextHAlignAsString = "Center";
            ma_kh.CellAppearance = appearance7;
            ma_kh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ma_kh.EditorComponent = this.dr_kh;
            appearance8.TextHAlignAsString = "Center";
            ma_kh.Header.Appearance = appearance8;
            ma_kh.Header.Caption = "Mã kh";
            ma_kh.Header.VisiblePosition = 4;
            ma_kh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ma_kh.Width = 67;
            klg.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            klg.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance9.TextHAlignAsString = "Center";
            klg.CellAppearance = appearance9;
            klg.Header.Caption = "K.L";
            klg.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            klg.Header.VisiblePosition = 5;
            klg.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            klg.MaskInput = "{LOC}nnn,nnn,nnn";
            klg.PromptChar = ' ';
            klg.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            klg.Width = 40;
            klq.Header.Caption = "Klqd";
            klq.Header.VisiblePosition = 24;
            klq.Hidden = true;
            klq.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            klq.MaskInput = "{LOC}nnn,nnn,nnn";
            klq.PromptChar = ' ';
            klq.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            klq.Width = 40;
            nn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            nn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            nn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            nn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance10.TextHAlignAsString = "Center";
            nn.CellAppearance = appearance10;
            nn.EditorComponent = this.dr_ten_nhan;
            appearance11.TextHAlignAsString = "Center";
            nn.Header.Appearance = appearance11;
            nn.Header.Caption = "Người nhận";
            nn.Header.VisiblePosition = 7;
            nn.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            nn.Width = 100;
            appearance12.TextHAlignAsString = "Center";
            dthoai.Header.Appearance = appearance12;
            dthoai.Header.Caption = "Điện thoại";
            dthoai.Header.VisiblePosition = 8;
            nuoc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            appearance13.TextHAlignAsString = "Center";
            nuoc.Header.Appearance = appearance13;
            nuoc.Header.Caption = "Nước";
            nuoc.Header.VisiblePosition = 9;
            nuoc.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            nuoc.Width = 70;
            appearance14.TextHAlignAsString = "Center";
            phong.Header.Appearance = appearance14;
            phong.Header.Caption = "Tỉnh ";
            phong.Header.VisiblePosition = 10;
            phong.IgnoreMultiCellOperation = Infragistics.Win.DefaultableBoolean.True;
            phong.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            phong.Width = 100;
            dchi.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            dchi.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            dchi.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            dchi.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance15.TextHAlignAsString = "Center";
            dchi.CellAppearance = appearance15;
            dchi.EditorComponent = this.dr_dchi_ct;
            appearance16.TextHAlignAsString = "Center";
            dchi.Header.Appearance = appearance16;
            dchi.Header.Caption = "Địa chỉ";
            dchi.Header.VisiblePosition = 11;
            dchi.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            dchi.Width = 160;
            appearance17.TextHAlignAsString = "Center";
            zipcod.Header.Appearance = appearance17;
            zipcod.Header.VisiblePosition = 12;
            zipcod.Width = 60;
            appearance18.TextHAlignAsString = "Right";
            dthu.CellAppearance = appearance18;
            dthu.Format = "###,###,###";
            appearance19.TextHAlignAsString = "Center";
            dthu.Header.Appearance = appearance19;
            dthu.Header.Caption = "D.Thu";
            dthu.Header.VisiblePosition = 21;
            dthu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            dthu.Width = 54;
            appearance20.TextHAlignAsString = "Center";
            ghi_chu.Header.Appearance = appearance20;
            ghi_chu.Header.Caption = "Ghi chú";
            ghi_chu.Header.VisiblePosition = 23;
            ghi_chu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ghi_chu.Width = 100;
            huyen.Header.Caption = "H/X";
            huyen.Header.VisiblePosition = 13;
            huyen.Hidden = true;
            huyen.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            huyen.Width = 34;
            nddv.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            nddv.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance21.TextHAlignAsString = "Center";
            nddv.CellAppearance = appearance21;
            appearance22.TextHAlignAsString = "Center";
            nddv.Header.Appearance = appearance22;
            nddv.Header.Caption = "DV";
            nddv.Header.VisiblePosition = 14;
            nddv.Hidden = true;
            nddv.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            nddv.Width = 35;
            cod.Header.Caption = "COD";
            cod.Header.VisiblePosition = 15;
            cod.Hidden = true;
            cod.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            cod.MaskInput = "{LOC}nnn,nnn,nnn";
            cod.PromptChar = ' ';
            cod.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cod.Width = 43;
            cuoc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance23.TextHAlignAsString = "Right";
            cuoc.CellAppearance = appearance23;
            appearance24.BackColor = System.Drawing.Color.White;
            cuoc.FilterCellAppearance = appearance24;
            cuoc.Format = "###,###,###";
            appearance25.TextHAlignAsString = "Center";
            cuoc.Header.Appearance = appearance25;
            cuoc.Header.Caption = "Cước sp";
            cuoc.Header.VisiblePosition = 16;
            cuoc.Hidden = true;
            cuoc.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            cuoc.Width = 56;
            cuocdv.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance26.TextHAlignAsString = "Right";
            cuocdv.CellAppearance = appearance26;
            appearance27.TextHAlignAsString = "Right";
            cuocdv.CellButtonAppearance = appearance27;
            cuocdv.Format = "###,###,###";
            appearance28.TextHAlignAsString = "Center";
            cuocdv.Header.Appearance = appearance28;
            cuocdv.Header.Caption = "Cước dv";
            cuocdv.Header.VisiblePosition = 17;
            cuocdv.Hidden = true;
            cuocdv.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuocdv.Width = 61;
            cuocpp.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance29.TextHAlignAsString = "Right";
            cuocpp.CellAppearance = appearance29;
            appearance30.TextHAlignAsString = "Right";
            cuocpp.CellButtonAppearance = appearance30;
            cuocpp.Format = "###,###,###";
            appearance31.TextHAlignAsString = "Center";
            cuocpp.Header.Appearance = appearance31;
            cuocpp.Header.Caption = "PPNL";
            cuocpp.Header.VisiblePosition = 18;
            cuocpp.Hidden = true;
            cuocpp.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuocpp.Width = 45;
            tong_cuoc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            tong_cuoc.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance32.TextHAlignAsString = "Right";
            tong_cuoc.CellAppearance = appearance32;
            appearance33.TextHAlignAsString = "Right";
            tong_cuoc.CellButtonAppearance = appearance33;
            tong_cuoc.Format = "###,###,###";
            appearance34.TextHAlignAsString = "Center";
            tong_cuoc.Header.Appearance = appearance34;
            tong_cuoc.Header.Caption = "Tổng ";
            tong_cuoc.Header.VisiblePosition = 19;
            tong_cuoc.Hidden = true;
            tong_cuoc.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            tong_cuoc.Width = 44;
            appearance35.TextHAlignAsString = "Right";
            tue.CellAppearance = appearance35;
            tue.Format = "###,###,###";
            appearance36.TextHAlignAsString = "Center";
            tue.Header.Appearance = appearance36;
            tue.Header.Caption = "VAT";
            tue.Header.VisiblePosition = 20;
            tue.Hidden = true;
            tue.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            tue.Width = 40;
            appearance37.TextHAlignAsString = "Center";
            ttoan.CellAppearance = appearance37;
            ttoan.Header.Caption = "T.toán";
            ttoan.Header.VisiblePosition = 22;
            ttoan.Hidden = true;
            ttoan.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ttoan.Width = 55;
            appearance38.FontData.SizeInPoints = 7F;
            nvgn.CellAppearance = appearance38;
            nvgn.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            nvgn.Header.Caption = "NVGN";
            nvgn.Header.VisiblePosition = 25;
            nvgn.Hidden = true;
            nvgn.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            nvgn.Width = 50;
            appearance39.FontData.SizeInPoints = 7F;
            nvp.CellAppearance = appearance39;
            nvp.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            nvp.Header.Caption = "NVP";
            nvp.Header.VisiblePosition = 26;
            nvp.Hidden = true;
            nvp.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            nvp.Width = 42;
            cuoc_1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            cuoc_1.Header.VisiblePosition = 32;
            cuoc_1.Hidden = true;
            cuoc_1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ten_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ten_kh.Header.VisiblePosition = 27;
            ten_kh.Hidden = true;
            ten_kh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ma_kh1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ma_kh1.Header.VisiblePosition = 28;
            ma_kh1.Hidden = true;
            ma_kh1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ma_kh2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ma_kh2.Header.Caption = "Từ";
            ma_kh2.Header.VisiblePosition = 29;
            ma_kh2.Hidden = true;
            ma_kh2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ma_kh2.Width = 30;
            ngay_lke.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ngay_lke.Header.VisiblePosition = 30;
            ngay_lke.Hidden = true;
            ngay_lke.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ngay_lke1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ngay_lke1.Header.VisiblePosition = 31;
            ngay_lke1.Hidden = true;
            ngay_lke1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ngay_lke2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ngay_lke2.Header.VisiblePosition = 33;
            ngay_lke2.Hidden = true;
            ngay_lke2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ma_dvi.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ma_dvi.Header.VisiblePosition = 34;
            ma_dvi.Hidden = true;
            ma_dvi.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ma_dv.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ma_dv.Header.VisiblePosition = 35;
            ma_dv.Hidden = true;
            ma_dv.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ngay.Header.Caption = "C.phát";
            ngay.Header.VisiblePosition = 36;
            ngay.Hidden = true;
            ngay.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ngay.Width = 50;
            ngay1.Header.VisiblePosition = 38;
            ngay1.Hidden = true;
            ngay1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            stt1.Header.VisiblePosition = 37;
            stt1.Hidden = true;
            stt1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            phu_thu.Header.VisiblePosition = 39;
            phu_thu.Hidden = true;
            phu_thu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            thue.Header.VisiblePosition = 40;
            thue.Hidden = true;
            thue.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            thue1.Header.VisiblePosition = 41;
            thue1.Hidden = true;
            thue1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ngay_ht.Header.VisiblePosition = 42;
            ngay_ht.Hidden = true;
            ngay_ht.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            so_bk.Header.VisiblePosition = 43;
            so_bk.Hidden = true;
            so_bk.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ng_nhan.Header.VisiblePosition = 44;
            ng_nhan.Hidden = true;
            ng_nhan.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ng_phat.Header.VisiblePosition = 45;
            ng_phat.Hidden = true;
            ng_phat.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            phu_thu1.Header.VisiblePosition = 46;
            phu_thu1.Hidden = true;
            phu_thu1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            thue2.Header.VisiblePosition = 47;
            thue2.Hidden = true;
            thue2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            thue3.Header.VisiblePosition = 48;
            thue3.Hidden = true;
            thue3.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            phu_thu2.Header.VisiblePosition = 49;
            phu_thu2.Hidden = true;
            phu_thu2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            so_kien.Header.Caption = "SL";
            so_kien.Header.VisiblePosition = 6;
            so_kien.Width = 40;
            gr_lke_DisplayLayout_Band0.Columns.AddRange(new object[] {
            stt,
            bill,
            bill_dtac,
            sku,
            ma_kh,
            klg,
            klq,
            nn,
            dthoai,
            nuoc,
            phong,
            dchi,
            zipcod,
            dthu,
            ghi_chu,
            huyen,
            nddv,
            cod,
            cuoc,
            cuocdv,
            cuocpp,
            tong_cuoc,
            tue,
            ttoan,
            nvgn,
            nvp,
            cuoc_1,
            ten_kh,
            ma_kh1,
            ma_kh2,
            ngay_lke,
            ngay_lke1,
            ngay_lke2,
            ma_dvi,
            ma_dv,
            ngay,
            ngay1,
            stt1,
            phu_thu,
            thue,
            thue1,
            ngay_ht,
            so_bk,
            ng_nhan,
            ng_phat,
            phu_thu1,
            thue2,
            thue3,
            phu_thu2,
            so_kien});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(gr_lke_DisplayLayout_Band0);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance40.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance40;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance41;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance42.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance42.BackColor2 = System.Drawing.SystemColors.Control;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance42;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            appearance43.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance43;
            appearance44.BackColor = System.Drawing.SystemColors.Highlight;
            appearance44.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance44;
            this.gr_lke.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance45;
            appearance46.BorderColor = System.Drawing.Color.Silver;
            appearance46.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance46;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance47.BackColor = System.Drawing.SystemColors.Control;
            appearance47.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance47.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance47.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance47.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance47;
            appearance48.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance48;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance49;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance50.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance50;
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
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_cbo.DisplayLayout.Appearance = appearance51;
            this.dr_cbo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_cbo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance52.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance52.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance52.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_cbo.DisplayLayout.GroupByBox.Appearance = appearance52;
            appearance53.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_cbo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance53;
            this.dr_cbo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance54.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance54.BackColor2 = System.Drawing.SystemColors.Control;
            appearance54.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance54.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_cbo.DisplayLayout.GroupByBox.PromptAppearance = appearance54;
            this.dr_cbo.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_cbo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_cbo.DisplayLayout.Override.ActiveCellAppearance = appearance55;
            appearance56.BackColor = System.Drawing.SystemColors.Highlight;
            appearance56.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_cbo.DisplayLayout.Override.ActiveRowAppearance = appearance56;
            this.dr_cbo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_cbo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            this.dr_cbo.DisplayLayout.Override.CardAreaAppearance = appearance57;
            appearance58.BorderColor = System.Drawing.Color.Silver;
            appearance58.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_cbo.DisplayLayout.Override.CellAppearance = appearance58;
            this.dr_cbo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_cbo.DisplayLayout.Override.CellPadding = 0;
            appearance59.BackColor = System.Drawing.SystemColors.Control;
            appearance59.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance59.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance59.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance59.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_cbo.DisplayLayout.Override.GroupByRowAppearance = appearance59;
            appearance60.TextHAlignAsString = "Left";
            this.dr_cbo.DisplayLayout.Override.HeaderAppearance = appearance60;
            this.dr_cbo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_cbo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.BorderColor = System.Drawing.Color.Silver;
            this.dr_cbo.DisplayLayout.Override.RowAppearance = appearance61;
            this.dr_cbo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance92.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_cbo.DisplayLayout.Override.TemplateAddRowAppearance = appearance92;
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
            appearance93.Image = ((object)(resources.GetObject("appearance24.Image")));
            appearance93.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance93.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnchon.Appearance = appearance93;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance94.Image = ((object)(resources.GetObject("appearance25.Image")));
            this.btnchon.HotTrackAppearance = appearance94;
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
            appearance95.ForeColor = System.Drawing.Color.MediumBlue;
            appearance95.TextHAlignAsString = "Center";
            this.tinh_gui.Appearance = appearance95;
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
            appearance96.TextHAlignAsString = "Right";
            this.cuoc_tong.Appearance = appearance96;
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
            this.cuoc_tong.Visible = false;
        }
    }
}
