/*
 * Sets up the giao_dich_selsavan entry form on load and switches its UltraGrid between view,
 * new-row and edit modes. giao_dich_Load first resizes the form and its grids to the primary
 * screen, then loads lookup tables into the dropdowns. It takes one of two paths: with an Owner it
 * loads the record named by the owner's ret_so_ctu control and selects its grid row; without one
 * it lists today's records through P_LKE. It then shows, hides or locks controls according to
 * lenh.FQL_KTRA flags and the b_se.ma_dvi unit code, and stores settings in fields for later use.
 * gr_xem and gr_nhap both rebind the grid to the shared ultraDataSource1, and gr_nhap numbers new
 * rows from the b_id_dong_moi counter.
 */
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : Cthuvien.fnhap
    {
        /// <summary>
        /// Order matters here: the screen scaling must run before the height and width fit, which
        /// reads the already scaled form size, and the unit-code checks reuse the b_se value
        /// fetched at the start.
        /// </summary>
        private void giao_dich_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;
            se.se_nsd b_se = se.Fse_KTRA();

            int s_cao = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            int c_cao = this.Height;
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // The factor works out to screen width × 1351 / 1366 / 1364. At 1920 px this is
                // about 1.392, and at 1366 px it is about 0.990. It scales the form horizontally
                // only, since the vertical factor is 1.
                float so_ngang = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                this.Scale(new SizeF(so_ngang, 1f));
                foreach (Control ctl in this.Controls)
                {
                    // Each top-level control gets a Times New Roman font scaled by the same
                    // factor. Only direct children of the form are visited, not controls nested
                    // inside panels.
                    ctl.Font = new Font("Times New Roman", ctl.Font.SizeInPoints * so_ngang);
                    if (ctl is GR_lke)
                    {
                        GR_lke grid = ctl as GR_lke;
                        for (int j = 0; j < grid.DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            // Column widths are scaled by the same factor and then floored. For
                            // example, a 100 px column at factor 1.392 becomes 139 px.
                            grid.DisplayLayout.Bands[0].Columns[j].Width = int.Parse(Math.Floor(grid.DisplayLayout.Bands[0].Columns[j].Width * so_ngang).ToString());
                        }
                    }
                    if (ctl is UltraGrid)
                    {
                        UltraGrid grid = ctl as UltraGrid;
                        for (int j = 0; j < grid.DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            grid.DisplayLayout.Bands[0].Columns[j].Width = int.Parse(Math.Floor(grid.DisplayLayout.Bands[0].Columns[j].Width * so_ngang).ToString());
                        }
                    }
                }
            }
            else
            {
                float so_ngang = float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364;
                form.P_KTHUOC(this, 1364, 603);
                if (gr_lke.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // The factor is chosen so that gr_lke ends up about 1142/1280 of the screen
                    // width. For example, on a 1280 px screen a 1300 px grid gets 1142/1300 ≈
                    // 0.878, which brings it to about 1142 px. gr_ctu is scaled by the same
                    // factor.
                    so_ngang = float.Parse("1142") / float.Parse("1280.000") * float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor(float.Parse(gr_lke.Width.ToString()) * (so_ngang)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor(float.Parse(gr_ctu.Width.ToString()) * (so_ngang)).ToString());
                }
            }

            // Screen and form sizes are read again because the scaling above may have changed
            // this.Width and this.Height.
            s_cao = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            c_cao = this.Height;
            int n_rong = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int c_rong = this.Width;


            if (s_cao < 800)
            {
                // This makes the form height equal the screen height minus 105, or minus 95 on
                // screens 800 px or taller. For example, a 768 px screen and a 603 px form give
                // 603 + 60 = 663.
                this.Height = this.Height + (s_cao - c_cao - 105);
            }
            else
            {
                this.Height = this.Height + (s_cao - c_cao - 95);
            }

            // Both grids grow by the same amount as the form, always using the 95 px margin, and
            // panel1 is then placed 5 px below gr_lke.
            gr_lke.Height = gr_lke.Height + (s_cao - c_cao - 95);
            gr_ctu.Height = gr_ctu.Height + (s_cao - c_cao - 95);
            panel1.Top = gr_lke.Top + gr_lke.Height + 5;

            if (n_rong >= 1920)
            {
                // Each width band sets the form width to the screen width minus a margin. For
                // example, with a 1366 px screen and a 1364 px form, 1364 + (1366 − 1364 − 15) =
                // 1351.
                this.Width = this.Width + (n_rong - c_rong - 5);
            }
            if (n_rong < 1900 & n_rong >= 1600)
            {
                this.Width = this.Width + (n_rong - c_rong - 10);
            }
            if (n_rong >= 1360 & n_rong < 1600)
            {
                this.Width = this.Width + (n_rong - c_rong - 15);
            }
            if (n_rong < 1360 & n_rong >= 1028)
            {
                this.Width = this.Width + (n_rong - c_rong - 45);
            }
            if (n_rong < 1028)
            {
                this.Width = this.Width + (n_rong - c_rong - 75);
            }
            this.Top = 0;
            this.Left = 0;
            // gr_ctu is placed 10 px to the right of gr_lke. so_hieu is right-aligned to gr_ctu's
            // right edge, and ultraLabel3 sits 35 px to the left of so_hieu.
            gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;
            so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            ultraLabel3.Left = so_hieu.Left - 35;

            kenh.CHUAN_BI_SO_LIEU_SESSION();
            // Each lenh.FQL_KTRA check in this method acts only on the exact value "C" (or "K" for
            // thanh_toan). Any other value leaves the controls at their designer defaults.
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            if (this.Owner != null)
            {
                // The owner form must have a control named ret_so_ctu. Its text is used to look up
                // the record, and Rows[0] requires the CPN_CTU_TEN lookup to return at least one
                // row.
                string ret_so_id = this.Owner.Controls["ret_so_ctu"].Text;
                DataTable dtb_ctu = dbsql.Fdt_LKE(new object[] { ret_so_id }, "CPN_CTU_TEN");
                b_so_id_ctu = dtb_ctu.Rows[0]["so_id_ctu"].ToString();

                DataTable dt_bc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = dt_bc;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                DataTable dt_kn = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dt_kn;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                // CHUYEN_HANG runs only after both dropdowns have their data sources bound. The
                // row search below depends on the grid rows it produces.
                CHUYEN_HANG(b_so_id_ctu, "0");
                for (var i = 0; i < gr_lke.Rows.Count; i++)
                {
                    // Every row whose so_id text equals ret_so_id gets its second cell activated.
                    // The loop does not stop early, so if several rows match, the last one ends up
                    // active.
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == ret_so_id)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(UltraGridAction.ActivateCell, false, false);
                    }
                }

            }
            else
            {
                // Without an owner, the date and time fields are set to now. The date is written
                // with slashes, so the first branch below is the one taken.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int ngay_so = 0;
                if (ngay_nh.Text.Contains("/"))
                {
                    ngay_so = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    // This branch handles a date typed without separators as ddMMyyyy and rebuilds
                    // it as a yyyyMMdd integer. For example, "01022020" gives "2020" + "02" + "01"
                    // = 20200201.
                    ngay_so = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                object[] b_cls_ngay = { ngay_so.ToString() };
                // CPN_CTU_LKE returns several tables for the day. Table 1 feeds ma_bcuoc and table
                // 2 feeds knoi. The catch below swallows the case where table 2 is missing or
                // binding it fails.
                DataSet b_ds_lke = dbsql.Fds_LKE(b_cls_ngay, "CPN_CTU_LKE");
                DataTable dtb_bc = b_ds_lke.Tables[1];
                ma_bcuoc.DataSource = dtb_bc;
                ma_bcuoc.SelectedIndex = 0;
                try
                {
                    DataTable dtb_kn = b_ds_lke.Tables[2];
                    knoi.DataSource = dtb_kn;
                    knoi.SelectedIndex = 0;
                }
                catch
                { }
                P_LKE();

            }
            if (lenh.FQL_KTRA("kieu_560") == "C")
            {
                // b_kieu_cty is set to "560" only when the flag is "C". Otherwise it keeps
                // whatever value it already had.
                b_kieu_cty = "560";
            }
            try
            {
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    lbl_gnhan.Visible = true;
                    nguoi_nhan.Visible = true;
                    DataTable dt_nsd = dbsql.Fdt_LKE("CPN_MA_NSD_XEM");
                    nguoi_nhan.DataSource = dt_nsd;
                    nguoi_nhan.SelectedIndex = 0;
                }
            }
            catch
            { }
            // The flag value is kept in b_cuoc_qt_vnd for later use, and it also controls whether
            // tn_qt and lbl_den are shown.
            b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }

            try
            {
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                }
            }
            catch
            { }


            try
            {
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch { }
            // tinh_gui is filled from the session's kvuc even when the tu_dvi flag leaves it
            // hidden.
            tinh_gui.Text = b_se.kvuc;

            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;

            }
            // The three values from lenh.FQL_HOI are stored in fields here; this method does not
            // read them again.
            b_vat = lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");

            DataTable dt_unop = dbsql.Fdt_LKE("CPN_NUOC_LKE");
            bang.P_DOI_VTRI(ref dt_unop, "ma", "ten");
            dr_tinh.DataSource = dt_unop;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";

            // The same DataTable instance is bound to both dr_tinh and dr_den, so they share its
            // rows and any edits to it.
            dr_den.DataSource = dt_unop;


            DataTable dt_loai_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            b_dt_sp = dt_loai_sp;

            // se.b_dt_ma_kh is loaded from CPN_MA_KH_DS only while it has no rows, so later loads
            // reuse the filled table. It is copied first so that the column and row changes below
            // do not alter that shared table.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            DataTable dt = se.b_dt_ma_kh.Copy();

            // These calls use the loai column, so they must run before the P_BO_COT calls below,
            // which list loai among the columns they drop.
            bang.P_BO_HANG(ref dt, "loai", "2");
            bang.P_BO_HANG(ref dt, "loai", "3");

            if (b_se.ma_dvi == "210")
            {
                bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh",
            "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
            "nnhan_hcm", "dchi_hcm", "dthoai_hcm","nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he","kvuc","ten_e","ten_tat","cong_no", "dchi_lh","di_dong", "dien_thoai", "email", "mat_khau"});
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // For unit 210, the customer code is joined with its cmt value, so "KH01" and
                    // "123" become "KH01-123". cmt is kept out of the first column list so this
                    // loop can still read it, and it is dropped only afterwards.
                    dt.Rows[i]["ma"] = dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["cmt"].ToString();
                }
                bang.P_BO_COT(ref dt, new string[] { "cmt" });
                // With Contains filtering and SuggestAppend, typing any part of the combined
                // "ma-cmt" text in the ma_kh column offers matches.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = AutoCompleteMode.SuggestAppend;

            }
            else
            {
                bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh",
            "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
            "nnhan_hcm", "dchi_hcm", "dthoai_hcm","nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he","kvuc", "ten_e","ten_tat","cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau"});


            }
            dr_kh_cu.DataSource = dt;

            // dr_kh gets its own copy of the table, with ma rewritten as "ma--ten", for example
            // "KH01--An". dr_kh_cu keeps the unmodified codes.
            DataTable dt_cu = dt.Copy();
            bang.P_BO_COT(ref dt_cu, new string[] { "bhoat_dong", "mo_ta" });
            for (int i = 0; i < dt_cu.Rows.Count; i++)
            {
                dt_cu.Rows[i]["ma"] = dt_cu.Rows[i]["ma"].ToString() + "--" + dt_cu.Rows[i]["ten"].ToString(); ;
            }
            dr_kh.DataSource = dt_cu;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;
            if (b_se.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }

            if (b_se.ma_dvi == "640" || b_se.ma_dvi == "170" || b_se.ma_dvi == "171")
            {
                chk_vat.Enabled = false;
                chk_vat.Checked = true;
            }
            if (b_se.ma_dvi == "210")
            {
                mau_in.Items[0].DisplayText = "cpn";
                mau_in.Items[1].DisplayText = "chành";
            }
            if (b_se.ma_dvi == "820")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }
            if (b_se.ma_dvi == "540")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Invoice";
            }
            if (b_se.ma_dvi == "500")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "A5";
            }
            if (b_se.ma_dvi == "682")
            {
                mau_in.Items[0].DisplayText = "Bill";
                mau_in.Items[1].DisplayText = "Galaxy";
            }
            if (b_se.ma_dvi == "560")
            {
                mau_in.Items[0].DisplayText = "Có KL";
                mau_in.Items[1].DisplayText = "Không KL";
            }
            if (b_se.ma_dvi == "101" || b_se.ma_dvi == "210" || b_se.ma_dvi == "540" || b_se.ma_dvi == "682" || b_se.ma_dvi == "500" || b_se.ma_dvi == "820" || b_se.ma_dvi == "560")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            // Units 181 to 184 get the A4/Norrodor captions. The next block also makes mau_in
            // visible for 180 and 185, but those two keep the default captions.
            if (b_se.ma_dvi == "181" || b_se.ma_dvi == "182" || b_se.ma_dvi == "180" || b_se.ma_dvi == "183" || b_se.ma_dvi == "184")
            {
                mau_in.Items[0].DisplayText = "A4";
                mau_in.Items[1].DisplayText = "Norrodor";
            }
            if (b_se.ma_dvi == "180" || b_se.ma_dvi == "181" || b_se.ma_dvi == "182" || b_se.ma_dvi == "183" || b_se.ma_dvi == "184" || b_se.ma_dvi == "185")
            {
                mau_in.Visible = true;
                mau_in.SelectedIndex = 0;
            }
            if (b_se.ma_dvi == "300")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "A5";
                mau_in.Items[1].DisplayText = "A7";
                mau_in.SelectedIndex = 0;
            }
            if (b_se.ma_dvi == "141")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "HNP";
                mau_in.SelectedIndex = 0;
            }
            if (b_se.ma_dvi == "142")
            {
                mau_in.Visible = true;
                mau_in.Items[0].DisplayText = "VP";
                mau_in.Items[1].DisplayText = "3T";
                mau_in.SelectedIndex = 0;
            }
            if (b_se.ma_dvi == "520")
            {
                // For unit 520, unless FQL_HOI_Q returns "C" for CPN/NBO/Q, both the grid's
                // cuoc_chinh column and the cuoc_chinh control are made read-only. Unit 300 locks
                // ngay_nh under the same check.
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.NoEdit;
                    cuoc_chinh.Enabled = false;
                }
            }
            if (b_se.ma_dvi == "300")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }

            // dr_ttoan offers the codes T, C and P. Units 150 and 683 also get N. The same ma
            // column serves as both display and value.
            DataTable dt_thu = new DataTable();
            dt_thu.Columns.Add("ma", typeof(string));
            dt_thu.Rows.Add();
            dt_thu.Rows.Add();
            dt_thu.Rows.Add();
            dt_thu.Rows[0][0] = "T";
            dt_thu.Rows[1][0] = "C";
            dt_thu.Rows[2][0] = "P";
            if (b_se.ma_dvi == "150" || b_se.ma_dvi == "683")
            {
                dt_thu.Rows.Add();
                dt_thu.Rows[3][0] = "N";
            }
            dr_ttoan.DataSource = dt_thu;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";

            gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");

            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int iNgayNh = chuyen.CNG_SO(ngay_nh.Text);
            // The flag is forced to "K" when ngay_nh, converted to an integer, is below 20140915.
            // So the customer-entry mode below only turns on for dates from that value onward.
            if (iNgayNh < 20140915) b_nhap_kh = "K";
            DataTable dt_ctu = se.b_dt_ma_kh.Copy();
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref dt_ctu, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh",
            "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
            "nnhan_hcm", "dchi_hcm", "dthoai_hcm","nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he","kvuc","ten_e","cong_no", "dchi_lh","ten", "mat_khau"});
                bang.P_DOI_VTRI(ref dt_ctu, "ma", "ten_tat");
                // When customer entry is on, ten_ctu lists the customer table and the ma_kh
                // checkbox is hidden and cleared. The grid's ma_kh column is then disabled, so the
                // customer is no longer picked per row.
                ten_ctu.DataSource = dt_ctu;

                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
            }

            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int iNbo = chuyen.CNG_SO(ngay_nh.Text);
            // se.b_dt_dv_gt is loaded for the current ngay_nh date, so it reflects the date shown
            // at this point in the load.
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { iNbo, 2 }, "BP_MA_KGIA_LKE");

            P_VTRI_CHECKBOX();
        }
        /// <summary>
        /// gr_xem puts the grid into view mode. When b_sua is 2, it resets ultraDataSource1 to one
        /// blank row, binds it, and leaves b_col editable. This is repeated once per column, but
        /// the result is the same single row. For any other b_sua, it sets every column to NoEdit.
        /// </summary>
        private void gr_xem(UltraGrid gr, string b_col)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.ActivateCell, false, false);
                }
                else gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.NoEdit;
            }
        }
        /// <summary>
        /// gr_nhap prepares the grid for a new entry. It makes all columns editable, resets
        /// ultraDataSource1 to one blank row and activates the b_col cell of that row, so the
        /// ActiveRow lines below write into it.
        /// </summary>
        private void gr_nhap(UltraGrid gr, string b_col)
        {
            se.se_nsd b_se = se.Fse_KTRA();

            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }
            try
            {
                // The pt_tt dropdown style is applied inside a try, so a grid without that column
                // still gets the rest of the setup.
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;
            }
            catch { }

            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            // The new row takes b_id_dong_moi as its so_id, and the counter is then incremented.
            // Each call therefore numbers its row one higher than the last.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi; b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";

            gr.ActiveRow.Cells["stt"].Value = "1";
            // The new row's ng_nhan is preset to the nsd value of the session fetched at the top
            // of the method.
            gr.ActiveRow.Cells["ng_nhan"].Value = b_se.nsd;

            // The chon_cot calls always pass gr_lke, whichever grid was passed in as gr.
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

            gr.PerformAction(UltraGridAction.ActivateCell);

            // These columns are locked after the loop that opened every column. Moving this block
            // above the loop would leave them editable.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;

        }
        /// <summary>
        /// gr_sua makes every column editable without touching the data source, so the existing
        /// rows stay in place for editing. ma_kh is set back to Disabled unless FQL_HOI_Q returns
        /// "C" for CPN/NBO/M.
        /// </summary>
        private void gr_sua(UltraGrid gr)
        {

            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                // Each column is handled inside its own try, so an error on one column does not
                // stop the loop; the rest of that column's steps are skipped.
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                        }
                    }
                }
                catch
                { }

            }


            // A cell is activated last so that editing starts after the new activation settings
            // are in place.
            gr.PerformAction(UltraGridAction.ActivateCell);

        }
    }
}
