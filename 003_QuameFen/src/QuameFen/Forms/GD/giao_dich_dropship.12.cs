/*
 * Sets up a data-entry form for shipment lines. On load it resizes and repositions itself and its
 * two grids to fit the primary screen. If an owner form supplied a document number, it loads that
 * document and focuses its row; otherwise it defaults to today's date and runs the day's list
 * query. Permission flags read through lenh.FQL_KTRA show or hide optional controls, and shared
 * tables on se are filled for later use. gr_xem, gr_nhap and gr_sua then switch gr_lke between
 * view, new-entry and edit states, and gr_nhap seeds a fresh row with defaults and a running id
 * taken from b_id_dong_moi.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Microsoft.VisualBasic;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using CrystalDecisions.CrystalReports;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinToolTip;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace QuameFen.Forms.GD
{
    /// <summary>
    /// Giao dịch CPN đến chưa xác định rõ
    /// </summary>
    public partial class giao_dich_dropship : fnhap
    {
        /// <summary>
        /// Twelve of the check boxes in this block, including tinh, kluong, vung_sau and dchi, are
        /// passed by gr_nhap to chon_cot together with gr_lke.
        /// </summary>
        private UltraCheckEditor cuoc_bs;
        private UltraCheckEditor cuoc_chinh;
        private UltraCheckEditor tinh;
        private UltraCheckEditor kluong;
        private UltraCheckEditor vung_sau;
        private UltraCheckEditor dchi;
        private UltraLabel ultraLabel6;
        /// <summary>
        /// Filled from BP_MA_BCUOC_DT, with ten shown and ma as value, when the form has an owner.
        /// Otherwise it is filled from table 1 of CPN_CTU_LKE.
        /// </summary>
        private ComboBox ma_bcuoc;
        private UltraLabel lbl_tp;
        private UltraLabel lbl_ct;
        private Button btn_nhap_file;
        private Button button2;
        private Button btn_in;
        private Button button5;
        private UltraCheckEditor ten_kh;
        /// <summary>
        /// Placed 10 px to the right of gr_lke after resizing, and stretched by the extra screen
        /// height like gr_lke.
        /// </summary>
        private UltraGrid gr_ctu;
        private UltraDataSource ultraDataSource2;
        private Button button6;
        private UltraCheckEditor ma_kh;
        private UltraCheckEditor loai_bp;
        /// <summary>
        /// Entry date as text, dd/MM/yyyy by default. Load converts it to a yyyyMMdd integer for
        /// queries and for the 20140915 cutoff.
        /// </summary>
        private MaskedTextBox ngay_nh;
        private TextBox ret_ma_kh;
        private TextBox ret_tinh;
        private UltraLabel lbl_cso;
        private UltraLabel ten_huyen;
        /// <summary>
        /// Bound to the same processed copy of the customer list as dr_kh.
        /// </summary>
        private UltraDropDown dr_kh_cu;
        private OpenFileDialog excel_gd;
        private UltraDropDown dr_phong;
        private UltraCheckEditor chk_nt;
        /// <summary>
        /// Shares one country table with dr_den, so row changes in that table show in both.
        /// </summary>
        private UltraDropDown dr_tinh;
        private Cthuvien.so tui_so;
        private Cthuvien.so cuoc_tong;
        private Cthuvien.so bs_tong;
        private Cthuvien.so cc_tong;
        private Cthuvien.so kl_tong;
        private TextBox ret_cod;
        private UltraLabel lbl_nsd;
        private ComboBox nguoi_nhan;
        private UltraLabel lbl_gnhan;
        private Button btn_in_nhieu;
        private UltraCheckEditor bill_dtac;
        private UltraCheckEditor phong;
        private UltraLabel lbl_tg;
        private UltraLabel ty_gia;
        private UltraCheckEditor chk_vat;
        private UltraLabel lbl_nte;
        private Cthuvien.kieu ma_nt;
        private UltraCheckEditor dthu;
        private UltraLabel ultraLabel3;
        private UltraCheckEditor tu_dvi;
        private UltraCheckEditor pt_tt;
        private UltraToolTipManager ultraToolTipManager1;
        /// <summary>
        /// Bound to a three-row table holding the codes T, C and P.
        /// </summary>
        private UltraDropDown dr_ttoan;
        private UltraLabel ultraLabel7;
        private Cthuvien.kieu trang_thai;
        private UltraCheckEditor ghi_chu;
        private UltraCheckEditor huyen;
        private UltraCheckEditor chk_bill_td;
        private Cthuvien.DR_nhapW dr_den;
        private Button btn_ktra_bill;
        private TextBox so_hieu;
        private UltraCheckEditor ng_phat;
        private UltraCheckEditor ng_nhan;
        private UltraCheckEditor kluong_qd;
        /// <summary>
        /// Filled from the session user's kvuc on load. It is only shown when the tu_dvi flag is C.
        /// </summary>
        private Cthuvien.ma tinh_gui;
        private UltraLabel lbl20;
        /// <summary>
        /// Visible only when the ket_noi flag is C.
        /// </summary>
        private ComboBox knoi;
        private UltraLabel lbl_knoi;
        private Button btn_mau;
        private CheckBox chk_dtac;
        private UltraLabel ultraLabel8;
        private Cthuvien.nd gio_nh;
        private Cthuvien.DR_nhapW ten_ctu;
        private UltraDropDown dr_dchi;
        private UltraComboEditor dr_dchi_ct;
        private Button button1;
        private UltraComboEditor dr_ten_nhan;
        private StatusStrip thong_tin_chung;
        private ToolStripStatusLabel tong_cuoc;
        private ToolStripStatusLabel tong_cuoc_dv;
        private ToolStripStatusLabel tong_ppnl;
        private ToolStripStatusLabel tong_vat;
        private ToolStripStatusLabel tong_dthu;
        private Button btn_ngay_bke;
        private Cthuvien.kieu tn_qt;
        private UltraCheckEditor cod;
        private Button btn_excel;
        private Button btn_xoa_bill;
        /// <summary>
        /// Its first item is selected at the start of load.
        /// </summary>
        private Cthuvien.DR_nhapE so_in;
        private PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Cthuvien.nut btnchon;
        private Button button3;
        private Cthuvien.DR_nhapE mau_in;
        private Button button4;
        private Cthuvien.DR_nhapW dr_kh;
        private UltraLabel lbl_den;
        private Button btn_bstt;
        private UltraCheckEditor chk_ngay;
        private UltraComboEditor dr_quan_huyen;
        /// <summary>
        /// Moved down by the screen height above 768 px so it stays under the taller grids.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// Data source that gr_xem and gr_nhap clear and refill with one empty row before rebinding
        /// a grid to it.
        /// </summary>
        private UltraDataSource ultraDataSource1;
        /// <summary>
        /// Main line grid. Its final width decides where gr_ctu, so_hieu and ultraLabel3 are
        /// placed.
        /// </summary>
        private UltraGrid gr_lke;

        /// <summary>
        /// Form gọi tới (-1: chưa sửa, 2 : sửa) . Dựa vào đây để hiển thị Tab trên gr_lke
        /// </summary>

        public int b_sua = 2;

        /// <summary>
        /// Số lượng cột trên lưới chi tiết
        /// </summary>
        public int b_so_cot = 27;

        /// <summary>
        /// số id Chứng từ gọi lên
        /// </summary>
        public string b_so_id_ctu = "0";

        /// <summary>
        /// số id Chứng từ gọi lên
        /// </summary>
        public string b_so_id_sdbs = "0";

        /// <summary>
        /// mã vùng 1 (đến Việt Nam - dựa vào đây để biết có cần tính phụ phí nhiên liệu ở Việt Nam hay không)
        /// </summary>
        public string b_ma_vung = "";

        /// <summary>
        /// Phụ phí nhiên liệu (Việt Nam hoặc nước khác )
        /// </summary>
        public double b_phu_phi = 0;

        /// <summary>
        /// vat hàng hoá
        /// </summary>
        public double b_vat = 0;

        /// <summary>
        /// vat dịch vụ
        /// </summary>
        public double b_vat_dv = 0;

        /// <summary>
        /// Cước chính trước hết : dùng để tính các loại dịch vụ đi theo
        /// </summary>
        public double b_cuoc_chinh = 0;

        /// <summary>
        /// dịch vụ
        /// </summary>
        public string b_dv = "";

        /// <summary>
        /// ma_dv
        /// </summary>
        public string b_ma_dv = "";

        /// <summary>
        /// sản phẩm
        /// </summary>
        public string b_sp = "";

        /// <summary>
        /// mã sản phẩm
        /// </summary>
        public string b_ma_sp = "";

        /// <summary>
        /// Số hiệu kích hoạt
        /// </summary>
        public string b_act_so_hieu = "";

        /// <summary>
        /// Tỷ giá
        /// </summary>
        public double b_tg = 1;

        /// <summary>
        /// biến cho biết có thực hiện enter hay không
        /// </summary>
        public bool b_enter = true;

        /// <summary>
        /// lưu trữ bảng mã sản phẩm dịch vụ dùng chung cho chúng từ quốc tế
        /// </summary>
        public DataTable b_dt_sp = null;

        /// <summary>
        /// lưu trữ dịch vụ cộng thêm/giảm trừ
        /// </summary>
        public DataTable b_dt_dv_cd = null;

        /// <summary>
        /// lưu trữ dịch vụ giảm trừ
        /// </summary>
        public DataTable b_dt_dv_gt = null;

        /// <summary>
        /// lưu trữ danh bạ địa chỉ
        /// </summary>
        public DataTable b_dt_dchi = null;

        /// <summary>
        /// lưu trữ danh sách tên người nhận
        /// </summary>
        public DataTable b_dt_ten_nhan = null;

        /// <summary>
        /// lỗi không nhập được dịch vụ
        /// </summary>
        public string b_loi_dv = "";

        /// <summary>
        /// lưu trữ số hiệu để kích hoạt bill
        /// </summary>
        public string b_so_hieu_enter = "0";

        /// <summary>
        /// có cho phép xem cước từng chứng từ hay không (K: không cho phép: C: cho phép)
        /// </summary>
        public string b_xem_cuoc = "C";

        /// <summary>
        /// nhập khách hàng độc lập
        /// </summary>
        public string b_nhap_kh = "K";

        /// <summary>
        /// có so sánh số hiệu với cũ hay không
        /// </summary>
        public string b_so_hieu_cu = "";

        /// <summary>
        /// có tính quy đổi cước ngoại tệ sang VND (K: Không - C: Có )
        /// </summary>
        public string b_cuoc_qt_vnd = "K";

        /// <summary>
        /// Tạm thời lưu trữ cuước Dịch vụ
        /// </summary>
        public double b_tem_cuoc_dv = 0;

        /// <summary>
        /// Tạm thời lưu trữ cuước đối tác dịch vụ
        /// </summary>
        public double b_tem_cuoc_dv_dtac = 0;

        /// <summary>
        /// Tạm thời lưu trữ cuước COD
        /// </summary>
        public double b_tem_cuoc_cod = 0;

        /// <summary>
        /// Tạm thời lưu trữ cuước COD đối tác
        /// </summary>
        public double b_tem_cuoc_cod_dtac = 0;

        /// <summary>
        /// Có hay không xóa dòng
        /// </summary>
        public string b_xoa_dong = "K";

        /// <summary>
        /// Kiểm tra có file excel hay không
        /// </summary>
        public string b_excel = "K";

        /// <summary>
        /// Giá trị để đánh dấu id thêm mới trên gr_lke
        /// </summary>
        public int b_id_dong_moi = 10001;

        /// <summary>
        /// Có phải là in file BSTT không (0: không, 1: có)
        /// </summary>
        public int b_file_bstt = 0;

        public string b_ma_kh_spx = "";

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        public giao_dich_dropship()
        {
            // Creates the designer controls declared above, which the Load handler uses.
            InitializeComponent();
        }
        /// <summary>
        /// Hàm load khi form vừa mới lên
        /// </summary>
        private void giao_dich_sgp_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            // Session user record. Its kvuc later fills tinh_gui.
            se.se_nsd dt_nsd = se.Fse_KTRA();
            // These first height values are read again after the scaling block, and the later ones
            // are the ones used.
            int b_cao = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            int b_y = button2.Location.Y;
            int b_h = this.Height;
            // Wide screens scale only horizontally, by width × 1351/1366/1364. At 1366 px this
            // gives 1351/1364 ≈ 0.9905, and at 1920 px about 1.392.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                float b_chieu_rong = float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                SizeF b_cs = new SizeF(b_chieu_rong, 1);
                // SizeF(b_chieu_rong, 1) stretches positions and sizes along x only. Heights are
                // adjusted separately further down.
                this.Scale(b_cs);
                foreach (Control b in this.Controls)
                {
                    // Each top-level control gets a new Times New Roman font at its old point size
                    // times the factor. Controls nested inside panels are not visited by this
                    // loop.
                    b.Font = new Font("Times New Roman", b.Font.SizeInPoints * b_chieu_rong);
                    if (b is GR_lke)
                    {
                        // Band-0 column widths are multiplied by the same factor and floored, so a
                        // 100 px column at 1.392 becomes 139 px.
                        for (int so = 0; so < ((GR_lke)(b as GR_lke)).DisplayLayout.Bands[0].Columns.Count; so++)
                        {
                            ((GR_lke)(b as GR_lke)).DisplayLayout.Bands[0].Columns[so].Width = int.Parse(Math.Floor(((GR_lke)(b as GR_lke)).DisplayLayout.Bands[0].Columns[so].Width * b_chieu_rong).ToString());
                        }
                    }
                    if (b is UltraGrid)
                    {
                        for (int so = 0; so < ((UltraGrid)(b as UltraGrid)).DisplayLayout.Bands[0].Columns.Count; so++)
                        {
                            ((UltraGrid)(b as UltraGrid)).DisplayLayout.Bands[0].Columns[so].Width = int.Parse(Math.Floor(((UltraGrid)(b as UltraGrid)).DisplayLayout.Bands[0].Columns[so].Width * b_chieu_rong).ToString());
                        }
                    }
                }
            }
            else
            {
                // For narrower screens, P_KTHUOC gets the base size 1364 × 603. The width factor
                // computed here is only replaced and used if gr_lke overflows the screen.
                float b_chieu_rong = float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364;
                float b_chieu_cao= float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 595;
                Cthuvien.form.P_KTHUOC(this, 1364, 603);
                // If gr_lke is wider than the screen minus 20 px, it is resized to 1142/1280 of
                // the screen width. For example, a 1280 px screen and a 1300 px grid give a factor
                // of 1142/1300 ≈ 0.878 and a width of 1142 px. gr_ctu shrinks by the same factor.
                if(gr_lke.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    b_chieu_rong = float.Parse("1142") / float.Parse("1280.000") * float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor(gr_lke.Width * b_chieu_rong).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor(gr_ctu.Width * b_chieu_rong).ToString());
                }
            }
            b_cao = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            b_h = this.Height;
            int b_rong1 = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int b_w = this.Width;
            int b_chenh = 0;
            // Screen height above 768 px is added to the form and to both grids, and panel1 moves
            // down by it. At 1080 px that is 312 px; screens of 768 px or less add nothing.
            if (b_cao > 768) b_chenh = b_cao - 768;
            this.Height = this.Height + b_chenh;
            this.gr_lke.Height = gr_lke.Height + b_chenh;
            this.gr_ctu.Height = gr_ctu.Height + b_chenh;
            this.panel1.Top += b_chenh;
            // Width tiers widen the form to the screen width less a margin: 5 px from 1920 up
            // (with gr_lke also growing 30 px), 10 px for 1600–1899, 15 px for 1360–1599, 45 px
            // for 1028–1359 and 75 px below 1028. For example, a 1440 px screen and a 1350 px form
            // add 75 px, giving 1425 px.
            if (b_rong1 >= 1920)
            {
                this.Width = this.Width + (b_rong1 - b_w - 5);
                this.gr_lke.Width += 30;
            }
            if (b_rong1 < 1900 && b_rong1 >= 1600)
                this.Width = this.Width + (b_rong1 - b_w - 10);
            if (b_rong1 >= 1360 && b_rong1 < 1600)
                this.Width = this.Width + (b_rong1 - b_w - 15);
            if (b_rong1 < 1360 && b_rong1 >= 1028)
                this.Width = this.Width + (b_rong1 - b_w - 45);
            if (b_rong1 < 1028)
                this.Width = this.Width + (b_rong1 - b_w - 75);
            // Pins the form to the top-left corner. gr_ctu is then laid 10 px right of gr_lke,
            // so_hieu is right-aligned with gr_ctu and its label sits 35 px to its left. These
            // steps must follow the resizing so they use the final widths.
            this.Top = 0;
            this.Left = 0;
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - 35;
            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // The connection picker and its label appear only when the ket_noi flag is C.
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            // When opened from another form, the document number is read from the owner's
            // ret_so_ctu control and that document is loaded. Otherwise the form starts fresh for
            // today.
            if (((Form)this).Owner != null)
            {
                string so_ct = ((Form)this).Owner.Controls["ret_so_ctu"].Text;
                object[] p = { so_ct };
                // The lookup is expected to return at least one row. Its so_id_ctu becomes
                // b_so_id_ctu and is passed to CHUYEN_HANG with "0".
                DataTable dt_ten = dbsql.Fdt_LKE(p, "CPN_CTU_TEN");
                b_so_id_ctu = dt_ten.Rows[0]["so_id_ctu"].ToString();
                DataTable dt_bien_nhan = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = dt_bien_nhan;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                DataTable dt_knoi = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dt_knoi;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                CHUYEN_HANG(b_so_id_ctu, "0");
                // Finds the grid row whose so_id equals the owner's number text, activates its
                // second cell and enters edit mode. If several rows match, the last one keeps the
                // focus.
                for (int so = 0; so < gr_lke.Rows.Count; so++)
                {
                    if (gr_lke.Rows[so].Cells["so_id"].Value.ToString() == so_ct)
                    {
                        gr_lke.Rows[so].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
            else
            {
                // Defaults the entry date and time to now, formatted as dd/MM/yyyy and HH:mm.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");

                // Turns the date into a yyyyMMdd integer. With slashes it uses CNG_SO on the first
                // ten characters; otherwise it reorders ddMMyyyy digits, so 15092014 gives
                // 20140915.
                int b_ngay = 0;
                if (ngay_nh.Text.Contains("/"))
                {
                    b_ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    b_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                object[] p = { b_ngay.ToString() };
                // Table 1 of the result feeds ma_bcuoc and table 2 feeds knoi. The knoi binding
                // sits in a try, so a missing or empty third table leaves knoi unset without
                // stopping load.
                DataSet ds_ten = dbsql.Fds_LKE(p, "CPN_CTU_LKE");
                DataTable dt_bien_nhan = ds_ten.Tables[1];
                ma_bcuoc.DataSource = dt_bien_nhan;
                ma_bcuoc.SelectedIndex = 0;
                try
                {
                    DataTable dt_knoi = ds_ten.Tables[2];
                    knoi.DataSource = dt_knoi;
                    knoi.SelectedIndex = 0;
                }
                catch { }
                P_LKE();
            }
            try
            {
                // The receiver drop-down shows only when the giao_nhan flag is C. A failing lookup
                // is swallowed and load continues.
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    lbl_gnhan.Visible = true;
                    nguoi_nhan.Visible = true;
                    DataTable dt_ds_nsd = dbsql.Fdt_LKE("CPN_MA_NSD_XEM");
                    nguoi_nhan.DataSource = dt_ds_nsd;
                    nguoi_nhan.SelectedIndex = 0;

                }
            }
            catch { }
            // Currency defaults to USD.
            ma_nt.Text = "USD";
            try
            {
                // The khai_thac flag hides ma_bcuoc, chk_dtac, tui_so and their labels.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    float x = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * 10 / 1366;

                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;

                    int height_bien = int.Parse(Math.Floor(45 * x).ToString());

                    if (tn_qt.Visible == false)
                    {
                        height_bien += 100;
                    }
                }
            }
            catch { }
            
            try
            {
                // The sender-area field and lbl20 show only when tu_dvi is C, but the field is
                // filled from the user's kvuc either way.
                if (Cthuvien.lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;

                    lbl20.Visible = true;
                }
            }
            catch { }
            tinh_gui.Text = dt_nsd.kvuc;
            // Multi-print is hidden when the thanh_toan flag is K.
            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }

           
            // Goods VAT, service VAT and the exchange rate are read from settings through FQL_HOI.
            b_vat = lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");
            DataTable dt_nuoc = dbsql.Fdt_LKE("CPN_NUOC_LKE");
            bang.P_DOI_VTRI(ref dt_nuoc, "ma", "ten");
            // dr_tinh shows ten and stores ma, and dr_den is bound to the very same table.
            dr_tinh.DataSource = dt_nuoc;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";
            dr_den.DataSource = dt_nuoc;
            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // The customer list cached on se is fetched only when it is empty. The form then works
            // on its own Copy, so the P_BO_HANG calls on loai 2 and 3 change only the copy.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            DataTable dt_kh = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref dt_kh, "loai", "2");
            bang.P_BO_HANG(ref dt_kh,"loai","3");
            dr_kh_cu.DataSource = dt_kh;
            // dr_kh_cu and dr_kh share the processed copy, and column 1 of dr_kh is widened to 300
            // px.
            dr_kh.DataSource = dt_kh;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;
            // Builds the three-code list for dr_ttoan, using the code as both display text and
            // value. gr_nhap defaults pt_tt of a new row to C, one of these codes.
            DataTable dt_ttoan = new DataTable();
            dt_ttoan.Columns.Add("ma", typeof(string));
            dt_ttoan.Rows.Add();
            dt_ttoan.Rows.Add();
            dt_ttoan.Rows.Add();
            dt_ttoan.Rows[0][0] = "T";
            dt_ttoan.Rows[1][0] = "C";
            dt_ttoan.Rows[2][0] = "P";
            dr_ttoan.DataSource = dt_ttoan;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            // Cell tooltips are turned off on gr_lke.
            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN","X");
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            // Dates before 20140915 force b_nhap_kh to K whatever the setting, so the
            // customer-entry branch below applies only from that date on.
            int ngay_np = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (ngay_np < 20140915)
                b_nhap_kh = "K";
            DataTable dt_ten_kh = se.b_dt_ma_kh.Copy();
             
            // With customer entry on, a second copy of the customer list, with the listed columns
            // removed, feeds ten_ctu. The ma_kh check box is hidden and unchecked, and the grid's
            // ma_kh column becomes read-only.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";                                         
                bang.P_BO_COT(ref dt_ten_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan","loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh","ten","mat_khau" });
                bang.P_DOI_VTRI(ref dt_ten_kh, "ma", "ten_tat");
                ten_ctu.DataSource = dt_ten_kh;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            // Service and discount tables are stored on se for shared use. The discount list is
            // queried with the entry date as yyyyMMdd and the value 2.
            se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { ngay, 2 }, "BP_MA_KGIA_LKE");
            // AN_HIEN_510 runs last, after every binding and visibility change above.
            AN_HIEN_510();
        }
        /// <summary>
        /// Thiết lập tính năng cho chai tab hay không trên gr_lke
        /// </summary>
        /// <param name="gr">gr_lke</param>
        /// <param name="b_col">tên cột so_id</param>
        private void gr_xem(UltraGrid gr, string b_col)
        {
            // When b_sua is 2, each pass of the loop resets ultraDataSource1 to one empty row,
            // rebinds it, unlocks b_col and enters edit mode. The grid therefore ends with a
            // single blank row and no column disabled here. For any other b_sua, each column is
            // disabled in turn.
            for (int so = 0; so < gr.DisplayLayout.Bands[0].Columns.Count; so++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.EnterEditMode);
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[so].CellActivation = Activation.Disabled;
            }
        }
        /// <summary>
        /// thiết lập để cho nhập trên lưới gr_lke
        /// </summary>
        /// <param name="gr">lưới gr_lke</param>
        /// <param name="b_col">tên cột bắt đầu nhập</param>
        private void gr_nhap(UltraGrid gr, string b_col)
        {
            // The session user supplies the ng_nhan default of the new row.
            se.se_nsd dt_nsd = se.Fse_KTRA();
            // All columns are unlocked first; the lines at the end re-lock vat and p_phi.
            for (int so = 0; so < gr.DisplayLayout.Bands[0].Columns.Count; so++)
            {
                gr.DisplayLayout.Bands[0].Columns[so].CellActivation = Activation.AllowEdit;
            }
            // pt_tt becomes a drop-down list. The try lets a grid without that column pass.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch { }
            // Rebinding to a cleared ultraDataSource1 with one added row leaves exactly one empty
            // row for entry.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;

            // Activating b_col in row 0 makes that row the ActiveRow, which the defaults below
            // write into.
            gr.Rows[0].Cells[b_col].Activate();
            {
                // so_id takes the running counter and then advances it. Since the counter starts
                // at 10001, successive new rows get 10001, 10002 and so on.
                gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
                b_id_dong_moi++;
                gr.ActiveRow.Cells["loai_bp"].Value = "1";
                gr.ActiveRow.Cells["huyen"].Value = "0";
                gr.ActiveRow.Cells["pt_tt"].Value = "C";
                gr.ActiveRow.Cells["stt"].Value = "1";
                gr.ActiveRow.Cells["ng_nhan"].Value = dt_nsd.nsd;
            }
            // dthu is checked before the chon_cot calls, each of which receives one check box with
            // gr_lke.
            dthu.Checked = true;
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(dthu, gr_lke);
            gr.PerformAction(UltraGridAction.EnterEditMode);
            // These activations run after the unlocking loop and the chon_cot calls. tong_cuoc,
            // dthu, phong, ten_kh and huyen_xa end editable, while vat and p_phi end disabled.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.AllowEdit;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.AllowEdit;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.AllowEdit;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.AllowEdit;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
            
            gr.DisplayLayout.Bands[0].Columns["huyen_xa"].CellActivation = Activation.AllowEdit;
        }
        /// <summary>
        /// chỉ nhập sửa mã kh
        /// </summary>
        /// <param name="gr">gr_lke</param>
        private void gr_sua(UltraGrid gr)
        {
            // Makes each column editable, then makes ma_kh read-only unless FQL_HOI_Q for CPN, NBO
            // and M returns C. Each column's work sits in its own try, so an error on one column
            // does not stop the rest.
            for (int so = 0; so < gr.DisplayLayout.Bands[0].Columns.Count; so++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[so].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    if (gr.DisplayLayout.Bands[0].Columns[so].Key == "ma_kh")
                    {
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                        }
                    }
                }
                catch { }
            }
            // Edit mode is entered once, after every column has been set.
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }
    }
}
