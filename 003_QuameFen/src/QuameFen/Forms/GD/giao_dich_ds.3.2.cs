/*
 * Validates and recalculates the active row of the entry grid as the user leaves each cell. Each
 * ktra_ method reads the cell named by b_cot or fixed columns, writes normalized values back, and
 * puts a hint or name into ten_huyen. Most of them call next_cell(gr, b_so_cot) to move on only
 * when the value passes, and otherwise show a MessageBox and leave focus in place. Unit-specific
 * branches test pse.ma_dvi from se.Fse_KTRA(). ktra_lbp, ktra_bill_dtac and ktra_bs build
 * comma-wrapped code lists (b_ma_sp, b_ma_dv) on first use, which ktra_loai_bp and ktra_dv then
 * match against.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Management;
using Infragistics.Win.UltraWinGrid;
using ClosedXML.Excel;
using Microsoft.CSharp;
using System.Net.NetworkInformation;
using Infragistics.Win;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using Cthuvien;
using System.Data.OleDb;
using Infragistics.Win.UltraWinDataSource;
using Newtonsoft.Json;
using System.Data.OracleClient;
using Infragistics.Documents.Excel;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : Cthuvien.fnhap
    {
        /// <summary>
        /// Checks the weight cell and then the main rate. The row advances early for the Treo
        /// state, for unit 631, for listed unit codes and, in unit 250, for listed customer codes.
        /// Otherwise cuoc_chinh1 runs, and focus moves on only when the resulting cuoc_chinh is
        /// above zero.
        /// </summary>
        private void ktra_kluong(UltraGrid gr, string b_cot)
        {
            se.se_nsd pse = se.Fse_KTRA();
            string bdt = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            // An empty or "0" kluong_qd falls back to the typed kluong, so the converted weight is
            // not left blank before rating.
            if (bdt == "" || bdt == "0")
                gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            if (trang_thai.Text == "Treo")
            {
                next_cell((UltraGrid)gr, b_so_cot);
                return;
            }

            if (this.chk_dtac.Checked)
            {

                try
                {
                    // When SelectedValue is null, ToString throws and the catch runs. There, a
                    // missing selection is an error only when lenh.FQL_KTRA("khai_thac") does not
                    // return "C".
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
                    next_cell((UltraGrid)gr, b_so_cot);
                    return;
                }
                // Unit 631 skips rating and just advances; every other unit runs cuoc_chinh1
                // before the remaining checks.
                if (pse.ma_dvi != "631")
                {
                    cuoc_chinh1();
                }
                else
                {
                    next_cell((UltraGrid)gr, b_so_cot);
                    return;
                }

                string b_ma = ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).ActiveRow.Cells["ma_kh"].Text;
                // For unit 190 the customer code is replaced by the result of P_HOI_MA_kh.
                if (pse.ma_dvi == "190")
                {
                    b_ma = P_HOI_MA_kh(b_ma);

                }
                if (pse.ma_dvi == "250")
                {
                    // In unit 250 these customer codes advance whatever rate was computed.
                    if (b_ma == "TTHY" || b_ma == "TTCM" || b_ma == "TTHCM" || b_ma == "TTBG" || b_ma == "TTBN")
                    {
                        next_cell((UltraGrid)gr, b_so_cot);
                        return;
                    }

                }

                // For these units cuoc_chinh1 has already run, and the cell advances without
                // requiring a positive rate.
                if (pse.ma_dvi == "740" || pse.ma_dvi == "741" || pse.ma_dvi == "743" || pse.ma_dvi == "150" || pse.ma_dvi == "540" || pse.ma_dvi == "330" || pse.ma_dvi == "310" || pse.ma_dvi == "631"
                   || pse.ma_dvi == "960" || pse.ma_dvi == "961" || pse.ma_dvi == "962" || pse.ma_dvi == "963" || pse.ma_dvi == "964")
                {
                    next_cell((UltraGrid)gr, b_so_cot);
                    return;
                }
                // The rate must be above zero to move on; a rate of zero or less ends the method
                // without advancing or showing a message.
                if (chuyen.OBJ_N(this.gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                {
                    next_cell((UltraGrid)gr, b_so_cot);
                }


            }
            catch (Exception ex)
            {
                // Any exception from rating or cell access is reported with the weight prefix
                // instead of propagating.
                MessageBox.Show("lỗi: khối lượng " + ex.Message);
            }

        }

        /// <summary>
        /// Chooses between P_KTRA_TN and P_KTRA_QT. When tn_qt is shown, its text "TN" picks
        /// P_KTRA_TN and anything else picks P_KTRA_QT. When it is hidden, currency VND picks
        /// P_KTRA_TN and any other currency picks P_KTRA_QT.
        /// </summary>
        private void ktra_tinh(UltraGrid gr, string b_cot)
        {

            // A blank currency defaults to VND first, which sends the hidden-tn_qt case to
            // P_KTRA_TN.
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "VND";
            }
            se.se_nsd pse = se.Fse_KTRA();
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

        /// <summary>
        /// Looks up the typed code, upper-cased, in the ma_tinh column of se.b_dt_tinh, and stores
        /// that row's ma value in the ma_tinh cell. The user types the lookup key while the grid
        /// keeps the table's code; for example, typing "ab" searches for "AB".
        /// </summary>
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string bptin = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int bdong = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", bptin.ToUpper());// tìm ra dòng
            if (bdong >= 0)
            {
                bptin = se.b_dt_tinh.Rows[bdong]["ma"].ToString();//cap nhat mã tỉnh
                gr.ActiveRow.Cells["ma_tinh"].Value = bptin;
                this.ten_huyen.Text = se.b_dt_tinh.Rows[bdong]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                // Focus moves on only when b_enter is true; otherwise the code is stored but the
                // cell stays active.
                if (b_enter == true)
                {
                    next_cell((UltraGrid)gr, b_so_cot);
                }
            }
            else
            {
                // On a miss the user is sent back to the tinh cell of gr_lke's active row,
                // whichever grid was passed in.
                MessageBox.Show("Tỉnh chưa khai báo");
                (this.gr_lke.ActiveRow).Cells["tinh"].Activate();
            }
        }

        /// <summary>
        /// Takes the code from dr_den's selected row when one can be read, and otherwise keeps the
        /// trimmed cell text. The code must match a ma value in dr_tinh. On a match it advances and
        /// shows that row's ten, and the resolved code is written back into the cell after that.
        /// </summary>
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int i = 0;
            string bptin = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                // Any exception reading the selection is swallowed here, leaving the typed text as
                // the code.
                bptin = this.dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch
            { }
            for (int j = 0; j < dr_tinh.Rows.Count; j++)
            {
                if (dr_tinh.Rows[j].Cells["ma"].Value.ToString() == bptin)
                {
                    next_cell((UltraGrid)gr, b_so_cot);
                    this.ten_huyen.Text = dr_tinh.Rows[j].Cells["ten"].Value.ToString() + "  ";
                    i = 1;
                    break;
                }
            }
            // i stays 0 when no dr_tinh row matched, so the cell keeps what was typed and focus
            // does not move.
            if (i == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
                return;
            }
            gr.ActiveRow.Cells[b_cot].Value = bptin;
            return;
        }

        /// <summary>
        /// Shows the product-type hint. On first use (b_sp empty) it joins every se.b_dt_sp row as
        /// "ma-ten; " into ten_huyen and caches that text in b_sp. It also appends ",ma" for each
        /// row to b_ma_sp and closes it with a comma. This method never calls next_cell.
        /// </summary>
        private void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                this.ten_huyen.Text = "";
                se.se_nsd pse;
                if (b_sp == "")
                {
                    DataTable bdt = se.b_dt_sp.Copy();
                    this.ten_huyen.Text = "";
                    for (int j = 0; j < bdt.Rows.Count; j++)
                    {
                        ten_huyen.Text += bdt.Rows[j]["ma"].ToString() + "-" + bdt.Rows[j]["ten"].ToString() + "; ";
                        b_ma_sp += "," + bdt.Rows[j]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp += ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                pse = se.Fse_KTRA();
                // For these four units the customer's ten from se.b_dt_ma_kh is put before the
                // hint; an unknown customer leaves the hint unchanged.
                if (pse.ma_dvi == "610" || pse.ma_dvi == "611" || pse.ma_dvi == "590" || pse.ma_dvi == "591")
                {
                    string br = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int bdong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", br);
                    if (bdong >= 0)
                    {
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[bdong]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        /// <summary>
        /// Does the same first-use build of b_sp and b_ma_sp as ktra_lbp but then advances. Both
        /// methods test b_sp for empty, so whichever runs first fills the cache and the other
        /// reuses it.
        /// </summary>
        private void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    DataTable bdt = se.b_dt_sp.Copy();
                    this.ten_huyen.Text = "";
                    for (int j = 0; j < bdt.Rows.Count; j++)
                    {
                        ten_huyen.Text += bdt.Rows[j]["ma"].ToString() + "-" + bdt.Rows[j]["ten"].ToString() + "; ";
                        b_ma_sp += "," + bdt.Rows[j]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp += ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                next_cell((UltraGrid)gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        /// <summary>
        /// Validates a product-type code against b_ma_sp. The code is wrapped in commas so that
        /// only a whole entry matches: with ",A,AB,", "A" is found but "B" is not. A blank cell
        /// returns with no message and no advance.
        /// </summary>
        private void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string bptin = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                if (bptin == "")
                    return;
                if (b_ma_sp.Contains("," + bptin + ",") == false)
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");
                    return;
                }
                next_cell((UltraGrid)gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Loại bưu phẩm");
            }

        }

        /// <summary>
        /// Validates the comma-separated service codes of the row, then recalculates the extra
        /// charges with cuoc_bs1.
        /// </summary>
        private void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                string bptin = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                // Character 160 (non-breaking space) becomes an ordinary space so that the next
                // Replace removes it too. For example, " cod, bh " ends up as "COD,BH".
                bptin = bptin.Replace((char)160, (char)32);
                bptin = bptin.Replace(" ", "");
                gr.ActiveRow.Cells[b_cot].Value = bptin;

                string btem = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string[] s_ma = System.Text.RegularExpressions.Regex.Split(bptin, ",");
                DataTable bdt = new DataTable();
                DataTable bdtcod = new DataTable();
                if (bptin.Trim() != "")
                {
                    try
                    {
                        // Rows of se.dv_gt and se.cod for this so_hieu are filtered; if a filter
                        // throws, it is ignored and the empty table created above is kept.
                        bdt = bang.Fdt_LOC(se.dv_gt, "so_hieu", btem);
                    }
                    catch
                    {
                    }
                    try
                    {
                        bdtcod = bang.Fdt_LOC(se.cod, "so_hieu", btem);
                    }
                    catch
                    {
                    }
                    for (int j = 0; j < s_ma.Length; j++)
                    {

                        // Empty segments, such as those from "A,,B" or a trailing comma, are
                        // skipped.
                        if (s_ma[j].Trim() != "")
                        {
                            // A code found in b_ma_dv (built by ktra_bs) passes directly.
                            // Otherwise it must appear in the ma column of the filtered bdt rows,
                            // and COD is accepted even when it is absent there. The first failing
                            // code returns before cuoc_bs1 runs.
                            if (b_ma_dv.Contains(String.Format(",{0},", s_ma[j])) == false)
                            {

                                if (bang.Fi_TIM_ROW(bdt, "ma", s_ma[j]) < 0)
                                {
                                    if (s_ma[j] == "COD")
                                    {
                                    }
                                    else
                                    {
                                        MessageBox.Show(String.Format("Lỗi: dịch vụ {0} chưa khai báo", s_ma[j]));
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // cuoc_bs1 runs only for a non-blank cell whose codes all passed; a blank cell
                    // goes straight to the advance check.
                    cuoc_bs1();
                }
                se.se_nsd pse = se.Fse_KTRA();
                // Focus moves on only when b_loi_dv is empty at this point.
                if (b_loi_dv == "")
                    next_cell((UltraGrid)gr_lke, b_so_cot);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
            }

        }

        /// <summary>
        /// Handles the COD amount. Blank or "0" means no COD: the cell becomes "0", the extra
        /// charges are rebuilt and the COD-related cells are cleared before advancing. Any other
        /// value has its commas removed and is parsed as an int, so "1,500,000" gives 1500000, and
        /// the result goes to tinh_cuoc_cod. Decimals or values above int.MaxValue throw and show
        /// the COD error.
        /// </summary>
        private void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    // With vung_sau filled, the COD temporaries are zeroed, and cuoc_bs and
                    // cuoc_phat_bs take only b_tem_cuoc_dv and b_tem_cuoc_dv_dtac from
                    // cuoc_bs_temp.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double bn = 0;
                        bn += b_tem_cuoc_dv;
                        double bn1 = 0;
                        bn1 += b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = bn;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = bn1;
                    }
                    else
                    {
                        // The cell was just set to "0", so tinh_cuoc_cod receives 0. The totals
                        // then add b_tem_cuoc_cod and b_tem_cuoc_cod_dtac as they stand after that
                        // call.
                        int bn = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(bn);
                        cuoc_bs_temp();
                        double bn1 = 0;
                        double bn2 = 0;
                        bn1 = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        bn2 = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = bn1;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = bn2;
                    }
                    // Both no-COD branches blank the COD number and invoice fields and zero the
                    // COD charge cells, including the _dtac ones.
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
                    int bn = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(bn);
                    next_cell(gr_lke, b_so_cot);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: COD " + ex.Message);
            }

        }
        /// <summary>
        /// Shows the service-code hint. On first use it builds b_ma_dv from se.b_dt_dv in the same
        /// ",A,B," form that ktra_dv checks against. It does not move focus.
        /// </summary>
        private void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_dv == "")
                {
                    DataTable bdt = se.b_dt_dv.Copy();
                    this.ten_huyen.Text = "";
                    for (int j = 0; j < bdt.Rows.Count; j++)
                    {
                        ten_huyen.Text += bdt.Rows[j]["ma"].ToString() + "-" + bdt.Rows[j]["ten"].ToString() + "; ";
                        b_ma_dv += "," + bdt.Rows[j]["ma"].ToString();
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
        /// Back-calculates the row from the value typed in dthu. When dthu differs from tong_cuoc +
        /// vat, it splits dthu into tong and vat. It then divides tong minus cuoc_bs into
        /// cuoc_chinh and p_phi, and rewrites those cells. dthu_qd is set on every call.
        /// </summary>
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {
            double bcui = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.ToString().Trim());
            double bsdo = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.ToString().Trim());
            double b_pp = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.ToString().Trim());
            double b_phu_phi1 = 0;
            double b_tong = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.ToString().Trim());
            double b_tien_vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.ToString().Trim());
            string b_huyen = gr.ActiveRow.Cells["huyen"].Text.ToString().Trim();
            double b_dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.ToString().Trim());
            double b_cong_phu_phi = 0;
            try
            {

                if (b_dthu != b_tong + b_tien_vat)
                {
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked == true)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // vat is one eleventh of dthu: dthu 110000 in VND gives vat 10000
                                // and tong 100000. Other currencies keep four decimals instead of
                                // none.
                                b_tien_vat = Math.Round(b_dthu / 11, 0, MidpointRounding.AwayFromZero);
                                b_tong = Math.Round(b_dthu / 11 * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                b_tien_vat = Math.Round(b_dthu / 11, 4, MidpointRounding.AwayFromZero);
                                b_tong = Math.Round(b_dthu / 11 * 10, 4, MidpointRounding.AwayFromZero);
                            }

                        }
                        else
                        {
                            // With chk_vat cleared, the whole dthu becomes tong and vat is zero.
                            b_tien_vat = 0;
                            b_tong = b_dthu - b_tien_vat;
                        }
                    }
                    else
                    {
                        b_tong = b_dthu;
                        if (ma_nt.Text == "VND")
                        {
                            b_tien_vat = Math.Round(b_dthu / 11, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            b_tien_vat = Math.Round(b_dthu / 11, 4, MidpointRounding.AwayFromZero);
                        }
                    }


                    // b_cong_phu_phi is what remains of tong after cuoc_bs. A surcharge on cuoc_bs
                    // itself (bsdo * b_phu_phi / 100) is taken out of it only when ppnl_dv and
                    // ppnl_cod both return "C"; otherwise that surcharge stays 0.
                    b_cong_phu_phi = b_tong - bsdo;
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            b_phu_phi1 = Math.Round(bsdo * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        b_phu_phi1 = 0;
                    }
                    b_cong_phu_phi -= b_phu_phi1;
                    // Non-VND rounding uses four decimals, or two for unit 231.
                    int b_le = 4;
                    se.se_nsd pse = se.Fse_KTRA();
                    if (pse.ma_dvi == "231")
                        b_le = 2;
                    if (ma_nt.Text == "VND")
                    {
                        // Example with b_phu_phi 10, tong 100000, cuoc_bs 20000 and no surcharge
                        // on cuoc_bs, which leaves 80000. The plain formula gives cuoc_chinh =
                        // round(80000 / 1.1) = 72727 and p_phi 7273. When ppnl_hx is not "C" and
                        // huyen is "1", the 1.2 factor gives round(80000 / 1.3 * 1.2) = 73846 and
                        // p_phi 6154.
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            bcui = Math.Round(b_cong_phu_phi / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (b_huyen == "1")
                            {
                                bcui = Math.Round(b_cong_phu_phi / (1.2 + b_phu_phi / 100) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                bcui = Math.Round(b_cong_phu_phi / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }

                    }
                    else
                        bcui = Math.Round(b_cong_phu_phi / (1 + b_phu_phi / 100), b_le, MidpointRounding.AwayFromZero);

                    // p_phi absorbs the rounding remainder, so p_phi + cuoc_chinh + cuoc_bs equals
                    // the new tong_cuoc exactly.
                    b_pp = b_phu_phi1 + b_cong_phu_phi - bcui;
                    gr.ActiveRow.Cells["p_phi"].Value = b_pp;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = bcui;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = b_tong;
                    gr.ActiveRow.Cells["vat"].Value = b_tien_vat;
                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_dthu;
                    }
                }
                // For USD, dthu_qd is dthu times b_tg rounded to whole units: 12.5 at 24000 gives
                // 300000. For other currencies it is dthu unchanged.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_dthu;
                }
                if (b_enter == true)
                    next_cell((UltraGrid)gr, b_so_cot);
            }
            catch
            {
                // Any exception here shows the service-code message, whatever its cause.
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }
        /// <summary>
        /// Checks the staff or payer code against the payment method in pt_tt. For unit 640, a
        /// non-blank, non-"0" code must first exist in se.b_dt_cbo. pt_tt "T" needs a code found in
        /// se.b_dt_cbo and shows its ten. "P" skips the check for b_kieu_cty 740 or 200, or when
        /// ng_phat is hidden, and otherwise needs a K- or D-prefixed code. Any other pt_tt just
        /// advances.
        /// </summary>
        private void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            se.se_nsd pse = se.Fse_KTRA();

            string br = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
            if (br != "" & br != "0")
            {

                if (pse.ma_dvi == "640")//kiểm tra mã nhân viên
                {
                    int bdong = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", br);
                    if (bdong < 0)
                    {
                        MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                        return;
                    }

                }
            }

            try
            {
                ten_huyen.Text = "";
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {

                    if (br == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }

                    if (br != "")
                    {
                        int bdong = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", br);
                        if (bdong < 0)
                        {
                            // An unknown staff code shows the error but does not return early;
                            // nothing after it runs, so focus stays.
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                        }
                        else
                        {
                            this.ten_huyen.Text = se.b_dt_cbo.Rows[bdong]["ten"].ToString();
                            next_cell((UltraGrid)gr_lke, b_so_cot);
                        }

                    }
                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                        next_cell((UltraGrid)gr_lke, b_so_cot);
                    }
                    else if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden == true)
                    {
                        next_cell((UltraGrid)gr_lke, b_so_cot);
                    }
                    else
                    {
                        if (br == "")
                        {
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
                            return;
                        }
                        // The first character chooses the table and the rest is the key. "K123"
                        // looks up 123 in se.b_dt_ma_kh, while a D code tries se.b_dt_dvi and then
                        // se.b_dt_ma_kh.
                        string b = br.Substring(0, 1);
                        string b1 = br.Substring(1);
                        if (b == "K")
                        {
                            int bdong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b1);
                            if (bdong < 0)
                            {
                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                return;
                            }
                            next_cell((UltraGrid)gr_lke, b_so_cot);
                        }
                        else if (b == "D")
                        {
                            int bdong = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", b1);
                            if (bdong < 0)
                            {
                                bdong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b1);
                                if (bdong < 0)
                                {
                                    MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
                                    return;
                                }
                                next_cell((UltraGrid)gr_lke, b_so_cot);
                            }
                            else
                            {
                                next_cell((UltraGrid)gr_lke, b_so_cot);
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
                    next_cell((UltraGrid)gr_lke, b_so_cot);
                }
            }
            catch
            {
                // Any exception, such as a null pt_tt value failing ToString, ends with the
                // staff-code message.
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
            }
        }
        /// <summary>
        /// Accepts only "LP" or "EMS" after trimming, compared case-sensitively; anything else
        /// keeps focus and shows an error.
        /// </summary>
        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd pse = se.Fse_KTRA();
            try
            {
                string br = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (br != "LP" & br != "EMS" )
                {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
                    return;
                }
                next_cell((UltraGrid)gr_lke, b_so_cot);

            }
            catch
            {
                MessageBox.Show("Lỗi:Tuyến phát");
            }
        }
        /// <summary>
        /// Loads the voucher list for the date in ngay_nh into gr_ctu through procedure
        /// CPN_CTU_LKE, after resetting b_chuyen_hang to "0". Rows whose ma_tke is not "0" are
        /// shown in cyan.
        /// </summary>
        private void P_LKE()
        {
            b_chuyen_hang = "0";
            int so_ct = 0;
            if (this.ngay_nh.Text.Contains("/"))
            {
                // Text containing a slash is converted from its first ten characters by
                // chuyen.CNG_SO. Otherwise characters 5-8, then 3-4, then 1-2 are joined and
                // parsed, so "12345678" gives 56783412; text shorter than eight characters throws.
                so_ct = chuyen.CNG_SO(this.ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                so_ct = int.Parse(this.ngay_nh.Text.Substring(4, 4) + this.ngay_nh.Text.Substring(2, 2) + this.ngay_nh.Text.Substring(0, 2));
            }
            Object[] p = { so_ct.ToString() };
            DataSet ds_lke = dbsql.Fds_LKE(p, "CPN_CTU_LKE");
            DataTable dt_lke = ds_lke.Tables[0];
            // Only the first table of the returned DataSet is bound to the grid.
            gr_ctu.DataSource = dt_lke;
            for (int i = 0; i < this.gr_ctu.Rows.Count; i++)
            {
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    this.gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                }
            }
        }
        /// <summary>
        /// Starts a new voucher. After ctu_moi it unlocks, clears and focuses ten_ctu and selects
        /// the first ma_bcuoc entry. It then reloads se.b_dt_dv for the entry date and flag 1 with
        /// procedure BP_MA_TSC_XEM_CTIET.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { chuyen.CNG_SO(ngay_nh.Text), 1 }, "BP_MA_TSC_XEM_CTIET");
        }
    }
}
