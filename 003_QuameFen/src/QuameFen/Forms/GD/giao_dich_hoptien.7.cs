/*
 * Recalculates the money cells of shipment rows in the gr_lke grid and checks the rows of a
 * DataTable before they are saved. tong_cuoc1 works on the active row and tong_cuoc_dong works on
 * a row chosen by index. Both read cuoc_chinh, cuoc_bs and related cells through chuyen_double.
 * They pick the b_ppnl formula from lenh.FQL_KTRA flags and from the form state b_phu_phi, b_vat,
 * b_vat_dv, b_tg, ma_nt and chk_vat, then write tong_cuoc, p_phi, vat, dthu and dthu_qd.
 * ktra_th_bp walks a table whose rows and columns line up with the grid. It checks each cell by
 * column name against session lookup tables and the user's unit code, and re-adds the stored
 * amounts to confirm they agree with what the recalculation wrote. It returns 0 at the first
 * failure after showing a message, usually with the offending grid cell or row activated, and 1
 * when every row passes.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;
using AP = Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : fnhap
    {
        #region Them Sua Xoa
        /// <summary>
        /// Recalculates the active row. Empty or non-numeric cells count as 0 through
        /// chuyen_double, so a row with only cuoc_chinh filled still produces totals. The results
        /// depend on form state read at call time, so after a change to ma_nt, chk_vat or the rate
        /// fields this must run again before the stored cells match.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                Double b_m1 = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                Double b_h1 = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // b_m is cuoc_chinh less cuoc_hx. It is used only where ppnl_hx is not "C" and
                // huyen is "1"; for example, 50000 - 8000 gives a base of 42000.
                Double b_m = b_m1 - b_h1;
                Double b_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                Double b_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                Double b_bs6 = 0;
                // b_cod adds cuoc_cod and cuoc_ct. It is taken out of the base only when ppnl_dv
                // is "C" and ppnl_cod is not.
                Double b_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                // b_m6 is the row's charge before b_ppnl and b_vat; tong_cuoc is later written as
                // b_m6 + b_ppnl.
                Double b_m6 = b_m1 + b_bs;
                Double b_phat6 = b_phat;
                Double b_ppnl = 0;
                Double b_vat = 0;
                // The first b_ppnl pass rounds to whole units. Example with b_phu_phi = 10,
                // cuoc_chinh 50000, cuoc_bs 11000 and both flags "C": 61000 * 10 / 100 = 6100.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_ppnl = Math.Round(b_m6 * this.b_phu_phi / 100,0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_ppnl = Math.Round((b_m6-b_cod) * this.b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Math.Round without a mode rounds a half to the even neighbour, so in this
                    // branch 12.5 becomes 12, where the AwayFromZero branches above would give 13.
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        b_ppnl = Math.Round(b_m1 * this.b_phu_phi / 100);
                    }
                    else
                    {
                        if (huyen == "1")
                        {
                            b_ppnl = Math.Round(b_m * this.b_phu_phi / 100);
                        }
                        else
                            b_ppnl = Math.Round(b_m1 * this.b_phu_phi / 100);
                    }
                }

                // Only VND keeps the whole-unit b_ppnl; every other currency recomputes it below.
                if (ma_nt.Text == "VND")
                {
                    // With b_m1 50000, b_bs 11000 and b_ppnl 6100: this.b_vat > 0 with b_vat_dv 0
                    // gives round(56100/10) + round(11000/11) = 5610 + 1000 = 6610. With b_vat_dv
                    // > 0 it gives round(67100/10) = 6710. When this.b_vat is 0 it gives
                    // round(67100/11) = 6100, a share taken out of the amount rather than added.
                    if (this.b_vat > 0)
                    {
                        if (b_vat_dv == 0) // Khong tinh vat intra
                            b_vat = Math.Round((b_m1 + b_ppnl) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_bs / 11, 0, MidpointRounding.AwayFromZero);
                        else
                            b_vat = Math.Round((b_m6 + b_ppnl) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat = Math.Round((b_m6 + b_ppnl) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Same flag choice as the first pass but rounded to two decimals with
                    // AwayFromZero in every branch, replacing the earlier b_ppnl. b_vat keeps four
                    // decimals when added and two when extracted.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            b_ppnl = Math.Round(b_m6 * this.b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                        }
                        else
                            b_ppnl = Math.Round((b_m6-b_cod) * this.b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            b_ppnl = Math.Round(b_m1 * this.b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (huyen == "1")
                            {
                                b_ppnl = Math.Round(b_m * this.b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                            }
                            else
                                b_ppnl = Math.Round(b_m1 * this.b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                        }
                    }
                    // tinh vat
                    if (this.b_vat > 0)
                    {
                        b_vat = Math.Round((b_m6 + b_ppnl) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat = Math.Round((b_m6 + b_ppnl) / 11, 2, MidpointRounding.AwayFromZero);
                    }

                }
                // b_thu starts as the pre-tax charge, and tax is added on top only when this.b_vat
                // > 0. With the numbers above, b_vat_dv > 0 gives 67100 + 6710 = 73810. b_vat_dv 0
                // rebuilds it as 50000 + round(11000/11*10) + 6100 + 6610 = 72710, so cuoc_bs adds
                // its amount less the eleventh already counted in b_vat.
                Double b_thu = b_m6 + b_ppnl;
                if (this.b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_thu += b_vat;
                    else
                        b_thu = b_m1 + Math.Round(b_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + b_ppnl + b_vat;
                }
                // An unchecked chk_vat zeroes b_vat and sets b_thu to the pre-tax sum. When
                // this.b_vat is 0 the amounts are first divided by 1.1: 55000 becomes 50000, 11000
                // becomes 10000 and 6100 becomes 5545, so b_thu is 65545. Only the local variables
                // change; the cuoc_chinh and cuoc_bs cells keep their entered values.
                if (!chk_vat.Checked)
                {
                    if (this.b_vat == 0)
                    {
                        b_m1 = Math.Round(b_m1 / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_bs = Math.Round(b_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_m6 = b_m1 + b_bs;
                        b_ppnl = Math.Round(b_ppnl / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_vat = 0;
                    b_thu = b_m6 + b_ppnl;
                }
                // Every output is written only after the whole calculation; cuoc_phat goes back
                // unchanged.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_m6 + b_ppnl;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_phat6;
                gr_lke.ActiveRow.Cells["p_phi"].Value = b_ppnl;
                gr_lke.ActiveRow.Cells["vat"].Value = b_vat;
                gr_lke.ActiveRow.Cells["dthu"].Value = b_thu;
                // For USD, dthu_qd is dthu times the rate b_tg rounded to whole units, e.g. 12.5 *
                // 23000 = 287500. Any other currency copies dthu as it is.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_thu * this.b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_thu;
                }
            }
            catch (System.Exception)
            {
                // Any exception during the calculation or the writes blanks tong_cuoc; cells
                // already written before the failure keep their new values.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Same recalculation for row b_dong, for when the target row is not the active one. It
        /// differs from tong_cuoc1 in four ways. cuoc_hx and huyen are not read, and the non-"C"
        /// ppnl_dv branch always uses cuoc_chinh. b_cod comes from the session table ket_qua by
        /// so_hieu, not from the row's cells. For non-VND currencies b_ppnl is always two decimals
        /// of b_m6 whatever the flags say.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                Double b_m1 = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                Double b_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                Double b_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                Double b_cod = 0;
                // The lookup has its own try, so a missing so_hieu or an unconvertible value
                // leaves b_cod at 0 instead of abandoning the whole row.
                try
                {
                    int idx = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
                    b_cod = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[idx]["cuoc_cod"].ToString()) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[idx]["cuoc_ct"].ToString());
                }
                catch { }
                Double b_m6 = b_m1 + b_bs;
                Double b_phat6 = b_phat;
                Double b_ppnl = 0;
                Double b_vat = 0;
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_ppnl = Math.Round(b_m6 * this.b_phu_phi / 100,0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_ppnl = Math.Round((b_m6-b_cod) * this.b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // This branch rounds without a mode, so a half goes to the even neighbour.
                    b_ppnl = Math.Round(b_m1 * this.b_phu_phi / 100);
                }
                if (ma_nt.Text == "VND")
                {
                    if (this.b_vat > 0)
                    {
                        if (b_vat_dv == 0) // Khong tinh vat intra
                            b_vat = Math.Round((b_m1 + b_ppnl) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_bs / 11, 0, MidpointRounding.AwayFromZero);
                        else
                            b_vat = Math.Round((b_m6 + b_ppnl) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat = Math.Round((b_m6 + b_ppnl) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Replaces the whole-unit b_ppnl for every non-VND currency, always from b_m6
                    // and ignoring ppnl_dv and ppnl_cod.
                    b_ppnl = Math.Round(b_m6 * this.b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (this.b_vat > 0)
                    {
                        b_vat = Math.Round((b_m6 + b_ppnl) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat = Math.Round((b_m6 + b_ppnl) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }
                // Same b_thu rules as tong_cuoc1, so for equal inputs the two methods give the
                // same dthu whenever their b_ppnl agree.
                Double b_thu = b_m6 + b_ppnl;
                if (this.b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_thu += b_vat;
                    else
                        b_thu = b_m1 + Math.Round(b_bs / 11 * 10, 0, MidpointRounding.AwayFromZero)+ b_ppnl + b_vat;
                }
                if (!chk_vat.Checked) // bo VAT
                {
                    if (this.b_vat == 0)
                    {
                        b_m1 = Math.Round(b_m1 / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_bs = Math.Round(b_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_m6 = b_m1 + b_bs;
                        b_ppnl = Math.Round(b_ppnl / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_vat = 0;
                    b_thu = b_m6 + b_ppnl;
                }

                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_m6 + b_ppnl;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_phat6;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_ppnl;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_vat;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_thu;
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(b_thu * this.b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_thu;
                }
            }
            catch (System.Exception)
            {
                // On failure only tong_cuoc of row b_dong is blanked.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Floors before converting, so "12.7" gives 12 and "-1.2" gives -2. Text that double.Parse
        /// rejects under the current culture gives 0, and so does a floored value outside the int
        /// range.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int b_kquaint;
            try
            {
                b_kquaint = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
            }
            catch
            {
                b_kquaint = 0;
            }
            return b_kquaint;
        }
        /// <summary>
        /// Parses with the current culture and returns 0 for empty, null or unparseable text, so a
        /// blank grid cell counts as 0 in the charge formulas.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double b_kquaint;
            try
            {
                b_kquaint = double.Parse(b_bien);
            }
            catch
            {
                b_kquaint = 0;
            }
            return b_kquaint;
        }
        /// <summary>
        /// Checks every row of b_dt in column order and stops at the first failure with 0. Focus
        /// goes to gr_lke.Rows[i].Cells[j], so row i and column j of b_dt must line up with row i
        /// and cell j of the grid. The method also writes into b_dt: ma_dvi, ma_dvi_htai and empty
        /// cells are rewritten, and those changes stay in the caller's table.
        /// </summary>
        private int ktra_th_bp(ref DataTable b_dt)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            string ma_dvi = nsd.ma_dvi;            
            // The customer table is loaded for the session on first use, because the ma_kh and
            // ng_nhan checks look codes up in it.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count==0)
            {
                Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            for (int i = 0; i <= b_dt.Rows.Count - 1; i++)
            {
                for (int j = 0; j <= b_dt.Columns.Count - 1; j++)
                {
                    string Fieldname = b_dt.Columns[j].ColumnName;
                    string value = b_dt.Rows[i][j].ToString();
                    switch (Fieldname)
                    {
                        case "ma_kh":
                            {
                                string ma_kham = "K";
                                for (int dr = 0; dr <= Cthuvien.se.b_dt_ma_kh.Rows.Count - 1; dr++)
                                {
                                    // Only the cell value is upper-cased, while the stored code is
                                    // trimmed but not upper-cased. So "kh01" matches a stored
                                    // "KH01 ", but a stored lower-case code never matches.
                                    if (value.ToUpper() == Cthuvien.se.b_dt_ma_kh.Rows[dr]["ma"].ToString().Trim())
                                    {
                                        ma_kham = "C";
                                        break;
                                    }
                                }
                                if (ma_kham == "K")
                                {
                                    MessageBox.Show("Mã khách hàng không hợp lệ");
                                    gr_lke.Rows[i].Cells[j].Activate(); return 0;             
                                }                             
                                
                            }
                            break;
                        case "bang_cuoc":
                            {
                                // A bang_cuoc of "0" is allowed only when the khai_thac flag is
                                // "C".
                                if (value == "0")
                                {
                                    if (lenh.FQL_KTRA("khai_thac")!="C")
                                    {
                                        MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                        gr_lke.Rows[i].Cells[j].Activate(); return 0;
                                    }
                                }
                            }
                            break;
                        case "kluong":
                            {
                                // A weight that chuyen.OBJ_N turns into 0 is refused except for
                                // the three unit codes listed.
                                double k1 = chuyen.OBJ_N(value);
                                if (k1 == 0)
                                {
                                    if (nsd.ma_dvi == "631" || nsd.ma_dvi == "160" || nsd.ma_dvi == "720") { }// nothing
                                    else
                                    {
                                        MessageBox.Show("Khối lượng không hợp lệ"); gr_lke.Rows[i].Cells[j].Activate(); return 0;
                                    }
                                }
                            }
                            break;
                        case "tinh":
                            {
                                string tinh_pt = chuyen.OBJ_S(value);
                                // An empty or "0" destination is refused; the message quotes the
                                // row's stt so the user can find it.
                                if (tinh_pt == "" || tinh_pt == "0")
                                {
                                    MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                    gr_lke.Rows[i].Cells[j].Activate();return 0;
                                }
                            }
                            break;
                        case "huyen":
                            {
                                string huyen = chuyen.OBJ_S(value);
                                // Only "0" and "1" pass, matching the huyen == "1" test that
                                // tong_cuoc1 uses to choose the b_ppnl base.
                                if (huyen != "0" & huyen != "1")
                                {
                                    MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                    gr_lke.Rows[i].Cells[j].Activate();return 0;                                    
                                }
                            }
                            break;
                        case "stt":
                            {
                                string strStt = chuyen.OBJ_S(value);
                                // The stt text returned by chuyen.OBJ_S must parse as an int, so
                                // "3.0" or a blank fails.
                                try
                                {
                                    int nStt = int.Parse(strStt);
                                }
                                catch
                                {
                                    MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;             
                                }                                  
                                
                            }
                            break;
                        case "ma_dvi":
                            {
                                // ma_dvi is overwritten with the logged-in user's unit, whatever
                                // the grid held.
                                b_dt.Rows[i][j] = ma_dvi; // Lay ma dvi cu 
                            }
                            break;
                        case "ma_dvi_htai":
                            {
                                // ma_dvi_htai takes the text of the form's tinh_gui control.
                                b_dt.Rows[i][j] = this.tinh_gui.Text;
                            }
                            break;
                        case "tong_cuoc":
                            {
                                string ma_kham = gr_lke.Rows[i].Cells["ma_kh"].Text;
                                // Unit 250 skips the empty-charge check for the five customer
                                // codes listed. Other units skip it when their code is in the list
                                // below.
                                if (nsd.ma_dvi=="250" && (ma_kham == "TTHY" || ma_kham=="TTCM" || ma_kham=="TTHCM" || ma_kham=="TTBG" || ma_kham=="TTBN"))
                                {
                                }
                                else if (value == "" || value == "0")
                                {
                                    if(nsd.ma_dvi=="520" || nsd.ma_dvi=="610" || nsd.ma_dvi=="590" || nsd.ma_dvi=="591"  || nsd.ma_dvi=="720" || nsd.ma_dvi=="740" || nsd.ma_dvi=="741"
                                        || nsd.ma_dvi=="150" || nsd.ma_dvi=="641" || nsd.ma_dvi=="180" || nsd.ma_dvi=="181" || nsd.ma_dvi=="182" || nsd.ma_dvi=="183" || nsd.ma_dvi=="184" || nsd.ma_dvi=="185" || nsd.ma_dvi=="540"
                                        || nsd.ma_dvi=="330" || nsd.ma_dvi=="310" || nsd.ma_dvi=="631"|| nsd.ma_dvi=="850" || nsd.ma_dvi=="850" || nsd.ma_dvi=="920")
                                    { // nothing
                                    }
                                    else
                                    {
                                        // The message shows the zero-based row index i, not stt,
                                        // and the cell goes straight into edit mode so the charge
                                        // can be typed.
                                        MessageBox.Show("Lỗi: Chưa nhập cước " + i.ToString() + " " + gr_lke.Rows[i].Cells["tinh"].Text);
                                        gr_lke.Rows[i].Cells[j].Activate();
                                        gr_lke.PerformAction(AP.UltraGridAction.EnterEditMode);                   
                                        return 0;
                                    }
                                }
                            }
                            break;
                        case "ng_nhan":
                            {
                                // The form ng_nhan must take depends on the row's pt_tt. "T" needs
                                // a staff code found in b_dt_cbo, and "P" needs a prefixed payer
                                // code unless the user's unit is in the exempt list. Any other
                                // pt_tt leaves ng_nhan unchecked.
                                string pt_tt = b_dt.Rows[i]["pt_tt"].ToString();
                                if (pt_tt == "T")
                                {
                                    if (value == "")
                                    {
                                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận"); gr_lke.Rows[i].Cells[j].Activate(); return 0;
                                        
                                    }
                                    int idx = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", value);
                                    if (idx < 0)
                                    {
                                        MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                        return 0;
                                    }
                                }
                                else if (pt_tt == "P")
                                {
                                    if (nsd.ma_dvi == "650" || nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689"
                                        || nsd.ma_dvi == "690" || nsd.ma_dvi == "691" || nsd.ma_dvi == "160" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "630" || nsd.ma_dvi == "631"|| nsd.ma_dvi == "730" || nsd.ma_dvi == "740"
                                        || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "691" || nsd.ma_dvi == "610" || nsd.ma_dvi == "611"
                                        || nsd.ma_dvi == "612" || nsd.ma_dvi == "590" || nsd.ma_dvi == "613" || nsd.ma_dvi == "614" || nsd.ma_dvi == "760" || nsd.ma_dvi == "144" || nsd.ma_dvi == "141" || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184"
                                        || nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "150" || nsd.ma_dvi == "190" || nsd.ma_dvi == "641" || nsd.ma_dvi == "280" || nsd.ma_dvi == "300" || nsd.ma_dvi == "260" || nsd.ma_dvi == "310" || nsd.ma_dvi == "320" || nsd.ma_dvi == "620"
                                        || nsd.ma_dvi == "470" || nsd.ma_dvi == "330" || nsd.ma_dvi == "350" || nsd.ma_dvi == "642" || nsd.ma_dvi=="380" || nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "290" || nsd.ma_dvi == "420" || nsd.ma_dvi == "430" || nsd.ma_dvi == "440"
                                        || nsd.ma_dvi == "460" || nsd.ma_dvi == "210" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" || nsd.ma_dvi == "550" || nsd.ma_dvi == "510" || nsd.ma_dvi == "580" || nsd.ma_dvi == "240" || nsd.ma_dvi == "590"|| nsd.ma_dvi == "591"
                                        || nsd.ma_dvi == "850" || nsd.ma_dvi == "351") { } // Nothing
                                    else
                                    {
                                        // For "P" the first character picks the table and the rest
                                        // is the code. "K" looks the rest up in b_dt_ma_kh, and
                                        // "D" tries b_dt_dvi and then b_dt_ma_kh; for example,
                                        // "KAB12" searches b_dt_ma_kh for "AB12". An empty or "0"
                                        // value, or any other first letter, is refused.
                                        if (value != "" & value != "0")
                                        {
                                            string rValue = value;
                                            string rChar = rValue.Substring(0, 1);
                                            string rKham = rValue.Substring(1);
                                            if (rChar == "K")
                                            {
                                                int idx = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", rKham);
                                                if (idx < 0)
                                                {
                                                    MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                    return 0;
                                                }
                                            }
                                            else if (rChar == "D")
                                            {
                                                int idx = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_dvi, "ma", rKham);
                                                if (idx < 0)
                                                {
                                                    idx = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", rKham);
                                                    if (idx < 0)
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
                                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng"); return 0;
                                        }
                                    }
                                }
                            }
                            break;
                        case "ng_phat":
                            {
                                if (nsd.ma_dvi == "200") {
                                }
                            }
                            break;
                        // A ma_tinh exactly three characters long is refused; any other length,
                        // including empty, passes.
                        case "ma_tinh":
                            string ma_tinh = b_dt.Rows[i]["ma_tinh"].ToString();
                            if (ma_tinh.Length == 3)
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ");return 0;
                            }
                        
                            break;
                        default:
                            break;
                    }// end switch
                    // Runs after the switch, so the checks above saw the original empty text. From
                    // here on, any cell whose text is empty, DBNull included, is stored as "0".
                    if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null)
                    {
                        b_dt.Rows[i][j] = "0";
                    }
                    // Runs again after each column of the row. cuoc_chinh + cuoc_bs + p_phi,
                    // rounded to four decimals, must equal tong_cuoc, the same sum that tong_cuoc1
                    // writes as b_m6 + b_ppnl, e.g. 50000 + 11000 + 6100 = 67100. The rounding
                    // absorbs floating-point noise from two-decimal foreign-currency amounts.
                    double cuoc = Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
                    cuoc = System.Math.Round(cuoc, 4);
                    if(cuoc!=Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"]))
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill "+b_dt.Rows[i]["so_hieu"].ToString()); 
                        gr_lke.Rows[i].Activate();
                        return 0;
                    }
                    double cuoc1 =cuoc+ Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
                    // For VND rows, outside units 610, 590 and 591, dthu must equal that sum plus
                    // vat.
                    if (nsd.ma_dvi=="610" || nsd.ma_dvi=="590" || nsd.ma_dvi =="591") {
                    }
                    else
                    {
                        if (cuoc1 != Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu"]) & ma_nt.Text=="VND")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString()); 
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    // For VND, dthu_qd must equal dthu, which holds when the recalculation copied
                    // dthu for a non-USD currency.
                    if (Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"])!= Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu"])&  ma_nt.Text == "VND")
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString()); 
                        gr_lke.Rows[i].Activate();
                        return 0;
                    }
                }
            }
            // Reached only when every row and column passed, so the caller gets 1.
            return 1;
        }
        #endregion
    }
}
