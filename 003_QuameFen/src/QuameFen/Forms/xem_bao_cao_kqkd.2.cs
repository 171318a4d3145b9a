/*
 * Builds a business-results report for a date range, customer, partner and region, in either a
 * detailed or a summary form. The caller sets the report name, captions and visibility flags
 * through properties before the form is shown. Load copies those settings onto the controls, binds
 * the customer and partner drop-downs to filtered copies of the session customer table, and resets
 * the dates. The View button and the Excel button both go through chon_bc, passing "" or "E"; only
 * "kqkd_ct" and "kqkd_th" reach a builder. Each builder calls a stored procedure, adds a header
 * table, and then opens either a report viewer or an Excel file filled from an XML template. A
 * separate grid path loads delivery-tracking rows and saves them back as one XML string.
 */
namespace QuameFen.Forms
{
    using Cthuvien;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Management;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Load reads the backing fields once, so ten_bao_cao and the label and visibility properties
    /// must be set before the form is shown; later changes have no effect on the controls.
    /// </summary>
    public class xem_bao_cao_kqkd : fnhap
    {
        /// <summary>
        /// Load copies m_lbl1 through m_lbl4 into the Text of lbl1 through lbl4.
        /// </summary>
        private string m_lbl1;
        private string m_lbl2;
        private string m_lbl3;
        private string m_lbl4;
        private string m_lbl5;
        /// <summary>
        /// Load writes m_ngay_d and m_ngay_c into the date boxes, but the last two lines of Load
        /// replace both with the first of the current month and today.
        /// </summary>
        private string m_ngay_d;
        private string m_ngay_c;
        private string m_chk1;
        /// <summary>
        /// Report key compared as an exact, case-sensitive string in Load and chon_bc; it decides
        /// which buttons appear and which builder runs.
        /// </summary>
        private string m_ten_bao_cao;
        private UltraLabel lbl1;
        private UltraButton ultraButton1;
        private UltraLabel lbl2;
        private UltraLabel lbl3;
        /// <summary>
        /// Masked as 00/00/0000; its text goes through chuyen.CNG_SO before being sent to a
        /// procedure, and it is copied unchanged into the report header.
        /// </summary>
        private MaskedTextBox ngay_d;
        private MaskedTextBox ngay_c;
        private UltraLabel lbl4;
        private UltraLabel lbl5;
        private UltraDataSource ultraDataSource1;
        /// <summary>
        /// Shown only for report "BC37"; ultraButton2_Click reads its cells by position 1 to 8, so
        /// the designer column order stt, tinh, ten_dvi, ngay_ht, chuyen_thu, tui_so, kluong,
        /// tui_f, ghi_chu must stay as it is.
        /// </summary>
        private UltraGrid gr_bc37;
        private UltraButton tt_ct;
        private UltraButton ultraButton2;
        /// <summary>
        /// Hidden text box; any text placed in it is copied into ma_kh by ret_ma_kh_TextChanged.
        /// </summary>
        private TextBox ret_ma_kh;
        private TextBox ret_tinh;
        private UltraButton btn_excel;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        /// <summary>
        /// Customer drop-down, input forced to upper case; Load binds it to the session customer
        /// rows filtered with loai "2".
        /// </summary>
        private Cthuvien.DR_nhapW ma_kh;
        private Cthuvien.DR_nhapW ma_dtac;
        private Label lbl13;
        /// <summary>
        /// Print-template choice, visible only for units 682 and 320; kqkd_ct appends its
        /// SelectedIndex to the report name when that index is not 0.
        /// </summary>
        private DR_nhapE dr_mau;
        private UltraLabel lbl_mau;
        private UltraLabel ultraLabel1;
        /// <summary>
        /// Region drop-down whose designer items carry the values "0", "1" and "2"; both builders
        /// pass its Value as the fifth procedure argument.
        /// </summary>
        private DR_nhapE kvuc;
        public string ten_bao_cao
        {
            get
            {
                return this.m_ten_bao_cao;
            }
            set
            {
                this.m_ten_bao_cao = value;
            }
        }

        /// <summary>
        /// lable1 to lable4 supply the captions of lbl1 to lbl4; lable5 is stored the same way.
        /// </summary>
        public string lable1
        {
            get
            {
                return this.m_lbl1;
            }
            set
            {
                this.m_lbl1 = value;
            }
        }

        public string ngay_dau
        {
            get
            {
                return this.m_ngay_d;
            }
            set
            {
                this.m_ngay_d = value;
            }
        }

        public string ngay_cuoi
        {
            get
            {
                return this.m_ngay_c;
            }
            set
            {
                this.m_ngay_c = value;
            }
        }

        public string lable2
        {
            get
            {
                return this.m_lbl2;
            }
            set
            {
                this.m_lbl2 = value;
            }
        }
        public string lable3
        {
            get
            {
                return this.m_lbl3;
            }
            set
            {
                this.m_lbl3 = value;
            }
        }
        public string lable4
        {
            get
            {
                return this.m_lbl4;
            }
            set
            {
                this.m_lbl4 = value;
            }
        }

