using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Cthuvien;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.TabStrip;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinToolTip;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : Cthuvien.fnhap
    {
        /// <summary>
        /// Checks every cell of the batch and returns 1 when all rows pass or 0 at the first
        /// failure, after showing a message and usually activating the offending grid cell. It also
        /// writes values back into b_dt: ma_dvi and ma_dvi_htai are overwritten, and empty cells
        /// become "0".
        /// </summary>
        private int ktra_th_bp(ref DataTable b_dt)
        {
            var dvi = se.Fse_KTRA();
            string ma = dvi.ma_dvi;
            // The customer table is filled on demand, so the "ma_kh" check below has something to
            // match against. If it is still empty after this call, every customer code is
            // rejected.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }

            // Row k of b_dt is taken to be row k of gr_lke, which is how the grid cell is
            // activated on an error. That holds only while b_dt has the grid's row order and row
            // count.
            for (int k = 0; k < b_dt.Rows.Count; k++)
            {
                for (int n = 0; n < b_dt.Columns.Count; n++)
                {
                    string TenCot = b_dt.Columns[n].ColumnName;
                    string s = b_dt.Rows[k][n].ToString();
                    switch (TenCot)
                    {
                        case "so_hieu":
                            // An item number with any non-ASCII character stops the whole batch.
                            if (kytu.P_KTRA_ASCII(s) == false)
                            {
                                MessageBox.Show("Sai ký tự bill");
                                this.gr_lke.Rows[k].Cells[n].Activate();
                                return 0;
                            }
                            break;
                        case "ma_kh":
                            // Linear search on the trimmed "ma" column. The entered code itself is
                            // not trimmed, so a trailing space makes it fail to match.
                            string bs = "K"; int ma_kh = 0;
                            while (ma_kh < se.b_dt_ma_kh.Rows.Count)
                            {
                                if (s == se.b_dt_ma_kh.Rows[ma_kh]["ma"].ToString().Trim())
                                {
                                    bs = "C"; break;
                                }
                                ma_kh++;
                            }
                            if (bs == "K")
                            {
                                MessageBox.Show("Mã khách hàng không hợp lệ");
                                this.gr_lke.Rows[k].Cells[n].Activate();
                                return 0;
                            }
                            break;
                        case "bang_cuoc":
                            // A pricing table of "0" is allowed only when FQL_KTRA("khai_thac")
                            // returns "C". Otherwise the user must choose a route first.
                            if (s == "0")
                            {
                                if (lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    this.gr_lke.Rows[k].Cells[n].Activate();
                                    return 0;
                                }

                            }
                            break;
                        case "kluong":
                            {
                                double ichu = chuyen.OBJ_N(s);
                                // Zero weight, including text that OBJ_N turns into 0, is accepted
                                // only for the branches listed here. Every other branch rejects
                                // it.
                                if (ichu == 0)
                                {
                                    if ((dvi.ma_dvi == "631") || (dvi.ma_dvi == "160") || (dvi.ma_dvi == "720") || (dvi.ma_dvi == "130"))
                                    {

                                    }
                                    else
                                    {
                                        MessageBox.Show("Khối lượng không hợp lệ");
                                        gr_lke.Rows[k].Cells[n].Activate();
                                        return 0;
                                    }
                                }
                            }
                            break;
                        case "tinh":
                            {
                                string ma_tinh = chuyen.OBJ_S(s);
                                // An empty or "0" destination is rejected. The message quotes the
                                // row's stt cell from the grid, not from b_dt.
                                if (ma_tinh == "" || ma_tinh == "0")
                                {
                                    
                                    MessageBox.Show("Nơi đến không hợp lệ STT: " + this.gr_lke.Rows[k].Cells["stt"].Value.ToString());
                                    this.gr_lke.Rows[k].Cells[n].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "huyen":
                            {
                                string huyen = chuyen.OBJ_S(s);
                                // Only "0" and "1" are accepted as huyen values.
                                if ((huyen != "0") & (huyen != "1"))
                                {
                                    MessageBox.Show("Huyện không hợp lệ STT: " + this.gr_lke.Rows[k].Cells["stt"].Value.ToString());
                                    this.gr_lke.Rows[k].Cells[n].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "stt":
                            {
                                string stt = chuyen.OBJ_S(s);
                                try
                                {
                                    // Parsed only to prove stt is an integer. The value is thrown
                                    // away.
                                    int so = int.Parse(stt);
                                }
                                catch
                                {
                                    MessageBox.Show("STT không hợp lệ -STT: " + this.gr_lke.Rows[k].Cells["stt"].Value.ToString());
                                    this.gr_lke.Rows[k].Cells[n].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "ma_dvi":
                            // Each row's unit is forced to the logged-in branch, whatever the grid
                            // held.
                            b_dt.Rows[k][n] = ma;
                            break;
                        case "ma_dvi_htai":
                            b_dt.Rows[k][n] = tinh_gui.Text;
                            break;
                        case "tong_cuoc":
                            string mkh = gr_lke.Rows[k].Cells["ma_kh"].Text;
                            // For branch 250, these customer codes skip the check that a total fee
                            // was entered.
                            if ((dvi.ma_dvi == "250") && ((mkh == "TTHY") || (mkh == "TTCM") || (mkh == "TTHCM") || (mkh == "TTBG") || (mkh == "TTBN")))
                            {

                            }
                            else
                            if (s == "" || s == "0")
                            {
                                // These branches may save a row with an empty or zero total fee.
                                // For all others it is an error.
                                if ((dvi.ma_dvi == "520") || (dvi.ma_dvi == "610") || (dvi.ma_dvi == "590") || (dvi.ma_dvi == "720") || (dvi.ma_dvi == "740") || (dvi.ma_dvi == "741") || (dvi.ma_dvi == "150") ||
                                (dvi.ma_dvi == "641") || (dvi.ma_dvi == "180") || (dvi.ma_dvi == "181") || (dvi.ma_dvi == "182") || (dvi.ma_dvi == "183") || (dvi.ma_dvi == "184") || (dvi.ma_dvi == "185") || (dvi.ma_dvi == "540") || (dvi.ma_dvi == "330") || (dvi.ma_dvi == "310") || (dvi.ma_dvi == "631") || (dvi.ma_dvi == "840") || (dvi.ma_dvi == "841") || (dvi.ma_dvi == "842") || (dvi.ma_dvi == "160")
                                || (dvi.ma_dvi == "130")
                                    )
                                {

                                }
                                else
                                {
                                    MessageBox.Show("Lỗi: Chưa nhập cước " + k.ToString() + " " + this.gr_lke.Rows[k].Cells["tinh"].Text);
                                    this.gr_lke.Rows[k].Cells[n].Activate();
                                    // Moves the grid back one row after activating the cell.
                                    this.gr_lke.PerformAction(UltraGridAction.PrevRow);
                                    return 0;
                                }

                            }
                            break;
                        case "ng_nhan":
                            // The payer type decides which check runs. "T" needs a staff code
                            // found in se.b_dt_cbo. "P" needs, for the listed branches, a code
                            // that starts with K or D.
                            string ptt = b_dt.Rows[k]["pt_tt"].ToString();
                            if (ptt == "T")
                            {
                                if (s == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    this.gr_lke.Rows[k].Cells[n].Activate();
                                    return 0;
                                }
                                int row = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", s);
                                if (row < 0)
                                {
                                    MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                    return 0;
                                }
                            }
                            else if (ptt == "P")
                            {
                                if (((dvi.ma_dvi == "650") || (dvi.ma_dvi == "680") || (dvi.ma_dvi == "681") || (dvi.ma_dvi == "682") || (dvi.ma_dvi == "683") || (dvi.ma_dvi == "684")
                                    || (dvi.ma_dvi == "685") || (dvi.ma_dvi == "686") || (dvi.ma_dvi == "687") || (dvi.ma_dvi == "688") || (dvi.ma_dvi == "689") || (dvi.ma_dvi == "690") || (dvi.ma_dvi == "691")
                                    || (dvi.ma_dvi == "160") || (dvi.ma_dvi == "260") || (dvi.ma_dvi == "261") || (dvi.ma_dvi == "262") || (dvi.ma_dvi == "720") || (dvi.ma_dvi == "710") || (dvi.ma_dvi == "630") || (dvi.ma_dvi == "631") || (dvi.ma_dvi == "740")
                                    || (dvi.ma_dvi == "730") || (dvi.ma_dvi == "170") || (dvi.ma_dvi == "171") || (dvi.ma_dvi == "172") || (dvi.ma_dvi == "685") || (dvi.ma_dvi == "686") || (dvi.ma_dvi == "687") || (dvi.ma_dvi == "688") || (dvi.ma_dvi == "689") || (dvi.ma_dvi == "690") || (dvi.ma_dvi == "691")
                                    || (dvi.ma_dvi == "610") || (dvi.ma_dvi == "611") || (dvi.ma_dvi == "612") || (dvi.ma_dvi == "590") || (dvi.ma_dvi == "613") || (dvi.ma_dvi == "614") || (dvi.ma_dvi == "760") || (dvi.ma_dvi == "144") || (dvi.ma_dvi == "141") || (dvi.ma_dvi == "140")
                                    || (dvi.ma_dvi == "180") || (dvi.ma_dvi == "181") || (dvi.ma_dvi == "182") || (dvi.ma_dvi == "183") || (dvi.ma_dvi == "184") || (dvi.ma_dvi == "110") || (dvi.ma_dvi == "120") || (dvi.ma_dvi == "150") || (dvi.ma_dvi == "190") || (dvi.ma_dvi == "641")
                                    || (dvi.ma_dvi == "280") || (dvi.ma_dvi == "300") || (dvi.ma_dvi == "260") || (dvi.ma_dvi == "310") || (dvi.ma_dvi == "320") || (dvi.ma_dvi == "330") || (dvi.ma_dvi == "350") || (dvi.ma_dvi == "642") || (dvi.ma_dvi == "380") || (dvi.ma_dvi == "390")
                                    || (dvi.ma_dvi == "400") || (dvi.ma_dvi == "290") || (dvi.ma_dvi == "420") || (dvi.ma_dvi == "430") || (dvi.ma_dvi == "440") || (dvi.ma_dvi == "460") || (dvi.ma_dvi == "210") || (dvi.ma_dvi == "500") || (dvi.ma_dvi == "220") || (dvi.ma_dvi == "340")
                                    || (dvi.ma_dvi == "660") || (dvi.ma_dvi == "550") || (dvi.ma_dvi == "510") || (dvi.ma_dvi == "580") || (dvi.ma_dvi == "240") || (dvi.ma_dvi == "590") || (dvi.ma_dvi == "570") || (dvi.ma_dvi == "100") || (dvi.ma_dvi == "820") || (dvi.ma_dvi == "530") || (dvi.ma_dvi == "531") || (dvi.ma_dvi == "533")
                                    || (dvi.ma_dvi == "534") || (dvi.ma_dvi == "535") || (dvi.ma_dvi == "480") || (this.b_kieu_cty == "560"))
                                                                                                           || (dvi.ma_dvi == "150")
                                    )
                                {
                                    if (s != "" & s != "0")
                                    {
                                        string ma2 = s;
                                        // First character is the kind (K = customer, D = unit or
                                        // partner); the rest is the code looked up. A
                                        // one-character value leaves an empty code, which then
                                        // fails the lookup.
                                        string maTT = ma2.Substring(0, 1);
                                        string ma_nv = ma2.Substring(1);
                                        if (maTT == "K")
                                        {
                                            int dong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_nv);
                                            if (dong < 0)
                                            {
                                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                return 0;
                                            }
                                        }
                                        else if (maTT == "D")
                                        {
                                            // A D code is looked up among units first, then among
                                            // customers.
                                            int dong = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", ma_nv); //đối tác thu hô
                                            if (dong < 0)
                                            {
                                                dong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_nv); //đối tác nghiệp vụ
                                                if (dong < 0)
                                                {
                                                    MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
                                                    return 0;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:" + this.gr_lke.Rows[k].Cells["stt"].Value.ToString());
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
                            break;
                        case "ng_phat":
                            if (dvi.ma_dvi == "200")
                            {
                            }
                            break;
                        case "ma_tinh":
                            string ma_t = b_dt.Rows[k]["ma_tinh"].ToString();
                            // A three-character province code is rejected here, before the caller
                            // strips that column.
                            if (ma_t.Length == 3)
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;
                            }

                            break;
                    }
                    // Empty cells become "0" so that the XML sent to the procedure has no blank
                    // values.
                    if (b_dt.Rows[k][n].ToString() == "" || b_dt.Rows[k][n] == null)
                    {
                        b_dt.Rows[k][n] = "0";
                    }
                    // This fee check runs after every column, not once per row. Because of that, a
                    // fee column that comes later in the table can still be empty while an earlier
                    // column is being checked. It needs cuoc_chinh, cuoc_bs, p_phi, tong_cuoc,
                    // vat, dthu and dthu_qd to exist.
                    double sum = chuyen.OBJ_N(b_dt.Rows[k]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[k]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[k]["p_phi"]);
                    sum = Math.Round(sum, 4);
                    // The total may differ from main + extra + surcharge by at most 1. For
                    // example, 10000.4 + 500 + 0 rounds to 10500, so a total of 10501 passes and
                    // 10502 fails.
                    if (Math.Abs(Math.Round(sum, 0, MidpointRounding.AwayFromZero) - chuyen.OBJ_N(b_dt.Rows[k]["tong_cuoc"])) > 1)
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[k]["so_hieu"].ToString());
                        this.gr_lke.Rows[k].Activate();
                        return 0;
                    }
                    // Revenue must equal fees plus VAT within 1, but only for VND batches and
                    // never for branches 610 and 590. This uses the default banker's rounding,
                    // unlike the away-from-zero rounding above.
                    double sum1 = sum + chuyen.OBJ_N(b_dt.Rows[k]["vat"]);
                    if ((dvi.ma_dvi == "610") || (dvi.ma_dvi == "590"))
                    {

                    }
                    else
                    {
                        if (Math.Abs(Math.Round(sum1, 0) - chuyen.OBJ_N(b_dt.Rows[k]["dthu"])) > 1 & this.ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[k]["so_hieu"].ToString());
                            this.gr_lke.Rows[k].Activate();
                            return 0;
                        }
                    }
                    // In VND, converted revenue must equal revenue within 1.
                    if (Math.Abs(chuyen.OBJ_N(b_dt.Rows[k]["dthu_qd"]) - chuyen.OBJ_N(b_dt.Rows[k]["dthu"])) > 1 & this.ma_nt.Text == "VND")
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[k]["so_hieu"].ToString());
                        this.gr_lke.Rows[k].Activate();
                        return 0;
                    }
                }
            }
            return 1;
        }
        /// <summary>
        /// Save handler. It normalises the grid rows, picks a pricing source and a procedure by
        /// branch, validates, saves, then clears and reloads the list. "Treo" status saves as kind
        /// "T" and skips validation.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0" && this.trang_thai.Text != "Treo")
            {
                if (this.gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                {
                }
            }

            var dvi = se.Fse_KTRA();

            string b_kv = "D";
            if (this.trang_thai.Text == "Treo") b_kv = "T";
            // A document name is required before anything is read from the grid.
            if (this.ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ"); this.ten_ctu.Focus();
            }
            else
            {
                DataTable b_dt = grid2.Fdt_GRID_BANG(gr_lke);
                for (int i = 0; i < b_dt.Rows.Count; i++)
                {
                    // With b_kluong_kg "1", the weights were entered in kg and are sent as grams.
                    // For example, 1.25 becomes 1250. double.Parse throws on an empty cell.
                    if (b_kluong_kg == "1") //Kg chuyen ra gram - KL x 1000
                    {
                        b_dt.Rows[i]["kluong_qd"] = (double.Parse(b_dt.Rows[i]["kluong_qd"].ToString()) * 1000);
                        b_dt.Rows[i]["kluong"] = (double.Parse(b_dt.Rows[i]["kluong"].ToString()) * 1000);
                    }
                    else
                    {
                        // Otherwise weights are treated as whole grams. Thousands commas are
                        // removed and trailing zero decimals are cut, longest pattern first. For
                        // example, "1,200.000" becomes "1200". A shorter pattern applied first
                        // would leave stray zeros behind.
                        b_dt.Rows[i]["kluong_qd"] = b_dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000000","");
                        b_dt.Rows[i]["kluong_qd"] = b_dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                        b_dt.Rows[i]["kluong_qd"] = b_dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                        b_dt.Rows[i]["kluong_qd"] = b_dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                        b_dt.Rows[i]["kluong_qd"] = b_dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                        b_dt.Rows[i]["kluong_qd"] = b_dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");

                        b_dt.Rows[i]["kluong"] = b_dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                        b_dt.Rows[i]["kluong"] = b_dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                        b_dt.Rows[i]["kluong"] = b_dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                        b_dt.Rows[i]["kluong"] = b_dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                        b_dt.Rows[i]["kluong"] = b_dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                        b_dt.Rows[i]["kluong"] = b_dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0", "");
                    }
                    b_dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                    // The main fee is rounded to whole units, away from zero, before it is saved.
                    // For example, 12345.5 becomes 12346.
                    b_dt.Rows[i]["cuoc_chinh"] = Math.Round(double.Parse(b_dt.Rows[i]["cuoc_chinh"].ToString()), 0, MidpointRounding.AwayFromZero);
                    // Province codes of length 3 or 4 stop the save, naming the 1-based row.
                    if (b_dt.Rows[i]["ma_tinh"].ToString().Length == 3 || b_dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                    {
                        MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi"); return;
                    }
                    // With no invoice amount, the COD value becomes the invoice amount and the
                    // item number becomes the invoice number.
                    if (b_dt.Rows[i]["tien_hd"].ToString().Trim() == "" || b_dt.Rows[i]["tien_hd"].ToString().Trim() == "0")
                    {
                        b_dt.Rows[i]["tien_hd"] = b_dt.Rows[i]["cod"].ToString().Replace(",", "");
                        b_dt.Rows[i]["so_hd"] = b_dt.Rows[i]["so_hieu"].ToString().Replace(",", "");
                    }
                    var dvi1 = se.Fse_KTRA();
                    if (dvi1.ma_dvi == "570")
                    {
                        // Branch 570 rejects any service text that contains "01,13".
                        if (b_dt.Rows[i]["vung_sau"].ToString().Contains("01,13") == true)
                        {
                            MessageBox.Show("Lỗi: dịch vụ " + b_dt.Rows[i]["vung_sau"].ToString());
                            return;
                        }
                    }
                }
                // Unless the box is checked, rows with a repeated item number are collapsed by
                // P_DON.
                if (chk_bill_td.Checked == false)
                {
                    Cthuvien.bang.P_DON(ref b_dt, "so_hieu");
                }
                // nguon starts empty, so each test below just assigns the branch's default pricing
                // source. Branch 630 is not in the first list, so it gets only ASEAN.
                string nguon = "";
                if (((dvi.ma_dvi == "650") || (dvi.ma_dvi == "680") || (dvi.ma_dvi == "681") || (dvi.ma_dvi == "682") || (dvi.ma_dvi == "683") || (dvi.ma_dvi == "160") || (dvi.ma_dvi == "260") || (dvi.ma_dvi == "261") || (dvi.ma_dvi == "262") || (dvi.ma_dvi == "710")
                    || (dvi.ma_dvi == "720") || (dvi.ma_dvi == "730") || (dvi.ma_dvi == "740") || (dvi.ma_dvi == "170") || (dvi.ma_dvi == "171") || (dvi.ma_dvi == "172") || (dvi.ma_dvi == "680") || (dvi.ma_dvi == "681") || (dvi.ma_dvi == "682") || (dvi.ma_dvi == "683") || (dvi.ma_dvi == "684")
                    || (dvi.ma_dvi == "685") || (dvi.ma_dvi == "686") || (dvi.ma_dvi == "687") || (dvi.ma_dvi == "688") || (dvi.ma_dvi == "689") || (dvi.ma_dvi == "690") || (dvi.ma_dvi == "691") || (dvi.ma_dvi == "760") || (dvi.ma_dvi == "144") || (dvi.ma_dvi == "141")
                    || (dvi.ma_dvi == "140") || (dvi.ma_dvi == "180") || (dvi.ma_dvi == "181") || (dvi.ma_dvi == "182") || (dvi.ma_dvi == "183") || (dvi.ma_dvi == "184") || (dvi.ma_dvi == "110") || (dvi.ma_dvi == "120") || (dvi.ma_dvi == "150") || (dvi.ma_dvi == "190")
                    || (dvi.ma_dvi == "641") || (dvi.ma_dvi == "280") || (dvi.ma_dvi == "300") || (dvi.ma_dvi == "260") || (dvi.ma_dvi == "310") || (dvi.ma_dvi == "320") || (dvi.ma_dvi == "330") || (dvi.ma_dvi == "350") || (dvi.ma_dvi == "642") || (dvi.ma_dvi == "380")
                    || (dvi.ma_dvi == "390") || (dvi.ma_dvi == "400") || (dvi.ma_dvi == "290") || (dvi.ma_dvi == "420") || (dvi.ma_dvi == "430") || (dvi.ma_dvi == "440") || (dvi.ma_dvi == "460") || (dvi.ma_dvi == "500") || (dvi.ma_dvi == "220") || (dvi.ma_dvi == "340")
                    || (dvi.ma_dvi == "660") || (dvi.ma_dvi == "631") || (dvi.ma_dvi == "550") || (dvi.ma_dvi == "510") || (dvi.ma_dvi == "580") || (dvi.ma_dvi == "240") || (dvi.ma_dvi == "590") || (dvi.ma_dvi == "570") || (dvi.ma_dvi == "100") || (dvi.ma_dvi == "820") || (dvi.ma_dvi == "531") || (dvi.ma_dvi == "480")
                    || (dvi.ma_dvi == "150") || (this.b_kieu_cty == "560"))
                    )
                {
                    if (nguon == "" || nguon == "0") nguon = "TUPHAT";
                }

                if ((dvi.ma_dvi == "530") || (dvi.ma_dvi == "533") || (dvi.ma_dvi == "534") || (dvi.ma_dvi == "535"))
                {
                    if (nguon == "" || nguon == "0") nguon = "VIPTP";
                }
                if (dvi.ma_dvi == "630")
                {
                    if (nguon == "" || nguon == "0") nguon = "ASEAN";
                }

                // If the shared price table cannot be copied, a one-cell placeholder is sent
                // instead, so the procedure still receives a "kgia" XML document.
                DataTable dv_cd = new DataTable();
                try
                {
                    dv_cd = se.dv_gt.Copy();
                }
                catch
                {
                    dv_cd.Columns.Add();
                    dv_cd.Rows.Add();
                }
                try
                {
                    if (this.b_dt_dv_cd.Rows.Count > 0) Cthuvien.bang.P_THEM_HANG(ref dv_cd, this.b_dt_dv_cd);
                }
                catch { }
                Cthuvien.bang.P_TENCOL_LOW(ref dv_cd);
                dv_cd.TableName = "kgia";
                string kgia = Cthuvien.bang.bang_xml(dv_cd);
                string strDonSo = "";
                DataTable b_dt_sk = new DataTable();
                try
                {
                    b_dt_sk = se.b_dt_sk.Copy();
                }
                catch
                {
                    b_dt_sk.Columns.Add();
                    b_dt_sk.Rows.Add();
                }
                try
                {
                    // Rows are removed by P_BO_HANG on so_id with an empty value. Failures are
                    // ignored, so the original table is sent unchanged.
                    Cthuvien.bang.P_BO_HANG(ref b_dt_sk, "so_id", "");
                }
                catch { }
                Cthuvien.bang.P_TENCOL_LOW(ref b_dt_sk);
                b_dt_sk.TableName = "so_kien";
                strDonSo = Cthuvien.bang.bang_xml(b_dt_sk);

                string nv = "";
                try
                {
                    nv = b_dt.Rows[0]["nsd"].ToString().Trim();
                }
                catch { }
                b_dt.TableName = "bp";
                b_dt.Columns.Add("ma_tke", typeof(String));

                Cthuvien.bang.P_THEM_COL(ref b_dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });
                string b_goc = "";
                try
                {
                    b_goc = this.knoi.SelectedValue.ToString();
                }
                catch { }
                // How tinh and ma_tinh are copied depends on currency, domestic or international,
                // and b_cuoc_qt_vnd. They have to be set before ma_tinh is dropped below.
                for (int i = 0; i < b_dt.Rows.Count; i++)
                {
                    if (this.ma_nt.Text == "VND" & this.b_cuoc_qt_vnd == "K")
                    {
                        b_dt.Rows[i]["tinh"] = b_dt.Rows[i]["ma_tinh"].ToString();
                    }
                    if (this.tn_qt.Text == "TN" & this.b_cuoc_qt_vnd == "C")
                    {
                        b_dt.Rows[i]["tinh"] = b_dt.Rows[i]["ma_tinh"].ToString();
                    }
                    if (this.tn_qt.Text == "QT" & this.b_cuoc_qt_vnd == "C")
                    {
                        b_dt.Rows[i]["ma_tinh"] = b_dt.Rows[i]["tinh"].ToString();
                    }
                    b_dt.Rows[i]["ma_tke"] = "0";

                }
                // Column order matters because the table is sent as XML to the procedure.
                // P_DOI_VTRI reorders kluong relative to vung_sau.
                Cthuvien.bang.P_DOI_VTRI(ref b_dt, "kluong", "vung_sau");
                Cthuvien.bang.P_BO_COT(ref b_dt, new string[] { "ma_tinh" });
                // The helper columns added above are removed again before saving.
                Cthuvien.bang.P_BO_COT(ref b_dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi" });
                if (b_dt.Rows.Count == 0)
                {
                    MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                    return;
                }
                int kt = 0;
                if (b_kv == "D")
                {
                    // Any exception during validation is shown and leaves kt at 0, so nothing is
                    // saved.
                    try
                    {
                        kt = ktra_th_bp(ref b_dt);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Lỗi:" + ex.Message);
                    }
                    // Rows with no pricing source take the branch default, which may be empty for
                    // unlisted branches.
                    for (int i = 0; i < b_dt.Rows.Count; i++)
                    {
                        if (b_dt.Rows[i]["bang_cuoc"].ToString() == "" || b_dt.Rows[i]["bang_cuoc"].ToString() == "0")
                        {
                            b_dt.Rows[i]["bang_cuoc"] = nguon;
                        }
                    }
                }
                else if (b_kv == "T")
                {
                    kt = 1;
                    // Held ("Treo") batches skip validation. They get only blank-to-"0", the
                    // branch unit and the branch pricing source.
                    for (int i = 0; i < b_dt.Rows.Count; i++)
                    {
                        for (int j = 0; j < b_dt.Columns.Count; j++)
                        {
                            if (b_dt.Rows[i][j].ToString() == "") b_dt.Rows[i][j] = "0";
                        }
                        b_dt.Rows[i]["ma_dvi"] = dvi.ma_dvi;
                        b_dt.Rows[i]["bang_cuoc"] = nguon;
                    }
                }

                // Stop here if validation failed, before the save procedure is called.
                if (kt == 0) return;
                //Trạng thái bill/nghiệm thu
                string b_tt_bill = "K";
                if (this.chk_ngay.Checked & this.chk_ngay.Visible) b_tt_bill = "C";

                // & and ' are escaped again on top of bang_xml's output before it goes to the
                // procedure.
                string strGD = Cthuvien.bang.bang_xml(b_dt).Replace("&", "&amp;").Replace("'", "&apos;");
                int ngay_n = 0;
                // The date is sent as an int. Text with "/" goes through CNG_SO on its first 10
                // characters. Otherwise the text is read as ddMMyyyy and reordered to yyyyMMdd,
                // for example "09082022" becomes 20220809. Any other format throws, and nothing
                // here catches it.
                if (this.ngay_nh.Text.Contains("/")) ngay_n = chuyen.CNG_SO(this.ngay_nh.Text.ToString().Substring(0, 10));
                else
                {
                    ngay_n = int.Parse(this.ngay_nh.Text.Substring(4, 4) + this.ngay_nh.Text.Substring(2, 2) + this.ngay_nh.Text.Substring(0, 2));
                }
                // A bag number that does not parse is sent as 0.
                var tui = 0;
                try
                {
                    tui = int.Parse(this.tui_so.Text);
                }
                catch { }
                string tien_te = this.ma_nt.Text;
                string loai_dsbs = "0";
                if (this.b_so_id_sdbs != "0") loai_dsbs = "1";
                var gio_nh1 = "";
                {
                    gio_nh1 = this.gio_nh.Text;
                }
                // Three argument layouts. goi1 adds the package XML, goi2 adds the bill status
                // flag. Each procedure below expects one exact layout and order.
                var goi = new object[] { strGD, kgia, ngay_n, this.ten_ctu.Text, this.b_so_id_ctu, tui, tien_te,b_kv,loai_dsbs,b_goc,gio_nh1 };
                var goi1 = new object[] { strGD, kgia, strDonSo, ngay_n, this.ten_ctu.Text, this.b_so_id_ctu, tui, tien_te, b_kv, loai_dsbs, b_goc, gio_nh1 };

                var goi2 = new object[] { strGD, kgia, ngay_n, this.ten_ctu.Text, this.b_so_id_ctu, tui, tien_te, b_kv, loai_dsbs, b_goc, gio_nh1,b_tt_bill };
                try
                {
                    // Branch codes decide which procedure is called. The company type 560 is
                    // checked only after all the branch codes.
                    if (dvi.ma_dvi == "2100")
                    {
                        dbsql.P_GOIHAM(goi1, "CPN_GD_BP_LUU_210");
                    }
                    else if ((dvi.ma_dvi == "540") || (dvi.ma_dvi == "682") || (dvi.ma_dvi == "450") || (dvi.ma_dvi == "631"))
                    {
                        dbsql.P_GOIHAM(goi1, "CPN_GD_BP_LUU_SK");
                    }
                    else if (dvi.ma_dvi == "150")
                    {
                        dbsql.P_GOIHAM(goi, "CPN_GD_BP_LUU_150");
                    }
                    else if (dvi.ma_dvi == "330")
                    {
                        dbsql.P_GOIHAM(goi2, "CPN_GD_BP_LUU_330_1");
                    }
                    else if ((dvi.ma_dvi == "530") || (dvi.ma_dvi == "533") || (dvi.ma_dvi == "531") || (dvi.ma_dvi == "534") || (dvi.ma_dvi == "535"))
                    {
                        dbsql.P_GOIHAM(goi2, "CPN_GD_BP_LUU_530");
                    }
                    else if (dvi.ma_dvi == "570")
                    {
                        dbsql.P_GOIHAM(goi2, "CPN_GD_BP_LUU_570");
                    }
                    else if (b_kieu_cty == "560")
                    {
                        dbsql.P_GOIHAM(goi2, "CPN_GD_BP_LUU_560");
                    }

                    else dbsql.P_GOIHAM(goi2, "CPN_GD_BP_LUU_CUNG_NGAY");

                    // Reset only after a successful save, so a failed call keeps the entered rows
                    // for correction. Clearing the package cache and the document id makes the
                    // next save start a new document.
                    this.ultraDataSource1.Rows.Clear();//clean 
                    this.gr_lke.DataSource = this.ultraDataSource1;
                    se.b_dt_sk = null;
                    this.P_LKE();
                    b_so_id_ctu = "0";
                    this.button5.Focus();
                }
                catch (SqlException sql)
                {
                    MessageBox.Show("loi: " + sql.Message);
                }
                catch (Exception ex1)
                {
                    MessageBox.Show("loi: " + ex1.Message);
                }

            }
        }
        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG("0", "0");
        }

    }
}
