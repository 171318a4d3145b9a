/*
 * Declares the controls and state fields of the giao_dich_dha form, a partial class deriving from
 * fnhap, together with its constructor. Most fields are Infragistics check editors, labels, grids,
 * drop-downs and data sources, alongside standard Windows Forms buttons, combo boxes, text boxes,
 * and print and file dialogs. None of these has an initializer, so each holds null until assigned.
 * The public b_ fields carry numeric, string and DataTable state whose defaults come from field
 * initializers, which run before the constructor body. The constructor calls InitializeComponent
 * first and only then hands gr_lke to Cthuvien.grid2.P_ENTER_TAB.
 */
using Cthuvien;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_dha : fnhap
	{
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_chinh;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor tinh;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor vung_sau;

		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor dchi;

		private Infragistics.Win.Misc.UltraLabel ultraLabel6;

		private ComboBox ma_bcuoc;

		private Infragistics.Win.Misc.UltraLabel lbl_tp;

		private Infragistics.Win.Misc.UltraLabel lbl_ct;

		private Button btn_nhap_file;

		private Button button2;

		private Button btn_in;

		private Button button5;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ten_kh;

		/// <summary>
		/// gr_ctu and gr_lke are the form's two UltraGrid fields; only gr_lke is passed to
		/// P_ENTER_TAB by the constructor.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu;

		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;

		private Button button6;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_kh;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor loai_bp;

		private MaskedTextBox ngay_nh;

		private TextBox ret_ma_kh;

		private TextBox ret_tinh;

		private Infragistics.Win.Misc.UltraLabel lbl_cso;

		private Infragistics.Win.Misc.UltraLabel ten_huyen;

		private Infragistics.Win.UltraWinGrid.UltraDropDown dr_kh_cu;

		/// <summary>
		/// excel_gd is an OpenFileDialog and has no effect until a caller shows it.
		/// </summary>
		private OpenFileDialog excel_gd;

		private Infragistics.Win.UltraWinGrid.UltraDropDown dr_phong;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_nt;

		/// <summary>
		/// tui_so, cuoc_tong, bs_tong, cc_tong and kl_tong all share the type so.
		/// </summary>
		private so tui_so;

		private so cuoc_tong;

		private so bs_tong;

		private so cc_tong;

		private so kl_tong;

		private TextBox ret_cod;

		private Infragistics.Win.Misc.UltraLabel lbl_nsd;

		private ComboBox nguoi_nhan;

		private Infragistics.Win.Misc.UltraLabel lbl_gnhan;

		private Button btn_in_nhieu;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor bill_dtac;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor phong;

		private Infragistics.Win.Misc.UltraLabel lbl_tg;

		private Infragistics.Win.Misc.UltraLabel ty_gia;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_vat;

		private Infragistics.Win.Misc.UltraLabel lbl_nte;

		private kieu ma_nt;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor dthu;

		private Infragistics.Win.Misc.UltraLabel ultraLabel3;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor tu_dvi;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor pt_tt;

		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;

		private Infragistics.Win.UltraWinGrid.UltraDropDown dr_ttoan;

		private Infragistics.Win.Misc.UltraLabel ultraLabel7;

		private kieu trang_thai;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ghi_chu;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor huyen;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_bill_td;

		private DR_nhapW dr_den;

		private Button btn_ktra_bill;

		private TextBox so_hieu;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_phat;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_nhan;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong_qd;

		private ma tinh_gui;

		private Infragistics.Win.Misc.UltraLabel lbl20;

		private ComboBox knoi;

		private Infragistics.Win.Misc.UltraLabel lbl_knoi;

		private Button btn_mau;

		private CheckBox chk_dtac;

		private Infragistics.Win.Misc.UltraLabel ultraLabel8;

		private nd gio_nh;

		private DR_nhapW ten_ctu;

		private Infragistics.Win.UltraWinGrid.UltraDropDown dr_dchi;

		private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_dchi_ct;

		private Button button1;

		private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;

		private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_ten_nhan;

		/// <summary>
		/// The five ToolStripStatusLabel fields below are separate fields; the strip displays them
		/// only once they are added to its Items collection.
		/// </summary>
		private StatusStrip thong_tin_chung;

		private ToolStripStatusLabel tong_cuoc;

		private ToolStripStatusLabel tong_cuoc_dv;

		private ToolStripStatusLabel tong_ppnl;

		private ToolStripStatusLabel tong_vat;

		private ToolStripStatusLabel tong_dthu;

		private Button btn_ngay_bke;

		private kieu tn_qt;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor so_kien;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cod;

		private Button btn_excel;

		private Button btn_xoa_bill;

		private DR_nhapE so_in;

		/// <summary>
		/// A PrintDialog acts on a PrintDocument only when its Document property is set to it, so
		/// these two fields are not linked by being declared together.
		/// </summary>
		private PrintDialog printDialog1;

		private System.Drawing.Printing.PrintDocument printDocument1;

		private nut btnchon;

		private Button button3;

		private DR_nhapE mau_in;

		private Button button4;

		private DR_nhapW dr_kh;

		private Infragistics.Win.Misc.UltraLabel lbl_den;

		private Button btn_bstt;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_ngay;

		private Panel panel1;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor dien_thoai;

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ten;

		private DR_nhapW dr_nvgn;

		private ProgressBar progressBar1;

		private DR_nhapW dr_tinh;

		private DR_nhapW dr_huyen;

		/// <summary>
		/// b_sua starts at 2 and b_so_cot at 28, and both are public, so any holder of the form can
		/// change them.
		/// </summary>
		public int b_sua = 2;

		public int b_so_cot = 28;

		/// <summary>
		/// b_so_id_ctu and b_so_id_sdbs hold the text "0", not the number zero, so comparisons
		/// against them must use the string.
		/// </summary>
		public string b_so_id_ctu = "0";

		public string b_so_id_sdbs = "0";

		/// <summary>
		/// b_ma_vung, like b_dv and the other text fields defaulting to "", starts as an empty
		/// string rather than null, so string methods can be called on it without a null check.
		/// </summary>
		public string b_ma_vung = "";

		public double b_phu_phi = 0.0;

		public double b_vat = 0.0;

		public double b_vat_dv = 0.0;

		public double b_cuoc_chinh = 0.0;

		public string b_dv = "";




		public string b_act_so_hieu = "";

		/// <summary>
		/// b_tg starts at 1.0, unlike the other double fields here, which all start at 0.0.
		/// </summary>
		public double b_tg = 1.0;



		/// <summary>
		/// b_dt_dv_cd and b_dt_dv_gt start as null, so reading their Rows before a DataTable is
		/// assigned throws NullReferenceException.
		/// </summary>
		public DataTable b_dt_dv_cd = null;

		public DataTable b_dt_dv_gt = null;



		public string b_loi_dv = "";

		public string b_so_hieu_enter = "0";

		/// <summary>
		/// These one-letter flags are strings; b_xem_cuoc defaults to "C", while b_nhap_kh,
		/// b_cuoc_qt_vnd, b_xoa_dong and b_excel default to "K", and == compares them
		/// case-sensitively.
		/// </summary>
		public string b_xem_cuoc = "C";

		public string b_nhap_kh = "K";

		public string b_so_hieu_cu = "";

		public string b_cuoc_qt_vnd = "K";

		public double b_tem_cuoc_dv = 0.0;

		public double b_tem_cuoc_dv_dtac = 0.0;

		public double b_tem_cuoc_cod = 0.0;

		public double b_tem_cuoc_cod_dtac = 0.0;

		public string b_xoa_dong = "K";

		public string b_excel = "K";

		/// <summary>
		/// b_id_dong_moi starts at 10001, whereas b_file_bstt starts at 0.
		/// </summary>
		public int b_id_dong_moi = 10001;

		public int b_file_bstt = 0;

		/// <summary>
		/// b_kluong_kg is the text "0", so it has to be parsed before any arithmetic.
		/// </summary>
		public string b_kluong_kg = "0";

		public string b_ma_kh_spx = "";

		public string b_ten_kh_spx = "";

		public string b_ma_nuoc_spx = "";

		public string b_kieu_cty = "";

		public string b_kieu_cty_moi = "";

		/// <summary>
		/// b_dt_in_bill also starts as null until a table is assigned.
		/// </summary>
		public DataTable b_dt_in_bill = null;

		/// <summary>
		/// components stays null unless something assigns it a container.
		/// </summary>
		private IContainer components = null;

		public giao_dich_dha()
		{
			InitializeComponent();
			// This call must follow InitializeComponent, because gr_lke has no initializer and is
			// still null at the start of the constructor body.
			Cthuvien.grid2.P_ENTER_TAB(gr_lke);
		}

	}
}
