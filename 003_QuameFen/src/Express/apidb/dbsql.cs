// Written from its callers (fMain) because no file of the program held this class.
using System.Data;
using Newtonsoft.Json;

namespace Express.apidb
{
    /// <summary>
    /// Data client: calls a procedure through Cthuvien's dbsql and hands its result back as text.
    /// </summary>
    public class dbsql
    {
        /// <summary>
        /// Calls b_ham with a_obj and returns its tables as JSON text ({"Table":[{"col":value}]}),
        /// which the caller reads for ":1". b_ketnoi names the connection; Cthuvien's dbsql opens
        /// the session's own.
        /// </summary>
        public string Api_Fds_LKE(object[] a_obj, string b_ham, string b_ketnoi)
        {
            DataSet ds = Cthuvien.dbsql.Fds_LKE(a_obj, b_ham);
            return JsonConvert.SerializeObject(ds);
        }
    }
}
