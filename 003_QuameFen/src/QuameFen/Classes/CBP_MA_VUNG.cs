/*
 * Wraps the stored procedures for one code list. Writes go to PBP_MA_VUNG_NH with the flag "N" or
 * "X", and two read procedures return the full list and a separate combo-box list.
 */
using System.Data;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;

namespace QuameFen.Classes
{
    class CBP_MA_VUNG
    {
        public static void P_NHAP(string b_ma, string b_ten)
        {
            dbsql.P_GOIHAM(new object[] { "N", b_ma, b_ten }, "PBP_MA_VUNG_NH");    
        }

        public static void P_XOA(string b_ma)
        {
            dbsql.P_GOIHAM(new object[] { "X", b_ma,""}, "PBP_MA_VUNG_NH");
        }

        public static DataTable Fdt_LKE_CBO()
        {
            return dbsql.Fdt_LKE("PBP_MA_VUNG_XEM_CBO");
        }

        public static DataTable Fdt_LKE()
        {
            return dbsql.Fdt_LKE("PBP_MA_VUNG_XEM");
        }

        public static DataRow P_TIM(string b_ma)
        {
            // Lookup searches the full list, not the combo list, so a code must appear in the
            // PBP_MA_VUNG_XEM output to be found. The table is fetched again on every call.
            DataTable dt = Fdt_LKE();
            int rowid = bang.Fi_TIM_ROW(dt, "ma", b_ma);
            if (rowid >= 0)
                return dt.Rows[rowid];
            return null;
        }
    
    }
    
}
