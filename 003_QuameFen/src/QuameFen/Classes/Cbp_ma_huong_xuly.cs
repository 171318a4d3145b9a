/*
 * Stores records under ma with huong_xuly_vi and huong_xuly_en texts and a table sent as SqlXml,
 * through PBP_MA_HUONG_XULY_NH. P_LKE runs PBP_MA_HUONG_XULY_XEM directly and passes the result
 * through bang.P_TENCOL_LOW, and P_LKE_LYDO runs a separate procedure for one ma. Fdt_LKE calls
 * the same XEM procedure through dbsql.Fdt_LKE with an empty argument, and P_TIM searches that
 * result by ma.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_ma_huong_xuly
    {
        public static void P_NHAP(string b_ma, string huong_xuly_vi, string huong_xuly_en, DataTable b_dt_bc)
        {
            SqlXml dt_bc = dbsql.Fxml_XML(b_dt_bc);
            // dt_bc is already SqlXml here; P_XOA puts a plain empty string in the same slot.
            dbsql.P_GOIHAM(new object[] { "N", b_ma, huong_xuly_vi, huong_xuly_en, dt_bc}, "PBP_MA_HUONG_XULY_NH");
        }
        public static void P_XOA(string b_ma)
        {
            dbsql.P_GOIHAM(new object[] { "X", b_ma, "", "","" }, "PBP_MA_HUONG_XULY_NH");
        }
        public static DataTable P_LKE()
        {
            DataTable dt_bg;
            se.se_nsd b_nsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_HUONG_XULY_XEM", cnn);

                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas" }, "SSS", "III", new object[] { b_nsd.ma_dvi, b_nsd.nsd, b_nsd.pas });
                try
                {
                    dt_bg = dbsql.F_TRA_DS(cmd).Tables[0];
                    bang.P_TENCOL_LOW(ref dt_bg);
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
            return dt_bg;
        }

        /// <summary>
        /// Uses PBP_MA_HUONG_XULY_XEM_MA_LYDO with b_ma bound as ma; the parameter and connection
        /// cleanup matches P_LKE.
        /// </summary>
        public static DataTable P_LKE_LYDO(string b_ma)
        {
            DataTable dt_bg = null;
            se.se_nsd b_nsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_HUONG_XULY_XEM_MA_LYDO", cnn);

                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ma" }, "SSSS", "IIII", new object[] { b_nsd.ma_dvi, b_nsd.nsd, b_nsd.pas, b_ma });
                try
                {
                    dt_bg = dbsql.F_TRA_DS(cmd).Tables[0];
                    bang.P_TENCOL_LOW(ref dt_bg);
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

            return dt_bg;
        }
        /// <summary>
        /// Uses the same procedure as P_LKE, but through dbsql.Fdt_LKE with an empty-string
        /// argument and without the P_TENCOL_LOW step here.
        /// </summary>
        public static DataTable Fdt_LKE()
        {
            return dbsql.Fdt_LKE((object)"", "PBP_MA_HUONG_XULY_XEM");
        }

        public static DataRow P_TIM(string b_ma)
        {
            DataTable dt_lke = Fdt_LKE();
            int i_tim = bang.Fi_TIM_ROW(dt_lke, "ma", b_ma);
            // Null when no row has that ma; each call reloads the list.
            return (i_tim >= 0) ? dt_lke.Rows[i_tim] : null;
        }
    }
}
