/*
 * Runs a report-launch dialog. The caller sets the title, label texts, initial dates, visibility
 * flags and ten_bao_cao through the public properties before the form loads. The Load handler then
 * copies these onto the controls, decides for which report names the Excel button is shown, and
 * binds the partner dropdowns to copies of se.b_dt_ma_kh. The "Xem" button calls chon_bc with ""
 * and the Excel button calls it with "E"; chon_bc then switches on ten_bao_cao to a per-report
 * method. The report methods with bodies all follow the same pattern: call a stored procedure
 * through dbsql with dates converted by chuyen.CNG_SO, add a one-row "CH" header table to a
 * DataSet, look up the report file name through PBP_KIEU_BC, and then either export to Excel or
 * open a BC_KT window. For BC37, a grid is loaded from CPN_BP_THEO_DOI_CHUYEN_THU_GIAO and written
 * back as an XML string.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Excel;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_hd : fnhap
    {
        /// <summary>
        /// Caption texts for the labels. Load copies the values into lbl1 to lbl4 once, so they
        /// must be set before the form is shown.
        /// </summary>
        private string m_lbl1, m_lbl2, m_lbl3, m_lbl4, m_lbl5;
        /// <summary>
        /// Initial texts for the two date boxes, written into the masked boxes at Load.
        /// </summary>
        private string m_ngay_d, m_ngay_c, m_chk1;
        /// <summary>
        /// Visibility switches read once in Load. Flag 1 controls the from-date pair, 2 the to-date
        /// pair, 4 lbl4, 5 lbl5, 6 the bill code pair, 7 the unit pair, and 8 the type plus partner
        /// pair. By default only the date pairs and lbl4 are visible.
        /// </summary>
        private bool m_visible1 = true, m_visible2 = true, m_visible3 = false, m_visible4 = true, m_visible5 = false, m_visible6 = false, m_visible7 = false, m_visible8 = false, m_visible9 = false, m_visible10 = false, m_visible11 = false, m_visible12 = false, m_visible13 = false, m_visible14 = false;
        private string m_ten_bao_cao;
        public xem_bao_cao_hd()
        {
            InitializeComponent();
            // Forces typed customer codes to upper case, matching noi_den and ma_ac, which the
            // designer already sets to Upper.
            ma_kh.CharacterCasing = CharacterCasing.Upper;
        }
        /// <summary>
        /// ten_bao_cao drives both the extra controls that Load reveals and the method chon_bc
        /// dispatches to. Every comparison is an exact, case-sensitive match, so a value that
        /// differs only in case matches no branch and the buttons do nothing.
        /// </summary>
        public string ten_bao_cao { get { return m_ten_bao_cao; } set { m_ten_bao_cao = value; } }
        public string lable1 { get { return m_lbl1; } set { m_lbl1 = value; } }
        public string ngay_dau { get { return m_ngay_d; } set { m_ngay_d = value; } }
        public string ngay_cuoi { get { return m_ngay_c; } set { m_ngay_c = value; } }
        public string lable2 { get { return m_lbl2; } set { m_lbl2 = value; } }
        public string lable3 { get { return m_lbl3; } set { m_lbl3 = value; } }
        public string lable4 { get { return m_lbl4; } set { m_lbl4 = value; } }
        public string lable5 { get { return m_lbl5; } set { m_lbl5 = value; } }
        public string check1 { get { return m_chk1; } set { m_chk1 = value; } }
        /// <summary>
        /// Changing any visibleN after Load has no effect, because the flags are only read in
        /// xem_bao_cao_Load.
        /// </summary>
        public bool visible1 { get { return m_visible1; } set { m_visible1 = value; } }
        public bool visible2 { get { return m_visible2; } set { m_visible2 = value; } }
        public bool visible3 { get { return m_visible3; } set { m_visible3 = value; } }
        public bool visible4 { get { return m_visible4; } set { m_visible4 = value; } }
        public bool visible5 { get { return m_visible5; } set { m_visible5 = value; } }
        public bool visible6 { get { return m_visible6; } set { m_visible6 = value; } }
        public bool visible7 { get { return m_visible7; } set { m_visible7 = value; } }
        public bool visible8 { get { return m_visible8; } set { m_visible8 = value; } }
        public bool visible9 { get { return m_visible9; } set { m_visible9 = value; } }
        public bool visible10 { get { return m_visible10; } set { m_visible10 = value; } }
        public bool visible11 { get { return m_visible11; } set { m_visible11 = value; } }
        public bool visible12 { get { return m_visible12; } set { m_visible12 = value; } }
        public bool visible13 { get { return m_visible13; } set { m_visible13 = value; } }
        public bool visible14 { get { return m_visible14; } set { m_visible14 = value; } }
        /// <summary>
        /// Applies the caller's properties to the controls, then builds the dropdown tables. It has
        /// to run after the properties are set, because it reads each of them exactly once.
        /// </summary>
        private void xem_bao_cao_Load(object sender, EventArgs e)
        {
            lbl1.Text = m_lbl1;
            lbl2.Text = m_lbl2; lbl3.Text = m_lbl3; lbl4.Text = m_lbl4;
            lbl2.Visible = m_visible1; ngay_d.Visible = m_visible1; ngay_d.Text =    m_ngay_d;
            lbl3.Visible = m_visible2; ngay_c.Visible = m_visible2; ngay_c.Text = m_ngay_c;
            // The Excel button is hidden here first and only re-shown below for the report names
            // listed. Any report name not listed gets only the "Xem" button.
            lbl4.Visible = m_visible4; btn_excel.Visible = false;
            lbl5.Visible = m_visible5;
            lbl6.Visible = m_visible6; ma_ac.Visible = m_visible6;
            lbl7.Visible = m_visible7; ma_dvi.Visible = m_visible7;
            lbl8.Visible = m_visible8; loai_nh.Visible = m_visible8; dv_nh.Visible = m_visible8;

            // k_qh.ma_dvi from se.Fse_KTRA() gates the unit-specific branches below and in
            // chon_bc.
            se.se_nsd k_qh = se.Fse_KTRA();
            // BC37 is the only report that reveals the grid and the "Thông tin" and "Lưu" buttons,
            // which feed Xem_tt_ct and ultraButton2_Click.
            if (m_ten_bao_cao == "BC37") { gr_bc37.Visible = true; tt_ct.Visible = true; ultraButton2.Visible = true; }
            if (m_ten_bao_cao == "doanh_thu") { btn_excel.Visible = true; }
            if (m_ten_bao_cao == "cong_no_dtac") { btn_excel.Visible = true; }
            if (m_ten_bao_cao == "cn_kh_ct") { btn_excel.Visible = true; }
            if (m_ten_bao_cao == "cong_no_th") { btn_excel.Visible = true; }
            if (m_ten_bao_cao == "tien_do_bao_phat_dtac_ct") { btn_excel.Visible = true; }
            if (m_ten_bao_cao == "bd3_tinh") { btn_excel.Visible = true; }
            if (m_ten_bao_cao == "tt_ct_ngay") { btn_excel.Visible = true; }
            if (m_ten_bao_cao == "tt_th_ngay") { btn_excel.Visible = true; }
            if (m_ten_bao_cao == "bd3_gchu") { btn_excel.Visible = true; }
            if (m_ten_bao_cao == "bk_cl_ngay") { btn_excel.Visible = true; }
            if (m_ten_bao_cao == "cn_th_bill") { btn_excel.Visible = true; }
            if (m_ten_bao_cao == "tien_do_bao_phat") { btn_excel.Visible = true; }
            if (m_ten_bao_cao == "dt_nvkd_ct") { btn_excel.Visible = true; }
            // For bd3_doitac, Excel is offered only when k_qh.ma_dvi is one of these eight codes.
            // For any other unit the report can only be viewed.
            if (m_ten_bao_cao == "bd3_doitac" && (k_qh.ma_dvi == "560" || k_qh.ma_dvi == "200" || k_qh.ma_dvi == "141" || k_qh.ma_dvi == "230" || k_qh.ma_dvi == "520" || k_qh.ma_dvi == "210" || k_qh.ma_dvi == "250" || k_qh.ma_dvi == "251")) { btn_excel.Visible = true; }
            if (m_ten_bao_cao == "kqkd_ct") { btn_excel.Visible = true; }
            // Works on a Copy, so the row and column changes made below stay local to this
            // dropdown and do not alter se.b_dt_ma_kh.
            DataTable b_dt_dtac_1 = se.b_dt_ma_kh.Copy();
            if (k_qh.ma_dvi == "370")
            {
                // The partner list is filtered with loai "1". The two branches differ only in
                // which name column survives: under 370, "ten" is in the removal list and
                // "ten_tat" is paired with "ma"; otherwise the reverse.
                bang.P_BO_HANG(ref b_dt_dtac_1, "loai", "1");
                bang.P_BO_COT(ref b_dt_dtac_1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref b_dt_dtac_1, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref b_dt_dtac_1, "loai", "1");
                bang.P_BO_COT(ref b_dt_dtac_1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref b_dt_dtac_1, "ma", "ten");
            }
            // ma_dtac is bound to the partner table produced above. ma_dtac_Leave later reads its
            // "ma" cell.
            ma_dtac.DataSource = b_dt_dtac_1;
           
            // Same construction as the partner list, but with loai "2".
            DataTable b_dt_kh = se.b_dt_ma_kh.Copy();
            if (k_qh.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref b_dt_kh, "loai", "2");
                bang.P_BO_COT(ref b_dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref b_dt_kh, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref b_dt_kh, "loai", "2");
                bang.P_BO_COT(ref b_dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref b_dt_kh, "ma", "ten");
            }
            DataTable b_loai_bc = se.b_dt_cbo;
            bang.P_DOI_VTRI(ref b_loai_bc, "ma", "ten");
            // Builds a two-row code/name table whose "ma" values start as "" and "1". The
            // unit-specific blocks below fill in the "ten" captions and, for some units, add a
            // third row.
            DataTable b_chon_bc = new DataTable();
            b_chon_bc.Columns.Add("ma", typeof(string));
            b_chon_bc.Columns.Add("ten", typeof(string));

            b_chon_bc.Rows.Add();
            b_chon_bc.Rows[0]["ma"] = "";

            b_chon_bc.Rows.Add();
            b_chon_bc.Rows[1]["ma"] = "1";
           
            // The single & and | here evaluate both sides. Both sides are plain string
            // comparisons, so the result is the same as with && and ||.
            if(k_qh.ma_dvi=="141" & m_ten_bao_cao == "cong_no") 
            {
                b_chon_bc.Rows[0]["ten"] = "Bảng kê";
                b_chon_bc.Rows[1]["ten"] = "Bảng kê người nhận, COD";
                b_chon_bc.Rows.Add();
                b_chon_bc.Rows[1]["ma"] = "2";
                b_chon_bc.Rows[2]["ten"] = "Bảng kê quận/huyện";
            }
            if (( k_qh.ma_dvi == "141" |k_qh.ma_dvi == "230" | k_qh.ma_dvi=="560") & m_ten_bao_cao == "bd3_doitac")
            {
                b_chon_bc.Rows[0]["ten"] = "Bảng kê";
                b_chon_bc.Rows[1]["ten"] = "Bảng kê địa chỉ ";
            }
            if (k_qh.ma_dvi == "231" & m_ten_bao_cao == "cong_no")
            {
                b_chon_bc.Rows[0]["ten"] = "Bảng kê Northwind";
                b_chon_bc.Rows[1]["ten"] = "Bảng kê Contoso";
            }
            if (k_qh.ma_dvi == "250" & m_ten_bao_cao == "cong_no")
            {
                b_chon_bc.Rows[0]["ten"] = "Bảng kê";
                b_chon_bc.Rows[1]["ten"] = "Bảng kê quốc tế";
                b_chon_bc.Rows.Add();
                b_chon_bc.Rows[1]["ma"] = "2";
                b_chon_bc.Rows[2]["ten"] = "Bảng kê rút gọn";
            }
            if (k_qh.ma_dvi=="230" & m_ten_bao_cao == "cong_no")
            {
                b_chon_bc.Rows[0]["ten"] = "Bảng kê rút gọn";
                b_chon_bc.Rows[1]["ten"] = "Bảng kê người nhận, địa chỉ";
            }
            if (k_qh.ma_dvi=="101" & m_ten_bao_cao == "cong_no")
            {
                b_chon_bc.Rows[0]["ten"] = "Bảng kê Fabrikam";
                b_chon_bc.Rows[1]["ten"] = "Bảng kê Tailspin";
            }
            if (k_qh.ma_dvi == "141" && m_ten_bao_cao == "cong_no")
            {
                b_chon_bc.Rows[0]["ten"] = "Bảng kê";
                b_chon_bc.Rows[1]["ten"] = "Bảng kê người nhận, COD";
                b_chon_bc.Rows.Add();
                b_chon_bc.Rows[1]["ma"] = "2";
                b_chon_bc.Rows[2]["ten"] = "Bảng kê quận/huyện";
            }
            if (k_qh.ma_dvi == "560" && m_ten_bao_cao == "cong_no")
            {
                b_chon_bc.Rows[0]["ten"] = "Bảng kê ";
                b_chon_bc.Rows[1]["ten"] = "Bảng kê chiết khấu";
            }
            // loai_nh starts as "K" from the designer, so dv_nh is bound to the customer list at
            // load time. This is the same table loai_nh_ValueChanged builds for "K".
            if (loai_nh.Text == "K")
            {
                DataTable b_dt_kh1 = new DataTable();
                b_dt_kh1 = se.b_dt_ma_kh.Copy();
                bang.P_BO_COT(ref b_dt_kh1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no","dchi_lh","mat_khau" });
                bang.P_DOI_VTRI(ref b_dt_kh1, "ma", "ten");
                dv_nh.DataSource = b_dt_kh1;
            }
        }
        /// <summary>
        /// Dispatches on ten_bao_cao. b_kieu_in is "E" from the Excel button and "" from the view
        /// button. Several cases ignore it or pass a fixed "E". A name not listed here matches no
        /// case and nothing happens.
        /// </summary>
        private void chon_bc(string b_kieu_in)
        {
            se.se_nsd k_qh = se.Fse_KTRA();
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
                case "bd3_tinh":
                    // bd3_tinh produces output only when k_qh.ma_dvi is 370. For every other unit
                    // this case does nothing.
                    if (k_qh.ma_dvi == "370")
                    {
                        bd3_tinh_hk(b_kieu_in);
                    }
                    break;
                case "bd3_kh":
                    bd3_kh();
                    break;
                case "bd3_doitac":
                    // Chooses the integer argument for bd3_doitac: 1 for units 200, 210, 251, 250,
                    // 141, 230 and 560, and 2 for every other unit.
                    if (k_qh.ma_dvi == "200" || k_qh.ma_dvi == "210" || k_qh.ma_dvi == "251" || k_qh.ma_dvi == "250") { bd3_doitac(b_kieu_in, 1); }
                    else if (k_qh.ma_dvi == "141" || k_qh.ma_dvi == "230") { bd3_doitac(b_kieu_in, 1); }
                    else if (k_qh.ma_dvi == "560") bd3_doitac(b_kieu_in, 1);
                    else bd3_doitac(b_kieu_in, 2);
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
                // ck_kh_th shares the dt_nvkd handler rather than calling ck_kh_th().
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
                // Both doanh_thu_cod and chi_phi_th run the COD export with a fixed "E", so they
                // go to Excel even when started from the view button.
                case "doanh_thu_cod":
                    cod_ct("E");
                    break;
                case "chi_phi_th":
                    cod_ct("E");
                    break;
                // The BC_HD_* methods receive "E" but never read it. They always open the .rpt
                // viewer.
                case "BC_HD_QTOAN":
                    BC_HD_QTOAN("E");
                    break;
                case "BC_HD_QTOAN_KH":
                    BC_HD_QTOAN_KH("E");
                    break;
                case "BC_HD_TON":
                     BC_HD_TON("E");
                     break;
                case "BC_HD_TON_CT":
                       BC_HD_TON_CT("E");
                     break;
             
            }
        }
        /// <summary>
        /// The view button passes an empty kind, which the report methods treat as "show in the
        /// viewer" rather than "export".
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
        private void cong_no_th_ttinh()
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
        /// Builds the COD report. Parameters are the two converted dates, then the customer,
        /// partner and destination texts, in that order for CPN_BC_COD_CT. An empty result or a
        /// database exception shows a message and stops before anything is opened.
        /// </summary>
        private void cod_ct(string b_kieu)
        {
            DataSet myds = new DataSet();
            DataTable b_dt = new DataTable();
            DataTable dt_ch = new DataTable();
            DataTable b_ndung = new DataTable();
            //khai bao bien

            string ma_kh = this.ma_kh.Text;
            string dtac = this.ma_dtac.Text;
            string noi_den = this.noi_den.Text;
            // The positions in this array must match the procedure's parameter order. Empty filter
            // boxes are sent as empty strings, not omitted.
            object[] param = new object[5] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, dtac, noi_den };
            try
            {
                b_dt = dbsql.Fdt_LKE(param, "CPN_BC_COD_CT");
                if (b_dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu"); return;
                }
            }
            catch (Exception loi)
            {
                MessageBox.Show("Lỗi: " + loi.Message); return;
            }
            if (b_kieu == "E")
            {
                // In Excel mode a copy named "BK" is sent, and its STT column is renumbered 1..n
                // in row order: a 3-row result gets 1, 2, 3. The result must therefore contain an
                // "STT" column, and this loop is outside the try.
                b_ndung = b_dt.Copy();
                b_ndung.TableName = "BK";
                for (int row = 0; row < b_ndung.Rows.Count; row++)
                {
                    b_ndung.Rows[row]["STT"] = row + 1;
                }
                myds.Tables.Add(b_ndung);
            }
            else
                myds.Tables.Add(b_dt);
            // Header table "CH" has one row: the two date texts, their join with "-" (texts A and
            // B give "A-B"), and the unit name and address from k_qh.
            DataTable b_chuoi = new DataTable();
            b_chuoi.TableName = "CH";
            b_chuoi.Columns.Add("ngay_d", typeof(string));
            b_chuoi.Columns.Add("ngay_c", typeof(string));
            b_chuoi.Columns.Add("ngay_bc", typeof(string));
            b_chuoi.Columns.Add("ten_dvi", typeof(string));
            b_chuoi.Columns.Add("dchi_dvi", typeof(string));
            b_chuoi.Rows.Add(new object[] { });
            b_chuoi.Rows[0][0] = ngay_d.Text;
            b_chuoi.Rows[0][1] = ngay_c.Text;
            b_chuoi.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;

            se.se_nsd k_qh = se.Fse_KTRA();
            b_chuoi.Rows[0][3] = k_qh.ten_dvi;
            b_chuoi.Rows[0][4] = k_qh.dchi_dvi;

            myds.Tables.Add(b_chuoi);

            // Default template name. It is replaced by the "ten_bc" value that PBP_KIEU_BC returns
            // for this key. Any failure there, including zero rows, falls back silently to the
            // default.
            string ten_file_cr = "DT_COD_CT";
            try
            {
                DataTable temp = dbsql.Fdt_LKE("DT_COD_CT", "PBP_KIEU_BC");
                ten_file_cr = temp.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string tendt = "";
            if (b_kieu == "E")
            {
                try
                {
                    // Margins come from k_qh.ten_db and ten_dbo. If the first parses and the
                    // second does not, muctren keeps its parsed value and muctrai stays 0.
                    float muctren = 0;
                    float muctrai = 0;
                    try
                    {
                        muctren = float.Parse(k_qh.ten_db);
                        muctrai = float.Parse(k_qh.ten_dbo);
                    }
                    catch { }
                    // The Excel template is the report name plus ".xml", with "output/" passed as
                    // the folder argument. Any exception from the export is shown as a message
                    // rather than thrown.
                    c_excelmau.InputExcel(myds, ten_file_cr + ".xml", "output/", ref tendt, k_qh.ten_sv, muctren, muctrai, 0, 0);
                }
                catch (Exception loi)
                {
                    MessageBox.Show(loi.Message);
                }
            }
            else
            {
                // Non-Excel output opens the report name plus ".rpt" in a BC_KT window over the
                // same DataSet.
                BC_KT l32_1 = new BC_KT(myds, ten_file_cr + ".rpt", "");
                l32_1.Show();
            }
        }
        /// <summary>
        /// Settlement report. It reads the code from ma_ac, not ma_kh, and calls BC_HD_QTOAN with
        /// the two dates, that code and the fixed "AC". The result is added as an unnamed copy
        /// alongside the "CH" header, and it is always shown in the viewer.
        /// </summary>
        void BC_HD_QTOAN(string b_kieu)
        {
            DataSet myds = new DataSet();
            DataTable b_dt = new DataTable();
            DataTable dt_ch = new DataTable();
            DataTable b_ndung = new DataTable();
            //khai bao bien

            string ma_kh = this.ma_ac.Text;//ma_kh
            string dtac = this.ma_dtac.Text;
            string noi_den = this.noi_den.Text;
            // Four parameters in procedure order: from date, to date, code, then the constant
            // "AC".
            object[] param = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "AC" };
            try
            {
                b_dt = dbsql.Fdt_LKE(param, "BC_HD_QTOAN");
                if (b_dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu"); return;
                }
            }
            catch (Exception loi)
            {
                MessageBox.Show("Lỗi: " + loi.Message); return;
            }
            myds.Tables.Add(b_dt.Copy());
            DataTable b_chuoi = new DataTable();
            b_chuoi.TableName = "CH";
            b_chuoi.Columns.Add("ngay_d", typeof(string));
            b_chuoi.Columns.Add("ngay_c", typeof(string));
            b_chuoi.Columns.Add("ngay_bc", typeof(string));
            b_chuoi.Columns.Add("ten_dvi", typeof(string));
            b_chuoi.Columns.Add("dchi_dvi", typeof(string));
            b_chuoi.Rows.Add(new object[] { });
            b_chuoi.Rows[0][0] = ngay_d.Text;
            b_chuoi.Rows[0][1] = ngay_c.Text;
            b_chuoi.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;

            se.se_nsd k_qh = se.Fse_KTRA();
            b_chuoi.Rows[0][3] = k_qh.ten_dvi;
            b_chuoi.Rows[0][4] = k_qh.dchi_dvi;
            myds.Tables.Add(b_chuoi);

            // Default and lookup key are both r_hd_qtoan_cn, so PBP_KIEU_BC may map it to another
            // file name.
            string ten_file_cr = "r_hd_qtoan_cn";
            try
            {
                DataTable temp = dbsql.Fdt_LKE("r_hd_qtoan_cn", "PBP_KIEU_BC");
                ten_file_cr = temp.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            BC_KT l33_1 = new BC_KT(myds, ten_file_cr + ".rpt", "");
            l33_1.Show();
        }

        /// <summary>
        /// Same flow as BC_HD_QTOAN, but against BC_HD_QTOAN_BP. It also sends the type letter from
        /// loai_nh and the partner code from dv_nh before the ma_ac code and "AC". It uses the same
        /// r_hd_qtoan_cn report file.
        /// </summary>
        void BC_HD_QTOAN_KH(string b_kieu)
        {
            DataSet myds = new DataSet();
            DataTable b_dt = new DataTable();
            DataTable dt_ch = new DataTable();
            DataTable b_ndung = new DataTable();
            //khai bao bien

            string ma_kh = this.ma_ac.Text;//ma_kh
            string ma_dvi = this.dv_nh.Text;
            string loai_dvi = this.loai_nh.Text;
            string noi_den = this.noi_den.Text;
            // Parameter order: from date, to date, type letter, partner code, ma_ac code, "AC".
            object[] param = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), loai_dvi, ma_dvi, ma_kh, "AC" };
            try
            {
                b_dt = dbsql.Fdt_LKE(param, "BC_HD_QTOAN_BP");
                if (b_dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu"); return;
                }
            }
            catch (Exception loi)
            {
                MessageBox.Show("Lỗi: " + loi.Message); return;
            }
            myds.Tables.Add(b_dt.Copy());
            DataTable b_chuoi = new DataTable();
            b_chuoi.TableName = "CH";
            b_chuoi.Columns.Add("ngay_d", typeof(string));
            b_chuoi.Columns.Add("ngay_c", typeof(string));
            b_chuoi.Columns.Add("ngay_bc", typeof(string));
            b_chuoi.Columns.Add("ten_dvi", typeof(string));
            b_chuoi.Columns.Add("dchi_dvi", typeof(string));
            b_chuoi.Rows.Add(new object[] { });
            b_chuoi.Rows[0][0] = ngay_d.Text;
            b_chuoi.Rows[0][1] = ngay_c.Text;
            b_chuoi.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;

            se.se_nsd k_qh = se.Fse_KTRA();
            b_chuoi.Rows[0][3] = k_qh.ten_dvi;
            b_chuoi.Rows[0][4] = k_qh.dchi_dvi;
            myds.Tables.Add(b_chuoi);

            // Shares its template key with BC_HD_QTOAN, so both reports render through the same
            // file unless the data differs.
            string ten_file_cr = "r_hd_qtoan_cn";
            try
            {
                DataTable temp = dbsql.Fdt_LKE("r_hd_qtoan_cn", "PBP_KIEU_BC");
                ten_file_cr = temp.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            BC_KT l33_1 = new BC_KT(myds, ten_file_cr + ".rpt", "");
            l33_1.Show();
        }
        /// <summary>
        /// Balance summary as of the end date only; ngay_d is not sent. The procedure returns a
        /// DataSet: table 0 holds the detail rows, and the first cell of table 1 supplies the unit
        /// name for the header.
        /// </summary>
        void BC_HD_TON(string b_kieu)
        {
            DataSet myds = new DataSet();
            DataSet myds_1 = new DataSet();
            DataTable b_dt = new DataTable();

            DataTable dt_ch = new DataTable();
            DataTable dt_ct = new DataTable();
            //khai bao bien

            string ma_dvi = this.ma_dvi.Text;
            string ma_kh = this.ma_ac.Text;//ma_kh
            string mht = this.ma_dtac.Text;
            string noi_den = this.noi_den.Text;
            // Parameter order: end date, the fixed type "D", the ma_dvi dropdown text, the ma_ac
            // code, and 0.
            object[] param = new object[] { chuyen.CNG_SO(ngay_c.Text), "D", ma_dvi, ma_kh, 0 };
            try
            {
                myds_1 = dbsql.Fds_LKE(param, "BC_HD_TON_TG_TH");
                b_dt = myds_1.Tables[0];
                if (b_dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu"); return;
                }
            }
            catch (Exception loi)
            {
                MessageBox.Show("Lỗi: " + loi.Message); return;
            }

            dt_ct = b_dt.Copy();
            myds.Tables.Add(dt_ct);

            DataTable b_chuoi = new DataTable();
            b_chuoi.TableName = "CH";
            // This header uses different column names from the "CH" tables above (b_ma_dvi,
            // b_ten_dvi, b_ngaybc, b_bc), matching the r_hd_ton_tg_th template. b_bc is left
            // empty.
            b_chuoi.Columns.Add("b_ma_dvi", typeof(string));
            b_chuoi.Columns.Add("b_ten_dvi", typeof(string));
            b_chuoi.Columns.Add("b_ngaybc", typeof(string));
            b_chuoi.Columns.Add("b_bc", typeof(string));
            b_chuoi.Rows.Add(new object[] { });
            b_chuoi.Rows[0][0] = this.ma_dvi.Text;
            // Needs a second result table with at least one row. This read is outside the try, so
            // a missing table or row throws from the click handler.
            b_chuoi.Rows[0][1] = myds_1.Tables[1].Rows[0][0].ToString();
            b_chuoi.Rows[0][2] = ngay_c.Text;
            b_chuoi.Rows[0][3] = "";
            se.se_nsd k_qh = se.Fse_KTRA();
            myds.Tables.Add(b_chuoi);

            string ten_file_cr = "r_hd_ton_tg_th";
            try
            {
                DataTable temp = dbsql.Fdt_LKE("r_hd_ton_tg_th", "PBP_KIEU_BC");
                ten_file_cr = temp.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            BC_KT l34_1 = new BC_KT(myds, ten_file_cr + ".rpt", "");
            l34_1.Show();
        }
        /// <summary>
        /// Detailed balance variant. It sends the type letter and partner from loai_nh and dv_nh
        /// instead of a fixed "D" and ma_dvi. Its header takes the unit code and name from k_qh
        /// rather than from a second result table.
        /// </summary>
        void BC_HD_TON_CT(string b_kieu)
        {
            DataSet myds = new DataSet();
            DataSet myds_1 = new DataSet();
            DataTable b_dt = new DataTable();

            DataTable dt_ch = new DataTable();
            DataTable dt_ct = new DataTable();
            //khai bao bien

            string loai_dvi = this.loai_nh.Text;
            string ma_dvi = this.dv_nh.Text;
            string ma_kh = this.ma_ac.Text;//ma_kh
            string mht = this.ma_dtac.Text;
            string noi_den = this.noi_den.Text;
            // Parameter order: end date, type letter, partner code, ma_ac code, 0.
            object[] param = new object[] { chuyen.CNG_SO(ngay_c.Text), loai_dvi, ma_dvi, ma_kh, 0 };
            try
            {
                myds_1 = dbsql.Fds_LKE(param, "BC_HD_TON_TG_CT");
                b_dt = myds_1.Tables[0];
                if (b_dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu"); return;
                }
            }
            catch (Exception loi)
            {
                MessageBox.Show("Lỗi: " + loi.Message); return;
            }

            dt_ct = b_dt.Copy();
            myds.Tables.Add(dt_ct);

            se.se_nsd k_qh = se.Fse_KTRA();
            DataTable b_chuoi = new DataTable();
            b_chuoi.TableName = "CH";
            b_chuoi.Columns.Add("b_ma_dvi", typeof(string));
            b_chuoi.Columns.Add("b_ten_dvi", typeof(string));
            b_chuoi.Columns.Add("b_ngaybc", typeof(string));
            b_chuoi.Columns.Add("b_bc", typeof(string));
            b_chuoi.Rows.Add(new object[] { });
            b_chuoi.Rows[0][0] = k_qh.ma_dvi;
            b_chuoi.Rows[0][1] = k_qh.ten_dvi;
            b_chuoi.Rows[0][2] = ngay_c.Text;
            b_chuoi.Rows[0][3] = "";

            myds.Tables.Add(b_chuoi);

            string ten_file_cr = "r_hd_ton_tg";
            try
            {
                DataTable temp = dbsql.Fdt_LKE("r_hd_ton_tg", "PBP_KIEU_BC");
                ten_file_cr = temp.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            BC_KT l35_1 = new BC_KT(myds, ten_file_cr + ".rpt", "");
            l35_1.Show();
        }
        void chi_phi_th(string b_kieu)
        {
        }
        /// <summary>
        /// Parses an integer and returns 0 on any failure. For example, "12" gives 12, while "",
        /// "abc" or a value beyond int range all give 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int k;
            try
            {
                k = int.Parse(b_bien);
            }
            catch
            { k = 0; }
            return k;
        }
        private void lbl1_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Load thông tin thu giao
        /// </summary>
        private void tt_ct_Click(object sender, EventArgs e)
        {
            Xem_tt_ct();
        }
        /// <summary>
        /// Loads the BC37 grid from CPN_BP_THEO_DOI_CHUYEN_THU_GIAO. It sends the start date (0
        /// when the box is empty) and the ma_kh text. The grid's DataSource is replaced only when
        /// rows come back, so an empty result leaves the previous content in place. Any exception
        /// is swallowed without a message.
        /// </summary>
        private void Xem_tt_ct()
        {
            try
            {

                se.se_nsd c_qh = new se.se_nsd();
                int b_ngay = 0;
                if (ngay_d.Text != "")
                {
                    b_ngay = chuyen.CNG_SO(ngay_d.Text);
                }
                string dvi = "";
                if (ma_kh.Text != "")
                {
                    dvi = ma_kh.Text;
                }
                object[] param = new object[] { b_ngay, dvi };
                DataTable b_tt = dbsql.Fdt_LKE(param, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");
                if (b_tt.Rows.Count > 0)
                {
                    gr_bc37.DataSource = b_tt;
                }
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Turns any cell value into XML-safe text. Null becomes "" through Convert.ToString, and
        /// characters such as &amp; and &lt; are escaped, so "A&amp;B" becomes "A&amp;amp;B".
        /// </summary>
        private static string xml_txt(object b_gt)
        {
            return System.Security.SecurityElement.Escape(Convert.ToString(b_gt));
        }
        /// <summary>
        /// Serialises every grid row into one &lt;chuyenthu&gt; document with one &lt;sochuyen&gt;
        /// element per row and sends it to CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO. An empty grid
        /// sends nothing.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            string bien = "";
            if (gr_bc37.Rows.Count > 0)
            {
                bien += "<chuyenthu>";
                for (int row = 0; row < gr_bc37.Rows.Count; row++)
                {
                    // Cells are read by position 1 to 8, skipping cell 0 (stt). This assumes the
                    // bound table keeps the designer's column order. After Xem_tt_ct rebinds the
                    // grid, the order comes from the procedure's result.
                    bien = bien + " <sochuyen><tinh>" + xml_txt(gr_bc37.Rows[row].Cells[1].Value) + "</tinh><ten_dvi>" + xml_txt(gr_bc37.Rows[row].Cells[2].Value) + "</ten_dvi><ngay_ht>" + xml_txt(gr_bc37.Rows[row].Cells[3].Value) + "</ngay_ht><chuyen_thu>" + xml_txt(gr_bc37.Rows[row].Cells[4].Value) + "</chuyen_thu><tui_so>" + xml_txt(gr_bc37.Rows[row].Cells[5].Value) + "</tui_so><kluong>" + xml_txt(gr_bc37.Rows[row].Cells[6].Value) + "</kluong><tui_f>" + xml_txt(gr_bc37.Rows[row].Cells[7].Value) + "</tui_f><ghi_chu>" + xml_txt(gr_bc37.Rows[row].Cells[8].Value) + "</ghi_chu></sochuyen>";
                }
                bien += "</chuyenthu>";
                object[] param = new object[] { bien };
                try
                {
                    DataTable b_tt = dbsql.Fdt_LKE(param, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");
                    // Success is reported only when the first cell of the first result row is "1".
                    // Any other value, or an exception (including an empty result), ends with no
                    // message at all.
                    if (b_tt.Rows[0][0].ToString() == "1")
                    {
                        MessageBox.Show("Cập nhật BC37 thành công!");
                    }
                }
                catch (Exception)
                {


                }

            }
        }
        /// <summary>
        /// F1 opens a lookup form. form2.Ff_MO reuses an open instance if one exists, otherwise a
        /// new one is created, and this form is set as its Owner. Return checks the typed code
        /// against the customer or province procedure for the current report, and puts focus back
        /// on ma_kh when no row is found.
        /// </summary>
        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                if (ten_bao_cao == "bd3_kh" || ten_bao_cao == "bd3_doitac")
                {
                    BP_MA_CN_KH mcnkh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (mcnkh == null) mcnkh = new BP_MA_CN_KH();
                    mcnkh.Owner = this;
                    mcnkh.Show();
                    mcnkh.Activate();
                }
                else if (ten_bao_cao == "bd3_tinh")
                {
                    BP_ma_tinh mt = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (mt == null) mt = new BP_ma_tinh();
                    mt.Owner = this;
                    mt.Show();
                    mt.Activate();
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (ten_bao_cao == "bd3_kh")
                {
                    object[] param = new object[] { ma_kh.Text };
                    DataTable b_kh = dbsql.Fdt_LKE(param, "CPN_MA_KH_TEN");
                    if (b_kh.Rows.Count == 0) { MessageBox.Show("Mã khách hàng chưa khai báo"); ma_kh.Focus(); }
                }
                else if (ten_bao_cao == "bd3_tinh")
                {
                    // Here the code is passed as a single string, unlike the object array used for
                    // the customer check above.
                    DataTable b_tinh = dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_TINH_MA_BCHINH");
                    if (b_tinh.Rows.Count == 0) { MessageBox.Show("Mã tỉnh chưa khai báo"); ma_kh.Focus(); }
                }
            }
        }
        /// <summary>
        /// Mirrors any text written into the hidden ret_ma_kh box into ma_kh.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            ma_kh.Text = ret_ma_kh.Text;
        }
        private void btn_excel_Click(object sender, EventArgs e)
        {
            chon_bc("E");
        }
        /// <summary>
        /// F1 always opens the customer lookup, whatever the report, reusing an open instance when
        /// form2.Ff_MO finds one.
        /// </summary>
        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                BP_MA_CN_KH mcn = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                if (mcn == null) mcn = new BP_MA_CN_KH();
                mcn.Owner = this;
                mcn.Show();
                mcn.Activate();
            }
        }
        private void chk_tt_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// On leaving ma_kh, the displayed text is replaced by the "ma" cell of the selected
        /// dropdown row. When no row is selected, the exception is swallowed and the typed text
        /// stays as it is. Blank text is left alone.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            if (ma_kh.Text.Trim() != "")
            {
                try
                {
                    ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }
        /// <summary>
        /// Same rule as ma_kh_Leave, applied to the partner dropdown.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            if (ma_dtac.Text.Trim() != "")
            {
                try
                {
                    ma_dtac.Text = ma_dtac.SelectedRow.Cells["ma"].Text;
                }
                catch { }
            }
        }
        private void loai_dt_ValueChanged(object sender, EventArgs e)
        {
            se.se_nsd k_qh = se.Fse_KTRA();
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
        /// Rebinds dv_nh when the type changes. "K" binds a trimmed copy of the customer table. "D"
        /// binds se.b_dt_dvi directly, without a Copy. The other letters listed in lke ("B", "C")
        /// leave whatever table dv_nh already had.
        /// </summary>
        private void loai_nh_ValueChanged(object sender, EventArgs e)
        {
            if (loai_nh.Text == "K")
            {
                DataTable b_dt_kh1 = new DataTable();
                b_dt_kh1 = se.b_dt_ma_kh.Copy();
                bang.P_BO_COT(ref b_dt_kh1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no","dchi_lh","mat_khau" });
                bang.P_DOI_VTRI(ref b_dt_kh1, "ma", "ten");
                dv_nh.DataSource = b_dt_kh1;
            }
            if (loai_nh.Text == "D")
            {
                DataTable b_dt_kh1 = new DataTable();
                b_dt_kh1 = se.b_dt_dvi;
                bang.P_DOI_VTRI(ref b_dt_kh1, "ma", "ten");
                dv_nh.DataSource = b_dt_kh1;
            }
        }

        /// <summary>
        /// Unlike ma_kh_Leave, this has no blank check. An empty or unmatched entry throws inside
        /// the try and the text is left unchanged.
        /// </summary>
        private void dv_nh_Leave(object sender, EventArgs e)
        {
            try
            {
                dv_nh.Text = dv_nh.SelectedRow.Cells["ma"].Text;
            }
            catch { }
        }
    }
}
