/*
 * Sets up and runs a Windows Forms screen built on Infragistics grids. On load it fills in the
 * current date and time and loads b_dt_bcuoc with dbsql.Fdt_LKE. It then binds a filtered copy of
 * that table to ma_dtac through P_TUYEN_PHAT, and uses the ma_dvi value returned by se.Fse_KTRA to
 * choose the template list for dr_mau, the ma_kh editor for gr_lke and the b_kieu_cty flag. P_LKE
 * later reads the chosen ma_dtac value and the date in ngay_ht, fetches a table and binds it to
 * gr_lke through ultraDataSource1, resetting b_so_id_ctu to "0". timer1_Tick refreshes the time in
 * gio only while b_so_id_ctu is "0", so that field ties the listing to the clock. Most database
 * and layout steps sit in empty catch blocks, so a failure leaves the controls as they were
 * instead of raising an error.
 */
using System;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using System.Collections.Generic;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;
using Cthuvien;

namespace transporter.Forms.KT
{
    public partial class bke_di_660 : Cthuvien.fnhap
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
        private Cthuvien.so tui_so;
        private UltraGrid gr_ctu_xn;
        private UltraDataSource ultraDataSource3;
        private Cthuvien.ngay ngay_ht;
        private Cthuvien.nut btnchon;
        private Cthuvien.nut btn_bo;
        private System.Windows.Forms.TextBox so_hieu;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel7;
        private Cthuvien.nd ten_ctu;
        private UltraButton btn_ton;
        private System.Windows.Forms.CheckBox chk_lactuyen;
        private UltraLabel ultraLabel2;
        private Cthuvien.nd gio;
        private UltraLabel ultraLabel4;
        private Cthuvien.ma so_id_ctu;
        private UltraButton btn_excel;
        private Cthuvien.ngay ngay_dk_den;
        private UltraLabel ultraLabel6;
        private Cthuvien.DR_nhapE dr_mau;
        private UltraLabel lbl_mau;
        private System.Windows.Forms.CheckBox chk_tn;
        private UltraDropDown dr_den;
        private UltraDataSource ultraDataSource4;
        private UltraComboEditor dr_kh;
        private UltraButton btn_nh_excel;
        private Cthuvien.DR_nhapW ma_dtac;
        private Cthuvien.so kluong_bke;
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
        private Cthuvien.DR_nhapW dR_nhapW1;
        private UltraCheckEditor tong;
        private UltraComboEditor dr_dchi_ct;
        private System.Windows.Forms.ComboBox knoi;
        private UltraLabel lbl_knoi;
        private Cthuvien.so phi_kn;
        private UltraLabel lbl_phi_kn;
        private UltraCheckEditor chk_vat;
        private UltraButton ultraButton1;
        private UltraComboEditor ultraComboEditor1;
        private Cthuvien.DR_nhapE loai_tp;
        private UltraButton ultraButton2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox txtma_bke;
        private UltraLabel ultraLabel9;

        public bool b_enter = true;
        /// <summary>
        /// Becomes "740" either from the kieu_740 flag early in the Load handler or from the unit
        /// list at its end; code that reads it before that final list sees only the flag.
        /// </summary>
        public string b_kieu_cty = "";
        /// <summary>
        /// timer1_Tick keeps the clock in gio running only while this holds "0", and P_LKE resets
        /// it to "0" before each listing.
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
        /// Loaded once in the Load handler and kept whole; P_TUYEN_PHAT filters a copy of it, never
        /// this table.
        /// </summary>
        public DataTable b_dt_bcuoc = new DataTable();
        private System.ComponentModel.IContainer components = null;

