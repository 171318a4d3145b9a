/*
 * Builds, reloads and confirms outgoing lists of items for a chosen delivery partner on a WinForms
 * screen. On load it fills the partner dropdown, shows the lists already confirmed for the current
 * date in gr_ctu_xn, and adjusts a template dropdown and a customer editor to the user's unit
 * code. P_LKE loads rows for a partner and date, and clicking a confirmed list reloads its lines
 * through CHUYEN_HANG; both bind gr_lke through ultraDataSource1. btn_xn_Click checks the grid
 * rows and header fields, cleans numeric text, turns the rows into XML and sends them to a stored
 * procedure, then refreshes the confirmed list. b_so_id_ctu carries the selected list id between
 * these steps, and "0" means no list is selected.
 */
using DevComponents.DotNetBar.Controls;
using Infragistics.Shared;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace transporter.Forms.KT {
	public partial class bke_di_raldavex : Cthuvien.fnhap {
		/// <summary>
		/// Working grid whose rows btn_xn_Click reads back, turns into XML and submits; P_LKE and
		/// CHUYEN_HANG both bind it to ultraDataSource1.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
		private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraButton btn_xn;
		private Infragistics.Win.Misc.UltraLabel lbl_ct;
		private Infragistics.Win.Misc.UltraButton btn_moi;
		private Infragistics.Win.Misc.UltraButton ultraButton3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Cthuvien.so tui_so;
		private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu_xn;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource3;
		private Cthuvien.ngay ngay_ht;
		private Cthuvien.nut btnchon;
		private Cthuvien.nut btn_bo;
		private System.Windows.Forms.TextBox so_hieu;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Cthuvien.nd ten_ctu;
		private Infragistics.Win.Misc.UltraButton btn_ton;
		private System.Windows.Forms.CheckBox chk_lactuyen;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Cthuvien.nd gio;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Cthuvien.ma so_id_ctu;
		private Infragistics.Win.Misc.UltraButton btn_excel;
		private Cthuvien.ngay ngay_dk_den;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Cthuvien.DR_nhapE dr_mau;
		private Infragistics.Win.Misc.UltraLabel lbl_mau;
		private System.Windows.Forms.CheckBox chk_tn;
		private Infragistics.Win.UltraWinGrid.UltraDropDown dr_den;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource4;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_kh;
		private Infragistics.Win.Misc.UltraButton btn_nh_excel;
		private Cthuvien.DR_nhapW ma_dtac;
		private Cthuvien.so kluong_bke;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong_phat;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor tinh;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor huyen;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cod;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ghi_chu;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_phat;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor dv_bs;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor loai_bp_phat;
		private Infragistics.Win.Misc.UltraLabel ten_huyen;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor bill_dtac;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor dchi;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_kh;
		private Cthuvien.DR_nhapW dR_nhapW1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor tong;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_dchi_ct;
		private System.Windows.Forms.ComboBox knoi;
		private Infragistics.Win.Misc.UltraLabel lbl_knoi;
		private Cthuvien.so phi_kn;
		private Infragistics.Win.Misc.UltraLabel lbl_phi_kn;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_vat;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private System.Windows.Forms.Timer timer1;

		public bool b_enter = true;

		/// <summary>
		/// Id of the list shown in gr_lke: CHUYEN_HANG sets it, P_LKE resets it to "0", the timer
		/// only updates the clock while it is "0", and btn_xn_Click sends it as the fourth
		/// procedure argument.
		/// </summary>
		public string b_so_id_ctu="0";
		public string b_so_id_sdbs="0";
		public string b_so_hieu_enter="0";

		public string b_loi_excel="0";
		public int b_so_cot = 17;
		public string b_bstt = "K";
		public DataTable b_dt_excel = new DataTable();

		private System.ComponentModel.IContainer components = null;

		public bke_di_raldavex() {
			InitializeComponent();
		}
		/// <summary>
		/// The confirmed-list query runs after ngay_ht is set, because P_LKE_XN filters by that
		/// date.
		/// </summary>
		private void nhan_bke_Load(object sender, EventArgs e) {
			Cthuvien.se.se_nsd k_tra = Cthuvien.se.Fse_KTRA();
			Cthuvien.form.P_KTHUOC(this, 1366, 768);
			ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
			gio.Text = DateTime.Now.ToString("HH:mm");

			DataTable dt_dt, dt_mau;
			// Partner codes come from the same list that btn_xn_Click fetches again to check the
			// chosen value.
			dt_dt = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
			ngay_dk_den.Text = DateTime.Now.AddDays(1).ToString("dd/MM/yyyy");
			ma_dtac.DataSource = dt_dt;
			ma_dtac.DisplayMember = "ten";
			ma_dtac.ValueMember = "ma";

			P_LKE_XN();
			// A blank list name is replaced with one built from the current date and time, so
			// btn_xn_Click's empty-name check does not fire by default.
			if (ten_ctu.Text.Trim() == "")
				ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");

			// Template table with value "" in row 0 and "1" in row 1; each unit-code branch below
			// only sets the display names and may add a third row with value "2".
			dt_mau = new DataTable();
			dt_mau.Columns.Add("ma", typeof(string));
			dt_mau.Columns.Add("ten", typeof(string));
			dt_mau.Rows.Add();
			dt_mau.Rows[0]["ma"] = "";
			dt_mau.Rows.Add();
			dt_mau.Rows[1]["ma"] = "1";//ĐỊnh dịnh Excel, EMS excel
			if (k_tra.ma_dvi == "630") {
				dr_mau.Visible = true;
				lbl_mau.Visible = true;
				dt_mau.Rows[0]["ten"] = "Bảng kê tuyến phát";
				dt_mau.Rows[1]["ten"] = "Bảng kê EMS";

				dr_mau.DataSource = dt_mau;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;

			}
			if (k_tra.ma_dvi == "210") {
				dr_mau.Visible = true;
				lbl_mau.Visible = true;
				dt_mau.Rows[0]["ten"] = "Bảng kê HCM";
				dt_mau.Rows[1]["ten"] = "Bảng kê tỉnh";


				dr_mau.DataSource = dt_mau;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;
			}
			// Units 500, 740 and 300 get three template entries, the other listed units get two,
			// and units not listed leave dr_mau in whatever visibility the designer set.
			if (k_tra.ma_dvi == "500") {
				dr_mau.Visible = true;
				lbl_mau.Visible = true;
				dt_mau.Rows.Add();
				dt_mau.Rows[2]["ma"] = "2";//ĐỊnh dịnh Excel, EMS excel
				dt_mau.Rows[0]["ten"] = "Bảng kê tuyến phát";
				dt_mau.Rows[1]["ten"] = "Bảng kê EMS";
				dt_mau.Rows[2]["ten"] = "Bảng kê MP";

				dr_mau.DataSource = dt_mau;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;

			}
			if (k_tra.ma_dvi == "740") {
				dr_mau.Visible = true;
				lbl_mau.Visible = true;
				dt_mau.Rows[0]["ten"] = "Bảng kê ";
				dt_mau.Rows[1]["ten"] = "Bảng kê 247";
				dt_mau.Rows.Add();
				dt_mau.Rows[2]["ten"] = "Bảng kê HCM ";
				dt_mau.Rows[2]["ma"] = "2";
				dr_mau.DataSource = dt_mau;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;
			}

			if (k_tra.ma_dvi == "741" || k_tra.ma_dvi == "460" || k_tra.ma_dvi == "743") {
				dr_mau.Visible = true;
				lbl_mau.Visible = true;
				dt_mau.Rows[0]["ten"] = "Bảng kê ";
				dt_mau.Rows[1]["ten"] = "Bảng kê 247";

				dr_mau.DataSource = dt_mau;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;
			}
			if (k_tra.ma_dvi == "300") {
				dr_mau.Visible = true;
				lbl_mau.Visible = true;
				dt_mau.Rows[0]["ten"] = "Bảng kê ";
				dt_mau.Rows[1]["ten"] = "Bảng kê 247";
				dt_mau.Rows.Add();
				dt_mau.Rows[2]["ma"] = "2";//ĐỊnh dịnh Excel, EMS excel
				dt_mau.Rows[2]["ten"] = "Bảng kê EMS";
				dr_mau.DataSource = dt_mau;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;
			}
			if (k_tra.ma_dvi == "680" || k_tra.ma_dvi == "681" || k_tra.ma_dvi == "682" || k_tra.ma_dvi == "683" || k_tra.ma_dvi == "684" || k_tra.ma_dvi == "685"
				) {
				dr_mau.Visible = true;
				lbl_mau.Visible = true;
				dt_mau.Rows[0]["ten"] = "Bảng kê ngang";
				dt_mau.Rows[1]["ten"] = "Bảng kê đứng";

				dr_mau.DataSource = dt_mau;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;

			}
			// For these units a customer dropdown is used as the editor of the ma_kh column, and
			// the column check boxes are lined up over the grid.
			if (k_tra.ma_dvi == "530" || k_tra.ma_dvi == "531" || k_tra.ma_dvi == "532" || k_tra.ma_dvi == "350"
				|| k_tra.ma_dvi == "351" || k_tra.ma_dvi == "360" || k_tra.ma_dvi == "148" || k_tra.ma_dvi == "142"
				|| k_tra.ma_dvi == "141" || k_tra.ma_dvi == "400" || k_tra.ma_dvi == "401" || k_tra.ma_dvi == "402"
				|| k_tra.ma_dvi == "150" || k_tra.ma_dvi == "340" || k_tra.ma_dvi == "220" || k_tra.ma_dvi == "660"
				|| k_tra.ma_dvi == "190") {
				chk_tn.Visible = true;
				// The shared customer table is copied, so removing rows with loai 2 or 3 and
				// stripping the columns here does not change the session table.
				DataTable dt_kh130 = Cthuvien.se.b_dt_ma_kh.Copy();
				Cthuvien.bang.P_BO_HANG(ref dt_kh130, "loai", "2");
				Cthuvien.bang.P_BO_HANG(ref dt_kh130, "loai", "3");
				Cthuvien.bang.P_BO_COT(ref dt_kh130, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "mat_khau" });
				dr_kh.DataSource = dt_kh130;
				gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh;
				// Positions are read from cells of row 0, so an empty grid throws here; the catch
				// then skips the rest of the alignment and the CT_MOI call as well.
				try {
					Rectangle rect = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
					kluong_phat.Left = rect.Left;

					rect = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
					tinh.Left = rect.Left;

					rect = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
					huyen.Left = rect.Left;

					rect = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
					cod.Left = rect.Left;

					rect = gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement().Rect;
					cuoc_phat.Left = rect.Left;

					rect = gr_lke.Rows[0].Cells["dv_bs"].GetUIElement().Rect;
					dv_bs.Left = rect.Left;

					rect = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
					cuoc_bs.Left = rect.Left;

					rect = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
					ghi_chu.Left = rect.Left;

					CT_MOI();
				} catch {
				}
			}
			// The label lists each entry as "code-name; ", for example a row with ma "01" and ten
			// "A" adds "01-A; ".
			DataTable dt_huyen = Cthuvien.se.b_dt_sp.Copy();

			ten_huyen.Text = "";
			for (int i = 0; i < dt_huyen.Rows.Count; i++)
				ten_huyen.Text += dt_huyen.Rows[i]["ma"].ToString() + "-" + dt_huyen.Rows[i]["ten"].ToString() + "; ";
		}

		/// <summary>
		/// The clock shows seconds only while no saved list is loaded; once CHUYEN_HANG sets an id
		/// the time stays as loaded.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e) {
			Cthuvien.se.se_nsd k_tra = Cthuvien.se.Fse_KTRA();
			try {
				if (b_so_id_ctu == "0")
					gio.Text = DateTime.Now.ToString("HH:mm:ss");
			} catch { }
		}

		/// <summary>
		/// The grid column is found by the check box's own Name, so each check box must have the
		/// same name as a column in band 0; unchecked makes the column read-only.
		/// </summary>
		private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr) {

			if (chk_col.Checked == false) gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			else gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
		}


		/// <summary>
		/// Resets the selected id so a later confirm is sent with "0". Any failure, for example no
		/// partner selected so Value is null, is swallowed and leaves the grid unchanged.
		/// </summary>
		private void P_LKE() {
			try {
				b_so_id_ctu = "0";
				string ma_kh = ma_dtac.Value.ToString();
				int ngay = Cthuvien.chuyen.CNG_SO(ngay_ht.Text);
				DataTable dt = Cthuvien.dbsql.Fdt_LKE(new object[] { ma_kh, ngay }, "CPN_BP_TON");
				Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt, 0);
				gr_lke.DataSource = ultraDataSource1;
			} catch {
			}
		}
		/// <summary>
		/// Passes the date as the string form from CNG_CSO, while P_LKE and btn_xn_Click use the
		/// numeric CNG_SO form.
		/// </summary>
		private void P_LKE_XN() {//bảng kê đã lập
			string ngay = Cthuvien.chuyen.CNG_CSO(ngay_ht.Text);
			DataTable dt = Cthuvien.dbsql.Fdt_LKE(new object[] { ngay }, "CPN_BP_DI_XN_LKE_1");
			gr_ctu_xn.DataSource = dt;
		}

		/// <summary>
		/// Loads a confirmed list into gr_lke with the tinh and kluong columns made read-only,
		/// copies its header values into the form fields, then calls CT_XEM.
		/// </summary>
		private void CHUYEN_HANG(string b_so_id_ct) {
			Cthuvien.se.se_nsd k_tra = Cthuvien.se.Fse_KTRA();
			gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

			b_so_id_ctu = b_so_id_ct;
			object[] vr_object = new object[] { this.b_so_id_ctu };
			string cuu = "CPN_CTU_DI_CUOC_PHAT_XN_CT";
			// Unit 210 reads the list through its own procedure variant; every other unit uses the
			// default.
			if (k_tra.ma_dvi == "210") cuu = "CPN_CTU_DI_CUOC_PHAT_XN_CT_210";

			DataTable dt = Cthuvien.dbsql.Fdt_LKE(vr_object, cuu);
			// ten_nnhan is removed before binding, so it never appears as a grid column.
			Cthuvien.bang.P_BO_COT(ref dt, "ten_nnhan");
			Cthuvien.bang.bang_ultra(ref this.ultraDataSource1, dt);
			this.gr_lke.DataSource = this.ultraDataSource1;

			// Row 0 is read outside any try, so this path needs the query to return at least one
			// row; when its tinh text is two characters long, the fee columns get a format with
			// two decimal places.
			string s_tinh = this.gr_lke.Rows[0].Cells["tinh"].Text;

			if (s_tinh.Length == 2) {
				string bp_d = "###.###.###";
				bp_d += ".##";
				gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = bp_d;
				gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = bp_d;
			}

			// The header row is looked up in the table behind gr_ctu_xn by so_id_ctu; if it is not
			// found, or the id is shorter than 14 characters, the catch leaves the header fields
			// as they were.
			DataTable dt2 = Cthuvien.grid2.Fdt_GRID_BANG(gr_ctu_xn);
			int i_vtri_dong = Cthuvien.bang.Fi_TIM_ROW(dt2, "so_id_ctu", b_so_id_ctu);
			try {
				DataRow dr = dt2.Rows[i_vtri_dong];
				Cthuvien.form.P_ROW_TEXT(this, dr, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke,knoi,phi_kn");
				// Shows only characters 8 to 13 of the id, for example "12345678ABCDEF99" gives
				// "ABCDEF".
				so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
			} catch { }
			CT_XEM();
		}
		/// <summary>
		/// The id is trimmed before the lookup, because CHUYEN_HANG matches it as text against
		/// so_id_ctu.
		/// </summary>
		private void gr_ctu_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e) {
			b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
			CHUYEN_HANG(b_so_id_ctu);
		}
		private void ngay_kh_KeyDown(object sender, KeyEventArgs e) {

		}
		/// <summary>
		/// Checks run in order and the first failure shows a message and returns, so nothing is
		/// submitted while lost-route mode is on, the partner is missing or unknown, or any row is
		/// incomplete.
		/// </summary>
		private void btn_xn_Click(object sender, EventArgs e) {
			if (chk_lactuyen.Checked) {
				MessageBox.Show("loi: che do tim lac tuyen");
				return;
			}
			Cthuvien.se.se_nsd k_tra = Cthuvien.se.Fse_KTRA();
			DataTable dt;
			DataTable dt_dt = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
			if (ma_dtac.Value == null) {
				MessageBox.Show("loi:Chọn đối tác:loi");
				ma_dtac.Focus();
				return;
			}
			// kt turns from "K" to "C" only when the chosen partner code matches a row in the
			// freshly fetched partner list.
			string kt = "K";
			for (int o = 0; o < dt_dt.Rows.Count; o++) {
				if (ma_dtac.Value.ToString() == dt_dt.Rows[o]["ma"].ToString()) {
					kt = "C";
					break;
				}
			}
			if (kt == "K") {
				MessageBox.Show("loi:Sai mã đối tác:loi");
				ma_dtac.Focus();
				return;
			}
			dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);

			for (int dong = 0; dong < dt.Rows.Count; dong++) {

				// A row without a customer code, or with a delivery weight that is empty or "0",
				// stops the whole submit.
				if (dt.Rows[dong]["ma_kh"].ToString() == "") {
					MessageBox.Show("loi:Chưa nhập mã khách hàng dòng " + (dong + 1).ToString() + ":loi");
					return;
				}
				if (dt.Rows[dong]["kluong_phat"].ToString() == "" || dt.Rows[dong]["kluong_phat"].ToString() == "0") {
					MessageBox.Show("loi:Chưa nhập khối lượng hàng dòng " + dong.ToString() + ":loi");
					return;
				}
				// Every row's tinh is overwritten with P_HOI_MA_TINH(), whatever the grid showed.
				dt.Rows[dong]["tinh"] = P_HOI_MA_TINH();
			}
			// Column names are set to lower case before the rows are cleaned and serialised.
			Cthuvien.bang.P_TENCOL_LOW(ref dt);
			for (int u = 0; u < dt.Rows.Count; u++) {
				// Thousands separators are removed and blanks become "0", so "1,250,000" is sent
				// as "1250000".
				dt.Rows[u]["cod"] = dt.Rows[u]["cod"].ToString().Replace(",", "");
				if (dt.Rows[u]["cod"].ToString().Trim() == "")
					dt.Rows[u]["cod"] = "0";

				dt.Rows[u]["ppnl"] = dt.Rows[u]["ppnl"].ToString().Replace(",", "");
				if (dt.Rows[u]["ppnl"].ToString().Trim() == "")
					dt.Rows[u]["ppnl"] = "0";

				dt.Rows[u]["tong"] = dt.Rows[u]["tong"].ToString().Replace(",", "");
				if (dt.Rows[u]["tong"].ToString().Trim() == "")
					dt.Rows[u]["tong"] = "0";
			}
			dt.TableName = "bp";
			// Blank fee and district cells become "0". kluong is rounded to a whole number, so
			// "12.6" becomes 13, and Math.Round's default rounding to even turns "12.5" into 12;
			// text that cannot be parsed is left as it is.
			for (int i = 0; i < dt.Rows.Count; i++) {
				if (dt.Rows[i]["cuoc_bs"].ToString() == "") {
					dt.Rows[i]["cuoc_bs"] = "0";
				}
				if (dt.Rows[i]["cuoc_phat"].ToString() == "") {
					dt.Rows[i]["cuoc_phat"] = "0";
				}
				if (dt.Rows[i]["huyen"].ToString() == "") {
					dt.Rows[i]["huyen"] = "0";
				}
				try {
					dt.Rows[i]["kluong"] = int.Parse(Math.Round(double.Parse(dt.Rows[i]["kluong"].ToString()), 0).ToString());
				} catch { }
				// Rows are renumbered 1 to n in grid order, whatever stt they had before.
				dt.Rows[i]["stt"] = i + 1;
			}
			// The table name "bp" is set before this call, so it is part of the XML the procedure
			// receives.
			string xml = Cthuvien.bang.bang_xml(dt);
			int ngay = Cthuvien.chuyen.CNG_SO(ngay_ht.Text);
			int ngay_den = Cthuvien.chuyen.CNG_SO(ngay_dk_den.Text);
			// A converted date equal to 30000101 is rejected: the expected arrival date only for
			// units 148, 141 and 142, and the receive date for every unit.
			if (k_tra.ma_dvi == "148" || k_tra.ma_dvi == "141"
				|| k_tra.ma_dvi == "142" ) {
				if (ngay_den == 30000101) {
					MessageBox.Show("Lỗi: chưa có ngày dự kiến đến: Lỗi");
					ngay_dk_den.Focus();
					return;
				}
			}
			if (ngay == 30000101) {
				MessageBox.Show("Lỗi: ngày nhận");
				return;
			}
			string ten_ctu = this.ten_ctu.Text.ToString();
			if (ten_ctu == "") {
				MessageBox.Show("Lỗi: Nhập tên bảng kê: Lỗi");
				this.ten_ctu.Focus();
				return;
			}
			string ma_kh = ma_dtac.Value.ToString();
			if (ma_kh == "") {
				MessageBox.Show("Lỗi: chưa chưa chọn đối tác phát: Lỗi");
				this.ma_dtac.Focus();
				return;
			}
			// An empty or non-numeric list weight is sent as 0, and a missing connection choice is
			// sent as an empty string.
			int i_kluong = 0;
			try {
				i_kluong = int.Parse(kluong_bke.Value.ToString());
			} catch {

			}
			string knoi = "";
			try {
				knoi = this.knoi.SelectedValue.ToString();
			} catch { }
			string gio = DateTime.Now.ToString("HH:mm");
			// Only vr is passed to the procedure; it sends the current time as HH:mm, not the text
			// in the gio field.
			object[] vr = new object[] { xml, ngay, ma_kh, this.b_so_id_ctu, this.ten_ctu.Text, Cthuvien.chuyen.OBJ_S(tui_so.Value), gio, ngay_den, i_kluong };

			object[] vr_sdbs = new object[] { xml, ngay, ma_kh, this.b_so_id_ctu, this.ten_ctu.Text, Cthuvien.chuyen.OBJ_S(tui_so.Value), this.gio.Text, ngay_den, i_kluong, knoi, phi_kn.Value.ToString() };
			try {


				string cuu = "CPN_KT_XN_BP_CUOC_DI_190";
				// The form is refreshed and reset only after the call returns, so a failure leaves
				// the grid rows in place for another try.
				Cthuvien.dbsql.P_GOIHAM(vr, cuu);
				P_LKE_XN();
				this.gio.Text = DateTime.Now.ToString("HH:mm");
				ultraDataSource1.Rows.Clear();
				MessageBox.Show("Xác nhận số liệu đi thành công");
				P_MOI();
			} catch (SqlException a) {
				MessageBox.Show("loi: " + a.Message);
			} catch (Exception h) {
				MessageBox.Show("loi: " + h.Message);
			};
		}
	}
}
