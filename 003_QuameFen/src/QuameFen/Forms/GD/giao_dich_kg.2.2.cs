/*
 * Prepares the giao_dich_kg form when it loads. It rescales the form and its grids to the primary
 * screen and fills the drop-downs and grid editors from lookups run through dbsql. It shows, hides
 * or moves controls based on the session unit code se.ma_dvi and on option flags read with
 * lenh.FQL_KTRA. When the form has an Owner, it opens the record whose id is in the owner's
 * "ret_so_ctu" control and selects it in gr_lke. Otherwise it stamps the current date and time and
 * lists that day's records. It also sets fields such as b_vat, b_tg, b_dt_sp, b_nhap_kh and
 * b_kieu_cty, which the rest of the partial class reads later.
 */
using Cthuvien;
using System;
using System.Data.SqlClient;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using System.Data.OracleClient;
using System.Data;
using tx = System.Convert;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Security.Cryptography;
using System.Web;
using CrystalDecisions.Shared;




namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : Cthuvien.fnhap
    { 


        private void giao_dich_Load(object sender, EventArgs e)
        {
            so_in.SelectedIndex = 0;

            // se holds the session values used below: unit code ma_dvi, user nsd and area kvuc.
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            int b_height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            int so_vi_tri = this.button2.Location.Y;
            int b_kc = this.Height;

            int width_screen = 0;
            int width_form = 0;
            // Screens 1366 px wide or more are scaled here, and narrower ones go through
            // form.P_KTHUOC in the else branch.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // This is the horizontal scale factor: screen width × 1351/1366/1364. A 1366 px
                // screen gives about 0.99 and a 1920 px screen gives about 1.39.
                float X = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                float Y = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
                // Only the horizontal size is scaled. The height factor is fixed at 1 because
                // height is set further down from the screen height.
                SizeF siz = new SizeF(X, 1F);
                this.Scale(siz);
                foreach (Control contrl in this.Controls)
                {
                    // Each top-level control's font is replaced with Times New Roman at its old
                    // size × X. At 1920 px, 9 pt becomes about 12.5 pt.
                    contrl.Font = new Font("Times New Roman", contrl.Font.SizeInPoints * X);

                    if (contrl is GR_lke)
                    {
                        // Column widths in band 0 are multiplied by X and floored. At X ≈ 1.39, a
                        // 100 px column becomes 139 px.
                        for (int i = 0; i < (contrl as GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (contrl as GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)((contrl as GR_lke).DisplayLayout.Bands[0].Columns[i].Width * X)).ToString());
                        }
                    }
                    if (contrl is UltraGrid)
                    {
                        for (int i = 0; i < (contrl as UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (contrl as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)((contrl as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * X)).ToString());
                        }
                    }
                }
                // If the list grid is still wider than the screen minus 20 px, both grids are
                // shrunk by the same factor. After that, gr_lke is about 1142/1280 (≈ 89%) of the
                // screen width. Example: screen 1366 and gr_lke 1400 give a factor of about 0.87,
                // so gr_lke becomes 1218.
                if (gr_lke.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    X = float.Parse("1142") / float.Parse("1280.000") * float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((double)(gr_lke.Width * X)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor((double)(gr_ctu.Width * X)).ToString());

                }
            }
            else
            {
                float x = float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364;
                float y = float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 595;
                // P_KTHUOC is given the design size 1364 × 603 for screens narrower than 1366 px.
                form.P_KTHUOC(this, 1364, 603);
                if (gr_lke.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    x = float.Parse("1142") / float.Parse("1280.000") * float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_lke.Width.ToString());
                    gr_lke.Width = int.Parse(Math.Floor((double)(gr_lke.Width * x)).ToString());
                    gr_ctu.Width = int.Parse(Math.Floor((double)(gr_ctu.Width * x)).ToString());

                }
            }
            // The sizes are read again because the scaling above has changed the form's width and
            // height.
            b_height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            b_kc = this.Height;
            width_screen = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            width_form = this.Width;
            // The form grows until its bottom sits 105 px (screens under 800 px high) or 95 px
            // above the screen bottom. Example: screen 768 and form 600 give 600 + 63 = 663.
            if (b_height < 800)
            {
                this.Height = this.Height + (b_height - b_kc - 105);
            }
            else
            {
                this.Height = this.Height + (b_height - b_kc - 95);
            }
            // Both grids grow by the same delta, always with the 95 px margin. panel1 is then
            // placed 5 px under gr_lke.
            this.gr_lke.Height += b_height - b_kc - 95;
            this.gr_ctu.Height += b_height - b_kc - 95;
            this.panel1.Top = this.gr_lke.Top + this.gr_lke.Height + 5;
            // The form width becomes the screen width minus a margin that depends on the width
            // bracket: 5, 10, 25, 45 or 75 px. Example: a 1366 px screen falls in the 1360–1600
            // bracket, so the form becomes 1341 px wide.
            if (width_screen >= 1920)
            {
                this.Width = this.Width + (width_screen - width_form - 5);
            }
            if (width_screen < 1900 & width_screen >= 1600)
            {
                this.Width = this.Width + (width_screen - width_form - 10);
            }
            if (width_screen >= 1360 & width_screen < 1600)
            {
                this.Width = this.Width + (width_screen - width_form - 25);
            }
            if (width_screen < 1360 & width_screen >= 1028)
            {
                this.Width = this.Width + (width_screen - width_form - 45);
            }
            if (width_screen < 1028)
            {
                this.Width = this.Width + (width_screen - width_form - 75);
            }
            this.Top = 0;
            this.Left = 0;
            // gr_ctu sits 10 px right of gr_lke. so_hieu is right-aligned to gr_ctu's right edge,
            // and ultraLabel3 sits 35 px left of so_hieu.
            this.gr_ctu.Left = this.gr_lke.Left + this.gr_lke.Width + 10;
            this.so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;
            this.ultraLabel3.Left = this.so_hieu.Left - 35;
            Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();
            // The knoi selector is shown when the "ket_noi" flag is "C". Because the unit check
            // comes after it, unit 200 always ends with knoi hidden.
            if (Cthuvien.lenh.FQL_KTRA("ket_noi") == "C")
            {
                this.lbl_knoi.Visible = true;
                knoi.Visible = true;
            }
            if (se.ma_dvi == "200")
            {
                this.lbl_knoi.Visible = false;
                knoi.Visible = false;
            }
           
            // With an Owner, the form opens an existing record instead of listing today's entries.
            if (this.Owner != null)
            {
               
                // The owner must have a control named "ret_so_ctu". If CPN_CTU_TEN returns no
                // rows, Rows[0] throws and the rest of the load does not run.
                string so_id = this.Owner.Controls["ret_so_ctu"].Text;
                object[] _p1_dh = new object[] { so_id };
                DataTable b_dt_dh = dbsql.Fdt_LKE(_p1_dh, "CPN_CTU_TEN");

                this.b_so_id_ctu = b_dt_dh.Rows[0]["so_id_ctu"].ToString();
                DataTable b_dt_mabc = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = b_dt_mabc;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";
                DataTable b_dt_knoi = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = b_dt_knoi;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";
                // CHUYEN_HANG runs with the record's so_id_ctu before the loop below scans gr_lke
                // for the owner's id.
                this.CHUYEN_HANG(b_so_id_ctu, "0");
                // Each row whose so_id matches gets cell 1 activated and leaves edit mode. If
                // several rows match, the last one stays active.
                for (int i = 0; i < this.gr_lke.Rows.Count; i++)
                {
                    if (this.gr_lke.Rows[i].Cells["so_id"].Value.ToString() == so_id)
                    {
                        this.gr_lke.Rows[i].Cells[1].Activate();
                        this.gr_lke.PerformAction(UltraGridAction.ExitEditMode);

                    }
                }
            }
            else
            {
                // The date is written as dd/MM/yyyy, so the "/" branch below is the one taken
                // here.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int ngay_chuyen = 0;
                if (ngay_nh.Text.Contains("/"))
                {
                    ngay_chuyen = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    // For slash-free text laid out as ddMMyyyy, this builds a yyyyMMdd integer, so
                    // "15092014" becomes 20140915.
                    ngay_chuyen = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                object[] _pldk = new object[] { ngay_chuyen.ToString() };
                // CPN_CTU_LKE returns several tables. Table 1 fills ma_bcuoc and table 2 fills
                // knoi.
                DataSet dsDoi = dbsql.Fds_LKE(_pldk, "CPN_CTU_LKE");
                DataTable b_dt_mabc = dsDoi.Tables[1];
                ma_bcuoc.DataSource = b_dt_mabc;
                ma_bcuoc.SelectedIndex = 0;
                // If table 2 is missing, the error is swallowed and knoi stays unbound.
                try
                {
                    DataTable b_dt_knoi = dsDoi.Tables[2];
                    knoi.DataSource = b_dt_knoi;
                    knoi.SelectedIndex = 0;
                }

                catch { }
                // P_LKE runs only after the two combos are bound.
                P_LKE();
                
            }
            // The "cuoc_qt_vnd" flag is kept in a field and also controls whether tn_qt and
            // lbl_den are visible.
            b_cuoc_qt_vnd = Cthuvien.lenh.FQL_KTRA("cuoc_qt_vnd");
            if (b_cuoc_qt_vnd == "C")
            {
                tn_qt.Visible = true;
                lbl_den.Visible = true;
            }


            // Unit 190 is fixed to VND. The VAT box is unchecked and the currency controls are
            // hidden.
            if (se.ma_dvi == "190")
            {
                this.chk_vat.Checked = false;
                this.chk_vat.Visible = false;
                this.lbl_nte.Visible = false;
                ma_nt.Text = "VND";
                ma_nt.Visible = false;
            }

            this.ultraLabel3.Left = this.so_hieu.Left - 35;
            try
            {
                // With "khai_thac" = "C", several header controls are hidden and the rest of the
                // row is re-laid from gio_nh rightward at fixed offsets. Any error here is
                // swallowed.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    
                    float x = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    lbl_tp.Visible = false;
                    ma_bcuoc.Visible = false;
                    chk_dtac.Visible = false;
                    tui_so.Visible = false;
                    lbl_cso.Visible = false;
                    int them=int.Parse(Math.Floor((double)(45 * x)).ToString());
                    if (!this.tn_qt.Visible)
                    {
                        them += 100;
                    }
                    this.lbl_den.Left = this.gio_nh.Left + 65;
                    this.tn_qt.Left = this.lbl_den.Left + 40;
                    this.lbl_nte.Left = this.tn_qt.Left + 50;
                    this.ma_nt.Left = this.lbl_nte.Left + lbl_nte.Width + 5;
                    this.chk_vat.Left = this.ma_nt.Left + 55;
                    this.lbl_ct.Left = this.chk_vat.Left + 55;
                    this.ten_ctu.Left = this.lbl_ct.Left + 115;


                }
            }
            catch
            {
            }
            try
            {
                if (Cthuvien.lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    tinh_gui.Visible = true;
                    lbl20.Visible = true;
                }
            }
            catch
            {
            }

            // tinh_gui takes the session area whether or not it was made visible above.
            tinh_gui.Text = se.kvuc;


            if (Cthuvien.lenh.FQL_KTRA("thanh_toan") == "K")
            {
                btn_in_nhieu.Visible = false;
            }

            // The VAT, service VAT and exchange-rate values are read once here and kept in fields
            // for later calculations.
            b_vat = Cthuvien.lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = Cthuvien.lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = Cthuvien.lenh.FQL_HOI("ty_gia", "1", "", "", "");




            // The same table instance is bound to both dr_tinh and dr_den, so the two editors
            // share one data source.
            DataTable _b_tinh = Cthuvien.dbsql.Fdt_LKE("CPN_NUOC_LKE");
            Cthuvien.bang.P_DOI_VTRI(ref _b_tinh, "ma", "ten");
            this.dr_tinh.DataSource = _b_tinh;
            this.dr_tinh.DisplayMember = "ten";
            this.dr_tinh.ValueMember = "ma";
            this.dr_den.DataSource = _b_tinh;


            b_dt_sp = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            // The customer list is cached in the static se.b_dt_ma_kh and is fetched only when the
            // cache is empty. Work is done on a copy so the changes below leave the cache
            // untouched.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
            {
                Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            DataTable _b_kh = Cthuvien.se.b_dt_ma_kh.Copy();
            // P_BO_HANG is applied to the copy with column "loai" and values "2" and "3".
            Cthuvien.bang.P_BO_HANG(ref _b_kh, "loai", "2");
            Cthuvien.bang.P_BO_HANG(ref _b_kh, "loai", "3");
            if (se.ma_dvi == "210")
            {
                // For unit 210, "cmt" is left out of this list because the loop below still reads
                // it. Only after ma is rewritten to "ma-cmt" (for example "KH01" and "123" give
                // "KH01-123") is cmt passed to P_BO_COT.
                Cthuvien.bang.P_BO_COT(ref _b_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });
                for (int i = 0; i < _b_kh.Rows.Count; i++)
                {
                    _b_kh.Rows[i]["ma"] = _b_kh.Rows[i]["ma"].ToString() + "-" + _b_kh.Rows[i]["cmt"].ToString();
                }
                Cthuvien.bang.P_BO_COT(ref _b_kh, new string[] { "cmt" });
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else if (se.ma_dvi == "190")
            {
                // For unit 190, "ten_tat" is kept until the loop copies it into ma, and then it is
                // passed to P_BO_COT. In both cases the ma_kh column suggests matches that contain
                // the typed text.
                Cthuvien.bang.P_BO_COT(ref _b_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "cmt", "mo_ta" });
                for (int i = 0; i < _b_kh.Rows.Count; i++)
                {
                    _b_kh.Rows[i]["ma"] = _b_kh.Rows[i]["ten_tat"].ToString();
                }
                Cthuvien.bang.P_BO_COT(ref _b_kh, new string[] { "ten_tat" });
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            {
                Cthuvien.bang.P_BO_COT(ref _b_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });
            }
            // dr_kh_cu and dr_kh share the same filtered table, and column 1 of dr_kh is widened
            // to 300 px.
            this.dr_kh_cu.DataSource = _b_kh;
            this.dr_kh.DataSource = _b_kh;
            this.dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;
            DataTable _b_cbo = Cthuvien.se.b_dt_cbo.Copy();
            this.dr_nvgn.DataSource = _b_cbo;
            this.dr_nvgn.DisplayLayout.Bands[0].Columns[1].Width = 300;
            // A second copy of the staff table gives dr_cbo a source with "ten" passed to
            // P_BO_COT, so dr_nvgn's copy keeps that column.
            DataTable _b_nvt = Cthuvien.se.b_dt_cbo.Copy();
            bang.P_BO_COT(ref _b_nvt, new string[] { "ten" });
            dr_cbo.DataSource = _b_nvt;
            if (se.ma_dvi == "380")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận";
                phong.Checked = true;
            }

            // For units 640, 170 and 171, the VAT box is forced on and locked.
            if (se.ma_dvi == "640" | se.ma_dvi == "170" | se.ma_dvi == "171")
            {
                this.chk_vat.Enabled = false;
                this.chk_vat.Checked = true;
            }

            object[] _p1 = new object[] { "phieu_thu" };

            DataTable dt = new DataTable();
            dt = Cthuvien.dbsql.Fdt_LKE(_p1, "CPN_LOAI_TIEU_DE");
            // The print-template selector is shown only when more than one "phieu_thu" title
            // exists. Each item's key is its row index as text ("0", "1", …), and the first is
            // selected.
            if (dt.Rows.Count > 1)
            {
                mau_in.Visible = true;
                mau_in.Items.Clear();
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    mau_in.Items.Add(j.ToString(), dt.Rows[j]["ten"].ToString());
                }
                mau_in.SelectedIndex = 0;
            }

            if (se.ma_dvi == "300")
            {
                // For unit 300, the entry date is locked unless FQL_HOI_Q("CPN", "NBO", "Q")
                // returns "C".
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    ngay_nh.Enabled = false;
                }
            }
            
            // These are the payment-mode codes for dr_ttoan: T, C and P for every unit, with N
            // added as row 3 for units 150, 683, 640, 641 and 642. The code serves as both display
            // and value.
            DataTable _b_ty_gia1 = new DataTable();
            _b_ty_gia1.Columns.Add("ma",typeof(string));
            _b_ty_gia1.Rows.Add();
            _b_ty_gia1.Rows.Add();
            _b_ty_gia1.Rows.Add();
            _b_ty_gia1.Rows[0][0] = "T";
            _b_ty_gia1.Rows[1][0] = "C";
            _b_ty_gia1.Rows[2][0] = "P";
            if (se.ma_dvi == "150" | se.ma_dvi == "683" | se.ma_dvi == "640" | se.ma_dvi == "641" | se.ma_dvi == "642")
            {
                _b_ty_gia1.Rows.Add();
                _b_ty_gia1.Rows[3][0] = "N";
            }
            this.dr_ttoan.DataSource = _b_ty_gia1;
            this.dr_ttoan.DisplayMember = "ma";
            this.dr_ttoan.ValueMember = "ma";
            this.gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
            b_xem_cuoc = Cthuvien.lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            int ngay_nh_1 = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            // Entry dates before 20140915 force b_nhap_kh to "K" whatever the option says.
            if (ngay_nh_1 < 20140915) b_nhap_kh = "K";
            DataTable _b_kh_ms = Cthuvien.se.b_dt_ma_kh.Copy();
            // When customers are entered through ten_ctu, the ma_kh checkbox is hidden and
            // unchecked, and the grid's ma_kh column becomes read-only.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                Cthuvien.bang.P_BO_COT(ref _b_kh_ms, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau" });
                Cthuvien.bang.P_DOI_VTRI(ref _b_kh_ms, "ma", "ten_tat");
                this.ten_ctu.DataSource = _b_kh_ms;
                this.ma_kh.Visible = false;
                ma_kh.Checked = false;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }




            // Both session tables are reloaded on every form load. b_dt_dv_gt is keyed by the
            // entry date as a number together with 2.
            Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

            int ngaysmoden = chuyen.CNG_SO(ngay_nh.Text);
            Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { ngaysmoden, 2 }, "BP_MA_KGIA_LKE");



            // Header controls are lined up with the X position of the matching cells in row 0. If
            // the grid has no rows or a column is missing, the block stops at that cell and the
            // error is swallowed. Separate try blocks keep one failing group from skipping the
            // others.
            try
            {
                System.Drawing.Rectangle _pos = (this.gr_lke.Rows[0].Cells["huyen"]).GetUIElement().Rect;
                this.huyen.Left = _pos.Left;
                System.Drawing.Rectangle _posST = (this.gr_lke.Rows[0].Cells["kluong"]).GetUIElement().Rect;
                this.kluong.Left = _posST.Left;
                System.Drawing.Rectangle _posSL = (this.gr_lke.Rows[0].Cells["vung_sau"]).GetUIElement().Rect;
                this.vung_sau.Left = _posSL.Left;
                System.Drawing.Rectangle _posPO = (this.gr_lke.Rows[0].Cells["cod"]).GetUIElement().Rect;
                this.cod.Left = _posPO.Left;
            }
            catch { }

            try
            {
                System.Drawing.Rectangle _posDVT = (this.gr_lke.Rows[0].Cells["cuoc_chinh"]).GetUIElement().Rect;
                this.cuoc_chinh.Left = _posDVT.Left;
                System.Drawing.Rectangle _posSLG = (this.gr_lke.Rows[0].Cells["cuoc_bs"]).GetUIElement().Rect;
                this.cuoc_bs.Left = _posSLG.Left;
                System.Drawing.Rectangle _posDCT = (this.gr_lke.Rows[0].Cells["dthu"]).GetUIElement().Rect;
                this.dthu.Left = _posDCT.Left;
                System.Drawing.Rectangle _posHSO = (this.gr_lke.Rows[0].Cells["pt_tt"]).GetUIElement().Rect;
                this.pt_tt.Left = _posHSO.Left;
                System.Drawing.Rectangle _posGC = (this.gr_lke.Rows[0].Cells["ghi_chu"]).GetUIElement().Rect;
                this.ghi_chu.Left = _posGC.Left;
            }
            catch { }
            try
            {
                System.Drawing.Rectangle _posqd = (this.gr_lke.Rows[0].Cells["kluong_qd"]).GetUIElement().Rect;
                this.kluong_qd.Left = _posqd.Left;
            }
            catch { }
            try
            {
                System.Drawing.Rectangle _posTN = (this.gr_lke.Rows[0].Cells["tinh"]).GetUIElement().Rect;
                this.tinh.Left = _posTN.Left;
            }
            catch { }

            try
            {
                // Unit 631 also shows dchi over the ten_kh column, and the ADMIN user sees its
                // computed Left value in a message box.
                if (se.ma_dvi == "631")
                {
                    System.Drawing.Rectangle _posDChi = (this.gr_lke.Rows[0].Cells["ten_kh"]).GetUIElement().Rect;
                    this.dchi.Left = _posDChi.Left;
                    this.dchi.Visible = true;
                    if (se.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                }
            }
            catch { }
            try
            {
                System.Drawing.Rectangle _posDChi = (this.gr_lke.Rows[0].Cells["ng_nhan"]).GetUIElement().Rect;
                this.ng_nhan.Left = _posDChi.Left;
            }
            catch { }






            // Units in this list get b_kieu_cty "740". Units that match no rule keep the field's
            // existing value.
            if (se.ma_dvi == "740" | se.ma_dvi == "741" | se.ma_dvi == "743" | se.ma_dvi == "210" | se.ma_dvi == "631" | se.ma_dvi == "730" | se.ma_dvi == "760" | se.ma_dvi == "170" | se.ma_dvi == "171" | se.ma_dvi == "172" | se.ma_dvi == "680" | se.ma_dvi == "681" | se.ma_dvi == "682" | se.ma_dvi == "683" | se.ma_dvi == "685" | se.ma_dvi == "685" | se.ma_dvi == "686" | se.ma_dvi == "687" | se.ma_dvi == "688" | se.ma_dvi == "689" | se.ma_dvi == "690" | se.ma_dvi == "691" | se.ma_dvi == "180" | se.ma_dvi == "181" | se.ma_dvi == "182" | se.ma_dvi == "183" | se.ma_dvi == "184" | se.ma_dvi == "110" | se.ma_dvi == "120" | se.ma_dvi == "141" | se.ma_dvi == "144" | se.ma_dvi == "280" | se.ma_dvi == "260" | se.ma_dvi == "261" | se.ma_dvi == "262" | se.ma_dvi == "300" | se.ma_dvi == "310" | se.ma_dvi == "320" | se.ma_dvi == "330" | se.ma_dvi == "350" | se.ma_dvi == "351" | se.ma_dvi == "620" | se.ma_dvi == "470" | se.ma_dvi == "642" | se.ma_dvi == "380" | se.ma_dvi == "390" | se.ma_dvi == "400" | se.ma_dvi == "401" | se.ma_dvi == "290" | se.ma_dvi == "420" | se.ma_dvi == "430" | se.ma_dvi == "440" | se.ma_dvi == "460" | se.ma_dvi == "500" | se.ma_dvi == "220" | se.ma_dvi == "340" | se.ma_dvi == "660" | se.ma_dvi == "550" | se.ma_dvi == "510" | se.ma_dvi == "580" | se.ma_dvi == "240" | se.ma_dvi == "590" | se.ma_dvi == "591" | se.ma_dvi == "360" | se.ma_dvi == "850" | se.ma_dvi == "100" | se.ma_dvi == "900" | se.ma_dvi == "920" | se.ma_dvi == "910" | se.ma_dvi == "930" | se.ma_dvi == "160" | se.ma_dvi == "130" | se.ma_dvi == "820" | se.ma_dvi == "130" | se.ma_dvi == "940" | se.ma_dvi == "950" | se.ma_dvi == "520" | se.ma_dvi == "410" | se.ma_dvi == "640" | se.ma_dvi == "641" | se.ma_dvi == "642" | se.ma_dvi == "650" | se.ma_dvi == "960" | se.ma_dvi == "961" | se.ma_dvi == "962" | se.ma_dvi == "963" | se.ma_dvi == "964" | se.ma_dvi == "965" | se.ma_dvi == "980" | se.ma_dvi == "490" | se.ma_dvi == "491" | se.ma_dvi == "960" | se.ma_dvi == "961" | se.ma_dvi == "962" | se.ma_dvi == "963" | se.ma_dvi == "964" | se.ma_dvi == "965" | se.ma_dvi == "700" | se.ma_dvi == "710" | se.ma_dvi == "720" | se.ma_dvi == "550" | se.ma_dvi == "750" | se.ma_dvi == "751" | se.ma_dvi == "105" | se.ma_dvi == "802" | se.ma_dvi == "803" | se.ma_dvi == "804" | se.ma_dvi == "150" | se.ma_dvi == "460" | se.ma_dvi == "461")
            {
                b_kieu_cty = "740";
            }

            // This runs after the list check, so unit 210, which is also in the list, ends with
            // "200".
            if (se.ma_dvi == "200" | se.ma_dvi == "210")
            {
                b_kieu_cty = "200";
            }
            try
            {
                // The "kieu_740" flag is checked last and overrides both unit rules. A failing
                // lookup leaves the earlier value in place.
                if (lenh.FQL_KTRA("kieu_740") == "C")
                {
                    b_kieu_cty = "740";
                }
            }
            catch
            {
            }

        }


    }
}
