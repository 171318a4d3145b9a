/*
 * Keeps a code list whose rows carry a Vietnamese and an English name. Saving and deleting both go
 * through PBP_MA_LYDO_NH, chosen by the leading "N" or "X" flag. The full list and the combo-box
 * list come from separate read procedures.
 */
using System.Data;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_ma_lydo
    {
        public static void P_NHAP(string b_ma, string b_ten_vi, string b_ten_en)
        {
            dbsql.P_GOIHAM(new object[] { "N", b_ma, b_ten_vi, b_ten_en }, "PBP_MA_LYDO_NH");
        }
        public static void P_XOA(string b_ma)
        {
            dbsql.P_GOIHAM(new object[] { "X", b_ma, "", ""}, "PBP_MA_LYDO_NH");
        }

        public static DataTable Fdt_LKE()
        {
            return dbsql.Fdt_LKE("PBP_MA_LYDO_XEM");
        }
        public static DataTable Fdt_LKE_CBO()
        {
            return dbsql.Fdt_LKE("PBP_MA_LYDO_XEM_CBO");
        }
        public static DataRow P_TIM(string b_ma)
        {
            // Lookup scans the full list, not the combo list, for a matching ma and returns null
            // when none is found.
            DataTable dt = Fdt_LKE();
            int rowid = bang.Fi_TIM_ROW(dt, "ma", b_ma);
            if (rowid >= 0)
                return dt.Rows[rowid];
            return null;
        }
    }
}
