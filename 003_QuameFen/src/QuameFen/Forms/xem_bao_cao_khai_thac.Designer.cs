namespace QuameFen.Forms
{
    partial class xem_bao_cao_khai_thac
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart3()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand band0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_kt_di");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_dk_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_kt_di");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_bphat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_bphat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_nnhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu_kt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tt_phat");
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn40 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn42 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn43 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn44 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn45 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn46 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn47 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn48 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_kt_di");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn49 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_dk_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn50 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn51 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn52 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nsd_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn53 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn54 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn55 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_kt_di");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn56 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_bphat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn57 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_bphat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn58 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn59 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nnhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn60 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn61 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu_kt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn62 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tt_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn63 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn64 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn65 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn66 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn67 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn68 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn69 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn70 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn71 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_kt_di");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn72 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("trang_thai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn73 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_dk_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn74 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn75 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn76 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_kt_di");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn77 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_bphat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn78 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_bphat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn79 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvi_kt_di");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn80 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_cn_kt_di");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn81 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_kt_di_cn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn82 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_dk_den_cn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn83 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dntt");
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand band1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_bp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_kt_di");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trang_thai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_dk_den");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_kt_di");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_bphat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_bphat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvi_kt_di");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_cn_kt_di");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_kt_di_cn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_dk_den_cn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dntt");
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn84 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn85 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn86 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn87 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn88 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ly_do");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn89 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn90 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn91 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn92 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn93 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthoai_nhan");
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand band2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ly_do");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthoai_nhan");
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn94 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn95 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn96 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn97 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn98 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn99 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn100 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn101 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn102 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nnhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn103 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dien_thoai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn104 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn105 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn106 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn107 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("trang_thai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn108 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn109 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nguoi_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn110 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn111 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_nkho");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn112 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nkho");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn113 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nsd_nkho");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn114 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_bta_xn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn115 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_bc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn116 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn117 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn118 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngan_hang");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn119 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tk_nh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn120 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("chu_khoan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn121 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn122 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_bc_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn123 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("thanh_toan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn124 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghichu_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn125 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tgian_phat");
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn1.Header).VisiblePosition = 0;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn1.Width = 41;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn2.Header).Caption = "Ngày gửi";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn2.Header).VisiblePosition = 1;
            ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn2.Width = 72;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn3.Header).Caption = "Số bill";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn3.Header).VisiblePosition = 3;
            ultraGridColumn3.Width = 120;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn4.Header).Caption = "Đối tác";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn4.Header).VisiblePosition = 11;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn5.Header).Caption = "Nghiệp vụ";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn5.Header).VisiblePosition = 4;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn6.Header).Caption = "Mã KH";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn6.Header).VisiblePosition = 5;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn7.Header).Caption = "K.Lượng";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn7.Header).VisiblePosition = 6;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn8.Header).Caption = "Nơi đến";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn8.Header).VisiblePosition = 7;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn9.Header).Caption = "Ngày kê đi";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn9.Header).VisiblePosition = 9;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn10.Header).Caption = "Ngày dự kiến đến";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn10.Header).VisiblePosition = 14;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn11.Header).Caption = "Ngày chi nhánh nhận";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn11.Header).VisiblePosition = 15;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn12.Header).Caption = "Giờ nhận";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn12.Header).VisiblePosition = 16;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn13.Header).Caption = "Nhân viên nhận";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn13.Header).VisiblePosition = 17;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn14.Header).Caption = "Ghi chú nhận gửi";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn14.Header).VisiblePosition = 22;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn15.Header).Caption = "Giờ gửi";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn15.Header).VisiblePosition = 2;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn16.Header).Caption = "Giờ kê đi";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn16.Header).VisiblePosition = 10;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn17.Header).Caption = "Ngày báo phát";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn17.Header).VisiblePosition = 19;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn18.Header).Caption = "Giờ báo phát";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn18.Header).VisiblePosition = 20;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn19.Header).Caption = "Bill Đ.tác";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn19.Header).VisiblePosition = 12;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn20.Header).Caption = "Người nhận";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn20.Header).VisiblePosition = 18;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn21.Header).Caption = "Địa chỉ";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn21.Header).VisiblePosition = 8;
            ultraGridColumn21.Width = 200;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn22.Header).Caption = "Ghi chú k.thác";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn22.Header).VisiblePosition = 21;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn23.Header).Caption = "Trạng thái";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn23.Header).VisiblePosition = 13;
            band0.Columns.AddRange(new object[] {
            ultraGridColumn1,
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
            ultraGridColumn23});
            this.gr_den_di_ct.DisplayLayout.BandsSerializer.Add(band0);
            this.gr_den_di_ct.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_den_di_ct.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_den_di_ct.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance48.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_den_di_ct.DisplayLayout.GroupByBox.Appearance = appearance48;
            appearance49.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_den_di_ct.DisplayLayout.GroupByBox.BandLabelAppearance = appearance49;
            this.gr_den_di_ct.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance50.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance50.BackColor2 = System.Drawing.SystemColors.Control;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_den_di_ct.DisplayLayout.GroupByBox.PromptAppearance = appearance50;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_den_di_ct.DisplayLayout.Override.ActiveCellAppearance = appearance51;
            appearance52.BackColor = System.Drawing.SystemColors.Highlight;
            appearance52.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_den_di_ct.DisplayLayout.Override.ActiveRowAppearance = appearance52;
            this.gr_den_di_ct.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_den_di_ct.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            this.gr_den_di_ct.DisplayLayout.Override.CardAreaAppearance = appearance53;
            appearance54.BorderColor = System.Drawing.Color.Silver;
            appearance54.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_den_di_ct.DisplayLayout.Override.CellAppearance = appearance54;
            this.gr_den_di_ct.DisplayLayout.Override.CellPadding = 0;
            appearance55.BackColor = System.Drawing.SystemColors.Control;
            appearance55.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance55.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance55.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_den_di_ct.DisplayLayout.Override.GroupByRowAppearance = appearance55;
            appearance56.TextHAlignAsString = "Left";
            this.gr_den_di_ct.DisplayLayout.Override.HeaderAppearance = appearance56;
            this.gr_den_di_ct.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.BorderColor = System.Drawing.Color.Silver;
            this.gr_den_di_ct.DisplayLayout.Override.RowAppearance = appearance57;
            appearance58.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_den_di_ct.DisplayLayout.Override.TemplateAddRowAppearance = appearance58;
            this.gr_den_di_ct.Location = new System.Drawing.Point(-6, 197);
            this.gr_den_di_ct.Name = "gr_den_di_ct";
            this.gr_den_di_ct.Size = new System.Drawing.Size(1340, 405);
            this.gr_den_di_ct.TabIndex = 196;
            this.gr_den_di_ct.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_den_di_ct.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            ultraDataSource5.Band.Columns.AddRange(new object[] {
            ultraDataColumn40,
            ultraDataColumn41,
            ultraDataColumn42,
            ultraDataColumn43,
            ultraDataColumn44,
            ultraDataColumn45,
            ultraDataColumn46,
            ultraDataColumn47,
            ultraDataColumn48,
            ultraDataColumn49,
            ultraDataColumn50,
            ultraDataColumn51,
            ultraDataColumn52,
            ultraDataColumn53,
            ultraDataColumn54,
            ultraDataColumn55,
            ultraDataColumn56,
            ultraDataColumn57,
            ultraDataColumn58,
            ultraDataColumn59,
            ultraDataColumn60,
            ultraDataColumn61,
            ultraDataColumn62});
            ultraDataSource5.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            ultraDataSource6.Band.Columns.AddRange(new object[] {
            ultraDataColumn63,
            ultraDataColumn64,
            ultraDataColumn65,
            ultraDataColumn66,
            ultraDataColumn67,
            ultraDataColumn68,
            ultraDataColumn69,
            ultraDataColumn70,
            ultraDataColumn71,
            ultraDataColumn72,
            ultraDataColumn73,
            ultraDataColumn74,
            ultraDataColumn75,
            ultraDataColumn76,
            ultraDataColumn77,
            ultraDataColumn78,
            ultraDataColumn79,
            ultraDataColumn80,
            ultraDataColumn81,
            ultraDataColumn82,
            ultraDataColumn83});
            ultraDataSource6.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            this.gr_sl_xn_den_ct.DataSource = ultraDataSource6;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_sl_xn_den_ct.DisplayLayout.Appearance = appearance59;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn24.Header).VisiblePosition = 0;
            ultraGridColumn24.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn24.Width = 41;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn25.Header).Caption = "Ngày nhận";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn25.Header).VisiblePosition = 9;
            ultraGridColumn25.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn25.Width = 72;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn26.Header).Caption = "Số bill";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn26.Header).VisiblePosition = 2;
            ultraGridColumn26.Width = 120;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn27.Header).Caption = "Đối tác";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn27.Header).VisiblePosition = 16;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn28.Header).Caption = "Nghiệp vụ";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn28.Header).VisiblePosition = 3;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn29.Header).Caption = "Mã KH";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn29.Header).VisiblePosition = 12;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn30.Header).Caption = "K.Lượng";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn30.Header).VisiblePosition = 4;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn31.Header).Caption = "Nơi đến";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn31.Header).VisiblePosition = 13;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn32.Header).Caption = "Ngày khai thác đi";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn32.Header).VisiblePosition = 14;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn33.Header).Caption = "Trạng thái";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn33.Header).VisiblePosition = 17;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn34.Header).VisiblePosition = 10;
            ultraGridColumn34.Hidden = true;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn35.Header).Caption = "Ghi chú";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn35.Header).VisiblePosition = 20;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn36.Header).Caption = "Giờ nhận";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn36.Header).VisiblePosition = 11;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn37.Header).Caption = "Giờ khai thác đi";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn37.Header).VisiblePosition = 15;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn38.Header).Caption = "Ngày báo phát";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn38.Header).VisiblePosition = 18;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn39.Header).Caption = "Giờ báo phát";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn39.Header).VisiblePosition = 19;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn40.Header).Caption = "Chi nhánh khai thác đi";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn40.Header).VisiblePosition = 1;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn41.Header).Caption = "Ngày chi nhánh khai thác đi";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn41.Header).VisiblePosition = 6;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn42.Header).Caption = "Giờ  đi";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn42.Header).VisiblePosition = 7;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn43.Header).Caption = "Ngày dự kiến đến";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn43.Header).VisiblePosition = 8;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn44.Header).Caption = "Tiền thu hộ";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn44.Header).VisiblePosition = 5;
            band1.Columns.AddRange(new object[] {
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
            ultraGridColumn44});
            this.gr_sl_xn_den_ct.DisplayLayout.BandsSerializer.Add(band1);
            this.gr_sl_xn_den_ct.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_sl_xn_den_ct.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_sl_xn_den_ct.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance60.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance60.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance60.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance60.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_sl_xn_den_ct.DisplayLayout.GroupByBox.Appearance = appearance60;
            appearance61.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_sl_xn_den_ct.DisplayLayout.GroupByBox.BandLabelAppearance = appearance61;
            this.gr_sl_xn_den_ct.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance62.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance62.BackColor2 = System.Drawing.SystemColors.Control;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance62.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_sl_xn_den_ct.DisplayLayout.GroupByBox.PromptAppearance = appearance62;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            appearance63.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.ActiveCellAppearance = appearance63;
            appearance64.BackColor = System.Drawing.SystemColors.Highlight;
            appearance64.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.ActiveRowAppearance = appearance64;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.CardAreaAppearance = appearance65;
            appearance66.BorderColor = System.Drawing.Color.Silver;
            appearance66.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.CellAppearance = appearance66;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.CellPadding = 0;
            appearance67.BackColor = System.Drawing.SystemColors.Control;
            appearance67.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance67.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance67.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance67.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.GroupByRowAppearance = appearance67;
            appearance68.TextHAlignAsString = "Left";
            this.gr_sl_xn_den_ct.DisplayLayout.Override.HeaderAppearance = appearance68;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance69.BackColor = System.Drawing.SystemColors.Window;
            appearance69.BorderColor = System.Drawing.Color.Silver;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.RowAppearance = appearance69;
            appearance70.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.TemplateAddRowAppearance = appearance70;
            this.gr_sl_xn_den_ct.Location = new System.Drawing.Point(-4, 192);
            this.gr_sl_xn_den_ct.Name = "gr_sl_xn_den_ct";
            this.gr_sl_xn_den_ct.Size = new System.Drawing.Size(1338, 426);
            this.gr_sl_xn_den_ct.TabIndex = 197;
            this.gr_sl_xn_den_ct.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_sl_xn_den_ct.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            ultraDataSource7.Band.Columns.AddRange(new object[] {
            ultraDataColumn84,
            ultraDataColumn85,
            ultraDataColumn86,
            ultraDataColumn87,
            ultraDataColumn88,
            ultraDataColumn89,
            ultraDataColumn90,
            ultraDataColumn91,
            ultraDataColumn92,
            ultraDataColumn93});
            ultraDataSource7.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            this.gr_bke_hoan.DataSource = ultraDataSource7;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_bke_hoan.DisplayLayout.Appearance = appearance71;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn45.Header).VisiblePosition = 0;
            ultraGridColumn45.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn45.Width = 41;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn46.Header).Caption = "Số vận đơn";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn46.Header).VisiblePosition = 2;
            ultraGridColumn46.Width = 120;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn47.Header).Caption = "K.Lượng";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn47.Header).VisiblePosition = 4;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn48.Header).Caption = "Nơi đến";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn48.Header).VisiblePosition = 5;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn49.Header).Caption = "Lý do hoàn";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn49.Header).VisiblePosition = 9;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn50.Header).Caption = "Mã KH";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn50.Header).VisiblePosition = 3;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn51.Header).Caption = "Ngày gửi";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn51.Header).VisiblePosition = 1;
            ultraGridColumn51.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn51.Width = 72;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn52.Header).Caption = "Địa chỉ";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn52.Header).VisiblePosition = 6;
            ultraGridColumn52.Width = 200;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn53.Header).Caption = "Tên người nhận";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn53.Header).VisiblePosition = 7;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn54.Header).Caption = "Điện thoại";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn54.Header).VisiblePosition = 8;
            band2.Columns.AddRange(new object[] {
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54});
            this.gr_bke_hoan.DisplayLayout.BandsSerializer.Add(band2);
            this.gr_bke_hoan.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_bke_hoan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_bke_hoan.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance72.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance72.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance72.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance72.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bke_hoan.DisplayLayout.GroupByBox.Appearance = appearance72;
            appearance73.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bke_hoan.DisplayLayout.GroupByBox.BandLabelAppearance = appearance73;
            this.gr_bke_hoan.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance74.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance74.BackColor2 = System.Drawing.SystemColors.Control;
            appearance74.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance74.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bke_hoan.DisplayLayout.GroupByBox.PromptAppearance = appearance74;
            appearance75.BackColor = System.Drawing.SystemColors.Window;
            appearance75.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_bke_hoan.DisplayLayout.Override.ActiveCellAppearance = appearance75;
            appearance76.BackColor = System.Drawing.SystemColors.Highlight;
            appearance76.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_bke_hoan.DisplayLayout.Override.ActiveRowAppearance = appearance76;
            this.gr_bke_hoan.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_bke_hoan.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            this.gr_bke_hoan.DisplayLayout.Override.CardAreaAppearance = appearance77;
            appearance78.BorderColor = System.Drawing.Color.Silver;
            appearance78.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_bke_hoan.DisplayLayout.Override.CellAppearance = appearance78;
            this.gr_bke_hoan.DisplayLayout.Override.CellPadding = 0;
            appearance79.BackColor = System.Drawing.SystemColors.Control;
            appearance79.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance79.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance79.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance79.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bke_hoan.DisplayLayout.Override.GroupByRowAppearance = appearance79;
            appearance80.TextHAlignAsString = "Left";
            this.gr_bke_hoan.DisplayLayout.Override.HeaderAppearance = appearance80;
            this.gr_bke_hoan.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance81.BackColor = System.Drawing.SystemColors.Window;
            appearance81.BorderColor = System.Drawing.Color.Silver;
            this.gr_bke_hoan.DisplayLayout.Override.RowAppearance = appearance81;
            appearance82.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_bke_hoan.DisplayLayout.Override.TemplateAddRowAppearance = appearance82;
            this.gr_bke_hoan.Location = new System.Drawing.Point(-6, 192);
            this.gr_bke_hoan.Name = "gr_bke_hoan";
            this.gr_bke_hoan.Size = new System.Drawing.Size(1095, 421);
            this.gr_bke_hoan.TabIndex = 198;
            this.gr_bke_hoan.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_bke_hoan.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            ultraDataSource8.Band.Columns.AddRange(new object[] {
            ultraDataColumn94,
            ultraDataColumn95,
            ultraDataColumn96,
            ultraDataColumn97,
            ultraDataColumn98,
            ultraDataColumn99,
            ultraDataColumn100,
            ultraDataColumn101,
            ultraDataColumn102,
            ultraDataColumn103,
            ultraDataColumn104,
            ultraDataColumn105,
            ultraDataColumn106,
            ultraDataColumn107,
            ultraDataColumn108,
            ultraDataColumn109,
            ultraDataColumn110,
            ultraDataColumn111,
            ultraDataColumn112,
            ultraDataColumn113,
            ultraDataColumn114,
            ultraDataColumn115,
            ultraDataColumn116,
            ultraDataColumn117,
            ultraDataColumn118,
            ultraDataColumn119,
            ultraDataColumn120,
            ultraDataColumn121,
            ultraDataColumn122,
            ultraDataColumn123,
            ultraDataColumn124,
            ultraDataColumn125});
            ultraDataSource8.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            this.gr_tt_bill.DataSource = ultraDataSource8;
            appearance83.BackColor = System.Drawing.SystemColors.Window;
            appearance83.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_tt_bill.DisplayLayout.Appearance = appearance83;
        }

        #endregion
    }
}
