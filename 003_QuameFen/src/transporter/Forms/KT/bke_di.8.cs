/*
 * Prepares a data-entry form derived from Cthuvien.fnhap and keeps its clock field current. On
 * load it fills the date and time fields, pulls lookup tables through dbsql, stretches the grids
 * to fit the screen, and builds the dr_mau template list from the user's unit code nsd.ma_dvi. For
 * some unit codes it also cuts the shared customer table se.b_dt_ma_kh down to dropdowns for the
 * grid's ma_kh column, lines checkboxes up over grid columns and calls CT_MOI. The string
 * b_kieu_cty is shared state: the load handler sets it to "740" at two points, and the value at
 * each point decides which later steps run. A timer refreshes gio while b_so_id_ctu is still "0".
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace transporter.Forms.KT
{
    public partial class bke_di : Cthuvien.fnhap
    {
        private UltraDataSource ultraDataSource1;
        private UltraDataSource ultraDataSource2;
        private UltraLabel ultraLabel1;
        private UltraLabel lbl_ct;
        private UltraLabel ultraLabel5;
        private so tui_so;
        private UltraDataSource ultraDataSource3;
        private ngay ngay_ht;
        private TextBox so_hieu;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel7;
        private nd ten_ctu;
        private UltraButton btn_ton;
        private CheckBox chk_lactuyen;
        private UltraLabel ultraLabel2;
        private nd gio;
        private UltraLabel ultraLabel4;
        private Cthuvien.ma so_id_ctu;
        private ngay ngay_dk_den;
        private UltraLabel ultraLabel6;
        private CheckBox chk_tn;
        private UltraDropDown dr_den;
        private UltraDataSource ultraDataSource4;
        private UltraComboEditor dr_kh;
        /// <summary>
        /// The load handler reads the "ten" cell of this control's selected row to fill ten_ctu
        /// when ten_ctu is blank.
        /// </summary>
        private DR_nhapW ma_dtac;
        private so kluong_bke;
        private UltraLabel ultraLabel8;
        /// <summary>
        /// The Left of each of these column checkboxes is moved at load to the left edge of the
        /// matching gr_lke cell in the first row.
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
        private ComboBox knoi;
        private UltraLabel lbl_knoi;
        private so phi_kn;
        private UltraLabel lbl_phi_kn;
        private UltraCheckEditor chk_vat;
        private UltraComboEditor ultraComboEditor1;
        private DR_nhapE loai_tp;
        private System.Windows.Forms.Timer timer1;
        private nut btnchon;
        private nut btn_bo;
        private UltraButton ultraButton1;
        private UltraButton btn_nh_excel;
        /// <summary>
        /// Template choice; the load handler shows it for certain unit codes, and a
        /// CPN_LOAI_TIEU_DE result with more than one row replaces its items.
        /// </summary>
        private DR_nhapE dr_mau;
        private UltraLabel lbl_mau;
        private UltraButton btn_excel;
        private UltraButton btn_moi;
        private UltraButton btn_xn;
        private UltraButton ultraButton2;
        private UltraButton ultraButton3;
        private Panel panel1;
        private UltraGrid gr_ctu;
        private UltraGrid gr_ctu_xn;
        private UltraGrid gr_lke;
        private DR_nhapW dr_kh_tim;

        public bool b_enter = true;

        /// <summary>
        /// Empty by default; the code here only ever sets it to "740", first from the kieu_740
        /// setting and later from the unit code list.
        /// </summary>
        public string b_kieu_cty = "";
        /// <summary>
        /// While this is "0", each timer tick copies the current time into gio.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        public string b_so_hieu_enter = "0";
        public string b_loi_excel = "0";
        public int b_so_cot = 17;
        public string b_bstt = "K";
        public string b_ma_kh_spx = "";
        public int b_act_dong = -1;

        /// <summary>
        /// Starts as an empty table, so code that reads it before it is replaced sees zero rows,
        /// not null.
        /// </summary>
        public DataTable b_dt_excel = new DataTable();
        /// <summary>
        /// Replaced on load by the BP_MA_BCUOC_DT lookup.
        /// </summary>
        public DataTable b_dt_bcuoc = new DataTable();

        private System.ComponentModel.IContainer components = null;

        public bke_di()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the setup in a fixed order: dates, lookups, resizing, the template list, the
        /// customer setup for selected units, the province text, the knoi list, then the late unit
        /// check and the title list. Steps further down read values that earlier steps set.
        /// </summary>
        private void nhan_bke_Load(object sender, System.EventArgs e)
        {
            int h = Screen.PrimaryScreen.Bounds.Height;
            int cao = Height;
            // Current user session; its ma_dvi picks every unit-specific branch below.
            se.se_nsd nsd = se.Fse_KTRA();
            // Runs before the manual resize below, which reads this.Height afterwards and adds to
            // whatever height it finds.
            form.P_KTHUOC(this, 1366, 768);
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm:ss");
            // Expected arrival defaults to tomorrow; AddDays rolls over month and year ends, so on
            // 31/12/2023 this shows 01/01/2024.
            ngay_dk_den.Text = DateTime.Now.AddDays(1).ToString("dd/MM/yyyy");
            // Set here so the customer block below sees "740" through its b_kieu_cty test, even
            // for units not in its list.
            if (lenh.FQL_KTRA("kieu_740") == "C")
            {
                b_kieu_cty = "740";
            }

            loai_tp.SelectedIndex = 0;
            b_dt_bcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            P_TUYEN_PHAT();
            P_LKE_XN();
            // Falls back to the partner dropdown's name in upper case. The empty catch means any
            // failure while reading the selected row, such as no row being selected, leaves
            // ten_ctu blank.
            if (ten_ctu.Text.Trim() == "")
            {
                try
                {
                    ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                }
                catch
                {
                }

            }

            int h1 = Screen.PrimaryScreen.Bounds.Height;
            int cao1 = this.Height;

            int w = Screen.PrimaryScreen.Bounds.Width;
            int rong = this.Width;
            // On short screens both the form and the grids grow by the gap, and the grids give
            // back 100 more. With a 768 screen and a 700 form: Height += 68 and each grid += -32.
            // On taller screens only the grids change: with 1080 and 700 each grid grows by 260.
            if (h1 < 800)
            {
                Height += h1 - cao1;
                gr_lke.Height += h1 - cao1 - 100;
                gr_ctu_xn.Height += h1 - cao1 - 100;
            }
            else
            {
                gr_lke.Height += h1 - cao1 - 120;
                gr_ctu_xn.Height += h1 - cao1 - 120;
            }

            // Default two-row template table with codes "" and "1". Each unit branch below fills
            // the "ten" names and may add rows coded "2", "3" or "4". The unit code lists in these
            // branches do not overlap, so at most one branch binds dt1.
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("ma", typeof(string));
            dt1.Columns.Add("ten", typeof(string));
            dt1.Rows.Add();
            dt1.Rows[0]["ma"] = "";
            dt1.Rows.Add();
            dt1.Rows[1]["ma"] = "1";

            if (nsd.ma_dvi == "630")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt1.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt1.Rows[1]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = dt1;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "210")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt1.Rows[0]["ten"] = "Bảng kê HCM";
                dt1.Rows[1]["ten"] = "Bảng kê tỉnh";
                dt1.Rows.Add();
                dt1.Rows[2]["ma"] = "2";
                dt1.Rows[2]["ten"] = "Bảng kê Bill Đ.tác";
                dr_mau.DataSource = dt1;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;

            }

            if (nsd.ma_dvi == "500")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt1.Rows.Add();
                dt1.Rows[2]["ma"] = "2";
                dt1.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt1.Rows[1]["ten"] = "Bảng kê EMS";
                dt1.Rows[2]["ten"] = "Bảng kê MP";
                dt1.Rows.Add();
                dt1.Rows[3]["ma"] = "3";
                dt1.Rows[3]["ten"] = "Bảng kê 247";
                dt1.Rows.Add();
                dt1.Rows[4]["ma"] = "4";
                dt1.Rows[4]["ten"] = "Bảng kê AZ";
                dr_mau.DataSource = dt1;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "740")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt1.Rows[0]["ten"] = "Bảng kê ";
                dt1.Rows[1]["ten"] = "Bảng kê 247";
                dt1.Rows.Add();
                dt1.Rows[2]["ten"] = "Bảng kê HCM ";
                dt1.Rows[2]["ma"] = "2";
                dr_mau.DataSource = dt1;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "741" || nsd.ma_dvi == "460" || nsd.ma_dvi == "743" || nsd.ma_dvi == "745" || nsd.ma_dvi == "746")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt1.Rows[0]["ten"] = "Bảng kê ";
                dt1.Rows[1]["ten"] = "Bảng kê 247";
                dr_mau.DataSource = dt1;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "300")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt1.Rows[0]["ten"] = "Bảng kê ";
                dt1.Rows[1]["ten"] = "Bảng kê 247";
                dt1.Rows.Add();
                dt1.Rows[2]["ma"] = "2";
                dt1.Rows[2]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = dt1;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt1.Rows[0]["ten"] = "Bảng kê ngang";
                dt1.Rows[1]["ten"] = "Bảng kê đứng";
                dr_mau.DataSource = dt1;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "170")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt1.Rows[0]["ten"] = "Bảng kê chung";
                dt1.Rows[1]["ten"] = "Bảng kê EMS";
                dt1.Rows.Add();
                dt1.Rows[2]["ma"] = "2";
                dt1.Rows[2]["ten"] = "Bảng kê HCM";
                dt1.Rows.Add();
                dt1.Rows[3]["ma"] = "3";
                dt1.Rows[3]["ten"] = "Bảng kê EMS HNI";
                dr_mau.DataSource = dt1;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "710")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt1.Rows[0]["ten"] = "Bảng kê HNI";
                dt1.Rows[1]["ten"] = "Bảng kê Không gian";
                dt1.Rows.Add();
                dt1.Rows[2]["ma"] = "2";
                dt1.Rows[2]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = dt1;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "780")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt1.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt1.Rows[1]["ten"] = "Bảng kê RALDAVEX";
                dt1.Rows.Add();
                dt1.Rows[2]["ma"] = "2";
                dt1.Rows[2]["ten"] = "Bảng kê chia tuyến";
                dt1.Rows.Add();
                dt1.Rows[3]["ma"] = "3";
                dt1.Rows[3]["ten"] = "Bảng kê hải phòng";
                dr_mau.DataSource = dt1;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "840" || nsd.ma_dvi == "841" || nsd.ma_dvi == "842")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt1.Rows[0]["ten"] = "Bảng kê";
                dt1.Rows[1]["ten"] = "Bảng kê bill đối tác";
                dr_mau.DataSource = dt1;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            // Units 970 and 971 make the dropdown visible but leave lbl_mau as it was.
            if (nsd.ma_dvi == "970")
            {
                dr_mau.Visible = true;
                dt1.Rows[0]["ten"] = "Bảng kê EMS";
                dt1.Rows[1]["ten"] = "Bảng kê Raldavex";
                dr_mau.DataSource = dt1;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "971")
            {
                dr_mau.Visible = true;
                dt1.Rows[0]["ten"] = "Bảng kê EMS";
                dt1.Rows[1]["ten"] = "Bảng kê chung";
                dr_mau.DataSource = dt1;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            // At this point b_kieu_cty can be "740" only from the kieu_740 setting, because the
            // unit list that also sets it runs later in this method.
            if (nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "360" || nsd.ma_dvi == "530" || nsd.ma_dvi == "148" || nsd.ma_dvi == "142" || nsd.ma_dvi == "141" || nsd.ma_dvi == "400" ||
                nsd.ma_dvi == "401" || nsd.ma_dvi == "402" || nsd.ma_dvi == "150" || nsd.ma_dvi == "340" || nsd.ma_dvi == "220" || nsd.ma_dvi == "660" || nsd.ma_dvi == "640" || nsd.ma_dvi == "351" || nsd.ma_dvi == "350" || nsd.ma_dvi == "641" || nsd.ma_dvi == "642" || nsd.ma_dvi == "643" || nsd.ma_dvi == "330" || nsd.ma_dvi == "650" || nsd.ma_dvi == "651" || nsd.ma_dvi == "130" || b_kieu_cty == "740")
            {
                chk_tn.Visible = true;
                // Works on a copy so the row and column removals below do not touch the shared
                // se.b_dt_ma_kh.
                DataTable dt_kh = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref dt_kh, "loai", "2");
                bang.P_BO_HANG(ref dt_kh, "loai", "3");
                bang.P_BO_COT(ref dt_kh, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng",
                                  "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "mat_khau",
                                  "di_dong", "dien_thoai", "email", "bhoat_dong");

                DataTable dt_kht = dt_kh.Copy();
                // Units 850 and 851 are not in the list above, so this runs for them only when the
                // kieu_740 setting made b_kieu_cty "740". Each code then becomes code and name,
                // for example "K01" and "ABC" give "K01--ABC".
                if(nsd.ma_dvi=="850" || nsd.ma_dvi == "851")
                {
                    for(int i=0; i < dt_kht.Rows.Count; i++)
                    {
                        dt_kht.Rows[i]["ma"] = dt_kht.Rows[i]["ma"].ToString() + "--" + dt_kht.Rows[i]["ten"].ToString();    
                    }
                }
                // Both dropdowns are bound to the same table, so a change made through one shows
                // in the other.
                dr_kh.DataSource = dt_kht;
                dr_kh_tim.DataSource = dt_kht;

                // Unit 130 uses dr_kh_tim, with its second column widened, as the ma_kh cell
                // editor; every other unit uses dr_kh.
                if (nsd.ma_dvi == "130")
                {
                    bang.P_BO_COT(ref dt_kh, "nhom", "phong", "kt_truong", "an_cuoc");
                    dr_kh_tim.DisplayLayout.Bands[0].Columns[1].Width = 500;
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh_tim;
                }
                else
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh;
                }
                DataTable dt_den = dbsql.Fdt_LK_RD("CPN_NUOC_LKE_KTHAC_DI");
                dr_den.DataSource = dt_den;
                // Reads the screen rectangles of first-row cells to line up the checkboxes. If any
                // read fails, the catch skips the rest of this block, CT_MOI included.
                try
                {
                    RowsCollection dr = gr_lke.Rows;
                    Rectangle rec_kluong = dr[0].Cells["kluong"].GetUIElement().Rect;
                    kluong_phat.Left = rec_kluong.Left;

                    Rectangle rec_tinh = dr[0].Cells["tinh"].GetUIElement().Rect;
                    tinh.Left = rec_tinh.Left;

                    Rectangle rec_huyen = dr[0].Cells["huyen"].GetUIElement().Rect;
                    huyen.Left = rec_huyen.Left;

                    Rectangle rec_cod = dr[0].Cells["cod"].GetUIElement().Rect;
                    cod.Left = rec_cod.Left;

                    Rectangle rec_cuoc_phat = dr[0].Cells["cuoc_phat"].GetUIElement().Rect;
                    cuoc_phat.Left = rec_cuoc_phat.Left;

                    Rectangle rec_dv_bs = dr[0].Cells["dv_bs"].GetUIElement().Rect;
                    dv_bs.Left = rec_dv_bs.Left;

                    Rectangle rec_cuoc_bs = dr[0].Cells["cuoc_bs"].GetUIElement().Rect;
                    cuoc_bs.Left = rec_cuoc_bs.Left;

                    Rectangle rec_ghi_chu = dr[0].Cells["ghi_chu"].GetUIElement().Rect;
                    ghi_chu.Left = rec_ghi_chu.Left;
                    // Reached only when all the checkbox positions were set without an exception.
                    CT_MOI();
                }
                catch
                {
                }

            }
            // Builds a single text of every row in se.b_dt_sp; rows ("A","X") and ("B","Y") give
            // "A-X; B-Y; ".
            DataTable dtds = se.b_dt_sp.Copy();
            ten_huyen.Text = "";
            for (int k = 0; k < dtds.Rows.Count; k++)
            {
                ten_huyen.Text = ten_huyen.Text + dtds.Rows[k]["ma"].ToString() + "-" + dtds.Rows[k]["ten"].ToString() + "; ";
            }

            bool laknoi = true;
            // The knoi dropdown and the phi_kn field, with their labels, are shown for every unit,
            // and the list comes from BP_MA_KNOI.
            lbl_knoi.Visible = true;
            knoi.Visible = true;
            lbl_phi_kn.Visible = true;
            phi_kn.Visible = true;
            DataTable dt_knoi = dbsql.Fdt_LKE("BP_MA_KNOI");
            knoi.DataSource = dt_knoi;
            knoi.DisplayMember = "ten";
            knoi.ValueMember = "ma";

            // Runs after the customer block, so setting "740" here does not change that block
            // during this load. It does affect anything that reads b_kieu_cty later. Some codes
            // appear in the list twice.
            if (nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "570" ||
                nsd.ma_dvi == "571" || nsd.ma_dvi == "740" || nsd.ma_dvi == "743" || nsd.ma_dvi == "741" ||
                nsd.ma_dvi == "730" || nsd.ma_dvi == "731" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" ||
                nsd.ma_dvi == "172" || nsd.ma_dvi == "260" ||
                nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "360" || nsd.ma_dvi == "420" ||
                nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" ||
                nsd.ma_dvi == "402" || nsd.ma_dvi == "310" || nsd.ma_dvi == "330" || nsd.ma_dvi == "280" ||
                nsd.ma_dvi == "150" || nsd.ma_dvi == "340" || nsd.ma_dvi == "460" || nsd.ma_dvi == "220" ||
                     nsd.ma_dvi == "660" || nsd.ma_dvi == "200" || nsd.ma_dvi == "210" || nsd.ma_dvi == "900" ||
                     nsd.ma_dvi == "910" || nsd.ma_dvi == "920" || nsd.ma_dvi == "890" || nsd.ma_dvi == "610" ||
                     nsd.ma_dvi == "510" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "190" ||
                     nsd.ma_dvi == "930" || nsd.ma_dvi == "130" || nsd.ma_dvi == "950" || nsd.ma_dvi == "490" ||
                     nsd.ma_dvi == "640" || nsd.ma_dvi == "641" || nsd.ma_dvi == "642" || nsd.ma_dvi == "643" ||
                     nsd.ma_dvi == "650" || nsd.ma_dvi == "651" || nsd.ma_dvi == "520" || nsd.ma_dvi == "160" ||
                     nsd.ma_dvi == "170" || nsd.ma_dvi == "120" || nsd.ma_dvi == "710" || nsd.ma_dvi == "550" ||
                     nsd.ma_dvi == "415" || b_kieu_cty == "740"
                )
            {
                b_kieu_cty = "740";
            }
            // Title list for "bke_dtac". With more than one row, dr_mau is made visible and its
            // items are replaced by keys "0", "1", ... holding the titles, overriding any unit
            // template list built above. With zero or one row the earlier list stays.
            object[] dt = { "bke_dtac" };
            DataTable dtt = new DataTable();

            dtt = dbsql.Fdt_LKE(dt, "CPN_LOAI_TIEU_DE");
            if (dtt.Rows.Count > 1)
            {
                dr_mau.Visible = true;
                this.dr_mau.Items.Clear();
                for (int i = 0; i < dtt.Rows.Count; i++)
                {
                    this.dr_mau.Items.Add(i.ToString(), dtt.Rows[i]["ten"].ToString());
                }
                this.dr_mau.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Ticks refresh the clock only while b_so_id_ctu is "0". Once it changes, gio keeps its
        /// last time, and the empty catch ignores any error in the update.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            se.se_nsd nsd = se.Fse_KTRA();

            try
            {
                if (b_so_id_ctu == "0")
                {
                    gio.Text = DateTime.Now.ToString("HH:mm:ss");
                }
            }

            catch
            {

            }
        }
    }
}
