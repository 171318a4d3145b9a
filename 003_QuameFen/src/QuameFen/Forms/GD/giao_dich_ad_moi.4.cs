/*
 * Runs per-column checks on the active row of the shipment grid. Each method validates what was
 * typed in one cell, fills or recalculates related cells, and shows a hint or an error. On success
 * most of them call next_cell to move the cursor on, so a failed check leaves the cursor where it
 * was. The branching depends on the unit code from se.Fse_KTRA and on permission flags read
 * through lenh.FQL_KTRA. ktra_lbp, ktra_bill_dtac and ktra_bs build comma-delimited code lists
 * (b_ma_sp, b_ma_dv) and hint texts once, and ktra_loai_bp and ktra_dv later search those lists.
 * ktra_dthu works backwards from the entered revenue to the total, VAT, surcharge and main charge.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinGrid;
using System.Web;
using System.Data.OleDb;
using System.Media;
using Newtonsoft.Json;
using Infragistics.Win;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : Cthuvien.fnhap
    {
        /// <summary>
        /// Checks the payment method in pt_tt of gr_lke's active row and rewrites any value other
        /// than C, T or P to C. For N it also maintains a "Thu &lt;amount&gt;;" collection note in
        /// ghi_chu. The b_cot argument is not read, and the cursor moves using b_so_cot.
        /// </summary>
        private void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            se.se_nsd m_nsd = se.Fse_KTRA();
            String k_ttoan = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            String m_bcuoc = "";
            try
            {
                // Reading SelectedValue throws when nothing is selected, and the empty catch then
                // leaves m_bcuoc empty.
                m_bcuoc = ma_bcuoc.SelectedValue.ToString();
            }
            catch { }
            string m_mien = "0";
            if (k_ttoan == "C" || k_ttoan == "T" || k_ttoan == "P")
            {
            }
            else
            {

                // k_ttoan keeps the value read before this write. An entered N therefore still
                // reaches the collection-note branch below after the cell has become C.
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }


            if (k_ttoan == "N")
            {
                // The note text is "Thu " plus tien_hd as formatted by CH_CSO, ending with a
                // semicolon.
                string m_gcu = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                // On the first pass the note is prepended to ghi_chu (except for unit 150). Later
                // checks then find it through Contains and take the else branch instead of
                // prepending it again.
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(m_gcu))
                {
                    if (m_nsd.ma_dvi == "150")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = m_gcu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    String gcu = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    gcu = gcu.Replace(m_gcu, "");
                    // On a later pass the note is rebuilt from goods value plus COD fee. For
                    // example, tien_hd 100000 and cuoc_cod 5000 give "Thu " followed by 105000 as
                    // formatted by CH_CSO. For units other than 150 and 550 this replaces the
                    // whole of ghi_chu.
                    double c_cod = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString())
                                + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    m_gcu = "Thu " + chuyen.CH_CSO(c_cod.ToString(), -1) + ";";
                    if (m_nsd.ma_dvi == "150" || m_nsd.ma_dvi == "550")
                    {

                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = m_gcu;

                }
            }
            next_cell(gr, b_so_cot);
        }
        /// <summary>
        /// Checks the weight and fills kluong_qd from kluong when it is blank or 0. Unless the row
        /// is on hold or the partner check fails, it then recalculates the main charge and moves on
        /// only for exempt units or customers, or when cuoc_chinh came out above zero.
        /// </summary>
        private void ktra_kluong(UltraGrid gr, string b_cot)
        {
            se.se_nsd m_nsd = se.Fse_KTRA();
            String m_kluong_qd = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            if (m_kluong_qd == "" || m_kluong_qd == "0")
            {
                string m_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
                if (b_kluong_kg == "1")
                {
                    if (m_kl.StartsWith("."))
                    {
                        m_kl = "0" + m_kl;
                    }
                }
                // Only kluong is copied here, and a non-zero weight already in kluong_qd is kept.
                gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            }

            // Rows with status "Treo" skip the partner and charge steps and just move on.
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
                return;
            }
            if (chk_dtac.Checked)
            {
                // In partner mode a partner must be picked in ma_bcuoc, and an empty value stops
                // here.
                try
                {
                    if (ma_bcuoc.SelectedValue.ToString() == "")
                    {
                        MessageBox.Show("Lỗi: Chọn đối tác"); return;
                    }
                }
                catch
                {
                    // If SelectedValue itself throws, only users whose khai_thac permission is C
                    // may continue.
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
                if (m_nsd.ma_dvi != "631")
                {
                    // Recalculates the main charge for every unit except 631, which moves on
                    // without it.
                    cuoc_chinh1();
                    string m_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (m_nsd.ma_dvi == "250"
                        && (m_ma_kh == "TTHY" || m_ma_kh == "TTCM" || m_ma_kh == "TTHCM" || m_ma_kh == "TTBG" || m_ma_kh == "TTBN"))
                    {
                        next_cell(gr, b_so_cot);
                        return;
                    }
                    else if (m_nsd.ma_dvi == "740" || m_nsd.ma_dvi == "741" || m_nsd.ma_dvi == "150" || m_nsd.ma_dvi == "540" || m_nsd.ma_dvi == "330" || m_nsd.ma_dvi == "310" || m_nsd.ma_dvi == "631" || m_nsd.ma_dvi == "160")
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
            catch (Exception ex)
            {
                // Any exception from the charge step is shown with the "khối lượng" prefix, and
                // the cursor stays.
                MessageBox.Show("lỗi: khối lượng " + ex.Message);

            }
        }

        /// <summary>
        /// Chooses between the domestic and the international destination check, after setting an
        /// empty currency to VND.
        /// </summary>
        private void ktra_tinh(UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "VND";
            }
            se.se_nsd m_nsd = se.Fse_KTRA();
            // When the TN/QT box is visible, it decides. Otherwise VND means domestic and any
            // other currency means international.
            if (tn_qt.Visible)
            {
                if (tn_qt.Text == "TN")
                {
                    P_KTRA_TN(gr, b_cot);
                }
                else P_KTRA_QT(gr, b_cot);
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
        /// Looks up the typed province code, uppercased, in column ma_tinh of se.b_dt_tinh. On a
        /// match the row's ma is written to the ma_tinh cell, and its name plus a centre/district
        /// hint goes into ten_huyen.
        /// </summary>
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string tinh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

            int index = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", tinh.ToUpper());

            if (index >= 0)
            {
                tinh = se.b_dt_tinh.Rows[index]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = tinh;
                ten_huyen.Text = se.b_dt_tinh.Rows[index]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";

                // When b_enter is not set, the code is written but the cursor stays.
                if (b_enter)
                    next_cell(gr, b_so_cot);
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                // On an unknown code, focus goes back to the tinh cell of gr_lke.
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }
        /// <summary>
        /// Validates a country code against the rows of the dr_tinh drop-down by exact,
        /// case-sensitive comparison on ma.
        /// </summary>
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int co = 0;
            string nuoc = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                // A row selected in dr_den overrides the typed text. With no selection the catch
                // keeps the typed value.
                nuoc = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch { }
            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == nuoc)//kiểm tra mã nước
                {
                    // The cursor moves before the code is written back, and the code is written
                    // only when a row matched.
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    co = 1;
                    break;
                }
            }
            if (co == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else
            {
                gr.ActiveRow.Cells[b_cot].Value = nuoc;

            }
        }
        /// <summary>
        /// Shows the product-type list as a hint and fills the cache that ktra_loai_bp searches. It
        /// does not move the cursor.
        /// </summary>
        private void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // An empty b_sp means the list has not been built yet. After the first run the
                // cached text is reused.
                if (b_sp == "")
                {
                    DataTable dte_sp = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dte_sp.Rows.Count; i++)
                    {
                        ten_huyen.Text += dte_sp.Rows[i]["ma"].ToString() + "-" + dte_sp.Rows[i]["ten"].ToString() + "; ";
                        // Each code is appended with a leading comma, and a closing comma follows
                        // the loop, so codes 01 and 02 give ",01,02,". Commas on both sides let
                        // ktra_loai_bp match whole codes only, so 1 does not match inside 01.
                        b_ma_sp += "," + dte_sp.Rows[i]["ma"].ToString();

                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp += ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                se.se_nsd m_nsd = se.Fse_KTRA();
                // For units 610, 611 and 590, the hint is prefixed with the customer's name when
                // ma_kh is found in se.b_dt_ma_kh.
                if (m_nsd.ma_dvi == "610" || m_nsd.ma_dvi == "611" || m_nsd.ma_dvi == "590")
                {
                    string m_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int f_kh = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", m_ma_kh);
                    if (f_kh >= 0)
                    {
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[f_kh]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        /// <summary>
        /// Does the same hint and cache step as ktra_lbp, then moves to the next cell.
        /// </summary>
        private void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    DataTable dte_sp = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dte_sp.Rows.Count; i++)
                    {
                        ten_huyen.Text += dte_sp.Rows[i]["ma"].ToString() + "-" + dte_sp.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp += "," + dte_sp.Rows[i]["ma"].ToString();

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
        /// Accepts a product type only if it appears, comma-delimited, in b_ma_sp, so codes pass
        /// only after ktra_lbp or ktra_bill_dtac has filled that list. A blank cell returns without
        /// a message and without moving.
        /// </summary>
        private void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string m_loaibp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                if (m_loaibp == "") return;
                if (b_ma_sp.Contains("," + m_loaibp + ","))
                {
                    next_cell(gr, b_so_cot);
                }
                else
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");
                }
            }
            catch
            {
                MessageBox.Show("Lỗi: Loại bưu phẩm");
            }
        }
        /// <summary>
        /// Checks the comma-separated service codes and recalculates the additional charge. For
        /// unit 520 it also appends the service names to the note.
        /// </summary>
        private void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                string dv = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                se.se_nsd m_nsd = se.Fse_KTRA();
                if (m_nsd.ma_dvi == "570")
                {
                    // For unit 570, text containing "01,13" is rejected. This is a substring test,
                    // so it catches the two codes only when they are adjacent in that order.
                    if (dv.ToString().Contains("01,13"))
                    {
                        MessageBox.Show("Lỗi: dịch vụ " + dv);
                        return;
                    }
                }
                string m_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string m_ma_kh = gr.ActiveRow.Cells["ma_kh"].Text.Trim();
                string[] b_dv_dtac = System.Text.RegularExpressions.Regex.Split(dv, ",");
                DataTable dtcod = new DataTable();
                DataTable dte_dv = new DataTable();
                if (dv.Trim() != "")
                {
                    try
                    {
                        // A failure in either filter is ignored and leaves an empty table. In that
                        // case any code outside b_ma_dv, other than COD, is rejected.
                        dtcod = bang.Fdt_LOC(se.dv_gt, "so_hieu", m_so_hieu);
                    }
                    catch { }
                    try
                    {
                        dte_dv = bang.Fdt_LOC(se.cod, "so_hieu", m_so_hieu);
                    }
                    catch { }
                    for (int i = 0; i < b_dv_dtac.Length; i++)
                    {
                        if (b_dv_dtac[i].Trim() != "")
                        {
                            // A code passes if it is in the general list b_ma_dv built by ktra_bs,
                            // or else if it is declared for this bill number in se.dv_gt. COD
                            // passes even when undeclared. The first failure shows a message and
                            // stops before the charge is recalculated.
                            if ((b_ma_dv.Contains(string.Format(",{0},", b_dv_dtac[i]))) == false)
                            {
                                int f_dv = bang.Fi_TIM_ROW(dtcod, "ma", b_dv_dtac[i]);
                                if (f_dv < 0)
                                {
                                    if (b_dv_dtac[i] != "COD")
                                    {
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", b_dv_dtac[i])); return;
                                    }

                                }
                            }
                        }

                    }
                    // Runs only when the service cell is not blank, so a blank cell leaves cuoc_bs
                    // as it was.
                    cuoc_bs1();
                }

                else
                {
                }
                se.se_nsd ms_nsd = se.Fse_KTRA();
                if (ms_nsd.ma_dvi == "520")
                {
                    string ghi_chu = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();
                    DataTable b_dv_gt = se.b_dt_dv.Copy();
                    for (int i = 0; i < b_dv_dtac.Length; i++)
                    {
                        int index_dv_gt = bang.Fi_TIM_ROW(b_dv_gt, "ma", b_dv_dtac[i].ToString());
                        if (index_dv_gt >= 0)
                        {
                            // Each name found in se.b_dt_dv is added after a comma to the current
                            // note text.
                            ghi_chu = ghi_chu + "," + b_dv_gt.Rows[index_dv_gt]["ten"].ToString();
                        }
                    }
                    gr.ActiveRow.Cells["ghi_chu"].Value = ghi_chu;
                }
                // Moves on only while b_loi_dv is empty.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
            }
        }
        /// <summary>
        /// Handles the COD amount. A blank or 0 entry clears every COD field and recomputes the
        /// additional charge. Any other amount is parsed and passed to tinh_cuoc_cod.
        /// </summary>
        private void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {

                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    // When vung_sau is filled, the COD parts are zeroed, and only the service part
                    // from cuoc_bs_temp goes into cuoc_bs and cuoc_phat_bs.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double cuoc_dv = 0;
                        cuoc_dv += b_tem_cuoc_dv;
                        double cuoc_dv_dtac = 0;
                        cuoc_dv_dtac += b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_dv;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cuoc_dv_dtac;
                    }
                    else
                    {
                        // Otherwise the COD part from tinh_cuoc_cod is added to the service part.
                        // For example, b_tem_cuoc_dv 10000 and b_tem_cuoc_cod 0 give cuoc_bs
                        // 10000.
                        int m_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(m_cod);
                        cuoc_bs_temp();
                        double m_tong_cuoc = 0;
                        double m_tong_cuoc_dtac = 0;
                        m_tong_cuoc = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        m_tong_cuoc_dtac = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = m_tong_cuoc;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = m_tong_cuoc_dtac;

                    }
                    gr_lke.ActiveRow.Cells["so_cod"].Value = "";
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
                    // Thousands separators are removed before parsing. Decimals or amounts beyond
                    // Int32 throw and are reported as a COD error, and the cursor stays.
                    int m_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));

                    tinh_cuoc_cod(m_cod);
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: COD " + ex.Message);
            }
        }
        /// <summary>
        /// Shows the service list as a hint and builds b_ma_dv in the same ",a,b," form as b_ma_sp,
        /// for ktra_dv to search.
        /// </summary>
        private void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_dv == "")
                {
                    DataTable dte_sp = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dte_sp.Rows.Count; i++)
                    {
                        ten_huyen.Text += dte_sp.Rows[i]["ma"].ToString() + "-" + dte_sp.Rows[i]["ten"].ToString() + "; ";
                        b_ma_dv += "," + dte_sp.Rows[i]["ma"].ToString();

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
        /// Splits the entered revenue dthu into tong_cuoc, vat, cuoc_chinh and p_phi, so that
        /// cuoc_chinh + p_phi + cuoc_bs equals tong_cuoc.
        /// </summary>
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {
            se.se_nsd m_nsd = se.Fse_KTRA();
            double m_bcau = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double m_bs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double m_pphi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double m_ppnl = 0;
            double m_tong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double m_vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            String huyen1 = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double m_dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double m_dthu_qd = 0;
            double b_tgia = 0;
            // The VAT rate depends on the entry date as converted by CNG_SO: 10 below the
            // threshold and 8 from it on.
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
            b_tgia = b_vat / 100;
            try
            {
                // Recalculates only when dthu differs from tong_cuoc + vat by more than 1, so
                // rounding leftovers don't trigger a new split.
                if (Math.Abs(m_dthu - (m_tong_cuoc + m_vat)) > 1)
                {

                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // dthu / (10 + 10r) * 10r equals dthu * r / (1 + r). With r at
                                // 0.08 and dthu 108000, VAT is 8000 and tong_cuoc is 100000. VND
                                // rounds to whole units, other currencies to 4 decimals.
                                m_vat = Math.Round((m_dthu / (10 + b_tgia * 10) * b_tgia * 10), 0, MidpointRounding.AwayFromZero); ;
                                m_tong_cuoc = Math.Round((m_dthu / (10 + b_tgia * 10) * 10), 0, MidpointRounding.AwayFromZero); ;
                            }
                            else
                            {
                                m_vat = Math.Round((m_dthu / (10 + b_tgia * 10) * b_tgia * 10), 4, MidpointRounding.AwayFromZero); ;
                                m_tong_cuoc = Math.Round((m_dthu / (10 + b_tgia * 10) * 10), 4, MidpointRounding.AwayFromZero); ;
                            }

                        }
                        else
                        {
                            // With the VAT box cleared, the whole revenue becomes the charge.
                            m_vat = 0;
                            m_tong_cuoc = m_dthu - m_vat;
                        }
                    }
                    else
                    {
                        m_tong_cuoc = m_dthu;
                        if (ma_nt.Text == "VND")
                        {
                            m_vat = Math.Round((m_dthu / (10 + b_tgia * 10) * b_tgia * 10), 0, MidpointRounding.AwayFromZero); ;
                        }
                        else
                        {
                            m_vat = Math.Round((m_dthu / (10 + b_tgia * 10) * b_tgia * 10), 4, MidpointRounding.AwayFromZero); ;
                        }

                    }
                    // dthu_qd is the total charge minus the additional charge, and m_ppnl is
                    // subtracted from it below.
                    m_dthu_qd = m_tong_cuoc - m_bs;
                    if (m_nsd.ma_dvi == "710" & tn_qt.Text == "QT")
                    {
                        P_HOI_PPNL();
                    }

                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            // m_ppnl is set only when both ppnl_dv and ppnl_cod are C, and stays 0
                            // otherwise. For example, cuoc_bs 20000 with b_phu_phi 10 gives 2000.
                            m_ppnl = Math.Round((m_bs * b_phu_phi) / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        m_ppnl = 0;
                    }
                    m_dthu_qd -= m_ppnl;


                    int sole = 4;
                    if (m_nsd.ma_dvi == "231") sole = 2;
                    if (ma_nt.Text == "VND")
                    {

                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            // Strips the surcharge percentage. With dthu_qd 78000 and b_phu_phi
                            // 10, cuoc_chinh is 78000 / 1.1, which rounds to 70909.
                            m_bcau = Math.Round((m_dthu_qd / (1 + b_phu_phi / 100)), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (huyen1 == "1")
                            {
                                // District rows (huyen 1) without ppnl_hx use a 1.2 factor, so
                                // 78000 / 1.3 * 1.2 gives 72000.
                                m_bcau = Math.Round((m_dthu_qd / (1.2 + b_phu_phi / 100)) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                m_bcau = Math.Round((m_dthu_qd / (1 + b_phu_phi / 100)), 0, MidpointRounding.AwayFromZero);

                        }
                    }
                    else m_bcau = Math.Round((m_dthu_qd / (1 + b_phu_phi / 100)), sole, MidpointRounding.AwayFromZero);

                    // The surcharge is the remainder tong_cuoc - cuoc_bs - cuoc_chinh, so the
                    // total balances. In the example, 2000 + 78000 - 70909 = 9091, and 70909 +
                    // 9091 + 20000 = 100000.
                    m_pphi = m_ppnl + m_dthu_qd - m_bcau;//Phụ phí

                    gr.ActiveRow.Cells["p_phi"].Value = m_pphi;

                    gr.ActiveRow.Cells["cuoc_chinh"].Value = m_bcau;

                    gr.ActiveRow.Cells["tong_cuoc"].Value = m_tong_cuoc;
                    gr.ActiveRow.Cells["vat"].Value = m_vat;



                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(m_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = m_dthu;
                    }
                }
                // Runs whether or not the split was redone, so the converted revenue is refreshed
                // on every check. A USD amount is multiplied by b_tg and rounded to a whole
                // number.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(m_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = m_dthu;
                }
                if (b_enter) next_cell(gr, b_so_cot);
            }
            catch
            {
                // Any exception in this method is reported with the service-code message.
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }
    }
}
