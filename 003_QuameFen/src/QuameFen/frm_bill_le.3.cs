/*
 * Runs a Windows form for entering and reviewing single shipment bills. On load it sizes the form
 * to the primary screen and fills its dropdowns from stored procedures through dbsql, plus small
 * fixed tables built in code. It preselects the first customer and loads that customer's
 * addresses. CHUYEN_HANG fills every field of one stored bill, picked by id, and shows its scanned
 * image in a zoomable picture box. Several methods rebind the same controls, such as ddl_noiphat,
 * so the order of calls decides which list and value end up shown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Data.SqlClient;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;

namespace QuameFen
{
    public partial class frm_bill_le : Cthuvien.fnhap
    {
        private bool Dragging;
        private int xPos, yPos;
		public double b_phu_phi = 0, b_tong_cuoc = 0, b_tem_cuoc_cod = 0, b_tem_cuoc_cod_dtac =0;
		public string b_ma_vung = "", b_ma_dv = "";
        /// <summary>
        /// Both rates are read in frm_bill_le_Load through lenh.FQL_HOI, with the keys "vat" and
        /// "vat_dv".
        /// </summary>
        public double b_vat = 0, b_vat_dv = 0;
        /// <summary>
        /// Holds the address rows last loaded by get_dchi_kh and is also the data source of
        /// dc_nhan, so every reload replaces that dropdown's rows.
        /// </summary>
        public DataTable b_dt_dchi = null;
        public DataTable b_dt_in_bill = null;
        nhom chon;
		Label label32;
		ma nv_gn;
		nut xem_a5;
		nut btn_in_a5;
		so dthu;
		so cuoc_chinh;
		so tong_cuoc;
		Label label31;
		so cod;
		Label label30;
		Label label29;
		Label label28;
		DR_nhapW ma_kh;
		so vat;
		DR_nhap pthuc;
		so kluong;
		Label label27;
		so sokien;
		so kluong_qd;
		so rong;
		so cao;
		so dai;
		Label label26;
		TextBox nd;
		Label label25;
		Label label24;
		Label label23;
		Label label22;
		Label label20;
		DR_nhapE ddl_noiphat;
		TextBox ret_ma_kh;
		Label label19;
		Label label18;
		Label label16;
		Label label4;
		ma soid;
		Label label17;
		Label label15;
		Label label12;
		TextBox kh_nhan;
		Label label14;
		ngay ngay_adung;
		nut btn_huy;
		nut btn_moi;
		nut btn_luu;
		Label label11;
		Label label9;
		Label label8;
		Label label6;
		Label label7;
		Label label3;
		Label label2;
		DR_nhap dr_hang;
		Label label1;
		Label pt_tt;	
		System.Windows.Forms.ToolTip tip_tt;
        private IContainer components = null;
		UltraDataSource ultraDataSource1;
		Label label5;
		DR_nhapE drhuyenxa;
		DR_nhapE dr_phongban;
		Label label33;
		so cuoc_dvu;
		Label label34;
		so ppnl;
		Label label35;
		kieu ma_nt;
		UltraLabel lbl_nte;
		kieu tn_qt;
		UltraLabel lbl_den;
		so cuoc_hx;
		so cuoc_phat;
		UltraCheckEditor chk_vat;
		nut btnbosung;
		MaskedTextBox gio_nhan;
		Label label13;
		TextBox kh_gui;
		Label label21;
		TextBox dc_gui;
		TextBox txtfileupload;
		nut btnchonanh;
		Label label37;
		Label label10;
		kieu trang_thai;
		Label label38;
		DR_nhapW dr_dichvu;
		UltraGrid gr_lke;
		DR_nhapW ma_dtac;
		TextBox dvu;
		Label label36;
		Label label39;
		Label lbltong;
		Label label40;
		DR_nhapW dr_trangthai;
		nut nut1;
		nut nut2;
		PictureBox ptbimage;
		Panel panel1;
		DR_nhapW dc_nhan;
		TextBox bill_dtac;
		TextBox so_hieu;
		TextBox dthoai_gui;
		TextBox dt_nhan;

        public frm_bill_le()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Attached in frm_bill_le_Load. Each wheel step forward grows the image 10 px each way,
        /// and any other step shrinks it 10 px. The 290x256 minimum then holds the size, so 295x260
        /// shrinks to 285x250 and is pushed back up to 290x256.
        /// </summary>
        private void pictureBox1_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                ptbimage.Height = ptbimage.Height + 10;
                ptbimage.Width = ptbimage.Width + 10;
            }
            else
            {
                ptbimage.Height = ptbimage.Height - 10;
                ptbimage.Width = ptbimage.Width - 10;
                ptbimage.MinimumSize = new System.Drawing.Size(290, 256);
            }
        }

        /// <summary>
        /// Passes the selected customer code to CPN_DCHI_KH_LKE and binds the result to dc_nhan.
        /// The result must have a "dchi" column, because its width is set to 400 right after
        /// binding.
        /// </summary>
        private void get_dchi_kh()
        {
            string ma_kh1 = (ma_kh.Value).ToString();
            b_dt_dchi = dbsql.Fdt_LKE(ma_kh1, "CPN_DCHI_KH_LKE");
            dc_nhan.DataSource = b_dt_dchi;
            dc_nhan.DisplayLayout.Bands[0].Columns["dchi"].Width = 400;
        }

		/// <summary>
		/// Fills the partner dropdown and the totals label for the date in ngay_adung and the
		/// status in dr_trangthai. On the first call from frm_bill_le_Load, dr_trangthai is not yet
		/// bound, so reading its Value can throw and the catch keeps the default "1".
		/// </summary>
		protected void get_dtac()
        {
			int ngay = chuyen.CNG_SO(ngay_adung.Text);
			string b_tthai = "1";
			try
			{
				b_tthai = (dr_trangthai.Value).ToString();
			}
			catch
			{
			}
			// The procedure returns two tables: the partner list with ma and ten, and one row of
			// totals. Both are copied out of the DataSet before use.
			DataSet ds = dbsql.Fds_LKE(new object[] { ngay, b_tthai }, "BP_MA_BCUOC_DT_MOI_2");
			DataTable b_dt_1 = ds.Tables[0].Copy();
			DataTable b_dt_2 = ds.Tables[1].Copy();
			ma_dtac.DataSource = b_dt_1;
			ma_dtac.DisplayMember = "ten";
			ma_dtac.ValueMember = "ma";
			ma_dtac.DropDownWidth = 300;
			ma_dtac.DisplayLayout.Bands[0].Columns["ma"].Width = 100;
			ma_dtac.DisplayLayout.Bands[0].Columns["ten"].Width = 200;
			// Preselects the first partner. An empty list leaves the current value as it is.
			if (b_dt_1.Rows.Count > 0)
			{
				ma_dtac.Value = b_dt_1.Rows[0]["ma"].ToString();
			}
			// The label shows only when "tong" is above zero. With a culture that groups by
			// commas, a tong of 1500000 is written "1,500,000". A value that fails to parse is
			// caught and leaves the label as it was.
			if (b_dt_2.Rows.Count > 0)
			{
				try
				{
					float b_tong = 0, b_tong_ht = 0, b_tong_p = 0;
					b_tong = float.Parse(b_dt_2.Rows[0]["tong"].ToString());
					b_tong_ht = float.Parse(b_dt_2.Rows[0]["tong_ht"].ToString());
					b_tong_p = float.Parse(b_dt_2.Rows[0]["tong_treo"].ToString());
					if (b_tong > 0)
					{
						lbltong.Visible = true;
						lbltong.Text = "Tổng nhận: " + string.Format("{0:0,0}", b_tong) + " , Tổng đã nhập chi tiết: " + string.Format("{0:0,0}", b_tong_ht)
							+ " , Tổng chưa nhập chi tiết: " + string.Format("{0:0,0}", b_tong_p);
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
		/// tt_nsd, the logged-in user's session, is used at the end to fill nv_gn and to decide
		/// whether it may be edited.
		/// </summary>
		private void frm_bill_le_Load(object sender, EventArgs e)
        {
            se.se_nsd tt_nsd = se.Fse_KTRA();
            int height = Screen.PrimaryScreen.Bounds.Height;
            int heightFullScreen = Height;
            // On screens narrower than 1366 the form gets a fixed 1364x603 size. Wider screens
            // scale only the width, by screenWidth*1351/1366/1364, so 1920 px gives about 1.392.
            if (Screen.PrimaryScreen.Bounds.Width < 1366)
            {
                float width = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364;
                float height1 = (float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10) / 595;
                Cthuvien.form.P_KTHUOC(this, 1364, 603);
            }
            else
            {
                double rong_c = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                double cao_c =
                  Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
                System.Drawing.SizeF scaleFactor = new System.Drawing.SizeF((float)rong_c, 1);
                this.Scale(scaleFactor);

            }
            // The two height steps come out to the screen height minus a margin: a 768 px screen
            // gives 768-105 = 663. The width steps subtract a margin by band, so 1920 gives 1915
            // and 1440 gives 1415.
            height = Screen.PrimaryScreen.Bounds.Height;
            heightFullScreen = Height;
            int width1 = Screen.PrimaryScreen.Bounds.Width;
            int width1FullScreen = Width;
            if (height < 800)
                Height = Height + height - heightFullScreen - 105;
            else
                Height = Height + height - heightFullScreen - 95;

            if (width1 >= 1920)
                Width = Width + width1 - width1FullScreen - 5;
            if (width1 < 1900 & width1 >= 1600)
                Width = Width + width1 - width1FullScreen - 10;
            if (width1 >= 1360 & width1 < 1600)
                Width = Width + width1 - width1FullScreen - 25;
            if (width1 < 1360 & width1 >= 1028)
                Width = Width + width1 - width1FullScreen - 45;
            if (width1 < 1028)
                Width = Width + width1 - width1FullScreen - 75;
            // Pins the form to the top-left corner after resizing.
            Left = 0;
            Top = 0;
            ptbimage.MouseWheel += new MouseEventHandler(pictureBox1_MouseWheel);

            panel1.BorderStyle = BorderStyle.FixedSingle;

            // get_dtac runs before dr_trangthai is bound below, so it uses its fallback status
            // "1". Get_Tinh picks provinces or countries from the current ma_nt text.
            get_dtac();
            Get_Tinh();
            Get_LoaiHang();
            Get_Huyenxa();

			// Status filter rows: 0 for all, 1 for not entered, 2 for entered. The default 1
			// matches the fallback in get_dtac.
			DataTable b_dt_1 = new DataTable();
			b_dt_1.Columns.Add("ma", typeof(string));
			b_dt_1.Columns.Add("ten", typeof(string));
			DataRow r1 = b_dt_1.NewRow();
			r1[0] = "0";
			r1[1] = "Chọn tất";
			b_dt_1.Rows.Add(r1);

			DataRow r2 = b_dt_1.NewRow();
			r2[0] = "1";
			r2[1] = "Chưa nhập";
			b_dt_1.Rows.Add(r2);

			DataRow r3 = b_dt_1.NewRow();
			r3[0] = "2";
			r3[1] = "Đã nhập";
			b_dt_1.Rows.Add(r3);

			b_dt_1.AcceptChanges();
			dr_trangthai.DataSource = b_dt_1;
			dr_trangthai.DisplayMember = "ten";
			dr_trangthai.ValueMember = "ma";
			dr_trangthai.Value = 1;

			// Payment-method codes T, P and C, in this order. CHUYEN_HANG maps p_t to
			// SelectedIndex 0, 1 and 2 by position, so reordering these rows would show the wrong
			// method.
			DataTable b_dt_2 = new DataTable();
			b_dt_2.Columns.Add("ma", typeof(string));
			b_dt_2.Columns.Add("ten", typeof(string));
			DataRow r4 = b_dt_2.NewRow();
			r4[0] = "T";
			r4[1] = "Tiền mặt";
			b_dt_2.Rows.Add(r4);

			DataRow r5 = b_dt_2.NewRow();
			r5[0] = "P";
			r5[1] = "Phải thu đầu nhận";
			b_dt_2.Rows.Add(r5);

			DataRow r6 = b_dt_2.NewRow();
			r6[0] = "C";
			r6[1] = "Công nợ";
			b_dt_2.Rows.Add(r6);

			b_dt_2.AcceptChanges();
			pthuc.DataSource = b_dt_2;
			pthuc.DisplayMember = "ten";
			pthuc.ValueMember = "ma";
			pthuc.SelectedIndex = 0;
			
			// Works on a copy, so the columns dropped and moved here leave the shared
			// se.b_dt_ma_kh table unchanged.
			DataTable dt_kh = se.b_dt_ma_kh.Copy();
			bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau" });
			bang.P_DOI_VTRI(ref dt_kh, "ma", "ten_tat");
			ma_kh.DataSource = dt_kh;
			ma_kh.DisplayMember = "ten_tat";
			ma_kh.ValueMember = "ma";
			// Preselects the first customer and loads its departments. Any exception is swallowed,
			// so the form still opens without a chosen customer.
			try
			{
				if (dt_kh.Rows.Count > 0)
				{
					ma_kh.Value = dt_kh.Rows[0]["ma"].ToString();
					ma_kh.Text = dt_kh.Rows[0]["ten_tat"].ToString();
					string b_ma_bc = "";
					if (ma_kh.Value.ToString() != "")
					{
						b_ma_bc = ma_kh.Value.ToString();
						Get_Phongban(b_ma_bc);
					}
				}
			}
			catch 
			{
			}
			
			// get_dchi_kh reads ma_kh.Value, so it has to run after the customer preselection
			// above.
			Get_Data();
			b_vat = lenh.FQL_HOI("vat", "1", "", "", "");
			b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
			get_dchi_kh();

            nv_gn.Text = tt_nsd.nsd;
            sokien.Value = "1";
            
            // Only a first cell equal to "C" lets the user change nv_gn. Otherwise it stays locked
            // to the logged-in user filled in just above.
            object[] b_nho = new object[] { tt_nsd.nsd, "CPN", "NHK", "M" };
            DataTable b_dt = dbsql.Fdt_LKE(b_nho, "CPN_MA_NSD_QU");
            if (b_dt.Rows[0][0].ToString() == "C")
                nv_gn.ReadOnly = false;
            else
                nv_gn.ReadOnly = true;
            // Stamps the current time into the receive-time box and puts focus on so_hieu for the
            // first entry.
            string b_gio = string.Format("{0:hh:mm}", DateTime.Now);
            gio_nhan.Text = b_gio;
            so_hieu.Focus();
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Visible = true;
        }

        /// <summary>
        /// Looks up a recipient by customer and recipient phone through CPN_DT_XEM and copies
        /// province, name and address from the first row. No rows leaves the fields unchanged, and
        /// errors are swallowed.
        /// </summary>
        private void Get_thongtin_kh()
        {
            try
            {
                object[] b_value = new object[] { ma_kh.Value, dt_nhan.Text };
                try
                {
                    DataTable dt_xem = dbsql.Fdt_LKE(b_value, "CPN_DT_XEM");
                    if (dt_xem.Rows.Count > 0)
                    {
                        ddl_noiphat.Value = dt_xem.Rows[0]["tinh"].ToString();
                        kh_nhan.Text = dt_xem.Rows[0]["ten"].ToString();
                        dc_nhan.Text = dt_xem.Rows[0]["dchi"].ToString();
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
        /// A "VND" currency binds ddl_noiphat to provinces keyed by ma_tinh. Any other currency
        /// binds it to countries keyed by ma. Either way the first row is selected, and a failed
        /// query is swallowed.
        /// </summary>
        private void Get_Tinh()
        {
            try
            {
                string b_ma_nt = ma_nt.Text;
                if (b_ma_nt == "VND")
                {
                    DataTable dt_xem = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
                    ddl_noiphat.DataSource = dt_xem;
                    ddl_noiphat.DisplayMember = "ten"; //tieu de
                    ddl_noiphat.ValueMember = "ma_tinh"; //ma
                    ddl_noiphat.SelectedIndex = 0;
                }
                else
                {
                    DataTable dt_xem = dbsql.Fdt_LKE("PBP_MA_NUOC_XEM");
                    ddl_noiphat.DataSource = dt_xem;
                    ddl_noiphat.DisplayMember = "ten"; //tieu de
                    ddl_noiphat.ValueMember = "ma"; //ma
                    ddl_noiphat.SelectedIndex = 0;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a service list that starts with a "0" placeholder row, followed by the rows from
        /// BP_MA_TSC_XEM_CTIET called with argument 0.
        /// </summary>
        private void Get_Dichvu()
        {
            DataTable b_dt = new DataTable();
            b_dt.Columns.Add("ma", typeof(string));
            b_dt.Columns.Add("ten", typeof(string));
            DataRow r = b_dt.NewRow();
            r[0] = "0";
            r[1] = "--Chọn dịch vụ--";
            b_dt.Rows.Add(r);
            b_dt.AcceptChanges();
            string b_ngay1 = DateTime.Now.ToString("yyyyMMdd");
            DataTable b_dt_dvu = dbsql.Fdt_LKE(new object[] { 0}, "BP_MA_TSC_XEM_CTIET");
            if (b_dt_dvu.Rows.Count > 0)
            {
                for (int i = 0; i < b_dt_dvu.Rows.Count; i++)
                {
                    DataRow r1 = b_dt.NewRow();
                    r1[0] = b_dt_dvu.Rows[i]["ma"];
                    r1[1] = b_dt_dvu.Rows[i]["ten"];
                    b_dt.Rows.Add(r1);
                }
            }
            if (b_dt.Rows.Count > 0)
            {
                if (b_dt.Rows.Count > 0)
                {
                    dr_dichvu.DataSource = b_dt;
                    dr_dichvu.DisplayMember = "ten";
                    dr_dichvu.ValueMember = "ma";
                    dr_dichvu.Value = "0";
                }
                // Adds an unbound boolean column at position 0 and makes it the check-state
                // member. This turns dr_dichvu into a checked list whose value comes from the
                // checked items, joined by commas.
                UltraGridColumn availableColumn = dr_dichvu.DisplayLayout.Bands[0].Columns.Add();
                try
                {
                    if (!availableColumn.Layout.Bands[0].Columns.Exists("Selected"))
                    {
                        availableColumn.Key = "Selected";
                    }
                }
                catch { }


                availableColumn.Header.Caption = string.Empty;
                availableColumn.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                availableColumn.DataType = typeof(bool);
                availableColumn.Header.VisiblePosition = 0;
                dr_dichvu.CheckedListSettings.CheckStateMember = "Selected";
                dr_dichvu.CheckedListSettings.EditorValueSource = EditorWithComboValueSource.CheckedItems;
                dr_dichvu.CheckedListSettings.ListSeparator = ",";
                dr_dichvu.CheckedListSettings.ItemCheckArea = ItemCheckArea.Item;
            }
        }

        /// <summary>
        /// Loads one bill by id from CPN_BP_HK_XEM_BY_ID and copies its first row into the form.
        /// Any exception, such as no rows or a missing column, stops the copy silently: fields
        /// already set keep the new values and the rest keep the old ones.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id)
        {
            object[] b_value = new object[] { b_so_id };
            DataTable dt_xem = dbsql.Fdt_LKE(b_value, "CPN_BP_HK_XEM_BY_ID");
            try
            {
                // An empty image field, or one shorter than 50 characters, shows the placeholder
                // image. Otherwise the stored URL is loaded and the box is fitted to the panel
                // minus 10 px. For the two listed unit codes, the URL first goes through a text
                // replacement.
                string img = dt_xem.Rows[0]["imageurl"].ToString();
                if (img != "")
                {
                    if (img.Length < 50)
                        img = "http://images.example/assets/img/no_image.jpg";
                    se.se_nsd tt_nsd = new se.se_nsd();
                    if (tt_nsd.ma_dvi == "141" || tt_nsd.ma_dvi == "148")
                    {
                        ptbimage.ImageLocation = img.Replace("2019", "2018");
                    }
                    else
                    {
                        ptbimage.ImageLocation = img;
                    }
                    ptbimage.Width = panel1.Width - 10;
                    ptbimage.Height = panel1.Height - 10;
                }
                else
                {
                    ptbimage.ImageLocation = "http://images.example/assets/img/no_image.jpg";
                }
                ptbimage.Visible = true;
                ma_kh.Value = dt_xem.Rows[0]["ma_kh"].ToString();
                so_hieu.Text = dt_xem.Rows[0]["so_hieu"].ToString();
                kh_gui.Text = dt_xem.Rows[0]["kh_gui"].ToString();
                dthoai_gui.Text = dt_xem.Rows[0]["dt_gui"].ToString();
                bill_dtac.Text = dt_xem.Rows[0]["bill_dtac"].ToString();
                ddl_noiphat.Value = dt_xem.Rows[0]["tinh"].ToString();
                kh_nhan.Text = dt_xem.Rows[0]["nnhan_nhan"].ToString();
                dt_nhan.Text = dt_xem.Rows[0]["dthoai_nhan"].ToString();
                // An empty goods type falls back to code "0".
                string b_ma_bp = dt_xem.Rows[0]["loai_bp"].ToString();
                if (b_ma_bp != "")
                {
                    dr_hang.SelectedValue = b_ma_bp;
                }
                else
                {
                    dr_hang.SelectedValue = "0";
                }
                sokien.Value = dt_xem.Rows[0]["so_kien"].ToString();
                kluong.Value = dt_xem.Rows[0]["kluong"].ToString();
                dc_gui.Text = dt_xem.Rows[0]["dchi_gui"].ToString();
                dc_nhan.Text = dt_xem.Rows[0]["dchi_nhan"].ToString();
                dvu.Text = dt_xem.Rows[0]["dvu"].ToString();
                soid.Text = dt_xem.Rows[0]["so_id"].ToString();
                dr_phongban.Value = dt_xem.Rows[0]["phong"].ToString();
                drhuyenxa.Value = dt_xem.Rows[0]["huyen"].ToString();
                cuoc_dvu.Value = dt_xem.Rows[0]["cuoc_bs"].ToString();
                ppnl.Value = dt_xem.Rows[0]["p_phi"].ToString();
                vat.Value = dt_xem.Rows[0]["vat"].ToString();
                gio_nhan.Text = dt_xem.Rows[0]["gio"].ToString();
                dthu.Value = chuyen.OBJ_I(dt_xem.Rows[0]["dthu"].ToString());
                dai.Value = chuyen.CH_CSO(dt_xem.Rows[0]["dai"].ToString(), 1);
                rong.Value = chuyen.CH_CSO(dt_xem.Rows[0]["rong"].ToString(), 1);
                cao.Value = chuyen.CH_CSO(dt_xem.Rows[0]["cao"].ToString(), 1);
                kluong_qd.Value = chuyen.CH_CSO(dt_xem.Rows[0]["kluong_qd"].ToString(), 1);
                nd.Text = dt_xem.Rows[0]["nd"].ToString();
                nv_gn.Text = dt_xem.Rows[0]["nv_gn"].ToString();
                cod.Value = chuyen.OBJ_I(dt_xem.Rows[0]["dvu_db"].ToString());
                tong_cuoc.Value = chuyen.CH_CSO(dt_xem.Rows[0]["tien_tt"].ToString(), 1);
                cuoc_chinh.Value = chuyen.CH_CSO(dt_xem.Rows[0]["cuoc_chinh"].ToString(), 1);
                ngay_adung.Text = dt_xem.Rows[0]["ngay_adung"].ToString();
                // ma_tke "3" is shown as "Treo" and any other value as "Hoàn thành". The payment
                // index then follows the T/P/C row order set in frm_bill_le_Load, and an unknown
                // p_t keeps the previous selection.
                if (dt_xem.Rows[0]["ma_tke"].ToString() == "3")
                    trang_thai.Text = "Treo";
                else
                    trang_thai.Text = "Hoàn thành";
                //Hinh thuc thanh toan
                if (dt_xem.Rows[0]["p_t"].ToString() == "T")
                    pthuc.SelectedIndex = 0;
                else if (dt_xem.Rows[0]["p_t"].ToString() == "P")
                    pthuc.SelectedIndex = 1;
                else if (dt_xem.Rows[0]["p_t"].ToString() == "C")
                    pthuc.SelectedIndex = 2;
                // The bill's currency is set first, and its text then picks the list ddl_noiphat
                // is rebound to. VND selects the "tinh" value and anything else selects "noi_den",
                // which replaces the province assigned earlier against the old list.
                ma_nt.Value = dt_xem.Rows[0]["ma_nt"].ToString();
                string b_ma_nt = ma_nt.Text;

                if (b_ma_nt == "VND")
                {
                    DataTable dt_xem1 = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
                    ddl_noiphat.DataSource = dt_xem1;
                    ddl_noiphat.DisplayMember = "ten"; //tieu de
                    ddl_noiphat.ValueMember = "ma_tinh"; //ma
                    ddl_noiphat.Value = dt_xem.Rows[0]["tinh"].ToString();
                }
                else
                {
                    DataTable dt_xem1 = dbsql.Fdt_LKE("PBP_MA_NUOC_XEM");
                    ddl_noiphat.DataSource = dt_xem1;
                    ddl_noiphat.DisplayMember = "ten"; //tieu de
                    ddl_noiphat.ValueMember = "ma"; //ma
                    ddl_noiphat.Value = dt_xem.Rows[0]["noi_den"].ToString();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Two fixed area rows, "0" and "1", with "0" preselected. A stored "huyen" value assigned
        /// in CHUYEN_HANG selects a row only when it matches one of these codes.
        /// </summary>
        private void Get_Huyenxa()
        {
            DataTable b_dt = new DataTable();
            b_dt.Columns.Add("ma", typeof(string));
            b_dt.Columns.Add("ten", typeof(string));
            DataRow r = b_dt.NewRow();
            r[0] = "0";
            r[1] = "Thành phố";
            b_dt.Rows.Add(r);
            DataRow r1 = b_dt.NewRow();
            r1[0] = "1";
            r1[1] = "Huyện xã";
            b_dt.Rows.Add(r1);
            b_dt.AcceptChanges();
            drhuyenxa.DataSource = b_dt;
            drhuyenxa.DisplayMember = "ten";
            drhuyenxa.ValueMember = "ma";
            drhuyenxa.SelectedIndex = 0;
        }

        /// <summary>
        /// Binds the goods types with ma as the value and selects no row. CHUYEN_HANG later selects
        /// one by that code.
        /// </summary>
        private void Get_LoaiHang()
        {
            DataTable dt_xem = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            dr_hang.DataSource = dt_xem;
            dr_hang.DisplayMember = "ten";
            dr_hang.ValueMember = "ma";
        }

    }
}
