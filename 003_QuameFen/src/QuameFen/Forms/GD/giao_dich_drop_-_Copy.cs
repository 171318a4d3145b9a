/*
 * Partial class giao_dich_drop (derived from fnhap) holds the cell checks for the entry grid and a
 * few list and reset helpers. Each ktra_* handler reads the active row of the grid it is given,
 * either the cell named by b_cot or fixed columns. It tests the value against session tables on se
 * such as b_dt_tinh, b_dt_ma_kh, b_dt_cbo and b_dt_dvi, then writes results into row cells or the
 * ten_huyen label. On success it calls next_cell with b_so_cot; on a failed check it usually shows
 * a MessageBox and returns without calling next_cell. The comma-wrapped code lists b_ma_sp and
 * b_ma_dv are built lazily by ktra_lbp/ktra_bill_dtac and ktra_bs, and ktra_loai_bp and ktra_dv
 * test input against them, so those builders must run first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : fnhap
    {
        /// <summary>
        /// Fills an empty or "0" kluong_qd from kluong, then decides whether to call next_cell.
        /// Status "Treo" skips every check. With chk_dtac ticked, a partner must be chosen in
        /// ma_bcuoc. Units other than "631" run cuoc_chinh1 and pass only for the listed units, for
        /// listed customers of unit 250, or when cuoc_chinh is positive; otherwise the method ends
        /// with no message and no next_cell.
        /// </summary>
        private void ktra_kluong(UltraGrid gr, string b_cot)
        {
           
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_kluong_qd = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            // Copies the text as is, e.g. kluong_qd "" and kluong "1.5" gives kluong_qd "1.5".
            if (b_kluong_qd == "" || b_kluong_qd == "0")  gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
                

            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
                return;
            }
            if (chk_dtac.Checked)
            {
                try
                {
                    // A null SelectedValue makes ToString throw, which lands in the catch below
                    // instead of this empty-string test.
                    if (ma_bcuoc.SelectedValue.ToString() == "")
                    {
                        MessageBox.Show("Lỗi: Chọn đối tác");
                        return;
                    }
                }
                catch
                {
                    // When no value could be read, the missing partner is tolerated only if
                    // FQL_KTRA("khai_thac") returns "C".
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
                    next_cell(gr,  b_so_cot);
                       
                   return;
                }

                if (b_nsd.ma_dvi != "631")
                {
                    // Runs before the customer and cuoc_chinh tests, so the positive-cuoc_chinh
                    // test at the end reads the cell after this call.
                    cuoc_chinh1();
                    string ma_khct = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (b_nsd.ma_dvi == "190")
                    {
                        // For unit 190 the customer code from the row is swapped for the result of
                        // P_HOI_MA_kh before the comparisons below.
                        ma_khct = P_HOI_MA_kh(ma_khct);
                    }

                    // For unit 250 these five customer codes pass whatever cuoc_chinh holds.
                    if (b_nsd.ma_dvi == "250" && (ma_khct == "TTHY" || ma_khct == "TTCM" || ma_khct == "TTHCM" || ma_khct == "TTBG" || ma_khct == "TTBN" ))
                    {
                        next_cell(gr, b_so_cot);
                    }
                    else if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "540" || b_nsd.ma_dvi == "330"|| b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "960" || b_nsd.ma_dvi == "961" || b_nsd.ma_dvi == "962" || b_nsd.ma_dvi == "963" || b_nsd.ma_dvi == "964" || b_nsd.ma_dvi == "700" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720")
                    {
                        next_cell(gr, b_so_cot);
                    }
                    else if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                    {
                        next_cell(gr, b_so_cot);
                    }

                }
                else
                {
                    next_cell(gr, b_so_cot);
                }

            }
            catch (Exception loi)
            {
                MessageBox.Show("lỗi: khối lượng " + loi.Message);
            }
        }

        /// <summary>
        /// Sets an empty currency to "VND", then picks the province check. When tn_qt is visible,
        /// its text "TN" selects P_KTRA_TN and anything else P_KTRA_QT. When tn_qt is hidden, the
        /// currency decides, e.g. ma_nt "USD" selects P_KTRA_QT.
        /// </summary>
        private void ktra_tinh(UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "VND";
            }
            se.se_nsd b_nsd = se.Fse_KTRA();
            if (tn_qt.Visible)
            {
                if (tn_qt.Text == "TN")
                    P_KTRA_TN(gr, b_cot);
                else
                    P_KTRA_QT(gr, b_cot);
            }
            else
            {
                if (ma_nt.Text == "VND")
                    P_KTRA_TN(gr, b_cot);
                else
                    P_KTRA_QT(gr, b_cot);
            }


        }
        /// <summary>
        /// Looks the entered code up in se.b_dt_tinh by column ma_tinh; Fi_TIM_ROW gives a row
        /// index, negative when absent. A hit writes that row's ma into ma_tinh and shows its name
        /// in ten_huyen. A miss shows an error and activates the tinh cell of gr_lke, whatever grid
        /// was passed.
        /// </summary>
        void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

            // The input is upper-cased first, so typing "ab" matches a stored "AB".
            int vi_tri = bang.Fi_TIM_ROW(se.b_dt_tinh,"ma_tinh", b_ma.ToUpper());
            if (vi_tri >= 0)
            {
                b_ma = se.b_dt_tinh.Rows[vi_tri]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = b_ma;
                ten_huyen.Text = se.b_dt_tinh.Rows[vi_tri]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                // next_cell runs only when b_enter is set; b_enter is not changed in this method.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }
        /// <summary>
        /// Starts from the typed text, but a selected row in dr_den overrides it with that row's
        /// ma. The code must then equal some ma in dr_tinh. On a match it calls next_cell, shows
        /// the name and writes the code back into the cell.
        /// </summary>
        void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int b_t = 0;
            string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

            try
            {
                // With no selected row, reading Cells throws; the empty catch keeps the typed
                // text.
                b_ma = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch
            {
            }

            // Linear scan with exact, case-sensitive equality, unlike P_KTRA_TN, which upper-cases
            // the input.
            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == b_ma)
                {
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    b_t = 1;
                    break;
                }
            }
            if (b_t == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else
            {
                // Writing back makes the cell hold the code taken from dr_den when one was
                // selected, even if different text was typed.
                gr.ActiveRow.Cells[b_cot].Value = b_ma;
            }

        }
        /// <summary>
        /// Shows the product code list in ten_huyen and builds the b_sp / b_ma_sp cache on first
        /// use. For units 610, 611, 590 and 591 it prefixes the row customer's name from
        /// se.b_dt_ma_kh. It never calls next_cell.
        /// </summary>
        private void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // An empty b_sp means the cache is not built yet. Each row of se.b_dt_sp adds
                // "ma-ten; " to the label and ",ma" to b_ma_sp. With rows A/x and B/y and an empty
                // b_ma_sp, b_sp becomes "A-x; B-y; " and b_ma_sp ",A,B,". An empty table leaves
                // b_sp empty, so the build repeats on the next call.
                if (b_sp == "")
                {
                    DataTable b_dt = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < b_dt.Rows.Count; i++)
                    {
                        ten_huyen.Text += (b_dt.Rows[i]["ma"].ToString() + "-" + b_dt.Rows[i]["ten"].ToString() + "; ");

                        b_ma_sp = b_ma_sp + "," + b_dt.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    // The closing comma wraps every code as ",code,", which the Contains test in
                    // ktra_loai_bp depends on.
                    b_ma_sp = b_ma_sp + ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                se.se_nsd b_nsd = se.Fse_KTRA();
                if (b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591")
                {
                    // A null ma_kh Value throws on ToString and ends in the generic message below.
                    string b_ma = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int vi_tri = bang.Fi_TIM_ROW(se.b_dt_ma_kh,"ma", b_ma);
                    if (vi_tri >= 0)
                    {
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[vi_tri]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }

            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        /// <summary>
        /// Builds or reuses the same b_sp / b_ma_sp cache as ktra_lbp, without the customer prefix,
        /// and then calls next_cell.
        /// </summary>
        private void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    DataTable b_dt = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < b_dt.Rows.Count; i++)
                    {
                        ten_huyen.Text += (b_dt.Rows[i]["ma"].ToString() + "-" + b_dt.Rows[i]["ten"].ToString() + "; ");

                        b_ma_sp = b_ma_sp + "," + b_dt.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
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
        /// <summary>
        /// An empty cell returns with neither message nor next_cell. Otherwise the code must appear
        /// in b_ma_sp wrapped in commas. With ",A,B,", "A" passes and "AB" fails because ",AB," is
        /// absent. Until ktra_lbp or ktra_bill_dtac has run, b_ma_sp holds no codes from
        /// se.b_dt_sp.
        /// </summary>
        private void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {

                string b_mbp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                if (b_mbp == "") return;

                if (!b_ma_sp.Contains("," + b_mbp + ","))
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");
                    return;
                }
                else
                {
                    next_cell(gr, b_so_cot);
                    return;
                }
            }
            catch
            {
                MessageBox.Show("Lỗi: Loại bưu phẩm");
            }
        }
        /// <summary>
        /// Normalises the service list in the cell and checks each code. A code passes if it is in
        /// the cached b_ma_dv list, is declared in se.dv_gt for this row's so_hieu, or is "COD".
        /// The first failing code shows an error and stops. If all pass, cuoc_bs1 runs, and
        /// next_cell follows only while b_loi_dv is empty.
        /// </summary>
        private void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                string b_dv_nhap = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                // Upper-cases and strips spaces, then stores the result back, e.g. " cod , bp "
                // becomes "COD,BP".
                b_dv_nhap = b_dv_nhap.Replace(" " , "").Replace(" ", "");
                gr.ActiveRow.Cells[b_cot].Value = b_dv_nhap;

                string b_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                // Splits on commas; empty pieces such as the middle of "A,,B" are skipped by the
                // Trim test in the loop.
                string[] b_dt_dv1 = Regex.Split(b_dv_nhap, ",");
                DataTable b_dt_dv = new DataTable();
                DataTable b_dt_cod = new DataTable();
                if (b_dv_nhap.Trim() != "")
                {
                    try
                    {
                        // If filtering throws, b_dt_dv stays the new DataTable with no rows.
                        b_dt_dv = bang.Fdt_LOC(se.dv_gt, "so_hieu", b_so_hieu);
                    }
                    catch
                    {

                    }
                    try
                    {
                        b_dt_cod = bang.Fdt_LOC(se.cod, "so_hieu", b_so_hieu);
                    }
                    catch
                    {

                    }
                    for (int i = 0; i < b_dt_dv1.Length; i++)
                    {
                        if (b_dt_dv1[i].Trim() != "")
                        {
                            // A code already in the cached list passes with no table lookup, e.g.
                            // "BP" against ",BP,VX,".
                            if (!b_ma_dv.Contains(string.Format(",{0},", b_dt_dv1[i])))
                            {
                                if (bang.Fi_TIM_ROW(b_dt_dv, "ma", b_dt_dv1[i]) < 0)
                                {
                                    // "COD" passes even when it is not declared for this so_hieu.
                                    if (b_dt_dv1[i] == "COD")
                                    {

                                    }
                                    else
                                    {
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", b_dt_dv1[i]));
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    cuoc_bs1();
                }
                se.se_nsd b_nsd = se.Fse_KTRA();
                // b_loi_dv is not assigned in this method; only an empty value lets the row move
                // on.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
                return;

            }
            catch (Exception loi)
            {
                MessageBox.Show("Lỗi: dịch vụ " + loi.Message);
            }


        }
        /// <summary>
        /// Handles the COD amount. An empty or "0" amount sets the cell to "0", recomputes cuoc_bs
        /// and cuoc_phat_bs, clears every COD column and calls next_cell. Any other amount is
        /// parsed with commas removed and passed to tinh_cuoc_cod before next_cell. Parse failures
        /// end in the "Lỗi: COD" message.
        /// </summary>
        private void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    // With vung_sau filled, the COD temporaries are zeroed before cuoc_bs_temp, so
                    // cuoc_bs gets only b_tem_cuoc_dv and cuoc_phat_bs only b_tem_cuoc_dv_dtac.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();

                        double lcod = 0;
                        lcod += b_tem_cuoc_dv;
                        double ldtac = 0;
                        ldtac += b_tem_cuoc_dv_dtac;

                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = lcod;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = ldtac;
                    }
                    else
                    {
                        // Without vung_sau, the COD charge is recomputed from the cell through
                        // tinh_cuoc_cod and then added to the service temporaries. E.g.
                        // b_tem_cuoc_dv 5000 and b_tem_cuoc_cod 0 give cuoc_bs 5000.
                        int b_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(b_cod);
                        cuoc_bs_temp();

                        double b_ccod = 0;
                        double b_cct = 0;
                        b_ccod = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        b_cct = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_ccod;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cct;
                    }

                    // Clears the COD number and invoice fields and zeroes the four COD charge
                    // columns so no earlier COD values stay on the row.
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
                else
                {
                    // "1,500,000" parses as 1500000. A decimal part or a value beyond the int
                    // range throws into the catch.
                    int b_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(b_cod);

                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch (Exception loi)
            {
                MessageBox.Show("Lỗi: COD " + loi.Message);
            }
        }
        /// <summary>
        /// Shows the service list in ten_huyen and builds the b_dv / b_ma_dv cache from se.b_dt_dv
        /// the same way ktra_lbp builds b_sp, without calling next_cell. While b_dv is non-empty,
        /// the cached text and codes are reused and later reloads of se.b_dt_dv are not reflected.
        /// </summary>
        private void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {

                ten_huyen.Text = "";
                if (b_dv == "")
                {
                    DataTable b_dt = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < b_dt.Rows.Count; i++)
                    {
                        ten_huyen.Text += (b_dt.Rows[i]["ma"].ToString() + "-" + b_dt.Rows[i]["ten"].ToString() + "; ");

                        b_ma_dv = b_ma_dv + "," + b_dt.Rows[i]["ma"].ToString();
                    }
                    b_dv = ten_huyen.Text;
                    b_ma_dv = b_ma_dv + ",";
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
        /// <summary>
        /// Splits an entered total dthu back into vat, tong_cuoc, p_phi and cuoc_chinh when it
        /// differs from tong_cuoc + vat. It keeps cuoc_chinh + p_phi + cuoc_bs equal to tong_cuoc.
        /// It then sets dthu_qd, converted with b_tg for USD.
        /// </summary>
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {
            double b_cuoc_p = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double b_cuoc_bs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double b_p_phi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double b_p_phi_hx = 0;
            double b_t_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double b_tien_vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string b_huyen = gr.ActiveRow.Cells["huyen"].Text.Trim();

            double b_dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double b_cuoc=0;
            try
            {
                // A total that already matches tong_cuoc + vat leaves the breakdown untouched.
                if (b_dthu != b_t_cuoc + b_tien_vat)
                {
                    if (b_vat > 0)
                    {
                        // VAT is treated as included at one eleventh: dthu 110000 gives vat 10000
                        // and tong_cuoc 100000. Rounding is to whole units for VND and to 4
                        // decimals otherwise.
                        if (chk_vat.Checked)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                b_tien_vat = Math.Round(b_dthu / 11, 0, MidpointRounding.AwayFromZero);
                                b_t_cuoc = Math.Round(b_dthu / 11 * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                b_tien_vat = Math.Round(b_dthu / 11, 4, MidpointRounding.AwayFromZero);
                                b_t_cuoc = Math.Round(b_dthu / 11 * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // With chk_vat cleared, vat is 0 and the whole dthu becomes tong_cuoc.
                            b_tien_vat = 0;
                            b_t_cuoc = b_dthu - b_tien_vat;
                        }
                    }
                    else
                    {
                        // When b_vat is not positive, tong_cuoc takes the whole dthu while vat is
                        // still set to dthu/11.
                        b_t_cuoc = b_dthu;
                        if (ma_nt.Text == "VND")
                        {
                            b_tien_vat = Math.Round(b_dthu / 11, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            b_tien_vat = Math.Round(b_dthu / 11, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    // The main-plus-surcharge base excludes the extra charges cuoc_bs.
                    b_cuoc = b_t_cuoc - b_cuoc_bs;
                    // A surcharge on cuoc_bs at b_phu_phi percent applies only when both ppnl_dv
                    // and ppnl_cod return "C"; in every other case b_p_phi_hx stays 0.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                            b_p_phi_hx = Math.Round(b_cuoc_bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_p_phi_hx = 0;

                    b_cuoc = b_cuoc - b_p_phi_hx;
                    // Decimal places for non-VND currencies: 4, or 2 for unit 231.
                    int b_solam = 4;
                    se.se_nsd nsd = se.Fse_KTRA();
                    if (nsd.ma_dvi == "231") b_solam = 2;
                    if (ma_nt.Text == "VND")
                    {
                        if(lenh.FQL_KTRA("ppnl_hx")=="C")
                        {
                            
                            // Removes the surcharge percentage from the base: b_cuoc 110000 with
                            // b_phu_phi 10 gives cuoc_chinh 100000.
                            b_cuoc_p= Math.Round((b_cuoc / (1 + (b_phu_phi / 100))), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (b_huyen=="1")
                            {
                                // With huyen "1" the divisor gains 0.2 and the result is scaled by
                                // 1.2: b_cuoc 130000 with b_phu_phi 10 gives 130000 / 1.3 * 1.2 =
                                // 120000.
                                b_cuoc_p = Math.Round((b_cuoc / (1.2 + (b_phu_phi / 100))) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                b_cuoc_p = Math.Round((b_cuoc / (1 + (b_phu_phi / 100))), 0, MidpointRounding.AwayFromZero);
                        }
                        
                    }
                    else
                        b_cuoc_p=Math.Round((b_cuoc / (1 + (b_phu_phi / 100))), b_solam, MidpointRounding.AwayFromZero);
                    // p_phi takes whatever rounding left over. With tong_cuoc 110000, cuoc_bs 0
                    // and cuoc_chinh 100000, p_phi is 10000, so the three parts add back to
                    // tong_cuoc.
                    b_p_phi = b_p_phi_hx + (b_cuoc - b_cuoc_p);

                    gr.ActiveRow.Cells["p_phi"].Value = b_p_phi;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = b_cuoc_p;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = b_t_cuoc;
                    gr.ActiveRow.Cells["vat"].Value = b_tien_vat;
                    if (ma_nt.Text == "USD")
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                    else
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_dthu;
                }
                // dthu_qd is set whether or not a recalculation happened. For USD it is dthu times
                // b_tg rounded to whole units, e.g. 10 at rate 100 gives 1000.
                if (ma_nt.Text == "USD")
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                else
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_dthu;

                // next_cell is called only when b_enter is set.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            catch
            {
                // Any exception in the calculation, including from the cell writes, shows this
                // message.
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }


        }
        /// <summary>
        /// Checks the person or payer code against the payment method in pt_tt. Unit 640 first
        /// requires any code other than empty or "0" to exist in se.b_dt_cbo. "T" needs a code from
        /// se.b_dt_cbo and shows its name. "P" needs a prefixed payer code unless b_kieu_cty is 740
        /// or 200 or column ng_phat is hidden. Any other pt_tt passes straight to next_cell.
        /// </summary>
        private void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();

            string b_nv = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());

            if (b_nv != "" & b_nv != "0" & b_nsd.ma_dvi == "640")
            {
                int vitri = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_nv);
                if (vitri < 0)
                {
                    MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                    return;
                }
            }
            try
            {
                ten_huyen.Text = "";
                // A null pt_tt Value throws on ToString and ends in the catch message.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (b_nv == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }
                    if (b_nv != "")
                    {
                        int vitri = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_nv);
                        if (vitri < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                        }
                        else
                        {
                            ten_huyen.Text = se.b_dt_cbo.Rows[vitri]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }

                    }
                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                        next_cell(gr_lke, b_so_cot);
                        return;
                    }
                    if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden)
                    {
                        next_cell(gr_lke, b_so_cot);
                        return;
                    }
                    else
                    {
                        if (b_nv == "")
                        {
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
                            return;
                        }
                        // The first character selects the table and the rest is the code, e.g.
                        // "K123" gives prefix "K" and code "123". The prefix is case-sensitive, so
                        // "k123" is rejected.
                        string b_ddtt = b_nv.Substring(0, 1);
                        string b_ma = b_nv.Substring(1);
                        if (b_ddtt == "K")
                        {
                            int vitri = bang.Fi_TIM_ROW(se.b_dt_ma_kh,"ma", b_ma);
                            if (vitri < 0)
                            {
                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                return;
                            }
                            else
                            {
                                next_cell(gr_lke, b_so_cot);
                            }
                        }
                        else if (b_ddtt == "D")
                        {
                            // A "D" code is searched in se.b_dt_dvi first and then in
                            // se.b_dt_ma_kh; it fails only when both lookups miss.
                            int vitri = bang.Fi_TIM_ROW(se.b_dt_dvi,"ma", b_ma);
                            if (vitri < 0)
                            {
                                vitri = bang.Fi_TIM_ROW(se.b_dt_ma_kh,"ma", b_ma);
                                if (vitri < 0)
                                {
                                    MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
                                    return;
                                }
                                else
                                {
                                    next_cell(gr_lke, b_so_cot);
                                }
                            }
                            else
                            {
                                next_cell(gr_lke, b_so_cot);
                            }

                        }
                        else
                        {
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                            return;
                        }
                    }
                }
                else
                {
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
            }
        }
        /// <summary>
        /// Accepts only the exact trimmed text "LP" or "EMS", case-sensitive, before calling
        /// next_cell.
        /// </summary>
        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                string b_nv = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (b_nv != "LP" & b_nv != "EMS")
                {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
                    return;
                }
                next_cell(gr_lke, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Tuyến phát");
            }
        }
        /// <summary>
        /// Turns ngay_nh into a numeric day key, loads the matching list into gr_ctu and highlights
        /// rows whose ma_tke is not "0". It also resets b_chuyen_hang to "0".
        /// </summary>
        private void P_LKE()
        {
            b_chuyen_hang = "0";

            int so_n = 0;
            // Text with "/" passes its first ten characters to chuyen.CNG_SO. Digits-only text in
            // ddMMyyyy order is rearranged into yyyyMMdd and parsed with int.Parse, which throws
            // on shorter or non-numeric text.
            if (ngay_nh.Text.Contains("/"))
            {
                so_n = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                so_n = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            object[] p_so = new object[] { so_n.ToString() };
            // The day number is passed as a string with the name "CPN_CTU_LKE", and only the first
            // returned table is bound.
            DataSet ds = dbsql.Fds_LKE(p_so, "CPN_CTU_LKE");
            DataTable dt = ds.Tables[0];
            gr_ctu.DataSource = dt;
            // The same index is used for gr_ctu.Rows and DisplayLayout.Rows, so each colour goes
            // to the row that was tested.
            for (int i = 0; i < gr_ctu.Rows.Count; i++)
            {
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan;
                }
            }
        }

        /// <summary>
        /// Calls ctu_moi, unlocks and clears ten_ctu for a new name and gives it focus. It then
        /// selects the first ma_bcuoc entry and reloads se.b_dt_dv through BP_MA_TSC_XEM_CTIET with
        /// parameter 1.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
        }
    }
}
