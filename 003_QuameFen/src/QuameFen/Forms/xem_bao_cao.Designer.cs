namespace QuameFen.Forms
{
    partial class xem_bao_cao
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("chuyen_thu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_so");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_f");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chuyen_thu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_so");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_f");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("K-Khách hàng;C-Cán bộ;D-Đơn vị", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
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
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.lbl7 = new Infragistics.Win.Misc.UltraLabel();
            this.chk_tg = new System.Windows.Forms.CheckBox();
            this.chk_tt = new System.Windows.Forms.CheckBox();
            this.lbl_mau = new Infragistics.Win.Misc.UltraLabel();
            this.btn_excel = new Infragistics.Win.Misc.UltraButton();
            this.ret_tinh = new System.Windows.Forms.TextBox();
            this.ret_ma_kh = new System.Windows.Forms.TextBox();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.tt_ct = new Infragistics.Win.Misc.UltraButton();
            this.gr_bc37 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lbl5 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl4 = new Infragistics.Win.Misc.UltraLabel();
            this.ngay_c = new System.Windows.Forms.MaskedTextBox();
            this.ngay_d = new System.Windows.Forms.MaskedTextBox();
            this.lbl3 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.lbl1 = new Infragistics.Win.Misc.UltraLabel();
            this.gio = new Cthuvien.DR_nhapE();
            this.kvuc = new Cthuvien.DR_nhapE();
            this.dr_mau = new Cthuvien.DR_nhapE();
            this.tui_so = new Cthuvien.ma();
            this.lbl8 = new Infragistics.Win.Misc.UltraLabel();
            this.dich_vu = new Cthuvien.DR_nhapE();
            this.lbl9 = new Infragistics.Win.Misc.UltraLabel();
            this.loai_bp = new Cthuvien.DR_nhapE();
            this.lbl10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.tinh = new Cthuvien.ma();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.loai_dt = new Cthuvien.kieu();
            this.giao_hang = new Cthuvien.DR_nhapE();
            this.ma_kh = new Cthuvien.DR_nhapW();
            this.ma_dtac = new Cthuvien.DR_nhapW();
            this.lbl11 = new Infragistics.Win.Misc.UltraLabel();
            this.ma_dt = new Cthuvien.DR_nhapW();
            this.lbl13 = new System.Windows.Forms.Label();
            this.lbl15 = new Infragistics.Win.Misc.UltraLabel();
            this.ma_cbo = new Cthuvien.DR_nhapW();
            this.lbl16 = new Infragistics.Win.Misc.UltraLabel();
            this.noi_den = new Cthuvien.ma();
            this.lbl17 = new Infragistics.Win.Misc.UltraLabel();
            this.so_bke = new Cthuvien.ma();
            this.ma_nv = new Cthuvien.ma();
            this.lbl18 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl19 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl20 = new Infragistics.Win.Misc.UltraLabel();
            this.dvu = new Cthuvien.ma();
            this.chk_khtong = new System.Windows.Forms.CheckBox();
            this.lbl21 = new Infragistics.Win.Misc.UltraLabel();
            this.trang_thai = new Cthuvien.DR_nhapE();
            this.lbl22 = new Infragistics.Win.Misc.UltraLabel();
            this.l_bc = new Cthuvien.DR_nhapE();
            this.chk_kh_moi = new System.Windows.Forms.CheckBox();
            this.chk_tct = new System.Windows.Forms.CheckBox();
            this.tinh_den = new Cthuvien.DR_nhapW();
            this.ma_kh_moi = new Cthuvien.DR_nhapW();
            this.lbl23 = new Infragistics.Win.Misc.UltraLabel();
            this.dr_doitac = new Cthuvien.DR_nhapW();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bc37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kvuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_mau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dich_vu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_dt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.giao_hang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_cbo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noi_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_bke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.l_bc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh_moi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_doitac)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9});
            this.ultraDataSource1.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // lbl7
            // 
            this.lbl7.Location = new System.Drawing.Point(8, 32);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(83, 23);
            this.lbl7.TabIndex = 152;
            this.lbl7.Text = "Giờ bay";
            this.lbl7.Visible = false;
            // 
            // chk_tg
            // 
            this.chk_tg.AutoSize = true;
            this.chk_tg.Location = new System.Drawing.Point(273, 322);
            this.chk_tg.Name = "chk_tg";
            this.chk_tg.Size = new System.Drawing.Size(92, 17);
            this.chk_tg.TabIndex = 11;
            this.chk_tg.Text = "Tỷ giá hiện tại";
            this.chk_tg.UseVisualStyleBackColor = true;
            this.chk_tg.Visible = false;
            // 
            // chk_tt
            // 
            this.chk_tt.AutoSize = true;
            this.chk_tt.Location = new System.Drawing.Point(57, 280);
            this.chk_tt.Name = "chk_tt";
            this.chk_tt.Size = new System.Drawing.Size(120, 17);
            this.chk_tt.TabIndex = 10;
            this.chk_tt.Text = "Bill chưa thanh toán";
            this.chk_tt.UseVisualStyleBackColor = true;
            this.chk_tt.Visible = false;
            this.chk_tt.CheckedChanged += new System.EventHandler(this.chk_tt_CheckedChanged);
            // 
            // lbl_mau
            // 
            this.lbl_mau.Location = new System.Drawing.Point(7, 254);
            this.lbl_mau.Name = "lbl_mau";
            this.lbl_mau.Size = new System.Drawing.Size(60, 23);
            this.lbl_mau.TabIndex = 150;
            this.lbl_mau.Text = "Mẫu";
            this.lbl_mau.Visible = false;
            // 
            // btn_excel
            // 
            this.btn_excel.Location = new System.Drawing.Point(188, 322);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(70, 23);
            this.btn_excel.TabIndex = 13;
            this.btn_excel.Text = "Excel";
            this.btn_excel.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.btn_excel.Visible = false;
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // ret_tinh
            // 
            this.ret_tinh.Location = new System.Drawing.Point(447, 124);
            this.ret_tinh.Name = "ret_tinh";
            this.ret_tinh.Size = new System.Drawing.Size(100, 20);
            this.ret_tinh.TabIndex = 147;
            this.ret_tinh.Visible = false;
            // 
            // ret_ma_kh
            // 
            this.ret_ma_kh.Location = new System.Drawing.Point(447, 150);
            this.ret_ma_kh.Name = "ret_ma_kh";
            this.ret_ma_kh.Size = new System.Drawing.Size(100, 20);
            this.ret_ma_kh.TabIndex = 146;
            this.ret_ma_kh.Visible = false;
            this.ret_ma_kh.TextChanged += new System.EventHandler(this.ret_ma_kh_TextChanged);
            // 
            // ultraButton2
            // 
            this.ultraButton2.Location = new System.Drawing.Point(12, 350);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(64, 23);
            this.ultraButton2.TabIndex = 78;
            this.ultraButton2.Text = "Lưu";
            this.ultraButton2.Visible = false;
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // tt_ct
            // 
            this.tt_ct.Location = new System.Drawing.Point(81, 350);
            this.tt_ct.Name = "tt_ct";
            this.tt_ct.Size = new System.Drawing.Size(48, 23);
            this.tt_ct.TabIndex = 77;
            this.tt_ct.Text = "Thông tin";
            this.tt_ct.Visible = false;
            this.tt_ct.Click += new System.EventHandler(this.tt_ct_Click);
            // 
            // gr_bc37
            // 
            this.gr_bc37.DataSource = this.ultraDataSource1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_bc37.DisplayLayout.Appearance = appearance5;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
            this.gr_bc37.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_bc37.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_bc37.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bc37.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bc37.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            this.gr_bc37.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bc37.DisplayLayout.GroupByBox.PromptAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_bc37.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Highlight;
            appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_bc37.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            this.gr_bc37.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_bc37.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            this.gr_bc37.DisplayLayout.Override.CardAreaAppearance = appearance11;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_bc37.DisplayLayout.Override.CellAppearance = appearance12;
            this.gr_bc37.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bc37.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            appearance14.TextHAlignAsString = "Left";
            this.gr_bc37.DisplayLayout.Override.HeaderAppearance = appearance14;
            this.gr_bc37.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.gr_bc37.DisplayLayout.Override.RowAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_bc37.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
            this.gr_bc37.Location = new System.Drawing.Point(12, 353);
            this.gr_bc37.Name = "gr_bc37";
            this.gr_bc37.Size = new System.Drawing.Size(207, 83);
            this.gr_bc37.TabIndex = 76;
            this.gr_bc37.Visible = false;
            // 
            // lbl5
            // 
            this.lbl5.Location = new System.Drawing.Point(208, 73);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(83, 23);
            this.lbl5.TabIndex = 74;
            this.lbl5.Text = "Mã đối tác";
            // 
            // lbl4
            // 
            this.lbl4.Location = new System.Drawing.Point(9, 78);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(83, 23);
            this.lbl4.TabIndex = 72;
            this.lbl4.Text = "Mã KH";
            // 
            // ngay_c
            // 
            this.ngay_c.Location = new System.Drawing.Point(266, 46);
            this.ngay_c.Mask = "00/00/0000";
            this.ngay_c.Name = "ngay_c";
            this.ngay_c.Size = new System.Drawing.Size(98, 20);
            this.ngay_c.TabIndex = 2;
            this.ngay_c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ngay_c.ValidatingType = typeof(System.DateTime);
            // 
            // ngay_d
            // 
            this.ngay_d.Location = new System.Drawing.Point(56, 46);
            this.ngay_d.Mask = "00/00/0000";
            this.ngay_d.Name = "ngay_d";
            this.ngay_d.Size = new System.Drawing.Size(107, 20);
            this.ngay_d.TabIndex = 1;
            this.ngay_d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ngay_d.ValidatingType = typeof(System.DateTime);
            // 
            // lbl3
            // 
            this.lbl3.Location = new System.Drawing.Point(207, 46);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(72, 23);
            this.lbl3.TabIndex = 67;
            this.lbl3.Text = "Đến ngày";
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(9, 46);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(89, 23);
            this.lbl2.TabIndex = 65;
            this.lbl2.Text = "Từ ngày";
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(111, 322);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(70, 23);
            this.ultraButton1.TabIndex = 12;
            this.ultraButton1.Text = "Xem ";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // lbl1
            // 
            appearance18.TextHAlignAsString = "Center";
            this.lbl1.Appearance = appearance18;
            this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.Location = new System.Drawing.Point(9, 1);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(354, 23);
            this.lbl1.TabIndex = 53;
            this.lbl1.Text = "Xem báo cáo";
            this.lbl1.Click += new System.EventHandler(this.lbl1_Click);
            // 
            // gio
            // 
            this.gio.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.gio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem4.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem4.DataValue = "";
            valueListItem4.DisplayText = "Toàn bộ";
            valueListItem5.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem5.DataValue = "1";
            valueListItem5.DisplayText = "16h";
            valueListItem6.DataValue = "2";
            valueListItem6.DisplayText = "18h";
            valueListItem7.DataValue = "3";
            valueListItem7.DisplayText = "21h";
            this.gio.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.gio.kieu = null;
            this.gio.Location = new System.Drawing.Point(57, 31);
            this.gio.Name = "gio";
            this.gio.Size = new System.Drawing.Size(107, 25);
            this.gio.TabIndex = 3;
            this.gio.ten = "";
            this.gio.Visible = false;
            // 
            // kvuc
            // 
            this.kvuc.DisplayMember = "";
            this.kvuc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.kvuc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem8.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem8.DataValue = "1";
            valueListItem8.DisplayText = "Toàn bộ";
            valueListItem9.DataValue = "2";
            valueListItem9.DisplayText = "Trong nước";
            valueListItem10.DataValue = "3";
            valueListItem10.DisplayText = "Quốc tế";
            this.kvuc.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8,
            valueListItem9,
            valueListItem10});
            this.kvuc.kieu = null;
            this.kvuc.Location = new System.Drawing.Point(266, 95);
            this.kvuc.Name = "kvuc";
            this.kvuc.Size = new System.Drawing.Size(100, 25);
            this.kvuc.TabIndex = 4;
            this.kvuc.ten = "";
            // 
            // dr_mau
            // 
            this.dr_mau.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.dr_mau.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem11.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem11.DataValue = "";
            valueListItem11.DisplayText = "Bản kê";
            valueListItem12.DataValue = "1";
            valueListItem12.DisplayText = "Bản kê người nhận, COD";
            valueListItem13.DataValue = "2";
            valueListItem13.DisplayText = "Bản kê quận/huyện";
            this.dr_mau.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem12,
            valueListItem13});
            this.dr_mau.kieu = null;
            this.dr_mau.Location = new System.Drawing.Point(56, 245);
            this.dr_mau.Name = "dr_mau";
            this.dr_mau.Size = new System.Drawing.Size(308, 25);
            this.dr_mau.TabIndex = 9;
            this.dr_mau.ten = "";
            this.dr_mau.Visible = false;
            // 
            // tui_so
            // 
            appearance17.ForeColor = System.Drawing.Color.MediumBlue;
            appearance17.TextHAlignAsString = "Center";
            this.tui_so.Appearance = appearance17;
            this.tui_so.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tui_so.f_sht_tkhao = "";
            this.tui_so.f_tkhao = "";
            this.tui_so.gchu = "";
            this.tui_so.kt_loc = "/:";
            this.tui_so.ktra = "";
            this.tui_so.lke = "";
            this.tui_so.Location = new System.Drawing.Point(268, 72);
            this.tui_so.Name = "tui_so";
            this.tui_so.Size = new System.Drawing.Size(98, 21);
            this.tui_so.TabIndex = 4;
            this.tui_so.ten = "";
            // 
            // lbl8
            // 
            this.lbl8.Location = new System.Drawing.Point(9, 7);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(83, 23);
            this.lbl8.TabIndex = 154;
            this.lbl8.Text = "Nơi đến";
            this.lbl8.Visible = false;
            // 
            // dich_vu
            // 
            this.dich_vu.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.dich_vu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem14.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem14.DataValue = "";
            valueListItem14.DisplayText = "Toàn bộ";
            valueListItem15.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem15.DataValue = "1";
            valueListItem15.DisplayText = "Bay nhanh";
            valueListItem16.DataValue = "2";
            valueListItem16.DisplayText = "Bay đảm bảo";
            valueListItem17.DataValue = "3";
            valueListItem17.DisplayText = "Bay thường";
            this.dich_vu.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17});
            this.dich_vu.kieu = null;
            this.dich_vu.Location = new System.Drawing.Point(267, 2);
            this.dich_vu.Name = "dich_vu";
            this.dich_vu.Size = new System.Drawing.Size(100, 25);
            this.dich_vu.TabIndex = 2;
            this.dich_vu.ten = "";
            this.dich_vu.Visible = false;
            // 
            // lbl9
            // 
            this.lbl9.Location = new System.Drawing.Point(207, 9);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(83, 23);
            this.lbl9.TabIndex = 156;
            this.lbl9.Text = "Dịch vụ";
            this.lbl9.Visible = false;
            // 
            // loai_bp
            // 
            this.loai_bp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.loai_bp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loai_bp.kieu = null;
            this.loai_bp.Location = new System.Drawing.Point(267, 32);
            this.loai_bp.Name = "loai_bp";
            this.loai_bp.Size = new System.Drawing.Size(98, 25);
            this.loai_bp.TabIndex = 4;
            this.loai_bp.ten = "";
            this.loai_bp.Visible = false;
            // 
            // lbl10
            // 
            this.lbl10.Location = new System.Drawing.Point(207, 32);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(83, 23);
            this.lbl10.TabIndex = 158;
            this.lbl10.Text = "Sản phẩm";
            this.lbl10.Visible = false;
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.tinh);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbl8);
            this.ultraPanel1.ClientArea.Controls.Add(this.gio);
            this.ultraPanel1.ClientArea.Controls.Add(this.dich_vu);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbl9);
            this.ultraPanel1.ClientArea.Controls.Add(this.loai_bp);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbl10);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbl7);
            this.ultraPanel1.Location = new System.Drawing.Point(-1, 180);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(367, 59);
            this.ultraPanel1.TabIndex = 8;
            // 
            // tinh
            // 
            appearance20.ForeColor = System.Drawing.Color.MediumBlue;
            appearance20.TextHAlignAsString = "Center";
            this.tinh.Appearance = appearance20;
            this.tinh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tinh.f_sht_tkhao = "";
            this.tinh.f_tkhao = "";
            this.tinh.gchu = "";
            this.tinh.kt_loc = "/:";
            this.tinh.ktra = "";
            this.tinh.lke = "";
            this.tinh.Location = new System.Drawing.Point(58, 5);
            this.tinh.Name = "tinh";
            this.tinh.Size = new System.Drawing.Size(106, 21);
            this.tinh.TabIndex = 1;
            this.tinh.ten = "";
            this.tinh.Visible = false;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // loai_dt
            // 
            appearance21.TextHAlignAsString = "Center";
            this.loai_dt.Appearance = appearance21;
            this.loai_dt.lke = "K;C;D";
            this.loai_dt.Location = new System.Drawing.Point(57, 71);
            this.loai_dt.Name = "loai_dt";
            this.loai_dt.Size = new System.Drawing.Size(22, 21);
            this.loai_dt.TabIndex = 5;
            this.loai_dt.Tag = ((object)(0));
            this.loai_dt.ten = "";
            ultraToolTipInfo1.ToolTipText = "K-Khách hàng;C-Cán bộ;D-Đơn vị";
            this.ultraToolTipManager1.SetUltraToolTip(this.loai_dt, ultraToolTipInfo1);
            this.loai_dt.Text = "K";
            this.loai_dt.ValueChanged += new System.EventHandler(this.loai_dt_ValueChanged);
            // 
            // giao_hang
            // 
            this.giao_hang.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.giao_hang.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem18.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem18.DataValue = "1";
            valueListItem18.DisplayText = "Văn phòng";
            valueListItem19.DataValue = "2";
            valueListItem19.DisplayText = "Sân bay";
            valueListItem20.DataValue = "3";
            valueListItem20.DisplayText = "Địa chỉ kh";
            this.giao_hang.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem18,
            valueListItem19,
            valueListItem20});
            this.giao_hang.kieu = null;
            this.giao_hang.Location = new System.Drawing.Point(267, 70);
            this.giao_hang.Name = "giao_hang";
            this.giao_hang.Size = new System.Drawing.Size(100, 25);
            this.giao_hang.TabIndex = 7;
            this.giao_hang.ten = "";
            this.giao_hang.Visible = false;
            // 
            // ma_kh
            // 
            this.ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh.DisplayLayout.Appearance = appearance22;
            this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance23.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance23;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance24;
            this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance25.BackColor2 = System.Drawing.SystemColors.Control;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance25;
            this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance26;
            appearance27.BackColor = System.Drawing.SystemColors.Highlight;
            appearance27.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance27;
            this.ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance28;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh.DisplayLayout.Override.CellAppearance = appearance29;
            this.ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance30.BackColor = System.Drawing.SystemColors.Control;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance30;
            appearance31.TextHAlignAsString = "Left";
            this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance31;
            this.ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh.DisplayLayout.Override.RowAppearance = appearance32;
            this.ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance33;
            this.ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ma_kh.kieu = null;
            this.ma_kh.Location = new System.Drawing.Point(57, 71);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(106, 22);
            this.ma_kh.TabIndex = 3;
            this.ma_kh.ten = "";
            this.ma_kh.Leave += new System.EventHandler(this.ma_kh_Leave);
            // 
            // ma_dtac
            // 
            this.ma_dtac.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_dtac.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_dtac.DisplayLayout.Appearance = appearance34;
            this.ma_dtac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_dtac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance35.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance35.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance35.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.GroupByBox.Appearance = appearance35;
            appearance36.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance36;
            this.ma_dtac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance37.BackColor2 = System.Drawing.SystemColors.Control;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.PromptAppearance = appearance37;
            this.ma_dtac.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_dtac.DisplayLayout.MaxRowScrollRegions = 1;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_dtac.DisplayLayout.Override.ActiveCellAppearance = appearance38;
            appearance40.BackColor = System.Drawing.SystemColors.Highlight;
            appearance40.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_dtac.DisplayLayout.Override.ActiveRowAppearance = appearance40;
            this.ma_dtac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_dtac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.CardAreaAppearance = appearance41;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            appearance42.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_dtac.DisplayLayout.Override.CellAppearance = appearance42;
            this.ma_dtac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_dtac.DisplayLayout.Override.CellPadding = 0;
            appearance43.BackColor = System.Drawing.SystemColors.Control;
            appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance43.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.GroupByRowAppearance = appearance43;
            appearance44.TextHAlignAsString = "Left";
            this.ma_dtac.DisplayLayout.Override.HeaderAppearance = appearance44;
            this.ma_dtac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_dtac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            this.ma_dtac.DisplayLayout.Override.RowAppearance = appearance45;
            this.ma_dtac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance46.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_dtac.DisplayLayout.Override.TemplateAddRowAppearance = appearance46;
            this.ma_dtac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_dtac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_dtac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_dtac.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ma_dtac.kieu = null;
            this.ma_dtac.Location = new System.Drawing.Point(57, 71);
            this.ma_dtac.Name = "ma_dtac";
            this.ma_dtac.Size = new System.Drawing.Size(106, 22);
            this.ma_dtac.TabIndex = 5;
            this.ma_dtac.ten = "";
            this.ma_dtac.Visible = false;
            this.ma_dtac.Leave += new System.EventHandler(this.ma_dtac_Leave);
            // 
            // lbl11
            // 
            this.lbl11.Location = new System.Drawing.Point(13, 73);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(43, 19);
            this.lbl11.TabIndex = 152;
            this.lbl11.Text = "Mã đt";
            this.lbl11.Visible = false;
            // 
            // ma_dt
            // 
            this.ma_dt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_dt.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_dt.DisplayLayout.Appearance = appearance47;
            this.ma_dt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_dt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance48.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dt.DisplayLayout.GroupByBox.Appearance = appearance48;
            appearance49.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance49;
            this.ma_dt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance50.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance50.BackColor2 = System.Drawing.SystemColors.Control;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dt.DisplayLayout.GroupByBox.PromptAppearance = appearance50;
            this.ma_dt.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_dt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_dt.DisplayLayout.Override.ActiveCellAppearance = appearance51;
            appearance52.BackColor = System.Drawing.SystemColors.Highlight;
            appearance52.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_dt.DisplayLayout.Override.ActiveRowAppearance = appearance52;
            this.ma_dt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_dt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            this.ma_dt.DisplayLayout.Override.CardAreaAppearance = appearance53;
            appearance54.BorderColor = System.Drawing.Color.Silver;
            appearance54.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_dt.DisplayLayout.Override.CellAppearance = appearance54;
            this.ma_dt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_dt.DisplayLayout.Override.CellPadding = 0;
            appearance55.BackColor = System.Drawing.SystemColors.Control;
            appearance55.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance55.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance55.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dt.DisplayLayout.Override.GroupByRowAppearance = appearance55;
            appearance56.TextHAlignAsString = "Left";
            this.ma_dt.DisplayLayout.Override.HeaderAppearance = appearance56;
            this.ma_dt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_dt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.BorderColor = System.Drawing.Color.Silver;
            this.ma_dt.DisplayLayout.Override.RowAppearance = appearance57;
            this.ma_dt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance58.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_dt.DisplayLayout.Override.TemplateAddRowAppearance = appearance58;
            this.ma_dt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_dt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_dt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_dt.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ma_dt.kieu = null;
            this.ma_dt.Location = new System.Drawing.Point(79, 71);
            this.ma_dt.Name = "ma_dt";
            this.ma_dt.Size = new System.Drawing.Size(84, 22);
            this.ma_dt.TabIndex = 6;
            this.ma_dt.ten = "";
            this.ma_dt.Visible = false;
            this.ma_dt.Leave += new System.EventHandler(this.ma_dt_Leave);
            // 
            // lbl13
            // 
            this.lbl13.AutoSize = true;
            this.lbl13.Location = new System.Drawing.Point(57, 91);
            this.lbl13.Name = "lbl13";
            this.lbl13.Size = new System.Drawing.Size(0, 13);
            this.lbl13.TabIndex = 156;
            // 
            // lbl15
            // 
            this.lbl15.Location = new System.Drawing.Point(15, 75);
            this.lbl15.Name = "lbl15";
            this.lbl15.Size = new System.Drawing.Size(43, 19);
            this.lbl15.TabIndex = 158;
            this.lbl15.Text = "Mã CN";
            this.lbl15.Visible = false;
            // 
            // ma_cbo
            // 
            this.ma_cbo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_cbo.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_cbo.DisplayLayout.Appearance = appearance59;
            this.ma_cbo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_cbo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance60.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance60.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance60.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance60.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_cbo.DisplayLayout.GroupByBox.Appearance = appearance60;
            appearance61.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_cbo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance61;
            this.ma_cbo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance62.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance62.BackColor2 = System.Drawing.SystemColors.Control;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance62.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_cbo.DisplayLayout.GroupByBox.PromptAppearance = appearance62;
            this.ma_cbo.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_cbo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            appearance63.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_cbo.DisplayLayout.Override.ActiveCellAppearance = appearance63;
            appearance64.BackColor = System.Drawing.SystemColors.Highlight;
            appearance64.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_cbo.DisplayLayout.Override.ActiveRowAppearance = appearance64;
            this.ma_cbo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_cbo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            this.ma_cbo.DisplayLayout.Override.CardAreaAppearance = appearance65;
            appearance66.BorderColor = System.Drawing.Color.Silver;
            appearance66.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_cbo.DisplayLayout.Override.CellAppearance = appearance66;
            this.ma_cbo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_cbo.DisplayLayout.Override.CellPadding = 0;
            appearance67.BackColor = System.Drawing.SystemColors.Control;
            appearance67.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance67.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance67.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance67.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_cbo.DisplayLayout.Override.GroupByRowAppearance = appearance67;
            appearance68.TextHAlignAsString = "Left";
            this.ma_cbo.DisplayLayout.Override.HeaderAppearance = appearance68;
            this.ma_cbo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_cbo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance69.BackColor = System.Drawing.SystemColors.Window;
            appearance69.BorderColor = System.Drawing.Color.Silver;
            this.ma_cbo.DisplayLayout.Override.RowAppearance = appearance69;
            this.ma_cbo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance70.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_cbo.DisplayLayout.Override.TemplateAddRowAppearance = appearance70;
            this.ma_cbo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_cbo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_cbo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_cbo.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ma_cbo.kieu = null;
            this.ma_cbo.Location = new System.Drawing.Point(56, 127);
            this.ma_cbo.Name = "ma_cbo";
            this.ma_cbo.Size = new System.Drawing.Size(106, 22);
            this.ma_cbo.TabIndex = 159;
            this.ma_cbo.ten = "";
            this.ma_cbo.Visible = false;
            this.ma_cbo.Leave += new System.EventHandler(this.ma_cbo_Leave);
            // 
            // lbl16
            // 
            this.lbl16.Location = new System.Drawing.Point(7, 129);
            this.lbl16.Name = "lbl16";
            this.lbl16.Size = new System.Drawing.Size(47, 20);
            this.lbl16.TabIndex = 160;
            this.lbl16.Text = "Mã CBO";
            this.lbl16.Visible = false;
            this.lbl16.Click += new System.EventHandler(this.lbl16_Click);
            // 
            // noi_den
            // 
            appearance71.ForeColor = System.Drawing.Color.MediumBlue;
            appearance71.TextHAlignAsString = "Center";
            this.noi_den.Appearance = appearance71;
            this.noi_den.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.noi_den.f_sht_tkhao = "";
            this.noi_den.f_tkhao = "";
            this.noi_den.gchu = "";
            this.noi_den.kt_loc = "/:";
            this.noi_den.ktra = "";
            this.noi_den.lke = "";
            this.noi_den.Location = new System.Drawing.Point(56, 74);
            this.noi_den.Name = "noi_den";
            this.noi_den.Size = new System.Drawing.Size(106, 21);
            this.noi_den.TabIndex = 161;
            this.noi_den.ten = "";
            this.noi_den.Visible = false;
            // 
            // lbl17
            // 
            this.lbl17.Location = new System.Drawing.Point(79, 23);
            this.lbl17.Name = "lbl17";
            this.lbl17.Size = new System.Drawing.Size(47, 20);
            this.lbl17.TabIndex = 162;
            this.lbl17.Text = "Số BKE";
            this.lbl17.Visible = false;
            // 
            // so_bke
            // 
            appearance72.ForeColor = System.Drawing.Color.MediumBlue;
            appearance72.TextHAlignAsString = "Center";
            this.so_bke.Appearance = appearance72;
            this.so_bke.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.so_bke.f_sht_tkhao = "";
            this.so_bke.f_tkhao = "";
            this.so_bke.gchu = "";
            this.so_bke.kt_loc = "/:";
            this.so_bke.ktra = "";
            this.so_bke.lke = "";
            this.so_bke.Location = new System.Drawing.Point(132, 19);
            this.so_bke.Name = "so_bke";
            this.so_bke.Size = new System.Drawing.Size(158, 21);
            this.so_bke.TabIndex = 163;
            this.so_bke.ten = "";
            this.so_bke.Visible = false;
            // 
            // ma_nv
            // 
            appearance73.ForeColor = System.Drawing.Color.MediumBlue;
            appearance73.TextHAlignAsString = "Center";
            this.ma_nv.Appearance = appearance73;
            this.ma_nv.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma_nv.f_sht_tkhao = "";
            this.ma_nv.f_tkhao = "";
            this.ma_nv.gchu = "";
            this.ma_nv.kt_loc = "/:";
            this.ma_nv.ktra = "";
            this.ma_nv.lke = "";
            this.ma_nv.Location = new System.Drawing.Point(57, 99);
            this.ma_nv.Name = "ma_nv";
            this.ma_nv.Size = new System.Drawing.Size(106, 21);
            this.ma_nv.TabIndex = 164;
            this.ma_nv.ten = "";
            this.ma_nv.Visible = false;
            // 
            // lbl18
            // 
            this.lbl18.AccessibleDescription = "";
            this.lbl18.Location = new System.Drawing.Point(9, 103);
            this.lbl18.Name = "lbl18";
            this.lbl18.Size = new System.Drawing.Size(47, 20);
            this.lbl18.TabIndex = 165;
            this.lbl18.Text = "N.viên";
            this.lbl18.Visible = false;
            // 
            // lbl19
            // 
            this.lbl19.AccessibleDescription = "";
            this.lbl19.Location = new System.Drawing.Point(211, 97);
            this.lbl19.Name = "lbl19";
            this.lbl19.Size = new System.Drawing.Size(47, 20);
            this.lbl19.TabIndex = 166;
            this.lbl19.Text = "Khu vực";
            // 
            // lbl20
            // 
            this.lbl20.AccessibleDescription = "";
            this.lbl20.Location = new System.Drawing.Point(9, 152);
            this.lbl20.Name = "lbl20";
            this.lbl20.Size = new System.Drawing.Size(47, 20);
            this.lbl20.TabIndex = 168;
            this.lbl20.Text = "D.Vụ";
            this.lbl20.Visible = false;
            // 
            // dvu
            // 
            appearance74.ForeColor = System.Drawing.Color.MediumBlue;
            appearance74.TextHAlignAsString = "Center";
            this.dvu.Appearance = appearance74;
            this.dvu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dvu.f_sht_tkhao = "";
            this.dvu.f_tkhao = "";
            this.dvu.gchu = "";
            this.dvu.kt_loc = "/:";
            this.dvu.ktra = "";
            this.dvu.lke = "";
            this.dvu.Location = new System.Drawing.Point(57, 152);
            this.dvu.Name = "dvu";
            this.dvu.Size = new System.Drawing.Size(41, 21);
            this.dvu.TabIndex = 167;
            this.dvu.ten = "";
            this.dvu.Visible = false;
            // 
            // chk_khtong
            // 
            this.chk_khtong.AutoSize = true;
            this.chk_khtong.Location = new System.Drawing.Point(211, 278);
            this.chk_khtong.Name = "chk_khtong";
            this.chk_khtong.Size = new System.Drawing.Size(134, 17);
            this.chk_khtong.TabIndex = 169;
            this.chk_khtong.Text = "Tổng hợp KH cấp dưới";
            this.chk_khtong.UseVisualStyleBackColor = true;
            this.chk_khtong.Visible = false;
            // 
            // lbl21
            // 
            this.lbl21.AccessibleDescription = "";
            this.lbl21.Location = new System.Drawing.Point(211, 126);
            this.lbl21.Name = "lbl21";
            this.lbl21.Size = new System.Drawing.Size(61, 20);
            this.lbl21.TabIndex = 171;
            this.lbl21.Text = "Trạng thái";
            // 
            // trang_thai
            // 
            this.trang_thai.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.trang_thai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem21.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem21.DataValue = "0";
            valueListItem21.DisplayText = "Toàn bộ";
            valueListItem22.DataValue = "2";
            valueListItem22.DisplayText = "Đang đi phát";
            valueListItem23.DataValue = "3";
            valueListItem23.DisplayText = "Phát thành công";
            valueListItem24.DataValue = "4";
            valueListItem24.DisplayText = "Chuyển hoàn";
            this.trang_thai.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem21,
            valueListItem22,
            valueListItem23,
            valueListItem24});
            this.trang_thai.kieu = null;
            this.trang_thai.Location = new System.Drawing.Point(267, 123);
            this.trang_thai.Name = "trang_thai";
            this.trang_thai.Size = new System.Drawing.Size(100, 25);
            this.trang_thai.TabIndex = 170;
            this.trang_thai.ten = "";
            // 
            // lbl22
            // 
            this.lbl22.AccessibleDescription = "";
            this.lbl22.Location = new System.Drawing.Point(9, 102);
            this.lbl22.Name = "lbl22";
            this.lbl22.Size = new System.Drawing.Size(47, 20);
            this.lbl22.TabIndex = 172;
            this.lbl22.Text = "Nhóm";
            this.lbl22.Visible = false;
            // 
            // l_bc
            // 
            this.l_bc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.l_bc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem25.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem25.DataValue = "0";
            valueListItem25.DisplayText = "Theo ngày";
            valueListItem26.DataValue = "1";
            valueListItem26.DisplayText = "Theo tháng";
            this.l_bc.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem25,
            valueListItem26});
            this.l_bc.kieu = null;
            this.l_bc.Location = new System.Drawing.Point(57, 101);
            this.l_bc.Name = "l_bc";
            this.l_bc.Size = new System.Drawing.Size(105, 25);
            this.l_bc.TabIndex = 173;
            this.l_bc.ten = "";
            // 
            // chk_kh_moi
            // 
            this.chk_kh_moi.AutoSize = true;
            this.chk_kh_moi.Location = new System.Drawing.Point(208, 98);
            this.chk_kh_moi.Name = "chk_kh_moi";
            this.chk_kh_moi.Size = new System.Drawing.Size(155, 17);
            this.chk_kh_moi.TabIndex = 174;
            this.chk_kh_moi.Text = "Doanh thu khách hàng mới";
            this.chk_kh_moi.UseVisualStyleBackColor = true;
            this.chk_kh_moi.Visible = false;
            // 
            // chk_tct
            // 
            this.chk_tct.AutoSize = true;
            this.chk_tct.Location = new System.Drawing.Point(56, 303);
            this.chk_tct.Name = "chk_tct";
            this.chk_tct.Size = new System.Drawing.Size(116, 17);
            this.chk_tct.TabIndex = 175;
            this.chk_tct.Text = "Xem toàn hệ thống";
            this.chk_tct.UseVisualStyleBackColor = true;
            this.chk_tct.Visible = false;
            // 
            // tinh_den
            // 
            this.tinh_den.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.tinh_den.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            appearance77.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.tinh_den.DisplayLayout.Appearance = appearance77;
            this.tinh_den.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tinh_den.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance78.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance78.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance78.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance78.BorderColor = System.Drawing.SystemColors.Window;
            this.tinh_den.DisplayLayout.GroupByBox.Appearance = appearance78;
            appearance79.ForeColor = System.Drawing.SystemColors.GrayText;
            this.tinh_den.DisplayLayout.GroupByBox.BandLabelAppearance = appearance79;
            this.tinh_den.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance80.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance80.BackColor2 = System.Drawing.SystemColors.Control;
            appearance80.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance80.ForeColor = System.Drawing.SystemColors.GrayText;
            this.tinh_den.DisplayLayout.GroupByBox.PromptAppearance = appearance80;
            this.tinh_den.DisplayLayout.MaxColScrollRegions = 1;
            this.tinh_den.DisplayLayout.MaxRowScrollRegions = 1;
            appearance81.BackColor = System.Drawing.SystemColors.Window;
            appearance81.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tinh_den.DisplayLayout.Override.ActiveCellAppearance = appearance81;
            appearance82.BackColor = System.Drawing.SystemColors.Highlight;
            appearance82.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tinh_den.DisplayLayout.Override.ActiveRowAppearance = appearance82;
            this.tinh_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tinh_den.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance83.BackColor = System.Drawing.SystemColors.Window;
            this.tinh_den.DisplayLayout.Override.CardAreaAppearance = appearance83;
            appearance84.BorderColor = System.Drawing.Color.Silver;
            appearance84.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.tinh_den.DisplayLayout.Override.CellAppearance = appearance84;
            this.tinh_den.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.tinh_den.DisplayLayout.Override.CellPadding = 0;
            appearance85.BackColor = System.Drawing.SystemColors.Control;
            appearance85.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance85.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance85.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance85.BorderColor = System.Drawing.SystemColors.Window;
            this.tinh_den.DisplayLayout.Override.GroupByRowAppearance = appearance85;
            appearance86.TextHAlignAsString = "Left";
            this.tinh_den.DisplayLayout.Override.HeaderAppearance = appearance86;
            this.tinh_den.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.tinh_den.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance87.BackColor = System.Drawing.SystemColors.Window;
            appearance87.BorderColor = System.Drawing.Color.Silver;
            this.tinh_den.DisplayLayout.Override.RowAppearance = appearance87;
            this.tinh_den.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance88.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tinh_den.DisplayLayout.Override.TemplateAddRowAppearance = appearance88;
            this.tinh_den.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.tinh_den.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.tinh_den.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.tinh_den.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tinh_den.kieu = null;
            this.tinh_den.Location = new System.Drawing.Point(55, 73);
            this.tinh_den.Name = "tinh_den";
            this.tinh_den.Size = new System.Drawing.Size(107, 22);
            this.tinh_den.TabIndex = 176;
            this.tinh_den.ten = "";
            this.tinh_den.Visible = false;
            // 
            // ma_kh_moi
            // 
            this.ma_kh_moi.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_kh_moi.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance89.BackColor = System.Drawing.SystemColors.Window;
            appearance89.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh_moi.DisplayLayout.Appearance = appearance89;
            this.ma_kh_moi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh_moi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance90.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance90.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance90.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance90.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh_moi.DisplayLayout.GroupByBox.Appearance = appearance90;
            appearance91.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh_moi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance91;
            this.ma_kh_moi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance92.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance92.BackColor2 = System.Drawing.SystemColors.Control;
            appearance92.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance92.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh_moi.DisplayLayout.GroupByBox.PromptAppearance = appearance92;
            this.ma_kh_moi.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh_moi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance93.BackColor = System.Drawing.SystemColors.Window;
            appearance93.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh_moi.DisplayLayout.Override.ActiveCellAppearance = appearance93;
            appearance94.BackColor = System.Drawing.SystemColors.Highlight;
            appearance94.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh_moi.DisplayLayout.Override.ActiveRowAppearance = appearance94;
            this.ma_kh_moi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh_moi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance95.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh_moi.DisplayLayout.Override.CardAreaAppearance = appearance95;
            appearance96.BorderColor = System.Drawing.Color.Silver;
            appearance96.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh_moi.DisplayLayout.Override.CellAppearance = appearance96;
            this.ma_kh_moi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_kh_moi.DisplayLayout.Override.CellPadding = 0;
            appearance97.BackColor = System.Drawing.SystemColors.Control;
            appearance97.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance97.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance97.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance97.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh_moi.DisplayLayout.Override.GroupByRowAppearance = appearance97;
            appearance98.TextHAlignAsString = "Left";
            this.ma_kh_moi.DisplayLayout.Override.HeaderAppearance = appearance98;
            this.ma_kh_moi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_kh_moi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance99.BackColor = System.Drawing.SystemColors.Window;
            appearance99.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh_moi.DisplayLayout.Override.RowAppearance = appearance99;
            this.ma_kh_moi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance100.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh_moi.DisplayLayout.Override.TemplateAddRowAppearance = appearance100;
            this.ma_kh_moi.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh_moi.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh_moi.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh_moi.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ma_kh_moi.kieu = null;
            this.ma_kh_moi.Location = new System.Drawing.Point(261, 124);
            this.ma_kh_moi.Name = "ma_kh_moi";
            this.ma_kh_moi.Size = new System.Drawing.Size(106, 22);
            this.ma_kh_moi.TabIndex = 177;
            this.ma_kh_moi.ten = "";
            this.ma_kh_moi.Leave += new System.EventHandler(this.ma_kh_moi_Leave);
            // 
            // lbl23
            // 
            this.lbl23.AccessibleDescription = "";
            this.lbl23.Location = new System.Drawing.Point(197, 124);
            this.lbl23.Name = "lbl23";
            this.lbl23.Size = new System.Drawing.Size(61, 20);
            this.lbl23.TabIndex = 178;
            this.lbl23.Text = "Ma KH";
            this.lbl23.Visible = false;
            // 
            // dr_doitac
            // 
            appearance101.BackColor = System.Drawing.SystemColors.Window;
            appearance101.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_doitac.DisplayLayout.Appearance = appearance101;
            this.dr_doitac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_doitac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance102.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance102.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance102.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance102.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_doitac.DisplayLayout.GroupByBox.Appearance = appearance102;
            appearance103.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_doitac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance103;
            this.dr_doitac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance104.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance104.BackColor2 = System.Drawing.SystemColors.Control;
            appearance104.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance104.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_doitac.DisplayLayout.GroupByBox.PromptAppearance = appearance104;
            this.dr_doitac.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_doitac.DisplayLayout.MaxRowScrollRegions = 1;
            appearance105.BackColor = System.Drawing.SystemColors.Window;
            appearance105.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_doitac.DisplayLayout.Override.ActiveCellAppearance = appearance105;
            appearance106.BackColor = System.Drawing.SystemColors.Highlight;
            appearance106.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_doitac.DisplayLayout.Override.ActiveRowAppearance = appearance106;
            this.dr_doitac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_doitac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance107.BackColor = System.Drawing.SystemColors.Window;
            this.dr_doitac.DisplayLayout.Override.CardAreaAppearance = appearance107;
            appearance108.BorderColor = System.Drawing.Color.Silver;
            appearance108.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_doitac.DisplayLayout.Override.CellAppearance = appearance108;
            this.dr_doitac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_doitac.DisplayLayout.Override.CellPadding = 0;
            appearance109.BackColor = System.Drawing.SystemColors.Control;
            appearance109.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance109.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance109.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance109.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_doitac.DisplayLayout.Override.GroupByRowAppearance = appearance109;
            appearance110.TextHAlignAsString = "Left";
            this.dr_doitac.DisplayLayout.Override.HeaderAppearance = appearance110;
            this.dr_doitac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_doitac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance111.BackColor = System.Drawing.SystemColors.Window;
            appearance111.BorderColor = System.Drawing.Color.Silver;
            this.dr_doitac.DisplayLayout.Override.RowAppearance = appearance111;
            this.dr_doitac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance112.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_doitac.DisplayLayout.Override.TemplateAddRowAppearance = appearance112;
            this.dr_doitac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_doitac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_doitac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_doitac.kieu = null;
            this.dr_doitac.Location = new System.Drawing.Point(267, 71);
            this.dr_doitac.Name = "dr_doitac";
            this.dr_doitac.Size = new System.Drawing.Size(100, 22);
            this.dr_doitac.TabIndex = 179;
            this.dr_doitac.ten = "";
            this.dr_doitac.Visible = false;
            // 
            // xem_bao_cao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 432);
            this.Controls.Add(this.dr_doitac);
            this.Controls.Add(this.lbl23);
            this.Controls.Add(this.ma_kh_moi);
            this.Controls.Add(this.tinh_den);
            this.Controls.Add(this.chk_tct);
            this.Controls.Add(this.chk_kh_moi);
            this.Controls.Add(this.l_bc);
            this.Controls.Add(this.lbl22);
            this.Controls.Add(this.trang_thai);
            this.Controls.Add(this.lbl21);
            this.Controls.Add(this.chk_khtong);
            this.Controls.Add(this.lbl20);
            this.Controls.Add(this.dvu);
            this.Controls.Add(this.lbl19);
            this.Controls.Add(this.tui_so);
            this.Controls.Add(this.lbl18);
            this.Controls.Add(this.ma_nv);
            this.Controls.Add(this.so_bke);
            this.Controls.Add(this.lbl17);
            this.Controls.Add(this.noi_den);
            this.Controls.Add(this.lbl16);
            this.Controls.Add(this.loai_dt);
            this.Controls.Add(this.ma_dt);
            this.Controls.Add(this.ma_cbo);
            this.Controls.Add(this.lbl15);
            this.Controls.Add(this.lbl13);
            this.Controls.Add(this.lbl11);
            this.Controls.Add(this.ma_dtac);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.giao_hang);
            this.Controls.Add(this.dr_mau);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ngay_d);
            this.Controls.Add(this.kvuc);
            this.Controls.Add(this.chk_tg);
            this.Controls.Add(this.chk_tt);
            this.Controls.Add(this.lbl_mau);
            this.Controls.Add(this.btn_excel);
            this.Controls.Add(this.ret_tinh);
            this.Controls.Add(this.ret_ma_kh);
            this.Controls.Add(this.ultraButton2);
            this.Controls.Add(this.tt_ct);
            this.Controls.Add(this.gr_bc37);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.ngay_c);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.lbl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "xem_bao_cao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xem_bao_cao";
            this.Load += new System.EventHandler(this.xem_bao_cao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bc37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kvuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_mau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dich_vu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_dt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.giao_hang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_cbo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noi_den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_bke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.l_bc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh_moi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_doitac)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
