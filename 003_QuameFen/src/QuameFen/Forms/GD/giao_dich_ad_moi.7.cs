/*
 * Works out the charges for each consignment row in the grid gr_lke and checks all rows before
 * they are saved. tong_cuoc1 recalculates the active row and tong_cuoc_dong recalculates a row by
 * index. Both read the main charge, extra charge and collected amounts, add a surcharge at the
 * percentage in b_phu_phi, apply VAT at 10 or 8 depending on the entry date, and write tong_cuoc,
 * p_phi, vat, dthu and dthu_qd back to the row. They share the fields b_phu_phi, b_vat, b_vat_dv
 * and b_tg, and each call overwrites b_vat and b_vat_dv. ktra_th_bp walks a DataTable of the rows
 * column by column, fills some cells in place, and stops at the first broken rule with a message
 * and a return of 0. It returns 1 only when every row passes.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Cthuvien;
using kenh = Cthuvien.kenh;
using chuyen = Cthuvien.chuyen;
using lenh = Cthuvien.lenh;
using bang = Cthuvien.bang;
using se = Cthuvien.se;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : fnhap
    {
        /// <summary>
        /// Recalculates the charges of gr_lke.ActiveRow from its own cells and writes them back.
        /// Unlike tong_cuoc_dong, it also honours P_HOI_PPNL_DV and the ppnl_hx flag, and uses
        /// cuoc_hx when huyen is "1". It also rounds every output cell to whole units, so
        /// cuoc_chinh absorbs the rounding difference.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                se.se_nsd b_nsd = se.Fse_KTRA();
                double b_tong_cuoc = 0;
                double b_cuoc_chinh = 0;
                double b_cuoc_bs = 0;
                // chuyen_double turns empty or unparseable cell text into 0, so a blank amount
                // never throws here.
                b_cuoc_chinh = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.ToString());
                double b_cuoc_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);// có thể cuoc_chinh=0
                // The main charge less the cuoc_hx part; it is used only when the surcharge base
                // is chosen for huyen "1".
                double b_cuoc_chinh_hx = b_cuoc_chinh - b_cuoc_hx;
                double b_cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                b_cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text.ToString());
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                double b_p_phi = 0;
                // Amount collected on the sender's behalf, cuoc_cod plus cuoc_ct. It comes off the
                // surcharge base when ppnl_dv applies without ppnl_cod. Example: a charge of
                // 150000, 50000 collected and a rate of 10 give a surcharge of (150000 - 50000) *
                // 10 / 100 = 10000.
                double b_thu_ho = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                // Charge before the surcharge: main plus extra.
                double b_tong_cuoc1 = b_cuoc_chinh + b_cuoc_bs;
                double b_cuoc_phat1 = (b_cuoc_phat);

                double b_phu_phi1 = 0;
                double b_vat1 = 0;
                double b_tong_vat1 = 0;
                // The surcharge base is chosen by settings read as "C" for on. With ppnl_dv, or a
                // "C" answer from P_HOI_PPNL_DV, the base is main plus extra, less collected
                // amounts unless ppnl_cod is on. Otherwise the base is the main charge alone, with
                // cuoc_hx taken off for huyen "1" unless ppnl_hx is on.
                if ((lenh.FQL_KTRA("ppnl_dv") == "C"  || P_HOI_PPNL_DV() == "C"))
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        b_phu_phi1 = Math.Round((b_tong_cuoc1) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    else
                        b_phu_phi1 = Math.Round((b_tong_cuoc1 - b_thu_ho) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                 }
                 else
                {
                     // tự động tính phụ phí nâng lương
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        b_phu_phi1 = Math.Round((b_cuoc_chinh) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    else
                    {
                        if (b_huyen == "1")
                        {
                           // These two branches call Math.Round without a mode, so halves go to
                           // the even neighbour: 12.5 becomes 12, while the branches above give
                           // 13.
                           b_phu_phi1 = Math.Round(b_cuoc_chinh_hx * b_phu_phi / 100);
                        }
                        else
                        b_phu_phi1 = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                    }
                }

                // The VAT rate fields are reset on every call from the ngay_nh text converted to a
                // number: below 20230700 the rate is 10, otherwise 8.
                if ( chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                {
                    b_vat = 10;
                    b_vat_dv = 10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }
                // b_vat divided by 100, the multiplier used in the VAT formulas below.
                double dkh_num1 = b_vat / 100;
                // VND amounts keep three decimals at this stage. Any other currency recomputes the
                // surcharge on main plus extra, setting aside the flag-based base above, and keeps
                // four decimals on VAT.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            b_vat1 = Math.Round((b_cuoc_chinh + b_phu_phi1) * dkh_num1, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / (10 + dkh_num1 * 10), 3, MidpointRounding.AwayFromZero);
                        else
                            b_vat1 = Math.Round((b_tong_cuoc1 + b_phu_phi1) * dkh_num1, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat1 = Math.Round((b_tong_cuoc1 + b_phu_phi1) / (10 + dkh_num1 * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    b_phu_phi1 = Math.Round(b_tong_cuoc1 * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_vat1 = Math.Round((b_tong_cuoc1 + b_phu_phi1) * dkh_num1, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat1 = Math.Round((b_tong_cuoc1 + b_phu_phi1) / (10 + dkh_num1 * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }

                // Revenue starts as charge plus surcharge, and VAT is added on top while both rate
                // fields are positive.
                b_tong_vat1 = (b_tong_cuoc1 + b_phu_phi1);
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                       b_tong_vat1 += b_vat1;
                    else
                    b_tong_vat1 = b_cuoc_chinh + Math.Round(b_cuoc_bs / (10 + dkh_num1) * 10, 0, MidpointRounding.AwayFromZero) + b_phu_phi1 + b_vat1;
                }

                // With chk_vat unchecked, VAT is dropped: vat becomes 0 and revenue equals charge
                // plus surcharge.
                if (!chk_vat.Checked)
                {                  
                    if (b_vat == 0)
                    {
                        b_cuoc_chinh = Math.Round(b_cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_tong_cuoc1 = b_cuoc_chinh + b_cuoc_bs;
                        b_phu_phi1 = Math.Round(b_phu_phi1 / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_vat1 = 0;
                    b_tong_vat1 = b_tong_cuoc1 + b_phu_phi1;
                }

                  // The rounded writes below replace these values, except cuoc_phat, which is
                  // copied back unchanged.
                  gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_tong_cuoc1 + b_phu_phi1;
                  gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuoc_phat1;
                  gr_lke.ActiveRow.Cells["p_phi"].Value = b_phu_phi1;
                  gr_lke.ActiveRow.Cells["vat"].Value = b_vat1;
                  gr_lke.ActiveRow.Cells["dthu"].Value = b_tong_vat1;
                       
                        // Revenue and VAT are rounded to whole units first. tong_cuoc is then
                        // derived from them rather than from its own parts, so tong_cuoc plus vat
                        // equals dthu exactly.
                        gr_lke.ActiveRow.Cells["dthu"].Value = Math.Round(b_tong_vat1, MidpointRounding.AwayFromZero);
                        gr_lke.ActiveRow.Cells["vat"].Value = Math.Round(b_vat1, MidpointRounding.AwayFromZero);
                        
                        gr_lke.ActiveRow.Cells["tong_cuoc"].Value = Math.Round(b_tong_vat1, MidpointRounding.AwayFromZero) - Math.Round(b_vat1, MidpointRounding.AwayFromZero);
                        gr_lke.ActiveRow.Cells["p_phi"].Value = Math.Round(b_phu_phi1, MidpointRounding.AwayFromZero);
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = Math.Round(b_cuoc_bs, MidpointRounding.AwayFromZero);
                        // cuoc_chinh is backed out of the rounded cells, so it takes up any
                        // rounding difference. Example: dthu 108000.4 and vat 8000.4 round to
                        // 108000 and 8000, so tong_cuoc becomes 100000; with p_phi 5000 and
                        // cuoc_bs 0, cuoc_chinh is written as 95000. A value outside the int range
                        // makes int.Parse throw, which ends in the catch below.
                        gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = int.Parse(gr_lke.ActiveRow.Cells["tong_cuoc"].Value.ToString()) - int.Parse(gr_lke.ActiveRow.Cells["p_phi"].Value.ToString()) - int.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString());
                

                // USD revenue is converted with b_tg and rounded to whole units; any other
                // currency copies dthu unchanged, which keeps dthu_qd equal to dthu for the check
                // in ktra_th_bp.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_tong_vat1 * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = gr_lke.ActiveRow.Cells["dthu"].Value;
                }


                
            }
            catch (Exception e)
            {
                // Any exception above blanks only tong_cuoc; cells already written keep their new
                // values.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }


        /// <summary>
        /// Recalculates the charges for row b_dong, a zero-based index into gr_lke.Rows, using the
        /// same surcharge and VAT steps as tong_cuoc1. It reads collected amounts from se.ket_qua
        /// rather than from the row and ignores P_HOI_PPNL_DV, ppnl_hx and huyen. It writes values
        /// without the final whole-unit rounding.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double b_cuoc_chinh = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double b_cuoc_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double b_cuoc_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                // so_hieu is the key used to find this row's collected amounts in se.ket_qua.
                string b_so_hieu= gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double b_tong_hop = 0;
                double b_thu_ho = 0;
                // If the lookup or the conversion throws, the exception is swallowed and b_thu_ho
                // stays 0, so nothing is taken off the surcharge base where collected amounts
                // would be subtracted.
                try
                {
                    // Fi_TIM_ROW gives the position of the matching so_hieu in se.ket_qua, and
                    // that row's cuoc_cod and cuoc_ct are summed.
                    int loi = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    b_thu_ho = chuyen.OBJ_N(se.ket_qua.Rows[loi]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[loi]["cuoc_ct"].ToString());
                }
                catch
                {
                }
                double b_tong_cuoc1 = b_cuoc_chinh + b_cuoc_bs;
                double b_cuoc_phat1 = (b_cuoc_phat);
                double b_phu_phi1 = 0;
                double b_vat1 = 0;
                double b_tong_vat1 = 0;
                if ((lenh.FQL_KTRA("ppnl_dv") == "C"))
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        b_phu_phi1 = Math.Round((b_tong_cuoc1) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    else
                        b_phu_phi1 = Math.Round((b_tong_cuoc1 - b_thu_ho) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                     // Without ppnl_dv the base is the main charge alone, rounded with
                     // Math.Round's default to-even mode.
                     b_phu_phi1 = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                }


                // Same date rule as tong_cuoc1. b_vat and b_vat_dv are shared fields, so they stay
                // set to this result after the call.
                if ( chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                {
                    b_vat = 10;
                    b_vat_dv = 10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }

                double dkh_num1 = b_vat / 100;
                // Same currency split as tong_cuoc1: VND keeps three decimals, while other
                // currencies recompute the surcharge on main plus extra and keep four decimals on
                // VAT.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            b_vat1 = Math.Round((b_cuoc_chinh + b_phu_phi1) * dkh_num1, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / (10 + dkh_num1 * 10), 3, MidpointRounding.AwayFromZero);
                        else
                            b_vat1 = Math.Round((b_tong_cuoc1 + b_phu_phi1) * dkh_num1, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat1 = Math.Round((b_tong_cuoc1 + b_phu_phi1) / (10 + dkh_num1 * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    b_phu_phi1 = Math.Round(b_tong_cuoc1 * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_vat1 = Math.Round((b_tong_cuoc1 + b_phu_phi1) * dkh_num1, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat1 = Math.Round((b_tong_cuoc1 + b_phu_phi1) / (10 + dkh_num1 * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }

                // Revenue is charge plus surcharge, with VAT added while both rate fields are
                // positive.
                b_tong_vat1 = (b_tong_cuoc1 + b_phu_phi1);
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_tong_vat1 += b_vat1;
                    else
                    b_tong_vat1 = b_cuoc_chinh + Math.Round(b_cuoc_bs / (10 + dkh_num1 * 10) * 10, 0, MidpointRounding.AwayFromZero) + b_phu_phi1 + b_vat1;
                }

                // An unchecked chk_vat clears VAT, so revenue equals charge plus surcharge.
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        b_cuoc_chinh = Math.Round(b_cuoc_chinh / (1 + dkh_num1), 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round(b_cuoc_bs / (1 + dkh_num1), 0, MidpointRounding.AwayFromZero);
                        b_tong_cuoc1 = b_cuoc_chinh + b_cuoc_bs;
                        b_phu_phi1 = Math.Round(b_phu_phi1 / (1 + dkh_num1), 0, MidpointRounding.AwayFromZero);
                    }
                    b_vat1 = 0;
                    b_tong_vat1 = b_tong_cuoc1 + b_phu_phi1;
                }

                // Unrounded values go straight into the cells, so tong_cuoc, p_phi, vat and dthu
                // may carry decimals. ktra_th_bp later compares them with a tolerance of 1.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_tong_cuoc1 + b_phu_phi1;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_cuoc_phat1;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_phu_phi1;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_vat1;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_tong_vat1;
                // USD revenue is converted with b_tg and rounded; other currencies copy the
                // unrounded revenue.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(b_tong_vat1 * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_tong_vat1;
                }
            }
            catch (Exception e)
            {
                // Any exception blanks only tong_cuoc of row b_dong; values written earlier stay.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Parses the text as a double, rounds it away from zero and converts the result to int.
        /// With a dot as the decimal separator, "12.5" gives 13 and "-12.5" gives -13. Null, empty
        /// or unparseable text, or a value past the int range, gives 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int kq;
            try
            {
                kq = int.Parse(Math.Round(double.Parse(b_bien), 0, MidpointRounding.AwayFromZero).ToString());
            }
            catch
            {
                kq = 0;
            }
            return kq;
        }
        /// <summary>
        /// Parses with double.Parse under the current culture. Any exception, including one for
        /// null or empty text, yields 0, so callers cannot tell a blank cell from a real zero.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double kq;
            try
            {
                kq = double.Parse(b_bien);
            }
            catch
            {
                kq = 0;
            }
            return kq;
        }

        // kiem tra so lieu thu buu phat: ket tra ngay 30/03/2005
        private int ktra_th_bp(ref DataTable b_dt)
        {
            // Checks every row of b_dt, whose rows must line up by index with gr_lke.Rows because
            // failing cells are activated there. Columns are checked by name in the switch. The
            // first broken rule shows a message and returns 0; a return of 1 means every row
            // passed. b_dt is passed by ref and changed in place: ma_dvi and ma_dvi_htai are
            // overwritten and empty cells become "0".
            se.se_nsd then_nsd = se.Fse_KTRA();
            // The user's unit code; several rules below are waived for listed units.
            string b_ma_dvi = then_nsd.ma_dvi;
            // kenh.CHUAN_BI_SO_LIEU_SESSION is called when the session customer table
            // se.b_dt_ma_kh has no rows, before any ma_kh or ng_nhan code is looked up in it.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            for (int i = 0; i < b_dt.Rows.Count; i++)
                {
                for (int j=0; j < b_dt.Columns.Count; j++)
                {
                    string b_ten_cot = b_dt.Columns[j].ColumnName;
                    // DBNull cells give an empty string here.
                    string b_gtri = b_dt.Rows[i][j].ToString();

                    switch (b_ten_cot)
                        {
                        case "so_hieu":
                            // The bill number must pass kytu.P_KTRA_ASCII.
                            if (!kytu.P_KTRA_ASCII(b_gtri))
                            {
                            MessageBox.Show("Sai ký tự bill");
                            gr_lke.Rows[i].Cells[j].Activate();
                            return 0;
                            }
                            break;

                        case "ma_kh":
                            string b_ktra1 = "K";
                            int k = 0;

                            // Linear scan of the customer table. Stored codes are trimmed but the
                            // entered value is not, so an entered code with surrounding spaces
                            // does not match.
                            while (k < se.b_dt_ma_kh.Rows.Count)
                            {
                                if (b_gtri == se.b_dt_ma_kh.Rows[k]["ma"].ToString().Trim())
                                {
                                    b_ktra1 = "C";
                                    break;
                                }
                                k = k + 1;
                            }
                            if (b_ktra1 == "K")
                            {
                                MessageBox.Show("Mã khách hàng không hợp lệ");
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "bang_cuoc":
                            // A bang_cuoc of "0" is accepted only when the khai_thac setting is
                            // "C".
                            if (b_gtri == "0")
                            {
                                if (lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "kluong":
                            double b_kluong = chuyen.OBJ_N(b_gtri);
                            // A zero weight passes only for the four unit codes listed.
                            if (b_kluong == 0)
                            {
                                if (b_ma_dvi != "631" & b_ma_dvi != "160" &b_ma_dvi !="720" & b_ma_dvi !="130")
                                {
                                    MessageBox.Show("Khối lượng không hợp lệ");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "tinh":
                            string b_loi = chuyen.OBJ_S(b_gtri);
                            // The destination must be neither empty nor "0"; the message
                            // identifies the row by its stt cell.
                            if (b_loi == "" || b_loi == "0")
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "huyen":
                            string b_huyen = chuyen.OBJ_S(b_gtri);
                            // huyen must be exactly "0" or "1"; tong_cuoc1 relies on "1" to take
                            // cuoc_hx off the surcharge base.
                            if (b_huyen != "0" & b_huyen != "1")
                            {
                                MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "stt":
                            string b_stt1 = chuyen.OBJ_S(b_gtri);
                            // stt must parse as an int; the parsed value itself is discarded.
                            try
                            {
                                int b_v = int.Parse(b_stt1);
                            }
                            catch
                            {
                                MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        default:
                            // Columns without a case of their own land here. ma_dvi and
                            // ma_dvi_htai are overwritten with the user's unit and the tinh_gui
                            // text rather than checked.
                            if (b_ten_cot == "ma_dvi")
                                b_dt.Rows[i][j] = b_ma_dvi;
                            if (b_ten_cot == "ma_dvi_htai")
                                b_dt.Rows[i][j] = tinh_gui.Text;
                            // tong cuoc=0 check lai neu phat===> thu 5b
                            if (b_ten_cot == "tong_cuoc")
                            {
                                // For unit 250, the five listed customer codes may save with an
                                // empty or zero total. Other units outside the list below need a
                                // tong_cuoc that is neither empty nor "0".
                                String kh = gr_lke.Rows[i].Cells["ma_kh"].Text;
                                if (b_ma_dvi == "250" &  (kh=="TTHY" || kh=="TTCM" || kh=="TTHCM" || kh=="TTBG" || kh=="TTBN")) // chap nhan cuoc chinhj an khach han 28/8/23
                                {

                                }
                                else
                                if (b_gtri == "" || b_gtri == "0")
                                    if (b_ma_dvi != "520" & b_ma_dvi != "610" & b_ma_dvi != "590" &
                                    b_ma_dvi != "720" & b_ma_dvi != "740" & b_ma_dvi != "741" & b_ma_dvi != "150" & b_ma_dvi != "641" &
                                    b_ma_dvi != "180" & b_ma_dvi != "181" &
                                    b_ma_dvi != "182" & b_ma_dvi != "183" &
                                    b_ma_dvi != "184" & b_ma_dvi != "185" & b_ma_dvi != "540" & b_ma_dvi != "330"
                                    & b_ma_dvi != "310"   & b_ma_dvi != "631" &
                                    b_ma_dvi != "840" & b_ma_dvi != "841" & b_ma_dvi != "842"
                                    & b_ma_dvi != "160" & b_ma_dvi != "130")
                                {                               
                                    // The message shows the zero-based loop index i; the grid is
                                    // then put into edit mode on the offending cell.
                                    MessageBox.Show("Lỗi: Chưa nhập cước " + i.ToString() + " " + gr_lke.Rows[i].Cells["tinh"].Text);
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                    return 0;
                                }
                            }
                            if (b_ten_cot == "ng_nhan")
                            {
                                // The payment type pt_tt decides the ng_nhan rule. "T" needs a
                                // non-empty code found in se.b_dt_cbo, "P" needs a payer code
                                // unless the unit is in the list below, and any other value is not
                                // checked.
                                String then_trang_thai = b_dt.Rows[i]["pt_tt"].ToString();
                                if (then_trang_thai == "T")
                                {
                                    if (b_gtri == "")
                                    {
                                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                        gr_lke.Rows[i].Cells[j].Activate();
                                        return 0;
                                    }
                                    int tv = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_gtri);
                                    if (tv < 0)
                                    {
                                        MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                        return 0;
                                    }
                                }
                                else
                                if (then_trang_thai == "P")
                                {
                                    // The payer rule runs only for units outside this list; the
                                    // condition also requires b_kieu_cty to differ from "560".
                                    if (b_ma_dvi != "650" &
                                        b_ma_dvi != "680" &
                                        b_ma_dvi != "681" &
                                        b_ma_dvi != "682" &
                                        b_ma_dvi != "683" &
                                        b_ma_dvi != "684" &
                                        b_ma_dvi != "685" &
                                        b_ma_dvi != "686" &
                                        b_ma_dvi != "687" &
                                        b_ma_dvi != "688" &
                                        b_ma_dvi != "689" &
                                        b_ma_dvi != "690" &
                                        b_ma_dvi != "691" &
                                        b_ma_dvi != "160" &
                                        b_ma_dvi != "260" &
                                        b_ma_dvi != "261" &
                                        b_ma_dvi != "262" &
                                        b_ma_dvi != "710" &
                                        b_ma_dvi != "720" &
                                        b_ma_dvi != "630" &
                                        b_ma_dvi != "631" &
                                        b_ma_dvi != "730" &
                                        b_ma_dvi != "740" &
                                        b_ma_dvi != "170" &
                                        b_ma_dvi != "171" &
                                        b_ma_dvi != "172" &
                                        b_ma_dvi != "685" &
                                        b_ma_dvi != "686" &
                                        b_ma_dvi != "687" &
                                        b_ma_dvi != "688" &
                                        b_ma_dvi != "689" &
                                        b_ma_dvi != "690" &
                                        b_ma_dvi != "691" &
                                        b_ma_dvi != "610" &
                                        b_ma_dvi != "611" &
                                        b_ma_dvi != "612" &
                                         b_ma_dvi != "590" &
                                          b_ma_dvi != "613" &
                                           b_ma_dvi != "614" &
                                        b_ma_dvi != "760" &
                                        b_ma_dvi != "144" &
                                        b_ma_dvi != "141" &
                                        b_ma_dvi != "140" &
                                        b_ma_dvi != "180" & b_ma_dvi != "181" &
                                        b_ma_dvi != "182" & b_ma_dvi != "183" &
                                        b_ma_dvi != "184" &
                                        b_ma_dvi != "110" &
                                        b_ma_dvi != "120" &
                                        b_ma_dvi != "150" &
                                        b_ma_dvi != "190" &
                                        b_ma_dvi != "641" &
                                        b_ma_dvi != "280" &
                                        b_ma_dvi != "300" & b_ma_dvi != "260" &
                                        b_ma_dvi != "310" & b_ma_dvi != "320" &
                                        b_ma_dvi != "330" &
                                        b_ma_dvi != "350" &
                                        b_ma_dvi != "642" &
                                        b_ma_dvi != "380" &
                                        b_ma_dvi != "390" &
                                        b_ma_dvi != "400" & b_ma_dvi != "290" &
                                        b_ma_dvi != "420" &
                                        b_ma_dvi != "430" &
                                        b_ma_dvi != "440" &
                                        b_ma_dvi != "460" &
                                        b_ma_dvi != "210" &
                                        b_ma_dvi != "500" & b_ma_dvi != "220" & b_ma_dvi != "340" &
                                        b_ma_dvi != "660" &
                                        b_ma_dvi != "550" &
                                        b_ma_dvi != "510" &
                                        b_ma_dvi != "580" &
                                        b_ma_dvi != "240" &
                                        b_ma_dvi != "590" &
                                        b_ma_dvi != "570" &
                                        b_ma_dvi != "100" &
                                        b_ma_dvi != "820" &
                                        b_ma_dvi != "530" & b_ma_dvi != "531" &
                                        b_ma_dvi != "533" &
                                        b_ma_dvi != "534" & b_ma_dvi != "535" &
                                        b_ma_dvi != "480" & b_kieu_cty != "560" & b_ma_dvi != "150")
                                    {
                                        // An empty or "0" payer code is rejected.
                                        if (b_gtri != "" & b_gtri != "0")
                                        {     
                                            string b_ma_nhanvp = b_gtri;
                                            // The first character picks where the rest of the code
                                            // is looked up. "K" searches the customer table; "D"
                                            // searches se.b_dt_dvi and then the customer table;
                                            // any other prefix is rejected. Example: "D123" looks
                                            // up "123".
                                            string b_ma_nhanvp1 = b_ma_nhanvp.Substring(0, 1);
                                            string b_ma_nhanvp2 = b_ma_nhanvp.Substring(1);
                                            if (b_ma_nhanvp1 == "K")
                                            {
                                                int tv4 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_nhanvp2);
                                                if (tv4 < 0)
                                                {
                                                    MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                    return 0;
                                                }
                                            }
                                            else
                                             if (b_ma_nhanvp1 == "D")
                                            {
                                                int tv1 = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", b_ma_nhanvp2);
                                                if (tv1 < 0)
                                                {
                                                    tv1 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_nhanvp2);
                                                    if (tv1 < 0)
                                                    {
                                                        MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
                                                        return 0;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:" + gr_lke.Rows[i].Cells["stt"].Value.ToString());                                            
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
                            }
                            else
                                if (b_ten_cot == "ng_phat")
                            {
                                if (b_ma_dvi == "200")
                                {
                                }
                            }
                            else

                            if (b_ten_cot == "ma_tinh")
                            {
                                {
                                    // A ma_tinh of exactly three characters is rejected; other
                                    // lengths pass.
                                    string b_ma_tinh = b_dt.Rows[i]["ma_tinh"].ToString();
                                    if (b_ma_tinh.Length == 3)
                                    {
                                        MessageBox.Show("Mã tỉnh không hợp lệ");
                                        return 0;
                                    }

                                }
                            }
                            break;
                    }

                    // Any cell left empty, including DBNull, is stored back as "0" after its
                    // check.
                    if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null)
                        b_dt.Rows[i][j] = "0";
                // These totals checks sit inside the column loop, so they run after each column of
                // the row. cuoc_chinh + cuoc_bs + p_phi, rounded away from zero, must be within 1
                // of tong_cuoc. Example: 95000 + 0 + 5000 = 100000 passes against 100001 but fails
                // against 100002.
                double b_tong_cuoc = chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
                // The four-decimal rounding comes first, so a sum such as 100.49999 becomes 100.5
                // and then rounds up to 101.
                b_tong_cuoc = Math.Round(b_tong_cuoc, 4);
                if (Math.Abs(Math.Round(b_tong_cuoc, 0, MidpointRounding.AwayFromZero) - chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"])) > 1)
                {
                    MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                    gr_lke.Rows[i].Activate();
                    return 0;
                }


                // For VND, charge plus VAT must be within 1 of dthu, except for units 610 and 590.
                // Math.Round here uses the default to-even mode.
                double b_tong_vat = b_tong_cuoc + chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
                if (then_nsd.ma_dvi == "610" | then_nsd.ma_dvi == "590")
                {
                }
                else
                {
                    if ((Math.Abs(Math.Round(b_tong_vat, 0) - chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) > 1) & ma_nt.Text == "VND")
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                        gr_lke.Rows[i].Activate();
                        return 0;
                    }
                }

                // For VND, dthu_qd must be within 1 of dthu; this holds when tong_cuoc1 or
                // tong_cuoc_dong copied dthu across.
                if (Math.Abs(chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]) - chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) > 1 & ma_nt.Text == "VND")
                {
                    MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                    gr_lke.Rows[i].Activate();
                    return 0;
                }
                }
            }
            // Reached only when every column of every row passed.
            return 1;
        }
    }
}
