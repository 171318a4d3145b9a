/*
 * Validates the cells of the active row of the shipment grid one at a time. Each ktra_ handler
 * reads one cell, normalises it or writes values it derives into nearby cells, and in most
 * handlers calls next_cell only when the entry passes; on an error it shows a message and leaves
 * focus in place. Lookups use shared tables on Cthuvien.se and code lists cached in form fields:
 * ktra_lbp and ktra_bill_dtac build b_sp and b_ma_sp, which ktra_loai_bp checks against, and
 * ktra_bs builds b_dv and b_ma_dv, which ktra_dv checks against. Many branches depend on the
 * ma_dvi unit code returned by se.Fse_KTRA(). ktra_dthu ends the row by splitting entered revenue
 * into main fare, surcharge and VAT.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Data;
using System.Text.RegularExpressions;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : fnhap
    {
        /// <summary>
        /// Payment-method cell: forces pt_tt into the accepted set and, for method N, keeps a "Thu
        /// &lt;amount&gt;;" note in ghi_chu. It always advances to the next cell at the end.
        /// </summary>
        void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            var nv = se.Fse_KTRA();
            // b_ptt keeps the value read before the reset below, so an entered N still reaches the
            // N block even though the cell is rewritten to C.
            string b_ptt = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();

            // Any value other than C, T or P, including N or empty, is replaced in the cell by C.
            if (b_ptt == "C" || b_ptt == "T" || b_ptt == "P") { }
            else
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }

            if (b_ptt == "N")
            {
                // The note is built from tien_hd alone. If ghi_chu does not contain it yet, it is
                // prepended and the rest of the note is kept.
                string b_ct = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_ct) == false)
                {
                    // Unit 150 never gets the note prepended.
                    if (nv.ma_dvi == "150") { }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ct + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();

                }
                else
                {
                    // When the tien_hd note is already present, the note is rebuilt from tien_hd
                    // plus cuoc_cod. For example, 500000 plus 20000 gives "Thu" followed by the
                    // formatted 520000.
                    double tien_hd = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString())
                       + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());

                    b_ct = "Thu " + chuyen.CH_CSO(tien_hd.ToString(), -1) + ";";
                    // This branch replaces the whole ghi_chu with the new note, dropping any other
                    // text. Units 150 and 550 are left untouched.
                    if (nv.ma_dvi == "150" || nv.ma_dvi == "550") { }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ct;

                }
            }
            next_cell(gr, b_so_cot);
        }

        /// <summary>
        /// Weight cell: copies the entered weight into kluong_qd when that is empty, checks the
        /// partner selection, runs the main-fare calculation and decides whether to advance.
        /// </summary>
        void ktra_kluong(UltraGrid gr, string b_cot)
        {
            var nv = se.Fse_KTRA();
            // An empty or "0" kluong_qd takes the entered kluong. For example, weight 1.5 with
            // kluong_qd 0 gives kluong_qd 1.5.
            string k_qc = (gr).ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            if (k_qc == "" || k_qc == "0") (gr).ActiveRow.Cells["kluong_qd"].Value = (gr).ActiveRow.Cells["kluong"].Text.ToString().Trim();

            // Rows with status Treo skip every check and the fare calculation.
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
            }
            else
            {
                if (chk_dtac.Checked)
                {
                    try
                    {
                        // When the partner box is ticked, an empty partner selection stops here
                        // without advancing.
                        if (ma_bcuoc.SelectedValue.ToString() == "")
                        {
                            MessageBox.Show("Lỗi: Chọn đối tác");
                            return;
                        }
                    }
                    catch
                    {
                        // Reading the selection can throw, as when SelectedValue is null. In that
                        // case the entry is still allowed if the khai_thac permission flag is "C".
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
                    }
                    else
                    {
                        if (nv.ma_dvi != "631")
                        {
                            // cuoc_chinh1 recalculates the main fare before the advance rules
                            // below read cuoc_chinh.
                            cuoc_chinh1();

                            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;

                            if (nv.ma_dvi == "190")
                            {
                                // For unit 190, the customer code is first passed through
                                // P_HOI_MA_kh before the comparison below.
                                ma_kh = P_HOI_MA_kh(ma_kh);

                            }

                            // Unit 250 advances at once for the five listed customer codes.
                            if (nv.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN"))
                            {
                                next_cell(gr, b_so_cot);
                            }
                            else if (nv.ma_dvi != "740" && nv.ma_dvi != "741" && nv.ma_dvi != "743" && nv.ma_dvi != "150" && nv.ma_dvi != "540" && nv.ma_dvi != "330"
                                && nv.ma_dvi != "920" && nv.ma_dvi != "310" && nv.ma_dvi != "631" && nv.ma_dvi != "960" && nv.ma_dvi != "961" && nv.ma_dvi != "962"
                                && nv.ma_dvi != "963" && nv.ma_dvi != "964" && nv.ma_dvi != "700" && nv.ma_dvi != "550" && nv.ma_dvi != "0" && nv.ma_dvi != "720"
                                && nv.ma_dvi != "710" && nv.ma_dvi != "750" && nv.ma_dvi != "751" && nv.ma_dvi != "460" && nv.ma_dvi != "461"
                                || b_kieu_cty == "740")
                            {
                                // This is reached for any unit not in the list, or for any unit
                                // when b_kieu_cty is "740", because && binds tighter than ||.
                                next_cell(gr, b_so_cot);
                            }
                            else if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                            {
                                // Listed units advance only when the computed main fare is
                                // positive. A zero fare leaves the cell active with no message.
                                next_cell(gr, b_so_cot);
                            }
                        }
                        else
                        {
                            // Unit 631 skips the fare calculation and advances directly.
                            next_cell(gr, b_so_cot);
                        }
                    }
                }
                catch (Exception ex) { MessageBox.Show("lỗi: khối lượng " + ex.Message); }
            }
        }
        /// <summary>
        /// Destination cell: defaults the currency to VND, then picks domestic (P_KTRA_TN) or
        /// international (P_KTRA_QT) validation.
        /// </summary>
        void ktra_tinh(UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "VND";
            }
            var nv = se.Fse_KTRA();
            // When the TN/QT selector is shown, it decides the route. Otherwise VND means domestic
            // and any other currency means international.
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
        /// Checks a typed province code against se.b_dt_tinh and stores the table's "ma" value in
        /// the ma_tinh cell.
        /// </summary>
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string ma_tinh = (gr).ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // The lookup is on the upper-cased, trimmed text, so "hn " and "HN" find the same row.
            int vt = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ma_tinh", ma_tinh.ToUpper());
            if (vt >= 0)
            {
                ma_tinh = Cthuvien.se.b_dt_tinh.Rows[vt]["ma"].ToString();
                // The row's "ma" value, not the typed text, is written into ma_tinh.
                gr.ActiveRow.Cells["ma_tinh"].Value = ma_tinh;

                ten_huyen.Text = Cthuvien.se.b_dt_tinh.Rows[vt]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                // It advances only when b_enter is set. A valid code entered another way just
                // updates the label.
                if (b_enter) { next_cell(gr, b_so_cot); }
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                // On an unknown code, focus goes back to the "tinh" cell, whatever column b_cot
                // named.
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }

        /// <summary>
        /// Checks a country code against the rows of the dr_tinh dropdown.
        /// </summary>
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int ok = 0;
            string ma_tinh = (gr).ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                // A row selected in dr_den takes priority over the typed text. With nothing
                // selected, the exception is swallowed and the typed text is used.
                ma_tinh = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch { }
            // This is a linear, exact, case-sensitive match on each row's "ma" value.
            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == ma_tinh)
                {
                    // The cell is advanced before the label is set and before the code is written
                    // back below.
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    ok = 1;
                    break;
                }
            }
            // On no match it shows an error and returns without writing to the cell or advancing.
            if (ok == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
                return;
            }
            else
            {
                // This stores the matched code, which may come from dr_den rather than what was
                // typed.
                gr.ActiveRow.Cells[b_cot].Value = ma_tinh;
            }
        }

        /// <summary>
        /// Product-type cell on focus: shows the list of product codes and names in ten_huyen. It
        /// does not advance.
        /// </summary>
        void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // The list is built once from se.b_dt_sp and cached in b_sp. Later calls reuse the
                // cached text.
                if (b_sp == "")
                {
                    DataTable b_dt_sp = Cthuvien.se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < b_dt_sp.Rows.Count; i++)
                    {
                        ten_huyen.Text += b_dt_sp.Rows[i]["ma"].ToString() + "-" + b_dt_sp.Rows[i]["ten"].ToString() + "; ";
                        // b_ma_sp becomes comma-delimited with a leading and a trailing comma. For
                        // example, codes E and EMS give ",E,EMS,", so ktra_loai_bp can match ",E,"
                        // as a whole code and never as part of EMS.
                        b_ma_sp += "," + b_dt_sp.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp += ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                var nv = se.Fse_KTRA();
                // For units 610, 611, 590 and 591, the customer's name from se.b_dt_ma_kh is put
                // in front of the list when the customer code is found.
                if (nv.ma_dvi == "610" || nv.ma_dvi == "611" || nv.ma_dvi == "590" || nv.ma_dvi == "591")
                {
                    string us_code = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int k = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", us_code);
                    if (k >= 0)
                    {
                        ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[k]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }

        /// <summary>
        /// Builds the same cached product list as ktra_lbp, without the customer-name prefix.
        /// </summary>
        void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    DataTable b_dt_sp = Cthuvien.se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < b_dt_sp.Rows.Count; i++)
                    {
                        ten_huyen.Text += b_dt_sp.Rows[i]["ma"].ToString() + "-" + b_dt_sp.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp += "," + b_dt_sp.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp += ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                // Unlike ktra_lbp, this handler advances after showing the list.
                next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        /// <summary>
        /// Validates a product-type code against the b_ma_sp list built by ktra_lbp or
        /// ktra_bill_dtac.
        /// </summary>
        void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string ma_sp = (gr).ActiveRow.Cells[b_cot].Text.ToString().Trim();
                // An empty cell returns silently without advancing, so the clerk stays on the
                // cell.
                if (ma_sp == "") return;
                // The code is wrapped in commas to match a whole entry in the delimited list.
                if (b_ma_sp.Contains("," + ma_sp + ",") == false)
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");
                }
                else
                {
                    next_cell(gr, b_so_cot);
                }
            }
            catch { MessageBox.Show("Lỗi: Loại bưu phẩm"); }
        }
        /// <summary>
        /// Services cell: normalises a comma-separated list of service codes, adds note text for
        /// some units, checks each code, then runs the surcharge calculation.
        /// </summary>
        void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                // The list is trimmed, upper-cased and stripped of spaces, then written back. For
                // example, "ve, bp" becomes "VE,BP".
                string b_dv = (gr).ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                b_dv = b_dv.Replace(" ", "").Replace(" ", "");
                gr.ActiveRow.Cells[b_cot].Value = b_dv;

                string so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                // Splitting keeps empty items, as in "VE,,BP". These are skipped in the loop.
                string[] b_list = Regex.Split(b_dv, ",");

                DataTable b_dt_dv_loc = new DataTable();
                DataTable b_dt_cod = new DataTable();


                if (b_dv.Trim() != "")
                {
                    try
                    {
                        // These are the services attached to this shipment number. A failed filter
                        // leaves the empty table created above, so only the shared list can then
                        // accept a code.
                        b_dt_dv_loc = bang.Fdt_LOC(Cthuvien.se.dv_gt, "so_hieu", so_hieu);
                    }
                    catch { }

                    try
                    {
                        b_dt_cod = bang.Fdt_LOC(Cthuvien.se.cod, "so_hieu", so_hieu);
                    }
                    catch { }
                    for (int i = 0; i < b_list.Length; i++)
                    {
                        if (b_list[i].Trim() != "")
                        {

                            var nv= se.Fse_KTRA();
                            // For unit 210, each code is mapped to a label that is prepended to
                            // ghi_chu. Codes are handled in order, so "VE,BP" ends with "BÁO PHÁT,
                            // VÁN ÉP, " in front of the old note.
                            if (nv.ma_dvi == "210")
                            {
                                string field = "";
                                if (b_list[i] == "VE") { field = "Ván ép"; }
                                if (b_list[i] == "TK") { field = "Thư Ký"; }
                                if (b_list[i] == "SH") { field = "Thu hộ ship"; }
                                if (b_list[i] == "QK") { field = "Quá khổ"; }
                                if (b_list[i] == "PP") { field = "Phụ Phí"; }
                                if (b_list[i] == "PLH") { field = "Phí lấy hộ"; }
                                if (b_list[i] == "P12H") { field = "Phát trước 12H"; }
                                if (b_list[i] == "PTN") { field = "Phát trong ngày"; }
                                if (b_list[i] == "PTT") { field = "Phát tận tay"; }
                                if (b_list[i] == "NG") { field = "Phát ngoài giờ"; }
                                if (b_list[i] == "PHT") { field = "Phát hỏa tốc"; }
                                if (b_list[i] == "PHG") { field = "Phát hẹn giờ"; }
                                if (b_list[i] == "P9H") { field = "Phát 9h"; }
                                if (b_list[i] == "P10H") { field = "Phát 10h"; }
                                if (b_list[i] == "NN") { field = "Người nhận thanh toán cước " + gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim() + ""; }
                                if (b_list[i] == "NX") { field = "Neo Xe"; }
                                if (b_list[i] == "HD") { field = "Hóa đơn"; }
                                if (b_list[i] == "HST") { field = "Hồ sơ thầu"; }
                                if (b_list[i] == "HK") { field = "Hàng không"; }
                                if (b_list[i] == "GO") { field = "Gỗ xốp"; }
                                if (b_list[i] == "DK") { field = "Đồng kiểm"; }
                                if (b_list[i] == "CH") { field = "Chuyển hoàn"; }
                                if (b_list[i] == "CK") { field = "Chờ Ký"; }
                                if (b_list[i] == "BX") { field = "Bốc xếp"; }
                                if (b_list[i] == "BBBG1") { field = "Biên bản bàn giao 1"; }
                                if (b_list[i] == "BBBG") { field = "Biên bản bàn giao"; }
                                if (b_list[i] == "BP") { field = "Báo phát"; }

                                // The duplicate test looks for the code itself in ghi_chu, not for
                                // its label.
                                if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_list[i]) == false)
                                {
                                    gr_lke.ActiveRow.Cells["ghi_chu"].Value = field.ToUpper() + ", " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();

                                }


                            }
                            else
                            {
                                // Outside unit 210, only HT has an effect, and it adds "HOẢ TỐC"
                                // to the note only for unit 170.
                                if (b_list[i] == "HT")
                                {
                                    string dk = "HOẢ TỐC";
                                    if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(dk) == false)
                                    {
                                        if (nv.ma_dvi == "170")
                                        {
                                            gr_lke.ActiveRow.Cells["ghi_chu"].Value = dk + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                                        }
                                    }
                                }

                            }

                            

                            // A code passes if it is in the shared b_ma_dv list (built by ktra_bs,
                            // comma-wrapped for whole-code matching) or in this shipment's own
                            // service table.
                            if (b_ma_dv.Contains(string.Format(",{0},", b_list[i])) == false)
                            {
                                if (bang.Fi_TIM_ROW(b_dt_dv_loc, "ma", b_list[i]) < 0)
                                {
                                    // COD is accepted without being in either list.
                                    if (b_list[i] == "COD")
                                    {
                    
                                    }
                                    else
                                    {
                                        // The first unknown code stops the handler before cuoc_bs1
                                        // and before advancing.
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", b_list[i]));
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    
                    // Surcharges are recalculated only when the service list is non-empty.
                    cuoc_bs1();
                }
                else { }
                var nv1 = se.Fse_KTRA();
                // It advances only when b_loi_dv is empty. An empty service list also reaches this
                // check.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
            }
            catch (Exception ex) { MessageBox.Show("Lỗi: dịch vụ " + ex.Message); }
        }

        /// <summary>
        /// COD cell: an empty or zero amount clears all COD fields and recomputes the surcharge
        /// from services only. A positive amount is priced by tinh_cuoc_cod.
        /// </summary>
        void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                // "" and "0" are treated alike and stored as "0".
                if ((gr).ActiveRow.Cells[b_cot].Text.Trim() == "" || (gr).ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    (gr).ActiveRow.Cells[b_cot].Value = "0";

                    // When vung_sau is filled, the temporary COD fees are zeroed before
                    // cuoc_bs_temp. cuoc_bs and cuoc_phat_bs then hold only the service amounts.
                    if ((gr).ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();

                        double tong = 0;
                        tong += b_tem_cuoc_dv;

                        double tong_dtac = 0;
                        tong_dtac += b_tem_cuoc_dv_dtac;
                        
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = tong;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = tong_dtac;

                    }
                    else
                    {
                        // Otherwise the COD fee is priced for the zero amount and added to the
                        // service amounts.
                        int cod = int.Parse((gr).ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(cod);

                        cuoc_bs_temp();
                        double tong = 0;
                        double tong_dtac = 0;
                        tong = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        tong_dtac = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;

                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = tong;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = tong_dtac;
                    }

                    // The invoice number, COD number and every COD amount cell are reset, so no
                    // stale COD value survives a zero entry.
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
                    // 1500000. Decimals or values beyond int range throw, and the catch shows the
                    // COD error without advancing.
                    int cod = int.Parse((gr).ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(cod);
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch (Exception ex) { MessageBox.Show("Lỗi: COD " + ex.Message); }

        }
        /// <summary>
        /// Services cell on focus: shows the code-name list of services and builds the
        /// comma-wrapped b_ma_dv list that ktra_dv checks. It does not advance.
        /// </summary>
        void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_dv == "")
                {
                    DataTable b_dt_dv = Cthuvien.se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < b_dt_dv.Rows.Count; i++)
                    {
                        ten_huyen.Text += b_dt_dv.Rows[i]["ma"].ToString() + "-" + b_dt_dv.Rows[i]["ten"].ToString() + "; ";
                        // b_dv caches the text, so the list is built from se.b_dt_dv only on the
                        // first call.
                        b_ma_dv += "," + b_dt_dv.Rows[i]["ma"].ToString() + "";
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
        /// Revenue cell: splits the entered total dthu into pre-VAT fare, VAT, main fare and
        /// surcharge, then sets the converted revenue dthu_qd.
        /// </summary>
        void ktra_dthu(UltraGrid gr, string b_cot)
        {
            var nv = se.Fse_KTRA();
            double cuoc_chinh = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double cuoc_bs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double p_phi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double cuoc_ppnl = 0;
            double tong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double tong_cuoc_vat_10 = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string huyen = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double cuoc_vat = 0;

            // The VAT rate is set on every call from the entry date's numeric form: 10 percent
            // below the threshold, 8 percent from it on.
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

            // b_tso_vat is the rate as a fraction, for example 0.08.
            double b_tso_vat = (double)b_vat / 100;

            try
            {
                // The split is redone only when dthu differs from the current fare plus VAT.
                // Otherwise only dthu_qd is refreshed below.
                if (dthu != tong_cuoc + tong_cuoc_vat_10)
                {
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // dthu / (10 + 10r) × 10r is dthu × r / (1 + r). For example, dthu
                                // 108000 at 8 percent gives VAT 8000 and fare 100000. VND rounds
                                // to whole units; other currencies round to 4 decimals.
                                tong_cuoc_vat_10 = Math.Round(dthu / (10 + b_tso_vat * 10) * b_tso_vat * 10, 0, MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round(dthu / (10 + b_tso_vat * 10) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                tong_cuoc_vat_10 = Math.Round(dthu / (10 + b_tso_vat * 10) * b_tso_vat * 10, 4, MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round(dthu / (10 + b_tso_vat * 10) * 10, 4, MidpointRounding.AwayFromZero);
                            }

                        }
                        else
                        {
                            // With the VAT box unticked, VAT is 0 and the whole revenue counts as
                            // fare.
                            tong_cuoc_vat_10 = 0;
                            tong_cuoc = dthu - tong_cuoc_vat_10;
                        }
                    }
                    else
                    {
                        tong_cuoc = dthu;
                        if (ma_nt.Text == "VND")
                        {
                            tong_cuoc_vat_10 = Math.Round(dthu / (10 + b_tso_vat * 10) * b_tso_vat * 10, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            tong_cuoc_vat_10 = Math.Round(dthu / (10 + b_tso_vat * 10) * b_tso_vat * 10, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    // cuoc_vat is the fare left after the surcharge cuoc_bs. For example, 100000 −
                    // 10000 = 90000.
                    cuoc_vat = tong_cuoc - cuoc_bs;

                    if (nv.ma_dvi == "710" & tn_qt.Text == "QT")
                    {
                        P_HOI_PPNL();

                    }

                    // The fee cuoc_ppnl is b_phu_phi percent of the surcharge, and it applies only
                    // when both ppnl_dv and ppnl_cod are "C". For example, 10000 at 20 percent
                    // gives 2000.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {

                            cuoc_ppnl = Math.Round(cuoc_bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        cuoc_ppnl = 0;
                      
                    }

                    // This gives 90000 − 2000 = 88000 in the example.
                    cuoc_vat -= cuoc_ppnl;

                    // Non-VND main fare rounds to 4 decimals, or to 2 for unit 231.
                    int le = 4;
                    if (nv.ma_dvi == "231") le = 2;
                    if (ma_nt.Text == "VND")
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            // The main fare is the remainder with b_phu_phi taken out. For
                            // example, 88000 / 1.2 = 73333.
                            cuoc_chinh = Math.Round((cuoc_vat / (1 + (double)b_phu_phi / 100)), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (huyen == "1")
                            {
                                // When ppnl_hx is not "C" and huyen is "1", the divisor gets an
                                // extra 0.20 and the result is scaled by 1.2. For example, 88000 /
                                // 1.4 × 1.2 = 75429.
                                cuoc_chinh = Math.Round((cuoc_vat / (1.20 + (double)b_phu_phi / 100) * 1.2), 0, MidpointRounding.AwayFromZero);
                            }
                            else cuoc_chinh = Math.Round((cuoc_vat / (1 + (double)b_phu_phi / 100)), 0, MidpointRounding.AwayFromZero);
                        }


                    }
                    else cuoc_chinh = Math.Round((cuoc_vat / (1 + (double)b_phu_phi / 100)), le, MidpointRounding.AwayFromZero);

                    // p_phi takes whatever the main fare does not, so p_phi + cuoc_chinh + cuoc_bs
                    // equals tong_cuoc. In the example, 16667 + 73333 + 10000 = 100000.
                    p_phi = cuoc_ppnl + cuoc_vat - cuoc_chinh;
                    gr.ActiveRow.Cells["p_phi"].Value = p_phi;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = cuoc_chinh;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = tong_cuoc;
                    gr.ActiveRow.Cells["vat"].Value = tong_cuoc_vat_10;

                    // Only USD is converted, using the rate b_tg and rounding to whole units. For
                    // example, 10 at 25000 gives 250000. Any other currency copies dthu unchanged.
                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                    }
                }
                // dthu_qd is set again here so it is refreshed even when the split above was
                // skipped.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                }
                // It advances only when b_enter is set. Any exception shows the message below and
                // leaves the cell active.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }


    }
}
