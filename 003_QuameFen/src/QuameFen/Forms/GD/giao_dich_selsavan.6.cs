/*
 * Handles a parcel-entry form's voucher workflow: saving the grid of parcels, loading a chosen
 * voucher back for editing, deleting a voucher and reacting to date changes and row deletions. The
 * save handler copies gr_lke into a DataTable, checks and normalises each row, picks a default
 * rate code by office, and packs the rows and the se.dv_gt table into strings for a stored
 * procedure. Loading goes through CHUYEN_HANG, which fills the header fields and grid from
 * P_CTU_CT and applies per-office enable rules. The form-level fields b_so_id_ctu, b_so_id_sdbs,
 * b_nhap_kh and the status text in trang_thai link loading to saving. After a save or delete,
 * P_LKE refreshes the voucher list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Web.Services;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;


namespace QuameFen.Forms.GD {
    public partial class giao_dich_selsavan : fnhap {
        /// <summary>
        /// Saves the voucher shown in gr_lke. Status "Treo" saves with mode T and fills in values.
        /// Any other status saves with mode D, which runs checks and ktra_th_bp. Each failed check
        /// shows a message and returns before anything is sent.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            if (b_so_id_sdbs != "0" && trang_thai.Text != "Treo") {
                if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1") {
                }
            }


            se.se_nsd dv = se.Fse_KTRA();
            string b_thai = "D";
            if (trang_thai.Text == "Treo") b_thai = "T";
            // A voucher name is required before any row is processed.
            if (ten_ctu.Text.ToString().Trim() == "") {
                MessageBox.Show("Nhập tên chứng từ"); ten_ctu.Focus(); return;
            }
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);

            // Weights arrive as formatted text and are reduced to bare numbers. For example,
            // "1,500" becomes "1500" and "2.000000" becomes "2", because the longest zero suffix
            // is removed first.
            for (int i = 0; i < dt.Rows.Count; i++) {
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");

                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0", "");

                // Every row takes the sending unit from tinh_gui before it is saved.
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                // A ma_tinh of length 3 or 4 aborts the whole save, and the message shows the
                // row's 1-based position.
                if (dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4) {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }

                se.se_nsd c = se.Fse_KTRA();
                // Office 570 cannot save a row whose vung_sau text contains "01,13".
                if (c.ma_dvi == "570") {
                    if (dt.Rows[i]["vung_sau"].ToString().Contains("01,13")) {
                        MessageBox.Show("Lỗi: dịch vụ " + dt.Rows[i]["vung_sau"].ToString()); return;
                    }
                }
            }

            if (!chk_bill_td.Checked) {
                bang.P_DON(ref dt, "so_hieu");
            }

            string ma_bc = "";
            try {
                // The partner rate code is read from ma_bcuoc only when the khai_thac permission
                // is not "C". If SelectedValue is null, the empty catch leaves ma_bc as "", and
                // the office defaults below apply.
                if (lenh.FQL_KTRA("khai_thac") != "C") {
                    ma_bc = ma_bcuoc.SelectedValue.ToString();
                    if (b_thai == "D") {
                        bang.P_DON(ref dt, "bang_cuoc");
                    }
                    // For a new D-mode voucher (b_so_id_sdbs "0"), every row's bang_cuoc must
                    // equal the chosen partner. The first mismatch activates the grid cell at the
                    // same index, which assumes the grid rows and dt rows are in the same order.
                    if (b_thai == "D" & b_so_id_sdbs == "0") {
                        for (int i = 0; i < dt.Rows.Count; i++) {
                            if (dt.Rows[i]["bang_cuoc"].ToString() != ma_bc) {
                                MessageBox.Show("Bill " + dt.Rows[i]["so_hieu"].ToString() + " khác đối tác");
                                gr_lke.Rows[i].Cells["so_hieu"].Activate(); return;
                            }
                            // A stt value that will not parse only shows a message. The loop
                            // continues and the save is not stopped.
                            try {
                                int a = (int.Parse(dt.Rows[i]["stt"].ToString()));
                            }
                            catch { MessageBox.Show("Bill " + dt.Rows[i]["so_hieu"].ToString() + " Stt không hợp lệ"); }
                        }
                    }
                }
            }
            catch { }
            // Offices in this list, or a company type of "560", get the default rate code
            // "TUPHAT". Each default below applies only while ma_bc is still "" or "0", so an
            // earlier choice is never replaced.
            if (

                dv.ma_dvi == "650" || dv.ma_dvi == "680" || dv.ma_dvi == "681" || dv.ma_dvi == "682" || dv.ma_dvi == "683" || dv.ma_dvi == "160" ||
                dv.ma_dvi == "260" || dv.ma_dvi == "261" || dv.ma_dvi == "262" || dv.ma_dvi == "710" || dv.ma_dvi == "720" || dv.ma_dvi == "730" ||
                dv.ma_dvi == "740" || dv.ma_dvi == "170" || dv.ma_dvi == "171" || dv.ma_dvi == "172" || dv.ma_dvi == "680" || dv.ma_dvi == "681" ||
                dv.ma_dvi == "682" || dv.ma_dvi == "683" || dv.ma_dvi == "684" || dv.ma_dvi == "685" || dv.ma_dvi == "686" || dv.ma_dvi == "687" ||
                dv.ma_dvi == "688" || dv.ma_dvi == "689" || dv.ma_dvi == "690" || dv.ma_dvi == "691" || dv.ma_dvi == "760" || dv.ma_dvi == "144" ||
                dv.ma_dvi == "141" || dv.ma_dvi == "140" || dv.ma_dvi == "180" || dv.ma_dvi == "181" || dv.ma_dvi == "182" || dv.ma_dvi == "183" ||
                dv.ma_dvi == "184" || dv.ma_dvi == "110" || dv.ma_dvi == "120" || dv.ma_dvi == "150" || dv.ma_dvi == "190" || dv.ma_dvi == "641" ||
                dv.ma_dvi == "280" || dv.ma_dvi == "300" || dv.ma_dvi == "260" || dv.ma_dvi == "310" || dv.ma_dvi == "320" || dv.ma_dvi == "330" ||
                dv.ma_dvi == "350" || dv.ma_dvi == "642" || dv.ma_dvi == "380" || dv.ma_dvi == "390" || dv.ma_dvi == "400" || dv.ma_dvi == "290" ||
                dv.ma_dvi == "420" || dv.ma_dvi == "430" || dv.ma_dvi == "440" || dv.ma_dvi == "460" || dv.ma_dvi == "500" || dv.ma_dvi == "220" ||
                dv.ma_dvi == "340" || dv.ma_dvi == "660" || dv.ma_dvi == "631" || dv.ma_dvi == "550" || dv.ma_dvi == "510" || dv.ma_dvi == "580" ||
                dv.ma_dvi == "240" || dv.ma_dvi == "590" || dv.ma_dvi == "570" || dv.ma_dvi == "100" || dv.ma_dvi == "820" || dv.ma_dvi == "531" ||
                dv.ma_dvi == "480" || dv.ma_dvi == "150"
                
               || b_kieu_cty == "560"

              ) {
                if (ma_bc == "" || ma_bc == "0") ma_bc = "TUPHAT";
            }
            if (dv.ma_dvi == "530" || dv.ma_dvi == "533" || dv.ma_dvi == "534" || dv.ma_dvi == "535") {
                if (ma_bc == "" || ma_bc == "0") ma_bc = "VIPTP";
            }
            if (dv.ma_dvi == "630") {
                if (ma_bc == "" || ma_bc == "0") ma_bc = "ASEAN";
            }
            // If copying se.dv_gt throws, a table with one column and one row takes its place, so
            // the string built from it still has content.
            DataTable dthang2 = new DataTable();
            try {
                dthang2 = se.dv_gt.Copy();
            }
            catch {
                dthang2.Columns.Add();
                dthang2.Rows.Add();
            }
            try {
                // Rows from b_dt_dv_cd are appended to this table. Any error is ignored, and the
                // table is kept as it was.
                if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref dthang2, b_dt_dv_cd);
            }
            catch { }
            bang.P_TENCOL_LOW(ref dthang2);
            dthang2.TableName = "kgia";
            // The resulting string is the second argument of the stored procedure.
            string dv_gt = bang.bang_xml(dthang2);

            DataTable dthang3 = new DataTable();
            try {
                dthang3 = se.b_dt_sk.Copy();
            }
            catch {
                dthang3.Columns.Add();
                dthang3.Rows.Add();
            }
            try {
                bang.P_BO_HANG(ref dthang3, "so_id", "");
            }
            catch { }
            bang.P_TENCOL_LOW(ref dthang3);
            dthang3.TableName = "so_kien";
            string so_kien = bang.bang_xml(dthang3);
            string nsd = "";
            try {
                nsd = dt.Rows[0]["nsd"].ToString().Trim();
            }
            catch { }
            // Every row gets ma_tke "0" in the loop below. The extra columns added here are
            // dropped again before serialisation.
            dt.TableName = "bp";
            dt.Columns.Add("ma_tke",typeof(string));
            bang.P_THEM_COL(ref dt, "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv");
            string ma_dthu;
            try {
                ma_dthu = knoi.SelectedValue.ToString();
            }
            catch { ma_dthu = ""; }
            // b_cuoc_qt_vnd becomes "K" for offices outside this list. For listed offices it keeps
            // its current value, which decides which province column wins in the loop below.
            if (dv.ma_dvi != "680" & dv.ma_dvi != "681" & dv.ma_dvi != "682" & dv.ma_dvi != "683" &
                dv.ma_dvi != "684" & dv.ma_dvi != "685" & dv.ma_dvi != "686" & dv.ma_dvi != "687" &
                dv.ma_dvi != "688" & dv.ma_dvi != "689" & dv.ma_dvi != "690" & dv.ma_dvi != "691" &
                dv.ma_dvi != "270" & dv.ma_dvi != "490" & dv.ma_dvi != "320" & dv.ma_dvi != "550" &
                dv.ma_dvi != "530" & dv.ma_dvi != "531" & dv.ma_dvi != "533" & dv.ma_dvi != "751" & 
                dv.ma_dvi != "750" && dv.ma_dvi != "840" && dv.ma_dvi != "841" && dv.ma_dvi != "842") b_cuoc_qt_vnd = "K";
            // With "K" and VND, tinh takes ma_tinh. With "C", domestic (TN) copies ma_tinh into
            // tinh, while international (QT) copies tinh back into ma_tinh. Only tinh survives,
            // because ma_tinh is dropped at the next step.
            for (int i = 0; i < dt.Rows.Count; i++) {
                if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K") {
                    dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();
                }
                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C") {
                    dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();
                }
                if (tn_qt.Text == "QT" & b_cuoc_qt_vnd == "C") {
                    dt.Rows[i]["ma_tinh"] = dt.Rows[i]["tinh"].ToString();
                }
                dt.Rows[i]["ma_tke"] = "0";
            }

            bang.P_DOI_VTRI(ref dt, "kluong", "vung_sau");

                bang.P_BO_COT(ref dt, "ma_tinh");
                bang.P_BO_COT(ref dt, "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi");
                // The empty check comes after the column drops, so a grid with no rows stops here
                // with a message.
                if (dt.Rows.Count == 0) {
                    MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                    return;
                }
                int ktra_them = 0;
                // In D mode, ktra_th_bp decides whether the save goes on. If it throws, the
                // message is shown and ktra_them stays 0, so the save is abandoned further down.
                if (b_thai == "D") {
                    try {
                        ktra_them = ktra_th_bp(ref dt);
                    } catch (Exception p) {
                        MessageBox.Show("Lỗi:" + p.Message);
                    }
                    for (int i = 0; i < dt.Rows.Count; i++) {
                        // Only rows with a blank or "0" rate code take ma_bc. Rows that already
                        // have a partner keep it.
                        if (dt.Rows[i]["bang_cuoc"].ToString() == "" || dt.Rows[i]["bang_cuoc"].ToString() == "0") {
                            dt.Rows[i]["bang_cuoc"] = ma_bc;
                        }
                    }
                }
                else if (b_thai == "T") {
                    // T mode skips the checks. Every blank cell becomes "0", and every row is
                    // stamped with the user's office and ma_bc.
                    ktra_them = 1;
                    for (int i = 0; i < dt.Rows.Count; i++) {
                        for (int c = 0; c < dt.Columns.Count; c++) {
                            if (dt.Rows[i][c].ToString() == "") dt.Rows[i][c] = "0";
                        }
                        dt.Rows[i]["ma_dvi"] = dv.ma_dvi;
                        dt.Rows[i]["bang_cuoc"] = ma_bc;
                    }
                }
                if (ktra_them == 0) {
                    return;
                }

                string ngay_qt = "K";
                // ngay_qt is "C" only when chk_ngay is both checked and visible.
                if (chk_ngay.Checked && chk_ngay.Visible) ngay_qt = "C";

                // Ampersands and apostrophes in the generated row string are replaced with entity
                // forms before the string is passed to the procedure.
                string bang_xml = bang.bang_xml(dt).Replace("&", "&amp;").Replace("'", "&apos;");  //bill
                int ngay = 0;
                // Text containing "/" is converted by chuyen.CNG_SO on its first 10 characters.
                // Otherwise the text must be at least 8 digits in day-month-year order, which are
                // rearranged: "12345678" becomes "5678" + "34" + "12", giving 56783412.
                if (ngay_nh.Text.Contains("/")) ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                else {
                    ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }

                int tui_so1 = 0;
                try {
                    // A bag number that does not parse is sent as 0.
                    tui_so1 = int.Parse(tui_so.Text);
                }
                catch { }
                string ma_nt1 = ma_nt.Text;
                string bill_tong1 = "";
                bill_tong1 = bill_tong.Text;
                string b_tai_cho = "0";
                // b_tai_cho is "1" whenever b_so_id_sdbs is not "0".
                if (b_so_id_sdbs != "0") b_tai_cho = "1";

                // The stored procedure reads these arguments by position, so their order must
                // match its parameter list.
                object[] p_so = new object[] { 
                                                 bang_xml, dv_gt,
                                                 ngay, ten_ctu.Text,b_so_id_ctu,
                                                 tui_so1,
                                                 ma_nt1,b_thai,b_tai_cho,ma_dthu,gio_nh.Text,ngay_qt,bill_tong1
                                             };
                try {
                    // The stored procedure is called only when b_kieu_cty is "560". The reset that
                    // follows runs in either case, but it is skipped if the call throws, so the
                    // user's input stays on screen.
                    if (b_kieu_cty == "560") {
                        dbsql.P_GOIHAM(p_so, "CPN_GD_BP_LUU_590");
                    }

                    // The reset clears the grid and se.b_dt_sk, refreshes the list and sets
                    // b_so_id_ctu to "0", so the next save starts a new voucher.
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;                                        
                    se.b_dt_sk = null;
                    P_LKE(); b_so_id_ctu = "0";
                    ten_ctu.Text = "";
                    bill_tong.Text = "";
                    button5.Focus();
                }
                catch (SqlException ex) { MessageBox.Show("loi: " + ex.Message); }
                catch (Exception e1) { MessageBox.Show("loi: " + e1.Message); }
            
        }
        /// <summary>
        /// A click loads the voucher in gr_ctu's active row. Passing "0" for the id tells
        /// CHUYEN_HANG to read it from that row.
        /// </summary>
        private void gr_ctu_Click(object sender, EventArgs e) {
            CHUYEN_HANG("0", "0");
        }
        /// <summary>
        /// Loads voucher b_id_ctu, or the active gr_ctu row when it is "0", into the header fields
        /// and gr_lke. P_CTU_CT supplies the rows in table 0 and services in table 2, and table 2
        /// replaces se.dv_gt only when it has rows. First row values fill the header, ma_tke sets
        /// the status that decides the next save mode, and office and permission rules set which
        /// fields can be edited. An empty table 0 makes Rows[0] throw, and the catch shows the full
        /// exception text.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id) {
            se.se_nsd dv = se.Fse_KTRA();
            se.b_dt_sk = null;
            // b_so_id_sdbs is reset to "0" here, so a reload counts as a new edit for the checks
            // in the save handler.
            b_id_dong_moi = 10001;
            if(dv.ma_dvi != "520")
            {
                HIEN_CHK();
            }else
            {
                cod.Enabled = true;
                cod.Checked = true;
            }
            
            b_so_id_sdbs = "0";
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int ngay_kt = chuyen.CNG_SO(ngay_nh.Text);
            // b_nhap_kh is forced to "K" when the date is below 20140915, or when the CPN/NBO/M
            // permission returns "C".
            if (ngay_kt < 20140915) b_nhap_kh = "K";
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            try {
                gr_lke.Enabled = true;
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt = ds.Tables[0];
                try {
                    se.ket_qua.Rows.Clear();
                }
                catch { }
                try {
                    se.dv_gt.Rows.Clear();

                }
                catch { }
                DataTable dthang3 = ds.Tables[1].Copy();
                bang.P_DON(ref dthang3, "so_cod");
                // The VAT box follows the first row's vat value. Offices 170, 171 and 640 always
                // have it checked and locked.
                if (dt.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false;
                else chk_vat.Checked = true;
                if (dv.ma_dvi == "170" || dv.ma_dvi == "171" || dv.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                if (ds.Tables[2].Rows.Count > 0) se.dv_gt = ds.Tables[2].Copy();
                string ten_ctu1 = dt.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                }
                try {
                    string ma_nt1 = dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = ma_nt1;
                }
                catch { }
                // ma_nt is disabled here but re-enabled further down when the voucher has a single
                // row.
                ma_nt.Enabled = false;
                // A non-"0" ma_tke on the first row marks the voucher "Treo", and the next save
                // then runs in T mode.
                if (dt.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
                try
                {
                    knoi.SelectedValue = dt.Rows[0]["knoi"].ToString();
                }
                catch { }
                try {
                    gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                }
                catch { }
                bang.P_BO_COT(ref dt, "ma_nt");
                bang.P_BO_COT(ref dt, "gio_nh");
                // dthang keeps ma_tke so rows can be coloured after ma_tke is dropped from the
                // bound table.
                DataTable dthang = dt.Copy();
                bang.P_BO_COT(ref dt, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                // USD amounts use the display format "###.###.###" plus ".##" for office 231, or
                // ".####" for every other office.
                if (ma_nt.Text == "USD")
                {
                    string sao = "###.###.###";
                    if (dv.ma_dvi == "231") sao += ".##";
                    else sao += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = sao;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = sao;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = sao;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = sao;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = sao;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = sao;
                }
                // Row numbers are rewritten 1..n, which gives every row a stt that parses at save
                // time.
                for (int i = 0; i < dt.Rows.Count; i++) {
                    dt.Rows[i]["ch_ct"] = "0";
                    dt.Rows[i]["stt"] = i + 1;
                }
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                // Rows with a non-"0" ma_tke are coloured cyan by position, which relies on the
                // grid keeping dthang's row order.
                for (int i = 0; i < dthang.Rows.Count; i++)
                {
                    if (dthang.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }
                String bill_tong1="";
                bill_tong1 = dt.Rows[0]["bill_tong"].ToString();
               

                // With more than one row, currency, source unit and sending province are locked,
                // so all rows keep the same values. A single-row voucher leaves them editable.
                if (dt.Rows.Count > 1) {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                } else {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = true;
                    tu_dvi.Enabled = true;
                    tinh_gui.Enabled = true;
                }
                ten_ctu.Text = ten_ctu1;
                bill_tong.Text = bill_tong1;
                // A two-character province code marks the voucher as international (QT). Any other
                // length marks it domestic (TN). The save loop uses this to pick the province
                // column.
                if (dt.Rows[0]["tinh"].ToString().Length == 2) {
                    tn_qt.Text = "QT";
                } else {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui is replaced only when the stored unit is not blank and not "0".
                if (dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                }
                chung_tu_tong(gr_lke);

                // ngay_ht is read as 8 digits in year-month-day order and rearranged for display,
                // the reverse of the save conversion: "12345678" becomes "78" + "56" + "1234",
                // giving "78561234".
                string ngay_v = dt.Rows[0]["ngay_ht"].ToString();
                ngay_nh.Text = ngay_v.Substring(6, 2) + ngay_v.Substring(4, 2) + ngay_v.Substring(0, 4);
                se.b_dt_dv = dbsql.Fdt_LKE(new object[]{1}, "BP_MA_TSC_XEM_CTIET");
                //+++++++++++++++++++++++++++++++++++++Treo goi++++++++++++++++++++++++++++++++++++++++++++++++++

                CT_TREO();

                //++++++++++++++++++++++++++++++++++++Treo goi++++++++++++++++++++++++++++++++++++++++++++++++++
                if (dv.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }
                if (dv.ma_dvi == "740" || dv.ma_dvi == "741")
                {
                    AN_HIEN_740();
                }
                // b_nhap_kh is "C" either from the permission above or from AN_HIEN_520. In that
                // case ma_kh cannot be edited, and the voucher name is editable only with the
                // CPN/NBO/Q permission.
                if (b_nhap_kh == "C") {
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
            catch (Exception e1) {
                MessageBox.Show(e1.ToString());
            }
        }
        /// <summary>
        /// Without the CPN/NBO/Q permission, the fee columns and fee fields for office 520 are
        /// disabled. b_nhap_kh is set to "C" in every case, so the customer-column lock in
        /// CHUYEN_HANG also applies.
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
        /// Office 740 and 741 defaults: four option boxes are checked and cuoc_chinh is disabled.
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
        /// Re-enables the entry controls for offices other than 520, undoing locks left by an
        /// earlier load. Office 520 enables only cod.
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
        /// The arrow key's target row is worked out before the grid moves and is kept within the
        /// list bounds. For example, Down on the last of 5 rows stays at index 4, and that voucher
        /// is loaded.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) {
                int c_row = gr_ctu.ActiveRow.Index;
                int s_row = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down) {
                    if (c_row < s_row) c_row += 1;
                }
                else {
                    if (c_row > 0) c_row -= 1;
                }

                b_so_id_ctu = gr_ctu.Rows[c_row].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }
        /// <summary>
        /// After the user confirms, the voucher is deleted through CPN_CTU_XOA. Nothing happens
        /// when no voucher is loaded (b_so_id_ctu "0").
        /// </summary>
        private void button6_Click(object sender, EventArgs e) {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) {
                try {
                    if (b_so_id_ctu == "0") return;
                    DataTable dt = new DataTable();
                    object[] p_so = new object[] { 
                    b_so_id_ctu
                    };
                    try {
                        dbsql.P_GOIHAM(p_so, "CPN_CTU_XOA");
                        // The voucher list is refreshed and the parcel grid cleared only after the
                        // procedure succeeds. A failure shows the message and returns.
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (SqlException ex) {
                        MessageBox.Show("loi: " + ex.Message); return;
                    }
                    catch {
                        MessageBox.Show("loi: "); return;
                    }
                }
                catch (Exception e1) {
                    MessageBox.Show(e1.Message);
                }
            }
            else {
            }
        }
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e) {
        }
        private void ngay_nh_Leave(object sender, EventArgs e) {
            // A chuyen.CNG_SO result of 30000101 keeps focus in the date box and skips every
            // refresh.
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101) {
                MessageBox.Show("loi:ngay khong hop le:loi"); ngay_nh.Focus(); return;
            }
            else {
                // A valid date reloads the voucher list, se.b_dt_dv and the date's se.b_dt_dv_gt.
                P_LKE();
                se.b_dt_dv = dbsql.Fdt_LKE(new object[]{1}, "BP_MA_TSC_XEM_CTIET");
                int ngay = chuyen.CNG_SO(ngay_nh.Text);
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[]{ngay, 2}, "BP_MA_KGIA_LKE");
            }
        }

        /// <summary>
        /// The grid's built-in prompt is replaced by this handler's own Yes/No prompt with the row
        /// count. b_xoa_dong "K" blocks every deletion without asking.
        /// </summary>
        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e) {
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K") {
                e.Cancel = true;
                return;
            }
            
            e.Cancel = false;
            DialogResult result = MessageBox.Show(@"Bạn muốn bỏ " + e.Rows.Length + @" bưu phẩm?",
                "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.No == result) e.Cancel = true;

        }

        /// <summary>
        /// Deleting rows from the voucher list is always cancelled, so vouchers are removed only
        /// through button6_Click.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e) {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }

        
      
    }
}
