/*
 * Sets up and drives a form for outgoing delivery manifests. On load it fills the date and time
 * fields, binds a partner list filtered by route type, and builds a template list whose entries
 * depend on the session's unit code. For some units it also attaches a customer editor to the item
 * grid and lines up column-lock checkboxes with the grid's rendered cells. The field b_so_id_ctu
 * is shared state: while it holds "0" the timer keeps the time field live, and P_LKE sets it back
 * to "0" each time it reloads a partner's pending items. Most failures are swallowed, so the
 * affected control keeps its previous contents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
    public partial class bke_di_660 : fnhap
    {
        /// <summary>
        /// Item grid. Its band 0 columns are looked up by the column-lock checkbox names in
        /// chon_cot and in the positioning code, and by "ma_kh" for the customer editor.
        /// </summary>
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
        private UltraLabel ultraLabel6;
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
        private System.Windows.Forms.Timer timer1;
        private TextBox txtma_bke;
        private UltraLabel ultraLabel9;
        private System.ComponentModel.IContainer components = null;

        public bool b_enter = true;
        /// <summary>
        /// Becomes "740" when FQL_KTRA("kieu_740") returns "C", or when the unit code is in the
        /// final list in Load. Otherwise it stays empty.
        /// </summary>
        public string b_kieu_cty = "";
        /// <summary>
        /// "0" means no document is loaded. timer1_Tick updates the time field only while this
        /// holds "0", so any other value freezes the clock.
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
        /// Unfiltered partner table, loaded once in Load. P_TUYEN_PHAT always works on a copy, so
        /// later calls can apply a different route type to the full set.
        /// </summary>
        public DataTable b_dt_bcuoc = new DataTable();
        /// <summary>
        /// Builds only the controls. All data loading waits for the Load handler.
        /// </summary>
        public bke_di_660()
        {
            InitializeComponent();
        }

        private void bke_di_660_Load(object sender, EventArgs e)
        { 
            // The session is read once, and its ma_dvi decides every unit-specific choice below.
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            form.P_KTHUOC(this, 1366.0f, 768.0f);

            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");

            gio.Text = DateTime.Now.ToString("HH:mm:ss");

            // AddDays rolls over month and year boundaries, so 31/12 gives 01/01 of the next year.
            ngay_dk_den.Text = DateTime.Now.AddDays(1).ToString("dd/MM/yyyy");
            // Must run before the column-lock block, which tests b_kieu_cty, so units flagged
            // through this setting also get that block.
            if (lenh.FQL_KTRA("kieu_740") == "C")
            {
                b_kieu_cty = "740";
            }
            // P_TUYEN_PHAT reads this index, and index 0 applies no filtering, so the first
            // partner list is complete.
            loai_tp.SelectedIndex = 0;
            // Must be loaded before P_TUYEN_PHAT, which copies this table.
            b_dt_bcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");

            P_TUYEN_PHAT();
            P_LKE_XN();

            // The title defaults to the selected partner's upper-cased name. If no row is
            // selected, SelectedRow is null, the exception is swallowed, and the title stays
            // blank.
            if (ten_ctu.Text.Trim() == "")
            {
                try { ten_ctu.Text = this.ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper(); } catch { }                    
            }

            // Template table with two base rows whose values are "" and "1". Each unit block below
            // fills in the names and may append rows numbered "2", "3" and so on, so row index
            // matches the value except for row 0.
            DataTable dt_mau = new DataTable();
            dt_mau.Columns.Add("ma", typeof(System.String));
            dt_mau.Columns.Add("ten", typeof(System.String));

            dt_mau.Rows.Add();
            dt_mau.Rows[0]["ma"] = "";

            dt_mau.Rows.Add();
            dt_mau.Rows[1]["ma"] = "1";

            // The unit codes tested in these template blocks do not overlap, so at most one block
            // runs. For a unit in none of them, dr_mau is never bound here.
            if (se.ma_dvi == "630")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt_mau.Rows[1]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (se.ma_dvi == "210")
            {
                //Hồ chí minh
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê HCM";
                dt_mau.Rows[1]["ten"] = "Bảng kê tỉnh";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê Bill Đ.tác";
                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (se.ma_dvi == "500")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                // For this unit the values are "", "1", "2", "3" and "4", giving five templates.
                // SelectedIndex 0 picks the first, whose value is "".
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt_mau.Rows[1]["ten"] = "Bảng kê EMS";
                dt_mau.Rows[2]["ten"] = "Bảng kê MP";
                dt_mau.Rows.Add();
                dt_mau.Rows[3]["ma"] = "3";
                dt_mau.Rows[3]["ten"] = "Bảng kê 247";
                dt_mau.Rows.Add();
                dt_mau.Rows[4]["ma"] = "4";
                dt_mau.Rows[4]["ten"] = "Bảng kê AZ";

                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (se.ma_dvi == "740")
            {
                //Bưu cục 247
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê ";
                dt_mau.Rows[1]["ten"] = "Bảng kê 247";
                dt_mau.Rows.Add();
                // The name is set before the value here, which makes no difference because both go
                // into the same new row before binding.
                dt_mau.Rows[2]["ten"] = "Bảng kê HCM ";
                dt_mau.Rows[2]["ma"] = "2";
                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (se.ma_dvi == "741" || se.ma_dvi == "460" || se.ma_dvi == "743" || se.ma_dvi == "745" || se.ma_dvi == "746")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê ";
                dt_mau.Rows[1]["ten"] = "Bảng kê 247";
                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (se.ma_dvi == "300")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê ";
                dt_mau.Rows[1]["ten"] = "Bảng kê 247";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (se.ma_dvi == "680" || se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683"
                  || se.ma_dvi == "684" || se.ma_dvi == "685")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê ngang";
                dt_mau.Rows[1]["ten"] = "Bảng kê đứng";
                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (se.ma_dvi == "170")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê chung";
                dt_mau.Rows[1]["ten"] = "Bảng kê EMS";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê HCM";
                dt_mau.Rows.Add();
                dt_mau.Rows[3]["ma"] = "3";
                dt_mau.Rows[3]["ten"] = "Bảng kê EMS HNI";
                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (se.ma_dvi == "710")
            {
                //Hà nội
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê HNI";
                dt_mau.Rows[1]["ten"] = "Bảng kê Không gian";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (se.ma_dvi == "780")
            {
                //Hải phòng
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt_mau.Rows[1]["ten"] = "Bảng kê RALDAVEX";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê chia tuyến";
                dt_mau.Rows.Add();
                dt_mau.Rows[3]["ma"] = "3";
                dt_mau.Rows[3]["ten"] = "Bảng kê hải phòng";
                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (se.ma_dvi == "840" || se.ma_dvi == "841" || se.ma_dvi == "842")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê bill đối tác";
                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (se.ma_dvi == "970")
            {
                dr_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê EMS";
                dt_mau.Rows[1]["ten"] = "Bảng kê Raldavex";
                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (se.ma_dvi == "971")
            {
                dr_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê EMS";
                dt_mau.Rows[1]["ten"] = "Bảng kê chung";
                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            
            // Customer editor and column-lock setup. It runs for the listed units or when
            // b_kieu_cty was already set to "740" above.
            if (se.ma_dvi == "530" || se.ma_dvi == "531" || se.ma_dvi == "532" || se.ma_dvi == "350" || se.ma_dvi == "351" || se.ma_dvi == "360" || se.ma_dvi == "148"
                || se.ma_dvi == "142" || se.ma_dvi == "141" || se.ma_dvi == "400" || se.ma_dvi == "401" || se.ma_dvi == "402" || se.ma_dvi == "150"
                || se.ma_dvi == "340" || se.ma_dvi == "220" || se.ma_dvi == "660" || se.ma_dvi == "640" || se.ma_dvi == "641" || se.ma_dvi == "642"
                || se.ma_dvi == "643" || se.ma_dvi == "330" || se.ma_dvi == "650" || se.ma_dvi == "651" || b_kieu_cty == "740")
            {
                chk_tn.Visible = true;

                // Copy keeps the shared session table unchanged by the calls below.
                DataTable dt_nv = Cthuvien.se.b_dt_ma_kh.Copy();

                // Called once with loai "2" and once with loai "3" on the copy.
                bang.P_BO_HANG(ref dt_nv, "loai", "2");
                bang.P_BO_HANG(ref dt_nv, "loai", "3");

                // Called with a fixed list of column names for the copy.
                bang.P_BO_COT(ref dt_nv, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan"
                , "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "mat_khau"
                , "di_dong", "dien_thoai", "email", "bhoat_dong" });

                DataTable dtt = dt_nv.Copy();
                // Code and name are joined with "--" in the "ma" column, so ma "K01" and ten "ABC"
                // become "K01--ABC".
                if (se.ma_dvi == "850" || se.ma_dvi == "851")
                {
                    for (int i = 0; i < dtt.Rows.Count; i++)
                    {
                        dtt.Rows[i]["ma"] = dtt.Rows[i]["ma"].ToString() + "--" + dtt.Rows[i]["ten"].ToString();
                    }
                }
                dr_kh.DataSource = dtt;
                // The ma_kh column of band 0 uses dr_kh as its editor, so that column must exist
                // in the grid layout.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = this.dr_kh;

                DataTable dt_den = dbsql.Fdt_LK_RD("CPN_NUOC_LKE_KTHAC_DI");
                dr_den.DataSource = dt_den;
                //tinh toan vi tri o check
                try
                {
                    // Each checkbox's Left is set to the left edge of the matching cell in the
                    // first row, so the checkbox sits above its column. This throws if the grid
                    // has no rows or a cell has no UI element yet.
                    Rectangle rect_n = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                    kluong_phat.Left = rect_n.Left;

                    Rectangle rect_6 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                    tinh.Left = rect_6.Left;
                    Rectangle rect_7 = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                    huyen.Left = rect_7.Left;
                    Rectangle rect_8 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                    cod.Left = rect_8.Left;
                    Rectangle rect_9 = gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement().Rect;
                    cuoc_phat.Left = rect_9.Left;
                    Rectangle rect_10 = gr_lke.Rows[0].Cells["dv_bs"].GetUIElement().Rect;
                    dv_bs.Left = rect_10.Left;
                    Rectangle rect_11 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                    cuoc_bs.Left = rect_11.Left;
                    Rectangle rect_12 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                    ghi_chu.Left = rect_12.Left;
                    // CT_MOI is in the same try block, so it is skipped whenever any cell lookup
                    // above throws.
                    CT_MOI();
                }
                catch
                {

                }
            }

            // Builds a single "code-name; " string from the session table. Rows (01, A) and (02,
            // B) give "01-A; 02-B; ", including the trailing separator.
            DataTable dtkv = Cthuvien.se.b_dt_sp.Copy();
            ten_huyen.Text = "";
            for (int i = 0; i < dtkv.Rows.Count; i++)
            {
                ten_huyen.Text += dtkv.Rows[i]["ma"].ToString() + "-" + dtkv.Rows[i]["ten"].ToString() + "; ";
            }

            //hiển thị khai thác nối
            bool b_hien_knoi = true;
            // b_hien_knoi is fixed to true, so the connection picker and its fee field are always
            // shown.
            lbl_knoi.Visible = b_hien_knoi;
            knoi.Visible = b_hien_knoi;

            lbl_phi_kn.Visible = b_hien_knoi;
            phi_kn.Visible = b_hien_knoi;

            // The connection list binds its "ten" column for display and its "ma" column as the
            // value.
            DataTable dt_knoi = dbsql.Fdt_LKE("BP_MA_KNOI");
            knoi.DataSource = dt_knoi;
            knoi.DisplayMember = "ten";
            knoi.ValueMember = "ma";
            // Runs after the column-lock block, so setting "740" here affects only code that reads
            // b_kieu_cty later, not this Load.
            if (se.ma_dvi == "530" || se.ma_dvi == "531" || se.ma_dvi == "532" || se.ma_dvi == "570" || se.ma_dvi == "571"
                || se.ma_dvi == "740" || se.ma_dvi == "743" || se.ma_dvi == "741" || se.ma_dvi == "730" || se.ma_dvi == "731"
                || se.ma_dvi == "170" || se.ma_dvi == "171" || se.ma_dvi == "172" || se.ma_dvi == "260" || se.ma_dvi == "350"
                || se.ma_dvi == "351" || se.ma_dvi == "360" || se.ma_dvi == "420" || se.ma_dvi == "440" || se.ma_dvi == "460"
                || se.ma_dvi == "400" || se.ma_dvi == "401" || se.ma_dvi == "402" || se.ma_dvi == "310" || se.ma_dvi == "330"
                || se.ma_dvi == "280" || se.ma_dvi == "150" || se.ma_dvi == "340" || se.ma_dvi == "460" || se.ma_dvi == "220"
                || se.ma_dvi == "660"
                || se.ma_dvi == "200" || se.ma_dvi == "210" || se.ma_dvi == "900" || se.ma_dvi == "910" || se.ma_dvi == "920"
                || se.ma_dvi == "890" || se.ma_dvi == "610" || se.ma_dvi == "510"
                || se.ma_dvi == "350" || se.ma_dvi == "351" || se.ma_dvi == "190" || se.ma_dvi == "930" || se.ma_dvi == "130"
                || se.ma_dvi == "950" || se.ma_dvi == "490" || se.ma_dvi == "640" || se.ma_dvi == "641" || se.ma_dvi == "642" || se.ma_dvi == "643"
                || se.ma_dvi == "650" || se.ma_dvi == "651" || se.ma_dvi == "520" || se.ma_dvi == "160" || se.ma_dvi == "170" || se.ma_dvi == "120"
                || se.ma_dvi == "710" || se.ma_dvi == "550" || se.ma_dvi == "415" || b_kieu_cty == "740")
            {
                b_kieu_cty = "740";
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            try
            {
                // The clock runs only while no document is loaded. Once b_so_id_ctu changes, the
                // last shown time stays.
                if (b_so_id_ctu == "0")
                {
                    gio.Text = DateTime.Now.ToString("HH:mm:ss");
                }
            }
            catch
            {

            }
        }

        private void P_TUYEN_PHAT()
        {
            int i_loai_tp = 0;
            try
            {
                // If reading the index throws, the value stays 0, meaning no filtering.
                i_loai_tp = loai_tp.SelectedIndex;
            }
            catch
            {

            }
            // Works on a copy so b_dt_bcuoc keeps every row for the next call.
            DataTable dt = b_dt_bcuoc.Copy();
            // Each index passes the two loai values other than index minus one. Index 2 passes "0"
            // and "2", leaving only the "1" value unlisted. Index 0 makes no call.
            if (i_loai_tp == 1)
            {
                bang.P_BO_HANG(ref dt, "loai", "1");
                bang.P_BO_HANG(ref dt, "loai", "2");
            }
            if (i_loai_tp == 2)
            {
                bang.P_BO_HANG(ref dt, "loai", "0");
                bang.P_BO_HANG(ref dt, "loai", "2");
            }
            if (i_loai_tp == 3)
            {
                bang.P_BO_HANG(ref dt, "loai", "0");
                bang.P_BO_HANG(ref dt, "loai", "1");
            }
            try
            {
                // Removing a column that is not present throws ArgumentException. It is swallowed,
                // so a table without "loai" binds as is.
                dt.Columns.Remove("loai");
            }
            catch
            {

            }
            // The partner dropdown binds "ten" for display and "ma" as its value. P_LKE reads that
            // value.
            ma_dtac.DataSource = dt;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
        }

        private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            // The checkbox's Name must match a band 0 column key. Unchecked makes that column
            // NoEdit and checked makes it AllowEdit, so unchecking "cod" locks the "cod" column.
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
        }

        private void P_LKE()
        {
            try
            {
                // Reset comes first, so even if the load below fails, the clock resumes and the
                // form counts as having no document loaded.
                b_so_id_ctu = "0";
                // With no partner selected, Value is null and ToString throws. The catch then
                // leaves the grid as it was.
                string b_ma_dt = ma_dtac.Value.ToString();
                int n = chuyen.CNG_SO(this.ngay_ht.Text);
                // The partner code and the converted date are passed to CPN_BP_TON in that order.
                DataTable dt = dbsql.Fdt_LKE(new object[] { b_ma_dt, n }, "CPN_BP_TON");
                // Pending items are copied into ultraDataSource1 before the grid is rebound to it.
                bang.bang_ultra(ref ultraDataSource1, dt, 0);
                gr_lke.DataSource = ultraDataSource1;
            }
            catch
            {

            }
        }

        private DataTable P_BILL_GOC(string b_so_id)
        {
            // Stays null when the query throws, so callers must check for null before using the
            // result.
            DataTable dt = null;
            try
            {
                // The single document id is the only argument to CPN_BEST_BP.
                dt = dbsql.Fdt_LKE(new object[] { b_so_id }, "CPN_BEST_BP");
            }
            catch
            {

            }
            return dt;
        }
    }
}
