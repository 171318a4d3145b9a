/*
 * Saves, loads, browses and deletes shipment vouchers for a counter form whose grid gr_lke holds
 * the parcel rows. The save handler copies the grid into a DataTable and checks and normalises
 * each row. It then picks a rate-table code from the user's branch, serialises the rows, the
 * session extra-service table and the piece-count table to XML, and calls a stored procedure
 * chosen by branch. CHUYEN_HANG works the other way: it fetches a voucher's DataSet, refills the
 * header controls and the grid, and sets which fields can be edited. Both sides share form state
 * such as b_so_id_ctu, b_so_id_sdbs and b_nhap_kh, and the session tables dv_gt and b_dt_sk, so a
 * load decides what the next save sends.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : Cthuvien.fnhap
    {
        /// <summary>
        /// Save handler. The status "Treo" selects mode "T" and any other status selects mode "D".
        /// The mode decides whether rows go through ktra_th_bp or are only padded, and it is passed
        /// on to the procedure.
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
            string b = "D";
            if (trang_thai.Text == "Treo") b = "T";
            // The voucher name is required; nothing else runs without it.
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
            }
            else
            {
                DataTable b_dt_import = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                // Rows are checked in order, and the first row that fails stops the whole save
                // with a message, so nothing is sent for a grid that is only partly valid.
                for (int i = 0; i < b_dt_import.Rows.Count; i++)
                {
                    // When b_kluong_kg is "1", both weights are multiplied by 1000 before sending,
                    // so 1.25 becomes 1250. Otherwise the text loses its thousands separators and
                    // any trailing zero decimals.
                    if (b_kluong_kg == "1")
                    {
                        b_dt_import.Rows[i]["kluong_qd"] = double.Parse(b_dt_import.Rows[i]["kluong_qd"].ToString()) * 1000;
                        b_dt_import.Rows[i]["kluong"] = double.Parse(b_dt_import.Rows[i]["kluong"].ToString()) * 1000;
                    }
                    else
                    {
                            // The suffixes are removed longest first so that a whole zero fraction
                            // goes in one step: "1,200.000000" loses the comma and then ".000000",
                            // giving "1200". If ".00" ran first, "12.000000" would become
                            // "120000".
                            b_dt_import.Rows[i]["kluong_qd"] = b_dt_import.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                            b_dt_import.Rows[i]["kluong_qd"] = b_dt_import.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                            b_dt_import.Rows[i]["kluong_qd"] = b_dt_import.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                            b_dt_import.Rows[i]["kluong_qd"] = b_dt_import.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                            b_dt_import.Rows[i]["kluong_qd"] = b_dt_import.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                            b_dt_import.Rows[i]["kluong_qd"] = b_dt_import.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");


                            // The same clean-up is applied to the actual weight column.
                            b_dt_import.Rows[i]["kluong"] = b_dt_import.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                            b_dt_import.Rows[i]["kluong"] = b_dt_import.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                            b_dt_import.Rows[i]["kluong"] = b_dt_import.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                            b_dt_import.Rows[i]["kluong"] = b_dt_import.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                            b_dt_import.Rows[i]["kluong"] = b_dt_import.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                            b_dt_import.Rows[i]["kluong"] = b_dt_import.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0", "");
                    }

                    // Every row takes its sending unit from tinh_gui; CHUYEN_HANG reads it back
                    // from ma_dvi_htai.
                    b_dt_import.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                    // The main charge is rounded to whole units with halves going away from zero:
                    // 12345.5 becomes 12346 and -2.5 becomes -3.
                    b_dt_import.Rows[i]["cuoc_chinh"] = Math.Round(double.Parse(b_dt_import.Rows[i]["cuoc_chinh"].ToString()), 0, MidpointRounding.AwayFromZero);
                    // A ma_tinh of three or four characters is rejected, and the message gives the
                    // 1-based row number.
                    if (b_dt_import.Rows[i]["ma_tinh"].ToString().Length == 3 || b_dt_import.Rows[i]["ma_tinh"].ToString().Length == 4)
                    {
                        MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                        return;
                    }
                    // An empty or zero invoice amount is filled from the cod value with commas
                    // removed, and the invoice number is taken from so_hieu.
                    if (b_dt_import.Rows[i]["tien_hd"].ToString().Trim() == "" || b_dt_import.Rows[i]["tien_hd"].ToString().Trim() == "0")
                    {
                        b_dt_import.Rows[i]["tien_hd"] = b_dt_import.Rows[i]["cod"].ToString().Replace(",", "");
                        b_dt_import.Rows[i]["so_hd"] = b_dt_import.Rows[i]["so_hieu"].ToString().Replace(",", "");
                    }

                    // For branch "570", a row whose vung_sau contains the text "01,13" stops the
                    // save.
                    Cthuvien.se.se_nsd a1 = Cthuvien.se.Fse_KTRA();
                    if (a1.ma_dvi == "570")
                    {
                        if (b_dt_import.Rows[i]["vung_sau"].ToString().Contains("01,13"))
                        {
                            MessageBox.Show("Lỗi: dịch vụ " + b_dt_import.Rows[i]["vung_sau"].ToString());
                            return;
                        }
                    }
                }
                // P_DON on so_hieu runs only while chk_bill_td is unchecked.
                if(chk_bill_td.Checked==false)
                {
                    Cthuvien.bang.P_DON(ref b_dt_import, "so_hieu");
                }
                
                // bdg is the default rate-table code for rows that have none. It starts empty, so
                // the first branch group that matches sets it and later groups are skipped. A
                // branch that is in no group, with b_kieu_cty not "560", leaves it empty.
                string bdg = "";
                if (a.ma_dvi == "650" | a.ma_dvi == "680" | a.ma_dvi == "681" | a.ma_dvi == "682" | a.ma_dvi == "683" |
                    a.ma_dvi == "160" | a.ma_dvi == "260" | a.ma_dvi == "261" | a.ma_dvi == "262" | a.ma_dvi == "710" |
                a.ma_dvi == "720" | a.ma_dvi == "730" | a.ma_dvi == "740" | a.ma_dvi == "170" | a.ma_dvi == "171" | a.ma_dvi == "172" |
                a.ma_dvi == "680" | a.ma_dvi == "681" | a.ma_dvi == "682" | a.ma_dvi == "683" | a.ma_dvi == "684" |
                a.ma_dvi == "685" | a.ma_dvi == "686" | a.ma_dvi == "687" | a.ma_dvi == "688" | a.ma_dvi == "689" |
                a.ma_dvi == "690" | a.ma_dvi == "691" | a.ma_dvi == "760" | a.ma_dvi == "144" | a.ma_dvi == "141" |
                a.ma_dvi == "140" | a.ma_dvi == "180" | a.ma_dvi == "181" | a.ma_dvi == "182" | a.ma_dvi == "183" | a.ma_dvi == "184" |
                 a.ma_dvi == "110" | a.ma_dvi == "120" | a.ma_dvi == "150" | a.ma_dvi == "190" | a.ma_dvi == "641" | a.ma_dvi == "280" |
                a.ma_dvi == "300" | a.ma_dvi == "260" | a.ma_dvi == "310" | a.ma_dvi == "320" | a.ma_dvi == "330" | a.ma_dvi == "350" |
                a.ma_dvi == "642" | a.ma_dvi == "380" | a.ma_dvi == "390" | a.ma_dvi == "400" | a.ma_dvi == "290" | a.ma_dvi == "420" |
                a.ma_dvi == "430" | a.ma_dvi == "440" | a.ma_dvi == "460" | a.ma_dvi == "500" | a.ma_dvi == "220" | a.ma_dvi == "340" |
                    a.ma_dvi == "660" | a.ma_dvi == "631" | a.ma_dvi == "550" | a.ma_dvi == "510" | a.ma_dvi == "580" | a.ma_dvi == "240" |
                    a.ma_dvi == "590" | a.ma_dvi == "570" | a.ma_dvi == "100" | a.ma_dvi == "820" |
                    a.ma_dvi == "531" | a.ma_dvi == "480" | a.ma_dvi == "150" || b_kieu_cty == "560")
                {
                    if (bdg == "" || bdg == "0")
                        bdg = "TUPHAT";
                }
                if (a.ma_dvi == "530" | a.ma_dvi == "533" | a.ma_dvi == "534" || a.ma_dvi == "535")
                {
                    if (bdg == "" || bdg == "0")
                        bdg = "VIPTP";
                }
                if (a.ma_dvi == "630")
                {
                    if (bdg == "" || bdg == "0")
                        bdg = "ASEAN";
                }
               
                
                // The extra-service table is copied from the session. If that copy throws, a
                // one-column, one-row table is used instead so that XML is still produced. Rows of
                // b_dt_dv_cd are then appended, and any error there is ignored.
                DataTable b_dt_cd = new DataTable();
                try
                {
                    b_dt_cd = Cthuvien.se.dv_gt.Copy();
                }
                catch
                {
                    b_dt_cd.Columns.Add();
                    b_dt_cd.Rows.Add();
                }
                try
                {
                    if (b_dt_dv_cd.Rows.Count > 0)
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_cd, b_dt_dv_cd);

                }
                catch { }
                Cthuvien.bang.P_TENCOL_LOW(ref b_dt_cd);
                // Column names are lowered and the table is named "kgia" before serialising; the
                // result becomes the second procedure argument.
                b_dt_cd.TableName = "kgia";
                string b_xml_kg = Cthuvien.bang.bang_xml(b_dt_cd);

                // Piece counts follow the same pattern: a session copy or a one-cell fallback,
                // then P_BO_HANG on so_id with errors ignored, lowered names and the table name
                // "so_kien". This XML is passed only to the "2100" and SK procedures.
                DataTable b_dt_skien = new DataTable();
                try
                {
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

                Cthuvien.bang.P_TENCOL_LOW(ref b_dt_skien);
                b_dt_skien.TableName = "so_kien";

                string b_xml_sokien = Cthuvien.bang.bang_xml(b_dt_skien);
                string b_nsd = "";
                // Reading row 0 throws on an empty grid; the catch leaves b_nsd empty.
                try
                {
                    b_nsd = b_dt_import.Rows[0]["nsd"].ToString().Trim();
                }
                catch { }
                    // The parcel table is named "bp". ma_tke and four helper columns are added
                    // here, and the helper columns are dropped again further down.
                    b_dt_import.TableName = "bp";

                    

                    b_dt_import.Columns.Add("ma_tke", typeof(string));
                    Cthuvien.bang.P_THEM_COL(ref b_dt_import, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac","ma_dv" });
                    // knoi stays empty when the combo has no selected value, because the resulting
                    // exception is swallowed.
                    string knoi = "";
                    try
                    {
                        knoi = this.knoi.SelectedValue.ToString();
                    }
                    catch { }

                    // The province columns are aligned row by row. With VND and b_cuoc_qt_vnd "K",
                    // or with domestic "TN" and "C", ma_tinh is copied into tinh. With
                    // international "QT" and "C", tinh is copied into ma_tinh. Every row gets
                    // ma_tke "0".
                    for (int i = 0; i < b_dt_import.Rows.Count; i++)
                    {
                        if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                        {

                            b_dt_import.Rows[i]["tinh"] = b_dt_import.Rows[i]["ma_tinh"].ToString();
                        }
                        if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                        {
                            b_dt_import.Rows[i]["tinh"] = b_dt_import.Rows[i]["ma_tinh"].ToString();
                        }
                        if (tn_qt.Text == "QT" & b_cuoc_qt_vnd == "C")
                        {
                            b_dt_import.Rows[i]["ma_tinh"] = b_dt_import.Rows[i]["tinh"].ToString();
                        }
                        b_dt_import.Rows[i]["ma_tke"] = "0";
                        
                    }
                   
                     
                    // ma_tinh is dropped only after the alignment loop has used it.
                    Cthuvien.bang.P_DOI_VTRI(ref b_dt_import, "kluong", "vung_sau");
                    Cthuvien.bang.P_BO_COT(ref b_dt_import, new string[] { "ma_tinh" });

                    Cthuvien.bang.P_BO_COT(ref b_dt_import, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac","ma_dv","knoi" });
                // This check comes after all the processing, so an empty grid still passes through
                // the steps above first.
                if (b_dt_import.Rows.Count == 0)
                {
                    MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                }
                else
                {

                    // b_ok stays 0 unless the chosen mode succeeds, and a 0 at the return below
                    // ends the save with nothing sent.
                    int b_ok = 0;
                    if (b == "D")
                    {
                        // In mode "D", ktra_th_bp checks the table and returns the flag; if it
                        // throws, its message is shown and b_ok remains 0. Rows whose bang_cuoc is
                        // empty or "0" then take bdg.
                        try
                        {
                            b_ok = ktra_th_bp(ref b_dt_import);
                        }
                        
                        catch (Exception ex)
                        {
                            MessageBox.Show("Lỗi:" + ex.Message);
                        }
                        for (int i = 0; i < b_dt_import.Rows.Count; i++)
                        {
                            if (b_dt_import.Rows[i]["bang_cuoc"].ToString() == "" || b_dt_import.Rows[i]["bang_cuoc"].ToString() == "0")
                            {
                                b_dt_import.Rows[i]["bang_cuoc"] = bdg;
                            }

                        }
                    }
                    else if (b == "T")
                    {
                        // Mode "T" skips that check. Every empty cell becomes "0", and each row's
                        // ma_dvi and bang_cuoc are overwritten with the user's branch and bdg.
                        b_ok = 1;

                        for (int i = 0; i < b_dt_import.Rows.Count; i++)
                        {
                            for (int j = 0; j < b_dt_import.Columns.Count; j++)
                            {
                                if (b_dt_import.Rows[i][j].ToString() == "") b_dt_import.Rows[i][j] = "0";
                            }
                            b_dt_import.Rows[i]["ma_dvi"] = a.ma_dvi;
                            b_dt_import.Rows[i]["bang_cuoc"] = bdg;
                        }
                    }
                    if (b_ok == 0) return;
                    // bgh is "C" only when chk_ngay is both checked and visible, and it reaches
                    // only the procedures that take b_mang2.
                    string bgh = "K";
                    if (chk_ngay.Checked & chk_ngay.Visible) bgh = "C";

                    // After serialising, every "&" and "'" in the whole XML string is replaced
                    // with its entity before the string is sent as text.
                    string b_xml = Cthuvien.bang.bang_xml(b_dt_import).Replace("&", "&amp;").Replace("'", "&apos;");
                    int b_ngay = 0;
                    // A date containing "/" goes through CNG_SO on its first 10 characters.
                    // Otherwise the text is read as eight digits in day, month, year order and
                    // rearranged into a year-month-day integer. That is the form CHUYEN_HANG
                    // writes into ngay_nh.
                    if (ngay_nh.Text.Contains("/"))
                        b_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                    else
                    {
                        b_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                    }
                    // A bag number that does not parse is sent as 0.
                    int b_tui_so = 0;
                    try
                    {
                        b_tui_so = int.Parse(tui_so.Text);

                    }
                    catch { }
                    string b_ma_nt = ma_nt.Text;
                    // b_sdbs is "1" while b_so_id_sdbs holds a non-"0" id; CHUYEN_HANG resets that
                    // id to "0".
                    string b_sdbs = "0";
                    if (b_so_id_sdbs != "0") b_sdbs = "1";

                    // The three argument arrays share one order. b_mang1 inserts the piece-count
                    // XML third and b_mang2 appends bgh last, and each order has to match the
                    // procedure that array is sent to.
                    object[] b_mang = new object[] { b_xml, b_xml_kg, b_ngay, ten_ctu.Text, b_so_id_ctu, b_tui_so, b_ma_nt, b, b_sdbs, knoi,gio_nh.Text };
                    object[] b_mang1 = new object[] { b_xml, b_xml_kg, b_xml_sokien, b_ngay, ten_ctu.Text, b_so_id_ctu, b_tui_so, b_ma_nt, b, b_sdbs, knoi,gio_nh.Text };

                    object[] b_mang2 = new object[] { b_xml, b_xml_kg, b_ngay, ten_ctu.Text, b_so_id_ctu, b_tui_so, b_ma_nt, b, b_sdbs, knoi,gio_nh.Text,bgh};
                    try
                    {
                        // The first matching branch wins. So "682" goes to the SK procedure even
                        // though it is also in the TUPHAT group, and b_kieu_cty "560" applies only
                        // to branches not listed before it.
                        if (a.ma_dvi == "2100")
                        {
                            Cthuvien.dbsql.P_GOIHAM(b_mang1, "CPN_GD_BP_LUU_210");
                        }
                        else if (a.ma_dvi == "540" | a.ma_dvi == "682" | a.ma_dvi == "450" | a.ma_dvi == "631")
                        {
                            Cthuvien.dbsql.P_GOIHAM(b_mang1, "CPN_GD_BP_LUU_SK");
                        }
                        else if (a.ma_dvi == "150")
                        {
                            Cthuvien.dbsql.P_GOIHAM(b_mang, "CPN_GD_BP_LUU_150");
                        }
                        else if (a.ma_dvi == "330")
                        {
                            Cthuvien.dbsql.P_GOIHAM(b_mang2, "CPN_GD_BP_LUU_330");
                        }
                        else if (a.ma_dvi == "530" | a.ma_dvi == "533" | a.ma_dvi == "531"|a.ma_dvi == "534" | a.ma_dvi == "535")
                        {
                            Cthuvien.dbsql.P_GOIHAM(b_mang2, "CPN_GD_BP_LUU_530");
                        }
                        else if (a.ma_dvi == "570")
                        {
                            Cthuvien.dbsql.P_GOIHAM(b_mang2, "CPN_GD_BP_LUU_570");
                        }
                        else if (b_kieu_cty=="560")
                        {
                            Cthuvien.dbsql.P_GOIHAM(b_mang2, "CPN_GD_BP_LUU_560");
                        }
                        
                        else
                            Cthuvien.dbsql.P_GOIHAM(b_mang2, "CPN_GD_BP_LUU_CUNG_NGAY");
                        // This runs only after a successful call. The grid is emptied and the
                        // session piece counts are cleared so they are not sent with the next
                        // voucher. The voucher list is reloaded, and b_so_id_ctu is reset so the
                        // next save carries id "0". Any exception leaves the grid and this state
                        // unchanged.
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
               
               
            }
        }

        /// <summary>
        /// A click on the voucher list loads its active row; passing "0" makes CHUYEN_HANG read the
        /// id from gr_ctu.
        /// </summary>
        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG("0", "0");
        }
        /// <summary>
        /// Loads voucher b_id_ctu with b_so_id into the form, or the active gr_ctu row when
        /// b_id_ctu is "0". Any exception is shown in full and leaves the form partly filled.
        /// </summary>
        void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {


            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            // The session piece counts and b_so_id_sdbs are reset so that values from the previous
            // voucher do not reach the next save; b_id_dong_moi is set to 10001.
            Cthuvien.se.b_dt_sk = null;
            b_id_dong_moi = 10001;
            // For branch "520", only cod is enabled and checked, instead of the whole input set.
            if (a.ma_dvi != "520")
            {
                HIEN_CHK();
            }
            else
            {
                cod.Enabled = true; cod.Checked = true;
            }
            b_so_id_sdbs = "0";
            // b_nhap_kh comes from FQL_KTRA but is forced to "K" when the entry date is before the
            // cutoff or when FQL_HOI_Q returns "C" for "M". For branch "520", AN_HIEN_520 later
            // sets it to "C" regardless.
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            int b_so_ngay_mm = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (b_so_ngay_mm < 20140915) b_nhap_kh = "K";
            if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }

            try
            {

                gr_lke.Enabled = true;
                if (b_id_ctu == "0")
                    b_so_id_ctu = (gr_ctu.ActiveRow.Cells["so_id_ctu"].Value).ToString().Trim();
                else b_so_id_ctu = b_id_ctu;

                // Table 0 holds the parcel rows, with header values read from row 0. Table 1 is
                // copied and passed to P_DON. Table 2, when it has rows, replaces the session
                // dv_gt.
                DataSet b_duyet = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable b_dt = b_duyet.Tables[0];
                // The session tables are cleared before reuse, and any failure is ignored. If
                // table 2 is empty, dv_gt stays as the cleared table, so the next save sends none
                // of the old services.
                try
                {
                    Cthuvien.se.ket_qua.Rows.Clear();
                }
                catch
                {

                }

                try
                {
                    Cthuvien.se.dv_gt.Rows.Clear();
                }
                catch
                {

                }
                DataTable b_dt_hang = b_duyet.Tables[1].Copy();
                Cthuvien.bang.P_DON(ref b_dt_hang, "so_cod");
                // VAT is checked unless row 0 stores "0"; three branches force it checked and lock
                // it.
                if (b_dt.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false; else chk_vat.Checked = true;
                if (a.ma_dvi == "170" | a.ma_dvi == "171" || a.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                if (b_duyet.Tables[2].Rows.Count > 0)
                    Cthuvien.se.dv_gt = b_duyet.Tables[2].Copy();

                string b_ctu = b_dt.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = Cthuvien.chuyen.OBJ_N(b_dt.Rows[0]["tui_so"]);
                // The receiver is set only when the "giao_nhan" right returns "C".
                if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = b_dt.Rows[0]["ng_nhan"].ToString();
                }
                try
                {
                    string b_ch_nt = b_dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = b_ch_nt;
                }
                catch { }
                ma_nt.Enabled = false;
                // A non-"0" ma_tke in row 0 marks the voucher "Treo", which makes the next save
                // use mode "T".
                if (b_dt.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
                try
                {
                    knoi.SelectedValue = b_dt.Rows[0]["knoi"].ToString();
                }
                catch { }

                try
                {
                    gio_nh.Text = b_dt.Rows[0]["gio_nh"].ToString();
                }
                catch { }



                Cthuvien.bang.P_BO_COT(ref b_dt, "ma_nt");
                Cthuvien.bang.P_BO_COT(ref b_dt, "gio_nh");

                // The copy keeps ma_tke for row colouring after that column is dropped from the
                // bound table.
                DataTable b_dt_copy = b_dt.Copy();
                Cthuvien.bang.P_BO_COT(ref b_dt, "ma_tke");
                lbl_nsd.Text = "NSD " + Cthuvien.chuyen.OBJ_S(b_dt.Rows[0]["nsd"]);
                // For USD the money columns get extra decimals: two for branch "231" and four for
                // every other branch.
                if (ma_nt.Text == "USD")
                {
                    string b_so_le = "###.###.###";
                    if (a.ma_dvi == "231")
                        b_so_le = b_so_le + ".##";
                    else b_so_le = b_so_le + ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_so_le;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_so_le;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_so_le;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_so_le;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_so_le;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_so_le;
                }
                // With b_kluong_kg "1", weights show three decimals, matching the ×1000 applied to
                // them on save.
                if (b_kluong_kg == "1")
                {
                    string b_so_le = ".###";
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Format = b_so_le;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Format = b_so_le;
                }
                // ch_ct is reset and stt is numbered from 1 before binding.
                for (int i = 0; i < b_dt.Rows.Count; i++)
                {
                    b_dt.Rows[i]["ch_ct"] = "0";
                    b_dt.Rows[i]["stt"] = i + 1;

                }

                
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, b_dt);


                this.gr_lke.DataSource = this.ultraDataSource1;
                this.btnchon.Visible = false;
                // This relies on grid row i matching row i of the copy; rows with a non-"0" ma_tke
                // are shown in cyan.
                for (int i = 0; i < b_dt_copy.Rows.Count; i++)
                {
                    if (b_dt_copy.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan;
                    }


                }

                // gr_sua runs only for vouchers not marked "Treo".
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }

                // With more than one row, the currency, unit and sending-province fields are
                // locked. A single-row voucher unlocks them, undoing the earlier lock on ma_nt.
                if (b_dt.Rows.Count > 1)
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
                ten_ctu.Text = b_ctu;
                // A two-character tinh marks the voucher international ("QT") and anything else
                // marks it domestic ("TN"). The save uses this to choose which way tinh and
                // ma_tinh are aligned.
                if (b_dt.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";

                }
                else
                {
                    tn_qt.Text = "TN";

                }
                ma_bcuoc.SelectedValue = b_dt.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui keeps its current value when ma_dvi_htai is "0" or empty.
                if (b_dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && b_dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = b_dt.Rows[0]["ma_dvi_htai"].ToString();
                }
                chung_tu_tong(gr_lke);
                string ngay_ht = b_dt.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is read as eight year-month-day digits and written back as day, month,
                // year with no separators, the form the save parses when there is no "/". A
                // shorter value throws and lands in the outer catch.
                ngay_nh.Text = ngay_ht.Substring(6, 2) + ngay_ht.Substring(4, 2) + ngay_ht.Substring(0, 4);
                 Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

                CT_TREO();
                if (a.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }
                if (a.ma_dvi == "740" || a.ma_dvi == "741")
                {
                    AN_HIEN_740();
                }

                // When b_nhap_kh is "C", the customer column becomes read-only, and the voucher
                // name stays editable only with the "Q" right.
                if (b_nhap_kh == "C")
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
            catch (System.Exception e)
            {
                MessageBox.Show(e.ToString());
            }

        }

        /// <summary>
        /// Without the "Q" right, the charge columns and charge fields are disabled; in every case
        /// b_nhap_kh becomes "C".
        /// </summary>
        private void AN_HIEN_520()
        {
            if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].CellActivation = Activation.Disabled;
                cuoc_chinh.Enabled = false;
                dthu.Enabled = false;
                cuoc_bs.Enabled = false;
            }
            b_nhap_kh = "C";
        }

        /// <summary>
        /// Preset used for branches "740" and "741": four options are checked and the main charge
        /// field is disabled.
        /// </summary>
        private void AN_HIEN_740()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            cuoc_chinh.Enabled = false;
        }

        /// <summary>
        /// Re-enables the entry fields, including the ones AN_HIEN_520 and AN_HIEN_740 disable;
        /// CHUYEN_HANG calls it for every branch except "520".
        /// </summary>
        private void HIEN_CHK()
        {
            bill_dtac.Enabled = true;
            loai_bp.Enabled = true;
            ma_kh.Enabled = true;
            ten_kh.Enabled = true;
            phong.Enabled = true;
            tinh.Enabled = true;
            dchi.Enabled = true;
            kluong.Enabled = true;
            vung_sau.Enabled = true;
            cuoc_chinh.Enabled = true;
            cuoc_bs.Enabled = true;
            dthu.Enabled = true;
            cod.Enabled = true;
        }

        /// <summary>
        /// Up and Down load the neighbouring voucher, clamped to the list. With 5 rows, Down on
        /// index 4 and Up on index 0 reload the same voucher.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int a = gr_ctu.ActiveRow.Index;
                int b_row = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (a <= b_row - 1)
                        a = a + 1;
                }
                else
                {
                    if (a > 0)
                        a = a - 1;
                }
                b_so_id_ctu = (gr_ctu.Rows[a].Cells["so_id_ctu"].Value).ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }

        /// <summary>
        /// After confirmation, deletes the current voucher through CPN_CTU_XOA and then refreshes
        /// the list and clears the grid. Nothing happens while b_so_id_ctu is "0", as it is right
        /// after a save.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    if (b_so_id_ctu == "0") return;
                    DataTable b_dt = new DataTable();
                    object[] b_mang = new object[] { b_so_id_ctu };
                    try
                    {

                        Cthuvien.dbsql.P_GOIHAM(b_mang, "CPN_CTU_XOA");
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (SqlException ex)
                    {
                        MessageBox.Show("loi: " + ex.Message);
                        return;
                    }
                    catch
                    {
                        MessageBox.Show("loi: ");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
                { }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// On leaving the date field, a date for which CNG_SO returns 30000101 is rejected and
        /// focus goes back to the field. Otherwise the voucher list and the session lookup tables
        /// are reloaded, with b_dt_dv_gt keyed by the numeric date.
        /// </summary>
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
            }
            else
            {
                P_LKE();
                Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                int ngay_ct = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);

                Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { ngay_ct, 2 }, "BP_MA_KGIA_LKE");
            }
          
        }
    }
}
