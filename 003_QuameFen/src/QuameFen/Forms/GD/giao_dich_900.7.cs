/*
 * Validates and saves a batch of shipped items entered in the gr_lke grid. button2_Click copies
 * the grid into a DataTable and normalises weights, charges, invoice amounts and piece counts. It
 * serialises that table, plus the price-table and piece tables taken from the session object se,
 * to XML. It then runs ktra_th_bp on the rows, unless the status is "Treo". ktra_th_bp checks each
 * cell by column name and returns 0 at the first failure, after showing a message and activating
 * the offending grid cell. On success the batch goes to one stored routine chosen by the session
 * unit code (ma_dvi), and the grid, se.b_dt_sk and b_so_id_ctu are reset for the next batch.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlTypes;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : Cthuvien.fnhap
    {
        /// <summary>
        /// Walks every row and every column of b_dt, checking each cell by its column name. Returns
        /// 1 only when every cell passes, and 0 at the first failure after a message box. Because
        /// b_dt is passed by ref, the caller's table keeps the cells rewritten here: ma_dvi,
        /// ma_dvi_htai and blanks set to "0". Row i and column j are also used as indexes into
        /// gr_lke to activate the cell that failed.
        /// </summary>
        int ktra_th_bp(ref DataTable b_dt)
        {

            // Session info; its ma_dvi (unit code) drives the unit-specific exemptions below.
            var sen = Cthuvien.se.Fse_KTRA();

            var b_dvi = sen.ma_dvi;
            // The ma_kh check scans se.b_dt_ma_kh. When that table has no rows,
            // CHUAN_BI_SO_LIEU_SESSION is called once before any row is checked.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count == 0)
            {
                Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();

            }
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {

                for (int j = 0; j < b_dt.Columns.Count; j++)
                {
                    string b_cot = b_dt.Columns[j].ColumnName;

                    // Upper-cased but not trimmed, so every comparison below sees, for example,
                    // "abc " as "ABC ".
                    string b_giatri = b_dt.Rows[i][j].ToString().ToUpper();



                    switch (b_cot)
                    {
                        case "so_hieu":
                            #region [so_hieu]
                            // The bill number must pass kytu.P_KTRA_ASCII; otherwise the batch is
                            // rejected at this cell.
                            if (!kytu.P_KTRA_ASCII(b_giatri))
                            {
                                MessageBox.Show("Sai ký tự bill");
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            #endregion
                            break;
                        case "ma_kh":
                            #region [ma_kh]

                            string b_tra = "K";
                            // Linear scan of the session customer table. Only the stored "ma" is
                            // trimmed, and the compare is case-sensitive against the upper-cased
                            // cell, so a stored code in lower case never matches.
                            for (int k = 0; k < Cthuvien.se.b_dt_ma_kh.Rows.Count; k++)
                            {

                                if (b_giatri == Cthuvien.se.b_dt_ma_kh.Rows[k]["ma"].ToString().Trim())
                                {
                                    b_tra = "C";
                                    break;
                                }
                            }

                            if (b_tra == "K")
                            {
                                MessageBox.Show("Mã khách hàng không hợp lệ");
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            #endregion
                            break;
                        case "bang_cuoc":
                            #region [bang_cuoc]

                            // A price table of "0" is allowed only when FQL_KTRA("khai_thac")
                            // returns "C". A blank cell is not caught here because blanks become
                            // "0" only after this switch, at the end of the column step.
                            if (b_giatri == "0")
                            {

                                if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C") {
                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }

                            }
                            #endregion
                            break;
                        case "kluong":
                            #region [kluong]

                            double t_kluong = Cthuvien.chuyen.OBJ_N(b_giatri);

                            if (t_kluong == 0)
                            {
                                if (b_dvi == "631" || b_dvi == "160" || b_dvi == "720" || b_dvi == "130")
                                {

                                }
                                else
                                {

                                }

                            }
                            #endregion
                            break;
                        case "tinh":
                            #region [tinh]

                            string t_tinh = Cthuvien.chuyen.OBJ_S(b_giatri);
                            // Destination must be non-empty, not "0" and at most 6 characters. For
                            // example "HN" passes and "1234567" fails. The message quotes the
                            // row's stt cell rather than the index i.
                            if (t_tinh == "" || t_tinh == "0")
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            if (t_tinh.Length > 6)
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            #endregion
                            break;
                        case "quan_huyen":
                            #region [quan_huyen]
                            string v_huyen = Cthuvien.chuyen.OBJ_S(b_giatri);
                            string v_tinh = gr_lke.Rows[i].Cells["tinh"].Value.ToString();

                            string v_huyen_tinh = ktra_huyen_tinh(v_tinh, v_huyen);
                            if (v_huyen_tinh == "false")
                            {
                            }
                            #endregion
                            break;
                        case "huyen":
                            #region [huyen]

                            string t_huyen = Cthuvien.chuyen.OBJ_S(b_giatri);
                            // Only "0" or "1" are accepted.
                            if (t_huyen != "0" && t_huyen != "1")
                            {
                                MessageBox.Show("huyện không hợp lệ STT : " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            #endregion
                            break;
                        case "stt":
                            #region [stt]

                            string t_stt = Cthuvien.chuyen.OBJ_S(b_giatri);
                            // The sequence number must parse as an int. For example "12" passes
                            // and "12a" shows the error.
                            try
                            {
                                int ta = int.Parse(t_stt);
                            }
                            catch (Exception eee)
                            {
                                MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            #endregion
                            break;
                        case "ma_dvi":
                            #region [ma_dvi]
                            // Overwrites whatever was entered with the session unit code, so the
                            // saved rows carry the logged-in unit.
                            b_dt.Rows[i][j] = b_dvi;
                            #endregion
                            break;
                        case "ma_dvi_htai":
                            #region [ma_dvi]
                            // Stamped from tinh_gui, the same value button2_Click also writes
                            // before calling here.
                            b_dt.Rows[i][j] = tinh_gui.Text;
                            #endregion
                            break;

                        case "tong_cuoc":
                            #region [tong_cuoc]
                            // Read from the grid's displayed text, not upper-cased, so the
                            // customer codes listed below must match exactly.
                            var ten_kh = gr_lke.Rows[i].Cells["ma_kh"].Text;
                            // For unit 250 these customer codes skip the charge check. Otherwise
                            // an empty or "0" total is rejected unless the unit is in the
                            // exemption list below.
                            if (b_dvi == "250" && (ten_kh == "TTHY" || ten_kh == "TTCM" || ten_kh == "TTHCM" || ten_kh == "TTBG" || ten_kh == "TTBN"))
                            {
                            }
                            else if (b_giatri == "" || b_giatri == "0")
                            {

                                if (b_dvi == "520" || b_dvi == "610" || b_dvi == "590" || b_dvi == "720" || b_dvi == "740" || b_dvi == "741"
                                        || b_dvi == "150" || b_dvi == "641"
                                    || b_dvi == "180" || b_dvi == "181" || b_dvi == "182" || b_dvi == "183" || b_dvi == "184" || b_dvi == "185"
                                     || b_dvi == "540" || b_dvi == "330"
                                     || b_dvi == "310" || b_dvi == "631" || b_dvi == "840" || b_dvi == "841" || b_dvi == "842" || b_dvi == "160"
                                      || b_dvi == "130"
                                      || b_dvi == "363" || b_dvi == "366" || b_dvi == "545" || b_dvi == "546" || b_dvi == "547" || b_dvi == "548")
                                {

                                }
                                else
                                {
                                    // The number shown is the zero-based index i, so the first
                                    // grid row is reported as 0.
                                    MessageBox.Show("Lỗi: Chưa nhập cước " + i + " " + gr_lke.Rows[i].Cells["tinh"].Text);
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    gr_lke.PerformAction(UltraGridAction.ActivateAndScrollRowIntoView);
                                    return 0;
                                }
                            }
                            #endregion
                            break;
                        case "ng_nhan":
                            #region [ng_nhan]
                            // The payment method column decides whether a receiving staff code is
                            // required. Only "T" triggers the checks below.
                            string vng_nhan = b_dt.Rows[i]["pt_tt"].ToString();
                            if (vng_nhan == "T")
                            {
                                if (b_giatri == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                                // A negative result from Fi_TIM_ROW means the code was not found
                                // in the "ma" column of se.b_dt_cbo. Unlike the other failures,
                                // this one does not activate a cell.
                                int rr = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", b_giatri);

                                if (rr < 0)
                                {
                                    MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                    return 0;
                                }
                            }
                            else if (vng_nhan == "P")
                            {

                            }

                            #endregion
                            break;
                        case "ng_phat":
                            #region [ng_phat]
                            if (b_dvi == "200")
                            {
                            }
                            #endregion
                            break;
                        case "ma_tinh":
                            #region [ma_tinh]
                            var e_ma_tinh = b_dt.Rows[i]["ma_tinh"].ToString();
                            // Exactly three characters is rejected here. button2_Click already
                            // rejects lengths 3 and 4 before calling.
                            if (e_ma_tinh.Length == 3)
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;
                            }

                            #endregion
                            break;
                    }
                    // Runs after every column's check, so blank cells go to the stored routine as
                    // "0".
                    if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null) { b_dt.Rows[i][j] = "0"; }

                    // Cross-field charge checks. They sit inside the column loop, so they run once
                    // per column, and a row whose totals disagree fails on its first column. The
                    // three fees are summed and rounded to four decimals first.
                    double kt_p_phi = Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"])
                        + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);

                    kt_p_phi = Math.Round(kt_p_phi, 4);
                    // The rounded fee sum may differ from tong_cuoc by at most 1. For example,
                    // 20000 + 1500 + 0.6 gives 21500.6, which rounds away from zero to 21501. A
                    // tong_cuoc of 21500 passes (difference 1); 21499 fails (difference 2).
                    if (Math.Abs(Math.Round(kt_p_phi, 0, MidpointRounding.AwayFromZero)
                        - Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"])) > 1)
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                        gr_lke.Rows[i].Activate();
                        return 0;
                    }

                    // Revenue check: fees plus vat against dthu, within 1. Units 610 and 590 skip
                    // it, and it applies only when the currency is VND.
                    double kt_dthu = kt_p_phi + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
                    if (b_dvi == "610" || b_dvi == "590")
                    {

                    }
                    else
                    {
                        // This Math.Round uses the default to-even midpoint rule, unlike the check
                        // above. For example, 21500.5 rounds to 21500, so a dthu of 21502 fails.
                        if (Math.Abs(Math.Round(kt_dthu, 0) - Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) > 1 && ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }



                    // The converted revenue dthu_qd must equal dthu within 1, again only for VND.
                    if (Math.Abs(Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]) - Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) > 1 && ma_nt.Text == "VND")
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                        gr_lke.Rows[i].Activate();
                        return 0;
                    }
                }


            }

            return 1;
        }

        /// <summary>
        /// Save button. Stops and returns at the first failed pre-check, the empty-batch check or a
        /// failed validation. Otherwise it calls exactly one stored routine. A "Treo" status is
        /// saved as "T" and skips ktra_th_bp, whose checks run only for "D".
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {



            if (b_so_id_sdbs != "0" && trang_thai.Text != "Treo")
            {
                if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                {
                }
            }
            var sen = Cthuvien.se.Fse_KTRA();

            // "D" is the normal status. "T" is used when the status box reads "Treo", and that
            // path skips ktra_th_bp.
            string b_trangthai = "D";
            if (trang_thai.Text == "Treo") b_trangthai = "T";


            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                this.ten_ctu.Focus();
                return;
            }



            // Works on a DataTable copy of the grid. The grid cells are not changed until the save
            // succeeds and the grid is reset.
            DataTable t_dt = grid2.Fdt_GRID_BANG(gr_lke);

            for (int i = 0; i < t_dt.Rows.Count; i++)
            {
                // With b_kluong_kg set to "1", weights are multiplied by 1000. For example, 1.5
                // becomes 1500.
                if (b_kluong_kg == "1")
                {
                    t_dt.Rows[i]["kluong_qd"] = double.Parse(t_dt.Rows[i]["kluong_qd"].ToString()) * 1000.0;
                    t_dt.Rows[i]["kluong"] = double.Parse(t_dt.Rows[i]["kluong"].ToString()) * 1000.0;

                }
                else
                {
                    // Otherwise separators and trailing zero decimals are stripped, longest
                    // pattern first. For example, "1,250.000000" becomes "1250" on the first line,
                    // and "12.000" is untouched until the ".000" line turns it into "12".
                    t_dt.Rows[i]["kluong_qd"] = t_dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                    t_dt.Rows[i]["kluong_qd"] = t_dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                    t_dt.Rows[i]["kluong_qd"] = t_dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                    t_dt.Rows[i]["kluong_qd"] = t_dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                    t_dt.Rows[i]["kluong_qd"] = t_dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                    t_dt.Rows[i]["kluong_qd"] = t_dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");

                    t_dt.Rows[i]["kluong"] = t_dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                    t_dt.Rows[i]["kluong"] = t_dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                    t_dt.Rows[i]["kluong"] = t_dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                    t_dt.Rows[i]["kluong"] = t_dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                    t_dt.Rows[i]["kluong"] = t_dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                    t_dt.Rows[i]["kluong"] = t_dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0", "");

                }
                t_dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;

                // Main charge rounded to whole units away from zero. For example, 12500.5 becomes
                // 12501.
                t_dt.Rows[i]["cuoc_chinh"] = Math.Round(double.Parse(t_dt.Rows[i]["cuoc_chinh"].ToString()), 0, MidpointRounding.AwayFromZero);
                // Province codes of length 3 or 4 stop the save. The row number shown is
                // one-based.
                if (t_dt.Rows[i]["ma_tinh"].ToString().Length == 3 || t_dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }

                // With no invoice amount, the COD amount (commas removed) is used, and the invoice
                // number becomes the bill number.
                if (t_dt.Rows[i]["tien_hd"].ToString().Trim() == "" || t_dt.Rows[i]["tien_hd"].ToString().Trim() == "0")
                {
                    t_dt.Rows[i]["tien_hd"] = t_dt.Rows[i]["cod"].ToString().Replace(",", "");
                    t_dt.Rows[i]["so_hd"] = t_dt.Rows[i]["so_hieu"].ToString().Replace(",", "");
                }
                if (t_dt.Rows[i]["so_kien"].ToString().Trim() == "")
                {
                    t_dt.Rows[i]["so_kien"] = "0";
                }
                var v_dvi = Cthuvien.se.Fse_KTRA();
                // Unit 570 rejects any row whose vung_sau text contains "01,13".
                if (v_dvi.ma_dvi == "570")
                {
                    if (t_dt.Rows[i]["vung_sau"].ToString().Contains("01,13"))
                    {
                        MessageBox.Show("Lỗi: dịch vụ " + t_dt.Rows[i]["vung_sau"].ToString());
                        return;
                    }

                }
            }

            // P_DON on so_hieu runs only when chk_bill_td is unchecked.
            if (!chk_bill_td.Checked)
            {
                Cthuvien.bang.P_DON(ref t_dt, "so_hieu");
            }

            // Default price-table code, written later into rows whose bang_cuoc is blank or "0"
            // (or into every row for a "Treo" save). Each later assignment fills it only while it
            // is still empty or "0", so if a unit matched more than one list, the earlier
            // assignment would stand. Units in none of the lists leave it empty.
            string _tk = "";

            if (sen.ma_dvi == "650" || sen.ma_dvi == "680" || sen.ma_dvi == "681" || sen.ma_dvi == "682" || sen.ma_dvi == "683" || sen.ma_dvi == "160"
                    || sen.ma_dvi == "260" || sen.ma_dvi == "261" || sen.ma_dvi == "262" || sen.ma_dvi == "710" || sen.ma_dvi == "720"
                   || sen.ma_dvi == "730" || sen.ma_dvi == "740" || sen.ma_dvi == "170" || sen.ma_dvi == "171" || sen.ma_dvi == "172" || sen.ma_dvi == "680" || sen.ma_dvi == "681" || sen.ma_dvi == "682" || sen.ma_dvi == "683" || sen.ma_dvi == "684"
                    || sen.ma_dvi == "685" || sen.ma_dvi == "686" || sen.ma_dvi == "687" || sen.ma_dvi == "688" || sen.ma_dvi == "689" || sen.ma_dvi == "690" || sen.ma_dvi == "691"
                    || sen.ma_dvi == "760" || sen.ma_dvi == "144" || sen.ma_dvi == "141" || sen.ma_dvi == "140" || sen.ma_dvi == "180" || sen.ma_dvi == "181"
                     || sen.ma_dvi == "182" || sen.ma_dvi == "183" || sen.ma_dvi == "184" || sen.ma_dvi == "110" || sen.ma_dvi == "120" || sen.ma_dvi == "150" || sen.ma_dvi == "190"
                    || sen.ma_dvi == "641" || sen.ma_dvi == "280" || sen.ma_dvi == "300"
                    || sen.ma_dvi == "260" || sen.ma_dvi == "310" || sen.ma_dvi == "320" || sen.ma_dvi == "330"
                    || sen.ma_dvi == "350" || sen.ma_dvi == "642" || sen.ma_dvi == "380" || sen.ma_dvi == "390" || sen.ma_dvi == "400" || sen.ma_dvi == "290" || sen.ma_dvi == "420" ||
                     sen.ma_dvi == "430" || sen.ma_dvi == "440" || sen.ma_dvi == "460" || sen.ma_dvi == "500" || sen.ma_dvi == "220" || sen.ma_dvi == "340" ||
                     sen.ma_dvi == "660" || sen.ma_dvi == "631" || sen.ma_dvi == "550" || sen.ma_dvi == "510" || sen.ma_dvi == "580" || sen.ma_dvi == "240" || sen.ma_dvi == "590" || sen.ma_dvi == "570" || sen.ma_dvi == "100"
                     || sen.ma_dvi == "820" || sen.ma_dvi == "531" || sen.ma_dvi == "480" || sen.ma_dvi == "150"
                     || b_kieu_cty == "560")
            {
                if (_tk == "" || _tk == "0") _tk = "TUPHAT";
            }
            if (sen.ma_dvi == "530" || sen.ma_dvi == "533"|| sen.ma_dvi == "534" || sen.ma_dvi == "535")
            {
                if (_tk == "" || _tk == "0") _tk = "VIPTP";

            }
            if (sen.ma_dvi == "630")
            {
                if (_tk == "" || _tk == "0") _tk = "ASEAN";

            }

            DataTable nn = new DataTable();

            try
            {
                // Price data comes from the session. If the copy throws, for example because
                // se.dv_gt is null, a table with one unnamed column and one empty row is used
                // instead, so the XML is still produced.
                nn = se.dv_gt.Copy();
            }
            catch
            {
                nn.Columns.Add();
                nn.Rows.Add();
            }

            try
            {
                // Rows from b_dt_dv_cd are appended when it has any. Any exception here is
                // ignored, and nn is used as it stands.
                if (b_dt_dv_cd.Rows.Count > 0) Cthuvien.bang.P_THEM_HANG(ref nn, b_dt_dv_cd);
            }
            catch
            {
            }

            // Column names are lower-cased and the table is named "kgia" before serialising, so
            // the XML uses those names.
            Cthuvien.bang.P_TENCOL_LOW(ref nn);
            nn.TableName = "kgia";
            string xml_kgia = Cthuvien.bang.bang_xml(nn);
            DataTable mm = new DataTable();
            try
            {
                // Piece details from the session. After a successful save se.b_dt_sk is set to
                // null, so the next save falls into the catch and sends the one-column
                // placeholder.
                mm = se.b_dt_sk.Copy();
            }
            catch
            {
                mm.Columns.Add();
                mm.Rows.Add();
            }
            try
            {
                Cthuvien.bang.P_BO_HANG(ref mm, "so_id", "");
            }
            catch
            {
            }
            for (int i = 0; i < mm.Rows.Count; i++)
            {
                // Blank tien, cuoc and don_gia become "0". The per-row catch lets a table without
                // these columns, such as the placeholder, pass through unchanged.
                try
                {
                    if (mm.Rows[i]["tien"].ToString().Trim() == "")
                    {
                        mm.Rows[i]["tien"] = "0";
                    }
                    if (mm.Rows[i]["cuoc"].ToString().Trim() == "")
                    {
                        mm.Rows[i]["cuoc"] = "0";
                    }

                    if (mm.Rows[i]["don_gia"].ToString().Trim() == "")
                    {
                        mm.Rows[i]["don_gia"] = "0";
                    }
                }
                catch
                {
                }
            }

            Cthuvien.bang.P_TENCOL_LOW(ref mm);
            mm.TableName = "so_kien";
            string xml_skien = Cthuvien.bang.bang_xml(mm);
            string _nsd = "";
            try
            {
                _nsd = t_dt.Rows[0]["nsd"].ToString().Trim();
            }
            catch
            {
            }


            // The table name "bp" becomes the element name in the XML sent to the stored routine.
            t_dt.TableName = "bp";

            t_dt.Columns.Add("ma_tke", typeof(string));

            Cthuvien.bang.P_THEM_COL(ref t_dt,
                new string[] {
                "kgia","cuoc_kgia","cuoc_kgia_dtac","ma_dv" });

            string knoi = "";

            try
            {
                // SelectedValue is null when nothing is selected; the resulting exception is
                // swallowed and knoi stays "".
                knoi = this.knoi.SelectedValue.ToString();
            }
            catch
            {
            }


            for (int i = 0; i < t_dt.Rows.Count; i++)
            {
                // These three cases are mutually exclusive, so at most one copy runs per row. With
                // VND and b_cuoc_qt_vnd "K", or TN with "C", tinh takes ma_tinh. With QT and "C",
                // ma_tinh takes tinh.
                if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                {
                    t_dt.Rows[i]["tinh"] = t_dt.Rows[i]["ma_tinh"].ToString();
                }
                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                {
                    t_dt.Rows[i]["tinh"] = t_dt.Rows[i]["ma_tinh"].ToString();
                }
                if (tn_qt.Text == "QT" & b_cuoc_qt_vnd == "C")
                {
                    t_dt.Rows[i]["ma_tinh"] = t_dt.Rows[i]["tinh"].ToString();
                }
                t_dt.Rows[i]["ma_tke"] = "0";


            }

            Cthuvien.bang.P_DOI_VTRI(ref t_dt, "kluong", "vung_sau");

            Cthuvien.bang.P_BO_COT(ref t_dt, new string[] { "ma_tinh" });

            Cthuvien.bang.P_BO_COT(ref t_dt, new string[] {
                "kgia","cuoc_kgia","cuoc_kgia_dtac","ma_dv","knoi"});
            // Checked only after the per-row loops above, which do nothing on an empty table.
            if (t_dt.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                return;
            }
            int kt = 0;
            if (b_trangthai == "D")
            {
                try
                {


                    // Any exception thrown inside validation is shown here and leaves kt at 0, so
                    // the save stops at the kt check below.
                    kt = ktra_th_bp(ref t_dt);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Lỗi:" + ex.Message);
                }

                for (int i = 0; i < t_dt.Rows.Count; i++)
                {
                    // In the "D" path only blank or "0" price tables get the default _tk. Rows
                    // that name their own table keep it.
                    if (t_dt.Rows[i]["bang_cuoc"].ToString() == "" || t_dt.Rows[i]["bang_cuoc"].ToString() == "0")
                        t_dt.Rows[i]["bang_cuoc"] = _tk;
                }
            }
            else if (b_trangthai == "T")
            {
                kt = 1;
                // The "Treo" path does no validation. It blanks empty cells to "0", stamps the
                // unit code, and overwrites every row's price table with _tk.
                for (int i = 0; i < t_dt.Rows.Count; i++)
                {
                    for (int j = 0; j < t_dt.Columns.Count; j++)
                    {
                        if (t_dt.Rows[i][j].ToString() == "") t_dt.Rows[i][j] = "0";
                    }
                    t_dt.Rows[i]["ma_dvi"] = sen.ma_dvi;
                    t_dt.Rows[i]["bang_cuoc"] = _tk;
                }
            }
            if (kt == 0) return;



            if (kt == 1)
            {
                string tk = "K";
                // tk is "C" only when the date checkbox is both checked and visible. Only the pas2
                // and pas3 argument lists carry it.
                if (chk_ngay.Checked == true && chk_ngay.Visible == true) tk = "C";
                // Ampersands are replaced before apostrophes; in the other order, the "&" of each
                // new "&apos;" would itself become "&amp;".
                string t_xml_bp = Cthuvien.bang.bang_xml(t_dt)
                        .Replace("&", "&amp;")
                        .Replace("'", "&apos;");
                int ngay_nh;
                // Dates containing "/" go through CNG_SO on their first 10 characters.
                if (this.ngay_nh.Text.Contains("/")) ngay_nh = Cthuvien.chuyen.CNG_SO(this.ngay_nh.Text.ToString().Substring(0, 10));

                else
                {
                    // Otherwise the text is read as eight digits, day-month-year. Characters 4–7,
                    // then 2–3, then 0–1 are joined into a year-month-day integer.
                    ngay_nh = int.Parse(this.ngay_nh.Text.Substring(4, 4) + this.ngay_nh.Text.Substring(2, 2) + this.ngay_nh.Text.Substring(0, 2));
                }

                int t_tui = 0;
                try
                {
                    // The bag number defaults to 0 when tui_so is not an integer.
                    t_tui = int.Parse(tui_so.Text);
                }
                catch
                {

                }

                string v_tte = ma_nt.Text;

                string sl0 = "0";
                // sl0 is "1" when b_so_id_sdbs is anything other than "0".
                if (b_so_id_sdbs != "0") sl0 = "1";
                // Four argument layouts. pas is the base; pas1 inserts the piece XML after the
                // price XML; pas2 appends tk; pas3 does both. Each routine below receives the
                // layout it is called with, in this exact order.
                object[] pas = new object[] { t_xml_bp, xml_kgia, ngay_nh, ten_ctu.Text, b_so_id_ctu, t_tui, v_tte, b_trangthai, sl0, knoi, gio_nh.Text };
                object[] pas1 = new object[] { t_xml_bp, xml_kgia, xml_skien, ngay_nh, ten_ctu.Text, b_so_id_ctu, t_tui, v_tte, b_trangthai, sl0, knoi, gio_nh.Text };
                object[] pas2 = new object[] { t_xml_bp, xml_kgia, ngay_nh, ten_ctu.Text, b_so_id_ctu, t_tui, v_tte, b_trangthai, sl0, knoi, gio_nh.Text, tk };
                object[] pas3 = new object[] { t_xml_bp, xml_kgia, xml_skien, ngay_nh, ten_ctu.Text, b_so_id_ctu, t_tui, v_tte, b_trangthai, sl0, knoi, gio_nh.Text, tk };
                try
                {
                    // The first matching condition picks the routine, so order matters. For
                    // example, unit 531 goes to CPN_GD_BP_LUU_530, and unit 150 uses
                    // CPN_GD_BP_LUU_150 even if b_kieu_cty is "560". Units matching no condition
                    // use CPN_GD_BP_LUU_CUNG_NGAY.
                    if (sen.ma_dvi == "2100")
                    {
                        dbsql.P_GOIHAM(pas1, "CPN_GD_BP_LUU_210");
                    }

                    else if (sen.ma_dvi == "540" || sen.ma_dvi == "682" || sen.ma_dvi == "450" || sen.ma_dvi == "631")
                    {
                        dbsql.P_GOIHAM(pas1, "CPN_GD_BP_LUU_SK");
                    }

                    else if (sen.ma_dvi == "150")
                    {
                        dbsql.P_GOIHAM(pas, "CPN_GD_BP_LUU_150");
                    }
                    else if (sen.ma_dvi == "330")
                    {
                        dbsql.P_GOIHAM(pas2, "CPN_GD_BP_LUU_330");
                    }
                    else if (sen.ma_dvi == "530" || sen.ma_dvi == "533" || sen.ma_dvi == "531" || sen.ma_dvi == "534" || sen.ma_dvi == "535")
                    {
                        dbsql.P_GOIHAM(pas2, "CPN_GD_BP_LUU_530");
                    }
                    else if (sen.ma_dvi == "570")
                    {
                        dbsql.P_GOIHAM(pas2, "CPN_GD_BP_LUU_570");
                    }
                    else if (sen.ma_dvi == "900")
                    {
                        dbsql.P_GOIHAM(pas3, "CPN_GD_BP_LUU_900");
                    }
                    else if (sen.ma_dvi == "159" || sen.ma_dvi == "116" || sen.ma_dvi == "545" || sen.ma_dvi == "546" || sen.ma_dvi == "547" || sen.ma_dvi == "224" || b_kieu_cty_moi == "195")
                    {
                        dbsql.P_GOIHAM(pas3, "CPN_GD_BP_LUU_159");
                    }
                    else if (b_kieu_cty_moi == "141")
                    {
                        dbsql.P_GOIHAM(pas2, "CPN_GD_BP_LUU_560_1");
                    }
                    else if (b_kieu_cty == "560")
                    {
                        dbsql.P_GOIHAM(pas2, "CPN_GD_BP_LUU_560");
                    }
                    else
                    {
                        dbsql.P_GOIHAM(pas2, "CPN_GD_BP_LUU_CUNG_NGAY");
                    }

                    // Reached only if the routine call returned without throwing. The grid is
                    // cleared, the session piece table is dropped, the list is reloaded and the
                    // document id is reset to "0" for the next batch.
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    se.b_dt_sk = null;

                    P_LKE();
                    b_so_id_ctu = "0";
                    button5.Focus();
                }

                catch (SqlException ex)
                {
                    // On a failed call the grid and b_so_id_ctu are left as entered, so the user
                    // can correct the rows and save again.
                    MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }

            }

        }

        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG("0", "0");
        }


    }
}
