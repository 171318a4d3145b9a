/*
 * A date-range report form: the caller sets ten_bao_cao and the label, date and visibility
 * properties before the form loads, and xem_bao_cao_Load reads them once to decide which controls
 * and buttons appear. Load also fills the customer and partner pickers from copies of the
 * session's customer table, shaped by the session unit code, and defaults the range to the first
 * of the current month through today. The Excel button sends that range to CPN_SLUONG_SMS through
 * this class's own connection helpers (Fdt_LKE, Fds_LK, Fcn_KNOI) and exports the result. chon_bc
 * sends "kqkd_ct" and "kqkd_th" into a shared pattern: query a stored procedure, number the rows,
 * add a one-row header table, then either show a .rpt viewer or fill an Excel XML template. For
 * "BC37", a hidden grid can be loaded from one procedure and written back as XML to another.
 */
using System;
using System.Windows.Forms;

using System.Data.SqlClient;

using System.Data;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_sms : Cthuvien.fnhap
    {
        /// <summary>
        /// Forces upper case on the customer picker, so typed codes reach the lookups and
        /// procedures in capitals.
        /// </summary>
        public xem_bao_cao_sms()
        {
            InitializeComponent();
            ma_kh.CharacterCasing = CharacterCasing.Upper;
        }
        /// <summary>
        /// Label texts supplied by the caller; Load copies the first four into lbl1 to lbl4.
        /// </summary>
        string m_lbl1, m_lbl2, m_lbl3, m_lbl4, m_lbl5;
        /// <summary>
        /// Backing fields for the date, check and report-name properties; m_ten_bao_cao selects
        /// both the Load branches and the chon_bc dispatch.
        /// </summary>
        string m_ngay_d, m_ngay_c, m_chk1, m_ten_bao_cao;
        public string ten_bao_cao
        { get { return m_ten_bao_cao; } set { m_ten_bao_cao = value; } }
        public string lable1
        { get { return m_lbl1; } set { m_lbl1 = value; } }
        public string ngay_dau
        { get { return m_ngay_d; } set { m_ngay_d = value; } }
        public string ngay_cuoi
        { get { return m_ngay_c; } set { m_ngay_c = value; } }
        public string lable2
        { get { return m_lbl2; } set { m_lbl2 = value; } }
        public string lable3
        { get { return m_lbl3; } set { m_lbl3 = value; } }
        public string lable4
        { get { return m_lbl4; } set { m_lbl4 = value; } }
        public string lable5
        { get { return m_lbl5; } set { m_lbl5 = value; } }
        public string check1
        { get { return m_chk1; } set { m_chk1 = value; } }
        /// <summary>
        /// Visibility switches read by Load: visible1 shows the start date and its label, visible2
        /// the end date, visible4 the customer label and visible5 the partner label.
        /// </summary>
        bool m_visible1 = true;
        public bool visible1
        { get { return m_visible1; } set { m_visible1 = value; } }
        bool m_visible2 = true;
        public bool visible2
        { get { return m_visible2; } set { m_visible2 = value; } }
        bool m_visible3 = false;
        public bool visible3
        { get { return m_visible3; } set { m_visible3 = value; } }
        bool m_visible4 = true;
        public bool visible4
        { get { return m_visible4; } set { m_visible4 = value; } }
        bool m_visible5 = true;
        public bool visible5
        { get { return m_visible5; } set { m_visible5 = value; } }
        bool m_visible6 = false;
        public bool visible6
        { get { return m_visible6; } set { m_visible6 = value; } }
        bool m_visible7 = false;
        public bool visible7
        { get { return m_visible7; } set { m_visible7 = value; } }
        bool m_visible8 = false;
        public bool visible8
        { get { return m_visible8; } set { m_visible8 = value; } }
        bool m_visible9 = false;
        public bool visible9
        { get { return m_visible9; } set { m_visible9 = value; } }
        bool m_visible10 = false;
        public bool visible10
        { get { return m_visible10; } set { m_visible10 = value; } }
        bool m_visible11 = false;
        public bool visible11
        { get { return m_visible11; } set { m_visible11 = value; } }
        bool m_visible12 = false;
        public bool visible12
        { get { return m_visible12; } set { m_visible12 = value; } }
        bool m_visible13 = false;
        public bool visible13
        { get { return m_visible13; } set { m_visible13 = value; } }
        bool m_visible14 = false;
        public bool visible14
        { get { return m_visible14; } set { m_visible14 = value; } }
        /// <summary>
        /// Runs once when the form loads, so every property must already be set by then. The last
        /// lines overwrite the caller's dates and force the Excel button visible, whatever the
        /// report-name checks above chose.
        /// </summary>
        private void xem_bao_cao_Load(object sender, EventArgs e)
        {
            lbl1.Text = m_lbl1;
            lbl2.Text = m_lbl2;
            lbl3.Text = m_lbl3;
            lbl4.Text = m_lbl4;
            lbl2.Visible = m_visible1;
            ngay_d.Visible = m_visible1;
            // Only a provisional value, replaced by the month-start default at the end of this
            // method.
            ngay_d.Text = m_ngay_d;
            lbl3.Visible = m_visible2;
            ngay_c.Visible = m_visible2;
            ngay_c.Text = m_ngay_c;
            lbl4.Visible = m_visible4;
            ma_kh.Visible = true;
            btn_excel.Visible = false;
            lbl5.Visible = m_visible5;
            
            
            // Session user record; its ma_dvi unit code drives the branches below.
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            // BC37 is the only report that shows the tracking grid with its Thông tin (load) and
            // Lưu (save) buttons.
            if (m_ten_bao_cao == "BC37")
            {
                gr_bc37.Visible = true;
                tt_ct.Visible = true;
                ultraButton2.Visible = true;
            }
            if (m_ten_bao_cao == "doanh_thu" || m_ten_bao_cao == "kqkd_ct")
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


            // For bd3_doitac the Excel button appears only for the listed unit codes.
            if (m_ten_bao_cao=="bd3_doitac"&&(nsd.ma_dvi == "560" || nsd.ma_dvi == "200" || nsd.ma_dvi == "141" || nsd.ma_dvi == "230" || nsd.ma_dvi == "520" || nsd.ma_dvi == "210" || nsd.ma_dvi == "250"||nsd.ma_dvi == "251"))
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "kqkd_ct" || m_ten_bao_cao == "kqkd_th")
            {
                btn_excel.Visible = true;
            }
            // DataTable.Copy duplicates schema and rows, so the pruning below shapes a private
            // table and leaves the shared session table intact for the next copy.
            DataTable b_dt_ma_kh = Cthuvien.se.b_dt_ma_kh.Copy();
            // Unit 370 keeps the short name ten_tat next to the code and drops ten; every other
            // unit keeps ten and drops ten_tat. The dropped column list is otherwise the same.
            if (nsd.ma_dvi == "370")
            {
                // Customer picker: filtered on column loai with value "2"; the partner picker
                // below uses "1".
                Cthuvien.bang.P_BO_HANG(ref b_dt_ma_kh, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref b_dt_ma_kh, new string[] {
                "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct",
                "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng",
                "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no"});
                Cthuvien.bang.P_DOI_VTRI(ref b_dt_ma_kh, "ma", "ten_tat");

            }
            else
            {
                Cthuvien.bang.P_BO_HANG(ref b_dt_ma_kh, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref b_dt_ma_kh, new string[] {
                "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct",
                "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng",
                "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no"});
                Cthuvien.bang.P_DOI_VTRI(ref b_dt_ma_kh, "ma", "ten");

            }
            // Binds the shaped table; ma_kh_Leave later reads the "ma" cell of the chosen row.
            ma_kh.DataSource = b_dt_ma_kh;


            // Same shaping as the customer table, but with loai "1", for the partner picker.
            DataTable b_dt_ma_dtac = Cthuvien.se.b_dt_ma_kh.Copy();
            if (nsd.ma_dvi == "370")
            {
                Cthuvien.bang.P_BO_HANG(ref b_dt_ma_dtac, "loai", "1");
                Cthuvien.bang.P_BO_COT(ref b_dt_ma_dtac, new string[] {
                "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct",
                "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng",
                "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no"});
                Cthuvien.bang.P_DOI_VTRI(ref b_dt_ma_dtac, "ma", "ten_tat");

            }
            else
            {
                Cthuvien.bang.P_BO_HANG(ref b_dt_ma_dtac, "loai", "1");
                Cthuvien.bang.P_BO_COT(ref b_dt_ma_dtac, new string[] {
                "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct",
                "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng",
                "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no"});
                Cthuvien.bang.P_DOI_VTRI(ref b_dt_ma_dtac, "ma", "ten");
            }
            ma_dtac.DataSource = b_dt_ma_dtac;
            // Built with the customer shaping (loai "2"), but not bound to any control in this
            // method.
            DataTable b_dt_ma_kh1 = Cthuvien.se.b_dt_ma_kh.Copy();
            if (nsd.ma_dvi == "370")
            {
                Cthuvien.bang.P_BO_HANG(ref b_dt_ma_kh1, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref b_dt_ma_kh1, new string[] {
                "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct",
                "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng",
                "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no"});
                Cthuvien.bang.P_DOI_VTRI(ref b_dt_ma_kh1, "ma", "ten_tat");

            }
            else
            {
                Cthuvien.bang.P_BO_HANG(ref b_dt_ma_kh1, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref b_dt_ma_kh1, new string[] {
                "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct",
                "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng",
                "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no"});
                Cthuvien.bang.P_DOI_VTRI(ref b_dt_ma_kh1, "ma", "ten");

            }

            DataTable b_dt_cbo = Cthuvien.se.b_dt_cbo;

            Cthuvien.bang.P_DOI_VTRI(ref b_dt_cbo, "ma", "ten");
            // The print-layout picker is shown only for units 682 and 320; for others it stays
            // hidden, but it is still bound below.
            if (nsd.ma_dvi == "682" || nsd.ma_dvi == "320")
            {
                lbl_mau.Visible = true;
                dr_mau.Visible = true;
            }
            // Layout table with codes "" and "1"; unit 320 adds a third row with code "2". For
            // units other than 682 and 320 the ten texts stay null.
            DataTable b_dt_mau = new DataTable();
            b_dt_mau.Columns.Add("ma", typeof(System.String));
            b_dt_mau.Columns.Add("ten", typeof(System.String));
            b_dt_mau.Rows.Add();
            b_dt_mau.Rows[0]["ma"] = "";
            b_dt_mau.Rows.Add();
            b_dt_mau.Rows[1]["ma"] = "1";


            if (nsd.ma_dvi == "682")
            {
                b_dt_mau.Rows[0]["ten"] = "Bảng kê đầy đủ ";
                b_dt_mau.Rows[1]["ten"] = "Bảng kê thu gọn";

            }
            if (nsd.ma_dvi == "320")
            {
                b_dt_mau.Rows[0]["ten"] = "Đầy đủ ";
                b_dt_mau.Rows[1]["ten"] = "Thu gọn";
                b_dt_mau.Rows.Add();
                b_dt_mau.Rows[2]["ma"] = "2";
                b_dt_mau.Rows[2]["ten"] = "quốc tế";
            }
            dr_mau.DataSource = b_dt_mau;
            dr_mau.DisplayMember = "ten";
            dr_mau.ValueMember = "ma";
            // Selects the first layout. In kqkd_ct, index 0 means the report name gets no suffix.
            dr_mau.SelectedIndex = 0;
            // Start date is day 01 of the current month and year, and the end date is today; on
            // the 15th of a month the range covers the 1st to the 15th of that month.
            ngay_d.Text = "01/"+DateTime.Now.ToString("MM/yyyy");
            ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");
            btn_excel.Visible = true;

        }
        /// <summary>
        /// Sends the chosen report to its builder. b_kieu_in "E" selects Excel output, and any
        /// other value selects the .rpt viewer. A report name not listed here does nothing.
        /// </summary>
        private void chon_bc(string b_kieu_in)
        {
          
            // Fetched but not read in this method.
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            switch (m_ten_bao_cao)
            {
                      
                case "kqkd_ct":
                    kqkd_ct(b_kieu_in);
                    break;
                case "kqkd_th":
                    kqkd_th(b_kieu_in);
                    break;
                
            }

        }
        private void ultraButton1_Click(object sender, EventArgs e)
        {

            // Passes an empty print mode, so the report opens in the BC_KT viewer rather than
            // Excel.
            chon_bc("");

        }

     

        private void BC_31( )
        {

        }

        private void cn_nb_th( )
        {
          
        }

        private void cn_kh_th( )
        {

        }

        private void tt_th_ngay(string b_kieu)
        {

        }

        private void cn_kh_ct(string b_kieu_in )
        {
           

        }

        private void cn_th_bill(string b_kieu_in)
        {

        }

       

        private void BC_37( )
        {

            
        }

        private void BC_28()
        {
         

        }


        private void BC_29( )
        {
        }

        private void BC_29_gui( )
        {
          

        }

        private void BC_30( )
        {
           
        }

        private void doanh_thu(string b_kieu)
        {

        }

        /// <summary>
        /// Builds the detailed result report. It queries with the date range, customer, partner and
        /// area; numbers the rows; adds a header table "CH" with the dates, unit name and formatted
        /// tong_thu total; picks a template name; and renders it to Excel or the .rpt viewer.
        /// </summary>
        private void kqkd_ct(string b_kieu)
        {
            DataSet ds = new DataSet();

            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();



            DataTable b_dt_in = new DataTable();

            DataTable ch_dt_in = new DataTable();
            DataTable kq_dt_in = new DataTable();
            // Area code sent to the procedure. It stays "0" if the kvuc picker has no value,
            // because Value.ToString() then throws and the empty catch keeps the default.
            string kvuc = "0";
            try
            {
                kvuc = this.kvuc.Value.ToString();
            }
            catch
            {

            }
            

            object[] b_gtri;


            // Parameter order must match the procedure: start date, end date (both passed through
            // CNG_SO), customer code text, partner code text, area code.
            b_gtri = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text),
                Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text,ma_dtac.Text,kvuc};
            string ham = "CPN_KQKD_NGAY_CT_1";
            // Unit 230 queries a different procedure with the same parameters.
            if (nsd.ma_dvi == "230")
            {
                ham = "CPN_KQKD_VTAI_NGAY_CT";
            }

            try
            {
                // On any query failure the message is shown and no report is produced.
                b_dt_in = Cthuvien.dbsql.Fdt_LKE(b_gtri,ham);

            }
            catch (Exception e)
            {

                MessageBox.Show(e.Message);


                return;

            }
            // Overwrites column stt with a 1-based sequence, so the result must contain an stt
            // column or the indexer throws. Three rows get "1", "2" and "3".
            for (int i = 0; i < b_dt_in.Rows.Count; i++)
            {
                b_dt_in.Rows[i]["stt"] = (i + 1).ToString();

            }



            // The template expects the detail table under the name "BK" and the header under "CH".
            kq_dt_in = b_dt_in.Copy();
            kq_dt_in.TableName = "BK";
            ds.Tables.Add(kq_dt_in);




            ch_dt_in = new DataTable();
            ch_dt_in.TableName = "CH";
            ch_dt_in.Columns.Add("ngay_d", typeof(System.String));
            ch_dt_in.Columns.Add("ngay_c", typeof(System.String));
            ch_dt_in.Columns.Add("ten_cty", typeof(System.String));
            ch_dt_in.Columns.Add("tong_thu", typeof(System.String));

            ch_dt_in.Rows.Add();
            ch_dt_in.Rows[0][0] = ngay_d.Text;
            ch_dt_in.Rows[0][1] = ngay_c.Text;
            ch_dt_in.Rows[0][2] = nsd.ten_dvi;
            // Header total: the tong_thu column summed by Fn_TIM_TONG and formatted by SO_CSO with
            // argument 1.
            ch_dt_in.Rows[0][3] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(b_dt_in, "tong_thu"),1);

            ch_dt_in.AcceptChanges();

            ds.Tables.Add(ch_dt_in);

            // Default template base name. It is replaced by the ten_bc of the first row that
            // PBP_KIEU_BC returns for "KQKD_CT"; if that lookup fails or returns no rows, Rows[0]
            // throws and the default is kept.
            string ten_bc = "KQKD_CT_200";
            try
            {
                DataTable dtbc = Cthuvien.dbsql.Fdt_LKE("KQKD_CT", "PBP_KIEU_BC");
                ten_bc = dtbc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {


            }
            try
            {
                // A layout other than the first adds its index as a suffix. Index 2 turns
                // "KQKD_CT_200" into "KQKD_CT_200_2", and the ".xml" or ".rpt" extension is added
                // after that.
                string chon_bieu = dr_mau.SelectedIndex.ToString();
                if(chon_bieu!="0")
                {
                    ten_bc = ten_bc + "_" + chon_bieu;
                }
            }
            catch
            {

            }
            string bf = "";
           
            // "E" selects the Excel template path; any other value, including the "" that chon_bc
            // passes, opens the report viewer.
            if (b_kieu == "E")
            {
                try
                {
                    float a1=0;
                    float a2 = 0;
                    float c1 = 0;
                    float c2 = 0;
                    // Reads three session text fields as floats for InputExcel's size and offset
                    // arguments. Parsing stops at the first value that fails, so that value and
                    // the ones after it stay 0; c2 is never set and is always 0.
                    try
                    {
                        a1 = float.Parse(nsd.ten_db);
                        a2 = float.Parse(nsd.ten_dbo);
                        c1 = float.Parse(nsd.ip);
                    }
                    catch
                    {

                    }
                    try
                    {
                        // Any failure inside InputExcel is caught here without a message.
                        InputExcel(ds, ten_bc + ".xml", "output/", ref bf,nsd.ten_sv,a1, a2,c1,c2);

                    }
                    catch (Exception)
                    {
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);

                }




            }
            else
            {
                // Opens the viewer on the same dataset with the .rpt form of the template name.
                QuameFen.BC_KT x2 = new BC_KT(ds, ten_bc + ".rpt","");
                
                x2.Show();

            }

        }
        /// <summary>
        /// Fills an Excel XML template from a dataset and opens the result. The template is read
        /// from BC under the startup folder, and the filled file is saved in output under a
        /// timestamped name. Excel is then started through COM, its rows are auto-fitted and its
        /// window is maximized. If a fill step reports errors, the method returns before saving.
        /// </summary>
        public static void InputExcel(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo,float b_width,float b_height,float b_left,float b_top)
        {

            string s = Application.StartupPath + "\\BC\\" + b_ten;

            // Output name has the pattern baocao<yyyy_MM_dd_hh_mm_ss>.xls; hh is the 12-hour
            // clock.
            b_tenout = Application.StartupPath + "\\output\\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
            string t = b_tenout;

            System.Xml.XmlDocument objXml = new System.Xml.XmlDocument();

            objXml.Load(s);

            // The filler maps the dataset's named tables (BK and CH in this form's reports) into
            // the template markup.
            ExcelDataSetTemplateEditor.CExcelMLFiller objFiller = new ExcelDataSetTemplateEditor.CExcelMLFiller(ds, objXml.OuterXml);

            // Checked twice: once after construction and once after Transform. In either case the
            // method returns on the first listed error, before the save below.
            if (!objFiller.OperationFailed)
            {
                objFiller.Transform();

                if (objFiller.OperationFailed)
                {
                    foreach (string strError in objFiller.ErrorList)
                    {

                        return;
                    }

                }
            }

            else
            {

                foreach (string strError in objFiller.ErrorList)

                {
                    return;
                }


            }

            // Written only when neither check returned above.
            objFiller.ExcelMLDocument.Save(t);

            Microsoft.Office.Interop.Excel.Application t_e;


            t_e = new Microsoft.Office.Interop.Excel.Application();


            // UserControl set to true leaves the Excel instance open under the user's control
            // after this code is done with it.
            t_e.UserControl = true;

            System.Globalization.CultureInfo dd = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

            System.Threading.Thread.CurrentThread.CurrentCulture = dd;

            string he_dieu_hanh = "";
            try
            {
                // Reads the operating system caption through WMI. Whether or not this query
                // throws, one of the two blocks below opens the workbook the same way.
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("select * from Win32_OperatingSystem");
                foreach (System.Management.ManagementObject os in searcher.Get())
                {
                    if (os["Caption"] != null)
                    {
                        he_dieu_hanh = os["Caption"].ToString();
                    }
                }
                try
                {
                    Microsoft.Office.Interop.Excel._Workbook workbook = t_e.Workbooks.Open(t, Type.Missing, Type.Missing, Type.Missing,
                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                            Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Microsoft.Office.Interop.Excel._Worksheet worksheet = workbook.ActiveSheet;
                    // Auto-fits row heights on the active sheet before the window is shown.
                    worksheet.Cells.Rows.AutoFit();


                    t_e.Visible = true;
                    t_e.Workbooks[1].Windows[1].WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                    // If Excel cannot open the file, shows the error and hands the saved file to
                    // the shell's default handler.
                    System.Diagnostics.Process.Start(t);
                }
            }
            catch
            {


                try
                {

                    Microsoft.Office.Interop.Excel._Workbook workbook = t_e.Workbooks.Open(t, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Microsoft.Office.Interop.Excel._Worksheet worksheet = workbook.ActiveSheet;
                    worksheet.Cells.Rows.AutoFit();


                    t_e.Visible = true;
                    t_e.Workbooks[1].Windows[1].WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception e1)
                {

                    MessageBox.Show(e1.Message);
                    System.Diagnostics.Process.Start(t);
                }
            }
        }

        /// <summary>
        /// Summary version of kqkd_ct: it uses procedure CPN_KQKD_NGAY_TH, the default template
        /// "KQKD_TH", no layout suffix, and c_excelmau.InputExcel instead of this class's
        /// InputExcel.
        /// </summary>
        private void kqkd_th(string b_kieu)
        {
            DataSet ds = new DataSet();



            DataTable b_dt_in = new DataTable();

            DataTable ch_dt_in = new DataTable();
            DataTable kq_dt_in = new DataTable();
            string kvuc = "0";
            try
            {
                kvuc = this.kvuc.Value.ToString();
            }
            catch
            {

            }



            object[] b_gtri;


            // Same five parameters, in the same order, as kqkd_ct.
            b_gtri = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text),
                Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text,ma_dtac.Text,kvuc};


            try
            {
                b_dt_in = Cthuvien.dbsql.Fdt_LKE(b_gtri, "CPN_KQKD_NGAY_TH");

            }
            catch (Exception e)
            {

                MessageBox.Show(e.Message);


                return;

            }
            // Numbers stt from 1, as in kqkd_ct; the result needs an stt column.
            for (int i = 0; i < b_dt_in.Rows.Count; i++)
            {
                b_dt_in.Rows[i]["stt"] = (i + 1).ToString();

            }



            kq_dt_in = b_dt_in.Copy();
            kq_dt_in.TableName = "BK";
            ds.Tables.Add(kq_dt_in);




            ch_dt_in = new DataTable();
            ch_dt_in.TableName = "CH";
            ch_dt_in.Columns.Add("ngay_d", typeof(System.String));
            ch_dt_in.Columns.Add("ngay_c", typeof(System.String));
            ch_dt_in.Columns.Add("ten_cty", typeof(System.String));
            ch_dt_in.Columns.Add("tong_thu", typeof(System.String));

            ch_dt_in.Rows.Add();
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            ch_dt_in.Rows[0][0] = ngay_d.Text;
            ch_dt_in.Rows[0][1] = ngay_c.Text;
            ch_dt_in.Rows[0][2] = nsd.ten_dvi;
            ch_dt_in.Rows[0][3] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(b_dt_in, "tong_thu"), 1);

            ch_dt_in.AcceptChanges();

            ds.Tables.Add(ch_dt_in);

            string ten_bc = "KQKD_TH";
            try
            {
                // Uses a template name from PBP_KIEU_BC when the lookup returns a row; otherwise
                // "KQKD_TH" is kept.
                DataTable dtbc = Cthuvien.dbsql.Fdt_LKE("KQKD_TH", "PBP_KIEU_BC");
                ten_bc = dtbc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {


            }
            string bf = "";
            
            if (b_kieu == "E")
            {
                try
                {
                    float a1 = 0;
                    float a2 = 0;
                    float c1 = 0;
                    float c2 = 0;
                    // Same staged parsing as kqkd_ct: a value that fails to parse, and every value
                    // after it, stays 0.
                    try
                    {
                        a1 = float.Parse(nsd.ten_db);
                        a2 = float.Parse(nsd.ten_dbo);
                        c1 = float.Parse(nsd.ip);
                    }
                    catch
                    {

                    }
                    try
                    {
                        c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref bf, nsd.ten_sv, a1, a2, c1, c2);

                    }
                    catch 
                    {
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);

                }




            }
            else
            {
                QuameFen.BC_KT x2 = new BC_KT(ds, ten_bc + ".rpt","");

                x2.Show();

            }




        }




        private void tt_ct_ngay(string b_kieu)
        {

        }

        private void bk_cl_ngay(string b_kieu)
        {
            
        }

        private void doanh_thu_th( )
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

        private void bd3_tinh_hk(string b_kieu_in )
        {
           

        }

        private void bd3_doitac(string b_kieu_in, int b_so_cot )
        {

           

        }
        private void bd3_ghichu(string b_kieu)
        {

        }
        private void bd3_kh( )
        {

           

        }
        private void cong_no_th_ttinh( )
        {
        }

        private void tien_do_bao_phat(string b_kieu_in)
        {

            
        }
        private void tien_do_bao_phat_khct( )
        {

           
        }

        private void tien_do_bao_phat_dtac_ct(string b_kieu_in)
        {

           
        }

        private void tien_do_bao_phat_th( )
        {

           
        }

        private void tien_do_bao_phat_kh( )
        {

           
        }

        private void tien_do_bao_phat_dtac( )
        {

            
        }

        

        private void cod_ct(string b_kieu)
        {
        }

        private void chi_phi_th(string b_kieu)
        {
            

        }

        /// <summary>
        /// Parses an integer and returns 0 on any failure, including empty, non-numeric or
        /// out-of-range text: "abc" gives 0 and "20" gives 20.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int kq;
            try
            {
                kq = int.Parse(b_bien);
            }
            catch
            {
                kq = 0;
            }
            return kq;
        }


        private void lbl1_Click(object sender, EventArgs e)
        {

        }

        private void tt_ct_Click(object sender, EventArgs e)
        {
            Xem_tt_ct();
        }

        /// <summary>
        /// Loads the BC37 tracking grid for the start date and customer code. An empty start date
        /// is sent as 0 and an empty customer as "".
        /// </summary>
        private void Xem_tt_ct()
        {
            try
            {
                Cthuvien.se.se_nsd nsd = new Cthuvien.se.se_nsd();
                int ngay_d1 = 0;
                if (ngay_d.Text != "")
                {
                    ngay_d1 = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
                }

                string ma_kh1 = "";
                if (ma_kh.Text != "")
                {
                    ma_kh1 = ma_kh.Text;
                }
                object[] b_gtri = { ngay_d1, ma_kh1 };
                // Parameters: date number, then customer code.
                DataTable ds = Cthuvien.dbsql.Fdt_LKE(b_gtri, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");


                // Rebinds the grid only when rows come back, so an empty result leaves the
                // previous rows on screen. Exceptions are swallowed silently.
                if (ds.Rows.Count > 0)
                {
                    gr_bc37.DataSource = ds;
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
        /// Saves the BC37 grid by serialising every row into one XML string and passing it to the
        /// update procedure. It does nothing when the grid is empty.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            string xml = "";

            if (gr_bc37.Rows.Count > 0)
            {
                xml += "<chuyenthu>";
                for (int i = 0; i < gr_bc37.Rows.Count; i++)
                {
                    // Cells are read by position 1 to 8, skipping stt at 0, so the column order of
                    // the table bound to the grid must match the tag order written below.
                    object i1 = gr_bc37.Rows[i].Cells[1].Value;
                    // Escape replaces <, >, &, quote and apostrophe with entities; a null cell
                    // gives null, which concatenates as an empty element.
                    string tinh = System.Security.SecurityElement.Escape(i1?.ToString());
                    object i2 = gr_bc37.Rows[i].Cells[2].Value;
                    string ten_dvi = System.Security.SecurityElement.Escape(i2?.ToString());
                    object i3 = gr_bc37.Rows[i].Cells[3].Value;
                    string ngay = System.Security.SecurityElement.Escape(i3?.ToString());
                    object i4 = gr_bc37.Rows[i].Cells[4].Value;
                    string chuyen = System.Security.SecurityElement.Escape(i4?.ToString());
                    object i5 = gr_bc37.Rows[i].Cells[5].Value;
                    string tui_so = System.Security.SecurityElement.Escape(i5?.ToString());
                    object i6 = gr_bc37.Rows[i].Cells[6].Value;
                    string kluong = System.Security.SecurityElement.Escape(i6?.ToString());
                    object i7 = gr_bc37.Rows[i].Cells[7].Value;
                    string tui_f = System.Security.SecurityElement.Escape(i7?.ToString());
                    object i8 = gr_bc37.Rows[i].Cells[8].Value;
                    string ghi_chu = System.Security.SecurityElement.Escape(i8?.ToString());
                    // Each row becomes one sochuyen element with eight child tags inside the
                    // chuyenthu root, for example <chuyenthu>
                    // <sochuyen><tinh>..</tinh>..</sochuyen></chuyenthu>.
                    xml = xml + " <sochuyen>" +
                        "<tinh>" + tinh + "</tinh>" +
                        "<ten_dvi>" + ten_dvi + "</ten_dvi>" +
                        "<ngay_ht>" + ngay + "</ngay_ht>" +
                        "<chuyen_thu>" + chuyen + "</chuyen_thu>" +
                        "<tui_so>" + tui_so + "</tui_so>" +
                        "<kluong>" + kluong + "</kluong>" +
                        "<tui_f>" + tui_f + "</tui_f>" +
                        "<ghi_chu>" + ghi_chu + "</ghi_chu>" +

                        "</sochuyen>";
                }
                xml += "</chuyenthu>";

                

                object[] b_gtri = { xml };
                try
                {
                    DataTable ds = Cthuvien.dbsql.Fdt_LKE(b_gtri, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");

                    // The success message appears only when the first cell of the result is "1".
                    // Any other result, or any exception, passes without notice.
                    if (ds.Rows[0][0].ToString() == "1")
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
        /// F1 opens a lookup form that depends on the report: the customer list for bd3_kh and
        /// bd3_doitac, or the province list for bd3_tinh. Ff_MO returns an already open instance,
        /// and a new one is created when it returns null. Return checks the typed code against the
        /// database and puts focus back on the picker when no row matches.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                if (ten_bao_cao == "bd3_kh" || ten_bao_cao == "bd3_doitac")
                {
                    BP_MA_CN_KH bkh = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (bkh == null) bkh = new BP_MA_CN_KH();
                    // Makes this form the owner of the lookup form before it is shown.
                    bkh.Owner = this;
                    bkh.Show();
                    bkh.Activate();
                }
                else if (ten_bao_cao == "bd3_tinh")
                {
                    BP_ma_tinh btinh = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                    if (btinh == null) btinh = new BP_ma_tinh();
                    btinh.Owner = this;
                    btinh.Show();
                    btinh.Activate();
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (ten_bao_cao == "bd3_kh")
                {
                    object[] b_gtri = { ma_kh.Text };
                    DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(b_gtri, "CPN_MA_KH_TEN");
                    if (b_dt.Rows.Count == 0)
                    {
                        MessageBox.Show("Mã khách hàng chưa khai báo");
                        ma_kh.Focus();
                    }
                }
                else if (ten_bao_cao == "bd3_tinh")
                {
                    // For bd3_tinh the typed text goes to the province lookup as a single value
                    // rather than an array.
                    DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_TINH_MA_BCHINH");
                    if (b_dt.Rows.Count == 0)
                    {
                        MessageBox.Show("Mã tỉnh chưa khai báo");
                        ma_kh.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors any text written to the hidden ret_ma_kh box into the customer picker.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            ma_kh.Text = ret_ma_kh.Text;
        }

        /// <summary>
        /// Runs stored procedure b_ham on a connection opened by Fcn_KNOI and returns every result
        /// table with lower-case column names. Parameters are matched by order only.
        /// </summary>
        private static DataSet Fds_LK(string b_ham, object[] b_gtri)
        {
            DataSet ds;

            SqlConnection cn = Fcn_KNOI();

            try
            {
                SqlCommand cmd = Cthuvien.dbsql.Fcmd_KHTAO_PR(b_ham, cn);
                // Allows the procedure up to 300 seconds.
                cmd.CommandTimeout = 300;

                try
                {
                    // Tim tham so
                    SqlCommandBuilder.DeriveParameters(cmd);

                    // Truyen gia tri tham so
                    int j = 0;
                    // Fills Input and InputOutput parameters in declaration order from b_gtri,
                    // skipping output and return-value slots. With fewer values than input
                    // parameters, b_gtri[j++] throws; extra values are ignored.
                    foreach (SqlParameter p in cmd.Parameters)
                        if (p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput)
                            p.Value = Cthuvien.chuyen.OBJ_S(b_gtri[j++]);

                    // Tra cuu
                    ds = Cthuvien.dbsql.Fds_TRA(cmd);
                    // Chuyen ten cot ve chu thuong
                    
                   for (int i = 0; i < ds.Tables.Count; i++)
                    {
                        DataTable b_dt = ds.Tables[i];
                        // Lower-casing the column names lets callers index columns such as "stt"
                        // or "ma" whatever case the procedure uses.
                        Cthuvien.bang.P_TENCOL_LOW(ref b_dt);
                    }
                }
                finally
                {
                    // Runs even when the query throws, so the command is always cleaned up.
                    cmd.Parameters.Clear();
                    cmd.Dispose();
                }
            }
            finally
            {
                // The connection opened above is closed and disposed on every path, including
                // failures.
                cn.Close();
                cn.Dispose();
            }

            return ds;
        }
        /// <summary>
        /// Mo ket noi csdl quan ly tracking
        /// </summary>
        /// <returns></returns>
        public static SqlConnection Fcn_KNOI()
        {
            // Opens a new connection to the tracking catalog with a fixed connection string.
            // Open() runs before returning, so the caller owns an open connection and must close
            // it, as Fds_LK does.
            SqlConnection cn = new SqlConnection();

            cn.ConnectionString = "User ID=sa" +
                ";Data Source=203.0.113.10" +
                ";Initial Catalog=tracking" +
                ";Password=<password>";

            cn.Open();

            return cn;
        }

        /// <summary>
        /// Adds the session unit, user and password in front of the caller's values and runs the
        /// procedure on the tracking connection. {d1, d2} becomes {ma_dvi, nsd, pas, d1, d2}.
        /// </summary>
        public static DataTable Fdt_LKE(object[] b_gtri, string b_ham)
        {
            // Them vao cac gia tri: ma don vi, ma nsd, password
            P_THEM_MANG_THSO(ref b_gtri);

            return Fdt_LK(b_ham, b_gtri);
        }
        /// <summary>
        /// Them vao cac gia tri: ma don vi, ma nsd, password
        /// </summary>
        /// <param name="b_gtri"></param>
        public static void P_THEM_MANG_THSO(ref object[] b_gtri)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            object[] gtri_thso = { nsd.ma_dvi, nsd.nsd, nsd.pas };

            // A null or empty array becomes just the three session values.
            if (b_gtri == null || b_gtri.Length == 0)
                b_gtri = gtri_thso;
            else
            {
                // Copies the session values into slots 0 to 2, then shifts the caller's values up
                // by three.
                object[] gtri = new object[gtri_thso.Length + b_gtri.Length];

                for (int i = 0; i < gtri_thso.Length; i++)
                    gtri[i] = gtri_thso[i];

                for (int i = gtri_thso.Length; i < gtri.Length; i++)
                    gtri[i] = b_gtri[i - gtri_thso.Length];

                b_gtri = gtri;
            }
        }
        /// <summary>
        /// Returns the first table of the result, or null when the procedure returns no table.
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
        /// F1 always opens the customer lookup, whatever the report name; an existing instance is
        /// reused.
        /// </summary>
        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                BP_MA_CN_KH bkh = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                if (bkh == null) bkh = new BP_MA_CN_KH();
                {
                    bkh.Owner = this;
                    bkh.Show();
                    bkh.Activate();
                }
            }
        }

        private void chk_tt_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// When the picker has text, replaces it with the "ma" cell of the selected row. If there
        /// is no selected row, the exception is swallowed and the typed text stays.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            if (ma_kh.Text.Trim() != "")
            { try { ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text; } catch { } }
        }

        /// <summary>
        /// Same code normalisation as ma_kh_Leave, for the partner picker.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            if (ma_dtac.Text.Trim() != "")
            { try { ma_dtac.Text = ma_dtac.SelectedRow.Cells["ma"].Text; } catch { } }
        }

        private void loai_dt_ValueChanged(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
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
        /// Exports SMS volume for the date range. The dates pass through CNG_CSO and chuyen_int, so
        /// unreadable text becomes 0.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            int ngay_d1 = chuyen_int(Cthuvien.chuyen.CNG_CSO(ngay_d.Text));
            int ngay_c1 = chuyen_int(Cthuvien.chuyen.CNG_CSO(ngay_c.Text));
            object[] b_gtri = { ngay_d1, ngay_c1 };
            // Unqualified, so this calls this class's Fdt_LKE: the tracking database receives
            // {ma_dvi, nsd, pas, start, end}, and the first result table goes to the Excel export.
            DataTable b_dt = Fdt_LKE(b_gtri, "CPN_SLUONG_SMS");
            Cthuvien.bang.Excel_FromDataTable(b_dt);
        }
    }
}
