using Cthuvien;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    /// <summary>
    /// Class.
    /// </summary>
    /// <seealso cref="Cthuvien.fnhap"/>
    public partial class giao_dich_toancau : Cthuvien.fnhap
    {
        #region controls

        /// <summary>
        /// The check editors from here down are created and placed by InitializeComponent. Their
        /// names match the grid columns and fields they govern, so renaming one means renaming it
        /// in the designer file too.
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
        private System.Windows.Forms.Button btn_nhap_file;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btn_in;
        private System.Windows.Forms.Button button5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ten_kh;
        /// <summary>
        /// This grid is one of two on the form; the other, gr_lke, is declared further down. Both
        /// get their layout from InitializeComponent, not from this file.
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
        /// This is the file dialog used for the spreadsheet import. Any filter or starting folder
        /// it has is set in the designer, not here.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog excel_gd;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_phong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_nt;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_tinh;
        /// <summary>
        /// These five fields share the library type so. They are separate instances, so each total
        /// is kept apart from the others.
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
        /// <summary>
        /// This one and ten_ctu share the library type DR_nhapW, as does dr_kh further down. Any
        /// behaviour they share comes from that type, not from this form.
        /// </summary>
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
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_ten_nhan;
        /// <summary>
        /// This status strip holds the five ToolStripStatusLabel fields that follow. They are its
        /// items, so removing the strip in the designer removes them as well.
        /// </summary>
        private System.Windows.Forms.StatusStrip thong_tin_chung;
        /// <summary>
        /// This is the first of the five total labels on the status strip. Their text is set at run
        /// time, so the designer value is only a placeholder layout.
        /// </summary>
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
        /// <summary>
        /// This one and mau_in share the library type DR_nhapE, which is a different type from the
        /// DR_nhapW drop-downs.
        /// </summary>
        private Cthuvien.DR_nhapE so_in;
        /// <summary>
        /// A PrintDialog only passes the chosen printer settings to a PrintDocument when its
        /// Document property points at that document. This dialog and printDocument1 are meant to
        /// be used as a pair.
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
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private System.Windows.Forms.ProgressBar progressBar1;
        /// <summary>
        /// This drop-down, like dr_phong, dr_tinh and dr_ttoan, only takes effect once a grid
        /// column's ValueList is set to it. Declaring it alone does not attach it to any grid.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_cbo;

        #endregion

        #region variable

        #region identity

            /// <summary>
            /// The b sua.
            /// </summary>
            public int b_sua = 2;

            /// <summary>
            /// The b so cot.
            /// </summary>
            public int b_so_cot = 27;

            /// <summary>
            /// The b so id ctu.
            /// </summary>
            public string b_so_id_ctu = "0";
        
            /// <summary>
            /// The b so id sdbs.
            /// </summary>
            public string b_so_id_sdbs = "0";

            /// <summary>
            /// The b ma vung.
            /// </summary>
            public string b_ma_vung = "";     
                                                    
            /// <summary>
            /// Phi, VAT Cuoc
            /// </summary>
            public double b_phu_phi = 0, b_vat = 0, b_vat_dv = 0, b_cuoc_chinh = 0;

            /// <summary>
            /// The b dv.
            /// </summary>
            public string b_dv = "";

            /// <summary>
            /// The b ma dv.
            /// </summary>
            public string b_ma_dv = "";

            /// <summary>
            /// The b sp.
            /// </summary>
            public string b_sp = "";

            /// <summary>
            /// The b ma sp.
            /// </summary>
            public string b_ma_sp = "";


            /// <summary>
            /// b_act_so_hieu actual so hieu
            /// </summary>
            public string b_act_so_hieu = "";

            /// <summary>
            ///  ty gia ban
            /// </summary>
            public double b_tg = 1;

            /// <summary>
            ///  enter khi nhap
            /// </summary>
            public bool b_enter = true;

            /// <summary>
            /// The b dt sp.
            /// </summary>
            public DataTable b_dt_sp = null;

            /// <summary>
            /// The b dt dv cd.
            /// </summary>
            public DataTable b_dt_dv_cd = null;

            /// <summary>
            /// The b dt dv gt.
            /// </summary>
            public DataTable b_dt_dv_gt = null;

            /// <summary>
            /// The b dt dchi.
            /// </summary>
            public DataTable b_dt_dchi = null;

            /// <summary>
            /// The b dt ten nhan.
            /// </summary>
            public DataTable b_dt_ten_nhan = null;

            /// <summary>
            /// The b loi dv.
            /// </summary>
            public string b_loi_dv = "";

            /// <summary>
            /// The b so hieu enter.
            /// </summary>
            public string b_so_hieu_enter = "0";

            /// <summary>
            /// The b xem cuoc.
            /// </summary>
            public string b_xem_cuoc = "C";


            /// <summary>
            /// The b nhap kh.
            /// </summary>
            public string b_nhap_kh = "K";

            /// <summary>
            /// The b so hieu cu.
            /// </summary>
            public string b_so_hieu_cu = "";

            /// <summary>
            /// The b cuoc qt vnd.
            /// </summary>
            public string b_cuoc_qt_vnd = "K";

            /// <summary>
            /// dich vu
            /// </summary>
            public double b_tem_cuoc_dv = 0;

            /// <summary>
            /// The b tem cuoc dv dtac.
            /// </summary>
            public double b_tem_cuoc_dv_dtac = 0;

            /// <summary>
            /// The b tem cuoc cod.
            /// </summary>
            public double b_tem_cuoc_cod = 0;

            /// <summary>
            /// The b tem cuoc cod dtac.
            /// </summary>
            public double b_tem_cuoc_cod_dtac = 0;


            /// <summary>
            /// The b xoa dong.
            /// </summary>
            public string b_xoa_dong = "K";
            #endregion

            /// <summary>
            /// This flag sits outside the identity region but uses the same "K" string convention
            /// as the other flags there, not a bool.
            /// </summary>
            public string b_excel = "K";

            /// <summary>
            /// The b id dong moi.
            /// </summary>
            public int b_id_dong_moi = 10001;

            /// <summary>
            /// The b file bstt.
            /// </summary>
            public int b_file_bstt = 0;
            /// <summary>
            /// The b ma kh spx.
            /// </summary>
            public string b_ma_kh_spx = "";
            /// <summary>
            /// The b kieu cty.
            /// </summary>
            public string b_kieu_cty = "";
            /// <summary>
            /// The b chuyen hang.
            /// </summary>
            public string b_chuyen_hang = "0";
        #endregion

        /// <summary>
        /// This is the designer's container for components that need disposal, such as the tooltip
        /// manager and the data sources. It stays null until InitializeComponent creates it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer needs a public parameterless constructor to open and lay out this form. Any
        /// other constructor added later should still call InitializeComponent.
        /// </summary>
        public giao_dich_toancau()
        {
            // Every control field declared above is null until this call returns. Nothing may
            // touch them before it, including code in the base class or in event handlers.
            InitializeComponent();
        }
    }
}
