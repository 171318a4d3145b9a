namespace QuameFen.Forms.GD
{
    using Cthuvien;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolTip;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class giao_dich_ad : fnhap
    {
        /// <summary>
        /// Creates the controls and the components container, begins their init and layout, then runs the setup parts in order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dr_kh = new Cthuvien.DR_nhapW();
            this.dr_ten_nhan = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dr_dchi_ct = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dr_nvgn = new Cthuvien.DR_nhapW();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.ten = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dien_thoai = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.kluong_qd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gio_nh = new Cthuvien.nd();
            this.thong_tin_chung = new System.Windows.Forms.StatusStrip();
            this.dchi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tn_qt = new Cthuvien.kieu();
            this.lbl_den = new Infragistics.Win.Misc.UltraLabel();
            this.cod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.kluong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ma_nt = new Cthuvien.kieu();
            this.ten_ctu = new Cthuvien.DR_nhapW();
            this.lbl_ct = new Infragistics.Win.Misc.UltraLabel();
            this.chk_vat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dr_dchi = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.ma_bcuoc = new System.Windows.Forms.ComboBox();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.chk_dtac = new System.Windows.Forms.CheckBox();
            this.knoi = new System.Windows.Forms.ComboBox();
            this.lbl_knoi = new Infragistics.Win.Misc.UltraLabel();
            this.tinh_gui = new Cthuvien.ma();
            this.lbl20 = new Infragistics.Win.Misc.UltraLabel();
            this.ng_phat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ng_nhan = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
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
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.chk_ngay = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.so_in = new Cthuvien.DR_nhapE();
            this.mau_in = new Cthuvien.DR_nhapE();
            this.btn_mau = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tong_cuoc = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_cuoc_dv = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_ppnl = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_vat = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_dthu = new System.Windows.Forms.ToolStripStatusLabel();
            this.btn_ngay_bke = new System.Windows.Forms.Button();
            this.btn_excel = new System.Windows.Forms.Button();
            this.btn_xoa_bill = new System.Windows.Forms.Button();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.btnchon = new Cthuvien.nut();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btn_bstt = new System.Windows.Forms.Button();
            this.btn_in_nhieu = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.btn_nhap_file = new System.Windows.Forms.Button();
            this.btn_in = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.excel_gd = new System.Windows.Forms.OpenFileDialog();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_ten_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi_ct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_nvgn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dien_thoai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_qd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio_nh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tn_qt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_vat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_gui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_nhan)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.chk_ngay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_in)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mau_in)).BeginInit();
            this.panel1.SuspendLayout();
            this.thong_tin_chung.SuspendLayout();
            this.SuspendLayout();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }

        private void InitializeComponentPart3()
        {
            var appearance97 = new Infragistics.Win.Appearance();

            var ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("TN-Nội địa; QT-Quốc tế", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);

            var appearance115 = new Infragistics.Win.Appearance();

            var appearance116 = new Infragistics.Win.Appearance();

            var appearance15 = new Infragistics.Win.Appearance();

            var appearance143 = new Infragistics.Win.Appearance();

            var appearance175 = new Infragistics.Win.Appearance();

            var appearance169 = new Infragistics.Win.Appearance();

            var appearance7 = new Infragistics.Win.Appearance();

            var appearance170 = new Infragistics.Win.Appearance();

            var appearance168 = new Infragistics.Win.Appearance();

            var appearance171 = new Infragistics.Win.Appearance();

            var appearance173 = new Infragistics.Win.Appearance();

            var appearance167 = new Infragistics.Win.Appearance();

            var appearance172 = new Infragistics.Win.Appearance();

            var appearance174 = new Infragistics.Win.Appearance();

            var appearance176 = new Infragistics.Win.Appearance();

            var appearance77 = new Infragistics.Win.Appearance();

            var appearance33 = new Infragistics.Win.Appearance();

            var appearance35 = new Infragistics.Win.Appearance();

            var appearance44 = new Infragistics.Win.Appearance();

            var appearance122 = new Infragistics.Win.Appearance();

            var appearance167a = new Infragistics.Win.Appearance();

            var appearance169a = new Infragistics.Win.Appearance();

            var appearance168a = new Infragistics.Win.Appearance();

            var appearance170a = new Infragistics.Win.Appearance();

            var appearance96 = new Infragistics.Win.Appearance();

            var appearance97a = new Infragistics.Win.Appearance();

            var appearance98 = new Infragistics.Win.Appearance();

            var appearance99 = new Infragistics.Win.Appearance();

            var appearance100 = new Infragistics.Win.Appearance();

            var appearance101 = new Infragistics.Win.Appearance();

            var appearance102 = new Infragistics.Win.Appearance();

            var appearance103 = new Infragistics.Win.Appearance();

            var appearance104 = new Infragistics.Win.Appearance();

            var appearance105 = new Infragistics.Win.Appearance();

            var appearance106 = new Infragistics.Win.Appearance();

            var appearance107 = new Infragistics.Win.Appearance();

            var appearance108 = new Infragistics.Win.Appearance();

            var appearance109 = new Infragistics.Win.Appearance();

            var appearance110 = new Infragistics.Win.Appearance();

            var appearance111 = new Infragistics.Win.Appearance();

            var appearance112 = new Infragistics.Win.Appearance();

            var appearance113 = new Infragistics.Win.Appearance();

            var appearance114 = new Infragistics.Win.Appearance();

            var appearance117 = new Infragistics.Win.Appearance();

            var appearance118 = new Infragistics.Win.Appearance();

            var appearance119 = new Infragistics.Win.Appearance();

            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(giao_dich_ad));

            var appearance123 = new Infragistics.Win.Appearance();

            var appearance124 = new Infragistics.Win.Appearance();

            var valueListItem1 = new Infragistics.Win.ValueListItem();

            var valueListItem2 = new Infragistics.Win.ValueListItem();

            var valueListItem3 = new Infragistics.Win.ValueListItem();

            var valueListItem4 = new Infragistics.Win.ValueListItem();

            var valueListItem5 = new Infragistics.Win.ValueListItem();

            var valueListItem6 = new Infragistics.Win.ValueListItem();

            var appearance125 = new Infragistics.Win.Appearance();

            var appearance126 = new Infragistics.Win.Appearance();

            var appearance18 = new Infragistics.Win.Appearance();

            appearance97.TextHAlignAsString = "Center";
            tn_qt.Appearance = appearance97;
            tn_qt.lke = "TN;QT";
            tn_qt.Location = new System.Drawing.Point(417, 16);
            tn_qt.Name = "tn_qt";
            tn_qt.Size = new System.Drawing.Size(35, 21);
            tn_qt.TabIndex = 6;
            tn_qt.Tag = 0;
            tn_qt.ten = "";
            tn_qt.Text = "TN";
            ultraToolTipInfo1.ToolTipText = "TN-Nội địa; QT-Quốc tế";
            ultraToolTipManager1.SetUltraToolTip(tn_qt, ultraToolTipInfo1);
            tn_qt.Visible = false;
            tn_qt.TextChanged += new System.EventHandler(this.tn_qt_TextChanged);
            // 
            // ultraLabel7
            // 
            ultraLabel7.Font = new System.Drawing.Font("Times New Roman", 11F);
            ultraLabel7.Location = new System.Drawing.Point(4, 17);
            ultraLabel7.Name = "ultraLabel7";
            ultraLabel7.Size = new System.Drawing.Size(73, 21);
            ultraLabel7.TabIndex = 180;
            ultraLabel7.Text = "Trạng thái";
            // 
            // trang_thai
            // 
            appearance115.TextHAlignAsString = "Center";
            trang_thai.Appearance = appearance115;
            trang_thai.lke = "Hoàn thành;Treo";
            trang_thai.Location = new System.Drawing.Point(73, 17);
            trang_thai.Name = "trang_thai";
            trang_thai.ReadOnly = true;
            trang_thai.Size = new System.Drawing.Size(70, 21);
            trang_thai.TabIndex = 0;
            trang_thai.Tag = 0;
            trang_thai.ten = "";
            trang_thai.Text = "Hoàn thành";
            trang_thai.TextChanged += new System.EventHandler(this.trang_thai_TextChanged);
            // 
            // huyen
            // 
            appearance116.FontData.UnderlineAsString = "True";
            huyen.Appearance = appearance116;
            huyen.Checked = true;
            huyen.CheckState = System.Windows.Forms.CheckState.Checked;
            huyen.Location = new System.Drawing.Point(571, 89);
            huyen.Name = "huyen";
            huyen.Size = new System.Drawing.Size(35, 19);
            huyen.TabIndex = 182;
            huyen.Text = "8";
            huyen.CheckedChanged += new System.EventHandler(this.huyen_CheckedChanged);
            // 
            // ghi_chu
            // 
            appearance15.FontData.UnderlineAsString = "True";
            ghi_chu.Appearance = appearance15;
            ghi_chu.Checked = true;
            ghi_chu.CheckState = System.Windows.Forms.CheckState.Checked;
            ghi_chu.Location = new System.Drawing.Point(1021, 89);
            ghi_chu.Name = "ghi_chu";
            ghi_chu.Size = new System.Drawing.Size(35, 19);
            ghi_chu.TabIndex = 183;
            ghi_chu.Text = "15";
            ghi_chu.CheckedChanged += new System.EventHandler(this.ghi_chu_CheckedChanged);
            // 
            // chk_bill_td
            // 
            appearance143.FontData.UnderlineAsString = "True";
            chk_bill_td.Appearance = appearance143;
            chk_bill_td.Location = new System.Drawing.Point(13, 85);
            chk_bill_td.Name = "chk_bill_td";
            chk_bill_td.Size = new System.Drawing.Size(109, 19);
            chk_bill_td.TabIndex = 184;
            chk_bill_td.Text = "Bill tự động";
            chk_bill_td.CheckedChanged += new System.EventHandler(this.chk_bill_td_CheckedChanged);
            // 
            // dr_den
            // 
            dr_den.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            dr_den.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance175.BackColor = System.Drawing.SystemColors.Window;
            appearance175.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            dr_den.DisplayLayout.Appearance = appearance175;
            dr_den.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            dr_den.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance169.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance169.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance169.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance169.BorderColor = System.Drawing.SystemColors.Window;
            dr_den.DisplayLayout.GroupByBox.Appearance = appearance169;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            dr_den.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            dr_den.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance170.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance170.BackColor2 = System.Drawing.SystemColors.Control;
            appearance170.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance170.ForeColor = System.Drawing.SystemColors.GrayText;
            dr_den.DisplayLayout.GroupByBox.PromptAppearance = appearance170;
            dr_den.DisplayLayout.MaxColScrollRegions = 1;
            dr_den.DisplayLayout.MaxRowScrollRegions = 1;
            appearance168.BackColor = System.Drawing.SystemColors.Window;
            appearance168.ForeColor = System.Drawing.SystemColors.ControlText;
            dr_den.DisplayLayout.Override.ActiveCellAppearance = appearance168;
            appearance171.BackColor = System.Drawing.SystemColors.Highlight;
            appearance171.ForeColor = System.Drawing.SystemColors.HighlightText;
            dr_den.DisplayLayout.Override.ActiveRowAppearance = appearance171;
            dr_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            dr_den.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance173.BackColor = System.Drawing.SystemColors.Window;
            dr_den.DisplayLayout.Override.CardAreaAppearance = appearance173;
            appearance167.BorderColor = System.Drawing.Color.Silver;
            appearance167.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            dr_den.DisplayLayout.Override.CellAppearance = appearance167;
            dr_den.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            dr_den.DisplayLayout.Override.CellPadding = 0;
            appearance172.BackColor = System.Drawing.SystemColors.Control;
            appearance172.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance172.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance172.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance172.BorderColor = System.Drawing.SystemColors.Window;
            dr_den.DisplayLayout.Override.GroupByRowAppearance = appearance172;
            appearance174.TextHAlignAsString = "Left";
            dr_den.DisplayLayout.Override.HeaderAppearance = appearance174;
            dr_den.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            dr_den.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance176.BackColor = System.Drawing.SystemColors.Window;
            appearance176.BorderColor = System.Drawing.Color.Silver;
            dr_den.DisplayLayout.Override.RowAppearance = appearance176;
            dr_den.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance77.BackColor = System.Drawing.SystemColors.ControlLight;
            dr_den.DisplayLayout.Override.TemplateAddRowAppearance = appearance77;
            dr_den.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            dr_den.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            dr_den.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            dr_den.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dr_den.kieu = null;
            dr_den.Location = new System.Drawing.Point(81, 543);
            dr_den.Name = "dr_den";
            dr_den.Size = new System.Drawing.Size(108, 22);
            dr_den.TabIndex = 185;
            dr_den.ten = "";
            dr_den.Visible = false;
            // 
            // btn_ktra_bill
            // 
            this.btn_ktra_bill.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_ktra_bill.Location = new System.Drawing.Point(225, 545);
            this.btn_ktra_bill.Name = "btn_ktra_bill";
            this.btn_ktra_bill.Size = new System.Drawing.Size(160, 21);
            this.btn_ktra_bill.TabIndex = 186;
            this.btn_ktra_bill.Text = "&Check";
            this.btn_ktra_bill.UseVisualStyleBackColor = true;
            this.btn_ktra_bill.Visible = false;
            this.btn_ktra_bill.Click += new System.EventHandler(this.btn_ktra_bill_Click);
            // 
            // so_hieu
            // 
            this.so_hieu.Location = new System.Drawing.Point(1258, 82);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(87, 20);
            this.so_hieu.TabIndex = 187;
            this.so_hieu.TextChanged += new System.EventHandler(this.so_hieu_TextChanged);
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            this.so_hieu.Leave += new System.EventHandler(this.so_hieu_Leave);
            // 
            // kluong_qd
            // 
            appearance33.FontData.UnderlineAsString = "True";
            kluong_qd.Appearance = appearance33;
            kluong_qd.Checked = true;
            kluong_qd.CheckState = System.Windows.Forms.CheckState.Checked;
            kluong_qd.Location = new System.Drawing.Point(1120, 89);
            kluong_qd.Name = "kluong_qd";
            kluong_qd.Size = new System.Drawing.Size(35, 19);
            kluong_qd.TabIndex = 188;
            kluong_qd.Text = "17";
            kluong_qd.CheckedChanged += new System.EventHandler(this.kluong_qd_CheckedChanged);
            // 
            // ng_nhan
            // 
            appearance35.FontData.UnderlineAsString = "True";
            ng_nhan.Appearance = appearance35;
            ng_nhan.Checked = true;
            ng_nhan.CheckState = System.Windows.Forms.CheckState.Checked;
            ng_nhan.Location = new System.Drawing.Point(1159, 89);
            ng_nhan.Name = "ng_nhan";
            ng_nhan.Size = new System.Drawing.Size(35, 19);
            ng_nhan.TabIndex = 189;
            ng_nhan.Text = "18";
            ng_nhan.CheckedChanged += new System.EventHandler(this.ng_nhan_CheckedChanged);
            // 
            // ng_phat
            // 
            appearance44.FontData.UnderlineAsString = "True";
            ng_phat.Appearance = appearance44;
            ng_phat.Checked = true;
            ng_phat.CheckState = System.Windows.Forms.CheckState.Checked;
            ng_phat.Location = new System.Drawing.Point(1285, 490);
            ng_phat.Name = "ng_phat";
            ng_phat.Size = new System.Drawing.Size(35, 19);
            ng_phat.TabIndex = 190;
            ng_phat.Text = "17";
            ng_phat.Visible = false;
            ng_phat.CheckedChanged += new System.EventHandler(this.ng_phat_CheckedChanged);
            // 
            // tinh_gui
            // 
            appearance122.ForeColor = System.Drawing.Color.MediumBlue;
            appearance122.TextHAlignAsString = "Center";
            tinh_gui.Appearance = appearance122;
            tinh_gui.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tinh_gui.f_sht_tkhao = "";
            tinh_gui.f_tkhao = "";
            tinh_gui.gchu = "";
            tinh_gui.kt_loc = "/:";
            tinh_gui.ktra = "";
            tinh_gui.lke = "";
            tinh_gui.Location = new System.Drawing.Point(1276, 39);
            tinh_gui.Name = "tinh_gui";
            tinh_gui.Size = new System.Drawing.Size(44, 21);
            tinh_gui.TabIndex = 10;
            tinh_gui.ten = "";
            tinh_gui.Visible = false;
            tinh_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tinh_gui_KeyDown);
            // 
            // lbl20
            // 
            this.lbl20.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl20.Location = new System.Drawing.Point(1233, 43);
            this.lbl20.Name = "lbl20";
            this.lbl20.Size = new System.Drawing.Size(48, 21);
            this.lbl20.TabIndex = 192;
            this.lbl20.Text = "Gửi từ";
            this.lbl20.Visible = false;
            // 
            // knoi
            // 
            this.knoi.DisplayMember = "ten";
            this.knoi.FormattingEnabled = true;
            this.knoi.Location = new System.Drawing.Point(1054, 538);
            this.knoi.Name = "knoi";
            this.knoi.Size = new System.Drawing.Size(111, 21);
            this.knoi.TabIndex = 4;
            this.knoi.ValueMember = "ma";
            this.knoi.Visible = false;
            // 
            // lbl_knoi
            // 
            this.lbl_knoi.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_knoi.Location = new System.Drawing.Point(1002, 538);
            this.lbl_knoi.Name = "lbl_knoi";
            this.lbl_knoi.Size = new System.Drawing.Size(59, 21);
            this.lbl_knoi.TabIndex = 194;
            this.lbl_knoi.Text = "Kết nối";
            this.lbl_knoi.Visible = false;
            // 
            // btn_mau
            // 
            this.btn_mau.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_mau.Location = new System.Drawing.Point(607, 45);
            this.btn_mau.Name = "btn_mau";
            this.btn_mau.Size = new System.Drawing.Size(74, 21);
            this.btn_mau.TabIndex = 195;
            this.btn_mau.Text = "File Mẫ&u";
            this.btn_mau.UseVisualStyleBackColor = true;
            this.btn_mau.Click += new System.EventHandler(this.btn_mau_Click);
            // 
            // chk_dtac
            // 
            this.chk_dtac.AutoSize = true;
            this.chk_dtac.Checked = true;
            this.chk_dtac.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_dtac.Location = new System.Drawing.Point(1236, 60);
            this.chk_dtac.Name = "chk_dtac";
            this.chk_dtac.Size = new System.Drawing.Size(80, 17);
            this.chk_dtac.TabIndex = 196;
            this.chk_dtac.Text = "Tuyến phát";
            this.chk_dtac.UseVisualStyleBackColor = true;
            this.chk_dtac.CheckedChanged += new System.EventHandler(this.chk_dtac_CheckedChanged);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.ultraLabel8.Location = new System.Drawing.Point(293, 17);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(38, 21);
            this.ultraLabel8.TabIndex = 197;
            this.ultraLabel8.Text = "Giờ";
            // 
            // gio_nh
            // 
            this.gio_nh.f_sht_tkhao = "";
            this.gio_nh.f_tkhao = "";
            this.gio_nh.ktc = "C";
            this.gio_nh.Location = new System.Drawing.Point(325, 17);
            this.gio_nh.Name = "gio_nh";
            this.gio_nh.Size = new System.Drawing.Size(45, 21);
            this.gio_nh.TabIndex = 2;
            // 
            // ten_ctu
            // 
            this.ten_ctu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ten_ctu.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance167a.BackColor = System.Drawing.SystemColors.Window;
            appearance167a.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ten_ctu.DisplayLayout.Appearance = appearance167a;
            this.ten_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ten_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance169a.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance169a.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance169a.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance169a.BorderColor = System.Drawing.SystemColors.Window;
            this.ten_ctu.DisplayLayout.GroupByBox.Appearance = appearance169a;
            appearance168a.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ten_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance168a;
            this.ten_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance170a.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance170a.BackColor2 = System.Drawing.SystemColors.Control;
            appearance170a.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance170a.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ten_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance170a;
            this.ten_ctu.DisplayLayout.MaxColScrollRegions = 1;
            this.ten_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance96.BackColor = System.Drawing.SystemColors.Window;
            appearance96.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ten_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance96;
            appearance97a.BackColor = System.Drawing.SystemColors.Highlight;
            appearance97a.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ten_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance97a;
            this.ten_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ten_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance98.BackColor = System.Drawing.SystemColors.Window;
            this.ten_ctu.DisplayLayout.Override.CardAreaAppearance = appearance98;
            appearance99.BorderColor = System.Drawing.Color.Silver;
            appearance99.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ten_ctu.DisplayLayout.Override.CellAppearance = appearance99;
            this.ten_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ten_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance100.BackColor = System.Drawing.SystemColors.Control;
            appearance100.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance100.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance100.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance100.BorderColor = System.Drawing.SystemColors.Window;
            this.ten_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance100;
            appearance101.TextHAlignAsString = "Left";
            this.ten_ctu.DisplayLayout.Override.HeaderAppearance = appearance101;
            this.ten_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ten_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance102.BackColor = System.Drawing.SystemColors.Window;
            appearance102.BorderColor = System.Drawing.Color.Silver;
            this.ten_ctu.DisplayLayout.Override.RowAppearance = appearance102;
            this.ten_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance103.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ten_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance103;
            this.ten_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ten_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ten_ctu.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ten_ctu.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ten_ctu.kieu = null;
            this.ten_ctu.Location = new System.Drawing.Point(682, 15);
            this.ten_ctu.Name = "ten_ctu";
            this.ten_ctu.Size = new System.Drawing.Size(111, 22);
            this.ten_ctu.TabIndex = 9;
            this.ten_ctu.ten = "";
            this.ten_ctu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ten_ctu_KeyDown);
            this.ten_ctu.Leave += new System.EventHandler(this.ten_ctu_Leave);
            // 
            // dr_dchi
            // 
            appearance104.BackColor = System.Drawing.SystemColors.Window;
            appearance104.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_dchi.DisplayLayout.Appearance = appearance104;
            this.dr_dchi.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.dr_dchi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_dchi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance105.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance105.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance105.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance105.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.GroupByBox.Appearance = appearance105;
            appearance106.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_dchi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance106;
            this.dr_dchi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance107.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance107.BackColor2 = System.Drawing.SystemColors.Control;
            appearance107.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance107.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_dchi.DisplayLayout.GroupByBox.PromptAppearance = appearance107;
            this.dr_dchi.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.PreloadRows;
            this.dr_dchi.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_dchi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance108.BackColor = System.Drawing.SystemColors.Window;
            appearance108.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_dchi.DisplayLayout.Override.ActiveCellAppearance = appearance108;
            appearance109.BackColor = System.Drawing.SystemColors.Highlight;
            appearance109.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_dchi.DisplayLayout.Override.ActiveRowAppearance = appearance109;
            this.dr_dchi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_dchi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance110.BackColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.Override.CardAreaAppearance = appearance110;
            appearance111.BorderColor = System.Drawing.Color.Silver;
            appearance111.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_dchi.DisplayLayout.Override.CellAppearance = appearance111;
            this.dr_dchi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_dchi.DisplayLayout.Override.CellPadding = 0;
            appearance112.BackColor = System.Drawing.SystemColors.Control;
            appearance112.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance112.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance112.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance112.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.Override.GroupByRowAppearance = appearance112;
            appearance113.TextHAlignAsString = "Left";
            this.dr_dchi.DisplayLayout.Override.HeaderAppearance = appearance113;
            this.dr_dchi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dr_dchi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance114.BackColor = System.Drawing.SystemColors.Window;
            appearance114.BorderColor = System.Drawing.Color.Silver;
            this.dr_dchi.DisplayLayout.Override.RowAppearance = appearance114;
            this.dr_dchi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance117.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_dchi.DisplayLayout.Override.TemplateAddRowAppearance = appearance117;
            this.dr_dchi.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_dchi.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_dchi.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_dchi.DisplayMember = "dchi";
            this.dr_dchi.DropDownSearchMethod = Infragistics.Win.UltraWinGrid.DropDownSearchMethod.Binary;
            this.dr_dchi.DropDownWidth = 300;
            this.dr_dchi.Location = new System.Drawing.Point(696, 535);
            this.dr_dchi.Name = "dr_dchi";
            this.dr_dchi.Size = new System.Drawing.Size(16, 32);
            this.dr_dchi.TabIndex = 199;
            this.dr_dchi.ValueMember = "dchi";
            this.dr_dchi.Visible = false;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(688, 46);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(109, 21);
            this.button1.TabIndex = 201;
            this.button1.Text = "Cập nhật đối tác";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // thong_tin_chung
            // 
            this.thong_tin_chung.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.thong_tin_chung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tong_cuoc,
            this.tong_cuoc_dv,
            this.tong_ppnl,
            this.tong_vat,
            this.tong_dthu});
            this.thong_tin_chung.Location = new System.Drawing.Point(0, 568);
            this.thong_tin_chung.Name = "thong_tin_chung";
            this.thong_tin_chung.Size = new System.Drawing.Size(1301, 22);
            this.thong_tin_chung.TabIndex = 203;
            // 
            // tong_cuoc
            // 
            this.tong_cuoc.Name = "tong_cuoc";
            this.tong_cuoc.Size = new System.Drawing.Size(0, 17);
            this.tong_cuoc.Click += new System.EventHandler(this.tong_cuoc_Click);
            // 
            // tong_cuoc_dv
            // 
            this.tong_cuoc_dv.Name = "tong_cuoc_dv";
            this.tong_cuoc_dv.Size = new System.Drawing.Size(0, 17);
            // 
            // tong_ppnl
            // 
            this.tong_ppnl.Name = "tong_ppnl";
            this.tong_ppnl.Size = new System.Drawing.Size(0, 17);
            // 
            // tong_vat
            // 
            this.tong_vat.Name = "tong_vat";
            this.tong_vat.Size = new System.Drawing.Size(0, 17);
            // 
            // tong_dthu
            // 
            this.tong_dthu.Name = "tong_dthu";
            this.tong_dthu.Size = new System.Drawing.Size(95, 17);
            this.tong_dthu.Text = "Tổng Doanh Thu";
            // 
            // btn_ngay_bke
            // 
            this.btn_ngay_bke.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_ngay_bke.Location = new System.Drawing.Point(883, 46);
            this.btn_ngay_bke.Name = "btn_ngay_bke";
            this.btn_ngay_bke.Size = new System.Drawing.Size(104, 21);
            this.btn_ngay_bke.TabIndex = 204;
            this.btn_ngay_bke.Text = "Lưu sửa C.Từ";
            this.btn_ngay_bke.UseVisualStyleBackColor = true;
            this.btn_ngay_bke.Click += new System.EventHandler(this.btn_ngay_bke_Click);
            // 
            // cod
            // 
            appearance118.FontData.UnderlineAsString = "True";
            cod.Appearance = appearance118;
            cod.Enabled = false;
            cod.Location = new System.Drawing.Point(675, 89);
            cod.Name = "cod";
            cod.Size = new System.Drawing.Size(35, 19);
            cod.TabIndex = 205;
            cod.Text = "11";
            cod.CheckedChanged += new System.EventHandler(this.cod_CheckedChanged);
            // 
            // btn_excel
            // 
            this.btn_excel.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            this.btn_excel.Location = new System.Drawing.Point(804, 46);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(72, 21);
            this.btn_excel.TabIndex = 206;
            this.btn_excel.Text = "Xuất Excel";
            this.btn_excel.UseVisualStyleBackColor = true;
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // btn_xoa_bill
            // 
            this.btn_xoa_bill.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_xoa_bill.Location = new System.Drawing.Point(542, 45);
            this.btn_xoa_bill.Name = "btn_xoa_bill";
            this.btn_xoa_bill.Size = new System.Drawing.Size(58, 21);
            this.btn_xoa_bill.TabIndex = 207;
            this.btn_xoa_bill.Text = "Xóa bill";
            this.btn_xoa_bill.UseVisualStyleBackColor = true;
            this.btn_xoa_bill.Click += new System.EventHandler(this.btn_xoa_bill_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // btnchon
            // 
            appearance119.Image = ((object)(resources.GetObject("appearance303.Image")));
            appearance119.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance119.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnchon.Appearance = appearance119;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013SquarePainted;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            appearance123.Image = ((object)(resources.GetObject("appearance304.Image")));
            this.btnchon.HotTrackAppearance = appearance123;
            this.btnchon.ImageSize = new System.Drawing.Size(14, 12);
            this.btnchon.ImageTransparentColor = System.Drawing.Color.White;
            this.btnchon.Location = new System.Drawing.Point(1196, 5);
            this.btnchon.Margin = new System.Windows.Forms.Padding(0);
            this.btnchon.Name = "btnchon";
            this.btnchon.ShowOutline = false;
            this.btnchon.Size = new System.Drawing.Size(27, 25);
            this.btnchon.TabIndex = 209;
            this.btnchon.Visible = false;
            this.btnchon.Click += new System.EventHandler(this.btnchon_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(1175, 46);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(89, 21);
            this.button3.TabIndex = 210;
            this.button3.Text = "Phân tích";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button4.Location = new System.Drawing.Point(994, 45);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(78, 21);
            this.button4.TabIndex = 212;
            this.button4.Text = "BSTT";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // lbl_den
            // 
            this.lbl_den.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_den.Location = new System.Drawing.Point(390, 19);
            this.lbl_den.Name = "lbl_den";
            this.lbl_den.Size = new System.Drawing.Size(32, 21);
            this.lbl_den.TabIndex = 214;
            this.lbl_den.Text = "Đến";
            this.lbl_den.Visible = false;
            // 
            // btn_bstt
            // 
            this.btn_bstt.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_bstt.Location = new System.Drawing.Point(1079, 46);
            this.btn_bstt.Name = "btn_bstt";
            this.btn_bstt.Size = new System.Drawing.Size(89, 21);
            this.btn_bstt.TabIndex = 215;
            this.btn_bstt.Text = "Lưu BSTT";
            this.btn_bstt.UseVisualStyleBackColor = true;
            this.btn_bstt.Click += new System.EventHandler(this.btn_bstt_Click);
            // 
            // chk_ngay
            // 
            appearance124.FontData.UnderlineAsString = "True";
            chk_ngay.Appearance = appearance124;
            chk_ngay.Location = new System.Drawing.Point(24, 3);
            chk_ngay.Name = "chk_ngay";
            chk_ngay.Size = new System.Drawing.Size(109, 19);
            chk_ngay.TabIndex = 216;
            chk_ngay.Text = "Lưu cùng ngày";
            chk_ngay.Visible = false;
            // 
            // so_in
            // 
            this.so_in.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.so_in.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.so_in.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            valueListItem1.DataValue = "1";
            valueListItem1.DisplayText = "1 liên";
            valueListItem2.DataValue = "2";
            valueListItem2.DisplayText = "2 liên";
            valueListItem3.DataValue = "3";
            valueListItem3.DisplayText = "3 liên";
            valueListItem4.DataValue = "4";
            valueListItem4.DisplayText = "4 liên";
            this.so_in.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.so_in.kieu = null;
            this.so_in.Location = new System.Drawing.Point(234, 46);
            this.so_in.Name = "so_in";
            this.so_in.Size = new System.Drawing.Size(44, 25);
            this.so_in.TabIndex = 208;
            this.so_in.ten = "";
            // 
            // mau_in
            // 
            this.mau_in.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.mau_in.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.mau_in.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            valueListItem5.DataValue = "0";
            valueListItem5.DisplayText = "Ánh sáng";
            valueListItem6.DataValue = "1";
            valueListItem6.DisplayText = "TDT";
            this.mau_in.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.mau_in.kieu = null;
            this.mau_in.Location = new System.Drawing.Point(285, 19);
            this.mau_in.Name = "mau_in";
            this.mau_in.Size = new System.Drawing.Size(75, 25);
            this.mau_in.TabIndex = 211;
            this.mau_in.ten = "";
            this.mau_in.Visible = false;
            this.mau_in.ValueChanged += new System.EventHandler(this.mau_in_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(chk_ngay);
            this.panel1.Controls.Add(this.btn_excel);
            this.panel1.Controls.Add(so_in);
            this.panel1.Controls.Add(this.btn_ngay_bke);
            this.panel1.Controls.Add(this.btn_xoa_bill);
            this.panel1.Controls.Add(this.btnchon);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.btn_mau);
            this.panel1.Controls.Add(this.mau_in);
            this.panel1.Controls.Add(this.btn_in_nhieu);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Controls.Add(this.btn_bstt);
            this.panel1.Controls.Add(this.button5);
            this.panel1.Controls.Add(this.btn_nhap_file);
            this.panel1.Controls.Add(this.btn_in);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 498);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1301, 70);
            this.panel1.TabIndex = 217;
            // 
            // dien_thoai
            // 
            appearance125.FontData.UnderlineAsString = "True";
            dien_thoai.Appearance = appearance125;
            dien_thoai.Checked = true;
            dien_thoai.CheckState = System.Windows.Forms.CheckState.Checked;
            dien_thoai.Location = new System.Drawing.Point(445, 89);
            dien_thoai.Name = "dien_thoai";
            dien_thoai.Size = new System.Drawing.Size(35, 19);
            dien_thoai.TabIndex = 218;
            dien_thoai.Text = "6";
            dien_thoai.CheckedChanged += new System.EventHandler(this.dien_thoai_CheckedChanged);
            // 
            // ten
            // 
            appearance126.FontData.UnderlineAsString = "True";
            ten.Appearance = appearance126;
            ten.Checked = true;
            ten.CheckState = System.Windows.Forms.CheckState.Checked;
            ten.Location = new System.Drawing.Point(381, 89);
            ten.Name = "ten";
            ten.Size = new System.Drawing.Size(35, 19);
            ten.TabIndex = 219;
            ten.Text = "5";
            ten.CheckedChanged += new System.EventHandler(this.ten_CheckedChanged);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(541, 284);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(263, 23);
            this.progressBar1.TabIndex = 221;
            this.progressBar1.Visible = false;
            // 
            // gr_lke
            // 
            this.gr_lke.DataSource = this.ultraDataSource1;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_lke.DisplayLayout.Appearance = appearance18;
        }
    }
}
