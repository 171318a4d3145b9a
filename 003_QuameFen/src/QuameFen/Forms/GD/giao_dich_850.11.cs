/*
 * Builds a form's controls: InitializeComponent creates them, begins init on the ones that support
 * it and suspends layout, then calls the part methods, which set appearance, position, tab order
 * and event handlers.
 */
using System;
using System.Windows;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Net.Http;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using DataTable = System.Data.DataTable;
using DataRow = System.Data.DataRow;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;
using ClosedXML.Excel;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : fnhap
    {
		/// <summary>
		/// Creates the controls and the components container, begins their init and layout, then runs the setup parts in order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dr_den = new Cthuvien.DR_nhapW();
			this.btn_ktra_bill = new System.Windows.Forms.Button();
			this.so_hieu = new System.Windows.Forms.TextBox();
			this.kluong_qd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ng_nhan = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ng_phat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.tinh_gui = new Cthuvien.ma();
			this.lbl20 = new Infragistics.Win.Misc.UltraLabel();
			this.knoi = new System.Windows.Forms.ComboBox();
			this.lbl_knoi = new Infragistics.Win.Misc.UltraLabel();
			this.btn_mau = new System.Windows.Forms.Button();
			this.chk_dtac = new System.Windows.Forms.CheckBox();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.gio_nh = new Cthuvien.nd();
			this.ten_ctu = new Cthuvien.DR_nhapW();
			this.dr_dchi = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.button1 = new System.Windows.Forms.Button();
			this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.btn_nhap_file = new System.Windows.Forms.Button();
			this.btn_in = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.lbl_tp = new Infragistics.Win.Misc.UltraLabel();
			this.ma_bcuoc = new System.Windows.Forms.ComboBox();
			this.lbl_cso = new Infragistics.Win.Misc.UltraLabel();
			this.tui_so = new Cthuvien.so();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.phong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.dr_ten_nhan = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.thong_tin_chung = new System.Windows.Forms.StatusStrip();
			this.dchi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.tn_qt = new Cthuvien.kieu();
			this.lbl_den = new Infragistics.Win.Misc.UltraLabel();
			this.dr_kh = new Cthuvien.DR_nhapW();
			this.cod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.kluong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ma_nt = new Cthuvien.kieu();
			this.lbl_ct = new Infragistics.Win.Misc.UltraLabel();
			this.chk_vat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.dr_dchi_ct = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.gr_ctu = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.chk_bill_td = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ghi_chu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.huyen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.trang_thai = new Cthuvien.kieu();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.dr_ttoan = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.pt_tt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.tu_dvi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.dthu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.lbl_nte = new Infragistics.Win.Misc.UltraLabel();
			this.ty_gia = new Infragistics.Win.Misc.UltraLabel();
			this.lbl_tg = new Infragistics.Win.Misc.UltraLabel();
			this.ma_kh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.bill_dtac = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.nguoi_nhan = new System.Windows.Forms.ComboBox();
			this.lbl_gnhan = new Infragistics.Win.Misc.UltraLabel();
			this.lbl_nsd = new Infragistics.Win.Misc.UltraLabel();
			this.ret_cod = new System.Windows.Forms.TextBox();
			this.cuoc_tong = new Cthuvien.so();
			this.bs_tong = new Cthuvien.so();
			this.cc_tong = new Cthuvien.so();
			this.kl_tong = new Cthuvien.so();
			this.dr_tinh = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.chk_nt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.dr_phong = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.dr_kh_cu = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.ten_huyen = new Infragistics.Win.Misc.UltraLabel();
			this.ret_tinh = new System.Windows.Forms.TextBox();
			this.ret_ma_kh = new System.Windows.Forms.TextBox();
			this.ngay_nh = new System.Windows.Forms.MaskedTextBox();
			this.loai_bp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ten_kh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.cuoc_bs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cuoc_chinh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.tinh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.vung_sau = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.chk_ngay = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.so_in = new Cthuvien.DR_nhapE();
			this.mau_in = new Cthuvien.DR_nhapE();
			this.button5 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.excel_gd = new System.Windows.Forms.OpenFileDialog();
			this.btn_in_nhieu = new System.Windows.Forms.Button();
			this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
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
			((System.ComponentModel.ISupportInitialize)(this.dr_den)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kluong_qd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ng_nhan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ng_phat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tinh_gui)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gio_nh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dr_dchi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tui_so)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.phong)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dr_ten_nhan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dchi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tn_qt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dr_kh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kluong)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ma_nt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chk_vat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dr_dchi_ct)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chk_bill_td)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ghi_chu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.huyen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trang_thai)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dr_ttoan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pt_tt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tu_dvi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dthu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bill_dtac)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cuoc_tong)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bs_tong)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cc_tong)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kl_tong)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.chk_ngay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.so_in)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mau_in)).BeginInit();
			this.panel1.SuspendLayout();
			this.thong_tin_chung.SuspendLayout();
			this.SuspendLayout();
			this.InitializeComponentPart3();
			this.InitializeComponentPart5();
		}

		/// <summary>
		/// This must run after InitializeComponent has created the controls, because it only sets
		/// properties on those fields; each Appearance is filled in before it is assigned to a
		/// layout.
		/// </summary>
		private void InitializeComponentPart3()
		{
			Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance159 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance160 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance161 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance162 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance165 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance166 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance163 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance167 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance171 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance172 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance173 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance174 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance175 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance176 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance177 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance178 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance182 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance184 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance185 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance186 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance187 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance188 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance189 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance190 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance191 = new Infragistics.Win.Appearance();
            appearance155.BackColor = System.Drawing.SystemColors.Window;
            appearance155.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_den.DisplayLayout.Override.ActiveCellAppearance = appearance155;
            appearance156.BackColor = System.Drawing.SystemColors.Highlight;
            appearance156.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_den.DisplayLayout.Override.ActiveRowAppearance = appearance156;
            this.dr_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_den.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance157.BackColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.Override.CardAreaAppearance = appearance157;
            appearance158.BorderColor = System.Drawing.Color.Silver;
            appearance158.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_den.DisplayLayout.Override.CellAppearance = appearance158;
            this.dr_den.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_den.DisplayLayout.Override.CellPadding = 0;
            appearance159.BackColor = System.Drawing.SystemColors.Control;
            appearance159.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance159.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance159.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance159.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.Override.GroupByRowAppearance = appearance159;
            appearance160.TextHAlignAsString = "Left";
            this.dr_den.DisplayLayout.Override.HeaderAppearance = appearance160;
            this.dr_den.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dr_den.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance161.BackColor = System.Drawing.SystemColors.Window;
            appearance161.BorderColor = System.Drawing.Color.Silver;
            this.dr_den.DisplayLayout.Override.RowAppearance = appearance161;
            this.dr_den.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance162.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_den.DisplayLayout.Override.TemplateAddRowAppearance = appearance162;
            this.dr_den.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_den.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_den.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_den.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_den.kieu = null;
            this.dr_den.Location = new System.Drawing.Point(81, 543);
            this.dr_den.Name = "dr_den";
            this.dr_den.Size = new System.Drawing.Size(108, 22);
            this.dr_den.TabIndex = 185;
            this.dr_den.ten = "";
            this.dr_den.Visible = false;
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
            this.so_hieu.Location = new System.Drawing.Point(1257, 82);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(87, 20);
            this.so_hieu.TabIndex = 187;
            this.so_hieu.TextChanged += new System.EventHandler(this.so_hieu_TextChanged);
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            this.so_hieu.Leave += new System.EventHandler(this.so_hieu_Leave);
            // 
            // kluong_qd
            // 
            appearance165.FontData.UnderlineAsString = "True";
            this.kluong_qd.Appearance = appearance165;
            this.kluong_qd.Checked = true;
            this.kluong_qd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kluong_qd.Location = new System.Drawing.Point(1285, 513);
            this.kluong_qd.Name = "kluong_qd";
            this.kluong_qd.Size = new System.Drawing.Size(35, 19);
            this.kluong_qd.TabIndex = 188;
            this.kluong_qd.Text = "15";
            this.kluong_qd.Visible = false;
            this.kluong_qd.CheckedChanged += new System.EventHandler(this.kluong_qd_CheckedChanged);
            // 
            // ng_nhan
            // 
            appearance166.FontData.UnderlineAsString = "True";
            this.ng_nhan.Appearance = appearance166;
            this.ng_nhan.Checked = true;
            this.ng_nhan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ng_nhan.Location = new System.Drawing.Point(1192, 89);
            this.ng_nhan.Name = "ng_nhan";
            this.ng_nhan.Size = new System.Drawing.Size(35, 19);
            this.ng_nhan.TabIndex = 189;
            this.ng_nhan.Text = "15";
            this.ng_nhan.CheckedChanged += new System.EventHandler(this.ng_nhan_CheckedChanged);
            // 
            // ng_phat
            // 
            appearance163.FontData.UnderlineAsString = "True";
            this.ng_phat.Appearance = appearance163;
            this.ng_phat.Checked = true;
            this.ng_phat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ng_phat.Location = new System.Drawing.Point(1285, 490);
            this.ng_phat.Name = "ng_phat";
            this.ng_phat.Size = new System.Drawing.Size(35, 19);
            this.ng_phat.TabIndex = 190;
            this.ng_phat.Text = "17";
            this.ng_phat.Visible = false;
            this.ng_phat.CheckedChanged += new System.EventHandler(this.ng_phat_CheckedChanged);
            // 
            // tinh_gui
            // 
            appearance4.ForeColor = System.Drawing.Color.MediumBlue;
            appearance4.TextHAlignAsString = "Center";
            this.tinh_gui.Appearance = appearance4;
            this.tinh_gui.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tinh_gui.f_sht_tkhao = "";
            this.tinh_gui.f_tkhao = "";
            this.tinh_gui.gchu = "";
            this.tinh_gui.kt_loc = "/:";
            this.tinh_gui.ktra = "";
            this.tinh_gui.lke = "";
            this.tinh_gui.Location = new System.Drawing.Point(1300, 40);
            this.tinh_gui.Name = "tinh_gui";
            this.tinh_gui.Size = new System.Drawing.Size(44, 21);
            this.tinh_gui.TabIndex = 10;
            this.tinh_gui.ten = "";
            this.tinh_gui.Visible = false;
            this.tinh_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tinh_gui_KeyDown);
            // 
            // lbl20
            // 
            this.lbl20.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl20.Location = new System.Drawing.Point(1258, 45);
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
            this.knoi.Location = new System.Drawing.Point(656, 18);
            this.knoi.Name = "knoi";
            this.knoi.Size = new System.Drawing.Size(111, 21);
            this.knoi.TabIndex = 4;
            this.knoi.ValueMember = "ma";
            this.knoi.Visible = false;
            // 
            // lbl_knoi
            // 
            this.lbl_knoi.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_knoi.Location = new System.Drawing.Point(604, 18);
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
            this.chk_dtac.Location = new System.Drawing.Point(1097, 7);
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
            this.ultraLabel8.Location = new System.Drawing.Point(293, 22);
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
            appearance167.BackColor = System.Drawing.SystemColors.Window;
            appearance167.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ten_ctu.DisplayLayout.Appearance = appearance167;
            this.ten_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ten_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance168.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance168.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance168.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance168.BorderColor = System.Drawing.SystemColors.Window;
            this.ten_ctu.DisplayLayout.GroupByBox.Appearance = appearance168;
            appearance169.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ten_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance169;
            this.ten_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance170.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance170.BackColor2 = System.Drawing.SystemColors.Control;
            appearance170.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance170.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ten_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance170;
            this.ten_ctu.DisplayLayout.MaxColScrollRegions = 1;
            this.ten_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance171.BackColor = System.Drawing.SystemColors.Window;
            appearance171.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ten_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance171;
            appearance172.BackColor = System.Drawing.SystemColors.Highlight;
            appearance172.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ten_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance172;
            this.ten_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ten_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance173.BackColor = System.Drawing.SystemColors.Window;
            this.ten_ctu.DisplayLayout.Override.CardAreaAppearance = appearance173;
            appearance174.BorderColor = System.Drawing.Color.Silver;
            appearance174.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ten_ctu.DisplayLayout.Override.CellAppearance = appearance174;
            this.ten_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ten_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance175.BackColor = System.Drawing.SystemColors.Control;
            appearance175.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance175.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance175.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance175.BorderColor = System.Drawing.SystemColors.Window;
            this.ten_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance175;
            appearance176.TextHAlignAsString = "Left";
            this.ten_ctu.DisplayLayout.Override.HeaderAppearance = appearance176;
            this.ten_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ten_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance177.BackColor = System.Drawing.SystemColors.Window;
            appearance177.BorderColor = System.Drawing.Color.Silver;
            this.ten_ctu.DisplayLayout.Override.RowAppearance = appearance177;
            this.ten_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance178.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ten_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance178;
            this.ten_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ten_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ten_ctu.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ten_ctu.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ten_ctu.kieu = null;
            this.ten_ctu.Location = new System.Drawing.Point(863, 17);
            this.ten_ctu.Name = "ten_ctu";
            this.ten_ctu.Size = new System.Drawing.Size(111, 22);
            this.ten_ctu.TabIndex = 9;
            this.ten_ctu.ten = "";
            this.ten_ctu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ten_ctu_KeyDown);
            this.ten_ctu.Leave += new System.EventHandler(this.ten_ctu_Leave);
            // 
            // dr_dchi
            // 
            appearance179.BackColor = System.Drawing.SystemColors.Window;
            appearance179.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_dchi.DisplayLayout.Appearance = appearance179;
            this.dr_dchi.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.dr_dchi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_dchi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance180.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance180.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance180.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance180.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.GroupByBox.Appearance = appearance180;
            appearance181.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_dchi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance181;
            this.dr_dchi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance182.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance182.BackColor2 = System.Drawing.SystemColors.Control;
            appearance182.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance182.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_dchi.DisplayLayout.GroupByBox.PromptAppearance = appearance182;
            this.dr_dchi.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.dr_dchi.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_dchi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance183.BackColor = System.Drawing.SystemColors.Window;
            appearance183.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_dchi.DisplayLayout.Override.ActiveCellAppearance = appearance183;
            appearance184.BackColor = System.Drawing.SystemColors.Highlight;
            appearance184.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_dchi.DisplayLayout.Override.ActiveRowAppearance = appearance184;
            this.dr_dchi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_dchi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance185.BackColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.Override.CardAreaAppearance = appearance185;
            appearance186.BorderColor = System.Drawing.Color.Silver;
            appearance186.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_dchi.DisplayLayout.Override.CellAppearance = appearance186;
            this.dr_dchi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_dchi.DisplayLayout.Override.CellPadding = 0;
            appearance187.BackColor = System.Drawing.SystemColors.Control;
            appearance187.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance187.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance187.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance187.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.Override.GroupByRowAppearance = appearance187;
            appearance188.TextHAlignAsString = "Left";
            this.dr_dchi.DisplayLayout.Override.HeaderAppearance = appearance188;
            this.dr_dchi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dr_dchi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance189.BackColor = System.Drawing.SystemColors.Window;
            appearance189.BorderColor = System.Drawing.Color.Silver;
            this.dr_dchi.DisplayLayout.Override.RowAppearance = appearance189;
            this.dr_dchi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance190.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_dchi.DisplayLayout.Override.TemplateAddRowAppearance = appearance190;
            this.dr_dchi.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_dchi.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_dchi.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_dchi.DisplayMember = "dchi";
            this.dr_dchi.DropDownSearchMethod = Infragistics.Win.UltraWinGrid.DropDownSearchMethod.Linear;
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
            // gr_lke
            // 
            this.gr_lke.DataSource = this.ultraDataSource1;
            appearance191.BackColor = System.Drawing.SystemColors.Window;
            appearance191.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_lke.DisplayLayout.Appearance = appearance191;
        }
    }
}
