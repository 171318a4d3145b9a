/*
 * Holds the save, load, browse, delete and reset logic for the consignment entry form.
 * button2_Click copies the parcel grid into a DataTable, normalises and checks it, fills in the
 * rate partner, turns it into XML and sends it to the CPN_GD_BP_LUU_KGIA procedure. It then clears
 * the grid and refreshes the document list. CHUYEN_HANG runs when a document row is clicked or
 * reached with the arrow keys: it loads the document through P_CTU_CT, fills the header controls
 * and the grid, and sets b_so_id_ctu. Saving and deleting later act on that id. ctu_moi resets
 * b_so_id_ctu and b_so_id_sdbs to "0", clears the grid and re-enables the column checkboxes for a
 * fresh document.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using Express.snappy;
using Newtonsoft.Json;
using System.Net.Http;
using System.Security.Cryptography;
using Infragistics.Shared;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : fnhap
    {
        /// <summary>
        /// Saves the grid as one document. It picks pending ("T") or direct ("D") mode from the
        /// status box, reshapes and checks a copy of the rows, serialises them and passes them to
        /// the save procedure; it returns early, without saving, on any failed check.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // ctu_moi resets b_file_bstt to 0, so this block can only trigger after some other
            // path has set it to 1.
            if (b_file_bstt == 1)
            {
                MessageBox.Show("Bổ sung thông tin bấm nút Lưu BSTT");
                return;
            }
            if (b_so_id_sdbs != "0"
                && trang_thai.Text != "Treo")
            {
                if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                {
                }
            }
            // Ids shorter than 20 characters count as "no amendment" and become "0". Any other
            // value sends soid_sbs "1" to the procedure and skips the single-partner check below.
            if (b_so_id_sdbs.Length < 20) b_so_id_sdbs = "0";
            se.se_nsd ns = se.Fse_KTRA();
            // "Treo" is the status CHUYEN_HANG sets for a loaded document whose ma_tke is nonzero,
            // so reopening such a document routes the save through the pending branch.
            string giao_treo = "D";
            if (trang_thai.Text == "Treo") giao_treo = "T";
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
                return;
            }
            DataTable tmp = grid2.Fdt_GRID_BANG(gr_lke);
            #region
            // For unit 190 each ma_kh goes through P_HOI_MA_kh. CHUYEN_HANG applies P_HOI_TEN_TAT
            // to the same column for this unit when loading.
            if (ns.ma_dvi == "190")
            {
                for (int i = 0; i < tmp.Rows.Count; i++)
                {
                    tmp.Rows[i]["ma_kh"] = P_HOI_MA_kh(tmp.Rows[i]["ma_kh"].ToString());
                }
            }
            for (int i = 0; i < tmp.Rows.Count; i++)
            {
                // Commas are stripped from the weight, so "1,250" is sent as "1250". Every row's
                // ma_dvi_htai takes the sending-unit box value, which CHUYEN_HANG reads back from
                // the first row.
                tmp.Rows[i]["kluong_qd"] = tmp.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                tmp.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                if (tmp.Rows[i]["ma_tinh"].ToString().Length == 3 || tmp.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                }
                /// 1.12.2016 :  dòng dưới : loại bỏ khoảng trống trước chuổi mã vcn
                tmp.Rows[i]["vung_sau"] = tmp.Rows[i]["vung_sau"].ToString().Replace(" ", "").Replace(" ", "");
            }
            // 4.
            if (!chk_bill_td.Checked)
            {
                bang.P_DON(ref tmp, "so_hieu");
            }
            // CONG BAO CUOC    
            #endregion
            #region KIEM TRA

            string k = "";
            // Any exception inside this block is swallowed, and k keeps whatever it held at that
            // point; an empty k is later replaced by the per-unit defaults.
            try
            {
                // The partner checks run only when FQL_KTRA("khai_thac") is not "C"; k takes the
                // rate partner selected in ma_bcuoc.
                if (lenh.FQL_KTRA("khai_thac") != "C")
                {
                    k = ma_bcuoc.SelectedValue.ToString();
                    if (giao_treo == "D") // lam giao mới
                    {
                        bang.P_DON(ref tmp, "bang_cuoc");
                    }
                    // kiểm tra còn 1 đối tác lên ctu
                    if ((giao_treo == "D") & (b_so_id_sdbs == "0"))
                    {
                        for (int i = 0; i < tmp.Rows.Count; i++)
                        {
                            // Each row must carry the selected partner. With k "A" and rows
                            // "A","B", the message names the second bill, activates gr_lke row 1
                            // by the same index, and the save stops.
                            if (tmp.Rows[i]["bang_cuoc"].ToString() != k)
                            {
                                MessageBox.Show("Bill " + tmp.Rows[i]["so_hieu"].ToString() + " khác đối tác");
                                gr_lke.Rows[i].Cells["so_hieu"].Activate();
                                return;
                            }

                            // An stt that int.Parse rejects shows a message naming the bill; the
                            // loop then moves on to the next row.
                            try
                            {
                                int s = int.Parse(tmp.Rows[i]["stt"].ToString());
                            }
                            catch
                            {
                                MessageBox.Show("Bill " + tmp.Rows[i]["so_hieu"].ToString() + " Stt không hợp lệ");

                            }
                        }
                    }// kiểm tra còn 1 đối tác lên ctu end
                }
            }
            catch 
            {
            }
            // These defaults apply only while k is "" or "0", and the first match wins. With
            // b_kieu_cty "200" and unit "530", k becomes "TUPHAT", so the "530" check no longer
            // applies.
            if (b_kieu_cty == "740" || b_kieu_cty == "200" || b_kieu_cty == "650")
            {
                if (k == "" || k == "0") k = "TUPHAT";
            }
            if (ns.ma_dvi == "530")
            {
                if (k == "" || k == "0") k = "VIPTP";
            }
            if (ns.ma_dvi == "630")
            {
                if (k == "" || k == "0") k = "ASEAN";
            }
            DataTable tmpsk = new DataTable();
            // If copying se.b_dt_sk throws, a one-column, one-row table is used instead, so the
            // later steps still have a table to work on.
            try
            {
                tmpsk = se.b_dt_sk.Copy();
            }
            catch { tmpsk.Columns.Add(); tmpsk.Rows.Add(); }
            try
            {
                bang.P_BO_HANG(ref tmpsk, "so_id", "");
            }
            catch { }
            bang.P_TENCOL_LOW(ref tmpsk);
            tmpsk.TableName = "so_kien";
            string sxsk = bang.bang_xml(tmpsk);

            string snsd = "";
            // kieu vt vtql
            try
            {
                snsd = tmp.Rows[0]["nsd"].ToString().Trim();
            }
            catch { }
            tmp.TableName = "bp";

            // The new ma_tke column is filled with "0" for every row in the loop below.
            tmp.Columns.Add("ma_tke", typeof(string));
            string khai_noi = "";
            // If nothing is selected in knoi, the exception leaves khai_noi as "", and that empty
            // value is what the procedure receives.
            try
            {
                khai_noi = knoi.SelectedValue.ToString();
            }
            catch { } // fix tai 350 123

            #region
            // bat tam cho xin xo 240 245 890 100
            if (ns.ma_dvi != "680" & ns.ma_dvi != "681" & ns.ma_dvi != "682" & ns.ma_dvi != "683" & ns.ma_dvi != "684" & ns.ma_dvi != "685" & ns.ma_dvi != "686" & ns.ma_dvi != "687" & ns.ma_dvi != "688" & ns.ma_dvi != "689" & ns.ma_dvi != "690" & ns.ma_dvi != "691" & ns.ma_dvi != "270" & ns.ma_dvi != "490" & ns.ma_dvi != "320" & ns.ma_dvi != "550" & ns.ma_dvi != "940" & ns.ma_dvi != "941" & ns.ma_dvi != "410")
                b_cuoc_qt_vnd = "K";
            else
            {
                // Only the nineteen unit codes listed in the condition reach this branch; every
                // other unit gets "K".
                b_cuoc_qt_vnd = "C";
            }
            #endregion

            #region 
            // tinh is copied from ma_tinh in two cases: VND currency for "K" units, or "TN" for
            // "C" units. Otherwise the grid's tinh stays. This must run before ma_tinh is dropped
            // below.
            for (int i = 0; i < tmp.Rows.Count; i++)
            {
                // du cuoc qt voi du vnd
                if (ma_nt.Text == "VND" && b_cuoc_qt_vnd == "K")
                {
                    tmp.Rows[i]["tinh"] = tmp.Rows[i]["ma_tinh"].ToString();
                }
                if (tn_qt.Text == "TN" && b_cuoc_qt_vnd == "C")
                {
                    tmp.Rows[i]["tinh"] = tmp.Rows[i]["ma_tinh"].ToString();
                }
                // cong kien kg = 0

                tmp.Rows[i]["ma_tke"] = "0";
            }
            bang.P_DOI_VTRI(ref tmp, "kluong", "vung_sau");
            // ma_tinh and three more columns are removed, so they are not part of the XML sent to
            // the procedure.
            bang.P_BO_COT(ref tmp, new string[] { "ma_tinh" });
            bang.P_BO_COT(ref tmp, new string[] { "cuoc_kgia_dtac", "ma_dv", "knoi" });
            #endregion


            // The empty check comes after all reshaping; an empty grid stops here with a message.
            if (tmp.Rows.Count == 0)
            {
                // trong mot xoa du lieu
                MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                return;
            }
            // th_loi 0 means stop. In "D" mode it comes from ktra_th_bp, which can also change tmp
            // through ref. If ktra_th_bp throws, th_loi stays 0, so the error message is shown and
            // the save ends.
            int th_loi = 0;
            if (giao_treo == "D")
            {
                try
                {
                    th_loi = ktra_th_bp(ref tmp);
                }
                catch (Exception se) { MessageBox.Show("Lỗi:" + se.Message); }
                for (int i = 0; i < tmp.Rows.Count; i++)
                {
                    // Rows left with a blank or "0" partner take k, so a row without a partner is
                    // saved under the selected or default partner.
                    if (tmp.Rows[i]["bang_cuoc"].ToString() == "" || tmp.Rows[i]["bang_cuoc"].ToString() == "0")
                    {
                        tmp.Rows[i]["bang_cuoc"] = k;
                    }
                }
            }
            else if (giao_treo == "T")
            {
                // Pending mode skips ktra_th_bp and forces th_loi to 1. Every empty cell becomes
                // "0" (an empty phong is sent as "0"), and every row gets the user's unit and
                // partner k.
                th_loi = 1;// giao treo khac 0
                for (int i = 0; i < tmp.Rows.Count; i++)
                {
                    for (int j = 0; j < tmp.Columns.Count; j++)
                    {
                        if (tmp.Rows[i][j].ToString() == "") tmp.Rows[i][j] = "0";
                    }
                    tmp.Rows[i]["ma_dvi"] = ns.ma_dvi;
                    tmp.Rows[i]["bang_cuoc"] = k;
                }
            }
            if (th_loi == 0) return;// LOI THI THOI 

            //  CHI CHO SUA HANG THOI
            // 4. LUU
            string json_to_xml = "K";
            if (chk_ngay.Checked && chk_ngay.Visible) json_to_xml = "C";
            string py = bang.bang_xml(tmp);
            // Strips every "&#x1F;" character reference (control character U+001F) from the
            // serialised rows before sending.
            py = py.Replace("&#x1F;", "");// không được xóa dòng vì lý do là trong hàng hóa tải lên đâu có dữ liệu đâu mà cần xóa    
            // a la code
            // 31.05.2017

            int snga_kt = 0;
            // Text with slashes goes through CNG_SO on its first 10 characters. Otherwise it is
            // read as ddMMyyyy and rearranged to a yyyyMMdd integer. This is the inverse of the
            // form CHUYEN_HANG writes into ngay_nh.
            if (ngay_nh.Text.Contains("/"))
                snga_kt = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            else
            {
                snga_kt = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            int sctui = 0;
            // A bag number that fails to parse leaves sctui at 0.
            try
            {
                sctui = int.Parse(tui_so.Text);
            }
            catch
            {
            }
            string ssma_nt = ma_nt.Text;

            // tinh phat xong

            string soid_sbs = "0";
            if (b_so_id_sdbs != "0") soid_sbs = "1";
            // ipbcode

            object[] p = new object[] { py, snga_kt, ten_ctu.Text, b_so_id_ctu,
                    sctui, ssma_nt, giao_treo,soid_sbs,khai_noi,gio_nh.Text };

            try
            {
                // The values are positional and must keep this order: XML rows, date number,
                // document name, document id ("0" for a new one), bag number, currency, D/T mode,
                // amendment flag, khai_noi, time.
                dbsql.P_GOIHAM(p, "CPN_GD_BP_LUU_KGIA");

                // After a successful save the grid is emptied, the session table is cleared and
                // the list is refreshed. b_so_id_ctu goes back to "0", the same value ctu_moi uses
                // for a new document. On an exception none of this runs and the grid keeps its
                // rows.
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
                se.b_dt_sk = null;
                P_LKE();
                b_so_id_ctu = "0";
                b_nhap_file = 0;
                button5.Focus();
            }
            catch (SqlException t)
            {
                MessageBox.Show("loi: " + t.Message);

            }
            catch (Exception t)
            {
                MessageBox.Show("loi: " + t.Message);
            }
            #endregion
        }

        /// <summary>
        /// Creates a helper object and returns snappy_lo_trinh's result for the six values
        /// unchanged.
        /// </summary>
        private string P_LO_TRINH(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht, string b_buu_cuc, string b_so_id)
        {
            norrodor norrodor = new norrodor();
            string result = norrodor.snappy_lo_trinh(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc, b_so_id);
            return result;

        }

        private void gr_ctu_Click(object sender, EventArgs e)
        {
            // Passing "0" makes CHUYEN_HANG read the document id from the active row of gr_ctu.
            CHUYEN_HANG("0", "0");
        }

        /// <summary>
        /// Loads one document into the form: it resets state, fetches the document's tables, fills
        /// the header controls from the first row, binds the rows to gr_lke, then sets
        /// highlighting, formats and which controls can be edited.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            se.se_nsd ns = se.Fse_KTRA();
            se.b_dt_sk = null;
            // b_chuyen_hang "1" marks a loaded document (ctu_moi sets "0"). HIEN_CHK re-enables
            // the column checkboxes that AN_HIEN_740 or an earlier load may have changed.
            b_id_dong_moi = 10001;
            b_chuyen_hang = "1";
            HIEN_CHK();
            b_so_id_sdbs = "0";

            // tat mo nhap khach
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            // xu ly phan tao moi 
            int b = chuyen.CNG_SO(ngay_nh.Text);
            // b_nhap_kh is forced to "K" when the entered date's number is below the constant in
            // this line, or when the NBO "M" permission is "C".
            if (b < 20140915) b_nhap_kh = "K";
            if(lenh.FQL_HOI_Q("CPN","NBO","M") == "C")
            {
                b_nhap_kh = "K";
            }

            // xu ly phan tao moi het
            try
            {
                // khi khach bấm vào chứng trừ
                // khi chọn bưu gửi còn trong chứng từ thì bắt tất cả đổ trạng thái ấn để sửa bưu gửi
                // hết chức năng nhận bưu phẩm
                #region CHUYEN HANG
                gr_lke.Enabled = true;
                // Whichever id is chosen becomes b_so_id_ctu, which button2_Click and
                // button6_Click then use.
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                {
                    b_so_id_ctu = b_id_ctu;
                }
                // Table 0 holds the parcel rows, and header fields are read from its first row.
                // Table 1 is copied aside, and table 2 replaces se.dv_gt only when it has rows.
                DataSet tmp = P_CTU_CT(b_so_id_ctu, b_so_id);// b_so_id se co gia tri khi treo tren mang
                DataTable t1 = tmp.Tables[0];
                try
                {
                    se.ket_qua.Rows.Clear();
                }
                catch { }
                try
                {
                    se.dv_gt.Rows.Clear();
                }
                catch { }
                DataTable temp_cod = tmp.Tables[1].Copy();
                bang.P_DON(ref temp_cod, "so_cod");

                // The VAT box follows the first row's vat. Units 170, 171 and 640 always end with
                // it checked and locked.
                if (t1.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false; else chk_vat.Checked = true;
                if (ns.ma_dvi == "170" || ns.ma_dvi == "171" || ns.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                // la code
                if (tmp.Tables[2].Rows.Count > 0)
                    se.dv_gt = tmp.Tables[2].Copy();
                string tench = t1.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(t1.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = t1.Rows[0]["ng_nhan"].ToString();
                }
                try
                {
                    string tmp_ma_nt = t1.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = tmp_ma_nt;
                }
                catch { }
                ma_nt.Enabled = false;
                // A nonzero ma_tke on the first row marks the document "Treo", which sends the
                // next save through pending mode.
                if (t1.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else
                    trang_thai.Text = "Hoàn thành";
                try
                {
                    knoi.SelectedValue = t1.Rows[0]["knoi"].ToString();
                }
                catch { }
                // gio_nh
                try
                {
                    gio_nh.Text = t1.Rows[0]["gio_nh"].ToString();
                }
                catch { }

                // gán BP_CTU
                bang.P_BO_COT(ref t1, "ma_nt");
                // tkh is copied while ma_tke still exists, so the highlighting loop below can read
                // it after t1 loses that column.
                bang.P_BO_COT(ref t1, "gio_nh");
                DataTable tkh = t1.Copy();
                bang.P_BO_COT(ref t1, "ma_tke");

                // end gán cho Chứng từ
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(t1.Rows[0]["nsd"]);

                #region insert DSACH BP REAL
                // begin insert DSACH BP REAL

                if (ma_nt.Text == "USD")
                {
                    // For USD, unit 231 gets "###.###.###.##" and every other unit gets four
                    // decimal places on the six fee columns.
                    string cs_fmt = @"###.###.###";
                    if (ns.ma_dvi == "231")
                    {
                        cs_fmt = cs_fmt + ".##";
                    }
                    else
                    {
                        cs_fmt = cs_fmt + ".####";
                    }
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = cs_fmt;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = cs_fmt;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = cs_fmt;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = cs_fmt;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = cs_fmt;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = cs_fmt;
                }// end format multi currency
                #region la code
                // TN:truong Nam, QT: qutoc te
                for (int i = 0; i < t1.Rows.Count; i++)
                {
                    // ch_ct is reset to "0", and stt is renumbered from the position, so three
                    // rows always get 1, 2, 3 whatever was stored.
                    t1.Rows[i]["ch_ct"] = "0";
                    if (ns.ma_dvi == "190")
                    {
                        t1.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(t1.Rows[i]["ma_kh"].ToString());
                    }
                    t1.Rows[i]["stt"] = i + 1; // FIX PO NA
                }
                #endregion
                bang.bang_ultra(ref ultraDataSource1, t1);

                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                // tkh and the bound grid both come from t1, so index i points to the same parcel;
                // rows with a nonzero ma_tke are painted cyan.
                if (tkh.Rows.Count > 0)
                {
                    for (int i = 0; i < tkh.Rows.Count; i++)
                    {
                        if (tkh.Rows[i]["ma_tke"].ToString() != "0")
                        {
                            gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                        }
                    }
                }
                // khi duyệt lên là hoàn thành rồi thì khoá kho?
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }
                // With more than one parcel, currency, source unit and sending unit are locked; a
                // single-parcel document leaves them editable.
                if (t1.Rows.Count > 1)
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
                ten_ctu.Text = tench;
                // A two-character tinh on the first row means "QT", otherwise "TN"; button2_Click
                // uses this value to decide whether tinh is copied from ma_tinh.
                if (t1.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";

                }
                ma_bcuoc.SelectedValue = t1.Rows[0]["bang_cuoc"].ToString();
                // The sending unit is replaced only when the stored ma_dvi_htai is neither "0" nor
                // blank.
                if (t1.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && t1.Rows[0]["ma_dvi_htai"].ToString().Trim() != "") { tinh_gui.Text = t1.Rows[0]["ma_dvi_htai"].ToString(); }
                chung_tu_tong(gr_lke);

                // tu dong hien thi ngay gui

                string snga = t1.Rows[0]["ngay_ht"].ToString();

                // Expects ngay_ht as yyyyMMdd and writes it as ddMMyyyy, the slash-free form that
                // button2_Click parses back.
                ngay_nh.Text = snga.Substring(6, 2) + snga.Substring(4, 2) + snga.Substring(0, 4);

                // lay bang dich vu gia tri gia tang 1102 17
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

                CT_TREO();
                // Units 740, 741 and 743 get the AN_HIEN_740 checkbox presets again after loading.
                if (ns.ma_dvi == "740" || ns.ma_dvi == "741" || ns.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                // bạn cần thay đổi thông tin khách hàng
                if (b_nhap_kh == "C")
                {
                    // When customer entry is allowed, the document name is editable only with the
                    // NBO "Q" permission, and ma_kh cells become editable.
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        ten_ctu.ReadOnly = false;
                    }
                    else
                    {
                        ten_ctu.ReadOnly = true;
                    }
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.AllowEdit;
                }
                // END bạn cần thay đổi thông tin khách hàng
                #endregion

                #endregion // end insert bp real

            }
            catch (Exception t)
            {
                // Any failure shows the full exception text. Controls already set before the
                // failure keep their new values.
                MessageBox.Show(t.ToString());
            }
        }


        /// <summary>
        /// Without the NBO "Q" permission, the seven fee columns and three fee checkboxes are
        /// disabled. In every case b_nhap_kh ends as "C".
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
        /// Checks four column boxes and disables cuoc_chinh. HIEN_CHK and ctu_moi enable cuoc_chinh
        /// again before they re-run this for units 740, 741 and 743.
        /// </summary>
        private void AN_HIEN_740()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            cuoc_chinh.Enabled = false;
        }
        // hien thi tam chiec chk
        private void HIEN_CHK()
        {
            // Enables thirteen column checkboxes: the same set ctu_moi enables, minus kgia.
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
            // The next index is kept within 0 to count-1, so Down on the last row reloads the same
            // document. The target row's id then goes to CHUYEN_HANG.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int n = gr_ctu.ActiveRow.Index;
                int nRowCount = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (n < nRowCount)
                        n++;
                }
                else
                {
                    if (n > 0)
                        n--;
                }

                b_so_id_ctu = gr_ctu.Rows[n].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }
        private void button6_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user answers Yes and a document is loaded (id not
            // "0"). On success the list is refreshed and the grid emptied.
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    if (b_so_id_ctu == "0") return;

                    DataTable ngoaigiao = new DataTable();
                    object[] p = new object[] { b_so_id_ctu };
                    try
                    {
                        dbsql.P_GOIHAM(p, "CPN_CTU_XOA");
                        P_LKE();
                        ultraDataSource1.Rows.Clear();

                        MessageBox.Show("Xóa bản kê thành công");

                    }
                    catch (SqlException t)
                    {
                        MessageBox.Show("loi: " + t.Message);
                        return;
                    }
                    catch
                    {
                        MessageBox.Show("loi: ");
                        return;
                    }
                }
                catch (Exception t)
                {
                    MessageBox.Show(t.Message);
                }
            }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            // A value of 30000101 from CNG_SO is rejected and focus returns to the date box.
            // Otherwise the list and the two lookup tables are reloaded for the new date.
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
                return;
            }
            P_LKE();
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

            // lam moi se
            // load dữ liệu bảng giá - theo ngày hiện hành
            int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            // se.b_dt_dv_gt is reloaded with the entered date as a yyyyMMdd number and argument 2.
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngay_ht, 2 }, "BP_MA_KGIA_LKE");
            // lam moi se            

        }

    private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
    {
        // The grid's own prompt is turned off. When b_xoa_dong is "K", deletion is always
        // cancelled; otherwise the custom prompt names the count, for example "Bạn muốn bỏ 3 bưu
        // phẩm?", and No cancels.
        e.DisplayPromptMsg = false;
        if (b_xoa_dong == "K")
        {
            e.Cancel = true;
        }
        else
        {
            e.Cancel = false;
            DialogResult result_vcn = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (System.Windows.Forms.DialogResult.No == result_vcn)
                e.Cancel = true;
        }
    }

    private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
    {
        e.DisplayPromptMsg = false;
        // Document rows can never be removed through the grid; button6_Click is the only delete
        // path shown here.
        e.Cancel = true;
    }

    /// <summary>
    /// Resets the form for a new document: it clears the grid and ids, re-enables the column
    /// checkboxes and applies per-unit presets. It fills the name and sending unit only when they
    /// are blank.
    /// </summary>
    private void ctu_moi()
    {
        b_file_bstt = 0;
        gr_lke.Enabled = true;

        b_id_dong_moi = 10001;
        b_chuyen_hang = "0";
        se.b_dt_sk = null;
        // xóa các bưu phẩm hiện thời cho là tạo mới
        gr_nhap(gr_lke, "so_hieu");// xóa trắng luới
        // Both ids go back to "0", so the next save skips nothing and runs the single-partner
        // check.
        b_so_id_ctu = "0";
        b_so_id_sdbs = "0";

        // luu y
        chk_ngay.Visible = false;
        chon_cot(dchi, gr_lke);
        chon_cot(cuoc_chinh, gr_lke);
        chon_cot(cuoc_bs, gr_lke);
        chon_cot(cod, gr_lke);
        chon_cot(kgia, gr_lke);
        // xóa các bưu phẩm hiện thời
        #region RIENG MOT SO BUU CUC LAM
        se.se_nsd ns = se.Fse_KTRA();
        // Unit 380 also passes the phong column through chon_cot.
        if (ns.ma_dvi == "380")
        {
            chon_cot(phong, gr_lke);
        }

        #endregion
        // nhap moi - bo na day roi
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
        if (ns.ma_dvi == "740" || ns.ma_dvi == "741" || ns.ma_dvi == "743")
        {
            AN_HIEN_740();
        }
        // nhap khách
        if (b_nhap_kh == "C")
        {
            // When customer entry is on, the name box is read-only and the ma_kh checkbox is
            // hidden and unchecked, leaving ma_kh editable in the grid. Otherwise a blank name
            // gets a default made of the month/day followed by hour, minute and second digits.
            ten_ctu.ReadOnly = true;
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.AllowEdit;
            ma_kh.Visible = false;
            ma_kh.Checked = false;
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.AllowEdit;
        }
        // neu mo nhap khach
        else
        {
            if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
        }

        // nhap khach het
        ngay_nh.Enabled = true;
        ma_bcuoc.Enabled = true;
        tui_so.Enabled = true;
        ma_nt.Enabled = true;
        // Any currency other than VND shows the rate box, filled from b_tg.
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
            // Exceptions from clearing either session table are ignored, so the reset goes on.
            se.ket_qua.Rows.Clear();
        }
        catch { }
        try
        {
            se.dv_gt.Rows.Clear();
        }
        catch { }
        // The sending unit is set to the user's kvuc only when it is blank, so a value left from a
        // loaded document stays.
        if (tinh_gui.Text.Trim() == "")
        {
            tinh_gui.Text = ns.kvuc;
        }
    }
    }
}
