namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : Cthuvien.fnhap
    {
        #region Windows Form Designer generated code
        private void InitializeComponentPart4()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand band0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn stt = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn so_hieu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn bill_dtac = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn loai_bp = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ma_kh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn phong = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong", -1, "dr_phong");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn tinh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn dien_thoai = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dien_thoai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ma_can = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_can");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ten_kh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn dchi = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn huyen = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn kluong = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn vung_sau = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn cod = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_chinh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_bs = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bs");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn p_phi = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_phi");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn tong_cuoc = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_cuoc");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn vat = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn dthu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn phi = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ghi_chu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn pt_tt = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt", -1, "dr_ttoan");
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn kluong_qd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ng_nhan = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_nhan");
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ng_phat = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_phat");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinGrid.UltraGridColumn tui_so = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_so");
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
            Infragistics.Win.UltraWinGrid.UltraGridColumn quan_huyen = new Infragistics.Win.UltraWinGrid.UltraGridColumn("quan_huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn xa_calralix = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xa_calralix");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            stt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            stt.Header.VisiblePosition = 0;
            stt.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            stt.Width = 28;
            so_hieu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance9.TextHAlignAsString = "Center";
            so_hieu.CellAppearance = appearance9;
            appearance10.TextHAlignAsString = "Center";
            so_hieu.Header.Appearance = appearance10;
            so_hieu.Header.Caption = "Bill";
            so_hieu.Header.VisiblePosition = 1;
            so_hieu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            so_hieu.Width = 80;
            appearance37.TextHAlignAsString = "Center";
            bill_dtac.Header.Appearance = appearance37;
            bill_dtac.Header.Caption = "Bill Đtác";
            bill_dtac.Header.VisiblePosition = 2;
            bill_dtac.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            bill_dtac.Width = 80;
            loai_bp.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance35.TextHAlignAsString = "Center";
            loai_bp.Header.Appearance = appearance35;
            loai_bp.Header.Caption = "Bp";
            loai_bp.Header.VisiblePosition = 3;
            loai_bp.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            loai_bp.Width = 35;
            ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance27.TextHAlignAsString = "Center";
            ma_kh.CellAppearance = appearance27;
            ma_kh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ma_kh.EditorComponent = this.dr_kh;
            appearance28.TextHAlignAsString = "Center";
            ma_kh.Header.Appearance = appearance28;
            ma_kh.Header.Caption = "Mã kh";
            ma_kh.Header.VisiblePosition = 4;
            ma_kh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ma_kh.Width = 50;
            appearance33.TextHAlignAsString = "Center";
            phong.Header.Appearance = appearance33;
            phong.Header.Caption = "Phòng";
            phong.Header.VisiblePosition = 5;
            phong.IgnoreMultiCellOperation = Infragistics.Win.DefaultableBoolean.True;
            phong.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            phong.Width = 50;
            tinh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            appearance29.TextHAlignAsString = "Center";
            tinh.Header.Appearance = appearance29;
            tinh.Header.Caption = "Đến";
            tinh.Header.VisiblePosition = 6;
            tinh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            tinh.Width = 55;
            dien_thoai.Header.Caption = "Đ.Thoại";
            dien_thoai.Header.VisiblePosition = 7;
            dien_thoai.Width = 70;
            ma_can.Header.Caption = "Mã căn";
            ma_can.Header.VisiblePosition = 8;
            ma_can.Width = 70;
            ten_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ten_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ten_kh.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ten_kh.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance31.TextHAlignAsString = "Center";
            ten_kh.CellAppearance = appearance31;
            ten_kh.EditorComponent = this.dr_ten_nhan;
            appearance32.TextHAlignAsString = "Center";
            ten_kh.Header.Appearance = appearance32;
            ten_kh.Header.Caption = "Tên kh";
            ten_kh.Header.VisiblePosition = 9;
            ten_kh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ten_kh.Width = 50;
            dchi.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            dchi.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            dchi.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            dchi.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance30.TextHAlignAsString = "Center";
            dchi.CellAppearance = appearance30;
            dchi.EditorComponent = this.dr_dchi_ct;
            appearance34.TextHAlignAsString = "Center";
            dchi.Header.Appearance = appearance34;
            dchi.Header.Caption = "Địa chỉ";
            dchi.Header.VisiblePosition = 10;
            dchi.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            dchi.Width = 80;
            huyen.Header.Caption = "H/X";
            huyen.Header.VisiblePosition = 11;
            huyen.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            huyen.Width = 34;
            kluong.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            kluong.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance26.TextHAlignAsString = "Center";
            kluong.CellAppearance = appearance26;
            kluong.Header.Caption = "K.L";
            kluong.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            kluong.Header.VisiblePosition = 12;
            kluong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            kluong.MaskInput = "{LOC}nnn,nnn,nnn";
            kluong.PromptChar = ' ';
            kluong.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            kluong.Width = 36;
            vung_sau.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            vung_sau.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance11.TextHAlignAsString = "Center";
            vung_sau.CellAppearance = appearance11;
            appearance12.TextHAlignAsString = "Center";
            vung_sau.Header.Appearance = appearance12;
            vung_sau.Header.Caption = "DV";
            vung_sau.Header.VisiblePosition = 13;
            vung_sau.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            vung_sau.Width = 35;
            cod.Header.Caption = "COD";
            cod.Header.VisiblePosition = 14;
            cod.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            cod.MaskInput = "{LOC}nnn,nnn,nnn";
            cod.PromptChar = ' ';
            cod.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cod.Width = 43;
            cuoc_chinh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance21.TextHAlignAsString = "Right";
            cuoc_chinh.CellAppearance = appearance21;
            appearance39.BackColor = System.Drawing.Color.White;
            cuoc_chinh.FilterCellAppearance = appearance39;
            cuoc_chinh.Format = "###,###,###";
            appearance24.TextHAlignAsString = "Center";
            cuoc_chinh.Header.Appearance = appearance24;
            cuoc_chinh.Header.Caption = "Cước sp";
            cuoc_chinh.Header.VisiblePosition = 15;
            cuoc_chinh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_chinh.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            cuoc_chinh.Width = 56;
            cuoc_bs.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance25.TextHAlignAsString = "Right";
            cuoc_bs.CellAppearance = appearance25;
            appearance38.TextHAlignAsString = "Right";
            cuoc_bs.CellButtonAppearance = appearance38;
            cuoc_bs.Format = "###,###,###";
            appearance23.TextHAlignAsString = "Center";
            cuoc_bs.Header.Appearance = appearance23;
            cuoc_bs.Header.Caption = "Cước dv";
            cuoc_bs.Header.VisiblePosition = 16;
            cuoc_bs.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_bs.Width = 61;
            p_phi.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance14.TextHAlignAsString = "Right";
            p_phi.CellAppearance = appearance14;
            appearance15.TextHAlignAsString = "Right";
            p_phi.CellButtonAppearance = appearance15;
            p_phi.Format = "###,###,###";
            appearance36.TextHAlignAsString = "Center";
            p_phi.Header.Appearance = appearance36;
            p_phi.Header.Caption = "PPNL";
            p_phi.Header.VisiblePosition = 17;
            p_phi.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            p_phi.Width = 45;
            tong_cuoc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            tong_cuoc.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance45.TextHAlignAsString = "Right";
            tong_cuoc.CellAppearance = appearance45;
            appearance46.TextHAlignAsString = "Right";
            tong_cuoc.CellButtonAppearance = appearance46;
            tong_cuoc.Format = "###,###,###";
            appearance47.TextHAlignAsString = "Center";
            tong_cuoc.Header.Appearance = appearance47;
            tong_cuoc.Header.Caption = "Tổng ";
            tong_cuoc.Header.VisiblePosition = 18;
            tong_cuoc.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            tong_cuoc.Width = 44;
            appearance48.TextHAlignAsString = "Right";
            vat.CellAppearance = appearance48;
            vat.Format = "###,###,###";
            appearance49.TextHAlignAsString = "Center";
            vat.Header.Appearance = appearance49;
            vat.Header.Caption = "VAT";
            vat.Header.VisiblePosition = 19;
            vat.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            vat.Width = 40;
            appearance50.TextHAlignAsString = "Right";
            dthu.CellAppearance = appearance50;
            dthu.Format = "###,###,###";
            appearance51.TextHAlignAsString = "Center";
            dthu.Header.Appearance = appearance51;
            dthu.Header.Caption = "D.Thu";
            dthu.Header.VisiblePosition = 20;
            dthu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            dthu.Width = 54;
            phi.Format = "###,###,###";
            phi.Header.Caption = "Phí PS";
            phi.Header.VisiblePosition = 21;
            phi.Width = 50;
            appearance58.TextHAlignAsString = "Center";
            ghi_chu.Header.Appearance = appearance58;
            ghi_chu.Header.Caption = "Ghi chú";
            ghi_chu.Header.VisiblePosition = 22;
            ghi_chu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ghi_chu.Width = 60;
            appearance59.TextHAlignAsString = "Center";
            pt_tt.CellAppearance = appearance59;
            pt_tt.Header.Caption = "T.toán";
            pt_tt.Header.VisiblePosition = 23;
            pt_tt.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            pt_tt.Width = 45;
            kluong_qd.Header.Caption = "Klqd";
            kluong_qd.Header.VisiblePosition = 24;
            kluong_qd.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            kluong_qd.MaskInput = "{LOC}nnn,nnn,nnn";
            kluong_qd.PromptChar = ' ';
            kluong_qd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            kluong_qd.Width = 40;
            appearance60.FontData.SizeInPoints = 7F;
            ng_nhan.CellAppearance = appearance60;
            ng_nhan.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ng_nhan.Header.Caption = "NVGN";
            ng_nhan.Header.VisiblePosition = 25;
            ng_nhan.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ng_nhan.Width = 50;
            appearance17.FontData.SizeInPoints = 7F;
            ng_phat.CellAppearance = appearance17;
            ng_phat.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ng_phat.Header.Caption = "NVP";
            ng_phat.Header.VisiblePosition = 26;
            ng_phat.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ng_phat.Width = 42;
            ch_ct.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ch_ct.Header.VisiblePosition = 32;
            ch_ct.Hidden = true;
            ch_ct.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            so_id.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            so_id.Header.VisiblePosition = 27;
            so_id.Hidden = true;
            so_id.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ma_dvi.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ma_dvi.Header.VisiblePosition = 28;
            ma_dvi.Hidden = true;
            ma_dvi.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ma_dvi_htai.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ma_dvi_htai.Header.Caption = "Từ";
            ma_dvi_htai.Header.VisiblePosition = 29;
            ma_dvi_htai.Hidden = true;
            ma_dvi_htai.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ma_dvi_htai.Width = 30;
            ten_ctu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ten_ctu.Header.VisiblePosition = 30;
            ten_ctu.Hidden = true;
            ten_ctu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            so_id_ctu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            so_id_ctu.Header.VisiblePosition = 31;
            so_id_ctu.Hidden = true;
            so_id_ctu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ngay_ht.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ngay_ht.Header.VisiblePosition = 33;
            ngay_ht.Hidden = true;
            ngay_ht.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            nsd.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            nsd.Header.VisiblePosition = 34;
            nsd.Hidden = true;
            nsd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            bang_cuoc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            bang_cuoc.Header.VisiblePosition = 35;
            bang_cuoc.Hidden = true;
            bang_cuoc.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_phat.Header.Caption = "C.phát";
            cuoc_phat.Header.VisiblePosition = 36;
            cuoc_phat.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_phat.Width = 50;
            cuoc_phat_bs.Header.VisiblePosition = 38;
            cuoc_phat_bs.Hidden = true;
            cuoc_phat_bs.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            c_k.Header.VisiblePosition = 37;
            c_k.Hidden = true;
            c_k.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ma_tinh.Header.VisiblePosition = 39;
            ma_tinh.Hidden = true;
            ma_tinh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            tui_so.Header.VisiblePosition = 40;
            tui_so.Hidden = true;
            dthu_qd.Header.VisiblePosition = 41;
            dthu_qd.Hidden = true;
            dthu_qd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_hx.Header.VisiblePosition = 42;
            cuoc_hx.Hidden = true;
            cuoc_hx.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            knoi.Header.VisiblePosition = 43;
            knoi.Hidden = true;
            knoi.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            so_cod.Header.VisiblePosition = 44;
            so_cod.Hidden = true;
            so_cod.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            tien_hd.Header.VisiblePosition = 45;
            tien_hd.Hidden = true;
            tien_hd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            so_hd.Header.VisiblePosition = 46;
            so_hd.Hidden = true;
            so_hd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_cod.Header.VisiblePosition = 47;
            cuoc_cod.Hidden = true;
            cuoc_cod.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_ct.Header.VisiblePosition = 48;
            cuoc_ct.Hidden = true;
            cuoc_ct.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_cod_dtac.Header.VisiblePosition = 49;
            cuoc_cod_dtac.Hidden = true;
            cuoc_cod_dtac.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_ct_dtac.Header.VisiblePosition = 50;
            cuoc_ct_dtac.Hidden = true;
            cuoc_ct_dtac.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            quan_huyen.Header.VisiblePosition = 51;
            quan_huyen.Hidden = true;
            xa_calralix.Header.VisiblePosition = 52;
            xa_calralix.Hidden = true;
            band0.Columns.AddRange(new object[] {
            stt,
            so_hieu,
            bill_dtac,
            loai_bp,
            ma_kh,
            phong,
            tinh,
            dien_thoai,
            ma_can,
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
            phi,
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
            tui_so,
            dthu_qd,
            cuoc_hx,
            knoi,
            so_cod,
            tien_hd,
            so_hd,
            cuoc_cod,
            cuoc_ct,
            cuoc_cod_dtac,
            cuoc_ct_dtac,
            quan_huyen,
            xa_calralix});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(band0);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance42.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance42.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance42.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance42;
            appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance43;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance44.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance44.BackColor2 = System.Drawing.SystemColors.Control;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance44.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance44;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance40;
            appearance41.BackColor = System.Drawing.SystemColors.Highlight;
            appearance41.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance41;
            this.gr_lke.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance53;
            appearance57.BorderColor = System.Drawing.Color.Silver;
            appearance57.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance57;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance55.BackColor = System.Drawing.SystemColors.Control;
            appearance55.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance55.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance55.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance55;
            appearance52.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance52;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            appearance54.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance54;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance61.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance61;
            this.gr_lke.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_lke.Enabled = false;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(-4, 106);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(1231, 379);
            this.gr_lke.TabIndex = 219;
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
            // ma_can
            // 
            appearance62.FontData.UnderlineAsString = "True";
            this.ma_can.Appearance = appearance62;
            this.ma_can.Checked = true;
            this.ma_can.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ma_can.Enabled = false;
            this.ma_can.Location = new System.Drawing.Point(484, 89);
            this.ma_can.Name = "ma_can";
            this.ma_can.Size = new System.Drawing.Size(26, 19);
            this.ma_can.TabIndex = 220;
            this.ma_can.Text = "5";
            this.ma_can.CheckedChanged += new System.EventHandler(this.ma_can_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_in_nhieu);
            this.panel1.Controls.Add(this.ret_ma_kh);
            this.panel1.Controls.Add(this.ret_tinh);
            this.panel1.Controls.Add(this.dr_kh_cu);
            this.panel1.Controls.Add(this.so_in);
            this.panel1.Controls.Add(this.dr_phong);
            this.panel1.Controls.Add(this.btn_xoa_bill);
            this.panel1.Controls.Add(this.chk_nt);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.dr_tinh);
            this.panel1.Controls.Add(this.btn_mau);
            this.panel1.Controls.Add(this.kl_tong);
            this.panel1.Controls.Add(this.cc_tong);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Controls.Add(this.bs_tong);
            this.panel1.Controls.Add(this.button5);
            this.panel1.Controls.Add(this.cuoc_tong);
            this.panel1.Controls.Add(this.btn_in);
            this.panel1.Controls.Add(this.ret_cod);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.dr_ttoan);
            this.panel1.Controls.Add(this.btn_nhap_file);
            this.panel1.Controls.Add(this.dr_den);
            this.panel1.Controls.Add(this.chk_ngay);
            this.panel1.Controls.Add(this.btn_ktra_bill);
            this.panel1.Controls.Add(this.dr_dchi);
            this.panel1.Controls.Add(this.btn_bstt);
            this.panel1.Controls.Add(this.dr_dchi_ct);
            this.panel1.Controls.Add(this.dr_ten_nhan);
            this.panel1.Controls.Add(this.btn_ngay_bke);
            this.panel1.Controls.Add(this.dr_kh);
            this.panel1.Controls.Add(this.btn_excel);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.btnchon);
            this.panel1.Controls.Add(this.mau_in);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 491);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1344, 77);
            this.panel1.TabIndex = 221;
            // 
            // giao_dich_hoptien
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1344, 590);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ma_can);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.dchi);
            this.Controls.Add(this.tn_qt);
            this.Controls.Add(this.lbl_den);
            this.Controls.Add(this.cod);
            this.Controls.Add(this.kluong);
            this.Controls.Add(this.ma_nt);
            this.Controls.Add(this.ten_ctu);
            this.Controls.Add(this.lbl_ct);
            this.Controls.Add(this.chk_vat);
            this.Controls.Add(this.gio_nh);
            this.Controls.Add(this.ma_bcuoc);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.chk_dtac);
            this.Controls.Add(this.knoi);
            this.Controls.Add(this.lbl_knoi);
            this.Controls.Add(this.tinh_gui);
            this.Controls.Add(this.lbl20);
            this.Controls.Add(this.ng_phat);
            this.Controls.Add(this.ng_nhan);
            this.Controls.Add(this.kluong_qd);
            this.Controls.Add(this.gr_ctu);
            this.Controls.Add(this.so_hieu);
            this.Controls.Add(this.chk_bill_td);
            this.Controls.Add(this.ghi_chu);
            this.Controls.Add(this.huyen);
            this.Controls.Add(this.trang_thai);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.pt_tt);
            this.Controls.Add(this.tu_dvi);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.dthu);
            this.Controls.Add(this.lbl_nte);
            this.Controls.Add(this.ty_gia);
            this.Controls.Add(this.lbl_tg);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.phong);
            this.Controls.Add(this.bill_dtac);
            this.Controls.Add(this.nguoi_nhan);
            this.Controls.Add(this.lbl_gnhan);
            this.Controls.Add(this.lbl_nsd);
            this.Controls.Add(this.tui_so);
            this.Controls.Add(this.ten_huyen);
            this.Controls.Add(this.lbl_cso);
            this.Controls.Add(this.ngay_nh);
            this.Controls.Add(this.loai_bp);
            this.Controls.Add(this.ten_kh);
            this.Controls.Add(this.lbl_tp);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.cuoc_bs);
            this.Controls.Add(this.cuoc_chinh);
            this.Controls.Add(this.tinh);
            this.Controls.Add(this.vung_sau);
            this.Controls.Add(this.thong_tin_chung);
            this.DoubleBuffered = true;
            this.esc = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "giao_dich_hoptien";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nhận bưu phẩm";
            this.Load += new System.EventHandler(this.giao_dich_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.giao_dich_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_ten_nhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi_ct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_chinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vung_sau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh_cu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_phong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_nt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_tinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_tong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_tong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cc_tong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kl_tong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bill_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_vat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dthu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tu_dvi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pt_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_ttoan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tn_qt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.huyen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ghi_chu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_bill_td)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_qd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_nhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_phat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_gui)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio_nh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi)).EndInit();
            this.thong_tin_chung.ResumeLayout(false);
            this.thong_tin_chung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_in)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mau_in)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ngay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_can)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
