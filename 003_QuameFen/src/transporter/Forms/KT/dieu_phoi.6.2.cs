/*
 * Handles Enter-key entry in the gr_lke grid of dieu_phoi. Each press validates or prices the cell
 * just edited, moves the cursor on and recomputes the row's charges. Per-column branches in
 * gr_lke_KeyDown call helpers that fill the charge cells from stored procedures through
 * dbsql.Fdt_LKE: cuoc_chinh for the main charge, cuoc_bo_sung with P_CUOC_DV for the extra-service
 * charge, and P_CUOC_COD or P_HOI_CUOC_COD for the COD fee. tong_cuoc then rebuilds tong and vat
 * from cuoc_phat, ppnl and cuoc_bs, so it runs after any step that changes those cells.
 * P_DI_CHUYEN returns focus to so_hieu when a move leaves the cursor in the same column. chk_tn
 * decides whether tinh is checked against se.b_dt_tinh or against the dr_den dropdown.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using transporter;
using transporter.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi : Cthuvien.fnhap
    {
        /// <summary>
        /// Only Enter is handled. The switch key is the column of the active cell, read inside a
        /// try, so a missing active cell leaves b_cot empty and no case matches. Most branches end
        /// with grid2.next_cell followed by P_DI_CHUYEN(b_cot), which compares the column after the
        /// move with b_cot. The session object a is read only by the cod branch.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            // xử lý điều phối chứng từ
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            // b_act_dong is reset to -1 on every key and gets the active row index only on Enter,
            // so any other key leaves it at -1.
            b_act_dong = -1;
            if (e.KeyCode == Keys.Return)
            {
                b_enter = true;
                string b_cot = "";
                try
                {
                    b_cot = gr_lke.ActiveCell.Column.Key;
                }
                catch { }
                b_act_dong = gr_lke.ActiveRow.Index;
                switch (b_cot)
                {
                    case "ma_kh":
                        // kiểm tra mã khách
                        try
                        {
                            // Only the text before the first "--" is kept as the code, so
                            // "KH01--Some name" becomes "KH01", written back into the cell and
                            // into b_ma_kh_spx. Text without "--" is left as typed, and
                            // b_ma_kh_spx is not touched.
                            string b_gt = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                            if (b_gt.IndexOf("--") != -1)
                            {
                                b_gt = b_gt.Substring(0, b_gt.IndexOf("--"));
                                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_gt;
                                b_ma_kh_spx = b_gt;
                            }
                            // trước khi nhảy sang cột mới kiểm tra khách lẻ.
                            string b_ktra = "K";
                            // Linear search of the ma column of the cached customer table; the
                            // match must be exact and case-sensitive.
                            for (int i = 0; i < Cthuvien.se.b_dt_ma_kh.Rows.Count; i++)
                            {
                                if (b_gt == Cthuvien.se.b_dt_ma_kh.Rows[i]["ma"].ToString())
                                {
                                    b_ktra = "C";
                                    break;
                                }
                            }
                            // On no match, break leaves the switch with the cursor still on ma_kh,
                            // so the code must be corrected before the cursor moves.
                            if (b_ktra == "K")
                            {
                                MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                                break;
                            }
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(b_cot);
                            break;

                        }
                        catch
                        {
                            // Any exception while reading the cell or the table gets the same
                            // message and also keeps the cursor here.
                            MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                        }
                        break;

                    case "kluong":
                        try
                        {

                            // The parsed value is not kept; the parse only checks that the text,
                            // with commas removed, is a whole number. For example, "1,250" passes
                            // as 1250, while "1.5" fails and keeps the cursor on kluong.
                            int b_kluong = int.Parse(gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", ""));
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(b_cot);

                        }
                        catch
                        {
                            MessageBox.Show("loi:khối lượng không hợp lệ:loi");
                        }
                        break;
                    case "tinh":
                        // ktra_tinh validates the code, may price the row and moves the cursor
                        // itself, so this branch and the huyen, kluong_phat and loai_bp_phat
                        // branches don't call grid2.next_cell.
                        ktra_tinh(gr_lke);


                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);
                        break;

                    case "huyen":
                        ktra_tinh(gr_lke);


                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "bill_dtac":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);

                        break;
                    case "dchi":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "ghi_chu":
                        // ghi_chu ends the row. While b_so_id_ctu is set and the row is neither
                        // the first nor the last, the cursor jumps to kluong of the last row and
                        // then one cell on; in every other case focus returns to so_hieu.
                        if (b_so_id_ctu != "")
                        {
                            if (gr_lke.ActiveRow.HasNextSibling() == true & gr_lke.ActiveRow.Index > 0)
                            {
                                gr_lke.PerformAction(UltraGridAction.LastRowInBand);
                                gr_lke.ActiveRow.Cells["kluong"].Activate();
                                grid2.next_cell(gr_lke);
                            }
                            else
                            {
                                so_hieu.Focus();
                            }
                        }
                        else
                        {
                            so_hieu.Focus();
                        }
                        break;

                    case "cuoc_phat":
                        // Blank charge cells are set to zero, and a blank ma_nt to VND, first, so
                        // the double.Parse calls below receive numbers.
                        if (gr_lke.ActiveRow.Cells["cuoc_phat"].Text == "")
                        {
                            gr_lke.ActiveRow.Cells["cuoc_phat"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["ppnl"].Text == "")
                        {
                            gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
                        }

                        if (gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString() == "")
                        {
                            gr_lke.ActiveRow.Cells["cuoc_phat"].Value = 0;
                        }
                        if (gr_lke.ActiveRow.Cells["ppnl"].Value.ToString() == "")
                        {
                            gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString() == "")
                        {
                            gr_lke.ActiveRow.Cells["cuoc_bs"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["vat"].Value.ToString() == "")
                        {
                            gr_lke.ActiveRow.Cells["vat"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "")
                        {
                            gr_lke.ActiveRow.Cells["ma_nt"].Value = "VND";
                        }

                        // With VAT checked, vat is 10% of cuoc_phat alone, rounded; for example,
                        // 25,000 gives 2,500.
                        if (chk_vat.Checked)
                        {
                            gr_lke.ActiveRow.Cells["vat"].Value = Math.Round(double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) * 0.1);

                        }
                        // tong is rounded only for VND. For example, cuoc_phat 25,000, ppnl 3,000,
                        // cuoc_bs 2,000 and vat 2,500 give 32,500. tong_cuoc below then rewrites
                        // tong and vat from cuoc_phat, ppnl and cuoc_bs.
                        if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "VND")
                        {
                            gr_lke.ActiveRow.Cells["tong"].Value = Math.Round(double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString())
                            + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString())
                            + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString())
                            + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()));
                        }
                        else
                        {
                            if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "")
                            {
                                gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString())
                                + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString())
                                + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString())
                                + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString());
                            }
                            else
                            {
                                gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString())
                                + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString())
                                + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString())
                                + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString());
                            }
                        }

                        tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    // cuoc_bo_sung replaces cuoc_bs with the service charge plus the COD fee
                    // before tong_cuoc adds up the row again.
                    case "dv_bs":
                        // tính cước dv bổ sung và tổng cước
                        cuoc_bo_sung();

                        tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "cuoc_bs":
                        tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    // P_CUOC_COD first overwrites cuoc_bs with the COD fee. A note about the
                    // amount is then prepended to ghi_chu when cod is neither blank nor "0".
                    case "cod":
                        P_CUOC_COD();
                        if (gr_lke.ActiveRow.Cells["cod"].Text.ToString().Trim() != "0" & gr_lke.ActiveRow.Cells["cod"].Text.ToString() != "")
                        {
                            string b_gt = "";
                            // The note format depends on the session unit code and on b_kieu_cty
                            // "740". The listed units get the amount through chuyen.CH_CSO, 750
                            // and 751 get an empty note, and all others get thousands cut by
                            // integer division: 1,250,500 gives "Thu 1250K" and 800 gives "Thu
                            // 0K".
                            if (a.ma_dvi == "740" || a.ma_dvi == "741" || a.ma_dvi == "743" || a.ma_dvi == "745" || a.ma_dvi == "746" || b_kieu_cty == "740" || a.ma_dvi == "730" || a.ma_dvi == "170" || a.ma_dvi == "171" || a.ma_dvi == "172")
                            {
                                b_gt = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", ""), -1) + "; ";
                            }
                            else if (a.ma_dvi == "750" || a.ma_dvi == "751") // không ghi chú COD
                            {
                                b_gt = "";
                            }
                            else
                            {
                                b_gt = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", "")) / 1000).ToString() + "K";
                            }
                            // Contains keeps the note from being added twice on repeated Enter. An
                            // empty note is always contained, so for 750 and 751 ghi_chu stays
                            // unchanged.
                            if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_gt) == true)
                            {
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = (b_gt + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString());
                            }
                        }
                        grid2.next_cell(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "kluong_phat":
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "loai_bp_phat":
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(b_cot);
                        break;
                    case "vat":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                    // Entering a total works backwards. When chk_vat is checked, VAT is tong/11,
                    // because tong_cuoc sets tong to 1.1 times the net. The net minus cuoc_bs is
                    // then split between cuoc_phat and ppnl in their existing ratio. A ppnl,
                    // cuoc_bs or tong that does not parse counts as 0.
                    case "tong":

                        string b_cphat = gr_lke.ActiveRow.Cells["cuoc_phat"].Text;
                        if (b_cphat == "") b_cphat = "0";
                        double b_vat = 0;
                        double b_cphat_gt = double.Parse(b_cphat);
                        double b_ppnl = 0;
                        try
                        {
                            b_ppnl = double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Text);
                        }
                        catch { }
                        double b_cbs_gt = 0;
                        try
                        {
                            b_cbs_gt = double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                        }
                        catch { }
                        double b_tong = 0;
                        try
                        {
                            b_tong = double.Parse(gr_lke.ActiveRow.Cells["tong"].Text);
                        }
                        catch { }

                        if (chk_vat.Checked)
                        {
                            b_vat = Math.Round(b_tong / 11, 4);
                        }
                        double b_tilepttt = 0;
                        // With cuoc_phat at zero the ratio stays 0, so the whole net goes to
                        // cuoc_phat and ppnl becomes 0.
                        if (b_cphat_gt > 0)
                        {
                            b_tilepttt = b_ppnl / b_cphat_gt;
                        }
                        // Example: cuoc_phat 20,000, ppnl 2,000 (ratio 0.1), cuoc_bs 0 and a new
                        // tong of 33,000 with VAT give vat 3,000, cuoc_phat 30,000/1.1 ≈ 27,272.73
                        // and ppnl ≈ 2,727.27. tong_cuoc then gets back 30,000 × 1.1 = 33,000.
                        b_cphat_gt = (b_tong - b_vat - b_cbs_gt) / (1 + b_tilepttt);
                        b_ppnl = b_tong - b_vat - b_cphat_gt - b_cbs_gt;
                        gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cphat_gt;
                        gr_lke.ActiveRow.Cells["ppnl"].Value = b_ppnl;
                        gr_lke.ActiveRow.Cells["vat"].Value = b_vat;
                        tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(b_cot);
                        break;
                }
            }
        }
        /// <summary>
        /// Runs after a branch has tried to move the cursor. If the active column is still b_cot,
        /// the move left the cursor in place, so focus goes to so_hieu and b_bstt becomes "K".
        /// </summary>
        private void P_DI_CHUYEN(string b_cot)
        {
            string a = gr_lke.ActiveCell.Column.Key;
            // hoàn thiện nhập xong 
            if (b_cot == a)
            {
                so_hieu.Focus();
                b_bstt = "K";
            }
        }
        /// <summary>
        /// Asks CPN_MA_COD_CT for the COD fee of the active row and writes the sum of the first two
        /// columns of its first row into cuoc_bs; for example, 6,000 and 2,000 give 8,000. A cod
        /// that does not parse is sent as 0. Any failure of the call or of the result parse leaves
        /// cuoc_bs as it was. The argument order (ma_dtac, amount, tinh, huyen, "0") matches
        /// P_HOI_CUOC_COD.
        /// </summary>
        private void P_CUOC_COD()
        {
            string b_ma_dtac = ma_dtac.Value.ToString();
            int b_tien = 0;
            try
            {
                b_tien = int.Parse(gr_lke.ActiveRow.Cells["cod"].Value.ToString().Replace(",", ""));
            }
            catch
            {
            }


            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Value.ToString();
            string b_qte = "0";


            try
            {
                object[] p = new object[] { b_ma_dtac, //0
                                     b_tien,               // @tien, 
                                     b_tinh,              // @tinh, 
                                     b_huyen,              // @huyen, 
                                     b_qte
                };
                DataTable b = dbsql.Fdt_LKE(p, "CPN_MA_COD_CT");
                int a = int.Parse(b.Rows[0][0].ToString().Replace(",", "")) + int.Parse(b.Rows[0][1].ToString().Replace(",", ""));
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = a.ToString();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Recomputes cuoc_bs as the cuoc_dtac value of the extra-service charge from P_CUOC_DV
        /// plus the COD fee from P_HOI_CUOC_COD. A blank dv_bs leaves cuoc_bs unchanged. An error
        /// table from P_CUOC_DV is shown and also leaves it, except for unit 220, where it is
        /// ignored silently. Exceptions inside that call are shown, while those raised before it
        /// set cuoc_bs to 0.
        /// </summary>
        private void cuoc_bo_sung()
        {
            try
            {
                se.se_nsd a = se.Fse_KTRA();
                double b = 0;
                double b_tbh = 0;

                DataTable dt = new DataTable();
                string b_dv = gr_lke.ActiveRow.Cells["dv_bs"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                if (b_dv.Trim() != "")
                {
                    string b_ma_dtac = "";
                    try
                    {
                        b_ma_dtac = ma_dtac.Value.ToString();
                    }
                    catch { }
                    string b_kluong = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "");
                    string b_kh_dtac = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh_dtac = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int b_hoa_toc = 0;
                    // b_hoa_toc is 1 only when the huyen cell holds exactly "1". A two-character
                    // tinh sets b_thep_cuoc to 1.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_hoa_toc = 1;
                    int b_thep_cuoc = 0;
                    string b_noi_gui = b_dv;
                    if (gr_lke.ActiveRow.Cells["tinh"].Text.Length == 2) b_thep_cuoc = 1;
                    // Unit 320 looks up b_ps_htai for the row's so_id through
                    // CPN_BILL_DI_MADVI_HTAI. Every other unit, and 320 when no row comes back,
                    // uses "HNI".
                    string b_ps_htai = "HNI";
                    if (a.ma_dvi == "320")
                    {
                        object[] k = new object[] { gr_lke.ActiveRow.Cells["so_id"].Text
                    };
                        DataTable m = dbsql.Fdt_LKE(k, "CPN_BILL_DI_MADVI_HTAI");
                        if (m.Rows.Count > 0)
                        {
                            b_ps_htai = m.Rows[0]["ma_dvi_htai"].ToString();
                        }
                        else
                        {
                            b_ps_htai = "HNI";
                        }
                    }
                    int b_ngay_ht = chuyen.CNG_SO(ngay_ht.Text);
                    try
                    {

                        if (b_noi_gui.Trim() != "")
                        {


                            // Arguments go by position, so b_thep_cuoc lands in P_CUOC_DV's b_qte,
                            // the two "0" strings in b_kgia and b_cchinh, and b_ps_htai in
                            // b_noi_gui.
                            dt = P_CUOC_DV(2,
                                            b_kh_dtac, //0
                                        b_ma_dtac, //1
                                        b_noi_gui, //2
                                        b_kluong, //3
                                        b_tinh_dtac, //4
                                        b_hoa_toc, //5
                                        b_thep_cuoc, //6
                                        "0", //7
                                        "0", //8
                                         b_ps_htai,
                                        b_ngay_ht
                            );
                            // A result with a single column is treated as an error table whose loi
                            // column holds the message, the shape P_CUOC_DV builds on failure.
                            if (dt.Columns.Count == 1)
                            {
                                if (a.ma_dvi == "220")
                                {

                                }
                                else
                                {
                                    MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                b = bang.Fn_TIM_TONG(dt, "cuoc");
                                b_tbh = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                                if (b_tbh == -1)// không tìm thấy cột cuoc_dtac 
                                {
                                    b_tbh = 0;
                                }

                                // A blank cod counts as 0 for the COD fee. For example, a
                                // cuoc_dtac value of 20,000 and a COD fee of 8,000 give cuoc_bs
                                // 28,000.
                                string b_cod = gr_lke.ActiveRow.Cells["cod"].Value.ToString();
                                if (b_cod == "") b_cod = "0";
                                int b_hoi_cuoc = P_HOI_CUOC_COD(int.Parse(b_cod), b_tinh_dtac, b_hoa_toc.ToString());
                                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tbh + b_hoi_cuoc;
                            }
                        }
                    }
                    catch (Exception e)
                    {

                        MessageBox.Show(e.Message);
                        return;
                    }

                }
                else
                {
                    b = 0;
                }
            }
            catch (Exception)
            {
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }
        /// <summary>
        /// Fetches the extra-service charge table. s carries the literal 2 and the ten values
        /// without the date and goes to CPN_GTRI_CUOC_DV_PHAT. r adds b_ngay_ht and goes to
        /// CPN_GTRI_CUOC_DV_LS, which is used only for unit 520. A blank b_dv returns an empty
        /// table with no columns. An exception returns a table with one column, loi, and one row
        /// holding the message, which cuoc_bo_sung detects by its single column.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu,
                                    string b_ma_kh,
                                                         string b_ma_dtac,
                                                         string b_dv,
                                                         string b_kl,
                                                         string b_tinh,
                                                         int b_huyen,
                                                         int b_qte,
                                                         string b_kgia,
                                                         string b_cchinh,
                                                         string b_noi_gui,
                                                         int b_ngay_ht)
        {
            object[] s = new object[] { 2,
                                    b_ma_kh, //0
                                    b_ma_dtac, //1
                                     b_dv, //2
                                     b_kl, //3
                                     b_tinh, //4
                                      b_huyen, //5
                                      b_qte, //6
                                       b_kgia, //7
                                       b_cchinh, //8
                                       b_noi_gui //9

            };

            DataTable b = new DataTable();
            se.se_nsd c = se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] r = new object[] { 2,
                                    b_ma_kh, //0
                                    b_ma_dtac, //1
                                     b_dv, //2
                                     b_kl, //3
                                     b_tinh, //4
                                      b_huyen, //5
                                      b_qte, //6
                                       b_kgia, //7
                                       b_cchinh, //8
                                       b_noi_gui, //9
                                       b_ngay_ht //10

                    };
                    if (c.ma_dvi == "520")
                    {
                        b = dbsql.Fdt_LKE(r, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else b = dbsql.Fdt_LKE(s, "CPN_GTRI_CUOC_DV_PHAT");
                }
            }
            catch (Exception p)
            {
                b.Columns.Add("loi");
                b.Rows.Add();
                b.Rows[0]["loi"] = p.Message;
            }
            return b;
        }

        /// <summary>
        /// Makes the same CPN_MA_COD_CT call as P_CUOC_COD but returns the fee instead of writing
        /// it: the first two columns of the first row added together, or 0 on any failure, such as
        /// an empty result or an unreadable ma_dtac. A blank b_huyen is sent as "0".
        /// </summary>
        private int P_HOI_CUOC_COD(int b_tien_cod, string b_tinh, string b_huyen)
        {
            try
            {
                string b_ma_dtac = ma_dtac.Value.ToString();
                if (b_huyen == "") b_huyen = "0";
                string b_qte = "0";
                try
                {

                    object[] c = new object[] { b_ma_dtac, //0
                                     b_tien_cod,               // @tien, 
                                     b_tinh,              // @tinh, 
                                     b_huyen,              // @huyen, 
                                     b_qte
                };
                    DataTable a = dbsql.Fdt_LKE(c, "CPN_MA_COD_CT");
                    int d = int.Parse(a.Rows[0][0].ToString().Replace(",", "")) + int.Parse(a.Rows[0][1].ToString().Replace(",", ""));
                    return d;
                }
                catch
                {
                    return 0;

                }
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Moves to the first column after the current one, in band 0 column order up to b_so_cot,
        /// that is both editable (AllowEdit) and visible. It activates that cell in the active row
        /// and enters edit mode; setting i to b_so_cot ends the scan at the first hit. With no such
        /// column, the active cell stays where it is. b_so_cot must not exceed the band's column
        /// count, or Columns[i] fails.
        /// </summary>
        private void next_cell(UltraGrid gr)
        {
            string a = gr.ActiveCell.Column.Key;
            int k = gr.ActiveCell.Column.Index;

            for (int i = k + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        i = b_so_cot;
                    }

                }
            }
        }

        /// <summary>
        /// Validates tinh of the active row and, when it is valid, moves the cursor on with
        /// grid2.next_cell. With chk_tn checked, the trimmed, upper-cased code is looked up in
        /// ma_tinh of se.b_dt_tinh, and a match or any two-character code runs cuoc_chinh first. An
        /// unknown code gives a message and resets b_so_hieu_enter only when the cursor is in tinh;
        /// from the other calling columns the cursor just moves on. With chk_tn clear, the code
        /// must match a ma in dr_den's rows.
        /// </summary>
        private void ktra_tinh(UltraGrid gr)
        {

            int b_xep_tinh = 0;
            se.se_nsd a = se.Fse_KTRA();
            if (chk_tn.Checked == true)
            {

                string b_gtri_tinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                int b_row = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", b_gtri_tinh.ToUpper());
                if (b_row >= 0)
                {
                    cuoc_chinh();
                    grid2.next_cell(gr);
                }
                else
                {
                    if (b_gtri_tinh.Length == 2)
                    {
                        cuoc_chinh();
                        grid2.next_cell(gr);
                    }
                    else
                    {
                        if (gr_lke.ActiveCell.Column.Key == "tinh")
                        {
                            MessageBox.Show("Tỉnh chưa khai báo");
                            b_so_hieu_enter = "0";

                        }
                        else
                        {
                            grid2.next_cell(gr);
                        }
                    }
                }

            }
            else
            {
                string b_ma_nn = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
                try
                {
                    // A selected dr_den row overrides the typed text. With none selected, the
                    // exception is swallowed and the cell text is used.
                    b_ma_nn = dr_den.SelectedRow.Cells["ma"].Text;
                }
                catch (Exception)
                {
                }
                // This branch does not run cuoc_chinh, so the charge cells are not refreshed from
                // the database here.
                for (int i = 0; i < dr_den.Rows.Count; i++)
                {
                    if (dr_den.Rows[i].Cells["ma"].Value.ToString() == b_ma_nn)
                    {
                        grid2.next_cell(gr);
                        b_xep_tinh = 1;
                        break;
                    }
                }
                if (b_xep_tinh == 0)
                {
                    MessageBox.Show("Lỗi: mã nước không hợp lệ");
                }
                else
                {
                    // The matched code is written back, so a value picked in the dropdown replaces
                    // the cell text.
                    gr.ActiveRow.Cells["tinh"].Value = b_ma_nn;
                }
            }
        }
        private void p_tinh_next()
        {
        }
        /// <summary>
        /// Fills cuoc_phat, ma_nt, ppnl, vat and tong of the active row from the first row of
        /// CPN_BILL_DI_CUOC_PHAT_CT_XEM. The lookup is keyed on so_id, ma_dtac, the date,
        /// kluong_phat, tinh, loai_bp_phat, dv_bs and the huyen text. Any exception, including an
        /// empty result, is swallowed and leaves the cells written so far.
        /// </summary>
        private void cuoc_chinh()
        {
            DataTable dt = null;
            string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text;
            string b_ma_dtac = ma_dtac.Value.ToString();
            string b_kluong = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "").Trim();
            if (b_kluong == "") b_kluong = "0";
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;

            // A two-character tinh switches cuoc_phat, cuoc_bs and vat to a format with two
            // decimals. The format is set on the band columns, so it applies to every row.
            if (b_tinh.Length == 2)
            {
                string b_fm = "###.###.###";
                b_fm += ".##";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = b_fm;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_fm;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_fm;
            }

            string b_loai_bp_phat = gr_lke.ActiveRow.Cells["loai_bp_phat"].Text;
            string b_dv_phat = gr_lke.ActiveRow.Cells["dv_bs"].Text;
            string b_hoa_toc = gr_lke.ActiveRow.Cells["huyen"].Text;
            // Nothing is priced until kluong_phat, tinh and loai_bp_phat are all filled; a weight
            // that is blank or exactly "0" counts as missing.
            if (b_kluong == "0" || b_tinh == "" || b_loai_bp_phat == "") return;
            object[] p = new object[] {
                        b_so_id, //0
                        ma_dtac.Value, //1
                       chuyen.CNG_CSO(ngay_ht.Text),  //2
                        b_kluong, //3
                        b_tinh, //4
                        b_loai_bp_phat, //5
                        b_dv_phat, //6
                        b_hoa_toc //7
            };
            try
            {
                dt = dbsql.Fdt_LKE(p, "CPN_BILL_DI_CUOC_PHAT_CT_XEM");
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0]["cuoc_phat"].ToString();

                gr_lke.ActiveRow.Cells["ma_nt"].Value = dt.Rows[0]["ma_nt"].ToString();
                gr_lke.ActiveRow.Cells["ppnl"].Value = dt.Rows[0]["ppnl"].ToString();
                gr_lke.ActiveRow.Cells["vat"].Value = dt.Rows[0]["vat"].ToString();


                // With VAT on and no VAT in the result ("0.0000" or blank), vat is added to the
                // table as 10% of tong, rounded to whole units for VND only. For example, tong
                // 50,000 VND gives vat 5,000 and a table tong of 55,000.
                if (chk_vat.Checked)
                {
                    if (dt.Rows[0]["vat"].ToString().Trim() == "0.0000" || dt.Rows[0]["vat"].ToString().Trim() == "")
                    {
                        if (dt.Rows[0]["ma_nt"].ToString() == "VND")
                        {
                            dt.Rows[0]["vat"] = Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1, 0);
                            dt.Rows[0]["tong"] = Math.Round(double.Parse(dt.Rows[0]["tong"].ToString()), 0) + double.Parse(dt.Rows[0]["vat"].ToString());
                        }
                        else
                        {
                            dt.Rows[0]["vat"] = double.Parse(dt.Rows[0]["tong"].ToString()) * 0.1;
                            dt.Rows[0]["tong"] = double.Parse(dt.Rows[0]["tong"].ToString()) + double.Parse(dt.Rows[0]["vat"].ToString());
                        }
                    }
                }
                // tong_cuoc, which gr_lke_KeyDown runs after ktra_tinh, afterwards rewrites tong
                // and vat from cuoc_phat, ppnl and cuoc_bs.
                if (chk_vat.Checked)
                {
                    gr_lke.ActiveRow.Cells["vat"].Value = dt.Rows[0]["vat"].ToString();
                    gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(dt.Rows[0]["tong"].ToString()) + double.Parse(dt.Rows[0]["vat"].ToString()); ;

                }
                else
                {
                    gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(dt.Rows[0]["tong"].ToString());

                }
            }
            catch (Exception e)
            {
            }

        }
        /// <summary>
        /// Sets tong to cuoc_phat + cuoc_bs + ppnl, plus 10% when chk_vat is checked, and sets vat
        /// to that 10% or to 0; cells that don't parse count as 0 through chuyen_double. Example:
        /// 25,000 + 2,000 + 3,000 = 30,000 gives vat 3,000 and tong 33,000. VAT here is not
        /// rounded. If reading the row fails, for example with no active row, tong becomes "0".
        /// </summary>
        private void tong_cuoc()
        {//CÁCH TÍNH MỚI LẤY TỔNG = CUOC PHAT + CUOC BO SUNG + PPNL
            try
            {
                double b_cphat_gt = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double b_ppnl = chuyen_double(gr_lke.ActiveRow.Cells["ppnl"].Text);
                double b_cbs_gt = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_hoatoc = gr_lke.ActiveRow.Cells["huyen"].Text;

                double b_tong = b_cphat_gt + b_cbs_gt + b_ppnl;
                double b_vat = 0;
                if (chk_vat.Checked)
                {
                    b_vat = b_tong * 0.1;
                }
                else
                {
                    b_vat = 0;
                }

                double b_tien_dh = b_tong + b_vat;
                gr_lke.ActiveRow.Cells["tong"].Value = b_tong + b_vat;
                gr_lke.ActiveRow.Cells["vat"].Value = b_vat;


            }
            catch
            {
                gr_lke.ActiveRow.Cells["tong"].Value = "0";
            }
        }
        /// <summary>
        /// Parses with double.Parse under the current culture and turns any failure, including
        /// blank or null text, into 0.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double b_kq;
            try
            {
                b_kq = double.Parse(b_bien);
            }
            catch
            {
                b_kq = 0;
            }
            return b_kq;
        }

        /// <summary>
        /// Clearing chk_tn binds the dr_den dropdown as tinh's value list, which matches the dr_den
        /// check in ktra_tinh. Checking it removes the list, so tinh is typed freely and checked
        /// against se.b_dt_tinh.
        /// </summary>
        private void chk_tn_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_tn.Checked == false)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
            }
            else
            {

                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
            }
        }
    }
}
