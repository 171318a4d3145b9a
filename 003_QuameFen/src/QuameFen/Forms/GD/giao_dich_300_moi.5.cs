/*
 * Computes the charge cells of rows in the gr_lke grid and later checks a DataTable of those rows
 * before saving. tong_cuoc1 works on the active row and tong_cuoc_dong on a row given by index.
 * Both read the charge cells and derive the fee b_phi from b_phu_phi, then a rate from ngay_nh.
 * They write tong_cuoc, p_phi, vat, dthu and dthu_qd back into the row. ktra_th_bp re-adds those
 * same cells and rejects a row whose totals are off by more than 1, so a row edited without
 * rerunning a fee method can fail there. Shared state is the form fields b_phu_phi, b_vat,
 * b_vat_dv, b_tg, ma_nt and chk_vat, and the session tables under se.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using System.Management;
using Cthuvien;
using System.Net.Http;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : fnhap
    {
        /// <summary>
        /// Recomputes the charge cells of gr_lke.ActiveRow. Any exception inside, such as a missing
        /// column, only blanks tong_cuoc, and ktra_th_bp then reports that row as having no charge
        /// entered.
        /// </summary>
        private void tong_cuoc1()
        {

            try
            {
                // lay lai so lieu vat tu grid
                se.se_nsd rsd = se.Fse_KTRA();
                // chuyen_double turns empty or unparseable cell text into 0, so a blank charge
                // counts as zero instead of throwing.
                double b_cuoc = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                double b_cuoc_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // Part of cuoc_chinh not covered by cuoc_hx; it is the fee base only when the
                // huyen cell is "1". Example: 50000 and 12000 give 38000.
                double b_cuoc_hxk = b_cuoc - b_cuoc_hx;
                double b_cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);

                double b_cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                // b_cod is cuoc_cod plus cuoc_ct and is taken off the fee base when ppnl_cod is
                // not "C".
                double b_phu_phi_cal = 0, b_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);

                double b_tong_cuoc = b_cuoc + b_cuoc_bs;
                // cuoc_phat is written back unchanged and takes no part in any total.
                double b_cuocphat = b_cuoc_phat;
                double b_vat_tien1 = 0, b_thu_tien1 = 0, b_vat_thu1 = 0;



                double b_phi = 0;
                string b_bang_cuoc = P_HOI_BCUOC(b_ma_kh);
                // P_HOI_PPNL is called before any fee branch below reads b_phu_phi.
                P_HOI_PPNL();
                // When ppnl_dv is "C", the fee is b_phu_phi percent of the total, less b_cod
                // unless ppnl_cod is also "C". Example: total 100000, b_cod 20000 and b_phu_phi 10
                // give 80000 × 10 / 100 = 8000, rounded to a whole number with halves away from
                // zero.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_phi = System.Math.Round(b_tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_phi = System.Math.Round((b_tong_cuoc - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Same calculation as the ppnl_dv branch, used only for this unit code with
                    // one of the listed rate-table codes. Because & does not short-circuit,
                    // P_HOI_BCUOC is still called when the unit code differs.
                    if (rsd.ma_dvi == "210" & (P_HOI_BCUOC(b_ma_kh) == "SSD0017" || P_HOI_BCUOC(b_ma_kh) == "SD2000" || P_HOI_BCUOC(b_ma_kh) == "SD2005" || P_HOI_BCUOC(b_ma_kh) == "SD2010" || P_HOI_BCUOC(b_ma_kh) == "SD2015" || P_HOI_BCUOC(b_ma_kh) == "SD2020" || P_HOI_BCUOC(b_ma_kh) == "SD2025" || P_HOI_BCUOC(b_ma_kh) == "SD0017" || P_HOI_BCUOC(b_ma_kh) == "SD0517" || P_HOI_BCUOC(b_ma_kh) == "SD1017" || P_HOI_BCUOC(b_ma_kh) == "SD1517" || P_HOI_BCUOC(b_ma_kh) == "SD3019ACB" || P_HOI_BCUOC(b_ma_kh) == "SATRAFOOD" || P_HOI_BCUOC(b_ma_kh) == "SD3019."))
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            b_phi = System.Math.Round(b_tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                            b_phi = System.Math.Round((b_tong_cuoc - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else if (rsd.ma_dvi == "400" & P_HOI_BCUOC(b_ma_kh) == "C1HT")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            b_phi = System.Math.Round(b_tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                            b_phi = System.Math.Round((b_tong_cuoc - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // Default rule: the fee is taken on cuoc_chinh only, not on cuoc_bs.
                        // Math.Round without a mode rounds halves to even, so 2.5 becomes 2 here,
                        // while the branches above give 3.
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                            b_phi = System.Math.Round(b_cuoc * b_phu_phi / 100);
                        else
                        {
                            // huyen "1" puts the fee on cuoc_chinh minus cuoc_hx. ktra_th_bp
                            // accepts only "0" or "1" in that column.
                            if (b_huyen == "1")

                                b_phi = System.Math.Round(b_cuoc_hxk * b_phu_phi / 100);
                            else
                                b_phi = System.Math.Round(b_cuoc * b_phu_phi / 100);
                        }

                    }

                }

                // The converted ngay_nh is compared with 20230700. A value of 20230630 sets both
                // rates to 10, and 20230701 sets them to 8. Both fields are overwritten on every
                // call.
                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700 )
                {
                    b_vat = 10;
                    b_vat_dv = 10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }


                // b_thue first holds b_vat / 100 and is then replaced by the tax amount;
                // b_thue_suat keeps the first value.
                double b_thue = b_vat / 100;
                double b_thue_suat = b_thue;

                // For VND with b_vat_dv positive, the tax is (total + fee) times b_thue, kept to 3
                // decimals.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if(b_vat_dv == 0)
                          b_thue = System.Math.Round((b_cuoc + b_phi) * b_thue, 3, MidpointRounding.AwayFromZero)
                          + System.Math.Round((b_cuoc_bs / (10 + b_thue * 10)), 3, MidpointRounding.AwayFromZero);
                        else
                          b_thue = System.Math.Round((b_tong_cuoc + b_phi) * b_thue, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {

                        b_thue = System.Math.Round((b_tong_cuoc + b_phi) / (10 + b_thue * 10), 3, MidpointRounding.AwayFromZero);
                    }

                }
                else
                {
                    // Other currencies recompute the fee as b_phu_phi percent of the full total,
                    // to 3 decimals. This replaces whatever the branches above chose, and the tax
                    // is kept to 4 decimals.
                    b_phi = System.Math.Round(b_tong_cuoc * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_thue = System.Math.Round((b_tong_cuoc + b_phi) * b_thue, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue = System.Math.Round((b_tong_cuoc + b_phi) / (10 + b_thue * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                // The amount due is total plus fee, plus the tax while b_vat_dv is positive.
                // Example: total 100000, fee 13000 and tax 9040 give 122040.
                double b_thu = b_tong_cuoc + b_phi;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_thu += b_thue;
                    else
                         b_thu = b_cuoc + System.Math.Round((b_cuoc_bs / (10 + b_thue_suat * 10)) * 10, 0, MidpointRounding.AwayFromZero) + b_phi + b_thue;
                }
                // With chk_vat cleared, the tax is set to 0 and the amount due becomes total plus
                // fee only, overriding the sums above.
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        b_cuoc = System.Math.Round(b_cuoc / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = System.Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_tong_cuoc = b_cuoc + b_cuoc_bs;
                        b_phi = System.Math.Round(b_phi / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_thue = 0;
                    b_thu = b_tong_cuoc + b_phi;
                }
                // tong_cuoc is total plus fee. ktra_th_bp expects it to equal cuoc_chinh + cuoc_bs
                // + p_phi within 1, and that holds because p_phi receives the same b_phi.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_tong_cuoc + b_phi;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuocphat;
                gr_lke.ActiveRow.Cells["p_phi"].Value = b_phi;
                gr_lke.ActiveRow.Cells["vat"].Value = b_thue;
                gr_lke.ActiveRow.Cells["dthu"].Value = b_thu;
                // Only USD is converted with b_tg, rounded to a whole number: dthu 12.5 at b_tg
                // 23000 gives 287500. Every other currency copies dthu as it is, and ktra_th_bp
                // relies on this when it compares the two in VND.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = System.Math.Round(b_thu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_thu;
                }
            }
            catch (Exception)
            {
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Same calculation as tong_cuoc1, for the row at index b_dong, with a simpler fee rule. It
        /// does not call P_HOI_PPNL, so it uses b_phu_phi as it stands from earlier calls.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                // lay lai so lieu vat tu grid
                double b_cuoc = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double b_cuoc_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);

                double b_cuoc_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double b_phu_phi_cal = 0, b_cod = 0;
                try
                {
                    // b_cod comes from the se.ket_qua row with the same so_hieu. If the lookup or
                    // a conversion throws, the empty catch leaves b_cod at 0 and the fee is taken
                    // on the full total.
                    int b_so_dong = Cthuvien.bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    b_cod = chuyen.OBJ_N(se.ket_qua.Rows[b_so_dong]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[b_so_dong]["cuoc_ct"].ToString());
                }
                catch { }
                double b_tong_cuoc = b_cuoc + b_cuoc_bs;
                double b_cuocphat = b_cuoc_phat;
                double b_vat_tien1 = 0, b_thu_tien1 = 0, b_vat_thu1 = 0;



                double b_phi = 0;

                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_phi = System.Math.Round(b_tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_phi = System.Math.Round((b_tong_cuoc - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Without ppnl_dv the fee is on cuoc_chinh only. There are no unit, rate-table
                    // or huyen cases here, and halves round to even.
                    b_phi = System.Math.Round(b_cuoc * b_phu_phi / 100);
                }

                // The rates are chosen from ngay_nh exactly as in tong_cuoc1.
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


                double b_thue = b_vat / 100;
                double b_thue_suat = b_thue;

                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            b_thue = System.Math.Round((b_cuoc + b_phi) * b_thue, 3, MidpointRounding.AwayFromZero)
                          + System.Math.Round((b_cuoc_bs / (10 + b_thue * 10)), 3, MidpointRounding.AwayFromZero);
                        else
                            b_thue = System.Math.Round((b_tong_cuoc + b_phi) * b_thue, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue = System.Math.Round((b_tong_cuoc + b_phi) / (10 + b_thue * 10), 3, MidpointRounding.AwayFromZero);
                    }

                }
                else
                {
                    // As in tong_cuoc1, a non-VND currency replaces the fee with one on the full
                    // total, to 3 decimals.
                    b_phi = System.Math.Round(b_tong_cuoc * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_thue = System.Math.Round((b_tong_cuoc + b_phi) * b_thue, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue = System.Math.Round((b_tong_cuoc + b_phi) / (10 + b_thue * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                double b_thu = b_tong_cuoc + b_phi;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_thu += b_thue;
                    else
                        b_thu = b_cuoc + System.Math.Round((b_cuoc_bs / (10 + b_thue_suat * 10)) * 10, 0, MidpointRounding.AwayFromZero) + b_phi + b_thue;
                }
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        b_cuoc = System.Math.Round(b_cuoc / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = System.Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_tong_cuoc = b_cuoc + b_cuoc_bs;
                        b_phi = System.Math.Round(b_phi / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_thue = 0;
                    b_thu = b_tong_cuoc + b_phi;
                }
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_tong_cuoc + b_phi;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_cuocphat;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_phi;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_thue;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_thu;
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = System.Math.Round(b_thu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_thu;
                }
            }
            catch (Exception)
            {
                // On failure only tong_cuoc of that row is blanked; the other cells keep their
                // earlier values.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }
        // convert
        private int chuyen_int(string b_bien)
        {
            int b_bien_doi;
            try
            {
                // The value is floored before converting: "12.7" gives 12 and "-3.2" gives -4.
                // Non-numeric text or a value outside int range ends in the catch and yields 0.
                // 1e20 also fails, because its ToString form "1E+20" does not parse as an int.
                b_bien_doi = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
            }
            catch { b_bien_doi = 0; }
            return b_bien_doi;
        }
        private double chuyen_double(string b_bien)
        {
            double b_bien_doi;
            try
            {
                // Any parse failure, including empty or null text, yields 0, so a caller cannot
                // tell a real zero from a bad entry. Parsing follows the current culture's number
                // format.
                b_bien_doi = double.Parse(b_bien);

            }
            catch { b_bien_doi = 0; }
            return b_bien_doi;

        }
        /// <summary>
        /// Checks every row of b_dt and also edits it: it fills ma_dvi and ma_dvi_htai and turns
        /// empty cells into "0". On the first failure it shows a message, mostly activates the
        /// matching gr_lke cell, and returns 0. It returns 1 when every row passes. Row i1 of b_dt
        /// is taken to be row i1 of the grid.
        /// </summary>
        private int ktra_th_bp(ref DataTable b_dt)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_ma_dvi = b_nsd.ma_dvi;
            // The customer table is loaded only when it is empty, and this happens before any
            // ma_kh lookup below.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            for (int i1 = 0; i1 < b_dt.Rows.Count; i1++)
            {
                for (int i2 = 0; i2 < b_dt.Columns.Count; i2++)
                {
                    if (b_dt.Columns[i2].ColumnName == "ma_kh")
                    {
                        string b_value = b_dt.Rows[i1][i2].ToString();
                        string b_loi = "K";
                        // A linear scan in which only the table side is trimmed, so a ma_kh with
                        // surrounding spaces finds no match.
                        for (int i = 0; i < se.b_dt_ma_kh.Rows.Count; i++)
                            if (b_value == se.b_dt_ma_kh.Rows[i]["ma"].ToString().Trim())
                            {
                                b_loi = "C";
                                break;
                            }
                        if (b_loi == "K")
                        {
                            MessageBox.Show("Mã khách hàng không hợp lệ");
                            gr_lke.Rows[i1].Cells[i2].Activate();
                            return 0;
                        }

                    }
                    else if (b_dt.Columns[i2].ColumnName == "bang_cuoc")
                    {
                        // A bang_cuoc of "0" is rejected unless the khai_thac setting is "C".
                        if (b_dt.Rows[i1][i2].ToString() == "0")
                        {
                            if (lenh.FQL_KTRA("khai_thac") != "C")
                            {
                                MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                gr_lke.Rows[i1].Cells[i2].Activate();
                                return 0;
                            }
                        }
                    }
                    else if (b_dt.Columns[i2].ColumnName == "kluong")
                    {
                        double b_kluong = chuyen.OBJ_N(b_dt.Rows[i1][i2].ToString());
                        if (b_kluong == 0)
                        {
                            // For the listed unit codes a zero weight is accepted.
                            if (b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "160" || b_nsd.ma_dvi == "720")
                            {
                            }
                            else
                            {
                                MessageBox.Show("Khối lượng không hợp lệ");
                                gr_lke.Rows[i1].Cells[i2].Activate();
                                return 0;
                            }
                        }
                    }
                    else if (b_dt.Columns[i2].ColumnName == "tinh")
                    {
                        string b_kluong = chuyen.OBJ_S(b_dt.Rows[i1][i2]);
                        // An empty or "0" destination fails, and the message shows the row's stt.
                        if (b_kluong == "" || b_kluong == "0")
                        {
                            MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i1].Cells["stt"].Value);
                            gr_lke.Rows[i1].Cells[i2].Activate();
                            return 0;
                        }
                    }
                    else if (b_dt.Columns[i2].ColumnName == "quan_huyen")
                    {
                        string b_kluong = chuyen.OBJ_S(b_dt.Rows[i1][i2]);
                        string b_tinh = gr_lke.Rows[i1].Cells["tinh"].Value.ToString();
                        // ktra_huyen_tinh checks the district against the grid row's tinh cell.
                        // Only the exact string "false" rejects the row.
                        string b_ktra = ktra_huyen_tinh(b_tinh, b_kluong);
                        if (b_ktra == "false")
                        {
                            MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i1].Cells["stt"].Value);
                            gr_lke.Rows[i1].Cells[i2].Activate();
                            return 0;
                        }
                    }
                    else if (b_dt.Columns[i2].ColumnName == "huyen")
                    {
                        string b_kluong = chuyen.OBJ_S(b_dt.Rows[i1][i2]);
                        // Only "0" or "1" pass; tong_cuoc1 uses "1" to pick its fee base.
                        if (b_kluong != "0" & b_kluong != "1")
                        {
                            MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i1].Cells["stt"].Value);
                            gr_lke.Rows[i1].Cells[i2].Activate();
                            return 0;
                        }
                    }
                    else if (b_dt.Columns[i2].ColumnName == "stt")
                    {
                        string b_kluong = chuyen.OBJ_S(b_dt.Rows[i1][i2]);
                        try
                        {
                            // stt must parse as an int; the parsed number is not kept.
                            int b_stt = int.Parse(b_kluong);
                        }
                        catch
                        {
                            MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i1].Cells["stt"].Value);
                            gr_lke.Rows[i1].Cells[i2].Activate();
                            return 0;
                        }
                    }
                    else if (b_dt.Columns[i2].ColumnName == "ma_dvi")
                    {
                        // ma_dvi and ma_dvi_htai are overwritten with the unit code from
                        // se.Fse_KTRA and with tinh_gui.Text, whatever the row held before.
                        b_dt.Rows[i1][i2] = b_ma_dvi;
                    }
                    else if (b_dt.Columns[i2].ColumnName == "ma_dvi_htai")
                    {
                        b_dt.Rows[i1][i2] = tinh_gui.Text;
                    }
                    else if (b_dt.Columns[i2].ColumnName == "tong_cuoc")
                    {
                        string b_kluong = chuyen.OBJ_S(b_dt.Rows[i1][i2]);
                        string b_ma_kh = gr_lke.Rows[i1].Cells["ma_kh"].Text;
                        // The listed customer codes under unit 250 skip the charge check. A
                        // b_kieu_cty of 740 or 200 also accepts an empty or zero total.
                        if (b_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                        {
                        }
                        else
                        {
                            if (b_kluong == "" || b_kluong == "0")
                            {
                                if (b_kieu_cty == "740" || b_kieu_cty == "200") { }
                                else
                                {
                                    MessageBox.Show("Lỗi: Chưa nhập cước " + i1 + " " + gr_lke.Rows[i1].Cells["tinh"].Text);
                                    gr_lke.Rows[i1].Cells[i2].Activate();
                                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                    return 0;
                                }

                            }
                        }
                    }
                    else if (b_dt.Columns[i2].ColumnName == "ng_nhan")
                    {
                        string b_kluong = b_dt.Rows[i1][i2].ToString();
                        // pt_tt decides the check. "T" needs a ng_nhan found in se.b_dt_cbo. "P"
                        // needs a prefixed payer code. "C" checks ng_nhan only for unit 640. "T"
                        // and "P" are compared as typed, but "C" is compared after ToUpper.
                        string b_pt_tt = b_dt.Rows[i1]["pt_tt"].ToString();

                        if (b_pt_tt == "T")
                        {
                            if (b_kluong == "")
                            {
                                MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                gr_lke.Rows[i1].Cells[i2].Activate();
                                return 0;
                            }
                            else
                            {
                                int b_dong = Cthuvien.bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_kluong.ToUpper());
                                if (b_dong < 0)
                                {
                                    MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                    return 0;
                                }
                            }
                        }
                        else if (b_pt_tt == "P")
                        {
                            if (b_kieu_cty == "740" || b_kieu_cty == "200" || b_ma_dvi == "610" )
                            {
                            }
                            else
                            {
                                if (b_kluong != "" && b_kluong != "0")
                                {
                                    // The first character picks the table and the rest is the
                                    // code. "K123" looks up "123" in se.b_dt_ma_kh. "D45" looks up
                                    // "45" in se.b_dt_dvi and then in se.b_dt_ma_kh.
                                    string b_ma1 = b_kluong;
                                    string b_ma = b_ma1.Substring(0, 1);
                                    string b_ma2 = b_ma1.Substring(1);
                                    if (b_ma == "K")
                                    {
                                        int b_dong = Cthuvien.bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma2);
                                        if (b_dong < 0)
                                        {
                                            MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                            return 0;
                                        }
                                    }
                                    else if (b_ma == "D")
                                    {
                                        int b_dong = Cthuvien.bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", b_ma2);
                                        if (b_dong < 0)
                                        {
                                            b_dong = Cthuvien.bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma2);
                                            if (b_dong < 0)
                                            {
                                                MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
                                                return 0;
                                            }
                                        }
                                    }
                                    else
                                    {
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
                        else if (b_pt_tt.ToUpper() == "C")
                        {
                            if (b_kluong.Trim() != "" && b_kluong.Trim() != "0" && b_nsd.ma_dvi == "640")
                            {

                                int b_dong = Cthuvien.bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_kluong.ToUpper());
                                if (b_dong < 0)
                                {
                                    MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                                    gr_lke.Rows[i1].Cells[i2].Activate();
                                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                    return 0;
                                }
                            }

                        }
                    }
                    else if (b_dt.Columns[i2].ColumnName == "ng_phat")
                    {
                        if (b_nsd.ma_dvi == "200")
                        {
                        }
                    }
                    else if (b_dt.Columns[i2].ColumnName == "ma_tinh")
                    {
                        string b_ma_tinh = b_dt.Rows[i1]["ma_tinh"].ToString();
                        // A ma_tinh of exactly 3 characters is rejected; any other length passes.
                        if (b_ma_tinh.Length == 3)
                        {
                            MessageBox.Show("Mã tỉnh không hợp lệ");
                            return 0;
                        }
                    }
                    // This runs for every column after that column's own check. DBNull's ToString
                    // is empty, so empty and null cells both become "0" before the totals below
                    // read them.
                    if (b_dt.Rows[i1][i2].ToString() == "" || b_dt.Rows[i1][i2] == DBNull.Value)
                    {
                        b_dt.Rows[i1][i2] = "0";
                    }
                    double b_tong_cuoc;
                    // These checks sit inside the column loop, so they rerun after each column is
                    // handled. Example: cuoc_chinh 100000, cuoc_bs 5000 and p_phi 10500 sum to
                    // 115500. A tong_cuoc of 115500.8 passes and 115502 fails.
                    double b_tong1 = chuyen.OBJ_N(b_dt.Rows[i1]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[i1]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[i1]["p_phi"]);
                    b_tong1 = System.Math.Round(b_tong1, 4);
                    if (System.Math.Abs(b_tong1 - chuyen.OBJ_N(b_dt.Rows[i1]["tong_cuoc"])) > 1)
                    {
                        if (b_nsd.ma_dvi != "631")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i1]["so_hieu"].ToString());
                            gr_lke.Rows[i1].Activate();
                            return 0;
                        }
                    }
                    // dthu must equal that sum plus vat within 1. The check applies only in VND
                    // and is skipped for the listed units.
                    b_tong_cuoc = b_tong1 + chuyen.OBJ_N(b_dt.Rows[i1]["vat"]);
                    if (b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591" || b_nsd.ma_dvi == "631")
                    {
                    }
                    else
                        if (System.Math.Abs(b_tong_cuoc - chuyen.OBJ_N(b_dt.Rows[i1]["dthu"])) > 1)
                    {
                        if (ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i1]["so_hieu"].ToString());
                            gr_lke.Rows[i1].Activate();
                            return 0;
                        }

                    }

                    // dthu_qd must equal dthu within 1 in VND. This holds when the fee methods
                    // copy dthu for currencies other than USD.
                    if (System.Math.Abs(chuyen.OBJ_N(b_dt.Rows[i1]["dthu_qd"]) - chuyen.OBJ_N(b_dt.Rows[i1]["dthu"])) > 1)
                    {
                        if (ma_nt.Text == "VND")
                        {
                            if (b_nsd.ma_dvi == "631")
                            {
                            }
                            else
                            {
                                MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i1]["so_hieu"].ToString());
                                gr_lke.Rows[i1].Activate();
                                return 0;
                            }
                        }

                    }
                }
            }
            return 1;
        }
    }
}
