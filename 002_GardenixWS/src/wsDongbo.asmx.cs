/*
 * Exposes ASMX web methods that each read the GARDENIXConnectionString entry, open a new SQL
 * Server connection, run one stored procedure with the caller's arguments as parameters, and
 * return its result sets as a DataSet or, for the upload method, an integer flag. The methods
 * share no state: each builds its own connection, command and adapter. In every method, the
 * try/finally that clears the parameters and closes the connection surrounds only the Fill call,
 * so failures while opening the connection or building the command skip that cleanup.
 */
using System.Web;
using System.Web.Services;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;


namespace GardenixWS
{
    /// <summary>
    /// Holds no fields, so every call is independent of earlier calls.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class wsDongbo : System.Web.Services.WebService
    {      
       
        /// <summary>
        /// Runs CLR_TEST for the given unit code and throws away whatever it returns; the caller
        /// sees only exceptions.
        /// </summary>
        [WebMethod(Description = "for test only")]
        public void test(string ma_dvi)
        {
            DataSet mdsDuLieu = new DataSet();
            SqlConnection mcnnCauHinh = new SqlConnection();
            mcnnCauHinh.ConnectionString = ConfigurationManager.ConnectionStrings["GARDENIXConnectionString"].ToString();
            mcnnCauHinh.Open();
            SqlCommand mCmd = new SqlCommand("CLR_TEST", mcnnCauHinh);
            mCmd.CommandType = CommandType.StoredProcedure;
            mCmd.Parameters.Add(new SqlParameter("@ma_dvi", ma_dvi));
            SqlDataAdapter mData = new SqlDataAdapter(mCmd);
            try
            {
                // The connection is already open, so Fill leaves it open when it returns, and the
                // finally block is what closes it.
                mData.Fill(mdsDuLieu);
            }
            finally
            {
                mCmd.Parameters.Clear();                
                mcnnCauHinh.Close();
            }
           
        }
	/// <summary>
	/// Runs the same procedure as Fds_DONGBO_MA, then renames the returned tables in order from
	/// ten. The ten array must not be null and must have at least as many entries as there are
	/// result sets. Extra entries are ignored. For example, with 3 result sets and ten =
	/// {"a","b","c","d"}, the tables become a, b and c. With only two names, i = 2 throws
	/// IndexOutOfRangeException.
	/// </summary>
	[WebMethod(Description = "Nhận bộ mã từ cấp trên")]
        public DataSet Fds_DONGBO_MA_XEM(string ma_dvi, string nsd, string pas,string[] ten)
        {
            DataSet mdsDuLieu = new DataSet();
            SqlConnection mcnnCauHinh = new SqlConnection();
            mcnnCauHinh.ConnectionString = ConfigurationManager.ConnectionStrings["GARDENIXConnectionString"].ToString();

            mcnnCauHinh.Open();
            SqlCommand mCmd = new SqlCommand("PBP_DONGBO_MA_XEM", mcnnCauHinh);
            mCmd.CommandType = CommandType.StoredProcedure;
            mCmd.Parameters.Add(new SqlParameter("@ma_dvi", ma_dvi));
            mCmd.Parameters.Add(new SqlParameter("@nsd", nsd));
            mCmd.Parameters.Add(new SqlParameter("@pas", pas));
            SqlDataAdapter mData = new SqlDataAdapter(mCmd);
            try
            {
                mData.Fill(mdsDuLieu);
            }
            finally
            {
                mCmd.Parameters.Clear();
                mcnnCauHinh.Close();
            }
            // The renaming runs after the connection is closed and only touches the in-memory
            // DataSet.
            for (int i = 0; i < mdsDuLieu.Tables.Count; i++)
            {
                mdsDuLieu.Tables[i].TableName = ten[i];
            }
            return mdsDuLieu;
        }
        /// <summary>
        /// Skips the renaming, so the tables keep the adapter's default names Table, Table1, Table2
        /// and so on.
        /// </summary>
        [WebMethod(Description = "Nhận bộ mã từ cấp trên")]
        public DataSet Fds_DONGBO_MA(string ma_dvi, string nsd, string pas)
        {
            DataSet mdsDuLieu = new DataSet();
            SqlConnection mcnnCauHinh = new SqlConnection();
            mcnnCauHinh.ConnectionString = ConfigurationManager.ConnectionStrings["GARDENIXConnectionString"].ToString();

            mcnnCauHinh.Open();
            SqlCommand mCmd = new SqlCommand("PBP_DONGBO_MA_XEM", mcnnCauHinh);
            mCmd.CommandType = CommandType.StoredProcedure;
            mCmd.Parameters.Add(new SqlParameter("@ma_dvi", ma_dvi));
            mCmd.Parameters.Add(new SqlParameter("@nsd", nsd));
            mCmd.Parameters.Add(new SqlParameter("@pas", pas));
            SqlDataAdapter mData = new SqlDataAdapter(mCmd);
            try
            {
                mData.Fill(mdsDuLieu);
            }
            finally {
                mCmd.Parameters.Clear();
                mcnnCauHinh.Close();
            }
            return mdsDuLieu;
        }

        /// <summary>
        /// bc_gui and ngay_ht are passed as strings, so any conversion is left to the procedure.
        /// </summary>
        [WebMethod(Description = "lấy số liệu chuyến thư từ cấp trên")]
        public DataSet Fds_DONGBO_SL_CT(string ma_dvi, string nsd, string pas, string bc_gui, string ngay_ht)
        {
            DataSet mdsDuLieu = new DataSet();
            SqlConnection mcnnCauHinh = new SqlConnection();
            mcnnCauHinh.ConnectionString = ConfigurationManager.ConnectionStrings["GARDENIXConnectionString"].ToString();

            mcnnCauHinh.Open();
            SqlCommand mCmd = new SqlCommand("PBP_DONGBO_LAY_SL_CT", mcnnCauHinh);
            mCmd.CommandType = CommandType.StoredProcedure;
            mCmd.Parameters.Add(new SqlParameter("@ma_dvi", ma_dvi));
            mCmd.Parameters.Add(new SqlParameter("@nsd", nsd));
            mCmd.Parameters.Add(new SqlParameter("@pas", pas));
            mCmd.Parameters.Add(new SqlParameter("@bc_gui", bc_gui));
            mCmd.Parameters.Add(new SqlParameter("@ngay_ht", ngay_ht));
            SqlDataAdapter mData = new SqlDataAdapter(mCmd);
            try
            {
                mData.Fill(mdsDuLieu);
            }
            finally
            {
                mCmd.Parameters.Clear();
                mcnnCauHinh.Close();
            }
            return mdsDuLieu;
        }
         /// <summary>
         /// Returns 1 if Fill completes and 0 if Fill throws. The DataSet it fills is never
         /// returned. Exceptions raised before the try block are not caught: opening the connection
         /// or reading the ma_dvi setting can fail there. Those exceptions reach the caller as a
         /// SOAP fault instead of a 0.
         /// </summary>
         [WebMethod(Description = "Đẩy số liệu chuyến thư lên cấp trên theo định kỳ")]
        public int Fds_DONGBO_DAY_SL_DKY(string ma_dvi, string xml_ct,
       string xml_tui,
     string xml_to,
        string xml_bp,
        string xml_nh_ch,
        string xml_cod,
        string xml_kgia,
        string xml_vat,
        string xml_sc,
      string xml_ct_mo,
        string xml_tui_mo,
        string xml_to_mo,
        string xml_bp_mo,
        int nh_ch,
        int cod,
        int kgia, int vat)
        {
            int thanh_cong = 0;
            SqlConnection mcnnCauHinh = new SqlConnection();
            mcnnCauHinh.ConnectionString = ConfigurationManager.ConnectionStrings["GARDENIXConnectionString"].ToString();

            mcnnCauHinh.Open();
            DataSet mdsDuLieu = new DataSet();
          
            SqlCommand mCmd = new SqlCommand("PBP_DONGBO_LUU_SL_CTREN_DKY", mcnnCauHinh);
            mCmd.CommandType = CommandType.StoredProcedure;

            // The receiving unit code comes from this server's appSettings key "ma_dvi", not from
            // the caller, and is sent as @bc_nhan next to the caller's @ma_dvi. If the key is
            // absent, Get returns null and ToString throws before the try block.
            string bcnhan = System.Configuration.ConfigurationManager.AppSettings.Get("ma_dvi").ToString();
            mCmd.Parameters.Add(new SqlParameter("@ma_dvi", ma_dvi));

            mCmd.Parameters.Add(new SqlParameter("@xml_ct", xml_ct));
            mCmd.Parameters.Add(new SqlParameter("@xml_tui", xml_tui));
            mCmd.Parameters.Add(new SqlParameter("@xml_to", xml_to));
            mCmd.Parameters.Add(new SqlParameter("@xml_bp", xml_bp));
            mCmd.Parameters.Add(new SqlParameter("@xml_nh_ch", xml_nh_ch));
            mCmd.Parameters.Add(new SqlParameter("@xml_cod", xml_cod));
            mCmd.Parameters.Add(new SqlParameter("@xml_kgia", xml_kgia));
            mCmd.Parameters.Add(new SqlParameter("@xml_vat", xml_vat));
            mCmd.Parameters.Add(new SqlParameter("@xml_sc", xml_sc));

            mCmd.Parameters.Add(new SqlParameter("@xml_ct_mo", xml_ct_mo));
            mCmd.Parameters.Add(new SqlParameter("@xml_tui_mo", xml_tui_mo));
            mCmd.Parameters.Add(new SqlParameter("@xml_to_mo", xml_to_mo));
            mCmd.Parameters.Add(new SqlParameter("@xml_bp_mo", xml_bp_mo));

            // Because these are int variables, the SqlParameter(string, object) overload is chosen
            // and the type is inferred as Int. A literal 0 written here would bind to the
            // SqlDbType overload instead.
            mCmd.Parameters.Add(new SqlParameter("@nh_ch", nh_ch));
            mCmd.Parameters.Add(new SqlParameter("@cod", cod));
            mCmd.Parameters.Add(new SqlParameter("@kgia", kgia));
            mCmd.Parameters.Add(new SqlParameter("@vat", vat));
            mCmd.Parameters.Add(new SqlParameter("@bc_nhan", bcnhan));

            SqlDataAdapter mData = new SqlDataAdapter(mCmd);
            try
            {
                mData.Fill(mdsDuLieu);
                // Set only after Fill returns, so any exception inside Fill leaves the flag at 0.
                thanh_cong = 1;
                      
            }
            catch
            {
                // The exception is swallowed, so the caller gets 0 with no reason attached.
                thanh_cong = 0;
            }
            finally
            {
                mCmd.Parameters.Clear();
                mcnnCauHinh.Close();
            }
            return thanh_cong;
        }
         [WebMethod(Description = "lấy số liệu chuyến thư từ cấp trên theo định kỳ")]
         public DataSet Fds_DONGBO_LAY_SL_DKY(string ma_dvi, int ngay_ht,int cap)
         {
             SqlConnection mcnnCauHinh = new SqlConnection();
             mcnnCauHinh.ConnectionString = ConfigurationManager.ConnectionStrings["GARDENIXConnectionString"].ToString();

             mcnnCauHinh.Open();
             DataSet mdsDuLieu = new DataSet();
             SqlCommand mCmd = new SqlCommand("PBP_DONGBO_LAY_SL_CTREN_DKY", mcnnCauHinh);
             mCmd.CommandType = CommandType.StoredProcedure;
             mCmd.Parameters.Add(new SqlParameter("@ma_dvi", ma_dvi));

             mCmd.Parameters.Add(new SqlParameter("@ngay_ht", ngay_ht));
             mCmd.Parameters.Add(new SqlParameter("@cap", cap));
             SqlDataAdapter mData = new SqlDataAdapter(mCmd);

             try
             {
                 mData.Fill(mdsDuLieu);

             }
             finally
             {
                 // Runs whether or not Fill throws, so the connection is closed before any
                 // exception from Fill leaves the method.
                 mCmd.Parameters.Clear();
                 mcnnCauHinh.Close();
             }
             return mdsDuLieu;
         }
    }
}
