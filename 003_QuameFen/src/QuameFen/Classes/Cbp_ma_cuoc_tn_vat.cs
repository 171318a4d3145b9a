/*
 * Follows the same pattern for another rate table: positional write and delete calls to
 * Pbp_ma_cuoc_tn_vat_nh, a list with a processed ngay_adung column, a lookup on ngay_adung and ma,
 * and a listing narrowed to one ngay_adung.
 */
using System.Data;
using Cthuvien;


namespace QuameFen.Classes
{
    class Cbp_ma_cuoc_tn_vat
    {        
        public static void P_NHAP(string ngay_adung, string ma, string pt_ma, string ma_loai, string kluong_loai, double tren, double den, double phantram, double cuoc, double toithieu, double kluong_cong, double cuoc_cong, string ghichu)
        {
            // The numbers go in as plain doubles, not through chuyen.SO_CSO as in the other rate
            // classes.
            dbsql.P_GOIHAM(new object[] { "N", ngay_adung, ma, pt_ma, ma_loai, kluong_loai, tren, den, phantram, cuoc, toithieu, kluong_cong, cuoc_cong, ghichu }, "Pbp_ma_cuoc_tn_vat_nh");
        }
        public static void P_XOA(string ngay_adung, string ma)
        {
            // Fourteen slots, matching P_NHAP: three text blanks, seven zeros and a final blank.
            dbsql.P_GOIHAM(new object[] { "X", ngay_adung, ma, "", "", "", 0, 0, 0, 0, 0, 0, 0, "" }, "Pbp_ma_cuoc_tn_vat_nh");
        }
        public static DataTable Fdt_LKE()
        {
            DataTable dt_bg = dbsql.Fdt_LKE("Pbp_ma_cuoc_tn_vat_xem");
            bang.P_SO_CNG(ref dt_bg, "ngay_adung");
            return dt_bg;
        }
        public static DataRow P_TIM(string ngay_adung, string ma)
        {
            DataTable dt_lke = Fdt_LKE();
            int i_tim = bang.Fi_TIM_ROW(dt_lke, new string[] { "ngay_adung", "ma" }, new string[] { ngay_adung, ma });
            return (i_tim >= 0) ? dt_lke.Rows[i_tim] : null;
        }
        public static DataTable Fdt_LKE(string ngay_ad)
        {
            DataTable dt = Fdt_LKE();
            // Clone takes only the schema; the rows come from bang.P_THEM_HANG, matched on
            // ngay_adung.
            DataTable dt_bg = dt.Clone();
            bang.P_THEM_HANG(ref dt_bg, dt, new string[] { "ngay_adung" }, new object[] { ngay_ad });
            return dt_bg;
        }
    }
}
