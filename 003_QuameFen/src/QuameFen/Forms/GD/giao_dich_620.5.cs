/*
 * Validates a batch of shipment rows taken from the gr_lke grid and saves them. The save handler
 * copies the grid into a DataTable, cleans weights and text, fills default rate-table codes and
 * builds XML strings for the rows, the kgia table and the so_kien table. It then runs ktra_th_bp
 * when b_ldo is "D", or only zero-fills the rows when it is "T", before calling one of several
 * database procedures chosen by se.ma_dvi. ktra_th_bp both checks cells and rewrites some of them,
 * and it finds grid cells by the table's row index, so table row r must match grid row r. Form
 * fields such as b_so_id_sdbs, b_so_id_ctu, b_kieu_cty and b_file_bstt carry state between calls.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620 : fnhap
    {
        /// <summary>
        /// Walks every cell of b_dt, row by row and column by column. It returns 1 when every cell
        /// passes, and 0 at the first failure after showing a message and activating the matching
        /// gr_lke cell. It also writes into the table: it overwrites ma_dvi and ma_dvi_htai and
        /// turns empty cells into "0". If a case or the charge check reads a column the table
        /// lacks, the DataRow indexer throws, and the caller catches that.
        /// </summary>
        private int ktra_th_bp(ref DataTable b_dt)
        {

            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();

            string b_ma_dvi = se.ma_dvi;

            // CHUAN_BI_SO_LIEU_SESSION is called only when the customer list has no rows, so the
            // lookup below has something to scan.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count == 0)
            {
                Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            for (int r = 0; r < b_dt.Rows.Count; r++)
            {

                for (int c = 0; c < b_dt.Columns.Count; c++)
                {
                    string b_ten_col = b_dt.Columns[c].ColumnName;
                    string b_val = b_dt.Rows[r][c].ToString();

                    switch (b_ten_col)
                    {
                        case "ma_kh":
                            string b_kq = "K";
                            // This is a linear search of the "ma" column, and only the list side
                            // is trimmed. The cell value is compared as it stands, so a grid code
                            // with stray spaces fails. b_kq stays "K" unless a match sets it to
                            // "C".
                            for (int i = 0; i < Cthuvien.se.b_dt_ma_kh.Rows.Count; i++)
                            {

                                if (b_val == Cthuvien.se.b_dt_ma_kh.Rows[i]["ma"].ToString().Trim())
                                {
                                    b_kq = "C";
                                    break;
                                }

                            }

                            if (b_kq == "K")
                            {

                                MessageBox.Show("Mã khách hàng không hợp lệ");
                                gr_lke.Rows[r].Cells[c].Activate();
                                return 0;
                            }
                            break;

                        case "bang_cuoc":
                            // mã bảng cước
                            if (b_val == "0")
                            {
                                // A rate-table code of "0" is allowed only when
                                // lenh.FQL_KTRA("khai_thac") returns "C". Any other code passes
                                // this case.
                                if (lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    gr_lke.Rows[r].Cells[c].Activate();

                                    return 0;
                                }
                            }


                            break;
                        case "kluong":
                            // A zero weight is refused except for ma_dvi 631, 160 and 720, whose
                            // branch is empty. Any nonzero value passes, including a negative one.
                            double b_val_n = chuyen.OBJ_N(b_val);
                            if (b_val_n == 0)
                            {
                                if (se.ma_dvi == "631" || se.ma_dvi == "160" || se.ma_dvi == "720")
                                {
                                }
                                else
                                {
                                    MessageBox.Show("Khối lượng không hợp lệ");
                                    gr_lke.Rows[r].Cells[c].Activate();

                                    return 0;
                                }
                            }
                            break;
                        case "tinh":
                            string b_ma_tinh_kt = chuyen.OBJ_S(b_val);
                            // An empty or "0" destination is refused. The message identifies the
                            // row by the grid's stt cell.
                            if (b_ma_tinh_kt == "" || b_ma_tinh_kt == "0")
                            {
                           
                                MessageBox.Show("Nơi đến không hợp lệ " + "STT: " + gr_lke.Rows[r].Cells["stt"].Value.ToString());
                                gr_lke.Rows[r].Cells[c].Activate();
                                return 0;
                            }
                            break;
                        case "huyen":
                            string b_ma_ = chuyen.OBJ_S(b_val);
                            // Only "0" or "1" is accepted for huyen. Every other value, including
                            // empty, fails.
                            if (b_ma_ != "0" && b_ma_ != "1")
                            {
                                MessageBox.Show("Huyện không hợp lệ " + "STT: " + gr_lke.Rows[r].Cells["stt"].Value.ToString());
                                gr_lke.Rows[r].Cells[c].Activate();

                                return 0;
                            }

                            break;
                        case "stt":
                            string b_stt_s = chuyen.OBJ_S(b_val);
                            try
                            {
                                // The parsed number is discarded. The parse only proves that stt
                                // is an integer, and any exception, format or overflow, fails the
                                // row.
                                int b_st = int.Parse(b_stt_s);

                            }
                            catch
                            {
                                MessageBox.Show("STT không hợp lệ -" + "STT: " + gr_lke.Rows[r].Cells["stt"].Value.ToString());
                                gr_lke.Rows[r].Cells[c].Activate();
                                return 0;
                            }
                            break;
                          
                        // These two columns are overwritten rather than checked: ma_dvi gets
                        // se.ma_dvi and ma_dvi_htai gets tinh_gui.Text.
                        case "ma_dvi":
                            b_dt.Rows[r][c] = b_ma_dvi;
                            break;
                        case "ma_dvi_htai":
                            b_dt.Rows[r][c] = tinh_gui.Text;
                            break;
                        case "tong_cuoc":
                            // ma_kh is read from the grid cell's Text, not from b_dt. For ma_dvi
                            // 250 these five customer codes skip the total check. Otherwise an
                            // empty or "0" total is refused unless b_kieu_cty is 740 or 200, and
                            // the cell is put into edit mode for typing.
                            string b_mk = gr_lke.Rows[r].Cells["ma_kh"].Text;
                            if (se.ma_dvi == "250" && (b_mk == "TTHY" || b_mk == "TTCM" || b_mk == "TTHCM" || b_mk == "TTBG" || b_mk == "TTBN"))
                            {

                            }else if (b_val == "" || b_val == "0")
                            {
                                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                                {

                                }
                                else
                                {
                                    MessageBox.Show("Lỗi: Chưa nhập cước " + r + " " + gr_lke.Rows[r].Cells["tinh"].Text);
                                    gr_lke.Rows[r].Cells[c].Activate();
                                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                    return 0; ;
                                }
                            }


                            break;
                        case "ng_nhan":
                            // pt_tt chooses the rule. "T" needs a non-empty receiver code present
                            // in Cthuvien.se.b_dt_cbo, matched upper-cased. "P" is not checked.
                            // "C", in either case, is looked up only for ma_dvi 640 when the value
                            // is neither blank nor "0".
                            string b_ptt = b_dt.Rows[r]["pt_tt"].ToString();
                            if (b_ptt == "T")
                            {

                                if (b_val == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    gr_lke.Rows[r].Cells[c].Activate();

                                    return 0;
                                }
                                int b = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", b_val.ToUpper());
                                if (b < 0)
                                {
                                    MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                    return 0;
                                }
                            }
                            else if (b_ptt == "P")
                            {

                            }
                            else if (b_ptt.ToUpper() == "C")
                            {
                                if (b_val.Trim() != "" & b_val.Trim() != "0"
                                    & se.ma_dvi == "640")
                                {
                                    int b = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", b_val.ToUpper());
                                    if (b < 0)
                                    {
                                        MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                                        gr_lke.Rows[r].Cells[c].Activate();
                                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                        return 0;
                                    }
                                }
                            }
                            break;

                        case "ng_phat":
                            break;
                        case "ma_tinh":
                            string b_ma_tinh = b_dt.Rows[r]["ma_tinh"].ToString();
                            // A ma_tinh exactly three characters long is refused. Other lengths,
                            // including empty, pass.
                            if (b_ma_tinh.Length == 3)
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;
                            }
                            break;
                        default:

                            break;

                    }
                    // DBNull.ToString() returns an empty string, so the first test already covers
                    // DBNull. The cell is zero-filled after its own case has run, so the cases
                    // above still see the original blank.
                    if (b_dt.Rows[r][c].ToString() == "" || b_dt.Rows[r][c] == DBNull.Value)
                    {
                        b_dt.Rows[r][c] = "0";
                    }


                    // These charge checks sit inside the column loop, so they run again after
                    // every cell of the row, starting after the first column. Example: cuoc_chinh
                    // 100000 + cuoc_bs 20000 + p_phi 5000 = 125000. A tong_cuoc of 124999 passes
                    // with a gap of 1, but 124998 fails. Only a sum above the total is caught.
                    double cuoc_tt =
                       chuyen.OBJ_N(b_dt.Rows[r]["cuoc_chinh"])
                       + chuyen.OBJ_N(b_dt.Rows[r]["cuoc_bs"])
                       + chuyen.OBJ_N(b_dt.Rows[r]["p_phi"])
                       ;
                    cuoc_tt = Math.Round(cuoc_tt, 4);
                    if ((cuoc_tt - chuyen.OBJ_N(b_dt.Rows[r]["tong_cuoc"])) > 1)
                    {
                        // ma_dvi 631 skips this mismatch.
                        if (se.ma_dvi != "631")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[r]["so_hieu"].ToString());
                            gr_lke.Rows[r].Activate();

                            return 0;
                        }
                    }
                    // vat is added to the charge sum, and the result is compared with dthu only
                    // when ma_nt reads "VND" and ma_dvi is not 610, 590, 591 or 631. With a sum of
                    // 125000 and vat of 12500, dthu must be at least 137499.
                    double d_c_chuan = cuoc_tt + chuyen.OBJ_N(b_dt.Rows[r]["vat"]);
                    if (se.ma_dvi == "610" || se.ma_dvi == "590" || se.ma_dvi == "591" || se.ma_dvi == "631")
                    {

                    }
                    else
                    {
                        if (d_c_chuan - chuyen.OBJ_N(b_dt.Rows[r]["dthu"]) > 1 & ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[r]["so_hieu"].ToString());
                            gr_lke.Rows[r].Activate();

                            return 0;
                        }

                    }
                    // For VND vouchers, dthu_qd may exceed dthu by at most 1. ma_dvi 631 is
                    // exempt.
                    if (chuyen.OBJ_N(b_dt.Rows[r]["dthu_qd"])
                        - chuyen.OBJ_N(b_dt.Rows[r]["dthu"]) > 1 & ma_nt.Text == "VND")
                    {
                        if (se.ma_dvi != "631")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[r]["so_hieu"].ToString());
                            gr_lke.Rows[r].Activate();

                            return 0;
                        }
                    }
                }
            }




            return 1;
        }


        /// <summary>
        /// Reads the grid, prepares the rows and side tables, validates them, then picks a save
        /// procedure by se.ma_dvi. Exceptions from validation or from the save show a message and
        /// leave the grid untouched so the user can correct and retry. Only a successful call
        /// clears the grid and resets b_so_id_ctu.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            // When b_file_bstt is 1, the message points the user to the Lưu BSTT button, and this
            // handler stops before reading the grid.
            if (b_file_bstt == 1)
            {
                MessageBox.Show("Bổ sung thông tin bấm nút Lưu BSTT");
                return;
            }

            if (b_so_id_sdbs != "0" && trang_thai.Text != "Treo")
            {
                if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                {

                }
            }

            // Any b_so_id_sdbs shorter than 20 characters is treated as "0". A non-"0" value later
            // sets b_giam_tru_nv to "1".
            if (b_so_id_sdbs.Length < 20)
            {
                b_so_id_sdbs = "0";
            }
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // b_ldo is "T" only when trang_thai reads "Treo", and "D" otherwise. It selects full
            // validation ("D") or zero-filling ("T") below, and it is passed to the procedure.
            string b_ldo = "D";
            if (trang_thai.Text == "Treo") b_ldo = "T";

            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
                return;

            }


            DataTable b_dt = grid2.Fdt_GRID_BANG(gr_lke);
            // For ma_dvi 190, every customer code is replaced by what P_HOI_MA_kh returns for it,
            // before any validation.
            if (se.ma_dvi == "190")
            {
                for (int r = 0; r < b_dt.Rows.Count; r++)
                {
                    b_dt.Rows[r]["ma_kh"] = P_HOI_MA_kh(b_dt.Rows[r]["ma_kh"].ToString());
                }
            }

            // The replacements run longest first so that a trailing ".000000" is removed whole.
            // Running ".0" first would turn "1250.000000" into "125000000". Commas are stripped on
            // every pass, so "1,250.000000" ends as "1250". kluong gets the same treatment.
            for (int r = 0; r < b_dt.Rows.Count; r++)
            {
                b_dt.Rows[r]["kluong_qd"] = b_dt.Rows[r]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", ""); ;
                b_dt.Rows[r]["kluong_qd"] = b_dt.Rows[r]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                b_dt.Rows[r]["kluong_qd"] = b_dt.Rows[r]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                b_dt.Rows[r]["kluong_qd"] = b_dt.Rows[r]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                b_dt.Rows[r]["kluong_qd"] = b_dt.Rows[r]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                b_dt.Rows[r]["kluong_qd"] = b_dt.Rows[r]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");

                b_dt.Rows[r]["kluong"] = b_dt.Rows[r]["kluong"].ToString().Replace(",", "").Replace(".000000", ""); ;
                b_dt.Rows[r]["kluong"] = b_dt.Rows[r]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                b_dt.Rows[r]["kluong"] = b_dt.Rows[r]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                b_dt.Rows[r]["kluong"] = b_dt.Rows[r]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                b_dt.Rows[r]["kluong"] = b_dt.Rows[r]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                b_dt.Rows[r]["kluong"] = b_dt.Rows[r]["kluong"].ToString().Replace(",", "").Replace(".0", "");
                // ma_dvi_htai is stamped here as well as in ktra_th_bp, so the "T" path, which
                // skips that check, still carries it.
                b_dt.Rows[r]["ma_dvi_htai"] = tinh_gui.Text;

                b_dt.Rows[r]["vung_sau"] = b_dt.Rows[r]["vung_sau"].ToString().Replace(" ", "").Replace(" ", "");
            }

            // bang.P_DON on so_hieu runs only when chk_bill_td is unchecked.
            if (chk_bill_td.Checked == false)
            {
                bang.P_DON(ref b_dt, "so_hieu");
            }

            string ma_bcuoc = "";
            // This block runs only when lenh.FQL_KTRA("khai_thac") is not "C". Any exception
            // inside it, such as a null SelectedValue on the combo, is swallowed and leaves
            // ma_bcuoc as "", so the defaults below apply.
            try
            {
                if (lenh.FQL_KTRA("khai_thac") != "C")
                {
                    ma_bcuoc = this.ma_bcuoc.SelectedValue.ToString();
                    if (b_ldo == "D")
                    {
                        bang.P_DON(ref b_dt, "bang_cuoc");
                    }

                    // For a "D" voucher with b_so_id_sdbs of "0", every row's bang_cuoc must equal
                    // the chosen rate table. The first mismatch stops the save and activates that
                    // row's so_hieu cell.
                    if (b_ldo == "D" & b_so_id_sdbs == "0")
                    {
                        for (int r = 0; r < b_dt.Rows.Count; r++)
                        {
                            if (b_dt.Rows[r]["bang_cuoc"].ToString() != ma_bcuoc)
                            {
                                MessageBox.Show("Bill " + b_dt.Rows[r]["so_hieu"].ToString() + " khác đối tác");
                                gr_lke.Rows[r].Cells["so_hieu"].Activate();
                                return;
                            }

                            // A non-integer stt only shows a message here, and the loop carries
                            // on.
                            try
                            {
                                int b_stt = int.Parse(b_dt.Rows[r]["stt"].ToString());

                            }
                            catch
                            {
                                MessageBox.Show("Bill " + b_dt.Rows[r]["so_hieu"].ToString() + " Stt không hợp lệ");
                            }
                        }
                    }

                }
            }
            catch { }

            // These are fallback rate-table codes for when none was chosen: "TUPHAT" for
            // b_kieu_cty 740, 200 or 650, "VIPTP" for ma_dvi 530 and "ASEAN" for ma_dvi 630. Each
            // check applies only if ma_bcuoc is still empty or "0".
            if (b_kieu_cty == "740" || b_kieu_cty == "200" || b_kieu_cty == "650")
            {
                if (ma_bcuoc == "" || ma_bcuoc == "0") ma_bcuoc = "TUPHAT";
            }
            if (se.ma_dvi == "530")
            {
                if (ma_bcuoc == "" || ma_bcuoc == "0") ma_bcuoc = "VIPTP";
            }

            if (se.ma_dvi == "630")
            {
                if (ma_bcuoc == "" || ma_bcuoc == "0") ma_bcuoc = "ASEAN";
            }
            // The code works on a copy, so the rows added below do not touch the shared
            // Cthuvien.se.dv_gt. If Copy throws, for example on a null table, a table with one
            // unnamed column and one empty row is built so that bang_xml still receives a kgia
            // table.
            DataTable dv_gt = new DataTable();
            try
            {
                dv_gt = Cthuvien.se.dv_gt.Copy();
            }
            catch
            {
                dv_gt.Columns.Add();
                dv_gt.Rows.Add();
            }

            try
            {
                // The rows of b_dt_dv_cd are added through bang.P_THEM_HANG only when it has rows.
                // Any exception there is ignored.
                if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref dv_gt, b_dt_dv_cd);
            }
            catch { }

            bang.P_TENCOL_LOW(ref dv_gt);
            dv_gt.TableName = "kgia";

            string kgia = bang.bang_xml(dv_gt);

            // so_kien follows the same pattern from Cthuvien.se.b_dt_sk, which is set to null
            // after a successful save.
            DataTable so_kien = new DataTable();
            try
            {
                so_kien = Cthuvien.se.b_dt_sk.Copy();
            }
            catch
            {
                so_kien.Columns.Add();
                so_kien.Rows.Add();
            }
            try { bang.P_BO_HANG(ref so_kien, "so_id", ""); } catch { }
            bang.P_TENCOL_LOW(ref so_kien);
            so_kien.TableName = "so_kien";

            string s_so_kien = bang.bang_xml(so_kien);

            string nsd = "";
            // nsd is read from the first row. With an empty table the indexer throws and nsd stays
            // "".
            try
            {
                nsd = b_dt.Rows[0]["nsd"].ToString().Trim();
            }
            catch { }

            b_dt.TableName = "bp";
            // ma_tke is added as a string column and set to "0" for every row in the loop below.
            b_dt.Columns.Add("ma_tke", typeof(string));

            bang.P_THEM_COL(ref b_dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });

            string kn = "";
            try
            {
                kn = knoi.SelectedValue.ToString();
            }
            catch { }
            // b_cuoc_qt_vnd is "C" only for the listed ma_dvi codes and "K" for all others. The
            // single & operators evaluate every comparison.
            if (se.ma_dvi != "680" & se.ma_dvi != "681" & se.ma_dvi != "682" & se.ma_dvi != "683" & se.ma_dvi != "684" & se.ma_dvi != "685"
                & se.ma_dvi != "686" & se.ma_dvi != "687" & se.ma_dvi != "688" & se.ma_dvi != "689" & se.ma_dvi != "690"
                & se.ma_dvi != "691" & se.ma_dvi != "270" & se.ma_dvi != "490"
                & se.ma_dvi != "320" & se.ma_dvi != "550" & se.ma_dvi != "940" & se.ma_dvi != "941" & se.ma_dvi != "410")
                b_cuoc_qt_vnd = "K";
            else
            {
                b_cuoc_qt_vnd = "C";
            }
            // tinh is copied from ma_tinh when the voucher is in VND for a "K" unit, or when tn_qt
            // reads "TN" for a "C" unit. In every other case tinh keeps its grid value.
            for (int r = 0; r < b_dt.Rows.Count; r++)
            {
                if (this.ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                {
                    b_dt.Rows[r]["tinh"] = b_dt.Rows[r]["ma_tinh"].ToString();
                }
                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                {
                    b_dt.Rows[r]["tinh"] = b_dt.Rows[r]["ma_tinh"].ToString();
                }
                b_dt.Rows[r]["ma_tke"] = "0";
            }



            bang.P_DOI_VTRI(ref b_dt, "kluong", "vung_sau");
            bang.P_BO_COT(ref b_dt, new string[] { "ma_tinh" });
            bang.P_BO_COT(ref b_dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi" });
            // An empty batch stops here, before any validation or database call.
            if (b_dt.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                return;
            }

            int b_kt = 0;
            if (b_ldo == "D")
            {
                // If ktra_th_bp throws, its message is shown and b_kt stays 0, so the handler
                // returns below. Rows still receive the default bang_cuoc before that return.
                try
                {
                    b_kt = ktra_th_bp(ref b_dt);
                }
                catch (Exception oj)
                {
                    MessageBox.Show("Lỗi:" + oj.Message);
                }
                for (int r = 0; r < b_dt.Rows.Count; r++)
                {
                    if (b_dt.Rows[r]["bang_cuoc"].ToString() == ""
                        || b_dt.Rows[r]["bang_cuoc"].ToString() == "0")
                    {
                        b_dt.Rows[r]["bang_cuoc"] = ma_bcuoc;
                    }
                }
            }
            else if (b_ldo == "T")
            {
                // On the "T" path no cell is validated. Empty cells become "0", ma_dvi is stamped
                // from se.ma_dvi, and every row's bang_cuoc is replaced by ma_bcuoc, not only the
                // empty ones.
                b_kt = 1;
                for (int r = 0; r < b_dt.Rows.Count; r++)
                {
                    for (int c = 0; c < b_dt.Columns.Count; c++)
                    {
                        if (b_dt.Rows[r][c].ToString() == "") b_dt.Rows[r][c] = "0";
                    }
                    b_dt.Rows[r]["ma_dvi"] = se.ma_dvi;

                    b_dt.Rows[r]["bang_cuoc"] = ma_bcuoc;
                }
            }

            if (b_kt == 0) return;

            // b_phu_thu is "C" only when chk_ngay is both checked and visible. A hidden but
            // checked box counts as "K". Only the 210 procedure receives this value.
            string b_phu_thu = "K";
            if (chk_ngay.Checked && chk_ngay.Visible)
                b_phu_thu = "C";

            bang.P_DOI_TENCOL(ref b_dt, "calralix_xa", "calralix");
            string b = bang.bang_xml(b_dt);
            // "&#x1F;" is the character reference for U+001F, a control character that XML 1.0
            // does not allow, so it is removed from the serialized rows.
            b = b.Replace("&#x1F;", "");
            int b_ngay_nh = 0;
            // ngay_nh becomes an integer date. Text containing "/" goes through chuyen.CNG_SO on
            // its first ten characters. Otherwise eight digits in ddMMyyyy order are rearranged
            // into the integer yyyyMMdd.
            if (ngay_nh.Text.Contains("/"))
                b_ngay_nh = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            else
            {
                b_ngay_nh = int.Parse(ngay_nh.Text.Substring(4, 4)
                  + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }

            int tui_so = 0;
            try
            {
                // A non-numeric tui_so leaves the value at 0.
                tui_so = int.Parse(this.tui_so.Text);
            }
            catch { }

            string ma_nt = this.ma_nt.Text;

            string b_giam_tru_nv = "0";
            if (b_so_id_sdbs != "0") b_giam_tru_nv = "1";
            // The four argument arrays share one order. The sk variants insert s_so_kien after
            // kgia, and the pt variants append b_phu_thu. Each procedure below receives its array
            // in that order, so an edit to one array must keep the others aligned with their
            // procedures.
            object[] chuoi_f = {b, kgia, b_ngay_nh, ten_ctu.Text, b_so_id_ctu,
            tui_so,ma_nt,b_ldo,b_giam_tru_nv,kn,gio_nh.Text};

            object[] chuoi_f_sk = {b, kgia, s_so_kien, b_ngay_nh, ten_ctu.Text, b_so_id_ctu,
            tui_so,ma_nt,b_ldo,b_giam_tru_nv,kn,gio_nh.Text};
            object[] chuoi_f_pt = {b, kgia, b_ngay_nh, ten_ctu.Text, b_so_id_ctu,
            tui_so,ma_nt,b_ldo,b_giam_tru_nv,kn,gio_nh.Text,b_phu_thu};

            object[] chuoi_f_sk_pt = { b, kgia,s_so_kien, b_ngay_nh, ten_ctu.Text, b_so_id_ctu,
            tui_so,ma_nt,b_ldo,b_giam_tru_nv,kn,gio_nh.Text,b_phu_thu};

            try
            {
                // ma_dvi chooses both procedure and array. 210 gets so_kien and b_phu_thu; 540,
                // 682, 450 and 631 get so_kien. 150, and the group 300, 990, 991 and 620, use
                // their own procedures with the base array. Every other unit uses CPN_GD_BP_LUU.
                if (se.ma_dvi == "210")
                {
                    dbsql.P_GOIHAM(chuoi_f_sk_pt, "CPN_GD_BP_LUU_210_1");
                }
                else if (se.ma_dvi == "540" || se.ma_dvi == "682" || se.ma_dvi == "450" || se.ma_dvi == "631")
                {
                    dbsql.P_GOIHAM(chuoi_f_sk, "CPN_GD_BP_LUU_SK");
                }
                else if (se.ma_dvi == "150")
                {
                    dbsql.P_GOIHAM(chuoi_f, "CPN_GD_BP_LUU_150");
                }
                else if (se.ma_dvi == "300" || se.ma_dvi == "990" || se.ma_dvi == "991" || se.ma_dvi == "620")
                {
                    dbsql.P_GOIHAM(chuoi_f, "CPN_GD_BP_LUU_300");
                }
                else dbsql.P_GOIHAM(chuoi_f, "CPN_GD_BP_LUU");

                //Báo trạng thái cho doi tac

                if (se.ma_dvi == "650")//SNAPPY 
                {

                    // For ma_dvi 650, each row whose ma_kh upper-cases to the checked code gets a
                    // status sent through P_LO_TRINH. The call uses fixed status and office text,
                    // step "2" and the current local time as dd/MM/yyyy HH:mm. An exception here
                    // reaches the catch below after the save has already gone through, so the grid
                    // is not cleared.
                    for (int r = 0; r < b_dt.Rows.Count; r++)
                    {

                        if (b_dt.Rows[r]["ma_kh"].ToString().ToUpper() == "SNAPPY")
                        {

                            string b_so_hieu = b_dt.Rows[r]["so_hieu"].ToString();
                            string b_so_id = b_dt.Rows[r]["so_id"].ToString();

                            string b_trang_thai = "Nhập văn phòng";
                            string b_ngay_ht = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                            string b_buu_cuc = "THN Hà nội";
                            string b_kqua = P_LO_TRINH(b_so_hieu, b_trang_thai, "2", b_ngay_ht, b_buu_cuc, b_so_id);

                        }
                    }
                }
                // This runs only after the save succeeds. The grid is rebound to the emptied
                // ultraDataSource1, the shared so_kien table is dropped, P_LKE is called and
                // b_so_id_ctu goes back to "0".
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;

                Cthuvien.se.b_dt_sk = null;

                P_LKE();
                b_so_id_ctu = "0";
                button5.Focus();
            }
            catch (System.Data.SqlClient.SqlException oj)
            {
                MessageBox.Show("loi: " + oj.Message);

            }
            catch (Exception oj)
            {
                MessageBox.Show("loi: " + oj.Message);
            }
        }

        /// <summary>
        /// Creates a new object on every call, passes all six arguments through in the same order
        /// and returns the resulting string unchanged.
        /// </summary>
        private string P_LO_TRINH(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht, string b_buu_cuc, string b_so_id)
        {
            Express.snappy.norrodor snappy = new Express.snappy.norrodor();
            string b_kqua = snappy.snappy_lo_trinh(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc, b_so_id);

            return b_kqua;
        }

        private void gr_ctu_Click(object sender, EventArgs e)
        {

            CHUYEN_HANG("0", "0");
        }

    }
}
