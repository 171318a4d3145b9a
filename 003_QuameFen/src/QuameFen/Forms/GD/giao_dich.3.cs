/*
 * Works out charges for the active shipment row of gr_lke. cuoc_chinh1 collects customer, weight,
 * province, district, service type, an international flag, sender province and entry date from the
 * row and the header controls. It asks CPN_GTRI_CUOC_CHINH_1 through P_CUOC_CHINH, writes the
 * result into the row and then calls tong_cuoc1. cuoc_bs1 prices the service codes in the row's
 * vung_sau cell through P_CUOC_DV or P_CUOC_DV_803, then adds the charges recorded in se.dv_gt and
 * the b_tem_cuoc_cod amounts. cuoc_chinh_dong repeats the main lookup for a given row index, and
 * cuoc_bs_temp fills only the service-total fields. Several rules depend on the unit code from
 * se.Fse_KTRA().
 */
using Cthuvien;
using System.Windows.Forms;
namespace QuameFen.Forms.GD {
	public partial class giao_dich : fnhap {
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_chinh;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor tinh;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor vung_sau;
		/// <summary>
		/// Rate-table picker. The main lookup reads its SelectedValue only when chk_dtac is
		/// checked, but both service lookups always read it.
		/// </summary>
		private ComboBox ma_bcuoc;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_kh;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor loai_bp;
		private MaskedTextBox ngay_nh;
		/// <summary>
		/// Currency box. "USD" sets the international flag for the main charge; any value other
		/// than "VND" sets it for service lookups.
		/// </summary>
		private kieu ma_nt;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor dthu;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor huyen;
		private TextBox so_hieu;
		private ma tinh_gui;
		private CheckBox chk_dtac;
		/// <summary>
		/// Showing "QT" while visible also sets the international flag, in cuoc_chinh1 only.
		/// </summary>
		private kieu tn_qt;
		private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
		private ToolStripStatusLabel tong_cuoc;
		/// <summary>
		/// When lenh.FQL_KTRA("khai_thac") returns "C", a value of "0" here makes cuoc_chinh1 and
		/// the service lookups drop the picked rate table.
		/// </summary>
		public string b_so_id_ctu  ;
		/// <summary>
		/// Column 2 of the main-charge result, overwritten by every successful cuoc_chinh1 or
		/// cuoc_chinh_dong; P_HOI_PPNL fills it only while it is still 0.
		/// </summary>
		public double b_phu_phi   ;
		public string b_dv;
		/// <summary>
		/// Service-charge rows kept per so_hieu; cuoc_bs1 removes a waybill's old rows and appends
		/// its new ones.
		/// </summary>
		public System.Data.DataTable b_dt_dv_cd;
		/// <summary>
		/// Cleared before a service lookup and set to "loi" only when that lookup code throws; a
		/// returned error table leaves it empty.
		/// </summary>
		public string b_loi_dv;
		/// <summary>
		/// Sums of the cuoc and cuoc_dtac columns from the latest successful service lookup.
		/// </summary>
		public double b_tem_cuoc_dv;
		public double b_tem_cuoc_dv_dtac;
		public double b_tem_cuoc_cod;
		public double b_tem_cuoc_cod_dtac;
		/// <summary>
		/// When "1", the weight cell is multiplied by 1000 before each lookup, so 2.5 becomes
		/// "2500".
		/// </summary>
		public string b_kluong_kg;
		/// <summary>
		/// Asks CPN_HOI_PPNL for the active row's surcharge and stores the first result cell in
		/// b_phu_phi only while that field is 0. An empty result or a value that int.Parse rejects
		/// is swallowed and leaves the field unchanged; a failing query shows its message.
		/// </summary>
		private void P_HOI_PPNL() {
			se.se_nsd fsn = se.Fse_KTRA();
			string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
			string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
			// For unit "190" the cell text is matched against ten_tat and replaced by the customer
			// code before querying.
			if (fsn.ma_dvi == "190") {
				ma_kh = P_HOI_MA_kh(ma_kh);
			}
			string
			huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
			string
			loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
			string gui_tu = tinh_gui.Text;
			object[] dr = { ma_kh, loai_bp, tinh, huyen, gui_tu };
			System.Data.DataTable dt = new System.Data.DataTable();
			try {
				dt = dbsql.Fdt_LKE(dr, "CPN_HOI_PPNL");
				if (b_phu_phi == 0) {
					try {
						b_phu_phi = int.Parse(dt.Rows[0][0].ToString());
					}
					catch { }
				}
			}
			catch (System.Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Prices the active row's main charge into cuoc_chinh, bang_cuoc, cuoc_phat and cuoc_hx
		/// and sets b_phu_phi. Each handled failure shows a message and returns before tong_cuoc1.
		/// </summary>
		private void cuoc_chinh1() {
			se.se_nsd fsn = se.Fse_KTRA();
			string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
			string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
			if (fsn.ma_dvi == "190") {
				ma_kh = P_HOI_MA_kh(ma_kh);
			}
			string
			kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
			if (b_kluong_kg == "1") {
				kluong = (double.Parse(kluong) * 1000).ToString();
			}
			// Unit "210" takes rows for the row's so_id from se.b_dt_sk, or from CPN_SK_XEM when
			// none are cached and so_id is above 100000. Those rows replace the cached ones for
			// that so_id; if the merge throws, the whole cache becomes a copy of them.
			if (fsn.ma_dvi == "210") {
				string cuon_so = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
				int sl_tuike = 0;
				System.Data.DataTable dt_tuike = null;
				int so_dong = -1;
				try {
					so_dong = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", cuon_so);
				}
				catch { }
				if ((so_dong >= 0)) {
					dt_tuike = bang.Fdt_LOC(se.b_dt_sk, "so_id", cuon_so);
				}
				else {
					if (double.Parse(cuon_so) > 100000) {
						try {
							object[] obj = new object[] { cuon_so };
							dt_tuike = dbsql.Fdt_LKE(obj, "CPN_SK_XEM");
						}
						catch { }
					}
				}
				try {
					bang.P_BO_HANG(ref se.b_dt_sk, "so_id", cuon_so);
					bang.P_THEM_HANG(ref se.b_dt_sk, dt_tuike);
				}
				catch {
					if (dt_tuike != null) {
						se.b_dt_sk = dt_tuike.Copy();
					}
				}
				try {
					// Sums kluong × so_luong over the matching rows; rows 500×2 and 300×1 give
					// 1300, which replaces an entered 1000. A bad number stops the sum where it
					// stands.
					for (int i = 0; (i < se.b_dt_sk.Rows.Count); i++) {
						if ((se.b_dt_sk.Rows[i]["so_id"].ToString() == cuon_so)) {
							sl_tuike = (sl_tuike + (int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString())));
						}
					}
				}
				catch { }
				if ((sl_tuike > int.Parse(kluong))) {
					kluong = sl_tuike.ToString();
				}
			}
			// qte is 1 for USD or a visible "QT", otherwise 0.
			int qte;
			if ((ma_nt.Text == "USD"))
				qte = 1;
			else
				qte = 0;
			if ((tn_qt.Text == "QT" & tn_qt.Visible))
				qte = 1;
			string
			loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
			int huyen = 0;
			try {
				// If OBJ_I throws, pricing stops before cuoc_chinh is reset, so the old charge
				// stays.
				huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
			}
			catch {
				MessageBox.Show("Lỗi: huyện không hợp lệ");
				return;
			}
			string ma_bcuoc = "";
			// A checked chk_dtac uses the picker's value, or "0" when nothing is selected (null
			// SelectedValue throws on ToString). Otherwise the row's own bang_cuoc is used.
			if (chk_dtac.Checked) {
				try {
					ma_bcuoc = this.ma_bcuoc.SelectedValue.ToString();
				}
				catch {
					ma_bcuoc = "0";
				}
			}
			else {
				ma_bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
			}
			// Under khai_thac "C" with b_so_id_ctu "0", the table is first cleared and then
			// restored from the row unless the row holds "" or "0". A row value of "0" therefore
			// ends as "". This order matters: swapping the two steps would always leave it empty.
			try {
				if (((lenh.FQL_KTRA("khai_thac") == "C") && b_so_id_ctu == "0"))
				ma_bcuoc = "";
			}
			catch { }
			if (((gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0") & (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != ""))) {
				if ((lenh.FQL_KTRA("khai_thac") == "C") && b_so_id_ctu == "0") {
					ma_bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
				}
			}
			// Reset first, so a failure below leaves 0 rather than the previous charge.
			gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
			string gui_tu = tinh_gui.Text;
			int
			ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
			try {
				// Columns used are 0 for the charge, 1 for cuoc_phat, 2 for the surcharge, 4 for
				// cuoc_hx, plus ma_nt. On failure P_CUOC_CHINH has already shown a message and
				// returns an empty table, so Rows[0] throws and the general catch shows a second
				// message.
				System.Data.DataTable dt = P_CUOC_CHINH(1, ma_kh, ma_bcuoc, loai_bp, kluong, tinh, huyen, qte, gui_tu, ngay_ht);
				// On the first grid row a VND or USD result sets ma_nt, and an empty ma_nt
				// defaults to VND.
				if (gr_lke.ActiveRow.Index == 0) {
					if (dt.Rows[0]["ma_nt"].ToString() == "VND" || dt.Rows[0]["ma_nt"].ToString() == "USD") {
						ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
					}
					if ((ma_nt.Text == "")) {
						ma_nt.Text = "VND";
					}
				}
				// Row of the active cell; stays 0 when there is no active cell.
				int kt = 0;
				try {
					kt = gr_lke.ActiveCell.Row.Index;
				}
				catch { }
				// For these units the first row sets the currency. A later row with a different
				// currency is refused and left at 0. A USD result also switches six money columns
				// to a decimal format.
				if (fsn.ma_dvi == "270" || fsn.ma_dvi == "490" || fsn.ma_dvi == "491" || fsn.ma_dvi == "320" ||
				fsn.ma_dvi == "680" || fsn.ma_dvi == "681" || fsn.ma_dvi == "682" || fsn.ma_dvi == "683" ||
				fsn.ma_dvi == "684" || fsn.ma_dvi == "685" || fsn.ma_dvi == "686" || fsn.ma_dvi == "687" ||
				fsn.ma_dvi == "688") {
					if ((kt == 0)) {
						ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
					}
					if ((kt > 0)) {
						if ((ma_nt.Text != dt.Rows[0]["ma_nt"].ToString())) {
							MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
							return;
						}
					}
					if ((dt.Rows[0]["ma_nt"].ToString() == "USD")) {
						string c = "###.###.###";
						if (fsn.ma_dvi == "231")
							c = c + ".##";
						else
							c = c + ".####";
						gr_lke.DisplayLayout.Bands[0].Columns[("cuoc_chinh")].Format = c;
						gr_lke.DisplayLayout.Bands[0].Columns[("cuoc_bs")].Format = c;
						gr_lke.DisplayLayout.Bands[0].Columns[("p_phi")].Format = c;
						gr_lke.DisplayLayout.Bands[0].Columns[("tong_cuoc")].Format = c;
						gr_lke.DisplayLayout.Bands[0].Columns[("vat")].Format = c;
						gr_lke.DisplayLayout.Bands[0].Columns[("dthu")].Format = c;
					}
				}
				// When the customer's prices include VAT, the charge is divided by 1.1 and rounded
				// to whole units, so 110000 becomes 100000.
				if ((P_HOI_GOM_VAT() == "C")) {
					gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = System.Math.Round(double.Parse(dt.Rows[0][0].ToString()) / 1.1, 0);
					gr_lke.ActiveRow.Cells["bang_cuoc"].Value = ma_bcuoc;
					gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
					gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
					b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
				}
				else {
					gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
					gr_lke.ActiveRow.Cells["bang_cuoc"].Value = ma_bcuoc;
					gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
					gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
					b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
				}
				b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
			}
			catch (System.Data.SqlClient.SqlException ex) {
				MessageBox.Show("loi: " + ex.Message);
				return;
			}
			catch (System.Exception ex) {
				MessageBox.Show("loi: " + ex.Message);
				return;
			}
			// Reached only after a successful lookup.
			tong_cuoc1();
		}
		/// <summary>
		/// Returns "C" only when CPN_HOI_GOM_VAT gives "C" in the first cell. An empty result or a
		/// failed query gives "K". It uses the raw ma_kh text without the unit-190 mapping.
		/// </summary>
		private string P_HOI_GOM_VAT() {
			string tra = "K";
			string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
			object[] dr = { ma_kh };
			System.Data.DataTable dt = new System.Data.DataTable();
			try {
				dt = dbsql.Fdt_LKE(dr, "CPN_HOI_GOM_VAT");
				if (dt.Rows.Count > 0) {
					if (dt.Rows[0][0].ToString() == "C") {
						tra = "C";
					}
				}
			}
			catch (System.Exception ex) {
				MessageBox.Show(ex.Message);
			}
			return tra;
		}
		/// <summary>
		/// Same "C"/"K" rule for a given customer code, but asks CPN_HOI_VAT.
		/// </summary>
		private string P_HOI_GOM_VAT(string b_ma_kh) {
			string tra = "K";
			object[] dr = { b_ma_kh };
			System.Data.DataTable dt = new System.Data.DataTable();
			try {
				dt = dbsql.Fdt_LKE(dr, "CPN_HOI_VAT");
				if (dt.Rows.Count > 0) {
					if (dt.Rows[0][0].ToString() == "C") {
						tra = "C";
					}
				}
			}
			catch (System.Exception ex) {
				MessageBox.Show(ex.Message);
			}
			return tra;
		}
		/// <summary>
		/// Row-index form of the main lookup, ending in tong_cuoc_dong(b_dong). It has no unit-190
		/// mapping, unit-210 weight, QT flag, currency handling or VAT division. Under khai_thac
		/// "C" it clears the rate table whatever b_so_id_ctu holds, with no restore.
		/// </summary>
		private void cuoc_chinh_dong(int b_dong) {
			string tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
			string
			ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
			string
			kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
			se.se_nsd fsn = se.Fse_KTRA();
			
			if (b_kluong_kg == "1") {
				kluong = (double.Parse(kluong) * 1000).ToString();
			}
			int qte;
			if ((ma_nt.Text == "USD"))
				qte = 1;
			else
				qte = 0;
			string
			loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
			int huyen = 0;
			try {
				huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
			}
			catch {
				MessageBox.Show("Lỗi: huyện không hợp lệ");
				return;
			}
			string ma_bcuoc = "";
			if (chk_dtac.Checked) {
				try {
					ma_bcuoc = this.ma_bcuoc.SelectedValue.ToString();
				}
				catch {
					ma_bcuoc = "0";
				}
			}
			else {
				ma_bcuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
			}
			try {
				if (lenh.FQL_KTRA("khai_thac") == "C") {
					ma_bcuoc = "";
				}
			}
			catch { }
			gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
			string gui_tu = tinh_gui.Text;
			int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
			try {
				System.Data.DataTable dt = P_CUOC_CHINH(1, ma_kh, ma_bcuoc, loai_bp, kluong, tinh, huyen, qte, gui_tu, ngay_ht);
				gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
				gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = ma_bcuoc;
				gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
				gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
				b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
			}
			catch (System.Data.SqlClient.SqlException ex) {
				MessageBox.Show("loi: " + ex.Message);
				return;
			}
			catch (System.Exception ex) {
				MessageBox.Show("loi: " + ex.Message);
				return;
			}
			tong_cuoc_dong(b_dong);
		}
		/// <summary>
		/// Finds the se.b_dt_ma_kh row whose ten_tat matches and returns its ma.
		/// </summary>
		private string P_HOI_MA_kh(string b_ten_tat) {
			int so_dong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat);
			return se.b_dt_ma_kh.Rows[so_dong]["ma"].ToString();
		}
		/// <summary>
		/// Returns the mabc column of the se.b_dt_ma_kh row whose ma matches.
		/// </summary>
		private string P_HOI_BCUOC(string b_ma_kh) {
			int so_dong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
			return se.b_dt_ma_kh.Rows[so_dong]["mabc"].ToString();
		}
		private string P_HOI_TEN_TAT(string b_ma_kh) {
			int so_dong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
			return se.b_dt_ma_kh.Rows[so_dong]["ten_tat"].ToString();
		}
		/// <summary>
		/// Sends the ten arguments in declaration order. On failure it shows the message and
		/// returns a table with no rows.
		/// </summary>
		private System.Data.DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht) {
			object[] obj = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
			System.Data.DataTable dt = new System.Data.DataTable();
			try {
				dt = dbsql.Fdt_LKE(obj, "CPN_GTRI_CUOC_CHINH_1");
			}
			catch (System.Exception ex) {
				MessageBox.Show(ex.Message);
			}
			return dt;
		}
		/// <summary>
		/// Sends eleven values to CPN_GTRI_CUOC_DV_1, starting with a fixed 2 and without
		/// b_ngay_ht. A blank b_dv makes no call and returns a table with no columns. A failure
		/// returns a one-column "loi" table holding the message, which callers detect through
		/// Columns.Count == 1.
		/// </summary>
		private System.Data.DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht) {
			object[] taosp = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
			System.Data.DataTable dt = new System.Data.DataTable();
			se.se_nsd fsn = se.Fse_KTRA();
			try {
				if ((b_dv.Trim() != "")) {
					dt = dbsql.Fdt_LKE(taosp, "CPN_GTRI_CUOC_DV_1");
				}
			}
			catch (System.Exception ex) {
				dt.Columns.Add("loi");
				dt.Rows.Add();
				dt.Rows[0][0] = ex.Message;
			}
			return dt;
		}
		/// <summary>
		/// Same as P_CUOC_DV, with b_chxa inserted before b_noi_gui and CPN_GTRI_CUOC_DV_1_803
		/// called instead.
		/// </summary>
		private System.Data.DataTable P_CUOC_DV_803(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_chxa, string b_noi_gui, int b_ngay_ht) {
			object[] taosp = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_chxa, b_noi_gui };
			System.Data.DataTable dt = new System.Data.DataTable();
			se.se_nsd fsn = se.Fse_KTRA();
			try {
				if ((b_dv.Trim() != "")) {
					dt = dbsql.Fdt_LKE(taosp, "CPN_GTRI_CUOC_DV_1_803");
				}
			}
			catch (System.Exception ex) {
				dt.Columns.Add("loi");
				dt.Rows.Add();
				dt.Rows[0][0] = ex.Message;
			}
			return dt;
		}
		/// <summary>
		/// Prices the active row's extra services into cuoc_bs and cuoc_phat_bs. Charges in
		/// se.dv_gt for the row's so_hieu are summed and their codes removed; the remaining codes
		/// go to the lookup. An unhandled exception sets cuoc_bs to 0.
		/// </summary>
		private void cuoc_bs1() {
			try {
				se.se_nsd fsn = se.Fse_KTRA();
				var _with1 = gr_lke;
				double bs = 0;
				double bs_dt = 0;
				double bs_tm = 0;
				double bs_dt_tm = 0;
				System.Data.DataTable dt = new System.Data.DataTable();
				string cac_dv = _with1.ActiveRow.Cells["vung_sau"].Text;
				string so_hieu = _with1.ActiveRow.Cells["so_hieu"].Text;
				try {
					if (se.dv_gt.Rows.Count > 0) {
						for (int i = 0; (i < se.dv_gt.Rows.Count); i++) {
							if ((se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)) {
								bs_tm = bs_tm + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
								// Each recorded code is removed as a regular-expression pattern.
								cac_dv = System.Text.RegularExpressions.Regex.Replace(cac_dv, se.dv_gt.Rows[i]["ma"].ToString(), "");
								bs_dt_tm = bs_dt_tm + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
							}
						}
						// "A,B,C" without B becomes "A,,C" and then "A,C". If nothing remains,
						// Substring throws into the empty catch and the lookup is skipped.
						cac_dv = System.Text.RegularExpressions.Regex.Replace(cac_dv, ",,", ",");
						if (cac_dv.Substring(0, 1) == ",")
							cac_dv = cac_dv.Substring(1);
					}
				}
				catch (System.Exception ex) {
				}
				if ((cac_dv.Trim() != "")) {
					string ma_bcuoc = "";
					try {
						ma_bcuoc = this.ma_bcuoc.SelectedValue.ToString();
					}
					catch { }
					try {
						if (((lenh.FQL_KTRA("khai_thac") == "C") && b_so_id_ctu == "0"))
						ma_bcuoc = "";
					}
					catch { }
					// Only commas are removed here, not underscores.
					string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
					if (b_kluong_kg == "1") {
						kluong = (double.Parse(kluong) * 1000).ToString();
					}
					string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
					if (fsn.ma_dvi == "190") {
						ma_kh = P_HOI_MA_kh(ma_kh);
					}
					string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
					// The district flag is 1 only when the cell reads exactly "1".
					int huyen = gr_lke.ActiveRow.Cells["huyen"].Text == "1" ? 1 : 0;
					int qte = 0;
					string cuoc_phat = cac_dv;
					if ((ma_nt.Text != "VND"))
						qte = 1;
					b_loi_dv = "";
					string gui_tu = tinh_gui.Text;
					int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
					try {
						if ((cuoc_phat.Trim() != "")) {
							string cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
							string ma_kh_tam = gr_lke.ActiveRow.Cells["ma_kh"].Text.Replace(",", "");
							// Unit "803" with customer RONGXIN also sends cuoc_hx; unit "631"
							// makes no lookup and keeps bs at 0.
							if ((fsn.ma_dvi == "803") && (ma_kh_tam == "RONGXIN")) {
								string cuoc_hangxa = gr_lke.ActiveRow.Cells["cuoc_hx"].Text.Replace(",", "");
								dt = P_CUOC_DV_803(2, ma_kh, ma_bcuoc, cuoc_phat, kluong, tinh, huyen, qte, "0", cuoc_chinh, cuoc_hangxa, gui_tu, ngay_ht);
							}
							else if ((fsn.ma_dvi == "631")) {
								bs = 0;
							}
							else {
								dt = P_CUOC_DV(2, ma_kh, ma_bcuoc, cuoc_phat, kluong, tinh, huyen, qte, "0", cuoc_chinh, gui_tu, ngay_ht);
							}
                            // For the one-column error table, unit "220" continues silently; every
                            // other unit shows the message and returns without updating the row.
                            if ((dt.Columns.Count == 1))
                            {
                                if (fsn.ma_dvi == "220") {
							}
							else {
                                    MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {

                                bs = bang.Fn_TIM_TONG(dt, "cuoc");
                                bs_dt = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                                b_tem_cuoc_dv = bs;
                                b_tem_cuoc_dv_dtac = bs_dt;
                                // Rows are stamped with so_hieu and kgia before the merge into
                                // b_dt_dv_cd.
                                bang.P_THEM_COL(ref dt, "so_hieu", so_hieu);
                                bang.P_THEM_COL(ref dt, "kgia", "0");

                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // Replaces this waybill's earlier rows; if the merge throws, the cache
                        // becomes a copy of this result alone.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt);
                    }
                    catch { b_dt_dv_cd = dt.Copy(); }
				}
				else
					bs = 0;
				// The COD fields are read just after tinh_cuoc_cod_tem() runs. A lookup total of
				// 20000, COD of 5000 and recorded services of 3000 give a cuoc_bs of 28000. With
				// no remaining codes, the lookup part is 0.
				tinh_cuoc_cod_tem();
				bs = (bs + b_tem_cuoc_cod) + bs_tm;
				bs_dt = (bs_dt + b_tem_cuoc_cod_dtac) + bs_dt_tm;
				_with1.ActiveRow.Cells["cuoc_bs"].Value = bs;
				_with1.ActiveRow.Cells["cuoc_phat_bs"].Value = bs_dt;
			}
			catch (System.Exception ex) {
				gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
			}
		}
		/// <summary>
		/// Runs the service lookup of cuoc_bs1 only to fill b_tem_cuoc_dv and b_tem_cuoc_dv_dtac.
		/// Both start at 0 and return to 0 on an unhandled exception. The grid, b_dt_dv_cd and the
		/// COD fields are not touched, and there are no unit branches.
		/// </summary>
		private void cuoc_bs_temp() {
			se.se_nsd fsn = se.Fse_KTRA();
			b_tem_cuoc_dv = 0;
			b_tem_cuoc_dv_dtac = 0;
			try {
				var _with1 = gr_lke;
				double bs = 0;
				double bs_dt = 0;
				double bs_tm = 0;
				double bs_dt_tm = 0;
				System.Data.DataTable dt = new System.Data.DataTable();
				string cac_dv = _with1.ActiveRow.Cells["vung_sau"].Text;
				string so_hieu = _with1.ActiveRow.Cells["so_hieu"].Text;
				try {
					if (se.dv_gt.Rows.Count > 0) {
						for (int i = 0; (i < se.dv_gt.Rows.Count); i++) {
							if ((se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)) {
								bs_tm = bs_tm + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
								cac_dv = System.Text.RegularExpressions.Regex.Replace(cac_dv, se.dv_gt.Rows[i]["ma"].ToString(), "");
								bs_dt_tm = bs_dt_tm + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
							}
						}
						cac_dv = System.Text.RegularExpressions.Regex.Replace(cac_dv, ",,", ",");
						if (cac_dv.Substring(0, 1) == ",")
							cac_dv = cac_dv.Substring(1);
					}
				}
				catch (System.Exception ex) {
				}
				if ((cac_dv.Trim() != "")) {
					string ma_bcuoc = "";
					try {
						ma_bcuoc = this.ma_bcuoc.SelectedValue.ToString();
					}
					catch { }
					try {
						if (((lenh.FQL_KTRA("khai_thac") == "C") && b_so_id_ctu == "0"))
						ma_bcuoc = "";
					}
					catch { }
					string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
					if (b_kluong_kg == "1") {
						kluong = (double.Parse(kluong) * 1000).ToString();
					}
					string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
					if (fsn.ma_dvi == "190") {
						ma_kh = P_HOI_MA_kh(ma_kh);
					}
					string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
					// The lookup uses whatever cuoc_chinh currently holds.
					string cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
					int huyen = (gr_lke.ActiveRow.Cells["huyen"].Text == "1") ? 1 : 0;
					int qte = 0;
					string cuoc_phat = cac_dv;
					if ((ma_nt.Text != "VND"))
						qte = 1;
					b_loi_dv = "";
					string gui_tu = tinh_gui.Text;
					int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
					try {
						if ((cuoc_phat.Trim() != "")) {
							dt = P_CUOC_DV(2, ma_kh, ma_bcuoc, cuoc_phat, kluong, tinh, huyen, qte, "0", cuoc_chinh, gui_tu, ngay_ht);
							// Error table: the message is shown and both fields stay 0.
							if ((dt.Columns.Count == 1)) {
								MessageBox.Show(dt.Rows[0]["loi"].ToString());
								return;
							}
							bs = bang.Fn_TIM_TONG(dt, "cuoc");
							bs_dt = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
							b_tem_cuoc_dv = bs;
							b_tem_cuoc_dv_dtac = bs_dt;
						}
					}
					catch (System.Exception ex) {
						MessageBox.Show(ex.Message);
						b_loi_dv = "loi";
						return;
					}
				}
				else
					bs = 0;
			}
			catch (System.Exception ex) {
				b_tem_cuoc_dv = 0;
				b_tem_cuoc_dv_dtac = 0;
			}
		}
	}
}
