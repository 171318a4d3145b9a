/*
 * Prepares the outgoing delivery list screen. On load it fills in the date, time and next-day
 * date, and caches the partner table in b_dt_bcuoc. It then fills the partner drop-down from a
 * copy of that table filtered by route type. Layout choices, customer and destination lists and
 * connection options are built from the session's ma_dvi. P_LKE loads the shipments still waiting
 * for the chosen partner and date into gr_lke, and resets b_so_id_ctu to "0", which lets the timer
 * keep the time field running. Most database and UI steps swallow exceptions, so a failed step
 * leaves the controls unchanged instead of closing the form.
 */
using Cthuvien;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace transporter.Forms.KT
{
	public partial class bke_di_239 : fnhap
	{
		/// <summary>
		/// Read only by code outside this file.
		/// </summary>
		public bool b_enter = true;

		/// <summary>
		/// Set to "740" in two places during load. The first comes from the kieu_740 setting and
		/// decides whether the customer block runs. The second comes at the very end, so it affects
		/// only later handlers.
		/// </summary>
		public string b_kieu_cty = "";

		/// <summary>
		/// "0" means no list is being worked on. In that state timer1_Tick keeps refreshing the
		/// time field, and P_LKE puts the field back into that state.
		/// </summary>
		public string b_so_id_ctu = "0";

		public string b_so_id_sdbs = "0";

		public string b_so_hieu_enter = "0";

		public string b_loi_excel = "0";

		public int b_so_cot = 17;

		public string b_bstt = "K";

		public string b_ma_kh_spx = "";

		public int b_act_dong = -1;

		public DataTable b_dt_excel = new DataTable();

		/// <summary>
		/// Full partner table loaded once in nhan_bke_Load. P_TUYEN_PHAT filters a copy of it on
		/// each call, so it must be filled before that method first runs.
		/// </summary>
		public DataTable b_dt_bcuoc = new DataTable();

		private UltraGrid gr_lke;

		private UltraDataSource ultraDataSource1;

		private UltraGrid gr_ctu;

		private UltraDataSource ultraDataSource2;

		private UltraLabel ultraLabel1;

		private UltraButton btn_xn;

		private UltraLabel lbl_ct;

		private UltraButton btn_moi;

		private UltraButton ultraButton3;

		private UltraLabel ultraLabel5;

		private so tui_so;

		private UltraGrid gr_ctu_xn;

		private UltraDataSource ultraDataSource3;

		private ngay ngay_ht;

		private nut btnchon;

		private nut btn_bo;

		private System.Windows.Forms.TextBox so_hieu;

		private UltraLabel ultraLabel3;

		private UltraLabel ultraLabel7;

		private nd ten_ctu;

		private UltraButton btn_ton;

		private System.Windows.Forms.CheckBox chk_lactuyen;

		private UltraLabel ultraLabel2;

		private nd gio;

		private UltraLabel ultraLabel4;

		private ma so_id_ctu;

		private UltraButton btn_excel;

		private ngay ngay_dk_den;

		private DR_nhapE dr_mau;

		private UltraLabel lbl_mau;

		private System.Windows.Forms.CheckBox chk_tn;

		private UltraDropDown dr_den;

		private UltraDataSource ultraDataSource4;

		private UltraComboEditor dr_kh;

		private UltraButton btn_nh_excel;

		private DR_nhapW ma_dtac;

		private so kluong_bke;

		private UltraLabel ultraLabel8;

		private UltraCheckEditor kluong_phat;

		private UltraCheckEditor tinh;

		private UltraCheckEditor huyen;

		private UltraCheckEditor cod;

		private UltraCheckEditor ghi_chu;

		private UltraCheckEditor cuoc_phat;

		private UltraCheckEditor dv_bs;

		private UltraCheckEditor cuoc_bs;

		private UltraCheckEditor loai_bp_phat;

		private UltraLabel ten_huyen;

		private UltraCheckEditor bill_dtac;

		private UltraCheckEditor dchi;

		private UltraCheckEditor ma_kh;

		private DR_nhapW dR_nhapW1;

		private UltraCheckEditor tong;

		private UltraComboEditor dr_dchi_ct;

		private System.Windows.Forms.ComboBox knoi;

		private UltraLabel lbl_knoi;

		private so phi_kn;

		private UltraLabel lbl_phi_kn;

		private UltraCheckEditor chk_vat;

		private UltraButton ultraButton1;

		private UltraComboEditor ultraComboEditor1;

		private DR_nhapE loai_tp;

		private UltraButton ultraButton2;

		private System.Windows.Forms.Timer timer1;

		private System.Windows.Forms.TextBox txtma_bke;

		private UltraLabel ultraLabel9;

		private System.ComponentModel.IContainer components = null;

		public bke_di_239()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs once when the form opens. The order matters: b_dt_bcuoc is loaded before
		/// P_TUYEN_PHAT binds ma_dtac, and ma_dtac must be bound before ten_ctu can take the
		/// partner's name.
		/// </summary>
		private void nhan_bke_Load(object sender, EventArgs e)
		{
			se.se_nsd b_nsd = se.Fse_KTRA();
			form.P_KTHUOC(this, 1366f, 768f);
			ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
			gio.Text = DateTime.Now.ToString("HH:mm:ss");
			// The expected arrival date defaults to the day after today, formatted the same way as
			// ngay_ht.
			ngay_dk_den.Text = DateTime.Now.AddDays(1.0).ToString("dd/MM/yyyy");
			if (lenh.FQL_KTRA("kieu_740") == "C")
			{
				b_kieu_cty = "740";
			}
			// Selecting index 0 first means the P_TUYEN_PHAT call below makes no filtering calls
			// and binds every partner row.
			loai_tp.SelectedIndex = 0;
			b_dt_bcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
			P_TUYEN_PHAT();
			P_LKE_XN();
			// Only fills ten_ctu if it is still blank. The partner's name is upper-cased, and any
			// error, such as having no selected row, is ignored.
			if (ten_ctu.Text.Trim() == "")
			{
				try
				{
					ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
				}
				catch
				{
				}
			}
			// One shared layout table is used by all the ma_dvi blocks below. It starts with two
			// rows whose ma values are "" and "1"; the blocks rename these and may add rows "2",
			// "3" and "4". Each ma_dvi value appears in only one block, so at most one block
			// rebinds dr_mau. If none matches, dr_mau gets no DataSource here.
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("ma", typeof(string));
			dataTable.Columns.Add("ten", typeof(string));
			dataTable.Rows.Add();
			dataTable.Rows[0]["ma"] = "";
			dataTable.Rows.Add();
			dataTable.Rows[1]["ma"] = "1";
			if (b_nsd.ma_dvi == "630")
			{
				dr_mau.Visible = true;
				lbl_mau.Visible = true;
				dataTable.Rows[0]["ten"] = "Bảng kê tuyến phát";
				dataTable.Rows[1]["ten"] = "Bảng kê EMS";
				dr_mau.DataSource = dataTable;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;
			}
			if (b_nsd.ma_dvi == "210")
			{
				dr_mau.Visible = true;
				lbl_mau.Visible = true;
				dataTable.Rows[0]["ten"] = "Bảng kê HCM";
				dataTable.Rows[1]["ten"] = "Bảng kê tỉnh";
				dataTable.Rows.Add();
				dataTable.Rows[2]["ma"] = "2";
				dataTable.Rows[2]["ten"] = "Bảng kê Bill Đ.tác";
				dr_mau.DataSource = dataTable;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;
			}
			if (b_nsd.ma_dvi == "500")
			{
				dr_mau.Visible = true;
				lbl_mau.Visible = true;
				// Row 2 is added before the names are set because this block writes the names for
				// rows 0 to 2 together.
				dataTable.Rows.Add();
				dataTable.Rows[2]["ma"] = "2";
				dataTable.Rows[0]["ten"] = "Bảng kê tuyến phát";
				dataTable.Rows[1]["ten"] = "Bảng kê EMS";
				dataTable.Rows[2]["ten"] = "Bảng kê MP";
				dataTable.Rows.Add();
				dataTable.Rows[3]["ma"] = "3";
				dataTable.Rows[3]["ten"] = "Bảng kê 247";
				dataTable.Rows.Add();
				dataTable.Rows[4]["ma"] = "4";
				dataTable.Rows[4]["ten"] = "Bảng kê AZ";
				dr_mau.DataSource = dataTable;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;
			}
			if (b_nsd.ma_dvi == "740")
			{
				dr_mau.Visible = true;
				lbl_mau.Visible = true;
				dataTable.Rows[0]["ten"] = "Bảng kê ";
				dataTable.Rows[1]["ten"] = "Bảng kê 247";
				dataTable.Rows.Add();
				dataTable.Rows[2]["ten"] = "Bảng kê HCM ";
				dataTable.Rows[2]["ma"] = "2";
				dr_mau.DataSource = dataTable;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;
			}
			if (b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "745" || b_nsd.ma_dvi == "746")
			{
				dr_mau.Visible = true;
				lbl_mau.Visible = true;
				dataTable.Rows[0]["ten"] = "Bảng kê ";
				dataTable.Rows[1]["ten"] = "Bảng kê 247";
				dr_mau.DataSource = dataTable;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;
			}
			if (b_nsd.ma_dvi == "300")
			{
				dr_mau.Visible = true;
				lbl_mau.Visible = true;
				dataTable.Rows[0]["ten"] = "Bảng kê ";
				dataTable.Rows[1]["ten"] = "Bảng kê 247";
				dataTable.Rows.Add();
				dataTable.Rows[2]["ma"] = "2";
				dataTable.Rows[2]["ten"] = "Bảng kê EMS";
				dr_mau.DataSource = dataTable;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;
			}
			if (b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685")
			{
				dr_mau.Visible = true;
				lbl_mau.Visible = true;
				dataTable.Rows[0]["ten"] = "Bảng kê ngang";
				dataTable.Rows[1]["ten"] = "Bảng kê đứng";
				dr_mau.DataSource = dataTable;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;
			}
			if (b_nsd.ma_dvi == "170")
			{
				dr_mau.Visible = true;
				lbl_mau.Visible = true;
				dataTable.Rows[0]["ten"] = "Bảng kê chung";
				dataTable.Rows[1]["ten"] = "Bảng kê EMS";
				dataTable.Rows.Add();
				dataTable.Rows[2]["ma"] = "2";
				dataTable.Rows[2]["ten"] = "Bảng kê HCM";
				dataTable.Rows.Add();
				dataTable.Rows[3]["ma"] = "3";
				dataTable.Rows[3]["ten"] = "Bảng kê EMS HNI";
				dr_mau.DataSource = dataTable;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;
			}
			if (b_nsd.ma_dvi == "710")
			{
				dr_mau.Visible = true;
				lbl_mau.Visible = true;
				dataTable.Rows[0]["ten"] = "Bảng kê HNI";
				dataTable.Rows[1]["ten"] = "Bảng kê Không gian";
				dataTable.Rows.Add();
				dataTable.Rows[2]["ma"] = "2";
				dataTable.Rows[2]["ten"] = "Bảng kê EMS";
				dr_mau.DataSource = dataTable;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;
			}
			if (b_nsd.ma_dvi == "780")
			{
				dr_mau.Visible = true;
				lbl_mau.Visible = true;
				dataTable.Rows[0]["ten"] = "Bảng kê tuyến phát";
				dataTable.Rows[1]["ten"] = "Bảng kê RALDAVEX";
				dataTable.Rows.Add();
				dataTable.Rows[2]["ma"] = "2";
				dataTable.Rows[2]["ten"] = "Bảng kê chia tuyến";
				dataTable.Rows.Add();
				dataTable.Rows[3]["ma"] = "3";
				dataTable.Rows[3]["ten"] = "Bảng kê hải phòng";
				dr_mau.DataSource = dataTable;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;
			}
			if (b_nsd.ma_dvi == "840" || b_nsd.ma_dvi == "841" || b_nsd.ma_dvi == "842")
			{
				dr_mau.Visible = true;
				lbl_mau.Visible = true;
				dataTable.Rows[0]["ten"] = "Bảng kê";
				dataTable.Rows[1]["ten"] = "Bảng kê bill đối tác";
				dr_mau.DataSource = dataTable;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;
			}
			// Unlike the other blocks, this one and the next show dr_mau but do not change
			// lbl_mau.
			if (b_nsd.ma_dvi == "970")
			{
				dr_mau.Visible = true;
				dataTable.Rows[0]["ten"] = "Bảng kê EMS";
				dataTable.Rows[1]["ten"] = "Bảng kê Raldavex";
				dr_mau.DataSource = dataTable;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;
			}
			if (b_nsd.ma_dvi == "971")
			{
				dr_mau.Visible = true;
				dataTable.Rows[0]["ten"] = "Bảng kê EMS";
				dataTable.Rows[1]["ten"] = "Bảng kê chung";
				dr_mau.DataSource = dataTable;
				dr_mau.DisplayMember = "ten";
				dr_mau.ValueMember = "ma";
				dr_mau.SelectedIndex = 0;
			}
			// This block also runs for any ma_dvi when the kieu_740 setting made b_kieu_cty "740"
			// above. It does not use the longer ma_dvi list at the end of this method.
			if (b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "532" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "142" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "402" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "220" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "643" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651" || b_kieu_cty == "740")
			{
				chk_tn.Visible = true;
				// Works on a copy, so the row and column calls below do not touch se.b_dt_ma_kh.
				DataTable dataTable2 = se.b_dt_ma_kh.Copy();
				// Passes loai values 2 and 3 to bang.P_BO_HANG, then trims the 32 listed columns
				// from the copy before it feeds dr_kh.
				bang.P_BO_HANG(ref dataTable2, "loai", "2");
				bang.P_BO_HANG(ref dataTable2, "loai", "3");
				bang.P_BO_COT(ref dataTable2, new string[32]
				{
					"ma_dvi",
					"dchi",
					"mst",
					"so_dt",
					"cmt",
					"ma_nh",
					"tk_nh",
					"ck",
					"ma_ct",
					"hoahong",
					"ten_npt",
					"bang_cuoc",
					"mabc",
					"giaonhan",
					"loai",
					"nnhan_hcm",
					"dchi_hcm",
					"dthoai_hcm",
					"nnhan_dng",
					"dchi_dng",
					"dthoai_dng",
					"lien_he",
					"kvuc",
					"ten_e",
					"ten_tat",
					"cong_no",
					"dchi_lh",
					"mat_khau",
					"di_dong",
					"dien_thoai",
					"email",
					"bhoat_dong"
				});
				DataTable dataTable3 = dataTable2.Copy();
				// This branch is reachable only through b_kieu_cty. For these two ma_dvi values
				// the code becomes "ma--ten", so "A1" with the name "B" becomes "A1--B".
				if (b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "851")
				{
					for (int i = 0; i < dataTable3.Rows.Count; i++)
					{
						dataTable3.Rows[i]["ma"] = dataTable3.Rows[i]["ma"].ToString() + "--" + dataTable3.Rows[i]["ten"].ToString();
					}
				}
				dr_kh.DataSource = dataTable3;
				// The ma_kh column of gr_lke uses dr_kh as its editor, so its choices are the
				// trimmed customer rows.
				gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh;
				// The destination list for dr_den is taken from CPN_NUOC_LKE_KTHAC_DI.
				DataTable dataTable4 = dbsql.Fdt_LK_RD("CPN_NUOC_LKE_KTHAC_DI");
				dr_den.DataSource = dataTable4;
				// Moves each column checkbox so it lines up with its cell in the first grid row.
				// If the grid has no rows, or a cell has not been drawn yet, the exception skips
				// the rest of this block, including CT_MOI.
				try
				{
					Rectangle rect = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
					kluong_phat.Left = rect.Left;
					Rectangle rect2 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
					tinh.Left = rect2.Left;
					Rectangle rect3 = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
					huyen.Left = rect3.Left;
					Rectangle rect4 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
					cod.Left = rect4.Left;
					Rectangle rect5 = gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement().Rect;
					cuoc_phat.Left = rect5.Left;
					Rectangle rect6 = gr_lke.Rows[0].Cells["dv_bs"].GetUIElement().Rect;
					dv_bs.Left = rect6.Left;
					Rectangle rect7 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
					cuoc_bs.Left = rect7.Left;
					Rectangle rect8 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
					ghi_chu.Left = rect8.Left;
					CT_MOI();
				}
				catch
				{
				}
			}
			// Builds a single text of "ma-ten; " pairs from a copy of se.b_dt_sp. For example,
			// rows (01, X) and (02, Y) give "01-X; 02-Y; ".
			DataTable dataTable5 = se.b_dt_sp.Copy();
			ten_huyen.Text = "";
			for (int num = 0; num < dataTable5.Rows.Count; num++)
			{
				UltraLabel ultraLabel = ten_huyen;
				ultraLabel.Text = ultraLabel.Text + dataTable5.Rows[num]["ma"].ToString() + "-" + dataTable5.Rows[num]["ten"].ToString() + "; ";
			}
			// The connection choice and its fee field are shown for every ma_dvi. The choice is
			// bound to the BP_MA_KNOI list by ma and ten.
			lbl_knoi.Visible = true;
			knoi.Visible = true;
			lbl_phi_kn.Visible = true;
			phi_kn.Visible = true;
			DataTable dataTable6 = dbsql.Fdt_LKE("BP_MA_KNOI");
			knoi.DataSource = dataTable6;
			knoi.DisplayMember = "ten";
			knoi.ValueMember = "ma";
			// This list contains some repeated values. Since this runs last in load, it changes
			// b_kieu_cty only for handlers that run later.
			if (b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "532" || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "571" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "731" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "172" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "440" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "402" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "220" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "900" || b_nsd.ma_dvi == "910" || b_nsd.ma_dvi == "920" || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "130" || b_nsd.ma_dvi == "950" || b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "643" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651" || b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "160" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "120" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "415")
			{
				b_kieu_cty = "740";
			}
		}

		/// <summary>
		/// Runs the same se.Fse_KTRA call as load on every tick. It updates the time field only
		/// while b_so_id_ctu is "0", so the time stays fixed once a list is being worked on. Errors
		/// are ignored so the timer keeps running.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			se.Fse_KTRA();
			try
			{
				if (b_so_id_ctu == "0")
				{
					gio.Text = DateTime.Now.ToString("HH:mm:ss");
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Rebinds ma_dtac to a copy of b_dt_bcuoc that depends on the route type in loai_tp. Index
		/// 0, or a failure reading the index, makes no bang.P_BO_HANG calls. Indexes 1, 2 and 3
		/// each pass the two loai values other than 0, 1 or 2 respectively. For example, index 2
		/// passes "0" and "2".
		/// </summary>
		private void P_TUYEN_PHAT()
		{
			int num = 0;
			try
			{
				num = loai_tp.SelectedIndex;
			}
			catch
			{
			}
			DataTable dataTable = b_dt_bcuoc.Copy();
			if (num == 1)
			{
				bang.P_BO_HANG(ref dataTable, "loai", "1");
				bang.P_BO_HANG(ref dataTable, "loai", "2");
			}
			if (num == 2)
			{
				bang.P_BO_HANG(ref dataTable, "loai", "0");
				bang.P_BO_HANG(ref dataTable, "loai", "2");
			}
			if (num == 3)
			{
				bang.P_BO_HANG(ref dataTable, "loai", "0");
				bang.P_BO_HANG(ref dataTable, "loai", "1");
			}
			// The loai column is removed before binding. If the column is missing, the error is
			// ignored and binding still happens.
			try
			{
				dataTable.Columns.Remove("loai");
			}
			catch
			{
			}
			ma_dtac.DataSource = dataTable;
			ma_dtac.DisplayMember = "ten";
			ma_dtac.ValueMember = "ma";
		}

		/// <summary>
		/// Uses the checkbox's Name as the column key in band 0, so each checkbox passed in must be
		/// named after a grid column. Unchecked makes the column's cells disabled, and checked
		/// makes them editable again.
		/// </summary>
		private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
		{
			if (!chk_col.Checked)
			{
				gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.Disabled;
			}
			else
			{
				gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
			}
		}

		/// <summary>
		/// Resets b_so_id_ctu first, so even a failed query restarts the clock. It then asks
		/// CPN_BP_TON for the partner code and the ngay_ht date, converted by chuyen.CNG_SO, and
		/// loads the rows into ultraDataSource1 for gr_lke. Any error leaves the grid's previous
		/// data in place.
		/// </summary>
		private void P_LKE()
		{
			try
			{
				b_so_id_ctu = "0";
				string b_ma_dtac = ma_dtac.Value.ToString();
				int b_ngay = chuyen.CNG_SO(ngay_ht.Text);
				DataTable dt = dbsql.Fdt_LKE(new object[] { b_ma_dtac, b_ngay }, "CPN_BP_TON");
				bang.bang_ultra(ref ultraDataSource1, dt, 0);
				gr_lke.DataSource = ultraDataSource1;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Looks up one bill by its id through CPN_BEST_BP. It returns null if the query throws, so
		/// callers must check for null before using the table.
		/// </summary>
		private DataTable P_BILL_GOC(string b_so_id)
		{
			DataTable result = null;
			try
			{
				result = dbsql.Fdt_LKE(new object[]
				{
					b_so_id
				}, "CPN_BEST_BP");
			}
			catch
			{
			}
			return result;
		}
	}
}
