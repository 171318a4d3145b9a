/*
 * Computes and checks per-row shipment charges in the grid gr_lke and validates the rows before
 * they are saved. tong_cuoc1 works on the active row and tong_cuoc_dong on a row given by index;
 * both read the main, extra and COD charges from cells and derive the surcharge, tax and collected
 * amount. Both then write these values back into the row's cells. Both share the form fields
 * b_vat, b_vat_dv, b_phu_phi and b_tg, and both overwrite b_vat and b_vat_dv from the entry date
 * on every call. ktra_th_bp later walks a DataTable of the same rows and rejects the first bad
 * cell. It also rejects any row whose component charges no longer add up to the totals these
 * methods wrote.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850:fnhap
    {
        /// <summary>
        /// Recalculates the active row: main charge plus extra charge form the base, a surcharge
        /// percentage b_phu_phi is applied, tax is added, and the results are written back with
        /// whole-number rounding. Any exception, such as no active row or a failed int.Parse, ends
        /// in the catch, which blanks only tong_cuoc. ktra_th_bp then rejects that blank total
        /// unless the unit is exempt.
        /// </summary>
        void tong_cuoc1()
        {
            try
            {
                double b_c = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString());
                double bu = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // Main charge minus cuoc_hx; this difference is used as the surcharge base only
                // when huyen is "1" and the ppnl_dv, P_HOI_PPNL_DV and ppnl_hx checks all fail.
                double bc = b_c - bu;
                double bp = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double bb = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString());
                string bso = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string by = gr_lke.ActiveRow.Cells["huyen"].Text;
                double bho = 0;
                // COD plus cuoc_ct amounts; they are excluded from the surcharge base when
                // ppnl_cod is not "C".
                double b_cuoc_cod_ct = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                // Base used for surcharge and tax, for example 100000 main + 20000 extra = 120000.
                double b_cuoc_chinh_bs = b_c + bb;
                double bt = bp;
                double b_p_phi = 0, b_thue1 = 0, b_thue2 = 0;
                // The surcharge base is chosen by flags. When ppnl_dv (or P_HOI_PPNL_DV) is "C",
                // the base is main plus extra, minus COD/ct unless ppnl_cod is "C". Otherwise the
                // base is the main charge, or main minus cuoc_hx for huyen "1". Example: base
                // 120000 with b_phu_phi 15 gives 18000.
                if (lenh.FQL_KTRA("ppnl_dv") == "C" || P_HOI_PPNL_DV() == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_p_phi = Math.Round(b_cuoc_chinh_bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_p_phi = Math.Round((b_cuoc_chinh_bs - b_cuoc_cod_ct) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        b_p_phi = Math.Round(b_c * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        if (by == "1")
                    {
                        // Math.Round without a mode rounds midpoints to even, so 12.5 becomes 12
                        // here while the branches above would give 13.
                        b_p_phi = Math.Round(bc * b_phu_phi / 100);
                    }
                    else
                        b_p_phi = Math.Round(b_c * b_phu_phi / 100);
                }
                //2023.07. B_vat thay đổi
                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                {
                    b_vat = 10; b_vat_dv = 10;
                }
                else {
                    b_vat = 8; b_vat_dv = 8;
                }
                // Rate as a fraction of 1, used to multiply the taxable amount or, in the
                // zero-rate branches, to divide out a tax-inclusive amount.
                double b_thue = b_vat / 100;
                // VND keeps three decimals in the tax at this stage; the whole-number rounding
                // happens when the cells are written.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        // When b_vat_dv is zero, tax is charged on main plus surcharge, and the
                        // extra charge is treated as tax-inclusive, with its tax part divided out.
                        if (b_vat_dv == 0)
                            b_thue1 = Math.Round((b_c + b_p_phi) * b_thue, 3, MidpointRounding.AwayFromZero) + Math.Round(bb / (10 + b_thue * 10), 3, MidpointRounding.AwayFromZero);
                        else
                            b_thue1 = Math.Round((b_cuoc_chinh_bs + b_p_phi) * b_thue, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue1 = Math.Round((b_cuoc_chinh_bs + b_p_phi) / (10 + b_thue * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Outside VND the surcharge is always recomputed on main plus extra, with
                    // three decimals. This replaces whatever the flag branches above produced.
                    b_p_phi = Math.Round(b_cuoc_chinh_bs * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero); 
                    if (b_vat > 0)
                    {
                        b_thue1 = Math.Round((b_cuoc_chinh_bs + b_p_phi) * b_thue, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue1 = Math.Round((b_cuoc_chinh_bs + b_p_phi) / (10 + b_thue * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                // The collected amount starts as base plus surcharge and gains the tax when rates
                // are positive.
                double b_cuoc_thu = b_cuoc_chinh_bs + b_p_phi;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_cuoc_thu += b_thue1;
                    else
                        b_cuoc_thu = b_c + Math.Round((bb / (10 + b_thue * 10) * 10), 0, MidpointRounding.AwayFromZero) + b_p_phi + b_thue1;
                }
                // With chk_vat cleared the row carries no tax, so the collected amount equals base
                // plus surcharge. The zero-rate branch also strips the tax from the main, extra
                // and surcharge amounts first.
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        b_c = Math.Round(b_c / (1 + b_thue), 0, MidpointRounding.AwayFromZero);
                        bb = Math.Round(bb / (1 + b_thue), 0, MidpointRounding.AwayFromZero);
                        b_cuoc_chinh_bs = b_c + bb;
                        b_p_phi = Math.Round(b_p_phi / (1 + b_thue), 0, MidpointRounding.AwayFromZero);
                    }
                    b_thue1 = 0;
                    b_cuoc_thu = b_cuoc_chinh_bs + b_p_phi;
                }
                // These unrounded writes are replaced by the rounded writes that follow; only
                // cuoc_phat keeps the value written here.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_cuoc_chinh_bs + b_p_phi;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = bt;
                gr_lke.ActiveRow.Cells["p_phi"].Value = b_p_phi;
                gr_lke.ActiveRow.Cells["vat"].Value = b_thue1;
                gr_lke.ActiveRow.Cells["dthu"].Value = b_cuoc_thu;
                //rut gon
                gr_lke.ActiveRow.Cells["dthu"].Value = Math.Round(b_cuoc_thu, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["vat"].Value = Math.Round(b_thue1, MidpointRounding.AwayFromZero);
                // The total is derived as rounded collected amount minus rounded tax, so tong_cuoc
                // + vat always equals dthu exactly. Example: 129600 - 9600 = 120000.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = Math.Round(b_cuoc_thu, MidpointRounding.AwayFromZero) - Math.Round(b_thue1, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["p_phi"].Value = Math.Round(b_p_phi, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = Math.Round(bb, MidpointRounding.AwayFromZero);
                // The main charge is re-derived as total minus surcharge minus extra, so the three
                // components sum exactly to tong_cuoc. The rounding differences end up in
                // cuoc_chinh, which keeps the first check in ktra_th_bp within its tolerance of 1.
                // int.Parse succeeds only because every operand was rounded to a whole number
                // above.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = int.Parse(gr_lke.ActiveRow.Cells["tong_cuoc"].Value.ToString()) - int.Parse(gr_lke.ActiveRow.Cells["p_phi"].Value.ToString()) - int.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString());
                //neu la USD
                if (ma_nt.Text == "USD")
                {
                    // USD amounts are converted with the rate b_tg and rounded to whole units. Any
                    // other currency copies the already rounded dthu, which keeps ktra_th_bp's
                    // dthu_qd check at zero difference for VND.
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_cuoc_thu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = gr_lke.ActiveRow.Cells["dthu"].Value;
                }
            }
            catch (Exception ex)
            {
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Same calculation as tong_cuoc1 for the row at index b_dong. Here the COD/ct amounts come
        /// from se.ket_qua, and the computed values are written without the final whole-number
        /// rounding or main-charge re-derivation. A bad index or any other exception blanks
        /// tong_cuoc for that row.
        /// </summary>
        void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double b_c = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double bp = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double bb = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string bso = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double bu = 0;
                double bc = 0;
                // A bill not found in se.ket_qua, or a negative index from Fi_TIM_ROW that makes
                // Rows throw, is swallowed and leaves the COD/ct amount at 0, so the whole base
                // gets the surcharge.
                try
                {
                    int b_dong1 = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", bso);
                    bc = chuyen.OBJ_N(se.ket_qua.Rows[b_dong1]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[b_dong1]["cuoc_ct"].ToString());
                }
                catch
                {

                }
                double b_cuoc_chinh_bs = b_c + bb;
                double b_tong_cuoc = bp;
                double b_p_phi = 0, b_thue1 = 0, b_thue2 = 0;
                // Only the ppnl_dv flag is consulted here. Without it, the surcharge is always on
                // the main charge alone, with midpoint-to-even rounding.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_p_phi = Math.Round(b_cuoc_chinh_bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_p_phi = Math.Round((b_cuoc_chinh_bs - bc) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    b_p_phi = Math.Round(b_c * b_phu_phi / 100);
                }
                //2023.07. B_vat thay đổi
                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                {
                    b_vat = 10; b_vat_dv = 10;
                }
                else
                {
                    b_vat = 8; b_vat_dv = 8;
                }
                double b_thue = b_vat / 100;
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            b_thue1 = Math.Round((b_c + b_p_phi) * b_thue, 3, MidpointRounding.AwayFromZero) + Math.Round(bb / (10 + b_thue * 10), 3, MidpointRounding.AwayFromZero);
                        else
                            b_thue1 = Math.Round((b_cuoc_chinh_bs + b_p_phi) * b_thue, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue1 = Math.Round((b_cuoc_chinh_bs + b_p_phi) / (10 + b_thue * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    b_p_phi = Math.Round(b_cuoc_chinh_bs * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_thue1 = Math.Round((b_cuoc_chinh_bs + b_p_phi) * b_thue, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue1 = Math.Round((b_cuoc_chinh_bs + b_p_phi) / (10 + b_thue * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                // Tax and collected amount follow the same rules as in tong_cuoc1, but the values
                // stay unrounded; for example, a tax of 9600.04 is stored as is.
                double b_cuoc_thu = b_cuoc_chinh_bs + b_p_phi;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_cuoc_thu += b_thue1;
                    else
                        b_cuoc_thu = b_c + Math.Round((bb / (10 + b_thue * 10) * 10), 0, MidpointRounding.AwayFromZero) + b_p_phi + b_thue1;
                }
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        b_c = Math.Round(b_c / (1 + b_thue), 0, MidpointRounding.AwayFromZero);
                        bb = Math.Round(bb / (1 + b_thue), 0, MidpointRounding.AwayFromZero);
                        b_cuoc_chinh_bs = b_c + bb;
                        b_p_phi = Math.Round(b_p_phi / (1 + b_thue), 0, MidpointRounding.AwayFromZero);
                    }
                    b_thue1 = 0;
                    b_cuoc_thu = b_cuoc_chinh_bs + b_p_phi;
                }
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_cuoc_chinh_bs + b_p_phi;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_tong_cuoc;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_p_phi;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_thue1;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_cuoc_thu;
                //neu la USD
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(b_cuoc_thu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // The unrounded collected amount is copied, so dthu_qd and dthu match exactly
                    // for non-USD rows.
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_cuoc_thu;
                }
            }
            catch
            {
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Validates every cell of b_dt column by column and returns 1 when all pass. On the first
        /// failure it shows a message, usually activates the matching grid cell, and returns 0. Row
        /// i and column j of b_dt are assumed to line up with gr_lke.Rows[i].Cells[j]. The method
        /// also changes the table: it stamps ma_dvi and ma_dvi_htai and turns blank cells into "0".
        /// </summary>
        int ktra_th_bp(ref DataTable b_dt)
        {
            //kiem tra o tong cong truoc khi ghi to lich su
            int i, j;
            string b_cot, b_hien;
            // The session user's unit code b_doi.ma_dvi decides which units are exempt from the
            // weight, total and payer checks below.
            se.se_nsd b_doi = se.Fse_KTRA();
            string b_dvi = b_doi.ma_dvi;
            string b_thay;
            int rc;
            // When the customer table is empty, kenh.CHUAN_BI_SO_LIEU_SESSION is called before any
            // row is checked, since the ma_kh case scans se.b_dt_ma_kh.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            for (i = 0; i < b_dt.Rows.Count; i++)
            {
                for (j = 0; j < b_dt.Columns.Count; j++)
                {
                    b_cot = b_dt.Columns[j].ColumnName;
                    //kiem tra hop le
                    b_hien = b_dt.Rows[i][j].ToString();
                    switch (b_cot)
                    {
                        case "so_hieu":
                            // A bill number is rejected when kytu.P_KTRA_ASCII returns false for
                            // it.
                            if (!kytu.P_KTRA_ASCII(b_hien))
                            {
                                MessageBox.Show("Sai ký tự bill");
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "ma_kh":
                            b_thay = "K";
                            // Linear scan; the stored code is trimmed but the cell value is not,
                            // so " ABC" does not match "ABC".
                            for (int b_dong = 0; b_dong < se.b_dt_ma_kh.Rows.Count; b_dong++)
                            {
                                if (b_hien == se.b_dt_ma_kh.Rows[b_dong]["ma"].ToString().Trim())
                                {
                                    b_thay = "C";
                                    break;
                                }
                            }
                            if (b_thay == "K")
                            {
                                MessageBox.Show("Mã khách hàng không hợp lệ");
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "bang_cuoc":
                            // A tariff of "0" is allowed only when the khai_thac flag is "C".
                            if (b_hien == "0")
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
                            double b_kl = chuyen.OBJ_N(b_hien);
                            // Zero weight, which includes text that OBJ_N turns into 0, is
                            // rejected except for the units listed.
                            if (b_kl == 0)
                            {
                                if (b_doi.ma_dvi == "631" || b_doi.ma_dvi == "160" || b_doi.ma_dvi == "720")
                                {

                                }
                                else
                                {
                                    MessageBox.Show("Khối lượng không hợp lệ");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "tinh":
                            string b_tinh = chuyen.OBJ_S(b_hien);
                            if (b_tinh == "" || b_tinh == "0")
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "huyen":
                            string b_huyen = chuyen.OBJ_S(b_hien);
                            // Only "0" and "1" are accepted, which are the two cases tong_cuoc1
                            // distinguishes with huyen.
                            if (b_huyen != "0" && b_huyen != "1")
                            {
                                MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "stt":
                            string b_stt = chuyen.OBJ_S(b_hien);
                            try
                            {
                                // The sequence number only has to parse as an int; its value is
                                // not used.
                                int bso = int.Parse(b_stt);
                            }
                            catch
                            {
                                MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "ma_dvi":
                            // The unit column is overwritten with the session user's unit whatever
                            // was entered.
                            b_dt.Rows[i][j] = b_dvi;
                            break;
                        case "ma_dvi_htai":
                            b_dt.Rows[i][j] = tinh_gui.Text;
                            break;
                        case "tong_cuoc":
                            string b_kieu = gr_lke.Rows[i].Cells["ma_kh"].Text;
                            // Unit 250 skips the total check for the listed customer codes; for
                            // every other row an empty or "0" total is rejected unless the unit is
                            // in the list.
                            if (b_doi.ma_dvi == "250" && (b_kieu == "TTHY" || b_kieu == "TTCM" || b_kieu == "TTHCM" || b_kieu == "TTBG" || b_kieu == "TTBN"))
                            {

                            }
                            else
                            if (b_hien == "" || b_hien == "0")
                            {
                                if (b_doi.ma_dvi == "520" || b_doi.ma_dvi == "610" || b_doi.ma_dvi == "590" || b_doi.ma_dvi == "720"
                                    || b_doi.ma_dvi == "740" || b_doi.ma_dvi == "741"
                                    || b_doi.ma_dvi == "150" || b_doi.ma_dvi == "641" || b_doi.ma_dvi == "180" || b_doi.ma_dvi == "181" || b_doi.ma_dvi == "182"
                                    || b_doi.ma_dvi == "183" || b_doi.ma_dvi == "184" || b_doi.ma_dvi == "185" || b_doi.ma_dvi == "540" || b_doi.ma_dvi == "330"
                                    || b_doi.ma_dvi == "310" || b_doi.ma_dvi == "631" || b_doi.ma_dvi == "840" || b_doi.ma_dvi == "841" || b_doi.ma_dvi == "842")
                                {
                                }
                                else
                                {
                                    MessageBox.Show("Lỗi: Chưa nhập cước " + i.ToString() + " " + gr_lke.Rows[i].Cells["tinh"].Text);
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    // The grid row is committed before returning, so edits in
                                    // progress on the flagged row are kept.
                                    gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.CommitRowIfDataChanged);
                                    return 0;
                                }
                            }
                            break;
                        case "ng_nhan":
                            // The rule for the receiver depends on pt_tt in the same row: "T"
                            // requires a staff code found in se.b_dt_cbo, and "P" requires a payer
                            // code for units outside the list. Other values are not checked.
                            string b_ng_thu = b_dt.Rows[i]["pt_tt"].ToString();
                            if (b_ng_thu == "T") //thanh toán tiền nhân viên
                            {
                                if (b_hien == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                                rc = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_hien);
                                if (rc < 0)
                                {
                                    MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                    return 0;
                                }
                            }
                            else
                            if (b_ng_thu == "P")
                            {
                                if (b_doi.ma_dvi == "650" || b_doi.ma_dvi == "680" || b_doi.ma_dvi == "681" || b_doi.ma_dvi == "682" || b_doi.ma_dvi == "683" || b_doi.ma_dvi == "684" || b_doi.ma_dvi == "685" || b_doi.ma_dvi == "686" || b_doi.ma_dvi == "687" || b_doi.ma_dvi == "688"
                                    || b_doi.ma_dvi == "689" || b_doi.ma_dvi == "690" || b_doi.ma_dvi == "691" || b_doi.ma_dvi == "160"
                                    || b_doi.ma_dvi == "260" || b_doi.ma_dvi == "261" || b_doi.ma_dvi == "262" || b_doi.ma_dvi == "710" || b_doi.ma_dvi == "720" || b_doi.ma_dvi == "630"
                                    || b_doi.ma_dvi == "631" || b_doi.ma_dvi == "730" || b_doi.ma_dvi == "740" || b_doi.ma_dvi == "170" || b_doi.ma_dvi == "171" || b_doi.ma_dvi == "172"
                                    || b_doi.ma_dvi == "685" || b_doi.ma_dvi == "686" || b_doi.ma_dvi == "687" || b_doi.ma_dvi == "688" || b_doi.ma_dvi == "689" || b_doi.ma_dvi == "690"
                                    || b_doi.ma_dvi == "691" || b_doi.ma_dvi == "610" || b_doi.ma_dvi == "611" || b_doi.ma_dvi == "612" || b_doi.ma_dvi == "590" || b_doi.ma_dvi == "613"
                                    || b_doi.ma_dvi == "614" || b_doi.ma_dvi == "760" || b_doi.ma_dvi == "144" || b_doi.ma_dvi == "141" || b_doi.ma_dvi == "140" || b_doi.ma_dvi == "180"
                                    || b_doi.ma_dvi == "181" || b_doi.ma_dvi == "182" || b_doi.ma_dvi == "183" || b_doi.ma_dvi == "184" || b_doi.ma_dvi == "110"
                                    || b_doi.ma_dvi == "120" || b_doi.ma_dvi == "150" || b_doi.ma_dvi == "190" || b_doi.ma_dvi == "641" || b_doi.ma_dvi == "280"
                                    || b_doi.ma_dvi == "300" || b_doi.ma_dvi == "260" || b_doi.ma_dvi == "310" || b_doi.ma_dvi == "320" || b_doi.ma_dvi == "330"
                                    || b_doi.ma_dvi == "350" || b_doi.ma_dvi == "642" || b_doi.ma_dvi == "380" || b_doi.ma_dvi == "390" || b_doi.ma_dvi == "400"
                                    || b_doi.ma_dvi == "290" || b_doi.ma_dvi == "420" || b_doi.ma_dvi == "430" || b_doi.ma_dvi == "440" || b_doi.ma_dvi == "460"
                                    || b_doi.ma_dvi == "210" || b_doi.ma_dvi == "500" || b_doi.ma_dvi == "220" || b_doi.ma_dvi == "340" || b_doi.ma_dvi == "660"
                                    || b_doi.ma_dvi == "550" || b_doi.ma_dvi == "510" || b_doi.ma_dvi == "580" || b_doi.ma_dvi == "240" || b_doi.ma_dvi == "590"
                                    || b_doi.ma_dvi == "570" || b_doi.ma_dvi == "100" || b_doi.ma_dvi == "820" || b_doi.ma_dvi == "530" || b_doi.ma_dvi == "531"
                                    || b_doi.ma_dvi == "533" || b_doi.ma_dvi == "534" || b_doi.ma_dvi == "535" || b_doi.ma_dvi == "480" || b_kieu_cty == "560"
                                    || b_doi.ma_dvi == "150")
                                {

                                }
                                else
                                {
                                    // The first letter picks the lookup table and the rest is the
                                    // code. For example, "KABC" looks up "ABC" among customers,
                                    // and "DABC" tries units first and then customers. Any other
                                    // prefix, or an empty or "0" value, is rejected.
                                    if (b_hien != "" && b_hien != "0")
                                    {
                                        string b_hien1 = b_hien;
                                        string tien_to = b_hien1.Substring(0, 1);
                                        string b_hien2 = b_hien1.Substring(1);
                                        if (tien_to == "K")
                                        {
                                            int b_dong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_hien2);
                                            if (b_dong < 0)
                                            {
                                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                return 0;
                                            }
                                        }
                                        else if (tien_to == "D")
                                        {
                                            int b_dong = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", b_hien2);
                                            if (b_dong < 0)
                                            {
                                                b_dong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_hien2);
                                                if (b_dong < 0)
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

                            break;
                        case "ng_phat":
                            if (b_doi.ma_dvi == "200")
                            {

                            }
                            break;
                        case "ma_tinh":
                            string b_tinh_gui = b_dt.Rows[i]["ma_tinh"].ToString();
                            // A province code exactly three characters long is rejected; every
                            // other length passes.
                            if (b_tinh_gui.Length == 3)
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;
                            }
                            break;
                    }

                    // Blank cells become "0" only after the switch, so the checks above see the
                    // value as entered.
                    if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null)
                    {
                        b_dt.Rows[i][j] = "0";

                    }
                    // The total checks run after every column, so a row whose charges disagree
                    // fails on its first column, before its later cells are validated. First rule:
                    // main + extra + surcharge must match tong_cuoc within 1. For example, 100000
                    // + 20000 + 18000 against 138000.6 passes, but against 138002 it fails.
                    double b_tam, b_tam1;
                    b_tam = chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
                    b_tam = Math.Round(b_tam, 4);
                    if (Math.Abs(b_tam - chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"])) > 1)
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                        gr_lke.Rows[i].Activate();
                        return 0;
                    }
                    // Second rule, VND only and skipped for units 610 and 590: that sum plus tax
                    // must match dthu within 1.
                    b_tam1 = b_tam + chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
                    if (b_doi.ma_dvi == "610" || b_doi.ma_dvi == "590")
                    {
                    }
                    else
                    {
                        if (Math.Abs(b_tam1 - chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) > 1 && ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    //neu doi tran VN
                    if (Math.Abs(chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]) - chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) > 1 && ma_nt.Text == "VND")
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                        gr_lke.Rows[i].Activate();
                        return 0;
                    }
                }
            }
            return 1;
        }
    }
}
