/*
 * Keeps one rate per ngay_adung and ma, saved through PBP_TY_GIA_NH with the flag "N" or "X". The
 * list converts ngay_adung with bang.P_SO_CNG, and lookup matches on both columns, returning null
 * when no row fits.
 */
using System.Data;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_ty_gia
    {
        public static void P_NHAP(string b_ngay_adung, string b_ma, double b_tygia)
        {
            // The rate passes through chuyen.SO_CSO before it is sent, and delete sends 0 in that
            // slot.
            dbsql.P_GOIHAM(new object[] { "N", b_ngay_adung, b_ma,chuyen.SO_CSO(b_tygia,0) }, "PBP_TY_GIA_NH");    
        }
        public static void P_XOA(string b_ngay_adung,string b_ma)
        {
            dbsql.P_GOIHAM(new object[] { "X", b_ngay_adung,b_ma,0 }, "PBP_TY_GIA_NH");
        }
        public static DataTable Fdt_LKE()
        {
            DataTable dt = dbsql.Fdt_LKE("PBP_TY_GIA_XEM");
            bang.P_SO_CNG(ref dt, "ngay_adung");
            return dt;
        }

        public static DataRow P_TIM(string b_ngay_adung, string b_ma)
        {
            DataTable dt = Fdt_LKE();
            int rowid = bang.Fi_TIM_ROW(dt, new string[] { "ngay_adung", "ma" }, new object[] { b_ngay_adung, b_ma });
            if (rowid >= 0)
                return dt.Rows[rowid];
            return null;
        }
    }
    
}
