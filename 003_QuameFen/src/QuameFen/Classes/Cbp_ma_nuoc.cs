/*
 * Maintains a code list whose rows are written with a region code, ma and ma_ttkt. It offers three
 * list reads and two lookups over the same full list. P_TIM_NUOC matches ma and ma_ttkt together,
 * while P_TIM matches on ma alone.
 */
using System.Data;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_ma_nuoc
    {
        public static void P_NHAP(string b_mavung, string b_ma, string b_ten, string b_ghichu, string b_kiemtra,string b_ma_ttkt)
        {
            dbsql.P_GOIHAM(new object[] {"N", b_mavung, b_ma, b_ten, b_ghichu, b_kiemtra, b_ma_ttkt}, "PBP_MA_NUOC_NH");
        }

        public static void P_XOA(string b_ma_vung, string b_ma, string b_ma_ttkt)
        {
            // Delete sends the region code, ma and ma_ttkt and blanks the three text fields,
            // keeping the seven positions of the save call.
            dbsql.P_GOIHAM(new object[] { "X", b_ma_vung, b_ma, "", "", "", b_ma_ttkt}, "PBP_MA_NUOC_NH");
        }

        public static DataTable P_LKE()
        {
            return dbsql.Fdt_LKE("PBP_MA_NUOC_XEM");
        }

        public static DataTable P_LKE_NUOC_CLUC()
        {
             
            return dbsql.Fdt_LKE("PBP_MA_NUOC_CHAULUC_XEM");
        }

        public static DataTable P_LKE_NUOC_TC_QT(string b_pt_ma,string b_ma_vung)
        {

            return dbsql.Fdt_LKE(b_pt_ma, "BP_MA_VUNG_TINH_CUOC_QT_XEM");
        }
        public static DataRow P_TIM_NUOC(string b_ma,string b_ma_ttkt)
        {
            DataTable dt = P_LKE();
            // Both columns must match, so rows that share a ma but differ in ma_ttkt can be told
            // apart here.
            int rowid = bang.Fi_TIM_ROW(dt, new string[]{ "ma","ma_ttkt"}, new object[] { b_ma,b_ma_ttkt});
            if (rowid >= 0)
                return dt.Rows[rowid];
            return null;
        }
        public static DataRow P_TIM(string b_ma)
        {
            // When several rows share a ma, this returns whichever row bang.Fi_TIM_ROW reports.
            // Use P_TIM_NUOC to pick one row by ma_ttkt as well.
            DataTable dt = P_LKE();
            int rowid = bang.Fi_TIM_ROW(dt, "ma", b_ma);
            if (rowid >= 0)
                return dt.Rows[rowid];
            return null;
        }
    }
}
