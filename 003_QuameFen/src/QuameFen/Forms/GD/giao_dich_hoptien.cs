/*
 * Declares the state of a Windows Forms screen built on the fnhap base form. The controls include
 * Infragistics check editors, drop-downs, grids and data sources, plus standard buttons, combo
 * boxes, a status strip with labels, a progress bar, and a print dialog paired with a print
 * document. Next to the controls sit public fields holding amounts, string flags and cached
 * DataTables, which other code can read or set directly. Construction does nothing beyond
 * InitializeComponent, so any setup past the declared defaults happens there or later.
 */
namespace QuameFen.Forms.GD
{
    using System.ComponentModel;
    using System.Data;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Cthuvien;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;

    public partial class giao_dich_hoptien : fnhap
    {
        private UltraCheckEditor cuoc_chinh;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel lbl_tp;
        private Infragistics.Win.Misc.UltraLabel lbl_ct;
        private Button btn_nhap_file;
        private Button button2;
        private Button btn_in;
        private Button button5;
        private UltraGrid gr_ctu;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Button button6;
        /// <summary>
        /// The public fields from here on are plain fields, not properties, so any code holding the
        /// form can overwrite them without validation or change notification. Their initializers
        /// fix the starting state.
        /// </summary>
        public int b_sua = 2;
        /// <summary>
        /// 0x1d is 29 in decimal.
        /// </summary>
        public int b_so_cot = 0x1d;
        /// <summary>
        /// Identifiers are held as strings and start as the text "0", not as an empty string or a
        /// number, so comparisons against them must use string values.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        public string b_ma_vung = "";
        /// <summary>
        /// The monetary doubles start at 0.0.
        /// </summary>
        public double b_phu_phi = 0.0;
        public double b_vat = 0.0;
        public double b_vat_dv = 0.0;
        public double b_cuoc_chinh = 0.0;
        public string b_dv = "";
        public string b_ma_dv = "";
        public string b_sp = "";
        public string b_ma_sp = "";
        public string b_act_so_hieu = "";
        /// <summary>
        /// b_tg is the only double here whose initial value is 1.0 rather than 0.0.
        /// </summary>
        public double b_tg = 1.0;
        public bool b_enter = true;
        /// <summary>
        /// These cached tables start null, so reads must check for null before touching rows or
        /// columns.
        /// </summary>
        public DataTable b_dt_sp = null;
        public DataTable b_dt_dv_cd = null;
        public DataTable b_dt_dv_gt = null;
        public DataTable b_dt_dchi = null;
        public DataTable b_dt_ten_nhan = null;
        public string b_loi_dv = "";
        public string b_so_hieu_enter = "0";
        /// <summary>
        /// Flags are single-letter strings rather than bools. b_xem_cuoc starts as "C", while
        /// b_nhap_kh, b_cuoc_qt_vnd, b_xoa_dong and b_excel start as "K". Tests on them must match
        /// the exact letter and case.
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
        /// 0x2711 is 10001 in decimal.
        /// </summary>
        public int b_id_dong_moi = 0x2711;
        private TextBox ret_ma_kh;
        private TextBox ret_tinh;
        private Infragistics.Win.Misc.UltraLabel lbl_cso;
        private Infragistics.Win.Misc.UltraLabel ten_huyen;
        private UltraDropDown dr_kh_cu;
        private OpenFileDialog excel_gd;
        private UltraCheckEditor chk_nt;
        private UltraDropDown dr_tinh;
        private so cuoc_tong;
        private so bs_tong;
        private so cc_tong;
        private so kl_tong;
        private TextBox ret_cod;
        private Infragistics.Win.Misc.UltraLabel lbl_nsd;
        private ComboBox nguoi_nhan;
        private Infragistics.Win.Misc.UltraLabel lbl_gnhan;
        private Button btn_in_nhieu;
        private Infragistics.Win.Misc.UltraLabel lbl_tg;
        private Infragistics.Win.Misc.UltraLabel ty_gia;
        private Infragistics.Win.Misc.UltraLabel lbl_nte;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private UltraDropDown dr_ttoan;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private kieu trang_thai;
        private DR_nhapW dr_den;
        private Button btn_ktra_bill;
        private UltraCheckEditor ng_phat;
        private Infragistics.Win.Misc.UltraLabel lbl20;
        private ComboBox knoi;
        private Infragistics.Win.Misc.UltraLabel lbl_knoi;
        private Button btn_mau;
        private CheckBox chk_dtac;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private nd gio_nh;
        private UltraDropDown dr_dchi;
        private UltraComboEditor dr_dchi_ct;
        private Button button1;
        private UltraComboEditor dr_ten_nhan;
        private System.Windows.Forms.StatusStrip thong_tin_chung;
        private System.Windows.Forms.ToolStripStatusLabel tong_cuoc;
        private System.Windows.Forms.ToolStripStatusLabel tong_cuoc_dv;
        private System.Windows.Forms.ToolStripStatusLabel tong_ppnl;
        private System.Windows.Forms.ToolStripStatusLabel tong_vat;
        private System.Windows.Forms.ToolStripStatusLabel tong_dthu;
        private System.Windows.Forms.Button btn_ngay_bke;
        private kieu tn_qt;
        private System.Windows.Forms.Button btn_excel;
        private System.Windows.Forms.Button btn_xoa_bill;
        private DR_nhapE so_in;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Button button3;
        private DR_nhapE mau_in;
        private System.Windows.Forms.Button button4;
        private DR_nhapW dr_kh;
        private Infragistics.Win.Misc.UltraLabel lbl_den;
        private System.Windows.Forms.Button btn_bstt;
        private UltraCheckEditor chk_ngay;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Declared after the controls but just as public as the earlier state fields: an int
        /// starting at 0 and a string starting empty.
        /// </summary>
        public int b_file_bstt = 0;
        public string b_ma_kh_spx = "";
        private IContainer components = null;

        /// <summary>
        /// By C# rules, the field initializers above run first, then the fnhap base constructor,
        /// and then this body. So every public default is already in place when the base
        /// constructor runs, and InitializeComponent comes last.
        /// </summary>
        public giao_dich_hoptien()
        {
            this.InitializeComponent();
        }
    }
}
