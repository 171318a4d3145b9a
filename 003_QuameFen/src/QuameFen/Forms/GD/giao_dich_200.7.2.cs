/*
 * Part of the giao_dich_200 form that loads, edits, saves and deletes an entry made of the rows in
 * grid gr_lke. Clicking or arrowing through gr_ctu calls CHUYEN_HANG, which reads the entry
 * through P_CTU_CT, fills the header controls from row 0 and binds the rows to gr_lke.
 * button2_Click reads gr_lke back, checks and normalises each row, serialises the rows to XML and
 * passes them with the header values to CPN_GD_BP_LUU_200_1. b_so_id_ctu carries the loaded
 * entry's id from loading to saving and deleting, with "0" meaning none, and a successful save
 * resets it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using System.Data.SqlClient;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Dynamic;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;

namespace QuameFen.Forms.GD

{
    public partial class giao_dich_200 : Cthuvien.fnhap
    {
        /// <summary>
        /// Save path. Checks run in order and the first failing one shows a message and returns
        /// before anything is sent. The grid is copied to a DataTable and cleaned row by row. The
        /// entry goes to CPN_GD_BP_LUU_200_1 only if the table has rows and t1 ends up non-zero.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // While b_file_bstt is 1, saving has to go through the other save button, so this one
            // stops here.
            if (b_file_bstt == 1)
            {
                MessageBox.Show("Bổ sung thông tin bấm nút Lưu BSTT");
                return;
            }
            // An id shorter than 20 characters counts as absent. Later "0" here makes b_cbao "0"
            // and turns on the per-row bang_cuoc check.
            if (b_so_id_sdbs.Length < 20) b_so_id_sdbs = "0";
            se.se_nsd oko = se.Fse_KTRA();
            string tt_ctu_cbao = "D";

            // tt_ctu_cbao chooses between the two save modes below. "T" is used when the status
            // box reads "Treo", which CHUYEN_HANG shows for an entry whose row 0 has ma_tke other
            // than "0".
            if (trang_thai.Text == "Treo") tt_ctu_cbao = "T";
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
                return;
            }
            DataTable bang_ctu = grid2.Fdt_GRID_BANG(gr_lke);
            // CHUYEN_HANG runs P_HOI_TEN_TAT on the same column under the same unit check when
            // loading, so this converts the displayed ma_kh back before saving.
            if (oko.ma_dvi == "190")
            {
                for (int j = 0; j < bang_ctu.Rows.Count; j++)
                {
                    bang_ctu.Rows[j]["ma_kh"] = P_HOI_MA_kh(bang_ctu.Rows[j]["ma_kh"].ToString());
                }
            }
            for (int j = 0; j < bang_ctu.Rows.Count; j++)
            {
                // Thousands separators are stripped, so "1,250" becomes "1250", and an empty
                // so_kien becomes "0".
                bang_ctu.Rows[j]["kluong_qd"] = bang_ctu.Rows[j]["kluong_qd"].ToString().Replace(",", "");
                if (bang_ctu.Rows[j]["so_kien"].ToString().Trim() == "")
                {
                    bang_ctu.Rows[j]["so_kien"] = "0";
                }
                // Every row takes the sending unit from tinh_gui. CHUYEN_HANG copies it back into
                // tinh_gui from row 0 on load.
                bang_ctu.Rows[j]["ma_dvi_htai"] = tinh_gui.Text;
                bang_ctu.Rows[j]["vung_sau"] = bang_ctu.Rows[j]["vung_sau"].ToString().Replace(" ", "").Replace(" ", "");
                // With chk_bill_td ticked, quan_huyen, dchi, dien_thoai and cod must all be
                // non-empty. The message names the row 1-based, so j = 0 is reported as row 1.
                if (chk_bill_td.Checked)
                {
                    if (bang_ctu.Rows[j]["quan_huyen"].ToString() == "")
                    {
                        MessageBox.Show("loi:Chưa nhập quận huyện dòng " + (j + 1).ToString() + ":loi");
                        return;
                    }
                    if (bang_ctu.Rows[j]["dchi"].ToString() == "")
                    {
                        MessageBox.Show("loi:Chưa nhập địa chỉ dòng " + (j + 1).ToString() + ":loi");
                        return;
                    }
                    if (bang_ctu.Rows[j]["dien_thoai"].ToString() == "")
                    {
                        MessageBox.Show("loi:Chưa nhập điện thoại người nhận dòng " + (j + 1).ToString() + ":loi");
                        return;
                    }

                    if (bang_ctu.Rows[j]["cod"].ToString() == "")
                    {
                        MessageBox.Show("loi:Chưa nhập cod bằng 0 dòng " + (j + 1).ToString() + ":loi");
                        return;
                    }
                }
            }
            // P_DON is applied to so_hieu only when the per-row address checks above are off.
            if (!chk_bill_td.Checked)
            {
                bang.P_DON(ref bang_ctu, "so_hieu");
            }

            string ma_tke = "";
            try
            {

                // The whole block sits inside a catch that swallows every exception. If ma_bcuoc
                // has no selection, SelectedValue.ToString throws, ma_tke stays "" and the checks
                // are skipped. A return inside the block still ends the save.
                if (lenh.FQL_KTRA("khai_thac") != "C")
                {
                    ma_tke = ma_bcuoc.SelectedValue.ToString();
                    if (tt_ctu_cbao == "D")
                    {
                        bang.P_DON(ref bang_ctu, "bang_cuoc");
                    }

                    // Only in "D" mode with no b_so_id_sdbs must every row's bang_cuoc equal the
                    // selected ma_bcuoc value. The first mismatch activates that grid row, using
                    // the same index because the table was built from gr_lke, and stops the save.
                    if (tt_ctu_cbao == "D" & b_so_id_sdbs == "0")
                    {
                        for (int j = 0; j < bang_ctu.Rows.Count; j++)
                        {
                            if (bang_ctu.Rows[j]["bang_cuoc"].ToString() != ma_tke)
                            {
                                MessageBox.Show("Bill " + bang_ctu.Rows[j]["so_hieu"].ToString() + " khác đối tác");
                                gr_lke.Rows[j].Cells["so_hieu"].Activate();
                                return;
                            }
                            try
                            {
                                // A stt that fails int.Parse only shows a message; the loop and
                                // the save carry on.
                                int b_stt_cuc = int.Parse(bang_ctu.Rows[j]["stt"].ToString());
                            }
                            catch
                            {
                                MessageBox.Show("Bill " + bang_ctu.Rows[j]["so_hieu"].ToString() + " Stt không hợp lệ");
                            }

                        }
                    }

                }
            }
            catch
            {

            }
            // For these four b_kieu_cty values an empty or "0" ma_tke falls back to "TUPHAT",
            // which later fills rows without a bang_cuoc.
            if (b_kieu_cty == "740" || b_kieu_cty == "200" || b_kieu_cty == "650" || b_kieu_cty == "000")
            {
                if (ma_tke == "" || ma_tke == "0") ma_tke = "TUPHAT";
            }
            DataTable bang_dv = new DataTable();

            // If copying se.dv_gt throws, a table with one unnamed column and one empty row is
            // serialised instead. Extra rows from b_dt_dv_cd are appended only when present, and
            // failures there are ignored.
            try
            {
                bang_dv = se.dv_gt.Copy();
            }
            catch
            {
                bang_dv.Columns.Add();
                bang_dv.Rows.Add();
            }
            try
            {
                if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref bang_dv, b_dt_dv_cd);
            }
            catch
            {
            }
            bang.P_TENCOL_LOW(ref bang_dv);
            // The table name is set right before bang_xml, which turns the table into the xml_kgia
            // argument.
            bang_dv.TableName = "kgia";
            string xml_kgia = bang.bang_xml(bang_dv);

            DataTable bang_sk = new DataTable();

            // Same fallback pattern as bang_dv: any failure copying se.b_dt_sk leaves a
            // one-column, one-row table.
            try
            {
                bang_sk = se.b_dt_sk.Copy();
            }
            catch
            {
                bang_sk.Columns.Add();
                bang_sk.Rows.Add();
            }
            try
            {
                bang.P_BO_HANG(ref bang_sk, "so_id", "");
            }
            catch
            {
            }
            bang.P_TENCOL_LOW(ref bang_sk);
            bang_sk.TableName = "so_kien";
            string xml_sk = bang.bang_xml(bang_sk);
            // ma_tke is added here and set to "0" on every row in the loop below, and the four
            // columns added next are dropped again before serialisation.
            bang_ctu.TableName = "bp";
            bang_ctu.Columns.Add("ma_tke", typeof(string));

            bang.P_THEM_COL(ref bang_ctu, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });

            string knoi2 = "";
            try
            {
                // With no knoi selection this throws, and knoi2 stays "".
                knoi2 = knoi.SelectedValue.ToString();
            }
            catch
            {

            }
            for (int j = 0; j < bang_ctu.Rows.Count; j++)
            {
                // tinh is overwritten by ma_tinh in either of two cases: VND currency with
                // b_cuoc_qt_vnd "K", or "TN" with b_cuoc_qt_vnd "C". ma_tinh is removed right
                // after, so this is the only point where its value is kept.
                if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                {
                    bang_ctu.Rows[j]["tinh"] = bang_ctu.Rows[j]["ma_tinh"].ToString();
                }
                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                {
                    bang_ctu.Rows[j]["tinh"] = bang_ctu.Rows[j]["ma_tinh"].ToString();
                }
                bang_ctu.Rows[j]["ma_tke"] = "0";
            }
            bang.P_DOI_VTRI(ref bang_ctu, "kluong", "vung_sau");
            bang.P_BO_COT(ref bang_ctu, new string[] { "ma_tinh" });
            bang.P_BO_COT(ref bang_ctu, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi" });

            if (bang_ctu.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: Chưa có bưu phẩm");
            }
            else
            {
                int t1 = 0;
                // "D" mode depends on ktra_th_bp: if it throws, t1 stays 0 and the save is
                // abandoned at the t1 check. Rows left with an empty or "0" bang_cuoc then take
                // ma_tke.
                if (tt_ctu_cbao == "D")
                {
                    try
                    {
                        t1 = ktra_th_bp(ref bang_ctu);
                    }
                    catch (Exception rx)
                    {
                        MessageBox.Show("Lỗi:" + rx.Message);
                    }
                    for (int j = 0; j < bang_ctu.Rows.Count; j++)
                    {
                        if (bang_ctu.Rows[j]["bang_cuoc"].ToString() == "" || bang_ctu.Rows[j]["bang_cuoc"].ToString() == "0")
                        {
                            bang_ctu.Rows[j]["bang_cuoc"] = ma_tke;
                        }
                    }
                }
                else if (tt_ctu_cbao == "T")
                {
                    t1 = 1;
                    for (int j = 0; j < bang_ctu.Rows.Count; j++)
                    {
                        for (int m = 0; m < bang_ctu.Columns.Count; m++)
                        {
                            if (bang_ctu.Rows[j][m].ToString() == "") bang_ctu.Rows[j][m] = "0";
                        }
                        bang_ctu.Rows[j]["ma_dvi"] = oko.ma_dvi;
                        bang_ctu.Rows[j]["bang_cuoc"] = ma_tke;

                    }
                }
                if (t1 == 0) return;

                // This local hides the trang_thai control for the rest of the block. It is "C"
                // only when chk_ngay is both ticked and visible, and it is sent as the last
                // procedure argument.
                string trang_thai = "K";
                if (chk_ngay.Checked & chk_ngay.Visible) trang_thai = "C";
                string xml_bp = bang.bang_xml(bang_ctu);
                // Removes the XML character reference for the U+001F control character from the
                // serialised rows.
                xml_bp = xml_bp.Replace("&#x1F;", "");
                int ngay_ht = 0;
                // Text containing "/" goes through chuyen.CNG_SO on its first 10 characters.
                // Otherwise the text is read as ddMMyyyy and rebuilt as the integer yyyyMMdd from
                // characters 4–7, 2–3 and 0–1, the reverse of the conversion in CHUYEN_HANG.
                if (ngay_nh.Text.Contains("/")) ngay_ht = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10)); else
                {
                    ngay_ht = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                }

                int tui_so = 0;
                try
                {
                    // A non-numeric tui_so is sent as 0. The local hides the control, so the
                    // control is read through this.
                    tui_so = int.Parse(this.tui_so.Text);
                }
                catch
                {
                }
                string ma_nt = this.ma_nt.Text;

                string b_cbao = "0";
                // b_cbao is "1" only when a b_so_id_sdbs of at least 20 characters survived the
                // reset at the top.
                if (b_so_id_sdbs != "0") b_cbao = "1";
                // b_so_id_ctu is "0" for a new entry, or the id set by CHUYEN_HANG for a loaded
                // one.
                object[] p = { xml_bp, xml_kgia, ngay_ht, ten_ctu.Text, b_so_id_ctu, tui_so, ma_nt, tt_ctu_cbao, b_cbao, knoi2, gio_nh.Text, trang_thai };

                try
                {
                    dbsql.P_GOIHAM(p, "CPN_GD_BP_LUU_200_1");
                    // All of this reset runs only after the procedure call succeeds. On an
                    // exception the grid, b_so_id_ctu and b_nhap_file keep their values, so the
                    // user can correct and save again.
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    se.b_dt_sk = null;
                    P_LKE();
                    b_so_id_ctu = "0";
                    b_nhap_file = 0;
                    button5.Focus();
                }
                catch (SqlException ts)
                {
                    MessageBox.Show("loi: " + ts.Message);
                }
                catch (Exception ts)
                {
                    MessageBox.Show("loi: " + ts.Message);
                }

            }

        }
        private string P_LO_TRINH(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht, string b_buu_cuc, string b_so_id)
        {

            return "";
        }
        /// <summary>
        /// Loads the active gr_ctu row; "0" as the id makes CHUYEN_HANG read so_id_ctu from that
        /// row.
        /// </summary>
        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG("0", "0");
        }
        /// <summary>
        /// Load path. The form state is reset first, the entry is read into three tables, and row 0
        /// of the first table drives the header controls. Any exception, such as an empty first
        /// table or no active row, shows the full exception text and leaves the form partly filled.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            se.se_nsd oko = se.Fse_KTRA();
            se.b_dt_sk = null;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "1";
            // HIEN_CHK re-enables the column toggles on every load, undoing AN_HIEN_740 from a
            // previous entry before it may be applied again below.
            HIEN_CHK();
            b_so_id_sdbs = "0";
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            // b_nhap_kh, read from the nhap_kh permission, is forced to "K" for entry dates before
            // the fixed yyyyMMdd cut-off or when the M right is held. When it ends up "C", ma_kh
            // and possibly ten_ctu are locked at the end of the load.
            int i = chuyen.CNG_SO(ngay_nh.Text);
            if (i < 20140915) b_nhap_kh = "K";
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            try
            {
                gr_lke.Enabled = true;
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;

                DataSet ds1 = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable bang_ctu = ds1.Tables[0];
                // Both session tables are emptied; failures, such as a null table, are ignored.
                // se.dv_gt is replaced only if the third result table has rows, otherwise it stays
                // empty.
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
                DataTable bang_so_cod = ds1.Tables[1].Copy();
                bang.P_DON(ref bang_so_cod, "so_cod");

                // vat "0" clears chk_vat, and any other value ticks it. For three unit codes it is
                // always ticked and locked.
                if (bang_ctu.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false;
                else chk_vat.Checked = true;
                if (oko.ma_dvi == "170" || oko.ma_dvi == "171" || oko.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                if (ds1.Tables[2].Rows.Count > 0) se.dv_gt = ds1.Tables[2].Copy();
                string ten_ctu2 = bang_ctu.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(bang_ctu.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = bang_ctu.Rows[0]["ng_nhan"].ToString();
                }
                try
                {
                    string ma_nt2 = bang_ctu.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = ma_nt2;
                }
                catch
                {

                }
                ma_nt.Enabled = false;
                // A non-"0" ma_tke on row 0 shows "Treo", which makes button2_Click save in "T"
                // mode.
                if (bang_ctu.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
                try
                {
                    knoi.SelectedValue = bang_ctu.Rows[0]["knoi"].ToString();
                }
                catch
                {
                }
                try
                {
                    gio_nh.Text = bang_ctu.Rows[0]["gio_nh"].ToString();
                }
                catch
                {

                }
                // bang_ctu2 is copied after ma_nt and gio_nh are removed but before ma_tke is, so
                // ma_tke remains available for colouring rows while the grid gets the table
                // without it.
                bang.P_BO_COT(ref bang_ctu, "ma_nt");
                bang.P_BO_COT(ref bang_ctu, "gio_nh");
                DataTable bang_ctu2 = bang_ctu.Copy();
                bang.P_BO_COT(ref bang_ctu, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(bang_ctu.Rows[0]["nsd"]);
                // USD amounts get a mask with two decimals for unit "231" and four for others.
                if (ma_nt.Text == "USD")
                {
                    string mat2 = "###.###.###";
                    if (oko.ma_dvi == "231") mat2 += ".##";
                    else mat2 += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = mat2;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = mat2;

                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = mat2;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = mat2;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = mat2;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = mat2;
                }
                for (int j = 0; j < bang_ctu.Rows.Count; j++)
                {
                    bang_ctu.Rows[j]["ch_ct"] = "0";
                    if (oko.ma_dvi == "190")
                    {
                        bang_ctu.Rows[j]["ma_kh"] = P_HOI_TEN_TAT(bang_ctu.Rows[j]["ma_kh"].ToString());
                    }
                    // stt is renumbered 1..n, which keeps it parseable by the stt check in
                    // button2_Click.
                    bang_ctu.Rows[j]["stt"] = j + 1;
                }
                bang.bang_ultra(ref ultraDataSource1, bang_ctu);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                // Row j of bang_ctu2 matches grid row j because both come from the same table
                // order. Rows with a non-"0" ma_tke are painted cyan.
                for (int j = 0; j < bang_ctu2.Rows.Count; j++)
                {
                    if (bang_ctu2.Rows[j]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[j].CellAppearance.BackColor = Color.Cyan;

                    }
                }
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }
                // With more than one row, ma_nt, tu_dvi and tinh_gui are locked; a single-row
                // entry unlocks them.
                if (bang_ctu.Rows.Count > 1)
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
                ten_ctu.Text = ten_ctu2;

                // A two-character tinh marks "QT", otherwise "TN". button2_Click reads tn_qt back
                // when deciding whether to copy ma_tinh into tinh.
                if (bang_ctu.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = bang_ctu.Rows[0]["bang_cuoc"].ToString();
                if (bang_ctu.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && bang_ctu.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = bang_ctu.Rows[0]["ma_dvi_htai"].ToString();
                }
                chung_tu_tong(gr_lke);

                string xx2 = bang_ctu.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is stored as yyyyMMdd text and shown as ddMMyyyy, the form that
                // button2_Click parses back.
                ngay_nh.Text = xx2.Substring(6, 2) + xx2.Substring(4, 2) + xx2.Substring(0, 4);
                se.b_dt_dv = dbsql.Fdt_LKE(new object[]{ 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                if (oko.ma_dvi == "740" || oko.ma_dvi == "741" || oko.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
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
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                }
            }
            catch (Exception r)
            {
                MessageBox.Show(r.ToString());
            }
        }

        /// <summary>
        /// Without the Q right, seven amount columns and three editors are disabled. b_nhap_kh is
        /// set to "C" either way.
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
        private void AN_HIEN_740()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            cuoc_chinh.Enabled = false;

        }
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
            so_kien.Enabled = true;
        }
        /// <summary>
        /// Computes the neighbouring row index itself, clamped to the grid. For example, with 5
        /// rows and index 4, Down stays at 4 and Up from 0 stays at 0. It then loads that row's
        /// entry.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int rowindex = gr_ctu.ActiveRow.Index;
                int numrows = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (rowindex < (numrows)) rowindex = rowindex + 1;
                }
                else
                {
                    if (rowindex > 0) rowindex = rowindex - 1;
                }
                b_so_id_ctu = gr_ctu.Rows[rowindex].Cells["so_id_ctu"].Value.ToString().Trim();

                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // b_so_id_ctu "0" means nothing is loaded, so there is nothing to delete.
                    if (b_so_id_ctu == "0") return;
                    object[] p1 = { b_so_id_ctu};
                    try
                    {
                        dbsql.P_GOIHAM(p1, "CPN_CTU_XOA");
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (SqlException t1)
                    {
                        MessageBox.Show("loi: " + t1.Message);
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
        }
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            // CNG_SO returning 30000101 is the invalid-date result here, and focus is sent back to
            // the field. A valid date reloads the list and the two lookup tables for that date.
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
            }
            else
            {
                P_LKE();
                se.b_dt_dv = dbsql.Fdt_LKE(new object[]{ 1 }, "BP_MA_TSC_XEM_CTIET");
                int gt_ngay = chuyen.CNG_SO(ngay_nh.Text);
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[]{ gt_ngay, 2 }, "BP_MA_KGIA_LKE");
            }

        }
        /// <summary>
        /// The grid's own prompt is replaced. b_xoa_dong "K" blocks every row deletion, and
        /// otherwise the user confirms with a count of the selected rows.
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
                DialogResult r = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.No == r) e.Cancel = true;
            }
        }
        /// <summary>
        /// Deleting rows in gr_ctu is always cancelled; whole entries are removed through
        /// button6_Click instead.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {

            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
    }
}
