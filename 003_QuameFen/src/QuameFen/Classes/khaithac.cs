/*
 * Wraps SQL Server stored procedures in static methods that share no state with one another. Most
 * methods read ma_dvi, nsd and pas from Cthuvien.se.Fse_KTRA() and place them ahead of the call's
 * own arguments through dbsql.P_THEM_PAR. They then get a connection from dbsql.Fcn_KNOI, run one
 * procedure through dbsql.F_TRA_DS or ExecuteNonQuery, and reduce the answer to the first cell (as
 * int or string), the first DataTable, or the whole DataSet. Failures inside a call are mostly
 * caught and turned into a default (0, "", "0", or an empty table or set), so a default value has
 * to be read as "no answer" rather than as data. The two PBP_DONGBO_*_SL_DKY methods chain several
 * steps: they turn result tables into compact XML with nhap_bang and correct_xml and move it
 * between LAY_SL_DKY or LUU_SL_DKY and wsDongbo.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cthuvien;
namespace QuameFen.Classes
{
    /// <summary>
    /// Has only static methods and no fields, so nothing carries over between calls. Whatever
    /// context a call needs is read from Cthuvien.se.Fse_KTRA() at call time or taken from its
    /// arguments. The usual shape is: build parameters, run one stored procedure, clear the
    /// parameters in a finally block, and return either the result or the default the method
    /// started with. Methods whose outer block is a bare catch hide errors from parameter building.
    /// Methods whose outer block is only a finally let those errors reach the caller after closing
    /// the connection.
    /// </summary>
    public class khaithac
    {
        /// <summary>
        /// Looks up one value through dbsql.Fdt_LKE, passing the seven arguments in signature order
        /// with the procedure name CPN_MA_VUNG_CUOC_1. Unlike most of the class, it does not add
        /// the ma_dvi, nsd and pas fields from Fse_KTRA. Any exception, including an empty result
        /// that makes Rows[0] throw, is caught and returns an empty string. A caller therefore
        /// cannot tell a failed lookup from a blank value.
        /// </summary>
        public static string cuoc_vung(int b_kieu, string b_loai_bp, string b_bc_goc, string b_bc_phat, int b_huyen, int b_qte, string b_ma_kh)
        {
            try
            {
                DataTable dso = dbsql.Fdt_LKE(new object[] { b_kieu, b_loai_bp, b_bc_goc, b_bc_phat, b_huyen, b_qte, b_ma_kh }, "CPN_MA_VUNG_CUOC_1");
                // Only the first column of the first row is used. Further rows or columns are
                // ignored, and a database NULL becomes "" through ToString.
                return dso.Rows[0][0].ToString();
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Runs PBP_KT_DONG_KTRA_DT for ma_dt and parses the first cell of the first table as an
        /// int. It returns 0 in four cases: the procedure throws, it returns no rows, the cell is
        /// NULL (ToString gives "", which int.Parse rejects), or the text is not an integer. A
        /// genuine 0 from the procedure and a failure therefore look the same to the caller.
        /// </summary>
        public static int ktr_ct(int ma_dt)
        {
            // Fse_KTRA runs before any try block, so an exception from it reaches the caller
            // instead of becoming 0.
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            int re = 0;
            // Fcn_KNOI is called in the using header, outside both try blocks, so failing to get a
            // connection propagates. Once the connection is obtained, the using block disposes it
            // on every path, including after the swallowed exceptions below.
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        // The three fields from Fse_KTRA come first and the call-specific value
                        // last. Names and values are listed in matching positions, so keep them
                        // aligned when a parameter is added or moved.
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ma_dt" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ma_dt });
                        sqlCmd.CommandText = "PBP_KT_DONG_KTRA_DT";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            // The call and the int.Parse share this try, so a database error and a
                            // non-numeric first cell are handled the same way: re keeps its
                            // initial 0.
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            // Runs whether or not the call succeeded, detaching the parameters
                            // from this command before it is disposed.
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                catch
                {
                }

            }
            return re;
        }
        /// <summary>
        /// Sends only the ma_dvi argument to PHT_BC_CAP, without nsd or pas and without calling
        /// Fse_KTRA, and returns the first cell as an int. Because the outer catch is also empty,
        /// even an error while adding the parameter ends as 0 rather than an exception.
        /// </summary>
        public static int bcuc_cap(string ma_dvi)
        {
            int re = 0;
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi" }, "S", "I",
                            new object[] { ma_dvi });
                        sqlCmd.CommandText = "PHT_BC_CAP";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());

                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                catch
                {
                }

            }
            return re;
        }
        /// <summary>
        /// Checks ma_bc against PBP_KT_DONG_KTRA_BC. The int argument is boxed into the value array
        /// next to the three string fields. The flow is the same as ktr_ct: the first cell is
        /// parsed as an int, with 0 standing for both a real 0 and any failure.
        /// </summary>
        public static int ktra_bcuc(int ma_bc)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();

            int re = 0;
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ma_bc" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ma_bc });
                        sqlCmd.CommandText = "PBP_KT_DONG_KTRA_BC";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                catch
                {
                }

            }
            return re;
        }
        /// <summary>
        /// Passes loai_bp to PBP_KT_DONG_KTRA_LOAI_BP exactly as received, with no trimming or
        /// validation, so " x" and "x" are different inputs. The int result defaults to 0 on any
        /// exception or unparsable cell.
        /// </summary>
        public static int ktra_loai_bp(string loai_bp)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();

            int re = 0;
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "loai_bp" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, loai_bp });
                        sqlCmd.CommandText = "PBP_KT_DONG_KTRA_LOAI_BP";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {
                          
                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                catch 
                {
                }

            }
            return re;
        }
        /// <summary>
        /// Returns the whole first table of PBP_KT_DONG_KTRA_CA_KT for the ngay_kt and ca_kt held
        /// in Fse_KTRA's result. On failure it returns an empty DataTable with no columns and no
        /// rows, so callers must check Rows.Count, and the column they need, before indexing.
        /// </summary>
        public static DataTable ktra_ca_kt()
        {

            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // chuyen.CNG_SO turns the ngay_kt field into a number, which is then sent as its
            // decimal string. This line and the int.Parse below run outside any try, so a ca_kt
            // that is not an integer string (for example "") throws FormatException to the caller.
            string ngay_kt = chuyen.CNG_SO(se.ngay_kt).ToString();
            int ca_kt = int.Parse(se.ca_kt);
            // Starts as an empty table, so a failed call returns a usable, row-less object instead
            // of null.
            DataTable re = new DataTable();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_kt", "ca_kt" }, "SSSSI", "IIIII", new object[] { se.ma_dvi, se.nsd, se.pas, ngay_kt, ca_kt });
                        sqlCmd.CommandText = "PBP_KT_DONG_KTRA_CA_KT";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];

                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                catch
                {
                }

            }
            return re;
        }
        /// <summary>
        /// Uses the same ngay_kt and ca_kt pair as ktra_ca_kt but calls PBP_KT_DONG_KTRA_CKT and
        /// keeps only the first cell, parsed as an int. An empty result, a NULL cell or a thrown
        /// error all give 0. A bad ca_kt still throws before the connection is opened.
        /// </summary>
        public static int ktra_ckt()
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            string ngay_kt = chuyen.CNG_SO(se.ngay_kt).ToString();
            int ca_kt = int.Parse(se.ca_kt);
            int re = 0;
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_kt", "ca_kt" }, "SSSSI", "IIIII", new object[] { se.ma_dvi, se.nsd, se.pas, ngay_kt, ca_kt });
                        sqlCmd.CommandText = "PBP_KT_DONG_KTRA_CKT";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                catch
                {
                }

            }
            return re;
        }
        /// <summary>
        /// Takes the same ma_dt input as ktr_ct, with the same parameters and failure handling, but
        /// calls PBP_KT_MO_KTRA_DT instead of PBP_KT_DONG_KTRA_DT. The procedure name is the only
        /// thing that separates the two checks, so changing one does not affect the other.
        /// </summary>
        public static int ktr_ct_den(int ma_dt)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            int re = 0;
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ma_dt" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ma_dt });
                        sqlCmd.CommandText = "PBP_KT_MO_KTRA_DT";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                catch
                {
                }
            }
            return re;
        }
        /// <summary>
        /// Sends ma_dt and ma_bc, both as strings, to PBP_KT_DONG_KTRA_LHUONG and returns the first
        /// cell as an int. 0 when anything in the inner call or the parse fails.
        /// </summary>
        public static int ktr_lhuong(string ma_dt, string ma_bc)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            int re = 0;
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ma_dt", "ma_bc" }, "SSSSS", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ma_dt, ma_bc });
                        sqlCmd.CommandText = "PBP_KT_DONG_KTRA_LHUONG";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                catch
                {
                }

            }
            return re;
        }
        /// <summary>
        /// PBP_DONGBO_DAY_SL_DKY calls this once per row of its chuyen_thu table after its send
        /// step returned 1. It passes ct_id from the row's so_id, plus ngay_xuat and ca_xuat as the
        /// decimal strings of its ngay_ht and ca_ht. Runs PBP_DONGBO_DAY_SL_HOAN_THANH and returns
        /// the first cell as an int, 0 on failure.
        /// </summary>
        public static int day_sl_chuyen_thu_hoan_thanh(string ct_id, string ngay_xuat, string ca_xuat)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            int re = 0;
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ct_id", "ngay_xuat", "ca_xuat" }, "SSSSSS", "IIIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ct_id, ngay_xuat, ca_xuat });
                        sqlCmd.CommandText = "PBP_DONGBO_DAY_SL_HOAN_THANH";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                catch
                {
                }

            }
            return re;
        }
        /// <summary>
        /// Asks PBP_KT_DONG_TO_MOI for a value given ma_dt, ct_so and tui_so, and returns the first
        /// cell as text. A failed call leaves "", and a NULL cell also gives "" because
        /// DBNull.ToString() is empty. Callers therefore see the same result for "no value" and
        /// "error".
        /// </summary>
        public static string to_moi(string ma_dt, string ct_so, string tui_so)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            string re = "";
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ma_dt", "ct_so", "tui_so" }, "SSSSSS", "IIIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ma_dt, ct_so, tui_so });
                        sqlCmd.CommandText = "PBP_KT_DONG_TO_MOI";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString();
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                catch
                {
                }

            }
            return re;
        }
        /// <summary>
        /// Works like to_moi, but sends only ma_dt and ct_so, to PBP_KT_DONG_TUI_MOI. The first
        /// cell comes back as a string, "" on failure or NULL.
        /// </summary>
        public static string tui_moi(string ma_dt, string ct_so)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            string re = "";
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ma_dt", "ct_so" }, "SSSSS", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ma_dt, ct_so });
                        sqlCmd.CommandText = "PBP_KT_DONG_TUI_MOI";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString();
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                catch
                {
                }

            }
            return re;
        }
        /// <summary>
        /// Sends the seven arguments to PBP_KT_DONG_TUI, together with the ngay_kt field from
        /// Fse_KTRA converted to an int. kl_tui and klbp_thuong are forwarded as the strings the
        /// caller supplied, so any numeric format check is left to the procedure. The first cell is
        /// returned as text, "" if anything inside the try fails.
        /// </summary>
        public static string dong_tui(string so_id_cth, string so_id_tui, string tui_tt, string tui_so, string kl_tui, string klbp_thuong, int dong_ct)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            string re = "";
            // Computed before the connection is opened and outside every try, so an exception from
            // CNG_SO reaches the caller rather than giving "".
            int ngay_kt = chuyen.CNG_SO(se.ngay_kt);
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "so_id_cth", "so_id_tui", "tui_tt", "tui_so", "kl_tui", "klbp_thuong", "ngay_kt", "dong_ct" },
                            "SSSSSSSSSII", "IIIIIIIIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, so_id_cth, so_id_tui, tui_tt, tui_so, kl_tui, klbp_thuong, ngay_kt, dong_ct });
                        sqlCmd.CommandText = "PBP_KT_DONG_TUI";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString();
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                catch (Exception)
                {

                }

            }
            return re;
        }
        /// <summary>
        /// Runs PBP_KT_DONG_MO_CT for so_id and returns the first cell as an int. dong_chuyen_thu
        /// has the identical shape and differs only in calling PBP_KT_DONG_DONG_CT. 0 is returned
        /// both for a real 0 and for any failure.
        /// </summary>
        public static int mo_chuyen_thu(string so_id)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            int re = 0;
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "so_id" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, so_id });
                        sqlCmd.CommandText = "PBP_KT_DONG_MO_CT";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                catch
                {
                }
            }
            return re;
        }
        /// <summary>
        /// Sends so_id with the three fields from Fse_KTRA to PBP_KT_DONG_DONG_CT. Any error in the
        /// call or in parsing the first cell leaves 0.
        /// </summary>
        public static int dong_chuyen_thu(string so_id)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            int re = 0;
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "so_id" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, so_id });
                        sqlCmd.CommandText = "PBP_KT_DONG_DONG_CT";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                catch
                {
                }

            }
            return re;
        }
        /// <summary>
        /// Returns the first table of PBP_KT_DONG_CTH_ID for the ma_dt, ct_so, tui_so and to_so
        /// combination. An empty, column-less DataTable means the call failed. The outer handler
        /// here is catch (Exception), so errors while adding parameters are swallowed as well.
        /// </summary>
        public static DataTable so_id_cth(string ma_dt, string ct_so, string tui_so, string to_so)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ma_dt", "ct_so", "tui_so", "to_so" }, "SSSSSSS", "IIIIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ma_dt, ct_so, tui_so, to_so });
                        sqlCmd.CommandText = "PBP_KT_DONG_CTH_ID";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
            return re;
        }
        /// <summary>
        /// Runs PBP_KT_DONG_HUY_BP_TO with xml_bp and ct_id through ExecuteNonQuery and returns
        /// nothing. Errors from the call are swallowed and the rows-affected count is dropped, so
        /// the caller gets no sign of success or failure.
        /// </summary>
        public static void huy_bp_to(string xml_bp, string ct_id)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "xml_bp", "ct_id" }, "SSSXS", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, xml_bp, ct_id });
                        sqlCmd.CommandText = "PBP_KT_DONG_HUY_BP_TO";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            // ExecuteNonQuery needs the connection from Fcn_KNOI to be open. If it
                            // is not, the InvalidOperationException is caught here like any other
                            // error.
                            sqlCmd.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    // This outer block has no catch. An exception from P_THEM_PAR or from command
                    // setup reaches the caller once Close has run, unlike the methods above whose
                    // outer catch hides it. The same holds for every method from here on that ends
                    // this way.
                    sc.Close();
                }

            }
        }

        /// <summary>
        /// Looks up so_hieu together with ptien through PBP_KT_DONG_KTRA_BP and returns the first
        /// table, or an empty DataTable when the call fails.
        /// </summary>
        public static DataTable bp_ktra(string so_hieu,string ptien)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "so_hieu", "ptien" }, "SSSSS", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, so_hieu, ptien });
                        sqlCmd.CommandText = "PBP_KT_DONG_KTRA_BP";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }
        /// <summary>
        /// Runs PBP_KT_DONG_XOA_TO for so_id but returns a DataTable rather than a count. Whatever
        /// the procedure selects is passed back, and an empty table means the call threw.
        /// </summary>
        public static DataTable xoa_to(string so_id)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "so_id" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, so_id });
                        sqlCmd.CommandText = "PBP_KT_DONG_XOA_TO";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }

        /// <summary>
        /// Parses the first cell of PBP_KT_DONG_XOA_TUI as an int, 0 on failure.
        /// </summary>
        public static int xoa_tui(string so_id)
        {
            int re = 0;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        // The so_id argument is bound to the parameter named tui_id, so the
                        // procedure receives it under that name.
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "tui_id" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, so_id });
                        sqlCmd.CommandText = "PBP_KT_DONG_XOA_TUI";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }
        /// <summary>
        /// Returns the first table of PBP_KT_DONG_TO_CTIET for to_id, or a column-less empty table
        /// when the call fails.
        /// </summary>
        public static DataTable to_ctiet(string to_id)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "to_id" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, to_id });
                        sqlCmd.CommandText = "PBP_KT_DONG_TO_CTIET";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }
        /// <summary>
        /// Parses the first cell of PBP_KT_DONG_TO_MAX for tui_id as an int. An empty result, a
        /// NULL, or a thrown error all give 0, the same as a genuine 0.
        /// </summary>
        public static int to_max(string tui_id)
        {
            int re = 0;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "tui_id" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, tui_id });
                        sqlCmd.CommandText = "PBP_KT_DONG_TO_MAX";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }
        /// <summary>
        /// Fills in defaults before calling PBP_KT_DONG_TUI_DANG_KT. ngay_kt and ca_kt come from
        /// Fse_KTRA's result; they are converted outside the try, so a bad ca_kt throws to the
        /// caller. When ma_dt is "-1", the ma_dvi field is used instead. Example: tui_dang_kt("-1")
        /// sends ma_dt equal to that ma_dvi. Returns the first table, or an empty one on failure.
        /// </summary>
        public static DataTable tui_dang_kt(string ma_dt)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            string ngay_kt = chuyen.CNG_SO(se.ngay_kt).ToString();
            int ca_kt = int.Parse(se.ca_kt);
            // Only the exact string "-1" is replaced. null, "" or " -1" are sent unchanged.
            if (ma_dt == "-1")
            {
                ma_dt = se.ma_dvi;
            }
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ma_dt", "ngay_kt", "ca_kt" }, "SSSSSI", "IIIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ma_dt, ngay_kt, ca_kt });
                        sqlCmd.CommandText = "PBP_KT_DONG_TUI_DANG_KT";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }
        /// <summary>
        /// Unlike tui_dang_kt, the date and shift come from the caller as ints. Returns the first
        /// table of PBP_KT_DONG_CT_DA_DONG, or an empty table when the call fails.
        /// </summary>
        public static DataTable ct_da_dong(int ngay_ht, int ca_ht)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_ht", "ca_ht" }, "SSSII", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ngay_ht, ca_ht });
                        sqlCmd.CommandText = "PBP_KT_DONG_CT_DA_DONG";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }
        /// <summary>
        /// Substitutes up to three placeholder values, then runs PBP_KT_DONG_TO with fifteen
        /// parameters and returns its first table, or an empty DataTable when the call throws. The
        /// checks run in order. ma_dt "-1" becomes the ma_dvi field. ct_so "-1" becomes a generated
        /// value starting with "-". tui_so "-1" then copies the already replaced ct_so, so a call
        /// with both set to "-1" sends the same generated text twice.
        /// </summary>
        public static DataTable dong_to(string xml_bp_id, int ngay_kt, string ca_kt, string so_id_to_cu, string so_id_tui_cu, string so_id_cth_cu,
            string ma_dt, string ptien, string ct_so, string tui_so, string to_so, int to_f)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            if (ma_dt == "-1")
            {
                ma_dt = se.ma_dvi;
            }
            if (ct_so == "-1")
            {
                // The format gives "-", then day (2 digits), month (2), year (4), minute with no
                // leading zero ("m"), and seconds (2). There is no hour. Minute 7 and second 9 end
                // the string in "709"; minute 17 and second 9 end it in "1709". The total length
                // is therefore 12 or 13 characters including the dash.
                ct_so = "-" + DateTime.Now.ToString("ddMMyyyymss");
            }
            if (tui_so == "-1")
            {
                // Has to come after the ct_so replacement above, so that the copied value is the
                // generated one and not "-1".
                tui_so = ct_so;
            }
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        // The local ct_so is bound to a parameter named so_ct. ngay_kt and to_f
                        // are the caller's ints, and xml_bp_id is the fourth value.
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "xml_bp_id", "ngay_kt", "ca_kt", "so_id_to_cu",
                            "so_id_tui_cu", "so_id_cth_cu", "ma_dt", "ptien", "so_ct", "tui_so", "to_so", "to_f" }, "SSSXSSSSSSSSSSI", "IIIIIIIIIIIIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, xml_bp_id, ngay_kt, ca_kt, so_id_to_cu, so_id_tui_cu, so_id_cth_cu, ma_dt, ptien,
                                ct_so, tui_so, to_so, to_f });
                        sqlCmd.CommandText = "PBP_KT_DONG_TO";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {

                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {
                         
                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }
        /// <summary>
        /// Returns the first table of PBP_KT_DONG_BP_CTIET for b_so_hieu, or an empty table on
        /// failure.
        /// </summary>
        public static DataTable bp_ctiet(string b_so_hieu)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        // The second parameter is named ma_nsd here rather than nsd, so the
                        // procedure receives the nsd field under that name.
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "ma_nsd", "pas", "so_hieu" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, b_so_hieu });
                        sqlCmd.CommandText = "PBP_KT_DONG_BP_CTIET";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }
        /// <summary>
        /// Runs PBP_KT_DONG_DAT_TO_DKT for to_id with ExecuteNonQuery and returns nothing. Any
        /// error from the call is swallowed, while errors from parameter setup propagate through
        /// the outer finally. ktra_to_dkt takes the same to_id and calls PBP_KT_DONG_CHECK_TO_DKT.
        /// </summary>
        public static void dat_to_dkt(string to_id)
            {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "to_id" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, to_id });
                        sqlCmd.CommandText = "PBP_KT_DONG_DAT_TO_DKT";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            sqlCmd.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
        }
        /// <summary>
        /// Returns the whole first table of PBP_KT_DONG_CHECK_TO_DKT for to_id, empty if the call
        /// fails. Interpreting its rows is left to the caller.
        /// </summary>
        public static DataTable ktra_to_dkt(string to_id)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "to_id" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, to_id });
                        sqlCmd.CommandText = "PBP_KT_DONG_CHECK_TO_DKT";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }
        /// <summary>
        /// Runs PBP_KT_DONG_NHAP_LIEU_TO for to_id and returns the first cell as an int, or 0 when
        /// the call, the row lookup or the parse fails.
        /// </summary>
        public static int nhap_lieu_to(string to_id)
        {
            int re = 0;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "to_id" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, to_id });
                        sqlCmd.CommandText = "PBP_KT_DONG_NHAP_LIEU_TO";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            
            return re;
        }
        /// <summary>
        /// Returns the int that PBP_KT_DONG_SO_CT puts in its first cell for ma_dt. An empty
        /// result, a NULL or an exception all give 0.
        /// </summary>
        public static int ct_so(string ma_dt)
        {
            int re = 0;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ma_dt" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ma_dt });
                        sqlCmd.CommandText = "PBP_KT_DONG_SO_CT";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }

        /// <summary>
        /// Returns the first table of PBP_KT_DONG_XEM_CTH for b_ct_id, which is sent under the name
        /// ct_id. Empty when the call fails.
        /// </summary>
        public static DataTable xem_chuyen_th(string b_ct_id)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ct_id" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, b_ct_id });
                        sqlCmd.CommandText = "PBP_KT_DONG_XEM_CTH";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }
        /// <summary>
        /// Sends ma_dt, with ct_so as an int, to PBP_KT_DONG_DS_CTH_DD and returns its first table,
        /// empty when the call fails.
        /// </summary>
        public static DataTable xem_ch_th_khac(string ma_dt, int ct_so)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ma_dt", "ct_so" }, "SSSSI", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ma_dt, ct_so });
                        sqlCmd.CommandText = "PBP_KT_DONG_DS_CTH_DD";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }
        /// <summary>
        /// Returns the first table of PBP_KT_DONG_PTIEN for ma_dt, or an empty table if the
        /// procedure throws.
        /// </summary>
        public static DataTable dsach_ptien(string ma_dt)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ma_dt" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ma_dt });
                        sqlCmd.CommandText = "PBP_KT_DONG_PTIEN";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }
        /// <summary>
        /// Returns the first table of PBP_KT_MO_KTRA_CTHU_TAI_DVI for bc_gui and ct_so. Callers
        /// must catch exceptions here rather than test for an empty table.
        /// </summary>
        public static DataTable ktra_cth_tai_dv(string bc_gui, int ct_so)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "bc_gui", "ct_so" }, "SSSSI", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, bc_gui, ct_so });
                        sqlCmd.CommandText = "PBP_KT_MO_KTRA_CTHU_TAI_DVI";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            // No catch surrounds this call. A procedure error, or a DataSet with
                            // no tables that makes Tables[0] throw, reaches the caller after the
                            // parameters are cleared and the connection closed. This is the only
                            // query in the class that lets a call failure escape this way.
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }
        /// <summary>
        /// Reads the column named gtri, not column 0, from the first row that PHT_THAMSO_XEM
        /// returns for code ma. Returns "" when there is no row, no gtri column, a NULL value, or
        /// any exception.
        /// </summary>
        public static string thamso_gtri(string ma)
        {
            string re = "";
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ma" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ma });
                        sqlCmd.CommandText = "PHT_THAMSO_XEM";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            // A missing column makes the indexer throw ArgumentException inside
                            // the try, so it ends in the same "" as a missing row.
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0]["gtri"].ToString();
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }
        /// <summary>
        /// Sends nine XML strings, the four int flags nh_ch, cod, kgia and vat, and ngay_ht to
        /// PBP_KT_MO_LUU_CT_TCONG, after the ma_dvi, nsd and pas fields. The flags follow the order
        /// of xml_nh_ch, xml_cod, xml_kgia and xml_vat. The first cell is returned as an int, 0 on
        /// failure.
        /// </summary>
        public static int dongbo_luu_ct(string xml_ct, string xml_tui, string xml_to, string xml_bp, string xml_nh_ch, string xml_cod, string xml_kgia, string xml_vat, string xml_sc,
            int nh_ch, int cod, int kgia, int vat, int ngay_ht)
        {
            int re = 0;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "xml_ct", "xml_tui", "xml_to", "xml_bp", "xml_nh_ch", "xml_cod", "xml_kgia", "xml_vat", "xml_sc",
                            "nh_ch", "cod", "kgia", "vat", "ngay_ht" }, "SSSXXXXXXXXXIIIII", "IIIIIIIIIIIIIIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, xml_ct, xml_tui, xml_to, xml_bp, xml_nh_ch, xml_cod, xml_kgia, xml_vat, xml_sc,
                            nh_ch, cod, kgia, vat, ngay_ht});
                        sqlCmd.CommandText = "PBP_KT_MO_LUU_CT_TCONG";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }
        /// <summary>
        /// Returns the first table of PBP_KT_MO_CTHU_DEN for bc_goc, ngay_xuat (passed as a string)
        /// and ct_so (an int). Empty table on failure.
        /// </summary>
        public static DataTable chuyen_thu_den(string bc_goc, string ngay_xuat, int ct_so)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "bc_goc", "ngay_xuat", "ct_so" }, "SSSSSI", "IIIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, bc_goc, ngay_xuat, ct_so });
                        sqlCmd.CommandText = "PBP_KT_MO_CTHU_DEN";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }
        /// <summary>
        /// Returns the entire DataSet from pbp_kt_mo_tui_den, so callers can read several result
        /// sets. An empty DataSet with Tables.Count == 0 means the call threw.
        /// </summary>
        public static DataSet tui_den(string b_ct_id)
        {
            DataSet re = new DataSet();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        // These parameter names carry a b_ prefix (b_ma_dvi, b_nsd, b_pas,
                        // b_ct_id), unlike most calls here, and must match the procedure's own
                        // names.
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "b_ma_dvi", "b_nsd", "b_pas", "b_ct_id" }, "SSSSS", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, b_ct_id });
                        sqlCmd.CommandText = "pbp_kt_mo_tui_den";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd);
                        }
                        catch (Exception ex)
                        {
                            // The message is copied into a local and then dropped. Nothing is
                            // logged or rethrown, so the method still returns the empty DataSet.
                            string a = ex.Message;
                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Returns the first table of PBP_KT_MO_DS_TO for b_tui_id, bound as tui_id, or an empty
        /// table when the call fails.
        /// </summary>
        public static DataTable to_den(string b_tui_id)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "tui_id" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, b_tui_id });
                        sqlCmd.CommandText = "PBP_KT_MO_DS_TO";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Returns the first table of PBP_KT_MO_BP_DEN for b_to_id, bound as to_id. Empty table
        /// when the procedure throws.
        /// </summary>
        public static DataTable bp_den(string b_to_id)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "to_id" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, b_to_id });
                        sqlCmd.CommandText = "PBP_KT_MO_BP_DEN";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Sends the string arguments b_tui_id and b_to_id as xml_tui and xml_to to
        /// PBP_KT_MO_XN_SL, together with the ints b_tui and b_to and the caller's ngay_kt and
        /// ca_kt. The first cell is returned as an int, 0 when anything fails.
        /// </summary>
        public static int xac_nhan_sl(string b_tui_id, string b_to_id, int b_tui, int b_to, int ngay_kt, int ca_kt)
        {
            int re = 0;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "xml_tui", "xml_to", "tui", "to", "ngay_kt", "ca_kt" }, "SSSXXIIII", "IIIIIIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, b_tui_id, b_to_id, b_tui, b_to, ngay_kt, ca_kt });
                        sqlCmd.CommandText = "PBP_KT_MO_XN_SL";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Returns the first cell of SO_BP_TUI for b_tui_id, parsed as an int. 0 on an empty, NULL
        /// or failed result.
        /// </summary>
        public static int so_bp_tui(string b_tui_id)
        {
            int re = 0;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "tui_id" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, b_tui_id });
                        sqlCmd.CommandText = "SO_BP_TUI";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Returns the first cell of SO_BP_DXN_CT for b_ct_id, parsed as an int, 0 on failure. This
        /// and SO_BP_TUI are the procedure names here without a PBP_ or CPN_ prefix, so a search by
        /// prefix misses them.
        /// </summary>
        public static int so_bp_dxn_ct(string b_ct_id)
        {
            int re = 0;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ct_id" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, b_ct_id });
                        sqlCmd.CommandText = "SO_BP_DXN_CT";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Sends so_id and bc_phat as strings and eight ints to PBP_KT_MO_LUU_SL_TH, and returns
        /// the first cell as an int, 0 on failure. In both arrays ct_so comes before ngay_ct.
        /// lay_sl_th takes the same so_id, ngay_kt and ca_kt trio.
        /// </summary>
        public static int luu_sl_th(string so_id, int ngay_kt, int ca_kt, string bc_phat, int ct_so, int ngay_ct, int so_tui, int so_bp, int kl_ct,int da_xn)
        {
            int re = 0;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "so_id", "ngay_kt", "ca_kt", "bc_phat", "ct_so", "ngay_ct", "so_tui", "so_bp", "kl_ct","da_xn" },
                            "SSSSIISIIIIII", "IIIIIIIIIIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, so_id, ngay_kt, ca_kt, bc_phat, ct_so, ngay_ct, so_tui, so_bp, kl_ct,da_xn });
                        sqlCmd.CommandText = "PBP_KT_MO_LUU_SL_TH";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Returns the first table of PBP_KT_MO_LAY_SL_TH for so_id and the caller's b_ngay_kt and
        /// b_ca_kt, which are sent without the b_ prefix. Empty table on failure.
        /// </summary>
        public static DataTable lay_sl_th(string so_id, int b_ngay_kt, int b_ca_kt)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "so_id", "ngay_kt", "ca_kt" }, "SSSSII", "IIIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, so_id, b_ngay_kt, b_ca_kt});
                        sqlCmd.CommandText = "PBP_KT_MO_LAY_SL_TH";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Returns the first table of PBP_KT_MO_LS_SL for the ngay_kt and ca_kt passed in. Here the
        /// date and shift are not taken from Fse_KTRA's result. Empty table on failure.
        /// </summary>
        public static DataTable ls_kt_mo(int ngay_kt,int ca_kt)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_kt", "ca_kt" }, "SSSII", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ngay_kt, ca_kt});
                        sqlCmd.CommandText = "PBP_KT_MO_LS_SL";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Sends b_ma_dvi_xem, along with the three fields under b_-prefixed names, to fdt_ten_dvi,
        /// run as a stored procedure. Returns the first cell as text, or "" if there is no row, the
        /// cell is NULL, or the call throws.
        /// </summary>
        public static string ten_dvi(string b_ma_dvi_xem)
        {
            string re = "";
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "b_ma_dvi", "b_nsd", "b_pas", "b_ma_dvi_xem" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, b_ma_dvi_xem });
                        sqlCmd.CommandText = "fdt_ten_dvi";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString();
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Starts from "0" rather than "", so a failed or empty PBP_BD3_KTRA_BP lookup for so_hieu
        /// returns "0". A NULL first cell, however, becomes "" through ToString, so callers may see
        /// either.
        /// </summary>
        public static string bp_ktra_quay(string so_hieu)
        {
            string re = "0";
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "so_hieu" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, so_hieu });
                        sqlCmd.CommandText = "PBP_BD3_KTRA_BP";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString();
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Runs PBP_QUAY_KT_DAY_SL_CT for ct_id and ngay_xuat and returns nothing. Both the inner
        /// and the outer catch are empty, so no failure, including one while building parameters or
        /// a closed connection for ExecuteNonQuery, is visible to the caller.
        /// </summary>
        public static void day_sl_quay_kt(string ct_id, string ngay_xuat)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ct_id", "ngay_xuat" }, "SSSSS", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ct_id, ngay_xuat});
                        sqlCmd.CommandText = "PBP_QUAY_KT_DAY_SL_CT";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            sqlCmd.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                catch
                {
                }

            }
        }
        /// <summary>
        /// Returns the first table of PBP_KT_DOISOAT_LAY_SL for the range ngay_d to ngay_c, with
        /// both ends sent as ints and no check that ngay_d is not after ngay_c. Empty table on
        /// failure.
        /// </summary>
        public static DataTable so_lieu_doi_soat(int ngay_d,int ngay_c)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_d", "ngay_c" }, "SSSSII", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ngay_d, ngay_c });
                        sqlCmd.CommandText = "PBP_KT_DOISOAT_LAY_SL";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Returns the first table of PBP_DOISOAT_LAY_SL_CA for the caller-supplied ngay_kt and
        /// ca_kt, or an empty table if the call fails.
        /// </summary>
        public static DataTable sl_ca(int ngay_kt,int ca_kt)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_kt", "ca_kt" }, "SSSII", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ngay_kt, ca_kt });
                        sqlCmd.CommandText = "PBP_DOISOAT_LAY_SL_CA";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// The first argument, ma_kt, is bound to the parameter named ngay_kt and followed by chot.
        /// PBP_DOISOAT_XN_SL's first cell is parsed as an int, 0 on failure.
        /// </summary>
        public static int doisoat_xn_sl(int ma_kt,int chot)
        {
            int re = 0;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_kt","chot" }, "SSSII", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ma_kt,chot });
                        sqlCmd.CommandText = "PBP_DOISOAT_XN_SL";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Sends ngay_kt, ca_kt, ton, nhap, xuat and a ksoat name to PBP_DOISOAT_CHOT_SL and
        /// returns the first cell as an int, 0 on failure.
        /// </summary>
        public static int doisoat_chot_sl_ca(int ngay_kt,int ca_kt,int ton,int nhap,int xuat)
        {
            int re = 0;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // ten_dang_nhap opens and closes its own connection before this method opens one. If
            // it fails it returns "", and that empty ksoat is still sent.
            string ksoat = ten_dang_nhap();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_kt", "ca_kt","ton","nhap","xuat","ksoat" }, "SSSIIIIIS", "IIIIIIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ngay_kt,ca_kt,ton,nhap,xuat,ksoat});
                        sqlCmd.CommandText = "PBP_DOISOAT_CHOT_SL";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Takes ngay_kt and ca_kt from Fse_KTRA's result rather than from arguments, so it acts on
        /// whatever pair that result holds at call time. Those conversions run before the try and
        /// can throw to the caller. PBP_DOISOAT_HUY_CHOT_SL's first cell is returned as an int, 0
        /// on failure.
        /// </summary>
        public static int doisoat_huy_chot_sl_ca()
        {
            int re = 0;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            int ngay_kt = chuyen.CNG_SO(se.ngay_kt);
            int ca_kt = int.Parse(se.ca_kt);
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_kt","ca_kt" }, "SSSII", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas,ngay_kt,ca_kt});
                        sqlCmd.CommandText = "PBP_DOISOAT_HUY_CHOT_SL";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Returns all result sets of PBP_DOISOAT_KTRA_DONG for ngay_kt and ca_kt from Fse_KTRA's
        /// result. An empty DataSet (Tables.Count == 0) signals failure, so callers must check the
        /// count before indexing Tables[0].
        /// </summary>
        public static DataSet doisoat_ktra_dong()
        {
            DataSet re = new DataSet();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            int ngay_kt = chuyen.CNG_SO(se.ngay_kt);
            int ca_kt = int.Parse(se.ca_kt);
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_kt","ca_kt" }, "SSSII", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas,ngay_kt,ca_kt});
                        sqlCmd.CommandText = "PBP_DOISOAT_KTRA_DONG";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd);
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Uses the same inputs as doisoat_ktra_dong but calls PBP_DOISOAT_KTRA_MO. It signals
        /// failure the same way, with an empty DataSet, and a non-integer ca_kt throws before any
        /// query.
        /// </summary>
        public static DataSet doisoat_ktra_mo()
        {
            DataSet re = new DataSet();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            int ngay_kt = chuyen.CNG_SO(se.ngay_kt);
            int ca_kt = int.Parse(se.ca_kt);
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_kt","ca_kt" }, "SSSII", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas,ngay_kt,ca_kt });
                        sqlCmd.CommandText = "PBP_DOISOAT_KTRA_MO";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd);
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Sends xml_bp, bc_den, ct_so, ngay_xuat, ngay_kt and ca_kt to PBP_NHAP_THAY_THE. ct_so
        /// arrives as a string while the other numeric values are ints. The first cell is parsed as
        /// an int, 0 on failure. xem_bp_bs and xoa_bp_bs use the related PBP_NHAP_THAY_THE_XEM and
        /// _XOA_BP, keyed by ma_dt and ct_so.
        /// </summary>
        public static int nhap_thay_the(string xml_bp, string bc_den, string ct_so, int ngay_xuat,int ngay_kt,int ca_kt)
        {
            int re = 0;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "xml_bp", "bc_den", "ct_so","ngay_xuat","ngay_kt","ca_kt" }, 
                            "SSSXSIIII", "IIIIIIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, xml_bp, bc_den, ct_so, ngay_xuat, ngay_kt, ca_kt });
                        sqlCmd.CommandText = "PBP_NHAP_THAY_THE";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Sends so_id_cu, bc_phat and nine ints to PBP_BO_SUNG_CT, and returns the first cell as
        /// an int, 0 on failure. Compared with luu_sl_th, it adds so_to and puts ngay_ct before
        /// ct_so, so the two argument lists cannot be swapped positionally.
        /// </summary>
        public static int nhap_bo_sung(
            string so_id_cu, int ngay_kt, int ca_kt, string bc_phat, int ngay_ct, int ct_so, int so_tui, int so_to, int so_bp, int kl_ct, int da_xn)
        {
            int re = 0;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "so_id_cu", "ngay_kt", "ca_kt", "bc_phat", "ngay_ct", "ct_so", "so_tui", "so_to", "so_bp", "kl_ct", "da_xn" },
                            "SSSSIISIIIIIII", "IIIIIIIIIIIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, so_id_cu, ngay_kt, ca_kt, bc_phat, ngay_ct, ct_so, so_tui, so_to, so_bp, kl_ct, da_xn});
                        sqlCmd.CommandText = "PBP_BO_SUNG_CT";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Returns the first table of PBP_BO_SUNG_CT_XEM for ngay_kt and ca_kt, or an empty table
        /// if the call fails.
        /// </summary>
        public static DataTable bo_sung_ct_xem(int ngay_kt,int ca_kt)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_kt", "ca_kt" }, "SSSII", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ngay_kt, ca_kt });
                        sqlCmd.CommandText = "PBP_BO_SUNG_CT_XEM";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Passes xml_ct to PBP_BO_SUNG_CT_XOA and returns the first cell as an int, 0 if the call,
        /// the row lookup or the parse fails.
        /// </summary>
        public static int bo_sung_ct_xoa(string xml_ct)
        {
            int re = 0;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "xml_ct" }, "SSSX", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, xml_ct });
                        sqlCmd.CommandText = "PBP_BO_SUNG_CT_XOA";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Returns the first table of PBP_NHAP_THAY_THE_XEM for ma_dt and ct_so. ct_so is an int
        /// here, while nhap_thay_the takes it as a string.
        /// </summary>
        public static DataTable xem_bp_bs(string ma_dt,int ct_so)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ma_dt", "ct_so" }, "SSSSI", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ma_dt, ct_so });
                        sqlCmd.CommandText = "PBP_NHAP_THAY_THE_XEM";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Sends xml_bp, ma_dt and ct_so to PBP_NHAP_THAY_THE_XOA_BP. The first cell is the int
        /// result, 0 on failure.
        /// </summary>
        public static int xoa_bp_bs(string xml_bp,string ma_dt,int ct_so)
        {
            int re = 0;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "xml_bp","ma_dt","ct_so" }, "SSSXSI", "IIIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, xml_bp, ma_dt, ct_so });
                        sqlCmd.CommandText = "PBP_NHAP_THAY_THE_XOA_BP";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Returns the first table of PBP_BAOCAO_BC31 for bc_gui and ct_so, or an empty table when
        /// it fails.
        /// </summary>
        public static DataTable BC_31(string bc_gui,int ct_so)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "bc_gui", "ct_so" }, "SSSSI", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas,bc_gui,ct_so });
                        sqlCmd.CommandText = "PBP_BAOCAO_BC31";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Returns the first table of PBP_BAOCAO_BC37, keyed by bc_nh and ct_so, or an empty table
        /// when the call throws.
        /// </summary>
        public static DataTable BC_37(string bc_nh, int ct_so)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "bc_nh", "ct_so" }, "SSSSI", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, bc_nh, ct_so });
                        sqlCmd.CommandText = "PBP_BAOCAO_BC37";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Returns PBP_BAOCAO_BC28's first table for a single int ngay_ht, or an empty table on
        /// failure.
        /// </summary>
        public static DataTable BC_28(int b_ngay_ht)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            DataTable re = new DataTable();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_ht" }, "SSSI", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, b_ngay_ht });
                        sqlCmd.CommandText = "PBP_BAOCAO_BC28";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Returns the first table of PBP_BAOCAO_BC29 for b_thang_ht. thang_ht is sent as an int
        /// here and in BC_29_gui, but as a string in BC_30, so callers pass it in different forms
        /// per report.
        /// </summary>
        public static DataTable BC_29(int b_thang_ht)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            DataTable re = new DataTable();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "thang_ht" }, "SSSI", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, b_thang_ht });
                        sqlCmd.CommandText = "PBP_BAOCAO_BC29";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Takes the same int b_thang_ht as BC_29 but calls PBP_BAOCAO_BC29_GUI. Empty table on
        /// failure.
        /// </summary>
        public static DataTable BC_29_gui(int b_thang_ht)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            DataTable re = new DataTable();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "thang_ht" }, "SSSI", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, b_thang_ht });
                        sqlCmd.CommandText = "PBP_BAOCAO_BC29_GUI";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }

        /// <summary>
        /// Passes b_thang_ht as a string to PBP_BAOCAO_BC30 without checking its format, and
        /// returns the first table or an empty one.
        /// </summary>
        public static DataTable BC_30(string b_thang_ht)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            DataTable re = new DataTable();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "thang_ht" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, b_thang_ht });
                        sqlCmd.CommandText = "PBP_BAOCAO_BC30";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Returns every result set of PBP_DINH_VI_BP for so_hieu as a DataSet. No tables means the
        /// call failed.
        /// </summary>
        public static DataSet dinh_vi(string so_hieu)
        {
            DataSet re = new DataSet();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "so_hieu" }, "SSSS", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas,so_hieu });
                        sqlCmd.CommandText = "PBP_DINH_VI_BP";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd);
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Runs CPN_TIM_KIEM_BP_1 with the search criteria and returns the first table, empty on
        /// failure. The ranges ngay_gui_tu to ngay_gui_den and cuoc_tu to cuoc_den are passed
        /// unchanged, with no check on their order.
        /// </summary>
        public static DataTable tim_kiem(string so_hieu, string loai_bp, string bc_phat,
            int ngay_gui_tu, int ngay_gui_den, int cuoc_tu, int cuoc_den, string b_ma_kh)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            int a = 1;
            try
            {
                // loai_bp arrives as a string but is sent as an int. Any text int.Parse rejects,
                // including "" and null, falls back to 1. For example "3" sends 3 and "x" sends 1.
                a = int.Parse(loai_bp);
            }
            catch
            {
                a = 1;
            }
            using(SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        // The parsed a takes the loai_bp slot, so the procedure never sees the
                        // original text.
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "so_hieu","loai_bp","bc_phat","ngay_gui_tu","ngay_gui_den","cuoc_tu",
                            "cuoc_den","ma_kh"  }, "SSSSSSIIIIS", "IIIIIIIIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, so_hieu,a,bc_phat,ngay_gui_tu,ngay_gui_den,cuoc_tu,cuoc_den,b_ma_kh });

                        sqlCmd.CommandText = "CPN_TIM_KIEM_BP_1";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            
            return re;
        }
        /// <summary>
        /// Reads thirteen tables for ma_dvi, ngay_ht and ca_ht through LAY_SL_DKY and cleans each
        /// with nhap_bang. It serialises them to compact XML and hands them, with four presence
        /// flags, to wsDongbo's Fds_DONGBO_DAY_SL_DKY. Only when that returns 1 does it run
        /// day_sl_chuyen_thu_hoan_thanh for each row of the first table. Returns
        /// Fds_DONGBO_DAY_SL_DKY's value, or 0 when no tables came back. This method has no try of
        /// its own.
        /// </summary>
        public static int PBP_DONGBO_DAY_SL_DKY(string ma_dvi,int ngay_ht,int ca_ht)
        {
            int re = 0;
            DataSet sl = new DataSet();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // A ngay_ht of 0 means today: DateTime.Now formatted as yyyyMMdd and parsed into an
            // eight-digit int. ca_ht has no such default and is sent as given.
            if (ngay_ht == 0)
            {
                int a = int.Parse(DateTime.Now.ToString("yyyyMMdd"));
                ngay_ht = a;
            }
            // LAY_SL_DKY returns an empty DataSet when its query fails. The count check below
            // turns that into a return value of 0 with nothing sent.
            sl = LAY_SL_DKY(ma_dvi, ngay_ht, ca_ht);
            // Any non-zero table count is treated as the full set. Indexes 0 through 12 are read
            // without a check, so a result with 1 to 12 tables throws IndexOutOfRangeException out
            // of this method.
            if (sl.Tables.Count > 0)
            {
                DataTable ct = new DataTable();
                DataTable tui = new DataTable();
                DataTable to = new DataTable();
                DataTable bp = new DataTable();
                DataTable nh = new DataTable();
                DataTable cod = new DataTable();
                DataTable kgia = new DataTable();
                DataTable vat = new DataTable();
                DataTable sc = new DataTable();
                DataTable ctmo = new DataTable();
                DataTable tuimo = new DataTable();
                DataTable tomo = new DataTable();
                DataTable bpmo = new DataTable();
                ct = sl.Tables[0];
                tui = sl.Tables[1];
                to = sl.Tables[2];
                bp = sl.Tables[3];
                nh = sl.Tables[4];
                cod = sl.Tables[5];
                kgia = sl.Tables[6];
                vat = sl.Tables[7];
                sc = sl.Tables[8];
                ctmo = sl.Tables[9];
                tuimo = sl.Tables[10];
                tomo = sl.Tables[11];
                bpmo = sl.Tables[12];
                // TableName becomes the element name of every row that WriteXml writes below.
                // These names therefore set the shape of the XML the receiver gets, and renaming
                // one changes that shape.
                ct.TableName = "chuyen_thu";
                tui.TableName = "tui";
                to.TableName = "to";
                bp.TableName = "bp";
                nh.TableName = "nhan_ch";
                cod.TableName = "cod";
                kgia.TableName = "kgia";
                vat.TableName = "vat";
                sc.TableName = "sc";
                ctmo.TableName = "ct_mo";
                tuimo.TableName = "tui_mo";
                tomo.TableName = "to_mo";
                bpmo.TableName = "bp_mo";
                // Runs before serialising because WriteXml leaves out null columns entirely. After
                // this pass, each empty cell that accepts the replacement holds "0" or the current
                // date, so those columns appear in every row.
                nhap_bang(ref ct);
                nhap_bang(ref tui);
                nhap_bang(ref to);
                nhap_bang(ref bp);
                nhap_bang(ref nh);
                nhap_bang(ref cod);
                nhap_bang(ref kgia);
                nhap_bang(ref vat);
                nhap_bang(ref sc);
                nhap_bang(ref ctmo);
                nhap_bang(ref tuimo);
                nhap_bang(ref tomo);
                nhap_bang(ref bpmo);
                // Each flag is 1 when its table has at least one row and 0 otherwise. Only these
                // four of the thirteen tables get a flag.
                int is_nh = 1;
                int is_cod = 1;
                int is_kgia = 1;
                int is_vat = 1;
                if (nh.Rows.Count == 0) is_nh = 0;
                if (cod.Rows.Count == 0) is_cod = 0;
                if (kgia.Rows.Count == 0) is_kgia = 0;
                if (vat.Rows.Count == 0) is_vat = 0;
                StringWriter sw = new StringWriter();
                StringWriter sw1 = new StringWriter();
                StringWriter sw2 = new StringWriter();
                StringWriter sw3 = new StringWriter();
                StringWriter sw4 = new StringWriter();
                StringWriter sw5 = new StringWriter();
                StringWriter sw6 = new StringWriter();
                StringWriter sw7 = new StringWriter();
                StringWriter sw8 = new StringWriter();
                StringWriter sw9 = new StringWriter();
                StringWriter sw10 = new StringWriter();
                StringWriter sw11 = new StringWriter();
                StringWriter sw12 = new StringWriter();
                // IgnoreSchema writes only the data rows with no inline XSD, so the XML holds
                // plain elements named after each TableName and its columns.
                ct.WriteXml(sw, System.Data.XmlWriteMode.IgnoreSchema);
                tui.WriteXml(sw1, System.Data.XmlWriteMode.IgnoreSchema);
                to.WriteXml(sw2, System.Data.XmlWriteMode.IgnoreSchema);
                bp.WriteXml(sw3, System.Data.XmlWriteMode.IgnoreSchema);
                nh.WriteXml(sw4, System.Data.XmlWriteMode.IgnoreSchema);
                cod.WriteXml(sw5, System.Data.XmlWriteMode.IgnoreSchema);
                kgia.WriteXml(sw6, System.Data.XmlWriteMode.IgnoreSchema);
                vat.WriteXml(sw7, System.Data.XmlWriteMode.IgnoreSchema);
                sc.WriteXml(sw8, System.Data.XmlWriteMode.IgnoreSchema);
                ctmo.WriteXml(sw9, System.Data.XmlWriteMode.IgnoreSchema);
                tuimo.WriteXml(sw10, System.Data.XmlWriteMode.IgnoreSchema);
                tomo.WriteXml(sw11, System.Data.XmlWriteMode.IgnoreSchema);
                bpmo.WriteXml(sw12, System.Data.XmlWriteMode.IgnoreSchema);
                // Removing every space and every CRLF compacts the XML but also strips spaces
                // inside values, so a text cell "a b" is sent as "ab". Only correct_xml puts a
                // single space back, inside each ngay_nh element.
                string xml_ct = sw.ToString().Replace(" ", "");
                xml_ct = xml_ct.Replace("\r\n", "");
                string xml_tui = sw1.ToString().Replace(" ", "");
                xml_tui = xml_tui.Replace("\r\n", "");
                string xml_to = sw2.ToString().Replace(" ", "");
                xml_to = xml_to.Replace("\r\n", "");
                string xml_bp = sw3.ToString().Replace(" ", "");
                xml_bp = xml_bp.Replace("\r\n", "");
                string xml_nh_ch = sw4.ToString().Replace(" ", "");
                xml_nh_ch = xml_nh_ch.Replace("\r\n", "");
                // correct_xml rewrites each ngay_nh value into "yyyy-MM-dd HH:mm:ss" form,
                // assuming a ten-character date part and a time part at positions 11 to 18. Here
                // it is applied only to the nhan_ch, cod, kgia and vat blocks.
                xml_nh_ch = correct_xml(xml_nh_ch, "<ngay_nh>", "</ngay_nh>");
                string xml_cod = sw5.ToString().Replace(" ", "");
                xml_cod = xml_cod.Replace("\r\n", "");
                xml_cod = correct_xml(xml_cod, "<ngay_nh>", "</ngay_nh>");
                string xml_kgia = sw6.ToString().Replace(" ", "");
                xml_kgia = xml_kgia.Replace("\r\n", "");
                xml_kgia = correct_xml(xml_kgia, "<ngay_nh>", "</ngay_nh>");
                string xml_vat = sw7.ToString().Replace(" ", "");
                xml_vat = xml_vat.Replace("\r\n", "");
                xml_vat = correct_xml(xml_vat, "<ngay_nh>", "</ngay_nh>");
                string xml_sc = sw8.ToString().Replace(" ", "");
                xml_sc = xml_sc.Replace("\r\n", "");
                string xml_ctmo = sw9.ToString().Replace(" ", "");
                xml_ctmo = xml_ctmo.Replace("\r\n", "");
                string xml_tuimo = sw10.ToString().Replace(" ", "");
                xml_tuimo = xml_tuimo.Replace("\r\n", "");
                string xml_tomo = sw11.ToString().Replace(" ", "");
                xml_tomo = xml_tomo.Replace("\r\n", "");
                string xml_bpmo = sw12.ToString().Replace(" ", "");
                xml_bpmo = xml_bpmo.Replace("\r\n", "");
                // The thirteen XML blocks are passed in table order, followed by the four flags in
                // the order nh, cod, kgia, vat.
                re = new wsDongbo().Fds_DONGBO_DAY_SL_DKY(ma_dvi, xml_ct, xml_tui, xml_to, xml_bp, xml_nh_ch, xml_cod, xml_kgia, xml_vat, xml_sc,
                    xml_ctmo, xml_tuimo, xml_tomo, xml_bpmo, is_nh, is_cod, is_kgia, is_vat);
                // The follow-up runs only on a result of exactly 1. Any other value, including 0,
                // skips it and is returned unchanged.
                if (re == 1)
                {
                    int da_day = 0;
                    string ct_id = "";
                    // For each row of the chuyen_thu table, so_id is sent with ngay_ht and ca_ht
                    // as decimal strings. Each per-row result overwrites da_day and is not
                    // checked, so one failing row neither stops the loop nor changes the return
                    // value.
                    for (int i = 0; i < ct.Rows.Count; i++)
                    {
                        ct_id = ct.Rows[i]["so_id"].ToString();
                        da_day = day_sl_chuyen_thu_hoan_thanh(ct_id,ngay_ht.ToString(),ca_ht.ToString());
                    }
                    for (int i = 0; i < ctmo.Rows.Count; i++)
                    {
                        ct_id = ctmo.Rows[i]["so_id"].ToString();
                    }
                }
            }
            return re;
        }

        /// <summary>
        /// Calls wsDongbo's Fds_DONGBO_LAY_SL_DKY for ma_dvi and ngay_ht, with a loai_dvi taken
        /// from tt_dvi. It turns the nine returned tables into compact XML and stores them through
        /// LUU_SL_DKY, whose int result it returns. Returns 0 when the remote call gave no tables.
        /// </summary>
        public static int PBP_DONGBO_LAY_SL_DKY(string ma_dvi,int ngay_ht)
        {
            int re = 0;
            DataSet sl = new DataSet();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // Same default as PBP_DONGBO_DAY_SL_DKY: a ngay_ht of 0 is replaced by today's date as
            // a yyyyMMdd int.
            if (ngay_ht == 0)
            {
                int a = int.Parse(DateTime.Now.ToString("yyyyMMdd"));
                ngay_ht = a;
            }
            DataTable dt_dvi;
            dt_dvi = new DataTable();
            dt_dvi = tt_dvi(ma_dvi);
            int loai_dvi = 1;
            // loai_dvi is column 1 of tt_dvi's first row. An empty table, a missing column or a
            // non-integer value all fall back to 1. For example, a cell "2" sends 2, and "" sends
            // 1.
            try
            {
                loai_dvi = int.Parse(dt_dvi.Rows[0][1].ToString());
            }
            catch
            {
                loai_dvi = 1;
            }
            // Only ngay_ht and loai_dvi narrow the request. There is no ca_ht argument in this
            // direction.
            sl = new wsDongbo().Fds_DONGBO_LAY_SL_DKY(ma_dvi, ngay_ht, loai_dvi);
            // Any non-zero count is taken to mean nine tables. Fewer makes Tables[n] throw
            // IndexOutOfRangeException out to the caller, since this method has no try.
            if (sl.Tables.Count > 0)
            {
                DataTable bp = new DataTable();
                DataTable tui = new DataTable();
                DataTable to = new DataTable();
                DataTable bp1 = new DataTable();
                DataTable nh = new DataTable();
                DataTable cod = new DataTable();
                DataTable kgia = new DataTable();
                DataTable vat = new DataTable();
                DataTable sc = new DataTable();
                bp = sl.Tables[0];
                tui = sl.Tables[1];
                to = sl.Tables[2];
                bp1 = sl.Tables[3];
                nh = sl.Tables[4];
                cod = sl.Tables[5];
                kgia = sl.Tables[6];
                vat = sl.Tables[7];
                sc = sl.Tables[8];
                // The first table is named chuyen_thu although its variable is bp, and the fourth
                // table (variable bp1) is named bp. The names, not the variables, become the XML
                // row elements that LUU_SL_DKY hands to PBP_DONGBO_LUU_SL_DVI_DKY.
                bp.TableName = "chuyen_thu";
                tui.TableName = "tui";
                to.TableName = "to";
                bp1.TableName = "bp";
                nh.TableName = "nhan_ch";
                cod.TableName = "cod";
                kgia.TableName = "kgia";
                vat.TableName = "vat";
                sc.TableName = "sc";
                // No nhap_bang pass runs in this direction, so null cells are simply absent from
                // their XML rows.
                int is_nh = 1;
                int is_cod = 1;
                int is_kgia = 1;
                int is_vat = 1;
                if (nh.Rows.Count == 0) is_nh = 0;
                if (cod.Rows.Count == 0) is_cod = 0;
                if (kgia.Rows.Count == 0) is_kgia = 0;
                if (vat.Rows.Count == 0) is_vat = 0;
                StringWriter sw = new StringWriter();
                StringWriter sw1 = new StringWriter();
                StringWriter sw2 = new StringWriter();
                StringWriter sw3 = new StringWriter();
                StringWriter sw4 = new StringWriter();
                StringWriter sw5 = new StringWriter();
                StringWriter sw6 = new StringWriter();
                StringWriter sw7 = new StringWriter();
                StringWriter sw8 = new StringWriter();
                bp.WriteXml(sw, System.Data.XmlWriteMode.IgnoreSchema);
                tui.WriteXml(sw1, System.Data.XmlWriteMode.IgnoreSchema);
                to.WriteXml(sw2, System.Data.XmlWriteMode.IgnoreSchema);
                bp1.WriteXml(sw3, System.Data.XmlWriteMode.IgnoreSchema);
                nh.WriteXml(sw4, System.Data.XmlWriteMode.IgnoreSchema);
                cod.WriteXml(sw5, System.Data.XmlWriteMode.IgnoreSchema);
                kgia.WriteXml(sw6, System.Data.XmlWriteMode.IgnoreSchema);
                vat.WriteXml(sw7, System.Data.XmlWriteMode.IgnoreSchema);
                sc.WriteXml(sw8, System.Data.XmlWriteMode.IgnoreSchema);
                string xml_ct = sw.ToString().Replace(" ", "");
                xml_ct = xml_ct.Replace("\r\n", "");
                string xml_tui = sw1.ToString().Replace(" ", "");
                xml_tui = xml_tui.Replace("\r\n", "");
                string xml_to = sw2.ToString().Replace(" ", "");
                xml_to = xml_to.Replace("\r\n", "");
                string xml_bp = sw3.ToString().Replace(" ", "");
                xml_bp = xml_bp.Replace("\r\n", "");
                // Here the bp block goes through correct_xml too. Every ngay_nh value in it must
                // therefore be at least 19 characters long, or Substring throws out of this
                // method.
                xml_bp = correct_xml(xml_bp, "<ngay_nh>", "</ngay_nh>");
                string xml_nh_ch = sw4.ToString().Replace(" ", "");
                xml_nh_ch = xml_nh_ch.Replace("\r\n", "");
                xml_nh_ch = correct_xml(xml_nh_ch, "<ngay_nh>", "</ngay_nh>");
                string xml_cod = sw5.ToString().Replace(" ", "");
                xml_cod = xml_cod.Replace("\r\n", "");
                xml_cod = correct_xml(xml_cod, "<ngay_nh>", "</ngay_nh>");
                string xml_kgia = sw6.ToString().Replace(" ", "");
                xml_kgia = xml_kgia.Replace("\r\n", "");
                xml_kgia = correct_xml(xml_kgia, "<ngay_nh>", "</ngay_nh>");
                string xml_vat = sw7.ToString().Replace(" ", "");
                xml_vat = xml_vat.Replace("\r\n", "");
                xml_vat = correct_xml(xml_vat, "<ngay_nh>", "</ngay_nh>");
                string xml_sc = sw8.ToString().Replace(" ", "");
                xml_sc = xml_sc.Replace("\r\n", "");
                // Passes the nine blocks and the four flags to LUU_SL_DKY. The result is
                // LUU_SL_DKY's int, 0 if its procedure failed.
                re = LUU_SL_DKY(ma_dvi, xml_ct, xml_tui, xml_to, xml_bp, xml_nh_ch, xml_cod, xml_kgia, xml_vat,
                        xml_sc, is_nh, is_cod, is_kgia, is_vat);
            }
            return re;
        }
        /// <summary>
        /// Reads the data for one ma_dvi, ngay_ht and ca_ht from PBP_DONGBO_TCONG_LAY_SL_DVI,
        /// without the nsd or pas fields. Returns the whole DataSet, or an empty one when F_TRA_DS
        /// throws. PBP_DONGBO_DAY_SL_DKY checks for that empty case through Tables.Count.
        /// </summary>
        public static DataSet LAY_SL_DKY(string ma_dvi, int ngay_ht, int ca_ht)
        {
            DataSet re = new DataSet();
            SqlConnection sc = dbsql.Fcn_KNOI();
            SqlCommand cmd = new SqlCommand("PBP_DONGBO_TCONG_LAY_SL_DVI", sc);
            cmd.CommandType = CommandType.StoredProcedure;
            // Uses the ref overload of P_THEM_PAR on a command already created with the procedure
            // name and connection.
            dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "ngay_ht", "ca_ht" }, "SII",
                "III", new object[] { ma_dvi, ngay_ht, ca_ht });
            try
            {
                // Only this call is guarded. An error from P_THEM_PAR above reaches the caller.
                re = dbsql.F_TRA_DS(cmd);
            }
            catch (Exception)
            {

            }
            finally
            {
                cmd.Parameters.Clear();
            }
            return re;
        }
        /// <summary>
        /// Stores the nine XML blocks and their four flags through PBP_DONGBO_LUU_SL_DVI_DKY, keyed
        /// only by ma_dvi, without nsd or pas. Returns the first cell of the result as an int.
        /// </summary>
        public static int LUU_SL_DKY(string ma_dvi, string xml_ct, string xml_tui, string xml_to, string xml_bp,
            string xml_nh_ch, string xml_cod, string xml_kgia, string xml_vat, string xml_sc,
            int nh_ch, int cod, int kgia, int vat)
        {
            int re = 0;
            SqlConnection sc = dbsql.Fcn_KNOI();
            SqlCommand cmd = new SqlCommand("PBP_DONGBO_LUU_SL_DVI_DKY", sc);
            cmd.CommandType = CommandType.StoredProcedure;
            dbsql.P_THEM_PAR(ref cmd, new string[] { "ma_dvi", "xml_ct", "xml_tui", "xml_to", "xml_bp", "xml_nh_ch", "xml_cod", "xml_kgia",
                "xml_vat", "xml_sc", "nh_ch", "cod", "kgia", "vat" }, "SXXXXXXXXXIIII",
                "IIIIIIIIIIIIII", new object[] { ma_dvi, xml_ct, xml_tui, xml_to, xml_bp, xml_nh_ch, xml_cod,
                xml_kgia, xml_vat, xml_sc, nh_ch, cod, kgia, vat});
            try
            {
                // A failed call, an empty table or a non-integer first cell all leave re at 0,
                // which PBP_DONGBO_LAY_SL_DKY passes on unchanged.
                re = int.Parse(dbsql.F_TRA_DS(cmd).Tables[0].Rows[0][0].ToString());
            }
            catch (Exception)
            {

            }
            finally
            {
                cmd.Parameters.Clear();
            }
            return re;
        }
        /// <summary>
        /// Rewrites the text of each element opened by type and closed by type_close. The new text
        /// is the first ten characters, one space, then the eight characters starting at index 11;
        /// the character at index 10 and anything after index 18 are dropped. With a WriteXml
        /// DateTime value shaped yyyy-MM-ddTHH:mm:ss.fffffff+zz:zz, the result is yyyy-MM-dd
        /// HH:mm:ss. Text outside these elements is copied unchanged.
        /// </summary>
        public static string correct_xml(string b_xml, string type, string type_close)
        {
            string[] s;
            string re = "";
            // Regex.Split treats type as a regular-expression pattern. "<ngay_nh>" has no special
            // characters, but a tag containing characters such as . or ( would need escaping.
            s = Regex.Split(b_xml, type);
            // No opening tag found: Split returns the input as its single element, and the input
            // is returned unchanged. This covers XML from an empty table.
            if (s.Length == 1)
            {
                re = b_xml;
            }
            else
            {
                // Text before the first opening tag is copied as is. Each later piece begins just
                // after an opening tag, which is written back before its value.
                re += s[0].ToString();
                for (int i = 1; i < s.Length; i++)
                {
                    re += type;
                    string[] s1;
                    // s1[0] is the element value and s1[1] is the text after the closing tag, up
                    // to the next opening tag. A piece with no closing tag makes s1[1] throw
                    // IndexOutOfRangeException. Nothing here catches, so the exception reaches the
                    // caller.
                    s1 = Regex.Split(s[i].ToString(), type_close);
                    // Worked example: for the 25-character value yyyy-MM-ddTHH:mm:ss+zz:zz,
                    // Substring(0,10) gives yyyy-MM-dd and Substring(11,8) gives HH:mm:ss. A value
                    // shorter than 19 characters makes Substring throw
                    // ArgumentOutOfRangeException.
                    re += s1[0].ToString().Substring(0, 10) + " ";
                    re += s1[0].ToString().Substring(11, 8);
                    re += type_close;
                    re += s1[1].ToString();
                }
            }
            return re;
        }
        /// <summary>
        /// Chooses a procedure by the loai field of the row that c_htmansd.P_MA_DVI returns for the
        /// dns, nsd, pas and ma_dvi fields. "H" or "B" runs PBP_CLR_DONGBO_DAY_SL_TINH; any other
        /// value, including "", runs PBP_CLR_DONGBO_DAY_SL_TCT. Only ma_dvi and ngay_ht are sent.
        /// The first cell is parsed as an int, 0 on failure.
        /// </summary>
        public static int truyen_so_lieu(int ngay_ht)
        {
            int re = 0;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // Runs before the connection is opened and outside any try. An error from P_MA_DVI, or
            // a row without a loai column, therefore reaches the caller.
            DataRow dr = c_htmansd.P_MA_DVI(se.dns, se.nsd, se.pas, se.ma_dvi);
            string b_loai = Cthuvien.chuyen.OBJ_S(dr["loai"]);
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "ngay_ht" }, "SI", "II",
                            new object[] { se.ma_dvi, ngay_ht });
                        // The comparison is exact and case-sensitive, so "h" or "H " selects the
                        // TCT procedure.
                        if (b_loai == "H" || b_loai == "B")
                        {
                            sqlCmd.CommandText = "PBP_CLR_DONGBO_DAY_SL_TINH";
                        }
                        else
                        {
                            sqlCmd.CommandText = "PBP_CLR_DONGBO_DAY_SL_TCT";
                        }
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = int.Parse(dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString());
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Makes the same "B"/"H" choice as truyen_so_lieu, between PBP_CLR_DONGBO_LAY_SL_TINH and
        /// PBP_CLR_DONGBO_LAY_SL_TCT, with the same two parameters.
        /// </summary>
        public static int lay_so_lieu(int ngay_ht)
        {
            int re = 0;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            DataRow dr = c_htmansd.P_MA_DVI(se.dns, se.nsd, se.pas, se.ma_dvi);
            string b_loai = Cthuvien.chuyen.OBJ_S(dr["loai"]);
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "ngay_ht" }, "SI", "II",
                            new object[] { se.ma_dvi, ngay_ht });
                        if (b_loai == "B" || b_loai == "H")
                        {
                            sqlCmd.CommandText = "PBP_CLR_DONGBO_LAY_SL_TINH";
                        }
                        else
                        {
                            sqlCmd.CommandText = "PBP_CLR_DONGBO_LAY_SL_TCT";
                        }
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            // ExecuteNonQuery returns the rows-affected count, not a selected
                            // value. It is -1 when the procedure sets NOCOUNT ON or runs no
                            // insert, update or delete. re stays 0 only when the call throws.
                            re = sqlCmd.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Returns the first table of PBP_TKE_BP for ngay_ht, or an empty table if the call fails.
        /// </summary>
        public static DataTable tk_bp(int ngay_ht)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_ht" }, "SSSI", "IIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ngay_ht });
                        sqlCmd.CommandText = "PBP_TKE_BP";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }

        /// <summary>
        /// Returns the first table of PBP_LICHSU_TRUYEN_SL for the bc_gui and bc_nhan pair on
        /// ngay_ct, empty on failure.
        /// </summary>
        public static DataTable ls_tsl(string bc_gui, string bc_nhan, int ngay_ct)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "bc_gui", "bc_nhan", "ngay_ct" }, "SSSSSI", "IIIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, bc_gui, bc_nhan, ngay_ct });
                        sqlCmd.CommandText = "PBP_LICHSU_TRUYEN_SL";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }

        /// <summary>
        /// Sends only ma_dvi, nsd and pas to PBP_KHAC_LAY_TEN_NSD and returns the first cell as
        /// text. doisoat_chot_sl_ca sends this result as its ksoat value, so an empty string here
        /// becomes an empty ksoat there.
        /// </summary>
        public static string ten_dang_nhap()
        {
            string re = "";
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas" }, "SSS", "III",
                            new object[] { se.ma_dvi, se.nsd, se.pas});
                        sqlCmd.CommandText = "PBP_KHAC_LAY_TEN_NSD";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString();
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Returns the first cell of PBP_DOI_SOAT_TEN_KSOAT for ngay_kt and ca_kt as text. Returns
        /// "" when there is no row, the value is NULL, or the call fails.
        /// </summary>
        public static string ten_ksoat(int ngay_kt,int ca_kt)
        {
            string re = "";
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi", "nsd", "pas", "ngay_kt", "ca_kt" }, "SSSII", "IIIII",
                            new object[] { se.ma_dvi, se.nsd, se.pas, ngay_kt, ca_kt});
                        sqlCmd.CommandText = "PBP_DOI_SOAT_TEN_KSOAT";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0].Rows[0][0].ToString();
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }
            }
            return re;
        }
        /// <summary>
        /// Sends only the ma_dvi field from Fse_KTRA's result, without nsd or pas, to PBP_TT_DVI
        /// and returns its first table. PBP_DONGBO_LAY_SL_DKY reads column 1 of the first row as
        /// loai_dvi.
        /// </summary>
        public static DataTable tt_dvi(string ma_dvi)
        {
            DataTable re = new DataTable();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            using (SqlConnection sc = dbsql.Fcn_KNOI())
            {
                try
                {
                    using (SqlCommand sqlCmd = new SqlCommand())
                    {
                        sqlCmd.Connection = sc;
                        dbsql.P_THEM_PAR(sqlCmd, new string[] { "ma_dvi" }, "S", "I",
                            new object[] { se.ma_dvi });
                        sqlCmd.CommandText = "PBP_TT_DVI";
                        sqlCmd.CommandType = CommandType.StoredProcedure;
                        try
                        {
                            re = dbsql.F_TRA_DS(sqlCmd).Tables[0];
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                            sqlCmd.Parameters.Clear();
                        }
                    }
                }
                finally
                {
                    sc.Close();
                }

            }
            return re;
        }
        /// <summary>
        /// Modifies dt in place; the ref parameter is never reassigned. Every cell whose ToString()
        /// is empty, whether DBNull or "", gets the current date as dd/MM/yyyy text in DateTime
        /// columns or "0" in any other column. The DataRow converts that string to the column type.
        /// If the conversion fails, the exception is caught, the cell keeps its old value and the
        /// loop continues.
        /// </summary>
        static void nhap_bang(ref DataTable dt)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    try
                    {
                        // The empty-string test also catches real "" values in string columns,
                        // which then become "0".
                        if (dt.Rows[i][j].ToString() == "")
                        {
                            // The column is recognised by the full name of its DataType, so
                            // DateTimeOffset or TimeSpan columns fall to the "0" branch.
                            if (dt.Columns[j].DataType.FullName == "System.DateTime")
                            {
                                DateTime date = DateTime.Now;
                                // Uses the local clock. The text is only stored if the column can
                                // convert dd/MM/yyyy into a DateTime; otherwise the catch below
                                // leaves the cell empty.
                                dt.Rows[i][j] = date.ToString("dd/MM/yyyy");
                            }
                            else
                            {
                                // For numeric columns this stores the number 0; for string columns
                                // it stores the text "0".
                                dt.Rows[i][j] = "0";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        string b = ex.Message;
                    }
                }
            }
        }
    }
}
