/*
 * A partial WinForms form class that sends shipping orders to several carriers through an
 * Express.snappy.norrodor object and manages a grid of items attached to a document. Each order
 * helper passes its string arguments to a carrier-specific method, then reshapes the JSON reply
 * into a JSON array so that Newtonsoft.Json can turn it into a DataTable. The event handlers share
 * form fields: b_so_id_ctu holds the current document id, set from the document grid and reset to
 * "0" by P_MOI, and the delete button uses it. The item grid gr_lke is rebuilt by copying it to a
 * DataTable, changing the table, and binding it back through ultraDataSource1. The bill-number box
 * drives entry with the flags b_bstt and b_so_hieu_enter.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using Infragistics.Win;
using System.Text;
using System.Security.Cryptography;

namespace transporter.Forms.KT
{
	public partial class bke_di : Cthuvien.fnhap
	{
		/// <summary>
		/// Replaces literal six-character escape text (a backslash, "u" and four hex digits) left
		/// in a reply with the matching Vietnamese letter, one String.Replace pass per escape in
		/// the order listed. Replace is ordinal and case-sensitive, so only the lowercase hex
		/// spellings written here match, and other escapes stay unchanged. Null input throws on the
		/// first Replace.
		/// </summary>
		private string toUnicode(string b_string){
			b_string = b_string.Replace("\\u00e1", "á");
            b_string = b_string.Replace("\\u00e0", "à");
            b_string = b_string.Replace("\\u1ea1", "ạ");
            b_string = b_string.Replace("\\u1ea3", "ả");
            b_string = b_string.Replace("\\u00e3", "ã");
            b_string = b_string.Replace("\\u1ea2", "Ả");
            b_string = b_string.Replace("\\u00c0", "À");
            b_string = b_string.Replace("\\u00c1", "Á");
            b_string = b_string.Replace("\\u00c3", "Ã");
            b_string = b_string.Replace("\\u1ea0", "Ạ");
            b_string = b_string.Replace("\\u0102", "Ă");
            b_string = b_string.Replace("\\u1eb0", "Ằ");
            b_string = b_string.Replace("\\u1eb6", "Ặ");
            b_string = b_string.Replace("\\u1eae", "Ắ");
            b_string = b_string.Replace("\\u1eb2", "Ẳ");
            b_string = b_string.Replace("\\u1eb4", "Ẵ");
            b_string = b_string.Replace("\\u00c2", "Â");
            b_string = b_string.Replace("\\u1ea4", "Ấ");
            b_string = b_string.Replace("\\u1eaa", "Ẫ");
            b_string = b_string.Replace("\\u1ea8", "Ẩ");
            b_string = b_string.Replace("\\u1ea6", "Ầ");
            b_string = b_string.Replace("\\u1eac", "Ậ");
            b_string = b_string.Replace("\\u1ea5", "ấ");
            b_string = b_string.Replace("\\u1eab", "ẫ");
            b_string = b_string.Replace("\\u00e2", "â");
            b_string = b_string.Replace("\\u1ea7", "ầ");
            b_string = b_string.Replace("\\u1ea9", "ẩ");
            b_string = b_string.Replace("\\u1ead", "ậ");
            b_string = b_string.Replace("\\u0103", "ă");
            b_string = b_string.Replace("\\u1eb1", "ằ");
            b_string = b_string.Replace("\\u1eb3", "ẳ");
            b_string = b_string.Replace("\\u1eaf", "ắ");
            b_string = b_string.Replace("\\u1eb5", "ẵ");
            b_string = b_string.Replace("\\u1eb5", "ặ");
            b_string = b_string.Replace("\\u1eb7", "ặ");
            b_string = b_string.Replace("\\u00d4", "Ô");
            b_string = b_string.Replace("\\u1ed0", "Ố");
            b_string = b_string.Replace("\\u1ed2", "Ồ");
            b_string = b_string.Replace("\\u1ed4", "Ổ");
            b_string = b_string.Replace("\\u1ed8", "Ộ");
            b_string = b_string.Replace("\\u1ed6", "Ỗ");
            b_string = b_string.Replace("\\u00f4", "ô");
            b_string = b_string.Replace("\\u1ed1", "ố");
            b_string = b_string.Replace("\\u1ed5", "ổ");
            b_string = b_string.Replace("\\u1ed3", "ồ");
            b_string = b_string.Replace("\\u1ed7", "ỗ");
            b_string = b_string.Replace("\\u1ed9", "ộ");
            b_string = b_string.Replace("\\u01a0", "Ơ");
            b_string = b_string.Replace("\\u1edc", "Ờ");
            b_string = b_string.Replace("\\u1ede", "Ở");
            b_string = b_string.Replace("\\u1ee2", "Ợ");
            b_string = b_string.Replace("\\u1ee0", "Ỡ");
            b_string = b_string.Replace("\\u1eda", "Ớ");
            b_string = b_string.Replace("\\u01a1", "ơ");
            b_string = b_string.Replace("\\u1edd", "ờ");
            b_string = b_string.Replace("\\u1edf", "ở");
            b_string = b_string.Replace("\\u1ee3", "ợ");
            b_string = b_string.Replace("\\u1ee1", "ỡ");
            b_string = b_string.Replace("\\u1edb", "ớ");
            // Escapes for combining accent marks become nothing, so an accent sent as a separate
            // mark is dropped and its base letter stays unaccented.
            b_string = b_string.Replace("\\u0300", "");
            b_string = b_string.Replace("\\u0323", "");
            b_string = b_string.Replace("\\u0303", "");
            b_string = b_string.Replace("\\u0301", "");
            b_string = b_string.Replace("\\u0309", "");
            // These two spacing modifier escapes become the plain ASCII backtick and tilde.
            b_string = b_string.Replace("\\u02cb", "`");
            b_string = b_string.Replace("\\u02dc", "~");
            b_string = b_string.Replace("\\u00f3", "ó");
            b_string = b_string.Replace("\\u00f2", "ò");
            b_string = b_string.Replace("\\u1ecf", "ỏ");
            b_string = b_string.Replace("\\u1ecd", "ọ");
            b_string = b_string.Replace("\\u00f5", "õ");
            b_string = b_string.Replace("\\u00d2", "Ò");
            b_string = b_string.Replace("\\u1ece", "Ỏ");
            b_string = b_string.Replace("\\u00d3", "Ó");
            b_string = b_string.Replace("\\u1ecc", "Ọ");
            b_string = b_string.Replace("\\u00d5", "Õ");
            b_string = b_string.Replace("\\u01af", "Ư");
            b_string = b_string.Replace("\\u1eee", "Ữ");
            b_string = b_string.Replace("\\u1ee8", "Ứ");
            b_string = b_string.Replace("\\u1eea", "Ừ");
            b_string = b_string.Replace("\\u1ef0", "Ự");
            b_string = b_string.Replace("\\u1eec", "Ử");
            b_string = b_string.Replace("\\u01b0", "ư");
            b_string = b_string.Replace("\\u1eeb", "ừ");
            b_string = b_string.Replace("\\u1eed", "ử");
            b_string = b_string.Replace("\\u1ee9", "ứ");
            b_string = b_string.Replace("\\u1eef", "ữ");
            b_string = b_string.Replace("\\u1ef1", "ự");
            b_string = b_string.Replace("\\u1ee4", "Ụ");
            b_string = b_string.Replace("\\u0168", "Ũ");
            b_string = b_string.Replace("\\u00da", "Ú");
            b_string = b_string.Replace("\\u00d9", "Ù");
            b_string = b_string.Replace("\\u1ee6", "Ủ");
            b_string = b_string.Replace("\\u1ee5", "ụ");
            b_string = b_string.Replace("\\u00fa", "ú");
            b_string = b_string.Replace("\\u1ee7", "ủ");
            b_string = b_string.Replace("\\u0169", "ũ");
            b_string = b_string.Replace("\\u00f9", "ù");
            b_string = b_string.Replace("\\u00cc", "Ì");
            b_string = b_string.Replace("\\u1eca", "Ị");
            b_string = b_string.Replace("\\u00cd", "Í");
            b_string = b_string.Replace("\\u0128", "Ĩ");
            b_string = b_string.Replace("\\u1ec8", "Ỉ");
            b_string = b_string.Replace("\\u00ed", "í");
            b_string = b_string.Replace("\\u00ec", "ì");
            b_string = b_string.Replace("\\u1ecb", "ị");
            b_string = b_string.Replace("\\u1ec9", "ỉ");
            b_string = b_string.Replace("\\u0129", "ĩ");
            b_string = b_string.Replace("\\u1ef2", "Ỳ");
            b_string = b_string.Replace("\\u1ef6", "Ỷ");
            b_string = b_string.Replace("\\u00dd", "Ý");
            b_string = b_string.Replace("\\u1ef8", "Ỹ");
            b_string = b_string.Replace("\\u1ef4", "Ỵ");
            b_string = b_string.Replace("\\u1ef3", "ỳ");
            b_string = b_string.Replace("\\u1ef7", "ỷ");
            b_string = b_string.Replace("\\u00fd", "ý");
            b_string = b_string.Replace("\\u1ef9", "ỹ");
            b_string = b_string.Replace("\\u1ef5", "ỵ");
            b_string = b_string.Replace("\\u00ca", "Ê");
            b_string = b_string.Replace("\\u1ec0", "Ề");
            b_string = b_string.Replace("\\u1ec2", "Ể");
            b_string = b_string.Replace("\\u1ebe", "Ế");
            b_string = b_string.Replace("\\u1ec4", "Ễ");
            b_string = b_string.Replace("\\u1ec6", "Ệ");
            b_string = b_string.Replace("\\u00ea", "ê");
            b_string = b_string.Replace("\\u1ec1", "ề");
            b_string = b_string.Replace("\\u1ec3", "ể");
            b_string = b_string.Replace("\\u1ec7", "ệ");
            b_string = b_string.Replace("\\u1ebf", "ế");
            b_string = b_string.Replace("\\u1ec5", "ễ");
            b_string = b_string.Replace("\\u00c8", "È");
            b_string = b_string.Replace("\\u00c9", "É");
            b_string = b_string.Replace("\\u1eba", "Ẻ");
            b_string = b_string.Replace("\\u1ebc", "Ẽ");
            b_string = b_string.Replace("\\u1eb8", "Ẹ");
            b_string = b_string.Replace("\\u00e8", "è");
            b_string = b_string.Replace("\\u00e9", "é");
            b_string = b_string.Replace("\\u1ebb", "ẻ");
            b_string = b_string.Replace("\\u1ebd", "ẽ");
            b_string = b_string.Replace("\\u1eb9", "ẹ");
            b_string = b_string.Replace("\\u0110", "Đ");
            b_string = b_string.Replace("\\u0111", "đ");
			return b_string;	
		}
		/// <summary>
		/// Creates an order with the GHSV method and returns the reply as a DataTable. The reply is
		/// passed through toUnicode and wrapped in brackets. If it reports success, the wrapper
		/// around the "order" object is removed, so the table holds the order's fields as one row.
		/// </summary>
		private DataTable P_GHSV_TAO_DON(string b_token,string b_shop_id, string b_Product, string b_Weight, string b_Price, string b_Client_Code, string b_to_province, string b_to_district, string  b_to_ward, string b_to_address,string b_to_name, string b_to_phone ,string b_Value, string b_note)
		{
			DataTable returnt = new DataTable();
			Express.snappy.norrodor func=new Express.snappy.norrodor();
			string lname = func.ghsv_tao_don(b_token, b_shop_id, b_Product, b_Weight, b_Price, b_Client_Code, b_to_province, b_to_district, b_to_ward,  b_to_address, b_to_name, b_to_phone ,b_Value, b_note);
			// Encoding to UTF-16 bytes and decoding them again gives back the text of lname, so
			// resultText starts as the raw reply.
			System.Text.UnicodeEncoding utf16 = new System.Text.UnicodeEncoding();
			byte[] myUtf16 = utf16.GetBytes(lname);
			string resultText = utf16.GetString(myUtf16);
			// Brackets turn the single JSON object into a one-element array, which is the shape
			// Newtonsoft's DataTable converter reads as rows.
			resultText = "["+toUnicode(resultText)+"]";
			if (resultText.Contains("{\"success\":true")) {
				
					// Example: [{"success":true,"msg":"","order":{"id":5}}] loses this prefix and
					// becomes [{"id":5}}]. The next Replace turns it into [{"id":5}]. The prefix
					// removed includes an empty msg value.
					resultText=resultText.Replace("{\"success\":true,\"msg\":\"\",\"order\":","");
					resultText=resultText.Replace("}}","}");	
				
			} else {
			} 
			// A reply without the success marker is left as is, so its top-level fields become the
			// columns of a single row.
			returnt = (DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(resultText, (typeof(DataTable)));
			return returnt;		
		}
		/// <summary>
		/// Creates an order with the BEST method. The reply is wrapped in brackets without any
		/// other change, so each top-level field of the reply becomes a column of a one-row
		/// DataTable.
		/// </summary>
		private DataTable P_BEST_TAO_DON(string b_token, string b_Code, string b_ProductName,  string b_CollectAmount, string b_JourneyType, string b_ServiceId, string b_Weight, string b_Width, string b_Height, string b_Length, string b_SourceCity, string b_SourceDistrict, string b_SourceWard, string b_SourceAddress, string b_SourceName, string b_SourcePhone, string b_DestCity, string b_DestDistrict, string b_DestWard, string b_DestAddress, string b_DestName, string b_DestPhoneNumber, string b_ProductPrice, string b_pickup_type	)
		{
			DataTable returnt = new DataTable();
			Express.snappy.norrodor func=new Express.snappy.norrodor();
			string lname = "["+func.best_tao_don(b_token, b_Code, b_ProductName,b_CollectAmount, b_JourneyType, b_ServiceId, b_Weight, b_Width, b_Height, b_Length, b_SourceCity, b_SourceDistrict, b_SourceWard, b_SourceAddress, b_SourceName, b_SourcePhone, b_DestCity, b_DestDistrict, b_DestWard, b_DestAddress, b_DestName, b_DestPhoneNumber, b_ProductPrice, b_pickup_type	)+"]";
			returnt = (DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(lname, (typeof(DataTable)));
			return returnt;		
		}
		private DataTable P_247_TAO_DON(string  b_clientId, string  b_token, string  b_ClientHubID, string  b_SenderPhone, string  b_ReceiverPhone, string  b_ReceiverName, string  b_ReceiverAddress, string  b_ReceiverProvinceName, string  b_ReceiverDistrictName, string  b_ReceiverWardName, string  b_FRPhone, string  b_FRProvinceName, string  b_FRDistrictName, string  b_FRWardName, string  b_FRDetailAddress, string  b_FRFullAddress, string  b_Length, string  b_Width, string  b_Height, string  b_Quantity, string  b_Note, string  b_ServiceTypeID, string  b_MailerType, string  b_CODAmount, string  b_ExternalCode, string  b_InformFee, string  b_gtgt)
		{
			DataTable returnt = new DataTable();
			Express.snappy.norrodor func=new Express.snappy.norrodor();
			string lname = "";
			returnt = (DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(lname, (typeof(DataTable)));
			return returnt;		
		}
		/// <summary>
		/// Creates an order with the norrodor method. A success reply becomes a DataTable built
		/// from its "data" object. Any other reply becomes a one-cell table holding the raw text.
		/// </summary>
		private DataTable P_NORRODOR_TAO_DON(string b_token, string b_ORDER_NUMBER, string b_GROUPADDRESS_ID,string b_SENDER_FULLNAME,string b_SENDER_ADDRESS,
		                                      string b_SENDER_PHONE,string b_SENDER_EMAIL,string b_SENDER_WARD,string b_SENDER_DISTRICT,string b_SENDER_PROVINCE,
		                                      string b_RECEIVER_FULLNAME,string b_RECEIVER_ADDRESS,string b_RECEIVER_PHONE,string b_RECEIVER_EMAIL,string b_RECEIVER_WARD,
		                                      string b_RECEIVER_DISTRICT,string b_PRODUCT_NAME,string b_PRODUCT_DESCRIPTION,string b_PRODUCT_QUANTITY,string b_PRODUCT_PRICE,
		                                      string b_PRODUCT_WEIGHT,string b_PRODUCT_TYPE,string b_ORDER_PAYMENT,string b_ORDER_SERVICE,string b_ORDER_SERVICE_ADD,
		                                      string b_ORDER_NOTE,string b_MONEY_COLLECTION,string b_item)
		{
			Express.snappy.norrodor func=new Express.snappy.norrodor();
			string comname = func.norrodor_tao_don(b_token, b_ORDER_NUMBER, b_GROUPADDRESS_ID,b_SENDER_FULLNAME, b_SENDER_ADDRESS,
		                                      b_SENDER_PHONE,b_SENDER_EMAIL,b_SENDER_WARD,b_SENDER_DISTRICT, b_SENDER_PROVINCE,
		                                      b_RECEIVER_FULLNAME, b_RECEIVER_ADDRESS,b_RECEIVER_PHONE, b_RECEIVER_EMAIL,b_RECEIVER_WARD,
		                                      b_RECEIVER_DISTRICT, b_PRODUCT_NAME,b_PRODUCT_DESCRIPTION,b_PRODUCT_QUANTITY,b_PRODUCT_PRICE,
		                                      b_PRODUCT_WEIGHT, b_PRODUCT_TYPE,b_ORDER_PAYMENT,b_ORDER_SERVICE,b_ORDER_SERVICE_ADD,
		                                      b_ORDER_NOTE,b_MONEY_COLLECTION,b_item);
			DataTable returntable = new DataTable();
			// The success test needs this exact prefix, including status 200, error false and
			// message "OK", written without spaces.
			if (comname.Contains("{\"status\":200,\"error\":false,\"message\":\"OK\",\"data\":")) {
					// Example: {"status":200,"error":false,"message":"OK","data":{"code":"A1"}}
					// becomes [{"code":"A1"}} once the prefix is replaced with "[". The next
					// Replace closes it as [{"code":"A1"}].
					comname=comname.Replace("{\"status\":200,\"error\":false,\"message\":\"OK\",\"data\":","[");
					comname=comname.Replace("}}","}]");	
					returntable = (DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(comname, (typeof(DataTable)));
			} else {
				// On failure the table gets a single column named "loi" and one row whose cell
				// holds the whole reply text, so the error text is never parsed as JSON.
				returntable.Columns.Add("loi");
				returntable.Rows.Add();
				returntable.Rows[0][0]=comname;
			}
		
			return returntable;		
		}
		
		/// <summary>
		/// Creates an order with the JVT method. The reply is wrapped in brackets and deserialized,
		/// so its top-level fields become the columns of one row.
		/// </summary>
		private DataTable P_JVT_TAO_DON(string b_token, string b_eccompanyid,  string b_customerid, string b_txlogisticid,  string b_servicetype,  string b_sender_name, string b_sender_phone,  string b_sender_mobile,  string b_sender_prov,  string b_sender_city,  string b_sender_area, string b_sender_address,  string b_receiver_name, string b_receiver_phone,  string b_receiver_mobile, string b_receiver_prov, string b_receiver_city,  string b_receiver_area,  string b_receiver_address, string b_createordertime, string b_sendstarttime, string b_sendendtime, string b_itemsvalue,  string b_goodsvalue,  string b_weight, string b_remark, string b_item)
		{
			DataTable returnt = new DataTable();
			Express.snappy.norrodor func=new Express.snappy.norrodor();
			string lname = "["+func.jvt_tao_don(b_token, b_eccompanyid,  b_customerid, b_txlogisticid,  b_servicetype,  b_sender_name, b_sender_phone,  b_sender_mobile,  b_sender_prov,  b_sender_city,  b_sender_area, b_sender_address,  b_receiver_name, b_receiver_phone,  b_receiver_mobile, b_receiver_prov, b_receiver_city,  b_receiver_area,  b_receiver_address, b_createordertime, b_sendstarttime, b_sendendtime, b_itemsvalue,  b_goodsvalue,  b_weight, b_remark, b_item)+"]";
			returnt = (DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(lname, (typeof(DataTable)));
			return returnt;		
		}
		/// <summary>
		/// Pressing Enter in this date box runs P_LKE. Other keys do nothing.
		/// </summary>
		private void ngay_nh_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return) {
				P_LKE();
			}
		}
		/// <summary>
		/// Clears the form with P_MOI, then reloads the document list with P_LKE_XN.
		/// </summary>
		private void ultraButton1_Click(object sender, System.EventArgs e)
		{
			P_MOI();
			P_LKE_XN();
		}

		/// <summary>
		/// Clicking a row of the document grid makes it the current document and passes its id to
		/// CHUYEN_HANG.
		/// </summary>
		private void gr_ctu_xn_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
		{
			try {
				// b_so_id_ctu is set before CHUYEN_HANG runs, so it keeps the new id even if that
				// call throws. Any exception, such as no active row or a missing column, is caught
				// and ignored without a message.
				b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
				CHUYEN_HANG(b_so_id_ctu);
			} catch {
			} 
		}
		/// <summary>
		/// Copies the item grid into a DataTable and gives it to bang.P_DON by reference with the
		/// "xac_nhan" column. The resulting table is then rebound through ultraDataSource1, so the
		/// grid shows what P_DON left in it.
		/// </summary>
		private void btnchon_Click(object sender, System.EventArgs e)
		{
			DataTable tbl = grid2.Fdt_GRID_BANG(gr_lke);
			bang.P_DON(ref tbl, "xac_nhan");
			bang.bang_ultra(ref ultraDataSource1, tbl);
			gr_lke.DataSource = ultraDataSource1;
			gr_lke.Focus();
		}
		/// <summary>
		/// Follows the same copy, change and rebind path as the select button, but calls
		/// bang.P_BO_HANG with column "xac_nhan" and the mark "X".
		/// </summary>
		private void btn_bo_Click(object sender, System.EventArgs e)
		{
			DataTable tbl = grid2.Fdt_GRID_BANG(gr_lke);
			bang.P_BO_HANG(ref tbl, "xac_nhan", "X");
			bang.bang_ultra(ref ultraDataSource1, tbl);
			gr_lke.DataSource = ultraDataSource1;
			gr_lke.Focus();
		}
		/// <summary>
		/// Asks for Yes or No, and only on Yes deletes the current document by calling the database
		/// routine CPN_XN_DI_XOA_1 with b_so_id_ctu as its only argument.
		/// </summary>
		private void ultraButton3_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show(("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ"), "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes) {
				object[] a = new object[]{b_so_id_ctu};
				try {
					dbsql.P_GOIHAM(a, "CPN_XN_DI_XOA_1");
					// After a successful call the item grid is emptied. The list is reloaded while
					// b_so_id_ctu still holds the deleted id, and P_MOI then resets it to "0".
					ultraDataSource1.Rows.Clear();
					gr_lke.DataSource = ultraDataSource1;
					btn_moi.Focus();
					P_LKE_XN();
					P_MOI();
				} catch (System.Data.SqlClient.SqlException ex) {
					MessageBox.Show("loi: " + ex.Message);
				} catch (Exception ex) {
					MessageBox.Show("loi: " + ex.Message);
				} 
			} 
		}
		private void btn_moi_Click(object sender, System.EventArgs e)
		{
			P_MOI();
		}
		/// <summary>
		/// Resets the form to the no-document state: the id becomes "0", the document text boxes
		/// and b_ma_kh_spx are cleared, CT_MOI runs, the item grid is emptied and rebound, and
		/// focus moves to ma_dtac.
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
		
		/// <summary>
		/// Handles clicks on the item grid. b_enter is cleared on every click, even when no cell is
		/// active.
		/// </summary>
		private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
		{
			b_enter = false;
			Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
			
			if (gr_lke.ActiveCell != null) {
				int l_row = grid2.Fi_TIM_ROW(gr_lke);
				
				// The & operator evaluates both conditions. Example: for a row whose so_id text is
				// "0" while ma_dvi is "531", the condition is true.
				if ((gr_lke.Rows[l_row].Cells["so_id"].Text == "0") 
				    & (se.ma_dvi=="530" || se.ma_dvi=="531" || se.ma_dvi=="532"  || se.ma_dvi=="350" || se.ma_dvi=="351" || se.ma_dvi=="360")) {
					// CellActivation is set on the whole band's columns, not on the clicked row,
					// and is not reset here. After one such click, tinh and kluong stay editable
					// for every row.
					gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
					gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
				}
				string l_key;
				l_key = gr_lke.ActiveCell.Column.Key;
				
				// Clicking the xac_nhan cell toggles it between "" and "X". Any other value is
				// left unchanged.
				if (l_key == "xac_nhan") {
					if (gr_lke.Rows[l_row].Cells["xac_nhan"].Value.ToString() == "") {
						gr_lke.Rows[l_row].Cells["xac_nhan"].Value = "X";
					} else if (gr_lke.Rows[l_row].Cells["xac_nhan"].Value.ToString() == "X") {
						gr_lke.Rows[l_row].Cells["xac_nhan"].Value = "";
					} 
				} 
			} 
		}
		private void ngay_ht_Leave(object sender, System.EventArgs e)
		{
			P_LKE_XN();
		}
		private void ma_dtac_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}
		/// <summary>
		/// Returns the key of the grid column to edit after a bill is entered: the first checked
		/// option in this fixed order, or "" when none is checked. Example: with tinh and cod both
		/// checked, the result is "tinh".
		/// </summary>
		private string P_COT_SUA()
		{
			string returns = "";
			if (ma_kh.Checked) {
				returns = "ma_kh";
			} else if (tinh.Checked) {
				returns = "tinh";
			} else if (huyen.Checked) {
				returns = "huyen";
			} else if (cod.Checked) {
				returns = "cod";
			} else if (kluong_phat.Checked) {
				returns = "kluong_phat";
			} else if (loai_bp_phat.Checked) {
				returns = "loai_bp_phat";
			} else if (dv_bs.Checked) {
				returns = "dv_bs";
			} else if (huyen.Checked) {
				returns = "huyen";
			} else if (cuoc_phat.Checked) {
				returns = "cuoc_phat";
			} else if (cuoc_bs.Checked) {
				returns = "cuoc_bs";
			} else if (bill_dtac.Checked) {
				returns = "bill_dtac";
			} else if (dchi.Checked) {
				returns = "dchi";
			} else if (ghi_chu.Checked) {
				returns = "ghi_chu";
			} 
			return returns;
		}

		/// <summary>
		/// Handles Enter in the bill-number box. A non-empty entry is processed by BILL_CT and the
		/// box is cleared, so BILL_CT has to read so_hieu.Text before this clearing.
		/// </summary>
		private void so_hieu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return) {
				if (so_hieu.Text.Trim() != "") {
					BILL_CT();
					so_hieu.Text = "";
					// A checked bill_dtac forces b_bstt to "C" and takes the editing branch below.
					// Otherwise b_bstt keeps the value it already holds.
					if (bill_dtac.Checked) {
						b_bstt = "C";
					} 
					// When b_bstt is "K", focus returns to the box for the next bill. Either way
					// b_so_hieu_enter is set to "1" after Enter.
					if (b_bstt == "K") {
						so_hieu.Focus();
						b_so_hieu_enter = "1";
					} else {
						b_so_hieu_enter = "1";
						// Rows[0] needs at least one row in the grid. The column chosen by
						// P_COT_SUA is then put into edit mode on that first row, and an empty
						// choice sends focus back to the box.
						gr_lke.Rows[0].Activate();
						string cotsua="";
						cotsua = P_COT_SUA();
						if (cotsua != "") {
							gr_lke.ActiveRow.Cells[cotsua].Activate();
							gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
						} else {
							so_hieu.Focus();
						} 
					} 
				} else {
					// Enter on an empty box only shows this message and refocuses the box. The
					// flag is still set to "1".
					MessageBox.Show("loi:Chon tuyen phat truoc khi nhap bill:loi");
					b_so_hieu_enter = "1";
					so_hieu.Focus();
				} 
			} else {
				// Any key other than Enter sets the flag back to "0", so "1" only marks an Enter
				// that was just handled.
				b_so_hieu_enter = "0";
			} 
		}
	}
}
