/*
 * Sets up a Windows Forms dispatch screen: it fills lookup lists, picks listing templates by the
 * session's unit code, and loads grid data from named database procedures. On load, the form sets
 * default dates, binds the partner list and reads the "kieu_740" setting into b_kieu_cty. It then
 * builds the template choices for the unit and, for a listed group of units, sets up the customer
 * and destination editors. It also lines up the column checkboxes over the grid, marks a second
 * group of units as "740", and fills the province and print-template lists. P_LKE reloads gr_lke
 * from the selected partner and the date. chon_cot makes a grid column editable or disabled
 * according to a checkbox.
 */
using Cthuvien;
using System;
using System.ComponentModel;
using System.Data;
using System.Deployment.Application;
using System.Drawing;
using System.Windows.Forms;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi : Cthuvien.fnhap
    {
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton btn_xn;
        private Infragistics.Win.Misc.UltraLabel lbl_ct;
        private Infragistics.Win.Misc.UltraButton btn_moi;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Cthuvien.so tui_so;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu_xn;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource3;
        private Cthuvien.ngay ngay_ht;
        private System.Windows.Forms.TextBox so_hieu;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Cthuvien.nd ten_ctu;
        private Infragistics.Win.Misc.UltraButton btn_ton;
        private System.Windows.Forms.CheckBox chk_lactuyen;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Cthuvien.nd gio;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Cthuvien.ma so_id_ctu;
        private Infragistics.Win.Misc.UltraButton btn_excel;
        private Cthuvien.ngay ngay_dk_den;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Cthuvien.DR_nhapE dr_mau;
        private Infragistics.Win.Misc.UltraLabel lbl_mau;
        private System.Windows.Forms.CheckBox chk_tn;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_den;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_kh;
        private Infragistics.Win.Misc.UltraButton btn_nh_excel;
        private Cthuvien.DR_nhapW ma_dtac;
        private Cthuvien.so kluong_bke;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong_phat;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tinh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor huyen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cod;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ghi_chu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_phat;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dv_bs;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor loai_bp_phat;
        private Infragistics.Win.Misc.UltraLabel ten_huyen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor bill_dtac;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dchi;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_kh;
        private Cthuvien.DR_nhapW dR_nhapW1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tong;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_dchi_ct;
        private ComboBox knoi;
        private Infragistics.Win.Misc.UltraLabel lbl_knoi;
        private Cthuvien.so phi_kn;
        private Infragistics.Win.Misc.UltraLabel lbl_phi_kn;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_vat;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
        private Cthuvien.DR_nhapE loai_tp;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Cthuvien.DR_nhapE tinh_phat;
        private Cthuvien.DR_nhapE loai_bp;
        private Cthuvien.nut btn_luu;
        private Panel panel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private TextBox txtma_bke;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Cthuvien.nd txtbienxe;
        private Cthuvien.DR_nhapE mau_in;
        private Button btn_in_nhieu;
        private PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Cthuvien.nut btn_bo;
        private Cthuvien.nut btnchon;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkall;
        private Infragistics.Win.Misc.UltraLabel lbltong;
        private Cthuvien.DR_nhapE dR_nhapE1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        /// <summary>
        /// b_kieu_cty is set to "740" only in dieu_phoi_Load: either by the "kieu_740" setting or
        /// by the long unit-code list near the end of that method.
        /// </summary>
        public bool b_enter = true; public string b_kieu_cty = "";
        /// <summary>
        /// b_so_id_ctu starts at "0", and P_LKE sets it back to "0" each time it reloads the list.
        /// </summary>
        public string b_so_id_ctu = "0"; public string b_so_id_sdbs = "0"; public string b_so_hieu_enter = "0"; public string b_loi_excel = "0";
        public int b_so_cot = 17;
        public string b_bstt = "K";
        public string b_ma_kh_spx = "";
        public int b_act_dong = -1;
        public DataTable b_dt_excel = new DataTable();
        /// <summary>
        /// Filled in dieu_phoi_Load from the same procedure that feeds the ma_dtac dropdown.
        /// </summary>
        public DataTable b_dt_bcuoc = new DataTable();
        private System.ComponentModel.IContainer components = null;
        public dieu_phoi()
        {
            InitializeComponent();
        }
        private void dieu_phoi_Load(object sender, System.EventArgs e)
        {
            // The session's ma_dvi unit code drives every unit-specific branch below. Each branch
            // compares it as an exact string.
            se.se_nsd Ase = se.Fse_KTRA();
            form.P_KTHUOC((fnhap)this, 1366, 768);
            // Both values come from the local clock when the form loads, as a day/month/year date
            // and a 24-hour time.
            ngay_ht.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = System.DateTime.Now.ToString("HH:mm");
            // Mã bưu cục
            DataTable dt_bc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            // AddDays rolls over month ends. For example, a load on 31 January gives 01/02 of the
            // same year.
            ngay_dk_den.Text = System.DateTime.Now.AddDays(1).ToString("dd/MM/yyyy");
            // This check runs before the customer-editor block below, so that block sees only this
            // setting. Units that become "740" through the later code list are not yet "740" here.
            if (lenh.FQL_KTRA("kieu_740") == "C")
                b_kieu_cty = "740";
            // The dropdown shows "ten" and returns "ma" as its value. P_LKE later reads that value
            // as the partner code.
            ma_dtac.DataSource = dt_bc; ma_dtac.DisplayMember = "ten"; ma_dtac.ValueMember = "ma"; ma_dtac.DisplayLayout.Bands[0].Columns[0].Width = 300; ma_dtac.DisplayLayout.Bands[0].Columns[1].Width = 500;
            loai_tp.SelectedIndex = 0;
            b_dt_bcuoc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            P_TUYEN_PHAT();
            P_LKE_XN();
            // The document name defaults to the selected partner's name in upper case. If no row
            // is selected, SelectedRow is null, and the catch leaves the name empty.
            if (ten_ctu.Text.Trim() == "")
            {
                try
                {
                    ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                }
                catch { }
            }
            // The template table starts with two rows whose codes are "" and "1". Each unit branch
            // below labels them, and some branches add a third row with code "2".
            DataTable dt_sp = new DataTable();
            dt_sp.Columns.Add("ma", typeof(string)); dt_sp.Columns.Add("ten", typeof(string));
            dt_sp.Rows.Add();
            dt_sp.Rows[0]["ma"] = "";
            dt_sp.Rows.Add();
            dt_sp.Rows[1]["ma"] = "1";
            // Each branch binds dr_mau again with SelectedIndex 0, so the default template is the
            // row with code "". The branches test different unit codes, so at most one of them
            // runs.
            if (Ase.ma_dvi == "630")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_sp.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt_sp.Rows[1]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = dt_sp; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0;
            }
            if (Ase.ma_dvi == "210")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_sp.Rows[0]["ten"] = "Bảng kê HCM";
                dt_sp.Rows[1]["ten"] = "Bảng kê tỉnh";
                dr_mau.DataSource = dt_sp; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0;
            }
            // Unit "500" gets three choices. The extra row is added before the labels are set, so
            // row 2 exists when it is named.
            if (Ase.ma_dvi == "500")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_sp.Rows.Add();
                dt_sp.Rows[2]["ma"] = "2";
                dt_sp.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt_sp.Rows[1]["ten"] = "Bảng kê EMS";
                dt_sp.Rows[2]["ten"] = "Bảng kê MP";
                dr_mau.DataSource = dt_sp; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0;
            }
            if (Ase.ma_dvi == "740")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                // Here the third row is added after rows 0 and 1 are labelled and is then given
                // code "2". The result matches the other three-choice branches.
                dt_sp.Rows[0]["ten"] = "Bảng kê ";
                dt_sp.Rows[1]["ten"] = "Bảng kê 247";
                dt_sp.Rows.Add();
                dt_sp.Rows[2]["ten"] = "Bảng kê HCM ";
                dt_sp.Rows[2]["ma"] = "2";
                dr_mau.DataSource = dt_sp; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0;
            }
            if (Ase.ma_dvi == "741" || Ase.ma_dvi == "460" || Ase.ma_dvi == "743" || Ase.ma_dvi == "745" || Ase.ma_dvi == "746")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_sp.Rows[0]["ten"] = "Bảng kê ";
                dt_sp.Rows[1]["ten"] = "Bảng kê 247";
                dr_mau.DataSource = dt_sp; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0;
            }
            if (Ase.ma_dvi == "300")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_sp.Rows[0]["ten"] = "Bảng kê ";
                dt_sp.Rows[1]["ten"] = "Bảng kê 247";
                dt_sp.Rows.Add();
                dt_sp.Rows[2]["ma"] = "2";
                dt_sp.Rows[2]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = dt_sp; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0;
            }
            if (Ase.ma_dvi == "680" || Ase.ma_dvi == "681" || Ase.ma_dvi == "682" || Ase.ma_dvi == "683" || Ase.ma_dvi == "684" || Ase.ma_dvi == "685")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_sp.Rows[0]["ten"] = "Bảng kê ngang";
                dt_sp.Rows[1]["ten"] = "Bảng kê đứng";
                dr_mau.DataSource = dt_sp; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0;
            }
            if (Ase.ma_dvi == "170")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_sp.Rows[0]["ten"] = "Bảng kê chung";
                dt_sp.Rows[1]["ten"] = "Bảng kê EMS";
                dt_sp.Rows.Add();
                dt_sp.Rows[2]["ma"] = "2";
                dt_sp.Rows[2]["ten"] = "Bảng kê HCM";
                dr_mau.DataSource = dt_sp; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0;
            }
            if (Ase.ma_dvi == "710")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_sp.Rows[0]["ten"] = "Bảng kê HNI";
                dt_sp.Rows[1]["ten"] = "Bảng kê Không gian";
                dt_sp.Rows.Add();
                dt_sp.Rows[2]["ma"] = "2";
                dt_sp.Rows[2]["ten"] = "Bảng kê EMS";
                dr_mau.DataSource = dt_sp; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0;
            }
            if (Ase.ma_dvi == "780")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_sp.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt_sp.Rows[1]["ten"] = "Bảng kê RALDAVEX";
                dr_mau.DataSource = dt_sp; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0;
            }
            if (Ase.ma_dvi == "970")
            {
                dr_mau.Visible = true;

                dt_sp.Rows[0]["ten"] = "Bảng kê EMS";
                dt_sp.Rows[1]["ten"] = "Bảng kê Raldavex";
                dr_mau.DataSource = dt_sp; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0;
            }

            // When the "bang_ke_di" title list has more than one row, it replaces whatever the
            // unit branch put in dr_mau. Its items use the row index as the value, so the first
            // choice returns "0", not "". With zero or one row, the unit-specific list stays.
            object[] struc = { "bang_ke_di" };
            DataTable dt_in_mau = new DataTable();
            dt_in_mau = dbsql.Fdt_LKE(struc, "CPN_LOAI_TIEU_DE");
            if (dt_in_mau.Rows.Count > 1)
            {
                dr_mau.Visible = true;
                dr_mau.Items.Clear();

                for (int j = 0; j < dt_in_mau.Rows.Count; j++)
                {
                    dr_mau.Items.Add(j.ToString(), dt_in_mau.Rows[j]["ten"].ToString());
                }
                dr_mau.SelectedIndex = 0;

            }

            // Only units in this list, or a "740" company type already set by the setting above,
            // get the direct-entry checkbox and the customer and destination editors.
            if (Ase.ma_dvi == "530" || Ase.ma_dvi == "531" || Ase.ma_dvi == "532" || Ase.ma_dvi == "350" ||
                Ase.ma_dvi == "351" || Ase.ma_dvi == "360" || Ase.ma_dvi == "148" || Ase.ma_dvi == "142" ||
                Ase.ma_dvi == "141" || Ase.ma_dvi == "400" || Ase.ma_dvi == "401" || Ase.ma_dvi == "402" ||
                Ase.ma_dvi == "150" || Ase.ma_dvi == "340" || Ase.ma_dvi == "220" || Ase.ma_dvi == "660" || Ase.ma_dvi == "640" ||
                Ase.ma_dvi == "641" || Ase.ma_dvi == "642" || Ase.ma_dvi == "330" || Ase.ma_dvi == "650" || Ase.ma_dvi == "651" ||
                b_kieu_cty == "740")
            {
                chk_tn.Visible = true;

                // The ref calls below act on a copy, so the session's shared customer table
                // se.b_dt_ma_kh is left as it is.
                DataTable dt_vip = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref dt_vip, "loai", "2");
                bang.P_BO_HANG(ref dt_vip, "loai", "3");

                // Only the columns not named here stay in the list bound to the customer editor.
                bang.P_BO_COT(ref dt_vip, new string[]{"ma_dvi","dchi","mst","so_dt","cmt","ma_nh","tk_nh","ck","ma_ct","hoahong","ten_npt","bang_cuoc","mabc",
                    "giaonhan","loai","nnhan_hcm","dchi_hcm","dthoai_hcm","nnhan_dng","dchi_dng","dthoai_dng","lien_he",
                    "kvuc","ten_e","ten_tat","cong_no","dchi_lh","mat_khau","di_dong","dien_thoai","email","bhoat_dong"});

                DataTable dt_vip_new = dt_vip.Copy();
                // Units "850" and "851" are not in the list above, so this runs for them only when
                // b_kieu_cty is already "740". The code then becomes code and name joined by "--":
                // for example, "K01" and "ABC" give "K01--ABC".
                if (Ase.ma_dvi == "850" || Ase.ma_dvi == "851")
                {
                    for (int i = 0; i < dt_vip_new.Rows.Count; i++)
                    {
                        dt_vip_new.Rows[i]["ma"] = dt_vip_new.Rows[i]["ma"].ToString() + "--" + dt_vip_new.Rows[i]["ten"].ToString();
                    }
                }
                this.dr_kh.DataSource = dt_vip_new;
                // The ma_kh column of gr_lke edits through dr_kh, so a chosen customer's code, in
                // the joined form for "850"/"851", is what goes into the cell.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = this.dr_kh;
                DataTable dt_den = dbsql.Fdt_LK_RD("CPN_NUOC_LKE_KTHAC_DI");
                dr_den.DataSource = dt_den;
                // Each column checkbox is moved to the left edge of its grid cell in the first
                // row. This needs gr_lke to have at least one row with laid-out cells. If any
                // lookup throws, the remaining alignments and the CT_MOI call are all skipped.
                try
                {
                    Rectangle kluong_bke_rr = (gr_lke.Rows[0].Cells["kluong"].GetUIElement()).Rect;
                    kluong_phat.Left = kluong_bke_rr.Left;
                    Rectangle tinh_rr = (gr_lke.Rows[0].Cells["tinh"].GetUIElement()).Rect;
                    tinh.Left = tinh_rr.Left;
                    Rectangle huyen_rr = (gr_lke.Rows[0].Cells["huyen"].GetUIElement()).Rect;
                    huyen.Left = huyen_rr.Left;
                    Rectangle cod_rr = (gr_lke.Rows[0].Cells["cod"].GetUIElement()).Rect;
                    cod.Left = cod_rr.Left;
                    Rectangle cuoc_phat_rr = (gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement()).Rect;
                    cuoc_phat.Left = cuoc_phat_rr.Left;
                    Rectangle dv_bs_rr = (gr_lke.Rows[0].Cells["dv_bs"].GetUIElement()).Rect;
                    dv_bs.Left = dv_bs_rr.Left;
                    Rectangle cuoc_bs_rr = (gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement()).Rect;
                    cuoc_bs.Left = cuoc_bs_rr.Left;
                    Rectangle ghi_chu_rr = (gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement()).Rect;
                    ghi_chu.Left = ghi_chu_rr.Left;

                    CT_MOI();
                }
                catch { }

            }

            // The label lists every row of se.b_dt_sp as "ma-ten; ". For example, rows (A, One)
            // and (B, Two) give "A-One; B-Two; ". An empty table leaves the label blank.
            DataTable dt_sp_ds = se.b_dt_sp.Copy();
            ten_huyen.Text = "";
            for (int j = 0; j < dt_sp_ds.Rows.Count; j++)
            {
                ten_huyen.Text = ten_huyen.Text + dt_sp_ds.Rows[j]["ma"].ToString() + "-" + dt_sp_ds.Rows[j]["ten"].ToString() + "; ";

            }
            // This runs after the customer-editor block, so units marked "740" only here do not
            // get that block. Codes listed twice have no extra effect.
            if (Ase.ma_dvi == "530" || Ase.ma_dvi == "531" || Ase.ma_dvi == "532" || Ase.ma_dvi == "570" || Ase.ma_dvi == "571" ||
                Ase.ma_dvi == "740" || Ase.ma_dvi == "743" || Ase.ma_dvi == "741" ||
                Ase.ma_dvi == "730" || Ase.ma_dvi == "731" || Ase.ma_dvi == "170" || Ase.ma_dvi == "171" || Ase.ma_dvi == "172" || Ase.ma_dvi == "260"
                || Ase.ma_dvi == "350" || Ase.ma_dvi == "351" || Ase.ma_dvi == "360" || Ase.ma_dvi == "420" || Ase.ma_dvi == "440" || Ase.ma_dvi == "460"
                || Ase.ma_dvi == "400" || Ase.ma_dvi == "401" || Ase.ma_dvi == "402" || Ase.ma_dvi == "310" || Ase.ma_dvi == "330" || Ase.ma_dvi == "280" || Ase.ma_dvi == "150" ||
                Ase.ma_dvi == "340" || Ase.ma_dvi == "460" || Ase.ma_dvi == "220" || Ase.ma_dvi == "660" || Ase.ma_dvi == "200" ||
                Ase.ma_dvi == "210" || Ase.ma_dvi == "900" || Ase.ma_dvi == "910" || Ase.ma_dvi == "920" ||
                Ase.ma_dvi == "890" || Ase.ma_dvi == "610" || Ase.ma_dvi == "510" || Ase.ma_dvi == "350" || Ase.ma_dvi == "351" ||
                Ase.ma_dvi == "190" || Ase.ma_dvi == "930" || Ase.ma_dvi == "130" || Ase.ma_dvi == "950" || Ase.ma_dvi == "490" ||
                Ase.ma_dvi == "640" || Ase.ma_dvi == "641" || Ase.ma_dvi == "642" || Ase.ma_dvi == "650" || Ase.ma_dvi == "651" ||
                Ase.ma_dvi == "520" || Ase.ma_dvi == "160" || Ase.ma_dvi == "170" || Ase.ma_dvi == "120" || Ase.ma_dvi == "710"
                || Ase.ma_dvi == "550" || Ase.ma_dvi == "415" || b_kieu_cty == "740")
            {
                b_kieu_cty = "740";

            }
            // Both lists are filled after b_kieu_cty has its final value for this load.
            Get_TINH();
            Get_BP();

            // This follows the same rule as the "bang_ke_di" list: more than one "phieu_thu" row
            // makes mau_in visible, with index strings "0", "1", ... as values. Otherwise mau_in
            // is left as it is.
            object[] struct_mau = { "phieu_thu" };
            DataTable dt_in = new DataTable();
            dt_in = dbsql.Fdt_LKE(struct_mau, "CPN_LOAI_TIEU_DE");
            if (dt_in.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();

                for (int j = 0; j < dt_in.Rows.Count; j++)
                {
                    mau_in.Items.Add(j.ToString(), dt_in.Rows[j]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;

            }
        }
        /// <summary>
        /// The checkbox's Name is used as the column key in band 0, so each checkbox passed here
        /// must be named after a column of gr. Unchecked disables the column's cells, and checked
        /// allows editing.
        /// </summary>
        void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
        }
        /// <summary>
        /// Reloads the pending list for the selected partner on the chosen date. The date text goes
        /// through CNG_SO to a number before it reaches CPN_BP_TON. The result is copied into
        /// ultraDataSource1 by bang_ultra, and that source is then bound to gr_lke.
        /// </summary>
        void P_LKE()
        {
            try
            {
                // The reset happens before anything that can fail. So if ma_dtac has no value,
                // ToString throws and the catch leaves the grid unchanged, while b_so_id_ctu is
                // still "0".
                b_so_id_ctu = "0";
                string bc = ma_dtac.Value.ToString();
                int ngay_k = Cthuvien.chuyen.CNG_SO(ngay_ht.Text);
                DataTable dt = dbsql.Fdt_LKE(new object[] { bc, ngay_k }, "CPN_BP_TON");
                bang.bang_ultra(ref ultraDataSource1, dt, 0);
                gr_lke.DataSource = ultraDataSource1;


            }
            catch { }
        }
        /// <summary>
        /// Builds the province list for tinh_phat with a leading row whose code is "0". The rows
        /// from PBP_MA_TINH_XEM follow in the order the procedure returns them.
        /// </summary>
        protected void Get_TINH()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));

            // The "0" row is always first, so an empty result from the procedure still leaves one
            // choice in the list.
            DataRow dr = dt.NewRow();
            dr[0] = "0";
            dr[1] = "Chọn tất";
            dt.Rows.Add(dr);

            DataTable dtu = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");

            if (dtu.Rows.Count > 0)
            {
                for (int i = 0; i < dtu.Rows.Count; i++)
                {
                    dr = dt.NewRow();
                    // Values are stored with ToString, so a null code or name from the database
                    // becomes an empty string in the list.
                    dr[0] = dtu.Rows[i]["ma"].ToString();
                    dr[1] = dtu.Rows[i]["ten"].ToString();
                    dt.Rows.Add(dr);
                }
            }
            // DisplayMember and ValueMember match the two columns created above, so the list shows
            // "ten" and returns "ma".
            this.tinh_phat.DataSource = dt;
            this.tinh_phat.DisplayMember = "ten";
            this.tinh_phat.ValueMember = "ma";
        }
    }
}
