using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : Cthuvien.fnhap
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance159 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance160 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn51 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn52 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn53 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn54 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn55 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn56 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn57 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dien_thoai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn58 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn59 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("quan_huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn60 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn61 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn62 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn63 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn64 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_kien");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn65 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn66 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn67 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn68 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn69 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("p_phi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn70 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn71 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn72 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn73 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn74 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn75 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn76 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ng_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn77 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ng_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn78 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ch_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn79 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn80 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn81 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi_htai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn82 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn83 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn84 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn85 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nsd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn86 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bang_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn87 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn88 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn89 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("c_k");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn90 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn91 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn92 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_hx");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn93 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("knoi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn94 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn95 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_hd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn96 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn97 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn98 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn99 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_cod_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn100 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_ct_dtac");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();

            this.dr_kh = new Cthuvien.DR_nhapW();
            this.dr_tinh = new Cthuvien.DR_nhapW();
            this.dr_huyen = new Cthuvien.DR_nhapW();
            this.dr_ten_nhan = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dr_dchi_ct = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dr_nvgn = new Cthuvien.DR_nhapW();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.cuoc_bs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cuoc_chinh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tinh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.kluong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.vung_sau = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dchi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ma_bcuoc = new System.Windows.Forms.ComboBox();
            this.lbl_tp = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_ct = new Infragistics.Win.Misc.UltraLabel();
            this.btn_nhap_file = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btn_in = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.ten_kh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.gr_ctu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.button6 = new System.Windows.Forms.Button();
            this.ma_kh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.loai_bp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ngay_nh = new System.Windows.Forms.MaskedTextBox();
            this.ret_ma_kh = new System.Windows.Forms.TextBox();
            this.ret_tinh = new System.Windows.Forms.TextBox();
            this.lbl_cso = new Infragistics.Win.Misc.UltraLabel();
            this.ten_huyen = new Infragistics.Win.Misc.UltraLabel();
            this.dr_kh_cu = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.excel_gd = new System.Windows.Forms.OpenFileDialog();
            this.dr_phong = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.chk_nt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cuoc_tong = new Cthuvien.so();
            this.bs_tong = new Cthuvien.so();
            this.cc_tong = new Cthuvien.so();
            this.kl_tong = new Cthuvien.so();
            this.tui_so = new Cthuvien.so();
            this.ret_cod = new System.Windows.Forms.TextBox();
            this.lbl_nsd = new Infragistics.Win.Misc.UltraLabel();
            this.nguoi_nhan = new System.Windows.Forms.ComboBox();
            this.lbl_gnhan = new Infragistics.Win.Misc.UltraLabel();
            this.btn_in_nhieu = new System.Windows.Forms.Button();
            this.bill_dtac = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.phong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_tg = new Infragistics.Win.Misc.UltraLabel();
            this.ty_gia = new Infragistics.Win.Misc.UltraLabel();
            this.chk_vat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_nte = new Infragistics.Win.Misc.UltraLabel();
            this.ma_nt = new Cthuvien.kieu();
            this.dthu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.tu_dvi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pt_tt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.dr_ttoan = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.tn_qt = new Cthuvien.kieu();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.trang_thai = new Cthuvien.kieu();
            this.huyen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ghi_chu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chk_bill_td = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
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
            this.thong_tin_chung = new System.Windows.Forms.StatusStrip();
            this.tong_cuoc = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_cuoc_dv = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_ppnl = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_vat = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_dthu = new System.Windows.Forms.ToolStripStatusLabel();
            this.btn_ngay_bke = new System.Windows.Forms.Button();
            this.cod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btn_excel = new System.Windows.Forms.Button();
            this.btn_xoa_bill = new System.Windows.Forms.Button();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.btnchon = new Cthuvien.nut();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.lbl_den = new Infragistics.Win.Misc.UltraLabel();
            this.btn_bstt = new System.Windows.Forms.Button();
            this.chk_ngay = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.so_in = new Cthuvien.DR_nhapE();
            this.mau_in = new Cthuvien.DR_nhapE();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dien_thoai = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ten = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.so_kien = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_huyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_ten_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi_ct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_nvgn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_chinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vung_sau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh_cu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_phong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cc_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kl_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bill_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_vat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dthu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tu_dvi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pt_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_ttoan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tn_qt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.huyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ghi_chu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_bill_td)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_qd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_gui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio_nh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            this.thong_tin_chung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ngay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_in)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mau_in)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dien_thoai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_kien)).BeginInit();
            this.SuspendLayout();
            // 
            // dr_kh
            // 
            this.dr_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance147.BackColor = System.Drawing.SystemColors.Window;
            appearance147.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_kh.DisplayLayout.Appearance = appearance147;
            this.dr_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance148.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance148.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance148.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance148.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh.DisplayLayout.GroupByBox.Appearance = appearance148;
            appearance149.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance149;
            this.dr_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance150.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance150.BackColor2 = System.Drawing.SystemColors.Control;
            appearance150.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance150.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance150;
            this.dr_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_kh.DisplayLayout.Override.ActiveCellAppearance = appearance51;
            appearance52.BackColor = System.Drawing.SystemColors.Highlight;
            appearance52.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_kh.DisplayLayout.Override.ActiveRowAppearance = appearance52;
            this.dr_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            this.dr_kh.DisplayLayout.Override.CardAreaAppearance = appearance53;
            appearance54.BorderColor = System.Drawing.Color.Silver;
            appearance54.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_kh.DisplayLayout.Override.CellAppearance = appearance54;
            this.dr_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_kh.DisplayLayout.Override.CellPadding = 0;
            appearance55.BackColor = System.Drawing.SystemColors.Control;
            appearance55.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance55.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance55.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh.DisplayLayout.Override.GroupByRowAppearance = appearance55;
            appearance56.TextHAlignAsString = "Left";
            this.dr_kh.DisplayLayout.Override.HeaderAppearance = appearance56;
            this.dr_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.BorderColor = System.Drawing.Color.Silver;
            this.dr_kh.DisplayLayout.Override.RowAppearance = appearance57;
            this.dr_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance58.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance58;
            this.dr_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_kh.kieu = null;
            this.dr_kh.Location = new System.Drawing.Point(502, 500);
            this.dr_kh.Name = "dr_kh";
            this.dr_kh.Size = new System.Drawing.Size(54, 22);
            this.dr_kh.TabIndex = 213;
            this.dr_kh.ten = "";
            this.dr_kh.Visible = false;
            this.dr_kh.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.dr_kh_RowSelected);
            this.dr_kh.Leave += new System.EventHandler(this.dr_kh_Leave);
            // 
            // dr_tinh
            // 
            this.dr_tinh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_tinh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_tinh.DisplayLayout.Appearance = appearance15;
            this.dr_tinh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_tinh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_tinh.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_tinh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.dr_tinh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_tinh.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
            this.dr_tinh.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_tinh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_tinh.DisplayLayout.Override.ActiveCellAppearance = appearance59;
            appearance60.BackColor = System.Drawing.SystemColors.Highlight;
            appearance60.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_tinh.DisplayLayout.Override.ActiveRowAppearance = appearance60;
            this.dr_tinh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_tinh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            this.dr_tinh.DisplayLayout.Override.CardAreaAppearance = appearance61;
            appearance62.BorderColor = System.Drawing.Color.Silver;
            appearance62.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_tinh.DisplayLayout.Override.CellAppearance = appearance62;
            this.dr_tinh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_tinh.DisplayLayout.Override.CellPadding = 0;
            appearance63.BackColor = System.Drawing.SystemColors.Control;
            appearance63.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance63.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance63.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_tinh.DisplayLayout.Override.GroupByRowAppearance = appearance63;
            appearance64.TextHAlignAsString = "Left";
            this.dr_tinh.DisplayLayout.Override.HeaderAppearance = appearance64;
            this.dr_tinh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_tinh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.BorderColor = System.Drawing.Color.Silver;
            this.dr_tinh.DisplayLayout.Override.RowAppearance = appearance65;
            this.dr_tinh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance66.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_tinh.DisplayLayout.Override.TemplateAddRowAppearance = appearance66;
            this.dr_tinh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_tinh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_tinh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_tinh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_tinh.kieu = null;
            this.dr_tinh.Location = new System.Drawing.Point(502, 528);
            this.dr_tinh.Name = "dr_tinh";
            this.dr_tinh.Size = new System.Drawing.Size(54, 22);
            this.dr_tinh.TabIndex = 222;
            this.dr_tinh.ten = "";
            this.dr_tinh.Visible = false;
            this.dr_tinh.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.dr_tinh_RowSelected);
            // 
            // dr_huyen
            // 
            this.dr_huyen.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_huyen.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_huyen.DisplayLayout.Appearance = appearance19;
            this.dr_huyen.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_huyen.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance153.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance153.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance153.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance153.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_huyen.DisplayLayout.GroupByBox.Appearance = appearance153;
            appearance154.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_huyen.DisplayLayout.GroupByBox.BandLabelAppearance = appearance154;
            this.dr_huyen.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance155.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance155.BackColor2 = System.Drawing.SystemColors.Control;
            appearance155.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance155.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_huyen.DisplayLayout.GroupByBox.PromptAppearance = appearance155;
            this.dr_huyen.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_huyen.DisplayLayout.MaxRowScrollRegions = 1;
            appearance156.BackColor = System.Drawing.SystemColors.Window;
            appearance156.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_huyen.DisplayLayout.Override.ActiveCellAppearance = appearance156;
            appearance157.BackColor = System.Drawing.SystemColors.Highlight;
            appearance157.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_huyen.DisplayLayout.Override.ActiveRowAppearance = appearance157;
            this.dr_huyen.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_huyen.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance158.BackColor = System.Drawing.SystemColors.Window;
            this.dr_huyen.DisplayLayout.Override.CardAreaAppearance = appearance158;
            appearance159.BorderColor = System.Drawing.Color.Silver;
            appearance159.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_huyen.DisplayLayout.Override.CellAppearance = appearance159;
            this.dr_huyen.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_huyen.DisplayLayout.Override.CellPadding = 0;
            appearance160.BackColor = System.Drawing.SystemColors.Control;
            appearance160.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance160.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance160.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance160.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_huyen.DisplayLayout.Override.GroupByRowAppearance = appearance160;
            appearance67.TextHAlignAsString = "Left";
            this.dr_huyen.DisplayLayout.Override.HeaderAppearance = appearance67;
            this.dr_huyen.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_huyen.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance68.BackColor = System.Drawing.SystemColors.Window;
            appearance68.BorderColor = System.Drawing.Color.Silver;
            this.dr_huyen.DisplayLayout.Override.RowAppearance = appearance68;
            this.dr_huyen.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance69.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_huyen.DisplayLayout.Override.TemplateAddRowAppearance = appearance69;
            this.dr_huyen.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_huyen.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_huyen.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_huyen.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_huyen.kieu = null;
            this.dr_huyen.Location = new System.Drawing.Point(682, 500);
            this.dr_huyen.Name = "dr_huyen";
            this.dr_huyen.Size = new System.Drawing.Size(54, 22);
            this.dr_huyen.TabIndex = 223;
            this.dr_huyen.ten = "";
            this.dr_huyen.Visible = false;
            this.dr_huyen.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.dr_huyen_RowSelected);
            // 
            // dr_ten_nhan
            // 
            this.dr_ten_nhan.DropDownListWidth = 300;
            this.dr_ten_nhan.Location = new System.Drawing.Point(2, 544);
            this.dr_ten_nhan.Name = "dr_ten_nhan";
            this.dr_ten_nhan.Size = new System.Drawing.Size(72, 21);
            this.dr_ten_nhan.TabIndex = 202;
            this.dr_ten_nhan.Visible = false;
            // 
            // dr_dchi_ct
            // 
            this.dr_dchi_ct.DropDownListWidth = 600;
            this.dr_dchi_ct.Location = new System.Drawing.Point(1276, 473);
            this.dr_dchi_ct.Name = "dr_dchi_ct";
            this.dr_dchi_ct.Size = new System.Drawing.Size(44, 21);
            this.dr_dchi_ct.TabIndex = 200;
            this.dr_dchi_ct.Visible = false;
            // 
            // dr_nvgn
            // 
            this.dr_nvgn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_nvgn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance70.BackColor = System.Drawing.SystemColors.Window;
            appearance70.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_nvgn.DisplayLayout.Appearance = appearance70;
            this.dr_nvgn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_nvgn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_nvgn.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance73.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_nvgn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance73;
            this.dr_nvgn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance74.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance74.BackColor2 = System.Drawing.SystemColors.Control;
            appearance74.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance74.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_nvgn.DisplayLayout.GroupByBox.PromptAppearance = appearance74;
            this.dr_nvgn.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_nvgn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance75.BackColor = System.Drawing.SystemColors.Window;
            appearance75.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_nvgn.DisplayLayout.Override.ActiveCellAppearance = appearance75;
            appearance76.BackColor = System.Drawing.SystemColors.Highlight;
            appearance76.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_nvgn.DisplayLayout.Override.ActiveRowAppearance = appearance76;
            this.dr_nvgn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_nvgn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            this.dr_nvgn.DisplayLayout.Override.CardAreaAppearance = appearance77;
            appearance78.BorderColor = System.Drawing.Color.Silver;
            appearance78.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_nvgn.DisplayLayout.Override.CellAppearance = appearance78;
            this.dr_nvgn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_nvgn.DisplayLayout.Override.CellPadding = 0;
            appearance79.BackColor = System.Drawing.SystemColors.Control;
            appearance79.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance79.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance79.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance79.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_nvgn.DisplayLayout.Override.GroupByRowAppearance = appearance79;
            appearance80.TextHAlignAsString = "Left";
            this.dr_nvgn.DisplayLayout.Override.HeaderAppearance = appearance80;
            this.dr_nvgn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_nvgn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance151.BackColor = System.Drawing.SystemColors.Window;
            appearance151.BorderColor = System.Drawing.Color.Silver;
            this.dr_nvgn.DisplayLayout.Override.RowAppearance = appearance151;
            this.dr_nvgn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance152.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_nvgn.DisplayLayout.Override.TemplateAddRowAppearance = appearance152;
            this.dr_nvgn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_nvgn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_nvgn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_nvgn.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_nvgn.kieu = null;
            this.dr_nvgn.Location = new System.Drawing.Point(459, 493);
            this.dr_nvgn.Name = "dr_nvgn";
            this.dr_nvgn.Size = new System.Drawing.Size(32, 22);
            this.dr_nvgn.TabIndex = 220;
            this.dr_nvgn.ten = "";
            this.dr_nvgn.Visible = false;
            // 
            // ultraDataSource1
            // 
            ultraDataColumn67.DataType = typeof(double);
            ultraDataColumn68.DataType = typeof(double);
            ultraDataColumn69.DataType = typeof(double);
            ultraDataColumn70.DataType = typeof(double);
            ultraDataColumn71.DataType = typeof(double);
            ultraDataColumn72.DataType = typeof(double);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn51,
            ultraDataColumn52,
            ultraDataColumn53,
            ultraDataColumn54,
            ultraDataColumn55,
            ultraDataColumn56,
            ultraDataColumn57,
            ultraDataColumn58,
            ultraDataColumn59,
            ultraDataColumn60,
            ultraDataColumn61,
            ultraDataColumn62,
            ultraDataColumn63,
            ultraDataColumn64,
            ultraDataColumn65,
            ultraDataColumn66,
            ultraDataColumn67,
            ultraDataColumn68,
            ultraDataColumn69,
            ultraDataColumn70,
            ultraDataColumn71,
            ultraDataColumn72,
            ultraDataColumn73,
            ultraDataColumn74,
            ultraDataColumn75,
            ultraDataColumn76,
            ultraDataColumn77,
            ultraDataColumn78,
            ultraDataColumn79,
            ultraDataColumn80,
            ultraDataColumn81,
            ultraDataColumn82,
            ultraDataColumn83,
            ultraDataColumn84,
            ultraDataColumn85,
            ultraDataColumn86,
            ultraDataColumn87,
            ultraDataColumn88,
            ultraDataColumn89,
            ultraDataColumn90,
            ultraDataColumn91,
            ultraDataColumn92,
            ultraDataColumn93,
            ultraDataColumn94,
            ultraDataColumn95,
            ultraDataColumn96,
            ultraDataColumn97,
            ultraDataColumn98,
            ultraDataColumn99,
            ultraDataColumn100});
            this.ultraDataSource1.Rows.AddRange(new object[] {
            ((Infragistics.Win.UltraWinDataSource.UltraDataRow)(new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "so_id",
                        " "})))});
            // 
            // cuoc_bs
            // 
            appearance3.FontData.UnderlineAsString = "True";
            this.cuoc_bs.Appearance = appearance3;
            this.cuoc_bs.Enabled = false;
            this.cuoc_bs.Location = new System.Drawing.Point(787, 89);
            this.cuoc_bs.Name = "cuoc_bs";
            this.cuoc_bs.Size = new System.Drawing.Size(35, 19);
            this.cuoc_bs.TabIndex = 24;
            this.cuoc_bs.Text = "13";
            this.cuoc_bs.CheckedChanged += new System.EventHandler(this.cuoc_bs_CheckedChanged);
            // 
            // cuoc_chinh
            // 
            appearance195.FontData.UnderlineAsString = "True";
            this.cuoc_chinh.Appearance = appearance195;
            this.cuoc_chinh.Enabled = false;
            this.cuoc_chinh.Location = new System.Drawing.Point(720, 89);
            this.cuoc_chinh.Name = "cuoc_chinh";
            this.cuoc_chinh.Size = new System.Drawing.Size(35, 19);
            this.cuoc_chinh.TabIndex = 22;
            this.cuoc_chinh.Text = "12";
            this.cuoc_chinh.CheckedChanged += new System.EventHandler(this.cuoc_chinh_CheckedChanged);
            // 
            // tinh
            // 
            appearance196.FontData.UnderlineAsString = "True";
            this.tinh.Appearance = appearance196;
            this.tinh.Checked = true;
            this.tinh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tinh.Enabled = false;
            this.tinh.Location = new System.Drawing.Point(368, 89);
            this.tinh.Name = "tinh";
            this.tinh.Size = new System.Drawing.Size(31, 19);
            this.tinh.TabIndex = 18;
            this.tinh.Text = "5";
            this.tinh.CheckedChanged += new System.EventHandler(this.tinh_CheckedChanged);
            // 
            // kluong
            // 
            appearance197.FontData.UnderlineAsString = "True";
            this.kluong.Appearance = appearance197;
            this.kluong.Checked = true;
            this.kluong.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kluong.Enabled = false;
            this.kluong.Location = new System.Drawing.Point(576, 89);
            this.kluong.Name = "kluong";
            this.kluong.Size = new System.Drawing.Size(35, 19);
            this.kluong.TabIndex = 20;
            this.kluong.Text = "8";
            this.kluong.CheckedChanged += new System.EventHandler(this.kluong_CheckedChanged);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
