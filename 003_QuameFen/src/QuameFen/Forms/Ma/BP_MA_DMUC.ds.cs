// Written from fMain's menu lines and each screen's data class in Classes/ (or, without one, the
// list procedure named after the screen): no file of the program held these screens. Each is a
// short subclass of QuameFen.BP_MA_DMUC.
using Cthuvien;
using QuameFen.Classes;
using System.Data;
namespace QuameFen.Forms.Ma
{
    /// <summary>Tham số chung (Cbp_tham_so_chung), by effective date and code.</summary>
    public class BP_THAM_SO_CHUNG : BP_MA_DMUC
    {
        public BP_THAM_SO_CHUNG()
        {
            b_nh = true; b_xoa = true;
            P_KHOI("Tham số chung", "ngay_adung,ma", "ngay_adung:Ngày áp dụng:D", "ma:Mã", "ten:Tên", "giatri:Giá trị", "tt:Thứ tự:N");
        }
        protected override DataTable Fdt_LKE() { return Cbp_tham_so_chung.P_LKE(); }
        protected override void P_NH() { Cbp_tham_so_chung.P_NHAP(V("ngay_adung"), V("ma"), V("ten"), V("giatri"), N("tt")); }
        protected override void P_XOA() { Cbp_tham_so_chung.P_XOA(R("ngay_adung"), R("ma")); }
    }

    /// <summary>Phân loại nước theo châu lục (Cbp_ploai_nc_theo_chauluc); the detail lists the countries of the continent.</summary>
    public class BP_PLOAI_NC_THEO_CHAULUC : BP_MA_DMUC
    {
        public BP_PLOAI_NC_THEO_CHAULUC()
        {
            b_nh = true; b_xoa = true; b_ct = true;
            P_KHOI("Phân loại nước theo châu lục", "ma", "ma:Mã châu lục", "ten:Tên", "ghichu:Ghi chú");
        }
        protected override DataTable Fdt_LKE() { return Cbp_ploai_nc_theo_chauluc.P_LKE(); }
        protected override DataTable Fdt_LKE_CT() { return Cbp_ploai_nc_theo_chauluc.P_LKE_PH(V("ma")); }
        protected override void P_NH() { Cbp_ploai_nc_theo_chauluc.P_NHAP(V("ma"), V("ten"), V("ghichu"), Fdt_CT()); }
        protected override void P_XOA() { Cbp_ploai_nc_theo_chauluc.P_XOA(R("ma")); }
    }

    /// <summary>Phụ cước máy bay (Cbp_phu_cuoc_mbay), by effective date and code; the detail lists its products.</summary>
    public class BP_PHU_CUOC_MBAY : BP_MA_DMUC
    {
        public BP_PHU_CUOC_MBAY()
        {
            b_nh = true; b_xoa = true; b_ct = true;
            P_KHOI("Phụ cước máy bay", "ngay_adung,ma", "ngay_adung:Ngày áp dụng:D", "ma:Mã", "kluong_cong:Mỗi tiếp theo:N", "kluong_loai:Đơn vị KL", "cuoc:Cước:N");
        }
        protected override DataTable Fdt_LKE() { return Cbp_phu_cuoc_mbay.P_LKE(); }
        protected override DataTable Fdt_LKE_CT() { return Cbp_phu_cuoc_mbay.P_LKE_SP(V("ma")); }
        protected override void P_NH() { Cbp_phu_cuoc_mbay.P_NHAP(V("ngay_adung"), V("ma"), N("kluong_cong"), V("kluong_loai"), N("cuoc"), Fdt_CT()); }
        protected override void P_XOA() { Cbp_phu_cuoc_mbay.P_XOA(R("ngay_adung"), R("ma")); }
    }

    /// <summary>
    /// Vùng tính cước quốc tế (Cbp_ma_vung_tinh_cuoc_qt): the grid lists the countries of the
    /// transport and region in the boxes, and the rows are saved or deleted as one batch.
    /// </summary>
    public class BP_MA_VUNG_TINH_CUOC_QT : BP_MA_DMUC
    {
        public BP_MA_VUNG_TINH_CUOC_QT()
        {
            b_nh = true; b_xoa = true; b_lke_khoa = true;
            P_KHOI("Mã vùng tính cước quốc tế", "pt_ma,ma_vung", "pt_ma:Phương tiện", "ma_vung:Mã vùng");
        }
        protected override DataTable Fdt_LKE() { return Cbp_ma_vung_tinh_cuoc_qt.P_LKE_PH(V("pt_ma"), V("ma_vung")); }
        protected override void P_NH() { Cbp_ma_vung_tinh_cuoc_qt.P_NHAP(V("pt_ma"), V("ma_vung"), Fdt_BANG()); }
        protected override void P_XOA() { Cbp_ma_vung_tinh_cuoc_qt.P_XOA(V("pt_ma"), V("ma_vung"), Fdt_BANG()); }
    }

    /// <summary>Loại dịch vụ chính: the service list the program reads through CPN_MA_LOAI_DV_XEM.</summary>
    public class BP_MA_LOAI_DV_CHINH : BP_MA_DMUC
    {
        public BP_MA_LOAI_DV_CHINH()
        {
            P_KHOI("Mã loại dịch vụ chính", "ma", "ma:Mã", "ten:Tên");
        }
        protected override DataTable Fdt_LKE() { return dbsql.Fdt_LKE("CPN_MA_LOAI_DV_XEM"); }
    }

