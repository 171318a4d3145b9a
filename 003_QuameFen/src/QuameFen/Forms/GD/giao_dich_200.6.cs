/*
 * Validates order rows and works out each consignment's charges on a Windows Forms grid, gr_lke.
 * tong_cuoc1 and tong_cuoc_dong share one pipeline: read the charge cells, add a fuel surcharge at
 * percentage b_phu_phi, pick a VAT rate from ngay_nh, handle VND and other currencies differently,
 * and write surcharge, VAT, revenue and converted revenue back to the row. tong_cuoc1 works on the
 * active row and applies unit- and tariff-specific surcharge rules. tong_cuoc_dong works on a row
 * given by index and looks up COD charges in Cthuvien.se.ket_qua. ktra_th_bp checks a DataTable
 * row by row before saving, and fills some of its cells as it goes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : Cthuvien.fnhap
    {
        /// <summary>
        /// Recomputes the active row in place. The form fields b_vat and b_vat_dv are overwritten
        /// on every call. The field b_phu_phi is read only after P_HOI_PPNL has run.
        /// </summary>
        private void tong_cuoc1()
		{
			try
			{
                se.se_nsd b_nsd = se.Fse_KTRA();

                // chuyen_double turns a blank or unparsable cell into 0, so a missing charge
                // counts as zero rather than failing.
                double b_cuoc_chinh = this.chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
				double b_cuoc_hx = this.chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
				// Main charge minus cuoc_hx. It is used only as the surcharge base when huyen is
				// "1" in the final fallback branch.
				double b_cuoc2 = b_cuoc_chinh-b_cuoc_hx;
				double b_cuoc_phat = this.chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
				double b_cuoc_bs = this.chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                String b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                String b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                String b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;

				double b_cuoc3 = 0;
                // COD plus cuoc_ct charges. When ppnl_cod is not "C", this sum is taken out of the
                // surcharge base.
                double b_cuoc4 = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text)+chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                // Main plus supplementary charge. This is the pre-surcharge base used for VAT and
                // for the totals.
                double b_cuoci = b_cuoc_chinh+b_cuoc_bs;
				double b_cuoc_phati = b_cuoc_phat;
				double b_cuoco_phati = 0;
				double b_phu_phii = 0;
				double b_vati = 0;
				String b_c_nhan = P_HOI_BCUOC(b_ma_kh);
                // Must run before the first read of b_phu_phi below.
                P_HOI_PPNL();
                // The same two surcharge formulas serve three cases: ppnl_dv is "C", unit 210 with
                // one of the listed tariff codes, or unit 400 with tariff C1HT.
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        // Example: b_cuoci 100000 and rate 15 give 15000. If ppnl_cod is not "C"
                        // and b_cuoc4 is 20000, the result is 80000*15/100 = 12000. Halves round
                        // away from zero.
                        b_phu_phii = System.Math.Round((b_cuoci * b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_phu_phii = System.Math.Round(((b_cuoci - b_cuoc4) * b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                }
				else if (b_nsd.ma_dvi == "210" & (P_HOI_BCUOC(b_ma_kh) == "SSD0017" || P_HOI_BCUOC(b_ma_kh) == "SD2000" || P_HOI_BCUOC(b_ma_kh) == "SD2005"
					|| P_HOI_BCUOC(b_ma_kh) == "SD2010" || P_HOI_BCUOC(b_ma_kh) == "SD2015" || P_HOI_BCUOC(b_ma_kh) == "SD2020"|| P_HOI_BCUOC(b_ma_kh) == "SD2025" 
                    || P_HOI_BCUOC(b_ma_kh) == "SD0017" || P_HOI_BCUOC(b_ma_kh) == "SD0517" || P_HOI_BCUOC(b_ma_kh) == "SD1017" || P_HOI_BCUOC(b_ma_kh) == "SD1517"
                    || P_HOI_BCUOC(b_ma_kh) == "SD3019ACB"|| P_HOI_BCUOC(b_ma_kh) == "SATRAFOOD" || P_HOI_BCUOC(b_ma_kh) == "SD3019."))
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_phu_phii = System.Math.Round((b_cuoci * b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_phu_phii = System.Math.Round(((b_cuoci - b_cuoc4) * b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                }
                 else if (b_nsd.ma_dvi == "400" & P_HOI_BCUOC(b_ma_kh) == "C1HT")
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_phu_phii = System.Math.Round((b_cuoci * b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_phu_phii = System.Math.Round(((b_cuoci - b_cuoc4) * b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                }
                else
                {
					// Fallback case. The surcharge here is based on the main charge only, and
					// Math.Round with no mode rounds halves to even.
					if (Cthuvien.lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        b_phu_phii = System.Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                    }
                    else
                    {
                        // A huyen value of "1" takes cuoc_hx out of the base. Example: 50000 main
                        // and 10000 cuoc_hx at rate 10 give 4000 instead of 5000.
                        if (b_huyen == "1")
                        {
                            b_phu_phii = System.Math.Round((b_cuoc2 * b_phu_phi / 100));
                        }
                        else
                            b_phu_phii = System.Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                    }
                }
                // Converted entry dates below 20230700 get a 10 percent rate; all others get 8.
                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                {
                    b_vat = 10;
                    b_vat_dv = 10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }
              
                // Turns the percentage into a fraction. Example: 8 becomes 0.08.
                double b_vat2 = ((double)b_vat / 100);
                // For VND with b_vat_dv set, VAT is (base + surcharge) * rate to 3 decimals.
                // Example: (100000 + 12000) * 0.08 = 8960.
                if (ma_nt.Text == "VND")
				{
					if (b_vat > 0)
					{
						if (b_vat_dv == 0)
							b_vati = System.Math.Round((b_cuoc_chinh + b_phu_phii) * b_vat2, 3, MidpointRounding.AwayFromZero) + System.Math.Round(((b_cuoc_bs) / (10 + b_vat2)), 3, MidpointRounding.AwayFromZero);
						else
							b_vati = System.Math.Round(((b_cuoci + b_phu_phii)) * b_vat2, 3, MidpointRounding.AwayFromZero);
					}
					else
					{
						b_vati = System.Math.Round(((b_cuoci + b_phu_phii) / (10 + ((double)b_vat2 * 10 ))), 3, MidpointRounding.AwayFromZero);
					}
				}
				else
				{
					// For any currency other than VND, this replaces the surcharge from the
					// branches above. It becomes the whole b_cuoci at rate b_phu_phi, kept to 3
					// decimals, and VAT is kept to 4 decimals. Example: 50 at rate 10 gives 5, and
					// VAT is 55 * 0.08 = 4.4.
					b_phu_phii = System.Math.Round((b_cuoci * b_phu_phi / 100), 3, MidpointRounding.AwayFromZero);
					if (b_vat > 0)
					{
						b_vati = System.Math.Round((b_cuoci + b_phu_phii) * b_vat2, 4, MidpointRounding.AwayFromZero);
					}
					else
					{
						b_vati = System.Math.Round(((b_cuoci + b_phu_phii) / (10 + ((double)b_vat2 * 10))), 3, MidpointRounding.AwayFromZero);
					}
				}
                // Revenue is base plus surcharge, with VAT added when both rates are above zero.
                // Example: 100000 + 12000 + 8960 = 120960.
                double b_tong_cuoc = b_cuoci + b_phu_phii;
                if (b_vat > 0)
				{
					if (b_vat_dv > 0)
						b_tong_cuoc = b_tong_cuoc + b_vati;
					else
						b_tong_cuoc = b_cuoc_chinh +  System.Math.Round(b_cuoc_bs / (10 + ((double)b_vat2 * 10)) * 10, 0, MidpointRounding.AwayFromZero) + b_phu_phii + b_vati;
				}



				// With chk_vat unchecked, VAT is zeroed and revenue falls back to base plus
				// surcharge.
				if (chk_vat.Checked == false)
				{
					if (b_vat == 0)
					{
							b_cuoc_chinh = System.Math.Round(b_cuoc_chinh / (1 + b_vat2), 0, MidpointRounding.AwayFromZero);
							b_cuoc_bs = System.Math.Round(b_cuoc_bs / (1 + b_vat2), 0, MidpointRounding.AwayFromZero);

							b_cuoci = b_cuoc_chinh + b_cuoc_bs;
							b_phu_phii = System.Math.Round(b_phu_phii / (1 + b_vat2), 0, MidpointRounding.AwayFromZero);
						}
					b_vati = 0;
					b_tong_cuoc = b_cuoci  + b_phu_phii;
				}
				// tong_cuoc always holds the pre-VAT amount. dthu holds revenue including VAT.
				gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_cuoci  + b_phu_phii;
				gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuoc_phati;
				gr_lke.ActiveRow.Cells["p_phi"].Value = b_phu_phii;
				gr_lke.ActiveRow.Cells["vat"].Value = b_vati;
				gr_lke.ActiveRow.Cells["dthu"].Value = b_tong_cuoc;

				// Only USD is converted, by rate b_tg and rounded to whole units. Example: 59.4 *
				// 23000 = 1366200. Any other currency copies dthu unchanged.
				if(ma_nt.Text=="USD"){
					gr_lke.ActiveRow.Cells["dthu_qd"].Value =System.Math.Round(b_tong_cuoc * b_tg, 0, MidpointRounding.AwayFromZero);
				}else{
					gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_tong_cuoc;
				}
				
			}
			catch (System.Exception ex)
			{
				// On any exception only tong_cuoc is blanked. Cells already assigned above keep
				// their new values.
				gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
			}

		}
		/// <summary>
		/// Same pipeline as tong_cuoc1 for row b_dong. It does not call P_HOI_PPNL, so it uses
		/// whatever b_phu_phi already holds. It has no unit, tariff, ppnl_hx or huyen branches.
		/// </summary>
		private void tong_cuoc_dong(int b_dong)
		{
			try
			{


				double b_cuoc_chinh = this.chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
				double b_cuoc_phat = this.chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
				double b_cuoc_bs = this.chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
				String b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;


				double b_cuoc3 = 0;
				
                double b_cuoc4 = 0;
                
                try
				{
					// Finds the row in Cthuvien.se.ket_qua by serial number. Any failure in the
					// lookup or the read leaves b_cuoc4 at 0, so the reduced surcharge base then
					// equals the full base.
					int j = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
					b_cuoc4 = chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[j]["cuoc_cod"].ToString()) + chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[j]["cuoc_ct"].ToString());

                }
                catch (Exception ex)
                {

                }
                double b_cuoci = b_cuoc_chinh + b_cuoc_bs;
				double b_cuoc_phati = b_cuoc_phat;
				double b_cuoco_phati = 0;
				double b_phu_phii = 0;
				double b_vati = 0;

				if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
				{
					if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
					{
						b_phu_phii = System.Math.Round((b_cuoci * b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                    }
                    else
						b_phu_phii = System.Math.Round(((b_cuoci - b_cuoc4) * b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
				}
				
				else
				{
					// Without ppnl_dv, the surcharge is based on the main charge only, with halves
					// rounded to even.
					b_phu_phii = System.Math.Round(b_cuoc_chinh * b_phu_phi / 100);
				}
                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                {
                    b_vat = 10;
                    b_vat_dv = 10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }
                double b_vat2 = ((double)b_vat / 100);
				if (ma_nt.Text == "VND")
				{
					if (b_vat > 0)
					{
						if (b_vat_dv == 0)
							b_vati = System.Math.Round((b_cuoc_chinh + b_phu_phii) * b_vat2, 3, MidpointRounding.AwayFromZero) + System.Math.Round(((b_cuoc_bs) / (10 + b_vat2)), 3, MidpointRounding.AwayFromZero);
						else
							b_vati = System.Math.Round(((b_cuoci + b_phu_phii)) * b_vat2, 3, MidpointRounding.AwayFromZero);
					}
					else
					{
						b_vati = System.Math.Round(((b_cuoci + b_phu_phii) / (10 + ((double)b_vat2 * 10))), 3, MidpointRounding.AwayFromZero);
					}
				}
				else
				{
					b_phu_phii = System.Math.Round((b_cuoci * b_phu_phi / 100), 3, MidpointRounding.AwayFromZero);
					if (b_vat > 0)
					{
						b_vati = System.Math.Round((b_cuoci + b_phu_phii) * b_vat2, 4, MidpointRounding.AwayFromZero);
					}
					else
					{
						b_vati = System.Math.Round(((b_cuoci + b_phu_phii) / (10 + ((double)b_vat2 * 10))), 3, MidpointRounding.AwayFromZero);
					}
				}
				double b_tong_cuoc = b_cuoci + b_phu_phii;
				if (b_vat > 0)
				{
					if (b_vat_dv > 0)
						b_tong_cuoc = b_tong_cuoc + b_vati;
					else
						b_tong_cuoc = b_cuoc_chinh + System.Math.Round(b_cuoc_bs / (10 + ((double)b_vat2 * 10)) * 10, 0, MidpointRounding.AwayFromZero) + b_phu_phii + b_vati;
				}



				if (chk_vat.Checked == false)
				{
					if (b_vat == 0)
					{
						b_cuoc_chinh = System.Math.Round(b_cuoc_chinh / (1 + b_vat2), 0, MidpointRounding.AwayFromZero);
						b_cuoc_bs = System.Math.Round(b_cuoc_bs / (1 + b_vat2), 0, MidpointRounding.AwayFromZero);

						b_cuoci = b_cuoc_chinh + b_cuoc_bs;
						b_phu_phii = System.Math.Round(b_phu_phii / (1 + b_vat2), 0, MidpointRounding.AwayFromZero);
					}
					b_vati = 0;
					b_tong_cuoc = b_cuoci + b_phu_phii;
				}
				// The cells are written in the same order as in tong_cuoc1. The catch below blanks
				// only tong_cuoc.
				gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_cuoci + b_phu_phii;
				gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_cuoc_phati;
				gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_phu_phii;
				gr_lke.Rows[b_dong].Cells["vat"].Value = b_vati;
				gr_lke.Rows[b_dong].Cells["dthu"].Value = b_tong_cuoc;

				if (ma_nt.Text == "USD")
				{
					gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = System.Math.Round(b_tong_cuoc * b_tg, 0, MidpointRounding.AwayFromZero);
				}
				else
				{
					gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_tong_cuoc;
				}

			}
			catch (System.Exception ex)
			{
				gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
			}

		}
		/// <summary>
		/// Parses the text as a double, floors it, and re-parses the result as an int. For example,
		/// "7.9" gives 7 and "-2.5" gives -3. Unparsable text, or a value outside the int range,
		/// gives 0.
		/// </summary>
		private int chuyen_int(String b_bien)
		{
			int c_tra = 0;
			try
			{
				c_tra = int.Parse(Math.Floor(double.Parse(b_bien)) + "");
			}
			catch
			{
				c_tra = 0;
			}
			return c_tra;
		}
		/// <summary>
		/// Parses with the current culture settings and returns 0 on any parse failure, including
		/// empty text.
		/// </summary>
		private double chuyen_double(String b_bien)
		{
			double c_tra = 0;
			try
			{
				c_tra = double.Parse(b_bien);
			}
			catch
			{
				c_tra = 0;
			}
			return c_tra;
		}
		/// <summary>
		/// Returns 1 when every cell of b_dt passes. On the first failure it shows a message,
		/// usually activates the grid cell at the same row and column index, and returns 0. This
		/// relies on b_dt rows and columns lining up with gr_lke. It also writes into b_dt as it
		/// runs.
		/// </summary>
		private int ktra_th_bp(ref DataTable b_dt)
		{
			se.se_nsd b_nsd = se.Fse_KTRA();
			String b_ma_dvi = b_nsd.ma_dvi;
            int i4;
			// An empty customer list triggers kenh.CHUAN_BI_SO_LIEU_SESSION before any row is
			// checked.
			if (se.b_dt_ma_kh.Rows.Count == 0)
			{
				kenh.CHUAN_BI_SO_LIEU_SESSION();
			}
            string s;

			// Columns are checked in the table's own order. Each check sees the raw value, before
			// the blank-to-"0" fill at label ok.
			for (int i = 0; i < b_dt.Rows.Count; i++)
			{
				
				for (int j = 0; j < b_dt.Columns.Count; j++)
				{
					s = b_dt.Columns[j].ColumnName;
					string b_tri = b_dt.Rows[i][j].ToString();
					switch (s)
					{
						// The cell text is compared untrimmed against each trimmed "ma" value. The
						// match is exact and case-sensitive.
						case "ma_kh":
							String b_test = "K";
							for (i4 = 0; i4 < se.b_dt_ma_kh.Rows.Count;i4++ )
							{
								if(b_tri==se.b_dt_ma_kh.Rows[i4]["ma"].ToString().Trim())
								{
									b_test="C";
									break;
								}
							}
							if(b_test=="K"){
								MessageBox.Show("Mã khách hàng không hợp lệ");
								gr_lke.Rows[i].Cells[j].Activate();
								return 0;
							}
							goto ok;
						// A rate table of "0" is accepted only when setting khai_thac is "C".
						case "bang_cuoc":
							if (b_tri == "0")
							{
								if (lenh.FQL_KTRA("khai_thac") != "C")
								{
									MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
									gr_lke.Rows[i].Cells[j].Activate();
									return 0;
								}
							}
							goto ok;
						// Zero weight is rejected except for units 631, 160 and 720.
						case "kluong":
							double s_kluong = chuyen.OBJ_N(b_tri);
							if (s_kluong == 0)
							{
								if (b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "160" || b_nsd.ma_dvi == "720")
								{
								}
								else
								{
									MessageBox.Show("Khối lượng không hợp lệ");
									gr_lke.Rows[i].Cells[j].Activate();
									return 0;
								}
							}
							goto ok;
						// An empty or "0" destination is rejected. The message includes the row's
						// stt.
						case "tinh":
							string b_tri2 = chuyen.OBJ_S(b_tri);
							if (b_tri2 == "" || b_tri2 == "0")
							{
								MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value);
								gr_lke.Rows[i].Cells[j].Activate();
								return 0;
							}
							goto ok;
						case "quan_huyen":

							string b_tri3 = chuyen.OBJ_S(b_tri);
							goto ok;
						// Only "0" and "1" are accepted, the same values tong_cuoc1 tests.
						case "huyen":
							string b_tri4 = chuyen.OBJ_S(b_tri);
							if (b_tri4 != "0" && b_tri4 != "1")
							{
								MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value);
								gr_lke.Rows[i].Cells[j].Activate();
								return 0;
							}
							goto ok;
						// stt must parse as a whole number. For example, "3.0" fails.
						case "stt":
							string b_tri6 = chuyen.OBJ_S(b_tri);
							try
							{
								int b_so = int.Parse(b_tri6);
							}
							catch
							{
								MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i].Cells["stt"].Value);
								gr_lke.Rows[i].Cells[j].Activate();
								return 0;
							}
							goto ok;
						// Overwrites the unit columns with the signed-in user's unit and with
						// tinh_gui.Text, whatever the row held.
						case "ma_dvi":
							b_dt.Rows[i][j] = b_ma_dvi;
							goto ok;
                        case "ma_dvi_htai":
                            b_dt.Rows[i][j] = tinh_gui.Text;
                            goto ok;
                        // An empty or "0" total is allowed for unit 250 with the listed customers,
                        // or when b_kieu_cty is 740 or 200. It is rejected everywhere else.
                        case "tong_cuoc":
							string b_kh = gr_lke.Rows[i].Cells["ma_kh"].Text;
                            if (b_nsd.ma_dvi == "250" && (b_kh == "TTHY" || b_kh == "TTCM" || b_kh == "TTHCM" || b_kh == "TTBG" || b_kh == "TTBN"))
                            {
                            }

                            else
                                if (b_tri == "" || b_tri == "0" )
							{
								if (b_kieu_cty == "740" || b_kieu_cty == "200")
								{

								}
								else
								{
									MessageBox.Show("Lỗi: Chưa nhập cước " + i + " " + gr_lke.Rows[i].Cells["tinh"].Text);
									gr_lke.Rows[i].Cells[j].Activate();
									gr_lke.PerformAction(UltraGridAction.ExitEditMode);
									return 0;
								}
							}
							goto ok;
						// Payment type "T" requires a receiving staff code that exists,
						// upper-cased, in Cthuvien.se.b_dt_cbo "ma". Type "P" needs nothing.
						case "ng_nhan":
							string b_pt_tt = b_dt.Rows[i]["pt_tt"].ToString();
							if (b_pt_tt == "T")
							{
								if (b_tri == "")
								{
									MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
									gr_lke.Rows[i].Cells[j].Activate();
									return 0;
								}
								else
								{
									int b_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", b_tri.ToUpper());
									if (b_dong < 0)
									{
										MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
										return 0;
									}
								}
							}
							else if (b_pt_tt == "P")
							{}
                            else if (b_pt_tt.ToUpper() == "C")
                            {
                                // For type "C" in either case, only unit 640 checks a staff code,
                                // and only when it is neither blank nor "0".
                                if ((b_tri.Trim() != "" & b_tri.Trim() != "0") & b_nsd.ma_dvi == "640")
                                {
                                    int b_t = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", b_tri.ToUpper());
                                    if (b_t < 0)
                                    {
                                        MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                                        gr_lke.Rows[i].Cells[j].Activate();
                                        gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                                        return 0;
                                    }
                                }

                            }
 							goto ok;
						case "ng_phat":
							if (b_nsd.ma_dvi == "200")
							{

							}
							goto ok;
						// A province code exactly 3 characters long is rejected.
						case "ma_tinh":
							string b_ma_tinh = b_dt.Rows[i]["ma_tinh"].ToString();
							if (b_ma_tinh.Length == 3)
							{
								MessageBox.Show("Mã tỉnh không hợp lệ");
								return 0;
							}
							goto ok;

						default:
							goto ok;


					}
				// Every case jumps here. A column value that is empty, including DBNull, is stored
				// as "0" before the next column is checked.
				ok:
					if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null)
					{
						b_dt.Rows[i][j] = "0";
					}

					double b_tc1 = chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
					b_tc1 = System.Math.Round(b_tc1, 4);
					if (System.Math.Abs(b_tc1 - chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"])) > 2)
					{

					}
					double b_tc2 = b_tc1 + chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
					if (b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "591")
					{
					}
					else
					{

					}

					if (System.Math.Abs(System.Math.Round(chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]), 0) - System.Math.Round(chuyen.OBJ_N(b_dt.Rows[i]["dthu"]), 0)) > 2 && ma_nt.Text == "VND")
					{
					}
					
				}
			}
			return 1;
		}
	}
}
