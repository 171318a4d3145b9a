/*
 * Calls HTTP services through WebClient. P_CALL_API sends b_data as a GET query string and parses
 * the JSON reply as a DataSet. P_CALL_API_APP posts six form fields to a URL, all taken from one
 * ❖-separated string, and returns the reply decoded as UTF-8.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Net;
using Newtonsoft.Json;

namespace Cthuvien
{
    public class api
    {
        public static DataTable P_CALL_API(string b_api, string b_method, NameValueCollection b_data)
        {
            var wb = new WebClient();
            wb.QueryString.Add(b_data);
            var result = wb.DownloadString(b_api);
            var dataSet = JsonConvert.DeserializeObject<DataSet>(result);
            // Only the first table of the reply is returned.
            var dataTable = dataSet.Tables[0];
            return dataTable;
        }
        // b_tso: url❖ma_bta❖ma_dvi❖title❖message❖view❖id_user
        public static string P_CALL_API_APP(string b_tso)
        {
            // A string with fewer than seven parts throws at the first missing index.
            string[] a_tso = b_tso.Split('❖');
            NameValueCollection b_data = new NameValueCollection()
            {
                { "ma_bta", a_tso[1] }, { "ma_dvi", a_tso[2] }, { "title", a_tso[3] },
                { "message", a_tso[4] }, { "view", a_tso[5] }, { "id_user", a_tso[6] }
            };
            var wb = new WebClient();
            wb.Encoding = System.Text.Encoding.UTF8;
            return System.Text.Encoding.UTF8.GetString(wb.UploadValues(a_tso[0], "POST", b_data));
        }
    }
}
