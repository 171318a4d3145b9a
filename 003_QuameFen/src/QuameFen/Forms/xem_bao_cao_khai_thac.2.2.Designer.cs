namespace QuameFen.Forms
{
    partial class xem_bao_cao_khai_thac
    {
        private void InitializeComponentPart3()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn87 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn88 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn89 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn90 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn91 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn92 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn93 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn94 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn95 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_kt_di");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn96 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_dk_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn97 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn98 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn99 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nsd_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn100 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn101 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn102 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_kt_di");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn103 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_bphat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn104 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_bphat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn105 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn106 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nnhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn107 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn108 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu_kt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn109 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tt_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn110 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn111 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn112 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn113 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn114 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn115 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn116 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn117 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn118 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_kt_di");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn119 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("trang_thai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn120 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_dk_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn121 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn122 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn123 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_kt_di");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn124 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_bphat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn125 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_bphat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn126 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvi_kt_di");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn127 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_cn_kt_di");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn128 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_kt_di_cn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn129 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_dk_den_cn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn130 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dntt");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn131 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn132 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn133 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn134 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn135 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ly_do");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn136 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn137 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn138 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn139 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn140 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthoai_nhan");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn141 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn142 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn143 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn144 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn145 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn146 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn147 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn148 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn149 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nnhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn150 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dien_thoai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn151 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn152 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn153 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn154 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("trang_thai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn155 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn156 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nguoi_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn157 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn158 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_nkho");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn159 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nkho");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn160 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nsd_nkho");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn161 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_bta_xn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn162 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_bc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn163 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn164 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn165 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngan_hang");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn166 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tk_nh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn167 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("chu_khoan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn168 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn169 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_bc_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn170 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("thanh_toan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn171 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghichu_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn172 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tgian_phat");
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            //
            // gr_den_di_ct
            //
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn1.Width = 41;
            ultraGridColumn2.Header.Caption = "Ngày gửi";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn2.Width = 72;
            ultraGridColumn3.Header.Caption = "Số bill";
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Width = 120;
            ultraGridColumn4.Header.Caption = "Đối tác";
            ultraGridColumn4.Header.VisiblePosition = 11;
            ultraGridColumn5.Header.Caption = "Nghiệp vụ";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn6.Header.Caption = "Mã KH";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn7.Header.Caption = "K.Lượng";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn8.Header.Caption = "Nơi đến";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn9.Header.Caption = "Ngày kê đi";
            ultraGridColumn9.Header.VisiblePosition = 9;
            ultraGridColumn10.Header.Caption = "Ngày dự kiến đến";
            ultraGridColumn10.Header.VisiblePosition = 14;
            ultraGridColumn11.Header.Caption = "Ngày chi nhánh nhận";
            ultraGridColumn11.Header.VisiblePosition = 15;
            ultraGridColumn12.Header.Caption = "Giờ nhận";
            ultraGridColumn12.Header.VisiblePosition = 16;
            ultraGridColumn13.Header.Caption = "Nhân viên nhận";
            ultraGridColumn13.Header.VisiblePosition = 17;
            ultraGridColumn14.Header.Caption = "Ghi chú nhận gửi";
            ultraGridColumn14.Header.VisiblePosition = 22;
            ultraGridColumn15.Header.Caption = "Giờ gửi";
            ultraGridColumn15.Header.VisiblePosition = 2;
            ultraGridColumn16.Header.Caption = "Giờ kê đi";
            ultraGridColumn16.Header.VisiblePosition = 10;
            ultraGridColumn17.Header.Caption = "Ngày báo phát";
            ultraGridColumn17.Header.VisiblePosition = 19;
            ultraGridColumn18.Header.Caption = "Giờ báo phát";
            ultraGridColumn18.Header.VisiblePosition = 20;
            ultraGridColumn19.Header.Caption = "Bill Đ.tác";
            ultraGridColumn19.Header.VisiblePosition = 12;
            ultraGridColumn20.Header.Caption = "Người nhận";
            ultraGridColumn20.Header.VisiblePosition = 18;
            ultraGridColumn21.Header.Caption = "Địa chỉ";
            ultraGridColumn21.Header.VisiblePosition = 8;
            ultraGridColumn21.Width = 200;
            ultraGridColumn22.Header.Caption = "Ghi chú k.thác";
            ultraGridColumn22.Header.VisiblePosition = 21;
            ultraGridColumn23.Header.Caption = "Trạng thái";
            ultraGridColumn23.Header.VisiblePosition = 13;
            ultraGridBand3.Columns.AddRange(new object[] {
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
            this.gr_den_di_ct.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gr_den_di_ct.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_den_di_ct.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_den_di_ct.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance20.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_den_di_ct.DisplayLayout.GroupByBox.Appearance = appearance20;
            appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_den_di_ct.DisplayLayout.GroupByBox.BandLabelAppearance = appearance21;
            this.gr_den_di_ct.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance22.BackColor2 = System.Drawing.SystemColors.Control;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_den_di_ct.DisplayLayout.GroupByBox.PromptAppearance = appearance22;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_den_di_ct.DisplayLayout.Override.ActiveCellAppearance = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.Highlight;
            appearance24.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_den_di_ct.DisplayLayout.Override.ActiveRowAppearance = appearance24;
            this.gr_den_di_ct.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_den_di_ct.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            this.gr_den_di_ct.DisplayLayout.Override.CardAreaAppearance = appearance25;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            appearance26.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_den_di_ct.DisplayLayout.Override.CellAppearance = appearance26;
            this.gr_den_di_ct.DisplayLayout.Override.CellPadding = 0;
            appearance27.BackColor = System.Drawing.SystemColors.Control;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_den_di_ct.DisplayLayout.Override.GroupByRowAppearance = appearance27;
            appearance28.TextHAlignAsString = "Left";
            this.gr_den_di_ct.DisplayLayout.Override.HeaderAppearance = appearance28;
            this.gr_den_di_ct.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            this.gr_den_di_ct.DisplayLayout.Override.RowAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_den_di_ct.DisplayLayout.Override.TemplateAddRowAppearance = appearance30;
            this.gr_den_di_ct.Location = new System.Drawing.Point(-6, 197);
            this.gr_den_di_ct.Name = "gr_den_di_ct";
            this.gr_den_di_ct.Size = new System.Drawing.Size(1340, 405);
            this.gr_den_di_ct.TabIndex = 196;
            this.gr_den_di_ct.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_den_di_ct.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // gr_sl_xn_den_ct
            //
            ultraDataSource5.Band.Columns.AddRange(new object[] {
            ultraDataColumn87,
            ultraDataColumn88,
            ultraDataColumn89,
            ultraDataColumn90,
            ultraDataColumn91,
            ultraDataColumn92,
            ultraDataColumn93,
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
            ultraDataColumn109});
            ultraDataSource5.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            ultraDataSource6.Band.Columns.AddRange(new object[] {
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
            ultraDataColumn125,
            ultraDataColumn126,
            ultraDataColumn127,
            ultraDataColumn128,
            ultraDataColumn129,
            ultraDataColumn130});
            ultraDataSource6.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            this.gr_sl_xn_den_ct.DataSource = ultraDataSource6;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_sl_xn_den_ct.DisplayLayout.Appearance = appearance31;
            ultraGridColumn24.Header.VisiblePosition = 0;
            ultraGridColumn24.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn24.Width = 41;
            ultraGridColumn25.Header.Caption = "Ngày nhận";
            ultraGridColumn25.Header.VisiblePosition = 9;
            ultraGridColumn25.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn25.Width = 72;
            ultraGridColumn26.Header.Caption = "Số bill";
            ultraGridColumn26.Header.VisiblePosition = 2;
            ultraGridColumn26.Width = 120;
            ultraGridColumn27.Header.Caption = "Đối tác";
            ultraGridColumn27.Header.VisiblePosition = 16;
            ultraGridColumn28.Header.Caption = "Nghiệp vụ";
            ultraGridColumn28.Header.VisiblePosition = 3;
            ultraGridColumn29.Header.Caption = "Mã KH";
            ultraGridColumn29.Header.VisiblePosition = 12;
            ultraGridColumn30.Header.Caption = "K.Lượng";
            ultraGridColumn30.Header.VisiblePosition = 4;
            ultraGridColumn31.Header.Caption = "Nơi đến";
            ultraGridColumn31.Header.VisiblePosition = 13;
            ultraGridColumn32.Header.Caption = "Ngày khai thác đi";
            ultraGridColumn32.Header.VisiblePosition = 14;
            ultraGridColumn33.Header.Caption = "Trạng thái";
            ultraGridColumn33.Header.VisiblePosition = 17;
            ultraGridColumn34.Header.VisiblePosition = 10;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn35.Header.Caption = "Ghi chú";
            ultraGridColumn35.Header.VisiblePosition = 20;
            ultraGridColumn36.Header.Caption = "Giờ nhận";
            ultraGridColumn36.Header.VisiblePosition = 11;
            ultraGridColumn37.Header.Caption = "Giờ khai thác đi";
            ultraGridColumn37.Header.VisiblePosition = 15;
            ultraGridColumn38.Header.Caption = "Ngày báo phát";
            ultraGridColumn38.Header.VisiblePosition = 18;
            ultraGridColumn39.Header.Caption = "Giờ báo phát";
            ultraGridColumn39.Header.VisiblePosition = 19;
            ultraGridColumn40.Header.Caption = "Chi nhánh khai thác đi";
            ultraGridColumn40.Header.VisiblePosition = 1;
            ultraGridColumn41.Header.Caption = "Ngày chi nhánh khai thác đi";
            ultraGridColumn41.Header.VisiblePosition = 6;
            ultraGridColumn42.Header.Caption = "Giờ  đi";
            ultraGridColumn42.Header.VisiblePosition = 7;
            ultraGridColumn43.Header.Caption = "Ngày dự kiến đến";
            ultraGridColumn43.Header.VisiblePosition = 8;
            ultraGridColumn44.Header.Caption = "Tiền thu hộ";
            ultraGridColumn44.Header.VisiblePosition = 5;
            ultraGridBand4.Columns.AddRange(new object[] {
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
            this.gr_sl_xn_den_ct.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.gr_sl_xn_den_ct.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_sl_xn_den_ct.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_sl_xn_den_ct.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance32.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance32.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance32.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_sl_xn_den_ct.DisplayLayout.GroupByBox.Appearance = appearance32;
            appearance33.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_sl_xn_den_ct.DisplayLayout.GroupByBox.BandLabelAppearance = appearance33;
            this.gr_sl_xn_den_ct.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance34.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance34.BackColor2 = System.Drawing.SystemColors.Control;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance34.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_sl_xn_den_ct.DisplayLayout.GroupByBox.PromptAppearance = appearance34;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.ActiveCellAppearance = appearance35;
            appearance36.BackColor = System.Drawing.SystemColors.Highlight;
            appearance36.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.ActiveRowAppearance = appearance36;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.CardAreaAppearance = appearance37;
            appearance38.BorderColor = System.Drawing.Color.Silver;
            appearance38.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.CellAppearance = appearance38;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.CellPadding = 0;
            appearance39.BackColor = System.Drawing.SystemColors.Control;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.GroupByRowAppearance = appearance39;
            appearance40.TextHAlignAsString = "Left";
            this.gr_sl_xn_den_ct.DisplayLayout.Override.HeaderAppearance = appearance40;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.BorderColor = System.Drawing.Color.Silver;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.RowAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_sl_xn_den_ct.DisplayLayout.Override.TemplateAddRowAppearance = appearance42;
            this.gr_sl_xn_den_ct.Location = new System.Drawing.Point(-4, 192);
            this.gr_sl_xn_den_ct.Name = "gr_sl_xn_den_ct";
            this.gr_sl_xn_den_ct.Size = new System.Drawing.Size(1338, 426);
            this.gr_sl_xn_den_ct.TabIndex = 197;
            this.gr_sl_xn_den_ct.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_sl_xn_den_ct.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // gr_bke_hoan
            //
            ultraDataSource7.Band.Columns.AddRange(new object[] {
            ultraDataColumn131,
            ultraDataColumn132,
            ultraDataColumn133,
            ultraDataColumn134,
            ultraDataColumn135,
            ultraDataColumn136,
            ultraDataColumn137,
            ultraDataColumn138,
            ultraDataColumn139,
            ultraDataColumn140});
            ultraDataSource7.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            this.gr_bke_hoan.DataSource = ultraDataSource7;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            appearance43.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_bke_hoan.DisplayLayout.Appearance = appearance43;
            ultraGridColumn45.Header.VisiblePosition = 0;
            ultraGridColumn45.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn45.Width = 41;
            ultraGridColumn46.Header.Caption = "Số vận đơn";
            ultraGridColumn46.Header.VisiblePosition = 2;
            ultraGridColumn46.Width = 120;
            ultraGridColumn47.Header.Caption = "K.Lượng";
            ultraGridColumn47.Header.VisiblePosition = 4;
            ultraGridColumn48.Header.Caption = "Nơi đến";
            ultraGridColumn48.Header.VisiblePosition = 5;
            ultraGridColumn49.Header.Caption = "Lý do hoàn";
            ultraGridColumn49.Header.VisiblePosition = 9;
            ultraGridColumn50.Header.Caption = "Mã KH";
            ultraGridColumn50.Header.VisiblePosition = 3;
            ultraGridColumn51.Header.Caption = "Ngày gửi";
            ultraGridColumn51.Header.VisiblePosition = 1;
            ultraGridColumn51.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn51.Width = 72;
            ultraGridColumn52.Header.Caption = "Địa chỉ";
            ultraGridColumn52.Header.VisiblePosition = 6;
            ultraGridColumn52.Width = 200;
            ultraGridColumn53.Header.Caption = "Tên người nhận";
            ultraGridColumn53.Header.VisiblePosition = 7;
            ultraGridColumn54.Header.Caption = "Điện thoại";
            ultraGridColumn54.Header.VisiblePosition = 8;
            ultraGridBand5.Columns.AddRange(new object[] {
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
            this.gr_bke_hoan.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.gr_bke_hoan.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_bke_hoan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_bke_hoan.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance44.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance44.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance44.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bke_hoan.DisplayLayout.GroupByBox.Appearance = appearance44;
            appearance45.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bke_hoan.DisplayLayout.GroupByBox.BandLabelAppearance = appearance45;
            this.gr_bke_hoan.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance46.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance46.BackColor2 = System.Drawing.SystemColors.Control;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance46.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bke_hoan.DisplayLayout.GroupByBox.PromptAppearance = appearance46;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_bke_hoan.DisplayLayout.Override.ActiveCellAppearance = appearance47;
            appearance48.BackColor = System.Drawing.SystemColors.Highlight;
            appearance48.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_bke_hoan.DisplayLayout.Override.ActiveRowAppearance = appearance48;
            this.gr_bke_hoan.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_bke_hoan.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            this.gr_bke_hoan.DisplayLayout.Override.CardAreaAppearance = appearance49;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            appearance50.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_bke_hoan.DisplayLayout.Override.CellAppearance = appearance50;
            this.gr_bke_hoan.DisplayLayout.Override.CellPadding = 0;
            appearance51.BackColor = System.Drawing.SystemColors.Control;
            appearance51.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance51.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance51.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bke_hoan.DisplayLayout.Override.GroupByRowAppearance = appearance51;
            appearance52.TextHAlignAsString = "Left";
            this.gr_bke_hoan.DisplayLayout.Override.HeaderAppearance = appearance52;
            this.gr_bke_hoan.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.BorderColor = System.Drawing.Color.Silver;
            this.gr_bke_hoan.DisplayLayout.Override.RowAppearance = appearance53;
            appearance54.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_bke_hoan.DisplayLayout.Override.TemplateAddRowAppearance = appearance54;
            this.gr_bke_hoan.Location = new System.Drawing.Point(-6, 192);
            this.gr_bke_hoan.Name = "gr_bke_hoan";
            this.gr_bke_hoan.Size = new System.Drawing.Size(1095, 421);
            this.gr_bke_hoan.TabIndex = 198;
            this.gr_bke_hoan.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_bke_hoan.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // gr_tt_bill
            //
            ultraDataSource8.Band.Columns.AddRange(new object[] {
            ultraDataColumn141,
            ultraDataColumn142,
            ultraDataColumn143,
            ultraDataColumn144,
            ultraDataColumn145,
            ultraDataColumn146,
            ultraDataColumn147,
            ultraDataColumn148,
            ultraDataColumn149,
            ultraDataColumn150,
            ultraDataColumn151,
            ultraDataColumn152,
            ultraDataColumn153,
            ultraDataColumn154,
            ultraDataColumn155,
            ultraDataColumn156,
            ultraDataColumn157,
            ultraDataColumn158,
            ultraDataColumn159,
            ultraDataColumn160,
            ultraDataColumn161,
            ultraDataColumn162,
            ultraDataColumn163,
            ultraDataColumn164,
            ultraDataColumn165,
            ultraDataColumn166,
            ultraDataColumn167,
            ultraDataColumn168,
            ultraDataColumn169,
            ultraDataColumn170,
            ultraDataColumn171,
            ultraDataColumn172});
            ultraDataSource8.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            this.gr_tt_bill.DataSource = ultraDataSource8;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_tt_bill.DisplayLayout.Appearance = appearance55;
        }
    }
}
