/*
 * Manages a code list keyed by both ma and loai. Numeric fields pass through chuyen.SO_CSO before
 * they are sent, and lookups, filtered lists and combo-box lists each come from their own read
 * call.
 */
using System.Data;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_ma_loai_sp_chinh
    {
        public static void P_NHAP(string b_ma, string b_ten, double b_kltd_tn, double b_kltd_qt, double b_toithieu, string b_loai, double b_vat, string b_kmpp, string b_ghichu, double b_stt)
        {
            // The eleven positional values must stay in the order the procedure expects. Each
            // double goes through chuyen.SO_CSO with 0 as its second argument.
            dbsql.P_GOIHAM(new object[] { "N", b_ma, b_ten,chuyen.SO_CSO(b_kltd_tn,0),chuyen.SO_CSO(b_kltd_qt,0),chuyen.SO_CSO(b_toithieu,0),b_loai,chuyen.SO_CSO(b_vat,0), b_kmpp,b_ghichu,chuyen.SO_CSO(b_stt, 0) }, "PBP_MA_LOAI_SP_CHINH_NH");
        }
        public static void P_XOA(string b_ma, string b_loai)
        {
            // Delete still sends all eleven positions, with empty strings and zeros as fillers. It
            // includes b_loai because a row is identified by ma plus loai.
            dbsql.P_GOIHAM(new object[] { "X", b_ma, "", 0, 0, 0, b_loai, 0,"","",0 }, "PBP_MA_LOAI_SP_CHINH_NH");
        }
        public static DataTable P_LKE()
        {
            return dbsql.Fdt_LKE("PBP_MA_LOAI_SP_CHINH_XEM");
        }
        public static DataTable Fdt_LKE(string b_cot, string b_gtri)
        {
            DataTable dt = dbsql.Fdt_LKE("PBP_MA_LOAI_SP_CHINH_XEM");

            // Hands the freshly fetched list, with b_cot and b_gtri, to bang.Fdt_COL_BANG and
            // returns whatever table that call produces.
            return bang.Fdt_COL_BANG(dt, b_cot, b_gtri);
        }

        public static DataTable Fdt_LKE_CBO()
        {
            return dbsql.Fdt_LKE("PBP_MA_LOAI_SP_CHINH_XEM_CBO");
        }

        public static DataRow P_TIM(string b_ma, string loai)
        {
            DataTable dt = P_LKE();
            // Both ma and loai must match, so the same ma under two loai values gives two distinct
            // rows.
            int rowid = bang.Fi_TIM_ROW(dt, new string[] { "ma", "loai" }, new object[] { b_ma, loai });
            if (rowid >= 0)
                return dt.Rows[rowid];
            return null;
        }

    }
}
