/*
 * Lets a user save, load and delete shipment vouchers and their parcel rows. button2_Click copies
 * the parcel grid into a table, cleans and checks each row, serialises it together with the
 * session's service-price and parcel-count tables, and passes them to CPN_GD_BP_LUU_200_1.
 * CHUYEN_HANG loads one voucher through P_CTU_CT into the same grid, then sets the header fields
 * and which controls can be edited, based on unit code and permissions. The field b_so_id_ctu
 * carries the current voucher id: loading sets it, saving passes it and then resets it to "0", and
 * deleting uses it. The session tables Cthuvien.se.dv_gt and b_dt_sk are cleared when a voucher
 * loads and read when one is saved.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Cthuvien;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Data.OleDb;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Net.Http;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : fnhap
    { 
        /// <summary>
        /// Saves the voucher shown in gr_lke. Any failed check shows a message and returns before
        /// the stored procedure is called, so nothing is written and the grid is left as it was for
        /// correction.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // While b_file_bstt is 1, saving must go through the separate
            // supplementary-information button, so this handler stops here.
            if(b_file_bstt == 1)
            {
                MessageBox.Show("Bổ sung thông tin bấm nút Lưu BSTT");
                return;
            }
            if (b_so_id_sdbs != "0" && trang_thai.Text != "Treo")
            {
                if(gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString()=="-1")
                {
                }
            }
            // Any id shorter than 20 characters is treated as no supplementary edit, for example
            // "123" becomes "0". That "0" later sets b_bs_phat_qc to "0" and turns on the per-row
            // tariff check.
            if (b_so_id_sdbs.Length < 20) b_so_id_sdbs = "0";
            Cthuvien.se.se_nsd se_a = Cthuvien.se.Fse_KTRA();
            // The status text picks the save path: "D" runs ktra_th_bp and the tariff check, while
            // "T" (status "Treo") fills blank cells with "0" instead.
            string b_treo = "D";
            if (trang_thai.Text == "Treo") b_treo = "T";
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
                return;
            }
            // All later cleaning is applied to this copy of the grid rows, not to the grid itself.
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            int n, k;
            string ma_bcuoc = "";
            // Only for unit 190, each ma_kh is passed through P_HOI_MA_kh. CHUYEN_HANG passes the
            // same column through P_HOI_TEN_TAT when it loads a voucher for that unit.
            if (se_a.ma_dvi == "190")
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ma_kh"] = P_HOI_MA_kh(dt.Rows[i]["ma_kh"].ToString());
                }
            }
            k = int.Parse(dt.Rows.Count.ToString());
            k--;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Removes thousands separators, so "1,250" is sent as "1250".
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                // A blank parcel count is sent as "0" rather than as an empty value.
                if (dt.Rows[i]["so_kien"].ToString().Trim() == "")
                {
                    dt.Rows[i]["so_kien"] = "0";
                }
                // Every row takes the sending unit from tinh_gui. CHUYEN_HANG fills tinh_gui from
                // the first row's ma_dvi_htai.
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                if (dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                }
                // Strips spaces from the zone value before it is serialised.
                dt.Rows[i]["vung_sau"] = dt.Rows[i]["vung_sau"].ToString().Replace(" ", "").Replace(" ", "");
                // When chk_bill_td is ticked, district, address, phone and COD must all be filled.
                // The first empty field aborts with its 1-based row number, so an empty address on
                // the third row reports row 3. COD must be typed even when it is zero.
                if (chk_bill_td.Checked == false)
                {
                    if (i == k)
                    {
                    }
                    else
                    {
                    }
                }
                else
                {
                    if (dt.Rows[i]["quan_huyen"].ToString() == "")
                    {
                        MessageBox.Show("loi:Chưa nhập quận huyện dòng " + (i + 1).ToString() + ":loi");
                        return;
                    }
                    if (dt.Rows[i]["dchi"].ToString() == "")
                    {
                        MessageBox.Show("loi:Chưa nhập địa chỉ dòng " + (i + 1).ToString() + ":loi");
                        return;
                    }
                    if (dt.Rows[i]["dien_thoai"].ToString() == "")
                    {
                        MessageBox.Show("loi:Chưa nhập điện thoại người nhận dòng " + (i + 1).ToString() + ":loi");
                        return;
                    }
                    if (dt.Rows[i]["cod"].ToString() == "")
                    {
                        MessageBox.Show("loi:Chưa nhập cod bằng 0 dòng " + (i + 1).ToString() + ":loi");
                        return;
                    }
                }
            }
            if (chk_bill_td.Checked == false)
            {
                Cthuvien.bang.P_DON(ref dt, "so_hieu");
            }
            ma_bcuoc = "";
            #region Ma_bcuoc
            // If ma_bcuoc has no selection, SelectedValue.ToString() throws. The empty catch then
            // leaves the local ma_bcuoc as "", which the default further down may replace.
            try
            {
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                {
                    ma_bcuoc = this.ma_bcuoc.SelectedValue.ToString();
                    if (b_treo == "D")
                    {
                        Cthuvien.bang.P_DON(ref dt, "bang_cuoc");
                    }
                    // For a new, non-held save, every row's bang_cuoc must equal the selected
                    // tariff. The first mismatch names the bill, activates the grid cell at the
                    // same index and aborts, which relies on the table rows staying in grid order.
                    // A non-numeric stt only shows a message, and the loop carries on.
                    if (b_treo == "D" & b_so_id_sdbs == "0")
                    {
                        for (n = 0; n < dt.Rows.Count; n++)
                        {
                            if (dt.Rows[n]["bang_cuoc"].ToString() != ma_bcuoc)
                            {
                                MessageBox.Show("Bill " + dt.Rows[n]["so_hieu"].ToString() + " khác đối tác");
                                gr_lke.Rows[n].Cells["so_hieu"].Activate();
                                return;
                            }
                            try
                            {
                                int k_ky;
                                k_ky  = int.Parse(dt.Rows[n]["stt"].ToString());
                            }
                            catch
                            {
                                MessageBox.Show("Bill " + dt.Rows[n]["so_hieu"].ToString() + " Stt không hợp lệ");
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            #endregion
            #region Bang_cuoc
            // For these b_kieu_cty codes, an empty or "0" tariff becomes "TUPHAT". Rows left blank
            // are later given this value on the "D" path.
            if (b_kieu_cty == "740" || b_kieu_cty == "200" || b_kieu_cty == "650" || b_kieu_cty == "000")
            {
                if (ma_bcuoc == "" || ma_bcuoc == "0") ma_bcuoc = "TUPHAT";
            }
            // If se.dv_gt cannot be copied, a table with one unnamed column and one empty row is
            // used, so bang_xml still receives a table.
            DataTable dt_dv_cd = new DataTable();
            try
            {
                dt_dv_cd = se.dv_gt.Copy();
            }
            catch
            {
                dt_dv_cd.Columns.Add();
                dt_dv_cd.Rows.Add();
            }
            try
            {
                // Service-price rows collected in b_dt_dv_cd are appended to the session ones
                // before serialising.
                if (b_dt_dv_cd.Rows.Count > 0) Cthuvien.bang.P_THEM_HANG(ref dt_dv_cd, b_dt_dv_cd);
            }
            catch { }
            // Column names are lower-cased and the table is named before it is turned into the XML
            // passed as kgia.
            Cthuvien.bang.P_TENCOL_LOW(ref dt_dv_cd);
            dt_dv_cd.TableName = "kgia";
            String kgia = Cthuvien.bang.bang_xml(dt_dv_cd);
            // A successful save sets Cthuvien.se.b_dt_sk to null, so the next save takes the catch
            // path unless the parcel-count table has been filled again.
            DataTable dt_sk = new DataTable();
            try
            {
                dt_sk = Cthuvien.se.b_dt_sk.Copy();
            }
            catch
            {
                dt_sk.Columns.Add();
                dt_sk.Rows.Add();
            }
            try
            {
                Cthuvien.bang.P_BO_HANG(ref dt_sk, "so_id", "");
            }
            catch { }
            Cthuvien.bang.P_TENCOL_LOW(ref dt_sk);
            dt_sk.TableName = "so_kien";
            String so_kien = Cthuvien.bang.bang_xml(dt_sk);
            string nsd = "";
            try { nsd = dt.Rows[0]["nsd"].ToString().Trim(); }
            catch { }
            dt.TableName = "bp";
            // Every row gets ma_tke "0" in the loop below. The four columns added next are the
            // same names later passed to P_BO_COT.
            dt.Columns.Add("ma_tke", typeof(System.String));
            Cthuvien.bang.P_THEM_COL(ref dt, "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv");
            string tmp_knoi = "";
            // With no connection type selected, tmp_knoi stays "".
            try
            {
                tmp_knoi = knoi.SelectedValue.ToString();
            }
            catch { }
            // At most one of these two conditions can hold, because they need different
            // b_cuoc_qt_vnd values. "K" copies ma_tinh into tinh for VND vouchers, and "C" does
            // the same for TN vouchers.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K") { dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString(); }
                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C") { dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString(); }
                dt.Rows[i]["ma_tke"] = "0";
            }
            Cthuvien.bang.P_DOI_VTRI(ref dt, "kluong", "vung_sau");
            Cthuvien.bang.P_BO_COT(ref dt, "ma_tinh");
            Cthuvien.bang.P_BO_COT(ref dt, "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi");
            #endregion
            // This check runs after all the row loops, which do nothing on an empty table, so an
            // empty grid is reported only here.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                return;
            }
            int chung;
            // ktra_th_bp may change dt through the ref argument. An exception aborts with its
            // message, and a return value of 0 aborts at the check after this block. Rows whose
            // bang_cuoc is still blank or "0" then take the voucher tariff.
            if (b_treo == "D")
            {
                try
                {
                    chung = ktra_th_bp(ref dt);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Lỗi:" + ex.Message);
                    return;

                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["bang_cuoc"].ToString() == "" || dt.Rows[i]["bang_cuoc"].ToString() == "0")
                    {
                        dt.Rows[i]["bang_cuoc"] = ma_bcuoc;
                    }
                }
            }
            else if (b_treo == "T")
            {
                // A held voucher skips ktra_th_bp. Every blank cell becomes "0", and ma_dvi and
                // bang_cuoc are overwritten on every row with the user's unit and the voucher
                // tariff.
                chung = 1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (dt.Rows[i][j].ToString()=="") dt.Rows[i][j]= "0";
                    }
                    dt.Rows[i]["ma_dvi"] = se_a.ma_dvi;
                    dt.Rows[i]["bang_cuoc"] = ma_bcuoc;
                }
            }
            else
            {
                return;
            }
            if (chung == 0) return;
            // The received-date flag is "C" only when chk_ngay is both ticked and visible.
            String ngay_nhan = "K";
            if ((chk_ngay.Checked & chk_ngay.Visible))
                ngay_nhan = "C";
            String bang_cuoc = Cthuvien.bang.bang_xml(dt);
            // Removes every &#x1F; character reference (control character U+001F) from the
            // serialised parcel XML.
            bang_cuoc = bang_cuoc.Replace("&#x1F;", "");
            int n_ngayn = 0;
            // Text without "/" is read as ddMMyyyy and rearranged into a yyyyMMdd number, so
            // "15092014" becomes 20140915. CHUYEN_HANG writes the date in that ddMMyyyy form.
            if (ngay_nh.Text.Contains("/")) 
                n_ngayn = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10)); else
            {
                n_ngayn = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            // A bag number that does not parse is sent as 0.
            int n_tui_so = 0;
            try {
                n_tui_so = int.Parse(tui_so.Text);
            }
            catch { }
            string tmp_nt = ma_nt.Text;
            string b_bs_phat_qc = "0";
            // "1" marks a save of a supplementary edit, which happens when b_so_id_sdbs survived
            // the length check above.
            if(b_so_id_sdbs!= "0") b_bs_phat_qc = "1";
            // The order of mang must match the parameters of CPN_GD_BP_LUU_200_1, which is the
            // only array passed to the database.
            object[] mang = new object[] { bang_cuoc, kgia, n_ngayn, ten_ctu.Text, b_so_id_ctu, n_tui_so, tmp_nt, b_treo, b_bs_phat_qc, tmp_knoi,gio_nh.Text ,ngay_nhan};
            object[] mang2 = new object[] { bang_cuoc, kgia, so_kien, n_ngayn, ten_ctu.Text, b_so_id_ctu, n_tui_so, tmp_nt, b_treo,b_bs_phat_qc, tmp_knoi,gio_nh.Text};
            object[] mang75 = new object[] { bang_cuoc, kgia, n_ngayn, ten_ctu.Text, b_so_id_ctu, n_tui_so, tmp_nt, b_treo, b_bs_phat_qc, tmp_knoi, gio_nh.Text,ngay_nhan };
            object[] mang75_2 = new object[] { bang_cuoc, kgia, so_kien, n_ngayn, ten_ctu.Text, b_so_id_ctu, n_tui_so, tmp_nt, b_treo,b_bs_phat_qc, tmp_knoi,gio_nh.Text, ngay_nhan };
            try
            {
                // On success the grid and the parcel-count session table are emptied and the list
                // is reloaded. b_so_id_ctu returns to "0", so button6_Click will no longer delete
                // this voucher.
                Cthuvien.dbsql.P_GOIHAM(mang, "CPN_GD_BP_LUU_200_1");
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
                Cthuvien.se.b_dt_sk = null;
                P_LKE();
                b_so_id_ctu = "0";
                b_nhap_file = 0;
                button5.Focus();
            }
            catch (System.Data.SqlClient.SqlException excep)
            {
                MessageBox.Show("loi: " + excep.Message); return;
            }
            catch (Exception ex1)
            {
                MessageBox.Show("loi: " + ex1.Message); return;
            }
        }
        private String P_LO_TRINH(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht,
                                  string b_buu_cuc, string b_so_id)
        {
            return "";
        }
        /// <summary>
        /// "0" tells CHUYEN_HANG to take the voucher id from the active row of gr_ctu.
        /// </summary>
        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG("0","0");
        }
         /// <summary>
         /// Loads a voucher's parcels into gr_lke and sets the header fields from the first parcel
         /// row. Any exception, including a missing active row or an empty result, is shown in full
         /// and leaves the form partly filled.
         /// </summary>
         void CHUYEN_HANG(String b_id_ctu,string b_so_id)
        {
            Cthuvien.se.se_nsd se_a = Cthuvien.se.Fse_KTRA();
            Cthuvien.se.b_dt_sk = null;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "1";
            // Re-enables all the column controls first, so a previous voucher's AN_HIEN_740
            // settings do not carry over before the unit checks below run again.
            HIEN_CHK();
            b_so_id_sdbs = "0";
            // b_nhap_kh starts from the "nhap_kh" permission. It is forced to "K" when the numeric
            // entry date is below 20140915, or when the NBO "M" right is "C".
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            int n_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (n_ngay < 20140915) b_nhap_kh = "K";
            if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            try
            {
                gr_lke.Enabled = true;
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim(); else b_so_id_ctu = b_id_ctu;

                // Table 0 holds the parcels, table 1 is copied as COD rows, and table 2 replaces
                // the session service table when it has rows.
                DataSet ds = P_CTU_CT(b_so_id_ctu,b_so_id);
                DataTable dt = ds.Tables[0];

                try
                {
                    // Emptying these session tables stops the previous voucher's rows from being
                    // sent as kgia on the next save. If table 2 is empty, dv_gt simply stays
                    // empty.
                    Cthuvien.se.ket_qua.Rows.Clear();
                }
                catch { }
                try
                {
                    Cthuvien.se.dv_gt.Rows.Clear();
                }
                catch { }

                DataTable dtCod = ds.Tables[1].Copy();
                Cthuvien.bang.P_DON(ref dtCod, "so_cod");

                 // The VAT box follows the first row, but units 170, 171 and 640 always have it
                 // ticked and locked.
                 if (dt.Rows[0]["vat"].ToString()=="0") chk_vat.Checked=false; else chk_vat.Checked=true;
                if (se_a.ma_dvi == "170" || se_a.ma_dvi == "171")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                if (se_a.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                if (ds.Tables[2].Rows.Count > 0) Cthuvien.se.dv_gt = ds.Tables[2].Copy();
                string ten_chung_tu = dt.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                }
                try
                {
                    
                    string ten_nt = dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = ten_nt;
                }
                catch { }
                ma_nt.Enabled = false;
                // Any non-"0" ma_tke on the first row marks the voucher as "Treo", which makes the
                // next save take the "T" path.
                if (dt.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else
                    trang_thai.Text = "Hoàn thành";
                try
                {
                    knoi.SelectedValue = dt.Rows[0]["knoi"].ToString();
                }
                catch { }
                try
                {
                    gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                }
                catch { }
                Cthuvien.bang.P_BO_COT(ref dt, "ma_nt");
                Cthuvien.bang.P_BO_COT(ref dt, "gio_nh");
                // The copy is taken before ma_tke is dropped, so the colouring loop can still read
                // it. Its rows are matched to grid rows by index.
                DataTable ultraGridTableBp = dt.Copy();
                Cthuvien.bang.P_BO_COT(ref dt, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                // USD amounts show two decimals for unit 231 and four for every other unit, for
                // example "###.###.###.##".
                if (ma_nt.Text == "USD")
                {
                    string dinh_dang = "###.###.###";
                    if (se_a.ma_dvi == "231") dinh_dang = dinh_dang + ".##";
                    else dinh_dang = dinh_dang + ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = dinh_dang;
                }
                // Clears ch_ct and renumbers stt from 1, so three rows become 1, 2 and 3 whatever
                // was stored.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ch_ct"] = "0";
                    if (se_a.ma_dvi == "190")
                    {
                        dt.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dt.Rows[i]["ma_kh"].ToString());
                    }
                        dt.Rows[i]["stt"] = i + 1;
                }
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                for (int i = 0; i < ultraGridTableBp.Rows.Count; i++)
                {
                    if (ultraGridTableBp.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }


                }
                // gr_sua is applied only to vouchers that are not on hold.
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }
                // With more than one parcel, currency, source unit and sending unit are locked. A
                // single-parcel voucher leaves them editable.
                if (dt.Rows.Count > 1)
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

                ten_ctu.Text = ten_chung_tu;
                // A two-character tinh marks the voucher QT; any other length marks it TN. The
                // save handler reads tn_qt to decide whether tinh is refilled.
                if (dt.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui keeps its current value unless the stored unit is non-blank and not
                // "0".
                if (dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                }
                chung_tu_tong(gr_lke);
                string odl_ngaynhan = dt.Rows[0]["ngay_ht"].ToString();
                // The stored yyyyMMdd text is turned into ddMMyyyy, so "20190315" becomes
                // "15032019". The save handler reverses this.
                ngay_nh.Text = odl_ngaynhan.Substring(6, 2) + odl_ngaynhan.Substring(4, 2) + odl_ngaynhan.Substring(0, 4);
                Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                // Units 740, 741 and 743 get the preset ticks from AN_HIEN_740 after HIEN_CHK has
                // re-enabled the controls.
                if (se_a.ma_dvi == "740" || se_a.ma_dvi == "741" || se_a.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                // With customer entry on, the voucher name is editable only with the NBO "Q"
                // right, and the ma_kh column is always made non-editable.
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        
        /// <summary>
        /// Without the NBO "Q" right, seven amount columns and three controls are disabled.
        /// b_nhap_kh becomes "C" whether or not the right is held.
        /// </summary>
        void AN_HIEN_520()
        {
            if  (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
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
        /// Ticks the partner-bill, room, address and COD controls and disables the main-charge
        /// control, and is called from CHUYEN_HANG for units 740, 741 and 743.
        /// </summary>
        void AN_HIEN_740()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            cuoc_chinh.Enabled = false;
        }
        /// <summary>
        /// Turns all fourteen column controls back on, so CHUYEN_HANG starts from the same state
        /// for every voucher it loads.
        /// </summary>
        void HIEN_CHK()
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
            so_kien.Enabled = true;
        }
        /// <summary>
        /// Arrow keys move the selection index itself, kept within 0 to count minus one, and load
        /// that voucher. Pressing Down on the last row reloads the same voucher.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int n_chon = gr_ctu.ActiveRow.Index;
                int n_mx_t = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (n_chon < n_mx_t) n_chon++;
                }
                else
                {
                    if (n_chon > 0) n_chon--;
                }
                b_so_id_ctu = gr_ctu.Rows[n_chon].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu,"0");
            }
        }
        /// <summary>
        /// After confirmation, CPN_CTU_XOA removes the whole voucher with all its parcels. Nothing
        /// happens while no voucher is loaded (b_so_id_ctu "0"). A database error is shown, and the
        /// list and grid are left unchanged.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ",
                        System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    if (b_so_id_ctu == "0") return;
                    DataTable dt = new DataTable();
                    object[] mang = new object[] { b_so_id_ctu };
                    try
                    {
                        Cthuvien.dbsql.P_GOIHAM(mang, "CPN_CTU_XOA");
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (System.Data.SqlClient.SqlException exp)
                    {
                        MessageBox.Show("loi: " + exp.Message);
                        return;
                    }
                    catch
                    {
                        MessageBox.Show("loi: ");
                        return;
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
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
        /// CNG_SO returns 30000101 for text it cannot read, and focus is kept on the field. A valid
        /// date reloads the voucher list and the service and price lookups for that date.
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
                Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 },"BP_MA_TSC_XEM_CTIET");
                int n_ngayn = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                Cthuvien.se.b_dt_dv_gt =Cthuvien.dbsql.Fdt_LKE(new object[] { n_ngayn, 2 },"BP_MA_KGIA_LKE");
            }
        }

        /// <summary>
        /// The grid's own prompt is replaced by a Yes/No box that shows the row count. When
        /// b_xoa_dong is "K", deletion is cancelled without any prompt.
        /// </summary>
        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
                return;
            }
            else
            {
                e.Cancel = false;
            }
            DialogResult result = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.No == result) e.Cancel = true;
        }

        /// <summary>
        /// Rows of the voucher list can never be deleted from the grid; vouchers are deleted only
        /// through button6_Click.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
    }
}
