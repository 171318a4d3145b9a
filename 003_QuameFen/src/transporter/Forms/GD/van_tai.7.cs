/*
 * Transport order entry form. On load it sizes itself, fills its dropdowns from database lookups
 * through dbsql.Fdt_LKE and from small hand-built tables, and hides two panels when a permission
 * query does not answer "C". Helper methods load related lists on demand: warehouses and drop
 * points for the chosen customer, service tariffs, and freight zone codes. Printing builds a
 * report table from the CPN_BC_HK query and opens it in BC_KT. A static helper fetches JSON over
 * HTTP and returns its first table.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using QuameFen;
using Cthuvien;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using Microsoft.Win32;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QuameFen;
using Newtonsoft.Json;
using System.Web;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using Infragistics.Win.Misc;
using System.Globalization;

#endregion

namespace transporter.Forms.GD
{
    public partial class van_tai : fnhap
    {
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
        private UltraDataSource ultraDataSource1;
        private nut btn_in;
        private TextBox kh_nhan;
        private TextBox dc_nhan;
        private DR_nhap trong_tai;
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
        private UltraDataSource ultraDataSource2;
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
        private UltraGrid gr_lke;
        private ma ma1;
        private Label label1;
        private Label label15;
        private Label label28;
        private ma bill_dtac;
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
        private Label label40;
        private so pp_lx;
        private Label label39;
        private so cuoc_lx;
        private Label label38;
        private Panel panel3;
        private Label label10;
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

        /// <summary>
        /// Form-level totals and surcharge counters, all starting at zero; b_dt_tinh is filled by
        /// Get_Tinh and b_dt_xe by P_LKE_XE, while b_dt_luu starts as an empty table rather than
        /// null.
        /// </summary>
        public double b_tong_cuoc = 0;
        public DataTable b_dt_tinh = null, b_dt_xe = null, b_dt_luu = new DataTable();
        public string b_so_id_ctu = "0", b_thoat = "K";
        private int b_so_rot = 0;
        public int b_cuoc_rot = 0;
        public int b_cuoc_rot_tp = 0, b_quay_xe = 0, b_quay_xe_tp = 0, b_boc_xep = 0, b_boc_xep_tp = 0, b_thu_khay = 0, b_thu_khay_tp = 0, b_so_chuyen_trung = 0;

        vietmap b_vietmap = new vietmap();

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Sends b_data as the query string through WebClient.DownloadString, which issues a GET,
        /// then parses the JSON body into a DataSet with Json.NET and returns table 0. Nothing is
        /// caught, so network errors, bad JSON or a response with no tables throw to the caller.
        /// </summary>
        public static DataTable P_CALL_API(string b_api, string b_method, NameValueCollection b_data)
        {
            var wb = new WebClient();
            wb.QueryString.Add(b_data);
            var result = wb.DownloadString(b_api);
            var dataSet = JsonConvert.DeserializeObject<DataSet>(result);
            var dataTable = dataSet.Tables[0];
            return dataTable;
        }

        /// <summary>
        /// Makes three remote calls in a row: the vehicle list, the status of one plate, and the
        /// history of one vehicle id over a tick range. Each result is held only in a local table.
        /// </summary>
        private void P_VIETMAP()
        {
            NameValueCollection b_data =
            new NameValueCollection()
            {
                { "apikey", "YOUR_API_KEY" }
            };
            string b_api,b_method;
            b_api = "https://client-api.quanlyxe.vn/v3/tracking/getvehicles";
            b_method = "POST";
            DataTable b_dt_hang = P_CALL_API(b_api,b_method, b_data);

            NameValueCollection b_dataman =
            new NameValueCollection()
            {
                { "plate", "29H-070.96" },
                { "apikey", "YOUR_API_KEY" },
            };
            b_api = "https://client-api.quanlyxe.vn/v3/tracking/GetVehicleStatus";
            b_method = "POST";
            DataTable b_dt_trangthaixe = P_CALL_API(b_api, b_method, b_dataman);

            // The parsed values have no time zone, so ToUniversalTime treats them as local time;
            // their Ticks (100 ns units since year 1) form the fromTicks and toTicks parameters.
            DateTime b_batdau = DateTime.ParseExact("20180502", "yyyyMMdd", CultureInfo.InvariantCulture).ToUniversalTime();
            DateTime b_ketthuc = DateTime.ParseExact("20180502", "yyyyMMdd", CultureInfo.InvariantCulture).ToUniversalTime();
            DateTime b_nghi = DateTime.ParseExact("20180505", "yyyyMMdd", CultureInfo.InvariantCulture).ToUniversalTime();


            NameValueCollection b_data_ld =
            new NameValueCollection()
            {
                { "id", "82896" },
                { "fromTicks", b_batdau.Ticks.ToString()},
                { "toTicks", b_ketthuc.Ticks.ToString() },
                { "apikey", "YOUR_API_KEY" },
            };
            b_api = "https://client-api.quanlyxe.vn/v3/tracking/getvehiclehistory";
            b_method = "POST";
            DataTable b_dt_laido = P_CALL_API(b_api, b_method, b_data_ld);


        }
        /// <summary>
        /// Load order matters: the lookup loaders bind their dropdowns first, then the hand-built
        /// tables, then Get_Data, then the permission check that may rearrange the panels.
        /// </summary>
        private void van_tai_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this, 1360, 618);
            Get_Tinh();
            Get_LoaiHang();
            Get_Dichvu();
            Get_Giaonhan();
            P_LKE_BSUNG();
            P_LKE_KHO();
            P_LKE_XE();
            Get_loai_xe();
            ky_thue.SelectedIndex = 0;
            kem_nguoi.SelectedIndex = 0;
            pt_tt.Text = "T";

            DataTable b_dt_hthuc = new DataTable();
            b_dt_hthuc.Columns.Add("ma", typeof(string));
            b_dt_hthuc.Columns.Add("ten", typeof(string));

            DataRow row = b_dt_hthuc.NewRow();
            row[0] = "G";
            row[1] = "Tiền mặt";
            b_dt_hthuc.Rows.Add(row);

            DataRow row1 = b_dt_hthuc.NewRow();
            row1[0] = "P";
            row1[1] = "NN thanh toán";
            b_dt_hthuc.Rows.Add(row1);

            DataRow row2 = b_dt_hthuc.NewRow();
            row2[0] = "T";
            row2[1] = "Công nợ";
            b_dt_hthuc.Rows.Add(row2);
            b_dt_hthuc.AcceptChanges();
            pthuc.DataSource = b_dt_hthuc;
            pthuc.DisplayMember = "ten";
            pthuc.ValueMember = "ma";
            // Index 2 is the third row added above, code "T", which matches the "T" written into
            // pt_tt just before.
            pthuc.SelectedIndex = 2;

            //  KH gui
            DataTable b_dt_ma_kh_ = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref b_dt_ma_kh_, "loai","2");
            bang.P_BO_COT(ref b_dt_ma_kh_, new string[] { "ma_dvi", "dchi", "mst", "so_dt",
                            "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc",
                            "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau", "di_dong", "dien_thoai", "email" });
            bang.P_DOI_VTRI(ref b_dt_ma_kh_, "ma", "ten_tat");

            ma_kh.DataSource = b_dt_ma_kh_;

            se.se_nsd b_nsdtam = se.Fse_KTRA();
            // Đơn vị thuê bao
            DataTable b_dt_dtb = dbsql.Fdt_LKE("bp_ma_bcuoc_dt");
            ma_dtac.DataSource = b_dt_dtb;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";

            //  tình trạng bưu gửi
            DataTable b_dt_tinhtrang = new DataTable();
            b_dt_tinhtrang.Columns.Add("ma", typeof(string));
            // Three fixed status values; gr_nhap seeds a new grid row with the first one.
            b_dt_tinhtrang.Rows.Add();
            b_dt_tinhtrang.Rows.Add();
            b_dt_tinhtrang.Rows.Add();
            b_dt_tinhtrang.Rows[0][0] = "Chưa có";
            b_dt_tinhtrang.Rows[1][0] = "Chưa đủ";
            b_dt_tinhtrang.Rows[2][0] = "Đầy đủ";
            dr_tt.DataSource = b_dt_tinhtrang;

            Get_Data();
            // Unless the permission query returns "C", panels 1 and 3 are hidden, panel 2 moves up
            // to panel 1's top and grows by 200 px, and the list grid grows by 100 px.
            if (lenh.FQL_HOI_Q("CPN", "NTN", "Q") != "C")
            {
                panel1.Visible = false;
                panel3.Visible = false;
                panel2.Top = panel1.Top;
                panel2.Height = panel2.Height + 200;
                gr_lke.Height = gr_lke.Height + 100;
            }

            // The same province query as in Get_Tinh, loaded again so dr_den gets its own table
            // and column layout, separate from ddl_noiphat.
            DataTable b_dt_noiden = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");

            bang.P_BO_COT(ref b_dt_noiden, new string[] { "ma", "kvuc" });
            bang.P_DOI_TENCOL(ref b_dt_noiden, "ma_tinh", "ma");
            bang.P_DOI_VTRI(ref b_dt_noiden, "ma", "ten");

            dr_den.DataSource = b_dt_noiden;
            dr_den.DisplayMember = "ten";
            dr_den.ValueMember = "ma";
        }

        private void P_KTRA_TINH()
        {
        }
        /// <summary>
        /// Makes every column of band 0 editable, then focuses the STT cell in edit mode. It adds
        /// rows through ultraDataSource2, so gr must be bound to that source. When the source
        /// already has rows, gr must already have an active row, because ActiveRow is used without
        /// a check.
        /// </summary>
        private void gr_nhap(UltraGrid gr)
        {

            se.se_nsd b_nsdtam = se.Fse_KTRA();
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                
            }

            if (ultraDataSource2.Rows.Count == 0)
            {
                // An empty source gets one row. It is activated and its status is set to the first
                // dr_tt value, so the STT activation below has a row to work on.
                ultraDataSource2.Rows.Add();
                gr.Rows[0].Activate();
                gr.ActiveRow.Cells["trang_thai"].Value = "Chưa có";
            }

            gr.ActiveRow.Cells["STT"].Activate();
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        private void btn_in_Click(object sender, EventArgs e)
        {
            in_phieu_thu();
        }

        /// <summary>
        /// Builds the receipt report for the current waybill and shows it. A so_hieu of "0" means
        /// no item is chosen, and the method stops with a message.
        /// </summary>
        private void in_phieu_thu()
        {
            DataSet DHVT = new DataSet();
            DataTable b_dt_rp = new DataTable();
            DataTable b_dt_in2 = new DataTable();
            DataTable b_dt_pthu = new DataTable();
            DataSet b_ds_rp = new DataSet();

            if (so_hieu.Text == "0")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }

            int b_fromtu = 0;
            // Text with slashes goes to chuyen.CNG_SO using its first 10 characters. Otherwise the
            // text is read as ddMMyyyy and rearranged into the integer yyyyMMdd from characters
            // 4–7, 2–3 and 0–1.
            if (ngay_adung.Text.Contains("/"))
            {
                b_fromtu = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));

            }
            else { b_fromtu = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2)); }

            object[] mang = new object[]
               {
                    b_fromtu.ToString(),so_hieu.Text,ma_kh.Text
            };
            b_dt_rp = dbsql.Fdt_LKE(mang, "CPN_BC_HK");
            if (b_dt_rp.Rows.Count > 0)
            {
                for (int i = 0; i < b_dt_rp.Rows.Count; i++)
                {
                    // The printed date is built from fixed substring positions, so it assumes
                    // ngay_adung holds dd/MM/yyyy text.
                    b_dt_rp.Rows[i]["ngay_thang"] = gio.Text + ", " + ngay_adung.Text.Substring(0, 2) + "/" +
                        ngay_adung.Text.Substring(3, 2) + "/" + ngay_adung.Text.Substring(6, 4);
                    // The ten_kh and dchi columns are reused to carry formatted copies of dthu_qd
                    // and tien_tt. dchi must be filled before tien_tt is reformatted further down.
                    b_dt_rp.Rows[i]["ten_kh"] = chuyen.CH_CSO(b_dt_rp.Rows[i]["dthu_qd"].ToString(), 1);
                    b_dt_rp.Rows[i]["dchi"] = chuyen.CH_CSO(b_dt_rp.Rows[i]["tien_tt"].ToString(), 1);
                    b_dt_rp.Rows[i]["tien_chu"] = chuyen.Fs_SO_CHU("VND", b_dt_rp.Rows[i]["dthu_qd"].ToString(), "đồng");
                    // For p_t "T", the row counts as paid only when the numeric tien_tt equals
                    // phi. Any other p_t prints the receiver-pays text. This check must stay
                    // before the reformatting below, because it reads the raw numbers.
                    if (b_dt_rp.Rows[i]["p_t"].ToString() == "T")
                    {
                        if (chuyen.OBJ_N(b_dt_rp.Rows[i]["tien_tt"].ToString()) == chuyen.OBJ_N(b_dt_rp.Rows[i]["phi"].ToString()))
                        {
                            b_dt_rp.Rows[i]["ht_tt"] = "Đã thanh toán";
                        }
                        else b_dt_rp.Rows[i]["ht_tt"] = "Chưa thanh toán";
                       
                    }
                    else b_dt_rp.Rows[i]["ht_tt"] = "Đầu nhận thanh toán";
                    b_dt_rp.Rows[i]["tien_tt"] = chuyen.CH_CSO(b_dt_rp.Rows[i]["tien_tt"].ToString(), 1);
                    b_dt_rp.Rows[i]["dthu_qd"] = chuyen.CH_CSO(b_dt_rp.Rows[i]["dthu_qd"].ToString(), 1);
                    

                }
            }

           
            // The report receives the table under the name TSO, and a copy of it is added to the
            // dataset.
            b_dt_rp.TableName = "TSO";


            b_ds_rp.Tables.Add(b_dt_rp.Copy());

            BC_KT frm = new BC_KT(b_ds_rp, "phieu_thu_hang_khong_370.rpt","");
            frm.Show();
        }
        /// <summary>
        /// Keeps the full province list in b_dt_tinh. A copy with the ma and kvuc columns dropped
        /// and ma_tinh renamed to ma is bound to ddl_noiphat. Any error is swallowed and leaves the
        /// dropdown unbound.
        /// </summary>
        private void Get_Tinh()
        {
            try
            {
                b_dt_tinh = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
                DataTable b_dt_hang_t = b_dt_tinh.Copy();
                bang.P_BO_COT(ref b_dt_hang_t, new string[] { "ma", "kvuc" });
                bang.P_DOI_TENCOL(ref b_dt_hang_t, "ma_tinh", "ma");
                ddl_noiphat.DataSource = b_dt_hang_t;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Uses the session cache se.b_dt_diem_rot first. If the cache is null, reading Rows
        /// throws, and the catch fetches drop points for the current customer code, binds them,
        /// stores them in the cache and widens the first column to 300. A cache with zero rows
        /// leaves dr_rot unchanged, and no fetch is made.
        /// </summary>
        private void P_LKE_DIEM_ROT()
        {
            DataTable b_dt_diem_rot = null;
            try
            {
                b_dt_diem_rot = se.b_dt_diem_rot;
                if (se.b_dt_diem_rot.Rows.Count > 0)
                {
                    dr_rot.DataSource = b_dt_diem_rot;
                }
                else
                {
                }
            }
            catch
            {
                try
                {
                    // If ma_kh has no value, this throws and the inner catch leaves dr_rot as it
                    // was.
                    string b_ma_kh_tam = ma_kh.Value.ToString();

                    object[] mang_diem_rot = new object[] {
                    b_ma_kh_tam
                                };
                    b_dt_diem_rot = dbsql.Fdt_LKE(mang_diem_rot, "VTAI_DIEM_ROT_LIKE");
                    dr_rot.DataSource = b_dt_diem_rot;
                    se.b_dt_diem_rot = b_dt_diem_rot;
                    dr_rot.DisplayLayout.Bands[0].Columns[0].Width = 300;
                }
                catch { }
            }

        }
        /// <summary>
        /// Binds the vehicle type list from VTAI_LOAI_XE_XEM to trong_tai, showing ten and storing
        /// ma.
        /// </summary>
        private void Get_Dichvu()
        {
            DataTable b_dt_dvu = dbsql.Fdt_LKE("VTAI_LOAI_XE_XEM");
            trong_tai.DataSource = b_dt_dvu;
            trong_tai.DisplayMember = "ten";
            trong_tai.ValueMember = "ma";
        }

        /// <summary>
        /// Two fixed vehicle kinds with codes "0" and "1".
        /// </summary>
        private void Get_loai_xe()
        {
            DataTable b_dt_kieux = new DataTable();
            b_dt_kieux.Columns.Add("ma");
            b_dt_kieux.Columns.Add("ten");
            b_dt_kieux.Rows.Add();
            b_dt_kieux.Rows[0]["ma"] = "0";
            b_dt_kieux.Rows[0]["ten"] = "Xe khô";
            b_dt_kieux.Rows.Add();
            b_dt_kieux.Rows[1]["ma"] = "1";
            b_dt_kieux.Rows[1]["ten"] = "Xe lạnh";
            loai_xe.DataSource = b_dt_kieux;
            loai_xe.DisplayMember = "ten";
            loai_xe.ValueMember = "ma";
        }
        /// <summary>
        /// Maps a load capacity to a 1–7 index by exact double equality, e.g. 2.5 gives 5 and 5
        /// gives 7. Any value not listed, including one that is only close to a listed value, such
        /// as a computed 1.2500001, gives 1.
        /// </summary>
        private int P_trong_tai_so(double b_trong_tai)
        {
            int b_tra = 1;
            if (b_trong_tai == 1) b_tra = 1;
            if (b_trong_tai == 1.25) b_tra = 2;
            if (b_trong_tai == 1.4) b_tra = 3;
            if (b_trong_tai == 1.9) b_tra = 4;
            if (b_trong_tai == 2.5) b_tra = 5;
            if (b_trong_tai == 3.5) b_tra = 6;
            if (b_trong_tai == 5) b_tra = 7;
            return b_tra;
        }
        /// <summary>
        /// Does nothing while ma_kh is empty or has no value. Otherwise it finds the customer row
        /// by the uppercased ma_kh text and reads its mabc column as the group code. An empty group
        /// code is sent when the customer is not found, and the warehouse list from VTAI_KHO_XEM is
        /// then bound to kh_gui without its ma_bcuoc column.
        /// </summary>
        private void P_LKE_KHO()
        {
            string b_ma_kh_tam = "";
            string b_ma_nhom_tam = "";
            try { b_ma_kh_tam = ma_kh.Value.ToString(); } catch { }
            if (b_ma_kh_tam != "")
            {
                int b_dong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh.Text.ToUpper());


                if (b_dong > -1)
                {
                    try
                    {
                        b_ma_nhom_tam = se.b_dt_ma_kh.Rows[b_dong]["mabc"].ToString();
                    }
                    catch { }
                }
                DataTable ngueon_ht_tm = dbsql.Fdt_LKE(b_ma_nhom_tam, "VTAI_KHO_XEM");
                kh_gui.DataSource = ngueon_ht_tm;
                bang.P_BO_COT(ref ngueon_ht_tm, "ma_bcuoc");
                kh_gui.DisplayMember = "ten_kho";
                kh_gui.ValueMember = "ma_kho";
            }


        }
        /// <summary>
        /// The full vehicle list is stored in b_dt_xe and bound to bien_xe. The nam_sx and
        /// nhien_lieu columns are removed from that same table after binding, and ma serves as both
        /// display and value.
        /// </summary>
        private void P_LKE_XE()
        {
            b_dt_xe = dbsql.Fdt_LKE("VTAI_TEN_XE_XEM");

            bien_xe.DataSource = b_dt_xe;
            bang.P_BO_COT(ref b_dt_xe, "nam_sx");
            bang.P_BO_COT(ref b_dt_xe, "nhien_lieu");

            bien_xe.DisplayMember = "ma";
            bien_xe.ValueMember = "ma";
        }
        /// <summary>
        /// The parameter array always starts with the constant 2, followed by the customer,
        /// partner, service, weight, province, district, international flag, price, main rate,
        /// origin and vehicle kind values in that order.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht, string b_loai_xe)
        {

            object[] mang_cuoc = new object[] {
                    2,
                    b_ma_kh,
                    b_ma_dtac,
                    b_dv,
                    b_kl,
                    b_tinh,
                    b_huyen,
                    b_qte,
                    b_kgia,
                    b_cchinh,
                    b_noi_gui,
                    b_loai_xe
        };


            DataTable b_dt_ct = new DataTable();
            se.se_nsd b_nsdtam = se.Fse_KTRA();
            try
            {
                // A blank service code skips the query and returns an empty table with no columns.
                if (b_dv.Trim() != "")
                {
                    b_dt_ct = dbsql.Fdt_LKE(mang_cuoc, "VTAI_GTRI_CUOC_DV");
                }
            }
            catch (Exception ex)
            {
                // On a query error the result is a one-row table with a single loi column holding
                // the exception message, so a result can be told apart from an error by that
                // column.
                b_dt_ct.Columns.Add("loi");
                b_dt_ct.Rows.Add();
                b_dt_ct.Rows[0][0] = ex.Message;
                return b_dt_ct;
            }
            return b_dt_ct;
           }
        /// <summary>
        /// Three fixed handover options with codes "1" to "3", bound to dr_giaonhan.
        /// </summary>
        private void Get_Giaonhan()
        {
            DataTable b_dt_hang = new DataTable();
            b_dt_hang.Columns.Add("ma", typeof(string));
            b_dt_hang.Columns.Add("ten", typeof(string));
            DataRow row = b_dt_hang.NewRow();
            row[0] = "1";
            row[1] = "Văn phòng";
            b_dt_hang.Rows.Add(row);
            DataRow row1 = b_dt_hang.NewRow();
            row1[0] = "2";
            row1[1] = "Sân bay";
            b_dt_hang.Rows.Add(row1);
            DataRow row2 = b_dt_hang.NewRow();
            row2[0] = "3";
            row2[1] = "Địa chỉ khách hàng";
            b_dt_hang.Rows.Add(row2);
            b_dt_hang.AcceptChanges();
            dr_giaonhan.DataSource = b_dt_hang;
            dr_giaonhan.DisplayMember = "ten";
            dr_giaonhan.ValueMember = "ma";

        }
        /// <summary>
        /// Binds the product type list from CPN_MA_LOAI_SP_XEM to dr_hang, showing ten and storing
        /// ma.
        /// </summary>
        private void Get_LoaiHang()
        {
            DataTable b_dt_loaihang = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            dr_hang.DataSource = b_dt_loaihang;
            dr_hang.DisplayMember = "ten";
            dr_hang.ValueMember = "ma";

        }
        /// <summary>
        /// Lists the extras for the date in ngay_adung with the code "2", drops the gt column and
        /// passes ma/DIEMROT to P_BO_HANG before binding the result to gio.
        /// </summary>
        private void P_LKE_BSUNG()
        {
            DataTable b_dt_tt = dbsql.Fdt_LKE(
                new object[] {
                    chuyen.CNG_SO(ngay_adung.Text),
                "2" }
                , "BP_MA_TSC_XEM_CTIET");

            bang.P_BO_COT(ref b_dt_tt, "gt");
            bang.P_BO_HANG(ref b_dt_tt, "ma", "DIEMROT");
            gio.DataSource = b_dt_tt;
            gio.DisplayMember = "ten";
            gio.ValueMember = "ma";
        }
        /// <summary>
        /// Works out a zone key and looks up its freight zone. If origin and destination are in the
        /// same region, the key is NOIVUNG, or NOITINH when the two office codes are equal.
        /// Otherwise it joins the two region codes with a dash, e.g. regions A and B give "A-B".
        /// Every query here reads Rows[0], so an empty result throws.
        /// </summary>
        private string cuoc_vung(string bc_goc, string bc_phat, int b_qte)
        {
            string b_tra = "";

            // mã khu vực bưu cục gốc
            object[] mang_dvi = new object[] { bc_goc };
            DataTable b_dt_dvi = dbsql.Fdt_LKE("CPN_MA_KVUC_DVI");
            string b_dvi = b_dt_dvi.Rows[0][0].ToString();

            // bưu cục nhập ở trong hay ngoài nước
            object[] mang_nuoc = new object[] { bc_phat };
            string b_nuoc = ""; DataTable b_dt_nuoc = new DataTable();

            // A b_qte of 0 looks up the destination's region by province; any other value looks it
            // up by country.
            if (b_qte == 0)
            {
                b_dt_nuoc = dbsql.Fdt_LKE(mang_nuoc, "CPN_MA_KVUC_TINH");
                b_nuoc = b_dt_nuoc.Rows[0][0].ToString();
            }

            else
            {
                b_dt_nuoc = dbsql.Fdt_LKE(mang_nuoc, "CPN_MA_KVUC_NUOC");
                b_nuoc = b_dt_nuoc.Rows[0][0].ToString();
            }
            if (b_dvi == b_nuoc)
            {
                b_tra = "NOIVUNG";
                if (bc_goc == bc_phat) b_tra = "NOITINH";

            }
            else
            {
                b_tra = b_dvi + "-" + b_nuoc;
            }


            // The zone lookup combines the selected product type, the zone key and the customer
            // code, and the first cell of its result is returned.
            object[] mang_vung_cuoc = new object[] {
                     dr_hang.SelectedValue.ToString(),
                     b_tra,
            ma_kh.Text
                };

            DataTable b_dt_v_cuoc = dbsql.Fdt_LKE(mang_vung_cuoc, "CPN_MA_VUNG_CUOC_HK");
            string b_vung_cuoc = b_dt_v_cuoc.Rows[0][0].ToString();
            return b_vung_cuoc;
        }
    }
}
