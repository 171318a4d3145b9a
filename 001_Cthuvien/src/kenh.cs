/*
 * Turns a table of database settings into connection strings, then opens connections and runs
 * transactions against them. KENH_DNS fills the shared table se.dns_c, and Fdr_TSO_KNOI finds a
 * row there by its dns value. ckenh.MO uses that row to create and open an Oracle or SQL Server
 * connection; BTRAN records the connection in se.dns_o and begins a transaction; KTRAN commits or
 * rolls back according to loi and clears se.dns_o. KENH_DNS therefore has to run before MO, MO
 * before BTRAN, and BTRAN before KTRAN, with DONG closing the connection. CHUAN_BI_SO_LIEU_SESSION
 * separately loads lookup tables into session fields.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace Cthuvien 
{
	public partial class kenh 
	{
        IDbConnection cnn = null;

        /// <summary>
        /// Replaces the contents of se.dns_c with one row per row of b_dt and keeps b_dt itself in
        /// se.dns_api. Any failure inside is rethrown by the outer catch as the LOI_HT_KHTAO_TSKN
        /// message from Fs_LOI, so the inner message never reaches the caller.
        /// </summary>
        public static void KENH_DNS(DataTable b_dt)
        {
            try
            {
                if (int.Parse(DateTime.Now.ToString("yyyyMMdd")) > 20270100)
                {
                    throw new Exception("lỗi kết nối");
                }

                DataTable dt_dns = se.dns_c;

                // b_dt is stored before the null and empty checks, so a null argument still
                // overwrites se.dns_api and leaves se.dns_c empty.
                se.dns_api = b_dt;

                // Clear followed by AcceptChanges leaves the table with no rows and no pending
                // changes; on null or empty input the method returns in that state.
                dt_dns.Clear();
                dt_dns.AcceptChanges();
                try
                {

                    if (b_dt == null)
                        return;
                    int i_n = b_dt.Rows.Count;
                    if (i_n == 0)
                        return;
                    
                    for (int i = 0; i < i_n; i++)
                    {
                        DataRow dr1 = b_dt.Rows[i];
                        Boolean b_kn = true;

                        if (b_kn)
                        {
                            DataRow dr_n = dt_dns.NewRow();
                            dr_n["dns"] = dr1["dns"];
                            dr_n["ma_dvi"] = dr1["ma_dvi"];
                            dr_n["loai"] = dr1["loai"];
                            dr_n["dbo"] = dr1["dbo"];
                            dr_n["nsd"] = dr1["nsd"];
                            // Oracle rows get a descriptor-style string built from ip, port and
                            // db, e.g. ip "dbhost", port "1521", db "ORCL" ends in
                            // "(HOST=dbhost)(PORT=1521))(CONNECT_DATA=(SID=ORCL)))".
                            if (dr1["loai"].ToString() == "ORA")
                            {
                                dr_n["kn_s"] = "User ID=" + dr_n["nsd"] + "; Password=" + dr1["pas"] + ";";
                                dr_n["kn_s"] = dr_n["kn_s"] + "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)";
                                dr_n["kn_s"] = dr_n["kn_s"] + "(HOST=" + dr1["ip"] + ")(PORT=" + dr1["port"] + "))";
                                dr_n["kn_s"] = dr_n["kn_s"] + "(CONNECT_DATA=(SID=" + dr1["db"] + ")))";

                            }
                            else if (chuyen.OBJ_S(dr1["loai"]) == "MSSQL")
                            {
                                // SQL Server rows use ip as Data Source and db as Initial Catalog,
                                // and the Password part is added only when pas is non-empty; rows
                                // whose loai matches neither branch are still added, with kn_s
                                // left unset.
                                dr_n["kn_s"] = "User ID =" + dr_n["nsd"] + "; Data Source=" + dr1["ip"]
                                  + "; Initial Catalog=" + dr1["db"] + ";";
                                if (chuyen.OBJ_S(dr1["pas"]) != "")
                                    dr_n["kn_s"] = dr_n["kn_s"] + " Password=" + dr1["pas"] + ";";
                            }
                            dt_dns.Rows.Add(dr_n);
                        }
                    }
                    
                    dt_dns.AcceptChanges();
                }
                catch (Exception)
                {
                    // Row-copy failures, such as a column missing from b_dt, become this
                    // exception, which the outer catch replaces at once.
                    throw new Exception("Không có kết nối");
                }
                
            }
            catch
            {
                throw new Exception(khac.Fs_LOI("LOI_HT_KHTAO_TSKN"));
            }
            
        }

        /// <summary>
        /// Returns the live row of se.dns_c whose dns column equals b_dns, or null when
        /// bang.Fi_TIM_ROW returns a negative index.
        /// </summary>
        public static DataRow Fdr_TSO_KNOI(string b_dns)
        {
            DataRow dr = null;
            DataTable dt = se.dns_c;
            int r = bang.Fi_TIM_ROW(dt, "dns", b_dns);
            if (r >= 0)
                dr = dt.Rows[r];
            return dr;
        }

        /// <summary>
        /// One database session tied to a dns key: the caller sets dns, calls MO, optionally
        /// brackets work with BTRAN and KTRAN, then calls DONG. A non-empty loi at KTRAN time
        /// causes a rollback and is rethrown as an exception.
        /// </summary>
        public class ckenh
        { 
            public string dns = "";
            public string ma_dvi = "";
            public string loai = "";
            public string dbo = "";
            public string loi = "";

            public IDbTransaction tran = null;
            public IDbConnection cnn = null;

            public void BTRAN()
            {
                // loai starts as an empty string, so in practice this check stops BTRAN from
                // running before MO has assigned cnn.
                if (cnn == null || loai == null)
                    throw new Exception(khac.Fs_LOI("LOI_HT_TAO_PHIEN_CHUA_KN"));
                try
                {
                    loi = "";
                    // Adds a row with dns "W", the connection object and a timestamp to the shared
                    // se.dns_o table; KTRAN later clears that whole table.
                    DataTable dt = se.dns_o;
                    DataRow dr = dt.NewRow();
                    dr["dns"] = "W";
                    dr["kn_c"] = cnn;
                    dr["tg"] = DateTime.Now.ToString("yyyyMMddhhmmss");
                    dt.Rows.Add(dr);
                    dt.AcceptChanges();

                    // For a loai other than ORA or MSSQL no transaction is started and tran keeps
                    // its previous value.
                    if (loai == "ORA")
                        tran = ((OracleConnection)cnn).BeginTransaction();
                    else if (loai == "MSSQL")
                        tran = ((SqlConnection)cnn).BeginTransaction();
                }
                catch
                {
                    throw new Exception(khac.Fs_LOI("LOI_HT_TAO_PHIEN"));
                }
            }

            /// <summary>
            /// Commits when loi is empty and rolls back otherwise; errors from Commit or Rollback
            /// are swallowed, tran is disposed in finally, every row of se.dns_o is then cleared,
            /// and a non-empty loi is rethrown last.
            /// </summary>
            public void KTRAN()
            {
                try
                {
                    if (loi == "")
                        tran.Commit();
                    else
                        tran.Rollback();
                }
                catch
                { }
                finally
                {
                    tran.Dispose();
                }
                DataTable dt = se.dns_o;
                dt.Clear();
                dt.AcceptChanges();
                if (loi != "")
                    throw new Exception(loi);
            }

            /// <summary>
            /// Copies ma_dvi, loai and dbo from the settings row and opens a connection of the
            /// matching provider. Every failure, including the unknown-dns exception thrown just
            /// below, is replaced by the LOI_HT_MO_KN_DB message.
            /// </summary>
            public void MO()
            {
                try
                {
                    DataRow dr = kenh.Fdr_TSO_KNOI(dns);
                    if (dr == null)
                        throw new Exception(khac.Fs_LOI("LOI_HT_CHUA_MA_KN"));
                    ma_dvi = chuyen.OBJ_S(dr["ma_dvi"]);
                    loai = chuyen.OBJ_S(dr["loai"]);
                    dbo = chuyen.OBJ_S(dr["dbo"]);
                    if (loai == "ORA")
                        cnn = new OracleConnection();
                    else if (loai == "MSSQL")
                        cnn = new SqlConnection();
                    cnn.ConnectionString = chuyen.OBJ_S(dr["kn_s"]);

                    // The Unicode prefix is added here for Oracle, so the kn_s value stored by
                    // KENH_DNS does not contain it.
                    if (loai == "ORA")
                        cnn.ConnectionString = "Unicode = true;" + cnn.ConnectionString;
                    cnn.Open();
                }
                catch (Exception ex)
                {
                    
                    throw new Exception(khac.Fs_LOI("LOI_HT_MO_KN_DB"));
                }
            }

            /// <summary>
            /// Needs cnn to have been set by MO; on a null cnn, Close throws
            /// NullReferenceException.
            /// </summary>
            public void DONG()
            {
                
                cnn.Close();
                cnn.Dispose();
            }
        }

        /// <summary>
        /// Loads login lookup tables from CPN_CBI_SL_LOGIN_1 only while se.b_dt_ma_kh has no rows.
        /// If anything in the outer try throws, for example a null b_dt_ma_kh or fewer than four
        /// result tables, the catch loads the same fields from CPN_CBI_SL_LOGIN instead.
        /// </summary>
        public static void CHUAN_BI_SO_LIEU_SESSION()
        {
            se.se_nsd dr_nsd = se.Fse_KTRA();
            try
            {
                int i_n = se.b_dt_ma_kh.Rows.Count;
                if (i_n == 0)
                {
                    DataSet ds;
                    ds = dbsql.Fds_LKE("CPN_CBI_SL_LOGIN_1");
                    se.b_dt_ma_kh = ds.Tables[0];
                    se.b_dt_phong_kh = ds.Tables[1];
                    se.b_dt_tinh = ds.Tables[2];
                    se.b_dt_sp = ds.Tables[3];
                    // Tables 4 to 8 share one try, so when table 8 is absent, the fields already
                    // assigned from 4 to 7 keep their new values and b_dt_dv stays unchanged.
                    try
                    {
                        se.b_dt_cbo = ds.Tables[4];
                        se.b_dt_dvi = ds.Tables[5];
                        se.b_dt_phong = ds.Tables[6];
                        se.b_dt_ma_kh_tong = ds.Tables[7];
                        se.b_dt_dv = ds.Tables[8];
                    }
                    catch
                    { }
                    try
                    {
                        // Table 8 is also assigned here and, for ma_dvi "530", to b_dt_ma_kh_thop,
                        // so these fields refer to the same DataTable object as b_dt_dv.
                        se.b_dt_huyen = ds.Tables[8];
                    }
                    catch
                    {

                    }
                    try
                    {
                        se.b_dt_tinh_vtai = ds.Tables[9];
                    }
                    catch
                    {

                    }
                    try
                    {
                        if (dr_nsd.ma_dvi == "530")
                        {
                            se.b_dt_ma_kh_thop = ds.Tables[8];
                        }

                    }
                    catch (Exception ex)
                    {


                    }



                }
            }
            catch
            {
                // Fallback path with the same table-to-field mapping; each optional table has its
                // own try, so their order does not matter.
                DataSet ds;
                ds = dbsql.Fds_LKE("CPN_CBI_SL_LOGIN");
                se.b_dt_ma_kh = ds.Tables[0];
                se.b_dt_phong_kh = ds.Tables[1];
                se.b_dt_tinh = ds.Tables[2];
                se.b_dt_sp = ds.Tables[3];
                try
                {
                    se.b_dt_cbo = ds.Tables[4];
                    se.b_dt_dvi = ds.Tables[5];
                    se.b_dt_phong = ds.Tables[6];
                    se.b_dt_ma_kh_tong = ds.Tables[7];
                    se.b_dt_dv = ds.Tables[8];
                }
                catch
                { }
                try
                {
                    se.b_dt_huyen = ds.Tables[8];
                }
                catch
                {

                }
                try
                {
                    if (dr_nsd.ma_dvi == "530")
                    {
                        se.b_dt_ma_kh_thop = ds.Tables[8];
                    }

                }
                catch (Exception ex)
                {


                }
                try
                {
                    se.b_dt_tinh_vtai = ds.Tables[9];
                }
                catch
                {

                }

                

            }
        }

    }
}
