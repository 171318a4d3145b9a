/*
 * Part of the bke_di_239 form: helpers that create shipping orders with several carriers, plus the
 * handlers of its confirmation grid. Each order or token helper passes its arguments to
 * Express.snappy.norrodor and turns the JSON text it returns into a DataTable. For a single JSON
 * object, that means wrapping it in square brackets so Json.NET reads it as a one-row table. The
 * grid handlers share form fields (b_so_id_ctu, b_bstt, b_so_hieu_enter, b_enter) with the rest of
 * the class. P_MOI resets the selected document and the gr_lke grid, and the listing methods P_LKE
 * and P_LKE_XN are called after resets and deletions to refresh what is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Express.snappy;
using Express;
using System.Net.Http;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using System.Text;
using Newtonsoft.Json;

namespace transporter.Forms.KT
{
    public partial class bke_di_239 : fnhap
    {
        // LAY TOKEN
        private string P_247_LAY_TOKEN(string b_ma_kh, string b_pass)
        {
            // A new norrodor instance is created on each call; nothing from it is kept in the form
            // between calls.
            Express.snappy.norrodor cls_norrodor = new Express.snappy.norrodor();
            // The response is one JSON object, so wrapping it in brackets makes it a one-element
            // array, which DeserializeObject can read as a DataTable with one row.
            var resultJson = "[" + cls_norrodor.lay_token_247(b_ma_kh, b_pass) + "]";
                         
            DataTable dt = (DataTable)JsonConvert.DeserializeObject(resultJson, (typeof(DataTable)));
            // Reads the token column of that single row; if the response has no token field, or
            // deserializes to no rows, this line throws instead of returning an empty string.
            return dt.Rows[0]["token"].ToString();
        }

        // them unicode
        string toUnicode(string b_string)
        {
            // Works on text that still holds JSON escapes as literal characters (backslash, u,
            // four hex digits). Each Replace swaps one such escape for the Vietnamese letter it
            // encodes, so the DataTable built from the response shows readable names. Escapes not
            // listed here pass through unchanged. Because every pattern is a complete
            // six-character escape, the order of the Replace calls does not change the result.
            b_string = b_string.Replace("\\u00e1", "á"); b_string = b_string.Replace("\\u00e0", "à"); b_string = b_string.Replace("\\u1ea1", "ạ"); b_string = b_string.Replace("\\u1ea3", "ả"); b_string = b_string.Replace("\\u00e3", "ã");
            b_string = b_string.Replace("\\u1ea2", "Ả"); b_string = b_string.Replace("\\u00c0", "À"); b_string = b_string.Replace("\\u00c1", "Á");
            b_string = b_string.Replace("\\u00c3", "Ã"); b_string = b_string.Replace("\\u1ea0", "Ạ"); b_string = b_string.Replace("\\u0102", "Ă"); b_string = b_string.Replace("\\u1eb0", "Ằ");
            b_string = b_string.Replace("\\u1eb6", "Ặ"); b_string = b_string.Replace("\\u1eae", "Ắ"); b_string = b_string.Replace("\\u1eb2", "Ẳ"); b_string = b_string.Replace("\\u1eb4", "Ẵ");
            b_string = b_string.Replace("\\u00c2", "Â"); b_string = b_string.Replace("\\u1ea4", "Ấ"); b_string = b_string.Replace("\\u1eaa", "Ẫ"); b_string = b_string.Replace("\\u1ea8", "Ẩ");
            b_string = b_string.Replace("\\u1ea6", "Ầ"); b_string = b_string.Replace("\\u1eac", "Ậ"); b_string = b_string.Replace("\\u1ea5", "ấ"); b_string = b_string.Replace("\\u1eab", "ẫ");
            b_string = b_string.Replace("\\u00e2", "â"); b_string = b_string.Replace("\\u1ea7", "ầ"); b_string = b_string.Replace("\\u1ea9", "ẩ"); b_string = b_string.Replace("\\u1ead", "ậ");
            b_string = b_string.Replace("\\u0103", "ă"); b_string = b_string.Replace("\\u1eb1", "ằ"); b_string = b_string.Replace("\\u1eb3", "ẳ"); b_string = b_string.Replace("\\u1eaf", "ắ");
            b_string = b_string.Replace("\\u1eb5", "ẵ"); b_string = b_string.Replace("\\u1eb5", "ặ"); b_string = b_string.Replace("\\u1eb7", "ặ");
            b_string = b_string.Replace("\\u00d4", "Ô"); b_string = b_string.Replace("\\u1ed0", "Ố"); b_string = b_string.Replace("\\u1ed2", "Ồ"); b_string = b_string.Replace("\\u1ed4", "Ổ"); b_string = b_string.Replace("\\u1ed8", "Ộ"); b_string = b_string.Replace("\\u1ed6", "Ỗ");
            b_string = b_string.Replace("\\u00f4", "ô"); b_string = b_string.Replace("\\u1ed1", "ố"); b_string = b_string.Replace("\\u1ed5", "ổ"); b_string = b_string.Replace("\\u1ed3", "ồ"); b_string = b_string.Replace("\\u1ed7", "ỗ"); b_string = b_string.Replace("\\u1ed9", "ộ");
            b_string = b_string.Replace("\\u01a0", "Ơ"); b_string = b_string.Replace("\\u1edc", "Ờ"); b_string = b_string.Replace("\\u1ede", "Ở"); b_string = b_string.Replace("\\u1ee2", "Ợ"); b_string = b_string.Replace("\\u1ee0", "Ỡ"); b_string = b_string.Replace("\\u1eda", "Ớ");
            b_string = b_string.Replace("\\u01a1", "ơ"); b_string = b_string.Replace("\\u1edd", "ờ"); b_string = b_string.Replace("\\u1edf", "ở"); b_string = b_string.Replace("\\u1ee3", "ợ"); b_string = b_string.Replace("\\u1ee1", "ỡ"); b_string = b_string.Replace("\\u1edb", "ớ");
            // These escapes are deleted rather than converted, so they vanish from the text
            // instead of being turned into a character. The next line maps two more escapes to
            // plain ASCII backtick and tilde.
            b_string = b_string.Replace("\\u0300", ""); b_string = b_string.Replace("\\u0323", ""); b_string = b_string.Replace("\\u0303", ""); b_string = b_string.Replace("\\u0301", ""); b_string = b_string.Replace("\\u0309", "");
            b_string = b_string.Replace("\\u02cb", "`"); b_string = b_string.Replace("\\u02dc", "~");
            b_string = b_string.Replace("\\u00f3", "ó"); b_string = b_string.Replace("\\u00f2", "ò"); b_string = b_string.Replace("\\u1ecf", "ỏ"); b_string = b_string.Replace("\\u1ecd", "ọ"); b_string = b_string.Replace("\\u00f5", "õ");
            b_string = b_string.Replace("\\u00d2", "Ò"); b_string = b_string.Replace("\\u1ece", "Ỏ"); b_string = b_string.Replace("\\u00d3", "Ó");
            b_string = b_string.Replace("\\u1ecc", "Ọ"); b_string = b_string.Replace("\\u00d5", "Õ");
            b_string = b_string.Replace("\\u01af", "Ư"); b_string = b_string.Replace("\\u1eee", "Ữ"); b_string = b_string.Replace("\\u1ee8", "Ứ"); b_string = b_string.Replace("\\u1eea", "Ừ"); b_string = b_string.Replace("\\u1ef0", "Ự"); b_string = b_string.Replace("\\u1eec", "Ử");
            b_string = b_string.Replace("\\u01b0", "ư"); b_string = b_string.Replace("\\u1eeb", "ừ"); b_string = b_string.Replace("\\u1eed", "ử"); b_string = b_string.Replace("\\u1ee9", "ứ"); b_string = b_string.Replace("\\u1eef", "ữ"); b_string = b_string.Replace("\\u1ef1", "ự");
            b_string = b_string.Replace("\\u1ee4", "Ụ"); b_string = b_string.Replace("\\u0168", "Ũ"); b_string = b_string.Replace("\\u00da", "Ú"); b_string = b_string.Replace("\\u00d9", "Ù");
            b_string = b_string.Replace("\\u1ee6", "Ủ"); b_string = b_string.Replace("\\u1ee5", "ụ"); b_string = b_string.Replace("\\u00fa", "ú"); b_string = b_string.Replace("\\u1ee7", "ủ"); b_string = b_string.Replace("\\u0169", "ũ"); b_string = b_string.Replace("\\u00f9", "ù");
            b_string = b_string.Replace("\\u00cc", "Ì"); b_string = b_string.Replace("\\u1eca", "Ị"); b_string = b_string.Replace("\\u00cd", "Í"); b_string = b_string.Replace("\\u0128", "Ĩ"); b_string = b_string.Replace("\\u1ec8", "Ỉ"); b_string = b_string.Replace("\\u00ed", "í");
            b_string = b_string.Replace("\\u00ec", "ì"); b_string = b_string.Replace("\\u1ecb", "ị"); b_string = b_string.Replace("\\u1ec9", "ỉ"); b_string = b_string.Replace("\\u0129", "ĩ");
            b_string = b_string.Replace("\\u1ef2", "Ỳ"); b_string = b_string.Replace("\\u1ef6", "Ỷ"); b_string = b_string.Replace("\\u00dd", "Ý"); b_string = b_string.Replace("\\u1ef8", "Ỹ"); b_string = b_string.Replace("\\u1ef4", "Ỵ");
            b_string = b_string.Replace("\\u1ef3", "ỳ"); b_string = b_string.Replace("\\u1ef7", "ỷ"); b_string = b_string.Replace("\\u00fd", "ý"); b_string = b_string.Replace("\\u1ef9", "ỹ"); b_string = b_string.Replace("\\u1ef5", "ỵ");
            b_string = b_string.Replace("\\u00ca", "Ê"); b_string = b_string.Replace("\\u1ec0", "Ề"); b_string = b_string.Replace("\\u1ec2", "Ể"); b_string = b_string.Replace("\\u1ebe", "Ế"); b_string = b_string.Replace("\\u1ec4", "Ễ"); b_string = b_string.Replace("\\u1ec6", "Ệ");
            b_string = b_string.Replace("\\u00ea", "ê"); b_string = b_string.Replace("\\u1ec1", "ề"); b_string = b_string.Replace("\\u1ec3", "ể"); b_string = b_string.Replace("\\u1ec7", "ệ"); b_string = b_string.Replace("\\u1ebf", "ế"); b_string = b_string.Replace("\\u1ec5", "ễ");
            b_string = b_string.Replace("\\u00c8", "È"); b_string = b_string.Replace("\\u00c9", "É");
            b_string = b_string.Replace("\\u1eba", "Ẻ"); b_string = b_string.Replace("\\u1ebc", "Ẽ"); b_string = b_string.Replace("\\u1eb8", "Ẹ");
            b_string = b_string.Replace("\\u00e8", "è"); b_string = b_string.Replace("\\u00e9", "é");
            b_string = b_string.Replace("\\u1ebb", "ẻ"); b_string = b_string.Replace("\\u1ebd", "ẽ"); b_string = b_string.Replace("\\u1eb9", "ẹ");
            b_string = b_string.Replace("\\u0110", "Đ"); b_string = b_string.Replace("\\u0111", "đ");
            return b_string;
        }

        // GHSV TAO DON
        private DataTable P_GHSV_TAO_DON(string b_token, string b_shop_id, string b_Product, string b_Weight,
            string b_Price, string b_Client_Code, string b_to_province, string b_to_district, string b_to_ward, string b_to_address,
            string b_to_name, string b_to_phone, string b_Value, string b_note)
        {
            Express.snappy.norrodor cls_norrodor = new Express.snappy.norrodor();
            // Returns raw JSON text; unlike the other carriers, the GHSV result is cleaned up
            // below before it is wrapped.
            var resultJson = cls_norrodor.ghsv_tao_don(b_token, b_shop_id, b_Product, b_Weight,
            b_Price, b_Client_Code, b_to_province, b_to_district, b_to_ward, b_to_address,
            b_to_name, b_to_phone, b_Value, b_note);
            // Encoding to UTF-16 bytes and decoding with the same encoding gives back the same
            // characters, so unicodestring1 starts equal to resultJson.
            UnicodeEncoding converter = new UnicodeEncoding();
            byte[] bytes = converter.GetBytes(resultJson);
            string unicodestring1 = converter.GetString(bytes);
            // Escapes are decoded before the brackets are added, so the Contains test below sees
            // the same text that will be deserialized.
            unicodestring1 = "[" + toUnicode(unicodestring1) + "]";

            // On success, the order object sits inside a wrapper object. Removing the wrapper
            // prefix and collapsing the closing braces leaves the order itself, e.g.
            // [{"success":true,"msg":"","order":{"a":1}}] becomes [{"a":1}], a one-row table of
            // order fields.
            if (unicodestring1.Contains("{\"success\":true"))
            {

                unicodestring1 = unicodestring1.Replace("{\"success\":true,\"msg\":\"\",\"order\":", "");
                // String.Replace changes every "}}" in the text, not only the last one.
                unicodestring1 = unicodestring1.Replace("}}", "}");

            }
            else
            {

            }

            // When the success prefix is not found, the wrapped response is deserialized as it
            // came, so the caller gets a row with the carrier's own fields, such as success and
            // msg, instead of order fields.
            DataTable dt = (DataTable)JsonConvert.DeserializeObject(unicodestring1, (typeof(DataTable)));
            return dt;
        }

        // BEST TAO DON 
        private DataTable P_BEST_TAO_DON(string b_token, string b_Code, string b_ProductName, string b_CollectAmount, string b_JourneyType,
            string b_ServiceId, string b_Weight, string b_Width, string b_Height, string b_Length, string b_SourceCity, string b_SourceDistrict,
            string b_SourceWard, string b_SourceAddress, string b_SourceName, string b_SourcePhone, string b_DestCity, string b_DestDistrict,
            string b_DestWard, string b_DestAddress, string b_DestName, string b_DestPhoneNumber, string b_ProductPrice, string b_pickup_type)
        {
            Express.snappy.norrodor cls_norrodor = new Express.snappy.norrodor();
            // Same bracket wrapping as the token call: the whole BEST response becomes one table
            // row, success or not.
            var resultJson = "[" + cls_norrodor.best_tao_don(b_token, b_Code, b_ProductName, b_CollectAmount, b_JourneyType,
            b_ServiceId, b_Weight, b_Width, b_Height, b_Length, b_SourceCity, b_SourceDistrict,
            b_SourceWard, b_SourceAddress, b_SourceName, b_SourcePhone, b_DestCity, b_DestDistrict,
            b_DestWard, b_DestAddress, b_DestName, b_DestPhoneNumber, b_ProductPrice, b_pickup_type) + "]";
                        
            DataTable dt = (DataTable)JsonConvert.DeserializeObject(resultJson, (typeof(DataTable)));
            return dt;
        }

        //SHIP247 TAO DON
        private DataTable P_247_TAO_DON(string b_clientId, string b_token, string b_ClientHubID, string b_SenderPhone, string b_ReceiverPhone,
           string b_ReceiverName, string b_ReceiverAddress, string b_ReceiverProvinceName, string b_ReceiverDistrictName, string b_ReceiverWardName,
           string b_FRPhone, string b_FRProvinceName, string b_FRDistrictName, string b_FRWardName, string b_FRDetailAddress,
           string b_FRFullAddress, string b_Length, string b_Width, string b_Height, string b_Quantity,
           string b_Note, string b_ServiceTypeID, string b_MailerType, string b_CODAmount, string b_ExternalCode, string b_InformFee, string b_gtgt)
        {
            Express.snappy.norrodor cls_norrodor = new Express.snappy.norrodor();
            var resultJson = "";

            DataTable dt = (DataTable)JsonConvert.DeserializeObject(resultJson, (typeof(DataTable)));
            return dt;
        }
        // NORRODOR TAO DON
        private DataTable P_NORRODOR_TAO_DON(string b_token, string b_ORDER_NUMBER, string b_GROUPADDRESS_ID, string b_SENDER_FULLNAME,
            string b_SENDER_ADDRESS, string b_SENDER_PHONE, string b_SENDER_EMAIL, string b_SENDER_WARD, string b_SENDER_DISTRICT,
            string b_SENDER_PROVINCE, string b_RECEIVER_FULLNAME, string b_RECEIVER_ADDRESS, string b_RECEIVER_PHONE, string b_RECEIVER_EMAIL,
            string b_RECEIVER_WARD, string b_RECEIVER_DISTRICT, string b_PRODUCT_NAME, string b_PRODUCT_DESCRIPTION, string b_PRODUCT_QUANTITY,
            string b_PRODUCT_PRICE, string b_PRODUCT_WEIGHT, string b_PRODUCT_TYPE, string b_ORDER_PAYMENT, string b_ORDER_SERVICE, string b_ORDER_SERVICE_ADD,
            string b_ORDER_NOTE, string b_MONEY_COLLECTION, string b_item)
        {
            Express.snappy.norrodor cls_norrodor = new Express.snappy.norrodor();
            var resultJson = cls_norrodor.norrodor_tao_don(b_token, b_ORDER_NUMBER, b_GROUPADDRESS_ID,
            b_SENDER_FULLNAME, b_SENDER_ADDRESS, b_SENDER_PHONE, b_SENDER_EMAIL, b_SENDER_WARD, b_SENDER_DISTRICT,
            b_SENDER_PROVINCE, b_RECEIVER_FULLNAME, b_RECEIVER_ADDRESS, b_RECEIVER_PHONE, b_RECEIVER_EMAIL, b_RECEIVER_WARD,
            b_RECEIVER_DISTRICT, b_PRODUCT_NAME, b_PRODUCT_DESCRIPTION, b_PRODUCT_QUANTITY, b_PRODUCT_PRICE, b_PRODUCT_WEIGHT, b_PRODUCT_TYPE,
            b_ORDER_PAYMENT, b_ORDER_SERVICE, b_ORDER_SERVICE_ADD, b_ORDER_NOTE, b_MONEY_COLLECTION, b_item);

            DataTable dt = new DataTable();
            // Only a reply that starts with exactly this status-200 wrapper is unpacked; any other
            // text, including a differently ordered or spaced success reply, takes the error
            // branch.
            if (resultJson.Contains("{\"status\":200,\"error\":false,\"message\":\"OK\",\"data\":"))
            {
                // The wrapper prefix becomes an opening bracket and the closing "}}" becomes "}]",
                // so {"status":200,...,"data":{"x":1}} turns into [{"x":1}], one row of the data
                // object.
                resultJson = resultJson.Replace("{\"status\":200,\"error\":false,\"message\":\"OK\",\"data\":", "[");
                resultJson = resultJson.Replace("}}", "}]");
                dt = (DataTable)JsonConvert.DeserializeObject(resultJson, (typeof(DataTable)));
            }
            else
            {
                // On failure the caller still gets a table: one column named loi with one row
                // holding the raw response text, so the message can be shown or checked like any
                // other result.
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = resultJson;
            }

            return dt;
        }
        // Jtv TAO DON
        private DataTable P_JVT_TAO_DON(string b_token, string b_eccompanyid, string b_customerid, string b_txlogisticid, string b_servicetype,
            string b_sender_name, string b_sender_phone, string b_sender_mobile, string b_sender_prov, string b_sender_city, string b_sender_area, string b_sender_address, string b_receiver_name, 
            string b_receiver_phone, string b_receiver_mobile, string b_receiver_prov, string b_receiver_city, string b_receiver_area, string b_receiver_address, 
            string b_createordertime, string b_sendstarttime, string b_sendendtime, string b_itemsvalue, string b_goodsvalue, string b_weight, string b_remark, string b_item)
        {
            Express.snappy.norrodor cls_norrodor = new Express.snappy.norrodor();
            // The J&T response is wrapped and deserialized whole, like BEST; no success check is
            // made here.
            var resultJson = "[" + cls_norrodor.jvt_tao_don(b_token, b_eccompanyid, b_customerid, b_txlogisticid, b_servicetype,
            b_sender_name, b_sender_phone, b_sender_mobile, b_sender_prov, b_sender_city, b_sender_area, b_sender_address, b_receiver_name,
            b_receiver_phone, b_receiver_mobile, b_receiver_prov, b_receiver_city, b_receiver_area, b_receiver_address,
            b_createordertime, b_sendstarttime, b_sendendtime, b_itemsvalue, b_goodsvalue, b_weight, b_remark, b_item) + "]";

            DataTable dt = (DataTable)JsonConvert.DeserializeObject(resultJson, (typeof(DataTable)));
            return dt;
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers the listing; other keys typed into the date box do nothing here.
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // The form is reset before relisting, so the confirmed-document list is refreshed with
            // no document selected and an empty gr_lke.
            P_MOI();
            P_LKE_XN();
        }

        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                // The chosen document id is kept in the shared field b_so_id_ctu, which the delete
                // button later passes to the database. Any exception, for example when there is no
                // active row, is caught and the click has no effect.
                b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu);
            }
            catch (Exception)
            {
            }
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            // The grid is copied to a DataTable, Cthuvien.bang.P_DON works on its xac_nhan column,
            // and the table is bound back through ultraDataSource1 so the grid shows the changed
            // values.
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            Cthuvien.bang.P_DON(ref dt, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            // Same round trip as btnchon_Click, but through P_BO_HANG with the xac_nhan column and
            // the marker X, the same value the cell click uses for a ticked row.
            Cthuvien.bang.P_BO_HANG(ref dt, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        private void ultraButton3_Click(object sender, EventArgs e)
        {

            // Deletion runs only after the user answers Yes. The prompt warns that every item in
            // the current document will be removed.
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                object[] _params ={ b_so_id_ctu
                                  };
                try
                {
                    // Calls the stored procedure CPN_XN_DI_XOA_1 with the current b_so_id_ctu as
                    // its single parameter; after P_MOI that id is "0".
                    dbsql.P_GOIHAM(_params, "CPN_XN_DI_XOA_1");
                    // The grid is cleared and lists are refreshed only after the call returns. If
                    // it throws, the error is shown and the grid keeps its rows.
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                    P_MOI();
                }
                catch (SqlException ex)
                {
                    System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
                }
            }

        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        private void P_MOI()
        {
            // "0" is the value P_MOI sets when no document is chosen; gr_ctu_xn_ClickCell replaces
            // it with a real id.
            b_so_id_ctu = "0";
            so_id_ctu.Text = "";
            ten_ctu.Text = "";
            b_ma_kh_spx = "";
            // CT_MOI runs before the grid is emptied, and focus moves to ma_dtac last so the user
            // can start a new entry.
            CT_MOI();
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
            ma_dtac.Focus();
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            // b_enter is cleared on every grid click, whether or not a cell is active.
            b_enter = false;
            // The logged-in user's session is read so the unit code ma_dvi can decide below
            // whether tinh and kluong may be edited.
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (gr_lke.ActiveCell != null)
            {
                // Fi_TIM_ROW gives the index of the row under the active cell; it is used for both
                // the edit rule and the xac_nhan toggle.
                int ln = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
                // Both conditions must hold: the row's so_id is "0" and the user's unit is one of
                // the six listed codes. The single & evaluates both sides, which here only
                // compares strings.
                if (gr_lke.Rows[ln].Cells["so_id"].Text == "0" & (nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532"
                   || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "360"))
                {
                    // CellActivation is set on the band's columns, so tinh and kluong become
                    // editable for every row of the grid, not just this one, and nothing here sets
                    // them back.
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.AllowEdit;
                }
                else
                if ((nsd.ma_dvi == "141" || nsd.ma_dvi == "142") || nsd.ma_dvi == "148")
                {

                }
                string so_key = gr_lke.ActiveCell.Column.Key;
                // Clicking the xac_nhan column toggles the mark: an empty cell becomes X and an X
                // becomes empty. Any other value is left as it is.
                if (so_key == "xac_nhan")
                {
                    if (gr_lke.Rows[ln].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[ln].Cells["xac_nhan"].Value = "X";
                    }
                    else if (gr_lke.Rows[ln].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[ln].Cells["xac_nhan"].Value = "";
                    }
                }
            }

        }

        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            // Leaving the date box relists confirmed documents, so changing the date and tabbing
            // away refreshes the list without pressing a button.
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the column key of the first checked option, in the fixed order of the checks
        /// below, or an empty string if none is checked. so_hieu_KeyDown uses the result to choose
        /// which gr_lke cell opens for editing.
        /// </summary>
        private string P_COT_SUA()
        {
            /// loi:VT:225 chinh 18-03-2021 ktra cot sua trc khi chuyen sang bien soan
            string so_cot = "";
            if (ma_kh.Checked == true)
            {
                so_cot = "ma_kh";
            }
            else if (tinh.Checked == true)
            {
                so_cot = "tinh";
            }
            else if (huyen.Checked == true)
            {
                so_cot = "huyen";
            }
            else if (cod.Checked == true)
            {
                so_cot = "cod";
            }
            else if (kluong_phat.Checked == true)
            {
                so_cot = "kluong_phat";
            }
            else if (loai_bp_phat.Checked == true)
            {
                so_cot = "loai_bp_phat";
            }
            else if (dv_bs.Checked == true)
            {
                so_cot = "dv_bs";
            }
            else if (huyen.Checked == true)
            {
                so_cot = "huyen";
            }
            else if (cuoc_phat.Checked == true)
            {
                so_cot = "cuoc_phat";
            }
            else if (cuoc_bs.Checked == true)
            {
                so_cot = "cuoc_bs";
            }
            else if (bill_dtac.Checked == true)
            {
                so_cot = "bill_dtac";
            }
            else if (dchi.Checked == true)
            {
                so_cot = "dchi";
            }
            else if (ghi_chu.Checked == true)
            {
                so_cot = "ghi_chu";
            }
            return so_cot;
        }

        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // An empty box is not looked up; the else branch reports the error and keeps focus
                // on so_hieu.
                if (so_hieu.Text.Trim() != "")
                {
                    // BILL_CT runs before the box is cleared, so it can still read the entered
                    // number from so_hieu.
                    BILL_CT();
                    so_hieu.Text = "";

                    // A checked bill_dtac forces b_bstt to "C", so the code never stays in the
                    // scan box in that mode, whatever BILL_CT left in b_bstt.
                    if (bill_dtac.Checked == true)
                    {
                        b_bstt = "C";
                    }
                    // With b_bstt "K", focus stays in so_hieu so the next number can be scanned
                    // right away.
                    if (b_bstt == "K")
                    {
                        so_hieu.Focus();
                        b_so_hieu_enter = "1";
                    }
                    else
                    {
                        // Otherwise the first grid row is activated and, if a column is chosen in
                        // P_COT_SUA, that cell opens in edit mode. If no column is chosen, focus
                        // returns to so_hieu.
                        b_so_hieu_enter = "1";
                        gr_lke.Rows[0].Activate();
                        string so_cot = P_COT_SUA();
                        if (so_cot != "")
                        {
                            gr_lke.ActiveRow.Cells[so_cot].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            so_hieu.Focus();
                        }
                    }
                }
                else
                {
                    // Even after this error, b_so_hieu_enter is set to "1", as on every Enter
                    // press.
                    System.Windows.Forms.MessageBox.Show("loi:Chon tuyen phat truoc khi nhap bill:loi");
                    b_so_hieu_enter = "1";
                    so_hieu.Focus();
                }
            }
            else
            {
                // Any key other than Enter resets the flag to "0", so "1" means the last key
                // pressed in so_hieu was Enter.
                b_so_hieu_enter = "0";
            }
        }


    }
}
