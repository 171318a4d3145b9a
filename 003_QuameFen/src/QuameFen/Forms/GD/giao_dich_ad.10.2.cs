using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
namespace QuameFen.Forms.GD
{
	public partial class giao_dich_ad : Cthuvien.fnhap
	{
		private void tinh_cuoc_cod(int b_tien_cod)
		{
			//cai dat nsd
			se.se_nsd a = se.Fse_KTRA();
			// Both temporary totals are reset first so a zero or negative amount never keeps the
			// fees of the previously selected row.
			b_tem_cuoc_cod = 0;
			b_tem_cuoc_cod_dtac = 0; 

			if (b_tien_cod > 0)
			{
				DataTable _dt = new DataTable();
				DataTable _dt1 = new DataTable();
				string b_tinh = ((object)gr_lke.ActiveRow.Cells["tinh"].Text).ToString();
				string b_huyen = ((object)gr_lke.ActiveRow.Cells["huyen"].Text).ToString();
				string b_ma_kh = ((object)gr_lke.ActiveRow.Cells["ma_kh"].Text).ToString();
				string b_so_hieu = ((object)gr_lke.ActiveRow.Cells["so_hieu"].Text).ToString();
				string b_loai_bp = ((object)gr_lke.ActiveRow.Cells["loai_bp"].Text).ToString();

				string b_ng_admin = "0";
				string b_ma_bcuoc = "";
				// An empty combo box leaves the rate table code as an empty string instead of
				// stopping the calculation.
				try
				{
					b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
				}
				catch
				{
				}

				// These branches always use the TUPHAT partner rate table, overriding the one
				// chosen in ma_bcuoc. The later check for 630 wins over both, so keep ASEAN last.
				if (a.ma_dvi == "650" || a.ma_dvi == "710" || a.ma_dvi == "720" || a.ma_dvi == "730" || a.ma_dvi == "740" || a.ma_dvi == "680" || a.ma_dvi == "681" || a.ma_dvi == "682" || a.ma_dvi == "683" || a.ma_dvi == "684" || a.ma_dvi == "685" || a.ma_dvi == "686" || a.ma_dvi == "687" || a.ma_dvi == "688" || a.ma_dvi == "689" || a.ma_dvi == "690" || a.ma_dvi == "691" || a.ma_dvi == "170" || a.ma_dvi == "171" || a.ma_dvi == "172" || a.ma_dvi == "760" || a.ma_dvi == "144" || a.ma_dvi == "141" || a.ma_dvi == "140" || a.ma_dvi == "180" || a.ma_dvi == "181" || a.ma_dvi == "182" || a.ma_dvi == "183" || a.ma_dvi == "184" || a.ma_dvi == "110" || a.ma_dvi == "120" || a.ma_dvi == "150" || a.ma_dvi == "190" || a.ma_dvi == "641" || a.ma_dvi == "280" || a.ma_dvi == "300" || a.ma_dvi == "260" || a.ma_dvi == "310" || a.ma_dvi == "320" || a.ma_dvi == "330" || a.ma_dvi == "350" || a.ma_dvi == "642" || a.ma_dvi == "380" || a.ma_dvi == "390" || a.ma_dvi == "400" || a.ma_dvi == "290" || a.ma_dvi == "420" || a.ma_dvi == "430" || a.ma_dvi == "440" || a.ma_dvi == "460" || a.ma_dvi == "500" || a.ma_dvi == "220" || a.ma_dvi == "340" || a.ma_dvi == "660" || a.ma_dvi == "631" || a.ma_dvi == "550" || a.ma_dvi == "510" || a.ma_dvi == "580" || a.ma_dvi == "240" || a.ma_dvi == "590" || a.ma_dvi == "570" || a.ma_dvi == "100" || a.ma_dvi == "820" || a.ma_dvi == "480" || a.ma_dvi=="150") b_ma_bcuoc = "TUPHAT";
				if (a.ma_dvi == "260" || a.ma_dvi == "261" || a.ma_dvi == "262") b_ma_bcuoc = "TUPHAT"; //ap dung bang cuoc tu phat
				if (a.ma_dvi == "630") b_ma_bcuoc = "ASEAN";

				try
				{
					object[] mang = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ng_admin };
					object[] mang1 = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ng_admin, chuyen.CNG_SO(ngay_nh.Text) };
					object[] mang2 = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ng_admin, b_loai_bp };
					// Branch 520 uses the dated lookup, passing the entry date; the branches
					// listed below pass the shipment type. All others use the plain lookup with
					// five values.
					if (a.ma_dvi == "520")
					{
						_dt = dbsql.Fdt_LKE(mang1, "CPN_MA_COD_LS_CT");
					}
					else
					{
						if (a.ma_dvi == "181" || a.ma_dvi == "180" || a.ma_dvi == "182" || a.ma_dvi == "183" || a.ma_dvi == "184" || a.ma_dvi == "185" || a.ma_dvi == "300")
						{
							_dt = dbsql.Fdt_LKE(mang2, "CPN_MA_COD_SP_CT");
						}
						else
						{
							_dt = dbsql.Fdt_LKE(mang, "CPN_MA_COD_CT");
						}
					}

