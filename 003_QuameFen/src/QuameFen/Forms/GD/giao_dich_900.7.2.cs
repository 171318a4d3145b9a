using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : Cthuvien.fnhap
    {
        private int ktra_th_bp(ref DataTable b_dt)
        {
            // The check returns 1 only when every row passes, and 0 at the first failing cell,
            // after showing a message and activating that cell. The caller saves nothing on 0.
            se.se_nsd se1 = se.Fse_KTRA();
            string ddd = se1.ma_dvi;
            // The customer-code check below scans se.b_dt_ma_kh, so the session lookup tables are
            // loaded first if that table is still empty.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            string p1, p2;

            for (int row = 0; row < b_dt.Rows.Count; row++)
            {
                for (int col = 0; col < b_dt.Columns.Count; col++)
                {
                    // Gán giá trị cho các biến kiểm tra
                    string p3 = b_dt.Columns[col].ColumnName;
                    // Values are upper-cased here, so code comparisons below match regardless of
                    // how the user typed them.
                    string val = b_dt.Rows[row][col].ToString().ToUpper();

                    switch (p3)
                    {
                        case "so_hieu":
                            if (!kytu.P_KTRA_ASCII(val))
                            {
                                MessageBox.Show("Sai ký tự bill");
                                gr_lke.Rows[row].Cells[col].Activate();
                                return 0;
                            }
                            break;

                        case "ma_kh":
                            {
                                p2 = "K";
                                int i = 0;
                                while (i < se.b_dt_ma_kh.Rows.Count)
                                {
                                    // Only the table side is trimmed. The typed value is compared
                                    // as upper-cased, so a stored code with lower-case letters can
                                    // never match.
                                    if (val == se.b_dt_ma_kh.Rows[i]["ma"].ToString().Trim())
                                    {
                                        p2 = "C";
                                        break;
                                    }
                                    i++;
                                }

                                if (p2 == "K")
                                {
                                    MessageBox.Show("Mã khách hàng không hợp lệ");
                                    gr_lke.Rows[row].Cells[col].Activate();
                                    return 0;
                                }
                            }
                            break;

                        case "bang_cuoc":
                            // A fare table of "0" is accepted only when FQL_KTRA("khai_thac")
                            // returns "C".
                            if (val == "0")
                            {
                                if (lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    gr_lke.Rows[row].Cells[col].Activate();
                                    return 0;
                                }
                            }
                            break;

                        case "kluong":
                            {
                                Double kl = chuyen.OBJ_N(val);
                                if (kl == 0)
                                    if (se1.ma_dvi == "631" || se1.ma_dvi == "160" || se1.ma_dvi == "720" || se1.ma_dvi == "130")
                                    {
                                    }
                                break;
                            }
                        case "tinh":
                            p3 = chuyen.OBJ_S(val);
                            // The destination must be non-empty, not "0", and at most 6 characters
                            // long.
                            if (p3 == "" || p3 == "0")
                            {
                                MessageBox.Show("Nơi đến không hợp lệ" + " STT: " + gr_lke.Rows[row].Cells["stt"].Value.ToString());

                                gr_lke.Rows[row].Cells[col].Activate();
                                return 0;
                            }
                            if (p3.Length > 6)
                            {
                                MessageBox.Show("Nơi đến không hợp lệ" + " STT: " + gr_lke.Rows[row].Cells["stt"].Value.ToString());

                                gr_lke.Rows[row].Cells[col].Activate();
                                return 0;
                            }
                            break;

                        case "quan_huyen":
                            {
                                string p6 = chuyen.OBJ_S(val);
                                string tinh = gr_lke.Rows[row].Cells["tinh"].Value.ToString();
                                p1 = ktra_huyen_tinh(tinh, p6);
                                if (p1 == "false")
                                {
                                }
                            }
                            break;

                        case "huyen":
                            {
                                string p7 = chuyen.OBJ_S(val);
                                // Only "0" or "1" are accepted.
                                if ((p7 != "0") & (p7 != "1"))
                                {
                                    MessageBox.Show("huyện không hợp lệ" + " STT : " + gr_lke.Rows[row].Cells["stt"].Value.ToString());
                                    gr_lke.Rows[row].Cells[col].Activate();
                                    return 0;
                                }
                            }
                            break;

                        case "stt":
                            {
                                string p9 = chuyen.OBJ_S(val);
                                int i1;
                                try
                                {
                                    // The row number only has to parse as an int. Its value is not
                                    // used afterwards.
                                    i1 = int.Parse(p9);
                                }
                                catch
                                {
                                    MessageBox.Show("STT không hợp lệ" + " -STT: " + gr_lke.Rows[row].Cells["stt"].Value.ToString());
                                    gr_lke.Rows[row].Cells[col].Activate();
                                    return 0;
                                }
                            }
                            break;

                        case "ma_dvi":
                            // The unit and current-branch columns are always overwritten from the
                            // session and the sending-branch box, whatever the grid held.
                            b_dt.Rows[row][col] = ddd;
                            break;

                        case "ma_dvi_htai":
                            b_dt.Rows[row][col] = tinh_gui.Text;
                            break;

                        case "tong_cuoc":
                            p2 = gr_lke.Rows[row].Cells["ma_kh"].Text;
                            // For unit 250, these customer codes skip the zero-charge check. Below
                            // that, the listed units may also save with no total charge.
                            if (se1.ma_dvi == "250" && (p2 == "TTHY" || p2 == "TTCM" || p2 == "TTHCM" || p2 == "TTBG" || p2 == "TTBN")) { }
                            else
                                if (val == "" || val == "0")
                                {
                                if (se1.ma_dvi == "520" || se1.ma_dvi == "610" || se1.ma_dvi == "590" || se1.ma_dvi == "720"
                                    || se1.ma_dvi == "740" || se1.ma_dvi == "741" || se1.ma_dvi == "150" || se1.ma_dvi == "641"
                                    || se1.ma_dvi == "180" || se1.ma_dvi == "181" || se1.ma_dvi == "182" || se1.ma_dvi == "183"
                                    || se1.ma_dvi == "184" || se1.ma_dvi == "185" || se1.ma_dvi == "540" || se1.ma_dvi == "330"
                                        || se1.ma_dvi == "310" || se1.ma_dvi == "631" || se1.ma_dvi == "840" || se1.ma_dvi == "841"
                                        || se1.ma_dvi == "842" || se1.ma_dvi == "160" || se1.ma_dvi == "130" || se1.ma_dvi == "363"
                                        || se1.ma_dvi == "366" || se1.ma_dvi == "545" || se1.ma_dvi == "546" || se1.ma_dvi == "547" || se1.ma_dvi == "548") { }
                                else
                                {
                                    MessageBox.Show("Lỗi: Chưa nhập cước " + row.ToString() + " " + gr_lke.Rows[row].Cells["tinh"].Text);
                                    gr_lke.Rows[row].Cells[col].Activate();
                                    gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                    return 0;
                                }
                            }
                            break;

                        case "ng_nhan":

                            // When payment method pt_tt is "T", a receiving staff code is required
                            // and must exist in se.b_dt_cbo.
                            p2 = b_dt.Rows[row]["pt_tt"].ToString();

                            if (p2 == "T")
                            {
                                if (val == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    gr_lke.Rows[row].Cells[col].Activate();
                                    return 0;
                                }
                                else
                                {
                                    int i2 = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", val);

                                    if (i2 < 0)
                                    {
                                        MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                        return 0;
                                    }
                                }
                            }
                            else if (p2 == "P") { }

                            break;

                        case "ng_phat":
                            if (se1.ma_dvi == "200")
                            {
                            }
                            break;

                        case "ma_tinh":
                            string p13 = b_dt.Rows[row]["ma_tinh"].ToString();
                            // A 3-character province code is rejected here. The save routine also
                            // rejects length 4 before this check runs.
                            if (p13.Length == 3)
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;
                            }
                            break;
                    }

                    // Xử lý trống: gán "0"
                    if (b_dt.Rows[row][col].ToString() == "" || b_dt.Rows[row][col] == null)
                    {
                        b_dt.Rows[row][col] = "0";
                    }

                    // Kiểm tra tổng cước
                    Double d = chuyen.OBJ_N(b_dt.Rows[row]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[row]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[row]["p_phi"]);
                    d = Math.Round(d, 4);
                    if (Math.Abs(Math.Round(d, 0, MidpointRounding.AwayFromZero) - chuyen.OBJ_N(b_dt.Rows[row]["tong_cuoc"])) > 1)
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[row]["so_hieu"].ToString());
                        gr_lke.Rows[row].Activate();
                        return 0;
                    }

                    // This uses Math.Round's default banker's rounding, so a total of x.5 goes to
                    // the even neighbour (2.5 becomes 2). The total-charge check above rounds away
                    // from zero (2.5 becomes 3).
                    Double d1 = d + chuyen.OBJ_N(b_dt.Rows[row]["vat"]);
                    if (se1.ma_dvi == "610" || se1.ma_dvi == "590"){}
                    else
                        if (Math.Abs(Math.Round(d1, 0) - chuyen.OBJ_N(b_dt.Rows[row]["dthu"])) > 1 & ma_nt.Text=="VND")
                        {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[row]["so_hieu"].ToString());
                        gr_lke.Rows[row].Activate();
                        return 0;
                    }

                    // The converted revenue must match revenue within 1, again only for VND.
                    if (Math.Abs(chuyen.OBJ_N(b_dt.Rows[row]["dthu_qd"]) - chuyen.OBJ_N(b_dt.Rows[row]["dthu"])) > 1 & ma_nt.Text == "VND")
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[row]["so_hieu"].ToString());
                        gr_lke.Rows[row].Activate();
                        return 0;
                    }
                }
            }
            return 1;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // This block has no effect. Its inner test is empty.
            if ((b_so_id_sdbs != "0") & (trang_thai.Text != "Treo"))
            {
                if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1") { }
            }
            se.se_nsd se1 = se.Fse_KTRA();

            string trang_thai1 = "D";
            // "Treo" saves as status T, which skips validation. Any other state saves as D, which
            // is fully checked.
            if (trang_thai.Text == "Treo") trang_thai1 = "T";
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
                return;
            }
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);


            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // When b_kluong_kg is "1", weights are multiplied by 1000, so 1.5 becomes 1500.
                // This throws if a cell does not parse as a double.
                if (b_kluong_kg == "1")
                {
                    dt.Rows[i]["kluong_qd"] = double.Parse(dt.Rows[i]["kluong_qd"].ToString()) * 1000;
                    dt.Rows[i]["kluong"] = double.Parse(dt.Rows[i]["kluong"].ToString()) * 1000;
                }
                else
                {
                    // Thousands commas are stripped and zero decimals trimmed, longest pattern
                    // first. For example, "1,200.000000" becomes "1200".
                    dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                    dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                    dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                    dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                    dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                    dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");

                    dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                    dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                    dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                    dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                    dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                    dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0", "");
                }
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                // The main charge is rounded half away from zero, so 10000.5 becomes 10001.
                dt.Rows[i]["cuoc_chinh"] = Math.Round(double.Parse(dt.Rows[i]["cuoc_chinh"].ToString()), 0, MidpointRounding.AwayFromZero);
                // A 3- or 4-character province code stops the save and reports the row counted
                // from 1.
                if ((dt.Rows[i]["ma_tinh"].ToString().Length == 3) || (dt.Rows[i]["ma_tinh"].ToString().Length == 4))
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
                // With no invoice amount, the COD amount becomes the invoice amount and the bill
                // number becomes the invoice number.
                if (((dt.Rows[i]["tien_hd"].ToString()).Trim() == "") || (dt.Rows[i]["tien_hd"].ToString().Trim() == "0"))
                {
                    dt.Rows[i]["tien_hd"] = dt.Rows[i]["cod"].ToString().Replace(",", "");
                    dt.Rows[i]["so_hd"] = dt.Rows[i]["so_hieu"].ToString().Replace(",", "");
                }
                if (dt.Rows[i]["so_kien"].ToString().Trim() == "")
                {
                    dt.Rows[i]["so_kien"] = "0";
                }


                var ma_dvi = Cthuvien.se.Fse_KTRA();
                // For unit 570, a service list containing "01,13" is refused.
                if (ma_dvi.ma_dvi == "570")
                {
                    if (dt.Rows[i]["vung_sau"].ToString().Contains("01,13"))
                    {
                        MessageBox.Show("Lỗi: dịch vụ " + dt.Rows[i]["vung_sau"].ToString());
                        return;
                    }
                }
            }

            // P_DON runs on so_hieu only when the follow-up bill box is unchecked.
            if (!chk_bill_td.Checked)
            {
                bang.P_DON(ref dt, "so_hieu");
            }

            // Kiểm tra các mã đặc biệt để gán bang_cuoc mặc định
            string k = "";
            // k starts empty, so the first matching unit list sets the default fare table, and the
            // later blocks see k as already set. It is applied only to rows whose bang_cuoc is
            // empty or "0".
            if (se1.ma_dvi == "650" || se1.ma_dvi == "680" || se1.ma_dvi == "681" || se1.ma_dvi == "682" || se1.ma_dvi == "683"
                || se1.ma_dvi == "160" || se1.ma_dvi == "260" || se1.ma_dvi == "261" || se1.ma_dvi == "262" || se1.ma_dvi == "710"
                || se1.ma_dvi == "720" || se1.ma_dvi == "730" || se1.ma_dvi == "740" || se1.ma_dvi == "170" || se1.ma_dvi == "171"
                || se1.ma_dvi == "172" || se1.ma_dvi == "680" || se1.ma_dvi == "681" || se1.ma_dvi == "682" || se1.ma_dvi == "683"
                || se1.ma_dvi == "684" || se1.ma_dvi == "685" || se1.ma_dvi == "686" || se1.ma_dvi == "687" || se1.ma_dvi == "688"
                || se1.ma_dvi == "689" || se1.ma_dvi == "690" || se1.ma_dvi == "691" || se1.ma_dvi == "760" || se1.ma_dvi == "144"
                || se1.ma_dvi == "141" || se1.ma_dvi == "140" || se1.ma_dvi == "180" || se1.ma_dvi == "181" || se1.ma_dvi == "182"
                || se1.ma_dvi == "183" || se1.ma_dvi == "184" || se1.ma_dvi == "110" || se1.ma_dvi == "120" || se1.ma_dvi == "150"
                || se1.ma_dvi == "190" || se1.ma_dvi == "641" || se1.ma_dvi == "280" || se1.ma_dvi == "300" || se1.ma_dvi == "260"
                || se1.ma_dvi == "310" || se1.ma_dvi == "320" || se1.ma_dvi == "330" || se1.ma_dvi == "350" || se1.ma_dvi == "642"
                || se1.ma_dvi == "380" || se1.ma_dvi == "390" || se1.ma_dvi == "400" || se1.ma_dvi == "290" || se1.ma_dvi == "420"
                || se1.ma_dvi == "430" || se1.ma_dvi == "440" || se1.ma_dvi == "460" || se1.ma_dvi == "500" || se1.ma_dvi == "220"
                || se1.ma_dvi == "340" || se1.ma_dvi == "660" || se1.ma_dvi == "631" || se1.ma_dvi == "550" || se1.ma_dvi == "510"
                || se1.ma_dvi == "580" || se1.ma_dvi == "240" || se1.ma_dvi == "590" || se1.ma_dvi == "570" || se1.ma_dvi == "100"
                || se1.ma_dvi == "820" || se1.ma_dvi == "531" || se1.ma_dvi == "480" || se1.ma_dvi == "150" || b_kieu_cty == "560"
        )
            {
                if (k == "" || k == "0")
                    k = "TUPHAT";
            }

            if (se1.ma_dvi == "530" || se1.ma_dvi == "533" || se1.ma_dvi == "534" || se1.ma_dvi == "535")
            {
                if (k == "" || k == "0")
                    k = "VIPTP";
            }

            if (se1.ma_dvi == "630")
            {
                if (k == "" || k == "0")
                    k = "ASEAN";
            }

            // xử lý dịch vụ cộng thêm
            DataTable dt1 = new DataTable();
            try
            {
                // If there is no session extra-service table, one blank column and row stand in,
                // so bang_xml still has a table to serialise.
                dt1 = se.dv_gt.Copy();
            }
            catch
            {
                dt1.Columns.Add();
                dt1.Rows.Add();
            }
            try
            {
                // Extra services entered on this form are appended to the session ones, and any
                // failure is ignored.
                if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref dt1, b_dt_dv_cd);
            }
            catch { }


            // Column names are lower-cased before serialising. The table names become the names
            // the save procedure receives.
            bang.P_TENCOL_LOW(ref dt1);
            dt1.TableName = "kgia";
            string s_kgia = bang.bang_xml(dt1);


            DataTable dt2 = new DataTable();
            try
            {
                dt2 = se.b_dt_sk.Copy();
            }
            catch
            {
                dt2.Columns.Add();
                dt2.Rows.Add();
            }
            try
            {
                // Piece-detail rows are filtered on so_id before the money columns are defaulted.
                bang.P_BO_HANG(ref dt2, "so_id", "");
            }
            catch { }

            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                // Each piece row is defaulted on its own, so a row missing one of these columns
                // does not stop the others.
                try
                {
                    if (dt2.Rows[i]["tien"].ToString().Trim() == "")
                    {
                        dt2.Rows[i]["tien"] = "0";
                    }
                    if (dt2.Rows[i]["cuoc"].ToString().Trim() == "")
                    {
                        dt2.Rows[i]["cuoc"] = "0";
                    }
                    if (dt2.Rows[i]["don_gia"].ToString().Trim() == "")
                    {
                        dt2.Rows[i]["don_gia"] = "0";
                    }
                }
                catch { }
            }


            bang.P_TENCOL_LOW(ref dt2);
            dt2.TableName = "so_kien";
            string s_so_kien = bang.bang_xml(dt2);

            string ten_file = "";
            try
            {
                ten_file = dt.Rows[0]["nsd"].ToString().Trim();
            }
            catch { }
            dt.TableName = "bp";


            dt.Columns.Add("ma_tke",typeof(string));
            bang.P_THEM_COL(ref dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });


            string knoi_str = "";
            try
            {
                knoi_str = knoi.SelectedValue.ToString ();
            }
            catch { }



            // Which of tinh or ma_tinh wins depends on the currency, on TN/QT, and on
            // b_cuoc_qt_vnd. This must run before ma_tinh is dropped below.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();
                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                    dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();
                if (tn_qt.Text == "QT" & b_cuoc_qt_vnd == "C")
                    dt.Rows[i]["ma_tinh"] = dt.Rows[i]["tinh"].ToString();
                dt.Rows[i]["ma_tke"] = "0";
            }

            // The weight column is moved before ma_tinh and the added columns are removed, so the
            // procedure receives the column layout it expects.
            bang.P_DOI_VTRI(ref dt, "kluong", "vung_sau");

            bang.P_BO_COT(ref dt, "ma_tinh");

            bang.P_BO_COT(ref dt, "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" , "knoi");

            // An empty batch is refused here, after the clean-up, because duplicate removal can
            // leave no rows.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                return;
            }

            int i_kt = 0;
            if (trang_thai1 == "D")
            {
                try
                {
                    // If validation throws, the message is shown and i_kt stays 0, so nothing is
                    // saved.
                    i_kt = ktra_th_bp(ref dt);
                }
                catch (Exception exx)
                {
                    MessageBox.Show("Lỗi:" + exx.Message);
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if ((dt.Rows[i]["bang_cuoc"].ToString() == "") || (dt.Rows[i]["bang_cuoc"].ToString() == "0"))
                    {
                        dt.Rows[i]["bang_cuoc"] = k;
                    }
                }
            }
            else if (trang_thai1  == "T")
            {
                // A held batch ("T") is not validated. Every blank cell becomes "0", and the unit
                // and default fare table are forced on all rows.
                i_kt = 1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (dt.Rows[i][j].ToString() == "")
                            dt.Rows[i][j] = "0";
                    }
                    dt.Rows[i]["ma_dvi"] = se1.ma_dvi;
                    dt.Rows[i]["bang_cuoc"] = k;

                }
            }
            if (i_kt == 0)
                return;
            string chk_ng = "K";
            if (chk_ngay.Checked & chk_ngay.Visible ==true )
                chk_ng = "C";

            // The & and ' characters in the serialised XML are escaped again before it is passed
            // as a parameter.
            string r = bang.bang_xml(dt);
            r = r.Replace("&", "&amp;").Replace("'", "&apos;");
            int ng_lm = 0;
            // A date with slashes uses its first 10 characters. Otherwise, ddMMyyyy digits are
            // reordered into a yyyyMMdd integer.
            if (ngay_nh.Text.Contains("/"))
                ng_lm = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            else
            {
                ng_lm = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            int so_ctu = 0;
            try
            {
                // A non-numeric bag number leaves so_ctu at 0.
                so_ctu = int.Parse(tui_so.Text);
            }
            catch { }
            string ma_nt1 = ma_nt.Text;
            string tbao = "0";
            // tbao is "1" when an existing document (b_so_id_sdbs) is being amended.
            if (b_so_id_sdbs != "0")
                tbao = "1";
            // There are four argument layouts. r2 and r4 add the piece XML after s_kgia, while r3
            // and r4 add the same-day flag at the end. Each procedure below expects exactly one of
            // these.
            object[] r1 = new object[] { r, s_kgia, ng_lm, ten_ctu.Text, b_so_id_ctu, so_ctu, ma_nt1, trang_thai1, tbao, knoi_str ,gio_nh.Text };
            object[] r2 = new object[] { r, s_kgia, s_so_kien, ng_lm, ten_ctu.Text, b_so_id_ctu, so_ctu, ma_nt1, trang_thai1, tbao, knoi_str, gio_nh.Text};
            object[] r3 = new object[] { r, s_kgia, ng_lm, ten_ctu.Text, b_so_id_ctu, so_ctu, ma_nt1, trang_thai1, tbao, knoi_str, gio_nh.Text, chk_ng };
            object[] r4 = new object[] { r, s_kgia, s_so_kien, ng_lm, ten_ctu.Text, b_so_id_ctu, so_ctu, ma_nt1, trang_thai1, tbao, knoi_str, gio_nh.Text, chk_ng };
            try
            {
                // The first matching branch wins. Unit codes are tested before the b_kieu_cty_moi
                // and b_kieu_cty values, so 531 goes to the 530 procedure.
                if (se1.ma_dvi == "2100")
                {
                    dbsql.P_GOIHAM(r2, "CPN_GD_BP_LUU_210");
                }
                else
                   if (se1.ma_dvi == "540" || se1.ma_dvi == "682" || se1.ma_dvi == "450" || se1.ma_dvi == "631")
                {
                    dbsql.P_GOIHAM(r2, "CPN_GD_BP_LUU_SK");
                }
                else
                   if (se1.ma_dvi == "150")
                {
                    dbsql.P_GOIHAM(r1, "CPN_GD_BP_LUU_150");
                }
                else
                   if (se1.ma_dvi == "330")
                {
                    dbsql.P_GOIHAM(r3, "CPN_GD_BP_LUU_330");
                }
                else
                   if (se1.ma_dvi == "530" || se1.ma_dvi == "533" || se1.ma_dvi == "531" || se1.ma_dvi == "534" || se1.ma_dvi == "535")
                {
                    dbsql.P_GOIHAM(r3, "CPN_GD_BP_LUU_530");
                }
                else
                    if (se1.ma_dvi == "570")
                {           
                    dbsql.P_GOIHAM(r3, "CPN_GD_BP_LUU_570");
                }
                else
                    if (se1.ma_dvi == "900")
                {
                    dbsql.P_GOIHAM(r4, "CPN_GD_BP_LUU_900");
                }
                else
                   if (se1.ma_dvi == "159" || se1.ma_dvi == "116" || se1.ma_dvi == "545" || se1.ma_dvi == "546" || se1.ma_dvi == "547" || se1.ma_dvi == "224" || b_kieu_cty_moi == "195")
                {
                    dbsql.P_GOIHAM(r4, "CPN_GD_BP_LUU_159");
                }
                 else
                if (b_kieu_cty_moi == "141")
                {
                    dbsql.P_GOIHAM(r3, "CPN_GD_BP_LUU_560_1");
                }
                else
                if (b_kieu_cty == "560")
                {
                    dbsql.P_GOIHAM(r3, "CPN_GD_BP_LUU_560");
                }
                else
                {
                    dbsql.P_GOIHAM(r3, "CPN_GD_BP_LUU_CUNG_NGAY");

                }
                // These reset steps run only after a successful call. Clearing se.b_dt_sk and
                // b_so_id_ctu makes the next save start a new document with no carried-over piece
                // details.
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
                se.b_dt_sk = null;
                P_LKE();


                b_so_id_ctu = "0";
                    button5.Focus(); 
            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
        }

        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG("0", "0");
        }
    }
}
