/*
 * Holds settings that a caller puts on a report grid form before showing it: five text values, a
 * date range kept as two strings, a check value, a report name and eighteen visibility flags. Each
 * property only stores or returns its private field, with no checks and no effect on any control
 * within these accessors. The constructor builds the designer controls first and then sets the
 * ma_kh box to upper-case entry.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ClosedXML.Excel;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using QuameFen.Forms;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_grid : fnhap
    {
        #region ------ Khai bao

        /// <summary>
        /// m_lbl1 to m_lbl5 hold the raw text passed in through lable1 to lable5. They start as
        /// null, and nothing here checks or trims them.
        /// </summary>
        private String m_lbl1;

        private String m_lbl2;

        private String m_lbl3;

        private String m_lbl4;

        private String m_lbl5;

        /// <summary>
        /// m_ngay_d and m_ngay_c keep the date range as plain strings, so no parsing or ordering
        /// check happens here. A caller can pass any text, including an end that comes before the
        /// start.
        /// </summary>
        private String m_ngay_d;

        private String m_ngay_c;

        private String m_chk1;

        private String m_ten_bao_cao;


        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Each string property passes straight through to its field: the getter returns exactly
        /// what the setter stored, or null if it was never set.
        /// </summary>
        public string ten_bao_cao
        {
            get { return m_ten_bao_cao; }
            set { m_ten_bao_cao = value; }
        }
        public string lable1
        {
            get { return m_lbl1; }
            set { m_lbl1 = value; }
        }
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
        public string check1
        {
            get { return m_chk1; }
            set { m_chk1 = value; }
        }

        /// <summary>
        /// The visibility flags have different defaults. visible1, visible2, visible4 and visible5
        /// start true, and every other flag up to visible18 starts false, so a caller that sets
        /// nothing gets exactly those four flags on.
        /// </summary>
        private bool m_visible1 = true;
        public bool visible1
        {
            get { return m_visible1; }
            set { m_visible1 = value; }
        }
        private bool m_visible2 = true;
        public bool visible2
        {
            get { return m_visible2; }
            set { m_visible2 = value; }
        }

        /// <summary>
        /// visible3 is the one flag among the first five that starts false.
        /// </summary>
        private bool m_visible3 = false;
        public bool visible3
        {
            get { return m_visible3; }
            set { m_visible3 = value; }
        }
        private bool m_visible4 = true;
        public bool visible4
        {
            get { return m_visible4; }
            set { m_visible4 = value; }
        }
        private bool m_visible5 = true;
        public bool visible5
        {
            get { return m_visible5; }
            set { m_visible5 = value; }
        }
        /// <summary>
        /// From visible6 onward every flag defaults to false. Setting one only stores the value.
        /// </summary>
        private bool m_visible6 = false;
        public bool visible6
        {
            get { return m_visible6; }
            set { m_visible6 = value; }
        }
        private bool m_visible7 = false;
        public bool visible7
        {
            get { return m_visible7; }
            set { m_visible7 = value; }
        }
        private bool m_visible8 = false;
        public bool visible8
        {
            get { return m_visible8; }
            set { m_visible8 = value; }
        }

        private bool m_visible9 = false;
        public bool visible9
        {
            get { return m_visible9; }
            set { m_visible9 = value; }
        }
        private bool m_visible10 = false;
        public bool visible10
        {
            get { return m_visible10; }
            set { m_visible10 = value; }
        }
        private bool m_visible11 = false;
        public bool visible11
        {
            get { return m_visible11; }
            set { m_visible11 = value; }
        }
        private bool m_visible12 = false;
        public bool visible12
        {
            get { return m_visible12; }
            set { m_visible12 = value; }
        }
        private bool m_visible13 = false;
        public bool visible13
        {
            get { return m_visible13; }
            set { m_visible13 = value; }
        }
        private bool m_visible14 = false;
        public bool visible14
        {
            get { return m_visible14; }
            set { m_visible14 = value; }
        }
        private bool m_visible15 = false;
        public bool visible15
        {
            get { return m_visible15; }
            set { m_visible15 = value; }
        }
        private bool m_visible16 = false;
        public bool visible16
        {
            get { return m_visible16; }
            set { m_visible16 = value; }
        }
        private bool m_visible17 = false;
        public bool visible17
        {
            get { return m_visible17; }
            set { m_visible17 = value; }
        }
        private bool m_visible18 = false;
        public bool visible18
        {
            get { return m_visible18; }
            set { m_visible18 = value; }
        }

        #region -------- Ham Xay Dung
        /// <summary>
        /// Runs InitializeComponent before touching ma_kh, so the casing rule is applied to the
        /// control as the designer built it rather than before it exists.
        /// </summary>
        public xem_bao_cao_grid() {
            InitializeComponent();
            // With upper casing the TextBox converts letters as they are typed. Entering "ab12"
            // shows "AB12", and Text returns that upper-case form, so code reading ma_kh never
            // sees lower-case letters typed by the user.
            ma_kh.CharacterCasing = CharacterCasing.Upper;
        }

        #endregion
    }
}
