/*
 * Computes freight charges for rows of the gr_lke grid and checks a DataTable of those rows before
 * saving. tong_cuoc1 prices the active row and tong_cuoc_dong prices a row by index. Both start
 * from the main and extra fees and add a percentage surcharge from the shared field b_phu_phi.
 * Both set the VAT rate from ngay_nh into the shared fields b_vat and b_vat_dv, then write the
 * total, surcharge, VAT, revenue and dthu_qd cells, converting with b_tg when ma_nt is USD.
 * ktra_th_bp walks every cell of the table and stops at the first bad value with a message. It
 * also normalizes some columns and re-checks that the stored parts add up to the totals within 1.
 * chuyen_double and chuyen_int turn text into numbers and fall back to 0.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using QuameFen;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : fnhap
    {

        /// <summary>
        /// Prices the active row of gr_lke in place. Main fee (cuoc_chinh) plus extra fee (cuoc_bs)
        /// form the base qc. cuoc_phat is read and written back unchanged and takes no part in any
        /// sum. The final cells are whole numbers, and cuoc_chinh is rebuilt last so that the saved
        /// parts match tong_cuoc exactly.
        /// </summary>
        private void tong_cuoc1()
        {
            // Any exception below, including an int.Parse failure when cuoc_chinh is rebuilt,
            // lands in the catch, which blanks tong_cuoc. Cells written before the failure keep
            // their new values.
            try

            {
                // cuoc_chinh and cuoc_bs are read through Value, the other fees through Text.
                // chuyen_double turns any unparsable text into 0.
                double bq = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString());
                double rbq = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // bqr is the main fee less cuoc_hx. It is used only as the surcharge base when
                // ppnl_hx is not C and huyen is 1.
                double bqr = bq - rbq;
                double b = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double lk = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString());


                string sohieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string huyen_p = gr_lke.ActiveRow.Cells["huyen"].Text;

                // m1 is cuoc_cod plus cuoc_ct. It is taken out of the surcharge base when the
                // service-wide surcharge rule applies but ppnl_cod is not C.
                double m1 = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                double qc = bq + lk;

                double bc = b;
                double ppn = 0;
                double tl_vat = 0;
                double vat = 0;
                double thu;

                // ko tinh % tren cod
                if (lenh.FQL_KTRA("ppnl_dv") == "C" || P_HOI_PPNL_DV() == "C")
                {
                    // Example with b_phu_phi 15, bq 800, lk 200 (qc 1000) and m1 300: ppnl_cod C
                    // gives 1000 × 15 / 100 = 150, otherwise (1000 − 300) × 15 / 100 = 105.
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        ppn = Math.Round(qc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        ppn = Math.Round((qc - m1) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }

                else

                {
                    // Without the service-wide rule the base never includes cuoc_bs. ppnl_hx C
                    // charges on the full main fee; otherwise huyen 1 uses the main fee net of
                    // cuoc_hx.
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        ppn = Math.Round(bq * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    else
                    {
                        // These two use Math.Round's default to-even midpoint rule, unlike the
                        // away-from-zero rounding elsewhere, so 12.5 becomes 12 here but 13 in the
                        // other branches.
                        if (huyen_p == "1")

                            ppn = Math.Round(bqr * b_phu_phi / 100);

                        else
                            ppn = Math.Round(bq * b_phu_phi / 100);

                    }

                }

                // The rate is picked from ngay_nh as converted by chuyen.CNG_SO: below 20230700
                // both b_vat and b_vat_dv become 10, otherwise 8. They are form fields, so the
                // choice persists after this call.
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

                tl_vat = b_vat / 100;

                // For VND the surcharge keeps its whole-number value from above and VAT keeps 3
                // decimals. When b_vat_dv is 0, VAT is charged on main fee plus surcharge, and the
                // extra fee contributes lk / (10 + 10·tl_vat) instead of lk × tl_vat.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            vat = Math.Round((bq + ppn) * tl_vat, 3, MidpointRounding.AwayFromZero) + Math.Round((lk) / ((10) + tl_vat * 10), 3, MidpointRounding.AwayFromZero);
                        else
                            vat = Math.Round((qc + ppn) * tl_vat, 3, MidpointRounding.AwayFromZero);

                    }
                    else
                    {
                        // With a zero rate the divisor is 10, so VAT is a tenth of qc + ppn, e.g.
                        // 1100 gives 110.
                        vat = Math.Round((qc + ppn) / ((10) + tl_vat * 10), 3, MidpointRounding.AwayFromZero);
                    }

                }
                else
                { ppn = Math.Round(qc * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero); // kernel lam tron 3

                    // Outside VND the surcharge is recomputed on all of qc at 3 decimals,
                    // replacing whichever rule chose it above, and VAT keeps 4 decimals.
                    if (b_vat > 0)
                    {

                        vat = Math.Round((qc + ppn) * tl_vat, 4, MidpointRounding.AwayFromZero);

                    }
                    else { vat = Math.Round((qc + ppn) / ((10) + tl_vat * 10), 3, MidpointRounding.AwayFromZero); }
                }

                // thu is the amount due. When b_vat is above 0 it gains VAT. If b_vat_dv is 0, the
                // extra fee is instead added as lk / (10 + 10·tl_vat) × 10, rounded.
                thu = qc + ppn;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0) thu += vat;
                    else
                        thu = bq + Math.Round((lk) / (10 + tl_vat * 10) * 10, 0, MidpointRounding.AwayFromZero)
                            + ppn + vat;
                }

                // When the rate is 0, the fees and surcharge are first divided by 1.1 to whole
                // numbers, e.g. 1100 becomes 1000. Then VAT is dropped and thu is just qc + ppn.
                if (!chk_vat.Checked) // THUT vat cho Hang trinh ky
                {
                    if (b_vat == 0)
                    {
                        bq = Math.Round(bq / 1.1, 0, MidpointRounding.AwayFromZero);
                        lk = Math.Round(lk / 1.1, 0, MidpointRounding.AwayFromZero);
                        qc = bq + lk;
                        ppn = Math.Round(ppn / 1.1, 0, MidpointRounding.AwayFromZero);
                    }

                    vat = 0;
                    thu = qc + ppn;
                }

                // The first writes store raw values. The writes after them overwrite tong_cuoc,
                // p_phi, vat and dthu with whole numbers.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = qc + ppn;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = bc;
                gr_lke.ActiveRow.Cells["p_phi"].Value = ppn;
                gr_lke.ActiveRow.Cells["vat"].Value = vat;
                gr_lke.ActiveRow.Cells["dthu"].Value = thu;
                gr_lke.ActiveRow.Cells["dthu"].Value = Math.Round(thu , MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["vat"].Value = Math.Round(vat, MidpointRounding.AwayFromZero);
                // tong_cuoc comes from rounded thu minus rounded VAT, not from qc + ppn, so the
                // stored VAT and total always add up to dthu. Example: thu 1080.4 and vat 80.5
                // give dthu 1080, vat 81 and tong_cuoc 999.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = Math.Round(thu, MidpointRounding.AwayFromZero) - Math.Round(vat, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["p_phi"].Value = Math.Round(ppn, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = Math.Round(lk, MidpointRounding.AwayFromZero);

                // cuoc_chinh absorbs every rounding difference. Continuing the example with p_phi
                // 50 and cuoc_bs 100, it becomes 999 − 50 − 100 = 849. The three parts then sum
                // exactly to tong_cuoc, as the first total check in ktra_th_bp needs.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value =
                      int.Parse(gr_lke.ActiveRow.Cells["tong_cuoc"].Value.ToString())
                    - int.Parse(gr_lke.ActiveRow.Cells["p_phi"].Value.ToString())
                    - int.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString());


                // For USD, dthu_qd is the unrounded thu times b_tg, rounded to a whole number. Any
                // other currency copies the already rounded dthu.
                if (this.ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = (Math.Round((double)thu * b_tg, 0, MidpointRounding.AwayFromZero));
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
        /// Prices the row at index b_dong with the same VAT and currency steps as tong_cuoc1, but
        /// the inputs and outputs differ. Here bq is main plus extra fee, and m1 comes from the
        /// session table Cthuvien.se.ket_qua, not the grid. Only the ppnl_dv flag selects the
        /// surcharge rule; P_HOI_PPNL_DV and ppnl_hx are not consulted. Results are written without
        /// the whole-number pass or the rebuild of cuoc_chinh.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try

            {
                double a = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double b = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double b1 = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                // huyen_p holds the bill number from so_hieu and is the key for the lookup below.
                string huyen_p = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double m1 = 0;
                // Finds the bill in Cthuvien.se.ket_qua to get cuoc_cod + cuoc_ct. If the lookup
                // or a conversion throws, the error is swallowed and m1 stays 0, so the
                // non-ppnl_cod rule then charges on all of bq.
                try
                {
                    int dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", huyen_p);
                    m1 = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[dong]["cuoc_cod"].ToString()) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[dong]["cuoc_ct"].ToString());
                }
                catch { }
                double bq = a + b1;
                double c;
                double ppn;
                double tl_vat;
                double vat;
                double thu;

                c = b;
                tl_vat = 0;
                ppn = 0;
                vat = 0;

                // ko tinh % tren cod
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    // Example with b_phu_phi 10, a 900, b1 100 and m1 200: ppnl_cod C gives 1000 ×
                    // 10 / 100 = 100, otherwise (1000 − 200) × 10 / 100 = 80.
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        ppn = Math.Round(bq * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        ppn = Math.Round((bq - m1) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }

                else

                {
                    // This uses the default to-even rounding on the main fee alone, so cuoc_bs
                    // carries no surcharge in this branch.
                    ppn = Math.Round(a * b_phu_phi / 100);  //ko tinh ppnl tren bphat
                }

                // Same date rule as tong_cuoc1, again overwriting the shared b_vat and b_vat_dv
                // fields.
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
                tl_vat = b_vat / 100;
                // As in tong_cuoc1, VND keeps the whole-number surcharge, while other currencies
                // recompute it on bq at 3 decimals.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            vat = Math.Round((a + ppn) * tl_vat, 3, MidpointRounding.AwayFromZero) + Math.Round((b1) / ((10) + tl_vat * 10), 3, MidpointRounding.AwayFromZero);
                        else
                            vat = Math.Round((bq + ppn) * tl_vat, 3, MidpointRounding.AwayFromZero);

                    }
                    else
                    {
                        vat = Math.Round((bq + ppn) / ((10) + tl_vat * 10), 3, MidpointRounding.AwayFromZero);
                    }

                }
                else
                { ppn = Math.Round(bq * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero); // kernel lam tron 3

                    if (b_vat > 0)
                    {

                        vat = Math.Round((bq + ppn) * tl_vat, 4, MidpointRounding.AwayFromZero);

                    }
                    else { vat = Math.Round((bq + ppn) / ((10) + tl_vat * 10), 3, MidpointRounding.AwayFromZero); }
                }
                // With b_vat above 0, thu gains VAT. When b_vat_dv is 0, b1 is added as b1 / (10 +
                // 10·tl_vat) × 10 instead.
                thu = a + b1 + ppn;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0) thu += vat;
                    else
                        thu = a + Math.Round((b1) / (10 + tl_vat * 10) * 10, 0, MidpointRounding.AwayFromZero)
                            + ppn + vat;
                }

                // As in tong_cuoc1, a cleared chk_vat removes VAT, so thu equals bq + ppn.
                if (!chk_vat.Checked) // THUT vat cho Hang trinh ky
                {
                    if (b_vat == 0)
                    {
                        a = Math.Round(a / 1.1, 0, MidpointRounding.AwayFromZero);
                        b1 = Math.Round(b1 / 1.1, 0, MidpointRounding.AwayFromZero);
                        bq = a + b1;
                        ppn = Math.Round(ppn / 1.1, 0, MidpointRounding.AwayFromZero);
                    }

                    vat = 0;
                    thu = bq + ppn;
                }

                // Values are stored as computed and may carry decimals. cuoc_chinh and cuoc_bs are
                // left as read.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = bq + ppn;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = c;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = ppn;
                gr_lke.Rows[b_dong].Cells["vat"].Value = vat;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = thu;
                // Outside USD, dthu_qd gets the same unrounded thu as dthu, so the two match
                // exactly for the last check in ktra_th_bp.
                if (this.ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = (Math.Round((double)thu * b_tg, 0, MidpointRounding.AwayFromZero));
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = thu;
                }


            }
            catch (Exception)
            {
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";

            }

        }

        /// <summary>
        /// Truncates toward negative infinity: "12.7" gives 12 and "-3.2" gives -4. double.Parse
        /// follows the current culture. Null, unparsable text, and results that int.Parse cannot
        /// read back (such as values too large for int) are caught and give 0.
        /// </summary>
        private int chuyen_int(string b_bien)

        {
            int kq = 0;
            try

            {
                kq = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
            }
            catch
            { kq = 0; }


            return kq;

        }

        /// <summary>
        /// Parses with the current culture's number format. Null, empty or non-numeric text yields
        /// 0, which the pricing methods then treat as a zero fee.
        /// </summary>
        private double chuyen_double(string b_bien)

        {
            double kq = 0;
            try

            {
                kq = double.Parse(b_bien);
            }
            catch
            { kq = 0; }


            return kq;

        }

        /// <summary>
        /// Checks b_dt cell by cell before saving. On the first bad cell it shows a message,
        /// usually activates the matching gr_lke cell and returns 0; 1 means every cell passed. The
        /// grid cell is found by the same row index, so b_dt rows must line up with grid rows. It
        /// also writes into b_dt: ma_dvi and ma_dvi_htai are overwritten, and empty cells become
        /// "0".
        /// </summary>
        private int ktra_th_bp(ref DataTable b_dt)
        {
            se.se_nsd cs = se.Fse_KTRA();
            string b_dvi = cs.ma_dvi;
            // The ma_kh and ng_nhan checks search se.b_dt_ma_kh, so an empty table triggers
            // Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION first.
            if (se.b_dt_ma_kh.Rows.Count == 0) Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();

            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                for (int j = 0; j < b_dt.Columns.Count; j++)
                {
                    string ct = b_dt.Columns[j].ColumnName;
                    string gt = b_dt.Rows[i][j].ToString();

                    double qc;
                    double bqr;
                    string btt;
                    double bt;
                    string b_tinh1;
                    string b;
                    string k;
                    string huyen_p;
                    int c;


                    // Each case checks one column by name. Columns not listed go straight to the
                    // empty-to-"0" step and the total checks.
                    switch (ct)
                    {
                        case "so_hieu":
                            if (!kytu.P_KTRA_ASCII(gt))
                            {
                                MessageBox.Show("Sai ký tự bill");
                                ((Infragistics.Win.UltraWinGrid.UltraGrid)gr_lke).Rows[i].Cells[j].Activate(); return 0;
                            }

                            break;
                        case "ma_kh":
                            btt = "K";
                            c = 0;

                            // Linear search of se.b_dt_ma_kh. Stored codes are trimmed but gt is
                            // not, so a code with surrounding spaces is rejected.
                            while (c < se.b_dt_ma_kh.Rows.Count)

                            {
                                if (gt == se.b_dt_ma_kh.Rows[c]["ma"].ToString().Trim())
                                { btt = "C"; break; }

                                c = c + 1;

                            }

                            if (btt == "K")
                            {
                                MessageBox.Show("Mã khách hàng không hợp lệ");
                                ((Infragistics.Win.UltraWinGrid.UltraGrid)gr_lke).Rows[i].Cells[j].Activate(); return 0;

                            }
                            break;

                        case "bang_cuoc":
                            if (gt == "0" && lenh.FQL_KTRA("khai_thac") != "C") // nhap bang cuoc ngoai tru so 0
                            {

                                MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                ((Infragistics.Win.UltraWinGrid.UltraGrid)gr_lke).Rows[i].Cells[j].Activate(); return 0;
                            }
                            break;
                        case "kluong":
                            bt = Cthuvien.chuyen.OBJ_N(gt);
                            if (bt == 0 && cs.ma_dvi != "631" && cs.ma_dvi != "160" && cs.ma_dvi != "720") { MessageBox.Show("Khối lượng không hợp lệ"); ((Infragistics.Win.UltraWinGrid.UltraGrid)gr_lke).Rows[i].Cells[j].Activate(); return 0; }
                            break;
                        case "tinh":
                            b_tinh1 = Cthuvien.chuyen.OBJ_S(gt);
                            if (b_tinh1 == "" || b_tinh1 == "0") { MessageBox.Show("Nơi đến không hợp lệ STT: " + ((Infragistics.Win.UltraWinGrid.UltraGrid)gr_lke).Rows[i].Cells["stt"].Value.ToString()); ((Infragistics.Win.UltraWinGrid.UltraGrid)gr_lke).Rows[i].Cells[j].Activate(); return 0; }
                            break;
                        // Only "0" and "1" are accepted, which matches the huyen == "1" test in
                        // tong_cuoc1.
                        case "huyen":
                            b = Cthuvien.chuyen.OBJ_S(gt);
                            if (b != "0" && b != "1") { MessageBox.Show("Huyện không hợp lệ STT: " + ((Infragistics.Win.UltraWinGrid.UltraGrid)gr_lke).Rows[i].Cells["stt"].Value.ToString()); ((Infragistics.Win.UltraWinGrid.UltraGrid)gr_lke).Rows[i].Cells[j].Activate(); return 0; }
                            break;
                        case "stt":
                            k = Cthuvien.chuyen.OBJ_S(gt);
                            try
                            {
                                // The parsed number is discarded; all that matters is whether stt
                                // parses as an int, so "3.0" fails.
                                int so_tt = int.Parse(k);
                            }
                            catch
                            {
                                MessageBox.Show("STT không hợp lệ -STT: " + ((Infragistics.Win.UltraWinGrid.UltraGrid)gr_lke).Rows[i].Cells["stt"].Value.ToString()); ((Infragistics.Win.UltraWinGrid.UltraGrid)gr_lke).Rows[i].Cells[j].Activate(); return 0;
                            }
                            break;
                        // ma_dvi is forced to the session user's unit, cs.ma_dvi, whatever was
                        // entered.
                        case "ma_dvi":
                            b_dt.Rows[i][j] = b_dvi;
                            break;
                        case "ma_dvi_htai":

                            b_dt.Rows[i][j] = tinh_gui.Text;
                            break;
                        case "tong_cuoc":

                            // huyen_p here holds the row's customer code. Unit 250 with one of the
                            // listed codes skips the missing-total check.
                            huyen_p = ((Infragistics.Win.UltraWinGrid.UltraGrid)gr_lke).Rows[i].Cells["ma_kh"].Text;
                            if (cs.ma_dvi == "250" && (huyen_p == "TTHY" || huyen_p == "TTCM" || huyen_p == "TTHCM" || huyen_p == "TTBG" || huyen_p == "TTBN"))
                            {

                            }

                            else

                            if (gt == "" || gt == "0")
                            {

                                // For the listed unit codes an empty or zero total is allowed. For
                                // other units the cell is also put into edit mode, and the message
                                // shows i, the zero-based row index, not stt.
                                if (cs.ma_dvi == "520" || cs.ma_dvi == "610"
                                    || cs.ma_dvi == "590" || cs.ma_dvi == "720" || cs.ma_dvi == "740"
                                    || cs.ma_dvi == "741" || cs.ma_dvi == "150" || cs.ma_dvi == "641"
                                    || cs.ma_dvi == "180" || cs.ma_dvi == "181" || cs.ma_dvi == "182"
                                    || cs.ma_dvi == "183" || cs.ma_dvi == "184" || cs.ma_dvi == "185"
                                    || cs.ma_dvi == "540" || cs.ma_dvi == "330" || cs.ma_dvi == "310"
                                    || cs.ma_dvi == "631" || cs.ma_dvi == "840" || cs.ma_dvi == "841" || cs.ma_dvi == "842") { }
                                else
                                {

                                    MessageBox.Show("Lỗi: Chưa nhập cước " + i.ToString() + " " + ((Infragistics.Win.UltraWinGrid.UltraGrid)gr_lke).Rows[i].Cells["tinh"].Text);
                                    ((Infragistics.Win.UltraWinGrid.UltraGrid)gr_lke).Rows[i].Cells[j].Activate();
                                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                    return 0;
                                }


                            }
                            break;
                        case "ng_nhan":
                            // pt_tt from the same b_dt row decides which check applies. Values
                            // other than T and P skip ng_nhan entirely.
                            string pt_tt = b_dt.Rows[i]["pt_tt"].ToString();
                            if (pt_tt == "T")   // traVT
                            {
                                if (gt == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    ((Infragistics.Win.UltraWinGrid.UltraGrid)gr_lke).Rows[i].Cells[j].Activate(); return 0;
                                }
                                // The receiving staff code must be in se.b_dt_cbo; a negative
                                // result from Fi_TIM_ROW is treated as not found. This failure
                                // returns 0 without activating a cell.
                                int a = Cthuvien.bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", gt);
                                if (a < 0)
                                {
                                    MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                    return 0;
                                }

                            }

                            else

                            if (pt_tt == "P")  //TT bang POSTPAID
                            {
                                // Units in this list, or b_kieu_cty 560, skip payer checks for P.
                                if (cs.ma_dvi == "650" || cs.ma_dvi == "680" || cs.ma_dvi == "681" || cs.ma_dvi == "682" || cs.ma_dvi == "683"
                                    || cs.ma_dvi == "684" || cs.ma_dvi == "685" || cs.ma_dvi == "686" || cs.ma_dvi == "687"
                                 || cs.ma_dvi == "688" || cs.ma_dvi == "689" || cs.ma_dvi == "690" || cs.ma_dvi == "691" || cs.ma_dvi == "160"
                                 || cs.ma_dvi == "260" || cs.ma_dvi == "261" || cs.ma_dvi == "262" || cs.ma_dvi == "710" || cs.ma_dvi == "720"
                                 || cs.ma_dvi == "630" || cs.ma_dvi == "631" || cs.ma_dvi == "730" || cs.ma_dvi == "740" || cs.ma_dvi == "170"
                                 || cs.ma_dvi == "171" || cs.ma_dvi == "172" || cs.ma_dvi == "685" || cs.ma_dvi == "686" || cs.ma_dvi == "687"
                                 || cs.ma_dvi == "688" || cs.ma_dvi == "689" || cs.ma_dvi == "690" || cs.ma_dvi == "691" || cs.ma_dvi == "610" || cs.ma_dvi == "611"
                                 || cs.ma_dvi == "612" || cs.ma_dvi == "590" || cs.ma_dvi == "613" || cs.ma_dvi == "614" || cs.ma_dvi == "760"
                                 || cs.ma_dvi == "144" || cs.ma_dvi == "141" || cs.ma_dvi == "140" || cs.ma_dvi == "180"
                                 || cs.ma_dvi == "181" || cs.ma_dvi == "182" || cs.ma_dvi == "183" || cs.ma_dvi == "184"
                                 || cs.ma_dvi == "110" || cs.ma_dvi == "120" || cs.ma_dvi == "150" || cs.ma_dvi == "190" || cs.ma_dvi == "641" || cs.ma_dvi == "280"
                                 || cs.ma_dvi == "300" || cs.ma_dvi == "260" || cs.ma_dvi == "310" || cs.ma_dvi == "320"
                                 || cs.ma_dvi == "330" || cs.ma_dvi == "350" || cs.ma_dvi == "642" || cs.ma_dvi == "380"
                                 || cs.ma_dvi == "390" || cs.ma_dvi == "400" || cs.ma_dvi == "290"
                                 || cs.ma_dvi == "420"
                                  || cs.ma_dvi == "430" || cs.ma_dvi == "440" || cs.ma_dvi == "460"
                                 || cs.ma_dvi == "210" || cs.ma_dvi == "500" || cs.ma_dvi == "220" || cs.ma_dvi == "340"
                                 || cs.ma_dvi == "660" || cs.ma_dvi == "550" || cs.ma_dvi == "510" || cs.ma_dvi == "580" || cs.ma_dvi == "240"
                                 || cs.ma_dvi == "590" || cs.ma_dvi == "570" || cs.ma_dvi == "100"
                                 || cs.ma_dvi == "820" || cs.ma_dvi == "530" || cs.ma_dvi == "531"
                                 || cs.ma_dvi == "533" || cs.ma_dvi == "534" || cs.ma_dvi == "535"
                                  || cs.ma_dvi == "480"
                                 || b_kieu_cty == "560" || cs.ma_dvi == "150") { }
                                else

                                {
                                    // Other units need a payer code whose first character picks
                                    // the table. K looks up the rest in se.b_dt_ma_kh. D looks in
                                    // se.b_dt_dvi, then falls back to se.b_dt_ma_kh. Any other
                                    // prefix, or an empty or "0" value, is an error. Example:
                                    // "K123" searches customers for "123".
                                    if (gt != "" && gt != "0")
                                    {
                                        string bztam = gt;
                                        string b_z = bztam.Substring(0, 1);
                                        string bz = bztam.Substring(1);
                                        int n;

                                        if (b_z == "K")
                                        {
                                            n = Cthuvien.bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", bz);
                                            if (n < 0)
                                            {
                                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                return 0;
                                            }

                                        }
                                        else
                                        {
                                            if (b_z == "D")
                                            {
                                                n = Cthuvien.bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", bz);
                                                if (n < 0)
                                                {
                                                    // kiem tra xem co phai doi tac ko?
                                                    n = Cthuvien.bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", bz);
                                                    if (n < 0)
                                                    {
                                                        MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
                                                        return 0;
                                                    }
                                                }
                                            }
                                            else
                                            { MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:" + ((Infragistics.Win.UltraWinGrid.UltraGrid)gr_lke).Rows[i].Cells["stt"].Value.ToString()); return 0; }

                                        }
                                    }
                                    else
                                    {

                                        { MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng"); return 0; }

                                    }


                                }
                            }

                            break;

                        case "ng_phat":

                            if (cs.ma_dvi == "200")
                            {
                            }
                            break;
                        case "ma_tinh":
                            b_tinh1 = b_dt.Rows[i]["ma_tinh"].ToString();
                            // A three-character ma_tinh is rejected; every other length passes.
                            if (b_tinh1.Length == 3) { MessageBox.Show("Mã tỉnh không hợp lệ"); return 0; }
                            break;



                    }
                    // Runs after each column's case, so an empty or DBNull cell is stored as "0"
                    // before the next column is examined.
                    if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null) b_dt.Rows[i][j] = "0";

                    // The total checks sit inside the column loop, so they are re-run after every
                    // column. A mismatching row is reported at its first column, before its later
                    // column checks run. Main + extra + surcharge must be within 1 of tong_cuoc:
                    // 849 + 100 + 50 = 999 passes against 999 or 1000 but fails against 1001.
                    qc = Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
                    qc = Math.Round(qc,4);    // keneral lam tron 4
                    if (Math.Abs(qc - Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"])) >1)
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                        ((Infragistics.Win.UltraWinGrid.UltraGrid)gr_lke).Rows[i].Activate(); return 0;

                    }

                    // Total plus VAT must be within 1 of dthu, only for VND and not for units 610
                    // and 590.
                    bqr = qc + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["vat"]);

                    if (cs.ma_dvi=="610" || cs.ma_dvi == "590" ) { }
                    else
                    {
                        if (Math.Abs(bqr - Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) > 1 && ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            ((Infragistics.Win.UltraWinGrid.UltraGrid)gr_lke).Rows[i].Activate(); return 0;

                        }
                    }
                    // dthu_qd must be within 1 of dthu for VND. Rows in other currencies therefore
                    // get only the first total check.
                    if (Math.Abs(Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]) - Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) > 1 && ma_nt.Text == "VND")
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                        ((Infragistics.Win.UltraWinGrid.UltraGrid)gr_lke).Rows[i].Activate(); return 0;

                    }
                }

            }
            // Reached only when every cell of every row passed.
            return 1;
        }


    }
}
