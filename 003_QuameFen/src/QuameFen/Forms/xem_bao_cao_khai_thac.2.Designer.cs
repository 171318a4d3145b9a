namespace QuameFen.Forms
{
    public partial class xem_bao_cao_khai_thac : Cthuvien.fnhap
    {
        private void InitializeComponentPart4()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand gr_tt_bill_Band_0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_nnhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dien_thoai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trang_thai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nguoi_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_nkho");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nkho");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd_nkho");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_bta_xn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_bc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngan_hang");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tk_nh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chu_khoan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_bc_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("thanh_toan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghichu_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_tt_bill_uc41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tgian_phat");
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn gr_lich_su_goi_uc0 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn gr_lich_su_goi_uc9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn gr_lich_su_goi_uc11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn gr_lich_su_goi_uc12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sdt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn gr_lich_su_goi_uc14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nguoi_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn gr_lich_su_goi_uc15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn gr_lich_su_goi_uc20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn gr_lich_su_goi_uc21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tgian_bdau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn gr_lich_su_goi_uc22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tgia_kthuc");
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand gr_lich_su_goi_Band_0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lich_su_goi_uc23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lich_su_goi_uc5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lich_su_goi_uc7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lich_su_goi_uc8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sdt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lich_su_goi_uc16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nguoi_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lich_su_goi_uc17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lich_su_goi_uc10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lich_su_goi_uc18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tgian_bdau");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lich_su_goi_uc19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tgia_kthuc");
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_nnhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dien_thoai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_bc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt");
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();

            appearance104.TextHAlign = Infragistics.Win.HAlign.Center;
            gr_tt_bill_uc0.CellAppearance = appearance104;
            appearance105.TextHAlign = Infragistics.Win.HAlign.Center;
            gr_tt_bill_uc0.Header.Appearance = appearance105;
            gr_tt_bill_uc0.Header.Caption = "STT";
            gr_tt_bill_uc0.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            gr_tt_bill_uc0.Header.VisiblePosition = 0;
            gr_tt_bill_uc0.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            gr_tt_bill_uc0.Width = 41;
            gr_tt_bill_uc1.Header.Caption = "Ngày gửi";
            gr_tt_bill_uc1.Header.VisiblePosition = 3;
            gr_tt_bill_uc1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            gr_tt_bill_uc1.Width = 72;
            gr_tt_bill_uc2.Header.Caption = "Số vận đơn";
            gr_tt_bill_uc2.Header.VisiblePosition = 4;
            gr_tt_bill_uc2.Width = 120;
            gr_tt_bill_uc3.Header.Caption = "Mã KH";
            gr_tt_bill_uc3.Header.VisiblePosition = 5;
            gr_tt_bill_uc3.Width = 90;
            gr_tt_bill_uc4.Header.Caption = "Phòng";
            gr_tt_bill_uc4.Header.VisiblePosition = 9;
            gr_tt_bill_uc4.Width = 90;
            gr_tt_bill_uc9.Header.Caption = "Loại bp";
            gr_tt_bill_uc9.Header.VisiblePosition = 10;
            gr_tt_bill_uc9.Width = 90;
            gr_tt_bill_uc10.Header.Caption = "T.Lượng";
            gr_tt_bill_uc10.Header.VisiblePosition = 11;
            gr_tt_bill_uc10.PromptChar = ' ';
            gr_tt_bill_uc10.Width = 70;
            gr_tt_bill_uc5.Header.Caption = "Tỉnh";
            gr_tt_bill_uc5.Header.VisiblePosition = 15;
            gr_tt_bill_uc5.Width = 100;
            gr_tt_bill_uc6.Header.Caption = "Tên nhận";
            gr_tt_bill_uc6.Header.VisiblePosition = 16;
            gr_tt_bill_uc7.Header.Caption = "Điện thoại";
            gr_tt_bill_uc7.Header.VisiblePosition = 17;
            gr_tt_bill_uc7.Width = 100;
            gr_tt_bill_uc8.Header.Caption = "Địa chỉ";
            gr_tt_bill_uc8.Header.VisiblePosition = 18;
            gr_tt_bill_uc8.Width = 250;
            gr_tt_bill_uc11.Header.Caption = "Dịch vụ";
            gr_tt_bill_uc11.Header.VisiblePosition = 19;
            gr_tt_bill_uc11.Width = 80;
            gr_tt_bill_uc12.Header.Caption = "Ghi chú";
            gr_tt_bill_uc12.Header.VisiblePosition = 20;
            gr_tt_bill_uc12.Width = 120;
            gr_tt_bill_uc13.Header.Caption = "Trạng thái";
            gr_tt_bill_uc13.Header.VisiblePosition = 21;
            gr_tt_bill_uc15.Header.Caption = "Ngày nhận";
            gr_tt_bill_uc15.Header.VisiblePosition = 22;
            gr_tt_bill_uc15.Width = 100;
            gr_tt_bill_uc16.Header.Caption = "Người nhận";
            gr_tt_bill_uc16.Header.VisiblePosition = 23;
            gr_tt_bill_uc16.Width = 100;
            gr_tt_bill_uc17.Header.Caption = "Giờ nhận";
            gr_tt_bill_uc17.Header.VisiblePosition = 24;
            gr_tt_bill_uc17.Width = 70;
            gr_tt_bill_uc18.Header.Caption = "Ngày N. Kho";
            gr_tt_bill_uc18.Header.VisiblePosition = 27;
            gr_tt_bill_uc18.Width = 90;
            gr_tt_bill_uc19.Header.Caption = "Giờ N.Kho";
            gr_tt_bill_uc19.Header.VisiblePosition = 28;
            gr_tt_bill_uc19.Width = 80;
            gr_tt_bill_uc20.Header.Caption = "Người N.Kho";
            gr_tt_bill_uc20.Header.VisiblePosition = 29;
            gr_tt_bill_uc20.Width = 80;
            gr_tt_bill_uc21.Header.Caption = "Btá. Xác nhận";
            gr_tt_bill_uc21.Header.VisiblePosition = 30;
            gr_tt_bill_uc26.Header.Caption = "BC. gốc";
            gr_tt_bill_uc26.Header.VisiblePosition = 1;
            gr_tt_bill_uc28.Header.Caption = "Tiền cod";
            gr_tt_bill_uc28.Header.VisiblePosition = 12;
            gr_tt_bill_uc28.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            gr_tt_bill_uc28.MaskInput = "{LOC}nn,nnn,nnn";
            gr_tt_bill_uc28.Width = 70;
            gr_tt_bill_uc29.Header.Caption = "Tiền cước";
            gr_tt_bill_uc29.Header.VisiblePosition = 13;
            gr_tt_bill_uc29.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            gr_tt_bill_uc29.MaskInput = "{LOC}nn,nnn,nnn";
            gr_tt_bill_uc29.Width = 70;
            gr_tt_bill_uc25.Header.Caption = "Ngân hàng";
            gr_tt_bill_uc25.Header.VisiblePosition = 6;
            gr_tt_bill_uc25.Width = 110;
            gr_tt_bill_uc27.Header.Caption = "Số TK";
            gr_tt_bill_uc27.Header.VisiblePosition = 7;
            gr_tt_bill_uc27.Width = 90;
            gr_tt_bill_uc31.Header.Caption = "Chủ TK";
            gr_tt_bill_uc31.Header.VisiblePosition = 8;
            gr_tt_bill_uc31.Width = 110;
            gr_tt_bill_uc30.Header.Caption = "PTTT";
            gr_tt_bill_uc30.Header.VisiblePosition = 14;
            gr_tt_bill_uc32.Header.Caption = "BC phát cuối";
            gr_tt_bill_uc32.Header.VisiblePosition = 2;
            gr_tt_bill_uc33.Header.VisiblePosition = 31;
            gr_tt_bill_uc40.Header.Caption = "Ghi chú phát";
            gr_tt_bill_uc40.Header.VisiblePosition = 25;
            gr_tt_bill_uc40.Width = 150;
            gr_tt_bill_uc41.Header.Caption = "Tổng thời gian";
            gr_tt_bill_uc41.Header.VisiblePosition = 26;
            gr_tt_bill_uc41.Width = 150;
            gr_tt_bill_Band_0.Columns.AddRange(new object[] {
            gr_tt_bill_uc0,
            gr_tt_bill_uc1,
            gr_tt_bill_uc2,
            gr_tt_bill_uc3,
            gr_tt_bill_uc4,
            gr_tt_bill_uc9,
            gr_tt_bill_uc10,
            gr_tt_bill_uc5,
            gr_tt_bill_uc6,
            gr_tt_bill_uc7,
            gr_tt_bill_uc8,
            gr_tt_bill_uc11,
            gr_tt_bill_uc12,
            gr_tt_bill_uc13,
            gr_tt_bill_uc15,
            gr_tt_bill_uc16,
            gr_tt_bill_uc17,
            gr_tt_bill_uc18,
            gr_tt_bill_uc19,
            gr_tt_bill_uc20,
            gr_tt_bill_uc21,
            gr_tt_bill_uc26,
            gr_tt_bill_uc28,
            gr_tt_bill_uc29,
            gr_tt_bill_uc25,
            gr_tt_bill_uc27,
            gr_tt_bill_uc31,
            gr_tt_bill_uc30,
            gr_tt_bill_uc32,
            gr_tt_bill_uc33,
            gr_tt_bill_uc40,
            gr_tt_bill_uc41});
            this.gr_tt_bill.DisplayLayout.BandsSerializer.Add(gr_tt_bill_Band_0);
            this.gr_tt_bill.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_tt_bill.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_tt_bill.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance109.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance109.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance109.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance109.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_tt_bill.DisplayLayout.GroupByBox.Appearance = appearance109;
            appearance110.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_tt_bill.DisplayLayout.GroupByBox.BandLabelAppearance = appearance110;
            this.gr_tt_bill.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance111.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance111.BackColor2 = System.Drawing.SystemColors.Control;
            appearance111.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance111.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_tt_bill.DisplayLayout.GroupByBox.PromptAppearance = appearance111;
            appearance112.BackColor = System.Drawing.SystemColors.Window;
            appearance112.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_tt_bill.DisplayLayout.Override.ActiveCellAppearance = appearance112;
            appearance113.BackColor = System.Drawing.SystemColors.Highlight;
            appearance113.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_tt_bill.DisplayLayout.Override.ActiveRowAppearance = appearance113;
            this.gr_tt_bill.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_tt_bill.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance114.BackColor = System.Drawing.SystemColors.Window;
            this.gr_tt_bill.DisplayLayout.Override.CardAreaAppearance = appearance114;
            appearance115.BorderColor = System.Drawing.Color.Silver;
            appearance115.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_tt_bill.DisplayLayout.Override.CellAppearance = appearance115;
            this.gr_tt_bill.DisplayLayout.Override.CellPadding = 0;
            appearance116.BackColor = System.Drawing.SystemColors.Control;
            appearance116.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance116.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance116.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance116.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_tt_bill.DisplayLayout.Override.GroupByRowAppearance = appearance116;
            appearance117.TextHAlign = Infragistics.Win.HAlign.Left;
            this.gr_tt_bill.DisplayLayout.Override.HeaderAppearance = appearance117;
            this.gr_tt_bill.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance118.BackColor = System.Drawing.SystemColors.Window;
            appearance118.BorderColor = System.Drawing.Color.Silver;
            this.gr_tt_bill.DisplayLayout.Override.RowAppearance = appearance118;
            appearance147.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_tt_bill.DisplayLayout.Override.TemplateAddRowAppearance = appearance147;
            this.gr_tt_bill.Location = new System.Drawing.Point(-4, 163);
            this.gr_tt_bill.Name = "gr_tt_bill";
            this.gr_tt_bill.Size = new System.Drawing.Size(1437, 455);
            this.gr_tt_bill.TabIndex = 199;
            this.gr_tt_bill.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_tt_bill.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gr_tt_bill.Visible = false;
            // 
            // ultraDataSource9
            // 
            this.ultraDataSource9.Band.Columns.AddRange(new object[] {
            gr_lich_su_goi_uc0,
            gr_lich_su_goi_uc9,
            gr_lich_su_goi_uc11,
            gr_lich_su_goi_uc12,
            gr_lich_su_goi_uc14,
            gr_lich_su_goi_uc15,
            gr_lich_su_goi_uc20,
            gr_lich_su_goi_uc21,
            gr_lich_su_goi_uc22});
            this.ultraDataSource9.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            this.gr_lich_su_goi.DataSource = this.ultraDataSource9;
            appearance119.BackColor = System.Drawing.SystemColors.Window;
            appearance119.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_lich_su_goi.DisplayLayout.Appearance = appearance119;
            appearance120.TextHAlign = Infragistics.Win.HAlign.Center;
            gr_lich_su_goi_uc23.CellAppearance = appearance120;
            appearance121.TextHAlign = Infragistics.Win.HAlign.Center;
            gr_lich_su_goi_uc23.Header.Appearance = appearance121;
            gr_lich_su_goi_uc23.Header.Caption = "STT";
            gr_lich_su_goi_uc23.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            gr_lich_su_goi_uc23.Header.VisiblePosition = 0;
            gr_lich_su_goi_uc23.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            gr_lich_su_goi_uc23.Width = 41;
            gr_lich_su_goi_uc5.Header.Caption = "Mã KH";
            gr_lich_su_goi_uc5.Header.VisiblePosition = 3;
            gr_lich_su_goi_uc5.Width = 150;
            gr_lich_su_goi_uc7.Header.Caption = "Tên khách hàng";
            gr_lich_su_goi_uc7.Header.VisiblePosition = 2;
            gr_lich_su_goi_uc7.Hidden = true;
            gr_lich_su_goi_uc7.Width = 200;
            gr_lich_su_goi_uc8.Header.Caption = "SĐT nhận";
            gr_lich_su_goi_uc8.Header.VisiblePosition = 5;
            gr_lich_su_goi_uc16.Header.Caption = "Người nhận";
            gr_lich_su_goi_uc16.Header.VisiblePosition = 6;
            gr_lich_su_goi_uc16.Width = 150;
            gr_lich_su_goi_uc17.Header.Caption = "Người gọi";
            gr_lich_su_goi_uc17.Header.VisiblePosition = 4;
            gr_lich_su_goi_uc17.Width = 150;
            gr_lich_su_goi_uc10.Header.Caption = "Ngày gọi";
            gr_lich_su_goi_uc10.Header.VisiblePosition = 1;
            gr_lich_su_goi_uc10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            gr_lich_su_goi_uc10.Width = 100;
            gr_lich_su_goi_uc18.Header.Caption = "Tgian bắt đầu";
            gr_lich_su_goi_uc18.Header.VisiblePosition = 7;
            gr_lich_su_goi_uc18.Width = 120;
            gr_lich_su_goi_uc19.Header.Caption = "Tgian kết thúc";
            gr_lich_su_goi_uc19.Header.VisiblePosition = 8;
            gr_lich_su_goi_uc19.Width = 120;
            gr_lich_su_goi_Band_0.Columns.AddRange(new object[] {
            gr_lich_su_goi_uc23,
            gr_lich_su_goi_uc5,
            gr_lich_su_goi_uc7,
            gr_lich_su_goi_uc8,
            gr_lich_su_goi_uc16,
            gr_lich_su_goi_uc17,
            gr_lich_su_goi_uc10,
            gr_lich_su_goi_uc18,
            gr_lich_su_goi_uc19});
            this.gr_lich_su_goi.DisplayLayout.BandsSerializer.Add(gr_lich_su_goi_Band_0);
            this.gr_lich_su_goi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lich_su_goi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lich_su_goi.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance122.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance122.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance122.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance122.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lich_su_goi.DisplayLayout.GroupByBox.Appearance = appearance122;
            appearance123.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lich_su_goi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance123;
            this.gr_lich_su_goi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance124.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance124.BackColor2 = System.Drawing.SystemColors.Control;
            appearance124.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance124.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lich_su_goi.DisplayLayout.GroupByBox.PromptAppearance = appearance124;
            appearance125.BackColor = System.Drawing.SystemColors.Window;
            appearance125.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lich_su_goi.DisplayLayout.Override.ActiveCellAppearance = appearance125;
            appearance126.BackColor = System.Drawing.SystemColors.Highlight;
            appearance126.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lich_su_goi.DisplayLayout.Override.ActiveRowAppearance = appearance126;
            this.gr_lich_su_goi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lich_su_goi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance127.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lich_su_goi.DisplayLayout.Override.CardAreaAppearance = appearance127;
            appearance128.BorderColor = System.Drawing.Color.Silver;
            appearance128.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lich_su_goi.DisplayLayout.Override.CellAppearance = appearance128;
            this.gr_lich_su_goi.DisplayLayout.Override.CellPadding = 0;
            appearance129.BackColor = System.Drawing.SystemColors.Control;
            appearance129.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance129.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance129.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance129.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lich_su_goi.DisplayLayout.Override.GroupByRowAppearance = appearance129;
            appearance130.TextHAlign = Infragistics.Win.HAlign.Left;
            this.gr_lich_su_goi.DisplayLayout.Override.HeaderAppearance = appearance130;
            this.gr_lich_su_goi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance131.BackColor = System.Drawing.SystemColors.Window;
            appearance131.BorderColor = System.Drawing.Color.Silver;
            this.gr_lich_su_goi.DisplayLayout.Override.RowAppearance = appearance131;
            appearance132.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lich_su_goi.DisplayLayout.Override.TemplateAddRowAppearance = appearance132;
            this.gr_lich_su_goi.Location = new System.Drawing.Point(-4, 162);
            this.gr_lich_su_goi.Name = "gr_lich_su_goi";
            this.gr_lich_su_goi.Size = new System.Drawing.Size(928, 455);
            this.gr_lich_su_goi.TabIndex = 202;
            this.gr_lich_su_goi.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lich_su_goi.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lich_su_goi.Visible = false;
            // 
            // ddl_buu_cuc
            // 
            this.ddl_buu_cuc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ddl_buu_cuc.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance133.BackColor = System.Drawing.SystemColors.Window;
            appearance133.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ddl_buu_cuc.DisplayLayout.Appearance = appearance133;
            this.ddl_buu_cuc.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ddl_buu_cuc.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance134.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance134.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance134.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance134.BorderColor = System.Drawing.SystemColors.Window;
            this.ddl_buu_cuc.DisplayLayout.GroupByBox.Appearance = appearance134;
            appearance135.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddl_buu_cuc.DisplayLayout.GroupByBox.BandLabelAppearance = appearance135;
            this.ddl_buu_cuc.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance136.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance136.BackColor2 = System.Drawing.SystemColors.Control;
            appearance136.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance136.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddl_buu_cuc.DisplayLayout.GroupByBox.PromptAppearance = appearance136;
            this.ddl_buu_cuc.DisplayLayout.MaxColScrollRegions = 1;
            this.ddl_buu_cuc.DisplayLayout.MaxRowScrollRegions = 1;
            appearance137.BackColor = System.Drawing.SystemColors.Window;
            appearance137.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ddl_buu_cuc.DisplayLayout.Override.ActiveCellAppearance = appearance137;
            appearance138.BackColor = System.Drawing.SystemColors.Highlight;
            appearance138.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ddl_buu_cuc.DisplayLayout.Override.ActiveRowAppearance = appearance138;
            this.ddl_buu_cuc.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ddl_buu_cuc.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance139.BackColor = System.Drawing.SystemColors.Window;
            this.ddl_buu_cuc.DisplayLayout.Override.CardAreaAppearance = appearance139;
            appearance83.BorderColor = System.Drawing.Color.Silver;
            appearance83.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ddl_buu_cuc.DisplayLayout.Override.CellAppearance = appearance83;
            this.ddl_buu_cuc.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ddl_buu_cuc.DisplayLayout.Override.CellPadding = 0;
            appearance150.BackColor = System.Drawing.SystemColors.Control;
            appearance150.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance150.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance150.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance150.BorderColor = System.Drawing.SystemColors.Window;
            this.ddl_buu_cuc.DisplayLayout.Override.GroupByRowAppearance = appearance150;
            appearance140.TextHAlign = Infragistics.Win.HAlign.Left;
            this.ddl_buu_cuc.DisplayLayout.Override.HeaderAppearance = appearance140;
            this.ddl_buu_cuc.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ddl_buu_cuc.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance106.BackColor = System.Drawing.SystemColors.Window;
            appearance106.BorderColor = System.Drawing.Color.Silver;
            this.ddl_buu_cuc.DisplayLayout.Override.RowAppearance = appearance106;
            this.ddl_buu_cuc.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance107.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ddl_buu_cuc.DisplayLayout.Override.TemplateAddRowAppearance = appearance107;
            this.ddl_buu_cuc.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ddl_buu_cuc.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ddl_buu_cuc.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ddl_buu_cuc.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ddl_buu_cuc.kieu = null;
            this.ddl_buu_cuc.Location = new System.Drawing.Point(103, 104);
            this.ddl_buu_cuc.Name = "ddl_buu_cuc";
            this.ddl_buu_cuc.Size = new System.Drawing.Size(126, 22);
            this.ddl_buu_cuc.TabIndex = 204;
            this.ddl_buu_cuc.ten = "";
            this.ddl_buu_cuc.Visible = false;
            // 
            // lblbuu_cuc
            // 
            this.lblbuu_cuc.AccessibleDescription = "";
            this.lblbuu_cuc.Location = new System.Drawing.Point(8, 107);
            this.lblbuu_cuc.Name = "lblbuu_cuc";
            this.lblbuu_cuc.Size = new System.Drawing.Size(66, 20);
            this.lblbuu_cuc.TabIndex = 203;
            this.lblbuu_cuc.Text = "Bưu cục";
            this.lblbuu_cuc.Visible = false;
            // 
            // lbltong
            // 
            appearance30.ForeColor = System.Drawing.Color.Red;
            this.lbltong.Appearance = appearance30;
            this.lbltong.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltong.Location = new System.Drawing.Point(489, 134);
            this.lbltong.Name = "lbltong";
            this.lbltong.Size = new System.Drawing.Size(435, 27);
            this.lbltong.TabIndex = 205;
            this.lbltong.Text = "Tổng bill: ";
            this.lbltong.Visible = false;
            // 
            // so_hieu
            // 
            this.so_hieu.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.so_hieu.Location = new System.Drawing.Point(292, 102);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(132, 22);
            this.so_hieu.TabIndex = 220;
            // 
            // gr_bill_cho_xac_nhan
            // 
            this.gr_bill_cho_xac_nhan.DataSource = this.ultraDataSource10;
            appearance108.BackColor = System.Drawing.SystemColors.Window;
            appearance108.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Appearance = appearance108;
            appearance141.TextHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn9.CellAppearance = appearance141;
            appearance142.TextHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn9.Header.Appearance = appearance142;
            ultraGridColumn9.Header.Caption = "STT";
            ultraGridColumn9.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn9.Header.VisiblePosition = 0;
            ultraGridColumn9.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn9.Width = 41;
            ultraGridColumn10.Header.Caption = "Ngày gửi";
            ultraGridColumn10.Header.VisiblePosition = 2;
            ultraGridColumn10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn10.Width = 72;
            ultraGridColumn11.Header.Caption = "Số vận đơn";
            ultraGridColumn11.Header.VisiblePosition = 3;
            ultraGridColumn11.Width = 120;
            ultraGridColumn12.Header.Caption = "Mã KH";
            ultraGridColumn12.Header.VisiblePosition = 4;
            ultraGridColumn12.Width = 90;
            ultraGridColumn13.Header.Caption = "Phòng";
            ultraGridColumn13.Header.VisiblePosition = 5;
            ultraGridColumn13.Width = 90;
            ultraGridColumn14.Header.Caption = "Loại bp";
            ultraGridColumn14.Header.VisiblePosition = 6;
            ultraGridColumn14.Width = 90;
            ultraGridColumn15.Header.Caption = "T.Lượng";
            ultraGridColumn15.Header.VisiblePosition = 7;
            ultraGridColumn15.PromptChar = ' ';
            ultraGridColumn15.Width = 70;
            ultraGridColumn16.Header.Caption = "Tỉnh";
            ultraGridColumn16.Header.VisiblePosition = 11;
            ultraGridColumn16.Width = 100;
            ultraGridColumn17.Header.Caption = "Tên nhận";
            ultraGridColumn17.Header.VisiblePosition = 12;
            ultraGridColumn18.Header.Caption = "Điện thoại";
            ultraGridColumn18.Header.VisiblePosition = 13;
            ultraGridColumn18.Width = 100;
            ultraGridColumn19.Header.Caption = "Địa chỉ";
            ultraGridColumn19.Header.VisiblePosition = 14;
            ultraGridColumn19.Width = 250;
            ultraGridColumn20.Header.Caption = "Dịch vụ";
            ultraGridColumn20.Header.VisiblePosition = 15;
            ultraGridColumn20.Width = 80;
            ultraGridColumn21.Header.Caption = "Ghi chú";
            ultraGridColumn21.Header.VisiblePosition = 16;
            ultraGridColumn21.Width = 120;
            ultraGridColumn24.Header.Caption = "BC. gốc";
            ultraGridColumn24.Header.VisiblePosition = 1;
            ultraGridColumn26.Header.Caption = "Tiền cod";
            ultraGridColumn26.Header.VisiblePosition = 8;
            ultraGridColumn26.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn26.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn26.Width = 70;
            ultraGridColumn27.Header.Caption = "Tiền cước";
            ultraGridColumn27.Header.VisiblePosition = 9;
            ultraGridColumn27.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn27.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn27.Width = 70;
            ultraGridColumn28.Header.Caption = "PTTT";
            ultraGridColumn28.Header.VisiblePosition = 10;
            ultraGridBand2.Columns.AddRange(new object[] {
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
            ultraGridColumn24,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28});
            this.gr_bill_cho_xac_nhan.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gr_bill_cho_xac_nhan.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_bill_cho_xac_nhan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_bill_cho_xac_nhan.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance143.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance143.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance143.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance143.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bill_cho_xac_nhan.DisplayLayout.GroupByBox.Appearance = appearance143;
            appearance144.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bill_cho_xac_nhan.DisplayLayout.GroupByBox.BandLabelAppearance = appearance144;
            this.gr_bill_cho_xac_nhan.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance145.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance145.BackColor2 = System.Drawing.SystemColors.Control;
            appearance145.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance145.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bill_cho_xac_nhan.DisplayLayout.GroupByBox.PromptAppearance = appearance145;
            appearance146.BackColor = System.Drawing.SystemColors.Window;
            appearance146.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.ActiveCellAppearance = appearance146;
            appearance151.BackColor = System.Drawing.SystemColors.Highlight;
            appearance151.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.ActiveRowAppearance = appearance151;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance152.BackColor = System.Drawing.SystemColors.Window;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.CardAreaAppearance = appearance152;
            appearance153.BorderColor = System.Drawing.Color.Silver;
            appearance153.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.CellAppearance = appearance153;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.CellPadding = 0;
            appearance154.BackColor = System.Drawing.SystemColors.Control;
            appearance154.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance154.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance154.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance154.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.GroupByRowAppearance = appearance154;
            appearance155.TextHAlign = Infragistics.Win.HAlign.Left;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.HeaderAppearance = appearance155;
            this.gr_bill_cho_xac_nhan.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        }
    }
}
