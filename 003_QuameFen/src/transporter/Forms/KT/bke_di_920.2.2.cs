/*
 * Confirms an outgoing shipment list. P_LKE_XN fills the gr_ctu_xn list for the chosen date and
 * type. Clicking a row there loads its parcels into gr_lke through CHUYEN_HANG, and btn_xn_Click
 * validates, registers parcels with courier partners and saves. The field b_so_id_ctu carries the
 * selected list id from the click to the save call, so a list should be opened before confirming.
 * On save, gr_lke rows are copied into a DataTable, normalized, sent row by row to the partner
 * call that matches the unit and partner codes, tagged with the returned code in bill_dtac,
 * serialized with bang_xml and passed to a stored procedure chosen by unit code.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Data.SqlClient;
using System.Data;
namespace transporter.Forms.KT
{
	public partial class bke_di_920 : Cthuvien.fnhap
	{
		#region calralix thuc load du lieu kiem/ban hang
		/// <summary>
		/// Reloads the upper list grid gr_ctu_xn from stored procedure CPN_BP_DI_XN_LKE_2_1,
		/// filtered by the date in ngay_ht and the type picked in loai_tp. btn_xn_Click calls it
		/// again after a save so the list reflects the new state.
		/// </summary>
		private void P_LKE_XN()
		{
			string b_ngay=Cthuvien.chuyen.CNG_CSO(ngay_ht.Text);
			// The default of 0 stays in place if reading SelectedIndex throws. The catch below
			// swallows the exception, so the filter falls back to "0".
			int i_loai_tp=0;
			string b_loai_tp="0";
			try {
				i_loai_tp=loai_tp.SelectedIndex;
			}
			catch {}
			// Indexes 1 to 3 become the same digit as a string, and everything else becomes "0".
			// For example, no selection gives index -1, which sends "0".
			if (i_loai_tp==1) b_loai_tp="1";
			else if (i_loai_tp==2) b_loai_tp="2";
			else if (i_loai_tp==3) b_loai_tp="3";
			else b_loai_tp="0";
			DataTable dt=Cthuvien.dbsql.Fdt_LKE(new object[]{b_ngay,b_loai_tp}, "CPN_BP_DI_XN_LKE_2_1");
			// The result is copied into ultraDataSource3 before binding, so the grid reads from
			// the data source rather than from dt directly.
			Cthuvien.bang.bang_ultra_all(ref ultraDataSource3, dt, 0);
			gr_ctu_xn.DataSource=ultraDataSource3;
		}

		/// <summary>
		/// Loads the parcels of one list into gr_lke and fills the header controls from that list's
		/// row in gr_ctu_xn. It ends by calling CT_XEM.
		/// </summary>
		private void CHUYEN_HANG(string b_so_id_ct)
		{
			Cthuvien.se.se_nsd se_chon=Cthuvien.se.Fse_KTRA();
			// Weight and province columns are locked before the data is bound, so they stay
			// read-only whichever procedure supplies the rows.
			gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation=Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation=Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			// The id is stored in the form field as well, because btn_xn_Click passes b_so_id_ctu
			// to the save procedure.
			b_so_id_ctu=b_so_id_ct;
			
			object[] _obj={b_so_id_ctu};
			// The procedure depends on the unit code of the current session. Units 210 and 920
			// have their own variants, and every other unit uses the default name.
			string v_select="CPN_CTU_DI_CUOC_PHAT_XN_CT";
			if (se_chon.ma_dvi=="210" )
				v_select="CPN_CTU_DI_CUOC_PHAT_XN_CT_210";
			
			if (se_chon.ma_dvi=="920" )
				v_select="CPN_CTU_DI_CUOC_PHAT_XN_CT_920_1";
			
			DataTable dt=Cthuvien.dbsql.Fdt_LKE(_obj,v_select);
			Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt);

			gr_lke.DataSource=ultraDataSource1;
			// Row 0 is read with no row-count check, so this line expects the procedure to return
			// at least one row.
			string v_knoi=gr_lke.Rows[0].Cells["tinh"].Text;
			// A two-character value in the "tinh" cell switches the two fee columns to the format
			// "###.###.###.##".
			if (v_knoi.Length==2 ) {
				string _format="###.###.###";
				_format=_format+".##";
				gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format=_format;
				gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format=_format;
			}
			
			//load lai thong tin lke
			DataTable dt_nx=Cthuvien.grid2.Fdt_GRID_BANG(gr_ctu_xn);
			int ipos=Cthuvien.bang.Fi_TIM_ROW(dt_nx, "so_id_ctu", b_so_id_ctu);
			try
			{
				// If Fi_TIM_ROW returns a position that is not a valid row, or the id is shorter
				// than 14 characters for Substring(8,6), the exception is swallowed. The header
				// then keeps its old text and CT_XEM still runs.
				DataRow _row=dt_nx.Rows[ipos];
				Cthuvien.form.P_ROW_TEXT(this, _row, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke,knoi,phi_kn");
				// Only characters 8 to 13 of the id are shown in so_id_ctu. For example, an id of
				// 14 or more characters shows its 9th to 14th characters.
				so_id_ctu.Text=b_so_id_ct.Substring(8,6);
			}
			catch {}
			CT_XEM();
		}
		#endregion
		private void gr_ctu_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
		{
			// Reads the list id from the active row and trims it before passing it on. CHUYEN_HANG
			// assigns the same field again.
			b_so_id_ctu=gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
			CHUYEN_HANG(b_so_id_ctu);
		}

		private void ngay_kh_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
		}

		/// <summary>
		/// Confirms the parcels in gr_lke. It validates the partner, dates and name, registers each
		/// parcel with the partner service chosen by unit and partner code, and saves through a
		/// unit-specific procedure. Each rejected check shows a message and returns before anything
		/// is saved.
		/// </summary>
		private void btn_xn_Click(object sender, System.EventArgs e)
		{
			
			if (chk_lactuyen.Checked)
			{
				MessageBox.Show("loi: che do tim lac tuyen"); return;
			}
			Cthuvien.se.se_nsd se_chon=Cthuvien.se.Fse_KTRA();
			//lấy danh sách đối tác cước bưu điện
			DataTable dt_mabcuoc=Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
			// Partner choice is checked twice: first it must not be null, then its value must
			// equal some "ma" in the BP_MA_BCUOC_DT list.
			if ((object)ma_dtac.Value==null) {
						MessageBox.Show("loi:Chọn đối tác:loi");
						ma_dtac.Focus();
						return;	
					}
			// "K" means no match and "C" means a match. The loop stops at the first matching code.
			string b_co_ma="K";
			for (int i=0;i<dt_mabcuoc.Rows.Count;i++)
			{
				if (ma_dtac.Value.ToString()==dt_mabcuoc.Rows[i]["ma"].ToString())
				{
					b_co_ma="C";
					break;
				}
			}
			if (b_co_ma=="K")
			{
				MessageBox.Show("loi:Sai mã đối tác:loi");
				ma_dtac.Focus();
				return;
			}
			//kiem tra va dinh dang
			DataTable dt=Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
			// The columns are looked up by lowercase names from here on, so this call must run
			// before any dt.Rows[i]["..."] access.
			Cthuvien.bang.P_TENCOL_LOW(ref dt);
			for (int i=0;i<dt.Rows.Count;i++) {
				// Thousands separators are stripped, and blanks become "0", for cod, ppnl and
				// tong. For example, "1,250,000" becomes "1250000".
				dt.Rows[i]["cod"]=dt.Rows[i]["cod"].ToString().Replace(",","");
				if (dt.Rows[i]["cod"].ToString().Trim()=="") dt.Rows[i]["cod"]="0";
				dt.Rows[i]["ppnl"]=dt.Rows[i]["ppnl"].ToString().Replace(",","");
				if (dt.Rows[i]["ppnl"].ToString().Trim()=="") dt.Rows[i]["ppnl"]="0";
				dt.Rows[i]["tong"]=dt.Rows[i]["tong"].ToString().Replace(",","");
				if (dt.Rows[i]["tong"].ToString().Trim()=="") dt.Rows[i]["tong"]="0"; 
			}
			// The table name is set before bang_xml serializes dt further down.
			dt.TableName="bp";
			//cuoc bs, cuoc tra
			for (int i=0;i<dt.Rows.Count;i++) {
				if (dt.Rows[i]["cuoc_bs"].ToString()=="") {
					dt.Rows[i]["cuoc_bs"]="0";
				}
				if (dt.Rows[i]["cuoc_phat"].ToString()=="") {
					dt.Rows[i]["cuoc_phat"]="0";
				}
				if (dt.Rows[i]["huyen"].ToString()=="") {
					dt.Rows[i]["huyen"]="0";
				}
				try{
					// Weight is rounded to an integer. Math.Round uses banker's rounding by
					// default, so "2.5" gives 2 and "3.5" gives 4. A value that cannot be parsed
					// stays as it was.
					dt.Rows[i]["kluong"] =Int32.Parse(Math.Round(Double.Parse(dt.Rows[i]["kluong"].ToString())).ToString());}
				catch {}
				// stt is renumbered 1..n in the current grid order, whatever values it had before.
				dt.Rows[i]["stt"]=i+1;
			}
			
			// Both dates are converted to integers. A result of 30000101 stops the save, for
			// ngay_ht always and for ngay_dk_den only in units 148, 141 and 142.
			int i_date_nhan=Cthuvien.chuyen.CNG_SO(ngay_ht.Text);
			int i_ngaydukien_den=Cthuvien.chuyen.CNG_SO(ngay_dk_den.Text);
			if ((se_chon.ma_dvi=="148"||se_chon.ma_dvi=="141" || (se_chon.ma_dvi=="142"))) {
				if (i_ngaydukien_den==30000101) {
					MessageBox.Show("Lỗi: chưa có ngày dự kiến đến: Lỗi");
					ngay_dk_den.Focus();
					return;
				}
			}
			if (i_date_nhan==30000101 ) {
				MessageBox.Show("Lỗi: ngày nhận");
				return;
			}
			
			string v_ten=ten_ctu.Text.ToString();
			if (v_ten=="" ) {
				MessageBox.Show("Lỗi: Nhập tên bảng kê: Lỗi");
				ten_ctu.Focus();
				return;
			}
			string v_doitac=ma_dtac.Value.ToString();
			if (v_doitac=="" ) {
				MessageBox.Show("Lỗi: chưa chưa chọn đối tác phát: Lỗi");
				ma_dtac.Focus();
				return;
			}
			
			// If kluong_bke is empty or not an integer, the weight sent is 0.
			int kl_thuctecn=0;
			try
			{
				kl_thuctecn=Int32.Parse(kluong_bke.Value.ToString());
			}
			catch {}
			// If knoi has no selection, b_loai_kh stays empty. It is only sent through the
			// 11-parameter argument array.
			string b_loai_kh="";
			try {
				b_loai_kh=knoi.SelectedValue.ToString();
			}catch{}
			try {
				//Kiểm tra hiển thị bill của bên đối tác trước khi lưu đơn hàng
				DataTable dt_buudien=dt.Clone();
				dt_buudien.Columns.Add("loi",typeof(string));
				if ((se_chon.ma_dvi=="990" || se_chon.ma_dvi=="991" || se_chon.ma_dvi=="992" || se_chon.ma_dvi=="994"||se_chon.ma_dvi=="200"||se_chon.ma_dvi=="300"||se_chon.ma_dvi=="114"||se_chon.ma_dvi=="101")&& v_doitac =="BEST")
				{
					// The token is fetched once, on the first parcel, and reused for the rest of
					// the loop. The unit code picks which credential pair is passed to
					// P_BEST_LAY_TOKEN.
					string _token="";
					for (int i = 0; i < dt.Rows.Count; i++)
					{
						string so_hieu = dt.Rows[i]["so_hieu"].ToString();
						string so_id_zn = dt.Rows[i]["so_id"].ToString();
						string cod = dt.Rows[i]["cod"].ToString();
						string dchi = dt.Rows[i]["dchi"].ToString();
						// Only row 0 of the bill table is read. It supplies the recipient,
						// location, price and note fields for the request.
						DataTable _dt_bill = P_BILL_GOC(so_id_zn);//Lấy thông tin bill
						string v_quan_huyen = _dt_bill.Rows[0]["quan_huyen"].ToString();
						string v_calralix_xa = _dt_bill.Rows[0]["calralix_xa"].ToString();
						string v_ten_nhan =  _dt_bill.Rows[0]["ten_nhan"].ToString();
						string v_dt_nhan = _dt_bill.Rows[0]["dt_nhan"].ToString();
						string v_kgia = _dt_bill.Rows[0]["kgia"].ToString();
						string v_tinh_thanh =  _dt_bill.Rows[0]["tinh"].ToString();
						string v_ghi_chu = _dt_bill.Rows[0]["ghi_chu"].ToString();
						string v_ndung = _dt_bill.Rows[0]["san_pham"].ToString();
						if (v_ghi_chu.Trim() == "")
						{
							// An empty note is replaced by the default text "Hàng hóa" before it
							// is sent.
							v_ghi_chu = "Hàng hóa";
						}
						string v_dt_gui = _dt_bill.Rows[0]["dt_gui"].ToString();
						string v_ten_gui = _dt_bill.Rows[0]["ten_gui"].ToString();
						if (_token == "")
						{
							if (se_chon.ma_dvi == "990") _token = P_BEST_LAY_TOKEN("BEST_USER_1", "BEST_PASSWORD_1");
							if (se_chon.ma_dvi == "991") _token = P_BEST_LAY_TOKEN("BEST_USER_2", "BEST_PASSWORD_2");
							if (se_chon.ma_dvi == "994") _token = P_BEST_LAY_TOKEN("BEST_USER_3", "BEST_PASSWORD_3");
							if (se_chon.ma_dvi == "301") _token = P_BEST_LAY_TOKEN("BEST_USER_3", "BEST_PASSWORD_4");
							if (se_chon.ma_dvi == "300") _token = P_BEST_LAY_TOKEN("BEST_USER_4", "BEST_PASSWORD_4");

							if (se_chon.ma_dvi == "101" || se_chon.ma_dvi=="992") _token = P_BEST_LAY_TOKEN("BEST_USER_5", "BEST_PASSWORD_4");
						}
						DataTable dt_spham = null;
						// Each unit code sends its own fixed sender block. Only the unit whose
						// code matches calls P_BEST_TAO_DON for this parcel.
						if (se_chon.ma_dvi == "990") dt_spham = P_BEST_TAO_DON(_token, so_hieu, v_ghi_chu, cod, "1", "12490", "0", "0", "0", "0", "Đà Nẵng", "ngũ hành sơn", "hoà quý", "Địa chỉ mẫu 2", "Người gửi mẫu", "0900000002", v_tinh_thanh, v_quan_huyen , v_calralix_xa, dchi, v_ten_nhan,v_dt_nhan, v_kgia, "1");
						if (se_chon.ma_dvi == "991") dt_spham = P_BEST_TAO_DON(_token, so_hieu, v_ndung, cod, "1", "12490", "0", "0", "0", "0", "Đà Nẵng", "hải châu", "hoà cường bắc", "Địa chỉ mẫu 3", v_ten_gui, "0900000003", v_tinh_thanh, v_quan_huyen, v_calralix_xa, dchi, v_ten_nhan, v_dt_nhan, v_kgia, "2");
						if (se_chon.ma_dvi == "994") dt_spham = P_BEST_TAO_DON(_token, so_hieu, v_ghi_chu, cod, "1", "12490", "0", "0", "0", "0", "TP Hồ Chí Minh", "Bình Thạnh", "Phường 25", "Địa chỉ mẫu 4", "DORNEVIK-HCM", "0900000004", v_tinh_thanh, v_quan_huyen, v_calralix_xa, dchi, v_ten_nhan, v_dt_nhan, v_kgia, "2");
						if (se_chon.ma_dvi == "301") dt_spham = P_BEST_TAO_DON(_token, so_hieu, v_ghi_chu, cod, "1", "12490", "0", "0", "0", "0", "Bắc Giang", "Thành phố Bắc Giang", "Thọ Xương", "Địa chỉ mẫu 5", v_ten_gui, v_dt_gui, v_tinh_thanh, v_quan_huyen, v_calralix_xa, dchi, v_ten_nhan, v_dt_nhan, v_kgia, "1");
						if (se_chon.ma_dvi == "300") dt_spham = P_BEST_TAO_DON(_token, so_hieu, v_ghi_chu, cod, "1", "12490", "0", "0", "0", "0", "Hà Nội", "Hà Đông", "Phúc La", "Địa chỉ mẫu 6", v_ten_gui, v_dt_gui, v_tinh_thanh, v_quan_huyen, v_calralix_xa, dchi, v_ten_nhan, v_dt_nhan, v_kgia, "1");
						if (se_chon.ma_dvi == "101") dt_spham = P_BEST_TAO_DON(_token, so_hieu, v_ghi_chu, cod, "1", "12490", "0", "0", "0", "0", "Hải Dương", "Bình Giang", "Bình Minh", "Địa chỉ mẫu 7", v_ten_gui, v_dt_gui, v_tinh_thanh, v_quan_huyen, v_calralix_xa, dchi, v_ten_nhan, v_dt_nhan, v_kgia, "2");
						if (se_chon.ma_dvi == "992") dt_spham = P_BEST_TAO_DON(_token, so_hieu, v_ghi_chu, cod, "1", "12490", "0", "0", "0", "0", "Hải Phòng", "Hải An", "Đông Hải 1", "Địa chỉ mẫu 8", "DORNEVIK-HP", "0900000005", v_tinh_thanh, v_quan_huyen, v_calralix_xa, dchi, v_ten_nhan, v_dt_nhan, v_kgia,"2");
						//kiểm tra thành công hay thất bại
						if (dt_spham.Rows[0][0].ToString() == "1")
						{
							// On success the partner's "Code" goes into bill_dtac, and that column
							// is saved with the row.
							string vinh_Code = dt_spham.Rows[0]["Code"].ToString();
							dt.Rows[i]["bill_dtac"] = vinh_Code;
						}
						else
						{
							// A failure does not stop the loop. The parcel number and the error
							// text from column 1 are kept, and the remaining parcels are still
							// sent.
							dt_buudien.Rows.Add(new object[]{});
							int n= dt_buudien.Rows.Count-1;
							dt_buudien.Rows[n]["so_hieu"]=so_hieu;
							dt_buudien.Rows[n]["loi"]=dt_spham.Rows[0][1].ToString();
						}
					}
				}
				// For 247, JVT, NORRODOR and GHSV, a rejected parcel returns before the database
				// save. Parcels earlier in the loop have already been sent to the courier.
				if ((se_chon.ma_dvi == "770"&& v_doitac=="247"))//247 cập nhật trạng thái WFF
				{
                    string _token = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string so_hieu = dt.Rows[i]["so_hieu"].ToString();
                        string so_id_keho=dt.Rows[i]["so_id"].ToString();
                        string cod = dt.Rows[i]["cod"].ToString();
						string tinh = dt.Rows[i]["tinh"].ToString();
						string dchi = dt.Rows[i]["dchi"].ToString();

						DataTable _dt_bill = P_BILL_GOC(so_id_keho);//Lấy thông tin bill
						string v_quan_huyen = _dt_bill.Rows[0]["quan_huyen"].ToString();
						string v_calralix_xa = _dt_bill.Rows[0]["calralix_xa"].ToString();
						string v_ten_nhan = _dt_bill.Rows[0]["ten_nhan"].ToString();
						string v_dt_nhan = _dt_bill.Rows[0]["dt_nhan"].ToString();
						string v_ghi_chu = _dt_bill.Rows[0]["ghi_chu"].ToString();
						// Service type values "1" and "4" map to "DE" and "DF". Any other value is
						// sent unchanged.
						string v_loai_bp = _dt_bill.Rows[0]["loai_bp"].ToString();
                        string v_dv = _dt_bill.Rows[0]["dv"].ToString();
                        string v_bill_type = "TL";
                        if (v_loai_bp == "1") v_loai_bp = "DE";
						if (v_loai_bp == "4") v_loai_bp = "DF";
                        // The token is fetched once, on the first parcel. Any failed parcel
                        // returns right away, so bill_dtac is filled only for the parcels before
                        // it.
                        if (_token == "")
                        {
                            if (se_chon.ma_dvi == "770")
                                _token = P_247_LAY_TOKEN("API247_USER", "API247_PASSWORD");
                        }
                        DataTable dt_spham = null;
						// The sender and account values are fixed literals. Only the recipient,
						// location, note, service type, parcel number and dv come from the row and
						// the bill.
						if (se_chon.ma_dvi == "770") dt_spham = P_247_TAO_DON("4909", _token, "6230", "0900000001", v_dt_nhan, v_ten_nhan, dchi, tinh, v_quan_huyen, v_calralix_xa, "0900000001", "Hà nội", "Quận Thanh Xuân", "Phường Nhân Chính", "Địa chỉ mẫu 1", "Địa chỉ mẫu 1", "0", "0", "0", "1", v_ghi_chu, v_loai_bp,v_bill_type,"0",so_hieu,"0", v_dv);
						
						//kiểm tra thành công hay thất bại
						if (dt_spham.Rows[0][0].ToString() == "1")
						{
							string vinh_Code = dt_spham.Rows[0]["Code"].ToString();
							dt.Rows[i]["bill_dtac"] = vinh_Code;
						}
						else
						{
							MessageBox.Show("Lỗi bill: "+so_hieu); return;

						}
					}
                }
				//JVT theo bill van
				if ((v_doitac == "JVT"))
				{
					// This branch runs for partner JVT in any unit. It makes the same
					// P_247_LAY_TOKEN and P_247_TAO_DON calls as the block above.
					string _token = "";
					for (int i = 0; i < dt.Rows.Count; i++)
					{
						string so_hieu = dt.Rows[i]["so_hieu"].ToString();
						string so_id_keho = dt.Rows[i]["so_id"].ToString();
						string cod = dt.Rows[i]["cod"].ToString();
						string tinh = dt.Rows[i]["tinh"].ToString();
						string dchi = dt.Rows[i]["dchi"].ToString();
						DataTable _dt_bill = P_BILL_GOC(so_id_keho);//Lấy thông tin bill
						string v_quan_huyen = _dt_bill.Rows[0]["quan_huyen"].ToString();
						string v_calralix_xa = _dt_bill.Rows[0]["calralix_xa"].ToString();
						string v_ten_nhan = _dt_bill.Rows[0]["ten_nhan"].ToString();
						string v_dt_nhan = _dt_bill.Rows[0]["dt_nhan"].ToString();
						string v_ghi_chu = _dt_bill.Rows[0]["ghi_chu"].ToString();
						string v_loai_bp = _dt_bill.Rows[0]["loai_bp"].ToString();
						string v_dv = _dt_bill.Rows[0]["dv"].ToString();
						string v_bill_type = "TL";
						if (v_loai_bp == "1") v_loai_bp = "DE";
						if (v_loai_bp == "4") v_loai_bp = "DF";
						if (_token == "")
						{
							_token = P_247_LAY_TOKEN("API247_USER", "API247_PASSWORD");
						}
						DataTable dt_spham = P_247_TAO_DON("4909", _token, "6230", "0900000001", v_dt_nhan, v_ten_nhan, dchi, tinh, v_quan_huyen, v_calralix_xa, "0900000001", "Hà nội", "Quận Thanh Xuân", "Phường Nhân Chính", "Địa chỉ mẫu 1", "Địa chỉ mẫu 1", "0", "0", "0", "1", v_ghi_chu, v_loai_bp, v_bill_type, "0", so_hieu, "0", v_dv);
						
						//kiểm tra thành công hay thất bại
						if (dt_spham.Rows[0][0].ToString() == "1")
						{
							string vinh_Code = dt_spham.Rows[0]["Code"].ToString();
							dt.Rows[i]["bill_dtac"] = vinh_Code;
						}
						else
						{
							MessageBox.Show("Lỗi bill: "+so_hieu); return;
						}
					}
				}
				if (se_chon.ma_dvi == "234" && v_doitac== "NORRODOR") {
					
					string _token = "";
					// The token is a fixed string chosen by unit code, not fetched. This branch is
					// entered only when the unit is 234.
					if (se_chon.ma_dvi == "234") _token = "NORRODOR_TOKEN_1";
					if (se_chon.ma_dvi == "430") _token = "NORRODOR_TOKEN_2";
					for (int i = 0; i < dt.Rows.Count; i++)
					{
						string so_hieu = dt.Rows[i]["so_hieu"].ToString();
						string so_id_keho = dt.Rows[i]["so_id"].ToString();
						string cod = dt.Rows[i]["cod"].ToString();
						string dchi = dt.Rows[i]["dchi"].ToString();
						double klg_gui = 0;
						// The weight entered in the grid, kluong_phat, overrides the bill weight
						// when it is nonzero. If it is empty or cannot be parsed, klg_gui stays 0
						// and the bill's kluong is used.
						try { klg_gui = double.Parse(dt.Rows[i]["kluong_phat"].ToString()); } catch { }
						// The DataSet holds the bill in table 0 and its item lines in table 1.
						// P_BILL_GOC_01 returns null if the query throws.
						DataSet _dt_bill_ = P_BILL_GOC_01(so_id_keho, "NORRODOR");//Lấy thông tin bill
						DataTable _dt_bill = _dt_bill_.Tables[0];
						DataTable _dt_item = _dt_bill_.Tables[1];
						string vTinh = _dt_bill.Rows[0]["tinh"].ToString();
						// The service code is "LCOD" unless the unit and bill province pair
						// matches, which switches it to "PHS".
						string v_service_code = "LCOD";
						if (se_chon.ma_dvi == "234" & vTinh == "1") v_service_code = "PHS";
						if (se_chon.ma_dvi == "430" & vTinh == "51") v_service_code = "PHS";
						string v_quan_huyen = _dt_bill.Rows[0]["quan_huyen"].ToString();
						string v_calralix_xa = _dt_bill.Rows[0]["calralix_xa"].ToString();
						string v_ten_nhan = _dt_bill.Rows[0]["ten_nhan"].ToString();
						string v_dt_nhan = _dt_bill.Rows[0]["dt_nhan"].ToString();
						string v_ghi_chu = _dt_bill.Rows[0]["ghi_chu"].ToString();
						string v_khoiluong = _dt_bill.Rows[0]["so_kien"].ToString();
						string v_dt_gui = _dt_bill.Rows[0]["dt_gui"].ToString();
						string v_ten_gui= _dt_bill.Rows[0]["ten_gui"].ToString();
						string v_now_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
						string v_kgia = _dt_bill.Rows[0]["kgia"].ToString();
						double klg_thuc = 0;
						_dt_item.TableName = "items";
						// The item table is serialized with Newtonsoft.Json and wrapped in a text
						// object under the key 'items'.
						string j_item = " { 'items':" +Newtonsoft.Json.JsonConvert.SerializeObject(_dt_item)+"}";
						try { klg_thuc = double.Parse(_dt_bill.Rows[0]["kluong"].ToString()); }catch { }
						// For example, kluong_phat "1.2" with a bill kluong of "0.8" sends 1.2,
						// and an empty kluong_phat sends 0.8.
						if (klg_gui != 0) klg_thuc = klg_gui;
						DataTable dt_spham = null;
						if (se_chon.ma_dvi == "234")
							dt_spham = P_NORRODOR_TAO_DON(_token, so_hieu, "0", v_ten_gui, "Địa chỉ mẫu 9",  v_dt_gui, "sender@mail.example", "192", "8", "1", v_ten_nhan, dchi, v_dt_nhan, "", v_calralix_xa, v_quan_huyen, v_ghi_chu, "", v_khoiluong, v_kgia, klg_thuc.ToString(), "HH", "3", v_service_code, "", "", cod, j_item);
						if (se_chon.ma_dvi == "430")
							dt_spham = P_NORRODOR_TAO_DON(_token, so_hieu, "0", v_ten_gui, "Địa chỉ mẫu 10", v_dt_gui, "sender@mail.example", "9948", "579", "51", v_ten_nhan, dchi, v_dt_nhan, "", v_calralix_xa, v_quan_huyen, v_ghi_chu, "", v_khoiluong, v_kgia, klg_thuc.ToString(), "HH", "3", v_service_code, "", "", cod, j_item);
						//kiểm tra thành công hay thất bại
						if (dt_spham.Columns.Count>1)
						{
							string vinh_Code = dt_spham.Rows[0]["ORDER_NUMBER"].ToString();
							dt.Rows[i]["bill_dtac"] = vinh_Code;
						}
						else
						{
							string v_loi = dt_spham.Rows[0]["loi"].ToString();
							MessageBox.Show("Lỗi bill: "+so_hieu+" "+v_loi); return;
						}
					}
				}
				//gọi đối tác Giao hàng sài gòn HCM 
				if ((v_doitac=="GHSV" && se_chon.ma_dvi=="991"))
				{
					for (int i = 0; i < dt.Rows.Count; i++)
					{
						string so_hieu = dt.Rows[i]["so_hieu"].ToString();
						string so_id_keho = dt.Rows[i]["so_id"].ToString();
						string cod = dt.Rows[i]["cod"].ToString();
						string dchi = dt.Rows[i]["dchi"].ToString();
						double klg_gui=0;
						// Weight is chosen as in the branch above: a nonzero kluong_phat from the
						// grid replaces the bill's kluong.
						try{klg_gui = double.Parse(dt.Rows[i]["kluong_phat"].ToString());}catch{}
						DataSet _dt_bill_ = P_BILL_GOC_01(so_id_keho, "GHSV");//Lấy thông tin bill
						DataTable _dt_bill = _dt_bill_.Tables[0];
						DataTable _dt_item = _dt_bill_.Tables[1];
						string vTinh = _dt_bill.Rows[0]["tinh"].ToString();
						string v_quan_huyen = _dt_bill.Rows[0]["quan_huyen"].ToString();
						string v_calralix_xa = _dt_bill.Rows[0]["calralix_xa"].ToString();
						string v_ten_nhan = _dt_bill.Rows[0]["ten_nhan"].ToString();
						string v_dt_nhan = _dt_bill.Rows[0]["dt_nhan"].ToString();
						string v_ghi_chu = _dt_bill.Rows[0]["ghi_chu"].ToString();
						string v_dt_gui = _dt_bill.Rows[0]["dt_gui"].ToString();
						string v_ten_gui = _dt_bill.Rows[0]["ten_gui"].ToString();
						string v_now_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
						string v_kgia = _dt_bill.Rows[0]["kgia"].ToString();
						double klg_thuc = 0;
						_dt_item.TableName = "items";
						string j_item = " { 'items':" + Newtonsoft.Json.JsonConvert.SerializeObject(_dt_item) + "}";
						try { klg_thuc = double.Parse(_dt_bill.Rows[0]["kluong"].ToString()); } catch { }
						if (klg_gui != 0) klg_thuc = klg_gui;
						DataTable dt_spham = null;

						// The token and the first three arguments are fixed literals. Weight, COD,
						// address, recipient, price and note come from the row and the bill.
						dt_spham = P_GHSV_TAO_DON("GHSV_TOKEN", "540", "Hàng", klg_thuc.ToString(), cod, so_hieu, vTinh, v_quan_huyen, v_calralix_xa, dchi, v_ten_nhan, v_dt_nhan, v_kgia, v_ghi_chu);

						//kiểm tra thành công hay thất bại
						if (dt_spham.Columns.Count > 5)
						{
							string vinh_Code = dt_spham.Rows[0]["required_code"].ToString();
							dt.Rows[i]["bill_dtac"] = vinh_Code;
						}
						else
						{
							string v_loi = dt_spham.Rows[0]["msg"].ToString();
							MessageBox.Show("Lỗi bill: " + so_hieu + " " + v_loi); return;
						}
					}
				}
				//Xoá các hàng không thêm đc bill
				if (dt_buudien.Rows.Count>0) {
					for (int i=0;i<dt_buudien.Rows.Count;i++)
					{
						string v_lo = dt_buudien.Rows[i]["so_hieu"].ToString();
						// Each parcel rejected in the first partner branch is dropped from dt by
						// so_hieu, so only accepted parcels reach the save.
						Cthuvien.bang.P_BO_HANG(ref dt, "so_hieu", v_lo);
					}
				}
				
				string _nd=Cthuvien.bang.bang_xml(dt);
				// The two argument arrays share their first nine values. _obj_yht adds the
				// customer type and phi_kn, and both arrays are built before the procedure is
				// picked.
				object[] _obj={_nd, i_date_nhan, v_doitac, b_so_id_ctu, ten_ctu.Text, Cthuvien.chuyen.OBJ_S(tui_so.Value), 
									gio.Text, i_ngaydukien_den,kl_thuctecn};
				
				object[] _obj_yht={_nd, i_date_nhan, v_doitac, b_so_id_ctu, ten_ctu.Text, Cthuvien.chuyen.OBJ_S(tui_so.Value), 
									gio.Text, i_ngaydukien_den,kl_thuctecn, b_loai_kh,phi_kn.Value.ToString()};
				// Later assignments override earlier ones. Units 320 and 590 get their own
				// procedure, units 320, 590, 750 and 751 use the 11-value array, and all others
				// use the 9-value array.
				string v_select="CPN_KT_XN_BP_CUOC_DI_1";
				if ((se_chon.ma_dvi=="740" || se_chon.ma_dvi=="741") || (se_chon.ma_dvi=="743"))
					v_select="CPN_KT_XN_BP_CUOC_DI_740";
				if (se_chon.ma_dvi=="210")
					v_select="CPN_KT_XN_BP_CUOC_DI_210";
				if (se_chon.ma_dvi=="750" || se_chon.ma_dvi=="751")
					v_select="CPN_KT_XN_BP_CUOC_DI_750_1";
				
				if (se_chon.ma_dvi=="920")
					v_select="CPN_KT_XN_BP_CUOC_DI_920_1";
				if (se_chon.ma_dvi=="320" || se_chon.ma_dvi=="590")
				{
					v_select="CPN_KT_XN_BP_CUOC_DI_2";
					Cthuvien.dbsql.P_GOIHAM(_obj_yht, v_select);
				}
				else if (se_chon.ma_dvi=="750" || se_chon.ma_dvi=="751")
					Cthuvien.dbsql.P_GOIHAM(_obj_yht, v_select);
				else
					Cthuvien.dbsql.P_GOIHAM(_obj, v_select);

				if ((se_chon.ma_dvi=="430" || se_chon.ma_dvi=="650" ))
				{	
					string _trang_thai = "Chuyển tiếp";
					string _ngay_ht = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
					string _buu_cuc = "THN Hà nội";
					if (se_chon.ma_dvi == "650")//Snappy nhập trạng thái logs kèm
					{
						// For unit 650, after the save, each row whose ma_kh matches the checked
						// customer code (case-insensitive) gets a tracking entry through
						// P_LO_TRINH. The entry uses the fixed status, a step of "3", the current
						// time and a fixed office name.
						for (int i = 0; i < dt.Rows.Count; i++)
						{
							if (dt.Rows[i]["ma_kh"].ToString().ToUpper() == "SNAPPY")
							{
								string _so_hieu = dt.Rows[i]["so_hieu"].ToString();
								string _so_id = dt.Rows[i]["so_id"].ToString();
								string _kq_logs = P_LO_TRINH(_so_hieu, _trang_thai, "3", _ngay_ht, _buu_cuc, _so_id);
							}
						}
					}
				}
				
				// After the save the upper list is reloaded, the parcel grid's data source is
				// emptied, and success is reported before any rejected parcels are listed.
				P_LKE_XN();
				ultraDataSource1.Rows.Clear();
				MessageBox.Show("Xác nhận số liệu đi thành công");
				if (dt_buudien.Rows.Count>0) {
					string _lo="";
					for (int i=0;i<dt_buudien.Rows.Count;i++)
					{
						// Entries are joined as "number-error" with nothing between them. For
						// example, failures A1 "x" and B2 "y" show as "A1-xB2-y".
						_lo=_lo+dt_buudien.Rows[i]["so_hieu"].ToString();/* Lỗi msg*/
						_lo=_lo+"-"+dt_buudien.Rows[i]["loi"].ToString();
					}
					MessageBox.Show("Bill lỗi: "+_lo);
				}
				
				P_MOI();
			}
			catch(SqlException ex) {
				MessageBox.Show("loi: "+ex.Message);
			}
			catch (Exception e_){
				MessageBox.Show("loi: "+e_.Message);
				
			}
		}
		/// <summary>
		/// Fetches a bill and its item lines for one parcel and partner code through CPN_DT_BP. Any
		/// exception is swallowed and null is returned, and callers read Tables[0] and Tables[1]
		/// without a null check.
		/// </summary>
		private DataSet P_BILL_GOC_01(string b_so_id, string b_ma_dtac)
		{
			DataSet dt = null;
			try
			{
				object[] o_param = new object[2];
				o_param[0] = b_so_id;
				o_param[1] = b_ma_dtac;
				dt = Cthuvien.dbsql.Fds_LKE(o_param, "CPN_DT_BP");
				
			
			}catch { }
			return dt;
		}
		/// <summary>
		/// Creates a new Express.snappy.norrodor on each call and returns the string from
		/// snappy_lo_trinh unchanged. btn_xn_Click calls it once per matching row.
		/// </summary>
		private string P_LO_TRINH(string b_so_bill,string b_trang_thai, string b_stt,string b_ngay_ht, string b_buu_cuc,string b_so_id)
		{
			Express.snappy.norrodor vv = new Express.snappy.norrodor();
			string k = vv.snappy_lo_trinh(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc, b_so_id);
			return k;
		}
	}
}
