/*
 * Maintains rows keyed by ngay_adung, ma_loai and ma. Each row holds a weight type, a name and
 * three numbers, b_tu, b_den and b_tien, written through PBP_TY_LE_BT_NH. The list converts
 * ngay_adung with bang.P_SO_CNG, and lookup matches all three key columns on that converted table.
 */
using System.Data;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_ty_le_bt
    {
        public static void P_NHAP(string b_ngay_adung, string b_ma_loai, string b_ma, string b_kluong_loai, string b_ten, double b_tu, double b_den, double b_tien)
        {
            // Each of the three numbers goes through chuyen.SO_CSO, and the nine positions must
            // stay in this order.
            dbsql.P_GOIHAM(new object[] { "N", b_ngay_adung, b_ma_loai, b_ma, b_kluong_loai, b_ten, chuyen.SO_CSO(b_tu, 0), chuyen.SO_CSO(b_den, 0), chuyen.SO_CSO(b_tien, 0) }, "PBP_TY_LE_BT_NH");
        }
        public static void P_XOA(string b_ngay_adung, string b_ma_loai, string b_ma)
        {
            // Delete keeps nine positions, filling the text slots with empty strings and the
            // number slots with 0.
            dbsql.P_GOIHAM(new object[] { "X", b_ngay_adung, b_ma_loai, b_ma, "", "", 0, 0, 0 }, "PBP_TY_LE_BT_NH");
        }
        public static DataTable Fdt_LKE()
        {
            DataTable dt = dbsql.Fdt_LKE("Pbp_ty_le_bt_XEM");
            bang.P_SO_CNG(ref dt, "ngay_adung");
            return dt;
        }
        public static DataRow P_TIM(string b_ngay_adung, string b_ma_loai, string b_ma)
        {
            DataTable dt = Fdt_LKE();
            int rowid = bang.Fi_TIM_ROW(dt, new string[] { "ngay_adung", "ma_loai", "ma" }, new object[] { b_ngay_adung, b_ma_loai, b_ma });
            if (rowid >= 0)
                return dt.Rows[rowid];
            return null;
        }
    }
    
}
