using Cthuvien;
using Infragistics.Win.Misc;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi_239 : Cthuvien.fnhap
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn78 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn80 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn81 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn82 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trang_thai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn83 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("quan_huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn84 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("calralix_xa");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn85 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn86 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn87 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn88 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_kien");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn89 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn90 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mo_ta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn91 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xac_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn92 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn93 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn94 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn95 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_kh");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("trang_thai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("quan_huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("calralix_xa");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_kien");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("mo_ta");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xac_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_kh");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn96 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn97 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sluong", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn98 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xac_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn99 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xac_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn100 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn101 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn102 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn103 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn104 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_so");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn105 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn106 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_dk_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn107 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_bke");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn108 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("knoi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn109 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phi_kn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn110 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn111 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvi_goc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn112 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tke");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn113 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("hoan");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.dr_kh = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dr_dchi_ct = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gr_ctu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btn_xn = new Infragistics.Win.Misc.UltraButton();
            this.lbl_ct = new Infragistics.Win.Misc.UltraLabel();
            this.btn_moi = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.tui_so = new Cthuvien.so();
            this.gr_ctu_xn = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource3 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ngay_ht = new Cthuvien.ngay();
            this.so_hieu = new System.Windows.Forms.TextBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ten_ctu = new Cthuvien.nd();
            this.btn_ton = new Infragistics.Win.Misc.UltraButton();
            this.chk_lactuyen = new System.Windows.Forms.CheckBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.gio = new Cthuvien.nd();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.so_id_ctu = new Cthuvien.ma();
            this.btn_excel = new Infragistics.Win.Misc.UltraButton();
            this.ngay_dk_den = new Cthuvien.ngay();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.dr_mau = new Cthuvien.DR_nhapE();
            this.lbl_mau = new Infragistics.Win.Misc.UltraLabel();
            this.chk_tn = new System.Windows.Forms.CheckBox();
            this.dr_den = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.ultraDataSource4 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.btn_nh_excel = new Infragistics.Win.Misc.UltraButton();
            this.ma_dtac = new Cthuvien.DR_nhapW();
            this.kluong_bke = new Cthuvien.so();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.kluong_phat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tinh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.huyen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ghi_chu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cuoc_phat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dv_bs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cuoc_bs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.loai_bp_phat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ten_huyen = new Infragistics.Win.Misc.UltraLabel();
            this.bill_dtac = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dchi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ma_kh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dR_nhapW1 = new Cthuvien.DR_nhapW();
            this.tong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.knoi = new System.Windows.Forms.ComboBox();
            this.lbl_knoi = new Infragistics.Win.Misc.UltraLabel();
            this.phi_kn = new Cthuvien.so();
            this.lbl_phi_kn = new Infragistics.Win.Misc.UltraLabel();
            this.chk_vat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraComboEditor1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.loai_tp = new Cthuvien.DR_nhapE();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraDataSource5 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.loai_bp = new Cthuvien.DR_nhapE();
            this.btn_luu = new Cthuvien.nut();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dr_kenh = new Cthuvien.DR_nhapE();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.chkhoan = new System.Windows.Forms.CheckBox();
            this.tinh_phat = new Cthuvien.DR_nhapW();
            this.ddl_xa = new Cthuvien.DR_nhapW();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ddl_huyen = new Cthuvien.DR_nhapW();
            this.lblbuu_cuc = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ddltrang_thai = new Cthuvien.DR_nhapW();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.txtma_bke = new System.Windows.Forms.TextBox();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.txtbienxe = new Cthuvien.nd();
            this.mau_in = new Cthuvien.DR_nhapE();
            this.btn_in_nhieu = new System.Windows.Forms.Button();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.btn_bo = new Cthuvien.nut();
            this.btnchon = new Cthuvien.nut();
            this.chkall = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbltong = new Infragistics.Win.Misc.UltraLabel();
            this.mabke_tim = new System.Windows.Forms.TextBox();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ddket_noi = new Cthuvien.DR_nhapW();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi_ct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu_xn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_id_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_mau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_bke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.huyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ghi_chu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dv_bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bill_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dR_nhapW1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phi_kn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_vat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_tp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kenh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddl_xa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddl_huyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddltrang_thai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtbienxe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mau_in)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddket_noi)).BeginInit();
            this.SuspendLayout();
            // 
            // dr_kh
            // 
            this.dr_kh.DropDownListWidth = 300;
            this.dr_kh.Location = new System.Drawing.Point(887, 702);
            this.dr_kh.Name = "dr_kh";
            this.dr_kh.Size = new System.Drawing.Size(91, 24);
            this.dr_kh.TabIndex = 205;
            this.dr_kh.Visible = false;
            // 
            // dr_dchi_ct
            // 
            this.dr_dchi_ct.DropDownListWidth = 300;
            this.dr_dchi_ct.Location = new System.Drawing.Point(7, 670);
            this.dr_dchi_ct.Name = "dr_dchi_ct";
            this.dr_dchi_ct.Size = new System.Drawing.Size(91, 24);
            this.dr_dchi_ct.TabIndex = 223;
            this.dr_dchi_ct.Visible = false;
            // 
            // gr_lke
            // 
            this.gr_lke.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.gr_lke.DataSource = this.ultraDataSource1;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_lke.DisplayLayout.Appearance = appearance36;
            appearance34.TextHAlignAsString = "Center";
            ultraGridColumn75.CellAppearance = appearance34;
            appearance35.BackColor = System.Drawing.Color.PaleTurquoise;
            appearance35.TextHAlignAsString = "Center";
            ultraGridColumn75.Header.Appearance = appearance35;
            ultraGridColumn75.Header.VisiblePosition = 0;
            ultraGridColumn75.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn75.Width = 30;
            ultraGridColumn76.Header.Caption = "Đơn vị";
            ultraGridColumn76.Header.VisiblePosition = 1;
            ultraGridColumn76.Hidden = true;
            ultraGridColumn76.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn77.Header.VisiblePosition = 3;
            ultraGridColumn77.Hidden = true;
            ultraGridColumn77.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn78.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance19.BackColor = System.Drawing.Color.PaleTurquoise;
            appearance19.ForeColor = System.Drawing.Color.Black;
            ultraGridColumn78.Header.Appearance = appearance19;
            ultraGridColumn78.Header.Caption = "Ngày lên đơn";
            ultraGridColumn78.Header.VisiblePosition = 2;
            ultraGridColumn78.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn78.Width = 70;
            ultraGridColumn79.Header.Caption = "Mã KH";
            ultraGridColumn79.Header.VisiblePosition = 4;
            ultraGridColumn79.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn79.Width = 80;
            ultraGridColumn80.Header.Caption = "Số bill";
            ultraGridColumn80.Header.VisiblePosition = 6;
            ultraGridColumn80.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn80.Width = 110;
            ultraGridColumn81.Header.Caption = "Tỉnh/TP giao";
            ultraGridColumn81.Header.VisiblePosition = 7;
            ultraGridColumn81.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn81.Width = 91;
            ultraGridColumn82.Header.Caption = "Trạng thái cuối";
            ultraGridColumn82.Header.VisiblePosition = 8;
            ultraGridColumn82.Hidden = true;
            ultraGridColumn82.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn82.Width = 110;
            ultraGridColumn83.Header.Caption = "Quận/huyện giao";
            ultraGridColumn83.Header.VisiblePosition = 9;
            ultraGridColumn83.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn83.Width = 120;
            ultraGridColumn84.Header.Caption = "Phường/xã giao";
            ultraGridColumn84.Header.VisiblePosition = 10;
            ultraGridColumn84.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn84.Width = 110;
            ultraGridColumn85.Header.Caption = "Địa chỉ giao";
            ultraGridColumn85.Header.VisiblePosition = 11;
            ultraGridColumn85.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn85.Width = 159;
            ultraGridColumn86.Header.Caption = "K.lượng (kg)";
            ultraGridColumn86.Header.VisiblePosition = 12;
            ultraGridColumn86.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn86.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn86.PromptChar = ' ';
            ultraGridColumn86.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn86.Width = 110;
            ultraGridColumn87.Header.Caption = "KLQD";
            ultraGridColumn87.Header.VisiblePosition = 13;
            ultraGridColumn87.Hidden = true;
            ultraGridColumn87.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn87.MaskInput = "{LOC}nn,nnn,nnn.nn";
            ultraGridColumn87.PromptChar = ' ';
            ultraGridColumn87.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn87.Width = 61;
            ultraGridColumn88.Header.Caption = "Số Kiện";
            ultraGridColumn88.Header.VisiblePosition = 14;
            ultraGridColumn88.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn88.Width = 100;
            ultraGridColumn89.Header.Caption = "Ghi chú";
            ultraGridColumn89.Header.VisiblePosition = 15;
            ultraGridColumn89.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn89.Width = 150;
            ultraGridColumn90.Header.Caption = "Miêu tả hàng hóa";
            ultraGridColumn90.Header.VisiblePosition = 16;
            ultraGridColumn90.Hidden = true;
            ultraGridColumn90.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn90.Width = 250;
            ultraGridColumn91.Header.Caption = "Chọn";
            ultraGridColumn91.Header.VisiblePosition = 17;
            ultraGridColumn91.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn91.Width = 50;
            ultraGridColumn92.Header.VisiblePosition = 18;
            ultraGridColumn92.Hidden = true;
            ultraGridColumn92.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn93.Header.VisiblePosition = 19;
            ultraGridColumn93.Hidden = true;
            ultraGridColumn93.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn94.Header.VisiblePosition = 20;
            ultraGridColumn94.Hidden = true;
            ultraGridColumn94.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn95.Header.Caption = "Bill chủ hàng";
            ultraGridColumn95.Header.VisiblePosition = 5;
            ultraGridColumn95.Hidden = true;
            ultraGridColumn95.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn95.Width = 120;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn75,
            ultraGridColumn76,
            ultraGridColumn77,
            ultraGridColumn78,
            ultraGridColumn79,
            ultraGridColumn80,
            ultraGridColumn81,
            ultraGridColumn82,
            ultraGridColumn83,
            ultraGridColumn84,
            ultraGridColumn85,
            ultraGridColumn86,
            ultraGridColumn87,
            ultraGridColumn88,
            ultraGridColumn89,
            ultraGridColumn90,
            ultraGridColumn91,
            ultraGridColumn92,
            ultraGridColumn93,
            ultraGridColumn94,
            ultraGridColumn95});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance12.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance12;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance13;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance14;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.Highlight;
            appearance16.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance16;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance17;
            appearance37.BorderColor = System.Drawing.Color.Silver;
            appearance37.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance37;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance30.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance30;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance31;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            this.gr_lke.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(3, 105);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.RowUpdateCancelAction = Infragistics.Win.UltraWinGrid.RowUpdateCancelAction.RetainDataAndActivation;
            this.gr_lke.Size = new System.Drawing.Size(1192, 477);
            this.gr_lke.TabIndex = 17;
            this.gr_lke.AfterCellActivate += new System.EventHandler(this.gr_lke_AfterCellActivate);
            this.gr_lke.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gr_lke_InitializeLayout);
            this.gr_lke.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.gr_lke_BeforeCellActivate);
            this.gr_lke.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.gr_lke_BeforeCellDeactivate);
            this.gr_lke.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.gr_lke_BeforeRowDeactivate);
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            this.gr_lke.Click += new System.EventHandler(this.gr_lke_Click);
            this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown);
            this.gr_lke.Leave += new System.EventHandler(this.gr_lke_Leave);
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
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
            ultraDataColumn25});
            // 
            // gr_ctu
            // 
            this.gr_ctu.DataSource = this.ultraDataSource2;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu.DisplayLayout.Appearance = appearance3;
            ultraGridColumn96.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance6.TextHAlignAsString = "Center";
            ultraGridColumn96.Header.Appearance = appearance6;
            ultraGridColumn96.Header.Caption = "Bản kê đến";
            ultraGridColumn96.Header.VisiblePosition = 0;
            ultraGridColumn96.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn96.Width = 114;
            ultraGridColumn97.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn97.Header.Caption = "SL";
            ultraGridColumn97.Header.VisiblePosition = 2;
            ultraGridColumn97.Width = 50;
            ultraGridColumn98.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn98.Header.Caption = "XN";
            ultraGridColumn98.Header.VisiblePosition = 3;
            ultraGridColumn98.Width = 50;
            ultraGridColumn99.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn99.Header.VisiblePosition = 1;
            ultraGridColumn99.Hidden = true;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn96,
            ultraGridColumn97,
            ultraGridColumn98,
            ultraGridColumn99});
            this.gr_ctu.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.gr_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance42.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance42.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance42.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.GroupByBox.Appearance = appearance42;
            appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance43;
            this.gr_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance44.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance44.BackColor2 = System.Drawing.SystemColors.Control;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance44.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance44;
            this.gr_ctu.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            appearance46.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance46;
            appearance45.BackColor = System.Drawing.SystemColors.Highlight;
            appearance45.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance45;
            this.gr_ctu.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_ctu.DisplayLayout.Override.CellAppearance = appearance11;
            this.gr_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance7;
            appearance8.TextHAlignAsString = "Left";
            this.gr_ctu.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.gr_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu.DisplayLayout.Override.RowAppearance = appearance9;
            this.gr_ctu.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            this.gr_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance4;
            this.gr_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_ctu.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_ctu.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_ctu.Location = new System.Drawing.Point(826, 121);
            this.gr_ctu.Name = "gr_ctu";
            this.gr_ctu.Size = new System.Drawing.Size(246, 195);
            this.gr_ctu.TabIndex = 132;
            this.gr_ctu.Text = "gr_bp";
            this.gr_ctu.Visible = false;
            this.gr_ctu.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_ClickCell);
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn26,
            ultraDataColumn27,
            ultraDataColumn28,
            ultraDataColumn29});
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(13, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(55, 25);
            this.ultraLabel1.TabIndex = 138;
            this.ultraLabel1.Text = "Ngày đi";
            // 
            // btn_xn
            // 
            this.btn_xn.Location = new System.Drawing.Point(241, 628);
            this.btn_xn.Name = "btn_xn";
            this.btn_xn.Size = new System.Drawing.Size(58, 25);
            this.btn_xn.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_xn.TabIndex = 16;
            this.btn_xn.Text = "Lưu";
            this.btn_xn.Click += new System.EventHandler(this.btn_xn_Click);
            // 
            // lbl_ct
            // 
            this.lbl_ct.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_ct.Location = new System.Drawing.Point(479, 4);
            this.lbl_ct.Name = "lbl_ct";
            this.lbl_ct.Size = new System.Drawing.Size(94, 25);
            this.lbl_ct.TabIndex = 157;
            this.lbl_ct.Text = "Tên BKE";
            // 
            // btn_moi
            // 
            this.btn_moi.Location = new System.Drawing.Point(304, 628);
            this.btn_moi.Name = "btn_moi";
            this.btn_moi.Size = new System.Drawing.Size(58, 25);
            this.btn_moi.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.btn_moi.TabIndex = 17;
            this.btn_moi.Text = "Mới";
            this.btn_moi.Click += new System.EventHandler(this.btn_moi_Click);
            // 
            // ultraButton3
            // 
            this.ultraButton3.Location = new System.Drawing.Point(675, 628);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(112, 25);
            this.ultraButton3.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.ultraButton3.TabIndex = 21;
            this.ultraButton3.Text = "Xóa bảng kê đi";
            this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(1025, 626);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(69, 25);
            this.ultraLabel5.TabIndex = 161;
            this.ultraLabel5.Text = "Chuyến thư";
            this.ultraLabel5.Visible = false;
            // 
            // tui_so
            // 
            appearance5.TextHAlignAsString = "Right";
            this.tui_so.Appearance = appearance5;
            this.tui_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tui_so.gchu = "";
            this.tui_so.Location = new System.Drawing.Point(1090, 622);
            this.tui_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tui_so.Name = "tui_so";
            this.tui_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tui_so.PromptChar = ' ';
            this.tui_so.Size = new System.Drawing.Size(33, 29);
            this.tui_so.so_nguyen = 13;
            this.tui_so.TabIndex = 24;
            this.tui_so.Visible = false;
            // 
            // gr_ctu_xn
            // 
            this.gr_ctu_xn.DataSource = this.ultraDataSource3;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu_xn.DisplayLayout.Appearance = appearance20;
            ultraGridColumn100.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn100.Header.VisiblePosition = 1;
            ultraGridColumn100.Hidden = true;
            ultraGridColumn101.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn101.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance38.TextHAlignAsString = "Center";
            ultraGridColumn101.Header.Appearance = appearance38;
            ultraGridColumn101.Header.Caption = "Tên bảng kê";
            ultraGridColumn101.Header.VisiblePosition = 0;
            ultraGridColumn101.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn101.Width = 200;
            ultraGridColumn102.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn102.Header.Caption = "Ngày KT";
            ultraGridColumn102.Header.VisiblePosition = 2;
            ultraGridColumn102.Hidden = true;
            ultraGridColumn102.Width = 80;
            ultraGridColumn103.Header.VisiblePosition = 3;
            ultraGridColumn103.Hidden = true;
            ultraGridColumn104.Header.VisiblePosition = 4;
            ultraGridColumn104.Hidden = true;
            ultraGridColumn105.Header.VisiblePosition = 5;
            ultraGridColumn105.Hidden = true;
            ultraGridColumn106.Header.VisiblePosition = 6;
            ultraGridColumn106.Hidden = true;
            ultraGridColumn107.Header.VisiblePosition = 7;
            ultraGridColumn107.Hidden = true;
            ultraGridColumn108.Header.VisiblePosition = 8;
            ultraGridColumn108.Hidden = true;
            ultraGridColumn109.Header.VisiblePosition = 9;
            ultraGridColumn109.Hidden = true;
            ultraGridColumn110.Header.VisiblePosition = 10;
            ultraGridColumn110.Hidden = true;
            ultraGridColumn111.Header.VisiblePosition = 11;
            ultraGridColumn111.Hidden = true;
            ultraGridColumn112.Header.VisiblePosition = 12;
            ultraGridColumn112.Hidden = true;
            ultraGridColumn113.Header.VisiblePosition = 13;
            ultraGridColumn113.Hidden = true;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn100,
            ultraGridColumn101,
            ultraGridColumn102,
            ultraGridColumn103,
            ultraGridColumn104,
            ultraGridColumn105,
            ultraGridColumn106,
            ultraGridColumn107,
            ultraGridColumn108,
            ultraGridColumn109,
            ultraGridColumn110,
            ultraGridColumn111,
            ultraGridColumn112,
            ultraGridColumn113});
            this.gr_ctu_xn.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gr_ctu_xn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_ctu_xn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu_xn.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
