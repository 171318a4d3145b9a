namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : Cthuvien.fnhap
    {
        private void InitializeComponentPart4()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn stt = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn so_hieu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn bill_dtac = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn loai_bp = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ma_kh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn phong = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong", -1, "dr_phong");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn tinh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ten_kh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn dchi = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn huyen = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn kluong = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn vung_sau = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn cod = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_chinh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_bs = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bs");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn p_phi = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_phi");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn tong_cuoc = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_cuoc");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn vat = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn dthu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ghi_chu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn pt_tt = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt", -1, "dr_ttoan");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn kluong_qd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ng_nhan = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_nhan");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ng_phat = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_phat", -1, "dr_cbo");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ch_ct = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ch_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn so_id = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ma_dvi = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ma_dvi_htai = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi_htai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ten_ctu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn so_id_ctu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ngay_ht = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn nsd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn bang_cuoc = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bang_cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_phat = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_phat_bs = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat_bs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn c_k = new Infragistics.Win.UltraWinGrid.UltraGridColumn("c_k");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ma_tinh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn dthu_qd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_hx = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_hx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn knoi = new Infragistics.Win.UltraWinGrid.UltraGridColumn("knoi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn so_cod = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn tien_hd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn so_hd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_cod = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_ct = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_cod_dtac = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_ct_dtac = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct_dtac");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            stt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            stt.Header.VisiblePosition = 0;
            stt.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            stt.Width = 28;
            so_hieu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance47.TextHAlignAsString = "Center";
            so_hieu.CellAppearance = appearance47;
            appearance45.TextHAlignAsString = "Center";
            so_hieu.Header.Appearance = appearance45;
            so_hieu.Header.Caption = "Bill";
            so_hieu.Header.VisiblePosition = 1;
            so_hieu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            so_hieu.Width = 80;
            appearance31.TextHAlignAsString = "Center";
            bill_dtac.Header.Appearance = appearance31;
            bill_dtac.Header.Caption = "Bill Đtác";
            bill_dtac.Header.VisiblePosition = 2;
            bill_dtac.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            bill_dtac.Width = 80;
            loai_bp.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance33.TextHAlignAsString = "Center";
            loai_bp.Header.Appearance = appearance33;
            loai_bp.Header.Caption = "Bp";
            loai_bp.Header.VisiblePosition = 3;
            loai_bp.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            loai_bp.Width = 35;
            ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance38.TextHAlignAsString = "Center";
            ma_kh.CellAppearance = appearance38;
            ma_kh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ma_kh.EditorComponent = this.dr_kh;
            appearance37.TextHAlignAsString = "Center";
            ma_kh.Header.Appearance = appearance37;
            ma_kh.Header.Caption = "Mã kh";
            ma_kh.Header.VisiblePosition = 4;
            ma_kh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ma_kh.Width = 50;
            appearance28.TextHAlignAsString = "Center";
            phong.Header.Appearance = appearance28;
            phong.Header.Caption = "Phòng";
            phong.Header.VisiblePosition = 5;
            phong.IgnoreMultiCellOperation = Infragistics.Win.DefaultableBoolean.True;
            phong.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            phong.Width = 50;
            tinh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            appearance2.TextHAlignAsString = "Center";
            tinh.Header.Appearance = appearance2;
            tinh.Header.Caption = "Đến";
            tinh.Header.VisiblePosition = 6;
            tinh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            tinh.Width = 50;
            ten_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ten_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ten_kh.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ten_kh.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance5.TextHAlignAsString = "Center";
            ten_kh.CellAppearance = appearance5;
            ten_kh.EditorComponent = this.dr_ten_nhan;
            appearance25.TextHAlignAsString = "Center";
            ten_kh.Header.Appearance = appearance25;
            ten_kh.Header.Caption = "Tên kh";
            ten_kh.Header.VisiblePosition = 7;
            ten_kh.Hidden = true;
            ten_kh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ten_kh.Width = 50;
            dchi.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            dchi.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            dchi.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            dchi.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance4.TextHAlignAsString = "Center";
            dchi.CellAppearance = appearance4;
            dchi.EditorComponent = this.dr_dchi_ct;
            appearance1.TextHAlignAsString = "Center";
            dchi.Header.Appearance = appearance1;
            dchi.Header.Caption = "Địa chỉ";
            dchi.Header.VisiblePosition = 8;
            dchi.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            dchi.Width = 80;
            huyen.Header.Caption = "H/X";
            huyen.Header.VisiblePosition = 9;
            huyen.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            huyen.Width = 34;
            kluong.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            kluong.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance27.TextHAlignAsString = "Center";
            kluong.CellAppearance = appearance27;
            kluong.Header.Caption = "K.L";
            kluong.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            kluong.Header.VisiblePosition = 10;
            kluong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            kluong.MaskInput = "{LOC}nnn,nnn,nnn";
            kluong.PromptChar = ' ';
            kluong.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            kluong.Width = 36;
            vung_sau.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            vung_sau.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance26.TextHAlignAsString = "Center";
            vung_sau.CellAppearance = appearance26;
            appearance15.TextHAlignAsString = "Center";
            vung_sau.Header.Appearance = appearance15;
            vung_sau.Header.Caption = "DV";
            vung_sau.Header.VisiblePosition = 11;
            vung_sau.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            vung_sau.Width = 35;
            cod.Header.Caption = "COD";
            cod.Header.VisiblePosition = 12;
            cod.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            cod.MaskInput = "{LOC}nnn,nnn,nnn";
            cod.PromptChar = ' ';
            cod.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cod.Width = 43;
            cuoc_chinh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance30.TextHAlignAsString = "Right";
            cuoc_chinh.CellAppearance = appearance30;
            appearance32.BackColor = System.Drawing.Color.White;
            cuoc_chinh.FilterCellAppearance = appearance32;
            cuoc_chinh.Format = "###,###,###";
            appearance35.TextHAlignAsString = "Center";
            cuoc_chinh.Header.Appearance = appearance35;
            cuoc_chinh.Header.Caption = "Cước sp";
            cuoc_chinh.Header.VisiblePosition = 13;
            cuoc_chinh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_chinh.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            cuoc_chinh.Width = 56;
            cuoc_bs.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance34.TextHAlignAsString = "Right";
            cuoc_bs.CellAppearance = appearance34;
            appearance36.TextHAlignAsString = "Right";
            cuoc_bs.CellButtonAppearance = appearance36;
            cuoc_bs.Format = "###,###,###";
            appearance39.TextHAlignAsString = "Center";
            cuoc_bs.Header.Appearance = appearance39;
            cuoc_bs.Header.Caption = "Cước dv";
            cuoc_bs.Header.VisiblePosition = 14;
            cuoc_bs.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_bs.Width = 61;
            p_phi.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance41.TextHAlignAsString = "Right";
            p_phi.CellAppearance = appearance41;
            appearance42.TextHAlignAsString = "Right";
            p_phi.CellButtonAppearance = appearance42;
            p_phi.Format = "###,###,###";
            appearance43.TextHAlignAsString = "Center";
            p_phi.Header.Appearance = appearance43;
            p_phi.Header.Caption = "PPNL";
            p_phi.Header.VisiblePosition = 15;
            p_phi.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            p_phi.Width = 45;
            tong_cuoc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            tong_cuoc.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance40.TextHAlignAsString = "Right";
            tong_cuoc.CellAppearance = appearance40;
            appearance44.TextHAlignAsString = "Right";
            tong_cuoc.CellButtonAppearance = appearance44;
            tong_cuoc.Format = "###,###,###";
            appearance46.TextHAlignAsString = "Center";
            tong_cuoc.Header.Appearance = appearance46;
            tong_cuoc.Header.Caption = "Tổng ";
            tong_cuoc.Header.VisiblePosition = 16;
            tong_cuoc.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            tong_cuoc.Width = 44;
            appearance52.TextHAlignAsString = "Right";
            vat.CellAppearance = appearance52;
            vat.Format = "###,###,###";
            appearance53.TextHAlignAsString = "Center";
            vat.Header.Appearance = appearance53;
            vat.Header.Caption = "VAT";
            vat.Header.VisiblePosition = 17;
            vat.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            vat.Width = 40;
            appearance54.TextHAlignAsString = "Right";
            dthu.CellAppearance = appearance54;
            dthu.Format = "###,###,###";
            appearance55.TextHAlignAsString = "Center";
            dthu.Header.Appearance = appearance55;
            dthu.Header.Caption = "D.Thu";
            dthu.Header.VisiblePosition = 18;
            dthu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            dthu.Width = 54;
            appearance56.TextHAlignAsString = "Center";
            ghi_chu.Header.Appearance = appearance56;
            ghi_chu.Header.Caption = "Ghi chú";
            ghi_chu.Header.VisiblePosition = 19;
            ghi_chu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ghi_chu.Width = 60;
            appearance20.TextHAlignAsString = "Center";
            pt_tt.CellAppearance = appearance20;
            pt_tt.Header.Caption = "T.toán";
            pt_tt.Header.VisiblePosition = 20;
            pt_tt.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            pt_tt.Width = 45;
            kluong_qd.Header.Caption = "Klqd";
            kluong_qd.Header.VisiblePosition = 21;
            kluong_qd.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            kluong_qd.MaskInput = "{LOC}nnn,nnn,nnn";
            kluong_qd.PromptChar = ' ';
            kluong_qd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            kluong_qd.Width = 40;
            appearance23.FontData.SizeInPoints = 7F;
            ng_nhan.CellAppearance = appearance23;
            ng_nhan.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ng_nhan.Header.Caption = "NVGN";
            ng_nhan.Header.VisiblePosition = 22;
            ng_nhan.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ng_nhan.Width = 50;
            appearance24.FontData.SizeInPoints = 7F;
            ng_phat.CellAppearance = appearance24;
            ng_phat.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ng_phat.Header.Caption = "NVP";
            ng_phat.Header.VisiblePosition = 23;
            ng_phat.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ng_phat.Width = 42;
            ch_ct.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ch_ct.Header.VisiblePosition = 29;
            ch_ct.Hidden = true;
            ch_ct.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            so_id.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            so_id.Header.VisiblePosition = 24;
            so_id.Hidden = true;
            so_id.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ma_dvi.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ma_dvi.Header.VisiblePosition = 25;
            ma_dvi.Hidden = true;
            ma_dvi.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ma_dvi_htai.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ma_dvi_htai.Header.Caption = "Từ";
            ma_dvi_htai.Header.VisiblePosition = 26;
            ma_dvi_htai.Hidden = true;
            ma_dvi_htai.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ma_dvi_htai.Width = 30;
            ten_ctu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ten_ctu.Header.VisiblePosition = 27;
            ten_ctu.Hidden = true;
            ten_ctu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            so_id_ctu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            so_id_ctu.Header.VisiblePosition = 28;
            so_id_ctu.Hidden = true;
            so_id_ctu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ngay_ht.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ngay_ht.Header.VisiblePosition = 30;
            ngay_ht.Hidden = true;
            ngay_ht.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            nsd.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            nsd.Header.VisiblePosition = 31;
            nsd.Hidden = true;
            nsd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            bang_cuoc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            bang_cuoc.Header.VisiblePosition = 32;
            bang_cuoc.Hidden = true;
            bang_cuoc.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_phat.Header.Caption = "C.phát";
            cuoc_phat.Header.VisiblePosition = 33;
            cuoc_phat.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_phat.Width = 50;
            cuoc_phat_bs.Header.VisiblePosition = 35;
            cuoc_phat_bs.Hidden = true;
            cuoc_phat_bs.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            c_k.Header.VisiblePosition = 34;
            c_k.Hidden = true;
            c_k.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ma_tinh.Header.VisiblePosition = 36;
            ma_tinh.Hidden = true;
            ma_tinh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            dthu_qd.Header.VisiblePosition = 37;
            dthu_qd.Hidden = true;
            dthu_qd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_hx.Header.VisiblePosition = 38;
            cuoc_hx.Hidden = true;
            cuoc_hx.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            knoi.Header.VisiblePosition = 39;
            knoi.Hidden = true;
            knoi.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            so_cod.Header.VisiblePosition = 40;
            so_cod.Hidden = true;
            so_cod.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            tien_hd.Header.VisiblePosition = 41;
            tien_hd.Hidden = true;
            tien_hd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            so_hd.Header.VisiblePosition = 42;
            so_hd.Hidden = true;
            so_hd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_cod.Header.VisiblePosition = 43;
            cuoc_cod.Hidden = true;
            cuoc_cod.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_ct.Header.VisiblePosition = 44;
            cuoc_ct.Hidden = true;
            cuoc_ct.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_cod_dtac.Header.VisiblePosition = 45;
            cuoc_cod_dtac.Hidden = true;
            cuoc_cod_dtac.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_ct_dtac.Header.VisiblePosition = 46;
            cuoc_ct_dtac.Hidden = true;
            cuoc_ct_dtac.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridBand1.Columns.AddRange(new object[] {
            stt,
            so_hieu,
            bill_dtac,
            loai_bp,
            ma_kh,
            phong,
            tinh,
            ten_kh,
            dchi,
            huyen,
            kluong,
            vung_sau,
            cod,
            cuoc_chinh,
            cuoc_bs,
            p_phi,
            tong_cuoc,
            vat,
            dthu,
            ghi_chu,
            pt_tt,
            kluong_qd,
            ng_nhan,
            ng_phat,
            ch_ct,
            so_id,
            ma_dvi,
            ma_dvi_htai,
            ten_ctu,
            so_id_ctu,
            ngay_ht,
            nsd,
            bang_cuoc,
            cuoc_phat,
            cuoc_phat_bs,
            c_k,
            ma_tinh,
            dthu_qd,
            cuoc_hx,
            knoi,
            so_cod,
            tien_hd,
            so_hd,
            cuoc_cod,
            cuoc_ct,
            cuoc_cod_dtac,
            cuoc_ct_dtac});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.gr_lke.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance11;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            appearance13.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance14;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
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
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_cbo.DisplayLayout.Appearance = appearance17;
            this.dr_cbo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_cbo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_cbo.DisplayLayout.GroupByBox.Appearance = appearance18;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_cbo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance19;
            this.dr_cbo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance21.BackColor2 = System.Drawing.SystemColors.Control;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_cbo.DisplayLayout.GroupByBox.PromptAppearance = appearance21;
            this.dr_cbo.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_cbo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_cbo.DisplayLayout.Override.ActiveCellAppearance = appearance22;
            appearance29.BackColor = System.Drawing.SystemColors.Highlight;
            appearance29.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_cbo.DisplayLayout.Override.ActiveRowAppearance = appearance29;
            this.dr_cbo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_cbo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            this.dr_cbo.DisplayLayout.Override.CardAreaAppearance = appearance48;
            appearance49.BorderColor = System.Drawing.Color.Silver;
            appearance49.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_cbo.DisplayLayout.Override.CellAppearance = appearance49;
            this.dr_cbo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_cbo.DisplayLayout.Override.CellPadding = 0;
            appearance50.BackColor = System.Drawing.SystemColors.Control;
            appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance50.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance50.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_cbo.DisplayLayout.Override.GroupByRowAppearance = appearance50;
            appearance51.TextHAlignAsString = "Left";
            this.dr_cbo.DisplayLayout.Override.HeaderAppearance = appearance51;
            this.dr_cbo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_cbo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.BorderColor = System.Drawing.Color.Silver;
            this.dr_cbo.DisplayLayout.Override.RowAppearance = appearance57;
            this.dr_cbo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance58.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_cbo.DisplayLayout.Override.TemplateAddRowAppearance = appearance58;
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
            // giao_dich_ds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            
        }
    }
}
