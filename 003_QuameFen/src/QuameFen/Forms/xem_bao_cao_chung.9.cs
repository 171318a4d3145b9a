/*
 * Declares the fields, properties and constructor of the xem_bao_cao_chung form, which derives
 * from fnhap. String properties hold label text, two dates, a report name and check1 text, and
 * eighteen boolean properties hold visibility flags with fixed defaults. Every property only reads
 * or writes its backing field, with no validation, event or refresh, so setting one changes
 * nothing on screen by itself. The constructor runs InitializeComponent and then switches ma_kh to
 * upper-case input through an UltraCombo cast.
 */
using System.Data.OleDb;
using Cthuvien;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Diagnostics.Eventing.Reader;
using Infragistics.Shared;
using Infragistics.Documents.Excel;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Management;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Microsoft.CSharp;
using System.Web.Services;
using Newtonsoft.Json;
using System.Net.NetworkInformation;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : fnhap
    {
        /// <summary>
        /// Text values behind the lable1 to lable5 properties; having no initializer, each is null
        /// until a caller assigns it.
        /// </summary>
        private string m_lbl1;
        private string m_lbl2;
        private string m_lbl3;
        private string m_lbl4;
        private string m_lbl5;
        /// <summary>
        /// Start and end dates kept as raw strings for ngay_dau and ngay_cuoi; nothing here parses
        /// them or checks that the start is not after the end, so any format or order a caller
        /// passes is kept as is.
        /// </summary>
        private string m_ngay_d;
        private string m_ngay_c;


        /// <summary>
        /// Backing value for check1; like the other string fields it starts null.
        /// </summary>
        private string m_chk1;
        private string m_ten_bao_cao;

        /// <summary>
        /// Controls of the form: Infragistics labels, buttons, grids and data sources, WinForms
        /// text and check boxes, and Cthuvien input controls. Having no initializer, each holds
        /// null until assigned, so the constructor touches ma_kh only after InitializeComponent
        /// returns.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel lbl1;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraLabel lbl2;
        private Infragistics.Win.Misc.UltraLabel lbl3;
        private System.Windows.Forms.MaskedTextBox ngay_d;
        private System.Windows.Forms.MaskedTextBox ngay_c;
        private Infragistics.Win.Misc.UltraLabel lbl4;
        private Cthuvien.ma tui_so;
        private Infragistics.Win.Misc.UltraLabel lbl5;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.Misc.UltraButton tt_ct;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private System.Windows.Forms.TextBox ret_ma_kh;
        private System.Windows.Forms.TextBox ret_tinh;
        private Infragistics.Win.Misc.UltraButton btn_excel;
        private Cthuvien.DR_nhapE dr_mau;
        private Infragistics.Win.Misc.UltraLabel lbl_mau;
        private System.Windows.Forms.CheckBox chk_tt;
        private System.Windows.Forms.CheckBox chk_tg;
        private Cthuvien.DR_nhapE kvuc;
        private Cthuvien.DR_nhapE gio;
        private Infragistics.Win.Misc.UltraLabel lbl7;
        private Infragistics.Win.Misc.UltraLabel lbl8;
        private Cthuvien.DR_nhapE dich_vu;
        private Infragistics.Win.Misc.UltraLabel lbl9;
        private Cthuvien.DR_nhapE loai_bp;
        private Infragistics.Win.Misc.UltraLabel lbl10;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Cthuvien.ma tinh;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Cthuvien.DR_nhapE giao_hang;
        private Cthuvien.DR_nhapW ma_kh;
        private Cthuvien.DR_nhapW ma_dtac;
        private Infragistics.Win.Misc.UltraLabel lbl11;
        private Cthuvien.DR_nhapW ma_dt;
        private System.Windows.Forms.Label lbl13;
        private Infragistics.Win.Misc.UltraLabel lbl15;
        private Cthuvien.kieu loai_dt;
        private Cthuvien.DR_nhapW ma_cbo;
        private Infragistics.Win.Misc.UltraLabel lbl16;
        private Cthuvien.ma noi_den;
        private Cthuvien.ma so_bke;
        private Infragistics.Win.Misc.UltraLabel lbl17;
        private Infragistics.Win.Misc.UltraLabel lbl18;
        private Cthuvien.ma ma_nv;
        private Infragistics.Win.Misc.UltraLabel lbl19;
        private Infragistics.Win.Misc.UltraLabel lbl20;
        private Cthuvien.ma dvu;
        private System.Windows.Forms.CheckBox chk_khtong;
        private Infragistics.Win.Misc.UltraLabel lbl21;
        private Cthuvien.DR_nhapE trang_thai;
        private Infragistics.Win.Misc.UltraLabel lbl22;
        private Cthuvien.DR_nhapE l_bc;
        private System.Windows.Forms.CheckBox chk_kh_moi;
        private System.Windows.Forms.CheckBox chk_tct;
        private Cthuvien.DR_nhapW tinh_den;
        private Cthuvien.DR_nhapW ma_kh_moi;
        private Infragistics.Win.Misc.UltraLabel lbl23;
        private Cthuvien.DR_nhapW dr_doitac;
        /// <summary>
        /// Grids and UltraDataSource components are declared side by side, for example gr_dthu and
        /// ud_dthu, but the declarations alone do not bind any grid to a source.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_xem;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_dthu;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ud_dthu;
        private Infragistics.Win.Misc.UltraLabel lbltong;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_xem_klqd;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource3;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_cn;
        private Cthuvien.kieu loai_dtac;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource4;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_bp_tinh_ctiet;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource5;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_kh_ctiet;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource6;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_dtac_ctiet;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource7;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_tt_hdon;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource8;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_bc_thu_chi;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_dthu_dtac;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource9;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_tt_hdon_120;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource10;
        private Infragistics.Win.Misc.UltraButton ultraButton4;
        /// <summary>
        /// Infragistics exporter that writes the rows of an UltraGrid to an Excel workbook.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        
        /// <summary>
        /// Report name; get and set only read and write m_ten_bao_cao, so assigning it does not by
        /// itself update any control.
        /// </summary>
        public string ten_bao_cao
        {
            get { return m_ten_bao_cao; }
            set { m_ten_bao_cao = value; }
        }

        /// <summary>
        /// lable1 to lable5 each map one to one onto m_lbl1 to m_lbl5; a null or empty value is
        /// stored unchanged.
        /// </summary>
        public string lable1
        {
            get { return m_lbl1; }
            set { m_lbl1 = value; }
        }
        
        /// <summary>
        /// ngay_dau and ngay_cuoi pass the date strings straight through: a string assigned to
        /// ngay_dau is returned by the getter as that same reference, with no trimming or
        /// reformatting.
        /// </summary>
        public string ngay_dau
        {
            get { return m_ngay_d; }
            set { m_ngay_d = value; }
        }
       
        public string ngay_cuoi
        {
            get { return m_ngay_c; }
            set { m_ngay_c = value; }
        }
        public string lable2
        {
            get { return m_lbl2; }
            set { m_lbl2 = value; }
        }
        public string lable3
        {
            get { return m_lbl3; }
            set { m_lbl3 = value; }
        }
        public string lable4
        {
            get { return m_lbl4; }
            set { m_lbl4 = value; }
        }
        public string lable5
        {
            get { return m_lbl5; }
            set { m_lbl5 = value; }
        }
        #region Thiết lập Visible checkbox
        /// <summary>
        /// check1 is a string, not a bool, and keeps whatever text the caller supplies in m_chk1.
        /// </summary>
        public string check1
        {
            get { return m_chk1; }
            set { m_chk1 = value; }
        }
        /// <summary>
        /// visible1 to visible18 each read and write the m_visible flag with the same number; their
        /// starting values come from the field initializers below.
        /// </summary>
        public bool visible1
        {
            get { return m_visible1; }
            set { m_visible1 = value; }
        }
        public bool visible2
        {
            get { return m_visible2; }
            set { m_visible2 = value; }
        }
        public bool visible3
        {
            get { return m_visible3; }
            set { m_visible3 = value; }
        }
        public bool visible4
        {
            get { return m_visible4; }
            set { m_visible4 = value; }
        }
        public bool visible5
        {
            get { return m_visible5; }
            set { m_visible5 = value; }
        }
        public bool visible6
        {
            get { return m_visible6; }
            set { m_visible6 = value; }
        }
        public bool visible7
        {
            get { return m_visible7; }
            set { m_visible7 = value; }
        }
        public bool visible8
        {
            get { return m_visible8; }
            set { m_visible8 = value; }
        }
        public bool visible9
        {
            get { return m_visible9; }
            set { m_visible9 = value; }
        }
        public bool visible10
        {
            get { return m_visible10; }
            set { m_visible10 = value; }
        }
        public bool visible11
        {
            get { return m_visible11; }
            set { m_visible11 = value; }
        }
        public bool visible12
        {
            get { return m_visible12; }
            set { m_visible12 = value; }
        }

        public bool visible13
        {
            get { return m_visible13; }
            set { m_visible13 = value; }
        }
        public bool visible14
        {
            get { return m_visible14; }
            set { m_visible14 = value; }
        }
        public bool visible15
        {
            get { return m_visible15; }
            set { m_visible15 = value; }
        }
        public bool visible16
        {
            get { return m_visible16; }
            set { m_visible16 = value; }
        }
        public bool visible17
        {
            get { return m_visible17; }
            set { m_visible17 = value; }
        }
        public bool visible18
        {
            get { return m_visible18; }
            set { m_visible18 = value; }
        }

        #endregion
        /// <summary>
        /// Defaults: flags 1, 2, 4 and 5 start true and the other fourteen start false, so a caller
        /// that sets none of them reads exactly those four as true.
        /// </summary>
        bool m_visible1 = true;
        bool m_visible2 = true;
        bool m_visible3 = false;
        bool m_visible4 = true;
        bool m_visible5 = true;
        bool m_visible6 = false;
        bool m_visible7 = false;
        bool m_visible8 = false;
        bool m_visible9 = false;
        bool m_visible10 = false;
        bool m_visible11 = false;
        bool m_visible12 = false;
        bool m_visible13 = false;
        bool m_visible14 = false;
        bool m_visible15 = false;
        bool m_visible16 = false;
        bool m_visible17 = false;
        bool m_visible18 = false;

        /// <summary>
        /// Component container for the form; it is initialized to null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        
        /// <summary>
        /// Builds the form in a fixed order: InitializeComponent runs first so the control fields
        /// are assigned, and only then is ma_kh adjusted.
        /// </summary>
        public xem_bao_cao_chung()
        {
            // The cast to UltraCombo succeeds only if the object in ma_kh is an UltraCombo or
            // derives from one; otherwise it throws InvalidCastException, and a null ma_kh throws
            // NullReferenceException. Setting CharacterCasing.Upper makes letters typed into the
            // combo come out in upper case.
            InitializeComponent(); 
        ((UltraCombo)this.ma_kh).CharacterCasing = CharacterCasing.Upper;
    }

        
    }
}
