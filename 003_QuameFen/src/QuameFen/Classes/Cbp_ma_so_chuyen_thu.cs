/*
 * Keeps one setting per date, ngay, together with a kieu value. It writes through
 * PBP_MA_SO_CHUYEN_THU_NH with the flag "N" or "X" and reads through PBP_MA_SO_CHUYEN_THU_XEM.
 */
using System.Data;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_ma_so_chuyen_thu
    {
        public static void P_NHAP(string b_ngay, string b_kieu)
        {
            dbsql.P_GOIHAM(new object[] { "N", b_ngay, b_kieu }, "PBP_MA_SO_CHUYEN_THU_NH");    
        }
        public static void P_XOA(string b_ngay)
        {
            dbsql.P_GOIHAM(new object[] { "X", b_ngay, "" }, "PBP_MA_SO_CHUYEN_THU_NH");
        }

        public static DataTable Fdt_LKE()
        {
            DataTable dt = dbsql.Fdt_LKE("PBP_MA_SO_CHUYEN_THU_XEM");
            // ngay is converted with bang.P_SO_CNG before the table is returned. P_TIM relies on
            // this because it matches b_ngay against the converted column.
            bang.P_SO_CNG(ref dt, "ngay");
            return dt;
        }


        public static DataRow P_TIM(string b_ngay)
        {
            DataTable dt = Fdt_LKE();
            int rowid = bang.Fi_TIM_ROW(dt, new string[] { "ngay" }, new object[] { b_ngay });
            if (rowid >= 0)
                return dt.Rows[rowid];
            return null;
        }

    }
}
