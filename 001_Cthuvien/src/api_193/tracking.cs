namespace Cthuvien.api_193 {
    using System.Configuration;
    using System.Data;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// SOAP client of the tracking service, with the one method that Cthuvien calls. Its address is
    /// the appSettings key "Cthuvien_api_193_tracking" of the program's config file.
    /// </summary>
    [WebServiceBinding(Name = "trackingSoap", Namespace = "http://tempuri.org/")]
    public class tracking : SoapHttpClientProtocol {

        public tracking() {
            this.Url = ConfigurationManager.AppSettings["Cthuvien_api_193_tracking"] ?? "http://localhost/tracking.asmx";
        }

        [SoapDocumentMethod("http://tempuri.org/danh_sach_dvi", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public DataTable danh_sach_dvi(string key) {
            object[] results = this.Invoke("danh_sach_dvi", new object[] { key });
            return (DataTable)results[0];
        }
    }
}
