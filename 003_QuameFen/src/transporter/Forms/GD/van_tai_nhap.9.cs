/*
 * Builds a Windows Forms entry screen for transport orders: van_tai_Load fills drop-downs and
 * lookup grids from stored procedures through dbsql.Fdt_LKE and from session tables held in se,
 * then calls Get_Data. Shared tables such as se.b_dt_ma_kh and se.b_dt_tinh_vtai are copied before
 * the bang helpers reshape them, and the form writes back into se.b_dt_tinh and se.b_dt_diem_rot.
 * Lookups tied to the chosen customer (warehouses, districts, drop points) read ma_kh.Value when
 * they run, so their result depends on which customer is set at that moment. The form also prints
 * a receipt report through QuameFen.BC_KT and has routines that call tracking web services and
 * turn their JSON into DataTables.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;

namespace transporter.Forms.GD
{
    public partial class van_tai_nhap : Cthuvien.fnhap
    {
        // Objects
        private object[] b_gtri_thau;
        private object[] b_gtri_phat;
        private Cthuvien.DR_nhap dr_hang;
        private System.Windows.Forms.Label label3;
        private Cthuvien.DR_nhap dr_giaonhan;
        private System.Windows.Forms.Label label5;
        private Cthuvien.ma dthoai_gui;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Cthuvien.ma dt_nhan;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label k;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ToolTip tip_tt;
        private Cthuvien.nut btn_luu;
        private Cthuvien.nut btn_moi;
        private Cthuvien.nut btn_huy;
        private Cthuvien.ngay ngay_adung;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Cthuvien.nut btn_in;
        private System.Windows.Forms.TextBox kh_nhan;
        private System.Windows.Forms.TextBox dc_nhan;
        private System.Windows.Forms.Label label17;
        private Cthuvien.ma soid;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label pt_tt;
        private System.Windows.Forms.Label label19;
        private Cthuvien.nut btnbosung;
        private System.Windows.Forms.TextBox ret_ma_kh;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox nd;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private Cthuvien.so dai;
        private Cthuvien.so cao;
        private Cthuvien.so rong;
        private Cthuvien.so kluong_qd;
        private Cthuvien.so sokien;
        private System.Windows.Forms.Label label27;
        private Cthuvien.DR_nhap pthuc;
        private Cthuvien.so cuoc_chinh;
        private Cthuvien.so giamgia;
        private Cthuvien.DR_nhapW ma_kh;
        private System.Windows.Forms.Label label29;
        private Cthuvien.so dvu_db;
        private System.Windows.Forms.Label label30;
        private Cthuvien.so dthu;
        private System.Windows.Forms.Label label31;
        private Cthuvien.so tien_tt;
        private Cthuvien.nut btn_in_a5;
        private Cthuvien.nut xem_a5;
        private System.Windows.Forms.Label label32;
        private Cthuvien.kieu trang_thai;
        private Cthuvien.nhom chon;
        private System.Windows.Forms.Label label33;
        private Cthuvien.DR_nhapW gio;
        private Cthuvien.so so_luong;
        private System.Windows.Forms.Label label13;
        private Cthuvien.DR_nhapW kh_gui;
        private System.Windows.Forms.Label label35;
        private Infragistics.Win.UltraWinGrid.UltraGrid diem_rot;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Cthuvien.DR_nhapW ma_dtac;
        private Cthuvien.DR_nhapW ddl_noiphat;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox ten_kh;
        private System.Windows.Forms.Label label37;
        private Cthuvien.ma nha_thau;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_tt;
        private Cthuvien.DR_nhapW dr_rot;
        private System.Windows.Forms.Label lbl_so_rot;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Cthuvien.DR_nhapW bien_xe;
        private Cthuvien.ma ma1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btn_mau;
        private Cthuvien.so kluong;
        private Cthuvien.DR_nhapW loai_xe;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox dia_chi;
        private Cthuvien.DR_nhapE kem_nguoi;
        private Cthuvien.DR_nhapE ky_thue;
        private Cthuvien.DR_nhapW dr_den;
        private System.Windows.Forms.Label lbl_loi;
        private System.Windows.Forms.Label label14;
        private Cthuvien.so tong_lx;
        private Cthuvien.so pp_lx;
        private Cthuvien.so cuoc_lx;
        private Cthuvien.nut btnchon;
        private System.Windows.Forms.TextBox so_hieu;
        private System.Windows.Forms.TextBox bill_tong;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.CheckBox ngay_nghi;
        private System.Windows.Forms.Label label43;
        private Cthuvien.so gio_nghi;
        private Cthuvien.so gio_thuong;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Panel p_ktra;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.CheckBox boc_xep;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.CheckBox quay_xe;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.CheckBox khong_tai;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.CheckBox thu_khay;
        private System.Windows.Forms.Label label49;
        private Cthuvien.DR_nhapW dr_huyen;
        private Cthuvien.so cuoc_qxe;
        private System.Windows.Forms.Label label52;
        private Cthuvien.so cuoc_bx;
        private System.Windows.Forms.Label label51;
        private Cthuvien.so cuoc_rot;
        private System.Windows.Forms.Label label50;
        private Cthuvien.so cuoc_tkhay;
        private System.Windows.Forms.Label label53;
        private Cthuvien.so k_tai;
        private System.Windows.Forms.Label label55;
        private Cthuvien.so them_gio;
        private System.Windows.Forms.Label label54;
        private Cthuvien.DR_nhapE chu_nhat;
        private System.Windows.Forms.Label txt_cn;
        private System.Windows.Forms.Label label57;
        private Cthuvien.nut nut1;
        private System.Windows.Forms.Label label10;
        private Cthuvien.DR_nhap pthuc_tp;
        private Cthuvien.so phi_khac_tp;
        private Cthuvien.so them_gio_tp;
        private Cthuvien.so k_tai_tp;
        private Cthuvien.so cuoc_tkhay_tp;
        private Cthuvien.so cuoc_qxe_tp;
        private Cthuvien.so cuoc_bx_tp;
        private Cthuvien.so cuoc_rot_tp;
        private Cthuvien.so tien_tt_tp;
        private Cthuvien.so giamgia_tp;
        private System.Windows.Forms.CheckBox chk2dau;
        private System.Windows.Forms.Label label38;
        private Cthuvien.so trong_tai;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource3;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_billkh;
        private System.Windows.Forms.Label label28;
        private Cthuvien.ma bill_dtac;
        private System.Windows.Forms.CheckBox chksieuthi;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private Cthuvien.so sokm;
        private System.Windows.Forms.TextBox txtmakh;
        private Cthuvien.nut nut2;
        private System.Windows.Forms.Button button1;
        private Cthuvien.nut nut3;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label58;
        private Cthuvien.so he_so;
        private Cthuvien.so km_psinh;
        private Cthuvien.so dongia;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private Cthuvien.so tong_psinh;
        private System.Windows.Forms.Label label61;
        private Cthuvien.so txtsokien;
        private Cthuvien.so txtsokien_rot;
        private Cthuvien.so xang_dau_tp;
        private Cthuvien.so xang_dau;
        private System.Windows.Forms.Label label62;
        private Cthuvien.so pho_cam_tp;
        private Cthuvien.so pho_cam;
        private Cthuvien.so phi_khac;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private System.Windows.Forms.Label label63;
        private Cthuvien.DR_nhap dr_kenh;
        public double b_tong_cuoc = 0;
        public string b_kieunhap = "T", b_kyhieu;
        /// <summary>
        /// b_dt_tinh and b_dt_xe stay null until Get_Tinh and P_LKE_XE fill them, while b_dt_luu
        /// starts as an empty table, so code reading it never meets null.
        /// </summary>
        public DataTable b_dt_tinh = null;
        public DataTable b_dt_xe = null;
        public DataTable b_dt_luu = new DataTable();
        public string b_so_id_ctu = "0", b_thoat = "K";
        private int b_so_rot = 0;
        public int b_cuoc_rot = 0, b_cuoc_rot_tp = 0;
        public int b_quay_xe = 0, b_quay_xe_tp = 0;
        public float b_boc_xep = 0, b_boc_xep_tp = 0;
        public int b_thu_khay = 0, b_thu_khay_tp = 0;
        public int b_so_chuyen_trung = 0, b_chuyen_hang = 0;
        public double b_cuocchinh_tong = 0, b_cuocbsung_tong = 0, b_pphi_tong = 0, b_tongcuoc_tong = 0;
        public double b_cuocchinh_drot = 0, b_cuocbsung_drot = 0, b_pphi_drot = 0, b_tongcuoc_drot = 0;
        public string b_ktra = "K";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; every list and lookup is loaded later, in van_tai_Load.
        /// </summary>
        public van_tai_nhap()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes three POST calls through api.P_CALL_API, each returning a DataTable: the vehicle
        /// list, the status of one fixed plate, and the history of one vehicle id between two fixed
        /// moments.
        /// </summary>
        private void P_VIETMAP()
        {
            System.Collections.Specialized.NameValueCollection values = new System.Collections.Specialized.NameValueCollection { { "apikey", "YOUR_API_KEY" } };
            string url = "https://client-api.quanlyxe.vn/v3/tracking/getvehicles";
            string method = "POST";
            DataTable dt = api.P_CALL_API(url, method, values);

            System.Collections.Specialized.NameValueCollection values1 = new System.Collections.Specialized.NameValueCollection { { "plate", "29H-070.96" }, { "apikey", "YOUR_API_KEY" } };
            string url1 = "https://client-api.quanlyxe.vn/v3/tracking/GetVehicleStatus";
            DataTable dt1 = api.P_CALL_API(url1, method, values1);

            // Both history bounds are parsed with the invariant culture and moved to UTC, and what
            // is sent is DateTime.Ticks, counted in 100-nanosecond units from year 1 and not Unix
            // milliseconds.
            DateTime fromDateTime = DateTime.ParseExact("201807020700", "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture).ToUniversalTime();
            DateTime toDateTime = DateTime.ParseExact("201807020713", "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture).ToUniversalTime();
            DateTime toDateTimedImei = DateTime.ParseExact("20180505", "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture).ToUniversalTime();

            System.Collections.Specialized.NameValueCollection values2 = new System.Collections.Specialized.NameValueCollection { { "id", "96746" },
                { "fromTicks", fromDateTime.Ticks.ToString() },
                { "toTicks", toDateTime.Ticks.ToString() },
                { "apikey", "YOUR_API_KEY" }
            };
            string url2 = "https://client-api.quanlyxe.vn/v3/tracking/getvehiclehistory";
            DataTable dt2 = api.P_CALL_API(url2, method, values2);
        }

        /// <summary>
        /// Posts a fixed bill code as JSON and reshapes the raw reply by splitting strings, so each
        /// JSON part can be read as a DataSet whose first table holds the rows.
        /// </summary>
        private void P_A_AU()
        {
            DateTime thoidiemhientai = DateTime.Now;
            string s_thoidiemhientai = thoidiemhientai.ToString("yyyyMMdd");

            System.Net.WebClient webClient = new System.Net.WebClient();
            System.Collections.Specialized.NameValueCollection list = new System.Collections.Specialized.NameValueCollection();
            list.Add("code", "01523224");
            webClient.Headers.Add("Content-Type", "text/json");
            ((System.Net.WebClient)webClient).Headers["Content-Type"] = "application/json";
            // The body is encoded with Encoding.Default but the reply is decoded as UTF-8.
            byte[] b_dt = webClient.UploadData("http://post-tracking.example:81/tracking-api/bill/track", "POST", System.Text.Encoding.Default.GetBytes("{\"code\": \"TLC0315247\"}"));
            string str2 = System.Text.Encoding.UTF8.GetString(b_dt);
            // If the reply has no "data": marker the split gives one element, and s_tra_ve[1]
            // throws before the try block is reached.
            string[] s_tra_ve = System.Text.RegularExpressions.Regex.Split(str2, "\"data\":");

            DataTable dt_ct = new DataTable();
            DataTable dt_hanhtrinh = new DataTable();
            // Wraps the text after "data": in {"data":[...]} and turns each "}}" into "}", so
            // Json.NET sees an object whose single property is an array and can read it as a table
            // named data.
            string pp = "{\"data\":[" + s_tra_ve[1].Replace("}}", "}") + "]}";
            string[] s_tra_ve_1 = System.Text.RegularExpressions.Regex.Split(s_tra_ve[1], "trackings");
            // Builds a second object that starts at the trackings property, so the tracking
            // history becomes its own DataSet table.
            string gg = "{\"trackings" + s_tra_ve_1[1].Replace("}}", "}");
            try
            {
                DataSet dsnv = Newtonsoft.Json.JsonConvert.DeserializeObject<DataSet>(pp);
                dt_ct = dsnv.Tables[0];
                DataSet dsnv1 = Newtonsoft.Json.JsonConvert.DeserializeObject<DataSet>(gg);
                dt_hanhtrinh = dsnv1.Tables[0];

                DateTime m_date = ConvertToDateTime("1536658790000");
                string m_in_time = "1536658790000";
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(m_in_time, Newtonsoft.Json.Formatting.None,
                                new Newtonsoft.Json.JsonConverter[] { new Newtonsoft.Json.Converters.IsoDateTimeConverter() { DateTimeFormat = "yyyy -MM-dd HH:mm:ss" } });
            }
            catch (Exception)
            {
                // If either DataSet read fails, pp is read again straight as a DataTable; an
                // exception here is not caught.
                dt_ct = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(pp);
            }
        }

        private DateTime ConvertToDateTime(string jsonDate)
        {
            DateTime YEAR_1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            double timeStamp = Convert.ToDouble(jsonDate);
            DateTime dtDateTime = YEAR_1970.AddMilliseconds(timeStamp).ToLocalTime();
            return dtDateTime;
        }

        /// <summary>
        /// Order matters here: lookup lists are filled first, the payment and status tables are
        /// built in code, then Get_Data runs, and only afterwards are the destination list and
        /// se.b_dt_tinh set up.
        /// </summary>
        private void van_tai_Load(object sender, EventArgs e)
        {
            // Both the plain and the two-decimal text of zero are checked, so a zero factor shown
            // either way is reset to 1.
            if (he_so.Value.ToString() == "0" || he_so.Value.ToString() == "0.00")
            {
                he_so.Value = "1";
            }
            form.P_KTHUOC(this, 1360, 618);
            Get_Tinh();
            Get_LoaiHang();
            Get_Giaonhan();
            P_LKE_BSUNG();
            // P_LKE_KHO reads ma_kh.Value, and this call runs before ma_kh gets its DataSource
            // further down, so it only loads warehouses when ma_kh already holds a value.
            P_LKE_KHO();
            P_LKE_XE();
            Get_loai_xe();
            Get_kenh();

            ky_thue.SelectedIndex = 0;
            kem_nguoi.SelectedIndex = 0;
            pt_tt.Text = "T";
            // Three payment codes: G, P and T. Index 2 is the T row, which matches pt_tt.Text
            // being set to T just above.
            DataTable dt_pt_thutien = new DataTable();
            dt_pt_thutien.Columns.Add("ma", typeof(string));
            dt_pt_thutien.Columns.Add("ten", typeof(string));
            DataRow r = dt_pt_thutien.NewRow();
            r[0] = "G";
            r[1] = "Tiền mặt";
            dt_pt_thutien.Rows.Add(r);
            DataRow r1 = dt_pt_thutien.NewRow();
            r1[0] = "P";
            r1[1] = "NN thanh toán";
            dt_pt_thutien.Rows.Add(r1);
            DataRow r2 = dt_pt_thutien.NewRow();
            r2[0] = "T";
            r2[1] = "Công nợ";
            dt_pt_thutien.Rows.Add(r2);
            dt_pt_thutien.AcceptChanges();
            pthuc.DataSource = dt_pt_thutien;
            pthuc.DisplayMember = "ten";
            pthuc.ValueMember = "ma";
            pthuc.SelectedIndex = 2;
            // Works on a copy, so what the bang helpers do to dtgr by ref leaves the shared
            // se.b_dt_ma_kh as it is; ma serves as both display and value.
            DataTable dtgr = se.b_dt_ma_kh.Copy();

            bang.P_BO_HANG(ref dtgr, "loai", "2");
            bang.P_BO_COT(ref dtgr, new string[] {
                "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh",
                "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten",
                "cong_no", "dchi_lh", "mat_khau", "di_dong", "dien_thoai", "email"
            });
            ma_kh.DataSource = dtgr;
            ma_kh.DisplayMember = "ma";
            ma_kh.ValueMember = "ma";
            se.se_nsd nsd = se.Fse_KTRA();
            DataTable dt_MaBC = dbsql.Fdt_LKE("bp_ma_bcuoc_dt");
            ma_dtac.DataSource = dt_MaBC;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
            // Status choices for the dr_tt drop-down; gr_nhap writes the first of them, Chưa có,
            // into a new drop-point row.
            DataTable dt_ngaynghi = new DataTable();
            dt_ngaynghi.Columns.Add("ma", typeof(string));
            dt_ngaynghi.Rows.Add();
            dt_ngaynghi.Rows.Add();
            dt_ngaynghi.Rows.Add();
            dt_ngaynghi.Rows[0][0] = "Chưa có";
            dt_ngaynghi.Rows[1][0] = "Chưa đủ";
            dt_ngaynghi.Rows[2][0] = "Đầy đủ";
            dr_tt.DataSource = dt_ngaynghi;

            // Data
            Get_Data();

            // When the permission query does not answer C, panel1 is hidden, panel2 moves up into
            // its place and gains 200 pixels, and gr_lke gains 100.
            if (lenh.FQL_HOI_Q("CPN", "NTN", "Q") != "C")
            {
                panel1.Visible = false;
                panel2.Top = panel1.Top;
                panel2.Height = panel2.Height + 200;
                gr_lke.Height = gr_lke.Height + 100;
            }

            // Same reshaping as in Get_Tinh, but fed from the session province table
            // se.b_dt_tinh_vtai instead of a fresh query.
            DataTable dt_den = se.b_dt_tinh_vtai.Copy();
            bang.P_BO_COT(ref dt_den, new string[] { "ma", "kvuc" });
            bang.P_DOI_TENCOL(ref dt_den, "ma_tinh", "ma");
            bang.P_DOI_VTRI(ref dt_den, "ma", "ten");
            dr_den.DataSource = dt_den;
            dr_den.DisplayMember = "ten";
            dr_den.ValueMember = "ma";

            // Replaces the session province table with a copy of the transport one, so later
            // readers of se.b_dt_tinh see that list and changes to it do not reach
            // se.b_dt_tinh_vtai.
            se.b_dt_tinh = se.b_dt_tinh_vtai.Copy();
        }

        /// <summary>
        /// Falls back to the typed code in txtmakh when ma_kh has no value, then lists districts
        /// for that customer and province. Any exception is swallowed, leaving dr_huyen with its
        /// previous list.
        /// </summary>
        private void P_HUYEN_LKE(string b_tinh) // Lay huyen da nhap trong tinh
        {
            try
            {
                // Ma khach
                string b_ma_kh = this.ma_kh.Value.ToString(); if (b_ma_kh == "") { b_ma_kh = txtmakh.Text; }
                // Lay du lieu
                object[] pp = { b_ma_kh, b_tinh };
                DataTable dt_LKE = dbsql.Fdt_LKE(pp, "PBP_VTAI_MA_HUYEN_XEM");
                
                // Columns are trimmed before binding, so the drop-down shows only the remaining
                // ones, with ten shown and ma returned.
                bang.P_BO_COT(ref dt_LKE, new string[] { "ma_dvi", "ma_kh", "ma_tinh", "ma_bc", "ngay_nh", "nsd" });
                
                dr_huyen.DataSource = dt_LKE;
                dr_huyen.DisplayMember = "ten";
                dr_huyen.ValueMember = "ma";
            }
            catch { }
        }
        private string P_KT_HUYEN(string b_tinh, string b_huyen) // Kt huyen moi
        {
            string kq = "K";

            return kq;
        }

        private void P_KTRA_TINH()
        {

        }

        /// <summary>
        /// Prepares the drop-point grid for typing: all band-0 columns become editable, a first row
        /// is created if the data source is empty, and the STT cell is put into edit mode.
        /// </summary>
        private void gr_nhap(UltraGrid gr)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            for (int iLoop = 0; iLoop < gr.DisplayLayout.Bands[0].Columns.Count; iLoop++)
            { gr.DisplayLayout.Bands[0].Columns[iLoop].CellActivation = Activation.AllowEdit; }

            // The row is added to ultraDataSource2 and then reached as gr.Rows[0], so gr has to be
            // the grid bound to that source; if rows already exist, gr must have an active row or
            // ActiveRow is null below.
            if (ultraDataSource2.Rows.Count == 0)
            {
                // Row 1
                ultraDataSource2.Rows.Add();
                gr.Rows[0].Activate();
                gr.ActiveRow.Cells["trang_thai"].Value = "Chưa có";
            }
            gr.ActiveRow.Cells["STT"].Activate();
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Same preparation as gr_nhap but for ultraDataSource3, starting in the ma cell and
        /// leaving the new row's status unset.
        /// </summary>
        private void gr_nhap_kh(UltraGrid gr)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            for (int iLoop = 0; iLoop < gr.DisplayLayout.Bands[0].Columns.Count; iLoop++)
            { gr.DisplayLayout.Bands[0].Columns[iLoop].CellActivation = Activation.AllowEdit; }

            if (ultraDataSource3.Rows.Count == 0)
            {
                // Row 1
                ultraDataSource3.Rows.Add();
                gr.Rows[0].Activate();
            }
            gr.ActiveRow.Cells["ma"].Activate();
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            in_phieu_thu();
        }

        /// <summary>
        /// Needs a selected item: so_hieu equal to "0" only shows a message. Otherwise it queries
        /// the report data by date, id and customer, adds the receipt rows, and opens
        /// phieu_thu_230.rpt.
        /// </summary>
        private void in_phieu_thu()
        {
            DataSet ds = new DataSet();
            DataTable CH = new DataTable();
            DataTable TABLEinthu = new DataTable();
            DataTable TABLEkh = new DataTable();
            DataSet ds4 = new DataSet();

            if (so_hieu.Text == "0")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                int ngay_lap = 0;
                // A date holding "/" sends its first ten characters to chuyen.CNG_SO; otherwise
                // the text is read as ddMMyyyy and characters 4–7, 2–3 and 0–1 are joined in
                // year-month-day order into one integer.
                if (ngay_adung.Text.Contains("/"))
                {
                    ngay_lap = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
                }
                else
                {
                    ngay_lap = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
                }
                object[] par_1 = { ngay_lap.ToString(), soid.Text, ma_kh.Text };
                CH = dbsql.Fdt_LKE(par_1, "CPN_BC_HK_230");
                
                object[] par_1t = { soid.Text };
                string sPro_tname = "CPN_PHIEU_THU_SK_179";
                var dttsole = new DataTable();
                dttsole = dbsql.Fdt_LKE(par_1t, sPro_tname);
                // An empty result gets one placeholder row with "1" and five empty strings, so the
                // report always has a TSO row; this needs the table to have at least six columns.
                if (dttsole.Rows.Count <= 0)
                {
                    DataRow row = dttsole.NewRow();
                    row[0] = "1";
                    row[1] = "";
                    row[2] = "";
                    row[3] = "";
                    row[4] = "";
                    row[5] = "";

                    dttsole.Rows.Add(row);
                }
                // The table names TSO and CH are the names the report sees in ds4; copies are
                // added so each table belongs only to this DataSet.
                dttsole.TableName = "TSO";
                ds4.Tables.Add(dttsole.Copy());
                CH.TableName = "CH";
                ds4.Tables.Add(CH.Copy());
                
                QuameFen.BC_KT f2 = new QuameFen.BC_KT(ds4, "phieu_thu_230.rpt", "");
                f2.Show();
            }
        }

        /// <summary>
        /// Keeps the full province result in b_dt_tinh and binds a reshaped copy to ddl_noiphat: ma
        /// and kvuc go to P_BO_COT before ma_tinh is renamed to ma, which is then the ValueMember.
        /// Failures are swallowed and leave the list unbound.
        /// </summary>
        private void Get_Tinh()
        {
            try
            {
                b_dt_tinh = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
                DataTable b_tam = b_dt_tinh.Copy();
                bang.P_BO_COT(ref b_tam, new string[] { "ma", "kvuc" });
                bang.P_DOI_TENCOL(ref b_tam, "ma_tinh", "ma");
                bang.P_DOI_VTRI(ref b_tam, "ma", "ten");
                ddl_noiphat.DataSource = b_tam;
                ddl_noiphat.DisplayMember = "ten";
                ddl_noiphat.ValueMember = "ma";
            }
            catch { }
        }

        // Ham load diem rot tu khach hang
        private void P_LKE_DIEM_ROT()
        {
            // Prefers the cached se.b_dt_diem_rot. If reading it throws, for example when it is
            // null, the points are queried for the current customer and cached. A cached but empty
            // table neither binds nor triggers a query.
            DataTable dt_LKE_diem_rot = null;
            try
            {
                dt_LKE_diem_rot = se.b_dt_diem_rot;
                if (se.b_dt_diem_rot.Rows.Count > 0)
                {
                    dr_rot.DataSource = dt_LKE_diem_rot;
                }

            }
            catch
            {
                try
                {
                    string b_ma_kh = this.ma_kh.Value.ToString();
                    object[] pp = { b_ma_kh };

                    dt_LKE_diem_rot = dbsql.Fdt_LKE(pp, "VTAI_DIEM_ROT_LIKE");
                    dr_rot.DataSource = dt_LKE_diem_rot;
                    se.b_dt_diem_rot = dt_LKE_diem_rot;
                    // The wider first column is only set on the query path; binding from the cache
                    // keeps the grid's current widths.
                    dr_rot.DisplayLayout.Bands[0].Columns[0].Width = 300;
                }
                catch { }
            }
        }

        /// <summary>
        /// Vehicle types are fixed in code: code 0 is dry and code 1 refrigerated, shown by name
        /// and returned by code.
        /// </summary>
        private void Get_loai_xe()
        {
            DataTable dt_loaiXe = new DataTable();
            dt_loaiXe.Columns.Add("ma");
            dt_loaiXe.Columns.Add("ten");
            dt_loaiXe.Rows.Add();
            dt_loaiXe.Rows[0]["ma"] = "0"; dt_loaiXe.Rows[0]["ten"] = "Xe khô";
            dt_loaiXe.Rows.Add();
            dt_loaiXe.Rows[1]["ma"] = "1"; dt_loaiXe.Rows[1]["ten"] = "Xe lạnh";

            loai_xe.DataSource = dt_loaiXe;
            loai_xe.DisplayMember = "ten";
            loai_xe.ValueMember = "ma";
        }

        // Lay dong xe theo trong tai
        private int P_trong_tai_so(double b_trong_tai)
        {
            // Maps an exact payload value to a row number with exact double comparisons: 2.5 gives
            // 5 and 5 gives 7, while any value not listed, such as 3, stays at the default 1.
            int rr = 1;
            if (b_trong_tai == 1) rr = 1;
            if (b_trong_tai == 1.25) rr = 2;
            if (b_trong_tai == 1.4) rr = 3;
            if (b_trong_tai == 1.9) rr = 4;
            if (b_trong_tai == 2.5) rr = 5;
            if (b_trong_tai == 3.5) rr = 6;
            if (b_trong_tai == 5) rr = 7;
            return rr;
        }

        // Load kho khách hàng
        private void P_LKE_KHO()
        {
            // Both codes start empty, so a failed read of ma_kh.Value skips the whole lookup
            // instead of throwing.
            string b_ma_kh = "";
            string b_ma_bc = "";
            try
            {
                b_ma_kh = this.ma_kh.Value.ToString();
            }
            catch { }
            if (b_ma_kh != "")
            {
                // The customer row is found by the upper-cased code; if it is missing or has no
                // mabc, b_ma_bc stays empty and the warehouse query still runs with that empty
                // code.
                int b_i_kq = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh.Text.ToUpper());
                if (b_i_kq > -1)
                {
                    try { b_ma_bc = se.b_dt_ma_kh.Rows[b_i_kq]["mabc"].ToString(); }
                    catch { }
                }
                // Lay kho
                DataTable dt_kh = dbsql.Fdt_LKE(b_ma_bc, "VTAI_KHO_XEM");
                // The table is bound before ma_bcuoc goes to P_BO_COT, so the trimming acts on the
                // table the control already holds, and ten_kho and ma_kho are then set as the
                // display and value columns.
                kh_gui.DataSource = dt_kh;

                bang.P_BO_COT(ref dt_kh, "ma_bcuoc");
                kh_gui.DisplayMember = "ten_kho";
                kh_gui.ValueMember = "ma_kho";
            }
        }

        private void P_LKE_XE()
        {
            // b_dt_xe stays in the field after binding, so other code can look up vehicles by the
            // same table the bien_xe list shows.
            b_dt_xe = dbsql.Fdt_LKE("VTAI_TEN_XE_XEM");
            bien_xe.DataSource = b_dt_xe;
            // nam_sx and nhien_lieu go to P_BO_COT after binding, on that same bound table, and ma
            // is then used for both display and value.
            bang.P_BO_COT(ref b_dt_xe, "nam_sx");
            bang.P_BO_COT(ref b_dt_xe, "nhien_lieu");

            bien_xe.DisplayMember = "ma";
            bien_xe.ValueMember = "ma";
        }
    }
}
