/*
 * Works out cash-on-delivery fees for the active row of the gr_lke grid by calling stored
 * procedures through Cthuvien.dbsql.Fdt_LKE, once for the customer and once for a partner rate
 * code, and copies the thu_ho and chuyen_tien results into the row's cells. tinh_cuoc_cod also
 * adds those fees to b_tem_cuoc_dv and b_tem_cuoc_dv_dtac, which it reads after calling
 * cuoc_bs_temp, and writes the sums to cuoc_bs and cuoc_phat_bs. tinh_cuoc_cod_tem instead keeps
 * its totals in the form fields b_tem_cuoc_cod and b_tem_cuoc_cod_dtac. luu_cod replaces a bill's
 * entry in the shared Cthuvien.se.ket_qua table. The remaining members are UI handlers: pressing
 * Enter in so_hieu runs BILL_CT, which either focuses an existing grid row or looks the bill up
 * and hands it to KTRA_BILL_SDBS. Most branches depend on the logged-in user's unit code from
 * Cthuvien.se.Fse_KTRA.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Management;
using ClosedXML.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Cthuvien;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_raldavex : Cthuvien.fnhap
	{
		/// <summary>
		/// Fills the COD fee cells of the active gr_lke row for the amount b_tien_cod; a zero or
		/// negative amount clears them instead. Both b_tem_cuoc_cod fields are set to zero at the
		/// start of every call, whatever the amount.
		/// </summary>
		private void tinh_cuoc_cod(int b_tien_cod)
		{
			Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
			this.b_tem_cuoc_cod = 0.0;
			this.b_tem_cuoc_cod_dtac = 0.0;
			if (b_tien_cod > 0)
			{
				DataTable dt_cod = new DataTable();
				DataTable dt_cod_dtac = new DataTable();
				string b_tinh = this.gr_lke.ActiveRow.Cells["tinh"].Text;
				string b_huyen = this.gr_lke.ActiveRow.Cells["huyen"].Text;
				string b_ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
				// For unit 190 the customer code goes through P_HOI_MA_kh, and the province name
				// shown in the grid is replaced by its ma_tinh, found by matching the "ten" column
				// of the shared b_dt_tinh table.
				if (nsd.ma_dvi == "190")
				{
					b_ma_kh = this.P_HOI_MA_kh(b_ma_kh);
					b_tinh = Cthuvien.se.b_dt_tinh.Rows[Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ten", b_tinh)]["ma_tinh"].ToString();
				}
				string b_so_hieu = this.gr_lke.ActiveRow.Cells["so_hieu"].Text;
				string b_loai_bp = this.gr_lke.ActiveRow.Cells["loai_bp"].Text;
				string b_kieu = "0";
				string ma_cv = "";
				// If ma_bcuoc has no selected value, ma_cv stays empty unless one of the overrides
				// below sets it.
				try
				{
					ma_cv = this.ma_bcuoc.SelectedValue.ToString();
				}
				catch
				{
				}
				// These fixed codes take precedence over the combo selection; unit 630 is checked
				// last, so it wins when both conditions hold.
				if (this.b_kieu_cty == "740" || this.b_kieu_cty == "200")
				{
					ma_cv = "TUPHAT";
				}
				if (nsd.ma_dvi == "630")
				{
					ma_cv = "ASEAN";
				}
				try
				{
					// Three parameter sets for the customer rate query: lenh2 adds the entry date
					// converted by CNG_SO, and lenh3 adds loai_bp. The unit code below decides
					// which set is sent and to which procedure.
					object[] lenh = new object[]
					{
						b_ma_kh,
						b_tien_cod,
						b_tinh,
						b_huyen,
						b_kieu
					};
					object[] lenh2 = new object[]
					{
						b_ma_kh,
						b_tien_cod,
						b_tinh,
						b_huyen,
						b_kieu,
						Cthuvien.chuyen.CNG_SO(this.ngay_nh.Text)
					};
					object[] lenh3 = new object[]
					{
						b_ma_kh,
						b_tien_cod,
						b_tinh,
						b_huyen,
						b_kieu,
						b_loai_bp
					};
					if (nsd.ma_dvi == "520")
					{
						dt_cod = Cthuvien.dbsql.Fdt_LKE(lenh2, "CPN_MA_COD_LS_CT");
					}
					else if (nsd.ma_dvi == "181" || nsd.ma_dvi == "180" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185" || nsd.ma_dvi == "300")
					{
						dt_cod = Cthuvien.dbsql.Fdt_LKE(lenh3, "CPN_MA_COD_SP_CT");
					}
					else
					{
						dt_cod = Cthuvien.dbsql.Fdt_LKE(lenh, "CPN_MA_COD_CT");
					}
					// The partner query always uses CPN_MA_COD_CT, with ma_cv in place of the
					// customer code.
					object[] lenh4 = new object[]
					{
						ma_cv,
						b_tien_cod,
						b_tinh,
						b_huyen,
						b_kieu
					};
					dt_cod_dtac = Cthuvien.dbsql.Fdt_LKE(lenh4, "CPN_MA_COD_CT");
					// so_cod and so_hd both receive the bill number, and tien_hd receives the COD
					// amount. If dt_cod has no rows, Rows[0] throws, the outer catch skips every
					// later step, and the cells written before that point keep their new values.
					this.gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
					this.gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
					this.gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
					this.gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt_cod.Rows[0]["thu_ho"].ToString();
					this.gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt_cod.Rows[0]["chuyen_tien"].ToString();
					// A missing partner rate is not treated as an error: both partner cells fall
					// back to "0".
					try
					{
						this.gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt_cod_dtac.Rows[0]["thu_ho"].ToString();
						this.gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt_cod_dtac.Rows[0]["chuyen_tien"].ToString();
					}
					catch
					{
						this.gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
						this.gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
					}
					double b_cuoc_bs = 0.0;
					double b_cuoc_phat_bs = 0.0;
					int b_cuoc_cod_kh = 0;
					int b_cuoc_cod_dt = 0;
					// cuoc_bs_temp runs first, before b_tem_cuoc_dv and b_tem_cuoc_dv_dtac are
					// read below.
					this.cuoc_bs_temp();
					// A parse failure leaves the sum at 0. For example, thu_ho 15000 and
					// chuyen_tien 5000 give b_cuoc_cod_kh 20000, and with b_tem_cuoc_dv at 30000,
					// cuoc_bs becomes 50000.
					try
					{
						b_cuoc_cod_kh = int.Parse(dt_cod.Rows[0]["thu_ho"].ToString()) + int.Parse(dt_cod.Rows[0]["chuyen_tien"].ToString());
					}
					catch
					{
					}
					try
					{
						b_cuoc_cod_dt = int.Parse(dt_cod_dtac.Rows[0]["thu_ho"].ToString()) + int.Parse(dt_cod_dtac.Rows[0]["chuyen_tien"].ToString());
					}
					catch
					{
					}
					b_cuoc_bs = this.b_tem_cuoc_dv + (double)b_cuoc_cod_kh;
					b_cuoc_phat_bs = this.b_tem_cuoc_dv_dtac + (double)b_cuoc_cod_dt;
					this.gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_bs;
					this.gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_phat_bs;
					// For b_kieu_cty 740 or 200, a note " Thu <amount formatted by CH_CSO>; " is
					// put in front of ghi_chu unless it is already there, so repeated calls do not
					// add it twice. Units 150 and 550 never get this note.
					string b_ghi_chu_thu = "";
					if (this.b_kieu_cty == "740" || this.b_kieu_cty == "200")
					{
						string b_tien_hd = this.gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString();
						b_ghi_chu_thu = " Thu " + Cthuvien.chuyen.CH_CSO(b_tien_hd, -1) + "; ";
						if (!this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_ghi_chu_thu))
						{
							if (!(nsd.ma_dvi == "150") && !(nsd.ma_dvi == "550"))
							{
								this.gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ghi_chu_thu + " " + this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
							}
						}
					}
					else
					{
						if (!this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_ghi_chu_thu))
						{
							if (!(nsd.ma_dvi == "150"))
							{
								this.gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ghi_chu_thu + " " + this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
							}
						}
					}
					if (!(nsd.ma_dvi == "150"))
					{
						this.gr_lke.ActiveRow.Cells["ghi_chu"].Value = this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Substring(0, 99);
					}
				}
				catch (Exception)
				{
				}
			}
			else
			{
				// With no COD amount, the COD cells are reset so that a fee computed earlier does
				// not stay on the row. cuoc_bs, cuoc_phat_bs and ghi_chu are left as they are.
				this.gr_lke.ActiveRow.Cells["so_cod"].Value = "";
				this.gr_lke.ActiveRow.Cells["tien_hd"].Value = 0;
				this.gr_lke.ActiveRow.Cells["so_hd"].Value = "";
				this.gr_lke.ActiveRow.Cells["cuoc_cod"].Value = 0;
				this.gr_lke.ActiveRow.Cells["cuoc_ct"].Value = 0;
				this.gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = 0;
				this.gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = 0;
			}
		}

		/// <summary>
		/// Recomputes the COD fees from the active row's cod cell and stores the totals in
		/// b_tem_cuoc_cod and b_tem_cuoc_cod_dtac. Unlike tinh_cuoc_cod, it does not reset those
		/// fields first, so they keep their earlier values when cod is zero, cannot be parsed, or a
		/// query fails. It also does not write so_cod, tien_hd or so_hd.
		/// </summary>
		private void tinh_cuoc_cod_tem()
		{
			Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
			int b_cod = 0;
			// If the cod text is not a number, b_cod stays 0 and nothing is computed.
			try
			{
				b_cod = int.Parse(this.gr_lke.ActiveRow.Cells["cod"].Text);
			}
			catch
			{
			}
			if (b_cod > 0)
			{
				DataTable dt_cod = new DataTable();
				DataTable dt_cod_dtac = new DataTable();
				string b_tinh = this.gr_lke.ActiveRow.Cells["tinh"].Text;
				if (nsd.ma_dvi == "190")
				{
					b_tinh = Cthuvien.se.b_dt_tinh.Rows[Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ten", b_tinh)]["ma_tinh"].ToString();
				}
				string b_huyen = this.gr_lke.ActiveRow.Cells["huyen"].Text;
				string b_ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
				if (nsd.ma_dvi == "190")
				{
					b_ma_kh = this.P_HOI_MA_kh(b_ma_kh);
				}
				string b_so_hieu = this.gr_lke.ActiveRow.Cells["so_hieu"].Text;
				string b_kieu = "0";
				string ma_cv = "";
				try
				{
					ma_cv = this.ma_bcuoc.SelectedValue.ToString();
				}
				catch
				{
				}
				// The fixed partner codes apply only when the row has no rate table of its own
				// (bang_cuoc is empty or "0"); otherwise the ma_bcuoc selection is used. Unit 630
				// is checked last.
				if (this.gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || this.gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
				{
					if (this.b_kieu_cty == "740" || this.b_kieu_cty == "200")
					{
						ma_cv = "TUPHAT";
					}
					if (nsd.ma_dvi == "530")
					{
						ma_cv = "VIPTP";
					}
					if (nsd.ma_dvi == "630")
					{
						ma_cv = "ASEAN";
					}
				}
				try
				{
					object[] lenh = new object[]
					{
						b_ma_kh,
						b_cod,
						b_tinh,
						b_huyen,
						b_kieu
					};
					// Here both the customer and the partner use CPN_MA_COD_CT for every unit,
					// with no unit-specific procedure.
					dt_cod = Cthuvien.dbsql.Fdt_LKE(lenh, "CPN_MA_COD_CT");
					object[] lenh2 = new object[]
					{
						ma_cv,
						b_cod,
						b_tinh,
						b_huyen,
						b_kieu
					};
					dt_cod_dtac = Cthuvien.dbsql.Fdt_LKE(lenh2, "CPN_MA_COD_CT");
					// If either query returns no rows, the exception reaches the outer catch
					// before the totals are set, so the totals keep their earlier values.
					this.gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt_cod.Rows[0]["thu_ho"].ToString();
					this.gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt_cod.Rows[0]["chuyen_tien"].ToString();
					this.gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt_cod_dtac.Rows[0]["thu_ho"].ToString();
					this.gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt_cod_dtac.Rows[0]["chuyen_tien"].ToString();
					// For example, thu_ho 15000 and chuyen_tien 5000 store 20000 in
					// b_tem_cuoc_cod.
					try
					{
						this.b_tem_cuoc_cod = int.Parse(dt_cod.Rows[0]["thu_ho"].ToString()) + int.Parse(dt_cod.Rows[0]["chuyen_tien"].ToString());
					}
					catch
					{
					}
					try
					{
						this.b_tem_cuoc_cod_dtac = int.Parse(dt_cod_dtac.Rows[0]["thu_ho"].ToString()) + int.Parse(dt_cod_dtac.Rows[0]["chuyen_tien"].ToString());
					}
					catch
					{
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Takes the province, district, customer, bill number and partner code as arguments
		/// instead of reading them from the row, but still writes its results into the active
		/// gr_lke row. It does nothing for a non-positive amount, and it never touches cuoc_bs or
		/// ghi_chu.
		/// </summary>
		private void tinh_cuoc_cod_exel(int b_tien_cod, string b_tinh, string b_huyen, string b_ma_kh, string b_so_hieu, string b_ma_dtac)
		{
			Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
			if (b_tien_cod > 0)
			{
				DataTable dt_cod = new DataTable();
				DataTable dt_cod_dtac = new DataTable();
				string b_kieu = "0";
				// For the listed units the partner code passed in is ignored and TUPHAT is used,
				// while unit 630 uses ASEAN. All other units keep b_ma_dtac as given.
				if (nsd.ma_dvi == "650" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "730" || nsd.ma_dvi == "740" || nsd.ma_dvi == "743" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172" || nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "691" || nsd.ma_dvi == "760" || nsd.ma_dvi == "144" || nsd.ma_dvi == "141" || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "150" || nsd.ma_dvi == "190" || nsd.ma_dvi == "641" || nsd.ma_dvi == "280" || nsd.ma_dvi == "300" || nsd.ma_dvi == "260" || nsd.ma_dvi == "310" || nsd.ma_dvi == "320" || nsd.ma_dvi == "620" || nsd.ma_dvi == "470" || nsd.ma_dvi == "330" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "642" || nsd.ma_dvi == "380" || nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "290" || nsd.ma_dvi == "420" || nsd.ma_dvi == "430" || nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" || nsd.ma_dvi == "631" || nsd.ma_dvi == "550" || nsd.ma_dvi == "510" || nsd.ma_dvi == "580" || nsd.ma_dvi == "240" || nsd.ma_dvi == "590" || nsd.ma_dvi == "591" || nsd.ma_dvi == "850" || nsd.ma_dvi == "900" || nsd.ma_dvi == "920" || nsd.ma_dvi == "910")
				{
					b_ma_dtac = "TUPHAT";
				}
				if (nsd.ma_dvi == "630")
				{
					b_ma_dtac = "ASEAN";
				}
				try
				{
					object[] lenh = new object[]
					{
						b_ma_kh,
						b_tien_cod,
						b_tinh,
						b_huyen,
						b_kieu
					};
					// Any failure, including an empty result, ends in the empty catch; cells
					// written before the failure keep their new values.
					dt_cod = Cthuvien.dbsql.Fdt_LKE(lenh, "CPN_MA_COD_CT");
					object[] lenh2 = new object[]
					{
						b_ma_dtac,
						b_tien_cod,
						b_tinh,
						b_huyen,
						b_kieu
					};
					dt_cod_dtac = Cthuvien.dbsql.Fdt_LKE(lenh2, "CPN_MA_COD_CT");
					this.gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
					this.gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
					this.gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
					this.gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt_cod.Rows[0]["thu_ho"].ToString();
					this.gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt_cod.Rows[0]["chuyen_tien"].ToString();
					this.gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt_cod_dtac.Rows[0]["thu_ho"].ToString();
					this.gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt_cod_dtac.Rows[0]["chuyen_tien"].ToString();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Builds a one-row table of eight string columns from the arguments and merges it into the
		/// shared Cthuvien.se.ket_qua, keyed by so_hieu.
		/// </summary>
		private void luu_cod(string b_so_hieu, string b_so_cod, int b_tien_cod, string b_so_hd, int b_cuoc_cod, int b_cuoc_ct, int b_cuoc_cod_dtac, int b_cuoc_ct_dtac)
		{
			DataTable dt_cod = new DataTable();
			dt_cod.Columns.Add("so_hieu", typeof(string));
			dt_cod.Columns.Add("so_cod", typeof(string));
			dt_cod.Columns.Add("tien_hd", typeof(string));
			dt_cod.Columns.Add("so_hd", typeof(string));
			dt_cod.Columns.Add("cuoc_cod", typeof(string));
			dt_cod.Columns.Add("cuoc_ct", typeof(string));
			dt_cod.Columns.Add("cuoc_cod_dtac", typeof(string));
			dt_cod.Columns.Add("cuoc_ct_dtac", typeof(string));
			// The integer arguments are stored in string columns; DataTable converts them to text
			// on assignment.
			dt_cod.Rows.Add(new object[0]);
			dt_cod.Rows[0][0] = b_so_hieu;
			dt_cod.Rows[0][1] = b_so_cod;
			dt_cod.Rows[0][2] = b_tien_cod;
			dt_cod.Rows[0][3] = b_so_hd;
			dt_cod.Rows[0][4] = b_cuoc_cod;
			dt_cod.Rows[0][5] = b_cuoc_ct;
			dt_cod.Rows[0][6] = b_cuoc_cod_dtac;
			dt_cod.Rows[0][7] = b_cuoc_ct_dtac;
			// AcceptChanges marks the row as Unchanged before it is added to ket_qua.
			dt_cod.AcceptChanges();
			try
			{
				// Removing the existing rows for this bill first keeps a single entry per so_hieu
				// when the same bill is saved again. If either call throws, ket_qua is replaced by
				// a copy that holds only this one row.
				Cthuvien.bang.P_BO_HANG(ref Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
				Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, dt_cod);
			}
			catch (Exception)
			{
				Cthuvien.se.ket_qua = dt_cod.Copy();
			}
		}

		/// <summary>
		/// Appends the ret_ma_kh text to the active grid cell as a comma-separated list; a blank
		/// cell takes the code alone. For example, adding "A1" and then "B2" gives "A1,B2".
		/// </summary>
		private void ret_cod_TextChanged(object sender, EventArgs e)
		{
			if (this.gr_lke.ActiveCell.Value.ToString().Trim() == "")
			{
				this.gr_lke.ActiveCell.Value = this.ret_ma_kh.Text;
				return;
			}
			UltraGridCell activeCell;
			(activeCell = this.gr_lke.ActiveCell).Value = activeCell.Value.ToString() + "," + this.ret_ma_kh.Text;
		}

		/// <summary>
		/// Reuses an open cpn_tt form if Ff_MO returns one, and otherwise creates a new one, then
		/// makes this form its owner.
		/// </summary>
		private void btn_tt_Click(object sender, EventArgs e)
		{
			cpn_tt frm = (cpn_tt)Cthuvien.form2.Ff_MO("cpn_tt");
			if (frm == null)
			{
				frm = new cpn_tt();
			}
			frm.Owner = this;
			frm.Show();
			frm.Activate();
		}

		private void bill_dtac_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.bill_dtac, this.gr_lke);
		}

		private void phong_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.phong, this.gr_lke);
		}

		private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
		{
			this.CHUYEN_HANG("0", "0");
		}

		/// <summary>
		/// Checking chk_nt hides the exchange-rate label and box. Unchecking shows them again and
		/// refills ty_gia from b_tg, which overwrites any value typed there.
		/// </summary>
		private void chk_nt_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chk_nt.Checked)
			{
				this.lbl_tg.Visible = false;
				this.ty_gia.Visible = false;
				return;
			}
			this.lbl_tg.Visible = true;
			this.ty_gia.Visible = true;
			this.ty_gia.Text = this.b_tg.ToString();
		}

		private void dthu_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.dthu, this.gr_lke);
		}

		/// <summary>
		/// Both grid click handlers clear b_enter.
		/// </summary>
		private void gr_lke_Click(object sender, EventArgs e)
		{
			this.b_enter = false;
		}

		private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
		{
			this.b_enter = false;
		}

		/// <summary>
		/// On Enter, the p_phi, tong_cuoc and vat columns are disabled. If no bill is being amended
		/// (b_so_id_sdbs is "0"), a new document is started and the data source is cleared. The
		/// bill is then loaded with BILL_CT and focus is moved. Any other key resets
		/// b_so_hieu_enter to "0".
		/// </summary>
		private void so_hieu_KeyDown(object sender, KeyEventArgs e)
		{
			Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
			if (e.KeyCode == Keys.Return)
			{
				this.gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
				this.gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
				this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
				if (this.b_so_id_sdbs == "0")
				{
					this.ctu_moi();
					this.ultraDataSource1.Rows.Clear();
				}
				this.BILL_CT();
				// The row is looked up again after BILL_CT has run. If it is not found or dthu
				// cannot be parsed, the catch tries once more to focus the row and shows the error
				// text if that also fails.
				int b_row = Cthuvien.grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", this.so_hieu.Text.ToUpper());
				try
				{
					double b_dthu = double.Parse(this.gr_lke.Rows[b_row].Cells["dthu"].Value.ToString());
					// For the listed units, focus always goes to the row's so_hieu cell in edit
					// mode. For other units, a positive dthu clears so_hieu for the next entry and
					// sets b_so_hieu_enter to "1".
					if (nsd.ma_dvi == "650" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "630" || nsd.ma_dvi == "730" || nsd.ma_dvi == "740" || nsd.ma_dvi == "743" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172" || nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "691" || nsd.ma_dvi == "760" || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "150" || nsd.ma_dvi == "190" || nsd.ma_dvi == "641" || nsd.ma_dvi == "280" || nsd.ma_dvi == "300" || nsd.ma_dvi == "260" || nsd.ma_dvi == "310" || nsd.ma_dvi == "320" || nsd.ma_dvi == "620" || nsd.ma_dvi == "470" || nsd.ma_dvi == "330" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "642" || nsd.ma_dvi == "380" || nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "290" || nsd.ma_dvi == "420" || nsd.ma_dvi == "430" || nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" || nsd.ma_dvi == "550" || nsd.ma_dvi == "510" || nsd.ma_dvi == "580" || nsd.ma_dvi == "240" || nsd.ma_dvi == "590" || nsd.ma_dvi == "591" || nsd.ma_dvi == "850" || nsd.ma_dvi == "900" || nsd.ma_dvi == "920" || nsd.ma_dvi == "910")
					{
						this.gr_lke.Rows[b_row].Cells["so_hieu"].Activate();
						this.gr_lke.PerformAction(UltraGridAction.EnterEditMode);
					}
					else if (b_dthu > 0.0)
					{
						this.so_hieu.Text = "";
						this.so_hieu.Focus();
						this.b_so_hieu_enter = "1";
					}
					else
					{
						this.gr_lke.Rows[b_row].Cells["so_hieu"].Activate();
						this.gr_lke.PerformAction(UltraGridAction.EnterEditMode);
					}
				}
				catch
				{
					try
					{
						this.gr_lke.Rows[b_row].Cells["so_hieu"].Activate();
						this.gr_lke.PerformAction(UltraGridAction.EnterEditMode);
					}
					catch (Exception ex)
					{
						MessageBox.Show("lỗi:" + ex.Message);
					}
				}
			}
			else
			{
				this.b_so_hieu_enter = "0";
			}
			// chk_ngay is shown only while a bill is being amended and FQL_HOI_Q("CPN","NBO","Q")
			// returns "C". This check runs on every key, not only on Enter.
			if (this.b_so_id_sdbs != "0")
			{
				if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
				{
					this.chk_ngay.Visible = true;
					return;
				}
				this.chk_ngay.Visible = false;
				return;
			}
			else
			{
				this.chk_ngay.Visible = false;
			}
		}

		/// <summary>
		/// If the bill is already in the grid, focuses its so_hieu cell and stops. Otherwise it
		/// queries CPN_SO_HIEU_CTU: when the bill is found, its so_id goes into b_so_id_sdbs,
		/// btnchon is shown and both ids are passed to KTRA_BILL_SDBS; when it is not found, a
		/// message is shown and focus returns to so_hieu.
		/// </summary>
		private void BILL_CT()
		{
			string so_hieu = this.so_hieu.Text;
			// The grid search uses the upper-cased text, while the database query receives the
			// text as typed.
			int b_row = Cthuvien.grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", so_hieu.ToUpper());
			if (b_row >= 0)
			{
				this.gr_lke.Rows[b_row].Cells["so_hieu"].Activate();
				this.gr_lke.PerformAction(UltraGridAction.EnterEditMode);
				return;
			}
			object[] lenh = new object[]
			{
				so_hieu
			};
			DataTable dt_ctu = Cthuvien.dbsql.Fdt_LKE(lenh, "CPN_SO_HIEU_CTU");
			if (dt_ctu.Rows.Count > 0)
			{
				string b_so_id = dt_ctu.Rows[0]["so_id"].ToString();
				string b_so_id_ctu = dt_ctu.Rows[0]["so_id_ctu"].ToString();
				this.b_so_id_sdbs = dt_ctu.Rows[0]["so_id"].ToString();
				this.btnchon.Visible = true;
				this.KTRA_BILL_SDBS(b_so_id_ctu, b_so_id);
				return;
			}
			MessageBox.Show("loi: Bill khong ton tai :loi");
			this.so_hieu.Focus();
		}

		/// <summary>
		/// Units 200 and 330 print through bill_a5_ttiep with "X"; every other unit uses bill_a5
		/// with "xem".
		/// </summary>
		private void btn_in_Click(object sender, EventArgs e)
		{
			Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
			if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330")
			{
				this.bill_a5_ttiep("X");
				return;
			}
			this.bill_a5("xem");
		}
	}
}
