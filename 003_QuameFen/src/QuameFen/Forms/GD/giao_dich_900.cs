/*
 * Holds the shared state and the control fields of a data-entry form built on Cthuvien.fnhap, plus
 * the form's constructor. The public b_ fields are plain mutable values with defaults. Any code
 * holding the form can read or overwrite them, so the form's members and callers share these
 * values instead of passing them around. The private fields after them are the form's controls and
 * helper components. None has an initializer, so each stays null until assigned. For that reason
 * the constructor runs InitializeComponent before it hands gr_lke to grid2.P_ENTER_TAB.
 */
using Infragistics.Win.UltraWinGrid.ExcelExport;// muon xuat excel
using Cthuvien;
using ClosedXML.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Net.Http;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : Cthuvien.fnhap
    {
        #region buoc
        /// <summary>
        /// b_sua and b_so_cot start at 2 and 29. They are public and not readonly, so any code with
        /// a reference to the form can change them at any time.
        /// </summary>
        public int b_sua = 2;
        public int b_so_cot = 29;
        /// <summary>
        /// Both id fields hold text and start as "0", not as an empty string or null, so their
        /// unset state reads as "0".
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        public string b_ma_vung = "";
        /// <summary>
        /// The charge and VAT amounts are doubles that all start at 0, so a total built from them
        /// before they are set comes out as 0 rather than failing.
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
        /// b_tg starts at 1, unlike the amounts above it that start at 0.
        /// </summary>
        public double b_tg = 1;
        public bool b_enter = true;
        /// <summary>
        /// The five DataTables start null, and the constructor does not fill them, so code reading
        /// them must allow for null until they are assigned.
        /// </summary>
        public DataTable b_dt_sp = null;
        public DataTable b_dt_dv_cd = null;
        public DataTable b_dt_dv_gt = null;
        public DataTable b_dt_dchi = null;
        public DataTable b_dt_ten_nhan = null;
        public string b_loi_dv = "";
        public string b_so_hieu_enter = "0";
        /// <summary>
        /// These flags are one-letter strings. b_xem_cuoc starts as "C", while b_nhap_kh,
        /// b_cuoc_qt_vnd and the flags below start as "K". A test written against "C" or "K"
        /// therefore sees these defaults.
        /// </summary>
        public string b_xem_cuoc = "C";
        public string b_nhap_kh = "K";
        public string b_so_hieu_cu = "";
        public string b_cuoc_qt_vnd = "K";
        public double b_tem_cuoc_dv = 0;
        public double b_tem_cuoc_dv_dtac = 0;
        /// <summary>
        /// Two independent fields share this line, as on the b_kieu_cty line further down. Each
        /// keeps its own value.
        /// </summary>
        public double b_tem_cuoc_cod = 0; public double b_tem_cuoc_cod_dtac = 0;
        public string b_xoa_dong = "K";
        public string b_excel = "K";
        /// <summary>
        /// b_id_dong_moi starts at 10001, not at 0 or 1.
        /// </summary>
        public int b_id_dong_moi = 10001;
        public int b_file_bstt = 0; // 0: chua cap nhat file bstt pbh
        /// <summary>
        /// b_kluong_kg holds a weight as the string "0", not as a number, so it must be parsed
        /// before any arithmetic.
        /// </summary>
        public string b_kluong_kg = "0";
        public string b_ma_kh_spx = "";
        public string b_ten_kh_spx = "";
        public string b_ma_nuoc_spx = "";
        public string b_kieu_cty = ""; public string b_kieu_cty_moi = "";
        /// <summary>
        /// b_dt_in_bill is another DataTable that starts null, like the tables above.
        /// </summary>
        public DataTable b_dt_in_bill = null;
        #endregion
        /// <summary>
        /// components is a separate container field that starts null. The control fields that
        /// follow are declared on their own lines after it.
        /// </summary>
        private IContainer components = null; private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;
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
        private System.Windows.Forms.Button btn_nhap_file;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btn_in;
        private System.Windows.Forms.Button button5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ten_kh;
        /// <summary>
        /// The form has two grids, gr_ctu and gr_lke. Only gr_lke is passed to grid2.P_ENTER_TAB in
        /// the constructor.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private System.Windows.Forms.Button button6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_kh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor loai_bp;
        private System.Windows.Forms.MaskedTextBox ngay_nh;
        private System.Windows.Forms.TextBox ret_ma_kh;
        private System.Windows.Forms.TextBox ret_tinh;
        private Infragistics.Win.Misc.UltraLabel lbl_cso;
        private Infragistics.Win.Misc.UltraLabel ten_huyen;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_kh_cu;
        /// <summary>
        /// excel_gd is an OpenFileDialog, so it picks an existing file to read, not a location to
        /// save to.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog excel_gd;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_phong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_nt;
        private so tui_so;
        private so cuoc_tong;
        private so bs_tong;
        private so cc_tong;
        private so kl_tong;
        private System.Windows.Forms.TextBox ret_cod;
        private Infragistics.Win.Misc.UltraLabel lbl_nsd;
        private System.Windows.Forms.ComboBox nguoi_nhan;
        private Infragistics.Win.Misc.UltraLabel lbl_gnhan;
        private System.Windows.Forms.Button btn_in_nhieu;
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
        private System.Windows.Forms.Button btn_ktra_bill;
        private System.Windows.Forms.TextBox so_hieu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_phat;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_nhan;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong_qd;
        private ma tinh_gui;
        private Infragistics.Win.Misc.UltraLabel lbl20;
        private System.Windows.Forms.ComboBox knoi;
        private Infragistics.Win.Misc.UltraLabel lbl_knoi;
        private System.Windows.Forms.Button btn_mau;
        private System.Windows.Forms.CheckBox chk_dtac;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private nd gio_nh;
        private DR_nhapW ten_ctu;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_dchi;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_dchi_ct;
        private System.Windows.Forms.Button button1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_ten_nhan;
        /// <summary>
        /// thong_tin_chung is a StatusStrip. The five ToolStripStatusLabel fields below it are also
        /// declared as fields, so code can set their text directly without looking them up in the
        /// strip's item list.
        /// </summary>
        private System.Windows.Forms.StatusStrip thong_tin_chung;
        private System.Windows.Forms.ToolStripStatusLabel tong_cuoc;
        private System.Windows.Forms.ToolStripStatusLabel tong_cuoc_dv;
        private System.Windows.Forms.ToolStripStatusLabel tong_ppnl;
        private System.Windows.Forms.ToolStripStatusLabel tong_vat;
        private System.Windows.Forms.ToolStripStatusLabel tong_dthu;
        private System.Windows.Forms.Button btn_ngay_bke;
        private kieu tn_qt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cod;
        private System.Windows.Forms.Button btn_excel;
        private System.Windows.Forms.Button btn_xoa_bill;
        private DR_nhapE so_in;
        /// <summary>
        /// PrintDialog lets the user choose printer settings, while PrintDocument raises PrintPage
        /// events in which each page is drawn.
        /// </summary>
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private nut btnchon;
        private System.Windows.Forms.Button button3;
        private DR_nhapE mau_in;
        private System.Windows.Forms.Button button4;
        private DR_nhapW dr_kh;
        private Infragistics.Win.Misc.UltraLabel lbl_den;
        private System.Windows.Forms.Button btn_bstt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_ngay;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dien_thoai;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ten;
        private DR_nhapW dr_nvgn;
        /// <summary>
        /// progressBar1 is a standard WinForms ProgressBar whose Value must stay between its
        /// Minimum and Maximum, or setting it throws.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar1;
        private DR_nhapW dr_tinh;
        private DR_nhapW dr_huyen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor so_kien;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dt_gui;

        /// <summary>
        /// The constructor takes no arguments, so every b_ field begins at its declared default.
        /// </summary>
        public giao_dich_900()
        {
            // This call must come first. gr_lke and the other control fields have no initializers
            // and are null before it runs, so the next line would receive null.
            InitializeComponent();
            // gr_lke is handed to grid2.P_ENTER_TAB only after the controls exist. This is the
            // constructor's only step beyond building the form.
            grid2.P_ENTER_TAB(gr_lke);
        }

  }
}