        public string lable5
        {
            get
            {
                return this.m_lbl5;
            }
            set
            {
                this.m_lbl5 = value;
            }
        }
        public string check1
        {
            get
            {
                return this.m_chk1;
            }

            set
            {
                this.m_chk1 = value;
            }
        }

        /// <summary>
        /// In Load, visible1 controls lbl2 and ngay_d, visible2 controls lbl3 and ngay_c, visible4
        /// controls lbl4, and visible5 controls lbl5.
        /// </summary>
        public bool visible1
        {
            get
            {
                return this.m_visible1;
            }
            set
            {
                this.m_visible1 = value;
            }
        }

        public bool visible2
        {
            get
            {
                return this.m_visible2;
            }
            set
            {
                this.m_visible2 = value;
            }
        }


        public bool visible3
        {
            get
            {
                return this.m_visible3;
            }
            set
            {
                this.m_visible3 = value;
            }
        }

        public bool visible4
        {
            get
            {
                return this.m_visible4;
            }
            set
            {
                this.m_visible4 = value;
            }
        }

        public bool visible5
        {
            get
            {
                return this.m_visible5;
            }
            set
            {
                this.m_visible5 = value;
            }
        }

        public bool visible6
        {
            get
            {
                return this.m_visible6;
            }
            set
            {
                this.m_visible6 = value;
            }
        }

        public bool visible7
        {
            get
            {
                return this.m_visible7;
            }
            set
            {
                this.m_visible7 = value;
            }
        }

        public bool visible8
        {
            get
            {
                return this.m_visible8;
            }
            set
            {
                this.m_visible8 = value;
            }
        }

        public bool visible9
        {
            get
            {
                return this.m_visible9;
            }
            set
            {
                this.m_visible9 = value;
            }
        }
        public bool visible10
        {
            get
            {
                return this.m_visible10;
            }
            set
            {
                this.m_visible10 = value;
            }
        }
        public bool visible11
        {
            get
            {
                return this.m_visible11;
            }
            set
            {
                this.m_visible11 = value;
            }
        }
        public bool visible12
        {
            get
            {
                return this.m_visible12;
            }
            set
            {
                this.m_visible12 = value;
            }
        }
        public bool visible13
        {
            get
            {
                return this.m_visible13;
            }
            set
            {
                this.m_visible13 = value;
            }
        }
        public bool visible14
        {
            get
            {
                return this.m_visible14;
            }
            set
            {
                this.m_visible14 = value;
            }
        }
        /// <summary>
        /// By default flags 1, 2, 4 and 5 are true and the rest are false, so the date range and
        /// both code captions show unless the caller turns them off.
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
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because it creates ma_kh; upper casing makes typed
        /// codes match the upper-case codes in the list.
        /// </summary>
        public xem_bao_cao_kqkd()
        {
            this.InitializeComponent();
            this.ma_kh.CharacterCasing = CharacterCasing.Upper;
            
        }

