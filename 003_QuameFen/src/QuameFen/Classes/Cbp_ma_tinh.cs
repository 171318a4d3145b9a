/*
 * Saves and deletes rows of a code list through PBP_MA_TINH_NH, choosing the action by the leading
 * "N" or "X" flag, and returns the full list from PBP_MA_TINH_XEM. The class has no lookup method.
 */
using System.Data;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_ma_tinh
    {
        public static void P_NHAP(string b_ma, string b_ten)
        {
            dbsql.P_GOIHAM(new object[] { "N", b_ma, b_ten }, "PBP_MA_TINH_NH");    
        }

        public static void P_XOA(string b_ma,string b_ttkt)
        {
            dbsql.P_GOIHAM(new object[] { "X", b_ma, "" }, "PBP_MA_TINH_NH");
        }

        public static DataTable Fdt_LKE()
        {
            return dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
        }
    }
}
