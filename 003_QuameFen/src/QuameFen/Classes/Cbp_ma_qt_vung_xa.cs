/*
 * Maintains date-dependent rows keyed by ngay_adung, ma and ma_nuoc, written through
 * PBP_MA_CUOC_QT_XA_NH with the flag "N" or "X". Listing converts the date column, and lookup
 * searches that converted table on all three keys.
 */
using System;
using System.Data;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_ma_qt_vung_xa
    {
        public static void P_NHAP(string ngay_adung, string b_ma, string b_ma_nuoc, string b_tu_ma, string b_den_ma, string b_loai)
        {
            dbsql.P_GOIHAM(new object[] { "N", ngay_adung, b_ma, b_ma_nuoc, b_tu_ma, b_den_ma, b_loai}, "PBP_MA_CUOC_QT_XA_NH");     
        }

        public static void P_XOA(String ngay_adung, string b_ma, string b_ma_nuoc)
        {
            // Delete identifies the row by date, ma and ma_nuoc and fills the other three
            // positions with empty strings.
            dbsql.P_GOIHAM(new object[] { "X", ngay_adung, b_ma, b_ma_nuoc, "", "", "" }, "PBP_MA_CUOC_QT_XA_NH");
        }

        public static DataTable P_LKE()
        {
            DataTable dt = dbsql.Fdt_LKE("PBP_MA_CUOC_QT_XA_XEM");
            // ngay_adung is converted with bang.P_SO_CNG after loading, and P_TIM compares the
            // caller's date string against the converted values. The string passed in must use
            // that same form.
            bang.P_SO_CNG(ref dt, "ngay_adung");
            return dt;
        }

        public static DataRow P_TIM(string ngay_adung, string b_ma, string b_ma_nuoc)
        {
            DataTable dt = P_LKE();
            int rowid = bang.Fi_TIM_ROW(dt, new string[] { "ngay_adung","ma", "ma_nuoc" }, new object[] { ngay_adung, b_ma, b_ma_nuoc});
            if (rowid >= 0)
                return dt.Rows[rowid];
            return null;
        }
    }
}