    /// <summary>Mã phương tiện (Cbp_ma_calralix_tien).</summary>
    public class BP_MA_CALRALIX_TIEN : BP_MA_DMUC
    {
        public BP_MA_CALRALIX_TIEN()
        {
            b_nh = true; b_xoa = true;
            P_KHOI("Mã phương tiện", "ma", "ma:Mã", "ten:Tên", "ghichu:Ghi chú", "loai:Loại");
        }
        protected override DataTable Fdt_LKE() { return Cbp_ma_calralix_tien.P_LKE(); }
        protected override void P_NH() { Cbp_ma_calralix_tien.P_NHAP(V("ma"), V("ten"), V("ghichu"), V("loai")); }
        protected override void P_XOA() { Cbp_ma_calralix_tien.P_XOA(R("ma")); }
    }

    /// <summary>Cước trọn gói (Cbp_ma_cuoc_trongoi), by effective date and code.</summary>
    public class BP_CUOC_TRON_GOI : BP_MA_DMUC
    {
        public BP_CUOC_TRON_GOI()
        {
            b_nh = true; b_xoa = true;
            P_KHOI("Mã cước trọn gói", "ngay_adung,ma", "ngay_adung:Ngày áp dụng:D", "ma:Mã", "ten:Tên", "tien:Tiền:N");
        }
        protected override DataTable Fdt_LKE() { return Cbp_ma_cuoc_trongoi.P_LKE(); }
        protected override void P_NH() { Cbp_ma_cuoc_trongoi.P_NHAP(V("ngay_adung"), V("ma"), V("ten"), N("tien")); }
        protected override void P_XOA() { Cbp_ma_cuoc_trongoi.P_XOA(R("ngay_adung"), R("ma")); }
    }

    /// <summary>Cước quốc tế VAT (Cbp_ma_cuoc_qt_vat), keyed by date, type, kind, transport and code.</summary>
    public class BP_MA_CUOC_QT_VAT : BP_MA_DMUC
    {
        public BP_MA_CUOC_QT_VAT()
        {
            b_nh = true; b_xoa = true;
            P_KHOI("Mã cước quốc tế VAT", "ngay_adung,loai,ma_loai,pt_ma,ma", "ngay_adung:Ngày áp dụng:D", "pt_ma:Phương tiện", "ma_loai:Mã loại", "loai:Loại", "ma:Mã", "tren:Trên:N", "den:Đến:N", "phantram:Phần trăm:N", "cuoc:Cước:N", "toithieu:Tối thiểu:N", "ghichu:Ghi chú", "kluong_cong:Mỗi tiếp theo:N", "kluong_loai:Đơn vị KL");
        }
        protected override DataTable Fdt_LKE() { return Cbp_ma_cuoc_qt_vat.Fdt_LKE(); }
        protected override void P_NH() { Cbp_ma_cuoc_qt_vat.P_NHAP(V("ngay_adung"), V("pt_ma"), V("ma_loai"), V("loai"), V("ma"), N("tren"), N("den"), N("phantram"), N("cuoc"), N("toithieu"), V("ghichu"), N("kluong_cong"), V("kluong_loai")); }
        protected override void P_XOA() { Cbp_ma_cuoc_qt_vat.P_XOA(R("ngay_adung"), R("ma_loai"), R("loai"), R("pt_ma"), R("ma")); }
    }

    /// <summary>Cước quốc tế vùng xa (Cbp_ma_cuoc_qt_xa): the remote-area rate per effective date.</summary>
    public class BP_MA_CUOC_QT_VUNG_XA : BP_MA_DMUC
    {
        public BP_MA_CUOC_QT_VUNG_XA()
        {
            b_nh = true; b_xoa = true;
            P_KHOI("Mã cước quốc tế vùng xa", "ngay_adung", "ngay_adung:Ngày áp dụng:D", "tyle:Tỷ lệ:N");
        }
        protected override DataTable Fdt_LKE() { return Cbp_ma_cuoc_qt_xa.Fdt_LKE(); }
        protected override void P_NH() { Cbp_ma_cuoc_qt_xa.P_NHAP(V("ngay_adung"), (int)N("tyle")); }
        protected override void P_XOA() { Cbp_ma_cuoc_qt_xa.P_XOA(R("ngay_adung")); }
    }

    /// <summary>
    /// Giảm cước phụ phí trong nước: no data class and no list call of the program names this
    /// table, so it is listed through the procedure named after the screen (PBP_..._XEM pattern).
    /// </summary>
    public class BP_GIAM_CUOC_PHU_PHI_TN : BP_MA_DMUC
    {
        public BP_GIAM_CUOC_PHU_PHI_TN()
        {
            P_KHOI("Giảm cước phụ phí trong nước", "ma", "ma:Mã", "ten:Tên");
        }
        protected override DataTable Fdt_LKE() { return dbsql.Fdt_LKE("PBP_GIAM_CUOC_PHU_PHI_TN_XEM"); }
    }

    /// <summary>
    /// Giảm cước phụ phí quốc tế: no data class and no list call of the program names this table,
    /// so it is listed through the procedure named after the screen (PBP_..._XEM pattern).
    /// </summary>
    public class BP_GIAM_CUOC_PHU_PHI_QT : BP_MA_DMUC
    {
        public BP_GIAM_CUOC_PHU_PHI_QT()
        {
            P_KHOI("Giảm cước phụ phí quốc tế", "ma", "ma:Mã", "ten:Tên");
        }
        protected override DataTable Fdt_LKE() { return dbsql.Fdt_LKE("PBP_GIAM_CUOC_PHU_PHI_QT_XEM"); }
    }
}
