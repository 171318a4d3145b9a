/*
 * Validates and saves a batch of consignments shown in the gr_lke grid, and reloads a saved
 * voucher back into that grid. On save, button2_Click copies the grid into a table and runs some
 * batch-level checks. Rows in status "D" then go through the per-cell validation in ktra_th_bp,
 * and everything is serialised to XML and passed to CPN_GD_BP_LUU_510. CHUYEN_HANG loads a voucher
 * through P_CTU_CT and sets b_so_id_ctu, which the next save passes on; a successful save resets
 * it to "0". Both paths share the session tables Cthuvien.se.dv_gt and b_dt_sk and the form fields
 * b_so_id_sdbs and b_so_id_ctu.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinEditors;
using Iext =iTextSharp.text;
using System.IO.MemoryMappedFiles;
using System.Deployment.Application;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid.Style;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.VisualStyles;
using DataTable = System.Data.DataTable;
using Infragistics.Documents.Excel;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dropship : Cthuvien.fnhap
    {
        /// <summary>
        /// Walks every cell row by row and switches on the column name. At the first failed check
        /// it shows a message, activates the matching gr_lke cell and returns 0; it returns 1 only
        /// if every cell passes. It also rewrites b_dt in place (ma_dvi, ma_dvi_htai, huyen, blanks
        /// to "0"). Row index i is used for both b_dt and gr_lke.Rows[i], so the table's row order
        /// must match the grid's.
        /// </summary>
        private int ktra_th_bp(ref DataTable b_dt)
        {
            // The session user's unit code a.ma_dvi decides several unit-specific exemptions
            // below.
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            string dv_nsd = a.ma_dvi;
            // CHUAN_BI_SO_LIEU_SESSION is called once before the loop when the cached customer
            // table has no rows; the ma_kh case scans that table afterwards.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count == 0)
            {
                Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                for (int j = 0; j < b_dt.Columns.Count; j++)
                {
                    String col = b_dt.Columns[j].ColumnName;
                    String v = b_dt.Rows[i][j].ToString();
                    // kt serves both as a found/not-found flag ("K"/"C") and as scratch text in
                    // later cases.
                    String kt = "K";
                    int k = 0;
                    String ma_tinh = "";
                    switch (col)
                    {
                        case "so_hieu":
                            // The bill number must pass Cthuvien.kytu.P_KTRA_ASCII, otherwise the
                            // batch is rejected at this row.
                            if (Cthuvien.kytu.P_KTRA_ASCII(v) == false)
                            {
                                MessageBox.Show("Sai ký tự bill");
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "ma_kh":
                            // Linear scan of the customer table. Only the table side is trimmed,
                            // so a grid value "ABC " does not match a stored "ABC" and is
                            // rejected.
                            kt = "K"; k = 0;
                            while ((k < Cthuvien.se.b_dt_ma_kh.Rows.Count))
                            {
                                if (v == Cthuvien.se.b_dt_ma_kh.Rows[k]["ma"].ToString().Trim()) { kt = "C"; break; }
                                k++;
                            }
                            if (kt == "K")
                            {
                                MessageBox.Show("Mã khách hàng không hợp lệ");
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "bang_cuoc":
                            // A rate table of "0" is only accepted when FQL_KTRA("khai_thac")
                            // returns "C".
                            if (v == "0")
                            {
                                if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;

                        case "kluong":
                            // A weight that converts to 0 is rejected unless the user's unit is
                            // one of the listed exempt codes.
                            double kluong = Cthuvien.chuyen.OBJ_N(v);
                            if (kluong == 0)
                            {
                                if(a.ma_dvi != "631" && a.ma_dvi != "160" && a.ma_dvi != "631" && a.ma_dvi != "720")
                                {
                                    MessageBox.Show("Khối lượng không hợp lệ");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "tinh":
                            ma_tinh = Cthuvien.chuyen.OBJ_S(v);
                            if (ma_tinh == "" || ma_tinh == "0") { }
                            break;
                        case "huyen":
                            // Any district value other than "0" or "1" is replaced with "0"
                            // instead of being rejected.
                            kt = Cthuvien.chuyen.OBJ_S(v);
                            if (kt != "0" & kt != "1") { b_dt.Rows[i]["huyen"] = "0"; }
                            break;
                        case "stt":
                            // The sequence number must parse as an int: "12" passes, "12a" fails.
                            // The message reads the value back from the grid's stt cell.
                            kt = Cthuvien.chuyen.OBJ_S(v);
                            try
                            {
                                int stt = int.Parse(kt);
                            }
                            catch
                            {
                                MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "ma_dvi":
                            // These two columns are overwritten whatever the grid held: ma_dvi
                            // with the session unit, ma_dvi_htai with the tinh_gui text.
                            b_dt.Rows[i][j] = dv_nsd;
                            break;
                        case "ma_dvi_htai":
                            b_dt.Rows[i][j] = tinh_gui.Text;
                            break;
                        case "tong_cuoc":
                            // A blank or "0" total charge is rejected, except for unit 250 with
                            // the listed customer codes and for units 510–512. On rejection the
                            // grid also moves to the last row in the block.
                            String ma_kh = gr_lke.Rows[i].Cells["ma_kh"].Text;
                            if(a.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN"))
                            {

                            }
                            else
                            {
                                if (v == "" || v == "0")
                                {
                                    if(a.ma_dvi != "510" && a.ma_dvi != "511" && a.ma_dvi != "512") { 
                                        MessageBox.Show("Lỗi: Chưa nhập cước " + i.ToString() + " " + gr_lke.Rows[i].Cells["tinh"].Text);
                                        gr_lke.Rows[i].Cells[j].Activate();
                                        gr_lke.PerformAction(UltraGridAction.LastRowInBlock);
                                        return 0;
                                    }
                                }
                            }
                            break;
                        case "ng_nhan":
                            // How ng_nhan is checked depends on the same row's pt_tt. "T" needs a
                            // non-empty employee code found in the "ma" column of b_dt_cbo. "P"
                            // needs a payer code for every unit not in the long exemption list.
                            // Fi_TIM_ROW results below 0 count as not found.
                            kt = b_dt.Rows[i]["pt_tt"].ToString();
                            if (kt == "T")
                            {
                                if (v == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                                int x = Cthuvien.bang.Fi_TIM_ROW((DataTable)Cthuvien.se.b_dt_cbo, "ma", v);
                                if (x < 0)
                                {
                                    MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                    return 0;
                                }
                            }
                            else if (kt == "P")
                            {
                                if(a.ma_dvi != "650" && a.ma_dvi != "680" && a.ma_dvi != "681" && a.ma_dvi != "682" && a.ma_dvi != "683" && a.ma_dvi != "684" && a.ma_dvi != "685" && a.ma_dvi != "686" && a.ma_dvi != "687" && a.ma_dvi != "688" && a.ma_dvi != "689" && a.ma_dvi != "690" && a.ma_dvi != "691" && a.ma_dvi != "694" && a.ma_dvi != "160" && a.ma_dvi != "260" && a.ma_dvi != "261" && a.ma_dvi != "262" && a.ma_dvi != "710" && a.ma_dvi != "720" && a.ma_dvi != "630" && a.ma_dvi != "631" && a.ma_dvi != "730" && a.ma_dvi != "740" && a.ma_dvi != "170" && a.ma_dvi != "171" && a.ma_dvi != "172" && a.ma_dvi != "685" && a.ma_dvi != "686" && a.ma_dvi != "687" && a.ma_dvi != "688" && a.ma_dvi != "689" && a.ma_dvi != "690" && a.ma_dvi != "691" && a.ma_dvi != "610" && a.ma_dvi != "611" && a.ma_dvi != "612" && a.ma_dvi != "590" && a.ma_dvi != "613" && a.ma_dvi != "614" && a.ma_dvi != "760" && a.ma_dvi != "144" && a.ma_dvi != "141" && a.ma_dvi != "140" && a.ma_dvi != "180" && a.ma_dvi != "181" && a.ma_dvi != "182" && a.ma_dvi != "183" && a.ma_dvi != "184" && a.ma_dvi != "110" && a.ma_dvi != "120" && a.ma_dvi != "150" && a.ma_dvi != "190" && a.ma_dvi != "641" && a.ma_dvi != "280" && a.ma_dvi != "300" && a.ma_dvi != "260" && a.ma_dvi != "310" && a.ma_dvi != "320" && a.ma_dvi != "330" && a.ma_dvi != "350" && a.ma_dvi != "642" && a.ma_dvi != "380" && a.ma_dvi != "390" && a.ma_dvi != "400" && a.ma_dvi != "290" && a.ma_dvi != "420" && a.ma_dvi != "430" && a.ma_dvi != "440" && a.ma_dvi != "460" && a.ma_dvi != "210" && a.ma_dvi != "500" && a.ma_dvi != "220" && a.ma_dvi != "340" && a.ma_dvi != "660" && a.ma_dvi != "550" && a.ma_dvi != "510" && a.ma_dvi != "511" && a.ma_dvi != "512" && a.ma_dvi != "513" && a.ma_dvi != "580" && a.ma_dvi != "240" && a.ma_dvi != "590" && a.ma_dvi != "570" && a.ma_dvi != "100" && a.ma_dvi != "820" && a.ma_dvi != "530" && a.ma_dvi != "531" && a.ma_dvi != "533" && a.ma_dvi != "534" && a.ma_dvi != "535" && a.ma_dvi != "480")
                                {
                                    if (v != "" & v != "0")
                                    {
                                        // The first character picks the lookup. For example,
                                        // "KABC" searches "ABC" in the customer table, while
                                        // "D123" searches "123" in the unit table and then in the
                                        // customer table. Any other prefix is rejected.
                                        string chu_cai = v;
                                        string v1 = chu_cai.Substring(0, 1);
                                        string v2 = chu_cai.Substring(1);
                                        if (v1 == "K")
                                        {
                                            int nc = Cthuvien.bang.Fi_TIM_ROW((DataTable)Cthuvien.se.b_dt_ma_kh, "ma", v2);
                                            if (nc < 0)
                                            {
                                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                return 0;
                                            }
                                        }
                                        else if (v1 == "D")
                                        {
                                            int nc = Cthuvien.bang.Fi_TIM_ROW((DataTable)Cthuvien.se.b_dt_dvi, "ma", v2);
                                            if (nc < 0)
                                            {
                                                nc = Cthuvien.bang.Fi_TIM_ROW((DataTable)Cthuvien.se.b_dt_ma_kh, "ma", v2);
                                                if (nc < 0)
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
                                    else
                                    {
                                        MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                                        return 0;
                                    }
                                }
                                
                            }
                            break;
                        case "ng_phat":

                            if(a.ma_dvi == "200")
                            {
                            }
                                break;
                        case "ma_tinh":
                            // Only a province code of exactly 3 characters is rejected here.
                            kt = b_dt.Rows[i]["ma_tinh"].ToString();
                            if (kt.Length == 3)
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;
                            }
                            break;
                    }
                    // Runs after the switch, so each case above still sees the original blank;
                    // only afterwards does the cell become "0".
                    if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null)  b_dt.Rows[i][j] = "0";
                    // Checked once per cell, so a row with inconsistent charges fails at its first
                    // column. Example: cuoc_chinh 10000 + cuoc_bs 2000 + p_phi 500 = 12500,
                    // rounded to 4 decimals, and this must equal tong_cuoc.
                    double tongcuoc = Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
                    tongcuoc = Math.Round(tongcuoc, 4);
                    if(tongcuoc != Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"]))
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill "+ b_dt.Rows[i]["so_hieu"].ToString());
                        gr_lke.Rows[i].Activate();
                        return 0;
                    }
                    // Continuing the example, 12500 + vat 1250 = 13750 must equal dthu. This check
                    // applies only when the currency is VND and is skipped for units 610 and 590.
                    double conlai = tongcuoc + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
                    if(a.ma_dvi == "610" || a.ma_dvi == "590")
                    {

                    }
                    else {
                        if (conlai != Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu"]) & ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    // In VND, dthu_qd must equal dthu. button2_Click copies dthu into dthu_qd
                    // before calling this method.
                    if (Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]) != Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu"]) & ma_nt.Text == "VND")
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
        /// Save handler. It builds the batch table from the grid, runs the batch-level checks,
        /// validates the rows and then calls the save procedure. It returns early, with nothing
        /// saved, on any failed check.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0" && trang_thai.Text != "Treo")
            {
                if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                {
                }
            }
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            // A status of "Treo" saves as "T", which only fills blanks. Anything else saves as
            // "D", which gets the full ktra_th_bp validation.
            string trthai = "D";
            if (trang_thai.Text == "Treo") trthai = "T";
            if (ten_ctu.Text.ToString().Trim() == "") { MessageBox.Show("Nhập tên chứng từ"); ten_ctu.Focus(); return; }
            DataTable bgr = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            for (int i = 0; i < bgr.Rows.Count; i++)
            {
                // Removes thousands separators from kluong_qd, e.g. "1,250" becomes "1250". It
                // also stamps the sending unit and copies tinh into ma_tinh. A province code of
                // length 3 or 4 stops the save and reports the 1-based row number.
                bgr.Rows[i]["kluong_qd"] = bgr.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                bgr.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                bgr.Rows[i]["ma_tinh"] = bgr.Rows[i]["tinh"].ToString();
                if(bgr.Rows[i]["ma_tinh"].ToString().Length == 3 || bgr.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }
            // Cthuvien.bang.P_DON is applied to so_hieu only when chk_bill_td is unchecked.
            if (!chk_bill_td.Checked)
            {
                Cthuvien.bang.P_DON(ref bgr, "so_hieu");
            }
            String bang_cuoc = "";
            try
            {
                // Without the "khai_thac" permission, every row of a new "D" voucher (b_so_id_sdbs
                // "0") must use the rate table selected in ma_bcuoc. A bad stt here only shows a
                // message and does not stop the save. Any exception in this block, for example a
                // null SelectedValue, is swallowed, and the check is skipped.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                {
                    bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                    if (trthai == "D") Cthuvien.bang.P_DON(ref bgr, "bang_cuoc");
                    if (trthai == "D" & b_so_id_sdbs == "0")
                    {
                        for (int i = 0; i < bgr.Rows.Count; i++)
                        {
                            if (bgr.Rows[i]["bang_cuoc"].ToString() != bang_cuoc)
                            {
                                MessageBox.Show("Bill " + bgr.Rows[i]["so_hieu"].ToString() + " khác đối tác");
                                gr_lke.Rows[i].Cells["so_hieu"].Activate();
                                return;
                            }
                            try
                            {
                                int stt = int.Parse(bgr.Rows[i]["stt"].ToString());
                            }
                            catch
                            {
                                MessageBox.Show("Bill " + bgr.Rows[i]["so_hieu"].ToString() + " Stt không hợp lệ");
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // The value-added service table is copied from Cthuvien.se.dv_gt. If the copy throws,
            // a one-column, one-row table is used in its place. Rows of b_dt_dv_cd are then
            // appended, column names are lowercased and the table is named "kgia" before it is
            // serialised.
            DataTable dt_dvgt = new DataTable();
            try { dt_dvgt = Cthuvien.se.dv_gt.Copy(); }
            catch
            {
                dt_dvgt.Columns.Add();
                dt_dvgt.Rows.Add();
            }
            try
            {
                if (b_dt_dv_cd.Rows.Count > 0) Cthuvien.bang.P_THEM_HANG(ref dt_dvgt, b_dt_dv_cd);
            }
            catch
            {
            }
            Cthuvien.bang.P_TENCOL_LOW(ref dt_dvgt);
            dt_dvgt.TableName = "kgia";
            String dt_dvgt_Xml = Cthuvien.bang.bang_xml(dt_dvgt);
            // The package table is built the same way from Cthuvien.se.b_dt_sk, then passed
            // through P_BO_HANG on so_id and named "so_kien".
            DataTable dt_sk = new DataTable();
            try { dt_sk = Cthuvien.se.b_dt_sk.Copy(); }
            catch
            {
                dt_sk.Columns.Add();
                dt_sk.Rows.Add();
            }
            try
            {
                Cthuvien.bang.P_BO_HANG(ref dt_sk, "so_id", "");
            }
            catch
            {
            }
            Cthuvien.bang.P_TENCOL_LOW(ref dt_sk);
            dt_sk.TableName = "so_kien";
            String dt_sk_Xml = Cthuvien.bang.bang_xml(dt_sk);
            String user = "";
            try
            {
                user = bgr.Rows[0]["nsd"].ToString().Trim();
            }
            catch { };
            // The batch table is named "bp" before it is serialised to XML.
            bgr.TableName = "bp";
            Cthuvien.bang.P_THEM_COL(ref bgr, new String[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });
            String loi_in = "";
            for (int i = 0; i < bgr.Rows.Count; i++)
            {
                // dthu_qd is taken from dthu for every row, so the dthu_qd comparison in
                // ktra_th_bp sees the same value as dthu.
                bgr.Rows[i]["dthu_qd"] = bgr.Rows[i]["dthu"].ToString();

            }
            Cthuvien.bang.P_DOI_VTRI(ref bgr, "kluong", "vung_sau");
            Cthuvien.bang.P_BO_COT(ref bgr, new String[] { "ma_tinh" });
            Cthuvien.bang.P_BO_COT(ref bgr, new String[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi" });
            // An empty grid is rejected only here, after the earlier table-building steps have
            // run.
            if (bgr.Rows.Count == 0) { MessageBox.Show("Lỗi: Chưa có bưu phẩm"); return; };
            int kt = 0;
            if (trthai == "D")
            {
                // An exception from the validation is shown and leaves kt at 0, which aborts the
                // save.
                try
                {
                    kt = ktra_th_bp(ref bgr); 
                }
                catch (Exception exx)
                {
                    MessageBox.Show("Lỗi:" +exx.Message);
                }
            }
            else if (trthai == "T")
            {
                // Held ("T") vouchers skip validation. Every blank cell becomes "0" and ma_dvi is
                // set to the session unit.
                kt = 1;
                for (int i = 0; i < bgr.Rows.Count; i++)
                {
                    for (int j = 0; j < bgr.Columns.Count; j++)
                    {
                        if (bgr.Rows[i][j].ToString() == "") bgr.Rows[i][j] = "0";
                    }
                    bgr.Rows[i]["ma_dvi"] = a.ma_dvi;
                }
            };
            if (kt == 0) return;
            String qh = "K";
            if (chk_ngay.Checked & chk_ngay.Visible) qh = "C";
            // The huyen_xa column is renamed to xa before the batch is serialised.
            Cthuvien.bang.P_DOI_TENCOL(ref bgr, "huyen_xa", "xa");
            String bp_xml = Cthuvien.bang.bang_xml(bgr);
            int ngay_nh1 = 0;
            // Text with "/" is converted by CNG_SO from its first 10 characters. Otherwise the
            // text is read as ddMMyyyy and rearranged, e.g. "15092014" gives "2014"+"09"+"15" =
            // 20140915. This is the same layout CHUYEN_HANG writes into ngay_nh.
            if (ngay_nh.Text.Contains("/")) ngay_nh1 = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            else
            {
                ngay_nh1 = (int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2)));
            }
            int so_id_tin = 0;
            // Non-numeric bag-number text leaves so_id_tin at 0.
            try
            {
                so_id_tin = int.Parse(tui_so.Text);
            }
            catch
            {
            }
            String ma_nt1 = ma_nt.Text;
            String f2 = "0";
            // f2 becomes "1" whenever b_so_id_sdbs is not "0".
            if (b_so_id_sdbs != "0") f2 = "1";
            // The element order of this array is the argument order handed to the stored
            // procedure, so it must match the procedure's parameters.
            object[] p = new object[] { bp_xml, dt_dvgt_Xml, ngay_nh1, ten_ctu.Text, b_so_id_ctu, so_id_tin, ma_nt1, trthai, f2, loi_in, gio_nh.Text };
            object[] p1 = new object[] { bp_xml, dt_dvgt_Xml, dt_sk_Xml, ngay_nh1, ten_ctu.Text, b_so_id_ctu, so_id_tin, ma_nt1, trthai, f2, loi_in, gio_nh.Text };
            object[] p2 = new object[] { bp_xml, dt_dvgt_Xml, ngay_nh1, ten_ctu.Text, b_so_id_ctu, so_id_tin, ma_nt1, trthai, f2, loi_in, gio_nh.Text, qh };
            try
            {
                // After a successful save, the grid is emptied and rebound, the package table is
                // dropped and the list is reloaded through P_LKE. b_so_id_ctu is reset to "0" so
                // the next save is treated as a new voucher. On any exception the grid keeps its
                // rows so they can be corrected.
                Cthuvien.dbsql.P_GOIHAM(p, "CPN_GD_BP_LUU_510");
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
                Cthuvien.se.b_dt_sk = null;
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
        private void gr_ctu_Click(object sender, EventArgs e)
        {
            // Passing "0" makes CHUYEN_HANG take the voucher id from the active row of gr_ctu.
            CHUYEN_HANG("0", "0");
        }
        /// <summary>
        /// Loads voucher b_id_ctu (or the active gr_ctu row when it is "0") into gr_lke. It resets
        /// the per-voucher state and sets currency, status, VAT, formats and which header controls
        /// are editable. Any exception, including a voucher with no rows, is shown as the full
        /// exception text.
        /// </summary>
        private void CHUYEN_HANG(String b_id_ctu,String b_so_id)
        {
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            Cthuvien.se.b_dt_sk = null;
            // Per-voucher state is reset before loading: the package table, the new-row counter
            // b_id_dong_moi (10001) and b_so_id_sdbs ("0").
            b_id_dong_moi = 10001;
            // Unit 520 enables and checks cod instead of calling HIEN_CHK.
            if (a.ma_dvi != "520")
            {
                HIEN_CHK();
            }
            else
            {
                cod.Enabled = true;
                cod.Checked = true;
            }
            b_so_id_sdbs = "0";
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            // ngay_nh still shows the previously loaded date at this point, because it is only
            // overwritten near the end. A date before 20140915, or "C" from
            // FQL_HOI_Q("CPN","NBO","M"), forces b_nhap_kh to "K".
            int ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (ngay < 20140915) b_nhap_kh = "K";
            if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            try
            {

                gr_lke.Enabled = true;
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                // The DataSet is read by index: table 0 holds the consignment rows, table 1 the
                // cod rows and table 2 the services. Header values are always taken from the first
                // row of table 0.
                DataSet ds = P_CTU_CT(b_so_id_ctu,b_so_id);
                DataTable bdt = ds.Tables[0];
                try { Cthuvien.se.ket_qua.Rows.Clear(); }
                catch { }
                try
                {
                    Cthuvien.se.dv_gt.Rows.Clear();
                }
                catch { }
                DataTable dt_cod = ds.Tables[1].Copy();
                Cthuvien.bang.P_DON(ref dt_cod, "so_cod");
                // VAT starts from the first row's vat value. Units 170, 171 and 640 force it on
                // and lock the checkbox.
                if (bdt.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false;
                else chk_vat.Checked = true;
                if(a.ma_dvi == "170" || a.ma_dvi == "171" || a.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                // dv_gt was cleared above and is replaced only when the voucher has service rows.
                if (ds.Tables[2].Rows.Count > 0) Cthuvien.se.dv_gt = ds.Tables[2].Copy();
                String ma_ctu = bdt.Rows[0]["ten_ctu"].ToString();
                if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = bdt.Rows[0]["ng_nhan"].ToString();
                }
                string ma_nt1 = "";
                try
                {
                    ma_nt1 = bdt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = ma_nt1;
                }
                catch
                {
                }
                ma_nt.Enabled = false;
                // A non-"0" ma_tke on the first row marks the whole voucher "Treo", which makes
                // the next save use status "T".
                if (bdt.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else
                    trang_thai.Text = "Hoàn thành";
                try { knoi.SelectedValue = bdt.Rows[0]["knoi"].ToString(); } catch { }
                try
                {
                    gio_nh.Text = bdt.Rows[0]["gio_nh"].ToString();
                }
                catch { }
                // bdt1 is copied after ma_nt and gio_nh are removed but before ma_tke is removed,
                // so it keeps ma_tke for the row colouring below.
                Cthuvien.bang.P_BO_COT(ref bdt, "ma_nt");
                Cthuvien.bang.P_BO_COT(ref bdt, "gio_nh");
                DataTable bdt1 = bdt.Copy();
                Cthuvien.bang.P_BO_COT(ref bdt, "ma_tke");
                lbl_nsd.Text = "NSD " + Cthuvien.chuyen.OBJ_S(bdt.Rows[0]["nsd"]);
                // The format on the six money columns is changed only for USD; unit 231 gets a
                // different suffix. Other currencies keep the grid's existing format.
                if (ma_nt.Text == "USD")
                {
                    String fm = ".####";
                    if (a.ma_dvi == "231") fm += ".##";
                    else fm += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = fm;
                }
                for (int i = 0; i < bdt.Rows.Count; i++)
                {
                    // ch_ct is set to "0" on every row before the table is bound to the grid.
                    bdt.Rows[i]["ch_ct"] = "0";
                }
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, bdt);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                for (int i = 0; i < bdt1.Rows.Count; i++)
                {
                    // Rows with a non-"0" ma_tke are shown in cyan. Index i assumes grid rows are
                    // in the same order as bdt1.
                    if (bdt1.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }
                // gr_sua is applied only to vouchers that are not held.
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }
                // With more than one row, currency, tu_dvi and tinh_gui are locked; a single-row
                // voucher unlocks them. Date, rate table and bag number are enabled in both cases.
                if (bdt.Rows.Count > 1)
                {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                else
                {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = true;
                    tu_dvi.Enabled = true;
                    tinh_gui.Enabled = true;
                }
                ten_ctu.Text = ma_ctu;
                // A 2-character province code on the first row sets tn_qt to "QT"; any other
                // length sets "TN".
                if (bdt.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = bdt.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui is overwritten only when the stored ma_dvi_htai is neither blank nor
                // "0".
                if (bdt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && bdt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = bdt.Rows[0]["ma_dvi_htai"].ToString();
                }
                chung_tu_tong(gr_lke);
                string dt = bdt.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is read as yyyyMMdd and written as ddMMyyyy, e.g. "20140915" becomes
                // "15092014". button2_Click parses that layout back.
                ngay_nh.Text = dt.Substring(6, 2) + dt.Substring(4, 2) + dt.Substring(0, 4);
                // The b_dt_dv session table is refreshed from BP_MA_TSC_XEM_CTIET before CT_TREO
                // runs.
                Cthuvien.se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                if(a.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }
                // Units 510–512 get the control settings from AN_HIEN_740.
                if (a.ma_dvi == "510" || a.ma_dvi == "511" || a.ma_dvi == "512")
                {
                    AN_HIEN_740();
                }
                // When b_nhap_kh is "C", the customer column becomes read-only. The voucher name
                // stays editable only when FQL_HOI_Q("CPN","NBO","Q") returns "C".
                if(b_nhap_kh == "C")
                {
                    if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        ten_ctu.ReadOnly = false;
                    }
                    else
                    {
                        ten_ctu.ReadOnly = true;
                    }
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        private void AN_HIEN_520()
        {
        }
        /// <summary>
        /// Checks bill_dtac, phong, dchi and cod, disables cuoc_chinh, and enables and checks dthu.
        /// </summary>
        private void AN_HIEN_740()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            cuoc_chinh.Enabled = false;
            dthu.Enabled = true;
            dthu.Checked = true;
        }
        /// <summary>
        /// Applies the same control settings as AN_HIEN_740.
        /// </summary>
        private void AN_HIEN_510()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            cuoc_chinh.Enabled = false;
            dthu.Enabled = true;
            dthu.Checked = true;
        }
    }
}
