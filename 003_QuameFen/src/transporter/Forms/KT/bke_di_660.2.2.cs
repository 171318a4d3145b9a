/*
 * Part of a WinForms form class that creates shipment orders through a norrodor helper and lets
 * the user list, mark and edit bills in an Infragistics grid. Each order and token helper takes
 * the JSON text that a norrodor method returns, reshapes it into a JSON array, and reads it into a
 * DataTable with Json.NET. The event handlers share the form fields b_so_id_ctu, b_ma_kh_spx,
 * b_bstt, b_enter and b_so_hieu_enter. Picking a document row loads it through CHUYEN_HANG, and
 * P_MOI resets the shared state. Enter in so_hieu adds a bill through BILL_CT, then opens the grid
 * column that P_COT_SUA picks for editing.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Express.snappy;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace transporter.Forms.KT
{
    public partial class bke_di_660 : Cthuvien.fnhap
    {
        /// <summary>
        /// Wraps the reply of best_lay_token in brackets so a single JSON object becomes a
        /// one-element array, the shape DeserializeObject needs to build a DataTable. Returns the
        /// "token" cell of that one row. Invalid JSON makes DeserializeObject throw, and a reply
        /// without a token field makes the column lookup throw, so callers get an exception rather
        /// than an empty token.
        /// </summary>
        string P_BEST_LAY_TOKEN(string b_ma_kh, string b_pass)
        {
            norrodor ht = new norrodor();
            string b_json ="["+ ht.best_lay_token(b_ma_kh, b_pass)+"]";
            DataTable dt = (DataTable)JsonConvert.DeserializeObject(b_json, (typeof(DataTable)));
            return dt.Rows[0]["token"].ToString();

        }
        /// <summary>
        /// Same bracket-wrap and token lookup as P_BEST_LAY_TOKEN, but the reply comes from
        /// lay_token_247, and it throws in the same cases.
        /// </summary>
        string P_247_LAY_TOKEN(string b_ma_kh, string b_pass)
        {
            norrodor ht = new norrodor();
            string b_json = "[" + ht.lay_token_247(b_ma_kh, b_pass) + "]";
            DataTable dt = (DataTable)JsonConvert.DeserializeObject(b_json, (typeof(DataTable)));
            return dt.Rows[0]["token"].ToString();

        }
        
        string toUnicode(string b_string)
        {
            b_string = b_string.Replace(@"\u00e1", "á");
            b_string = b_string.Replace(@"\u00e0", "à");
            b_string = b_string.Replace(@"\u1ea1", "ạ");
            b_string = b_string.Replace(@"\u1ea3", "ả");
            b_string = b_string.Replace(@"\u00e3", "ã");
            b_string = b_string.Replace(@"\u1ea2", "Ả");
            b_string = b_string.Replace(@"\u00c0", "À");
            b_string = b_string.Replace(@"\u00c1", "Á");
            b_string = b_string.Replace(@"\u00c3", "Ã");
            b_string = b_string.Replace(@"\u1ea0", "Ạ");
            b_string = b_string.Replace(@"\u0102", "Ă");
            b_string = b_string.Replace(@"\u1eb0", "Ằ");
            b_string = b_string.Replace(@"\u1eb6", "Ặ");
            b_string = b_string.Replace(@"\u1eae", "Ắ");
            b_string = b_string.Replace(@"\u1eb2", "Ẳ");
            b_string = b_string.Replace(@"\u1eb4", "Ẵ");
            b_string = b_string.Replace(@"\u00c2", "Â");
            b_string = b_string.Replace(@"\u1ea4", "Ấ");
            b_string = b_string.Replace(@"\u1eaa", "Ẫ");
            b_string = b_string.Replace(@"\u1ea8", "Ẩ");
            b_string = b_string.Replace(@"\u1ea6", "Ầ");
            b_string = b_string.Replace(@"\u1eac", "Ậ");
            b_string = b_string.Replace(@"\u1ea5", "ấ");
            b_string = b_string.Replace(@"\u1eab", "ẫ");
            b_string = b_string.Replace(@"\u00e2", "â");
            b_string = b_string.Replace(@"\u1ea7", "ầ");
            b_string = b_string.Replace(@"\u1ea9", "ẩ");
            b_string = b_string.Replace(@"\u1ead", "ậ");
            b_string = b_string.Replace(@"\u0103", "ă");
            b_string = b_string.Replace(@"\u1eb1", "ằ");
            b_string = b_string.Replace(@"\u1eb3", "ẳ");
            b_string = b_string.Replace(@"\u1eaf", "ắ");
            b_string = b_string.Replace(@"\u1eb5", "ẵ");
            b_string = b_string.Replace(@"\u1eb7", "ặ");
            b_string = b_string.Replace(@"\u00d4", "Ô");
            b_string = b_string.Replace(@"\u1ed0", "Ố");
            b_string = b_string.Replace(@"\u1ed2", "Ồ");
            b_string = b_string.Replace(@"\u1ed4", "Ổ");
            b_string = b_string.Replace(@"\u1ed8", "Ộ");
            b_string = b_string.Replace(@"\u1ed6", "Ỗ");
            b_string = b_string.Replace(@"\u00f4", "ô");
            b_string = b_string.Replace(@"\u1ed1", "ố");
            b_string = b_string.Replace(@"\u1ed5", "ổ");
            b_string = b_string.Replace(@"\u1ed3", "ồ");
            b_string = b_string.Replace(@"\u1ed7", "ỗ");
            b_string = b_string.Replace(@"\u1ed9", "ộ");
            b_string = b_string.Replace(@"\u01a0", "Ơ");
            b_string = b_string.Replace(@"\u1edc", "Ờ");
            b_string = b_string.Replace(@"\u1ede", "Ở");
            b_string = b_string.Replace(@"\u1ee2", "Ợ");
            b_string = b_string.Replace(@"\u1ee0", "Ỡ");
            b_string = b_string.Replace(@"\u1eda", "Ớ");
            b_string = b_string.Replace(@"\u01a1", "ơ");
            b_string = b_string.Replace(@"\u1edd", "ờ");
            b_string = b_string.Replace(@"\u1edf", "ở");
            b_string = b_string.Replace(@"\u1ee3", "ợ");
            b_string = b_string.Replace(@"\u1ee1", "ỡ");
            b_string = b_string.Replace(@"\u1edb", "ớ");
            // These escapes for combining accent marks are removed, not mapped, so a plain base
            // letter followed by one of them keeps no accent.
            b_string = b_string.Replace(@"\u0300", "");
            b_string = b_string.Replace(@"\u0323", "");
            b_string = b_string.Replace(@"\u0303", "");
            b_string = b_string.Replace(@"\u0301", "");
            b_string = b_string.Replace(@"\u0309", "");
            // These two spacing modifier escapes become a plain backtick and a plain tilde.
            b_string = b_string.Replace(@"\u02cb", "`");
            b_string = b_string.Replace(@"\u02dc", "~");
            b_string = b_string.Replace(@"\u00f3", "ó");
            b_string = b_string.Replace(@"\u00f2", "ò");
            b_string = b_string.Replace(@"\u1ecf", "ỏ");
            b_string = b_string.Replace(@"\u1ecd", "ọ");
            b_string = b_string.Replace(@"\u00f5", "õ");
            b_string = b_string.Replace(@"\u00d2", "Ò");
            b_string = b_string.Replace(@"\u1ece", "Ỏ");
            b_string = b_string.Replace(@"\u00d3", "Ó");
            b_string = b_string.Replace(@"\u1ecc", "Ọ");
            b_string = b_string.Replace(@"\u00d5", "Õ");
            b_string = b_string.Replace(@"\u01af", "Ư");
            b_string = b_string.Replace(@"\u1eee", "Ữ");
            b_string = b_string.Replace(@"\u1ee8", "Ứ");
            b_string = b_string.Replace(@"\u1eea", "Ừ");
            b_string = b_string.Replace(@"\u1ef0", "Ự");
            b_string = b_string.Replace(@"\u1eec", "Ử");
            b_string = b_string.Replace(@"\u01b0", "ư");
            b_string = b_string.Replace(@"\u1eeb", "ừ");
            b_string = b_string.Replace(@"\u1eed", "ử");
            b_string = b_string.Replace(@"\u1ee9", "ứ");
            b_string = b_string.Replace(@"\u1eef", "ữ");
            b_string = b_string.Replace(@"\u1ef1", "ự");
            b_string = b_string.Replace(@"\u1ee4", "Ụ");
            b_string = b_string.Replace(@"\u0168", "Ũ");
            b_string = b_string.Replace(@"\u00da", "Ú");
            b_string = b_string.Replace(@"\u00d9", "Ù");
            b_string = b_string.Replace(@"\u1ee6", "Ủ");
            b_string = b_string.Replace(@"\u1ee5", "ụ");
            b_string = b_string.Replace(@"\u00fa", "ú");
            b_string = b_string.Replace(@"\u1ee7", "ủ");
            b_string = b_string.Replace(@"\u0169", "ũ");
            b_string = b_string.Replace(@"\u00f9", "ù");
            b_string = b_string.Replace(@"\u00cc", "Ì");
            b_string = b_string.Replace(@"\u1eca", "Ị");
            b_string = b_string.Replace(@"\u00cd", "Í");
            b_string = b_string.Replace(@"\u0128", "Ĩ");
            b_string = b_string.Replace(@"\u1ec8", "Ỉ");
            b_string = b_string.Replace(@"\u00ed", "í");
            b_string = b_string.Replace(@"\u00ec", "ì");
            b_string = b_string.Replace(@"\u1ecb", "ị");
            b_string = b_string.Replace(@"\u1ec9", "ỉ");
            b_string = b_string.Replace(@"\u0129", "ĩ");
            b_string = b_string.Replace(@"\u1ef2", "Ỳ");
            b_string = b_string.Replace(@"\u1ef6", "Ỷ");
            b_string = b_string.Replace(@"\u00dd", "Ý");
            b_string = b_string.Replace(@"\u1ef8", "Ỹ");
            b_string = b_string.Replace(@"\u1ef4", "Ỵ");
            b_string = b_string.Replace(@"\u1ef3", "ỳ");
            b_string = b_string.Replace(@"\u1ef7", "ỷ");
            b_string = b_string.Replace(@"\u00fd", "ý");
            b_string = b_string.Replace(@"\u1ef9", "ỹ");
            b_string = b_string.Replace(@"\u1ef5", "ỵ");
            b_string = b_string.Replace(@"\u00ca", "Ê");
            b_string = b_string.Replace(@"\u1ec0", "Ề");
            b_string = b_string.Replace(@"\u1ec2", "Ể");
            b_string = b_string.Replace(@"\u1ebe", "Ế");
            b_string = b_string.Replace(@"\u1ec4", "Ễ");
            b_string = b_string.Replace(@"\u1ec6", "Ệ");
            b_string = b_string.Replace(@"\u00ea", "ê");
            b_string = b_string.Replace(@"\u1ec1", "ề");
            b_string = b_string.Replace(@"\u1ec3", "ể");
            b_string = b_string.Replace(@"\u1ec7", "ệ");
            b_string = b_string.Replace(@"\u1ebf", "ế");
            b_string = b_string.Replace(@"\u1ec5", "ễ");
            b_string = b_string.Replace(@"\u00c8", "È");
            b_string = b_string.Replace(@"\u00c9", "É");
            b_string = b_string.Replace(@"\u1eba", "Ẻ");
            b_string = b_string.Replace(@"\u1ebc", "Ẽ");
            b_string = b_string.Replace(@"\u1eb8", "Ẹ");
            b_string = b_string.Replace(@"\u00e8", "è");
            b_string = b_string.Replace(@"\u00e9", "é");
            b_string = b_string.Replace(@"\u1ebb", "ẻ");
            b_string = b_string.Replace(@"\u1ebd", "ẽ");
            b_string = b_string.Replace(@"\u1eb9", "ẹ");
            b_string = b_string.Replace(@"\u0110", "Đ");
            b_string = b_string.Replace(@"\u0111", "đ");
            return b_string;
        }
        /// <summary>
        /// Sends the order fields to ghsv_tao_don in the order given and returns the reply as a
        /// DataTable.
        /// </summary>
        DataTable P_GHSV_TAO_DON(string b_token, string b_shop_id, string b_Product, string b_Weight, string b_Price, string b_Client_Code, string b_to_province, string b_to_district, string b_to_ward, string b_to_address, string b_to_name, string b_to_phone,string b_Value,string b_note)
        {
           

            norrodor ht = new norrodor();
            string b_json = ht.ghsv_tao_don(b_token, b_shop_id, b_Product, b_Weight, b_Price, b_Client_Code, b_to_province, b_to_district, b_to_ward, b_to_address, b_to_name, b_to_phone, b_Value, b_note);
            UnicodeEncoding unicode = new UnicodeEncoding();
            byte[] encodedBytes = unicode.GetBytes(b_json);
            string decodedString = unicode.GetString(encodedBytes);

            // Escapes are decoded before the bracket wrap and before the success check, so the
            // prefix match below sees decoded text.
            decodedString = "[" + toUnicode(decodedString) + "]";


            // On success the wrapper is removed so the inner order object becomes the single row.
            // For example, [{"success":true,"msg":"","order":{"label":"A1"}}] becomes
            // [{"label":"A1"}], because the prefix is deleted and "}}" collapses to "}". The
            // prefix only matches when msg is empty. If msg is not empty, the whole reply, wrapper
            // included, is deserialized, and the reply fields become the columns.
            if (decodedString.Contains("{\"success\":true"))
            {
                decodedString = decodedString.Replace(@"{""success"":true,""msg"":"""",""order"":", "");
                decodedString = decodedString.Replace("}}", "}");
            }

            DataTable dt = (DataTable)JsonConvert.DeserializeObject(decodedString, (typeof(DataTable)));
            return dt;


        }
        /// <summary>
        /// Passes its 24 arguments in order to best_tao_don and wraps the reply as a one-row table.
        /// There is no success check, so the caller must read whatever fields the reply carries
        /// from the columns.
        /// </summary>
        DataTable P_BEST_TAO_DON(string b_token, string b_Code, string b_ProductName, string b_CollectAmount, string b_JourneyType, string b_ServiceId, string b_Weight, string b_Width, string b_Height, string b_Length, string b_SourceCity, string b_SourceDistrict, string b_SourceWard, string b_SourceAddress, string b_SourceName, string b_SourcePhone, string b_DestCity, string b_DestDistrict, string b_DestWard, string b_DestAddress, string b_DestName, string b_DestPhoneNumber, string b_ProductPrice, string b_pickup_type)
        {
            norrodor ht = new norrodor();
            string b_json = "["+ht.best_tao_don(b_token, b_Code, b_ProductName, b_CollectAmount, b_JourneyType, b_ServiceId, b_Weight, b_Width, b_Height, b_Length, b_SourceCity, b_SourceDistrict, b_SourceWard, b_SourceAddress, b_SourceName, b_SourcePhone, b_DestCity, b_DestDistrict, b_DestWard, b_DestAddress, b_DestName, b_DestPhoneNumber, b_ProductPrice, b_pickup_type)+"]";
            DataTable dt = (DataTable)JsonConvert.DeserializeObject(b_json, (typeof(DataTable)));
            return dt;


        }

        DataTable P_247_TAO_DON(string b_clientId,string b_token, string b_ClientHubID, string b_SenderPhone, string b_ReceiverPhone, string b_ReceiverName, string b_ReceiverAddress, string b_ReceiverProvinceName, string b_ReceiverDistrictName, string b_ReceiverWardName, string b_FRPhone, string b_FRProvinceName, string b_FRDistrictName, string b_FRWardName, string b_FRDetailAddress, string b_FRFullAddress, string b_Length, string b_Width, string b_Height, string b_Quantity, string b_Note, string b_ServiceTypeID, string b_MailerType,string b_CODAmount,string b_ExternalCode,string b_InformFee,string b_gtgt)
        {
            norrodor ht = new norrodor();
            string b_json = "";
            DataTable dt = (DataTable)JsonConvert.DeserializeObject(b_json, (typeof(DataTable)));
            return dt;

        }
        /// <summary>
        /// Sends the order to norrodor_tao_don. Unlike the other creators, this method returns a
        /// DataTable in both cases: the created order, or an error row.
        /// </summary>
        DataTable P_NORRODOR_TAO_DON(string b_token, string b_ORDER_NUMBER, string  b_GROUPADDRESS_ID, string  b_SENDER_FULLNAME, string  b_SENDER_ADDRESS, string  b_SENDER_PHONE, string  b_SENDER_EMAIL, string  b_SENDER_WARD, string  b_SENDER_DISTRICT, string  b_SENDER_PROVINCE, string  b_RECEIVER_FULLNAME, string  b_RECEIVER_ADDRESS, string  b_RECEIVER_PHONE, string  b_RECEIVER_EMAIL, string  b_RECEIVER_WARD, string  b_RECEIVER_DISTRICT, string  b_PRODUCT_NAME, string  b_PRODUCT_DESCRIPTION, string  b_PRODUCT_QUANTITY, string  b_PRODUCT_PRICE, string  b_PRODUCT_WEIGHT, string  b_PRODUCT_TYPE, string  b_ORDER_PAYMENT, string  b_ORDER_SERVICE, string  b_ORDER_SERVICE_ADD, string  b_ORDER_NOTE, string  b_MONEY_COLLECTION,string b_item)
        {
            norrodor ht = new norrodor();
            string b_json = ht.norrodor_tao_don(b_token, b_ORDER_NUMBER, b_GROUPADDRESS_ID, b_SENDER_FULLNAME, b_SENDER_ADDRESS, b_SENDER_PHONE, b_SENDER_EMAIL, b_SENDER_WARD, b_SENDER_DISTRICT, b_SENDER_PROVINCE, b_RECEIVER_FULLNAME, b_RECEIVER_ADDRESS, b_RECEIVER_PHONE, b_RECEIVER_EMAIL, b_RECEIVER_WARD, b_RECEIVER_DISTRICT, b_PRODUCT_NAME, b_PRODUCT_DESCRIPTION, b_PRODUCT_QUANTITY, b_PRODUCT_PRICE, b_PRODUCT_WEIGHT, b_PRODUCT_TYPE, b_ORDER_PAYMENT, b_ORDER_SERVICE, b_ORDER_SERVICE_ADD, b_ORDER_NOTE, b_MONEY_COLLECTION,b_item);

            DataTable dt = new DataTable();
            // Matches only the exact success envelope: status 200, error false, message OK, with
            // that field order and no spaces. The prefix becomes "[" and "}}" becomes "}]", so
            // {"status":200,"error":false,"message":"OK","data":{"id":5}} turns into [{"id":5}].
            if (b_json.Contains("{\"status\":200,\"error\":false,\"message\":\"OK\",\"data\":"))
            {
                b_json = b_json.Replace("{\"status\":200,\"error\":false,\"message\":\"OK\",\"data\":", "[");
                b_json = b_json.Replace("}}", "}]");
                dt = (DataTable)JsonConvert.DeserializeObject(b_json, (typeof(DataTable)));
            }
            else
            {
                // Any other reply gives a one-column "loi" table whose only cell holds the raw
                // reply. Callers can test for that column instead of catching a parse exception.
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = b_json;
            }
            return dt;


        }
        /// <summary>
        /// Wraps the jvt_tao_don reply in brackets and reads it as a one-row table, with no success
        /// check.
        /// </summary>
        DataTable P_JVT_TAO_DON(string b_token, string b_eccompanyid, string b_customerid, string b_txlogisticid, string b_servicetype, string b_sender_name, string b_sender_phone, string b_sender_mobile, string b_sender_prov, string b_sender_city, string b_sender_area, string b_sender_address, string b_receiver_name, string b_receiver_phone, string b_receiver_mobile, string b_receiver_prov, string b_receiver_city, string b_receiver_area, string b_receiver_address, string b_createordertime, string b_sendstarttime, string b_sendendtime, string b_itemsvalue, string b_goodsvalue, string b_weight, string b_remark, string b_item)
        {
            norrodor ht = new norrodor();
            string b_json = "[" + ht.jvt_tao_don(b_token, b_eccompanyid, b_customerid, b_txlogisticid, b_servicetype, b_sender_name, b_sender_phone, b_sender_mobile, b_sender_prov, b_sender_city, b_sender_area, b_sender_address, b_receiver_name, b_receiver_phone, b_receiver_mobile, b_receiver_prov, b_receiver_city, b_receiver_area, b_receiver_address, b_createordertime, b_sendstarttime, b_sendendtime, b_itemsvalue, b_goodsvalue, b_weight, b_remark, b_item) +"]";

            DataTable dt = (DataTable)JsonConvert.DeserializeObject(b_json, (typeof(DataTable)));
            return dt;


        }

        /// <summary>
        /// Enter in the date field reloads the listing through P_LKE.
        /// </summary>
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }

        /// <summary>
        /// Resets the form first, so the document list reloaded by P_LKE_XN is shown with no
        /// document selected.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();
        }

        /// <summary>
        /// Stores the so_id_ctu of the active row in b_so_id_ctu, then loads that document through
        /// CHUYEN_HANG. Any exception, such as having no active row, ends the handler without a
        /// message. If CHUYEN_HANG is the call that fails, b_so_id_ctu already holds the new id.
        /// </summary>
        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                b_so_id_ctu = ((gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value).ToString().Trim());
                CHUYEN_HANG(b_so_id_ctu);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Copies the grid rows into a DataTable, passes it with the column name xac_nhan to
        /// bang.P_DON, and rebinds. The grid only shows the changed table after it is rebound
        /// through ultraDataSource1.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref dt, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// Same flow as btnchon_Click, but passes the table to bang.P_BO_HANG with the column
        /// xac_nhan and the mark "X".
        /// </summary>
        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "xac_nhan","X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// The delete only runs after the user answers Yes.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                object[] pa = { b_so_id_ctu };
                try
                {
                    // P_GOIHAM gets b_so_id_ctu before P_MOI resets it to "0", so this order has
                    // to stay. On a SqlException or any other exception, a message is shown and
                    // the grid and list are left as they were.
                    dbsql.P_GOIHAM(pa, "CPN_XN_DI_XOA_1");
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                    P_MOI();
                }
                catch (System.Data.SqlClient.SqlException es)
                {
                    System.Windows.Forms.MessageBox.Show("loi: " + es.Message);
                }
                catch (Exception e1)
                {
                    System.Windows.Forms.MessageBox.Show("loi: " + e1.Message);
                }
            }
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        /// <summary>
        /// Clears the selected document: b_so_id_ctu becomes "0", b_ma_kh_spx becomes empty, CT_MOI
        /// clears the detail fields, and the grid is emptied and rebound. Focus ends on ma_dtac.
        /// </summary>
        void P_MOI()
        {
            b_so_id_ctu = "0";
            so_id_ctu.Text = "";
            ten_ctu.Text = "";
            b_ma_kh_spx = "";
            CT_MOI();
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
            ma_dtac.Focus();
        }

        /// <summary>
        /// Handles clicks in the bill grid. It clears b_enter, may unlock columns for some users,
        /// and toggles the confirm mark.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            int i_row = 0;
            if (gr_lke.ActiveCell != null)
            {
                // Fi_TIM_ROW gives the index of the clicked row, and the checks below read cells
                // from it.
                i_row = grid2.Fi_TIM_ROW(gr_lke);
                // When the row's so_id is "0" and the user's ma_dvi is one of the listed codes,
                // the tinh and kluong columns become editable. The unlock applies to the whole
                // column, and nothing in this handler locks it again.
                if (gr_lke.Rows[i_row].Cells["so_id"].Text == "0" && (nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "360"))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.AllowEdit;

                }
                string so_cot = gr_lke.ActiveCell.Column.Key;
                // A click in xac_nhan toggles between "" and "X". Any other value in that cell is
                // left unchanged.
                if (so_cot == "xac_nhan")
                {
                    if (gr_lke.Rows[i_row].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[i_row].Cells["xac_nhan"].Value = "X";
                    }
                    else if (gr_lke.Rows[i_row].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[i_row].Cells["xac_nhan"].Value = "";
                    }
                }
            }

        }

        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Returns the grid column key of the first checked option, in the fixed order shown here,
        /// or "" when none is checked. The returned key must match a gr_lke column key, because
        /// so_hieu_KeyDown activates that cell by name.
        /// </summary>
        string P_COT_SUA()
        {
            string so_cot = "";
            if (ma_kh.Checked)
            {
                so_cot = "ma_kh";
            }
            else if (tinh.Checked)
            {
                so_cot = "tinh";
            }
            else if (huyen.Checked)
            {
                so_cot = "huyen";
            }
            else if (cod.Checked)
            {
                so_cot = "cod";
            }
            else if (kluong_phat.Checked)
            {
                so_cot = "kluong_phat";

            }
            else if (loai_bp_phat.Checked)
            {
                so_cot = "loai_bp_phat";

            }
            else if (dv_bs.Checked)
            {
                so_cot = "dv_bs";

            }
            else if (cuoc_phat.Checked)
            {
                so_cot = "cuoc_phat";

            }
            else if (cuoc_bs.Checked)
            {
                so_cot = "cuoc_bs";

            }
            else if (bill_dtac.Checked)
            {
                so_cot = "bill_dtac";

            }
            else if (dchi.Checked)
            {
                so_cot = "dchi";

            }
            else if (ghi_chu.Checked)
            {
                so_cot = "ghi_chu";

            }
            return so_cot;

        }

        /// <summary>
        /// Enter with a non-empty bill number runs BILL_CT and clears the box for the next entry.
        /// Any other key sets b_so_hieu_enter to "0", so the value "1" only holds right after an
        /// Enter.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    BILL_CT();
                    so_hieu.Text = "";
                    // With bill_dtac checked, b_bstt is forced to "C", so the flow always moves
                    // into the grid to edit the partner bill column.
                    if (bill_dtac.Checked)
                    {
                        b_bstt = "C";
                    }

                    // b_bstt is read after BILL_CT has run. When it is "K", focus stays in so_hieu
                    // so the user can scan the next bill.
                    if (b_bstt == "K")
                    {
                        so_hieu.Focus();
                        b_so_hieu_enter = "1";
                    }
                    else
                    {
                        b_so_hieu_enter = "1";
                        // Editing starts in the first grid row, so the grid needs at least one row
                        // here. If no column option is checked, focus returns to so_hieu instead.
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
                    // An empty bill number shows this message and keeps focus in so_hieu. BILL_CT
                    // is not called.
                    System.Windows.Forms.MessageBox.Show("loi:Chon tuyen phat truoc khi nhap bill:loi");
                    b_so_hieu_enter = "1";

                    so_hieu.Focus();
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }
        }


    }
}
