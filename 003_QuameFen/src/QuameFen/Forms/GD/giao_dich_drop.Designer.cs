namespace QuameFen.Forms.GD
{
    partial class giao_dich_drop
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
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dien_thoai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("zipcod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("p_phi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ng_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ng_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ch_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi_htai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nsd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bang_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn38 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("c_k");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn39 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn40 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_hx");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn42 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("knoi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn43 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn44 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_hd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn45 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn46 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn47 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn48 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_cod_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn49 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_ct_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn50 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_kien");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tke");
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn51 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn52 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn53 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tke");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            dr_kh = new Cthuvien.DR_nhapW();
            dr_ten_nhan = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            dr_dchi_ct = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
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
            ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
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
            ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(components);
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
            lbl20 = new Infragistics.Win.Misc.UltraLabel();
            knoi = new System.Windows.Forms.ComboBox();
            lbl_knoi = new Infragistics.Win.Misc.UltraLabel();
            btn_mau = new System.Windows.Forms.Button();
            chk_dtac = new System.Windows.Forms.CheckBox();
            ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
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
            btnchon = new Cthuvien.nut();
            gio_nh = new Cthuvien.nd();
            tinh_gui = new Cthuvien.ma();
            cuoc_tong = new Cthuvien.so();
            bs_tong = new Cthuvien.so();
            cc_tong = new Cthuvien.so();
            kl_tong = new Cthuvien.so();
            tui_so = new Cthuvien.so();
            ((System.ComponentModel.ISupportInitialize)(dr_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dr_ten_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dr_dchi_ct)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(gio_nh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tinh_gui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cuoc_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bs_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cc_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kl_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tui_so)).BeginInit();
            SuspendLayout();
            // 
            // dr_kh
            // 
            dr_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            dr_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            dr_kh.DisplayLayout.Appearance = appearance1;
            dr_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            dr_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            dr_kh.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            dr_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            dr_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            dr_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            dr_kh.DisplayLayout.MaxColScrollRegions = 1;
            dr_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            dr_kh.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            dr_kh.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            dr_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            dr_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            dr_kh.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            dr_kh.DisplayLayout.Override.CellAppearance = appearance8;
            dr_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            dr_kh.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            dr_kh.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            dr_kh.DisplayLayout.Override.HeaderAppearance = appearance10;
            dr_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            dr_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            dr_kh.DisplayLayout.Override.RowAppearance = appearance11;
            dr_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            dr_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            dr_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            dr_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            dr_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            dr_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dr_kh.kieu = null;
            dr_kh.Location = new System.Drawing.Point(120, 543);
            dr_kh.Name = "dr_kh";
            dr_kh.Size = new System.Drawing.Size(32, 22);
            dr_kh.TabIndex = 213;
            dr_kh.ten = "";
            dr_kh.Visible = false;
            dr_kh.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(dr_kh_RowSelected);
            dr_kh.Leave += new System.EventHandler(dr_kh_Leave);
            // 
            // dr_ten_nhan
            // 
            dr_ten_nhan.DropDownListWidth = 300;
            dr_ten_nhan.Location = new System.Drawing.Point(926, 534);
            dr_ten_nhan.Name = "dr_ten_nhan";
            dr_ten_nhan.Size = new System.Drawing.Size(72, 21);
            dr_ten_nhan.TabIndex = 202;
            dr_ten_nhan.Visible = false;
            // 
            // dr_dchi_ct
            // 
            dr_dchi_ct.DropDownListWidth = 300;
            dr_dchi_ct.Location = new System.Drawing.Point(254, 544);
            dr_dchi_ct.Name = "dr_dchi_ct";
            dr_dchi_ct.Size = new System.Drawing.Size(91, 21);
            dr_dchi_ct.TabIndex = 200;
            dr_dchi_ct.Visible = false;
            // 
            // ultraDataSource1
            // 
            ultraDataColumn14.DataType = typeof(double);
            ultraDataColumn19.DataType = typeof(double);
            ultraDataColumn20.DataType = typeof(double);
            ultraDataColumn21.DataType = typeof(double);
            ultraDataColumn22.DataType = typeof(double);
            ultraDataColumn23.DataType = typeof(double);
            ultraDataSource1.Band.Columns.AddRange(new object[] { ultraDataColumn1, ultraDataColumn2, ultraDataColumn3, ultraDataColumn4, ultraDataColumn5, ultraDataColumn6, ultraDataColumn7, ultraDataColumn8, ultraDataColumn9, ultraDataColumn10, ultraDataColumn11, ultraDataColumn12, ultraDataColumn13, ultraDataColumn14, ultraDataColumn15, ultraDataColumn16, ultraDataColumn17, ultraDataColumn18, ultraDataColumn19, ultraDataColumn20, ultraDataColumn21, ultraDataColumn22, ultraDataColumn23, ultraDataColumn24, ultraDataColumn25, ultraDataColumn26, ultraDataColumn27, ultraDataColumn28, ultraDataColumn29, ultraDataColumn30, ultraDataColumn31, ultraDataColumn32, ultraDataColumn33, ultraDataColumn34, ultraDataColumn35, ultraDataColumn36, ultraDataColumn37, ultraDataColumn38, ultraDataColumn39, ultraDataColumn40, ultraDataColumn41, ultraDataColumn42, ultraDataColumn43, ultraDataColumn44, ultraDataColumn45, ultraDataColumn46, ultraDataColumn47, ultraDataColumn48, ultraDataColumn49, ultraDataColumn50 });
            ultraDataSource1.Rows.AddRange(new object[] { new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] { "so_id", " " }) });
            // 
            // cuoc_bs
            // 
            appearance13.FontData.UnderlineAsString = "True";
            this.cuoc_bs.Appearance = appearance13;
            this.cuoc_bs.Enabled = false;
            this.cuoc_bs.Location = new System.Drawing.Point(724, 89);
            this.cuoc_bs.Name = "cuoc_bs";
            this.cuoc_bs.Size = new System.Drawing.Size(35, 19);
            this.cuoc_bs.TabIndex = 23;
            this.cuoc_bs.Text = "11";
            this.cuoc_bs.CheckedChanged += new System.EventHandler(this.cuoc_bs_CheckedChanged);
            // 
            // cuoc_chinh
            // 
            appearance14.FontData.UnderlineAsString = "True";
            this.cuoc_chinh.Appearance = appearance14;
            this.cuoc_chinh.Enabled = false;
            this.cuoc_chinh.Location = new System.Drawing.Point(624, 89);
            this.cuoc_chinh.Name = "cuoc_chinh";
            this.cuoc_chinh.Size = new System.Drawing.Size(35, 19);
            this.cuoc_chinh.TabIndex = 22;
            this.cuoc_chinh.Text = "10";
            this.cuoc_chinh.CheckedChanged += new System.EventHandler(this.cuoc_chinh_CheckedChanged);
            // 
            // tinh
            // 
            appearance15.FontData.UnderlineAsString = "True";
            this.tinh.Appearance = appearance15;
            this.tinh.Checked = true;
            this.tinh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tinh.Enabled = false;
            this.tinh.Location = new System.Drawing.Point(344, 89);
            this.tinh.Name = "tinh";
            this.tinh.Size = new System.Drawing.Size(31, 19);
            this.tinh.TabIndex = 18;
            this.tinh.Text = "4";
            this.tinh.CheckedChanged += new System.EventHandler(this.tinh_CheckedChanged);
            // 
            // kluong
            // 
            appearance16.FontData.UnderlineAsString = "True";
            this.kluong.Appearance = appearance16;
            this.kluong.Checked = true;
            this.kluong.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kluong.Enabled = false;
            this.kluong.Location = new System.Drawing.Point(511, 89);
            this.kluong.Name = "kluong";
            this.kluong.Size = new System.Drawing.Size(35, 19);
            this.kluong.TabIndex = 20;
            this.kluong.Text = "7";
            this.kluong.CheckedChanged += new System.EventHandler(this.kluong_CheckedChanged);
            // 
            // vung_sau
            // 
            appearance17.FontData.UnderlineAsString = "True";
            this.vung_sau.Appearance = appearance17;
            this.vung_sau.Checked = true;
            this.vung_sau.CheckState = System.Windows.Forms.CheckState.Checked;
            this.vung_sau.Enabled = false;
            this.vung_sau.Location = new System.Drawing.Point(547, 89);
            this.vung_sau.Name = "vung_sau";
            this.vung_sau.Size = new System.Drawing.Size(35, 19);
            this.vung_sau.TabIndex = 21;
            this.vung_sau.Text = "8";
            this.vung_sau.CheckedChanged += new System.EventHandler(this.vung_sau_CheckedChanged);
            // 
            // dchi
            // 
            appearance18.FontData.UnderlineAsString = "True";
            this.dchi.Appearance = appearance18;
            this.dchi.Checked = true;
            this.dchi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dchi.Enabled = false;
            this.dchi.Location = new System.Drawing.Point(396, 89);
            this.dchi.Name = "dchi";
            this.dchi.Size = new System.Drawing.Size(35, 19);
            this.dchi.TabIndex = 19;
            this.dchi.Text = "5";
            this.dchi.CheckedChanged += new System.EventHandler(this.dchi_CheckedChanged);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular);
            this.ultraLabel6.Location = new System.Drawing.Point(145, 17);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(96, 21);
            this.ultraLabel6.TabIndex = 120;
            this.ultraLabel6.Text = "Ngày nhận";
            // 
            // ma_bcuoc
            // 
            this.ma_bcuoc.DisplayMember = "ten";
            this.ma_bcuoc.FormattingEnabled = true;
            this.ma_bcuoc.Location = new System.Drawing.Point(452, 17);
            this.ma_bcuoc.Name = "ma_bcuoc";
            this.ma_bcuoc.Size = new System.Drawing.Size(123, 21);
            this.ma_bcuoc.TabIndex = 3;
            this.ma_bcuoc.ValueMember = "ma";
            this.ma_bcuoc.SelectedIndexChanged += new System.EventHandler(this.ma_bcuoc_SelectedIndexChanged);
            this.ma_bcuoc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ma_bcuoc_KeyDown);
            // 
            // lbl_tp
            // 
            this.lbl_tp.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.lbl_tp.Location = new System.Drawing.Point(376, 17);
            this.lbl_tp.Name = "lbl_tp";
            this.lbl_tp.Size = new System.Drawing.Size(77, 21);
            this.lbl_tp.TabIndex = 122;
            this.lbl_tp.Text = "Tuyến phát";
            // 
            // lbl_ct
            // 
            this.lbl_ct.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.lbl_ct.Location = new System.Drawing.Point(1087, 18);
            this.lbl_ct.Name = "lbl_ct";
            this.lbl_ct.Size = new System.Drawing.Size(101, 21);
            this.lbl_ct.TabIndex = 124;
            this.lbl_ct.Text = "Chứng từ";
            // 
            // btn_nhap_file
            // 
            this.btn_nhap_file.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_nhap_file.Location = new System.Drawing.Point(258, 42);
            this.btn_nhap_file.Name = "btn_nhap_file";
            this.btn_nhap_file.Size = new System.Drawing.Size(76, 21);
            this.btn_nhap_file.TabIndex = 15;
            this.btn_nhap_file.Text = "Nhập &File bill";
            this.btn_nhap_file.UseVisualStyleBackColor = true;
            this.btn_nhap_file.Click += new System.EventHandler(this.btn_nhap_file_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(3, 42);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(48, 21);
            this.button2.TabIndex = 11;
            this.button2.Text = "&Lưu ";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btn_in
            // 
            this.btn_in.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            this.btn_in.Location = new System.Drawing.Point(104, 42);
            this.btn_in.Name = "btn_in";
            this.btn_in.Size = new System.Drawing.Size(53, 21);
            this.btn_in.TabIndex = 13;
            this.btn_in.Text = "&Xem";
            this.btn_in.UseVisualStyleBackColor = true;
            this.btn_in.Click += new System.EventHandler(this.btn_in_Click);
            // 
            // button5
            // 
            this.button5.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button5.Location = new System.Drawing.Point(54, 42);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(47, 21);
            this.button5.TabIndex = 12;
            this.button5.Text = "&Mới";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // ten_kh
            // 
            appearance19.FontData.UnderlineAsString = "True";
            this.ten_kh.Appearance = appearance19;
            this.ten_kh.Enabled = false;
            this.ten_kh.Location = new System.Drawing.Point(75, 65);
            this.ten_kh.Name = "ten_kh";
            this.ten_kh.Size = new System.Drawing.Size(35, 19);
            this.ten_kh.TabIndex = 16;
            this.ten_kh.Text = "3";
            this.ten_kh.Visible = false;
            this.ten_kh.CheckedChanged += new System.EventHandler(this.ten_kh_CheckedChanged);
            // 
            // gr_ctu
            // 
            this.gr_ctu.DataSource = this.ultraDataSource2;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu.DisplayLayout.Appearance = appearance20;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn1.Header.Caption = "Tên chứng từ";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn1.Width = 100;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] { ultraGridColumn1, ultraGridColumn2, ultraGridColumn3 });
            this.gr_ctu.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance21.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.GroupByBox.Appearance = appearance21;
            appearance22.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance22;
            this.gr_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance23.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance23.BackColor2 = System.Drawing.SystemColors.Control;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance23;
            this.gr_ctu.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance24;
            appearance25.BackColor = System.Drawing.SystemColors.Highlight;
            appearance25.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance25;
            this.gr_ctu.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.CardAreaAppearance = appearance26;
            appearance27.BorderColor = System.Drawing.Color.Silver;
            appearance27.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_ctu.DisplayLayout.Override.CellAppearance = appearance27;
            this.gr_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance28.BackColor = System.Drawing.SystemColors.Control;
            appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance28.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance28.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance28;
            appearance29.TextHAlignAsString = "Left";
            this.gr_ctu.DisplayLayout.Override.HeaderAppearance = appearance29;
            this.gr_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu.DisplayLayout.Override.RowAppearance = appearance30;
            this.gr_ctu.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance31.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance31;
            this.gr_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_ctu.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_ctu.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.gr_ctu.Location = new System.Drawing.Point(1233, 81);
            this.gr_ctu.Name = "gr_ctu";
            this.gr_ctu.Size = new System.Drawing.Size(120, 395);
            this.gr_ctu.TabIndex = 131;
            this.gr_ctu.Text = "gr_bp";
            this.gr_ctu.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gr_ctu_BeforeRowsDeleted);
            this.gr_ctu.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_ClickCell);
            this.gr_ctu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_ctu_KeyDown);
            // 
            // ultraDataSource2
            // 
            ultraDataSource2.Band.Columns.AddRange(new object[] { ultraDataColumn51, ultraDataColumn52, ultraDataColumn53 });
            ultraDataSource2.Rows.AddRange(new object[] { new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0]) });
            // 
            // button6
            // 
            this.button6.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button6.Location = new System.Drawing.Point(337, 42);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(77, 21);
            this.button6.TabIndex = 16;
            this.button6.Text = "&Xóa C.Từ";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // ma_kh
            // 
            appearance32.FontData.UnderlineAsString = "True";
            this.ma_kh.Appearance = appearance32;
            this.ma_kh.Checked = true;
            this.ma_kh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ma_kh.Enabled = false;
            this.ma_kh.Location = new System.Drawing.Point(243, 89);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(35, 19);
            this.ma_kh.TabIndex = 9;
            this.ma_kh.Text = "2";
            this.ma_kh.CheckedChanged += new System.EventHandler(this.ma_kh_CheckedChanged);
            // 
            // loai_bp
            // 
            appearance33.FontData.UnderlineAsString = "True";
            this.loai_bp.Appearance = appearance33;
            this.loai_bp.Checked = true;
            this.loai_bp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.loai_bp.Enabled = false;
            this.loai_bp.Location = new System.Drawing.Point(207, 89);
            this.loai_bp.Name = "loai_bp";
            this.loai_bp.Size = new System.Drawing.Size(35, 19);
            this.loai_bp.TabIndex = 14;
            this.loai_bp.Text = "1";
            this.loai_bp.CheckedChanged += new System.EventHandler(this.loai_bp_CheckedChanged);
            // 
            // ngay_nh
            // 
            this.ngay_nh.Location = new System.Drawing.Point(218, 17);
            this.ngay_nh.Mask = "00/00/0000";
            this.ngay_nh.Name = "ngay_nh";
            this.ngay_nh.Size = new System.Drawing.Size(68, 20);
            this.ngay_nh.TabIndex = 1;
            this.ngay_nh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ngay_nh.ValidatingType = typeof(System.DateTime);
            this.ngay_nh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ngay_nh_KeyDown);
            this.ngay_nh.Leave += new System.EventHandler(this.ngay_nh_Leave);
            // 
            // ret_ma_kh
            // 
            this.ret_ma_kh.Location = new System.Drawing.Point(189, 546);
            this.ret_ma_kh.Name = "ret_ma_kh";
            this.ret_ma_kh.Size = new System.Drawing.Size(100, 20);
            this.ret_ma_kh.TabIndex = 145;
            this.ret_ma_kh.Visible = false;
            this.ret_ma_kh.TextChanged += new System.EventHandler(this.ret_ma_kh_TextChanged);
            // 
            // ret_tinh
            // 
            this.ret_tinh.Location = new System.Drawing.Point(1080, 549);
            this.ret_tinh.Name = "ret_tinh";
            this.ret_tinh.Size = new System.Drawing.Size(100, 20);
            this.ret_tinh.TabIndex = 146;
            this.ret_tinh.Visible = false;
            this.ret_tinh.TextChanged += new System.EventHandler(this.ret_tinh_TextChanged);
            // 
            // lbl_cso
            // 
            this.lbl_cso.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_cso.Location = new System.Drawing.Point(747, 17);
            this.lbl_cso.Name = "lbl_cso";
            this.lbl_cso.Size = new System.Drawing.Size(66, 21);
            this.lbl_cso.TabIndex = 148;
            this.lbl_cso.Text = "Chuyến số";
            // 
            // ten_huyen
            // 
            this.ten_huyen.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ten_huyen.Location = new System.Drawing.Point(3, 45);
            this.ten_huyen.Name = "ten_huyen";
            this.ten_huyen.Size = new System.Drawing.Size(1177, 38);
            this.ten_huyen.TabIndex = 5;
            this.ten_huyen.Text = "Thông tin:";
            // 
            // dr_kh_cu
            // 
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_kh_cu.DisplayLayout.Appearance = appearance34;
            this.dr_kh_cu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_kh_cu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance35.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance35.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance35.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh_cu.DisplayLayout.GroupByBox.Appearance = appearance35;
            appearance36.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh_cu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance36;
            this.dr_kh_cu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance37.BackColor2 = System.Drawing.SystemColors.Control;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh_cu.DisplayLayout.GroupByBox.PromptAppearance = appearance37;
            this.dr_kh_cu.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_kh_cu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_kh_cu.DisplayLayout.Override.ActiveCellAppearance = appearance38;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();

        }
        #endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor bill_dtac;
        private Cthuvien.so bs_tong;
        private System.Windows.Forms.Button btn_bstt;
        private System.Windows.Forms.Button btn_excel;
        private System.Windows.Forms.Button btn_in;
        private System.Windows.Forms.Button btn_in_nhieu;
        private System.Windows.Forms.Button btn_ktra_bill;
        private System.Windows.Forms.Button btn_mau;
        private System.Windows.Forms.Button btn_ngay_bke;
        private System.Windows.Forms.Button btn_nhap_file;
        private System.Windows.Forms.Button btn_xoa_bill;
        private Cthuvien.nut btnchon;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private Cthuvien.so cc_tong;
        private System.Windows.Forms.CheckBox chk_dtac;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_ngay;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_nt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_vat;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cod;
        private System.ComponentModel.Container components;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_chinh;
        private Cthuvien.so cuoc_tong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dchi;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_cbo;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_dchi;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_dchi_ct;
        private Cthuvien.DR_nhapW dr_den;
        private Cthuvien.DR_nhapW dr_kh;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_kh_cu;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_phong;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_ten_nhan;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_tinh;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_ttoan;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dthu;
        private System.Windows.Forms.OpenFileDialog excel_gd;
        private Cthuvien.nd gio_nh;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor huyen;
        private Cthuvien.so kl_tong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong_qd;
        private System.Windows.Forms.ComboBox knoi;
        private Infragistics.Win.Misc.UltraLabel lbl20;
        private Infragistics.Win.Misc.UltraLabel lbl_cso;
        private Infragistics.Win.Misc.UltraLabel lbl_ct;
        private Infragistics.Win.Misc.UltraLabel lbl_den;
        private Infragistics.Win.Misc.UltraLabel lbl_gnhan;
        private Infragistics.Win.Misc.UltraLabel lbl_knoi;
        private Infragistics.Win.Misc.UltraLabel lbl_nsd;
        private Infragistics.Win.Misc.UltraLabel lbl_nte;
        private Infragistics.Win.Misc.UltraLabel lbl_tg;
        private Infragistics.Win.Misc.UltraLabel lbl_tp;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor loai_bp;
        private System.Windows.Forms.ComboBox ma_bcuoc;
        private Cthuvien.kieu ma_nt;
        private Cthuvien.DR_nhapE mau_in;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_nhan;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_phat;
        private System.Windows.Forms.MaskedTextBox ngay_nh;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor phong;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor pt_tt;
        private System.Windows.Forms.TextBox ret_cod;
        private Cthuvien.DR_nhapE so_in;
        private Cthuvien.DR_nhapW ten_ctu;
        private Infragistics.Win.Misc.UltraLabel ten_huyen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ten_kh;
        private System.Windows.Forms.StatusStrip thong_tin_chung;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tinh;
        private Cthuvien.ma tinh_gui;
        private Cthuvien.kieu tn_qt;
        private System.Windows.Forms.ToolStripStatusLabel tong_cuoc;
        private System.Windows.Forms.ToolStripStatusLabel tong_cuoc_dv;
        private System.Windows.Forms.ToolStripStatusLabel tong_dthu;
        private System.Windows.Forms.ToolStripStatusLabel tong_ppnl;
        private System.Windows.Forms.ToolStripStatusLabel tong_vat;
        private Cthuvien.kieu trang_thai;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tu_dvi;
        private Cthuvien.so tui_so;
        private Infragistics.Win.Misc.UltraLabel ty_gia;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
    }
}
