/*
 * Declares the shared state and the control fields of a Windows Forms form derived from fnhap, and
 * a constructor that calls InitializeComponent. The public fields are plain defaults: counters and
 * ids, amounts at zero, strings set to "0", "C", "K" or empty, and DataTable references left null.
 * Because they are public and mutable, other code can read or overwrite any of them, so a change
 * to a default here changes the starting state for every caller that does not set the field first.
 * The control fields have no initializer and stay null until something assigns them.
 */
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Drawing.Printing;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_580 : fnhap
	{
		#region Khai bao bien
		/// <summary>
		/// Public int with a starting value of 2; nothing in this file reads or changes it, so any
		/// code that tests it sees 2 unless that code sets it first.
		/// </summary>
		public int b_sua = 2;
		/// <summary>
		/// Starts at 28. It is a plain field, not a constant, so code outside the class can change
		/// it at run time.
		/// </summary>
		public int b_so_cot = 28;
		/// <summary>
		/// Both ids are kept as strings that start at "0", not as numbers, so code comparing or
		/// parsing them must handle the text "0" as the unset value.
		/// </summary>
		public string b_so_id_ctu = "0";
		public string b_so_id_sdbs = "0";
		public string b_ma_vung = "";
		/// <summary>
		/// These four amounts are doubles that start at zero. Code that divides by one of them must
		/// check for zero first.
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
		/// Unlike the other numeric fields this double starts at 1, not 0.
		/// </summary>
		public double b_tg = 1;
		public bool b_enter = true;
		/// <summary>
		/// The five DataTable fields start null, and nothing here creates them. Reading their rows
		/// before they are assigned throws a NullReferenceException.
		/// </summary>
		public DataTable b_dt_sp = null;
		public DataTable b_dt_dv_cd = null;
		public DataTable b_dt_dv_gt = null;
		public DataTable b_dt_dchi = null;
		public DataTable b_dt_ten_nhan = null;
		public string b_loi_dv = "";
		/// <summary>
		/// Starts as the string "0", not as an empty string, so a check for empty text does not
		/// treat it as unset.
		/// </summary>
		public string b_so_hieu_enter = "0";
		/// <summary>
		/// These flags are one-letter strings, "C" or "K", not bools. Comparisons against them are
		/// case-sensitive string checks, so a lowercase value would not match.
		/// </summary>
		public string b_xem_cuoc = "C";
		public string b_nhap_kh = "K";
		public string b_so_hieu_cu = "";
		public string b_cuoc_qt_vnd = "K";
		/// <summary>
		/// The four stamp amounts start at zero and are doubles, so sums of them can carry
		/// floating-point rounding error.
		/// </summary>
		public double b_tem_cuoc_dv = 0;
		public double b_tem_cuoc_dv_dtac = 0;
		public double b_tem_cuoc_cod = 0;
		public double b_tem_cuoc_cod_dtac = 0;
		public string b_xoa_dong = "K";
		public string b_excel = "K";
		public int b_id_dong_moi = 10001; //khai bao b_id_dong_moi bang 10001 de nguoi dung khong thay o id_dong tren luoi
		public int b_file_bstt = 0;
		/// <summary>
		/// A weight held as the string "0"; code that does arithmetic with it has to parse it
		/// first, and parsing fails on text that is not a number.
		/// </summary>
		public string b_kluong_kg = "0";
		public string b_ma_kh_spx = "";
		public string b_kieu_cty = "";
		public string b_chuyen_hang = "0";
		#endregion
		#region Khai bao dieu khien

		/// <summary>
		/// None of the control fields from here down has an initializer, so each stays null until
		/// it is assigned.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_chinh;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor tinh;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor vung_sau;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor dchi;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private System.Windows.Forms.ComboBox ma_bcuoc;
		private Infragistics.Win.Misc.UltraLabel lbl_tp;
		private Infragistics.Win.Misc.UltraLabel lbl_ct;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ten_kh;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_kh;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor loai_bp;
		private System.Windows.Forms.MaskedTextBox ngay_nh;
		private System.Windows.Forms.TextBox ret_ma_kh;
		private System.Windows.Forms.TextBox ret_tinh;
		private Infragistics.Win.Misc.UltraLabel lbl_cso;
		private Infragistics.Win.Misc.UltraLabel ten_huyen;
		private Infragistics.Win.UltraWinGrid.UltraDropDown dr_kh_cu;
		private System.Windows.Forms.OpenFileDialog excel_gd;
		private Infragistics.Win.UltraWinGrid.UltraDropDown dr_phong;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_nt;
		private Infragistics.Win.UltraWinGrid.UltraDropDown dr_tinh;
		private so tui_so;
		private so cuoc_tong;
		private so bs_tong;
		private so cc_tong;
		private so kl_tong;
		private System.Windows.Forms.TextBox ret_cod;
		private Infragistics.Win.Misc.UltraLabel lbl_nsd;
		private System.Windows.Forms.ComboBox nguoi_nhan;
		private Infragistics.Win.Misc.UltraLabel lbl_gnhan;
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
		private UltraToolTipManager ultraToolTipManager1;
		private Infragistics.Win.UltraWinGrid.UltraDropDown dr_ttoan;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private kieu trang_thai;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ghi_chu;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor huyen;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_bill_td;
		private System.Windows.Forms.Button btn_ktra_bill;
		private System.Windows.Forms.TextBox so_hieu;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_phat;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_nhan;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong_qd;
		private ma tinh_gui;
		private Infragistics.Win.Misc.UltraLabel lbl20;
		private System.Windows.Forms.ComboBox knoi;
		private Infragistics.Win.Misc.UltraLabel lbl_knoi;
		private System.Windows.Forms.CheckBox chk_dtac;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private nd gio_nh;
		private DR_nhapW ten_ctu;
		private UltraDropDown dr_dchi;
		private UltraComboEditor dr_dchi_ct;
		private UltraComboEditor dr_ten_nhan;
		private kieu tn_qt;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cod;
		/// <summary>
		/// The print dialog and the print document are separate fields; nothing in this file links
		/// one to the other.
		/// </summary>
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private DR_nhapW dr_kh;
		private Infragistics.Win.Misc.UltraLabel lbl_den;
		private System.Windows.Forms.ProgressBar progressBar1;
		private UltraDropDown dr_cbo;
		private UltraGrid gr_lke;
		private UltraGrid gr_ctu;
		private DR_nhapW dr_den;
		private System.Windows.Forms.StatusStrip thong_tin_chung;
		private System.Windows.Forms.ToolStripStatusLabel tong_cuoc;
		private System.Windows.Forms.ToolStripStatusLabel tong_cuoc_dv;
		private System.Windows.Forms.ToolStripStatusLabel tong_ppnl;
		private System.Windows.Forms.ToolStripStatusLabel tong_vat;
		private System.Windows.Forms.ToolStripStatusLabel tong_dthu;
		private DR_nhapW dr_nvgn;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btn_xoa_bill;
		private System.Windows.Forms.Button btn_ngay_bke;
		private System.Windows.Forms.Button btn_excel;
		private DR_nhapE so_in;
		private nut btnchon;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button1;
		private DR_nhapE mau_in;
		private System.Windows.Forms.Button btn_mau;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button btn_in_nhieu;
		private System.Windows.Forms.Button btn_bstt;
		private System.Windows.Forms.Button button6;
		private UltraCheckEditor chk_ngay;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button btn_nhap_file;
		private System.Windows.Forms.Button btn_in;
		private System.Windows.Forms.Button button2;
		private UltraGridExcelExporter ultraGridExcelExporter1;
		#endregion
		/// <summary>
		/// Starts null; this file never assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The only constructor takes no arguments and does nothing but call InitializeComponent,
		/// so every field keeps its default from above until code runs after construction.
		/// </summary>
		public giao_dich_580()
		{
			InitializeComponent();
		}
	}
}
