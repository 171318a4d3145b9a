/*
 * Runs a Windows Forms bill-entry screen. On load it sizes the form to the primary screen and
 * fills its lookup combos, either from stored procedures through dbsql or from small tables built
 * in code, then reads the tax rates and the user's right to edit the handler field. get_dtac reads
 * dr_trangthai before Load has filled it, so the first partner load falls back to status "1".
 * CHUYEN_HANG fetches one shipment by id and copies its columns into the controls, including a
 * photo that the mouse wheel resizes. The currency code in ma_nt decides whether destinations are
 * provinces or countries, and the customer selected in ma_kh decides which receiver addresses are
 * offered.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
namespace QuameFen
{
    public partial class frm_bill_le : Cthuvien.fnhap
    {
        private bool Dragging;
        private int xPos;
        private int yPos;
        private Cthuvien.nhom chon;
        private System.Windows.Forms.Label label32;
        private Cthuvien.ma nv_gn;
        private Cthuvien.nut xem_a5;
        private Cthuvien.nut btn_in_a5;
        private Cthuvien.so dthu;
        private Cthuvien.so cuoc_chinh;
        private Cthuvien.so tong_cuoc;
        private System.Windows.Forms.Label label31;
        private Cthuvien.so cod;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private Cthuvien.DR_nhapW ma_kh;
        private Cthuvien.so vat;
        private Cthuvien.DR_nhap pthuc;
        private Cthuvien.so kluong;
        private System.Windows.Forms.Label label27;
        private Cthuvien.so sokien;
        private Cthuvien.so kluong_qd;
        private Cthuvien.so rong;
        private Cthuvien.so cao;
        private Cthuvien.so dai;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox nd;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label20;
        private Cthuvien.DR_nhapE ddl_noiphat;
        private System.Windows.Forms.TextBox ret_ma_kh;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label4;
        private Cthuvien.ma soid;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox kh_nhan;
        private System.Windows.Forms.Label label14;
        private Cthuvien.ngay ngay_adung;
        private Cthuvien.nut btn_huy;
        private Cthuvien.nut btn_moi;
        private Cthuvien.nut btn_luu;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Cthuvien.DR_nhap dr_hang;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label pt_tt;
        private System.Windows.Forms.ToolTip tip_tt;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private System.Windows.Forms.Label label5;
        private Cthuvien.DR_nhapE drhuyenxa;
        private Cthuvien.DR_nhapE dr_phongban;
        private System.Windows.Forms.Label label33;
        private Cthuvien.so cuoc_dvu;
        private System.Windows.Forms.Label label34;
        private Cthuvien.so ppnl;
        private System.Windows.Forms.Label label35;
        private Cthuvien.kieu ma_nt;
        private Infragistics.Win.Misc.UltraLabel lbl_nte;
        private Cthuvien.kieu tn_qt;
        private Infragistics.Win.Misc.UltraLabel lbl_den;
        private Cthuvien.so cuoc_hx;
        private Cthuvien.so cuoc_phat;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_vat;
        private Cthuvien.nut btnbosung;
        private System.Windows.Forms.MaskedTextBox gio_nhan;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox kh_gui;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox dc_gui;
        private System.Windows.Forms.TextBox txtfileupload;
        private Cthuvien.nut btnchonanh;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label10;
        private Cthuvien.kieu trang_thai;
        private System.Windows.Forms.Label label38;
        private Cthuvien.DR_nhapW dr_dichvu;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private Cthuvien.DR_nhapW ma_dtac;
        private System.Windows.Forms.TextBox dvu;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label lbltong;
        private System.Windows.Forms.Label label40;
        private Cthuvien.DR_nhapW dr_trangthai;
        private Cthuvien.nut nut1;
        private Cthuvien.nut nut2;
        private System.Windows.Forms.PictureBox ptbimage;
        private System.Windows.Forms.Panel panel1;
        private Cthuvien.DR_nhapW dc_nhan;
        private System.Windows.Forms.TextBox bill_dtac;
        private System.Windows.Forms.TextBox so_hieu;
        private System.Windows.Forms.TextBox dthoai_gui;
        private System.Windows.Forms.TextBox dt_nhan;
        public double b_phu_phi = 0d;
        public double b_tong_cuoc = 0d;
        public double b_tem_cuoc_cod = 0d;
        public double b_tem_cuoc_cod_dtac = 0d;
        public string b_ma_vung = "";
        public string b_ma_dv = "";
        /// <summary>
        /// Set once in Load from FQL_HOI with key "vat"; b_vat_dv is read the same way with key
        /// "vat_dv".
        /// </summary>
        public double b_vat = 0d;
        public double b_vat_dv = 0d;
        /// <summary>
        /// Replaced on every get_dchi_kh call with the address rows for the current ma_kh, and
        /// bound as the data source of dc_nhan.
        /// </summary>
        public DataTable b_dt_dchi = null;
        public DataTable b_dt_in_bill = null;
        private System.ComponentModel.IContainer components = null;

        public frm_bill_le()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each wheel event moves both sides by a fixed 10 pixels, however large e.Delta is.
        /// Zooming in has no upper bound.
        /// </summary>
        private void pictureBox1_MouseWheel(object sender, MouseEventArgs e)
        {
            if(e.Delta > 0)
            {
                ptbimage.Height = ptbimage.Height + 10;
                ptbimage.Width = ptbimage.Width + 10;
            }
            else
            {
                // Shrinking by 10 pixels per notch is undone at the floor, because MinimumSize is
                // set right after and keeps the box at least 290x256.
                ptbimage.Height = ptbimage.Height - 10;
                ptbimage.Width = ptbimage.Width - 10;
                ptbimage.MinimumSize = new Size(290, 256);
            }
            
        }
        /// <summary>
        /// Needs ma_kh to hold a value already, because Value.ToString() is called without a null
        /// check. Load calls this only after choosing the first customer.
        /// </summary>
        void get_dchi_kh()
        {
            string ma = ma_kh.Value.ToString();
            b_dt_dchi = Cthuvien.dbsql.Fdt_LKE(ma, "CPN_DCHI_KH_LKE");
            dc_nhan.DataSource = b_dt_dchi;
            // The layout change assumes the returned table has a "dchi" column. Without it the
            // column lookup fails, and nothing here catches that.
            dc_nhan.DisplayLayout.Bands[0].Columns["dchi"].Width = 400;
        }
        /// <summary>
        /// Loads the partner list and the daily totals in one dataset call. Table 0 holds the
        /// partners and table 1 holds the counts for the date in ngay_adung, filtered by the status
        /// in dr_trangthai.
        /// </summary>
        protected void get_dtac()
        {
            // CNG_SO turns the date text into the integer key that the procedure expects.
            int ngay = chuyen.CNG_SO(ngay_adung.Text);
            string trang_thai = "1";
            try
            {
                // Reading Value throws while dr_trangthai is still unbound or empty, for example
                // on the first call from Load. The catch then keeps the default "1".
                trang_thai = dr_trangthai.Value.ToString();
            }
            catch
            {

            }
            var ds_ngoai = Cthuvien.dbsql.Fds_LKE(new object[] { ngay, trang_thai }, "BP_MA_BCUOC_DT_MOI_2");
            // Both tables are copied, so the combo and the totals are detached from the returned
            // dataset.
            DataTable dt = ds_ngoai.Tables[0].Copy();
            DataTable dt_sl = ds_ngoai.Tables[1].Copy();

            ma_dtac.DataSource = dt;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
            ma_dtac.DropDownWidth = 300;
            ma_dtac.DisplayLayout.Bands[0].Columns["ma"].Width = 100;
            ma_dtac.DisplayLayout.Bands[0].Columns["ten"].Width = 200;
            if (dt.Rows.Count > 0)
            {
                // The first partner is preselected. An empty table leaves ma_dtac without a value.
                ma_dtac.Value = dt.Rows[0]["ma"].ToString();
            }
            if (dt_sl.Rows.Count > 0)
            {
                try
                {
                    float tong = 0;
                    float tong_ht = 0;
                    float tong_treo = 0;
                    // Any column that is missing or not numeric makes float.Parse throw. The empty
                    // catch then leaves lbltong in whatever state it had before.
                    tong = float.Parse(dt_sl.Rows[0]["tong"].ToString());
                    tong_ht = float.Parse(dt_sl.Rows[0]["tong_ht"].ToString());
                    tong_treo = float.Parse(dt_sl.Rows[0]["tong_treo"].ToString());
                    if (tong > 0)
                    {
                        lbltong.Visible = true;
                        // "{0:0,0}" groups thousands, so a total of 12345 shows as 12,345 with the
                        // current culture's separator.
                        lbltong.Text = "Tổng nhận: " + string.Format("{0:0,0}",  tong) + " , "
                        + "Tổng đã nhập chi tiết: " + string.Format("{0:0,0}",  tong_ht) + " , "
                        + "Tổng chưa nhập chi tiết: " + string.Format("{0:0,0}",  tong_treo);
                    }
                    else
                    {
                        lbltong.Visible = false;
                    }
                }
                catch
                {
                }
            }
            else
            {
                lbltong.Visible = false;
            }
        }
        /// <summary>
        /// The order here matters. The form is sized first and the lookups are filled next. The
        /// customer is then selected before Get_Data and before the address load that reads ma_kh.
        /// </summary>
        private void frm_bill_le_Load(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            int iH = Screen.PrimaryScreen.Bounds.Height;
            int iO = this.Height;
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Only the width is scaled, the height factor stays 1. For example, a 1920-pixel
                // screen gives 1920 * 1351 / 1366 / 1364 ≈ 1.392, so the form is stretched about
                // 39% wider.
                float did = ((float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * (float.Parse("1366") - float.Parse("15"))) / float.Parse("1366")) / float.Parse("1364");
                float iv = ((float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString())) / float.Parse("595"));
                SizeF d = new SizeF { Height = 1, Width = did };

                this.Scale(d);
            }
            else
            {
                var width = (float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * (1351) / 1366) / 1364;
                var height = (float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * (8) / 10) / 595;
                // Narrower screens skip Scale and call P_KTHUOC with a design size of 1364 x 603.
                // The width and height computed just above are not passed on.
                form.P_KTHUOC(this, 1364, 603);
            }
            iH = Screen.PrimaryScreen.Bounds.Height;
            // The sizes are captured again after scaling, so the adjustments below set the final
            // size against the current one.
            iO = this.Height;
            int iFw = Screen.PrimaryScreen.Bounds.Width;
            int iFwo = this.Width;
            if (iH < 800)
            {
                // Adding (iH - iO - 105) to a height of iO leaves the form at screen height minus
                // 105. A 768-pixel screen gives 663; from 800 pixels up the margin is 95, so 1080
                // gives 985.
                this.Height = this.Height + (iH - iO - 105);
            }
            else
            {
                this.Height = this.Height + (iH - iO - 95);
            }
            // The width ends up at screen width minus a margin that grows as screens get narrower:
            // 5 from 1920, 10 for 1600–1899, 25 for 1360–1599, 45 for 1028–1359 and 75 below 1028.
            // Widths from 1900 to 1919 match no branch and keep the scaled width.
            if (iFw >= 1920)
            {
                this.Width = this.Width + (iFw - iFwo - 5);
            }
            if (iFw < 1900 & iFw >= 1600)
            {
                this.Width = this.Width + (iFw - iFwo - 10);
            }
            //1360 ==> 1600 
            if (iFw >= 1360 & iFw < 1600)
            {
                this.Width = this.Width + (iFw - iFwo - 25);
            }
            if (iFw < 1360 & iFw >= 1028)
            {
                this.Width = this.Width + (iFw - iFwo - 45);
            }
            if (iFw < 1028)
            {
                this.Width = this.Width + (iFw - iFwo - 75);
            }
            this.Top = 0;
            this.Left = 0;
            // The wheel handler is attached in code rather than in the designer, once per load.
            ptbimage.MouseWheel += new MouseEventHandler(pictureBox1_MouseWheel);
            panel1.BorderStyle = BorderStyle.FixedSingle;
            // get_dtac runs before dr_trangthai is bound further down, so on this call it uses its
            // fallback status.
            get_dtac();
            Get_Tinh();
            Get_LoaiHang();
            Get_Huyenxa();
            

            // Status filter values: "0" shows all, "1" shows items not yet entered and "2" shows
            // items already entered.
            DataTable dt_trangthai = new DataTable();
            dt_trangthai.Columns.Add("ma", typeof(string));
            dt_trangthai.Columns.Add("ten", typeof(string));
            DataRow dr0 = dt_trangthai.NewRow();
            dr0[0] = "0";
            dr0[1] = "Chọn tất";
            dt_trangthai.Rows.Add(dr0);
            DataRow drCT = dt_trangthai.NewRow();
            drCT[0] = "1";
            drCT[1] = "Chưa nhập";
            dt_trangthai.Rows.Add(drCT);
            DataRow drKCT = dt_trangthai.NewRow();
            drKCT[0] = "2";
            drKCT[1] = "Đã nhập";
            dt_trangthai.Rows.Add(drKCT);
            dt_trangthai.AcceptChanges();
            dr_trangthai.DataSource = dt_trangthai;
            dr_trangthai.DisplayMember = "ten";
            dr_trangthai.ValueMember = "ma";
            // The value is set as the integer 1, while the ValueMember column holds strings.
            dr_trangthai.Value = 1;


            // Payment methods in a fixed order: cash "T" at index 0, receiver-pays "P" at index 1
            // and debt "C" at index 2. CHUYEN_HANG depends on these indexes when it maps a stored
            // code back to a selection.
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            DataRow drTM = dt.NewRow();
            drTM[0] = "T";
            drTM[1] = "Tiền mặt";
            dt.Rows.Add(drTM);
            DataRow drPTDN = dt.NewRow();
            drPTDN[0] = "P";
            drPTDN[1] = "Phải thu đầu nhận";
            dt.Rows.Add(drPTDN);
            DataRow drCN = dt.NewRow();
            drCN[0] = "C";
            drCN[1] = "Công nợ";
            dt.Rows.Add(drCN);
            dt.AcceptChanges();
            pthuc.DataSource = dt;
            pthuc.DisplayMember = "ten";
            pthuc.ValueMember = "ma";
            pthuc.SelectedIndex = 0;
            
            // The session's customer table is copied, so dropping columns does not change the
            // shared table. Only the code and short-name columns are meant to stay visible.
            DataTable tbl_kh = Cthuvien.se.b_dt_ma_kh.Copy();
            Cthuvien.bang.P_BO_COT(ref tbl_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc" ,"ten_e","ten","cong_no","dchi_lh","mat_khau"});
            Cthuvien.bang.P_DOI_VTRI(ref tbl_kh, "ma", "ten_tat");
            ma_kh.DataSource = tbl_kh;
            ma_kh.DisplayMember = "ten_tat";
            ma_kh.ValueMember = "ma";
            try
            {
                if (tbl_kh.Rows.Count > 0)
                {
                    ma_kh.Value = tbl_kh.Rows[0]["ma"].ToString();
                    ma_kh.Text = tbl_kh.Rows[0]["ten_tat"].ToString();
                    string ma_khs = "";
                    if(ma_kh.Value.ToString() != "") {
                        ma_khs = ma_kh.Value.ToString();
                        // Selecting the first customer also loads the departments for that
                        // customer code through Get_Phongban.
                        Get_Phongban(ma_khs);
                    }
                }
            }
            catch
            {

            }
            Get_Data();
            b_vat = Cthuvien.lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = Cthuvien.lenh.FQL_HOI("vat_dv", "1", "", "", "");
            // This runs after ma_kh is set above. If the customer table is empty, ma_kh has no
            // value and this call fails outside any try.
            get_dchi_kh();
            nv_gn.Text = nsd.nsd;
            sokien.Value = "1";
            // Checks the current user's permission row. A first cell of "C" unlocks the handler
            // field nv_gn, and any other value keeps it read-only. An empty result would fail on
            // Rows[0].
            object[] _obj = new string[] { nsd.nsd, "CPN", "NHK", "M" };
            DataTable tbl = dbsql.Fdt_LKE(_obj, "CPN_MA_NSD_QU");
            if (tbl.Rows[0][0].ToString() == "C") nv_gn.ReadOnly = false;
            else nv_gn.ReadOnly = true;
            // "hh" is the 12-hour hour, so 14:30 is written as 02:30.
            string strTime = String.Format("{0:hh:mm}", DateTime.Now);
            gio_nhan.Text = strTime;

            so_hieu.Focus();
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Visible = true;
        }

        /// <summary>
        /// Fills the receiver fields from a record found by customer code and receiver phone. Only
        /// the first row is used. When nothing is found the fields are left as they were, and every
        /// error is swallowed.
        /// </summary>
        void Get_thongtin_kh()
        {
            try
            {
                object[] ojb = new object[] { ma_kh.Value, dt_nhan.Text};
                try
                {
                    DataTable tbl = dbsql.Fdt_LKE(ojb, "CPN_DT_XEM");
                    if (tbl.Rows.Count > 0)
                    {
                        ddl_noiphat.Value = tbl.Rows[0]["tinh"].ToString();
                        kh_nhan.Text = tbl.Rows[0]["ten"].ToString();
                        dc_nhan.Text = tbl.Rows[0]["dchi"].ToString();
                    }

                }
                catch
                {

                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Picks the destination list from the currency text. "VND" loads provinces keyed by
        /// ma_tinh, and any other currency loads countries keyed by ma.
        /// </summary>
        void Get_Tinh()
        {
            try 
            {
                string ttnt = ma_nt.Text;
                if (ttnt == "VND") {
                    DataTable tbl = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
                    ddl_noiphat.DataSource = tbl;
                    ddl_noiphat.DisplayMember = "ten";
                    ddl_noiphat.ValueMember = "ma_tinh";
                    // SelectedIndex 0 throws when the list is empty, and the outer catch then
                    // leaves the combo bound but with nothing selected.
                    ddl_noiphat.SelectedIndex = 0;
                }
                else
                {
                    DataTable tbl = dbsql.Fdt_LKE("PBP_MA_NUOC_XEM");
                    ddl_noiphat.DataSource = tbl;
                    ddl_noiphat.DisplayMember = "ten";
                    ddl_noiphat.ValueMember = "ma";
                    ddl_noiphat.SelectedIndex = 0;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Builds the service checklist. A placeholder row "0" is added first, and the rows from
        /// BP_MA_TSC_XEM_CTIET follow it.
        /// </summary>
        void Get_Dichvu()
        {
            DataTable tbl = new DataTable();
            tbl.Columns.Add("ma", typeof(string));
            tbl.Columns.Add("ten", typeof(string));
            DataRow dr0 = tbl.NewRow();
            dr0[0] = "0";
            dr0[1] = "--Chọn dịch vụ--";
            tbl.Rows.Add(dr0);
            tbl.AcceptChanges();
            string _date = DateTime.Now.ToString("yyyyMMdd");
            DataTable tbl1 = dbsql.Fdt_LKE(new object[] { (int)0 }, "BP_MA_TSC_XEM_CTIET");
            if (tbl1.Rows.Count > 0)
            {
                for (int i = 0; i < tbl1.Rows.Count; i++)
                {
                    DataRow dr = tbl.NewRow();
                    dr[0] = tbl1.Rows[i]["ma"];
                    dr[1] = tbl1.Rows[i]["ten"];
                    tbl.Rows.Add(dr);
                }
            }

            // The placeholder row means the count is always at least 1, so this block always runs
            // and adds the checkbox column.
            if (tbl.Rows.Count > 0)
            {
                if (tbl.Rows.Count >0)
                {
                    dr_dichvu.DataSource = tbl;
                    dr_dichvu.DisplayMember = "ten";
                    dr_dichvu.ValueMember = "ma";
                    dr_dichvu.Value = "0";
                }
                // Every call adds one more column. The key "Selected" is only assigned while no
                // column with that key exists, so on later calls the extra column keeps its
                // default key.
                UltraGridColumn col = dr_dichvu.DisplayLayout.Bands[0].Columns.Add();
                // Add a Boolean column to the band with a Key of "Selected".                
                try
                {
                    if (!col.Layout.Bands[0].Columns.Exists("Selected"))
                        col.Key = "Selected";
                }
                catch
                {
                }
                // Set the header's caption
                col.Header.Caption = String.Empty;
                // Set the header checkbox visibility to always visible
                col.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                // Explicitly set the data type of the column to Boolean                
                col.DataType = typeof(Boolean);
                // The column is added at the end. Change the display order of this                
                // column to be first                
                col.Header.VisiblePosition = 0;
                // Set the CheckedStateMember Property to our column "Selected" and Set the
                // EditorValueSource Property
                dr_dichvu.CheckedListSettings.CheckStateMember = "Selected";
                // Because of CheckedItems, the editor's value comes from the ticked rows rather
                // than from a single selection.
                dr_dichvu.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
                // Set the ListSeparator property to something that will easily distinquish                 
                // it from labels that may have a comma in them                
                dr_dichvu.CheckedListSettings.ListSeparator = ",";
                // Set the ItemCheckArea property to CheckBox to avoid losing                 
                // and gaining of the CheckBoxes when toggling                
                dr_dichvu.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.CheckBox;
            }
        }
        /// <summary>
        /// Loads the shipment with the given id and copies it into the form. Every field is read
        /// from row 0. If there is no row, the first read throws and the catch leaves the form
        /// unchanged.
        /// </summary>
        void CHUYEN_HANG(string b_so_id)
        {
            object[] ojb = new object[] { b_so_id };
            DataTable tbl = dbsql.Fdt_LKE(ojb, "CPN_BP_HK_XEM_BY_ID");
            try
            {
                string imageurl = tbl.Rows[0]["imageurl"].ToString();
                if(imageurl != "")
                {
                    // A URL shorter than 50 characters is swapped for the fixed placeholder image.
                    if(imageurl.Length < 50)
                    {
                        imageurl = "http://delivery.example/assets/img/no_image.jpg";
                    }
                    // A new se_nsd instance is created here, and its ma_dvi is compared with two
                    // unit codes. For those codes the image path has one fixed substring replaced
                    // before loading.
                    se.se_nsd nsdmaukh = new se.se_nsd();
                    if (nsdmaukh.ma_dvi == "141" || nsdmaukh.ma_dvi == "148")
                    {
                        ptbimage.ImageLocation = imageurl.Replace("2019", "2018");
                    }
                    else
                    {
                        ptbimage.ImageLocation = imageurl;
                    }
                    
                    // The photo is reset to fill the panel less a 10-pixel margin, which also
                    // drops any zoom left over from an earlier record.
                    ptbimage.Width = panel1.Width - 10;
                    ptbimage.Height = panel1.Height - 10;
                }
                else
                {
                    ptbimage.ImageLocation = "http://delivery.example/assets/img/no_image.jpg";
                }
                ptbimage.Visible = true;
                ma_kh.Value = tbl.Rows[0]["ma_kh"].ToString();
                so_hieu.Text = tbl.Rows[0]["so_hieu"].ToString();
                kh_gui.Text = tbl.Rows[0]["kh_gui"].ToString();
                dthoai_gui.Text = tbl.Rows[0]["dt_gui"].ToString();
                bill_dtac.Text = tbl.Rows[0]["bill_dtac"].ToString();
                ddl_noiphat.Value = tbl.Rows[0]["tinh"].ToString();
                kh_nhan.Text = tbl.Rows[0]["nnhan_nhan"].ToString();
                dt_nhan.Text = tbl.Rows[0]["dthoai_nhan"].ToString();
                string _loaihang = tbl.Rows[0]["loai_bp"].ToString();
                if (_loaihang != "")
                {
                    dr_hang.SelectedValue = _loaihang;
                }
                else
                {
                    // When the goods type is blank, the combo is set to "0".
                    dr_hang.SelectedValue = "0";
                }
                sokien.Value = tbl.Rows[0]["so_kien"].ToString();
                kluong.Value = tbl.Rows[0]["kluong"].ToString();
                dc_gui.Text = tbl.Rows[0]["dchi_gui"].ToString();
                dc_nhan.Text = tbl.Rows[0]["dchi_nhan"].ToString();
                dvu.Text = tbl.Rows[0]["dvu"].ToString();
                soid.Text = tbl.Rows[0]["so_id"].ToString();
                dr_phongban.Value = tbl.Rows[0]["phong"].ToString();
                drhuyenxa.Value = tbl.Rows[0]["huyen"].ToString();
                cuoc_dvu.Value = tbl.Rows[0]["cuoc_bs"].ToString();
                ppnl.Value = tbl.Rows[0]["p_phi"].ToString();
                vat.Value = tbl.Rows[0]["vat"].ToString();
                gio_nhan.Text = tbl.Rows[0]["gio"].ToString();
                
                
                // OBJ_I converts revenue and the collect-on-delivery amount, while the dimensions
                // and the charges go through CH_CSO with 1 as the second argument.
                dthu.Value = chuyen.OBJ_I(tbl.Rows[0]["dthu"].ToString());
                dai.Value = chuyen.CH_CSO(tbl.Rows[0]["dai"].ToString(), 1);
                rong.Value = chuyen.CH_CSO(tbl.Rows[0]["rong"].ToString(), 1);
                cao.Value = chuyen.CH_CSO(tbl.Rows[0]["cao"].ToString(), 1);
                kluong_qd.Value = chuyen.CH_CSO(tbl.Rows[0]["kluong_qd"].ToString(), 1);
                nd.Text = tbl.Rows[0]["nd"].ToString();
                nv_gn.Text = tbl.Rows[0]["nv_gn"].ToString();
                cod.Value = chuyen.OBJ_I(tbl.Rows[0]["dvu_db"].ToString());
                tong_cuoc.Value = chuyen.CH_CSO(tbl.Rows[0]["tien_tt"].ToString(), 1);
                cuoc_chinh.Value = chuyen.CH_CSO(tbl.Rows[0]["cuoc_chinh"].ToString(), 1);
                ngay_adung.Text = tbl.Rows[0]["ngay_adung"].ToString();
                // Only status code "3" shows as Treo, and every other value shows as Hoàn thành.
                if (tbl.Rows[0]["ma_tke"].ToString() == "3") trang_thai.Text = "Treo";
                else trang_thai.Text = "Hoàn thành";
                
                string _ptt = tbl.Rows[0]["p_t"].ToString();
                // The payment code is mapped to the row indexes built in Load. An unknown code
                // leaves the current selection in place.
                if (_ptt == "T") pthuc.SelectedIndex = 0;
                else if (_ptt == "P") pthuc.SelectedIndex = 1;
                else if (_ptt == "C") pthuc.SelectedIndex = 2;
                // The currency is set after ddl_noiphat was given a value at 514. The combo is
                // then rebound to provinces or countries, and its value is set again from "tinh"
                // or from "noi_den" to match the new list.
                ma_nt.Value = tbl.Rows[0]["ma_nt"].ToString();
                string ttnt = ma_nt.Text;
                if (ttnt == "VND")
                {
                    DataTable tbl_tinh = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
                    ddl_noiphat.DataSource = tbl_tinh;
                    ddl_noiphat.DisplayMember = "ten";
                    ddl_noiphat.ValueMember = "ma_tinh";
                    ddl_noiphat.Value = tbl.Rows[0]["tinh"].ToString();
                }
                else
                {
                    DataTable tbl_tinh = dbsql.Fdt_LKE("PBP_MA_NUOC_XEM");
                    ddl_noiphat.DataSource = tbl_tinh;
                    ddl_noiphat.DisplayMember = "ten";
                    ddl_noiphat.ValueMember = "ma";
                    ddl_noiphat.Value = tbl.Rows[0]["noi_den"].ToString();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// A fixed two-row list: "0" for Thành phố and "1" for Huyện xã. The first row is selected.
        /// </summary>
        void Get_Huyenxa()
        {
            DataTable tbl = new DataTable();
            tbl.Columns.Add("ma", typeof(string));
            tbl.Columns.Add("ten", typeof(string));
            DataRow dr0 = tbl.NewRow();
            dr0[0] = "0";
            dr0[1] = "Thành phố";
            tbl.Rows.Add(dr0);
            DataRow dr1 = tbl.NewRow();
            dr1[0] = "1";
            dr1[1] = "Huyện xã";
            tbl.Rows.Add(dr1);

            tbl.AcceptChanges();
            drhuyenxa.DataSource = tbl;
            drhuyenxa.DisplayMember = "ten";
            drhuyenxa.ValueMember = "ma";
            drhuyenxa.SelectedIndex = 0;
        }
        /// <summary>
        /// Binds the goods types without selecting one. CHUYEN_HANG later sets the value from the
        /// stored loai_bp, or "0" when that is blank.
        /// </summary>
        void Get_LoaiHang()
        {
                DataTable tbl = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
                dr_hang.DataSource = tbl;
                dr_hang.DisplayMember = "ten";
                dr_hang.ValueMember = "ma";
        }
    }
}
