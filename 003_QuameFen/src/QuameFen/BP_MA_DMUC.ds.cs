// Written from fMain's menu lines and each screen's data class in Classes/ (or, without one, the
// list procedure the program already calls through Cthuvien): no file of the program held these
// screens. Each is a short subclass of BP_MA_DMUC.
using Cthuvien;
using QuameFen.Classes;
using System.Data;
namespace QuameFen
{
    /// <summary>Tỷ giá (Cbp_ty_gia), by effective date and currency.</summary>
    public class BP_TYGIA : BP_MA_DMUC
    {
        public BP_TYGIA()
        {
            b_nh = true; b_xoa = true;
            P_KHOI("Tỷ giá", "ngay_adung,ma", "ngay_adung:Ngày áp dụng:D", "ma:Mã ngoại tệ", "tygia:Tỷ giá:N");
        }
        protected override DataTable Fdt_LKE() { return Cbp_ty_gia.Fdt_LKE(); }
        protected override void P_NH() { Cbp_ty_gia.P_NHAP(V("ngay_adung"), V("ma"), N("tygia")); }
        protected override void P_XOA() { Cbp_ty_gia.P_XOA(R("ngay_adung"), R("ma")); }
    }

    /// <summary>The Mã tỷ giá menu line opens the same exchange-rate table.</summary>
    public class BP_MA_TY_GIA : BP_TYGIA
    {
    }

    /// <summary>Mã nước (Cbp_ma_nuoc), by region, code and accounting centre.</summary>
    public class BP_MA_NUOC : BP_MA_DMUC
    {
        public BP_MA_NUOC()
        {
            b_nh = true; b_xoa = true;
            P_KHOI("Mã nước", "ma_vung,ma,ma_ttkt", "ma_vung:Mã vùng", "ma:Mã nước", "ten:Tên nước", "ghichu:Ghi chú", "kiemtra:Kiểm tra", "ma_ttkt:Mã TTKT");
        }
        protected override DataTable Fdt_LKE() { return Cbp_ma_nuoc.P_LKE(); }
        protected override void P_NH() { Cbp_ma_nuoc.P_NHAP(V("ma_vung"), V("ma"), V("ten"), V("ghichu"), V("kiemtra"), V("ma_ttkt")); }
        protected override void P_XOA() { Cbp_ma_nuoc.P_XOA(R("ma_vung"), R("ma"), R("ma_ttkt")); }
    }

    /// <summary>The Mã quốc gia menu line opens the same country table.</summary>
    public class BP_MA_QUOC_GIA : BP_MA_NUOC
    {
    }

    /// <summary>Loại bảng cước: the list the program reads through CPN_MA_LOAI_BCUOC; no data class saves it.</summary>
    public class BP_MA_LOAI_BCUOC : BP_MA_DMUC
    {
        public BP_MA_LOAI_BCUOC()
        {
            P_KHOI("Mã loại bảng cước", "ma", "ma:Mã", "ten:Tên");
        }
        protected override DataTable Fdt_LKE() { return dbsql.Fdt_LKE("CPN_MA_LOAI_BCUOC"); }
    }

    /// <summary>Cước chính trong nước (Cbp_ma_cuoc_tn_chinh), by effective date and code.</summary>
    public class BP_MA_CUOC_TN : BP_MA_DMUC
    {
        public BP_MA_CUOC_TN()
        {
            b_nh = true; b_xoa = true;
            P_KHOI("Danh mục cước chính trong nước", "ngay_adung,ma", "ngay_adung:Ngày áp dụng:D", "ma:Mã", "pt_ma:Phương tiện", "ma_loai:Loại", "kluong_loai:Đơn vị KL", "tren:Trên:N", "den:Đến:N", "cuoc:Cước:N", "kluong_cong:Mỗi tiếp theo:N", "cuoc_cong:Cước tiếp theo:N", "ghichu:Ghi chú");
        }
        protected override DataTable Fdt_LKE() { return Cbp_ma_cuoc_tn_chinh.Fdt_LKE(); }
        protected override void P_NH() { Cbp_ma_cuoc_tn_chinh.P_NHAP(V("ngay_adung"), V("ma"), V("pt_ma"), V("ma_loai"), V("kluong_loai"), N("tren"), N("den"), N("cuoc"), N("kluong_cong"), N("cuoc_cong"), V("ghichu")); }
        protected override void P_XOA() { Cbp_ma_cuoc_tn_chinh.P_XOA(R("ngay_adung"), R("ma")); }
    }

    /// <summary>Người sử dụng: the list CPN_MA_NSD_XEM, deleted through c_htmansd.P_XOA.</summary>
    public class bp_ma_nsd : BP_MA_DMUC
    {
        public bp_ma_nsd()
        {
            b_xoa = true;
            P_KHOI("Mã người sử dụng", "ma", "ma:Mã", "ten:Tên");
        }
        protected override DataTable Fdt_LKE() { return dbsql.Fdt_LKE("CPN_MA_NSD_XEM"); }
        protected override void P_XOA() { c_htmansd.P_XOA(R("ma")); }
    }