					// The partner lookup uses the same procedure as the plain customer lookup,
					// with the rate table code in place of the customer code.
					object[] mang_dtac = { b_ma_bcuoc, b_tien_cod, b_tinh, b_huyen, b_ng_admin };
					_dt1 = dbsql.Fdt_LKE(mang_dtac, "CPN_MA_COD_CT");


					gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
					gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
					gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;

					// If the customer lookup returns no row, this throws, and the rest of the
					// calculation, including the notes, is skipped by the outer catch.
					gr_lke.ActiveRow.Cells["cuoc_cod"].Value = _dt.Rows[0]["thu_ho"].ToString();
					gr_lke.ActiveRow.Cells["cuoc_ct"].Value = _dt.Rows[0]["chuyen_tien"].ToString();

					// The partner table may come back empty for an unknown rate table code; the
					// partner fee cells then show "0" instead of aborting the whole calculation.
					try
					{
						gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = _dt1.Rows[0]["thu_ho"].ToString();
						gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = _dt1.Rows[0]["chuyen_tien"].ToString();
					}
					catch
					{
						gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
						gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
					}

					double b_tam_cuoc = 0;
					double b_tam_cuoc_dtac = 0;

					int b_ah = 0;
					int b_bh = 0;

					// Must run before the totals below, because they read b_tem_cuoc_dv and
					// b_tem_cuoc_dv_dtac, which this call is expected to fill.
					cuoc_bs_temp();

					try
					{
						// A missing row or a non-integer fee leaves b_ah at 0, so the total falls
						// back to the service charge alone.
						b_ah = int.Parse(_dt.Rows[0]["thu_ho"].ToString()) + int.Parse(_dt.Rows[0]["chuyen_tien"].ToString());
					}
					catch
					{
					}

					try
					{
						// Same fallback for the partner: b_bh stays 0 when the partner table gives
						// no usable row.
						b_bh = int.Parse(_dt1.Rows[0]["thu_ho"].ToString()) + int.Parse(_dt1.Rows[0]["chuyen_tien"].ToString());
					}
					catch
					{
					}

					// Total for the customer is the extra service charge left by cuoc_bs_temp plus
					// collection and transfer; the partner total is built the same way. Example:
					// 5000 + 12000 + 3000 gives 20000.
					b_tam_cuoc = b_tem_cuoc_dv + b_ah; ;
					b_tam_cuoc_dtac = b_tem_cuoc_dv_dtac + b_bh;

					gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tam_cuoc;
					gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_tam_cuoc_dtac;

