/*
 * Sets up and fills a data-entry form for a shipment record. On load it rescales the form to the
 * primary screen and fills its drop-downs from database lookups: partners with running totals,
 * provinces or countries, districts and wards, a status filter, payment methods, customers and
 * their addresses. Several steps depend on earlier ones: districts read the chosen province, wards
 * read the chosen district, and the address list reads the chosen customer. The looked-up VAT
 * rates and address table are kept in public fields for other code to use, and the mouse wheel
 * zooms the picture box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;

namespace QuameFen
{
    public partial class frm_bill_le_hx : Cthuvien.fnhap
    {
        private bool Dragging;
        private int xPos, yPos;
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
        private TextBox nd;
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
        private TextBox kh_nhan;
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
        private MaskedTextBox gio_nhan;
        private Label label13;
        private TextBox kh_gui;
        private Label label21;
        private TextBox dc_gui;
        private TextBox txtfileupload;
        private Cthuvien.nut btnchonanh;
        private Label label37;
        private Label label10;
        private Cthuvien.kieu trang_thai;
        private Label label38;
        private Cthuvien.DR_nhapW dr_dichvu;
        private UltraGrid gr_lke;
        private Cthuvien.DR_nhapW ma_dtac;
        private TextBox dvu;
        private Label label36;
        private Label label39;
        private Label lbltong;
        private Label label40;
        private Cthuvien.DR_nhapW dr_trangthai;
        private Cthuvien.nut nut1;
        private Cthuvien.nut nut2;
        private PictureBox ptbimage;
        private Panel panel1;
        private Cthuvien.DR_nhapW dc_nhan;
        private TextBox bill_dtac;
        private TextBox so_hieu;
        private TextBox dthoai_gui;
        private TextBox dt_nhan;
        private Cthuvien.DR_nhapE drxa_calralix;
        private Label label41;
        private Cthuvien.so txtkgia;
        private Label label42;
        private Cthuvien.so txtkgia_bsung;
        public double b_phu_phi = 0;
        public double b_tong_cuoc = 0;
        public double b_tem_cuoc_cod = 0;
        public double b_tem_cuoc_cod_dtac = 0;
        public string b_ma_vung = "";
        public string b_ma_dv = "";
        /// <summary>
        /// b_vat and b_vat_dv are filled during load from lenh.FQL_HOI with the keys vat and
        /// vat_dv. The other public b_ values start at zero or empty in this code.
        /// </summary>
        public double b_vat = 0;
        public double b_vat_dv = 0;
        /// <summary>
        /// Holds the current customer's address list from get_dchi_kh, the same table that is bound
        /// to dc_nhan, so other code can read the addresses without querying again.
        /// </summary>
        public DataTable b_dt_dchi = null;
        private IContainer components = null;
        /// <summary>
        /// InitializeComponent must run first so that every control field exists before the load
        /// handler binds data to it.
        /// </summary>
        public frm_bill_le_hx()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Each wheel notch changes both sides of the picture by 10 pixels: it grows for a positive
        /// Delta and shrinks for zero or a negative one.
        /// </summary>
        private void pictureBox1_MouseWheel(object sender, MouseEventArgs e)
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
                // This is set after shrinking, so the WinForms MinimumSize setter pushes the box
                // back up to 290 by 256 whenever a shrink goes below that.
                ptbimage.MinimumSize = new Size(290, 256);
            }
        }
        /// <summary>
        /// Reads the selected customer code from the ma_kh combo, so it has to run after ma_kh is
        /// bound and has a value, as the load handler arranges.
        /// </summary>
        private void get_dchi_kh()
        {
            string ma_kh = ((Infragistics.Win.UltraWinGrid.UltraCombo)this.ma_kh).Value.ToString();
            b_dt_dchi = dbsql.Fdt_LKE(ma_kh, "CPN_DCHI_KH_LKE");
            this.dc_nhan.DataSource = b_dt_dchi;
            // Relies on the lookup result having a column named dchi; the wider column keeps long
            // addresses readable in the drop-down.
            dc_nhan.DisplayLayout.Bands[0].Columns["dchi"].Width = 400;

        }
        /// <summary>
        /// Loads the partner list and a summary row with one call, keyed by the date from
        /// ngay_adung and the status chosen in dr_trangthai. It selects the first partner and shows
        /// the totals label only when the received total is positive.
        /// </summary>
        protected void get_dtac()
        {
            // chuyen.CNG_SO turns the date text into the integer key that the lookup takes.
            int nay = chuyen.CNG_SO(ngay_adung.Text);
            string trang_thais = "1";
            // If dr_trangthai has no usable value, the status stays "1", the same default the load
            // handler later selects in that combo.
            try
            {
                trang_thais = ((Infragistics.Win.UltraWinGrid.UltraCombo)this.dr_trangthai).Value.ToString();
            }
            catch
            {

            }
            // Table 0 is the partner list (ma, ten). Table 1 holds the totals in the columns tong,
            // tong_ht and tong_treo.
            DataSet ds = dbsql.Fds_LKE(new object[] { nay,trang_thais }, "BP_MA_BCUOC_DT_MOI_2");
            DataTable dt = ds.Tables[0].Copy();
            DataTable dt_sl = ds.Tables[1].Copy();
            this.ma_dtac.DataSource = dt;
            this.ma_dtac.DisplayMember = "ten";
            this.ma_dtac.ValueMember = "ma";
            this.ma_dtac.DropDownWidth = 300;
            this.ma_dtac.DisplayLayout.Bands[0].Columns["ma"].Width = 100;
            this.ma_dtac.DisplayLayout.Bands[0].Columns["ten"].Width = 200;
            // With no partners returned, ma_dtac keeps whatever value it had.
            if(dt.Rows.Count > 0)
            {
                this.ma_dtac.Value = dt.Rows[0]["ma"].ToString();
            }
            if(dt_sl.Rows.Count > 0)
            {
                float tong = 0;
                float tong_ht = 0;
                float tong_treo = 0;
                // The three totals are parsed from their text form. Only tong decides whether the
                // label is shown.
                tong = float.Parse(dt_sl.Rows[0]["tong"].ToString());
                tong_ht = float.Parse(dt_sl.Rows[0]["tong_ht"].ToString());
                tong_treo = float.Parse(dt_sl.Rows[0]["tong_treo"].ToString());
                if(tong > 0)
                {
                    this.lbltong.Visible = true;
                    // The "{0:0,0}" format adds group separators and pads to at least two digits.
                    // For example, 12345 becomes 12,345 and 5 becomes 05 under a culture that uses
                    // commas.
                    lbltong.Text = "Tổng nhận: " + string.Format("{0:0,0}", tong) + " , Tổng đã nhập chi tiết: " + string.Format("{0:0,0}", tong_ht) + " , Tổng chưa nhập chi tiết: " + string.Format("{0:0,0}", tong_treo);
                }
                else
                {
                    this.lbltong.Visible = false;
                }
                    
            }
            else
            {
                this.lbltong.Visible = false;
            }
        }
        /// <summary>
        /// Sizes and places the form, then fills every lookup in an order where each step finds the
        /// values it reads already set. It ends by stamping the current time and putting focus on
        /// so_hieu.
        /// </summary>
        private void frm_bill_le_Load(object sender, EventArgs e)
        {
            se.se_nsd se_user = se.Fse_KTRA();
            float Screent_Width;
            float Screen_Height;
            int height = Screen.PrimaryScreen.Bounds.Height;
            int cao1 = this.Height;
            int width;
            int rong1;
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Only the width is scaled. It uses screen width × 1351 / 1366 / 1364, so a
                // 1920-pixel screen gives about 1.392 and a 1366-pixel screen about 0.990. The
                // height factor is passed as 1.
                Screent_Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * ((float.Parse("1366")) - (float.Parse("15"))) / float.Parse("1366") / 1364;
                Screen_Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / (float.Parse("595"));
                SizeF leftoverRatios = new SizeF(Screent_Width, 1f);
                this.Scale(leftoverRatios);
            }
            else
            {
                Screent_Width = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351f / 1366f / 1364;
                Screen_Height = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8f / 10f / 595;
                // Smaller screens instead hand the reference size 1364 by 603 to form.P_KTHUOC.
                form.P_KTHUOC(this, 1364f, 603f);
            }
            height = Screen.PrimaryScreen.Bounds.Height;
            cao1 = this.Height;
            width = Screen.PrimaryScreen.Bounds.Width;
            rong1 = this.Width;
            // cao1 was just reset to the current height, so the result is the screen height minus
            // 105 (or 95). On a 768-pixel screen the form ends up 663 pixels tall.
            if (height < 800)
            {
                this.Height = this.Height + (height - cao1 - 105);//so diem ko hien thi
            }
            else
            {
                this.Height = this.Height + (height - cao1 - 95);//so diem ko hien thi
            }

            // The same pattern sets the width to the screen width minus a margin: 5 at 1920 and
            // up, 10 from 1600 to 1899, 25 from 1360 to 1599, 45 from 1028 to 1359 and 75 below
            // 1028. A width from 1900 to 1919 matches no branch and keeps the scaled width.
            if (width >= 1920)
            {
                this.Width = this.Width + (width - rong1 - 5);//so diem ko hien thi
            }
            if (width < 1900 & width >= 1600)
            {
                this.Width = this.Width + (width - rong1 - 10);//so diem ko hien thi
            }
            if (width >= 1360 & width < 1600)
            {
                this.Width = this.Width + (width - rong1 - 25);//so diem ko hien thi
            }
            if (width < 1360 & width >= 1028)
            {
                this.Width = this.Width + (width - rong1 - 45);//so diem ko hien thi
            }
            if (width < 1028)
            {
                this.Width = this.Width + (width - rong1 - 75);//so diem ko hien thi
            }
            // Pins the form to the top-left corner so the screen-sized window is fully visible.
            this.Top = 0;
            this.Left = 0;
            // The designer has no MouseWheel event for PictureBox, so the zoom handler is attached
            // in code.
            this.ptbimage.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseWheel);
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            // get_dtac runs before dr_trangthai is bound below, which is why it falls back to
            // status "1". Get_Tinh reads ma_nt to choose between provinces and countries.
            get_dtac();
            this.Get_Tinh();
            this.Get_LoaiHang();
            Get_Huyenxa();
            // Builds the status filter in memory with the codes 0, 1 and 2. AcceptChanges marks
            // the rows as unchanged so they don't count as pending edits.
            DataTable dt2 = new DataTable();
            dt2.Columns.Add("ma", typeof(string));
            dt2.Columns.Add("ten", typeof(string));
            DataRow dr = dt2.NewRow();
            dr[0] = "0";
            dr[1] = "Chọn tất";
            dt2.Rows.Add(dr);
            DataRow dr1 = dt2.NewRow();
            dr1[0] = "1";
            dr1[1] = "Chưa nhập";
            dt2.Rows.Add(dr1);
            DataRow dr2 = dt2.NewRow();
            dr2[0] = "2";
            dr2[1] = "Đã nhập";
            dt2.Rows.Add(dr2);
            dt2.AcceptChanges();
            this.dr_trangthai.DataSource = dt2;
            this.dr_trangthai.DisplayMember = "ten";
            this.dr_trangthai.ValueMember = "ma";
            // Selects the code 1 row by default.
            this.dr_trangthai.Value = 1;
            // Builds the payment-method list in memory with the codes T, P and C, and selects T
            // through SelectedIndex 0.
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            DataRow dr_t = dt.NewRow();
            dr_t[0] = "T";
            dr_t[1] = "Tiền mặt";
            dt.Rows.Add(dr_t);
            DataRow dr_p = dt.NewRow();
            dr_p[0] = "P";
            dr_p[1] = "Phải thu đầu nhận";
            dt.Rows.Add(dr_p);
            DataRow dr_c = dt.NewRow();
            dr_c[0] = "C";
            dr_c[1] = "Công nợ";
            dt.Rows.Add(dr_c);
            dt.AcceptChanges();
            pthuc.DataSource = dt;
            pthuc.DisplayMember = "ten";
            pthuc.ValueMember = "ma";
            pthuc.SelectedIndex = 0;

            // Works on a copy so that changing its columns leaves the source table untouched. The
            // binding below relies on ma and ten_tat still being present.
            DataTable dt_kh = se.b_dt_ma_kh.Copy();
            Cthuvien.bang.P_BO_COT(ref dt_kh, new string []{ "ma_dvi",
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
                "ten",
                "cong_no",
                "dchi_lh",
                "mat_khau"});
            Cthuvien.bang.P_DOI_VTRI(ref dt_kh, "ma", "ten_tat");
            this.ma_kh.DataSource = dt_kh;

            this.ma_kh.DisplayMember = "ten_tat";
            this.ma_kh.ValueMember = "ma";

            try
            {

                // Picks the first customer and loads its departments through Get_Phongban. Any
                // error here is swallowed and loading continues.
                if (dt_kh.Rows.Count > 0)
                {
                    this.ma_kh.Value = dt_kh.Rows[0]["ma"].ToString();
                    this.ma_kh.Text = dt_kh.Rows[0]["ten_tat"].ToString();
                    string m_kh = "";
                    if (this.ma_kh.Value.ToString() != "")
                    {
                        m_kh = this.ma_kh.Value.ToString();
                        this.Get_Phongban(m_kh);
                    }
                }
            }
            catch
            {

            }

            this.Get_Data();
            // The VAT rates are fetched once per form load and kept in the public fields.
            b_vat = lenh.FQL_HOI("vat", "1", "", "", "");
            b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
            // Must follow the customer selection above, because get_dchi_kh reads ma_kh.Value.
            get_dchi_kh();
            nv_gn.Text = se_user.nsd;
            this.sokien.Value = "1";
            // Looks up a right for the signed-in user under the keys CPN, NHK and M. A first cell
            // of "C" makes nv_gn editable, and any other value locks it.
            string[] key_info = { se_user.nsd, "CPN", "NHK", "M" };
            DataTable dtqu = dbsql.Fdt_LKE(key_info, "CPN_MA_NSD_QU");
            if (dtqu.Rows[0][0].ToString() == "C")
                this.nv_gn.ReadOnly = false;
            else
                this.nv_gn.ReadOnly = true;
            // Pre-fills the receive time as a 24-hour HH:mm string, for example 14:05.
            string giohienhanh = string.Format("{0:HH:mm}", DateTime.Now);
            gio_nhan.Text = giohienhanh;
            this.so_hieu.Focus();
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Visible = true;
            // Districts must load before wards, because Get_xaphuong reads the district that
            // Get_quanhuyen selects.
            Get_quanhuyen();
            Get_xaphuong();
        }
        /// <summary>
        /// Looks up a receiver by the selected customer and the receiver phone in dt_nhan. When a
        /// row is found, the destination, name and address are copied from the first row.
        /// </summary>
        private void Get_thongtin_kh()
        {
            try
            {
                object[] key = { this.ma_kh.Value, this.dt_nhan.Text };
                try
                {
                    DataTable dt = dbsql.Fdt_LKE(key, "CPN_DT_XEM");
                    // With no match, or with any error, the fields keep what the user typed,
                    // because both catch blocks are empty.
                    if (dt.Rows.Count > 0)
                    {
                        this.ddl_noiphat.Value = dt.Rows[0]["tinh"].ToString();
                        this.kh_nhan.Text = dt.Rows[0]["ten"].ToString();
                        this.dc_nhan.Text = dt.Rows[0]["dchi"].ToString();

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
        /// Fills ddl_noiphat according to the currency in ma_nt and selects the first entry. Any
        /// failure is swallowed and leaves the previous list in place.
        /// </summary>
        private void Get_Tinh()
        {
            try
            {
                string ma_nt_tien = this.ma_nt.Text;
                // With VND the list holds provinces keyed by ma_tinh. Any other currency text
                // gives countries keyed by ma, so the code read later changes meaning with the
                // currency.
                if (ma_nt_tien == "VND")
                {
                    DataTable dtdt = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
                    this.ddl_noiphat.DataSource = dtdt;
                    this.ddl_noiphat.DisplayMember = "ten";
                    this.ddl_noiphat.ValueMember = "ma_tinh";
                    this.ddl_noiphat.SelectedIndex = 0;
                }
                else
                {
                    DataTable dtdt = dbsql.Fdt_LKE("PBP_MA_NUOC_XEM");
                    this.ddl_noiphat.DataSource = dtdt;
                    this.ddl_noiphat.DisplayMember = "ten";
                    this.ddl_noiphat.ValueMember = "ma";
                    this.ddl_noiphat.SelectedIndex = 0;
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the chosen destination code, or an empty string if none is set, and loads its
        /// districts into drhuyenxa. It selects the first district, which Get_xaphuong then reads.
        /// </summary>
        private void Get_quanhuyen()
        {
            string ma_tinh = "";
            try
            {
                ma_tinh = this.ddl_noiphat.Value.ToString();
            }
            catch
            {
            }
            // The result is bound directly. AcceptChanges marks its rows as unchanged.
            DataTable dt = dbsql.Fdt_LKE(new object[] { ma_tinh }, "VTAI_MA_HUYEN_XEM");
            dt.AcceptChanges();
            this.drhuyenxa.DataSource = dt;
            this.drhuyenxa.DisplayMember = "ten";
            this.drhuyenxa.ValueMember = "ma";
            this.drhuyenxa.SelectedIndex = 0;
        }

        /// <summary>
        /// Needs both the province and the district. Each falls back to an empty string when its
        /// combo has no value.
        /// </summary>
        private void Get_xaphuong()
        {
            string ma_tinh = "";
            try
            {
                ma_tinh = this.ddl_noiphat.Value.ToString();
            }
            catch
            {
            }
            string ma_huyen = "";
            try
            {
                ma_huyen = this.drhuyenxa.Value.ToString();
            }
            catch
            {
            }
            // Loads the wards for that province and district pair into drxa_calralix and selects
            // the first one.
            DataTable dt = dbsql.Fdt_LKE(new object[] { ma_tinh, ma_huyen }, "VTAI_MA_CALRALIX_XA_XEM");
            dt.AcceptChanges();
            this.drxa_calralix.DataSource = dt;
            this.drxa_calralix.DisplayMember = "ten";
            this.drxa_calralix.ValueMember = "ma";
            this.drxa_calralix.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds a service list that begins with a placeholder coded 0 followed by every service
        /// the lookup returns. It then turns dr_dichvu into a checked list whose text joins the
        /// checked items with commas.
        /// </summary>
        private void Get_Dichvu()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            // The placeholder row makes the list non-empty even when the lookup returns nothing.
            DataRow dr = dt.NewRow();
            dr[0] = "0";
            dr[1] = "--Chọn dịch vụ--";
            dt.Rows.Add(dr);
            dt.AcceptChanges();
            string ngay_bc_cuoc = DateTime.Now.ToString("yyyyMMdd");
            // The lookup is keyed by 0. The date string built just above is not passed to it.
            DataTable dtdv = dbsql.Fdt_LKE(new object[]{0}, "BP_MA_TSC_XEM_CTIET");
            if (dtdv.Rows.Count > 0)
            {
                for (int i = 0; i < dtdv.Rows.Count; i++)
                {
                    DataRow dr1 = dt.NewRow();
                    dr1[0] = dtdv.Rows[i]["ma"];
                    dr1[1] = dtdv.Rows[i]["ten"];
                    dt.Rows.Add(dr1);
                }
            }
            // This branch always runs, because the placeholder row is already in the table.
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows.Count > 0)
                {
                    this.dr_dichvu.DataSource = dt;
                    this.dr_dichvu.DisplayMember = "ten";
                    this.dr_dichvu.ValueMember = "ma";
                    this.dr_dichvu.Value = "0";
                }

                // Adds an unbound checkbox column at position 0 with a header checkbox, which can
                // check or clear every row.
                Infragistics.Win.UltraWinGrid.UltraGridColumn sCol = dr_dichvu.DisplayLayout.Bands[0].Columns.Add();
                try
                {
                    // The key is set only when no Selected column exists yet. Otherwise
                    // CheckStateMember below points at the existing one.
                    if (!sCol.Layout.Bands[0].Columns.Exists("Selected"))
                    {
                        sCol.Key = "Selected";
                    }
                }
                catch
                {

                }

                sCol.Header.Caption = string.Empty;
                sCol.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
                sCol.DataType = typeof(bool);
                sCol.Header.VisiblePosition = 0;

                // Set the CheckStateMember and the EditorValueSource.
                this.dr_dichvu.CheckedListSettings.CheckStateMember = "Selected";
                this.dr_dichvu.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
                this.dr_dichvu.CheckedListSettings.ListSeparator = ",";
                this.dr_dichvu.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            }
        }
    }

}
