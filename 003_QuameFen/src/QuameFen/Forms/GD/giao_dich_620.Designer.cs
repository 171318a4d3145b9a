namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620
    {
        /// <summary>
        /// Creates the controls and the components container, begins their init and layout, then runs the setup parts in order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.mau_in = new Cthuvien.DR_nhapE();
            this.btn_mau = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btn_in_nhieu = new System.Windows.Forms.Button();
            this.btn_bstt = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.chk_ngay = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.button5 = new System.Windows.Forms.Button();
            this.btn_nhap_file = new System.Windows.Forms.Button();
            this.btn_in = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.dr_ten_nhan = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dr_cbo = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.knoi = new System.Windows.Forms.ComboBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.dchi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tn_qt = new Cthuvien.kieu();
            this.lbl_den = new Infragistics.Win.Misc.UltraLabel();
            this.dr_kh = new Cthuvien.DR_nhapW();
            this.cod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.kluong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ma_nt = new Cthuvien.kieu();
            this.ten_ctu = new Cthuvien.DR_nhapW();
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
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.so_in = new Cthuvien.DR_nhapE();
            this.btn_xoa_bill = new System.Windows.Forms.Button();
            this.btn_ngay_bke = new System.Windows.Forms.Button();
            this.btn_excel = new System.Windows.Forms.Button();
            this.btnchon = new Cthuvien.nut();
            this.excel_gd = new System.Windows.Forms.OpenFileDialog();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.tong_cuoc = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_cuoc_dv = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_ppnl = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_vat = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_dthu = new System.Windows.Forms.ToolStripStatusLabel();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mau_in)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ngay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_ten_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_cbo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tn_qt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_in)).BeginInit();
            this.panel1.SuspendLayout();
            this.thong_tin_chung.SuspendLayout();
            this.SuspendLayout();
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance190 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance387 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance462 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance278 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance176 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance260 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance290 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance279 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance280 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance281 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance282 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance283 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance284 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance285 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance286 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance287 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance288 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance261 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance216 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance434 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance466 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance464 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance159 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance163 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance413 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance391 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance411 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance410 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance248 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance256 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance317 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("VND-Nội địa; USD-Quốc tế", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance321 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance322 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance227 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance377 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance378 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance383 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance384 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance368 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance369 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance326 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance327 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance318 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance319 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance320 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("T-Tiền mặt; C-Công nợ; P-phải thu người nhận", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance435 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("TN-Nội địa; QT-Quốc tế", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
            // 
            // dr_kh_cu
            // 
            this.dr_kh_cu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance65.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance65.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance65.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance65.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh_cu.DisplayLayout.GroupByBox.Appearance = appearance65;
            appearance190.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh_cu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance190;
            this.dr_kh_cu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance111.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance111.BackColor2 = System.Drawing.SystemColors.Control;
            appearance111.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance111.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh_cu.DisplayLayout.GroupByBox.PromptAppearance = appearance111;
            this.dr_kh_cu.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_kh_cu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance387.BackColor = System.Drawing.SystemColors.Window;
            appearance387.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_kh_cu.DisplayLayout.Override.ActiveCellAppearance = appearance387;
            appearance462.BackColor = System.Drawing.SystemColors.Highlight;
            appearance462.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_kh_cu.DisplayLayout.Override.ActiveRowAppearance = appearance462;
            this.dr_kh_cu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_kh_cu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance80.BackColor = System.Drawing.SystemColors.Window;
            this.dr_kh_cu.DisplayLayout.Override.CardAreaAppearance = appearance80;
            appearance132.BorderColor = System.Drawing.Color.Silver;
            appearance132.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_kh_cu.DisplayLayout.Override.CellAppearance = appearance132;
            this.dr_kh_cu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_kh_cu.DisplayLayout.Override.CellPadding = 0;
            appearance278.BackColor = System.Drawing.SystemColors.Control;
            appearance278.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance278.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance278.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance278.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh_cu.DisplayLayout.Override.GroupByRowAppearance = appearance278;
            appearance131.TextHAlignAsString = "Left";
            this.dr_kh_cu.DisplayLayout.Override.HeaderAppearance = appearance131;
            this.dr_kh_cu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_kh_cu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance176.BackColor = System.Drawing.SystemColors.Window;
            appearance176.BorderColor = System.Drawing.Color.Silver;
            this.dr_kh_cu.DisplayLayout.Override.RowAppearance = appearance176;
            this.dr_kh_cu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance90.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_kh_cu.DisplayLayout.Override.TemplateAddRowAppearance = appearance90;
            this.dr_kh_cu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_kh_cu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_kh_cu.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_kh_cu.DisplayMember = "ma";
            this.dr_kh_cu.Location = new System.Drawing.Point(1585, 599);
            this.dr_kh_cu.Margin = new System.Windows.Forms.Padding(4);
            this.dr_kh_cu.Name = "dr_kh_cu";
            this.dr_kh_cu.Size = new System.Drawing.Size(21, 39);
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
            appearance260.BackColor = System.Drawing.SystemColors.Window;
            appearance260.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_phong.DisplayLayout.Appearance = appearance260;
            this.dr_phong.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_phong.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance290.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance290.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance290.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance290.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_phong.DisplayLayout.GroupByBox.Appearance = appearance290;
            appearance279.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_phong.DisplayLayout.GroupByBox.BandLabelAppearance = appearance279;
            this.dr_phong.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance280.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance280.BackColor2 = System.Drawing.SystemColors.Control;
            appearance280.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance280.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_phong.DisplayLayout.GroupByBox.PromptAppearance = appearance280;
            this.dr_phong.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_phong.DisplayLayout.MaxRowScrollRegions = 1;
            appearance281.BackColor = System.Drawing.SystemColors.Window;
            appearance281.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_phong.DisplayLayout.Override.ActiveCellAppearance = appearance281;
            appearance282.BackColor = System.Drawing.SystemColors.Highlight;
            appearance282.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_phong.DisplayLayout.Override.ActiveRowAppearance = appearance282;
            this.dr_phong.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_phong.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance283.BackColor = System.Drawing.SystemColors.Window;
            this.dr_phong.DisplayLayout.Override.CardAreaAppearance = appearance283;
            appearance284.BorderColor = System.Drawing.Color.Silver;
            appearance284.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_phong.DisplayLayout.Override.CellAppearance = appearance284;
            this.dr_phong.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_phong.DisplayLayout.Override.CellPadding = 0;
            appearance285.BackColor = System.Drawing.SystemColors.Control;
            appearance285.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance285.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance285.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance285.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_phong.DisplayLayout.Override.GroupByRowAppearance = appearance285;
            appearance286.TextHAlignAsString = "Left";
            this.dr_phong.DisplayLayout.Override.HeaderAppearance = appearance286;
            this.dr_phong.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dr_phong.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance287.BackColor = System.Drawing.SystemColors.Window;
            appearance287.BorderColor = System.Drawing.Color.Silver;
            this.dr_phong.DisplayLayout.Override.RowAppearance = appearance287;
            this.dr_phong.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance288.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_phong.DisplayLayout.Override.TemplateAddRowAppearance = appearance288;
            this.dr_phong.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_phong.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_phong.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_phong.DisplayMember = "ma_phong";
            this.dr_phong.Location = new System.Drawing.Point(1127, 651);
            this.dr_phong.Margin = new System.Windows.Forms.Padding(4);
            this.dr_phong.Name = "dr_phong";
            this.dr_phong.Size = new System.Drawing.Size(16, 39);
            this.dr_phong.TabIndex = 152;
            this.dr_phong.ValueMember = "ma_phong";
            this.dr_phong.Visible = false;
            // 
            // chk_nt
            // 
            appearance261.FontData.UnderlineAsString = "True";
            this.chk_nt.Appearance = appearance261;
            this.chk_nt.Checked = true;
            this.chk_nt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_nt.Location = new System.Drawing.Point(996, 651);
            this.chk_nt.Margin = new System.Windows.Forms.Padding(4);
            this.chk_nt.Name = "chk_nt";
            this.chk_nt.Size = new System.Drawing.Size(76, 23);
            this.chk_nt.TabIndex = 14;
            this.chk_nt.Text = "VND";
            this.chk_nt.Visible = false;
            this.chk_nt.CheckedChanged += new System.EventHandler(this.chk_nt_CheckedChanged);
            // 
            // dr_tinh
            // 
            appearance216.BackColor = System.Drawing.SystemColors.Window;
            appearance216.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_tinh.DisplayLayout.Appearance = appearance216;
            this.dr_tinh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_tinh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance434.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance434.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance434.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance434.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_tinh.DisplayLayout.GroupByBox.Appearance = appearance434;
            appearance466.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_tinh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance466;
            this.dr_tinh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance464.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance464.BackColor2 = System.Drawing.SystemColors.Control;
            appearance464.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance464.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_tinh.DisplayLayout.GroupByBox.PromptAppearance = appearance464;
            this.dr_tinh.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_tinh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance159.BackColor = System.Drawing.SystemColors.Window;
            appearance159.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_tinh.DisplayLayout.Override.ActiveCellAppearance = appearance159;
            appearance66.BackColor = System.Drawing.SystemColors.Highlight;
            appearance66.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_tinh.DisplayLayout.Override.ActiveRowAppearance = appearance66;
            this.dr_tinh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_tinh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance163.BackColor = System.Drawing.SystemColors.Window;
            this.dr_tinh.DisplayLayout.Override.CardAreaAppearance = appearance163;
            appearance71.BorderColor = System.Drawing.Color.Silver;
            appearance71.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_tinh.DisplayLayout.Override.CellAppearance = appearance71;
            this.dr_tinh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_tinh.DisplayLayout.Override.CellPadding = 0;
            appearance413.BackColor = System.Drawing.SystemColors.Control;
            appearance413.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance413.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance413.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance413.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_tinh.DisplayLayout.Override.GroupByRowAppearance = appearance413;
            appearance158.TextHAlignAsString = "Left";
            this.dr_tinh.DisplayLayout.Override.HeaderAppearance = appearance158;
            this.dr_tinh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_tinh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance79.BackColor = System.Drawing.SystemColors.Window;
            appearance79.BorderColor = System.Drawing.Color.Silver;
            this.dr_tinh.DisplayLayout.Override.RowAppearance = appearance79;
            this.dr_tinh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance391.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_tinh.DisplayLayout.Override.TemplateAddRowAppearance = appearance391;
            this.dr_tinh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_tinh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_tinh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_tinh.DisplayMember = "ten_tinh";
            this.dr_tinh.Location = new System.Drawing.Point(1175, 641);
            this.dr_tinh.Margin = new System.Windows.Forms.Padding(4);
            this.dr_tinh.Name = "dr_tinh";
            this.dr_tinh.Size = new System.Drawing.Size(109, 39);
            this.dr_tinh.TabIndex = 154;
            this.dr_tinh.ValueMember = "ten_tinh";
            this.dr_tinh.Visible = false;
            // 
            // cuoc_tong
            // 
            appearance411.TextHAlignAsString = "Right";
            this.cuoc_tong.Appearance = appearance411;
            this.cuoc_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cuoc_tong.gchu = "";
            this.cuoc_tong.Location = new System.Drawing.Point(1329, 650);
            this.cuoc_tong.Margin = new System.Windows.Forms.Padding(4);
            this.cuoc_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.cuoc_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cuoc_tong.Name = "cuoc_tong";
            this.cuoc_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_tong.PromptChar = ' ';
            this.cuoc_tong.Size = new System.Drawing.Size(137, 29);
            this.cuoc_tong.so_nguyen = 13;
            this.cuoc_tong.TabIndex = 159;
            this.cuoc_tong.Visible = false;
            // 
            // bs_tong
            // 
            appearance410.TextHAlignAsString = "Right";
            this.bs_tong.Appearance = appearance410;
            this.bs_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bs_tong.gchu = "";
            this.bs_tong.Location = new System.Drawing.Point(1397, 631);
            this.bs_tong.Margin = new System.Windows.Forms.Padding(4);
            this.bs_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.bs_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.bs_tong.Name = "bs_tong";
            this.bs_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.bs_tong.PromptChar = ' ';
            this.bs_tong.Size = new System.Drawing.Size(87, 29);
            this.bs_tong.so_nguyen = 13;
            this.bs_tong.TabIndex = 158;
            this.bs_tong.Visible = false;
            // 
            // cc_tong
            // 
            appearance86.TextHAlignAsString = "Right";
            this.cc_tong.Appearance = appearance86;
            this.cc_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cc_tong.gchu = "";
            this.cc_tong.Location = new System.Drawing.Point(856, 656);
            this.cc_tong.Margin = new System.Windows.Forms.Padding(4);
            this.cc_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.cc_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cc_tong.Name = "cc_tong";
            this.cc_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cc_tong.PromptChar = ' ';
            this.cc_tong.Size = new System.Drawing.Size(124, 29);
            this.cc_tong.so_nguyen = 13;
            this.cc_tong.TabIndex = 157;
            this.cc_tong.Visible = false;
            // 
            // kl_tong
            // 
            appearance248.TextHAlignAsString = "Right";
            this.kl_tong.Appearance = appearance248;
            this.kl_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kl_tong.gchu = "";
            this.kl_tong.Location = new System.Drawing.Point(1399, 631);
            this.kl_tong.Margin = new System.Windows.Forms.Padding(4);
            this.kl_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.kl_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.kl_tong.Name = "kl_tong";
            this.kl_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kl_tong.PromptChar = ' ';
            this.kl_tong.Size = new System.Drawing.Size(100, 29);
            this.kl_tong.so_nguyen = 13;
            this.kl_tong.TabIndex = 156;
            this.kl_tong.Visible = false;
            // 
            // tui_so
            // 
            appearance256.TextHAlignAsString = "Right";
            this.tui_so.Appearance = appearance256;
            this.tui_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tui_so.gchu = "";
            this.tui_so.Location = new System.Drawing.Point(1335, 688);
            this.tui_so.Margin = new System.Windows.Forms.Padding(4);
            this.tui_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tui_so.Name = "tui_so";
            this.tui_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tui_so.PromptChar = ' ';
            this.tui_so.Size = new System.Drawing.Size(48, 29);
            this.tui_so.so_nguyen = 13;
            this.tui_so.TabIndex = 5;
            this.tui_so.Visible = false;
            // 
            // ret_cod
            // 
            this.ret_cod.Location = new System.Drawing.Point(1391, 608);
            this.ret_cod.Margin = new System.Windows.Forms.Padding(4);
            this.ret_cod.Name = "ret_cod";
            this.ret_cod.Size = new System.Drawing.Size(132, 22);
            this.ret_cod.TabIndex = 160;
            this.ret_cod.Visible = false;
            this.ret_cod.TextChanged += new System.EventHandler(this.ret_cod_TextChanged);
            // 
            // lbl_nsd
            // 
            this.lbl_nsd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F);
            this.lbl_nsd.Location = new System.Drawing.Point(1633, 1);
            this.lbl_nsd.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_nsd.Name = "lbl_nsd";
            this.lbl_nsd.Size = new System.Drawing.Size(171, 26);
            this.lbl_nsd.TabIndex = 161;
            // 
            // nguoi_nhan
            // 
            this.nguoi_nhan.DisplayMember = "ten";
            this.nguoi_nhan.FormattingEnabled = true;
            this.nguoi_nhan.Location = new System.Drawing.Point(1741, 582);
            this.nguoi_nhan.Margin = new System.Windows.Forms.Padding(4);
            this.nguoi_nhan.Name = "nguoi_nhan";
            this.nguoi_nhan.Size = new System.Drawing.Size(81, 24);
            this.nguoi_nhan.TabIndex = 0;
            this.nguoi_nhan.ValueMember = "ma";
            this.nguoi_nhan.Visible = false;
            // 
            // lbl_gnhan
            // 
            this.lbl_gnhan.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_gnhan.Location = new System.Drawing.Point(1663, 591);
            this.lbl_gnhan.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_gnhan.Name = "lbl_gnhan";
            this.lbl_gnhan.Size = new System.Drawing.Size(103, 26);
            this.lbl_gnhan.TabIndex = 165;
            this.lbl_gnhan.Text = "Người nhận";
            this.lbl_gnhan.Visible = false;
            // 
            // btn_in_nhieu
            // 
            this.btn_in_nhieu.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_in_nhieu.Location = new System.Drawing.Point(280, 62);
            this.btn_in_nhieu.Margin = new System.Windows.Forms.Padding(4);
            this.btn_in_nhieu.Name = "btn_in_nhieu";
            this.btn_in_nhieu.Size = new System.Drawing.Size(64, 26);
            this.btn_in_nhieu.TabIndex = 14;
            this.btn_in_nhieu.Text = "IN";
            this.btn_in_nhieu.UseVisualStyleBackColor = true;
            this.btn_in_nhieu.Click += new System.EventHandler(this.btn_in_nhieu_Click);
            // 
            // bill_dtac
            // 
            appearance14.FontData.UnderlineAsString = "True";
            this.bill_dtac.Appearance = appearance14;
            this.bill_dtac.Enabled = false;
            this.bill_dtac.Location = new System.Drawing.Point(171, 110);
            this.bill_dtac.Margin = new System.Windows.Forms.Padding(4);
            this.bill_dtac.Name = "bill_dtac";
            this.bill_dtac.Size = new System.Drawing.Size(47, 23);
            this.bill_dtac.TabIndex = 13;
            this.bill_dtac.Text = "0";
            this.bill_dtac.CheckedChanged += new System.EventHandler(this.bill_dtac_CheckedChanged);
            // 
            // phong
            // 
            appearance317.FontData.UnderlineAsString = "True";
            this.phong.Appearance = appearance317;
            this.phong.Enabled = false;
            this.phong.Location = new System.Drawing.Point(385, 110);
            this.phong.Margin = new System.Windows.Forms.Padding(4);
            this.phong.Name = "phong";
            this.phong.Size = new System.Drawing.Size(47, 23);
            this.phong.TabIndex = 17;
            this.phong.Text = "3";
            this.phong.CheckedChanged += new System.EventHandler(this.phong_CheckedChanged);
            // 
            // lbl_tg
            // 
            this.lbl_tg.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_tg.Location = new System.Drawing.Point(7, 549);
            this.lbl_tg.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_tg.Name = "lbl_tg";
            this.lbl_tg.Size = new System.Drawing.Size(52, 26);
            this.lbl_tg.TabIndex = 168;
            this.lbl_tg.Text = "Tỷ giá";
            this.lbl_tg.Visible = false;
            // 
            // ty_gia
            // 
            this.ty_gia.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ty_gia.Location = new System.Drawing.Point(76, 545);
            this.ty_gia.Margin = new System.Windows.Forms.Padding(4);
            this.ty_gia.Name = "ty_gia";
            this.ty_gia.Size = new System.Drawing.Size(52, 26);
            this.ty_gia.TabIndex = 169;
            this.ty_gia.Visible = false;
            // 
            // chk_vat
            // 
            appearance18.FontData.UnderlineAsString = "True";
            this.chk_vat.Appearance = appearance18;
            this.chk_vat.Checked = true;
            this.chk_vat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_vat.Location = new System.Drawing.Point(791, 18);
            this.chk_vat.Margin = new System.Windows.Forms.Padding(4);
            this.chk_vat.Name = "chk_vat";
            this.chk_vat.Size = new System.Drawing.Size(71, 23);
            this.chk_vat.TabIndex = 8;
            this.chk_vat.Text = "VAT";
            // 
            // lbl_nte
            // 
            this.lbl_nte.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_nte.Location = new System.Drawing.Point(636, 22);
            this.lbl_nte.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_nte.Name = "lbl_nte";
            this.lbl_nte.Size = new System.Drawing.Size(93, 26);
            this.lbl_nte.TabIndex = 172;
            this.lbl_nte.Text = "Nguyên tệ";
            // 
            // ma_nt
            // 
            appearance19.TextHAlignAsString = "Center";
            this.ma_nt.Appearance = appearance19;
            this.ma_nt.lke = "VND;USD";
            this.ma_nt.Location = new System.Drawing.Point(725, 18);
            this.ma_nt.Margin = new System.Windows.Forms.Padding(4);
            this.ma_nt.Name = "ma_nt";
            this.ma_nt.Size = new System.Drawing.Size(47, 24);
            this.ma_nt.TabIndex = 7;
            this.ma_nt.Tag = ((object)(0));
            this.ma_nt.ten = "";
            this.ma_nt.Text = "VND";
            ultraToolTipInfo2.ToolTipText = "VND-Nội địa; USD-Quốc tế";
            this.ultraToolTipManager1.SetUltraToolTip(this.ma_nt, ultraToolTipInfo2);
            // 
            // dthu
            // 
            appearance321.FontData.UnderlineAsString = "True";
            this.dthu.Appearance = appearance321;
            this.dthu.Enabled = false;
            this.dthu.Location = new System.Drawing.Point(1359, 110);
            this.dthu.Margin = new System.Windows.Forms.Padding(4);
            this.dthu.Name = "dthu";
            this.dthu.Size = new System.Drawing.Size(47, 23);
            this.dthu.TabIndex = 173;
            this.dthu.Text = "12";
            this.dthu.CheckedChanged += new System.EventHandler(this.dthu_CheckedChanged);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(1609, 105);
            this.ultraLabel3.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(43, 26);
            this.ultraLabel3.TabIndex = 175;
            this.ultraLabel3.Text = "Bill";
            // 
            // tu_dvi
            // 
            appearance322.FontData.UnderlineAsString = "True";
            this.tu_dvi.Appearance = appearance322;
            this.tu_dvi.Checked = true;
            this.tu_dvi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tu_dvi.Location = new System.Drawing.Point(1676, 622);
            this.tu_dvi.Margin = new System.Windows.Forms.Padding(4);
            this.tu_dvi.Name = "tu_dvi";
            this.tu_dvi.Size = new System.Drawing.Size(112, 23);
            this.tu_dvi.TabIndex = 176;
            this.tu_dvi.Text = "Gửi từ ĐVI";
            this.tu_dvi.Visible = false;
            // 
            // pt_tt
            // 
            appearance227.FontData.UnderlineAsString = "True";
            this.pt_tt.Appearance = appearance227;
            this.pt_tt.Checked = true;
            this.pt_tt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pt_tt.Location = new System.Drawing.Point(1512, 110);
            this.pt_tt.Margin = new System.Windows.Forms.Padding(4);
            this.pt_tt.Name = "pt_tt";
            this.pt_tt.Size = new System.Drawing.Size(47, 23);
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
            appearance377.BackColor = System.Drawing.SystemColors.Window;
            appearance377.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_ttoan.DisplayLayout.Appearance = appearance377;
            this.dr_ttoan.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_ttoan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance378.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance378.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance378.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance378.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_ttoan.DisplayLayout.GroupByBox.Appearance = appearance378;
            appearance383.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_ttoan.DisplayLayout.GroupByBox.BandLabelAppearance = appearance383;
            this.dr_ttoan.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance384.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance384.BackColor2 = System.Drawing.SystemColors.Control;
            appearance384.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance384.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_ttoan.DisplayLayout.GroupByBox.PromptAppearance = appearance384;
            this.dr_ttoan.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_ttoan.DisplayLayout.MaxRowScrollRegions = 1;
            appearance368.BackColor = System.Drawing.SystemColors.Window;
            appearance368.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_ttoan.DisplayLayout.Override.ActiveCellAppearance = appearance368;
            appearance369.BackColor = System.Drawing.SystemColors.Highlight;
            appearance369.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_ttoan.DisplayLayout.Override.ActiveRowAppearance = appearance369;
            this.dr_ttoan.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_ttoan.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance326.BackColor = System.Drawing.SystemColors.Window;
            this.dr_ttoan.DisplayLayout.Override.CardAreaAppearance = appearance326;
            appearance327.BorderColor = System.Drawing.Color.Silver;
            appearance327.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_ttoan.DisplayLayout.Override.CellAppearance = appearance327;
            this.dr_ttoan.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_ttoan.DisplayLayout.Override.CellPadding = 0;
            appearance48.BackColor = System.Drawing.SystemColors.Control;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_ttoan.DisplayLayout.Override.GroupByRowAppearance = appearance48;
            appearance318.TextHAlignAsString = "Left";
            this.dr_ttoan.DisplayLayout.Override.HeaderAppearance = appearance318;
            this.dr_ttoan.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dr_ttoan.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance319.BackColor = System.Drawing.SystemColors.Window;
            appearance319.BorderColor = System.Drawing.Color.Silver;
            this.dr_ttoan.DisplayLayout.Override.RowAppearance = appearance319;
            this.dr_ttoan.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance320.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_ttoan.DisplayLayout.Override.TemplateAddRowAppearance = appearance320;
            this.dr_ttoan.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_ttoan.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_ttoan.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_ttoan.DisplayMember = "ma";
            this.dr_ttoan.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            this.dr_ttoan.Location = new System.Drawing.Point(759, 651);
            this.dr_ttoan.Margin = new System.Windows.Forms.Padding(4);
            this.dr_ttoan.Name = "dr_ttoan";
            this.dr_ttoan.Size = new System.Drawing.Size(37, 39);
            this.dr_ttoan.TabIndex = 178;
            ultraToolTipInfo4.ToolTipText = "T-Tiền mặt; C-Công nợ; P-phải thu người nhận";
            this.ultraToolTipManager1.SetUltraToolTip(this.dr_ttoan, ultraToolTipInfo4);
            this.dr_ttoan.ValueMember = "ma";
            this.dr_ttoan.Visible = false;
            // 
            // tn_qt
            // 
            appearance435.TextHAlignAsString = "Center";
            this.tn_qt.Appearance = appearance435;
            this.tn_qt.lke = "TN;QT";
            this.tn_qt.Location = new System.Drawing.Point(568, 20);
            this.tn_qt.Margin = new System.Windows.Forms.Padding(4);
            this.tn_qt.Name = "tn_qt";
            this.tn_qt.Size = new System.Drawing.Size(47, 24);
            this.tn_qt.TabIndex = 6;
            this.tn_qt.Tag = ((object)(0));
            this.tn_qt.ten = "";
            this.tn_qt.Text = "TN";
            ultraToolTipInfo5.ToolTipText = "TN-Nội địa; QT-Quốc tế";
            this.ultraToolTipManager1.SetUltraToolTip(this.tn_qt, ultraToolTipInfo5);
            this.tn_qt.Visible = false;
            this.tn_qt.TextChanged += new System.EventHandler(this.tn_qt_TextChanged);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(5, 21);
            this.ultraLabel7.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(97, 26);
            this.ultraLabel7.TabIndex = 180;
            this.ultraLabel7.Text = "Trạng thái";
            // 
            // trang_thai
            // 
            appearance157.TextHAlignAsString = "Center";
            this.trang_thai.Appearance = appearance157;
            this.trang_thai.lke = "Hoàn thành;Treo";
            this.trang_thai.Location = new System.Drawing.Point(97, 21);
            this.trang_thai.Margin = new System.Windows.Forms.Padding(4);
            this.trang_thai.Name = "trang_thai";
            this.trang_thai.ReadOnly = true;
            this.trang_thai.Size = new System.Drawing.Size(93, 24);
            this.trang_thai.TabIndex = 0;
            this.trang_thai.Tag = ((object)(0));
            this.trang_thai.ten = "";
            this.trang_thai.Text = "Hoàn thành";
        }
    }
}
