/*
 * Validation handlers for the cells of the active grid row. Each handler checks one field and,
 * when the field passes, calls next_cell with b_so_cot to move the cursor on. They read and write
 * the active row of gr_lke or of the grid passed in. They look up tables held on se (provinces,
 * products, services, customer codes and per-item services) and branch on the unit code of the
 * signed-in user from se.Fse_KTRA. ktra_lbp, ktra_bill_dtac and ktra_bs build the comma-delimited
 * code lists b_ma_sp and b_ma_dv, which ktra_loai_bp and ktra_dv search, so a list must be built
 * before the code checks can accept anything. ktra_dthu works backwards from the entered revenue
 * to VAT, total fee, main fee and surcharge, and stores a converted revenue.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : fnhap
    {
        /// <summary>
        /// Checks the payment-method cell and overwrites any value other than C, T or P with C. For
        /// N it also maintains a "Thu &lt;amount&gt;;" text in the note cell before moving on.
        /// </summary>
        void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            // Read once here, so the N test below still sees N after the cell itself has been
            // reset to C.
            string s_pt_tt = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string ma_dc = "";
            try
            {
                // SelectedValue can be null when nothing is chosen, and the empty catch then
                // leaves ma_dc empty.
                ma_dc = ma_bcuoc.SelectedValue.ToString();
            }
            catch { }

            string s_F11 = "0";
            if (s_pt_tt != "C" && s_pt_tt != "T" && s_pt_tt != "P")
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }

            if (s_pt_tt == "N")
            {
                // Builds the text "Thu " plus tien_hd formatted by CH_CSO. It is searched for in
                // the note so that it is not added twice.
                string s_hien = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(s_hien))
                {
                    // When the text is absent, it is put in front of the existing note, except for
                    // unit 150.
                    if (nsd.ma_dvi != "150")
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = s_hien + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    // When the text is already present, it is rebuilt from tien_hd plus cuoc_cod.
                    // For example, tien_hd 100000 and cuoc_cod 20000 give "Thu " with 120000
                    // formatted. For units other than 150 and 550 the note becomes only this text,
                    // and s_tam is not written back.
                    string s_tam = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    s_tam = s_tam.Replace(s_hien, "");
                    double d_tam = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    s_hien = "Thu " + chuyen.CH_CSO(d_tam.ToString(), -1) + ";";

                    if (nsd.ma_dvi != "150" && nsd.ma_dvi != "550")
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = s_hien;
                }
            }


            // Advances using the form's b_so_cot, not the b_cot argument.
            next_cell(gr, b_so_cot);
        }
        /// <summary>
        /// Copies kluong into kluong_qd when kluong_qd is empty or 0. It then recalculates the main
        /// fee through cuoc_chinh1 and decides whether the cursor may leave the weight cell.
        /// </summary>
        void ktra_kluong(UltraGrid gr, string gt)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            string s_kluong_qd = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            if (s_kluong_qd == "" || s_kluong_qd == "0")
                gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            // Rows whose status reads Treo skip every check and the fee calculation.
            if (this.trang_thai.Text == "Treo")
            {
                next_cell(gr, this.b_so_cot);
                return;
            }
            // With the partner box ticked, an empty partner selection stops here. If reading
            // SelectedValue throws, for example when nothing is selected, it stops only when the
            // khai_thac setting is not C.
            if (this.chk_dtac.Checked)
            {
                try
                {
                    if (this.ma_bcuoc.SelectedValue.ToString() == "")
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
                if (this.trang_thai.Text == "Treo")
                {
                    next_cell(gr, this.b_so_cot);
                }
                else if (nsd.ma_dvi != "631")
                {
                    // For units other than 631 the main fee is recalculated first. The cursor then
                    // advances for the listed customer codes of unit 250, for the listed units, or
                    // when the resulting cuoc_chinh is positive; otherwise it stays on this cell.
                    this.cuoc_chinh1();
                    string s_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (nsd.ma_dvi == "250" && (s_ma_kh == "TTHY" || s_ma_kh == "TTCM" || s_ma_kh == "TTHCM" || s_ma_kh == "TTBG" || s_ma_kh == "TTBN"))
                    {
                        next_cell(gr, this.b_so_cot);
                    }
                    else if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "150" || nsd.ma_dvi == "540" || nsd.ma_dvi == "330" || nsd.ma_dvi == "310" || nsd.ma_dvi == "631")
                    {
                        next_cell(gr, this.b_so_cot);
                    }
                    else if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                    {
                        next_cell(gr, this.b_so_cot);
                    }
                }
                else
                {
                    next_cell(gr, this.b_so_cot);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the fee calculation is shown with a weight prefix, and the
                // cursor does not move.
                MessageBox.Show("lỗi: khối lượng " + ex.Message);
            }
        }
        /// <summary>
        /// Chooses domestic or international checking for the destination cell. When the TN/QT
        /// selector is visible it decides; otherwise VND means domestic. An empty currency is set
        /// to VND first.
        /// </summary>
        void ktra_tinh(UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "VND";
            }
            se.se_nsd nsd = se.Fse_KTRA();
            if (tn_qt.Visible)
            {
                if (tn_qt.Text == "TN")
                {
                    this.P_KTRA_TN(gr, b_cot);
                }
                else
                {
                    this.P_KTRA_QT(gr, b_cot);
                }
            }
            else
            {
                if (this.ma_nt.Text == "VND")
                    this.P_KTRA_TN(gr, b_cot);
                else
                    this.P_KTRA_QT(gr, b_cot);
            }


        }
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            // The typed text is matched in upper case against the ma_tinh column of se.b_dt_tinh.
            // The ma_tinh cell is then set from that row's ma column.
            string s_ma_nt = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int idr_ma_nt = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", s_ma_nt.ToUpper());
            if (idr_ma_nt >= 0)
            {
                s_ma_nt = se.b_dt_tinh.Rows[idr_ma_nt]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = s_ma_nt;
                // The hint shows the province name and the 0/1 choice for the next field.
                this.ten_huyen.Text = se.b_dt_tinh.Rows[idr_ma_nt]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                // Advances only when b_enter is set. When no province is found, the cursor is sent
                // back to the tinh cell.
                if (b_enter)
                {
                    next_cell(gr, this.b_so_cot);
                }
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }

        }
        //ktra quoc te
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            // b_kt becomes 1 once a matching country row is found.
            int b_kt = 0;
            string s_ma_nt = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                // A selected row in the dr_den drop-down overrides the typed code. With no
                // selection the exception is ignored and the typed text is used.
                s_ma_nt = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch
            { }

            // Searches dr_tinh row by row for an exact, case-sensitive code. The first match
            // advances the cursor and shows the country name.
            for (int i = 0; i < this.dr_tinh.Rows.Count; i++)
            {
                if (this.dr_tinh.Rows[i].Cells["ma"].Value.ToString() == s_ma_nt)
                {
                    next_cell(gr, this.b_so_cot);
                    this.ten_huyen.Text = this.dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    b_kt = 1;
                    break;
                }
            }

            if (b_kt == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else
            {
                // Rewrites the cell with the matched code, so a drop-down choice replaces the
                // typed text.
                gr.ActiveRow.Cells[b_cot].Value = s_ma_nt;
            }

        }

        /// <summary>
        /// Shows the product codes as a hint. On the first call, while b_sp is empty, it builds
        /// b_sp as the "code-name; " display text and appends each code to b_ma_sp. Starting from
        /// an empty value, codes A and B give ",A,B,", which ktra_loai_bp searches. Later calls
        /// reuse b_sp.
        /// </summary>
        void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                this.ten_huyen.Text = "";
                if (this.b_sp == "")
                {
                    // Reads from a copy of se.b_dt_sp.
                    DataTable dt_dv = se.b_dt_sp.Copy();
                    this.ten_huyen.Text = "";
                    for (int i = 0; i < dt_dv.Rows.Count; i++)
                    {
                        this.ten_huyen.Text += dt_dv.Rows[i]["ma"].ToString() + "-" + dt_dv.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp += "," + dt_dv.Rows[i]["ma"].ToString();
                    }
                    this.b_sp = this.ten_huyen.Text;
                    this.b_ma_sp += ",";
                }
                else
                {
                    this.ten_huyen.Text = this.b_sp;
                }
                se.se_nsd nsd = se.Fse_KTRA();

                // For units 610, 611, 590 and 591, the customer name from b_dt_ma_kh is put in
                // front of the hint when ma_kh is found there.
                if (nsd.ma_dvi == "610" || nsd.ma_dvi == "611" || nsd.ma_dvi == "590" || nsd.ma_dvi == "591")
                {
                    string s_ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int idr_tinh = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", s_ma_kh);
                    if (idr_tinh >= 0)
                    {
                        this.ten_huyen.Text = se.b_dt_ma_kh.Rows[idr_tinh]["ten"].ToString() + " : " + this.ten_huyen.Text;
                    }
                }
            }
            catch
            {
                // Any failure while building the hint or looking up the customer shows the
                // product-code message.
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        /// <summary>
        /// Builds or reuses the same product hint and b_ma_sp list as ktra_lbp, without the
        /// customer prefix, and then advances the cursor.
        /// </summary>
        void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                this.ten_huyen.Text = "";
                if (this.b_sp == "")
                {
                    DataTable dt_dv = se.b_dt_sp.Copy();
                    this.ten_huyen.Text = "";
                    for (int i = 0; i < dt_dv.Rows.Count; i++)
                    {
                        this.ten_huyen.Text += dt_dv.Rows[i]["ma"].ToString() + "-" + dt_dv.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp += "," + dt_dv.Rows[i]["ma"].ToString();
                    }
                    this.b_sp = this.ten_huyen.Text;
                    this.b_ma_sp += ",";

                }
                else
                {
                    this.ten_huyen.Text = this.b_sp;
                }
                next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }


        /// <summary>
        /// An empty item type returns without a message or a move. Otherwise the code must appear
        /// between commas in b_ma_sp, so A matches ",A,B," but a part of a code does not. The match
        /// is case-sensitive.
        /// </summary>
        void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string s_ma_bp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                if (s_ma_bp == "")
                    return;

                if (!b_ma_sp.Contains("," + s_ma_bp + ","))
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
        /// Validates a comma-separated list of service codes such as "12,COD". Each code must be in
        /// b_ma_dv, built by ktra_bs, or among the se.dv_gt rows for this so_hieu, or be COD. The
        /// first failure shows a message and returns without moving.
        /// </summary>
        void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                // Upper-casing lets lower-case input match the stored codes.
                string s_ma_dv = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                string so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string[] b_dv = Regex.Split(s_ma_dv, ",");
                DataTable dt_dv = new DataTable();
                DataTable dt_cod = new DataTable();
                se.se_nsd nsd;
                if (s_ma_dv.Trim() != "")
                {
                    try
                    {
                        // A failed filter is ignored, and the empty table created above is kept.
                        dt_dv = bang.Fdt_LOC(se.dv_gt, "so_hieu", so_hieu);
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt_cod = bang.Fdt_LOC(se.cod, "so_hieu", so_hieu);
                    }
                    catch
                    {

                    }
                    for (int i = 0; i < b_dv.Length; i++)
                    {
                        if (b_dv[i].Trim() != "")
                        {
                            // Surrounding commas keep a short code from matching inside a longer
                            // one; 1 does not match ",12,".
                            if (!b_ma_dv.Contains(string.Format(",{0},", b_dv[i])))
                            {
                                if (bang.Fi_TIM_ROW(dt_dv, "ma", b_dv[i]) < 0)
                                {
                                    if (b_dv[i] == "COD")
                                    { }
                                    else
                                    {
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", b_dv[i]));
                                        return;
                                    }

                                }

                            }
                            se.se_nsd nsd1 = se.Fse_KTRA();
                            // Unit 570 rejects service code 13 even when it is declared.
                            if (nsd1.ma_dvi == "570")
                            {
                                if (b_dv[i].ToString() == "13")
                                {
                                    MessageBox.Show(string.Format("Lỗi: dịch vụ " + b_dv[i].ToString() + " , kiểm tra lại", b_dv[i]));
                                    return;
                                }
                            }

                        }
                    }

                    // cuoc_bs1 recalculates the surcharge only after every code has passed.
                    cuoc_bs1();
                }
                else
                {
                }
                nsd = se.Fse_KTRA();

                // For unit 520, the names of codes found in b_dt_dv are appended to the note, each
                // after a comma. Each call appends them again to the current note.
                if (nsd.ma_dvi == "520")
                {
                    string s_tamtam = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();
                    DataTable dt_ttin = se.b_dt_dv.Copy();
                    for (int i = 0; i < b_dv.Length; i++)
                    {
                        int c = bang.Fi_TIM_ROW(dt_ttin, "ma", b_dv[i].ToString());
                        if (c >= 0)
                        {
                            s_tamtam = s_tamtam + "," + dt_ttin.Rows[c]["ten"].ToString();

                        }
                    }
                    gr.ActiveRow.Cells["ghi_chu"].Value = s_tamtam;
                }
                // Advances only while b_loi_dv is empty; this method does not set it.
                if (b_loi_dv == "")
                    next_cell(gr_lke, b_so_cot);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
            }

        }

        /// <summary>
        /// Handles the COD amount. An empty or zero value resets the cell to 0, recomputes the
        /// surcharge and clears every COD-related cell. Any other value goes to tinh_cuoc_cod.
        /// int.Parse throws on decimals or on values beyond Int32 range, and that shows the COD
        /// error.
        /// </summary>
        void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        // With vung_sau filled, the COD fees are zeroed, so the surcharge is only
                        // the service part from cuoc_bs_temp. For example, a service fee of 5000
                        // gives cuoc_bs 5000.
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        this.cuoc_bs_temp();
                        double cuoc_cod = 0, cuoc_cod_dtac = 0;
                        cuoc_cod += b_tem_cuoc_dv;
                        cuoc_cod_dtac += b_tem_cuoc_dv_dtac;

                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_cod;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cuoc_cod_dtac;
                    }
                    else
                    {
                        int i_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        // Otherwise tinh_cuoc_cod runs with the parsed amount, and its COD fee is
                        // added to the service fee, for both the customer and partner columns.
                        this.tinh_cuoc_cod(i_cod);
                        this.cuoc_bs_temp();

                        double cuoc_cod = 0; double cuoc_cod_dtac = 0;
                        cuoc_cod = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        cuoc_cod_dtac = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;

                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_cod;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cuoc_cod_dtac;
                    }
                    // Clears the COD number, invoice fields and COD fees, so a row with no COD
                    // keeps no earlier amounts.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = "0";
                    gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = "0";

                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    next_cell(gr_lke, this.b_so_cot);
                }
                else
                {
                    // Thousands separators are stripped, so "1,500,000" parses as 1500000.
                    int i_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    this.tinh_cuoc_cod(i_cod);
                    next_cell(gr_lke, this.b_so_cot);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: COD " + ex.Message);
            }
        }
        /// <summary>
        /// Builds or reuses the service hint and the ",code," list b_ma_dv that ktra_dv checks
        /// against. It does not advance the cursor.
        /// </summary>
        void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                this.ten_huyen.Text = "";
                if (b_dv == "")
                {
                    DataTable dt_dv = se.b_dt_dv.Copy();
                    this.ten_huyen.Text = "";
                    for (int i = 0; i < dt_dv.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt_dv.Rows[i]["ma"].ToString() + "-" + dt_dv.Rows[i]["ten"].ToString() + "; ";
                        b_ma_dv += "," + dt_dv.Rows[i]["ma"].ToString();
                    }
                    this.b_dv = this.ten_huyen.Text;
                    this.b_ma_dv += ",";
                }
                else
                {
                    this.ten_huyen.Text = this.b_dv;
                }
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }


        /// <summary>
        /// Splits the entered revenue dthu into vat, tong_cuoc, cuoc_chinh and p_phi. The split is
        /// redone only when dthu differs from the current tong_cuoc plus vat; otherwise the stored
        /// values stay. dthu_qd is written on every call.
        /// </summary>
        void ktra_dthu(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            double cuoc_chinh = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double cuoc_tam = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double p_phi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double p_fee = 0;
            double tong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string loai_hd = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double ma_dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double dthu = 0;
            try
            {

                // An exact double comparison, so a total equal to the stored split skips the
                // recalculation.
                if (ma_dthu != tong_cuoc + vat)
                {
                    // With b_vat positive and chk_vat ticked, the revenue is treated as
                    // VAT-inclusive, with VAT at one eleventh. For example, 110000 VND gives vat
                    // 10000 and tong_cuoc 100000. VND rounds to whole units and other currencies
                    // to 4 decimals.
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                vat = System.Math.Round(ma_dthu / 11, 0, MidpointRounding.AwayFromZero);
                                tong_cuoc = System.Math.Round(ma_dthu / 11 * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                vat = System.Math.Round(ma_dthu / 11, 4, MidpointRounding.AwayFromZero);
                                tong_cuoc = System.Math.Round(ma_dthu / 11 * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // When unticked, there is no VAT and the whole revenue is the fee.
                            vat = 0;
                            tong_cuoc = ma_dthu - vat;

                        }
                    }
                    else
                    {
                        // With b_vat not positive, tong_cuoc keeps the full revenue while vat is
                        // still computed as one eleventh of it.
                        tong_cuoc = ma_dthu;
                        if (ma_nt.Text == "VND")
                            vat = System.Math.Round(ma_dthu / 11, 0, MidpointRounding.AwayFromZero);
                        else
                            vat = System.Math.Round(ma_dthu / 11, 4, MidpointRounding.AwayFromZero);
                    }

                    // Removes the surcharge. p_fee is b_phu_phi percent of cuoc_bs only when both
                    // ppnl_dv and ppnl_cod are C; for example, cuoc_bs 10000 at 15 gives p_fee
                    // 1500.
                    dthu = tong_cuoc - cuoc_tam;
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            p_fee = System.Math.Round(cuoc_tam * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        p_fee = 0;
                    }

                    dthu = dthu - p_fee;
                    // The main fee for non-VND currencies rounds to 4 decimals, or to 2 for unit
                    // 231.
                    int b_so_le = 4;
                    se.se_nsd nsd1 = se.Fse_KTRA();
                    if (nsd1.ma_dvi == "231")
                        b_so_le = 2;
                    if (ma_nt.Text == "VND")
                    {
                        // cuoc_chinh is the base that, plus b_phu_phi percent, makes up dthu:
                        // dthu/(1+b_phu_phi/100). When ppnl_hx is not C and huyen is 1, the base
                        // is dthu/(1.2+b_phu_phi/100) multiplied by 1.2 instead.
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            cuoc_chinh = System.Math.Round((dthu / (1 + b_phu_phi / 100)), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (loai_hd == "1")
                            {
                                cuoc_chinh = System.Math.Round((dthu / (1.2 + b_phu_phi / 100)) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                cuoc_chinh = System.Math.Round((dthu / (1 + b_phu_phi / 100)), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                        cuoc_chinh = System.Math.Round((dthu / (1 + b_phu_phi / 100)), b_so_le, MidpointRounding.AwayFromZero);
                    // p_phi takes whatever is left, so cuoc_chinh plus p_phi always equals
                    // tong_cuoc minus cuoc_bs, and any rounding difference ends up in p_phi.
                    p_phi = p_fee + dthu - cuoc_chinh;
                    gr.ActiveRow.Cells["p_phi"].Value = p_phi;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = cuoc_chinh;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = tong_cuoc;
                    gr.ActiveRow.Cells["vat"].Value = vat;
                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = System.Math.Round((ma_dthu * b_tg), 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = ma_dthu;
                    }
                }
                // Runs whether or not the split was redone. USD revenue is multiplied by b_tg and
                // rounded to whole units, so 10 USD at b_tg 23000 gives 230000. Any other currency
                // is copied unchanged.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = System.Math.Round((ma_dthu * b_tg), 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = ma_dthu;
                }

                // Advances only when b_enter is set; any exception above shows a message and
                // leaves the cursor in place.
                if (b_enter)
                    next_cell(gr, this.b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }

    }
}
