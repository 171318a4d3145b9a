namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : Cthuvien.fnhap
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dien_thoai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("quan_huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xa_calralix");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kgia");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("p_phi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ng_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ng_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ch_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi_htai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nsd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bang_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn38 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn39 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn40 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("c_k");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn44 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn45 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn46 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_hx");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn47 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("knoi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn48 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn49 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_hd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn50 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn51 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn52 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn53 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_cod_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn54 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_ct_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn55 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_kgia");
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            dr_kh = new Cthuvien.DR_nhapW();
            dr_ten_nhan = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            dr_dchi_ct = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            dr_huyen = new Cthuvien.DR_nhapW();
            dr_xa = new Cthuvien.DR_nhapW();
            dr_nvgn = new Cthuvien.DR_nhapW();
            ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            cuoc_bs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            cuoc_chinh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            tinh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            kluong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            vung_sau = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            dchi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            ma_bcuoc = new System.Windows.Forms.ComboBox();
            lbl_tp = new Infragistics.Win.Misc.UltraLabel();
            lbl_ct = new Infragistics.Win.Misc.UltraLabel();
            btn_nhap_file = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            btn_in = new System.Windows.Forms.Button();
            button5 = new System.Windows.Forms.Button();
            ten_kh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            gr_ctu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            button6 = new System.Windows.Forms.Button();
            ma_kh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            loai_bp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ngay_nh = new System.Windows.Forms.MaskedTextBox();
            ret_ma_kh = new System.Windows.Forms.TextBox();
            ret_tinh = new System.Windows.Forms.TextBox();
            lbl_cso = new Infragistics.Win.Misc.UltraLabel();
            ten_huyen = new Infragistics.Win.Misc.UltraLabel();
            dr_kh_cu = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            excel_gd = new System.Windows.Forms.OpenFileDialog();
            dr_phong = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            chk_nt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            dr_tinh = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            cuoc_tong = new Cthuvien.so();
            bs_tong = new Cthuvien.so();
            cc_tong = new Cthuvien.so();
            kl_tong = new Cthuvien.so();
            tui_so = new Cthuvien.so();
            ret_cod = new System.Windows.Forms.TextBox();
            lbl_nsd = new Infragistics.Win.Misc.UltraLabel();
            nguoi_nhan = new System.Windows.Forms.ComboBox();
            lbl_gnhan = new Infragistics.Win.Misc.UltraLabel();
            btn_in_nhieu = new System.Windows.Forms.Button();
            bill_dtac = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            phong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            lbl_tg = new Infragistics.Win.Misc.UltraLabel();
            ty_gia = new Infragistics.Win.Misc.UltraLabel();
            chk_vat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            lbl_nte = new Infragistics.Win.Misc.UltraLabel();
            ma_nt = new Cthuvien.kieu();
            dthu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            tu_dvi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            pt_tt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            dr_ttoan = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            tn_qt = new Cthuvien.kieu();
            ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            trang_thai = new Cthuvien.kieu();
            huyen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ghi_chu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            chk_bill_td = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            dr_den = new Cthuvien.DR_nhapW();
            btn_ktra_bill = new System.Windows.Forms.Button();
            so_hieu = new System.Windows.Forms.TextBox();
            kluong_qd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ng_nhan = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ng_phat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            tinh_gui = new Cthuvien.ma();
            lbl20 = new Infragistics.Win.Misc.UltraLabel();
            knoi = new System.Windows.Forms.ComboBox();
            lbl_knoi = new Infragistics.Win.Misc.UltraLabel();
            btn_mau = new System.Windows.Forms.Button();
            chk_dtac = new System.Windows.Forms.CheckBox();
            ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            gio_nh = new Cthuvien.nd();
            ten_ctu = new Cthuvien.DR_nhapW();
            dr_dchi = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            button1 = new System.Windows.Forms.Button();
            thong_tin_chung = new System.Windows.Forms.StatusStrip();
            tong_cuoc = new System.Windows.Forms.ToolStripStatusLabel();
            tong_cuoc_dv = new System.Windows.Forms.ToolStripStatusLabel();
            tong_ppnl = new System.Windows.Forms.ToolStripStatusLabel();
            tong_vat = new System.Windows.Forms.ToolStripStatusLabel();
            tong_dthu = new System.Windows.Forms.ToolStripStatusLabel();
            btn_ngay_bke = new System.Windows.Forms.Button();
            cod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            btn_excel = new System.Windows.Forms.Button();
            btn_xoa_bill = new System.Windows.Forms.Button();
            so_in = new Cthuvien.DR_nhapE();
            printDialog1 = new System.Windows.Forms.PrintDialog();
            printDocument1 = new System.Drawing.Printing.PrintDocument();
            btnchon = new Cthuvien.nut();
            button3 = new System.Windows.Forms.Button();
            mau_in = new Cthuvien.DR_nhapE();
            button4 = new System.Windows.Forms.Button();
            lbl_den = new Infragistics.Win.Misc.UltraLabel();
            btn_bstt = new System.Windows.Forms.Button();
            chk_ngay = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            dr_cbo = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            panel1 = new System.Windows.Forms.Panel();
            kgia = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(dr_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dr_ten_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dr_dchi_ct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dr_huyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dr_xa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dr_nvgn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cuoc_bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cuoc_chinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kluong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(vung_sau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dchi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ten_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gr_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(loai_bp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dr_kh_cu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dr_phong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chk_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dr_tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cuoc_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bs_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cc_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kl_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tui_so)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bill_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(phong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chk_vat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ma_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dthu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tu_dvi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pt_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dr_ttoan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tn_qt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trang_thai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(huyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ghi_chu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chk_bill_td)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dr_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kluong_qd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ng_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ng_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tinh_gui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gio_nh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ten_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dr_dchi)).BeginInit();
            thong_tin_chung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(so_in)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mau_in)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chk_ngay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dr_cbo)).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(kgia)).BeginInit();
            this.SuspendLayout();
            // 
            // dr_kh
            // 
            this.dr_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_kh.DisplayLayout.Appearance = appearance1;
            this.dr_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.dr_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.dr_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_kh.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance45.BackColor = System.Drawing.SystemColors.Highlight;
            appearance45.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_kh.DisplayLayout.Override.ActiveRowAppearance = appearance45;
            this.dr_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            this.dr_kh.DisplayLayout.Override.CardAreaAppearance = appearance47;
            appearance48.BorderColor = System.Drawing.Color.Silver;
            appearance48.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_kh.DisplayLayout.Override.CellAppearance = appearance48;
            this.dr_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dr_kh.DisplayLayout.Override.CellPadding = 0;
            appearance51.BackColor = System.Drawing.SystemColors.Control;
            appearance51.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance51.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance51.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh.DisplayLayout.Override.GroupByRowAppearance = appearance51;
            appearance52.TextHAlignAsString = "Left";
            this.dr_kh.DisplayLayout.Override.HeaderAppearance = appearance52;
            this.dr_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.BorderColor = System.Drawing.Color.Silver;
            this.dr_kh.DisplayLayout.Override.RowAppearance = appearance53;
            this.dr_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance54.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance54;
            this.dr_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_kh.kieu = null;
            this.dr_kh.Location = new System.Drawing.Point(343, 530);
            this.dr_kh.Name = "dr_kh";
            this.dr_kh.Size = new System.Drawing.Size(32, 22);
            this.dr_kh.TabIndex = 213;
            this.dr_kh.ten = "";
            this.dr_kh.Visible = false;
            this.dr_kh.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(dr_kh_RowSelected);
            this.dr_kh.Leave += new System.EventHandler(this.dr_kh_Leave);
            // 
            // dr_ten_nhan
            // 
            this.dr_ten_nhan.DropDownListWidth = 300;
            this.dr_ten_nhan.Location = new System.Drawing.Point(926, 493);
            this.dr_ten_nhan.Name = "dr_ten_nhan";
            this.dr_ten_nhan.Size = new System.Drawing.Size(72, 21);
            this.dr_ten_nhan.TabIndex = 202;
            this.dr_ten_nhan.Visible = false;
            // 
            // dr_dchi_ct
            // 
            this.dr_dchi_ct.DropDownListWidth = 300;
            this.dr_dchi_ct.Location = new System.Drawing.Point(477, 531);
            this.dr_dchi_ct.Name = "dr_dchi_ct";
            this.dr_dchi_ct.Size = new System.Drawing.Size(91, 21);
            this.dr_dchi_ct.TabIndex = 200;
            this.dr_dchi_ct.Visible = false;
            // 
            // dr_huyen
            // 
            this.dr_huyen.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_huyen.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_huyen.DisplayLayout.Appearance = appearance55;
            this.dr_huyen.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_huyen.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance56.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_huyen.DisplayLayout.GroupByBox.Appearance = appearance56;
            appearance57.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_huyen.DisplayLayout.GroupByBox.BandLabelAppearance = appearance57;
            this.dr_huyen.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance58.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance58.BackColor2 = System.Drawing.SystemColors.Control;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance58.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_huyen.DisplayLayout.GroupByBox.PromptAppearance = appearance58;
            this.dr_huyen.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_huyen.DisplayLayout.MaxRowScrollRegions = 1;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_huyen.DisplayLayout.Override.ActiveCellAppearance = appearance59;
            appearance60.BackColor = System.Drawing.SystemColors.Highlight;
            appearance60.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_huyen.DisplayLayout.Override.ActiveRowAppearance = appearance60;
            this.dr_huyen.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_huyen.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            this.dr_huyen.DisplayLayout.Override.CardAreaAppearance = appearance61;
            appearance62.BorderColor = System.Drawing.Color.Silver;
            appearance62.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_huyen.DisplayLayout.Override.CellAppearance = appearance62;
            this.dr_huyen.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dr_huyen.DisplayLayout.Override.CellPadding = 0;
            appearance66.BackColor = System.Drawing.SystemColors.Control;
            appearance66.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance66.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance66.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance66.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_huyen.DisplayLayout.Override.GroupByRowAppearance = appearance66;
            appearance67.TextHAlignAsString = "Left";
            this.dr_huyen.DisplayLayout.Override.HeaderAppearance = appearance67;
            this.dr_huyen.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_huyen.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance68.BackColor = System.Drawing.SystemColors.Window;
            appearance68.BorderColor = System.Drawing.Color.Silver;
            this.dr_huyen.DisplayLayout.Override.RowAppearance = appearance68;
            this.dr_huyen.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance71.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_huyen.DisplayLayout.Override.TemplateAddRowAppearance = appearance71;
            this.dr_huyen.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_huyen.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_huyen.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_huyen.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_huyen.kieu = null;
            this.dr_huyen.Location = new System.Drawing.Point(582, 567);
            this.dr_huyen.Name = "dr_huyen";
            this.dr_huyen.Size = new System.Drawing.Size(54, 22);
            this.dr_huyen.TabIndex = 228;
            this.dr_huyen.ten = "";
            this.dr_huyen.Visible = false;
            // 
            // dr_xa
            // 
            this.dr_xa.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_xa.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance74.BackColor = System.Drawing.SystemColors.Window;
            appearance74.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_xa.DisplayLayout.Appearance = appearance74;
            this.dr_xa.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_xa.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance75.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance75.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance75.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance75.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_xa.DisplayLayout.GroupByBox.Appearance = appearance75;
            appearance76.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_xa.DisplayLayout.GroupByBox.BandLabelAppearance = appearance76;
            this.dr_xa.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance77.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance77.BackColor2 = System.Drawing.SystemColors.Control;
            appearance77.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance77.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_xa.DisplayLayout.GroupByBox.PromptAppearance = appearance77;
            this.dr_xa.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_xa.DisplayLayout.MaxRowScrollRegions = 1;
            appearance78.BackColor = System.Drawing.SystemColors.Window;
            appearance78.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_xa.DisplayLayout.Override.ActiveCellAppearance = appearance78;
            appearance82.BackColor = System.Drawing.SystemColors.Highlight;
            appearance82.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_xa.DisplayLayout.Override.ActiveRowAppearance = appearance82;
            this.dr_xa.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_xa.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance83.BackColor = System.Drawing.SystemColors.Window;
            this.dr_xa.DisplayLayout.Override.CardAreaAppearance = appearance83;
            appearance84.BorderColor = System.Drawing.Color.Silver;
            appearance84.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_xa.DisplayLayout.Override.CellAppearance = appearance84;
            this.dr_xa.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dr_xa.DisplayLayout.Override.CellPadding = 0;
            appearance85.BackColor = System.Drawing.SystemColors.Control;
            appearance85.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance85.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance85.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance85.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_xa.DisplayLayout.Override.GroupByRowAppearance = appearance85;
            appearance86.TextHAlignAsString = "Left";
            this.dr_xa.DisplayLayout.Override.HeaderAppearance = appearance86;
            this.dr_xa.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_xa.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance87.BackColor = System.Drawing.SystemColors.Window;
            appearance87.BorderColor = System.Drawing.Color.Silver;
            this.dr_xa.DisplayLayout.Override.RowAppearance = appearance87;
            this.dr_xa.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance88.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_xa.DisplayLayout.Override.TemplateAddRowAppearance = appearance88;
            this.dr_xa.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_xa.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_xa.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_xa.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_xa.kieu = null;
            this.dr_xa.Location = new System.Drawing.Point(642, 561);
            this.dr_xa.Name = "dr_xa";
            this.dr_xa.Size = new System.Drawing.Size(54, 22);
            this.dr_xa.TabIndex = 227;
            this.dr_xa.ten = "";
            this.dr_xa.Visible = false;
            // 
            // dr_nvgn
            // 
            this.dr_nvgn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_nvgn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance89.BackColor = System.Drawing.SystemColors.Window;
            appearance89.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_nvgn.DisplayLayout.Appearance = appearance89;
            this.dr_nvgn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_nvgn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance90.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance90.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance90.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance90.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_nvgn.DisplayLayout.GroupByBox.Appearance = appearance90;
            appearance91.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_nvgn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance91;
            this.dr_nvgn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance92.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance92.BackColor2 = System.Drawing.SystemColors.Control;
            appearance92.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance92.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_nvgn.DisplayLayout.GroupByBox.PromptAppearance = appearance92;
            this.dr_nvgn.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_nvgn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance93.BackColor = System.Drawing.SystemColors.Window;
            appearance93.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_nvgn.DisplayLayout.Override.ActiveCellAppearance = appearance93;
            appearance99.BackColor = System.Drawing.SystemColors.Highlight;
            appearance99.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_nvgn.DisplayLayout.Override.ActiveRowAppearance = appearance99;
            this.dr_nvgn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_nvgn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance100.BackColor = System.Drawing.SystemColors.Window;
            this.dr_nvgn.DisplayLayout.Override.CardAreaAppearance = appearance100;
            appearance101.BorderColor = System.Drawing.Color.Silver;
            appearance101.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_nvgn.DisplayLayout.Override.CellAppearance = appearance101;
            this.dr_nvgn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dr_nvgn.DisplayLayout.Override.CellPadding = 0;
            appearance102.BackColor = System.Drawing.SystemColors.Control;
            appearance102.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance102.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance102.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance102.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_nvgn.DisplayLayout.Override.GroupByRowAppearance = appearance102;
            appearance103.TextHAlignAsString = "Left";
            this.dr_nvgn.DisplayLayout.Override.HeaderAppearance = appearance103;
            this.dr_nvgn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_nvgn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance104.BackColor = System.Drawing.SystemColors.Window;
            appearance104.BorderColor = System.Drawing.Color.Silver;
            this.dr_nvgn.DisplayLayout.Override.RowAppearance = appearance104;
            this.dr_nvgn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance105.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_nvgn.DisplayLayout.Override.TemplateAddRowAppearance = appearance105;
            this.dr_nvgn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_nvgn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_nvgn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_nvgn.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_nvgn.kieu = null;
            this.dr_nvgn.Location = new System.Drawing.Point(708, 561);
            this.dr_nvgn.Name = "dr_nvgn";
            this.dr_nvgn.Size = new System.Drawing.Size(32, 22);
            this.dr_nvgn.TabIndex = 222;
            this.dr_nvgn.ten = "";
            this.dr_nvgn.Visible = false;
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
            ultraDataColumn22,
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
            ultraDataColumn44,
            ultraDataColumn45,
            ultraDataColumn46,
            ultraDataColumn47,
            ultraDataColumn48,
            ultraDataColumn49,
            ultraDataColumn50,
            ultraDataColumn51,
            ultraDataColumn52,
            ultraDataColumn53,
            ultraDataColumn54,
            ultraDataColumn55});
            this.ultraDataSource1.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // cuoc_bs
            // 
            appearance94.FontData.UnderlineAsString = "True";
            this.cuoc_bs.Appearance = appearance94;
            this.cuoc_bs.Enabled = false;
            this.cuoc_bs.Location = new System.Drawing.Point(881, 88);
            this.cuoc_bs.Name = "cuoc_bs";
            this.cuoc_bs.Size = new System.Drawing.Size(35, 19);
            this.cuoc_bs.TabIndex = 23;
            this.cuoc_bs.Text = "12";
            this.cuoc_bs.CheckedChanged += new System.EventHandler(this.cuoc_bs_CheckedChanged);
            // 
            // cuoc_chinh
            // 
            appearance95.FontData.UnderlineAsString = "True";
            this.cuoc_chinh.Appearance = appearance95;
            this.cuoc_chinh.Enabled = false;
            this.cuoc_chinh.Location = new System.Drawing.Point(840, 88);
            this.cuoc_chinh.Name = "cuoc_chinh";
            this.cuoc_chinh.Size = new System.Drawing.Size(35, 19);
            this.cuoc_chinh.TabIndex = 22;
            this.cuoc_chinh.Text = "11";
            this.cuoc_chinh.CheckedChanged += new System.EventHandler(this.cuoc_chinh_CheckedChanged);
            // 
            // tinh
            // 
            appearance96.FontData.UnderlineAsString = "True";
            this.tinh.Appearance = appearance96;
            this.tinh.Checked = true;
            this.tinh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tinh.Enabled = false;
            this.tinh.Location = new System.Drawing.Point(336, 89);
            this.tinh.Name = "tinh";
            this.tinh.Size = new System.Drawing.Size(31, 19);
            this.tinh.TabIndex = 18;
            this.tinh.Text = "4";
            this.tinh.CheckedChanged += new System.EventHandler(this.tinh_CheckedChanged);
            // 
            // kluong
            // 
            appearance97.FontData.UnderlineAsString = "True";
            this.kluong.Appearance = appearance97;
            this.kluong.Checked = true;
            this.kluong.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kluong.Enabled = false;
            this.kluong.Location = new System.Drawing.Point(659, 88);
            this.kluong.Name = "kluong";
            this.kluong.Size = new System.Drawing.Size(35, 19);
            this.kluong.TabIndex = 20;
            this.kluong.Text = "7";
            this.kluong.CheckedChanged += new System.EventHandler(this.kluong_CheckedChanged);
            // 
            // vung_sau
            // 
            appearance98.FontData.UnderlineAsString = "True";
            this.vung_sau.Appearance = appearance98;
            this.vung_sau.Checked = true;
            this.vung_sau.CheckState = System.Windows.Forms.CheckState.Checked;
            this.vung_sau.Enabled = false;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
        #endregion
    }
}
