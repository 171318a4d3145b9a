/*
 * Fills the lookup controls of a freight order entry form and prints payment receipts. On load,
 * van_tai_Load sets a default coefficient and binds provinces, goods, delivery staff, extras,
 * warehouses, vehicles, vehicle kinds and channels through the Get_ and P_LKE_ helpers. It then
 * builds the payment-method and status tables and filters the customer list. Several helpers read
 * or refill shared caches held on `se` (customers, provinces, drop points), so results depend on
 * what earlier calls left there. P_CUOC_DV queries a service charge and reports failure as a
 * one-cell table. P_VIETMAP and P_A_AU query outside tracking services but keep their results in
 * locals only.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Net;
using System.Security.Policy;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace transporter.Forms.GD
{
    public partial class van_tai_nhap : fnhap
    {
        private object[] b_gtri_thau;
        private object[] b_gtri_phat;
        private DR_nhap dr_hang;
        private Label label3;
        private DR_nhap dr_giaonhan;
        private Label label5;
        private ma dthoai_gui;
        private Label label6;
        private Label label7;
        private Label label8;
        private ma dt_nhan;
        private Label label9;
        private Label k;
        private Label label11;
        private ToolTip tip_tt;
        private nut btn_luu;
        private nut btn_moi;
        private nut btn_huy;
        private ngay ngay_adung;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private nut btn_in;
        private TextBox kh_nhan;
        private TextBox dc_nhan;
        private Label label17;
        private ma soid;
        private Label label4;
        private Label label18;
        private Label pt_tt;
        private Label label19;
        private nut btnbosung;
        private TextBox ret_ma_kh;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private TextBox nd;
        private Label label25;
        private Label label26;
        private so dai;
        private so cao;
        private so rong;
        private so kluong_qd;
        private so sokien;
        private Label label27;
        private DR_nhap pthuc;
        private so cuoc_chinh;
        private so giamgia;
        private DR_nhapW ma_kh;
        private Label label29;
        private so dvu_db;
        private Label label30;
        private so dthu;
        private Label label31;
        private so tien_tt;
        private nut btn_in_a5;
        private nut xem_a5;
        private Label label32;
        private kieu trang_thai;
        private nhom chon;
        private Label label33;
        private DR_nhapW gio;
        private so so_luong;
        private Label label13;
        private DR_nhapW kh_gui;
        private Label label35;
        private UltraGrid diem_rot;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private DR_nhapW ma_dtac;
        private DR_nhapW ddl_noiphat;
        private Label label16;
        private Label label36;
        private TextBox ten_kh;
        private Label label37;
        private ma nha_thau;
        private UltraDropDown dr_tt;
        private DR_nhapW dr_rot;
        private Label lbl_so_rot;
        private Panel panel1;
        private Panel panel2;
        private DR_nhapW bien_xe;
        private ma ma1;
        private Label label1;
        private Label label15;
        private Button btn_mau;
        private so kluong;
        private DR_nhapW loai_xe;
        private Label label2;
        private Label label12;
        private Label label34;
        private TextBox dia_chi;
        private DR_nhapE kem_nguoi;
        private DR_nhapE ky_thue;
        private DR_nhapW dr_den;
        private Label lbl_loi;
        private Label label14;
        private so tong_lx;
        private so pp_lx;
        private so cuoc_lx;
        private nut btnchon;
        private TextBox so_hieu;
        private TextBox bill_tong;
        private Label label41;
        private Label label42;
        private CheckBox ngay_nghi;
        private Label label43;
        private so gio_nghi;
        private so gio_thuong;
        private Label label44;
        private Panel p_ktra;
        private Label label45;
        private CheckBox boc_xep;
        private Label label46;
        private CheckBox quay_xe;
        private Label label47;
        private CheckBox khong_tai;
        private Label label48;
        private CheckBox thu_khay;
        private Label label49;
        private DR_nhapW dr_huyen;
        private so cuoc_qxe;
        private Label label52;
        private so cuoc_bx;
        private Label label51;
        private so cuoc_rot;
        private Label label50;
        private so cuoc_tkhay;
        private Label label53;
        private so k_tai;
        private Label label55;
        private so them_gio;
        private Label label54;
        private DR_nhapE chu_nhat;
        private Label txt_cn;
        private Label label57;
        private nut nut1;
        private Label label10;
        private DR_nhap pthuc_tp;
        private so phi_khac_tp;
        private so them_gio_tp;
        private so k_tai_tp;
        private so cuoc_tkhay_tp;
        private so cuoc_qxe_tp;
        private so cuoc_bx_tp;
        private so cuoc_rot_tp;
        private so tien_tt_tp;
        private so giamgia_tp;
        private CheckBox chk2dau;
        private Label label38;
        private so trong_tai;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource3;
        private UltraGrid gr_billkh;
        private Label label28;
        private ma bill_dtac;
        private CheckBox chksieuthi;
        private Label label39;
        private Label label40;
        private so sokm;
        private TextBox txtmakh;
        private nut nut2;
        private Button button1;
        private nut nut3;
        private Label label56;
        private Label label58;
        private so he_so;
        private so km_psinh;
        private so dongia;
        private Label label59;
        private Label label60;
        private so tong_psinh;
        private Label label61;
        private so txtsokien;
        private so txtsokien_rot;
        private so xang_dau_tp;
        private so xang_dau;
        private Label label62;
        private so pho_cam_tp;
        private so pho_cam;
        private so phi_khac;
        private UltraGrid gr_lke;
        private Label label63;
        private DR_nhap dr_kenh;
        public double b_tong_cuoc = 0;
        public string b_kieunhap = "T";
        /// <summary>
        /// Holds the full province table loaded by Get_Tinh; only a reshaped copy is bound to
        /// ddl_noiphat, so this keeps the original columns.
        /// </summary>
        public DataTable b_dt_tinh = null;
        /// <summary>
        /// Vehicle table loaded by P_LKE_XE and also bound to bien_xe, so the columns removed there
        /// vanish from both.
        /// </summary>
        public DataTable b_dt_xe = null;
        public DataTable b_dt_luu = new DataTable();
        public string b_so_id_ctu = "0";
        public string b_thoat = "K";
        int b_so_rot = 0; // so diem rot dang nhap
        public int b_cuoc_rot = 0;
        public int b_cuoc_rot_tp = 0;
        public int b_quay_xe = 0;
        public int b_quay_xe_tp = 0;
        public float b_boc_xep = 0;
        public float b_boc_xep_tp = 0;
        public int b_thu_khay = 0;
        public int b_thu_khay_tp = 0;
        public int b_so_chuyen_trung = 0;
        public int b_chuyen_hang = 0;
        public double b_cuocchinh_tong = 0;
        public double b_cuocbsung_tong = 0;
        public double b_pphi_tong = 0;
        public double b_tongcuoc_tong = 0;
        public double b_cuocchinh_drot = 0;
        public double b_cuocbsung_drot = 0;
        public double b_pphi_drot = 0;
        public double b_tongcuoc_drot = 0;
        public string b_ktra = "K";
        #region khai bao
        private System.ComponentModel.IContainer components = null;
        #endregion

        public van_tai_nhap()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Sends three POST requests through Cthuvien.api.P_CALL_API: the vehicle list, the status
        /// of one plate, and the position history of one vehicle id over a time window. Each reply
        /// comes back as a DataTable, but all three are kept in locals and discarded when the
        /// method returns, so calling it has no visible effect on the form.
        /// </summary>
        private void P_VIETMAP()
        {
            NameValueCollection nvc = new NameValueCollection();
            nvc.Add("apikey", "YOUR_API_KEY");
            string api = "https://client-api.quanlyxe.vn/v3/tracking/getvehicles";
            string httpMethod = "POST";
            DataTable dt1 = Cthuvien.api.P_CALL_API(api, httpMethod, nvc);

            NameValueCollection nvc2 = new NameValueCollection();
            nvc2.Add("plate", "00X-000.00");
            nvc2.Add("apikey", "YOUR_API_KEY");
            string api2 = "https://client-api.quanlyxe.vn/v3/tracking/GetVehicleStatus";
            DataTable dt2 = Cthuvien.api.P_CALL_API(api2, httpMethod, nvc2);

            // lich su
            DateTime tu_ngay = DateTime.ParseExact("201807020700", "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture).ToUniversalTime();
            DateTime den_ngay = DateTime.ParseExact("201807020713", "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture).ToUniversalTime();

            DateTime t_den_ngay = DateTime.ParseExact("20180505", "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture).ToUniversalTime();

            NameValueCollection nvc3 = new NameValueCollection();
            nvc3.Add("id", "96746"); //Mã phương tiện - có lấy tại API getvehicles
            nvc3.Add("fromTicks", tu_ngay.Ticks.ToString()); // vd: 637119663590000000L
            nvc3.Add("toTicks", den_ngay.Ticks.ToString()); // vd: 637119663590000000L
            nvc3.Add("apikey", "YOUR_API_KEY");

            string api3 = "https://client-api.quanlyxe.vn/v3/tracking/getvehiclehistory";
            DataTable dt3 = Cthuvien.api.P_CALL_API(api3, httpMethod, nvc3);
        }
        /// <summary>
        /// Posts a JSON body with a bill code to a parcel-tracking endpoint and splits the reply
        /// text by hand into two JSON fragments, one for the bill data and one for its tracking
        /// list, then turns each into a DataTable. The tables stay local, so nothing on the form
        /// changes.
        /// </summary>
        private void P_A_AU()
        {
            string nd1 = DateTime.Now.ToString("yyyyMMdd");
            WebClient wc = new WebClient();
            NameValueCollection parameters =
            new NameValueCollection();
            parameters.Add("code", "01523224");
            wc.Headers.Add("Content-Type", "text/json");
            wc.Headers[HttpRequestHeader.ContentType] = "application/json";
            byte[] sResult;
            // UploadData blocks until the reply arrives and throws WebException on a network or
            // HTTP error; there is no handler here, so such an error leaves the method.
            sResult = wc.UploadData("http://tracking.example:81/api/bill/track", "POST", System.Text.Encoding.Default.GetBytes("{\"code\": \"TLC0315247\"}"));
            string result = System.Text.Encoding.UTF8.GetString(sResult);

            // The reply must contain the "data": marker and later the word trackings. If either is
            // missing, p1[1] or p2[1] throws IndexOutOfRangeException before the try block is
            // reached.
            string[] p1 = Regex.Split(result, "\"data\":");
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            // Wrapping the data object in [ ] under a "data" key gives JsonConvert a DataSet with
            // one table named data. Replacing }} with } trims the extra closing brace that
            // belonged to the outer reply object.
            string i_info = "{\"data\":[" + p1[1].Replace("}}", "}") + "]}";
            string[] p2 = Regex.Split(p1[1], "trackings");
            string i_track = "{\"trackings" + p2[1].Replace("}}", "}");

            try
            {
                // DataSet deserialization needs every top-level property to be an array of flat
                // objects; a nested object or scalar throws, which sends control to the catch
                // below.
                DataSet s = JsonConvert.DeserializeObject<DataSet>(i_info);
                dt = s.Tables[0];

                DataSet s1 = JsonConvert.DeserializeObject<DataSet>(i_track);
                dt1 = s1.Tables[0];
                // kiem nhay convert ngay
                DateTime s_da = ConvertToDateTime("1536658790000");

                string t = JsonConvert.SerializeObject("1536658790000", Formatting.None,
                        new IsoDateTimeConverter { DateTimeFormat = "yyyy -MM-dd HH:mm:ss" });
            }
            catch (Exception ex)
            {
                // Fallback that reads the same text as a single DataTable. If this also fails, the
                // exception leaves the method uncaught.
                dt = JsonConvert.DeserializeObject<DataTable>(i_info);
            }
        }
        private DateTime ConvertToDateTime(string jsonDate)
        {
            DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc); //javascript timestamp
            double fullmilliseconds = Convert.ToDouble(jsonDate);//"1487657685671";
            DateTime dt = startTime.AddMilliseconds(fullmilliseconds).ToLocalTime();
            return dt;
        }
        /// <summary>
        /// Runs once when the form opens. Every list helper runs before Get_Data, so the combos are
        /// already bound when stored values are loaded into them.
        /// </summary>
        private void van_tai_Load(object sender, EventArgs e)
        {

            // A coefficient of 0 would zero every charge multiplied by it, so either text form of
            // zero is replaced by 1 before anything else runs.
            if (he_so.Value.ToString() == "0" || he_so.Value.ToString() == "0.00")
            {
                he_so.Value = "1";
            }
            // Resizes the form to 1360 by 618 through the shared form helper before the controls
            // are filled.
            form.P_KTHUOC(this, 1360, 618);
            this.Get_Tinh();
            this.Get_LoaiHang();
            this.Get_Giaonhan();
            this.P_LKE_BSUNG();
            this.P_LKE_KHO();
            this.P_LKE_XE();
            this.Get_loai_xe();
            this.Get_kenh();
            // Index 0 selects the first fixed entry of each of these two combos, so they never
            // start empty.
            ky_thue.SelectedIndex = 0;
            kem_nguoi.SelectedIndex = 0;
            // Payment-method table with codes G (cash), P (receiver pays) and T (on account).
            // Index 2 selects T, which matches the "T" just written to pt_tt.
            pt_tt.Text = "T";
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            DataRow row = dt.NewRow();
            row[0] = "G";
            row[1] = "Tiền mặt";
            dt.Rows.Add(row);
            DataRow row1 = dt.NewRow();
            row1[0] = "P";
            row1[1] = "NN thanh toán";
            dt.Rows.Add(row1);
            DataRow row2 = dt.NewRow();
            row2[0] = "T";
            row2[1] = "Công nợ";
            dt.Rows.Add(row2);
            dt.AcceptChanges();
            pthuc.DataSource = dt;
            pthuc.DisplayMember = "ten";
            pthuc.ValueMember = "ma";
            pthuc.SelectedIndex = 2;

            // A copy is filtered so the shared se.b_dt_ma_kh keeps all of its rows and columns for
            // later lookups such as P_LKE_KHO.
            DataTable lt_ma_kh = se.b_dt_ma_kh.Copy();
            // lay loai khach hang = 2
            bang.P_BO_HANG(ref lt_ma_kh, "loai", "2");
            // BO COT
            bang.P_BO_COT(ref lt_ma_kh, new string[] {
                "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt",
                "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng",
                "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau", "di_dong", "dien_thoai", "email" });
            // binding lai
            ma_kh.DataSource = lt_ma_kh;
            // Display and value are both the code, so ma_kh.Value and ma_kh.Text both carry the
            // customer code that P_HUYEN_LKE, P_LKE_KHO and in_phieu_thu read.
            ma_kh.DisplayMember = "ma";
            ma_kh.ValueMember = "ma";

            se.se_nsd o = se.Fse_KTRA();
            DataTable dt_bcuoc_dt = dbsql.Fdt_LKE("bp_ma_bcuoc_dt");
            this.ma_dtac.DataSource = dt_bcuoc_dt;
            this.ma_dtac.DisplayMember = "ten";
            this.ma_dtac.ValueMember = "ma";
            
            // Status choices for the drop-point grid. The first entry, "Chưa có" (none yet), is
            // the same text gr_nhap writes into a new row.
            DataTable dt_tt = new DataTable();
            dt_tt.Columns.Add("ma");
            dt_tt.Rows.Add();
            dt_tt.Rows.Add();
            dt_tt.Rows.Add();
            dt_tt.Rows[0][0] = "Chưa có";
            dt_tt.Rows[1][0] = "Chưa đủ";
            dt_tt.Rows[2][0] = "Đầy đủ";
            this.dr_tt.DataSource = dt_tt;
            this.Get_Data();
            // neu khong co quyen thi an panel1
            if (lenh.FQL_HOI_Q("CPN", "NTN", "Q") != "C")
            {
                panel1.Visible = false;
                panel2.Top = panel1.Top;
                panel2.Height = panel2.Height + 200;
                gr_lke.Height = gr_lke.Height + 100;
            }
            // Shapes the transport province table the same way Get_Tinh does: drop the original ma
            // and kvuc, rename ma_tinh to ma, put ma before ten.
            DataTable dt_tinh = se.b_dt_tinh_vtai.Copy();
            bang.P_BO_COT(ref dt_tinh, new string[] { "ma", "kvuc" });
            bang.P_DOI_TENCOL(ref dt_tinh, "ma_tinh", "ma");
            bang.P_DOI_VTRI(ref dt_tinh, "ma", "ten");
            this.dr_den.DataSource = dt_tinh;
            this.dr_den.DisplayMember = "ten";
            this.dr_den.ValueMember = "ma";
            // Replaces the shared province cache with the transport list, so later readers of
            // se.b_dt_tinh see these rows instead of whatever was cached before.
            se.b_dt_tinh = se.b_dt_tinh_vtai.Copy();
        }
        /// <summary>
        /// Hàm hiển thị danh sách huyện
        /// </summary>
        /// <param name="b_tinh">Mã tỉnh</param>
        private void P_HUYEN_LKE(string b_tinh)
        {
            // The customer is taken from the ma_kh combo. When that is blank, the free-text
            // txtmakh is used instead, so both entry paths filter the district list.
            try
            {
                string ma_kh=  ((Infragistics.Win.UltraWinGrid.UltraCombo)this.ma_kh).Value.ToString();
                if (ma_kh == "")
                {
                    ma_kh = this.txtmakh.Text;
                }
                object[] p = new object[] { ma_kh, b_tinh };
                // The parameter order is customer then province. Any failure, including a null
                // combo value, is swallowed and dr_huyen keeps its previous list.
                DataTable dt = dbsql.Fdt_LKE(p, "PBP_VTAI_MA_HUYEN_XEM");
                bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "ma_kh", "ma_tinh", "ma_bc", "ngay_nh", "nsd" });
                this.dr_huyen.DataSource = dt;
                this.dr_huyen.DisplayMember = "ten";
                this.dr_huyen.ValueMember = "ma";
            }
            catch { }
        }
        /// <summary>
        /// kiem tra tinh huyen phan chinh
        /// </summary>
        /// <param name="b_tinh">tnh</param>
        /// <param name="b_huyen">huyen</param>
        /// <returns>kq</returns>
        private string P_KT_HUYEN(string b_tinh, string b_huyen)
        {
            string kq = "K";
            return kq;
        }
        private void P_KTRA_TINH()
        {
        }
        /// <summary>
        /// Prepares the drop-point grid for entry: every column is made read-only, an empty source
        /// gets one starting row with status "Chưa có", and editing starts on the STT cell of the
        /// active row.
        /// </summary>
        private void gr_nhap(UltraGrid gr)
        {
            se.se_nsd fs = se.Fse_KTRA();
            for (int j = 0; j < gr.DisplayLayout.Bands[0].Columns.Count; j++)
            {
                gr.DisplayLayout.Bands[0].Columns[j].CellActivation = Activation.NoEdit;
            }
            if (this.ultraDataSource2.Rows.Count == 0)
            {
                this.ultraDataSource2.Rows.Add();
                gr.Rows[0].Activate();
                gr.ActiveRow.Cells["trang_thai"].Value = "Chưa có";
            }
            gr.ActiveRow.Cells["STT"].Activate();
            gr.PerformAction(UltraGridAction.EnterEditMode);
            return;
        }
        /// <summary>
        /// Same entry set-up as gr_nhap for the customer-bill grid, but without a default status,
        /// and editing starts in the ma column.
        /// </summary>
        private void gr_nhap_kh(UltraGrid gr)
        {
            se.se_nsd fs = se.Fse_KTRA();
            for (int j = 0; j < gr.DisplayLayout.Bands[0].Columns.Count; j++)
            {
                gr.DisplayLayout.Bands[0].Columns[j].CellActivation = Activation.NoEdit;
            }
            if (this.ultraDataSource3.Rows.Count == 0)
            {
                this.ultraDataSource3.Rows.Add();
                gr.Rows[0].Activate();
            }
            gr.ActiveRow.Cells["ma"].Activate();
            gr.PerformAction(UltraGridAction.EnterEditMode);
            return;
        }
      
      
        private void btn_in_Click(object sender, EventArgs e)
        {
            in_phieu_thu();
        }
        /// <summary>
        /// Builds the payment-receipt report from two queries: receipt lines (TSO) for the entered
        /// id, and header data (CH) for the order date, id and customer.
        /// </summary>
        private void in_phieu_thu()
        {
            DataSet kq = new DataSet();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            DataSet d1;
            // "0" in so_hieu means no parcel is chosen, so only a message is shown and nothing is
            // queried.
            if (so_hieu.Text == "0")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                int so_ct = 0;
                // A date with slashes goes through chuyen.CNG_SO on its first 10 characters.
                // Otherwise the text is read as ddMMyyyy and its parts are reordered into a
                // yyyyMMdd integer, so the digit order DDMMYYYY becomes YYYYMMDD.
                if (this.ngay_adung.Text.Contains("/"))
                {
                    so_ct = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
                }
                else
                {
                    so_ct = int.Parse(this.ngay_adung.Text.Substring(4, 4) + this.ngay_adung.Text.Substring(2, 2) + this.ngay_adung.Text.Substring(0, 2));
                }
                object[] p1 = new object[] { so_ct.ToString(), this.soid.Text, this.ma_kh.Text };
                dt1 = dbsql.Fdt_LKE(p1, "CPN_BC_HK_230");
                object[] p = new object[] { this.soid.Text };
                string cau_truy = "CPN_PHIEU_THU_SK_179";
                DataTable dt4 = new DataTable();
                dt4 = dbsql.Fdt_LKE(p, cau_truy);
                // When there are no receipt lines, one placeholder row is added, with 1 in the
                // first column and empty text in the next five, so the report still gets a row.
                // This needs the result to have at least six columns.
                if (dt4.Rows.Count == 0)
                {
                    DataRow r = dt4.NewRow();
                    r[0] = "1";
                    r[1] = "";
                    r[2] = "";
                    r[3] = "";
                    r[4] = "";
                    r[5] = "";
                    dt4.Rows.Add(r);
                }
                dt4.TableName = "TSO";
                d1 = new DataSet();
                // Copies are added because a DataTable can belong to only one DataSet at a time.
                d1.Tables.Add(dt4.Copy());
                dt1.TableName = "CH";
                d1.Tables.Add(dt1.Copy());
                QuameFen.BC_KT frm = new QuameFen.BC_KT(d1, "phieu_thu_230.rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Loads every province into b_dt_tinh and binds a reshaped copy to ddl_noiphat. Any error
        /// is swallowed and leaves the combo unbound.
        /// </summary>
        private void Get_Tinh()
        {
            try
            {
                b_dt_tinh = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
                System.Data.DataTable dt = b_dt_tinh.Copy();
                bang.P_BO_COT(ref dt, new string[] { "ma", "kvuc" });
                bang.P_DOI_TENCOL(ref dt, "ma_tinh", "ma");
                bang.P_DOI_VTRI(ref dt, "ma", "ten");
                this.ddl_noiphat.DataSource = dt;
                this.ddl_noiphat.DisplayMember = "ten";
                this.ddl_noiphat.ValueMember = "ma";
            }
            catch { }
        }
        /// <summary>
        /// Uses the cached se.b_dt_diem_rot when it has rows. When the cache is null, reading Rows
        /// throws and the catch loads the customer's drop points from the database and stores them
        /// in the cache. An existing but empty cache binds nothing and is not reloaded.
        /// </summary>
        private void P_LKE_DIEM_ROT()
        {
            DataTable dt_diem_rot = null;
            try
            {
                dt_diem_rot = se.b_dt_diem_rot;
                if (se.b_dt_diem_rot.Rows.Count > 0)
                {
                    this.dr_rot.DataSource = dt_diem_rot;
                }
                else
                {

                }
            }
            catch
            {
                try
                {
                    string ma_kh = ((Infragistics.Win.UltraWinGrid.UltraCombo)this.ma_kh).Value.ToString();
                    object[] p1 = new object[] { ma_kh };
                    dt_diem_rot = dbsql.Fdt_LKE(p1, "VTAI_DIEM_ROT_LIKE");
                    this.dr_rot.DataSource = dt_diem_rot;
                    se.b_dt_diem_rot = dt_diem_rot;

                    // chinh cot ma_kho
                    this.dr_rot.DisplayLayout.Bands[0].Columns[0].Width = 300;
                }
                catch
                { }
            }
        }
        /// <summary>
        /// Fixed vehicle kinds: code 0 is a dry truck and 1 is a refrigerated truck.
        /// </summary>
        private void Get_loai_xe()
        {
            DataTable dt_cn = new DataTable();
            dt_cn.Columns.Add("ma");
            dt_cn.Columns.Add("ten");
            dt_cn.Rows.Add();
            dt_cn.Rows[0]["ma"] = "0";
            dt_cn.Rows[0]["ten"] = "Xe khô";
            dt_cn.Rows.Add();
            dt_cn.Rows[1]["ma"] = "1";
            dt_cn.Rows[1]["ten"] = "Xe lạnh";

            this.loai_xe.DataSource = dt_cn;
            loai_xe.DisplayMember = "ten";
            loai_xe.ValueMember = "ma";
        }

        /// <summary>
        /// Maps a payload in tonnes to a size code by exact match: 1→1, 1.25→2, 1.4→3, 1.9→4,
        /// 2.5→5, 3.5→6, 5→7. Any other value, such as 2, falls through to 1.
        /// </summary>
        private int P_trong_tai_so(double b_trong_tai)
        {
            int b_trong_tai_so = 1;
            if (b_trong_tai == 1) b_trong_tai_so = 1;
            if (b_trong_tai == 1.25) b_trong_tai_so = 2;
            if (b_trong_tai == 1.4) b_trong_tai_so = 3;
            if (b_trong_tai == 1.9) b_trong_tai_so = 4;
            if (b_trong_tai == 2.5) b_trong_tai_so = 5;
            if (b_trong_tai == 3.5) b_trong_tai_so = 6;
            if (b_trong_tai == 5) b_trong_tai_so = 7;
            return b_trong_tai_so;
        }
        /// <summary>
        /// Load giá trị điểm nhận
        /// </summary>
        private void P_LKE_KHO()
        {
            string ma_kh = "";
            string b_maBCKH = "";
            try
            {
                ma_kh = ((Infragistics.Win.UltraWinGrid.UltraCombo)this.ma_kh).Value.ToString();
            }
            catch { }

            // With no customer chosen, kh_gui keeps whatever it was bound to before.
            if (ma_kh != "")
            {
                int vi_tri = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", this.ma_kh.Text.ToUpper());
                if (vi_tri > -1)
                {
                    try
                    {
                        b_maBCKH = se.b_dt_ma_kh.Rows[vi_tri]["mabc"].ToString();

                    }
                    catch { }
                }
                // If the customer is not found in the cache, b_maBCKH stays empty and the query
                // still runs with an empty code.
                DataTable dt_kho = dbsql.Fdt_LKE(b_maBCKH, "VTAI_KHO_XEM");
                this.kh_gui.DataSource = dt_kho;

                // Runs after binding, so ma_bcuoc is removed from the table the combo is already
                // showing.
                bang.P_BO_COT(ref dt_kho, "ma_bcuoc");
                this.kh_gui.DisplayMember = "ten_kho";
                this.kh_gui.ValueMember = "ma_kho";
            }
        }
        /// <summary>
        /// Loads all vehicles, binds them to bien_xe and keeps the same table in b_dt_xe. The year
        /// and fuel columns are then removed from that shared table.
        /// </summary>
        private void P_LKE_XE()
        {
            b_dt_xe = dbsql.Fdt_LKE("VTAI_TEN_XE_XEM");
            this.bien_xe.DataSource = b_dt_xe;
            bang.P_BO_COT(ref b_dt_xe, "nam_sx");
            bang.P_BO_COT(ref b_dt_xe, "nhien_lieu");
            this.bien_xe.DisplayMember = "ma";
            this.bien_xe.ValueMember = "ma";
        }

        /// <summary>
        /// Looks up a service charge through VTAI_GTRI_CUOC_DV. The first array slot is the
        /// constant 2, and b_ngay_ht is not placed in the array. The remaining values must stay in
        /// the order the procedure reads them.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht, string b_loai_xe)
        {
            object[] p = new object[]
                        {
                            2, // b_kieu 
                            b_ma_kh, // b_ma_kh
                            b_ma_dtac, // b_ma_dtac
                            b_dv, // b_dv
                            b_kl, //b_kl 
                            b_tinh, // b_tinh
                            b_huyen, // b_huyen
                            b_qte, // b_qte
                            b_kgia, // kugia
                            b_cchinh, //cuoc_chinh 
                            b_noi_gui, // noi_gui
                            b_loai_xe // loai_xe
                        };
            DataTable dt = new DataTable();
            se.se_nsd se_mn = se.Fse_KTRA();
            try
            {
                // A blank service code skips the query and returns an empty table with no columns.
                if (b_dv.Trim() != "")
                {
                    // Lay gia tri cuoc
                    dt = dbsql.Fdt_LKE(p, "VTAI_GTRI_CUOC_DV");
                }
            }
            catch (Exception ex)
            {
                // On failure the result is a single-cell table with column "loi" holding the
                // exception message, so callers can tell an error from a charge table by that
                // column.
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = ex.Message;
            }
            return dt;
        }
    }
}