    /// <summary>fMain opens this one for unit 120; it is the same user table.</summary>
    public class bp_ma_nsd_120 : bp_ma_nsd
    {
    }

    /// <summary>Tỷ lệ bồi thường (Cbp_ty_le_bt), by effective date, type and code.</summary>
    public class BP_TY_LE_BT : BP_MA_DMUC
    {
        public BP_TY_LE_BT()
        {
            b_nh = true; b_xoa = true;
            P_KHOI("Tỷ lệ bồi thường", "ngay_adung,ma_loai,ma", "ngay_adung:Ngày áp dụng:D", "ma_loai:Mã loại", "ma:Mã", "kluong_loai:Đơn vị KL", "ten:Tên", "tu:Từ:N", "den:Đến:N", "tien:Tiền:N");
        }
        protected override DataTable Fdt_LKE() { return Cbp_ty_le_bt.Fdt_LKE(); }
        protected override void P_NH() { Cbp_ty_le_bt.P_NHAP(V("ngay_adung"), V("ma_loai"), V("ma"), V("kluong_loai"), V("ten"), N("tu"), N("den"), N("tien")); }
        protected override void P_XOA() { Cbp_ty_le_bt.P_XOA(R("ngay_adung"), R("ma_loai"), R("ma")); }
    }

    /// <summary>Mã ngoại tệ (Cbp_ma_nt).</summary>
    public class BP_MA_NT : BP_MA_DMUC
    {
        public BP_MA_NT()
        {
            b_nh = true; b_xoa = true;
            P_KHOI("Mã ngoại tệ", "ma", "ma:Mã", "ten:Tên", "ten_xu:Tên xu", "tc:Tính chất");
        }
        protected override DataTable Fdt_LKE() { return Cbp_ma_nt.P_LKE(); }
        protected override void P_NH() { Cbp_ma_nt.P_NHAP(V("ma"), V("ten"), V("ten_xu"), V("tc")); }
        protected override void P_XOA() { Cbp_ma_nt.P_XOA(R("ma")); }
    }

    /// <summary>Mã lý do (Cbp_ma_lydo).</summary>
    public class BP_MA_LYDO : BP_MA_DMUC
    {
        public BP_MA_LYDO()
        {
            b_nh = true; b_xoa = true;
            P_KHOI("Mã lý do", "ma", "ma:Mã", "ten_vi:Tên tiếng Việt", "ten_en:Tên tiếng Anh");
        }
        protected override DataTable Fdt_LKE() { return Cbp_ma_lydo.Fdt_LKE(); }
        protected override void P_NH() { Cbp_ma_lydo.P_NHAP(V("ma"), V("ten_vi"), V("ten_en")); }
        protected override void P_XOA() { Cbp_ma_lydo.P_XOA(R("ma")); }
    }

    /// <summary>Mã loại sản phẩm chính (Cbp_ma_loai_sp_chinh), by code and type.</summary>
    public class BP_MA_LOAI_SP_CHINH : BP_MA_DMUC
    {
        public BP_MA_LOAI_SP_CHINH()
        {
            b_nh = true; b_xoa = true;
            P_KHOI("Mã loại sản phẩm chính", "ma,loai", "ma:Mã", "loai:Loại", "ten:Tên", "kltd_tn:KL tối đa TN:N", "kltd_qt:KL tối đa QT:N", "toithieu:Tối thiểu:N", "vat:VAT:N", "kmpp:KMPP", "ghichu:Ghi chú", "stt:STT:N");
        }
        protected override DataTable Fdt_LKE() { return Cbp_ma_loai_sp_chinh.P_LKE(); }
        protected override void P_NH() { Cbp_ma_loai_sp_chinh.P_NHAP(V("ma"), V("ten"), N("kltd_tn"), N("kltd_qt"), N("toithieu"), V("loai"), N("vat"), V("kmpp"), V("ghichu"), N("stt")); }
        protected override void P_XOA() { Cbp_ma_loai_sp_chinh.P_XOA(R("ma"), R("loai")); }
    }

