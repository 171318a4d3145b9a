/*
 * Writes, deletes and reads rate rows through stored procedures. Each method opens its own
 * connection, binds the b_nsd ma_dvi, nsd and pas values ahead of its own arguments, and closes
 * the connection in a finally block. P_NHAP and P_XOA call the same procedure and differ only in
 * the nx value, "N" or "X". P_TIM reloads the whole list through Fdt_LKE and searches it in memory
 * on a five-part key, so each lookup costs a database round trip and sees rows written just
 * before.
 */
using System.Data;
using System.Data.SqlClient;
using Cthuvien;

namespace QuameFen.Classes
{
    class Cbp_ma_cuoc_qt_vat
    {
        public static void P_NHAP(string ngay_adung, string pt_ma, string ma_loai, string loai, string ma, double tren, double den, double phantram, double cuoc, double toithieu, string ghichu, double kluong_cong, string kluong_loai)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("Pbp_ma_cuoc_qt_vat_nh", cnn);
                // The name list, the two letter strings and ob line up by position, one entry per
                // parameter: 17 names, 17 letters in each string and 17 values. Adding a parameter
                // means adding to all four in the same slot.
                string[] s_ct = { "ma_dvi", "nsd", "pas", "nx", "ngay_adung", "pt_ma", "ma_loai", "loai", "ma", "tren", "den", "phantram", "cuoc", "toithieu", "ghichu", "kluong_cong", "kluong_loai" };
                string s_ld = "SSSSSSSSSNNNNNUNS";
                string s_st = "IIIIIIIIIIIIIIIII";
                // Numeric arguments pass through chuyen.SO_CSO; ghichu, the fifteenth value, is
                // the only one whose type letter is U.
                object[] ob = { b_nsd.ma_dvi, b_nsd.nsd, b_nsd.pas, "N", ngay_adung, pt_ma, ma_loai, loai, ma, chuyen.SO_CSO(tren), chuyen.SO_CSO(den), chuyen.SO_CSO(phantram), chuyen.SO_CSO(cuoc), chuyen.SO_CSO(toithieu), ghichu, chuyen.SO_CSO(kluong_cong), kluong_loai };
                dbsql.P_THEM_PAR(ref cmd, s_ct, s_ld, s_st, ob);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    // Clearing in finally runs whether or not the execute throws, and the outer
                    // finally still closes cnn afterwards.
                    cmd.Parameters.Clear();
                }
            }
            finally
            {
                cnn.Close();
            }
        }
        public static void P_XOA(string ngay_adung, string ma_loai, string loai, string pt_ma, string ma)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("Pbp_ma_cuoc_qt_vat_nh", cnn);
                // The delete sends only the key columns, without tren, den or any amount.
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "nx", "ngay_adung", "ma_loai", "loai", "pt_ma", "ma" }, "SSSSNSSSS", "IIIIIIIII", new object[] { b_nsd.ma_dvi, b_nsd.nsd, b_nsd.pas, "X", ngay_adung, ma_loai, loai, pt_ma, ma });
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
            DataTable dt_bg;
            se.se_nsd b_nsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("Pbp_ma_cuoc_qt_vat_xem", cnn);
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
            // Runs after the connection is closed, on the already-fetched table, so the ngay_adung
            // match in P_TIM works on the processed column.
            bang.P_SO_CNG(ref dt_bg, "ngay_adung");
            return dt_bg;
        }
        public static DataRow P_TIM(string ngay_adung, string loai, string ma_loai, string pt_ma, string ma)
        {
            DataTable dt_lke = Fdt_LKE();
            int i_tim = bang.Fi_TIM_ROW(dt_lke, new string[] { "ngay_adung", "loai", "ma_loai", "pt_ma", "ma" }, new string[] { ngay_adung, loai, ma_loai, pt_ma, ma });
            // Fi_TIM_ROW gives a negative index when nothing matches; that case returns null, so
            // callers must check before reading the row.
            return (i_tim >= 0) ? dt_lke.Rows[i_tim] : null;
        }
    }
}
