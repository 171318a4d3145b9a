/*
 * Runs the shipment-entry screen: on load it sizes the form to the screen, fills the partner,
 * status, payment-method, customer and address drop-downs, reads two VAT rates and unlocks the
 * staff field for users whose permission check returns "C". Most lookups go through dbsql stored
 * procedures and are bound to combos using "ma" as the value and "ten" as the text. The partner
 * list and the daily totals label both come from one call that reads the date and status controls,
 * so those must hold values first. Province, district and ward loaders read the province combo's
 * current value, so the province list is always loaded before the lists that depend on it. The
 * chk_dchi_moi checkbox chooses between the new scheme (province, then wards) and the old one
 * (province, district, ward). The image box zooms by 10 pixels per mouse-wheel event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Cthuvien;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using System.Data;
using Infragistics.Win.UltraWinEditors;
using CrystalDecisions.Shared;
using System.Web;

namespace QuameFen
{
    public partial class frm_bill_le_huyen_xa : Cthuvien.fnhap
    {
        #region "Khai bao"
        bool Dragging;
        int xPos = 0;
        int yPos = 0;
        nhom chon;
        public double b_phu_phi = 0;
        public double b_tong_cuoc = 0;
        public double b_tem_cuoc_cod = 0;
        public double b_tem_cuoc_cod_dtac = 0;
        public string b_ma_vung = "";
        public string b_ma_dv = "";
        /// <summary>
        /// Set once in the Load handler from the "vat" setting; b_vat_dv below is read the same way
        /// from "vat_dv".
        /// </summary>
        public double b_vat = 0;
        public double b_vat_dv = 0;
        /// <summary>
        /// Address list of the customer in ma_kh, replaced on every get_dchi_kh call and used as
        /// the data source of dc_nhan.
        /// </summary>
        public System.Data.DataTable b_dt_dchi = null;
        private System.Windows.Forms.Label label32;
        private ma nv_gn;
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
        private ma soid;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox kh_nhan;
        private System.Windows.Forms.Label label14;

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
        private ToolTip tip_tt;
        private UltraDataSource ultraDataSource1;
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
        private MaskedTextBox gio_nhan;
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
        private System.Windows.Forms.Label label41;
        private so txtkgia;
        private System.Windows.Forms.Label label42;
        private so txtkgia_bsung;
        private MaskedTextBox ngay_adung;
        private UltraCheckEditor chk_dchi_moi;
        private DR_nhapW drxa_calralix;
        private UltraCheckEditor ultraCheckEditor1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        #endregion
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; all data loading waits for the Load handler.
        /// </summary>
        public frm_bill_le_huyen_xa()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each wheel event grows or shrinks the image box by 10 pixels in both directions; a
        /// positive Delta grows it. Shrinking also floors the size at 290 by 256, so a 300 by 260
        /// box becomes 290 by 250 and is then raised to a height of 256. This handler is attached
        /// in the Load handler.
        /// </summary>
        private void pictureBox1_MouseWheel(System.Object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
               
                this.ptbimage.Height = this.ptbimage.Height + 10;
                this.ptbimage.Width = this.ptbimage.Width + 10;
            }
            else
            {

                this.ptbimage.Height = this.ptbimage.Height - 10;
                this.ptbimage.Width = this.ptbimage.Width - 10;
                this.ptbimage.MinimumSize = new Size(290, 256);
            }

        }
        private void get_dchi_kh()
        {
            // Expects ma_kh to hold a value, because Value.ToString() is not inside a try block
            // here.
            string ma = this.ma_kh.Value.ToString();
            b_dt_dchi = dbsql.Fdt_LKE(ma,"CPN_DCHI_KH_LKE");

            this.dc_nhan.DataSource = b_dt_dchi;
          
            // The procedure result must contain a "dchi" column, or this line throws.
            this.dc_nhan.DisplayLayout.Bands[0].Columns["dchi"].Width = 400;
        }
        /// <summary>
        /// Reloads the partner list and the daily totals for the date in ngay_adung and the status
        /// in dr_trangthai. The procedure returns two tables: the first feeds ma_dtac and the
        /// second holds a single totals row. If dr_trangthai has no value, the catch keeps the
        /// status at "1".
        /// </summary>
        protected void get_dtac()
        {
            int ngay=chuyen.CNG_SO( this.ngay_adung.Text);
             
            string trang_thai = "1";
            try { trang_thai = ((this.dr_trangthai .Value).ToString()); }
            catch { }
            DataSet ds = dbsql.Fds_LKE(new Object[] { ngay, trang_thai }, "BP_MA_BCUOC_DT_MOI_2");
            // Both tables are copied, so the combo owns its table apart from the DataSet.
            DataTable dt_tong = ds.Tables[0].Copy();
            DataTable dt_tong_chi_tiet = ds.Tables[1].Copy();
           
            this.ma_dtac.DataSource = dt_tong;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
            ma_dtac.DropDownWidth = 300;
            ma_dtac.DisplayLayout.Bands[0].Columns["ma"].Width = 100;
            ma_dtac.DisplayLayout.Bands[0].Columns["ten"].Width = 200;
            // Preselects the first partner so a partner is set whenever the list is not empty.
            if (dt_tong.Rows.Count > 0)
            {
                ma_dtac.Value = dt_tong.Rows[0]["ma"].ToString();

            }
            if (dt_tong_chi_tiet.Rows.Count > 0)
            {
                float tong = 0, tong_ht = 0, tong_treo = 0;
              
                    // Only the first row of the detail table is read: total received, total
                    // already entered and total still pending.
                    tong = float.Parse(dt_tong_chi_tiet.Rows[0]["tong"].ToString());
                    tong_ht = float.Parse(dt_tong_chi_tiet.Rows[0]["tong_ht"].ToString());
                    tong_treo = float.Parse(dt_tong_chi_tiet.Rows[0]["tong_treo"].ToString());

                // The label shows only for a positive total; a zero total or an empty table hides
                // it.
                if (tong > 0)
                {
                    lbltong.Visible = true;
                    // With the format "{0:0,0}", a total of 1234567 prints as 1,234,567, using the
                    // current culture's group separator.
                    lbltong.Text = "Tổng nhận: " + string.Format("{0:0,0}", tong) + " , Tổng đã nhập chi tiết: " + string.Format("{0:0,0}", tong_ht) + " , Tổng chưa nhập chi tiết: " + string.Format("{0:0,0}", tong_treo);
                }

                else
                {
                    lbltong.Visible = false;
                }
            }
            else
            {
                lbltong.Visible = false;
            }



        }
        #region "06.sự kiện khi nhấn nút"

        private void frm_bill_le_huyen_xa_Load(object sender, System.EventArgs e)
        {
            se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            // Must be set before get_dtac runs, because that method reads this date.
            ngay_adung.Text = DateTime.Now.ToString("dd/MM/yyyy");
            #region set size form
            int Height0 = Screen.PrimaryScreen.Bounds.Height;
            int Height1 = this.Height;
            // At widths of 1366 or more the form is scaled only horizontally, by width × 1351 /
            // 1366 / 1364. For example, a 1920-pixel screen gives about 1.392. Narrower screens
            // are sized instead through form.P_KTHUOC with 1364 by 603.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                float hscale = (((float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString())) * (float.Parse("1366") - float.Parse("15"))/ float.Parse("1366")) / float.Parse("1364"));
                float vscale = ((float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString())) / float.Parse("595"));
                var sizeF = new SizeF(hscale, 1);
                this.Scale(sizeF);

            }
            else
            {
                float hscale = ((float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString())) * 1351 / 1366) / 1364;
                float vscale = (((float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString())) * 8 / 10) / 595);
                form.P_KTHUOC(this, 1364, 603);
            }
            Height0 = Screen.PrimaryScreen.Bounds.Height;
            Height1 = this.Height;
            int wScreen = Screen.PrimaryScreen.Bounds.Width;
            int wForm = this.Width;
            // Adding (screen height − form height − margin) makes the form height equal the screen
            // height minus the margin. A 768-pixel screen therefore gives 768 − 105 = 663.
            if (Height0 < 800)
            {
                this.Height = this.Height + (Height0 - Height1 - 105);
            }
            else
            {
                this.Height = this.Height + (Height0 - Height1 - 95);
            }
            // Each band sets the width to the screen width minus its margin. For example, a 1366
            // screen gives 1366 − 25 = 1341. Widths from 1900 to 1919 fall in no band and keep the
            // width from the scaling step.
            if (wScreen >= 1920) { this.Width = this.Width + (wScreen - wForm - 5); }
            if (wScreen < 1900 & wScreen >= 1600) { this.Width = this.Width + (wScreen - wForm - 10); }
            if (wScreen < 1600 & wScreen >= 1360) { this.Width = this.Width + (wScreen - wForm - 25); }
            if ((wScreen < 1360) & (wScreen >= 1028)) { this.Width = this.Width + (wScreen - wForm - 45); }
            if (wScreen < 1028) { this.Width = this.Width + (wScreen - wForm - 75); }
            this.Top = 0;
            this.Left = 0;
            // Wheel zoom on the image starts working from this point.
            ptbimage.MouseWheel += new MouseEventHandler(pictureBox1_MouseWheel);
            panel1.BorderStyle = BorderStyle.FixedSingle; 
            #endregion

           
            // Runs before the status list is bound below, so the status it sends is "1" unless
            // dr_trangthai already holds a value.
            get_dtac();
            
            Get_LoaiHang();

            #region ng trang thái
            // Status filter codes: "0" for all, "1" for not yet entered, "2" for already entered.
            DataTable dt_trangthai1 = new DataTable();
            dt_trangthai1.Columns.Add("ma", typeof(string));
            dt_trangthai1.Columns.Add("ten", typeof(string));

            DataRow dt_trangthai1r0 = dt_trangthai1.NewRow();
            dt_trangthai1r0[0] = "0";
            dt_trangthai1r0[1] = "Chọn tất";
            dt_trangthai1.Rows.Add(dt_trangthai1r0);
            DataRow dt_trangthai1r1 = dt_trangthai1.NewRow();
            dt_trangthai1r1[0] = "1";
            dt_trangthai1r1[1] = "Chưa nhập";
            dt_trangthai1.Rows.Add(dt_trangthai1r1);
            DataRow dt_trangthai1r2 = dt_trangthai1.NewRow();
            dt_trangthai1r2[0] = "2";
            dt_trangthai1r2[1] = "Đã nhập";
            dt_trangthai1.Rows.Add(dt_trangthai1r2);
            dt_trangthai1.AcceptChanges();
            this.dr_trangthai.DataSource = dt_trangthai1;
            this.dr_trangthai.DisplayMember = "ten";
            this.dr_trangthai.ValueMember = "ma";
            this.dr_trangthai.Value = (Int32)1; 
            #endregion
            #region Hinh thuc dong cuoc
            // Payment-method codes: T for cash, P for collect at the receiving end, C for credit.
            // Selecting index 0 makes cash the default.
            DataTable dt_httt = new DataTable();
            dt_httt.Columns.Add("ma", typeof(string));
            dt_httt.Columns.Add("ten", typeof(string));

            DataRow r11 = dt_httt.NewRow();
            r11[0] = "T";
            r11[1] = "Tiền mặt";
            dt_httt.Rows.Add(r11);
            DataRow r12 = dt_httt.NewRow();
            r12[0] = "P";
            r12[1] = "Phải thu đầu nhận";
            dt_httt.Rows.Add(r12);
            DataRow r13 = dt_httt.NewRow();
            r13[0] = "C";
            r13[1] = "Công nợ";
            dt_httt.Rows.Add(r13);
            dt_httt.AcceptChanges();


            this.pthuc.DataSource = dt_httt;
            this.pthuc.DisplayMember = "ten";
            this.pthuc.ValueMember = "ma";
            this.pthuc.SelectedIndex = 0;
            #endregion

         
            #region Get khách hàng
            // Works on a copy so that P_BO_COT and P_DOI_VTRI leave the shared session table
            // unchanged.
            DataTable dt_ma_kh = Cthuvien.se.b_dt_ma_kh.Copy();
            Cthuvien.bang.P_BO_COT(ref dt_ma_kh, new string[] {"ma_dvi", "dchi", "mst",  "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan","loai","nnhan_hcm", "dchi_hcm", "dthoai_hcm",  "nnhan_dng","dchi_dng", "dthoai_dng", "lien_he", "kvuc","ten_e","ten","cong_no", "dchi_lh","mat_khau" });
            Cthuvien.bang.P_DOI_VTRI(ref dt_ma_kh, "ma", "ten_tat");


            this.ma_kh.DataSource = dt_ma_kh;
            ma_kh.DisplayMember = "ten_tat";
            ma_kh.ValueMember = "ma";
            try
            {
                // Preselects the first customer and loads that customer's departments. Any
                // exception is swallowed, which leaves the combo partly set.
                if (dt_ma_kh.Rows.Count > 0)
                {
                    this.ma_kh.Value = dt_ma_kh.Rows[0]["ma"].ToString();
                    this.ma_kh.Text = dt_ma_kh.Rows[0]["ten_tat"].ToString();
                    string ma_kh = "";
                    if (this.ma_kh.Value.ToString() != "")
                    {
                        ma_kh = this.ma_kh.Value.ToString();

                        Get_Phongban(ma_kh);

                    }

                }

            }
            catch { }
            #endregion
            Get_Data();
            

            // Both VAT rates are read once per form load and kept in the public fields.
            b_vat = Cthuvien.lenh.FQL_HOI("vat",   "1", "","","");
            b_vat_dv = Cthuvien.lenh.FQL_HOI("vat_dv", "1", "", "", "");
           
            
            // Relies on the customer value chosen above to load the receiver addresses.
            get_dchi_kh();
             
            this.nv_gn.Text = nsd.nsd;
            this.sokien.Value = "1";
    
            Object[] o = { nsd.nsd, "CPN", "NHK", "M"};
            // The first cell of the permission result decides whether nv_gn can be edited. Only
            // "C" unlocks it, and the result must contain at least one row.
            DataTable dt_quyen = dbsql.Fdt_LKE(o, "CPN_MA_NSD_QU");

            if (dt_quyen.Rows[0][0].ToString() == "C")
                this.nv_gn.ReadOnly = false;
            else
                this.nv_gn.ReadOnly = true;

            // Uses a 24-hour time, so 2:05 pm becomes 14:05.
            String tuhang = string.Format("{0:HH:mm}", DateTime.Now);
            this.gio_nhan.Text = tuhang;

            this.so_hieu.Focus();
          
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
             this.panel1.Visible = true;
              // New scheme: load provinces, then the wards for that province, and hide the
              // district combo and its label. Old scheme: show the district combo and load
              // province, district and ward lists in that order, because each loader reads the
              // combo filled before it.
              if(chk_dchi_moi.Checked)
              {
                  Get_Tinh_moi();
                  Get_xaphuong_moi();
                  this.drhuyenxa.Visible = false;
                  this.label5.Visible = false;
              }
              else
              {
                  this.drhuyenxa.Visible=true;
                  this.label5.Visible = true;
                  Get_Tinh();
                  Get_Huyenxa();
                  Get_quanhuyen();
                  Get_xaphuong();
              }
        }
        /// <summary>
        /// Looks up a receiver by customer code and receiver phone, and on a match copies the
        /// province, name and address from the first row. With no match or an error, the fields
        /// stay as they were.
        /// </summary>
        private void Get_thongtin_kh()
        {
            try
            {
                Object[] o ={ this.ma_kh.Value, this.dt_nhan.Text };
                try
                {
                    DataTable dt_kh = dbsql.Fdt_LKE(o, "CPN_DT_XEM");
                    if (dt_kh.Rows.Count > 0)
                    {
                        this.ddl_noiphat.Value = dt_kh.Rows[0]["tinh"].ToString();
                        this.kh_nhan.Text = dt_kh.Rows[0]["ten"].ToString();
                        this.dc_nhan.Text  = dt_kh.Rows[0]["dchi"].ToString();
                    }
                }
                catch { }
            }
            catch { }
        }
        /// <summary>
        /// For VND the combo lists provinces, valued by "ma_tinh"; any other currency text lists
        /// countries, valued by "ma". Errors, including an empty list at SelectedIndex 0, are
        /// swallowed.
        /// </summary>
        private void Get_Tinh()
        {
            try
            {
                string ng = this.ma_nt.Text;

                if (ng == "VND")
                {
                    DataTable dt_tinh = Cthuvien.dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
                    this.ddl_noiphat.DataSource = dt_tinh;
                    this.ddl_noiphat.DisplayMember = "ten";
                    this.ddl_noiphat.ValueMember = "ma_tinh";
                    this.ddl_noiphat.SelectedIndex = 0;
                }
                else
                {
                    //nuoc
                    DataTable dt_nuoc = Cthuvien.dbsql.Fdt_LKE("PBP_MA_NUOC_XEM");
                    this.ddl_noiphat.DataSource = dt_nuoc;
                    this.ddl_noiphat.DisplayMember = "ten";
                    this.ddl_noiphat.ValueMember = "ma";
                    this.ddl_noiphat.SelectedIndex = 0;
                }
            }
            catch { }
        }
        /// <summary>
        /// Lists the districts of the selected province and selects the first one. A province combo
        /// with no value sends an empty code.
        /// </summary>
        private void Get_quanhuyen()
        {
            string tinh = "";
            try { tinh = ((this.ddl_noiphat.Value).ToString()); }
            catch { }
            Object[] o = { tinh };
            DataTable dt = dbsql.Fdt_LKE(o, "VTAI_MA_HUYEN_XEM");

            dt.AcceptChanges();
            this.drhuyenxa.DataSource = dt;

            this.drhuyenxa.DisplayMember = "ten";
            this.drhuyenxa.ValueMember = "ma";
            this.drhuyenxa.SelectedIndex = 0;
        }
        /// <summary>
        /// Fills the same province combo that the old scheme uses, with the new-scheme provinces,
        /// and selects the first one. Errors here are not caught.
        /// </summary>
        private void Get_Tinh_moi()
        {
            DataTable dt = Cthuvien.dbsql.Fdt_LKE("VTAI_MA_TINH_MOI");
            DataTable dt_tinh = dt.Copy();
            bang.P_BO_COT(ref dt_tinh, new string[] { "ma" });
            bang.P_DOI_VTRI(ref dt_tinh, "ma_tinh", "ten");
            bang.P_DOI_TENCOL(ref dt_tinh, "ma_tinh", "ma");


            this.ddl_noiphat.DataSource = dt_tinh;

            this.ddl_noiphat.DisplayMember = "ten";
            this.ddl_noiphat.ValueMember = "ma_tinh";
            this.ddl_noiphat.SelectedIndex = 0;
        }
        /// <summary>
        /// In the new scheme, wards are filtered by province alone because there is no district
        /// level.
        /// </summary>
        private void Get_xaphuong_moi()
        {
            string tinh = "";
            try { tinh = ((this.ddl_noiphat.Value).ToString()); }
            catch { }
            Object[] o = { tinh };
            DataTable dt1 = Cthuvien.dbsql.Fdt_LKE(o, "VTAI_MA_CALRALIX_XA_TINH_XEM_MOI");
            bang.P_DOI_VTRI(ref dt1, "ma", "ten");
            this.drxa_calralix.DataSource = dt1;
            this.drxa_calralix.DisplayMember = "ten";
            this.drxa_calralix.ValueMember = "ma";
        }
        /// <summary>
        /// Filters wards by both province and district, so Get_quanhuyen must have set a district
        /// first. A missing value in either combo sends an empty code.
        /// </summary>
        private void Get_xaphuong()
        {
            string tinh = "";
            try { tinh = ((this.ddl_noiphat.Value).ToString()); }
            catch { }
            string huyen = "";
            try { huyen = ((this.drhuyenxa.Value).ToString()); }
            catch { }
            Object[] o = { tinh, huyen };
            DataTable dt1 = Cthuvien.dbsql.Fdt_LKE(o, "VTAI_MA_CALRALIX_XA_XEM");
            dt1.AcceptChanges();
            this.drxa_calralix.DataSource = dt1;

            this.drxa_calralix.DisplayMember = "ten";
            this.drxa_calralix.ValueMember = "ma";
        }
        /// <summary>
        /// Builds the service checklist: a placeholder row with code "0" comes first, followed by
        /// every row returned by BP_MA_TSC_XEM_CTIET, which is called with 0.
        /// </summary>
        private void Get_Dichvu()
        {

            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            DataRow r = dt.NewRow();
            r[0] = "0";
            r[1] = "--Chọn dịch vụ--";
            dt.Rows.Add(r);

            dt.AcceptChanges();
            string ngay = System.DateTime.Now.ToString("yyyyMMdd");
                    
            DataTable dtt = dbsql.Fdt_LKE(new Object[] { 0 }, "BP_MA_TSC_XEM_CTIET");
            if (dtt.Rows.Count > 0)
            {


                for (int j = 0; j < dtt.Rows.Count; j++)
                {
                    DataRow r1 = dt.NewRow();
                    r1[0] = dtt.Rows[j]["ma"];
                    r1[1] = dtt.Rows[j]["ten"];
                    dt.Rows.Add(r1);
                }


            }
            if (dt.Rows.Count > 0)
            {
                //3. Gán Datasource cho combo box
                if (dt.Rows.Count > 0)
                {
                    this.dr_dichvu.DataSource = dt;
                    dr_dichvu.DisplayMember = "ten";
                    dr_dichvu.ValueMember = "ma";
                    // Starts with the placeholder selected, so an untouched combo reads "0".
                    this.dr_dichvu.Value = "0";
                }


                //4. Thêm một cột boolean có tên Selected
                UltraGridColumn col = dr_dichvu.DisplayLayout.Bands[0].Columns.Add();
                // Adds an unbound boolean column; it is keyed "Selected" only if no column of that
                // name exists yet.
                try
                {
                    if (!col.Layout.Bands[0].Columns.Exists("Selected"))
                        col.Key = "Selected";
                }
                catch { }
                col.Header.Caption = string.Empty;
                col.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                col.DataType = typeof(bool);
                col.Header.VisiblePosition = 0;

                //5. Để có chức năng CheckAll/UncheckAll, gán CheckState Member.
                this.dr_dichvu.CheckedListSettings.CheckStateMember = "Selected";
                //6. Gán bổ sung các thuộc tính cần thiết
                this.dr_dichvu.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
                // The editor's value comes from the checked items, and their entries are joined
                // with commas. Clicking anywhere on an item toggles its checkbox.
                this.dr_dichvu.CheckedListSettings.ListSeparator = ",";
                this.dr_dichvu.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            }
        }
     
        #endregion

    }
}
