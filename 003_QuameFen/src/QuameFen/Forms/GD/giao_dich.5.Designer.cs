using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Cthuvien;
using ClosedXML.Excel;
using CrystalDecisions.CrystalReports.Engine;
using DevComponents.DotNetBar;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolTip;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : Cthuvien.fnhap
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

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
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("p_phi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_qd");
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn50 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn51 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn52 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_cod_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn53 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_ct_dtac");
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn54 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn55 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn58 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tke");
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
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();

            this.dr_kh = new Cthuvien.DR_nhapW();
            this.dr_ten_nhan = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dr_dchi_ct = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dr_nvgn = new Cthuvien.DR_nhapW();

            // ultraDataSource1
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
            this.ten_kh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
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
            this.dr_tinh = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.cuoc_tong = new Cthuvien.so();
            this.bs_tong = new Cthuvien.so();
            this.cc_tong = new Cthuvien.so();
            this.kl_tong = new Cthuvien.so();
            this.tui_so = new Cthuvien.so();
            this.ret_cod = new System.Windows.Forms.TextBox();
            this.lbl_nsd = new Infragistics.Win.Misc.UltraLabel();
            this.nguoi_nhan = new System.Windows.Forms.ComboBox();
            this.lbl_gnhan = new Infragistics.Win.Misc.UltraLabel();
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
            this.btn_ktra_bill = new System.Windows.Forms.Button();
            this.so_hieu = new System.Windows.Forms.TextBox();
            this.kluong_qd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ng_nhan = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ng_phat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tinh_gui = new Cthuvien.ma();
            this.lbl20 = new Infragistics.Win.Misc.UltraLabel();
            this.knoi = new System.Windows.Forms.ComboBox();
            this.lbl_knoi = new Infragistics.Win.Misc.UltraLabel();
            this.chk_dtac = new System.Windows.Forms.CheckBox();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.gio_nh = new Cthuvien.nd();
            this.ten_ctu = new Cthuvien.DR_nhapW();
            this.dr_dchi = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.cod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();

            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.lbl_den = new Infragistics.Win.Misc.UltraLabel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.dr_cbo = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.dr_den = new Cthuvien.DR_nhapW();
            this.gr_ctu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tong_cuoc = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_cuoc_dv = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_ppnl = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_vat = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_dthu = new System.Windows.Forms.ToolStripStatusLabel();
            this.thong_tin_chung = new System.Windows.Forms.StatusStrip();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.button2 = new System.Windows.Forms.Button();
            this.btn_in = new System.Windows.Forms.Button();
            this.btn_nhap_file = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.chk_ngay = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.button6 = new System.Windows.Forms.Button();
            this.btn_bstt = new System.Windows.Forms.Button();
            this.btn_in_nhieu = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btn_mau = new System.Windows.Forms.Button();
            this.mau_in = new Cthuvien.DR_nhapE();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnchon = new Cthuvien.nut();
            this.so_in = new Cthuvien.DR_nhapE();
            this.btn_excel = new System.Windows.Forms.Button();
            this.btn_ngay_bke = new System.Windows.Forms.Button();
            this.btn_xoa_bill = new System.Windows.Forms.Button();
            
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh_cu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_phong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_tinh)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.kluong_qd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_gui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio_nh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_cbo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).BeginInit();
            this.thong_tin_chung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ngay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mau_in)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_in)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dr_kh
            // 
            this.dr_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_kh.DisplayLayout.Appearance = appearance35;
            this.dr_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh.DisplayLayout.GroupByBox.Appearance = appearance36;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance37;
            this.dr_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance38.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance38.BackColor2 = System.Drawing.SystemColors.Control;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance38;
            this.dr_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_kh.DisplayLayout.Override.ActiveCellAppearance = appearance39;
            appearance40.BackColor = System.Drawing.SystemColors.Highlight;
            appearance40.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_kh.DisplayLayout.Override.ActiveRowAppearance = appearance40;
            this.dr_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            this.dr_kh.DisplayLayout.Override.CardAreaAppearance = appearance41;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            appearance42.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_kh.DisplayLayout.Override.CellAppearance = appearance42;
            this.dr_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_kh.DisplayLayout.Override.CellPadding = 0;
            appearance43.BackColor = System.Drawing.SystemColors.Control;
            appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance43.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh.DisplayLayout.Override.GroupByRowAppearance = appearance43;
            appearance44.TextHAlignAsString = "Left";
            this.dr_kh.DisplayLayout.Override.HeaderAppearance = appearance44;
            this.dr_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            this.dr_kh.DisplayLayout.Override.RowAppearance = appearance45;
            this.dr_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance46.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance46;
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
            this.dr_kh.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.dr_kh_RowSelected);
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
            this.dr_dchi_ct.DropDownListWidth = 600;
            this.dr_dchi_ct.Location = new System.Drawing.Point(477, 531);
            this.dr_dchi_ct.Name = "dr_dchi_ct";
            this.dr_dchi_ct.Size = new System.Drawing.Size(159, 21);
            this.dr_dchi_ct.TabIndex = 200;
            this.dr_dchi_ct.Visible = false;
            
            // 
            // dr_nvgn
            // 
            this.dr_nvgn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_nvgn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_nvgn.DisplayLayout.Appearance = appearance47;
            this.dr_nvgn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_nvgn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance48.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_nvgn.DisplayLayout.GroupByBox.Appearance = appearance48;
            appearance49.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_nvgn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance49;
            this.dr_nvgn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance50.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance50.BackColor2 = System.Drawing.SystemColors.Control;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_nvgn.DisplayLayout.GroupByBox.PromptAppearance = appearance50;
            this.dr_nvgn.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_nvgn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_nvgn.DisplayLayout.Override.ActiveCellAppearance = appearance51;
            appearance52.BackColor = System.Drawing.SystemColors.Highlight;
            appearance52.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_nvgn.DisplayLayout.Override.ActiveRowAppearance = appearance52;
            this.dr_nvgn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_nvgn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            this.dr_nvgn.DisplayLayout.Override.CardAreaAppearance = appearance53;
            appearance54.BorderColor = System.Drawing.Color.Silver;
            appearance54.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_nvgn.DisplayLayout.Override.CellAppearance = appearance54;
            this.dr_nvgn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_nvgn.DisplayLayout.Override.CellPadding = 0;
            appearance55.BackColor = System.Drawing.SystemColors.Control;
            appearance55.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance55.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance55.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_nvgn.DisplayLayout.Override.GroupByRowAppearance = appearance55;
            appearance56.TextHAlignAsString = "Left";
            this.dr_nvgn.DisplayLayout.Override.HeaderAppearance = appearance56;
            this.dr_nvgn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_nvgn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.BorderColor = System.Drawing.Color.Silver;
            this.dr_nvgn.DisplayLayout.Override.RowAppearance = appearance57;
            this.dr_nvgn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance58.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_nvgn.DisplayLayout.Override.TemplateAddRowAppearance = appearance58;
            this.dr_nvgn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_nvgn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_nvgn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_nvgn.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_nvgn.kieu = null;
            this.dr_nvgn.Location = new System.Drawing.Point(759, 550);
            this.dr_nvgn.Name = "dr_nvgn";
            this.dr_nvgn.Size = new System.Drawing.Size(32, 22);
            this.dr_nvgn.TabIndex = 221;
            this.dr_nvgn.ten = "";
            this.dr_nvgn.Visible = false;
            // 
            // ultraDataSource1
            // 
            ultraDataColumn16.DataType = typeof(double);
            ultraDataColumn17.DataType = typeof(double);
            ultraDataColumn18.DataType = typeof(double);
            ultraDataColumn19.DataType = typeof(double);
            ultraDataColumn20.DataType = typeof(double);
            ultraDataColumn21.DataType = typeof(double);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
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
            ultraDataColumn41,
            ultraDataColumn42,
            ultraDataColumn43,
            ultraDataColumn44,
            ultraDataColumn45,
            ultraDataColumn50,
            ultraDataColumn51,
            ultraDataColumn52,
            ultraDataColumn53});
            this.ultraDataSource1.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "so_id", " "})});
            // 
            // cuoc_bs
            // 
            appearance93.FontData.UnderlineAsString = "True";
            this.cuoc_bs.Appearance = appearance93;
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
            appearance95.FontData.UnderlineAsString = "True";
            this.cuoc_chinh.Appearance = appearance95;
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
            appearance96.FontData.UnderlineAsString = "True";
            this.tinh.Appearance = appearance96;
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
            appearance97.FontData.UnderlineAsString = "True";
            this.kluong.Appearance = appearance97;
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
            appearance98.FontData.UnderlineAsString = "True";
            this.vung_sau.Appearance = appearance98;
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
            appearance100.FontData.UnderlineAsString = "True";
            this.dchi.Appearance = appearance100;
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
            this.ultraLabel6.Font = new System.Drawing.Font("Times New Roman", 11F);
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
            this.lbl_tp.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_tp.Location = new System.Drawing.Point(376, 17);
            this.lbl_tp.Name = "lbl_tp";
            this.lbl_tp.Size = new System.Drawing.Size(77, 21);
            this.lbl_tp.TabIndex = 122;
            this.lbl_tp.Text = "Tuyến phát";
            // 
            // lbl_ct
            // 
            this.lbl_ct.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.lbl_ct.Location = new System.Drawing.Point(1087, 18);
            this.lbl_ct.Name = "lbl_ct";
            this.lbl_ct.Size = new System.Drawing.Size(101, 21);
            this.lbl_ct.TabIndex = 124;
            this.lbl_ct.Text = "Chứng từ";
            // 
            // ten_kh
            // 
            appearance101.FontData.UnderlineAsString = "True";
            this.ten_kh.Appearance = appearance101;
            this.ten_kh.Enabled = false;
            this.ten_kh.Location = new System.Drawing.Point(75, 65);
            this.ten_kh.Name = "ten_kh";
            this.ten_kh.Size = new System.Drawing.Size(35, 19);
            this.ten_kh.TabIndex = 16;
            this.ten_kh.Text = "3";
            this.ten_kh.Visible = false;
            this.ten_kh.CheckedChanged += new System.EventHandler(this.ten_kh_CheckedChanged);
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn54,
            ultraDataColumn55,
            ultraDataColumn58});
            this.ultraDataSource2.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // ma_kh
            // 
            appearance102.FontData.UnderlineAsString = "True";
            this.ma_kh.Appearance = appearance102;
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
            appearance103.FontData.UnderlineAsString = "True";
            this.loai_bp.Appearance = appearance103;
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
            this.ret_ma_kh.Location = new System.Drawing.Point(412, 533);
            this.ret_ma_kh.Name = "ret_ma_kh";
            this.ret_ma_kh.Size = new System.Drawing.Size(100, 20);
            this.ret_ma_kh.TabIndex = 145;
            this.ret_ma_kh.Visible = false;
            this.ret_ma_kh.TextChanged += new System.EventHandler(this.ret_ma_kh_TextChanged);
            // 
            // ret_tinh
            // 
            this.ret_tinh.Location = new System.Drawing.Point(1077, 520);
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
            appearance104.BackColor = System.Drawing.SystemColors.Window;
            appearance104.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_kh_cu.DisplayLayout.Appearance = appearance104;
            this.dr_kh_cu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_kh_cu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance105.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance105.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance105.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance105.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh_cu.DisplayLayout.GroupByBox.Appearance = appearance105;
            appearance106.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh_cu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance106;
            this.dr_kh_cu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance107.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance107.BackColor2 = System.Drawing.SystemColors.Control;
            appearance107.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance107.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh_cu.DisplayLayout.GroupByBox.PromptAppearance = appearance107;
            this.dr_kh_cu.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_kh_cu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance108.BackColor = System.Drawing.SystemColors.Window;
            appearance108.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_kh_cu.DisplayLayout.Override.ActiveCellAppearance = appearance108;
            appearance109.BackColor = System.Drawing.SystemColors.Highlight;
            appearance109.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_kh_cu.DisplayLayout.Override.ActiveRowAppearance = appearance109;
            this.dr_kh_cu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_kh_cu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance110.BackColor = System.Drawing.SystemColors.Window;
            this.dr_kh_cu.DisplayLayout.Override.CardAreaAppearance = appearance110;
            appearance111.BorderColor = System.Drawing.Color.Silver;
            appearance111.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_kh_cu.DisplayLayout.Override.CellAppearance = appearance111;
            this.dr_kh_cu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_kh_cu.DisplayLayout.Override.CellPadding = 0;
            appearance112.BackColor = System.Drawing.SystemColors.Control;
            appearance112.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance112.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance112.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance112.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh_cu.DisplayLayout.Override.GroupByRowAppearance = appearance112;
            appearance113.TextHAlignAsString = "Left";
            this.dr_kh_cu.DisplayLayout.Override.HeaderAppearance = appearance113;
            this.dr_kh_cu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_kh_cu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance114.BackColor = System.Drawing.SystemColors.Window;
            appearance114.BorderColor = System.Drawing.Color.Silver;
            this.dr_kh_cu.DisplayLayout.Override.RowAppearance = appearance114;
            this.dr_kh_cu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance115.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_kh_cu.DisplayLayout.Override.TemplateAddRowAppearance = appearance115;
            this.dr_kh_cu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_kh_cu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_kh_cu.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_kh_cu.DisplayMember = "ma";
            this.dr_kh_cu.Location = new System.Drawing.Point(1189, 487);
            this.dr_kh_cu.Name = "dr_kh_cu";
            this.dr_kh_cu.Size = new System.Drawing.Size(16, 32);
            this.dr_kh_cu.TabIndex = 151;
            this.dr_kh_cu.ValueMember = "ma";
            this.dr_kh_cu.Visible = false;
            // 
            // excel_gd
            // 
            this.excel_gd.FileName = "excel_gd";
            this.excel_gd.Filter = "*.xls|*.xlsx";

            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
