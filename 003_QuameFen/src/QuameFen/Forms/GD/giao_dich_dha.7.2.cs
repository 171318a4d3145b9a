/*
 * Validates and saves the parcel rows entered in the grid gr_lke as one voucher, and opens a
 * voucher when gr_ctu is clicked. The save handler copies the grid into a DataTable and cleans
 * each row. It builds XML text for the main table and for two side tables read from session state,
 * then checks the rows through ktra_th_bp. It sends the lot to a stored procedure chosen by the
 * user's unit code. Session tables from se (customers, staff, surcharges) and form fields are
 * shared between the two methods. On success the grid is cleared and the list reloaded.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Web;
using System.Net.Http;
using Newtonsoft.Json;
using CrystalDecisions;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using DevComponents.DotNetBar;
using System.Data.SqlClient;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using System.Data.OracleClient;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : Cthuvien.fnhap
    {
        /// <summary>
        /// Checks every cell of b_dt and returns 1 if all rows pass or 0 at the first failure,
        /// after showing a message and, for most checks, activating grid cell [i, j] on gr_lke.
        /// Values are upper-cased before comparison. Some cells are written back into b_dt (unit
        /// codes, blanks set to "0"), so the caller's table changes even when the check fails.
        /// </summary>
        private int ktra_th_bp(ref DataTable b_dt)
        {
            se.se_nsd me_nsd = se.Fse_KTRA();
            string b_ma_bc_qt = me_nsd.ma_dvi;

            // The customer-code table is read inside the loop, so it is prepared first whenever it
            // has no rows.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            for (int i = 0; i <b_dt.Rows.Count; i++)
            {
                for (int j = 0; j < b_dt.Columns.Count; j++)
                {
                    String b_ten_cot = b_dt.Columns[j].ColumnName;
                    String b_gtri = b_dt.Rows[i][j].ToString().ToUpper();
                    switch (b_ten_cot)
                    {
                        case "so_hieu":
                           if (kytu.P_KTRA_ASCII(b_gtri) == false)
                            {
                                MessageBox.Show("Sai ký tự bill");
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                           else goto ktkt4;
                        case "ma_kh":
                            String b_ktra = "K";
                            // Linear search of the session customers by trimmed "ma"; a match
                            // jumps past the rest of the loop with b_ktra set to "C".
                            for (int i_mk = 0; i_mk < se.b_dt_ma_kh.Rows.Count; i_mk++)
                            {
                                if (b_gtri == se.b_dt_ma_kh.Rows[i_mk]["ma"].ToString().Trim())
                                {
                                    b_ktra = "C";
                                    goto mktt;
                                }
                            }
                        mktt:
                            if (b_ktra == "K")
                            {
                                    MessageBox.Show("Mã khách hàng không hợp lệ");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                            }
                            goto ktkt4;
                        case "bang_cuoc":
                            {
                                // Only a rate-table value of "0" needs the "khai_thac" check from
                                // lenh.FQL_KTRA, and that check must return "C" to pass. A blank
                                // cell reaches this case before ktkt4 turns it into "0", so it is
                                // not checked here.
                                if(b_gtri=="0")
                                {
                                    String sql_khai_thac = lenh.FQL_KTRA("khai_thac");
                                    if(sql_khai_thac!="C")
                                    {
                                        MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                        gr_lke.Rows[i].Cells[j].Activate();
                                        return 0;
                                    }
                                }
                                goto ktkt4;
                            }
                        case "kluong":
                            {
                                goto ktkt4;
                            }
                        case "tinh":
                            {
                                String b_noi_den = chuyen.OBJ_S(b_gtri);
                                // Destination must be non-empty, not "0" and at most 6 characters;
                                // for example "1234567" fails on length.
                                if (b_noi_den == "" || b_noi_den == "0")
                                {
                                    MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                          
                                if (b_noi_den.Length > 6)
                                {
                                    MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                                goto ktkt4;
                            }
                        case "quan_huyen":
                            {
                                String b_qh = chuyen.OBJ_S(b_gtri);
                                String b_tinh = gr_lke.Rows[i].Cells["tinh"].Value.ToString();
                                String b_ktr = ktra_huyen_tinh(b_tinh, b_qh);
                                goto ktkt4;
                            }
                        case "huyen":
                            {
                                String b_huyen = chuyen.OBJ_S(b_gtri);
                                // Only the two values "0" and "1" are accepted.
                                if (b_huyen != "0" & b_huyen != "1")
                                {
                                    MessageBox.Show("huyện không hợp lệ STT : " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                                goto ktkt4;
                            }
                        case "stt":
                            {
                                String b_stt = chuyen.OBJ_S(b_gtri);
                                // The sequence number must parse as an int: "12" passes, "1A"
                                // throws and fails the row.
                                try
                                {
                                    int eee = int.Parse(b_stt);
                                }
                                catch
                                { 
                                    MessageBox.Show("STT không hợp lệ -STT: "+ gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                                goto ktkt4;
                            }
                        case "ma_dvi":
                            {
                                // The unit column is overwritten with the logged-in user's unit
                                // rather than validated.
                                b_dt.Rows[i][j] = b_ma_bc_qt;
                                goto ktkt4;
                            }
                        case "ma_dvi_htai":
                            {
                                b_dt.Rows[i][j] = tinh_gui.Text;
                                goto ktkt4;
                            }
                        case "tong_cuoc":
                            {
                                goto ktkt4;
                            }
                        case "ng_nhan":
                            {
                                // A receiving staff code is required only when the row's pt_tt is
                                // "T". It must then be non-empty and found in the "ma" column of
                                // se.b_dt_cbo, where a negative index from Fi_TIM_ROW means not
                                // found.
                                String b_ng_nhan = b_dt.Rows[i]["pt_tt"].ToString();
                                if (b_ng_nhan == "T")
                                {
                                    if(b_gtri=="")
                                    {
                                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                        gr_lke.Rows[i].Cells[j].Activate();
                                        return 0;
                                    }
                                    int b_r_bien = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_gtri);
                                    if (b_r_bien < 0)
                                    {
                                        MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                        return 0;
                                    }

                                }
                                goto ktkt4;
                            }
                        case "ng_phat":
                            {
                                goto ktkt4;
                            }
                        case "ma_tinh":
                            // Only ma_tinh goes through the block at ebb_ma_tinh; every other case
                            // jumps straight to ktkt4.
                            goto ebb_ma_tinh;
                        default:
                            goto ktkt4;
                    }
                ebb_ma_tinh:
                    String ma_t = b_dt.Rows[i]["ma_tinh"].ToString();
                    // A 3-character province code fails, then control falls through to ktkt4 like
                    // the other cases.
                    if (ma_t.Length == 3)
                    {
                        MessageBox.Show("Mã tỉnh không hợp lệ");
                        return 0;
                    }
                ktkt4:
             
                    if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j]==null)
                    {
                        b_dt.Rows[i][j] = "0";
                    }

                // This charge check sits inside the column loop, so it runs after each column of
                // the row. The sum is rounded to 4 decimals, then rounded half away from zero and
                // compared with tong_cuoc with a tolerance of 1. Example: 10000.5 + 200 + 0 gives
                // 10201; tong_cuoc 10200 passes (difference 1), but 10199 fails (difference 2).
                Double cuoc = chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
                cuoc = Math.Round(cuoc, 4);
                if (Math.Abs(Math.Round(cuoc, 0, MidpointRounding.AwayFromZero) - chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"])) > 1)
                {
                    MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                    gr_lke.Rows[i].Activate();
                    return 0;
                }
                // Charge plus VAT is compared with dthu using Math.Round's default half-to-even
                // rounding. The check applies only for VND and only outside units 610 and 590.
                double cuoc2 = cuoc + chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
                if (me_nsd.ma_dvi == "610" || me_nsd.ma_dvi == "590")
                {

                }
                else
                {
                    if (Math.Abs(Math.Round(cuoc2, 0) - chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) > 1 & ma_nt.Text == "VND")
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                        gr_lke.Rows[i].Activate();
                        return 0;
                    }
                }
                // For VND, the converted revenue dthu_qd may differ from dthu by at most 1.
                if (Math.Abs(chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]) - chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) > 1 & ma_nt.Text == "VND")
                {
                    MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                    gr_lke.Rows[i].Activate();
                    return 0;
                }
                }
            }

            // Reached only when no row returned early.
            return 1;
        }
        /// <summary>
        /// Save handler: a "Treo" status saves with status "T", which skips ktra_th_bp and
        /// overwrites the rate table. Any other status saves as "D", which validates the rows and
        /// fills only blank rate tables. The voucher name is required before anything else is read.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            string trang_thai_qt = "D";
            if (trang_thai.Text == "Treo") trang_thai_qt = "T";
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
                return;
            }

            // Works on a DataTable copy of the grid; the grid itself is only cleared after a
            // successful save.
            DataTable b_dt = grid2.Fdt_GRID_BANG(gr_lke);
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                // When b_kluong_kg is "1" both weights are multiplied by 1000 via double.Parse,
                // which throws on a blank or non-numeric cell.
                if (b_kluong_kg == "1")
                {
                    b_dt.Rows[i]["kluong_qd"] = double.Parse(b_dt.Rows[i]["kluong_qd"].ToString()) * 1000;
                    b_dt.Rows[i]["kluong"] = double.Parse(b_dt.Rows[i]["kluong"].ToString()) * 1000;
                }
                else
                {
                    // Removes thousands commas and all-zero decimal tails, longest pattern first.
                    // "2.000000" becomes "2" at the first step, whereas trying ".0" first would
                    // leave "200000". "1,200.00" ends as "1200".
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
                // Main charge is rounded to a whole number, half away from zero, before
                // validation, so 1500.5 is stored as 1501.
                b_dt.Rows[i]["cuoc_chinh"] = Math.Round(double.Parse(b_dt.Rows[i]["cuoc_chinh"].ToString()), 0, MidpointRounding.AwayFromZero);
                // A province code of length 3 or 4 stops the save; the message shows the 1-based
                // row number.
                if (b_dt.Rows[i]["ma_tinh"].ToString().Length == 3 || b_dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
                // When the invoice amount is blank or "0", it takes the COD amount and the invoice
                // number takes the bill number, both without commas.
                if (b_dt.Rows[i]["tien_hd"].ToString().Trim() == "" || b_dt.Rows[i]["tien_hd"].ToString().Trim() == "0")
                {
                    b_dt.Rows[i]["tien_hd"] = b_dt.Rows[i]["cod"].ToString().Replace(",", "");
                    b_dt.Rows[i]["so_hd"] = b_dt.Rows[i]["so_hieu"].ToString().Replace(",", "");
                }
                if (b_dt.Rows[i]["so_kien"].ToString().Trim() == "")
                {
                   b_dt.Rows[i]["so_kien"] = "0";
                 }
                se.se_nsd ma_nsd_570 = se.Fse_KTRA();
                // For unit 570 only, a vung_sau value containing "01,13" stops the save.
                if (ma_nsd_570.ma_dvi == "570")
                {
                    if (b_dt.Rows[i]["vung_sau"].ToString().Contains("01,13"))
                    {
                        MessageBox.Show("Lỗi: dịch vụ " + b_dt.Rows[i]["vung_sau"].ToString());
                        return;
                    }
                }
            }
            // P_DON on so_hieu is applied only when chk_bill_td is unchecked.
            if (chk_bill_td.Checked == false)
            {
                bang.P_DON(ref b_dt, "so_hieu");
            }
            //bien doan lam bang cuoc mac dinh
            String gtri_bang_cuoc = "";
            // Because && binds tighter than ||, this is true when the unit is in none of the
            // listed codes, or when b_kieu_cty is "560" whatever the unit. The default rate table
            // then becomes "TUPHAT". gtri_bang_cuoc is still "" at this point, so the inner test
            // always holds.
            if (nsd.ma_dvi != "650" && nsd.ma_dvi != "680" && nsd.ma_dvi != "681" && nsd.ma_dvi != "682" && nsd.ma_dvi != "683"
                && nsd.ma_dvi != "160"
                && nsd.ma_dvi != "260" && nsd.ma_dvi != "261" && nsd.ma_dvi != "262"
                && nsd.ma_dvi != "710" && nsd.ma_dvi != "720" && nsd.ma_dvi != "730" && nsd.ma_dvi != "740"
                && nsd.ma_dvi != "170" && nsd.ma_dvi != "171" && nsd.ma_dvi != "172"
                && nsd.ma_dvi != "680" && nsd.ma_dvi != "681" && nsd.ma_dvi != "682" && nsd.ma_dvi != "683"
                && nsd.ma_dvi != "684" && nsd.ma_dvi != "685" && nsd.ma_dvi != "686" && nsd.ma_dvi != "687"
                && nsd.ma_dvi != "688" && nsd.ma_dvi != "689" && nsd.ma_dvi != "690" && nsd.ma_dvi != "691"
                && nsd.ma_dvi != "760" && nsd.ma_dvi != "144" && nsd.ma_dvi != "141" && nsd.ma_dvi != "140"
                && nsd.ma_dvi != "180" && nsd.ma_dvi != "181" && nsd.ma_dvi != "182" && nsd.ma_dvi != "183"
                && nsd.ma_dvi != "184" && nsd.ma_dvi != "110" && nsd.ma_dvi != "120" && nsd.ma_dvi != "150"
                && nsd.ma_dvi != "190" && nsd.ma_dvi != "641" && nsd.ma_dvi != "280" && nsd.ma_dvi != "300"
                && nsd.ma_dvi != "260" && nsd.ma_dvi != "310" && nsd.ma_dvi != "320" && nsd.ma_dvi != "330" && nsd.ma_dvi != "350"
                && nsd.ma_dvi != "642" && nsd.ma_dvi != "380" && nsd.ma_dvi != "390" && nsd.ma_dvi != "400"
                && nsd.ma_dvi != "290" && nsd.ma_dvi != "420" && nsd.ma_dvi != "430" && nsd.ma_dvi != "440" && nsd.ma_dvi != "460"
                && nsd.ma_dvi != "500" && nsd.ma_dvi != "220" && nsd.ma_dvi != "340" && nsd.ma_dvi != "660" && nsd.ma_dvi != "631"
                && nsd.ma_dvi != "550" && nsd.ma_dvi != "510" && nsd.ma_dvi != "580" && nsd.ma_dvi != "240" && nsd.ma_dvi != "590"
                && nsd.ma_dvi != "570" && nsd.ma_dvi != "100" && nsd.ma_dvi != "820" && nsd.ma_dvi != "531" && nsd.ma_dvi != "480" && nsd.ma_dvi != "150"
                || b_kieu_cty == "560")
            {
                if (gtri_bang_cuoc == "" || gtri_bang_cuoc == "0") gtri_bang_cuoc = "TUPHAT";
            }
            if (nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535")
            {
                if (gtri_bang_cuoc == "" || gtri_bang_cuoc == "0") gtri_bang_cuoc = "VIPTP";
            }
            if (nsd.ma_dvi == "630")
            {
                if (gtri_bang_cuoc == "" || gtri_bang_cuoc == "0") gtri_bang_cuoc = "ASEAN";
            }
            //bien bang cuoc mac dinh

            // tinh cuoc cap
            DataTable b_dt_dv_cap = new DataTable();
            // Copy() throws when se.dv_gt is null. In that case a one-column, one-row table is
            // used so the XML below can still be built.
            try
            {
                b_dt_dv_cap = se.dv_gt.Copy();
            }
            catch
            {
                b_dt_dv_cap.Columns.Add();
                b_dt_dv_cap.Rows.Add();
            }
            try
            {
                // Rows from b_dt_dv_cd are appended when present; any failure here is ignored and
                // the copy is kept as is.
                if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref b_dt_dv_cap, b_dt_dv_cd);
            }
            catch { }
            // Column names are lowered and the table is named "kgia" before conversion to XML
            // text.
            bang.P_TENCOL_LOW(ref b_dt_dv_cap);
            b_dt_dv_cap.TableName = "kgia";
            String b_bang_dv_cap = bang.bang_xml(b_dt_dv_cap);
            //tinh cuoc cap: het

            // tinh phu phi  ( chi khu vuc sau )
            DataTable b_dt_sk = new DataTable();
            try
            {
                // The surcharge table follows the same copy-or-fallback pattern as the service
                // table above.
                b_dt_sk = se.b_dt_sk.Copy();
            }
            catch
            {
                b_dt_sk.Columns.Add();
                b_dt_sk.Rows.Add();
            }
            try
            {
                // P_BO_HANG is called with column so_id and an empty value; failures are ignored.
                bang.P_BO_HANG(ref b_dt_sk, "so_id", "");
            }
            catch
            {

            }
            for (int i = 0; i < b_dt_sk.Rows.Count; i++)
            {
                // Blank tien, cuoc and don_gia cells become "0". The try per row keeps the
                // fallback table, which lacks these columns, from aborting the loop.
                try
                {
                    if (b_dt_sk.Rows[i]["tien"].ToString().Trim() == "")
                    {
                        b_dt_sk.Rows[i]["tien"] = "0";
                    }
                    if (b_dt_sk.Rows[i]["cuoc"].ToString().Trim() == "")
                    {
                        b_dt_sk.Rows[i]["cuoc"] = "0";
                    }
                    if (b_dt_sk.Rows[i]["don_gia"].ToString().Trim() == "")
                    {
                        b_dt_sk.Rows[i]["don_gia"] = "0";
                    }
                }
                catch { }
            }
            bang.P_TENCOL_LOW(ref b_dt_sk);
            b_dt_sk.TableName = "so_kien";
            String b_bang_phuphi = bang.bang_xml(b_dt_sk);
            //tinh phu phi khu vuc sau :het

            string ng_phat = "";
            try
            {
                ng_phat = (b_dt.Rows[0]["nsd"].ToString().Trim());
            }catch { }

            b_dt.TableName = "bp";
            b_dt.Columns.Add("ma_tke", typeof(string));
            bang.P_THEM_COL(ref b_dt, "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv");
            String b_knoi = "";
            try
            {
                // With no selected value, ToString throws and the connection value stays "".
                b_knoi = knoi.SelectedValue.ToString();
            }
            catch
            {

            }


            // Province columns are synced while both still exist. For VND with b_cuoc_qt_vnd "K",
            // and for domestic ("TN") with "C", tinh takes ma_tinh. For international ("QT") with
            // "C", ma_tinh takes tinh. In any other combination neither is copied.
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                {
                    b_dt.Rows[i]["tinh"] = b_dt.Rows[i]["ma_tinh"].ToString();
                }
                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                {
                    b_dt.Rows[i]["tinh"] = b_dt.Rows[i]["ma_tinh"].ToString();
                }
                if (tn_qt.Text == "QT" & b_cuoc_qt_vnd == "C")
                {
                    b_dt.Rows[i]["ma_tinh"] = b_dt.Rows[i]["tinh"].ToString();
                }
                b_dt.Rows[i]["ma_tke"] = "0";
            }
            bang.P_DOI_VTRI(ref b_dt, "kluong", "vung_sau");
            // ma_tinh is dropped only after the loop above has copied it, so its value survives in
            // tinh where needed.
            bang.P_BO_COT(ref b_dt, "ma_tinh");
            bang.P_BO_COT(ref b_dt, "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi");
            if (b_dt.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                return;
            }
            else
            {
                int bien_ktra = 0;
                if (trang_thai_qt == "D")
                {
                    try
                    {
                        // Any exception from validation is shown and leaves bien_ktra at 0, which
                        // ends the save below.
                        bien_ktra = ktra_th_bp(ref b_dt);
                    }
                    catch (Exception b_e)
                    {
                        MessageBox.Show("Lỗi:" + b_e.Message);
                    }
                    for (int j = 0; j < b_dt.Rows.Count; j++)
                    {
                        // The default rate table fills only blank or "0" cells, and only after
                        // validation has run.
                        if (b_dt.Rows[j]["bang_cuoc"].ToString() == "" || b_dt.Rows[j]["bang_cuoc"].ToString() == "0")
                        {
                            b_dt.Rows[j]["bang_cuoc"] = gtri_bang_cuoc;
                        }
                    }
                }
                else if(trang_thai_qt == "T")
                {
                    // The pending path skips validation: every blank cell becomes "0", the unit is
                    // forced to the user's, and bang_cuoc is overwritten on every row.
                    bien_ktra = 1;
                    for(int i=0;i<b_dt.Rows.Count;++i)
                    {
                        for(int j=0;j<b_dt.Columns.Count;++j)
                        {
                            if (b_dt.Rows[i][j].ToString() == "") b_dt.Rows[i][j] = "0";
                        }
                        b_dt.Rows[i]["ma_dvi"] = nsd.ma_dvi;
                        b_dt.Rows[i]["bang_cuoc"] = gtri_bang_cuoc;
                    }


                }
                // A 0 means ktra_th_bp already showed its message, so the handler just stops.
                if (bien_ktra == 0)
                {

                    return;
                }
                string chk_ngay_chuyen = "K";
                // The date-transfer flag is "C" only when chk_ngay is both checked and visible.
                if (chk_ngay.Checked == true && chk_ngay.Visible == true) chk_ngay_chuyen = "C";
                // The generated XML text then has & and ' escaped before it is sent.
                String b_bang_chinh = bang.bang_xml(b_dt).Replace("&", "&amp;").Replace("'", "&apos;");
                int ng_nhan = 0;
                // A date containing "/" is converted from its first 10 characters by CNG_SO.
                // Otherwise the text is read as 8 digits in day-month-year order and reordered
                // into a yyyymmdd int.
                if (ngay_nh.Text.Contains("/")) ng_nhan = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                else
                {
                    ng_nhan = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }
                int b_tui_so = 0;
                try
                {
                    // A blank or non-numeric bag number saves as 0.
                    b_tui_so = int.Parse(tui_so.Text);
                }
                catch
                {

                }
                string b_ma_nt = ma_nt.Text;
                string b_ktra_sua_id = "0";
                // Edit mode is flagged "1" whenever b_so_id_sdbs is not "0".
                if (b_so_id_sdbs !="0")  b_ktra_sua_id = "1";
                // The four argument arrays differ only in whether they carry b_bang_phuphi (after
                // the service table) and chk_ngay_chuyen (at the end).
                object[] b_bien = new object[]{b_bang_chinh
                    ,b_bang_dv_cap,ng_nhan
                    ,ten_ctu.Text
                    ,b_so_id_ctu,b_tui_so
                    ,b_ma_nt
                    ,trang_thai_qt
                    ,b_ktra_sua_id
                    ,b_knoi
                    ,gio_nh.Text
                };
                object[] b_bien308 = new object[]{b_bang_chinh
                    ,b_bang_dv_cap
                    ,b_bang_phuphi,ng_nhan
                    ,ten_ctu.Text
                    ,b_so_id_ctu,b_tui_so
                    ,b_ma_nt
                    ,trang_thai_qt
                    ,b_ktra_sua_id
                    ,b_knoi
                    ,gio_nh.Text
                };
                object[] b_bien570 = new object[]{b_bang_chinh
                    ,b_bang_dv_cap,ng_nhan
                    ,ten_ctu.Text
                    ,b_so_id_ctu,b_tui_so
                    ,b_ma_nt,trang_thai_qt
                    ,b_ktra_sua_id
                    ,b_knoi,gio_nh.Text
                    ,chk_ngay_chuyen
                };
                object[] b_bien159 = new object[]{b_bang_chinh
                    ,b_bang_dv_cap,b_bang_phuphi,ng_nhan
                    ,ten_ctu.Text
                    ,b_so_id_ctu,b_tui_so
                    ,b_ma_nt,trang_thai_qt
                    ,b_ktra_sua_id
                    ,b_knoi,gio_nh.Text
                    ,chk_ngay_chuyen
                };


                try
                {
                    // The first matching branch wins, and unit codes are tested before the
                    // company-type fields. For example, unit 150 goes to the _150 procedure even
                    // when b_kieu_cty is "560", and 531 goes to _530. Units matching no branch use
                    // _CUNG_NGAY.
                    if (nsd.ma_dvi == "2100")
                    {
                        dbsql.P_GOIHAM(b_bien308, "CPN_GD_BP_LUU_210");
                    }
                    else if (nsd.ma_dvi == "540" || nsd.ma_dvi == "682" ||nsd.ma_dvi=="450" || nsd.ma_dvi == "631")
                    {
                        dbsql.P_GOIHAM(b_bien308, "CPN_GD_BP_LUU_SK");

                    }
                    else if (nsd.ma_dvi == "150")
                    {
                        dbsql.P_GOIHAM(b_bien, "CPN_GD_BP_LUU_150");
                    }
                    else if (nsd.ma_dvi == "330")
                    {
                        dbsql.P_GOIHAM(b_bien570, "CPN_GD_BP_LUU_330");
                    }
                    else if (nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "531" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535")
                    {
                        dbsql.P_GOIHAM(b_bien570, "CPN_GD_BP_LUU_530");

                    }
                    else if (nsd.ma_dvi == "570")
                    {
                        dbsql.P_GOIHAM(b_bien570, "CPN_GD_BP_LUU_570");
                    }
                    else if (nsd.ma_dvi == "159" || nsd.ma_dvi == "116" || nsd.ma_dvi == "545" || nsd.ma_dvi == "546" || nsd.ma_dvi == "547"|| nsd.ma_dvi == "224" || b_kieu_cty_moi == "195")
                    {
                        dbsql.P_GOIHAM(b_bien159, "CPN_GD_BP_LUU_159");
                    }
                    else if (b_kieu_cty_moi == "141")
                    {
                        dbsql.P_GOIHAM(b_bien570, "CPN_GD_BP_LUU_560_1");
                    }
                    else if (b_kieu_cty == "560")
                    {
                        dbsql.P_GOIHAM(b_bien570, "CPN_GD_BP_LUU_560");
                    }
                    else
                    {
                        dbsql.P_GOIHAM(b_bien570, "CPN_GD_BP_LUU_CUNG_NGAY");
                    }
                    // Runs only after the procedure call returns. It clears and rebinds the grid
                    // and drops the session surcharges, so the next save starts from the fallback
                    // table. It also resets the voucher id to "0" so the next save is a new
                    // voucher.
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    se.b_dt_sk = null;
                    P_LKE();
                    b_so_id_ctu = "0";
                    button5.Focus();
                }
                catch (SqlException eee)
                {
                    MessageBox.Show("loi: " + eee.Message);
                    return;
                }
                catch (Exception eee)
                {
                    MessageBox.Show("loi: " + eee.Message);
                    return;
                }


            }

        }

        private void gr_ctu_Click(object sender, EventArgs e)
        {
            // Both arguments are passed as "0".
            CHUYEN_HANG("0", "0");
        }
    }
}
