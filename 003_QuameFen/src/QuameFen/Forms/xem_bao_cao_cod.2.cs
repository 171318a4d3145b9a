/*
 * Runs a report form for COD (cash on delivery) data. Before showing it, the caller sets the
 * report name, label texts and visibility flags through public properties. The Load handler then
 * copies those into the controls, decides which buttons appear, and fills the customer, partner
 * and staff pickers from session-wide tables. Both the View and the Excel button go through
 * chon_bc, which picks a routine by report name. The COD routines call stored procedures with the
 * on-screen filters and build a data set of a detail table plus a one-row header table. That set
 * goes either to an Excel template or to a report viewer. For report BC37 the form also shows a
 * grid that can be loaded from the database and saved back as one XML string.
 */
using Cthuvien;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms
{
    /// <summary>
    /// Everything the form gets from its caller arrives through the properties below. Load reads
    /// their backing fields once, so the caller must set them before the form loads; later changes
    /// do not reach the controls.
    /// </summary>
    public class xem_bao_cao_cod : Cthuvien.fnhap
    {
        private Infragistics.Win.Misc.UltraLabel lbl1;
        /// <summary>
        /// The View button; its Click handler calls chon_bc with an empty output kind.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraLabel lbl2;
        private Infragistics.Win.Misc.UltraLabel lbl3;
        /// <summary>
        /// Start date box with mask 00/00/0000. Its text goes through CNG_SO before being sent to a
        /// stored procedure.
        /// </summary>
        private MaskedTextBox ngay_d;
        /// <summary>
        /// End date box with the same mask. Load ends by setting the start box to the first of the
        /// current month and this box to today, replacing any ngay_dau or ngay_cuoi the caller
        /// supplied.
        /// </summary>
        private MaskedTextBox ngay_c;
        private Infragistics.Win.Misc.UltraLabel lbl4;
        private Infragistics.Win.Misc.UltraLabel lbl5;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        /// <summary>
        /// Grid for report BC37, shown only when the report name is BC37. Xem_tt_ct binds it to a
        /// query result, and ultraButton2_Click reads its cells by position 1 to 8. The column
        /// order of whatever table is bound therefore decides which value lands in which XML tag.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_bc37;
        /// <summary>
        /// The Info button for BC37; it reloads gr_bc37 through Xem_tt_ct.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton tt_ct;
        /// <summary>
        /// The Save button for BC37; it sends the grid contents to the database.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        /// <summary>
        /// Hidden text box. Any code that sets its Text also sets ma_kh.Text, through
        /// ret_ma_kh_TextChanged.
        /// </summary>
        private TextBox ret_ma_kh;
        private TextBox ret_tinh;
        /// <summary>
        /// Excel button, hidden in the designer. Load makes it visible only for the report names it
        /// lists, and its Click passes E to chon_bc.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton btn_excel;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        /// <summary>
        /// Customer picker. Load binds it to a filtered copy of the session customer table; on
        /// Leave, its text is replaced with the code of the selected row.
        /// </summary>
        private DR_nhapW ma_kh;
        /// <summary>
        /// Partner picker. It is filled like ma_kh, but from rows filtered with loai 1 instead of
        /// 2.
        /// </summary>
        private DR_nhapW ma_dtac;
        private Label lbl13;
        /// <summary>
        /// Its Text is sent as the fourth parameter to CPN_BC_COD_CT.
        /// </summary>
        private ma noi_den;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        /// <summary>
        /// When checked, cod_ct sends "1" as the sixth parameter; when unchecked it sends "0".
        /// </summary>
        private CheckBox chk_tct;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        /// <summary>
        /// Delivery status dropdown with values "0" to "4". cod_ct sends its Value as a string, so
        /// it depends on Load having selected index 0.
        /// </summary>
        private DR_nhapE tt_phat;
        /// <summary>
        /// Payment status dropdown with values "0" to "4", sent the same way as tt_phat.
        /// </summary>
        private DR_nhapE tt_tt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        /// <summary>
        /// Print layout selector. Its value, when not empty, is appended with an underscore to the
        /// template name. Load rebinds it to its own two-row table and shows it only for unit 682.
        /// </summary>
        private DR_nhapE dr_mau;
        private Infragistics.Win.Misc.UltraLabel lbl_mau;
        /// <summary>
        /// Staff picker. It is bound to the session staff table, and its text is the third
        /// parameter of CPN_BC_COD_HOAN_UNG.
        /// </summary>
        private DR_nhapW ma_nhan;
        private Infragistics.Win.Misc.UltraLabel lbl6;
        private System.ComponentModel.IContainer components = null;

        #region khai báo biến
        private string m_lbl1;
        private string m_lbl2;
        private string m_lbl3;
        private string m_lbl4;
        private string m_lbl5;
        private string m_ngay_d;
        private string m_ngay_c;
        private string m_chk1;
        /// <summary>
        /// Report key. Load, chon_bc and ma_kh_KeyDown compare it by exact, case-sensitive
        /// equality. A value that matches no case in chon_bc makes the View and Excel buttons do
        /// nothing.
        /// </summary>
        private string m_ten_bao_cao;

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
        /// Load reads visible1 for the start-date label and box, visible2 for the end-date pair,
        /// visible4 for lbl4 and visible5 for lbl5. Those four default to true, and the rest
        /// default to false.
        /// </summary>
        private bool m_visible1 = true;
        private bool m_visible2 = true;
        private bool m_visible3 = false;
        private bool m_visible4 = true;
        private bool m_visible5 = true;
        private bool m_visible6 = false;
        private bool m_visible7 = false;
        private bool m_visible8 = false;
        private bool m_visible9 = false;
        private bool m_visible10 = false;
        private bool m_visible11 = false;
        private bool m_visible12 = false;
        private bool m_visible13 = false;
        private bool m_visible14 = false;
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
        #endregion
        /// <summary>
        /// ma_kh is forced to upper case right after the designer setup, so typed customer codes
        /// reach the filters and lookups in capitals.
        /// </summary>
        public xem_bao_cao_cod()
        {
            InitializeComponent();
            ma_kh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;

        }
        /// <summary>
        /// Applies the caller's settings to the controls, shows the buttons that match the report
        /// name and the user's unit, and binds the pickers. It ends by resetting the dropdown
        /// selections and the date range. Its statements run in order, so the date assignments at
        /// the end win over the caller-supplied dates set near the top.
        /// </summary>
        private void xem_bao_cao_Load(object sender, EventArgs e)
        {
            lbl1.Text = m_lbl1;
            lbl2.Text = m_lbl2;
            lbl3.Text = m_lbl3;
            lbl4.Text = m_lbl4;
            // Each visibility flag controls a label together with its input, so a hidden date
            // label always hides its box too.
            lbl2.Visible = m_visible1;
            ngay_d.Visible = m_visible1;
            ngay_d.Text = m_ngay_d;
            lbl3.Visible = m_visible2;
            ngay_c.Visible = m_visible2;
            ngay_c.Text = m_ngay_c;
            lbl4.Visible = m_visible4;
            // ma_kh and noi_den are always visible. The Excel button is first hidden and then
            // re-enabled only by the checks below.
            ma_kh.Visible = true;
            noi_den.Visible = true;
            btn_excel.Visible = false;
            lbl5.Visible = m_visible5;
            // The session object for the signed-in user; its ma_dvi unit code drives the branches
            // below.
            Cthuvien.se.se_nsd Ase_nsd = Cthuvien.se.Fse_KTRA();
            // BC37 is the only report that shows the grid together with its Info and Save buttons.
            if (m_ten_bao_cao == "BC37")
            {
                gr_bc37.Visible = true;
                tt_ct.Visible = true;
                ultraButton2.Visible = true;
            }
            if( m_ten_bao_cao == "doanh_thu")
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "cong_no_dtac")
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "cn_kh_ct")
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "cong_no_th")
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "tien_do_bao_phat_dtac_ct")
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "bd3_tinh")
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "tt_ct_ngay")
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "tt_th_ngay")
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "bd3_gchu")
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "bk_cl_ngay")
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "cn_th_bill")
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "tien_do_bao_phat")
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "dt_nvkd_ct")
            {
                btn_excel.Visible = true;
            }
            // For bd3_doitac, the Excel button appears only for the eight listed unit codes. The
            // single & evaluates both operands, which gives the same result as && on these bools.
            if (m_ten_bao_cao == "bd3_doitac" & (Ase_nsd.ma_dvi == "560" || Ase_nsd.ma_dvi == "200" || Ase_nsd.ma_dvi == "141" || Ase_nsd.ma_dvi == "230" || Ase_nsd.ma_dvi == "520" || Ase_nsd.ma_dvi == "210" || Ase_nsd.ma_dvi == "250" || Ase_nsd.ma_dvi == "251"))
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "kqkd_ct")
            {
                btn_excel.Visible = true;
            }

            // đổ vào ma_kh
            DataTable myDT_MA_KH = Cthuvien.se.b_dt_ma_kh.Copy();
            // The two branches differ only in the name column. Unit 370 drops ten and pairs ma
            // with ten_tat, while every other unit drops ten_tat and pairs ma with ten.
            if (Ase_nsd.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref myDT_MA_KH, "loai", "2");
                bang.P_BO_COT(ref myDT_MA_KH, new string[] {"ma_dvi", "dchi","mst","so_dt","cmt","ma_nh","tk_nh","ck",
                    "ma_ct","hoahong","ten_npt","bang_cuoc", "mabc","giaonhan","loai", "nnhan_hcm","dchi_hcm","dthoai_hcm","nnhan_dng","dchi_dng","dthoai_dng",
                    "lien_he","kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref myDT_MA_KH, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref myDT_MA_KH, "loai", "2");
                bang.P_BO_COT(ref myDT_MA_KH, new string[] {"ma_dvi", "dchi","mst","so_dt","cmt","ma_nh","tk_nh","ck","ma_ct","hoahong","ten_npt","bang_cuoc",
                    "mabc","giaonhan","loai", "nnhan_hcm","dchi_hcm","dthoai_hcm","nnhan_dng","dchi_dng","dthoai_dng","lien_he","kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref myDT_MA_KH, "ma", "ten");
            }
            ma_kh.DataSource = myDT_MA_KH;
            // Same steps as the customer table, but filtered with loai 1; the result feeds the
            // partner picker.
            DataTable myDT_MA_DTAC = Cthuvien.se.b_dt_ma_kh.Copy();
            if (Ase_nsd.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref myDT_MA_DTAC, "loai", "1");
                bang.P_BO_COT(ref myDT_MA_DTAC, new string[] {"ma_dvi", "dchi","mst","so_dt","cmt","ma_nh","tk_nh","ck","ma_ct","hoahong","ten_npt","bang_cuoc",
                    "mabc","giaonhan","loai", "nnhan_hcm","dchi_hcm","dthoai_hcm","nnhan_dng","dchi_dng","dthoai_dng","lien_he","kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref myDT_MA_DTAC, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref myDT_MA_DTAC, "loai", "1");
                bang.P_BO_COT(ref myDT_MA_DTAC, new string[] {"ma_dvi", "dchi","mst","so_dt","cmt","ma_nh","tk_nh","ck","ma_ct","hoahong","ten_npt","bang_cuoc",
                    "mabc","giaonhan","loai", "nnhan_hcm","dchi_hcm","dthoai_hcm","nnhan_dng","dchi_dng","dthoai_dng","lien_he","kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref myDT_MA_DTAC, "ma", "ten");
            }
            ma_dtac.DataSource = myDT_MA_DTAC;
            // A third copy built with the same rules as the customer table.
            DataTable myDT_MA_CN_KH = Cthuvien.se.b_dt_ma_kh.Copy();
            if (Ase_nsd.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref myDT_MA_CN_KH, "loai", "2");
                bang.P_BO_COT(ref myDT_MA_CN_KH, new string[] {"ma_dvi", "dchi","mst","so_dt","cmt","ma_nh","tk_nh","ck","ma_ct","hoahong","ten_npt","bang_cuoc",
                    "mabc","giaonhan","loai", "nnhan_hcm","dchi_hcm","dthoai_hcm","nnhan_dng","dchi_dng","dthoai_dng","lien_he","kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref myDT_MA_CN_KH, "ma", "ten_tat");               
            }
            else
            {
                bang.P_BO_HANG(ref myDT_MA_CN_KH, "loai", "2");
                bang.P_BO_COT(ref myDT_MA_CN_KH, new string[] {"ma_dvi", "dchi","mst","so_dt","cmt","ma_nh","tk_nh","ck","ma_ct","hoahong","ten_npt","bang_cuoc",
                    "mabc","giaonhan","loai", "nnhan_hcm","dchi_hcm","dthoai_hcm","nnhan_dng","dchi_dng","dthoai_dng","lien_he","kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref myDT_MA_CN_KH, "ma", "ten");
            }

            // đổ vào ma_nhan
            DataTable myDT_MA_CBO = Cthuvien.se.b_dt_cbo;
            bang.P_DOI_VTRI(ref myDT_MA_CBO, "ma", "ten");
            ma_nhan.DataSource = myDT_MA_CBO;

            // Only unit 682 sees the print layout selector and its label.
            if (Ase_nsd.ma_dvi == "682")
            {
                lbl_mau.Visible = true;
                dr_mau.Visible = true;
            }
            // Two choices: ma "" for the default template and ma "1" for a suffixed one. The ten
            // texts are filled only for unit 682, so for other units both captions stay null, but
            // the selector is hidden for them anyway.
            DataTable myTable1 = new DataTable();
            myTable1.Columns.Add("ma", typeof(string));
            myTable1.Columns.Add("ten", typeof(string));
            myTable1.Rows.Add();
            myTable1.Rows[0]["ma"] = "";           
            myTable1.Rows.Add();
            myTable1.Rows[1]["ma"] = "1";           
            if (Ase_nsd.ma_dvi == "682")
            {
                myTable1.Rows[0]["ten"] = "Bảng kê đầy đủ ";
                myTable1.Rows[1]["ten"] = "Bảng kê thu gọn";
            }
            // Binding this table replaces the three items defined in the designer, so the value
            // "2" is no longer offered.
            dr_mau.DataSource = myTable1;
            dr_mau.DisplayMember = "ten";
            dr_mau.ValueMember = "ma";
            // Index 0 selects ma "", which adds no suffix to the template name. Index 0 of tt_phat
            // and tt_tt is the "0" (all) item.
            dr_mau.SelectedIndex = 0;
            tt_phat.SelectedIndex = 0;
            tt_tt.SelectedIndex = 0;          
            // For example, on the 15th of month MM in year yyyy, the range becomes 01/MM/yyyy to
            // 15/MM/yyyy, which fits the 00/00/0000 masks.
            ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
            ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");
        }
        /// <summary>
        /// Dispatches on the report key. b_kieu_in is "" from the View button and "E" from the
        /// Excel button, and most cases forward it to the report routine unchanged.
        /// </summary>
        private void chon_bc(string b_kieu_in)
        {
            Cthuvien.se.se_nsd Ase_nsd = Cthuvien.se.Fse_KTRA();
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
                    cong_no_th( b_kieu_in);
                    break;
                // For bd3_tinh, only unit 370 runs a routine; other units get no action.
                case "bd3_tinh":
                    if (Ase_nsd.ma_dvi == "370")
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
                // Units 200, 210, 250, 251, 560, 141 and 230 pass column count 1 to bd3_doitac,
                // and every other unit passes 2.
                case "bd3_doitac":
                    if (Ase_nsd.ma_dvi == "200" || Ase_nsd.ma_dvi == "210" || Ase_nsd.ma_dvi == "250" || Ase_nsd.ma_dvi == "251")
                    {
                        bd3_doitac(b_kieu_in, 1);
                    }
                    else if (Ase_nsd.ma_dvi == "560")
                    {
                        bd3_doitac(b_kieu_in, 1);
                    }
                    else if (Ase_nsd.ma_dvi == "141" || Ase_nsd.ma_dvi == "230")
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
                // ck_kh_th runs the same routine as dt_nvkd.
                case "ck_kh_th":
                    doanh_thu_nvkd_th();
                    break;
                case "cn_kh_th":
                    cn_kh_th();
                    break;
                case "dt_nvkd_ct":
                    doanh_thu_nvkd_ct(b_kieu_in);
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
                // The three COD cases pass "E" whatever b_kieu_in is, so both buttons produce
                // Excel output for them. chi_phi_th also runs cod_ct.
                case "doanh_thu_cod":
                    cod_ct("E");
                    break;
                case "chi_phi_th":
                    cod_ct("E");
                    break;
                case "hoan_ung_cod":
                    cod_hoan_ung("E");
                    break;
            }
        }
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            chon_bc("");
        }
        #region bao_cao
        private void BC_31()
        {
        }
        private void cn_nb_th()
        {
        }
        private void cn_kh_th()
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
        private void doanh_thu(string b_kieu)
        {
        }
        private void kqkd_ct(string b_kieu)
        {
        }
        private void tt_ct_ngay(string b_kieu)
        {
        }
        private void bk_cl_ngay(string b_kieu)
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
        
        private void cong_no_th(string b_kieu)
        {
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
        private void bd3_doitac(string b_kieu_in,int b_so_cot)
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
        private void noi_den_ValueChanged(object sender, EventArgs e)
        {

        }

        private void ma_nhan_Leave(object sender, EventArgs e)
        {
            if (ma_nhan.Text.Trim() != "")
            {
                try
                {
                    ma_nhan.Text = ma_nhan.SelectedRow.Cells["ma"].Text;
                }
                catch
                {
                }
            }
        }

        private void tien_do_bao_phat_dtac()
        {
        }

        /// <summary>
        /// Builds the detailed COD report. It reads the filters from the controls, queries
        /// CPN_BC_COD_CT, then adds a header row with the date range, the unit, the spelled-out
        /// invoice total and the customer details. Finally it picks a template name and sends the
        /// data set to the Excel writer when b_kieu is E, or to the report viewer otherwise.
        /// </summary>
        private void cod_ct(string b_kieu)
        {
            DataSet myDS = new DataSet();
            DataTable myBK = new DataTable();
            DataTable DT = new DataTable();
            DataTable myMXNH = new DataTable();

            string Smakh = ma_kh.Text;
            string Smadtac = ma_dtac.Text;
            string Snoiden = noi_den.Text;
            // The flag is sent as a string: "1" when the whole-system box is checked, else "0".
            string Sxtoanhetthong = "0";
            if (chk_tct.Checked) Sxtoanhetthong = "1";
            // The collection status parameter is always "0".
            string Stthu       = "0";
            // Value.ToString throws if nothing is selected, which is why Load selects index 0 on
            // both dropdowns.
            string Stttphat    = tt_phat.Value.ToString();
            string Stttt       = tt_tt.Value.ToString();
            
            // The array is positional; its order is the only link between these values and the
            // procedure's parameters.
            object[] M_ob = { Cthuvien.chuyen.CNG_SO(ngay_d.Text),             // 0 tu ngay
                              Cthuvien.chuyen.CNG_SO(ngay_c.Text),             // 1 den ngay
                              Smakh,                                           // 2 ma kh
                              Smadtac,                                         // 3 ma dtac
                              Snoiden,                                         // 4 noi den
                              Sxtoanhetthong,                                  // 5 xem toan he thong
                              Stthu,                                           // 6 tinh trang thu
                              Stttphat,                                        // 7 tinh trang phat
                              Stttt                                            // 8 tinh trang thanh toan
                            };
            try
            {
                // When the query returns no rows, or when it throws, a message is shown and the
                // method returns before anything is exported.
                myBK = dbsql.Fdt_LKE(M_ob, "CPN_BC_COD_CT");
                if (myBK.Rows.Count == 0)
                    {
                        MessageBox.Show("Không có số liệu");
                        return;
                    }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
           
            // For Excel, a copy named BK gets STT renumbered from 1; for example, three rows get
            // STT 1, 2 and 3. The result must contain an STT column, or the row indexer throws
            // outside any try.
            if (b_kieu == "E")
            {
                DT = myBK.Copy();
                DT.TableName = "BK";
                for (int i = 0; i < DT.Rows.Count; i++)
                {
                    DT.Rows[i]["STT"] = i + 1;
                }
                myDS.Tables.Add(DT);
            }
            else
            {
                myDS.Tables.Add(myBK);
            }

            // Make Maxn Header
            object[] M_ob1 = { ma_kh.Text };
            DataTable myKH = new DataTable();

            myKH = dbsql.Fdt_LKE(M_ob1, "CPN_MA_KH_CT");
            // Header table CH with exactly one row. Its cells are filled by column index below, so
            // the Add order must stay in step with those indexes.
            DataTable myDT_CH = new DataTable();
            myDT_CH.TableName = "CH";
            myDT_CH.Columns.Add("ngay_d", typeof(string));
            myDT_CH.Columns.Add("ngay_c", typeof(string));
            myDT_CH.Columns.Add("ngay_bc", typeof(string));
            myDT_CH.Columns.Add("ten_dvi", typeof(string));
            myDT_CH.Columns.Add("dchi_dvi", typeof(string));
            myDT_CH.Columns.Add("tien_hd_chu", typeof(string));
            myDT_CH.Columns.Add("ma_kh", typeof(string));
            myDT_CH.Columns.Add("ten_kh", typeof(string));
            myDT_CH.Columns.Add("dchi", typeof(string));
            myDT_CH.Columns.Add("so_dt", typeof(string));
            myDT_CH.Columns.Add("lien_he", typeof(string));
            myDT_CH.Rows.Add();
            myDT_CH.Rows[0][0] = ngay_d.Text;
            myDT_CH.Rows[0][1] = ngay_c.Text;
            // The ngay_bc cell is both dates joined by a hyphen, for example
            // 01/MM/yyyy-15/MM/yyyy.
            myDT_CH.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;
            Cthuvien.se.se_nsd Ase_nsd = Cthuvien.se.Fse_KTRA();
            myDT_CH.Rows[0][3] = Ase_nsd.ten_dvi;
            myDT_CH.Rows[0][4] = Ase_nsd.dchi_dvi;
            // The total is summed over the tien_hd column of the query result, and Fs_SO_CHU turns
            // it into the tien_hd_chu text using VND and đồng.
            double sTien_hd = bang.Fn_TIM_TONG(myBK, "tien_hd");
            myDT_CH.Rows[0][5] = chuyen.Fs_SO_CHU("VND", sTien_hd.ToString(), "đồng"); 
            myDT_CH.Rows[0][6] = ma_kh.Text;
            // When no customer row came back, for example when ma_kh is empty, Rows[0] throws and
            // all four customer cells are set to "".
            try
            {
                myDT_CH.Rows[0][7] = myKH.Rows[0]["ten"].ToString();
                myDT_CH.Rows[0][8] = myKH.Rows[0]["dchi"].ToString();
                myDT_CH.Rows[0][9] = myKH.Rows[0]["so_dt"].ToString();
                myDT_CH.Rows[0][10] = myKH.Rows[0]["lien_he"].ToString();
            }
            catch
            {
                myDT_CH.Rows[0][7] = "";
                myDT_CH.Rows[0][8] = "";
                myDT_CH.Rows[0][9] = "";
                myDT_CH.Rows[0][10] = "";
            }
            myDS.Tables.Add(myDT_CH);

            // Kiểu tên báo cáo
            string bctenin = "DT_COD_CT";
            try
            {
                DataTable myKieu = dbsql.Fdt_LKE("DT_COD_CT", "PBP_KIEU_BC");
                bctenin = myKieu.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            // Example: base DT_COD_CT with layout value "1" gives DT_COD_CT_1, then .xml or .rpt.
            // An empty value adds nothing, and a null Value throws inside this try and also adds
            // nothing.
            try
            {
                string caption = dr_mau.Value.ToString();
                if (caption != "")
                {
                    bctenin = bctenin + "_" + caption;
                }
            }
            catch
            {

            }

            // Kiểu kết xuất ra
            string S_ra = "";
            if (b_kieu == "E")
            {
                try
                {
                    // Two numbers are parsed from the session's ten_db and ten_dbo. If the second
                    // parse fails, the first keeps its parsed value and the second stays 0.
                    float iSle = 0;
                    float iSlc = 0;
                    try
                    {
                        iSle = float.Parse(Ase_nsd.ten_db);
                        iSlc = float.Parse(Ase_nsd.ten_dbo);
                    }
                    catch
                    {

                    }
                    // Excel errors are caught and shown as a message.
                    c_excelmau.InputExcel(myDS, bctenin + ".xml", "output/", ref S_ra, Ase_nsd.ten_sv, iSle, iSlc, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Reached only when b_kieu is not E. chon_bc's COD cases always pass E.
                BC_KT myBCKT;
                myBCKT = new BC_KT(myDS, bctenin + ".rpt", "");
                myBCKT.Show();
            }
        }

        /// <summary>
        /// Builds the COD refund report for a date range and a staff code. The procedure returns a
        /// data set whose first table is the detail and whose second holds tien_ung. The header and
        /// output steps then follow cod_ct.
        /// </summary>
        private void cod_hoan_ung(string b_kieu)
        {
            DataSet myDS = new DataSet();
            DataTable myBK = new DataTable();
            DataTable DT = new DataTable();
            DataTable myMXNH = new DataTable();
          
            string MaNV = ma_nhan.Text;
            
            object[] M_ob = { Cthuvien.chuyen.CNG_SO(ngay_d.Text),             // 0 tu ngay
                              Cthuvien.chuyen.CNG_SO(ngay_c.Text),             // 1 den ngay
                              MaNV                                             // 2 nv nhan
                            };
            try
            {
                // myDS is replaced by the procedure's own data set. The BK or detail table and the
                // CH table are then added to that same set, next to the tables it already holds.
                myDS = dbsql.Fds_LKE(M_ob, "CPN_BC_COD_HOAN_UNG");
                myBK = myDS.Tables[0].Copy();
                myMXNH = myDS.Tables[1].Copy();
                // Both tables are copied before the row check. A missing second table therefore
                // throws here and is reported by the catch below.
                if (myBK.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }

            if (b_kieu == "E")
            {
                DT = myBK.Copy();
                DT.TableName = "BK";
                for (int i = 0; i < DT.Rows.Count; i++)
                {
                    DT.Rows[i]["STT"] = i + 1;
                }
                myDS.Tables.Add(DT);
            }
            else
            {
                myDS.Tables.Add(myBK);
            }

            // Make Maxn Header
            DataTable myDT_CH = new DataTable();
            myDT_CH.TableName = "CH";
            myDT_CH.Columns.Add("ngay_d", typeof(string));
            myDT_CH.Columns.Add("ngay_c", typeof(string));
            myDT_CH.Columns.Add("nv_nhan", typeof(string));
            myDT_CH.Columns.Add("tien_ung", typeof(string));
            myDT_CH.Columns.Add("dchi_dvi", typeof(string));
            myDT_CH.Columns.Add("tien_hd_chu", typeof(string));
            myDT_CH.Columns.Add("ma_kh", typeof(string));
            myDT_CH.Columns.Add("ten_kh", typeof(string));
            myDT_CH.Columns.Add("dchi", typeof(string));
            myDT_CH.Columns.Add("so_dt", typeof(string));
            myDT_CH.Columns.Add("lien_he", typeof(string));
            myDT_CH.Rows.Add();
            myDT_CH.Rows[0][0] = ngay_d.Text;
            myDT_CH.Rows[0][1] = ngay_c.Text;
            myDT_CH.Rows[0][2] = MaNV;
            Cthuvien.se.se_nsd Ase_nsd = Cthuvien.se.Fse_KTRA();
            // This needs at least one row in the second result table, and the line sits outside
            // any try.
            myDT_CH.Rows[0][3] = myMXNH.Rows[0]["tien_ung"].ToString();
            myDT_CH.Rows[0][4] = Ase_nsd.dchi_dvi;
            myDS.Tables.Add(myDT_CH);

            // Kiểu tên báo cáo
            string bctenin = "BKE_HOAN_UNG";
            try
            {
                DataTable myKieu = dbsql.Fdt_LKE("DT_COD_CT", "PBP_KIEU_BC");
                bctenin = myKieu.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            try
            {
                string caption = dr_mau.Value.ToString();
                if (caption != "")
                {
                    bctenin = bctenin + "_" + caption;
                }
            }
            catch
            {

            }

            // Kiểu kết xuất ra
            string S_ra = "";
            if (b_kieu == "E")
            {
                try
                {
                    float iSle = 0;
                    float iSlc = 0;
                    try
                    {
                        iSle = float.Parse(Ase_nsd.ten_db);
                        iSlc = float.Parse(Ase_nsd.ten_dbo);
                    }
                    catch
                    {

                    }
                    c_excelmau.InputExcel(myDS, bctenin + ".xml", "output/", ref S_ra, Ase_nsd.ten_sv, iSle, iSlc, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT myBCKT;
                myBCKT = new BC_KT(myDS, bctenin + ".rpt", "");
                myBCKT.Show();
            }
        }

        private void chi_phi_th(string b_kieu)
        {

        }
        #endregion
        /// <summary>
        /// Returns the integer or 0 on any failure. For example, "12" gives 12, while "abc", null
        /// and "99999999999" (past int range) all give 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int Sb;
            try
            {
                Sb = int.Parse(b_bien);
            }
            catch
            {
                Sb = 0;
            }
            return Sb;
        }

        private void lbl1_Click(object sender, EventArgs e)
        {

        }

        private void tt_ct_Click(object sender, EventArgs e)
        {
            Xem_tt_ct();
        }
        /// <summary>
        /// Loads the BC37 grid for the start date and the customer code. An empty start date sends
        /// 0 and an empty customer sends "". The grid is rebound only when rows come back, so an
        /// empty result leaves the earlier rows on screen, and any exception is swallowed silently.
        /// </summary>
        private void Xem_tt_ct()
        {
            try
            {
                Cthuvien.se.se_nsd Ase_nsd = new Cthuvien.se.se_nsd();
                int iN_N = 0;
                if (ngay_d.Text != "")
                {
                    iN_N = chuyen.CNG_SO(ngay_d.Text);
                }
                string idrma_kh = "";
                if (ma_kh.Text != "")
                {
                    idrma_kh = ma_kh.Text;
                }
                object[] oO_TT = new object[] { iN_N, idrma_kh };
                DataTable myDT = dbsql.Fdt_LKE(oO_TT, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");
                if (myDT.Rows.Count > 0)
                {
                    gr_bc37.DataSource = myDT;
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
        /// Serialises every grid row into one string and sends it to
        /// CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO. An empty grid sends nothing.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            string SS = "";
            if (gr_bc37.Rows.Count > 0)
            {
                SS += "<chuyenthu>";
                for (int i = 0; i < gr_bc37.Rows.Count; i++)
                {
                    // Cells 1 to 8 map to the tags in order, and cell 0 is skipped. A null cell
                    // Value becomes an empty tag body through ?. and string concatenation. For
                    // example, one row gives <chuyenthu>
                    // <sochuyen><tinh>…</tinh>…<ghi_chu>…</ghi_chu></sochuyen></chuyenthu>.
                    SS = SS + " <sochuyen><tinh>" + gr_bc37.Rows[i].Cells[1].Value?.ToString() + "</tinh><ten_dvi>" + gr_bc37.Rows[i].Cells[2].Value?.ToString() + "</ten_dvi><ngay_ht>" + gr_bc37.Rows[i].Cells[3].Value?.ToString() + "</ngay_ht><chuyen_thu>" + gr_bc37.Rows[i].Cells[4].Value?.ToString() + "</chuyen_thu><tui_so>" + gr_bc37.Rows[i].Cells[5].Value?.ToString() + "</tui_so><kluong>" + gr_bc37.Rows[i].Cells[6].Value?.ToString() + "</kluong><tui_f>" + gr_bc37.Rows[i].Cells[7].Value?.ToString() + "</tui_f><ghi_chu>" + gr_bc37.Rows[i].Cells[8].Value?.ToString() + "</ghi_chu></sochuyen>";
                }
                SS += "</chuyenthu>";
                object[] objOb = new object[] { SS};
                try
                {
                    DataTable myKQ = dbsql.Fdt_LKE(objOb, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");
                    // Success is shown only when the first cell of the first result row is "1".
                    // Any other result, and any exception, passes without a message.
                    if (myKQ.Rows[0][0].ToString() == "1")
                    {
                        MessageBox.Show("Cập nhật BC37 thành công!");
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// F1 opens a lookup form chosen by report key: the customer list for bd3_kh and
        /// bd3_doitac, the province list for bd3_tinh. Enter checks the typed code against the
        /// database for those two report keys.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                if (ten_bao_cao == "bd3_kh" || ten_bao_cao == "bd3_doitac")
                {
                    // Ff_MO is checked for null, and a null result creates a new form. Owner is
                    // set to this form before it is shown.
                    BP_MA_CN_KH Afrm = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (Afrm == null) Afrm = new BP_MA_CN_KH();
                    Afrm.Owner = this;
                    Afrm.Show();
                    Afrm.Activate();
                }
                else if (ten_bao_cao == "bd3_tinh")
                {
                    BP_ma_tinh Afrm = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                    if (Afrm == null) Afrm = new BP_ma_tinh();
                    Afrm.Owner = this;
                    Afrm.Show();
                    Afrm.Activate();
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (ten_bao_cao == "bd3_kh")
                {
                    object[] oO_TT = new object[] { ma_kh.Text };
                    DataTable myDT = dbsql.Fdt_LKE(oO_TT, "CPN_MA_KH_TEN");
                    // When the code is not found, a message is shown and focus returns to ma_kh; a
                    // found code needs no further action.
                    if (myDT.Rows.Count == 0)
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
                    // Here the code is passed as a single string rather than as an object array.
                    DataTable myDT_MA_TINH = dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_TINH_MA_BCHINH");
                    if (myDT_MA_TINH.Rows.Count == 0)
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

        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // Mirrors the hidden box into the customer picker on every change, including changes
            // made from code.
            ma_kh.Text = ret_ma_kh.Text;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            chon_bc("E");
        }

        /// <summary>
        /// F1 always opens the customer lookup form, whatever the report key.
        /// </summary>
        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                BP_MA_CN_KH Afrm = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                if (Afrm == null) Afrm = new BP_MA_CN_KH();
                Afrm.Owner = this;
                Afrm.Show();
                Afrm.Activate();
            }
        }

        private void chk_tt_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Replaces whatever was typed with the ma cell of the selected row. When no row is
        /// selected, the access throws, the catch ignores it, and the typed text stays.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            if (ma_kh.Text.Trim() != "")
            {
                try
                {
                    ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same rule as ma_kh_Leave, applied to the partner picker.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            if (ma_dtac.Text.Trim() != "")
            {
                try
                {
                    ma_dtac.Text = ma_dtac.SelectedRow.Cells["ma"].Text;
                }
                catch
                {
                }
            }
        }

        private void loai_dt_ValueChanged(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd Ase_nsd = Cthuvien.se.Fse_KTRA();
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// All event wiring in this class is set up here: Load, the Click handlers of both main
        /// buttons, Info, Save and lbl1, the Leave handlers of the three pickers, noi_den
        /// ValueChanged and ret_ma_kh TextChanged. KeyPreview is on, and the tt_phat and tt_tt
        /// values "0" to "4" defined here are what cod_ct sends.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("chuyen_thu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_so");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_f");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chuyen_thu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_so");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_f");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.btn_excel = new Infragistics.Win.Misc.UltraButton();
            this.ret_tinh = new System.Windows.Forms.TextBox();
            this.ret_ma_kh = new System.Windows.Forms.TextBox();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.tt_ct = new Infragistics.Win.Misc.UltraButton();
            this.gr_bc37 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lbl5 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl4 = new Infragistics.Win.Misc.UltraLabel();
            this.ngay_c = new System.Windows.Forms.MaskedTextBox();
            this.ngay_d = new System.Windows.Forms.MaskedTextBox();
            this.lbl3 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.lbl1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ma_kh = new Cthuvien.DR_nhapW();
            this.ma_dtac = new Cthuvien.DR_nhapW();
            this.lbl13 = new System.Windows.Forms.Label();
            this.noi_den = new Cthuvien.ma();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.chk_tct = new System.Windows.Forms.CheckBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tt_phat = new Cthuvien.DR_nhapE();
            this.tt_tt = new Cthuvien.DR_nhapE();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.dr_mau = new Cthuvien.DR_nhapE();
            this.lbl_mau = new Infragistics.Win.Misc.UltraLabel();
            this.ma_nhan = new Cthuvien.DR_nhapW();
            this.lbl6 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bc37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noi_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tt_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tt_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_mau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nhan)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9});
            this.ultraDataSource1.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // btn_excel
            // 
            this.btn_excel.Location = new System.Drawing.Point(254, 228);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(70, 23);
            this.btn_excel.TabIndex = 10;
            this.btn_excel.Text = "Excel";
            this.btn_excel.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.btn_excel.Visible = false;
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // ret_tinh
            // 
            this.ret_tinh.Location = new System.Drawing.Point(332, 225);
            this.ret_tinh.Name = "ret_tinh";
            this.ret_tinh.Size = new System.Drawing.Size(100, 20);
            this.ret_tinh.TabIndex = 147;
            this.ret_tinh.Visible = false;
            // 
            // ret_ma_kh
            // 
            this.ret_ma_kh.Location = new System.Drawing.Point(332, 251);
            this.ret_ma_kh.Name = "ret_ma_kh";
            this.ret_ma_kh.Size = new System.Drawing.Size(100, 20);
            this.ret_ma_kh.TabIndex = 146;
            this.ret_ma_kh.Visible = false;
            this.ret_ma_kh.TextChanged += new System.EventHandler(this.ret_ma_kh_TextChanged);
            // 
            // ultraButton2
            // 
            this.ultraButton2.Location = new System.Drawing.Point(12, 350);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(64, 23);
            this.ultraButton2.TabIndex = 78;
            this.ultraButton2.Text = "Lưu";
            this.ultraButton2.Visible = false;
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // tt_ct
            // 
            this.tt_ct.Location = new System.Drawing.Point(81, 350);
            this.tt_ct.Name = "tt_ct";
            this.tt_ct.Size = new System.Drawing.Size(48, 23);
            this.tt_ct.TabIndex = 77;
            this.tt_ct.Text = "Thông tin";
            this.tt_ct.Visible = false;
            this.tt_ct.Click += new System.EventHandler(this.tt_ct_Click);
            // 
            // gr_bc37
            // 
            this.gr_bc37.DataSource = this.ultraDataSource1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_bc37.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
            this.gr_bc37.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_bc37.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_bc37.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bc37.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bc37.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.gr_bc37.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bc37.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_bc37.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_bc37.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.gr_bc37.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_bc37.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.gr_bc37.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_bc37.DisplayLayout.Override.CellAppearance = appearance8;
            this.gr_bc37.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bc37.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.gr_bc37.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.gr_bc37.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.gr_bc37.DisplayLayout.Override.RowAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_bc37.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.gr_bc37.Location = new System.Drawing.Point(12, 353);
            this.gr_bc37.Name = "gr_bc37";
            this.gr_bc37.Size = new System.Drawing.Size(207, 83);
            this.gr_bc37.TabIndex = 76;
            this.gr_bc37.Visible = false;
            // 
            // lbl5
            // 
            this.lbl5.Location = new System.Drawing.Point(179, 75);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(83, 23);
            this.lbl5.TabIndex = 74;
            this.lbl5.Text = "Mã đtac";
            // 
            // lbl4
            // 
            this.lbl4.Location = new System.Drawing.Point(7, 74);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(83, 23);
            this.lbl4.TabIndex = 72;
            this.lbl4.Text = "Mã KH";
            // 
            // ngay_c
            // 
            this.ngay_c.Location = new System.Drawing.Point(292, 46);
            this.ngay_c.Mask = "00/00/0000";
            this.ngay_c.Name = "ngay_c";
            this.ngay_c.Size = new System.Drawing.Size(89, 20);
            this.ngay_c.TabIndex = 2;
            this.ngay_c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ngay_c.ValidatingType = typeof(System.DateTime);
            // 
            // ngay_d
            // 
            this.ngay_d.Location = new System.Drawing.Point(56, 46);
            this.ngay_d.Mask = "00/00/0000";
            this.ngay_d.Name = "ngay_d";
            this.ngay_d.Size = new System.Drawing.Size(107, 20);
            this.ngay_d.TabIndex = 1;
            this.ngay_d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ngay_d.ValidatingType = typeof(System.DateTime);
            // 
            // lbl3
            // 
            this.lbl3.Location = new System.Drawing.Point(179, 46);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(72, 23);
            this.lbl3.TabIndex = 67;
            this.lbl3.Text = "Đến ngày";
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(7, 46);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(89, 23);
            this.lbl2.TabIndex = 65;
            this.lbl2.Text = "Từ ngày";
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(177, 228);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(70, 23);
            this.ultraButton1.TabIndex = 9;
            this.ultraButton1.Text = "Xem ";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // lbl1
            // 
            appearance13.TextHAlignAsString = "Center";
            this.lbl1.Appearance = appearance13;
            this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.Location = new System.Drawing.Point(9, 1);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(354, 23);
            this.lbl1.TabIndex = 53;
            this.lbl1.Text = "Xem báo cáo";
            this.lbl1.Click += new System.EventHandler(this.lbl1_Click);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // ma_kh
            // 
            this.ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh.DisplayLayout.Appearance = appearance14;
            this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh.DisplayLayout.Override.CellAppearance = appearance21;
            this.ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance23.TextHAlignAsString = "Left";
            this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance23;
            this.ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh.DisplayLayout.Override.RowAppearance = appearance24;
            this.ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ma_kh.kieu = null;
            this.ma_kh.Location = new System.Drawing.Point(56, 72);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(106, 22);
            this.ma_kh.TabIndex = 3;
            this.ma_kh.ten = "";
            this.ma_kh.Leave += new System.EventHandler(this.ma_kh_Leave);
            // 
            // ma_dtac
            // 
            this.ma_dtac.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_dtac.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_dtac.DisplayLayout.Appearance = appearance26;
            this.ma_dtac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_dtac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.GroupByBox.Appearance = appearance27;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;
            this.ma_dtac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance29.BackColor2 = System.Drawing.SystemColors.Control;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.PromptAppearance = appearance29;
            this.ma_dtac.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_dtac.DisplayLayout.MaxRowScrollRegions = 1;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_dtac.DisplayLayout.Override.ActiveCellAppearance = appearance30;
            appearance31.BackColor = System.Drawing.SystemColors.Highlight;
            appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_dtac.DisplayLayout.Override.ActiveRowAppearance = appearance31;
            this.ma_dtac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_dtac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.CardAreaAppearance = appearance32;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_dtac.DisplayLayout.Override.CellAppearance = appearance33;
            this.ma_dtac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_dtac.DisplayLayout.Override.CellPadding = 0;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.GroupByRowAppearance = appearance34;
            appearance35.TextHAlignAsString = "Left";
            this.ma_dtac.DisplayLayout.Override.HeaderAppearance = appearance35;
            this.ma_dtac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_dtac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            this.ma_dtac.DisplayLayout.Override.RowAppearance = appearance36;
            this.ma_dtac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_dtac.DisplayLayout.Override.TemplateAddRowAppearance = appearance37;
            this.ma_dtac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_dtac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_dtac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_dtac.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ma_dtac.kieu = null;
            this.ma_dtac.Location = new System.Drawing.Point(291, 68);
            this.ma_dtac.Name = "ma_dtac";
            this.ma_dtac.Size = new System.Drawing.Size(206, 22);
            this.ma_dtac.TabIndex = 4;
            this.ma_dtac.ten = "";
            this.ma_dtac.Leave += new System.EventHandler(this.ma_dtac_Leave);
            // 
            // lbl13
            // 
            this.lbl13.AutoSize = true;
            this.lbl13.Location = new System.Drawing.Point(57, 91);
            this.lbl13.Name = "lbl13";
            this.lbl13.Size = new System.Drawing.Size(0, 13);
            this.lbl13.TabIndex = 156;
            // 
            // noi_den
            // 
            appearance38.ForeColor = System.Drawing.Color.MediumBlue;
            appearance38.TextHAlignAsString = "Center";
            this.noi_den.Appearance = appearance38;
            this.noi_den.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.noi_den.f_sht_tkhao = "";
            this.noi_den.f_tkhao = "";
            this.noi_den.gchu = "";
            this.noi_den.kt_loc = "/:";
            this.noi_den.ktra = "";
            this.noi_den.lke = "";
            this.noi_den.Location = new System.Drawing.Point(56, 130);
            this.noi_den.Name = "noi_den";
            this.noi_den.Size = new System.Drawing.Size(106, 21);
            this.noi_den.TabIndex = 5;
            this.noi_den.ten = "";
            this.noi_den.ValueChanged += new System.EventHandler(this.noi_den_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(9, 130);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(83, 23);
            this.ultraLabel1.TabIndex = 169;
            this.ultraLabel1.Text = "Tỉnh";
            // 
            // chk_tct
            // 
            this.chk_tct.AutoSize = true;
            this.chk_tct.Location = new System.Drawing.Point(7, 159);
            this.chk_tct.Name = "chk_tct";
            this.chk_tct.Size = new System.Drawing.Size(116, 17);
            this.chk_tct.TabIndex = 8;
            this.chk_tct.Text = "Xem toàn hệ thống";
            this.chk_tct.UseVisualStyleBackColor = true;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(179, 104);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(83, 23);
            this.ultraLabel2.TabIndex = 171;
            this.ultraLabel2.Text = "Tình trạng phát";
            // 
            // tt_phat
            // 
            this.tt_phat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.tt_phat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "Toàn bộ";
            valueListItem2.DataValue = "1";
            valueListItem2.DisplayText = "Đang tồn kho";
            valueListItem3.DataValue = "2";
            valueListItem3.DisplayText = "Đã giao tuyến phát";
            valueListItem4.DataValue = "3";
            valueListItem4.DisplayText = "Phát thành công";
            valueListItem5.DataValue = "4";
            valueListItem5.DisplayText = "Chuyển hoàn";
            this.tt_phat.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.tt_phat.kieu = null;
            this.tt_phat.Location = new System.Drawing.Point(292, 100);
            this.tt_phat.Name = "tt_phat";
            this.tt_phat.Size = new System.Drawing.Size(205, 25);
            this.tt_phat.TabIndex = 6;
            this.tt_phat.ten = "";
            // 
            // tt_tt
            // 
            this.tt_tt.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.tt_tt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem6.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem6.DataValue = "0";
            valueListItem6.DisplayText = "Toàn bộ";
            valueListItem7.DataValue = "1";
            valueListItem7.DisplayText = "Tuyến phát chưa thanh toán";
            valueListItem8.DataValue = "2";
            valueListItem8.DisplayText = "Tuyến phát đã thanh toán";
            valueListItem9.DataValue = "3";
            valueListItem9.DisplayText = "Chưa thanh toán KH";
            valueListItem10.DataValue = "4";
            valueListItem10.DisplayText = "Đã thanh toán KH";
            this.tt_tt.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10});
            this.tt_tt.kieu = null;
            this.tt_tt.Location = new System.Drawing.Point(292, 134);
            this.tt_tt.Name = "tt_tt";
            this.tt_tt.Size = new System.Drawing.Size(205, 25);
            this.tt_tt.TabIndex = 7;
            this.tt_tt.ten = "";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(179, 134);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(122, 23);
            this.ultraLabel3.TabIndex = 173;
            this.ultraLabel3.Text = "Tình trạng thanh toán";
            // 
            // dr_mau
            // 
            this.dr_mau.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.dr_mau.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem11.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem11.DataValue = "";
            valueListItem11.DisplayText = "Bản kê";
            valueListItem12.DataValue = "1";
            valueListItem12.DisplayText = "Bản kê người nhận, COD";
            valueListItem13.DataValue = "2";
            valueListItem13.DisplayText = "Bản kê quận/huyện";
            this.dr_mau.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem12,
            valueListItem13});
            this.dr_mau.kieu = null;
            this.dr_mau.Location = new System.Drawing.Point(56, 182);
            this.dr_mau.Name = "dr_mau";
            this.dr_mau.Size = new System.Drawing.Size(441, 25);
            this.dr_mau.TabIndex = 174;
            this.dr_mau.ten = "";
            this.dr_mau.Visible = false;
            // 
            // lbl_mau
            // 
            this.lbl_mau.Location = new System.Drawing.Point(9, 189);
            this.lbl_mau.Name = "lbl_mau";
            this.lbl_mau.Size = new System.Drawing.Size(41, 23);
            this.lbl_mau.TabIndex = 175;
            this.lbl_mau.Text = "Mẫu in";
            this.lbl_mau.Visible = false;
            // 
            // ma_nhan
            // 
            this.ma_nhan.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_nhan.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_nhan.DisplayLayout.Appearance = appearance39;
            this.ma_nhan.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_nhan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance40.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance40.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_nhan.DisplayLayout.GroupByBox.Appearance = appearance40;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_nhan.DisplayLayout.GroupByBox.BandLabelAppearance = appearance41;
            this.ma_nhan.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance42.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance42.BackColor2 = System.Drawing.SystemColors.Control;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_nhan.DisplayLayout.GroupByBox.PromptAppearance = appearance42;
            this.ma_nhan.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_nhan.DisplayLayout.MaxRowScrollRegions = 1;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            appearance43.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_nhan.DisplayLayout.Override.ActiveCellAppearance = appearance43;
            appearance44.BackColor = System.Drawing.SystemColors.Highlight;
            appearance44.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_nhan.DisplayLayout.Override.ActiveRowAppearance = appearance44;
            this.ma_nhan.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_nhan.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            this.ma_nhan.DisplayLayout.Override.CardAreaAppearance = appearance45;
            appearance46.BorderColor = System.Drawing.Color.Silver;
            appearance46.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_nhan.DisplayLayout.Override.CellAppearance = appearance46;
            this.ma_nhan.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_nhan.DisplayLayout.Override.CellPadding = 0;
            appearance47.BackColor = System.Drawing.SystemColors.Control;
            appearance47.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance47.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance47.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance47.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_nhan.DisplayLayout.Override.GroupByRowAppearance = appearance47;
            appearance48.TextHAlignAsString = "Left";
            this.ma_nhan.DisplayLayout.Override.HeaderAppearance = appearance48;
            this.ma_nhan.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_nhan.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.BorderColor = System.Drawing.Color.Silver;
            this.ma_nhan.DisplayLayout.Override.RowAppearance = appearance49;
            this.ma_nhan.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance50.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_nhan.DisplayLayout.Override.TemplateAddRowAppearance = appearance50;
            this.ma_nhan.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_nhan.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_nhan.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_nhan.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ma_nhan.kieu = null;
            this.ma_nhan.Location = new System.Drawing.Point(56, 101);
            this.ma_nhan.Name = "ma_nhan";
            this.ma_nhan.Size = new System.Drawing.Size(106, 22);
            this.ma_nhan.TabIndex = 176;
            this.ma_nhan.ten = "";
            this.ma_nhan.Leave += new System.EventHandler(this.ma_nhan_Leave);
            // 
            // lbl6
            // 
            this.lbl6.Location = new System.Drawing.Point(7, 100);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(83, 23);
            this.lbl6.TabIndex = 177;
            this.lbl6.Text = "Nv nhận";
            // 
            // xem_bao_cao_cod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 285);
            this.Controls.Add(this.ma_nhan);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.dr_mau);
            this.Controls.Add(this.lbl_mau);
            this.Controls.Add(this.ngay_c);
            this.Controls.Add(this.tt_tt);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.tt_phat);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.chk_tct);
            this.Controls.Add(this.noi_den);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.lbl13);
            this.Controls.Add(this.ma_dtac);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.ngay_d);
            this.Controls.Add(this.btn_excel);
            this.Controls.Add(this.ret_tinh);
            this.Controls.Add(this.ret_ma_kh);
            this.Controls.Add(this.ultraButton2);
            this.Controls.Add(this.tt_ct);
            this.Controls.Add(this.gr_bc37);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.lbl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "xem_bao_cao_cod";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xem_bao_cao";
            this.Load += new System.EventHandler(this.xem_bao_cao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bc37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noi_den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tt_phat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tt_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_mau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nhan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
