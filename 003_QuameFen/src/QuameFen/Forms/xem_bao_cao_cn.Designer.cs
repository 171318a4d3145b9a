using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuameFen.Forms
{
	public partial class xem_bao_cao_cn : fnhap
	{
		private IContainer components;

		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;

		private Infragistics.Win.Misc.UltraLabel lbl7;

		private CheckBox chk_tg;

		private CheckBox chk_tt;

		private Infragistics.Win.Misc.UltraLabel lbl_mau;

		private Infragistics.Win.Misc.UltraButton btn_excel;

		private TextBox ret_tinh;

		private TextBox ret_ma_kh;

		private Infragistics.Win.Misc.UltraButton ultraButton2;

		private Infragistics.Win.Misc.UltraButton tt_ct;

		private UltraGrid gr_bc37;

		private Infragistics.Win.Misc.UltraLabel lbl5;

		private Infragistics.Win.Misc.UltraLabel lbl4;

		private MaskedTextBox ngay_c;

		private MaskedTextBox ngay_d;

		private Infragistics.Win.Misc.UltraLabel lbl3;

		private Infragistics.Win.Misc.UltraLabel lbl2;

		private Infragistics.Win.Misc.UltraButton ultraButton1;

		private Infragistics.Win.Misc.UltraLabel lbl1;

		private DR_nhapE gio;

		private DR_nhapE kvuc;

		private DR_nhapE dr_mau;

		private ma tui_so;

		private Infragistics.Win.Misc.UltraLabel lbl8;

		private DR_nhapE dich_vu;

		private Infragistics.Win.Misc.UltraLabel lbl9;

		private DR_nhapE loai_bp;

		private Infragistics.Win.Misc.UltraLabel lbl10;

		private Infragistics.Win.Misc.UltraPanel ultraPanel1;

		private ma tinh;

		private UltraToolTipManager ultraToolTipManager1;

		private kieu loai_dt;

		private DR_nhapE giao_hang;

		private DR_nhapW ma_kh;

		private DR_nhapW ma_dtac;

		private Infragistics.Win.Misc.UltraLabel lbl11;

		private DR_nhapW ma_dt;

		private Label lbl13;

		private Infragistics.Win.Misc.UltraLabel lbl15;

		private DR_nhapW ma_cbo;

		private Infragistics.Win.Misc.UltraLabel lbl16;

		private ma noi_den;

		private Infragistics.Win.Misc.UltraLabel lbl17;

		private ma so_bke;

		private ma ma_nv;

		private Infragistics.Win.Misc.UltraLabel lbl18;

		private Infragistics.Win.Misc.UltraLabel lbl19;

		private Infragistics.Win.Misc.UltraLabel lbl20;

		private ma dvu;

		private CheckBox chk_khtong;

		private Infragistics.Win.Misc.UltraLabel lbl21;

		private DR_nhapE trang_thai;

		private Infragistics.Win.Misc.UltraLabel lbl22;

		private DR_nhapE l_bc;

		private CheckBox chk_kh_moi;

		private CheckBox chk_tct;

		private DR_nhapW tinh_den;

		private DR_nhapW ma_kh_moi;

		private Infragistics.Win.Misc.UltraLabel lbl23;

		private DR_nhapW dr_doitac;
		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_dvi");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("chuyen_thu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_so");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_f");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
			Infragistics.Win.UltraWinDataSource.UltraDataRow ultraDataRow = new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0]);
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_dvi");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chuyen_thu");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_so");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_f");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("K-Khách hàng;C-Cán bộ;D-Đơn vị", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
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
			Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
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
			Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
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
			this.gr_bc37 = new UltraGrid();
			this.lbl5 = new Infragistics.Win.Misc.UltraLabel();
			this.lbl4 = new Infragistics.Win.Misc.UltraLabel();
			this.ngay_c = new MaskedTextBox();
			this.ngay_d = new MaskedTextBox();
			this.lbl3 = new Infragistics.Win.Misc.UltraLabel();
			this.lbl2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			this.lbl1 = new Infragistics.Win.Misc.UltraLabel();
			this.gio = new DR_nhapE();
			this.kvuc = new DR_nhapE();
			this.dr_mau = new DR_nhapE();
			this.tui_so = new ma();
			this.lbl8 = new Infragistics.Win.Misc.UltraLabel();
			this.dich_vu = new DR_nhapE();
			this.lbl9 = new Infragistics.Win.Misc.UltraLabel();
			this.loai_bp = new DR_nhapE();
			this.lbl10 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.tinh = new ma();
			this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.loai_dt = new kieu();
			this.giao_hang = new DR_nhapE();
			this.ma_kh = new DR_nhapW();
			this.ma_dtac = new DR_nhapW();
			this.lbl11 = new Infragistics.Win.Misc.UltraLabel();
			this.ma_dt = new DR_nhapW();
			this.lbl13 = new System.Windows.Forms.Label();
			this.lbl15 = new Infragistics.Win.Misc.UltraLabel();
			this.ma_cbo = new DR_nhapW();
			this.lbl16 = new Infragistics.Win.Misc.UltraLabel();
			this.noi_den = new ma();
			this.lbl17 = new Infragistics.Win.Misc.UltraLabel();
			this.so_bke = new ma();
			this.ma_nv = new ma();
			this.lbl18 = new Infragistics.Win.Misc.UltraLabel();
			this.lbl19 = new Infragistics.Win.Misc.UltraLabel();
			this.lbl20 = new Infragistics.Win.Misc.UltraLabel();
			this.dvu = new ma();
			this.chk_khtong = new System.Windows.Forms.CheckBox();
			this.lbl21 = new Infragistics.Win.Misc.UltraLabel();
			this.trang_thai = new DR_nhapE();
			this.lbl22 = new Infragistics.Win.Misc.UltraLabel();
			this.l_bc = new DR_nhapE();
			this.chk_kh_moi = new System.Windows.Forms.CheckBox();
			this.chk_tct = new System.Windows.Forms.CheckBox();
			this.tinh_den = new DR_nhapW();
			this.ma_kh_moi = new DR_nhapW();
			this.lbl23 = new Infragistics.Win.Misc.UltraLabel();
			this.dr_doitac = new DR_nhapW();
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

			// ultraDataSource1
			ultraDataSource1.Band.Columns.AddRange(new object[] {
			ultraDataColumn,
			ultraDataColumn2,
			ultraDataColumn3,
			ultraDataColumn4,
			ultraDataColumn5,
			ultraDataColumn6,
			ultraDataColumn7,
			ultraDataColumn8,
			ultraDataColumn9});
			ultraDataSource1.Rows.AddRange(new object[] {
			ultraDataRow});

			// lbl7
			lbl7.Location = new System.Drawing.Point(8, 32);
			lbl7.Name = "lbl7";
			lbl7.Size = new System.Drawing.Size(83, 23);
			lbl7.TabIndex = 152;
			lbl7.Text = "Giờ bay";
			lbl7.Visible = false;

			// chk_tg
			chk_tg.AutoSize = true;
			chk_tg.Location = new System.Drawing.Point(273, 322);
			chk_tg.Name = "chk_tg";
			chk_tg.Size = new System.Drawing.Size(92, 17);
			chk_tg.TabIndex = 11;
			chk_tg.Text = "Tỷ giá hiện tại";
			chk_tg.UseVisualStyleBackColor = true;
			chk_tg.Visible = false;

			// chk_tt
			chk_tt.AutoSize = true;
			chk_tt.Location = new System.Drawing.Point(57, 280);
			chk_tt.Name = "chk_tt";
			chk_tt.Size = new System.Drawing.Size(120, 17);
			chk_tt.TabIndex = 10;
			chk_tt.Text = "Bill chưa thanh toán";
			chk_tt.UseVisualStyleBackColor = true;
			chk_tt.Visible = false;
			chk_tt.CheckedChanged += new System.EventHandler(this.chk_tt_CheckedChanged);

			// lbl_mau
			lbl_mau.Location = new System.Drawing.Point(7, 254);
			lbl_mau.Name = "lbl_mau";
			lbl_mau.Size = new System.Drawing.Size(60, 23);
			lbl_mau.TabIndex = 150;
			lbl_mau.Text = "Mẫu";
			lbl_mau.Visible = false;

			// btn_excel
			btn_excel.Location = new System.Drawing.Point(188, 322);
			btn_excel.Name = "btn_excel";
			btn_excel.Size = new System.Drawing.Size(70, 23);
			btn_excel.TabIndex = 13;
			btn_excel.Text = "Excel";
			btn_excel.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
			btn_excel.Visible = false;
			btn_excel.Click += new System.EventHandler(this.btn_excel_Click);

			// ret_tinh
			ret_tinh.Location = new System.Drawing.Point(447, 124);
			ret_tinh.Name = "ret_tinh";
			ret_tinh.Size = new System.Drawing.Size(100, 20);
			ret_tinh.TabIndex = 147;
			ret_tinh.Visible = false;

			// ret_ma_kh
			ret_ma_kh.Location = new System.Drawing.Point(447, 150);
			ret_ma_kh.Name = "ret_ma_kh";
			ret_ma_kh.Size = new System.Drawing.Size(100, 20);
			ret_ma_kh.TabIndex = 146;
			ret_ma_kh.Visible = false;
			ret_ma_kh.TextChanged += new System.EventHandler(this.ret_ma_kh_TextChanged);

			// ultraButton2
			ultraButton2.Location = new System.Drawing.Point(12, 350);
			ultraButton2.Name = "ultraButton2";
			ultraButton2.Size = new System.Drawing.Size(64, 23);
			ultraButton2.TabIndex = 78;
			ultraButton2.Text = "Lưu";
			ultraButton2.Visible = false;
			ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);

			// tt_ct
			tt_ct.Location = new System.Drawing.Point(81, 350);
			tt_ct.Name = "tt_ct";
			tt_ct.Size = new System.Drawing.Size(48, 23);
			tt_ct.TabIndex = 77;
			tt_ct.Text = "Thông tin";
			tt_ct.Visible = false;
			tt_ct.Click += new System.EventHandler(this.tt_ct_Click);

			// gr_bc37
			gr_bc37.DataSource = ultraDataSource1;
			appearance.BackColor = System.Drawing.SystemColors.Window;
			appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			gr_bc37.DisplayLayout.Appearance = appearance;

			ultraGridColumn.Header.VisiblePosition = 0;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn7.Header.VisiblePosition = 6;
			ultraGridColumn8.Header.VisiblePosition = 7;
			ultraGridColumn9.Header.VisiblePosition = 8;
			ultraGridBand.Columns.AddRange(new object[] {
			ultraGridColumn,
			ultraGridColumn2,
			ultraGridColumn3,
			ultraGridColumn4,
			ultraGridColumn5,
			ultraGridColumn6,
			ultraGridColumn7,
			ultraGridColumn8,
			ultraGridColumn9});
			gr_bc37.DisplayLayout.BandsSerializer.Add(ultraGridBand);
			gr_bc37.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			gr_bc37.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			gr_bc37.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			gr_bc37.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			gr_bc37.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			gr_bc37.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			gr_bc37.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			gr_bc37.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			gr_bc37.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			gr_bc37.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			gr_bc37.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			gr_bc37.DisplayLayout.Override.CellAppearance = appearance8;
			gr_bc37.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			gr_bc37.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			gr_bc37.DisplayLayout.Override.HeaderAppearance = appearance10;
			gr_bc37.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			gr_bc37.DisplayLayout.Override.RowAppearance = appearance11;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			gr_bc37.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			gr_bc37.Location = new System.Drawing.Point(12, 353);
			gr_bc37.Name = "gr_bc37";
			gr_bc37.Size = new System.Drawing.Size(207, 83);
			gr_bc37.TabIndex = 76;
			gr_bc37.Visible = false;

			// lbl5
			lbl5.Location = new System.Drawing.Point(208, 73);
			lbl5.Name = "lbl5";
			lbl5.Size = new System.Drawing.Size(83, 23);
			lbl5.TabIndex = 74;
			lbl5.Text = "Mã đối tác";

			// lbl4
			lbl4.Location = new System.Drawing.Point(9, 78);
			lbl4.Name = "lbl4";
			lbl4.Size = new System.Drawing.Size(83, 23);
			lbl4.TabIndex = 72;
			lbl4.Text = "Mã KH";

			// ngay_c
			ngay_c.Location = new System.Drawing.Point(266, 46);
			ngay_c.Mask = "00/00/0000";
			ngay_c.Name = "ngay_c";
			ngay_c.Size = new System.Drawing.Size(98, 20);
			ngay_c.TabIndex = 2;
			ngay_c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			ngay_c.ValidatingType = typeof(System.DateTime);

			// ngay_d
			ngay_d.Location = new System.Drawing.Point(56, 46);
			ngay_d.Mask = "00/00/0000";
			ngay_d.Name = "ngay_d";
			ngay_d.Size = new System.Drawing.Size(107, 20);
			ngay_d.TabIndex = 1;
			ngay_d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			ngay_d.ValidatingType = typeof(System.DateTime);

			// lbl3
			lbl3.Location = new System.Drawing.Point(207, 46);
			lbl3.Name = "lbl3";
			lbl3.Size = new System.Drawing.Size(72, 23);
			lbl3.TabIndex = 67;
			lbl3.Text = "Đến ngày";

			// lbl2
			lbl2.Location = new System.Drawing.Point(9, 46);
			lbl2.Name = "lbl2";
			lbl2.Size = new System.Drawing.Size(89, 23);
			lbl2.TabIndex = 65;
			lbl2.Text = "Từ ngày";

			// ultraButton1
			ultraButton1.Location = new System.Drawing.Point(111, 322);
			ultraButton1.Name = "ultraButton1";
			ultraButton1.Size = new System.Drawing.Size(70, 23);
			ultraButton1.TabIndex = 12;
			ultraButton1.Text = "Xem ";
			ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);

			// lbl1
			appearance13.TextHAlignAsString = "Center";
			lbl1.Appearance = appearance13;
			lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lbl1.Location = new System.Drawing.Point(9, 1);
			lbl1.Name = "lbl1";
			lbl1.Size = new System.Drawing.Size(354, 23);
			lbl1.TabIndex = 53;
			lbl1.Text = "Xem báo cáo";
			lbl1.Click += new System.EventHandler(this.lbl1_Click);

			// gio
			gio.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			gio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			valueListItem.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem.DataValue = "";
			valueListItem.DisplayText = "Toàn bộ";
			valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem2.DataValue = "1";
			valueListItem2.DisplayText = "16h";
			valueListItem3.DataValue = "2";
			valueListItem3.DisplayText = "18h";
			valueListItem4.DataValue = "3";
			valueListItem4.DisplayText = "21h";
			gio.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem,
			valueListItem2,
			valueListItem3,
			valueListItem4});
			gio.kieu = null;
			gio.Location = new System.Drawing.Point(57, 31);
			gio.Name = "gio";
			gio.Size = new System.Drawing.Size(107, 25);
			gio.TabIndex = 3;
			gio.ten = "";
			gio.Visible = false;

			// kvuc
			kvuc.DisplayMember = "";
			kvuc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			kvuc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			valueListItem5.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem5.DataValue = "1";
			valueListItem5.DisplayText = "Toàn bộ";
			valueListItem6.DataValue = "2";
			valueListItem6.DisplayText = "Trong nước";
			valueListItem7.DataValue = "3";
			valueListItem7.DisplayText = "Quốc tế";
			kvuc.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem5,
			valueListItem6,
			valueListItem7});
			kvuc.kieu = null;
			kvuc.Location = new System.Drawing.Point(266, 95);
			kvuc.Name = "kvuc";
			kvuc.Size = new System.Drawing.Size(100, 25);
			kvuc.TabIndex = 4;
			kvuc.ten = "";

			// dr_mau
			dr_mau.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			dr_mau.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			valueListItem8.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem8.DataValue = "";
			valueListItem8.DisplayText = "Bản kê";
			valueListItem9.DataValue = "1";
			valueListItem9.DisplayText = "Bản kê người nhận, COD";
			valueListItem10.DataValue = "2";
			valueListItem10.DisplayText = "Bản kê quận/huyện";
			dr_mau.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem8,
			valueListItem9,
			valueListItem10});
			dr_mau.kieu = null;
			dr_mau.Location = new System.Drawing.Point(56, 245);
			dr_mau.Name = "dr_mau";
			dr_mau.Size = new System.Drawing.Size(308, 25);
			dr_mau.TabIndex = 9;
			dr_mau.ten = "";
			dr_mau.Visible = false;

			// tui_so
			appearance14.ForeColor = System.Drawing.Color.MediumBlue;
			appearance14.TextHAlignAsString = "Center";
			tui_so.Appearance = appearance14;
			tui_so.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			tui_so.f_sht_tkhao = "";
			tui_so.f_tkhao = "";
			tui_so.gchu = "";
			tui_so.kt_loc = "/:";
			tui_so.ktra = "";
			tui_so.lke = "";
			tui_so.Location = new System.Drawing.Point(268, 72);
			tui_so.Name = "tui_so";
			tui_so.Size = new System.Drawing.Size(98, 21);
			tui_so.TabIndex = 4;
			tui_so.ten = "";

			// lbl8
			lbl8.Location = new System.Drawing.Point(9, 7);
			lbl8.Name = "lbl8";
			lbl8.Size = new System.Drawing.Size(83, 23);
			lbl8.TabIndex = 154;
			lbl8.Text = "Nơi đến";
			lbl8.Visible = false;

			// dich_vu
			dich_vu.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			dich_vu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			valueListItem11.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem11.DataValue = "";
			valueListItem11.DisplayText = "Toàn bộ";
			valueListItem12.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem12.DataValue = "1";
			valueListItem12.DisplayText = "Bay nhanh";
			valueListItem13.DataValue = "2";
			valueListItem13.DisplayText = "Bay đảm bảo";
			valueListItem14.DataValue = "3";
			valueListItem14.DisplayText = "Bay thường";
			dich_vu.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem11,
			valueListItem12,
			valueListItem13,
			valueListItem14});
			dich_vu.kieu = null;
			dich_vu.Location = new System.Drawing.Point(267, 2);
			dich_vu.Name = "dich_vu";
			dich_vu.Size = new System.Drawing.Size(100, 25);
			dich_vu.TabIndex = 2;
			dich_vu.ten = "";
			dich_vu.Visible = false;

			// lbl9
			lbl9.Location = new System.Drawing.Point(207, 9);
			lbl9.Name = "lbl9";
			lbl9.Size = new System.Drawing.Size(83, 23);
			lbl9.TabIndex = 156;
			lbl9.Text = "Dịch vụ";
			lbl9.Visible = false;

			// loai_bp
			loai_bp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			loai_bp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			loai_bp.kieu = null;
			loai_bp.Location = new System.Drawing.Point(267, 32);
			loai_bp.Name = "loai_bp";
			loai_bp.Size = new System.Drawing.Size(98, 25);
			loai_bp.TabIndex = 4;
			loai_bp.ten = "";
			loai_bp.Visible = false;

			// lbl10
			lbl10.Location = new System.Drawing.Point(207, 32);
			lbl10.Name = "lbl10";
			lbl10.Size = new System.Drawing.Size(83, 23);
			lbl10.TabIndex = 158;
			lbl10.Text = "Sản phẩm";
			lbl10.Visible = false;

			// ultraPanel1.ClientArea
			ultraPanel1.ClientArea.Controls.Add(this.tinh);
			ultraPanel1.ClientArea.Controls.Add(this.lbl8);
			ultraPanel1.ClientArea.Controls.Add(this.gio);
			ultraPanel1.ClientArea.Controls.Add(this.dich_vu);
			ultraPanel1.ClientArea.Controls.Add(this.lbl9);
			ultraPanel1.ClientArea.Controls.Add(this.loai_bp);
			ultraPanel1.ClientArea.Controls.Add(this.lbl10);
			ultraPanel1.ClientArea.Controls.Add(this.lbl7);

			// ultraPanel1
			ultraPanel1.Location = new System.Drawing.Point(-1, 180);
			ultraPanel1.Name = "ultraPanel1";
			ultraPanel1.Size = new System.Drawing.Size(367, 59);
			ultraPanel1.TabIndex = 8;

			// tinh
			appearance15.ForeColor = System.Drawing.Color.MediumBlue;
			appearance15.TextHAlignAsString = "Center";
			tinh.Appearance = appearance15;
			tinh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			tinh.f_sht_tkhao = "";
			tinh.f_tkhao = "";
			tinh.gchu = "";
			tinh.kt_loc = "/:";
			tinh.ktra = "";
			tinh.lke = "";
			tinh.Location = new System.Drawing.Point(58, 5);
			tinh.Name = "tinh";
			tinh.Size = new System.Drawing.Size(106, 21);
			tinh.TabIndex = 1;
			tinh.ten = "";
			tinh.Visible = false;

			// ultraToolTipManager1
			ultraToolTipManager1.ContainingControl = this;

			// loai_dt
			appearance16.TextHAlignAsString = "Center";
			loai_dt.Appearance = appearance16;
			loai_dt.lke = "K;C;D";
			loai_dt.Location = new System.Drawing.Point(57, 71);
			loai_dt.Name = "loai_dt";
			loai_dt.Size = new System.Drawing.Size(22, 21);
			loai_dt.TabIndex = 5;
			loai_dt.Tag = 0;
			loai_dt.ten = "";
			loai_dt.Text = "K";
			ultraToolTipInfo.ToolTipText = "K-Khách hàng;C-Cán bộ;D-Đơn vị";
			ultraToolTipManager1.SetUltraToolTip(this.loai_dt, ultraToolTipInfo);
			loai_dt.ValueChanged += new System.EventHandler(this.loai_dt_ValueChanged);

			// giao_hang
			giao_hang.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			giao_hang.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			valueListItem15.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem15.DataValue = "1";
			valueListItem15.DisplayText = "Văn phòng";
			valueListItem16.DataValue = "2";
			valueListItem16.DisplayText = "Sân bay";
			valueListItem17.DataValue = "3";
			valueListItem17.DisplayText = "Địa chỉ kh";
			giao_hang.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem15,
			valueListItem16,
			valueListItem17});
			giao_hang.kieu = null;
			giao_hang.Location = new System.Drawing.Point(267, 70);
			giao_hang.Name = "giao_hang";
			giao_hang.Size = new System.Drawing.Size(100, 25);
			giao_hang.TabIndex = 7;
			giao_hang.ten = "";
			giao_hang.Visible = false;

			// ma_kh
			ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			appearance18.BackColor = System.Drawing.SystemColors.Window;
			appearance18.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			ma_kh.DisplayLayout.Appearance = appearance18;
			ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance19.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance19.BorderColor = System.Drawing.SystemColors.Window;
			ma_kh.DisplayLayout.GroupByBox.Appearance = appearance19;
			appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
			ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance20;
			ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance21.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance21.BackColor2 = System.Drawing.SystemColors.Control;
			appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
			ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance21;
			ma_kh.DisplayLayout.MaxColScrollRegions = 1;
			ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
			appearance22.BackColor = System.Drawing.SystemColors.Window;
			appearance22.ForeColor = System.Drawing.SystemColors.ControlText;
			ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance22;
			appearance23.BackColor = System.Drawing.SystemColors.Highlight;
			appearance23.ForeColor = System.Drawing.SystemColors.HighlightText;
			ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance23;
			ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance24.BackColor = System.Drawing.SystemColors.Window;
			ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance24;
			appearance25.BorderColor = System.Drawing.Color.Silver;
			appearance25.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			ma_kh.DisplayLayout.Override.CellAppearance = appearance25;
			ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			ma_kh.DisplayLayout.Override.CellPadding = 0;
			appearance26.BackColor = System.Drawing.SystemColors.Control;
			appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance26.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance26.BorderColor = System.Drawing.SystemColors.Window;
			ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance26;
			appearance27.TextHAlignAsString = "Left";
			ma_kh.DisplayLayout.Override.HeaderAppearance = appearance27;
			ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance28.BackColor = System.Drawing.SystemColors.Window;
			appearance28.BorderColor = System.Drawing.Color.Silver;
			ma_kh.DisplayLayout.Override.RowAppearance = appearance28;
			ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance29.BackColor = System.Drawing.SystemColors.ControlLight;
			ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance29;
			ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			ma_kh.kieu = null;
			ma_kh.Location = new System.Drawing.Point(57, 71);
			ma_kh.Name = "ma_kh";
			ma_kh.Size = new System.Drawing.Size(106, 22);
			ma_kh.TabIndex = 3;
			ma_kh.ten = "";
			ma_kh.Leave += new System.EventHandler(this.ma_kh_Leave);

			// ma_dtac
			ma_dtac.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ma_dtac.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			appearance30.BackColor = System.Drawing.SystemColors.Window;
			appearance30.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			ma_dtac.DisplayLayout.Appearance = appearance30;
			ma_dtac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			ma_dtac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance31.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance31.BorderColor = System.Drawing.SystemColors.Window;
			ma_dtac.DisplayLayout.GroupByBox.Appearance = appearance31;
			appearance32.ForeColor = System.Drawing.SystemColors.GrayText;
			ma_dtac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance32;
			ma_dtac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance33.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance33.BackColor2 = System.Drawing.SystemColors.Control;
			appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance33.ForeColor = System.Drawing.SystemColors.GrayText;
			ma_dtac.DisplayLayout.GroupByBox.PromptAppearance = appearance33;
			ma_dtac.DisplayLayout.MaxColScrollRegions = 1;
			ma_dtac.DisplayLayout.MaxRowScrollRegions = 1;
			appearance34.BackColor = System.Drawing.SystemColors.Window;
			appearance34.ForeColor = System.Drawing.SystemColors.ControlText;
			ma_dtac.DisplayLayout.Override.ActiveCellAppearance = appearance34;
			appearance35.BackColor = System.Drawing.SystemColors.Highlight;
			appearance35.ForeColor = System.Drawing.SystemColors.HighlightText;
			ma_dtac.DisplayLayout.Override.ActiveRowAppearance = appearance35;
			ma_dtac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			ma_dtac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance36.BackColor = System.Drawing.SystemColors.Window;
			ma_dtac.DisplayLayout.Override.CardAreaAppearance = appearance36;
			appearance37.BorderColor = System.Drawing.Color.Silver;
			appearance37.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			ma_dtac.DisplayLayout.Override.CellAppearance = appearance37;
			ma_dtac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			ma_dtac.DisplayLayout.Override.CellPadding = 0;
			appearance38.BackColor = System.Drawing.SystemColors.Control;
			appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance38.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance38.BorderColor = System.Drawing.SystemColors.Window;
			ma_dtac.DisplayLayout.Override.GroupByRowAppearance = appearance38;
			appearance39.TextHAlignAsString = "Left";
			ma_dtac.DisplayLayout.Override.HeaderAppearance = appearance39;
			ma_dtac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			ma_dtac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance40.BackColor = System.Drawing.SystemColors.Window;
			appearance40.BorderColor = System.Drawing.Color.Silver;
			ma_dtac.DisplayLayout.Override.RowAppearance = appearance40;
			ma_dtac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance41.BackColor = System.Drawing.SystemColors.ControlLight;
			ma_dtac.DisplayLayout.Override.TemplateAddRowAppearance = appearance41;
			ma_dtac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			ma_dtac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			ma_dtac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			ma_dtac.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			ma_dtac.kieu = null;
			ma_dtac.Location = new System.Drawing.Point(57, 71);
			ma_dtac.Name = "ma_dtac";
			ma_dtac.Size = new System.Drawing.Size(106, 22);
			ma_dtac.TabIndex = 5;
			ma_dtac.ten = "";
			ma_dtac.Visible = false;
			ma_dtac.Leave += new System.EventHandler(this.ma_dtac_Leave);

			// lbl11
			lbl11.Location = new System.Drawing.Point(13, 73);
			lbl11.Name = "lbl11";
			lbl11.Size = new System.Drawing.Size(43, 19);
			lbl11.TabIndex = 152;
			lbl11.Text = "Mã đt";
			lbl11.Visible = false;

			// ma_dt
			ma_dt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ma_dt.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			appearance42.BackColor = System.Drawing.SystemColors.Window;
			appearance42.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			ma_dt.DisplayLayout.Appearance = appearance42;
			ma_dt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			ma_dt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance43.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance43.BorderColor = System.Drawing.SystemColors.Window;
			ma_dt.DisplayLayout.GroupByBox.Appearance = appearance43;
			appearance44.ForeColor = System.Drawing.SystemColors.GrayText;
			ma_dt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance44;
			ma_dt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance45.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance45.BackColor2 = System.Drawing.SystemColors.Control;
			appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance45.ForeColor = System.Drawing.SystemColors.GrayText;
			ma_dt.DisplayLayout.GroupByBox.PromptAppearance = appearance45;
			ma_dt.DisplayLayout.MaxColScrollRegions = 1;
			ma_dt.DisplayLayout.MaxRowScrollRegions = 1;
			appearance46.BackColor = System.Drawing.SystemColors.Window;
			appearance46.ForeColor = System.Drawing.SystemColors.ControlText;
			ma_dt.DisplayLayout.Override.ActiveCellAppearance = appearance46;
			appearance47.BackColor = System.Drawing.SystemColors.Highlight;
			appearance47.ForeColor = System.Drawing.SystemColors.HighlightText;
			ma_dt.DisplayLayout.Override.ActiveRowAppearance = appearance47;
			ma_dt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			ma_dt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance48.BackColor = System.Drawing.SystemColors.Window;
			ma_dt.DisplayLayout.Override.CardAreaAppearance = appearance48;
			appearance49.BorderColor = System.Drawing.Color.Silver;
			appearance49.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			ma_dt.DisplayLayout.Override.CellAppearance = appearance49;
			ma_dt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			ma_dt.DisplayLayout.Override.CellPadding = 0;
			appearance50.BackColor = System.Drawing.SystemColors.Control;
			appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance50.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance50.BorderColor = System.Drawing.SystemColors.Window;
			ma_dt.DisplayLayout.Override.GroupByRowAppearance = appearance50;
			appearance51.TextHAlignAsString = "Left";
			ma_dt.DisplayLayout.Override.HeaderAppearance = appearance51;
			ma_dt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			ma_dt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance52.BackColor = System.Drawing.SystemColors.Window;
			appearance52.BorderColor = System.Drawing.Color.Silver;
			ma_dt.DisplayLayout.Override.RowAppearance = appearance52;
			ma_dt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance53.BackColor = System.Drawing.SystemColors.ControlLight;
			ma_dt.DisplayLayout.Override.TemplateAddRowAppearance = appearance53;
			ma_dt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			ma_dt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			ma_dt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			ma_dt.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			ma_dt.kieu = null;
			ma_dt.Location = new System.Drawing.Point(79, 71);
			ma_dt.Name = "ma_dt";
			ma_dt.Size = new System.Drawing.Size(84, 22);
			ma_dt.TabIndex = 6;
			ma_dt.ten = "";
			ma_dt.Visible = false;
			ma_dt.Leave += new System.EventHandler(this.ma_dt_Leave);

			// lbl13
			lbl13.AutoSize = true;
			lbl13.Location = new System.Drawing.Point(57, 91);
			lbl13.Name = "lbl13";
			lbl13.Size = new System.Drawing.Size(0, 13);
			lbl13.TabIndex = 156;

			// lbl15
			lbl15.Location = new System.Drawing.Point(15, 75);
			lbl15.Name = "lbl15";
			lbl15.Size = new System.Drawing.Size(43, 19);
			lbl15.TabIndex = 158;
			lbl15.Text = "Mã CN";
			lbl15.Visible = false;

			// ma_cbo
			ma_cbo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ma_cbo.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			appearance54.BackColor = System.Drawing.SystemColors.Window;
			appearance54.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			ma_cbo.DisplayLayout.Appearance = appearance54;
			ma_cbo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			ma_cbo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance55.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance55.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance55.BorderColor = System.Drawing.SystemColors.Window;
			ma_cbo.DisplayLayout.GroupByBox.Appearance = appearance55;
			appearance56.ForeColor = System.Drawing.SystemColors.GrayText;
			ma_cbo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance56;
			ma_cbo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance57.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance57.BackColor2 = System.Drawing.SystemColors.Control;
			appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance57.ForeColor = System.Drawing.SystemColors.GrayText;
			ma_cbo.DisplayLayout.GroupByBox.PromptAppearance = appearance57;
			ma_cbo.DisplayLayout.MaxColScrollRegions = 1;
			ma_cbo.DisplayLayout.MaxRowScrollRegions = 1;
			appearance58.BackColor = System.Drawing.SystemColors.Window;
			appearance58.ForeColor = System.Drawing.SystemColors.ControlText;
			ma_cbo.DisplayLayout.Override.ActiveCellAppearance = appearance58;
			appearance59.BackColor = System.Drawing.SystemColors.Highlight;
			appearance59.ForeColor = System.Drawing.SystemColors.HighlightText;
			ma_cbo.DisplayLayout.Override.ActiveRowAppearance = appearance59;
			ma_cbo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			ma_cbo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance60.BackColor = System.Drawing.SystemColors.Window;
			ma_cbo.DisplayLayout.Override.CardAreaAppearance = appearance60;
			appearance61.BorderColor = System.Drawing.Color.Silver;
			appearance61.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			ma_cbo.DisplayLayout.Override.CellAppearance = appearance61;
			ma_cbo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			ma_cbo.DisplayLayout.Override.CellPadding = 0;
			appearance62.BackColor = System.Drawing.SystemColors.Control;
			appearance62.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance62.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance62.BorderColor = System.Drawing.SystemColors.Window;
			ma_cbo.DisplayLayout.Override.GroupByRowAppearance = appearance62;
			appearance63.TextHAlignAsString = "Left";
			ma_cbo.DisplayLayout.Override.HeaderAppearance = appearance63;
			ma_cbo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			ma_cbo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance64.BackColor = System.Drawing.SystemColors.Window;
			appearance64.BorderColor = System.Drawing.Color.Silver;
			ma_cbo.DisplayLayout.Override.RowAppearance = appearance64;
			ma_cbo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance65.BackColor = System.Drawing.SystemColors.ControlLight;
			ma_cbo.DisplayLayout.Override.TemplateAddRowAppearance = appearance65;
			ma_cbo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			ma_cbo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			ma_cbo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			ma_cbo.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			ma_cbo.kieu = null;
			ma_cbo.Location = new System.Drawing.Point(56, 127);
			ma_cbo.Name = "ma_cbo";
			ma_cbo.Size = new System.Drawing.Size(106, 22);
			ma_cbo.TabIndex = 159;
			ma_cbo.ten = "";
			ma_cbo.Visible = false;
			ma_cbo.Leave += new System.EventHandler(this.ma_cbo_Leave);

			// lbl16
			lbl16.Location = new System.Drawing.Point(7, 129);
			lbl16.Name = "lbl16";
			lbl16.Size = new System.Drawing.Size(47, 20);
			lbl16.TabIndex = 160;
			lbl16.Text = "Mã CBO";
			lbl16.Visible = false;
			lbl16.Click += new System.EventHandler(this.lbl16_Click);

			// noi_den
			appearance66.ForeColor = System.Drawing.Color.MediumBlue;
			appearance66.TextHAlignAsString = "Center";
			noi_den.Appearance = appearance66;
			noi_den.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			noi_den.f_sht_tkhao = "";
			noi_den.f_tkhao = "";
			noi_den.gchu = "";
			noi_den.kt_loc = "/:";
			noi_den.ktra = "";
			noi_den.lke = "";
			noi_den.Location = new System.Drawing.Point(56, 74);
			noi_den.Name = "noi_den";
			noi_den.Size = new System.Drawing.Size(106, 21);
			noi_den.TabIndex = 161;
			noi_den.ten = "";
			noi_den.Visible = false;

			// lbl17
			lbl17.Location = new System.Drawing.Point(79, 23);
			lbl17.Name = "lbl17";
			lbl17.Size = new System.Drawing.Size(47, 20);
			lbl17.TabIndex = 162;
			lbl17.Text = "Số BKE";
			lbl17.Visible = false;

			// so_bke
			appearance67.ForeColor = System.Drawing.Color.MediumBlue;
			appearance67.TextHAlignAsString = "Center";
			so_bke.Appearance = appearance67;
			so_bke.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			so_bke.f_sht_tkhao = "";
			so_bke.f_tkhao = "";
			so_bke.gchu = "";
			so_bke.kt_loc = "/:";
			so_bke.ktra = "";
			so_bke.lke = "";
			so_bke.Location = new System.Drawing.Point(132, 19);
			so_bke.Name = "so_bke";
			so_bke.Size = new System.Drawing.Size(158, 21);
			so_bke.TabIndex = 163;
			so_bke.ten = "";
			so_bke.Visible = false;

			// ma_nv
			appearance68.ForeColor = System.Drawing.Color.MediumBlue;
			appearance68.TextHAlignAsString = "Center";
			ma_nv.Appearance = appearance68;
			ma_nv.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			ma_nv.f_sht_tkhao = "";
			ma_nv.f_tkhao = "";
			ma_nv.gchu = "";
			ma_nv.kt_loc = "/:";
			ma_nv.ktra = "";
			ma_nv.lke = "";
			ma_nv.Location = new System.Drawing.Point(57, 99);
			ma_nv.Name = "ma_nv";
			ma_nv.Size = new System.Drawing.Size(106, 21);
			ma_nv.TabIndex = 164;
			ma_nv.ten = "";
			ma_nv.Visible = false;

			// lbl18
			lbl18.AccessibleDescription = "";
			lbl18.Location = new System.Drawing.Point(9, 103);
			lbl18.Name = "lbl18";
			lbl18.Size = new System.Drawing.Size(47, 20);
			lbl18.TabIndex = 165;
			lbl18.Text = "N.viên";
			lbl18.Visible = false;

			// lbl19
			lbl19.AccessibleDescription = "";
			lbl19.Location = new System.Drawing.Point(211, 97);
			lbl19.Name = "lbl19";
			lbl19.Size = new System.Drawing.Size(47, 20);
			lbl19.TabIndex = 166;
			lbl19.Text = "Khu vực";

			// lbl20
			lbl20.AccessibleDescription = "";
			lbl20.Location = new System.Drawing.Point(9, 152);
			lbl20.Name = "lbl20";
			lbl20.Size = new System.Drawing.Size(47, 20);
			lbl20.TabIndex = 168;
			lbl20.Text = "D.Vụ";
			lbl20.Visible = false;

			// dvu
			appearance69.ForeColor = System.Drawing.Color.MediumBlue;
			appearance69.TextHAlignAsString = "Center";
			dvu.Appearance = appearance69;
			dvu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			dvu.f_sht_tkhao = "";
			dvu.f_tkhao = "";
			dvu.gchu = "";
			dvu.kt_loc = "/:";
			dvu.ktra = "";
			dvu.lke = "";
			dvu.Location = new System.Drawing.Point(57, 152);
			dvu.Name = "dvu";
			dvu.Size = new System.Drawing.Size(41, 21);
			dvu.TabIndex = 167;
			dvu.ten = "";
			dvu.Visible = false;

			// chk_khtong
			chk_khtong.AutoSize = true;
			chk_khtong.Location = new System.Drawing.Point(211, 278);
			chk_khtong.Name = "chk_khtong";
			chk_khtong.Size = new System.Drawing.Size(134, 17);
			chk_khtong.TabIndex = 169;
			chk_khtong.Text = "Tổng hợp KH cấp dưới";
			chk_khtong.UseVisualStyleBackColor = true;
			chk_khtong.Visible = false;

			// lbl21
			lbl21.AccessibleDescription = "";
			lbl21.Location = new System.Drawing.Point(211, 126);
			lbl21.Name = "lbl21";
			lbl21.Size = new System.Drawing.Size(61, 20);
			lbl21.TabIndex = 171;
			lbl21.Text = "Trạng thái";

			// trang_thai
			trang_thai.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			trang_thai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			valueListItem18.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem18.DataValue = "0";
			valueListItem18.DisplayText = "Toàn bộ";
			valueListItem19.DataValue = "2";
			valueListItem19.DisplayText = "Đang đi phát";
			valueListItem20.DataValue = "3";
			valueListItem20.DisplayText = "Phát thành công";
			valueListItem21.DataValue = "4";
			valueListItem21.DisplayText = "Chuyển hoàn";
			trang_thai.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem18,
			valueListItem19,
			valueListItem20,
			valueListItem21});
			trang_thai.kieu = null;
			trang_thai.Location = new System.Drawing.Point(267, 123);
			trang_thai.Name = "trang_thai";
			trang_thai.Size = new System.Drawing.Size(100, 25);
			trang_thai.TabIndex = 170;
			trang_thai.ten = "";

			// lbl22
			lbl22.AccessibleDescription = "";
			lbl22.Location = new System.Drawing.Point(9, 102);
			lbl22.Name = "lbl22";
			lbl22.Size = new System.Drawing.Size(47, 20);
			lbl22.TabIndex = 172;
			lbl22.Text = "Nhóm";
			lbl22.Visible = false;

			// l_bc
			l_bc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			l_bc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			valueListItem22.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem22.DataValue = "0";
			valueListItem22.DisplayText = "Theo ngày";
			valueListItem23.DataValue = "1";
			valueListItem23.DisplayText = "Theo tháng";
			l_bc.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem22,
			valueListItem23});
			l_bc.kieu = null;
			l_bc.Location = new System.Drawing.Point(57, 101);
			l_bc.Name = "l_bc";
			l_bc.Size = new System.Drawing.Size(105, 25);
			l_bc.TabIndex = 173;
			l_bc.ten = "";

			// chk_kh_moi
			chk_kh_moi.AutoSize = true;
			chk_kh_moi.Location = new System.Drawing.Point(208, 98);
			chk_kh_moi.Name = "chk_kh_moi";
			chk_kh_moi.Size = new System.Drawing.Size(155, 17);
			chk_kh_moi.TabIndex = 174;
			chk_kh_moi.Text = "Doanh thu khách hàng mới";
			chk_kh_moi.UseVisualStyleBackColor = true;
			chk_kh_moi.Visible = false;

			// chk_tct
			chk_tct.AutoSize = true;
			chk_tct.Location = new System.Drawing.Point(56, 303);
			chk_tct.Name = "chk_tct";
			chk_tct.Size = new System.Drawing.Size(116, 17);
			chk_tct.TabIndex = 175;
			chk_tct.Text = "Xem toàn hệ thống";
			chk_tct.UseVisualStyleBackColor = true;
			chk_tct.Visible = false;

			// tinh_den
			tinh_den.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			tinh_den.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			appearance70.BackColor = System.Drawing.SystemColors.Window;
			appearance70.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			tinh_den.DisplayLayout.Appearance = appearance70;
			tinh_den.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			tinh_den.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance71.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance71.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance71.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance71.BorderColor = System.Drawing.SystemColors.Window;
			tinh_den.DisplayLayout.GroupByBox.Appearance = appearance71;
			appearance72.ForeColor = System.Drawing.SystemColors.GrayText;
			tinh_den.DisplayLayout.GroupByBox.BandLabelAppearance = appearance72;
			tinh_den.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance73.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance73.BackColor2 = System.Drawing.SystemColors.Control;
			appearance73.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance73.ForeColor = System.Drawing.SystemColors.GrayText;
			tinh_den.DisplayLayout.GroupByBox.PromptAppearance = appearance73;
			tinh_den.DisplayLayout.MaxColScrollRegions = 1;
			tinh_den.DisplayLayout.MaxRowScrollRegions = 1;
			appearance74.BackColor = System.Drawing.SystemColors.Window;
			appearance74.ForeColor = System.Drawing.SystemColors.ControlText;
			tinh_den.DisplayLayout.Override.ActiveCellAppearance = appearance74;
			appearance75.BackColor = System.Drawing.SystemColors.Highlight;
			appearance75.ForeColor = System.Drawing.SystemColors.HighlightText;
			tinh_den.DisplayLayout.Override.ActiveRowAppearance = appearance75;
			tinh_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			tinh_den.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance76.BackColor = System.Drawing.SystemColors.Window;
			tinh_den.DisplayLayout.Override.CardAreaAppearance = appearance76;
			appearance77.BorderColor = System.Drawing.Color.Silver;
			appearance77.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			tinh_den.DisplayLayout.Override.CellAppearance = appearance77;
			tinh_den.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			tinh_den.DisplayLayout.Override.CellPadding = 0;
			appearance78.BackColor = System.Drawing.SystemColors.Control;
			appearance78.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance78.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance78.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance78.BorderColor = System.Drawing.SystemColors.Window;
			tinh_den.DisplayLayout.Override.GroupByRowAppearance = appearance78;
			appearance79.TextHAlignAsString = "Left";
			tinh_den.DisplayLayout.Override.HeaderAppearance = appearance79;
			tinh_den.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			tinh_den.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance80.BackColor = System.Drawing.SystemColors.Window;
			appearance80.BorderColor = System.Drawing.Color.Silver;
			tinh_den.DisplayLayout.Override.RowAppearance = appearance80;
			tinh_den.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance81.BackColor = System.Drawing.SystemColors.ControlLight;
			tinh_den.DisplayLayout.Override.TemplateAddRowAppearance = appearance81;
			tinh_den.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			tinh_den.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			tinh_den.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			tinh_den.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			tinh_den.kieu = null;
			tinh_den.Location = new System.Drawing.Point(55, 73);
			tinh_den.Name = "tinh_den";
			tinh_den.Size = new System.Drawing.Size(107, 22);
			tinh_den.TabIndex = 176;
			tinh_den.ten = "";
			tinh_den.Visible = false;

			// ma_kh_moi
			ma_kh_moi.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ma_kh_moi.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			appearance82.BackColor = System.Drawing.SystemColors.Window;
			appearance82.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			ma_kh_moi.DisplayLayout.Appearance = appearance82;
			ma_kh_moi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			ma_kh_moi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance83.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance83.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance83.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance83.BorderColor = System.Drawing.SystemColors.Window;
			ma_kh_moi.DisplayLayout.GroupByBox.Appearance = appearance83;
			appearance84.ForeColor = System.Drawing.SystemColors.GrayText;
			ma_kh_moi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance84;
			ma_kh_moi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance85.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance85.BackColor2 = System.Drawing.SystemColors.Control;
			appearance85.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance85.ForeColor = System.Drawing.SystemColors.GrayText;
			ma_kh_moi.DisplayLayout.GroupByBox.PromptAppearance = appearance85;
			ma_kh_moi.DisplayLayout.MaxColScrollRegions = 1;
			ma_kh_moi.DisplayLayout.MaxRowScrollRegions = 1;
			appearance86.BackColor = System.Drawing.SystemColors.Window;
			appearance86.ForeColor = System.Drawing.SystemColors.ControlText;
			ma_kh_moi.DisplayLayout.Override.ActiveCellAppearance = appearance86;
			appearance87.BackColor = System.Drawing.SystemColors.Highlight;
			appearance87.ForeColor = System.Drawing.SystemColors.HighlightText;
			ma_kh_moi.DisplayLayout.Override.ActiveRowAppearance = appearance87;
			ma_kh_moi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			ma_kh_moi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance88.BackColor = System.Drawing.SystemColors.Window;
			ma_kh_moi.DisplayLayout.Override.CardAreaAppearance = appearance88;
			appearance89.BorderColor = System.Drawing.Color.Silver;
			appearance89.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			ma_kh_moi.DisplayLayout.Override.CellAppearance = appearance89;
			ma_kh_moi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			ma_kh_moi.DisplayLayout.Override.CellPadding = 0;
			appearance90.BackColor = System.Drawing.SystemColors.Control;
			appearance90.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance90.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance90.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance90.BorderColor = System.Drawing.SystemColors.Window;
			ma_kh_moi.DisplayLayout.Override.GroupByRowAppearance = appearance90;
			appearance91.TextHAlignAsString = "Left";
			ma_kh_moi.DisplayLayout.Override.HeaderAppearance = appearance91;
			ma_kh_moi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			ma_kh_moi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance92.BackColor = System.Drawing.SystemColors.Window;
			appearance92.BorderColor = System.Drawing.Color.Silver;
			ma_kh_moi.DisplayLayout.Override.RowAppearance = appearance92;
			ma_kh_moi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance93.BackColor = System.Drawing.SystemColors.ControlLight;
			ma_kh_moi.DisplayLayout.Override.TemplateAddRowAppearance = appearance93;
			ma_kh_moi.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			ma_kh_moi.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			ma_kh_moi.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			ma_kh_moi.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			ma_kh_moi.kieu = null;
			ma_kh_moi.Location = new System.Drawing.Point(261, 124);
			ma_kh_moi.Name = "ma_kh_moi";
			ma_kh_moi.Size = new System.Drawing.Size(106, 22);
			ma_kh_moi.TabIndex = 177;
			ma_kh_moi.ten = "";
			ma_kh_moi.Leave += new System.EventHandler(this.ma_kh_moi_Leave);

			// lbl23
			lbl23.AccessibleDescription = "";
			lbl23.Location = new System.Drawing.Point(197, 124);
			lbl23.Name = "lbl23";
			lbl23.Size = new System.Drawing.Size(61, 20);
			lbl23.TabIndex = 178;
			lbl23.Text = "Ma KH";
			lbl23.Visible = false;

			// dr_doitac
			appearance94.BackColor = System.Drawing.SystemColors.Window;
			appearance94.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			dr_doitac.DisplayLayout.Appearance = appearance94;
			dr_doitac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			dr_doitac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance95.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance95.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance95.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance95.BorderColor = System.Drawing.SystemColors.Window;
			dr_doitac.DisplayLayout.GroupByBox.Appearance = appearance95;
			appearance96.ForeColor = System.Drawing.SystemColors.GrayText;
			dr_doitac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance96;
			dr_doitac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance97.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance97.BackColor2 = System.Drawing.SystemColors.Control;
			appearance97.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance97.ForeColor = System.Drawing.SystemColors.GrayText;
			dr_doitac.DisplayLayout.GroupByBox.PromptAppearance = appearance97;
			dr_doitac.DisplayLayout.MaxColScrollRegions = 1;
			dr_doitac.DisplayLayout.MaxRowScrollRegions = 1;
			appearance98.BackColor = System.Drawing.SystemColors.Window;
			appearance98.ForeColor = System.Drawing.SystemColors.ControlText;
			dr_doitac.DisplayLayout.Override.ActiveCellAppearance = appearance98;
			appearance99.BackColor = System.Drawing.SystemColors.Highlight;
			appearance99.ForeColor = System.Drawing.SystemColors.HighlightText;
			dr_doitac.DisplayLayout.Override.ActiveRowAppearance = appearance99;
			dr_doitac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			dr_doitac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance100.BackColor = System.Drawing.SystemColors.Window;
			dr_doitac.DisplayLayout.Override.CardAreaAppearance = appearance100;
			appearance101.BorderColor = System.Drawing.Color.Silver;
			appearance101.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			dr_doitac.DisplayLayout.Override.CellAppearance = appearance101;
			dr_doitac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			dr_doitac.DisplayLayout.Override.CellPadding = 0;
			appearance102.BackColor = System.Drawing.SystemColors.Control;
			appearance102.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance102.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance102.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance102.BorderColor = System.Drawing.SystemColors.Window;
			dr_doitac.DisplayLayout.Override.GroupByRowAppearance = appearance102;
			appearance103.TextHAlignAsString = "Left";
			dr_doitac.DisplayLayout.Override.HeaderAppearance = appearance103;
			dr_doitac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			dr_doitac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance104.BackColor = System.Drawing.SystemColors.Window;
			appearance104.BorderColor = System.Drawing.Color.Silver;
			dr_doitac.DisplayLayout.Override.RowAppearance = appearance104;
			dr_doitac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance105.BackColor = System.Drawing.SystemColors.ControlLight;
			dr_doitac.DisplayLayout.Override.TemplateAddRowAppearance = appearance105;
			dr_doitac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			dr_doitac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			dr_doitac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			dr_doitac.kieu = null;
			dr_doitac.Location = new System.Drawing.Point(267, 71);
			dr_doitac.Name = "dr_doitac";
			dr_doitac.Size = new System.Drawing.Size(100, 22);
			dr_doitac.TabIndex = 179;
			dr_doitac.ten = "";
			dr_doitac.Visible = false;

			// this
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(415, 432);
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
	}
}
