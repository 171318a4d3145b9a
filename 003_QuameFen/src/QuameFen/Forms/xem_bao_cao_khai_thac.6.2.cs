/*
 * Sets up the report grids' columns, captions, display order, widths and shared styling, and binds
 * most grids to in-memory data sources.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using ClosedXML.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinTabs;
using String = System.String;

#endregion

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_khai_thac : fnhap
    {
        /// <summary>
        /// Columns are added in declaration order, but each Header.VisiblePosition decides where it
        /// appears on screen.
        /// </summary>
        private void InitializeComponentPart2()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand band1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nguoi_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_kt_di");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ly_do");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tt_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dt_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_kt_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_kt_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bta_xn");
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
            Infragistics.Win.UltraWinGrid.UltraGridBand band2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvi_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sl_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sl_di");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sl_ton");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sl_bao_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sl_bao_phat_ton");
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvi_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sl_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sl_di");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sl_ton");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sl_bao_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sl_bao_phat_ton");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sl_tong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sl_nhap");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sl_cnhap");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ty_le");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand band3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sl_tong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sl_nhap");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sl_cnhap");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ty_le");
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nguoi_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_kt_di");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tt_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand band4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nguoi_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_kt_di");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tt_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong");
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
            // 
            // gr_xem
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_xem.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn1.Width = 41;
            ultraGridColumn2.Header.Caption = "Ngày gửi";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn2.Width = 72;
            ultraGridColumn3.Header.Caption = "Số bill";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn3.Width = 81;
            ultraGridColumn28.Header.Caption = "Người nhận";
            ultraGridColumn28.Header.VisiblePosition = 9;
            ultraGridColumn29.Header.Caption = "Ngày nhận";
            ultraGridColumn29.Header.VisiblePosition = 10;
            ultraGridColumn29.Width = 87;
            ultraGridColumn30.Header.Caption = "Giờ nhận";
            ultraGridColumn30.Header.VisiblePosition = 11;
            ultraGridColumn30.Width = 56;
            ultraGridColumn4.Header.Caption = "Địa chỉ";
            ultraGridColumn4.Header.VisiblePosition = 5;
            ultraGridColumn5.Header.Caption = "Tỉnh";
            ultraGridColumn5.Header.VisiblePosition = 7;
            ultraGridColumn5.Width = 66;
            ultraGridColumn6.Header.Caption = "Bill đối tác";
            ultraGridColumn6.Header.VisiblePosition = 3;
            ultraGridColumn6.Width = 87;
            ultraGridColumn32.Header.Caption = "Ghi chú";
            ultraGridColumn32.Header.VisiblePosition = 8;
            ultraGridColumn7.Header.Caption = "Mã KH";
            ultraGridColumn7.Header.VisiblePosition = 4;
            ultraGridColumn7.Width = 65;
            ultraGridColumn24.Header.Caption = "Khối lượng";
            ultraGridColumn24.Header.VisiblePosition = 6;
            ultraGridColumn24.Width = 66;
            ultraGridColumn8.Header.Caption = "Ngày kê đi";
            ultraGridColumn8.Header.VisiblePosition = 12;
            ultraGridColumn8.Width = 74;
            ultraGridColumn9.Header.Caption = "Tuyến phát";
            ultraGridColumn9.Header.VisiblePosition = 13;
            ultraGridColumn9.Width = 84;
            ultraGridColumn31.Header.Caption = "Lý do";
            ultraGridColumn31.Header.VisiblePosition = 14;
            ultraGridColumn31.Width = 80;
            ultraGridColumn10.Header.Caption = "Trạng thái phát";
            ultraGridColumn10.Header.VisiblePosition = 15;
            ultraGridColumn10.Width = 89;
            ultraGridColumn25.Header.Caption = "COD";
            ultraGridColumn25.Header.VisiblePosition = 16;
            ultraGridColumn26.Header.Caption = "điện thoại gửi";
            ultraGridColumn26.Header.VisiblePosition = 17;
            ultraGridColumn27.Header.Caption = "Loại bp";
            ultraGridColumn27.Header.VisiblePosition = 18;
            ultraGridColumn33.Header.Caption = "Ngày Xn đến";
            ultraGridColumn33.Header.VisiblePosition = 19;
            ultraGridColumn34.Header.Caption = "Giờ XN đến";
            ultraGridColumn34.Header.VisiblePosition = 20;
            ultraGridColumn44.Header.Caption = "B.tá X.nhận";
            ultraGridColumn44.Header.VisiblePosition = 21;
            ultraGridColumn44.Width = 150;
            band1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn32,
            ultraGridColumn7,
            ultraGridColumn24,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn31,
            ultraGridColumn10,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn44});
            this.gr_xem.DisplayLayout.BandsSerializer.Add(band1);
            this.gr_xem.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_xem.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_xem.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_xem.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_xem.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.gr_xem.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_xem.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_xem.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_xem.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.gr_xem.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_xem.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.gr_xem.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_xem.DisplayLayout.Override.CellAppearance = appearance8;
            this.gr_xem.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_xem.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.gr_xem.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.gr_xem.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.gr_xem.DisplayLayout.Override.RowAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_xem.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.gr_xem.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Both;
            this.gr_xem.Location = new System.Drawing.Point(-6, 161);
            this.gr_xem.Name = "gr_xem";
            this.gr_xem.Size = new System.Drawing.Size(1450, 456);
            this.gr_xem.TabIndex = 191;
            this.gr_xem.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_xem.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(449, 51);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(89, 23);
            this.ultraLabel2.TabIndex = 192;
            this.ultraLabel2.Text = "Khiếu nại";
            // 
            // gr_sl_tong_hop
            // 
            this.gr_sl_tong_hop.DataSource = this.ultraDataSource2;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_sl_tong_hop.DisplayLayout.Appearance = appearance13;
            ultraGridColumn35.Header.VisiblePosition = 0;
            ultraGridColumn35.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn35.Width = 41;
            ultraGridColumn36.Header.Caption = "Ngày gửi";
            ultraGridColumn36.Header.VisiblePosition = 1;
            ultraGridColumn36.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn36.Width = 100;
            ultraGridColumn37.Header.Caption = "Đơn vị";
            ultraGridColumn37.Header.VisiblePosition = 2;
            ultraGridColumn37.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn37.Width = 300;
            ultraGridColumn38.Header.Caption = "Sản lượng đến";
            ultraGridColumn38.Header.VisiblePosition = 3;
            ultraGridColumn38.Width = 120;
            ultraGridColumn39.Header.Caption = "Sản lượng đi";
            ultraGridColumn39.Header.VisiblePosition = 4;
            ultraGridColumn39.Width = 120;
            ultraGridColumn40.Header.Caption = "Sản lượng tồn";
            ultraGridColumn40.Header.VisiblePosition = 5;
            ultraGridColumn40.Width = 120;
            ultraGridColumn41.Header.Caption = "Sản lượng báo phát";
            ultraGridColumn41.Header.VisiblePosition = 6;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn42.Header.Caption = "Báo phát tồn";
            ultraGridColumn42.Header.VisiblePosition = 7;
            ultraGridColumn42.Hidden = true;
            band2.Columns.AddRange(new object[] {
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42});
            this.gr_sl_tong_hop.DisplayLayout.BandsSerializer.Add(band2);
            this.gr_sl_tong_hop.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_sl_tong_hop.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_sl_tong_hop.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_sl_tong_hop.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_sl_tong_hop.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.gr_sl_tong_hop.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_sl_tong_hop.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_sl_tong_hop.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_sl_tong_hop.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.gr_sl_tong_hop.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_sl_tong_hop.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.gr_sl_tong_hop.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_sl_tong_hop.DisplayLayout.Override.CellAppearance = appearance20;
            this.gr_sl_tong_hop.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_sl_tong_hop.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.gr_sl_tong_hop.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.gr_sl_tong_hop.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.gr_sl_tong_hop.DisplayLayout.Override.RowAppearance = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_sl_tong_hop.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.gr_sl_tong_hop.Location = new System.Drawing.Point(-6, 163);
            this.gr_sl_tong_hop.Name = "gr_sl_tong_hop";
            this.gr_sl_tong_hop.Size = new System.Drawing.Size(820, 452);
            this.gr_sl_tong_hop.TabIndex = 193;
            this.gr_sl_tong_hop.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_sl_tong_hop.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8});
            this.ultraDataSource2.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // ultraDataSource3
            // 
            this.ultraDataSource3.Band.Columns.AddRange(new object[] {
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14});
            this.ultraDataSource3.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // gr_sl_di_th
            // 
            this.gr_sl_di_th.DataSource = this.ultraDataSource3;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_sl_di_th.DisplayLayout.Appearance = appearance25;
            ultraGridColumn46.Header.VisiblePosition = 0;
            ultraGridColumn46.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn46.Width = 41;
            ultraGridColumn47.Header.Caption = "Đối tác";
            ultraGridColumn47.Header.VisiblePosition = 1;
            ultraGridColumn47.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn47.Width = 300;
            ultraGridColumn48.Header.Caption = "Sản lượng tổng";
            ultraGridColumn48.Header.VisiblePosition = 2;
            ultraGridColumn48.Width = 120;
            ultraGridColumn51.Header.Caption = "Sản lượng đã nhập";
            ultraGridColumn51.Header.VisiblePosition = 3;
            ultraGridColumn51.Width = 120;
            ultraGridColumn53.Header.Caption = "Sản lượng chưa nhập";
            ultraGridColumn53.Header.VisiblePosition = 4;
            ultraGridColumn53.Width = 120;
            ultraGridColumn54.Header.Caption = "Tỷ lệ nhập";
            ultraGridColumn54.Header.VisiblePosition = 5;
            band3.Columns.AddRange(new object[] {
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn51,
            ultraGridColumn53,
            ultraGridColumn54});
            this.gr_sl_di_th.DisplayLayout.BandsSerializer.Add(band3);
            this.gr_sl_di_th.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_sl_di_th.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_sl_di_th.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_sl_di_th.DisplayLayout.GroupByBox.Appearance = appearance26;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_sl_di_th.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.gr_sl_di_th.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_sl_di_th.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_sl_di_th.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_sl_di_th.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.gr_sl_di_th.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_sl_di_th.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            this.gr_sl_di_th.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_sl_di_th.DisplayLayout.Override.CellAppearance = appearance32;
            this.gr_sl_di_th.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_sl_di_th.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            appearance34.TextHAlignAsString = "Left";
            this.gr_sl_di_th.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.gr_sl_di_th.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.gr_sl_di_th.DisplayLayout.Override.RowAppearance = appearance35;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_sl_di_th.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.gr_sl_di_th.Location = new System.Drawing.Point(2, 163);
            this.gr_sl_di_th.Name = "gr_sl_di_th";
            this.gr_sl_di_th.Size = new System.Drawing.Size(808, 453);
            this.gr_sl_di_th.TabIndex = 194;
            this.gr_sl_di_th.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_sl_di_th.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraDataSource4
            // 
            this.ultraDataSource4.Band.Columns.AddRange(new object[] {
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
            ultraDataColumn35});
            this.ultraDataSource4.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // gr_kt_den_ct
            // 
            this.gr_kt_den_ct.DataSource = this.ultraDataSource4;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_kt_den_ct.DisplayLayout.Appearance = appearance37;
            ultraGridColumn50.Header.VisiblePosition = 0;
            ultraGridColumn50.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn50.Width = 41;
            ultraGridColumn65.Header.Caption = "Ngày gửi";
            ultraGridColumn65.Header.VisiblePosition = 1;
            ultraGridColumn65.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn65.Width = 72;
            ultraGridColumn52.Header.Caption = "Số bill";
            ultraGridColumn52.Header.VisiblePosition = 2;
            ultraGridColumn52.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn52.Width = 81;
            ultraGridColumn60.Header.Caption = "Người nhận";
            ultraGridColumn60.Header.VisiblePosition = 17;
            ultraGridColumn61.Header.Caption = "Ngày nhận";
            ultraGridColumn61.Header.VisiblePosition = 18;
            ultraGridColumn62.Header.Caption = "Giờ nhận";
            ultraGridColumn62.Header.VisiblePosition = 19;
            ultraGridColumn58.Header.Caption = "Địa chỉ";
            ultraGridColumn58.Header.VisiblePosition = 10;
            ultraGridColumn58.Width = 200;
            ultraGridColumn59.Header.Caption = "Nơi đến";
            ultraGridColumn59.Header.VisiblePosition = 11;
            ultraGridColumn67.Header.Caption = "Bill Đ.tác";
            ultraGridColumn67.Header.VisiblePosition = 3;
            ultraGridColumn57.Header.Caption = "Ghi chú";
            ultraGridColumn57.Header.VisiblePosition = 20;
            ultraGridColumn69.Header.Caption = "Mã KH";
            ultraGridColumn69.Header.VisiblePosition = 7;
            ultraGridColumn56.Header.Caption = "K.Lượng";
            ultraGridColumn56.Header.VisiblePosition = 9;
            ultraGridColumn55.Header.Caption = "Ngày kê đi";
            ultraGridColumn55.Header.VisiblePosition = 14;
            ultraGridColumn63.Header.Caption = "Đối tác";
            ultraGridColumn63.Header.VisiblePosition = 15;
            ultraGridColumn64.Header.Caption = "Đơn vị đến";
            ultraGridColumn64.Header.VisiblePosition = 4;
            ultraGridColumn66.Header.Caption = "Nghiệp vụ";
            ultraGridColumn66.Header.VisiblePosition = 5;
            ultraGridColumn68.Header.Caption = "Trạng thái";
            ultraGridColumn68.Header.VisiblePosition = 16;
            ultraGridColumn70.Header.Caption = "COD";
            ultraGridColumn70.Header.VisiblePosition = 13;
            ultraGridColumn72.Header.Caption = "Huyện xã";
            ultraGridColumn72.Header.VisiblePosition = 12;
            ultraGridColumn74.Header.Caption = "Dịch vụ";
            ultraGridColumn74.Header.VisiblePosition = 6;
            ultraGridColumn76.Header.Caption = "Phòng";
            ultraGridColumn76.Header.VisiblePosition = 8;
            band4.Columns.AddRange(new object[] {
            ultraGridColumn50,
            ultraGridColumn65,
            ultraGridColumn52,
            ultraGridColumn60,
            ultraGridColumn61,
            ultraGridColumn62,
            ultraGridColumn58,
            ultraGridColumn59,
            ultraGridColumn67,
            ultraGridColumn57,
            ultraGridColumn69,
            ultraGridColumn56,
            ultraGridColumn55,
            ultraGridColumn63,
            ultraGridColumn64,
            ultraGridColumn66,
            ultraGridColumn68,
            ultraGridColumn70,
            ultraGridColumn72,
            ultraGridColumn74,
            ultraGridColumn76});
            this.gr_kt_den_ct.DisplayLayout.BandsSerializer.Add(band4);
            this.gr_kt_den_ct.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_kt_den_ct.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_kt_den_ct.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_kt_den_ct.DisplayLayout.GroupByBox.Appearance = appearance38;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_kt_den_ct.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
            this.gr_kt_den_ct.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance40.BackColor2 = System.Drawing.SystemColors.Control;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_kt_den_ct.DisplayLayout.GroupByBox.PromptAppearance = appearance40;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_kt_den_ct.DisplayLayout.Override.ActiveCellAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Highlight;
            appearance42.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_kt_den_ct.DisplayLayout.Override.ActiveRowAppearance = appearance42;
            this.gr_kt_den_ct.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_kt_den_ct.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            this.gr_kt_den_ct.DisplayLayout.Override.CardAreaAppearance = appearance43;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_kt_den_ct.DisplayLayout.Override.CellAppearance = appearance44;
            this.gr_kt_den_ct.DisplayLayout.Override.CellPadding = 0;
            appearance45.BackColor = System.Drawing.SystemColors.Control;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_kt_den_ct.DisplayLayout.Override.GroupByRowAppearance = appearance45;
            appearance46.TextHAlignAsString = "Left";
            this.gr_kt_den_ct.DisplayLayout.Override.HeaderAppearance = appearance46;
            this.gr_kt_den_ct.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            this.gr_kt_den_ct.DisplayLayout.Override.RowAppearance = appearance47;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_kt_den_ct.DisplayLayout.Override.TemplateAddRowAppearance = appearance48;
            this.gr_kt_den_ct.Location = new System.Drawing.Point(-6, 161);
            this.gr_kt_den_ct.Name = "gr_kt_den_ct";
            this.gr_kt_den_ct.Size = new System.Drawing.Size(1340, 452);
            this.gr_kt_den_ct.TabIndex = 195;
            this.gr_kt_den_ct.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_kt_den_ct.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // gr_den_di_ct
            // 
            this.gr_den_di_ct.DataSource = this.ultraDataSource5;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_den_di_ct.DisplayLayout.Appearance = appearance49;
        }
    }
}
