/*
 * Writes, deletes and lists rate rows keyed by ngay_adung and ma through positional calls to one
 * write procedure and one list procedure. Fdt_LKE(string) narrows the full list to one ngay_adung,
 * and P_TIM searches the full list on both key parts.
 */
using System.Data;
using Cthuvien;


namespace QuameFen.Classes
{
    class Cbp_ma_cuoc_tn_chinh
    {

        public static void P_NHAP(string ngay_adung, string ma, string pt_ma, string ma_loai, string kluong_loai, double tren, double den, double cuoc, double kluong_cong, double cuoc_cong, string ghichu)
        {
            dbsql.P_GOIHAM(new object[] { "N", ngay_adung, ma, pt_ma, ma_loai, kluong_loai, chuyen.SO_CSO(tren), chuyen.SO_CSO(den), chuyen.SO_CSO(cuoc), chuyen.SO_CSO(kluong_cong), chuyen.SO_CSO(cuoc_cong), ghichu }, "PBP_MA_CUOC_TN_CHINH_NH");
        }
        public static void P_XOA(string ngay_adung, string ma)
        {
            // Placeholders keep the twelve slots of P_NHAP, so the procedure gets the same
            // argument count for both nx values.
            dbsql.P_GOIHAM(new object[] { "X", ngay_adung, ma, "", "", "", 0, 0, 0, 0, 0, "" }, "PBP_MA_CUOC_TN_CHINH_NH");
        }
        public static DataTable Fdt_LKE(string ngay_ad)
        {
            DataTable dt = Fdt_LKE();
            // Clone copies the columns but no rows, so dt_bg starts empty with the same layout as
            // dt. bang.P_THEM_HANG then fills it using the ngay_adung key and ngay_ad.
            DataTable dt_bg = dt.Clone();
            bang.P_THEM_HANG(ref dt_bg, dt, new string[] { "ngay_adung" }, new object[] { ngay_ad });
            return dt_bg;
        }
        public static DataTable Fdt_LKE()
        {
            DataTable dt_bg = dbsql.Fdt_LKE("PBP_MA_CUOC_TN_CHINH_XEM");
            // Both Fdt_LKE overloads and P_TIM work on this processed ngay_adung column.
            bang.P_SO_CNG(ref dt_bg, "ngay_adung");
            return dt_bg;
        }
        public static DataRow P_TIM(string ngay_adung, string ma)
        {
            DataTable dt_lke = Fdt_LKE();
            int i_tim = bang.Fi_TIM_ROW(dt_lke, new string[] { "ngay_adung", "ma" }, new string[] { ngay_adung, ma });
            return (i_tim >= 0) ? dt_lke.Rows[i_tim] : null;
        }
    }
}
