namespace QuameFen.Forms.GD {
    partial class giao_dich_200 {
        private void InitializeComponentPart5()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand abj = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn abk = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn abl = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance abm = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance abn = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn abo = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.Appearance abp = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn abq = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance abr = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn abs = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.Appearance abt = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance abu = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn abv = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong", -1, "dr_phong");
            Infragistics.Win.Appearance abw = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn abx = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dien_thoai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aby = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance abz = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance aca = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn acb = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.Appearance acc = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance acd = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ace = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.Appearance acf = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn acg = new Infragistics.Win.UltraWinGrid.UltraGridColumn("quan_huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ach = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xa_calralix");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aci = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn acj = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.Appearance ack = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn acl = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_kien");
            Infragistics.Win.UltraWinGrid.UltraGridColumn acm = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.Appearance acn = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance aco = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn acp = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn acq = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.Appearance acr = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance acs = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance act = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn acu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bs");
            Infragistics.Win.Appearance acv = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance acw = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance acx = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn acy = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_phi");
            Infragistics.Win.Appearance acz = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ada = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance adb = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn adc = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_cuoc");
            Infragistics.Win.Appearance add = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ade = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance adf = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn adg = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.Appearance adh = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance adi = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn adj = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.Appearance adk = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance adl = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn adm = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance adn = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ado = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt", -1, "dr_ttoan");
            Infragistics.Win.Appearance adp = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn adq = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn adr = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_nhan");
            Infragistics.Win.Appearance ads = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn adt = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_phat", -1, "dr_cbo");
            Infragistics.Win.Appearance adu = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn adv = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ch_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn adw = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn adx = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ady = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi_htai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn adz = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aea = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aeb = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aec = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aed = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bang_cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aee = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aef = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat_bs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aeg = new Infragistics.Win.UltraWinGrid.UltraGridColumn("c_k");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aeh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aei = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aej = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_hx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aek = new Infragistics.Win.UltraWinGrid.UltraGridColumn("knoi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ael = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aem = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aen = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aeo = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aep = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aeq = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn aer = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct_dtac");
            Infragistics.Win.Appearance aes = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance aet = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance aeu = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance aev = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance aew = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance aex = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance aey = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance aez = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance afa = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance afb = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance afc = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance afd = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance afe = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance aff = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance afg = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance afh = new Infragistics.Win.Appearance();
            abk.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            abk.Header.VisiblePosition = 0;
            abk.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            abk.Width = 25;
            abl.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            abm.TextHAlignAsString = "Center";
            abl.CellAppearance = abm;
            abl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            abn.TextHAlignAsString = "Center";
            abl.Header.Appearance = abn;
            abl.Header.Caption = "Bill";
            abl.Header.VisiblePosition = 1;
            abl.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            abl.Width = 65;
            abp.TextHAlignAsString = "Center";
            abo.Header.Appearance = abp;
            abo.Header.Caption = "Bill Đtác";
            abo.Header.VisiblePosition = 2;
            abo.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            abo.Width = 65;
            abq.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            abr.TextHAlignAsString = "Center";
            abq.Header.Appearance = abr;
            abq.Header.Caption = "Bp";
            abq.Header.VisiblePosition = 3;
            abq.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            abq.Width = 32;
            abs.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            abs.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            abt.TextHAlignAsString = "Center";
            abs.CellAppearance = abt;
            abs.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            abs.EditorComponent = this.dr_kh;
            abu.TextHAlignAsString = "Center";
            abs.Header.Appearance = abu;
            abs.Header.Caption = "Mã kh";
            abs.Header.VisiblePosition = 4;
            abs.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            abs.Width = 50;
            abw.TextHAlignAsString = "Center";
            abv.Header.Appearance = abw;
            abv.Header.Caption = "Phòng";
            abv.Header.VisiblePosition = 5;
            abv.IgnoreMultiCellOperation = Infragistics.Win.DefaultableBoolean.True;
            abv.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            abv.Width = 48;
            abx.Header.Caption = "Đ.thoại";
            abx.Header.VisiblePosition = 6;
            abx.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            abx.Width = 56;
            aby.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            aby.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            aby.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            aby.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            abz.TextHAlignAsString = "Center";
            aby.CellAppearance = abz;
            aby.EditorComponent = this.dr_ten_nhan;
            aca.TextHAlignAsString = "Center";
            aby.Header.Appearance = aca;
            aby.Header.Caption = "Tên ";
            aby.Header.VisiblePosition = 7;
            aby.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aby.Width = 43;
            acb.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            acb.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            acb.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            acb.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            acc.TextHAlignAsString = "Center";
            acb.CellAppearance = acc;
            acb.EditorComponent = this.dr_dchi_ct;
            acd.TextHAlignAsString = "Center";
            acb.Header.Appearance = acd;
            acb.Header.Caption = "Địa chỉ";
            acb.Header.VisiblePosition = 8;
            acb.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            acb.Width = 73;
            ace.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ace.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ace.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ace.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ace.EditorComponent = this.dr_den;
            acf.TextHAlignAsString = "Center";
            ace.Header.Appearance = acf;
            ace.Header.Caption = "Đến";
            ace.Header.VisiblePosition = 9;
            ace.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ace.Width = 47;
            acg.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            acg.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            acg.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            acg.EditorComponent = this.dr_huyen;
            acg.Header.Caption = "Huyện";
            acg.Header.VisiblePosition = 10;
            acg.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            acg.Width = 48;
            ach.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ach.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ach.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ach.EditorComponent = this.dr_xa;
            ach.Header.Caption = "Xã";
            ach.Header.VisiblePosition = 11;
            ach.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ach.Width = 40;
            aci.Header.Caption = "H/X";
            aci.Header.VisiblePosition = 12;
            aci.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aci.Width = 34;
            acj.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            acj.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ack.TextHAlignAsString = "Center";
            acj.CellAppearance = ack;
            acj.Header.Caption = "K.L";
            acj.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            acj.Header.VisiblePosition = 13;
            acj.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            acj.MaskInput = "{LOC}nnn,nnn,nnn";
            acj.PromptChar = ' ';
            acj.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            acj.Width = 31;
            acl.Header.Caption = "S.K";
            acl.Header.VisiblePosition = 14;
            acl.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            acl.MaskInput = "{LOC}nn,nnn,nnn";
            acl.PromptChar = ' ';
            acl.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            acl.Width = 35;
            acm.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            acm.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            acn.TextHAlignAsString = "Center";
            acm.CellAppearance = acn;
            aco.TextHAlignAsString = "Center";
            acm.Header.Appearance = aco;
            acm.Header.Caption = "DV";
            acm.Header.VisiblePosition = 15;
            acm.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            acm.Width = 32;
            acp.Header.Caption = "COD";
            acp.Header.VisiblePosition = 16;
            acp.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            acp.MaskInput = "{LOC}nnn,nnn,nnn";
            acp.PromptChar = ' ';
            acp.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            acp.Width = 43;
            acq.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            acr.TextHAlignAsString = "Right";
            acq.CellAppearance = acr;
            acs.BackColor = System.Drawing.Color.White;
            acq.FilterCellAppearance = acs;
            acq.Format = "###,###,###";
            act.TextHAlignAsString = "Center";
            acq.Header.Appearance = act;
            acq.Header.Caption = "Cước sp";
            acq.Header.VisiblePosition = 17;
            acq.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            acq.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            acq.Width = 56;
            acu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            acv.TextHAlignAsString = "Right";
            acu.CellAppearance = acv;
            acw.TextHAlignAsString = "Right";
            acu.CellButtonAppearance = acw;
            acu.Format = "###,###,###";
            acx.TextHAlignAsString = "Center";
            acu.Header.Appearance = acx;
            acu.Header.Caption = "Cước dv";
            acu.Header.VisiblePosition = 18;
            acu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            acu.Width = 61;
            acy.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            acz.TextHAlignAsString = "Right";
            acy.CellAppearance = acz;
            ada.TextHAlignAsString = "Right";
            acy.CellButtonAppearance = ada;
            acy.Format = "###,###,###";
            adb.TextHAlignAsString = "Center";
            acy.Header.Appearance = adb;
            acy.Header.Caption = "PPNL";
            acy.Header.VisiblePosition = 19;
            acy.Hidden = true;
            acy.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            acy.Width = 44;
            adc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            adc.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            add.TextHAlignAsString = "Right";
            adc.CellAppearance = add;
            ade.TextHAlignAsString = "Right";
            adc.CellButtonAppearance = ade;
            adc.Format = "###,###,###";
            adf.TextHAlignAsString = "Center";
            adc.Header.Appearance = adf;
            adc.Header.Caption = "Tổng ";
            adc.Header.VisiblePosition = 20;
            adc.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            adc.Width = 44;
            adh.TextHAlignAsString = "Right";
            adg.CellAppearance = adh;
            adg.Format = "###,###,###";
            adi.TextHAlignAsString = "Center";
            adg.Header.Appearance = adi;
            adg.Header.Caption = "VAT";
            adg.Header.VisiblePosition = 21;
            adg.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            adg.Width = 40;
            adk.TextHAlignAsString = "Right";
            adj.CellAppearance = adk;
            adj.Format = "###,###,###";
            adl.TextHAlignAsString = "Center";
            adj.Header.Appearance = adl;
            adj.Header.Caption = "D.Thu";
            adj.Header.VisiblePosition = 22;
            adj.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            adj.Width = 54;
            adn.TextHAlignAsString = "Center";
            adm.Header.Appearance = adn;
            adm.Header.Caption = "Ghi chú";
            adm.Header.VisiblePosition = 23;
            adm.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            adm.Width = 60;
            adp.TextHAlignAsString = "Center";
            ado.CellAppearance = adp;
            ado.Header.Caption = "TT";
            ado.Header.VisiblePosition = 24;
            ado.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ado.Width = 30;
            adq.Header.Caption = "Klqd";
            adq.Header.VisiblePosition = 25;
            adq.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            adq.MaskInput = "{LOC}nnn,nnn,nnn";
            adq.PromptChar = ' ';
            adq.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            adq.Width = 40;
            ads.FontData.SizeInPoints = 7F;
            adr.CellAppearance = ads;
            adr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            adr.EditorComponent = this.dr_nvgn;
            adr.Header.Caption = "NVGN";
            adr.Header.VisiblePosition = 26;
            adr.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            adr.Width = 50;
            adu.FontData.SizeInPoints = 7F;
            adt.CellAppearance = adu;
            adt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            adt.Header.Caption = "NVP";
            adt.Header.VisiblePosition = 27;
            adt.Hidden = true;
            adt.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            adt.Width = 42;
            adv.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            adv.Header.VisiblePosition = 33;
            adv.Hidden = true;
            adv.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            adw.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            adw.Header.VisiblePosition = 28;
            adw.Hidden = true;
            adw.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            adx.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            adx.Header.VisiblePosition = 29;
            adx.Hidden = true;
            adx.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ady.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ady.Header.Caption = "Từ";
            ady.Header.VisiblePosition = 30;
            ady.Hidden = true;
            ady.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ady.Width = 30;
            adz.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            adz.Header.VisiblePosition = 31;
            adz.Hidden = true;
            adz.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aea.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            aea.Header.VisiblePosition = 32;
            aea.Hidden = true;
            aea.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aeb.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            aeb.Header.VisiblePosition = 34;
            aeb.Hidden = true;
            aeb.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aec.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            aec.Header.VisiblePosition = 35;
            aec.Hidden = true;
            aec.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aed.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            aed.Header.VisiblePosition = 36;
            aed.Hidden = true;
            aed.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aee.Header.Caption = "C.phát";
            aee.Header.VisiblePosition = 37;
            aee.Hidden = true;
            aee.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aee.Width = 50;
            aef.Header.VisiblePosition = 39;
            aef.Hidden = true;
            aef.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aeg.Header.VisiblePosition = 38;
            aeg.Hidden = true;
            aeg.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aeh.Header.VisiblePosition = 40;
            aeh.Hidden = true;
            aeh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aei.Header.VisiblePosition = 41;
            aei.Hidden = true;
            aei.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aej.Header.VisiblePosition = 42;
            aej.Hidden = true;
            aej.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aek.Header.VisiblePosition = 43;
            aek.Hidden = true;
            aek.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ael.Header.VisiblePosition = 44;
            ael.Hidden = true;
            ael.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aem.Header.VisiblePosition = 45;
            aem.Hidden = true;
            aem.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aen.Header.VisiblePosition = 46;
            aen.Hidden = true;
            aen.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aeo.Header.VisiblePosition = 47;
            aeo.Hidden = true;
            aeo.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aep.Header.VisiblePosition = 48;
            aep.Hidden = true;
            aep.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aeq.Header.VisiblePosition = 49;
            aeq.Hidden = true;
            aeq.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            aer.Header.VisiblePosition = 50;
            aer.Hidden = true;
            aer.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            abj.Columns.AddRange(new object[] {
            abk,
            abl,
            abo,
            abq,
            abs,
            abv,
            abx,
            aby,
            acb,
            ace,
            acg,
            ach,
            aci,
            acj,
            acl,
            acm,
            acp,
            acq,
            acu,
            acy,
            adc,
            adg,
            adj,
            adm,
            ado,
            adq,
            adr,
            adt,
            adv,
            adw,
            adx,
            ady,
            adz,
            aea,
            aeb,
            aec,
            aed,
            aee,
            aef,
            aeg,
            aeh,
            aei,
            aej,
            aek,
            ael,
            aem,
            aen,
            aeo,
            aep,
            aeq,
            aer});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(abj);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            aes.BackColor = System.Drawing.SystemColors.ActiveBorder;
            aes.BackColor2 = System.Drawing.SystemColors.ControlDark;
            aes.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            aes.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = aes;
            aet.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = aet;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            aeu.BackColor = System.Drawing.SystemColors.ControlLightLight;
            aeu.BackColor2 = System.Drawing.SystemColors.Control;
            aeu.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            aeu.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = aeu;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            aev.BackColor = System.Drawing.SystemColors.Window;
            aev.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = aev;
            aew.BackColor = System.Drawing.SystemColors.Highlight;
            aew.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = aew;
            this.gr_lke.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            aex.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = aex;
            aey.BorderColor = System.Drawing.Color.Silver;
            aey.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = aey;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            aez.BackColor = System.Drawing.SystemColors.Control;
            aez.BackColor2 = System.Drawing.SystemColors.ControlDark;
            aez.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            aez.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            aez.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = aez;
            afa.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = afa;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            afb.BackColor = System.Drawing.SystemColors.Window;
            afb.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = afb;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            afc.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = afc;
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
            // 
            // so_kien
            // 
            afd.FontData.UnderlineAsString = "True";
            this.so_kien.Appearance = afd;
            this.so_kien.Location = new System.Drawing.Point(715, 91);
            this.so_kien.Name = "so_kien";
            this.so_kien.Size = new System.Drawing.Size(39, 15);
            this.so_kien.TabIndex = 227;
            this.so_kien.Text = "12";
            this.so_kien.CheckedChanged += new System.EventHandler(this.so_kien_CheckedChanged);
            // 
            // dien_thoai
            // 
            afe.FontData.UnderlineAsString = "True";
            this.dien_thoai.Appearance = afe;
            this.dien_thoai.Checked = true;
            this.dien_thoai.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dien_thoai.Location = new System.Drawing.Point(321, 90);
            this.dien_thoai.Name = "dien_thoai";
            this.dien_thoai.Size = new System.Drawing.Size(35, 19);
            this.dien_thoai.TabIndex = 228;
            this.dien_thoai.Text = "4";
            this.dien_thoai.CheckedChanged += new System.EventHandler(this.dien_thoai_CheckedChanged);
            // 
            // ten
            // 
            aff.FontData.UnderlineAsString = "True";
            this.ten.Appearance = aff;
            this.ten.Checked = true;
            this.ten.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ten.Location = new System.Drawing.Point(376, 89);
            this.ten.Name = "ten";
            this.ten.Size = new System.Drawing.Size(35, 19);
            this.ten.TabIndex = 229;
            this.ten.Text = "5";
            this.ten.CheckedChanged += new System.EventHandler(this.ten_CheckedChanged);
            // 
            // qh
            // 
            afg.FontData.UnderlineAsString = "True";
            this.qh.Appearance = afg;
            this.qh.Checked = true;
            this.qh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.qh.Location = new System.Drawing.Point(548, 89);
            this.qh.Name = "qh";
            this.qh.Size = new System.Drawing.Size(31, 19);
            this.qh.TabIndex = 230;
            this.qh.Text = "8";
            this.qh.CheckedChanged += new System.EventHandler(this.qh_CheckedChanged);
            // 
            // xp
            // 
            afh.FontData.UnderlineAsString = "True";
            this.xp.Appearance = afh;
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
