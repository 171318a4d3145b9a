namespace Express.Forms.GD
{
    public partial class van_tai_nhap_239 : Cthuvien.fnhap
    {
        private void InitializeComponentPart5()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand results_Band0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kh_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dt_gui");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nnhan_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthoai_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_kien");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("noi_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bang_cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("giamgia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("rong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cao");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_t");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nv_gn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvu_db");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tke");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_adung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_luong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trong_tai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("luu_y");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_lx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pp_lx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_lx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kem_nguoi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ky_thue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_nghi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nghi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_thuong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("boc_xep");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("thu_khay");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("quay_xe");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("khong_tai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chu_nhat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phi_khac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trongtai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phi_xdau");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("km_psinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("he_so");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("don_gia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pho_cam");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("diem_rot_tp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("boc_xep_tp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("quay_xe_tp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("km_tp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pho_cam_tp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phi_khac_tp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kenh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn results_Column67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trang_thai");
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand12 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_bill");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_kien");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn71 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn72 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn73 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_bill");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn74 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_kien");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn75 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_kluong");
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            results_Column1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column1.GroupByMode = Infragistics.Win.UltraWinGrid.GroupByMode.Value;
            results_Column1.Header.Caption = "Loại hàng";
            results_Column1.Header.VisiblePosition = 1;
            results_Column1.Hidden = true;
            results_Column1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column1.Width = 80;
            results_Column2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column2.Header.VisiblePosition = 5;
            results_Column2.Hidden = true;
            results_Column2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column3.Header.Caption = "Số bill";
            results_Column3.Header.VisiblePosition = 0;
            results_Column3.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column4.Header.Caption = "Mã CH";
            results_Column4.Header.VisiblePosition = 2;
            results_Column4.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column4.Width = 95;
            results_Column5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column5.Header.Caption = "Nơi đóng";
            results_Column5.Header.VisiblePosition = 4;
            results_Column5.Hidden = true;
            results_Column5.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column6.Header.Caption = "Nơi đóng";
            results_Column6.Header.VisiblePosition = 7;
            results_Column6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column7.Header.Caption = "Biển xe";
            results_Column7.Header.VisiblePosition = 9;
            results_Column7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column7.Width = 50;
            results_Column8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column8.Header.VisiblePosition = 11;
            results_Column8.Hidden = true;
            results_Column8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column9.Header.Caption = "Điểm rớt";
            results_Column9.Header.VisiblePosition = 18;
            results_Column9.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column9.Width = 68;
            results_Column10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column10.Header.Caption = "Nhà thầu";
            results_Column10.Header.VisiblePosition = 14;
            results_Column10.Hidden = true;
            results_Column10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column10.Width = 137;
            results_Column11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column11.Header.VisiblePosition = 16;
            results_Column11.Hidden = true;
            results_Column11.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column12.Header.VisiblePosition = 17;
            results_Column12.Hidden = true;
            results_Column12.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column13.Header.Caption = "Tỉnh";
            results_Column13.Header.VisiblePosition = 6;
            results_Column13.Hidden = true;
            results_Column13.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column13.Width = 88;
            results_Column14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column14.Header.Caption = "Nơi giao hàng";
            results_Column14.Header.VisiblePosition = 8;
            results_Column14.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column15.Header.Caption = "Lái xe";
            results_Column15.Header.VisiblePosition = 12;
            results_Column15.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column15.Width = 50;
            results_Column16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column16.Header.Caption = "Trọng tải";
            results_Column16.Header.VisiblePosition = 10;
            results_Column16.Hidden = true;
            results_Column16.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column17.Header.VisiblePosition = 19;
            results_Column17.Hidden = true;
            results_Column17.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column18.Header.VisiblePosition = 20;
            results_Column18.Hidden = true;
            results_Column18.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column19.Header.VisiblePosition = 21;
            results_Column19.Hidden = true;
            results_Column19.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column20.Header.VisiblePosition = 22;
            results_Column20.Hidden = true;
            results_Column20.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column21.Header.VisiblePosition = 23;
            results_Column21.Hidden = true;
            results_Column21.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column22.Header.VisiblePosition = 24;
            results_Column22.Hidden = true;
            results_Column22.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column23.Header.VisiblePosition = 25;
            results_Column23.Hidden = true;
            results_Column23.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column24.Header.VisiblePosition = 26;
            results_Column24.Hidden = true;
            results_Column24.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column25.Header.VisiblePosition = 27;
            results_Column25.Hidden = true;
            results_Column25.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column26.Header.Caption = "Bổ sung";
            results_Column26.Header.VisiblePosition = 15;
            results_Column26.Hidden = true;
            results_Column26.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column26.Width = 76;
            results_Column27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column27.Header.VisiblePosition = 28;
            results_Column27.Hidden = true;
            results_Column27.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column28.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column28.Header.VisiblePosition = 29;
            results_Column28.Hidden = true;
            results_Column28.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column29.Header.VisiblePosition = 30;
            results_Column29.Hidden = true;
            results_Column29.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column30.Header.VisiblePosition = 31;
            results_Column30.Hidden = true;
            results_Column30.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column31.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column31.Header.VisiblePosition = 32;
            results_Column31.Hidden = true;
            results_Column31.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column32.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            results_Column32.Header.VisiblePosition = 33;
            results_Column32.Hidden = true;
            results_Column32.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column33.Header.Caption = "Loại hàng";
            results_Column33.Header.VisiblePosition = 3;
            results_Column33.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column33.Width = 80;
            results_Column34.Header.Caption = "Trọng tải (tấn)";
            results_Column34.Header.VisiblePosition = 13;
            results_Column34.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column34.Width = 100;
            results_Column35.Header.Caption = "Lưu ý";
            results_Column35.Header.VisiblePosition = 34;
            results_Column35.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            results_Column35.Width = 50;
            results_Column36.Header.Caption = "NSD";
            results_Column36.Header.VisiblePosition = 36;
            results_Column36.Width = 55;
            results_Column37.Header.VisiblePosition = 35;
            results_Column37.Hidden = true;
            results_Column38.Header.VisiblePosition = 37;
            results_Column38.Hidden = true;
            results_Column39.Header.VisiblePosition = 38;
            results_Column39.Hidden = true;
            results_Column40.Header.VisiblePosition = 39;
            results_Column40.Hidden = true;
            results_Column41.Header.VisiblePosition = 40;
            results_Column41.Hidden = true;
            results_Column42.Header.VisiblePosition = 41;
            results_Column42.Hidden = true;
            results_Column43.Header.VisiblePosition = 42;
            results_Column43.Hidden = true;
            results_Column44.Header.VisiblePosition = 43;
            results_Column44.Hidden = true;
            results_Column45.Header.VisiblePosition = 44;
            results_Column45.Hidden = true;
            results_Column46.Header.VisiblePosition = 45;
            results_Column46.Hidden = true;
            results_Column47.Header.VisiblePosition = 46;
            results_Column47.Hidden = true;
            results_Column48.Header.VisiblePosition = 47;
            results_Column48.Hidden = true;
            results_Column49.Header.VisiblePosition = 48;
            results_Column49.Hidden = true;
            results_Column50.Header.VisiblePosition = 49;
            results_Column50.Hidden = true;
            results_Column51.Header.VisiblePosition = 50;
            results_Column51.Hidden = true;
            results_Column52.Header.VisiblePosition = 51;
            results_Column52.Hidden = true;
            results_Column53.Header.VisiblePosition = 52;
            results_Column53.Hidden = true;
            results_Column54.Header.VisiblePosition = 53;
            results_Column54.Hidden = true;
            results_Column55.Header.VisiblePosition = 54;
            results_Column55.Hidden = true;
            results_Column56.Header.VisiblePosition = 55;
            results_Column56.Hidden = true;
            results_Column57.Header.VisiblePosition = 56;
            results_Column57.Hidden = true;
            results_Column58.Header.VisiblePosition = 57;
            results_Column58.Hidden = true;
            results_Column59.Header.VisiblePosition = 58;
            results_Column59.Hidden = true;
            results_Column60.Header.VisiblePosition = 59;
            results_Column60.Hidden = true;
            results_Column61.Header.VisiblePosition = 60;
            results_Column61.Hidden = true;
            results_Column62.Header.VisiblePosition = 61;
            results_Column62.Hidden = true;
            results_Column63.Header.VisiblePosition = 62;
            results_Column63.Hidden = true;
            results_Column64.Header.VisiblePosition = 63;
            results_Column64.Hidden = true;
            results_Column65.Header.VisiblePosition = 64;
            results_Column65.Hidden = true;
            results_Column66.Header.VisiblePosition = 65;
            results_Column66.Hidden = true;
            results_Column67.Header.Caption = "Trạng thái";
            results_Column67.Header.VisiblePosition = 66;
            results_Band0.Columns.AddRange(new object[] {
            results_Column1,
            results_Column2,
            results_Column3,
            results_Column4,
            results_Column5,
            results_Column6,
            results_Column7,
            results_Column8,
            results_Column9,
            results_Column10,
            results_Column11,
            results_Column12,
            results_Column13,
            results_Column14,
            results_Column15,
            results_Column16,
            results_Column17,
            results_Column18,
            results_Column19,
            results_Column20,
            results_Column21,
            results_Column22,
            results_Column23,
            results_Column24,
            results_Column25,
            results_Column26,
            results_Column27,
            results_Column28,
            results_Column29,
            results_Column30,
            results_Column31,
            results_Column32,
            results_Column33,
            results_Column34,
            results_Column35,
            results_Column36,
            results_Column37,
            results_Column38,
            results_Column39,
            results_Column40,
            results_Column41,
            results_Column42,
            results_Column43,
            results_Column44,
            results_Column45,
            results_Column46,
            results_Column47,
            results_Column48,
            results_Column49,
            results_Column50,
            results_Column51,
            results_Column52,
            results_Column53,
            results_Column54,
            results_Column55,
            results_Column56,
            results_Column57,
            results_Column58,
            results_Column59,
            results_Column60,
            results_Column61,
            results_Column62,
            results_Column63,
            results_Column64,
            results_Column65,
            results_Column66,
            results_Column67});
            results_Band0.GroupHeadersVisible = false;
            this.gr_lke.DisplayLayout.BandsSerializer.Add(results_Band0);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance122.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance122.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance122.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance122.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance122;
            appearance124.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance124;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance125.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance125.BackColor2 = System.Drawing.SystemColors.Control;
            appearance125.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance125.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance125;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance128.BackColor = System.Drawing.SystemColors.Window;
            appearance128.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance128;
            appearance129.BackColor = System.Drawing.SystemColors.Highlight;
            appearance129.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance129;
            this.gr_lke.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance123.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance123;
            appearance126.BorderColor = System.Drawing.Color.Silver;
            appearance126.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance126;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance127.BackColor = System.Drawing.SystemColors.Control;
            appearance127.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance127.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance127.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance127.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance127;
            appearance130.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance130;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance131.BackColor = System.Drawing.SystemColors.Window;
            appearance131.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance131;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance132.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance132;
            this.gr_lke.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(4, 35);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(1046, 318);
            this.gr_lke.TabIndex = 57;
            this.gr_lke.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gr_lke_InitializeLayout);
            this.gr_lke.AfterRowActivate += new System.EventHandler(this.gr_lke_AfterRowActivate);
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown_1);
            this.gr_lke.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyUp);
            this.gr_header.DataSource = this.ultraDataSource4;
            ultraGridColumn61.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn61.Header.Caption = "Số ID";
            ultraGridColumn61.Header.VisiblePosition = 0;
            ultraGridColumn61.Hidden = true;
            ultraGridColumn61.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn61.Width = 50;
            ultraGridColumn62.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn62.Header.Caption = "Mã CH";
            ultraGridColumn62.Header.VisiblePosition = 1;
            ultraGridColumn62.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn62.Width = 60;
            ultraGridColumn63.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn63.Header.Caption = "Tổng bill";
            ultraGridColumn63.Header.VisiblePosition = 2;
            ultraGridColumn63.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn63.Width = 80;
            ultraGridColumn64.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn64.Header.Caption = "Số Kiện";
            ultraGridColumn64.Header.VisiblePosition = 3;
            ultraGridColumn64.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn64.Width = 70;
            ultraGridColumn65.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn65.Header.Caption = "Tổng cước";
            ultraGridColumn65.Header.VisiblePosition = 4;
            ultraGridColumn65.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn65.Width = 50;
            ultraGridBand12.Columns.AddRange(new object[] {
            ultraGridColumn61,
            ultraGridColumn62,
            ultraGridColumn63,
            ultraGridColumn64,
            ultraGridColumn65});
            ultraGridBand12.GroupHeadersVisible = false;
            this.gr_header.DisplayLayout.BandsSerializer.Add(ultraGridBand12);
            this.gr_header.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_header.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_header.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_header.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_header.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_header.DisplayLayout.MaxRowScrollRegions = 1;
            this.gr_header.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_header.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_header.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_header.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_header.DisplayLayout.Override.CellPadding = 0;
            this.gr_header.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_header.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gr_header.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gr_header.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_header.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_header.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gr_header.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gr_header.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_header.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_header.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gr_header.Location = new System.Drawing.Point(1050, 35);
            this.gr_header.Name = "gr_header";
            this.gr_header.Size = new System.Drawing.Size(400, 318);
            this.gr_header.TabIndex = 58;
            this.gr_header.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gr_header_InitializeLayout);
            this.gr_header.AfterRowActivate += new System.EventHandler(this.gr_header_AfterRowActivate);
            this.gr_header.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_header_ClickCell);
            this.gr_header.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_header_KeyDown_1);
            this.gr_header.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gr_header_KeyUp);
            this.ultraDataSource4.Band.Columns.AddRange(new object[] {
            ultraDataColumn71,
            ultraDataColumn72,
            ultraDataColumn73,
            ultraDataColumn74,
            ultraDataColumn75});
            this.button1.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(1204, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 22);
            this.button1.TabIndex = 55;
            this.button1.Text = "File điểm rớt";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.nut3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.nut3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nut3.Location = new System.Drawing.Point(1058, 3);
            this.nut3.Name = "nut3";
            this.nut3.Size = new System.Drawing.Size(142, 25);
            this.nut3.TabIndex = 54;
            this.nut3.Text = "Nhập điểm rớt";
            this.nut3.Click += new System.EventHandler(this.nut3_Click);
            this.nut2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.nut2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nut2.Location = new System.Drawing.Point(808, 4);
            this.nut2.Name = "nut2";
            this.nut2.Size = new System.Drawing.Size(135, 25);
            this.nut2.TabIndex = 52;
            this.nut2.Text = "Nhập excel";
            this.nut2.Click += new System.EventHandler(this.nut2_Click);
            this.nut1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.nut1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nut1.Location = new System.Drawing.Point(673, 3);
            this.nut1.Name = "nut1";
            this.nut1.Size = new System.Drawing.Size(129, 25);
            this.nut1.TabIndex = 51;
            this.nut1.Text = "Ghép chuyến";
            this.nut1.Click += new System.EventHandler(this.nut1_Click);
            this.btn_mau.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_mau.Location = new System.Drawing.Point(949, 6);
            this.btn_mau.Name = "btn_mau";
            this.btn_mau.Size = new System.Drawing.Size(74, 21);
            this.btn_mau.TabIndex = 53;
            this.btn_mau.Text = "File Mẫ&u";
            this.btn_mau.UseVisualStyleBackColor = true;
            this.btn_mau.Click += new System.EventHandler(this.btn_mau_Click);
            this.kem_nguoi.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.kem_nguoi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem15.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem15.DataValue = "0";
            valueListItem15.DisplayText = "Không";
            valueListItem16.DataValue = "1";
            valueListItem16.DisplayText = "Có ";
            this.kem_nguoi.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem15,
            valueListItem16});
            this.kem_nguoi.kieu = null;
            this.kem_nguoi.Location = new System.Drawing.Point(1123, 216);
            this.kem_nguoi.Name = "kem_nguoi";
            this.kem_nguoi.Size = new System.Drawing.Size(128, 25);
            this.kem_nguoi.TabIndex = 16;
            this.kem_nguoi.ten = "";
            this.kem_nguoi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kem_nguoi_KeyDown);
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(898, 223);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 14);
            this.label12.TabIndex = 445;
            this.label12.Text = "Kỳ thuê";
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(1065, 221);
            this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(59, 14);
            this.label34.TabIndex = 447;
            this.label34.Text = "Kèm người";
            this.label34.Click += new System.EventHandler(this.label34_Click);
            this.ky_thue.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ky_thue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem17.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem17.DataValue = "0";
            valueListItem17.DisplayText = "Chuyến";
            valueListItem18.DataValue = "6";
            valueListItem18.DisplayText = "Chuyến chiều";
            valueListItem19.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem19.DataValue = "1";
            valueListItem19.DisplayText = "nửa ngày";
            valueListItem20.DataValue = "2";
            valueListItem20.DisplayText = "Cả ngày";
            valueListItem21.DataValue = "3";
            valueListItem21.DisplayText = "Tuần";
            valueListItem22.DataValue = "4";
            valueListItem22.DisplayText = "Tháng";
            valueListItem23.DataValue = "5";
            valueListItem23.DisplayText = "Năm";
            this.ky_thue.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20,
            valueListItem21,
            valueListItem22,
            valueListItem23});
            this.ky_thue.kieu = null;
            this.ky_thue.Location = new System.Drawing.Point(961, 218);
            this.ky_thue.Name = "ky_thue";
            this.ky_thue.Size = new System.Drawing.Size(95, 25);
            this.ky_thue.TabIndex = 15;
            this.ky_thue.ten = "";
            this.ky_thue.ValueChanged += new System.EventHandler(this.ky_thue_ValueChanged);
            this.ky_thue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ky_thue_KeyDown);
            this.bien_xe.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.bien_xe.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance133.BackColor = System.Drawing.SystemColors.Window;
            appearance133.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.bien_xe.DisplayLayout.Appearance = appearance133;
            this.bien_xe.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.bien_xe.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance134.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance134.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance134.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance134.BorderColor = System.Drawing.SystemColors.Window;
            this.bien_xe.DisplayLayout.GroupByBox.Appearance = appearance134;
            appearance135.ForeColor = System.Drawing.SystemColors.GrayText;
            this.bien_xe.DisplayLayout.GroupByBox.BandLabelAppearance = appearance135;
            this.bien_xe.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance136.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance136.BackColor2 = System.Drawing.SystemColors.Control;
            appearance136.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance136.ForeColor = System.Drawing.SystemColors.GrayText;
            this.bien_xe.DisplayLayout.GroupByBox.PromptAppearance = appearance136;
            this.bien_xe.DisplayLayout.MaxColScrollRegions = 1;
            this.bien_xe.DisplayLayout.MaxRowScrollRegions = 1;
            appearance137.BackColor = System.Drawing.SystemColors.Window;
            appearance137.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bien_xe.DisplayLayout.Override.ActiveCellAppearance = appearance137;
            appearance138.BackColor = System.Drawing.SystemColors.Highlight;
            appearance138.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.bien_xe.DisplayLayout.Override.ActiveRowAppearance = appearance138;
            this.bien_xe.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.bien_xe.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance139.BackColor = System.Drawing.SystemColors.Window;
            this.bien_xe.DisplayLayout.Override.CardAreaAppearance = appearance139;
            appearance140.BorderColor = System.Drawing.Color.Silver;
            appearance140.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.bien_xe.DisplayLayout.Override.CellAppearance = appearance140;
            this.bien_xe.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.bien_xe.DisplayLayout.Override.CellPadding = 0;
            appearance141.BackColor = System.Drawing.SystemColors.Control;
            appearance141.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance141.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance141.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance141.BorderColor = System.Drawing.SystemColors.Window;
            this.bien_xe.DisplayLayout.Override.GroupByRowAppearance = appearance141;
            appearance142.TextHAlignAsString = "Left";
            this.bien_xe.DisplayLayout.Override.HeaderAppearance = appearance142;
            this.bien_xe.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.bien_xe.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance143.BackColor = System.Drawing.SystemColors.Window;
            appearance143.BorderColor = System.Drawing.Color.Silver;
            this.bien_xe.DisplayLayout.Override.RowAppearance = appearance143;
            this.bien_xe.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance144.BackColor = System.Drawing.SystemColors.ControlLight;
            this.bien_xe.DisplayLayout.Override.TemplateAddRowAppearance = appearance144;
            this.bien_xe.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.bien_xe.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.bien_xe.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.bien_xe.kieu = null;
            this.bien_xe.Location = new System.Drawing.Point(59, 149);
            this.bien_xe.Name = "bien_xe";
            this.bien_xe.Size = new System.Drawing.Size(94, 22);
            this.bien_xe.TabIndex = 12;
            this.bien_xe.ten = "";
            this.bien_xe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bien_xe_KeyDown);
            this.bien_xe.Leave += new System.EventHandler(this.bien_xe_Leave);
            appearance145.ForeColor = System.Drawing.Color.MediumBlue;
            appearance145.TextHAlignAsString = "Center";
            this.ma1.Appearance = appearance145;
            this.ma1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma1.f_sht_tkhao = "";
            this.ma1.f_tkhao = "";
            this.ma1.gchu = "";
            this.ma1.kt_loc = "/:";
            this.ma1.ktra = "";
            this.ma1.lke = "";
            this.ma1.Location = new System.Drawing.Point(659, 305);
            this.ma1.Name = "ma1";
            this.ma1.Size = new System.Drawing.Size(45, 21);
        }
    }
}
