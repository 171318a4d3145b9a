/*
 * Computes the charge breakdown of waybill rows in the form's grid gr_lke. It also validates a
 * DataTable of those rows before they are used. tong_cuoc1 works on the active row and
 * tong_cuoc_dong on a row chosen by index; both derive a surcharge from the percent field
 * b_phu_phi, a VAT amount at a rate picked from ngay_nh and a total, then write them back to the
 * row's cells. Both overwrite the shared fields b_vat and b_vat_dv, and both read b_tg, chk_vat
 * and ma_nt. chuyen_double and chuyen_int turn cell text into numbers, falling back to 0.
 * ktra_th_bp walks a table whose rows it expects to line up by index with the grid rows; it
 * returns 0 at the first bad cell after a message, or 1 when every row passes, including checks
 * that the stored amounts add up.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_selsavan : fnhap
	{
		/// <summary>
		/// Recomputes the active grid row's charges from its own cells and writes back surcharge,
		/// VAT, total, converted total and a re-derived main charge. Any exception blanks
		/// tong_cuoc, but cells written before the failure keep their new values.
		/// </summary>
		private void tong_cuoc1()
		{
			try
			{
				// cuoc_chinh is read through Value.ToString() and cuoc_hx through Text; both go
				// through chuyen_double, so unparsable text counts as 0.
				double b_chinh = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString());
				double b_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
				// b_cuoc1 (main charge minus cuoc_hx) is used only when huyen is "1" in the last
				// fallback branch below.
				double b_cuoc1 = b_chinh - b_hx;
				double b_cuoc2 = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
				double b_cuoc3 = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString());
				string b_sh = gr_lke.ActiveRow.Cells["so_hieu"].Text;
				string b_nd = gr_lke.ActiveRow.Cells["huyen"].Text;
				double b_tmp = 0;
				// COD plus cuoc_ct is taken off the surcharge base when ppnl_dv applies and
				// ppnl_cod is not "C"; e.g. b_tn 150000 and b_cod 50000 give a base of 100000.
				double b_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
				// b_tn is main plus extra charge (cuoc_bs); cuoc_phat is only parsed and written
				// back unchanged, so blank text comes back as 0.
				double b_tn = b_chinh + b_cuoc3;
				double b_cuoc_p = b_cuoc2;
				double b_fp1 = 0;
				double b_tv = 0;
				// The ppnl_dv flag or P_HOI_PPNL_DV() returning "C" charges b_phu_phi percent on
				// b_tn (or b_tn minus b_cod), rounded half away from zero; e.g. b_tn 100000 at 15
				// percent gives 15000.
				if (lenh.FQL_KTRA("ppnl_dv") == "C" || P_HOI_PPNL_DV() == "C")
				{
					if (lenh.FQL_KTRA("ppnl_cod") == "C")
						b_fp1 = Math.Round(b_tn * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
					else
						b_fp1 = Math.Round((b_tn - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
				}
				else
				{
					// Otherwise the base is the main charge alone. With ppnl_hx the result rounds
					// half away from zero, while the two branches below use Math.Round's default
					// half-to-even, so 12.5 becomes 12 there but 13 here.
					if (lenh.FQL_KTRA("ppnl_hx") == "C")
					{
						b_fp1 = Math.Round(b_chinh * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
					}
					else
					{
						// huyen "1" takes cuoc_hx off the base; ktra_th_bp accepts only "0" or "1"
						// in this column.
						if (b_nd == "1")
						{
							b_fp1 = Math.Round(b_cuoc1 * b_phu_phi / 100);
						}
						else
							b_fp1 = Math.Round(b_chinh * b_phu_phi / 100);
					}

				}
				// CNG_SO turns ngay_nh into a number; below 20230700 both rate fields become 10,
				// otherwise 8. Because both are set non-zero here, the b_vat > 0 and b_vat_dv > 0
				// paths below are the ones taken.
				if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
				{
					b_vat = 10;b_vat_dv = 10;
				}
				else
				{
					b_vat = 8;b_vat_dv = 8;
				}
				// b_tv is the rate divided by 100 and multiplies the taxable amount below.
				b_tv = b_vat / 100;
                // For VND the VAT is (b_tn + b_fp1) times b_tv, kept to 3 decimals; e.g. with b_tn
                // 100000, b_fp1 15000 and b_tv 0.08 it is 9200.
                if (ma_nt.Text =="VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv==0)
                            b_tmp = Math.Round((b_chinh + b_fp1) * b_tv, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc3 / (10 + b_tv * 10), 3, MidpointRounding.AwayFromZero);
                        else
                            b_tmp = Math.Round((b_tn + b_fp1) * b_tv, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tmp = Math.Round((b_tn + b_fp1) / (10 + b_tv * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Any other currency recomputes the surcharge on the full b_tn to 3 decimals,
                    // setting aside the mode flags chosen above, and keeps VAT to 4 decimals.
                    b_fp1 = Math.Round(b_tn * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    b_tv = b_vat / 100;
                    if (b_vat > 0)
                    {
                        b_tmp = Math.Round((b_tn + b_fp1) * b_tv, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tmp = Math.Round((b_tn + b_fp1) / (10 + b_tv * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                // The total starts as b_tn plus surcharge; with both rate fields non-zero the VAT
                // is added, giving 124200 in the example above.
                double b_tong = b_tn + b_fp1;
                if(b_vat>0)
                {
                    if(b_vat_dv>0)
                        b_tong +=b_tmp;
                    else
                        b_tong = b_chinh + Math.Round(b_cuoc3 / (10 + b_tv * 10)*10, 0, MidpointRounding.AwayFromZero) + b_fp1 + b_tmp;
                }
                // With chk_vat unchecked the row carries no VAT: b_tmp is zeroed and the total
                // falls back to b_tn plus surcharge.
                if (!chk_vat.Checked)
                {
                    if (b_vat==0)
                    {
                        b_chinh = Math.Round(b_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc3 = Math.Round(b_cuoc3 / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_tn = b_chinh + b_cuoc3;
                        b_fp1 = Math.Round(b_fp1 / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_tmp = 0;
                        b_tong = b_tn + b_fp1;
                }
                // Apart from cuoc_phat, these first writes are replaced just below by rounded
                // values.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_tn + b_fp1;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuoc_p;
                gr_lke.ActiveRow.Cells["p_phi"].Value = b_fp1;
                gr_lke.ActiveRow.Cells["vat"].Value = b_tmp;
                gr_lke.ActiveRow.Cells["dthu"].Value = b_tong;
                
                // Values are rounded to whole units half away from zero. tong_cuoc becomes rounded
                // total minus rounded VAT rather than b_tn + b_fp1, so tong_cuoc plus vat equals
                // dthu exactly.
                gr_lke.ActiveRow.Cells["dthu"].Value = Math.Round(b_tong, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["vat"].Value = Math.Round(b_tmp, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = Math.Round(b_tong, MidpointRounding.AwayFromZero) - Math.Round(b_tmp, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["p_phi"].Value = Math.Round(b_fp1, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = Math.Round(b_cuoc3, MidpointRounding.AwayFromZero);
                // cuoc_chinh is re-derived as tong_cuoc minus p_phi minus cuoc_bs, so rounding
                // differences land in the main charge and the three parts sum to tong_cuoc, which
                // ktra_th_bp checks. Int32.Parse throws on a value outside the int range, which
                // falls into the catch.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = (Int32.Parse(gr_lke.ActiveRow.Cells["tong_cuoc"].Value.ToString())) - (Int32.Parse(gr_lke.ActiveRow.Cells["p_phi"].Value.ToString())) - (Int32.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()));

                // For USD the converted total is the unrounded total times the field b_tg, rounded
                // to a whole number; other currencies copy the already rounded dthu.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_tong * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = gr_lke.ActiveRow.Cells["dthu"].Value;
                }
			}
			catch (Exception)
			{
				gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
			}
		}
		/// <summary>
		/// Same calculation as tong_cuoc1 for the grid row at index b_dong, with these differences:
		/// only the ppnl_dv flag selects the first mode, the COD amount comes from se.ket_qua
		/// rather than the grid, and the fallback surcharge is always c_chinh times b_phu_phi.
		/// Values are also written without the final whole-unit rounding, and cuoc_chinh is left as
		/// entered.
		/// </summary>
		private void tong_cuoc_dong(int b_dong)
		{
			try
			{
				double c_chinh = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
				double c_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
				double c_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
				string b_sh = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
				double b_cod = 0;
				double b_cuoc_p = c_phat;
				// Finds the row in se.ket_qua by so_hieu to get cuoc_cod plus cuoc_ct. Any
				// exception in the lookup leaves b_cod at 0, which makes the reduced surcharge
				// base the full b_tn.
				try
				{
					int b_r = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_sh);
					b_cod = chuyen.OBJ_N(se.ket_qua.Rows[b_r]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[b_r]["cuoc_ct"].ToString());
				}catch{}
				double b_tmp = 0;
				double b_tn = c_chinh + c_bs;
				double b_fp1 = 0;
				double b_tv = 0;
				if (lenh.FQL_KTRA("ppnl_dv") == "C")
				{
					if (lenh.FQL_KTRA("ppnl_cod") == "C") 
						b_fp1 = Math.Round(b_tn * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
					else
						b_fp1 = Math.Round((b_tn - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
				}
				else
				{
					// Half-to-even rounding here, as in tong_cuoc1's fallback branches.
					b_fp1 = Math.Round(c_chinh * b_phu_phi / 100);
				}
				// Same rate selection as tong_cuoc1, and it likewise overwrites the shared b_vat
				// and b_vat_dv fields.
				if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
				{
					b_vat = 10;b_vat_dv = 10;
				}
				else
				{
					b_vat = 8;b_vat_dv = 8;
				}
				b_tv = b_vat / 100;
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            b_tmp = Math.Round((c_chinh + b_fp1) * b_tv, 3, MidpointRounding.AwayFromZero) + Math.Round(c_bs / (10 + b_tv * 10), 3, MidpointRounding.AwayFromZero);
                        else
                            b_tmp = Math.Round((b_tn + b_fp1) * b_tv, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tmp = Math.Round((b_tn + b_fp1) / (10 + b_tv * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // As in tong_cuoc1, a non-VND currency recomputes the surcharge on the full
                    // b_tn to 3 decimals.
                    b_fp1 = Math.Round(b_tn * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_tmp = Math.Round((b_tn + b_fp1) * b_tv, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tmp = Math.Round((b_tn + b_fp1) / (10 + b_tv * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                double b_tong = b_tn + b_fp1;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_tong += b_tmp;
                    else
                        b_tong = c_chinh + Math.Round(c_bs / (10 + b_tv * 10) * 10, 0, MidpointRounding.AwayFromZero) + b_fp1 + b_tmp;
                }
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        c_chinh = Math.Round(c_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        c_bs = Math.Round(c_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_tn = c_chinh + c_bs;
                        b_fp1 = Math.Round(b_fp1 / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_tmp = 0;
                    b_tong = b_tn + b_fp1;
                }
                // Here tong_cuoc is b_tn + b_fp1 while dthu includes the VAT. dthu_qd is the total
                // itself unless the currency is USD.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_tn + b_fp1;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_cuoc_p;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_fp1;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_tmp;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_tong;
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(b_tong * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_tong;
                }
            }
			catch (Exception)
			{
				// Any failure blanks only tong_cuoc of that row; earlier writes stay.
				gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
			}
		}
		/// <summary>
		/// Parses as double, floors it and converts to int; e.g. "12.7" gives 12 and "-1.5" gives
		/// -2. Unparsable text, null, or a value past the int range gives 0.
		/// </summary>
		private int chuyen_int(string b_bien)
		{
			int b_kq;
			try
			{
				b_kq = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
			}
			catch
			{
				b_kq = 0;
			}
			return b_kq;
		}
		/// <summary>
		/// Parses with double.Parse under the current culture. Null, empty or unparsable text gives
		/// 0, so callers cannot tell a blank cell from a zero.
		/// </summary>
		private double chuyen_double(string b_bien)
		{
			double b_kq;
			try
			{
				b_kq = double.Parse(b_bien);
			}
			catch
			{
				b_kq = 0;
			}
			return b_kq;
		}
		/// <summary>
		/// Validates b_dt cell by cell and expects row b_dong of b_dt to match gr_lke.Rows[b_dong],
		/// with columns in the same order, because failures activate
		/// gr_lke.Rows[b_dong].Cells[b_cot]. Returns 0 at the first failure after a message box.
		/// The call also changes b_dt: the ma_dvi and ma_dvi_htai columns are filled and empty
		/// cells are set to "0".
		/// </summary>
		private int ktra_th_bp(ref DataTable b_dt)
		{
            // c_ma_dvi, the session's unit code, decides several exemptions below and is written
            // into the ma_dvi column.
            se.se_nsd bse = se.Fse_KTRA();
            string c_ma_dvi = bse.ma_dvi;
            // kenh.CHUAN_BI_SO_LIEU_SESSION() is called when se.b_dt_ma_kh has no rows, before any
            // lookups against that table.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            for (int b_dong = 0; b_dong < b_dt.Rows.Count; b_dong++)
            {
                for (int b_cot = 0; b_cot < b_dt.Columns.Count; b_cot++)
                {
                    string c_cot = b_dt.Columns[b_cot].ColumnName;
                    string c_noi_dung = b_dt.Rows[b_dong][b_cot].ToString();
                    switch (c_cot)
                    {
                        case "so_hieu":
                            // Bill numbers must pass kytu.P_KTRA_ASCII.
                            if (!kytu.P_KTRA_ASCII(c_noi_dung))

                            {
                                MessageBox.Show("Sai ký tự bill");
                                gr_lke.Rows[b_dong].Cells[b_cot].Activate();
                                return 0;
                            }
                            break;
                        // The customer code must equal a trimmed ma value of se.b_dt_ma_kh; the
                        // cell text itself is not trimmed, so a trailing space fails the match.
                        case "ma_kh":
                            {
                                string c_loi = "K";
                                for (int a_dong = 0; a_dong < se.b_dt_ma_kh.Rows.Count; a_dong++)
                                {
                                    if (c_noi_dung == se.b_dt_ma_kh.Rows[a_dong]["ma"].ToString().Trim())
                                    {
                                        c_loi = "C";
                                        break;
                                    }
                                }
                                if (c_loi == "K")
                                {
                                    MessageBox.Show("Mã khách hàng không hợp lệ");
                                    gr_lke.Rows[b_dong].Cells[b_cot].Activate();
                                    return 0;
                                }
                                break;
                            }
                        case "bang_cuoc":
                            // A rate-table value of "0" is accepted only when the khai_thac flag
                            // is "C".
                            if (c_noi_dung == "0")
                            {
                                if (lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    gr_lke.Rows[b_dong].Cells[b_cot].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "kluong":
                            double kl = chuyen.OBJ_N(c_noi_dung);
                            // Zero weight is allowed only for units 631, 160 and 720.
                            if (kl == 0)
                            {
                                if (c_ma_dvi == "631" || c_ma_dvi == "160" || c_ma_dvi == "720")
                                {
                                }
                                else
                                {
                                    MessageBox.Show("Khối lượng không hợp lệ");
                                    gr_lke.Rows[b_dong].Cells[b_cot].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "tinh":
                            string tinh = chuyen.OBJ_S(c_noi_dung);
                            // tinh must be neither empty nor "0"; the message quotes the row's stt
                            // cell.
                            if ((tinh == "") | (tinh == "0"))
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[b_dong].Cells["stt"].Value.ToString());
                                gr_lke.Rows[b_dong].Cells[b_cot].Activate();
                                return 0;
                            }
                            break;
                        case "huyen":
                            string huyen = chuyen.OBJ_S(c_noi_dung);
                            // huyen must be exactly "0" or "1", the two values tong_cuoc1 tells
                            // apart.
                            if ((huyen != "0") & (huyen != "1"))
                            {
                                MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[b_dong].Cells["stt"].Value.ToString());
                                gr_lke.Rows[b_dong].Cells[b_cot].Activate();
                                return 0;
                            }
                            break;
                        case "stt":
                            string stt = chuyen.OBJ_S(c_noi_dung);
                            // stt must parse as an int; only whether the parse succeeds matters.
                            try
                            {
                                int bp = int.Parse(stt);
                            }
                            catch
                            {
                                MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[b_dong].Cells["stt"].Value.ToString());
                                gr_lke.Rows[b_dong].Cells[b_cot].Activate();
                                return 0;
                            }
                            break;
                        // These two columns are overwritten rather than checked: ma_dvi gets the
                        // session unit code and ma_dvi_htai gets tinh_gui's text.
                        case "ma_dvi":
                            b_dt.Rows[b_dong][b_cot] = c_ma_dvi;
                            break;
                        case "ma_dvi_htai":
                            b_dt.Rows[b_dong][b_cot] = tinh_gui.Text;
                            break;
                        case "tong_cuoc":
                            // A missing charge (empty or "0") is allowed for unit 250 when the
                            // grid's ma_kh is one of the listed codes, and for any unit in the
                            // list below. Otherwise the cell is focused and put into edit mode for
                            // entry.
                            string cod = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                            if (c_ma_dvi == "250" && (cod == "TTHY" || cod == "TTCM" || cod == "TTHCM" || cod == "TTBG" || cod == "TTBN")) ;
                            else
                            {
                                if (c_noi_dung == "" || c_noi_dung == "0")
                                {
                                    if (c_ma_dvi == "520" || c_ma_dvi == "610" || c_ma_dvi == "590" || c_ma_dvi == "720" || c_ma_dvi == "740" || c_ma_dvi == "741" || c_ma_dvi == "150" || c_ma_dvi == "641" ||
                                        c_ma_dvi == "180" || c_ma_dvi == "181" || c_ma_dvi == "182" || c_ma_dvi == "183" || c_ma_dvi == "184" || c_ma_dvi == "185" || c_ma_dvi == "540" || c_ma_dvi == "330" || c_ma_dvi == "310" ||
                                        c_ma_dvi == "631" || c_ma_dvi == "840" || c_ma_dvi == "841" || c_ma_dvi == "842")
                                    ;
                                    else
                                    {
                                        MessageBox.Show("Lỗi: Chưa nhập cước " + b_dong.ToString() + " " + gr_lke.Rows[b_dong].Cells["tinh"].Text);
                                        gr_lke.Rows[b_dong].Cells[b_cot].Activate();
                                        gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        return 0;
                                    }
                                }
                            }
                            break;
                        case  "ng_nhan":
                                // ng_nhan is validated according to the same row's pt_tt: "T"
                                // needs a code present in se.b_dt_cbo, "P" needs a payer
                                // reference, and any other value passes.
                                string pt_tt = b_dt.Rows[b_dong]["pt_tt"].ToString();
                            if (pt_tt == "T")
                            {
                                if (c_noi_dung == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    gr_lke.Rows[b_dong].Cells[b_cot].Activate();
                                    return 0;
                                }
                                // Unlike most failures, the not-found cases here and in the P
                                // branch show a message without activating a cell.
                                int b_r = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", c_noi_dung);
                                if(b_r<0)
                                {
                                    MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                    return 0;
                                }
                                break;
                            }
                            else if(pt_tt=="P")
                            {
                                // Units in this list skip the payer check, and so does every row
                                // when the field b_kieu_cty is "560". For the rest, ng_nhan must
                                // be a one-letter kind followed by a code.
                                if (c_ma_dvi == "650" || c_ma_dvi == "680" || c_ma_dvi == "681" || c_ma_dvi == "682" || c_ma_dvi == "683" || c_ma_dvi == "684" ||
                                    c_ma_dvi == "685" || c_ma_dvi == "686" || c_ma_dvi == "687" || c_ma_dvi == "688" || c_ma_dvi == "689" || c_ma_dvi == "690" ||
                                    c_ma_dvi == "691" || c_ma_dvi == "160" || c_ma_dvi == "260" || c_ma_dvi == "261" || c_ma_dvi == "262" || c_ma_dvi == "710" ||
                                    c_ma_dvi == "720" || c_ma_dvi == "630" || c_ma_dvi == "631" || c_ma_dvi == "730" || c_ma_dvi == "740" || c_ma_dvi == "170" ||
                                    c_ma_dvi == "171" || c_ma_dvi == "172" || c_ma_dvi == "685" || c_ma_dvi == "686" || c_ma_dvi == "687" || c_ma_dvi == "688" ||
                                    c_ma_dvi == "689" || c_ma_dvi == "690" || c_ma_dvi == "691" || c_ma_dvi == "610" || c_ma_dvi == "611" || c_ma_dvi == "612" ||
                                    c_ma_dvi == "590" || c_ma_dvi == "613" || c_ma_dvi == "614" || c_ma_dvi == "760" || c_ma_dvi == "144" || c_ma_dvi == "141" ||
                                    c_ma_dvi == "140" || c_ma_dvi == "180" || c_ma_dvi == "181" || c_ma_dvi == "182" || c_ma_dvi == "183" || c_ma_dvi == "184" ||
                                    c_ma_dvi == "110" || c_ma_dvi == "120" || c_ma_dvi == "150" || c_ma_dvi == "190" || c_ma_dvi == "641" || c_ma_dvi == "280" ||
                                    c_ma_dvi == "300" || c_ma_dvi == "260" || c_ma_dvi == "310" || c_ma_dvi == "320" || c_ma_dvi == "330" || c_ma_dvi == "350" ||
                                    c_ma_dvi == "642" || c_ma_dvi == "380" || c_ma_dvi == "390" || c_ma_dvi == "400" || c_ma_dvi == "290" || c_ma_dvi == "420" ||
                                    c_ma_dvi == "430" || c_ma_dvi == "440" || c_ma_dvi == "460" || c_ma_dvi == "210" || c_ma_dvi == "500" || c_ma_dvi == "220" ||
                                    c_ma_dvi == "340" || c_ma_dvi == "660" || c_ma_dvi == "550" || c_ma_dvi == "510" || c_ma_dvi == "580" || c_ma_dvi == "240" ||
                                    c_ma_dvi == "590" || c_ma_dvi == "570" || c_ma_dvi == "100" || c_ma_dvi == "820" || c_ma_dvi == "530" || c_ma_dvi == "531" ||
                                    c_ma_dvi == "533" || c_ma_dvi == "534" || c_ma_dvi == "535" || c_ma_dvi == "480" || b_kieu_cty == "560" || c_ma_dvi == "150")
                                                                ;
                                        else
                                        {
                                            if (c_noi_dung != "" & c_noi_dung != "0")
                                            {
                                                string doi_tuong = c_noi_dung;
                                                // Kind K is looked up in se.b_dt_ma_kh, and kind D
                                                // is tried in se.b_dt_dvi and then in se.b_dt_ma_kh;
                                                // e.g. "K123" looks up "123" among customers.
                                                string kieu_doi_tuong = doi_tuong.Substring(0, 1);
                                                string ma_doi_tuong = doi_tuong.Substring(1);
                                                if (kieu_doi_tuong == "K")
                                                {
                                                    int b_r = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_doi_tuong);
                                                    if (b_r < 0)
                                                    {
                                                        MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                        return 0;
                                                    }
                                                }
                                                else if (kieu_doi_tuong == "D")
                                                {
                                                    int b_r = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", ma_doi_tuong);
                                                    if (b_r< 0)
                                                    {
                                                    b_r = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_doi_tuong);
                                                    if (b_r<0)
                                                     {
                                                            MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
                                                            return 0;
                                                        }
                                                }
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:" + gr_lke.Rows[b_dong].Cells["stt"].Value.ToString());
                                                    return 0;
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                                                return 0;
                                            }
                                        }
                                }
                            break;
                        case "ma_tinh":
                            string ma_tinh = b_dt.Rows[b_dong]["ma_tinh"].ToString();
                            // A ma_tinh of exactly three characters is rejected; any other length
                            // passes.
                            if (ma_tinh.Length == 3)
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;
                            }
                            break;
                        default:
                            break;
                    }
                    // Empty cells are stored as "0" as each column is visited.
                    if (b_dt.Rows[b_dong][b_cot].ToString() == "" || b_dt.Rows[b_dong][b_cot] == null) b_dt.Rows[b_dong][b_cot] = "0";
                    // The sum checks below sit inside the column loop, so they run again after
                    // every column of the row. Main plus extra plus surcharge, rounded to 4
                    // decimals, must be within 1 of tong_cuoc; e.g. 100000 + 0 + 15000 against
                    // 115001 passes and against 115002 fails.
                    double tong = chuyen.OBJ_N(b_dt.Rows[b_dong]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[b_dong]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[b_dong]["p_phi"]);
                    tong = Math.Round(tong, 4);
                    if (Math.Abs(tong - chuyen.OBJ_N(b_dt.Rows[b_dong]["tong_cuoc"])) > 1)
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[b_dong]["so_hieu"].ToString());
                        gr_lke.Rows[b_dong].Activate();
                        return 0;
                    }
                    // tong plus vat must match dthu within 1 for VND, except for units 610 and
                    // 590.
                    double tong_cuoc = tong + chuyen.OBJ_N(b_dt.Rows[b_dong]["vat"]);
                    if (c_ma_dvi == "610" || c_ma_dvi == "590")
                    {
                    }
                    else
                    {
                        if (Math.Abs(tong_cuoc - chuyen.OBJ_N(b_dt.Rows[b_dong]["dthu"])) > 1 && ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[b_dong]["so_hieu"].ToString());
                            gr_lke.Rows[b_dong].Activate();
                            return 0;
                        }
                    }
                    // For VND, dthu_qd must match dthu within 1, which holds when tong_cuoc1 has
                    // copied dthu into dthu_qd.
                    if (Math.Abs(chuyen.OBJ_N(b_dt.Rows[b_dong]["dthu_qd"]) - chuyen.OBJ_N(b_dt.Rows[b_dong]["dthu"])) > 1 && ma_nt.Text == "VND")
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[b_dong]["so_hieu"].ToString());
                        gr_lke.Rows[b_dong].Activate();
                        return 0;
                    }
                }
            }
			// Reached only when every row and column passed.
			return 1;
		}
	}
}
