/*
 * Declares one part of a partial form class derived from Cthuvien.fnhap. Its fields hold the
 * form's controls: Infragistics check editors, grids, drop-downs and data sources, plain WinForms
 * buttons and combo boxes, library input controls, a status strip and printing components. Its
 * public b_ fields hold form state with fixed starting values. The constructor calls
 * InitializeComponent, and the controls exist only after that call. Any code holding a reference
 * to the form can read or change the public fields.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Management;
using System.Net.Sockets;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : Cthuvien.fnhap
    {
        /// <summary>
        /// The control fields have no initializers, so each one is null until InitializeComponent
        /// assigns it. Code that runs earlier must not touch them.
        /// </summary>
        private UltraCheckEditor cuoc_bs;
        private UltraCheckEditor cuoc_chinh;
        private UltraCheckEditor tinh;
        private UltraCheckEditor kluong;
        private UltraCheckEditor vung_sau;
        /// <summary>
        /// Two UltraDataSource fields are declared, ultraDataSource1 and ultraDataSource2. Which
        /// grid or drop-down each feeds is not set in this part.
        /// </summary>
        private UltraDataSource ultraDataSource1;
        private UltraCheckEditor dchi;
        private UltraLabel ultraLabel6;
        private System.Windows.Forms.ComboBox ma_bcuoc;
        private UltraLabel lbl_tp;
        private UltraLabel lbl_ct;
        private System.Windows.Forms.Button btn_nhap_file;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btn_in;
        private System.Windows.Forms.Button button5;
        private UltraCheckEditor ten_kh;
        /// <summary>
        /// gr_ctu and gr_lke are the form's two UltraGrid fields.
        /// </summary>
        private UltraGrid gr_ctu;
        private UltraDataSource ultraDataSource2;
        private System.Windows.Forms.Button button6;
        private UltraCheckEditor ma_kh;
        private UltraCheckEditor loai_bp;
        private System.Windows.Forms.MaskedTextBox ngay_nh;
        private System.Windows.Forms.TextBox ret_ma_kh;
        private System.Windows.Forms.TextBox ret_tinh;
        private UltraLabel lbl_cso;
        private UltraLabel ten_huyen;
        private UltraDropDown dr_kh_cu;
        private System.Windows.Forms.OpenFileDialog excel_gd;
        private UltraDropDown dr_phong;
        private UltraCheckEditor chk_nt;
        private UltraDropDown dr_tinh;
        /// <summary>
        /// These fields use the library type Cthuvien.so rather than an Infragistics or WinForms
        /// control. Other fields use Cthuvien.kieu, ma, nd, nut, DR_nhapW and DR_nhapE.
        /// </summary>
        private Cthuvien.so tui_so;
        private Cthuvien.so cuoc_tong;
        private Cthuvien.so bs_tong;
        private Cthuvien.so cc_tong;
        private Cthuvien.so kl_tong;
        private System.Windows.Forms.TextBox ret_cod;
        private UltraLabel lbl_nsd;
        private System.Windows.Forms.ComboBox nguoi_nhan;
        private UltraLabel lbl_gnhan;
        private System.Windows.Forms.Button btn_in_nhieu;
        private UltraCheckEditor bill_dtac;
        private UltraCheckEditor phong;
        private UltraLabel lbl_tg;
        private UltraLabel ty_gia;
        private UltraCheckEditor chk_vat;
        private UltraLabel lbl_nte;
        private Cthuvien.kieu ma_nt;
        private UltraCheckEditor dthu;
        private UltraLabel ultraLabel3;
        private UltraCheckEditor tu_dvi;
        private UltraCheckEditor pt_tt;
        private UltraToolTipManager ultraToolTipManager1;
        private UltraDropDown dr_ttoan;
        private UltraLabel ultraLabel7;
        private Cthuvien.kieu trang_thai;
        private UltraCheckEditor ghi_chu;
        private UltraCheckEditor huyen;
        private UltraCheckEditor chk_bill_td;
        private Cthuvien.DR_nhapW dr_den;
        private System.Windows.Forms.Button btn_ktra_bill;
        private System.Windows.Forms.TextBox so_hieu;
        private UltraCheckEditor ng_phat;
        private UltraCheckEditor ng_nhan;
        private UltraCheckEditor kluong_qd;
        private Cthuvien.ma tinh_gui;
        private UltraLabel lbl20;
        private System.Windows.Forms.ComboBox knoi;
        private UltraLabel lbl_knoi;
        private System.Windows.Forms.Button btn_mau;
        private System.Windows.Forms.CheckBox chk_dtac;
        private UltraLabel ultraLabel8;
        private Cthuvien.nd gio_nh;
        private Cthuvien.DR_nhapW ten_ctu;
        private UltraDropDown dr_dchi;
        private UltraComboEditor dr_dchi_ct;
        private System.Windows.Forms.Button button1;
        private UltraComboEditor dr_ten_nhan;
        /// <summary>
        /// The status strip declares five ToolStripStatusLabel fields: tong_cuoc, tong_cuoc_dv,
        /// tong_ppnl, tong_vat and tong_dthu.
        /// </summary>
        private System.Windows.Forms.StatusStrip thong_tin_chung;
        private System.Windows.Forms.ToolStripStatusLabel tong_cuoc;
        private System.Windows.Forms.ToolStripStatusLabel tong_cuoc_dv;
        private System.Windows.Forms.ToolStripStatusLabel tong_ppnl;
        private System.Windows.Forms.ToolStripStatusLabel tong_vat;
        private System.Windows.Forms.ToolStripStatusLabel tong_dthu;
        private System.Windows.Forms.Button btn_ngay_bke;
        private Cthuvien.kieu tn_qt;
        private UltraCheckEditor cod;
        private System.Windows.Forms.Button btn_excel;
        private System.Windows.Forms.Button btn_xoa_bill;
        private Cthuvien.DR_nhapE so_in;
        /// <summary>
        /// printDialog1 and printDocument1 come from the standard System.Windows.Forms and
        /// System.Drawing.Printing types.
        /// </summary>
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Cthuvien.nut btnchon;
        private System.Windows.Forms.Button button3;
        private Cthuvien.DR_nhapE mau_in;
        private System.Windows.Forms.Button button4;
        private Cthuvien.DR_nhapW dr_kh;
        private UltraLabel lbl_den;
        private System.Windows.Forms.Button btn_bstt;
        private UltraCheckEditor chk_ngay;
        private System.Windows.Forms.ProgressBar progressBar1;
        private UltraDropDown dr_cbo;
        private System.Windows.Forms.Panel panel1;
        private Cthuvien.DR_nhapW dr_nvgn;
        private Cthuvien.DR_nhapW dr_huyen;
        private Cthuvien.DR_nhapW dr_xa;
        private UltraGrid gr_lke;
        private UltraCheckEditor so_kien;
        private UltraCheckEditor xp;
        private UltraCheckEditor qh;
        private UltraCheckEditor ten;
        private UltraCheckEditor dien_thoai;
        /// <summary>
        /// Field initializers run before any constructor body. All the public values below are
        /// already set when InitializeComponent runs.
        /// </summary>
        public int b_sua = 2;
        /// <summary>
        /// b_so_cot starts at 27. Any code that changes it affects later readers of the same form
        /// instance.
        /// </summary>
        public int b_so_cot = 27;
        /// <summary>
        /// b_so_id_ctu and b_so_id_sdbs start as the string "0", not as an empty string. A check
        /// for emptiness will not see them as unset.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        public string b_ma_vung = "";
        /// <summary>
        /// b_phu_phi, b_vat, b_vat_dv and b_cuoc_chinh all start at 0.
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
        /// b_tg is the only double here that starts at 1 instead of 0.
        /// </summary>
        public double b_tg = 1;
        public bool b_enter = true;
        /// <summary>
        /// All five DataTable fields start null. Code reading them before they are assigned must
        /// check for null.
        /// </summary>
        public DataTable b_dt_sp = null;
        public DataTable b_dt_dv_cd = null;
        public DataTable b_dt_dv_gt = null;
        public DataTable b_dt_dchi = null;
        public DataTable b_dt_ten_nhan = null;
        public string b_loi_dv = "";
        public string b_so_hieu_enter = "0";
        /// <summary>
        /// Several string fields hold one-letter values. b_xem_cuoc starts as "C", while b_nhap_kh,
        /// b_cuoc_qt_vnd, b_xoa_dong and b_excel start as "K". Code comparing them must use the
        /// same letters and case.
        /// </summary>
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
        /// b_id_dong_moi starts at 10001, unlike the other int counters here, which start at 0.
        /// </summary>
        public int b_id_dong_moi = 10001;
        public int b_file_bstt = 0;
        public int b_nhap_file = 0;
        public int b_xemlai = 0;
        public string b_ma_kh_spx = "";
        public string b_kieu_cty = "";
        public string b_chuyen_hang = "0";
        /// <summary>
        /// components starts null. It stays null unless InitializeComponent assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Base class construction runs first, then this body. The field initializers above run
        /// even before the base constructor.
        /// </summary>
        public giao_dich_200()
        {
            // Until this call returns, every control field is null. Any logic added to this
            // constructor that uses a control must come after this line.
            InitializeComponent();
        }
    }
}
