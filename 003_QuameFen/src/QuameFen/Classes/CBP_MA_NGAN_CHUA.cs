/*
 * Saves, deletes, lists and looks up rows of one code list through stored procedures. Saving and
 * deleting share PBP_MA_NGAN_CHUA_NH and differ only by the leading flag "N" or "X". Lookup reads
 * the whole list again and scans it by the ma column, returning null when nothing matches.
 */
using System.Data;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;

namespace QuameFen.Classes
{
    class CBP_MA_NGAN_CHUA
    {
        public static void P_NHAP(string b_ma, string b_ten, string b_ghichu)
        {
            dbsql.P_GOIHAM(new object[] { "N", b_ma, b_ten, b_ghichu }, "PBP_MA_NGAN_CHUA_NH");
        }
        public static void P_XOA(string b_ma)
        {
            dbsql.P_GOIHAM(new object[] { "X", b_ma, "", "" }, "PBP_MA_NGAN_CHUA_NH");
        }
        public static DataTable P_LKE()
        {
            return dbsql.Fdt_LKE("PBP_MA_NGAN_CHUA_XEM");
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
