/*
 * Places the form's controls at fixed positions and wires their event handlers.
 */
using Cthuvien;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace transporter.Forms.KT
{
    partial class VTAI_XN_CHI_PHI_PHAT
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ngay_d = new MaskedTextBox();
            this.ngay_c = new MaskedTextBox();
            this.lbl3 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl2 = new Infragistics.Win.Misc.UltraLabel();
            this.trang_thai = new DR_nhapE();
            this.lbl21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraDataSource3 = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
            this.gr_ctu_xn = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lbltong = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ma_nvgn = new DR_nhapW();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtlaixe = new nd();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtbienxe = new nd();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtngay_yc = new nd();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.km_dau = new nd();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.txtnoidung = new TextBox();
            this.dr_tt_xn = new DR_nhapE();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.txtnd_xn = new TextBox();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.txtluong_chuyen = new so();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.txtphi_khac = new so();
            this.boc_xep_psinh = new so();
            this.pho_cam = new so();
            this.txtso_id = new nd();
            this.txttong_tien = new Infragistics.Win.Misc.UltraLabel();
            this.cuoc_km = new so();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.txt_ttai = new nd();
            this.txtcuoc_chuyen = new so();
            this.txttong_xn = new so();
            this.txttong_ycau = new so();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.km_tinh_tien = new nd();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.km_cuoi = new nd();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.tien_dau = new so();
            this.boc_xep = new so();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.luong_ngay = new so();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            this.tien_dau_psinh = new so();
            this.ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
            this.tien_ve = new so();
            this.ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
            this.tien_an = new so();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.tien_an_xn = new so();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.km_dau_xn = new nd();
            this.tien_ve_xn = new so();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.tien_dau_psinh_xn = new so();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.luong_ngay_xn = new so();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.tien_dau_xn = new so();
            this.boc_xep_xn = new so();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel34 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel35 = new Infragistics.Win.Misc.UltraLabel();
            this.cuoc_km_xn = new so();
            this.ultraLabel36 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel37 = new Infragistics.Win.Misc.UltraLabel();
            this.boc_xep_psinh_xn = new so();
            this.pho_cam_xn = new so();
            this.phi_khac_xn = new so();
            this.ultraLabel38 = new Infragistics.Win.Misc.UltraLabel();
            this.km_tinh_tien_xn = new so();
            this.km_cuoi_xn = new so();
            this.tong_phi = new so();
            this.ultraLabel39 = new Infragistics.Win.Misc.UltraLabel();
            this.tong_phi_xn = new so();
            this.ultraLabel40 = new Infragistics.Win.Misc.UltraLabel();
            this.tam_ung = new so();
            this.ultraLabel41 = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // ngay_d
            // 
            this.ngay_d.Location = new System.Drawing.Point(10, 10);
            this.ngay_d.Name = "ngay_d";
            this.ngay_d.Size = new System.Drawing.Size(130, 25);
            this.ngay_d.TabIndex = 0;
            // 
            // ngay_c
            // 
            this.ngay_c.Location = new System.Drawing.Point(146, 10);
            this.ngay_c.Name = "ngay_c";
            this.ngay_c.Size = new System.Drawing.Size(130, 25);
            this.ngay_c.TabIndex = 1;
            // 
            // lbl3
            // 
            this.lbl3.Location = new System.Drawing.Point(282, 10);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(90, 25);
            this.lbl3.TabIndex = 2;
            this.lbl3.Text = "lbl3";
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(378, 10);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(90, 25);
            this.lbl2.TabIndex = 3;
            this.lbl2.Text = "lbl2";
            // 
            // trang_thai
            // 
            this.trang_thai.Location = new System.Drawing.Point(474, 10);
            this.trang_thai.Name = "trang_thai";
            this.trang_thai.Size = new System.Drawing.Size(130, 25);
            this.trang_thai.TabIndex = 4;
            // 
            // lbl21
            // 
            this.lbl21.Location = new System.Drawing.Point(610, 10);
            this.lbl21.Name = "lbl21";
            this.lbl21.Size = new System.Drawing.Size(90, 25);
            this.lbl21.TabIndex = 5;
            this.lbl21.Text = "lbl21";
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(706, 10);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(110, 25);
            this.ultraButton1.TabIndex = 6;
            this.ultraButton1.Text = "ultraButton1";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // ultraDataSource3
            // 
            // 
            // gr_ctu_xn
            // 
            this.gr_ctu_xn.Location = new System.Drawing.Point(10, 320);
            this.gr_ctu_xn.Name = "gr_ctu_xn";
            this.gr_ctu_xn.Size = new System.Drawing.Size(1200, 220);
            this.gr_ctu_xn.TabIndex = 7;
            this.gr_ctu_xn.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_xn_ClickCell);
            // 
            // lbltong
            // 
            this.lbltong.Location = new System.Drawing.Point(822, 10);
            this.lbltong.Name = "lbltong";
            this.lbltong.Size = new System.Drawing.Size(90, 25);
            this.lbltong.TabIndex = 8;
            this.lbltong.Text = "lbltong";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(918, 10);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel3.TabIndex = 9;
            this.ultraLabel3.Text = "ultraLabel3";
            // 
            // ma_nvgn
            // 
            this.ma_nvgn.Location = new System.Drawing.Point(1014, 10);
            this.ma_nvgn.Name = "ma_nvgn";
            this.ma_nvgn.Size = new System.Drawing.Size(130, 25);
            this.ma_nvgn.TabIndex = 10;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(10, 40);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel1.TabIndex = 11;
            this.ultraLabel1.Text = "ultraLabel1";
            // 
            // txtlaixe
            // 
            this.txtlaixe.Location = new System.Drawing.Point(106, 40);
            this.txtlaixe.Name = "txtlaixe";
            this.txtlaixe.Size = new System.Drawing.Size(130, 25);
            this.txtlaixe.TabIndex = 12;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(242, 40);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel2.TabIndex = 13;
            this.ultraLabel2.Text = "ultraLabel2";
            // 
            // txtbienxe
            // 
            this.txtbienxe.Location = new System.Drawing.Point(338, 40);
            this.txtbienxe.Name = "txtbienxe";
            this.txtbienxe.Size = new System.Drawing.Size(130, 25);
            this.txtbienxe.TabIndex = 14;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(474, 40);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel4.TabIndex = 15;
            this.ultraLabel4.Text = "ultraLabel4";
            // 
            // txtngay_yc
            // 
            this.txtngay_yc.Location = new System.Drawing.Point(570, 40);
            this.txtngay_yc.Name = "txtngay_yc";
            this.txtngay_yc.Size = new System.Drawing.Size(130, 25);
            this.txtngay_yc.TabIndex = 16;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(706, 40);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel5.TabIndex = 17;
            this.ultraLabel5.Text = "ultraLabel5";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(802, 40);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel6.TabIndex = 18;
            this.ultraLabel6.Text = "ultraLabel6";
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(10, 546);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1200, 60);
            this.panel1.TabIndex = 19;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(10, 612);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1200, 60);
            this.panel2.TabIndex = 20;
            // 
            // km_dau
            // 
            this.km_dau.Location = new System.Drawing.Point(898, 40);
            this.km_dau.Name = "km_dau";
            this.km_dau.Size = new System.Drawing.Size(130, 25);
            this.km_dau.TabIndex = 21;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(1034, 40);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel7.TabIndex = 22;
            this.ultraLabel7.Text = "ultraLabel7";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(10, 70);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel8.TabIndex = 23;
            this.ultraLabel8.Text = "ultraLabel8";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Location = new System.Drawing.Point(106, 70);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel11.TabIndex = 24;
            this.ultraLabel11.Text = "ultraLabel11";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(202, 70);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel10.TabIndex = 25;
            this.ultraLabel10.Text = "ultraLabel10";
            // 
            // txtnoidung
            // 
            this.txtnoidung.Location = new System.Drawing.Point(298, 70);
            this.txtnoidung.Name = "txtnoidung";
            this.txtnoidung.Size = new System.Drawing.Size(130, 25);
            this.txtnoidung.TabIndex = 26;
            // 
            // dr_tt_xn
            // 
            this.dr_tt_xn.Location = new System.Drawing.Point(434, 70);
            this.dr_tt_xn.Name = "dr_tt_xn";
            this.dr_tt_xn.Size = new System.Drawing.Size(130, 25);
            this.dr_tt_xn.TabIndex = 27;
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Location = new System.Drawing.Point(570, 70);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel12.TabIndex = 28;
            this.ultraLabel12.Text = "ultraLabel12";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Location = new System.Drawing.Point(666, 70);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel13.TabIndex = 29;
            this.ultraLabel13.Text = "ultraLabel13";
            // 
            // txtnd_xn
            // 
            this.txtnd_xn.Location = new System.Drawing.Point(762, 70);
            this.txtnd_xn.Name = "txtnd_xn";
            this.txtnd_xn.Size = new System.Drawing.Size(130, 25);
            this.txtnd_xn.TabIndex = 30;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Location = new System.Drawing.Point(898, 70);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel14.TabIndex = 31;
            this.ultraLabel14.Text = "ultraLabel14";
            // 
            // txtluong_chuyen
            // 
            this.txtluong_chuyen.Location = new System.Drawing.Point(994, 70);
            this.txtluong_chuyen.Name = "txtluong_chuyen";
            this.txtluong_chuyen.Size = new System.Drawing.Size(130, 25);
            this.txtluong_chuyen.TabIndex = 32;
            // 
            // ultraButton3
            // 
            this.ultraButton3.Location = new System.Drawing.Point(10, 100);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(110, 25);
            this.ultraButton3.TabIndex = 33;
            this.ultraButton3.Text = "ultraButton3";
            this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
            // 
            // ultraButton2
            // 
            this.ultraButton2.Location = new System.Drawing.Point(126, 100);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(110, 25);
            this.ultraButton2.TabIndex = 34;
            this.ultraButton2.Text = "ultraButton2";
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // txtphi_khac
            // 
            this.txtphi_khac.Location = new System.Drawing.Point(242, 100);
            this.txtphi_khac.Name = "txtphi_khac";
            this.txtphi_khac.Size = new System.Drawing.Size(130, 25);
            this.txtphi_khac.TabIndex = 35;
            // 
            // boc_xep_psinh
            // 
            this.boc_xep_psinh.Location = new System.Drawing.Point(378, 100);
            this.boc_xep_psinh.Name = "boc_xep_psinh";
            this.boc_xep_psinh.Size = new System.Drawing.Size(130, 25);
            this.boc_xep_psinh.TabIndex = 36;
            // 
            // pho_cam
            // 
            this.pho_cam.Location = new System.Drawing.Point(514, 100);
            this.pho_cam.Name = "pho_cam";
            this.pho_cam.Size = new System.Drawing.Size(130, 25);
            this.pho_cam.TabIndex = 37;
            // 
            // txtso_id
            // 
            this.txtso_id.Location = new System.Drawing.Point(650, 100);
            this.txtso_id.Name = "txtso_id";
            this.txtso_id.Size = new System.Drawing.Size(130, 25);
            this.txtso_id.TabIndex = 38;
            // 
            // txttong_tien
            // 
            this.txttong_tien.Location = new System.Drawing.Point(786, 100);
            this.txttong_tien.Name = "txttong_tien";
            this.txttong_tien.Size = new System.Drawing.Size(90, 25);
            this.txttong_tien.TabIndex = 39;
            this.txttong_tien.Text = "txttong_tien";
            // 
            // cuoc_km
            // 
            this.cuoc_km.Location = new System.Drawing.Point(882, 100);
            this.cuoc_km.Name = "cuoc_km";
            this.cuoc_km.Size = new System.Drawing.Size(130, 25);
            this.cuoc_km.TabIndex = 40;
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.Location = new System.Drawing.Point(1018, 100);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel20.TabIndex = 41;
            this.ultraLabel20.Text = "ultraLabel20";
            // 
            // txt_ttai
            // 
            this.txt_ttai.Location = new System.Drawing.Point(10, 130);
            this.txt_ttai.Name = "txt_ttai";
            this.txt_ttai.Size = new System.Drawing.Size(130, 25);
            this.txt_ttai.TabIndex = 42;
            // 
            // txtcuoc_chuyen
            // 
            this.txtcuoc_chuyen.Location = new System.Drawing.Point(146, 130);
            this.txtcuoc_chuyen.Name = "txtcuoc_chuyen";
            this.txtcuoc_chuyen.Size = new System.Drawing.Size(130, 25);
            this.txtcuoc_chuyen.TabIndex = 43;
            // 
            // txttong_xn
            // 
            this.txttong_xn.Location = new System.Drawing.Point(282, 130);
            this.txttong_xn.Name = "txttong_xn";
            this.txttong_xn.Size = new System.Drawing.Size(130, 25);
            this.txttong_xn.TabIndex = 44;
            // 
            // txttong_ycau
            // 
            this.txttong_ycau.Location = new System.Drawing.Point(418, 130);
            this.txttong_ycau.Name = "txttong_ycau";
            this.txttong_ycau.Size = new System.Drawing.Size(130, 25);
            this.txttong_ycau.TabIndex = 45;
            // 
            // ultraLabel23
            // 
            this.ultraLabel23.Location = new System.Drawing.Point(554, 130);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel23.TabIndex = 46;
            this.ultraLabel23.Text = "ultraLabel23";
            // 
            // ultraLabel24
            // 
            this.ultraLabel24.Location = new System.Drawing.Point(650, 130);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel24.TabIndex = 47;
            this.ultraLabel24.Text = "ultraLabel24";
            // 
            // km_tinh_tien
            // 
            this.km_tinh_tien.Location = new System.Drawing.Point(746, 130);
            this.km_tinh_tien.Name = "km_tinh_tien";
            this.km_tinh_tien.Size = new System.Drawing.Size(130, 25);
            this.km_tinh_tien.TabIndex = 48;
            // 
            // ultraLabel26
            // 
            this.ultraLabel26.Location = new System.Drawing.Point(882, 130);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel26.TabIndex = 49;
            this.ultraLabel26.Text = "ultraLabel26";
            // 
            // km_cuoi
            // 
            this.km_cuoi.Location = new System.Drawing.Point(978, 130);
            this.km_cuoi.Name = "km_cuoi";
            this.km_cuoi.Size = new System.Drawing.Size(130, 25);
            this.km_cuoi.TabIndex = 50;
            // 
            // ultraLabel25
            // 
            this.ultraLabel25.Location = new System.Drawing.Point(10, 160);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel25.TabIndex = 51;
            this.ultraLabel25.Text = "ultraLabel25";
            // 
            // tien_dau
            // 
            this.tien_dau.Location = new System.Drawing.Point(106, 160);
            this.tien_dau.Name = "tien_dau";
            this.tien_dau.Size = new System.Drawing.Size(130, 25);
            this.tien_dau.TabIndex = 52;
            // 
            // boc_xep
            // 
            this.boc_xep.Location = new System.Drawing.Point(242, 160);
            this.boc_xep.Name = "boc_xep";
            this.boc_xep.Size = new System.Drawing.Size(130, 25);
            this.boc_xep.TabIndex = 53;
            // 
            // ultraLabel28
            // 
            this.ultraLabel28.Location = new System.Drawing.Point(378, 160);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel28.TabIndex = 54;
            this.ultraLabel28.Text = "ultraLabel28";
            // 
            // ultraLabel27
            // 
            this.ultraLabel27.Location = new System.Drawing.Point(474, 160);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel27.TabIndex = 55;
            this.ultraLabel27.Text = "ultraLabel27";
            // 
            // luong_ngay
            // 
            this.luong_ngay.Location = new System.Drawing.Point(570, 160);
            this.luong_ngay.Name = "luong_ngay";
            this.luong_ngay.Size = new System.Drawing.Size(130, 25);
            this.luong_ngay.TabIndex = 56;
            // 
            // ultraLabel29
            // 
            this.ultraLabel29.Location = new System.Drawing.Point(706, 160);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel29.TabIndex = 57;
            this.ultraLabel29.Text = "ultraLabel29";
            // 
            // ultraLabel30
            // 
            this.ultraLabel30.Location = new System.Drawing.Point(802, 160);
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel30.TabIndex = 58;
            this.ultraLabel30.Text = "ultraLabel30";
            // 
            // tien_dau_psinh
            // 
            this.tien_dau_psinh.Location = new System.Drawing.Point(898, 160);
            this.tien_dau_psinh.Name = "tien_dau_psinh";
            this.tien_dau_psinh.Size = new System.Drawing.Size(130, 25);
            this.tien_dau_psinh.TabIndex = 59;
            // 
            // ultraLabel31
            // 
            this.ultraLabel31.Location = new System.Drawing.Point(1034, 160);
            this.ultraLabel31.Name = "ultraLabel31";
            this.ultraLabel31.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel31.TabIndex = 60;
            this.ultraLabel31.Text = "ultraLabel31";
            // 
            // ultraLabel32
            // 
            this.ultraLabel32.Location = new System.Drawing.Point(10, 190);
            this.ultraLabel32.Name = "ultraLabel32";
            this.ultraLabel32.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel32.TabIndex = 61;
            this.ultraLabel32.Text = "ultraLabel32";
            // 
            // tien_ve
            // 
            this.tien_ve.Location = new System.Drawing.Point(106, 190);
            this.tien_ve.Name = "tien_ve";
            this.tien_ve.Size = new System.Drawing.Size(130, 25);
            this.tien_ve.TabIndex = 62;
            // 
            // ultraLabel33
            // 
            this.ultraLabel33.Location = new System.Drawing.Point(242, 190);
            this.ultraLabel33.Name = "ultraLabel33";
            this.ultraLabel33.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel33.TabIndex = 63;
            this.ultraLabel33.Text = "ultraLabel33";
            // 
            // tien_an
            // 
            this.tien_an.Location = new System.Drawing.Point(338, 190);
            this.tien_an.Name = "tien_an";
            this.tien_an.Size = new System.Drawing.Size(130, 25);
            this.tien_an.TabIndex = 64;
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.Location = new System.Drawing.Point(474, 190);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel15.TabIndex = 65;
            this.ultraLabel15.Text = "ultraLabel15";
            // 
            // tien_an_xn
            // 
            this.tien_an_xn.Location = new System.Drawing.Point(570, 190);
            this.tien_an_xn.Name = "tien_an_xn";
            this.tien_an_xn.Size = new System.Drawing.Size(130, 25);
            this.tien_an_xn.TabIndex = 66;
            this.tien_an_xn.Leave += new System.EventHandler(this.tien_an_xn_Leave);
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.Location = new System.Drawing.Point(706, 190);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel21.TabIndex = 67;
            this.ultraLabel21.Text = "ultraLabel21";
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.Location = new System.Drawing.Point(802, 190);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel16.TabIndex = 68;
            this.ultraLabel16.Text = "ultraLabel16";
            // 
            // km_dau_xn
            // 
            this.km_dau_xn.Location = new System.Drawing.Point(898, 190);
            this.km_dau_xn.Name = "km_dau_xn";
            this.km_dau_xn.Size = new System.Drawing.Size(130, 25);
            this.km_dau_xn.TabIndex = 69;
            this.km_dau_xn.Leave += new System.EventHandler(this.km_dau_xn_Leave);
            // 
            // tien_ve_xn
            // 
            this.tien_ve_xn.Location = new System.Drawing.Point(1034, 190);
            this.tien_ve_xn.Name = "tien_ve_xn";
            this.tien_ve_xn.Size = new System.Drawing.Size(130, 25);
            this.tien_ve_xn.TabIndex = 70;
            this.tien_ve_xn.Leave += new System.EventHandler(this.tien_ve_xn_Leave);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(10, 220);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel9.TabIndex = 71;
            this.ultraLabel9.Text = "ultraLabel9";
            // 
            // tien_dau_psinh_xn
            // 
            this.tien_dau_psinh_xn.Location = new System.Drawing.Point(106, 220);
            this.tien_dau_psinh_xn.Name = "tien_dau_psinh_xn";
            this.tien_dau_psinh_xn.Size = new System.Drawing.Size(130, 25);
            this.tien_dau_psinh_xn.TabIndex = 72;
            this.tien_dau_psinh_xn.Leave += new System.EventHandler(this.tien_dau_psinh_xn_Leave);
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.Location = new System.Drawing.Point(242, 220);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel17.TabIndex = 73;
            this.ultraLabel17.Text = "ultraLabel17";
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.Location = new System.Drawing.Point(338, 220);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel18.TabIndex = 74;
            this.ultraLabel18.Text = "ultraLabel18";
            // 
            // luong_ngay_xn
            // 
            this.luong_ngay_xn.Location = new System.Drawing.Point(434, 220);
            this.luong_ngay_xn.Name = "luong_ngay_xn";
            this.luong_ngay_xn.Size = new System.Drawing.Size(130, 25);
            this.luong_ngay_xn.TabIndex = 75;
            this.luong_ngay_xn.Leave += new System.EventHandler(this.luong_ngay_xn_Leave);
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.Location = new System.Drawing.Point(570, 220);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel19.TabIndex = 76;
            this.ultraLabel19.Text = "ultraLabel19";
            // 
            // tien_dau_xn
            // 
            this.tien_dau_xn.Location = new System.Drawing.Point(666, 220);
            this.tien_dau_xn.Name = "tien_dau_xn";
            this.tien_dau_xn.Size = new System.Drawing.Size(130, 25);
            this.tien_dau_xn.TabIndex = 77;
            // 
            // boc_xep_xn
            // 
            this.boc_xep_xn.Location = new System.Drawing.Point(802, 220);
            this.boc_xep_xn.Name = "boc_xep_xn";
            this.boc_xep_xn.Size = new System.Drawing.Size(130, 25);
            this.boc_xep_xn.TabIndex = 78;
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.Location = new System.Drawing.Point(938, 220);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel22.TabIndex = 79;
            this.ultraLabel22.Text = "ultraLabel22";
            // 
            // ultraLabel34
            // 
            this.ultraLabel34.Location = new System.Drawing.Point(1034, 220);
            this.ultraLabel34.Name = "ultraLabel34";
            this.ultraLabel34.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel34.TabIndex = 80;
            this.ultraLabel34.Text = "ultraLabel34";
            // 
            // ultraLabel35
            // 
            this.ultraLabel35.Location = new System.Drawing.Point(10, 250);
            this.ultraLabel35.Name = "ultraLabel35";
            this.ultraLabel35.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel35.TabIndex = 81;
            this.ultraLabel35.Text = "ultraLabel35";
            // 
            // cuoc_km_xn
            // 
            this.cuoc_km_xn.Location = new System.Drawing.Point(106, 250);
            this.cuoc_km_xn.Name = "cuoc_km_xn";
            this.cuoc_km_xn.Size = new System.Drawing.Size(130, 25);
            this.cuoc_km_xn.TabIndex = 82;
            // 
            // ultraLabel36
            // 
            this.ultraLabel36.Location = new System.Drawing.Point(242, 250);
            this.ultraLabel36.Name = "ultraLabel36";
            this.ultraLabel36.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel36.TabIndex = 83;
            this.ultraLabel36.Text = "ultraLabel36";
            // 
            // ultraLabel37
            // 
            this.ultraLabel37.Location = new System.Drawing.Point(338, 250);
            this.ultraLabel37.Name = "ultraLabel37";
            this.ultraLabel37.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel37.TabIndex = 84;
            this.ultraLabel37.Text = "ultraLabel37";
            // 
            // boc_xep_psinh_xn
            // 
            this.boc_xep_psinh_xn.Location = new System.Drawing.Point(434, 250);
            this.boc_xep_psinh_xn.Name = "boc_xep_psinh_xn";
            this.boc_xep_psinh_xn.Size = new System.Drawing.Size(130, 25);
            this.boc_xep_psinh_xn.TabIndex = 85;
            this.boc_xep_psinh_xn.Leave += new System.EventHandler(this.boc_xep_psinh_xn_Leave);
            // 
            // pho_cam_xn
            // 
            this.pho_cam_xn.Location = new System.Drawing.Point(570, 250);
            this.pho_cam_xn.Name = "pho_cam_xn";
            this.pho_cam_xn.Size = new System.Drawing.Size(130, 25);
            this.pho_cam_xn.TabIndex = 86;
            this.pho_cam_xn.Leave += new System.EventHandler(this.pho_cam_xn_Leave);
            // 
            // phi_khac_xn
            // 
            this.phi_khac_xn.Location = new System.Drawing.Point(706, 250);
            this.phi_khac_xn.Name = "phi_khac_xn";
            this.phi_khac_xn.Size = new System.Drawing.Size(130, 25);
            this.phi_khac_xn.TabIndex = 87;
            this.phi_khac_xn.Leave += new System.EventHandler(this.phi_khac_xn_Leave);
            // 
            // ultraLabel38
            // 
            this.ultraLabel38.Location = new System.Drawing.Point(842, 250);
            this.ultraLabel38.Name = "ultraLabel38";
            this.ultraLabel38.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel38.TabIndex = 88;
            this.ultraLabel38.Text = "ultraLabel38";
            // 
            // km_tinh_tien_xn
            // 
            this.km_tinh_tien_xn.Location = new System.Drawing.Point(938, 250);
            this.km_tinh_tien_xn.Name = "km_tinh_tien_xn";
            this.km_tinh_tien_xn.Size = new System.Drawing.Size(130, 25);
            this.km_tinh_tien_xn.TabIndex = 89;
            this.km_tinh_tien_xn.ValueChanged += new System.EventHandler(this.km_tinh_tien_xn_ValueChanged);
            // 
            // km_cuoi_xn
            // 
            this.km_cuoi_xn.Location = new System.Drawing.Point(10, 280);
            this.km_cuoi_xn.Name = "km_cuoi_xn";
            this.km_cuoi_xn.Size = new System.Drawing.Size(130, 25);
            this.km_cuoi_xn.TabIndex = 90;
            this.km_cuoi_xn.Leave += new System.EventHandler(this.km_cuoi_xn_Leave);
            // 
            // tong_phi
            // 
            this.tong_phi.Location = new System.Drawing.Point(146, 280);
            this.tong_phi.Name = "tong_phi";
            this.tong_phi.Size = new System.Drawing.Size(130, 25);
            this.tong_phi.TabIndex = 91;
            // 
            // ultraLabel39
            // 
            this.ultraLabel39.Location = new System.Drawing.Point(282, 280);
            this.ultraLabel39.Name = "ultraLabel39";
            this.ultraLabel39.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel39.TabIndex = 92;
            this.ultraLabel39.Text = "ultraLabel39";
            // 
            // tong_phi_xn
            // 
            this.tong_phi_xn.Location = new System.Drawing.Point(378, 280);
            this.tong_phi_xn.Name = "tong_phi_xn";
            this.tong_phi_xn.Size = new System.Drawing.Size(130, 25);
            this.tong_phi_xn.TabIndex = 93;
            // 
            // ultraLabel40
            // 
            this.ultraLabel40.Location = new System.Drawing.Point(514, 280);
            this.ultraLabel40.Name = "ultraLabel40";
            this.ultraLabel40.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel40.TabIndex = 94;
            this.ultraLabel40.Text = "ultraLabel40";
            // 
            // tam_ung
            // 
            this.tam_ung.Location = new System.Drawing.Point(610, 280);
            this.tam_ung.Name = "tam_ung";
            this.tam_ung.Size = new System.Drawing.Size(130, 25);
            this.tam_ung.TabIndex = 95;
            this.tam_ung.Leave += new System.EventHandler(this.tam_ung_Leave);
            // 
            // ultraLabel41
            // 
            this.ultraLabel41.Location = new System.Drawing.Point(746, 280);
            this.ultraLabel41.Name = "ultraLabel41";
            this.ultraLabel41.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel41.TabIndex = 96;
            this.ultraLabel41.Text = "ultraLabel41";
            // 
            // VTAI_XN_CHI_PHI_PHAT
            // 
            this.ClientSize = new System.Drawing.Size(1220, 688);
            this.Controls.Add(this.ngay_d);
            this.Controls.Add(this.ngay_c);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.trang_thai);
            this.Controls.Add(this.lbl21);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.gr_ctu_xn);
            this.Controls.Add(this.lbltong);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ma_nvgn);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.txtlaixe);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.txtbienxe);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.txtngay_yc);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.km_dau);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.ultraLabel11);
            this.Controls.Add(this.ultraLabel10);
            this.Controls.Add(this.txtnoidung);
            this.Controls.Add(this.dr_tt_xn);
            this.Controls.Add(this.ultraLabel12);
            this.Controls.Add(this.ultraLabel13);
            this.Controls.Add(this.txtnd_xn);
            this.Controls.Add(this.ultraLabel14);
            this.Controls.Add(this.txtluong_chuyen);
            this.Controls.Add(this.ultraButton3);
            this.Controls.Add(this.ultraButton2);
            this.Controls.Add(this.txtphi_khac);
            this.Controls.Add(this.boc_xep_psinh);
            this.Controls.Add(this.pho_cam);
            this.Controls.Add(this.txtso_id);
            this.Controls.Add(this.txttong_tien);
            this.Controls.Add(this.cuoc_km);
            this.Controls.Add(this.ultraLabel20);
            this.Controls.Add(this.txt_ttai);
            this.Controls.Add(this.txtcuoc_chuyen);
            this.Controls.Add(this.txttong_xn);
            this.Controls.Add(this.txttong_ycau);
            this.Controls.Add(this.ultraLabel23);
            this.Controls.Add(this.ultraLabel24);
            this.Controls.Add(this.km_tinh_tien);
            this.Controls.Add(this.ultraLabel26);
            this.Controls.Add(this.km_cuoi);
            this.Controls.Add(this.ultraLabel25);
            this.Controls.Add(this.tien_dau);
            this.Controls.Add(this.boc_xep);
            this.Controls.Add(this.ultraLabel28);
            this.Controls.Add(this.ultraLabel27);
            this.Controls.Add(this.luong_ngay);
            this.Controls.Add(this.ultraLabel29);
            this.Controls.Add(this.ultraLabel30);
            this.Controls.Add(this.tien_dau_psinh);
            this.Controls.Add(this.ultraLabel31);
            this.Controls.Add(this.ultraLabel32);
            this.Controls.Add(this.tien_ve);
            this.Controls.Add(this.ultraLabel33);
            this.Controls.Add(this.tien_an);
            this.Controls.Add(this.ultraLabel15);
            this.Controls.Add(this.tien_an_xn);
            this.Controls.Add(this.ultraLabel21);
            this.Controls.Add(this.ultraLabel16);
            this.Controls.Add(this.km_dau_xn);
            this.Controls.Add(this.tien_ve_xn);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.tien_dau_psinh_xn);
            this.Controls.Add(this.ultraLabel17);
            this.Controls.Add(this.ultraLabel18);
            this.Controls.Add(this.luong_ngay_xn);
            this.Controls.Add(this.ultraLabel19);
            this.Controls.Add(this.tien_dau_xn);
            this.Controls.Add(this.boc_xep_xn);
            this.Controls.Add(this.ultraLabel22);
            this.Controls.Add(this.ultraLabel34);
            this.Controls.Add(this.ultraLabel35);
            this.Controls.Add(this.cuoc_km_xn);
            this.Controls.Add(this.ultraLabel36);
            this.Controls.Add(this.ultraLabel37);
            this.Controls.Add(this.boc_xep_psinh_xn);
            this.Controls.Add(this.pho_cam_xn);
            this.Controls.Add(this.phi_khac_xn);
            this.Controls.Add(this.ultraLabel38);
            this.Controls.Add(this.km_tinh_tien_xn);
            this.Controls.Add(this.km_cuoi_xn);
            this.Controls.Add(this.tong_phi);
            this.Controls.Add(this.ultraLabel39);
            this.Controls.Add(this.tong_phi_xn);
            this.Controls.Add(this.ultraLabel40);
            this.Controls.Add(this.tam_ung);
            this.Controls.Add(this.ultraLabel41);
            this.Name = "VTAI_XN_CHI_PHI_PHAT";
            this.Text = "VTAI_XN_CHI_PHI_PHAT";
            this.Load += new System.EventHandler(this.VTAI_XN_CHI_PHI_PHAT_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
