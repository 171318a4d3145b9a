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
    }
}
