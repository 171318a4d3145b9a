/*
 * Partial code of the form bke_di_920 (based on Cthuvien.fnhap): it creates shipping orders and
 * handles bill entry on the form. The helper methods each build a new Express.snappy.norrodor,
 * call one of its token or order methods, and turn the returned JSON text into a DataTable,
 * reshaping the text first so that Json.NET reads it as an array of rows. The event handlers link
 * the controls to each other through shared form fields. A click on gr_ctu_xn stores the selected
 * document id in b_so_id_ctu, the delete button sends that id, and P_MOI resets it to "0".
 * so_hieu_KeyDown uses P_COT_SUA to pick which gr_lke column to open for editing after a bill is
 * entered.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Cthuvien;
using Infragistics.Win.UltraWinGrid  ;
using Infragistics.Documents.Excel;
using System.Net.Http ;

namespace transporter.Forms.KT
{
    public partial class bke_di_920 : Cthuvien.fnhap 
    {
        #region "[tạo đơn norrodor]"
        /// <summary>
        /// Returns the token from the BEST login call. The response is wrapped in square brackets
        /// so Json.NET reads a single JSON object as a one-row DataTable. For example,
        /// {"token":"abc"} becomes [{"token":"abc"}] and the method returns "abc". It throws if the
        /// response has no "token" field or does not parse.
        /// </summary>
        private string P_BEST_LAY_TOKEN(string b_ma_kh, string b_pass)
        {
            // A new norrodor is created on every call, so these helpers share no client state with
            // each other.
            Express.snappy.norrodor Fvtel = new Express.snappy.norrodor() ; 
            string b_json = "[" + Fvtel.best_lay_token(b_ma_kh, b_pass) + "]";

            DataTable b_ResultData = (DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(b_json, (typeof(DataTable)));
            return b_ResultData.Rows[0]["token"].ToString();
        }
        /// <summary>
        /// Same wrap-and-read approach as P_BEST_LAY_TOKEN, but for lay_token_247. The first row's
        /// "token" column is the result.
        /// </summary>
        private string P_247_LAY_TOKEN(string b_ma_kh, string b_pass)
        {
            Express.snappy.norrodor Fvtel = new Express.snappy.norrodor() ;
            string b_json = "[" + Fvtel.lay_token_247(b_ma_kh, b_pass) + "]";

            DataTable b_ResultData = (DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(b_json, (typeof(DataTable)));
            return b_ResultData.Rows[0]["token"].ToString();
        }
        private string toUnicode(string b_string)
        {
            b_string=b_string.Replace("\\u00e1","á");
            b_string=b_string.Replace("\\u00e0","à");
            b_string=b_string.Replace("\\u1ea1","ạ");
            b_string=b_string.Replace("\\u1ea3","ả");
            b_string=b_string.Replace("\\u00e3","ã");
            b_string=b_string.Replace("\\u1ea2","Ả");
            b_string=b_string.Replace("\\u00c0","À");
            b_string=b_string.Replace("\\u00c1","Á");
            b_string=b_string.Replace("\\u00c3","Ã");
            b_string=b_string.Replace("\\u1ea0","Ạ");
            b_string=b_string.Replace("\\u0102","Ă");
            b_string=b_string.Replace("\\u1eb0","Ằ");
            b_string=b_string.Replace("\\u1eb6","Ặ");
            b_string=b_string.Replace("\\u1eae","Ắ");
            b_string=b_string.Replace("\\u1eb2","Ẳ");
            b_string=b_string.Replace("\\u1eb4","Ẵ");
            b_string=b_string.Replace("\\u00c2","Â");
            b_string=b_string.Replace("\\u1ea4","Ấ");
            b_string=b_string.Replace("\\u1eaa","Ẫ");
            b_string=b_string.Replace("\\u1ea8","Ẩ");
            b_string=b_string.Replace("\\u1ea6","Ầ");
            b_string=b_string.Replace("\\u1eac","Ậ");
            b_string=b_string.Replace("\\u1ea5","ấ");
            b_string=b_string.Replace("\\u1eab","ẫ");
            b_string=b_string.Replace("\\u00e2","â");
            b_string=b_string.Replace("\\u1ea7","ầ");
            b_string=b_string.Replace("\\u1ea9","ẩ");
            b_string=b_string.Replace("\\u1ead","ậ");
            b_string=b_string.Replace("\\u0103","ă");
            b_string=b_string.Replace("\\u1eb1","ằ");
            b_string=b_string.Replace("\\u1eb3","ẳ");
            b_string=b_string.Replace("\\u1eaf","ắ");
            b_string=b_string.Replace("\\u1eb5","ẵ");
            b_string=b_string.Replace("\\u1eb5","ặ");
            b_string=b_string.Replace("\\u1eb7","ặ");
            b_string=b_string.Replace("\\u00d4","Ô");
            b_string=b_string.Replace("\\u1ed0","Ố");
            b_string=b_string.Replace("\\u1ed2","Ồ");
            b_string=b_string.Replace("\\u1ed4","Ổ");
            b_string=b_string.Replace("\\u1ed8","Ộ");
            b_string=b_string.Replace("\\u1ed6","Ỗ");
            b_string=b_string.Replace("\\u00f4","ô");
            b_string=b_string.Replace("\\u1ed1","ố");
            b_string=b_string.Replace("\\u1ed5","ổ");
            b_string=b_string.Replace("\\u1ed3","ồ");
            b_string=b_string.Replace("\\u1ed7","ỗ");
            b_string=b_string.Replace("\\u1ed9","ộ");
            b_string=b_string.Replace("\\u01a0","Ơ");
            b_string=b_string.Replace("\\u1edc","Ờ");
            b_string=b_string.Replace("\\u1ede","Ở");
            b_string=b_string.Replace("\\u1ee2","Ợ");
            b_string=b_string.Replace("\\u1ee0","Ỡ");
            b_string=b_string.Replace("\\u1eda","Ớ");
            b_string=b_string.Replace("\\u01a1","ơ");
            b_string=b_string.Replace("\\u1edd","ờ");
            b_string=b_string.Replace("\\u1edf","ở");
            b_string=b_string.Replace("\\u1ee3","ợ");
            b_string=b_string.Replace("\\u1ee1","ỡ");
            b_string=b_string.Replace("\\u1edb","ớ");

            // These five escapes are deleted rather than converted, so no character is left where
            // they appeared.
            b_string=b_string.Replace("\\u0300","");
            b_string=b_string.Replace("\\u0323","");
            b_string=b_string.Replace("\\u0303","");
            b_string=b_string.Replace("\\u0301","");
            b_string=b_string.Replace("\\u0309","");
            // These two escapes become plain ASCII backtick and tilde.
            b_string=b_string.Replace("\\u02cb","`");
            b_string=b_string.Replace("\\u02dc","~");

            b_string=b_string.Replace("\\u00f3","ó");
            b_string=b_string.Replace("\\u00f2","ò");
            b_string=b_string.Replace("\\u1ecf","ỏ");
            b_string=b_string.Replace("\\u1ecd","ọ");
            b_string=b_string.Replace("\\u00f5","õ");
            b_string=b_string.Replace("\\u00d2","Ò");
            b_string=b_string.Replace("\\u1ece","Ỏ");
            b_string=b_string.Replace("\\u00d3","Ó");
            b_string=b_string.Replace("\\u1ecc","Ọ");
            b_string=b_string.Replace("\\u00d5","Õ");
            b_string=b_string.Replace("\\u01af","Ư");
            b_string=b_string.Replace("\\u1eee","Ữ");
            b_string=b_string.Replace("\\u1ee8","Ứ");
            b_string=b_string.Replace("\\u1eea","Ừ");
            b_string=b_string.Replace("\\u1ef0","Ự");
            b_string=b_string.Replace("\\u1eec","Ử");

            b_string=b_string.Replace("\\u01b0","ư");
            b_string=b_string.Replace("\\u1eeb","ừ");
            b_string=b_string.Replace("\\u1eed","ử");
            b_string=b_string.Replace("\\u1ee9","ứ");
            b_string=b_string.Replace("\\u1eef","ữ");
            b_string=b_string.Replace("\\u1ef1","ự");
            b_string=b_string.Replace("\\u1ee4","Ụ");
            b_string=b_string.Replace("\\u0168","Ũ");
            b_string=b_string.Replace("\\u00da","Ú");
            b_string=b_string.Replace("\\u00d9","Ù");
            b_string=b_string.Replace("\\u1ee6","Ủ");

            b_string=b_string.Replace("\\u1ee5","ụ");
            b_string=b_string.Replace("\\u00fa","ú");
            b_string=b_string.Replace("\\u1ee7","ủ");
            b_string=b_string.Replace("\\u0169","ũ");
            b_string=b_string.Replace("\\u00f9","ù");
            b_string=b_string.Replace("\\u00cc","Ì");
            b_string=b_string.Replace("\\u1eca","Ị");
            b_string=b_string.Replace("\\u00cd","Í");
            b_string=b_string.Replace("\\u0128","Ĩ");
            b_string=b_string.Replace("\\u1ec8","Ỉ");

            b_string=b_string.Replace("\\u00ed","í");
            b_string=b_string.Replace("\\u00ec","ì");
            b_string=b_string.Replace("\\u1ecb","ị");
            b_string=b_string.Replace("\\u1ec9","ỉ");
            b_string=b_string.Replace("\\u0129","ĩ");
            b_string=b_string.Replace("\\u1ef2","Ỳ");
            b_string=b_string.Replace("\\u1ef6","Ỷ");
            b_string=b_string.Replace("\\u00dd","Ý");
            b_string=b_string.Replace("\\u1ef8","Ỹ");
            b_string=b_string.Replace("\\u1ef4","Ỵ");

            b_string=b_string.Replace("\\u1ef3","ỳ");
            b_string=b_string.Replace("\\u1ef7","ỷ");
            b_string=b_string.Replace("\\u00fd","ý");
            b_string=b_string.Replace("\\u1ef9","ỹ");
            b_string=b_string.Replace("\\u1ef5","ỵ");
            b_string=b_string.Replace("\\u00ca","Ê");
            b_string=b_string.Replace("\\u1ec0","Ề");
            b_string=b_string.Replace("\\u1ec2","Ể");
            b_string=b_string.Replace("\\u1ebe","Ế");
            b_string=b_string.Replace("\\u1ec4","Ễ");

            b_string=b_string.Replace("\\u1ec6","Ệ");
            b_string=b_string.Replace("\\u00ea","ê");
            b_string=b_string.Replace("\\u1ec1","ề");
            b_string=b_string.Replace("\\u1ec3","ể");
            b_string=b_string.Replace("\\u1ec7","ệ");
            b_string=b_string.Replace("\\u1ebf","ế");
            b_string=b_string.Replace("\\u1ec5","ễ");
            b_string=b_string.Replace("\\u00c8","È");
            b_string=b_string.Replace("\\u00c9","É");
            b_string=b_string.Replace("\\u1eba","Ẻ");

            b_string=b_string.Replace("\\u1ebc","Ẽ");
            b_string=b_string.Replace("\\u1eb8","Ẹ");
            b_string=b_string.Replace("\\u00e8","è");
            b_string=b_string.Replace("\\u00e9","é");
            b_string=b_string.Replace("\\u1ebb","ẻ");
            b_string=b_string.Replace("\\u1ebd","ẽ");
            b_string=b_string.Replace("\\u1eb9","ẹ");
            b_string=b_string.Replace("\\u0110","Đ");
            b_string=b_string.Replace("\\u0111","đ");


            return b_string;
        }
        /// <summary>
        /// Creates a GHSV order and returns the reply as a DataTable. On a success reply the
        /// wrapper is stripped, so the row holds the order's own fields. Otherwise the whole reply
        /// becomes the row.
        /// </summary>
        private DataTable P_GHSV_TAO_DON(string b_token, string b_shop_id, string b_Product, string b_Weight, string b_Price, string b_Client_Code, string b_to_province, string b_to_district, string b_to_ward, string b_to_address, string b_to_name, string b_to_phone, string b_Value,string b_note)
        {
            Express.snappy.norrodor Fvtel = new Express.snappy.norrodor() ;
            string b_result = Fvtel.ghsv_tao_don(b_token, b_shop_id, b_Product, b_Weight, b_Price, b_Client_Code, b_to_province, b_to_district, b_to_ward, b_to_address, b_to_name, b_to_phone, b_Value,b_note);

            // Encodes the reply to UTF-16 bytes and decodes it back with the same UnicodeEncoding
            // before escape conversion.
            System.Text.UnicodeEncoding u = new System.Text.UnicodeEncoding();
            byte[] b_b= u.GetBytes(b_result);
            string b_json= u.GetString(b_b);

            // Escapes are converted before the brackets are added, so the letters land inside the
            // JSON string values that DeserializeObject reads.
            b_json = "[" + toUnicode(b_json)  + "]";


            // Success is detected by the exact text {"success":true at the start of the object.
            // Any whitespace or a different key order means the reply is treated as a failure and
            // parsed unchanged.
            if (b_json.Contains("{\"success\":true"))
            {
                // Removes the success/msg/order prefix and collapses "}}" to "}". For example,
                // [{"success":true,"msg":"","order":{"id":1}}] becomes [{"id":1}]. Replace acts on
                // every "}}" in the text, not only the final one.
                b_json=b_json.Replace("{\"success\":true,\"msg\":\"\",\"order\":", "");
                b_json=b_json.Replace("}}", "}");
            }
            // When the success branch was skipped, the columns are the top-level reply fields,
            // such as success and msg.
            DataTable b_ResultData = (DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(b_json, (typeof(DataTable)));
            return b_ResultData;
        }
        /// <summary>
        /// Creates a BEST order from the 24 string arguments and wraps the raw reply in brackets,
        /// so the reply object becomes a one-row DataTable. No success check is made, so the caller
        /// must inspect the columns to tell success from error.
        /// </summary>
        private DataTable P_BEST_TAO_DON(string b_token, string b_Code, string b_ProductName, string b_CollectAmount, string b_JourneyType, string b_ServiceId, string b_Weight, string b_Width, string b_Height, string b_Length, string b_SourceCity, string b_SourceDistrict, string b_SourceWard, string b_SourceAddress, string b_SourceName, string b_SourcePhone, string b_DestCity, string b_DestDistrict, string b_DestWard, string b_DestAddress, string b_DestName, string b_DestPhoneNumber, string b_ProductPrice, string b_pickup_type)
        {
            
            Express.snappy.norrodor Fvtel = new Express.snappy.norrodor() ;
            string b_json= "[" + Fvtel.best_tao_don(b_token, b_Code, b_ProductName, b_CollectAmount, b_JourneyType, b_ServiceId, b_Weight, b_Width, b_Height, b_Length, b_SourceCity, b_SourceDistrict, b_SourceWard, b_SourceAddress, b_SourceName, b_SourcePhone, b_DestCity, b_DestDistrict, b_DestWard, b_DestAddress, b_DestName, b_DestPhoneNumber, b_ProductPrice, b_pickup_type) + "]";
            DataTable b_ResultData = (DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(b_json, (typeof(DataTable)));
            return b_ResultData;
        }
                private DataTable P_247_TAO_DON(string b_clientId,string b_token,string b_ClientHubID,string b_SenderPhone,string b_ReceiverPhone,string b_ReceiverName,string b_ReceiverAddress,string b_ReceiverProvinceName,string b_ReceiverDistrictName,string b_ReceiverWardName,string b_FRPhone,string b_FRProvinceName,string b_FRDistrictName,string b_FRWardName,string b_FRDetailAddress,string b_FRFullAddress,string b_Length,string b_Width,string b_Height,string b_Quantity,string b_Note,string b_ServiceTypeID,string b_MailerType,string b_CODAmount,string b_ExternalCode,string b_InformFee,string b_gtgt)
                {
                    
                    Express.snappy.norrodor Fvtel = new Express.snappy.norrodor() ;
                    string b_json ="";
            
            DataTable b_ResultData =(DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(b_json, (typeof(DataTable)));
            return b_ResultData;
        }
        /// <summary>
        /// Creates a norrodor order. Unlike the other creators, it never throws on an error reply:
        /// it returns a one-column "loi" table holding the raw reply instead.
        /// </summary>
        private DataTable P_NORRODOR_TAO_DON(string b_token, string b_ORDER_NUMBER, string b_GROUPADDRESS_ID, string b_SENDER_FULLNAME, string b_SENDER_ADDRESS, string b_SENDER_PHONE, string b_SENDER_EMAIL, string b_SENDER_WARD, string b_SENDER_DISTRICT, string b_SENDER_PROVINCE, string b_RECEIVER_FULLNAME, string b_RECEIVER_ADDRESS, string b_RECEIVER_PHONE, string b_RECEIVER_EMAIL, string b_RECEIVER_WARD, string b_RECEIVER_DISTRICT, string b_PRODUCT_NAME, string b_PRODUCT_DESCRIPTION, string b_PRODUCT_QUANTITY, string b_PRODUCT_PRICE, string b_PRODUCT_WEIGHT, string b_PRODUCT_TYPE, string b_ORDER_PAYMENT, string b_ORDER_SERVICE, string b_ORDER_SERVICE_ADD, string b_ORDER_NOTE, string b_MONEY_COLLECTION, string b_item)
        {
            
            Express.snappy.norrodor Fvtel = new Express.snappy.norrodor() ;
            string b_json= Fvtel.norrodor_tao_don(b_token, b_ORDER_NUMBER, b_GROUPADDRESS_ID, b_SENDER_FULLNAME, b_SENDER_ADDRESS, b_SENDER_PHONE, b_SENDER_EMAIL, b_SENDER_WARD, b_SENDER_DISTRICT, b_SENDER_PROVINCE, b_RECEIVER_FULLNAME, b_RECEIVER_ADDRESS, b_RECEIVER_PHONE, b_RECEIVER_EMAIL, b_RECEIVER_WARD, b_RECEIVER_DISTRICT, b_PRODUCT_NAME, b_PRODUCT_DESCRIPTION, b_PRODUCT_QUANTITY, b_PRODUCT_PRICE, b_PRODUCT_WEIGHT, b_PRODUCT_TYPE, b_ORDER_PAYMENT, b_ORDER_SERVICE, b_ORDER_SERVICE_ADD, b_ORDER_NOTE, b_MONEY_COLLECTION, b_item);
            DataTable b_ResultData = new DataTable();

            // The match needs the exact header text status 200, error false, message "OK", then
            // data, with no spaces.
            if (b_json.Contains("{\"status\":200,\"error\":false,\"message\":\"OK\",\"data\":"))
            {
                // Replaces the header with "[" and every "}}" with "}]". For example,
                // {"status":200,...,"data":{"id":5}} becomes [{"id":5}], a one-row table of the
                // data object.
                b_json=b_json.Replace("{\"status\":200,\"error\":false,\"message\":\"OK\",\"data\":","[");
                b_json=b_json.Replace("}}","}]");
                b_ResultData = (DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(b_json, (typeof(DataTable)));               
            }
            else
            {
                // On any other reply the raw text goes into row 0 of column "loi", so callers can
                // test for that column to detect failure.
                b_ResultData.Columns.Add("loi");
                b_ResultData.Rows.Add();
                b_ResultData.Rows[0][0]=b_json;

            }
            
            return b_ResultData;
        }
        /// <summary>
        /// Creates a JVT order. Like P_BEST_TAO_DON, it wraps the reply in brackets and returns it
        /// as a one-row DataTable without checking for success.
        /// </summary>
        private DataTable P_JVT_TAO_DON(string b_token, string b_eccompanyid, string b_customerid, string b_txlogisticid, string b_servicetype, string b_sender_name, string b_sender_phone, string b_sender_mobile, string b_sender_prov, string b_sender_city, string b_sender_area, string b_sender_address, string b_receiver_name, string b_receiver_phone, string b_receiver_mobile, string b_receiver_prov, string b_receiver_city, string b_receiver_area, string b_receiver_address, string b_createordertime, string b_sendstarttime, string b_sendendtime, string b_itemsvalue, string b_goodsvalue, string b_weight, string b_remark, string b_item)
        {

            
            Express.snappy.norrodor Fvtel = new Express.snappy.norrodor() ; 
            string b_json = "[" + Fvtel.jvt_tao_don(b_token, b_eccompanyid, b_customerid, b_txlogisticid, b_servicetype, b_sender_name, b_sender_phone, b_sender_mobile, b_sender_prov, b_sender_city, b_sender_area, b_sender_address, b_receiver_name, b_receiver_phone, b_receiver_mobile, b_receiver_prov, b_receiver_city, b_receiver_area, b_receiver_address, b_createordertime, b_sendstarttime, b_sendendtime, b_itemsvalue, b_goodsvalue, b_weight, b_remark, b_item) + "]";

            DataTable b_ResultData = (DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(b_json, (typeof(DataTable)));
            return b_ResultData;
        }
        #endregion

        #region [Xử lý - Giọng Bắc]
        #region [Ngày nhập]
        /// <summary>
        /// Pressing Enter in ngay_nh reloads the list through P_LKE; other keys do nothing here.
        /// </summary>
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }
        #endregion

        #region [Mới]

        /// <summary>
        /// Resets the form first, then reloads the document list with P_LKE_XN.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();
        }

        #endregion


        #region [Grid cấp 1]
        /// <summary>
        /// Selecting a document row stores its so_id_ctu in b_so_id_ctu, which the delete button
        /// later sends, and passes it to CHUYEN_HANG.
        /// </summary>
        private void gr_ctu_xn_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // Any exception is ignored. If reading the cell throws, for example because no row is
            // active or the value is null, b_so_id_ctu is left unchanged.
            try
            {
                b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region [Chọn In/Bỏ In]
        /// <summary>
        /// Copies gr_lke into a DataTable and passes it with the column name "xac_nhan" to
        /// bang.P_DON. It then rebinds it through ultraDataSource1 so the grid shows the changed
        /// table.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable b_dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref b_dt, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, b_dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }
        #endregion

        #region [Bỏ chọn]
        /// <summary>
        /// Same grid-to-table round trip as btnchon_Click, but calls bang.P_BO_HANG with the column
        /// "xac_nhan" and the value "X".
        /// </summary>
        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable b_dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref b_dt, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, b_dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }
        #endregion

        #region [Xóa chứng từ]
        /// <summary>
        /// Deletion runs only after the user answers Yes. It sends the current b_so_id_ctu, which
        /// is "0" if P_MOI ran after the last document click.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {

                object[] b_tso = { b_so_id_ctu };
                try
                {
                    // The grid is cleared and the lists reloaded only when this call returns
                    // without an exception.
                    dbsql.P_GOIHAM(b_tso, "CPN_XN_DI_XOA_1");
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    // P_LKE_XN runs before P_MOI, so the list is reloaded before b_so_id_ctu is
                    // reset to "0".
                    P_LKE_XN();
                    P_MOI();
                }
                catch (SqlException loi)  
                {
                    MessageBox.Show("loi: " + loi.Message);
                }
                catch (Exception loi)
                {
                    MessageBox.Show("loi: " + loi.Message);
                }
            }
        }
        #endregion

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        /// <summary>
        /// Resets the current document: b_so_id_ctu becomes "0", the id and name boxes and
        /// b_ma_kh_spx are emptied, and CT_MOI runs. The detail grid is then emptied and focus
        /// moves to ma_dtac.
        /// </summary>
        private void P_MOI()
        {
            b_so_id_ctu = "0";
            so_id_ctu.Text = "";
            ten_ctu.Text = "";
            b_ma_kh_spx="";
            CT_MOI();
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
            ma_dtac.Focus();
        }
        #region [Grid cấp 2]

        /// <summary>
        /// Handles clicks in the detail grid. It may unlock columns for some units and toggles the
        /// xac_nhan mark of the clicked row.
        /// </summary>
        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            b_enter = false;
            // se.Fse_KTRA supplies the ma_dvi checked below.
            se.se_nsd b_nsd = se.Fse_KTRA();
            if (gr_lke.ActiveCell != null)
            {
                int b_vt = grid2.Fi_TIM_ROW(gr_lke);
                // The non-short-circuit & and | evaluate both sides. The columns unlock only when
                // the row's so_id text is "0" and ma_dvi is one of the six listed codes.
                // CellActivation is set on the column, so the change applies to every row of band
                // 0, not just this one.
                if (gr_lke.Rows[b_vt].Cells["so_id"].Text == "0" & (b_nsd.ma_dvi == "530" | b_nsd.ma_dvi == "531" | b_nsd.ma_dvi == "532" | b_nsd.ma_dvi == "350" | b_nsd.ma_dvi == "351" | b_nsd.ma_dvi=="360" ))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                }
                // Only a click in the xac_nhan column toggles the mark: "" becomes "X" and "X"
                // becomes "". Any other value is left as it is.
                if (gr_lke.ActiveCell.Column.Key == "xac_nhan")
                {
                    if (gr_lke.Rows[b_vt].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[b_vt].Cells["xac_nhan"].Value = "X";
                    }
                    else if (gr_lke.Rows[b_vt].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[b_vt].Cells["xac_nhan"].Value = "";
                    }
                }

            }
        }
        #endregion

        #region [Ngày hạch toán]



        /// <summary>
        /// Leaving the ngay_ht field reloads the document list.
        /// </summary>
        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }
        #endregion

        #region "Nhập bill"
        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the gr_lke column key of the first checked option, tested in the order written,
        /// or "" when none is checked. If both tinh and cod are checked, for example, the result is
        /// "tinh".
        /// </summary>
        private string P_COT_SUA()
        {
            string b_ktra = "";
            if (ma_kh.Checked ==true  )
            {
                b_ktra = "ma_kh";
            }
            else  if (tinh.Checked ==true )
            {
                b_ktra = "tinh";
            }
            else if (huyen.Checked ==true )
            {
                b_ktra = "huyen";
            }
            else if (cod.Checked ==true )
            {
                b_ktra = "cod";
            }
            else if (kluong_phat.Checked ==true )
            {
                b_ktra = "kluong_phat";
            }
            else if (loai_bp_phat.Checked ==true)
            {
                b_ktra = "loai_bp_phat";
            }
            else if (dv_bs.Checked ==true)
            {
                b_ktra = "dv_bs";
            }
            else if (huyen.Checked)
            {
                b_ktra = "huyen";
            }
            else if (cuoc_phat.Checked ==true)
            {
                b_ktra = "cuoc_phat";
            }
            else if (cuoc_bs.Checked ==true)
            {
                b_ktra = "cuoc_bs";
            }
            else if (bill_dtac.Checked ==true)
            {
                b_ktra = "bill_dtac";
            }
            else if (dchi.Checked ==true)
            {
                b_ktra = "dchi";
            }
            else if (ghi_chu.Checked ==true)
            {
                b_ktra = "ghi_chu";
            }
            return b_ktra;
        }

        /// <summary>
        /// Enter with a non-empty so_hieu runs BILL_CT and clears the box, then either keeps focus
        /// in so_hieu or opens a grid cell for editing. b_so_hieu_enter is "1" after every Enter
        /// and "0" after any other key.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Trim() != "" )
                {
                    BILL_CT();
                    so_hieu.Text = "";
                    // Checking bill_dtac forces b_bstt to "C", so the K branch below is skipped
                    // and the grid path is taken.
                    if (bill_dtac.Checked  == true)
                    {
                        b_bstt = "C";
                    }


                    // With b_bstt "K" the cursor stays in so_hieu for the next bill; any other
                    // value moves to the grid.
                    if (b_bstt == "K")
                    {
                        so_hieu.Focus();
                        b_so_hieu_enter = "1";
                    }
                    else
                    {
                        b_so_hieu_enter = "1";
                        // Assumes gr_lke has at least one row at this point, since Rows[0] is
                        // indexed directly.
                        gr_lke.Rows[0].Activate();

                        string b_ktra = P_COT_SUA();
                        if (b_ktra != "")
                        {
                            // Opens the column chosen by P_COT_SUA in edit mode on the first row.
                            // With no option checked, focus returns to so_hieu instead.
                            gr_lke.ActiveRow.Cells[b_ktra].Activate();
                            gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            so_hieu.Focus();
                        }
                    }
                }
                else
                {
                    // Enter on an empty so_hieu shows this message and keeps focus in the box.
                    MessageBox.Show("loi:Chon tuyen phat truoc khi nhap bill:loi");
                    b_so_hieu_enter = "1";
                    so_hieu.Focus();
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }
        }
        #endregion
    }
}
#endregion
