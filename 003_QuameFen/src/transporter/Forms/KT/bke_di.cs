/*
 * Sets up a form for preparing outgoing manifests and keeps its time field current. On load it
 * fills the date and time fields, picks the template list by the signed-in unit's code, and for
 * some units binds customer and destination lookups to the listing grid. It then moves the column
 * check boxes over the grid's first-row cells and loads the connection list. A single string,
 * b_kieu_cty, is first set from a setting and later widened by a unit list, so code before and
 * after that point sees different values. The timer handler reads b_so_id_ctu to decide whether
 * the clock still runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.Misc;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace transporter.Forms.KT
{
    public partial class bke_di : Cthuvien.fnhap
    {
        private UltraDataSource ultraDataSource1;
        private UltraDataSource ultraDataSource2;
        private UltraLabel ultraLabel1;
        private UltraLabel lbl_ct;
        private UltraLabel ultraLabel5;
        private Cthuvien.so tui_so;
        private UltraDataSource ultraDataSource3;
        private Cthuvien.ngay ngay_ht;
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
        private Cthuvien.ngay ngay_dk_den;
        private UltraLabel ultraLabel6;
        private System.Windows.Forms.CheckBox chk_tn;
        private UltraDropDown dr_den;
        private UltraDataSource ultraDataSource4;
        private UltraComboEditor dr_kh;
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
        private UltraComboEditor ultraComboEditor1;
        private Cthuvien.DR_nhapE loai_tp;
        private System.Windows.Forms.Timer timer1;
        private Cthuvien.nut btnchon;
        private Cthuvien.nut btn_bo;
        private UltraButton ultraButton1;
        private UltraButton btn_nh_excel;
        private Cthuvien.DR_nhapE dr_mau;
        private UltraLabel lbl_mau;
        private UltraButton btn_excel;
        private UltraButton btn_moi;
        private UltraButton btn_xn;
        private UltraButton ultraButton2;
        private UltraButton ultraButton3;
        private System.Windows.Forms.Panel panel1;
        private UltraGrid gr_ctu;
        private UltraGrid gr_ctu_xn;
        private UltraGrid gr_lke;
        private Cthuvien.DR_nhapW dr_kh_tim;
        private System.ComponentModel.IContainer components = null;

        public bke_di()
        {
            InitializeComponent();
        }
        public bool b_enter = true;
        /// <summary>
        /// Set to "740" either by the "kieu_740" setting or by the unit list near the end of the
        /// load handler; the customer block in between only sees the setting's value.
        /// </summary>
        public string b_kieu_cty = "";
        /// <summary>
        /// Stays "0" until something assigns another id, and timer1_Tick only refreshes the time
        /// field while it still holds "0".
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        public string b_so_hieu_enter = "0";
        public string b_loi_excel = "0";
        public int b_so_cot = 17;
        public string b_bstt = "K";
        public string b_ma_kh_spx = "";
        public int b_act_dong = -1;
        public System.Data.DataTable b_dt_excel = new System.Data.DataTable();
        /// <summary>
        /// Filled once during load from "BP_MA_BCUOC_DT" and kept for the life of the form.
        /// </summary>
        public System.Data.DataTable b_dt_bcuoc = new System.Data.DataTable();
        private void nhan_bke_Load(object sender, EventArgs e)
        {
            // These first readings are not used; both values are read again before the resize
            // below.
            int screenHeight = Screen.PrimaryScreen.Bounds.Height;
            int formHeight = this.Height;
            Cthuvien.se.se_nsd ltsd = Cthuvien.se.Fse_KTRA();
            Cthuvien.form.P_KTHUOC(this, 1366, 768);
            // The entry date is today and the expected arrival date is the next day, both as
            // dd/MM/yyyy; for example 31/12 gives 01/01 of the next year, because AddDays rolls
            // over the month and year.
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm:ss");
            ngay_dk_den.Text = DateTime.Now.AddDays(1).ToString("dd/MM/yyyy");
            // Only the exact value "C" sets the flag; any other value leaves b_kieu_cty empty at
            // this point.
            if (Cthuvien.lenh.FQL_KTRA("kieu_740") == "C")
            {
                b_kieu_cty = "740";
            }
            loai_tp.SelectedIndex = 0;
            b_dt_bcuoc = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            P_TUYEN_PHAT();
            P_LKE_XN();
            // Falls back to the partner dropdown's selected name in upper case; if no row is
            // selected, SelectedRow is null, the exception is swallowed and the field stays blank.
            if (ten_ctu.Text.Trim() == "")
            {
                try { ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper(); } catch { }
            }
            // Read again here, after the earlier calls, so that the difference uses the form's
            // size at this point.
            screenHeight = Screen.PrimaryScreen.Bounds.Height;
            formHeight = this.Height;
            int screenWidth = Screen.PrimaryScreen.Bounds.Width;
            int formWidth = this.Width;
            // On short screens the form becomes exactly screen height (Height plus screen minus
            // form) and both grids change by that difference less 100; for example screen 768 and
            // form 700 gives a form of 768 and grids 32 pixels shorter. Otherwise only the grids
            // change, by the difference less 120: screen 1080 and form 768 adds 192.
            if (screenHeight < 800)
            {
                this.Height = this.Height + (screenHeight - formHeight);
                this.gr_lke.Height += screenHeight - formHeight - 100;
                this.gr_ctu_xn.Height += screenHeight - formHeight - 100;
            }
            else
            {
                this.gr_lke.Height += screenHeight - formHeight - 120;
                this.gr_ctu_xn.Height += screenHeight - formHeight - 120;
            }
            // One template table is shared by the unit blocks below: row 0 has value "" and row 1
            // has value "1", and blocks needing more call Rows.Add before they write row 2, 3 or
            // 4, since indexing a missing row throws.
            System.Data.DataTable tam = new System.Data.DataTable();
            tam.Columns.Add("ma", typeof(string));
            tam.Columns.Add("ten", typeof(string));
            tam.Rows.Add();
            tam.Rows[0]["ma"] = "";
            tam.Rows.Add();
            tam.Rows[1]["ma"] = "1";
            // The blocks are separate ifs on the same unit code, so at most one of them fills the
            // template list; if none matches, the table is never bound and dr_mau keeps its
            // previous state.
            if (ltsd.ma_dvi == "630")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                tam.Rows[0]["ten"] = "Bảng kê tuyến phát";
                tam.Rows[1]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = tam;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }

            if (ltsd.ma_dvi == "210")
            {// Bảng kê HCM
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                tam.Rows[0]["ten"] = "Bảng kê HCM";
                tam.Rows[1]["ten"] = "Bảng kê tỉnh";
                tam.Rows.Add();
                tam.Rows[2]["ma"] = "2";
                tam.Rows[2]["ten"] = "Bảng kê Bill Đ.tác";
                dr_mau.DataSource = tam;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (ltsd.ma_dvi == "500")
            {// Bảng kê BINH DINH
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                tam.Rows.Add();
                tam.Rows[2]["ma"] = "2";
                tam.Rows[0]["ten"] = "Bảng kê tuyến phát";
                tam.Rows[1]["ten"] = "Bảng kê EMS";
                tam.Rows[2]["ten"] = "Bảng kê MP";

                tam.Rows.Add();
                tam.Rows[3]["ma"] = "3";
                tam.Rows[3]["ten"] = "Bảng kê 247";

                tam.Rows.Add();
                tam.Rows[4]["ma"] = "4";
                tam.Rows[4]["ten"] = "Bảng kê AZ";
                dr_mau.DataSource = tam;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (ltsd.ma_dvi == "740")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                tam.Rows[0]["ten"] = "Bảng kê ";
                tam.Rows[1]["ten"] = "Bảng kê 247";
                tam.Rows.Add();
                tam.Rows[2]["ten"] = "Bảng kê HCM ";
                tam.Rows[2]["ma"] = "2";
                dr_mau.DataSource = tam;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (ltsd.ma_dvi == "741" || ltsd.ma_dvi == "460" || ltsd.ma_dvi == "460" || ltsd.ma_dvi == "743"
                || ltsd.ma_dvi == "745" || ltsd.ma_dvi == "746")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                tam.Rows[0]["ten"] = "Bảng kê ";
                tam.Rows[1]["ten"] = "Bảng kê 247";
                dr_mau.DataSource = tam;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (ltsd.ma_dvi == "300")
            {//BKe BA TRI
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                tam.Rows[0]["ten"] = "Bảng kê ";
                tam.Rows[1]["ten"] = "Bảng kê 247";
                tam.Rows.Add();
                tam.Rows[2]["ma"] = "2";
                tam.Rows[2]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = tam;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (ltsd.ma_dvi == "680" || ltsd.ma_dvi == "681" || ltsd.ma_dvi == "682"
                || ltsd.ma_dvi == "683" || ltsd.ma_dvi == "684" || ltsd.ma_dvi == "685")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                tam.Rows[0]["ten"] = "Bảng kê ngang";
                tam.Rows[1]["ten"] = "Bảng kê đứng";
                dr_mau.DataSource = tam;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (ltsd.ma_dvi == "170")
            {// Bảng kê chung
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                tam.Rows[0]["ten"] = "Bảng kê chung";
                tam.Rows[1]["ten"] = "Bảng kê EMS";
                tam.Rows.Add();
                tam.Rows[2]["ma"] = "2";
                tam.Rows[2]["ten"] = "Bảng kê HCM";
                tam.Rows.Add();
                tam.Rows[3]["ma"] = "3";
                tam.Rows[3]["ten"] = "Bảng kê EMS HNI";
                dr_mau.DataSource = tam;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (ltsd.ma_dvi == "710")
            {// Bảng kê HNI
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                tam.Rows[0]["ten"] = "Bảng kê HNI";
                tam.Rows[1]["ten"] = "Bảng kê Không gian";
                tam.Rows.Add();
                tam.Rows[2]["ma"] = "2";
                tam.Rows[2]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = tam;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (ltsd.ma_dvi == "780")
            {// PT
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                tam.Rows[0]["ten"] = "Bảng kê tuyến phát";
                tam.Rows[1]["ten"] = "Bảng kê RALDAVEX";
                tam.Rows.Add();
                tam.Rows[2]["ma"] = "2";
                tam.Rows[2]["ten"] = "Bảng kê chia tuyến";
                tam.Rows.Add();
                tam.Rows[3]["ma"] = "3";
                tam.Rows[3]["ten"] = "Bảng kê hải phòng";
                dr_mau.DataSource = tam;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (ltsd.ma_dvi == "840" || ltsd.ma_dvi == "841" || ltsd.ma_dvi == "842")
            {// BK thương mại + BK đối tác
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                tam.Rows[0]["ten"] = "Bảng kê";
                tam.Rows[1]["ten"] = "Bảng kê bill đối tác";
                dr_mau.DataSource = tam;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            // Unlike most blocks above, this one and the next make dr_mau visible without changing
            // lbl_mau.
            if (ltsd.ma_dvi == "970")
            {// RALDAVEX
                dr_mau.Visible = true;
                tam.Rows[0]["ten"] = "Bảng kê EMS";
                tam.Rows[1]["ten"] = "Bảng kê Raldavex";
                dr_mau.DataSource = tam;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (ltsd.ma_dvi == "971")
            {
                dr_mau.Visible = true;
                tam.Rows[0]["ten"] = "Bảng kê EMS";
                tam.Rows[1]["ten"] = "Bảng kê chung";
                dr_mau.DataSource = tam;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            // Runs for the listed units, or when the "kieu_740" setting was on; the wider unit
            // list that also sets "740" comes later, so it does not open this block.
            if (ltsd.ma_dvi == "530" || ltsd.ma_dvi == "531" || ltsd.ma_dvi == "532"
                || ltsd.ma_dvi == "350" || ltsd.ma_dvi == "351" || ltsd.ma_dvi == "360"
                || ltsd.ma_dvi == "148" || ltsd.ma_dvi == "142" || ltsd.ma_dvi == "141"
                || ltsd.ma_dvi == "400" || ltsd.ma_dvi == "401" || ltsd.ma_dvi == "402"
                || ltsd.ma_dvi == "150" || ltsd.ma_dvi == "340" || ltsd.ma_dvi == "220"
                || ltsd.ma_dvi == "660" || ltsd.ma_dvi == "640" || ltsd.ma_dvi == "641"
                || ltsd.ma_dvi == "642" || ltsd.ma_dvi == "643" || ltsd.ma_dvi == "330" || ltsd.ma_dvi == "650"
                || ltsd.ma_dvi == "651" || ltsd.ma_dvi == "130" || b_kieu_cty == "740")
            {
                // nạp danh sách kh ko load take note
                chk_tn.Visible = true;
                System.Data.DataTable tam1 = new System.Data.DataTable();
                // Copy gives a separate table, so the ref calls below change only the local copy
                // and leave the session's customer table as it is.
                tam1 = Cthuvien.se.b_dt_ma_kh.Copy();
                // Called once with "loai" value "2" and once with "3"; the next call gets the
                // column names listed.
                Cthuvien.bang.P_BO_HANG(ref tam1, "loai", "2");
                Cthuvien.bang.P_BO_HANG(ref tam1, "loai", "3");
                Cthuvien.bang.P_BO_COT(ref tam1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh",
                    "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he",
                    "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "mat_khau", "di_dong", "dien_thoai", "email","bhoat_dong" });

                // The bound table is a second copy, so the later call on tam1 for unit 130 does
                // not reach either dropdown.
                System.Data.DataTable tam2 = tam1.Copy();
                // Units 850 and 851 are not in the condition above, so this runs only when the
                // setting made b_kieu_cty "740". Each code then carries its name, for example
                // "KH01" with name "AN" becomes "KH01--AN".
                if (ltsd.ma_dvi == "850" || ltsd.ma_dvi == "851")
                {
                    for (int i = 0; i < tam2.Rows.Count; i++)
                    {
                        tam2.Rows[i]["ma"] = tam2.Rows[i]["ma"].ToString() + "--" + tam2.Rows[i]["ten"].ToString();
                    }

                }
                // Both dropdowns are bound to the same table instance; which one edits the grid's
                // "ma_kh" column depends on the unit below.
                dr_kh.DataSource = tam2;
                dr_kh_tim.DataSource = tam2;
                if (ltsd.ma_dvi == "130")
                {
                    Cthuvien.bang.P_BO_COT(ref tam1, new string[] { "nhom", "phong", "kt_truong", "an_cuoc" });
                    // Widens the second column of the search dropdown to 500 pixels before it
                    // becomes the "ma_kh" editor.
                    dr_kh_tim.DisplayLayout.Bands[0].Columns[1].Width = 500;
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh_tim;
                }
                else
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh;
                }

                System.Data.DataTable tam3 = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE_KTHAC_DI");
                dr_den.DataSource = tam3;
                // dong bộ sửa cột
                try
                {
                    // Each check box is moved to the left edge of the matching cell in the grid's
                    // first row, so the toggles line up with their columns. This needs at least
                    // one row and a drawn cell: an empty grid or a null element throws, the catch
                    // swallows it, and CT_MOI is then not called either.
                    UIElement ps = gr_lke.Rows[0].Cells["kluong"].GetUIElement();
                    Rectangle Rect = ps.Rect;
                    kluong_phat.Left = Rect.Left;

                    UIElement pss = gr_lke.Rows[0].Cells["tinh"].GetUIElement();
                    Rectangle Rects = pss.Rect;
                    tinh.Left = Rects.Left;

                    UIElement psss = gr_lke.Rows[0].Cells["huyen"].GetUIElement();
                    Rectangle Rectss = psss.Rect;
                    huyen.Left = Rectss.Left;

                    UIElement psso = gr_lke.Rows[0].Cells["cod"].GetUIElement();
                    Rectangle Rectso = psso.Rect;
                    cod.Left = Rectso.Left;

                    UIElement psp = gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement();
                    Rectangle Rectp = psp.Rect;
                    cuoc_phat.Left = Rectp.Left;

                    UIElement psq = gr_lke.Rows[0].Cells["dv_bs"].GetUIElement();
                    Rectangle Rectq = psq.Rect;
                    dv_bs.Left = Rectq.Left;

                    UIElement psr = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement();
                    Rectangle Rectr = psr.Rect;
                    cuoc_bs.Left = Rectr.Left;

                    UIElement pst = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement();
                    Rectangle Rectt = pst.Rect;
                    ghi_chu.Left = Rectt.Left;

                    // Called only after every alignment step succeeds, because it sits inside the
                    // same try.
                    CT_MOI();
                }
                catch { }
            }
            System.Data.DataTable tam4 = Cthuvien.se.b_dt_sp.Copy();
            ten_huyen.Text = "";
            // Builds one line of "ma-ten; " pairs from the session table, for example rows (A, X)
            // and (B, Y) give "A-X; B-Y; "; an empty table leaves the label blank.
            for (int so = 0; so < tam4.Rows.Count; so++)
                ten_huyen.Text = ten_huyen.Text + tam4.Rows[so]["ma"].ToString() + "-" + tam4.Rows[so]["ten"].ToString() + "; ";

            // The connection list and its fee field are shown for every unit, not only those
            // matched above.
            lbl_knoi.Visible = true;
            knoi.Visible = true;
            lbl_phi_kn.Visible = true;
            phi_kn.Visible = true;
            System.Data.DataTable tam8;
            tam8 = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");


            // The list shows "ten" and returns "ma" as its selected value.
            knoi.DataSource = tam8;
            knoi.DisplayMember = "ten";
            knoi.ValueMember = "ma";

            // After this point any listed unit also counts as "740"; the condition includes
            // b_kieu_cty == "740", so an earlier value is kept and never cleared.
            if (ltsd.ma_dvi == "530" || ltsd.ma_dvi == "531" || ltsd.ma_dvi == "532"
                || ltsd.ma_dvi == "570" || ltsd.ma_dvi == "571" || ltsd.ma_dvi == "740" || ltsd.ma_dvi == "743"
                || ltsd.ma_dvi == "741" || ltsd.ma_dvi == "730" || ltsd.ma_dvi == "731" || ltsd.ma_dvi == "170"
                || ltsd.ma_dvi == "171" || ltsd.ma_dvi == "172" || ltsd.ma_dvi == "260" || ltsd.ma_dvi == "350"
                || ltsd.ma_dvi == "351" || ltsd.ma_dvi == "360" || ltsd.ma_dvi == "420" || ltsd.ma_dvi == "440"
                || ltsd.ma_dvi == "460" || ltsd.ma_dvi == "400" || ltsd.ma_dvi == "401" || ltsd.ma_dvi == "402"
                || ltsd.ma_dvi == "310" || ltsd.ma_dvi == "330" || ltsd.ma_dvi == "280" || ltsd.ma_dvi == "150"
                || ltsd.ma_dvi == "340" || ltsd.ma_dvi == "460" || ltsd.ma_dvi == "220" || ltsd.ma_dvi == "660"
                || ltsd.ma_dvi == "200" || ltsd.ma_dvi == "210" || ltsd.ma_dvi == "900" || ltsd.ma_dvi == "910"
                || ltsd.ma_dvi == "920" || ltsd.ma_dvi == "890" || ltsd.ma_dvi == "610" || ltsd.ma_dvi == "510"
                || ltsd.ma_dvi == "350" || ltsd.ma_dvi == "351" || ltsd.ma_dvi == "190" || ltsd.ma_dvi == "930"
                || ltsd.ma_dvi == "130" || ltsd.ma_dvi == "950" || ltsd.ma_dvi == "490" || ltsd.ma_dvi == "640"
                || ltsd.ma_dvi == "641" || ltsd.ma_dvi == "642" || ltsd.ma_dvi == "643" || ltsd.ma_dvi == "650"
                || ltsd.ma_dvi == "651" || ltsd.ma_dvi == "520" || ltsd.ma_dvi == "160" || ltsd.ma_dvi == "170"
                || ltsd.ma_dvi == "120" || ltsd.ma_dvi == "710" || ltsd.ma_dvi == "550" || ltsd.ma_dvi == "415"
                || b_kieu_cty == "740")
            {
                b_kieu_cty = "740";
            }


            // Asks for the title types under the key "bke_dtac"; only a result of two or more rows
            // changes the template list.
            object[] key1 = { "bke_dtac" };
            System.Data.DataTable lke1 = new System.Data.DataTable();
            lke1 = Cthuvien.dbsql.Fdt_LKE(key1, "CPN_LOAI_TIEU_DE");
            if (lke1.Rows.Count > 1)
            {
                dr_mau.Visible = true;
                // Replaces any unit template set above with one item per returned row, valued by
                // its index as a string ("0", "1", ...) rather than by a code from the data, and
                // selects the first.
                dr_mau.Items.Clear();
                for (int i = 0; i < lke1.Rows.Count; i++)
                {
                    dr_mau.Items.Add(i.ToString(), lke1.Rows[i]["ten"].ToString());

                }
                dr_mau.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Runs on each timer tick; while no manifest id is set (b_so_id_ctu is "0") it shows the
        /// current time as HH:mm:ss, and once an id is set the field keeps its last value. Any
        /// exception is swallowed, so a failed tick leaves the field unchanged.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd ltsd = Cthuvien.se.Fse_KTRA();
            try
            {
                if (b_so_id_ctu == "0")
                {
                    gio.Text = DateTime.Now.ToString("HH:mm:ss");
                }
            }
            catch { }
        }
    }
}
