/*
 * Collects a date range and optional customer and partner codes, then produces a report from
 * stored-procedure results. Callers set the public properties before the form loads, because the
 * Load handler copies them into the controls only once; the report name also chooses which extra
 * controls appear. The Excel button runs CPN_SLUONG_SMS through this class's own static chain
 * (Fdt_LKE, then P_THEM_MANG_THSO, Fdt_LK, Fds_LK and Fcn_KNOI) and hands the first table to
 * Cthuvien.bang.Excel_FromDataTable. The kqkd_ct and kqkd_th builders, chosen by chon_bc, pair
 * numbered result rows ("BK") with a one-row header table ("CH") and either open a report viewer
 * or fill an XML Excel template through InputExcel.
 */
using Cthuvien;
using Infragistics.Win.Misc;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_sms : fnhap
    {
        /// <summary>
        /// Report key that Load compares against fixed names to choose which buttons appear, that
        /// chon_bc switches on, and that the F1 and Return key handlers test; it must be set before
        /// the form is shown.
        /// </summary>
        public string ten_bao_cao {
            get
            {
                return m_ten_bao_cao;
            }

            set
            {
                m_ten_bao_cao = value;
            }
        }
        /// <summary>
        /// Text that Load copies into the title label lbl1; a null value leaves the label empty.
        /// </summary>
        public string lable1
        {
            get
            {
                return m_lbl1;
            }

            set
            {
                m_lbl1 = value;
            }
        }

        /// <summary>
        /// Load writes this into the start-date box, but later in the same handler the box is reset
        /// to the first day of the current month, so this value is not what ends up shown.
        /// </summary>
        public string ngay_dau
        {
            get
            {
                return m_ngay_d;
            }

            set
            {
                m_ngay_d = value;
            }
        }

        /// <summary>
        /// Copied into the end-date box on Load and later replaced there by today's date, in the
        /// same way as ngay_dau.
        /// </summary>
        public string ngay_cuoi
        {
            get
            {
                return m_ngay_c;
            }

            set
            {
                m_ngay_c = value;
            }
        }
        public string lable2
        {
            get
            {
                return m_lbl2;
            }

            set
            {
                m_lbl2 = value;
            }
        }
        public string lable3
        {
            get
            {
                return m_lbl3;
            }

            set
            {
                m_lbl3 = value;
            }
        }
        public string lable4
        {
            get
            {
                return m_lbl4;
            }

            set
            {
                m_lbl4 = value;
            }
        }

        public string lable5
        {
            get
            {
                return m_lbl5;
            }

            set
            {
                m_lbl5 = value;
            }
        }
        public string check1
        {
            get
            {
                return m_chk1;
            }

            set
            {
                m_chk1 = value;
            }
        }

        /// <summary>
        /// Shows or hides the start-date label and box together on Load.
        /// </summary>
        public bool visible1
        {
            get
            {
                return m_visible1;
            }

            set
            {
                m_visible1 = value;
            }
        }
        /// <summary>
        /// Shows or hides the end-date label and box together on Load.
        /// </summary>
        public bool visible2
        {
            get
            {
                return m_visible2;
            }

            set
            {
                m_visible2 = value;
            }
        }
        public bool visible3
        {
            get
            {
                return m_visible3;
            }

            set
            {
                m_visible3 = value;
            }
        }
        /// <summary>
        /// Shows or hides the customer-code label lbl4 on Load; the customer box itself is always
        /// made visible.
        /// </summary>
        public bool visible4
        {
            get
            {
                return m_visible4;
            }

            set
            {
                m_visible4 = value;
            }
        }

        /// <summary>
        /// Shows or hides the partner-code label lbl5 on Load.
        /// </summary>
        public bool visible5
        {
            get
            {
                return m_visible5;
            }

            set
            {
                m_visible5 = value;
            }
        }
        public bool visible6
        {
            get
            {
                return m_visible6;
            }

            set
            {
                m_visible6 = value;
            }
        }
        public bool visible7
        {
            get
            {
                return m_visible7;
            }

            set
            {
                m_visible7 = value;
            }
        }
        public bool visible8
        {
            get
            {
                return m_visible8;
            }

            set
            {
                m_visible8 = value;
            }
        }
        public bool visible9
        {
            get
            {
                return m_visible9;
            }

            set
            {
                m_visible9 = value;
            }
        }
        public bool visible10
        {
            get
            {
                return m_visible10;
            }

            set
            {
                m_visible10 = value;
            }
        }
        public bool visible11
        {
            get
            {
                return m_visible11;
            }

            set
            {
                m_visible11 = value;
            }
        }
        public bool visible12
        {
            get
            {
                return m_visible12;
            }

            set
            {
                m_visible12 = value;
            }
        }
        public bool visible13
        {
            get
            {
                return m_visible13;
            }

            set
            {
                m_visible13 = value;
            }
        }
        public bool visible14
        {
            get
            {
                return m_visible14;
            }

            set
            {
                m_visible14 = value;
            }
        }

        /// <summary>
        /// Defaults show both dates and the two code labels; every other flag starts false.
        /// </summary>
        bool m_visible1 = true, m_visible2 = true, m_visible3 = false,
            m_visible4 = true, m_visible5 = true, m_visible6 = false, m_visible7 = false, m_visible8 = false,
            m_visible9 = false, m_visible10 = false, m_visible11 = false, m_visible12 = false, m_visible13 = false, m_visible14 = false;

        string m_lbl1;
        string m_lbl2;
        string m_lbl3;
        string m_lbl4;
        string m_lbl5;
        string m_ngay_d, m_ngay_c, m_chk1,m_ten_bao_cao;
        /// <summary>
        /// Upper-casing the customer box makes typed codes come out in capitals before the Leave
        /// and Return handlers use them.
        /// </summary>
        public xem_bao_cao_sms()
        {
            InitializeComponent();
            ma_kh.CharacterCasing = CharacterCasing.Upper;
        }

        /// <summary>
        /// Runs once when the form opens: copies caller settings to the controls, picks buttons by
        /// report name, then builds the lookup tables and sets default dates. The date defaults
        /// near the end overwrite the caller's dates, and the last statement overrides every
        /// earlier Excel-button decision.
        /// </summary>
        private void xem_bao_cao_Load(object sender, EventArgs e)
        {
            lbl1.Text = m_lbl1;
            lbl2.Text = m_lbl2;
            lbl3.Text = m_lbl3;
            lbl4.Text = m_lbl4;

            lbl2.Visible = m_visible1;
            ngay_d.Visible = m_visible1;
            ngay_d.Text = m_ngay_d;
            lbl3.Visible = m_visible2;
            ngay_c.Visible = m_visible2;
            ngay_c.Text = m_ngay_c;
            lbl4.Visible = m_visible4;
            ma_kh.Visible = true;
            btn_excel.Visible = false;
            lbl5.Visible = m_visible5;
            // The session record from Fse_KTRA provides ma_dvi, the unit code that the branches
            // below compare against.
            Cthuvien.se.se_nsd so_nsd = Cthuvien.se.Fse_KTRA();
            // Report BC37 is the only one that reveals the grid and its Thông tin and Lưu buttons,
            // which load and save rows in that grid.
            if (m_ten_bao_cao == "BC37")
            {
                gr_bc37.Visible = true;
                tt_ct.Visible = true;
                ultraButton2.Visible = true;
            }
            // Each of these report-name checks turns the Excel button on; because the final
            // statement of this handler sets it visible in every case, none of them changes the
            // result.
            if (m_ten_bao_cao == "doanh_thu")
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "kqkd_ct")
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
            // For this report the button is switched on only when the session unit code matches
            // one of the listed values.
            if (m_ten_bao_cao == "bd3_doitac" && (so_nsd.ma_dvi == "560" || so_nsd.ma_dvi == "200" || so_nsd.ma_dvi == "141" || so_nsd.ma_dvi == "230" || so_nsd.ma_dvi == "520" || so_nsd.ma_dvi == "210" ||so_nsd.ma_dvi == "250" ||so_nsd.ma_dvi == "251"))
            {
                btn_excel.Visible = true;

            }
            if (m_ten_bao_cao == "kqkd_ct" || m_ten_bao_cao == "kqkd_th" )
            {
                btn_excel.Visible = true;

            }
            // Copy() gives this form its own table, so trimming rows and columns here leaves the
            // shared customer table in Cthuvien.se unchanged.
            DataTable dt_ma_kh = Cthuvien.se.b_dt_ma_kh.Copy();
            // Both branches make the same calls; they differ only in which of "ten" and "ten_tat"
            // goes into the column list given to P_BO_COT and which is passed with "ma" to
            // P_DOI_VTRI.
            if (so_nsd.ma_dvi == "370")
            {
                Cthuvien.bang.P_BO_HANG(ref dt_ma_kh, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_ma_kh, "ma", "ten_tat");
            }
            else
            {
                Cthuvien.bang.P_BO_HANG(ref dt_ma_kh, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_ma_kh, "ma", "ten");
            }
            ma_kh.DataSource = dt_ma_kh;

            // Same shaping as the customer list, but P_BO_HANG gets loai value "1" instead of "2",
            // which yields the partner list.
            DataTable dt_ma_dtac = Cthuvien.se.b_dt_ma_kh.Copy();
            if (so_nsd.ma_dvi == "370")
            {
                Cthuvien.bang.P_BO_HANG(ref dt_ma_dtac, "loai", "1");
                Cthuvien.bang.P_BO_COT(ref dt_ma_dtac, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_ma_dtac, "ma", "ten_tat");
            }
            else
            {
                Cthuvien.bang.P_BO_HANG(ref dt_ma_dtac, "loai", "1");
                Cthuvien.bang.P_BO_COT(ref dt_ma_dtac, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_ma_dtac, "ma", "ten");
            }
            ma_dtac.DataSource = dt_ma_dtac;
            
            // Built with exactly the same arguments as the customer list above.
            DataTable dt_ma_all = Cthuvien.se.b_dt_ma_kh.Copy();
            if (so_nsd.ma_dvi == "370")
            {
                Cthuvien.bang.P_BO_HANG(ref dt_ma_all, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref dt_ma_all, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_ma_all, "ma", "ten_tat");
            }
            else
            {
                Cthuvien.bang.P_BO_HANG(ref dt_ma_all, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref dt_ma_all, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_ma_all, "ma", "ten");
            }


            // No Copy() is taken here, unlike the tables above, so P_DOI_VTRI is handed the table
            // returned by Cthuvien.se.b_dt_cbo.
            DataTable dt_ma_cbo = Cthuvien.se.b_dt_cbo;
            Cthuvien.bang.P_DOI_VTRI(ref dt_ma_cbo, "ma", "ten");

            // The print-template selector appears only for the two unit codes that the code below
            // fills with named entries.
            if (so_nsd.ma_dvi == "682" || so_nsd.ma_dvi == "320")
            {
                lbl_mau.Visible = true;
                dr_mau.Visible = true;
            }
            // Binding this table replaces the selector's designer items. Row 0 has code "" and row
            // 1 has code "1"; unit 682 names those two rows, unit 320 names them and adds a row
            // with code "2", and for any other unit the names stay null while the selector stays
            // hidden.
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            dt.Rows.Add();
            dt.Rows[0]["ma"] = "";
            dt.Rows.Add();
            dt.Rows[1]["ma"] = "1";
            if (so_nsd.ma_dvi == "682")
            {
                dt.Rows[0]["ten"] = "Bảng kê đầy đủ ";
                dt.Rows[1]["ten"] = "Bảng kê thu gọn";
            }

            if (so_nsd.ma_dvi == "320")
            {
                dt.Rows[0]["ten"] = "Đầy đủ ";
                dt.Rows[1]["ten"] = "Thu gọn";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "quốc tế";
            }
            dr_mau.DataSource = dt;
            dr_mau.DisplayMember = ("ten");
            dr_mau.ValueMember = ("ma");
            // Index 0 is the "" row; kqkd_ct reads SelectedIndex rather than the value, so this
            // default adds no suffix to the template name.
            dr_mau.SelectedIndex = 0;

            // Defaults span from the first of the current month to today, in dd/MM/yyyy to match
            // the 00/00/0000 mask.
            ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
            ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");


            btn_excel.Visible = true;
        }

        /// <summary>
        /// Only "kqkd_ct" and "kqkd_th" are dispatched; any other report name makes this do
        /// nothing. b_kieu_in "E" sends output to Excel, and any other value opens the report
        /// viewer.
        /// </summary>
        private void chon_bc(string b_kieu_in)
        {
            Cthuvien.se.se_nsd so_nsd = Cthuvien.se.Fse_KTRA();
            switch (m_ten_bao_cao)
            {
                case "kqkd_ct": kqkd_ct(b_kieu_in); break;
                case "kqkd_th": kqkd_th(b_kieu_in); break;
            }
        }

        /// <summary>
        /// Passing "" means the report-viewer path is taken, not Excel.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            chon_bc("");
        }

        #region BC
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
        { }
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
        /// Builds the detailed result report: it queries the date range, customer, partner and
        /// region, numbers the rows, adds a header table with the total of tong_thu, and works out
        /// the template name from a database lookup plus the selected print template.
        /// </summary>
        private void kqkd_ct(string b_kieu)
        {
            Cthuvien.se.se_nsd so_nsd = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable(), dt_ct4 = new DataTable();
            // A null kvuc.Value makes ToString throw; the empty catch then leaves "0", the same
            // code as the "Toàn bộ" item.
            string b_kv = "0"; try { b_kv = kvuc.Value.ToString(); } catch { };

            // Dates pass through chuyen.CNG_SO before being sent; the codes go as typed, and after
            // Leave they hold the "ma" value of the selected row.
            object[] arrParams = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, ma_dtac.Text, b_kv };
            string h = @"CPN_KQKD_NGAY_CT_1";
            // Unit 230 reads from a different stored procedure that takes the same parameters.
            if (so_nsd.ma_dvi == "230")
            {
                h = @"CPN_KQKD_VTAI_NGAY_CT";
            }
            try
            {
                // A query failure shows its message and stops, so no report is produced.
                dt = dbsql.Fdt_LKE(arrParams, h);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            // Overwrites stt with 1-based row numbers (rows 0, 1, 2 become 1, 2, 3); the result
            // must contain an stt column, since a missing column throws here outside any try.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;

            }

            // The copy is named "BK" so the template or report can bind to the rows by table name
            // next to "CH".
            dt_ct4 = dt.Copy();
            dt_ct4.TableName = "BK";
            ds.Tables.Add(dt_ct4);

            // One-row header table: the dates as typed, the session unit name and the formatted
            // tong_thu total.
            DataTable dt_CH = new DataTable();
            dt_CH.TableName = "CH";
            dt_CH.Columns.Add("ngay_d", typeof(string));
            dt_CH.Columns.Add("ngay_c", typeof(string));
            dt_CH.Columns.Add("ten_cty", typeof(string));
            dt_CH.Columns.Add("tong_thu", typeof(string));
            dt_CH.Rows.Add();
            dt_CH.Rows[0][0] = ngay_d.Text;
            dt_CH.Rows[0][1] = ngay_c.Text;
            dt_CH.Rows[0][2] = so_nsd.ten_dvi;
            dt_CH.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong_thu"), 1);
            dt_CH.AcceptChanges();
            ds.Tables.Add(dt_CH);
          
            // Fallback template name, used when the PBP_KIEU_BC lookup throws, for example because
            // it returns no rows or lacks ten_bc.
            string bc = "KQKD_CT_200";
            try
            {
                DataTable dtbk = dbsql.Fdt_LKE((object)"KQKD_CT", "PBP_KIEU_BC");
                bc = dtbk.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            try
            {
                // Any index other than 0 is appended as "_" plus the index; for example, index 2
                // with the fallback name gives "KQKD_CT_200_2".
                string b_mau = dr_mau.SelectedIndex.ToString();
                if (b_mau != "0")
                {
                    bc = bc + "_" + b_mau;
                }
            }
            catch { }
            
            string b_tenout = "";
            if (b_kieu == "E")
            {
                try
                {
                    // Margin values come from the session fields ten_db, ten_dbo and ip, parsed in
                    // that order; the first value that fails to parse leaves itself and every
                    // later one at 0, and lphai always stays 0.
                    float lcao = 0, ltren = 0, ltrai = 0, lphai = 0;
                    try
                    {
                        lcao = float.Parse(so_nsd.ten_db);
                        ltren = float.Parse(so_nsd.ten_dbo);
                        ltrai = float.Parse(so_nsd.ip);
                    }
                    catch { }
                    try
                    {
                        // Any exception from InputExcel is swallowed here, so a failed export
                        // shows nothing from this method; InputExcel itself shows a message only
                        // when opening the saved workbook fails.
                        InputExcel(ds, bc + ".xml", "output/", ref b_tenout, so_nsd.ten_sv, lcao, ltren, ltrai, lphai);
                    }
                    catch (Exception) { }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                };
            }
            else
            {
                // Any kind other than "E" opens the .rpt of the same base name in the BC_KT viewer
                // with the two tables.
                BC_KT bc1 = new BC_KT(ds, bc + ".rpt", "");
                bc1.Show();
            }
        }
        /// <summary>
        /// Loads the XML template from the BC folder under the start-up path, fills it from the
        /// data set, saves it to a time-stamped .xls under output, then opens it in a new Excel
        /// instance. b_tenout receives the output path before any work is done, so the caller gets
        /// the path even if a later step fails.
        /// </summary>
        public static void InputExcel(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top)
        {
            // b_ten must include the extension, such as "KQKD_TH.xml"; a missing file makes Load
            // throw to the caller.
            string b_tenfile = Application.StartupPath + "\\BC\\" + b_ten;
            b_tenout = System.Windows.Forms.Application.StartupPath + @"\output\baocao" + System.DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
            string path = b_tenout;
            // lay template
            XmlDocument template = new XmlDocument();
            template.Load(b_tenfile);
            // tao excelfiller
            ExcelDataSetTemplateEditor.CExcelMLFiller filler = new ExcelDataSetTemplateEditor.CExcelMLFiller(ds, template.OuterXml);

            // OperationFailed is checked both after the filler is built and after Transform; if
            // ErrorList has any entry, the loop returns on it and nothing is saved.
            if (!filler.OperationFailed)
            {
                //Fill the template with data
                filler.Transform();

                //Check if the filler was successful 
                if (filler.OperationFailed)
                {
                    foreach (string StrError in filler.ErrorList)
                        return;
                }

            }
            else
            {
                foreach (string StrError in filler.ErrorList)
                    return;
            }


            //Save the output
            filler.ExcelMLDocument.Save(path);
            //Show it in excel

            Microsoft.Office.Interop.Excel.Application ExcelObj =
                    (Microsoft.Office.Interop.Excel.Application)System.Activator.CreateInstance(
                    System.Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
            // UserControl set to true leaves the Excel instance under the user's control once it
            // has been shown.
            ExcelObj.UserControl = true;
            System.Globalization.CultureInfo currentCI = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            System.Threading.Thread.CurrentThread.CurrentCulture = currentCI;
            string file = (path);

            string os = "";
            // The WMI query only fills os, which is not read afterwards; if the query throws, the
            // outer catch runs the same open-and-show steps, so both paths open the workbook.
            try
            {
                System.Management.ManagementObjectSearcher searcher =
                    new System.Management.ManagementObjectSearcher("select * from Win32_OperatingSystem");

                foreach (System.Management.ManagementObject managementObject in searcher.Get())
                {
                    if (managementObject["Caption"] != null)
                    {
                        os = managementObject["Caption"].ToString();
                    }
                }
                try
                {
                    // Type.Missing fills every optional Workbooks.Open argument; after opening,
                    // the active sheet's rows are auto-fitted and Excel is shown maximized.
                    Microsoft.Office.Interop.Excel.Workbook wb1 = ExcelObj.Workbooks.Open(file,
                            Type.Missing,
                            Type.Missing,
                            Type.Missing, Type.Missing,
                            Type.Missing,
                            Type.Missing,
                            Type.Missing,
                            Type.Missing,
                            Type.Missing,
                            Type.Missing,
                            Type.Missing,
                            Type.Missing,
                            Type.Missing,
                            Type.Missing);
                    Microsoft.Office.Interop.Excel.Worksheet objSheet = (Microsoft.Office.Interop.Excel.Worksheet)wb1.ActiveSheet;

                    objSheet.Cells.Rows.AutoFit();
                    ExcelObj.Visible = true;
                    ExcelObj.Workbooks[1].Windows[1].WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;

                }
                catch (Exception ex)
                {
                    // If Excel fails to open the file, the message is shown and the shell opens
                    // the file with its default .xls handler instead.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    System.Diagnostics.Process.Start(file);
                }
            }
            catch
            {
                try
                {
                    Microsoft.Office.Interop.Excel.Workbook wb1 = ExcelObj.Workbooks.Open(file,
                             Type.Missing,
                             Type.Missing,
                             Type.Missing, Type.Missing,
                             Type.Missing,
                             Type.Missing,
                             Type.Missing,
                             Type.Missing,
                             Type.Missing,
                             Type.Missing,
                             Type.Missing,
                             Type.Missing,
                             Type.Missing,
                             Type.Missing);
                    Microsoft.Office.Interop.Excel.Worksheet objSheet = (Microsoft.Office.Interop.Excel.Worksheet)wb1.ActiveSheet;
                    objSheet.Cells.Rows.AutoFit();
                    ExcelObj.Visible = true;
                    ExcelObj.Workbooks[1].Windows[1].WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    System.Diagnostics.Process.Start(file);
                }
            }


        }
        /// <summary>
        /// Summary counterpart of kqkd_ct: it always uses CPN_KQKD_NGAY_TH, ignores the
        /// print-template selector, and fills Excel through c_excelmau.InputExcel rather than this
        /// class's InputExcel. The session is read only after the query, since the query call does
        /// not use it.
        /// </summary>
        private void kqkd_th(string b_kieu)
        {

            DataSet ds = new DataSet();
            DataTable dt = new DataTable(), dt_ct4 = new DataTable();
            string b_kv = "0"; try { b_kv = kvuc.Value.ToString(); } catch { };

            object[] arrParams = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, ma_dtac.Text, b_kv };
            try
            {
                dt = dbsql.Fdt_LKE(arrParams, "CPN_KQKD_NGAY_TH");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
            }

            dt_ct4 = dt.Copy();
            dt_ct4.TableName = "BK";
            ds.Tables.Add(dt_ct4);

            DataTable dt_CH = new DataTable();
            dt_CH.TableName = "CH";
            dt_CH.Columns.Add("ngay_d", typeof(string));
            dt_CH.Columns.Add("ngay_c", typeof(string));
            dt_CH.Columns.Add("ten_cty", typeof(string));
            dt_CH.Columns.Add("tong_thu", typeof(string));
            dt_CH.Rows.Add();
            Cthuvien.se.se_nsd so_nsd = Cthuvien.se.Fse_KTRA();
            dt_CH.Rows[0][0] = ngay_d.Text;
            dt_CH.Rows[0][1] = ngay_c.Text;
            dt_CH.Rows[0][2] = so_nsd.ten_dvi;
            dt_CH.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong_thu"), 1);
            dt_CH.AcceptChanges();
            ds.Tables.Add(dt_CH);
            
            string bc = "KQKD_TH";
            try
            {
                // As in kqkd_ct, a failed or empty PBP_KIEU_BC lookup keeps "KQKD_TH" as the
                // template name.
                DataTable dtbk = dbsql.Fdt_LKE((object)"KQKD_TH", "PBP_KIEU_BC");
                bc = dtbk.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string b_tenout = "";
            if (b_kieu == "E")
            {
                try
                {
                    float lcao = 0, ltren = 0, ltrai = 0, lphai = 0;
                    try
                    {
                        lcao = float.Parse(so_nsd.ten_db);
                        ltren = float.Parse(so_nsd.ten_dbo);
                        ltrai = float.Parse(so_nsd.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, bc + ".xml", "output/", ref b_tenout, so_nsd.ten_sv, lcao, ltren, ltrai, lphai);
                    }
                    catch { }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                };
            }
            else
            {
                BC_KT bc1 = new BC_KT(ds, bc + ".rpt", "");
                bc1.Show();
            }
        }
        private void tt_ct_ngay(string b_kieu)
        {
 
        }
        private void bk_cl_ngay(string b_kieu)
        { }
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
        { }
        private void cong_no_th(string b_kieu)
        { }
        private void cong_no_th_dtac()
        { }

        private void cong_no(string b_kieu)
        {
        }
        private void cong_no_dtac(string b_kieu)
        {  }
        private void bd3_tinh_hk(string b_kieu_in)
        {
        }
        private void bd3_doitac(string b_kieu_in,int b_so_cot)
        {
        }
        private void bd3_ghichu(string b_kieu)
        { }
        private void bd3_kh()
        { }
        private void cong_no_th_ttinh()
        { }
        private void tien_do_bao_phat(string b_kieu_in)
        { }
        private void tien_do_bao_phat_khct()
        {  }
        private void tien_do_bao_phat_dtac_ct(string b_kieu_in)
        { }
        private void tien_do_bao_phat_th()
        { }
        private void tien_do_bao_phat_kh()
        { }
        private void tien_do_bao_phat_dtac()
        { }
        private void cod_ct(string b_kieu)
        { }
        private void chi_phi_th(string b_kieu)
        { }


        /// <summary>
        /// Any parse failure, such as "", null, "12a" or a value beyond int range like
        /// "99999999999", returns 0 instead of throwing.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int b_int;
            try { b_int = int.Parse(b_bien); }
            catch { b_int = 0; }
            return b_int;
        }
        #endregion


        private void lbl1_Click(object sender, EventArgs e)
        {

        }

        private void tt_ct_Click(object sender, EventArgs e)
        {
            Xem_tt_ct();
        }

        /// <summary>
        /// Loads the BC37 grid from CPN_BP_THEO_DOI_CHUYEN_THU_GIAO for the start date and customer
        /// code. The grid is rebound only when rows come back, so an empty result leaves the
        /// previous rows; every exception is swallowed.
        /// </summary>
        private void Xem_tt_ct()
        {
            try
            {
                Cthuvien.se.se_nsd so_nsd = new Cthuvien.se.se_nsd();
                int ngay_d = 0;
                if (this.ngay_d.Text != "")
                {
                    // The start date is converted only when the box text is not empty; otherwise 0
                    // is sent.
                    ngay_d = Cthuvien.chuyen.CNG_SO(this.ngay_d.Text);
                }
                string ma_kh = "";
                if (this.ma_kh.Text != "")
                {
                    ma_kh = this.ma_kh.Text;
                }
                object[] arrParams = new object[] { ngay_d, ma_kh };
                DataTable dt = dbsql.Fdt_LKE(arrParams, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");

                if (dt.Rows.Count > 0)
                {
                    gr_bc37.DataSource = dt;
                }
            }
            catch (Exception) { }


        }

        /// <summary>
        /// Serialises every BC37 grid row into one chuyenthu XML string, one sochuyen element per
        /// row, and sends it to CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO. An empty grid sends
        /// nothing.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {

            string tra = "";
            if (gr_bc37.Rows.Count > 0)
            {
                tra = tra + "<chuyenthu>";
                for (int i = 0; i < gr_bc37.Rows.Count; i++)
                {
                    // Cells are read by position 1 to 8, skipping cell 0 (stt), so the element
                    // mapping depends on the column order of whatever table is bound at the time.
                    tra = tra + " <sochuyen><tinh>" + gr_bc37.Rows[i].Cells[1].Value + "</tinh><ten_dvi>" + gr_bc37.Rows[i].Cells[2].Value + "</ten_dvi><ngay_ht>" + gr_bc37.Rows[i].Cells[3].Value + "</ngay_ht><chuyen_thu>" + gr_bc37.Rows[i].Cells[4].Value + "</chuyen_thu><tui_so>" + gr_bc37.Rows[i].Cells[5].Value + "</tui_so><kluong>" + gr_bc37.Rows[i].Cells[6].Value + "</kluong><tui_f>" + gr_bc37.Rows[i].Cells[7].Value + "</tui_f><ghi_chu>" + gr_bc37.Rows[i].Cells[8].Value + "</ghi_chu></sochuyen>";
                }
                tra = tra + "</chuyenthu>";
                object[] arrParams2 = new object[] { tra };
                try
                {
                    DataTable dt2 = dbsql.Fdt_LKE(arrParams2, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");
                    // Success is reported only when the first cell of the first result row is "1";
                    // any other result and any exception end silently.
                    if (dt2.Rows[0][0].ToString() == "1")
                    {
                        MessageBox.Show("Cập nhật BC37 thành công!");
                    }
                }
                catch { }
              
            }
        }

        /// <summary>
        /// F1 opens the lookup form that matches the report, reusing an already open instance from
        /// Ff_MO when there is one and making this form its owner. Return checks that the typed
        /// code exists and sends focus back to the box when it does not.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                if (ten_bao_cao == "bd3_kh" || ten_bao_cao == "bd3_doitac")
                {
                    BP_MA_CN_KH f = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (f == null) f = new BP_MA_CN_KH();
                    f.Owner = this;
                    f.Show();
                    f.Activate();
                }
                else if (ten_bao_cao == "bd3_tinh")
                {
                    BP_ma_tinh f = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                    if (f == null) f = new BP_ma_tinh();
                    f.Owner = this;
                    f.Show();
                    f.Activate();
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                
                if (ten_bao_cao == "bd3_kh" )
                {
                    object[] arrParams = new object[] { ma_kh.Text };
                    DataTable dt = dbsql.Fdt_LKE(arrParams, "CPN_MA_KH_TEN");
                    if (dt.Rows.Count == 0)
                    {
                        MessageBox.Show("Mã khách hàng chưa khai báo");
                        ma_kh.Focus();
                    }
                }
                else if (ten_bao_cao == "bd3_tinh")
                {
                    DataTable dt = dbsql.Fdt_LKE((object)ma_kh.Text, "CPN_MA_TINH_MA_BCHINH");
                    if (dt.Rows.Count == 0)
                    {
                        MessageBox.Show("Mã tỉnh chưa khai báo");
                        ma_kh.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Copies the hidden ret_ma_kh box into the customer box whenever its text changes, so
        /// setting ret_ma_kh sets the customer code.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            ma_kh.Text = ret_ma_kh.Text;
        }

        /// <summary>
        /// Exports the SMS volume for the date range straight to Excel. Dates go through CNG_CSO
        /// and chuyen_int, so an unparsable date is sent as 0. The unqualified Fdt_LKE resolves to
        /// this class's static method, which uses Fcn_KNOI's connection rather than dbsql's.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {

            Cthuvien.se.se_nsd so_nsd = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable(), dt_ct4 = new DataTable();
            DataTable chiphi = new DataTable();
            DataSet dscp = new DataSet { };
            int ngay_d = chuyen_int(Cthuvien.chuyen.CNG_CSO(this.ngay_d.Text));
            int ngay_c = chuyen_int(Cthuvien.chuyen.CNG_CSO(this.ngay_c.Text));
            


            object[] arrParams4 = new object[] { ngay_d, ngay_c };
            DataTable dt1 = Fdt_LKE(arrParams4, "CPN_SLUONG_SMS");
            Cthuvien.bang.Excel_FromDataTable(dt1);
        }



        /// <summary>
        /// Runs stored procedure b_ham on a fresh connection and returns its data set with
        /// lower-cased column names. The finally blocks clear and dispose the command and close the
        /// connection even when execution throws.
        /// </summary>
        private static DataSet Fds_LK(string b_ham, object[] b_gtri)
        {
            DataSet ds;
            SqlConnection cnn = Fcn_KNOI();

            try
            {
                SqlCommand cmd = dbsql.Fcmd_KHTAO_PR(b_ham, cnn);
                // CommandTimeout is 300 seconds, because these procedures can run longer than the
                // default timeout.
                cmd.CommandTimeout = 300;
                try
                {
                    // DeriveParameters asks the server for the procedure's parameter list. Values
                    // are assigned in order to Input and InputOutput parameters only, which skips
                    // the return-value parameter; b_gtri needs at least that many entries, or
                    // indexing throws, and extra entries are ignored.
                    SqlCommandBuilder.DeriveParameters(cmd);
                    int i = 0;
                    foreach (SqlParameter p in cmd.Parameters)
                        if (p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput)
                            p.Value = Cthuvien.chuyen.OBJ_S(b_gtri[i++]);
                    //Lấy giá trị trả về cho dataset                
                    ds = dbsql.Fds_TRA(cmd);
                    for (int i4 = 0; i4 < ds.Tables.Count; i4++)
                    {
                        DataTable dt = ds.Tables[i4];
                        Cthuvien.bang.P_TENCOL_LOW(ref dt);
                    }
                }
                finally
                {
                    cmd.Parameters.Clear();
                    cmd.Dispose();
                }
            }
            finally
            {
                cnn.Close(); cnn.Dispose();
            }
            return ds;
        }
        /// <summary>
        /// Returns a connection that is already open; the caller owns it and must close it, as
        /// Fds_LK does in its finally.
        /// </summary>
        public static SqlConnection Fcn_KNOI()
        {

            SqlConnection conn = new SqlConnection();
            {
                conn.ConnectionString = "User ID=<user>;Data Source=203.0.113.10;Initial Catalog=tracking;Password=<password>";

                conn.Open();
            }


            return conn;
        }
        /// <summary>
        /// Puts the session values in front of the caller's values before running; for example, {
        /// ngay_d, ngay_c } becomes { ma_dvi, nsd, pas, ngay_d, ngay_c }, so the procedure must
        /// declare its inputs in that order.
        /// </summary>
        public static DataTable Fdt_LKE(object[] b_gtri, string b_ham)
        {
            P_THEM_MANG_THSO(ref b_gtri);
            return Fdt_LK(b_ham, b_gtri);
        }
        /// <summary>
        /// A null or empty b_gtri becomes just the three session values. Otherwise a new array of 3
        /// + n elements is built, and the ref parameter is pointed at it rather than changing the
        /// caller's array.
        /// </summary>
        public static void P_THEM_MANG_THSO(ref object[] b_gtri)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            object[] b_so = new object[] { se.ma_dvi, se.nsd, se.pas };
            if (b_gtri == null || b_gtri.Length == 0) b_gtri = b_so;
            else
            {
                object[] b_gtrimoi = new object[b_so.Length + b_gtri.Length];
                for (int i = 0; i < b_so.Length; i++)
                    b_gtrimoi[i] = b_so[i];
                for (int i = b_so.Length; i < b_gtrimoi.Length; i++)
                    b_gtrimoi[i] = b_gtri[i - b_so.Length];
                b_gtri = b_gtrimoi;
            }

        }
        /// <summary>
        /// Returns the first table, or null when the procedure returns no tables; callers such as
        /// btn_excel_Click pass that null straight on.
        /// </summary>
        public static DataTable Fdt_LK(string b_ham, object[] b_gtri)
        {
            DataSet ds = Fds_LK(b_ham, b_gtri);
            DataTable dt = null;
            if (ds != null && ds.Tables.Count > 0)
                dt = ds.Tables[0];
            return dt;
        }

        private void P_LKE()
        {
        }

        /// <summary>
        /// Unlike ma_kh_KeyDown, F1 here opens the customer lookup whatever the report name.
        /// </summary>
        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                    BP_MA_CN_KH f = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (f == null) f = new BP_MA_CN_KH();
                    f.Owner = this;
                    f.Show();
                    f.Activate();
            }
        }

        private void chk_tt_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replaces the typed text with the "ma" cell of the selected row; when no row is selected
        /// the exception is swallowed and the typed text stays. Blank text is left as it is.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            if (ma_kh.Text.Trim() != "")
            { try { ma_kh.Text = (ma_kh.SelectedRow.Cells["ma"]).Text; } catch { } }
        }

        /// <summary>
        /// Same code-resolving behaviour as ma_kh_Leave, for the partner box.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            if (ma_dtac.Text.Trim() != "")
            { try { ma_dtac.Text = (ma_dtac.SelectedRow.Cells["ma"]).Text; } catch { } }
        }

        private void loai_dt_ValueChanged(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd so_nsd = Cthuvien.se.Fse_KTRA();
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
