/*
 * Keeps a tyle value per ngay_adung through one write procedure and one list procedure, using the
 * same connect, bind, execute and close pattern in each write. P_NHAP and P_XOA share
 * PBP_MA_CUOC_QT_XA_NH and differ in nx, "N" or "X". P_TIM reloads the full list and matches on
 * ngay_adung alone.
 */
using System.Data;
using System.Data.SqlClient;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_ma_cuoc_qt_xa
    {
        public static void P_NHAP(string ngay_adung, int tyle)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_CUOC_QT_XA_NH", cnn);
                string[] s_ct = { "ma_dvi", "nsd", "pas", "nx", "ngay_adung", "tyle" };
                string s_ld = "SSSSSN";
                string s_st = "IIIIII";
                // tyle is an int here but still goes through chuyen.SO_CSO, and the result fills
                // the sixth slot, typed N.
                object[] ob = { b_nsd.ma_dvi, b_nsd.nsd, b_nsd.pas, "N", ngay_adung, chuyen.SO_CSO(tyle) };
                dbsql.P_THEM_PAR(ref cmd, s_ct, s_ld, s_st, ob);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }
            finally
            {
                cnn.Close();
            }
        }
        public static void P_XOA(string ngay_adung)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_CUOC_QT_XA_NH", cnn);
                // Only five parameters: the delete carries no tyle.
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "nx", "ngay_adung" }, "SSSSS", "IIIII", new object[] { b_nsd.ma_dvi, b_nsd.nsd, b_nsd.pas, "X", ngay_adung });
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }
            finally
            {
                cnn.Close();
            }
        }
        public static DataTable Fdt_LKE()
        {
            // Unlike the writes, the listing goes through the shared dbsql.Fdt_LKE helper with
            // just the procedure name.
            DataTable dt_bg = dbsql.Fdt_LKE("PBP_MA_CUOC_QT_XA_XEM");
            bang.P_SO_CNG(ref dt_bg, "ngay_adung");
            return dt_bg;
        }
        public static DataRow P_TIM(string ngay_adung)
        {
            DataTable dt_lke = Fdt_LKE();
            int i_tim = bang.Fi_TIM_ROW(dt_lke, "ngay_adung", ngay_adung);
            // Null when no row has that ngay_adung; each call also reloads the whole list.
            return (i_tim >= 0) ? dt_lke.Rows[i_tim] : null;
        }
    }
}
