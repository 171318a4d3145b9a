/*
 * Fits the drop-ship form to the primary screen, fills its combos and drop-downs from stored
 * lookups, reads permission flags and rates, and sets which grid columns accept input. The Load
 * handler does most of the work: it scales and widens the controls, then takes one of two paths.
 * If an owner form opened it, it finds that form's voucher and loads its rows through CHUYEN_HANG;
 * otherwise it stamps the current date and time and lists vouchers through P_LKE. The public b_
 * fields hold state that these steps read or set, such as rates, permission flags and the next
 * new-row id. gr_xem, gr_nhap and gr_sua switch a grid between viewing, entering and editing by
 * changing column activation on the grid's first band.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Cthuvien;
using DevComponents.DotNetBar;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dropship : Cthuvien.fnhap
    {
        /// <summary>
        /// gr_xem tests only for the value 2, which resets the grid to one blank row; any other
        /// value disables every column.
        /// </summary>
        public int b_sua = 2;//1 : sửa;2 : nhập
        public int b_so_cot = 27;
        /// <summary>
        /// Load sets this from the voucher row found for the owner form's number and then passes it
        /// to CHUYEN_HANG.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        public string b_ma_vung = "";
        public double b_phu_phi = 0;
        /// <summary>
        /// Load replaces b_vat, b_vat_dv and b_tg with values from lenh.FQL_HOI, so these initial
        /// values hold only until the form loads.
        /// </summary>
        public double b_vat = 0;        
        public double b_vat_dv = 0;
        public double b_cuoc_chinh = 0;
        public string b_dv = "";
        public string b_ma_dv = "";
        public string b_sp = "";
        public string b_ma_sp = "";
        public string b_act_so_hieu = "";
        public double b_tg = 1;
        public bool b_enter = true;
        /// <summary>
        /// Load fills this from the CPN_MA_LOAI_SP_XEM lookup.
        /// </summary>
        public DataTable b_dt_sp = null;
        public DataTable b_dt_dv_cd = null;
        public DataTable b_dt_dv_gt = null;
        public DataTable b_dt_dchi = null;
        public DataTable b_dt_ten_nhan = null;
        public string b_loi_dv = "";
        public string b_so_hieu_enter = "0";
        /// <summary>
        /// Load replaces this default with the result of lenh.FQL_HOI_Q("CPN", "NTN", "X").
        /// </summary>
        public string b_xem_cuoc = "C";
        /// <summary>
        /// Load reads this from the nhap_kh flag. It is then forced to "K" when the entry date's
        /// number falls below a fixed cutoff. When it is "C", the customer column is locked and
        /// ten_ctu gets a trimmed customer list.
        /// </summary>
        public string b_nhap_kh = "K";
        public string b_so_hieu_cu = "";
        public string b_cuoc_qt_vnd = "K";
        public double b_tem_cuoc_dv = 0;
        public double b_tem_cuoc_dv_dtac = 0;
        public double b_tem_cuoc_cod = 0;
        public double b_tem_cuoc_cod_dtac = 0;
        public string b_xoa_dong = "K";
        public string b_excel = "K";
        /// <summary>
        /// Each gr_nhap call writes the current value into the new row's so_id and then increments
        /// it, so successive new rows get 10001, 10002 and so on.
        /// </summary>
        public int b_id_dong_moi = 10001;
        public int b_file_bstt = 0;
        public string b_ma_kh_spx = "";

        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private ComboBox ma_bcuoc;
        private Infragistics.Win.Misc.UltraLabel lbl_tp;
        private Infragistics.Win.Misc.UltraLabel lbl_ct;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Button btn_nhap_file;
        private Button button2;
        private Button btn_in;
        private Button button5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ten_kh;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Button button6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_kh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor loai_bp;
        private MaskedTextBox ngay_nh;
        private TextBox ret_ma_kh;
        private TextBox ret_tinh;
        private Infragistics.Win.Misc.UltraLabel lbl_cso;
        private Infragistics.Win.Misc.UltraLabel ten_huyen;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_kh_cu;
        private OpenFileDialog excel_gd;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_phong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_nt;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_tinh;
        private so tui_so;
        private so cuoc_tong;
        private so bs_tong;
        private so cc_tong;
        private so kl_tong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_chinh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tinh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor vung_sau;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dchi;
        private TextBox ret_cod;
        private Infragistics.Win.Misc.UltraLabel lbl_nsd;
        private ComboBox nguoi_nhan;
        private Infragistics.Win.Misc.UltraLabel lbl_gnhan;
        private Button btn_in_nhieu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor bill_dtac;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor phong;
        private Infragistics.Win.Misc.UltraLabel lbl_tg;
        private Infragistics.Win.Misc.UltraLabel ty_gia;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_vat;
        private Infragistics.Win.Misc.UltraLabel lbl_nte;
        private kieu ma_nt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dthu;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tu_dvi;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor pt_tt;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_ttoan;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private kieu trang_thai;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ghi_chu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor huyen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_bill_td;
        private DR_nhapW dr_den;
        private Button btn_ktra_bill;
        private TextBox so_hieu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_phat;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_nhan;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong_qd;
        private ma tinh_gui;
        private Infragistics.Win.Misc.UltraLabel lbl20;
        private ComboBox knoi;
        private Infragistics.Win.Misc.UltraLabel lbl_knoi;
        private Button btn_mau;
        private CheckBox chk_dtac;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Cthuvien.nd gio_nh;
        private DR_nhapW ten_ctu;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_dchi;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_dchi_ct;
        private Button button1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_ten_nhan;
        private StatusStrip thong_tin_chung;
        private ToolStripStatusLabel tong_cuoc;
        private ToolStripStatusLabel tong_cuoc_dv;
        private ToolStripStatusLabel tong_ppnl;
        private ToolStripStatusLabel tong_vat;
        private ToolStripStatusLabel tong_dthu;
        private Button btn_ngay_bke;
        private kieu tn_qt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cod;
        private Button btn_excel;
        private Button btn_xoa_bill;
        private DR_nhapE so_in;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private PrintDialog printDialog1;
        private nut btnchon;
        private Button button3;
        private DR_nhapE mau_in;
        private Button button4;
        private DR_nhapW dr_kh;
        private Infragistics.Win.Misc.UltraLabel lbl_den;
        private Button btn_bstt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_ngay;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dr_quan_huyen;

        private System.ComponentModel.IContainer components = null;

        public giao_dich_dropship()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form opens. Sizing and placement come first so the later layout steps
        /// use the final widths. Data loading follows, then the permission-driven visibility and
        /// column settings, and AN_HIEN_510 runs last.
        /// </summary>
        private void giao_dich_sgp_Load(object sender, EventArgs e)
        {
            // Selects the first print-count option, so the combo is never left empty.
            so_in.SelectedIndex = 0;

            // The session user is fetched now because its kvuc value later fills tinh_gui.
            se.se_nsd nsd = se.Fse_KTRA();


            int iHeight = Screen.PrimaryScreen.Bounds.Height;
            int y_bstt = this.button2.Location.Y;
            int form_h = this.Height;

            // Screens at least 1366 wide are scaled horizontally only, because the height factor
            // passed to Scale is 1.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width >= 1366)
            {

                // For example, a 1920-wide screen gives 1920 × 1351 / 1366 / 1364 ≈ 1.392 as the
                // width factor.
                float r1 = (float)System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                System.Drawing.SizeF r = new System.Drawing.SizeF(r1, 1);
                this.Scale(r);


                // Only the form's direct child controls are visited here. Each gets a Times New
                // Roman font whose point size is multiplied by r1, for example 9 pt becomes about
                // 12.5 pt at 1920.
                foreach (System.Windows.Forms.Control control in this.Controls)
                {
                    control.Font = new System.Drawing.Font("Times New Roman", control.Font.SizeInPoints * r1);



                    // Column widths are multiplied by r1 and floored, so a 100-pixel column
                    // becomes 139 pixels at a factor of 1.392.
                    if (control is GR_lke)
                    {
                        for (int i = 0; i < ((GR_lke)control).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            ((GR_lke)control).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)(((GR_lke)control).DisplayLayout.Bands[0].Columns[i].Width * r1)).ToString());
                        }
                    }

                    if (control is Infragistics.Win.UltraWinGrid.UltraGrid)
                    {
                        for (int i = 0; i < ((Infragistics.Win.UltraWinGrid.UltraGrid)control).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            ((Infragistics.Win.UltraWinGrid.UltraGrid)control).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((double)(((Infragistics.Win.UltraWinGrid.UltraGrid)control).DisplayLayout.Bands[0].Columns[i].Width * r1)).ToString());
                        }
                    }

                }
            }
            else
            {
                // Narrower screens are sized by form.P_KTHUOC to a 1364 × 603 base instead of
                // being scaled here.
                float r = float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / float.Parse("1366") / float.Parse("1364");
                float r3 = float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 595;
                form.P_KTHUOC((fnhap)this, 1364, 603);

                ////////////////////////////RESIZE CONTROLS FOR SMALLER SCREENS//////////////////////////
                if (this.gr_lke.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    // This factor makes gr_lke end up about 1142/1280 of the screen width. For
                    // example, on a 1280-wide screen a 1300-pixel grid becomes floor(1300 ×
                    // 1142/1300) = 1142 pixels, and gr_ctu shrinks by the same ratio.
                    r = float.Parse("1142") / float.Parse("1280.000") * float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(this.gr_lke.Width.ToString());
                    this.gr_lke.Width = int.Parse(Math.Floor((double)(this.gr_lke.Width * r)).ToString());
                    this.gr_ctu.Width = int.Parse(Math.Floor((double)(this.gr_ctu.Width * r)).ToString());

                }

            }

            // These are read again because the scaling branches above may have changed
            // this.Height.
            iHeight = Screen.PrimaryScreen.Bounds.Height;
            form_h = this.Height;


            int iWidth = Screen.PrimaryScreen.Bounds.Width;
            int form_w = this.Width;
            int base_h = 0;

            // Only screens taller than 768 add height. A 1080 screen gives base_h 312, which is
            // added to the form and both grids, and panel1 moves down by the same amount so it
            // stays below them.
            if (iHeight > 768)
            {
                base_h = iHeight - 768;
            }

            this.Height = this.Height + base_h;
            this.gr_lke.Height = this.gr_lke.Height + base_h;
            this.gr_ctu.Height = this.gr_ctu.Height + base_h;
            panel1.Top = panel1.Top + base_h;


            // Because form_w equals the current width, each band sets the form width to the screen
            // width minus a margin. For example, 1920 gives 1915 (plus 30 on gr_lke), and 1440
            // gives 1425.
            if (iWidth >= 1920)
            {
                this.Width = this.Width + (iWidth - form_w - 5);
                this.gr_lke.Width = this.gr_lke.Width + 30;
            }
            if (iWidth < 1900 & iWidth >= 1600)
            {
                this.Width = this.Width + (iWidth - form_w - 10);
            }
            if ((iWidth) < 1600 & iWidth >= 1360)
            {
                this.Width = this.Width + (iWidth - form_w - 15);
            }

            if (iWidth < 1360 & iWidth >= 1028)
            {
                this.Width = this.Width + (iWidth - form_w - 45);
            }
            if (iWidth < 1028)
            {
                this.Width = this.Width + (iWidth - form_w - 75);
            }

            // Placement uses the final widths computed above. gr_ctu sits 10 pixels right of
            // gr_lke, so_hieu is right-aligned to gr_ctu, and ultraLabel3 sits 35 pixels left of
            // so_hieu.
            this.Top = 0;
            this.Left = 0;
            this.gr_ctu.Left = this.gr_lke.Left + this.gr_lke.Width + 10; ;
            this.so_hieu.Left = this.gr_ctu.Left + this.gr_ctu.Width - so_hieu.Width; ;
            this.ultraLabel3.Left = this.so_hieu.Left - 35; ;

            // The session data is prepared before any lenh.FQL_KTRA flag is read below.
            kenh.CHUAN_BI_SO_LIEU_SESSION();
            if (lenh.FQL_KTRA("ket_noi") == "C")
            {
                this.lbl_knoi.Visible = true;
                this.knoi.Visible = true;
            }

            // With an owner form, the owner must contain a control named ret_so_ctu. Its text is
            // used both to look up the voucher and to find the matching grid row.
            if (this.Owner != null)
            {
                string twls = this.Owner.Controls["ret_so_ctu"].Text;
                DataTable dt_bthu = dbsql.Fdt_LKE(new object[] { twls }, "CPN_CTU_TEN");
                // The CPN_CTU_TEN lookup must return at least one row; only the first row's
                // so_id_ctu is used.
                b_so_id_ctu = dt_bthu.Rows[0]["so_id_ctu"].ToString();
                DataTable dt_tp = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                ma_bcuoc.DataSource = dt_tp;
                ma_bcuoc.DisplayMember = "ten";
                ma_bcuoc.ValueMember = "ma";

                DataTable dt_ket_noi = dbsql.Fdt_LKE("BP_MA_KNOI");
                knoi.DataSource = dt_ket_noi;
                knoi.DisplayMember = "ten";
                knoi.ValueMember = "ma";


                // The voucher's rows are loaded here, before the loop below searches gr_lke for
                // the owner's so_id.
                CHUYEN_HANG(b_so_id_ctu, "0");
                // Every row whose so_id equals the owner's text has its second cell activated, so
                // with duplicates the last match stays active.
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == twls)
                    {
                        gr_lke.Rows[i].Cells[1].Activate();
                        gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                    }
                }
            }
            else
            {
                // Without an owner, the form opens on the current date and time, and that date
                // drives the voucher listing.
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");
                this.gio_nh.Text = DateTime.Now.ToString("HH:mm");
                int ngay_so = 0;
                if (ngay_nh.Text.Contains("/"))
                {
                    ngay_so = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                }
                else
                {
                    // When the text has no slash, it is treated as ddMMyyyy digits and rearranged
                    // into yyyyMMdd by taking characters 4–7, then 2–3, then 0–1.
                    ngay_so = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }

                object[] twl = new object[] { ngay_so.ToString() };
                // The listing's second table fills ma_bcuoc. Its third table fills knoi inside a
                // try, so a result without that table leaves knoi unbound instead of failing the
                // load.
                DataSet ds_ctu_lke = dbsql.Fds_LKE(twl, "CPN_CTU_LKE");
                DataTable dt_tp = ds_ctu_lke.Tables[1];
                ma_bcuoc.DataSource = dt_tp;
                ma_bcuoc.SelectedIndex = 0;
                try
                {
                    DataTable dt_ket_noi = ds_ctu_lke.Tables[2];
                    knoi.DataSource = dt_ket_noi;
                    knoi.SelectedIndex = 0;
                }
                catch { }

                P_LKE();

            }

            // A failure while reading the flag or loading the receiver list is ignored, and the
            // rest of Load continues.
            try
            {
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    this.lbl_gnhan.Visible = true;
                    this.nguoi_nhan.Visible = true;
                    DataTable dt_bthu = dbsql.Fdt_LKE("CPN_MA_NSD_XEM");
                    nguoi_nhan.DataSource = dt_bthu;
                    nguoi_nhan.SelectedIndex = 0;
                }
            }
            catch { }

            this.ma_nt.Text = "USD";

            try
            {
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    // The right side is computed in integer arithmetic before it becomes a float,
                    // so 1920 gives 19200 / 1366 = 14, not about 14.06.
                    float r = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * 10 / 1366;
                    this.lbl_tp.Visible = false;
                    this.ma_bcuoc.Visible = false;
                    this.chk_dtac.Visible = false;
                    this.tui_so.Visible = false;

                    this.lbl_cso.Visible = false;

                    // With r = 14 this gives 630, and 100 more when tn_qt is hidden.
                    int _lte = int.Parse(Math.Floor((double)(45 * r)).ToString());


                    if (this.tn_qt.Visible == false)
                    {
                        _lte = _lte + 100;
                    }
                }
            }
            catch { }

            try
            {
                if (lenh.FQL_KTRA("tu_dvi") == "C")
                {
                    this.tinh_gui.Visible = true;
                    this.lbl20.Visible = true;
                }
            }
            catch { }

            // tinh_gui is filled from the session's kvuc whether or not the tu_dvi flag showed it.
            this.tinh_gui.Text = nsd.kvuc;

            if (lenh.FQL_KTRA("thanh_toan") == "K")
            {
                this.btn_in_nhieu.Visible = false;
            }
            b_vat = lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");

            // P_DOI_VTRI is applied to the ma and ten columns before binding. dr_tinh and dr_den
            // share this same table instance, so a change to it shows in both.
            DataTable dt_tinh = dbsql.Fdt_LKE("CPN_NUOC_LKE");
            bang.P_DOI_VTRI(ref dt_tinh, "ma", "ten");
            dr_tinh.DataSource = dt_tinh;
            dr_tinh.DisplayMember = "ten";
            dr_tinh.ValueMember = "ma";

            dr_den.DataSource = dt_tinh;

            b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");




            // The customer list is cached on se and fetched only when the cache has no rows.
            if (se.b_dt_ma_kh.Rows.Count < 1)
            {
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            }
            // Work is done on a copy so that removing rows here does not change the shared cache.
            DataTable dt_kh = se.b_dt_ma_kh.Copy();

            // Customers whose loai is 2 or 3 are dropped from both customer drop-downs, which
            // share the filtered table.
            bang.P_BO_HANG(ref dt_kh, "loai", "2");
            bang.P_BO_HANG(ref dt_kh, "loai", "3");
            dr_kh_cu.DataSource = dt_kh;
            dr_kh.DataSource = dt_kh;
            dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;

            // The payment drop-down offers exactly the three codes T, C and P; gr_nhap sets new
            // rows to C.
            DataTable dt_ttoan = new DataTable();
            dt_ttoan.Columns.Add("ma", typeof(string));
            dt_ttoan.Rows.Add();
            dt_ttoan.Rows.Add();
            dt_ttoan.Rows.Add();
            dt_ttoan.Rows[0][0] = "T";
            dt_ttoan.Rows[1][0] = "C";
            dt_ttoan.Rows[2][0] = "P";
            dr_ttoan.DataSource = dt_ttoan;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.ValueMember = "ma";
            gr_lke.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Show;

            //---phân quyền
            b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            // This compares the entry date number against a fixed cutoff, so entry dates before it
            // always get "K".
            int ngay_so1 = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay_so1 < 20140915) b_nhap_kh = "K";

            DataTable dt_ck = se.b_dt_ma_kh.Copy();
            // For "C", a copy of the cache reduced to a few columns, with ma and ten_tat
            // reordered, becomes ten_ctu's list. The ma_kh toggle is hidden and unchecked, and the
            // grid's ma_kh cells cannot be edited.
            if (b_nhap_kh == "C")
            {
                lbl_ct.Text = "Khách hàng";
                bang.P_BO_COT(ref dt_ck, new string[]{"ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh",
                    "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm",
                     "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng",  "lien_he", "kvuc", "ten_e", "cong_no",
                     "dchi_lh","ten","mat_khau" });
                bang.P_DOI_VTRI(ref dt_ck, "ma", "ten_tat");
                ten_ctu.DataSource = dt_ck;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }

            // The rate lookup uses the entry date's number as its first argument, so rates follow
            // the date shown in ngay_nh.
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int b_ngay = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { b_ngay, 2 }, "BP_MA_KGIA_LKE");

            // This runs last, after every list is bound and every permission flag is applied.
            AN_HIEN_510();
        }

        /// <summary>
        /// Sets up a grid for viewing. In entry mode it rebinds gr to ultraDataSource1, which holds
        /// one blank row, and makes only b_col editable; in any other mode it disables every
        /// column. The reset repeats once per column but always ends with a single blank row, and a
        /// grid with no columns is left as it is.
        /// </summary>
        private void gr_xem(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                if (b_sua == 2)
                {
                    this.ultraDataSource1.Rows.Clear();
                    this.ultraDataSource1.Rows.Add();
                    gr.DataSource = this.ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                }

                else
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
        }

        /// <summary>
        /// Prepares gr for entering one new row. Every column is made editable, and the shared data
        /// source is reduced to one row and bound. b_col of that row is activated, and the row gets
        /// defaults plus the next id from b_id_dong_moi.
        /// </summary>
        private void gr_nhap(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            se.se_nsd nsd = se.Fse_KTRA();

            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            // Any exception from setting the pt_tt column style is ignored, and setup continues.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch { }

            // The rows must exist and be bound before a cell is activated, because the defaults
            // below are written through gr.ActiveRow.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["ng_nhan"].Value = nsd.nsd;

            // dthu is checked before the chon_cot calls, which receive the column checkboxes one
            // by one together with gr_lke.
            dthu.Checked = true;
            chon_cot(this.bill_dtac, this.gr_lke);
            chon_cot(this.loai_bp, this.gr_lke);
            chon_cot(this.ma_kh, this.gr_lke);
            chon_cot(this.phong, this.gr_lke);
            chon_cot(this.tinh, this.gr_lke);
            chon_cot(this.dchi, this.gr_lke);
            chon_cot(this.huyen, this.gr_lke);
            chon_cot(this.kluong, this.gr_lke);
            chon_cot(this.vung_sau, this.gr_lke);
            chon_cot(this.ghi_chu, this.gr_lke);
            chon_cot(this.pt_tt, this.gr_lke);
            chon_cot(this.dthu, this.gr_lke);
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
            // These settings come after the chon_cot calls, so they are the last activation
            // applied. tong_cuoc, dthu, phong, ten_kh and huyen_xa end editable, while vat and
            // p_phi end disabled.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["huyen_xa"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
        }

        /// <summary>
        /// Opens every column of an existing grid for editing without rebinding its data. The
        /// exception is ma_kh, which stays read-only unless lenh.FQL_HOI_Q("CPN", "NBO", "M")
        /// returns "C".
        /// </summary>
        private void gr_sua(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                // Any exception while handling a column is ignored, and the loop moves on to the
                // next column.
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    // The permission check runs only on the ma_kh column's turn, after that column
                    // has just been made editable.
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        }
                    }

                }

                catch { }


            }

            // Leaving edit mode at the end means no cell stays in edit state under the new
            // activation settings.
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
        }
    }
}
