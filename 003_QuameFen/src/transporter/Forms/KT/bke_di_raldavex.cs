/*
 * Lists the confirmed manifests for the chosen date in gr_ctu_xn and loads a picked manifest's
 * shipment rows into gr_lke through ultraDataSource1. On confirmation it checks the partner, the
 * customer code and the weight per row, normalises the amount columns and sends the rows as XML to
 * a stored procedure. Shared state flows through b_so_id_ctu. While it is "0" no manifest is
 * loaded and the timer keeps the clock live; CHUYEN_HANG sets it to the picked id, and
 * btn_xn_Click passes it to the save call. The Load handler must run first, because it binds the
 * partner list, fills the dates and fills the grid that row clicks read from.
 */
namespace transporter.Forms.KT
{
    public partial class bke_di_raldavex : Cthuvien.fnhap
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
        private Cthuvien.nut btnchon;
        private Cthuvien.nut btn_bo;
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
        private System.Windows.Forms.ComboBox knoi;
        private Infragistics.Win.Misc.UltraLabel lbl_knoi;
        private Cthuvien.so phi_kn;
        private Infragistics.Win.Misc.UltraLabel lbl_phi_kn;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_vat;
        private Infragistics.Win.Misc.UltraButton ultraButton1;

        //Khai bao bien
        public bool b_enter = true;
        /// <summary>
        /// Id of the manifest shown in gr_lke, or "0" when none is loaded. P_LKE resets it,
        /// CHUYEN_HANG and the row click set it, timer1_Tick tests it, and btn_xn_Click sends it to
        /// the database call.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        public string b_so_hieu_enter = "0";
        public string b_loi_excel = "0";
        public int b_so_cot = 17;
        public string b_bstt = "K";
        public System.Data.DataTable b_dt_excel = new System.Data.DataTable();
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        public bke_di_raldavex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form opens. It reads the session user nsd, scales the layout from a
        /// 1366x768 design and sets the default dates and time. It binds the partner dropdown and
        /// fills the confirmed-manifest grid. It then adapts the template dropdown and the
        /// customer-code editor to the user's unit code nsd.ma_dvi.
        /// </summary>
        private void nhan_bke_Load(object sender, System.EventArgs e)
        {
            //Kiem tra bien dang nhap
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            //Gan theo do phan giai
            Cthuvien.form.P_KTHUOC(this, 1366f, 768f);
            //Gan bien mac dinh
            ngay_ht.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
            // Shows only hours and minutes here; timer1_Tick switches to seconds while no manifest
            // is loaded.
            gio.Text = System.DateTime.Now.ToString("HH:mm");
            // The partner list binds to ma_dtac, which displays "ten" and stores "ma".
            // btn_xn_Click queries the same list again to check that the chosen value still exists
            // in it.
            System.Data.DataTable dt_ma = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            // Expected arrival defaults to tomorrow, and AddDays rolls over month and year, e.g.
            // 31/12 gives 01/01 of the next year.
            ngay_dk_den.Text = System.DateTime.Now.AddDays(1d).ToString("dd/MM/yyyy");
            ma_dtac.DataSource = dt_ma;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";

            //Goi ham
            P_LKE_XN();
            // A blank manifest name gets a time-based default, e.g. 3 March at 14:05:09 gives
            // "03/03/140309" with this format string.
            if (ten_ctu.Text.Trim() == "")
            {
                ten_ctu.Text = System.DateTime.Now.ToString("MM/dd/HHMMss");
            }
            // Template table with values "" and "1"; some units below add a third row with value
            // "2". Only the listed units get names, a binding and SelectedIndex 0, so the first
            // template is preselected for them.
            System.Data.DataTable dt_mau = new System.Data.DataTable();
            dt_mau.Columns.Add("ma", typeof(string));
            dt_mau.Columns.Add("ten", typeof(string));
            dt_mau.Rows.Add();
            dt_mau.Rows[0]["ma"] = "";
            dt_mau.Rows.Add();
            dt_mau.Rows[1]["ma"] = "1";
            if (nsd.ma_dvi == "630")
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
            if (nsd.ma_dvi == "210")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê HCM";
                dt_mau.Rows[1]["ten"] = "Bảng kê tỉnh";
                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            // Unit 500 adds the third row before any names are written, because Rows[2] must exist
            // before it is indexed.
            if (nsd.ma_dvi == "500")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt_mau.Rows[1]["ten"] = "Bảng kê EMS";
                dt_mau.Rows[2]["ten"] = "Bảng kê MP";
                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            // Unit 740 names rows 0 and 1 first, then adds row 2 and fills both of its fields.
            if (nsd.ma_dvi == "740")
            {
                dr_mau.Visible = true;
                lbl_mau.Visible = true;
                dt_mau.Rows[0]["ten"] = "Bảng kê ";
                dt_mau.Rows[1]["ten"] = "Bảng kê 247";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ten"] = "Bảng kê HCM ";
                dt_mau.Rows[2]["ma"] = "2";
                dr_mau.DataSource = dt_mau;
                dr_mau.DisplayMember = "ten";
                dr_mau.ValueMember = "ma";
                dr_mau.SelectedIndex = 0;
            }
            if (nsd.ma_dvi == "741" || nsd.ma_dvi == "460" || nsd.ma_dvi == "743")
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
            if (nsd.ma_dvi == "300")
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
            if (nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685")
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
            // For these units the ma_kh column of gr_lke is edited through dr_kh. dr_kh is fed by
            // a copy of the session customer table with rows of loai "2" and "3" removed and most
            // columns dropped. DataTable.Copy leaves the session table untouched.
            if (nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "360" || nsd.ma_dvi == "148" || nsd.ma_dvi == "142" || nsd.ma_dvi == "141" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "402" || nsd.ma_dvi == "150" || nsd.ma_dvi == "340" || nsd.ma_dvi == "220" || nsd.ma_dvi == "660" || nsd.ma_dvi == "190")
            {
                chk_tn.Visible = true;
                System.Data.DataTable dt = Cthuvien.se.b_dt_ma_kh.Copy();
                Cthuvien.bang.P_BO_HANG(ref dt, "loai", "2");
                Cthuvien.bang.P_BO_HANG(ref dt, "loai", "3");
                Cthuvien.bang.P_BO_COT(ref dt, new string[]
                {
                    "ma_dvi",
                    "dchi",
                    "mst",
                    "so_dt",
                    "cmt",
                    "ma_nh",
                    "tk_nh",
                    "ck",
                    "ma_ct",
                    "hoahong",
                    "ten_npt",
                    "bang_cuoc",
                    "mabc",
                    "giaonhan",
                    "loai",
                    "nnhan_hcm",
                    "dchi_hcm",
                    "dthoai_hcm",
                    "nnhan_dng",
                    "dchi_dng",
                    "dthoai_dng",
                    "lien_he",
                    "kvuc",
                    "ten_e",
                    "ten_tat",
                    "cong_no",
                    "dchi_lh",
                    "mat_khau"
                });
                dr_kh.DataSource = dt;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].EditorComponent = dr_kh;
                // Places each column checkbox over its grid column by reading the screen rectangle
                // of that column's cell in the first row. If gr_lke has no rows yet, Rows[0]
                // throws, and the empty catch then skips both the alignment and CT_MOI.
                try
                {
                    System.Drawing.Rectangle l_g = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                    kluong_phat.Left = l_g.Left;
                    l_g = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                    tinh.Left = l_g.Left;
                    l_g = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                    huyen.Left = l_g.Left;
                    l_g = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                    cod.Left = l_g.Left;
                    l_g = gr_lke.Rows[0].Cells["cuoc_phat"].GetUIElement().Rect;
                    cuoc_phat.Left = l_g.Left;
                    l_g = gr_lke.Rows[0].Cells["dv_bs"].GetUIElement().Rect;
                    dv_bs.Left = l_g.Left;
                    l_g = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                    cuoc_bs.Left = l_g.Left;
                    l_g = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                    ghi_chu.Left = l_g.Left;
                    //Goi ham
                    CT_MOI();
                }
                catch
                {
                }
            }
            //Lấy thông tin huyện làm việc
            System.Data.DataTable sp = Cthuvien.se.b_dt_sp.Copy();
            // Cleared first because the loop appends. Each session entry adds "ma-ten; ", so two
            // rows give e.g. "01-A; 02-B; ".
            ten_huyen.Text = "";
            for (int i = 0; i < sp.Rows.Count; i++)
            {
                // nd refers to the same label, so the += below writes straight into ten_huyen.
                Infragistics.Win.Misc.UltraLabel nd = ten_huyen;

                nd.Text += sp.Rows[i]["ma"].ToString() + "-" + sp.Rows[i]["ten"].ToString() + "; ";
            }
        }

