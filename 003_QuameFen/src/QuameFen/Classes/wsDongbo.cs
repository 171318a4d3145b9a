// Written from its callers (khaithac's periodic sync push and pull) because no file of the program
// held a client of the sync service 002_GardenixWS (wsDongbo.asmx).
namespace QuameFen.Classes {
    using System.Configuration;
    using System.Data;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// SOAP client of the sync service wsDongbo, with the methods that khaithac calls. Its address is
    /// the appSettings key "QuameFen_wsDongbo" of the program's config file, by default the service on
    /// this machine as the README starts it.
    /// </summary>
    [WebServiceBinding(Name = "wsDongboSoap", Namespace = "http://tempuri.org/")]
    public class wsDongbo : SoapHttpClientProtocol {

        public wsDongbo() {
            this.Url = ConfigurationManager.AppSettings["QuameFen_wsDongbo"] ?? "http://127.0.0.1:8081/wsDongbo.asmx";
        }

        [SoapDocumentMethod("http://tempuri.org/Fds_DONGBO_DAY_SL_DKY", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public int Fds_DONGBO_DAY_SL_DKY(string ma_dvi, string xml_ct, string xml_tui, string xml_to, string xml_bp, string xml_nh_ch, string xml_cod, string xml_kgia,
            string xml_vat, string xml_sc, string xml_ct_mo, string xml_tui_mo, string xml_to_mo, string xml_bp_mo, int nh_ch, int cod, int kgia, int vat) {
            object[] results = this.Invoke("Fds_DONGBO_DAY_SL_DKY", new object[] { ma_dvi, xml_ct, xml_tui, xml_to, xml_bp, xml_nh_ch, xml_cod, xml_kgia,
                xml_vat, xml_sc, xml_ct_mo, xml_tui_mo, xml_to_mo, xml_bp_mo, nh_ch, cod, kgia, vat });
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/Fds_DONGBO_LAY_SL_DKY", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public DataSet Fds_DONGBO_LAY_SL_DKY(string ma_dvi, int ngay_ht, int cap) {
            object[] results = this.Invoke("Fds_DONGBO_LAY_SL_DKY", new object[] { ma_dvi, ngay_ht, cap });
            return (DataSet)results[0];
        }
    }
}
