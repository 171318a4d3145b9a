/*
 * Collects report parameters and produces one of two result reports, either as an on-screen report
 * or as an Excel workbook. The caller sets the label, date, visibility and report-name properties
 * before the form is shown, because the Load handler copies them into the controls only once. The
 * View and Excel buttons both go through chon_bc, which runs kqkd_ct or kqkd_th by report name.
 * Each of those calls a stored procedure through dbsql.Fdt_LKE and packs the rows with a one-row
 * header into a DataSet (tables BK and CH). That DataSet goes either to BC_KT with a .rpt file or
 * to an Excel export that fills an XML template. A separate grid path loads and saves BC37 rows
 * through two other stored procedures.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using System.Xml;
using Cthuvien;

namespace QuameFen.Forms
{
    public class xem_bao_cao_kqkd : Cthuvien.fnhap
    {
        /// <summary>
        /// Backing fields for the public properties; the Load handler reads the label, date and
        /// flag values once, so changing a property after the form has loaded does not update the
        /// controls.
        /// </summary>
        string m_lbl1, m_lbl2, m_lbl3, m_lbl4, m_lbl5, m_ngay_d, m_ngay_c, m_chk1, m_ten_bao_cao;
        /// <summary>
        /// Visibility defaults used by Load: m_visible1 drives lbl2 and ngay_d, m_visible2 drives
        /// lbl3 and ngay_c, m_visible4 drives lbl4 and m_visible5 drives lbl5.
        /// </summary>
        bool m_visible1 = true, m_visible2 = true, m_visible3 = false, m_visible4 = true, m_visible5 = true, m_visible6 = false, m_visible7 = false, m_visible8 = false, m_visible9 = false, m_visible10 = false, m_visible11 = false, m_visible12 = false, m_visible13 = false, m_visible14 = false;
        #region Getter Setter
        /// <summary>
        /// Report key; chon_bc dispatches on it, Load uses it to decide which buttons appear, and
        /// the ma_kh key handlers use it to pick a lookup form or validation procedure.
        /// </summary>
        public string ten_bao_cao
        {
            set
            {
                m_ten_bao_cao = value;
            }
            get
            {
                return m_ten_bao_cao;
            }
        }

        /// <summary>
        /// Title text placed into lbl1 when the form loads.
        /// </summary>
        public string lable1
        {
            set
            {
                m_lbl1 = value;
            }
            get
            {
                return m_lbl1;
            }
        }
        /// <summary>
        /// Load writes this into ngay_d, but the last lines of Load then overwrite ngay_d with the
        /// first day of the current month.
        /// </summary>
        public string ngay_dau
        {
            set
            {
                m_ngay_d = value;
            }
            get
            {
                return m_ngay_d;
            }
        }

        /// <summary>
        /// Load writes this into ngay_c, and later overwrites it with today's date.
        /// </summary>
        public string ngay_cuoi
        {
            set
            {
                m_ngay_c = value;
            }
            get
            {
                return m_ngay_c;
            }
        }
        /// <summary>
        /// Caption placed into lbl2 at Load; lable3 and lable4 feed lbl3 and lbl4 the same way.
        /// </summary>
        public string lable2
        {
            set
            {
                m_lbl2 = value;
            }
            get
            {
                return m_lbl2;
            }
        }
        public string lable3
        {
            set
            {
                m_lbl3 = value;
            }
            get
            {
                return m_lbl3;
            }
        }

        public string lable4
        {
            set
            {
                m_lbl4 = value;
            }
            get
            {
                return m_lbl4;
            }
        }
        public string lable5
        {
            set
            {
                m_lbl5 = value;
            }
            get
            {
                return m_lbl5;
            }
        }
        public string check1
        {
            set
            {
                m_chk1 = value;
            }
            get
            {
                return m_chk1;
            }
        }
        /// <summary>
        /// Shows or hides the start-date label and box together at Load.
        /// </summary>
        public bool visible1
        {
            set
            {
                m_visible1 = value;
            }
            get
            {
                return m_visible1;
            }
        }
        /// <summary>
        /// Shows or hides the end-date label and box together at Load.
        /// </summary>
        public bool visible2
        {
            set
            {
                m_visible2 = value;
            }
            get
            {
                return m_visible2;
            }
        }
        public bool visible3
        {
            set
            {
                m_visible3 = value;
            }
            get
            {
                return m_visible3;
            }
        }
        /// <summary>
        /// Controls only lbl4; ma_kh itself is always made visible at Load.
        /// </summary>
        public bool visible4
        {
            set
            {
                m_visible4 = value;
            }
            get
            {
                return m_visible4;
            }
        }
        /// <summary>
        /// Controls lbl5 only; ma_dtac has no visibility setting in Load.
        /// </summary>
        public bool visible5
        {
            set
            {
                m_visible5 = value;
            }
            get
            {
                return m_visible5;
            }
        }
        public bool visible6
        {
            set
            {
                m_visible6 = value;
            }
            get
            {
                return m_visible6;
            }
        }
        public bool visible7
        {
            set
            {
                m_visible7 = value;
            }
            get
            {
                return m_visible7;
            }
        }
        public bool visible8
        {
            set
            {
                m_visible8 = value;
            }
            get
            {
                return m_visible8;
            }
        }
        public bool visible9
        {
            set
            {
                m_visible9 = value;
            }
            get
            {
                return m_visible9;
            }
        }
        public bool visible10
        {
            set
            {
                m_visible10 = value;
            }
            get
            {
                return m_visible10;
            }
        }
        public bool visible11
        {
            set
            {
                m_visible11 = value;
            }
            get
            {
                return m_visible11;
            }
        }
        public bool visible12
        {
            set
            {
                m_visible12 = value;
            }
            get
            {
                return m_visible12;
            }
        }
        public bool visible13
        {
            set
            {
                m_visible13 = value;
            }
            get
            {
                return m_visible13;
            }
        }
        public bool visible14
        {
            set
            {
                m_visible14 = value;
            }
            get
            {
                return m_visible14;
            }
        }
        #endregion

        /// <summary>
        /// Upper-casing ma_kh means typed customer codes are compared in upper case by the lookups
        /// and procedures that receive ma_kh.Text.
        /// </summary>
        public xem_bao_cao_kqkd()
        {
            InitializeComponent();

            ma_kh.CharacterCasing = CharacterCasing.Upper;
        }

        /// <summary>
        /// Runs once when the form first loads. It pushes the property values into the controls and
        /// decides which buttons are visible. It then builds the ma_kh and ma_dtac drop-down
        /// sources and the print-template list, and resets both dates.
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

            // The Excel button starts hidden and is revealed only by the report-name checks that
            // follow, so a report name not listed here gets only the View button.
            btn_excel.Visible = false;

            lbl5.Visible = m_visible5;
            // The object from Fse_KTRA is read for its ma_dvi value, which gates the bd3_doitac
            // Excel button, the column layout of the lookups and the template selector.
            se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (m_ten_bao_cao == "BC37")
            {
                // BC37 shows the grid together with its Info (tt_ct) and Save (ultraButton2)
                // buttons; every other report keeps them hidden.
                gr_bc37.Visible = true;
                tt_ct.Visible = true;
                ultraButton2.Visible = true;
            }
            if (m_ten_bao_cao == "doanh_thu" || m_ten_bao_cao =="kqkd_ct") // chuyen sang excel
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "cong_no_dtac") // chuyen sang excel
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
            if (m_ten_bao_cao == "bd3_doitac")
            {
                // For bd3_doitac the Excel button appears only for the eight ma_dvi values listed;
                // for any other value it stays hidden.
                if ((nsd.ma_dvi == "560") || (nsd.ma_dvi == "200") || (nsd.ma_dvi == "141") || (nsd.ma_dvi == "230") || (nsd.ma_dvi == "520") || (nsd.ma_dvi == "210") || (nsd.ma_dvi == "250") || (nsd.ma_dvi == "251"))
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "kqkd_ct" || m_ten_bao_cao=="kqkd_th")
            {
                btn_excel.Visible = true;
            }

            // Each lookup starts from Copy() of the shared table, so dropping rows and columns
            // here changes only this form's copy.
            DataTable dt_ma_kh = Cthuvien.se.b_dt_ma_kh.Copy();
            // The two branches differ only in which of ten and ten_tat is removed and which one is
            // paired with ma in P_DOI_VTRI: ma_dvi 370 keeps ten_tat, all others keep ten.
            if (nsd.ma_dvi == "370")
            {
                // bo cot
                bang.P_BO_HANG(ref dt_ma_kh, "loai", "2");
                bang.P_BO_COT(ref dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref dt_ma_kh, "ma", "ten_tat");
            }
            else
            {
                // bo cot
                bang.P_BO_HANG(ref dt_ma_kh, "loai", "2");
                bang.P_BO_COT(ref dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref dt_ma_kh, "ma", "ten");
            }
            // The ma_kh and ma_dtac Leave handlers later read the ma column from the selected row
            // of these sources.
            ma_kh.DataSource = dt_ma_kh;

            DataTable dt_ma_dtac = Cthuvien.se.b_dt_ma_kh.Copy();
            if (nsd.ma_dvi == "370")
            {
                // bo cot
                bang.P_BO_HANG(ref dt_ma_dtac, "loai", "1");
                bang.P_BO_COT(ref dt_ma_dtac, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref dt_ma_dtac, "ma", "ten_tat");
            }
            else
            {
                // bo cot
                bang.P_BO_HANG(ref dt_ma_dtac, "loai", "1");
                bang.P_BO_COT(ref dt_ma_dtac, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref dt_ma_dtac, "ma", "ten");
            }
            ma_dtac.DataSource = dt_ma_dtac;

            DataTable dt_ma_kh1 = Cthuvien.se.b_dt_ma_kh.Copy();
            if (nsd.ma_dvi == "370")
            {
                // bo cot
                bang.P_BO_HANG(ref dt_ma_kh1, "loai", "2");
                bang.P_BO_COT(ref dt_ma_kh1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref dt_ma_kh1, "ma", "ten_tat");
            }
            else
            {
                // bo cot
                bang.P_BO_HANG(ref dt_ma_kh1, "loai", "2");
                bang.P_BO_COT(ref dt_ma_kh1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref dt_ma_kh1, "ma", "ten");
            }

            DataTable dt_ma_cbo = Cthuvien.se.b_dt_cbo;
            bang.P_DOI_VTRI(ref dt_ma_cbo, "ma", "ten");

            // The print-template selector and its label appear only for ma_dvi 682 and 320.
            if (nsd.ma_dvi == "682" || nsd.ma_dvi == "320")
            {
                lbl_mau.Visible = true;
                dr_mau.Visible = true;
            }
            // The list always has row 0 with ma "" and row 1 with ma "1". Display names are filled
            // only for 682 and 320, and 320 adds a third row with ma "2". For other units the
            // names stay empty, but the selector is hidden for them anyway.
            DataTable dtmau = new DataTable();
            dtmau.Columns.Add("ma", typeof(string));
            dtmau.Columns.Add("ten", typeof(string));
            dtmau.Rows.Add();dtmau.Rows[0]["ma"] = "";dtmau.Rows.Add();dtmau.Rows[1]["ma"] = "1";
            if (nsd.ma_dvi == "682")
            { 
                dtmau.Rows[0]["ten"] = "Bảng kê đầy đủ ";dtmau.Rows[1]["ten"] = "Bảng kê thu gọn";
            }
            if (nsd.ma_dvi == "320")
            {
                dtmau.Rows[0]["ten"] = "Đầy đủ ";dtmau.Rows[1]["ten"] = "Thu gọn"; dtmau.Rows.Add();dtmau.Rows[2]["ma"] = "2";dtmau.Rows[2]["ten"] = "quốc tế";
            }
            dr_mau.DataSource = dtmau;
            dr_mau.DisplayMember = "ten";
            dr_mau.ValueMember = "ma";
            // Index 0 is the default template; kqkd_ct adds a suffix to the report file name only
            // when the index is not 0.
            dr_mau.SelectedIndex = 0;
            // Both dates are reset on every load. If today is the 15th, ngay_d becomes 01 of the
            // current month/year and ngay_c becomes 15 of the same month/year.
            ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
            ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// b_kieu_in is "" for the on-screen report and "E" for Excel. Only kqkd_ct and kqkd_th are
        /// handled, so any other ten_bao_cao makes both buttons do nothing.
        /// </summary>
        private void chon_bc(string b_kieu_in)
        {
            se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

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

        /// <summary>
        /// The View button passes an empty kind, which sends kqkd_ct and kqkd_th to their BC_KT
        /// branch.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            chon_bc("");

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
        /// Detail report. It reads the form's filters and runs the listing procedure. It numbers
        /// the rows and adds a header row with the total of tong_thu. It then resolves the template
        /// file name and either exports to Excel or opens BC_KT.
        /// </summary>
        private void kqkd_ct(string b_kieu)
        {
            se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt_in = new DataTable();
            DataTable dt_ins = new DataTable();
            // kvuc.Value.ToString() throws when nothing is selected; the catch then keeps "0",
            // which is the DataValue of the first kvuc item.
            string bien5 = "0";
            try
            {
                bien5 = kvuc.Value.ToString();
            }
            catch
            {

            }
            // The procedure receives, in this order, the start and end dates converted by
            // chuyen.CNG_SO, the raw ma_kh and ma_dtac texts, and the area value.
            Object[] pangding = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, ma_dtac.Text, bien5 };
            string procedure = "CPN_KQKD_NGAY_CT_1";
            // ma_dvi 230 uses a different detail procedure with the same parameter list.
            if (nsd.ma_dvi == "230")
            {
                procedure = "CPN_KQKD_VTAI_NGAY_CT";
            }
            // A failing query shows the exception text and returns, so no report or file is
            // produced.
            try { dt_in = dbsql.Fdt_LKE(pangding, procedure); } catch (Exception er) { MessageBox.Show(er.Message); return; }

            // Overwrites stt with the 1-based row position, such as 1, 2, 3 for three rows. The
            // result set must therefore contain an stt column, or the assignment throws outside
            // any try block.
            for (int i = 0; i < dt_in.Rows.Count; i++)
            {
                dt_in.Rows[i]["stt"] = (i + 1);
            }
            // The report or template binds to the tables by name, so the detail rows must be
            // called BK and the header CH.
            dt_ins = dt_in.Copy();
            dt_ins.TableName = "BK";
            ds.Tables.Add(dt_ins);

            DataTable dt_ch = null;
            dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
            dt_ch.Columns.Add("tong_thu", typeof(string));
            dt_ch.Rows.Add();
            // The header holds the dates as typed, nsd.ten_dvi, and the tong_thu total from dt_in
            // formatted by chuyen.SO_CSO with argument 1; dt_in holds the same rows as BK.
            dt_ch.Rows[0][0] = ngay_d.Text; dt_ch.Rows[0][1] = ngay_c.Text; dt_ch.Rows[0][2] = nsd.ten_dvi; dt_ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_in, "tong_thu"), 1);
            // AcceptChanges marks the new header row as unchanged before it joins the DataSet.
            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);

            

            // The file name comes from the first row's ten_bc for key KQKD_CT in PBP_KIEU_BC. If
            // the call fails, returns no rows or lacks the column, KQKD_CT_200 is kept.
            string ten_bc = "KQKD_CT_200";
            try
            {
                DataTable dt_d = Cthuvien.dbsql.Fdt_LKE("KQKD_CT", "PBP_KIEU_BC");
                ten_bc = dt_d.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            try
            {
                // Any selected index other than 0 is appended. For example, a name KQKD_CT_200
                // with index 1 becomes KQKD_CT_200_1, and index 2 gives KQKD_CT_200_2.
                string selected = dr_mau.SelectedIndex.ToString();
                if (selected != "0")
                {
                    ten_bc = ten_bc + "_" + selected;
                }
            }
            catch
            {

            }
            string outdb = "";
            if (b_kieu == "E")
            {
                try
                {
                    // The export sizes are parsed from nsd.ten_db, ten_dbo and ip in that order. A
                    // parse failure stops the sequence and leaves the later values at 0. i_top is
                    // always 0.
                    float i_width = 0;
                    float i_height = 0;
                    float i_left = 0;
                    float i_top = 0;
                    try
                    {
                        i_width = float.Parse(nsd.ten_db);
                        i_height = float.Parse(nsd.ten_dbo);
                        i_left = float.Parse(nsd.ip);
                    }
                    catch
                    {
                    }
                    // This uses the static InputExcel in this class, while kqkd_th uses
                    // c_excelmau.InputExcel. Exceptions from the export are absorbed here with no
                    // message.
                    try
                    { InputExcel(ds, ten_bc + ".xml", "output/", ref outdb, nsd.ten_sv, i_width, i_height, i_left, i_top); }
                    catch { }
                }
                catch (Exception vv)
                {
                    MessageBox.Show(vv.Message);
                }
            }
            else
            {
                // Any kind other than "E" opens BC_KT with the same DataSet and the .rpt file of
                // the same base name, shown non-modally.
                BC_KT kt = new BC_KT(ds, ten_bc + ".rpt", "");
                kt.Show();
            }
        }


        /// <summary>
        /// Fills the ExcelML template StartupPath\BC\b_ten with the DataSet and saves the result
        /// under StartupPath\output. It then opens that file in Excel through interop. If Excel
        /// cannot open it, the file is started through the shell instead.
        /// </summary>
        public static void InputExcel(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, Single b_width, Single b_height, Single b_left, Single b_top)
        {
            string mau = System.Windows.Forms.Application.StartupPath + "\\BC\\" + b_ten;
            // The output path is assigned to b_tenout before any step can fail, so the caller
            // receives the intended path even when no file is written; hh in the name is the
            // 12-hour clock.
            b_tenout = System.Windows.Forms.Application.StartupPath + "\\output\\baocao" + System.DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
            string output = b_tenout;
            // input file
            System.Xml.XmlDocument xmlDoc = new XmlDocument();
            // A missing or malformed template throws from Load, and the exception goes back to the
            // caller.
            xmlDoc.Load(mau);

            //converter for doing actual replacements 
            ExcelDataSetTemplateEditor.CExcelMLFiller cv =
            new ExcelDataSetTemplateEditor.CExcelMLFiller(ds, xmlDoc.OuterXml);
            // OperationFailed is checked after construction and again after Transform. Each error
            // loop returns on its first entry, so the method exits without saving only when
            // ErrorList contains at least one error.
            if (!cv.OperationFailed)
            {
                cv.Transform();

                if (cv.OperationFailed)
                {
                    foreach (string err in cv.ErrorList)
                        return;
                }
            }
            else
            {
                foreach (string err in cv.ErrorList)
                    return;
            }

            //result output file to selected directory 
            cv.ExcelMLDocument.Save(output);

            // Starting the Excel application here requires Excel to be installed; this line is
            // outside every try block, so its failure reaches the caller.
            Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.Application();

            oXL.UserControl = true;
            System.Globalization.CultureInfo currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;

            string path = output;
            string t1 = "";
            try
            {
                // Reads the OS caption into t1 through WMI. If the query throws, the outer catch
                // runs the same open-and-show steps, so the workbook is opened either way.
                ManagementObjectSearcher mos = new ManagementObjectSearcher("select * from Win32_OperatingSystem");

                foreach (ManagementObject managementObject in mos.Get())
                {
                    if (managementObject["Caption"] != null)
                    {
                        t1 = managementObject["Caption"].ToString();

                    }
                }
                try
                {
                    // Opens the saved file and auto-fits the rows of its active sheet. Excel is
                    // then shown with the first window maximized. Any failure shows the message
                    // and hands the path to Process.Start so the default program for .xls opens
                    // it.
                    Microsoft.Office.Interop.Excel._Workbook oWB = oXL.Workbooks.Open(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Microsoft.Office.Interop.Excel._Worksheet oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.ActiveSheet;
                    oSheet.Cells.Rows.AutoFit();
                    oXL.Visible = true;
                    // shows full sceen
                    oXL.Workbooks[1].Windows[1].WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message);
                    System.Diagnostics.Process.Start(path);
                }
            }
            catch
            {
                try
                {
                    Microsoft.Office.Interop.Excel._Workbook oWB = oXL.Workbooks.Open(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Microsoft.Office.Interop.Excel._Worksheet oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.ActiveSheet;
                    oSheet.Cells.Rows.AutoFit();
                    oXL.Visible = true;
                    // shows full sceen
                    oXL.Workbooks[1].Windows[1].WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message);
                    System.Diagnostics.Process.Start(path);
                }
            }
        }

        /// <summary>
        /// Summary report on the same filters and the same BK/CH DataSet shape as kqkd_ct. It
        /// always uses CPN_KQKD_NGAY_TH and the KQKD_TH key and default name. It adds no dr_mau
        /// suffix, and it exports through c_excelmau.InputExcel.
        /// </summary>
        private void kqkd_th(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt_in = new DataTable();
            DataTable dt_out = new DataTable();
            string bien5 = "0";
            try
            {
                bien5 = kvuc.Value.ToString();
            }
            catch
            {

            }
            Object[] pangding = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, ma_dtac.Text, bien5 };
            // Query errors are shown and end the method before any table is built.
            try { dt_in = dbsql.Fdt_LKE(pangding, "CPN_KQKD_NGAY_TH"); } catch (Exception er) { MessageBox.Show(er.Message); return; }

            // As in kqkd_ct, the result must have an stt column, which is renumbered from 1.
            for (int i = 0; i < dt_in.Rows.Count; i++)
            {
                dt_in.Rows[i]["stt"] = (i + 1);
            }
            dt_out = dt_in.Copy();
            dt_out.TableName = "BK";
            ds.Tables.Add(dt_out);

            DataTable dt_ch = null;
            dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
            dt_ch.Columns.Add("tong_thu", typeof(string));
            dt_ch.Rows.Add();
            se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            dt_ch.Rows[0][0] = ngay_d.Text; dt_ch.Rows[0][1] = ngay_c.Text; dt_ch.Rows[0][2] = nsd.ten_dvi; dt_ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_in, "tong_thu"), 1);
            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);

            

            // The file name falls back to KQKD_TH when the PBP_KIEU_BC lookup fails or returns no
            // row.
            string ten_bc = "KQKD_TH";
            try
            {
                DataTable dt_d = Cthuvien.dbsql.Fdt_LKE("KQKD_TH", "PBP_KIEU_BC");
                ten_bc = dt_d.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            string outdb = "";
            if (b_kieu == "E")
            {
                try {
                    float i_width = 0;
                    float i_height = 0;
                    float i_left = 0;
                    float i_top = 0;
                    try
                    {
                        // Same parse order as kqkd_ct: a failure on ten_db leaves all three sizes
                        // at 0.
                        i_width = float.Parse(nsd.ten_db);
                        i_height = float.Parse(nsd.ten_dbo);
                        i_left = float.Parse(nsd.ip);
                    }
                    catch
                    {
                    }
                    try
                    { c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref outdb, nsd.ten_sv, i_width, i_height, i_left, i_top); } catch { }
                
                }catch (Exception vv)
                {
                    MessageBox.Show(vv.Message);
                }
            }
            else
            {
                // The View path opens BC_KT with KQKD_TH.rpt or the looked-up name plus .rpt.
                BC_KT kt = new BC_KT(ds, ten_bc + ".rpt", "");
                kt.Show();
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

        private void chi_phi_th(string b_kieu)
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

        /// <summary>
        /// Returns the parsed integer, or 0 for any input int.Parse rejects: "12" gives 12, while
        /// "abc", an empty string, null or a value beyond the int range all give 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int bien_ok;
            try
            {
                bien_ok = int.Parse(b_bien);
            }
            catch
            {
                bien_ok = 0;
            }
            return bien_ok;
        }

        private void lbl1_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// The Info button on the BC37 panel reloads the grid.
        /// </summary>
        private void tt_ct_Click(object sender, EventArgs e)
        {
            Xem_tt_ct();
        }

        /// <summary>
        /// Loads the BC37 tracking rows for the start date and the ma_kh text. The date is 0 when
        /// ngay_d.Text is an empty string, and the code is "" when ma_kh is empty.
        /// </summary>
        private void Xem_tt_ct()
        { 
            try
            {
                se.se_nsd nsd = new se.se_nsd();

                int b_ngay = 0;
                if (ngay_d.Text != "")
                {
                    b_ngay = chuyen.CNG_SO(ngay_d.Text);
                }
                string nguoi = "";
                if (ma_kh.Text != "") { nguoi = ma_kh.Text; }
                Object[] pangding = { b_ngay, nguoi };
                DataTable dt_tra = dbsql.Fdt_LKE(pangding, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");
                // The grid is rebound only when rows come back, so an empty result leaves the
                // previous contents on screen; all exceptions are swallowed.
                if (dt_tra.Rows.Count > 0)
                {
                    gr_bc37.DataSource = dt_tra;
                }
            }
            catch (Exception e1)
            {
                
            }
        }

        /// <summary>
        /// Serialises every grid row into one chuyenthu XML string and sends it to the update
        /// procedure. Cells 1 to 8 map, in order, to tinh, ten_dvi, ngay_ht, chuyen_thu, tui_so,
        /// kluong, tui_f and ghi_chu, and cell 0 (stt) is skipped. Reordering the grid columns
        /// would therefore shift the values into the wrong elements.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            String xml = "";
            if (gr_bc37.Rows.Count > 0)
            {
                xml = xml + "<chuyenthu>";
                for (int i = 0; i < gr_bc37.Rows.Count; i++)
                {
                    // Cell values are concatenated as they are, so a null value yields an empty
                    // element, such as <ghi_chu></ghi_chu>.
                    xml = xml + " <sochuyen><tinh>" + gr_bc37.Rows[i].Cells[1].Value + "</tinh><ten_dvi>" + gr_bc37.Rows[i].Cells[2].Value + "</ten_dvi><ngay_ht>" + gr_bc37.Rows[i].Cells[3].Value + "</ngay_ht><chuyen_thu>" + gr_bc37.Rows[i].Cells[4].Value + "</chuyen_thu><tui_so>" + gr_bc37.Rows[i].Cells[5].Value + "</tui_so><kluong>" + gr_bc37.Rows[i].Cells[6].Value + "</kluong><tui_f>" + gr_bc37.Rows[i].Cells[7].Value + "</tui_f><ghi_chu>" + gr_bc37.Rows[i].Cells[8].Value + "</ghi_chu></sochuyen>";
                }
                xml = xml + "</chuyenthu>";
                Object[] pangding = { xml };
                try
                {
                    DataTable dt_tra = dbsql.Fdt_LKE(pangding, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");
                    // The success message appears only when the first cell of the first returned
                    // row is "1"; any other result, or an exception, ends silently.
                    if (dt_tra.Rows[0][0].ToString() == "1")
                    {
                        MessageBox.Show("Cập nhật BC37 thành công!");
                    }
                }
                catch { }

            }

        }

        /// <summary>
        /// F1 opens a lookup form by report name: BP_MA_CN_KH for bd3_kh and bd3_doitac, BP_ma_tinh
        /// for bd3_tinh. An open instance returned by Ff_MO is reused, otherwise a new one is
        /// created. In both cases this form becomes its owner.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                if ((ten_bao_cao == "bd3_kh") || (ten_bao_cao == "bd3_doitac"))
                {
                    BP_MA_CN_KH crt = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (crt == null) crt = new BP_MA_CN_KH();
                    crt.Owner = this;
                    crt.Show();
                    crt.Activate();
                }
                else
                {
                    if (ten_bao_cao == "bd3_tinh")
                    {
                        BP_ma_tinh crt = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                        if (crt == null) crt = new BP_ma_tinh();
                        crt.Owner = this;
                        crt.Show();
                        crt.Activate();
                    }
                }
            }

            // Enter checks the typed code against the database. For bd3_kh it checks the customer
            // code, and for bd3_tinh the province code. When no row comes back it shows a message
            // and returns focus to ma_kh.
            if (e.KeyCode == Keys.Enter)
            {
                if (ten_bao_cao == "bd3_kh")
                {

                    object[] pan_loi = { ma_kh.Text };
                    DataTable dt_loi = Cthuvien.dbsql.Fdt_LKE(pan_loi, "CPN_MA_KH_TEN");
                    if (dt_loi.Rows.Count == 0) { MessageBox.Show("Mã khách hàng chưa khai báo"); ma_kh.Focus(); }

                }
                else
                {
                    if (ten_bao_cao == "bd3_tinh")
                    {
                        DataTable dt_loi = Cthuvien.dbsql.Fdt_LKE((object)(ma_kh.Text), "CPN_MA_TINH_MA_BCHINH");
                        if (dt_loi.Rows.Count == 0) { MessageBox.Show("Mã tỉnh chưa khai báo"); ma_kh.Focus(); }

                    }
                }
            }
        }

        /// <summary>
        /// Any change to the hidden ret_ma_kh text box is copied straight into ma_kh.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            ma_kh.Text = ret_ma_kh.Text;
        }


        /// <summary>
        /// The Excel button passes "E", which sends kqkd_ct and kqkd_th to their Excel export
        /// branch.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            chon_bc("E");
        }

        /// <summary>
        /// Unlike ma_kh_KeyDown, F1 here always opens BP_MA_CN_KH, whatever the report name.
        /// </summary>
        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                BP_MA_CN_KH crt = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                if (crt == null) crt = new BP_MA_CN_KH();
                crt.Owner = this;
                crt.Show();
                crt.Activate();
            }
        }

        private void chk_tt_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// When the box is not blank, the text is replaced by the ma cell of the selected drop-down
        /// row. For example, choosing a row found by typing part of a name leaves its code in the
        /// box. With no selected row the exception is swallowed and the typed text stays.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            if (ma_kh.Text.Trim() != "")
            {
                try { ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text; } catch { }
            }
        }

        /// <summary>
        /// Same normalisation as ma_kh_Leave, applied to the partner code box.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            if (ma_dtac.Text.Trim() != "")
            {
                try { ma_dtac.Text = ma_dtac.SelectedRow.Cells["ma"].Text; } catch { }
            }
        }

        private void loai_dt_ValueChanged(object sender, EventArgs e)
        {
            se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            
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

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container only when called from Dispose(), then defers
        /// to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. The BC37 grid starts bound to ultraDataSource1 with
        /// nine columns from stt to ghi_chu, the order the save handler reads by index. kvuc offers
        /// area values "0", "1" and "2". For ma_kh and ma_dtac only the Leave events are wired
        /// here.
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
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
            this.btn_excel.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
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
            appearance13.TextHAlignAsString = "Center";
            this.lbl1.Appearance = appearance13;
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
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh.DisplayLayout.Appearance = appearance14;
            this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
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
            this.ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnterOrFocus;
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
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_dtac.DisplayLayout.Appearance = appearance26;
            this.ma_dtac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_dtac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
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
            this.ma_dtac.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnterOrFocus;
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
            this.dr_mau.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.dr_mau.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "";
            valueListItem1.DisplayText = "Bản kê";
            valueListItem2.DataValue = "1";
            valueListItem2.DisplayText = "Bản kê người nhận, COD";
            valueListItem3.DataValue = "2";
            valueListItem3.DisplayText = "Bản kê quận/huyện";
            this.dr_mau.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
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
            this.kvuc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.kvuc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem4.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem4.DataValue = "0";
            valueListItem4.DisplayText = "Toàn bộ";
            valueListItem5.DataValue = "1";
            valueListItem5.DisplayText = "Trong nước";
            valueListItem6.DataValue = "2";
            valueListItem6.DisplayText = "Quốc tế";
            this.kvuc.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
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

        private Infragistics.Win.Misc.UltraLabel lbl1;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraLabel lbl2;
        private Infragistics.Win.Misc.UltraLabel lbl3;
        private System.Windows.Forms.MaskedTextBox ngay_d;
        private System.Windows.Forms.MaskedTextBox ngay_c;
        private Infragistics.Win.Misc.UltraLabel lbl4;
        private Infragistics.Win.Misc.UltraLabel lbl5;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        /// <summary>
        /// Bound at design time to ultraDataSource1, and rebound to the procedure result by
        /// Xem_tt_ct.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_bc37;
        private Infragistics.Win.Misc.UltraButton tt_ct;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private System.Windows.Forms.TextBox ret_ma_kh;
        private System.Windows.Forms.TextBox ret_tinh;
        private Infragistics.Win.Misc.UltraButton btn_excel;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        /// <summary>
        /// Customer code box; its DataSource is set at Load and its text is sent to both report
        /// procedures and the BC37 query.
        /// </summary>
        private Cthuvien.DR_nhapW ma_kh;
        private Cthuvien.DR_nhapW ma_dtac;
        private System.Windows.Forms.Label lbl13;
        /// <summary>
        /// Template selector; its data source is replaced at Load, and kqkd_ct reads only its
        /// SelectedIndex.
        /// </summary>
        private Cthuvien.DR_nhapE dr_mau;
        private Infragistics.Win.Misc.UltraLabel lbl_mau;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        /// <summary>
        /// Area filter; its Value becomes the fifth parameter of both report procedures, with "0"
        /// when nothing is selected.
        /// </summary>
        private Cthuvien.DR_nhapE kvuc;
    }
}
