/*
 * Stores rate bands keyed by ma through one positional call to PBP_MA_CUOC_TCT_NH, with "N" to
 * write and "X" to delete. It reads them back as a list that P_TIM searches by ma.
 */
using System.Data;
using System.Data.SqlClient;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_ma_cuoc_tct
    {
        public static void P_NHAP(string ma, double ngay_adung, double tren, double den, double toithieu, double phantram, double codinh, double tieptheo, double tien_cong)
        {
            // phantram is the only value given a second chuyen.SO_CSO argument, 2.
            dbsql.P_GOIHAM(new object[] { "N", ma, chuyen.SO_CSO(ngay_adung), chuyen.SO_CSO(tren), chuyen.SO_CSO(den), chuyen.SO_CSO(toithieu), chuyen.SO_CSO(phantram, 2), chuyen.SO_CSO(codinh), chuyen.SO_CSO(tieptheo), chuyen.SO_CSO(tien_cong) }, "PBP_MA_CUOC_TCT_NH");
        }
        public static void P_XOA(string ma)
        {
            // The eight zeros keep the array at the same ten slots as P_NHAP.
            dbsql.P_GOIHAM(new object[] { "X", ma, 0, 0, 0, 0, 0, 0, 0, 0 }, "PBP_MA_CUOC_TCT_NH");
        }
        public static DataTable Fdt_LKE()
        {
            DataTable dt_bg = dbsql.Fdt_LKE("PBP_MA_CUOC_TCT_XEM");
            return dt_bg;
        }
        public static DataRow P_TIM(string ma)
        {
            DataTable dt_lke = Fdt_LKE();
            int i_tim = bang.Fi_TIM_ROW(dt_lke, "ma", ma);
            return (i_tim >= 0) ? dt_lke.Rows[i_tim] : null;
        }
    }
}
