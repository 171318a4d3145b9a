using System;
using System.Data.OracleClient;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using ClosedXML.Excel;
using Infragistics.Win.UltraWinGrid;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Cthuvien;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_kh : Cthuvien.fnhap
    {
        /// <summary>
        /// Report key that drives the whole form: xem_bao_cao_Load reads it to decide which buttons
        /// and inputs to show, chon_bc switches on it to pick the report method, and ma_kh_KeyDown
        /// reads it to choose a picker. Load reads it only once, so it must be set before the form
        /// is shown; changing it afterwards still changes what chon_bc runs, but the visible
        /// controls stay as Load left them.
        /// </summary>
        public string ten_bao_cao
        {
            set
            {
                this.m_ten_bao_cao = value;
            }
            get
            {
                return this.m_ten_bao_cao;
            }
        }

        /// <summary>
        /// Text for the title label lbl1, copied in xem_bao_cao_Load; a null value leaves the label
        /// blank.
        /// </summary>
        public string lable1
        {
            set
            {
                this.m_lbl1 = value;
            }
            get
            {
                return this.m_lbl1;
            }

        }

        /// <summary>
        /// Initial text for the from-date box ngay_d, applied in xem_bao_cao_Load; the end of Load
        /// then overwrites ngay_d with the first day of the current month, so this value is shown
        /// only until Load finishes.
        /// </summary>
        public string ngay_dau
        {
            set
            {
                this.m_ngay_d = value;
            }
            get
            {
                return this.m_ngay_d;
            }
        }

        /// <summary>
        /// Initial text for the to-date box ngay_c; like ngay_dau it is overwritten at the end of
        /// xem_bao_cao_Load, there with today's date.
        /// </summary>
        public string ngay_cuoi
        {
            set
            {
                this.m_ngay_c = value;
            }
            get
            {
                return this.m_ngay_c;
            }
        }

        /// <summary>
        /// Caption for lbl2, the label beside the from-date box, set once in xem_bao_cao_Load.
        /// </summary>
        public string lable2
        {
            set
            {
                this.m_lbl2 = value;
            }
            get
            {
                return this.m_lbl2;
            }
        }

        /// <summary>
        /// Caption for lbl3, the label beside the to-date box, set once in xem_bao_cao_Load.
        /// </summary>
        public string lable3
        {
            set
            {
                this.m_lbl3 = value;
            }
            get
            {
                return this.m_lbl3;
            }
        }

        public string lable4
        {
            set
            {
                this.m_lbl4 = value;
            }
            get
            {
                return this.m_lbl4;
            }
        }

        public string lable5
        {
            set
            {
                this.m_lbl5 = value;
            }
            get
            {
                return this.m_lbl5;
            }
        }

        public string check1
        {
            set
            {
                this.m_chk1 = value;
            }
            get
            {
                return this.m_chk1;
            }
        }

        /// <summary>
        /// Shows or hides lbl2 and the from-date box together; the field defaults to true. Hiding
        /// the box does not stop the report methods from reading its text, which Load still fills.
        /// </summary>
        public bool visible1
        {
            set
            {
                this.m_visible1 = value;
            }
            get
            {
                return this.m_visible1;
            }
        }

        /// <summary>
        /// Shows or hides lbl3 and the to-date box together; defaults to true. The report methods
        /// still read ngay_c even when it is hidden.
        /// </summary>
        public bool visible2
        {
            set
            {
                this.m_visible2 = value;
            }
            get
            {
                return this.m_visible2;
            }
        }

        public bool visible3
        {
            set
            {
                this.m_visible3 = value;
            }
            get
            {
                return this.m_visible3;
            }
        }

        /// <summary>
        /// Shows or hides lbl4 and the ma_kh drop-down; defaults to true. The report methods pass
        /// ma_kh.Text as a query parameter whether or not it is visible.
        /// </summary>
        public bool visible4
        {
            set
            {
                this.m_visible4 = value;
            }
            get
            {
                return this.m_visible4;
            }
        }

        public bool visible5
        {
            set
            {
                this.m_visible5 = value;
            }
            get
            {
                return this.m_visible5;
            }
        }

        /// <summary>
        /// Shows or hides lbl6 and the ten_bc variant drop-down; defaults to false. Load can still
        /// force ten_bc visible for the unit 860/861 cong_no_th_tuyennhan case, or hide it for the
        /// tuyennhan and nvgn_ct reports.
        /// </summary>
        public bool visible6
        {
            set
            {
                this.m_visible6 = value;
            }
            get
            {
                return this.m_visible6;
            }
        }

        public bool visible7
        {
            set
            {
                this.m_visible7 = value;
            }
            get
            {
                return this.m_visible7;
            }
        }

        public bool visible8
        {
            set
            {
                this.m_visible8 = value;
            }
            get
            {
                return this.m_visible8;
            }
        }

        public bool visible9
        {
            set
            {
                this.m_visible9 = value;
            }
            get
            {
                return this.m_visible9;
            }
        }

        public bool visible10
        {
            set
            {
                this.m_visible10 = value;
            }
            get
            {
                return this.m_visible10;
            }
        }

        public bool visible11
        {
            set
            {
                this.m_visible11 = value;
            }
            get
            {
                return this.m_visible11;
            }
        }

        public bool visible12
        {
            set
            {
                this.m_visible12 = value;
            }
            get
            {
                return this.m_visible12;
            }
        }

        public bool visible13
        {
            set
            {
                this.m_visible13 = value;
            }
            get
            {
                return this.m_visible13;
            }
        }

        public bool visible14
        {
            set
            {
                this.m_visible14 = value;
            }
            get
            {
                return this.m_visible14;
            }
        }

        /// <summary>
        /// Backing fields for the public properties; xem_bao_cao_Load reads them once, so they act
        /// as a one-time configuration handed in by the opener.
        /// </summary>
        string m_lbl1;
        string m_lbl2;
        string m_lbl3;
        string m_lbl4;
        string m_lbl5;
        string m_ngay_d;
        string m_ngay_c;
        string m_chk1;
        string m_ten_bao_cao;
        /// <summary>
        /// Defaults when the opener sets nothing: the from-date, to-date and ma_kh inputs are
        /// visible and the ten_bc input is hidden.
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

        #region cac lenh ddi kem
        /// <summary>
        /// Builds the designer layout first so ma_kh exists, then sets ma_kh to upper-case
        /// character casing so codes typed there are stored in upper case.
        /// </summary>
        public xem_bao_cao_kh()
        {
            InitializeComponent();
            this.ma_kh.CharacterCasing = CharacterCasing.Upper;
        }
        #endregion
        
        #region  Lenh nhan form
        /// <summary>
        /// Runs once when the form loads and applies the opener's configuration in this order:
        /// labels and visibility, Excel button per report name, drop-down data per session unit,
        /// report-specific overrides, the ten_bc variant list, and finally the default date range.
        /// The later steps overwrite earlier ones, so moving a block changes which setting wins,
        /// for example the date defaults must stay last to replace ngay_dau and ngay_cuoi.
        /// </summary>
        private void xem_bao_cao_Load(object sender, EventArgs e)
        {
            // Only lbl1 to lbl3 take opener text here; the captions of lbl4, lbl5 and lbl6 come
            // from the designer unless a report branch below replaces lbl4's text.
            lbl1.Text = this.m_lbl1;
            lbl2.Text = this.m_lbl2;
            lbl3.Text = this.m_lbl3;

            // Each label is shown or hidden together with its input so a hidden box never leaves
            // an orphan caption.
            lbl2.Visible = this.m_visible1;
            ngay_d.Visible = this.m_visible1;
            ngay_d.Text = this.m_ngay_d;
            lbl3.Visible = this.m_visible2;
            ngay_c.Visible = this.m_visible2;
            ngay_c.Text = this.m_ngay_c;

            lbl4.Visible = this.m_visible4;
            ma_kh.Visible = this.m_visible4;

            lbl6.Visible = this.m_visible6;
            ten_bc.Visible = this.m_visible6;
            // The Excel button starts hidden on every load and is turned on below only for report
            // names that have an export path.
            btn_excel.Visible = false;

            // Session record whose ma_dvi selects unit-specific drop-down data, labels and buttons
            // throughout Load.
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            // BC37 uses its own grid and its Thông tin and Lưu buttons instead of the generic
            // report path; all three are hidden in the designer.
            if (this.m_ten_bao_cao == "BC37")
            {
                this.gr_bc37.Visible = true;
                this.tt_ct.Visible = true;
                this.ultraButton2.Visible = true;
            }
            // Each of these report names enables the Excel button, which sends "E" into chon_bc;
            // names not listed here can be run only through the Xem button.
            if (this.m_ten_bao_cao == "doanh_thu")
            {
                btn_excel.Visible = true;
            }
            if (this.m_ten_bao_cao == "tang_truong_dt_kh_th")
            {
                btn_excel.Visible = true;
            }
            if (this.m_ten_bao_cao == "cong_no_dtac")
            {
                btn_excel.Visible = true;
            }
            if (this.m_ten_bao_cao == "cn_kh_ct")
            {
                btn_excel.Visible = true;
            }
            if (this.m_ten_bao_cao == "cong_no_th" || this.m_ten_bao_cao == "cong_no_th_tinh")
            {
                btn_excel.Visible = true;
            }
            if (this.m_ten_bao_cao == "tien_do_bao_phat_dtac_ct")
            {
                btn_excel.Visible = true;
            }
            if (this.m_ten_bao_cao == "bd3_tinh")
            {
                btn_excel.Visible = true;
            }
            if (this.m_ten_bao_cao == "tt_ct_ngay")
            {
                btn_excel.Visible = true;
            }
            if (this.m_ten_bao_cao == "tt_th_ngay")
            {
                btn_excel.Visible = true;
            }
            if (this.m_ten_bao_cao == "bd3_gchu")
            {
                btn_excel.Visible = true;
            }
            if (this.m_ten_bao_cao == "bk_cl_ngay")
            {
                btn_excel.Visible = true;
            }
            if (this.m_ten_bao_cao == "cn_th_bill")
            {
                btn_excel.Visible = true;
            }
            if (this.m_ten_bao_cao == "tien_do_bao_phat")
            {
                btn_excel.Visible = true;
            }
            if (this.m_ten_bao_cao == "dt_nvkd_ct")
            {
                btn_excel.Visible = true;
            }
            // For bd3_doitac the Excel button is enabled only when the session ma_dvi is one of
            // these eight codes; other units see just the Xem button.
            if (this.m_ten_bao_cao == "bd3_doitac"
                && (a.ma_dvi == "560" || a.ma_dvi == "200" || a.ma_dvi == "141" || a.ma_dvi == "230" || a.ma_dvi == "520" || a.ma_dvi == "210" || a.ma_dvi == "250" || a.ma_dvi == "251"))
            {
                btn_excel.Visible = true;
            }
            if (this.m_ten_bao_cao == "kqkd_ct")
            {
                btn_excel.Visible = true;
            }
            // Works on a copy of the shared Cthuvien.se.b_dt_ma_kh table so the reshaping below
            // does not alter the session's own table. The rows are passed through P_BO_HANG with
            // loai and 2, then P_BO_COT receives the list of columns, and P_DOI_VTRI pairs ma with
            // a name column.
            DataTable tam_ct = Cthuvien.se.b_dt_ma_kh.Copy();
            // The two branches differ only in the name column: unit 370 puts ten in the P_BO_COT
            // list and pairs ma with ten_tat, while other units put ten_tat in the list and pair
            // ma with ten.
            if (a.ma_dvi == "370")
            {
                Cthuvien.bang.P_BO_HANG(ref tam_ct, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref tam_ct, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck","ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                                                                 "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng",
                                                                 "lien_he", "kvuc", "ten_e","ten", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref tam_ct, "ma", "ten_tat");
            }
            else
            {
                Cthuvien.bang.P_BO_HANG(ref tam_ct, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref tam_ct, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck","ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                                                                 "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng",
                                                                 "lien_he", "kvuc", "ten_e","ten_tat", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref tam_ct, "ma", "ten");
            }
            // Default source for the ma_kh drop-down; the report-specific blocks below can rebind
            // it.
            ma_kh.DataSource = tam_ct;

            // Second reshaped copy, passed through P_BO_HANG with loai 1 instead of 2; outside
            // unit 370 it also lists bHoat_dong for P_BO_COT. It becomes ma_kh's source only for
            // cong_no_th_tuyenphat.
            DataTable tam = Cthuvien.se.b_dt_ma_kh.Copy();
            if (a.ma_dvi == "370")
            {
                Cthuvien.bang.P_BO_HANG(ref tam, "loai", "1");
                Cthuvien.bang.P_BO_COT(ref tam, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck","ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                                                                 "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng",
                                                                 "lien_he", "kvuc", "ten_e","ten", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref tam, "ma", "ten_tat");
            }
            else
            {
                Cthuvien.bang.P_BO_HANG(ref tam, "loai", "1");
                Cthuvien.bang.P_BO_COT(ref tam, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck","ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                                                                 "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng",
                                                                 "lien_he", "kvuc", "ten_e","ten_tat", "cong_no", "bHoat_dong" });
                Cthuvien.bang.P_DOI_VTRI(ref tam, "ma", "ten");
            }

            DataTable tam_ch = Cthuvien.se.b_dt_ma_kh.Copy();
            if (a.ma_dvi == "370")
            {
                Cthuvien.bang.P_BO_HANG(ref tam_ch, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref tam_ch, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck","ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                                                                 "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng",
                                                                 "lien_he", "kvuc", "ten_e","ten", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref tam_ch, "ma", "ten_tat");
            }
            else
            {
                Cthuvien.bang.P_BO_HANG(ref tam_ch, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref tam_ch, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck","ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                                                                 "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng",
                                                                 "lien_he", "kvuc", "ten_e","ten_tat", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref tam_ch, "ma", "ten");
            }

            // The b_dt_cbo table, with ma paired to ten, serves as the staff-code list for the
            // NVGN inputs below.
            DataTable tam_cbo = Cthuvien.se.b_dt_cbo;
            Cthuvien.bang.P_DOI_VTRI(ref tam_cbo, "ma", "ten");
            // cong_no_th_tuyennhan runs only through Excel: the Xem button is hidden, lbl4 becomes
            // "Mã NVGN", ma_kh lists the b_dt_cbo codes, and the variant, group and ma_tinh inputs
            // are hidden.
            if (this.m_ten_bao_cao == "cong_no_th_tuyennhan")
            {
                btn_excel.Visible = true;
                this.ultraButton1.Visible = false;
                this.lbl4.Text = "Mã NVGN";
                ma_kh.DataSource = tam_cbo;
                ten_bc.Visible = false;
                lbl5.Visible = false;
                lbl6.Visible = false;
                l_bc.Visible = false;
                ma_tinh.Visible = false;
                ultraLabel1.Visible = false;
            }
            // Only unit 720 gets the extra dr_nvgn drop-down for cong_no_th; cong_no_th then reads
            // dr_nvgn.Text as a fifth query parameter for that unit.
            if (this.m_ten_bao_cao == "cong_no_th")
            {
                if (a.ma_dvi == "720")
                {
                    ultraLabel2.Visible = true;
                    dr_nvgn.Visible = true;
                    dr_nvgn.DataSource = tam_cbo;
                    dr_nvgn.DisplayMember = "ten";
                    dr_nvgn.ValueMember = "ma";
                }
            }

            // cong_no_th_tuyenphat also hides the Xem button and lists the loai 1 copy in ma_kh,
            // relabelled as "Mã Đ.Tác".
            if (this.m_ten_bao_cao == "cong_no_th_tuyenphat")
            {
                btn_excel.Visible = true;
                this.ultraButton1.Visible = false;
                this.lbl4.Text = "Mã Đ.Tác";
                this.ma_kh.DataSource = tam;
            }

            // cong_no_nvgn_ct gets the same Excel-only setup as cong_no_th_tuyennhan, with ma_kh
            // listing b_dt_cbo codes.
            if (this.m_ten_bao_cao == "cong_no_nvgn_ct")
            {
                btn_excel.Visible = true;
                this.ultraButton1.Visible = false;
                this.lbl4.Text = "Mã NVGN";
                this.ma_kh.DataSource = tam_cbo;
                ten_bc.Visible = false;
                lbl5.Visible = false;
                lbl6.Visible = false;
                l_bc.Visible = false;
                ma_tinh.Visible = false;
                ultraLabel1.Visible = false;
            }

            // them lua chon Ten_bc
            DataTable tam_th = new DataTable();
            // Base variant list for ten_bc with ma values "" and "1"; the unit branches below
            // rename or extend it, and only the branches that assign ten_bc.DataSource replace the
            // designer's list.
            tam_th.Columns.Add("ma", typeof(System.String));
            tam_th.Columns.Add("ten", typeof(System.String));
            tam_th.Rows.Add();
            tam_th.Rows[0]["ma"] = "";
            tam_th.Rows.Add();
            tam_th.Rows[1]["ma"] = "1";
            // For units 860 and 861 on cong_no_th_tuyennhan the first two rows become "1" Toàn bộ
            // and "2" Hàng trên 2kg and ten_bc is forced visible; cong_no_th_tuyennhan picks its
            // 2kg query when SelectedIndex is 1.
            if ((a.ma_dvi == "860" || a.ma_dvi == "861") && this.m_ten_bao_cao == "cong_no_th_tuyennhan")
            {
                ten_bc.Visible = true;
                tam_th.Rows.Add();
                tam_th.Rows[0]["ma"] = "1";
                tam_th.Rows[0]["ten"] = "Toàn bộ";
                tam_th.Rows.Add();
                tam_th.Rows[1]["ma"] = "2";
                tam_th.Rows[1]["ten"] = "Hàng trên 2kg";
                ten_bc.DataSource = tam_th;
                ten_bc.DisplayMember = "ten";
                ten_bc.ValueMember = "ma";
                ten_bc.SelectedIndex = 0;
            }
            // Unit 120 on cong_no_th gets four variants whose ma values are "", "1", "3" and "2"
            // in list order. cong_no_th reads the selected ma as ss, so for example picking the
            // third entry gives ss "3", which selects cpn_bc_th_kh_moi_luyke_120 and the
            // CONG_NO_TH_KH_MOI_LK_120 template.
            if (a.ma_dvi == "120" & this.m_ten_bao_cao == "cong_no_th")
            {
                tam_th.Rows[0]["ten"] = "0";
                tam_th.Rows[0]["ten"] = "Toàn bộ";
                tam_th.Rows.Add();
                tam_th.Rows[1]["ma"] = "1";
                tam_th.Rows[1]["ten"] = "Doanh thu khách hàng mới";
                tam_th.Rows.Add();
                tam_th.Rows[2]["ma"] = "3";
                tam_th.Rows[2]["ten"] = "Doanh thu lũy kế khách hàng mới";
                tam_th.Rows.Add();
                tam_th.Rows[3]["ma"] = "2";
                tam_th.Rows[3]["ten"] = "Doanh thu tháng trước kh ngừng hoạt động";
                ten_bc.DataSource = tam_th;
                ten_bc.DisplayMember = "ten";
                ten_bc.ValueMember = "ma";
                ten_bc.SelectedIndex = 0;
            }
            // Units 750 and 751 on cong_no_th get ma values "", "1", "2", "3"; only ss "3" changes
            // the query (cpn_bc_th_kh_moi_750) and template (DS_KH_MOI_750) in cong_no_th, while
            // "2" takes the cpn_bc_th_kh_ngung_dv branch.
            if ((a.ma_dvi == "750" || a.ma_dvi == "751") & this.m_ten_bao_cao == "cong_no_th")
            {
                tam_th.Rows[0]["ten"] = "0";
                tam_th.Rows[0]["ten"] = "Toàn bộ";
                tam_th.Rows.Add();
                tam_th.Rows[1]["ma"] = "1";
                tam_th.Rows[1]["ten"] = "Doanh thu khách hàng mới";
                tam_th.Rows.Add();
                tam_th.Rows[2]["ma"] = "2";
                tam_th.Rows[2]["ten"] = "Doanh thu tháng trước kh ngừng hoạt động";
                tam_th.Rows.Add();
                tam_th.Rows[3]["ma"] = "3";
                tam_th.Rows[3]["ten"] = "Danh sách Khách hàng mới";
                ten_bc.DataSource = tam_th;
                ten_bc.DisplayMember = "ten";
                ten_bc.ValueMember = "ma";
                ten_bc.SelectedIndex = 0;
            }
            if (a.ma_dvi == "141" & this.m_ten_bao_cao == "cong_no")
            {
                tam_th.Rows[0]["ten"] = "Bảng kê";
                tam_th.Rows[1]["ten"] = "Bảng kê người nhận, COD";
                tam_th.Rows.Add();
                tam_th.Rows[1]["ma"] = "2";
                tam_th.Rows[2]["ten"] = "Bảng kê quận/huyện";
            }
            if ((a.ma_dvi == "141" || a.ma_dvi == "230" || a.ma_dvi == "560") & this.m_ten_bao_cao == "bd3_doitac")
            {
                tam_th.Rows[0]["ten"] = "Bảng kê";
                tam_th.Rows[1]["ten"] = "Bảng kê địa chỉ ";
            }
            if (a.ma_dvi == "231" & this.m_ten_bao_cao == "cong_no")
            {
                tam_th.Rows[0]["ten"] = "Bảng kê Alpha";
                tam_th.Rows[1]["ten"] = "Bảng kê Beta";
            }
            if (a.ma_dvi == "250" & this.m_ten_bao_cao == "cong_no")
            {
                tam_th.Rows[0]["ten"] = "Bảng kê";
                tam_th.Rows[1]["ten"] = "Bảng kê quốc tế";
                tam_th.Rows.Add();
                tam_th.Rows[1]["ma"] = "2";
                tam_th.Rows[2]["ten"] = "Bảng kê rút gọn";
            }
            if (a.ma_dvi == "230" & this.m_ten_bao_cao == "cong_no")
            {
                tam_th.Rows[0]["ten"] = "Bảng kê rút gọn";
                tam_th.Rows[1]["ten"] = "Bảng kê người nhận, địa chỉ";
            }
            if (a.ma_dvi == "101" & this.m_ten_bao_cao == "cong_no")
            {
                tam_th.Rows[0]["ten"] = "Bảng kê Gamma";
                tam_th.Rows[1]["ten"] = "Bảng kê Delta";
            }
            if (a.ma_dvi == "141" & this.m_ten_bao_cao == "cong_no")
            {
                tam_th.Rows[0]["ten"] = "Bảng kê";
                tam_th.Rows[1]["ten"] = "Bảng kê người nhận, COD";
                tam_th.Rows.Add();
                tam_th.Rows[1]["ma"] = "2";
                tam_th.Rows[2]["ten"] = "Bảng kê quận/huyện";
            }
            if (a.ma_dvi == "560" & this.m_ten_bao_cao == "cong_no")
            {
                tam_th.Rows[0]["ten"] = "Bảng kê ";
                tam_th.Rows[1]["ten"] = "Bảng kê chiết khấu";
            }

            // Default range is the first day of the current month to today, for example on the
            // 15th of a month the range runs from the 1st to the 15th. Written in dd/MM/yyyy to
            // fit the 00/00/0000 mask, and it replaces whatever ngay_dau and ngay_cuoi supplied.
            ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
            ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");
        }
        /// <summary>
        /// Routes a print request to the method for the current report key; b_kieu_in is "" from
        /// the Xem button and "E" from the Excel button, and the methods treat "E" as export and
        /// anything else as on-screen viewing. A report key with no case here does nothing.
        /// </summary>
        private void chon_bc(string b_kieu_in)
        {
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();

            switch (m_ten_bao_cao)
            {
                case "BC31":
                    BC_31();
                    break;
                case "BC37":
                    BC_37();
                    break;
                case "BC28":
                    BC_28();
                    break;
                case "BC29":
                    BC_29();
                    break;
                case "BC29gui":
                    BC_29_gui();
                    break;
                case "BC30":
                    BC_30();
                    break;
                case "doanh_thu":
                    doanh_thu(b_kieu_in);
                    break;
                case "kqkd_ct":
                    kqkd_ct(b_kieu_in);
                    break;
                case "cong_no":
                    cong_no(b_kieu_in);
                    break;
                case "cong_no_dtac":
                    cong_no_dtac(b_kieu_in);
                    break;
                case "doanh_thu_th":
                    doanh_thu_th();
                    break;
                case "doanh_thu_th_cd":
                    doanh_thu_th_cd();
                    break;
                
                case "cong_no_th":
                    cong_no_th(b_kieu_in);
                    break;
                case "cong_no_th_tinh":
                    cong_no_th_tinh(b_kieu_in);
                    break;
                case "cong_no_th_tuyenphat":
                    cong_no_th_tuyenphat(b_kieu_in);
                    break;
                case "cong_no_th_tuyennhan":
                    cong_no_th_tuyennhan(b_kieu_in);
                    break;
                case "cong_no_nvgn_ct":
                    cong_no_nvgn_ct(b_kieu_in);
                    break;
                case "tang_truong_dt_kh_th":
                    tang_truong_dt_kh_th(b_kieu_in);
                    break;
                    
                // bd3_tinh runs only for session unit 370; for any other unit the case does
                // nothing.
                case "bd3_tinh":
                    if (a.ma_dvi == "370")
                    {
                        bd3_tinh_hk(b_kieu_in);
                    }
                    else
                    {
                    }
                    break;

                case "bd3_kh":
                    bd3_kh();
                    break;

                // Picks the b_so_cot argument from the session unit: units 200, 210, 251, 250,
                // 141, 230 and 560 pass 1, every other unit passes 2.
                case "bd3_doitac":
                    if (a.ma_dvi == "200" || a.ma_dvi == "210" ||a.ma_dvi=="251" || a.ma_dvi=="250")
                    {
                        bd3_doitac(b_kieu_in, 1);
                    }
                    else if (a.ma_dvi == "141" || a.ma_dvi == "230")
                    {
                        bd3_doitac(b_kieu_in, 1);
                    }
                    else if (a.ma_dvi == "560")
                    {
                        bd3_doitac(b_kieu_in, 1);
                    }
                    else
                    {
                        bd3_doitac(b_kieu_in, 2);
                    }
                    break;

                case "bd3_gchu":
                    bd3_ghichu(b_kieu_in);
                    break;
                    
                case "tien_do_bao_phat":
                    tien_do_bao_phat(b_kieu_in);
                    break;

                case "tien_do_tong_hop_tinh":
                    tien_do_bao_phat_th();
                    break;
                case "tien_do_tong_hop_kh":
                    tien_do_bao_phat_kh();
                    break;
                case "tien_do_tong_hop_dtac":
                    tien_do_bao_phat_dtac();
                    break;
                case "tien_do_bao_phat_khct":
                    tien_do_bao_phat_khct();
                    break;
                case "tien_do_bao_phat_dtac_ct":
                    tien_do_bao_phat_dtac_ct(b_kieu_in);
                    break;

                case "dt_nvkd":
                    doanh_thu_nvkd_th();
                    break;
                case "ck_kh_th":
                    doanh_thu_nvkd_th();
                    break;
                case "dt_nvkd_ct":
                    doanh_thu_nvkd_ct(b_kieu_in);
                    break;
                case "cn_kh_th":
                    cn_kh_th();
                    break;
                case "cn_kh_ct":
                    cn_kh_ct(b_kieu_in);
                    break;
                case "cn_nb_th":
                    cn_nb_th();
                    break;
                case "dt_nv_th":
                    dt_nv_th();
                    break;
                case "tt_ct_ngay":
                    tt_ct_ngay(b_kieu_in);
                    break;
                case "tt_th_ngay":
                    tt_th_ngay(b_kieu_in);
                    break;
                case "bk_cl_ngay":
                    bk_cl_ngay(b_kieu_in);
                    break;
                case "cn_th_bill":
                    cn_th_bill(b_kieu_in);
                    break;
                // Passes "E" regardless of b_kieu_in, so the Xem button also takes cod_ct's export
                // branch for this key.
                case "doanh_thu_cod":
                    cod_ct("E");
                    break;
                case "chi_phi_th":
                    cod_ct("E");
                    break;
            }
        }
        //lenh in bao cao
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // An empty print mode sends every report method to its viewer branch instead of the
            // export branch.
            chon_bc("");
        }
        
        private void BC_31()
        {
        }

        private void BC_28()
        {
        }

        private void BC_29()
        {
        }

        private void BC_29_gui()
        {
        }

        private void BC_30()
        {
        }

        private void tt_th_ngay(string b_kieu)
        {

        }
        private void cn_kh_ct(string b_kieu_in)
        {

        }
        private void cn_th_bill(string b_kieu_in)
        {

        }
        private void BC_37()
        {
        }

        private void doanh_thu(string b_kieu)
        {
        }

        private void kqkd_ct(string b_kieu)
        {
            
        }

        /// <summary>
        /// Builds the cong_no_th report. The chosen ten_bc value picks the query and template, the
        /// session unit can pick unit-specific queries, the rows are numbered into a BK table,
        /// totals go into a one-row CH table, and the set is exported (b_kieu "E") or shown in
        /// BC_KT.
        /// </summary>
        private void cong_no_th(string b_kieu)
        {
            DataSet tam1 = new DataSet();
            DataSet tam = new DataSet();
            DataTable tam2 = new DataTable();
            DataTable tam1b = new DataTable();
            string s = "";
            string ss = "";
            // Read after ma_kh_Leave has had the chance to replace the displayed text with the
            // selected row's ma code.
            string ma_khh = this.ma_kh.Text;
            // Maps the variant value ss to the query flag s: "1" and "3" both give "1", "2" gives
            // "2", anything else leaves "". If ten_bc has no value, the exception from ToString is
            // swallowed and both stay "", which selects the general query.
            try
            {
                ss =ten_bc.Value.ToString();
                if (ss == "1") s = "1";
                else if (ss == "2") s = "2";
                else if (ss == "3") s = "1";
            }
            catch
            {

            }

            // Flag "2" skips every unit-specific query and uses cpn_bc_th_kh_ngung_dv with only
            // code and dates, so even unit 120 with ss "2" ends up on that query and the
            // cong_no_th template.
            if(s!="2")
            { 
                // Parameter order is code, from-date, to-date, flag; the dates pass through
                // chuyen.CNG_SO before being sent.
                object[] cap_nhat = new object[] { ma_khh, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text),s };
                Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
                // Unit 120 has three queries chosen by ss: "1" new-customer, "3" cumulative
                // new-customer, anything else its own summary; since s is "1" for both "1" and
                // "3", ss is what tells them apart.
                if (a.ma_dvi == "120")
                {
                    if (ss == "1")
                    {
                        tam = dbsql.Fds_LKE(cap_nhat, "cpn_bc_th_kh_moi_120");
                    }
                    else if(ss=="3")
                    {
                        tam = dbsql.Fds_LKE(cap_nhat, "cpn_bc_th_kh_moi_luyke_120");
                    }
                    else 
                    {
                        tam = dbsql.Fds_LKE(cap_nhat, "cpn_bc_th_kh_120"); 
                    }                    
                }
                else if (a.ma_dvi == "750" || a.ma_dvi == "751")
                {
                    // Units 750 and 751 differ from the general query only for ss "3".
                    if (ss == "3")
                    {
                        tam = dbsql.Fds_LKE(cap_nhat, "cpn_bc_th_kh_moi_750");
                    }
                    else
                    {
                        tam = dbsql.Fds_LKE(cap_nhat, "CPN_BC_TH_KH");
                    }
                }
                else if (a.ma_dvi == "720")
                {
                    // Unit 720 sends the dr_nvgn text as an extra fifth parameter; Load bound
                    // dr_nvgn only for this unit and report, so it is empty unless the user picked
                    // a value.
                    string ma_dvv = dr_nvgn.Text;
                    object[] cap_nhat1 = new object[] { ma_khh, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), s, ma_dvv };
                    
                    tam = dbsql.Fds_LKE(cap_nhat1, "CPN_BC_TH_KH_720_1");
                }
                else
                {
                    // Every other unit, and units 750/751 without ss "3", share CPN_BC_TH_KH.
                    tam = dbsql.Fds_LKE(cap_nhat, "CPN_BC_TH_KH");
                }
            }
            else
            {
                // The stop-service query takes no flag, only code and the two dates.
                object[] cap_nhat = new object[] { ma_khh, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
                tam = dbsql.Fds_LKE(cap_nhat, "cpn_bc_th_kh_ngung_dv");
            }
            // Numbers the detail rows 1, 2, 3 and so on in the order returned, overwriting any stt
            // values the query sent; the first result table must contain an stt column or the
            // assignment throws.
            tam2 = tam.Tables[0];
            string ma_tc = "";
            for (int i = 0; i < tam2.Rows.Count; i++)
            {
                tam2.Rows[i]["stt"] = i + 1;
            }
            // The detail copy is named BK, the name the templates look for; the header table added
            // next must be named CH.
            tam1b = tam2.Copy();
            tam1b.TableName = "BK";
            tam1.Tables.Add(tam1b);

            // One-row header for the template: period, unit address and name, and column totals.
            // The numeric columns here are Decimal, unlike the string-typed header in the other
            // cong_no_th_* methods.
            DataTable tam3;
            tam3 = new DataTable();
            tam3.TableName = "CH";
            tam3.Columns.Add("ngay_d", typeof(System.String));
            tam3.Columns.Add("ngay_c", typeof(System.String));
            tam3.Columns.Add("dchi", typeof(System.String));
            tam3.Columns.Add("ten_cty", typeof(System.String));
            tam3.Columns.Add("tong", typeof(System.Decimal));
            tam3.Columns.Add("cuoc_tn", typeof(System.Decimal));
            tam3.Columns.Add("cuoc_qt", typeof(System.Decimal));
            tam3.Columns.Add("so_kien", typeof(System.Decimal));
            tam3.Columns.Add("kluong", typeof(System.Decimal));
            tam3.Columns.Add("tong_sl", typeof(System.Decimal));
            tam3.Columns.Add("tong_cod", typeof(System.Decimal));
            tam3.Rows.Add();
            // A fresh session read supplies the unit name and address and, further down, the
            // template lookup override and export settings.
            Cthuvien.se.se_nsd a1 = Cthuvien.se.Fse_KTRA();
            tam3.Rows[0][0] = ngay_d.Text;
            tam3.Rows[0][1] = ngay_c.Text;
            tam3.Rows[0][2] = a1.dchi_dvi;
            tam3.Rows[0][3] = a1.ten_dvi;
            // The tong total is not guarded, so if Fn_TIM_TONG fails for it the exception leaves
            // cong_no_th before anything is shown.
            tam3.Rows[0][4] = bang.Fn_TIM_TONG(tam2, "tong");
            // Both fare totals share one try: if cuoc_tn fails, cuoc_qt is not attempted and both
            // stay DBNull, as so_kien and kluong do when their own calls fail.
            try
            {
                tam3.Rows[0][5] = bang.Fn_TIM_TONG(tam2, "cuoc_tn");
                tam3.Rows[0][6] = bang.Fn_TIM_TONG(tam2, "cuoc_qt");
            }
            catch { }
            try
            {
                tam3.Rows[0][7] = bang.Fn_TIM_TONG(tam2, "so_kien");
            }
            catch { }
            try
            {
                tam3.Rows[0][8] = bang.Fn_TIM_TONG(tam2, "kluong");
            }
            catch { }
            // Unlike the fields above, tong_sl and tong_cod fall back to "0", which the Decimal
            // column stores as 0 when the total cannot be computed.
            try
            {
                tam3.Rows[0]["tong_sl"] = bang.Fn_TIM_TONG(tam2, "tong_sl");
            }
            catch
            {
                tam3.Rows[0]["tong_sl"] = "0";
            }
            try
            {
                tam3.Rows[0]["tong_cod"] = bang.Fn_TIM_TONG(tam2, "tong_cod");
            }
            catch
            {
                tam3.Rows[0]["tong_cod"] = "0";
            }
            // Marks the header row unchanged before the set is handed to the exporter or viewer.
            tam3.AcceptChanges();
            tam1.Tables.Add(tam3);            
            {
                // The default template name is used only if the PBP_KIEU_BC lookup for DT_KH_TH
                // fails; a returned ten_bc replaces it, and the kieu column, when present, selects
                // the export style.
                var bc = "cong_no_th";
                string kieu_bc = "";
                try
                {
                    DataTable db = dbsql.Fdt_LKE("DT_KH_TH", "PBP_KIEU_BC");
                    bc = db.Rows[0]["ten_bc"].ToString();
                    try
                    {
                        kieu_bc = db.Rows[0]["kieu"].ToString();
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }
                // Unit 120 ignores the looked-up name and forces a template per ss: "1", "3" and
                // "2" each get their own, and anything else gets cong_no_th_120.
                if (a1.ma_dvi == "120")
                {
                    if (ss == "1")
                    {
                        bc = "CONG_NO_TH_KH_MOI_120"; 
                    }
                    else if (ss == "3")
                    {
                        bc = "CONG_NO_TH_KH_MOI_LK_120";
                    }
                    else if (ss == "2")
                    {
                        bc = "cong_no_th";
                    }
                    else
                    {
                        bc = "cong_no_th_120";
                    }
                }
                else if (a1.ma_dvi == "750" || a1.ma_dvi == "751")
                {
                    // Units 750/751 override the looked-up name only for ss "3"; other variants
                    // keep the name from PBP_KIEU_BC.
                    if (ss == "3")
                    {
                        bc = "DS_KH_MOI_750";
                    }
                }
                string ten_file = "";
                // Export path: the session fields ten_db, ten_dbo and ip are parsed into mg_l,
                // mg_r and mg_t (mg_b always stays 0) and passed to c_excelmau with the .xml
                // template and the output/ folder.
                if (b_kieu == "E")
                {
                    try
                    {
                        float mg_l = 0, mg_r = 0;
                        float mg_t = 0, mg_b = 0;
                        // If any of the three parses fails, the ones after it keep 0; for example
                        // a bad ten_dbo leaves mg_r and mg_t at 0 while mg_l keeps its value.
                        try
                        {
                            mg_l = float.Parse(a1.ten_db);
                            mg_r = float.Parse(a1.ten_dbo);
                            mg_t = float.Parse(a1.ip);
                        }
                        catch
                        {
                        }
                        try
                        {
                            // A kieu of "excel" sends the set to the .xlsx template through
                            // InputExcel_goc_NoExcel without margins; anything else uses the .xml
                            // template. Errors from either call are swallowed, so a failed export
                            // shows nothing.
                            if (kieu_bc == "excel")
                            { c_excelmau.InputExcel_goc_NoExcel(tam1, bc + ".xlsx", "output/", ref ten_file); }                            
                            else
                            { 
                                    c_excelmau.InputExcel(tam1, bc + ".xml", "output/", ref ten_file, a1.ten_sv, mg_l, mg_r, mg_t, mg_b); 
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // Viewer path: opens a BC_KT window with the data set and the .rpt template of
                    // the same base name.
                    BC_KT f2 = new BC_KT(tam1, bc + ".rpt", "");
                    f2.Show();
                }
            }
        }
        /// <summary>
        /// Same flow as cong_no_th but filtered by the ma_tinh box instead of ma_kh, with one query
        /// for all units, a string-typed CH header, and no unit-specific template overrides.
        /// </summary>
        private void cong_no_th_tinh(string b_kieu)
        {
            DataSet tam1 = new DataSet();
            DataSet tam = new DataSet();
            DataTable tam2 = new DataTable();
            DataTable tam1b = new DataTable();
            string s = "";
            string ss = "";
            string ma_tinhh = this.ma_tinh.Text;
            // Only "1" and "2" map to a flag here; a variant value of "3" leaves s empty and so
            // takes the general query.
            try
            {
                ss = ten_bc.Value.ToString();
                if (ss == "1") s = "1"; else if (ss == "2") s = "2";
            }
            catch
            {

            }
            if (s != "2")
            {
                // cpn_bc_th_tinh takes code, from-date, to-date and flag, with the ma_tinh text as
                // the code.
                object[] cap_nhat = new object[] { ma_tinhh, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text),s };
                tam = dbsql.Fds_LKE(cap_nhat, "cpn_bc_th_tinh");
            }
            else
            {
                // The stop-service branch reuses cpn_bc_th_kh_ngung_dv but passes the ma_tinh text
                // where cong_no_th passes the ma_kh code.
                object[] cap_nhat = new object[] { ma_tinhh, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
                    tam = dbsql.Fds_LKE(cap_nhat, "cpn_bc_th_kh_ngung_dv");
            }
            tam2 = tam.Tables[0];
            string ma_tc = "";
            for (int i = 0; i < tam2.Rows.Count; i++)
            {
                tam2.Rows[i]["stt"] = i + 1;
            }
            tam1b = tam2.Copy();

            tam1b.TableName = "BK";
            tam1.Tables.Add(tam1b);

            DataTable tam3;
            tam3 = new DataTable();
            tam3.TableName = "CH";
            tam3.Columns.Add("ngay_d", typeof(System.String));
            tam3.Columns.Add("ngay_c", typeof(System.String));
            tam3.Columns.Add("dchi", typeof(System.String));
            tam3.Columns.Add("ten_cty", typeof(System.String));
            // Totals are stored in String columns here, so the template receives them as text.
            tam3.Columns.Add("tong", typeof(System.String));
            tam3.Columns.Add("cuoc_tn", typeof(System.String));
            tam3.Columns.Add("cuoc_qt", typeof(System.String));
            tam3.Columns.Add("so_kien", typeof(System.String));
            tam3.Columns.Add("kluong", typeof(System.String));
            tam3.Rows.Add();
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            tam3.Rows[0][0] = ngay_d.Text;
            tam3.Rows[0][1] = ngay_c.Text;
            tam3.Rows[0][2] = a.dchi_dvi;
            tam3.Rows[0][3] = a.ten_dvi;
            tam3.Rows[0][4] = bang.Fn_TIM_TONG(tam2, "tong");
            try
            {
                tam3.Rows[0][5] = bang.Fn_TIM_TONG(tam2, "cuoc_tn");
                tam3.Rows[0][6] = bang.Fn_TIM_TONG(tam2, "cuoc_qt");
            }
            catch
            { tam3.Rows[0][7] = bang.Fn_TIM_TONG(tam2, "so_kien");
                tam3.Rows[0][8] = bang.Fn_TIM_TONG(tam2, "kluong"); }
            tam3.AcceptChanges();
            tam1.Tables.Add(tam3);
            {
                // The lookup key is DT_KH_TH, the same key cong_no_th uses, so both reports get
                // the same template name whenever the lookup succeeds.
                var bc = "cong_no_th_tinh";
                try
                {
                    DataTable db = dbsql.Fdt_LKE("DT_KH_TH", "PBP_KIEU_BC");
                    bc = db.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }
                string ten_file = "";
                if (b_kieu == "E")
                {
                    try
                    {
                        float mg_l = 0, mg_r = 0;
                        float mg_t = 0, mg_b = 0;
                        try
                        {
                            mg_l = float.Parse(a.ten_db);
                            mg_r = float.Parse(a.ten_dbo);
                            mg_t = float.Parse(a.ip);
                        }
                        catch
                        {
                        }
                        try
                        {
                            c_excelmau.InputExcel(tam1, bc + ".xml", "output/", ref ten_file, a.ten_sv, mg_l, mg_r, mg_t, mg_b);
                        }
                        catch
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    BC_KT f2 = new BC_KT(tam1, bc + ".rpt", "");
                    f2.Show();
                }
            }
        }

        /// <summary>
        /// Builds the cong_no_th_tuyennhan report from the code in ma_kh (a b_dt_cbo code, as bound
        /// in Load) and the date range; units 860/861 can pick a second query and number rows
        /// differently.
        /// </summary>
        private void cong_no_th_tuyennhan(string b_kieu)
        {
            DataSet tam1 = new DataSet();
            DataSet tam = new DataSet();
            DataTable tam2 = new DataTable();
            DataTable tam1b = new DataTable();
            string ma_khh = this.ma_kh.Text;
            // No variant flag is sent; the only variant handled is the 860/861 choice checked
            // next.
            object[] cap_nhat = new object[] { ma_khh, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            // Relies on Load having bound ten_bc to the 860/861 two-entry list, where index 1 is
            // the Hàng trên 2kg entry; for other units the index is ignored.
            if ((a.ma_dvi == "860" || a.ma_dvi == "861") && ten_bc.SelectedIndex==1)
            { tam = dbsql.Fds_LKE(cap_nhat, "cpn_bc_th_tuyennhan_860_1"); }
            else
            {
                tam = dbsql.Fds_LKE(cap_nhat, "cpn_bc_th_tuyennhan");
            }
            tam2 = tam.Tables[0];
            string ma_tt = "";
            int a_stt = 0;
            
            // Units 860/861 number only rows with a non-empty ten_kh and leave the others
            // untouched; for ten_kh values A, empty, B the stt values become 1, unchanged, 2.
            // Other units number every row from 1.
            for (int i = 0; i < tam2.Rows.Count; i++)
            {
                ma_tt = tam2.Rows[i]["ten_kh"].ToString();
                if (a.ma_dvi == "860" || a.ma_dvi == "861")
                {
                    if (ma_tt != "") { a_stt++; tam2.Rows[i]["stt"] = a_stt; }
                }
                else
                {
                    tam2.Rows[i]["stt"] = i + 1;
                }
            }
            tam1b = tam2.Copy();
            tam1b.TableName = "BK";
            tam1.Tables.Add(tam1b);

            DataTable tam3;
            tam3 = new DataTable();
            tam3.TableName = "CH";
            tam3.Columns.Add("ngay_d", typeof(System.String));
            tam3.Columns.Add("ngay_c", typeof(System.String));
            tam3.Columns.Add("dchi", typeof(System.String));
            tam3.Columns.Add("ten_cty", typeof(System.String));
            tam3.Columns.Add("tong", typeof(System.String));
            tam3.Columns.Add("cuoc_tn", typeof(System.String));
            tam3.Columns.Add("cuoc_qt", typeof(System.String));
            tam3.Columns.Add("so_kien", typeof(System.String));
            tam3.Columns.Add("kluong", typeof(System.String));
            tam3.Rows.Add();
            tam3.Rows[0][0] = ngay_d.Text;
            tam3.Rows[0][1] = ngay_c.Text;
            tam3.Rows[0][2] = a.dchi_dvi;
            tam3.Rows[0][3] = a.ten_dvi;
            tam3.Rows[0][4] = bang.Fn_TIM_TONG(tam2, "tong");
            try
            {
                tam3.Rows[0][5] = bang.Fn_TIM_TONG(tam2, "cuoc_tn");
                tam3.Rows[0][6] = bang.Fn_TIM_TONG(tam2, "cuoc_qt");
            }
            catch
            {
                tam3.Rows[0][7] = bang.Fn_TIM_TONG(tam2, "so_kien");
                tam3.Rows[0][8] = bang.Fn_TIM_TONG(tam2, "kluong");
            }
            tam3.AcceptChanges();
            tam1.Tables.Add(tam3);
            {
                var bc = "cong_no_th_tuyennhan";
                try
                {
                    // Template lookup uses the report's own key, with cong_no_th_tuyennhan as the
                    // fallback name.
                    DataTable db = dbsql.Fdt_LKE("cong_no_th_tuyennhan", "PBP_KIEU_BC");
                    bc = db.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }
                string ten_file = "";
                if (b_kieu == "E")
                {
                    try
                    {
                        float mg_l = 0, mg_r = 0;
                        float mg_t = 0, mg_b = 0;
                        try
                        {
                            mg_l = float.Parse(a.ten_db);
                            mg_r = float.Parse(a.ten_dbo);
                            mg_t = float.Parse(a.ip);
                        }
                        catch
                        {
                        }
                        try
                        {
                            c_excelmau.InputExcel(tam1, bc + ".xml", "output/", ref ten_file, a.ten_sv, mg_l, mg_r, mg_t, mg_b);
                        }
                        catch
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    BC_KT f2 = new BC_KT(tam1, bc + ".rpt", "");
                    f2.Show();
                }
            }
        }

        /// <summary>
        /// Same flow as cong_no_th_tinh but filtered by the ma_kh code (bound in Load to the loai 1
        /// table) and using the dtac queries and template.
        /// </summary>
        private void cong_no_th_tuyenphat(string b_kieu)
        {
            DataSet tam1 = new DataSet();
            DataSet tam = new DataSet();
            DataTable tam2 = new DataTable();
            DataTable tam1b = new DataTable();
            string s = "";
            string ss = "";
            string ma_khh = this.ma_kh.Text;
            try
            {
                ss = ten_bc.Value.ToString();
                if (ss == "1") s = "1";
                else if (ss == "2") s = "2";
            }
            catch
            {

            }
            if (s != "2")
            {
                object[] cap_nhat = new object[] { ma_khh, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), s };
                // Flag values "" and "1" both use cpn_bc_th_dtac; only the flag value itself tells
                // the query which variant is meant.
                tam = dbsql.Fds_LKE(cap_nhat, "cpn_bc_th_dtac");
            }
            else
            {
                object[] cap_nhat = new object[] { ma_khh, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
                // The stop-service variant for this report has its own query and takes no flag.
                tam = dbsql.Fds_LKE(cap_nhat, "cpn_bc_th_dtac_ngung_dv");
            }
            tam2 = tam.Tables[0];
            string ma_tc = "";
            for (int i = 0; i < tam2.Rows.Count; i++)
            {
                tam2.Rows[i]["stt"] = i + 1;
            }
            tam1b = tam2.Copy();
            tam1b.TableName = "BK";
            tam1.Tables.Add(tam1b);

            DataTable tam3;
            tam3 = new DataTable();
            tam3.TableName = "CH";
            tam3.Columns.Add("ngay_d", typeof(System.String));
            tam3.Columns.Add("ngay_c", typeof(System.String));
            tam3.Columns.Add("dchi", typeof(System.String));
            tam3.Columns.Add("ten_cty", typeof(System.String));
            tam3.Columns.Add("tong", typeof(System.String));
            tam3.Columns.Add("cuoc_tn", typeof(System.String));
            tam3.Columns.Add("cuoc_qt", typeof(System.String));
            tam3.Columns.Add("so_kien", typeof(System.String));
            tam3.Columns.Add("kluong", typeof(System.String));
            tam3.Rows.Add();
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            tam3.Rows[0][0] = ngay_d.Text;
            tam3.Rows[0][1] = ngay_c.Text;
            tam3.Rows[0][2] = a.dchi_dvi;
            tam3.Rows[0][3] = a.ten_dvi;
            tam3.Rows[0][4] = bang.Fn_TIM_TONG(tam2, "tong");
            try
            {
                tam3.Rows[0][5] = bang.Fn_TIM_TONG(tam2, "cuoc_tn");
                tam3.Rows[0][6] = bang.Fn_TIM_TONG(tam2, "cuoc_qt");
            }
            catch
            {
                tam3.Rows[0][7] = bang.Fn_TIM_TONG(tam2, "so_kien");
                tam3.Rows[0][8] = bang.Fn_TIM_TONG(tam2, "kluong");
            }
            tam3.AcceptChanges();
            tam1.Tables.Add(tam3);
            {
                var bc = "cong_no_th_dtac";
                try
                {
                    // Looked-up template name replaces the cong_no_th_dtac default; any lookup
                    // failure keeps the default.
                    DataTable db = dbsql.Fdt_LKE("cong_no_th_dtac", "PBP_KIEU_BC");
                    bc = db.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }
                string ten_file = "";
                if (b_kieu == "E")
                {
                    try
                    {
                        float mg_l = 0, mg_r = 0;
                        float mg_t = 0, mg_b = 0;
                        try
                        {
                            mg_l = float.Parse(a.ten_db);
                            mg_r = float.Parse(a.ten_dbo);
                            mg_t = float.Parse(a.ip);
                        }
                        catch
                        {
                        }
                        try
                        {
                            c_excelmau.InputExcel(tam1, bc + ".xml", "output/", ref ten_file, a.ten_sv, mg_l, mg_r, mg_t, mg_b);
                        }
                        catch
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    BC_KT f2 = new BC_KT(tam1, bc + ".rpt", "");
                    f2.Show();
                }
            }
        }

        /// <summary>
        /// Builds the cong_no_nvgn_ct detail report for the staff code in ma_kh over the date
        /// range, without row numbering or a variant choice.
        /// </summary>
        private void cong_no_nvgn_ct(string b_kieu)
        {
            DataSet tam1 = new DataSet();
            DataSet tam = new DataSet();
            DataTable tam2 = new DataTable();
            DataTable tam1b = new DataTable();
            string ma_khh = this.ma_kh.Text;
            // Parameter order here is from-date, to-date, code, the reverse of the cong_no_th_*
            // methods, which pass the code first.
            object[] cap_nhat = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_khh };
            tam = dbsql.Fds_LKE(cap_nhat, "CPN_BC_DT_NVGN_CT");
            tam2 = tam.Tables[0];
            // Rows are copied as returned; no stt column is filled, so any numbering must come
            // from the query.
            tam1b = tam2.Copy();
            tam1b.TableName = "BK";
            tam1.Tables.Add(tam1b);

            DataTable tam3;
            tam3 = new DataTable();
            tam3.TableName = "CH";
            tam3.Columns.Add("ngay_d", typeof(System.String));
            tam3.Columns.Add("ngay_c", typeof(System.String));
            tam3.Columns.Add("dchi", typeof(System.String));
            tam3.Columns.Add("ten_cty", typeof(System.String));
            tam3.Columns.Add("tong", typeof(System.String));
            tam3.Columns.Add("kluong", typeof(System.String));
            tam3.Rows.Add();
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            tam3.Rows[0][0] = ngay_d.Text;
            tam3.Rows[0][1] = ngay_c.Text;
            tam3.Rows[0][2] = a.dchi_dvi;
            tam3.Rows[0][3] = a.ten_dvi;
            // The header's tong takes the sum of the tong_cuoc column; if that sum fails, kluong
            // is not attempted and both stay DBNull.
            try
            {
                tam3.Rows[0][4] = bang.Fn_TIM_TONG(tam2, "tong_cuoc");
                tam3.Rows[0][5] = bang.Fn_TIM_TONG(tam2, "kluong");
            }
            catch { }
            tam3.AcceptChanges();
            tam1.Tables.Add(tam3);
            {
                var bc = "nvgn_ct";
                try
                {
                    // Template key NVGN_CT with nvgn_ct as the fallback name.
                    DataTable db = dbsql.Fdt_LKE("NVGN_CT", "PBP_KIEU_BC");
                    bc = db.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }
                string ten_file = "";
                if (b_kieu == "E")
                {
                    try
                    {
                        float mg_l = 0, mg_r = 0;
                        float mg_t = 0, mg_b = 0;
                        try
                        {
                            mg_l = float.Parse(a.ten_db);
                            mg_r = float.Parse(a.ten_dbo);
                            mg_t = float.Parse(a.ip);
                        }
                        catch
                        {
                        }
                        try
                        {
                            c_excelmau.InputExcel(tam1, bc + ".xml", "output/", ref ten_file, a.ten_sv, mg_l, mg_r, mg_t, mg_b);
                        }
                        catch
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    BC_KT f2 = new BC_KT(tam1, bc + ".rpt", "");
                    f2.Show();
                }
            }
        }
        /// <summary>
        /// Builds the growth report for one ma_kh code; it takes no date range, and its header
        /// carries only the run date.
        /// </summary>
        private void tang_truong_dt_kh_th(string b_kieu)
        {
            DataSet tam1 = new DataSet();
            DataSet tam = new DataSet();
            DataTable tam2 = new DataTable();
            DataTable tam1b = new DataTable();
            string ma_khh = this.ma_kh.Text;
            // Only the code is sent; the date boxes do not affect this report.
            object[] cap_nhat = new object[] { ma_khh };
            tam = dbsql.Fds_LKE(cap_nhat, "bc_tang_truong_dt_th");
            tam2 = tam.Tables[0];
            string ma_tc = "";
            for (int i = 0; i < tam2.Rows.Count; i++)
            {
                tam2.Rows[i]["stt"] = i + 1;
            }
            tam1b = tam2.Copy();
            tam1b.TableName = "BK";
            tam1.Tables.Add(tam1b);

            DataTable tam3;
            tam3 = new DataTable();
            tam3.TableName = "CH";
            tam3.Columns.Add("ngay_bc", typeof(System.String));
            tam3.Rows.Add();
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            // The header date is today's date as dd/MM/yyyy, not the entered range.
            tam3.Rows[0][0] = System.DateTime.Now.ToString("dd/MM/yyyy");
            tam3.AcceptChanges();
            tam1.Tables.Add(tam3);
            {
                var bc = "DT_TANG_TRUONG";
                try
                {
                    // Uses the DT_KH_TH key, so when the lookup succeeds this report receives the
                    // same template name as cong_no_th; DT_TANG_TRUONG is used only when the
                    // lookup fails.
                    DataTable db = dbsql.Fdt_LKE("DT_KH_TH", "PBP_KIEU_BC");
                    bc = db.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }
                string ten_file = "";
                if (b_kieu == "E")
                {
                    try
                    {
                        float mg_l = 0, mg_r = 0;
                        float mg_t = 0, mg_b = 0;
                        try
                        {
                            mg_l = float.Parse(a.ten_db);
                            mg_r = float.Parse(a.ten_dbo);
                            mg_t = float.Parse(a.ip);
                        }
                        catch
                        {
                        }
                        try
                        {
                            c_excelmau.InputExcel(tam1, bc + ".xml", "output/", ref ten_file, a.ten_sv, mg_l, mg_r, mg_t, mg_b);
                        }
                        catch
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    BC_KT f2 = new BC_KT(tam1, bc + ".rpt", "");
                    f2.Show();
                }
            }
        }

        private void cong_no_th_dtac()
        {
            
        }
        private void cong_no(string b_kieu)
        {
            
        }
        private void cong_no_dtac(string b_kieu)
        {
            
        }
        private void bd3_tinh_hk(string b_kieu_in)
        {
            
        }
        private void bd3_doitac(string b_kieu_in, int b_so_cot)
        {
            
        }
        private void bd3_ghichu(string b_kieu)
        {
            
        }
        
        private void bd3_kh()
        {
            
        }
        
        private void cong_no_th_ttinh()
        {
        }

        private void tien_do_bao_phat(string b_kieu_in)
        {

        }
        private void tien_do_bao_phat_khct()
        {

        }

        private void tien_do_bao_phat_dtac_ct(string b_kieu_in)
        {
            
        }

        private void tien_do_bao_phat_th()
        {
            
        }
        private void tien_do_bao_phat_kh()
        {
            
        }
        private void tien_do_bao_phat_dtac()
        {
            
        }
        private void doanh_thu_th()
        {
        }
        private void doanh_thu_th_cd()
        {
        }
        private void dt_nv_th()
        {
        }
        private void doanh_thu_nvkd_th()
        {
        }
        private void ck_kh_th()
        {
        }
        private void doanh_thu_nvkd_ct(string b_kieu)
        {
            
        }
        private void cn_kh_th()
        {
            
        }
        private void cn_nb_th()
        {
            
        }
        private void tt_ct_ngay(string b_kieu)
        {
            
        }
        private void bk_cl_ngay(string b_kieu)
        {
            
        }
        /// <summary>
        /// Builds the COD detail report for the date range and ma_kh code; unlike the other report
        /// methods it stops with a message when the query fails or returns no rows.
        /// </summary>
        private void cod_ct(string b_kieu)
        {
            DataSet tam1 = new DataSet();
            DataTable tam1b = new DataTable();
            DataTable tam2 = new DataTable();
            string ma_khh = this.ma_kh.Text;
            // Parameter order is from-date, to-date, code, matching cong_no_nvgn_ct.
            object[] cap_nhat = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_khh };
            try
            {
                tam1b = dbsql.Fdt_LKE(cap_nhat, "CPN_BC_COD_CT");
                // An empty result shows "Không có số liệu" and returns before any table or
                // template work.
                if (tam1b.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
            }
            catch (Exception e){ MessageBox.Show("Lỗi: " + e.Message);  return; }

                // Export path copies the rows into a table named BK and fills STT from 1; the
                // result must contain an STT column or the assignment throws.
                if (b_kieu=="E")
                {

                tam2 = tam1b.Copy();
                tam2.TableName = "BK";
                for (int i = 0; i < tam2.Rows.Count; i++)
                {
                    tam2.Rows[i]["STT"] = i + 1;
                }
                tam1.Tables.Add(tam2);
            }
            else
            {
                // Viewer path adds the query table itself, keeping whatever name Fdt_LKE gave it.
                tam1.Tables.Add(tam1b);

            }

            DataTable tam3;
            tam3 = new DataTable();
            tam3.TableName = "CH";
            tam3.Columns.Add("ngay_d", typeof(System.String));
            tam3.Columns.Add("ngay_c", typeof(System.String));
            tam3.Columns.Add("ngay_bc", typeof(System.String));
            tam3.Columns.Add("ten_dvi", typeof(System.String));
            tam3.Columns.Add("dchi_dvi", typeof(System.String));
                tam3.Rows.Add();
            tam3.Rows[0]["ngay_d"] = ngay_d.Text;
            tam3.Rows[0]["ngay_c"] = ngay_c.Text;
            // ngay_bc joins the two dates with a hyphen, for example "01/03/2024-15/03/2024"-style
            // text built from the two box values.
            tam3.Rows[0]["ngay_bc"] = ngay_d.Text + "-" + ngay_c.Text;
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            tam3.Rows[0]["ten_dvi"] = a.ten_dvi;
            tam3.Rows[0]["dchi_dvi"] = a.dchi_dvi;
            tam1.Tables.Add(tam3);
            var bc = "DT_COD_CT";

            string ten_file = "";
            try
            {
                // Template key DT_COD_CT doubles as the fallback name.
                DataTable db = dbsql.Fdt_LKE("DT_COD_CT", "PBP_KIEU_BC");
                bc = db.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            if (b_kieu == "E")
            {
                try
                {
                    float mg_l = 0, mg_r = 0;
                    float mg_t = 0, mg_b = 0;
                    // Only mg_l and mg_r are parsed here; mg_t and mg_b stay 0.
                    try
                    {
                        mg_l = float.Parse(a.ten_db);
                        mg_r = float.Parse(a.ten_dbo);
                    }
                    catch
                    {
                    }
                    // This export call is not wrapped in its own try, so a failure reaches the
                    // outer catch and is shown in a MessageBox instead of being swallowed.
                    c_excelmau.InputExcel(tam1, bc + ".xml", "output/", ref ten_file, a.ten_sv, mg_l, mg_r, mg_t, mg_b);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // chon_bc always passes "E" for the keys that reach cod_ct, so this branch runs
                // only if cod_ct is called with another mode.
                BC_KT f2 = new BC_KT(tam1, bc + ".rpt", "");
                f2.Show();
            }
        }
        private void chi_phi_th(string b_kieu)
        {

        }
        #endregion
        /// <summary>
        /// Parses text as an int and returns 0 when parsing fails; "12" gives 12, while "", "abc"
        /// and null all give 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int bien;
            try
            {
                bien = int.Parse(b_bien);
            }
            catch
            {
                bien = 0;
            }
            return bien;
        }

        private void lbl1_Click(object sender, EventArgs e)
        {
        
        }

        private void tt_ct_Click(object sender, EventArgs e)
        {
            Xem_tt_ct();
        }
        /// <summary>
        /// Loads the tracking rows for the from-date and the ma_kh code into gr_bc37. An empty
        /// from-date box sends 0 and an empty code sends "". The grid is rebound only when rows
        /// come back, so an empty result leaves the previous rows, and any exception is swallowed.
        /// </summary>
        private void Xem_tt_ct()
        {
            try
            {
                Cthuvien.se.se_nsd a = new Cthuvien.se.se_nsd();
                int tu_ngay = 0;
                if (ngay_d.Text != "")
                {
                    tu_ngay = chuyen.CNG_SO(ngay_d.Text);
                }
                string ma_dvi = "";
                if (ma_kh.Text != "")
                {
                    ma_dvi = ma_kh.Text;
                }
                object[] gt = new object[] { tu_ngay, ma_dvi };
                // CPN_BP_THEO_DOI_CHUYEN_THU_GIAO takes the from-date number and the code in that
                // order.
                DataTable dtb_th_bphat_ct = dbsql.Fdt_LKE(gt, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");
                if (dtb_th_bphat_ct.Rows.Count > 0)
                {
                    gr_bc37.DataSource = dtb_th_bphat_ct;
                }
                else
                {
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Sends every gr_bc37 row as one XML string to CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO and
        /// confirms success only when the first cell of the reply is "1"; any other reply or an
        /// exception gives no message.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            string xml = "";
            if(gr_bc37.Rows.Count>0)
            {

                xml += "<chuyenthu>";
                for (int i = 0; i < gr_bc37.Rows.Count; i++)
                {
                        // Cells are read by position 1 to 8, skipping stt at 0, so the grid
                        // columns must stay in the order tinh, ten_dvi, ngay_ht, chuyen_thu,
                        // tui_so, kluong, tui_f, ghi_chu. A null cell becomes an empty element
                        // through the null-conditional ToString.
                        xml += " <sochuyen>" +
                                                "<tinh>" + gr_bc37.Rows[i].Cells[1].Value?.ToString() + "</tinh>" +
                                                "<ten_dvi>" + gr_bc37.Rows[i].Cells[2].Value?.ToString() + "</ten_dvi>" +
                                                "<ngay_ht>" + gr_bc37.Rows[i].Cells[3].Value?.ToString() + "</ngay_ht>" +
                                                "<chuyen_thu>" + gr_bc37.Rows[i].Cells[4].Value?.ToString() + "</chuyen_thu>" +
                                                "<tui_so>" + gr_bc37.Rows[i].Cells[5].Value?.ToString() + "</tui_so>" +
                                                "<kluong>" + gr_bc37.Rows[i].Cells[6].Value?.ToString() + "</kluong>" +
                                                "<tui_f>" + gr_bc37.Rows[i].Cells[7].Value?.ToString() + "</tui_f>" +
                                                "<ghi_chu>" + gr_bc37.Rows[i].Cells[8].Value?.ToString() + "</ghi_chu>" +
                                            "</sochuyen>";
                }
                xml += "</chuyenthu>";
                object[] ght_insert = new object[] { xml };
                try
                {
                    DataTable dtb_insert = dbsql.Fdt_LKE(ght_insert, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");
                    if (dtb_insert.Rows[0][0].ToString() == "1")
                    {
                        MessageBox.Show("Cập nhật BC37 thành công!");
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// F1 opens a picker owned by this form: the BP_MA_CN_KH form for bd3_kh and bd3_doitac,
        /// the BP_ma_tinh form for bd3_tinh, creating a new one when Cthuvien.form2.Ff_MO returns
        /// null. Enter checks the typed code for bd3_kh and bd3_tinh and refocuses ma_kh with a
        /// message when the lookup returns no rows.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                if (ten_bao_cao == "bd3_kh" || ten_bao_cao == "bd3_doitac")
                {
                    BP_MA_CN_KH tttt = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (tttt == null) tttt = new BP_MA_CN_KH();

                    tttt.Owner = this;
                    tttt.Show();
                    tttt.Activate();
                }
                else if (ten_bao_cao == "bd3_tinh")
                {
                    BP_ma_tinh ttt = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                    if (ttt == null) ttt = new BP_ma_tinh();

                    ttt.Owner = this;
                    ttt.Show();
                    ttt.Activate();
                }
            }
            // Other report keys accept Enter without any check.
            if (e.KeyCode == Keys.Enter)
            {
                if (ten_bao_cao == "bd3_kh")
                {
                    object[] ght_5 = new object[] { ma_kh.Text };
                    DataTable dtb_ma_kh_ten = dbsql.Fdt_LKE(ght_5, "CPN_MA_KH_TEN");
                    if (dtb_ma_kh_ten.Rows.Count == 0)
                    {
                        MessageBox.Show("Mã khách hàng chưa khai báo");
                        ma_kh.Focus();
                    }
                    else
                    {
                    }
                    
                }
                else if (ten_bao_cao == "bd3_tinh")
                {
                    // For bd3_tinh the ma_kh text is sent straight to CPN_MA_TINH_MA_BCHINH, not
                    // wrapped in an object array as the bd3_kh check does.
                    DataTable dta_ktra_tinh_ct = dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_TINH_MA_BCHINH");
                    if (dta_ktra_tinh_ct.Rows.Count == 0)
                    {
                        MessageBox.Show("Mã tỉnh chưa khai báo");
                        ma_kh.Focus();
                    }
                    else
                    {
                    }
                }
                else
                {
                    
                    
                }
            }
        }

        /// <summary>
        /// Mirrors the hidden ret_ma_kh box into ma_kh, so anything that writes ret_ma_kh's text
        /// sets the code used by the reports.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            ma_kh.Text = ret_ma_kh.Text;
        }

        /// <summary>
        /// Export mode "E" sends each report method that supports it down its c_excelmau branch.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            chon_bc("E");
        }

        /// <summary>
        /// Opens the BP_MA_CN_KH picker on F1 whatever the report key, reusing the form
        /// Cthuvien.form2.Ff_MO returns or creating one.
        /// </summary>
        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                BP_MA_CN_KH ttt = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                if (ttt == null) ttt = new BP_MA_CN_KH();

                ttt.Owner = this;
                ttt.Show();
                ttt.Activate();
            }
        }

        private void chk_tt_CheckedChanged(object sender, EventArgs e)
        {
        
        }

        /// <summary>
        /// When the box is not blank, replaces the displayed text with the ma cell of the selected
        /// drop-down row, so the report methods read the code rather than a name. If reading the
        /// selected row fails, the exception is swallowed and the typed text stays as entered.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            if (ma_kh.Text.Trim() != "")
            {
                try{ ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text; }catch { }
            }
        }

        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            
        }

        private void loai_dt_ValueChanged(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
        }

        private void ma_dt_Leave(object sender, EventArgs e)
        {
          
        }

        private void ma_cbo_Leave(object sender, EventArgs e)
        {
        }

        private void lbl16_Click(object sender, EventArgs e)
        {
          
        }
    }
}
