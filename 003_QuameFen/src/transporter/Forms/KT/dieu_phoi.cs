/*
 * Sets up a dispatch screen where a partner and a date select the pending shipments to list.
 * Loading reads the session user, whose branch code picks the manifest template list, decides
 * whether the customer and destination dropdowns and the column toggles are set up, and sets the
 * company-type flag. Partner, template, receipt-template and province lists come from named
 * database lookups. P_LKE then fills the main grid through ultraDataSource1, and chon_cot makes a
 * grid column editable or not from the checkbox whose Name matches that column's key.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Cthuvien;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
namespace transporter.Forms.KT {
    public partial class dieu_phoi : fnhap {
        /// <summary>
        /// Main listing grid, bound to ultraDataSource1 by P_LKE; its column keys (ma_kh, kluong,
        /// tinh, huyen, cod and so on) are looked up by string here, so renaming a column breaks
        /// the load-time setup and chon_cot.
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
        private System.Windows.Forms.TextBox so_hieu;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel7;
        private nd ten_ctu;
        private UltraButton btn_ton;
        private System.Windows.Forms.CheckBox chk_lactuyen;
        private UltraLabel ultraLabel2;
        private nd gio;
        private UltraLabel ultraLabel4;
        private ma so_id_ctu;
        private UltraButton btn_excel;
        private ngay ngay_dk_den;
        private UltraLabel ultraLabel6;
        /// <summary>
        /// Manifest template picker; its items are built per branch during load and may be replaced
        /// by the database template list.
        /// </summary>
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
        private UltraCheckEditor kluong_phat;
        /// <summary>
        /// tinh, huyen, cod, ghi_chu, cuoc_phat, dv_bs and cuoc_bs each get their Left moved during
        /// load to sit over the grid column with the same key.
        /// </summary>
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
        private UltraDataSource ultraDataSource5;
        private UltraLabel ultraLabel11;
        private UltraLabel ultraLabel12;
        private DR_nhapE tinh_phat;
        private DR_nhapE loai_bp;
        private nut btn_luu;
        private System.Windows.Forms.Panel panel1;
        private UltraLabel ultraLabel14;
        private System.Windows.Forms.TextBox txtma_bke;
        private UltraLabel ultraLabel13;
        private nd txtbienxe;
        private DR_nhapE mau_in;
        private System.Windows.Forms.Button btn_in_nhieu;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private nut btn_bo;
        private nut btnchon;
        private UltraCheckEditor chkall;
        private UltraLabel lbltong;
        private DR_nhapE dR_nhapE1;
        private UltraLabel ultraLabel15;
        public bool b_enter = true;
        /// <summary>
        /// Empty unless the kieu_740 setting returns "C" or the branch is in the long list near the
        /// end of the load handler, in which case it holds "740".
        /// </summary>
        public string b_kieu_cty = "";
        /// <summary>
        /// Reset to "0" at the start of every P_LKE call, before the lookup runs.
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
        /// A second, separate copy of the partner list from BP_MA_BCUOC_DT; it is not the table
        /// bound to ma_dtac.
        /// </summary>
        public DataTable b_dt_bcuoc = new DataTable();
        private System.ComponentModel.IContainer components = null;
        public dieu_phoi() {
            InitializeComponent();
        }
        private void dieu_phoi_Load(object sender, System.EventArgs e) {
            // The session user; its ma_dvi branch code, compared as an exact string, drives every
            // branch-specific choice below.
            se.se_nsd k = se.Fse_KTRA();
            form.P_KTHUOC(this, 1366, 768);
            // Both values use the local clock; dates are kept as dd/MM/yyyy text and turned into a
            // number later by chuyen.CNG_SO in P_LKE.
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm");
            DataTable dt_ma_dtac = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            // Expected arrival defaults to the next day; AddDays handles month and year rollover.
            ngay_dk_den.Text = DateTime.Now.AddDays(1).ToString("dd/MM/yyyy");
            // Sets the company-type flag early because the customer-dropdown condition further
            // down reads it before the broader branch list can set it.
            if (lenh.FQL_KTRA("kieu_740") == "C") {
                b_kieu_cty = "740";
            }
            ma_dtac.DataSource = dt_ma_dtac;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
            // Widths go by column position, so they depend on the order of columns the partner
            // lookup returns.
            ma_dtac.DisplayLayout.Bands[0].Columns[0].Width = 300;
            ma_dtac.DisplayLayout.Bands[0].Columns[1].Width = 500;
            loai_tp.SelectedIndex = 0;
            b_dt_bcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            P_TUYEN_PHAT();
            P_LKE_XN();
            // Falls back to the selected partner's name in upper case; if no row is selected the
            // empty catch leaves the name blank.
            if (ten_ctu.Text.Trim() == "") {
                try {
                    ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                } catch {
                }
            }
            // Base template table with two rows whose values are "" and "1"; branch blocks only
            // fill the display names, and some add a third row with value "2", e.g. branch 500
            // ends up with three entries.
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            dt.Rows.Add();
            dt.Rows[0]["ma"] = "";
            dt.Rows.Add();
            dt.Rows[1]["ma"] = "1";
            // Branch codes are exact matches, so at most one of these blocks runs; a branch
            // matching none keeps dr_mau as the designer left it.
            if (k.ma_dvi == "630") {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt.Rows[1]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (k.ma_dvi == "210") {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê HCM";
                dt.Rows[1]["ten"] = "Bảng kê tỉnh";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (k.ma_dvi == "500") {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                // The third row is added before binding so the picker shows it.
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt.Rows[1]["ten"] = "Bảng kê EMS";
                dt.Rows[2]["ten"] = "Bảng kê MP";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (k.ma_dvi == "740") {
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
            if (k.ma_dvi == "741" || k.ma_dvi == "460" || k.ma_dvi == "743" || k.ma_dvi == "745" || k.ma_dvi == "746") {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê ";
                dt.Rows[1]["ten"] = "Bảng kê 247";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (k.ma_dvi == "300") {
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
            if (k.ma_dvi == "680" || k.ma_dvi == "681" || k.ma_dvi == "682" || k.ma_dvi == "683" || k.ma_dvi == "684" || k.ma_dvi == "685") {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê ngang";
                dt.Rows[1]["ten"] = "Bảng kê đứng";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (k.ma_dvi == "170") {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê chung";
                dt.Rows[1]["ten"] = "Bảng kê EMS";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê HCM";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (k.ma_dvi == "710") {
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
            if (k.ma_dvi == "780") {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt.Rows[1]["ten"] = "Bảng kê RALDAVEX";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (k.ma_dvi == "970") {
                dr_mau.Visible = true;
                dt.Rows[0]["ten"] = "Bảng kê EMS";
                dt.Rows[1]["ten"] = "Bảng kê Raldavex";
                dr_mau.DataSource = dt;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            // If the "bang_ke_di" template lookup returns more than one row, it replaces whatever
            // the branch blocks bound, and item values become the indexes "0", "1", and so on
            // instead of "", "1", "2", so code reading dr_mau's value sees different keys
            // depending on which path ran.
            object[] a = new object[] {
                "bang_ke_di"
            };
            DataTable dt_loai_gd = new DataTable();
            dt_loai_gd = dbsql.Fdt_LKE(a, "CPN_LOAI_TIEU_DE");
            if (dt_loai_gd.Rows.Count > 1) {
                dr_mau.Visible = true;
                dr_mau.Items.Clear();
                for (int i = 0; i < dt_loai_gd.Rows.Count; i++) {
                    dr_mau.Items.Add(i.ToString(), dt_loai_gd.Rows[i]["ten"].ToString());
                }
                dr_mau.SelectedIndex = 0;
            }
            // At this point b_kieu_cty can only have been set by the kieu_740 setting, so a branch
            // that appears only in the later list does not get this setup.
            if (k.ma_dvi == "530" || k.ma_dvi == "531" || k.ma_dvi == "532" || k.ma_dvi == "350" || k.ma_dvi == "351" || k.ma_dvi == "360" || k.ma_dvi == "148" || k.ma_dvi == "142" || k.ma_dvi == "141" || k.ma_dvi == "400" || k.ma_dvi == "401" || k.ma_dvi == "402" || k.ma_dvi == "150" || k.ma_dvi == "340" || k.ma_dvi == "220" || k.ma_dvi == "660" || k.ma_dvi == "640" || k.ma_dvi == "641" || k.ma_dvi == "642" || k.ma_dvi == "330" || k.ma_dvi == "650" || k.ma_dvi == "651" || b_kieu_cty == "740") {
                chk_tn.Visible = true;
                // Works on a copy so that removing rows and columns leaves the session's customer
                // table intact.
                DataTable ma_kh_list = se.b_dt_ma_kh.Copy();
                // Calls P_BO_HANG for the loai values "2" and "3", then P_BO_COT with the listed
                // columns, before the result is bound to the customer dropdown.
                bang.P_BO_HANG(ref ma_kh_list, "loai", "2");
                bang.P_BO_HANG(ref ma_kh_list, "loai", "3");
                bang.P_BO_COT(ref ma_kh_list, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "mat_khau", "di_dong", "dien_thoai", "email", "bhoat_dong" });
                DataTable dt_mh = ma_kh_list.Copy();
                // Neither code is in the outer list, so this only runs when the kieu_740 flag
                // admitted the branch; each code becomes code, "--", name, e.g. ma "K01" with ten
                // "ABC" gives "K01--ABC".
                if (k.ma_dvi == "850" || k.ma_dvi == "851") {
                    for (int i = 0; i < dt_mh.Rows.Count; i++) {
                        dt_mh.Rows[i]["ma"] = dt_mh.Rows[i]["ma"].ToString() + "--" + dt_mh.Rows[i]["ten"].ToString();
                    }
                }
                dr_kh.DataSource = dt_mh;
                // Cells in the ma_kh column are edited through the customer combo.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh;
                System.Data.DataTable dt_den = dbsql.Fdt_LK_RD("CPN_NUOC_LKE_KTHAC_DI");
                dr_den.DataSource = dt_den;
                // Alignment reads the on-screen rectangles of row 0, so an empty or not yet
                // laid-out grid throws; the catch then also skips CT_MOI.
                try {
                    Rectangle r_size = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                    kluong_phat.Left = r_size.Left;
                    Rectangle r_size1 = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                    tinh.Left = r_size1.Left;
                    Rectangle r_size2 = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                    huyen.Left = r_size2.Left;
                    Rectangle r_size3 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                    cod.Left = r_size3.Left;
                    Rectangle r_size4 = gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement().Rect;
                    cuoc_phat.Left = r_size4.Left;
                    Rectangle r_size5 = gr_lke.Rows[0].Cells["dv_bs"].GetUIElement().Rect;
                    dv_bs.Left = r_size5.Left;
                    Rectangle r_size6 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                    cuoc_bs.Left = r_size6.Left;
                    Rectangle r_size7 = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                    ghi_chu.Left = r_size7.Left;
                    CT_MOI();
                } catch {
                }
            }
            // Builds one label from the session's sp list as "ma-ten; " pairs, e.g. rows (01, A)
            // and (02, B) give "01-A; 02-B; ".
            DataTable dt_sp = se.b_dt_sp.Copy();
            ten_huyen.Text = "";
            for (int j = 0; j < dt_sp.Rows.Count; j++) {
                ten_huyen.Text += dt_sp.Rows[j]["ma"].ToString() + "-" + dt_sp.Rows[j]["ten"].ToString() + "; ";
            }
            // Runs after the customer-dropdown check, so for a branch listed only here, such as
            // 570, the flag becomes "740" without chk_tn and the dropdowns being set up.
            if (k.ma_dvi == "530" || k.ma_dvi == "531" || k.ma_dvi == "532" || k.ma_dvi == "570" || k.ma_dvi == "571" || k.ma_dvi == "740" || k.ma_dvi == "743" || k.ma_dvi == "741" || k.ma_dvi == "730" || k.ma_dvi == "731" || k.ma_dvi == "170" || k.ma_dvi == "171" || k.ma_dvi == "172" || k.ma_dvi == "260" || k.ma_dvi == "350" || k.ma_dvi == "351" || k.ma_dvi == "360" || k.ma_dvi == "420" || k.ma_dvi == "440" || k.ma_dvi == "460" || k.ma_dvi == "400" || k.ma_dvi == "401" || k.ma_dvi == "402" || k.ma_dvi == "310" || k.ma_dvi == "330" || k.ma_dvi == "280" || k.ma_dvi == "150" || k.ma_dvi == "340" || k.ma_dvi == "460" || k.ma_dvi == "220" || k.ma_dvi == "660" || k.ma_dvi == "200" || k.ma_dvi == "210" || k.ma_dvi == "900" || k.ma_dvi == "910" || k.ma_dvi == "920" || k.ma_dvi == "890" || k.ma_dvi == "610" || k.ma_dvi == "510" || k.ma_dvi == "350" || k.ma_dvi == "351" || k.ma_dvi == "190" || k.ma_dvi == "930" || k.ma_dvi == "130" || k.ma_dvi == "950" || k.ma_dvi == "490" || k.ma_dvi == "640" || k.ma_dvi == "641" || k.ma_dvi == "642" || k.ma_dvi == "650" || k.ma_dvi == "651" || k.ma_dvi == "520" || k.ma_dvi == "160" || k.ma_dvi == "170" || k.ma_dvi == "120" || k.ma_dvi == "710" || k.ma_dvi == "550" || k.ma_dvi == "415" || b_kieu_cty == "740") {
                b_kieu_cty = "740";
            }
            Get_TINH();
            Get_BP();
            // Receipt templates follow the same rule as the manifest templates: the list replaces
            // mau_in's items only when the "phieu_thu" lookup returns more than one row, with
            // indexes as item values.
            object[] b = new object[] {
                "phieu_thu"
            };
            DataTable dt_loai_gd1 = new DataTable();
            dt_loai_gd1 = dbsql.Fdt_LKE(b, "CPN_LOAI_TIEU_DE");
            if (dt_loai_gd1.Rows.Count > 1) {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int i = 0; i < dt_loai_gd1.Rows.Count; i++) {
                    mau_in.Items.Add(i.ToString(), dt_loai_gd1.Rows[i]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Finds the column whose key equals the checkbox's Name, so each toggle must be named
        /// exactly like its column; unchecked disables the cells and checked allows editing.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr) {
            if (!chk_col.Checked) {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.Disabled;
            } else {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
            }
        }
        /// <summary>
        /// Reads the selected partner and the entry date, turned into a number by chuyen.CNG_SO,
        /// and passes both to CPN_BP_TON; the rows are copied into ultraDataSource1 and the grid is
        /// rebound. Any failure, such as no partner being selected, is swallowed and leaves the
        /// grid as it was, although b_so_id_ctu has already been reset.
        /// </summary>
        private void P_LKE() {
            try {
                b_so_id_ctu = "0";
                string b_ma_dtac = ma_dtac.Value.ToString();
                int ngay = chuyen.CNG_SO(ngay_ht.Text);
                DataTable dt = dbsql.Fdt_LKE(new object[] { b_ma_dtac, ngay }, "CPN_BP_TON");
                bang.bang_ultra(ref ultraDataSource1, dt, 0);
                gr_lke.DataSource = ultraDataSource1;
            } catch {
            }
        }
        /// <summary>
        /// Fills the province picker with a leading entry of value "0", then every province from
        /// PBP_MA_TINH_XEM in returned order; an empty result leaves only the leading entry.
        /// </summary>
        protected void Get_TINH() {
            DataTable dt_h = new DataTable();
            dt_h.Columns.Add("ma", typeof(string));
            dt_h.Columns.Add("ten", typeof(string));
            DataRow dr = dt_h.NewRow();
            dr[0] = "0";
            dr[1] = "Chọn tất";
            dt_h.Rows.Add(dr);
            DataTable dt = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
            if (dt.Rows.Count > 0) {
                for (int i = 0; i < dt.Rows.Count; i++) {
                    dr = dt_h.NewRow();
                    dr[0] = dt.Rows[i]["ma"].ToString();
                    dr[1] = dt.Rows[i]["ten"].ToString();
                    dt_h.Rows.Add(dr);
                }
            }
            tinh_phat.DataSource = dt_h;
            tinh_phat.DisplayMember = "ten";
            tinh_phat.ValueMember = "ma";
        }
    }
}