        public bke_di_660()
        {
            InitializeComponent();
        }
        //Form Load
        private void bke_di_660_Load(object sender, EventArgs e)
        {
            // Every unit branch below keys on a.ma_dvi, so this value decides the dr_mau template
            // list, whether chk_tn and the ma_kh editor are set up, and whether b_kieu_cty becomes
            // "740".
            se.se_nsd a = se.Fse_KTRA();
            Cthuvien.form.P_KTHUOC(this, 1366, 768);
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm:ss");
            // The deadline field defaults to one day after today in the same dd/MM/yyyy format;
            // AddDays handles month and year rollover.
            ngay_dk_den.Text = DateTime.Now.AddDays(1).ToString("dd/MM/yyyy");
            // This is the only way b_kieu_cty can be "740" when the chk_tn block below is tested,
            // because the unit list that also sets it runs at the very end of this method.
            if (lenh.FQL_KTRA("kieu_740") == "C")
            {
                b_kieu_cty = "740";
            }
            // Must be set before P_TUYEN_PHAT, which reads this index; with index 0 that method
            // makes no P_BO_HANG calls and binds the full copy.
            loai_tp.SelectedIndex = 0;
            b_dt_bcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            P_TUYEN_PHAT();
            P_LKE_XN();
            // Runs after P_TUYEN_PHAT has bound ma_dtac, so a selected row can exist; when none is
            // selected the access throws and the empty catch leaves ten_ctu unchanged.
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
            // DR Mau Ke

            DataTable ds = new DataTable();
            ds.Columns.Add("ma", typeof(string));
            ds.Columns.Add("ten", typeof(string));
            ds.Rows.Add();
            ds.Rows[0]["ma"] = "";
            ds.Rows.Add();
            ds.Rows[1]["ma"] = "1";

            if (a.ma_dvi == "630")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                ds.Rows[0]["ten"] = "Bảng kê tuyến phát";
                ds.Rows[1]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = ds;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (a.ma_dvi == "210")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                ds.Rows[0]["ten"] = "Bảng kê HCM";
                ds.Rows[1]["ten"] = "Bảng kê tỉnh";
                ds.Rows.Add();
                ds.Rows[2]["ma"] = "2";
                ds.Rows[2]["ten"] = "Bảng kê Bill Đ.tác";

                dr_mau.DataSource = ds;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (a.ma_dvi == "500")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;

                ds.Rows.Add();
                ds.Rows[2]["ma"] = "2";

                ds.Rows[0]["ten"] = "Bảng kê tuyến phát";
                ds.Rows[1]["ten"] = "Bảng kê EMS";
                ds.Rows[2]["ten"] = "Bảng kê MP";
                ds.Rows.Add();
                ds.Rows[3]["ma"] = "3";
                ds.Rows[3]["ten"] = "Bảng kê 247";
                ds.Rows.Add();
                ds.Rows[4]["ma"] = "4";
                ds.Rows[4]["ten"] = "Bảng kê AZ";

                dr_mau.DataSource = ds;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (a.ma_dvi == "740")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                ds.Rows[0]["ten"] = "Bảng kê ";
                ds.Rows[1]["ten"] = "Bảng kê 247";
                ds.Rows.Add();
                ds.Rows[2]["ten"] = "Bảng kê HCM ";
                ds.Rows[2]["ma"] = "2";

                dr_mau.DataSource = ds;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (a.ma_dvi == "741" || a.ma_dvi == "460" || a.ma_dvi == "743" || a.ma_dvi == "745" || a.ma_dvi == "746")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                ds.Rows[0]["ten"] = "Bảng kê ";
                ds.Rows[1]["ten"] = "Bảng kê 247";

                dr_mau.DataSource = ds;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (a.ma_dvi == "300")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                ds.Rows[0]["ten"] = "Bảng kê ";
                ds.Rows[1]["ten"] = "Bảng kê 247";
                ds.Rows.Add();
                ds.Rows[2]["ma"] = "2";
                ds.Rows[2]["ten"] = "Bảng kê EMS";

                dr_mau.DataSource = ds;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (a.ma_dvi == "680" || a.ma_dvi == "681" || a.ma_dvi == "682" || a.ma_dvi == "683" || a.ma_dvi == "684" || a.ma_dvi == "685")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                ds.Rows[0]["ten"] = "Bảng kê ngang";
                ds.Rows[1]["ten"] = "Bảng kê đứng";

                dr_mau.DataSource = ds;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (a.ma_dvi == "170")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                ds.Rows[0]["ten"] = "Bảng kê chung";
                ds.Rows[1]["ten"] = "Bảng kê EMS";
                ds.Rows.Add();
                ds.Rows[2]["ma"] = "2";
                ds.Rows[2]["ten"] = "Bảng kê HCM";
                ds.Rows.Add();
                ds.Rows[3]["ma"] = "3";
                ds.Rows[3]["ten"] = "Bảng kê EMS HNI";

                dr_mau.DataSource = ds;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (a.ma_dvi == "710")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                ds.Rows[0]["ten"] = "Bảng kê HNI";
                ds.Rows[1]["ten"] = "Bảng kê Không gian";
                ds.Rows.Add();
                ds.Rows[2]["ma"] = "2";
                ds.Rows[2]["ten"] = "Bảng kê EMS";

                dr_mau.DataSource = ds;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (a.ma_dvi == "780")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                ds.Rows[0]["ten"] = "Bảng kê tuyến phát";
                ds.Rows[1]["ten"] = "Bảng kê RALDAVEX";
                ds.Rows.Add();
                ds.Rows[2]["ma"] = "2";
                ds.Rows[2]["ten"] = "Bảng kê chia tuyến";
                ds.Rows.Add();
                ds.Rows[3]["ma"] = "3";
                ds.Rows[3]["ten"] = "Bảng kê hải phòng";

                dr_mau.DataSource = ds;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (a.ma_dvi == "840" || a.ma_dvi == "841" || a.ma_dvi == "842")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                ds.Rows[0]["ten"] = "Bảng kê";
                ds.Rows[1]["ten"] = "Bảng kê bill đối tác";

                dr_mau.DataSource = ds;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (a.ma_dvi == "970")
            {
                dr_mau.Visible = true;
                ds.Rows[0]["ten"] = "Bảng kê EMS";
                ds.Rows[1]["ten"] = "Bảng kê Raldavex";

                dr_mau.DataSource = ds;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (a.ma_dvi == "971")
            {
                dr_mau.Visible = true;
                ds.Rows[0]["ten"] = "Bảng kê EMS";
                ds.Rows[1]["ten"] = "Bảng kê chung";

                dr_mau.DataSource = ds;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            // End DR Mau Ke

            if (a.ma_dvi == "530" || a.ma_dvi == "531" || a.ma_dvi == "532"
                    || a.ma_dvi == "350" || a.ma_dvi == "351"
                    || a.ma_dvi == "360" || a.ma_dvi == "148"
                    || a.ma_dvi == "142" || a.ma_dvi == "141"
                    || a.ma_dvi == "400" || a.ma_dvi == "401"
                    || a.ma_dvi == "402" || a.ma_dvi == "150"
                    || a.ma_dvi == "340" || a.ma_dvi == "220"
                    || a.ma_dvi == "660" || a.ma_dvi == "640"
                    || a.ma_dvi == "641" || a.ma_dvi == "642"
                    || a.ma_dvi == "643" || a.ma_dvi == "330"
                    || a.ma_dvi == "650" || a.ma_dvi == "651"
                    || b_kieu_cty == "740")
            {
                chk_tn.Visible = true;
                DataTable dt = new DataTable();
                // The P_BO_HANG calls with loai values 2 and 3 and the P_BO_COT call with the
                // listed column names all receive this copy, not se.b_dt_ma_kh itself.
                dt = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref dt, "loai", "2");
                bang.P_BO_HANG(ref dt, "loai", "3");
                bang.P_BO_COT(ref dt,
                    "ma_dvi", "dchi", "mst", "so_dt", "cmt",
                    "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong",
                    "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm",
                    "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc",
                    "ten_e", "ten_tat", "cong_no", "dchi_lh", "mat_khau", "di_dong",
                    "dien_thoai", "email", "bhoat_dong");

                DataTable dt1 = dt.Copy();

                // Units 850 and 851 are not in the outer list, so this branch runs only when the
                // kieu_740 flag let them in; each ma becomes ma, "--" and ten joined, so ma K1
                // with ten ABC becomes "K1--ABC".
                if (a.ma_dvi == "850" || a.ma_dvi == "851")
                {
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        dt1.Rows[i]["ma"] = dt1.Rows[i]["ma"].ToString() + "--" + dt1.Rows[i]["ten"].ToString();
                    }
                }

                dr_kh.DataSource = dt1;
                // The table bound to dr_kh becomes the editor of the ma_kh column in band 0 of
                // gr_lke, so the grid must already have that column when the form loads.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh;

                // Drop DE
                DataTable gd = dbsql.Fdt_LK_RD("CPN_NUOC_LKE_KTHAC_DI");
                // dr_den is bound here only for units that pass the check above; for other units
                // it keeps whatever source it had.
                dr_den.DataSource = gd;

                try
                {
                    // Each check editor is moved to the left edge of the matching gr_lke cell in
                    // the first row, so it sits over that column. If the grid has no rows or a
                    // cell has no UI element yet, the exception goes to the empty catch, and
                    // CT_MOI is skipped too, since it is called only after all eight moves
                    // succeed.
                    Rectangle rect = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                    kluong_phat.Left = rect.Left;

                    Rectangle rect2 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                    tinh.Left = rect2.Left;

                    Rectangle rect3 = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                    huyen.Left = rect3.Left;

                    Rectangle rect4 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                    cod.Left = rect4.Left;

                    Rectangle rect5 = gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement().Rect;
                    cuoc_phat.Left = rect5.Left;

                    Rectangle rect6 = gr_lke.Rows[0].Cells["dv_bs"].GetUIElement().Rect;
                    dv_bs.Left = rect6.Left;

                    Rectangle rect7 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                    cuoc_bs.Left = rect7.Left;

                    Rectangle rect8 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                    ghi_chu.Left = rect8.Left;

                    CT_MOI();
                }
                catch
                {

                }
            }
            // Builds one line of text from every row of se.b_dt_sp as ma, a dash and ten followed
            // by "; ", so rows 01/A and 02/B give "01-A; 02-B; "; an empty table leaves the label
            // with no text.
            DataTable dt_sp = se.b_dt_sp.Copy();
            ten_huyen.Text = "";
            for (int i = 0; i < dt_sp.Rows.Count; i++)
            {
                ten_huyen.Text = ten_huyen.Text + dt_sp.Rows[i]["ma"].ToString() + "-" + dt_sp.Rows[i]["ten"].ToString() + "; ";
            }

            // These four controls are shown and knoi is bound for every unit, unlike the
            // unit-specific parts above.
            lbl_knoi.Visible = true;
            knoi.Visible = true;
            lbl_phi_kn.Visible = true;
            phi_kn.Visible = true;
            DataTable dt_knoi = dbsql.Fdt_LKE("BP_MA_KNOI");
            knoi.DataSource = dt_knoi;
            knoi.DisplayMember = "ten";
            knoi.ValueMember = "ma";

            // Raises b_kieu_cty to "740" for the listed units. Because this runs last in Load, it
            // changes what later code reads but not the chk_tn block above, and a flag that is
            // already "740" stays unchanged.
            if (a.ma_dvi == "530" || a.ma_dvi == "531"
                   || a.ma_dvi == "532" || a.ma_dvi == "570"
                   || a.ma_dvi == "571" || a.ma_dvi == "740"
                   || a.ma_dvi == "743" || a.ma_dvi == "741"
                   || a.ma_dvi == "730" || a.ma_dvi == "731"
                   || a.ma_dvi == "170" || a.ma_dvi == "171" || a.ma_dvi == "172"
                   || a.ma_dvi == "260"
                   || a.ma_dvi == "350" || a.ma_dvi == "351"
                    || a.ma_dvi == "360"
                    || a.ma_dvi == "420" || a.ma_dvi == "440"
                    || a.ma_dvi == "460" || a.ma_dvi == "400"
                    || a.ma_dvi == "401" || a.ma_dvi == "402"
                    || a.ma_dvi == "310" || a.ma_dvi == "330"
                    || a.ma_dvi == "280" || a.ma_dvi == "150"
                         || a.ma_dvi == "340" || a.ma_dvi == "460"
                         || a.ma_dvi == "220" || a.ma_dvi == "660"
                         || a.ma_dvi == "200" || a.ma_dvi == "210"
                         || a.ma_dvi == "900" || a.ma_dvi == "910"
                         || a.ma_dvi == "920" || a.ma_dvi == "890"
                         || a.ma_dvi == "610" || a.ma_dvi == "510"
                         || a.ma_dvi == "350" || a.ma_dvi == "351"
                         || a.ma_dvi == "190" || a.ma_dvi == "930"
                         || a.ma_dvi == "130" || a.ma_dvi == "950"
                         || a.ma_dvi == "490" || a.ma_dvi == "640"
                         || a.ma_dvi == "641" || a.ma_dvi == "642"
                         || a.ma_dvi == "643"
                         || a.ma_dvi == "650" || a.ma_dvi == "651"
                         || a.ma_dvi == "520" || a.ma_dvi == "160"
                         || a.ma_dvi == "170"
                         || a.ma_dvi == "120"
                         || a.ma_dvi == "710" || a.ma_dvi == "550"
                         || a.ma_dvi == "415"
                         || b_kieu_cty == "740")
            {
                b_kieu_cty = "740";
            }

        }
        /// <summary>
        /// Each tick refreshes only gio and only while b_so_id_ctu is "0"; once another id is
        /// stored the shown time stays fixed until P_LKE resets it. The date in ngay_ht is never
        /// touched here.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            se.se_nsd alx = Cthuvien.se.Fse_KTRA();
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
        /// <summary>
        /// Binds ma_dtac to a copy of b_dt_bcuoc chosen by the loai_tp index. Index 1 passes loai
        /// values 1 and 2 to bang.P_BO_HANG, index 2 passes 0 and 2, index 3 passes 0 and 1, and
        /// index 0 or any other index makes no such call. If reading the index throws, lk stays 0.
        /// </summary>
        private void  P_TUYEN_PHAT()
        {
            int lk = 0;
            try
            {
                lk = loai_tp.SelectedIndex;
            }
            catch
            {

            }
            // Copying first keeps b_dt_bcuoc whole, so switching loai_tp and calling again starts
            // from the full table rather than from an already reduced one.
            DataTable dt = b_dt_bcuoc.Copy();
            if (lk == 1)
            {
                bang.P_BO_HANG(ref dt, "loai", "1");
                bang.P_BO_HANG(ref dt, "loai", "2");
            }
            if (lk == 2)
            {
                bang.P_BO_HANG(ref dt, "loai", "0");
                bang.P_BO_HANG(ref dt, "loai", "2");
            }
            if (lk == 3)
            {
                bang.P_BO_HANG(ref dt, "loai", "0");
                bang.P_BO_HANG(ref dt, "loai", "1");
            }
            try
            {
                // The loai column is dropped after it has been used for the P_BO_HANG calls; the
                // empty catch covers a table that has no such column.
                dt.Columns.Remove("loai");
            }
            catch
            {

            }
            ma_dtac.DataSource = dt;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
        }
        /// <summary>
        /// The check editor's Name is used as the column key, so the editor named cod controls the
        /// cod column in band 0: unchecked disables its cells and checked allows editing. Any
        /// editor passed here needs a column with the same key in gr.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.Disabled;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
            }
        }
        private void P_LKE()
        {
            try
            {
                // Set before anything that can fail, so even when the lookup below throws, the id
                // is back at "0" and timer1_Tick resumes updating gio.
                b_so_id_ctu = "0";
                // If ma_dtac has no value, ToString throws and the empty catch leaves gr_lke
                // showing its previous rows.
                String ma_bc = (ma_dtac.Value).ToString();
                // chuyen.CNG_SO turns the dd/MM/yyyy text into an int, which is passed with ma_bc
                // in the argument array of the CPN_BP_TON call.
                int b_ngay = chuyen.CNG_SO(ngay_ht.Text);

                DataTable dt = dbsql.Fdt_LKE(new object[] { ma_bc, b_ngay }, "CPN_BP_TON");
                // The fetched rows go through bang.bang_ultra into ultraDataSource1, and gr_lke is
                // then pointed at that source rather than at the DataTable itself.
                bang.bang_ultra(ref ultraDataSource1, dt, 0);
                gr_lke.DataSource = ultraDataSource1;

            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the table from the CPN_BEST_BP call for b_so_id, or null when that call throws,
        /// so any caller must check for null before reading rows.
        /// </summary>
        private DataTable P_BILL_GOC(string b_so_id)
        {
            DataTable dt_bill_goc = null;
            try
            {
                dt_bill_goc = dbsql.Fdt_LKE(new object[] { b_so_id }, "CPN_BEST_BP");
            }
            catch
            {

            }

            return dt_bill_goc;
        }

    }
}
