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

        private void InitializeComponentPart2()
        {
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
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            // 
            // dr_phong
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_phong.DisplayLayout.Appearance = appearance1;
            this.dr_phong.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_phong.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_phong.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_phong.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.dr_phong.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_phong.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.dr_phong.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_phong.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_phong.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_phong.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.dr_phong.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_phong.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.dr_phong.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_phong.DisplayLayout.Override.CellAppearance = appearance8;
            this.dr_phong.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_phong.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_phong.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.dr_phong.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.dr_phong.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dr_phong.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.dr_phong.DisplayLayout.Override.RowAppearance = appearance11;
            this.dr_phong.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_phong.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.dr_phong.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_phong.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_phong.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_phong.DisplayMember = "ma_phong";
            this.dr_phong.Location = new System.Drawing.Point(1127, 651);
            this.dr_phong.Margin = new System.Windows.Forms.Padding(4);
            this.dr_phong.Name = "dr_phong";
            this.dr_phong.Size = new System.Drawing.Size(16, 39);
            this.dr_phong.TabIndex = 152;
            this.dr_phong.ValueMember = "ma_phong";
            this.dr_phong.Visible = false;
            // 
            // chk_nt
            // 
            appearance13.FontData.UnderlineAsString = "True";
            chk_nt.Appearance = appearance13;
            chk_nt.Checked = true;
            chk_nt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_nt.Location = new System.Drawing.Point(996, 651);
            this.chk_nt.Margin = new System.Windows.Forms.Padding(4);
            this.chk_nt.Name = "chk_nt";
            this.chk_nt.Size = new System.Drawing.Size(76, 23);
            this.chk_nt.TabIndex = 14;
            this.chk_nt.Text = "VND";
            this.chk_nt.Visible = false;
            chk_nt.CheckedChanged += new System.EventHandler(chk_nt_CheckedChanged);
        // 
        // ultraToolTipManager1
        // 
        this.ultraToolTipManager1.ContainingControl = this;
            // 
            // dr_tinh
            // 
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_tinh.DisplayLayout.Appearance = appearance14;
            this.dr_tinh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_tinh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_tinh.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_tinh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.dr_tinh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_tinh.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.dr_tinh.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_tinh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_tinh.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_tinh.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.dr_tinh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_tinh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.dr_tinh.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_tinh.DisplayLayout.Override.CellAppearance = appearance21;
            this.dr_tinh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_tinh.DisplayLayout.Override.CellPadding = 0;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_tinh.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance23.TextHAlignAsString = "Left";
            this.dr_tinh.DisplayLayout.Override.HeaderAppearance = appearance23;
            this.dr_tinh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_tinh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.dr_tinh.DisplayLayout.Override.RowAppearance = appearance24;
            this.dr_tinh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_tinh.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.dr_tinh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_tinh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_tinh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_tinh.DisplayMember = "ten_tinh";
            this.dr_tinh.Location = new System.Drawing.Point(1175, 641);
            this.dr_tinh.Margin = new System.Windows.Forms.Padding(4);
            this.dr_tinh.Name = "dr_tinh";
            this.dr_tinh.Size = new System.Drawing.Size(109, 39);
            this.dr_tinh.TabIndex = 154;
            this.dr_tinh.ValueMember = "ten_tinh";
            this.dr_tinh.Visible = false;
            // 
            // cuoc_tong
            // 
            appearance26.TextHAlignAsString = "Right";
            this.cuoc_tong.Appearance = appearance26;
            this.cuoc_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cuoc_tong.gchu = "";
            this.cuoc_tong.Location = new System.Drawing.Point(1329, 650);
            this.cuoc_tong.Margin = new System.Windows.Forms.Padding(4);
            this.cuoc_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.cuoc_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cuoc_tong.Name = "cuoc_tong";
            this.cuoc_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_tong.PromptChar = ' ';
            this.cuoc_tong.Size = new System.Drawing.Size(137, 29);
            this.cuoc_tong.so_nguyen = 13;
            this.cuoc_tong.TabIndex = 159;
            this.cuoc_tong.Visible = false;
            // 
            // bs_tong
            // 
            appearance27.TextHAlignAsString = "Right";
            this.bs_tong.Appearance = appearance27;
            this.bs_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bs_tong.gchu = "";
            this.bs_tong.Location = new System.Drawing.Point(1397, 631);
            this.bs_tong.Margin = new System.Windows.Forms.Padding(4);
            this.bs_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.bs_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.bs_tong.Name = "bs_tong";
            this.bs_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.bs_tong.PromptChar = ' ';
            this.bs_tong.Size = new System.Drawing.Size(87, 29);
            this.bs_tong.so_nguyen = 13;
            this.bs_tong.TabIndex = 158;
            this.bs_tong.Visible = false;
            // 
            // cc_tong
            // 
            appearance28.TextHAlignAsString = "Right";
            this.cc_tong.Appearance = appearance28;
            this.cc_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cc_tong.gchu = "";
            this.cc_tong.Location = new System.Drawing.Point(856, 656);
            this.cc_tong.Margin = new System.Windows.Forms.Padding(4);
            this.cc_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.cc_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cc_tong.Name = "cc_tong";
            this.cc_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cc_tong.PromptChar = ' ';
            this.cc_tong.Size = new System.Drawing.Size(124, 29);
            cc_tong.so_nguyen = 13;
            this.cc_tong.TabIndex = 157;
            this.cc_tong.Visible = false;
            // 
            // kl_tong
            // 
            appearance29.TextHAlignAsString = "Right";
            this.kl_tong.Appearance = appearance29;
            this.kl_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kl_tong.gchu = "";
            this.kl_tong.Location = new System.Drawing.Point(1399, 631);
            this.kl_tong.Margin = new System.Windows.Forms.Padding(4);
            this.kl_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.kl_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.kl_tong.Name = "kl_tong";
            this.kl_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kl_tong.PromptChar = ' ';
            this.kl_tong.Size = new System.Drawing.Size(100, 29);
            this.kl_tong.so_nguyen = 13;
            this.kl_tong.TabIndex = 156;
            this.kl_tong.Visible = false;
        // 
        // tui_so
        // 
        appearance30.TextHAlignAsString = "Right";
        this.tui_so.Appearance = appearance30;
        this.tui_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tui_so.gchu = "";
        this.tui_so.Location = new System.Drawing.Point(1335, 688);
        this.tui_so.Margin = new System.Windows.Forms.Padding(4);
        this.tui_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
        this.tui_so.Name = "tui_so";
        this.tui_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
        this.tui_so.PromptChar = ' ';
        this.tui_so.Size = new System.Drawing.Size(48, 29);
        this.tui_so.so_nguyen = 13;
        this.tui_so.TabIndex = 5;
        this.tui_so.Visible = false;
        // 
        // ret_cod
        // 
        this.ret_cod.Location = new System.Drawing.Point(1391, 608);
        this.ret_cod.Margin = new System.Windows.Forms.Padding(4);
        this.ret_cod.Name = "ret_cod";
        this.ret_cod.Size = new System.Drawing.Size(132, 22);
        this.ret_cod.TabIndex = 160;
        this.ret_cod.Visible = false;
        this.ret_cod.TextChanged += new System.EventHandler(this.ret_cod_TextChanged);
        // 
        // lbl_nsd
        // 
        this.lbl_nsd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F);
        this.lbl_nsd.Location = new System.Drawing.Point(1633, 1);
        this.lbl_nsd.Margin = new System.Windows.Forms.Padding(4);
        this.lbl_nsd.Name = "lbl_nsd";
        this.lbl_nsd.Size = new System.Drawing.Size(171, 26);
        this.lbl_nsd.TabIndex = 161;
        // 
        // nguoi_nhan
        // 
        this.nguoi_nhan.DisplayMember = "ten";
        this.nguoi_nhan.FormattingEnabled = true;
        this.nguoi_nhan.Location = new System.Drawing.Point(1741, 582);
        this.nguoi_nhan.Margin = new System.Windows.Forms.Padding(4);
        this.nguoi_nhan.Name = "nguoi_nhan";
        this.nguoi_nhan.Size = new System.Drawing.Size(81, 24);
        this.nguoi_nhan.TabIndex = 0;
        this.nguoi_nhan.ValueMember = "ma";
        this.nguoi_nhan.Visible = false;
        // 
        // lbl_gnhan
        // 
        this.lbl_gnhan.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_gnhan.Location = new System.Drawing.Point(1663, 591);
        this.lbl_gnhan.Margin = new System.Windows.Forms.Padding(4);
        this.lbl_gnhan.Name = "lbl_gnhan";
        this.lbl_gnhan.Size = new System.Drawing.Size(103, 26);
        this.lbl_gnhan.TabIndex = 165;
        this.lbl_gnhan.Text = "Người nhận";
        this.lbl_gnhan.Visible = false;
        // 
        // bill_dtac
        // 
        appearance31.FontData.UnderlineAsString = "True";
        this.bill_dtac.Appearance = appearance31;
        this.bill_dtac.Enabled = false;
        this.bill_dtac.Location = new System.Drawing.Point(171, 110);
        this.bill_dtac.Margin = new System.Windows.Forms.Padding(4);
        this.bill_dtac.Name = "bill_dtac";
        this.bill_dtac.Size = new System.Drawing.Size(47, 23);
        this.bill_dtac.TabIndex = 13;
        this.bill_dtac.Text = "0";
        this.bill_dtac.CheckedChanged += new System.EventHandler(this.bill_dtac_CheckedChanged);
        // 
        // phong
        // 
        appearance32.FontData.UnderlineAsString = "True";
        this.phong.Appearance = appearance32;
        this.phong.Enabled = false;
        this.phong.Location = new System.Drawing.Point(385, 110);
        this.phong.Margin = new System.Windows.Forms.Padding(4);
        this.phong.Name = "phong";
        this.phong.Size = new System.Drawing.Size(47, 23);
        this.phong.TabIndex = 17;
        this.phong.Text = "3";
        this.phong.CheckedChanged += new System.EventHandler(this.phong_CheckedChanged);
        // 
        // lbl_tg
        // 
        this.lbl_tg.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.lbl_tg.Location = new System.Drawing.Point(7, 549);
        this.lbl_tg.Margin = new System.Windows.Forms.Padding(4);
        this.lbl_tg.Name = "lbl_tg";
        this.lbl_tg.Size = new System.Drawing.Size(52, 26);
        this.lbl_tg.TabIndex = 168;
        this.lbl_tg.Text = "Tỷ giá";
        this.lbl_tg.Visible = false;
        // 
        // ty_gia
        // 
        this.ty_gia.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.ty_gia.Location = new System.Drawing.Point(76, 545);
        this.ty_gia.Margin = new System.Windows.Forms.Padding(4);
        this.ty_gia.Name = "ty_gia";
        this.ty_gia.Size = new System.Drawing.Size(52, 26);
        this.ty_gia.TabIndex = 169;
        this.ty_gia.Visible = false;
        // 
        // chk_vat
        // 
        appearance33.FontData.UnderlineAsString = "True";
        this.chk_vat.Appearance = appearance33;
        this.chk_vat.Checked = true;
        this.chk_vat.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chk_vat.Location = new System.Drawing.Point(791, 18);
        this.chk_vat.Margin = new System.Windows.Forms.Padding(4);
        this.chk_vat.Name = "chk_vat";
        this.chk_vat.Size = new System.Drawing.Size(71, 23);
        this.chk_vat.TabIndex = 8;
        this.chk_vat.Text = "VAT";
        // 
        // lbl_nte
        // 
        this.lbl_nte.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.lbl_nte.Location = new System.Drawing.Point(636, 22);
        this.lbl_nte.Margin = new System.Windows.Forms.Padding(4);
        this.lbl_nte.Name = "lbl_nte";
        this.lbl_nte.Size = new System.Drawing.Size(93, 26);
        this.lbl_nte.TabIndex = 172;
        this.lbl_nte.Text = "Nguyên tệ";
        // 
        // ma_nt
        // 
        appearance34.TextHAlignAsString = "Center";
        this.ma_nt.Appearance = appearance34;
        this.ma_nt.lke = "VND;USD";
        this.ma_nt.Location = new System.Drawing.Point(725, 18);
        this.ma_nt.Margin = new System.Windows.Forms.Padding(4);
        this.ma_nt.Name = "ma_nt";
        this.ma_nt.Size = new System.Drawing.Size(47, 24);
        this.ma_nt.TabIndex = 7;
        this.ma_nt.Tag = 0;
        this.ma_nt.ten = "";
        this.ma_nt.Text = "VND";
        // 
        // dthu
        // 
        appearance35.FontData.UnderlineAsString = "True";
        this.dthu.Appearance = appearance35;
        this.dthu.Enabled = false;
        this.dthu.Location = new System.Drawing.Point(1359, 110);
        this.dthu.Margin = new System.Windows.Forms.Padding(4);
        this.dthu.Name = "dthu";
        this.dthu.Size = new System.Drawing.Size(47, 23);
        this.dthu.TabIndex = 173;
        this.dthu.Text = "13";
        this.dthu.CheckedChanged += new System.EventHandler(this.dthu_CheckedChanged);
        // 
        // ultraLabel3
        // 
        this.ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ultraLabel3.Location = new System.Drawing.Point(1609, 105);
        this.ultraLabel3.Margin = new System.Windows.Forms.Padding(4);
        this.ultraLabel3.Name = "ultraLabel3";
        this.ultraLabel3.Size = new System.Drawing.Size(43, 26);
        this.ultraLabel3.TabIndex = 175;
        this.ultraLabel3.Text = "Bill";
        // 
        // tu_dvi
        // 
        appearance36.FontData.UnderlineAsString = "True";
        this.tu_dvi.Appearance = appearance36;
        this.tu_dvi.Checked = true;
        this.tu_dvi.CheckState = System.Windows.Forms.CheckState.Checked;
        this.tu_dvi.Location = new System.Drawing.Point(1676, 622);
        this.tu_dvi.Margin = new System.Windows.Forms.Padding(4);
        this.tu_dvi.Name = "tu_dvi";
        this.tu_dvi.Size = new System.Drawing.Size(112, 23);
        this.tu_dvi.TabIndex = 176;
        this.tu_dvi.Text = "Gửi từ ĐVI";
        this.tu_dvi.Visible = false;
        // 
        // pt_tt
        // 
        appearance37.FontData.UnderlineAsString = "True";
        this.pt_tt.Appearance = appearance37;
        this.pt_tt.Checked = true;
        this.pt_tt.CheckState = System.Windows.Forms.CheckState.Checked;
        this.pt_tt.Location = new System.Drawing.Point(1512, 110);
        this.pt_tt.Margin = new System.Windows.Forms.Padding(4);
        this.pt_tt.Name = "pt_tt";
        this.pt_tt.Size = new System.Drawing.Size(47, 23);
        this.pt_tt.TabIndex = 177;
        this.pt_tt.Text = "15";
        // 
        // dr_ttoan
        // 
        appearance38.BackColor = System.Drawing.SystemColors.Window;
        appearance38.BorderColor = System.Drawing.SystemColors.InactiveCaption;
        this.dr_ttoan.DisplayLayout.Appearance = appearance38;
        this.dr_ttoan.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.dr_ttoan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        appearance39.BackColor = System.Drawing.SystemColors.ActiveBorder;
        appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance39.BorderColor = System.Drawing.SystemColors.Window;
        this.dr_ttoan.DisplayLayout.GroupByBox.Appearance = appearance39;
        appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
        this.dr_ttoan.DisplayLayout.GroupByBox.BandLabelAppearance = appearance40;
        this.dr_ttoan.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        appearance41.BackColor = System.Drawing.SystemColors.ControlLightLight;
        appearance41.BackColor2 = System.Drawing.SystemColors.Control;
        appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
        appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
        this.dr_ttoan.DisplayLayout.GroupByBox.PromptAppearance = appearance41;
        this.dr_ttoan.DisplayLayout.MaxColScrollRegions = 1;
        this.dr_ttoan.DisplayLayout.MaxRowScrollRegions = 1;
        appearance42.BackColor = System.Drawing.SystemColors.Window;
        appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dr_ttoan.DisplayLayout.Override.ActiveCellAppearance = appearance42;
        appearance43.BackColor = System.Drawing.SystemColors.Highlight;
        appearance43.ForeColor = System.Drawing.SystemColors.HighlightText;
        this.dr_ttoan.DisplayLayout.Override.ActiveRowAppearance = appearance43;
        this.dr_ttoan.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.dr_ttoan.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
        appearance44.BackColor = System.Drawing.SystemColors.Window;
        this.dr_ttoan.DisplayLayout.Override.CardAreaAppearance = appearance44;
        appearance45.BorderColor = System.Drawing.Color.Silver;
        appearance45.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
        this.dr_ttoan.DisplayLayout.Override.CellAppearance = appearance45;
        this.dr_ttoan.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
        this.dr_ttoan.DisplayLayout.Override.CellPadding = 0;
        appearance46.BackColor = System.Drawing.SystemColors.Control;
        appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance46.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
        appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
        appearance46.BorderColor = System.Drawing.SystemColors.Window;
        this.dr_ttoan.DisplayLayout.Override.GroupByRowAppearance = appearance46;
        appearance47.TextHAlignAsString = "Left";
        this.dr_ttoan.DisplayLayout.Override.HeaderAppearance = appearance47;
        this.dr_ttoan.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
        this.dr_ttoan.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        appearance48.BackColor = System.Drawing.SystemColors.Window;
        appearance48.BorderColor = System.Drawing.Color.Silver;
        this.dr_ttoan.DisplayLayout.Override.RowAppearance = appearance48;
        this.dr_ttoan.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        appearance49.BackColor = System.Drawing.SystemColors.ControlLight;
        this.dr_ttoan.DisplayLayout.Override.TemplateAddRowAppearance = appearance49;
        this.dr_ttoan.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this.dr_ttoan.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this.dr_ttoan.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
        this.dr_ttoan.DisplayMember = "ma";
        this.dr_ttoan.Font = new System.Drawing.Font("Times New Roman", 8.25F);
        this.dr_ttoan.Location = new System.Drawing.Point(759, 651);
        this.dr_ttoan.Margin = new System.Windows.Forms.Padding(4);
        this.dr_ttoan.Name = "dr_ttoan";
        this.dr_ttoan.Size = new System.Drawing.Size(37, 39);
        this.dr_ttoan.TabIndex = 178;
        this.dr_ttoan.ValueMember = "ma";
        this.dr_ttoan.Visible = false;
        // 
        // tn_qt
        // 
        appearance50.TextHAlignAsString = "Center";
        this.tn_qt.Appearance = appearance50;
        this.tn_qt.lke = "TN;QT";
        this.tn_qt.Location = new System.Drawing.Point(568, 20);
        this.tn_qt.Margin = new System.Windows.Forms.Padding(4);
        this.tn_qt.Name = "tn_qt";
        this.tn_qt.Size = new System.Drawing.Size(47, 24);
        this.tn_qt.TabIndex = 6;
        this.tn_qt.Tag = 0;
        this.tn_qt.ten = "";
        this.tn_qt.Text = "TN";
        this.tn_qt.Visible = false;
        this.tn_qt.TextChanged += new System.EventHandler(this.tn_qt_TextChanged);
        // 
        // ultraLabel7
        // 
        this.ultraLabel7.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ultraLabel7.Location = new System.Drawing.Point(5, 21);
        this.ultraLabel7.Margin = new System.Windows.Forms.Padding(4);
        this.ultraLabel7.Name = "ultraLabel7";
        this.ultraLabel7.Size = new System.Drawing.Size(97, 26);
        this.ultraLabel7.TabIndex = 180;
        this.ultraLabel7.Text = "Trạng thái";
        // 
        // trang_thai
        // 
        appearance51.TextHAlignAsString = "Center";
        this.trang_thai.Appearance = appearance51;
        this.trang_thai.lke = "Hoàn thành;Treo";
        this.trang_thai.Location = new System.Drawing.Point(97, 21);
        this.trang_thai.Margin = new System.Windows.Forms.Padding(4);
        this.trang_thai.Name = "trang_thai";
        this.trang_thai.ReadOnly = true;
        this.trang_thai.Size = new System.Drawing.Size(93, 24);
        this.trang_thai.TabIndex = 0;
        this.trang_thai.Tag = 0;
        this.trang_thai.ten = "";
        this.trang_thai.Text = "Hoàn thành";
        // 
        // huyen
        // 
        appearance52.FontData.UnderlineAsString = "True";
        this.huyen.Appearance = appearance52;
        this.huyen.Checked = true;
        this.huyen.CheckState = System.Windows.Forms.CheckState.Checked;
        this.huyen.Location = new System.Drawing.Point(839, 110);
        this.huyen.Margin = new System.Windows.Forms.Padding(4);
        this.huyen.Name = "huyen";
        this.huyen.Size = new System.Drawing.Size(47, 23);
        this.huyen.TabIndex = 182;
        this.huyen.Text = "6";
        // 
        // ghi_chu
        // 
        appearance53.FontData.UnderlineAsString = "True";
        this.ghi_chu.Appearance = appearance53;
        this.ghi_chu.Checked = true;
        this.ghi_chu.CheckState = System.Windows.Forms.CheckState.Checked;
        this.ghi_chu.Location = new System.Drawing.Point(1436, 110);
        this.ghi_chu.Margin = new System.Windows.Forms.Padding(4);
        this.ghi_chu.Name = "ghi_chu";
        this.ghi_chu.Size = new System.Drawing.Size(47, 23);
        this.ghi_chu.TabIndex = 183;
        this.ghi_chu.Text = "14";
        // 
        // chk_bill_td
        // 
        appearance54.FontData.UnderlineAsString = "True";
        this.chk_bill_td.Appearance = appearance54;
        this.chk_bill_td.Location = new System.Drawing.Point(7, 105);
        this.chk_bill_td.Margin = new System.Windows.Forms.Padding(4);
        this.chk_bill_td.Name = "chk_bill_td";
        this.chk_bill_td.Size = new System.Drawing.Size(145, 23);
        this.chk_bill_td.TabIndex = 184;
        this.chk_bill_td.Text = "Bill tự động";
        // 
        // btn_ktra_bill
        // 
        this.btn_ktra_bill.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.btn_ktra_bill.Location = new System.Drawing.Point(492, 654);
        this.btn_ktra_bill.Margin = new System.Windows.Forms.Padding(4);
        this.btn_ktra_bill.Name = "btn_ktra_bill";
        this.btn_ktra_bill.Size = new System.Drawing.Size(100, 26);
        this.btn_ktra_bill.TabIndex = 186;
        this.btn_ktra_bill.Text = "&Check";
        this.btn_ktra_bill.UseVisualStyleBackColor = true;
        this.btn_ktra_bill.Visible = false;
        // 
        // so_hieu
        // 
        this.so_hieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.so_hieu.Location = new System.Drawing.Point(1644, 100);
        this.so_hieu.Margin = new System.Windows.Forms.Padding(4);
        this.so_hieu.Name = "so_hieu";
        this.so_hieu.Size = new System.Drawing.Size(131, 24);
        this.so_hieu.TabIndex = 187;
        this.so_hieu.Click += new System.EventHandler(this.so_hieu_Click);
        this.so_hieu.TextChanged += new System.EventHandler(this.so_hieu_TextChanged);
        this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
        this.so_hieu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.so_hieu_KeyPress);
        this.so_hieu.Leave += new System.EventHandler(this.so_hieu_Leave);
        // 
        // kluong_qd
        // 
        appearance55.FontData.UnderlineAsString = "True";
        this.kluong_qd.Appearance = appearance55;
        this.kluong_qd.Checked = true;
        this.kluong_qd.CheckState = System.Windows.Forms.CheckState.Checked;
        this.kluong_qd.Location = new System.Drawing.Point(1719, 654);
        this.kluong_qd.Margin = new System.Windows.Forms.Padding(4);
        this.kluong_qd.Name = "kluong_qd";
        this.kluong_qd.Size = new System.Drawing.Size(47, 23);
        this.kluong_qd.TabIndex = 188;
        this.kluong_qd.Text = "15";
        this.kluong_qd.Visible = false;
        this.kluong_qd.CheckedChanged += new System.EventHandler(this.kluong_qd_CheckedChanged);
        // 
        // ng_nhan
        // 
        appearance56.FontData.UnderlineAsString = "True";
        this.ng_nhan.Appearance = appearance56;
        this.ng_nhan.Checked = true;
        this.ng_nhan.CheckState = System.Windows.Forms.CheckState.Checked;
        this.ng_nhan.Location = new System.Drawing.Point(1555, 110);
        this.ng_nhan.Margin = new System.Windows.Forms.Padding(4);
        this.ng_nhan.Name = "ng_nhan";
        this.ng_nhan.Size = new System.Drawing.Size(47, 23);
        this.ng_nhan.TabIndex = 189;
        this.ng_nhan.Text = "16";
        this.ng_nhan.CheckedChanged += new System.EventHandler(this.ng_nhan_CheckedChanged);
        // 
        // ng_phat
        // 
        appearance57.FontData.UnderlineAsString = "True";
        this.ng_phat.Appearance = appearance57;
        this.ng_phat.Checked = true;
        this.ng_phat.CheckState = System.Windows.Forms.CheckState.Checked;
        this.ng_phat.Location = new System.Drawing.Point(1676, 666);
        this.ng_phat.Margin = new System.Windows.Forms.Padding(4);
        this.ng_phat.Name = "ng_phat";
        this.ng_phat.Size = new System.Drawing.Size(47, 23);
        this.ng_phat.TabIndex = 190;
        this.ng_phat.Text = "17";
        this.ng_phat.Visible = false;
        this.ng_phat.CheckedChanged += new System.EventHandler(this.ng_phat_CheckedChanged);
        // 
        // tinh_gui
        // 
        appearance58.ForeColor = System.Drawing.Color.MediumBlue;
        appearance58.TextHAlignAsString = "Center";
        this.tinh_gui.Appearance = appearance58;
        this.tinh_gui.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.tinh_gui.f_sht_tkhao = "";
        this.tinh_gui.f_tkhao = "";
        this.tinh_gui.gchu = "";
        this.tinh_gui.kt_loc = "/:";
        this.tinh_gui.ktra = "";
        this.tinh_gui.lke = "";
        this.tinh_gui.Location = new System.Drawing.Point(1701, 48);
        this.tinh_gui.Margin = new System.Windows.Forms.Padding(4);
        this.tinh_gui.Name = "tinh_gui";
        this.tinh_gui.Size = new System.Drawing.Size(59, 24);
        this.tinh_gui.TabIndex = 10;
        this.tinh_gui.ten = "";
        this.tinh_gui.Visible = false;
        this.tinh_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tinh_gui_KeyDown);
        // 
        // lbl20
        // 
        this.lbl20.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.lbl20.Location = new System.Drawing.Point(1644, 53);
        this.lbl20.Margin = new System.Windows.Forms.Padding(4);
        this.lbl20.Name = "lbl20";
        this.lbl20.Size = new System.Drawing.Size(64, 26);
        this.lbl20.TabIndex = 192;
        this.lbl20.Text = "Gửi từ";
        this.lbl20.Visible = false;
        // 
        // knoi
        // 
        this.knoi.DisplayMember = "ten";
        this.knoi.FormattingEnabled = true;
        this.knoi.Location = new System.Drawing.Point(1105, 688);
        this.knoi.Margin = new System.Windows.Forms.Padding(4);
        this.knoi.Name = "knoi";
        this.knoi.Size = new System.Drawing.Size(147, 24);
        this.knoi.TabIndex = 4;
        this.knoi.ValueMember = "ma";
        this.knoi.Visible = false;
        // 
        // lbl_knoi
        // 
        this.lbl_knoi.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_knoi.Location = new System.Drawing.Point(1036, 688);
        this.lbl_knoi.Margin = new System.Windows.Forms.Padding(4);
        this.lbl_knoi.Name = "lbl_knoi";
        this.lbl_knoi.Size = new System.Drawing.Size(79, 26);
        this.lbl_knoi.TabIndex = 194;
        this.lbl_knoi.Text = "Kết nối";
        this.lbl_knoi.Visible = false;
        // 
        // chk_dtac
        // 
        this.chk_dtac.AutoSize = true;
        this.chk_dtac.Checked = true;
        this.chk_dtac.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chk_dtac.Location = new System.Drawing.Point(1648, 74);
        this.chk_dtac.Margin = new System.Windows.Forms.Padding(4);
        this.chk_dtac.Name = "chk_dtac";
        this.chk_dtac.Size = new System.Drawing.Size(102, 21);
        this.chk_dtac.TabIndex = 196;
        this.chk_dtac.Text = "Tuyến phát";
        this.chk_dtac.UseVisualStyleBackColor = true;
        this.chk_dtac.CheckedChanged += new System.EventHandler(this.chk_dtac_CheckedChanged);
        // 
        // ultraLabel8
        // 
        this.ultraLabel8.Font = new System.Drawing.Font("Times New Roman", 11F);
        this.ultraLabel8.Location = new System.Drawing.Point(391, 21);
        this.ultraLabel8.Margin = new System.Windows.Forms.Padding(4);
        this.ultraLabel8.Name = "ultraLabel8";
        this.ultraLabel8.Size = new System.Drawing.Size(84, 26);
        this.ultraLabel8.TabIndex = 197;
        this.ultraLabel8.Text = "Giờ";
        // 
        // gio_nh
        // 
        this.gio_nh.f_sht_tkhao = "";
        this.gio_nh.f_tkhao = "";
        this.gio_nh.ktc = "C";
        this.gio_nh.Location = new System.Drawing.Point(433, 21);
        this.gio_nh.Margin = new System.Windows.Forms.Padding(4);
        this.gio_nh.Name = "gio_nh";
        this.gio_nh.Size = new System.Drawing.Size(67, 24);
        this.gio_nh.TabIndex = 2;
        }
    }
}
