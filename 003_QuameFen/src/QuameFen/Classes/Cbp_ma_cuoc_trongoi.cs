/*
 * Writes and deletes rows keyed by ngay_adung and ma through PBP_MA_CUOC_TRONGOI_NH, lists them
 * with a processed ngay_adung column, and finds one row by reloading the list.
 */
using System.Data;
using Cthuvien;


namespace QuameFen.Classes
{
    class Cbp_ma_cuoc_trongoi
    {
        public static void P_NHAP(string ngay_adung, string b_ma, string b_ten, double b_tien)
        {
            dbsql.P_GOIHAM(new object[] { "N", ngay_adung, b_ma, b_ten, chuyen.SO_CSO(b_tien) }, "PBP_MA_CUOC_TRONGOI_NH");
        }
        public static void P_XOA(string ngay_adung, string b_ma)
        {
            // Keeps the same five slots as P_NHAP, with a blank ten and a zero tien.
            dbsql.P_GOIHAM(new object[] { "X", ngay_adung, b_ma, "", 0}, "PBP_MA_CUOC_TRONGOI_NH");
        }
        public static DataTable P_LKE()
        {
            DataTable dt_bg = dbsql.Fdt_LKE("PBP_MA_CUOC_TRONGOI_XEM");
            bang.P_SO_CNG(ref dt_bg, "ngay_adung");
            return dt_bg;
        }
        public static DataRow P_TIM(string ngay_adung, string b_ma)
        {
            DataTable dt_lke = P_LKE();
            // The b_ma argument is matched against the column named ma.
            int i_tim = bang.Fi_TIM_ROW(dt_lke, new string[] { "ngay_adung", "ma" }, new string[] { ngay_adung, b_ma });
            return (i_tim >= 0) ? dt_lke.Rows[i_tim] : null;
        }
    }
}
