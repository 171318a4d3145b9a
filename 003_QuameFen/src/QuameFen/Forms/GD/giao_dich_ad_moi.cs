/*
 * Holds the state of a Windows Forms data-entry screen, as a partial class deriving from
 * Cthuvien.fnhap. It keeps private references to its Infragistics, standard WinForms and Cthuvien
 * controls, and a set of public working fields with starting values. The only System.Data type
 * used here is DataTable, for table fields that begin null. C# runs the field initializers before
 * the constructor body, so every default below is already in place when the constructor calls
 * InitializeComponent.
 */
using System.Data;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : Cthuvien.fnhap
    {
        /// <summary>
        /// Control fields like this one have no initializer, so each stays null until it is
        /// assigned. Code that touches a control must run after that assignment.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_chinh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tinh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor vung_sau;
        /// <summary>
        /// ultraDataSource1 and ultraDataSource2 are separate objects, so rows added to one are not
        /// seen by anything bound to the other.
        /// </summary>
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
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private System.Windows.Forms.Button button6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_kh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor loai_bp;
        /// <summary>
        /// Depending on its TextMaskFormat, a MaskedTextBox's Text can include prompt and literal
        /// characters, so code that parses this value must allow for them.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox ngay_nh;
        private System.Windows.Forms.TextBox ret_ma_kh;
        private System.Windows.Forms.TextBox ret_tinh;
        private Infragistics.Win.Misc.UltraLabel lbl_cso;
        private Infragistics.Win.Misc.UltraLabel ten_huyen;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_kh_cu;
        /// <summary>
        /// OpenFileDialog.ShowDialog returns DialogResult.OK only when the user picks a file, and
        /// FileName is meaningful only in that case.
        /// </summary>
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
        private Cthuvien.DR_nhapW dr_den;
        private System.Windows.Forms.Button btn_ktra_bill;
        private System.Windows.Forms.TextBox so_hieu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_phat;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_nhan;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong_qd;
        private Cthuvien.ma tinh_gui;
        private Infragistics.Win.Misc.UltraLabel lbl20;
        private System.Windows.Forms.ComboBox knoi;
        private Infragistics.Win.Misc.UltraLabel lbl_knoi;
        private System.Windows.Forms.Button btn_mau;
        private System.Windows.Forms.CheckBox chk_dtac;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Cthuvien.nd gio_nh;
        private Cthuvien.DR_nhapW ten_ctu;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_dchi;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_dchi_ct;
        private System.Windows.Forms.Button button1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_ten_nhan;
        /// <summary>
        /// The five ToolStripStatusLabel fields declared after it only display text. Setting their
        /// Text shows a value but stores it nowhere else.
        /// </summary>
        private System.Windows.Forms.StatusStrip thong_tin_chung;
        private System.Windows.Forms.ToolStripStatusLabel tong_cuoc;
        private System.Windows.Forms.ToolStripStatusLabel tong_cuoc_dv;
        private System.Windows.Forms.ToolStripStatusLabel tong_ppnl;
        private System.Windows.Forms.ToolStripStatusLabel tong_vat;
        private System.Windows.Forms.ToolStripStatusLabel tong_dthu;
        private System.Windows.Forms.Button btn_ngay_bke;
        private Cthuvien.kieu tn_qt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cod;
        private System.Windows.Forms.Button btn_excel;
        private System.Windows.Forms.Button btn_xoa_bill;
        private Cthuvien.DR_nhapE so_in;
        /// <summary>
        /// A printer picked in this dialog reaches printDocument1 only if the dialog's Document or
        /// PrinterSettings is tied to that document before printing.
        /// </summary>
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
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dien_thoai;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ten;
        private Cthuvien.DR_nhapW dr_nvgn;
        /// <summary>
        /// Setting ProgressBar.Value outside Minimum to Maximum throws ArgumentOutOfRangeException,
        /// so progress must be clamped to that range.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar1;
        /// <summary>
        /// This exporter writes an UltraGrid's rows and columns to an Excel workbook.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;

        /// <summary>
        /// These are public and mutable, so the starting values 2 and 27 hold only until some
        /// holder of the form changes them.
        /// </summary>
        public int b_sua = 2, b_so_cot = 27;
        /// <summary>
        /// Both ids start as the text "0" rather than empty or null, so a test for "not yet set"
        /// must compare against "0".
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        public string b_ma_vung = "";
        /// <summary>
        /// All four amounts start at 0, and so does each double field declared below except b_tg.
        /// </summary>
        public double b_phu_phi = 0, b_vat = 0, b_vat_dv = 0, b_cuoc_chinh = 0;
        public string b_dv = "", b_ma_dv = "";
        public string b_sp = "", b_ma_sp = "";
        public string b_act_so_hieu = "";
        /// <summary>
        /// This is the one double field here that starts at 1 instead of 0.
        /// </summary>
        public double b_tg = 1;
        public bool b_enter = true;
        /// <summary>
        /// Each DataTable field starts null. Reading a row or column before a table is assigned
        /// throws NullReferenceException, so check for null first.
        /// </summary>
        public DataTable b_dt_sp = null;
        public DataTable b_dt_dv_cd = null;
        public DataTable b_dt_dv_gt = null;
        public DataTable b_dt_dchi = null;
        public DataTable b_dt_ten_nhan = null;
        public string b_loi_dv = "";
        /// <summary>
        /// This is held as the string "0", not a number, so it must be compared or parsed as text.
        /// </summary>
        public string b_so_hieu_enter = "0";
        /// <summary>
        /// b_xem_cuoc starts as "C", b_nhap_kh and b_cuoc_qt_vnd as "K". The == operator on strings
        /// is ordinal and case-sensitive, so any test must use exactly these letters and case.
        /// </summary>
        public string b_xem_cuoc = "C";
        public string b_nhap_kh = "K";
        public string b_so_hieu_cu = "";
        public string b_cuoc_qt_vnd = "K";
        /// <summary>
        /// These four amounts start at 0 and are public, so their value at any moment depends on
        /// every writer.
        /// </summary>
        public double b_tem_cuoc_dv = 0;
        public double b_tem_cuoc_dv_dtac = 0;
        public double b_tem_cuoc_cod = 0;
        public double b_tem_cuoc_cod_dtac = 0;
        /// <summary>
        /// b_xoa_dong and b_excel both start as "K" and follow the same case-sensitive comparison
        /// rule as the flags above.
        /// </summary>
        public string b_xoa_dong = "K";
        public string b_excel = "K";
        /// <summary>
        /// This counter starts at 10001 and is a public int that any holder of the form can
        /// overwrite.
        /// </summary>
        public int b_id_dong_moi = 10001;
        public int b_file_bstt = 0;
        /// <summary>
        /// The weight is kept as the text "0". double.Parse reads the current culture's decimal
        /// separator, so parsing this value can behave differently across regional settings.
        /// </summary>
        public string b_kluong_kg = "0";
        public string b_ma_kh_spx = "";
        public string b_kieu_cty = "";
        /// <summary>
        /// components stays null unless it is assigned, so disposal code must check it before
        /// calling Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// By the time this body runs, the field defaults above are set, so InitializeComponent
        /// sees them. Any control access belongs after this call.
        /// </summary>
        public giao_dich_ad_moi()
        {
            InitializeComponent();
        }
    }
}
