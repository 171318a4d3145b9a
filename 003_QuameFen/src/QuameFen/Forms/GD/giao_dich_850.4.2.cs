using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using Infragistics.Win;
using System.Data.SqlClient;
using System.Data;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : Cthuvien.fnhap
    {
        /// <summary>
        /// Handles leaving the payment-method cell. Any value other than C, T or P is reset to C,
        /// and for N the "Thu &lt;amount&gt;;" note in ghi_chu is added or rebuilt. It always moves
        /// to the next cell.
        /// </summary>
        private void ktra_ttoan(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            // hoaDon keeps the value read before the reset below, so the N branch still runs even
            // though the cell has already been changed to C.
            string hoaDon = ((object)gr_lke.ActiveRow.Cells["pt_tt"].Value).ToString();
            string tuyenPhat = "";
            try
            {
                // If no route is selected, SelectedValue is null and ToString throws. The empty
                // catch keeps tuyenPhat as "" in that case.
                tuyenPhat = ma_bcuoc.SelectedValue.ToString();
            }
            catch
            {
            }
            string maDvi = "0";
            // The reset is written so that an empty value or any unknown code falls back to C.
            if (!(hoaDon == "C" || hoaDon == "T") && !(hoaDon == "P"))
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
            if (hoaDon == "N")
            {
                // The note marker is built from tien_hd. For example, if tien_hd is 150000, the
                // marker is "Thu " plus the CH_CSO text of 150000 and ";". The same text is used
                // for both the Contains test and the Replace, so the format must stay the same in
                // both.
                string payHd = "Thu " + Cthuvien.chuyen.CH_CSO(((object)gr_lke.ActiveRow.Cells["tien_hd"].Value).ToString(), -1) + ";";
                // If the marker is not in the note yet, it is put in front of the existing note,
                // except for unit 150.
                if (!((object)gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString().Contains(payHd))
                {
                    if (nsd.ma_dvi == "150")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = payHd + " " + ((object)gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString();
                }
                else
                {
                    // If the marker is already present, it is stripped and rebuilt as tien_hd plus
                    // cuoc_cod. The rebuilt marker then replaces the whole note, so any other note
                    // text is dropped. Units 150 and 550 keep their note unchanged.
                    string ghiChu = ((object)gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString();
                    ghiChu = ghiChu.Replace(payHd, "");
                    double totalPay = Cthuvien.chuyen.CSO_SO(((object)gr_lke.ActiveRow.Cells["tien_hd"].Value).ToString());
                    totalPay += Cthuvien.chuyen.CSO_SO(((object)gr_lke.ActiveRow.Cells["cuoc_cod"].Value).ToString());
                    payHd = "Thu " + Cthuvien.chuyen.CH_CSO(totalPay.ToString(), -1) + ";";
                    if (nsd.ma_dvi == "150" || nsd.ma_dvi == "550")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = payHd;
                }
            }
            next_cell(gr, b_so_cot);
        }

        /// <summary>
        /// Handles leaving the weight cell. It defaults kluong_qd, checks that a partner or route
        /// is chosen, and recomputes the main charge. Focus only moves on when a rule below allows
        /// it.
        /// </summary>
        private void ktra_kluong(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            string kl = ((object)gr.ActiveRow.Cells["kluong_qd"].Text).ToString().Trim();
            // An empty or zero converted weight is copied from the raw weight, so later charge
            // code always has a kluong_qd value.
            if (kl == "" || kl == "0")
                gr.ActiveRow.Cells["kluong_qd"].Value = ((object)gr.ActiveRow.Cells["kluong"].Text).ToString().Trim();
            // Rows with status "Treo" skip all checks and charge calculation.
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
                return;
            }

            if (chk_dtac.Checked)
            {
                try
                {
                    // With partner mode on, an empty selection blocks the row. A null selection
                    // throws and is only tolerated when the khai_thac permission is "C".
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
                    return;
                }
                // Unit 631 never recomputes here. The 631 test in the else-if below can never be
                // true at that point.
                if (nsd.ma_dvi != "631")
                {
                    // cuoc_chinh1 fills cuoc_chinh before the checks below read it.
                    cuoc_chinh1();
                    string maKh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    // For unit 250 these customer codes, and the listed units below, move on even
                    // when the computed charge is zero.
                    if (nsd.ma_dvi == "250" && (maKh == "TTHY" || maKh == "TTCM" || maKh == "TTHCM" || maKh == "TTBG" || maKh == "TTBN"))
                    {

                        next_cell(gr, b_so_cot);
                    }
                    else if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "150" || nsd.ma_dvi == "540" || nsd.ma_dvi == "330" || nsd.ma_dvi == "310" || nsd.ma_dvi == "631")
                    {
                        next_cell(gr, b_so_cot);
                    }
                    else if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                    {
                        // Otherwise focus stays on the weight cell while cuoc_chinh is not
                        // positive, which makes the user correct the weight.
                        next_cell(gr, b_so_cot);
                    }
                }
                else
                {
                    next_cell(gr, b_so_cot);
                }
            }
            catch (System.Exception er)
            {
                MessageBox.Show("lỗi: khối lượng " + er.Message.ToString());
            }
        }

        /// <summary>
        /// Picks domestic or international destination checking. An empty currency defaults to VND
        /// first, because it also decides the route when the TN/QT selector is hidden.
        /// </summary>
        private void ktra_tinh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "VND";
            }
            se.se_nsd nsd = se.Fse_KTRA();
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

        private void P_KTRA_TN(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            // Province codes are matched in upper case against ma_tinh. The cell then stores the
            // table's "ma" value, not what was typed.
            string tinh = ((object)gr.ActiveRow.Cells[b_cot].Text).ToString().Trim();
            int vt = Cthuvien.bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", tinh.ToUpper());
            if (vt >= 0)
            {
                tinh = se.b_dt_tinh.Rows[vt]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = tinh;
                ten_huyen.Text = se.b_dt_tinh.Rows[vt]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                if (b_enter)
                    next_cell(gr, b_so_cot);
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                // On an unknown province, focus goes back to the tinh cell of gr_lke, whatever
                // grid was passed in.
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }

        /// <summary>
        /// Checks a country code. A selected row in the dr_den dropdown overrides the typed text,
        /// and a null selection is ignored by the catch. The value is accepted only if it matches a
        /// "ma" in dr_tinh.
        /// </summary>
        private void P_KTRA_QT(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            int i1 = 0;
            string ma_tinh = ((object)gr.ActiveRow.Cells[b_cot].Text).ToString().Trim();
            try
            {
                ma_tinh = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch
            {
            }
            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if ((((object)dr_tinh.Rows[i].Cells["ma"].Value).ToString()) == ma_tinh)
                {

                    // next_cell runs before ten_huyen is set and before the cell value is written
                    // back, so the focus change happens first.
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = (((object)dr_tinh.Rows[i].Cells["ten"].Value).ToString()) + "  ";
                    i1 = 1;
                    break;
                }
            }
            if (i1 == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
                return;
            }
            else
            {
                gr.ActiveRow.Cells[b_cot].Value = ma_tinh;
            }
        }

        /// <summary>
        /// Shows the item-type list as a hint. The list and the b_ma_sp lookup string are built
        /// once and cached in b_sp.
        /// </summary>
        private void ktra_lbp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    DataTable dtsp = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dtsp.Rows.Count; i++)
                    {
                        ten_huyen.Text += dtsp.Rows[i]["ma"].ToString() + "-" + dtsp.Rows[i]["ten"].ToString() + "; ";
                        // b_ma_sp ends up as ",A,B," so that ktra_loai_bp can match a whole code
                        // with ",code,". The cache depends on b_sp; if the table is empty, b_sp
                        // stays "" and the codes are appended again on the next call.
                        b_ma_sp += "," + dtsp.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp += ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                se.se_nsd nsd = se.Fse_KTRA();
                // For units 610, 611 and 590 the customer's name is put in front of the hint.
                if (nsd.ma_dvi == "610" || nsd.ma_dvi == "611" || nsd.ma_dvi == "590")
                {
                    string maKH = ((object)gr_lke.ActiveRow.Cells["ma_kh"].Value).ToString();
                    int vt = Cthuvien.bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", maKH);
                    if (vt >= 0)
                    {
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[vt]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }

        /// <summary>
        /// Same cached item-type hint as ktra_lbp, but it also moves to the next cell.
        /// </summary>
        private void ktra_bill_dtac(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    DataTable dtsp = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dtsp.Rows.Count; i++)
                    {
                        ten_huyen.Text += dtsp.Rows[i]["ma"].ToString() + "-" + dtsp.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp += "," + dtsp.Rows[i]["ma"].ToString();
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

        private void ktra_loai_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                string ma_sp = ((object)gr.ActiveRow.Cells[b_cot].Text).ToString().Trim();
                // An empty item type is accepted silently and focus does not move.
                if (ma_sp == "")
                    return;
                // Needs b_ma_sp to have been filled by the hint builder. Before that it only holds
                // the separators, so every code fails.
                if (!b_ma_sp.Contains("," + ma_sp + ","))
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");
                    return;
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
        /// Checks the comma-separated extra-service codes. A code is accepted if it is in the
        /// global b_ma_dv list or in the per-item service table for so_hieu. COD is always
        /// accepted. If all pass, the surcharge is recomputed.
        /// </summary>
        private void ktra_dv(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                string ma_dv = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "570")
                {
                    // This matches the literal substring "01,13", so for unit 570 only that
                    // adjacent order is rejected.
                    if (ma_dv.ToString().Contains("01,13"))
                    {
                        MessageBox.Show("Lỗi: dịch vụ " + ma_dv.ToString());
                        return;
                    }
                }
                string so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string ma_kh = gr.ActiveRow.Cells["ma_kh"].Text.Trim();
                string[] s_dv;
                String[] spltAry = System.Text.RegularExpressions.Regex.Split(ma_dv, ",");
                s_dv = spltAry;
                DataTable dt_tam = new DataTable();
                DataTable dt_cod = new DataTable();

                if (ma_dv.Trim() != "")
                {
                    try
                    {
                        // Filter failures leave an empty table, so only the global list and the
                        // COD exception can accept a code.
                        dt_tam = Cthuvien.bang.Fdt_LOC(se.dv_gt, "so_hieu", so_hieu);
                    }
                    catch
                    {
                    }
                    try
                    {
                        dt_cod = Cthuvien.bang.Fdt_LOC(se.cod, "so_hieu", so_hieu);
                    }
                    catch
                    {
                    }

                    foreach (String s1 in s_dv)
                    {

                        if (s1.Trim() != "")
                        {
                            if (!b_ma_dv.Contains(string.Format(",{0},", s1)))
                            {
                                if (Cthuvien.bang.Fi_TIM_ROW(dt_tam, "ma", s1) < 0)
                                {
                                    if (s1 == "COD")
                                    {
                                    }
                                    else
                                    {
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", s1));
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // Surcharge recalculation only runs for a non-empty service list.
                    cuoc_bs1();
                }
                se.se_nsd nsd2 = se.Fse_KTRA();
                // For unit 520 the service names are appended to ghi_chu each time this runs.
                // Re-entering the cell adds the names again.
                if (nsd2.ma_dvi == "520")
                {
                    string ghichu = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();
                    DataTable dt_dv = se.b_dt_dv.Copy();
                    for (int i = 0; i < s_dv.Length; i++)
                    {
                        int vt = bang.Fi_TIM_ROW(dt_dv, "ma", s_dv[i].ToString());
                        if (vt >= 0)
                        {
                            ghichu = ghichu + "," + dt_dv.Rows[vt]["ten"].ToString();
                        }
                    }
                    gr.ActiveRow.Cells["ghi_chu"].Value = ghichu;
                }
                // Focus stays put while b_loi_dv is set.
                if (b_loi_dv == "")
                    next_cell(gr_lke, b_so_cot);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
            }
        }

        /// <summary>
        /// Handles the COD amount. A zero or empty amount clears all COD fields and recomputes the
        /// surcharge without COD. Any other amount recomputes the COD fee.
        /// </summary>
        private void ktra_cod(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {

                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    // With vung_sau set, the COD fee parts are zeroed before cuoc_bs_temp runs, so
                    // cuoc_bs only holds service fees.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();

                        double cc = 0;
                        cc = cc + b_tem_cuoc_dv;
                        double ccd = 0;
                        ccd = ccd + b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cc;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = ccd;
                    }
                    else
                    {
                        // Here the cell text is always "0", so this computes the COD fee for a
                        // zero amount.
                        int cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(cod);
                        cuoc_bs_temp();
                        double cc = 0;
                        double ccd = 0;
                        cc = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        ccd = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cc;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = ccd;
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
                    // Thousands separators are removed first. A value outside the int range or
                    // containing decimals throws and is reported as a COD error.
                    int cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(cod);
                    next_cell(gr_lke, b_so_cot);

                }
            }
            catch (System.Exception er)
            {
                MessageBox.Show("Lỗi: COD " + er.Message.ToString());
            }
        }

        /// <summary>
        /// Builds and caches the service hint, and the ",code," lookup string b_ma_dv used by
        /// ktra_dv.
        /// </summary>
        private void ktra_bs(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_dv == "")
                {
                    DataTable dtdv = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dtdv.Rows.Count; i++)
                    {
                        ten_huyen.Text += dtdv.Rows[i]["ma"].ToString() + "-" + dtdv.Rows[i]["ten"].ToString() + "; ";
                        b_ma_dv += "," + dtdv.Rows[i]["ma"].ToString();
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
        /// Splits the collected revenue dthu into tong_cuoc and VAT, and then into main charge
        /// cuoc_chinh and surcharge p_phi. This only happens when dthu differs from tong_cuoc + vat
        /// by more than 1.
        /// </summary>
        private void ktra_dthu(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            double cuoc_chinh = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double cuoc_bs = chuyen.OBJ_N((gr.ActiveRow.Cells["cuoc_bs"].Text.Trim()));
            double p_phi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double p_phi_hh = 0;
            double tong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            String vg_sau = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double dthu = chuyen.OBJ_N(((gr.ActiveRow.Cells["dthu"].Text.Trim())));
            double pt = 0;
            double vat_temp = 0;
            // The rate depends on the entry date as a yyyyMMdd number: 10% before 20230700,
            // otherwise 8%.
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
            // If b_vat is an integer type, this division gives 0. That affects every split below.
            vat_temp = b_vat / 100;
            try
            {
                if (Math.Abs(dthu - (tong_cuoc + vat)) > 1)
                {
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // With rate r this is dthu*r/(1+r). For example, at r = 0.08, dthu
                                // 108000 gives vat 8000 and tong_cuoc 100000. VND rounds to whole
                                // units and other currencies to 4 places.
                                vat = Math.Round(dthu / (10 + vat_temp * 10) * vat_temp * 10, 0, MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round(dthu / (10 + vat_temp * 10) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                vat = Math.Round(dthu / (10 + vat_temp * 10) * vat_temp * 10, 4, MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round(dthu / (10 + vat_temp * 10) * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // With the VAT box unchecked, all of dthu becomes the charge.
                            vat = 0;
                            tong_cuoc = dthu - vat;
                        }
                    }
                    else
                    {
                        tong_cuoc = dthu;
                        if (ma_nt.Text == "VND")
                        {
                            vat = Math.Round(dthu / (10 + vat_temp * 10) * vat_temp * 10, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            vat = Math.Round(dthu / (10 + vat_temp * 10) * vat_temp * 10, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    // The surcharge cuoc_bs is taken out first. The remainder, minus the optional
                    // fuel-style share pt, is split into the main charge and p_phi by b_phu_phi.
                    p_phi_hh = tong_cuoc - cuoc_bs;
                    if (nsd.ma_dvi == "710" & tn_qt.Text == "QT")
                    {
                        P_HOI_PPNL();
                    }
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            // pt is set only when both ppnl_dv and ppnl_cod are "C". Otherwise it
                            // keeps its starting value of 0.
                            pt = Math.Round(cuoc_bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        pt = 0;
                    }

                    p_phi_hh = p_phi_hh - pt;
                    int n_M = 4;
                    if (nsd.ma_dvi == "231") n_M = 2;
                    if (ma_nt.Text == "VND")
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            // For example, with b_phu_phi 20 and p_phi_hh 120000, cuoc_chinh is
                            // 100000 and p_phi gets the remaining 20000 plus pt.
                            cuoc_chinh = Math.Round(p_phi_hh / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (vg_sau == "1")
                            {
                                // District deliveries (huyen "1") use a 1.2 factor. With b_phu_phi
                                // 20 the divisor is 1.4, so 140000 gives a cuoc_chinh of 120000.
                                cuoc_chinh = Math.Round(p_phi_hh / (1.2 + b_phu_phi / 100) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                cuoc_chinh = Math.Round(p_phi_hh / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                        cuoc_chinh = Math.Round(p_phi_hh / (1 + b_phu_phi / 100), n_M, MidpointRounding.AwayFromZero);
                    // p_phi takes the rounding remainder, so cuoc_chinh + p_phi always equals
                    // p_phi_hh + pt.
                    p_phi = pt + p_phi_hh - cuoc_chinh;
                    gr.ActiveRow.Cells["p_phi"].Value = p_phi;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = cuoc_chinh;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = tong_cuoc;
                    gr.ActiveRow.Cells["vat"].Value = vat;
                    if (ma_nt.Text == "USD")
                    {
                        // Only USD is converted by b_tg. Any other currency copies dthu unchanged.
                        // This is repeated below so that dthu_qd is set even when no split is
                        // needed.
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                    }
                }

                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                }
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
