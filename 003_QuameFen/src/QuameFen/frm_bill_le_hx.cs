/*
 * Fills a shipment-bill entry form with lookup lists and fits the window to the primary screen.
 * The load handler sizes and places the form, then loads partners, provinces, goods types and
 * districts, and builds the fixed status and payment-method lists. It then binds the customer
 * list, loads departments and saved addresses for the first customer, reads the tax settings and
 * sets whether nv_gn can be edited. Province, district and commune lists are chained: the district
 * query reads the province selected in ddl_noiphat, and the commune query reads both province and
 * district, so they must run in that order. Lookups go through dbsql.Fdt_LKE or Fds_LKE with a
 * stored-procedure name, and many reads sit in empty catch blocks so that a missing value falls
 * back to a default.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using QuameFen;
using System.Data;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinEditors;
using System.Net.Http;

namespace QuameFen
{
    public partial class frm_bill_le_hx : fnhap
    {
        private bool Dragging;
        private int xPos;
        private int yPos;
        private nhom chon;
        private System.Windows.Forms.Label label32;
        private Cthuvien.ma nv_gn;
        private nut xem_a5;
        private nut btn_in_a5;
        private so dthu;
        private so cuoc_chinh;
        private so tong_cuoc;
        private System.Windows.Forms.Label label31;
        private so cod;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private DR_nhapW ma_kh;
        private so vat;
        private DR_nhap pthuc;
        private so kluong;
        private System.Windows.Forms.Label label27;
        private so sokien;
        private so kluong_qd;
        private so rong;
        private so cao;
        private so dai;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox nd;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label20;
        private DR_nhapE ddl_noiphat;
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
        private ngay ngay_adung;
        private nut btn_huy;
        private nut btn_moi;
        private nut btn_luu;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private DR_nhap dr_hang;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label pt_tt;
        private System.Windows.Forms.ToolTip tip_tt;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private System.Windows.Forms.Label label5;
        private DR_nhapE drhuyenxa;
        private DR_nhapE dr_phongban;
        private System.Windows.Forms.Label label33;
        private so cuoc_dvu;
        private System.Windows.Forms.Label label34;
        private so ppnl;
        private System.Windows.Forms.Label label35;
        private kieu ma_nt;
        private Infragistics.Win.Misc.UltraLabel lbl_nte;
        private kieu tn_qt;
        private Infragistics.Win.Misc.UltraLabel lbl_den;
        private so cuoc_hx;
        private so cuoc_phat;
        private UltraCheckEditor chk_vat;
        private nut btnbosung;
        private System.Windows.Forms.MaskedTextBox gio_nhan;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox kh_gui;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox dc_gui;
        private System.Windows.Forms.TextBox txtfileupload;
        private nut btnchonanh;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label10;
        private kieu trang_thai;
        private System.Windows.Forms.Label label38;
        private DR_nhapW dr_dichvu;
        private UltraGrid gr_lke;
        private DR_nhapW ma_dtac;
        private System.Windows.Forms.TextBox dvu;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label lbltong;
        private System.Windows.Forms.Label label40;
        private DR_nhapW dr_trangthai;
        private nut nut1;
        private nut nut2;
        private System.Windows.Forms.PictureBox ptbimage;
        private System.Windows.Forms.Panel panel1;
        private DR_nhapW dc_nhan;
        private System.Windows.Forms.TextBox bill_dtac;
        private System.Windows.Forms.TextBox so_hieu;
        private System.Windows.Forms.TextBox dthoai_gui;
        private System.Windows.Forms.TextBox dt_nhan;
        private DR_nhapE drxa_calralix;
        private System.Windows.Forms.Label label41;
        private so txtkgia;
        private System.Windows.Forms.Label label42;
        private so txtkgia_bsung;
        public double b_phu_phi = 0;
        public double b_tong_cuoc = 0;
        public double b_tem_cuoc_cod = 0;
        public double b_tem_cuoc_cod_dtac = 0;
        public string b_ma_vung = "";
        public string b_ma_dv = "";
        /// <summary>
        /// Tax rates from the "vat" and "vat_dv" settings; they are filled in the load handler and
        /// stay 0 until it runs.
        /// </summary>
        public double b_vat = 0;
        public double b_vat_dv = 0;
        /// <summary>
        /// Saved addresses of the current customer, as bound to dc_nhan by get_dchi_kh.
        /// </summary>
        public DataTable b_dt_dchi = null;
        private System.ComponentModel.IContainer components = null;
        
        public frm_bill_le_hx()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Wheel zoom for ptbimage, hooked up in the load handler rather than the designer. Each
        /// notch up adds 10 pixels to both sides, and each notch down removes 10. After shrinking,
        /// MinimumSize is set to 290 by 256 so the box cannot go below that. For example, 295 by
        /// 300 shrinks to 285 by 290, and the minimum then pushes the width back to 290.
        /// </summary>
        private void pictureBox1_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                this.ptbimage.Height = ptbimage.Height + 10;
                this.ptbimage.Width = ptbimage.Width + 10;
            }
            else
            {
                this.ptbimage.Height = ptbimage.Height - 10;
                this.ptbimage.Width = ptbimage.Width - 10;
                this.ptbimage.MinimumSize = new Size(290, 256);
            }
        }
        /// <summary>
        /// Lists the saved addresses of the customer selected in ma_kh through CPN_DCHI_KH_LKE. It
        /// keeps the table in b_dt_dchi and shows it in dc_nhan. The result must have a "dchi"
        /// column, which is widened to 400 so long addresses stay readable. In the load handler it
        /// runs only after ma_kh has been given a value.
        /// </summary>
        private void get_dchi_kh()
        {
            string ma = ma_kh.Value.ToString();
            b_dt_dchi = dbsql.Fdt_LKE(ma, "CPN_DCHI_KH_LKE");
            this.dc_nhan.DataSource = b_dt_dchi;
            this.dc_nhan.DisplayLayout.Bands[0].Columns["dchi"].Width = 400 ;
        }
        /// <summary>
        /// Loads the partner list and the pending totals for the date in ngay_adung, converted by
        /// chuyen.CNG_SO, and for the status filter in dr_trangthai. The procedure returns two
        /// tables: the first holds partner codes and names, and the second holds one row of totals.
        /// Both are copied so that the bound lists no longer depend on the DataSet.
        /// </summary>
        protected void get_dtac()
        {
            int ngay = chuyen.CNG_SO(ngay_adung.Text);
            string trang_thai = "1";
            // If dr_trangthai has no value, or reading it fails, the filter stays "1". That
            // matches the value the load handler later sets on dr_trangthai.
            try
            {
                trang_thai = dr_trangthai.Value.ToString();
            }
            catch { }
            DataSet ds = dbsql.Fds_LKE(new object[] { ngay,  trang_thai}, "BP_MA_BCUOC_DT_MOI_2");
            DataTable dt1 = ds.Tables[0].Copy();
            DataTable dt2 = ds.Tables[1].Copy();
            ma_dtac.DataSource = dt1;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
            ma_dtac.DropDownWidth = 300;
            ma_dtac.DisplayLayout.Bands[0].Columns["ma"].Width = 100;
            ma_dtac.DisplayLayout.Bands[0].Columns["ten"].Width = 200;
            // Selects the first partner, so a partner is always chosen whenever the list is not
            // empty.
            if (dt1.Rows.Count > 0)
            {
                ma_dtac.Value = dt1.Rows[0]["ma"].ToString();
                
            }
            if (dt2.Rows.Count > 0)
            {
                float tongcl = 0;
                float tonght = 0;
                float tongtreo = 0;
                tongcl=float.Parse(dt2.Rows[0]["tong"].ToString());
                tonght= float.Parse(dt2.Rows[0]["tong_ht"].ToString());
                tongtreo = float.Parse(dt2.Rows[0]["tong_treo"].ToString());
                // The totals label is shown only when the received total is above zero. "{0:0,0}"
                // adds group separators, so 1234567 shows as 1,234,567 under an English culture.
                if (tongcl > 0)
                {
                    lbltong.Visible = true;
                    lbltong.Text = "Tổng nhận: " + string.Format("{0:0,0}", tongcl) + " , Tổng đã nhập chi tiết: " + string.Format("{0:0,0}", tonght) + " , Tổng chưa nhập chi tiết: " + string.Format("{0:0,0}", tongtreo);
                }
                else lbltong.Visible = false;
            }
            else lbltong.Visible = false;
        }

        /// <summary>
        /// The screen-fitting steps run first, so the controls are already scaled when the lists
        /// are bound.
        /// </summary>
        private void frm_bill_le_Load(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            float kxdoc;

            float kydoc;

            System.Drawing.SizeF scale;

            int screenheight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

            int screenwidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;

            // On screens at least 1366 wide, the form is scaled horizontally by width × 1351 /
            // 1366 / 1364, and its height is left alone. At 1920 wide this gives about 1.392.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width >= 1366)
            {

                kxdoc = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");

                kydoc = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / float.Parse("595");

                scale = new SizeF(kxdoc, 1);

                this.Scale(scale);
            }
            else
            {
                // Narrower screens instead pass the form and the size 1364 by 603 to
                // Cthuvien.form.P_KTHUOC.
                float kplx = float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString());

                float kply = float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height.ToString());

                float kpxdoc = (float)kplx * 1351 / 1366 / (float)1364;

                float kpydoc = (float)kply * 8 / 10 / (float)595;

                Cthuvien.form.P_KTHUOC(this, 1364, 603);
            }
            screenheight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

            int h = this.Height;

            screenwidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;

            int w = this.Width;

            // Height is set to the screen height minus a margin: 105 below 800 pixels, otherwise
            // 95. So 768 gives 663 and 1080 gives 985.
            if (screenheight < 800)

                this.Height = this.Height + (screenheight - h - 105);

            else

                this.Height = this.Height + (screenheight - h - 95);

            // Width is set to the screen width minus a margin that grows as the screen narrows.
            // For example, 1920 gives 1915 and 1366 gives 1341.
            if (screenwidth >= 1920)

                this.Width = this.Width + (screenwidth - w - 5);

            if (screenwidth < 1900 & screenwidth >= 1600)

                this.Width = this.Width + (screenwidth - w - 10);

            if (screenwidth >= 1360 & screenwidth < 1600)

                this.Width = this.Width + (screenwidth - w - 25);

            if (screenwidth < 1360 & screenwidth >= 1028)

                this.Width = this.Width + (screenwidth - w - 45);

            if (screenwidth < 1028)

                this.Width = this.Width + (screenwidth - w - 75);

            // The form is pinned to the top-left corner, so the height and width chosen above fit
            // on the screen.
            this.Top = 0;

            this.Left = 0;
            this.ptbimage.MouseWheel += new System.Windows.Forms.MouseEventHandler(pictureBox1_MouseWheel);
            panel1.BorderStyle = BorderStyle.FixedSingle;
            // get_dtac runs here, before dr_trangthai is bound below, so its status filter comes
            // from the "1" fallback.
            get_dtac();
            Get_Tinh();
            Get_LoaiHang();
            Get_Huyenxa();
            // Status filter choices: "0" for all, "1" for not yet entered and "2" for entered. The
            // default of 1 matches get_dtac's fallback.
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            DataRow row0 = dt.NewRow();
            row0[0] = "0";
            row0[1] = "Chọn tất";
            dt.Rows.Add(row0);
            DataRow row1 = dt.NewRow();
            row1[0] = "1";
            row1[1] = "Chưa nhập";
            dt.Rows.Add(row1);
            DataRow row2 = dt.NewRow();
            row2[0] = "2";
            row2[1] = "Đã nhập";
            dt.Rows.Add(row2);
            dt.AcceptChanges();
            dr_trangthai.DataSource = dt;
            dr_trangthai.DisplayMember = "ten";
            dr_trangthai.ValueMember = "ma";
            dr_trangthai.Value = 1;

            // Payment-method choices keyed "T", "P" and "C". The first one, "T", is selected by
            // default.
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("ma", typeof(string));
            dt1.Columns.Add("ten", typeof(string));
            DataRow row01 = dt1.NewRow();
            row01[0] = "T";
            row01[1] = "Tiền mặt";
            dt1.Rows.Add(row01);
            DataRow row11 = dt1.NewRow();
            row11[0] = "P";
            row11[1] = "Phải thu đầu nhận";
            dt1.Rows.Add(row11);
            DataRow row21 = dt1.NewRow();
            row21[0] = "C";
            row21[1] = "Công nợ";
            dt1.Rows.Add(row21);
            dt1.AcceptChanges();
            this.pthuc.DataSource = dt1;
            this.pthuc.DisplayMember = "ten";
            this.pthuc.ValueMember = "ma";
            this.pthuc.SelectedIndex = 0;

            // Works on a copy of se.b_dt_ma_kh, so whatever bang.P_BO_COT and bang.P_DOI_VTRI do
            // to the columns leaves the shared table unchanged. The combo shows "ten_tat" and
            // stores "ma".
            DataTable dt3 = se.b_dt_ma_kh.Copy();
            bang.P_BO_COT(ref dt3, new string[]{ "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc",
                "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh","mat_khau"});
            bang.P_DOI_VTRI(ref dt3, "ma", "ten_tat");
            this.ma_kh.DataSource = dt3;
            this.ma_kh.DisplayMember = "ten_tat";
            this.ma_kh.ValueMember = "ma";
            
            // Selects the first customer and loads its departments. A failure here is swallowed,
            // so the form still finishes loading, just without departments.
            try
            {
                if (dt3.Rows.Count > 0)
                {
                    this.ma_kh.Value = dt3.Rows[0]["ma"].ToString();
                    this.ma_kh.Text = dt3.Rows[0]["ten_tat"].ToString();
                    string ma = "";
                    if (this.ma_kh.Value.ToString() != "")
                    {
                        ma = this.ma_kh.Value.ToString();
                        Get_Phongban(ma);
                    }
                }
            }
            catch { }
            
            Get_Data();
            // The tax settings are read once at load. Later code sees these values, not any change
            // made to the settings afterwards.
            b_vat = lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            // Must follow the customer selection above, because the address query reads
            // ma_kh.Value.
            get_dchi_kh();
            this.nv_gn.Text = nsd.nsd;
            this.sokien.Value = "1";
            // The first cell of the CPN_MA_NSD_QU result decides whether the current user may
            // change nv_gn. "C" makes it editable; any other value makes it read-only.
            object[] pl = {  nsd.nsd, "CPN", "NHK", "M" };
            DataTable dt5 = dbsql.Fdt_LKE(pl, "CPN_MA_NSD_QU");
            if (dt5.Rows[0][0].ToString() == "C") this.nv_gn.ReadOnly = false;
            else this.nv_gn.ReadOnly = true;
            // Prefills the receive time with the current hours and minutes.
            string s_gio = String.Format("{0:hh:mm}", DateTime.Now);
            this.gio_nhan.Text = s_gio;
            so_hieu.Focus();
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Visible = true;
            // Districts must load before communes, because Get_xaphuong reads the district that
            // Get_quanhuyen selects.
            Get_quanhuyen();
            Get_xaphuong();
        }

        /// <summary>
        /// Looks up a receiver by the selected customer and the phone number in dt_nhan through
        /// CPN_DT_XEM. If a row comes back, the first row fills the province, the receiver name and
        /// the address. If nothing is found or anything throws, the fields keep their current
        /// values.
        /// </summary>
        private void Get_thongtin_kh()
        {
            try
            {
                object[] pl_2 = { this.ma_kh.Value, this.dt_nhan.Text};
                try
                {
                    DataTable dt_1 = dbsql.Fdt_LKE(pl_2, "CPN_DT_XEM");
                    if (dt_1.Rows.Count > 0)
                    {
                        this.ddl_noiphat.Value = dt_1.Rows[0]["tinh"].ToString();
                        this.kh_nhan.Text = dt_1.Rows[0]["ten"].ToString();
                        this.dc_nhan.Text = dt_1.Rows[0]["dchi"].ToString();
                    }

                }
                catch { }
            }
            catch { }
        }
        /// <summary>
        /// The destination list depends on the currency in ma_nt. "VND" loads provinces with values
        /// from "ma_tinh"; any other currency loads countries with values from "ma". So
        /// ddl_noiphat.Value may be either kind of code, and Get_quanhuyen passes it on as the
        /// province. An empty result or a failed call is swallowed by the catch.
        /// </summary>
        private void Get_Tinh()
        {

            try
            {

                string ma_nt = this.ma_nt.Text;
                if (ma_nt == "VND")
                {
                    DataTable dt5 = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
                    this.ddl_noiphat.DataSource = dt5;
                    this.ddl_noiphat.DisplayMember = "ten";
                    this.ddl_noiphat.ValueMember = "ma_tinh";
                    this.ddl_noiphat.SelectedIndex = 0;

                }
                else
                {
                    DataTable dt6 = dbsql.Fdt_LKE("PBP_MA_NUOC_XEM");
                    this.ddl_noiphat.DataSource = dt6;
                    this.ddl_noiphat.DisplayMember = "ten";
                    this.ddl_noiphat.ValueMember = "ma";
                    this.ddl_noiphat.SelectedIndex = 0;
                }

            }
            catch { }

        }

        /// <summary>
        /// Loads the districts of the province selected in ddl_noiphat through VTAI_MA_HUYEN_XEM,
        /// then selects the first one. If no province is selected, an empty code is sent.
        /// </summary>
        private void Get_quanhuyen()
        {
            string ma_tinh = "";
            try
            {
                ma_tinh = ddl_noiphat.Value.ToString();
            }
            catch { }

            DataTable dt = dbsql.Fdt_LKE(new object[] { ma_tinh }, "VTAI_MA_HUYEN_XEM");
            dt.AcceptChanges();

            drhuyenxa.DataSource = dt;
            drhuyenxa.DisplayMember = "ten";
            drhuyenxa.ValueMember = "ma";
            drhuyenxa.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads the communes for the selected province and district through VTAI_MA_CALRALIX_XA_XEM.
        /// Either code becomes empty when its combo has no value. The first commune is then
        /// selected.
        /// </summary>
        private void Get_xaphuong()
        {
            string ma_tinh = "";
            try
            {
                ma_tinh = ddl_noiphat.Value.ToString();
            }
            catch { }
            string ma_huyen = "";
            try
            {
                ma_huyen = drhuyenxa.Value.ToString();
            }
            catch { }

            DataTable dt = dbsql.Fdt_LKE(new object[] { ma_tinh, ma_huyen }, "VTAI_MA_CALRALIX_XA_XEM");
            dt.AcceptChanges();

            drxa_calralix.DataSource = dt;
            drxa_calralix.DisplayMember = "ten";
            drxa_calralix.ValueMember = "ma";
            drxa_calralix.SelectedIndex = 0;
        }
        /// <summary>
        /// Builds the service list with a leading placeholder row, "0", followed by the rows from
        /// BP_MA_TSC_XEM_CTIET. It then turns dr_dichvu into a checked list.
        /// </summary>
        private void Get_Dichvu()
        {
            DataTable tb_dich_vu = new DataTable();
            tb_dich_vu.Columns.Add("ma", typeof(string));
            tb_dich_vu.Columns.Add("ten", typeof(string));
            DataRow row0 = tb_dich_vu.NewRow();
            row0[0] = "0";
            row0[1] = "--Chọn dịch vụ--";
            tb_dich_vu.Rows.Add(row0);
            tb_dich_vu.AcceptChanges();
            string ngayht = DateTime.Now.ToString("yyyyMMdd");
            DataTable dv = dbsql.Fdt_LKE(new object[] { 0 }, "BP_MA_TSC_XEM_CTIET");
            if (dv.Rows.Count > 0)
                for (int i = 0; i < dv.Rows.Count; i++)
                {
                    DataRow row = tb_dich_vu.NewRow();
                    row[0] = dv.Rows[i]["ma"];
                    row[1] = dv.Rows[i]["ten"];
                    tb_dich_vu.Rows.Add(row);
                }


            // The placeholder row makes the table non-empty, so binding always happens, and "0"
            // starts out selected.
            if (tb_dich_vu.Rows.Count > 0)
            {
                if (tb_dich_vu.Rows.Count > 0)
                {
                    dr_dichvu.DataSource = tb_dich_vu;
                    dr_dichvu.DisplayMember = "ten";
                    dr_dichvu.ValueMember = "ma";
                    dr_dichvu.Value = "0";
                }
                // Adds an unbound boolean column as the first column, with a header check box. The
                // checked list stores its check state in this column. The key is set to "Selected"
                // only when no column of that name exists yet.
                UltraGridColumn col1 = dr_dichvu.DisplayLayout.Bands[0].Columns.Add();
                try
                {

                    if (!col1.Layout.Bands[0].Columns.Exists("Selected"))

                    {
                        col1.Key = "Selected";
                    }
                }
                catch { }
                col1.Header.Caption = string.Empty;
                col1.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                col1.DataType = typeof(bool);

                col1.Header.VisiblePosition = 0;

                this.dr_dichvu.CheckedListSettings.CheckStateMember = "Selected";

                // With CheckedItems as the value source, the combo's value becomes the checked
                // items, and its text joins them with commas. ItemCheckArea.Item lets a click
                // anywhere on a row toggle its check.
                this.dr_dichvu.CheckedListSettings.EditorValueSource =

                Infragistics.Win.EditorWithComboValueSource.CheckedItems;

                //set separator between checked items                    

                this.dr_dichvu.CheckedListSettings.ListSeparator = ",";

                this.dr_dichvu.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item; 
            }
        }
    }
}
