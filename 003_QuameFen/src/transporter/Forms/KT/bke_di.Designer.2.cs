/*
 * Creates the form's controls, sets their positions, sizes and texts, hooks their events to the
 * form's handlers, adds every control except the data sources and timer, and wires Load.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.Misc;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace transporter.Forms.KT
{
    partial class bke_di
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraDataSource1 = new UltraDataSource();
            this.ultraDataSource2 = new UltraDataSource();
            this.ultraLabel1 = new UltraLabel();
            this.lbl_ct = new UltraLabel();
            this.ultraLabel5 = new UltraLabel();
            this.tui_so = new Cthuvien.so();
            this.ultraDataSource3 = new UltraDataSource();
            this.ngay_ht = new Cthuvien.ngay();
            this.so_hieu = new System.Windows.Forms.TextBox();
            this.ultraLabel3 = new UltraLabel();
            this.ultraLabel7 = new UltraLabel();
            this.ten_ctu = new Cthuvien.nd();
            this.btn_ton = new UltraButton();
            this.chk_lactuyen = new System.Windows.Forms.CheckBox();
            this.ultraLabel2 = new UltraLabel();
            this.gio = new Cthuvien.nd();
            this.ultraLabel4 = new UltraLabel();
            this.so_id_ctu = new Cthuvien.ma();
            this.ngay_dk_den = new Cthuvien.ngay();
            this.ultraLabel6 = new UltraLabel();
            this.chk_tn = new System.Windows.Forms.CheckBox();
            this.dr_den = new UltraDropDown();
            this.ultraDataSource4 = new UltraDataSource();
            this.dr_kh = new UltraComboEditor();
            this.ma_dtac = new Cthuvien.DR_nhapW();
            this.kluong_bke = new Cthuvien.so();
            this.ultraLabel8 = new UltraLabel();
            this.kluong_phat = new UltraCheckEditor();
            this.tinh = new UltraCheckEditor();
            this.huyen = new UltraCheckEditor();
            this.cod = new UltraCheckEditor();
            this.ghi_chu = new UltraCheckEditor();
            this.cuoc_phat = new UltraCheckEditor();
            this.dv_bs = new UltraCheckEditor();
            this.cuoc_bs = new UltraCheckEditor();
            this.loai_bp_phat = new UltraCheckEditor();
            this.ten_huyen = new UltraLabel();
            this.bill_dtac = new UltraCheckEditor();
            this.dchi = new UltraCheckEditor();
            this.ma_kh = new UltraCheckEditor();
            this.dR_nhapW1 = new Cthuvien.DR_nhapW();
            this.tong = new UltraCheckEditor();
            this.dr_dchi_ct = new UltraComboEditor();
            this.knoi = new System.Windows.Forms.ComboBox();
            this.lbl_knoi = new UltraLabel();
            this.phi_kn = new Cthuvien.so();
            this.lbl_phi_kn = new UltraLabel();
            this.chk_vat = new UltraCheckEditor();
            this.ultraComboEditor1 = new UltraComboEditor();
            this.loai_tp = new Cthuvien.DR_nhapE();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnchon = new Cthuvien.nut();
            this.btn_bo = new Cthuvien.nut();
            this.ultraButton1 = new UltraButton();
            this.btn_nh_excel = new UltraButton();
            this.dr_mau = new Cthuvien.DR_nhapE();
            this.lbl_mau = new UltraLabel();
            this.btn_excel = new UltraButton();
            this.btn_moi = new UltraButton();
            this.btn_xn = new UltraButton();
            this.ultraButton2 = new UltraButton();
            this.ultraButton3 = new UltraButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gr_ctu = new UltraGrid();
            this.gr_ctu_xn = new UltraGrid();
            this.gr_lke = new UltraGrid();
            this.dr_kh_tim = new Cthuvien.DR_nhapW();
            this.SuspendLayout();
            // 
            // ultraDataSource1
            // 
            // 
            // ultraDataSource2
            // 
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(10, 10);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "ultraLabel1";
            // 
            // lbl_ct
            // 
            this.lbl_ct.Location = new System.Drawing.Point(106, 10);
            this.lbl_ct.Name = "lbl_ct";
            this.lbl_ct.Size = new System.Drawing.Size(90, 25);
            this.lbl_ct.TabIndex = 1;
            this.lbl_ct.Text = "lbl_ct";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(202, 10);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel5.TabIndex = 2;
            this.ultraLabel5.Text = "ultraLabel5";
            // 
            // tui_so
            // 
            this.tui_so.Location = new System.Drawing.Point(298, 10);
            this.tui_so.Name = "tui_so";
            this.tui_so.Size = new System.Drawing.Size(130, 25);
            this.tui_so.TabIndex = 3;
            // 
            // ultraDataSource3
            // 
            // 
            // ngay_ht
            // 
            this.ngay_ht.Location = new System.Drawing.Point(434, 10);
            this.ngay_ht.Name = "ngay_ht";
            this.ngay_ht.Size = new System.Drawing.Size(130, 25);
            this.ngay_ht.TabIndex = 4;
            this.ngay_ht.Leave += new System.EventHandler(this.ngay_ht_Leave);
            this.ngay_ht.TextChanged += new System.EventHandler(this.ngay_ht_TextChanged);
            // 
            // so_hieu
            // 
            this.so_hieu.Location = new System.Drawing.Point(570, 10);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(130, 25);
            this.so_hieu.TabIndex = 5;
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            this.so_hieu.Leave += new System.EventHandler(this.so_hieu_Leave);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(706, 10);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel3.TabIndex = 6;
            this.ultraLabel3.Text = "ultraLabel3";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(802, 10);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel7.TabIndex = 7;
            this.ultraLabel7.Text = "ultraLabel7";
            // 
            // ten_ctu
            // 
            this.ten_ctu.Location = new System.Drawing.Point(898, 10);
            this.ten_ctu.Name = "ten_ctu";
            this.ten_ctu.Size = new System.Drawing.Size(130, 25);
            this.ten_ctu.TabIndex = 8;
            this.ten_ctu.Leave += new System.EventHandler(this.ten_ctu_Leave);
            // 
            // btn_ton
            // 
            this.btn_ton.Location = new System.Drawing.Point(1034, 10);
            this.btn_ton.Name = "btn_ton";
            this.btn_ton.Size = new System.Drawing.Size(110, 25);
            this.btn_ton.TabIndex = 9;
            this.btn_ton.Text = "btn_ton";
            this.btn_ton.Click += new System.EventHandler(this.btn_ton_Click);
            // 
            // chk_lactuyen
            // 
            this.chk_lactuyen.Location = new System.Drawing.Point(10, 40);
            this.chk_lactuyen.Name = "chk_lactuyen";
            this.chk_lactuyen.Size = new System.Drawing.Size(130, 25);
            this.chk_lactuyen.TabIndex = 10;
            this.chk_lactuyen.Text = "chk_lactuyen";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(146, 40);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel2.TabIndex = 11;
            this.ultraLabel2.Text = "ultraLabel2";
            // 
            // gio
            // 
            this.gio.Location = new System.Drawing.Point(242, 40);
            this.gio.Name = "gio";
            this.gio.Size = new System.Drawing.Size(130, 25);
            this.gio.TabIndex = 12;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(378, 40);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel4.TabIndex = 13;
            this.ultraLabel4.Text = "ultraLabel4";
            // 
            // so_id_ctu
            // 
            this.so_id_ctu.Location = new System.Drawing.Point(474, 40);
            this.so_id_ctu.Name = "so_id_ctu";
            this.so_id_ctu.Size = new System.Drawing.Size(130, 25);
            this.so_id_ctu.TabIndex = 14;
            // 
            // ngay_dk_den
            // 
            this.ngay_dk_den.Location = new System.Drawing.Point(610, 40);
            this.ngay_dk_den.Name = "ngay_dk_den";
            this.ngay_dk_den.Size = new System.Drawing.Size(130, 25);
            this.ngay_dk_den.TabIndex = 15;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(746, 40);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel6.TabIndex = 16;
            this.ultraLabel6.Text = "ultraLabel6";
            // 
            // chk_tn
            // 
            this.chk_tn.Location = new System.Drawing.Point(842, 40);
            this.chk_tn.Name = "chk_tn";
            this.chk_tn.Size = new System.Drawing.Size(130, 25);
            this.chk_tn.TabIndex = 17;
            this.chk_tn.Text = "chk_tn";
            // 
            // dr_den
            // 
            this.dr_den.Location = new System.Drawing.Point(978, 40);
            this.dr_den.Name = "dr_den";
            this.dr_den.Size = new System.Drawing.Size(130, 25);
            this.dr_den.TabIndex = 18;
            // 
            // ultraDataSource4
            // 
            // 
            // dr_kh
            // 
            this.dr_kh.Location = new System.Drawing.Point(10, 70);
            this.dr_kh.Name = "dr_kh";
            this.dr_kh.Size = new System.Drawing.Size(130, 25);
            this.dr_kh.TabIndex = 19;
            // 
            // ma_dtac
            // 
            this.ma_dtac.Location = new System.Drawing.Point(146, 70);
            this.ma_dtac.Name = "ma_dtac";
            this.ma_dtac.Size = new System.Drawing.Size(130, 25);
            this.ma_dtac.TabIndex = 20;
            this.ma_dtac.SelectedIndexChanged += new System.EventHandler(this.ma_dtac_SelectedIndexChanged);
            // 
            // kluong_bke
            // 
            this.kluong_bke.Location = new System.Drawing.Point(282, 70);
            this.kluong_bke.Name = "kluong_bke";
            this.kluong_bke.Size = new System.Drawing.Size(130, 25);
            this.kluong_bke.TabIndex = 21;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(418, 70);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel8.TabIndex = 22;
            this.ultraLabel8.Text = "ultraLabel8";
            // 
            // kluong_phat
            // 
            this.kluong_phat.Location = new System.Drawing.Point(514, 70);
            this.kluong_phat.Name = "kluong_phat";
            this.kluong_phat.Size = new System.Drawing.Size(130, 25);
            this.kluong_phat.TabIndex = 23;
            this.kluong_phat.Text = "kluong_phat";
            // 
            // tinh
            // 
            this.tinh.Location = new System.Drawing.Point(650, 70);
            this.tinh.Name = "tinh";
            this.tinh.Size = new System.Drawing.Size(130, 25);
            this.tinh.TabIndex = 24;
            this.tinh.Text = "tinh";
            // 
            // huyen
            // 
            this.huyen.Location = new System.Drawing.Point(786, 70);
            this.huyen.Name = "huyen";
            this.huyen.Size = new System.Drawing.Size(130, 25);
            this.huyen.TabIndex = 25;
            this.huyen.Text = "huyen";
            // 
            // cod
            // 
            this.cod.Location = new System.Drawing.Point(922, 70);
            this.cod.Name = "cod";
            this.cod.Size = new System.Drawing.Size(130, 25);
            this.cod.TabIndex = 26;
            this.cod.Text = "cod";
            // 
            // ghi_chu
            // 
            this.ghi_chu.Location = new System.Drawing.Point(1058, 70);
            this.ghi_chu.Name = "ghi_chu";
            this.ghi_chu.Size = new System.Drawing.Size(130, 25);
            this.ghi_chu.TabIndex = 27;
            this.ghi_chu.Text = "ghi_chu";
            // 
            // cuoc_phat
            // 
            this.cuoc_phat.Location = new System.Drawing.Point(10, 100);
            this.cuoc_phat.Name = "cuoc_phat";
            this.cuoc_phat.Size = new System.Drawing.Size(130, 25);
            this.cuoc_phat.TabIndex = 28;
            this.cuoc_phat.Text = "cuoc_phat";
            // 
            // dv_bs
            // 
            this.dv_bs.Location = new System.Drawing.Point(146, 100);
            this.dv_bs.Name = "dv_bs";
            this.dv_bs.Size = new System.Drawing.Size(130, 25);
            this.dv_bs.TabIndex = 29;
            this.dv_bs.Text = "dv_bs";
            // 
            // cuoc_bs
            // 
            this.cuoc_bs.Location = new System.Drawing.Point(282, 100);
            this.cuoc_bs.Name = "cuoc_bs";
            this.cuoc_bs.Size = new System.Drawing.Size(130, 25);
            this.cuoc_bs.TabIndex = 30;
            this.cuoc_bs.Text = "cuoc_bs";
            // 
            // loai_bp_phat
            // 
            this.loai_bp_phat.Location = new System.Drawing.Point(418, 100);
            this.loai_bp_phat.Name = "loai_bp_phat";
            this.loai_bp_phat.Size = new System.Drawing.Size(130, 25);
            this.loai_bp_phat.TabIndex = 31;
            this.loai_bp_phat.Text = "loai_bp_phat";
            // 
            // ten_huyen
            // 
            this.ten_huyen.Location = new System.Drawing.Point(554, 100);
            this.ten_huyen.Name = "ten_huyen";
            this.ten_huyen.Size = new System.Drawing.Size(90, 25);
            this.ten_huyen.TabIndex = 32;
            this.ten_huyen.Text = "ten_huyen";
            // 
            // bill_dtac
            // 
            this.bill_dtac.Location = new System.Drawing.Point(650, 100);
            this.bill_dtac.Name = "bill_dtac";
            this.bill_dtac.Size = new System.Drawing.Size(130, 25);
            this.bill_dtac.TabIndex = 33;
            this.bill_dtac.Text = "bill_dtac";
            // 
            // dchi
            // 
            this.dchi.Location = new System.Drawing.Point(786, 100);
            this.dchi.Name = "dchi";
            this.dchi.Size = new System.Drawing.Size(130, 25);
            this.dchi.TabIndex = 34;
            this.dchi.Text = "dchi";
            // 
            // ma_kh
            // 
            this.ma_kh.Location = new System.Drawing.Point(922, 100);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(130, 25);
            this.ma_kh.TabIndex = 35;
            this.ma_kh.Text = "ma_kh";
            // 
            // dR_nhapW1
            // 
            this.dR_nhapW1.Location = new System.Drawing.Point(1058, 100);
            this.dR_nhapW1.Name = "dR_nhapW1";
            this.dR_nhapW1.Size = new System.Drawing.Size(130, 25);
            this.dR_nhapW1.TabIndex = 36;
            // 
            // tong
            // 
            this.tong.Location = new System.Drawing.Point(10, 130);
            this.tong.Name = "tong";
            this.tong.Size = new System.Drawing.Size(130, 25);
            this.tong.TabIndex = 37;
            this.tong.Text = "tong";
            // 
            // dr_dchi_ct
            // 
            this.dr_dchi_ct.Location = new System.Drawing.Point(146, 130);
            this.dr_dchi_ct.Name = "dr_dchi_ct";
            this.dr_dchi_ct.Size = new System.Drawing.Size(130, 25);
            this.dr_dchi_ct.TabIndex = 38;
            // 
            // knoi
            // 
            this.knoi.Location = new System.Drawing.Point(282, 130);
            this.knoi.Name = "knoi";
            this.knoi.Size = new System.Drawing.Size(130, 25);
            this.knoi.TabIndex = 39;
            // 
            // lbl_knoi
            // 
            this.lbl_knoi.Location = new System.Drawing.Point(418, 130);
            this.lbl_knoi.Name = "lbl_knoi";
            this.lbl_knoi.Size = new System.Drawing.Size(90, 25);
            this.lbl_knoi.TabIndex = 40;
            this.lbl_knoi.Text = "lbl_knoi";
            // 
            // phi_kn
            // 
            this.phi_kn.Location = new System.Drawing.Point(514, 130);
            this.phi_kn.Name = "phi_kn";
            this.phi_kn.Size = new System.Drawing.Size(130, 25);
            this.phi_kn.TabIndex = 41;
            // 
            // lbl_phi_kn
            // 
            this.lbl_phi_kn.Location = new System.Drawing.Point(650, 130);
            this.lbl_phi_kn.Name = "lbl_phi_kn";
            this.lbl_phi_kn.Size = new System.Drawing.Size(90, 25);
            this.lbl_phi_kn.TabIndex = 42;
            this.lbl_phi_kn.Text = "lbl_phi_kn";
            // 
            // chk_vat
            // 
            this.chk_vat.Location = new System.Drawing.Point(746, 130);
            this.chk_vat.Name = "chk_vat";
            this.chk_vat.Size = new System.Drawing.Size(130, 25);
            this.chk_vat.TabIndex = 43;
            this.chk_vat.Text = "chk_vat";
            // 
            // ultraComboEditor1
            // 
            this.ultraComboEditor1.Location = new System.Drawing.Point(882, 130);
            this.ultraComboEditor1.Name = "ultraComboEditor1";
            this.ultraComboEditor1.Size = new System.Drawing.Size(130, 25);
            this.ultraComboEditor1.TabIndex = 44;
            // 
            // loai_tp
            // 
            this.loai_tp.Location = new System.Drawing.Point(1018, 130);
            this.loai_tp.Name = "loai_tp";
            this.loai_tp.Size = new System.Drawing.Size(130, 25);
            this.loai_tp.TabIndex = 45;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnchon
            // 
            this.btnchon.Location = new System.Drawing.Point(10, 160);
            this.btnchon.Name = "btnchon";
            this.btnchon.Size = new System.Drawing.Size(110, 25);
            this.btnchon.TabIndex = 46;
            this.btnchon.Text = "btnchon";
            this.btnchon.Click += new System.EventHandler(this.btnchon_Click);
            // 
            // btn_bo
            // 
            this.btn_bo.Location = new System.Drawing.Point(126, 160);
            this.btn_bo.Name = "btn_bo";
            this.btn_bo.Size = new System.Drawing.Size(110, 25);
            this.btn_bo.TabIndex = 47;
            this.btn_bo.Text = "btn_bo";
            this.btn_bo.Click += new System.EventHandler(this.btn_bo_Click);
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(242, 160);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(110, 25);
            this.ultraButton1.TabIndex = 48;
            this.ultraButton1.Text = "ultraButton1";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // btn_nh_excel
            // 
            this.btn_nh_excel.Location = new System.Drawing.Point(358, 160);
            this.btn_nh_excel.Name = "btn_nh_excel";
            this.btn_nh_excel.Size = new System.Drawing.Size(110, 25);
            this.btn_nh_excel.TabIndex = 49;
            this.btn_nh_excel.Text = "btn_nh_excel";
            // 
            // dr_mau
            // 
            this.dr_mau.Location = new System.Drawing.Point(474, 160);
            this.dr_mau.Name = "dr_mau";
            this.dr_mau.Size = new System.Drawing.Size(130, 25);
            this.dr_mau.TabIndex = 50;
            // 
            // lbl_mau
            // 
            this.lbl_mau.Location = new System.Drawing.Point(610, 160);
            this.lbl_mau.Name = "lbl_mau";
            this.lbl_mau.Size = new System.Drawing.Size(90, 25);
            this.lbl_mau.TabIndex = 51;
            this.lbl_mau.Text = "lbl_mau";
            // 
            // btn_excel
            // 
            this.btn_excel.Location = new System.Drawing.Point(706, 160);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(110, 25);
            this.btn_excel.TabIndex = 52;
            this.btn_excel.Text = "btn_excel";
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // btn_moi
            // 
            this.btn_moi.Location = new System.Drawing.Point(822, 160);
            this.btn_moi.Name = "btn_moi";
            this.btn_moi.Size = new System.Drawing.Size(110, 25);
            this.btn_moi.TabIndex = 53;
            this.btn_moi.Text = "btn_moi";
            this.btn_moi.Click += new System.EventHandler(this.btn_moi_Click);
            // 
            // btn_xn
            // 
            this.btn_xn.Location = new System.Drawing.Point(938, 160);
            this.btn_xn.Name = "btn_xn";
            this.btn_xn.Size = new System.Drawing.Size(110, 25);
            this.btn_xn.TabIndex = 54;
            this.btn_xn.Text = "btn_xn";
            // 
            // ultraButton2
            // 
            this.ultraButton2.Location = new System.Drawing.Point(1054, 160);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(110, 25);
            this.ultraButton2.TabIndex = 55;
            this.ultraButton2.Text = "ultraButton2";
            // 
            // ultraButton3
            // 
            this.ultraButton3.Location = new System.Drawing.Point(10, 190);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(110, 25);
            this.ultraButton3.TabIndex = 56;
            this.ultraButton3.Text = "ultraButton3";
            this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(10, 230);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1200, 60);
            this.panel1.TabIndex = 57;
            // 
            // gr_ctu
            // 
            this.gr_ctu.Location = new System.Drawing.Point(10, 296);
            this.gr_ctu.Name = "gr_ctu";
            this.gr_ctu.Size = new System.Drawing.Size(1200, 220);
            this.gr_ctu.TabIndex = 58;
            this.gr_ctu.ClickCell += new ClickCellEventHandler(this.gr_ctu_ClickCell);
            // 
            // gr_ctu_xn
            // 
            this.gr_ctu_xn.Location = new System.Drawing.Point(10, 522);
            this.gr_ctu_xn.Name = "gr_ctu_xn";
            this.gr_ctu_xn.Size = new System.Drawing.Size(1200, 220);
            this.gr_ctu_xn.TabIndex = 59;
            this.gr_ctu_xn.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_xn_ClickCell);
            // 
            // gr_lke
            // 
            this.gr_lke.Location = new System.Drawing.Point(10, 748);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(1200, 220);
            this.gr_lke.TabIndex = 60;
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown);
            // 
            // dr_kh_tim
            // 
            this.dr_kh_tim.Location = new System.Drawing.Point(126, 190);
            this.dr_kh_tim.Name = "dr_kh_tim";
            this.dr_kh_tim.Size = new System.Drawing.Size(130, 25);
            this.dr_kh_tim.TabIndex = 61;
            // 
            // bke_di
            // 
            this.ClientSize = new System.Drawing.Size(1220, 984);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.lbl_ct);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.tui_so);
            this.Controls.Add(this.ngay_ht);
            this.Controls.Add(this.so_hieu);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.ten_ctu);
            this.Controls.Add(this.btn_ton);
            this.Controls.Add(this.chk_lactuyen);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.gio);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.so_id_ctu);
            this.Controls.Add(this.ngay_dk_den);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.chk_tn);
            this.Controls.Add(this.dr_den);
            this.Controls.Add(this.dr_kh);
            this.Controls.Add(this.ma_dtac);
            this.Controls.Add(this.kluong_bke);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.kluong_phat);
            this.Controls.Add(this.tinh);
            this.Controls.Add(this.huyen);
            this.Controls.Add(this.cod);
            this.Controls.Add(this.ghi_chu);
            this.Controls.Add(this.cuoc_phat);
            this.Controls.Add(this.dv_bs);
            this.Controls.Add(this.cuoc_bs);
            this.Controls.Add(this.loai_bp_phat);
            this.Controls.Add(this.ten_huyen);
            this.Controls.Add(this.bill_dtac);
            this.Controls.Add(this.dchi);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.dR_nhapW1);
            this.Controls.Add(this.tong);
            this.Controls.Add(this.dr_dchi_ct);
            this.Controls.Add(this.knoi);
            this.Controls.Add(this.lbl_knoi);
            this.Controls.Add(this.phi_kn);
            this.Controls.Add(this.lbl_phi_kn);
            this.Controls.Add(this.chk_vat);
            this.Controls.Add(this.ultraComboEditor1);
            this.Controls.Add(this.loai_tp);
            this.Controls.Add(this.btnchon);
            this.Controls.Add(this.btn_bo);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.btn_nh_excel);
            this.Controls.Add(this.dr_mau);
            this.Controls.Add(this.lbl_mau);
            this.Controls.Add(this.btn_excel);
            this.Controls.Add(this.btn_moi);
            this.Controls.Add(this.btn_xn);
            this.Controls.Add(this.ultraButton2);
            this.Controls.Add(this.ultraButton3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gr_ctu);
            this.Controls.Add(this.gr_ctu_xn);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.dr_kh_tim);
            this.Name = "bke_di";
            this.Text = "bke_di";
            this.Load += new System.EventHandler(this.nhan_bke_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
