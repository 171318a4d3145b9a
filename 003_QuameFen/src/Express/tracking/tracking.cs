/*
 * SOAP client for the tracking service, derived from SoapHttpClientProtocol. Each method passes
 * its operation name and its arguments, in declared order, to Invoke, then casts the first result
 * to string. The constructor picks the address from appSettings and falls back to a localhost URL
 * when the key is missing.
 */
namespace Express.tracking {
    using System.Configuration;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// SOAP client of the tracking service, with the methods that QuameFen calls. Its address is
    /// the appSettings key "QuameFen_Express_tracking_tracking" of the program's config file.
    /// </summary>
    [WebServiceBinding(Name = "trackingSoap", Namespace = "http://tempuri.org/")]
    public class tracking : SoapHttpClientProtocol {

        public tracking() {
            // The fallback applies only when the key is absent; an empty value is kept as the Url.
            this.Url = ConfigurationManager.AppSettings["QuameFen_Express_tracking_tracking"] ?? "http://localhost/tracking.asmx";
        }

        [SoapDocumentMethod("http://tempuri.org/GetResponse", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string GetResponse(string url) {
            // Invoke sends a document-style message with the SOAP action from the attribute and
            // throws SoapException on a fault; results[0] holds the return value.
            object[] results = this.Invoke("GetResponse", new object[] { url });
            return (string)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/CAP_NHAT_ANH", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string CAP_NHAT_ANH(string ma_dvi, string nsd, string pas, string so_id, byte[] anh, string ten_anh) {
            // The byte array anh travels as base64 text in the XML body, so large images grow the
            // message by about a third.
            object[] results = this.Invoke("CAP_NHAT_ANH", new object[] { ma_dvi, nsd, pas, so_id, anh, ten_anh });
            return (string)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/CAP_NHAT_ANH_HANG_NHAN", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string CAP_NHAT_ANH_HANG_NHAN(string ma_dvi, string nsd, string pas, byte[] anh, string ten_anh) {
            object[] results = this.Invoke("CAP_NHAT_ANH_HANG_NHAN", new object[] { ma_dvi, nsd, pas, anh, ten_anh });
            return (string)results[0];
        }
    }
}
