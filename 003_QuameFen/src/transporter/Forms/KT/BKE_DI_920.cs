/*
 * Builds outbound dispatch lists to partners. On load it fills the header date and time, binds the
 * partner rate-table dropdown, lists confirmed documents and sets up branch-specific controls: the
 * template dropdown, and for some branches the customer and destination dropdowns. The full
 * rate-table list is kept in b_dt_bcuoc, and P_TUYEN_PHAT rebinds a filtered copy of it into
 * ma_dtac. P_LKE then uses the chosen partner and date to fill gr_lke with waiting items.
 * b_so_id_ctu is shared state: while it is "0" the timer keeps the time field running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using System.Threading;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
namespace transporter.Forms.KT
{
    public partial class bke_di_920 : Cthuvien.fnhap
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
        /// <summary>
        /// The fields from here to b_dt_bcuoc are public, so code outside this form can read and
        /// set them.
        /// </summary>
        public bool b_enter = true;
        public string b_kieu_cty = "";
        /// <summary>
        /// "0" means no document is loaded; timer1_Tick only updates the time while this holds, and
        /// P_LKE resets it to "0".
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        public string b_so_hieu_enter = "0";
        public string b_loi_excel = "0";
        public int b_so_cot = 23;
        public string b_bstt = "K";                // ve stt K or k
        public string b_ma_kh_spx = "";
        public int b_act_dong = -1;
        public DataTable b_dt_excel = new DataTable();
        /// <summary>
        /// Filled once in the load handler; P_TUYEN_PHAT only filters copies of it, so the full
        /// list stays intact for every route-type change.
        /// </summary>
        public DataTable b_dt_bcuoc = new DataTable();
        private System.ComponentModel.IContainer components = null;
        public bke_di_920() { InitializeComponent(); }
        /// <summary>
        /// Order matters here: loai_tp is set to index 0 and b_dt_bcuoc is loaded before
        /// P_TUYEN_PHAT runs, so the first binding of ma_dtac is unfiltered. b_kieu_cty is first
        /// set from the kieu_740 setting, which decides whether the customer block runs; the branch
        /// list at the end sets it afterwards, so it affects later handlers but not that block.
        /// </summary>
        private void bke_di_920_Load(object sender, EventArgs e)
        {
            // The session's ma_dvi drives every branch-specific choice below.
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            Cthuvien.form.P_KTHUOC(this, 1366, 768);
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm:ss");
            // AddDays rolls over month and year, so a load on 31/12 gives 01/01 of the next year.
            ngay_dk_den.Text = DateTime.Now.AddDays(1).ToString("dd/MM/yyyy");
            if (Cthuvien.lenh.FQL_KTRA("kieu_740") == "C") { b_kieu_cty = "740"; }       // de set hien mau RD cho chi nhanh
            // ---- lat lại cho no hien thi mac dinh
            loai_tp.SelectedIndex = 0;
            b_dt_bcuoc = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            P_TUYEN_PHAT();
            P_LKE_XN();
            // The empty catch covers the case where ma_dtac has no selected row, which leaves
            // ten_ctu blank.
            if (ten_ctu.Text.Trim() == "") { try { ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper(); } catch { } }
            // ---- mau ke
            DataTable ds = new DataTable(); ds.Columns.Add("ma", typeof(string)); ds.Columns.Add("ten", typeof(string));
            // Every template table starts with two rows: ma "" and ma "1". Branches with more
            // templates add rows coded "2", "3" and "4". Branches not tested below never bind
            // dr_mau.
            ds.Rows.Add();
            ds.Rows[0]["ma"] = ""; ds.Rows.Add();                                 // ke tay
            ds.Rows[1]["ma"] = "1";                                         // ke van phong
            // BT tung DVI ---------//
            if (se.ma_dvi == "630") { dr_mau.Visible = true; lbl_mau.Visible = true; ds.Rows[0]["ten"] = "Bảng kê tuyến phát"; ds.Rows[1]["ten"] = "Bảng kê EMS"; dr_mau.DataSource = ds; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0; }
            // Branch 210 gets three templates, the third coded "2", so dr_mau.Value can be "", "1"
            // or "2".
            if (se.ma_dvi ==  "210") { dr_mau.Visible = true; lbl_mau.Visible = true; ds.Rows[0]["ten"] = "Bảng kê HCM"; ds.Rows[1]["ten"] = "Bảng kê tỉnh"; ds.Rows.Add(); ds.Rows[2]["ma"] = "2"; ds.Rows[2]["ten"] = "Bảng kê Bill Đ.tác"; dr_mau.DataSource = ds; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0; }
            // Branch 500 has the longest list, five templates coded "" to "4". Each ds.Rows.Add()
            // must come before the row's index is written, or Rows[n] would be out of range.
            if (se.ma_dvi == "500") { dr_mau.Visible = true; lbl_mau.Visible = true; ds.Rows.Add(); ds.Rows[2]["ma"] = "2"; ds.Rows[0]["ten"] = "Bảng kê tuyến phát"; ds.Rows[1]["ten"] = "Bảng kê EMS"; ds.Rows[2]["ten"] = "Bảng kê MP"; ds.Rows.Add(); ds.Rows[3]["ma"] = "3"; ds.Rows[3]["ten"] = "Bảng kê 247"; ds.Rows.Add(); ds.Rows[4]["ma"] = "4"; ds.Rows[4]["ten"] = "Bảng kê AZ"; dr_mau.DataSource = ds; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0; }
            if (se.ma_dvi == "740") { dr_mau.Visible = true; lbl_mau.Visible = true; ds.Rows[0]["ten"] = "Bảng kê "; ds.Rows[1]["ten"] = "Bảng kê 247"; ds.Rows.Add(); ds.Rows[2]["ten"] = "Bảng kê HCM "; ds.Rows[2]["ma"] = "2"; dr_mau.DataSource = ds; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0; }
            if (se.ma_dvi == "741" || se.ma_dvi == "460" || se.ma_dvi == "743" || se.ma_dvi == "745" || se.ma_dvi == "746") { dr_mau.Visible = true; lbl_mau.Visible = true; ds.Rows[0]["ten"] = "Bảng kê "; ds.Rows[1]["ten"] = "Bảng kê 247"; dr_mau.DataSource = ds; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0; }
            if (se.ma_dvi == "300") { dr_mau.Visible = true; lbl_mau.Visible = true; ds.Rows[0]["ten"] = "Bảng kê "; ds.Rows[1]["ten"] = "Bảng kê 247"; ds.Rows.Add(); ds.Rows[2]["ma"] = "2"; ds.Rows[2]["ten"] = "Bảng kê EMS"; dr_mau.DataSource = ds; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0; }
            if (se.ma_dvi == "680" || se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" || se.ma_dvi == "684" || se.ma_dvi == "685") { dr_mau.Visible = true; lbl_mau.Visible = true; ds.Rows[0]["ten"] = "Bảng kê ngang"; ds.Rows[1]["ten"] = "Bảng kê đứng"; dr_mau.DataSource = ds; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0; }
            if (se.ma_dvi == "170") { dr_mau.Visible = true; lbl_mau.Visible = true; ds.Rows[0]["ten"] = "Bảng kê chung"; ds.Rows[1]["ten"] = "Bảng kê EMS"; ds.Rows.Add(); ds.Rows[2]["ma"] = "2"; ds.Rows[2]["ten"] = "Bảng kê HCM"; ds.Rows.Add(); ds.Rows[3]["ma"] = "3"; ds.Rows[3]["ten"] = "Bảng kê EMS HNI"; dr_mau.DataSource = ds; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0; }
            if (se.ma_dvi == "710") { dr_mau.Visible = true; lbl_mau.Visible = true; ds.Rows[0]["ten"] = "Bảng kê HNI"; ds.Rows[1]["ten"] = "Bảng kê Không gian"; ds.Rows.Add(); ds.Rows[2]["ma"] = "2"; ds.Rows[2]["ten"] = "Bảng kê EMS"; dr_mau.DataSource = ds; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0; }
            if (se.ma_dvi == "780") { dr_mau.Visible = true; lbl_mau.Visible = true; ds.Rows[0]["ten"] = "Bảng kê tuyến phát"; ds.Rows[1]["ten"] = "Bảng kê RALDAVEX"; ds.Rows.Add(); ds.Rows[2]["ma"] = "2"; ds.Rows[2]["ten"] = "Bảng kê chia tuyến"; ds.Rows.Add(); ds.Rows[3]["ma"] = "3"; ds.Rows[3]["ten"] = "Bảng kê hải phòng"; dr_mau.DataSource = ds; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0; }
            if (se.ma_dvi == "840" || se.ma_dvi == "841" || se.ma_dvi == "842") { dr_mau.Visible = true; lbl_mau.Visible = true; ds.Rows[0]["ten"] = "Bảng kê"; ds.Rows[1]["ten"] = "Bảng kê bill đối tác"; dr_mau.DataSource = ds; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0; }
            // Branches 970 and 971 show dr_mau but leave lbl_mau hidden.
            if (se.ma_dvi == "970") { dr_mau.Visible = true; ds.Rows[0]["ten"] = "Bảng kê EMS"; ds.Rows[1]["ten"] = "Bảng kê Raldavex"; dr_mau.DataSource = ds; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0; }
            if (se.ma_dvi == "971") { dr_mau.Visible = true; ds.Rows[0]["ten"] = "Bảng kê EMS"; ds.Rows[1]["ten"] = "Bảng kê chung"; dr_mau.DataSource = ds; dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0; }
            // --------- mã từ thu, tách hàng 2,3 --------
            if (se.ma_dvi == "530" || se.ma_dvi == "531" || se.ma_dvi == "532" || se.ma_dvi == "350" || se.ma_dvi == "351" || se.ma_dvi == "360" || se.ma_dvi == "148" || se.ma_dvi == "142" || se.ma_dvi == "141" || se.ma_dvi == "400" ||
               se.ma_dvi == "401" || se.ma_dvi == "402" || se.ma_dvi == "150" || se.ma_dvi == "340" || se.ma_dvi == "220" || se.ma_dvi == "660" ||
               se.ma_dvi == "640" || se.ma_dvi == "641" || se.ma_dvi == "642" || se.ma_dvi == "643" || se.ma_dvi == "330" || se.ma_dvi == "650" || se.ma_dvi == "651" || b_kieu_cty == "740")
            { chk_tn.Visible = true; DataTable ds_kh = Cthuvien.se.b_dt_ma_kh.Copy(); Cthuvien.bang.P_BO_HANG(ref ds_kh, "loai", "2"); Cthuvien.bang.P_BO_HANG(ref ds_kh, "loai", "3"); Cthuvien.bang.P_BO_COT(ref ds_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "mat_khau", "di_dong", "dien_thoai", "email", "bhoat_dong" });
                // For the branches listed, or when b_kieu_cty is already "740": the customer list
                // is a copy of the session customer table with loai 2 and 3 handed to P_BO_HANG
                // and all contact and account columns dropped. Only ma, ten and any other
                // remaining columns reach the dropdown.
                DataTable newds_kh = ds_kh.Copy();
                if (se.ma_dvi==  "850" || se.ma_dvi == "851") 
                {
                    for (int i = 0; i < newds_kh.Rows.Count; i++) 
                    {
                        newds_kh.Rows[i]["ma"] = newds_kh.Rows[i]["ma"].ToString() + "--" + newds_kh.Rows[i]["ten"].ToString();
                    }
                }
                dr_kh.DataSource = newds_kh;
                // Attaches dr_kh as the cell editor of gr_lke's ma_kh column, so customers are
                // picked from this list in the grid.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh;
                // den
                DataTable ex = Cthuvien.dbsql.Fdt_LK_RD("CPN_NUOC_LKE_KTHAC_DI"); dr_den.DataSource = ex;
                // KIEM TRA CỘT TRÀN
                try
                {
                    // Each column toggle checkbox is moved to the left edge of its column's cell
                    // in the first grid row. If gr_lke has no rows yet, Rows[0] throws and the
                    // catch skips the remaining alignments and CT_MOI.
                    int left_start = this.gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect.Left;
                    kluong_phat.Left = left_start;

                    int left_start2 = this.gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect.Left;
                    tinh.Left = left_start2;

                    int left_start3 = this.gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect.Left;
                    huyen.Left = left_start3;

                    int left_start4 = this.gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect.Left;
                    cod.Left = left_start4;

                    int left_start5 = this.gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement().Rect.Left;
                    cuoc_phat.Left = left_start5;

                    int left_start6 = this.gr_lke.Rows[0].Cells["dv_bs"].GetUIElement().Rect.Left;
                    dv_bs.Left = left_start6;

                    int left_start7 = this.gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect.Left;
                    cuoc_bs.Left = left_start7;

                    int left_start8 = this.gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect.Left;
                    ghi_chu.Left = left_start8;
                    // CT_MOI runs only when all eight alignments succeed.
                    CT_MOI();
                }
                catch { }
            }
            // ---- textbox để show chi tiet ma huyen
            DataTable ds2 = Cthuvien.se.b_dt_sp.Copy(); ten_huyen.Text = "";
            // Builds a one-line legend from the session b_dt_sp table. For example, rows (01, A)
            // and (02, B) give "01-A; 02-B; ", with a trailing separator.
            for (int i = 0; i < ds2.Rows.Count; i++) { ten_huyen.Text = ten_huyen.Text + ds2.Rows[i]["ma"].ToString() + "-" + ds2.Rows[i]["ten"].ToString() + "; "; }
            // KET NOI / PHI KET NOI
            lbl_knoi.Visible = true; knoi.Visible = true; lbl_phi_kn.Visible = true; phi_kn.Visible = true;
            // The connection-fee types are loaded for every branch; knoi shows ten and returns ma.
            DataTable dtknoi = Cthuvien.dbsql.Fdt_LKE("BP_MA_KNOI");
            knoi.DataSource = dtknoi;
            knoi.DisplayMember = "ten";
            knoi.ValueMember = "ma";
            // cac chi nhanh sau tu full quyen
            if (se.ma_dvi == "530" || se.ma_dvi == "531" || se.ma_dvi == "532" || se.ma_dvi == "570" || se.ma_dvi == "571" ||
                se.ma_dvi == "740" || se.ma_dvi == "743" || se.ma_dvi == "741" || se.ma_dvi == "730" || se.ma_dvi == "731" || se.ma_dvi == "170" || se.ma_dvi == "171" || se.ma_dvi == "172" || se.ma_dvi == "260" ||
                se.ma_dvi == "350" || se.ma_dvi == "351" || se.ma_dvi == "360" || se.ma_dvi == "420" || se.ma_dvi == "440" || se.ma_dvi == "460" || se.ma_dvi == "400" || se.ma_dvi == "401" || se.ma_dvi == "402" || se.ma_dvi == "310" || se.ma_dvi == "330" || se.ma_dvi == "280" || se.ma_dvi == "150" ||
                se.ma_dvi == "340" || se.ma_dvi == "460" || se.ma_dvi == "220" || se.ma_dvi == "660" || se.ma_dvi == "200" || se.ma_dvi == "210" || se.ma_dvi == "900" || se.ma_dvi == "910" || se.ma_dvi == "920" || se.ma_dvi == "890" || se.ma_dvi == "610" || se.ma_dvi == "510" ||
                se.ma_dvi == "350" || se.ma_dvi == "351" || se.ma_dvi == "190" || se.ma_dvi == "930" || se.ma_dvi == "130" || se.ma_dvi == "950" || se.ma_dvi == "490" ||
                se.ma_dvi == "640" || se.ma_dvi == "641" || se.ma_dvi == "642" || se.ma_dvi == "643" || se.ma_dvi == "650" || se.ma_dvi == "651" ||
                se.ma_dvi == "520" || se.ma_dvi == "160" ||
                se.ma_dvi == "170" || se.ma_dvi == "120" || se.ma_dvi == "710" || se.ma_dvi == "550" || se.ma_dvi == "415") { b_kieu_cty = "740"; }
        }
        /// <summary>
        /// The clock only runs while no document is loaded. Once b_so_id_ctu holds a real id, gio
        /// keeps the value last shown or loaded.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            try { if (b_so_id_ctu == "0") { gio.Text = System.DateTime.Now.ToString("HH:mm:ss"); } } catch { }
        }
        /// <summary>
        /// Rebinds ma_dtac from a copy of b_dt_bcuoc, chosen by the route-type index. Index 1
        /// passes loai 1 and 2 to P_BO_HANG, index 2 passes 0 and 2, and index 3 passes 0 and 1.
        /// Index 0, or any other index, binds the whole list. Working on a copy lets the next
        /// choice start again from the full list.
        /// </summary>
        private void P_TUYEN_PHAT()
        {
            // If reading the index throws, act stays 0 and the unfiltered list is bound.
            int act = 0; try { act = this.loai_tp.SelectedIndex; } catch { }
            DataTable dt = this.b_dt_bcuoc.Copy();
            // tuyen phat
            if (act == 1) { Cthuvien.bang.P_BO_HANG(ref dt, "loai", "1"); Cthuvien.bang.P_BO_HANG(ref dt, "loai", "2"); }
            // tuyen noi
            if (act == 2) { Cthuvien.bang.P_BO_HANG(ref dt, "loai", "0"); Cthuvien.bang.P_BO_HANG(ref dt, "loai", "2"); }
            // di quoc te
            if (act == 3) { Cthuvien.bang.P_BO_HANG(ref dt, "loai", "0"); Cthuvien.bang.P_BO_HANG(ref dt, "loai", "1"); }
            // loai is only needed for filtering. The catch keeps binding going when the column is
            // already absent.
            try { dt.Columns.Remove("loai"); } catch { }
            this.ma_dtac.DataSource = dt;
            this.ma_dtac.DisplayMember = "ten";
            this.ma_dtac.ValueMember = "ma";
        }
        /// <summary>
        /// Finds the grid column by the checkbox's Name, so each checkbox must be named exactly
        /// like a column key in band 0, otherwise Columns[] throws. Unchecked makes the column
        /// read-only (NoEdit) and checked makes it editable.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (chk_col.Checked == false) { gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.NoEdit; }
            else { gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit; }
        }
        /// <summary>
        /// Lists waiting items for the selected partner on the header date. The partner code and
        /// the date, converted to a number by CNG_SO, go to CPN_BP_TON. The result is copied into
        /// ultraDataSource1, which is then rebound to gr_lke.
        /// </summary>
        private void P_LKE()
        {
            try
            {
                // b_so_id_ctu is reset before anything can fail, so the clock resumes even if the
                // listing throws. With no partner selected, Value.ToString() throws and the catch
                // leaves the grid as it was.
                b_so_id_ctu = "0"; string bdc = ma_dtac.Value.ToString(); int ngay = Cthuvien.chuyen.CNG_SO(this.ngay_ht.Text);
                DataTable xx = Cthuvien.dbsql.Fdt_LKE(new object[] { bdc, ngay }, "CPN_BP_TON");
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, xx);
                this.gr_lke.DataSource = this.ultraDataSource1;
            }
            catch { }
        }
        /// <summary>
        /// Returns the rows from CPN_BEST_BP for the given id, or null if the call throws, so
        /// callers must check for null before using the result.
        /// </summary>
        private DataTable P_BILL_GOC(string b_so_id)
        { DataTable dt = null; try { dt = Cthuvien.dbsql.Fdt_LKE(new object[] { b_so_id }, "CPN_BEST_BP"); } catch { } return dt; }
    }
}
