/*
 * A WinForms screen, built on fnhap, that prepares a list of items per partner and date and sets
 * up per-unit options. Load reads the session, fills date and time fields, and loads the rate list
 * into the ma_dtac dropdown through P_TUYEN_PHAT. It then picks the dr_mau template choices by the
 * session's ma_dvi, binds customer and destination lists for selected units, and fills the
 * connection dropdown. P_LKE later loads pending items for the chosen partner and date into
 * gr_lke, and resets b_so_id_ctu to "0". While b_so_id_ctu is "0", timer1 keeps the gio field on
 * the current clock time. chon_cot turns a grid column's editing on or off from a check editor,
 * and P_BILL_GOC fetches rows for one id.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using transporter.Forms.KT;
using Infragistics.Win.UltraWinEditors;

namespace transporter.Forms.KT
{
    public partial class bke_di_920 : fnhap
    {
        private UltraGrid gr_lke;
        private UltraDataSource ultraDataSource1;
        private UltraGrid gr_ctu;
        private UltraDataSource ultraDataSource2;
        private UltraLabel ultraLabel1;
        private UltraButton btn_xn;
        private UltraLabel lbl_ct;
        private UltraButton btn_moi;
        private UltraButton ultraButton3;
        private UltraLabel ultraLabel5;
        private so tui_so;
        private UltraGrid gr_ctu_xn;
        private UltraDataSource ultraDataSource3;
        private ngay ngay_ht;
        private nut btnchon;
        private nut btn_bo;
        private System.Windows.Forms.TextBox so_hieu;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel7;
        private nd ten_ctu;
        private UltraButton btn_ton;
        private System.Windows.Forms.CheckBox chk_lactuyen;
        private UltraLabel ultraLabel2;
        private nd gio;
        private UltraLabel ultraLabel4;
        private Cthuvien.ma so_id_ctu;
        private UltraButton btn_excel;
        private ngay ngay_dk_den;
        private UltraLabel ultraLabel6;
        private DR_nhapE dr_mau;
        private UltraLabel lbl_mau;
        private System.Windows.Forms.CheckBox chk_tn;
        private UltraDropDown dr_den;
        private UltraDataSource ultraDataSource4;
        private UltraComboEditor dr_kh;
        private UltraButton btn_nh_excel;
        private DR_nhapW ma_dtac;
        private so kluong_bke;
        private UltraLabel ultraLabel8;
        /// <summary>
        /// Each of these check editors is meant to sit above a gr_lke column. chon_cot uses the
        /// editor's Name as the column key, so it works only where the Name matches a gr_lke
        /// column. Load aligns kluong_phat to the column named kluong, whose name differs.
        /// </summary>
        private UltraCheckEditor kluong_phat;
        private UltraCheckEditor tinh;
        private UltraCheckEditor huyen;
        private UltraCheckEditor cod;
        private UltraCheckEditor ghi_chu;
        private UltraCheckEditor cuoc_phat;
        private UltraCheckEditor dv_bs;
        private UltraCheckEditor cuoc_bs;
        private UltraCheckEditor loai_bp_phat;
        private UltraLabel ten_huyen;
        private UltraCheckEditor bill_dtac;
        private UltraCheckEditor dchi;
        private UltraCheckEditor ma_kh;
        private DR_nhapW dR_nhapW1;
        private UltraCheckEditor tong;
        private UltraComboEditor dr_dchi_ct;
        private System.Windows.Forms.ComboBox knoi;
        private UltraLabel lbl_knoi;
        private so phi_kn;
        private UltraLabel lbl_phi_kn;
        private UltraCheckEditor chk_vat;
        private UltraButton ultraButton1;
        private UltraComboEditor ultraComboEditor1;
        private DR_nhapE loai_tp;
        private UltraButton ultraButton2;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        public bool b_enter = true;
        public string b_kieu_cty = "";
        /// <summary>
        /// b_so_id_ctu holds the current document id as text, and "0" means none is loaded. P_LKE
        /// sets it back to "0", and timer1_Tick keeps refreshing the time only while it is "0".
        /// </summary>
        public string b_so_id_ctu = "0", b_so_id_sdbs = "0", b_so_hieu_enter = "0", b_loi_excel = "0";
        public int b_so_cot = 23;
        public string b_bstt = "K", b_ma_kh_spx ="";
        public int b_act_dong = -1;
        /// <summary>
        /// b_dt_bcuoc is filled once in Load. P_TUYEN_PHAT filters a copy of it on each call, so
        /// the loaded table keeps every row whatever loai_tp shows.
        /// </summary>
        public DataTable
               b_dt_excel = new DataTable(),
               b_dt_bcuoc = new DataTable()
               ;
        public bke_di_920()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Setup order matters here: the session first, then dates, then the rate list before
        /// P_TUYEN_PHAT, then templates, customer columns and connections. b_kieu_cty may be set
        /// both at the start and at the end.
        /// </summary>
        private void bke_di_920_Load(object sender, EventArgs e)
        {
            // NSD is read once, and its ma_dvi decides every per-unit branch below.
            se.se_nsd NSD = se.Fse_KTRA();
            form.P_KTHUOC(this, 1366f, 768f);
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm:ss");
            // The due date defaults to tomorrow. AddDays rolls over months and years, so a run on
            // 31/12/2023 shows 01/01/2024.
            ngay_dk_den.Text = Convert.ToDateTime(DateTime.Now).AddDays(1).ToString("dd/MM/yyyy");
            // A "C" answer for this flag presets b_kieu_cty to "740" before the unit checks. That
            // lets the customer block below run for units outside its own list.
            if (lenh.FQL_KTRA("kieu_740") == "C")
            {
                b_kieu_cty = "740";
            }
            // Index 0 keeps every row in P_TUYEN_PHAT, and b_dt_bcuoc must be loaded on the next
            // line before P_TUYEN_PHAT copies it.
            loai_tp.SelectedIndex = 0;
            b_dt_bcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            P_TUYEN_PHAT();
            P_LKE_XN();           
            // The title defaults to the selected partner's name in upper case. If no partner row
            // is selected, the failed lookup is swallowed and the title stays blank.
            if (ten_ctu.Text.Trim() == "")
            {               
                try
                {
                    ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                }
                catch { }
            }

            // One template table starts with two rows coded "" and "1", and each unit branch names
            // them. Some branches add rows coded "2" to "4". No unit code appears in two branches,
            // so at most one branch fills and binds it. Units matched by none leave dr_mau unbound
            // here.
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            dt.Rows.Add();
            dt.Rows[0]["ma"] = "";
            dt.Rows.Add();
            dt.Rows[1]["ma"] = "1";

            if (NSD.ma_dvi == "630")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt.Rows[1]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            // For unit 210, a third row coded "2" is added, so dr_mau offers values "", "1" and
            // "2".
            if (NSD.ma_dvi == "210")//in BK HCM hoặc bill DTac
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê HCM";
                dt.Rows[1]["ten"] = "Bảng kê tỉnh";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê Bill Đ.tác";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            // For unit 500, dr_mau gets five choices coded "" and "1" to "4", added row by row so
            // each index exists before it is written.
            if (NSD.ma_dvi == "500")//QBinh
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt.Rows[1]["ten"] = "Bảng kê EMS";
                dt.Rows[2]["ten"] = "Bảng kê MP";
                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Bảng kê 247";
                dt.Rows.Add();
                dt.Rows[4]["ma"] = "4";
                dt.Rows[4]["ten"] = "Bảng kê AZ";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (NSD.ma_dvi == "740")//Bình Dương 
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê ";
                dt.Rows[1]["ten"] = "Bảng kê 247";
                dt.Rows.Add();
                dt.Rows[2]["ten"] = "Bảng kê HCM ";
                dt.Rows[2]["ma"] = "2";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (NSD.ma_dvi == "741" || NSD.ma_dvi == "460" || NSD.ma_dvi == "743" || NSD.ma_dvi == "745" ||
                NSD.ma_dvi == "746")//Bình Dương 
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê ";
                dt.Rows[1]["ten"] = "Bảng kê 247";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (NSD.ma_dvi == "300")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê ";
                dt.Rows[1]["ten"] = "Bảng kê 247";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (NSD.ma_dvi == "680" || NSD.ma_dvi == "681" || NSD.ma_dvi == "682" || NSD.ma_dvi == "683" ||
                NSD.ma_dvi == "684" || NSD.ma_dvi == "685") //vĩnh phúc
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê ngang";
                dt.Rows[1]["ten"] = "Bảng kê đứng";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (NSD.ma_dvi == "170") //Hà Nam
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê chung";
                dt.Rows[1]["ten"] = "Bảng kê EMS";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê HCM";
                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Bảng kê EMS HNI";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (NSD.ma_dvi == "710") // Bảng Kê Sóc Trăng
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê HNI";
                dt.Rows[1]["ten"] = "Bảng kê Không gian";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (NSD.ma_dvi == "780") // Bảng Kê Raldavex Ninh
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt.Rows[1]["ten"] = "Bảng kê RALDAVEX";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê chia tuyến";
                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Bảng kê hải phòng";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (NSD.ma_dvi == "840" || NSD.ma_dvi == "841" || NSD.ma_dvi == "842") //Bảng kẻ Cà Mau
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê bill đối tác";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (NSD.ma_dvi == "970")//Bắc Ninh
            {
                dr_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê EMS";
                dt.Rows[1]["ten"] = "Bảng kê Raldavex";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (NSD.ma_dvi == "971")//TĐ Thủ Dầu Một
            {
                dr_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê EMS";
                dt.Rows[1]["ten"] = "Bảng kê chung";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            // At this point b_kieu_cty can be "740" only through the config flag above, because
            // the long unit check at the end of Load runs later. Units listed only in that later
            // check do not get this customer setup.
            if (NSD.ma_dvi == "530" || NSD.ma_dvi == "531" || NSD.ma_dvi == "532" ||
                NSD.ma_dvi == "350" || NSD.ma_dvi == "351" || NSD.ma_dvi == "360" ||
                NSD.ma_dvi == "148" || NSD.ma_dvi == "142" || NSD.ma_dvi == "141" || // TĐ HP, Thủy Nguyên - Cát Hải- Dương Quan
                NSD.ma_dvi == "400" || NSD.ma_dvi == "401" || NSD.ma_dvi == "402" ||
                NSD.ma_dvi == "150" || NSD.ma_dvi == "340" || NSD.ma_dvi == "220" ||// TĐ QN, ĐN, AG
                NSD.ma_dvi == "660" || NSD.ma_dvi == "640" || NSD.ma_dvi == "641" || NSD.ma_dvi == "642" || NSD.ma_dvi == "643" ||
                NSD.ma_dvi == "330" || NSD.ma_dvi == "650" || NSD.ma_dvi == "651" || b_kieu_cty=="740")
            //TÂN BIÊN 740
            {
                chk_tn.Visible = true;
                // A copy is taken so removing rows and columns leaves the session's customer table
                // intact.
                DataTable kh = se.b_dt_ma_kh.Copy();
                // Customer rows with loai 2 or 3 are dropped, then the listed columns are removed,
                // leaving the code, the name and any columns not named here.
                bang.P_BO_HANG(ref kh, "loai", "2"); // xoa dữ liệu loại 2
                bang.P_BO_HANG(ref kh, "loai", "3"); // xoa dữ liệu loại 3 (bình dương)
                bang.P_BO_COT(ref kh, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc",
            "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc",
            "ten_e", "ten_tat", "cong_no", "dchi_lh", "mat_khau", "di_dong", "dien_thoai", "email", "bhoat_dong");
                DataTable dt_kh = kh.Copy();

                // Neither 850 nor 851 is in the outer list, so this runs only when the config flag
                // set b_kieu_cty to "740". Each code then becomes code plus name, so a row with ma
                // "KH01" and ten "ABC" shows "KH01--ABC".
                if (NSD.ma_dvi == "850" || NSD.ma_dvi == "851") // AG và Tân Biên
                {
                    for (int i = 0; i < dt_kh.Rows.Count; i++)
                    {
                        dt_kh.Rows[i]["ma"] = dt_kh.Rows[i]["ma"].ToString() + "--" + dt_kh.Rows[i]["ten"].ToString();
                    }
                }

                dr_kh.DataSource = dt_kh;
                // dr_kh becomes the cell editor for ma_kh, so that column picks from the filtered
                // customer list.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh;
                DataTable dt_dchi = dbsql.Fdt_LK_RD("CPN_NUOC_LKE_KTHAC_DI");
                dr_den.DataSource = dt_dchi;

                // The check editors are moved to the left edge of the first row's cells. If gr_lke
                // has no rows yet, or a cell has no UI element, the exception is swallowed. CT_MOI
                // is then skipped as well.
                try
                {
                    Rectangle kluong = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                    kluong_phat.Left = kluong.Left;
                    Rectangle tinh = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                    this.tinh.Left = tinh.Left;
                    Rectangle huyen = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                    this.huyen.Left = huyen.Left;
                    Rectangle cod = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                    this.cod.Left = cod.Left;
                    Rectangle cuoc_phat = gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement().Rect;
                    this.cuoc_phat.Left = cuoc_phat.Left;
                    Rectangle dv_bs = gr_lke.Rows[0].Cells["dv_bs"].GetUIElement().Rect;
                    this.dv_bs.Left = dv_bs.Left;
                    Rectangle cuoc_bs = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                    this.cuoc_bs.Left = cuoc_bs.Left;
                    Rectangle ghi_chu = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                    this.ghi_chu.Left = ghi_chu.Left;
                    CT_MOI();
                }
                catch { }
            }
            // ten_huyen lists every row of se.b_dt_sp as "ma-ten; ". Rows (A, X) and (B, Y) give
            // "A-X; B-Y; ".
            DataTable dtsp = se.b_dt_sp.Copy();
            ten_huyen.Text = "";
            for (int i = 0; i < dtsp.Rows.Count; i++)
            {
                ten_huyen.Text = ten_huyen.Text + dtsp.Rows[i]["ma"].ToString() + "-" + dtsp.Rows[i]["ten"].ToString() + "; ";
            }

            bool sco_phi_kn = true;
            // The connection label, dropdown and fee field are shown for every unit, unlike the
            // per-unit blocks above.
            lbl_knoi.Visible = true;
            knoi.Visible = true;
            lbl_phi_kn.Visible = true;
            phi_kn.Visible = true;
            DataTable dtkn = dbsql.Fdt_LKE("BP_MA_KNOI");
            knoi.DataSource = dtkn;
            knoi.DisplayMember = "ten";
            knoi.ValueMember = "ma";

            // This runs after the customer setup, so setting b_kieu_cty here affects only code
            // that reads it later.
            if (NSD.ma_dvi == "530" || NSD.ma_dvi == "531" || NSD.ma_dvi == "532" ||
                NSD.ma_dvi == "570" || NSD.ma_dvi == "571" ||
                NSD.ma_dvi == "740" || NSD.ma_dvi == "743" || NSD.ma_dvi == "741" ||
                NSD.ma_dvi == "730" || NSD.ma_dvi == "731" ||
                NSD.ma_dvi == "170" || NSD.ma_dvi == "171" || NSD.ma_dvi == "172" ||
                NSD.ma_dvi == "260" || NSD.ma_dvi == "350" || NSD.ma_dvi == "351" || NSD.ma_dvi == "360" || 
                NSD.ma_dvi == "420" || NSD.ma_dvi == "440" || NSD.ma_dvi == "460" ||
                NSD.ma_dvi == "400" || NSD.ma_dvi == "401" || NSD.ma_dvi == "402" || NSD.ma_dvi == "310" || NSD.ma_dvi == "330" ||
                NSD.ma_dvi == "280" || NSD.ma_dvi == "150" || NSD.ma_dvi == "340" || NSD.ma_dvi == "460" || NSD.ma_dvi == "220" ||
                NSD.ma_dvi == "660" || NSD.ma_dvi == "200" || NSD.ma_dvi == "210" || NSD.ma_dvi == "900" || NSD.ma_dvi == "910" || 
                NSD.ma_dvi == "920" || NSD.ma_dvi == "890" || NSD.ma_dvi == "610" || NSD.ma_dvi == "510" ||
                NSD.ma_dvi == "350" || NSD.ma_dvi == "351" || NSD.ma_dvi == "190" || NSD.ma_dvi == "930" || NSD.ma_dvi == "130" ||
                NSD.ma_dvi == "950" || NSD.ma_dvi == "490" || NSD.ma_dvi == "640" || NSD.ma_dvi == "641" || 
                NSD.ma_dvi == "642" || NSD.ma_dvi == "643" || NSD.ma_dvi == "650" || NSD.ma_dvi == "651" || NSD.ma_dvi == "520" || 
                NSD.ma_dvi == "160" || NSD.ma_dvi == "170" || NSD.ma_dvi == "120" || NSD.ma_dvi == "710" || NSD.ma_dvi == "550" ||
                NSD.ma_dvi == "415" || b_kieu_cty == "740") //Tân Biên
            {
                b_kieu_cty = "740";

            }

        }

        /// <summary>
        /// Each tick sets gio to the current time only while b_so_id_ctu is "0". Once a document id
        /// is set, the shown time stays as it was.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            se.se_nsd NSD = se.Fse_KTRA();
            try
            {
                if (b_so_id_ctu == "0") // click tạo mới
                {
                    gio.Text = DateTime.Now.ToString("HH:mm:ss");
                }
            }
            catch { }
        }
        
        /// <summary>
        /// The partner dropdown is rebuilt from a fresh copy of b_dt_bcuoc, filtered by loai_tp.
        /// Index 1 keeps loai 0, index 2 keeps loai 1, and index 3 keeps loai 2. Index 0 and any
        /// other index keep all rows.
        /// </summary>
        private void P_TUYEN_PHAT()
        {
            int row_index = 0;

            try
            {
                // If reading SelectedIndex throws, row_index stays 0, and the dropdown gets the
                // unfiltered list.
                row_index = loai_tp.SelectedIndex;
            }
            catch { }


            DataTable dt = b_dt_bcuoc.Copy();

            if (row_index == 1) // Bưu cục phát
            {
                bang.P_BO_HANG(ref dt, "loai", "1");
                bang.P_BO_HANG(ref dt, "loai", "2");
            }
            if (row_index == 2) // Bưu cục nhận
            {
                bang.P_BO_HANG(ref dt, "loai", "0");
                bang.P_BO_HANG(ref dt, "loai", "2");
            }
            if (row_index == 3) // Huyện
            {
                bang.P_BO_HANG(ref dt, "loai", "0");
                bang.P_BO_HANG(ref dt, "loai", "1");
            }

            try
            {
                // The loai column is removed once filtering is done, and the catch covers a table
                // without it. ma_dtac then shows ten and returns ma.
                dt.Columns.Remove("loai");
            }
            catch { }

            ma_dtac.DataSource = dt;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
        }

        /// <summary>
        /// A checked editor lets users edit the band-0 column whose key equals the editor's Name.
        /// An unchecked one makes that column NoEdit.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (!chk_col.Checked)// k chọn
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.NoEdit;

            }
            else // chọn
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;

            }
        }
        /// <summary>
        /// b_so_id_ctu is reset before the query, so the timer resumes the clock even if loading
        /// fails.
        /// </summary>
        private void P_LKE()
        {
            try
            {
                b_so_id_ctu = "0";
                // A null partner value throws here. The catch then leaves gr_lke showing its
                // previous data.
                string ids_bc = ma_dtac.Value.ToString();
                // The date text is turned into a number by chuyen.CNG_SO, and that number is
                // passed with the partner code to CPN_BP_TON.
                int so_ngay = chuyen.CNG_SO(ngay_ht.Text);

                DataTable dt = dbsql.Fdt_LKE(new object[] { ids_bc, so_ngay }, "CPN_BP_TON");
                // The result goes into ultraDataSource1 through bang.bang_ultra, and the grid is
                // rebound to that data source.
                bang.bang_ultra(ref ultraDataSource1, dt, 0);
                gr_lke.DataSource = ultraDataSource1;
            }
            catch { }
        }

        // lấy thông tin bill nguồn điều chuyển
        private DataTable P_BILL_GOC(string b_so_id)
        {
            // dt stays null if the CPN_BEST_BP query throws. Callers get null instead of an
            // exception and must check for it.
            DataTable dt = null;
            try
            {
                dt = dbsql.Fdt_LKE(new object[] { b_so_id }, "CPN_BEST_BP");
            }
            catch { }
            return dt;
        }

    }
}
