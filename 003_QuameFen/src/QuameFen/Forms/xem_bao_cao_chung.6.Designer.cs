namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : Cthuvien.fnhap
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dv");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dien_thoai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ppnl");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pttt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_qd");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.None, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phu_phi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ppnl");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pttt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("l_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dv");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Column 0");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phu_phi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ppnl");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pttt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn38 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn39 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("l_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn40 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn42 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn43 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dv");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn44 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Column 0");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bcuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ttoan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ton");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ttoan_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ton_cod");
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
            this.gr_xem_klqd = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gr_cn = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource3 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gr_xem = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.loai_dt = new Cthuvien.kieu();
            this.loai_dtac = new Cthuvien.kieu();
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
            this.gr_dthu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ud_dthu = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.lbltong = new Infragistics.Win.Misc.UltraLabel();
            this.ultraDataSource4 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gr_bp_tinh_ctiet = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource5 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gr_kh_ctiet = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource6 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gr_dtac_ctiet = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraDataSource7 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gr_tt_hdon = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource8 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gr_bc_thu_chi = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gr_dthu_dtac = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource9 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gr_tt_hdon_120 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource10 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraButton4 = new Infragistics.Win.Misc.UltraButton();
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kvuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_mau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dich_vu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_xem_klqd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_cn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_xem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_dt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_dtac)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.gr_dthu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_dthu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bp_tinh_ctiet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_kh_ctiet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_dtac_ctiet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_tt_hdon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bc_thu_chi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_dthu_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_tt_hdon_120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource10)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraDataSource1
            // 
            ultraDataColumn1.DataType = typeof(short);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16,
            ultraDataColumn17,
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21,
            ultraDataColumn22});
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
            this.chk_tt.Location = new System.Drawing.Point(972, 47);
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
            this.lbl_mau.Location = new System.Drawing.Point(580, 52);
            this.lbl_mau.Name = "lbl_mau";
            this.lbl_mau.Size = new System.Drawing.Size(60, 23);
            this.lbl_mau.TabIndex = 150;
            this.lbl_mau.Text = "Mẫu";
            // 
            // btn_excel
            // 
            this.btn_excel.Location = new System.Drawing.Point(524, 95);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(70, 28);
            this.btn_excel.TabIndex = 13;
            this.btn_excel.Text = "Excel";
            this.btn_excel.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.btn_excel.Visible = false;
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // ret_tinh
            // 
            this.ret_tinh.Location = new System.Drawing.Point(527, 283);
            this.ret_tinh.Name = "ret_tinh";
            this.ret_tinh.Size = new System.Drawing.Size(100, 20);
            this.ret_tinh.TabIndex = 147;
            this.ret_tinh.Visible = false;
            // 
            // ret_ma_kh
            // 
            this.ret_ma_kh.Location = new System.Drawing.Point(527, 309);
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
            // lbl5
            // 
            this.lbl5.Location = new System.Drawing.Point(797, 102);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(83, 23);
            this.lbl5.TabIndex = 74;
            this.lbl5.Text = "Tuyến phát";
            // 
            // lbl4
            // 
            this.lbl4.Location = new System.Drawing.Point(377, 50);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(83, 23);
            this.lbl4.TabIndex = 72;
            this.lbl4.Text = "Khách hàng";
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
            this.ultraButton1.Location = new System.Drawing.Point(447, 95);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(70, 28);
            this.ultraButton1.TabIndex = 12;
            this.ultraButton1.Text = "Xem ";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // lbl1
            // 
            appearance4.TextHAlignAsString = "Center";
            this.lbl1.Appearance = appearance4;
            this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.Location = new System.Drawing.Point(447, 12);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(354, 23);
            this.lbl1.TabIndex = 53;
            this.lbl1.Text = "Xem báo cáo";
            this.lbl1.Click += new System.EventHandler(this.lbl1_Click);
            // 
            // gio
            // 
            this.gio.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.gio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = "";
            valueListItem2.DisplayText = "Toàn bộ";
            valueListItem3.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem3.DataValue = "1";
            valueListItem3.DisplayText = "16h";
            valueListItem4.DataValue = "2";
            valueListItem4.DisplayText = "18h";
            valueListItem5.DataValue = "3";
            valueListItem5.DisplayText = "21h";
            this.gio.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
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
            this.kvuc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.kvuc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem6.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem6.DataValue = "1";
            valueListItem6.DisplayText = "Toàn bộ";
            valueListItem7.DataValue = "2";
            valueListItem7.DisplayText = "Trong nước";
            valueListItem8.DataValue = "3";
            valueListItem8.DisplayText = "Quốc tế";
            this.kvuc.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7,
            valueListItem8});
            this.kvuc.kieu = null;
            this.kvuc.Location = new System.Drawing.Point(746, 231);
            this.kvuc.Name = "kvuc";
            this.kvuc.Size = new System.Drawing.Size(100, 25);
            this.kvuc.TabIndex = 4;
            this.kvuc.ten = "";
            // 
            // dr_mau
            // 
            this.dr_mau.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.dr_mau.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem9.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem9.DataValue = "";
            valueListItem9.DisplayText = "Bản kê";
            valueListItem10.DataValue = "1";
            valueListItem10.DisplayText = "Bản kê người nhận, COD";
            valueListItem11.DataValue = "2";
            valueListItem11.DisplayText = "Bản kê quận/huyện";
            this.dr_mau.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem10,
            valueListItem11});
            this.dr_mau.kieu = null;
            this.dr_mau.Location = new System.Drawing.Point(646, 45);
            this.dr_mau.Name = "dr_mau";
            this.dr_mau.Size = new System.Drawing.Size(295, 25);
            this.dr_mau.TabIndex = 9;
            this.dr_mau.ten = "";
            // 
            // tui_so
            // 
            appearance5.ForeColor = System.Drawing.Color.MediumBlue;
            appearance5.TextHAlignAsString = "Center";
            this.tui_so.Appearance = appearance5;
            this.tui_so.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tui_so.f_sht_tkhao = "";
            this.tui_so.f_tkhao = "";
            this.tui_so.gchu = "";
            this.tui_so.kt_loc = "/:";
            this.tui_so.ktra = "";
            this.tui_so.lke = "";
            this.tui_so.Location = new System.Drawing.Point(542, 218);
            this.tui_so.Name = "tui_so";
            this.tui_so.Size = new System.Drawing.Size(98, 21);
            this.tui_so.TabIndex = 4;
            this.tui_so.ten = "";
            // 
            // lbl8
            // 
            this.lbl8.Location = new System.Drawing.Point(16, 25);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(83, 23);
            this.lbl8.TabIndex = 154;
            this.lbl8.Text = "Nơi đến";
            this.lbl8.Visible = false;
            // 
            // dich_vu
            // 
            this.dich_vu.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.dich_vu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem12.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem12.DataValue = "";
            valueListItem12.DisplayText = "Toàn bộ";
            valueListItem13.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem13.DataValue = "1";
            valueListItem13.DisplayText = "Bay nhanh";
            valueListItem14.DataValue = "2";
            valueListItem14.DisplayText = "Bay đảm bảo";
            valueListItem15.DataValue = "3";
            valueListItem15.DisplayText = "Bay thường";
            this.dich_vu.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15});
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
            this.loai_bp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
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
            this.ultraPanel1.Location = new System.Drawing.Point(1231, 646);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(101, 29);
            this.ultraPanel1.TabIndex = 8;
            // 
            // tinh
            // 
            appearance6.ForeColor = System.Drawing.Color.MediumBlue;
            appearance6.TextHAlignAsString = "Center";
            this.tinh.Appearance = appearance6;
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
            // gr_xem_klqd
            // 
            this.gr_xem_klqd.DataSource = this.ultraDataSource2;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_xem_klqd.DisplayLayout.Appearance = appearance7;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 30;
            ultraGridColumn2.Header.Caption = "Ngày gửi";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 71;
            ultraGridColumn3.Header.Caption = "Số bill";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 81;
            ultraGridColumn4.Header.Caption = "Khối lượng";
            ultraGridColumn4.Header.VisiblePosition = 9;
            ultraGridColumn4.Width = 65;
            ultraGridColumn5.Header.Caption = "Cước chính";
            ultraGridColumn5.Header.VisiblePosition = 14;
            ultraGridColumn5.Width = 77;
            ultraGridColumn6.Header.Caption = "Phụ phí";
            ultraGridColumn6.Header.VisiblePosition = 15;
            ultraGridColumn6.Width = 77;
            ultraGridColumn7.Header.Caption = "Ghi chú";
            ultraGridColumn7.Header.VisiblePosition = 20;
            ultraGridColumn7.Width = 97;
            ultraGridColumn8.Header.Caption = "Phòng";
            ultraGridColumn8.Header.VisiblePosition = 4;
            ultraGridColumn8.Width = 50;
            ultraGridColumn9.Header.Caption = "Địa chỉ";
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Width = 78;
            ultraGridColumn10.Header.Caption = "COD";
            ultraGridColumn10.Header.VisiblePosition = 13;
            ultraGridColumn10.Width = 52;
            ultraGridColumn11.Header.Caption = "Tỉnh";
            ultraGridColumn11.Header.VisiblePosition = 6;
            ultraGridColumn11.Width = 67;
            ultraGridColumn12.Header.Caption = "PPNL";
            ultraGridColumn12.Header.VisiblePosition = 16;
            ultraGridColumn12.Width = 59;
            ultraGridColumn13.Header.Caption = "Doanh thu";
            ultraGridColumn13.Header.VisiblePosition = 18;
            ultraGridColumn13.Width = 72;
            ultraGridColumn14.Header.Caption = "PTTT";
            ultraGridColumn14.Header.VisiblePosition = 19;
            ultraGridColumn14.Width = 40;
            ultraGridColumn15.Header.Caption = "VAT";
            ultraGridColumn15.Header.VisiblePosition = 17;
            ultraGridColumn15.Width = 57;
            ultraGridColumn16.Header.Caption = "KLQĐ";
            ultraGridColumn16.Header.VisiblePosition = 10;
            ultraGridColumn17.Header.Caption = "Loại BP";
            ultraGridColumn17.Header.VisiblePosition = 11;
            ultraGridColumn17.Width = 59;
            ultraGridColumn18.Header.Caption = "Mã KH";
            ultraGridColumn18.Header.VisiblePosition = 3;
            ultraGridColumn18.Width = 59;
            ultraGridColumn19.Header.Caption = "H/X";
            ultraGridColumn19.Header.VisiblePosition = 7;
            ultraGridColumn19.Width = 31;
            ultraGridColumn20.Header.Caption = "Tên nhận";
            ultraGridColumn20.Header.VisiblePosition = 5;
            ultraGridColumn20.Width = 74;
            ultraGridColumn21.Header.Caption = "DV";
            ultraGridColumn21.Header.VisiblePosition = 12;
            ultraGridColumn21.Width = 38;
            ultraGridColumn22.Header.VisiblePosition = 21;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22});
            this.gr_xem_klqd.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gr_xem_klqd.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_xem_klqd.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_xem_klqd.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_xem_klqd.DisplayLayout.GroupByBox.Appearance = appearance8;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_xem_klqd.DisplayLayout.GroupByBox.BandLabelAppearance = appearance9;
            this.gr_xem_klqd.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_xem_klqd.DisplayLayout.GroupByBox.PromptAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_xem_klqd.DisplayLayout.Override.ActiveCellAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_xem_klqd.DisplayLayout.Override.ActiveRowAppearance = appearance12;
            this.gr_xem_klqd.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_xem_klqd.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            this.gr_xem_klqd.DisplayLayout.Override.CardAreaAppearance = appearance13;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_xem_klqd.DisplayLayout.Override.CellAppearance = appearance14;
            this.gr_xem_klqd.DisplayLayout.Override.CellPadding = 0;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_xem_klqd.DisplayLayout.Override.GroupByRowAppearance = appearance15;
            appearance16.TextHAlignAsString = "Left";
            this.gr_xem_klqd.DisplayLayout.Override.HeaderAppearance = appearance16;
            this.gr_xem_klqd.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            this.gr_xem_klqd.DisplayLayout.Override.RowAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_xem_klqd.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            this.gr_xem_klqd.Location = new System.Drawing.Point(21, 130);
            this.gr_xem_klqd.Name = "gr_xem_klqd";
            this.gr_xem_klqd.Size = new System.Drawing.Size(1346, 448);
            this.gr_xem_klqd.TabIndex = 184;
            this.gr_xem_klqd.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_xem_klqd.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gr_xem_klqd.Visible = false;
            // 
            // ultraDataSource2
            // 
            ultraDataColumn23.DataType = typeof(short);
            ultraDataColumn24.DataType = typeof(System.DateTime);
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25,
            ultraDataColumn26,
            ultraDataColumn27,
            ultraDataColumn28,
            ultraDataColumn29,
            ultraDataColumn30,
            ultraDataColumn31,
            ultraDataColumn32,
            ultraDataColumn33,
            ultraDataColumn34,
            ultraDataColumn35,
            ultraDataColumn36,
            ultraDataColumn37,
            ultraDataColumn38,
            ultraDataColumn39,
            ultraDataColumn40,
            ultraDataColumn41,
            ultraDataColumn42,
            ultraDataColumn43,
            ultraDataColumn44});
            this.ultraDataSource2.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // gr_cn
            // 
            this.gr_cn.DataSource = this.ultraDataSource3;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_cn.DisplayLayout.Appearance = appearance19;
            ultraGridColumn23.Header.VisiblePosition = 0;
            ultraGridColumn23.Width = 30;
            ultraGridColumn24.Header.Caption = "Ngày";
            ultraGridColumn24.Header.VisiblePosition = 1;
            ultraGridColumn24.Width = 71;
            ultraGridColumn25.Header.Caption = "Mã KH";
            ultraGridColumn25.Header.VisiblePosition = 2;
            ultraGridColumn25.Width = 59;
            ultraGridColumn26.Header.Caption = "Số bill";
            ultraGridColumn26.Header.VisiblePosition = 3;
            ultraGridColumn26.Width = 81;
            ultraGridColumn27.Format = "###,###,###";
            ultraGridColumn27.Header.Caption = "Dịch vụ";
            ultraGridColumn27.Header.VisiblePosition = 4;
            ultraGridColumn28.Header.Caption = "Nơi đến";
            ultraGridColumn28.Header.VisiblePosition = 5;
            ultraGridColumn28.Width = 150;
            ultraGridColumn29.Format = "###,###,###";
            ultraGridColumn29.Header.Caption = "Trọng lượng";
            ultraGridColumn29.Header.VisiblePosition = 6;
            ultraGridColumn29.Width = 75;
            ultraGridColumn30.Format = "###,###,###";
            ultraGridColumn30.Header.Caption = "Phí";
            ultraGridColumn30.Header.VisiblePosition = 7;
            ultraGridColumn30.Width = 72;
            ultraGridColumn31.Format = "###,###,###";
            ultraGridColumn31.Header.Caption = "Thanh toán";
            ultraGridColumn31.Header.VisiblePosition = 8;
            ultraGridColumn32.Format = "###,###,###";
            ultraGridColumn32.Header.Caption = "Tồn";
            ultraGridColumn32.Header.VisiblePosition = 9;
            ultraGridColumn33.Format = "###,###,###";
            ultraGridColumn33.Header.Caption = "Tiền Cod";
            ultraGridColumn33.Header.VisiblePosition = 10;
            ultraGridColumn34.Format = "###,###,###";
            ultraGridColumn34.Header.Caption = "Thanh toán Cod";
            ultraGridColumn34.Header.VisiblePosition = 11;
            ultraGridColumn35.Format = "###,###,###";
            ultraGridColumn35.Header.Caption = "Tồn Cod";
            ultraGridColumn35.Header.VisiblePosition = 12;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35});
            this.gr_cn.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.gr_cn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_cn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_cn.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
    }
}
