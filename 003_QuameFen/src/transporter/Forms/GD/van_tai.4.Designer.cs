using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using Cthuvien;
namespace transporter.Forms.GD
{
    public partial class van_tai : fnhap
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kh_gui");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_gui");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dt_gui");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nnhan_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthoai_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_kien");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("noi_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bang_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("giamgia");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("rong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cao");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("p_t");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nv_gn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvu_db");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tke");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn311 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_adung");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn312 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_luong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn313 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn314 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("trong_tai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn315 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("luu_y");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn316 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nsd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn317 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn318 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_lx");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn319 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pp_lx");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn320 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_lx");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn321 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kem_nguoi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn322 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ky_thue");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn323 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn324 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_nghi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn325 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nghi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn326 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_thuong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn327 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("boc_xep");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn328 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("thu_khay");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn329 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("quay_xe");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn330 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("khong_tai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn331 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("trang_thai");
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
            this.dr_den = new Cthuvien.DR_nhapW();
            this.dr_rot = new Cthuvien.DR_nhapW();
            this.tip_tt = new System.Windows.Forms.ToolTip(this.components);
            this.chon = new Cthuvien.nhom();
            this.trang_thai = new Cthuvien.kieu();
            this.pt_tt = new System.Windows.Forms.Label();
            this.soid = new Cthuvien.ma();
            this.bill_dtac = new Cthuvien.ma();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.label32 = new System.Windows.Forms.Label();
            this.xem_a5 = new Cthuvien.nut();
            this.btn_in_a5 = new Cthuvien.nut();
            this.dr_giaonhan = new Cthuvien.DR_nhap();
            this.tien_tt = new Cthuvien.so();
            this.cuoc_chinh = new Cthuvien.so();
            this.dthu = new Cthuvien.so();
            this.label31 = new System.Windows.Forms.Label();
            this.dvu_db = new Cthuvien.so();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.ma_kh = new Cthuvien.DR_nhapW();
            this.giamgia = new Cthuvien.so();
            this.pthuc = new Cthuvien.DR_nhap();
            this.label27 = new System.Windows.Forms.Label();
            this.sokien = new Cthuvien.so();
            this.kluong_qd = new Cthuvien.so();
            this.rong = new Cthuvien.so();
            this.cao = new Cthuvien.so();
            this.dai = new Cthuvien.so();
            this.label26 = new System.Windows.Forms.Label();
            this.nd = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.ret_ma_kh = new System.Windows.Forms.TextBox();
            this.btnbosung = new Cthuvien.nut();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.trong_tai = new Cthuvien.DR_nhap();
            this.label17 = new System.Windows.Forms.Label();
            this.dc_nhan = new System.Windows.Forms.TextBox();
            this.kh_nhan = new System.Windows.Forms.TextBox();
            this.btn_in = new Cthuvien.nut();
            this.ngay_adung = new Cthuvien.ngay();
            this.btn_huy = new Cthuvien.nut();
            this.btn_moi = new Cthuvien.nut();
            this.btn_luu = new Cthuvien.nut();
            this.label11 = new System.Windows.Forms.Label();
            this.k = new System.Windows.Forms.Label();
            this.dt_nhan = new Cthuvien.ma();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dthoai_gui = new Cthuvien.ma();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dr_hang = new Cthuvien.DR_nhap();
            this.label33 = new System.Windows.Forms.Label();
            this.gio = new Cthuvien.DR_nhapW();
            this.so_luong = new Cthuvien.so();
            this.label13 = new System.Windows.Forms.Label();
            this.kh_gui = new Cthuvien.DR_nhapW();
            this.label35 = new System.Windows.Forms.Label();
            this.diem_rot = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ma_dtac = new Cthuvien.DR_nhapW();
            this.ddl_noiphat = new Cthuvien.DR_nhapW();
            this.label16 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.ten_kh = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.nha_thau = new Cthuvien.ma();
            this.dr_tt = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.lbl_so_rot = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_mau = new System.Windows.Forms.Button();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bien_xe = new Cthuvien.DR_nhapW();
            this.ma1 = new Cthuvien.ma();
            this.label1 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.kluong = new Cthuvien.so();
            this.loai_xe = new Cthuvien.DR_nhapW();
            this.label2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.dia_chi = new System.Windows.Forms.TextBox();
            this.kem_nguoi = new Cthuvien.DR_nhapE();
            this.ky_thue = new Cthuvien.DR_nhapE();
            this.lbl_loi = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.cuoc_lx = new Cthuvien.so();
            this.pp_lx = new Cthuvien.so();
            this.label39 = new System.Windows.Forms.Label();
            this.tong_lx = new Cthuvien.so();
            this.label40 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.btnchon = new Cthuvien.nut();
            this.so_hieu = new System.Windows.Forms.TextBox();
            this.bill_tong = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.ngay_nghi = new System.Windows.Forms.CheckBox();
            this.label43 = new System.Windows.Forms.Label();
            this.gio_nghi = new Cthuvien.so();
            this.gio_thuong = new Cthuvien.so();
            this.label44 = new System.Windows.Forms.Label();
            this.p_ktra = new System.Windows.Forms.Panel();
            this.label45 = new System.Windows.Forms.Label();
            this.boc_xep = new System.Windows.Forms.CheckBox();
            this.label46 = new System.Windows.Forms.Label();
            this.quay_xe = new System.Windows.Forms.CheckBox();
            this.label47 = new System.Windows.Forms.Label();
            this.khong_tai = new System.Windows.Forms.CheckBox();
            this.label48 = new System.Windows.Forms.Label();
            this.thu_khay = new System.Windows.Forms.CheckBox();
            this.label49 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dr_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_rot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.soid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bill_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tien_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_chinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dthu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvu_db)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.giamgia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sokien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_qd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dthoai_gui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_luong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kh_gui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diem_rot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddl_noiphat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nha_thau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_tt)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bien_xe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_xe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kem_nguoi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ky_thue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_lx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pp_lx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tong_lx)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gio_nghi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio_thuong)).BeginInit();
            this.p_ktra.SuspendLayout();
            this.SuspendLayout();
            // 
            // dr_den
            // 
            this.dr_den.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_den.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_den.DisplayLayout.Appearance = appearance1;
            this.dr_den.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_den.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_den.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.dr_den.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_den.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.dr_den.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_den.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_den.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_den.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.dr_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_den.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_den.DisplayLayout.Override.CellAppearance = appearance8;
            this.dr_den.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_den.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.dr_den.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.dr_den.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_den.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.dr_den.DisplayLayout.Override.RowAppearance = appearance11;
            this.dr_den.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_den.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.dr_den.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_den.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_den.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_den.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.dr_den.kieu = null;
            this.dr_den.Location = new System.Drawing.Point(4, 650);
            this.dr_den.Name = "dr_den";
            this.dr_den.Size = new System.Drawing.Size(108, 22);
            this.dr_den.TabIndex = 449;
            this.dr_den.ten = "";
            this.dr_den.Visible = false;
            // 
            // dr_rot
            // 
            this.dr_rot.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_rot.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_rot.DisplayLayout.Appearance = appearance13;
            this.dr_rot.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_rot.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_rot.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_rot.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.dr_rot.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_rot.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.dr_rot.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_rot.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_rot.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_rot.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.dr_rot.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_rot.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.dr_rot.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_rot.DisplayLayout.Override.CellAppearance = appearance20;
            this.dr_rot.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_rot.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_rot.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.dr_rot.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.dr_rot.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_rot.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.dr_rot.DisplayLayout.Override.RowAppearance = appearance23;
            this.dr_rot.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_rot.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.dr_rot.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_rot.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_rot.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_rot.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dr_rot.kieu = null;
            this.dr_rot.Location = new System.Drawing.Point(150, 484);
            this.dr_rot.Name = "dr_rot";
            this.dr_rot.Size = new System.Drawing.Size(200, 22);
            this.dr_rot.TabIndex = 435;
            this.dr_rot.ten = "";
            this.dr_rot.Visible = false;
            this.dr_rot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dr_rot_KeyDown);
            // 
            // chon
            // 
            appearance45.TextHAlignAsString = "Center";
            this.chon.Appearance = appearance45;
            this.chon.cthich = "T-Toàn bộ; N-NSD";
            this.chon.gchu = "";
            this.chon.lke = "T;N";
            this.chon.Location = new System.Drawing.Point(1304, -1);
            this.chon.Name = "chon";
            this.chon.Size = new System.Drawing.Size(27, 21);
            this.chon.TabIndex = 422;
            this.chon.Tag = ((object)(0));
            this.chon.ten = "";
            this.chon.Text = "T";
            this.tip_tt.SetToolTip(this.chon, "T-Toàn bộ; N:NSD");
            this.chon.Leave += new System.EventHandler(this.chon_Leave);
            // 
            // trang_thai
            // 
            appearance25.TextHAlignAsString = "Center";
            this.trang_thai.Appearance = appearance25;
            this.trang_thai.lke = "Điều phối;Đối soát";
            this.trang_thai.Location = new System.Drawing.Point(71, 1);
            this.trang_thai.Name = "trang_thai";
            this.trang_thai.ReadOnly = true;
            this.trang_thai.Size = new System.Drawing.Size(96, 21);
            this.trang_thai.TabIndex = 33;
            this.trang_thai.Tag = ((object)(0));
            this.trang_thai.ten = "";
            this.trang_thai.Text = "Điều phối";
            this.tip_tt.SetToolTip(this.trang_thai, "Đối soát; Điều phối");
            // 
            // pt_tt
            // 
            this.pt_tt.AutoSize = true;
            this.pt_tt.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pt_tt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pt_tt.Location = new System.Drawing.Point(120, 453);
            this.pt_tt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.pt_tt.Name = "pt_tt";
            this.pt_tt.Size = new System.Drawing.Size(14, 14);
            this.pt_tt.TabIndex = 388;
            this.pt_tt.Text = "T";
            this.tip_tt.SetToolTip(this.pt_tt, "T-Tiền mặt;  P-Thu tiền người nhận");
            this.pt_tt.Click += new System.EventHandler(this.pt_tt_Click);
            // 
            // soid
            // 
            appearance26.ForeColor = System.Drawing.Color.MediumBlue;
            appearance26.TextHAlignAsString = "Center";
            this.soid.Appearance = appearance26;
            this.soid.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.soid.f_sht_tkhao = "";
            this.soid.f_tkhao = "";
            this.soid.gchu = "";
            this.soid.kt_loc = "/:";
            this.soid.ktra = "";
            this.soid.lke = "";
            this.soid.Location = new System.Drawing.Point(664, 1);
            this.soid.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.soid.Name = "soid";
            this.soid.Size = new System.Drawing.Size(32, 21);
            this.soid.TabIndex = 384;
            this.soid.ten = "";
            this.soid.Text = "0";
            this.tip_tt.SetToolTip(this.soid, "T-Tiền mặt; C-Công nợ; P-Thu tiền người nhận");
            this.soid.Visible = false;
            // 
            // bill_dtac
            // 
            appearance27.ForeColor = System.Drawing.Color.MediumBlue;
            appearance27.TextHAlignAsString = "Center";
            this.bill_dtac.Appearance = appearance27;
            this.bill_dtac.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.bill_dtac.f_sht_tkhao = "";
            this.bill_dtac.f_tkhao = "";
            this.bill_dtac.gchu = "";
            this.bill_dtac.kt_loc = "/:";
            this.bill_dtac.ktra = "";
            this.bill_dtac.lke = "";
            this.bill_dtac.Location = new System.Drawing.Point(233, 45);
            this.bill_dtac.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.bill_dtac.Name = "bill_dtac";
            this.bill_dtac.Size = new System.Drawing.Size(128, 21);
            this.bill_dtac.TabIndex = 2;
            this.bill_dtac.ten = "";
            this.tip_tt.SetToolTip(this.bill_dtac, "T-Tiền mặt; C-Công nợ; P-Thu tiền người nhận");
            // 
            // ultraDataSource1
            // 
            ultraDataColumn312.DataType = typeof(short);
            ultraDataColumn318.DataType = typeof(double);
            ultraDataColumn319.DataType = typeof(double);
            ultraDataColumn320.DataType = typeof(double);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn11,
            ultraDataColumn2,
            ultraDataColumn31,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn3,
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
            ultraDataColumn311,
            ultraDataColumn312,
            ultraDataColumn313,
            ultraDataColumn314,
            ultraDataColumn315,
            ultraDataColumn316,
            ultraDataColumn317,
            ultraDataColumn318,
            ultraDataColumn319,
            ultraDataColumn320,
            ultraDataColumn321,
            ultraDataColumn322,
            ultraDataColumn323,
            ultraDataColumn324,
            ultraDataColumn325,
            ultraDataColumn326,
            ultraDataColumn327,
            ultraDataColumn328,
            ultraDataColumn329,
            ultraDataColumn330,
            ultraDataColumn331});
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(11, 4);
            this.label32.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(55, 14);
            this.label32.TabIndex = 421;
            this.label32.Text = "Trạng thái";
            // 
            // xem_a5
            // 
            this.xem_a5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.xem_a5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xem_a5.Location = new System.Drawing.Point(422, 3);
            this.xem_a5.Name = "xem_a5";
            this.xem_a5.Size = new System.Drawing.Size(75, 25);
            this.xem_a5.TabIndex = 3;
            this.xem_a5.Text = "Xem A5";
            this.xem_a5.Click += new System.EventHandler(this.xem_a5_Click);
            // 
            // btn_in_a5
            // 
            this.btn_in_a5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.btn_in_a5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_in_a5.Location = new System.Drawing.Point(89, 7);
            this.btn_in_a5.Name = "btn_in_a5";
            this.btn_in_a5.Size = new System.Drawing.Size(75, 25);
            this.btn_in_a5.TabIndex = 2;
            this.btn_in_a5.Text = "in A5";
            this.btn_in_a5.Visible = false;
            this.btn_in_a5.Click += new System.EventHandler(this.btn_in_a5_Click);
            // 
            // dr_giaonhan
            // 
            this.dr_giaonhan.FormattingEnabled = true;
            this.dr_giaonhan.kieu = null;
            this.dr_giaonhan.Location = new System.Drawing.Point(560, 482);
            this.dr_giaonhan.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dr_giaonhan.Name = "dr_giaonhan";
            this.dr_giaonhan.Size = new System.Drawing.Size(92, 22);
            this.dr_giaonhan.TabIndex = 34;
            this.dr_giaonhan.ten = "";
            this.dr_giaonhan.Visible = false;
            this.dr_giaonhan.SelectedIndexChanged += new System.EventHandler(this.dr_giaonhan_SelectedIndexChanged);
            this.dr_giaonhan.Leave += new System.EventHandler(this.dr_giaonhan_Leave);
            // 
            // tien_tt
            // 
            appearance28.TextHAlignAsString = "Right";
            this.tien_tt.Appearance = appearance28;
            this.tien_tt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tien_tt.gchu = "";
            this.tien_tt.Location = new System.Drawing.Point(429, 53);
            this.tien_tt.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tien_tt.Name = "tien_tt";
            this.tien_tt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tien_tt.PromptChar = ' ';
            this.tien_tt.Size = new System.Drawing.Size(104, 25);
            this.tien_tt.so_nguyen = 13;
            this.tien_tt.TabIndex = 5;
            this.tien_tt.ValueChanged += new System.EventHandler(this.tien_tt_ValueChanged_1);
            this.tien_tt.Leave += new System.EventHandler(this.tien_tt_Leave);
            // 
            // cuoc_chinh
            // 
            appearance29.TextHAlignAsString = "Right";
            this.cuoc_chinh.Appearance = appearance29;
            this.cuoc_chinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cuoc_chinh.gchu = "";
            this.cuoc_chinh.Location = new System.Drawing.Point(429, 22);
            this.cuoc_chinh.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cuoc_chinh.Name = "cuoc_chinh";
            this.cuoc_chinh.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_chinh.PromptChar = ' ';
            this.cuoc_chinh.Size = new System.Drawing.Size(105, 25);
            this.cuoc_chinh.so_nguyen = 13;
            this.cuoc_chinh.TabIndex = 2;
            // 
            // dthu
            // 
            appearance30.TextHAlignAsString = "Right";
            this.dthu.Appearance = appearance30;
            this.dthu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dthu.gchu = "";
            this.dthu.Location = new System.Drawing.Point(66, 52);
            this.dthu.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.dthu.Name = "dthu";
            this.dthu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.dthu.PromptChar = ' ';
            this.dthu.Size = new System.Drawing.Size(96, 25);
            this.dthu.so_nguyen = 13;
            this.dthu.TabIndex = 3;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(9, 59);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(60, 14);
            this.label31.TabIndex = 417;
            this.label31.Text = "Tổng cước";
            // 
            // dvu_db
            // 
            appearance31.TextHAlignAsString = "Right";
            this.dvu_db.Appearance = appearance31;
            this.dvu_db.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dvu_db.gchu = "";
            this.dvu_db.Location = new System.Drawing.Point(213, 22);
            this.dvu_db.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.dvu_db.Name = "dvu_db";
            this.dvu_db.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.dvu_db.PromptChar = ' ';
            this.dvu_db.Size = new System.Drawing.Size(110, 25);
            this.dvu_db.so_nguyen = 13;
            this.dvu_db.TabIndex = 1;
            this.dvu_db.Leave += new System.EventHandler(this.dvu_db_Leave);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(164, 25);
            this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(42, 14);
            this.label30.TabIndex = 415;
            this.label30.Text = "Phụ phí";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(9, 25);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(37, 14);
            this.label29.TabIndex = 413;
            this.label29.Text = "P.thức";
            // 
            // ma_kh
            // 
            this.ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh.DisplayLayout.Appearance = appearance32;
            this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance33;
            appearance34.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance34;
            this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance35.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance35.BackColor2 = System.Drawing.SystemColors.Control;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance35;
            this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance36;
            appearance37.BackColor = System.Drawing.SystemColors.Highlight;
            appearance37.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance37;
            this.ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance38;
            appearance39.BorderColor = System.Drawing.Color.Silver;
            appearance39.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh.DisplayLayout.Override.CellAppearance = appearance39;
            this.ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance40.BackColor = System.Drawing.SystemColors.Control;
            appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance40.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance40;
            appearance41.TextHAlignAsString = "Left";
            this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance41;
            this.ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh.DisplayLayout.Override.RowAppearance = appearance42;
            this.ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance43;
            this.ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ma_kh.kieu = null;
            this.ma_kh.Location = new System.Drawing.Point(435, 42);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(113, 22);
            this.ma_kh.TabIndex = 3;
            this.ma_kh.ten = "";
            this.ma_kh.ValueChanged += new System.EventHandler(this.ma_kh_ValueChanged);
            this.ma_kh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ma_kh_KeyDown_1);
            this.ma_kh.Leave += new System.EventHandler(this.dr_kh1_Leave);
            // 
            // giamgia
            // 
            appearance44.TextHAlignAsString = "Right";
            this.giamgia.Appearance = appearance44;
            this.giamgia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.giamgia.gchu = "";
            this.giamgia.Location = new System.Drawing.Point(213, 53);
            this.giamgia.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
