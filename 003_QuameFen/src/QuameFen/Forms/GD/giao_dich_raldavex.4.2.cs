/*
 * Validates the cells of the transaction entry grid one column at a time and recalculates the
 * derived charges for the active row. Each ktra_ handler reads the active row, checks the value
 * against lookup tables held on se, fills derived cells or the ten_huyen hint label, and calls
 * next_cell to move on only when the value passes. Failures show a MessageBox and leave focus
 * where it is. The product and service hint lists are built once into b_sp/b_ma_sp and
 * b_dv/b_ma_dv and reused later by ktra_loai_bp and ktra_dv, which check codes against them. P_LKE
 * lists the vouchers for the date in ngay_nh, and button5_Click starts a new voucher.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : Cthuvien.fnhap
    {
        /// <summary>
        /// Validates the quantity column. It only moves on when no early return or exception stops
        /// it and one of the pass conditions below holds. Like the other handlers here, it advances
        /// with the field b_so_cot, not with the b_cot argument.
        /// </summary>
        private void ktra_kluong(UltraGrid gr, string b_cot)
        {
            se.se_nsd ar = se.Fse_KTRA();
            string ck = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            // A blank or "0" kluong_qd is given the kluong text, so "1500" with an empty kluong_qd
            // makes kluong_qd "1500".
            if (ck == "" || ck == "0") gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
            }
            else
            {
                if (chk_dtac.Checked)
                {
                    try
                    {//mã BC
                        // If SelectedValue is null, ToString throws and control goes to the catch
                        // branch below instead of showing this message.
                        if (ma_bcuoc.SelectedValue.ToString() == "")
                        {
                            MessageBox.Show("Lỗi: Chọn đối tác");
                            return;
                        }
                    }
                    catch
                    {
                        // Here the missing selection is only accepted when the khai_thac setting
                        // is "C". Otherwise the handler returns before any pricing.
                        if (lenh.FQL_KTRA("khai_thac") != "C")
                        { MessageBox.Show("Lỗi: chưa chọn tuyến phát"); return; }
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
                        if (ar.ma_dvi != "631")
                        {
                            // cuoc_chinh1 runs before the cuoc_chinh test further down, so that
                            // test reads the cell as it is after this call.
                            cuoc_chinh1();
                            string b0 = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                            if (ar.ma_dvi == "190")
                            {
                                // For unit 190 the customer code goes through P_HOI_MA_kh before
                                // it is compared with the listed codes.
                                b0 = P_HOI_MA_kh(b0);
                            }
                            // Unit 250 with one of these customer codes skips the charge test and
                            // always advances.
                            if (ar.ma_dvi == "250" && (b0 == "TTHY" || b0 == "TTCM" || b0 == "TTHCM" || b0 == "TTBG" || b0 == "TTBN"))
                            { next_cell(gr, b_so_cot); }
                            else
                                if (ar.ma_dvi == "740" || ar.ma_dvi == "741" || ar.ma_dvi == "743" || ar.ma_dvi == "150" || ar.ma_dvi == "540"
                                || ar.ma_dvi == "330" || ar.ma_dvi == "310" || ar.ma_dvi == "631")
                            {
                                next_cell(gr, b_so_cot);
                            }
                            else
                                if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                            {
                                next_cell(gr, b_so_cot);
                            }

                        }
                        else
                        {
                            next_cell(gr, b_so_cot);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception raised by the pricing calls or the grid access ends up here,
                    // and focus does not move.
                    MessageBox.Show("lỗi: khối lượng " + ex.Message);

                }
            }
        }
        /// <summary>
        /// Sends the province/country column to domestic or international lookup. A visible tn_qt
        /// decides by its text ("TN" means domestic). Otherwise the currency decides, so a hidden
        /// tn_qt with ma_nt "USD" goes to P_KTRA_QT.
        /// </summary>
        private void ktra_tinh(UltraGrid gr, string b_cot)
        {
            // A blank currency is set to VND first, so an empty ma_nt is treated as domestic when
            // tn_qt is hidden.
            if (ma_nt.Text == "") { ma_nt.Text = "VND"; }
            se.se_nsd ar = se.Fse_KTRA();
            if (tn_qt.Visible)
            {
                if (tn_qt.Text == "TN")
                { P_KTRA_TN(gr, b_cot); }
                else { P_KTRA_QT(gr, b_cot); }
            }
            else
            {
                if (ma_nt.Text == "VND")
                { P_KTRA_TN(gr, b_cot); }
                else { P_KTRA_QT(gr, b_cot); }
            }
        }
        /// <summary>
        /// Looks up the typed code, upper-cased, in se.b_dt_tinh. It writes that row's ma into
        /// ma_tinh and shows the row's name in ten_huyen. It advances only when b_enter is set.
        /// </summary>
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            se.se_nsd ar = se.Fse_KTRA();
            string ck = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int b0 = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", ck.ToUpper());
            if (ar.ma_dvi == "190")
            {
                // For unit 190 the typed text is matched against the ten column instead of
                // ma_tinh, and this result replaces the first search.
                b0 = bang.Fi_TIM_ROW(se.b_dt_tinh, "ten", ck.ToUpper());
            }
            if (b0 >= 0)
            {
                ck = se.b_dt_tinh.Rows[b0]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = ck;
                ten_huyen.Text = se.b_dt_tinh.Rows[b0]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                if (b_enter)
                {
                    next_cell(gr, b_so_cot);
                }
            }
            else { MessageBox.Show("Tỉnh chưa khai báo"); gr_lke.ActiveRow.Cells["tinh"].Activate(); }
        }
        /// <summary>
        /// Validates a country code by scanning every row of dr_tinh for an exact, case-sensitive
        /// match on ma. A match writes the code back into the cell and shows the country name in
        /// ten_huyen.
        /// </summary>
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int c = 0;
            string ck = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                // A selected row in dr_den overrides the typed text. With no selection the access
                // throws, the empty catch swallows it, and the typed value is kept.
                ck = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch { };

            for (int b0 = 0; b0 < dr_tinh.Rows.Count; b0++)
            {
                if (dr_tinh.Rows[b0].Cells["ma"].Value.ToString() == ck)
                {
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[b0].Cells["ten"].Value.ToString() + "  ";
                    c = 1;
                    break;
                }
            }
            // c stays 0 when no row matched, and then the cell is left as typed.
            if (c == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else { gr.ActiveRow.Cells[b_cot].Value = ck; }
        }
        /// <summary>
        /// Fills ten_huyen with the product list as a typing hint and never advances focus. The
        /// list is built once from se.b_dt_sp and then reused from b_sp.
        /// </summary>
        private void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";

                se.se_nsd ar;
                if (b_sp == "")
                {
                    // The loop runs over a copy of se.b_dt_sp, not over the shared table itself.
                    DataTable db = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < db.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + db.Rows[i]["ma"].ToString() + "-" + db.Rows[i]["ten"].ToString() + "; ";
                        // b_ma_sp is built with commas on both sides. Rows A and B give ",A,B,"
                        // (starting from empty), so ktra_loai_bp can test ",A," without matching
                        // inside a longer code such as "AB".
                        b_ma_sp = b_ma_sp + "," + db.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                ar = se.Fse_KTRA();
                // For these four unit codes the name of the active row's customer is put in front
                // of the product hint.
                if (ar.ma_dvi == "610" || ar.ma_dvi == "611" || ar.ma_dvi == "590" || ar.ma_dvi == "591")
                {
                    string cau = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int chuoi = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", cau);
                    if (chuoi >= 0)
                    {
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[chuoi]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        /// <summary>
        /// Builds the same cached product hint as ktra_lbp, but always advances afterwards without
        /// checking anything.
        /// </summary>
        private void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    DataTable db = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < db.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + db.Rows[i]["ma"].ToString() + "-" + db.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + db.Rows[i]["ma"].ToString();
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
            catch { MessageBox.Show("Lỗi:Sai mã bưu phẩm"); }
        }
        /// <summary>
        /// Checks the product type against the comma-wrapped list in b_ma_sp. A blank cell returns
        /// quietly and does not advance.
        /// </summary>
        private void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string cau = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                if (cau == "") return;
                // In this code b_ma_sp is filled by ktra_lbp or ktra_bill_dtac. Until one of them
                // runs, the list is empty and every non-blank code is rejected here.
                if (b_ma_sp.Contains("," + cau + ",") == false)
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
        /// Validates a comma-separated list of service codes. Each code must be in b_ma_dv or,
        /// failing that, have a row in se.dv_gt for this so_hieu; "COD" is always allowed. It then
        /// recomputes the extra charges with cuoc_bs1.
        /// </summary>
        private void ktra_dv(UltraGrid gr, string b_cot)
        {
            {
                try
                {
                    string d_gia = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                    string so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                    // The text is trimmed and upper-cased before splitting, so "cod,a" becomes the
                    // items "COD" and "A".
                    string[] mang = System.Text.RegularExpressions.Regex.Split(d_gia, ",");
                    DataTable db_dv_tien = new DataTable();
                    DataTable db_cod = new DataTable();
                    se.se_nsd ar;
                    if (d_gia.Trim() != "")
                    {
                        try
                        {
                            // If filtering fails, the exception is swallowed and an empty table is
                            // kept, so codes outside b_ma_dv find no row here.
                            db_dv_tien = bang.Fdt_LOC(se.dv_gt, "so_hieu", so_hieu);
                        }
                        catch { }
                        try
                        {
                            db_cod = bang.Fdt_LOC(se.cod, "so_hieu", so_hieu);
                        }
                        catch { }
                        for (int i = 0; i < mang.Length; i++)
                        {
                            if (mang[i].Trim() != "")
                            {
                                if (b_ma_dv.Contains(String.Format(",{0},", mang[i])) == false)
                                {
                                    if (bang.Fi_TIM_ROW(db_dv_tien, "ma", mang[i]) < 0)//số tiền
                                    {
                                        if (mang[i] == "COD") { }
                                        else
                                        {
                                            // The first unknown code stops the method, so cuoc_bs1
                                            // is not called and focus does not move.
                                            MessageBox.Show(String.Format("Lỗi: dịch vụ {0} chưa khai báo", mang[i]));
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        cuoc_bs1();
                    }
                    else
                    {

                    }
                    ar = se.Fse_KTRA();
                    // For unit 520 the name of each code found in se.b_dt_dv is appended to
                    // ghi_chu. Notes "x" with codes named P and Q become "x,P,Q". This runs on
                    // every call, even when the service cell is blank.
                    if (ar.ma_dvi == "520")
                    {
                        string ghi_chu520 = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();
                        DataTable db520 = se.b_dt_dv.Copy();
                        for (int i = 0; i < mang.Length; i++)
                        {
                            int chuoi = bang.Fi_TIM_ROW(db520, "ma", mang[i].ToString());
                            if (chuoi >= 0)
                            { ghi_chu520 = ghi_chu520 + "," + db520.Rows[chuoi]["ten"].ToString(); }
                        }
                        gr.ActiveRow.Cells["ghi_chu"].Value = ghi_chu520;
                    }
                    // Advancing also depends on b_loi_dv being empty, a field this method reads
                    // but never sets.
                    if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
                }
            }
        }
        /// <summary>
        /// Handles the COD amount cell. A blank or zero value clears every COD-related cell and
        /// rebuilds the extra charges without COD. Any other value is priced through tinh_cuoc_cod
        /// and then cuoc_chinh1.
        /// </summary>
        private void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {

                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    // The zero is written back first, so the parse in the else branch below always
                    // reads "0".
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        // With vung_sau filled, the COD temporaries are zeroed directly and not
                        // computed, so cuoc_bs gets only the service part b_tem_cuoc_dv.
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double b_dthu = 0;
                        b_dthu += b_tem_cuoc_dv;
                        double b_dthu_dv_dtac = 0;
                        b_dthu_dv_dtac += b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_dthu;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_dthu_dv_dtac;
                    }
                    else
                    {
                        int b_ck = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(b_ck);
                        cuoc_bs_temp();
                        double b_dthu = 0;
                        double b_dthu_dv_dtac = 0;
                        // The service and COD temporaries are added separately for the customer
                        // charge (cuoc_bs) and the partner charge (cuoc_phat_bs).
                        b_dthu = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        b_dthu_dv_dtac = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_dthu;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_dthu_dv_dtac;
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
                    // Thousands separators are removed before parsing, so "1,500,000" becomes
                    // 1500000. Decimals or values beyond int range throw and are reported by the
                    // catch below.
                    int b_ck = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(b_ck);
                    cuoc_chinh1();
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: COD " + ex.Message);
            }
        }
        /// <summary>
        /// Fills ten_huyen with the service list and builds the comma-wrapped code list b_ma_dv
        /// that ktra_dv checks against. Once b_dv is non-empty, later changes to se.b_dt_dv are not
        /// picked up here.
        /// </summary>
        private void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_dv == "")
                {
                    DataTable db = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < db.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + db.Rows[i]["ma"].ToString() + "-" + db.Rows[i]["ten"].ToString() + "; ";
                        b_ma_dv = b_ma_dv + "," + db.Rows[i]["ma"].ToString();
                    }
                    b_dv = ten_huyen.Text;
                    b_ma_dv = b_ma_dv + ",";
                }
                else
                {
                    ten_huyen.Text = b_dv;
                }
            }
            catch { MessageBox.Show("Lỗi: Mã dịch vụ"); }
        }
        /// <summary>
        /// Works backwards from the entered total dthu to vat, tong_cuoc, cuoc_chinh and p_phi.
        /// When dthu already equals tong_cuoc plus vat, only dthu_qd is refreshed.
        /// </summary>
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {
            double b_cuoc_chinh = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double b_cuoc_bs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            // This local b_phu_phi hides the field this.b_phu_phi, which is used below as a
            // percentage rate.
            double b_phu_phi_cu = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double b_phu_phi = 0;
            double b_tong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double b_vat_cu = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string b_huyen = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double bill = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double cuoc_bp = 0;
            try
            {
                if (bill != b_tong_cuoc + b_vat_cu)
                {
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked == true)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // vat is a eleventh of the bill and tong_cuoc ten elevenths, so
                                // they add back to the bill within rounding. A VND bill of 110000
                                // gives vat 10000 and tong_cuoc 100000. Other currencies round to
                                // 4 decimals.
                                b_vat_cu = Math.Round(bill / 11, 0, MidpointRounding.AwayFromZero);
                                b_tong_cuoc = Math.Round((bill / 11) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                b_vat_cu = Math.Round(bill / 11, 4, MidpointRounding.AwayFromZero);
                                b_tong_cuoc = Math.Round((bill / 11) * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            b_vat_cu = 0;
                            b_tong_cuoc = bill - b_vat_cu;
                        }
                    }
                    else
                    {
                        // When b_vat is not positive, tong_cuoc keeps the whole bill while vat is
                        // still set to bill/11.
                        b_tong_cuoc = bill;
                        if (ma_nt.Text == "VND")
                        {
                            b_vat_cu = Math.Round(bill / 11, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            b_vat_cu = Math.Round(bill / 11, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    // cuoc_bp is what is left for the main charge and surcharge once the extra
                    // charges are taken out.
                    cuoc_bp = b_tong_cuoc - b_cuoc_bs;
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            // The surcharge on extra charges is taken only when both ppnl_dv and
                            // ppnl_cod are "C". Extras of 20000 at a rate of 10 give 2000.
                            b_phu_phi = Math.Round(b_cuoc_bs * this.b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        b_phu_phi = 0;
                    }
                    cuoc_bp = cuoc_bp - b_phu_phi;
                    //2014-7-7 hàm lấy số lẻ
                    int so_lan_tra = 4;
                    se.se_nsd dv = se.Fse_KTRA();
                    // so_lan_tra is the number of decimals for non-VND amounts: 4, or 2 for unit
                    // 231.
                    if (dv.ma_dvi == "231") so_lan_tra = 2;
                    if (ma_nt.Text == "VND")
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            // The main charge is taken out of a sum that carries the surcharge
                            // rate. A cuoc_bp of 100000 with a rate of 10 gives round(100000/1.1)
                            // = 90909.
                            b_cuoc_chinh = Math.Round(cuoc_bp / (1 + this.b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (b_huyen == "1")
                            {
                                // Without ppnl_hx and with huyen "1", the divisor also holds 1.2.
                                // A cuoc_bp of 100000 with a rate of 10 gives
                                // round(100000/1.3*1.2) = 92308.
                                b_cuoc_chinh = Math.Round((cuoc_bp / (1.2 + this.b_phu_phi / 100)) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                b_cuoc_chinh = Math.Round(cuoc_bp / (1 + this.b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                        b_cuoc_chinh = Math.Round(cuoc_bp / (1 + this.b_phu_phi / 100), so_lan_tra, MidpointRounding.AwayFromZero);


                    // p_phi takes the remainder, so cuoc_chinh + p_phi + cuoc_bs always equals
                    // tong_cuoc. In the 90909 example p_phi becomes 9091.
                    b_phu_phi = b_phu_phi + cuoc_bp - b_cuoc_chinh;
                    gr.ActiveRow.Cells["p_phi"].Value = b_phu_phi;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = b_cuoc_chinh;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = b_tong_cuoc;
                    gr.ActiveRow.Cells["vat"].Value = b_vat_cu;
                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(bill * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = bill;
                    }
                }
                // This runs whether or not the amounts were recalculated. For USD the total is
                // converted at b_tg and rounded to a whole number, so bill 10 with b_tg 3 gives
                // 30.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(bill * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = bill;
                }
                if (b_enter) next_cell(gr, b_so_cot);
            } 
            catch
            {
                // Any failure in the calculation shows this message and does not advance.
                MessageBox.Show("Lỗi: Mã dịch vụ");
            } 
        }
        /// <summary>
        /// Validates the collecting party according to pt_tt. "T" needs an employee code from
        /// se.b_dt_cbo. "P" needs a prefixed party code unless the company type or the hidden
        /// ng_phat column waives it. Any other pt_tt advances.
        /// </summary>
        private void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            se.se_nsd ar = se.Fse_KTRA();
            try
            {
                ten_huyen.Text = "";
                string ck = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (ck == "")
                    { MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận"); return; }
                    if (ck != "")
                    {
                        int b0 = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", ck);
                        if (b0 < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                        }
                        else
                        {
                            ten_huyen.Text = se.b_dt_cbo.Rows[b0]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    // Company types 740 and 200 skip the party check entirely.
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                        if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        if (ck == "") { MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; "); return; }
                        // The first character picks the table and the rest is the code, so "K123"
                        // looks up customer "123". A lone "K" looks up an empty code.
                        string dong = ck.Substring(0, 1);
                        string ma = ck.Substring(1);
                        if (dong == "K")
                        {
                            int b0 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma);
                            if (b0 < 0)
                            {
                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo"); return;
                            }
                            next_cell(gr_lke, b_so_cot);
                        }
                        else if (dong == "D")
                        {

                            // A D code is looked up among units first and then among customers. It
                            // fails only when neither table has it.
                            int b0 = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", ma);
                            if (b0 < 0)
                            {
                                b0 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma);
                                if (b0 < 0)
                                {
                                    MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ"); return;
                                }
                                next_cell(gr_lke, b_so_cot);
                            }
                            else
                            {
                                next_cell(gr_lke, b_so_cot);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng"); return;
                        }
                    }
                }
                else
                {
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch { MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo"); }
        }
        /// <summary>
        /// Accepts only the exact, case-sensitive route texts "LP" or "EMS" before advancing.
        /// </summary>
        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd ar = se.Fse_KTRA();
            try
            {
                string ck = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (ck != "LP" & ck != "EMS")
                { MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP"); return; }
                next_cell(gr_lke, b_so_cot);
            }
            catch { MessageBox.Show("Lỗi:Tuyến phát"); }

        }

        /// <summary>
        /// Loads the voucher list for the date in ngay_nh into gr_ctu and colours cyan each row
        /// whose ma_tke is not "0". There is no try/catch here, so a bad date text or a failed
        /// query throws to the caller.
        /// </summary>
        private void P_LKE()
        {
            int b_ngay = 0;
            if (ngay_nh.Text.Contains("/"))
            {
                b_ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                // Text without slashes is read as ddMMyyyy and reordered into the integer
                // yyyyMMdd. Text shorter than 8 characters makes Substring throw.
                b_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            object[] pas = { b_ngay.ToString() };
            DataSet ds_new = dbsql.Fds_LKE(pas, "CPN_CTU_LKE");
            DataTable dt = ds_new.Tables[0];
            gr_ctu.DataSource = dt;
            for (int i = 0; i < gr_ctu.Rows.Count; i++)
            {
                // The loop reads the rows of gr_ctu after the new DataSource is bound, so the
                // colours follow the freshly loaded rows.
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                }
            }
        }
        /// <summary>
        /// Starts a new voucher: ctu_moi resets the form, the voucher name box is unlocked, cleared
        /// and focused, and the first ma_bcuoc entry is selected. se.b_dt_dv is then reloaded
        /// through BP_MA_TSC_XEM_CTIET with parameter 1. The b_dv hint cache is not reset, so
        /// ktra_bs keeps showing the list it built before.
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
