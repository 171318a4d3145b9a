/*
 * Declares the fields and constructor for one partial part of the giao_dich form, which derives
 * from Cthuvien.fnhap. The fields are private Infragistics, WinForms and Cthuvien controls, plus
 * public numbers, strings, one-letter string codes and DataTables with their starting values. The
 * constructor only calls InitializeComponent. Because the state fields are public, any code
 * holding the form can read or replace them, and until something assigns them it sees the initial
 * values set here.
 */
using System.Windows.Forms;
using System.Data;

using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using System.Web.Services.Protocols;
using ClosedXML.Excel;
using QuameFen;
using System.Security.Cryptography;
using System.Data.OracleClient;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : Cthuvien.fnhap
    {
        /// <summary>
        /// Control fields have no initializer, so they hold null until assigned. They are
        /// interleaved with the public state fields rather than grouped, so the order of
        /// declaration says nothing about how the fields relate.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dchi;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel lbl_tp;
        private Infragistics.Win.Misc.UltraLabel lbl_ct;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ten_kh;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private System.Windows.Forms.TextBox ret_ma_kh;
        private System.Windows.Forms.TextBox ret_tinh;
        private Infragistics.Win.Misc.UltraLabel lbl_cso;
        private Infragistics.Win.Misc.UltraLabel ten_huyen;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_kh_cu;
        private System.Windows.Forms.OpenFileDialog excel_gd;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_phong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_nt;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_tinh;
        private Cthuvien.so tui_so;
        private Cthuvien.so cuoc_tong;
        private Cthuvien.so bs_tong;
        private Cthuvien.so cc_tong;
        private Cthuvien.so kl_tong;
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
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tu_dvi;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor pt_tt;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_ttoan;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Cthuvien.kieu trang_thai;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ghi_chu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_bill_td;
        private System.Windows.Forms.Button btn_ktra_bill;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_phat;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_nhan;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong_qd;
        /// <summary>
        /// b_sua starts at 2 and b_so_cot at 27. Both are plain public ints, so code reading them
        /// gets these values until some code changes them.
        /// </summary>
        public int b_sua = 2;
        public int b_so_cot = 27;
        /// <summary>
        /// Identifier-like values are kept as the string "0" rather than as numbers, so checks on
        /// them must compare text. The string "0" and the empty string are different starting
        /// values used by different fields here.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        public string b_ma_vung = "";
        /// <summary>
        /// The double amounts start at 0, so a sum built from them before they are assigned yields
        /// 0 rather than failing.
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
        /// Among the doubles only b_tg starts at 1 instead of 0, so multiplying an amount by it
        /// before it is set leaves the amount unchanged, e.g. 250 * 1 = 250.
        /// </summary>
        public double b_tg = 1;
        public bool b_enter = true;
        /// <summary>
        /// All six DataTable fields start as null. Reading Rows or Columns from one before it is
        /// assigned throws NullReferenceException, so readers need a null check first.
        /// </summary>
        public System.Data.DataTable b_dt_sp = null;
        public System.Data.DataTable b_dt_dv_cd = null;
        public System.Data.DataTable b_dt_dv_gt = null;
        public System.Data.DataTable b_dt_dchi = null;
        public System.Data.DataTable b_dt_ten_nhan = null;
        public System.Data.DataTable b_dt_in_bill = null;

        public string b_loi_dv = "";
        public string b_so_hieu_enter = "0";

        /// <summary>
        /// b_xem_cuoc starts as "C" while b_nhap_kh starts as "K". These are compared as text, so
        /// the exact letter and its case both matter.
        /// </summary>
        public string b_xem_cuoc = "C";
        public string b_nhap_kh = "K";
        private Infragistics.Win.Misc.UltraLabel lbl20;
        private System.Windows.Forms.ComboBox knoi;
        private Infragistics.Win.Misc.UltraLabel lbl_knoi;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Cthuvien.nd gio_nh;
        public string b_so_hieu_cu = "";
        private Cthuvien.DR_nhapW ten_ctu;
        /// <summary>
        /// b_cuoc_qt_vnd follows the same one-letter text convention and starts as "K".
        /// </summary>
        public string b_cuoc_qt_vnd = "K";
        /// <summary>
        /// The two pairs of tem amounts below start at 0, like the other double fields.
        /// </summary>
        public double b_tem_cuoc_dv = 0;
        public double b_tem_cuoc_dv_dtac = 0;

        public double b_tem_cuoc_cod = 0;
        public double b_tem_cuoc_cod_dtac = 0;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_dchi;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_dchi_ct;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_ten_nhan;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cod;
        /// <summary>
        /// b_xoa_dong and b_excel also start as the text "K", so they share the same comparison
        /// rules as the other one-letter codes.
        /// </summary>
        public string b_xoa_dong = "K";
        public string b_excel = "K";
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Cthuvien.DR_nhapW dr_kh;

        private Infragistics.Win.Misc.UltraLabel lbl_den;
        private System.Windows.Forms.ProgressBar progressBar1;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_cbo;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu;
        private Cthuvien.DR_nhapW dr_den;
        private System.Windows.Forms.StatusStrip thong_tin_chung;
        private System.Windows.Forms.ToolStripStatusLabel tong_cuoc_dv;
        private System.Windows.Forms.ToolStripStatusLabel tong_ppnl;
        private System.Windows.Forms.ToolStripStatusLabel tong_vat;
        private System.Windows.Forms.ToolStripStatusLabel tong_dthu;
        private Cthuvien.DR_nhapW dr_nvgn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_xoa_bill;
        private System.Windows.Forms.Button btn_ngay_bke;
 

        private System.Windows.Forms.Button btn_excel;
        private Cthuvien.DR_nhapE so_in;
        private Cthuvien.nut btnchon;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button1;





        private Cthuvien.DR_nhapE mau_in;
        private System.Windows.Forms.Button btn_mau;
        private System.Windows.Forms.Button button4;
        /// <summary>
        /// b_id_dong_moi starts at 10001. Being an int, it can hold values up to int.MaxValue
        /// before wrapping to a negative number.
        /// </summary>
        public int b_id_dong_moi = 10001;

        private System.Windows.Forms.Button btn_in_nhieu;
       

        private System.Windows.Forms.Button btn_bstt;
        /// <summary>
        /// b_file_bstt is an int counter that starts at 0, unlike the neighbouring string fields
        /// that start as "0".
        /// </summary>
        public int b_file_bstt = 0;
        private System.Windows.Forms.Button button6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_ngay;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button btn_nhap_file;
        private System.Windows.Forms.Button btn_in;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// b_kluong_kg holds the text "0", not a number, so any arithmetic on it needs parsing
        /// first. b_ma_kh_spx and b_kieu_cty start empty, and b_chuyen_hang starts as "0".
        /// </summary>
        public string b_kluong_kg = "0";
        public string b_ma_kh_spx = "";
        public string b_kieu_cty = "";
        public string b_chuyen_hang = "0";

        /// <summary>
        /// In C#, field initializers run before the constructor body, so every public default above
        /// is already in place when InitializeComponent runs.
        /// </summary>
        public giao_dich()
        {
            InitializeComponent();
        }
    }
}
