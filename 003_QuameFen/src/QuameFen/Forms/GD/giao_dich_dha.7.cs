/*
 * Validates a batch of shipment rows typed into the grid and saves it in one stored-procedure
 * call. The save button copies the grid into a DataTable, rescales or strips formatting from the
 * weight columns, and fills defaults. It then picks a default bang_cuoc tariff from the session's
 * ma_dvi and serialises the session's kgia and so_kien tables and the shipment table to XML.
 * Status "D" rows go through ktra_th_bp, while status "T" rows are only zero-filled. A stored
 * procedure chosen by ma_dvi or the form's company-type fields receives the XML strings with the
 * header fields, then the grid and the session's so_kien table are cleared and the list is
 * reloaded.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinGrid;

using System.Net.Http;
using System.Net.Http.Headers;
using QuameFen.Forms;
using Microsoft.Win32;
using System.Management;
using DevComponents.DotNetBar;
using System.Security.Cryptography.X509Certificates;
using DevComponents.DotNetBar.Controls;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : Cthuvien.fnhap
    {

        /// <summary>
        /// Returns 1 when every cell of every row passes, otherwise returns 0 at the first failure
        /// after showing a message. It also writes ma_dvi, ma_dvi_htai and "0" for blank cells into
        /// b_dt as it goes, so the caller's table is changed even when validation fails. On failure
        /// it activates the gr_lke cell or row at the same indexes c and d.
        /// </summary>
        int ktra_th_bp(ref DataTable b_dt)
        {
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            string b_ma_dvi = b_se.ma_dvi;
            // The session customer-code table is prepared first when it has no rows, before the
            // ma_kh case below scans it.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count == 0)
            {
                Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            for (int c = 0; c < b_dt.Rows.Count; c++)
            {
                for (int d = 0; d < b_dt.Columns.Count; d++)
                {
                    string b_cot = b_dt.Columns[d].ColumnName;
                    // The cell text is upper-cased before every check, so ma_kh matches only
                    // session codes whose trimmed text equals the upper-cased value.
                    string b_ct = b_dt.Rows[c][d].ToString().ToUpper();
                    switch (b_cot)
                    {
                        case "so_hieu":
                            if (!Cthuvien.kytu.P_KTRA_ASCII(b_ct))
                            {
                                MessageBox.Show("Sai ký tự bill");
                                gr_lke.Rows[c].Cells[d].Activate();
                                return 0;
                            }
                            break;
                        case "ma_kh":
                            // "K" means no match yet. A linear scan over the session codes sets
                            // "C" on the first equal code and stops.
                            string b_ktra = "K";
                            for (int b_d = 0; b_d < Cthuvien.se.b_dt_ma_kh.Rows.Count; b_d++)
                            {
                                if (b_ct == Cthuvien.se.b_dt_ma_kh.Rows[b_d]["ma"].ToString().Trim())
                                {
                                    b_ktra = "C";
                                    break;
                                }
                            }
                            if (b_ktra == "K") {
                                MessageBox.Show("Mã khách hàng không hợp lệ");
                                gr_lke.Rows[c].Cells[d].Activate();
                                return 0;
                            }
                            break;
                        case "bang_cuoc":
                            
                            // A bang_cuoc of exactly "0" passes only when FQL_KTRA("khai_thac")
                            // returns "C". A blank cell passes this case and is zero-filled only
                            // after the switch.
                            if (b_ct == "0")
                            {
                                if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    gr_lke.Rows[c].Cells[d].Activate();
                                    return 0;
                                }
                            }
                            break;

                        case "tinh":
                            string b_mata = Cthuvien.chuyen.OBJ_S(b_ct);
                            // The destination must be non-empty, not "0", and at most 6 characters
                            // long, so "1234567" is rejected with its STT.
                            if (b_mata == "" || b_mata == "0")
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[c].Cells["stt"].Value.ToString()); gr_lke.Rows[c].Cells[d].Activate(); return 0;
                            }
                            if (b_mata.Length > 6)
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[c].Cells["stt"].Value.ToString());
                                gr_lke.Rows[c].Cells[d].Activate(); return 0;
                            }
                            break;

                        case "quan_huyen":
                            string b_ma_quan_huyen = Cthuvien.chuyen.OBJ_S(b_ct);
                            string b_ma_tinh1 = gr_lke.Rows[c].Cells["tinh"].Value.ToString();
                            string b_loi = ktra_huyen_tinh(b_ma_tinh1, b_ma_quan_huyen);
                            break;
                        case "huyen":
                            string b_huyen1 = Cthuvien.chuyen.OBJ_S(b_ct);
                            // huyen accepts only "0" or "1".
                            if (b_huyen1 != "0" && b_huyen1 != "1")
                            {
                                MessageBox.Show("huyện không hợp lệ STT : " + gr_lke.Rows[c].Cells["stt"].Value.ToString()); gr_lke.Rows[c].Cells[d].Activate(); return 0;
                            }
                            break;
                        case "stt":
                            string b_stt = Cthuvien.chuyen.OBJ_S(b_ct);
                            // STT must parse as an int; "12A" throws FormatException, which is
                            // caught and reported.
                            try
                            {
                                int b_t = int.Parse(b_stt);
                            }catch
                            {
                                MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[c].Cells["stt"].Value.ToString());
                                gr_lke.Rows[c].Cells[d].Activate();
                                return 0;
                            }
                            break;
                        case "ma_dvi":
                            // ma_dvi is overwritten with the session unit, and ma_dvi_htai with
                            // the sender field, whatever the row held.
                            b_dt.Rows[c][d] = b_ma_dvi;
                            break;
                        case "ma_dvi_htai":
                            b_dt.Rows[c][d] = tinh_gui.Text;
                            break;
                        case "ng_nhan":
                            // A receiving staff code is required only when pt_tt is "T". A
                            // negative index from Fi_TIM_ROW on the session combo table's "ma"
                            // column counts as an undeclared code.
                            string b_pt_tt = b_dt.Rows[c]["pt_tt"].ToString();
                            if (b_pt_tt == "T")
                            {
                                if (b_ct == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    gr_lke.Rows[c].Cells[d].Activate();
                                    return 0;
                                }
                                int b_TIM_ROW = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", b_ct);
                                if (b_TIM_ROW < 0)
                                {
                                    MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo"); return 0;
                                }
                            }
                          
                            break;

                        case "ma_tinh":
                            string b_ma_tinh = b_dt.Rows[c]["ma_tinh"].ToString();
                            if (b_ma_tinh.Length == 3)
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;
                            }
                            break;

                    }

                    // Blank cells become "0" after the switch has checked them, so later columns
                    // and the sums below read "0" instead of empty text.
                    if (b_dt.Rows[c][d].ToString() == "" || b_dt.Rows[c][d] == null)
                    {
                        b_dt.Rows[c][d] = "0";
                    }

                    // These charge checks run inside the column loop, so they repeat for every
                    // column of the row. Example: 10000 + 2000.4 + 500 = 12500.4, which rounds to
                    // 12500; a tong_cuoc of 12502 differs by 2 and fails, while 12501 passes.
                    double b_tong = Cthuvien.chuyen.OBJ_N(b_dt.Rows[c]["cuoc_chinh"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[c]["cuoc_bs"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[c]["p_phi"]);
                    b_tong = Math.Round(b_tong, 4);
                    if (Math.Abs(Math.Round(b_tong, 0, MidpointRounding.AwayFromZero) - Cthuvien.chuyen.OBJ_N(b_dt.Rows[c]["tong_cuoc"])) > 1)
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[c]["so_hieu"].ToString());
                        gr_lke.Rows[c].Activate();
                        return 0;
                    }
                    // vat is added before comparing with dthu. Units 610 and 590 skip this check,
                    // and it applies only when ma_nt is "VND".
                    double b_tong_vnd = b_tong + Cthuvien.chuyen.OBJ_N(b_dt.Rows[c]["vat"]);
                    if (b_se.ma_dvi == "610" || b_se.ma_dvi == "590")
                    {
                    }
                    else
                    {
                        // Math.Round without a mode rounds half to even, unlike the away-from-zero
                        // rounding above. 12500.5 becomes 12500 here but 12501 on the tong_cuoc
                        // check.
                        if (Math.Abs(Math.Round(b_tong_vnd, 0) - Cthuvien.chuyen.OBJ_N(b_dt.Rows[c]["dthu"])) > 1 & ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[c]["so_hieu"].ToString());
                            gr_lke.Rows[c].Activate();
                            return 0;
                        }
                    }
                    // dthu_qd and dthu may differ by at most 1 when the currency is VND. Both
                    // sides of & are evaluated either way.
                    if (Math.Abs(Cthuvien.chuyen.OBJ_N(b_dt.Rows[c]["dthu_qd"]) - Cthuvien.chuyen.OBJ_N(b_dt.Rows[c]["dthu"])) > 1 & ma_nt.Text == "VND")
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[c]["so_hieu"].ToString());
                        gr_lke.Rows[c].Activate();
                        return 0;
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Validates, normalises and saves the grid batch. Any failure shows a message and returns
        /// before the stored procedure is called.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            // "D" runs full validation through ktra_th_bp, while "T" (trang_thai "Treo") skips it
            // and only zero-fills.
            string b_tt = "D";
            if (this.trang_thai.Text == "Treo") b_tt = "T";
            if (this.ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                this.ten_ctu.Focus();
                return;
            }
            DataTable b_dt = Cthuvien.grid2.Fdt_GRID_BANG(this.gr_lke);
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {

                // When b_kluong_kg is "1", both weight columns are multiplied by 1000, so 1.25
                // becomes 1250.
                if (this.b_kluong_kg == "1")
                {
                    b_dt.Rows[i]["kluong_qd"] = double.Parse(b_dt.Rows[i]["kluong_qd"].ToString()) * 1000;
                    b_dt.Rows[i]["kluong"] = double.Parse(b_dt.Rows[i]["kluong"].ToString()) * 1000;
                }
                else
                {
                    // Commas are removed and zero-decimal suffixes are replaced longest first.
                    // "1,500.000000" becomes "1500.000000" and then "1500" on this line, and the
                    // later replaces find nothing.
                    b_dt.Rows[i]["kluong_qd"] = b_dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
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
                // The main charge is rounded away from zero, so 2500.5 becomes 2501, before the
                // ktra_th_bp sum check sees it.
                b_dt.Rows[i]["cuoc_chinh"] = Math.Round(double.Parse(b_dt.Rows[i]["cuoc_chinh"].ToString()), 0, MidpointRounding.AwayFromZero);
                // A ma_tinh of 3 or 4 characters stops the whole save; the message shows the
                // 1-based row number.
                if (b_dt.Rows[i]["ma_tinh"].ToString().Length == 3 || b_dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
                // When no invoice amount was entered (blank or "0"), the COD amount and the bill
                // number, with commas removed, fill tien_hd and so_hd.
                if (b_dt.Rows[i]["tien_hd"].ToString().Trim() == "" || b_dt.Rows[i]["tien_hd"].ToString().Trim() == "0")
                {
                    b_dt.Rows[i]["tien_hd"] = b_dt.Rows[i]["cod"].ToString().Replace(",", ""); ;
                    b_dt.Rows[i]["so_hd"] = b_dt.Rows[i]["so_hieu"].ToString().Replace(",", ""); ;
                }
                if (b_dt.Rows[i]["so_kien"].ToString().Trim() == "")
                {
                    b_dt.Rows[i]["so_kien"] = "0";
                }
                Cthuvien.se.se_nsd b_se1 = Cthuvien.se.Fse_KTRA();
                // For unit 570, any vung_sau containing the text "01,13" stops the save.
                if (b_se1.ma_dvi == "570")
                {
                    if (b_dt.Rows[i]["vung_sau"].ToString().Contains("01,13")    )
                    {
                        MessageBox.Show("Lỗi: dịch vụ " + b_dt.Rows[i]["vung_sau"].ToString());
                        return;

                    }
                }







            }
            if (this.chk_bill_td.Checked == false)
            {
                Cthuvien.bang.P_DON(ref b_dt, "so_hieu");
            }

            // b_bkcuoc starts empty, so the guards below always pass. The unit lists do not share
            // a code, so at most one assignment happens, and units in none of them keep "".
            string b_bkcuoc = "";

            if (b_se.ma_dvi == "650" || b_se.ma_dvi == "680" || b_se.ma_dvi == "681" || b_se.ma_dvi == "682" || b_se.ma_dvi == "683" || b_se.ma_dvi == "160" || b_se.ma_dvi == "260" || b_se.ma_dvi == "261" || b_se.ma_dvi == "262" || b_se.ma_dvi == "710" || b_se.ma_dvi == "720" || b_se.ma_dvi == "730" || b_se.ma_dvi == "740" || b_se.ma_dvi == "170" || b_se.ma_dvi == "171" || b_se.ma_dvi == "172" || b_se.ma_dvi == "680" || b_se.ma_dvi == "681" || b_se.ma_dvi == "682" || b_se.ma_dvi == "683" || b_se.ma_dvi == "684" || b_se.ma_dvi == "685" || b_se.ma_dvi == "686" || b_se.ma_dvi == "687" || b_se.ma_dvi == "688" || b_se.ma_dvi == "689" || b_se.ma_dvi == "690" || b_se.ma_dvi == "691" || b_se.ma_dvi == "760" || b_se.ma_dvi == "144" || b_se.ma_dvi == "141" || b_se.ma_dvi == "140" || b_se.ma_dvi == "180" || b_se.ma_dvi == "181" || b_se.ma_dvi == "182" || b_se.ma_dvi == "183" || b_se.ma_dvi == "184" || b_se.ma_dvi == "110" || b_se.ma_dvi == "120" || b_se.ma_dvi == "150" || b_se.ma_dvi == "190" || b_se.ma_dvi == "641" || b_se.ma_dvi == "280" || b_se.ma_dvi == "300" || b_se.ma_dvi == "260" || b_se.ma_dvi == "310" || b_se.ma_dvi == "320" || b_se.ma_dvi == "330" || b_se.ma_dvi == "350" || b_se.ma_dvi == "642" || b_se.ma_dvi == "380" || b_se.ma_dvi == "390" || b_se.ma_dvi == "400" || b_se.ma_dvi == "290" || b_se.ma_dvi == "420" || b_se.ma_dvi == "430" || b_se.ma_dvi == "440" || b_se.ma_dvi == "460" || b_se.ma_dvi == "500" || b_se.ma_dvi == "220" || b_se.ma_dvi == "340" || b_se.ma_dvi == "660" || b_se.ma_dvi == "631" || b_se.ma_dvi == "550" || b_se.ma_dvi == "510" || b_se.ma_dvi == "580" || b_se.ma_dvi == "240" || b_se.ma_dvi == "590" || b_se.ma_dvi == "570" || b_se.ma_dvi == "100" || b_se.ma_dvi == "820" || b_se.ma_dvi == "531" || b_se.ma_dvi == "480" || b_se.ma_dvi == "150" || this.b_kieu_cty == "560")
            {
                if (b_bkcuoc == "" || b_bkcuoc == "0")
                    b_bkcuoc = "TUPHAT";
            }
            if (b_se.ma_dvi == "530" || b_se.ma_dvi == "533" || b_se.ma_dvi == "534" || b_se.ma_dvi == "535")
            {
                if (b_bkcuoc == "" || b_bkcuoc == "0")
                    b_bkcuoc = "VIPTP";
            }
            if (b_se.ma_dvi == "630")
            {
                if (b_bkcuoc == "" || b_bkcuoc == "0")
                    b_bkcuoc = "ASEAN";
            }
            // If copying the session dv_gt table throws, for example because it is null, a table
            // with one unnamed column and one empty row is serialised instead. Rows of b_dt_dv_cd
            // are then appended, with errors ignored.
            DataTable dt = new DataTable();
            try
            {
                dt = Cthuvien.se.dv_gt.Copy();
            }
            catch
            {
                dt.Columns.Add();
                dt.Rows.Add();
            }
            try
            {
                if (b_dt_dv_cd.Rows.Count > 0) Cthuvien.bang.P_THEM_HANG(ref dt, b_dt_dv_cd);
            }
            catch
            {

            }
            // Column names are lowered and the table is named "kgia" before serialising it to
            // b_dt2.
            Cthuvien.bang.P_TENCOL_LOW(ref dt);
            dt.TableName = "kgia";
            string b_dt2 = Cthuvien.bang.bang_xml(dt);
            DataTable b_dt_skien = new DataTable();
            try
            {
                // Cthuvien.se.b_dt_sk is set to null after each successful save, so the next save
                // takes the fallback table here unless something refills it.
                b_dt_skien = Cthuvien.se.b_dt_sk.Copy();
            }
            catch
            {
                b_dt_skien.Columns.Add();
                b_dt_skien.Rows.Add();
            }
            try
            {
                Cthuvien.bang.P_BO_HANG(ref b_dt_skien, "so_id", "");
            }
            catch
            {

            }
            // Blank tien, cuoc and don_gia become "0". The per-row try swallows the
            // ArgumentException that the fallback table, which lacks these columns, raises.
            for (int i = 0; i < b_dt_skien.Rows.Count; i++)
            {
                try
                {
                    if (b_dt_skien.Rows[i]["tien"].ToString().Trim() == "")
                    {
                        b_dt_skien.Rows[i]["tien"] = "0";
                    }
                    if (b_dt_skien.Rows[i]["cuoc"].ToString().Trim() == "")
                    {
                        b_dt_skien.Rows[i]["cuoc"] = "0";
                    }
                    if (b_dt_skien.Rows[i]["don_gia"].ToString().Trim() == "")
                    {
                        b_dt_skien.Rows[i]["don_gia"] = "0";
                    }
                }
                catch
                {

                }

            }
            Cthuvien.bang.P_TENCOL_LOW(ref b_dt_skien);
            b_dt_skien.TableName = "so_kien";
            string b_dt3 = Cthuvien.bang.bang_xml(b_dt_skien);
            string b_nsd = "";
            try
            {
                b_nsd = b_dt.Rows[0]["nsd"].ToString().Trim();
            }
            catch
            {
            }
            b_dt.TableName = "bp";
            b_dt.Columns.Add("ma_tke", typeof(string));
            Cthuvien.bang.P_THEM_COL(ref b_dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });
            // When the combo has no selection, SelectedValue is null, the call throws, and b_knoi
            // stays "".
            string b_knoi = "";
            try
            {
                b_knoi = knoi.SelectedValue.ToString();
            }
            catch
            {

            }
            // This syncing must run before ma_tinh is dropped at the P_BO_COT call. With VND and
            // b_cuoc_qt_vnd "K", or TN with "C", tinh takes ma_tinh; with QT and "C", ma_tinh
            // takes tinh. Every row's ma_tke becomes "0".
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {

                if (this.ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                {
                    b_dt.Rows[i]["tinh"] = b_dt.Rows[i]["ma_tinh"].ToString();
                }
                if (this.tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                {
                    b_dt.Rows[i]["tinh"] = b_dt.Rows[i]["ma_tinh"].ToString();
                }
                if (this.tn_qt.Text == "QT" & b_cuoc_qt_vnd == "C")
                {
                    b_dt.Rows[i]["ma_tinh"] = b_dt.Rows[i]["tinh"].ToString();
                }
                b_dt.Rows[i]["ma_tke"] = "0";
            }
            Cthuvien.bang.P_DOI_VTRI(ref b_dt, "kluong", "vung_sau");
            Cthuvien.bang.P_BO_COT(ref b_dt, new string[] { "ma_tinh" });
            Cthuvien.bang.P_BO_COT(ref b_dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi" });
            // b_bp stays 0 unless validation or the "T" path sets it to 1, and only 1 lets the
            // save continue. An empty table shows a message and saves nothing.
            int b_bp = 0;
            if (b_dt.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: Chưa có bưu phẩm");
            }
            else
            {
                if (b_tt == "D")
                {
                    // An exception inside ktra_th_bp is shown and leaves b_bp at 0, so the save
                    // returns at the b_bp check.
                    try
                    {
                        b_bp = ktra_th_bp(ref b_dt);
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show("Lỗi:" + e1.Message);
                    }

                    // Rows left blank become "0" inside ktra_th_bp, and every row with blank or
                    // "0" bang_cuoc receives the unit default, which may itself be "".
                    for (int i = 0; i < b_dt.Rows.Count; i++)
                    {
                        if (b_dt.Rows[i]["bang_cuoc"].ToString() == "" || b_dt.Rows[i]["bang_cuoc"].ToString() == "0")
                        {
                            b_dt.Rows[i]["bang_cuoc"] = b_bkcuoc;
                        }
                    }
                }
                else if (b_tt == "T")
                {


                    // The "T" path skips all checks. Every blank cell becomes "0", ma_dvi takes
                    // the session unit, and bang_cuoc is overwritten with the default on every
                    // row, even when one was entered.
                    b_bp = 1;

                    for (int i = 0; i < b_dt.Rows.Count; i++)
                    {
                        for (int d = 0; d < b_dt.Columns.Count; d++)
                        {
                            if (b_dt.Rows[i][d].ToString() == "") b_dt.Rows[i][d] = "0";
                        }
                        b_dt.Rows[i]["ma_dvi"] = b_se.ma_dvi;
                        
                        b_dt.Rows[i]["bang_cuoc"] = b_bkcuoc;
                    }
                }

                if (b_bp == 0)
                {
                    return;
                }
                string b_vay = "K";
                // b_vay is "C" only when chk_ngay is both visible and checked. It travels only in
                // b_mang3 and b_mang4.
                if (this.chk_ngay.Checked & this.chk_ngay.Visible) b_vay = "C";
                
                string b_list3 = Cthuvien.bang.bang_xml(b_dt);
                // After serialisation, & and ' in the XML text are escaped as entities.
                b_list3 = b_list3.Replace("&", "&amp;").Replace("'", "&apos;");

                int b_ngay = 0;
                // Text containing "/" converts its first 10 characters through CNG_SO. Otherwise
                // eight DDMMYYYY digits are rearranged into the integer YYYYMMDD.
                if (ngay_nh.Text.Contains("/"))
                    b_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                else
                {
                    b_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                int b_so = 0;
                // A tui_so that does not parse as an int leaves the bag number at 0.
                try
                {
                    b_so = int.Parse(tui_so.Text);
                }
                catch
                {

                }
                string b_nt = ma_nt.Text;
                string b_sdbs = "0";
                if (this.b_so_id_sdbs != "0") b_sdbs = "1";
                // The four arrays differ only in whether b_dt3, the so_kien XML, follows b_dt2 and
                // whether b_vay ends the list. Each procedure below is passed the array whose
                // shape it is called with.
                object[] b_mang1 = { b_list3, b_dt2, b_ngay, ten_ctu.Text, b_so_id_ctu, b_so, b_nt, b_tt, b_sdbs, b_knoi, gio_nh.Text };
                object[] b_mang2 = { b_list3, b_dt2, b_dt3, b_ngay, ten_ctu.Text, b_so_id_ctu, b_so, b_nt, b_tt, b_sdbs, b_knoi, gio_nh.Text };
                object[] b_mang3 = { b_list3, b_dt2, b_ngay, ten_ctu.Text, b_so_id_ctu, b_so, b_nt, b_tt, b_sdbs, b_knoi, gio_nh.Text, b_vay };
                object[] b_mang4 = { b_list3, b_dt2, b_dt3, b_ngay, ten_ctu.Text, b_so_id_ctu, b_so, b_nt, b_tt, b_sdbs, b_knoi, gio_nh.Text, b_vay };
                
                try
                {
                    // The branches are tested in order and the first match wins. "682" goes to the
                    // SK procedure, and "531" goes to the 530 procedure even though it also took
                    // the TUPHAT default. b_kieu_cty_moi "141" is checked before b_kieu_cty "560".
                    if (b_se.ma_dvi == "2100")
                    {
                        Cthuvien.dbsql.P_GOIHAM(b_mang2, "CPN_GD_BP_LUU_210");
                        
                    }
                    else if (b_se.ma_dvi == "540" || b_se.ma_dvi == "682" || b_se.ma_dvi == "450" || b_se.ma_dvi == "631")
                    {
                        Cthuvien.dbsql.P_GOIHAM(b_mang2, "CPN_GD_BP_LUU_SK");
                        
                    }else if (b_se.ma_dvi == "150")
                    {
                        Cthuvien.dbsql.P_GOIHAM(b_mang1, "CPN_GD_BP_LUU_150");
                    }else if (b_se.ma_dvi == "330")
                    {

                        Cthuvien.dbsql.P_GOIHAM(b_mang3, "CPN_GD_BP_LUU_330");
                    }else if (b_se.ma_dvi == "530" || b_se.ma_dvi == "533" || b_se.ma_dvi == "531" || b_se.ma_dvi == "534" || b_se.ma_dvi == "535")
                    {

                        Cthuvien.dbsql.P_GOIHAM(b_mang3, "CPN_GD_BP_LUU_530");
                    }
                    else if (b_se.ma_dvi == "570")
                    {

                        Cthuvien.dbsql.P_GOIHAM(b_mang3, "CPN_GD_BP_LUU_570");
                    }
                    else if (b_se.ma_dvi == "159" || b_se.ma_dvi == "116" || b_se.ma_dvi == "545" || b_se.ma_dvi == "546" || b_se.ma_dvi == "547" || b_se.ma_dvi == "224" || this.b_kieu_cty_moi=="195")
                    {

                        Cthuvien.dbsql.P_GOIHAM(b_mang4, "CPN_GD_BP_LUU_159");
                    }
                    else if (this.b_kieu_cty_moi == "141")
                    {

                        Cthuvien.dbsql.P_GOIHAM(b_mang3, "CPN_GD_BP_LUU_560_1");
                    }
                    else if (this.b_kieu_cty == "560")
                    {

                        Cthuvien.dbsql.P_GOIHAM(b_mang3, "CPN_GD_BP_LUU_560");
                    }
                    else
                    {

                        Cthuvien.dbsql.P_GOIHAM(b_mang3, "CPN_GD_BP_LUU_CUNG_NGAY");
                    }
                    // These steps run only after the call returns without an exception. The grid
                    // is emptied, the session so_kien table is dropped, the list is reloaded and
                    // b_so_id_ctu is reset to "0", so the next batch starts as a new document.
                    this.ultraDataSource1.Rows.Clear();
                    this.gr_lke.DataSource = this.ultraDataSource1;
                    Cthuvien.se.b_dt_sk = null;
                    this.P_LKE();
                    this.b_so_id_ctu = "0";
                    this.button5.Focus();
                }
                catch (System.Data.SqlClient.SqlException exc)
                {
                    MessageBox.Show("loi: " + exc.Message);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
            }
        }
        private void gr_ctu_Click(object sender, EventArgs e)
        {
            this.CHUYEN_HANG("0", "0");
        }
    }
}