    /// <summary>Mã hướng xử lý (Cbp_ma_huong_xuly); the detail lists the reasons of the code (P_LKE_LYDO).</summary>
    public class BP_MA_HUONG_XULY : BP_MA_DMUC
    {
        public BP_MA_HUONG_XULY()
        {
            b_nh = true; b_xoa = true; b_ct = true;
            P_KHOI("Mã hướng xử lý", "ma", "ma:Mã", "huong_xuly_vi:Tiếng Việt", "huong_xuly_en:Tiếng Anh");
        }
        protected override DataTable Fdt_LKE() { return Cbp_ma_huong_xuly.P_LKE(); }
        protected override DataTable Fdt_LKE_CT() { return Cbp_ma_huong_xuly.P_LKE_LYDO(V("ma")); }
        protected override void P_NH() { Cbp_ma_huong_xuly.P_NHAP(V("ma"), V("huong_xuly_vi"), V("huong_xuly_en"), Fdt_CT()); }
        protected override void P_XOA() { Cbp_ma_huong_xuly.P_XOA(R("ma")); }
    }

    /// <summary>Mã đường thư (Cbp_ma_duong_thu), by code and transport; the detail lists its offices.</summary>
    public class BP_MA_DUONG_THU : BP_MA_DMUC
    {
        public BP_MA_DUONG_THU()
        {
            b_nh = true; b_xoa = true; b_ct = true;
            P_KHOI("Mã đường thư", "ma,pt_ma", "ma:Mã", "pt_ma:Phương tiện", "ten:Tên", "gio_qua:Giờ qua:N", "tan_suat:Tần suất:N", "loai:Loại");
        }
        protected override DataTable Fdt_LKE() { return Cbp_ma_duong_thu.Fdt_LKE(); }
        protected override DataTable Fdt_LKE_CT() { return Cbp_ma_duong_thu.PBP_MA_DUONG_THU_XEM(V("ma"), V("pt_ma")).Tables[1]; }
        protected override void P_NH() { Cbp_ma_duong_thu.P_NHAP(V("ma"), V("pt_ma"), V("ten"), N("gio_qua"), N("tan_suat"), V("loai"), Fdt_CT()); }
        protected override void P_XOA() { Cbp_ma_duong_thu.P_XOA(R("ma")); }
    }

    /// <summary>Cước thư chuyển tiền (Cbp_ma_cuoc_tct).</summary>
    public class BP_MA_CUOC_TCT : BP_MA_DMUC
    {
        public BP_MA_CUOC_TCT()
        {
            b_nh = true; b_xoa = true;
            P_KHOI("Mã cước thư chuyển tiền", "ma", "ma:Mã", "ngay_adung:Ngày áp dụng:D", "tren:Trên:N", "den:Đến:N", "toithieu:Tối thiểu:N", "phantram:Phần trăm:N", "codinh:Cố định:N", "tieptheo:Tiếp theo:N", "tien_cong:Tiền cộng:N");
        }
        protected override DataTable Fdt_LKE() { return Cbp_ma_cuoc_tct.Fdt_LKE(); }
        protected override void P_NH() { Cbp_ma_cuoc_tct.P_NHAP(V("ma"), chuyen.OBJ_N(V("ngay_adung")), N("tren"), N("den"), N("toithieu"), N("phantram"), N("codinh"), N("tieptheo"), N("tien_cong")); }
        protected override void P_XOA() { Cbp_ma_cuoc_tct.P_XOA(R("ma")); }
    }

    /// <summary>The customer list for unit 660; fMain opens it where other units get BP_MA_CN_KH.</summary>
    public class BP_MA_CN_KH_660 : BP_MA_CN_KH
    {
    }
}
namespace QuameFen
{
    /// <summary>
    /// Bưu tá: the postman list the program reads through Cbp_ma_buu_ta.P_LKE (as BP_DUONGTHU_BUUTA
    /// does); no save call is known for it.
    /// </summary>
    public class BP_ma_buu_ta : BP_MA_DMUC
    {
        public BP_ma_buu_ta()
        {
            P_KHOI("Mã bưu tá", "ma", "ma:Mã", "ten:Tên");
        }
        protected override DataTable Fdt_LKE() { return Cbp_ma_buu_ta.P_LKE(); }
    }

    /// <summary>
    /// Kho (menu "kho"): no data class and no list call of the program names this table, so it is
    /// listed through the procedure named after the screen in the program's PBP_..._XEM pattern.
    /// </summary>
    public class bp_kho_nh : BP_MA_DMUC
    {
        public bp_kho_nh()
        {
            P_KHOI("Kho", "ma", "ma:Mã", "ten:Tên");
        }
        protected override DataTable Fdt_LKE() { return dbsql.Fdt_LKE("PBP_KHO_NH_XEM"); }
    }

    /// <summary>
    /// Mã ca: no data class and no list call of the program names this table, so it is listed
    /// through the procedure named after the screen in the program's PBP_..._XEM pattern.
    /// </summary>
    public class BP_MA_CA : BP_MA_DMUC
    {
        public BP_MA_CA()
        {
            P_KHOI("Mã ca", "ma", "ma:Mã", "ten:Tên");
        }
        protected override DataTable Fdt_LKE() { return dbsql.Fdt_LKE("PBP_MA_CA_XEM"); }
    }
}
