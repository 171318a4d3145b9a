using System;
using System.Windows.Forms;

namespace QuameFen.Forms
{
    partial class xem_bao_cao_grid
    {
		private void cong_no_nvkd(string b_kieu)
		{
			try
			{
				System.Data.DataSet ds = new System.Data.DataSet();
				System.Data.DataTable dt = new System.Data.DataTable();
				Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
				object[] _params = new object[] {
						Cthuvien.chuyen.CNG_SO(ngay_d.Text),
						Cthuvien.chuyen.CNG_SO(ngay_c.Text),
						ma_cbo.Text
				};
				string _sql = "VTAI_BC_DT_CT_NVKD";
				dt = Cthuvien.dbsql.Fdt_LKE(_params, _sql);
				double _kluong = 0;
				double _cuoc_chinh = 0;
				double _cuoc_chinh_tt = 0;
				double _cuoc_hx = 0;
				double _phu_phi = 0;
				double _tong = 0;
				double _ppnl = 0;
				double _vat = 0;
				double _phi = 0;
				double _dthu = 0;
				double _ppnl_tn = 0;
				double _ppnl_qt = 0;
				double _tong1 = 0;
				double _tong2 = 0;
				double _tong_cuoc_qt = 0;
				double _p_phi_qt = 0;
				double _vat_qt = 0;
				double _dthu_qt = 0;
				double _tong_phi_qt = 0;
				double _tong_phi_qd = 0;
				double _cod = 0;
				double _phi_cod_1 = 0;
				double phi_cod = 0;
				double _tong_vat_phi = 0;
				double _dthu_chu = 0;
				double _tong_cc_bs = 0;
				double _tong_vat_xl = 0;
				double _tong_cc_ppnl = 0;
				double _tong_cc_pp = 0;
				_kluong = Cthuvien.bang.Fn_TIM_TONG(dt, "kluong");
				_cuoc_chinh = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc_chinh");
				_cuoc_chinh_tt = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc_chinh_tt");
				_cuoc_hx = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc_hx");
				_phu_phi = Cthuvien.bang.Fn_TIM_TONG(dt, "phu_phi");
				_tong = Cthuvien.bang.Fn_TIM_TONG(dt, "tong");
				_ppnl = Cthuvien.bang.Fn_TIM_TONG(dt, "ppnl");
				_vat = Cthuvien.bang.Fn_TIM_TONG(dt, "vat");
				_phi = System.Math.Round(Cthuvien.bang.Fn_TIM_TONG(dt, "phi"));
				_dthu = Cthuvien.bang.Fn_TIM_TONG(dt, "dthu");
				_ppnl_tn = Cthuvien.bang.Fn_TIM_TONG(dt, "ppnl_tn");
				_ppnl_qt = Cthuvien.bang.Fn_TIM_TONG(dt, "ppnl_qt");
				_tong1 = _cuoc_chinh + _ppnl + _phu_phi;
				_tong2 = _cuoc_chinh + _phu_phi;
				_tong_cuoc_qt = Cthuvien.bang.Fn_TIM_TONG(dt, "tong_cuoc_qt");
				_p_phi_qt = Cthuvien.bang.Fn_TIM_TONG(dt, "p_phi_qt");
				_vat_qt = Cthuvien.bang.Fn_TIM_TONG(dt, "vat_qt");
				_dthu_qt = Cthuvien.bang.Fn_TIM_TONG(dt, "dthu_qt");
				_tong_phi_qt = Cthuvien.bang.Fn_TIM_TONG(dt, "tong_phi_qt");
				_tong_phi_qd = Cthuvien.bang.Fn_TIM_TONG(dt, "tong_phi_qd");
				_cod = Cthuvien.bang.Fn_TIM_TONG(dt, "cod");
				_phi_cod_1 = System.Math.Round((_tong_phi_qd) * 0.1, 0);
				phi_cod = _tong_phi_qd + _phi_cod_1;
				_tong_cc_bs = Cthuvien.bang.Fn_TIM_TONG(dt, "cc_bs");
				_dthu_chu = System.Math.Round((_dthu / 11), 0, MidpointRounding.AwayFromZero);
				_tong_vat_phi = _dthu;
				_tong_vat_xl = _dthu - _dthu_chu;
				_tong_cc_ppnl = Cthuvien.bang.Fn_TIM_TONG(dt, "cc_ppnl");
				string _txt = "";
				int _iSTT = 0;
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					if (dt.Rows[i]["so_hieu"].ToString() == "")
					{
						dt.Rows[i]["stt"] = dt.Rows[i]["stt"];
					}
					else
					{
						dt.Rows[i]["stt"] = _iSTT + 1;
						_iSTT = _iSTT + 1;
					}
					_txt = dt.Rows[i]["ngay_ht"].ToString();
					dt.Rows[i]["ngay_ht"] = _txt.Substring(6, 2) + "/" + _txt.Substring(4, 2) + "/" + _txt.Substring(0, 4);
				}
				System.Data.DataTable tF = dt.Copy();
				tF.TableName = "BK";
				ds.Tables.Add(tF);

				object[] _params1 = new object[] { ma_cbo.Text };
				System.Data.DataTable tmkh = new System.Data.DataTable();
				System.Data.DataTable tf2 = new System.Data.DataTable();
				try
				{
					tmkh = Cthuvien.dbsql.Fdt_LKE(_params1, "VTAI_MA_NSD_XEM");
					tf2.TableName = "CH";
					tf2.Columns.Add("ngay_d", typeof(string));
					tf2.Columns.Add("ngay_c", typeof(string));
					tf2.Columns.Add("ma_kh", typeof(string));
					tf2.Columns.Add("ten_kh", typeof(string));
					tf2.Columns.Add("dchi", typeof(string));
					tf2.Columns.Add("ngay_bc", typeof(string));
					tf2.Columns.Add("ten_cty", typeof(string));
					tf2.Columns.Add("dchi_cty", typeof(string));
					tf2.Columns.Add("ngaybc", typeof(string));
					tf2.Columns.Add("ten_tat", typeof(string));
					tf2.Columns.Add("kluong", typeof(string));
					tf2.Columns.Add("cuoc_chinh", typeof(string));
					tf2.Columns.Add("phu_phi", typeof(string));
					tf2.Columns.Add("tong", typeof(string));
					tf2.Columns.Add("ppnl", typeof(string));
					tf2.Columns.Add("vat", typeof(string));
					tf2.Columns.Add("dthu", typeof(string));
					tf2.Columns.Add("mst", typeof(string));
					tf2.Columns.Add("tong_phi", typeof(string));
					tf2.Columns.Add("so_dt", typeof(string));
					tf2.Columns.Add("tong_cc_pp", typeof(string));
					tf2.Columns.Add("ppnl_tn", typeof(string));
					tf2.Columns.Add("ppnl_qt", typeof(string));
					tf2.Columns.Add("cuoc_chinh_tt", typeof(string));
					tf2.Columns.Add("cuoc_hx", typeof(string));
					tf2.Columns.Add("dthu_chu", typeof(string));
					tf2.Columns.Add("tong_cuoc_qt", typeof(string));
					tf2.Columns.Add("p_phi_qt", typeof(string));
					tf2.Columns.Add("vat_qt", typeof(string));
					tf2.Columns.Add("dthu_qt", typeof(string));
					tf2.Columns.Add("tong_phi_qt", typeof(string));
					tf2.Columns.Add("tong_phi_qd", typeof(string));
					tf2.Columns.Add("tong_vat_xl", typeof(string));
					tf2.Columns.Add("tong_dt_xl", typeof(string));
					tf2.Columns.Add("tong_cc_bs", typeof(string));
					tf2.Columns.Add("dt_lam_tron", typeof(string));
					tf2.Columns.Add("phi_lam_tron", typeof(string));
					tf2.Columns.Add("vat_lam_tron", typeof(string));
					tf2.Columns.Add("dt_lam_tron_chu", typeof(string));
					tf2.Columns.Add("tong_cc_ppnl", typeof(string));
					tf2.Columns.Add("lien_he", typeof(string));
					tf2.Columns.Add("cod", typeof(string));
					tf2.Columns.Add("phi", typeof(string));
					tf2.Columns.Add("dchi_lh", typeof(string));
					tf2.Columns.Add("tong_dt_cod", typeof(string));
					tf2.Columns.Add("tong_dt_cod_chu", typeof(string));
				}
				catch { }
				tf2.Rows.Add();
				#region du lieu tong
				//tổng từng cột
				try
				{
					tf2.Rows[0][10] = Cthuvien.chuyen.SO_CSO(_kluong, 1);
					tf2.Rows[0][11] = Cthuvien.chuyen.SO_CSO(_cuoc_chinh, 1);
					tf2.Rows[0][12] = Cthuvien.chuyen.SO_CSO(_phu_phi, 1);
					tf2.Rows[0][13] = Cthuvien.chuyen.SO_CSO(_tong, 1);
					tf2.Rows[0][14] = Cthuvien.chuyen.SO_CSO(_ppnl, 1);
					tf2.Rows[0][15] = Cthuvien.chuyen.SO_CSO(_vat, 1);
					tf2.Rows[0][16] = Cthuvien.chuyen.SO_CSO(_dthu, 1);
				}
				catch { }
				//Tổng các loại
				try
				{
					tf2.Rows[0][17] = tmkh.Rows[0]["ten"].ToString();
					tf2.Rows[0][18] = Cthuvien.chuyen.SO_CSO(_tong1, 1);
					tf2.Rows[0][19] = tmkh.Rows[0]["ten"].ToString();
					tf2.Rows[0][20] = Cthuvien.chuyen.SO_CSO(_tong2, 1);
					tf2.Rows[0][21] = Cthuvien.chuyen.SO_CSO(_ppnl_tn, 1);
					tf2.Rows[0][22] = Cthuvien.chuyen.SO_CSO(_ppnl_qt, 1);
					tf2.Rows[0][23] = Cthuvien.chuyen.SO_CSO(_cuoc_chinh_tt, 1);
					tf2.Rows[0][24] = Cthuvien.chuyen.SO_CSO(_cuoc_hx, 1);
					if (nsd.ma_dvi == "750" || nsd.ma_dvi == "751")
					{
						if (ma_kh.Text == "VTC")
						{
							double cong1 = 0;
							double cong2 = 0;
							double cong3 = 0;
							double cong4 = 0;
							cong2 = (_dthu / 1.1);
							cong3 = (cong2 / 1.2);
							cong1 = cong3 * 0.05;
							cong4 = _dthu - (cong1);
							_dthu = cong4;
							tf2.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", _dthu.ToString(), "đồng");
						}
						else
						{
							_dthu = ((_dthu / 1.1) - _tong_cc_pp);
							_dthu = _dthu * 1.1;
							tf2.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", _dthu.ToString(), "đồng");
						}
					}
					else
					{
						tf2.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", _dthu.ToString(), "đồng");
					}
				}
				catch { }

				//Tổng các loại
				try
				{
					tf2.Rows[0][26] = Cthuvien.chuyen.SO_CSO(_tong_cuoc_qt, 2);
					tf2.Rows[0][27] = Cthuvien.chuyen.SO_CSO(_p_phi_qt, 2);
					tf2.Rows[0][28] = Cthuvien.chuyen.SO_CSO(_vat_qt, 2);
					tf2.Rows[0][29] = Cthuvien.chuyen.SO_CSO(_dthu_qt, 2);
					tf2.Rows[0][30] = Cthuvien.chuyen.SO_CSO(_tong_phi_qt, 2);
					tf2.Rows[0][31] = Cthuvien.chuyen.SO_CSO(_tong_phi_qd, 1);
					tf2.Rows[0][32] = Cthuvien.chuyen.SO_CSO(_phi_cod_1, 1);
					tf2.Rows[0][33] = Cthuvien.chuyen.SO_CSO(phi_cod, 1);
					tf2.Rows[0][34] = Cthuvien.chuyen.SO_CSO(_tong_cc_bs, 1);
					tf2.Rows[0][35] = Cthuvien.chuyen.SO_CSO(_tong_vat_phi, 1);
					tf2.Rows[0][36] = Cthuvien.chuyen.SO_CSO(_tong_vat_xl, 1);
					tf2.Rows[0][37] = Cthuvien.chuyen.SO_CSO(_dthu_chu, 1);
					tf2.Rows[0][38] = Cthuvien.chuyen.Fs_SO_CHU("VND", _tong_vat_phi.ToString(), "đồng");
					tf2.Rows[0][39] = Cthuvien.chuyen.SO_CSO(_tong_cc_ppnl, 1);
					tf2.Rows[0][40] = tmkh.Rows[0]["lien_he"].ToString();
					tf2.Rows[0][41] = _cod;
					tf2.Rows[0][42] = _phi;
				}
				catch { }
				try
				{
					tf2.Rows[0][43] = tmkh.Rows[0]["ten"].ToString();
					tf2.Rows[0][44] = Cthuvien.chuyen.SO_CSO(_dthu - _cod, 1);
					tf2.Rows[0][45] = Cthuvien.chuyen.Fs_SO_CHU("VND", (_dthu - _cod).ToString(), "đồng");
				}
				catch { }
				#endregion

				tf2.Rows[0][0] = ngay_d.Text;
				tf2.Rows[0][1] = ngay_c.Text;
				tf2.Rows[0][2] = tmkh.Rows[0]["ten"].ToString();
				try
				{
					tf2.Rows[0][3] = tmkh.Rows[0]["ten"].ToString();
					tf2.Rows[0][4] = tmkh.Rows[0]["ten"].ToString();
					tf2.Rows[0][5] = System.DateTime.Now.ToString("dd/MM/yyyy");
				}
				catch { }
				try
				{
					tf2.Rows[0][6] = nsd.ten_dvi;
					tf2.Rows[0][7] = nsd.dchi_dvi;
					tf2.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text;
					tf2.Rows[0][9] = tmkh.Rows[0]["ten"].ToString();
				}
				catch { }
				tf2.AcceptChanges();
				ds.Tables.Add(tf2);

				string _rpt = "doanh_thu_nvkd_ct_230";

				try
				{
					string _i = dr_mau.SelectedIndex.ToString();
					if (_i != "0")
					{
						_rpt = _rpt + "_" + _i;
					}
				}
				catch
				{
				}
				string _name = "";
				if (b_kieu == "E")
				{
					try
					{
						float _left = 0;
						float _top = 0;
						float _h = 0;
						float _w = 0;
						try
						{
							_left = float.Parse(nsd.ten_db);
							_top = float.Parse(nsd.ten_dbo);
							_h = float.Parse(nsd.ip);
						}
						catch { }
						try
						{
							string _logo = nsd.ten_sv;
							if (_rpt == "DT_KH_CT_231_1") _logo = "az.png";
							if (_rpt == "DT_KH_CT_101_1") _logo = "TDT.png";
							c_excelmau.InputExcel(ds, _rpt + ".xml", "output/", ref _name, _logo, _left, _top, _h, _w);
						}
						catch (Exception)
						{
						}
					}
					catch (Exception e1)
					{
						MessageBox.Show(e1.Message);
					}
				}
				else
				{
					BC_KT frm = new BC_KT(ds, _rpt + ".rpt", "");
					frm.Show();
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Lỗi: Không có số liệu");
			}

		}
		private void cong_no_dtac(string b_kieu)
		{
			System.Data.DataSet ds = new System.Data.DataSet();
			System.Data.DataTable tmaster = new System.Data.DataTable();
			System.Data.DataTable tdetail = new System.Data.DataTable();
			object[] _params = new object[] {
					Cthuvien.chuyen.CNG_SO(ngay_d.Text),
					Cthuvien.chuyen.CNG_SO(ngay_c.Text),
					ma_dtac.Text,
					dvu.Text,
			};
			string ngayht = "";
			try
			{
				tmaster = Cthuvien.dbsql.Fdt_LKE(_params, "CPN_BC_CONG_NO_CTIET_DTAC_1");
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
				return;
			}
			tdetail = tmaster.Copy();
			for (int i = 0; i < tmaster.Rows.Count; i++)
			{
				tmaster.Rows[i]["stt"] = i + 1;
				ngayht = tmaster.Rows[i]["ngay_ht"].ToString();
				tmaster.Rows[i]["ngay_ht"] = ngayht.Substring(6, 2) + "/" + ngayht.Substring(4, 2) + "/" + ngayht.Substring(0, 4);
			}
			tdetail.TableName = "BK";
			ds.Tables.Add(tdetail);

			if (ma_dtac.Text == "") { MessageBox.Show("Nhập mã đối tác"); return; }
			try
			{

				object[] _params1 = new object[] { ma_dtac.Text };
				System.Data.DataTable tdtac = Cthuvien.dbsql.Fdt_LKE(_params1, "CPN_MA_KH_CTIET");
				System.Data.DataTable tit = new System.Data.DataTable();
				tit.Columns.Add("ngay_d", typeof(string));
				tit.Columns.Add("ngay_c", typeof(string));
				tit.Columns.Add("ma_kh", typeof(string));
				tit.Columns.Add("ten_kh", typeof(string));
				tit.Columns.Add("dchi", typeof(string));
				tit.Columns.Add("ngay_bc", typeof(string));
				tit.Columns.Add("ten_cty", typeof(string));
				Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
				if (nsd.ma_dvi == "750")
				{
					tit.Columns.Add("ghi_chu", typeof(string));
				}
				tit.Rows.Add();
				tit.Rows[0][0] = ngay_d.Text;
				tit.Rows[0][1] = ngay_c.Text;
				tit.Rows[0][2] = ma_dtac.Text;
				try
				{
					tit.Rows[0][3] = tdtac.Rows[0]["ten"].ToString();
					tit.Rows[0][4] = tdtac.Rows[0]["dchi"].ToString();
				}
				catch {}
				tit.Rows[0][5] = System.DateTime.Now.ToString("dd/MM/yyyy");
				tit.Rows[0][6] = nsd.ten_dvi;

				if (nsd.ma_dvi == "750")
				{
					if (((object)ma_dtac.Value).ToString() == "EMS")
					{
						tit.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
					}
					else
					{
						tit.Rows[0]["ghi_chu"] = "";
					}

				}
				tit.AcceptChanges();
				tit.TableName = "CH";
				ds.Tables.Add(tit);
				string _rpt = "cong_no_dtac";
				try
				{
					System.Data.DataTable tloai = Cthuvien.dbsql.Fdt_LKE((object)"CONG_NO_DTAC", "PBP_KIEU_BC");
					_rpt = tloai.Rows[0]["ten_bc"].ToString();
				}
				catch { }
				string _name = "";
				if (b_kieu == "E")
				{
					try
					{
						float _left = 0;
						float _top = 0;
						try
						{
							_left = float.Parse(nsd.ten_db);
							_top = float.Parse(nsd.ten_dbo);
						}
						catch { }
						c_excelmau.InputExcel(ds, _rpt + ".xml", "output/", ref _name, nsd.ten_sv, _left, _top, 0, 0);
					}
					catch (Exception e)
					{
						MessageBox.Show(e.Message);
					}
				}
				else
				{
					BC_KT frm = new BC_KT(ds, _rpt + ".rpt", "");
					frm.Show();
				}
			}
			catch { }

		}
		private void bd3_tinh(string b_kieu,int b_so_cot)
		{
			System.Data.DataSet ds = new System.Data.DataSet();
			System.Data.DataSet ds1 = new System.Data.DataSet();
			System.Data.DataTable tmaster = new System.Data.DataTable();
			System.Data.DataTable tF = new System.Data.DataTable();
			int _tui = 0;
			try
			{
				_tui = int.Parse(tui_so.Text);
			}
			catch { }
			string _tinh = transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh_den.Text);
			string _gio = "";
			if (gio.Visible == true) _gio = ((object)gio.Value).ToString();
			else _gio = "-1";
			Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
			if (nsd.ma_dvi == "370")
			{
				if (nsd.nsd == "HCM" & _tinh != "700000")
				{
					MessageBox.Show("Loi:khong vuot quyen:loi");
					return;
				}


			}
			int _tungay = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
			int _denngay = _tungay;
			if (ngay_c.Visible == true)
			{
				_denngay = Cthuvien.chuyen.CNG_SO(ngay_c.Text);
			}
			object[] _params = new object[] {
					_tinh,
					_tungay,
					_denngay,
					_tui,
					_gio,
					((object)dich_vu.Value).ToString(),
					((object)loai_bp.Value).ToString()
			};
			try
			{
				ds1 = Cthuvien.dbsql.Fds_LKE(_params, "CPN_BK_TINH");
				tmaster = ds1.Tables[0];
				if (tmaster.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
			}
			catch (Exception e)
			{
				MessageBox.Show("Lỗi: " + e.Message);
				return;
			}
			System.Data.DataTable tL_trong = new System.Data.DataTable();

			if (b_so_cot == 2)
			{
				tL_trong.Columns.Add("stt", typeof(string));
				tL_trong.Columns.Add("so_hieu", typeof(string));
				tL_trong.Columns.Add("ma_kh", typeof(string));
				tL_trong.Columns.Add("kluong", typeof(string));
				tL_trong.Columns.Add("ghi_chu", typeof(string));
				tL_trong.Columns.Add("stt_1", typeof(string));
				tL_trong.Columns.Add("so_hieu_1", typeof(string));
				tL_trong.Columns.Add("ma_kh_1", typeof(string));
				tL_trong.Columns.Add("kluong_1", typeof(string));
				tL_trong.Columns.Add("ghi_chu_1", typeof(string));
				double _so_Le = tmaster.Rows.Count / 2d;
				int _so_nguyen = (int)System.Math.Floor(_so_Le);
				for (int i = 0; i < _so_nguyen; i++)
				{
					System.Data.DataRow r = tL_trong.NewRow();
					r[0] = (i + 1);
					r[1] = tmaster.Rows[i][0].ToString();
					r[2] = tmaster.Rows[i][1].ToString();
					r[3] = tmaster.Rows[i][2].ToString();
					r[4] = tmaster.Rows[i][3].ToString();
					r[5] = (i + _so_nguyen + 1);
					r[6] = tmaster.Rows[i + _so_nguyen][0].ToString();
					r[7] = tmaster.Rows[i + _so_nguyen][1].ToString();
					r[8] = tmaster.Rows[i + _so_nguyen][2].ToString();
					r[9] = tmaster.Rows[i + _so_nguyen][3].ToString();
					tL_trong.Rows.Add(r);
					tL_trong.AcceptChanges();
				}
				if (_so_nguyen < System.Math.Ceiling(_so_Le))
				{
					System.Data.DataRow r = tL_trong.NewRow();
					r[5] = tmaster.Rows.Count;
					r[6] = tmaster.Rows[tmaster.Rows.Count - 1][0].ToString();
					r[7] = tmaster.Rows[tmaster.Rows.Count - 1][1].ToString();
					r[8] = tmaster.Rows[tmaster.Rows.Count - 1][2].ToString();
					r[9] = tmaster.Rows[tmaster.Rows.Count - 1][3].ToString();
					tL_trong.Rows.Add(r);
					tL_trong.AcceptChanges();
				}
				tF = tL_trong.Copy();
			}
			else
			{
				tF = tmaster.Copy();
			}
			tF.TableName = "BK";
			ds.Tables.Add(tF);
			System.Data.DataTable ttinh = Cthuvien.dbsql.Fdt_LKE((object)_tinh, "CPN_MA_TINH_TEN");
			System.Data.DataTable tf2 = new System.Data.DataTable();
			tf2.TableName = "CH";
			tf2.Columns.Add("tinh", typeof(string));
			tf2.Columns.Add("tong", typeof(string));
			tf2.Columns.Add("ngay_ht", typeof(string));
			tf2.Columns.Add("ten_dvi", typeof(string));
			tf2.Columns.Add("ten_bc", typeof(string));
			tf2.Columns.Add("tong_kl", typeof(string));
			tf2.Rows.Add();
			try
			{
				tf2.Rows[0][0] = ttinh.Rows[0][0].ToString();
			}
			catch
			{
				tf2.Rows[0][0] = "";
			}
			tf2.Rows[0][1] = tmaster.Rows.Count;
			tf2.Rows[0][2] = ngay_d.Text;
			tf2.Rows[0][3] = nsd.ten_dvi;
			tf2.Rows[0][4] = "BẢN KÊ ĐI TỈNH";
			tf2.Rows[0][5] = Cthuvien.bang.Fn_TIM_TONG(tmaster,"kluong");
			ds.Tables.Add(tf2);
			string _rpt = "bd3";
			try
			{
				System.Data.DataTable tloai = Cthuvien.dbsql.Fdt_LKE((object)"BD3_TINH", "PBP_KIEU_BC");
				_rpt = tloai.Rows[0]["ten_bc"].ToString();
			}
			catch { }
			string _name = "";
			if (b_kieu == "E")
			{
				try
				{
					float _left = 0;
					float _top = 0;
					try
					{
						_left = float.Parse(nsd.ten_db);
						_top = float.Parse(nsd.ten_dbo);
					}
					catch { }
					c_excelmau.InputExcel(ds, _rpt + ".xml", "output/", ref _name, nsd.ten_sv, _left, _top, 0, 0);
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message);
				}
			}
            else
            {
                BC_KT frm = new BC_KT(ds, _rpt + ".rpt", "");
                frm.Show();
            }
		}
		/// <summary>
		/// In bảng kê tinh - hàng không
		/// </summary>
		private void bd3_tinh_hk(string b_kieu_in)
		{
			System.Data.DataSet ds = new System.Data.DataSet();
			System.Data.DataSet ds1 = new System.Data.DataSet();
			System.Data.DataTable tmaster = new System.Data.DataTable();
			System.Data.DataTable tF = new System.Data.DataTable();
			int _tui = 0;
			try
			{
				_tui = int.Parse(tui_so.Text);
			}
			catch { }
			string _tinh = transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh.Text);
			if (_tinh == "HCM") _tinh = "700000";
			if (_tinh == "DNG") _tinh = "550000";
			string _gio = "0";
			if (gio.Visible == true) _gio = ((object)gio.Value).ToString();
			else _gio = "-1";
			Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
			if (nsd.ma_dvi == "370")
			{
				if (nsd.nsd == "HCM" & _tinh != "700000")
				{
					MessageBox.Show("loi:khong vuot quyen:loi");
					return;
				}
			}
			object[] _params = new object[] {
					_tinh,
					Cthuvien.chuyen.CNG_SO(ngay_d.Text),
					_tui,
					_gio,
					((object)dich_vu.Value).ToString(),
					((object)loai_bp.Value).ToString()
			};
			try
			{
				ds1 = Cthuvien.dbsql.Fds_LKE(_params, "CPN_TINH_CTHU_NGAY_TUI_1");
				tmaster = ds1.Tables[0];
				if (tmaster.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
			}
			catch (Exception e)
			{
				MessageBox.Show("Lỗi: " + e.Message);
				return;
			}

			tF = tmaster.Copy();
			tF.TableName = "BK";
			ds.Tables.Add(tF);
			System.Data.DataTable ttinh = Cthuvien.dbsql.Fdt_LKE((object)_tinh, "CPN_MA_TINH_TEN");
			System.Data.DataTable tf2 = new System.Data.DataTable();
			tf2.TableName = "CH";
			tf2.Columns.Add("tinh", typeof(string));
			tf2.Columns.Add("tong", typeof(string));
			tf2.Columns.Add("ngay_ht", typeof(string));
			tf2.Columns.Add("ten_dvi", typeof(string));
			tf2.Columns.Add("ten_bc", typeof(string));
			tf2.Columns.Add("gio", typeof(string));
			tf2.Columns.Add("so_kien", typeof(string));
			tf2.Columns.Add("tong_txt", typeof(string));
			tf2.Rows.Add();
			string _sokien = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(tmaster, "so_kien"), 0);
			string _kluong = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(tmaster, "kluong"), 0);
			string _kluong_qd = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(tmaster, "kluong_qd"), 0);
			tf2.Rows[0][0] = ttinh.Rows[0][0].ToString();
			tf2.Rows[0][1] = _kluong;
			tf2.Rows[0][2] = ngay_d.Text;
			tf2.Rows[0][3] = nsd.ten_dvi;
			tf2.Rows[0][4] = "BẢNG KÊ HÀNG KHÔNG";
			tf2.Rows[0][5] = gio.Text;
			tf2.Rows[0][6] = _sokien;
			tf2.Rows[0][7] = "Tổng " + _sokien + " kiện, khối lượng " + _kluong + " kg, quy đổi " + _kluong_qd + " kg";
			ds.Tables.Add(tf2);
			string _rpt = "bd3";
			try
			{
				System.Data.DataTable tloai = Cthuvien.dbsql.Fdt_LKE((object)"BD3_TINH", "PBP_KIEU_BC");
				_rpt = tloai.Rows[0]["ten_bc"].ToString();
			}
			catch { }
			string _name = "";
			if (b_kieu_in == "E")
			{
				try
				{
					float _left = 0;
					float _top = 0;
					try
					{
						_left = float.Parse(nsd.ten_db);
						_top = float.Parse(nsd.ten_dbo);
					}
					catch { }
					c_excelmau.InputExcel(ds, _rpt + ".xml", "output/", ref _name, nsd.ten_sv, _left, _top, 0, 0);
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message);
				}
			}
            else
            {
                BC_KT frm = new BC_KT(ds, _rpt + ".rpt", "");
                frm.Show();
            }
		}
    }
}
