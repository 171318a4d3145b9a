/*
 * Validates and saves a batch of parcel rows typed into the gr_lke grid. The save handler copies
 * the grid into a DataTable, tidies weights and province codes, and settles on a rate table code.
 * For a normal save it then runs ktra_th_bp, which checks each cell, fills some columns, and stops
 * at the first bad value with a message. The parcel rows, the value-added service rows and the
 * piece-count rows are each turned into XML. These go with header fields to one of several stored
 * procedures, picked by the user's unit code. Only after that call returns does the handler clear
 * the grid, drop the session piece-count table and reset the document id.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Documents.Excel;
using Cthuvien;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Net.Http;
using QuameFen.Forms.CS;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : Cthuvien.fnhap
    {
        /// <summary>
        /// Returns 1 when every cell of every row passes, or 0 at the first failure after showing a
        /// message. Many failures activate gr_lke.Rows[i].Cells[j], so that cell is the right one
        /// only while the grid's rows and columns are in the same order as b_dt's. The method also
        /// writes into b_dt: ma_dvi becomes the user's unit, ma_dvi_htai the tinh_gui text, and an
        /// empty cell becomes "0". The charge totals are rechecked after every cell, so a totals
        /// mismatch can stop a row before its later columns are checked.
        /// </summary>
        int ktra_th_bp(ref DataTable b_dt)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            string ma_dvi = b_nsd.ma_dvi;
            // CHUAN_BI_SO_LIEU_SESSION is called only when the session customer table has no rows,
            // and before any lookup against it.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                for (int j = 0; j < b_dt.Columns.Count; j++)
                {
                    string col = b_dt.Columns[j].ColumnName;
                    string value = b_dt.Rows[i][j].ToString();
                    string kt_bp;
                    int kt_se_mkh;
                    switch (col)
                    {
                        case "ma_kh":
                            {
                                // kt_bp starts as "K" and flips to "C" on the first match. The
                                // cell value is compared untrimmed against the trimmed ma column,
                                // so "KH1 " would not match a stored "KH1".
                                kt_bp = "K";
                                for (kt_se_mkh = 0; kt_se_mkh < se.b_dt_ma_kh.Rows.Count; kt_se_mkh++)
                                {
                                    if (value == se.b_dt_ma_kh.Rows[kt_se_mkh]["ma"].ToString().Trim())
                                    {
                                        kt_bp = "C";
                                        break;
                                    }
                                }
                                if (kt_bp == "K")
                                {
                                    MessageBox.Show("Mã khách hàng không hợp lệ");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "bang_cuoc":
                            {
                                // A rate table code of "0" is accepted only when the khai_thac
                                // check returns "C".
                                if (value == "0")
                                {
                                    if (lenh.FQL_KTRA("khai_thac") != "C")
                                    {
                                        MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                        gr_lke.Rows[i].Cells[j].Activate();
                                        return 0;
                                    }
                                }
                            }
                            break;
                        case "kluong":
                            {
                                double ktul = chuyen.OBJ_N(value);
                                // A weight of 0 is rejected, except for units 631, 160 and 720.
                                if (ktul == 0)
                                {
                                    if (!(b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "160") && !(b_nsd.ma_dvi == "720"))
                                    {
                                        MessageBox.Show("Khối lượng không hợp lệ");
                                        gr_lke.Rows[i].Cells[j].Activate();
                                        return 0;
                                    }
                                }
                            }
                            break;
                        case "tinh":
                            {
                                string ktnp = chuyen.OBJ_S(value);
                                // The destination must be neither empty nor "0".
                                if (ktnp == "" || ktnp == "0")
                                {
                                    MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "huyen":
                            {
                                string ktnp = chuyen.OBJ_S(value);
                                // The district flag must be exactly "0" or "1"; any other text
                                // fails.
                                if (ktnp != "0" && ktnp != "1")
                                {
                                    MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "stt":
                            {
                                string stt = chuyen.OBJ_S(value);
                                // Only whether the parse succeeds matters; a value such as "3a"
                                // throws and is rejected.
                                try
                                {
                                    int stti = int.Parse(stt);
                                }
                                catch
                                {
                                    MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "ma_dvi":
                            {
                                // The unit is overwritten from the session user, whatever the grid
                                // held.
                                b_dt.Rows[i][j] = ma_dvi;
                            }
                            break;
                        case "ma_dvi_htai":
                            {
                                b_dt.Rows[i][j] = tinh_gui.Text;
                            }
                            break;
                        case "tong_cuoc":
                            {
                                string ma_kh = gr_lke.Rows[i].Cells["ma_kh"].Text;
                                // Unit 250 skips the charge check for the five listed customer
                                // codes. Otherwise an empty or "0" total is rejected, unless
                                // b_kieu_cty is 740 or 200.
                                if (b_nsd.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN"))
                                {

                                }
                                else if (value == "" || value == "0")
                                {
                                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                                    {
                                    }
                                    else
                                   {

                                        MessageBox.Show("Lỗi: Chưa nhập cước " + i.ToString() + " " + gr_lke.Rows[i].Cells["tinh"].Text);
                                        gr_lke.Rows[i].Cells[j].Activate();
                                        // Besides activating the cell, this path appends a new
                                        // grid row before returning 0.
                                        gr_lke.PerformAction(UltraGridAction.AppendRow);
                                        return 0;
                                    }
                                }
                            }
                            break;
                        case "ng_nhan":
                            {
                                // The receiver check depends on the row's pt_tt. With "T", a staff
                                // code found in se.b_dt_cbo is required. With "P", a payer code
                                // prefixed with K or D is required, unless b_kieu_cty is 740 or
                                // 200.
                                string ktpt_tt = b_dt.Rows[i]["pt_tt"].ToString();
                                if (ktpt_tt == "T")
                                {
                                    if (value == "")
                                    {
                                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                        gr_lke.Rows[i].Cells[j].Activate();
                                        return 0;
                                    }
                                    // A negative result from Fi_TIM_ROW is treated as not found;
                                    // this failure shows a message without activating a cell.
                                    int ktra = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", value);
                                    if (ktra < 0)
                                    {
                                        MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                        return 0;
                                    }
                                }
                                else if (ktpt_tt == "P")
                                {
                                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                                    {
                                    }
                                    else
                                    {

                                        if (value != "" && value != "0")
                                        {
                                            // The first character picks the lookup and the rest is
                                            // the code. "K123" is searched as "123" in the
                                            // customer table, while a D code is searched in
                                            // se.b_dt_dvi first and then in the customer table.
                                            string kkht = value;
                                            string temd = kkht.Substring(0, 1);
                                            string temc = kkht.Substring(1);
                                            if (temd == "K")
                                            {
                                                int ktrm = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", temc);
                                                if (ktrm < 0)
                                                {
                                                    MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                    return 0;
                                                }
                                            }
                                            else if (temd == "D")
                                            {
                                                int ktrd = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", temc);
                                                if (ktrd < 0)
                                                {
                                                    ktrd = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", temc);
                                                    if (ktrd < 0)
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
                                }
                            }
                            break;
                        case "ng_phat":
                            {
                                if (b_nsd.ma_dvi == "200")
                                {
                                }
                            }
                            break;
                        case "ma_tinh":
                            {
                                string ma_tinh = b_dt.Rows[i]["ma_tinh"].ToString();
                                // A three-character province code fails here; the save handler
                                // already stops on three- or four-character codes before calling
                                // this method.
                                if (ma_tinh.Length == 3)
                                {
                                    MessageBox.Show("Mã tỉnh không hợp lệ");
                                    return 0;
                                }
                            }
                            break;
                    }
                    // DBNull.ToString() is empty, so null grid cells are also set to "0" here.
                    // This runs after the column's own check, so an empty value still reaches that
                    // check first.
                    if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null)
                    {
                        b_dt.Rows[i][j] = "0";
                    }

                    // Example: cuoc_chinh 100000, cuoc_bs 5000 and p_phi 0 give 105000, which must
                    // equal tong_cuoc unless the unit is 631. Rounding the sum to four decimals
                    // keeps tiny binary fractions from the addition out of the exact comparison.
                    double tong = chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"])
                        + chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
                    tong = Math.Round(tong, 4);
                    if (tong != chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"]))
                    {
                        if (b_nsd.ma_dvi != "631")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    // tính vat luôn ở trên lưới
                    double tong_thue = tong + chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
                    // For VND batches, charges plus vat must equal dthu, except at units 610, 590,
                    // 591 and 631. With charges 105000 and vat 10500, dthu must be 115500. The
                    // single & evaluates both sides but acts as a logical and.
                    if (!(b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591") && !(b_nsd.ma_dvi == "631"))
                    {
                        if (tong_thue != chuyen.OBJ_N(b_dt.Rows[i]["dthu"]) & ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    // For VND batches, dthu_qd must equal dthu exactly; unit 631 is exempt.
                    if (chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]) != chuyen.OBJ_N(b_dt.Rows[i]["dthu"]) & ma_nt.Text == "VND")
                    {
                        if (b_nsd.ma_dvi != "631")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                }
            }
            // Reached only when no row failed any check.
            return 1;
        }


      

        /// <summary>
        /// Saves the grid batch. trt is "T" when trang_thai reads Treo; that skips ktra_th_bp and
        /// only fills defaults. Any other status saves as "D" with full validation. The steps run
        /// in order: weights and province codes are tidied and checked, the rate table code is
        /// settled, the service and piece XML is built, and tinh is filled from ma_tinh before that
        /// column goes to P_BO_COT. Only then does validation run, on the same table that is
        /// serialized and sent.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0" && trang_thai.Text != "Treo")
            {
                if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                {
                }
            }
            se.se_nsd b_nsd = se.Fse_KTRA();
            string trt = "D";
            if (trang_thai.Text == "Treo") trt = "T";
            // Nothing is saved without a document name; focus moves to ten_ctu.
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
            }
            else
            {
                DataTable b_dt = grid2.Fdt_GRID_BANG(gr_lke);
                string ma_bcuoc;
                if (b_nsd.ma_dvi == "190")
                {
                    //tìm mã khách hàng ở đây
                    for (int j = 0; j < b_dt.Rows.Count; j++)
                    {
                        // Unit 190 replaces each typed customer code with the result of
                        // P_HOI_MA_kh before any check runs.
                        b_dt.Rows[j]["ma_kh"] = P_HOI_MA_kh(b_dt.Rows[j]["ma_kh"].ToString());
                    }
                }
                for (int j = 0; j < b_dt.Rows.Count; j++)
                {
                    // Commas are removed and trailing zero fractions stripped, longest pattern
                    // first. "2.000000" loses ".000000" in the first Replace and becomes "2",
                    // whereas running ".0" first would turn it into "200000". "1,500" becomes
                    // "1500".
                    b_dt.Rows[j]["kluong_qd"] = b_dt.Rows[j]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                    b_dt.Rows[j]["kluong_qd"] = b_dt.Rows[j]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                    b_dt.Rows[j]["kluong_qd"] = b_dt.Rows[j]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                    b_dt.Rows[j]["kluong_qd"] = b_dt.Rows[j]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                    b_dt.Rows[j]["kluong_qd"] = b_dt.Rows[j]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                    b_dt.Rows[j]["kluong_qd"] = b_dt.Rows[j]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");
                    // kluong gets the same tidying as kluong_qd.
                    b_dt.Rows[j]["kluong"] = b_dt.Rows[j]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                    b_dt.Rows[j]["kluong"] = b_dt.Rows[j]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                    b_dt.Rows[j]["kluong"] = b_dt.Rows[j]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                    b_dt.Rows[j]["kluong"] = b_dt.Rows[j]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                    b_dt.Rows[j]["kluong"] = b_dt.Rows[j]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                    b_dt.Rows[j]["kluong"] = b_dt.Rows[j]["kluong"].ToString().Replace(",", "").Replace(".0", "");
                    // ma_dvi_htai is set from tinh_gui here as well as in ktra_th_bp, so held
                    // saves carry it too.
                    b_dt.Rows[j]["ma_dvi_htai"] = tinh_gui.Text;
                    // A three- or four-character ma_tinh stops the whole save; the message counts
                    // rows from 1.
                    if (b_dt.Rows[j]["ma_tinh"].ToString().Length == 3 || b_dt.Rows[j]["ma_tinh"].ToString().Length == 4)
                    {
                        MessageBox.Show("loi:sai ma tinh dòng " + (j + 1).ToString() + ":loi");
                        return;
                    }

                }
                // P_DON on so_hieu is called only when chk_bill_td is unchecked.
                if (!chk_bill_td.Checked)
                {
                    bang.P_DON(ref b_dt, "so_hieu");
                }
                ma_bcuoc = "";
                try
                {
                    // When khai_thac is not "C", the rate table comes from the ma_bcuoc combo. For
                    // a new normal save (b_so_id_sdbs "0"), every row's bang_cuoc must equal it.
                    // Any exception inside, such as from a missing selection, is swallowed, and
                    // the save goes on with ma_bcuoc as last assigned.
                    if (lenh.FQL_KTRA("khai_thac") != "C")
                    {
                        ma_bcuoc = this.ma_bcuoc.SelectedValue.ToString();

                        if (trt == "D")
                        {

                            bang.P_DON(ref b_dt, "bang_cuoc");
                        }
                        if (trt == "D" & b_so_id_sdbs == "0")
                        {
                            for (int q = 0; q < b_dt.Rows.Count; q++)
                            {
                                if (b_dt.Rows[q]["bang_cuoc"].ToString() != ma_bcuoc)
                                {
                                    MessageBox.Show("Bill " + b_dt.Rows[q]["so_hieu"].ToString() + " khác đối tác");
                                    gr_lke.Rows[q].Cells["so_hieu"].Activate();
                                    return;
                                }
                                try
                                {
                                    // An unparsable stt here only shows a message and the loop
                                    // goes on; ktra_th_bp rejects it later for normal saves.
                                    int stt = int.Parse(b_dt.Rows[q]["stt"].ToString());
                                }
                                catch
                                {
                                    MessageBox.Show("Bill " + b_dt.Rows[q]["so_hieu"].ToString() + " Stt không hợp lệ");
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                // When no rate table was chosen (empty or "0"), fixed codes fill in: TUPHAT for
                // b_kieu_cty 740 or 200, VIPTP for unit 530, ASEAN for unit 630.
                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                {
                    if (ma_bcuoc == "" || ma_bcuoc == "0") ma_bcuoc = "TUPHAT";
                }
                if (b_nsd.ma_dvi == "530")
                {
                    if (ma_bcuoc == "" || ma_bcuoc == "0") ma_bcuoc = "VIPTP";
                }
                if (b_nsd.ma_dvi == "630")
                {
                    if (ma_bcuoc == "" || ma_bcuoc == "0") ma_bcuoc = "ASEAN";
                }
                DataTable b_dt_gt;
                // Value-added service rows start from a copy of se.dv_gt. If that fails, a table
                // with one unnamed column and one empty row is used instead, so the XML can still
                // be built.
                try
                {
                    b_dt_gt = se.dv_gt.Copy();
                }
                catch
                {
                    b_dt_gt = new DataTable();
                    b_dt_gt.Columns.Add();
                    b_dt_gt.Rows.Add();
                }
                try
                {
                    // Rows in b_dt_dv_cd are appended through P_THEM_HANG; any failure is ignored.
                    if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref b_dt_gt, b_dt_dv_cd);
                }
                catch
                {

                }
                // Column names are lower-cased and the table is named kgia before serializing; the
                // piece counts get the same treatment under so_kien.
                bang.P_TENCOL_LOW(ref b_dt_gt);
                b_dt_gt.TableName = "kgia";
                string dvgt = bang.bang_xml(b_dt_gt);
                DataTable b_dt_sk;
                // Piece counts come from a copy of se.b_dt_sk, which is set to null after each
                // successful save. The next batch's Copy therefore throws into the catch and sends
                // the one-empty-row table, unless the session table has been filled again.
                try
                {
                    b_dt_sk = se.b_dt_sk.Copy();
                }
                catch
                {
                    b_dt_sk = new DataTable();
                    b_dt_sk.Columns.Add();
                    b_dt_sk.Rows.Add();
                }
                try
                {
                    bang.P_BO_HANG(ref b_dt_sk, "so_id", "");
                }
                catch
                {
                }
                bang.P_TENCOL_LOW(ref b_dt_sk);
                b_dt_sk.TableName = "so_kien";
                string sokien = bang.bang_xml(b_dt_sk);
                string ma_nvien = "";
                try
                {
                    ma_nvien = b_dt.Rows[0]["nsd"].ToString().Trim();
                }
                catch
                {
                }
                // b_dt is named bp for its XML and gets a ma_tke column, which the loop below sets
                // to "0" on every row.
                b_dt.TableName = "bp";
                b_dt.Columns.Add("ma_tke", typeof(string));
                bang.P_THEM_COL(ref b_dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });
                string knoi = "";
                try
                {
                    // knoi stays empty when the combo has no selection and the read throws.
                    knoi = this.knoi.SelectedValue.ToString();
                }
                catch
                {
                }
                // b_cuoc_qt_vnd is forced to "K" except at the sixteen listed units, where it
                // keeps its current value.
                if (!(b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690" || b_nsd.ma_dvi == "691" || b_nsd.ma_dvi == "270" || b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "550"))
                    b_cuoc_qt_vnd = "K";
                for (int q = 0; q < b_dt.Rows.Count; q++)
                {
                    // For a VND batch with "K", or a TN batch with "C", tinh takes the ma_tinh
                    // value; other rows keep the tinh typed in the grid.
                    if (ma_nt.Text == "VND" && b_cuoc_qt_vnd == "K")
                    {
                        b_dt.Rows[q]["tinh"] = b_dt.Rows[q]["ma_tinh"].ToString();
                    }
                    if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                    {
                        b_dt.Rows[q]["tinh"] = b_dt.Rows[q]["ma_tinh"].ToString();
                    }

                    b_dt.Rows[q]["ma_tke"] = "0";
                }
                bang.P_DOI_VTRI(ref b_dt, "kluong", "vung_sau");

                bang.P_BO_COT(ref b_dt, new string[] { "ma_tinh" });
                bang.P_BO_COT(ref b_dt, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi" });
                // An empty batch is rejected here, after the service and piece XML has been built
                // but before anything is sent.
                if (b_dt.Rows.Count == 0)
                {
                    MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                    return;
                }
                int ktr = 0;
                if (trt == "D")
                {
                    try
                    {
                        // Any exception from ktra_th_bp is shown and treated as a failure, so
                        // nothing is saved.
                        ktr = ktra_th_bp(ref b_dt);
                    }
                    catch(Exception e1)
                    {
                        MessageBox.Show("Lỗi:" + e1.Message);
                        ktr = 0;
                    }
                    // Empty or "0" bang_cuoc cells get the settled ma_bcuoc. Since a completed
                    // ktra_th_bp has already turned empty cells into "0", the "0" test is the one
                    // that matches.
                    for (int ij = 0; ij < b_dt.Rows.Count; ij++)
                    {
                        if (b_dt.Rows[ij]["bang_cuoc"].ToString() == "" || b_dt.Rows[ij]["bang_cuoc"].ToString() == "0")
                        {
                            b_dt.Rows[ij]["bang_cuoc"] = ma_bcuoc;
                        }
                    }
                }
                else if (trt == "T")
                {
                    // Held saves skip all validation and are always marked as passing.
                    ktr = 1;
                    //Trường hợp lưu bill treo thì gắng giá trị mặc định cho các trường hợp 
                    //bắt lỗi tham chiều ma_dvi, bang_cuoc thì gắng giá trị default cho các trường
                    //hợp đó
                    for (int ij = 0; ij < b_dt.Rows.Count; ij++)
                    {
                        for (int j = 0; j < b_dt.Columns.Count; j++)
                        {
                            if (b_dt.Rows[ij][j].ToString() == "") b_dt.Rows[ij][j] = "0";
                        }
                        // ma_dvi and bang_cuoc are overwritten on every held row, not only empty
                        // ones, so a typed rate table code is replaced by ma_bcuoc.
                        b_dt.Rows[ij]["ma_dvi"] = b_nsd.ma_dvi;
                        b_dt.Rows[ij]["bang_cuoc"] = ma_bcuoc;
                    }
                }
                if (ktr == 0) return;
                string ngayApdung = "K";
                // ngayApdung is "C" only when chk_ngay is both checked and visible; only the 210
                // and 330 procedures receive it.
                if (chk_ngay.Checked && chk_ngay.Visible) ngayApdung = "C";
                string bp = bang.bang_xml(b_dt);
                // The XML character reference for the U+001F control character is removed from the
                // row XML before it is sent.
                bp = bp.Replace("&#x1F;", "");
                int dk;
                // With a slash, the first ten characters go through chuyen.CNG_SO. Otherwise the
                // text is read as ddMMyyyy digits and rearranged into a yyyyMMdd integer, taking
                // characters 4-7, then 2-3, then 0-1.
                if (ngay_nh.Text.Contains("/")) dk = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                else
                {
                    dk = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                

                int ui_so;
                try
                {
                    // A blank or non-numeric bag number is sent as 0.
                    ui_so = int.Parse(tui_so.Text);
                }
                catch
                {
                    ui_so = 0;
                }
                String ten_nt = ma_nt.Text;
                string sdbs = "0";
                string gio_nhan = DateTime.Now.ToString("HH:mm");
                // sdbs is "1" when an existing record id is held in b_so_id_sdbs, and "0"
                // otherwise.
                if (b_so_id_sdbs != "0") sdbs = "1";
                // The four arrays differ in whether they carry sokien after dvgt and ngayApdung at
                // the end. GT_CD sends the current clock time, while the others send the gio_nh
                // text.
                object[] GT_CD = new object[] { bp, dvgt, dk, ten_ctu.Text, b_so_id_ctu, ui_so, ten_nt, trt, sdbs, knoi, gio_nhan };
                object[] GT_CD_SK = new object[] { bp, dvgt, sokien, dk, ten_ctu.Text, b_so_id_ctu, ui_so, ten_nt, trt, sdbs, knoi, gio_nh.Text };
                object[] GT_CD_DNT = new object[] { bp, dvgt, dk, ten_ctu.Text, b_so_id_ctu, ui_so, ten_nt, trt, sdbs, knoi, gio_nh.Text, ngayApdung };
                object[] GT_CD_DNT_SK = new object[] { bp, dvgt, sokien, dk, ten_ctu.Text, b_so_id_ctu, ui_so, ten_nt, trt, sdbs, knoi, gio_nh.Text, ngayApdung };
                try
                {
                    // Unit 210 gets pieces plus the date flag. Units 540, 682, 450, 631 and 620
                    // get pieces. Unit 330 gets the date flag. Unit 150 and all other units get
                    // the basic array.
                    if (b_nsd.ma_dvi == "210")
                    {
                        dbsql.P_GOIHAM(GT_CD_DNT_SK, "CPN_GD_BP_LUU_210_1");
                    }

                    else if (b_nsd.ma_dvi == "540" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "620")
                        dbsql.P_GOIHAM(GT_CD_SK, "CPN_GD_BP_LUU_SK");
                    else if (b_nsd.ma_dvi == "150")
                        dbsql.P_GOIHAM(GT_CD, "CPN_GD_BP_LUU_150");
                    else if (b_nsd.ma_dvi == "330")
                        dbsql.P_GOIHAM(GT_CD_DNT, "CPN_GD_BP_LUU_330");
                    else
                        dbsql.P_GOIHAM(GT_CD, "CPN_GD_BP_LUU");
                    // The grid is cleared and rebound, piece counts dropped and b_so_id_ctu reset
                    // only after the procedure call returns. On an error the message is shown and
                    // the batch stays on screen for another try.
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    se.b_dt_sk = null;
                    gio_nh.Text= DateTime.Now.ToString("HH:mm");
                    P_LKE();
                    b_so_id_ctu = "0";
                    button5.Focus();
                }
                catch (SqlException ex)
                {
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
