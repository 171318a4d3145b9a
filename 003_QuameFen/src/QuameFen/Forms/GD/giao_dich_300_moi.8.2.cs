/*
 * Saves, loads, deletes and resets documents whose item rows are edited in the gr_lke grid.
 * button2_Click turns the grid rows into XML and calls CPN_GD_BP_LUU_KGIA. CHUYEN_HANG fills the
 * header controls and grid from P_CTU_CT when a row is picked in gr_ctu. button6_Click deletes the
 * loaded document, and ctu_moi prepares the form for a new one. The handlers share state through
 * fields: b_so_id_ctu holds the loaded document id, or "0" when none is loaded, and b_so_id_sdbs,
 * b_nhap_kh, b_chuyen_hang and b_id_dong_moi are also set and read across them. Much of the
 * behaviour branches on the signed-in user's ma_dvi and on permission checks from Cthuvien.lenh,
 * and many helper failures are caught silently, leaving the previous or default value in place.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.Schedule;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Data;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : Cthuvien.fnhap
    {
        /// <summary>
        /// Save handler. It checks the header, copies the grid into a DataTable and normalises each
        /// row, then settles the rate code (b_ma_bc). Depending on the status it validates or fills
        /// the rows, then serialises them and calls the save procedure. After a successful save it
        /// clears the grid and reloads the document list.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) // luu
        {
            // While b_file_bstt is 1 the normal save is refused and the user is pointed to the
            // separate BSTT save. ctu_moi sets the flag back to 0.
            if (b_file_bstt == 1)
            {
                MessageBox.Show("Bổ sung thông tin bấm nút Lưu BSTT");
                return;
            }
            if (b_so_id_sdbs != "0")
            {
                if (trang_thai.Text != "Treo")
                {
                    if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                    {
                    }
                }
            }
            // Any sdbs id shorter than 20 characters counts as no id and becomes "0". Only a
            // longer id makes b_kg_ql "1" further down.
            if (b_so_id_sdbs.Length < 20) b_so_id_sdbs = "0";
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            // "D" is used unless the status box reads Treo, which gives "T". This letter picks one
            // of the two row-processing branches below and is also sent to the procedure.
            string b_trang_thai = "D";
            if (trang_thai.Text=="Treo") b_trang_thai = "T";
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
                return;
            }

            // The rest of the method edits this copy of the grid rows, not the grid itself. The
            // grid is only cleared after a successful save.
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            // For unit 190 the ma_kh value of each row is passed through P_HOI_MA_kh before
            // saving. When loading, CHUYEN_HANG passes the same column through P_HOI_TEN_TAT for
            // that unit.
            if (b_nsd.ma_dvi == "190")
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ma_kh"] = P_HOI_MA_kh(dt.Rows[i]["ma_kh"].ToString());
                }
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // Thousands separators are removed from kluong_qd, so "1,250" is stored as "1250".
                // Every row is also stamped with the sending office from tinh_gui.
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                if (dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                }
                dt.Rows[i]["vung_sau"] = dt.Rows[i]["vung_sau"].ToString().Replace(" ", "").Replace(" ", "");

            }
            if (chk_bill_td.Checked == false)
                bang.P_DON(ref dt, "so_hieu");

            string b_ma_bc = "";
            try
            {
                // When the khai_thac check does not return "C", the rate code comes from ma_bcuoc.
                // For status D with no sdbs id, every row's bang_cuoc must match it. The first row
                // that differs is activated in gr_lke by the same index i and the save stops. The
                // outer empty catch means a failure here, such as no selected value, leaves
                // b_ma_bc as "" and the save goes on.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                {
                    b_ma_bc = ma_bcuoc.SelectedValue.ToString();
                    if (b_trang_thai == "D")
                        bang.P_DON(ref dt, "bang_cuoc");
                    if (b_trang_thai == "D" & b_so_id_sdbs == "0")
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i]["bang_cuoc"].ToString() != b_ma_bc)
                            {
                                MessageBox.Show("Bill " + dt.Rows[i]["so_hieu"].ToString() + " khác đối tác");
                                gr_lke.Rows[i].Cells["so_hieu"].Activate();
                                return;
                            }
                            // An stt value that does not parse as an integer only shows a warning.
                            // The loop continues and the save is not stopped.
                            try
                            {
                                int dem = int.Parse(dt.Rows[i]["stt"].ToString());
                            }
                            catch
                            {
                                MessageBox.Show("Bill " + dt.Rows[i]["so_hieu"].ToString() + " Stt không hợp lệ");
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            // An empty or "0" rate code gets a default for some company kinds and units. For
            // example, a user in unit 530 with no selection saves with VIPTP.
            if (b_kieu_cty == "740" || b_kieu_cty == "200" || b_kieu_cty == "650")
            {
                if (b_ma_bc == "" || b_ma_bc == "0") b_ma_bc = "TUPHAT";
            }
            if (b_nsd.ma_dvi == "530")
            {
                if (b_ma_bc == "" || b_ma_bc == "0") b_ma_bc = "VIPTP";
            }
            if (b_nsd.ma_dvi == "630")
            {
                if (b_ma_bc == "" || b_ma_bc == "0") b_ma_bc = "ASEAN";
            }

            // If copying b_dt_sk fails (for instance because it is null), a table with one blank
            // column and one blank row is used instead, so the XML build below still has input.
            DataTable dt1 = new DataTable();
            try
            {
                dt1 = se.b_dt_sk.Copy();
            }
            catch
            {
                dt1.Columns.Add();
                dt1.Rows.Add();
            }
            try
            {
                bang.P_BO_HANG(ref dt1, "so_id", "");
            }
            catch
            {

            }
            bang.P_TENCOL_LOW(ref dt1);
            dt1.TableName = "so_kien";
            string b_xml_sk = bang.bang_xml(dt1);
            string b_nsd_bp = "";
            try
            {
                b_nsd_bp = dt.Rows[0]["nsd"].ToString().Trim();
            }
            catch
            {
            }
            dt.TableName = "bp";
            dt.Columns.Add("ma_tke", typeof(string));
            string kenh_nh = "";
            try
            {
                // With no channel selected, SelectedValue.ToString() throws and kenh_nh stays "",
                // which is sent as the channel.
                kenh_nh = knoi.SelectedValue.ToString();
            }
            catch
            {
            }
            // b_cuoc_qt_vnd is "C" only for the listed unit codes and "K" for every other unit. It
            // selects which test decides whether ma_tinh is copied into tinh below.
            if (b_nsd.ma_dvi != "680" & b_nsd.ma_dvi != "681" & b_nsd.ma_dvi != "682" & b_nsd.ma_dvi != "683" & b_nsd.ma_dvi != "684" & b_nsd.ma_dvi != "685" & b_nsd.ma_dvi != "686" & b_nsd.ma_dvi != "687" & b_nsd.ma_dvi != "688" & b_nsd.ma_dvi != "689" & b_nsd.ma_dvi != "690" & b_nsd.ma_dvi != "691" & b_nsd.ma_dvi != "270" & b_nsd.ma_dvi != "490" & b_nsd.ma_dvi != "320" & b_nsd.ma_dvi != "550" & b_nsd.ma_dvi != "940" & b_nsd.ma_dvi != "941" & b_nsd.ma_dvi != "410")
                b_cuoc_qt_vnd = "K";
            else
            {
                b_cuoc_qt_vnd = "C";
            }
            // With "K", ma_tinh is copied only when the currency is VND. With "C", it is copied
            // only when tn_qt reads TN. For example, unit 410 saving a TN document in USD copies
            // it, while a unit outside the list saving in USD keeps the tinh value from the grid.
            // Every row's ma_tke is set to "0".
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                {
                    dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();
                }
                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                {
                    dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();
                }

                dt.Rows[i]["ma_tke"] = "0";
            }

            bang.P_DOI_VTRI(ref dt, "kluong", "vung_sau");
            bang.P_BO_COT(ref dt, new string[] { "ma_tinh" });
            bang.P_BO_COT(ref dt, new string[] { "cuoc_kgia_dtac", "ma_dv", "knoi" });
            // This check comes after the row loops, so a document with no rows reaches here and
            // stops before anything is sent.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                return;
            }
            // b_thanhcong gates the call. For D it is whatever ktra_th_bp returns, and that method
            // can also modify dt by ref. If it throws, the message is shown, the value stays 0 and
            // the save stops. Rows left with an empty or "0" bang_cuoc then get b_ma_bc.
            int b_thanhcong = 0;
            if (b_trang_thai == "D")
            {
                try
                {
                    b_thanhcong = ktra_th_bp(ref dt);
                }
                catch (Exception e1)
                {
                    MessageBox.Show("Lỗi:" + e1.Message);
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["bang_cuoc"].ToString() == "" || dt.Rows[i]["bang_cuoc"].ToString() == "0")
                    {
                        dt.Rows[i]["bang_cuoc"] = b_ma_bc;
                    }
                }
            }
            else if (b_trang_thai == "T")
            {
                // For T the save always goes ahead. Every empty cell becomes "0", every row is
                // stamped with the user's unit, and bang_cuoc is overwritten with b_ma_bc even
                // where a row already had one.
                b_thanhcong = 1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (dt.Rows[i][j].ToString() == "") dt.Rows[i][j] = "0";
                    }
                    dt.Rows[i]["ma_dvi"] = b_nsd.ma_dvi;
                    dt.Rows[i]["bang_cuoc"] = b_ma_bc;
                }
            }
            if (b_thanhcong == 0) return;

            string b_cngay = "K";
            if (chk_ngay.Checked & chk_ngay.Visible) b_cngay = "C";
            string xmlStr = bang.bang_xml(dt);
            // Character references for U+001F are removed because that control character is not
            // allowed in XML 1.0.
            xmlStr = xmlStr.Replace("&#x1F;", "");
            int b_ngay_nh = 0;
            // The date becomes a yyyymmdd integer. Text with slashes goes through CNG_SO on its
            // first 10 characters. Otherwise the text is read as ddMMyyyy, so "15092014" gives
            // "2014"+"09"+"15" = 20140915, which is the form CHUYEN_HANG writes into ngay_nh.
            if (ngay_nh.Text.Contains("/")) b_ngay_nh = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            else
            {
                b_ngay_nh = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            int c_tuid = 0;
            try
            {
                // An empty or non-numeric bag number is sent as 0.
                c_tuid = int.Parse(tui_so.Text);
            }
            catch
            {
            }
            var field = ma_nt.Text;
            string b_kg_ql = "0";
            if (b_so_id_sdbs != "0") b_kg_ql = "1";
            // b_so_id_ctu is "0" for a new document and holds the loaded id after CHUYEN_HANG, so
            // the same call serves both creating and updating a document.
            object[] b_gan ={ xmlStr, b_ngay_nh ,ten_ctu.Text,b_so_id_ctu, c_tuid, field, b_trang_thai, b_kg_ql,kenh_nh,gio_nh.Text};
            try
            {
                Cthuvien.dbsql.P_GOIHAM(b_gan, "CPN_GD_BP_LUU_KGIA");
                // These resets run only after the procedure returns. Setting b_so_id_ctu to "0"
                // makes the next save start a new document. On an exception nothing is reset, so
                // the same rows can be saved again.
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
                Cthuvien.se.b_dt_sk = null;
                P_LKE();
                b_so_id_ctu = "0";
                b_nhap_file = 0;
                button5.Focus();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }


        }
        /// <summary>
        /// Passes the six values unchanged to snappy_lo_trinh on a new norrodor instance and
        /// returns its string result as is.
        /// </summary>
        private string P_LO_TRINH(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht, string b_buu_cuc, string b_so_id)
        {
            Express.snappy.norrodor snappy = new Express.snappy.norrodor();
            string xxx = snappy.snappy_lo_trinh(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc, b_so_id);
            return xxx;
        }

        private void gr_ctu_Click(object sender, EventArgs e)
        {
            // Passing "0" as the document id makes CHUYEN_HANG read the id from the active row of
            // gr_ctu.
            CHUYEN_HANG("0", "0");
        }
        /// <summary>
        /// Loads one document into the form. P_CTU_CT returns item rows in table 0, COD rows in
        /// table 1 and service rows in table 2. The first item row supplies the header values, and
        /// all rows fill gr_lke. It first resets b_so_id_sdbs and b_dt_sk and re-enables the column
        /// checkboxes through HIEN_CHK.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
                
            se.b_dt_sk = null;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "1";
            HIEN_CHK();
            b_so_id_sdbs = "0";
            // b_nhap_kh starts from the nhap_kh permission and is forced to "K" for dates before
            // 20140915 or when the CPN/NBO/M check returns "C". An invalid date, which CNG_SO
            // returns as 30000101 (see ngay_nh_Leave), is not before that cutoff, so the
            // permission value is kept.
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int ngay = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay < 20140915) b_nhap_kh = "K";
            if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            try
            {
                gr_lke.Enabled = true;
                
                // gr_ctu_KeyDown passes the id of the row it moves to, and the click handler
                // passes "0" so the active row is used.
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet b_get_data = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt = b_get_data.Tables[0];
                try
                {
                    // Failures while clearing ket_qua and dv_gt are ignored. dv_gt is then
                    // replaced only when the third result table has rows.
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
                DataTable dt_cod = b_get_data.Tables[1].Copy();
                bang.P_DON(ref dt_cod, "so_cod");
                // The VAT box follows the first row's vat, where "0" means unchecked. Units 170,
                // 171 and 640 always get it checked and locked.
                if (dt.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false;
                else chk_vat.Checked = true;
                if (b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                if (b_get_data.Tables[2].Rows.Count > 0) se.dv_gt = b_get_data.Tables[2].Copy();
                string b_ten_ctu = dt.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                }
				try
                {
                    string b_nt = dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = b_nt;
                }
                catch
                {

                }
                ma_nt.Enabled = false;
                // Any ma_tke other than "0" on the first row marks the whole document as Treo.
                if (dt.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
                try
                {
                    
                    knoi.SelectedValue = dt.Rows[0]["knoi"].ToString();
                }
                catch
                {
                }
                try
                {
                    gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                }
                catch
                {
                }
                bang.P_BO_COT(ref dt, "ma_nt");
                bang.P_BO_COT(ref dt, "gio_nh");
                // dt_treo is copied before ma_tke is passed to P_BO_COT, and the colouring loop
                // below reads ma_tke from it by row index.
                DataTable dt_treo = dt.Copy();
                bang.P_BO_COT(ref dt, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                // USD documents show money columns as "###.###.###" followed by ".##" for unit
                // 231, or ".####" for every other unit.
                if (ma_nt.Text == "USD")
                {
                    string b_str = "###.###.###";
                    if (b_nsd.ma_dvi == "231") b_str += ".##";
                    else b_str += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_str;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_str;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_str;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_str;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_str;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_str;
                }
                // stt is renumbered from 1 in table order, so three rows get 1, 2 and 3. ch_ct is
                // reset to "0" on every row.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ch_ct"] = "0";
                    if (b_nsd.ma_dvi == "190")
                    {
                        dt.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dt.Rows[i]["ma_kh"].ToString());
                    }
                    dt.Rows[i]["stt"] = i + 1;
                }
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                // Rows whose ma_tke is not "0" are painted cyan. This relies on the grid rows
                // being in the same order as dt_treo.
                for (int i = 0; i < dt_treo.Rows.Count; i++)
                {
                    if (dt_treo.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }

                // With more than one row, currency, tu_dvi and tinh_gui are locked. A single-row
                // document leaves them editable.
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

                ten_ctu.Text = b_ten_ctu;
                // A two-character tinh on the first row marks the document as international (QT).
                // Any other length, such as a three-character code, gives TN.
                if (dt.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui is overwritten only when the stored office is neither empty nor "0".
                // Otherwise the current value is kept.
                if (dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" &&
                    dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                }
                chung_tu_tong(gr_lke);
                string b = dt.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is read as yyyymmdd and shown as ddMMyyyy, so "20140915" becomes
                // "15092014". button2_Click parses that form back.
                ngay_nh.Text = b.Substring(6, 2) + b.Substring(4, 2) + b.Substring(0, 4);
                se.b_dt_dv = dbsql.Fdt_LKE(new object[]{1}, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                // In customer-entry mode the document name is editable only with the CPN/NBO/Q
                // right, and the ma_kh column is always disabled.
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
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }
            }
            catch (Exception ex)
            {
                // Any failure shows the full exception text, and the form may be left partly
                // filled from the new document.
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Without the CPN/NBO/Q right this makes the money columns read-only and disables three
        /// column checkboxes. b_nhap_kh is set to "C" whether or not the right is held.
        /// </summary>
        private void AN_HIEN_520()
        {
            if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    cuoc_chinh.Enabled = false;
                    dthu.Enabled = false;
                    cuoc_bs.Enabled = false;
                }
            b_nhap_kh = "C";
        }
        /// <summary>
        /// Used for units 740, 741 and 743 by CHUYEN_HANG and ctu_moi: it ticks four column
        /// checkboxes and disables the cuoc_chinh one.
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
        /// Re-enables the column checkboxes, undoing the disabling done by AN_HIEN_740 and
        /// AN_HIEN_520. CHUYEN_HANG calls it before loading a document.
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
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            // The target row index is worked out from ActiveRow and clamped at both ends: Down on
            // the last row or Up on the first reloads the same row. The id is passed explicitly to
            // CHUYEN_HANG.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int b_vitri = gr_ctu.ActiveRow.Index;
                int b_n = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (b_vitri < b_n) b_vitri++;
                }
                else
                {
                    if (b_vitri > 0) b_vitri--;
                }
                b_so_id_ctu = gr_ctu.Rows[b_vitri].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }
        /// <summary>
        /// After confirmation this deletes the whole loaded document through CPN_CTU_XOA, reloads
        /// the list and empties the grid. It does nothing when no document is loaded ("0").
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    if (b_so_id_ctu == "0") return;
                    DataTable dt = new DataTable();
                    object[] obj = new object[] { b_so_id_ctu };
                    try
                    {
                        dbsql.P_GOIHAM(obj, "CPN_CTU_XOA");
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
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message);
                }
            }
            else
            {
            }
        }

        

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            // CNG_SO returning 30000101 is treated as an invalid date, and focus is kept in the
            // field. A valid date reloads the list and the two lookup tables, with the kgia table
            // queried for that date.
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
                return;
            }
            P_LKE();
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            var ngay = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt= dbsql.Fdt_LKE(new object[] { ngay, 2 }, "BP_MA_KGIA_LKE");
        }

        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // The grid's own prompt is suppressed. When b_xoa_dong is "K" row deletion is always
            // cancelled, and otherwise the user confirms in a Yes/No box that shows the number of
            // rows.
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                DialogResult al = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm",
                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.No == al) e.Cancel = true;
            }
        }

        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Rows in the document list can never be deleted from the grid.
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
        /// <summary>
        /// Resets the form for a new document. It clears the id fields to "0", the BSTT flag to 0
        /// and the loaded service data, and sets b_id_dong_moi to 10001 as CHUYEN_HANG does. It
        /// re-selects the default columns and re-enables the checkboxes, then applies the same
        /// unit-specific locking as loading.
        /// </summary>
        private void ctu_moi()
        {
            b_file_bstt = 0;
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "0";
            se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            chon_cot(kgia, gr_lke);
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            if (b_nsd.ma_dvi == "380")
            {
                chon_cot(phong, gr_lke);
            }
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
            dthu.Checked = false;
            cod.Enabled = true;
            kgia.Enabled = true;
            if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743")
            {
                AN_HIEN_740();
            }
            // In customer-entry mode the ma_kh checkbox is hidden and unticked and the name cannot
            // be typed. Otherwise a blank name gets a timestamp in "MM/dd/HHmmss" form, ending in
            // 143005 at 14:30:05.
            if (b_nhap_kh == "C")
            {
                ten_ctu.ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
            
            else
            {
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }

            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // For any currency other than VND the exchange-rate field is shown and filled from
            // b_tg.
            if (ma_nt.Text == "VND")
            {
                lbl_tg.Visible = false;
                ty_gia.Visible = false;
            }
            else
            {
                lbl_tg.Visible = true;
                ty_gia.Visible = true;
                ty_gia.Text = b_tg.ToString();
            }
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
            // The sending office defaults to the user's kvuc only when the field is blank, so a
            // value kept from a loaded document stays.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = b_nsd.kvuc;
            }

        }
    }
}
