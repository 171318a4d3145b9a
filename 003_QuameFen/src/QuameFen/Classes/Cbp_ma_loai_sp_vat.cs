/*
 * Writes a code list keyed by ma and loai by building SqlCommand objects directly, so each write
 * sends the session's ma_dvi, nsd and pas with the row values. Every write opens a connection,
 * adds the parameters, runs the procedure, then clears the parameters and closes the connection in
 * finally blocks. Listing and lookup use the shared dbsql.Fdt_LKE helper instead.
 */
using System;
using System.Data;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;
using System.Data.SqlClient;

namespace QuameFen.Classes
{
    class Cbp_ma_loai_sp_vat
    {
        public static void P_NHAP(string b_ma, string b_ten, string b_loai, string b_ghichu)
        {
            // Session values are read first because the first three parameters carry ma_dvi, nsd
            // and pas.
            se.se_nsd rnsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_LOAI_SP_VAT_NH", cnn);
                // The name array, the type string, the direction string and the value array are
                // matched by position, one character per parameter. Adding a parameter means
                // extending all four together.
                dbsql.P_THEM_PAR(ref cmd, new String[] { "ma_dvi", "nsd", "pas", "nx", "ma", "ten", "loai", "ghichu" }, "SSSSSUSU", "IIIIIIII", new Object[] { rnsd.ma_dvi, rnsd.nsd, rnsd.pas, "N", b_ma, b_ten, b_loai, b_ghichu });
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    // Parameters are cleared even if ExecuteNonQuery throws.
                    cmd.Parameters.Clear();
                }
            }
            finally
            {
                // The outer finally closes the connection on every path, including a failure while
                // the command is being built.
                cnn.Close();
            }
        }
        public static void P_XOA(string b_ma, string b_loai)
        {
            se.se_nsd rnsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_LOAI_SP_VAT_NH", cnn);
                // Delete sends six parameters, without ten and ghichu, and identifies the row by
                // ma and loai.
                dbsql.P_THEM_PAR(ref cmd, new String[] { "ma_dvi", "nsd", "pas", "nx", "ma", "loai" }, "SSSSSS", "IIIIII", new Object[] { rnsd.ma_dvi, rnsd.nsd, rnsd.pas, "X", b_ma, b_loai });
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
            return dbsql.Fdt_LKE("PBP_MA_LOAI_SP_VAT_XEM");
        }
        public static DataRow P_TIM(string b_ma, string b_loai)
        {
            DataTable dt = P_LKE();
            int rowid = bang.Fi_TIM_ROW(dt, new string[] { "ma", "loai" }, new object[] { b_ma, b_loai });
            if (rowid >= 0)
                return dt.Rows[rowid];
            return null;
        }
    }
}
