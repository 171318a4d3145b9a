/*
 * Runs a WinForms data-entry screen for shipment bills. It fills its lookup lists on Load, lets
 * the user key in sender, receiver and goods, works out converted weight and freight through
 * stored procedures, and saves or deletes a bill through one stored procedure that takes an action
 * flag. Field Leave and Enter handlers call TINH_KLUONG_QD and then TINH_CUOC, which set
 * cuoc_chinh, dthu and tien_tt. Saving or deleting is followed by Get_Data, which reloads the
 * grid, and P_MOI, which clears the fields; clicking a grid row runs CHUYEN_HANG, which copies
 * that bill back into the fields. State shared between handlers lives in the controls themselves,
 * such as soid holding "0" when no bill is selected, and in the field b_tong_cuoc.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json;
using System.Linq;
using System.Collections.Generic;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace QuameFen.Forms.GD
{
	/// <summary>
	/// Entry form built on fnhap; every behaviour below is driven by control events wired in
	/// InitializeComponent.
	/// </summary>
	public class hang_khong_460  : fnhap  
	{
		private Label label1;
		private DR_nhap dr_hang;
		private Label label2;
		private Label label3;
		private DR_nhap dr_giaonhan;
		private Label label5;
		private ma dthoai_gui;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label9;
		private Label label10;
		private Label label11;
		private System.Windows.Forms.ToolTip tip_tt;
		private nut btn_luu;
		private nut btn_moi;
		private nut btn_huy;
		private Label label13;
		private ngay ngay_adung;
		private Label label14;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
		private nut btn_in;
		private ma so_hieu;
		private UltraGrid gr_lke;
		private TextBox kh_gui;
		private TextBox kh_nhan;
		private Label label12;
		private Label label15;
		private TextBox dc_gui;
		private TextBox dc_nhan;
		private DR_nhap dr_dichvu;
		private Label label17;
		/// <summary>
		/// Hidden control holding the stored record id of the bill being edited; "0" means no bill
		/// is selected, which btn_huy_Click and bill_a5 check before doing anything.
		/// </summary>
		private ma soid;
		private Label label4;
		private Label label16;
		private Label label18;
		private Label pt_tt;
		private Label label19;
		private nut btnbosung;
		private TextBox ret_ma_kh;
		private DR_nhapE ddl_noiphat;
		private Label label20;
		private Label label21;
		private Label label22;
		private Label label23;
		private Label label24;
		private TextBox nd;
		private Label label25;
		private Label label26;
		private so dai;
		private so cao;
		private so rong;
		private so kluong_qd;
		private so sokien;
		private Label label27;
		private so kluong;
		private DR_nhap pthuc;
		private so cuoc_chinh;
		private so giamgia;
		private DR_nhapW ma_kh;
		private Label label28;
		private Label label29;
		private so dvu_db;
		private System.ComponentModel.IContainer components = null;
		private Label label30;
		private so dthu;
		private Label label31;
		private so tien_tt;
		private nut btn_in_a5;
		private nut xem_a5;
		private ma nv_gn;
		private Label label32;
		private kieu trang_thai;
		private nhom chon;
		private Label label33;
		private Label label41;
		private TextBox bill_tong;
		private Label label34;
		private TextBox textBox1;
		private Label label35;
		private ma nv_phat;
		private TextBox gio;
		private Label label36;
		private so cod;
		private Label label37;
		private TextBox txtghichu;
		private DR_nhapE ddl_quanhuyen;
		private Label label38;
		private DR_nhapE ddlxa_calralix;
		private Label label39;
		private TextBox dt_nhan;
		private DR_nhapE ddlnoitinh;
		private Label label40;
		/// <summary>
		/// Last total freight (base freight plus special-service charge) computed by TINH_CUOC;
		/// tien_tt_Leave copies it back into dthu when the payment field is left at 0.
		/// </summary>
		public double b_tong_cuoc = 0;

		public hang_khong_460()
		{
			InitializeComponent();
		}

		private void hang_khong_460_Load(object sender, EventArgs e)
		{
			// Index 0 is the "Nội thành" item defined in the designer, so a new bill starts as
			// inner-city.
			ddlnoitinh.SelectedIndex = 0;

			
			Get_Tinh();
			Get_LoaiHang();
			Get_Dichvu();
			Get_Giaonhan();

			// bill
			pt_tt.Text = "T";
			// Payment-method list built in code; CHUYEN_HANG selects by index, so the row order G,
			// P, T (indexes 0, 1, 2) must be kept.
			DataTable b_dt_tt = new DataTable();
			// tạo schema cho dt_tt
			b_dt_tt.Columns.Add("ma", typeof(string));
			b_dt_tt.Columns.Add("ten", typeof(string));

			DataRow dr_tt = b_dt_tt.NewRow();
			dr_tt[0] = "G";
			dr_tt[1] = "Tiền mặt";
			b_dt_tt.Rows.Add(dr_tt);
			DataRow dr1_tt = b_dt_tt.NewRow();
			dr1_tt[0] = "P";
			dr1_tt[1] = "NN thanh toán";
			b_dt_tt.Rows.Add(dr1_tt);
			DataRow dr2_tt = b_dt_tt.NewRow();
			dr2_tt[0] = "T";
			dr2_tt[1] = "Công nợ";
			b_dt_tt.Rows.Add(dr2_tt);

			b_dt_tt.AcceptChanges();
			pthuc.DataSource = b_dt_tt;
			pthuc.DisplayMember = "ten";
			pthuc.ValueMember = "ma";
			// Defaults the method to G (cash), which makes btn_luu_Click require a collecting
			// staff code.
			pthuc.SelectedIndex = 0;


			//set ma_kh
			DataTable b1_dt_ma_kh = Cthuvien.se.b_dt_ma_kh.Copy();
			bang.P_BO_HANG(ref b1_dt_ma_kh, "loai", "2" );
			bang.P_BO_COT(ref b1_dt_ma_kh, new string[] {"ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", 
			"bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc",
			"ten_e", "ten", "cong_no", "dchi_lh", "mat_khau", "dien_thoai", "email", "bhoat_dong", "mo_ta", "nhom", "phong", "kt_truong"} );
			Cthuvien.bang.P_DOI_VTRI(ref b1_dt_ma_kh, "ma", "ten_tat");
			ma_kh.DataSource = b1_dt_ma_kh;
			gio.Text = "0";
			Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
			nv_gn.Text = b_nsd.nsd;
			DataTable bt_tam;
			// Asks whether the logged-in user holds right "C" for this module; only then may the
			// collector code be changed from the user's own code. The check reads Rows[0], so the
			// procedure is expected to return at least one row.
			object[] b1_pa = new object[] { b_nsd.nsd, "CPN", "NHK", "M" };
			   bt_tam = Cthuvien.dbsql.Fdt_LKE(b1_pa, "CPN_MA_NSD_QU");
			if (bt_tam.Rows[0][0].ToString() == "C")
				nv_gn.ReadOnly = false;
			else
				nv_gn.ReadOnly = true;

		}

		private void btn_in_Click(object sender, EventArgs e)
		{
			in_phieu_thu();
		}
		/// <summary>
		/// Builds the receipt report for the bill number in so_hieu from procedure CPN_BC_HK,
		/// rewriting each row's text fields before passing the table to BC_KT.
		/// </summary>
		private void in_phieu_thu()
		{
			DataSet bds = new DataSet();
			DataTable b_bp = new DataTable();
			DataTable b_tam = new DataTable();
			DataTable bt_tam = new DataTable();
			DataSet dstam = new DataSet();
			if (so_hieu.Text == "0")
			{
				MessageBox.Show("Chưa chọn bưu phẩm!");
				return;
			}

			int b_qte = 0;
			// The date box yields either masked text "dd/mm/yyyy", converted by CNG_SO, or raw
			// digits "ddmmyyyy", rearranged by hand: "23112021" becomes "2021"+"11"+"23" =
			// 20211123.
			if (ngay_adung.Text.Contains("/"))
			{
				b_qte = Cthuvien.chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
			}
			else
			{
				b_qte = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
			}

			object[] pa = new object[] { b_qte.ToString(), so_hieu.Text, ma_kh.Text };
			b_bp = Cthuvien.dbsql.Fdt_LKE(pa, "CPN_BC_HK");

			if (b_bp.Rows.Count > 0)
			{
				for (int i = 0; i < b_bp.Rows.Count; i++)
				{
					// Builds "gio, dd/mm/yyyy" from fixed character positions, so this step
					// expects the masked form of the date with slashes.
					b_bp.Rows[i]["ngay_thang"] = gio.Text + ", " + ngay_adung.Text.Substring(0, 2) + "/" + ngay_adung.Text.Substring(3, 2) + "/" + ngay_adung.Text.Substring(6, 4);
					b_bp.Rows[i]["ten_kh"] = Cthuvien.chuyen.CH_CSO(b_bp.Rows[i]["dthu_qd"].ToString(), 1);
					b_bp.Rows[i]["dchi"] = Cthuvien.chuyen.CH_CSO(b_bp.Rows[i]["tien_tt"].ToString(), 1);
					b_bp.Rows[i]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", b_bp.Rows[i]["dthu_qd"].ToString(), "đồng");
					// Payment text: for method T the bill counts as paid only when tien_tt equals
					// phi exactly; any other method shows that the receiver pays. This compares
					// the raw numbers, which is why tien_tt and dthu_qd are reformatted only
					// afterwards, in the last two steps.
					if (b_bp.Rows[i]["p_t"].ToString() == "T")
					{
						if (Cthuvien.chuyen.OBJ_N(b_bp.Rows[i]["tien_tt"].ToString()) == Cthuvien.chuyen.OBJ_N(b_bp.Rows[i]["phi"].ToString()))
						{
							b_bp.Rows[i]["ht_tt"] = "Đã thanh toán";
						}
						else
							b_bp.Rows[i]["ht_tt"] = "Chưa thanh toán";
					}
					else
						b_bp.Rows[i]["ht_tt"] = "Đầu nhận thanh toán";
					b_bp.Rows[i]["tien_tt"] = Cthuvien.chuyen.CH_CSO(b_bp.Rows[i]["tien_tt"].ToString(), 1);
					b_bp.Rows[i]["dthu_qd"] = Cthuvien.chuyen.CH_CSO(b_bp.Rows[i]["dthu_qd"].ToString(), 1);
				}
			}
			// The report reads its data from a table named TSO.
			b_bp.TableName = "TSO";
			bds.Tables.Add(b_bp.Copy());
			BC_KT b_re = new BC_KT(bds, "phieu_thu_hang_khong_370.rpt", "");
			b_re.Show();
		}

		/// <summary>
		/// Binds the destination list from the database, which replaces the two items set in the
		/// designer, and binds the delivery list filtered by P_BO_HANG on loai "2", defaulting it
		/// to "TUPHAT". Selecting index 0 throws on an empty list, which the empty catch absorbs.
		/// </summary>
		private void Get_Tinh()
		{
			DataTable b_tinh = new DataTable();
			b_tinh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_TINH_phat");
			ddl_noiphat.DataSource = b_tinh;
			ddl_noiphat.DisplayMember = "ten";
			ddl_noiphat.ValueMember = "ma";
			try
			{
				ddl_noiphat.SelectedIndex = 0;
			}
			catch
			{
			}
			DataTable b_giaonhan = Cthuvien.dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
			bang.P_BO_HANG(ref b_giaonhan, "loai", "2");
			dr_giaonhan.DataSource = b_giaonhan;
			dr_giaonhan.DisplayMember = "ten";
			dr_giaonhan.ValueMember = "ma";
			dr_giaonhan.SelectedValue = "TUPHAT";
		}
		/// <summary>
		/// Service list with two fixed codes, "1" and "2"; TINH_CUOC sends the selected code as a
		/// number only when the hang_khong option is "C".
		/// </summary>
		private void Get_Dichvu()
		{
			DataTable b_dt = new DataTable();
			// tạo schema cho dt
			b_dt.Columns.Add("ma", typeof(string));
			b_dt.Columns.Add("ten", typeof(string));

			DataRow dr = b_dt.NewRow();
			dr[0] = "1";
			dr[1] = "Nhanh";
			b_dt.Rows.Add(dr);
			DataRow dr2 = b_dt.NewRow();
			dr2[0] = "2";
			dr2[1] = "Thường";
			b_dt.Rows.Add(dr2);
			b_dt.AcceptChanges();

			dr_dichvu.DataSource = b_dt;
			dr_dichvu.DisplayMember = "ten";
			dr_dichvu.ValueMember = "ma";
		}
		private void Get_Giaonhan()
		{
		}

		private void Get_LoaiHang()
		{
			DataTable b_loaihang = new DataTable();
			b_loaihang = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
			dr_hang.DataSource = b_loaihang;
			dr_hang.DisplayMember = "ten";
			dr_hang.ValueMember = "ma";
		}
		// tinh cuoc vung
		private string cuoc_vung(string bc_goc, string bc_phat, int b_qte)
		{
			string f_kvuc = "";
			object[] pa = new object[] { bc_goc };
			DataTable b1_dt = new DataTable();
			b1_dt = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KVUC_DVI");
			string b_kvuc_goc = b1_dt.Rows[0][0].ToString();

			object[] pa1 = new object[] { bc_phat };
			string b_kvuc_phat = "";

			DataTable b_table = new DataTable();
			if (b_qte == 0)
			{
				b_table = Cthuvien.dbsql.Fdt_LKE(pa1, "CPN_MA_KVUC_TINH");
				b_kvuc_phat = b_table.Rows[0][0].ToString();
			}
			else
			{
				b_table = Cthuvien.dbsql.Fdt_LKE(pa1, "CPN_MA_KVUC_NUOC");
				b_kvuc_phat = b_table.Rows[0][0].ToString();
			}

			if (b_kvuc_goc == b_kvuc_phat)
			{
				f_kvuc = "NOIVUNG";
				if (bc_goc == bc_phat)
					f_kvuc = "NOITINH";
			}
			else
			{
				f_kvuc = b_kvuc_goc + "-" + b_kvuc_phat;
			}

			object[] pa2 = new object[] { dr_hang.SelectedValue.ToString(), f_kvuc, ma_kh.Text };
			DataTable bb_dt = Cthuvien.dbsql.Fdt_LKE(pa2, "CPN_MA_VUNG_CUOC_HK");
			string b_vung = bb_dt.Rows[0][0].ToString();
			return b_vung;
		}

		private void btn_luu_Click(object sender, EventArgs e)
		{
			// Checks before saving: a customer code, a collector when paying cash (G), and a paid
			// amount no larger than total plus discount.
			if (ma_kh.Text == "")
			{
				MessageBox.Show("loi:Nhập mã khách hàng:loi");
				ma_kh.Focus();
				return;
			}
			if (pthuc.SelectedValue.ToString() == "G")
			{
				if (nv_gn.Text.Trim() == "")
				{
					MessageBox.Show("loi:nhập nhân viên nhận:loi");
					nv_gn.Focus();
					return;
				}
			}
			if (chuyen.OBJ_N(tien_tt.Value) > chuyen.OBJ_N(dthu.Value) + chuyen.OBJ_N(giamgia.Value))
			{
				MessageBox.Show("loi:Thanh toan qua so tien:loi");
				tien_tt.Focus();
				return;
			}

			string b_noiphat = ddl_noiphat.Value.ToString();
			Cthuvien.se.se_nsd b1_nsd = new Cthuvien.se.se_nsd();
			string b_madvi = b1_nsd.ma_dvi;
			string b_klg = this.kluong.Value.ToString();
			int b_slg = 0;
			string b_loai = dr_hang.SelectedValue.ToString();
			int b_cuoc = chuyen.OBJ_I(cuoc_chinh.Value);
			int b_giam = chuyen.OBJ_I(giamgia.Value);
			int b_tt = chuyen.OBJ_I(tien_tt.Value);
			int b_thu = chuyen.OBJ_I(dthu.Value);

			int b_sokien = 0;
			if (sokien.Value.ToString() != "")
				b_sokien = int.Parse(sokien.Value.ToString());
				// Total plus discount, sent in two parameter positions; the same sum caps tien_tt
				// in the check above.
				int b_dvdb =  chuyen.OBJ_I(dthu.Value) + chuyen.OBJ_I( giamgia.Value);
			string b_sochu = ChuyenDoi(b_tt);
			int b_trang = 0;
			int b_cod = chuyen.OBJ_I(cod.Value);
			// The "Cắt lại" status is stored as 3, the same ma_tke value that Get_Data colours
			// cyan and CHUYEN_HANG maps back to "Cắt lại".
			if (trang_thai.Text == "Cắt lại")
				b_trang = 3;

			try
			{
				string b_ghi = this.txtghichu.Text;
				string b_maqh = "";
				string b_tenqh = "";
				string b_xa = ddlxa_calralix.Text;

				// District values stay empty strings if the district box has no value.
				try
				{
					b_maqh = ddl_quanhuyen.Value.ToString();
					b_tenqh = ddl_quanhuyen.Text;
				}
				catch
				{
				}
      
				string b_noitinh = "0";
				if(ddlnoitinh.Value.ToString() == "1"){
					b_noitinh = "1";
				}

				// Parameters are positional, so their order must match what CPN_BP_HK_NH_460_1
				// reads; the leading "N" marks an insert or update, whereas btn_huy_Click sends
				// "X".
				object[] pa = new object[] { "N", soid.Text, so_hieu.Text, b_loai,
							chuyen.CNG_SO(ngay_adung.Text), ma_kh.Text.Trim(), kh_gui.Text,
							dc_gui.Text, dthoai_gui.Text, kh_nhan.Text, dc_nhan.Text, dt_nhan.Text,
				sokien.Value , kluong.Value, ddl_noiphat.Value, ddl_noiphat.Text,
				dr_dichvu.SelectedValue.ToString(), dr_giaonhan.SelectedValue.ToString(), pthuc.SelectedValue.ToString(),"VND",
				b_tt, b_dvdb, b_dvdb, b_thu, b_giam, dai.Value, rong.Value, cao.Value, chuyen.OBJ_N(kluong_qd.Value),
				nd.Text, gio.Text.ToString(), nv_gn.Text,
				chuyen.OBJ_N(dvu_db.Value), cuoc_chinh.Value,
									b_trang, b_cod, b_maqh, b_tenqh, b_ghi, b_xa, b_noitinh };
				dbsql.P_GOIHAM(pa,"CPN_BP_HK_NH_460_1");
				MessageBox.Show("Lưu số liệu thành công!");
				Get_Data();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}
			// Reached only after a successful save, because the catch returns; a failed save keeps
			// the user's input on screen.
			P_MOI();
			ma_kh.Focus();
		}
		/// <summary>
		/// Clears the entry fields for a new bill and restores the collector to the logged-in user.
		/// Destination, payment method, date, special-service charge and COD keep their values.
		/// </summary>
		private void P_MOI()
		{
			ddlnoitinh.SelectedIndex = 0; 
			so_hieu.Text = "";
			soid.Text = "0";
			ma_kh.Text = "";
			kh_gui.Text = "";
			dthoai_gui.Text = "";
			kh_nhan.Text = "";
			dt_nhan.Text = "";
			sokien.Value = "1";
			kluong.Value = "0";
			tien_tt.Value = 0;
			dc_gui.Text = "";
			dc_nhan.Text = "";
			cuoc_chinh.Value = "0";
			giamgia.Value = "0";
			dai.Value = "0";
			rong.Value = "0";
			cao.Value = "0";
			kluong_qd.Value = "0";
			nd.Text = "";
			tien_tt.ReadOnly = false;
			trang_thai.Text = "Gốc";
			Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
			nv_gn.Text = b_nsd.nsd;
			dthu.Value = "0";
			txtghichu.Text = "";
		}
		/// <summary>
		/// Spells an amount in Vietnamese words, three digits at a time from the right. Format "#"
		/// rounds to a whole number, and 0 formats as "", giving "không việt nam đồng". A negative
		/// amount is made positive and prefixed "Âm". Trace for 1500: the group 500 gives "năm
		/// trăm", then group 1 adds "nghìn" and "một", giving "một nghìn năm trăm  việt nam đồng".
		/// </summary>
		public string ChuyenDoi(double number)
		{
			string so = number.ToString("#");
			string[] cs = { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
			string[] tien = { "", "nghìn", "triệu", "tỷ" };
			int lan;
			int i;
			int so3;
			int so2;
			int so1;
			string ketqua = " ";
			bool b_am = false;
			double dblSoTien = 0;

			try
			{
				dblSoTien = System.Convert.ToDouble(so.ToString());
			}
			catch
			{ }
			if (dblSoTien < 0)
			{
				dblSoTien = -dblSoTien;
				so = dblSoTien.ToString();
				b_am = true;
			}
			lan = so.Length;

			if (lan == 0)
			{
				ketqua = cs[0] + ketqua;
			}
			i = 0;
			while (lan > 0)
			{
				so3 = System.Convert.ToInt32(so.Substring(lan - 1, 1));
				lan = lan - 1;
				if (lan > 0)
					so2 = System.Convert.ToInt32(so.Substring(lan - 1, 1));
				else
					so2 = -1;
				lan = lan - 1;
				if (lan > 0)
					so1 = System.Convert.ToInt32(so.Substring(lan - 1, 1));
				else
					so1 = -1;
				lan = lan - 1;
				// The scale word is added only for a non-zero group, except "tỷ" (i = 3), which is
				// always written; i then wraps to 1, so groups above billions reuse "nghìn",
				// "triệu", "tỷ".
				if ((so3 > 0) || (so2 > 0) || (so1 > 0) || (i == 3))
					ketqua = tien[i] + ketqua;
				i = i + 1;
				if (i > 3) i = 1;
				// Spoken forms: a units 1 after a tens above 1 reads "một", a units 5 after a
				// non-zero tens reads "lăm", a zero tens before a units digit reads "lẻ", and a
				// tens 1 reads "mười".
				if ((so3 == 1) && (so2 > 1))
					ketqua = "một " + ketqua;
				else if ((so3 == 5) && (so2 > 0))
					ketqua = "lăm " + ketqua;
				else
					if (so3 > 0) ketqua = cs[so3] + " " + ketqua;
				if (so2 < 0) break;
				if ((so2 == 0) && (so3 > 0)) ketqua = "lẻ " + ketqua;
				if (so2 == 1) ketqua = "mười " + ketqua;
				if (so2 > 1) ketqua = cs[so2] + " mươi " + ketqua;
				if (so1 < 0) break;
				if ((so1 > 0) || (so2 > 0) || (so3 > 0)) ketqua = cs[so1] + " trăm " + ketqua;
				ketqua = " " + ketqua;
			}
			if (b_am==true)
				ketqua = "Âm " + ketqua;
			return ketqua + "việt nam đồng";
		}
		private void btn_moi_Click(object sender, EventArgs e)
		{
			P_MOI();
			ma_kh.Focus();
		}
		/// <summary>
		/// Deletes the selected bill by sending "X" with most amounts zeroed to CPN_BP_HK_NH_460,
		/// then reloads and clears.
		/// </summary>
		private void btn_huy_Click(object sender, EventArgs e)
		{
			if (soid.Text == "0")
			{
				MessageBox.Show("loi:Chưa chọn bill:loi");
				return;
			}

			Cthuvien.se.se_nsd b1_nsd = new Cthuvien.se.se_nsd();
			int b_trang = 0;
			if (trang_thai.Text == "Cắt lại")
				b_trang = 3;
			DialogResult kq;
			kq = MessageBox.Show("Bạn có muốn xóa bưu phẩm này không?", "Hủy bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			// Answering No closes the whole form, not just the dialog.
			if (kq == DialogResult.No)
			{
				Close();
				return;
			}
			try
			{
				object[] pa = new object[] { "X", soid.Text, so_hieu.Text, "",
							chuyen.CNG_SO(ngay_adung.Text), ma_kh.Text, kh_gui.Text,
							dc_gui.Text, dthoai_gui.Text, kh_nhan.Text, dc_nhan.Text, dt_nhan.Text,
				sokien.Value, this.kluong.Value.ToString(), ddl_noiphat.Value.ToString(), ddl_noiphat.Text.ToString(),
				dr_dichvu.SelectedValue.ToString(), dr_giaonhan.SelectedValue.ToString(), pt_tt.Text,"VND",
				"0"
				, "0" 
				, "0"
				,cuoc_chinh.Value.ToString().Replace( ",", "" )
				, "0"
				, dai.Value, rong.Value, cao.Value,kluong_qd.Value,
				nd.Text, "1", "" ,0, 0, b_trang,0 , "", "", "", "" };
				dbsql.P_GOIHAM(pa, "CPN_BP_HK_NH_460");
				MessageBox.Show("Hủy số liệu thành công!");
				Get_Data();
				P_MOI();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Loads the bill list for the chosen date and destination into the grid through
		/// ultraDataSource1; chon "N" sends 0 and any other value sends 1.
		/// </summary>
		private void Get_Data()
		{
			int b_qte = 0;
			if (ngay_adung.Text.Contains("/"))
			{
                b_qte = Cthuvien.chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
			}
			else
			{
				b_qte = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
			}

			Cthuvien.se.se_nsd b_nsd = new Cthuvien.se.se_nsd();
			int b_noi = 1;
			if (chon.Text == "N")
				b_noi = 0;
			object[] b1_pa = new object[] { b_qte.ToString(), ddl_noiphat.Value.ToString(), 0, b_noi };

			try
			{
				DataTable b1_dt = Cthuvien.dbsql.Fdt_LKE(b1_pa, "CPN_BP_HK_XEM_460_1");
				bang.bang_ultra(ref this.ultraDataSource1, b1_dt);
				this.gr_lke.DataSource = this.ultraDataSource1;

				// Rows with ma_tke "3" ("Cắt lại" bills) are painted cyan; the grid and its layout
				// rows are indexed the same way.
				for (int i = 0; i < this.gr_lke.Rows.Count; i++)
				{
					if (this.gr_lke.Rows[i].Cells["ma_tke"].Value.ToString() =="3")
					{
						this.gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor =  System.Drawing.Color.Cyan;
					}
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Chargeable weight is the larger of actual and volumetric weight: D*R*C/6000 per piece,
		/// rounded to one decimal, times the piece count. Example: 50x40x30 gives 10.0, times 2
		/// pieces gives 20; an actual weight of 15 then yields 20. On a tie the volumetric value is
		/// kept, and any conversion error is swallowed.
		/// </summary>
		private void TINH_KLUONG_QD()
		{
			try
			{
				// trong lương
				double _klq1 = Math.Round(chuyen.OBJ_N(this.dai.Value) * chuyen.OBJ_N(this.rong.Value) * chuyen.OBJ_N(this.cao.Value) * 1 / 6000, 1);
				double b_klq = _klq1 * chuyen.OBJ_N(this.sokien.Value);
				if (chuyen.OBJ_N(kluong.Value) > b_klq)
				{
					kluong_qd.Value = kluong.Value;
				}
				else
				{
					kluong_qd.Value = b_klq;
				}
			}
			catch
			{ }
		}

		private void ngay_adung_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void ngay_adung_Leave(object sender, EventArgs e)
		{
		}

		private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
		{
			CHUYEN_HANG();
		}
		/// <summary>
		/// Copies the selected grid row into the entry fields; a negative row index means nothing
		/// is selected.
		/// </summary>
		private void CHUYEN_HANG()
		{
			int b_row = grid2.Fi_TIM_ROW(this.gr_lke);
			if (b_row <0)
				return;
			ma_kh.Text = this.gr_lke.Rows[b_row].Cells["ma_kh"].Value.ToString();
			so_hieu.Text = this.gr_lke.Rows[b_row].Cells["so_hieu"].Value.ToString();
			kh_gui.Text = this.gr_lke.Rows[b_row].Cells["kh_gui"].Value.ToString();
			dthoai_gui.Text = this.gr_lke.Rows[b_row].Cells["dt_gui"].Value.ToString();
			ddl_noiphat.Value = this.gr_lke.Rows[b_row].Cells["tinh"].Value.ToString();
			kh_nhan.Text = this.gr_lke.Rows[b_row].Cells["nnhan_nhan"].Value.ToString();
			dt_nhan.Text = this.gr_lke.Rows[b_row].Cells["dthoai_nhan"].Value.ToString();
			dr_hang.SelectedValue = this.gr_lke.Rows[b_row].Cells["loai_bp"].Value.ToString();
			sokien.Value = this.gr_lke.Rows[b_row].Cells["so_kien"].Value.ToString();
			kluong.Value = this.gr_lke.Rows[b_row].Cells["kluong"].Value.ToString();
			dc_gui.Text = this.gr_lke.Rows[b_row].Cells["dchi_gui"].Value.ToString();
			dc_nhan.Text = this.gr_lke.Rows[b_row].Cells["dchi_nhan"].Value.ToString();
			dr_dichvu.SelectedValue = this.gr_lke.Rows[b_row].Cells["dvu"].Value.ToString();
			soid.Text = this.gr_lke.Rows[b_row].Cells["so_id"].Value.ToString();
			dr_giaonhan.SelectedValue = this.gr_lke.Rows[b_row].Cells["giao_nhan"].Value.ToString();
			tien_tt.Value = chuyen.OBJ_I(this.gr_lke.Rows[b_row].Cells["tien_tt"].Value);
			giamgia.Value = chuyen.CH_CSO(this.gr_lke.Rows[b_row].Cells["giamgia"].Value.ToString(), 1);
			dai.Value = chuyen.CH_CSO(this.gr_lke.Rows[b_row].Cells["dai"].Value.ToString(), 1);
			rong.Value = chuyen.CH_CSO(this.gr_lke.Rows[b_row].Cells["rong"].Value.ToString(), 1);
			cao.Value = chuyen.CH_CSO(this.gr_lke.Rows[b_row].Cells["cao"].Value.ToString(), 1);
			kluong_qd.Value = chuyen.CH_CSO(this.gr_lke.Rows[b_row].Cells["kluong_qd"].Value.ToString(), 1);
			nd.Text = this.gr_lke.Rows[b_row].Cells["nd"].Value.ToString();
			gio.Text = this.gr_lke.Rows[b_row].Cells["gio"].Value.ToString();
			nv_gn.Text = this.gr_lke.Rows[b_row].Cells["nv_gn"].Value.ToString();
			dvu_db.Value = chuyen.OBJ_I(this.gr_lke.Rows[b_row].Cells["dvu_db"].Value);
			dthu.Value = chuyen.CH_CSO(this.gr_lke.Rows[b_row].Cells["dthu"].Value.ToString(), 1);
			cuoc_chinh.Value = chuyen.CH_CSO(this.gr_lke.Rows[b_row].Cells["cuoc_chinh"].Value.ToString(), 1);
			ngay_adung.Text = this.gr_lke.Rows[b_row].Cells["ngay_adung"].Value.ToString();
			if (this.gr_lke.Rows[b_row].Cells["ma_tke"].Value.ToString() == "3")
				trang_thai.Text = "Cắt lại";
			else
				trang_thai.Text = "Gốc";
			cod.Value = chuyen.CH_CSO(this.gr_lke.Rows[b_row].Cells["cod"].Value.ToString(), 1);

			// Maps the stored method to list positions T = 2, P = 1, G = 0 from the order built in
			// Load; any other code leaves the current selection.
			if( this.gr_lke.Rows[b_row].Cells[ "p_t" ].Value.ToString() == "T")
				pthuc.SelectedIndex =2;
			else if( this.gr_lke.Rows[b_row].Cells[ "p_t" ].Value.ToString() == "P")
				pthuc.SelectedIndex = 1;
			else if( this.gr_lke.Rows[b_row].Cells[ "p_t" ].Value.ToString() == "G")
				pthuc.SelectedIndex = 0;


			try{
				// The district list must be rebound for the just-assigned destination before its
				// stored district can be selected.
				Get_Quanhuyen();
			}
			catch{
			}
            if (this.gr_lke.Rows[b_row].Cells["quan_huyen"].Value.ToString() != "" )
			{
                ddl_quanhuyen.Value = this.gr_lke.Rows[b_row].Cells["quan_huyen"].Value.ToString();
			}
		

			txtghichu.Text = this.gr_lke.Rows[b_row].Cells["ghi_chu"].Value.ToString();

			// A blank huyen value is treated as "0" (inner-city).
			string i_huyen = this.gr_lke.Rows[b_row].Cells["huyen"].Value.ToString();
			if(i_huyen == ""){
				i_huyen ="0";
			}
			ddlnoitinh.Value = i_huyen;
			
		}

		private void gr_lke_Click(object sender, EventArgs e)
		{
			CHUYEN_HANG();
		}

		private void kluong_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
			}
		}
		private void ma_kh_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				// F1 opens the customer form, reusing an open instance returned by Ff_MO or
				// creating one, owned by this form.
				BP_MA_CN_KH  b2 = (BP_MA_CN_KH) Cthuvien.form2.Ff_MO("BP_MA_CN_KH"); if (b2 == null) b2 = new BP_MA_CN_KH(); b2.Owner = this; b2.Show(); b2.Activate();
			}
			if (e.KeyCode == Keys.Return)
			{
				if (ma_kh.Text != "")
				{
					ma_kh_lhe();
				}
			}
		}
		/// <summary>
		/// Fills sender and receiver defaults from the cached customer row. Only destinations
		/// 700000 and 550000, the two values labelled Hồ chí minh and Đà nẵng in the designer, have
		/// receiver columns; other destinations leave the fields untouched.
		/// </summary>
		private void ma_kh_lhe()
		{
			int b_row = -1;
			b_row = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh.Text);
			if (b_row > -1)
			{
				if (ddl_noiphat.Value.ToString() == "700000") //hcm
				{
					dc_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["dchi"].ToString();
					dthoai_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["so_dt"].ToString();
					kh_nhan.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["nnhan_hcm"].ToString();
					dc_nhan.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["dchi_hcm"].ToString(); 
					dt_nhan.Text =  Cthuvien.se.b_dt_ma_kh.Rows[b_row]["dthoai_hcm"].ToString();      
					kh_gui.Text =  Cthuvien.se.b_dt_ma_kh.Rows[b_row]["ten_tat"].ToString(); 
				}
				else if (ddl_noiphat.Value.ToString() == "550000") // đà nẵng
				{
					dc_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["dchi"].ToString();
					dthoai_gui.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["so_dt"].ToString();
					kh_nhan.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["nnhan_dng"].ToString();
					dc_nhan.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["dchi_dng"].ToString(); 
					dt_nhan.Text =  Cthuvien.se.b_dt_ma_kh.Rows[b_row]["dthoai_dng"].ToString();
					kh_gui.Text =  Cthuvien.se.b_dt_ma_kh.Rows[b_row]["ten_tat"].ToString(); 
				}
				else
				{
				}
			}
		}
		/// <summary>
		/// Toggles between T and P; any other text is left as it is.
		/// </summary>
		private void pt_tt_Click(object sender, EventArgs e)
		{
			string stt = pt_tt.Text;
			if (stt == "T")
			{
				pt_tt.Text = "P";
				return;
			}

			if (stt == "P")
			{
				pt_tt.Text = "T";
				return;
			}
		}

		private void dr_dichvu_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (kluong.Value.ToString() != "0")
			{
				TINH_CUOC();
			}
		}
		/// <summary>
		/// Fetches base freight for the customer, goods type, weight in grams, service, destination
		/// and date, then sets cuoc_chinh, dthu and tien_tt. A null customer value throws, which is
		/// caught and reported. Users of units "250", "251" and "252" get no calculation.
		/// </summary>
		private void TINH_CUOC()
		{
			string b_makh = "";
			try
			{
				b_makh = ma_kh.Value.ToString();
			}
			catch (System.Exception)
			{

				MessageBox.Show("loi:Chưa chọn khách hàng:loi");
				ma_kh.Focus();
				return;
			}

			if (b_makh != "")
			{
				Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
				if (b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252")
				{
					return;
				}
				if (kluong_qd.Value.ToString() != "" & kluong_qd.Value.ToString() != "0")
				{
					string b_noi = ddl_noiphat.Value.ToString();

					double b_kg = chuyen.OBJ_N(kluong_qd.Value);
					// The procedure takes grams: 2.5 kg becomes 2500.
					int b_klg = chuyen.OBJ_I(b_kg * 1000);

					int b_slg = 0;
					string b_hang = dr_hang.SelectedValue.ToString();
					int b_km = 0;

					int b_qte = chuyen.CNG_SO(ngay_adung.Text);
					if(Cthuvien.lenh.FQL_KTRA("hang_khong")=="C"){
						b_km =chuyen.OBJ_I(dr_dichvu.SelectedValue);
					}

					object[] pa = new object[] { ma_kh.Text, b_hang, b_klg,b_km, b_noi, b_slg, b_qte };
					DataTable dt_cuoc = new DataTable();
					dt_cuoc = Cthuvien.dbsql.Fdt_LKE(pa, "CPN_GTRI_CUOC_CHINH_HK_1");
					string b_cuoc = dt_cuoc.Rows[0][0].ToString();
					// A result with a comma has its integer part taken and increased by 1, so
					// "12345,6" becomes 12346; a result that cannot be parsed leaves 0.
					string[] b_tcuoc = b_cuoc.Split(',');
					int b_cuoc1 = 0;
					try{
					if (b_tcuoc.Length > 1)
					{
						b_cuoc1 = int.Parse(b_tcuoc[0]);
						b_cuoc1 = b_cuoc1 + 1;
					}
					else
						b_cuoc1 = int.Parse(b_cuoc);
					}
					catch{
					}
				
					// Total is base freight plus the special-service charge, kept in b_tong_cuoc
					// for tien_tt_Leave.
					int b_tcuoc11 = b_cuoc1 +chuyen.OBJ_I(dvu_db.Value);
					b_tong_cuoc = b_tcuoc11;
					double b_tcuoc1 = b_tcuoc11;

					cuoc_chinh.Value = b_cuoc1;
					// For credit (T) nothing is collected now, so tien_tt is 0; otherwise the full
					// total is due.
					if (pthuc.SelectedValue.ToString() != "T")
					{
						dthu.Value = b_tcuoc1;
						tien_tt.Value = dthu.Value;
					}
					else
					{
						dthu.Value = this.b_tong_cuoc;
						tien_tt.Value = 0;
					}
				}
				else
				{
					// With no chargeable weight, amounts are zeroed only for "Cắt lại" bills.
					if (trang_thai.Text == "Cắt lại")
					{
						cuoc_chinh.Value = 0;
						dthu.Value = 0;
						giamgia.Value = 0;
						tien_tt.Value = 0;
						dvu_db.Value = 0;
					}
				}
			}

		}

		private void dr_dichvu_Leave(object sender, EventArgs e)
		{
			if (kluong.Value.ToString() != "")
			{
				TINH_CUOC();
			}
		}

		private void dr_hang_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (kluong.Value.ToString() != "" & kluong.Value.ToString() != "0")
			{
				TINH_CUOC();
			}
		}

		private void ma_kh_Leave(object sender, EventArgs e)
		{
			if (ma_kh.Text != "")
			{
				ma_kh_lhe();
			}
		}

		/// <summary>
		/// A non-zero weight recomputes chargeable weight first and then freight, because TINH_CUOC
		/// reads kluong_qd; a zero weight clears all amounts.
		/// </summary>
		private void kluong_Leave(object sender, EventArgs e)
		{
			if (kluong.Value.ToString() != "0")
			{
				TINH_KLUONG_QD();
				TINH_CUOC();
			}
			else
			{
				cuoc_chinh.Value = 0;
				dthu.Value = 0;
				giamgia.Value = 0;
				tien_tt.Value = 0;
			}
		}

		/// <summary>
		/// Checks are applied only to "Gốc" bills. A payment of 0 puts the stored total back into
		/// dthu.
		/// </summary>
		private void tien_tt_Leave(object sender, EventArgs e)
		{
			if (trang_thai.Text == "Gốc")
			{
				if (chuyen.OBJ_I(tien_tt.Value) > chuyen.OBJ_I(dthu.Value) + chuyen.OBJ_I(giamgia.Value))
				{
					 MessageBox.Show("loi:Tổng cước thanh toán không hợp lệ:loi");
					tien_tt.Focus();
					return;
				}
				if (chuyen.OBJ_I(tien_tt.Value) == 0)
				{
					dthu.Value = this.b_tong_cuoc;
				}
			}
		}

		private void gr_lke_KeyDown(object sender, KeyEventArgs e)
		{
			CHUYEN_HANG();
		}

		private void gr_lke_KeyUp(object sender, KeyEventArgs e)
		{
			CHUYEN_HANG();
		}

		/// <summary>
		/// Credit (T) locks the payment at 0; other methods set it to total plus discount.
		/// </summary>
		private void giamgia_Leave(object sender, EventArgs e)
		{
			try
			{
				if (pthuc.SelectedValue.ToString() == "T")
				{
					tien_tt.ReadOnly = true;
					tien_tt.Value = 0;
				}
				else
					tien_tt.Value = (chuyen.OBJ_I(dthu.Value) + chuyen.OBJ_I(giamgia.Value));
			}
			catch
			{
			}
		}

		private void btnbosung_Click(object sender, EventArgs e)
		{

		}

		private void hang_khong_TextChanged(object sender, EventArgs e)
		{

		}

		private void ret_ma_kh_TextChanged(object sender, EventArgs e)
		{
			ma_kh.Text = ret_ma_kh.Text;
		}

		/// <summary>
		/// Rebinds the district list for the current destination and selects the first district
		/// when there is one; a query error is shown to the user.
		/// </summary>
		private void Get_Quanhuyen(){
			object[] pa = new object[]{ddl_noiphat.Value.ToString()};
			try
			{
				DataTable b_huyen = new DataTable();
				b_huyen = Cthuvien.dbsql.Fdt_LKE(pa,"PBP_MA_HUYEN_XEM_BY_TINH");
				ddl_quanhuyen.DataSource = b_huyen;
				ddl_quanhuyen.DisplayMember = "ten";
				ddl_quanhuyen.ValueMember = "ma";
				try
				{
					if(b_huyen.Rows.Count > 0)
					{
						ddl_quanhuyen.SelectedIndex = 0;
					}
				}
				catch
				{
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}
		}

		/// <summary>
		/// Districts and the bill list both depend on the destination, so both are reloaded when it
		/// changes.
		/// </summary>
		private void ddl_noiphat_ValueChanged(object sender, EventArgs e)
		{
			Get_Quanhuyen();
			Get_Data();
		}
		
		private void ddl_noiphat_Leave(object sender, EventArgs e)
		{

		}

		private void ma1_ValueChanged(object sender, EventArgs e)
		{

		}

		private void dai_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				TINH_KLUONG_QD();
			}
		}

		private void rong_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				TINH_KLUONG_QD();
			}
		}

		private void cao_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				TINH_KLUONG_QD();
			}
		}

		private void kluong_qd_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				TINH_CUOC();
			}
		}
		private void pthuc_ValueChanged(object sender, EventArgs e)
		{
			if (pthuc.SelectedValue.ToString() == "P")
			{
				tien_tt.Value = (chuyen.OBJ_I(cuoc_chinh.Value) + chuyen.OBJ_I(giamgia.Value));
				tien_tt.ReadOnly = true;
			}
		}

		private void pthuc_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void tien_tt_ValueChanged(object sender, EventArgs e)
		{

		}

		private void dr_kh1_ValueChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Takes the code from the selected dropdown row when there is one, keeping the typed text
		/// otherwise, and then fills the address defaults.
		/// </summary>
		private void dr_kh1_Leave(object sender, EventArgs e)
		{
			try
			{
				ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text;
			}
			catch
			{
			}

			if (ma_kh.Text != "")
			{
				ma_kh_lhe();
			}
		}

		private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				if (ma_kh.Text != "")
				{
				}
			}
		}

		/// <summary>
		/// Enter recomputes chargeable weight and then freight, in that order because freight reads
		/// the chargeable weight.
		/// </summary>
		private void sokien_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				TINH_KLUONG_QD();
				TINH_CUOC();
			}
		}

		private void label28_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Procedure result "0" means the staff code is not registered; the user is sent back to
		/// the field. Lookup errors are ignored.
		/// </summary>
		private void nv_gn_Leave(object sender, EventArgs e)
		{
			if (nv_gn.Text.Trim() != "")
			{
				try
				{
					DataTable dt = Cthuvien.dbsql.Fdt_LKE(nv_gn.Text, "CPN_NSD_KTRA");
					if (dt.Rows[0][0].ToString() == "0")
					{
						MessageBox.Show("Lỗi: cán bộ chưa khai báo");
						nv_gn.Focus();
						return;
					}
				}
				catch
				{
				}
			}
		}

		private void dvu_db_Leave(object sender, EventArgs e)
		{
			TINH_CUOC();
		}

		private void cu(object sender, EventArgs e)
		{

		}

		private void kluong_qd_Leave(object sender, EventArgs e)
		{

		}

		private void sokien_ValueChanged(object sender, EventArgs e)
		{

		}

		private void nv_gn_TextChanged(object sender, EventArgs e)
		{

		}

		private void sokien_Leave(object sender, EventArgs e)
		{

		}

		private void btn_in_a5_Click(object sender, EventArgs e)
		{
			bill_a5("");
		}

		private void xem_a5_Click(object sender, EventArgs e)
		{
			bill_a5("xem");
		}
		/// <summary>
		/// Builds the A5 receipt from CPN_BC_HK_460 for the date, record id and customer, drops
		/// column p_t and adds a "lien" column with the copy label. With "xem" the report is shown
		/// as a preview; otherwise BC_KT is built with third argument "1" and Show is not called.
		/// </summary>
		private void bill_a5( string b_kieu)
		{
			DataSet bds = new DataSet();
			DataTable b_bp = new DataTable();
			DataTable b_tam = new DataTable();
			DataTable bt_tam = new DataTable();
			DataSet dstam = new DataSet();
			if (soid.Text == "0")
			{
				MessageBox.Show("Chưa chọn bưu phẩm!");
				return;
			}

			int b_qte = 0;
			if (ngay_adung.Text.Contains("/"))
			{
                b_qte = Cthuvien.chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
			}
			else
			{
				b_qte = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
			}

			object[] pa = new object[] { b_qte.ToString(), soid.Text, ma_kh.Text };
			b_bp = Cthuvien.dbsql.Fdt_LKE(pa, "CPN_BC_HK_460");

			bang.P_BO_COT(ref b_bp, "p_t");
			// thêm liên 
			bang.P_THEM_COL(ref b_bp, "lien", "Liên 1: Lưu");

			b_bp.TableName = "TSO";
			bds.Tables.Add(b_bp.Copy());
			string b_rpt = "phieu_thu_460.rpt";
			if (b_kieu == "xem")
			{
				BC_KT b_re = new BC_KT(bds, b_rpt, "");
				b_re.Show();
			}
			else
			{
				BC_KT b_re = new BC_KT(bds, b_rpt, "1");
			}
		}

		/// <summary>
		/// Freight is recomputed before the method-specific payment rule: P locks payment to total
		/// plus discount, T locks it to 0, and G leaves it editable.
		/// </summary>
		private void pthuc_Leave(object sender, EventArgs e)
		{
			TINH_CUOC();
			if (pthuc.SelectedValue.ToString() == "P")
			{
				tien_tt.Value = (chuyen.OBJ_I(dthu.Value) + chuyen.OBJ_I(giamgia.Value));
				tien_tt.ReadOnly = true;
			}
			else if (pthuc.SelectedValue.ToString() == "T")
			{
				tien_tt.ReadOnly = true;
				tien_tt.Value = 0;
			}
			else
			{
				tien_tt.ReadOnly = false;
			}
		}

		private void dr_giaonhan_Leave(object sender, EventArgs e)
		{
			kluong.Focus();
		}

		private void giamgia_ValueChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Reloads the list for the new filter and clears the form so a bill from the old list is
		/// not left in the fields.
		/// </summary>
		private void chon_Leave(object sender, EventArgs e)
		{
			Get_Data();
			P_MOI();
		}

		private void gio_ValueChanged(object sender, EventArgs e)
		{

		}

		private void gio_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
			}
		}

		private void gio_SelectionChanged(object sender, EventArgs e)
		{

		}

		private void ddl_noiphat_SelectionChanged(object sender, EventArgs e)
		{
			if (kluong.Value.ToString() != "0")
			{
				TINH_CUOC();
			}
		}

		private void gio_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Enter on the date reloads that day's bills and clears the form.
		/// </summary>
		private void ngay_adung_KeyDown_1(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				Get_Data();
				P_MOI();
			}
		}

		private void ddl_noiphat_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				ma_kh_lhe();
			}
		}

		private void dvu_db_ValueChanged(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// Looks up the receiver's name and address by customer and receiver phone; no match clears
		/// both fields, and errors are ignored.
		/// </summary>
		private void Get_dchi_kh()
		{					
			try
			{
				object[] pa = new object[]{ma_kh.Value,dt_nhan.Text};
				DataTable kh_dt = Cthuvien.dbsql.Fdt_LKE(pa,"CPN_DT_XEM");
				if (kh_dt.Rows.Count > 0)
				{
					kh_nhan.Text = kh_dt.Rows[0]["ten"].ToString();
					dc_nhan.Text = kh_dt.Rows[0]["dchi"].ToString();
				}
				else
				{
					kh_nhan.Text = "";
					dc_nhan.Text = "";
				}
			}
			catch { }
		}

		private void dt_nhan_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				Get_dchi_kh();
				kh_nhan.Focus();
			}
		}

		/// <summary>
		/// Enter is handled here as well as in KeyDown; marking it handled stops the key from
		/// reaching the text box.
		/// </summary>
		private void dt_nhan_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				e.Handled = true;    
				Get_dchi_kh();
				kh_nhan.Focus();
			}
		}

		private void dt_nhan_Leave(object sender, EventArgs e)
		{					
			Get_dchi_kh();
			kh_nhan.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the column names set on ultraDataSource1 and the grid band must match
		/// the cell names read in CHUYEN_HANG and Get_Data.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kh_gui");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_gui");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dt_gui");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nnhan_nhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_nhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthoai_nhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_kien");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("noi_den");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("giao_nhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("giamgia");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_tt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nd");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dai");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("rong");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cao");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_qd");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("p_t");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nv_gn");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvu_db");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tke");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_adung");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("quan_huyen");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kh_gui");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_gui");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dt_gui");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nnhan_nhan");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_nhan");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthoai_nhan");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_kien");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("noi_den");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("giao_nhan");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvu");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("giamgia");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_tt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nd");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dai");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("rong");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cao");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_t");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nv_gn");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvu_db");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tke");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_adung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("quan_huyen");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			this.tip_tt = new System.Windows.Forms.ToolTip(this.components);
			this.chon = new Cthuvien.nhom();
			this.trang_thai = new Cthuvien.kieu();
			this.pt_tt = new System.Windows.Forms.Label();
			this.soid = new Cthuvien.ma();
			this.so_hieu = new Cthuvien.ma();
			this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.label32 = new System.Windows.Forms.Label();
			this.nv_gn = new Cthuvien.ma();
			this.xem_a5 = new Cthuvien.nut();
			this.btn_in_a5 = new Cthuvien.nut();
			this.dr_giaonhan = new Cthuvien.DR_nhap();
			this.tien_tt = new Cthuvien.so();
			this.cuoc_chinh = new Cthuvien.so();
			this.dthu = new Cthuvien.so();
			this.label31 = new System.Windows.Forms.Label();
			this.dvu_db = new Cthuvien.so();
			this.label30 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.ma_kh = new Cthuvien.DR_nhapW();
			this.giamgia = new Cthuvien.so();
			this.pthuc = new Cthuvien.DR_nhap();
			this.kluong = new Cthuvien.so();
			this.label27 = new System.Windows.Forms.Label();
			this.sokien = new Cthuvien.so();
			this.kluong_qd = new Cthuvien.so();
			this.rong = new Cthuvien.so();
			this.cao = new Cthuvien.so();
			this.dai = new Cthuvien.so();
			this.label26 = new System.Windows.Forms.Label();
			this.nd = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.ddl_noiphat = new Cthuvien.DR_nhapE();
			this.ret_ma_kh = new System.Windows.Forms.TextBox();
			this.btnbosung = new Cthuvien.nut();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.dr_dichvu = new Cthuvien.DR_nhap();
			this.label17 = new System.Windows.Forms.Label();
			this.dc_nhan = new System.Windows.Forms.TextBox();
			this.dc_gui = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.kh_nhan = new System.Windows.Forms.TextBox();
			this.kh_gui = new System.Windows.Forms.TextBox();
			this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.btn_in = new Cthuvien.nut();
			this.label14 = new System.Windows.Forms.Label();
			this.ngay_adung = new Cthuvien.ngay();
			this.label13 = new System.Windows.Forms.Label();
			this.btn_huy = new Cthuvien.nut();
			this.btn_moi = new Cthuvien.nut();
			this.btn_luu = new Cthuvien.nut();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.dthoai_gui = new Cthuvien.ma();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.dr_hang = new Cthuvien.DR_nhap();
			this.label1 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.bill_tong = new System.Windows.Forms.TextBox();
			this.label34 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.nv_phat = new Cthuvien.ma();
			this.gio = new System.Windows.Forms.TextBox();
			this.label36 = new System.Windows.Forms.Label();
			this.cod = new Cthuvien.so();
			this.label37 = new System.Windows.Forms.Label();
			this.txtghichu = new System.Windows.Forms.TextBox();
			this.ddl_quanhuyen = new Cthuvien.DR_nhapE();
			this.label38 = new System.Windows.Forms.Label();
			this.ddlxa_calralix = new Cthuvien.DR_nhapE();
			this.label39 = new System.Windows.Forms.Label();
			this.dt_nhan = new System.Windows.Forms.TextBox();
			this.ddlnoitinh = new Cthuvien.DR_nhapE();
			this.label40 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.chon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trang_thai)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.soid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.so_hieu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nv_gn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tien_tt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cuoc_chinh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dthu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvu_db)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.giamgia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kluong)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sokien)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kluong_qd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rong)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cao)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dai)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddl_noiphat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dthoai_gui)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nv_phat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddl_quanhuyen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlxa_calralix)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlnoitinh)).BeginInit();
			this.SuspendLayout();
			// 
			// chon
			// 
			appearance1.TextHAlignAsString = "Center";
			this.chon.Appearance = appearance1;
			this.chon.cthich = "T-Toàn bộ; N-NSD";
			this.chon.gchu = "";
			this.chon.lke = "T;N";
			this.chon.Location = new System.Drawing.Point(1315, 10);
			this.chon.Name = "chon";
			this.chon.Size = new System.Drawing.Size(27, 21);
			this.chon.TabIndex = 422;
			this.chon.Tag = 0;
			this.chon.ten = "";
			this.chon.Text = "T";
			this.tip_tt.SetToolTip(this.chon, "T-Toàn bộ; N:NSD");
			this.chon.Leave += new System.EventHandler(this.chon_Leave);
			// 
			// trang_thai
			// 
			appearance2.TextHAlignAsString = "Center";
			this.trang_thai.Appearance = appearance2;
			this.trang_thai.lke = "Gốc;Cắt lại";
			this.trang_thai.Location = new System.Drawing.Point(65, 1);
			this.trang_thai.Name = "trang_thai";
			this.trang_thai.ReadOnly = true;
			this.trang_thai.Size = new System.Drawing.Size(111, 21);
			this.trang_thai.TabIndex = 0;
			this.trang_thai.Tag = 0;
			this.trang_thai.ten = "";
			this.trang_thai.Text = "Gốc";
			this.tip_tt.SetToolTip(this.trang_thai, "Gốc; Cắt lại");
			// 
			// pt_tt
			// 
			this.pt_tt.AutoSize = true;
			this.pt_tt.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pt_tt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pt_tt.Location = new System.Drawing.Point(742, 552);
			this.pt_tt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.pt_tt.Name = "pt_tt";
			this.pt_tt.Size = new System.Drawing.Size(14, 14);
			this.pt_tt.TabIndex = 388;
			this.pt_tt.Text = "T";
			this.tip_tt.SetToolTip(this.pt_tt, "T-Tiền mặt;  P-Thu tiền người nhận");
			this.pt_tt.Click += new System.EventHandler(this.pt_tt_Click);
			// 
			// soid
			// 
			appearance3.ForeColor = System.Drawing.Color.MediumBlue;
			appearance3.TextHAlignAsString = "Center";
			this.soid.Appearance = appearance3;
			this.soid.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.soid.f_sht_tkhao = "";
			this.soid.f_tkhao = "";
			this.soid.gchu = "";
			this.soid.kt_loc = "/:";
			this.soid.ktra = "";
			this.soid.lke = "";
			this.soid.Location = new System.Drawing.Point(533, 1);
			this.soid.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.soid.Name = "soid";
			this.soid.Size = new System.Drawing.Size(32, 21);
			this.soid.TabIndex = 384;
			this.soid.ten = "";
			this.soid.Text = "0";
			this.tip_tt.SetToolTip(this.soid, "T-Tiền mặt; C-Công nợ; P-Thu tiền người nhận");
			this.soid.Visible = false;
			// 
			// so_hieu
			// 
			appearance4.ForeColor = System.Drawing.Color.MediumBlue;
			appearance4.TextHAlignAsString = "Center";
			this.so_hieu.Appearance = appearance4;
			this.so_hieu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.so_hieu.f_sht_tkhao = "";
			this.so_hieu.f_tkhao = "";
			this.so_hieu.gchu = "";
			this.so_hieu.kt_loc = "/:";
			this.so_hieu.ktra = "";
			this.so_hieu.lke = "";
			this.so_hieu.Location = new System.Drawing.Point(65, 211);
			this.so_hieu.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.so_hieu.Name = "so_hieu";
			this.so_hieu.Size = new System.Drawing.Size(111, 21);
			this.so_hieu.TabIndex = 12;
			this.so_hieu.ten = "";
			this.tip_tt.SetToolTip(this.so_hieu, "T-Tiền mặt; C-Công nợ; P-Thu tiền người nhận");
			// 
			// ultraDataSource1
			// 
			this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16,
            ultraDataColumn17,
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25,
            ultraDataColumn26,
            ultraDataColumn27,
            ultraDataColumn28,
            ultraDataColumn29,
            ultraDataColumn30,
            ultraDataColumn31,
            ultraDataColumn32,
            ultraDataColumn33,
            ultraDataColumn34,
            ultraDataColumn35});
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(11, 4);
			this.label32.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(55, 14);
			this.label32.TabIndex = 421;
			this.label32.Text = "Trạng thái";
			// 
			// nv_gn
			// 
			appearance5.ForeColor = System.Drawing.Color.MediumBlue;
			appearance5.TextHAlignAsString = "Center";
			this.nv_gn.Appearance = appearance5;
			this.nv_gn.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.nv_gn.f_sht_tkhao = "";
			this.nv_gn.f_tkhao = "";
			this.nv_gn.gchu = "";
			this.nv_gn.kt_loc = "/:";
			this.nv_gn.ktra = "";
			this.nv_gn.lke = "";
			this.nv_gn.Location = new System.Drawing.Point(659, 257);
			this.nv_gn.Name = "nv_gn";
			this.nv_gn.Size = new System.Drawing.Size(97, 21);
			this.nv_gn.TabIndex = 18;
			this.nv_gn.ten = "";
			this.nv_gn.TextChanged += new System.EventHandler(this.nv_gn_TextChanged);
			this.nv_gn.Leave += new System.EventHandler(this.nv_gn_Leave);
			// 
			// xem_a5
			// 
			this.xem_a5.ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(20));
			this.xem_a5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.xem_a5.Location = new System.Drawing.Point(378, 543);
			this.xem_a5.Name = "xem_a5";
			this.xem_a5.Size = new System.Drawing.Size(75, 25);
			this.xem_a5.TabIndex = 35;
			this.xem_a5.Text = "Xem A5";
			this.xem_a5.Click += new System.EventHandler(this.xem_a5_Click);
			// 
			// btn_in_a5
			// 
			this.btn_in_a5.ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(20));
			this.btn_in_a5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_in_a5.Location = new System.Drawing.Point(460, 543);
			this.btn_in_a5.Name = "btn_in_a5";
			this.btn_in_a5.Size = new System.Drawing.Size(75, 25);
			this.btn_in_a5.TabIndex = 36;
			this.btn_in_a5.Text = "in A5";
			this.btn_in_a5.Click += new System.EventHandler(this.btn_in_a5_Click);
			// 
			// dr_giaonhan
			// 
			this.dr_giaonhan.FormattingEnabled = true;
			this.dr_giaonhan.kieu = null;
			this.dr_giaonhan.Location = new System.Drawing.Point(823, 257);
			this.dr_giaonhan.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.dr_giaonhan.Name = "dr_giaonhan";
			this.dr_giaonhan.Size = new System.Drawing.Size(108, 22);
			this.dr_giaonhan.TabIndex = 19;
			this.dr_giaonhan.ten = "";
			this.dr_giaonhan.Leave += new System.EventHandler(this.dr_giaonhan_Leave);
			// 
			// tien_tt
			// 
			appearance6.TextHAlignAsString = "Right";
			this.tien_tt.Appearance = appearance6;
			this.tien_tt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tien_tt.gchu = "";
			this.tien_tt.Location = new System.Drawing.Point(215, 490);
			this.tien_tt.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
			this.tien_tt.Name = "tien_tt";
			this.tien_tt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.tien_tt.PromptChar = ' ';
			this.tien_tt.Size = new System.Drawing.Size(111, 25);
			this.tien_tt.so_nguyen = 13;
			this.tien_tt.TabIndex = 31;
			this.tien_tt.Leave += new System.EventHandler(this.tien_tt_Leave);
			// 
			// cuoc_chinh
			// 
			appearance7.TextHAlignAsString = "Right";
			this.cuoc_chinh.Appearance = appearance7;
			this.cuoc_chinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cuoc_chinh.gchu = "";
			this.cuoc_chinh.Location = new System.Drawing.Point(626, 574);
			this.cuoc_chinh.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
			this.cuoc_chinh.Name = "cuoc_chinh";
			this.cuoc_chinh.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.cuoc_chinh.PromptChar = ' ';
			this.cuoc_chinh.ReadOnly = true;
			this.cuoc_chinh.Size = new System.Drawing.Size(157, 25);
			this.cuoc_chinh.so_nguyen = 13;
			this.cuoc_chinh.TabIndex = 37;
			this.cuoc_chinh.Visible = false;
			// 
			// dthu
			// 
			appearance8.TextHAlignAsString = "Right";
			this.dthu.Appearance = appearance8;
			this.dthu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dthu.gchu = "";
			this.dthu.Location = new System.Drawing.Point(215, 420);
			this.dthu.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
			this.dthu.Name = "dthu";
			this.dthu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.dthu.PromptChar = ' ';
			this.dthu.Size = new System.Drawing.Size(111, 25);
			this.dthu.so_nguyen = 13;
			this.dthu.TabIndex = 29;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(152, 426);
			this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(60, 14);
			this.label31.TabIndex = 417;
			this.label31.Text = "Tổng cước";
			// 
			// dvu_db
			// 
			appearance9.TextHAlignAsString = "Right";
			this.dvu_db.Appearance = appearance9;
			this.dvu_db.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dvu_db.gchu = "";
			this.dvu_db.Location = new System.Drawing.Point(246, 252);
			this.dvu_db.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
			this.dvu_db.Name = "dvu_db";
			this.dvu_db.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.dvu_db.PromptChar = ' ';
			this.dvu_db.Size = new System.Drawing.Size(158, 25);
			this.dvu_db.so_nguyen = 13;
			this.dvu_db.TabIndex = 16;
			this.dvu_db.ValueChanged += new System.EventHandler(this.dvu_db_ValueChanged);
			this.dvu_db.Leave += new System.EventHandler(this.dvu_db_Leave);
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(184, 256);
			this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(36, 14);
			this.label30.TabIndex = 415;
			this.label30.Text = "DVDB";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(155, 392);
			this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(37, 14);
			this.label29.TabIndex = 413;
			this.label29.Text = "P.thức";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(614, 262);
			this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(47, 14);
			this.label28.TabIndex = 412;
			this.label28.Text = "Nv nhận";
			this.label28.Click += new System.EventHandler(this.label28_Click);
			// 
			// ma_kh
			// 
			this.ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			this.ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			appearance10.BackColor = System.Drawing.SystemColors.Window;
			appearance10.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ma_kh.DisplayLayout.Appearance = appearance10;
			this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance11.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance11.BorderColor = System.Drawing.SystemColors.Window;
			this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance11;
			appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance12;
			this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance13.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance13.BackColor2 = System.Drawing.SystemColors.Control;
			appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance13;
			this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
			this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
			appearance14.BackColor = System.Drawing.SystemColors.Window;
			appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance14;
			appearance15.BackColor = System.Drawing.SystemColors.Highlight;
			appearance15.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance15;
			this.ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance16.BackColor = System.Drawing.SystemColors.Window;
			this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance16;
			appearance17.BorderColor = System.Drawing.Color.Silver;
			appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ma_kh.DisplayLayout.Override.CellAppearance = appearance17;
			this.ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ma_kh.DisplayLayout.Override.CellPadding = 0;
			appearance18.BackColor = System.Drawing.SystemColors.Control;
			appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance18.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance18.BorderColor = System.Drawing.SystemColors.Window;
			this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance18;
			appearance19.TextHAlignAsString = "Left";
			this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance19;
			this.ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance20.BackColor = System.Drawing.SystemColors.Window;
			appearance20.BorderColor = System.Drawing.Color.Silver;
			this.ma_kh.DisplayLayout.Override.RowAppearance = appearance20;
			this.ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance21.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance21;
			this.ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ma_kh.DropDownButtonDisplayStyle = ((Infragistics.Win.ButtonDisplayStyle)(2));
			this.ma_kh.kieu = null;
			this.ma_kh.Location = new System.Drawing.Point(65, 63);
			this.ma_kh.Name = "ma_kh";
			this.ma_kh.Size = new System.Drawing.Size(111, 22);
			this.ma_kh.TabIndex = 1;
			this.ma_kh.ten = "";
			this.ma_kh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ma_kh_KeyDown_1);
			this.ma_kh.Leave += new System.EventHandler(this.dr_kh1_Leave);
			// 
			// giamgia
			// 
			appearance22.TextHAlignAsString = "Right";
			this.giamgia.Appearance = appearance22;
			this.giamgia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.giamgia.gchu = "";
			this.giamgia.Location = new System.Drawing.Point(215, 455);
			this.giamgia.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
			this.giamgia.Name = "giamgia";
			this.giamgia.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.giamgia.PromptChar = ' ';
			this.giamgia.Size = new System.Drawing.Size(111, 25);
			this.giamgia.so_nguyen = 13;
			this.giamgia.TabIndex = 30;
			this.giamgia.ValueChanged += new System.EventHandler(this.giamgia_ValueChanged);
			this.giamgia.Leave += new System.EventHandler(this.giamgia_Leave);
			// 
			// pthuc
			// 
			this.pthuc.FormattingEnabled = true;
			this.pthuc.kieu = null;
			this.pthuc.Location = new System.Drawing.Point(215, 389);
			this.pthuc.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.pthuc.Name = "pthuc";
			this.pthuc.Size = new System.Drawing.Size(111, 22);
			this.pthuc.TabIndex = 28;
			this.pthuc.ten = "";
			this.pthuc.SelectedIndexChanged += new System.EventHandler(this.pthuc_SelectedIndexChanged);
			this.pthuc.Leave += new System.EventHandler(this.pthuc_Leave);
			// 
			// kluong
			// 
			appearance23.TextHAlignAsString = "Right";
			this.kluong.Appearance = appearance23;
			this.kluong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.kluong.gchu = "";
			this.kluong.Location = new System.Drawing.Point(65, 296);
			this.kluong.MaskInput = "{LOC}n,nnn,nnn,nnn.n";
			this.kluong.Name = "kluong";
			this.kluong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.kluong.PromptChar = ' ';
			this.kluong.Size = new System.Drawing.Size(111, 25);
			this.kluong.so_nguyen = 10;
			this.kluong.so_tp = 1;
			this.kluong.TabIndex = 20;
			this.kluong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kluong_KeyDown);
			this.kluong.Leave += new System.EventHandler(this.kluong_Leave);
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(142, 501);
			this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(61, 14);
			this.label27.TabIndex = 408;
			this.label27.Text = "Thanh toán";
			// 
			// sokien
			// 
			appearance24.TextHAlignAsString = "Right";
			this.sokien.Appearance = appearance24;
			this.sokien.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sokien.gchu = "";
			this.sokien.Location = new System.Drawing.Point(823, 294);
			this.sokien.MaskInput = "{LOC}nnn";
			this.sokien.Name = "sokien";
			this.sokien.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.sokien.PromptChar = ' ';
			this.sokien.Size = new System.Drawing.Size(108, 25);
			this.sokien.so_nguyen = 3;
			this.sokien.TabIndex = 25;
			this.sokien.ValueChanged += new System.EventHandler(this.sokien_ValueChanged);
			this.sokien.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sokien_KeyDown);
			this.sokien.Leave += new System.EventHandler(this.sokien_Leave);
			// 
			// kluong_qd
			// 
			appearance25.TextHAlignAsString = "Right";
			this.kluong_qd.Appearance = appearance25;
			this.kluong_qd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.kluong_qd.gchu = "";
			this.kluong_qd.Location = new System.Drawing.Point(658, 298);
			this.kluong_qd.MaskInput = "{LOC}n,nnn.n";
			this.kluong_qd.Name = "kluong_qd";
			this.kluong_qd.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.kluong_qd.PromptChar = ' ';
			this.kluong_qd.Size = new System.Drawing.Size(98, 25);
			this.kluong_qd.so_nguyen = 4;
			this.kluong_qd.so_tp = 1;
			this.kluong_qd.TabIndex = 24;
			this.kluong_qd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kluong_qd_KeyDown);
			this.kluong_qd.Leave += new System.EventHandler(this.kluong_qd_Leave);
			// 
			// rong
			// 
			appearance26.TextHAlignAsString = "Right";
			this.rong.Appearance = appearance26;
			this.rong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rong.gchu = "";
			this.rong.Location = new System.Drawing.Point(349, 296);
			this.rong.MaskInput = "{LOC}nnn";
			this.rong.Name = "rong";
			this.rong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.rong.PromptChar = ' ';
			this.rong.Size = new System.Drawing.Size(53, 25);
			this.rong.so_nguyen = 3;
			this.rong.TabIndex = 22;
			this.rong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rong_KeyDown);
			// 
			// cao
			// 
			appearance27.TextHAlignAsString = "Right";
			this.cao.Appearance = appearance27;
			this.cao.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cao.gchu = "";
			this.cao.Location = new System.Drawing.Point(461, 296);
			this.cao.MaskInput = "{LOC}nnn";
			this.cao.Name = "cao";
			this.cao.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.cao.PromptChar = ' ';
			this.cao.Size = new System.Drawing.Size(121, 25);
			this.cao.so_nguyen = 3;
			this.cao.TabIndex = 23;
			this.cao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cao_KeyDown);
			// 
			// dai
			// 
			appearance28.TextHAlignAsString = "Right";
			this.dai.Appearance = appearance28;
			this.dai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dai.gchu = "";
			this.dai.Location = new System.Drawing.Point(259, 296);
			this.dai.MaskInput = "{LOC}nnn";
			this.dai.Name = "dai";
			this.dai.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.dai.PromptChar = ' ';
			this.dai.Size = new System.Drawing.Size(53, 25);
			this.dai.so_nguyen = 3;
			this.dai.TabIndex = 21;
			this.dai.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dai_KeyDown);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(184, 300);
			this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(46, 14);
			this.label26.TabIndex = 403;
			this.label26.Text = "K.thước";
			// 
			// nd
			// 
			this.nd.Location = new System.Drawing.Point(65, 338);
			this.nd.Name = "nd";
			this.nd.Size = new System.Drawing.Size(339, 20);
			this.nd.TabIndex = 26;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(5, 344);
			this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(41, 14);
			this.label25.TabIndex = 402;
			this.label25.Text = "N.dung";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(614, 307);
			this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(39, 14);
			this.label24.TabIndex = 399;
			this.label24.Text = "KL QĐ";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(432, 303);
			this.label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(14, 14);
			this.label23.TabIndex = 397;
			this.label23.Text = "C";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(331, 303);
			this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(14, 14);
			this.label22.TabIndex = 395;
			this.label22.Text = "R";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(240, 300);
			this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(14, 14);
			this.label21.TabIndex = 393;
			this.label21.Text = "D";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(11, 211);
			this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(35, 14);
			this.label20.TabIndex = 392;
			this.label20.Text = "Số bill";
			// 
			// ddl_noiphat
			// 
			this.ddl_noiphat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.ddl_noiphat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			valueListItem1.DataValue = "700000";
			valueListItem1.DisplayText = "Hồ chí minh";
			valueListItem2.DataValue = "550000";
			valueListItem2.DisplayText = "Đà nẵng";
			this.ddl_noiphat.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			this.ddl_noiphat.kieu = null;
			this.ddl_noiphat.Location = new System.Drawing.Point(65, 142);
			this.ddl_noiphat.Name = "ddl_noiphat";
			this.ddl_noiphat.Size = new System.Drawing.Size(111, 25);
			this.ddl_noiphat.TabIndex = 8;
			this.ddl_noiphat.ten = "";
			this.ddl_noiphat.SelectionChanged += new System.EventHandler(this.ddl_noiphat_SelectionChanged);
			this.ddl_noiphat.ValueChanged += new System.EventHandler(this.ddl_noiphat_ValueChanged);
			this.ddl_noiphat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ddl_noiphat_KeyDown);
			this.ddl_noiphat.Leave += new System.EventHandler(this.ddl_noiphat_Leave);
			// 
			// ret_ma_kh
			// 
			this.ret_ma_kh.Location = new System.Drawing.Point(823, 574);
			this.ret_ma_kh.Name = "ret_ma_kh";
			this.ret_ma_kh.Size = new System.Drawing.Size(100, 20);
			this.ret_ma_kh.TabIndex = 36;
			this.ret_ma_kh.Visible = false;
			this.ret_ma_kh.TextChanged += new System.EventHandler(this.ret_ma_kh_TextChanged);
			// 
			// btnbosung
			// 
			this.btnbosung.ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(20));
			this.btnbosung.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnbosung.Location = new System.Drawing.Point(400, 573);
			this.btnbosung.Name = "btnbosung";
			this.btnbosung.Size = new System.Drawing.Size(135, 25);
			this.btnbosung.TabIndex = 34;
			this.btnbosung.Text = "Bổ sung thông tin";
			this.btnbosung.Visible = false;
			this.btnbosung.Click += new System.EventHandler(this.btnbosung_Click);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(155, 463);
			this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(41, 14);
			this.label19.TabIndex = 390;
			this.label19.Text = "Gửi giá";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(11, 256);
			this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(54, 14);
			this.label18.TabIndex = 387;
			this.label18.Text = "Loại hàng";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(11, 150);
			this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(48, 14);
			this.label16.TabIndex = 386;
			this.label16.Text = "Tỉnh đến";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(11, 68);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(38, 14);
			this.label4.TabIndex = 385;
			this.label4.Text = "Mã KH";
			// 
			// dr_dichvu
			// 
			this.dr_dichvu.FormattingEnabled = true;
			this.dr_dichvu.kieu = null;
			this.dr_dichvu.Location = new System.Drawing.Point(211, 572);
			this.dr_dichvu.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.dr_dichvu.Name = "dr_dichvu";
			this.dr_dichvu.Size = new System.Drawing.Size(157, 22);
			this.dr_dichvu.TabIndex = 38;
			this.dr_dichvu.ten = "";
			this.dr_dichvu.Visible = false;
			this.dr_dichvu.SelectedIndexChanged += new System.EventHandler(this.dr_dichvu_SelectedIndexChanged);
			this.dr_dichvu.Leave += new System.EventHandler(this.dr_dichvu_Leave);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(153, 575);
			this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(43, 14);
			this.label17.TabIndex = 382;
			this.label17.Text = "Dịch vụ";
			this.label17.Visible = false;
			// 
			// dc_nhan
			// 
			this.dc_nhan.Location = new System.Drawing.Point(461, 103);
			this.dc_nhan.Name = "dc_nhan";
			this.dc_nhan.Size = new System.Drawing.Size(296, 20);
			this.dc_nhan.TabIndex = 7;
			// 
			// dc_gui
			// 
			this.dc_gui.Location = new System.Drawing.Point(460, 63);
			this.dc_gui.Name = "dc_gui";
			this.dc_gui.Size = new System.Drawing.Size(297, 20);
			this.dc_gui.TabIndex = 3;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(404, 108);
			this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(51, 14);
			this.label15.TabIndex = 377;
			this.label15.Text = "Đ/c nhận";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(408, 67);
			this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(42, 14);
			this.label12.TabIndex = 376;
			this.label12.Text = "Đ/c gửi";
			// 
			// kh_nhan
			// 
			this.kh_nhan.Location = new System.Drawing.Point(244, 104);
			this.kh_nhan.Name = "kh_nhan";
			this.kh_nhan.Size = new System.Drawing.Size(157, 20);
			this.kh_nhan.TabIndex = 6;
			// 
			// kh_gui
			// 
			this.kh_gui.Location = new System.Drawing.Point(244, 63);
			this.kh_gui.Name = "kh_gui";
			this.kh_gui.Size = new System.Drawing.Size(157, 20);
			this.kh_gui.TabIndex = 2;
			// 
			// gr_lke
			// 
			this.gr_lke.DataSource = this.ultraDataSource1;
			this.gr_lke.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn1.Width = 93;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn3.Header.Caption = "Số bill";
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Width = 101;
			ultraGridColumn4.Header.Caption = "Mã Kh";
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Width = 90;
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn5.Hidden = true;
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn7.Header.VisiblePosition = 6;
			ultraGridColumn7.Hidden = true;
			ultraGridColumn8.Header.VisiblePosition = 7;
			ultraGridColumn8.Hidden = true;
			ultraGridColumn9.Header.VisiblePosition = 8;
			ultraGridColumn9.Hidden = true;
			ultraGridColumn10.Header.VisiblePosition = 9;
			ultraGridColumn10.Hidden = true;
			ultraGridColumn11.Header.VisiblePosition = 10;
			ultraGridColumn11.Hidden = true;
			ultraGridColumn12.Header.VisiblePosition = 11;
			ultraGridColumn12.Hidden = true;
			ultraGridColumn13.Header.Caption = "Tỉnh";
			ultraGridColumn13.Header.VisiblePosition = 12;
			ultraGridColumn13.Width = 86;
			ultraGridColumn14.Header.VisiblePosition = 13;
			ultraGridColumn14.Hidden = true;
			ultraGridColumn15.Header.VisiblePosition = 14;
			ultraGridColumn15.Hidden = true;
			ultraGridColumn16.Header.VisiblePosition = 15;
			ultraGridColumn16.Hidden = true;
			ultraGridColumn17.Header.Caption = "Thanh toán";
			ultraGridColumn17.Header.VisiblePosition = 16;
			ultraGridColumn18.Header.VisiblePosition = 17;
			ultraGridColumn18.Hidden = true;
			ultraGridColumn19.Header.VisiblePosition = 18;
			ultraGridColumn19.Hidden = true;
			ultraGridColumn20.Header.VisiblePosition = 19;
			ultraGridColumn20.Hidden = true;
			ultraGridColumn21.Header.VisiblePosition = 20;
			ultraGridColumn21.Hidden = true;
			ultraGridColumn22.Header.VisiblePosition = 21;
			ultraGridColumn22.Hidden = true;
			ultraGridColumn23.Header.VisiblePosition = 22;
			ultraGridColumn23.Hidden = true;
			ultraGridColumn24.Header.VisiblePosition = 23;
			ultraGridColumn24.Hidden = true;
			ultraGridColumn25.Header.VisiblePosition = 24;
			ultraGridColumn25.Hidden = true;
			ultraGridColumn26.Header.VisiblePosition = 25;
			ultraGridColumn26.Hidden = true;
			ultraGridColumn27.Header.VisiblePosition = 26;
			ultraGridColumn27.Hidden = true;
			ultraGridColumn28.Header.VisiblePosition = 27;
			ultraGridColumn28.Hidden = true;
			ultraGridColumn29.Header.VisiblePosition = 28;
			ultraGridColumn29.Hidden = true;
			ultraGridColumn30.Header.VisiblePosition = 29;
			ultraGridColumn30.Hidden = true;
			ultraGridColumn31.Header.VisiblePosition = 30;
			ultraGridColumn31.Hidden = true;
			ultraGridColumn32.Header.VisiblePosition = 31;
			ultraGridColumn32.Hidden = true;
			ultraGridColumn33.Header.VisiblePosition = 32;
			ultraGridColumn33.Hidden = true;
			ultraGridColumn34.Header.VisiblePosition = 33;
			ultraGridColumn34.Hidden = true;
			ultraGridColumn35.Header.VisiblePosition = 34;
			ultraGridColumn35.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35});
			this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
			this.gr_lke.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
			this.gr_lke.DisplayLayout.GroupByBox.Hidden = true;
			this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
			appearance29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			appearance29.ForeColor = System.Drawing.Color.Black;
			this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance29;
			this.gr_lke.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.gr_lke.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.gr_lke.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.gr_lke.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
			this.gr_lke.DisplayLayout.Override.FixedRowSortOrder = ((Infragistics.Win.UltraWinGrid.FixedRowSortOrder)(1));
			this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.gr_lke.DisplayLayout.Override.RowFilterAction = ((Infragistics.Win.UltraWinGrid.RowFilterAction)(2));
			this.gr_lke.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gr_lke.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gr_lke.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
			this.gr_lke.DisplayLayout.Scrollbars = ((Infragistics.Win.UltraWinGrid.Scrollbars)(2));
			this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gr_lke.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gr_lke.Location = new System.Drawing.Point(936, 37);
			this.gr_lke.Name = "gr_lke";
			this.gr_lke.Size = new System.Drawing.Size(408, 557);
			this.gr_lke.TabIndex = 39;
			this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
			this.gr_lke.Click += new System.EventHandler(this.gr_lke_Click);
			this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown);
			this.gr_lke.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyUp);
			// 
			// btn_in
			// 
			this.btn_in.ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(20));
			this.btn_in.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_in.Location = new System.Drawing.Point(122, 543);
			this.btn_in.Name = "btn_in";
			this.btn_in.Size = new System.Drawing.Size(75, 25);
			this.btn_in.TabIndex = 32;
			this.btn_in.Text = "in";
			this.btn_in.Visible = false;
			this.btn_in.Click += new System.EventHandler(this.btn_in_Click);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label14.Location = new System.Drawing.Point(11, 33);
			this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(123, 15);
			this.label14.TabIndex = 43;
			this.label14.Text = "Thông tin khách hàng";
			// 
			// ngay_adung
			// 
			appearance30.TextHAlignAsString = "Center";
			this.ngay_adung.Appearance = appearance30;
			this.ngay_adung.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.ngay_adung.EditAs = ((Infragistics.Win.UltraWinMaskedEdit.EditAsType)(3));
			this.ngay_adung.f_sht_tkhao = "";
			this.ngay_adung.f_tkhao = "";
			this.ngay_adung.InputMask = "{LOC}dd/mm/yyyy";
			this.ngay_adung.kieu_date = false;
			this.ngay_adung.ktra = false;
			this.ngay_adung.Location = new System.Drawing.Point(1245, 11);
			this.ngay_adung.Name = "ngay_adung";
			this.ngay_adung.PromptChar = ' ';
			this.ngay_adung.Size = new System.Drawing.Size(63, 20);
			this.ngay_adung.TabIndex = 38;
			this.ngay_adung.ten = "";
			this.ngay_adung.Text = "23/11/2021";
			this.ngay_adung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ngay_adung_KeyDown_1);
			this.ngay_adung.Leave += new System.EventHandler(this.ngay_adung_Leave);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.Location = new System.Drawing.Point(372, 10);
			this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(106, 16);
			this.label13.TabIndex = 34;
			this.label13.Text = "Nhập đơn hàng";
			// 
			// btn_huy
			// 
			this.btn_huy.ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(20));
			this.btn_huy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_huy.Location = new System.Drawing.Point(542, 543);
			this.btn_huy.Name = "btn_huy";
			this.btn_huy.Size = new System.Drawing.Size(75, 25);
			this.btn_huy.TabIndex = 37;
			this.btn_huy.Text = "Xóa";
			this.btn_huy.Click += new System.EventHandler(this.btn_huy_Click);
			// 
			// btn_moi
			// 
			this.btn_moi.ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(20));
			this.btn_moi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_moi.Location = new System.Drawing.Point(293, 543);
			this.btn_moi.Name = "btn_moi";
			this.btn_moi.Size = new System.Drawing.Size(75, 25);
			this.btn_moi.TabIndex = 34;
			this.btn_moi.Text = "Mới";
			this.btn_moi.Click += new System.EventHandler(this.btn_moi_Click);
			// 
			// btn_luu
			// 
			this.btn_luu.ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(20));
			this.btn_luu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_luu.Location = new System.Drawing.Point(217, 543);
			this.btn_luu.Name = "btn_luu";
			this.btn_luu.Size = new System.Drawing.Size(75, 25);
			this.btn_luu.TabIndex = 33;
			this.btn_luu.Text = "Nhập";
			this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(560, 581);
			this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(63, 14);
			this.label11.TabIndex = 35;
			this.label11.Text = "Cước chính";
			this.label11.Visible = false;
			this.label11.Click += new System.EventHandler(this.cu);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.Location = new System.Drawing.Point(11, 369);
			this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(68, 15);
			this.label10.TabIndex = 36;
			this.label10.Text = "Thanh toán";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(11, 110);
			this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(48, 14);
			this.label9.TabIndex = 47;
			this.label9.Text = "ĐT nhận";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(180, 109);
			this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(63, 14);
			this.label8.TabIndex = 41;
			this.label8.Text = "Người nhận";
			// 
			// dthoai_gui
			// 
			appearance31.ForeColor = System.Drawing.Color.MediumBlue;
			appearance31.TextHAlignAsString = "Center";
			this.dthoai_gui.Appearance = appearance31;
			this.dthoai_gui.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.dthoai_gui.f_sht_tkhao = "";
			this.dthoai_gui.f_tkhao = "";
			this.dthoai_gui.gchu = "";
			this.dthoai_gui.kt_loc = "/:";
			this.dthoai_gui.ktra = "";
			this.dthoai_gui.lke = "";
			this.dthoai_gui.Location = new System.Drawing.Point(823, 63);
			this.dthoai_gui.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.dthoai_gui.Name = "dthoai_gui";
			this.dthoai_gui.Size = new System.Drawing.Size(108, 21);
			this.dthoai_gui.TabIndex = 4;
			this.dthoai_gui.ten = "";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(179, 67);
			this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 14);
			this.label6.TabIndex = 40;
			this.label6.Text = "Người gửi";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(765, 67);
			this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(41, 14);
			this.label7.TabIndex = 48;
			this.label7.Text = "Đ/thoại";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(761, 260);
			this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(44, 14);
			this.label5.TabIndex = 46;
			this.label5.Text = "Nv phát";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(761, 303);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(42, 14);
			this.label3.TabIndex = 45;
			this.label3.Text = "Số kiện";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(11, 302);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 14);
			this.label2.TabIndex = 44;
			this.label2.Text = "KL (kg)";
			// 
			// dr_hang
			// 
			this.dr_hang.FormattingEnabled = true;
			this.dr_hang.kieu = null;
			this.dr_hang.Location = new System.Drawing.Point(65, 253);
			this.dr_hang.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.dr_hang.Name = "dr_hang";
			this.dr_hang.Size = new System.Drawing.Size(111, 22);
			this.dr_hang.TabIndex = 15;
			this.dr_hang.ten = "";
			this.dr_hang.SelectedIndexChanged += new System.EventHandler(this.dr_hang_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(11, 180);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(110, 15);
			this.label1.TabIndex = 42;
			this.label1.Text = "Thông tin hàng hóa";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(785, 555);
			this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(27, 14);
			this.label33.TabIndex = 423;
			this.label33.Text = "Giờ ";
			this.label33.Visible = false;
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(408, 212);
			this.label41.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(47, 14);
			this.label41.TabIndex = 458;
			this.label41.Text = "Bill Tổng";
			// 
			// bill_tong
			// 
			this.bill_tong.Location = new System.Drawing.Point(461, 208);
			this.bill_tong.Name = "bill_tong";
			this.bill_tong.Size = new System.Drawing.Size(121, 20);
			this.bill_tong.TabIndex = 14;
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(184, 212);
			this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(52, 14);
			this.label34.TabIndex = 460;
			this.label34.Text = "Bill khách";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(245, 208);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(159, 20);
			this.textBox1.TabIndex = 13;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(637, 547);
			this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(55, 14);
			this.label35.TabIndex = 37;
			this.label35.Text = "Phát hàng";
			this.label35.Visible = false;
			// 
			// nv_phat
			// 
			appearance32.ForeColor = System.Drawing.Color.MediumBlue;
			appearance32.TextHAlignAsString = "Center";
			this.nv_phat.Appearance = appearance32;
			this.nv_phat.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.nv_phat.f_sht_tkhao = "";
			this.nv_phat.f_tkhao = "";
			this.nv_phat.gchu = "";
			this.nv_phat.kt_loc = "/:";
			this.nv_phat.ktra = "";
			this.nv_phat.lke = "";
			this.nv_phat.Location = new System.Drawing.Point(702, 543);
			this.nv_phat.Name = "nv_phat";
			this.nv_phat.Size = new System.Drawing.Size(81, 21);
			this.nv_phat.TabIndex = 462;
			this.nv_phat.ten = "";
			this.nv_phat.Visible = false;
			// 
			// gio
			// 
			this.gio.Location = new System.Drawing.Point(839, 552);
			this.gio.Name = "gio";
			this.gio.Size = new System.Drawing.Size(92, 20);
			this.gio.TabIndex = 464;
			this.gio.Visible = false;
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(414, 265);
			this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(29, 14);
			this.label36.TabIndex = 466;
			this.label36.Text = "COD";
			// 
			// cod
			// 
			appearance33.TextHAlignAsString = "Right";
			this.cod.Appearance = appearance33;
			this.cod.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cod.gchu = "";
			this.cod.Location = new System.Drawing.Point(460, 253);
			this.cod.MaskInput = "{LOC}n,nnn,nnn,nnn";
			this.cod.Name = "cod";
			this.cod.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.cod.PromptChar = ' ';
			this.cod.Size = new System.Drawing.Size(122, 25);
			this.cod.so_nguyen = 10;
			this.cod.TabIndex = 17;
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(408, 344);
			this.label37.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(44, 14);
			this.label37.TabIndex = 467;
			this.label37.Text = "Ghi chú";
			// 
			// txtghichu
			// 
			this.txtghichu.Location = new System.Drawing.Point(460, 338);
			this.txtghichu.Name = "txtghichu";
			this.txtghichu.Size = new System.Drawing.Size(471, 20);
			this.txtghichu.TabIndex = 27;
			// 
			// ddl_quanhuyen
			// 
			this.ddl_quanhuyen.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.ddl_quanhuyen.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ddl_quanhuyen.kieu = null;
			this.ddl_quanhuyen.Location = new System.Drawing.Point(244, 142);
			this.ddl_quanhuyen.Name = "ddl_quanhuyen";
			this.ddl_quanhuyen.Size = new System.Drawing.Size(161, 25);
			this.ddl_quanhuyen.TabIndex = 9;
			this.ddl_quanhuyen.ten = "";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(180, 147);
			this.label38.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(67, 14);
			this.label38.TabIndex = 470;
			this.label38.Text = "Quận/Huyện";
			// 
			// ddlxa_calralix
			// 
			this.ddlxa_calralix.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.ddlxa_calralix.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ddlxa_calralix.kieu = null;
			this.ddlxa_calralix.Location = new System.Drawing.Point(658, 139);
			this.ddlxa_calralix.Name = "ddlxa_calralix";
			this.ddlxa_calralix.Size = new System.Drawing.Size(98, 25);
			this.ddlxa_calralix.TabIndex = 11;
			this.ddlxa_calralix.ten = "";
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(592, 149);
			this.label39.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(61, 14);
			this.label39.TabIndex = 472;
			this.label39.Text = "Xã/Phường";
			// 
			// dt_nhan
			// 
			this.dt_nhan.Location = new System.Drawing.Point(66, 104);
			this.dt_nhan.Name = "dt_nhan";
			this.dt_nhan.Size = new System.Drawing.Size(110, 20);
			this.dt_nhan.TabIndex = 5;
			this.dt_nhan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dt_nhan_KeyDown);
			this.dt_nhan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dt_nhan_KeyPress);
			this.dt_nhan.Leave += new System.EventHandler(this.dt_nhan_Leave);
			// 
			// ddlnoitinh
			// 
			this.ddlnoitinh.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.ddlnoitinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			valueListItem3.DataValue = "0";
			valueListItem3.DisplayText = "Nội thành";
			valueListItem4.DataValue = "1";
			valueListItem4.DisplayText = "Ngoại thành";
			this.ddlnoitinh.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
			this.ddlnoitinh.kieu = null;
			this.ddlnoitinh.Location = new System.Drawing.Point(461, 139);
			this.ddlnoitinh.Name = "ddlnoitinh";
			this.ddlnoitinh.Size = new System.Drawing.Size(121, 25);
			this.ddlnoitinh.TabIndex = 10;
			this.ddlnoitinh.ten = "";
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(410, 150);
			this.label40.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(23, 14);
			this.label40.TabIndex = 473;
			this.label40.Text = "H/x";
			// 
			// hang_khong_460
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1344, 606);
			this.Controls.Add(this.label40);
			this.Controls.Add(this.ddlnoitinh);
			this.Controls.Add(this.dt_nhan);
			this.Controls.Add(this.ddl_quanhuyen);
			this.Controls.Add(this.ddlxa_calralix);
			this.Controls.Add(this.label39);
			this.Controls.Add(this.label38);
			this.Controls.Add(this.txtghichu);
			this.Controls.Add(this.label37);
			this.Controls.Add(this.cod);
			this.Controls.Add(this.label36);
			this.Controls.Add(this.gio);
			this.Controls.Add(this.label33);
			this.Controls.Add(this.nv_phat);
			this.Controls.Add(this.dr_giaonhan);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label35);
			this.Controls.Add(this.label34);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label41);
			this.Controls.Add(this.bill_tong);
			this.Controls.Add(this.chon);
			this.Controls.Add(this.trang_thai);
			this.Controls.Add(this.label32);
			this.Controls.Add(this.nv_gn);
			this.Controls.Add(this.xem_a5);
			this.Controls.Add(this.btn_in_a5);
			this.Controls.Add(this.tien_tt);
			this.Controls.Add(this.cuoc_chinh);
			this.Controls.Add(this.dthu);
			this.Controls.Add(this.label31);
			this.Controls.Add(this.dvu_db);
			this.Controls.Add(this.label30);
			this.Controls.Add(this.label29);
			this.Controls.Add(this.label28);
			this.Controls.Add(this.ma_kh);
			this.Controls.Add(this.giamgia);
			this.Controls.Add(this.pthuc);
			this.Controls.Add(this.kluong);
			this.Controls.Add(this.label27);
			this.Controls.Add(this.sokien);
			this.Controls.Add(this.kluong_qd);
			this.Controls.Add(this.rong);
			this.Controls.Add(this.cao);
			this.Controls.Add(this.dai);
			this.Controls.Add(this.label26);
			this.Controls.Add(this.nd);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.ddl_noiphat);
			this.Controls.Add(this.ret_ma_kh);
			this.Controls.Add(this.btnbosung);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.pt_tt);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.soid);
			this.Controls.Add(this.dr_dichvu);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.dc_nhan);
			this.Controls.Add(this.dc_gui);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.kh_nhan);
			this.Controls.Add(this.kh_gui);
			this.Controls.Add(this.gr_lke);
			this.Controls.Add(this.so_hieu);
			this.Controls.Add(this.btn_in);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.ngay_adung);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.btn_huy);
			this.Controls.Add(this.btn_moi);
			this.Controls.Add(this.btn_luu);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.dthoai_gui);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.dr_hang);
			this.Controls.Add(this.label1);
			this.DoubleBuffered = true;
			this.esc = true;
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.MaximizeBox = false;
			this.Name = "hang_khong_460";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Thông tin đơn hàng";
			this.Load += new System.EventHandler(this.hang_khong_460_Load);
			this.TextChanged += new System.EventHandler(this.hang_khong_TextChanged);
			((System.ComponentModel.ISupportInitialize)(this.chon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trang_thai)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.soid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.so_hieu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nv_gn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tien_tt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cuoc_chinh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dthu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvu_db)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.giamgia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kluong)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sokien)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kluong_qd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rong)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cao)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dai)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddl_noiphat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dthoai_gui)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nv_phat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddl_quanhuyen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlxa_calralix)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlnoitinh)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
