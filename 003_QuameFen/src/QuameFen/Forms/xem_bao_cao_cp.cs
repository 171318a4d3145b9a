/*
 * Hosts a report-selection window: the caller sets a report key, label texts, dates and visibility
 * flags through properties, and the Load handler uses them to decide which inputs and buttons
 * appear and to fill the date range. The Xem and Excel buttons both go through chon_bc, which
 * switches on the report key and calls one builder per report, passing an empty print kind or "E".
 * Each builder with a body calls a stored procedure through dbsql, with date texts passed through
 * chuyen.CNG_SO. It then adds a one-row header table named "CH" holding the period and the session
 * unit, looks up a template name under a fixed key in PBP_KIEU_BC, and either fills an Excel
 * template through c_excelmau or opens a BC_KT viewer on a .rpt file. A separate BC37 path loads a
 * grid from one procedure and saves its rows back to another as an XML string.
 */
using Cthuvien;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Security;
using System.Windows.Forms;

namespace QuameFen.Forms
{
    public class xem_bao_cao_cp : fnhap
    {
        /// <summary>
        /// Backing text for the lable1 to lable5 properties; the Load handler copies m_lbl1, m_lbl2
        /// and m_lbl3 onto lbl1, lbl2 and lbl3.
        /// </summary>
        private string m_lbl1;
        private string m_lbl2;
        private string m_lbl3;
        private string m_lbl4;
        private string m_lbl5;
        /// <summary>
        /// Caller-supplied date texts. Load writes them into the date boxes, but its final two
        /// statements then put the current-month range in both boxes in their place.
        /// </summary>
        private string m_ngay_d;
        private string m_ngay_c;
        private string m_chk1;
        /// <summary>
        /// Report key. It picks the buttons shown on Load and the builder that chon_bc calls,
        /// matched with exact, case-sensitive string equality, so "bc37" would not match "BC37".
        /// </summary>
        private string m_ten_bao_cao;
        /// <summary>
        /// Visibility flags. On Load, m_visible1 drives the from-date label and box, m_visible2 the
        /// to-date pair and m_visible7 lbl7; the defaults show both date pairs and hide lbl7.
        /// </summary>
        private bool m_visible1 = true;
        private bool m_visible2 = true;
        private bool m_visible3 = false;
        private bool m_visible4 = true;
        private bool m_visible5 = false;
        private bool m_visible6 = false;
        private bool m_visible7 = false;
        private bool m_visible8 = false;
        private bool m_visible9 = false;
        private bool m_visible10 = false;
        private bool m_visible11 = false;
        private bool m_visible12 = false;
        private bool m_visible13 = false;
        private bool m_visible14 = false;

        private UltraLabel lbl1;
        private UltraButton ultraButton1;
        private UltraLabel lbl2;
        private UltraLabel lbl3;
        /// <summary>
        /// Masked date boxes with mask "00/00/0000". Their raw text is printed into each header
        /// table, and the same text goes through chuyen.CNG_SO before being sent to a procedure.
        /// </summary>
        private MaskedTextBox ngay_d;
        private MaskedTextBox ngay_c;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        /// <summary>
        /// BC37 grid, bound at design time to ultraDataSource1 and rebound to a DataTable by
        /// Xem_tt_ct; the save handler reads its cells by position, not by name.
        /// </summary>
        private UltraGrid gr_bc37;
        private UltraButton tt_ct;
        private UltraButton ultraButton2;
        private TextBox ret_ma_kh;
        private TextBox ret_tinh;
        private UltraButton btn_excel;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Label lbl13;
        private Label label1;
        private UltraLabel lbl7;
        private UltraLabel lbl8;
        /// <summary>
        /// nhom_chi is a drop-down whose items carry data values "0" to "3". The cost builders read
        /// its Value, while the settlement and stock builders read its Text; ma_dt's Text goes to
        /// the cost procedures as their last parameter.
        /// </summary>
        private DR_nhapE nhom_chi;
        private DR_nhapW ma_dt;

        /// <summary>
        /// These public properties read and write the m_ fields directly. Set them before the form
        /// is shown, because Load reads them once and later changes never reach the controls.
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

