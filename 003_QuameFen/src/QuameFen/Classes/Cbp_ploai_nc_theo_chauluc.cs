/*
 * Maintains a grouping code list whose saved rows carry a table of member rows as XML, written
 * through PBP_MA_CHAU_LUC_NH. The P_LKE and P_LKE_PH reads build a SqlCommand by hand on a fresh
 * connection and add the session's ma_dvi, nsd and pas. Each then takes the first result table and
 * passes it to bang.P_TENCOL_LOW, and it clears the parameters and closes the connection in
 * finally blocks. Both P_LKE overloads and Fdt_LKE call PBP_MA_CHAU_LUC_XEM, while P_LKE_PH calls
 * PBP_MA_CHAU_LUC_NUOC_XEM.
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
    class Cbp_ploai_nc_theo_chauluc
    {
        public static void P_NHAP(string b_ma, string ten, string ghichu, DataTable b_dt_bc)
        {
            // The member rows in b_dt_bc are packed into one SqlXml value sent alongside the
            // header fields.
            System.Data.SqlTypes.SqlXml b_xml = dbsql.Fxml_XML(b_dt_bc);
            dbsql.P_GOIHAM(new object[] { "N", b_ma, ten, ghichu, b_xml }, "PBP_MA_CHAU_LUC_NH");    
        }

        public static void P_XOA(string b_ma)
        {
            // Delete keeps the five positions of the save call and sends an empty string in the
            // XML slot.
            dbsql.P_GOIHAM(new object[] { "X", b_ma, "", "", "" }, "PBP_MA_CHAU_LUC_NH");
        }

        public static DataTable P_LKE()
        {
            // dt is assigned only inside the try block. The compiler accepts the later return
            // because any exception leaves the method before that point.
            DataTable dt;
            se.se_nsd rnsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_CHAU_LUC_XEM", cnn);
                dbsql.P_THEM_PAR(ref cmd, new String[] { "ma_dvi", "nsd", "pas" }, "SSSS", "IIII", new Object[] { rnsd.ma_dvi, rnsd.nsd, rnsd.pas });
                try
                {
                    dt = dbsql.F_TRA_DS(cmd).Tables[0];
                    bang.P_TENCOL_LOW(ref dt);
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
            return dt;
        }
        /// <summary>
        /// Sends ma as a fourth parameter to the same read procedure, so the rows returned depend
        /// on how that procedure treats the code.
        /// </summary>
        public static DataTable P_LKE(string b_ma)
        {
            DataTable dt;
            se.se_nsd rnsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_CHAU_LUC_XEM", cnn);
                dbsql.P_THEM_PAR(ref cmd, new String[] { "ma_dvi", "nsd", "pas","ma" }, "SSSS", "IIII", new Object[] { rnsd.ma_dvi, rnsd.nsd, rnsd.pas,b_ma });
                try
                {
                    dt = dbsql.F_TRA_DS(cmd).Tables[0];
                    bang.P_TENCOL_LOW(ref dt);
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
            return dt;
        }

        /// <summary>
        /// Returns the member rows for one group code from PBP_MA_CHAU_LUC_NUOC_XEM. The result
        /// goes through bang.P_TENCOL_LOW like the other hand-built reads.
        /// </summary>
        public static DataTable P_LKE_PH(string b_ma)
        {
            DataTable dt = null;
            se.se_nsd rnsd = se.Fse_KTRA();
            SqlConnection cnn = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_CHAU_LUC_NUOC_XEM", cnn);
                dbsql.P_THEM_PAR(ref cmd, new String[] { "ma_dvi", "nsd", "pas", "ma" }, "SSSSS", "IIIII", new Object[] { rnsd.ma_dvi, rnsd.nsd, rnsd.pas, b_ma });
                try
                {
                    dt = dbsql.F_TRA_DS(cmd).Tables[0];
                    bang.P_TENCOL_LOW(ref dt);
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
            return dt;
        }
        public static DataRow P_TIM(string b_ma)
        {
            // Lookup runs the code-filtered read first and then still scans the result by ma. A
            // row is returned only when its ma equals b_ma; otherwise the result is null.
            DataTable dt = P_LKE(b_ma);
            int rowid = bang.Fi_TIM_ROW(dt, "ma", b_ma);
            if (rowid >= 0)
                return dt.Rows[rowid];
            return null;
        }

        /// <summary>
        /// Reads PBP_MA_CHAU_LUC_XEM through the shared dbsql.Fdt_LKE helper rather than the
        /// hand-built command that P_LKE uses.
        /// </summary>
        public static DataTable Fdt_LKE()
        {
            return dbsql.Fdt_LKE("PBP_MA_CHAU_LUC_XEM");
        }
    }
    
}