					string s1 = "";
					// These branches write the amount as formatted digits. All others write it in
					// thousands, e.g. 250000 becomes "Thu 250K; ".
					if (a.ma_dvi == "200" || a.ma_dvi == "740"|| a.ma_dvi == "741" || a.ma_dvi == "730" || a.ma_dvi == "170" || a.ma_dvi == "171" || a.ma_dvi == "172" || a.ma_dvi == "680" || a.ma_dvi == "681" || a.ma_dvi == "682" || a.ma_dvi == "683" || a.ma_dvi == "684" || a.ma_dvi == "685" || a.ma_dvi == "686" || a.ma_dvi == "687" || a.ma_dvi == "688" || a.ma_dvi == "689" || a.ma_dvi == "690" || a.ma_dvi == "691" || a.ma_dvi == "760" || a.ma_dvi == "144" || a.ma_dvi == "110" || a.ma_dvi == "120" || a.ma_dvi == "150" || a.ma_dvi == "190" || a.ma_dvi == "280" || a.ma_dvi == "300" || a.ma_dvi == "260" || a.ma_dvi == "310" || a.ma_dvi == "320" || a.ma_dvi == "330" || a.ma_dvi == "350" || a.ma_dvi == "642" || a.ma_dvi == "380" || a.ma_dvi == "390" || a.ma_dvi == "400" || a.ma_dvi == "290" || a.ma_dvi == "420" || a.ma_dvi == "430" || a.ma_dvi == "440" || a.ma_dvi == "460" || a.ma_dvi == "500" || a.ma_dvi == "220" || a.ma_dvi == "340" || a.ma_dvi == "660" || a.ma_dvi == "550" || a.ma_dvi == "510" || a.ma_dvi == "580" || a.ma_dvi == "240" || a.ma_dvi == "590" || a.ma_dvi == "570" || a.ma_dvi == "100" || a.ma_dvi == "820")
					{
						s1 = " Thu " + chuyen.CH_CSO((gr_lke.ActiveRow.Cells["tien_hd"].Value).ToString(), -1) + "; ";
						// The check stops the same prefix from being added again when the fee is
						// recalculated for the same amount.
						if (!((object)gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString().Contains(s1))
						{
							if (a.ma_dvi == "150" || a.ma_dvi == "550")
							{

							}
							else
							{
								gr_lke.ActiveRow.Cells["ghi_chu"].Value = s1 + " " + ((object)gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString();
							}

						}
					}
					else
					{
						// Integer division drops the remainder, so 250500 is also shown as 250K.
						s1 = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000).ToString() + "K; ";
						if (!((object)gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString().Contains(s1))
						{
							if (a.ma_dvi == "150")
							{

							}
							else
							{

								gr_lke.ActiveRow.Cells["ghi_chu"].Value = s1 + " " + ((object)gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString();

							}
						}
					}
					if (a.ma_dvi == "150")
					{
					}
					else
					{
						// The notes cell is cut to its first 99 characters for every branch except
						// 150; any exception here lands in the outer catch, after the fee cells
						// above have already been written.
						gr_lke.ActiveRow.Cells["ghi_chu"].Value = ((object)gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString().Substring(0, 99);

					}
				}
				catch (Exception)
				{
				}


			}
			else
			{
				gr_lke.ActiveRow.Cells["so_cod"].Value = "";
				gr_lke.ActiveRow.Cells["tien_hd"].Value = 0;
				gr_lke.ActiveRow.Cells["so_hd"].Value = "";
				gr_lke.ActiveRow.Cells["cuoc_cod"].Value = 0;
				gr_lke.ActiveRow.Cells["cuoc_ct"].Value =0;
				gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value =0;
				gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = 0;
			}
		}

		/// <summary>
		/// Recalculates fees from the row's own cod cell and keeps the totals in b_tem_cuoc_cod and
		/// b_tem_cuoc_cod_dtac. The default partner table applies only when the row has no
		/// bang_cuoc of its own.
		/// </summary>
		private void tinh_cuoc_cod_tem()
		{
			//cai dat nsd
			se.se_nsd a = se.Fse_KTRA();
			int b_tien_cod = 0;
			try{
				// Text that is not a number leaves the amount at 0, so nothing is calculated.
				b_tien_cod =  int.Parse(gr_lke.ActiveRow.Cells["cod"].Text);
			}
			catch{}
			if (b_tien_cod > 0)
			{
				DataTable _dt = new DataTable();
				DataTable _dt1 = new DataTable();
				string b_tinh = ((object)gr_lke.ActiveRow.Cells["tinh"].Text).ToString();
				string b_huyen = ((object)gr_lke.ActiveRow.Cells["huyen"].Text).ToString();
				string b_ma_kh = ((object)gr_lke.ActiveRow.Cells["ma_kh"].Text).ToString();
				string b_so_hieu = ((object)gr_lke.ActiveRow.Cells["so_hieu"].Text).ToString();
				string b_ng_admin = "0";
				string b_ma_bcuoc = "";
				try
				{
					b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
				}
				catch
				{
				}
				if (gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
				{
					if (a.ma_dvi == "650" || a.ma_dvi == "260" || a.ma_dvi == "261" || a.ma_dvi == "262" || a.ma_dvi == "710" || a.ma_dvi == "720" || a.ma_dvi == "730" || a.ma_dvi == "740" || a.ma_dvi == "170" || a.ma_dvi == "171" || a.ma_dvi == "172" || a.ma_dvi == "680" || a.ma_dvi == "681" || a.ma_dvi == "682" || a.ma_dvi == "683" || a.ma_dvi == "684" || a.ma_dvi == "685" || a.ma_dvi == "686" || a.ma_dvi == "687" || a.ma_dvi == "688" || a.ma_dvi == "689" || a.ma_dvi == "690" || a.ma_dvi == "691" || a.ma_dvi == "760" || a.ma_dvi == "144" || a.ma_dvi == "141" || a.ma_dvi == "140" || a.ma_dvi == "180" || a.ma_dvi == "181" || a.ma_dvi == "182" || a.ma_dvi == "183" || a.ma_dvi == "184" || a.ma_dvi == "110" || a.ma_dvi == "120" || a.ma_dvi == "150" || a.ma_dvi == "190" || a.ma_dvi == "641" || a.ma_dvi == "280" || a.ma_dvi == "300" || a.ma_dvi == "260" || a.ma_dvi == "310" || a.ma_dvi == "320" || a.ma_dvi == "330" || a.ma_dvi == "350" || a.ma_dvi == "350" || a.ma_dvi == "642" || a.ma_dvi == "380" || a.ma_dvi == "390" || a.ma_dvi == "400" || a.ma_dvi == "290" || a.ma_dvi == "420" || a.ma_dvi == "430" || a.ma_dvi == "440" || a.ma_dvi == "460" || a.ma_dvi == "500" || a.ma_dvi == "220" || a.ma_dvi == "340" || a.ma_dvi == "660" || a.ma_dvi == "631" || a.ma_dvi == "550" || a.ma_dvi == "510" || a.ma_dvi == "580" || a.ma_dvi == "240" || a.ma_dvi == "590" || a.ma_dvi == "570" || a.ma_dvi == "100" || a.ma_dvi == "820" || a.ma_dvi == "531" || a.ma_dvi=="480" ||a.ma_dvi=="150") b_ma_bcuoc = "TUPHAT";
					// Branches 530 to 535 get VIPTP here, a case the other two methods do not
					// have.
					if (a.ma_dvi == "530" || a.ma_dvi == "533" || a.ma_dvi == "534" || a.ma_dvi == "535") b_ma_bcuoc = "VIPTP";
					if (a.ma_dvi == "630") b_ma_bcuoc = "ASEAN";
				}
				try
				{
					object[] mang = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ng_admin };
					_dt = dbsql.Fdt_LKE(mang, "CPN_MA_COD_CT");

					object[] mang_dtac = { b_ma_bcuoc, b_tien_cod, b_tinh, b_huyen, b_ng_admin };
					_dt1 = dbsql.Fdt_LKE(mang_dtac, "CPN_MA_COD_CT");

					gr_lke.ActiveRow.Cells["cuoc_cod"].Value = _dt.Rows[0]["thu_ho"].ToString();
					gr_lke.ActiveRow.Cells["cuoc_ct"].Value = _dt.Rows[0]["chuyen_tien"].ToString();
					gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = _dt1.Rows[0]["thu_ho"].ToString();
					gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = _dt1.Rows[0]["chuyen_tien"].ToString();

					// If parsing fails, the total keeps its earlier value, which this method does
					// not reset.
					try{
						b_tem_cuoc_cod = int.Parse(_dt.Rows[0]["thu_ho"].ToString())+int.Parse(_dt.Rows[0]["chuyen_tien"].ToString());
					}catch{}
					try{
						b_tem_cuoc_cod_dtac = int.Parse(_dt1.Rows[0]["thu_ho"].ToString())+int.Parse(_dt1.Rows[0]["chuyen_tien"].ToString());
					}catch{}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Variant for imported rows: all values come as parameters instead of row cells, and
		/// b_ma_dtac is overridden for the listed branches. Notes and totals are not touched.
		/// </summary>
		private void tinh_cuoc_cod_exel(int b_tien_cod, string b_tinh, string b_huyen, string b_ma_kh, string b_so_hieu, string b_ma_dtac)
		{
			//cai dat nsd
			se.se_nsd a = se.Fse_KTRA();
			if (b_tien_cod > 0)
			{
				DataTable _dt = new DataTable();
				DataTable _dt1 = new DataTable();
				string b_ng_admin = "0";
				if (a.ma_dvi == "650" || a.ma_dvi == "260" || a.ma_dvi == "261" || a.ma_dvi == "262" || a.ma_dvi == "710" || a.ma_dvi == "720" || a.ma_dvi == "730" || a.ma_dvi == "740" || a.ma_dvi == "170" || a.ma_dvi == "171" || a.ma_dvi == "172" || a.ma_dvi == "680" || a.ma_dvi == "681" || a.ma_dvi == "682" || a.ma_dvi == "683" || a.ma_dvi == "684" || a.ma_dvi == "685" || a.ma_dvi == "686" || a.ma_dvi == "687" || a.ma_dvi == "688" || a.ma_dvi == "689" || a.ma_dvi == "690" || a.ma_dvi == "691" || a.ma_dvi == "760" || a.ma_dvi == "144" || a.ma_dvi == "141" || a.ma_dvi == "140" || a.ma_dvi == "180" || a.ma_dvi == "181" || a.ma_dvi == "182" || a.ma_dvi == "183" || a.ma_dvi == "184" || a.ma_dvi == "110" || a.ma_dvi == "120" || a.ma_dvi == "150" || a.ma_dvi == "190" || a.ma_dvi == "641" || a.ma_dvi == "280" || a.ma_dvi == "300" || a.ma_dvi == "260" || a.ma_dvi == "310" || a.ma_dvi == "320" || a.ma_dvi == "330" || a.ma_dvi == "350" || a.ma_dvi == "642" || a.ma_dvi == "380" || a.ma_dvi == "390" || a.ma_dvi == "400" || a.ma_dvi == "290" || a.ma_dvi == "420" || a.ma_dvi == "430" || a.ma_dvi == "440" || a.ma_dvi == "460" || a.ma_dvi == "500" || a.ma_dvi == "220" || a.ma_dvi == "340" || a.ma_dvi == "660" || a.ma_dvi == "631" || a.ma_dvi == "550" || a.ma_dvi == "510" || a.ma_dvi == "580" || a.ma_dvi == "240" || a.ma_dvi == "590" || a.ma_dvi == "570" || a.ma_dvi == "100" || a.ma_dvi == "820" || a.ma_dvi == "480" ||a.ma_dvi=="150") b_ma_dtac = "TUPHAT";
				if (a.ma_dvi == "630") b_ma_dtac = "ASEAN";

				try
				{
					object[] mang = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ng_admin };
					_dt = dbsql.Fdt_LKE(mang, "CPN_MA_COD_CT");

					object[] mang_dtac = { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_ng_admin };
					_dt1 = dbsql.Fdt_LKE(mang_dtac, "CPN_MA_COD_CT");

					gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
					gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
					gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;

					gr_lke.ActiveRow.Cells["cuoc_cod"].Value = _dt.Rows[0]["thu_ho"].ToString();
					gr_lke.ActiveRow.Cells["cuoc_ct"].Value = _dt.Rows[0]["chuyen_tien"].ToString();
					gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = _dt1.Rows[0]["thu_ho"].ToString();
					gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = _dt1.Rows[0]["chuyen_tien"].ToString();

				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Builds a one-row table and replaces any stored row with the same so_hieu in se.ket_qua,
		/// so each shipment number appears once.
		/// </summary>
		private void luu_cod(string b_so_hieu, string b_so_cod, int b_tien_cod, string b_so_hd, int b_cuoc_cod, int b_cuoc_ct,int b_cuoc_cod_dtac, int b_cuoc_ct_dtac)
		{
			DataTable _dt_cod_solbetra = new DataTable();
			_dt_cod_solbetra.Columns.Add("so_hieu", Type.GetType("System.String"));
			_dt_cod_solbetra.Columns.Add("so_cod", Type.GetType("System.String"));
			_dt_cod_solbetra.Columns.Add("tien_hd", Type.GetType("System.String"));
			_dt_cod_solbetra.Columns.Add("so_hd", Type.GetType("System.String"));
			_dt_cod_solbetra.Columns.Add("cuoc_cod", Type.GetType("System.String"));
			_dt_cod_solbetra.Columns.Add("cuoc_ct", Type.GetType("System.String"));
			_dt_cod_solbetra.Columns.Add("cuoc_cod_dtac", Type.GetType("System.String"));
			_dt_cod_solbetra.Columns.Add("cuoc_ct_dtac", Type.GetType("System.String"));
			_dt_cod_solbetra.Rows.Add();//add 1 dong
			_dt_cod_solbetra.Rows[0][0] = b_so_hieu;//nam la cot so 1,dong dau tien
			_dt_cod_solbetra.Rows[0][1] = b_so_cod;//nam la cot so 2,dong dau tien
			_dt_cod_solbetra.Rows[0][2] = b_tien_cod;
			_dt_cod_solbetra.Rows[0][3] = b_so_hd;
			_dt_cod_solbetra.Rows[0][4] = b_cuoc_cod;
			_dt_cod_solbetra.Rows[0][5] = b_cuoc_ct;
			_dt_cod_solbetra.Rows[0][6] = b_cuoc_cod_dtac;
			_dt_cod_solbetra.Rows[0][7] = b_cuoc_ct_dtac;
			// AcceptChanges marks the row as unchanged before it is merged into the shared table.
			_dt_cod_solbetra.AcceptChanges();

			try
			{
				bang.P_BO_HANG(ref se.ket_qua, "so_hieu", b_so_hieu);
				bang.P_THEM_HANG(ref se.ket_qua, _dt_cod_solbetra);
			}
			catch (Exception)
			{
				// If the merge throws, the shared result is replaced by this single row, and
				// earlier rows are lost.
				se.ket_qua = _dt_cod_solbetra.Copy();
			}
		}

		/// <summary>
		/// The customer code is appended to the active cell as a comma-separated list; an empty
		/// cell takes the code alone, so there is no leading comma.
		/// </summary>
		private void ret_cod_TextChanged(object sender, EventArgs e)
		{
			if (((object)gr_lke.ActiveCell.Value).ToString().Trim() == "")
			{
				gr_lke.ActiveCell.Value = ret_ma_kh.Text;
			}
			else
			{
				gr_lke.ActiveCell.Value = (gr_lke.ActiveCell.Value)?.ToString() + "," + ret_ma_kh.Text;
			}

		}

		private void btn_tt_Click(object sender, EventArgs e)
		{
			// Reuses an open cpn_tt form if Ff_MO finds one, otherwise creates it. Owner keeps it
			// tied to this screen.
			cpn_tt frm2 = (cpn_tt)Cthuvien.form2.Ff_MO("cpn_tt");
			if (frm2 == null)
			{
				frm2 = new cpn_tt();
			}
			frm2.Owner = this;
			frm2.Show();
			frm2.Activate();
		}

		private void bill_dtac_CheckedChanged(object sender, EventArgs e)
		{
			chon_cot(bill_dtac, gr_lke);
		}

		private void phong_CheckedChanged(object sender, EventArgs e)
		{
			chon_cot(phong, gr_lke);
		}

		private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
		{
			CHUYEN_HANG("0", "0");
		}

		private void chk_nt_CheckedChanged(object sender, EventArgs e)
		{
			// The exchange rate is hidden when chk_nt is checked, and shown again with b_tg when
			// it is cleared.
			if (chk_nt.Checked)
			{
				lbl_tg.Visible = false;
				ty_gia.Visible = false;
			}
			else
			{
				lbl_tg.Visible = true;
				ty_gia.Visible = true;
				ty_gia.Text = b_tg.ToString();
			}
		}

		private void dthu_CheckedChanged(object sender, EventArgs e)
		{
			chon_cot(dthu, gr_lke);
		}

		private void gr_lke_Click(object sender, EventArgs e)
		{
			// Any mouse click on the grid clears b_enter.
			b_enter = false;
		}

		private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
		{
			b_enter = false;
		}
	}
}
