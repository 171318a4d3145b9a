/*
 * Saves and deletes rows of a two-field code list through PBP_MA_VUNG_TN_NH, selected by the "N"
 * or "X" flag. A row is found by scanning the whole PBP_MA_VUNG_TN_XEM list for a matching ma, and
 * null is returned if none matches.
 */
using System.Data;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_ma_vung_tn
    {
        public static void P_NHAP(string b_ma, string b_ten)
        {
            dbsql.P_GOIHAM(new object[] { "N", b_ma, b_ten }, "PBP_MA_VUNG_TN_NH");    
        }

        public static void P_XOA(string b_ma)
        {
            dbsql.P_GOIHAM(new object[] { "X", b_ma,"" }, "PBP_MA_VUNG_TN_NH");
        }

        public static DataTable P_LKE()
        {
            return dbsql.Fdt_LKE("PBP_MA_VUNG_TN_XEM");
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
