/*
 * Validation handlers for the cells of the shipment-entry grid. Each ktra_ method checks or
 * normalises the value in the active row, then fills notes, codes or surcharges on that row. Most
 * of them then call next_cell with the b_so_cot field, and stay on the cell when a check fails.
 * Branches depend on the user's unit code, cm.ma_dvi from se.Fse_KTRA(). Label text is written to
 * ten_huyen as a hint. ktra_lbp or ktra_bill_dtac build the cached product list (b_sp, b_ma_sp),
 * and ktra_bs builds the service list (b_dv, b_ma_dv); ktra_loai_bp and ktra_dv test codes against
 * these lists, so the builders must run first.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Cthuvien;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using DevComponents.DotNetBar;
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{    
    public partial class giao_dich : fnhap
    {
        #region Event handler
        /// <summary>
        /// Handles the payment-method cell. It reads the row through the gr_lke field, not the gr
        /// parameter, and moves on with b_so_cot rather than b_cot.
        /// </summary>
        void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            // pt keeps the value read here. If the cell is reset to "C" just below, the "N" test
            // further down still sees the old value.
            se.se_nsd cm = se.Fse_KTRA(); String pt=gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string b_ma_bc = "";
            try { b_ma_bc = ma_bcuoc.SelectedValue.ToString(); } catch { }
            String b_mau = "0";
            // Only C, T and P are left as typed; any other value, "N" and empty included, is
            // replaced with "C" in the cell.
            if (pt== "C" || pt== "T" || pt == "P") { }
            else { gr_lke.ActiveRow.Cells["pt_tt"].Value = "C"; }
            if (pt == "N")
            {
                // Builds the collection note "Thu <formatted amount>;" from tien_hd. It is used as
                // a marker, to tell whether the note already carries this amount.
                string tam = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1); tam = tam + ";";
                // When the marker is not yet in the note, it is put in front of the existing note
                // text, except for unit 150, which never gets it.
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(tam))
                {
                    if (cm.ma_dvi == "150") { }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = tam + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    string b_ghi = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    b_ghi = b_ghi.Replace(tam, "");
                    // When the marker is already present, the note is replaced in full by a new
                    // marker for tien_hd + cuoc_cod. For example, 100000 and 15000 give the amount
                    // 115000. Any other note text is dropped here; units 150 and 550 keep their
                    // note unchanged.
                    Double tien = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    tam = "Thu " + chuyen.CH_CSO(tien.ToString(), -1); tam = tam + ";";
                    if (cm.ma_dvi == "150" || cm.ma_dvi == "550") { }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = tam;
                }
            }
            next_cell(gr, b_so_cot);
        }
        /// <summary>
        /// Handles the weight cell. It may recompute the main charge, and it moves on only when the
        /// unit's rules allow it.
        /// </summary>
        void ktra_kluong(UltraGrid gr, string b_cot)
        {
            se.se_nsd cm = se.Fse_KTRA(); string b_bill = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            // A billed weight of empty or "0" defaults to the actual weight text, so later charge
            // steps always have a billed weight.
            if (b_bill == "" || b_bill == "0") gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            // Rows with status "Treo" skip every check and charge step below.
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot); return;
            }
            // With the partner option ticked, an empty partner selection stops here with a
            // message. When reading the selection throws, for example when nothing is selected,
            // the method goes on only if lenh.FQL_KTRA("khai_thac") returns "C".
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
                    if (lenh.FQL_KTRA("khai_thac") != "C") { MessageBox.Show("Lỗi: chưa chọn tuyến phát"); return; }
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
                    if (cm.ma_dvi != "631")
                    {                       
                        // Recomputes the main charge before the decision below, which may read the
                        // cuoc_chinh value it leaves on the row.
                        cuoc_chinh1();
                        string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                        if (cm.ma_dvi == "190")
                        {
                            // Unit 190 maps the customer code through P_HOI_MA_kh before it is
                            // compared with the customer list.
                            b_ma_kh= P_HOI_MA_kh(b_ma_kh);
                        }
                        // For unit 250, the listed customer codes move on even when no main charge
                        // has been computed.
                        if (cm.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                        {
                            next_cell(gr, b_so_cot);
                        }
                        else if (cm.ma_dvi == "740" || cm.ma_dvi == "741" || cm.ma_dvi == "743" || cm.ma_dvi == "150" || cm.ma_dvi == "540" || cm.ma_dvi == "330" || cm.ma_dvi == "920" || cm.ma_dvi == "310" || cm.ma_dvi == "631" || cm.ma_dvi == "960" || cm.ma_dvi == "961" || cm.ma_dvi == "962" || cm.ma_dvi == "963" || cm.ma_dvi == "964" || cm.ma_dvi == "700" || cm.ma_dvi == "550" || cm.ma_dvi == "0" || cm.ma_dvi == "720" || cm.ma_dvi == "710" || cm.ma_dvi=="750" || cm.ma_dvi == "751" || cm.ma_dvi == "460" || cm.ma_dvi == "461" || b_kieu_cty == "740")
                        {
                            next_cell(gr, b_so_cot);
                        }
                        else
                        {
                            // All other units stay on the weight cell until cuoc_chinh is
                            // positive. A zero or failed tariff lookup therefore keeps the cursor
                            // here.
                            if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0) next_cell(gr, b_so_cot);
                        }
                    }
                    else
                    {
                        // Unit 631 moves on without calling cuoc_chinh1.
                        next_cell(gr, b_so_cot);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("lỗi: khối lượng " + ex.Message);
            }

        }
        /// <summary>
        /// Handles the destination cell and sends it to the domestic or international check.
        /// </summary>
        void ktra_tinh(UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "")
            {
                // An empty currency defaults to VND, so the fallback test below treats the row as
                // domestic.
                ma_nt.Text = "VND";
            }
            se.se_nsd cm = se.Fse_KTRA();
            // When the tn_qt selector is shown, it decides: "TN" means domestic and anything else
            // means international. Otherwise the currency decides: VND is domestic and any other
            // currency is international.
            if (tn_qt.Visible)
            {
                if (tn_qt.Text == "TN") { P_KTRA_TN(gr, b_cot); }
                else
                { P_KTRA_QT(gr, b_cot); }
            }
            else
            {
                if (ma_nt.Text == "VND") { P_KTRA_TN(gr, b_cot); }
                else
                { P_KTRA_QT(gr, b_cot); }
            }
        }
        /// <summary>
        /// Domestic check: looks up the upper-cased entry in the ma_tinh column of se.b_dt_tinh and
        /// writes that row's ma code back into the ma_tinh cell.
        /// </summary>
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string b = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim(); int i_pos;
            i_pos = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", b.ToUpper());
            if (i_pos >= 0)
            {
                b = se.b_dt_tinh.Rows[i_pos]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = b;
                // Shows the province name with a hint about the 0/1 zone choice that the user
                // enters next.
                ten_huyen.Text = se.b_dt_tinh.Rows[i_pos]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                // The cursor moves on only when b_enter is set, so a lookup that succeeds does not
                // always advance it.
                if (b_enter)
                {
                    next_cell(gr, b_so_cot);
                }
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                // An unknown province puts focus back on the tinh cell of gr_lke for another try.
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }
        /// <summary>
        /// International check: takes the country code from the dr_den dropdown's selected row when
        /// there is one, and otherwise from the typed cell text.
        /// </summary>
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int i_xong = 0; string b = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim(); try { b = dr_den.SelectedRow.Cells["ma"].Text; } catch { }
            // Linear scan of dr_tinh for an exact, case-sensitive match on ma. The first match
            // shows its name and ends the scan.
            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == b)
                {
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    i_xong = 1;
                    break;
                }
            }
            // With no match the message shows and the cell is left unchanged. On a match the
            // resolved code is written to the cell after next_cell has already run.
            if (i_xong == 0) { MessageBox.Show("Lỗi: mã nước không hợp lệ"); return; }
            gr.ActiveRow.Cells[b_cot].Value = b;
        }
        /// <summary>
        /// Shows the product-type hint list. For some units the customer name is put in front of
        /// it. This method does not move the cursor.
        /// </summary>
        private void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";

                // Builds the cache once. b_sp holds the "ma-ten; " hint text, and b_ma_sp holds
                // the codes with commas on both sides, for example ",A,B," for codes A and B. If
                // se.b_dt_sp is empty, b_sp stays "" and the build runs again on the next call.
                if (b_sp == "")
                {
                    DataTable dt = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + dt.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                se.se_nsd cm = se.Fse_KTRA();
               // For units 610, 611, 590 and 591, the customer name from se.b_dt_ma_kh goes in
               // front of the hint when the row's ma_kh is found.
               if (cm.ma_dvi == "610" || cm.ma_dvi == "611" || cm.ma_dvi == "590" || cm.ma_dvi == "591")
                {
                    string b_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString(); int i_pos;
                    i_pos = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_kh);
                    if (i_pos >= 0)
                    {
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[i_pos]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        /// <summary>
        /// Builds or shows the same product-type hint as ktra_lbp, then always moves on with no
        /// other check.
        /// </summary>
        private void ktra_bill_dtac(UltraGrid gr, string b_cot)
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
                        ten_huyen.Text = ten_huyen.Text + dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + dt.Rows[i]["ma"].ToString();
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
        /// Checks the product type against b_ma_sp. That list must already be built by ktra_lbp or
        /// ktra_bill_dtac, or every code fails.
        /// </summary>
        private void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                // An empty entry returns without a message and without moving the cursor.
                if (b_ma == "") return;
                // Wrapping the code in commas matches whole codes only. With ",A,AB,", "A" looks
                // for ",A," and does not match inside "AB".
                if (!(b_ma_sp.Contains("," + b_ma + ",")))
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
        /// Handles the extra-services cell, a comma-separated list of codes. It writes readable
        /// labels into the note for some units, checks each code, and recomputes the extra charges.
        /// </summary>
        private void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                // Upper-cases the entry and strips spaces, then writes the normalised text back so
                // later steps and the saved row see the same codes.
                string b = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                b = b.Replace(" ", "").Replace(" ", "");
                gr.ActiveRow.Cells[b_cot].Value = b;
                string so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string[] arr = Regex.Split(b, ",");
                DataTable dt_dv = new DataTable();
                DataTable dt_cod = new DataTable();
                if (b.Trim() != "")
                {
                    try
                    {
                        // Service and COD rows filtered to this tracking number. A failed filter
                        // is swallowed and leaves an empty table.
                        dt_dv = bang.Fdt_LOC(se.dv_gt, "so_hieu",so_hieu);
                    }
                    catch { }
                    try
                    {
                        dt_cod = bang.Fdt_LOC(se.cod, "so_hieu", so_hieu);
                    }
                    catch { }
                    for (int i = 0; i < arr.Length; i++)
                    {
                        if (arr[i].Trim() != "")
                        {
                            se.se_nsd cm = se.Fse_KTRA();
                            // Unit 210 maps each code to a label and puts it in front of the note.
                            // The test searches the note for the code text, not the label, so a
                            // note that already contains those letters anywhere stops the label
                            // from being added.
                            if (cm.ma_dvi == "210")
                            {
                                string b_ct = "";
                                if (arr[i] == "VE") { b_ct = "Ván ép"; }
                                if (arr[i] == "TK") { b_ct = "Thư Ký"; }
                                if (arr[i] == "SH") { b_ct = "Thu hộ ship"; }
                                if (arr[i] == "QK") { b_ct = "Quá khổ"; }
                                if (arr[i] == "PP") { b_ct = "Phụ Phí"; }
                                if (arr[i] == "PLH") { b_ct = "Phí lấy hộ"; }
                                if (arr[i] == "P12H") { b_ct = "Phát trước 12H"; }
                                if (arr[i] == "PTN") { b_ct = "Phát trong ngày"; }
                                if (arr[i] == "PTT") { b_ct = "Phát tận tay"; }
                                if (arr[i] == "NG") { b_ct = "Phát ngoài giờ"; }
                                if (arr[i] == "PHT") { b_ct = "Phát hỏa tốc"; }
                                if (arr[i] == "PHG") { b_ct = "Phát hẹn giờ"; }
                                if (arr[i] == "P9H") { b_ct = "Phát 9h"; }
                                if (arr[i] == "P10H") { b_ct = "Phát 10h"; }
                                if (arr[i] == "NN") { b_ct = "Người nhận thanh toán cước " + gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim(); }
                                if (arr[i] == "NX") { b_ct = "Neo Xe"; }
                                if (arr[i] == "HD") { b_ct = "Hóa đơn"; }
                                if (arr[i] == "HST") { b_ct = "Hồ sơ thầu"; }
                                if (arr[i] == "HK") { b_ct = "Hàng không"; }
                                if (arr[i] == "GO") { b_ct = "Gỗ xốp"; }
                                if (arr[i] == "DK") { b_ct = "Đồng kiểm"; }
                                if (arr[i] == "CH") { b_ct = "Chuyển hoàn"; }
                                if (arr[i] == "CK") { b_ct = "Chờ Ký"; }
                                if (arr[i] == "BX") { b_ct = "Bốc xếp"; }
                                if (arr[i] == "BBBG1") { b_ct = "Biên bản bàn giao 1"; }
                                if (arr[i] == "BBBG") { b_ct = "Biên bản bàn giao"; }
                                if (arr[i] == "BP") { b_ct = "Báo phát"; }
                                if (arr[i] == "BP1") { b_ct = "Báo phát trả cuối tháng"; }
                                if (arr[i] == "KKHQ") { b_ct = "Kê Khai Hải Quan"; }
                                if (arr[i] == "HTNG") { b_ct = "Hỏa tốc ngoài giờ"; }
                                if (arr[i] == "HX") { b_ct = "Huyện Xã"; }
                                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(arr[i]))
                                {
                                    gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ct.ToUpper() + ", " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                                }
                            }
                            else if (cm.ma_dvi == "170")
                            {
                                string b_ct = "";
                                if (arr[i] == "BP") { b_ct = "Báo phát"; }
                                if (arr[i] == "BHHH") { b_ct = "Bảo hiểm hàng hóa"; }
                                if (arr[i] == "BBBG") { b_ct = "Biên bản bàn giao"; }
                                if (arr[i] == "CT") { b_ct = "Chứng từ kèm hàng"; }
                                if (arr[i] == "CH") { b_ct = "Chuyển hoàn"; }
                                if (arr[i] == "DG") { b_ct = "Đóng gói"; }
                                if (arr[i] == "DK") { b_ct = "Đồng Kiểm"; }
                                if (arr[i] == "HT") { b_ct = "HỎA TỐC"; }
                                if (arr[i] == "NL") { b_ct = "Ngày lễ"; }
                                if (arr[i] == "PTT") { b_ct = "Phát tận tay"; }
                                if (arr[i] == "ST") { b_ct = "Phí Phát siêu thị"; }
                                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(arr[i]))
                                {
                                    gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ct.ToUpper() + ", " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                                }
                            }
                            else
                            {
                                if (arr[i] == "HT")
                                {
                                    string b_ct = "HOẢ TỐC";
                                    if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_ct))
                                    {
                                        if (cm.ma_dvi == "170")
                                        {
                                            gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ct + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                                        }
                                    }
                                }
                            }
                            // A code passes if it is in the cached b_ma_dv list from ktra_bs, or
                            // in the services filtered for this tracking number. COD always
                            // passes. Any other code shows a message and returns, before the
                            // charges are recomputed and before the cursor moves.
                            if (!b_ma_dv.Contains(string.Format(",{0},", arr[i])))
                            {
                                if (bang.Fi_TIM_ROW(dt_dv, "ma", arr[i]) < 0)
                                {
                                    if (arr[i] == "COD") { 

                                    }
                                    else
                                    {
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", arr[i])); return;

                                    }
                                    
                                }
                            }
                        }
                    }
                    // Recomputes the extra charges only after every code has passed and only when
                    // the entry was not empty.
                    cuoc_bs1();
                }
                se.se_nsd cm1 = se.Fse_KTRA();
                // Moves on only while b_loi_dv is empty.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
            }
        }
        /// <summary>
        /// Handles the COD amount. An empty or zero amount resets the charge and clear fields for
        /// COD; any other amount is sent to tinh_cuoc_cod.
        /// </summary>
        private void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    // With vung_sau set, the COD parts are zeroed before cuoc_bs_temp runs.
                    // cuoc_bs and cuoc_phat_bs then carry only the service charges, for the
                    // customer and the partner.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double b_cuoc = 0;
                        b_cuoc += b_tem_cuoc_dv;
                        double b_cuoc_dtac = 0;
                        b_cuoc_dtac += b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
                    }
                    else
                    {
                        // Otherwise the amount parses as 0 and tinh_cuoc_cod(0) sets the COD
                        // parts. The totals then add the service and COD parts for each side.
                        int i = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(i);
                        cuoc_bs_temp();
                        double b_cuoc_cod = 0;
                        double b_cuoc_cod_dtac = 0;
                        b_cuoc_cod = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        b_cuoc_cod_dtac = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_cod;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_cod_dtac;
                    }
                    // Clears the COD number, invoice fields and every COD fee, so a row that once
                    // had COD keeps no stale amounts.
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
                    // Thousands commas are removed before parsing, so "1,500,000" becomes 1500000.
                    // Values above int.MaxValue (2147483647), or text with other separators,
                    // throw; the catch below shows the message and leaves the cursor where it is.
                    int i = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(i);
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: COD " + ex.Message);
            }
        }
        /// <summary>
        /// Builds the service-code cache once, the same way the product list is built. b_dv holds
        /// the hint text and b_ma_dv holds ",code,...," for ktra_dv. This method does not move the
        /// cursor.
        /// </summary>
        private void ktra_bs(UltraGrid gr, string b_cot)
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
                        ten_huyen.Text = ten_huyen.Text + dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ";
                        b_ma_dv = b_ma_dv + "," + dt.Rows[i]["ma"].ToString();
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
        #endregion
    }
}
