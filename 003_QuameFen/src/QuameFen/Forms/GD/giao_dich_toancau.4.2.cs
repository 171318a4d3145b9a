/*
 * Per-cell checks for the shipment entry grid of a transaction form, plus loading the day's
 * document list and starting a new document. Each ktra_ method receives the grid and the column
 * key of the cell just edited. It validates or normalises that cell against lookup tables and, on
 * success, calls next_cell with b_so_cot to move on; on failure it shows a MessageBox and leaves
 * the cursor where it is. The product and service methods build comma-wrapped code lists (b_ma_sp,
 * b_ma_dv) once and cache them in fields, and the later checks read those lists. Charge helpers
 * such as cuoc_chinh1, cuoc_bs1, cuoc_bs_temp and tinh_cuoc_cod exchange results through shared
 * fields and the active row's cells.
 */
using System;
using System.Windows.Forms;
using Cthuvien;
using System.Data;
using System.Drawing.Printing;

using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;
using System.Text.RegularExpressions;

namespace QuameFen.Forms.GD
{
    /// <summary>
    /// Summary description for giao_dich.
    /// </summary>
    public partial class giao_dich_toancau : Cthuvien.fnhap
    {
        #region Code
        #region sukien
        /// <summary>
        /// Validates the weight cell, triggers the main charge calculation, and decides whether the
        /// cursor may advance; when no branch calls next_cell, the cursor stays on the weight cell.
        /// </summary>
        private void ktra_kluong(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            // The session object's ma_dvi (unit code) selects the unit-specific branches below.
            se.se_nsd b_nsd = se.Fse_KTRA();

            // khối lượng quy đổi trống hoặc 0 thì lấy theo khối lượng
            string b_do_dai = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            // Example: kluong "2.5" with kluong_qd "" or "0" copies "2.5" into kluong_qd, so later
            // charge steps always see a converted weight.
            if (b_do_dai == "" || b_do_dai == "0")
                gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();

            // In the "Treo" state the charge and partner checks are skipped entirely and the
            // cursor just moves on.
            if (trang_thai.Text == "Treo") // treo
            {
                next_cell(gr, b_so_cot);
                return;
            }

            // With the partner box ticked, a partner must be chosen before any charge is computed.
            if (chk_dtac.Checked)
            {
                try
                {
                    // If SelectedValue is null, ToString throws and control falls to the catch
                    // below; that path blocks only when the "khai_thac" setting is not "C".
                    if (ma_bcuoc.SelectedValue.ToString() == "")
                    {
                        MessageBox.Show("Lỗi: Chọn đối tác");
                        return;
                    }
                }
                catch
                {
                    // neu tuyen phat chua dang ky
                    if (lenh.FQL_KTRA("khai_thac") != "C")
                    {
                        MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                        return;
                    }
                }
            }

            try
            {
                if (trang_thai.Text == "Treo") // treo
                {
                    next_cell(gr, b_so_cot);
                    return;
                }
                // Units other than this code get a charge calculation here; this unit skips the
                // calculation and just advances.
                if (b_nsd.ma_dvi != "631")
                {
                    // Computes the main charge into the active row; the checks below read its
                    // result from the cuoc_chinh cell.
                    cuoc_chinh1(); // tinh cuoc
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    // For this unit the customer code is first mapped through P_HOI_MA_kh before
                    // it is compared with the customer list below.
                    if (b_nsd.ma_dvi == "190") b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    // Lo hang
                    if (b_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                        next_cell(gr, b_so_cot);
                    else if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "540" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "631")
                        next_cell(gr, b_so_cot);
                    else if (Cthuvien.chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                        next_cell(gr, b_so_cot);

                }
                else
                    next_cell(gr, b_so_cot);

            }
            catch (Exception e)
            {
                // Any exception from the charge step is reported with its message, and the cursor
                // stays put.
                MessageBox.Show("lỗi: khối lượng " + e.Message);
            }
        }
        /// <summary>
        /// Routes the destination check to the domestic (TN) or international (QT) handler.
        /// </summary>
        private void ktra_tinh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            // An empty currency defaults to VND, so the currency test below always has a value to
            // compare.
            if (ma_nt.Text == "") ma_nt.Text = "VND";
            se.se_nsd b_nsd = se.Fse_KTRA();
            // chọn được TN và QT khi ô tn_qt hiển thị, ngược lại theo loại tiền
            if (tn_qt.Visible)
                if (tn_qt.Text == "TN")
                    P_KTRA_TN(gr, b_cot);
                else
                    P_KTRA_QT(gr, b_cot);
            else
            {
                // When the TN/QT selector is hidden, the currency decides: VND means domestic,
                // anything else international.
                if (ma_nt.Text == "VND")
                    P_KTRA_TN(gr, b_cot);
                else
                    P_KTRA_QT(gr, b_cot);
            }
        }
        /// <summary>
        /// Domestic destination check: looks up the typed code, in upper case, in the ma_tinh
        /// column of the province table.
        /// </summary>
        private void P_KTRA_TN(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int r = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", b_ma.ToUpper());

            // Fi_TIM_ROW returns a row index, with a negative value meaning not found.
            if (r >= 0)
            {
                b_ma = se.b_dt_tinh.Rows[r]["ma"].ToString();
                // Replaces the typed code with the table's ma value, so the cell holds the
                // canonical code rather than the lookup key.
                gr.ActiveRow.Cells["ma_tinh"].Value = b_ma;
                ten_huyen.Text = se.b_dt_tinh.Rows[r]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                // Advances only when b_enter is set; otherwise the name is shown but focus stays.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                // On an unknown province, focus moves to the tinh cell of gr_lke, whichever grid
                // was passed in.
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }
        /// <summary>
        /// International destination check: the country code is matched against the ma column of
        /// the dr_tinh dropdown rows.
        /// </summary>
        private void P_KTRA_QT(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            int t = 0;
            string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            
            // lay ma nuoc theo dong chon trong danh muc
            try
            {
                // A selected dropdown row overrides the typed text; when nothing is selected the
                // exception is swallowed and the typed code is used.
                b_ma = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch { }
            // Linear scan of the rows; the first exact, case-sensitive match wins, and t records
            // that a match was found.
            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == b_ma)
                {
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + " " + " ";
                    t = 1;
                    break;
                }
            }
            if (t == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
                return;
            }
            else
            gr.ActiveRow.Cells[b_cot].Value = b_ma;

        }

