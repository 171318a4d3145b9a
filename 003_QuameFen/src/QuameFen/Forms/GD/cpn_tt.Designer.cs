namespace QuameFen.Forms.GD
{
    partial class cpn_tt
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private Cthuvien.ngay ngay_c;
        private System.Windows.Forms.Label label2;
        private Cthuvien.ngay ngay_d;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private System.Windows.Forms.Label label3;
        protected Infragistics.Win.UltraWinEditors.UltraTextEditor loai;
        private System.Windows.Forms.Label label5;
        private Cthuvien.nut btntim;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_th;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_tt;
        private System.Windows.Forms.Label label7;
        private Cthuvien.ngay ngayht;
        private System.Windows.Forms.Label label6;
        private Cthuvien.DR_nhap dr_nhom;
        private Cthuvien.nut btnxoatt;
        private Cthuvien.nut btncapnhat;
        private Cthuvien.nut btnchon;
        private Cthuvien.nut btn_bo;
        protected Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_tho;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor tong_tien;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource uds_no;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource uds_tien;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource uds_tt;
        private Cthuvien.nd ten_tt;
        private System.Windows.Forms.Label label12;
        private Cthuvien.nd so_hieu;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label tien_chon;
        private Cthuvien.nut btn_in;
        private System.Windows.Forms.Label label4;
        private Cthuvien.ma ma_thu_ho;
        private Cthuvien.DR_nhapE loai_dt;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private Cthuvien.so ttien;
        private Cthuvien.kieu ma_nt;
        private System.Windows.Forms.Label label9;
        private Cthuvien.DR_nhapE pthuc;
        private System.Windows.Forms.Label ten_kh;
        private Cthuvien.DR_nhapW ma_kh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_tct;
        private Cthuvien.nut nut1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_cod;
        private System.Windows.Forms.Button btn_nhap_file;
        private Cthuvien.nut nut2;
        private Cthuvien.nut btn_moi;
        private Cthuvien.DR_nhapW ma_kh_loc;
        private System.Windows.Forms.Label lbl_ma_kh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tp_dtt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_phi_phat;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_phi;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_ptc;
        private Cthuvien.nut nut3;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phi_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ton");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ttoan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("chon");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("C-Cán bộ; D-Đơn vị", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cpn_tt));
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_nt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_nt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phi");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phi_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ton");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ttoan");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chon");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            this.uds_no = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.uds_tien = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.uds_tt = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ten_tt = new Cthuvien.nd();
            this.label12 = new System.Windows.Forms.Label();
            this.so_hieu = new Cthuvien.nd();
            this.label8 = new System.Windows.Forms.Label();
            this.tien_chon = new System.Windows.Forms.Label();
            this.btn_in = new Cthuvien.nut();
            this.label4 = new System.Windows.Forms.Label();
            this.ma_thu_ho = new Cthuvien.ma();
            this.loai_dt = new Cthuvien.DR_nhapE();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ttien = new Cthuvien.so();
            this.ma_nt = new Cthuvien.kieu();
            this.label9 = new System.Windows.Forms.Label();
            this.pthuc = new Cthuvien.DR_nhapE();
            this.ten_kh = new System.Windows.Forms.Label();
            this.loai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btn_bo = new Cthuvien.nut();
            this.chk_tho = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btnchon = new Cthuvien.nut();
            this.label7 = new System.Windows.Forms.Label();
            this.ngayht = new Cthuvien.ngay();
            this.label6 = new System.Windows.Forms.Label();
            this.dr_nhom = new Cthuvien.DR_nhap();
            this.btnxoatt = new Cthuvien.nut();
            this.btncapnhat = new Cthuvien.nut();
            this.tong_tien = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.gr_tt = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gr_th = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label5 = new System.Windows.Forms.Label();
            this.btntim = new Cthuvien.nut();
            this.label3 = new System.Windows.Forms.Label();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label2 = new System.Windows.Forms.Label();
            this.ngay_c = new Cthuvien.ngay();
            this.label1 = new System.Windows.Forms.Label();
            this.ngay_d = new Cthuvien.ngay();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ma_kh = new Cthuvien.DR_nhapW();
            this.chk_tct = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.nut1 = new Cthuvien.nut();
            this.chk_cod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btn_nhap_file = new System.Windows.Forms.Button();
            this.nut2 = new Cthuvien.nut();
            this.btn_moi = new Cthuvien.nut();
            this.ma_kh_loc = new Cthuvien.DR_nhapW();
            this.lbl_ma_kh = new System.Windows.Forms.Label();
            this.tp_dtt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chk_phi_phat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chk_phi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chk_ptc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.nut3 = new Cthuvien.nut();
            ((System.ComponentModel.ISupportInitialize)(this.uds_no)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uds_tien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uds_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_hieu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_thu_ho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_dt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ttien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pthuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_tho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tong_tien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_th)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_tct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_cod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh_loc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tp_dtt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_phi_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_phi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ptc)).BeginInit();
            this.SuspendLayout();
            // 
            // uds_no
            // 
            ultraDataColumn3.DataType = typeof(System.DateTime);
            ultraDataColumn7.DataType = typeof(double);
            ultraDataColumn10.DataType = typeof(double);
            ultraDataColumn11.DataType = typeof(double);
            ultraDataColumn14.DataType = typeof(short);
            this.uds_no.Band.Columns.AddRange(new object[] {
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
            ultraDataColumn14});
            // 
            // uds_tien
            // 
            this.uds_tien.Band.Columns.AddRange(new object[] {
            ultraDataColumn15,
            ultraDataColumn16,
            ultraDataColumn17});
            this.uds_tien.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "pt",
                        "T",
                        "ma_nt",
                        "VND"})});
            // 
            // uds_tt
            // 
            ultraDataColumn20.DataType = typeof(double);
            ultraDataColumn22.DataType = typeof(System.DateTime);
            this.uds_tt.Band.Columns.AddRange(new object[] {
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21,
            ultraDataColumn22});
            this.uds_tt.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "pt",
                        "T"})});
            // 
            // ten_tt
            // 
            this.ten_tt.f_sht_tkhao = "";
            this.ten_tt.f_tkhao = "";
            this.ten_tt.ktc = "C";
            this.ten_tt.Location = new System.Drawing.Point(908, 485);
            this.ten_tt.Name = "ten_tt";
            this.ten_tt.Size = new System.Drawing.Size(300, 21);
            this.ten_tt.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(871, 490);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(23, 13);
            this.label12.TabIndex = 439;
            this.label12.Text = "ND";
            // 
            // so_hieu
            // 
            this.so_hieu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.so_hieu.f_sht_tkhao = "";
            this.so_hieu.f_tkhao = "";
            this.so_hieu.ktc = "C";
            this.so_hieu.Location = new System.Drawing.Point(346, 35);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(100, 21);
            this.so_hieu.TabIndex = 10;
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            this.so_hieu.Leave += new System.EventHandler(this.so_hieu_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(305, 39);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(36, 13);
            this.label8.TabIndex = 437;
            this.label8.Text = "Số Bill";
            // 
            // tien_chon
            // 
            this.tien_chon.AutoSize = true;
            this.tien_chon.Location = new System.Drawing.Point(548, 42);
            this.tien_chon.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tien_chon.Name = "tien_chon";
            this.tien_chon.Size = new System.Drawing.Size(29, 13);
            this.tien_chon.TabIndex = 436;
            this.tien_chon.Text = "Tên ";
            // 
            // btn_in
            // 
            this.btn_in.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btn_in.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_in.Location = new System.Drawing.Point(413, 532);
            this.btn_in.Name = "btn_in";
            this.btn_in.Size = new System.Drawing.Size(60, 25);
            this.btn_in.TabIndex = 15;
            this.btn_in.Text = "Xem";
            this.btn_in.Click += new System.EventHandler(this.btn_in_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(871, 542);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 434;
            this.label4.Text = "N.tệ";
            // 
            // ma_thu_ho
            // 
            appearance31.ForeColor = System.Drawing.Color.MediumBlue;
            appearance31.TextHAlignAsString = "Center";
            this.ma_thu_ho.Appearance = appearance31;
            this.ma_thu_ho.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma_thu_ho.f_sht_tkhao = "";
            this.ma_thu_ho.f_tkhao = "";
            this.ma_thu_ho.gchu = "";
            this.ma_thu_ho.kt_loc = "/:";
            this.ma_thu_ho.ktra = "";
            this.ma_thu_ho.lke = "";
            this.ma_thu_ho.Location = new System.Drawing.Point(1096, 511);
            this.ma_thu_ho.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ma_thu_ho.Name = "ma_thu_ho";
            this.ma_thu_ho.ReadOnly = true;
            this.ma_thu_ho.Size = new System.Drawing.Size(112, 21);
            this.ma_thu_ho.TabIndex = 11;
            this.ma_thu_ho.ten = "";
            this.ma_thu_ho.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ma_thu_ho_KeyDown);
            // 
            // loai_dt
            // 
            this.loai_dt.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.loai_dt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = "K";
            valueListItem1.DisplayText = "Khách hàng";
            valueListItem2.DataValue = "D";
            valueListItem2.DisplayText = "Tuyến phát";
            valueListItem3.DataValue = "C";
            valueListItem3.DisplayText = "Nhận gửi";
            this.loai_dt.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.loai_dt.kieu = null;
            this.loai_dt.Location = new System.Drawing.Point(18, 6);
            this.loai_dt.Name = "loai_dt";
            this.loai_dt.Size = new System.Drawing.Size(115, 25);
            this.loai_dt.TabIndex = 1;
            this.loai_dt.ten = "";
            this.loai_dt.ValueChanged += new System.EventHandler(this.loai_dt_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(1059, 542);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(28, 13);
            this.label11.TabIndex = 433;
            this.label11.Text = "Tiền";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(1062, 516);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(22, 13);
            this.label10.TabIndex = 432;
            this.label10.Text = "Mã";
            // 
            // ttien
            // 
            appearance32.TextHAlignAsString = "Right";
            this.ttien.Appearance = appearance32;
            this.ttien.co_dau = "C";
            this.ttien.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttien.gchu = "";
            this.ttien.Location = new System.Drawing.Point(1096, 534);
            this.ttien.MaskInput = "{LOC}-n,nnn,nnn,nnn,nnn";
            this.ttien.Name = "ttien";
            this.ttien.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ttien.PromptChar = ' ';
            this.ttien.ReadOnly = true;
            this.ttien.Size = new System.Drawing.Size(112, 25);
            this.ttien.so_nguyen = 13;
            this.ttien.TabIndex = 13;
            // 
            // ma_nt
            // 
            appearance33.TextHAlignAsString = "Center";
            this.ma_nt.Appearance = appearance33;
            this.ma_nt.lke = "VND;USD";
            this.ma_nt.Location = new System.Drawing.Point(908, 538);
            this.ma_nt.Name = "ma_nt";
            this.ma_nt.ReadOnly = true;
            this.ma_nt.Size = new System.Drawing.Size(35, 21);
            this.ma_nt.TabIndex = 13;
            this.ma_nt.Tag = 0;
            this.ma_nt.ten = "";
            this.ma_nt.Text = "VND";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(871, 516);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 428;
            this.label9.Text = "Pthức";
            // 
            // pthuc
            // 
            this.pthuc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.pthuc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem4.DataValue = "T";
            valueListItem4.DisplayText = "Tiền mặt";
            valueListItem5.DataValue = "P";
            valueListItem5.DisplayText = "NNTT";
            valueListItem6.DataValue = "G";
            valueListItem6.DisplayText = "Giao nhận";
            this.pthuc.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.pthuc.kieu = null;
            this.pthuc.Location = new System.Drawing.Point(909, 511);
            this.pthuc.Name = "pthuc";
            this.pthuc.ReadOnly = true;
            this.pthuc.Size = new System.Drawing.Size(137, 25);
            this.pthuc.TabIndex = 12;
            this.pthuc.ten = "";
            this.pthuc.Leave += new System.EventHandler(this.pthuc_Leave);
            // 
            // ten_kh
            // 
            this.ten_kh.AutoSize = true;
            this.ten_kh.Location = new System.Drawing.Point(763, 41);
            this.ten_kh.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ten_kh.Name = "ten_kh";
            this.ten_kh.Size = new System.Drawing.Size(29, 13);
            this.ten_kh.TabIndex = 424;
            this.ten_kh.Text = "Tên ";
            // 
            // loai
            // 
            appearance37.TextHAlignAsString = "Center";
            appearance37.TextVAlignAsString = "Middle";
            this.loai.Appearance = appearance37;
            this.loai.Location = new System.Drawing.Point(61, 461);
            this.loai.Name = "loai";
            this.loai.ReadOnly = true;
            this.loai.Size = new System.Drawing.Size(26, 21);
            this.loai.TabIndex = 10;
            this.loai.Text = "C";
            ultraToolTipInfo1.ToolTipText = "C-Cán bộ; D-Đơn vị";
            this.ultraToolTipManager1.SetUltraToolTip(this.loai, ultraToolTipInfo1);
            this.loai.Visible = false;
            this.loai.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.loai_EditorButtonClick);
            this.loai.Click += new System.EventHandler(this.loai_Click);
            this.loai.KeyDown += new System.Windows.Forms.KeyEventHandler(this.loai_KeyDown_3);
            this.loai.MouseClick += new System.Windows.Forms.MouseEventHandler(this.loai_MouseClick);
            // 
            // btn_bo
            // 
            appearance6.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            this.btn_bo.Appearance = appearance6;
            this.btn_bo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btn_bo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            this.btn_bo.HotTrackAppearance = appearance7;
            this.btn_bo.ImageSize = new System.Drawing.Size(14, 12);
            this.btn_bo.Location = new System.Drawing.Point(651, 504);
            this.btn_bo.Margin = new System.Windows.Forms.Padding(0);
            this.btn_bo.Name = "btn_bo";
            this.btn_bo.ShowOutline = false;
            this.btn_bo.Size = new System.Drawing.Size(20, 25);
            this.btn_bo.TabIndex = 18;
            this.btn_bo.Click += new System.EventHandler(this.btn_bo_Click);
            // 
            // chk_tho
            // 
            appearance8.FontData.UnderlineAsString = "True";
            this.chk_tho.Appearance = appearance8;
            this.chk_tho.Location = new System.Drawing.Point(1129, 31);
            this.chk_tho.Name = "chk_tho";
            this.chk_tho.Size = new System.Drawing.Size(80, 20);
            this.chk_tho.TabIndex = 6;
            this.chk_tho.Text = "Thu hộ";
            this.chk_tho.Visible = false;
            // 
            // btnchon
            // 
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            this.btnchon.Appearance = appearance9;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            this.btnchon.HotTrackAppearance = appearance10;
            this.btnchon.ImageSize = new System.Drawing.Size(14, 12);
            this.btnchon.Location = new System.Drawing.Point(631, 504);
            this.btnchon.Margin = new System.Windows.Forms.Padding(0);
            this.btnchon.Name = "btnchon";
            this.btnchon.ShowOutline = false;
            this.btnchon.Size = new System.Drawing.Size(20, 25);
            this.btnchon.TabIndex = 17;
            this.btnchon.Click += new System.EventHandler(this.btnchon_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1091, 8);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 13);
            this.label7.TabIndex = 420;
            this.label7.Text = "Ngày HT";
            // 
            // ngayht
            // 
            appearance15.TextHAlignAsString = "Center";
            this.ngayht.Appearance = appearance15;
            this.ngayht.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.ngayht.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
            this.ngayht.f_sht_tkhao = "";
            this.ngayht.f_tkhao = "";
            this.ngayht.InputMask = "{LOC}dd/mm/yyyy";
            this.ngayht.kieu_date = false;
            this.ngayht.ktra = false;
            this.ngayht.Location = new System.Drawing.Point(1140, 3);
            this.ngayht.Name = "ngayht";
            this.ngayht.PromptChar = ' ';
            this.ngayht.Size = new System.Drawing.Size(74, 20);
            this.ngayht.TabIndex = 0;
            this.ngayht.ten = "";
            this.ngayht.Text = "09/11/2022";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(612, 41);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 418;
            this.label6.Text = "Nhóm";
            this.label6.Visible = false;
            // 
            // dr_nhom
            // 
            this.dr_nhom.FormattingEnabled = true;
            this.dr_nhom.kieu = null;
            this.dr_nhom.Location = new System.Drawing.Point(651, 36);
            this.dr_nhom.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dr_nhom.Name = "dr_nhom";
            this.dr_nhom.Size = new System.Drawing.Size(89, 21);
            this.dr_nhom.TabIndex = 10;
            this.dr_nhom.ten = "";
            this.dr_nhom.Visible = false;
            this.dr_nhom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dr_nhom_KeyDown);
            // 
            // btnxoatt
            // 
            this.btnxoatt.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btnxoatt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnxoatt.Location = new System.Drawing.Point(619, 532);
            this.btnxoatt.Name = "btnxoatt";
            this.btnxoatt.Size = new System.Drawing.Size(60, 25);
            this.btnxoatt.TabIndex = 16;
            this.btnxoatt.Text = "Xóa";
            this.btnxoatt.Click += new System.EventHandler(this.btnxoatt_Click);
            // 
            // btncapnhat
            // 
            this.btncapnhat.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btncapnhat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btncapnhat.Location = new System.Drawing.Point(226, 532);
            this.btncapnhat.Name = "btncapnhat";
            this.btncapnhat.Size = new System.Drawing.Size(88, 25);
            this.btncapnhat.TabIndex = 14;
            this.btncapnhat.Text = "Thanh toán";
            this.btncapnhat.Click += new System.EventHandler(this.btncapnhat_Click);
            // 
            // tong_tien
            // 
            appearance2.FontData.UnderlineAsString = "True";
            this.tong_tien.Appearance = appearance2;
            this.tong_tien.Checked = true;
            this.tong_tien.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tong_tien.Location = new System.Drawing.Point(459, 34);
            this.tong_tien.Name = "tong_tien";
            this.tong_tien.Size = new System.Drawing.Size(35, 20);
            this.tong_tien.TabIndex = 414;
            this.tong_tien.Visible = false;
            // 
            // tt
            // 
            appearance3.FontData.UnderlineAsString = "True";
            this.tt.Appearance = appearance3;
            this.tt.Checked = true;
            this.tt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tt.Location = new System.Drawing.Point(462, 34);
            this.tt.Name = "tt";
            this.tt.Size = new System.Drawing.Size(35, 20);
            this.tt.TabIndex = 410;
            this.tt.Visible = false;
            // 
            // gr_tt
            // 
            this.gr_tt.DataSource = this.uds_tt;
            this.gr_tt.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn7.Header.Caption = "Số ct";
            ultraGridColumn7.Header.VisiblePosition = 1;
            ultraGridColumn7.Width = 140;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance38.TextHAlignAsString = "Right";
            ultraGridColumn8.CellAppearance = appearance38;
            ultraGridColumn8.Format = "###,###,###,###";
            ultraGridColumn8.Header.Caption = "Tiền";
            ultraGridColumn8.Header.VisiblePosition = 2;
            ultraGridColumn8.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            ultraGridColumn8.MaskInput = "";
            ultraGridColumn8.PromptChar = ' ';
            ultraGridColumn14.Header.VisiblePosition = 3;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn15.Header.Caption = "Ngày ht";
            ultraGridColumn15.Header.VisiblePosition = 4;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn14,
            ultraGridColumn15});
            this.gr_tt.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_tt.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_tt.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AutoFill;
            this.gr_tt.DisplayLayout.GroupByBox.Hidden = true;
            this.gr_tt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance28.ForeColor = System.Drawing.Color.Black;
            this.gr_tt.DisplayLayout.Override.ActiveRowAppearance = appearance28;
            this.gr_tt.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.gr_tt.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
            this.gr_tt.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gr_tt.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.Button;
            this.gr_tt.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gr_tt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gr_tt.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            this.gr_tt.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.gr_tt.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gr_tt.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_tt.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gr_tt.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.gr_tt.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gr_tt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_tt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gr_tt.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gr_tt.Location = new System.Drawing.Point(873, 60);
            this.gr_tt.Name = "gr_tt";
            this.gr_tt.Size = new System.Drawing.Size(337, 398);
            this.gr_tt.TabIndex = 19;
            this.gr_tt.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gr_tt_InitializeLayout);
            this.gr_tt.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_tt_ClickCell);
            // 
            // gr_th
            // 
            this.gr_th.DataSource = this.uds_tien;
            this.gr_th.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn19.Header.VisiblePosition = 0;
            ultraGridColumn20.Header.VisiblePosition = 1;
            ultraGridColumn21.Header.VisiblePosition = 2;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21});
            this.gr_th.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gr_th.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_th.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AutoFill;
            this.gr_th.DisplayLayout.GroupByBox.Hidden = true;
            this.gr_th.DisplayLayout.MaxRowScrollRegions = 1;
            appearance30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance30.ForeColor = System.Drawing.Color.Black;
            this.gr_th.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.gr_th.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.gr_th.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
            this.gr_th.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gr_th.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gr_th.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.Button;
            this.gr_th.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gr_th.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gr_th.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            this.gr_th.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.gr_th.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gr_th.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_th.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gr_th.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.gr_th.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gr_th.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_th.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gr_th.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gr_th.Location = new System.Drawing.Point(20, 507);
            this.gr_th.Name = "gr_th";
            this.gr_th.Size = new System.Drawing.Size(113, 48);
            this.gr_th.TabIndex = 12;
            this.gr_th.Visible = false;
            this.gr_th.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_th_ClickCell);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(870, 461);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 17);
            this.label5.TabIndex = 406;
            this.label5.Text = "Thanh toán";
            // 
            // btntim
            // 
            this.btntim.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btntim.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btntim.Location = new System.Drawing.Point(968, 6);
            this.btntim.Name = "btntim";
            this.btntim.Size = new System.Drawing.Size(49, 25);
            this.btntim.TabIndex = 9;
            this.btntim.Text = "Tìm";
            this.btntim.Click += new System.EventHandler(this.btntim_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(11, 34);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 17);
            this.label3.TabIndex = 392;
            this.label3.Text = "Nợ phí";
            // 
            // gr_lke
            // 
            this.gr_lke.DataSource = this.uds_no;
            this.gr_lke.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn23.Header.VisiblePosition = 13;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn24.Header.VisiblePosition = 0;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn25.Header.Caption = "Ngày HT";
            ultraGridColumn25.Header.VisiblePosition = 2;
            ultraGridColumn25.Width = 80;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn26.Header.Caption = "Số Bill";
            ultraGridColumn26.Header.VisiblePosition = 3;
            ultraGridColumn26.Width = 80;
            ultraGridColumn27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn27.Header.Caption = "Tên KH";
            ultraGridColumn27.Header.VisiblePosition = 4;
            ultraGridColumn27.Width = 147;
            ultraGridColumn28.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn28.Header.Caption = "Mã NT";
            ultraGridColumn28.Header.VisiblePosition = 5;
            ultraGridColumn28.Width = 50;
            ultraGridColumn29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance40.TextHAlignAsString = "Right";
            ultraGridColumn29.CellAppearance = appearance40;
            ultraGridColumn29.Format = "###,###,###";
            ultraGridColumn29.Header.Caption = "Phí";
            ultraGridColumn29.Header.VisiblePosition = 6;
            ultraGridColumn29.Width = 64;
            ultraGridColumn30.Header.Caption = "Cod";
            ultraGridColumn30.Header.VisiblePosition = 7;
            ultraGridColumn30.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn30.Width = 80;
            ultraGridColumn31.Header.Caption = "Cước TP";
            ultraGridColumn31.Header.VisiblePosition = 8;
            ultraGridColumn31.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn31.Width = 76;
            ultraGridColumn32.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance41.TextHAlignAsString = "Right";
            ultraGridColumn32.CellAppearance = appearance41;
            ultraGridColumn32.Format = "###,###,###";
            ultraGridColumn32.Header.Caption = "Tồn";
            ultraGridColumn32.Header.VisiblePosition = 9;
            ultraGridColumn32.Width = 71;
            appearance42.TextHAlignAsString = "Right";
            ultraGridColumn33.CellAppearance = appearance42;
            ultraGridColumn33.Format = "###,###,###";
            ultraGridColumn33.Header.Caption = "Thanh toán";
            ultraGridColumn33.Header.VisiblePosition = 10;
            ultraGridColumn33.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn33.Width = 82;
            ultraGridColumn34.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn34.Header.VisiblePosition = 11;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn35.Header.Caption = "Chọn";
            ultraGridColumn35.Header.VisiblePosition = 12;
            ultraGridColumn35.Width = 50;
            ultraGridColumn36.Header.VisiblePosition = 1;
            ultraGridColumn36.Width = 39;
            ultraGridBand3.Columns.AddRange(new object[] {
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
            ultraGridColumn35,
            ultraGridColumn36});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_lke.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AutoFill;
            this.gr_lke.DisplayLayout.GroupByBox.Hidden = true;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance36.ForeColor = System.Drawing.Color.Black;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance36;
            this.gr_lke.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.gr_lke.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
            this.gr_lke.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.Button;
            this.gr_lke.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gr_lke.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gr_lke.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
            this.gr_lke.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.gr_lke.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(12, 60);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(853, 441);
            this.gr_lke.TabIndex = 10;
            this.gr_lke.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gr_lke_InitializeLayout);
            this.gr_lke.AfterRowActivate += new System.EventHandler(this.gr_lke_AfterRowActivate);
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell_1);
            this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown);
            this.gr_lke.Leave += new System.EventHandler(this.gr_lke_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(351, 6);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 389;
            this.label2.Text = "Đến";
            // 
            // ngay_c
            // 
            appearance4.TextHAlignAsString = "Center";
            this.ngay_c.Appearance = appearance4;
            this.ngay_c.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.ngay_c.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
            this.ngay_c.f_sht_tkhao = "";
            this.ngay_c.f_tkhao = "";
            this.ngay_c.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_c.kieu_date = false;
            this.ngay_c.ktra = false;
            this.ngay_c.Location = new System.Drawing.Point(378, 6);
            this.ngay_c.Name = "ngay_c";
            this.ngay_c.PromptChar = ' ';
            this.ngay_c.Size = new System.Drawing.Size(68, 20);
            this.ngay_c.TabIndex = 4;
            this.ngay_c.ten = "";
            this.ngay_c.Text = "09/11/2022";
            this.ngay_c.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ngay_c_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(259, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 13);
            this.label1.TabIndex = 387;
            this.label1.Text = "Từ";
            // 
            // ngay_d
            // 
            appearance5.TextHAlignAsString = "Center";
            this.ngay_d.Appearance = appearance5;
            this.ngay_d.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.ngay_d.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
            this.ngay_d.f_sht_tkhao = "";
            this.ngay_d.f_tkhao = "";
            this.ngay_d.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_d.kieu_date = false;
            this.ngay_d.ktra = false;
            this.ngay_d.Location = new System.Drawing.Point(280, 6);
            this.ngay_d.Name = "ngay_d";
            this.ngay_d.PromptChar = ' ';
            this.ngay_d.Size = new System.Drawing.Size(67, 20);
            this.ngay_d.TabIndex = 3;
            this.ngay_d.ten = "";
            this.ngay_d.Text = "09/11/2022";
            this.ngay_d.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ngay_d_KeyDown);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // ma_kh
            // 
            this.ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh.DisplayLayout.Appearance = appearance17;
            this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance18;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance19;
            this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance24.BackColor2 = System.Drawing.SystemColors.Control;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance24;
            this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            appearance46.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance46;
            appearance47.BackColor = System.Drawing.SystemColors.Highlight;
            appearance47.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance47;
            this.ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance49;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            appearance50.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh.DisplayLayout.Override.CellAppearance = appearance50;
            this.ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance51.BackColor = System.Drawing.SystemColors.Control;
            appearance51.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance51.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance51.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance51;
            appearance52.TextHAlignAsString = "Left";
            this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance52;
            this.ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh.DisplayLayout.Override.RowAppearance = appearance53;
            this.ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance54.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance54;
            this.ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ma_kh.kieu = null;
            this.ma_kh.Location = new System.Drawing.Point(139, 6);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(116, 22);
            this.ma_kh.TabIndex = 2;
            this.ma_kh.ten = "";
            this.ma_kh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ma_kh_KeyDown);
            this.ma_kh.Leave += new System.EventHandler(this.ma_kh_Leave);
            // 
            // chk_tct
            // 
            appearance55.FontData.UnderlineAsString = "True";
            this.chk_tct.Appearance = appearance55;
            this.chk_tct.Location = new System.Drawing.Point(594, 6);
            this.chk_tct.Name = "chk_tct";
            this.chk_tct.Size = new System.Drawing.Size(57, 20);
            this.chk_tct.TabIndex = 7;
            this.chk_tct.Text = "TCT";
            // 
            // nut1
            // 
            this.nut1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.nut1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nut1.Location = new System.Drawing.Point(556, 532);
            this.nut1.Name = "nut1";
            this.nut1.Size = new System.Drawing.Size(60, 25);
            this.nut1.TabIndex = 441;
            this.nut1.Text = "In";
            this.nut1.Click += new System.EventHandler(this.nut1_Click);
            // 
            // chk_cod
            // 
            appearance56.FontData.UnderlineAsString = "True";
            this.chk_cod.Appearance = appearance56;
            this.chk_cod.Location = new System.Drawing.Point(643, 6);
            this.chk_cod.Name = "chk_cod";
            this.chk_cod.Size = new System.Drawing.Size(57, 20);
            this.chk_cod.TabIndex = 6;
            this.chk_cod.Text = "COD";
            this.chk_cod.CheckedChanged += new System.EventHandler(this.chk_cod_CheckedChanged);
            // 
            // btn_nhap_file
            // 
            this.btn_nhap_file.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_nhap_file.Location = new System.Drawing.Point(1019, 6);
            this.btn_nhap_file.Name = "btn_nhap_file";
            this.btn_nhap_file.Size = new System.Drawing.Size(70, 21);
            this.btn_nhap_file.TabIndex = 442;
            this.btn_nhap_file.Text = "Tìm Excel";
            this.btn_nhap_file.UseVisualStyleBackColor = true;
            this.btn_nhap_file.Click += new System.EventHandler(this.btn_nhap_file_Click);
            // 
            // nut2
            // 
            this.nut2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.nut2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nut2.Location = new System.Drawing.Point(685, 532);
            this.nut2.Name = "nut2";
            this.nut2.Size = new System.Drawing.Size(76, 25);
            this.nut2.TabIndex = 443;
            this.nut2.Text = "File mẫu";
            this.nut2.Click += new System.EventHandler(this.nut2_Click);
            // 
            // btn_moi
            // 
            this.btn_moi.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btn_moi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_moi.Location = new System.Drawing.Point(319, 533);
            this.btn_moi.Name = "btn_moi";
            this.btn_moi.Size = new System.Drawing.Size(88, 25);
            this.btn_moi.TabIndex = 444;
            this.btn_moi.Text = "Mới";
            this.btn_moi.Click += new System.EventHandler(this.btn_moi_Click);
            // 
            // ma_kh_loc
            // 
            this.ma_kh_loc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_kh_loc.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh_loc.DisplayLayout.Appearance = appearance57;
            this.ma_kh_loc.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.ma_kh_loc.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance58.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance58.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance58.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh_loc.DisplayLayout.GroupByBox.Appearance = appearance58;
            appearance59.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh_loc.DisplayLayout.GroupByBox.BandLabelAppearance = appearance59;
            this.ma_kh_loc.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            appearance60.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance60.BackColor2 = System.Drawing.SystemColors.Control;
            appearance60.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance60.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh_loc.DisplayLayout.GroupByBox.PromptAppearance = appearance60;
            this.ma_kh_loc.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh_loc.DisplayLayout.MaxRowScrollRegions = 1;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh_loc.DisplayLayout.Override.ActiveCellAppearance = appearance61;
            appearance62.BackColor = System.Drawing.SystemColors.Highlight;
            appearance62.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh_loc.DisplayLayout.Override.ActiveRowAppearance = appearance62;
            this.ma_kh_loc.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh_loc.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh_loc.DisplayLayout.Override.CardAreaAppearance = appearance63;
            appearance1.BorderColor = System.Drawing.Color.Silver;
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh_loc.DisplayLayout.Override.CellAppearance = appearance1;
            this.ma_kh_loc.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ma_kh_loc.DisplayLayout.Override.CellPadding = 0;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh_loc.DisplayLayout.Override.GroupByRowAppearance = appearance16;
            appearance48.TextHAlignAsString = "Left";
            this.ma_kh_loc.DisplayLayout.Override.HeaderAppearance = appearance48;
            this.ma_kh_loc.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_kh_loc.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh_loc.DisplayLayout.Override.RowAppearance = appearance20;
            this.ma_kh_loc.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh_loc.DisplayLayout.Override.TemplateAddRowAppearance = appearance21;
            this.ma_kh_loc.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh_loc.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh_loc.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh_loc.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ma_kh_loc.kieu = null;
            this.ma_kh_loc.Location = new System.Drawing.Point(492, 6);
            this.ma_kh_loc.Name = "ma_kh_loc";
            this.ma_kh_loc.Size = new System.Drawing.Size(95, 22);
            this.ma_kh_loc.TabIndex = 5;
            this.ma_kh_loc.ten = "";
            this.ma_kh_loc.Visible = false;
            this.ma_kh_loc.Leave += new System.EventHandler(this.ma_kh_loc_Leave);
            // 
            // lbl_ma_kh
            // 
            this.lbl_ma_kh.AutoSize = true;
            this.lbl_ma_kh.Location = new System.Drawing.Point(452, 7);
            this.lbl_ma_kh.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_ma_kh.Name = "lbl_ma_kh";
            this.lbl_ma_kh.Size = new System.Drawing.Size(40, 13);
            this.lbl_ma_kh.TabIndex = 446;
            this.lbl_ma_kh.Text = "Mã KH";
            this.lbl_ma_kh.Visible = false;
            // 
            // tp_dtt
            // 
            appearance12.FontData.UnderlineAsString = "True";
            this.tp_dtt.Appearance = appearance12;
            this.tp_dtt.Location = new System.Drawing.Point(899, 6);
            this.tp_dtt.Name = "tp_dtt";
            this.tp_dtt.Size = new System.Drawing.Size(86, 20);
            this.tp_dtt.TabIndex = 447;
            this.tp_dtt.Text = "TP đã TT";
            this.tp_dtt.Visible = false;
            // 
            // chk_phi_phat
            // 
            appearance22.FontData.UnderlineAsString = "True";
            this.chk_phi_phat.Appearance = appearance22;
            this.chk_phi_phat.Location = new System.Drawing.Point(769, 6);
            this.chk_phi_phat.Name = "chk_phi_phat";
            this.chk_phi_phat.Size = new System.Drawing.Size(71, 20);
            this.chk_phi_phat.TabIndex = 448;
            this.chk_phi_phat.Text = "Cước TP";
            this.chk_phi_phat.Visible = false;
            this.chk_phi_phat.CheckedChanged += new System.EventHandler(this.chk_phi_phat_CheckedChanged);
            // 
            // chk_phi
            // 
            appearance25.FontData.UnderlineAsString = "True";
            this.chk_phi.Appearance = appearance25;
            this.chk_phi.Location = new System.Drawing.Point(694, 6);
            this.chk_phi.Name = "chk_phi";
            this.chk_phi.Size = new System.Drawing.Size(69, 20);
            this.chk_phi.TabIndex = 449;
            this.chk_phi.Text = "Cước KH";
            this.chk_phi.CheckedChanged += new System.EventHandler(this.chk_phi_CheckedChanged);
            // 
            // chk_ptc
            // 
            appearance26.FontData.UnderlineAsString = "True";
            this.chk_ptc.Appearance = appearance26;
            this.chk_ptc.Location = new System.Drawing.Point(834, 7);
            this.chk_ptc.Name = "chk_ptc";
            this.chk_ptc.Size = new System.Drawing.Size(62, 20);
            this.chk_ptc.TabIndex = 450;
            this.chk_ptc.Text = "Đã phát";
            this.chk_ptc.Visible = false;
            // 
            // nut3
            // 
            this.nut3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.nut3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nut3.Location = new System.Drawing.Point(483, 532);
            this.nut3.Name = "nut3";
            this.nut3.Size = new System.Drawing.Size(60, 25);
            this.nut3.TabIndex = 451;
            this.nut3.Text = "Excel";
            this.nut3.Click += new System.EventHandler(this.nut3_Click);
            // 
            // cpn_tt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1220, 561);
            this.Controls.Add(this.nut3);
            this.Controls.Add(this.chk_ptc);
            this.Controls.Add(this.ngayht);
            this.Controls.Add(this.btntim);
            this.Controls.Add(this.chk_phi_phat);
            this.Controls.Add(this.chk_phi);
            this.Controls.Add(this.tp_dtt);
            this.Controls.Add(this.lbl_ma_kh);
            this.Controls.Add(this.ma_kh_loc);
            this.Controls.Add(this.btn_moi);
            this.Controls.Add(this.nut2);
            this.Controls.Add(this.btn_nhap_file);
            this.Controls.Add(this.chk_cod);
            this.Controls.Add(this.nut1);
            this.Controls.Add(this.chk_tct);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.ten_tt);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.so_hieu);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tien_chon);
            this.Controls.Add(this.btn_in);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ma_thu_ho);
            this.Controls.Add(this.loai_dt);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.ttien);
            this.Controls.Add(this.ma_nt);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.pthuc);
            this.Controls.Add(this.ten_kh);
            this.Controls.Add(this.loai);
            this.Controls.Add(this.btn_bo);
            this.Controls.Add(this.chk_tho);
            this.Controls.Add(this.btnchon);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dr_nhom);
            this.Controls.Add(this.btnxoatt);
            this.Controls.Add(this.btncapnhat);
            this.Controls.Add(this.tong_tien);
            this.Controls.Add(this.tt);
            this.Controls.Add(this.gr_tt);
            this.Controls.Add(this.gr_th);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ngay_c);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ngay_d);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "cpn_tt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Thanh toán phí ";
            this.TransparencyKey = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.hang_khong_tt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uds_no)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uds_tien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uds_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_hieu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_thu_ho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_dt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ttien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pthuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_tho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tong_tien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_th)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_tct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_cod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh_loc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tp_dtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_phi_phat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_phi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ptc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
