/*
 * Declares a Windows Forms form as a partial class deriving from Cthuvien.fnhap, so these
 * declarations merge with its other partial declarations at compile time. It holds public working
 * fields with their starting values, private references to Infragistics, standard WinForms and
 * Cthuvien controls, and a constructor that calls InitializeComponent. The working fields are
 * public, so any code holding the form can read or overwrite them, and they act as state shared
 * between the form and its callers.
 */
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Cthuvien;
using System.Data.Sql;
using System.Drawing.Printing;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win;
using System.Net.Mime;
using DevComponents.DotNetBar;
using Newtonsoft.Json;
using System.Net.Http;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300 : Cthuvien.fnhap
    {
        /// <summary>
        /// Instance field initializers like these run before the base fnhap constructor and before
        /// the constructor body, so every new form starts with 2 and 28 here.
        /// </summary>
        public int b_sua = 2, b_so_cot = 28;
        /// <summary>
        /// These identifiers are kept as text and start as "0" rather than empty, while b_ma_vung
        /// starts empty; string equality is exact, so "0" and "00" do not match.
        /// </summary>
        public string b_so_id_ctu = "0", b_so_id_sdbs = "0", b_ma_vung = "";
        /// <summary>
        /// Amounts are doubles starting at zero, so sums carry binary rounding: 0.1 + 0.2 yields
        /// 0.30000000000000004, not 0.3, and exact equality tests on totals can fail.
        /// </summary>
        public double b_phu_phi = 0, b_vat = 0, b_vat_dv=0, b_cuoc_chinh=0;
        public string b_dv = "", b_ma_dv = "", b_sp = "", b_ma_sp = "", b_act_so_hieu = "";
        /// <summary>
        /// b_tg starts at 1, unlike the other doubles, which start at 0.
        /// </summary>
        public double b_tg = 1;
        public bool b_enter = true;
        /// <summary>
        /// These tables start as null, so reading Rows or Columns before a table is assigned throws
        /// NullReferenceException.
        /// </summary>
        public DataTable b_dt_sp = null, b_dt_dv_cd = null, b_dt_dv_gt = null, b_dt_dchi = null, b_dt_ten_nhan = null;
        /// <summary>
        /// Flag-like strings default to single letters "C" or "K", or to "0"; string == is ordinal
        /// and case-sensitive, so a lowercase "k" would not equal "K".
        /// </summary>
        public string b_loi_dv = "", b_so_hieu_enter = "0", b_xem_cuoc = "C", b_nhap_kh = "K", b_so_hieu_cu = "", b_cuoc_qt_vnd = "K";
        /// <summary>
        /// The four doubles start at zero and are plain fields, so any running total kept in them
        /// persists until code resets it.
        /// </summary>
        public double b_tem_cuoc_dv = 0, b_tem_cuoc_dv_dtac=0, b_tem_cuoc_cod = 0, b_tem_cuoc_cod_dtac = 0;
        /// <summary>
        /// Same single-letter "K" default as the flags above.
        /// </summary>
        public string b_xoa_dong = "K";
        public string b_excel = "K";
        /// <summary>
        /// Starts at 10001 rather than 0 or 1; as an int in the default unchecked context,
        /// incrementing past int.MaxValue wraps to a negative number instead of throwing.
        /// </summary>
        public int b_id_dong_moi = 10001;
        /// <summary>
        /// These three integer fields start at 0.
        /// </summary>
        public int b_file_bstt = 0;
        public int b_nhap_file = 0;
        public int b_xemlai = 0;
        /// <summary>
        /// Empty-string defaults, except b_chuyen_hang, which starts as the text "0".
        /// </summary>
        public string b_ma_kh_spx = "";
        public string b_kieu_cty = "";
        public string b_chuyen_hang = "0";

        /// <summary>
        /// Control fields have no initializers and hold null until assigned; in the WinForms
        /// designer pattern InitializeComponent creates them, so code touching them must run after
        /// the constructor has finished that call.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dchi;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel lbl_tp;
        private Infragistics.Win.Misc.UltraLabel lbl_ct;
        private System.Windows.Forms.Button btn_nhap_file;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btn_in;
        private System.Windows.Forms.Button button5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ten_kh;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TextBox ret_ma_kh;
        private System.Windows.Forms.TextBox ret_tinh;
        private Infragistics.Win.Misc.UltraLabel lbl_cso;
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
        private System.Windows.Forms.Button btn_in_nhieu;
        private Infragistics.Win.Misc.UltraLabel lbl_tg;
        private Infragistics.Win.Misc.UltraLabel ty_gia;
        private Infragistics.Win.Misc.UltraLabel lbl_nte;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tu_dvi;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_ttoan;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Cthuvien.kieu trang_thai;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ghi_chu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_bill_td;
        private Cthuvien.DR_nhapW dr_den;
        private System.Windows.Forms.Button btn_ktra_bill;
        private Infragistics.Win.Misc.UltraLabel lbl20;
        private System.Windows.Forms.ComboBox knoi;
        private Infragistics.Win.Misc.UltraLabel lbl_knoi;
        private System.Windows.Forms.Button btn_mau;
        private System.Windows.Forms.CheckBox chk_dtac;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Cthuvien.nd gio_nh;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_dchi;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_dchi_ct;
        private System.Windows.Forms.Button button1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_ten_nhan;
        private System.Windows.Forms.StatusStrip thong_tin_chung;
        private System.Windows.Forms.ToolStripStatusLabel tong_cuoc_dv;
        private System.Windows.Forms.ToolStripStatusLabel tong_ppnl;
        private System.Windows.Forms.ToolStripStatusLabel tong_vat;
        private System.Windows.Forms.ToolStripStatusLabel tong_dthu;
        private System.Windows.Forms.Button btn_ngay_bke;
        private System.Windows.Forms.Button btn_excel;
        private System.Windows.Forms.Button btn_xoa_bill;
        private Cthuvien.DR_nhapE so_in;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Cthuvien.nut btnchon;
        private System.Windows.Forms.Button button3;
        private Cthuvien.DR_nhapE mau_in;
        private System.Windows.Forms.Button button4;
        private Cthuvien.DR_nhapW dr_kh;
        private Infragistics.Win.Misc.UltraLabel lbl_den;
        private System.Windows.Forms.Button btn_bstt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_ngay;
        private System.Windows.Forms.ProgressBar progressBar1;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_cbo;
        private System.Windows.Forms.Panel panel1;
        private Cthuvien.DR_nhapW dr_nvgn;
        private Cthuvien.DR_nhapW dr_huyen;
        private Cthuvien.DR_nhapW dr_xa;

        /// <summary>
        /// Construction order is field initializers, then the base fnhap constructor, then this
        /// body, so the defaults above are already in place when InitializeComponent runs.
        /// </summary>
        public giao_dich_300()
        {
            InitializeComponent();
        }


    }
}
