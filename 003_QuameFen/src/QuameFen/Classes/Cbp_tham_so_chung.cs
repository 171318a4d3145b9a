/*
 * Stores rows keyed by ngay_adung and ma, each with a name, a text value and a number. It writes
 * through PBP_THAM_SO_CHUNG_NH with the flag "N" or "X" and reads through PBP_THAM_SO_CHUNG_XEM.
 */
using System.Data;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_tham_so_chung
    {
        public static void P_NHAP(string ngay_adung, string b_ma, string b_ten, string giatri, double TT)
        {
            // giatri stays a string; TT is the only number and goes through chuyen.SO_CSO.
            dbsql.P_GOIHAM(new object[] { "N", ngay_adung, b_ma, b_ten, giatri, chuyen.SO_CSO(TT, 0) }, "PBP_THAM_SO_CHUNG_NH");    
        }
        public static void P_XOA(string ngay_adung, string b_ma)
        {
            dbsql.P_GOIHAM(new object[] { "X", ngay_adung, b_ma, "", "", 0}, "PBP_THAM_SO_CHUNG_NH");
        }
        public static DataTable P_LKE()
        {
            DataTable dt = dbsql.Fdt_LKE("PBP_THAM_SO_CHUNG_XEM");
            // ngay_adung is converted by bang.P_SO_CNG before P_TIM compares it with the caller's
            // date string.
            bang.P_SO_CNG(ref dt, "ngay_adung");
            return dt;
        }
        public static DataRow P_TIM(string ngay_adung, string b_ma)
        {
            DataTable dt = P_LKE();
            int rowid = bang.Fi_TIM_ROW(dt, new string[] { "ngay_adung", "ma" }, new object[] { ngay_adung, b_ma });
            if (rowid >= 0)
                return dt.Rows[rowid];
            return null;
        }
    }
    
}
