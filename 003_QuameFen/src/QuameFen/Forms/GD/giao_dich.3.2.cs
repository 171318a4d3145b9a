/*
 * Validates values typed into cells of the transaction grid and fills in the values that depend on
 * them: payment method, weight, province or country, parcel type, extra services and COD amount.
 * Each handler reads the active row, checks the value against session tables in Cthuvien.se or the
 * dr_tinh/dr_den dropdowns, and writes normalised values or note text back into the row. On
 * success it usually calls next_cell with the b_so_cot field to move the cursor on; on failure it
 * shows a message box and leaves the cursor where it is. The cached code lists in b_sp/b_ma_sp and
 * b_dv/b_ma_dv are built by the list handlers and read by ktra_loai_bp and ktra_dv. The unit code
 * from Cthuvien.se.Fse_KTRA picks per-unit branches, and fee work is handed to cuoc_chinh1,
 * cuoc_bs1, cuoc_bs_temp and tinh_cuoc_cod.
 */
using System;
using Cthuvien;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich: Cthuvien.fnhap
    {
        /// <summary>
        /// Normalises the payment-method cell pt_tt and, when the method entered was N, keeps a
        /// "Thu &lt;amount&gt;;" note in ghi_chu. The cursor moves on in every case, including
        /// after the note is changed.
        /// </summary>
        void ktra_ttoan(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
            // The value is copied into a local before the cell may be overwritten below, so the N
            // check further down still sees what the user typed.
            string pt_tt = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            // Only C, T and P are kept as entered; the empty branch leaves those cells unchanged.
            if (pt_tt == "C" || pt_tt == "T" || pt_tt=="P")
            {
             
            }
            else
            {
                // Any other value, including N and an empty cell, is replaced by C in the grid.
                // The local pt_tt keeps the typed value.
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
            // This branch runs on the typed value, so an N row ends up with C in the cell and also
            // gets the note handling below.
            if (pt_tt == "N")
            {
                // CH_CSO formats tien_hd for display, so the note has the form "Thu <formatted
                // tien_hd>;".
                string note = "Thu " + Cthuvien.chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                // A substring test decides whether the note is already present. This keeps a
                // repeated call from prepending the same note twice.
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(note))
                {
                    // For unit 150 the empty branch leaves ghi_chu untouched; every other unit
                    // gets the note prepended to its existing text.
                    if (k.ma_dvi == "150")
                    { }
                    else { gr_lke.ActiveRow.Cells["ghi_chu"].Value = note + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString(); }
                }
                else
                {
                    // If the note is already present, the whole ghi_chu is replaced by a note for
                    // tien_hd plus cuoc_cod. For example, tien_hd 100000 and cuoc_cod 15000 give
                    // 115000, and CH_CSO then formats that total.
                    double tt = Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    note = "Thu " + Cthuvien.chuyen.CH_CSO(tt.ToString(), -1) + ";";
                    // Units 150 and 550 keep their ghi_chu in this case.
                    if (k.ma_dvi == "150" || k.ma_dvi=="550") { }
                    else { gr_lke.ActiveRow.Cells["ghi_chu"].Value = note; }
                }
            }
            next_cell(gr, b_so_cot);
        }

        /// <summary>
        /// Validates the weight cell and decides whether the cursor may leave it. A zero main fee
        /// blocks the move for units that are not on the pass-through lists below.
        /// </summary>
        void ktra_kluong(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
            string a = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            // A blank or zero converted weight (kluong_qd) defaults to the entered weight, so
            // later fee work always has a value to read.
            if (a == "" || a == "0") gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            // Rows whose status text is "Treo" skip all partner and fee checks.
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
            }
            else
            {
                // With the partner box ticked, a partner must be chosen in ma_bcuoc before any fee
                // is computed.
                if (chk_dtac.Checked)
                {
                    try
                    {
                        // If nothing is selected, SelectedValue can be null, and ToString then
                        // throws. That exception sends control to the catch block below.
                        if (ma_bcuoc.SelectedValue.ToString() == "")
                        {
                            System.Windows.Forms.MessageBox.Show("Lỗi: Chọn đối tác");
                            return;
                        }
                    }
                    catch
                    {
                        // In the catch path, a missing selection is an error only when
                        // FQL_KTRA("khai_thac") does not return "C".
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac")!="C")
                        {
                            System.Windows.Forms.MessageBox.Show("Lỗi: chưa chọn tuyến phát");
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
                        // Unit 631 skips fee calculation and simply moves on.
                        if (k.ma_dvi != "631")
                        {
                            // cuoc_chinh1 runs before the routing below, and the final branch then
                            // reads cuoc_chinh from the row.
                            cuoc_chinh1();
                            string a_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                            if (k.ma_dvi == "190")
                            {
                                // For unit 190 the customer code is first passed through
                                // P_HOI_MA_kh, and the result is what the next test compares.
                                a_ma_kh = P_HOI_MA_kh(a_ma_kh);
                               
                            }
                            // Unit 250 with one of these five customer codes always moves on,
                            // whatever the fee.
                            if (k.ma_dvi == "250" && (a_ma_kh == "TTHY" || a_ma_kh == "TTCM" || a_ma_kh == "TTHCM" || a_ma_kh == "TTBG" || a_ma_kh == "TTBN"))
                            {
                                next_cell(gr, b_so_cot);
                            }
                            else if (k.ma_dvi == "740" || k.ma_dvi == "741" || k.ma_dvi == "743" || k.ma_dvi == "150" || k.ma_dvi == "540" || k.ma_dvi == "330" || k.ma_dvi == "920" || k.ma_dvi == "310" || k.ma_dvi == "631" || k.ma_dvi == "960" || k.ma_dvi == "961" || k.ma_dvi == "962" || k.ma_dvi == "963" || k.ma_dvi == "964" || k.ma_dvi == "700" || k.ma_dvi == "550" || k.ma_dvi == "0" || k.ma_dvi == "720" || k.ma_dvi == "710" || k.ma_dvi == "750" || k.ma_dvi == "751" || k.ma_dvi == "460" || k.ma_dvi == "461" || b_kieu_cty=="740")
                            { next_cell(gr, b_so_cot); }
                            else
                            {
                                // For every other unit the cursor moves on only when cuoc_chinh is
                                // positive. A zero or non-numeric fee keeps focus on the weight so
                                // it can be corrected.
                                if (Cthuvien.chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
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
                    // Any exception from the fee routines or from cell access ends up here as a
                    // message, and the cursor does not move.
                    System.Windows.Forms.MessageBox.Show("lỗi: khối lượng " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Chooses between domestic province validation (P_KTRA_TN) and country validation
        /// (P_KTRA_QT). A blank currency is first set to VND.
        /// </summary>
        void ktra_tinh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "VND";
            }
            Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
            // When the tn_qt selector is shown, its text decides: "TN" gives the domestic check
            // and anything else the international one.
            if (tn_qt.Visible == true)
            {
                if (tn_qt.Text == "TN")
                { P_KTRA_TN(gr, b_cot); }
                else
                { P_KTRA_QT(gr, b_cot); }
            }
            else
            {
                // With the selector hidden, the currency decides: VND means domestic, any other
                // currency means international.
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
        /// Looks up the typed province code in the session province table and replaces it with that
        /// table's own code.
        /// </summary>
        void P_KTRA_TN(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            string a = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // The lookup compares the upper-cased text with the ma_tinh column, so lower-case
            // input matches. A negative index means no row was found.
            int i = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ma_tinh", a.ToUpper());

            if (i >= 0)
            {
                // The found row's ma value is written to ma_tinh, whatever column the text was
                // typed into.
                a = Cthuvien.se.b_dt_tinh.Rows[i]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = a;
                // The province name and a hint for the next field are shown in ten_huyen.
                ten_huyen.Text = Cthuvien.se.b_dt_tinh.Rows[i]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                // The cursor only moves when b_enter is set, so a lookup that was not started by
                // Enter leaves focus where it is.
                if (b_enter)
                {
                    next_cell(gr, b_so_cot);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Tỉnh chưa khai báo");
                // On a miss, focus goes back to the tinh cell so the user can re-enter it.
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }

        /// <summary>
        /// Validates a country code against the rows of the dr_tinh dropdown, preferring the row
        /// the user picked in dr_den.
        /// </summary>
        void P_KTRA_QT(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            int ok = 0;
            string a = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                // If dr_den has a selected row, its ma replaces the typed text. With no selection
                // the access throws, the empty catch swallows it, and the typed text is used
                // instead.
                a = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch
            {

            }
            // This is a linear search; the first row whose ma matches exactly is taken, so the
            // comparison is case-sensitive.
            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == a)
                {
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    ok = 1;
                    break;
                }
            }
            // ok stays 0 only when no row matched; the cell is then left as typed.
            if (ok == 0)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else
            {
                // On a match the chosen code is written into the cell, which also saves a code
                // picked from dr_den.
                gr.ActiveRow.Cells[b_cot].Value = a;
            }
        }

        /// <summary>
        /// Shows the parcel-type list in ten_huyen and fills the b_sp and b_ma_sp caches on first
        /// use.
        /// </summary>
        void ktra_lbp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // The list is built only while b_sp is empty, so later calls reuse the cached text
                // and skip the copy and loop.
                if (b_sp == "")
                {
                    System.Data.DataTable dt = Cthuvien.se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ";
                        // b_ma_sp gets a comma before each code and one more at the end. Starting
                        // from empty, codes 01 and 02 give ",01,02,", and ktra_loai_bp depends on
                        // that shape.
                        b_ma_sp = b_ma_sp + "," + dt.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp += ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
               // For these four units the customer's name from b_dt_ma_kh is put in front of the
               // list. When the customer code is not found, the list is shown alone.
               if( k.ma_dvi == "610" || k.ma_dvi == "611" || k.ma_dvi == "590" || k.ma_dvi=="591")
                {
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int a = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh);
                    if (a >= 0)
                    {
                        ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[a]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }

        /// <summary>
        /// Builds or reuses the same parcel-type caches as ktra_lbp, then moves the cursor on. This
        /// lets the partner bill column fill the list ktra_loai_bp checks against.
        /// </summary>
        void ktra_bill_dtac(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    System.Data.DataTable dt = Cthuvien.se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + dt.Rows[i]["ma"].ToString();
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
                System.Windows.Forms.MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }

        /// <summary>
        /// Accepts a parcel-type code only if it is in the b_ma_sp cache built by ktra_lbp or
        /// ktra_bill_dtac.
        /// </summary>
        void ktra_loai_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                string a = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                // A blank cell returns without a message and without moving the cursor.
                if (a == "") return;
                // The value is wrapped in commas so only whole codes match. With b_ma_sp
                // ",01,02,", "0" searches for ",0," and is rejected, while "01" is accepted.
                if (!b_ma_sp.Contains("," + a + ","))
                {
                    System.Windows.Forms.MessageBox.Show("lỗi: loại bưu phẩm");
                }
                else
                {
                    next_cell(gr, b_so_cot);
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Lỗi: Loại bưu phẩm");
            }
        }

        /// <summary>
        /// Normalises a comma-separated list of service codes, adds note text for some units,
        /// checks each code, and then recalculates the extra fees.
        /// </summary>
        void ktra_dv(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
             try
            {
                string a = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                // Spaces are stripped and the text upper-cased, so " ht, bp " is saved back as
                // "HT,BP".
                a = a.Replace(" ", "").Replace(" ","");
                gr.ActiveRow.Cells[b_cot].Value = a;
                string spp = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                // The list is split on commas. For "HT,BP," this gives "HT", "BP" and an empty
                // piece, and the loop skips the empty piece.
                string[] d = System.Text.RegularExpressions.Regex.Split(a,",");
                System.Data.DataTable dt_dv = new System.Data.DataTable();
                System.Data.DataTable cod = new System.Data.DataTable();
                if (a.Trim() != "")
                {
                    try
                    {
                        // These are the service and COD rows for this item's so_hieu. If filtering
                        // throws, the tables stay empty and the code check falls back to b_ma_dv.
                        dt_dv = Cthuvien.bang.Fdt_LOC(Cthuvien.se.dv_gt, "so_hieu", spp);
                    }
                    catch { };
                    try
                    {
                        cod = Cthuvien.bang.Fdt_LOC(Cthuvien.se.cod, "so_hieu", spp);
                    }
                    catch { };
                    // Each non-empty code is handled on its own. The first code that fails
                    // validation ends the method before cuoc_bs1 runs.
                    for (int i = 0; i < d.Length; i++)
                        if (d[i].Trim() != "")
                        {
                            Cthuvien.se.se_nsd k1 = Cthuvien.se.Fse_KTRA();
                            // Unit 210 turns each known code into a description that is put in
                            // front of ghi_chu.
                            if (k1.ma_dvi == "210") //bổ sung dịch vụ vào ghi chú
                            {
                                string ghi_chu = "";
                                if (d[i] == "VE")
                                {
                                    ghi_chu = "Ván ép";
                                }
                                if (d[i] == "TK")
                                {
                                    ghi_chu = "Thư Ký";
                                }
                                if (d[i] == "SH")
                                {
                                    ghi_chu = "Thu hộ ship";
                                }
                                if (d[i] == "QK")
                                {
                                    ghi_chu = "Quá khổ";
                                }
                                if (d[i] == "PP")
                                {
                                    ghi_chu = "Phụ Phí";
                                }
                                if (d[i] == "PLH")
                                {
                                    ghi_chu = "Phí lấy hộ";
                                }
                                if (d[i] == "P12H")
                                {
                                    ghi_chu = "Phát trước 12H";
                                }
                                if (d[i] == "PTN")
                                {
                                    ghi_chu = "Phát trong ngày";
                                }
                                if (d[i] == "PTT")
                                {
                                    ghi_chu = "Phát tận tay";
                                }
                                if (d[i] == "NG")
                                {
                                    ghi_chu = "Phát ngoài giờ";
                                }
                                if (d[i] == "PHT")
                                {
                                    ghi_chu = "Phát hỏa tốc";
                                }
                                if (d[i] == "PHG")
                                {
                                    ghi_chu = "Phát hẹn giờ";
                                }
                                if (d[i] == "P9H")
                                {
                                    ghi_chu = "Phát 9h";
                                }
                                if (d[i] == "P10H")
                                {
                                    ghi_chu = "Phát 10h";
                                }
                                if (d[i] == "NN")
                                {
                                    ghi_chu = "Người nhận thanh toán cước " + gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                                }
                                if (d[i] == "NX")
                                {
                                    ghi_chu = "Neo Xe";
                                }
                                if (d[i] == "HD")
                                {
                                    ghi_chu = "Hóa đơn";
                                }
                                if (d[i] == "HST")
                                {
                                    ghi_chu = "Hồ sơ thầu";
                                }
                                if (d[i] == "HK")
                                {
                                    ghi_chu = "Hàng không";
                                }
                                if (d[i] == "GO")
                                {
                                    ghi_chu = "Gỗ xốp";
                                }
                                if (d[i] == "DK")
                                {
                                    ghi_chu = "Đồng kiểm";
                                }
                                if (d[i] == "CH")
                                {
                                    ghi_chu = "Chuyển hoàn";
                                }
                                if (d[i] == "CK")
                                {
                                    ghi_chu = "Chờ Ký";
                                }
                                if (d[i] == "BX")
                                {
                                    ghi_chu = "Bốc xếp";
                                }
                                if (d[i] == "BBBG1")
                                {
                                    ghi_chu = "Biên bản bàn giao 1";
                                }
                                if (d[i] == "BBBG")
                                {
                                    ghi_chu = "Biên bản bàn giao";
                                }
                                if (d[i] == "BP")
                                {
                                    ghi_chu = "Báo phát";
                                }
                                if (d[i] == "BP1")
                                {
                                    ghi_chu = "Báo phát trả cuối tháng";
                                }
                                if (d[i] == "KKHQ")
                                {
                                    ghi_chu = "Kê Khai Hải Quan";
                                }
                                if (d[i] == "HTNG")
                                {
                                    ghi_chu = "Hỏa tốc ngoài giờ";
                                }
                                if (d[i] == "HX")
                                {
                                    ghi_chu = "Huyện Xã";
                                }
                                // The test looks for the code itself in ghi_chu, not the
                                // description. A code is added only while its letters do not
                                // already appear in the note.
                                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(d[i]))
                                {
                                    gr_lke.ActiveRow.Cells["ghi_chu"].Value = ghi_chu.ToUpper() + ", " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                                }
                            }
                            else if (k1.ma_dvi == "170")
                            {
                                // Unit 170 has its own, smaller table of codes and descriptions,
                                // prepended in the same way as for unit 210.
                                string ghi_chu = "";
                                if (d[i] == "BP")
                                {
                                    ghi_chu = "Báo phát";
                                }
                                if (d[i] == "BHHH")
                                {
                                    ghi_chu = "Bảo hiểm hàng hóa";
                                }
                                if (d[i] == "BBBG")
                                {
                                    ghi_chu = "Biên bản bàn giao";
                                }
                                if (d[i] == "CT")
                                {
                                    ghi_chu = "Chứng từ kèm hàng";
                                }
                                if (d[i] == "CH")
                                {
                                    ghi_chu = "Chuyển hoàn";
                                }
                                if (d[i] == "DG")
                                {
                                    ghi_chu = "Đóng gói";
                                }
                                if (d[i] == "DK")
                                {
                                    ghi_chu = "Đồng Kiểm";
                                }
                                if (d[i] == "HT")
                                {
                                    ghi_chu = "HỎA TỐC";
                                }
                                if (d[i] == "NL")
                                {
                                    ghi_chu = "Ngày lễ";
                                }
                                if (d[i] == "PTT")
                                {
                                    ghi_chu = "Phát tận tay";
                                }
                                if (d[i] == "ST")
                                {
                                    ghi_chu = "Phí Phát siêu thị";
                                }
                                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(d[i]))
                                {
                                    gr_lke.ActiveRow.Cells["ghi_chu"].Value = ghi_chu.ToUpper() + ", " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                                }
                            }
                            else
                            {
                                if (d[i] == "HT")
                                {
                                    string ghi_chu = "HOẢ TỐC";
                                    if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(ghi_chu))
                                    {
                                        if (k1.ma_dvi == "170")
                                        {
                                            gr_lke.ActiveRow.Cells["ghi_chu"].Value = ghi_chu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                                        }
                                    }
                                }
                            }
                            // A code is accepted if it appears as ",CODE," in b_ma_dv, which
                            // ktra_bs fills, or as a ma in this item's service rows.
                            if (!b_ma_dv.Contains(string.Format(",{0},", d[i])))
                            {
                                if (Cthuvien.bang.Fi_TIM_ROW(dt_dv, "ma", d[i]) < 0)
                                {
                                    // COD is accepted even when neither list has it; COD amounts
                                    // are handled in ktra_cod.
                                    if (d[i]=="COD")
                                    {

                                    }
                                    else
                                    {
                                        // The return stops the whole method, so no fees are
                                        // recalculated and the cursor stays in the service cell.
                                        System.Windows.Forms.MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", d[i]));
                                        return;
                                    }
                                }
                            }
                        }
                    // Extra fees are recalculated only when the list is not blank and every code
                    // passed.
                    cuoc_bs1();
                }
				Cthuvien.se.se_nsd k = Cthuvien.se.Fse_KTRA();
				// The cursor moves on only while b_loi_dv is empty. A blank service list reaches
				// this check without any recalculation.
				if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
            }
        }

        /// <summary>
        /// Handles the COD amount: a zero amount clears every COD cell and recomputes the extra
        /// fees, while a non-zero amount is passed to tinh_cuoc_cod.
        /// </summary>
        void ktra_cod(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                // An empty cell and "0" are treated the same, and the cell is normalised to "0".
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    // When vung_sau has a value, the temporary COD fees are zeroed and only the
                    // service fees from cuoc_bs_temp go into cuoc_bs and cuoc_phat_bs.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double b_tc = 0;
                        b_tc = b_tc + b_tem_cuoc_dv;
                        double b_tc_phat = 0;
                        b_tc_phat = b_tc_phat + b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tc;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_tc_phat;
                    }
                    else
                    {
                        // Otherwise tinh_cuoc_cod is called with the parsed amount, and the COD
                        // fees it leaves in the temporary fields are added to the service fees.
                        int b = Int32.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(b);
                        cuoc_bs_temp();
                        double b_tc = 0, b_tc_phat = 0;
                        b_tc = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        b_tc_phat = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tc;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_tc_phat;
                    }
                    // After the fees are written, the invoice, COD number and all COD fee cells
                    // for both sides are reset, so no COD charge from earlier entries is left.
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
                    // 1500000. Text that is not a number, or a value above Int32.MaxValue, throws
                    // and reaches the catch.
                    int b = Int32.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",",""));
                     tinh_cuoc_cod(b);
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch (Exception ex)
            {
                // The parse or fee error is shown and the cursor does not move.
                System.Windows.Forms.MessageBox.Show("Lỗi: COD " + ex.Message);
            }
        }
        /// <summary>
        /// Shows the extra-service list in ten_huyen and fills the b_dv and b_ma_dv caches that
        /// ktra_dv checks service codes against.
        /// </summary>
        void ktra_bs(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // As in ktra_lbp, the list is built only once, while b_dv is empty; later calls
                // just show the cached text.
                if (b_dv == "")
                {
                    System.Data.DataTable dt = Cthuvien.se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ";
                        // b_ma_dv takes the same comma-wrapped form. Starting from empty, services
                        // HT and BP give ",HT,BP," once the trailing comma below is added.
                        b_ma_dv = b_ma_dv + "," + dt.Rows[i]["ma"].ToString();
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
                    System.Windows.Forms.MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }
    }
}
