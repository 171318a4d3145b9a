/*
 * Works out the charges of a grid of item rows and checks a table of those rows before use.
 * tong_cuoc1 handles the active row and tong_cuoc_dong handles a row given by index: each reads
 * the row's charge cells, takes b_phu_phi percent as a surcharge on a base picked by FQL_KTRA
 * flags, derives VAT from ma_nt, b_vat and b_vat_dv, applies the chk_vat setting, and writes
 * tong_cuoc, p_phi, vat, dthu and dthu_qd back into that row. ktra_th_bp walks a DataTable cell by
 * cell, applies per-column rules, fills two unit columns and rechecks the same totals relations,
 * stopping at the first failure. chuyen_double and chuyen_int give 0 when text does not parse.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : fnhap
    {
        /// <summary>
        /// Recomputes surcharge, VAT, total and revenue for the grid's active row from its own
        /// charge cells and writes the results back into that same row.
        /// </summary>
        void tong_cuoc1()
        {
            // Any exception inside the calculation, such as a cell name the grid lacks, skips
            // every write below and blanks the row's tong_cuoc cell instead.
            try
            {

                double cuoc_hxf, cuoc_chinhf, cuoc_phatf, cuoc_bsf;
                string so_hieuf = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string huyenf = gr_lke.ActiveRow.Cells["huyen"].Text;
                double cuoc_codf = 0;

                // chuyen_double turns empty or non-numeric cell text into 0, so a blank charge
                // cell simply adds nothing to the sums below.
                cuoc_hxf = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                cuoc_chinhf = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                cuoc_phatf = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                cuoc_bsf = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);

                // cuocf is the main charge less cuoc_hx. It is used as the surcharge base only
                // when the ppnl_dv and ppnl_hx flags are not "C" and the huyen cell is "1".
                double cuocf = cuoc_chinhf - cuoc_hxf;

                // The cuoc_cod plus cuoc_ct amount is taken off the surcharge base only in the
                // ppnl_dv branch when ppnl_cod is not "C".
                cuoc_codf = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);

                // tcuoc is main charge plus cuoc_bs. ktra_th_bp later requires tong_cuoc to equal
                // cuoc_chinh + cuoc_bs + p_phi, which is the value written below. cuoc_phat is
                // read and written back unchanged.
                double tcuoc = cuoc_chinhf + cuoc_bsf;
                double cuoc_phatff = cuoc_phatf;
                double p_phi = 0, vat = 0;

                // The surcharge is b_phu_phi percent of a base chosen by the flags. With ppnl_dv
                // and ppnl_cod both "C", tcuoc 111000 and b_phu_phi 10 give p_phi 11100.
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                        p_phi = Math.Round(tcuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    else
                        p_phi = Math.Round((tcuoc - cuoc_codf) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // These three roundings use Math.Round's default banker's rounding instead of
                    // AwayFromZero, so a half goes to the even neighbour. A base of 250 at 1
                    // percent gives 2.5, which becomes 2 here but 3 in the ppnl_dv branch.
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_hx") == "C")
                        p_phi = Math.Round(cuoc_chinhf * b_phu_phi / 100);
                    else
                        if (huyenf == "1")
                        p_phi = Math.Round(cuocf * b_phu_phi / 100);
                    else
                        p_phi = Math.Round(cuoc_chinhf * b_phu_phi / 100);
                }
                // For VND all amounts round to whole units. Any other currency recomputes p_phi at
                // two decimals in the else branch, replacing the value just computed.
                if (ma_nt.Text == "VND")
                {
                    // When b_vat is positive, VAT is added on top at one tenth. Otherwise the
                    // amounts are treated as already VAT-inclusive and VAT is extracted as one
                    // eleventh, so 110000 gives 10000.
                    if (b_vat > 0)
                    {
                        // With b_vat_dv zero, only main charge plus surcharge are taxed on top,
                        // while cuoc_bs is treated as inclusive. Main 100000, cuoc_bs 11000 and
                        // p_phi 11100 give 11110 + 1000 = 12110.
                        if (b_vat_dv == 0)
                            vat = Math.Round((cuoc_chinhf + p_phi) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(cuoc_bsf / 11, 0, MidpointRounding.AwayFromZero);
                        else
                            vat = Math.Round((tcuoc + p_phi) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((tcuoc + p_phi) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Uses the same base selection as above, including the huyen rule, but every
                    // branch rounds half away from zero to two decimals.
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")//theo dich vu
                    {
                        if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                            p_phi = Math.Round(tcuoc * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                        else
                            p_phi = Math.Round((tcuoc - cuoc_codf) * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        if (Cthuvien.lenh.FQL_KTRA("ppnl_hx") == "C")//huong xa
                            p_phi = Math.Round(cuoc_chinhf * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                        else
                            if (huyenf == "1")
                            p_phi = Math.Round(cuocf * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                        else
                            p_phi = Math.Round(cuoc_chinhf * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    // VAT added on top keeps four decimals, while extracted VAT keeps two.
                    if (b_vat > 0)
                    {
                        vat = Math.Round((tcuoc + p_phi) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((tcuoc + p_phi) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }
                // dthuf starts as charge plus surcharge. Only a positive b_vat adds vat to it.
                double dthuf = tcuoc + p_phi;
                if (b_vat > 0)
                {
                    // When b_vat_dv is zero, the cuoc_bs part enters revenue without its inclusive
                    // VAT. Continuing the example: 100000 + round(11000/11*10) = 10000, then +
                    // 11100 + 12110 gives 133210.
                    if (b_vat_dv > 0)
                        dthuf = dthuf + vat;
                    else
                        dthuf = cuoc_chinhf + Math.Round((cuoc_bsf / 11 * 10), 0, MidpointRounding.AwayFromZero) + p_phi + vat;
                }
                // Unchecking chk_vat removes VAT from the result. If b_vat is zero the charges
                // were VAT-inclusive, so main, cuoc_bs and surcharge are first divided by 1.10
                // (110000 becomes 100000) and tcuoc is rebuilt from the reduced parts.
                if (!chk_vat.Checked)//khong co vat
                {
                    if (b_vat == 0)
                    {
                        cuoc_chinhf = Math.Round(cuoc_chinhf / 1.10, 0, MidpointRounding.AwayFromZero);
                        cuoc_bsf = Math.Round(cuoc_bsf / 1.10, 0, MidpointRounding.AwayFromZero);
                        tcuoc = cuoc_chinhf + cuoc_bsf;
                        p_phi = Math.Round(p_phi / 1.10, 0, MidpointRounding.AwayFromZero);
                    }
                    vat = 0;
                    // Revenue then equals the possibly reduced total, with vat forced to 0, so the
                    // tong_cuoc and dthu cells written below agree.
                    dthuf = tcuoc + p_phi;
                }
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = tcuoc + p_phi;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = cuoc_phatff;
                gr_lke.ActiveRow.Cells["p_phi"].Value = p_phi;
                gr_lke.ActiveRow.Cells["vat"].Value = vat;
                gr_lke.ActiveRow.Cells["dthu"].Value = dthuf;
                // Only USD converts revenue at rate b_tg, rounded to whole units, so 12.5 at 24000
                // gives 300000. Every other currency, VND included, copies dthu unchanged, which
                // is what ktra_th_bp's dthu_qd check expects for VND.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthuf * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthuf;
                }
            }

            catch (Exception)
            { gr_lke.ActiveRow.Cells["tong_cuoc"].Value = ""; }
        }
        /// <summary>
        /// Row-index variant of tong_cuoc1 for row b_dong. It differs in three ways: the COD amount
        /// comes from se.ket_qua instead of the grid, the non-service surcharge always uses
        /// cuoc_chinh with no huyen or ppnl_hx rule, and the non-VND surcharge is always based on
        /// tong_cuoc.
        /// </summary>
        void tong_cuoc_dong(int b_dong)
        {
            try
            {

                double cuoc_chinhf, cuoc_bsf, cuoc_phatf;
                string so_hieuf;
                cuoc_chinhf = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                cuoc_phatf = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                cuoc_bsf = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                so_hieuf = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double tong_cuoc;
                double cuoc_codf = 0;
                // The row of se.ket_qua whose so_hieu matches this grid row supplies cuoc_cod and
                // cuoc_ct. If anything in this lookup throws, the empty catch leaves cuoc_codf at
                // 0 and the calculation continues.
                try
                {
                    int dr = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieuf);
                    cuoc_codf = chuyen.OBJ_N(se.ket_qua.Rows[dr]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[dr]["cuoc_ct"].ToString());
                }
                catch { }

                tong_cuoc = cuoc_chinhf + cuoc_bsf;
                double cuoc_phatff = cuoc_phatf;
                double p_phi = 0, vat = 0;

                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                        p_phi = Math.Round(tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    else
                        p_phi = Math.Round((tong_cuoc - cuoc_codf) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Uses banker's rounding, like the ppnl_hx branch of tong_cuoc1.
                    p_phi = Math.Round(cuoc_chinhf * b_phu_phi / 100);
                }
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            vat = Math.Round((cuoc_chinhf + p_phi) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(cuoc_bsf / 11, 0, MidpointRounding.AwayFromZero);
                        else
                            vat = Math.Round((tong_cuoc + p_phi) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((tong_cuoc + p_phi) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // For non-VND currencies the surcharge is recomputed on the full charge at two
                    // decimals, whatever the ppnl flags checked above.
                    p_phi = Math.Round(tong_cuoc * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        vat = Math.Round((tong_cuoc + p_phi) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((tong_cuoc + p_phi) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }
                // Revenue, the chk_vat reduction and the written cells follow the same rules and
                // worked numbers as in tong_cuoc1.
                double dthuf = tong_cuoc + p_phi;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        dthuf = dthuf + vat;
                    else
                        dthuf = cuoc_chinhf + Math.Round((cuoc_bsf / 11 * 10), 0, MidpointRounding.AwayFromZero) + p_phi + vat;
                }
                if (!chk_vat.Checked)//khong co vat
                {
                    if (b_vat == 0)
                    {
                        cuoc_chinhf = Math.Round(cuoc_chinhf / 1.10, 0, MidpointRounding.AwayFromZero);
                        cuoc_bsf = Math.Round(cuoc_bsf / 1.10, 0, MidpointRounding.AwayFromZero);
                        tong_cuoc = cuoc_chinhf + cuoc_bsf;
                        p_phi = Math.Round(p_phi / 1.10, 0, MidpointRounding.AwayFromZero);
                    }
                    vat = 0;
                    dthuf = tong_cuoc + p_phi;
                }
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = tong_cuoc + p_phi;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = cuoc_phatff;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = p_phi;
                gr_lke.Rows[b_dong].Cells["vat"].Value = vat;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = dthuf;
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(dthuf * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = dthuf;
                }
            }

            catch (Exception)
            { gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = ""; }
        }
        /// <summary>
        /// Parses the text as a number and rounds it down to an int, so "3.7" gives 3 and "-2.5"
        /// gives -3. Text that does not parse, or a value outside the int range, yields 0.
        /// </summary>
        int chuyen_int(string b_bien)
        {
            int kq;
            try
            {
                kq = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
            }
            catch { kq = 0; }
            return kq;
        }
        /// <summary>
        /// Returns 0 for null, empty or unparsable text instead of throwing. double.Parse follows
        /// the current culture's number format, so the grid's decimal separator must match it.
        /// </summary>
        double chuyen_double(string b_bien)
        {
            double kq;
            try
            {
                kq = double.Parse(b_bien);
            }
            catch { kq = 0; }
            return kq;
        }

        /// <summary>
        /// Validates every cell of every row of b_dt, using rules keyed on the column name, and
        /// overwrites ma_dvi and ma_dvi_htai in place. On the first failure it shows a message,
        /// often activates the grid cell at the same indices i and r, and returns 0. It returns 1
        /// only if everything passes. The activated cell is the offending one only when b_dt rows
        /// and columns line up with gr_lke.
        /// </summary>
        int ktra_th_bp(ref DataTable b_dt)
        {
            // ma_dvif, the unit code from se.Fse_KTRA, decides the exemption lists used by several
            // cases below.
            se.se_nsd a_se = se.Fse_KTRA();
            string ma_dvif = a_se.ma_dvi;
            // kenh.CHUAN_BI_SO_LIEU_SESSION is called only when se.b_dt_ma_kh has no rows, before
            // the customer-code lookups below read that table.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                for (int r = 0; r < b_dt.Columns.Count; r++)
                {
                    string b_ten = b_dt.Columns[r].ColumnName;
                    string b_so = b_dt.Rows[i][r].ToString();

                    string co_ma; double tong_bill; double kluongf; double tong_dthu; string tinhf;
                    string qw, qx, qy; string huyenf; string sttf, pt_ttf; int ra; int rd; string ma_khf; string ma_tinhf;
                    int dong;
                    // Each case checks or rewrites the current cell. Unlisted column names fall to
                    // default and get only the blank-to-zero and totals checks after the switch.
                    switch (b_ten)
                    {
                        // The match is case-insensitive on the entered code only: the input is
                        // upper-cased and compared with the trimmed ma values, so a stored code
                        // matches only if it is itself upper case. co_ma stays "K" unless a match
                        // is found.
                        case "ma_kh":
                            co_ma = "K"; dong = 0;
                            while (dong < se.b_dt_ma_kh.Rows.Count)
                            {
                                if (b_so.ToUpper() == se.b_dt_ma_kh.Rows[dong]["ma"].ToString().Trim())
                                {
                                    co_ma = "C";
                                    break;
                                }
                                dong++;
                            }
                            if (co_ma == "K")
                            {
                                MessageBox.Show("Mã khách hàng không hợp lệ"); gr_lke.Rows[i].Cells[r].Activate(); return 0;
                            }
                            break;
                        case "bang_cuoc":
                            // A bang_cuoc of "0" is accepted only when the khai_thac flag is "C".
                            if (b_so == "0")
                            {
                                if (lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi"); gr_lke.Rows[i].Cells[r].Activate(); return 0;
                                }
                            }
                            break;
                        case "kluong":
                            // A zero weight is rejected unless ma_dvif is one of the three unit
                            // codes listed.
                            kluongf = chuyen.OBJ_N(b_so);
                            if (kluongf == 0)
                            {
                                if (!(ma_dvif == "631" || ma_dvif == "160" || ma_dvif == "720"))
                                {
                                    MessageBox.Show("Khối lượng không hợp lệ"); gr_lke.Rows[i].Cells[r].Activate(); return 0;

                                }


                            }
                            break;

                        case "tinh":
                            tinhf = chuyen.OBJ_S(b_so);
                            // An empty or "0" tinh is rejected, and the message cites the row's
                            // stt value.
                            if (tinhf == "" || tinhf == "0")
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString()); gr_lke.Rows[i].Cells[r].Activate(); return 0;
                            }
                            break;
                        case "huyen":
                            huyenf = chuyen.OBJ_S(b_so);
                            // huyen must be exactly "0" or "1", the values tong_cuoc1 tells apart
                            // when it picks the surcharge base.
                            if ((huyenf != "0") & (huyenf != "1"))
                            {
                                MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString()); gr_lke.Rows[i].Cells[r].Activate(); return 0;
                            }
                            break;
                        case "stt":
                            sttf = chuyen.OBJ_S(b_so);
                            // stt must parse as an int, so "1.0" or a blank fails.
                            try { int.Parse(sttf); } catch { MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString()); gr_lke.Rows[i].Cells[r].Activate(); return 0; }

                            break;
                        case "ma_dvi":
                            // These two columns are overwritten rather than checked: ma_dvi gets
                            // ma_dvif and ma_dvi_htai gets the tinh_gui text.
                            b_dt.Rows[i][r] = ma_dvif;
                            break;
                        case "ma_dvi_htai":
                            b_dt.Rows[i][r] = tinh_gui.Text;
                            break;
                        case "tong_cuoc":
                            ma_khf = gr_lke.Rows[i].Cells["ma_kh"].Text;
                            // For unit 250 with one of the five customer codes listed, the
                            // tong_cuoc rule is skipped entirely. Otherwise an empty or zero total
                            // is an error unless the unit is in the exemption list, and on error
                            // the cell is also put into edit mode.
                            if (ma_dvif == "250" && (ma_khf == "TTHY" || ma_khf == "TTCM" || ma_khf == "TTHCM" || ma_khf == "TTBG" || ma_khf == "TTBN"))
                            {
                            }
                            else
                            {
                                if (b_so == "" || b_so == "0")
                                {
                                    if (!(ma_dvif == "520" || ma_dvif == "610" || ma_dvif == "590" || ma_dvif == "591" || ma_dvif == "720" || ma_dvif == "740"
                                     || ma_dvif == "741" || ma_dvif == "150" || ma_dvif == "641" || ma_dvif == "180" || ma_dvif == "181" || ma_dvif == "182" || ma_dvif == "183" || ma_dvif == "184" || ma_dvif == "185"
                                     || ma_dvif == "540" || ma_dvif == "330" || ma_dvif == "310" || ma_dvif == "631" || ma_dvif == "850" || ma_dvif == "920"))
                                    {
                                        MessageBox.Show("Lỗi: Chưa nhập cước " + i.ToString() + " " + gr_lke.Rows[i].Cells["tinh"].Text);
                                        gr_lke.Rows[i].Cells[r].Activate();
                                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                        return 0;
                                    }

                                }
                            }
                            break;
                        case "ng_nhan":
                            // The ng_nhan rule depends on the same row's pt_tt value. "T" requires
                            // a code present in se.b_dt_cbo, "P" requires a prefixed party code
                            // for the units listed below, and any other value is not checked.
                            pt_ttf = b_dt.Rows[i]["pt_tt"].ToString();
                            if (pt_ttf == "T")
                            {
                                if (b_so == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận"); gr_lke.Rows[i].Cells[r].Activate(); return 0;
                                }
                                else
                                {
                                    dong = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_so);
                                    if (dong < 0)
                                    {
                                        MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo"); return 0;
                                    }
                                }
                            }
                            else
                            {
                                if (pt_ttf == "P")
                                {
                                    // Units outside this list pass with any value. Only listed
                                    // units go on to the party-code check in the else branch.
                                    if (!(ma_dvif == "650" || ma_dvif == "680" || ma_dvif == "681" || ma_dvif == "682" || ma_dvif == "683" || ma_dvif == "684" || ma_dvif == "685" || ma_dvif == "686" || ma_dvif == "687" || ma_dvif == "688" || ma_dvif == "689" || ma_dvif == "690" || ma_dvif == "691" || ma_dvif == "160" || ma_dvif == "260" || ma_dvif == "261"
                                       || ma_dvif == "262" || ma_dvif == "710" || ma_dvif == "720" || ma_dvif == "630" || ma_dvif == "631" || ma_dvif == "730" || ma_dvif == "740" || ma_dvif == "170" || ma_dvif == "171" || ma_dvif == "172" || ma_dvif == "685" || ma_dvif == "686" || ma_dvif == "687" || ma_dvif == "688" || ma_dvif == "689" || ma_dvif == "690" || ma_dvif == "691" || ma_dvif == "610" || ma_dvif == "611" || ma_dvif == "612" || ma_dvif == "590" || ma_dvif == "613" || ma_dvif == "614" || ma_dvif == "760" || ma_dvif == "144" || ma_dvif == "141" || ma_dvif == "180" || ma_dvif == "181" || ma_dvif == "182" || ma_dvif == "183" || ma_dvif == "184" || ma_dvif == "110" || ma_dvif == "120" || ma_dvif == "150" || ma_dvif == "190" || ma_dvif == "641" || ma_dvif == "280" || ma_dvif == "300" || ma_dvif == "260" || ma_dvif == "310" || ma_dvif == "320" || ma_dvif == "620" || ma_dvif == "470" || ma_dvif == "330" || ma_dvif == "350" || ma_dvif == "642" || ma_dvif == "380" || ma_dvif == "390" || ma_dvif == "400" || ma_dvif == "401" || ma_dvif == "290" || ma_dvif == "420" || ma_dvif == "430" || ma_dvif == "440" || ma_dvif == "460" || ma_dvif == "210" || ma_dvif == "500" || ma_dvif == "220" || ma_dvif == "340" || ma_dvif == "660" || ma_dvif == "550" || ma_dvif == "510" || ma_dvif == "580" || ma_dvif == "240" || ma_dvif == "590" || ma_dvif == "591" || ma_dvif == "850" || ma_dvif == "351"))
                                    {

                                    }
                                    else
                                    {
                                        if (b_so != "" & b_so != "0")
                                        {

                                            // The first character picks the lookup and the rest is
                                            // the code. "K123" looks up 123 in se.b_dt_ma_kh,
                                            // while "D123" tries se.b_dt_dvi and then
                                            // se.b_dt_ma_kh. Any other prefix is an error, and a
                                            // negative index from Fi_TIM_ROW counts as not found.
                                            qw = b_so;
                                            qx = qw.Substring(0, 1);
                                            qy = qw.Substring(1);
                                            if (qx == "K")
                                            {
                                                ra = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", qy);
                                                if (ra < 0)
                                                {
                                                    MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo"); return 0;
                                                }

                                            }
                                            else
                                            {
                                                if (qx == "D")
                                                {
                                                    rd = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", qy);
                                                    if (rd < 0)
                                                    {
                                                        rd = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", qy);
                                                        if (rd < 0)
                                                        {
                                                            MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo"); return 0;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:" + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                                    return 0;
                                                }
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
                            break;
                        case "ma_tinh":
                            ma_tinhf = b_dt.Rows[i]["ma_tinh"].ToString();
                            // Any ma_tinh of exactly three characters is rejected. Other lengths,
                            // empty included, pass.
                            if (ma_tinhf.Length == 3)
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ"); return 0;
                            }
                            break;
                        default:
                            break;

                    }
                    // After the switch, a blank cell is stored as "0", so each column reads as "0"
                    // rather than empty once its own iteration has passed.
                    if (b_dt.Rows[i][r].ToString() == "" || b_dt.Rows[i][r] == null)
                    {
                        b_dt.Rows[i][r] = "0";
                    }
                    // This totals check sits inside the column loop, so it repeats for every
                    // column of the row. tong_cuoc must equal cuoc_chinh + cuoc_bs + p_phi rounded
                    // to four decimals, compared exactly as doubles.
                    tong_bill = chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
                    tong_bill = Math.Round(tong_bill, 4);
                    if (tong_bill != chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"]))
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString()); gr_lke.Rows[i].Activate(); return 0;
                    }
                    // For VND, dthu must equal that sum plus vat. Units 610, 590 and 591 skip this
                    // comparison.
                    tong_dthu = tong_bill + chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
                    if (!(ma_dvif == "610" || ma_dvif == "590" || ma_dvif == "591"))
                    {
                        if ((tong_dthu != chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) & ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString()); gr_lke.Rows[i].Activate(); return 0;
                        }
                    }

                    // For VND, dthu_qd must equal dthu. tong_cuoc1 and tong_cuoc_dong write the
                    // two equal for every currency except USD.
                    if ((chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]) != chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) & ma_nt.Text == "VND")
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString()); gr_lke.Rows[i].Activate(); return 0;

                    }
                }
            }
            // Reached only when every cell of every row has passed.
            return 1;
        }
    }
}
