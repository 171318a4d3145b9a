/*
 * The form copies caller-set label texts, date strings and visibility flags into its controls when
 * it loads, and fills the product and service drop-downs from two lookup tables. Both buttons go
 * through chon_bc, which acts only when ten_bao_cao is "doanh_thu". In that case doanh_thu sends
 * the two dates and the selected filters to a stored query and numbers the returned rows. It then
 * builds a dataset with a detail table "BK" and a one-row header table "CH", finds a report name,
 * and either exports to Excel or opens a BC_KT window. Every property must be set before the form
 * is shown, because Load reads each one only once.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using Express;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_dthu : Cthuvien.fnhap
    {
        public xem_bao_cao_dthu()
        {
            InitializeComponent();
        }
        private string m_lbl1;
        private string m_lbl2;
        private string m_lbl3;
        private string m_lbl4;
        private string m_lbl5;
        private string m_ngay_d;
        private string m_ngay_c;
        private string m_chk1;
        private string m_ten_bao_cao;
        /// <summary>
        /// Selects the report in chon_bc and decides at load whether the Excel button appears; any
        /// value other than "doanh_thu" makes both buttons do nothing.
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
        /// <summary>
        /// Copied into the from-date box at load; that box has the mask 00/00/0000, so the string
        /// should follow that digit layout.
        /// </summary>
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
        /// visible1 shows or hides the from-date label and box together, and visible2 does the same
        /// for the to-date pair; both default to true.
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
        /// <summary>
        /// Runs once when the form opens, so changing a property after that has no effect on the
        /// controls.
        /// </summary>
        private void xem_bao_cao_dthu_Load(object sender, EventArgs e)
        {
            lbl1.Text = m_lbl1;
            lbl2.Text = m_lbl2;
            lbl3.Text = m_lbl3;
            lbl2.Visible = m_visible1;
            ngay_d.Visible = m_visible1;
            ngay_d.Text = m_ngay_d;
            lbl3.Visible = m_visible2;
            ngay_c.Visible = m_visible2;
            ngay_c.Text = m_ngay_c;
            se.se_nsd se_nha = se.Fse_KTRA();
            // The Excel button is hidden in the designer and is made visible only for this report.
            if (m_ten_bao_cao == "doanh_thu")
            {
                btn_excel.Visible = true;
            }
            // The row with an empty ma is passed to bang.P_THEM_HANG with position 0, and
            // SelectedIndex 0 then picks the first row; the same pattern is repeated for services
            // below.
            DataTable dt_loai_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            object[] o = { "", "Chọn tất" };
            bang.P_THEM_HANG(ref dt_loai_sp, o, 0);
            loai_bp.DataSource = dt_loai_sp;
            loai_bp.DisplayMember = "ten";
            loai_bp.ValueMember = "ma";
            loai_bp.SelectedIndex = 0;
            DataTable dt_dv = dbsql.Fdt_LKE("CPN_MA_LOAI_DV_XEM");
            o = new string[] { "", "Chọn tất" };
            bang.P_THEM_HANG(ref dt_dv, o, 0);
            dich_vu.DataSource = dt_dv;
            dich_vu.DisplayMember = "ten";
            dich_vu.ValueMember = "ma";
            dich_vu.SelectedIndex = 0;
            DataTable dt_mau = new DataTable();
            dt_mau.Columns.Add("ma", typeof(string));
            dt_mau.Columns.Add("ten", typeof(string));
            dt_mau.Rows.Add();
            dt_mau.Rows[0]["ma"] = "";
            dt_mau.Rows.Add();
            dt_mau.Rows[1]["ma"] = "1";
        }
        /// <summary>
        /// b_kieu_in is "" when viewing and "E" when exporting to Excel; it is passed on unchanged
        /// to the report method.
        /// </summary>
        private void chon_bc(string b_kieu_in)
        {
            se.se_nsd se_nha = se.Fse_KTRA();
            switch (m_ten_bao_cao)
            {
                case "doanh_thu":
                    doanh_thu(b_kieu_in);
                    break;
            }
        }
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            chon_bc("");
        }

        /// <summary>
        /// Gathers the filters, runs the query, adds the row numbers and the header totals, and
        /// then either exports or displays the report according to b_kieu.
        /// </summary>
        private void doanh_thu(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dtbu = new DataTable();
            DataTable dt1 = new DataTable();

            string dich_vu_in = dich_vu.Value.ToString();

            // A blank service choice is sent as "-1", while a blank product choice is sent through
            // loai_bp.Value as it stands.
            if (dich_vu_in == "")
                dich_vu_in = "-1";
            // Inside this method ngay_d and ngay_c name these local strings, so the date boxes
            // must be reached through this.ngay_d and this.ngay_c.
            string ngay_d = "";
            string ngay_c = "";
            string loai_dt = "";
            string tinh = "K";
            string so_bke_in = "";

            // The query takes its values by position, so these eleven entries must stay in the
            // order it expects; only the first two are read from the date boxes, after
            // chuyen.CNG_SO.
            object[] o1 = new object[] { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text), "",
                ngay_d, "", dich_vu_in, loai_bp.Value, ngay_c,
                loai_dt, tinh, so_bke_in };
            // If the query fails, its message is shown and the method returns before any dataset
            // is built.
            try
            {
                dtbu = dbsql.Fdt_LKE(o1, "CPN_BC_DT_NGAY_CT_1");
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return;
            }
            // Writes 1-based row numbers into the result's stt column, so three rows get 1, 2 and
            // 3; the query result must contain a stt column.
            for (int i = 0; i < dtbu.Rows.Count; i++)
            {
                dtbu.Rows[i]["stt"] = i + 1;
            }
            // The copy is renamed "BK" for the report, while dtbu keeps its own name and is still
            // read below to compute the totals.
            dt1 = dtbu.Copy();
            dt1.TableName = "BK";
            ds.Tables.Add(dt1);
            // The header table always holds exactly one row; the numbered column comments match
            // the indexes used in the assignments below.
            DataTable dt2 = new DataTable();
            dt2.TableName = "CH";
            dt2.Columns.Add("ngay_d", typeof(string));//0
            dt2.Columns.Add("ngay_c", typeof(string));//1
            dt2.Columns.Add("ten_cty", typeof(string));//2
            dt2.Columns.Add("tong", typeof(string));//3
            dt2.Columns.Add("cc_ppnl_vat", typeof(string));//4
            dt2.Columns.Add("pp_vat", typeof(string));//5
            dt2.Rows.Add();
            se.se_nsd se_nha = se.Fse_KTRA();
            dt2.Rows[0][0] = this.ngay_d.Text;
            dt2.Rows[0][1] = this.ngay_c.Text;
            dt2.Rows[0][2] = se_nha.ten_dvi;
            // Each total is the sum of that column over every query row, passed through
            // chuyen.SO_CSO with 1.
            dt2.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtbu, "tong"), 1);
            dt2.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtbu, "cc_ppnl_vat"), 1);
            dt2.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtbu, "pp_vat"), 1);

            dt2.AcceptChanges();

            ds.Tables.Add(dt2);
            // The default name is kept whenever the lookup throws, for example when no row or no
            // ten_bc column comes back.
            string flag_bc = "DT_NGAY_CT";
            try
            {
                DataTable dt = dbsql.Fdt_LKE("DT_NGAY_CT", "PBP_KIEU_BC");
                flag_bc = dt.Rows[0]["ten_bc"].ToString();
            }
            catch { }


            string output = "";
            if (b_kieu == "E")
            {
                try
                {
                    // Any value left unparsed stays 0: if the first parse fails, all three remain
                    // 0, and ten_so_sheet is never set here.
                    float ten_font_size = 0;
                    float ten_so_cot = 0;
                    float ten_so_dong_max = 0;
                    float ten_so_sheet = 0;
                    try
                    {
                        ten_font_size = float.Parse(se_nha.ten_db);
                        ten_so_cot = float.Parse(se_nha.ten_dbo);
                        ten_so_dong_max = float.Parse(se_nha.ip);
                    }
                    catch { }

                    try
                    {
                        // The template is flag_bc plus ".xml" and the target folder is "output/";
                        // any exception from the export is swallowed here, so the outer message
                        // box does not show it.
                        c_excelmau.InputExcel(ds, flag_bc + ".xml", "output/", ref output, se_nha.ten_sv, ten_font_size, ten_so_cot, ten_so_dong_max, ten_so_sheet);
                    }
                    catch
                    {
                    }
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Viewing opens a window built from the same dataset with flag_bc plus ".rpt".
                BC_KT bcr = new BC_KT(ds, flag_bc + ".rpt", "");
                bcr.Show();
            }
        }
        /// <summary>
        /// Returns the parsed integer, or 0 when the text is null or not a valid number; "12" gives
        /// 12 and "abc" gives 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int so;
            try
            {
                so = int.Parse(b_bien);
            }
            catch
            {
                so = 0;
            }
            return so;
        }
        /// <summary>
        /// lbl1_Click, tt_ct_Click, ultraButton2_Click and lbl9_Click are subscribed in
        /// InitializeComponent, so removing any of them requires removing its subscription there as
        /// well.
        /// </summary>
        private void lbl1_Click(object sender, EventArgs e)
        {

        }

        private void tt_ct_Click(object sender, EventArgs e)
        {

        }

        private void ultraButton2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Takes the same path as the view button, but with "E" so that doanh_thu exports instead
        /// of displaying.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            chon_bc("E");
        }

        private void chk_tt_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void lbl16_Click(object sender, EventArgs e)
        {

        }

        private void lbl9_Click(object sender, EventArgs e)
        {

        }
    }
}
