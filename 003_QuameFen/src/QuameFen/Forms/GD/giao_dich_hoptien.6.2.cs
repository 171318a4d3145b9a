/*
 * Recalculates the charge columns of a waybill row in the gr_lke grid, and validates a DataTable
 * of those rows before it is used further. tong_cuoc1 works on the active row and tong_cuoc_dong
 * on a row chosen by index. Each derives a surcharge from b_phu_phi, then a VAT amount and totals,
 * steered by settings read through lenh.FQL_KTRA, the ma_nt currency text, chk_vat and the b_vat
 * and b_vat_dv fields. Both write tong_cuoc, p_phi, vat, dthu and dthu_qd back to the row.
 * ktra_th_bp walks every cell of the table, applies per-column rules, fills some columns in place,
 * and re-checks that the stored totals add up the way the two calculators build them.
 * chuyen_double and chuyen_int turn cell text into numbers and yield 0 when parsing fails.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Cthuvien;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : fnhap
    {
        /// <summary>
        /// Recomputes the charges of gr_lke's active row from its own cells, cuoc_cod and cuoc_ct
        /// included. Worked VND example with b_vat &gt; 0, b_vat_dv &gt; 0, ppnl_dv not "C",
        /// ppnl_hx "C" and b_phu_phi 10: cuoc_chinh 100000 and cuoc_bs 11000 give a surcharge of
        /// 10000, tong_cuoc 121000, VAT round(121000 / 10) = 12100 and dthu 133100.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                // Empty or unparsable cells read as 0 through chuyen_double, so a blank charge
                // cell lowers the totals instead of stopping the calculation.
                double b_cuoc_chinh = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                double b_cuoc_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // b_km_hx is the main charge minus cuoc_hx. It replaces cuoc_chinh as the
                // surcharge base only on the huyen == "1" paths below.
                double b_km_hx = b_cuoc_chinh - b_cuoc_hx;

                double b_cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double b_cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string b_km_hoa_xaki = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string huyen1 = gr_lke.ActiveRow.Cells["huyen"].Text;

                // cuoc_cod and cuoc_ct are summed into one amount. The ppnl_dv path subtracts it
                // from the base when ppnl_cod is not "C".
                double b_cuoc_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text)
                                    + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);

                // b_cuoc_sau, the main plus the supplementary charge, is the base for the ppnl_dv
                // surcharge, for the VAT and for tong_cuoc.
                double b_cuoc_sau = b_cuoc_chinh + b_cuoc_bs;
                double b_vat_tinh = 0, b_tong_cuoc = 0;

                // --- Tính phụ phí ---
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    // With ppnl_dv set, the surcharge is b_phu_phi percent of b_cuoc_sau, or of
                    // b_cuoc_sau minus the COD amount when ppnl_cod is not "C". For example, a
                    // base of 111000 with 20000 COD at 10 percent gives 9100. Halves round away
                    // from zero here.
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        b_vat_tinh = Math.Round(b_cuoc_sau * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    else
                        b_vat_tinh = Math.Round((b_cuoc_sau - b_cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Math.Round with a single argument rounds halves to even, so on these paths
                    // 12.5 becomes 12, while the ppnl_dv path gives 13. For a non-VND currency
                    // this value is replaced in the branch below.
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        b_vat_tinh = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                    }
                    else
                    {
                        // A huyen value of "1" switches the base to b_km_hx. ktra_th_bp accepts
                        // only "0" or "1" in that column.
                        if (huyen1 == "1")
                            b_vat_tinh = Math.Round(b_km_hx * b_phu_phi / 100);
                        else
                            b_vat_tinh = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                    }
                }

                // --- Tính VAT ---
                string ma_nt1 = ((System.Windows.Forms.Control)ma_nt).Text;
                // VND amounts are rounded to whole units. Any other ma_nt text falls to the branch
                // marked USD, which keeps decimals.
                double b_thue_gtgt = 0;
                if (ma_nt1 == "VND")
                {
                    // With b_vat > 0, tax is added at one tenth. When b_vat_dv is 0, only the main
                    // charge and the surcharge are taxed that way, and cuoc_bs is treated as
                    // already holding its tax, whose share is cuoc_bs / 11 (11000 gives 1000).
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            b_thue_gtgt = Math.Round((b_cuoc_chinh + b_vat_tinh) / 10, 0, MidpointRounding.AwayFromZero)
                                + Math.Round(b_cuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                        else
                            b_thue_gtgt = Math.Round((b_cuoc_sau + b_vat_tinh) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // With b_vat at 0, the whole amount is treated as tax-inclusive and the
                        // tax share is taken out by dividing by 11: 110000 yields 10000.
                        b_thue_gtgt = Math.Round((b_cuoc_sau + b_vat_tinh) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else // USD
                {
                    // The surcharge is computed again with the same setting rules but kept to 2
                    // decimals, overwriting the whole-number value from the first block.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                            b_vat_tinh = Math.Round(b_cuoc_sau * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                        else
                            b_vat_tinh = Math.Round((b_cuoc_sau - b_cuoc_cod) * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                            b_vat_tinh = Math.Round(b_cuoc_chinh * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                        else
                        {
                            if (huyen1 == "1")
                                b_vat_tinh = Math.Round(b_km_hx * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                            else
                                b_vat_tinh = Math.Round(b_cuoc_chinh * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                        }
                    }
                    // Here VAT is kept to 4 decimals when added at one tenth, and to 2 decimals
                    // when extracted by dividing by 11. b_vat_dv plays no part in this branch.
                    if (b_vat > 0)
                    {
                        b_thue_gtgt = Math.Round((b_cuoc_sau + b_vat_tinh) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue_gtgt = Math.Round((b_cuoc_sau + b_vat_tinh) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }

                // --- TÍNH TỔNG CƯỚC ---
                b_tong_cuoc = b_cuoc_chinh + b_cuoc_bs + b_vat_tinh;
                // With b_vat_dv > 0, the tax is simply added. With b_vat_dv at 0, cuoc_bs is first
                // cut to its pre-tax part, round(cuoc_bs / 11 * 10), so 11000 counts as 10000
                // before the tax is added. With b_vat at 0, the total stays charges plus
                // surcharge, since the tax is already inside.
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_tong_cuoc += b_thue_gtgt;
                    else
                        b_tong_cuoc = b_cuoc_chinh + Math.Round(b_cuoc_bs / 11 * 10, 0, MidpointRounding.AwayFromZero)
                            + b_vat_tinh + b_thue_gtgt;
                }

                // --- Nếu không chọn VAT ---
                if (!chk_vat.Checked)
                {
                    // Only when b_vat is 0 are the charges stripped of tax by dividing by 1.1
                    // (110000 becomes 100000). When b_vat > 0 the charges carry no tax, and only
                    // the VAT is dropped.
                    if (b_vat == 0)
                    {
                        b_cuoc_chinh = Math.Round(b_cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_sau = b_cuoc_chinh + b_cuoc_bs;
                        b_vat_tinh = Math.Round(b_vat_tinh / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_thue_gtgt = 0;
                    // Zeroing the tax and resetting the total makes dthu equal to tong_cuoc, with
                    // vat at 0.
                    b_tong_cuoc = b_cuoc_sau + b_vat_tinh;
                }

                // --- Gán vào grid ---
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_cuoc_sau + b_vat_tinh;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuoc_phat;
                gr_lke.ActiveRow.Cells["p_phi"].Value = b_vat_tinh;
                gr_lke.ActiveRow.Cells["vat"].Value = b_thue_gtgt;
                // tong_cuoc, set just above, holds charges plus surcharge without tax; ktra_th_bp
                // compares it with cuoc_chinh + cuoc_bs + p_phi. dthu holds the total including
                // any tax added above.
                gr_lke.ActiveRow.Cells["dthu"].Value = b_tong_cuoc;

                // For USD, dthu_qd is dthu multiplied by the b_tg field and rounded to a whole
                // number (12.5 at 24000 gives 300000). For any other currency it is a plain copy,
                // which ktra_th_bp requires for VND.
                if (ma_nt1 == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_tong_cuoc * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_tong_cuoc;
                }
            }
            catch (Exception)
            {
                // Any exception during the calculation blanks tong_cuoc only; the other result
                // cells keep whatever they held before.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// Runs the tong_cuoc1 calculation for the row at index b_dong, which must be valid for
        /// gr_lke.Rows. The COD amount is looked up in se.ket_qua by so_hieu instead of read from
        /// the row. Outside ppnl_dv, the surcharge is always taken on cuoc_chinh, with halves
        /// rounded to even.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double b_cuoc_chinh = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double b_cuoc_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                double b_cuoc_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;

                // lấy cước cod, ct của bill
                double b_cuoc_cod = 0, b_km_hx = 0;
                try
                {
                    // If so_hieu is not found or any step of the lookup throws, the empty catch
                    // leaves the COD amount at 0, so the ppnl_dv surcharge is then taken on the
                    // full b_cuoc_sau.
                    int dr = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieu);
                    b_cuoc_cod = chuyen.OBJ_N(se.ket_qua.Rows[dr]["cuoc_cod"].ToString())
                                 + chuyen.OBJ_N(se.ket_qua.Rows[dr]["cuoc_ct"].ToString());
                }
                catch { }

                double b_cuoc_sau = b_cuoc_chinh + b_cuoc_bs;
                double b_cuoc_thue = b_cuoc_phat;
                double b_vat_tinh = 0, b_tien_vat = 0;

                // --- tính phụ phí ---
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        b_vat_tinh = Math.Round(b_cuoc_sau * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    else
                        b_vat_tinh = Math.Round((b_cuoc_sau - b_cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    b_vat_tinh = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                }

                // --- tính VAT ---
                if (((System.Windows.Forms.Control)ma_nt).Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            b_tien_vat = Math.Round((b_cuoc_chinh + b_vat_tinh) / 10, 0, MidpointRounding.AwayFromZero)
                                  + Math.Round(b_cuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                        else
                            b_tien_vat = Math.Round((b_cuoc_sau + b_vat_tinh) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tien_vat = Math.Round((b_cuoc_sau + b_vat_tinh) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else // USD
                {
                    // Unlike the VND path, this always overwrites the surcharge with b_phu_phi
                    // percent of b_cuoc_sau, whatever ppnl_dv, ppnl_cod or the COD amount: 50.00
                    // at 10 percent gives 5.00.
                    b_vat_tinh = Math.Round(b_cuoc_sau * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_tien_vat = Math.Round((b_cuoc_sau + b_vat_tinh) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tien_vat = Math.Round((b_cuoc_sau + b_vat_tinh) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }

                // --- tính tổng cước ---
                b_cuoc_thue = b_cuoc_sau + b_vat_tinh;
                // The total follows the rules of tong_cuoc1. With b_vat_dv at 0, cuoc_bs counts
                // only by its pre-tax part, round(cuoc_bs / 11 * 10), before the surcharge and tax
                // are added.
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_cuoc_thue += b_tien_vat;
                    else
                        b_cuoc_thue = b_cuoc_chinh + Math.Round(b_cuoc_bs / 11 * 10, 0, MidpointRounding.AwayFromZero)
                                    + b_vat_tinh + b_tien_vat;
                }

                // --- nếu không tính VAT ---
                if (!chk_vat.Checked)
                {
                    // Removing tax when chk_vat is unchecked follows the steps in tong_cuoc1, so
                    // the row ends with vat at 0 and dthu equal to tong_cuoc.
                    if (b_vat == 0)
                    {
                        b_cuoc_chinh = Math.Round(b_cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_sau = b_cuoc_chinh + b_cuoc_bs;
                        b_vat_tinh = Math.Round(b_vat_tinh / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_tien_vat = 0;
                    b_cuoc_thue = b_cuoc_sau + b_vat_tinh;
                }

                // --- gán vào grid ---
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_cuoc_sau + b_vat_tinh;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_cuoc_phat;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_vat_tinh;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_tien_vat;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_cuoc_thue;

                if (((System.Windows.Forms.Control)ma_nt).Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(b_cuoc_thue * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_cuoc_thue;
                }
            }
            catch (Exception)
            {
                // A failure blanks only this row's tong_cuoc; its other result cells are left as
                // they were.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// Parses the text as a double, then floors it: "12.7" gives 12 and "-1.5" gives -2. Null,
        /// empty or non-numeric text returns 0. So does a floored value outside the int range,
        /// because int.Parse then throws and the catch supplies 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int b_gh;
            try
            {
                b_gh = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
            }
            catch
            {
                b_gh = 0;
            }
            return b_gh;
        }

        /// <summary>
        /// Parses with double.Parse under the current culture. Null, empty or non-numeric text
        /// returns 0 instead of throwing, so callers cannot tell a real zero from bad input.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double b_gh;
            try
            {
                b_gh = double.Parse(b_bien);
            }
            catch
            {
                b_gh = 0;
            }
            return b_gh;
        }

        /// <summary>
        /// Checks b_dt row by row and column by column and stops at the first failure with a
        /// message, for most rules activating the matching cell in gr_lke. Returns 0 on failure and
        /// 1 when every cell passes. The index i1 is used for both b_dt and gr_lke.Rows, so the
        /// table's rows must line up with the grid's. The table is changed in place: ma_dvi and
        /// ma_dvi_htai are overwritten, and empty cells become "0".
        /// </summary>
        private int ktra_th_bp(ref DataTable b_dt)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_dvi = b_nsd.ma_dvi;
            // se.b_dt_ma_kh serves the customer lookups below, so kenh.CHUAN_BI_SO_LIEU_SESSION is
            // called first whenever that table has no rows.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            for (int i1 = 0; i1 < b_dt.Rows.Count; i1++)
            {

                for (int i = 0; i < b_dt.Columns.Count; i++)
                {

                    string b_ten_cot = b_dt.Columns[i].ColumnName;
                    // The switch sees the cell text as read here. The zero-fill after the switch
                    // turns DBNull and empty values (both "" through ToString) into "0" only
                    // afterwards, so an empty cell still reaches the rules as "".
                    string b_ten_cot1 = b_dt.Rows[i1][i].ToString();

                    switch (b_ten_cot)
                    {
                        case "ma_kh":
                            {
                                // The cell text is upper-cased and compared with each trimmed ma
                                // value of se.b_dt_ma_kh. The cell itself is not trimmed, so a
                                // trailing space fails the match.
                                string s_kq = "K";
                                int dr = 0;
                                while (dr < se.b_dt_ma_kh.Rows.Count)
                                {
                                    if (b_ten_cot1.ToUpper() == se.b_dt_ma_kh.Rows[dr]["ma"].ToString().Trim())
                                    {
                                        s_kq = "C";
                                        break;
                                    }
                                    else
                                    {
                                        dr = dr + 1;
                                    }
                                }
                                if (s_kq == "K")
                                {
                                    MessageBox.Show("Mã khách hàng không hợp lệ");
                                    gr_lke.Rows[i1].Cells[i].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "bang_cuoc":
                           // A bang_cuoc of "0" is rejected unless the khai_thac setting returns
                           // "C".
                           if (b_ten_cot1 == "0" && lenh.FQL_KTRA("khai_thac") != "C" )
                            {
                                MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                gr_lke.Rows[i1].Cells[i].Activate();
                                return 0;
                            }
                            break;
                        case "kluong":
                            double test2 = chuyen.OBJ_N(b_ten_cot1);
                            // A weight that chuyen.OBJ_N reads as 0 is rejected, except for the
                            // units 631, 160 and 720.
                            if (test2 == 0)
                            {
                                if (!(b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "160" || b_nsd.ma_dvi == "720"))
                                {
                                    MessageBox.Show("Khối lượng không hợp lệ");
                                    gr_lke.Rows[i1].Cells[i].Activate();
                                    return 0;
                                }
                            }
                            break;

                        case "tinh":
                            string test4 = chuyen.OBJ_S(b_ten_cot1);
                            // The destination must be neither empty nor "0"; the message reports
                            // the row's stt value.
                            if (test4 == "" || test4 == "0")
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i1].Cells["stt"].Value);
                                gr_lke.Rows[i1].Cells[i].Activate();
                                return 0;
                            }
                            break;
                        case "huyen":
                            string test3 = chuyen.OBJ_S(b_ten_cot1);
                            // huyen must be exactly "0" or "1", the two values that tong_cuoc1
                            // tells apart.
                            if (!(test3 == "0" || test3 == "1"))
                            {
                                MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i1].Cells["stt"].Value);
                                gr_lke.Rows[i1].Cells[i].Activate();
                                return 0;
                            }
                            break;
                        case "stt":
                            string test1 = chuyen.OBJ_S(b_ten_cot1);
                            try
                            {
                                // stt must parse as an int. The parsed value is discarded; only a
                                // thrown exception matters.
                                int test_int = int.Parse(test1);
                            }
                            catch
                            {
                                MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i1].Cells["stt"].Value);
                                gr_lke.Rows[i1].Cells[i].Activate();
                                return 0;
                            }
                            break;
                        case "ma_dvi":
                            // ma_dvi is replaced with the unit of the session user from
                            // se.Fse_KTRA, whatever the table held.
                            b_dt.Rows[i1][i] = b_dvi;
                            break;
                        case "ma_dvi_htai":
                            // ma_dvi_htai is taken from the text of the tinh_gui control.
                            b_dt.Rows[i1][i] = ((System.Windows.Forms.Control)tinh_gui).Text;
                            break;

                        case "tong_cuoc":
                            string b_ma_kh1 = gr_lke.Rows[i1].Cells["ma_kh"].Text;
                            // For unit 250 with customer code TTHY, TTCM, TTHCM, TTBG or TTBN, any
                            // total is accepted. Otherwise an empty or "0" total is rejected
                            // unless the unit is in the list below. The customer code is read from
                            // the grid cell, not from b_dt.
                            if (b_nsd.ma_dvi == "250" & (b_ma_kh1 == "TTHY" || b_ma_kh1 == "TTCM" || b_ma_kh1 == "TTHCM" || b_ma_kh1 == "TTBG" || b_ma_kh1 == "TTBN"))
                            {

                            }
                            else if (b_ten_cot1 == "" || b_ten_cot1 == "0")
                            {
                                if (!(b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "540" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "920"))
                                {
                                    string so_hieu = gr_lke.Rows[i1].Cells["tinh"].Text;
                                    // The message shows the zero-based row index and the tinh cell
                                    // text. CommitRow then commits the grid's active row before
                                    // returning.
                                    MessageBox.Show("Lỗi: Chưa nhập cước " + i1.ToString() + " " + so_hieu);
                                    gr_lke.Rows[i1].Cells[i].Activate();
                                    gr_lke.PerformAction(UltraGridAction.CommitRow);
                                    return 0;
                                }

                            }
                            break;
                        // The rules depend on pt_tt of the same row, read directly from b_dt, so
                        // column order does not matter. With "T", the value must be non-empty and
                        // must be a ma in se.b_dt_cbo.
                        case "ng_nhan":
                            if (b_dt.Rows[i1]["pt_tt"].ToString() == "T")
                            {
                                if (b_ten_cot1 == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    gr_lke.Rows[i1].Cells[i].Activate();
                                    return 0;
                                }
                                else
                                {
                                    int i_vtr = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_ten_cot1);
                                    if (i_vtr < 0)
                                    {
                                        MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                        return 0;
                                    }
                                }
                            }
                            else if (b_dt.Rows[i1]["pt_tt"].ToString() == "P")
                            {
                                // The pt_tt "P" rules apply only to the units listed here; other
                                // units accept any ng_nhan.
                                if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690" || b_nsd.ma_dvi == "691" || b_nsd.ma_dvi == "160" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "630" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "172" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690" || b_nsd.ma_dvi == "691" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "612" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "613" || b_nsd.ma_dvi == "614" || b_nsd.ma_dvi == "760" || b_nsd.ma_dvi == "144" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "110" || b_nsd.ma_dvi == "120" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "440" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "220" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "580" || b_nsd.ma_dvi == "240" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591" || b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "351")
                                {
                                    if (b_ten_cot1 != "" & b_ten_cot1 != "0")
                                    {
                                        string b_kieu = b_ten_cot1;

                                        // The first character is the kind and the rest the code:
                                        // "K123" gives kind "K" and code "123". The non-empty
                                        // check above keeps Substring(0, 1) from failing on "".
                                        string s_kieu = b_kieu.Substring(0, 1);

                                        string s_ma = b_kieu.Substring(1);
                                        if (s_kieu == "K")
                                        {
                                            int i_vtr = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", s_ma);
                                            if (i_vtr < 0)
                                            {
                                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                return 0;
                                            }
                                        }
                                        else if (s_kieu == "D")
                                        {
                                            // A D code is searched in se.b_dt_dvi and then in
                                            // se.b_dt_ma_kh; a match in either passes.
                                            int i_vtr = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", s_ma);
                                            if (i_vtr < 0)
                                            {
                                                i_vtr = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", s_ma);
                                                if (i_vtr < 0)
                                                {
                                                    MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
                                                    return 0;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Any other leading letter is rejected. The failures
                                            // in this P branch return without activating a cell.
                                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:" + gr_lke.Rows[i1].Cells["stt"].Value);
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
                        case "ng_phat":
                            if (b_nsd.ma_dvi == "200")
                            {
                            }
                            break;
                        case "ma_tinh":
                            {
                                string ma_tinh = b_dt.Rows[i1]["ma_tinh"].ToString();
                                // A ma_tinh of exactly 3 characters is rejected; any other length,
                                // empty included, passes.
                                if (ma_tinh.Length == 3)
                                {
                                    MessageBox.Show("Mã tỉnh không hợp lệ");
                                    return 0;
                                }
                            }
                            break;
                    } // end switch b_ten_cot

                    // ========= KIỂM TRA ĐỒNG BỘ CƯỚC =========
                    if (b_dt.Rows[i1][i].ToString() == "" || b_dt.Rows[i1][i] == null)
                        b_dt.Rows[i1][i] = "0";

                    // These consistency checks sit inside the column loop, so they repeat for each
                    // column of the row. tong_cuoc must equal cuoc_chinh + cuoc_bs + p_phi rounded
                    // to 4 decimals, the sum the calculators write as b_cuoc_sau + b_vat_tinh.
                    // With 100000, 11000 and 10000, it must be 121000.
                    double b_cuoc_tinh_vat = chuyen.OBJ_N(b_dt.Rows[i1]["cuoc_chinh"])
                                            + chuyen.OBJ_N(b_dt.Rows[i1]["cuoc_bs"])
                                            + chuyen.OBJ_N(b_dt.Rows[i1]["p_phi"]);
                    b_cuoc_tinh_vat = Math.Round(b_cuoc_tinh_vat, 4);

                    if (b_cuoc_tinh_vat != chuyen.OBJ_N(b_dt.Rows[i1]["tong_cuoc"]))
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i1]["so_hieu"].ToString());
                        gr_lke.Rows[i1].Activate();
                        return 0;
                    }

                    double b_cuoc_tinh_thue = b_cuoc_tinh_vat + chuyen.OBJ_N(b_dt.Rows[i1]["vat"]);

                    // For VND rows of units other than 610, 590 and 591, dthu must exactly equal
                    // that sum plus vat (121000 + 12100 = 133100). Other currencies skip the
                    // check.
                    if (!(b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591"))
                    {
                        if (b_cuoc_tinh_thue != chuyen.OBJ_N(b_dt.Rows[i1]["dthu"]) && ((System.Windows.Forms.Control)ma_nt).Text == "VND")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i1]["so_hieu"].ToString());
                            gr_lke.Rows[i1].Activate();
                            return 0;
                        }
                    }

                    // For VND, dthu_qd must equal dthu, matching the copy that tong_cuoc1 and
                    // tong_cuoc_dong make for non-USD rows.
                    if (chuyen.OBJ_N(b_dt.Rows[i1]["dthu_qd"]) != chuyen.OBJ_N(b_dt.Rows[i1]["dthu"]) && ((System.Windows.Forms.Control)ma_nt).Text == "VND")
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i1]["so_hieu"].ToString());
                        gr_lke.Rows[i1].Activate();
                        return 0;
                    }
                } // end for columns
            } // end for rows
            // Reached only when every cell of every row has passed its rules and the row totals
            // agree.
            return 1;
        }
    }
}
