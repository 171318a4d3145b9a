namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : Cthuvien.fnhap
    {
        /// <summary>
        /// Creates the controls and the components container, begins their init and layout, then runs the setup parts in order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dr_cbo = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.knoi = new System.Windows.Forms.ComboBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.so_in = new Cthuvien.DR_nhapE();
            this.btn_xoa_bill = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btn_mau = new System.Windows.Forms.Button();
            this.btn_in_nhieu = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.btn_in = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btn_nhap_file = new System.Windows.Forms.Button();
            this.chk_ngay = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dchi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btn_bstt = new System.Windows.Forms.Button();
            this.tn_qt = new Cthuvien.kieu();
            this.lbl_den = new Infragistics.Win.Misc.UltraLabel();
            this.dr_kh = new Cthuvien.DR_nhapW();
            this.button4 = new System.Windows.Forms.Button();
            this.mau_in = new Cthuvien.DR_nhapE();
            this.button3 = new System.Windows.Forms.Button();
            this.btnchon = new Cthuvien.nut();
            this.btn_excel = new System.Windows.Forms.Button();
            this.cod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.kluong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ma_nt = new Cthuvien.kieu();
            this.ten_ctu = new Cthuvien.DR_nhapW();
            this.btn_ngay_bke = new System.Windows.Forms.Button();
            this.dr_ten_nhan = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_ct = new Infragistics.Win.Misc.UltraLabel();
            this.chk_vat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dr_dchi_ct = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dr_dchi = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.gio_nh = new Cthuvien.nd();
            this.ma_bcuoc = new System.Windows.Forms.ComboBox();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.chk_dtac = new System.Windows.Forms.CheckBox();
            this.lbl_knoi = new Infragistics.Win.Misc.UltraLabel();
            this.tinh_gui = new Cthuvien.ma();
            this.lbl20 = new Infragistics.Win.Misc.UltraLabel();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ng_phat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ng_nhan = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.kluong_qd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.gr_ctu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.so_hieu = new System.Windows.Forms.TextBox();
            this.btn_ktra_bill = new System.Windows.Forms.Button();
            this.dr_den = new Cthuvien.DR_nhapW();
            this.chk_bill_td = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ghi_chu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.huyen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.trang_thai = new Cthuvien.kieu();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.dr_ttoan = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.pt_tt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tu_dvi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.dthu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_nte = new Infragistics.Win.Misc.UltraLabel();
            this.ty_gia = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_tg = new Infragistics.Win.Misc.UltraLabel();
            this.ma_kh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.phong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.bill_dtac = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.nguoi_nhan = new System.Windows.Forms.ComboBox();
            this.lbl_gnhan = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_nsd = new Infragistics.Win.Misc.UltraLabel();
            this.ret_cod = new System.Windows.Forms.TextBox();
            this.cuoc_tong = new Cthuvien.so();
            this.bs_tong = new Cthuvien.so();
            this.cc_tong = new Cthuvien.so();
            this.kl_tong = new Cthuvien.so();
            this.tui_so = new Cthuvien.so();
            this.dr_tinh = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.chk_nt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dr_phong = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.dr_kh_cu = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.ten_huyen = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_cso = new Infragistics.Win.Misc.UltraLabel();
            this.ret_tinh = new System.Windows.Forms.TextBox();
            this.ret_ma_kh = new System.Windows.Forms.TextBox();
            this.ngay_nh = new System.Windows.Forms.MaskedTextBox();
            this.loai_bp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ten_kh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_tp = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.cuoc_bs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cuoc_chinh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tinh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.vung_sau = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.thong_tin_chung = new System.Windows.Forms.StatusStrip();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.excel_gd = new System.Windows.Forms.OpenFileDialog();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.tong_cuoc = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_cuoc_dv = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_ppnl = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_vat = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_dthu = new System.Windows.Forms.ToolStripStatusLabel();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dr_cbo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_in)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ngay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tn_qt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mau_in)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_ten_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_vat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi_ct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio_nh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_gui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_qd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_bill_td)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ghi_chu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.huyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_ttoan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pt_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tu_dvi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dthu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bill_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cc_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kl_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_phong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh_cu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_chinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vung_sau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            this.thong_tin_chung.SuspendLayout();
            this.SuspendLayout();
            this.InitializeComponentPart2();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

        private void InitializeComponentPart2()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("VND-Nội địa; USD-Quốc tế", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("T-Tiền mặt; C-Công nợ; P-phải thu người nhận", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("TN-Nội địa; QT-Quốc tế", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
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
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            this.dr_kh_cu.DisplayLayout.Override.CardAreaAppearance = appearance1;
            appearance2.BorderColor = System.Drawing.Color.Silver;
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_kh_cu.DisplayLayout.Override.CellAppearance = appearance2;
            this.dr_kh_cu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.dr_kh_cu.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh_cu.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.dr_kh_cu.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.dr_kh_cu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_kh_cu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.dr_kh_cu.DisplayLayout.Override.RowAppearance = appearance13;
            this.dr_kh_cu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_kh_cu.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.dr_kh_cu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_kh_cu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_kh_cu.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_kh_cu.DisplayMember = "ma";
            this.dr_kh_cu.Location = new System.Drawing.Point(1189, 487);
            this.dr_kh_cu.Name = "dr_kh_cu";
            this.dr_kh_cu.Size = new System.Drawing.Size(16, 32);
            this.dr_kh_cu.TabIndex = 151;
            this.dr_kh_cu.ValueMember = "ma";
            this.dr_kh_cu.Visible = false;
            // 
            // excel_gd
            // 
            this.excel_gd.FileName = "excel_gd";
            this.excel_gd.Filter = "*.xls|*.xlsx";
            // 
            // dr_phong
            // 
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_phong.DisplayLayout.Appearance = appearance15;
            this.dr_phong.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_phong.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_phong.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_phong.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.dr_phong.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance19.BackColor2 = System.Drawing.SystemColors.Control;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_phong.DisplayLayout.GroupByBox.PromptAppearance = appearance19;
            this.dr_phong.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_phong.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_phong.DisplayLayout.Override.ActiveCellAppearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Highlight;
            appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_phong.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            this.dr_phong.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_phong.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.dr_phong.DisplayLayout.Override.CardAreaAppearance = appearance22;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_phong.DisplayLayout.Override.CellAppearance = appearance23;
            this.dr_phong.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.dr_phong.DisplayLayout.Override.CellPadding = 0;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_phong.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance25.TextHAlignAsString = "Left";
            this.dr_phong.DisplayLayout.Override.HeaderAppearance = appearance25;
            this.dr_phong.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dr_phong.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            this.dr_phong.DisplayLayout.Override.RowAppearance = appearance26;
            this.dr_phong.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_phong.DisplayLayout.Override.TemplateAddRowAppearance = appearance27;
            this.dr_phong.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_phong.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_phong.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_phong.DisplayMember = "ma_phong";
            this.dr_phong.Location = new System.Drawing.Point(845, 529);
            this.dr_phong.Name = "dr_phong";
            this.dr_phong.Size = new System.Drawing.Size(12, 32);
            this.dr_phong.TabIndex = 152;
            this.dr_phong.ValueMember = "ma_phong";
            this.dr_phong.Visible = false;
            // 
            // chk_nt
            // 
            appearance28.FontData.UnderlineAsString = "True";
            this.chk_nt.Appearance = appearance28;
            this.chk_nt.Checked = true;
            this.chk_nt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_nt.Location = new System.Drawing.Point(747, 529);
            this.chk_nt.Name = "chk_nt";
            this.chk_nt.Size = new System.Drawing.Size(57, 19);
            this.chk_nt.TabIndex = 14;
            this.chk_nt.Text = "VND";
            this.chk_nt.Visible = false;
            this.chk_nt.CheckedChanged += new System.EventHandler(this.chk_nt_CheckedChanged);
            // 
            // dr_tinh
            // 
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_tinh.DisplayLayout.Appearance = appearance29;
            this.dr_tinh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_tinh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_tinh.DisplayLayout.GroupByBox.Appearance = appearance30;
            appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_tinh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance31;
            this.dr_tinh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance32.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance32.BackColor2 = System.Drawing.SystemColors.Control;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance32.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_tinh.DisplayLayout.GroupByBox.PromptAppearance = appearance32;
            this.dr_tinh.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_tinh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_tinh.DisplayLayout.Override.ActiveCellAppearance = appearance33;
            appearance34.BackColor = System.Drawing.SystemColors.Highlight;
            appearance34.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_tinh.DisplayLayout.Override.ActiveRowAppearance = appearance34;
            this.dr_tinh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_tinh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            this.dr_tinh.DisplayLayout.Override.CardAreaAppearance = appearance35;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            appearance36.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_tinh.DisplayLayout.Override.CellAppearance = appearance36;
            this.dr_tinh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.dr_tinh.DisplayLayout.Override.CellPadding = 0;
            appearance37.BackColor = System.Drawing.SystemColors.Control;
            appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance37.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance37.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_tinh.DisplayLayout.Override.GroupByRowAppearance = appearance37;
            appearance38.TextHAlignAsString = "Left";
            this.dr_tinh.DisplayLayout.Override.HeaderAppearance = appearance38;
            this.dr_tinh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_tinh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.BorderColor = System.Drawing.Color.Silver;
            this.dr_tinh.DisplayLayout.Override.RowAppearance = appearance39;
            this.dr_tinh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_tinh.DisplayLayout.Override.TemplateAddRowAppearance = appearance40;
            this.dr_tinh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_tinh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_tinh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_tinh.DisplayMember = "ten_tinh";
            this.dr_tinh.Location = new System.Drawing.Point(881, 521);
            this.dr_tinh.Name = "dr_tinh";
            this.dr_tinh.Size = new System.Drawing.Size(82, 32);
            this.dr_tinh.TabIndex = 154;
            this.dr_tinh.ValueMember = "ten_tinh";
            this.dr_tinh.Visible = false;
            // 
            // cuoc_tong
            // 
            appearance41.TextHAlignAsString = "Right";
            this.cuoc_tong.Appearance = appearance41;
            this.cuoc_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cuoc_tong.gchu = "";
            this.cuoc_tong.Location = new System.Drawing.Point(997, 528);
            this.cuoc_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.cuoc_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cuoc_tong.Name = "cuoc_tong";
            this.cuoc_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.cuoc_tong.PromptChar = ' ';
            this.cuoc_tong.Size = new System.Drawing.Size(103, 25);
            this.cuoc_tong.so_nguyen = 13;
            this.cuoc_tong.TabIndex = 159;
            this.cuoc_tong.Visible = false;
            // 
            // bs_tong
            // 
            appearance42.TextHAlignAsString = "Right";
            this.bs_tong.Appearance = appearance42;
            this.bs_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bs_tong.gchu = "";
            this.bs_tong.Location = new System.Drawing.Point(1048, 513);
            this.bs_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.bs_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.bs_tong.Name = "bs_tong";
            this.bs_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.bs_tong.PromptChar = ' ';
            this.bs_tong.Size = new System.Drawing.Size(65, 25);
            this.bs_tong.so_nguyen = 13;
            this.bs_tong.TabIndex = 158;
            this.bs_tong.Visible = false;
            // 
            // cc_tong
            // 
            appearance43.TextHAlignAsString = "Right";
            this.cc_tong.Appearance = appearance43;
            this.cc_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cc_tong.gchu = "";
            this.cc_tong.Location = new System.Drawing.Point(642, 533);
            this.cc_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.cc_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cc_tong.Name = "cc_tong";
            this.cc_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.cc_tong.PromptChar = ' ';
            this.cc_tong.Size = new System.Drawing.Size(93, 25);
            this.cc_tong.so_nguyen = 13;
            this.cc_tong.TabIndex = 157;
            this.cc_tong.Visible = false;
            // 
            // kl_tong
            // 
            appearance44.TextHAlignAsString = "Right";
            this.kl_tong.Appearance = appearance44;
            this.kl_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kl_tong.gchu = "";
            this.kl_tong.Location = new System.Drawing.Point(1049, 513);
            this.kl_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.kl_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.kl_tong.Name = "kl_tong";
            this.kl_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.kl_tong.PromptChar = ' ';
            this.kl_tong.Size = new System.Drawing.Size(75, 25);
            this.kl_tong.so_nguyen = 13;
            this.kl_tong.TabIndex = 156;
            this.kl_tong.Visible = false;
            // 
            // tui_so
            // 
            appearance45.TextHAlignAsString = "Right";
            this.tui_so.Appearance = appearance45;
            this.tui_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tui_so.gchu = "";
            this.tui_so.Location = new System.Drawing.Point(809, 17);
            this.tui_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tui_so.Name = "tui_so";
            this.tui_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.tui_so.PromptChar = ' ';
            this.tui_so.Size = new System.Drawing.Size(36, 25);
            this.tui_so.so_nguyen = 13;
            this.tui_so.TabIndex = 5;
            // 
            // ret_cod
            // 
            this.ret_cod.Location = new System.Drawing.Point(1043, 494);
            this.ret_cod.Name = "ret_cod";
            this.ret_cod.Size = new System.Drawing.Size(100, 20);
            this.ret_cod.TabIndex = 160;
            this.ret_cod.Visible = false;
            this.ret_cod.TextChanged += new System.EventHandler(this.ret_cod_TextChanged);
            // 
            // lbl_nsd
            // 
            this.lbl_nsd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F);
            this.lbl_nsd.Location = new System.Drawing.Point(1225, 1);
            this.lbl_nsd.Name = "lbl_nsd";
            this.lbl_nsd.Size = new System.Drawing.Size(128, 21);
            this.lbl_nsd.TabIndex = 161;
            // 
            // nguoi_nhan
            // 
            this.nguoi_nhan.DisplayMember = "ten";
            this.nguoi_nhan.FormattingEnabled = true;
            this.nguoi_nhan.Location = new System.Drawing.Point(1306, 473);
            this.nguoi_nhan.Name = "nguoi_nhan";
            this.nguoi_nhan.Size = new System.Drawing.Size(62, 21);
            this.nguoi_nhan.TabIndex = 0;
            this.nguoi_nhan.ValueMember = "ma";
            this.nguoi_nhan.Visible = false;
            // 
            // lbl_gnhan
            // 
            this.lbl_gnhan.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.lbl_gnhan.Location = new System.Drawing.Point(1247, 480);
            this.lbl_gnhan.Name = "lbl_gnhan";
            this.lbl_gnhan.Size = new System.Drawing.Size(77, 21);
            this.lbl_gnhan.TabIndex = 165;
            this.lbl_gnhan.Text = "Người nhận";
            this.lbl_gnhan.Visible = false;
            // 
            // btn_in_nhieu
            // 
            this.btn_in_nhieu.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_in_nhieu.Location = new System.Drawing.Point(215, 506);
            this.btn_in_nhieu.Name = "btn_in_nhieu";
            this.btn_in_nhieu.Size = new System.Drawing.Size(48, 21);
            this.btn_in_nhieu.TabIndex = 14;
            this.btn_in_nhieu.Text = "IN";
            this.btn_in_nhieu.UseVisualStyleBackColor = true;
            this.btn_in_nhieu.Click += new System.EventHandler(this.btn_in_nhieu_Click);
            // 
            // bill_dtac
            // 
            appearance46.FontData.UnderlineAsString = "True";
            this.bill_dtac.Appearance = appearance46;
            this.bill_dtac.Enabled = false;
            this.bill_dtac.Location = new System.Drawing.Point(128, 89);
            this.bill_dtac.Name = "bill_dtac";
            this.bill_dtac.Size = new System.Drawing.Size(35, 19);
            this.bill_dtac.TabIndex = 13;
            this.bill_dtac.Text = "0";
            this.bill_dtac.CheckedChanged += new System.EventHandler(this.bill_dtac_CheckedChanged);
            // 
            // phong
            // 
            appearance47.FontData.UnderlineAsString = "True";
            this.phong.Appearance = appearance47;
            this.phong.Enabled = false;
            this.phong.Location = new System.Drawing.Point(293, 89);
            this.phong.Name = "phong";
            this.phong.Size = new System.Drawing.Size(35, 19);
            this.phong.TabIndex = 17;
            this.phong.Text = "3";
            this.phong.CheckedChanged += new System.EventHandler(this.phong_CheckedChanged);
            // 
            // lbl_tg
            // 
            this.lbl_tg.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_tg.Location = new System.Drawing.Point(5, 446);
            this.lbl_tg.Name = "lbl_tg";
            this.lbl_tg.Size = new System.Drawing.Size(39, 21);
            this.lbl_tg.TabIndex = 168;
            this.lbl_tg.Text = "Tỷ giá";
            this.lbl_tg.Visible = false;
            // 
            // ty_gia
            // 
            this.ty_gia.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ty_gia.Location = new System.Drawing.Point(57, 443);
            this.ty_gia.Name = "ty_gia";
            this.ty_gia.Size = new System.Drawing.Size(39, 21);
            this.ty_gia.TabIndex = 169;
            this.ty_gia.Visible = false;
            // 
            // chk_vat
            // 
            appearance48.FontData.UnderlineAsString = "True";
            this.chk_vat.Appearance = appearance48;
            this.chk_vat.Checked = true;
            this.chk_vat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_vat.Location = new System.Drawing.Point(1041, 17);
            this.chk_vat.Name = "chk_vat";
            this.chk_vat.Size = new System.Drawing.Size(53, 19);
            this.chk_vat.TabIndex = 8;
            this.chk_vat.Text = "VAT";
            // 
            // lbl_nte
            // 
            this.lbl_nte.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_nte.Location = new System.Drawing.Point(934, 20);
            this.lbl_nte.Name = "lbl_nte";
            this.lbl_nte.Size = new System.Drawing.Size(70, 21);
            this.lbl_nte.TabIndex = 172;
            this.lbl_nte.Text = "Nguyên tệ";
            // 
            // ma_nt
            // 
            appearance49.TextHAlignAsString = "Center";
            this.ma_nt.Appearance = appearance49;
            this.ma_nt.lke = "VND;USD";
            this.ma_nt.Location = new System.Drawing.Point(1001, 17);
            this.ma_nt.Name = "ma_nt";
            this.ma_nt.Size = new System.Drawing.Size(35, 21);
            this.ma_nt.TabIndex = 7;
            this.ma_nt.Tag = 0;
            this.ma_nt.ten = "";
            this.ma_nt.Text = "VND";
            ultraToolTipInfo2.ToolTipText = "VND-Nội địa; USD-Quốc tế";
            this.ultraToolTipManager1.SetUltraToolTip(this.ma_nt, ultraToolTipInfo2);
            // 
            // dthu
            // 
            appearance50.FontData.UnderlineAsString = "True";
            this.dthu.Appearance = appearance50;
            this.dthu.Enabled = false;
            this.dthu.Location = new System.Drawing.Point(872, 89);
            this.dthu.Name = "dthu";
            this.dthu.Size = new System.Drawing.Size(35, 19);
            this.dthu.TabIndex = 173;
            this.dthu.Text = "12";
            this.dthu.CheckedChanged += new System.EventHandler(this.dthu_CheckedChanged);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.ultraLabel3.Location = new System.Drawing.Point(1198, 90);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(32, 21);
            this.ultraLabel3.TabIndex = 175;
            this.ultraLabel3.Text = "Bill";
            // 
            // tu_dvi
            // 
            appearance51.FontData.UnderlineAsString = "True";
            this.tu_dvi.Appearance = appearance51;
            this.tu_dvi.Checked = true;
            this.tu_dvi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tu_dvi.Location = new System.Drawing.Point(1257, 505);
            this.tu_dvi.Name = "tu_dvi";
            this.tu_dvi.Size = new System.Drawing.Size(84, 19);
            this.tu_dvi.TabIndex = 176;
            this.tu_dvi.Text = "Gửi từ ĐVI";
            this.tu_dvi.Visible = false;
            // 
            // pt_tt
            // 
            appearance52.FontData.UnderlineAsString = "True";
            this.pt_tt.Appearance = appearance52;
            this.pt_tt.Checked = true;
            this.pt_tt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pt_tt.Location = new System.Drawing.Point(988, 89);
            this.pt_tt.Name = "pt_tt";
            this.pt_tt.Size = new System.Drawing.Size(35, 19);
            this.pt_tt.TabIndex = 177;
            this.pt_tt.Text = "14";
            this.pt_tt.CheckedChanged += new System.EventHandler(this.pt_tt_CheckedChanged);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // dr_ttoan
            // 
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_ttoan.DisplayLayout.Appearance = appearance53;
            this.dr_ttoan.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_ttoan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance54.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance54.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance54.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance54.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_ttoan.DisplayLayout.GroupByBox.Appearance = appearance54;
            appearance55.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_ttoan.DisplayLayout.GroupByBox.BandLabelAppearance = appearance55;
            this.dr_ttoan.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance56.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance56.BackColor2 = System.Drawing.SystemColors.Control;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance56.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_ttoan.DisplayLayout.GroupByBox.PromptAppearance = appearance56;
            this.dr_ttoan.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_ttoan.DisplayLayout.MaxRowScrollRegions = 1;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_ttoan.DisplayLayout.Override.ActiveCellAppearance = appearance57;
            appearance58.BackColor = System.Drawing.SystemColors.Highlight;
            appearance58.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_ttoan.DisplayLayout.Override.ActiveRowAppearance = appearance58;
            this.dr_ttoan.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_ttoan.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            this.dr_ttoan.DisplayLayout.Override.CardAreaAppearance = appearance59;
            appearance60.BorderColor = System.Drawing.Color.Silver;
            appearance60.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_ttoan.DisplayLayout.Override.CellAppearance = appearance60;
            this.dr_ttoan.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.dr_ttoan.DisplayLayout.Override.CellPadding = 0;
            appearance61.BackColor = System.Drawing.SystemColors.Control;
            appearance61.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance61.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance61.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance61.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_ttoan.DisplayLayout.Override.GroupByRowAppearance = appearance61;
            appearance62.TextHAlignAsString = "Left";
            this.dr_ttoan.DisplayLayout.Override.HeaderAppearance = appearance62;
            this.dr_ttoan.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dr_ttoan.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            appearance63.BorderColor = System.Drawing.Color.Silver;
            this.dr_ttoan.DisplayLayout.Override.RowAppearance = appearance63;
            this.dr_ttoan.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance64.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_ttoan.DisplayLayout.Override.TemplateAddRowAppearance = appearance64;
            this.dr_ttoan.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_ttoan.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_ttoan.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_ttoan.DisplayMember = "ma";
            this.dr_ttoan.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            this.dr_ttoan.Location = new System.Drawing.Point(569, 529);
            this.dr_ttoan.Name = "dr_ttoan";
            this.dr_ttoan.Size = new System.Drawing.Size(28, 32);
            this.dr_ttoan.TabIndex = 178;
            ultraToolTipInfo3.ToolTipText = "T-Tiền mặt; C-Công nợ; P-phải thu người nhận";
            this.ultraToolTipManager1.SetUltraToolTip(this.dr_ttoan, ultraToolTipInfo3);
            this.dr_ttoan.ValueMember = "ma";
            this.dr_ttoan.Visible = false;
            // 
            // tn_qt
            // 
            appearance71.TextHAlignAsString = "Center";
            this.tn_qt.Appearance = appearance71;
            this.tn_qt.lke = "TN;QT";
            this.tn_qt.Location = new System.Drawing.Point(890, 18);
            this.tn_qt.Name = "tn_qt";
            this.tn_qt.Size = new System.Drawing.Size(35, 21);
            this.tn_qt.TabIndex = 6;
            this.tn_qt.Tag = 0;
            this.tn_qt.ten = "";
            this.tn_qt.Text = "TN";
            ultraToolTipInfo4.ToolTipText = "TN-Nội địa; QT-Quốc tế";
            this.ultraToolTipManager1.SetUltraToolTip(this.tn_qt, ultraToolTipInfo4);
            this.tn_qt.Visible = false;
            this.tn_qt.TextChanged += new System.EventHandler(this.tn_qt_TextChanged);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.ultraLabel7.Location = new System.Drawing.Point(4, 17);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(73, 21);
            this.ultraLabel7.TabIndex = 180;
            this.ultraLabel7.Text = "Trạng thái";
            // 
            // trang_thai
            // 
            appearance72.TextHAlignAsString = "Center";
            this.trang_thai.Appearance = appearance72;
            this.trang_thai.lke = "Hoàn thành;Treo";
            this.trang_thai.Location = new System.Drawing.Point(73, 17);
            this.trang_thai.Name = "trang_thai";
            this.trang_thai.ReadOnly = true;
            this.trang_thai.Size = new System.Drawing.Size(70, 21);
            this.trang_thai.TabIndex = 0;
            this.trang_thai.Tag = 0;
            this.trang_thai.ten = "";
            this.trang_thai.Text = "Hoàn thành";
            this.trang_thai.TextChanged += new System.EventHandler(this.trang_thai_TextChanged);
            // 
            // huyen
            // 
            appearance73.FontData.UnderlineAsString = "True";
            this.huyen.Appearance = appearance73;
            this.huyen.Checked = true;
            this.huyen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.huyen.Location = new System.Drawing.Point(477, 89);
            this.huyen.Name = "huyen";
            this.huyen.Size = new System.Drawing.Size(35, 19);
            this.huyen.TabIndex = 182;
            this.huyen.Text = "6";
            this.huyen.CheckedChanged += new System.EventHandler(this.huyen_CheckedChanged);
            // 
            // ghi_chu
            // 
            appearance74.FontData.UnderlineAsString = "True";
            this.ghi_chu.Appearance = appearance74;
            this.ghi_chu.Checked = true;
            this.ghi_chu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ghi_chu.Location = new System.Drawing.Point(926, 89);
            this.ghi_chu.Name = "ghi_chu";
            this.ghi_chu.Size = new System.Drawing.Size(35, 19);
            this.ghi_chu.TabIndex = 183;
            this.ghi_chu.Text = "13";
            this.ghi_chu.CheckedChanged += new System.EventHandler(this.ghi_chu_CheckedChanged);
            // 
            // chk_bill_td
            // 
            appearance75.FontData.UnderlineAsString = "True";
            this.chk_bill_td.Appearance = appearance75;
            this.chk_bill_td.Location = new System.Drawing.Point(5, 85);
            this.chk_bill_td.Name = "chk_bill_td";
            this.chk_bill_td.Size = new System.Drawing.Size(109, 19);
            this.chk_bill_td.TabIndex = 184;
            this.chk_bill_td.Text = "Bill tự động";
            this.chk_bill_td.CheckedChanged += new System.EventHandler(this.chk_bill_td_CheckedChanged);
            // 
            // dr_den
            // 
            this.dr_den.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_den.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_den.DisplayLayout.Appearance = appearance65;
            this.dr_den.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_den.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance66.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance66.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance66.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance66.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.GroupByBox.Appearance = appearance66;
            appearance67.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_den.DisplayLayout.GroupByBox.BandLabelAppearance = appearance67;
            this.dr_den.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance68.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance68.BackColor2 = System.Drawing.SystemColors.Control;
            appearance68.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance68.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_den.DisplayLayout.GroupByBox.PromptAppearance = appearance68;
            this.dr_den.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_den.DisplayLayout.MaxRowScrollRegions = 1;
            appearance69.BackColor = System.Drawing.SystemColors.Window;
            appearance69.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_den.DisplayLayout.Override.ActiveCellAppearance = appearance69;
            appearance70.BackColor = System.Drawing.SystemColors.Highlight;
            appearance70.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_den.DisplayLayout.Override.ActiveRowAppearance = appearance70;
            this.dr_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
        }
    }
}