        /// <summary>
        /// Designer container. It owns ultraDataSource1 and ultraToolTipManager1, and Dispose
        /// releases it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent creates every control and attaches the Load handler, so nothing in
        /// this class touches a control before this call finishes.
        /// </summary>
        public xem_bao_cao_cp()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Load handler. It pushes the caller's property values onto the controls, shows the
        /// buttons the report key needs, prepares lookup tables from session data, and finally sets
        /// the default date range.
        /// </summary>
        private void xem_bao_cao_cp_Load(object sender, EventArgs e)
        {
            this.lbl1.Text = this.m_lbl1;
            this.lbl2.Text = this.m_lbl2;
            this.lbl3.Text = this.m_lbl3;
            this.lbl2.Visible = this.m_visible1;
            this.ngay_d.Visible = this.m_visible1;
            this.ngay_d.Text = this.m_ngay_d;
            this.lbl3.Visible = this.m_visible2;
            this.ngay_c.Visible = this.m_visible2;
            this.ngay_c.Text = this.m_ngay_c;
            // Excel starts hidden on every load; only the report keys tested below turn it back
            // on, so any other key leaves the user with the Xem button alone.
            this.btn_excel.Visible = false;
            this.lbl7.Visible = this.m_visible7;
            // Session user record; its ma_dvi (unit code) selects the unit-specific branches below
            // and in chon_bc.
            se.se_nsd se_nsd_0 = se.Fse_KTRA();

            // Only the BC37 key shows the grid together with its Thông tin (load) and Lưu (save)
            // buttons.
            if (this.m_ten_bao_cao == "BC37")
            {
                this.gr_bc37.Visible = true;
                this.tt_ct.Visible = true;
                this.ultraButton2.Visible = true;
            }

            if (this.m_ten_bao_cao == "doanh_thu")
                this.btn_excel.Visible = true;

            if (this.m_ten_bao_cao == "cong_no_dtac")
                this.btn_excel.Visible = true;

            if (this.m_ten_bao_cao == "cn_kh_ct")
                this.btn_excel.Visible = true;

            if (this.m_ten_bao_cao == "cong_no_th")
                this.btn_excel.Visible = true;

            if (this.m_ten_bao_cao == "tien_do_bao_phat_dtac_ct")
                this.btn_excel.Visible = true;

            if (this.m_ten_bao_cao == "bd3_tinh")
                this.btn_excel.Visible = true;

            if (this.m_ten_bao_cao == "tt_ct_ngay")
                this.btn_excel.Visible = true;

            if (this.m_ten_bao_cao == "tt_th_ngay")
                this.btn_excel.Visible = true;

            if (this.m_ten_bao_cao == "bd3_gchu")
                this.btn_excel.Visible = true;

            if (this.m_ten_bao_cao == "bk_cl_ngay")
                this.btn_excel.Visible = true;

            if (this.m_ten_bao_cao == "cn_th_bill")
                this.btn_excel.Visible = true;

            if (this.m_ten_bao_cao == "tien_do_bao_phat")
                this.btn_excel.Visible = true;

            if (this.m_ten_bao_cao == "dt_nvkd_ct")
                this.btn_excel.Visible = true;

            // For bd3_doitac, the Excel button appears only when the session unit is one of the
            // eight codes listed; any other unit sees only Xem for this report.
            if (this.m_ten_bao_cao == "bd3_doitac" &&
                (se_nsd_0.ma_dvi == "560" || se_nsd_0.ma_dvi == "200" || se_nsd_0.ma_dvi == "141" ||
                 se_nsd_0.ma_dvi == "230" || se_nsd_0.ma_dvi == "520" || se_nsd_0.ma_dvi == "210" ||
                 se_nsd_0.ma_dvi == "250" || se_nsd_0.ma_dvi == "251"))
                this.btn_excel.Visible = true;

            if (this.m_ten_bao_cao == "BKE_CP_CT")
                this.btn_excel.Visible = true;

            if (this.m_ten_bao_cao == "BKE_CP_TH")
                this.btn_excel.Visible = true;

            // Works on a Copy of the session customer table, so the row and column changes made
            // below leave se.b_dt_ma_kh itself as it was.
            DataTable dataTable_0 = se.b_dt_ma_kh.Copy();

            // Both branches make the same P_BO_HANG call on column loai with value "1" and drop
            // almost the same columns. They differ in one point: unit 370 keeps ten_tat, drops ten
            // and passes ma with ten_tat to P_DOI_VTRI, while every other unit keeps ten, drops
            // ten_tat and passes ma with ten.
            if (se_nsd_0.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref dataTable_0, "loai", (object)"1");
                bang.P_BO_COT(ref dataTable_0, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct",
                    "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng",
                    "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });

                bang.P_DOI_VTRI(ref dataTable_0, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref dataTable_0, "loai", (object)"1");
                bang.P_BO_COT(ref dataTable_0, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct",
                    "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng",
                    "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });

                bang.P_DOI_VTRI(ref dataTable_0, "ma", "ten");
            }

            // Unlike dataTable_0, this table is not passed through Copy before P_DOI_VTRI receives
            // it by ref.
            DataTable dataTable_1 = se.b_dt_cbo;
            bang.P_DOI_VTRI(ref dataTable_1, "ma", "ten");
            // Builds a two-column ma/ten option table that starts with two rows, ma "" and ma "1",
            // with ten unset. The unit and report checks below fill the ten texts and for some
            // units add a third row.
            DataTable dataTable_2 = new DataTable();
            dataTable_2.Columns.Add("ma", typeof(string));
            dataTable_2.Columns.Add("ten", typeof(string));
            dataTable_2.Rows.Add();
            dataTable_2.Rows[0]["ma"] = (object)"";
            dataTable_2.Rows.Add();
            dataTable_2.Rows[1]["ma"] = (object)"1";

            // The single & on bools evaluates both sides and gives the same true/false as &&. The
            // blocks run in order, so when two of them match the same unit and report, the later
            // block's texts remain.
            if (se_nsd_0.ma_dvi == "141" & this.m_ten_bao_cao == "cong_no")
            {
                dataTable_2.Rows[0]["ten"] = (object)"Bảng kê";
                dataTable_2.Rows[1]["ten"] = (object)"Bảng kê người nhận, COD";
                dataTable_2.Rows.Add();
                dataTable_2.Rows[1]["ma"] = (object)"2";
                dataTable_2.Rows[2]["ten"] = (object)"Bảng kê quận/huyện";
            }

            // For bd3_doitac, units 141, 230 and 560 get their own pair of labels; the cong_no
            // blocks that follow do not fire for that report key.
            if ((se_nsd_0.ma_dvi == "141" || se_nsd_0.ma_dvi == "230" || se_nsd_0.ma_dvi == "560") & this.m_ten_bao_cao == "bd3_doitac")
            {
                dataTable_2.Rows[0]["ten"] = (object)"Bảng kê";
                dataTable_2.Rows[1]["ten"] = (object)"Bảng kê địa chỉ ";
            }

            if (se_nsd_0.ma_dvi == "231" & this.m_ten_bao_cao == "cong_no")
            {
                dataTable_2.Rows[0]["ten"] = (object)"Bảng kê Northwind";
                dataTable_2.Rows[1]["ten"] = (object)"Bảng kê Contoso";
            }

            // Unit 250 with cong_no gets three entries, the third row added after the first two
            // exist.
            if (se_nsd_0.ma_dvi == "250" & this.m_ten_bao_cao == "cong_no")
            {
                dataTable_2.Rows[0]["ten"] = (object)"Bảng kê";
                dataTable_2.Rows[1]["ten"] = (object)"Bảng kê quốc tế";
                dataTable_2.Rows.Add();
                dataTable_2.Rows[1]["ma"] = (object)"2";
                dataTable_2.Rows[2]["ten"] = (object)"Bảng kê rút gọn";
            }

            if (se_nsd_0.ma_dvi == "230" & this.m_ten_bao_cao == "cong_no")
            {
                dataTable_2.Rows[0]["ten"] = (object)"Bảng kê rút gọn";
                dataTable_2.Rows[1]["ten"] = (object)"Bảng kê người nhận, địa chỉ";
            }

            if (se_nsd_0.ma_dvi == "101" & this.m_ten_bao_cao == "cong_no")
            {
                dataTable_2.Rows[0]["ten"] = (object)"Bảng kê Fabrikam";
                dataTable_2.Rows[1]["ten"] = (object)"Bảng kê Tailspin";
            }

            if (se_nsd_0.ma_dvi == "141" & this.m_ten_bao_cao == "cong_no")
            {
                dataTable_2.Rows[0]["ten"] = (object)"Bảng kê";
                dataTable_2.Rows[1]["ten"] = (object)"Bảng kê người nhận, COD";
                dataTable_2.Rows.Add();
                dataTable_2.Rows[1]["ma"] = (object)"2";
                dataTable_2.Rows[2]["ten"] = (object)"Bảng kê quận/huyện";
            }

            if (se_nsd_0.ma_dvi == "560" & this.m_ten_bao_cao == "cong_no")
            {
                dataTable_2.Rows[0]["ten"] = (object)"Bảng kê ";
                dataTable_2.Rows[1]["ten"] = (object)"Bảng kê chiết khấu";
            }

            // Default range is the first of the current month through today. When today is the
            // 15th of month 03, the boxes read 01/03/yyyy and 15/03/yyyy. The "/" in these custom
            // formats is the current culture's date separator, and so is the "/" in the masks.
            this.ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
            this.ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Dispatches on the report key. b_kieu_in is "" from Xem and "E" from Excel; some builders
        /// take no print kind at all, and several keys always receive a fixed "E", so for those
        /// keys both buttons run the same code.
        /// </summary>
        private void chon_bc(string b_kieu_in)
        {
            se.se_nsd se_nsd_0 = se.Fse_KTRA();
            // A key that matches no case falls through and nothing happens, with no message to the
            // user.
            switch (this.m_ten_bao_cao)
            {
                case "BC31":
                    this.BC_31();
                    break;
                case "BC37":
                    this.BC_37();
                    break;
                case "BC28":
                    this.BC_28();
                    break;
                case "BC29":
                    this.BC_29();
                    break;
                case "BC29gui":
                    this.BC_29_gui();
                    break;
                case "BC30":
                    this.BC_30();
                    break;
                case "doanh_thu":
                    this.doanh_thu(b_kieu_in);
                    break;
                case "kqkd_ct":
                    this.kqkd_ct(b_kieu_in);
                    break;
                case "cong_no":
                    this.cong_no(b_kieu_in);
                    break;
                case "cong_no_dtac":
                    this.cong_no_dtac(b_kieu_in);
                    break;
                case "doanh_thu_th":
                    this.doanh_thu_th();
                    break;
                case "doanh_thu_th_cd":
                    this.doanh_thu_th_cd();
                    break;
                case "cong_no_th":
                    this.cong_no_th(b_kieu_in);
                    break;
                // bd3_tinh does work only for unit 370; for any other unit the case ends without a
                // call.
                case "bd3_tinh":
                    if (se_nsd_0.ma_dvi == "370")
                        this.bd3_tinh_hk(b_kieu_in);
                    break;
                case "bd3_kh":
                    this.bd3_kh();
                    break;
                // The column-count argument is 1 for units 200, 210, 251, 250, 141, 230 and 560,
                // and 2 for every other unit. For example, "560" reaches the third test and passes
                // 1, while "370" fails all three tests and passes 2.
                case "bd3_doitac":
                    if (se_nsd_0.ma_dvi == "200" || se_nsd_0.ma_dvi == "210" ||
                        se_nsd_0.ma_dvi == "251" || se_nsd_0.ma_dvi == "250")
                    {
                        this.bd3_doitac(b_kieu_in, 1);
                    }
                    else
                    {
                        if (se_nsd_0.ma_dvi == "141" || se_nsd_0.ma_dvi == "230")
                        {
                            this.bd3_doitac(b_kieu_in, 1);
                        }
                        else
                        {
                            if (se_nsd_0.ma_dvi == "560")
                            {
                                this.bd3_doitac(b_kieu_in, 1);
                            }
                            else
                            {
                                this.bd3_doitac(b_kieu_in, 2);
                            }
                        }
                    }
                    break;
                case "bd3_gchu":
                    this.bd3_ghichu(b_kieu_in);
                    break;
                case "tien_do_bao_phat":
                    this.tien_do_bao_phat(b_kieu_in);
                    break;
                case "tien_do_tong_hop_tinh":
                    this.tien_do_bao_phat_th();
                    break;
                case "tien_do_tong_hop_kh":
                    this.tien_do_bao_phat_kh();
                    break;
                case "tien_do_tong_hop_dtac":
                    this.tien_do_bao_phat_dtac();
                    break;
                case "tien_do_bao_phat_khct":
                    this.tien_do_bao_phat_khct();
                    break;
                case "tien_do_bao_phat_dtac_ct":
                    this.tien_do_bao_phat_dtac_ct(b_kieu_in);
                    break;
                case "dt_nvkd":
                    this.doanh_thu_nvkd_th();
                    break;
                // ck_kh_th runs the same builder as dt_nvkd, not the ck_kh_th method.
                case "ck_kh_th":
                    this.doanh_thu_nvkd_th();
                    break;
                case "dt_nvkd_ct":
                    this.doanh_thu_nvkd_ct(b_kieu_in);
                    break;
                case "cn_kh_th":
                    this.cn_kh_th();
                    break;
                case "cn_kh_ct":
                    this.cn_kh_ct(b_kieu_in);
                    break;
                case "cn_nb_th":
                    this.cn_nb_th();
                    break;
                case "dt_nv_th":
                    this.dt_nv_th();
                    break;
                case "tt_ct_ngay":
                    this.tt_ct_ngay(b_kieu_in);
                    break;
                case "tt_th_ngay":
                    this.tt_th_ngay(b_kieu_in);
                    break;
                case "bk_cl_ngay":
                    this.bk_cl_ngay(b_kieu_in);
                    break;
                case "cn_th_bill":
                    this.cn_th_bill(b_kieu_in);
                    break;
                // doanh_thu_cod and chi_phi_th both run cod_ct with "E", so either key takes
                // cod_ct's Excel path from both buttons.
                case "doanh_thu_cod":
                    this.cod_ct("E");
                    break;
                case "chi_phi_th":
                    this.cod_ct("E");
                    break;
                // The four settlement and stock keys pass "E", but those builders never read it
                // and always open the viewer.
                case "BC_HD_QTOAN":
                    this.BC_HD_QTOAN("E");
                    break;
                case "BC_HD_QTOAN_KH":
                    this.BC_HD_QTOAN_KH("E");
                    break;
                case "BC_HD_TON":
                    this.BC_HD_TON("E");
                    break;
                case "BC_HD_TON_CT":
                    this.BC_HD_TON_CT("E");
                    break;
                // The cost statements pass a fixed "E", so Xem as well as Excel produces the Excel
                // file for them; their viewer branch is reached only by a direct call with another
                // value.
                case "BKE_CP_CT":
                    this.BKE_CP_CT("E");
                    break;
                case "BKE_CP_TH":
                    this.BKE_CP_TH("E");
                    break;
            }
        }

        /// <summary>
        /// Xem passes an empty print kind, which selects the viewer branch in builders that check
        /// for "E".
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            this.chon_bc("");
        }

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

        /// <summary>
        /// Detailed cost statement. It sends from-date, to-date, expense group and partner code to
        /// CPN_BC_CP_CT, packs the result and a header into a DataSet, then either fills the Excel
        /// template or opens the report viewer.
        /// </summary>
        private void BKE_CP_CT(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dataTable1 = new DataTable();
            DataTable new_ = new DataTable();
            DataTable dataTable2 = new DataTable();
            string text = this.ma_dt.Text;
            string ma_trung_tam = "";

            try
            {
                // When the drop-down has no value, Value is null and ToString throws; the empty
                // catch then leaves ma_trung_tam as "".
                ma_trung_tam = this.nhom_chi.Value.ToString();
            }
            catch
            {
            }

            // Item "0" (Toàn bộ) sends the same empty string as no selection at all.
            if (ma_trung_tam == "0") ma_trung_tam = "";

            // Parameter order: from-date, to-date, expense group and partner code, with both dates
            // passed through chuyen.CNG_SO.
            object[] obj = new object[4]
            {
                chuyen.CNG_SO(this.ngay_d.Text),
                chuyen.CNG_SO(this.ngay_c.Text),
                ma_trung_tam,
                text
            };

            try
            {
                dataTable1 = dbsql.Fdt_LKE(obj, "CPN_BC_CP_CT");
                // An empty result shows the no-data message and returns before any DataSet, header
                // or template work is done.
                if (dataTable1.Rows.Count == 0)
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

            // Only the Excel path adds a copy renamed "BK"; the viewer path adds the fetched table
            // under whatever name Fdt_LKE gave it.
            if (b_kieu == "E")
            {
                new_ = dataTable1.Copy();
                new_.TableName = "BK";
                ds.Tables.Add(new_);
            }
            else
                ds.Tables.Add(dataTable1);

            // One-row header table "CH". ngay_bc joins the two raw date texts with a hyphen, so
            // texts A and B give "A-B"; the unit name and address come from the session.
            dataTable2 = new DataTable();
            dataTable2.TableName = "CH";
            dataTable2.Columns.Add("ngay_d", typeof(string));
            dataTable2.Columns.Add("ngay_c", typeof(string));
            dataTable2.Columns.Add("ngay_bc", typeof(string));
            dataTable2.Columns.Add("ten_dvi", typeof(string));
            dataTable2.Columns.Add("dchi_dvi", typeof(string));
            dataTable2.Rows.Add();
            dataTable2.Rows[0][0] = (object)this.ngay_d.Text;
            dataTable2.Rows[0][1] = (object)this.ngay_c.Text;
            dataTable2.Rows[0][2] = (object)(this.ngay_d.Text + "-" + this.ngay_c.Text);
            se.se_nsd se_nsd_0 = se.Fse_KTRA();
            dataTable2.Rows[0][3] = (object)se_nsd_0.ten_dvi;
            dataTable2.Rows[0][4] = (object)se_nsd_0.dchi_dvi;
            ds.Tables.Add(dataTable2);
            string path2 = "CP_CT";

            // The PBP_KIEU_BC lookup may replace the default template name. Any exception, such as
            // an empty result or a missing ten_bc column, keeps "CP_CT".
            try
            {
                DataTable dataTable3 = dbsql.Fdt_LKE((object)"CP_CT", "PBP_KIEU_BC");
                path2 = dataTable3.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }

            string b_file = "";
            if (b_kieu == "E")
            {
                try
                {
                    // Both parse calls share one try, so if ten_db fails to parse, ten_dbo is
                    // never parsed and both values stay 0. float.Parse follows the current
                    // culture.
                    float result = 0.0f;
                    float db = 0f;
                    try
                    {
                        result = float.Parse(se_nsd_0.ten_db);
                        db = float.Parse(se_nsd_0.ten_dbo);
                    }
                    catch
                    {
                    }

                    // Fills the template path2 + ".xml" into the "output/" folder; b_file is
                    // passed by ref so the callee can set the output file name. Errors from this
                    // step appear only as a message.
                    c_excelmau.InputExcel(ds, path2 + ".xml", "output/", ref b_file, se_nsd_0.ten_sv, result, db, 0.0f, 0.0f);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The viewer gets the DataSet and path2 + ".rpt" and is shown without blocking, so
                // this form stays usable.
                new BC_KT(ds, path2 + ".rpt", "").Show();
            }
        }

        /// <summary>
        /// Summary cost statement. It follows the same steps as BKE_CP_CT with the same four
        /// parameters, but calls CPN_BC_CP_TH and uses the template key and default name "CP_TH".
        /// </summary>
        private void BKE_CP_TH(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dataTable1 = new DataTable();
            DataTable new_ = new DataTable();
            DataTable dataTable2 = new DataTable();
            string text = this.ma_dt.Text;
            string ma_trung_tam = "";

            try
            {
                // A null Value throws here and the empty catch leaves the group as "", as in
                // BKE_CP_CT.
                ma_trung_tam = this.nhom_chi.Value.ToString();
            }
            catch
            {
            }

            if (ma_trung_tam == "0") ma_trung_tam = "";

            object[] obj = new object[4]
            {
                chuyen.CNG_SO(this.ngay_d.Text),
                chuyen.CNG_SO(this.ngay_c.Text),
                ma_trung_tam,
                text
            };

            try
            {
                // Zero rows or a thrown error both end the method after a message.
                dataTable1 = dbsql.Fdt_LKE(obj, "CPN_BC_CP_TH");
                if (dataTable1.Rows.Count == 0)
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
                new_ = dataTable1.Copy();
                new_.TableName = "BK";
                ds.Tables.Add(new_);
            }
            else
                ds.Tables.Add(dataTable1);

            dataTable2 = new DataTable();
            dataTable2.TableName = "CH";
            dataTable2.Columns.Add("ngay_d", typeof(string));
            dataTable2.Columns.Add("ngay_c", typeof(string));
            dataTable2.Columns.Add("ngay_bc", typeof(string));
            dataTable2.Columns.Add("ten_dvi", typeof(string));
            dataTable2.Columns.Add("dchi_dvi", typeof(string));
            dataTable2.Rows.Add();
            dataTable2.Rows[0][0] = (object)this.ngay_d.Text;
            dataTable2.Rows[0][1] = (object)this.ngay_c.Text;
            dataTable2.Rows[0][2] = (object)(this.ngay_d.Text + "-" + this.ngay_c.Text);
            se.se_nsd se_nsd_0 = se.Fse_KTRA();
            dataTable2.Rows[0][3] = (object)se_nsd_0.ten_dvi;
            dataTable2.Rows[0][4] = (object)se_nsd_0.dchi_dvi;
            ds.Tables.Add(dataTable2);
            string path2 = "CP_TH";

            try
            {
                // A failed lookup keeps the default "CP_TH".
                DataTable dataTable3 = dbsql.Fdt_LKE((object)"CP_TH", "PBP_KIEU_BC");
                path2 = dataTable3.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }

            string b_file = "";
            if (b_kieu == "E")
            {
                try
                {
                    float result = 0.0f;
                    float db = 0f;
                    try
                    {
                        // If ten_db fails to parse, ten_dbo is skipped and both stay 0.
                        result = float.Parse(se_nsd_0.ten_db);
                        db = float.Parse(se_nsd_0.ten_dbo);
                    }
                    catch
                    {
                    }

                    c_excelmau.InputExcel(ds, path2 + ".xml", "output/", ref b_file, se_nsd_0.ten_sv, result, db, 0.0f, 0.0f);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                new BC_KT(ds, path2 + ".rpt", "").Show();
            }
        }

        /// <summary>
        /// COD detail report. Only the two dates filter it: the unit, parent unit and customer
        /// parameters are always empty strings, because no control on this form feeds them.
        /// </summary>
        private void cod_ct(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dataTable1 = new DataTable();
            DataTable new_ = new DataTable();
            DataTable dataTable2 = new DataTable();
            string ma_dvi_cha = "";
            string ma_dvi = "";
            string ma_kh = "";

            // Parameter order: from-date, to-date, parent unit, unit and customer.
            object[] obj = new object[5]
            {
                chuyen.CNG_SO(this.ngay_d.Text),
                chuyen.CNG_SO(this.ngay_c.Text),
                ma_dvi_cha,
                ma_dvi,
                ma_kh
            };

            try
            {
                dataTable1 = dbsql.Fdt_LKE(obj, "CPN_BC_COD_CT");
                if (dataTable1.Rows.Count == 0)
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

            // The Excel copy renumbers the STT column from 1, so a three-row result gets 1, 2 and
            // 3. This requires the result to contain a column named STT, and the assignment sits
            // outside any try.
            if (b_kieu == "E")
            {
                new_ = dataTable1.Copy();
                new_.TableName = "BK";
                for (int index = 0; index < new_.Rows.Count; ++index)
                    new_.Rows[index]["STT"] = (object)(index + 1);
                ds.Tables.Add(new_);
            }
            else
                ds.Tables.Add(dataTable1);

            dataTable2 = new DataTable();
            dataTable2.TableName = "CH";
            dataTable2.Columns.Add("ngay_d", typeof(string));
            dataTable2.Columns.Add("ngay_c", typeof(string));
            dataTable2.Columns.Add("ngay_bc", typeof(string));
            dataTable2.Columns.Add("ten_dvi", typeof(string));
            dataTable2.Columns.Add("dchi_dvi", typeof(string));
            dataTable2.Rows.Add();
            dataTable2.Rows[0][0] = (object)this.ngay_d.Text;
            dataTable2.Rows[0][1] = (object)this.ngay_c.Text;
            dataTable2.Rows[0][2] = (object)(this.ngay_d.Text + "-" + this.ngay_c.Text);
            se.se_nsd se_nsd_0 = se.Fse_KTRA();
            dataTable2.Rows[0][3] = (object)se_nsd_0.ten_dvi;
            dataTable2.Rows[0][4] = (object)se_nsd_0.dchi_dvi;
            ds.Tables.Add(dataTable2);
            // Default template name; a row from PBP_KIEU_BC under the same key replaces it.
            string path2 = "DT_COD_CT";

            try
            {
                DataTable dataTable3 = dbsql.Fdt_LKE((object)"DT_COD_CT", "PBP_KIEU_BC");
                path2 = dataTable3.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }

            string b_file = "";
            if (b_kieu == "E")
            {
                try
                {
                    float result = 0.0f;
                    float db = 0f;
                    // Both floats stay 0 when ten_db does not parse.
                    try
                    {
                        result = float.Parse(se_nsd_0.ten_db);
                        db = float.Parse(se_nsd_0.ten_dbo);
                    }
                    catch
                    {
                    }

                    c_excelmau.InputExcel(ds, path2 + ".xml", "output/", ref b_file, se_nsd_0.ten_sv, result, db, 0.0f, 0.0f);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                new BC_KT(ds, path2 + ".rpt", "").Show();
            }
        }

        /// <summary>
        /// Settlement report. It sends the two dates, an empty string and "AC" to BC_HD_QTOAN, adds
        /// a copy of the result plus the usual "CH" header, and always opens the viewer; b_kieu has
        /// no effect on the output.
        /// </summary>
        private void BC_HD_QTOAN(string b_kieu)
        {
            DataSet dataSet = new DataSet();
            DataTable dataTable1 = new DataTable();
            DataTable new_ = new DataTable();
            DataTable dataTable2 = new DataTable();
            string empty1 = string.Empty;
            string empty2 = string.Empty;
            string empty3 = string.Empty;

            object[] obj = new object[4]
            {
                chuyen.CNG_SO(this.ngay_d.Text),
                chuyen.CNG_SO(this.ngay_c.Text),
                "",
                "AC"
            };

            try
            {
                dataTable1 = dbsql.Fdt_LKE(obj, "BC_HD_QTOAN");
                if (dataTable1.Rows.Count == 0)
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

            // The copy keeps the fetched table's name, since only the cost and COD builders rename
            // to "BK".
            dataSet.Tables.Add(dataTable1.Copy());
            dataTable2 = new DataTable();
            dataTable2.TableName = "CH";
            dataTable2.Columns.Add("ngay_d", typeof(string));
            dataTable2.Columns.Add("ngay_c", typeof(string));
            dataTable2.Columns.Add("ngay_bc", typeof(string));
            dataTable2.Columns.Add("ten_dvi", typeof(string));
            dataTable2.Columns.Add("dchi_dvi", typeof(string));
            dataTable2.Rows.Add();
            dataTable2.Rows[0][0] = (object)this.ngay_d.Text;
            dataTable2.Rows[0][1] = (object)this.ngay_c.Text;
            dataTable2.Rows[0][2] = (object)(this.ngay_d.Text + "-" + this.ngay_c.Text);
            se.se_nsd se_nsd_0 = se.Fse_KTRA();
            dataTable2.Rows[0][3] = (object)se_nsd_0.ten_dvi;
            dataTable2.Rows[0][4] = (object)se_nsd_0.dchi_dvi;
            dataSet.Tables.Add(dataTable2);
            string path2 = "r_hd_qtoan_cn";

            try
            {
                // Shares the key r_hd_qtoan_cn with BC_HD_QTOAN_KH, so one PBP_KIEU_BC row
                // controls the template for both.
                DataTable dataTable3 = dbsql.Fdt_LKE((object)"r_hd_qtoan_cn", "PBP_KIEU_BC");
                path2 = dataTable3.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }

            new BC_KT(dataSet, path2 + ".rpt", "").Show();
        }

        /// <summary>
        /// Settlement report by group. It calls BC_HD_QTOAN_BP with the dates, an empty string, the
        /// drop-down's Text, "E" and "AC", then builds the same header and viewer output as
        /// BC_HD_QTOAN.
        /// </summary>
        private void BC_HD_QTOAN_KH(string b_kieu)
        {
            DataSet dataSet = new DataSet();
            DataTable dataTable1 = new DataTable();
            DataTable new_ = new DataTable();
            DataTable dataTable2 = new DataTable();
            string empty1 = string.Empty;
            // Reads Text rather than Value, unlike the cost builders, and applies no "0"-to-empty
            // mapping.
            string text = this.nhom_chi.Text;
            string empty2 = string.Empty;
            string empty3 = string.Empty;

            // Parameter order: from-date, to-date, empty, group text, "E", "AC".
            object[] obj = new object[6]
            {
                chuyen.CNG_SO(this.ngay_d.Text),
                chuyen.CNG_SO(this.ngay_c.Text),
                empty2,
                text,
                "E",
                "AC"
            };

            try
            {
                dataTable1 = dbsql.Fdt_LKE(obj, "BC_HD_QTOAN_BP");
                if (dataTable1.Rows.Count == 0)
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

            dataSet.Tables.Add(dataTable1.Copy());
            dataTable2 = new DataTable();
            dataTable2.TableName = "CH";
            dataTable2.Columns.Add("ngay_d", typeof(string));
            dataTable2.Columns.Add("ngay_c", typeof(string));
            dataTable2.Columns.Add("ngay_bc", typeof(string));
            dataTable2.Columns.Add("ten_dvi", typeof(string));
            dataTable2.Columns.Add("dchi_dvi", typeof(string));
            dataTable2.Rows.Add();
            dataTable2.Rows[0][0] = (object)this.ngay_d.Text;
            dataTable2.Rows[0][1] = (object)this.ngay_c.Text;
            dataTable2.Rows[0][2] = (object)(this.ngay_d.Text + "-" + this.ngay_c.Text);
            se.se_nsd se_nsd_0 = se.Fse_KTRA();
            dataTable2.Rows[0][3] = (object)se_nsd_0.ten_dvi;
            dataTable2.Rows[0][4] = (object)se_nsd_0.dchi_dvi;
            dataSet.Tables.Add(dataTable2);
            string path2 = "r_hd_qtoan_cn";

            try
            {
                DataTable dataTable3 = dbsql.Fdt_LKE((object)"r_hd_qtoan_cn", "PBP_KIEU_BC");
                path2 = dataTable3.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }

            new BC_KT(dataSet, path2 + ".rpt", "").Show();
        }

        /// <summary>
        /// Stock report as of the to-date. Fds_LKE returns a DataSet: table 0 is the report body
        /// and must have rows, and the first cell of table 1 supplies the unit name for the header.
        /// </summary>
        private void BC_HD_TON(string b_kieu)
        {
            DataSet dataSet = new DataSet();
            DataSet dataSet2 = new DataSet();
            DataTable dataTable1 = new DataTable();
            DataTable new_ = new DataTable();
            DataTable new2 = new DataTable();
            string empty1 = string.Empty;
            string empty2 = string.Empty;
            string empty3 = string.Empty;
            string empty4 = string.Empty;

            // Only the to-date is sent, followed by "D", two empty strings and the integer 0; the
            // from-date box is not read.
            object[] obj = new object[5]
            {
                chuyen.CNG_SO(this.ngay_c.Text),
                "D",
                empty1,
                empty2,
                0
            };

            try
            {
                dataSet2 = dbsql.Fds_LKE(obj, "BC_HD_TON_TG_TH");
                dataTable1 = dataSet2.Tables[0];
                if (dataTable1.Rows.Count == 0)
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

            dataSet.Tables.Add(dataTable1.Copy());
            new2 = new DataTable();
            new2.TableName = "CH";
            // This header uses the columns b_ma_dvi, b_ten_dvi, b_ngaybc and b_bc, not the ngay_d
            // and ngay_c layout the other builders use, so it must match the r_hd_ton_tg_th
            // template.
            new2.Columns.Add("b_ma_dvi", typeof(string));
            new2.Columns.Add("b_ten_dvi", typeof(string));
            new2.Columns.Add("b_ngaybc", typeof(string));
            new2.Columns.Add("b_bc", typeof(string));
            new2.Rows.Add();
            new2.Rows[0][0] = (object)"";
            // This reads table 1, row 0, outside any try. A result with fewer than two tables or
            // an empty second table raises an exception that this method does not catch.
            new2.Rows[0][1] = (object)dataSet2.Tables[1].Rows[0][0].ToString();
            new2.Rows[0][2] = (object)this.ngay_c.Text;
            new2.Rows[0][3] = (object)"";

            se.se_nsd se_nsd_0 = se.Fse_KTRA();
            dataSet.Tables.Add(new2);
            string path2 = "r_hd_ton_tg_th";

            try
            {
                DataTable dataTable2 = dbsql.Fdt_LKE((object)"r_hd_ton_tg_th", "PBP_KIEU_BC");
                path2 = dataTable2.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }

            new BC_KT(dataSet, path2 + ".rpt", "").Show();
        }

        /// <summary>
        /// Detailed stock report as of the to-date, filtered by the drop-down's Text. Unlike
        /// BC_HD_TON, it fills the header's unit code and name from the session rather than from
        /// the procedure's second table.
        /// </summary>
        private void BC_HD_TON_CT(string b_kieu)
        {
            DataSet dataSet = new DataSet();
            DataSet dataSet2 = new DataSet();
            DataTable dataTable1 = new DataTable();
            DataTable new_ = new DataTable();
            DataTable new2 = new DataTable();
            string empty1 = string.Empty;
            string text1 = this.nhom_chi.Text;
            string empty2 = string.Empty;
            string empty3 = string.Empty;
            string empty4 = string.Empty;

            // Parameter order: to-date, empty, group text, empty, 0.
            object[] obj = new object[5]
            {
                chuyen.CNG_SO(this.ngay_c.Text),
                empty1,
                text1,
                empty2,
                0
            };

            try
            {
                dataSet2 = dbsql.Fds_LKE(obj, "BC_HD_TON_TG_CT");
                dataTable1 = dataSet2.Tables[0];
                if (dataTable1.Rows.Count == 0)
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

            dataSet.Tables.Add(dataTable1.Copy());
            se.se_nsd se_nsd_0 = se.Fse_KTRA();
            new2 = new DataTable();
            new2.TableName = "CH";
            new2.Columns.Add("b_ma_dvi", typeof(string));
            new2.Columns.Add("b_ten_dvi", typeof(string));
            new2.Columns.Add("b_ngaybc", typeof(string));
            new2.Columns.Add("b_bc", typeof(string));
            new2.Rows.Add();
            new2.Rows[0][0] = (object)se_nsd_0.ma_dvi;
            new2.Rows[0][1] = (object)se_nsd_0.ten_dvi;
            new2.Rows[0][2] = (object)this.ngay_c.Text;
            new2.Rows[0][3] = (object)"";
            dataSet.Tables.Add(new2);
            string path2 = "r_hd_ton_tg";

            try
            {
                // A failed lookup keeps the default "r_hd_ton_tg".
                DataTable dataTable2 = dbsql.Fdt_LKE((object)"r_hd_ton_tg", "PBP_KIEU_BC");
                path2 = dataTable2.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }

            new BC_KT(dataSet, path2 + ".rpt", "").Show();
        }

        private void chi_phi_th(string b_kieu)
        {
        }

        /// <summary>
        /// Converts text to int, returning 0 on any failure: "12" gives 12, while "abc", null and
        /// "99999999999" (too large for int) all give 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int result;
            try
            {
                result = int.Parse(b_bien);
            }
            catch
            {
                result = 0;
            }
            return result;
        }

        private void lbl1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Thông tin button; it reloads the BC37 grid.
        /// </summary>
        private void tt_ct_Click(object sender, EventArgs e)
        {
            this.Xem_tt_ct();
        }

        /// <summary>
        /// Loads BC37 tracking rows for the from-date into the grid. The grid is rebound only when
        /// rows come back, so an empty result leaves the previous contents visible, and every error
        /// is swallowed without a message.
        /// </summary>
        private void Xem_tt_ct()
        {
            try
            {
                se.se_nsd se_nsd_0 = new se.se_nsd();
                int ngay = 0;
                // An empty date text sends 0 rather than calling CNG_SO.
                if (this.ngay_d.Text != "")
                    ngay = chuyen.CNG_SO(this.ngay_d.Text);
                string chuyen_thu = "";
                object[] obj = new object[2]
                {
                    ngay,
                    chuyen_thu
                };
                DataTable dataTable = dbsql.Fdt_LKE(obj, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");
                if (dataTable.Rows.Count > 0)
                    this.gr_bc37.DataSource = dataTable;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lưu button. It serialises every grid row into one XML string and sends it as the single
        /// parameter of the update procedure. An empty grid sends nothing.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            string chuyenthu = "";
            if (this.gr_bc37.Rows.Count > 0)
            {
                chuyenthu += "<chuyenthu>";
                // Each row becomes one <sochuyen> element built from cells 1 to 8 in a fixed
                // order; cell 0 (stt) is left out. Because cells are taken by position, the bound
                // table's column order must match. SecurityElement.Escape turns characters such as
                // & and < into entities, so "A&B" is sent as "A&amp;B"; a null cell makes Escape
                // return null, which the concatenation treats as an empty string.
                for (int index = 0; index < this.gr_bc37.Rows.Count; ++index)
                    chuyenthu =
                        chuyenthu +
                        " <sochuyen><tinh>" + SecurityElement.Escape(this.gr_bc37.Rows[index].Cells[1].Value?.ToString()) +
                        "</tinh><ten_dvi>" + SecurityElement.Escape(this.gr_bc37.Rows[index].Cells[2].Value?.ToString()) +
                        "</ten_dvi><ngay_ht>" + SecurityElement.Escape(this.gr_bc37.Rows[index].Cells[3].Value?.ToString()) +
                        "</ngay_ht><chuyen_thu>" + SecurityElement.Escape(this.gr_bc37.Rows[index].Cells[4].Value?.ToString()) +
                        "</chuyen_thu><tui_so>" + SecurityElement.Escape(this.gr_bc37.Rows[index].Cells[5].Value?.ToString()) +
                        "</tui_so><kluong>" + SecurityElement.Escape(this.gr_bc37.Rows[index].Cells[6].Value?.ToString()) +
                        "</kluong><tui_f>" + SecurityElement.Escape(this.gr_bc37.Rows[index].Cells[7].Value?.ToString()) +
                        "</tui_f><ghi_chu>" + SecurityElement.Escape(this.gr_bc37.Rows[index].Cells[8].Value?.ToString()) +
                        "</ghi_chu></sochuyen>";
                chuyenthu += "</chuyenthu>";
                object[] obj = new object[1] {chuyenthu};
                try
                {
                    DataTable dataTable = dbsql.Fdt_LKE(obj, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");
                    // Success is reported only when the first cell of the first result row is "1".
                    // Any other value, an empty result or an exception leaves the user with no
                    // message.
                    if (dataTable.Rows[0][0].ToString() == "1")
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
        /// F1 opens a lookup window chosen by report key: the customer lookup for bd3_kh and
        /// bd3_doitac, the province lookup for bd3_tinh. It reuses the form Ff_MO returns when that
        /// form has the expected type and creates a new one otherwise, with this form as its owner.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                if (this.ten_bao_cao == "bd3_kh" || this.ten_bao_cao == "bd3_doitac")
                {
                    BP_MA_CN_KH bpMaCnKh = Cthuvien.form2.Ff_MO("BP_MA_CN_KH") as BP_MA_CN_KH;
                    if (bpMaCnKh == null)
                        bpMaCnKh = new BP_MA_CN_KH();
                    bpMaCnKh.Owner = (Form) this;
                    // Show and then Activate bring a reused lookup window to the front.
                    bpMaCnKh.Show();
                    bpMaCnKh.Activate();
                }
                else if (this.ten_bao_cao == "bd3_tinh")
                {
                    BP_ma_tinh bp_ma_tinh = Cthuvien.form2.Ff_MO("BP_ma_tinh") as BP_ma_tinh;
                    if (bp_ma_tinh == null)
                        bp_ma_tinh = new BP_ma_tinh();
                    bp_ma_tinh.Owner = (Form) this;
                    bp_ma_tinh.Show();
                    bp_ma_tinh.Activate();
                }
            }
            // Every key other than Enter stops here. On Enter, only bd3_kh runs the customer
            // check.
            if (e.KeyCode != Keys.Return)
                return;
            if (this.ten_bao_cao == "bd3_kh")
            {
                // Sends an empty string to CPN_MA_KH_TEN and warns when the result has no rows.
                object[] obj = new object[1] {""};
                if (dbsql.Fdt_LKE(obj, "CPN_MA_KH_TEN").Rows.Count == 0)
                {
                    MessageBox.Show("Mã khách hàng chưa khai báo");
                }
            }
        }

        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Excel button; the "E" print kind sends builders that check it down their template
        /// branch.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            this.chon_bc("E");
        }

        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
        {
        }

        private void chk_tt_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ma_kh_Leave(object sender, EventArgs e)
        {
        }

        private void ma_dtac_Leave(object sender, EventArgs e)
        {
        }

        private void loai_dt_ValueChanged(object sender, EventArgs e)
        {
            se.se_nsd se_nsd_0 = se.Fse_KTRA();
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

        private void loai_nh_ValueChanged(object sender, EventArgs e)
        {
        }

        private void dv_nh_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the designer container, and with it the data source and tooltip manager, before
        /// the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. ultraDataSource1 gets the nine BC37 columns and one empty row, so
        /// gr_bc37 shows a single blank row until Xem_tt_ct rebinds it. The Excel, save, Thông tin
        /// and grid controls start hidden for Load to reveal, nhom_chi gets its four fixed items,
        /// KeyPreview lets the form see key presses before its controls do, and the Load handler is
        /// attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = (IContainer) new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 =
                new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 =
                new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 =
                new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 =
                new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 =
                new Infragistics.Win.UltraWinDataSource.UltraDataColumn("chuyen_thu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 =
                new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_so");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 =
                new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 =
                new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_f");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 =
                new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand band1 =
                new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 =
                new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 =
                new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 =
                new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 =
                new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 =
                new Infragistics.Win.UltraWinGrid.UltraGridColumn("chuyen_thu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 =
                new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_so");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 =
                new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 =
                new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_f");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 =
                new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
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
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.btn_excel = new UltraButton();
            this.ret_tinh = new TextBox();
            this.ret_ma_kh = new TextBox();
            this.ultraButton2 = new UltraButton();
            this.tt_ct = new UltraButton();
            this.gr_bc37 = new UltraGrid();
            this.ngay_c = new MaskedTextBox();
            this.ngay_d = new MaskedTextBox();
            this.lbl3 = new UltraLabel();
            this.lbl2 = new UltraLabel();
            this.ultraButton1 = new UltraButton();
            this.lbl1 = new UltraLabel();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.lbl13 = new Label();
            this.label1 = new Label();
            this.lbl7 = new UltraLabel();
            this.lbl8 = new UltraLabel();
            this.nhom_chi = new DR_nhapE();
            this.ma_dt = new DR_nhapW();
            ((System.ComponentModel.ISupportInitialize) this.ultraDataSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.gr_bc37).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.nhom_chi).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.ma_dt).BeginInit();
            this.SuspendLayout();
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[9]
            {
                (object) ultraDataColumn1,
                (object) ultraDataColumn2,
                (object) ultraDataColumn3,
                (object) ultraDataColumn4,
                (object) ultraDataColumn5,
                (object) ultraDataColumn6,
                (object) ultraDataColumn7,
                (object) ultraDataColumn8,
                (object) ultraDataColumn9
            });
            this.ultraDataSource1.Rows.AddRange(new object[1]
            {
                (object) new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])
            });
            // 
            // btn_excel
            // 
            this.btn_excel.Location = new System.Drawing.Point(188, 157);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(70, 23);
            this.btn_excel.TabIndex = 6;
            this.btn_excel.Text = "Excel";
            this.btn_excel.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.btn_excel.Visible = false;
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // ret_tinh
            // 
            this.ret_tinh.Location = new System.Drawing.Point(447, 124);
            this.ret_tinh.Name = "ret_tinh";
            this.ret_tinh.Size = new System.Drawing.Size(100, 20);
            this.ret_tinh.TabIndex = 147;
            this.ret_tinh.Visible = false;
            // 
            // ret_ma_kh
            // 
            this.ret_ma_kh.Location = new System.Drawing.Point(447, 150);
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
            this.gr_bc37.DataSource = (object) this.ultraDataSource1;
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
            band1.Columns.AddRange(new object[9]
            {
                (object) ultraGridColumn1,
                (object) ultraGridColumn2,
                (object) ultraGridColumn3,
                (object) ultraGridColumn4,
                (object) ultraGridColumn5,
                (object) ultraGridColumn6,
                (object) ultraGridColumn7,
                (object) ultraGridColumn8,
                (object) ultraGridColumn9
            });
            this.gr_bc37.DisplayLayout.BandsSerializer.Add(band1);
            this.gr_bc37.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_bc37.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bc37.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bc37.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.gr_bc37.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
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
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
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
            // ngay_c
            // 
            this.ngay_c.Location = new System.Drawing.Point(266, 46);
            this.ngay_c.Mask = "00/00/0000";
            this.ngay_c.Name = "ngay_c";
            this.ngay_c.Size = new System.Drawing.Size(106, 20);
            this.ngay_c.TabIndex = 2;
            this.ngay_c.TextAlign = HorizontalAlignment.Center;
            this.ngay_c.ValidatingType = typeof (DateTime);
            // 
            // ngay_d
            // 
            this.ngay_d.Location = new System.Drawing.Point(56, 46);
            this.ngay_d.Mask = "00/00/0000";
            this.ngay_d.Name = "ngay_d";
            this.ngay_d.Size = new System.Drawing.Size(137, 20);
            this.ngay_d.TabIndex = 1;
            this.ngay_d.TextAlign = HorizontalAlignment.Center;
            this.ngay_d.ValidatingType = typeof (DateTime);
            // 
            // lbl3
            // 
            this.lbl3.Location = new System.Drawing.Point(207, 46);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(72, 23);
            this.lbl3.TabIndex = 67;
            this.lbl3.Text = "Đến ngày";
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(3, 46);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(89, 23);
            this.lbl2.TabIndex = 65;
            this.lbl2.Text = "Từ ngày";
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(111, 157);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(70, 23);
            this.ultraButton1.TabIndex = 5;
            this.ultraButton1.Text = "Xem ";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // lbl1
            // 
            appearance13.TextHAlignAsString = "Center";
            this.lbl1.Appearance = appearance13;
            this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, (byte) 0);
            this.lbl1.Location = new System.Drawing.Point(9, 1);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(354, 23);
            this.lbl1.TabIndex = 53;
            this.lbl1.Text = "Xem báo cáo";
            this.lbl1.Click += new System.EventHandler(this.lbl1_Click);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = (ContainerControl) this;
            // 
            // lbl13
            // 
            this.lbl13.AutoSize = true;
            this.lbl13.Location = new System.Drawing.Point(57, 152);
            this.lbl13.Name = "lbl13";
            this.lbl13.Size = new System.Drawing.Size(0, 13);
            this.lbl13.TabIndex = 156;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(56, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 171;
            // 
            // lbl7
            // 
            this.lbl7.Location = new System.Drawing.Point(207, 76);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(53, 23);
            this.lbl7.TabIndex = 174;
            this.lbl7.Text = "Đối tượng";
            this.lbl7.Visible = false;
            // 
            // lbl8
            // 
            this.lbl8.Location = new System.Drawing.Point(2, 75);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(69, 24);
            this.lbl8.TabIndex = 430;
            this.lbl8.Text = "Nhóm chi";
            // 
            // nhom_chi
            // 
            this.nhom_chi.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.nhom_chi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, (byte) 0);
            valueListItem1.DataValue = (object) "0";
            valueListItem1.DisplayText = "Toàn bộ";
            valueListItem2.DataValue = (object) "1";
            valueListItem2.DisplayText = "Kết nối";
            valueListItem3.DataValue = (object) "2";
            valueListItem3.DisplayText = "Thu gom";
            valueListItem4.DataValue = (object) "3";
            valueListItem4.DisplayText = "Văn phòng";
            this.nhom_chi.Items.AddRange(new Infragistics.Win.ValueListItem[4]
            {
                valueListItem1,
                valueListItem2,
                valueListItem3,
                valueListItem4
            });
            this.nhom_chi.kieu = (string) null;
            this.nhom_chi.Location = new System.Drawing.Point(56, 73);
            this.nhom_chi.Name = "nhom_chi";
            this.nhom_chi.Size = new System.Drawing.Size(137, 25);
            this.nhom_chi.TabIndex = 3;
            this.nhom_chi.ten = "";
            // 
            // ma_dt
            // 
            this.ma_dt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_dt.AutoSuggestFilterMode =
                Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_dt.DisplayLayout.Appearance = appearance14;
            this.ma_dt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_dt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dt.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.ma_dt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dt.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.ma_dt.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_dt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_dt.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_dt.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.ma_dt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_dt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.ma_dt.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_dt.DisplayLayout.Override.CellAppearance = appearance21;
            this.ma_dt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_dt.DisplayLayout.Override.CellPadding = 0;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dt.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance23.TextHAlignAsString = "Left";
            this.ma_dt.DisplayLayout.Override.HeaderAppearance = appearance23;
            this.ma_dt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_dt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.ma_dt.DisplayLayout.Override.RowAppearance = appearance24;
            this.ma_dt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_dt.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.ma_dt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_dt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_dt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_dt.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ma_dt.kieu = (string) null;
            this.ma_dt.Location = new System.Drawing.Point(266, 75);
            this.ma_dt.Name = "ma_dt";
            this.ma_dt.Size = new System.Drawing.Size(111, 22);
            this.ma_dt.TabIndex = 4;
            this.ma_dt.ten = "";
            // 
            // xem_bao_cao_cp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 242);
            this.Controls.Add((Control) this.ma_dt);
            this.Controls.Add((Control) this.nhom_chi);
            this.Controls.Add((Control) this.lbl8);
            this.Controls.Add((Control) this.lbl7);
            this.Controls.Add((Control) this.label1);
            this.Controls.Add((Control) this.lbl13);
            this.Controls.Add((Control) this.ngay_d);
            this.Controls.Add((Control) this.btn_excel);
            this.Controls.Add((Control) this.ret_tinh);
            this.Controls.Add((Control) this.ret_ma_kh);
            this.Controls.Add((Control) this.ultraButton2);
            this.Controls.Add((Control) this.tt_ct);
            this.Controls.Add((Control) this.gr_bc37);
            this.Controls.Add((Control) this.ngay_c);
            this.Controls.Add((Control) this.lbl3);
            this.Controls.Add((Control) this.lbl2);
            this.Controls.Add((Control) this.ultraButton1);
            this.Controls.Add((Control) this.lbl1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "xem_bao_cao_cp";
            this.Text = "xem_bao_cao";
            this.Load += new System.EventHandler(this.xem_bao_cao_cp_Load);
            ((System.ComponentModel.ISupportInitialize) this.ultraDataSource1).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.gr_bc37).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.nhom_chi).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.ma_dt).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
