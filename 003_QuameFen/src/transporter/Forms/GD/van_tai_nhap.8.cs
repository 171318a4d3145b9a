/*
 * Sets up part of the form: the gr_lke grid's 67 columns and styling, plus buttons, pickers,
 * labels and their handlers.
 */
using Cthuvien;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace transporter.Forms.GD
{
    public partial class van_tai_nhap : fnhap
    {
        /// <summary>
        /// Column display order comes from each VisiblePosition, not from the order passed to
        /// AddRange.
        /// </summary>
        private void InitializeComponentPart5()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kh_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dt_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nnhan_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthoai_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_kien");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("noi_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bang_cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("giamgia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("rong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cao");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_t");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nv_gn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvu_db");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tke");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_adung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_luong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trong_tai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("luu_y");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_lx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pp_lx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_lx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kem_nguoi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ky_thue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_nghi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nghi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_thuong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("boc_xep");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("thu_khay");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("quay_xe");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("khong_tai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chu_nhat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phi_khac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trongtai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phi_xdau");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("km_psinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("he_so");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("don_gia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pho_cam");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("diem_rot_tp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("boc_xep_tp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("quay_xe_tp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("km_tp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pho_cam_tp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phi_khac_tp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kenh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trang_thai");
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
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
            ultraGridColumn.CellActivation = Activation.NoEdit;
            ultraGridColumn.GroupByMode = Infragistics.Win.UltraWinGrid.GroupByMode.Value;
            ultraGridColumn.Header.Caption = "Loại hàng";
            ultraGridColumn.Header.VisiblePosition = 1;
            ultraGridColumn.Hidden = true;
            ultraGridColumn.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn.Width = 80;
            ultraGridColumn2.CellActivation = Activation.NoEdit;
            ultraGridColumn2.Header.VisiblePosition = 5;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn3.CellActivation = Activation.NoEdit;
            ultraGridColumn3.Header.Caption = "Số bill";
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn4.CellActivation = Activation.NoEdit;
            ultraGridColumn4.Header.Caption = "Mã KH";
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn4.Width = 95;
            ultraGridColumn5.CellActivation = Activation.NoEdit;
            ultraGridColumn5.Header.Caption = "Nơi đóng";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn6.CellActivation = Activation.NoEdit;
            ultraGridColumn6.Header.Caption = "Nơi đóng";
            ultraGridColumn6.Header.VisiblePosition = 7;
            ultraGridColumn6.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn7.CellActivation = Activation.NoEdit;
            ultraGridColumn7.Header.Caption = "Biển xe";
            ultraGridColumn7.Header.VisiblePosition = 9;
            ultraGridColumn7.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn7.Width = 108;
            ultraGridColumn8.CellActivation = Activation.NoEdit;
            ultraGridColumn8.Header.VisiblePosition = 11;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn9.CellActivation = Activation.NoEdit;
            ultraGridColumn9.Header.Caption = "Điểm rớt";
            ultraGridColumn9.Header.VisiblePosition = 18;
            ultraGridColumn9.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn9.Width = 68;
            ultraGridColumn10.CellActivation = Activation.NoEdit;
            ultraGridColumn10.Header.Caption = "Nhà thầu";
            ultraGridColumn10.Header.VisiblePosition = 14;
            ultraGridColumn10.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn10.Width = 137;
            ultraGridColumn11.CellActivation = Activation.NoEdit;
            ultraGridColumn11.Header.VisiblePosition = 16;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn12.CellActivation = Activation.NoEdit;
            ultraGridColumn12.Header.VisiblePosition = 17;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn13.CellActivation = Activation.NoEdit;
            ultraGridColumn13.Header.Caption = "Tỉnh";
            ultraGridColumn13.Header.VisiblePosition = 6;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn13.Width = 88;
            ultraGridColumn14.CellActivation = Activation.NoEdit;
            ultraGridColumn14.Header.Caption = "Nơi giao hàng";
            ultraGridColumn14.Header.VisiblePosition = 8;
            ultraGridColumn14.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn15.CellActivation = Activation.NoEdit;
            ultraGridColumn15.Header.Caption = "Lái xe";
            ultraGridColumn15.Header.VisiblePosition = 12;
            ultraGridColumn15.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn15.Width = 117;
            ultraGridColumn16.CellActivation = Activation.NoEdit;
            ultraGridColumn16.Header.Caption = "Trọng tải";
            ultraGridColumn16.Header.VisiblePosition = 10;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn17.CellActivation = Activation.NoEdit;
            ultraGridColumn17.Header.VisiblePosition = 19;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn18.CellActivation = Activation.NoEdit;
            ultraGridColumn18.Header.VisiblePosition = 20;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn19.CellActivation = Activation.NoEdit;
            ultraGridColumn19.Header.VisiblePosition = 21;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn19.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn20.CellActivation = Activation.NoEdit;
            ultraGridColumn20.Header.VisiblePosition = 22;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn21.CellActivation = Activation.NoEdit;
            ultraGridColumn21.Header.VisiblePosition = 23;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn22.CellActivation = Activation.NoEdit;
            ultraGridColumn22.Header.VisiblePosition = 24;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn23.CellActivation = Activation.NoEdit;
            ultraGridColumn23.Header.VisiblePosition = 25;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn23.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn24.CellActivation = Activation.NoEdit;
            ultraGridColumn24.Header.VisiblePosition = 26;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn25.CellActivation = Activation.NoEdit;
            ultraGridColumn25.Header.VisiblePosition = 27;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn25.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn26.CellActivation = Activation.NoEdit;
            ultraGridColumn26.Header.Caption = "Bổ sung";
            ultraGridColumn26.Header.VisiblePosition = 15;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn26.Width = 76;
            ultraGridColumn27.CellActivation = Activation.NoEdit;
            ultraGridColumn27.Header.VisiblePosition = 28;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn28.CellActivation = Activation.NoEdit;
            ultraGridColumn28.Header.VisiblePosition = 29;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn29.CellActivation = Activation.NoEdit;
            ultraGridColumn29.Header.VisiblePosition = 30;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn29.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn30.CellActivation = Activation.NoEdit;
            ultraGridColumn30.Header.VisiblePosition = 31;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn30.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn31.CellActivation = Activation.NoEdit;
            ultraGridColumn31.Header.VisiblePosition = 32;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn31.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn32.CellActivation = Activation.NoEdit;
            ultraGridColumn32.Header.VisiblePosition = 33;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn33.Header.Caption = "Loại hàng";
            ultraGridColumn33.Header.VisiblePosition = 3;
            ultraGridColumn33.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn33.Width = 80;
            ultraGridColumn34.Header.Caption = "Trọng tải (tấn)";
            ultraGridColumn34.Header.VisiblePosition = 13;
            ultraGridColumn34.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn34.Width = 100;
            ultraGridColumn35.Header.Caption = "Lưu ý";
            ultraGridColumn35.Header.VisiblePosition = 34;
            ultraGridColumn35.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn35.Width = 127;
            ultraGridColumn36.Header.Caption = "NSD";
            ultraGridColumn36.Header.VisiblePosition = 36;
            ultraGridColumn36.Width = 55;
            ultraGridColumn37.Header.VisiblePosition = 35;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn38.Header.VisiblePosition = 37;
            ultraGridColumn38.Hidden = true;
            ultraGridColumn39.Header.VisiblePosition = 38;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn40.Header.VisiblePosition = 39;
            ultraGridColumn40.Hidden = true;
            ultraGridColumn41.Header.VisiblePosition = 40;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn42.Header.VisiblePosition = 41;
            ultraGridColumn42.Hidden = true;
            ultraGridColumn43.Header.VisiblePosition = 42;
            ultraGridColumn43.Hidden = true;
            ultraGridColumn44.Header.VisiblePosition = 43;
            ultraGridColumn44.Hidden = true;
            ultraGridColumn45.Header.VisiblePosition = 44;
            ultraGridColumn45.Hidden = true;
            ultraGridColumn46.Header.VisiblePosition = 45;
            ultraGridColumn46.Hidden = true;
            ultraGridColumn47.Header.VisiblePosition = 46;
            ultraGridColumn47.Hidden = true;
            ultraGridColumn48.Header.VisiblePosition = 47;
            ultraGridColumn48.Hidden = true;
            ultraGridColumn49.Header.VisiblePosition = 48;
            ultraGridColumn49.Hidden = true;
            ultraGridColumn50.Header.VisiblePosition = 49;
            ultraGridColumn50.Hidden = true;
            ultraGridColumn51.Header.VisiblePosition = 50;
            ultraGridColumn51.Hidden = true;
            ultraGridColumn52.Header.VisiblePosition = 51;
            ultraGridColumn52.Hidden = true;
            ultraGridColumn53.Header.VisiblePosition = 52;
            ultraGridColumn53.Hidden = true;
            ultraGridColumn54.Header.VisiblePosition = 53;
            ultraGridColumn54.Hidden = true;
            ultraGridColumn55.Header.VisiblePosition = 54;
            ultraGridColumn55.Hidden = true;
            ultraGridColumn56.Header.VisiblePosition = 55;
            ultraGridColumn56.Hidden = true;
            ultraGridColumn57.Header.VisiblePosition = 56;
            ultraGridColumn57.Hidden = true;
            ultraGridColumn58.Header.VisiblePosition = 57;
            ultraGridColumn58.Hidden = true;
            ultraGridColumn59.Header.VisiblePosition = 58;
            ultraGridColumn59.Hidden = true;
            ultraGridColumn60.Header.VisiblePosition = 59;
            ultraGridColumn60.Hidden = true;
            ultraGridColumn61.Header.VisiblePosition = 60;
            ultraGridColumn61.Hidden = true;
            ultraGridColumn62.Header.VisiblePosition = 61;
            ultraGridColumn62.Hidden = true;
            ultraGridColumn63.Header.VisiblePosition = 62;
            ultraGridColumn63.Hidden = true;
            ultraGridColumn64.Header.VisiblePosition = 63;
            ultraGridColumn64.Hidden = true;
            ultraGridColumn65.Header.VisiblePosition = 64;
            ultraGridColumn65.Hidden = true;
            ultraGridColumn66.Header.VisiblePosition = 65;
            ultraGridColumn66.Hidden = true;
            ultraGridColumn67.Header.Caption = "Trạng thái";
            ultraGridColumn67.Header.VisiblePosition = 66;
            ultraGridBand.Columns.AddRange(new object[]
            {
                ultraGridColumn,
                ultraGridColumn2,
                ultraGridColumn3,
                ultraGridColumn4,
                ultraGridColumn5,
                ultraGridColumn6,
                ultraGridColumn7,
                ultraGridColumn8,
                ultraGridColumn9,
                ultraGridColumn10,
                ultraGridColumn11,
                ultraGridColumn12,
                ultraGridColumn13,
                ultraGridColumn14,
                ultraGridColumn15,
                ultraGridColumn16,
                ultraGridColumn17,
                ultraGridColumn18,
                ultraGridColumn19,
                ultraGridColumn20,
                ultraGridColumn21,
                ultraGridColumn22,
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
                ultraGridColumn36,
                ultraGridColumn37,
                ultraGridColumn38,
                ultraGridColumn39,
                ultraGridColumn40,
                ultraGridColumn41,
                ultraGridColumn42,
                ultraGridColumn43,
                ultraGridColumn44,
                ultraGridColumn45,
                ultraGridColumn46,
                ultraGridColumn47,
                ultraGridColumn48,
                ultraGridColumn49,
                ultraGridColumn50,
                ultraGridColumn51,
                ultraGridColumn52,
                ultraGridColumn53,
                ultraGridColumn54,
                ultraGridColumn55,
                ultraGridColumn56,
                ultraGridColumn57,
                ultraGridColumn58,
                ultraGridColumn59,
                ultraGridColumn60,
                ultraGridColumn61,
                ultraGridColumn62,
                ultraGridColumn63,
                ultraGridColumn64,
                ultraGridColumn65,
                ultraGridColumn66,
                ultraGridColumn67
            });
            ultraGridBand.GroupHeadersVisible = false;
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand);
            this.gr_lke.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance.BackColor = SystemColors.ActiveBorder;
            appearance.BackColor2 = SystemColors.ControlDark;
            appearance.BackGradientStyle = GradientStyle.Vertical;
            appearance.BorderColor = SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance;
            appearance2.ForeColor = SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance3.BackColor = SystemColors.ControlLightLight;
            appearance3.BackColor2 = SystemColors.Control;
            appearance3.BackGradientStyle = GradientStyle.Horizontal;
            appearance3.ForeColor = SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance4.BackColor = SystemColors.Window;
            appearance4.ForeColor = SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance4;
            appearance5.BackColor = SystemColors.Highlight;
            appearance5.ForeColor = SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance5;
            this.gr_lke.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance6.BackColor = SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance6;
            appearance7.BorderColor = Color.Silver;
            appearance7.TextTrimming = TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance7;
            this.gr_lke.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance8.BackColor = SystemColors.Control;
            appearance8.BackColor2 = SystemColors.ControlDark;
            appearance8.BackGradientAlignment = GradientAlignment.Element;
            appearance8.BackGradientStyle = GradientStyle.Horizontal;
            appearance8.BorderColor = SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance8;
            appearance9.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance9;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance10.BackColor = SystemColors.Window;
            appearance10.BorderColor = Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance10;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ExtendFirstColumn;
            this.gr_lke.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            appearance11.BackColor = SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
            this.gr_lke.DisplayLayout.Scrollbars = Scrollbars.Horizontal;
            this.gr_lke.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.TabNavigation = TabNavigation.NextCell;
            this.gr_lke.Font = new Font("Times New Roman", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gr_lke.Location = new Point(4, 41);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new Size(1326, 256);
            this.gr_lke.TabIndex = 57;
            this.gr_lke.InitializeLayout += this.gr_lke_InitializeLayout;
            this.gr_lke.AfterRowActivate += this.gr_lke_AfterRowActivate;
            this.gr_lke.ClickCell += this.gr_lke_ClickCell;
            this.gr_lke.KeyDown += this.gr_lke_KeyDown_1;
            this.gr_lke.KeyUp += this.gr_lke_KeyUp;
            this.button1.Font = new Font("Times New Roman", 13f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.button1.Location = new Point(1204, 8);
            this.button1.Name = "button1";
            this.button1.Size = new Size(112, 22);
            this.button1.TabIndex = 55;
            this.button1.Text = "File điểm rớt";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += this.button1_Click;
            this.nut3.ButtonStyle = UIElementButtonStyle.Office2007RibbonButton;
            this.nut3.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.nut3.Location = new Point(1058, 5);
            this.nut3.Name = "nut3";
            this.nut3.Size = new Size(142, 25);
            this.nut3.TabIndex = 54;
            this.nut3.Text = "Nhập điểm rớt";
            this.nut3.Click += this.nut3_Click;
            this.nut2.ButtonStyle = UIElementButtonStyle.Office2007RibbonButton;
            this.nut2.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.nut2.Location = new Point(808, 6);
            this.nut2.Name = "nut2";
            this.nut2.Size = new Size(135, 25);
            this.nut2.TabIndex = 52;
            this.nut2.Text = "Nhập excel";
            this.nut2.Click += this.nut2_Click;
            this.nut1.ButtonStyle = UIElementButtonStyle.Office2007RibbonButton;
            this.nut1.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.nut1.Location = new Point(673, 5);
            this.nut1.Name = "nut1";
            this.nut1.Size = new Size(129, 25);
            this.nut1.TabIndex = 51;
            this.nut1.Text = "Ghép chuyến";
            this.nut1.Click += this.nut1_Click;
            this.btn_mau.Font = new Font("Times New Roman", 13f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.btn_mau.Location = new Point(949, 8);
            this.btn_mau.Name = "btn_mau";
            this.btn_mau.Size = new Size(74, 21);
            this.btn_mau.TabIndex = 53;
            this.btn_mau.Text = "File Mẫ&u";
            this.btn_mau.UseVisualStyleBackColor = true;
            this.btn_mau.Click += this.btn_mau_Click;
            this.bien_xe.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.bien_xe.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance12.BackColor = SystemColors.Window;
            appearance12.BorderColor = SystemColors.InactiveCaption;
            this.bien_xe.DisplayLayout.Appearance = appearance12;
            this.bien_xe.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.bien_xe.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance13.BackColor = SystemColors.ActiveBorder;
            appearance13.BackColor2 = SystemColors.ControlDark;
            appearance13.BackGradientStyle = GradientStyle.Vertical;
            appearance13.BorderColor = SystemColors.Window;
            this.bien_xe.DisplayLayout.GroupByBox.Appearance = appearance13;
            appearance14.ForeColor = SystemColors.GrayText;
            this.bien_xe.DisplayLayout.GroupByBox.BandLabelAppearance = appearance14;
            this.bien_xe.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance15.BackColor = SystemColors.ControlLightLight;
            appearance15.BackColor2 = SystemColors.Control;
            appearance15.BackGradientStyle = GradientStyle.Horizontal;
            appearance15.ForeColor = SystemColors.GrayText;
            this.bien_xe.DisplayLayout.GroupByBox.PromptAppearance = appearance15;
            this.bien_xe.DisplayLayout.MaxColScrollRegions = 1;
            this.bien_xe.DisplayLayout.MaxRowScrollRegions = 1;
            appearance16.BackColor = SystemColors.Window;
            appearance16.ForeColor = SystemColors.ControlText;
            this.bien_xe.DisplayLayout.Override.ActiveCellAppearance = appearance16;
            appearance17.BackColor = SystemColors.Highlight;
            appearance17.ForeColor = SystemColors.HighlightText;
            this.bien_xe.DisplayLayout.Override.ActiveRowAppearance = appearance17;
            this.bien_xe.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.bien_xe.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance18.BackColor = SystemColors.Window;
            this.bien_xe.DisplayLayout.Override.CardAreaAppearance = appearance18;
            appearance19.BorderColor = Color.Silver;
            appearance19.TextTrimming = TextTrimming.EllipsisCharacter;
            this.bien_xe.DisplayLayout.Override.CellAppearance = appearance19;
            this.bien_xe.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.bien_xe.DisplayLayout.Override.CellPadding = 0;
            appearance20.BackColor = SystemColors.Control;
            appearance20.BackColor2 = SystemColors.ControlDark;
            appearance20.BackGradientAlignment = GradientAlignment.Element;
            appearance20.BackGradientStyle = GradientStyle.Horizontal;
            appearance20.BorderColor = SystemColors.Window;
            this.bien_xe.DisplayLayout.Override.GroupByRowAppearance = appearance20;
            appearance21.TextHAlignAsString = "Left";
            this.bien_xe.DisplayLayout.Override.HeaderAppearance = appearance21;
            this.bien_xe.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.bien_xe.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance22.BackColor = SystemColors.Window;
            appearance22.BorderColor = Color.Silver;
            this.bien_xe.DisplayLayout.Override.RowAppearance = appearance22;
            this.bien_xe.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance23.BackColor = SystemColors.ControlLight;
            this.bien_xe.DisplayLayout.Override.TemplateAddRowAppearance = appearance23;
            this.bien_xe.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.bien_xe.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.bien_xe.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.bien_xe.kieu = null;
            this.bien_xe.Location = new Point(67, 99);
            this.bien_xe.Name = "bien_xe";
            this.bien_xe.Size = new Size(95, 26);
            this.bien_xe.TabIndex = 11;
            this.bien_xe.ten = "";
            this.bien_xe.KeyDown += this.bien_xe_KeyDown;
            this.bien_xe.Leave += this.bien_xe_Leave;
            appearance24.ForeColor = Color.MediumBlue;
            appearance24.TextHAlignAsString = "Center";
            this.ma1.Appearance = appearance24;
            this.ma1.CharacterCasing = CharacterCasing.Upper;
            this.ma1.f_sht_tkhao = "";
            this.ma1.f_tkhao = "";
            this.ma1.gchu = "";
            this.ma1.kt_loc = "/:";
            this.ma1.ktra = "";
            this.ma1.lke = "";
            this.ma1.Location = new Point(659, 305);
            this.ma1.Name = "ma1";
            this.ma1.Size = new Size(45, 25);
            this.ma1.TabIndex = 437;
            this.ma1.ten = "";
            this.ma1.Visible = false;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(532, 103);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(57, 16);
            this.label1.TabIndex = 438;
            this.label1.Text = "T.Tải xe";
            this.label15.AutoSize = true;
            this.label15.Location = new Point(4, 102);
            this.label15.Margin = new Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new Size(54, 16);
            this.label15.TabIndex = 439;
            this.label15.Text = "Biển xe";
            appearance25.TextHAlignAsString = "Right";
            this.kluong.Appearance = appearance25;
            this.kluong.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.kluong.gchu = "";
            this.kluong.Location = new Point(431, 68);
            this.kluong.MaskInput = "{LOC}n,nnn,nnn,nnn.nnnn";
            this.kluong.Name = "kluong";
            this.kluong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong.PromptChar = ' ';
            this.kluong.Size = new Size(100, 29);
            this.kluong.so_nguyen = 10;
            this.kluong.so_tp = 4;
            this.kluong.TabIndex = 8;
            this.kluong.KeyDown += this.kluong_KeyDown;
            this.kluong.Leave += this.kluong_Leave_1;
            this.loai_xe.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.loai_xe.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance26.BackColor = SystemColors.Window;
            appearance26.BorderColor = SystemColors.InactiveCaption;
            this.loai_xe.DisplayLayout.Appearance = appearance26;
            this.loai_xe.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.loai_xe.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance27.BackColor = SystemColors.ActiveBorder;
            appearance27.BackColor2 = SystemColors.ControlDark;
            appearance27.BackGradientStyle = GradientStyle.Vertical;
            appearance27.BorderColor = SystemColors.Window;
            this.loai_xe.DisplayLayout.GroupByBox.Appearance = appearance27;
            appearance28.ForeColor = SystemColors.GrayText;
            this.loai_xe.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;
            this.loai_xe.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance29.BackColor = SystemColors.ControlLightLight;
            appearance29.BackColor2 = SystemColors.Control;
            appearance29.BackGradientStyle = GradientStyle.Horizontal;
            appearance29.ForeColor = SystemColors.GrayText;
            this.loai_xe.DisplayLayout.GroupByBox.PromptAppearance = appearance29;
            this.loai_xe.DisplayLayout.MaxColScrollRegions = 1;
            this.loai_xe.DisplayLayout.MaxRowScrollRegions = 1;
            appearance30.BackColor = SystemColors.Window;
            appearance30.ForeColor = SystemColors.ControlText;
            this.loai_xe.DisplayLayout.Override.ActiveCellAppearance = appearance30;
            appearance31.BackColor = SystemColors.Highlight;
            appearance31.ForeColor = SystemColors.HighlightText;
            this.loai_xe.DisplayLayout.Override.ActiveRowAppearance = appearance31;
            this.loai_xe.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.loai_xe.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance32.BackColor = SystemColors.Window;
            this.loai_xe.DisplayLayout.Override.CardAreaAppearance = appearance32;
            appearance33.BorderColor = Color.Silver;
            appearance33.TextTrimming = TextTrimming.EllipsisCharacter;
            this.loai_xe.DisplayLayout.Override.CellAppearance = appearance33;
            this.loai_xe.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.loai_xe.DisplayLayout.Override.CellPadding = 0;
            appearance34.BackColor = SystemColors.Control;
            appearance34.BackColor2 = SystemColors.ControlDark;
            appearance34.BackGradientAlignment = GradientAlignment.Element;
            appearance34.BackGradientStyle = GradientStyle.Horizontal;
            appearance34.BorderColor = SystemColors.Window;
            this.loai_xe.DisplayLayout.Override.GroupByRowAppearance = appearance34;
            appearance35.TextHAlignAsString = "Left";
            this.loai_xe.DisplayLayout.Override.HeaderAppearance = appearance35;
            this.loai_xe.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.loai_xe.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance36.BackColor = SystemColors.Window;
            appearance36.BorderColor = Color.Silver;
            this.loai_xe.DisplayLayout.Override.RowAppearance = appearance36;
            this.loai_xe.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance37.BackColor = SystemColors.ControlLight;
            this.loai_xe.DisplayLayout.Override.TemplateAddRowAppearance = appearance37;
            this.loai_xe.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.loai_xe.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.loai_xe.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.loai_xe.kieu = null;
            this.loai_xe.Location = new Point(431, 100);
            this.loai_xe.Name = "loai_xe";
            this.loai_xe.Size = new Size(100, 26);
            this.loai_xe.TabIndex = 13;
            this.loai_xe.ten = "";
            this.loai_xe.InitializeLayout += this.loai_xe_InitializeLayout;
            this.loai_xe.KeyDown += this.loai_xe_KeyDown;
            this.loai_xe.Leave += this.loai_xe_Leave;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(373, 103);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 16);
            this.label2.TabIndex = 443;
            this.label2.Text = "Loại xe";
            this.label12.AutoSize = true;
            this.label12.Location = new Point(4, 136);
            this.label12.Margin = new Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new Size(56, 16);
            this.label12.TabIndex = 445;
            this.label12.Text = "Kỳ thuê";
            this.label34.AutoSize = true;
            this.label34.Location = new Point(171, 134);
            this.label34.Margin = new Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new Size(77, 16);
            this.label34.TabIndex = 447;
            this.label34.Text = "Kèm người";
            this.label34.Click += this.label34_Click;
            this.dia_chi.Location = new Point(526, 683);
            this.dia_chi.Name = "dia_chi";
            this.dia_chi.Size = new Size(100, 23);
            this.dia_chi.TabIndex = 448;
            this.dia_chi.Visible = false;
            this.dia_chi.TextChanged += this.dia_chi_TextChanged;
        }
    }
}
