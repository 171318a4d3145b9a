/*
 * Writes and reads one code list through PBP_MA_PTIEN_NH and PBP_MA_PTIEN_XEM, the same read
 * procedure that Cbp_ma_ptien uses. The delete call fills the three unused slots with empty
 * strings, so the argument list keeps the five positions of the save call.
 */
using System.Data;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_ma_calralix_tien
    {
        public static void P_NHAP(string b_ma, string b_ten, string b_ghichu, string b_loai)
        {
            dbsql.P_GOIHAM(new object[]{"N", b_ma, b_ten, b_ghichu, b_loai}, "PBP_MA_PTIEN_NH");
        }

        public static void P_XOA(string b_ma)
        {
            dbsql.P_GOIHAM(new object[]{"X", b_ma,"","",""}, "PBP_MA_PTIEN_NH");
        }

        public static DataTable P_LKE()
        {
            return dbsql.Fdt_LKE("PBP_MA_PTIEN_XEM");
        }

        public static DataRow P_TIM(string b_ma)
        {
            DataTable dt = P_LKE();
            int rowid = bang.Fi_TIM_ROW(dt, "ma", b_ma);
            if (rowid >= 0)
                return dt.Rows[rowid];
            return null;
        }
    }
    
}
