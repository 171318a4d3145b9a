/*
 * Holds the cell-check handlers for the grid gr_lke. Each handler reads the active row, validates
 * or fills one column, sometimes updates the hint label ten_huyen, and calls next_cell with the
 * field b_so_cot to move focus when it accepts the value. The handlers share form fields:
 * b_sp/b_ma_sp and b_dv/b_ma_dv are code lists built the first time from se.b_dt_sp and
 * se.b_dt_dv, and ktra_loai_bp and ktra_dv test codes against them. Charges are recomputed through
 * cuoc_chinh1, cuoc_bs1, cuoc_bs_temp and tinh_cuoc_cod. Many branches depend on the unit code
 * ma_dvi returned by se.Fse_KTRA.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : Cthuvien.fnhap
    {
        #region ham xu ly
        private void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            se.se_nsd ts = se.Fse_KTRA();
            // Reads pt_tt before the reset below, so every later test uses the value as it was
            // entered.
            string b_ttoan = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string ma_bc = "";
            try
            {
                ma_bc = ma_bcuoc.SelectedValue.ToString();
            }
            catch { }
            string b_huyen = "0";
            // Any value other than C, T or P, including N, is written back to the cell as C, but
            // b_ttoan keeps the entered value, so the N branch below still runs after the reset.
            if ((b_ttoan == "C" || b_ttoan == "T" || b_ttoan == "P")) { }
            else
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }

            if (b_ttoan == "N")
            {
                // The note prefix is "Thu " plus tien_hd formatted by chuyen.CH_CSO, followed by a
                // semicolon.
                string str_ghi = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";

                // If the note lacks the prefix, the prefix is put in front of the existing note.
                // Unit 150 leaves the note unchanged.
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(str_ghi))
                {
                    if (ts.ma_dvi == "150")
                    {
                    }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = str_ghi + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    // If the prefix is already there, a new prefix is built from tien_hd plus
                    // cuoc_cod, and the cell is overwritten with only that prefix. For example,
                    // tien_hd 500000 and cuoc_cod 20000 give a prefix with 520000. Units 150 and
                    // 550 keep their note.
                    string b_str = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    b_str = b_str.Replace(str_ghi, "");
                    double b_tong = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    str_ghi = "Thu " + chuyen.CH_CSO(b_tong.ToString(), -1) + ";";
                    if (ts.ma_dvi == "150" || ts.ma_dvi == "550")
                    { }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = str_ghi;
                }
            }
            // Focus advances whatever pt_tt held.
            next_cell(gr, b_so_cot);
        }


        private void ktra_kluong(UltraGrid gr, string b_cot)
        {
            se.se_nsd ts = se.Fse_KTRA();
            {
                // A blank or 0 converted weight kluong_qd is filled with the actual weight kluong.
                string kl_qd = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
                if (kl_qd == "" || kl_qd == "0")
                    gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            }
            // Rows with status Treo skip every partner and charge check and just move on.
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
                return;
            }
            else
            {
                // With the partner box ticked, a blank ma_bcuoc selection stops the check. If
                // reading SelectedValue throws, the catch lets the check go on only when
                // lenh.FQL_KTRA("khai_thac") returns C.
                if (chk_dtac.Checked)
                {
                    try
                    {
                        if (ma_bcuoc.SelectedValue.ToString() == "")
                        {
                            MessageBox.Show("Lỗi: Chọn đối tác");
                            return;
                        }
                    }
                    catch
                    {
                        if (lenh.FQL_KTRA("khai_thac") != "C")
                        {
                            MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                            return;
                        }
                    }
                }
                try
                {
                    if (trang_thai.Text == "Treo")
                    {
                        next_cell(gr, b_so_cot);
                    }
                    else
                    {
                        // Unit 631 advances without recomputing the main charge.
                        if (ts.ma_dvi == "631")
                        {
                            next_cell(gr, b_so_cot);
                        }
                        else
                        {
                            // cuoc_chinh1 recalculates the main charge first. The branches below
                            // then decide whether focus may leave the weight cell.
                            cuoc_chinh1();
                            string ma_kh_tienich = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                            // Unit 250 with one of the listed customer codes, and any of the
                            // listed units, advance even at a zero charge. All others advance only
                            // when cuoc_chinh came out above 0; otherwise focus stays here.
                            if ((ts.ma_dvi == "250") && (ma_kh_tienich == "TTHY" || ma_kh_tienich == "TTCM" || ma_kh_tienich == "TTHCM" || ma_kh_tienich == "TTBG" || ma_kh_tienich == "TTBN"))
                            {
                                next_cell(gr, b_so_cot);
                            }
                            else if (ts.ma_dvi == "740" || ts.ma_dvi == "741" || ts.ma_dvi == "150" || ts.ma_dvi == "540" || ts.ma_dvi == "330" || ts.ma_dvi == "310" || ts.ma_dvi == "631")
                            {
                                next_cell(gr, b_so_cot);
                            }
                            else if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                            {
                                next_cell(gr, b_so_cot);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the charge calculation is shown and focus stays on the
                    // cell.
                    MessageBox.Show("lỗi: khối lượng " + ex.Message);
                    return;
                }
            }
        }
        private void ktra_tinh(UltraGrid gr, string b_cot)
        {
            // A blank currency is set to VND before choosing the check.
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "VND";
            }
            se.se_nsd ts = se.Fse_KTRA();
            {
                // While tn_qt is visible, its value TN selects P_KTRA_TN and any other value
                // selects P_KTRA_QT. While it is hidden, VND selects P_KTRA_TN and any other
                // currency selects P_KTRA_QT.
                if (tn_qt.Visible)
                {
                    if (tn_qt.Text == "TN")
                    {
                        P_KTRA_TN(gr, b_cot);
                    }
                    else
                    {
                        P_KTRA_QT(gr, b_cot);
                    }
                }
                else
                {
                    if (ma_nt.Text == "VND")
                    {
                        P_KTRA_TN(gr, b_cot);
                    }
                    else
                    {
                        P_KTRA_QT(gr, b_cot);
                    }
                }

            }
        }
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string b_tinh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // The typed code is upper-cased and looked up in column ma_tinh of se.b_dt_tinh. On a
            // hit, the cell ma_tinh receives that row's ma value and ten_huyen shows its name plus
            // the 0/1 hint for the huyen column.
            int bt_tinh = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", b_tinh.ToUpper());
            if (bt_tinh >= 0)
            {
                b_tinh = se.b_dt_tinh.Rows[bt_tinh]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = b_tinh;
                ten_huyen.Text = se.b_dt_tinh.Rows[bt_tinh]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                // On a hit, focus advances only when b_enter is set.
                if (b_enter)
                {
                    next_cell(gr, b_so_cot);
                }
            }
            else
            {
                // An unknown code shows a message and puts focus back on the tinh cell of gr_lke.
                MessageBox.Show("Tỉnh chưa khai báo");
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int b_exist = 0;
            string b_tinh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                // A selected row in dr_den overrides the typed text. With no selection the
                // exception is swallowed and the typed text is kept.
                b_tinh = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch { }
            // Linear scan of column ma in dr_tinh. The first match moves focus, shows its name in
            // ten_huyen and ends the loop.
            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == b_tinh)
                {
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    b_exist = 1;
                    break;
                }
            }
            if (b_exist == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else
            {
                // Writes the matched code back, so a dr_den choice replaces the typed text.
                gr.ActiveRow.Cells[b_cot].Value = b_tinh;

            }
        }
        private void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // On the first call the list is built while b_sp is empty. ten_huyen gets "ma-ten;
                // " pairs, and b_ma_sp gets ",code" for each row plus a closing comma, so codes A
                // and B add ",A,B,". ktra_loai_bp can then search for ",A," without matching
                // inside a longer code.
                if (b_sp == "")
                {
                    DataTable dt1 = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt1.Rows[i]["ma"].ToString() + "-" + dt1.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + dt1.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp += ",";
                }
                else
                {
                    // Later calls reuse the cached text instead of copying the table again.
                    ten_huyen.Text = b_sp;
                }
                se.se_nsd ts = se.Fse_KTRA();
                // For units 610, 611, 590 and 591, the customer name found in se.b_dt_ma_kh for
                // ma_kh is put in front of the list. This handler does not advance focus.
                if (ts.ma_dvi == "610" || ts.ma_dvi == "611" || ts.ma_dvi == "590" || ts.ma_dvi == "591")
                {
                    string mak = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int bt22 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", mak);
                    if (bt22 >= 0)
                    {
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[bt22]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        private void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // Builds or reuses the same b_sp/b_ma_sp cache as ktra_lbp, without the customer
                // name, and then advances focus.
                if (b_sp == "")
                {
                    DataTable dt1 = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt1.Rows[i]["ma"].ToString() + "-" + dt1.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + dt1.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp += ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        private void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string b_kq = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                // A blank entry returns without a message and without moving focus.
                if (b_kq == "")
                    return;
                // Matches the code with commas on both sides, so A is not accepted because of a
                // listed AB. Until the list has been built, every code fails here.
                if (!b_ma_sp.Contains("," + b_kq + ","))
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");
                }
                else
                {
                    next_cell(gr, b_so_cot);
                }
            }
            catch
            {
                MessageBox.Show("Lỗi: Loại bưu phẩm");
            }
        }

        private void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                // The entry is upper-cased and split on commas; for example "cod,5" becomes "COD"
                // and "5".
                string b_kq = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                string sohieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();

                string[] b_dvu = Regex.Split(b_kq, ",");
                DataTable dv = new DataTable();
                DataTable cod = new DataTable();

                if (b_kq.Trim() != "")
                {

                    try
                    {
                        // Filters se.dv_gt to rows with this so_hieu. If the filter throws, the
                        // empty table created above stays in place.
                        dv = bang.Fdt_LOC(se.dv_gt, "so_hieu", sohieu);
                    }
                    catch
                    {
                    }
                    try
                    {
                        cod = bang.Fdt_LOC(se.cod, "so_hieu", sohieu);
                    }
                    catch
                    {
                    }
                    // Each non-blank code is accepted when it is in b_ma_dv or in column ma of the
                    // filtered table; COD is accepted even when neither has it. The first code
                    // that fails shows a message and returns before any charge update.
                    for (int i = 0; i < b_dvu.Length; i++)
                    {
                        if (b_dvu[i].Trim() != "")
                        {
                            if (!b_ma_dv.Contains(string.Format(",{0},", b_dvu[i])))
                            {
                                if (bang.Fi_TIM_ROW(dv, "ma", b_dvu[i]) < 0)
                                {
                                    if (b_dvu[i] == "COD")
                                    {
                                    }
                                    else
                                    {
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", b_dvu[i]));
                                        return;
                                    }
                                }
                            }
                            se.se_nsd ts = se.Fse_KTRA();
                            // Unit 570 also rejects service code 13.
                            if (ts.ma_dvi == "570")
                            {
                                if (b_dvu[i].ToString() == "13")
                                {
                                    MessageBox.Show(string.Format("Lỗi: dịch vụ "+b_dvu[i].ToString()+" , kiểm tra lại", b_dvu[i]));
                                    return;
                                }
                                
                            }
                        }
                    }
                    // cuoc_bs1 recomputes the additional charge only after every code has been
                    // accepted.
                    cuoc_bs1();
                }
                else
                {
                }
                se.se_nsd ts1 = se.Fse_KTRA();
                // For unit 520, the name of each code found in se.b_dt_dv is appended to the
                // existing ghi_chu text after a comma.
                if (ts1.ma_dvi == "520")
                {
                    string gc = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();
                    DataTable dtdv = se.b_dt_dv.Copy();
                    for (int i = 0; i < b_dvu.Length; i++)
                    {
                        int b_exist = bang.Fi_TIM_ROW(dtdv, "ma", b_dvu[i].ToString());
                        if (b_exist >= 0)
                        {
                            gc = gc + "," + dtdv.Rows[b_exist]["ten"].ToString();
                        }
                    }
                    gr.ActiveRow.Cells["ghi_chu"].Value = gc;
                }
                // Focus advances only while b_loi_dv is empty.
                if (b_loi_dv == "")
                    next_cell(gr_lke, b_so_cot);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
            }
        }
        private void ktra_cod(UltraGrid gr, string b_cot)
        {                                     
            try
            {
                // A blank or 0 amount is normalised to 0 and clears the COD charges instead of
                // parsing.
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    // With vung_sau set, the COD parts b_tem_cuoc_cod and b_tem_cuoc_cod_dtac are
                    // zeroed before cuoc_bs_temp, so cuoc_bs and cuoc_phat_bs carry only the
                    // service parts.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double bsac_tem1 = 0;
                        bsac_tem1 += b_tem_cuoc_dv;
                        double bsphat_tem1 = 0;
                        bsphat_tem1 += b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = bsac_tem1;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = bsphat_tem1;
                    }
                    else
                    {                        
                        // Without vung_sau, tinh_cuoc_cod runs on the cell's value, just set to 0.
                        // Its COD parts are added to the service parts from cuoc_bs_temp.
                        int cod1 = int.Parse(gr.ActiveRow.Cells[b_cot].Text);

                        tinh_cuoc_cod(cod1);
                        cuoc_bs_temp();
                        double bsac_tem = 0;
                        double bsphat_tem = 0;
                        bsac_tem = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        bsphat_tem = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = bsac_tem;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = bsphat_tem;
                    }                                        
                    // Clears the COD number, the invoice fields and every COD charge cell, then
                    // advances and returns so the parse below is skipped.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = "0";
                    gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";   
                    next_cell(gr_lke, b_so_cot);
                    return;
                }
                // Thousands commas are removed before parsing, so "1,500,000" becomes 1500000.
                // Text that is not an integer, or a value beyond int range, throws and is reported
                // by the catch.
                int cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));                
                
                tinh_cuoc_cod(cod);
                next_cell(gr_lke, b_so_cot);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: COD " + ex.Message);
            }
        }
        private void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // Builds or reuses the service list b_dv and the code list b_ma_dv from
                // se.b_dt_dv, in the same comma-framed form as the item-type list. ktra_dv checks
                // codes against b_ma_dv. This handler does not advance focus.
                if (b_dv == "")
                {
                    DataTable dt1 = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt1.Rows[i]["ma"].ToString() + "-" + dt1.Rows[i]["ten"].ToString() + "; ";
                        b_ma_dv = b_ma_dv + "," + dt1.Rows[i]["ma"].ToString();
                    }
                    b_dv = ten_huyen.Text;
                    b_ma_dv += ",";
                }
                else
                {
                    ten_huyen.Text = b_dv;
                }
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {
            double cp_ = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double cs_ = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double pphi_ = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double phu_ = 0;
            double tong_ = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double vat_ = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string huyen_ = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double dtoa_ = 0;
            try
            {
                // The split below runs only when the entered revenue dthu differs from tong_cuoc
                // plus vat; otherwise the stored values are kept.
                if (dthu != tong_ + vat_) {
                    // bat buoc lam tron 
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked == true)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // VAT is taken as one eleventh of dthu: dthu 110000 gives vat
                                // 10000 and tong 100000. VND rounds to whole units and other
                                // currencies to 4 decimals, half away from zero.
                                vat_ = Math.Round(dthu / 11, 0, MidpointRounding.AwayFromZero);
                                tong_ = Math.Round(dthu / 11 * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                vat_ = Math.Round(dthu / 11, 4, MidpointRounding.AwayFromZero);
                                tong_ = Math.Round(dthu / 11 * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // With b_vat positive but chk_vat unticked, there is no VAT and tong
                            // equals dthu.
                            vat_ = 0;
                            tong_ = dthu - vat_;
                        }
                    }
                    else
                    {
                        // With b_vat not positive, tong keeps the full dthu while vat is still set
                        // to one eleventh of it.
                        tong_ = dthu;
                        if (ma_nt.Text == "VND")
                        {
                            vat_ = Math.Round(dthu / 11, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            vat_ = Math.Round(dthu / 11, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    // Removes the additional charge cs_ from tong_ to leave the amount that the
                    // main charge and p_phi share.
                    dtoa_ = tong_ - cs_;
                    // phu_ is b_phu_phi percent of cs_ only when flags ppnl_dv and ppnl_cod are
                    // both C. For example, cs_ 20000 at rate 10 gives 2000.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            phu_ = Math.Round(cs_ * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        phu_ = 0;
                    }
                    dtoa_ = dtoa_ - phu_;
                    // Non-VND main charges round to 4 decimals, or 2 for unit 231.
                    int so_le9 = 4;
                    se.se_nsd ts = se.Fse_KTRA();
                    if (ts.ma_dvi == "231") so_le9 = 2;
                    // cp_ is chosen so that cp_ plus b_phu_phi percent of it equals dtoa_: 88000
                    // at rate 10 gives 80000. When flag ppnl_hx is not C and huyen is 1, the
                    // divisor is 1.2 plus the rate and the result is multiplied by 1.2: 96000 at
                    // rate 10 gives 88615.
                    if (ma_nt.Text == "VND")
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            cp_ = Math.Round(dtoa_ / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }                        
                        else {
                            if (huyen_ == "1") cp_ = Math.Round((dtoa_ / (1.2 + b_phu_phi / 100)) * 1.2, 0, MidpointRounding.AwayFromZero);
                            else cp_ = Math.Round(dtoa_ / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else cp_ = Math.Round(dtoa_ / (1 + b_phu_phi / 100), so_le9, MidpointRounding.AwayFromZero);
                    // p_phi gets phu_ plus what dtoa_ leaves above cp_, so cp_ + p_phi + cs_
                    // equals tong_.
                    pphi_ = phu_ + dtoa_ - cp_;
                    gr.ActiveRow.Cells["p_phi"].Value = pphi_;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = cp_;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = tong_;
                    gr.ActiveRow.Cells["vat"].Value = vat_;
                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                    }

                }
                // dthu_qd is set again outside the block, so it is refreshed even when no split
                // ran. USD is converted at b_tg and rounded to whole units; other currencies copy
                // dthu.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                }
                // Advances only when b_enter is set. Exceptions from the calculation are caught
                // below and shown as a message.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }
        #endregion
    }
}
