/*
 * Defines part of a Windows Forms form class that derives from Cthuvien.fnhap. It declares the
 * form's controls (Infragistics check editors, grids, drop-downs and data sources, WinForms
 * buttons, text boxes, combo boxes, a status strip with five status labels, a progress bar and
 * print components) along with a set of public state fields that have default values. The
 * constructor only calls InitializeComponent. The state fields are public, so other code can read
 * and overwrite them directly without going through any method.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Management;
using System.Net.Http;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ClosedXML.Excel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinDataSource;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : Cthuvien.fnhap
    {
        /// <summary>
        /// None of the control fields from here through ten_ctu has an initializer, so each holds
        /// null until InitializeComponent or other code assigns it. Touching one of them before
        /// that assignment throws a NullReferenceException.
        /// </summary>
        private UltraCheckEditor cuoc_bs;
        private UltraCheckEditor cuoc_chinh;
        private UltraCheckEditor tinh;
        private UltraCheckEditor kluong;
        private UltraCheckEditor vung_sau;
        private UltraDataSource ultraDataSource1;
        private UltraCheckEditor dchi;
        private UltraLabel ultraLabel6;
        private UltraCheckEditor ten_kh;
        private UltraGrid gr_ctu;
        private UltraCheckEditor ma_kh;
        private UltraCheckEditor loai_bp;
        private UltraDataSource ultraDataSource2;
        private UltraLabel lbl_tp;
        private UltraLabel lbl_ct;
        private System.Windows.Forms.Button btn_nhap_file;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btn_in;
        private System.Windows.Forms.Button button5;
        private MaskedTextBox ngay_nh;
        private UltraDropDown dr_kh_cu;
        private UltraDropDown dr_phong;
        private System.Windows.Forms.OpenFileDialog excel_gd;
        private TextBox ret_ma_kh;
        private TextBox ret_tinh;
        private System.Windows.Forms.TextBox ret_cod;
        private UltraLabel lbl_cso;
        private System.Windows.Forms.ComboBox ma_bcuoc;
        private UltraLabel ten_huyen;
        private UltraCheckEditor phong;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.ComboBox nguoi_nhan;
        private UltraLabel lbl_nte;
        private Cthuvien.kieu ma_nt;
        private UltraCheckEditor dthu;
        private UltraLabel ultraLabel3;
        private UltraCheckEditor tu_dvi;
        private UltraCheckEditor pt_tt;
        private UltraToolTipManager ultraToolTipManager1;
        private UltraDropDown dr_ttoan;
        private Cthuvien.kieu trang_thai;
        private UltraCheckEditor ng_nhan;
        private UltraCheckEditor ng_phat;
        private UltraLabel lbl_nsd;
        private UltraLabel lbl20;
        private UltraLabel lbl_knoi;
        private System.Windows.Forms.Button btn_mau;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private UltraLabel ultraLabel8;
        private Cthuvien.nd gio_nh;
        private System.Windows.Forms.StatusStrip thong_tin_chung;
        private System.Windows.Forms.ToolStripStatusLabel tong_cuoc;
        private System.Windows.Forms.ToolStripStatusLabel tong_cuoc_dv;
        private System.Windows.Forms.ToolStripStatusLabel tong_ppnl;
        private System.Windows.Forms.ToolStripStatusLabel tong_vat;
        private System.Windows.Forms.ToolStripStatusLabel tong_dthu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_nt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_vat;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ghi_chu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor huyen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_bill_td;
        private UltraCheckEditor bill_dtac;
        private System.Windows.Forms.Button btn_ngay_bke;
        private Cthuvien.DR_nhapW dr_den;
        private System.Windows.Forms.Button btn_ktra_bill;
        private System.Windows.Forms.TextBox so_hieu;
        private Cthuvien.kieu tn_qt;
        private UltraCheckEditor cod;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Cthuvien.so tui_so;
        private Cthuvien.so cuoc_tong;
        private Cthuvien.so bs_tong;
        private Cthuvien.so cc_tong;
        private Cthuvien.so kl_tong;
        private UltraGrid gr_lke;
        private System.Windows.Forms.Button btn_excel;
        private System.Windows.Forms.Button btn_xoa_bill;
        private Cthuvien.DR_nhapE so_in;
        private Cthuvien.nut btnchon;
        private System.Windows.Forms.Button button3;
        private Cthuvien.DR_nhapE mau_in;
        private System.Windows.Forms.Button button4;
        private Cthuvien.DR_nhapW dr_kh;
        private UltraLabel lbl_den;
        private System.Windows.Forms.Button btn_bstt;
        private System.Windows.Forms.Button btn_in_nhieu;
        private UltraCheckEditor kluong_qd;
        private UltraLabel ultraLabel7;
        private UltraLabel lbl_gnhan;
        private UltraCheckEditor chk_ngay;
        private System.Windows.Forms.ProgressBar progressBar1;
        private UltraDropDown dr_cbo;
        private Cthuvien.DR_nhapW dr_nvgn;
        private Cthuvien.DR_nhapW dr_huyen;
        private Cthuvien.DR_nhapW dr_xa;
        private UltraCheckEditor so_kien;
        private UltraLabel ty_gia;
        private UltraLabel lbl_tg;
        private Cthuvien.ma tinh_gui;
        private System.Windows.Forms.ComboBox knoi;
        private System.Windows.Forms.CheckBox chk_dtac;
        private UltraDropDown dr_tinh;
        private Cthuvien.DR_nhapW ten_ctu;
        /// <summary>
        /// The public state fields start here. Instance field initializers run before any
        /// constructor body, including the base fnhap constructor. These defaults are therefore
        /// already set before InitializeComponent runs, and before any event handler that
        /// InitializeComponent wires up could fire.
        /// </summary>
        public int b_sua = 2;
        public int b_so_cot = 27;
        /// <summary>
        /// These identifiers are stored as strings with the default "0", not as numbers. Any
        /// arithmetic or numeric comparison needs a parse first, and comparing with "0" is a plain
        /// string comparison.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        /// <summary>
        /// The default here is the empty string, not null, so string methods can be called on these
        /// fields without a null check until something assigns null.
        /// </summary>
        public string b_ma_vung = "";
        public double b_phu_phi = 0;
        public double b_vat = 0;
        public double b_vat_dv = 0;
        /// <summary>
        /// b_cuoc_chinh has no initializer, but as a double it still starts at 0. That matches the
        /// explicit 0 given to b_phu_phi, b_vat and b_vat_dv.
        /// </summary>
        public double b_cuoc_chinh;
        public string b_dv = "";
        public string b_ma_dv = "";
        public string b_sp = "";
        public string b_ma_sp = "";
        public string b_act_so_hieu = "";
        private UltraDropDown dr_dchi;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_dchi_ct;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_ten_nhan;
        /// <summary>
        /// b_tg is the only double field here whose default is not 0; it starts at 1.
        /// </summary>
        public double b_tg = 1;
        public bool b_enter = true;
        /// <summary>
        /// All five DataTable fields start as null. Reading Rows or Columns before a table is
        /// assigned throws, so each use must check for null first.
        /// </summary>
        public System.Data.DataTable b_dt_sp = null;
        public System.Data.DataTable b_dt_dv_cd = null;
        public System.Data.DataTable b_dt_dv_gt = null;
        public System.Data.DataTable b_dt_dchi = null;
        public System.Data.DataTable b_dt_ten_nhan = null;
        /// <summary>
        /// Several of these flags hold one-letter strings such as "C" or "K". String equality in C#
        /// is case-sensitive and ordinal by default, so "k" does not match "K".
        /// </summary>
        public string b_loi_dv = "";
        public string b_so_hieu_enter = "0";
        public string b_xem_cuoc = "C";
        public string b_nhap_kh = "K";
        public string b_so_hieu_cu = "";
        public string b_cuoc_qt_vnd = "K";
        public double b_tem_cuoc_dv = 0;
        public double b_tem_cuoc_dv_dtac = 0;
        public double b_tem_cuoc_cod = 0;
        public double b_tem_cuoc_cod_dtac = 0;
        public string b_xoa_dong = "K";
        public string b_excel = "K";
        /// <summary>
        /// b_id_dong_moi is an int that starts at 10001, while the three int fields after it start
        /// at 0.
        /// </summary>
        public int b_id_dong_moi = 10001;
        public int b_file_bstt = 0;
        public int b_nhap_file = 0;
        public int b_xemlai = 0;
        public string b_ma_kh_spx = "";
        public string b_kieu_cty = "";
        /// <summary>
        /// b_chuyen_hang is a string with the default "0", even though the nearby integer-like
        /// fields are typed int.
        /// </summary>
        public string b_chuyen_hang = "0";
        /// <summary>
        /// The components container starts as null. Code that disposes the form's components has to
        /// allow for it still being null if nothing ever created it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Construction happens in this order: field initializers, then the parameterless base
        /// fnhap constructor, then InitializeComponent. The control fields above become non-null
        /// only once InitializeComponent has assigned them.
        /// </summary>
        public giao_dich_elrotix() {
            InitializeComponent();
        }
    }
}
