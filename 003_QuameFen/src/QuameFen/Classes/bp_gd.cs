/*
 * Calls SQL Server stored procedures on behalf of the current session user and hands their results
 * back as DataSets, single tables, output values or nothing. Each database method follows the same
 * path. It reads the session values ma_dvi, nsd and pas from se.Fse_KTRA, gets a connection from
 * dbsql.Fcn_KNOI, and builds a command named after the procedure. It then binds the parameters
 * positionally through dbsql.P_THEM_PAR, executes, and closes the connection in a finally block.
 * No state is kept between calls, so methods can be called in any order. At the end of the class,
 * P_XML turns a DataTable into the SqlXml taken by the ct, bp, vat, cn22 and cod parameters, next
 * to small string and table helpers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Xml;

using Cthuvien;
using static Cthuvien.se;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Deployment.Application;
using Infragistics.Excel;
using Newtonsoft.Json;
namespace QuameFen.Classes
{
    /// <summary>
    /// Declares no fields, so two calls share nothing except what se.Fse_KTRA and dbsql give back
    /// on each call.
    /// </summary>
    public class bp_gd
    {
        #region BC28
        /// <summary>
        /// Runs the BC28 search procedure for a date range plus a free-text filter and returns
        /// whatever dbsql.F_TRA_DS builds from the command.
        /// </summary>
        public static DataSet PBP_GD_BC28_NG_TIM(string ngay_d, string ngay_c, string like)
        {
            // Session values are read again on every call, so a change of user or unit takes
            // effect on the next request without any reset here.
            se_nsd se_kt = se.Fse_KTRA();
            // The outer try/finally guarantees con.Close() runs even when command creation,
            // binding or execution throws; no exception is caught, so callers see every database
            // error.
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_BC28_NG_TIM", con);
                // P_THEM_PAR pairs its four arguments by position: six names, six type letters
                // "SSSNNS", six direction letters "IIIIII" and six values. Adding a parameter
                // means extending all four in step. The date strings pass through CNG_CSO and then
                // OBJ_N so that the value in each N slot is numeric.
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_d", "ngay_c", "like" }, "SSSNNS", "IIIIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, chuyen.OBJ_N(chuyen.CNG_CSO(ngay_d)), chuyen.OBJ_N(chuyen.CNG_CSO(ngay_c)), like });
                try
                {
                    // ExecuteNonQuery runs first and F_TRA_DS builds the DataSet from the same
                    // command afterwards. The inner finally clears the parameter collection
                    // whether or not reading the result succeeds.
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            // ds is always assigned here, because any failure above throws past this return
            // instead of reaching it.
            return ds;
        }
        /// <summary>
        /// Fetches one BC28 record by its so_id, passed as a string in an S slot.
        /// </summary>
        public static DataSet PBP_GD_BC28_NG_XEM(string so_id)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_BC28_NG_XEM", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "so_id" }, "SSSS", "IIII", new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, so_id });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }
        /// <summary>
        /// Runs PBP_GD_BC28_X for one so_id and returns nothing, so success is only the absence of
        /// an exception. Unlike the DataSet readers, it does not clear the parameters afterwards.
        /// </summary>
        public static void PBP_GD_BC28_X(string so_id)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_BC28_X", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "so_id" }, "SSSS", "IIII", new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, so_id });
                cmd.ExecuteNonQuery();

            }
            finally { con.Close(); }
        }
        /// <summary>
        /// Sends a whole set of rows as one SqlXml value in the X slot, typically produced by P_XML
        /// from a DataTable.
        /// </summary>
        public static void PBP_GD_BC28_X_N(SqlXml ct)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_BC28_X_N", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ct" }, "SSSX", "IIII", new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, ct });
                cmd.ExecuteNonQuery();

            }
            finally { con.Close(); }

        }
        /// <summary>
        /// Same binding shape as PBP_GD_BC28_X_N (three session values plus one SqlXml ct) but
        /// against PBP_GD_BC28_S.
        /// </summary>
        public static void PBP_GD_BC28_S(SqlXml ct)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_BC28_S", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ct" }, "SSSX", "IIII", new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, ct });
                cmd.ExecuteNonQuery();

            }
            finally { con.Close(); }

        }
        /// <summary>
        /// Saves a BC28 record with its header figures and four XML detail sets. It reports two
        /// identifiers back through the ref arguments id_bc16 and b_so_id, both overwritten once
        /// the procedure returns.
        /// </summary>
        public static void PBP_GD_BC28_NH(string so_id, string bc_16_nx, double ngay_ht, double sluong, double cuoc_tong, int lan, SqlXml bp, SqlXml vat, SqlXml cn22, SqlXml cod, ref string id_bc16, ref string b_so_id)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_BC28_NH", con);
                // Fifteen names, fifteen type letters and fifteen direction letters line up. The
                // last two are O, and the values in those slots seed them: id_bc16 for
                // so_id_bc16_out, and the so_id argument (not b_so_id) for b_so_id. The four X
                // positions carry bp, vat, cn22 and cod in that order.
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "so_id", "bc_16_nx", "ngay_ht", "sluong", "cuoc_tong", "lan", "bp", "vat", "cn22", "cod",
                    "so_id_bc16_out","b_so_id"},
                    "SSSSSNNNIXXXXSS", "IIIIIIIIIIIIIOO",
                    new object[] {
                        se_kt.ma_dvi, se_kt.nsd, se_kt.pas, so_id, bc_16_nx, ngay_ht, sluong, cuoc_tong, lan, bp, vat, cn22, cod,
                        id_bc16,so_id
                    });
                cmd.ExecuteNonQuery();
                // Output values are read by parameter name after execution. A rename in the names
                // array must be mirrored here, or the lookup by name fails.
                id_bc16 = chuyen.OBJ_S(cmd.Parameters["so_id_bc16_out"].Value);
                b_so_id = chuyen.OBJ_S(cmd.Parameters["b_so_id"].Value);
            }
            finally { con.Close(); }
        }
        #endregion
        /// <summary>
        /// Runs PBP_GD_BC28_DD with only a like filter and returns the resulting DataSet.
        /// </summary>
        public static DataSet PBP_GD_BC28_DD(string like)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_BC28_DD", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "like" }, "SSSS", "IIII", new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, like });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }
        /// <summary>
        /// Runs BP_GD_KTRA_LT for one ma_bc code and returns the resulting DataSet; the caller
        /// interprets the tables.
        /// </summary>
        public static DataSet BP_GD_KTRA_LT(string ma_bc)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("BP_GD_KTRA_LT", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ma_bc" }, "SSSS", "IIII", new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, ma_bc });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }
        #region BC16
        /// <summary>
        /// BC16 counterpart of the BC28 search, with the same date conversion and like filter.
        /// </summary>
        public static DataSet PBP_GD_BC16_TIM(string ngay_d, string ngay_c, string like)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_BC16_TIM", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_d", "ngay_c", "like" }, "SSSNNS", "IIIIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, chuyen.OBJ_N(chuyen.CNG_CSO(ngay_d)), chuyen.OBJ_N(chuyen.CNG_CSO(ngay_c)), like });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }
        /// <summary>
        /// Date-range query without a text filter; both bounds are converted to numbers the same
        /// way as in the search methods.
        /// </summary>
        public static DataSet PBP_GD_BC16_XEM(string ngay_d, string ngay_c)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_BC16_XEM", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_d", "ngay_c" }, "SSSNN", "IIIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, chuyen.OBJ_N(chuyen.CNG_CSO(ngay_d)), chuyen.OBJ_N(chuyen.CNG_CSO(ngay_c)) });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }
        /// <summary>
        /// Details for one BC16 record; the caller's so_id_bc16 is bound under the procedure name
        /// so_id.
        /// </summary>
        public static DataSet PBP_GD_BC16_XEM_CT(string so_id_bc16)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_BC16_XEM_CT", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "so_id" }, "SSSS", "IIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, so_id_bc16 });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }
        /// <summary>
        /// Runs PBP_GD_BC16_X and returns the integer found in the first cell of the first returned
        /// table. lan stays 0 only if it is never assigned, and an exception prevents that return
        /// anyway.
        /// </summary>
        public static Int32 PBP_GD_BC16_X(string so_id)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            int lan = 0;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_BC16_X", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "so_id" }, "SSSS", "IIII", new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, so_id });
                cmd.ExecuteNonQuery();
                // This needs at least one table with at least one row; an empty result makes
                // Rows[0] throw. For example, a first row whose first column holds 3 makes the
                // method return 3 after OBJ_I.
                lan = chuyen.OBJ_I(dbsql.F_TRA_DS(cmd).Tables[0].Rows[0][0]);
            }
            finally { con.Close(); }
            return lan;
        }
        public static void PBP_GD_BC16_SUA(double ngay_ht, double sluong, double cuoc_tong, int lan, string so_id)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_BC16_SUA", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_ht", "sluong", "cuoc_tong", "lan", "so_id" }, "SSSNNNIS", "IIIIIIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, ngay_ht, sluong, cuoc_tong, lan, so_id });
                cmd.ExecuteNonQuery();

            }
            finally { con.Close(); }
        }
        #endregion
        /// <summary>
        /// Date-range query filtered by a ma_dthu code, using the usual CNG_CSO plus OBJ_N
        /// conversion for both dates.
        /// </summary>
        public static DataSet PBP_GD_PHAN_HUONG_XEM(string ngay_d, string ngay_c, string ma_dthu)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_PHAN_HUONG_XEM", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_d", "ngay_c", "ma_dthu" }, "SSSNNS", "IIIIII", new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, chuyen.OBJ_N(chuyen.CNG_CSO(ngay_d)), chuyen.OBJ_N(chuyen.CNG_CSO(ngay_c)), ma_dthu });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }
        /// <summary>
        /// Same query shape as PBP_GD_PHAT_HUONG_XEM, but filtered by a like pattern bound as
        /// b_like.
        /// </summary>
        public static DataSet PBP_GD_PHAN_HUONG_XEM_LIKE(string ngay_d, string ngay_c, string b_like)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_PHAN_HUONG_XEM_LIKE", con);
                // Here the type letters are all S, and the dates are passed as CNG_CSO returns
                // them without OBJ_N. Any change must keep the letters and the value forms in
                // agreement with the procedure's parameter types.
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_d", "ngay_c", "b_like" }, "SSSSSS", "IIIIII", new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas,
                    chuyen.CNG_CSO(ngay_d),
                    chuyen.CNG_CSO(ngay_c),
                    b_like
                });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }

        #region BC04
        /// <summary>
        /// BC04 list for a date range and like filter, converted and bound exactly as in the BC28
        /// search.
        /// </summary>
        public static DataSet PBP_GD_BC04_PHAT_XEM(string ngay_d, string ngay_c, string like)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_BC04_PHAT_XEM", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_d", "ngay_c", "like" }, "SSSNNS", "IIIIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, chuyen.OBJ_N(chuyen.CNG_CSO(ngay_d)), chuyen.OBJ_N(chuyen.CNG_CSO(ngay_c)), like });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }
        /// <summary>
        /// Detail rows of one BC04 record selected by so_id.
        /// </summary>
        public static DataSet PBP_GD_BC04_PHAT_XEM_CT(string  so_id)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_BC04_PHAT_XEM_CT", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "so_id" }, "SSSS", "IIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, so_id });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }
        /// <summary>
        /// BC04 lookup by ma_dthu alone, with no date bounds.
        /// </summary>
        public static DataSet PBP_GD_BC04_XEM( string ma_dthu)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_BC04_XEM", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ma_dthu" }, "SSSS", "IIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, ma_dthu });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }
        #region PHAT
        /// <summary>
        /// Takes one date bound (ngay_den) plus a ma_bc_phat code; the date string is turned into a
        /// number before binding.
        /// </summary>
        public static DataSet PBP_GD_PHAT_XEM(string ngay_den, string ma_bc_phat)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_PHAT_XEM", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_den", "ma_bc_phat" }, "SSSNS", "IIIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, chuyen.OBJ_N(chuyen.CNG_CSO(ngay_den)), ma_bc_phat });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }
        /// <summary>
        /// Sends a BC04 header (nx flag, so_id, numeric ngay_lap, ma_dtu) together with its rows as
        /// SqlXml in one call, so header and details reach the procedure together.
        /// </summary>
        public static void PBP_GD_BC04_NX(string nx, string so_id, double ngay_lap, string ma_dtu,SqlXml ct)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_BC04_NX", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "nx", "so_id", "ngay_lap", "ma_dtu", "ct" }, "SSSSSNSX", "IIIIIIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, nx, so_id, ngay_lap, ma_dtu, ct });
                cmd.ExecuteNonQuery();

            }
            finally { con.Close(); }
        }
        /// <summary>
        /// Looks up a BC04 so_id for a date and unit. The caller's so_id is sent as the starting
        /// value of the O slot and replaced with the procedure's output afterwards.
        /// </summary>
        public static void PBP_KT_BC04(double ngay_lap, string ma_dtu,ref string so_id)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_KT_BC04", con);
                // The ma_dtu argument is bound under the name ma_dthu. Only the sixth slot is an
                // output, matching "IIIIIO".
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ma_dthu","ngay_lap","so_id" }, "SSSSNS", "IIIIIO",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, ma_dtu, ngay_lap,so_id});
                cmd.ExecuteNonQuery();
                // If the procedure leaves the output empty, the caller receives whatever OBJ_S
                // returns for that value.
                so_id = chuyen.OBJ_S(cmd.Parameters["so_id"].Value);

            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Posts a set of PHAT rows as SqlXml with an nx flag; nothing is returned.
        /// </summary>
        public static void PBP_GD_PHAT_NX(string nx,  SqlXml ct)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_PHAT_NX", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "nx", "ct" }, "SSSSX", "IIIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, nx, ct });
                cmd.ExecuteNonQuery();

            }
            finally { con.Close(); }
        }
        #endregion
        #endregion

        #region THU PHAT

        /// <summary>
        /// Looks up records by a so_hieu string and returns the procedure's DataSet.
        /// </summary>
        public static DataSet PBP_GD_PHAT_SOHIEU(string so_hieu)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_PHAT_SOHIEU", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "so_hieu" }, "SSSS", "IIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, so_hieu  });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }

        /// <summary>
        /// Saves PHAT rows as SqlXml along with a tt value passed as a string.
        /// </summary>
        public static void PBP_GD_PHAT_S(string  tt,  SqlXml ct)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_PHAT_S", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas",  "tt", "ct" }, "SSSSX", "IIIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, tt, ct });
                cmd.ExecuteNonQuery();

            }
            finally { con.Close(); }
        }

        /// <summary>
        /// This overload calls PBP_MA_CUOC_TN_VAT with only the unit, user and a date bound as
        /// ngay_ad. The four-argument overload below calls the same procedure with more parameters
        /// and output slots.
        /// </summary>
        public static DataSet PBP_MA_CUOC_TN_VAT(string ngay_d)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_CUOC_TN_VAT", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_ad" }, "SSSN", "IIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, chuyen.OBJ_N(chuyen.CNG_CSO(ngay_d)) });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }

        /// <summary>
        /// Returns only the first table of the result, so callers needing more than one table must
        /// use a DataSet method instead. pt_ma is bound under the name ptien.
        /// </summary>
        public static DataTable PBP_GD_XEM_VAT(string ngay_ad, string pt_ma)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataTable dt;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_XEM_VAT", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_ad", "ptien" }, "SSSNS", "IIIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, chuyen.OBJ_N(chuyen.CNG_CSO(ngay_ad)),pt_ma  });
                try
                {
                    cmd.ExecuteNonQuery();
                    // Tables[0] throws if the procedure returns no result set at all.
                    dt = dbsql.F_TRA_DS(cmd).Tables[0];
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return dt;
        }
        /// <summary>
        /// Computes a charge and a name for a weight, date, type and ptien. It returns them as a
        /// two-element array, index 0 the double charge and index 1 the string name, which callers
        /// must cast in that order.
        /// </summary>
        public static object[] PBP_MA_CUOC_TN_VAT(string kluong, string ngay_ap, string ma_loai, string ptien)
        {
            double c_ttra = 0;
            string ten = "";
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_CUOC_TN_VAT", con);
                // The date goes through CNG_SO here, not CNG_CSO as in the date-range methods.
                // kluong arrives as a string and is converted with OBJ_N. The last two slots are O
                // outputs seeded with 0 and an empty string.
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_ad", "ma_loai", "ptien", "kluong", "cuoc_tra", "ten" }, "SSSNSSNFS", "IIIIIIIOO",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, chuyen.OBJ_N(chuyen.CNG_SO(ngay_ap)), ma_loai, ptien, chuyen.OBJ_N(kluong), c_ttra,ten });
                try
                {
                    cmd.ExecuteNonQuery();
                    // Outputs are read inside the inner try so that clearing the parameters in the
                    // inner finally cannot remove them first.
                    c_ttra = chuyen.OBJ_N(cmd.Parameters["cuoc_tra"].Value);
                    ten = chuyen.OBJ_S(cmd.Parameters["ten"].Value);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return new object[] { c_ttra,ten };
        }
        /// <summary>
        /// Same inputs as the array-returning PBP_MA_CUOC_TN_VAT overload, but against
        /// PBP_MA_CUOC_TN_CHINH, and it returns just the charge.
        /// </summary>
        public static double PBP_MA_CUOC_TN_CHINH(string kluong, string ngay_ap, string ma_loai, string ptien)
        {
            double c_ttra = 0;
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_CUOC_TN_CHINH", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_ad", "ma_loai", "ptien", "kluong", "cuoc_tra" }, "SSSNSSNF", "IIIIIIIO",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, chuyen.OBJ_N(chuyen.CNG_SO(ngay_ap)), ma_loai, ptien, chuyen.OBJ_N(kluong), c_ttra  });
                try
                {
                    cmd.ExecuteNonQuery();
                    // c_ttra keeps its starting 0 only if an exception stops execution, and in
                    // that case the exception also stops the return.
                    c_ttra = chuyen.OBJ_N(cmd.Parameters["cuoc_tra"].Value);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return c_ttra;
        }

        /// <summary>
        /// Records one item with sender and receiver details and reports the resulting so_id
        /// through the ref argument.
        /// </summary>
        public static void PBP_GD_NHAP_BX(ref string so_id, double ngay_ht,   string so_hieu,string loai_bp,string ptien,double kluong,string bc_gui,string bc_phat,string nhan_ten,string nhan_dchi)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_GD_NHAP_BX", con);
                // Only the fourth slot (so_id) is an output, per "IIIOIIIIIIIII". ngay_ht and
                // kluong are doubles bound directly to N slots.
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "so_id", "ngay_ht", "so_hieu", "loai_bp", "ptien", "kluong","bc_gui","bc_phat","nhan_ten","nhan_dchi" },
                    "SSSSNSSSNSSSS", "IIIOIIIIIIIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, so_id, ngay_ht, so_hieu, loai_bp, ptien, kluong,bc_gui,bc_phat,nhan_ten,nhan_dchi });
                cmd.ExecuteNonQuery();
                // The caller's so_id is replaced unconditionally with the procedure's output
                // value.
                so_id = chuyen.OBJ_S(cmd.Parameters["so_id"].Value);
            }
            finally { con.Close(); }
        }
        #endregion

        #region IN
        /// <summary>
        /// Print-data readers: each sends a so_id and returns the DataSet that a report is filled
        /// from.
        /// </summary>
        public static DataSet PBP_IN_BD01(string so_id)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_IN_BD01", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "so_id" }, "SSSS", "IIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, so_id });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }
        /// <summary>
        /// Same shape as PBP_IN_BD01, against PBP_IN_BC01.
        /// </summary>
        public static DataSet PBP_IN_BC01(string so_id)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_IN_BC01", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "so_id" }, "SSSS", "IIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, so_id });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }
        /// <summary>
        /// Same shape as PBP_IN_BD01, against PBP_IN_BC06.
        /// </summary>
        public static DataSet PBP_IN_BC06(string so_id)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_IN_BC06", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "so_id" }, "SSSS", "IIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, so_id });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }

        
        /// <summary>
        /// Unlike the other print readers it takes a ma_dthu code and an already numeric ngay_den,
        /// with ma_dthu bound as ma_dtu.
        /// </summary>
        public static DataSet PBP_IN_BC04(string ma_dthu, double ngay_den)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_IN_BC04", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas","ma_dtu","ngay_den" }, "SSSSN", "IIIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, ma_dthu, ngay_den  });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }
        /// <summary>
        /// Same so_id-only shape, against PBP_IN_BC07.
        /// </summary>
        public static DataSet PBP_IN_BC07(string so_id)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_IN_BC07", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "so_id" }, "SSSS", "IIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, so_id });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }
        /// <summary>
        /// Same so_id-only shape, against PBP_IN_BC10.
        /// </summary>
        public static DataSet PBP_IN_BC10(string so_id)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_IN_BC10", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "so_id" }, "SSSS", "IIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, so_id });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }
        /// <summary>
        /// Same so_id-only shape, against PBP_IN_BC16.
        /// </summary>
        public static DataSet PBP_IN_BC16(string so_id)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_IN_BC16", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "so_id" }, "SSSS", "IIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, so_id });
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }
        #endregion
        //Load Xml
        public static SqlXml P_XML(DataTable b_dt)
        {
            // Writes XML of the form <list><item><col>value</col>...</item></list>, one item per
            // row. Every column becomes a child element named after the column, so column names
            // must be valid XML element names. For example, columns ma and ten with a row A1, X
            // give <list><item><ma>A1</ma><ten>X</ten></item></list>.
            MemoryStream s_stream = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(s_stream))
            {
                writer.WriteStartElement("list");
                foreach (DataRow row in b_dt.Rows)
                {
                    writer.WriteStartElement("item");
                    for (int i = 0; i < b_dt.Columns.Count; i++)
                    {
                        // Each cell goes through OBJ_S, so all values, numbers included, are
                        // written as element text.
                        writer.WriteElementString(b_dt.Columns[i].ColumnName, chuyen.OBJ_S(row[b_dt.Columns[i].ColumnName]));
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                // The stream is rewound before wrapping so that the SqlXml reads from the start of
                // what was written. An empty table still yields an empty list element.
                s_stream.Position = 0;
                return new SqlXml(s_stream);
            }
        }
        /// <summary>
        /// Keeps everything after the first two characters and puts "01" in front: "17/MM/yyyy"
        /// becomes "01/MM/yyyy". A string of length 2 gives "01", and a shorter string makes
        /// Substring throw.
        /// </summary>
        public static string P_DATE(string b_ngay)
        {
            return "01" + b_ngay.Substring(2);
        }
        /// <summary>
        /// Reports whether any row from index b_row to the end holds b_gtri in column b_ten_cot,
        /// compared as strings after OBJ_S with ordinal ==.
        /// </summary>
        public static bool P_TIM_ROW(DataTable b_dt, int b_row, string b_ten_cot, string b_gtri)
        {
            int b_so_dong = b_dt.Rows.Count;
            // A start index at or past the row count, including any index on an empty table,
            // returns false without scanning.
            if (b_row >= b_so_dong)
                return false;
            else
            {
                // Rows before b_row are skipped. With values A, B, C and b_row 1, a search for "A"
                // returns false while "C" returns true.
                for (int i = b_row; i < b_so_dong; i++)
                {
                    if (chuyen.OBJ_S(b_dt.Rows[i][b_ten_cot]) == b_gtri)
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Adds an int column numbered 1 to n in the current row order; a column name already
        /// present makes Columns.Add throw.
        /// </summary>
        public static void P_THEM_COL(ref DataTable b_dt, string b_truong)
        {
            b_dt.Columns.Add(b_truong, typeof(int));
            for (int i = 0; i < b_dt.Rows.Count; i++)
                b_dt.Rows[i][b_truong] = i + 1;
            // AcceptChanges marks every remaining row Unchanged afterwards, so earlier edits no
            // longer show as pending in RowState.
            b_dt.AcceptChanges();
        }

        #region LY DO
        /// <summary>
        /// Looks up reasons by a ma code and returns the procedure's DataSet, following the same
        /// read pattern as the other DataSet methods.
        /// </summary>
        public static DataSet PBP_MA_LYDO_TIM(string ma)
        {
            se_nsd se_kt = se.Fse_KTRA();
            SqlConnection con = dbsql.Fcn_KNOI();
            DataSet ds;
            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO("PBP_MA_LYDO_TIM", con);
                dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "nsd", "pas", "ma"
                  }, "SSSS", "IIII",
                    new object[] { se_kt.ma_dvi, se_kt.nsd, se_kt.pas, ma});
                try
                {
                    cmd.ExecuteNonQuery();
                    ds = dbsql.F_TRA_DS(cmd);
                }
                finally { cmd.Parameters.Clear(); }
            }
            finally { con.Close(); }
            return ds;
        }
        #endregion
    }
}
