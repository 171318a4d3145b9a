using System;
using Cthuvien;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_ad : global::Cthuvien.fnhap
	{
        void ktra_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{		
			Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
			string r_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
			if (k.ma_dvi == "210")
            {
				if (r_kh.IndexOf("-") != -1)
                {
					r_kh = r_kh.Substring(0,r_kh.IndexOf("-"));
					gr_lke.ActiveRow.Cells["ma_kh"].Value = r_kh;
					b_ma_kh_spx = r_kh;
                }
            }
			string so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
			string r_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
			if (k.ma_dvi == "631")
			{
				if (r_kh.Length == 6 && (r_kh.Substring(0,2) == "KG" || r_kh.Substring(0, 2) == "VT"))
				{}
				else
                {
					int d = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", r_kh);//'cap nhat lai ten don vi phat
					if (d > 0)
					{
						System.Windows.Forms.MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:"+ Cthuvien.se.b_dt_ma_kh.Rows[d]["mo_ta"].ToString());
						return;
					}
                }
				
			}
			if (k.ma_dvi ==  "520")
			{
				try
				{
					object[] m_data = new object[]
					{
						so_hieu,r_kh
					};
					System.Data.DataTable dt_kt = dbsql.Fdt_LKE(m_data, "CPN_KTRA_BP_KH");
					if (dt_kt.Rows[0][0].ToString() == "0" && r_so_id == "")
					{
						System.Windows.Forms.MessageBox.Show("Lỗi: Trùng bill khách hàng " + r_kh);
						return;
					}
				}
				catch
                {}
                if (b_so_id_sdbs != "0")
                {
					int i = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", r_kh);
					ten_ctu.Text = Cthuvien.se.b_dt_ma_kh.Rows[i]["ten_tat"].ToString();
				}
			}

			if ((k.ma_dvi ==  "520") == false)
            {
				System.Data.DataTable dr1 = bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", r_kh);
				bang.P_BO_COT(ref dr1, "ma_kh");
				dr_phong.DataSource = dr1;
				dr_phong.DisplayMember = "ma";
				dr_phong.ValueMember = "ten";
			}
            else
            {
				if (Cthuvien.se.b_dt_ma_kh.Rows.Count<1)
				{
					Cthuvien.se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
				}
				System.Data.DataTable dr1_ct = Cthuvien.se.b_dt_ma_kh.Copy();
				bang.P_BO_HANG(ref dr1_ct, "loai", "1");
				bang.P_BO_COT(ref dr1_ct, new string[]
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
					"cong_no"
				});
				bang.P_DOI_VTRI(ref dr1_ct, "ma", "ten");
				dr_phong.DataSource = dr1_ct;
				dr_phong.DisplayMember = "ma";
				dr_phong.ValueMember = "ten";
			}

			
			System.Data.DataTable dr = bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", r_kh);
			
			string dt_vat = lenh.FHOI_THAMSO("ktra_vat", r_kh);
			if (dt_vat == "C")
			{
				chk_vat.Checked = true;
			}
			else
			{
				chk_vat.Checked = false;
			}
			try
			{
				if (dr.Rows[0]["giaonhan"].ToString().Trim() != "")
					gr.ActiveRow.Cells["ng_nhan"].Value = dr.Rows[0]["giaonhan"].ToString();
			}
			catch
            {}
			try
			{
				if (k.ma_dvi == "210"|| k.ma_dvi ==  "631"|| k.ma_dvi ==  "740"
					|| k.ma_dvi == "741"|| k.ma_dvi ==  "730"|| k.ma_dvi ==  "170"|| k.ma_dvi ==  "171"
					|| k.ma_dvi == "172"|| k.ma_dvi ==  "680"|| k.ma_dvi ==  "681"|| k.ma_dvi ==  "682"|| k.ma_dvi ==  "683"
					|| k.ma_dvi == "685"|| k.ma_dvi ==  "685"|| k.ma_dvi ==  "686"|| k.ma_dvi ==  "687"|| k.ma_dvi ==  "688"
					|| k.ma_dvi == "689"|| k.ma_dvi ==  "690"|| k.ma_dvi ==  "691"|| k.ma_dvi ==  "760"|| k.ma_dvi ==  "180"
					|| k.ma_dvi == "180"|| k.ma_dvi ==  "181"|| k.ma_dvi ==  "182"|| k.ma_dvi ==  "183" || k.ma_dvi == "184"
					|| k.ma_dvi == "110" || k.ma_dvi == "120" || k.ma_dvi == "141" || k.ma_dvi == "144" || k.ma_dvi == "140" || k.ma_dvi == "150"
					|| k.ma_dvi == "280" || k.ma_dvi == "260" || k.ma_dvi == "300" || k.ma_dvi == "310" || k.ma_dvi == "320"
					|| k.ma_dvi == "330" || k.ma_dvi == "350"|| k.ma_dvi == "642" || k.ma_dvi == "380" || k.ma_dvi == "390" || k.ma_dvi == "400"
					|| k.ma_dvi == "290"|| k.ma_dvi == "420"|| k.ma_dvi == "430"|| k.ma_dvi == "440"|| k.ma_dvi == "460"|| k.ma_dvi == "500"
					|| k.ma_dvi == "220" || k.ma_dvi == "340"|| k.ma_dvi == "660"|| k.ma_dvi == "550"|| k.ma_dvi == "510"
					|| k.ma_dvi == "580"|| k.ma_dvi == "240" || k.ma_dvi == "590" || k.ma_dvi == "570" 
					|| k.ma_dvi == "360" || k.ma_dvi == "100"|| k.ma_dvi == "820"|| k.ma_dvi == "480" || k.ma_dvi == "150" || b_kieu_cty == "560")
				{}
				else
				{
					gr.ActiveRow.Cells["ten_kh"].Value = dr.Rows[0]["ten"].ToString();
				}
				ten_huyen.Text = dr.Rows[0]["ten"].ToString();
				next_cell(gr, b_so_cot);
			}
			catch (Exception ex)
			{
				if (k.ma_dvi == "210")
				{
					gr_lke.ActiveRow.Cells["tinh"].Activate();
					gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
				}
			}
		}

		void ktra_ttoan(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
			string pt_ttoan = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
			string r_ma_bc = "";
			try
			{
				r_ma_bc = ma_bcuoc.SelectedValue.ToString();
			}
			catch
            {}
			if (pt_ttoan == "C" || pt_ttoan == "T" || pt_ttoan == "P")
			{}
			else
            {
				gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
			if (pt_ttoan == "N")
			{
				string r_the = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
				if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(r_the) == false)
				{
					if (k.ma_dvi == "150")
					{ }
					else gr_lke.ActiveRow.Cells["ghi_chu"].Value = r_the + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
				}
				else
				{
					string r_ghi = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
					r_ghi = r_ghi.Replace(r_the, "");
					double dr_x = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
					r_the = "Thu " + chuyen.CH_CSO(dr_x.ToString(), -1) + ";";
					if (k.ma_dvi == "150" || k.ma_dvi == "550") { }
					else gr_lke.ActiveRow.Cells["ghi_chu"].Value = r_the;

				}
			}
			next_cell(gr, b_so_cot);
		}

		void ktra_kluong(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
			
			string r_ma = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();// 'dat vao bien r_ma
			if (r_ma == "" || r_ma =="0")
            {
				string r_v = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
				if (b_kluong_kg == "1")
				{
					if (r_v.StartsWith("."))
					{
						r_v = "0"+ r_v;
					}
				}
				gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
			}
			
			if (trang_thai.Text == "Treo")
			{
				next_cell(gr, b_so_cot);
				return;
			}
			if (chk_dtac.Checked == true)
			{
                try
                {
					if (ma_bcuoc.SelectedValue.ToString() == "")
					{
						System.Windows.Forms.MessageBox.Show("Lỗi: Chọn đối tác");
						return;
					}
				} 
				catch
			    {
                    if (lenh.FQL_KTRA("khai_thac") != "C")
					{
						System.Windows.Forms.MessageBox.Show("Lỗi: chưa chọn tuyến phát");
						return;
					}
				}
			}
			try
			{
				if (trang_thai.Text == "Treo")
                {
					next_cell(gr, b_so_cot);
				}
				else
                {
					if (k.ma_dvi != "631")
					{
						cuoc_chinh1();
                        string r_maKH_110 = gr_lke.ActiveRow.Cells["ma_kh"].Text;
						if (k.ma_dvi == "250" && ( r_maKH_110 == "TTHY" || r_maKH_110 == "TTCM" || r_maKH_110 == "TTHCM" || r_maKH_110 == "TTBG" || r_maKH_110 == "TTBN"))
						{
							next_cell(gr, b_so_cot); //'cuoc chinh
						}
						else if (k.ma_dvi == "740" || k.ma_dvi == "741"|| k.ma_dvi == "150"|| k.ma_dvi == "540"|| k.ma_dvi == "330" || k.ma_dvi == "310"|| k.ma_dvi == "631"
                            || k.ma_dvi == "160")
						{
							next_cell(gr, b_so_cot);
						}
						else if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value)>0)
						{
							next_cell(gr, b_so_cot);
						}
				}
					else
					{
							next_cell(gr, b_so_cot);
					}
					
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("lỗi: khối lượng "+ex.Message);
			}
		}

		void ktra_tinh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{ 
			if (ma_nt.Text=="")
			{
				ma_nt.Text = "VND";
			}
			Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();

			if (tn_qt.Visible == true)
			{
				if (tn_qt.Text == "TN")
				{
					P_KTRA_TN(gr, b_cot);
				}
				else
				{
					P_KTRA_QT(gr, b_cot);
				}
			}
			else
			{
				if (ma_nt.Text == "VND")
				{
					P_KTRA_TN(gr, b_cot);
				}
				else
				{
					P_KTRA_QT(gr, b_cot);
				}
			}
		}

		void P_KTRA_TN(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{

			string b_tinh1 = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

            int i = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ma_tinh", b_tinh1.ToUpper());
            if (i >= 0)
            {

                b_tinh1 = Cthuvien.se.b_dt_tinh.Rows[i]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = b_tinh1;
                ten_huyen.Text = Cthuvien.se.b_dt_tinh.Rows[i]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                if (b_enter == true)
                {
                    next_cell(gr, b_so_cot);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Tỉnh chưa khai báo");
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
		}
		void P_KTRA_QT(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			int r_dung = 0;
			string b_tinh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
				b_tinh = dr_den.SelectedRow.Cells["ma"].Text;
			}
            catch
            {}
			for (int i = 0; i < dr_tinh.Rows.Count; i++)
			{
				if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == b_tinh)
				{
					next_cell(gr, b_so_cot);
					ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
					r_dung = 1;
					break;
				}
			}
			if (r_dung == 0)
			{
				System.Windows.Forms.MessageBox.Show("Lỗi: mã nước không hợp lệ");
			}
			else
			{
				gr.ActiveRow.Cells[b_cot].Value = b_tinh;
			}
		}
		void ktra_lbp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			try
			{
				ten_huyen.Text = "";
				if (b_sp =="")
                {
					System.Data.DataTable dr = Cthuvien.se.b_dt_sp.Copy();
					ten_huyen.Text = "";
					for (int i = 0; i < dr.Rows.Count; i++)
					{
						ten_huyen.Text = ten_huyen.Text + dr.Rows[i]["ma"].ToString() + "-" + dr.Rows[i]["ten"].ToString() + "; ";
						b_ma_sp = b_ma_sp + "," + dr.Rows[i]["ma"].ToString();
					}
					b_sp = ten_huyen.Text;
					b_ma_sp = b_ma_sp + ",";// '20/10/2015: them gia tri lan sau de lam dk like
				}
				else
                {
					ten_huyen.Text = b_sp;
				}
				Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
				if (k.ma_dvi == "610" || k.ma_dvi ==  "611" || k.ma_dvi ==  "590")//'27/10/2015: thêm QL khách hàng theo loại bưu phẩm
				{
					String r_ma_kh_loai = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
					int r_ma_kh1 = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", r_ma_kh_loai);
					if (r_ma_kh1>=0)
					{
						ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[r_ma_kh1]["ten"].ToString() + " : " + ten_huyen.Text;
					}
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Lỗi:Sai mã bưu phẩm");
			}
		}

		void ktra_bill_dtac(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			try
			{
				ten_huyen.Text = "";
				if (b_sp =="")
                {
					System.Data.DataTable dr = Cthuvien.se.b_dt_sp.Copy();
					ten_huyen.Text = "";
					for (int i = 0; i < dr.Rows.Count; i++)
					{
						ten_huyen.Text = ten_huyen.Text + dr.Rows[i]["ma"].ToString() + "-" + dr.Rows[i]["ten"].ToString() + "; ";
						b_ma_sp = b_ma_sp + "," + dr.Rows[i]["ma"].ToString();
					}
					b_sp = ten_huyen.Text;
					b_ma_sp = b_ma_sp + ",";// '20/10/2015: them gia tri lan sau de lam dk like
				}		
				else
				{
					ten_huyen.Text = b_sp;
				}
				next_cell(gr, b_so_cot);
			}
			catch
            {
				System.Windows.Forms.MessageBox.Show("Lỗi:Sai mã bưu phẩm");
			}
		}

		void ktra_loai_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			try
			{
				string r_loai = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
				if (r_loai == "")
                {
					return;
                }
				if (b_ma_sp.Contains("," + r_loai + ",") == false)
				{
					System.Windows.Forms.MessageBox.Show("lỗi: loại bưu phẩm");
				}
				else
				{
					next_cell(gr, b_so_cot);
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Lỗi: Loại bưu phẩm");
			}
		}

		void ktra_dv(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
            try
            {
				string r_ma = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
				if (k.ma_dvi == "570")
                {
					if (r_ma.ToString().Contains("01,13"))
					{
						System.Windows.Forms.MessageBox.Show("Lỗi: dịch vụ " + r_ma);
						return;
					}
				}
				string r_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
				//' 01/12/2015: them dk loai khach hang
				String r_loai_kh = gr.ActiveRow.Cells["ma_kh"].Text.Trim();
				//'07/11/2015: kt dv don tra
				string[] r_ma1 = System.Text.RegularExpressions.Regex.Split(r_ma, ",");
				System.Data.DataTable dr_chon = new System.Data.DataTable();
				System.Data.DataTable dt_cod = new System.Data.DataTable();
                if (r_ma.Trim() != "")
                {
					try { dr_chon = bang.Fdt_LOC(Cthuvien.se.dv_gt, "so_hieu", r_so_hieu); } catch { }
					try { dt_cod = bang.Fdt_LOC(Cthuvien.se.cod, "so_hieu", r_so_hieu); } catch { }
					for (int i = 0; i < r_ma1.Length; i++)
					{
						if (r_ma1[i].Trim() != "")
						{
							if (b_ma_dv.Contains(string.Format(",{0},", r_ma1[i])) == false)
							{
								if (bang.Fi_TIM_ROW(dr_chon, "ma", r_ma1[i]) < 0)
								{
									//'27/10/2015: check cod
									if (r_ma1[i] == "COD")
                                    {}
									else
                                    {
										System.Windows.Forms.MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", r_ma1[i]));
										return;
									}
								}
							}
						}
					}
					cuoc_bs1();
                }	

				//'20/11/2015: them ghi chu
				Cthuvien.se.se_nsd r_k = Cthuvien.se.Fse_KTRA();
				if (r_k.ma_dvi == "520")
				{
					String r_ghi = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();

					System.Data.DataTable dr_dv = Cthuvien.se.b_dt_dv.Copy();
					for (int j = 0; j < r_ma1.Length; j++)
					{
						int i = bang.Fi_TIM_ROW(dr_dv, "ma", r_ma1[j].ToString());
						if (i >= 0)
						{
							r_ghi = r_ghi + "," + dr_dv.Rows[i]["ten"].ToString();
						}
					}
					gr.ActiveRow.Cells["ghi_chu"].Value = r_ghi;
				}
				//'end ghi chu 20/11/2015
				if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
            }
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Lỗi: dịch vụ "+ex.Message);
			}
		}

		void ktra_cod(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			try
			{
				if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
				{
					gr.ActiveRow.Cells[b_cot].Value = "0";

					if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
					{
						b_tem_cuoc_cod = 0;
						b_tem_cuoc_cod_dtac = 0;
						cuoc_bs_temp();
						double r_cuoc_bs = 0; double r_cuoc_bs_dtac = 0;
						r_cuoc_bs = r_cuoc_bs + b_tem_cuoc_dv;r_cuoc_bs_dtac = r_cuoc_bs_dtac + b_tem_cuoc_dv_dtac;
						gr_lke.ActiveRow.Cells["cuoc_bs"].Value = r_cuoc_bs;gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = r_cuoc_bs_dtac;
					}
					else
					{
						int r_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
						tinh_cuoc_cod(r_cod);//'phai khoi tao bien tam b_tem_cuoc_dv truoc khi tinh  
						cuoc_bs_temp();
						double r_cuoc_bs = 0;double r_cuoc_bs_dtac = 0;
						r_cuoc_bs =  b_tem_cuoc_dv + b_tem_cuoc_cod;r_cuoc_bs_dtac = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
						gr_lke.ActiveRow.Cells["cuoc_bs"].Value = r_cuoc_bs;gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = r_cuoc_bs_dtac;
					}

					gr_lke.ActiveRow.Cells["so_cod"].Value = "";
					gr_lke.ActiveRow.Cells["tien_hd"].Value = "0";
					gr_lke.ActiveRow.Cells["so_hd"].Value = "";
					gr_lke.ActiveRow.Cells["cuoc_cod"].Value = "0";gr_lke.ActiveRow.Cells["cuoc_ct"].Value = "0";
					gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";

					next_cell(gr_lke, b_so_cot);
				}
				else
				{
					int r_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
					tinh_cuoc_cod(r_cod);
					next_cell(gr_lke, b_so_cot);
				}
			}
			catch(Exception ex1)
			{
				System.Windows.Forms.MessageBox.Show("Lỗi: COD " + ex1.Message);
			}
		}

		void ktra_bs(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			try
			{
				ten_huyen.Text = "";
				if (b_dv =="")
                {
					System.Data.DataTable dr = Cthuvien.se.b_dt_dv.Copy();
					ten_huyen.Text = "";
					for (int i = 0; i < dr.Rows.Count; i++)
					{
						ten_huyen.Text = ten_huyen.Text + dr.Rows[i]["ma"].ToString() + "-" + dr.Rows[i]["ten"].ToString() + "; ";
						b_ma_dv = b_ma_dv + "," + dr.Rows[i]["ma"].ToString();
					}
					b_dv = ten_huyen.Text;
					b_ma_dv = b_ma_dv + ",";// '20/10/2015: them gia tri lan sau de lam dk like
				}
				else
				{
					ten_huyen.Text = b_dv;
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Lỗi: Mã dịch vụ");
			}
		}
	}
}
