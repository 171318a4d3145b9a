namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : Cthuvien.fnhap
    {
        private void InitializeComponentPart4()
        {
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand13 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn309 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn310 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance209 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance210 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn311 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.Appearance appearance295 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn312 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance appearance296 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn313 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.Appearance appearance211 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance212 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn314 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong", -1, "dr_phong");
            Infragistics.Win.Appearance appearance213 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn315 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.Appearance appearance214 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn316 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance appearance215 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance216 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn317 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.Appearance appearance217 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance218 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn318 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn319 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance219 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn320 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.Appearance appearance220 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance221 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn321 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn322 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.Appearance appearance222 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance223 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance224 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn323 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bs");
            Infragistics.Win.Appearance appearance225 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance226 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance227 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn324 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_phi");
            Infragistics.Win.Appearance appearance228 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance229 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance230 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn325 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_cuoc");
            Infragistics.Win.Appearance appearance231 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance232 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance233 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn326 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.Appearance appearance234 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance235 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn327 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.Appearance appearance236 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance237 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn328 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance238 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn329 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt", -1, "dr_ttoan");
            Infragistics.Win.Appearance appearance239 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn330 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn331 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_nhan");
            Infragistics.Win.Appearance appearance240 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn332 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_phat", -1, "dr_cbo");
            Infragistics.Win.Appearance appearance241 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn333 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ch_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn334 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn335 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn336 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi_htai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn337 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn338 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn339 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn340 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn341 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bang_cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn342 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn343 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat_bs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn344 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("c_k");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn345 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn346 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn347 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_hx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn348 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("knoi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn349 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn350 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn351 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn352 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn353 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn354 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn355 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct_dtac");
            Infragistics.Win.Appearance appearance243 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance244 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance245 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance246 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance247 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance248 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance249 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance250 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance251 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance252 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance253 = new Infragistics.Win.Appearance();

            this.gr_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gr_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu.DisplayLayout.Override.RowAppearance = appearance7;
            this.gr_ctu.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gr_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance8;
            this.gr_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_ctu.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_ctu.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.gr_ctu.Location = new System.Drawing.Point(1233, 105);
            this.gr_ctu.Name = "gr_ctu";
            this.gr_ctu.Size = new System.Drawing.Size(120, 362);
            this.gr_ctu.TabIndex = 131;
            this.gr_ctu.Text = "gr_bp";

            this.gr_ctu.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gr_ctu_BeforeRowsDeleted);
            this.gr_ctu.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_ClickCell);
            this.gr_ctu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_ctu_KeyDown);

            this.tong_cuoc.Name = "tong_cuoc";
            this.tong_cuoc.Size = new System.Drawing.Size(0, 17);
            this.tong_cuoc.Click += new System.EventHandler(this.tong_cuoc_Click);

            this.tong_cuoc_dv.Name = "tong_cuoc_dv";
            this.tong_cuoc_dv.Size = new System.Drawing.Size(0, 17);

            this.tong_ppnl.Name = "tong_ppnl";
            this.tong_ppnl.Size = new System.Drawing.Size(0, 17);

            this.tong_vat.Name = "tong_vat";
            this.tong_vat.Size = new System.Drawing.Size(0, 17);

            this.tong_dthu.Name = "tong_dthu";
            this.tong_dthu.Size = new System.Drawing.Size(95, 17);
            this.tong_dthu.Text = "Tổng Doanh Thu";

            this.thong_tin_chung.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.thong_tin_chung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tong_cuoc,
            this.tong_cuoc_dv,
            this.tong_ppnl,
            this.tong_vat,
            this.tong_dthu});
            this.thong_tin_chung.Location = new System.Drawing.Point(0, 587);
            this.thong_tin_chung.Name = "thong_tin_chung";
            this.thong_tin_chung.Size = new System.Drawing.Size(1344, 22);
            this.thong_tin_chung.TabIndex = 203;

            this.gr_lke.DataSource = this.ultraDataSource1;

            appearance78.BackColor = System.Drawing.SystemColors.Window;
            appearance78.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_lke.DisplayLayout.Appearance = appearance78;
            ultraGridColumn309.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn309.Header.VisiblePosition = 0;
            ultraGridColumn309.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn309.Width = 28;
            ultraGridColumn310.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance209.TextHAlignAsString = "Center";
            ultraGridColumn310.CellAppearance = appearance209;
            appearance210.TextHAlignAsString = "Center";
            ultraGridColumn310.Header.Appearance = appearance210;
            ultraGridColumn310.Header.Caption = "Bill";
            ultraGridColumn310.Header.VisiblePosition = 1;
            ultraGridColumn310.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn310.Width = 80;
            appearance295.TextHAlignAsString = "Center";
            ultraGridColumn311.Header.Appearance = appearance295;
            ultraGridColumn311.Header.Caption = "Bill Đtác";
            ultraGridColumn311.Header.VisiblePosition = 2;
            ultraGridColumn311.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn311.Width = 80;
            ultraGridColumn312.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance296.TextHAlignAsString = "Center";
            ultraGridColumn312.Header.Appearance = appearance296;
            ultraGridColumn312.Header.Caption = "Bp";
            ultraGridColumn312.Header.VisiblePosition = 3;
            ultraGridColumn312.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn312.Width = 35;
            ultraGridColumn313.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn313.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance211.TextHAlignAsString = "Center";
            ultraGridColumn313.CellAppearance = appearance211;
            ultraGridColumn313.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ultraGridColumn313.EditorComponent = this.dr_kh;
            appearance212.TextHAlignAsString = "Center";
            ultraGridColumn313.Header.Appearance = appearance212;
            ultraGridColumn313.Header.Caption = "Mã kh";
            ultraGridColumn313.Header.VisiblePosition = 4;
            ultraGridColumn313.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn313.Width = 50;
            appearance213.TextHAlignAsString = "Center";
            ultraGridColumn314.Header.Appearance = appearance213;
            ultraGridColumn314.Header.Caption = "Phòng";
            ultraGridColumn314.Header.VisiblePosition = 5;
            ultraGridColumn314.IgnoreMultiCellOperation = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn314.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn314.Width = 50;
            ultraGridColumn315.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            appearance214.TextHAlignAsString = "Center";
            ultraGridColumn315.Header.Appearance = appearance214;
            ultraGridColumn315.Header.Caption = "Đến";
            ultraGridColumn315.Header.VisiblePosition = 6;
            ultraGridColumn315.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn315.Width = 50;
            ultraGridColumn316.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn316.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ultraGridColumn316.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ultraGridColumn316.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance215.TextHAlignAsString = "Center";
            ultraGridColumn316.CellAppearance = appearance215;
            ultraGridColumn316.EditorComponent = this.dr_ten_nhan;
            appearance216.TextHAlignAsString = "Center";
            ultraGridColumn316.Header.Appearance = appearance216;
            ultraGridColumn316.Header.Caption = "Tên kh";
            ultraGridColumn316.Header.VisiblePosition = 7;
            ultraGridColumn316.Hidden = true;
            ultraGridColumn316.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn316.Width = 50;
            ultraGridColumn317.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn317.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ultraGridColumn317.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ultraGridColumn317.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance217.TextHAlignAsString = "Center";
            ultraGridColumn317.CellAppearance = appearance217;
            ultraGridColumn317.EditorComponent = this.dr_dchi_ct;
            appearance218.TextHAlignAsString = "Center";
            ultraGridColumn317.Header.Appearance = appearance218;
            ultraGridColumn317.Header.Caption = "Địa chỉ";
            ultraGridColumn317.Header.VisiblePosition = 8;
            ultraGridColumn317.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn317.Width = 80;
            ultraGridColumn318.Header.Caption = "H/X";
            ultraGridColumn318.Header.VisiblePosition = 9;
            ultraGridColumn318.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn318.Width = 34;
            ultraGridColumn319.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn319.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance219.TextHAlignAsString = "Center";
            ultraGridColumn319.CellAppearance = appearance219;
            ultraGridColumn319.Header.Caption = "K.L";
            ultraGridColumn319.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn319.Header.VisiblePosition = 10;
            ultraGridColumn319.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn319.MaskInput = "{LOC}nnn,nnn.nnn";
            ultraGridColumn319.PromptChar = ' ';
            ultraGridColumn319.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn319.Width = 36;
            ultraGridColumn320.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn320.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance220.TextHAlignAsString = "Center";
            ultraGridColumn320.CellAppearance = appearance220;
            appearance221.TextHAlignAsString = "Center";
            ultraGridColumn320.Header.Appearance = appearance221;
            ultraGridColumn320.Header.Caption = "DV";
            ultraGridColumn320.Header.VisiblePosition = 11;
            ultraGridColumn320.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn320.Width = 35;
            ultraGridColumn321.Header.Caption = "COD";
            ultraGridColumn321.Header.VisiblePosition = 12;
            ultraGridColumn321.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn321.MaskInput = "{LOC}nnn,nnn,nnn";
            ultraGridColumn321.PromptChar = ' ';
            ultraGridColumn321.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn321.Width = 43;
            ultraGridColumn322.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance222.TextHAlignAsString = "Right";
            ultraGridColumn322.CellAppearance = appearance222;
            appearance223.BackColor = System.Drawing.Color.White;
            ultraGridColumn322.FilterCellAppearance = appearance223;
            ultraGridColumn322.Format = "###,###,###";
            appearance224.TextHAlignAsString = "Center";
            ultraGridColumn322.Header.Appearance = appearance224;
            ultraGridColumn322.Header.Caption = "Cước sp";
            ultraGridColumn322.Header.VisiblePosition = 13;
            ultraGridColumn322.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn322.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn322.Width = 56;
            ultraGridColumn323.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance225.TextHAlignAsString = "Right";
            ultraGridColumn323.CellAppearance = appearance225;
            appearance226.TextHAlignAsString = "Right";
            ultraGridColumn323.CellButtonAppearance = appearance226;
            ultraGridColumn323.Format = "###,###,###";
            appearance227.TextHAlignAsString = "Center";
            ultraGridColumn323.Header.Appearance = appearance227;
            ultraGridColumn323.Header.Caption = "Cước dv";
            ultraGridColumn323.Header.VisiblePosition = 14;
            ultraGridColumn323.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn323.Width = 61;
            ultraGridColumn324.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance228.TextHAlignAsString = "Right";
            ultraGridColumn324.CellAppearance = appearance228;
            appearance229.TextHAlignAsString = "Right";
            ultraGridColumn324.CellButtonAppearance = appearance229;
            ultraGridColumn324.Format = "###,###,###";
            appearance230.TextHAlignAsString = "Center";
            ultraGridColumn324.Header.Appearance = appearance230;
            ultraGridColumn324.Header.Caption = "PPNL";
            ultraGridColumn324.Header.VisiblePosition = 15;
            ultraGridColumn324.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn324.Width = 45;
            ultraGridColumn325.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn325.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance231.TextHAlignAsString = "Right";
            ultraGridColumn325.CellAppearance = appearance231;
            appearance232.TextHAlignAsString = "Right";
            ultraGridColumn325.CellButtonAppearance = appearance232;
            ultraGridColumn325.Format = "###,###,###";
            appearance233.TextHAlignAsString = "Center";
            ultraGridColumn325.Header.Appearance = appearance233;
            ultraGridColumn325.Header.Caption = "Tổng ";
            ultraGridColumn325.Header.VisiblePosition = 16;
            ultraGridColumn325.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn325.Width = 44;
            appearance234.TextHAlignAsString = "Right";
            ultraGridColumn326.CellAppearance = appearance234;
            ultraGridColumn326.Format = "###,###,###";
            appearance235.TextHAlignAsString = "Center";
            ultraGridColumn326.Header.Appearance = appearance235;
            ultraGridColumn326.Header.Caption = "VAT";
            ultraGridColumn326.Header.VisiblePosition = 17;
            ultraGridColumn326.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn326.Width = 40;
            appearance236.TextHAlignAsString = "Right";
            ultraGridColumn327.CellAppearance = appearance236;
            ultraGridColumn327.Format = "###,###,###";
            appearance237.TextHAlignAsString = "Center";
            ultraGridColumn327.Header.Appearance = appearance237;
            ultraGridColumn327.Header.Caption = "D.Thu";
            ultraGridColumn327.Header.VisiblePosition = 18;
            ultraGridColumn327.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn327.Width = 54;
            appearance238.TextHAlignAsString = "Center";
            ultraGridColumn328.Header.Appearance = appearance238;
            ultraGridColumn328.Header.Caption = "Ghi chú";
            ultraGridColumn328.Header.VisiblePosition = 19;
            ultraGridColumn328.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn328.Width = 60;
            appearance239.TextHAlignAsString = "Center";
            ultraGridColumn329.CellAppearance = appearance239;
            ultraGridColumn329.Header.Caption = "T.toán";
            ultraGridColumn329.Header.VisiblePosition = 20;
            ultraGridColumn329.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn329.Width = 45;
            ultraGridColumn330.Header.Caption = "Klqd";
            ultraGridColumn330.Header.VisiblePosition = 21;
            ultraGridColumn330.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn330.MaskInput = "{LOC}nnn,nnn,nnn";
            ultraGridColumn330.PromptChar = ' ';
            ultraGridColumn330.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn330.Width = 40;
            appearance240.FontData.SizeInPoints = 7F;
            ultraGridColumn331.CellAppearance = appearance240;
            ultraGridColumn331.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ultraGridColumn331.EditorComponent = this.dr_nvgn;
            ultraGridColumn331.Header.Caption = "NVGN";
            ultraGridColumn331.Header.VisiblePosition = 22;
            ultraGridColumn331.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn331.Width = 50;
            appearance241.FontData.SizeInPoints = 7F;
            ultraGridColumn332.CellAppearance = appearance241;
            ultraGridColumn332.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ultraGridColumn332.Header.Caption = "NVP";
            ultraGridColumn332.Header.VisiblePosition = 23;
            ultraGridColumn332.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn332.Width = 42;
            ultraGridColumn333.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn333.Header.VisiblePosition = 29;
            ultraGridColumn333.Hidden = true;
            ultraGridColumn333.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn334.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn334.Header.VisiblePosition = 24;
            ultraGridColumn334.Hidden = true;
            ultraGridColumn334.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn335.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn335.Header.VisiblePosition = 25;
            ultraGridColumn335.Hidden = true;
            ultraGridColumn335.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn336.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn336.Header.Caption = "Từ";
            ultraGridColumn336.Header.VisiblePosition = 26;
            ultraGridColumn336.Hidden = true;
            ultraGridColumn336.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn336.Width = 30;
            ultraGridColumn337.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn337.Header.VisiblePosition = 27;
            ultraGridColumn337.Hidden = true;
            ultraGridColumn337.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn338.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn338.Header.VisiblePosition = 28;
            ultraGridColumn338.Hidden = true;
            ultraGridColumn338.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn339.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn339.Header.VisiblePosition = 30;
            ultraGridColumn339.Hidden = true;
            ultraGridColumn339.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn340.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn340.Header.VisiblePosition = 31;
            ultraGridColumn340.Hidden = true;
            ultraGridColumn340.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn341.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn341.Header.VisiblePosition = 32;
            ultraGridColumn341.Hidden = true;
            ultraGridColumn341.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn342.Header.Caption = "C.phát";
            ultraGridColumn342.Header.VisiblePosition = 33;
            ultraGridColumn342.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn342.Width = 50;
            ultraGridColumn343.Header.VisiblePosition = 35;
            ultraGridColumn343.Hidden = true;
            ultraGridColumn343.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn344.Header.VisiblePosition = 34;
            ultraGridColumn344.Hidden = true;
            ultraGridColumn344.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn345.Header.VisiblePosition = 36;
            ultraGridColumn345.Hidden = true;
            ultraGridColumn345.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn346.Header.VisiblePosition = 37;
            ultraGridColumn346.Hidden = true;
            ultraGridColumn346.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn347.Header.VisiblePosition = 38;
            ultraGridColumn347.Hidden = true;
            ultraGridColumn347.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn348.Header.VisiblePosition = 39;
            ultraGridColumn348.Hidden = true;
            ultraGridColumn348.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn349.Header.VisiblePosition = 40;
            ultraGridColumn349.Hidden = true;
            ultraGridColumn349.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn350.Header.VisiblePosition = 41;
            ultraGridColumn350.Hidden = true;
            ultraGridColumn350.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn351.Header.VisiblePosition = 42;
            ultraGridColumn351.Hidden = true;
            ultraGridColumn351.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn352.Header.VisiblePosition = 43;
            ultraGridColumn352.Hidden = true;
            ultraGridColumn352.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn353.Header.VisiblePosition = 44;
            ultraGridColumn353.Hidden = true;
            ultraGridColumn353.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn354.Header.VisiblePosition = 45;
            ultraGridColumn354.Hidden = true;
            ultraGridColumn354.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn355.Header.VisiblePosition = 46;
            ultraGridColumn355.Hidden = true;
            ultraGridColumn355.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            ultraGridBand13.Columns.AddRange(new object[] {
            ultraGridColumn309,
            ultraGridColumn310,
            ultraGridColumn311,
            ultraGridColumn312,
            ultraGridColumn313,
            ultraGridColumn314,
            ultraGridColumn315,
            ultraGridColumn316,
            ultraGridColumn317,
            ultraGridColumn318,
            ultraGridColumn319,
            ultraGridColumn320,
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
            ultraGridColumn333,
            ultraGridColumn334,
            ultraGridColumn335,
            ultraGridColumn336,
            ultraGridColumn337,
            ultraGridColumn338,
            ultraGridColumn339,
            ultraGridColumn340,
            ultraGridColumn341,
            ultraGridColumn342,
            ultraGridColumn343,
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
            ultraGridColumn355});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand13);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance243.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance243.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance243.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance243.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance243;
            appearance244.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance244;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance245.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance245.BackColor2 = System.Drawing.SystemColors.Control;
            appearance245.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance245.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance245;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance246.BackColor = System.Drawing.SystemColors.Window;
            appearance246.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance246;
            appearance247.BackColor = System.Drawing.SystemColors.Highlight;
            appearance247.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance247;
            this.gr_lke.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance248.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance248;
            appearance249.BorderColor = System.Drawing.Color.Silver;
            appearance249.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance249;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance250.BackColor = System.Drawing.SystemColors.Control;
            appearance250.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance250.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance250.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance250.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance250;
            appearance251.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance251;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance252.BackColor = System.Drawing.SystemColors.Window;
            appearance252.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance252;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance253.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance253;
            this.gr_lke.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_lke.Enabled = false;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(2, 106);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(1231, 361);
            this.gr_lke.TabIndex = 9;
        }
    }
}