        /// <summary>
        /// Updates gio every tick with seconds only while b_so_id_ctu is "0". After a manifest is
        /// loaded, the time that CHUYEN_HANG copied into gio is left as it is. Any exception is
        /// swallowed so that the timer keeps running.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            try
            {
                if (b_so_id_ctu == "0")
                {
                    gio.Text = System.DateTime.Now.ToString("HH:mm:ss");
                }
            }
            catch { }
        }

        /// <summary>
        /// Makes the grid column editable when the checkbox is checked and read-only otherwise. The
        /// column is found by the checkbox's Name, so each checkbox must carry the key of a band 0
        /// column, e.g. kluong_phat or cod.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            if (!chk_col.Checked)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
        }
        /// <summary>
        /// Loads the on-hand shipments for the selected partner and the ngay_ht date into gr_lke.
        /// b_so_id_ctu is set back to "0" before anything can fail, so the form returns to the
        /// no-manifest state even when the query is skipped. If ma_dtac.Value is null, ToString
        /// throws; the empty catch swallows that and leaves the grid as it was.
        /// </summary>
        private void P_LKE()
        {
            try
            {
                b_so_id_ctu = "0";
                string ma_dt_phat = ma_dtac.Value.ToString();
                int ngay_bd = Cthuvien.chuyen.CNG_SO(ngay_ht.Text);
                System.Data.DataTable dt_ton = Cthuvien.dbsql.Fdt_LKE(new object[] { ma_dt_phat, ngay_bd }, "CPN_BP_TON");
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt_ton, 0);
                gr_lke.DataSource = ultraDataSource1;
            }
            catch { }
        }
        /// <summary>
        /// Refills gr_ctu_xn with the manifests for the ngay_ht date. It runs at load and after
        /// every successful confirmation, so a new manifest appears in the list. The date is passed
        /// through CNG_CSO here, whereas the other queries use CNG_SO.
        /// </summary>
        private void P_LKE_XN()
        {
            string l_den = Cthuvien.chuyen.CNG_CSO(ngay_ht.Text);

            System.Data.DataTable dt_de = Cthuvien.dbsql.Fdt_LKE(new object[] { l_den }, "CPN_BP_DI_XN_LKE_1");

            gr_ctu_xn.DataSource = dt_de;
        }
        /// <summary>
        /// Opens an existing manifest. It locks the tinh and kluong columns, then loads the detail
        /// rows, using a separate procedure for unit 210 and dropping the ten_nnhan column. Next it
        /// copies the header fields from the matching gr_ctu_xn row into the form controls and
        /// finally calls CT_XEM.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            //Lay ra so
            b_so_id_ctu = b_so_id_ct;
            //Lay phan chi tiet phieu
            object[] dk = { b_so_id_ctu };
            string sql = "CPN_CTU_DI_CUOC_PHAT_XN_CT";
            if (nsd.ma_dvi == "210") { sql = "CPN_CTU_DI_CUOC_PHAT_XN_CT_210"; }

            System.Data.DataTable dt_lke = Cthuvien.dbsql.Fdt_LKE(dk, sql);
            Cthuvien.bang.P_BO_COT(ref dt_lke, "ten_nnhan");

            Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt_lke);
            gr_lke.DataSource = ultraDataSource1;
            // Requires the loaded manifest to have at least one row, since Rows[0] is read here
            // outside any try.
            string ma_tinh = gr_lke.Rows[0].Cells["tinh"].Text;
            // A two-character province code in the first row switches cuoc_phat and cuoc_bs to the
            // "###.###.###.##" display format, e.g. "VN" triggers it and "HCM" does not.
            if (ma_tinh.Length == 2)
            {
                string so_bp = "###.###.###";
                so_bp += ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = so_bp;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = so_bp;

            }

            // The header values come from the data behind gr_ctu_xn, matched on so_id_ctu. If the
            // row or any field is missing, the catch leaves the controls unchanged.
            System.Data.DataTable dt_ctu_xn = Cthuvien.grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int i_row = Cthuvien.bang.Fi_TIM_ROW(dt_ctu_xn, "so_id_ctu", b_so_id_ctu);

            try
            {
                System.Data.DataRow v_row = dt_ctu_xn.Rows[i_row];
                // The listed column names are also the names of this form's controls: ten_ctu,
                // ma_dtac, ngay_ht, tui_so, gio, ngay_dk_den, kluong_bke, knoi and phi_kn.
                Cthuvien.form.P_ROW_TEXT(this, v_row, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio,ngay_dk_den,kluong_bke,knoi,phi_kn");
                // Shows six characters starting at index 8, e.g. "ABCDEFGH123456XY" gives
                // "123456". An id shorter than 14 characters throws, and the catch swallows it.
                so_id_ctu.Text = b_so_id_ct.Substring(8, 6);

            }
            catch { }
            CT_XEM();
        }
        private void gr_ctu_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // The id comes from the active row of gr_ctu_xn, not from the grid named in the
            // handler, and is trimmed before use.
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }
        private void ngay_kh_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }
        //Xu ly xac nhan
        private void btn_xn_Click(object sender, System.EventArgs e)
        {
            // Confirmation is refused while chk_lactuyen is checked, before any data is read.
            if (chk_lactuyen.Checked)
            {
                System.Windows.Forms.MessageBox.Show("loi: che do tim lac tuyen");
                return;
            }
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            System.Data.DataTable dt_ht;
            // The partner list is fetched again so that the chosen value is checked against
            // current data rather than against the list bound at load time.
            System.Data.DataTable dt_ma = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
            // kiem tra ton tai doi tac;
            if (ma_dtac.Value == null)
            {
                System.Windows.Forms.MessageBox.Show("loi:Chọn đối tác:loi");
                ma_dtac.Focus();
                return;
            }
            // "K" means not found and "C" means found. The loop stops at the first code equal to
            // ma_dtac.Value, compared as strings.
            string doi_tac_co = "K";
            for (int i = 0; i < dt_ma.Rows.Count; i++)
            {
                if (ma_dtac.Value.ToString() == dt_ma.Rows[i]["ma"].ToString())
                {
                    doi_tac_co = "C";
                    break;
                }
            }
            if (doi_tac_co == "K")
            {
                System.Windows.Forms.MessageBox.Show("loi:Sai mã đối tác:loi");
                ma_dtac.Focus();
                return;
            }
            // Every row is checked before any value changes. The first row with an empty ma_kh, or
            // with kluong_phat empty or "0", stops the whole confirmation with a message.
            dt_ht = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            for (int i = 0; i < dt_ht.Rows.Count; i++)
            {
                if (dt_ht.Rows[i]["ma_kh"].ToString() == "")
                {
                    System.Windows.Forms.MessageBox.Show("loi:Chưa nhập mã khách hàng dòng " + (i + 1).ToString() + ":loi");
                    return;
                }

                if (dt_ht.Rows[i]["kluong_phat"].ToString() == "" || dt_ht.Rows[i]["kluong_phat"].ToString() == "0")
                {
                    System.Windows.Forms.MessageBox.Show("loi:Chưa nhập khối lượng hàng dòng " + i.ToString() + ":loi");
                    return;
                }
                // The grid's tinh value is never sent: each row's tinh is replaced by the value
                // returned from P_HOI_MA_TINH.
                dt_ht.Rows[i]["tinh"] = P_HOI_MA_TINH();
            }

            Cthuvien.bang.P_TENCOL_LOW(ref dt_ht);
            // Removes thousands separators and turns blanks into "0", e.g. "1,250,000" becomes
            // "1250000" and "" becomes "0", for cod, ppnl and tong.
            for (int i = 0; i < dt_ht.Rows.Count; i++)
            {
                dt_ht.Rows[i]["cod"] = dt_ht.Rows[i]["cod"].ToString().Replace(",", "");
                if (dt_ht.Rows[i]["cod"].ToString().Trim() == "")
                    dt_ht.Rows[i]["cod"] = "0";
                dt_ht.Rows[i]["ppnl"] = dt_ht.Rows[i]["ppnl"].ToString().Replace(",", "");
                if (dt_ht.Rows[i]["ppnl"].ToString().Trim() == "")
                    dt_ht.Rows[i]["ppnl"] = "0";
                dt_ht.Rows[i]["tong"] = dt_ht.Rows[i]["tong"].ToString().Replace(",", "");
                if (dt_ht.Rows[i]["tong"].ToString().Trim() == "")
                    dt_ht.Rows[i]["tong"] = "0";
            }
            // The table name is set before the table is turned into XML at bang_xml below.
            dt_ht.TableName = "bp";
            for (int i = 0; i < dt_ht.Rows.Count; i++)

            {

                // Only an exact empty string is replaced, so cuoc_bs, cuoc_phat or huyen holding
                // spaces pass through unchanged.
                if (dt_ht.Rows[i]["cuoc_bs"].ToString() == "")

                {

                    dt_ht.Rows[i]["cuoc_bs"] = "0";

                }

                if (dt_ht.Rows[i]["cuoc_phat"].ToString() == "")

                {

                    dt_ht.Rows[i]["cuoc_phat"] = "0";

                }

                if (dt_ht.Rows[i]["huyen"].ToString() == "")
                {
                    dt_ht.Rows[i]["huyen"] = "0";

                }
                // Rounds kluong to a whole number using Math.Round's default to-even rule, e.g.
                // "2.5" becomes 2 and "3.5" becomes 4. The text is parsed with the current
                // culture. A value that does not parse is left as it was.
                try
                {
                    dt_ht.Rows[i]["kluong"] = int.Parse((System.Math.Round(double.Parse(dt_ht.Rows[i]["kluong"].ToString()), 0)).ToString());
                }
                catch { }
                // stt is renumbered 1..n in grid order, whatever it held before.
                dt_ht.Rows[i]["stt"] = i + 1;

            }
            // The XML is built only after all the clean-up above, so every normalised value is
            // part of what is sent.
            string xml_1 = Cthuvien.bang.bang_xml(dt_ht);
            int ngay_nop = Cthuvien.chuyen.CNG_SO(ngay_ht.Text);
            int ngay_den = Cthuvien.chuyen.CNG_SO(ngay_dk_den.Text);
            // For units 148, 141 and 142 the expected arrival date is mandatory, and CNG_SO
            // returning 30000101 for it stops the save.
            if (nsd.ma_dvi == "148" || nsd.ma_dvi == "141" || nsd.ma_dvi == "142")
            {
                if (ngay_den == 30000101)
                {
                    System.Windows.Forms.MessageBox.Show("Lỗi: chưa có ngày dự kiến đến: Lỗi");
                    ngay_dk_den.Focus();
                    return;
                }
            }
            // The same 30000101 result for ngay_ht only shows a message and skips the save,
            // without moving focus.
            if (ngay_nop == 30000101)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi: ngày nhận");
            }
            else
            {
                string ten = ten_ctu.Text.ToString();
                if (ten == "")
                {
                    System.Windows.Forms.MessageBox.Show("Lỗi: Nhập tên bảng kê: Lỗi");
                    ten_ctu.Focus();
                }
                else
                {
                    string ma_to = ma_dtac.Value.ToString();
                    if (ma_to == "")
                    {
                        System.Windows.Forms.MessageBox.Show("Lỗi: chưa chưa chọn đối tác phát: Lỗi");
                        ma_dtac.Focus();
                    }
                    else
                    {
                        // A weight that is not an integer, e.g. "12.5" or empty, fails int.Parse
                        // and ui_so stays 0.
                        int ui_so = 0;
                        try
                        {
                            ui_so = int.Parse(kluong_bke.Value.ToString());
                        }
                        catch { }

                        string knoi_c = "";
                        // knoi_c stays "" when no connection option is selected.
                        try { knoi_c = knoi.SelectedValue.ToString(); } catch { }

                        string gioi = System.DateTime.Now.ToString("HH:mm");
                        // Positional arguments: XML, submit date, partner, manifest id ("0" when
                        // none is loaded), name, tui_so, the current time rather than gio, arrival
                        // date and manifest weight.
                        object[] dk = { xml_1, ngay_nop, ma_to, b_so_id_ctu, ten_ctu.Text, Cthuvien.chuyen.OBJ_S(tui_so.Value), gioi, ngay_den, ui_so };
                        object[] dk2 = { xml_1, ngay_nop, ma_to, b_so_id_ctu, ten_ctu.Text, Cthuvien.chuyen.OBJ_S(tui_so.Value), gio.Text, ngay_den, ui_so, knoi_c, phi_kn.Value.ToString() };
                        try
                        {
                            string sql = "CPN_KT_XN_BP_CUOC_DI_190";
                            // After a successful call the form refreshes the confirmed list,
                            // resets the clock, clears the rows of gr_lke and calls P_MOI. If the
                            // call throws, none of that runs, and the grid keeps its rows so that
                            // the user can try again.
                            Cthuvien.dbsql.P_GOIHAM(dk, sql);
                            P_LKE_XN();
                            gio.Text = System.DateTime.Now.ToString("HH:mm");
                            ultraDataSource1.Rows.Clear();
                            System.Windows.Forms.MessageBox.Show("Xác nhận số liệu đi thành công");
                            P_MOI();
                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {
                            // A database error is only reported in a message box; the form state
                            // and grid rows stay as they were.
                            System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
                        }
                        catch (System.Exception ex)
                        {
                            // Any other failure is handled the same way, with its message shown.
                            System.Windows.Forms.MessageBox.Show("loi: " + ex.Message);
                        }
                    }
                }
            }
        }
    }
}
