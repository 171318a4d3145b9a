/*
 * Declares the controls and working state of the giao_dich_ds form, a partial class deriving from
 * fnhap. The constructor's only step is InitializeComponent, and the public fields below carry the
 * starting values that other methods read and overwrite. Most fields are plain text flags, doubles
 * or DataTables. They are public and not readonly, so any code holding the form can change them
 * between calls.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using DataTable = System.Data.DataTable;

namespace QuameFen.Forms.GD;

public partial class giao_dich_ds : fnhap
{
	#region Fields

	/// <summary>
	/// Control fields have no initializer, so each holds null until something assigns it. Code that
	/// reaches one before that assignment gets a NullReferenceException.
	/// </summary>
	private UltraCheckEditor cuoc_bs;
	private UltraCheckEditor cuoc_chinh;
	private UltraCheckEditor tinh;
	private UltraCheckEditor kluong;
	private UltraCheckEditor vung_sau;
	private UltraDataSource ultraDataSource1;
	private UltraCheckEditor dchi;
	private Infragistics.Win.Misc.UltraLabel ultraLabel6;
	private ComboBox ma_bcuoc;
	private Infragistics.Win.Misc.UltraLabel lbl_tp;
	private Infragistics.Win.Misc.UltraLabel lbl_ct;
	private Button btn_nhap_file;
	private Button button2;
	private Button btn_in;
	private Button button5;
	private UltraCheckEditor ten_kh;
	private UltraGrid gr_ctu;
	private UltraDataSource ultraDataSource2;
	private Button button6;
	private UltraCheckEditor ma_kh;
	private UltraCheckEditor loai_bp;
	private MaskedTextBox ngay_nh;
	private TextBox ret_ma_kh;
	private TextBox ret_tinh;

	private Infragistics.Win.Misc.UltraLabel lbl_cso;
	private Infragistics.Win.Misc.UltraLabel ten_huyen;
	private UltraDropDown dr_kh_cu;
	private OpenFileDialog excel_gd;
	private UltraDropDown dr_phong;
	private UltraCheckEditor chk_nt;
	private UltraDropDown dr_tinh;


	private TextBox ret_cod;

	private Infragistics.Win.Misc.UltraLabel lbl_nsd;
	private ComboBox nguoi_nhan;
	private Infragistics.Win.Misc.UltraLabel lbl_gnhan;
	private Button btn_in_nhieu;
	private UltraCheckEditor bill_dtac;
	private UltraCheckEditor phong;
	private UltraCheckEditor chk_vat;
	private Infragistics.Win.Misc.UltraLabel lbl_nte;
	private kieu ma_nt;
	private UltraCheckEditor dthu;
	private Infragistics.Win.Misc.UltraLabel ultraLabel3;
	private UltraCheckEditor tu_dvi;
	private UltraCheckEditor pt_tt;
	private UltraToolTipManager ultraToolTipManager1;
	private UltraDropDown dr_ttoan;
	private Infragistics.Win.Misc.UltraLabel ultraLabel7;
	private kieu trang_thai;
	private UltraCheckEditor ghi_chu;
	private UltraCheckEditor huyen;
	private UltraCheckEditor chk_bill_td;
	private DR_nhapW dr_den;
	private Button btn_ktra_bill;
	private TextBox so_hieu;
	private UltraCheckEditor ng_phat;
	private UltraCheckEditor ng_nhan;
	private UltraCheckEditor kluong_qd;
	private ma tinh_gui;
	private Infragistics.Win.Misc.UltraLabel lbl20;
	private ComboBox knoi;
	private Infragistics.Win.Misc.UltraLabel lbl_knoi;
	private Button btn_mau;

	private CheckBox chk_dtac;
	private Infragistics.Win.Misc.UltraLabel ultraLabel8;
	private nd gio_nh;

	private DR_nhapW ten_ctu;
	private UltraDropDown dr_dchi;
	private UltraComboEditor dr_dchi_ct;

	private Button button1;
	private UltraComboEditor dr_ten_nhan;
	private StatusStrip thong_tin_chung;
	private ToolStripStatusLabel tong_cuoc_dv;
	private ToolStripStatusLabel tong_ppnl;
	private ToolStripStatusLabel tong_vat;


	private Button btn_ngay_bke;
	private kieu tn_qt;
	private UltraCheckEditor cod;
	private Button btn_excel;
	private Button btn_xoa_bill;

	private DR_nhapE so_in;

	private PrintDialog printDialog1;
	private System.Drawing.Printing.PrintDocument printDocument1;

	private nut btnchon;

	private Button button3;

	private DR_nhapE mau_in;

	private Button button4;
	private DR_nhapW dr_kh;
	private Infragistics.Win.Misc.UltraLabel lbl_den;

	private Button btn_bstt;

	private UltraCheckEditor chk_ngay;

	private UltraGrid gr_lke;
	private ProgressBar progressBar1;
	private UltraDropDown dr_cbo;
	/// <summary>
	/// Public mutable ints with non-zero defaults; any caller can overwrite them, so code that
	/// reads them cannot assume these starting values still hold.
	/// </summary>
	public int b_sua = 2;
	public int b_so_cot = 27;



	/// <summary>
	/// String fields start as "" rather than null, so Length, Trim or == on them succeeds until
	/// some code assigns null.
	/// </summary>
	public string b_ma_vung = "";

	/// <summary>
	/// The double fields start at 0.0, so sums built on them begin from zero until a method sets
	/// them.
	/// </summary>
	public double b_phu_phi = 0;

	public double b_vat = 0;

	public double b_vat_dv = 0;

	public double b_cuoc_chinh = 0;

	public string b_dv = "";

	public string b_ma_dv = "";

	public string b_sp = "";

	public string b_ma_sp = "";

	public string b_act_so_hieu = "";

	/// <summary>
	/// Unlike the other double fields, this one starts at 1 rather than 0.
	/// </summary>
	public double b_tg = 1;

	public bool b_enter = true;

	/// <summary>
	/// These DataTable fields start null, so any method that reads rows must check for null until a
	/// table has been assigned.
	/// </summary>
	public DataTable b_dt_sp = null;

	public DataTable b_dt_dv_cd = null;

	public DataTable b_dt_dv_gt = null;

	public DataTable b_dt_dchi = null;

	public DataTable b_dt_ten_nhan = null;

	public string b_loi_dv = "";

	/// <summary>
	/// Holds the text "0", not a number; comparisons on it are string comparisons, so "0" and "00"
	/// differ.
	/// </summary>
	public string b_so_hieu_enter = "0";

	/// <summary>
	/// Single-letter flags such as "C" and "K" are compared as strings, so the case of the letter
	/// matters: "k" is not equal to "K".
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

	public int b_id_dong_moi = 10001;

	public int b_file_bstt = 0;
	public string b_ma_kh_spx = "";

	public string b_kieu_cty = "";

	public string b_chuyen_hang = "0";

	private IContainer components = null;
	#endregion

	/// <summary>
	/// C# runs all the field initializers above before this constructor body. Defaults like b_sua =
	/// 2 and b_tg = 1 are therefore already set when InitializeComponent starts.
	/// </summary>
	public giao_dich_ds()
	{
		InitializeComponent();
	}
}
