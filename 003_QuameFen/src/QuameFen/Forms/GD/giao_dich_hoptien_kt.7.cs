/*
 * Validates, saves, reloads and deletes a batch document of parcels held in the gr_lke grid, with
 * the document list in gr_ctu. button2_Click cleans and checks the grid rows and picks a default
 * tariff by branch code. It then builds XML for the rows, the value-added services and the piece
 * counts, and calls one of several CPN_GD_BP_LUU stored procedures chosen by branch. CHUYEN_HANG
 * loads a chosen document back into the grid, restores the header controls and colours pending
 * rows. The two methods share b_so_id_ctu, which is "0" when no saved document is loaded, and
 * b_so_id_sdbs, which CHUYEN_HANG resets to "0".
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Cthuvien.TxtDates;
using Cthuvien;
using static Cthuvien.se;
using Infragistics.Win.UltraWinGrid;
using Cthuvien.CreateSoHieu;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : fnhap
    {

        /// <summary>
        /// Saves the document in the grid. The status is "T" when trang_thai shows "Treo" and "D"
        /// otherwise. Each early return leaves the grid untouched so staff can correct it and press
        /// again.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0" && trang_thai.Text != "Treo")
            {
                if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1") { }
            }
            se_nsd b_nsd = Fse_KTRA();
            string b_trang_thai = "D";
            if (trang_thai.Text == "Treo") b_trang_thai = "T";
            // A blank document name stops the save before any row is read.
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
            }
            else
            {
                DataTable b = grid2.Fdt_GRID_BANG(gr_lke);
                // Removes thousands commas and trailing zero decimals from both weight columns,
                // longest pattern first, so that ".000000" is gone before ".0" can match inside
                // it. For example, "1,500.00" becomes "1500.00" and then "1500" at the ".00" step,
                // and "2.000000" becomes "2" at the first step.
                for (int v_i = 0; v_i < b.Rows.Count; v_i++)
                {
                    b.Rows[v_i]["kluong_qd"] = b.Rows[v_i]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                    b.Rows[v_i]["kluong_qd"] = b.Rows[v_i]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                    b.Rows[v_i]["kluong_qd"] = b.Rows[v_i]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                    b.Rows[v_i]["kluong_qd"] = b.Rows[v_i]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                    b.Rows[v_i]["kluong_qd"] = b.Rows[v_i]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                    b.Rows[v_i]["kluong_qd"] = b.Rows[v_i]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");
                    b.Rows[v_i]["kluong"] = b.Rows[v_i]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                    b.Rows[v_i]["kluong"] = b.Rows[v_i]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                    b.Rows[v_i]["kluong"] = b.Rows[v_i]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                    b.Rows[v_i]["kluong"] = b.Rows[v_i]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                    b.Rows[v_i]["kluong"] = b.Rows[v_i]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                    b.Rows[v_i]["kluong"] = b.Rows[v_i]["kluong"].ToString().Replace(",", "").Replace(".0", "");
                    // Every row is stamped with the sending province from the header, overwriting
                    // whatever the row held.
                    b.Rows[v_i]["ma_dvi_htai"] = tinh_gui.Text;
                    // A province code of length 3 or 4 rejects the whole save and names the row,
                    // counted from 1. Lengths 2 and others pass.
                    if (b.Rows[v_i]["ma_tinh"].ToString().Length == 3 || b.Rows[v_i]["ma_tinh"].ToString().Length == 4)
                    {
                        MessageBox.Show("loi:sai ma tinh dòng " + (v_i + 1) + ":loi");

                        return;
                    }
                }
                if (!chk_bill_td.Checked)
                {
                    bang.P_DON(ref b, "so_hieu");
                }
                string b_bcuoc = "";
                try
                {
                    // The tariff checks run only when the user lacks the khai_thac permission. The
                    // outer empty catch means a null ma_bcuoc.SelectedValue leaves b_bcuoc as ""
                    // and skips the checks without an error.
                    if (lenh.FQL_KTRA("khai_thac") != "C")
                    {
                        b_bcuoc = ma_bcuoc.SelectedValue.ToString();
                        if (b_trang_thai == "D")
                        {
                            bang.P_DON(ref b, "bang_cuoc");
                        }

                        // On a new, completed document, every bill must carry the selected tariff;
                        // the first mismatch activates that row's so_hieu cell and aborts. A
                        // non-numeric stt only shows a message, and the loop goes on.
                        if (b_trang_thai == "D" & b_so_id_sdbs == "0")
                        {
                            for (int v_i = 0; v_i < b.Rows.Count; v_i++)
                            {
                                if (b.Rows[v_i]["bang_cuoc"].ToString() != b_bcuoc)
                                {
                                    MessageBox.Show("Bill " + b.Rows[v_i]["so_hieu"] + " khác đối tác");
                                    gr_lke.Rows[v_i].Cells["so_hieu"].Activate();
                                    return;
                                }
                                try
                                {
                                    int tst = int.Parse(b.Rows[v_i]["stt"].ToString());
                                }
                                catch
                                {
                                    MessageBox.Show("Bill " + b.Rows[v_i]["so_hieu"] + " Stt không hợp lệ");
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                //ghi tru tien doi voi chung tu khong vat
                if (b_nsd.ma_dvi == "650" | b_nsd.ma_dvi == "680" | b_nsd.ma_dvi == "681" | b_nsd.ma_dvi == "682" | b_nsd.ma_dvi == "683" | b_nsd.ma_dvi == "160" | b_nsd.ma_dvi == "260" | b_nsd.ma_dvi == "261" | b_nsd.ma_dvi == "262" | b_nsd.ma_dvi == "710" | b_nsd.ma_dvi == "720" | b_nsd.ma_dvi == "730" | b_nsd.ma_dvi == "740" | b_nsd.ma_dvi == "170" | b_nsd.ma_dvi == "171" | b_nsd.ma_dvi == "172" | b_nsd.ma_dvi == "680" | b_nsd.ma_dvi == "681" | b_nsd.ma_dvi == "682" | b_nsd.ma_dvi == "683" | b_nsd.ma_dvi == "684" | b_nsd.ma_dvi == "685" | b_nsd.ma_dvi == "686" |
                    b_nsd.ma_dvi == "687" | b_nsd.ma_dvi == "688" | b_nsd.ma_dvi == "689" | b_nsd.ma_dvi == "690" | b_nsd.ma_dvi == "691" | b_nsd.ma_dvi == "760" | b_nsd.ma_dvi == "144" | b_nsd.ma_dvi == "141" | b_nsd.ma_dvi == "180" | b_nsd.ma_dvi == "181" | b_nsd.ma_dvi == "182" | b_nsd.ma_dvi == "183" | b_nsd.ma_dvi == "184" | b_nsd.ma_dvi == "110" | b_nsd.ma_dvi == "120" | b_nsd.ma_dvi == "150" | b_nsd.ma_dvi == "190" |
                    b_nsd.ma_dvi == "641" | b_nsd.ma_dvi == "280" | b_nsd.ma_dvi == "300" | b_nsd.ma_dvi == "260" | b_nsd.ma_dvi == "310" | b_nsd.ma_dvi == "320" | b_nsd.ma_dvi == "620" | b_nsd.ma_dvi == "470" | b_nsd.ma_dvi == "330" | b_nsd.ma_dvi == "350" | b_nsd.ma_dvi == "642" | b_nsd.ma_dvi == "380" | b_nsd.ma_dvi == "390" |
                    b_nsd.ma_dvi == "400" | b_nsd.ma_dvi == "401" | b_nsd.ma_dvi == "290" | b_nsd.ma_dvi == "420" | b_nsd.ma_dvi == "430" | b_nsd.ma_dvi == "440" | b_nsd.ma_dvi == "460" | b_nsd.ma_dvi == "500" | b_nsd.ma_dvi == "220" | b_nsd.ma_dvi == "340" |
                    b_nsd.ma_dvi == "660" | b_nsd.ma_dvi == "631" | b_nsd.ma_dvi == "550" | b_nsd.ma_dvi == "510" | b_nsd.ma_dvi == "580" | b_nsd.ma_dvi == "240" | b_nsd.ma_dvi == "590" | b_nsd.ma_dvi == "591" | b_nsd.ma_dvi == "850")
                {
                    // For the branches in the condition above, an empty or "0" tariff falls back
                    // to TUPHAT. Branches 530 and 630 get their own fallbacks below, and any other
                    // branch keeps the empty value.
                    if (b_bcuoc == "" || b_bcuoc == "0") b_bcuoc = "TUPHAT";
                }
                if (b_nsd.ma_dvi == "530")
                {
                    if (b_bcuoc == "" || b_bcuoc == "0") b_bcuoc = "VIPTP";
                }
                if (b_nsd.ma_dvi == "630")
                {
                    if (b_bcuoc == "" || b_bcuoc == "0") b_bcuoc = "ASEAN";
                }

                //end ghi tru tien chung tu khong vat
                DataTable b_dt_gtri = new DataTable();
                try
                {
                    // Starts from a copy of the shared service-value table. When that table is
                    // null, Copy throws, and a one-column, one-row placeholder is used so the XML
                    // can still be built.
                    b_dt_gtri = se.dv_gt.Copy();
                }
                catch
                {
                    b_dt_gtri.Columns.Add();
                    b_dt_gtri.Rows.Add();
                }
                try
                {
                    // Rows from b_dt_dv_cd are appended only when it has rows; an exception here
                    // is ignored.
                    if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref b_dt_gtri, b_dt_dv_cd);
                }
                catch
                {
                }
                bang.P_TENCOL_LOW(ref b_dt_gtri);
                // The table names set here and below become the XML element names the stored
                // procedure reads.
                b_dt_gtri.TableName = "kgia";
                String b_xml_gtri = bang.bang_xml(b_dt_gtri);
                //Kiem tra da co thu khac chua
                DataTable b_dt_thu_xem = new DataTable();
                try
                {
                    // The shared piece-count table is handled the same way as the service values.
                    // It is sent only to the procedures that take p220.
                    b_dt_thu_xem = se.b_dt_sk.Copy();
                }
                catch
                {
                    b_dt_thu_xem.Columns.Add();
                    b_dt_thu_xem.Rows.Add();
                }
                try
                {
                    bang.P_BO_HANG(ref b_dt_thu_xem, "so_id", "");
                }
                catch { }
                bang.P_TENCOL_LOW(ref b_dt_thu_xem);
                b_dt_thu_xem.TableName = "so_kien";
                string b_xml_thu = bang.bang_xml(b_dt_thu_xem);

                string b_nsd_bp = "";
                try
                {
                    b_nsd_bp = b.Rows[0]["nsd"].ToString().Trim();
                }
                catch { }
                b.TableName = "bp";
                b.Columns.Add("ma_tke", typeof(string));
                bang.P_THEM_COL(ref b, new[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });
                string b_knoi = "";
                try
                {
                    // A knoi combo with no selection leaves the connection value as "".
                    b_knoi = knoi.SelectedValue.ToString();
                }
                catch
                {
                }
                // b_cuoc_qt_vnd is forced to "K" unless the user's branch is in this list. For
                // listed branches it keeps the value set elsewhere.
                if ((b_nsd.ma_dvi != "680") & (b_nsd.ma_dvi != "681") & (b_nsd.ma_dvi != "682") & (b_nsd.ma_dvi != "683") & (b_nsd.ma_dvi != "684") & (b_nsd.ma_dvi != "685") & (b_nsd.ma_dvi != "686") &
                    (b_nsd.ma_dvi != "687") & (b_nsd.ma_dvi != "688") & (b_nsd.ma_dvi != "689") & (b_nsd.ma_dvi != "690") & (b_nsd.ma_dvi != "691") & (b_nsd.ma_dvi != "270") &
                    (b_nsd.ma_dvi != "490") & (b_nsd.ma_dvi != "320") & (b_nsd.ma_dvi != "550") & (b_nsd.ma_dvi != "533"))
                    b_cuoc_qt_vnd = "K";
                // Copies ma_tinh into tinh for VND documents when b_cuoc_qt_vnd is "K", or for
                // domestic (TN) documents when it is "C". This has to happen before ma_tinh is
                // dropped a few lines down. Every row's ma_tke is set to "0".
                for (int b_i = 0; b_i < b.Rows.Count; b_i++)
                {
                    if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                    {
                        b.Rows[b_i]["tinh"] = b.Rows[b_i]["ma_tinh"].ToString();
                    }
                    if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                    {
                        b.Rows[b_i]["tinh"] = b.Rows[b_i]["ma_tinh"].ToString();
                    }
                    b.Rows[b_i]["ma_tke"] = "0";
                }
                // Reorders and drops columns so that the row XML matches what the save procedures
                // expect.
                bang.P_DOI_VTRI(ref b, "kluong", "vung_sau");
                bang.P_BO_COT(ref b, new[] { "ma_tinh" });
                bang.P_BO_COT(ref b, new[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi" });
                // The empty-grid check comes after all the shaping, so an empty batch still shows
                // the messages above before it is rejected here.
                if (b.Rows.Count == 0)
                {
                    MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                    return;
                }
                int b_kt = 0;
                if (b_trang_thai == "D")
                {
                    try
                    {
                        // For completed documents, ktra_th_bp decides whether to go on. If it
                        // throws, b_kt stays 0 and the save stops at the check below, after the
                        // error is shown.
                        b_kt = ktra_th_bp(ref b);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Lỗi:" + ex.Message);
                    }
                    for (int nca = 0; nca < b.Rows.Count; nca++)
                    {

                        // Rows with an empty or "0" tariff take the document tariff, which by now
                        // may be a branch fallback.
                        if (b.Rows[nca]["bang_cuoc"].ToString() == "" || b.Rows[nca]["bang_cuoc"].ToString() == "0")
                        {
                            b.Rows[nca]["bang_cuoc"] = b_bcuoc;
                        }
                    }
                }
                else if (b_trang_thai == "T")
                {
                    // Pending documents skip the ktra_th_bp check. Every empty cell becomes "0",
                    // and each row is stamped with the user's branch and the document tariff.
                    b_kt = 1;
                    for (int nca = 0; nca < b.Rows.Count; nca++)
                    {
                        for (int ipm = 0; ipm < b.Columns.Count; ipm++)
                        {
                            if (b.Rows[nca][ipm].ToString() == "") b.Rows[nca][ipm] = "0";
                        }
                        b.Rows[nca]["ma_dvi"] = b_nsd.ma_dvi;
                        b.Rows[nca]["bang_cuoc"] = b_bcuoc;
                    }
                }
                if (b_kt == 0) return;
                string b_ndg = "K";
                if (chk_ngay.Checked & chk_ngay.Visible) b_ndg = "C";
                string b_xml = bang.bang_xml(b);
                // Removes the escaped U+001F control character, which XML 1.0 does not allow.
                b_xml = b_xml.Replace("&#x1F;", "");
                int v_ngay_nh = 0;
                // Text with slashes goes through CNG_SO using its first ten characters. Otherwise
                // the text is taken as eight digits in day-month-year order, and they are
                // rearranged into a yyyyMMdd number. For example, d1d2m1m2y1y2y3y4 becomes
                // y1y2y3y4m1m2d1d2. A shorter text throws, and nothing catches it here.
                if (ngay_nh.Text.Contains("/"))
                    v_ngay_nh = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                else
                {
                    v_ngay_nh = int.Parse(
                        ngay_nh.Text.Substring(4, 4) +
                        ngay_nh.Text.Substring(2, 2) +
                        ngay_nh.Text.Substring(0, 2));
                }
                int v_tui_so = 0;
                try
                {
                    // A bag number that does not parse is sent as 0.
                    v_tui_so = int.Parse(tui_so.Text);
                }
                catch
                {
                }

                string v_ma_nt = ma_nt.Text;
                String v_trang_thai_sua = "0";
                // The edit flag is "1" only when b_so_id_sdbs holds an id.
                if (b_so_id_sdbs != "0")
                    v_trang_thai_sua = "1";
                // There are three argument layouts. p220 inserts the piece-count XML as the third
                // argument. p330 appends b_ndg, which is "C" only when chk_ngay is both checked
                // and visible.
                object[] p = new object[] { b_xml, b_xml_gtri, v_ngay_nh, ten_ctu.Text, b_so_id_ctu, v_tui_so, v_ma_nt, b_trang_thai, v_trang_thai_sua, b_knoi, gio_nh.Text };
                object[] p220 = new object[] { b_xml, b_xml_gtri, b_xml_thu, v_ngay_nh, ten_ctu.Text, b_so_id_ctu, v_tui_so, v_ma_nt, b_trang_thai, v_trang_thai_sua, b_knoi, gio_nh.Text };
                object[] p330 = new object[] { b_xml, b_xml_gtri, v_ngay_nh, ten_ctu.Text, b_so_id_ctu, v_tui_so, v_ma_nt, b_trang_thai, v_trang_thai_sua, b_knoi, gio_nh.Text, b_ndg };
                try
                {
                    // Branch 210 has its own procedure with piece counts. Branches 540, 682, 450,
                    // 631 and 620 share the _SK procedure. Branch 150 uses its own name with the
                    // basic arguments. Branches 330, 300 and 920 each use their own procedure with
                    // p330. All other branches use CPN_GD_BP_LUU.
                    if (b_nsd.ma_dvi == "210")
                    {
                        dbsql.P_GOIHAM(p220, "CPN_GD_BP_LUU_210");
                    }
                    else if ((b_nsd.ma_dvi == "540") | (b_nsd.ma_dvi == "682") | (b_nsd.ma_dvi == "450") | (b_nsd.ma_dvi == "631") | b_nsd.ma_dvi == "620")
                    {
                        dbsql.P_GOIHAM(p220, "CPN_GD_BP_LUU_SK");
                    }
                    else if (b_nsd.ma_dvi == "150")
                    {
                        dbsql.P_GOIHAM(p, "CPN_GD_BP_LUU_150");
                    }
                    else if (b_nsd.ma_dvi == "330")
                    {
                        dbsql.P_GOIHAM(p330, "CPN_GD_BP_LUU_330");
                    }
                    else if (b_nsd.ma_dvi == "300")
                    {
                        dbsql.P_GOIHAM(p330, "CPN_GD_BP_LUU_300");
                    }
                    else if (b_nsd.ma_dvi == "920")
                    {
                        dbsql.P_GOIHAM(p330, "CPN_GD_BP_LUU_920");
                    }
                    else dbsql.P_GOIHAM(p, "CPN_GD_BP_LUU");


                    // Runs only when the procedure did not throw. It empties the grid, drops the
                    // shared piece counts, refreshes the document list and resets b_so_id_ctu to
                    // "0", so the next save creates a new document. The entry time is then set to
                    // the current time.
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    se.b_dt_sk = null;
                    P_LKE();
                    b_so_id_ctu = "0";
                    gio_nh.Text = DateTime.Now.ToString("HH:mm");
                    button5.Focus();
                }
                catch (System.Data.SqlClient.SqlException se)
                {
                    MessageBox.Show("loi: " + se.Message);
                }
                catch (Exception se)
                {
                    MessageBox.Show("loi: " + se.Message);
                }
            }
        }

        /// <summary>
        /// A click on the list loads the document under its active row.
        /// </summary>
        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG("0", "0");
        }

        /// <summary>
        /// Loads document b_id_ctu into the entry grid; "0" means read the id from gr_ctu's active
        /// row. Any exception is shown in full and leaves the controls as far as they were set.
        /// </summary>
        void CHUYEN_HANG(String b_id_ctu, String b_so_id)
        {
            se_nsd v_dl = Fse_KTRA();
            // Shared piece counts and the edit id are reset, so a later save of the loaded
            // document sends the edit flag "0".
            se.b_dt_sk = null;
            b_id_dong_moi = 10001;
            // Branch 520 skips re-enabling the input checkboxes and only forces COD on.
            if (v_dl.ma_dvi != "520")
            {
                HIEN_CHK();
            }
            else
            {
                cod.Enabled = true;
                cod.Checked = true;
            }
            b_so_id_sdbs = "0";
            // The customer-entry mode comes from the nhap_kh permission. It is turned off ("K")
            // for entry dates before the cutoff compared below, or when the NBO "M" query answers
            // "C".
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int v_ngay_nh = chuyen.CNG_SO(ngay_nh.Text);
            if (v_ngay_nh < 20140915) b_nhap_kh = "K";
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }

            try
            {
                gr_lke.Enabled = true;
                //Lay ma chung tu,sau do chuyen bp voi su kien fill sua bp

                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                // P_CTU_CT returns at least three tables: the parcel rows, a rule table and the
                // service values. The code below reads row 0 of the first table as the document
                // header, so an empty document throws into the catch.
                DataSet b_ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable b_dt_ctu = b_ds.Tables[0];
                //Xac dinh gia tri dv giam them
                try
                {
                    se.ket_qua.Rows.Clear();
                }
                catch
                {
                }
                try
                {
                    se.dv_gt.Rows.Clear();
                }
                catch
                {
                }
                DataTable v_dt_rule_m = b_ds.Tables[1].Copy();
                bang.P_DON(ref v_dt_rule_m, "so_cod");
                // VAT is ticked unless the first row's vat is "0". Branches 170, 171 and 640
                // always tick it and lock it.
                if (b_dt_ctu.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false;
                else chk_vat.Checked = true;

                if (v_dl.ma_dvi == "170" || v_dl.ma_dvi == "171" || v_dl.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                // The shared service values are replaced only when the document has some.
                // Otherwise they stay as just cleared.
                if (b_ds.Tables[2].Rows.Count > 0)
                    se.dv_gt = b_ds.Tables[2].Copy();
                String v_ten_ctu = b_dt_ctu.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(b_dt_ctu.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = b_dt_ctu.Rows[0]["ng_nhan"].ToString();
                   
                }
                DataTable b_dt;
                string b_so_id_bp;
                try
                {
                    string b_ma_nt = b_dt_ctu.Rows[0]["ma_nt"].ToString(); ma_nt.Text = b_ma_nt;
                }
                catch { }
                ma_nt.Enabled = false;
                // A first row with a non-zero ma_tke marks the whole document as pending ("Treo"),
                // which the save turns into status "T".
                if (b_dt_ctu.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
                try { knoi.SelectedValue = b_dt_ctu.Rows[0]["knoi"].ToString(); }
                catch { }
                try
                {
                    gio_nh.Text = b_dt_ctu.Rows[0]["gio_nh"].ToString();
                }
                catch { }
                bang.P_BO_COT(ref b_dt_ctu, "ma_nt");
                bang.P_BO_COT(ref b_dt_ctu, "gio_nh");
                // b_dt is copied while ma_tke still exists, because the colouring loop needs it
                // after the column is dropped from the grid data.
                b_dt = b_dt_ctu.Copy();
                bang.P_BO_COT(ref b_dt_ctu, "ma_tke");
                
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(b_dt_ctu.Rows[0]["nsd"]);
                //Do format cho ma_nt
                if (ma_nt.Text == "USD")
                {
                    string b_format = "###.###.###";
                    if (v_dl.ma_dvi == "231")
                        b_format += ".##";
                    else
                        b_format += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_format;
                }

                // Every row's ch_ct is set to "0" before binding.
                for (int z = 0; z < b_dt_ctu.Rows.Count; z++)
                {
                    b_dt_ctu.Rows[z]["ch_ct"] = "0";
                }

                bang.bang_ultra(ref ultraDataSource1, b_dt_ctu);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                //Dong mau sang
                for (int b_i = 0; b_i < b_dt.Rows.Count; b_i++)
                {
                    // Rows whose ma_tke is not "0" are painted cyan. Grid row b_i is assumed to
                    // match table row b_i, which holds only while the grid stays unsorted right
                    // after binding.
                    if (b_dt.Rows[b_i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[b_i].CellAppearance.BackColor = Color.Cyan;
                    }
                }
                // gr_sua runs only for non-pending documents.
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }

                // With more than one parcel, currency, sending unit and sending province are
                // locked, since they apply to every row. A single-parcel document leaves them
                // editable.
                if (b_dt_ctu.Rows.Count > 1)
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
                ten_ctu.Text = v_ten_ctu;
                // A two-character province code on the first row marks the document international
                // (QT); any other length marks it domestic (TN).
                if (b_dt_ctu.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = b_dt_ctu.Rows[0]["bang_cuoc"].ToString();
                // The sending province is restored only when the stored value is neither "0" nor
                // blank.
                if (b_dt_ctu.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && b_dt_ctu.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = b_dt_ctu.Rows[0]["ma_dvi_htai"].ToString();
                }
                chung_tu_tong(gr_lke);
                string b_ngaynhanctu = b_dt_ctu.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is read as yyyyMMdd and shown as ddMMyyyy, the order the save path
                // splits back apart.
                ngay_nh.Text = b_ngaynhanctu.Substring(6, 2) + b_ngaynhanctu.Substring(4, 2) + b_ngaynhanctu.Substring(0, 4);
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                // Branch 920 calls AN_HIEN_520, which sets b_nhap_kh to "C". The customer-entry
                // block below therefore always runs for 920.
                if (v_dl.ma_dvi == "920")
                {
                    AN_HIEN_520();
                }
                if (v_dl.ma_dvi == "740" || v_dl.ma_dvi == "741")
                {
                    AN_HIEN_740();
                }
                // In customer-entry mode the document name is editable only when the NBO "Q" query
                // answers "C". Customer codes in the grid become read-only.
                if (b_nhap_kh == "C")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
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

        /// <summary>
        /// Unless the NBO "Q" query answers "C", it disables the charge columns in the grid and the
        /// matching header inputs. It always switches customer-entry mode on.
        /// </summary>
        private void AN_HIEN_520()
        {
            if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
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
        /// Presets five input checkboxes and locks the main charge input for branches 740 and 741.
        /// </summary>
        private void AN_HIEN_740()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            ma_can.Checked = true;
            cuoc_chinh.Enabled = false;
        }

        /// <summary>
        /// Re-enables every parcel input control. CHUYEN_HANG calls it for all branches except 520.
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
            ma_can.Enabled = true;
        }

        /// <summary>
        /// Up and Down load the neighbouring document at once. The index is clamped, so with 5 rows
        /// and index 4 active, Down reloads row 4. The index is read before the grid moves its own
        /// active row.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int v_inh = gr_ctu.ActiveRow.Index;
                int v_inh_t = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (v_inh < v_inh_t)
                        v_inh++;
                }
                else
                {
                    if (v_inh > 0)
                        v_inh--;
                }
                b_so_id_ctu = gr_ctu.Rows[v_inh].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }

        /// <summary>
        /// Deletes the loaded document and all its parcels after a Yes answer. Nothing happens when
        /// no document is loaded (b_so_id_ctu "0").
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    if (b_so_id_ctu == "0") return;
                    DataTable b = new DataTable();
                    object[] p = new object[] { b_so_id_ctu};
                    try
                    {
                        // The list is refreshed and the grid emptied only after the delete
                        // succeeds. A failure shows the error and leaves both as they were.
                        dbsql.P_GOIHAM(p, "CPN_CTU_XOA");
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");

                    }
                    catch (System.Data.SqlClient.SqlException se)
                    {
                        MessageBox.Show("loi: " + se.Message);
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
            {

            }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Rejects the entry date when CNG_SO returns 30000101 and keeps focus on the field. A
        /// valid date reloads the document list and the two shared lookup tables; the price table
        /// is fetched for that date.
        /// </summary>
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
                return;
            }
            P_LKE();
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int v_ngay_nh = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { v_ngay_nh, 2 }, "BP_MA_KGIA_LKE");
        }

        /// <summary>
        /// Replaces the grid's built-in prompt with one that counts the selected parcels. When
        /// b_xoa_dong is "K", deletion is blocked without asking.
        /// </summary>
        private void gr_lke_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                DialogResult result = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length + " bưu phẩm?", "Bỏ bưu phẩm",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.No == result)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Rows can never be deleted from the document list grid; whole documents are removed
        /// through button6 instead.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
    }
}
