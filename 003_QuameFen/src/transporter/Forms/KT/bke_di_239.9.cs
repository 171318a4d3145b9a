/*
 * A Windows Forms screen, declared as a partial class on top of fnhap, that sets up its controls
 * from the current unit code and fills grids and lists from database lookups. The Load handler
 * sets the date and time fields and loads b_dt_bcuoc. It then fills the partner list through
 * P_TUYEN_PHAT, calls P_LKE_XN and builds the dr_mau choice list for the unit. For some units it
 * also binds a customer dropdown into gr_lke and lines up check boxes over its columns. The timer
 * keeps the clock field current only while b_so_id_ctu is "0", a value P_LKE resets before
 * reloading gr_lke, and P_BILL_GOC returns a lookup table or null.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Cthuvien;

namespace transporter.Forms.KT
{
    public partial class bke_di_239 : fnhap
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
        private TextBox so_hieu;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel7;
        private nd ten_ctu;
        private UltraButton btn_ton;
        private CheckBox chk_lactuyen;
        private UltraLabel ultraLabel2;
        private nd gio;
        private UltraLabel ultraLabel4;
        private ma so_id_ctu;
        private UltraButton btn_excel;
        private ngay ngay_dk_den;
        private DR_nhapE dr_mau;
        private UltraLabel lbl_mau;
        private CheckBox chk_tn;
        private UltraDropDown dr_den;
        private UltraDataSource ultraDataSource4;
        private UltraComboEditor dr_kh;
        private UltraButton btn_nh_excel;
        private DR_nhapW ma_dtac;
        private so kluong_bke;
        private UltraLabel ultraLabel8;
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
        private ComboBox knoi;
        private UltraLabel lbl_knoi;
        private so phi_kn;
        private UltraLabel lbl_phi_kn;
        private UltraCheckEditor chk_vat;
        private UltraButton ultraButton1;
        private UltraComboEditor ultraComboEditor1;
        private DR_nhapE loai_tp;
        private UltraButton ultraButton2;
        private Timer timer1;
        private TextBox txtma_bke;
        private UltraLabel ultraLabel9;
        public bool b_enter = true;
        /// <summary>
        /// Stays empty unless Load sets it to "740", either from the kieu_740 setting or from the
        /// long unit list at the end of Load; nothing shown ever resets it to empty.
        /// </summary>
        public string b_kieu_cty = "";
        /// <summary>
        /// Doubles as a flag: the timer updates the clock only while this is "0", and P_LKE puts it
        /// back to "0" before each reload.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        public string b_so_hieu_enter = "0";
        public string b_loi_excel = "0";
        public int b_so_cot = 17;
        public string b_bstt = "K";
        public string b_ma_kh_spx = "";
        public int b_act_dong = -1;
        public DataTable b_dt_excel = new DataTable();
        /// <summary>
        /// Filled once in Load before P_TUYEN_PHAT runs; P_TUYEN_PHAT filters copies of it, so this
        /// table keeps every row and can be filtered again with another loai_tp choice.
        /// </summary>
        public DataTable b_dt_bcuoc = new DataTable();
        private System.ComponentModel.IContainer components = null;
        public bke_di_239()
        {
            InitializeComponent();
        }
        private void nhan_bke_Load(object sender, EventArgs e)
        {
            // Every unit-specific branch below compares b_manu.ma_dvi as an exact string, so a
            // unit code found in no list leaves dr_mau unbound and chk_tn unchanged.
            se.se_nsd b_manu = se.Fse_KTRA();
            form.P_KTHUOC(this, 1366f, 768f);
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm:ss");
            // The expected-arrival date defaults to one day after today; AddDays rolls over month
            // and year, so running on 31/12 gives 01/01 of the next year.
            ngay_dk_den.Text = DateTime.Now.AddDays(1).ToString("dd/MM/yyyy");
            // Only an exact "C" sets b_kieu_cty here; this is the only way it can be "740" when
            // the chk_tn branch below is tested, because the unit-list assignment runs at the end
            // of Load.
            if (lenh.FQL_KTRA("kieu_740") == "C")
            {
                b_kieu_cty = "740";
            }
            // The index is set before P_TUYEN_PHAT runs so that the first fill takes the index-0
            // path, which passes no values to P_BO_HANG.
            loai_tp.SelectedIndex = 0;
            // Must come before P_TUYEN_PHAT, which copies b_dt_bcuoc and would otherwise work on
            // the empty table made by the field initializer.
            b_dt_bcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            P_TUYEN_PHAT();
            P_LKE_XN();
            // Defaults the document name to the selected partner's "ten" in upper case; the empty
            // catch covers the case where ma_dtac has no selected row, leaving the field blank.
            if (ten_ctu.Text.Trim() == "")
            {
                try
                {
                    ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                }
                catch { }
            }
            // Holds the dr_mau choices: two rows coded "" and "1" to start, which each unit branch
            // names and, for some units, extends with codes "2" to "4". For unit 500, for example,
            // the list ends with five rows coded "", 1, 2, 3 and 4, and the first row is selected.
            DataTable dt_loai = new DataTable();
            dt_loai.Columns.Add("ma", typeof(string));
            dt_loai.Columns.Add("ten", typeof(string));
            dt_loai.Rows.Add();
            dt_loai.Rows[0]["ma"] = "";
            dt_loai.Rows.Add();
            dt_loai.Rows[1]["ma"] = "1";
            // Each unit code appears in at most one of these dr_mau branches, so at most one of
            // them runs; the control's value is the "ma" code, and the first row gives the empty
            // string.
            if (b_manu.ma_dvi == "630")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_loai.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt_loai.Rows[1]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = (DataTable)dt_loai;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (b_manu.ma_dvi == "210")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_loai.Rows[0]["ten"] = "Bảng kê HCM";
                dt_loai.Rows[1]["ten"] = "Bảng kê tỉnh";
                dt_loai.Rows.Add();
                dt_loai.Rows[2]["ma"] = "2";
                dt_loai.Rows[2]["ten"] = "Bảng kê Bill Đ.tác";
                dr_mau.DataSource = (DataTable)dt_loai;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (b_manu.ma_dvi == "500")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_loai.Rows.Add();
                dt_loai.Rows[2]["ma"] = "2";
                dt_loai.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt_loai.Rows[1]["ten"] = "Bảng kê EMS";
                dt_loai.Rows[2]["ten"] = "Bảng kê MP";
                dt_loai.Rows.Add();
                dt_loai.Rows[3]["ma"] = "3";
                dt_loai.Rows[3]["ten"] = "Bảng kê 247";
                dt_loai.Rows.Add();
                dt_loai.Rows[4]["ma"] = "4";
                dt_loai.Rows[4]["ten"] = "Bảng kê AZ";
                dr_mau.DataSource = (DataTable)dt_loai;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (b_manu.ma_dvi == "740")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_loai.Rows[0]["ten"] = "Bảng kê ";
                dt_loai.Rows[1]["ten"] = "Bảng kê 247";
                dt_loai.Rows.Add();
                dt_loai.Rows[2]["ten"] = "Bảng kê HCM ";
                dt_loai.Rows[2]["ma"] = "2";
                dr_mau.DataSource = (DataTable)dt_loai;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (b_manu.ma_dvi == "741" || b_manu.ma_dvi == "460" || b_manu.ma_dvi == "743" || b_manu.ma_dvi == "745" || b_manu.ma_dvi == "746")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_loai.Rows[0]["ten"] = "Bảng kê ";
                dt_loai.Rows[1]["ten"] = "Bảng kê 247";
                dr_mau.DataSource = (DataTable)dt_loai;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (b_manu.ma_dvi == "300")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_loai.Rows[0]["ten"] = "Bảng kê ";
                dt_loai.Rows[1]["ten"] = "Bảng kê 247";
                dt_loai.Rows.Add();
                dt_loai.Rows[2]["ma"] = "2";
                dt_loai.Rows[2]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = (DataTable)dt_loai;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            // Six unit codes share one two-row list here; unlike some other branches, no extra row
            // is added.
            if (b_manu.ma_dvi == "680" || b_manu.ma_dvi == "681" || b_manu.ma_dvi == "682"
                || b_manu.ma_dvi == "683" || b_manu.ma_dvi == "684" || b_manu.ma_dvi == "685")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_loai.Rows[0]["ten"] = "Bảng kê ngang";
                dt_loai.Rows[1]["ten"] = "Bảng kê đứng";
                dr_mau.DataSource = (DataTable)dt_loai;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (b_manu.ma_dvi == "170")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_loai.Rows[0]["ten"] = "Bảng kê chung";
                dt_loai.Rows[1]["ten"] = "Bảng kê EMS";
                dt_loai.Rows.Add();
                dt_loai.Rows[2]["ma"] = "2";
                dt_loai.Rows[2]["ten"] = "Bảng kê HCM";
                dt_loai.Rows.Add();
                dt_loai.Rows[3]["ma"] = "3";
                dt_loai.Rows[3]["ten"] = "Bảng kê EMS HNI";
                dr_mau.DataSource = (DataTable)dt_loai;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (b_manu.ma_dvi == "710")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_loai.Rows[0]["ten"] = "Bảng kê HNI";
                dt_loai.Rows[1]["ten"] = "Bảng kê Không gian";
                dt_loai.Rows.Add();
                dt_loai.Rows[2]["ma"] = "2";
                dt_loai.Rows[2]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = (DataTable)dt_loai;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (b_manu.ma_dvi == "780")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_loai.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt_loai.Rows[1]["ten"] = "Bảng kê RALDAVEX";
                dt_loai.Rows.Add();
                dt_loai.Rows[2]["ma"] = "2";
                dt_loai.Rows[2]["ten"] = "Bảng kê chia tuyến";
                dt_loai.Rows.Add();
                dt_loai.Rows[3]["ma"] = "3";
                dt_loai.Rows[3]["ten"] = "Bảng kê hải phòng";
                dr_mau.DataSource = (DataTable)dt_loai;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (b_manu.ma_dvi == "840" || b_manu.ma_dvi == "841" || b_manu.ma_dvi == "842")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_loai.Rows[0]["ten"] = "Bảng kê";
                dt_loai.Rows[1]["ten"] = "Bảng kê bill đối tác";
                dr_mau.DataSource = (DataTable)dt_loai;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (b_manu.ma_dvi == "970")
            {
                dr_mau.Visible = true;
                dt_loai.Rows[0]["ten"] = "Bảng kê EMS";
                dt_loai.Rows[1]["ten"] = "Bảng kê Raldavex";
                dr_mau.DataSource = (DataTable)dt_loai;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (b_manu.ma_dvi == "971")
            {
                dr_mau.Visible = true;
                dt_loai.Rows[0]["ten"] = "Bảng kê EMS";
                dt_loai.Rows[1]["ten"] = "Bảng kê chung";
                dr_mau.DataSource = (DataTable)dt_loai;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            // The b_kieu_cty test here sees only what the kieu_740 setting set at the top of Load,
            // since the unit-list assignment to "740" happens further down.
            if (b_manu.ma_dvi == "530" || b_manu.ma_dvi == "531" || b_manu.ma_dvi == "532"
            || b_manu.ma_dvi == "350" || b_manu.ma_dvi == "351" || b_manu.ma_dvi == "360"
            || b_manu.ma_dvi == "148" || b_manu.ma_dvi == "142" || b_manu.ma_dvi == "141"
            || b_manu.ma_dvi == "400" || b_manu.ma_dvi == "401" || b_manu.ma_dvi == "402"
            || b_manu.ma_dvi == "150" || b_manu.ma_dvi == "340" || b_manu.ma_dvi == "220"
            || b_manu.ma_dvi == "660" || b_manu.ma_dvi == "640" || b_manu.ma_dvi == "641"
            || b_manu.ma_dvi == "642" || b_manu.ma_dvi == "643" || b_manu.ma_dvi == "330"
            || b_manu.ma_dvi == "650" || b_manu.ma_dvi == "651" || b_kieu_cty=="740")
            {
                chk_tn.Visible = true;
                // Works on a copy so the shared se.b_dt_ma_kh table is left as it was; rows are
                // passed to P_BO_HANG for loai values 2 and 3, and the listed columns go to
                // P_BO_COT before binding.
                DataTable dt = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref dt, "loai", "2");
                bang.P_BO_HANG(ref dt, "loai", "3");
                bang.P_BO_COT(ref dt, "ma_dvi", "dchi", "mst", "so_dt"
                , "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong"
                , "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai"
                , "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng"
                , "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh"
                , "mat_khau", "di_dong", "dien_thoai", "email", "bhoat_dong");
                DataTable dtm_kh = dt.Copy();
                if (b_manu.ma_dvi == "850" || b_manu.ma_dvi == "851")
                {
                    for (int i = 0; i < dtm_kh.Rows.Count; i++)
                    {
                        dtm_kh.Rows[i]["ma"] = dtm_kh.Rows[i]["ma"].ToString() + "--" + dtm_kh.Rows[i]["ten"].ToString();
                    }
                }
                dr_kh.DataSource = dtm_kh;
                // Makes dr_kh the cell editor of gr_lke's ma_kh column, so those cells pick from
                // the customer list bound just above.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh;
                DataTable dt_den = dbsql.Fdt_LK_RD("CPN_NUOC_LKE_KTHAC_DI");
                dr_den.DataSource = dt_den;
                try
                {
                    // Moves each check box to the left edge of its matching column, read from the
                    // first row's cell UI element. This needs gr_lke to have a row that has been
                    // drawn; otherwise the call throws, the empty catch skips the remaining moves,
                    // and CT_MOI is not called.
                    Rectangle rt = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                    kluong_phat.Left = rt.Left;
                    Rectangle rt1 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                    tinh.Left = rt1.Left;
                    Rectangle rt2 = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                    huyen.Left = rt2.Left;
                    Rectangle rt3 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                    cod.Left = rt3.Left;
                    Rectangle rt4 = gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement().Rect;
                    cuoc_phat.Left = rt4.Left;
                    Rectangle rt5 = gr_lke.Rows[0].Cells["dv_bs"].GetUIElement().Rect;
                    dv_bs.Left = rt5.Left;
                    Rectangle rt6 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                    cuoc_bs.Left = rt6.Left;
                    Rectangle rt7 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                    ghi_chu.Left = rt7.Left;
                    CT_MOI();
                }
                catch { }
            }
            // Builds one text of all entries as "ma-ten; ", so rows (A, X) and (B, Y) give "A-X;
            // B-Y; " with a trailing separator; an empty table leaves the label blank.
            DataTable dts_sp = se.b_dt_sp.Copy();
            ten_huyen.Text = "";
            for (int i = 0; i < dts_sp.Rows.Count; i++)
            {
                ten_huyen.Text = ten_huyen.Text + dts_sp.Rows[i]["ma"].ToString() + "-" + dts_sp.Rows[i]["ten"].ToString() + "; ";
            }
            // b_flag is fixed to true, so the connection list, its label, the fee field and its
            // label are shown for every unit.
            bool b_flag = true;
            lbl_knoi.Visible = b_flag;
            knoi.Visible = b_flag;
            lbl_phi_kn.Visible = b_flag;
            phi_kn.Visible = b_flag;
            // The connection list shows "ten" and returns "ma" as its value.
            DataTable dt_knoi = dbsql.Fdt_LKE("BP_MA_KNOI");
            knoi.DataSource = dt_knoi;
            knoi.DisplayMember = "ten";
            knoi.ValueMember = "ma";
            // Units in this list end Load with b_kieu_cty set to "740"; for other units the value
            // from the kieu_740 setting, or the empty string, is kept.
            if (b_manu.ma_dvi == "530" || b_manu.ma_dvi == "531" || b_manu.ma_dvi == "532"
         || b_manu.ma_dvi == "570" || b_manu.ma_dvi == "571" || b_manu.ma_dvi == "740"
         || b_manu.ma_dvi == "743" || b_manu.ma_dvi == "741" || b_manu.ma_dvi == "730"
         || b_manu.ma_dvi == "731" || b_manu.ma_dvi == "170" || b_manu.ma_dvi == "171"
         || b_manu.ma_dvi == "172" || b_manu.ma_dvi == "260" || b_manu.ma_dvi == "350"
         || b_manu.ma_dvi == "351" || b_manu.ma_dvi == "360" || b_manu.ma_dvi == "420"
         || b_manu.ma_dvi == "440" || b_manu.ma_dvi == "460" || b_manu.ma_dvi == "400"
         || b_manu.ma_dvi == "401" || b_manu.ma_dvi == "402" || b_manu.ma_dvi == "310"
         || b_manu.ma_dvi == "330" || b_manu.ma_dvi == "280" || b_manu.ma_dvi == "150"
         || b_manu.ma_dvi == "340" || b_manu.ma_dvi == "460" || b_manu.ma_dvi == "220"
         || b_manu.ma_dvi == "660" || b_manu.ma_dvi == "200" || b_manu.ma_dvi == "210"
         || b_manu.ma_dvi == "900" || b_manu.ma_dvi == "910" || b_manu.ma_dvi == "920"
         || b_manu.ma_dvi == "890" || b_manu.ma_dvi == "610" || b_manu.ma_dvi == "510"
         || b_manu.ma_dvi == "350" || b_manu.ma_dvi == "351" || b_manu.ma_dvi == "190"
         || b_manu.ma_dvi == "930" || b_manu.ma_dvi == "130" || b_manu.ma_dvi == "950"
         || b_manu.ma_dvi == "490" || b_manu.ma_dvi == "640" || b_manu.ma_dvi == "641"
         || b_manu.ma_dvi == "642" || b_manu.ma_dvi == "643" || b_manu.ma_dvi == "650"
         || b_manu.ma_dvi == "651" || b_manu.ma_dvi == "520" || b_manu.ma_dvi == "160"
         || b_manu.ma_dvi == "170" || b_manu.ma_dvi == "120" || b_manu.ma_dvi == "710"
         || b_manu.ma_dvi == "550" || b_manu.ma_dvi == "415"
         || b_kieu_cty == "740")
            {
                b_kieu_cty = "740";
            }
        }
        /// <summary>
        /// Swallows every exception, so a failed tick leaves the clock as it was and the timer
        /// keeps running.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            se.se_nsd b_manu = se.Fse_KTRA();
            try
            {
                // Once b_so_id_ctu holds anything other than "0", the displayed time freezes at
                // its last value until P_LKE resets the id.
                if (b_so_id_ctu == "0")
                {
                    gio.Text = DateTime.Now.ToString("HH:mm:ss");
                }
            }
            catch { }

        }
        /// <summary>
        /// Rebinds ma_dtac from a fresh copy of b_dt_bcuoc each time, so earlier filtering never
        /// carries over into the next call.
        /// </summary>
        private void P_TUYEN_PHAT()
        {
            // Falls back to 0 if reading the index throws; index 0, or any index above 3, passes
            // nothing to P_BO_HANG.
            int i_tam = 0;
            try
            {
                i_tam = loai_tp.SelectedIndex;
            }
            catch { }
            DataTable dt = b_dt_bcuoc.Copy();
            // For index n from 1 to 3, the two loai values passed are the ones other than n - 1:
            // index 1 passes 1 and 2, index 2 passes 0 and 2, and index 3 passes 0 and 1.
            if (i_tam == 1)
            {
                bang.P_BO_HANG(ref dt, "loai", "1");
                bang.P_BO_HANG(ref dt, "loai", "2");
            }
            if (i_tam == 2)
            {
                bang.P_BO_HANG(ref dt, "loai", "0");
                bang.P_BO_HANG(ref dt, "loai", "2");
            }
            if (i_tam == 3)
            {
                bang.P_BO_HANG(ref dt, "loai", "0");
                bang.P_BO_HANG(ref dt, "loai", "1");
            }
            try
            {
                // The loai column is removed before binding so it does not appear in the dropdown;
                // the catch covers a table that lacks it.
                dt.Columns.Remove("loai");
            }
            catch { }
            ma_dtac.DataSource = dt;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
        }
        /// <summary>
        /// Finds the grid column in band 0 by the check box's Name, so each check box passed in
        /// must be named exactly like a column key. Unchecked sets the column to NoEdit and checked
        /// to AllowEdit.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.NoEdit;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
            }
        }

        /// <summary>
        /// All steps share one empty catch, so any failure, such as ma_dtac having no value and
        /// ToString throwing, leaves gr_lke showing its previous data.
        /// </summary>
        private void P_LKE()
        {
            try
            {
                // Reset first, so the timer clock resumes even when the reload below fails.
                b_so_id_ctu = "0";
                string b_ma_bcao = ma_dtac.Value.ToString();
                // The displayed date is converted by chuyen.CNG_SO and passed, along with the
                // partner code, as the two arguments of the "CPN_BP_TON" lookup.
                int i_ngay = chuyen.CNG_SO(ngay_ht.Text);
                var dt_ctu = dbsql.Fdt_LKE(new object[] { b_ma_bcao, i_ngay }, "CPN_BP_TON");
                // The result is copied into ultraDataSource1, which is then reassigned as the grid
                // source so gr_lke shows the new rows.
                bang.bang_ultra(ref ultraDataSource1, dt_ctu, 0);
                gr_lke.DataSource = ultraDataSource1;
            }
            catch { }
        }
        /// <summary>
        /// Returns null if the "CPN_BEST_BP" lookup throws, so callers must check for null before
        /// reading rows.
        /// </summary>
        private DataTable P_BILL_GOC(string b_so_id)
        {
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
