/*
 * Validates and saves a batch of shipment rows entered in the gr_lke grid as one document.
 * button2_Click copies the grid into a DataTable, normalises some columns and picks a default
 * rate-table code from the combo box or the branch. It turns the rate and package tables into XML,
 * then checks a normal document ("D") row by row through ktra_th_bp; an on-hold document ("T")
 * only has its blanks padded. The batch then goes to one of five stored procedures chosen by the
 * user's unit code. State is shared through the session object se (customer, staff, unit, rate and
 * package tables) and the form fields b_so_id_sdbs, b_so_id_ctu, b_kieu_cty and b_cuoc_qt_vnd; on
 * success the grid is cleared and se.b_dt_sk is set to null.
 */
namespace QuameFen.Forms.GD
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Cthuvien;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using System.Data.SqlClient;
    using System.Data.OracleClient;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinDock;
    using Infragistics.Shared;

    public partial class giao_dich_ds : fnhap
    {
        /// <summary>
        /// Checks every cell of b_dt in row-then-column order and returns 1 when all rows pass, or
        /// 0 at the first failing cell after showing a message and usually activating the grid cell
        /// at the same row and column index. It therefore assumes b_dt rows and columns line up
        /// with gr_lke. It also rewrites ma_dvi and ma_dvi_htai and replaces blank cells with "0",
        /// so the caller's table changes through the ref parameter even when the check fails part
        /// way.
        /// </summary>
        private int ktra_th_bp(ref DataTable b_dt)
        {
            // The session user's unit code (ma_dvi) drives most of the branch exceptions below,
            // for example which units may leave the weight at zero.
            se.se_nsd nsd = se.Fse_KTRA();
            string ma_dvi = nsd.ma_dvi;
            // The customer lookups in the ma_kh and ng_nhan cases read se.b_dt_ma_kh, so the
            // session tables are loaded first when that table has no rows.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                for (int j = 0; j < b_dt.Columns.Count; j++)
                {
                    string a_col = b_dt.Columns[j].ColumnName;
                    // a_gia_tri is read before the blank-to-"0" padding at the end of this
                    // column's pass, so the cases below see an empty string for blank cells.
                    string a_gia_tri = b_dt.Rows[i][j].ToString();
                    switch (a_col)
                    {
                        // The customer code must match a trimmed "ma" value in se.b_dt_ma_kh
                        // exactly and case-sensitively. The cell value itself is not trimmed, so a
                        // trailing space makes the row fail.
                        case "ma_kh":
                            {
                                string ac_trung = "K";
                                for (int k = 0; k < se.b_dt_ma_kh.Rows.Count; k++)
                                {
                                    if (a_gia_tri == se.b_dt_ma_kh.Rows[k]["ma"].ToString().Trim())
                                    {
                                        ac_trung = "C";
                                        break;
                                    }
                                }
                                bool flag = ac_trung == "K";
                                if (flag)
                                {
                                    MessageBox.Show("Mã khách hàng không hợp lệ");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                                break;
                            }
                        // A rate-table value of "0" is accepted only when
                        // lenh.FQL_KTRA("khai_thac") returns "C"; otherwise the row is rejected
                        // and the cell is activated.
                        case "bang_cuoc":
                            {
                                bool flag = a_gia_tri == "0";
                                if (flag)
                                {
                                    bool flag2 = lenh.FQL_KTRA("khai_thac") != "C";
                                    if (flag2)
                                    {
                                        MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                        gr_lke.Rows[i].Cells[j].Activate();
                                        return 0;
                                    }
                                }
                                break;
                            }
                        // A weight of zero (chuyen.OBJ_N of the text) is rejected except for users
                        // whose unit code is 631, 160 or 720.
                        case "kluong":
                            {
                                double kluong_need = chuyen.OBJ_N(a_gia_tri);
                                bool flag = kluong_need == 0.0;
                                if (flag)
                                {
                                    bool flag2 = !(nsd.ma_dvi == "631") && !(nsd.ma_dvi == "160") && !(nsd.ma_dvi == "720");
                                    if (flag2)
                                    {
                                        MessageBox.Show("Khối lượng không hợp lệ");
                                        gr_lke.Rows[i].Cells[j].Activate();
                                        return 0;
                                    }
                                }
                                break;
                            }
                        // The destination may not be empty or "0". The message quotes the row's
                        // stt so the user can find it in the grid.
                        case "tinh":
                            {
                                string noi_den = chuyen.OBJ_S(a_gia_tri);
                                bool flag = noi_den == "" || noi_den == "0";
                                if (flag)
                                {
                                    MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                                break;
                            }
                        // The district value must be exactly "0" or "1"; any other text, including
                        // an empty cell, fails.
                        case "huyen":
                            {
                                string Huyen = chuyen.OBJ_S(a_gia_tri);
                                bool flag = Huyen != "0" && Huyen != "1";
                                if (flag)
                                {
                                    MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                                break;
                            }
                        // stt must parse as an int. The parsed value is discarded, so only the
                        // FormatException or OverflowException path matters; for example "12a" is
                        // rejected.
                        case "stt":
                            {
                                string stt = chuyen.OBJ_S(a_gia_tri);
                                try
                                {
                                    int ss = int.Parse(stt);
                                }
                                catch
                                {
                                    MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                                break;
                            }
                        // A ma_tinh value of exactly three characters is rejected without
                        // activating a cell; any other length passes.
                        case "ma_tinh":
                            {
                                string ad = b_dt.Rows[i]["ma_tinh"].ToString();
                                bool flag = ad.Length == 3;
                                if (flag)
                                {
                                    MessageBox.Show("Mã tỉnh không hợp lệ");
                                    return 0;
                                }
                                break;
                            }
                        // These two columns are overwritten rather than checked: ma_dvi gets the
                        // session unit code and ma_dvi_htai gets the tinh_gui text.
                        case "ma_dvi":
                            b_dt.Rows[i][j] = ma_dvi;
                            break;
                        case "ma_dvi_htai":
                            b_dt.Rows[i][j] = tinh_gui.Text;
                            break;
                        // An empty or zero total charge is allowed in two cases: unit 250 with one
                        // of the five listed customer codes, or b_kieu_cty equal to 740 or 200. In
                        // every other case the row fails and the grid cell is put into edit mode
                        // so the charge can be typed at once.
                        case "tong_cuoc":
                            {
                                string ma_kh_ = gr_lke.Rows[i].Cells["ma_kh"].Text;
                                bool flag = nsd.ma_dvi == "250" && (ma_kh_ == "TTHY" || ma_kh_ == "TTCM" || ma_kh_ == "TTHCM" || ma_kh_ == "TTBG" || ma_kh_ == "TTBN");
                                if (!flag)
                                {
                                    bool flag2 = a_gia_tri == "" || a_gia_tri == "0";
                                    if (flag2)
                                    {
                                        bool flag3 = b_kieu_cty == "740"
                                            || b_kieu_cty == "200";
                                        if (!flag3)
                                        {
                                            MessageBox.Show("Lỗi: Chưa nhập cước " + i.ToString() + " " + gr_lke.Rows[i].Cells["tinh"].Text);
                                            gr_lke.Rows[i].Cells[j].Activate();
                                            gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                            return 0;
                                        }
                                    }
                                }
                                break;
                            }
                        // Receiving staff rules depend on pt_tt. "T" needs a staff code found in
                        // se.b_dt_cbo. "P" needs a payer code that starts with K or D, except when
                        // b_kieu_cty is 740 or 200 or the unit is 610. "C" checks the staff code
                        // only for unit 640.
                        case "ng_nhan":
                            {
                                string a_pt_tt = b_dt.Rows[i]["pt_tt"].ToString();
                                bool flag = a_pt_tt == "T";
                                if (flag)
                                {
                                    bool flag2 = a_gia_tri == "";
                                    if (flag2)
                                    {
                                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                        gr_lke.Rows[i].Cells[j].Activate();
                                        return 0;
                                    }
                                    // Fi_TIM_ROW is treated as returning a negative index when no
                                    // row of se.b_dt_cbo has that upper-cased code in "ma".
                                    int ss = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", a_gia_tri.ToUpper());
                                    if (ss < 0)
                                    {
                                        MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                        return 0;
                                    }
                                }
                                else
                                {
                                    bool flag3 = a_pt_tt == "P";
                                    if (flag3)
                                    {
                                        bool flag4 = b_kieu_cty == "740"
                                            || b_kieu_cty == "200" || ma_dvi == "610";
                                        if (!flag4)
                                        {
                                            // Empty and "0" fall through to the else branch and
                                            // are rejected, so Substring below always gets at
                                            // least one character.
                                            bool flag5 = a_gia_tri != "" && a_gia_tri != "0";
                                            if (flag5)
                                            {
                                                string a_loai = a_gia_tri;
                                                // The first character picks the kind of payer and
                                                // the rest is the code. For example "KAB1" gives
                                                // kind "K" and code "AB1", which must exist in the
                                                // customer table.
                                                string la_loai = a_loai.Substring(0, 1);
                                                string m_ma = a_loai.Substring(1);
                                                bool flag6 = la_loai == "K";
                                                if (flag6)
                                                {
                                                    int ss = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", m_ma);
                                                    bool flag7 = ss < 0;
                                                    if (flag7)
                                                    {
                                                        MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                        return 0;
                                                    }
                                                }
                                                else
                                                {
                                                    // Kind "D" is looked up first in the unit table
                                                    // se.b_dt_dvi and then in the customer table; only a
                                                    // miss in both rejects the row. Any other first
                                                    // letter is rejected with the prompt that lists the
                                                    // allowed kinds.
                                                    bool flag8 = la_loai == "D";
                                                    if (flag8)
                                                    {
                                                        int ss2 = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", m_ma);
                                                        bool flag9 = ss2 < 0;
                                                        if (flag9)
                                                        {
                                                            ss2 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", m_ma);
                                                            bool flag10 = ss2 < 0;
                                                            if (flag10)
                                                            {
                                                                MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
                                                                return 0;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:" + gr_lke.Rows[i].Cells["stt"].Value.ToString());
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
                                    else
                                    {
                                        // pt_tt is compared upper-cased here, so "c" also reaches
                                        // this branch; for units other than 640 nothing is
                                        // checked.
                                        bool flag11 = a_pt_tt.ToUpper() == "C";
                                        if (flag11)
                                        {
                                            bool flag12 = (a_gia_tri.Trim() != "") && (a_gia_tri.Trim() != "0") && (nsd.ma_dvi=="640");
                                            if (flag12)
                                            {
                                                int ss3 = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", a_gia_tri.ToUpper());
                                                bool flag13 = ss3 < 0;
                                                if (flag13)
                                                {
                                                    MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                                                    gr_lke.Rows[i].Cells[j].Activate();
                                                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                                    return 0;
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                    }
                    // The padding runs after the switch for each cell, so a blank cell reaches the
                    // save as "0" even though the checks above saw it as empty.
                    bool flag14 = b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null;
                    if (flag14)
                    {
                        b_dt.Rows[i][j] = "0";
                    }
                    // The charge totals are checked inside the column loop, so they are recomputed
                    // once per column of the row. For example cuoc_chinh 100, cuoc_bs 20 and p_phi
                    // 5 give 125, which must equal tong_cuoc. Rounding to 4 decimals keeps tiny
                    // floating-point sums such as 0.1 + 0.2 from failing the exact comparison.
                    double tong_cuoc1 = chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
                    tong_cuoc1 = Math.Round(tong_cuoc1, 4);
                    bool flag15 = tong_cuoc1 != chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"]);
                    if (flag15)
                    {
                        // Unit 631 skips the total-charge check.
                        bool flag16 = nsd.ma_dvi != "631";
                        if (flag16)
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    // Revenue must equal the total plus VAT, and only for VND. Continuing the
                    // example, vat 12.5 requires dthu 137.5. Units 610, 590, 591 and 631 skip this
                    // check.
                    double dtN = tong_cuoc1 + chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
                    bool flag17 = !((nsd.ma_dvi == "610") || (nsd.ma_dvi == "590") || (nsd.ma_dvi == "591") || nsd.ma_dvi == "631");
                    if (flag17)
                    {
                        bool flag18 = dtN != chuyen.OBJ_N(b_dt.Rows[i]["dthu"]) && ma_nt.Text == "VND";
                        if (flag18)
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    // For VND the converted revenue dthu_qd must equal dthu; unit 631 again skips
                    // this check.
                    bool flag19 = chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]) != chuyen.OBJ_N(b_dt.Rows[i]["dthu"]) && ma_nt.Text == "VND";
                    if (flag19)
                    {
                        bool flag20 = nsd.ma_dvi != "631";
                        if (flag20)
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Save button: validates the form, reshapes the grid data, runs ktra_th_bp for normal
        /// documents and calls the unit's save procedure. Every early exit shows a message and
        /// leaves the grid as it is.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // When b_file_bstt is 1 the user is only told to use the separate save-supplement
            // button, and nothing is saved.
            bool flag = b_file_bstt == 1;
            if (flag)
            {
                MessageBox.Show("Bổ sung thông tin bấm nút Lưu BSTT");
            }
            else
            {
                bool flag2 = !(b_so_id_sdbs == "0") && trang_thai.Text != "Treo";
                if (flag2)
                {
                    bool flagsb = gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1";
                }
                // An amendment id shorter than 20 characters is reset to "0". From here on any
                // other value means an amendment, which later sets a_bs to "1".
                bool flag3 = b_so_id_sdbs.Length < 20;
                if (flag3)
                {
                    b_so_id_sdbs = "0";
                }
                se.se_nsd nsd = se.Fse_KTRA();
                string tinh_chat = "D";
                // A status of "Treo" makes the document on-hold ("T"), which skips row validation
                // further down; any other status saves as "D".
                bool flag4 = trang_thai.Text == "Treo";
                if (flag4)
                {
                    tinh_chat = "T";
                }
                bool flag5 = ten_ctu.Text.ToString().Trim() == "";
                if (flag5)
                {
                    MessageBox.Show("Nhập tên chứng từ");
                    ten_ctu.Focus();
                }
                else
                {
                    // ret is built from the grid and is the table that is validated, serialised
                    // and saved from here on.
                    DataTable ret = grid2.Fdt_GRID_BANG(gr_lke);
                    // For unit 190 every customer code is passed through P_HOI_MA_kh before
                    // validation, so the ma_kh check sees the converted codes.
                    bool flag6 = nsd.ma_dvi == "190";
                    if (flag6)
                    {
                        int i = 0;
                        while (i < ret.Rows.Count)
                        {
                            ret.Rows[i]["ma_kh"] = P_HOI_MA_kh(ret.Rows[i]["ma_kh"].ToString());
                            i++;
                        }
                    }
                    for (int i = 0; i < ret.Rows.Count; i++)
                    {
                        // Commas are removed from kluong_qd, for example "1,250" becomes "1250",
                        // and every row's ma_dvi_htai is set to tinh_gui.Text.
                        ret.Rows[i]["kluong_qd"] = ret.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                        ret.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;

                        ret.Rows[i]["vung_sau"] = ret.Rows[i]["vung_sau"].ToString().Replace(" ", "").Replace(" ", "");
                    }

                    // bang.P_DON is applied on so_hieu only when chk_bill_td is unchecked.
                    if (!chk_bill_td.Checked)
                    {
                        bang.P_DON(ref ret, "so_hieu");
                    }
                    string a_ma_bc = "";
                    // With an empty catch, a NullReferenceException from a combo box with no
                    // selection leaves a_ma_bc as "" and skips the per-row checks. The return
                    // inside the loop still leaves the method.
                    try
                    {
                        bool flag8 = lenh.FQL_KTRA("khai_thac") != "C";
                        if (flag8)
                        {
                            a_ma_bc = ma_bcuoc.SelectedValue.ToString();
                            bool flag9 = tinh_chat == "D";
                            if (flag9)
                            {
                                bang.P_DON(ref ret, "bang_cuoc");
                            }
                            // For a new normal document (not on hold and not an amendment), every
                            // row's bang_cuoc must equal the rate table picked in ma_bcuoc. A
                            // non-numeric stt here only shows a message and the loop goes on.
                            bool flag10 = tinh_chat == "D" & b_so_id_sdbs == "0";
                            if (flag10)
                            {
                                for (int i = 0; i < ret.Rows.Count; i++)
                                {
                                    bool flag11 = ret.Rows[i]["bang_cuoc"].ToString() != a_ma_bc;
                                    if (flag11)
                                    {
                                        MessageBox.Show("Bill " + ret.Rows[i]["so_hieu"].ToString() + " khác đối tác");
                                        gr_lke.Rows[i].Cells["so_hieu"].Activate();
                                        return;
                                    }
                                    try
                                    {
                                        int kiemtra = int.Parse(ret.Rows[i]["stt"].ToString());
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Bill " + ret.Rows[i]["so_hieu"].ToString() + " Stt không hợp lệ");
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                    // When no rate table was picked, some branches get a fixed default: company
                    // types 740, 200 and 650 get "TUPHAT", unit 530 gets "VIPTP" and unit 630 gets
                    // "ASEAN". Later settings win, so unit 630 with type 740 ends up with "ASEAN".
                    bool flag12 = b_kieu_cty == "740"
                    || b_kieu_cty == "200" || b_kieu_cty == "650";
                    if (flag12)
                    {
                        bool flag13 = a_ma_bc == "" || a_ma_bc == "0";
                        if (flag13)
                        {
                            a_ma_bc = "TUPHAT";
                        }
                    }
                    bool flag15 = nsd.ma_dvi == "530";
                    if (flag15)
                    {
                        bool flag16 = a_ma_bc == "" || a_ma_bc == "0";
                        if (flag16)
                        {
                            a_ma_bc = "VIPTP";
                        }
                    }
                    bool flag17 = nsd.ma_dvi == "630";
                    if (flag17)
                    {
                        bool flag18 = a_ma_bc == "" || a_ma_bc == "0";
                        if (flag18)
                        {
                            a_ma_bc = "ASEAN";
                        }
                    }
                    // If se.dv_gt is null, Copy throws and the fallback builds a one-column table
                    // with one empty row, so bang.bang_xml still has a table to serialise.
                    DataTable dt_gt = new DataTable();
                    try
                    {
                        dt_gt = se.dv_gt.Copy();
                    }
                    catch
                    {
                        dt_gt.Columns.Add();
                        dt_gt.Rows.Add(new object[0]);
                    }
                    try
                    {
                        // Rows of b_dt_dv_cd are appended to the copy when there are any. Errors
                        // are swallowed, so a failure here still sends the unmerged table.
                        bool flag19 = b_dt_dv_cd.Rows.Count > 0;
                        if (flag19)
                        {
                            bang.P_THEM_HANG(ref dt_gt, b_dt_dv_cd);
                        }
                    }
                    catch
                    {
                    }
                    // The rate table goes to the procedure as XML under the table name "kgia",
                    // with lower-cased column names.
                    bang.P_TENCOL_LOW(ref dt_gt);
                    dt_gt.TableName = "kgia";
                    string a_dvs = bang.bang_xml(dt_gt);
                    // The package table follows the same pattern as the rate table above.
                    // se.b_dt_sk is set to null after each successful save, so the next save uses
                    // the fallback here unless the session table is filled again.
                    DataTable dt_so = new DataTable();
                    try
                    {
                        dt_so = se.b_dt_sk.Copy();
                    }
                    catch
                    {
                        dt_so.Columns.Add();
                        dt_so.Rows.Add(new object[0]);
                    }
                    try
                    {
                        bang.P_BO_HANG(ref dt_so, "so_id", "");
                    }
                    catch
                    {
                    }
                    bang.P_TENCOL_LOW(ref dt_so);
                    dt_so.TableName = "so_kien";
                    string a_sk = bang.bang_xml(dt_so);
                    // Before validation ret is renamed "bp", gets ma_tke and the four extra
                    // columns, and later has those four, knoi and ma_tinh removed again.
                    ret.TableName = "bp";
                    ret.Columns.Add("ma_tke", typeof(string));
                    bang.P_THEM_COL(ref ret, new string[]
                    {
                            "kgia",
                            "cuoc_kgia",
                            "cuoc_kgia_dtac",
                            "ma_dv"
                    });
                    // a_knoi stays "" when knoi has no selection, because the
                    // NullReferenceException is swallowed.
                    string a_knoi = "";
                    try
                    {
                        a_knoi = knoi.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    // b_cuoc_qt_vnd is "C" only for the listed unit codes (680 to 691 and the
                    // eight others) and "K" for all the rest.
                    bool flag29 = nsd.ma_dvi != "680" & nsd.ma_dvi != "681" & nsd.ma_dvi != "682" & nsd.ma_dvi != "683" & nsd.ma_dvi != "684" & nsd.ma_dvi != "685" & nsd.ma_dvi != "686" & nsd.ma_dvi != "687" & nsd.ma_dvi != "688" & nsd.ma_dvi != "689" & nsd.ma_dvi != "690" & nsd.ma_dvi != "691" & nsd.ma_dvi != "270" & nsd.ma_dvi != "490" & nsd.ma_dvi != "320" & nsd.ma_dvi != "550" & nsd.ma_dvi != "940" & nsd.ma_dvi != "941" & nsd.ma_dvi != "410";
                    if (flag29)
                    {
                        this.b_cuoc_qt_vnd = "K";
                    }
                    else
                    {
                        this.b_cuoc_qt_vnd = "C";
                    }
                    for (int i = 0; i < ret.Rows.Count; i++)
                    {
                        // tinh is replaced by ma_tinh in two cases: currency VND with flag "K", or
                        // tn_qt "TN" with flag "C". Otherwise the typed destination is kept. Each
                        // row's ma_tke is set to "0" either way.
                        bool flag30 = ma_nt.Text == "VND" && b_cuoc_qt_vnd == "K";
                        if (flag30)
                        {
                            ret.Rows[i]["tinh"] = ret.Rows[i]["ma_tinh"].ToString();
                        }
                        else
                        {
                            bool flag31 = tn_qt.Text == "TN" && b_cuoc_qt_vnd == "C";
                            if (flag31)
                            {
                                ret.Rows[i]["tinh"] = ret.Rows[i]["ma_tinh"].ToString();
                            }
                        }
                        ret.Rows[i]["ma_tke"] = "0";
                    }
                    bang.P_DOI_VTRI(ref ret, "kluong", "vung_sau");
                    bang.P_BO_COT(ref ret, new string[]
                    {
                            "ma_tinh"
                    });
                    bang.P_BO_COT(ref ret, new string[]
                    {
                            "kgia",
                            "cuoc_kgia",
                            "cuoc_kgia_dtac",
                            "ma_dv",
                            "knoi"
                    });

                    // An empty batch stops here with a message before any check or save.
                    if (ret.Rows.Count == 0)
                    {
                        MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                    }
                    else
                    {
                        // a_kt stays 0 unless validation passes or the document is on hold. A 0
                        // skips the save below.
                        int a_kt = 0;
                        bool flag32 = tinh_chat == "D" || tinh_chat == "d";
                        if (flag32)
                        {
                            try
                            {
                                // If ktra_th_bp throws, the message is shown and a_kt stays 0, so
                                // nothing is saved. The bang_cuoc defaulting below still runs on
                                // ret.
                                a_kt = this.ktra_th_bp(ref ret);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Lỗi:" + ex.Message);
                            }
                            int i = 0;
                            // Rows left without a rate table ("" or "0") take a_ma_bc, which may
                            // itself be "" when none was picked and no branch default applied.
                            while (i < ret.Rows.Count)
                            {
                                bool flag33 = ret.Rows[i]["bang_cuoc"].ToString() == "" || ret.Rows[i]["bang_cuoc"].ToString() == "0";
                                if (flag33)
                                {
                                    ret.Rows[i]["bang_cuoc"] = a_ma_bc;
                                }
                                i++;
                            }
                        }
                        else
                        {
                            // An on-hold document is not validated. Blank cells become "0", each
                            // row gets the session unit code, and every row's bang_cuoc is
                            // overwritten with a_ma_bc, even when it already had a value.
                            bool flag34 = tinh_chat == "T" || tinh_chat == "t";
                            if (flag34)
                            {
                                a_kt = 1;
                                for (int i = 0; i < ret.Rows.Count; i++)
                                {
                                    for (int j = 0; j < ret.Columns.Count; j++)
                                    {
                                        bool flag35 = ret.Rows[i][j].ToString() == "";
                                        if (flag35)
                                        {

                                            ret.Rows[i][j] = "0";
                                        }
                                    }
                                    ret.Rows[i]["ma_dvi"] = nsd.ma_dvi;
                                    ret.Rows[i]["bang_cuoc"] = a_ma_bc;
                                }
                            }
                        }
                        bool flag36 = a_kt == 0;
                        if (!flag36)
                        {
                            // tk_btLen is "C" only when chk_ngay is both checked and visible. It
                            // is passed only to the two procedures that take the longer argument
                            // arrays.
                            string tk_btLen = "K";
                            bool flag37 = chk_ngay.Checked & chk_ngay.Visible;
                            if (flag37)
                            {
                                tk_btLen = "C";
                            }
                            // The character reference for U+001F is removed from the serialised
                            // batch before it is sent.
                            string a_data = bang.bang_xml(ret);
                            a_data = a_data.Replace("&#x1F;", "");
                            int a_ng = 0;

                            // Dates typed with slashes are converted from their first 10
                            // characters by chuyen.CNG_SO. Without slashes the text is taken as
                            // day, month and year digits (two, two and four) and reordered into a
                            // year-month-day integer.
                            bool flag38 = ngay_nh.Text.Contains("/");
                            if (flag38)
                            {
                                a_ng = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                            }
                            else
                            {
                                a_ng = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                            }
                            // A tui_so value that is not a number is sent as 0.
                            int a_chk = 0;
                            try
                            {
                                a_chk = int.Parse(tui_so.Text);
                            }
                            catch
                            {
                            }
                            string a_ma_nt = ma_nt.Text;
                            string a_bs = "0";
                            bool flag39 = b_so_id_sdbs != "0";
                            if (flag39)
                            {
                                a_bs = "1";
                            }
                            // The four argument arrays differ only in whether the package XML a_sk
                            // follows a_dvs and whether tk_btLen comes last. The element order is
                            // what P_GOIHAM receives for the chosen procedure.
                            object[] a_mangA = new object[]
                            {
                                a_data,
                                a_dvs,
                                a_ng,
                                ten_ctu.Text,
                                b_so_id_ctu,
                                a_chk,
                                a_ma_nt,
                                tinh_chat,
                                a_bs,
                                a_knoi,
                                gio_nh.Text
                            };
                            object[] a_mangS = new object[]
                            {
                            a_data,
                            a_dvs,
                            a_sk,
                            a_ng,
                            ten_ctu.Text,
                            b_so_id_ctu,
                            a_chk,
                            a_ma_nt,
                            tinh_chat,
                            a_bs,
                            a_knoi,
                            gio_nh.Text
                            };
                            object[] a_mangAl = new object[]
                            {
                                a_data,
                                a_dvs,
                                a_ng,
                                ten_ctu.Text,
                                b_so_id_ctu,
                                a_chk,
                                a_ma_nt,
                                tinh_chat,
                                a_bs,
                                a_knoi,
                                gio_nh.Text,
                                tk_btLen
                            };
                            object[] a_mangSl = new object[]
                            {
                                a_data,
                                a_dvs,
                                a_sk,
                                a_ng,
                                ten_ctu.Text,
                                b_so_id_ctu,
                                a_chk,
                                a_ma_nt,
                                tinh_chat,
                                a_bs,
                                a_knoi,
                                gio_nh.Text,
                                tk_btLen
                            };
                            try
                            {
                                // The procedure depends on the unit. Unit 210 uses its own
                                // procedure with the package XML and tk_btLen, and units 540, 682,
                                // 450, 631 and 620 use the package variant. Units 150 and 330 have
                                // their own procedures (330 also sends tk_btLen), and every other
                                // unit uses CPN_GD_BP_LUU.
                                bool flag40 = nsd.ma_dvi == "210";
                                if (flag40)
                                {
                                    dbsql.P_GOIHAM(a_mangSl, "CPN_GD_BP_LUU_210_1");
                                }
                                else
                                {
                                    bool flag41 = nsd.ma_dvi == "540" || nsd.ma_dvi == "682" || nsd.ma_dvi == "450" || nsd.ma_dvi == "631" || nsd.ma_dvi == "620";
                                    if (flag41)
                                    {
                                        dbsql.P_GOIHAM(a_mangS, "CPN_GD_BP_LUU_SK");
                                    }
                                    else
                                    {
                                        bool flag42 = nsd.ma_dvi == "150";
                                        if (flag42)
                                        {
                                            dbsql.P_GOIHAM(a_mangA, "CPN_GD_BP_LUU_150");
                                        }
                                        else
                                        {
                                            bool flag43 = nsd.ma_dvi == "330";
                                            if (flag43)
                                            {
                                                dbsql.P_GOIHAM(a_mangAl, "CPN_GD_BP_LUU_330");
                                            }
                                            else
                                            {
                                                dbsql.P_GOIHAM(a_mangA, "CPN_GD_BP_LUU");
                                            }
                                        }
                                    }
                                }
                                
                                
                                // These steps run only when the call returned without an
                                // exception. The grid is emptied and rebound, the session package
                                // table is dropped, the list is reloaded, and b_so_id_ctu goes
                                // back to "0" so the next save sends "0" as the document id.
                                this.ultraDataSource1.Rows.Clear();
                                this.gr_lke.DataSource = this.ultraDataSource1;
                                se.b_dt_sk = null;
                                this.P_LKE();
                                b_so_id_ctu = "0";
                                this.button5.Focus();
                            }
                            catch (SqlException ex2)
                            {
                                // On either exception the message is shown and the grid,
                                // b_so_id_ctu and se.b_dt_sk stay as they were, so the user can
                                // correct the batch and save again.
                                MessageBox.Show("loi: " + ex2.Message);
                            }
                            catch (Exception ex3)
                            {
                                MessageBox.Show("loi: " + ex3.Message);
                            }
                        }
                    }
                }
            }
        }

        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG("0", "0");
        }
    }
}
