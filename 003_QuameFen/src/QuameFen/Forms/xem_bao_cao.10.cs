/*
 * Declares the settable state and the control fields of a partial form class derived from
 * Cthuvien.fnhap. Callers hand in a title, five label texts, two date strings, a check value and
 * eighteen visibility flags through public properties. Each property only stores its value in a
 * private backing field or returns it, with no validation or change notification. The constructor
 * builds the controls with InitializeComponent first, and only then sets the casing on ma_kh, so
 * that control already exists when it is touched.
 */
using System;
using System.ComponentModel;
using System.Data.OracleClient;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Management;
using System.Windows.Forms;
using System.Deployment.Application;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao : Cthuvien.fnhap
    {
        /// <summary>
        /// Backing strings for lable1 to lable5. They start as null until a caller assigns them, so
        /// any reader must allow for null.
        /// </summary>
        private string m_lbl1;
        private string m_lbl2;
        private string m_lbl3;
        private string m_lbl4;
        private string m_lbl5;
        /// <summary>
        /// The start and end dates are kept as plain strings rather than DateTime. Setting them
        /// through ngay_dau or ngay_cuoi performs no format or range check, and a value such as
        /// "31/02" is stored exactly as given.
        /// </summary>
        private string m_ngay_d;
        private string m_ngay_c;
        /// <summary>
        /// Backing value for check1. It is a string, not a bool, and it is separate from the
        /// CheckBox controls declared below.
        /// </summary>
        private string m_chk1;

        #region "Propertype"
        /// <summary>
        /// Backing field for ten_bao_cao. It is null until set.
        /// </summary>
        private string m_ten_bao_cao ;
        public string ten_bao_cao
        {
            get { return m_ten_bao_cao; }
            set { m_ten_bao_cao = value; }
        }
        #region "Lable 1"
        public string lable1
        {
            get { return m_lbl1; }
            set { m_lbl1 = value; }
        }
        public string ngay_dau
        {
            get { return m_ngay_d; }
            set { m_ngay_d = value ; }
        }
        public string ngay_cuoi
        {
            get { return m_ngay_c; }
            set { m_ngay_c = value; }
        }
        #endregion
        #region "Lable 2"
        public string lable2
        {
            get { return m_lbl2; }
            set { m_lbl2 = value; }
        }
        #endregion
        #region "Lable 3"
        public string lable3
        {
            get { return m_lbl3; }
            set { m_lbl3 = value; }
        }
        #endregion
        #region "Lable 4"
        public string lable4
        {
            get { return m_lbl4; }
            set { m_lbl4 = value; }
        }
        #endregion
        #region "Lable 5"
        public string lable5
        {
            get { return m_lbl5; }
            set { m_lbl5 = value; }
        }
        #endregion
        #region "Check 1"
        public string check1
        {
            get { return m_chk1 ; }
            set { m_chk1 = value; }
        }
        #endregion
        /// <summary>
        /// Visibility defaults: visible1, 2, 4 and 5 start true, while visible3 and visible6
        /// through visible18 start false. A caller therefore needs to set only the flags that
        /// differ from these defaults.
        /// </summary>
        private Boolean m_visible1 = true;
        public bool visible1
        {
            get { return m_visible1; }
            set { m_visible1 = value; }
        }
        private Boolean m_visible2 = true;
        public bool visible2
        {
            get { return m_visible2; }
            set { m_visible2 = value; }
        }
        /// <summary>
        /// visible3 breaks the leading run of true defaults and starts false.
        /// </summary>
        private Boolean m_visible3 = false;
        public bool visible3
        {
            get { return m_visible3; }
            set { m_visible3 = value; }
        }
        private Boolean m_visible4 = true;
        public bool visible4
        {
            get { return m_visible4; }
            set { m_visible4 = value; }
        }
        private Boolean m_visible5 =  true;
        public bool visible5
        {
            get { return m_visible5; }
            set { m_visible5 = value; }
        }
        /// <summary>
        /// From here through visible18, every flag defaults to false.
        /// </summary>
        private Boolean m_visible6 = false;
        public bool visible6
        {
            get { return m_visible6; }
            set { m_visible6 = value; }
        }
        private Boolean m_visible7 = false;
        public bool visible7
        {
            get { return m_visible7; }
            set { m_visible7 = value; }
        }
        private Boolean m_visible8 = false;
        public bool visible8
        {
            get { return m_visible8; }
            set { m_visible8 = value; }
        }
        private Boolean m_visible9 = false;
        public bool visible9
        {
            get { return m_visible9; }
            set { m_visible9 = value; }
        }
        private Boolean m_visible10 = false;
        public bool visible10
        {
            get { return m_visible10; }
            set { m_visible10 = value; }
        }
        private Boolean m_visible11 = false;
        public bool visible11
        {
            get { return m_visible11; }
            set { m_visible11 = value; }
        }
        private Boolean m_visible12 = false;
        public bool visible12
        {
            get { return m_visible12; }
            set { m_visible12 = value; }
        }
        private Boolean m_visible13 = false;
        public bool visible13
        {
            get { return m_visible13; }
            set { m_visible13 = value; }
        }
        private Boolean m_visible14 = false;
        public bool visible14
        {
            get { return m_visible14; }
            set { m_visible14 = value; }
        }
        private Boolean m_visible15 = false;
        public bool visible15
        {
            get { return m_visible15; }
            set { m_visible15 = value; }
        }
        private Boolean m_visible16 = false;
        public bool visible16
        {
            get { return m_visible16; }
            set { m_visible16 = value; }
        }
        private Boolean m_visible17 = false;
        public bool visible17
        {
            get { return m_visible17; }
            set { m_visible17 = value; }
        }
        private Boolean m_visible18 = false;
        public bool visible18
        {
            get { return m_visible18; }
            set { m_visible18 = value; }
        }


        #endregion
        /// <summary>
        /// Creates the form's controls and then adjusts ma_kh. The order matters because ma_kh is
        /// used only after InitializeComponent has run.
        /// </summary>
        public xem_bao_cao()
        {
            InitializeComponent();
            // For a standard text box, CharacterCasing.Upper converts letters to uppercase as they
            // are entered, so typing "abc" shows "ABC".
            ma_kh.CharacterCasing = CharacterCasing.Upper;
        }

        /// <summary>
        /// Private control references. Only members of this class can reach them, and the public
        /// properties above do not wrap them.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel lbl1;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraLabel lbl2;
        private Infragistics.Win.Misc.UltraLabel lbl3;
        /// <summary>
        /// ngay_d and ngay_c are masked input boxes that are distinct from the ngay_dau and
        /// ngay_cuoi string properties. Nothing in this part copies values between the boxes and
        /// those properties.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox ngay_d;
        private System.Windows.Forms.MaskedTextBox ngay_c;
        private Infragistics.Win.Misc.UltraLabel lbl4;
        private Cthuvien.ma tui_so;
        private Infragistics.Win.Misc.UltraLabel lbl5;
        /// <summary>
        /// The data source and grid are declared next to each other. The UltraWinGrid and
        /// ExcelExport namespaces are imported for use with the grid.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_bc37;
        private Infragistics.Win.Misc.UltraButton tt_ct;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private System.Windows.Forms.TextBox ret_ma_kh;
        private System.Windows.Forms.TextBox ret_tinh;
        private Infragistics.Win.Misc.UltraButton btn_excel;
        private Cthuvien.DR_nhapE dr_mau;
        private Infragistics.Win.Misc.UltraLabel lbl_mau;
        /// <summary>
        /// These CheckBox controls hold their own checked state, which is independent of the check1
        /// string property.
        /// </summary>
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
        /// <summary>
        /// ma_kh is the control whose input casing the constructor forces to uppercase.
        /// </summary>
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
        /// <summary>
        /// ma_kh_moi is a separate DR_nhapW control from ma_kh. The uppercase setting in the
        /// constructor applies only to ma_kh, not to this control.
        /// </summary>
        private Cthuvien.DR_nhapW ma_kh_moi;
        private Infragistics.Win.Misc.UltraLabel lbl23;
        /// <summary>
        /// dr_doitac is declared separately from ma_dtac, although both are DR_nhapW controls.
        /// </summary>
        private Cthuvien.DR_nhapW dr_doitac;
    }
}
