/*
 * Holds the control references and the working state of a data-entry form derived from
 * Cthuvien.fnhap, built from Windows Forms and Infragistics controls. The fields cover two grids,
 * several drop-downs and combo boxes, many check editors, buttons, a file-open dialog, print
 * objects, a progress bar and a status strip of totals. A set of public fields with starting
 * values follows, and any code holding the form can read or overwrite them, so their defaults hold
 * only until something assigns them. Construction does nothing beyond calling InitializeComponent.
 */
using System.Windows.Forms;
using Cthuvien;

using System.ComponentModel;
using System.Data;
using System.Media;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : Cthuvien.fnhap
    {
        /// <summary>
        /// Control fields have no initializer, so each stays null until InitializeComponent or
        /// other code assigns it; touching one before construction finishes would throw a
        /// NullReferenceException.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_chinh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tinh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor vung_sau;
        /// <summary>
        /// Two UltraDataSource objects are declared, but nothing here binds them to a grid or
        /// drop-down.
        /// </summary>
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
        /// <summary>
        /// Although named for spreadsheets, this is an ordinary OpenFileDialog, and nothing in the
        /// declaration restricts which files it accepts.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog excel_gd;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_phong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_nt;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_tinh;
        /// <summary>
        /// These five Cthuvien.so fields share one library control type, so they are configured
        /// alike unless set up one by one.
        /// </summary>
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
        private Cthuvien.kieu ma_nt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dthu;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tu_dvi;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor pt_tt;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_ttoan;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Cthuvien.kieu trang_thai;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ghi_chu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor huyen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_bill_td;
        private System.Windows.Forms.Button btn_ktra_bill;
        private System.Windows.Forms.TextBox so_hieu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_phat;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_nhan;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong_qd;
        private Cthuvien.ma tinh_gui;
        private Infragistics.Win.Misc.UltraLabel lbl20;
        private System.Windows.Forms.ComboBox knoi;
        private Infragistics.Win.Misc.UltraLabel lbl_knoi;
        private System.Windows.Forms.CheckBox chk_dtac;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Cthuvien.nd gio_nh;
        private Cthuvien.DR_nhapW ten_ctu;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_dchi;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_dchi_ct;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_ten_nhan;
        private Cthuvien.kieu tn_qt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cod;
        /// <summary>
        /// The PrintDialog and PrintDocument are separate objects, and nothing here connects them
        /// to each other.
        /// </summary>
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Cthuvien.DR_nhapW dr_kh;
        private Infragistics.Win.Misc.UltraLabel lbl_den;
        private System.Windows.Forms.ProgressBar progressBar1;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_cbo;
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
        private System.Windows.Forms.Button btn_in_nhieu;
        private System.Windows.Forms.Button btn_bstt;
        private System.Windows.Forms.Button button6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_ngay;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button btn_nhap_file;
        private System.Windows.Forms.Button btn_in;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// gr_lke and gr_ctu are the form's only two UltraGrid fields, alongside the several
        /// UltraDropDown fields declared above.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu;
        private Cthuvien.DR_nhapW dr_den;
        /// <summary>
        /// Each of the five labels below is a ToolStripStatusLabel that sits in this strip once
        /// initialized, so each label's text is the only visible form of that total.
        /// </summary>
        private System.Windows.Forms.StatusStrip thong_tin_chung;
        private System.Windows.Forms.ToolStripStatusLabel tong_cuoc;
        private System.Windows.Forms.ToolStripStatusLabel tong_cuoc_dv;
        private System.Windows.Forms.ToolStripStatusLabel tong_ppnl;
        private System.Windows.Forms.ToolStripStatusLabel tong_vat;
        private System.Windows.Forms.ToolStripStatusLabel tong_dthu;
        private Cthuvien.DR_nhapW dr_nvgn;

        /// <summary>
        /// These fields are public and mutable, so other forms or library code can change them at
        /// any time. Each number here is only a starting value and has no meaning that this code
        /// explains.
        /// </summary>
        public int b_sua = 2;
        public int b_so_cot = 27;
        /// <summary>
        /// Identifier-like values are kept as strings starting at "0", not as numbers, so any
        /// comparison against them is a text comparison.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        public string b_ma_vung = "";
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
        /// b_tg starts at 1, and other doubles in this group start at 0.
        /// </summary>
        public double b_tg = 1;
        public bool b_enter = true;
        /// <summary>
        /// Each DataTable starts as null, not as an empty table, so reading Rows or Columns on one
        /// before it is assigned throws NullReferenceException.
        /// </summary>
        public DataTable b_dt_sp = null;
        public DataTable b_dt_dv_cd = null;
        public DataTable b_dt_dv_gt = null;
        public DataTable b_dt_dchi = null;
        public DataTable b_dt_ten_nhan = null;
        public string b_loi_dv = "";

        public string b_so_hieu_enter = "0";
        /// <summary>
        /// These flags are one-letter strings ("C" or "K") rather than bools, so a check must match
        /// the exact case-sensitive letter; any other value fails both kinds of test.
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
        /// b_id_dong_moi starts at 10001 instead of 0 or 1, and this code gives no reason for that
        /// value.
        /// </summary>
        public int b_id_dong_moi = 10001;
        public int b_file_bstt = 0;
        public string b_ma_kh_spx = "";
        public string b_kieu_cty = "";
        public string b_chuyen_hang = "0";

        /// <summary>
        /// Designer-style container field that starts null; it is left unassigned in the
        /// constructor body.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Parameterless constructor, which lets the form be created with new giao_dich_kg() with
        /// no arguments.
        /// </summary>
        public giao_dich_kg()
        {
            // Every control field above is assigned only through this call; code placed before it
            // would find the controls still null.
            InitializeComponent();
        }

    }
}
