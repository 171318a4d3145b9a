/*
 * Validation handlers for the cells of the giao_dich_580 entry grid. Most of them read one cell of
 * the active row, check or normalise it, fill the cells derived from it, and then call next_cell
 * with the b_so_cot field to move on. On a failure they show a MessageBox and leave focus where it
 * is. The unit code from se.Fse_KTRA().ma_dvi switches many rules on or off. The handlers share
 * form state: ktra_lbp, ktra_bill_dtac and ktra_bs fill the cached code lists b_sp/b_ma_sp and
 * b_dv/b_ma_dv, which ktra_loai_bp and ktra_dv later search. Fee cells come from cuoc_chinh1,
 * cuoc_bs1, tinh_cuoc_cod and cuoc_bs_temp, and ktra_dthu works backwards from an entered revenue
 * to VAT, main charge and surcharge.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : fnhap
    {
        /// <summary>
        /// Checks the payment-method cell pt_tt and, for method "N", keeps a "Thu &lt;amount&gt;;"
        /// note in ghi_chu. The b_cot parameter is not read; focus always moves on through
        /// b_so_cot.
        /// </summary>
        void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            se.se_nsd s = se.Fse_KTRA();
            // b holds the value read here, so the reset to "C" below changes the cell but not b.
            // An "N" entry is therefore still handled by the "N" branch after the cell has been
            // set to "C".
            string b = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string id_bc = "";
            // A null SelectedValue makes ToString throw; the empty catch leaves id_bc as "".
            try
            {
                id_bc = ma_bcuoc.SelectedValue.ToString();
            }
            catch
            {
            }

            string tg_chi = "0";
            if (b != "C" && b != "T" && b != "P")
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
            if (b == "N")
            {
                // The note text is built from tien_hd formatted by chuyen.CH_CSO with -1, e.g.
                // "Thu " + CH_CSO("100000", -1) + ";".
                string s1 = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                // If the note is not yet in ghi_chu, it is prepended, except for unit "150", where
                // ghi_chu is left alone.
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(s1))
                {
                    if (s.ma_dvi == "150")
                    {
                    }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = s1 + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value;
                }
                else
                {
                    string s2 = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    s2 = s2.Replace(s1, "");
                    // If the note is already present, the amount is recomputed as tien_hd +
                    // cuoc_cod, and ghi_chu is replaced by the new note alone. For example, 100000
                    // + 20000 gives "Thu " + CH_CSO("120000", -1) + ";". Units "150" and "550"
                    // skip the replacement.
                    double dbl = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    s1 = "Thu " + chuyen.CH_CSO(dbl.ToString(), -1) + ";";
                    if (s.ma_dvi == "150" || s.ma_dvi == "550")
                    {
                    }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = s1;
                }
            }

            next_cell(gr, b_so_cot);
        }

        /// <summary>
        /// Handles the weight cell. It copies kluong into kluong_qd when that is blank, checks the
        /// partner selection, computes the main charge and decides whether focus may leave the
        /// cell.
        /// </summary>
        void ktra_kluong(UltraGrid gr, string b_cot)
        {
            se.se_nsd s = se.Fse_KTRA();

            string kl = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            // A blank or "0" converted weight is filled from the raw weight kluong, so later fee
            // code always sees a value.
            if (kl == "" || kl == "0") gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            // Rows whose status text is "Treo" skip every charge calculation and move straight on.
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
                return;
            }

            // With chk_dtac ticked, an empty ma_bcuoc value stops here. A null value throws, and
            // the catch stops only when the "khai_thac" permission is not "C"; otherwise it falls
            // through to the charge calculation.
            if (chk_dtac.Checked)
            {
                try
                {
                    if (ma_bcuoc.SelectedValue.ToString() == "")
                    {
                        MessageBox.Show("Lỗi: Chọn đối tác"); return;
                    }
                }
                catch
                {
                    if (lenh.FQL_KTRA("khai_thac") != "C")
                    {
                        MessageBox.Show("Lỗi: chưa chọn tuyến phát"); return;
                    }
                }
            }

            try
            {
                if (trang_thai.Text == "Treo")
                {
                    next_cell(gr, b_so_cot);
                    return;
                }

                // Unit "631" skips cuoc_chinh1 and just moves on. Every other unit first
                // recomputes the main charge.
                if (s.ma_dvi != "631")
                {
                    cuoc_chinh1();
                    string t_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (s.ma_dvi == "190")
                    {
                        // For unit "190" the customer code is passed through P_HOI_MA_kh before
                        // the customer check below.
                        t_ma_kh = P_HOI_MA_kh(t_ma_kh);
                    }

                    // For unit "250", these listed customer codes move on whatever charge was
                    // computed.
                    if (s.ma_dvi == "250" && (t_ma_kh == "TTHY" || t_ma_kh == "TTCM" || t_ma_kh == "TTHCM" || t_ma_kh == "TTBG" || t_ma_kh == "TTBN"))
                    {
                        next_cell(gr, b_so_cot);
                        return;
                    }
                    // The listed units, and any form with b_kieu_cty "740", always move on. For
                    // the rest, focus leaves only when cuoc_chinh came out above 0, so a zero
                    // charge keeps the user in the weight cell.
                    if (s.ma_dvi == "740" || s.ma_dvi == "741"
                        || s.ma_dvi == "743" || s.ma_dvi == "150"
                        || s.ma_dvi == "540" || s.ma_dvi == "330"
                        || s.ma_dvi == "920" || s.ma_dvi == "310"
                        || s.ma_dvi == "631" || s.ma_dvi == "960"
                        || s.ma_dvi == "961" || s.ma_dvi == "962"
                        || s.ma_dvi == "963" || s.ma_dvi == "964"
                        || s.ma_dvi == "700" || s.ma_dvi == "550"
                        || s.ma_dvi == "0" || s.ma_dvi == "720"
                        || s.ma_dvi == "710" || s.ma_dvi == "750" || s.ma_dvi == "751"
                        || s.ma_dvi == "460" || s.ma_dvi == "461" || b_kieu_cty == "740"
                        )
                    {
                        next_cell(gr, b_so_cot);
                        return;
                    }
                    else if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                    {
                        next_cell(gr, b_so_cot);
                        return;
                    }
                }
                else
                {
                    next_cell(gr, b_so_cot);

                }
            }
            catch (Exception v)
            {
                // Any exception from the charge code is reported here and focus stays put.
                MessageBox.Show("lỗi: khối lượng " + v.Message);
            }
        }

        /// <summary>
        /// Routes the destination check to P_KTRA_TN or P_KTRA_QT. An empty currency is first
        /// defaulted to "VND".
        /// </summary>
        void ktra_tinh(UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "") ma_nt.Text = "VND";
            se.se_nsd s = se.Fse_KTRA();
            // When tn_qt is visible its text decides: "TN" goes to P_KTRA_TN and anything else to
            // P_KTRA_QT. Otherwise currency decides: "VND" goes to P_KTRA_TN and any other code to
            // P_KTRA_QT.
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
                else P_KTRA_QT(gr, b_cot);
            }
        }

        /// <summary>
        /// Looks up the typed code, uppercased, in the ma_tinh column of se.b_dt_tinh. On a match
        /// it writes that row's ma into the row's ma_tinh cell, which need not be b_cot. It also
        /// shows the name in ten_huyen with the trailing hint text.
        /// </summary>
        void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string ma_tinh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int n_row = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", ma_tinh.ToUpper());
            if (n_row >= 0)
            {
                ma_tinh = se.b_dt_tinh.Rows[n_row]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = ma_tinh;
                ten_huyen.Text = se.b_dt_tinh.Rows[n_row]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                // Focus moves on only when b_enter is set, so a match reached another way stays in
                // the cell.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                // On a miss the tinh cell of gr_lke is activated, so the user is sent back to
                // re-enter the value.
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }

        /// <summary>
        /// Checks a code against the dr_tinh dropdown rows by linear search on the ma cell. The
        /// match is exact and case-sensitive.
        /// </summary>
        void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int c_ok = 0;
            string ma_tinh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                // A selected row in dr_den overrides the typed text. With no selection SelectedRow
                // is null, the access throws, and the typed text is kept.
                ma_tinh = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch
            {
            }
            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == ma_tinh)
                {
                    // next_cell runs before ten_huyen and the cell value are updated, and the loop
                    // stops at the first match.
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    c_ok = 1;
                    break;
                }
            }
            if (c_ok == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else
            {
                // The cell receives the resolved code, which may be the dr_den value rather than
                // what was typed.
                gr.ActiveRow.Cells[b_cot].Value = ma_tinh;
            }
        }

        /// <summary>
        /// Shows the product-code list in ten_huyen without moving focus.
        /// </summary>
        void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // The list text is built from se.b_dt_sp only while b_sp is empty. The same pass
                // appends each code to b_ma_sp, and a closing comma follows. Starting from "",
                // codes A and B give ",A,B,", so ktra_loai_bp can test ",A," for the first and
                // last code alike.
                if (b_sp == "")
                {
                    DataTable dt = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ten_huyen.Text += (dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ");
                        b_ma_sp += "," + dt.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp += ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }

                se.se_nsd s = se.Fse_KTRA();

                // For units "610", "611", "590" and "591" the customer name from se.b_dt_ma_kh,
                // when found, is put in front of the list.
                if (s.ma_dvi == "610" || s.ma_dvi == "611" || s.ma_dvi == "590" || s.ma_dvi == "591")
                {
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int n_row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh);
                    if (n_row >= 0)
                    {
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[n_row]["ten"].ToString() + " : " + (ten_huyen.Text);
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }

        /// <summary>
        /// Same cached product-list display as ktra_lbp, sharing b_sp and b_ma_sp, but this one
        /// moves focus on afterwards.
        /// </summary>
        void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    DataTable dt = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ten_huyen.Text += (dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ");
                        b_ma_sp += "," + dt.Rows[i]["ma"].ToString();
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

        /// <summary>
        /// Accepts a product code only if ",code," occurs in b_ma_sp as built by ktra_lbp or
        /// ktra_bill_dtac.
        /// </summary>
        void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string sp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                // An empty cell returns without moving focus and without a message.
                if (sp == "") return;
                if (!b_ma_sp.Contains("," + sp + ","))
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

        /// <summary>
        /// Validates a comma-separated list of service codes. It normalises the list, writes
        /// service labels into ghi_chu for some units, checks each code, then recomputes the
        /// surcharge with cuoc_bs1.
        /// </summary>
        void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                // The text is trimmed, uppercased and stripped of spaces, then written back, so "
                // ve, tk" is stored and parsed as "VE,TK".
                string str_dv = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();

                str_dv = str_dv.Replace(" ", "").Replace(" ","");

                gr.ActiveRow.Cells[b_cot].Value = str_dv;

                string so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string[] strArr = Regex.Split(str_dv, ",");

                DataTable dt_tinh = new DataTable();
                DataTable dt_dv = new DataTable();
                if (str_dv.Trim() != "")
                {
                    // The service and COD tables are filtered by so_hieu. If a filter throws, the
                    // new empty table is kept, so every lookup in it misses.
                    try
                    {
                        dt_tinh = bang.Fdt_LOC(se.dv_gt, "so_hieu", so_hieu);
                    }
                    catch
                    {
                    }
                    try
                    {
                        dt_dv = bang.Fdt_LOC(se.cod, "so_hieu", so_hieu);
                    }
                    catch
                    {
                    }

                    for (int i = 0; i < strArr.Length; i++)
                    {
                        if (strArr[i].Trim() != "")
                        {
                            se.se_nsd s = se.Fse_KTRA();
                            // Unit "210" turns each known code into a label and prepends it in
                            // capitals to ghi_chu. The skip test looks for the code, not the
                            // label, in ghi_chu. A code with no label leaves t_in_ch empty, so
                            // only ", " is prepended.
                            if (s.ma_dvi == "210")
                            {
                                string t_in_ch = "";

                                if (strArr[i] == "VE")
                                {
                                    t_in_ch = "Ván ép";
                                }
                                if (strArr[i] == "TK")
                                {
                                    t_in_ch = "Thư Ký";
                                }
                                if (strArr[i] == "SH")
                                {
                                    t_in_ch = "Thu hộ ship";
                                }
                                if (strArr[i] == "QK")
                                {
                                    t_in_ch = "Quá khổ";
                                }
                                if (strArr[i] == "PP")
                                {
                                    t_in_ch = "Phụ Phí";
                                }
                                if (strArr[i] == "PLH")
                                {
                                    t_in_ch = "Phí lấy hộ";
                                }
                                if (strArr[i] == "P12H")
                                {
                                    t_in_ch = "Phát trước 12H";
                                }
                                if (strArr[i] == "PTN")
                                {
                                    t_in_ch = "Phát trong ngày";
                                }
                                if (strArr[i] == "PTT")
                                {
                                    t_in_ch = "Phát tận tay";
                                }
                                if (strArr[i] == "NG")
                                {
                                    t_in_ch = "Phát ngoài giờ";
                                }
                                if (strArr[i] == "PHT")
                                {
                                    t_in_ch = "Phát hỏa tốc";
                                }

                                if (strArr[i] == "PHG")
                                {
                                    t_in_ch = "Phát hẹn giờ";
                                }
                                if (strArr[i] == "P9H")
                                {
                                    t_in_ch = "Phát 9h";
                                }

                                if (strArr[i] == "P10H")
                                {
                                    t_in_ch = "Phát 10h";
                                }
                                if (strArr[i] == "NN")
                                {
                                    t_in_ch = "Người nhận thanh toán cước " + gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                                }
                                if (strArr[i] == "NX")
                                {
                                    t_in_ch = "Neo Xe";
                                }
                                if (strArr[i] == "HD")
                                {
                                    t_in_ch = "Hóa đơn";
                                }
                                if (strArr[i] == "HST")
                                {
                                    t_in_ch = "Hồ sơ thầu";
                                }
                                if (strArr[i] == "HK")
                                {
                                    t_in_ch = "Hàng không";
                                }
                                if (strArr[i] == "GO")
                                {
                                    t_in_ch = "Gỗ xốp";
                                }
                                if (strArr[i] == "DK")
                                {
                                    t_in_ch = "Đồng kiểm";
                                }
                                if (strArr[i] == "CH")
                                {
                                    t_in_ch = "Chuyển hoàn";
                                }
                                if (strArr[i] == "CK")
                                {
                                    t_in_ch = "Chờ Ký";
                                }
                                if (strArr[i] == "BX")
                                {
                                    t_in_ch = "Bốc xếp";
                                }
                                if (strArr[i] == "BBBG1")
                                {
                                    t_in_ch = "Biên bản bàn giao 1";
                                }
                                if (strArr[i] == "BBBG")
                                {
                                    t_in_ch = "Biên bản bàn giao";
                                }
                                if (strArr[i] == "BP")
                                {
                                    t_in_ch = "Báo phát";
                                }
                                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(strArr[i]))
                                {
                                    gr_lke.ActiveRow.Cells["ghi_chu"].Value = t_in_ch.ToUpper() + ", " + gr_lke.ActiveRow.Cells["ghi_chu"].Value;
                                }
                            }
                            else
                            {
                                // For other units only "HT" is handled, and only unit "170"
                                // prepends "HOẢ TỐC", once.
                                if (strArr[i] == "HT")
                                {
                                    string hoa_toc = "HOẢ TỐC";
                                    if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(hoa_toc))
                                    {
                                        if (s.ma_dvi == "170")
                                        {
                                            gr_lke.ActiveRow.Cells["ghi_chu"].Value = hoa_toc + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value;
                                        }
                                    }
                                }
                            }

                            // A code already in the cached b_ma_dv list (",code,") passes.
                            // Otherwise it must be found in the ma column of the service rows
                            // filtered for this so_hieu, and "COD" is always let through.
                            if (!b_ma_dv.Contains(string.Format(",{0},", strArr[i])))
                            {
                                int n = bang.Fi_TIM_ROW(dt_tinh, "ma", strArr[i]);
                                if (n < 0)
                                {
                                    if (strArr[i] == "COD")
                                    {
                                    }
                                    else
                                    {
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", strArr[i]));
                                        // An undeclared code stops the whole check at once, so
                                        // cuoc_bs1 does not run and focus stays in the cell.
                                        return;
                                    }
                                }
                            }
                        }



                    }
                    // Runs once after all codes pass, and only when the list is non-empty.
                    cuoc_bs1();

                }

                se.se_nsd s2 = se.Fse_KTRA();
                // Focus moves on only while b_loi_dv is empty, including when the list was empty.
                if (b_loi_dv == "")
                    next_cell(gr_lke, b_so_cot);
            }
            catch (Exception v)
            {
                MessageBox.Show("Lỗi: dịch vụ " + v.Message);
            }

        }

        /// <summary>
        /// Handles the COD amount. A blank or zero amount clears the COD fields and rebuilds the
        /// surcharge from service fees; any other amount is priced by tinh_cuoc_cod.
        /// </summary>
        void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    
                    // With vung_sau filled, the COD fee temps are zeroed and cuoc_bs_temp
                    // refreshes the service temps, so cuoc_bs and cuoc_phat_bs hold only service
                    // fees.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double cuoc_bs = 0;
                        cuoc_bs += b_tem_cuoc_dv;
                        double cuoc_bs_dtac = 0;
                        cuoc_bs_dtac += b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_bs;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cuoc_bs_dtac;
                      
                        
                    }
                    else
                    {
                       
                        // Without vung_sau, the cell text is parsed and priced through
                        // tinh_cuoc_cod. The surcharges then add the COD temps to the service
                        // temps, e.g. 15000 service + 0 COD gives 15000.
                        int so_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(so_cod);
                        cuoc_bs_temp();
                        double cuoc_bs = 0;
                        double cuoc_bs_dtac = 0;
                        cuoc_bs = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        cuoc_bs_dtac = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_bs;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cuoc_bs_dtac;
                        
                    }
                   
                    // On this zero path every COD-related cell is reset: the number, invoice
                    // amount and number, and both own and partner COD fees.
                    gr_lke.ActiveRow.Cells["so_cod"].Value ="";
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = "0";
                    gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = "0";

                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";

                    next_cell(gr_lke, b_so_cot);
                }
                else
                {
                    // Thousands separators are removed before parsing, so "1,500,000" becomes
                    // 1500000. Non-numeric text or a value past the Int32 range throws and is
                    // reported by the catch.
                    int so_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(so_cod);
                    next_cell(gr_lke, b_so_cot);
                }                
            }
            catch (Exception v)
            {
                MessageBox.Show("Lỗi: COD " + v.Message);
            }
        }

        /// <summary>
        /// Shows the service-code list in ten_huyen and, on first use, builds b_dv and the
        /// comma-delimited b_ma_dv that ktra_dv searches. Focus does not move.
        /// </summary>
        void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_dv == "")
                {
                    DataTable dt = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ten_huyen.Text += (dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ");
                        b_ma_dv += "," + dt.Rows[i]["ma"].ToString();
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

        /// <summary>
        /// Splits an entered revenue dthu back into tong_cuoc, VAT, main charge cuoc_chinh and
        /// surcharge p_phi. The work runs only when dthu differs from the current tong_cuoc + vat.
        /// </summary>
        void ktra_dthu(UltraGrid gr, string b_cot)
        {
            se.se_nsd s = se.Fse_KTRA();
            double cuoc_cc = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double cuoc_bs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double p_phi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double PP_NL = 0;
            double tong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string huyen = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double dbl = 0;
            double d10 = 0;
            // The VAT rate is chosen from the number chuyen.CNG_SO makes of ngay_nh: 10 below the
            // threshold, 8 from it on. d10 is that rate divided by 100.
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
            d10 = b_vat / 100;
            try
            {
                // When the stored figures already add up to dthu, the split is skipped and only
                // dthu_qd and focus are updated below.
                if (dthu != tong_cuoc + vat)
                {
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // dthu / (10 + d10*10) * 10 equals dthu / (1 + d10). With d10 =
                                // 0.08, dthu 108000 gives tong_cuoc 100000 and vat 8000. VND
                                // rounds to whole units and other currencies to 4 decimals.
                                vat = Math.Round((dthu / (10 + d10 * 10) * d10) * 10, 0,MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round((dthu / (10 + d10 * 10)) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                vat = Math.Round((dthu / (10 + d10 * 10) * d10) * 10, 4,MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round((dthu / (10 + d10 * 10)) * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // With chk_vat unticked, VAT is 0 and the whole revenue is the pre-tax
                            // total.
                            vat = 0;
                            tong_cuoc = dthu - vat;
                        }
                    }
                    else
                    {
                        // When b_vat is not above 0, tong_cuoc takes the whole revenue, and vat is
                        // still computed with the same formula.
                        tong_cuoc = dthu;


                        if (ma_nt.Text == "VND")
                        {
                            vat = Math.Round((dthu / (10 + d10 * 10) * d10) * 10, 0,MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            vat = Math.Round((dthu / (10 + d10 * 10) * d10) * 10, 4,MidpointRounding.AwayFromZero);
                        }
                    }

                    // The pre-tax total minus the service surcharge is what is left for the main
                    // charge plus its percentage surcharge.
                    p_phi = tong_cuoc - cuoc_bs;
                    if (s.ma_dvi == "710" & tn_qt.Text == "QT")
                    {
                        // Unit "710" with tn_qt "QT" first runs P_HOI_PPNL, which is called before
                        // b_phu_phi is used below.
                        P_HOI_PPNL();
                    }
                    // PP_NL is set only when both "ppnl_dv" and "ppnl_cod" are "C", as cuoc_bs ×
                    // b_phu_phi / 100 rounded to whole units. In every other case it stays 0.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            PP_NL = Math.Round(cuoc_bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        PP_NL = 0;
                    }
                    p_phi -= PP_NL;

                    int k_le = 4;
                    if (s.ma_dvi == "231")
                        k_le = 2;
                    if (ma_nt.Text == "VND")
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            // Removes the b_phu_phi percentage from p_phi. Taking b_phu_phi/100 as
                            // 0.2, p_phi 120000 gives cuoc_cc 100000.
                            cuoc_cc = Math.Round(p_phi / (1 + (b_phu_phi / 100)), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            // With huyen "1" and "ppnl_hx" not "C", the divisor is 1.2 +
                            // b_phu_phi/100 and the result is scaled by 1.2. At 0.2, p_phi 140000
                            // gives 140000 / 1.4 * 1.2 = 120000.
                            if (huyen == "1")
                            {
                                cuoc_cc = Math.Round(p_phi / ((1.2) + (b_phu_phi / 100)) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                cuoc_cc = Math.Round(p_phi / (1 + (b_phu_phi / 100)), 0, MidpointRounding.AwayFromZero);
                        }

                    }
                    else
                        cuoc_cc = Math.Round(p_phi / (1 + (b_phu_phi / 100)), k_le, MidpointRounding.AwayFromZero);
                    // PP_NL was subtracted from p_phi above and is added back here. The stored
                    // p_phi is therefore the remaining total minus cuoc_cc, e.g. 120000 - 100000 =
                    // 20000.
                    dbl = PP_NL + p_phi - cuoc_cc;

                    gr.ActiveRow.Cells["p_phi"].Value = dbl;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = cuoc_cc;

                    gr.ActiveRow.Cells["tong_cuoc"].Value = tong_cuoc;
                    gr.ActiveRow.Cells["vat"].Value = vat;
                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0,MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                    }
                }
                // dthu_qd is written whether or not the split ran. For "USD" it is dthu × b_tg
                // rounded to whole units; for any other currency it is dthu unchanged.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0,MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                }

                // Focus moves on only when b_enter is set.
                if (b_enter)
                    next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }

    }
}
