// Stand-in for the norrodor gateway (a web service that forwards shipments to courier partners):
// only the eight web methods the program calls, with the proxy's parameters (Express.snappy.norrodor),
// each answering the plain form its callers read: a token in "token", an order echoing the caller's
// bill number in the field the caller reads, a base64 PNG of a QR code of the bill for qrcode_cpn.
// Nothing is forwarded anywhere.
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.Services;
using ZXing;
using ZXing.Common;

namespace NorrodorStandIn
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(Name = "norrodorSoap", ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class norrodor : WebService
    {
        static string J(string s) { return HttpUtility.JavaScriptStringEncode(s ?? ""); }

        // A tracking step: the callers keep the answer but do not read it.
        [WebMethod]
        public string snappy_lo_trinh(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht, string b_buu_cuc, string b_so_id)
        { return "OK"; }

        [WebMethod]
        public string best_lay_token(string b_ma_kh, string b_pas)
        { return "{\"token\":\"" + Guid.NewGuid().ToString("N") + "\"}"; }

        [WebMethod]
        public string lay_token_247(string b_ma_kh, string b_pas)
        { return "{\"token\":\"" + Guid.NewGuid().ToString("N") + "\"}"; }

        // Callers read column 0 ("1" = created), column 1 (the message) and "Code".
        [WebMethod]
        public string best_tao_don(string b_token, string b_Code, string b_ProductName, string b_CollectAmount, string b_JourneyType, string b_ServiceId, string b_Weight, string b_Width, string b_Height, string b_Length, string b_SourceCity, string b_SourceDistrict, string b_SourceWard, string b_SourceAddress, string b_SourceName, string b_SourcePhone, string b_DestCity, string b_DestDistrict, string b_DestWard, string b_DestAddress, string b_DestName, string b_DestPhoneNumber, string b_product_price, string b_pickup_type)
        { return "{\"Status\":1,\"Message\":\"OK\",\"Code\":\"" + J(b_Code) + "\"}"; }

        // Callers strip the envelope {"success":true,"msg":"","order": and read "required_code" of a flat order of more than five fields.
        [WebMethod]
        public string ghsv_tao_don(string b_token, string b_shop_id, string b_Product, string b_Weight, string b_Price, string b_Client_Code, string b_to_province, string b_to_district, string b_to_ward, string b_to_address, string b_to_name, string b_to_phone, string b_Value, string b_note)
        {
            return "{\"success\":true,\"msg\":\"\",\"order\":{\"client_code\":\"" + J(b_Client_Code) + "\",\"shop_id\":\"" + J(b_shop_id) + "\",\"weight\":\"" + J(b_Weight)
                + "\",\"price\":\"" + J(b_Price) + "\",\"value\":\"" + J(b_Value) + "\",\"required_code\":\"" + J(b_Client_Code) + "\"}}";
        }

        // The callers wrap the answer in brackets as one row; none reads a field yet.
        [WebMethod]
        public string jvt_tao_don(string b_token, string b_eccompanyid, string b_customerid, string b_txlogisticid, string b_servicetype, string b_sender_name, string b_sender_phone, string b_sender_mobile, string b_sender_prov, string b_sender_city, string b_sender_area, string b_sender_address, string b_receiver_name, string b_receiver_phone, string b_receiver_mobile, string b_receiver_prov, string b_receiver_city, string b_receiver_area, string b_receiver_address, string b_createordertime, string b_sendstarttime, string b_sendendtime, string b_itemsvalue, string b_goodsvalue, string b_weight, string b_remark, string b_item)
        { return "{\"code\":\"1\",\"msg\":\"OK\",\"txlogisticid\":\"" + J(b_txlogisticid) + "\"}"; }

        // Callers match this exact envelope, then read "ORDER_NUMBER" of a flat data object of more than one field.
        [WebMethod]
        public string norrodor_tao_don(string b_token, string b_ORDER_NUMBER, string b_GROUPADDRESS_ID, string b_SENDER_FULLNAME, string b_SENDER_ADDRESS, string b_SENDER_PHONE, string b_SENDER_EMAIL, string b_SENDER_WARD, string b_SENDER_DISTRICT, string b_SENDER_PROVINCE, string b_RECEIVER_FULLNAME, string b_RECEIVER_ADDRESS, string b_RECEIVER_PHONE, string b_RECEIVER_EMAIL, string b_RECEIVER_WARD, string b_RECEIVER_DISTRICT, string b_PRODUCT_NAME, string b_PRODUCT_DESCRIPTION, string b_PRODUCT_QUANTITY, string b_PRODUCT_PRICE, string b_PRODUCT_WEIGHT, string b_PRODUCT_TYPE, string b_ORDER_PAYMENT, string b_ORDER_SERVICE, string b_ORDER_SERVICE_ADD, string b_ORDER_NOTE, string b_MONEY_COLLECTION, string b_item)
        {
            return "{\"status\":200,\"error\":false,\"message\":\"OK\",\"data\":{\"ORDER_NUMBER\":\"" + J(b_ORDER_NUMBER) + "\",\"MONEY_COLLECTION\":\"" + J(b_MONEY_COLLECTION)
                + "\",\"PRODUCT_WEIGHT\":\"" + J(b_PRODUCT_WEIGHT) + "\"}}";
        }

        // The receipts put the answer in their qr_code column: a PNG of the bill number's QR code, in base64.
        [WebMethod]
        public string qrcode_cpn(string b_ma_dvi, string b_so_bill)
        {
            var w = new BarcodeWriter { Format = BarcodeFormat.QR_CODE, Options = new EncodingOptions { Width = 150, Height = 150, Margin = 1 } };
            using (var bmp = w.Write(b_so_bill))
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }
    }
}
