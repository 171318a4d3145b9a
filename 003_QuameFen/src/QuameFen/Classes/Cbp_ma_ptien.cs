/*
 * Reads the PBP_MA_PTIEN_XEM list and finds a row in it by ma, returning null when no row matches.
 */
using System.Data;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;

namespace QuameFen.Classes
{
    /// <summary>
    /// Read-only access to the same transport-mode list that Cbp_ma_calralix_tien reads.
    /// </summary>
    class Cbp_ma_ptien
    {
        public static DataTable Fdt_LKE()
        {
            return dbsql.Fdt_LKE("PBP_MA_PTIEN_XEM");
        }
        public static DataRow P_TIM(string b_ma)
        {
            DataTable dt = Fdt_LKE();
            int rowid = bang.Fi_TIM_ROW(dt, "ma", b_ma);
            if (rowid >= 0)
                return dt.Rows[rowid];
            return null;
        }
        /// <summary>
        /// This overload makes no database call. It passes a table the caller already holds, with
        /// the column name and value, to bang.Fdt_COL_BANG.
        /// </summary>
        public static DataTable Fdt_LKE(DataTable b_dt,string  b_truong, string b_gtri)
        {
            return bang.Fdt_COL_BANG(b_dt, b_truong, b_gtri);
        }
    }
    
}