        /// <summary>
        /// Shows the product list as a hint and, for four unit codes, puts the row's customer name
        /// in front of it; this check never moves the cursor.
        /// </summary>
        private void ktra_lbp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // The hint text and code list are built only on the first call and cached in b_sp
                // and b_ma_sp; later calls reuse b_sp.
                if (b_sp == "")
                {
                    DataTable b_dt = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < b_dt.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + b_dt.Rows[i]["ma"].ToString() + "-" + b_dt.Rows[i]["ten"].ToString() + "; ";
                        // Each code is preceded by a comma and a closing comma is added after the
                        // loop, so a list that started empty reads ",A,B," and ktra_loai_bp can
                        // test ",code," without partial matches.
                        b_ma_sp = b_ma_sp + "," + b_dt.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else ten_huyen.Text = b_sp;

                se.se_nsd b_nsd = se.Fse_KTRA();
                if (b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591")
                {
                    // Value.ToString throws on a null customer cell, which lands in the catch and
                    // its product-code message.
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int r = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
                    if (r >= 0) ten_huyen.Text = se.b_dt_ma_kh.Rows[r]["ten"].ToString() + " : " + ten_huyen.Text;
                }
            }
            catch { MessageBox.Show("Lỗi:Sai mã bưu phẩm"); }
        }
        /// <summary>
        /// Same cached product-list hint as ktra_lbp, without the customer prefix, and then it
        /// advances the cursor.
        /// </summary>
        private void ktra_bill_dtac(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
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
                        ten_huyen.Text = ten_huyen.Text + b_dt.Rows[i]["ma"].ToString() + "-" + b_dt.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + b_dt.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else ten_huyen.Text = b_sp;

                next_cell(gr, b_so_cot);
            }
            catch { MessageBox.Show("Lỗi:Sai mã bưu phẩm"); }
        }
        /// <summary>
        /// Checks the product type against the cached code list; it relies on ktra_lbp or
        /// ktra_bill_dtac having filled b_ma_sp first.
        /// </summary>
        private void ktra_loai_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {

            try
            {
                string b_thongtin = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                // An empty entry returns silently without a message and without advancing.
                if (b_thongtin == "") return;
                // Example: with b_ma_sp ",A,B," entry "B" passes but "AB" fails, because ",AB," is
                // not in the string.
                if (!b_ma_sp.Contains("," + b_thongtin + ","))
                    MessageBox.Show("lỗi: loại bưu phẩm");
                else
                    next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Loại bưu phẩm");
            }
        }
        /// <summary>
        /// Normalises and validates the comma-separated list of extra services, then recalculates
        /// the extra charge.
        /// </summary>
        private void ktra_dv(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                string b_dv = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                // Spaces are removed so that "a, b" becomes "A,B" before it is split.
                b_dv = b_dv.Replace(" ", "").Replace(" ", "");                 
                // The normalised text is written back, so the user sees the cleaned list.
                gr.ActiveRow.Cells[b_cot].Value = b_dv;

                string b_so_hieu_vd_check = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                
                String[] arr = System.Text.RegularExpressions.Regex.Split(b_dv, ",");
               
                DataTable dt_vd = new DataTable();
                DataTable dt_cod_vd = new DataTable();
                
                // An empty list skips validation and charge recalculation but still reaches the
                // advance check.
                if (b_dv.Trim() != "")
                {
                    try
                    {
                        // Filtering failures are ignored, which leaves an empty table, so only the
                        // global code list and the COD exception can accept a code.
                        dt_vd = bang.Fdt_LOC(se.dv_gt, "so_hieu", b_so_hieu_vd_check);
                    }
                    catch
                    {
                    }
                    try
                    {
                        dt_cod_vd = bang.Fdt_LOC(se.cod, "so_hieu", b_so_hieu_vd_check);
                    }
                    catch
                    {
                    }
                    // A code is accepted if it is in the cached b_ma_dv list, or in the rows for
                    // this so_hieu, or is "COD"; the first unknown code aborts with its name.
                    for (int i = 0; i < arr.Length; i++)
                    {
                        if (arr[i].Trim() != "")
                        {
                            if (!b_ma_dv.Contains(string.Format(",{0},", arr[i])))
                            {
                                if (bang.Fi_TIM_ROW(dt_vd, "ma", arr[i]) < 0)
                                {
                                    if (arr[i] != "COD")
                                    {
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", arr[i]));
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // Recomputes the extra charge only after every code has passed.
                    cuoc_bs1();
                    
                }
                se.se_nsd b_nsd = se.Fse_KTRA();

                // Advancing depends on the b_loi_dv field being empty.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
            }
            catch (Exception e)
            {
                MessageBox.Show("Lỗi: dịch vụ " + e.Message);
            }
        }
        /// <summary>
        /// Handles the COD amount cell: a blank or zero amount clears the COD fields, while a
        /// non-zero amount recomputes the COD charge.
        /// </summary>
        private void ktra_cod(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    // Blank is normalised to "0", so the int.Parse in the else branch below reads
                    // 0.
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        // With vung_sau present the COD charges are forced to zero and the extra
                        // charge becomes the service part alone.
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double b = 0;
                        b += b_tem_cuoc_dv;
                        double b_dtac = 0;
                        b_dtac += b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_dtac;
                    }
                    else
                    {
                        // Without vung_sau, the COD charge for amount 0 is still computed and
                        // added to the service charge.
                        int b_chia = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(b_chia);
                        cuoc_bs_temp();
                        double b = 0;
                        double b_dtac = 0;
                        // Example: service charge 5000 and COD charge 2000 give cuoc_bs 7000; the
                        // partner column gets the matching _dtac sum.
                        b = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        b_dtac = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_dtac;
                    }
                    // Clears every COD-related cell so no stale invoice or COD charge survives
                    // when COD is removed.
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
                    // Thousand separators are stripped first, so "1,500,000" parses as 1500000;
                    // text that is not a number, or is past the int range, throws into the catch.
                    int b_chia = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(b_chia);
                }
                next_cell(gr_lke, b_so_cot);
            }
            catch (Exception e)
            {
                MessageBox.Show("Lỗi: COD " + e.Message);
            }
        }
        /// <summary>
        /// Shows the service-code hint and builds the cached b_ma_dv list that ktra_dv checks
        /// against; it does not advance.
        /// </summary>
        private void ktra_bs(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // Built only once while b_dv is empty; the list takes the same comma-wrapped form
                // as b_ma_sp.
                if (b_dv == "")
                {
                    DataTable dt_ten_dv = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt_ten_dv.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + dt_ten_dv.Rows[i]["ma"].ToString() + "-" + dt_ten_dv.Rows[i]["ten"].ToString() + "; ";
                        b_ma_dv = b_ma_dv + "," + dt_ten_dv.Rows[i]["ma"].ToString();
                    }
                    b_dv = ten_huyen.Text;
                    b_ma_dv = b_ma_dv + ",";
                }
                else ten_huyen.Text = b_dv;
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }
        /// <summary>
        /// Works backwards from the total revenue (dthu) and splits it into pre-tax amount, VAT,
        /// main charge and surcharge, then sets the converted revenue.
        /// </summary>
        private void ktra_dthu(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            double b_tien_chinh = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double b_tien_bs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double b_tien_pphi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            // Holds the energy surcharge portion; it stays 0 unless both configuration flags below
            // are "C".
            double b_ppnl_tam = 0;

            double b_tien_hdon = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double b_tien_thue = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string b_ma_tinh = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double b_tien_dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double b_phu_phi_td = 0, b_thue_suat = 0;
            //VAT
            if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
            {
                b_vat = 10;  // truoc thang 07/2023 VAT 10
                b_vat_dv = 10;

            }
            else
            {
                b_vat = 8;  // tu thang 07/2023 VAT 8
                b_vat_dv = 8;

            }
            // The percentage becomes a fraction, so 8 gives 0.08.
            b_thue_suat = b_vat / 100;
            try
            {
                // The split is redone only when revenue differs from invoice plus tax by more than
                // 1, so rounding differences of up to 1 leave the row untouched.
                if (Math.Abs(b_tien_dthu - (b_tien_hdon + b_tien_thue)) > 1)
                {
                    #region tinh vat
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // Example: dthu 10800 at 0.08 gives divisor 10.8, tax
                                // 10800/10.8*0.8 = 800 and pre-tax 10000; VND rounds to whole
                                // units, other currencies to 4 decimals.
                                b_tien_thue = Math.Round(b_tien_dthu / (10 + b_thue_suat * 10) * (b_thue_suat * 10), 0, MidpointRounding.AwayFromZero);
                                b_tien_hdon = Math.Round(b_tien_dthu / (10 + b_thue_suat * 10) * (10), 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                b_tien_thue = Math.Round(b_tien_dthu / (10 + b_thue_suat * 10) * (b_thue_suat * 10), 4, MidpointRounding.AwayFromZero);
                                b_tien_hdon = Math.Round(b_tien_dthu / (10 + b_thue_suat * 10) * (10), 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // With the VAT box unticked, no tax is split out and the whole revenue
                            // becomes the invoice amount.
                            b_tien_thue = 0;
                            b_tien_hdon = b_tien_dthu - b_tien_thue;
                        }

                    }
                    else
                    {
                        b_tien_hdon = b_tien_dthu;
                        if (ma_nt.Text == "VND")
                        {
                            b_tien_thue = Math.Round(b_tien_dthu / (10 + b_thue_suat * 10) * (b_thue_suat * 10), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            b_tien_thue = Math.Round(b_tien_dthu / (10 + b_thue_suat * 10) * (b_thue_suat * 10), 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    #endregion
                    // What remains after the extra charges is the base to split into main charge
                    // and surcharge.
                    b_phu_phi_td = b_tien_hdon - b_tien_bs;
                    // For this unit on international items, P_HOI_PPNL runs first; the surcharge
                    // rate b_phu_phi is then read below.
                    if (b_nsd.ma_dvi == "710" & tn_qt.Text == "QT") P_HOI_PPNL();
                    // Xu ly Phu Phi  Nang Luong
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            // Example: extra charges 5000 at b_phu_phi 20 give a surcharge part of
                            // 1000, which is taken out of the base on the next step.
                            b_ppnl_tam = Math.Round((b_tien_bs) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }


                    }
                    else
                    {
                        b_ppnl_tam = 0;
                    }
                    b_phu_phi_td = b_phu_phi_td - b_ppnl_tam;
                    // Decimal places for non-VND main charges: 4 by default, 2 for this unit.
                    int b_dem = 4;
                    if (b_nsd.ma_dvi == "231") b_dem = 2;
                    if (ma_nt.Text == "VND")
                    {
                        if (Cthuvien.lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            // Example: base 12000 at b_phu_phi 20 gives main charge 12000/1.2 =
                            // 10000.
                            b_tien_chinh = Math.Round(b_phu_phi_td / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            // When huyen is "1", the base is treated as main charge times 1.2 plus
                            // the surcharge; 12000/(1.2+0.2)*1.2 ≈ 10285.71, rounded to 10286.
                            if (b_ma_tinh == "1")
                                b_tien_chinh = Math.Round(b_phu_phi_td / (1.2 + b_phu_phi / 100) * 1.2, 0, MidpointRounding.AwayFromZero);
                            else
                                b_tien_chinh = Math.Round(b_phu_phi_td / (1 + b_phu_phi / 100) * 1, 0, MidpointRounding.AwayFromZero);
                        }

                    }
                    else
                        b_tien_chinh = Math.Round(b_phu_phi_td / (1 + b_phu_phi / 100), b_dem, MidpointRounding.AwayFromZero);
                    // The surcharge takes whatever the main charge did not, plus the extra-charge
                    // surcharge, so main charge plus surcharge plus extra charges equals the
                    // invoice amount.
                    b_tien_pphi = (b_ppnl_tam) + (b_phu_phi_td) - (b_tien_chinh);
                    gr.ActiveRow.Cells["p_phi"].Value = b_tien_pphi;

                    gr.ActiveRow.Cells["cuoc_chinh"].Value = b_tien_chinh;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = b_tien_hdon;
                    gr.ActiveRow.Cells["vat"].Value = b_tien_thue;
                    if (ma_nt.Text == "USD")
                    {
                        // USD revenue is converted with the b_tg rate and rounded to whole units;
                        // other currencies are copied as they are.
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_tien_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_tien_dthu;
                    }
                }
                // The converted revenue is set again here, so it is refreshed even when the split
                // above was skipped.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_tien_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_tien_dthu;
                }
                if (b_enter == true) next_cell(gr, b_so_cot);

            }
            catch
            {
                // Any failure in the split, including missing cells, shows this message and does
                // not advance.
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }
        /// <summary>
        /// Validates the payer or receiver cell according to the payment method in pt_tt.
        /// </summary>
        private void ktra_nv_gn(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_nv_check = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
            // For this unit any non-empty, non-"0" code must exist in the staff table, whatever
            // the payment method.
            if (b_nv_check != "" & b_nv_check != "0" & b_nsd.ma_dvi == "640")
            {
                int r_check = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_nv_check);
                if (r_check < 0)
                {
                    MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                    return;
                }
            }
            try
            {
                ten_huyen.Text = "";
                // "T" (cash) requires a known staff code and shows the staff name before
                // advancing.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")//Neu = T thi bang tien mat
                {
                    //Kiem tra nhan vien nhan
                    string b_nv_gn = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                    if (b_nv_gn == "") { MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận"); return; }
                    if (b_nv_gn != "")
                    {
                        int r = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_nv_gn);
                        if (r >= 0)
                        {
                            ten_huyen.Text = se.b_dt_cbo.Rows[r]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }
                        else MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                    }
                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")//Neu = P thi tinh vao no phai thu
                {
                    // For these company types, or when the ng_phat column is hidden, the "P" check
                    // is skipped and the cursor simply advances.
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
                    //Gan ma doi tac thanh toan
                    string b_nv_gn = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                    if (b_nv_gn == "") { MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; "); return; }

                    // The first character picks the table and the rest is the code; for example
                    // "KABC" looks up customer "ABC".
                    string b_ma_pt = b_nv_gn.Substring(0, 1);
                    string b_ma_hs = b_nv_gn.Substring(1);
                    //la khach hang
                    if (b_ma_pt == "K")
                    {
                        int r = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_hs);
                        if (r < 0) { MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo"); return; }
                        next_cell(gr_lke, b_so_cot);
                    }
                    //la don vi
                    else if (b_ma_pt == "D")
                    {
                        // "D" is looked up in the unit table first and, if not found there, in the
                        // customer table.
                        int r = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", b_ma_hs);
                        if (r < 0)
                        {
                            r = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_hs);
                            if (r < 0) { MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ"); return; }
                            else next_cell(gr_lke, b_so_cot);
                        }
                        else next_cell(gr_lke, b_so_cot);
                    }
                    else { MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng"); return; }
                }
                else next_cell(gr_lke, b_so_cot);
            }
            catch { MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo"); }
        }
        /// <summary>
        /// Accepts only the delivery route codes "LP" or "EMS", compared exactly and
        /// case-sensitively.
        /// </summary>
        private void ktra_nv_phat(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                string b_ma_tuyen_chinh = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (b_ma_tuyen_chinh != "LP" & b_ma_tuyen_chinh != "EMS") { MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP"); return; }

                next_cell(gr_lke, b_so_cot);

            }
            catch { MessageBox.Show("Lỗi:Tuyến phát"); }
        }
        //LKE
        private void P_LKE()
        {
            // Loads the document list for the entry date into gr_ctu and highlights the rows whose
            // ma_tke is not "0".
            b_chuyen_hang = "0";
            int b_ngay_nh = 0;
            // A date with slashes is converted from its first 10 characters; a plain digit string
            // in day-month-year order is rearranged to year-month-day digits.
            if (ngay_nh.Text.Contains("/"))
            {
                b_ngay_nh = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                b_ngay_nh = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            object[] p = new object[] { b_ngay_nh.ToString() };
            // The date, as a number string, is the single parameter of the CPN_CTU_LKE procedure,
            // and its first result table is bound to the grid.
            DataSet ds = dbsql.Fds_LKE(p, "CPN_CTU_LKE");
            DataTable dt = ds.Tables[0];
            gr_ctu.DataSource = dt;
            for (int i = 0; i < gr_ctu.Rows.Count; i++)
            {
                // DisplayLayout.Rows uses the same index as Rows, so the row checked is the row
                // coloured.
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan;
                }
            }
        }
        #endregion
        #region dulieu
        #endregion
        #region ketnoi
        /// <summary>
        /// Starts a new document, clears and unlocks its name for typing, selects the first partner
        /// entry, and reloads the service table used by ktra_bs.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ctu_moi(); ten_ctu.ReadOnly = false; ten_ctu.Text = ""; ten_ctu.Focus(); ma_bcuoc.SelectedIndex = 0;
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
        }
        #endregion
        #endregion
    }
}
