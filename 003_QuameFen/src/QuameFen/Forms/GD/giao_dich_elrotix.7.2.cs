/*
 * Handles one shipment document (chứng từ) on a WinForms screen: it loads a document's items into
 * the gr_lke grid, checks and reshapes them, and saves them back through stored procedures called
 * via dbsql. Choosing a document in gr_ctu, by click or arrow key, runs CHUYEN_HANG, which fills
 * the header fields and the grid and sets the form state that button2_Click later reads. That
 * state includes trang_thai ("Treo" or not), tn_qt, ma_bcuoc, tinh_gui and b_so_id_ctu.
 * button2_Click validates each row, builds XML for the items, the dv_gt rows and the so_kien rows,
 * and calls CPN_GD_BP_LUU_KVIET_1. On success it resets the grid and b_so_id_ctu to "0", so the
 * next save starts a new document. Session tables under Cthuvien.se (dv_gt, b_dt_sk, b_dt_dv,
 * b_dt_dv_gt) are shared between loading, saving and the date handler.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using System.Management;
using ClosedXML.Excel;
using Infragistics.Win.UltraWinGrid;
using DataTable = System.Data.DataTable;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : Cthuvien.fnhap
    {
        /// <summary>
        /// Saves the grid's items as a document. Any failed check shows a message and returns
        /// before the database call, so nothing is saved.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            
            // While b_file_bstt is 1, this button refuses to save and points the user to the
            // separate BSTT save button instead.
            if (b_file_bstt == 1)
            {
                MessageBox.Show("Bổ sung thông tin bấm nút Lưu BSTT");
                return;
            }
            {
                if (b_so_id_sdbs!="0" && trang_thai.Text!="Treo")
                {
                    if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                    {
                    }
                }
                // Any b_so_id_sdbs shorter than 20 characters is treated as "0". Later, a_loai
                // becomes "1" only when an id of 20 or more characters survives this step.
                if (b_so_id_sdbs.Length<20)
                {
                    b_so_id_sdbs = "0";
                }
                Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
                // b_cthuc picks the save mode: "T" when trang_thai shows "Treo" (set by
                // CHUYEN_HANG when the first row's ma_tke is not "0"), otherwise "D". The mode
                // decides the partner check and the row preparation further down.
                string b_cthuc = "D";
                if (trang_thai.Text == "Treo") b_cthuc = "T";
                
                // An empty or blank ten_ctu stops here. The whole save lives in the else branch,
                // so focus simply moves to the field.
                if (ten_ctu.Text.ToString().Trim() == "")
                {
                    MessageBox.Show("Nhập tên chứng từ");
                    ten_ctu.Focus();
                   
                }
                else
                {
                    DataTable b_dt_lke = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                    // For unit 190, ma_kh is passed through P_HOI_MA_kh before saving. CHUYEN_HANG
                    // applies P_HOI_TEN_TAT to the same column for the same unit when it loads a
                    // document.
                    if (se.ma_dvi == "190") {
                        for (int i = 0; i < b_dt_lke.Rows.Count; i++)
                        {
                            b_dt_lke.Rows[i]["ma_kh"] = P_HOI_MA_kh(b_dt_lke.Rows[i]["ma_kh"].ToString());
                        }
                    }
                    int i_n;
                    // i_n is the index of the last row, for example 2 when there are three rows.
                    // The checks below use it to treat that row differently.
                    i_n = int.Parse(b_dt_lke.Rows.Count.ToString()); i_n--;
                    for (int i = 0; i < b_dt_lke.Rows.Count; i++)
                    {
                         // Commas are removed from kluong_qd, and a blank so_kien becomes "0".
                         // This normalises the values before they go into the XML.
                         b_dt_lke.Rows[i]["kluong_qd"] = b_dt_lke.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                         if (b_dt_lke.Rows[i]["so_kien"].ToString().Trim() == "") {
                             b_dt_lke.Rows[i]["so_kien"] = "0";
                         }
                         // ma_dvi_htai on every row is overwritten with tinh_gui. CHUYEN_HANG
                         // copies this column back into tinh_gui when it loads the document.
                         b_dt_lke.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                         if (b_dt_lke.Rows[i]["ma_tinh"].ToString().Length == 3 || b_dt_lke.Rows[i]["ma_tinh"].ToString().Length == 4)
                        {
                        }
                        b_dt_lke.Rows[i]["vung_sau"] = b_dt_lke.Rows[i]["vung_sau"].ToString().Replace(" ", "").Replace(" ", "");
                        // When chk_bill_td is unchecked, the last row is checked only if its
                        // so_hieu is filled in, so a trailing row with no so_hieu passes. Every
                        // other row, and every row when the box is checked, must have quan_huyen,
                        // dchi, dien_thoai and cod. The first gap aborts the save with a 1-based
                        // row number. cod only has to be non-empty, so a value of "0" passes.
                        if (!chk_bill_td.Checked)
                        {
                            if (i == i_n)
                            {
                                if (b_dt_lke.Rows[i_n]["so_hieu"].ToString() != "")
                                {
                                    if (b_dt_lke.Rows[i]["quan_huyen"].ToString() == "")
                                    {
                                        MessageBox.Show("loi:Chưa nhập quận huyện dòng " + (i + 1).ToString() + ":loi");
                                        return;
                                    }
                                    if (b_dt_lke.Rows[i]["dchi"].ToString() == "")
                                    {
                                        MessageBox.Show("loi:Chưa nhập địa chỉ dòng " + (i + 1).ToString() + ":loi");
                                        return;
                                    }
                                    if (b_dt_lke.Rows[i]["dien_thoai"].ToString() == "")
                                    {
                                        MessageBox.Show("loi:Chưa nhập điện thoại người nhận dòng " + (i + 1).ToString() + ":loi");
                                        return;
                                    }
                                    if (b_dt_lke.Rows[i]["cod"].ToString() == "")
                                    {
                                        MessageBox.Show("loi:Chưa nhập cod bằng 0 dòng " + (i + 1).ToString() + ":loi");
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                if (b_dt_lke.Rows[i]["quan_huyen"].ToString() == "")
                                {
                                    MessageBox.Show("loi:Chưa nhập quận huyện dòng " + (i + 1).ToString() + ":loi");
                                    return;
                                }
                                if (b_dt_lke.Rows[i]["dchi"].ToString() == "")
                                {
                                    MessageBox.Show("loi:Chưa nhập địa chỉ dòng " + (i + 1).ToString() + ":loi");
                                    return;
                                }
                                if (b_dt_lke.Rows[i]["dien_thoai"].ToString() == "")
                                {
                                    MessageBox.Show("loi:Chưa nhập điện thoại người nhận dòng " + (i + 1).ToString() + ":loi");
                                    return;
                                }
                                if (b_dt_lke.Rows[i]["cod"].ToString() == "")
                                {
                                    MessageBox.Show("loi:Chưa nhập cod bằng 0 dòng " + (i + 1).ToString() + ":loi");
                                    return;
                                }
                            }
                           
                        }
                        else
                        {
                            if (b_dt_lke.Rows[i]["quan_huyen"].ToString() == "")
                            {
                                MessageBox.Show("loi:Chưa nhập quận huyện dòng " + (i + 1).ToString() + ":loi");
                                return;
                            }
                            if (b_dt_lke.Rows[i]["dchi"].ToString() == "")
                            {
                                MessageBox.Show("loi:Chưa nhập địa chỉ dòng " + (i + 1).ToString() + ":loi");
                                return;
                            }
                            if (b_dt_lke.Rows[i]["dien_thoai"].ToString() == "")
                            {
                                MessageBox.Show("loi:Chưa nhập điện thoại người nhận dòng " + (i + 1).ToString() + ":loi");
                                return;
                            }
                            if (b_dt_lke.Rows[i]["cod"].ToString() == "")
                            {
                                MessageBox.Show("loi:Chưa nhập cod bằng 0 dòng " + (i + 1).ToString() + ":loi");
                                return;
                            }
                            
                        }
                    }
                    // P_DON on so_hieu runs only when chk_bill_td is unchecked. This is the same
                    // case in which the last row may skip validation.
                    if (!chk_bill_td.Checked)
                    {
                        Cthuvien.bang.P_DON(ref b_dt_lke, "so_hieu");
                    }
                    
                    string a_mk = "";
                    
                    // The partner checks run only when FQL_KTRA("khai_thac") is not "C". Any
                    // exception here, for example from a null ma_bcuoc.SelectedValue, is
                    // swallowed. In that case a_mk can stay "" and the save goes on.
                    try {
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C") {
                            a_mk = ma_bcuoc.SelectedValue.ToString();
                            if (b_cthuc == "D") {
                                Cthuvien.bang.P_DON(ref b_dt_lke, "bang_cuoc");
                            }
                            
                            // In "D" mode, for a new document (b_so_id_sdbs "0"), every row's
                            // bang_cuoc must equal the selected ma_bcuoc. The first mismatch
                            // activates that grid row and aborts. A non-numeric stt only warns;
                            // the loop continues.
                            if (b_cthuc == "D" & b_so_id_sdbs == "0") {
                                
                                for (int i = 0; i < b_dt_lke.Rows.Count; i++)
                                {
                                    if (b_dt_lke.Rows[i]["bang_cuoc"].ToString() != a_mk)
                                    {
                                        MessageBox.Show("Bill " + b_dt_lke.Rows[i]["so_hieu"].ToString() + " khác đối tác");
                                        gr_lke.Rows[i].Cells["so_hieu"].Activate();
                                        return; }
                                    try
                                    {
                                        int z = int.Parse(b_dt_lke.Rows[i]["stt"].ToString());
                                    }
                                    catch {
                                        MessageBox.Show("Bill " + b_dt_lke.Rows[i]["so_hieu"].ToString() + " Stt không hợp lệ");
                                    }
                                }
                                
                            }
                        }
                    }
                    catch { }
                    
                    // For these b_kieu_cty values, an empty or "0" partner code falls back to
                    // "TUPHAT". That value is later copied into the bang_cuoc column of the rows.
                    if (b_kieu_cty == "740" || b_kieu_cty == "200" || b_kieu_cty == "650" || b_kieu_cty == "000")
                    {
                        if (a_mk == "" || a_mk =="0")
                        a_mk = "TUPHAT";
                    }
                    DataTable b_dt_dvgt = new DataTable();
                    // When copying Cthuvien.se.dv_gt fails, a table with one unnamed column and
                    // one empty row is used instead. This way bang_xml still receives a table.
                    // Rows from b_dt_dv_cd are appended when present, and the table is named
                    // "kgia" before it is serialised.
                    try
                    {
                        b_dt_dvgt = Cthuvien.se.dv_gt.Copy();
                    }
                    catch
                    {
                        b_dt_dvgt.Columns.Add();
                        b_dt_dvgt.Rows.Add();
                    }
                    try {
                        if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref b_dt_dvgt, b_dt_dv_cd);
                    }
                    catch { }
                    bang.P_TENCOL_LOW(ref b_dt_dvgt);
                    b_dt_dvgt.TableName = "kgia";
                    string b_xml_gt = bang.bang_xml(b_dt_dvgt);

                    DataTable b_dt_skien = new DataTable();
                    // The so_kien XML is built the same way from Cthuvien.se.b_dt_sk, with the
                    // same one-row fallback. P_BO_HANG is called with "so_id" and "" before
                    // serialising. The successful save later sets b_dt_sk to null.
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
                        bang.P_BO_HANG(ref b_dt_skien, "so_id", "");
                    }
                    catch { }

                    bang.P_TENCOL_LOW(ref b_dt_skien);
                    b_dt_skien.TableName = "so_kien";
                    string b_xml_skien = bang.bang_xml(b_dt_skien);
                    string a_ng_nh = "";
                    try
                    {
                          a_ng_nh = b_dt_lke.Rows[0]["nsd"].ToString().Trim();
                    }
                    catch { }
                    b_dt_lke.TableName = "bp";
                    b_dt_lke.Columns.Add("ma_tke", typeof(string));
                    Cthuvien.bang.P_THEM_COL(ref b_dt_lke, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });
                    string b_knoi="";
                    try {
                         b_knoi = knoi.SelectedValue.ToString();
                    }
                    catch { }
                    for (int i = 0; i < b_dt_lke.Rows.Count; i++)
                    {
                        if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                        {
                            b_dt_lke.Rows[i]["tinh"] = b_dt_lke.Rows[i]["ma_tinh"].ToString();
                        }
                        if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                        {
                            b_dt_lke.Rows[i]["tinh"] = b_dt_lke.Rows[i]["ma_tinh"].ToString();
                        }
                        b_dt_lke.Rows[i]["ma_tke"] = "0";
                    }
                    Cthuvien.bang.P_DOI_VTRI(ref b_dt_lke, "kluong", "vung_sau");
                    Cthuvien.bang.P_BO_COT(ref b_dt_lke, new string[] { "ma_tinh" });
                    Cthuvien.bang.P_BO_COT(ref b_dt_lke, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi" });
                    // The earlier loops run harmlessly over an empty table. This is where a
                    // document with no items is finally rejected.
                    if (b_dt_lke.Rows.Count == 0)
                    {
                        MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                    }
                    else
                    {
                        int a_kq = 0;
                        
                        if (b_cthuc == "D")
                        {
                            try
                            {
                                 a_kq = ktra_th_bp(ref b_dt_lke);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Lỗi:" + ex.Message);
                            }
                            for (int i = 0; i < b_dt_lke.Rows.Count; i++)
                            {
                                if (b_dt_lke.Rows[i]["bang_cuoc"].ToString() == "" || b_dt_lke.Rows[i]["bang_cuoc"].ToString() == "0")
                                {
                                    b_dt_lke.Rows[i]["bang_cuoc"] = a_mk;
                                }

                            }
                        }
                        else
                            if (b_cthuc == "T")
                        {
                            a_kq = 1;
                            for (int i = 0; i < b_dt_lke.Rows.Count; i++)
                            {
                                for (int j = 0; j < b_dt_lke.Columns.Count; j++)
                                {
                                    if (b_dt_lke.Rows[i][j].ToString() == "") b_dt_lke.Rows[i][j] = "0";

                                }
                                b_dt_lke.Rows[i]["ma_dvi"] = se.ma_dvi;
                                b_dt_lke.Rows[i]["bang_cuoc"] = a_mk;
                            }
                        }
                        if (a_kq == 0) return;
                        string a_dv_cd = "K";
                        // a_dv_cd is "C" only when chk_ngay is both checked and visible.
                        if (chk_ngay.Checked & chk_ngay.Visible) a_dv_cd = "C";
                        string xml = bang.bang_xml(b_dt_lke);
                        // bang_xml output can contain the character reference for U+001F. That
                        // reference is removed before the XML is sent.
                        xml = xml.Replace("&#x1F;", "");
                        int a_bat_dai;
                        // A ngay_nh value containing "/" goes through CNG_SO, using its first 10
                        // characters. Otherwise the text is read as DDMMYYYY and rearranged into a
                        // number, so "AABBCCCC" becomes CCCCBBAA.
                        if (ngay_nh.Text.Contains("/"))a_bat_dai = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                        else {
                            a_bat_dai = (int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2)));
                        }
                        int a_tui_so = 0;
                        try
                        {
                            // If tui_so cannot be parsed, a_tui_so stays 0.
                            a_tui_so = int.Parse(tui_so.Text);

                        }
                        catch { }
                        string a_ma_nt = ma_nt.Text;
                        string a_loai = "0";
                        if (b_so_id_sdbs != "0") a_loai = "1";
                        // The four arrays differ only in whether b_xml_skien and a_dv_cd are
                        // included. The call below sends b_p, whose element order is the order in
                        // which P_GOIHAM receives the values.
                        object[] b_p = { xml, b_xml_gt, a_bat_dai, ten_ctu.Text, b_so_id_ctu, a_tui_so, a_ma_nt, b_cthuc, a_loai, b_knoi,gio_nh.Text };
                        object[] b_p_kh = { xml, b_xml_gt, b_xml_skien, a_bat_dai, ten_ctu.Text, b_so_id_ctu, a_tui_so, a_ma_nt, b_cthuc, a_loai, b_knoi, gio_nh.Text };
                        object[] b_pdc = { xml, b_xml_gt, a_bat_dai, ten_ctu.Text, b_so_id_ctu, a_tui_so, a_ma_nt, b_cthuc, a_loai, b_knoi, gio_nh.Text, a_dv_cd };
                        object[] b_pdc_kh = { xml, b_xml_gt, b_xml_skien, a_bat_dai, ten_ctu.Text, b_so_id_ctu, a_tui_so, a_ma_nt, b_cthuc, a_loai, b_knoi, gio_nh.Text, a_dv_cd };
                        try
                        {
                            dbsql.P_GOIHAM(b_p, "CPN_GD_BP_LUU_KVIET_1");
                            
                            // After a successful save, the grid is emptied and the so_kien session
                            // table is dropped. The document list is reloaded, and b_so_id_ctu is
                            // reset to "0". On a SqlException or any other error, only a message
                            // is shown, so the grid keeps its rows and the user can retry.
                            ultraDataSource1.Rows.Clear();
                            gr_lke.DataSource = ultraDataSource1;
                            Cthuvien.se.b_dt_sk = null;
                            P_LKE();
                            b_so_id_ctu = "0";
                            b_nhap_file = 0;
                            button5.Focus();
                            
                        }
                        catch (SqlException Ex)
                        {
                            MessageBox.Show("loi: " + Ex.Message);
                        }
                        catch (Exception Ex)
                        {
                            MessageBox.Show("loi: " + Ex.Message);
                        }
                    }
                }
            }
        }
        
        string P_LO_TRINH(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht, string b_buu_cuc, string b_so_id)
        {
            return "";
        }      
        /// <summary>
        /// Passing "0" as the document id makes CHUYEN_HANG use the active row of gr_ctu.
        /// </summary>
        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG("0", "0");
        }
        /// <summary>
        /// Loads one document into the form. P_CTU_CT returns a DataSet: table 0 holds the items
        /// and header values, read from row 0; table 2, when it has rows, replaces
        /// Cthuvien.se.dv_gt. Any exception, such as no active gr_ctu row or an empty table 0, is
        /// shown in full and leaves the form partly filled.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            Cthuvien.se.b_dt_sk = null;
            // b_id_dong_moi and b_chuyen_hang are reset, and HIEN_CHK re-enables all field
            // checkboxes. This must run before AN_HIEN_740, which disables cuoc_chinh again for
            // some units.
            b_id_dong_moi = 10001;
            b_chuyen_hang = "1";
            
            HIEN_CHK();
            b_so_id_sdbs = "0";

            // b_nhap_kh comes from the "nhap_kh" permission. It is forced to "K" when the entry
            // date number is below a fixed cutoff, or when FQL_HOI_Q("CPN","NBO","M") returns "C".
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            int b_bat = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (b_bat < 20140915) b_nhap_kh = "K";

            if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            
             try
            {

                gr_lke.Enabled = true;
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet b_dset = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable b_dt = b_dset.Tables[0];
                try
                {
                    Cthuvien.se.ket_qua.Rows.Clear();
                }
                catch { }
                try
                {
                    Cthuvien.se.dv_gt.Rows.Clear();
                }
                catch { }
                DataTable b_dt2 = b_dset.Tables[1].Copy();
                bang.P_DON(ref b_dt2, "so_cod");

                // chk_vat follows the first row's vat, except for units 170, 171 and 640. For
                // those units it is always checked and locked.
                if (b_dt.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false;
                else chk_vat.Checked = true;
                
                if (se.ma_dvi == "170" || se.ma_dvi =="171" || se.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }

                if (b_dset.Tables[2].Rows.Count > 0) Cthuvien.se.dv_gt = b_dset.Tables[2].Copy();
                string a_ten_ctu = b_dt.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = Cthuvien.chuyen.OBJ_N(b_dt.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    
                    nguoi_nhan.SelectedValue = b_dt.Rows[0]["ng_nhan"].ToString();
                   
                }
                try
                {
                    string a_ma_nt = b_dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = a_ma_nt;
                }
                catch { }
                
                ma_nt.Enabled = false;
                // A first-row ma_tke other than "0" marks the document "Treo", which switches
                // button2_Click into "T" mode.
                if (b_dt.Rows[0]["ma_tke"].ToString() != "0") {
                    trang_thai.Text = "Treo";
                }
               
                else 
                    trang_thai.Text = "Hoàn thành";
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
                bang.P_BO_COT(ref b_dt, new string[] { "ma_nt" });
                bang.P_BO_COT(ref b_dt, new string[] { "gio_nh" });
                
                DataTable dt_trst = b_dt.Copy();
                bang.P_BO_COT(ref b_dt, "ma_tke");
                
                lbl_nsd.Text = "NSD " + Cthuvien.chuyen.OBJ_S( b_dt.Rows[0]["nsd"]);
                if (ma_nt.Text == "USD")
                {
                    // For USD, the money columns use "###.###.###" followed by ".##" for unit 231,
                    // or ".####" for every other unit.
                    string a_mau_nt = "###.###.###";
                    if (se.ma_dvi == "231") a_mau_nt = a_mau_nt + ".##";
                    else
                        a_mau_nt = a_mau_nt + ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = a_mau_nt;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = a_mau_nt;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = a_mau_nt;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = a_mau_nt;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = a_mau_nt;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = a_mau_nt;
                }

                // Each row gets ch_ct "0" and a fresh stt from 1 to n, in table order.
                for (int i = 0; i < b_dt.Rows.Count; i++)
                {
                    b_dt.Rows[i]["ch_ct"] = "0";
                    if (se.ma_dvi == "190") {
                        b_dt.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(b_dt.Rows[i]["ma_kh"].ToString());
                    }
                    b_dt.Rows[i]["stt"] = i + 1;
                }
                bang.bang_ultra(ref ultraDataSource1, b_dt);
               
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                for (int i=0;i<dt_trst.Rows.Count;i++)
                {
                    if (dt_trst.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }

                }
                if (trang_thai.Text!="Treo")
                {
                    gr_sua(gr_lke);
                }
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
                ten_ctu.Text = a_ten_ctu;
                // A tinh code of exactly two characters sets tn_qt to "QT", and anything else sets
                // "TN". button2_Click reads this value when it decides how to fill tinh.
                if (b_dt.Rows[0]["tinh"].ToString().Length == 2) {
                    tn_qt.Text = "QT";
                }
                else {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = b_dt.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui is only replaced when the stored ma_dvi_htai is neither blank nor "0".
                if (b_dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && b_dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = b_dt.Rows[0]["ma_dvi_htai"].ToString();
                }
                chung_tu_tong(gr_lke);
                string a_bat = b_dt.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is stored as YYYYMMDD and is rearranged into the DDMMYYYY form used by
                // ngay_nh. For example, "CCCCBBAA" becomes "AABBCCCC".
                ngay_nh.Text = a_bat.Substring(6, 2) + a_bat.Substring(4, 2) + a_bat.Substring(0, 4);
                Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                
                CT_TREO();
                if (se.ma_dvi == "740" || se.ma_dvi == "741" || se.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                // When customer entry applies, ma_kh cells become read-only. ten_ctu stays
                // editable only with the "Q" permission.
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
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Without the "Q" permission, the fee columns and the cuoc_chinh, dthu and cuoc_bs fields
        /// are disabled. b_nhap_kh is set to "C" whether or not that permission is present.
        /// </summary>
        private void AN_HIEN_520()
        {
            
            
            if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                cuoc_chinh.Enabled = false;
                dthu.Enabled = false;
                cuoc_bs.Enabled = false;
            }
            b_nhap_kh = "C";
        }
        /// <summary>
        /// Pre-checks four field checkboxes and disables cuoc_chinh. CHUYEN_HANG calls this for
        /// units 740, 741 and 743, after HIEN_CHK has enabled everything.
        /// </summary>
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
        /// Works out the row that Up or Down moves to, clamped to the range from 0 to the row count
        /// minus 1, and loads that document. For example, with 5 rows and row 4 active, Down stays
        /// on 4 and reloads it.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int a_ubd = Convert.ToInt32(gr_ctu.ActiveRow.Index);
                int a_n = Convert.ToInt32(gr_ctu.Rows.Count) - 1;

                if (e.KeyCode == Keys.Down)
                {
                    if (a_ubd < a_n) a_ubd += 1;
                }
                else
                {
                    if (a_ubd > 0) a_ubd -= 1;
                }

                b_so_id_ctu = gr_ctu.Rows[a_ubd].Cells["so_id_ctu"].Value.ToString().Trim();
                
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }

        /// <summary>
        /// Deletes the whole current document only after the user confirms. With b_so_id_ctu "0",
        /// no document is loaded, so it returns without calling CPN_CTU_XOA. On success, the list
        /// is reloaded and the grid is emptied.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    if (b_so_id_ctu == "0") return;
                    DataTable b_dt = new DataTable();
                    object[] b_1 = { b_so_id_ctu };
                    try
                    {

                        dbsql.P_GOIHAM(b_1, "CPN_CTU_XOA");
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (SqlException Ex)
                    {
                        MessageBox.Show("loi: " + Ex.Message);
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
        /// CNG_SO returning 30000101 is treated as an invalid date, and focus goes back to ngay_nh.
        /// A valid date reloads the list and refreshes the session tables b_dt_dv and b_dt_dv_gt,
        /// the latter queried with that date number.
        /// </summary>
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
                return;
            }
            else {
                P_LKE();
                Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                int a_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { a_ngay, 2 }, "BP_MA_KGIA_LKE");
            }
        }

        /// <summary>
        /// DisplayPromptMsg is set to false so that only this handler's own prompt appears. When
        /// b_xoa_dong is "K", deletions are cancelled silently. Otherwise the user confirms, and
        /// the prompt includes the number of selected rows.
        /// </summary>
        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                DialogResult cf = MessageBox.Show(
                         "Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?",
                         "Bỏ bưu phẩm",
                         MessageBoxButtons.YesNo,
                         MessageBoxIcon.Question);
                if (DialogResult.No == cf) e.Cancel = true;
            }
        }

        /// <summary>
        /// Row deletion in the document list is always cancelled, without any prompt.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }

    }
}
