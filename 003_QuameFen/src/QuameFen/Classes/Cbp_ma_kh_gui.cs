/*
 * Writes and deletes rows keyed by ma through PBP_MA_KH_GUI_NH, each method building its own
 * command on a fresh connection and closing it in finally. nx is "N" for P_NHAP and "X" for P_XOA.
 * P_LKE lists through dbsql.Fdt_LKE, and P_TIM searches that list by ma.
 */
using System.Data;
using System.Data.SqlClient;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_ma_kh_gui
    {
        public static void P_NHAP(string b_ma, string b_ten, string b_dchi , string b_ghichu)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_KH_GUI_NH", cnn);
                string[] s_ct = { "ma_dvi", "nsd", "pas", "nx", "ma", "ten", "dchi", "ghichu" };
                // The last three type letters, for ten, dchi and ghichu, are U; the first five are
                // S.
                string s_ld = "SSSSSUUU";
                string s_st = "IIIIIIII";
                object[] ob = { b_nsd.ma_dvi, b_nsd.nsd, b_nsd.pas, "N", b_ma, b_ten,  b_dchi,  b_ghichu};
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
        public static void P_XOA(string b_ma)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_KH_GUI_NH", cnn);
                // nx comes after ma in these arrays, and the type and direction strings still give
                // one letter per name.
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ma", "nx" }, "SSSSS", "IIIII", new object[] { b_nsd.ma_dvi, b_nsd.nsd, b_nsd.pas, b_ma, "X" });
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
        public static DataTable P_LKE()
        {
            return dbsql.Fdt_LKE("PBP_MA_KH_GUI_XEM");
        }

        public static DataRow P_TIM(string b_ma)
        {
            DataTable dt_lke = P_LKE();
            int i_tim = bang.Fi_TIM_ROW(dt_lke, "ma", b_ma);
            // Each call reloads the full list; null means no row has that ma.
            return (i_tim >= 0) ? dt_lke.Rows[i_tim] : null;
        }
    }

}
