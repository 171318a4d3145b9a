/*
 * Validates a table of imported transaction rows before they are saved, and stops at the first bad
 * value. ktra_th_bp walks every row and column of the DataTable and picks a rule by column name.
 * On a failure it shows a message box and usually focuses the cell of gr_lke with the same row and
 * column index, so the grid must hold the table's rows and columns in the same order. While it
 * walks, it overwrites the unit columns from the session and from tinh_gui, and turns blank cells
 * into "0". For each row it also checks that the charge parts add up to the total and that the
 * total plus VAT matches revenue, with exemptions chosen by session unit code and b_kieu_cty.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    /// <summary>
    /// Holds the grid and header controls that ktra_th_bp reads while validating.
    /// </summary>
    public class giao_dich_kg : Cthuvien.fnhap
    {
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_chinh;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tinh;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_kh;

        /// <summary>
        /// Its Text is compared with "VND"; the revenue checks at the end of each row only apply in
        /// that currency.
        /// </summary>
        private Cthuvien.kieu ma_nt;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dthu;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor pt_tt;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor huyen;

        private System.Windows.Forms.TextBox so_hieu;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_phat;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_nhan;

        /// <summary>
        /// Its Text is copied into every ma_dvi_htai cell of the table being validated.
        /// </summary>
        private Cthuvien.ma tinh_gui;

        /// <summary>
        /// Rows and cells are addressed by the same j and i indexes as the DataTable, and some
        /// messages read stt, tinh and ma_kh from here rather than from the table.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;

        private ToolStripStatusLabel tong_cuoc;

        /// <summary>
        /// When this is "740" or "200", a blank or zero tong_cuoc is accepted and the P-payment
        /// payer check is skipped.
        /// </summary>
        public string b_kieu_cty;

        /// <summary>
        /// Returns 1 when every row passes and 0 at the first failure, after the message has been
        /// shown; an empty table returns 1. Some cells of b_dt are changed in place (ma_dvi,
        /// ma_dvi_htai and blanks), and those changes stay even when validation fails later on.
        /// </summary>
        private int ktra_th_bp(ref System.Data.DataTable b_dt)
        {
            se.se_nsd se_info = se.Fse_KTRA();
            string s_ma_dvi = se_info.ma_dvi;
            // The customer list is used for the ma_kh check and the payer lookups below, so the
            // session preparation call is made here first whenever that list has no rows.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            for (int j = 0; j < b_dt.Rows.Count; j++)
            {
                for (int i = 0; i < b_dt.Columns.Count; i++)
                {
                    string ct = b_dt.Columns[i].ColumnName;
                    string ct1 = b_dt.Rows[j][i].ToString();
                    switch (ct)
                    {
                        case "ma_kh":
                            // Linear scan with "K" and "C" as not-found and found flags; the list
                            // value is trimmed but the cell value is not, so a cell with spaces
                            // around a valid code fails.
                            string kq = "K";
                            int i1 = 0;
                            for (; i1 < se.b_dt_ma_kh.Rows.Count; i1++)
                            {
                                if (ct1 == se.b_dt_ma_kh.Rows[i1]["ma"].ToString().Trim())
                                {
                                    kq = "C";
                                    break;
                                }
                            }
                            if (kq == "K")
                            {
                                MessageBox.Show("Mã khách hàng không hợp lệ");
                                gr_lke.Rows[j].Cells[i].Activate();
                                return 0;
                            }
                            break;
                        case "bang_cuoc":
                            {
                                // A rate table of "0" is only accepted when the khai_thac check
                                // returns "C".
                                if (ct1 == "0")
                                {
                                    if (lenh.FQL_KTRA("khai_thac") != "C")
                                    {
                                        MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                        gr_lke.Rows[j].Cells[i].Activate();
                                        return 0;
                                    }
                                }
                                break;
                            }

                        case "kluong":
                            double d_kl = chuyen.OBJ_N(ct1);
                            // A weight that converts to zero is rejected, except for units 631,
                            // 160 and 720.
                            if (d_kl == 0)
                            {
                                bool b_hop_kl = (s_ma_dvi == "631" || s_ma_dvi == "160") || s_ma_dvi == "720";
                                if (b_hop_kl)
                                {
                                }
                                else
                                {
                                    MessageBox.Show("Khối lượng không hợp lệ");
                                    gr_lke.Rows[j].Cells[i].Activate();
                                    return 0;
                                }
                            }
                            break;

                        case "tinh":
                            string uu = chuyen.OBJ_S(ct1);
                            // Destination must be set; both an empty value and "0" are rejected.
                            if (uu == "" || uu == "0")
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[j].Cells["stt"].Value.ToString());
                                gr_lke.Rows[j].Cells[i].Activate();
                                return 0;
                            }
                            break;
                        case "huyen":
                            string sVL = chuyen.OBJ_S(ct1);
                            // Only the exact strings "0" and "1" pass; for example "2" or an empty
                            // cell is rejected.
                            if (sVL != "0" & sVL != "1")
                            {
                                MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[j].Cells["stt"].Value.ToString());
                                gr_lke.Rows[j].Cells[i].Activate();
                                return 0;
                            }
                            break;
                        case "stt":
                            string uu1 = chuyen.OBJ_S(ct1);
                            try
                            {
                                // The parsed value only serves as a test. For example, "12"
                                // passes, while "12a", an empty cell or "3000000000" (beyond int
                                // range) throws and is rejected.
                                int u1 = int.Parse(uu1);
                            }
                            catch
                            {
                                MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[j].Cells["stt"].Value.ToString());
                                gr_lke.Rows[j].Cells[i].Activate();
                                return 0;
                            }
                            break;
                        case "ma_dvi":
                            // The unit column is always replaced with the logged-in unit, whatever
                            // was imported.
                            b_dt.Rows[j][i] = s_ma_dvi;
                            break;

                        case "ma_dvi_htai":
                            b_dt.Rows[j][i] = tinh_gui.Text;
                            break;
                        case "ma_tinh":
                            {
                                string sMa_tinh = b_dt.Rows[j]["ma_tinh"].ToString();
                                // A province code of exactly three characters is rejected; for
                                // example, "ABC" fails and "AB" passes. This failure does not
                                // focus any grid cell.
                                if (sMa_tinh.Length == 3)
                                {
                                    MessageBox.Show("Mã tỉnh không hợp lệ");
                                    return 0;
                                }
                                break;
                            }
                        case "tong_cuoc":
                            string u = gr_lke.Rows[j].Cells["ma_kh"].Text;
                            // Unit 250 may leave the total charge empty for the five listed
                            // customer codes, which are read from the grid's ma_kh text.
                            bool bt1 = s_ma_dvi == "250" && (u == "TTHY" || u == "TTCM" || u == "TTHCM" || u == "TTBG" || u == "TTBN");
                            if (bt1)
                            {
                            }
                            else
                            {
                                if (ct1 == "" || ct1 == "0")
                                {
                                    if ((b_kieu_cty == "740") || (b_kieu_cty == "200"))
                                    {
                                    }
                                    else
                                    {
                                        MessageBox.Show("Lỗi: Chưa nhập cước " + j.ToString() + " " + gr_lke.Rows[j].Cells["tinh"].Text);
                                        gr_lke.Rows[j].Cells[i].Activate();
                                        // After focusing the total cell, the grid moves one cell
                                        // back.
                                        gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevCell);
                                        return 0;
                                    }
                                }
                            }
                            break;
                        case "ng_nhan":
                            {
                                // The payment method in pt_tt decides what ng_nhan must hold: T
                                // needs a declared employee, P needs a payer code, and C is
                                // checked only for unit 640.
                                string u1 = b_dt.Rows[j]["pt_tt"].ToString();
                                if (u1 == "T")
                                {
                                    if (ct1 == "")
                                    {
                                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                        gr_lke.Rows[j].Cells[i].Activate();
                                        return 0;
                                    }
                                    else
                                    {
                                        // Employee codes are upper-cased before the lookup in
                                        // se.b_dt_cbo; a negative row index means the code was not
                                        // found.
                                        int row_tt = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", ct1.ToUpper());
                                        if (row_tt < 0)
                                        {
                                            MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                            return 0;
                                        }
                                    }
                                }
                                else if (u1 == "P")//TTCK
                                {
                                    bool b_knh_740 = (b_kieu_cty == "740") || (b_kieu_cty == "200");
                                    bool b_dpost = s_ma_dvi == "610";
                                    // Company types 740 and 200, and unit 610, may leave the payer
                                    // empty or unchecked.
                                    if (b_knh_740 || b_dpost)
                                    {

                                    }
                                    else
                                    {
                                        if (ct1 != "" & ct1 != "0")
                                        {
                                            string u5 = ct1;
                                            // The first character picks the payer kind and the
                                            // rest is the code looked up. For example, "K123"
                                            // searches the customer list for "123", and "D045"
                                            // searches the unit list and then the customer list
                                            // for "045".
                                            string u6 = u5.Substring(0, 1);
                                            string u7 = u5.Substring(1);
                                            if (u6 == "K")
                                            {
                                                int v2 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", u7);
                                                if (v2 < 0)
                                                {
                                                    MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                    return 0;
                                                }
                                            }
                                            else if (u6 == "D")
                                            {
                                                int v3 = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", u7);
                                                if (v3 < 0)
                                                {
                                                    v3 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", u7);//de cho phep thanh toan de cho ke toan thu ho nhanh voi ck
                                                    if (v3 < 0)
                                                    {
                                                        MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
                                                        return 0;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:" + gr_lke.Rows[j].Cells["stt"].Value.ToString());
                                                return 0;
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                                            return 0;
                                        }
                                    }
                                }
                                else if (u1.ToUpper() == "C")
                                {
                                    // Only unit 640 checks the employee code for this method, and
                                    // only when a non-blank, non-zero value was entered.
                                    if (ct1.Trim() != "" & ct1.Trim() != "0" & s_ma_dvi == "640")
                                    {
                                        int row_cbv = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", ct1.ToUpper());
                                        if (row_cbv < 0)
                                        {
                                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                                            gr_lke.Rows[j].Cells[i].Activate();
                                            gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevCell);
                                            return 0;
                                        }
                                    }
                                }
                            }
                            break;
                        case "ng_phat":
                            if (s_ma_dvi == "200")
                            {
                            }
                            break;
                    }
                    // DBNull converts to an empty string, so null database cells also become "0"
                    // here.
                    if (b_dt.Rows[j][i].ToString() == "" || b_dt.Rows[j][i] == null)
                    {
                        b_dt.Rows[j][i] = "0";
                    }

                    // These sum checks sit inside the column loop, so they run after every
                    // column's switch. A row whose totals do not match is therefore rejected right
                    // after its first column is checked, before its later columns are.
                    double d_cuoc_tong = chuyen.OBJ_N(b_dt.Rows[j]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[j]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[j]["p_phi"]) ;
                    // Rounding to four decimals absorbs floating-point noise. For example, 0.1 +
                    // 0.2 gives 0.30000000000000004, which rounds to 0.3 and then matches a stored
                    // 0.3.
                    d_cuoc_tong = Math.Round(d_cuoc_tong, 4);
                    if (d_cuoc_tong != chuyen.OBJ_N(b_dt.Rows[j]["tong_cuoc"]))
                    {
                        // Unit 631 is allowed a total that differs from the sum of its parts. For
                        // everyone else, for example, 100000 + 5000 + 2000 must equal a tong_cuoc
                        // of 107000.
                        if (s_ma_dvi != "631")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[j]["so_hieu"].ToString());
                            gr_lke.Rows[j].Activate();
                            return 0;
                        }
                    }
                    // Revenue is expected to equal the charge total plus VAT. For example, 107000
                    // + 10700 requires dthu to be 117700.
                    double d_tong = d_cuoc_tong + chuyen.OBJ_N(b_dt.Rows[j]["vat"]);
                    bool bTT = s_ma_dvi == "610" || s_ma_dvi == "590" || s_ma_dvi == "591";
                    // Units 610, 590, 591 and 631 skip the revenue check, and any other unit only
                    // runs it when the currency is VND.
                    if (bTT || s_ma_dvi == "631")
                    {

                    }
                    else
                    {
                        if (d_tong != chuyen.OBJ_N(b_dt.Rows[j]["dthu"]) & ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[j]["so_hieu"].ToString());
                            gr_lke.Rows[j].Activate();
                            return 0;
                        }
                    }
                    // For VND rows, the converted revenue dthu_qd must equal dthu, except for unit
                    // 631.
                    if (chuyen.OBJ_N(b_dt.Rows[j]["dthu_qd"]) != chuyen.OBJ_N(b_dt.Rows[j]["dthu"]) & ma_nt.Text == "VND")
                    {
                        if (s_ma_dvi != "631")//CS TÂN SƠN NHẤT 
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[j]["so_hieu"].ToString());
                            gr_lke.Rows[j].Activate();
                            return 0;
                        }
                    }
                }
            }
            return 1;
        }
    }
}
