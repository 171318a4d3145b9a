/*
 * Validates a batch of parcel rows typed into the gr_lke grid and saves it as one voucher. The
 * save button handler copies the grid into a DataTable and normalises weights, main fee, invoice
 * fields and province columns. It also turns the session pricing and piece tables into XML. Unless
 * the voucher is on hold it runs ktra_th_bp, which checks every cell, rewrites unit columns and
 * blanks, and stops at the first bad value. Only a result of 1 sends the batch to a stored
 * procedure picked by the user's unit code or b_kieu_cty. After a successful call the grid, the
 * session piece table and b_so_id_ctu are reset and the list is reloaded.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Web;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : fnhap
    {
        /// <summary>
        /// Walks b_dt row by row and cell by cell, choosing a check by column name. It returns 1
        /// when everything passes, or 0 at the first failure after showing a message and activating
        /// the grid cell with the same row and column index. Cells already visited are rewritten in
        /// place (unit columns, blanks to "0") even when a later cell fails. The caller treats 0 as
        /// "do not save", and rows after the failing one are never examined.
        /// </summary>
        private int ktra_th_bp(ref DataTable b_dt)
        {
            // Session user; its ma_dvi drives every unit-specific exception in the checks below.
            se.se_nsd b_nsd = se.Fse_KTRA();

            string ma_dvi = b_nsd.ma_dvi;

            // The ma_kh and ng_nhan lookups read se.b_dt_ma_kh, so kenh.CHUAN_BI_SO_LIEU_SESSION
            // is called first when that table has no rows; if it still has none, every ma_kh check
            // fails.
            if (se.b_dt_ma_kh.Rows.Count == 0) kenh.CHUAN_BI_SO_LIEU_SESSION();

            for (int j = 0; j < b_dt.Rows.Count; j++)
            {
                for (int i = 0; i < b_dt.Columns.Count; i++)
                {
                    string tenCot = b_dt.Columns[i].ColumnName;
                    // DBNull.ToString returns an empty string, so blank cells reach the switch as
                    // "" rather than null.
                    string giatuong = b_dt.Rows[j][i].ToString();

                    // Each case sees the raw cell text before the blank-to-"0" step further down,
                    // so an empty value is judged as "" here.
                    switch (tenCot)
                    {
                        case "so_hieu":
                            // Waybill number must pass kytu.P_KTRA_ASCII.
                            if (!kytu.P_KTRA_ASCII(giatuong))
                            {
                                MessageBox.Show("Sai ký tự bill");
                                gr_lke.Rows[j].Cells[i].Activate();
                                return 0;
                            }
                            break;
                        case "ma_kh":
                            // The flag stays "K" unless some trimmed ma in the session customer
                            // table equals the cell text exactly; the cell text itself is not
                            // trimmed, so a code with a trailing space does not match.
                            string b_mk = "K";
                            //Kiểm tra mã khách hàng ton tai
                            for (int l = 0; l < se.b_dt_ma_kh.Rows.Count; l++)
                            {
                                if (giatuong == se.b_dt_ma_kh.Rows[l]["ma"].ToString().Trim())
                                {
                                    b_mk = "C";
                                    break;
                                }
                            }
                            if (b_mk == "K")
                            {
                                MessageBox.Show("Mã khách hàng không hợp lệ");
                                gr_lke.Rows[j].Cells[i].Activate();
                                return 0;
                            }
                            break;
                        case "bang_cuoc":
                            // A rate table of "0" is accepted only when lenh.FQL_KTRA("khai_thac")
                            // returns "C". An empty value is not "0" and passes here;
                            // button2_Click later replaces empty or "0" rate tables with
                            // b_gia_loi.
                            if ( giatuong == "0")
                            {
                                if (lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    gr_lke.Rows[j].Cells[i].Activate();
                                    return 0;
                                }

                            }
                            break;
                        case "kluong":
                            double b_nbs4 = chuyen.OBJ_N(giatuong);
                            // Zero weight is rejected except for units 631, 160, 720 and 130. The
                            // value has already been scaled or stripped by button2_Click; for
                            // example 1.5 with b_kluong_kg "1" arrives here as 1500.
                            if (b_nbs4 == 0 & !(ma_dvi == "631" | ma_dvi == "160" | ma_dvi == "720" | ma_dvi == "130"))
                            {
                                MessageBox.Show("Khối lượng không hợp lệ");
                                gr_lke.Rows[j].Cells[i].Activate();
                                return 0;
                            }
                            break;
                        case "tinh":
                            string b_tinh = chuyen.OBJ_S(giatuong);
                            // Destination must be non-empty and not "0"; the message quotes the
                            // grid's stt so the user can find the row.
                            if (b_tinh == "" || b_tinh == "0")
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[j].Cells["stt"].Value.ToString());
                                gr_lke.Rows[j].Cells[i].Activate();
                                return 0;
                            }
                            break;

                        case "huyen":
                            string b_hn = chuyen.OBJ_S(giatuong);
                            // Only "0" and "1" are accepted; any other text, including empty,
                            // fails.
                            if (b_hn != "0" & b_hn != "1")
                            {
                                MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[j].Cells["stt"].Value.ToString());
                                gr_lke.Rows[j].Cells[i].Activate();
                                return 0;
                            }
                            break;
                        case "stt":
                            string b_stt = chuyen.OBJ_S(giatuong);
                            try
                            {
                                // The parsed value is discarded; the parse only proves stt is a
                                // whole number in int range, so "12" passes while "12a" or "3.0"
                                // throw and fail.
                                int b_soc3 = int.Parse(b_stt);
                            }
                            catch
                            {
                                MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[j].Cells["stt"].Value.ToString()); gr_lke.Rows[j].Cells[i].Activate();
                                return 0;
                            }
                            break;
                        case "ma_dvi":
                            // Not a check: the unit column is overwritten with the logged-in
                            // user's unit for each row reached.
                            b_dt.Rows[j][i] = ma_dvi;
                            break;
                        case "ma_dvi_htai":
                            // Current-unit column is overwritten with the text of tinh_gui.
                            b_dt.Rows[j][i] = tinh_gui.Text;
                            break;
                        case "tong_cuoc":
                            string ma_kh1 = gr_lke.Rows[j].Cells["ma_kh"].Text;

                            // For unit 250 the listed customer codes skip the missing-fee check
                            // entirely. The customer code is read from the grid cell text, not
                            // from b_dt.
                            if (ma_dvi == "250" && (ma_kh1 ==  "TTHY" | ma_kh1 == "TTCM" | ma_kh1 == "TTHCM" | ma_kh1 == "TTBG" | ma_kh1 == "TTBN"))
                            { }//Bỏ qua 
                            else
                            {
                                if (giatuong == "" || giatuong == "0")
                                {
                                    // An empty or zero total fee fails except for the listed
                                    // units, which may save a bill with no fee.
                                    if(ma_dvi != "520" & ma_dvi != "610" & ma_dvi != "590" & ma_dvi != "720" & ma_dvi != "740"
                                       & ma_dvi != "741"& ma_dvi != "150" & ma_dvi != "641" & ma_dvi != "180" & ma_dvi != "181" & ma_dvi != "182" 
                                       & ma_dvi != "183" & ma_dvi != "184" & ma_dvi !=  "185" & ma_dvi !=  "540"& ma_dvi != "330"& ma_dvi != "310"
                                       & ma_dvi != "631"& ma_dvi != "840"  & ma_dvi!=  "841"& ma_dvi!=  "842"  & ma_dvi!=  "160" & ma_dvi !=  "130")
                                    {
                                        MessageBox.Show("Lỗi: Chưa nhập cước " + j.ToString() + " " + gr_lke.Rows[j].Cells["tinh"].Text);
                                        gr_lke.Rows[j].Cells[i].Activate();
                                        // Leaves edit mode on the newly activated cell before
                                        // returning 0.
                                        gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                                        return 0;
                                    }
                                   
                                }


                            }
                            break;

                        case "ng_nhan":
                            // Payment method pt_tt decides what ng_nhan must hold. "T" needs a
                            // staff code present in se.b_dt_cbo. "P" needs a payer reference
                            // unless the unit is listed below. Any other pt_tt needs nothing.
                            string b_pt_tt = b_dt.Rows[j]["pt_tt"].ToString();
                            if (b_pt_tt == "T")
                            {
                                if (giatuong == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    gr_lke.Rows[j].Cells[i].Activate();
                                    return 0;
                                }
                                // A negative index from Fi_TIM_ROW is treated as not found.
                                int b_curow = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", giatuong);
                                if (b_curow < 0)
                                {
                                    MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                    return 0;
                                }
                            }
                            if (b_pt_tt == "P")
                            {
                                // The "P" payer check is skipped for every listed unit and also
                                // whenever b_kieu_cty is "560", because that test is part of the
                                // same & chain.
                                if (ma_dvi != "650" & ma_dvi != "680" & ma_dvi != "681" & ma_dvi != "682" & ma_dvi != "683" & ma_dvi != "684"
                                  & ma_dvi != "685" & ma_dvi != "686" & ma_dvi != "687" & ma_dvi != "688" & ma_dvi != "689"
                                  & ma_dvi != "690" & ma_dvi != "691"
                                  & ma_dvi != "160" & ma_dvi != "260" & ma_dvi != "261" & ma_dvi != "262" & ma_dvi != "710" & ma_dvi != "720"
                                  & ma_dvi != "630" & ma_dvi != "631"
                                  & ma_dvi != "730" & ma_dvi != "740" & ma_dvi != "170" & ma_dvi != "171" & ma_dvi != "172" & ma_dvi != "685" & ma_dvi != "686"
                                  & ma_dvi != "687" & ma_dvi != "688" & ma_dvi != "689" & ma_dvi != "690" & ma_dvi != "691" & ma_dvi != "610" & ma_dvi != "611"
                                  & ma_dvi != "612" & ma_dvi != "590" & ma_dvi != "613" & ma_dvi != "614"
                                  & ma_dvi != "760" & ma_dvi != "144" & ma_dvi != "141" & ma_dvi != "140" & ma_dvi != "180" & ma_dvi != "181"
                                  & ma_dvi != "182" & ma_dvi != "183" & ma_dvi != "184" & ma_dvi != "110" & ma_dvi != "120" & ma_dvi != "150"
                                  & ma_dvi != "190" & ma_dvi != "641" & ma_dvi != "280" & ma_dvi != "300" & ma_dvi != "260" & ma_dvi != "310"
                                  & ma_dvi != "320" & ma_dvi != "330" & ma_dvi != "350" & ma_dvi != "642" & ma_dvi != "380" & ma_dvi != "390"
                                  & ma_dvi != "400" & ma_dvi != "290" & ma_dvi != "420" & ma_dvi != "430"
                                  & ma_dvi != "440" & ma_dvi != "460" & ma_dvi != "210" & ma_dvi != "500" & ma_dvi != "220" & ma_dvi != "340"
                                  & ma_dvi != "660" & ma_dvi != "550" & ma_dvi != "510" & ma_dvi != "580" & ma_dvi != "240" & ma_dvi != "590"
                                  & ma_dvi != "570" & ma_dvi != "100" & ma_dvi != "820" & ma_dvi != "530" & ma_dvi != "531" & ma_dvi != "533" & ma_dvi != "534"
                                  & ma_dvi != "535" & ma_dvi != "480" & b_kieu_cty != "560" & ma_dvi != "150")
                                {
 
                                    // The payer reference is a prefix letter plus a code. "K" is
                                    // followed by a customer code from se.b_dt_ma_kh; "D" by a
                                    // code from se.b_dt_dvi or, failing that, se.b_dt_ma_kh. For
                                    // example "KABC" looks up "ABC" as a customer, and a lone "K"
                                    // looks up an empty code. Empty, "0" or any other prefix is
                                    // rejected.
                                    if (giatuong != "" & giatuong != "0")
                                    {

                                        string b_kt = giatuong;
                                        string b_st = b_kt.Substring(0, 1);
                                        string b_ma = b_kt.Substring(1);
                                        if (b_st == "K")
                                        {
                                            int b_curow = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma);
                                            if (b_curow < 0)
                                            {
                                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                return 0;
                                            }
                                        }
                                        else
                                        {
                                            if (b_st == "D")
                                            {
                                                int b_curow = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", b_ma);
                                                if (b_curow < 0)
                                                {
                                                    b_curow = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma);
                                                    if (b_curow < 0)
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
                                    }
                                    else
                                    {
                                        MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                                        return 0;
                                    }
                                }

                            }
                            break;
                            


                        case "ng_phat":
                            if (ma_dvi == "200")
                            {

                            }
                            break;
                        case "ma_tinh":
                            // Reads ma_tinh from the row by name instead of using giatuong; only a
                            // length of exactly 3 fails here.
                            string b_ma6 = b_dt.Rows[j]["ma_tinh"].ToString();
                            if (b_ma6.Length == 3)
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;
                            }
                            break;
                    }

                  

                    // Ô trống thì set bằng không
                    if (b_dt.Rows[j][i].ToString() == "" || b_dt.Rows[j][i] == null)
                        b_dt.Rows[j][i] = "0";

                    // KT lệch đồng bộ
                    double b_t11 = chuyen.OBJ_N(b_dt.Rows[j]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[j]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[j]["p_phi"]);
                    // Main fee, extra fee and p_phi are summed, rounded to 4 decimals, then
                    // rounded to a whole number away from zero and compared with tong_cuoc,
                    // allowing a gap of 1. Example: 10000 + 2000.5 + 0 gives 12000.5, rounded
                    // 12001; a tong_cuoc of 12000 differs by 1 and passes, 11999 fails. This block
                    // is inside the column loop, so a row with mismatched fees fails as soon as
                    // its first cell has been handled.
                    b_t11 = Math.Round(b_t11, 4); // làm tròn trước
                    if (Math.Abs(Math.Round(b_t11, 0, MidpointRounding.AwayFromZero) - chuyen.OBJ_N(b_dt.Rows[j]["tong_cuoc"])) > 1)
                    {

                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[j]["so_hieu"].ToString());
                        gr_lke.Rows[j].Activate();



                        return 0;
                    }

                    double b_t12 = b_t11 + chuyen.OBJ_N(b_dt.Rows[j]["vat"]);
                    // Units 610 and 590 skip this check. For other units, in VND, the fee sum plus
                    // vat is rounded with Math.Round's default to-even rule and must be within 1
                    // of dthu. Example: 12000.5 + 1200 = 13200.5 rounds to 13200, so a dthu of
                    // 13201 passes.
                    if (ma_dvi != "610" & ma_dvi != "590")
                    {
                        if (Math.Abs(Math.Round(b_t12, 0) - chuyen.OBJ_N(b_dt.Rows[j]["dthu"])) > 1 & ma_nt.Text == "VND")
                        {

                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[j]["so_hieu"].ToString());
                            gr_lke.Rows[j].Activate();




                            return 0;
                        }
                    }

                    // Converted revenue dthu_qd must be within 1 of dthu. It is checked only when
                    // the currency box shows VND, so other currencies skip both revenue checks.
                    if (Math.Abs(chuyen.OBJ_N(b_dt.Rows[j]["dthu_qd"]) - chuyen.OBJ_N(b_dt.Rows[j]["dthu"])) > 1 & ma_nt.Text == "VND")
                    {

                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[j]["so_hieu"].ToString());
                        gr_lke.Rows[j].Activate();




                        return 0;
                    }
                }
            }
            // Reached only after every cell of every row has passed; an empty table also returns
            // 1.
            return 1;
        }
        /// <summary>
        /// Save handler: builds the batch from the grid, prepares it, validates it unless the
        /// voucher is held, then calls the unit's stored procedure. Every early return happens
        /// before any database call and leaves the grid rows in place, so the user can correct them
        /// and save again.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0" & trang_thai.Text != "Treo")
            {
                if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                {
                }
            }

            se.se_nsd b_nsd = se.Fse_KTRA();

            // Status "T" (trang_thai shows "Treo") skips ktra_th_bp; any other text saves as "D"
            // and is fully validated.
            string b_trang_thai = "D";
            if (trang_thai.Text == "Treo") b_trang_thai = "T";

            // Voucher name is required; nothing else runs while it is blank.
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
            }
            else
            {
                // All later steps edit b_dtt, the table built from gr_lke by grid2.Fdt_GRID_BANG.
                DataTable b_dtt = grid2.Fdt_GRID_BANG(gr_lke);

                for (int j = 0; j < b_dtt.Rows.Count; j++)
                {//kluong_qd,kluong
                    // With b_kluong_kg "1" both weights are multiplied by 1000, so 2.5 becomes
                    // 2500.
                    if (b_kluong_kg == "1")
                    {
                        b_dtt.Rows[j]["kluong_qd"] = double.Parse(b_dtt.Rows[j]["kluong_qd"].ToString()) * 1000;
                        b_dtt.Rows[j]["kluong"] = double.Parse(b_dtt.Rows[j]["kluong"].ToString()) * 1000;
                    }
                    else
                    {
                        // Otherwise commas are removed and an all-zero fraction is stripped,
                        // trying the longest run of zeros first so the whole fraction goes. For
                        // example "1,250.000" loses its comma, matches none of ".000000", ".00000"
                        // and ".0000", then matches ".000" and becomes "1250". Trying ".0" first
                        // would turn "12.000" into "1200".
                        b_dtt.Rows[j]["kluong_qd"] = b_dtt.Rows[j]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                        b_dtt.Rows[j]["kluong_qd"] = b_dtt.Rows[j]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                        b_dtt.Rows[j]["kluong_qd"] = b_dtt.Rows[j]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                        b_dtt.Rows[j]["kluong_qd"] = b_dtt.Rows[j]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                        b_dtt.Rows[j]["kluong_qd"] = b_dtt.Rows[j]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                        b_dtt.Rows[j]["kluong_qd"] = b_dtt.Rows[j]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");

                        b_dtt.Rows[j]["kluong"] = b_dtt.Rows[j]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                        b_dtt.Rows[j]["kluong"] = b_dtt.Rows[j]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                        b_dtt.Rows[j]["kluong"] = b_dtt.Rows[j]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                        b_dtt.Rows[j]["kluong"] = b_dtt.Rows[j]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                        b_dtt.Rows[j]["kluong"] = b_dtt.Rows[j]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                        b_dtt.Rows[j]["kluong"] = b_dtt.Rows[j]["kluong"].ToString().Replace(",", "").Replace(".0", "");
                    }

                   
                    b_dtt.Rows[j]["ma_dvi_htai"] = tinh_gui.Text;

             
                  
                    // Main fee is rounded to a whole number away from zero, so 15000.5 becomes
                    // 15001, before the fee checks use it.
                    b_dtt.Rows[j]["cuoc_chinh"] = Math.Round(double.Parse(b_dtt.Rows[j]["cuoc_chinh"].ToString()), 0, MidpointRounding.AwayFromZero);

                    // A ma_tinh of length 3 or 4 stops the save and reports the 1-based row
                    // number, so the third row is reported as 3.
                    if (b_dtt.Rows[j]["ma_tinh"].ToString().Length == 3|| b_dtt.Rows[j]["ma_tinh"].ToString().Length == 4)
                    {
                        MessageBox.Show("loi:sai ma tinh dòng "+(j+1).ToString()+":loi");
                        return;
                    }
                    // When no invoice amount is entered, the COD amount becomes the invoice amount
                    // and the waybill number becomes the invoice number, both with commas removed.
                    if (b_dtt.Rows[j]["tien_hd"].ToString().Trim() == "" || b_dtt.Rows[j]["tien_hd"].ToString().Trim()== "0")
                    {
                        b_dtt.Rows[j]["tien_hd"] = b_dtt.Rows[j]["cod"].ToString().Replace(",", ""); 
                        b_dtt.Rows[j]["so_hd"] = b_dtt.Rows[j]["so_hieu"].ToString().Replace(",", ""); 
                    }


                    se.se_nsd b_nsd1 = se.Fse_KTRA();
                    // Unit 570 rejects any row whose vung_sau contains the text "01,13".
                    if (b_nsd1.ma_dvi == "570")
                    {
                        if (b_dtt.Rows[j]["vung_sau"].ToString().Contains("01,13") == true)
                        {
                            MessageBox.Show("Lỗi: dịch vụ " + b_dtt.Rows[j]["vung_sau"].ToString());
                            return;
                        }
                    }
                }


                // bang.P_DON on so_hieu runs only when chk_bill_td is unchecked.
                if (!chk_bill_td.Checked) bang.P_DON(ref b_dtt, "so_hieu");

                // Default rate table. Each block below sets it only while it is still "" or "0",
                // so the first match wins. Units in the long list, or any unit when b_kieu_cty is
                // "560", get "TUPHAT". Units 530, 533, 534 and 535 get "VIPTP", and unit 630 gets
                // "ASEAN". Any other unit keeps "".
                string b_gia_loi = "";

                // The & chain is true when the unit is in none of the listed codes, so its
                // negation selects the listed units.
                if (!(b_nsd.ma_dvi != "650" & b_nsd.ma_dvi != "680" & b_nsd.ma_dvi != "681" & b_nsd.ma_dvi != "682" & b_nsd.ma_dvi != "683"
                 & b_nsd.ma_dvi != "160" & b_nsd.ma_dvi != "260" & b_nsd.ma_dvi != "261" & b_nsd.ma_dvi != "262" & b_nsd.ma_dvi != "710" & b_nsd.ma_dvi != "720"
                  & b_nsd.ma_dvi != "730" & b_nsd.ma_dvi != "740" & b_nsd.ma_dvi != "170" & b_nsd.ma_dvi != "171" & b_nsd.ma_dvi != "172" & b_nsd.ma_dvi != "680" & b_nsd.ma_dvi != "681" & b_nsd.ma_dvi != "682"
                  & b_nsd.ma_dvi != "683" & b_nsd.ma_dvi != "684" & b_nsd.ma_dvi != "685" & b_nsd.ma_dvi != "686" & b_nsd.ma_dvi != "687" & b_nsd.ma_dvi != "688"
                  & b_nsd.ma_dvi != "689" & b_nsd.ma_dvi != "690" & b_nsd.ma_dvi != "691" & b_nsd.ma_dvi != "760" & b_nsd.ma_dvi != "144" & b_nsd.ma_dvi != "141"
                  & b_nsd.ma_dvi != "140" & b_nsd.ma_dvi != "180" & b_nsd.ma_dvi != "181" & b_nsd.ma_dvi != "182" & b_nsd.ma_dvi != "183" & b_nsd.ma_dvi != "184"
                  & b_nsd.ma_dvi != "110" & b_nsd.ma_dvi != "120" & b_nsd.ma_dvi != "150" & b_nsd.ma_dvi != "190" & b_nsd.ma_dvi != "641"
                  & b_nsd.ma_dvi != "280" & b_nsd.ma_dvi != "300" & b_nsd.ma_dvi != "260" & b_nsd.ma_dvi != "310" & b_nsd.ma_dvi != "320" & b_nsd.ma_dvi != "330" & b_nsd.ma_dvi != "350" & b_nsd.ma_dvi != "642"
                  & b_nsd.ma_dvi != "380" & b_nsd.ma_dvi != "390" & b_nsd.ma_dvi != "400" & b_nsd.ma_dvi != "290" & b_nsd.ma_dvi != "420" & b_nsd.ma_dvi != "430"
                  & b_nsd.ma_dvi != "440" & b_nsd.ma_dvi != "460"  & b_nsd.ma_dvi != "500" & b_nsd.ma_dvi != "220" & b_nsd.ma_dvi != "340"
                  & b_nsd.ma_dvi != "660" & b_nsd.ma_dvi != "631" & b_nsd.ma_dvi != "550" & b_nsd.ma_dvi != "510" & b_nsd.ma_dvi != "580" & b_nsd.ma_dvi != "240" & b_nsd.ma_dvi != "590"
                  & b_nsd.ma_dvi != "570" & b_nsd.ma_dvi != "100" & b_nsd.ma_dvi != "820" & b_nsd.ma_dvi != "531"  & b_nsd.ma_dvi != "480" & b_nsd.ma_dvi != "150" ) | b_kieu_cty == "560") 
                {
                    if (b_gia_loi == "" || b_gia_loi == "0")
                        b_gia_loi = "TUPHAT";
                }
                if (b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "533" || b_nsd.ma_dvi == "534" || b_nsd.ma_dvi == "535")
                {
                    if (b_gia_loi == "" || b_gia_loi == "0")
                        b_gia_loi = "VIPTP";
                }

                if (b_nsd.ma_dvi == "630")
                {
                    if (b_gia_loi == "" || b_gia_loi == "0")
                        b_gia_loi = "ASEAN";
                }

                DataTable b_bbdv=new DataTable();
                try
                {
                    // Pricing rows come from a copy of se.dv_gt. If the copy throws, for example
                    // because se.dv_gt is null, a one-column, one-row empty table is used so a
                    // kgia XML is still built.
                    b_bbdv = se.dv_gt.Copy();
                }
                catch
                {
                    b_bbdv.Columns.Add();
                    b_bbdv.Rows.Add();
                }

                try
                {
                // Rows from b_dt_dv_cd are appended when present; any error is ignored and the
                // copied rows are kept.
                if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref b_bbdv,b_dt_dv_cd);
                }
                catch
                {
                }

                bang.P_TENCOL_LOW(ref b_bbdv);
                b_bbdv.TableName = "kgia";
                // b_kg goes to every procedure as the second argument.
                string b_kg = bang.bang_xml(b_bbdv);

                DataTable b_so_kien=new DataTable();
                try
                {
                    // Piece table from se.b_dt_sk uses the same fallback. A successful save sets
                    // se.b_dt_sk to null, so the next save takes the fallback unless the table is
                    // filled again.
                    b_so_kien = se.b_dt_sk.Copy();
                }
                catch
                {
                    b_so_kien.Columns.Add();
                    b_so_kien.Rows.Add();
                }
                
                try
                {
                    bang.P_BO_HANG(ref b_so_kien, "so_id", "");
                }
                catch
                { }
                bang.P_TENCOL_LOW(ref b_so_kien);
                b_so_kien.TableName = "so_kien";
                // b_sk is sent only in b_v2, which goes to CPN_GD_BP_LUU_210 and CPN_GD_BP_LUU_SK.
                string b_sk = bang.bang_xml(b_so_kien);

                string b_ng_tao = "";

                try
                {
                    b_ng_tao = b_dtt.Rows[0]["nsd"].ToString().Trim();
                }
                catch { }

                // Batch table is named "bp" and gets a ma_tke column, which is set to "0" for each
                // row in the loop below.
                b_dtt.TableName = "bp";
                b_dtt.Columns.Add("ma_tke", typeof(string));
                bang.P_THEM_COL(ref b_dtt, new[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });

                string b_knoi = "";

                try
                {
                    // If knoi has no selected value the exception is swallowed and "" is sent.
                    b_knoi = knoi.SelectedValue.ToString();
                }
                catch { }
                for (int j = 0; j < b_dtt.Rows.Count; j++)
                {
                    // Province columns are aligned by currency, service type and b_cuoc_qt_vnd.
                    // VND with "K", or TN with "C", copies ma_tinh into tinh. QT with "C" copies
                    // tinh into ma_tinh. Other combinations leave both as entered.
                    if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                    {
                        b_dtt.Rows[j]["tinh"] = b_dtt.Rows[j]["ma_tinh"].ToString();
                    }
                    if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")//thu cước trong nước
                    {
                        b_dtt.Rows[j]["tinh"] = b_dtt.Rows[j]["ma_tinh"].ToString();
                    }

                    if (tn_qt.Text == "QT" & b_cuoc_qt_vnd == "C")
                    {
                        b_dtt.Rows[j]["ma_tinh"] = b_dtt.Rows[j]["tinh"].ToString();
                    }
                    
                
                    b_dtt.Rows[j]["ma_tke"] = "0";
               
                }
                // ma_tinh has already been read in the loop above before bang.P_BO_COT is called
                // with it here.
                bang.P_DOI_VTRI(ref b_dtt, "kluong", "vung_sau");
                bang.P_BO_COT(ref b_dtt, new[] { "ma_tinh" });
                bang.P_BO_COT(ref b_dtt, new[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" , "knoi" });

                // An empty batch only shows a message; nothing is saved.
                if (b_dtt.Rows.Count == 0) MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                else
                {
                    int b_th1 = 0;
                    if (b_trang_thai == "D")
                    {
                        try
                        {

                            // An exception inside validation is shown and b_th1 stays 0, so the
                            // save is abandoned as for a failed check.
                            b_th1 = ktra_th_bp(ref b_dtt);

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Lỗi:" + ex.Message);
                        }

                        // Runs whatever the validation result. Empty or "0" rate tables get
                        // b_gia_loi, which is itself "" for units matched by no rule.
                        for (int j = 0; j < b_dtt.Rows.Count; j++)
                        {
                            if (b_dtt.Rows[j]["bang_cuoc"].ToString() == "" || b_dtt.Rows[j]["bang_cuoc"].ToString() == "0")
                            {
                                b_dtt.Rows[j]["bang_cuoc"] = b_gia_loi;
                            }
                        }
                    }
                    else
                    {
                        // Held vouchers skip validation. Blanks become "0", the unit becomes the
                        // user's, and bang_cuoc is overwritten with b_gia_loi on every row, even
                        // where it was filled.
                        b_th1 = 1;
                        for (int j = 0; j < b_dtt.Rows.Count; j++)
                        {
                            for (int i = 0; i < b_dtt.Columns.Count; i++)
                            {
                                if (b_dtt.Rows[j][i].ToString() == "")
                                    b_dtt.Rows[j][i] = "0";
                            }
                            b_dtt.Rows[j]["ma_dvi"] = b_nsd.ma_dvi;
                            b_dtt.Rows[j]["bang_cuoc"] = b_gia_loi;
                        }
                    }
                    if (b_th1 == 0) return;
                    string b_ngay = "K";
                    // "C" only when chk_ngay is both checked and visible; b_ngay is sent only in
                    // v3.
                    if (chk_ngay.Checked && chk_ngay.Visible == true) b_ngay = "C";
                    // After serialising, each & and ' in the XML text is replaced by its entity
                    // form before the text goes to the procedure.
                    string b_xml = bang.bang_xml(b_dtt).Replace("&", "&amp;").Replace("'", "&apos;");
                    int b_ng_nh = 0;
                    // Entry date becomes an integer. Text with a "/" sends its first 10 characters
                    // through chuyen.CNG_SO. Otherwise the text is read as ddMMyyyy digits, and
                    // positions 4-7, 2-3 and 0-1 are joined into yyyyMMdd.
                    if (ngay_nh.Text.Contains("/"))
                        b_ng_nh = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                    else
                    {
                        b_ng_nh = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                    }


                    int b_so_tui = 0;
                    try
                    {
                        // Bag number; empty or non-numeric text leaves it at 0.
                        b_so_tui = int.Parse(tui_so.Text);
                    }
                    catch { }

                    string b_ma_nt = ma_nt.Text;

                    string b_qt = "0";
                    // b_qt becomes "1" whenever b_so_id_sdbs is not "0".
                    if (b_so_id_sdbs!="0")
                    {
                        b_qt = "1";
                    }
                    try
                    {
                        // Three argument lists: b_v1 is the base, b_v2 inserts b_sk after b_kg,
                        // and v3 appends b_ngay. Each procedure below gets a fixed one of them, so
                        // a change to a procedure's parameters must match the list passed to it.
                        object[] b_v1 = { b_xml, b_kg, b_ng_nh, ten_ctu.Text, b_so_id_ctu, b_so_tui, b_ma_nt, b_trang_thai, b_qt, b_knoi,gio_nh.Text };

                        object[] b_v2 = { b_xml, b_kg, b_sk, b_ng_nh, ten_ctu.Text, b_so_id_ctu, b_so_tui, b_ma_nt, b_trang_thai, b_qt, b_knoi, gio_nh.Text };
                        object[] v3 = { b_xml, b_kg, b_ng_nh, ten_ctu.Text, b_so_id_ctu, b_so_tui, b_ma_nt, b_trang_thai, b_qt, b_knoi, gio_nh.Text,b_ngay };

            


                        // Unit codes are tested in a fixed order and the first match wins;
                        // b_kieu_cty "560" counts only when the unit matched none of them, and
                        // everything else goes to CPN_GD_BP_LUU_CUNG_NGAY. For example unit 631
                        // goes to CPN_GD_BP_LUU_SK with b_v2, and unit 531 goes to
                        // CPN_GD_BP_LUU_530 with v3.
                        if (b_nsd.ma_dvi == "2100")
                        {
                            dbsql.P_GOIHAM(b_v2, "CPN_GD_BP_LUU_210");
                        }
                        else
                        {
                            if (b_nsd.ma_dvi=="540" || b_nsd.ma_dvi=="682" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "631")
                            {
                                dbsql.P_GOIHAM(b_v2, "CPN_GD_BP_LUU_SK");
                            }
                            else
                            {
                                if (b_nsd.ma_dvi == "150")
                                {
                                    dbsql.P_GOIHAM(b_v1, "CPN_GD_BP_LUU_150");
                                }
                                else
                                {
                                    if (b_nsd.ma_dvi == "330")
                                    {
                                        dbsql.P_GOIHAM(v3, "CPN_GD_BP_LUU_330_1");
                                    }
                                    else
                                    {
                                        if (b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "533" || b_nsd.ma_dvi == "531"  || b_nsd.ma_dvi == "534" || b_nsd.ma_dvi == "535")
                                        {
                                            dbsql.P_GOIHAM(v3, "CPN_GD_BP_LUU_530");
                                        }
                                        else
                                        {
                                            if (b_nsd.ma_dvi == "570")
                                            {
                                                dbsql.P_GOIHAM(v3, "CPN_GD_BP_LUU_570");
                                            }
                                            else
                                            {
                                                if (b_kieu_cty == "560")
                                                {
                                                    dbsql.P_GOIHAM(v3, "CPN_GD_BP_LUU_560");
                                                }
                                                else
                                                    dbsql.P_GOIHAM(v3, "CPN_GD_BP_LUU_CUNG_NGAY");
                                            }
                                        }
                                    }

                                }
                            }
                        }

                        // Reached only when the procedure call returned without an exception. The
                        // grid is rebound to an emptied data source, the session piece table is
                        // dropped, the list is reloaded through P_LKE, and b_so_id_ctu goes back
                        // to "0" for the next voucher.
                        ultraDataSource1.Rows.Clear();
                        gr_lke.DataSource = ultraDataSource1;
                        se.b_dt_sk = null;
                        P_LKE();
                        b_so_id_ctu = "0";

                        button5.Focus();
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        // Database errors and other errors are both shown as a message. The reset
                        // above is skipped, so the grid keeps its rows and the batch can be saved
                        // again.
                        MessageBox.Show("loi: " + ex.Message);

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("loi: " + ex.Message);
                    }
                }

            }
        }
        /// <summary>
        /// Clicking gr_ctu calls CHUYEN_HANG with "0" for both arguments.
        /// </summary>
        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG("0", "0");
        }

    }
}