        /// <summary>
        /// Runs once when the form loads: applies the caller's settings, chooses which buttons to
        /// show, builds the drop-down sources and sets the default dates.
        /// </summary>
        private void xem_bao_cao_Load(object sender, EventArgs e)
        {

            this.lbl1.Text = this.m_lbl1;
            this.lbl2.Text = this.m_lbl2;
            this.lbl3.Text = this.m_lbl3;
            this.lbl4.Text = this.m_lbl4;
            this.lbl2.Visible = this.m_visible1;
            this.ngay_d.Visible = this.m_visible1;
            this.ngay_d.Text = this.m_ngay_d;
            this.lbl3.Visible = this.m_visible2;
            this.ngay_c.Visible = this.m_visible2;
            this.ngay_c.Text = this.m_ngay_c;
            this.lbl4.Visible = this.m_visible4;
            this.ma_kh.Visible = true;
            this.btn_excel.Visible = false;
            this.lbl5.Visible = this.m_visible5;
            // Session data; its ma_dvi unit code drives every unit-specific branch below.
            se.se_nsd s = se.Fse_KTRA();
            
            // The BC37 grid and its Save and Info buttons stay hidden for every other report name.
            if (m_ten_bao_cao == "BC37")
            {
                this.gr_bc37.Visible = true;
                this.tt_ct.Visible = true;
                this.ultraButton2.Visible = true;
            }
            if (this.m_ten_bao_cao == "doanh_thu" || (this.m_ten_bao_cao == "kqkd_ct"))
            {
                this.btn_excel.Visible = true;
            }
            if (this.m_ten_bao_cao == "cong_no_dtac")
            {
                this.btn_excel.Visible = true;

            }
            if (this.m_ten_bao_cao == "cn_kh_ct")
            {
                this.btn_excel.Visible = true;

            }
            if (this.m_ten_bao_cao == "cong_no_th")
            {
                this.btn_excel.Visible = true;

            }
            if (this.m_ten_bao_cao == "tien_do_bao_phat_dtac_ct")
            {
                this.btn_excel.Visible = true;

            }
            if (this.m_ten_bao_cao == "bd3_tinh")
            {
                this.btn_excel.Visible = true;

            }
            if (this.m_ten_bao_cao == "tt_ct_ngay")
            {
                this.btn_excel.Visible = true;

            }
            if (this.m_ten_bao_cao == "tt_th_ngay")
            {
                this.btn_excel.Visible = true;

            }
            if (this.m_ten_bao_cao == "bd3_gchu")
            {
                this.btn_excel.Visible = true;

            }
            if (this.m_ten_bao_cao == "bk_cl_ngay")
            {
                this.btn_excel.Visible = true;

            }
            if (this.m_ten_bao_cao == "cn_th_bill")
            {
                this.btn_excel.Visible = true;

            }
            if (this.m_ten_bao_cao == "tien_do_bao_phat")
            {
                this.btn_excel.Visible = true;

            }
            if (this.m_ten_bao_cao == "dt_nvkd_ct")
            {
                this.btn_excel.Visible = true;
            }
            // Uses the non-short-circuit & and |, so every comparison is evaluated, with the same
            // result as && and ||; Excel is shown for bd3_doitac only for the listed unit codes.
            if (this.m_ten_bao_cao == "bd3_doitac" & (s.ma_dvi == "560" | s.ma_dvi == "200" | s.ma_dvi == "141" | s.ma_dvi == "230" | s.ma_dvi == "520" | s.ma_dvi == "210" | s.ma_dvi == "250" | s.ma_dvi == "251"))
            {
                this.btn_excel.Visible = true;

            }
            if (this.m_ten_bao_cao == "kqkd_ct" | this.m_ten_bao_cao == "kqkd_th")
            {
                this.btn_excel.Visible = true;
            }
            // Load kh
            DataTable b_dt_ma_kh = se.b_dt_ma_kh.Copy();
            // Works on a Copy of the session table, so removing rows and columns here leaves
            // se.b_dt_ma_kh unchanged. Unit 370 keeps ten_tat and drops ten; every other unit does
            // the opposite. P_DOI_VTRI then pairs "ma" with the kept name column.
            if (s.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref b_dt_ma_kh, "loai", "2");
                bang.P_BO_COT(ref b_dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref b_dt_ma_kh, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref b_dt_ma_kh, "loai", "2");
                bang.P_BO_COT(ref b_dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref b_dt_ma_kh, "ma", "ten");
            }
            this.ma_kh.DataSource = b_dt_ma_kh;
            // Same steps as the customer list, but P_BO_HANG is given loai "1" instead of "2", so
            // the partner drop-down draws on a different loai group of the same session table.
            DataTable b_dt_ma_cbo = se.b_dt_ma_kh.Copy();
            if (s.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref b_dt_ma_cbo, "loai", "1");
                bang.P_BO_COT(ref b_dt_ma_cbo, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref b_dt_ma_cbo, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref b_dt_ma_cbo, "loai", "1");
                bang.P_BO_COT(ref b_dt_ma_cbo, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref b_dt_ma_cbo, "ma", "ten");
            }
            this.ma_dtac.DataSource = b_dt_ma_cbo;
            DataTable dt1 = se.b_dt_ma_kh.Copy();
            if (s.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref dt1, "loai", "2");
                bang.P_BO_COT(ref dt1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref dt1, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref dt1, "loai", "2");
                bang.P_BO_COT(ref dt1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref dt1, "ma", "ten");
            }
            DataTable b_dt_cbo = se.b_dt_cbo;
            bang.P_DOI_VTRI(ref b_dt_cbo, "ma", "ten");
            // Only units 682 and 320 see the template picker; for the others it stays hidden, and
            // kqkd_ct's suffix logic still reads SelectedIndex 0.
            if (s.ma_dvi == "682" || s.ma_dvi == "320")
            {
                this.lbl_mau.Visible = true;
                this.dr_mau.Visible = true;
            }
            // Two rows with values "" and "1" are always created, but their texts are filled only
            // for units 682 and 320. Unit 320 also gets a third row with value "2", so its
            // SelectedIndex can reach 2.
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            dt.Rows.Add();
            dt.Rows[0]["ma"] = "";
            dt.Rows.Add();
            dt.Rows[1]["ma"] = "1";
            if (s.ma_dvi == "682")
            {
                dt.Rows[0]["ten"] = "Bảng kê đầy đủ ";
                dt.Rows[1]["ten"] = "Bảng kê thu gọn";
            }
            if (s.ma_dvi == "320")
            {
                dt.Rows[0]["ten"] = "Đầy đủ ";
                dt.Rows[1]["ten"] = "Thu gọn";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "quốc tế";
            }
            this.dr_mau.DataSource = dt;
            this.dr_mau.DisplayMember = "ten";
            this.dr_mau.ValueMember = "ma";
            // Starting at index 0 means kqkd_ct adds no suffix until the user picks another
            // template.
            this.dr_mau.SelectedIndex = 0;

            // Always starts the range on day 01 of the current month and ends it today, in
            // dd/MM/yyyy form to fit the mask; this replaces any ngay_dau or ngay_cuoi the caller
            // set.
            this.ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
            this.ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");
        }
        /// <summary>
        /// b_kieu_in "E" sends the report to Excel and any other value to the report viewer. A
        /// report name other than kqkd_ct or kqkd_th does nothing.
        /// </summary>
        private void chon_bc(string b_kieu_in)
        {
            se.se_nsd s = se.Fse_KTRA();
            switch (this.m_ten_bao_cao)
            {
                case "kqkd_ct":
                    this.kqkd_ct(b_kieu_in);
                    return;

                case "kqkd_th":
                    this.kqkd_th(b_kieu_in);
                    return;
            }
        }

        /// <summary>
        /// Passes an empty kind, so the builder opens the report viewer.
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

        /// <summary>
        /// Detailed report: fetches rows for the current filters, numbers them, adds a one-row
        /// header, resolves the layout name and shows it in the viewer or in Excel.
        /// </summary>
        private void kqkd_ct(string b_kieu)
        {
            se.se_nsd s = se.Fse_KTRA();
            DataSet dt1 = new DataSet();
            DataTable dt2 = new DataTable();
            DataTable tm2 = new DataTable();
            // "0" matches the first region item; if Value is null, ToString throws, and the catch
            // keeps this default.
            string kv="0";
            try
            {
                kv = this.kvuc.Value.ToString();
            } catch { }
            // The parameter order is start date, end date, customer text, partner text, region; it
            // must match the procedure's parameter order.
            object[] obj = new object[]
                          {
                              chuyen.CNG_SO(this.ngay_d.Text),
                              chuyen.CNG_SO(this.ngay_c.Text),
                              this.ma_kh.Text,
                              this.ma_dtac.Text,
                              kv
                          };
            string st_sql = "CPN_KQKD_NGAY_CT_1";
            // Unit 230 uses a different procedure with the same five arguments.
            if(s.ma_dvi=="230") { st_sql = "CPN_KQKD_VTAI_NGAY_CT"; }
            try
            {
                // If the query fails, the user sees the message and no report is produced.
                dt2 = dbsql.Fdt_LKE(obj, st_sql);
            } catch(Exception ex) { MessageBox.Show(ex.Message);return; }
            // Overwrites the stt column with 1-based positions in result order; a result without
            // an stt column throws here, and nothing catches it.
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                dt2.Rows[i]["stt"] = (i + 1);
               
            }
            // The data set given to the layout holds a copy of the rows named "BK" and, below, a
            // one-row header table named "CH".
            tm2 = dt2.Copy(); tm2.TableName = "BK"; dt1.Tables.Add(tm2);
          DataTable dt3 = new DataTable();
            dt3.TableName = "CH";
            dt3.Columns.Add("ngay_d", typeof(string));
            dt3.Columns.Add("ngay_c", typeof(string));
            dt3.Columns.Add("ten_cty", typeof(string));
            dt3.Columns.Add("tong_thu", typeof(string));
            dt3.Rows.Add();
            dt3.Rows[0][0] = this.ngay_d.Text;
            dt3.Rows[0][1] = this.ngay_c.Text;
            dt3.Rows[0][2] = s.ten_dvi;
            // The header total sums the tong_thu column over all rows and formats it with
            // chuyen.SO_CSO(…, 1); the column must exist in the result.
            dt3.Rows[0][3] =chuyen.SO_CSO(bang.Fn_TIM_TONG(dt2, "tong_thu"),1);
            
            dt3.AcceptChanges();
            dt1.Tables.Add(dt3);
            // Default layout name, used whenever the PBP_KIEU_BC lookup throws, for example when
            // it returns no rows or no ten_bc column.
            string ten_bc = "KQKD_CT_200";
            try
            {
                DataTable tm = dbsql.Fdt_LKE("KQKD_CT", "PBP_KIEU_BC");
                ten_bc = tm.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            try
            {
                // The template index becomes a suffix: index 1 gives "<name>_1", index 2 gives
                // "<name>_2", and index 0 leaves the name unchanged.
                string mau_in = this.dr_mau.SelectedIndex.ToString();
                if (mau_in != "0")
                {
                    ten_bc =ten_bc+ "_" + mau_in;
                }
            }
            catch { }
            
            string kq = "";
            if (b_kieu == "E")
            {
               
                try
                {
                    // The layout numbers are parsed in order from session fields ten_db, ten_dbo
                    // and ip. The first value that fails to parse leaves itself and the rest at 0.
                    // ht_ql2 is never set and stays 0.
                    float left = 0;
                    float top = 0;
                    float ht_ql1 = 0;
                    float ht_ql2 = 0;
                    try
                    {
                        left = float.Parse(s.ten_db);
                        top = float.Parse(s.ten_dbo);
                        ht_ql1 = float.Parse(s.ip);
                    }
                    catch
                    { }
                    try
                    {
                        // Arguments map by position: ten_sv becomes b_logo, left becomes b_width,
                        // top becomes b_height, ht_ql1 becomes b_left and ht_ql2 becomes b_top.
                        // Any exception here is swallowed silently, so the outer MessageBox never
                        // shows it.
                        InputExcel(dt1, ten_bc + ".xml", "output/", ref kq, s.ten_sv, left, top, ht_ql1, ht_ql2);
                    }
                    catch (Exception)
                    { }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);

                }
            }
            else
            {
                // The viewer receives the same two-table data set and the layout file
                // "<ten_bc>.rpt".
                BC_KT a = new BC_KT(dt1, ten_bc + ".rpt", "");
                a.Show();


            }
        }
        /// <summary>
        /// Loads the XML template from the application folder's BC subfolder, fills it with the
        /// data set, and saves the result under output\baocao plus a timestamp with the .xls
        /// extension. It then opens that file in Excel, autofits the rows and maximizes the window.
        /// The saved path is returned through b_tenout.
        /// </summary>
        public static void InputExcel(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top)
        {
            string str_Data =Application.StartupPath + "\\BC" + "\\" + b_ten;
            b_tenout = System.Windows.Forms.Application.StartupPath + @"\output\baocao" + System.DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
            string path = b_tenout;

            XmlDocument docsua = new XmlDocument();
            docsua.Load(str_Data);

            ExcelDataSetTemplateEditor.CExcelMLFiller Filler = new ExcelDataSetTemplateEditor.CExcelMLFiller(ds, docsua.OuterXml);
            // If the filler fails either on construction or in Transform, the method returns as
            // soon as ErrorList yields an entry, and nothing is saved or opened. With an empty
            // error list, execution continues to Save.
            if (!Filler.OperationFailed)
            {
                Filler.Transform();
                if (Filler.OperationFailed)
                {
                    foreach (string sError in Filler.ErrorList)
                        return;
                }
            }
            else
            {
                foreach (string sError in Filler.ErrorList)
                    return;
            }

            // The output folder under the application folder must already exist, or saving throws
            // to the caller.
            Filler.ExcelMLDocument.Save(path);
            // With UserControl set to true, the Excel instance stays under the user's control
            // instead of being tied to this code's reference.
            Microsoft.Office.Interop.Excel.Application glbl_excel = new Microsoft.Office.Interop.Excel.Application();
            glbl_excel.UserControl = true;
            System.Globalization.CultureInfo temp = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            System.Threading.Thread.CurrentThread.CurrentCulture = temp;

            string b_file = path;
            string stjbjj = "";
            // The try body and the outer catch run the same open-and-show steps, so an exception
            // from the WMI query still ends with the file opened.
            try
            {
                
                ManagementObjectSearcher moSearcher = new ManagementObjectSearcher("select * from Win32_OperatingSystem");

                foreach (ManagementObject managementObj in moSearcher.Get())
                {
                    if (managementObj["Caption"] != null)
                    {
                        stjbjj = managementObj["Caption"].ToString();
                    }
                }
              
                try
                {
                    // Every optional Open parameter is passed as Type.Missing, so Excel's defaults
                    // apply; only the active sheet's rows are autofitted.
                    Microsoft.Office.Interop.Excel._Workbook book = glbl_excel.Workbooks.Open(b_file, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Microsoft.Office.Interop.Excel._Worksheet sheet = (Microsoft.Office.Interop.Excel._Worksheet)(book.ActiveSheet);
                    sheet.Cells.Rows.AutoFit();
                    glbl_excel.Visible = true;
                    glbl_excel.Workbooks[1].Windows[1].WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception ex)
                {
                    // If Excel automation fails, the user sees the error and the file is handed to
                    // the shell, which opens it with its associated program.
                    MessageBox.Show(ex.Message);
                    Process.Start(b_file);
                }
            }
            catch
            {
                try
                {
                   
                    Microsoft.Office.Interop.Excel._Workbook book = glbl_excel.Workbooks.Open(b_file, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Microsoft.Office.Interop.Excel._Worksheet sheet = (Microsoft.Office.Interop.Excel._Worksheet)(book.ActiveSheet);
                    sheet.Cells.Rows.AutoFit();
                    glbl_excel.Visible = true;
                    glbl_excel.Workbooks[1].Windows[1].WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                    Process.Start(b_file);
                }

            }
        }
        /// <summary>
        /// Summary report: same flow as kqkd_ct, except that every unit uses one procedure, there
        /// is no template suffix, the lookup key is "KQKD_TH", and Excel output goes through
        /// c_excelmau.InputExcel.
        /// </summary>
        private void kqkd_th(string b_kieu)
        {
            DataSet dt1 = new DataSet();
            DataTable dt2 = new DataTable();
            DataTable tm2 = new DataTable();
            string kv = "0";
            try
            {
                kv = this.kvuc.Value.ToString();
            }
            catch { }
            object[] obj = new object[]
                          {
                              chuyen.CNG_SO(this.ngay_d.Text),
                              chuyen.CNG_SO(this.ngay_c.Text),
                              this.ma_kh.Text,
                              this.ma_dtac.Text,
                              kv
                          };
            try
            {
                dt2 = dbsql.Fdt_LKE(obj, "CPN_KQKD_NGAY_TH");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return; }
            // The procedure result must contain an stt column; each row gets its 1-based position.
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                dt2.Rows[i]["stt"] = (i + 1);
            }
            tm2 = dt2.Copy(); tm2.TableName = "BK"; dt1.Tables.Add(tm2);
            DataTable dt3 = new DataTable();
            dt3.TableName = "CH";
            dt3.Columns.Add("ngay_d", typeof(string));
            dt3.Columns.Add("ngay_c", typeof(string));
            dt3.Columns.Add("ten_cty", typeof(string));
            dt3.Columns.Add("tong_thu", typeof(string));
            dt3.Rows.Add();
            se.se_nsd s = se.Fse_KTRA();
            dt3.Rows[0][0] = this.ngay_d.Text;
            dt3.Rows[0][1] = this.ngay_c.Text;
            dt3.Rows[0][2] = s.ten_dvi;
            dt3.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt2, "tong_thu"), 1);

            dt3.AcceptChanges();
            dt1.Tables.Add(dt3);
            string ten_bc = "KQKD_TH";
            try
            {
                // Any failure of the lookup keeps the default name "KQKD_TH".
                DataTable tm = dbsql.Fdt_LKE("KQKD_TH", "PBP_KIEU_BC");
                ten_bc = tm.Rows[0]["ten_bc"].ToString();
            }
            catch { }
           
            string kq = "";
            if (b_kieu == "E")
            {
                
                try
                {
                    float left = 0;
                    float top = 0;
                    float ht_ql1 = 0;
                    float ht_ql2 = 0;
                    try
                    {
                        left = float.Parse(s.ten_db);
                        top = float.Parse(s.ten_dbo);
                        ht_ql1 = float.Parse(s.ip);
                    }
                    catch
                    { }
                    try
                    {
                        // Exceptions from the Excel export are swallowed here, so a failed export
                        // shows no message.
                        QuameFen.Forms.c_excelmau.InputExcel(dt1, ten_bc + ".xml", "output/", ref kq, s.ten_sv, left, top, ht_ql1, ht_ql2);
                    }
                    catch 
                    { }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);

                }
            }
            else
            {
                BC_KT a = new BC_KT(dt1, ten_bc + ".rpt", "");
                a.Show();


            }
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

        private void cod_ct(string b_kieu)
        {
        }

        private void chi_phi_th(string b_kieu)
        {
        }

        /// <summary>
        /// Returns 0 for any input that int.Parse rejects, including null, non-digits and values
        /// outside the int range, for example "abc" gives 0 and "42" gives 42.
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

        private void tt_ct_Click(object sender, EventArgs e)
        {
            this.Xem_tt_ct();
        }

        /// <summary>
        /// Loads delivery-tracking rows for the start date and customer code into the BC37 grid. A
        /// blank start date sends 0, and a blank customer sends "".
        /// </summary>
        private void Xem_tt_ct()
        {
            try
            {
                se.se_nsd s = new se.se_nsd();
                int ngay_ht = 0;
                if (this.ngay_d.Text != "")
                {
                    ngay_ht = chuyen.CNG_SO(ngay_d.Text);
                }
                string ma_kh = "";
                if (this.ma_kh.Text != "")
                {
                    ma_kh = this.ma_kh.Text;
                }
                object[] obj = new object[] { ngay_ht, ma_kh };
                DataTable tt_ct = dbsql.Fdt_LKE(obj, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");
                // An empty result leaves whatever the grid already showed. Any exception in this
                // method is swallowed, with no message.
                if (tt_ct.Rows.Count > 0)
                {
                    this.gr_bc37.DataSource = tt_ct;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Serializes every grid row into one string: "&lt;chuyenthu&gt;", then one "
        /// &lt;sochuyen&gt;" element per row holding cells 1 to 8 as tinh through ghi_chu, then
        /// "&lt;/chuyenthu&gt;". Null cells become empty elements, and cell 0 (stt) is not sent. An
        /// empty grid sends nothing.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            string gt_ct = "";
            if (this.gr_bc37.Rows.Count > 0)
            {
                gt_ct = gt_ct + "<chuyenthu>";
                for (int i = 0; i < this.gr_bc37.Rows.Count; i++)
                {
                    gt_ct = string.Concat(new string[]
					{
						gt_ct,
						" <sochuyen><tinh>",
						this.gr_bc37.Rows[i].Cells[1].Value?.ToString(),
						"</tinh><ten_dvi>",
						this.gr_bc37.Rows[i].Cells[2].Value?.ToString(),
						"</ten_dvi><ngay_ht>",
						this.gr_bc37.Rows[i].Cells[3].Value?.ToString(),
						"</ngay_ht><chuyen_thu>",
						this.gr_bc37.Rows[i].Cells[4].Value?.ToString(),
						"</chuyen_thu><tui_so>",
						this.gr_bc37.Rows[i].Cells[5].Value?.ToString(),
						"</tui_so><kluong>",
						this.gr_bc37.Rows[i].Cells[6].Value?.ToString(),
						"</kluong><tui_f>",
						this.gr_bc37.Rows[i].Cells[7].Value?.ToString(),
						"</tui_f><ghi_chu>",
						this.gr_bc37.Rows[i].Cells[8].Value?.ToString(),
						"</ghi_chu></sochuyen>"
					});
                }
                gt_ct += "</chuyenthu>";
                object[] obj = new object[] { gt_ct };
                try
                {
                    DataTable dt = dbsql.Fdt_LKE(obj, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");
                    // Only a first cell equal to "1" shows the success message; any other value,
                    // no rows, or an exception ends silently.
                    if (dt.Rows[0][0].ToString() == "1")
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
        /// F1 opens a lookup form that depends on the report name. For bd3_kh, Enter checks the
        /// typed code against CPN_MA_KH_TEN and for bd3_tinh against CPN_MA_TINH_MA_BCHINH; an
        /// unknown code shows a message and returns focus to ma_kh.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            // Tra cứu cho kh
            if (e.KeyCode == Keys.F1)
            {
                if (m_ten_bao_cao == "bd3_kh" | m_ten_bao_cao == "bd3_doitac")
                {
                    // A lookup form is reused when Ff_MO returns one and created when it returns
                    // null; setting Owner to this form ties the lookup to it.
                    BP_MA_CN_KH p = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (p == null)
                        p = new BP_MA_CN_KH();
                    p.Owner = this;
                    p.Show();
                    p.Activate();
                }
                // Tra cứu cho tỉnh
                else if (m_ten_bao_cao == "bd3_tinh")
                {
                    BP_ma_tinh p = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (p == null)
                        p = new BP_ma_tinh();
                    p.Owner = this;
                    p.Show();
                    p.Activate();
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (m_ten_bao_cao == "bd3_kh")
                {
                    // Tra cứu mã
                    object[] obj = new object[] { this.ma_kh.Text };
                    // For bd3_kh the code is passed inside an object array, while the tinh branch
                    // passes the plain string to Fdt_LKE.
                    DataTable temp = dbsql.Fdt_LKE(obj, "CPN_MA_KH_TEN");
                    if (temp.Rows.Count == 0)
                    {
                        MessageBox.Show("Mã khách hàng chưa khai báo");
                        this.ma_kh.Focus();
                    }
                    else
                    {
                       
                    }
                }
                // Tra cứu cho tỉnh
                else if (m_ten_bao_cao == "bd3_tinh")
                {
                    DataTable temp = dbsql.Fdt_LKE(this.ma_kh.Text, "CPN_MA_TINH_MA_BCHINH");
                    if (temp.Rows.Count == 0)
                    {
                        MessageBox.Show("Mã tỉnh chưa khai báo");
                        this.ma_kh.Focus();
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
        /// Mirrors the hidden box into ma_kh on every change, so each character written there
        /// replaces the customer text.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            this.ma_kh.Text = this.ret_ma_kh.Text;
        }

        /// <summary>
        /// Passes "E", which makes the selected builder export to Excel instead of opening the
        /// viewer.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            this.chon_bc("E");
        }

        /// <summary>
        /// Unlike ma_kh_KeyDown, F1 here always opens the customer lookup, whatever the report
        /// name.
        /// </summary>
        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                BP_MA_CN_KH p = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                if (p == null)
                    p = new BP_MA_CN_KH();
                p.Owner = this;
                p.Show();
                p.Activate();
            }
        }

        private void chk_tt_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replaces the typed text with the ma cell of the selected drop-down row. If no row is
        /// selected, SelectedRow is null, the exception is caught, and the typed text stays. Blank
        /// text is skipped.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            if (this.ma_kh.Text.Trim() != "")
            {
                try
                {
                    this.ma_kh.Text = this.ma_kh.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }

        /// <summary>
        /// Same normalization for the partner drop-down: the text becomes the selected row's ma, or
        /// stays as typed when no row is selected.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            if (this.ma_dtac.Text.Trim() != "")
            {
                try
                {
                    this.ma_dtac.Text = this.ma_dtac.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }

        private void loai_dt_ValueChanged(object sender, EventArgs e)
        {
            se.se_nsd s = se.Fse_KTRA();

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

        /// <summary>
        /// Disposes the designer container that owns ultraDataSource1 and the tooltip manager, then
        /// lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the controls and wires the Excel, View, Save, Info, Leave,
        /// TextChanged and Load handlers. It also gives kvuc its three region values and turns on
        /// KeyPreview so the form sees keys first.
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
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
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
            this.dr_mau = new Cthuvien.DR_nhapE();
            this.lbl_mau = new Infragistics.Win.Misc.UltraLabel();
            this.kvuc = new Cthuvien.DR_nhapE();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bc37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_mau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kvuc)).BeginInit();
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
            this.btn_excel.Location = new System.Drawing.Point(206, 173);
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
            this.ret_tinh.Location = new System.Drawing.Point(284, 170);
            this.ret_tinh.Name = "ret_tinh";
            this.ret_tinh.Size = new System.Drawing.Size(100, 20);
            this.ret_tinh.TabIndex = 147;
            this.ret_tinh.Visible = false;
            // 
            // ret_ma_kh
            // 
            this.ret_ma_kh.Location = new System.Drawing.Point(284, 196);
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
            this.ngay_c.Location = new System.Drawing.Point(251, 46);
            this.ngay_c.Mask = "00/00/0000";
            this.ngay_c.Name = "ngay_c";
            this.ngay_c.Size = new System.Drawing.Size(141, 20);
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
            this.ultraButton1.Location = new System.Drawing.Point(129, 173);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(70, 23);
            this.ultraButton1.TabIndex = 9;
            this.ultraButton1.Text = "Xem ";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // lbl1
            // 
            appearance37.TextHAlignAsString = "Center";
            this.lbl1.Appearance = appearance37;
            this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.Location = new System.Drawing.Point(21, 1);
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
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh.DisplayLayout.Appearance = appearance13;
            this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh.DisplayLayout.Override.CellAppearance = appearance20;
            this.ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh.DisplayLayout.Override.RowAppearance = appearance23;
            this.ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ma_kh.kieu = null;
            this.ma_kh.Location = new System.Drawing.Point(56, 71);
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
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_dtac.DisplayLayout.Appearance = appearance25;
            this.ma_dtac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_dtac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.GroupByBox.Appearance = appearance26;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.ma_dtac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            this.ma_dtac.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_dtac.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_dtac.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_dtac.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.ma_dtac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_dtac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_dtac.DisplayLayout.Override.CellAppearance = appearance32;
            this.ma_dtac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_dtac.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            appearance34.TextHAlignAsString = "Left";
            this.ma_dtac.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.ma_dtac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_dtac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.ma_dtac.DisplayLayout.Override.RowAppearance = appearance35;
            this.ma_dtac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_dtac.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.ma_dtac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_dtac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_dtac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_dtac.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ma_dtac.kieu = null;
            this.ma_dtac.Location = new System.Drawing.Point(251, 71);
            this.ma_dtac.Name = "ma_dtac";
            this.ma_dtac.Size = new System.Drawing.Size(141, 22);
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
            // dr_mau
            // 
            this.dr_mau.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.dr_mau.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem6.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem6.DataValue = "";
            valueListItem6.DisplayText = "Bản kê";
            valueListItem7.DataValue = "1";
            valueListItem7.DisplayText = "Bản kê người nhận, COD";
            valueListItem8.DataValue = "2";
            valueListItem8.DisplayText = "Bản kê quận/huyện";
            this.dr_mau.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7,
            valueListItem8});
            this.dr_mau.kieu = null;
            this.dr_mau.Location = new System.Drawing.Point(56, 127);
            this.dr_mau.Name = "dr_mau";
            this.dr_mau.Size = new System.Drawing.Size(336, 25);
            this.dr_mau.TabIndex = 6;
            this.dr_mau.ten = "";
            this.dr_mau.Visible = false;
            // 
            // lbl_mau
            // 
            this.lbl_mau.Location = new System.Drawing.Point(9, 134);
            this.lbl_mau.Name = "lbl_mau";
            this.lbl_mau.Size = new System.Drawing.Size(41, 23);
            this.lbl_mau.TabIndex = 175;
            this.lbl_mau.Text = "Mẫu in";
            this.lbl_mau.Visible = false;
            // 
            // kvuc
            // 
            this.kvuc.DisplayMember = "";
            this.kvuc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.kvuc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem9.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem9.DataValue = "0";
            valueListItem9.DisplayText = "Toàn bộ";
            valueListItem1.DataValue = "1";
            valueListItem1.DisplayText = "Trong nước";
            valueListItem2.DataValue = "2";
            valueListItem2.DisplayText = "Quốc tế";
            this.kvuc.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem1,
            valueListItem2});
            this.kvuc.kieu = null;
            this.kvuc.Location = new System.Drawing.Point(251, 98);
            this.kvuc.Name = "kvuc";
            this.kvuc.Size = new System.Drawing.Size(141, 25);
            this.kvuc.TabIndex = 5;
            this.kvuc.ten = "";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(179, 98);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(83, 23);
            this.ultraLabel1.TabIndex = 177;
            this.ultraLabel1.Text = "Khu vực";
            // 
            // xem_bao_cao_kqkd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 244);
            this.Controls.Add(this.kvuc);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.dr_mau);
            this.Controls.Add(this.lbl_mau);
            this.Controls.Add(this.ngay_c);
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
            this.Name = "xem_bao_cao_kqkd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xem_bao_cao";
            this.Load += new System.EventHandler(this.xem_bao_cao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bc37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_mau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kvuc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
