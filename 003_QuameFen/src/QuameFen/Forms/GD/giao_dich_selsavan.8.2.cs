/*
 * Loads, saves and deletes a chứng từ of bưu phẩm rows edited in the gr_lke grid. CHUYEN_HANG
 * loads the document picked in gr_ctu, by click or arrow key, through P_CTU_CT. It fills the
 * header controls and the grid, and keeps the document id in b_so_id_ctu. button2_Click validates
 * and reshapes the grid rows and packs them, with the header values, into an argument array for
 * CPN_GD_BP_LUU_590; then it clears the grid and sets b_so_id_ctu back to "0". button6_Click
 * deletes the loaded document through CPN_CTU_XOA. Form fields such as b_so_id_ctu, b_so_id_sdbs
 * and b_nhap_kh, the se.dv_gt and se.b_dt_sk tables, and the ma_dvi value from se.Fse_KTRA steer
 * many branches.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : Cthuvien.fnhap
    {
        /// <summary>
        /// Save handler. Every early return leaves the grid and b_so_id_ctu untouched, so the user
        /// can correct the rows and press save again.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) ///luu
        {
            if (b_so_id_sdbs != "0" & trang_thai.Text != "Treo")
            {
                if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString() == "-1")
                {
                }
            }
            se.se_nsd b_ttin = se.Fse_KTRA();

            // b_treo picks the path at the bottom: "D" runs ktra_th_bp and fills bang_cuoc, while
            // "T" blanks nothing and writes "0" into every empty cell. The value is also sent as
            // one of the save arguments.
            string b_treo = "D";
            if (trang_thai.Text == "Treo") b_treo = "T";

            // With an empty document name nothing is built or sent; focus moves to the name box.
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
            }
            else
            {

                // c is the table built from gr_lke by grid2.Fdt_GRID_BANG. It is the only data
                // that gets validated, reshaped and sent.
                DataTable c = grid2.Fdt_GRID_BANG(gr_lke);
                for (int i = 0; i < c.Rows.Count; i++)
                {
                    // The replacements run from the longest run of zeros to the shortest, so
                    // "1,200.000000" becomes "1200" in the first step. If ".0" were removed first,
                    // "5.000000" would become "500000".
                    c.Rows[i]["kluong_qd"] = c.Rows[i]["kluong_qd"]
                        .ToString()
                        .Replace(",", "")
                        .Replace(".000000", "");
                    c.Rows[i]["kluong_qd"] = c.Rows[i]["kluong_qd"]
                        .ToString()
                        .Replace(",", "")
                        .Replace(".00000", "");
                    c.Rows[i]["kluong_qd"] = c.Rows[i]["kluong_qd"]
                        .ToString()
                        .Replace(",", "")
                        .Replace(".0000", "");
                    c.Rows[i]["kluong_qd"] = c.Rows[i]["kluong_qd"]
                        .ToString()
                        .Replace(",", "")
                        .Replace(".000", "");
                    c.Rows[i]["kluong_qd"] = c.Rows[i]["kluong_qd"]
                        .ToString()
                        .Replace(",", "")
                        .Replace(".00", "");
                    c.Rows[i]["kluong_qd"] = c.Rows[i]["kluong_qd"]
                        .ToString()
                        .Replace(",", "")
                        .Replace(".0", "");
                    // kluong gets the same comma and zero-stripping sequence as kluong_qd above.
                    c.Rows[i]["kluong"] = c.Rows[i]["kluong"]
                        .ToString()
                        .Replace(",", "")
                        .Replace(".000000", "");
                    c.Rows[i]["kluong"] = c.Rows[i]["kluong"]
                        .ToString()
                        .Replace(",", "")
                        .Replace(".00000", "");
                    c.Rows[i]["kluong"] = c.Rows[i]["kluong"]
                        .ToString()
                        .Replace(",", "")
                        .Replace(".0000", "");
                    c.Rows[i]["kluong"] = c.Rows[i]["kluong"]
                        .ToString()
                        .Replace(",", "")
                        .Replace(".000", "");
                    c.Rows[i]["kluong"] = c.Rows[i]["kluong"]
                        .ToString()
                        .Replace(",", "")
                        .Replace(".00", "");
                    c.Rows[i]["kluong"] = c.Rows[i]["kluong"]
                        .ToString()
                        .Replace(",", "")
                        .Replace(".0", "");
                    // Each row takes tinh_gui as its ma_dvi_htai. CHUYEN_HANG reads this value
                    // back into tinh_gui when the document is reopened.
                    c.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                    // A ma_tinh of 3 or 4 characters stops the save. The message gives the
                    // one-based row number, so an error on row index 0 reads "dòng 1".
                    if (c.Rows[i]["ma_tinh"].ToString().Length == 3 || c.Rows[i]["ma_tinh"].ToString().Length == 4)
                    {
                        MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                        return;
                    }
                    se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
                    // Only for ma_dvi "570": a vung_sau value whose text contains "01,13" stops
                    // the whole save.
                    if (b_nsd.ma_dvi == "570")
                    {
                        if (c.Rows[i]["vung_sau"].ToString().Contains("01,13"))
                        {
                            MessageBox.Show("Lỗi: dịch vụ " + c.Rows[i]["vung_sau"].ToString());
                            return; 
                        }
                    }

                }

                // bang.P_DON runs on so_hieu unless chk_bill_td is checked.
                if (chk_bill_td.Checked == false)
                {
                    bang.P_DON(ref c, "so_hieu");
                    
                }

                string b_ma_bcuoc="";
                
                // Any exception in this block is swallowed. If ma_bcuoc.SelectedValue is null,
                // ToString throws, b_ma_bcuoc stays "", and the default codes below can then fill
                // it.
                try
                {
                    // When the khai_thac check returns "C", the selected bang cước is never read
                    // and none of the per-row checks below run.
                    if (lenh.FQL_KTRA("khai_thac") != "C")
                    {
                        b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();

                        if (b_treo == "D")
                        {
                            bang.P_DON(ref c, "bang_cuoc");
                        }
                        // Only a new, non-pending save (b_so_id_sdbs "0" and b_treo "D") requires
                        // every row's bang_cuoc to equal the selected b_ma_bcuoc. At the first
                        // mismatch the grid row with the same index is activated and the save
                        // stops.
                        if (b_treo == "D" & b_so_id_sdbs == "0")
                        {
                            for (int i = 0; i < c.Rows.Count; i++)
                            {
                                if (c.Rows[i]["bang_cuoc"].ToString() != b_ma_bcuoc)
                                {
                                    MessageBox.Show("Bill " + c.Rows[i]["so_hieu"].ToString() + " khác đối tác");              
                                    gr_lke.Rows[i].Cells["so_hieu"].Activate();
                                    return;
                                }
                                try
                                {
                                    // This parse only checks that stt is an integer. A failure
                                    // shows a message, but the loop goes on.
                                    int b_so = int.Parse(c.Rows[i]["stt"].ToString());
                                }
                                catch
                                {
                                    MessageBox.Show("Bill " + c.Rows[i]["so_hieu"].ToString() + " Stt không hợp lệ");
                                }

                            }
                        }
                    }
                }
                catch
                {

                }
                
                // The single-bar operators inside the list bind tighter than the final ||, so the
                // test is "ma_dvi is in this list" or b_kieu_cty is "560". Example: ma_dvi "100"
                // with an empty or "0" b_ma_bcuoc gets "TUPHAT".
                if (b_ttin.ma_dvi == "650" | b_ttin.ma_dvi == "680" | b_ttin.ma_dvi == "681" | b_ttin.ma_dvi == "682" | 
                    b_ttin.ma_dvi == "683" | b_ttin.ma_dvi == "160" | b_ttin.ma_dvi == "260" | b_ttin.ma_dvi == "261" | b_ttin.ma_dvi == "262" |
                   b_ttin.ma_dvi == "710" | b_ttin.ma_dvi == "720" | b_ttin.ma_dvi == "730" | b_ttin.ma_dvi == "740" | b_ttin.ma_dvi == "170" | 
                   b_ttin.ma_dvi == "171" | b_ttin.ma_dvi == "172" | b_ttin.ma_dvi == "680" | b_ttin.ma_dvi == "681" | b_ttin.ma_dvi == "682" | b_ttin.ma_dvi == "683" | 
                   b_ttin.ma_dvi == "684" | b_ttin.ma_dvi == "685" | b_ttin.ma_dvi == "686" | b_ttin.ma_dvi == "687" | b_ttin.ma_dvi == "688" | b_ttin.ma_dvi == "689" | 
                   b_ttin.ma_dvi == "690" | b_ttin.ma_dvi == "691" | b_ttin.ma_dvi == "760" | b_ttin.ma_dvi == "144" | b_ttin.ma_dvi == "141" | b_ttin.ma_dvi == "140" | 
                   b_ttin.ma_dvi == "180"| b_ttin.ma_dvi == "181" | b_ttin.ma_dvi == "182" | b_ttin.ma_dvi == "183" | b_ttin.ma_dvi == "184" |
                   b_ttin.ma_dvi == "110" |
                    b_ttin.ma_dvi == "120" | b_ttin.ma_dvi == "150" | b_ttin.ma_dvi == "190" | b_ttin.ma_dvi == "641" | b_ttin.ma_dvi == "280" | 
                    b_ttin.ma_dvi == "300" | b_ttin.ma_dvi == "260" | b_ttin.ma_dvi == "310" | b_ttin.ma_dvi == "320" | b_ttin.ma_dvi == "330" | 
                    b_ttin.ma_dvi == "350" | b_ttin.ma_dvi == "642" | b_ttin.ma_dvi == "380" | b_ttin.ma_dvi == "390" | b_ttin.ma_dvi == "400" | b_ttin.ma_dvi == "290" | b_ttin.ma_dvi == "420" | b_ttin.ma_dvi == "430" | b_ttin.ma_dvi == "440" | b_ttin.ma_dvi == "460" |
                    b_ttin.ma_dvi == "500" | b_ttin.ma_dvi == "220" | b_ttin.ma_dvi == "340" | b_ttin.ma_dvi == "660" | b_ttin.ma_dvi == "631" | b_ttin.ma_dvi == "550" | b_ttin.ma_dvi == "510" | b_ttin.ma_dvi == "580" | b_ttin.ma_dvi == "240" | b_ttin.ma_dvi == "590" | b_ttin.ma_dvi == "570" | b_ttin.ma_dvi == "100" | b_ttin.ma_dvi == "820"
                    | b_ttin.ma_dvi == "531" |b_ttin.ma_dvi == "480" | b_ttin.ma_dvi == "150"
                    || b_kieu_cty == "560")
                {
                    if (b_ma_bcuoc == "" || b_ma_bcuoc == "0") b_ma_bcuoc = "TUPHAT";
                }
                // These four codes, and "630" below, are not in the list above. Each block fills
                // b_ma_bcuoc only if it is still empty or "0", so an explicit selection is never
                // overwritten.
                if (b_ttin.ma_dvi == "530" | b_ttin.ma_dvi == "533" | b_ttin.ma_dvi=="534" | b_ttin.ma_dvi == "535")
                {
                     if (b_ma_bcuoc == "" || b_ma_bcuoc == "0") b_ma_bcuoc = "VIPTP";
                }
                if (b_ttin.ma_dvi == "630")
                {
                    if (b_ma_bcuoc == "" || b_ma_bcuoc == "0") b_ma_bcuoc = "ASEAN";
                }

                // If se.dv_gt cannot be copied, for example because it is null, a placeholder with
                // one blank column and one row is used, so bang.bang_xml still gets a table.
                DataTable b_dt_dt = new DataTable();
                try
                {
                    b_dt_dt = se.dv_gt.Copy();               
                }
                catch 
                {
                    b_dt_dt.Columns.Add();
                    b_dt_dt.Rows.Add();
                }
                try
                {
                    // The rows of b_dt_dv_cd are appended only when it has rows. Any failure here,
                    // such as a null table, is ignored.
                    if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref b_dt_dt, b_dt_dv_cd);
                }
                catch
                {
                }
                bang.P_TENCOL_LOW(ref b_dt_dt);
                // The table is named "kgia" before bang.bang_xml turns it into l_dt_txml, which is
                // the second save argument.
                b_dt_dt.TableName = "kgia";
                string l_dt_txml = bang.bang_xml(b_dt_dt);

                // se.b_dt_sk gets the same fallback as se.dv_gt and is named "so_kien" before
                // conversion.
                DataTable b_dt_sk = new DataTable();
                try
                {
                    b_dt_sk = se.b_dt_sk.Copy();
                }
                catch
                {
                    b_dt_sk.Columns.Add();
                    b_dt_sk.Rows.Add();
                }
                try
                {
                    bang.P_BO_HANG(ref b_dt_sk, "so_id", "");
                }
                catch
                {
                }
                bang.P_TENCOL_LOW(ref b_dt_sk);
                b_dt_sk.TableName = "so_kien";
                
                string b_dt_txml2 = bang.bang_xml(b_dt_sk);

                string b_nsd_gui = "";
                try
                {
                    b_nsd_gui = c.Rows[0]["nsd"].ToString().Trim();
                }
                catch
                {
                }

                c.TableName = "bp";
                c.Columns.Add("ma_tke", typeof(string));
                bang.P_THEM_COL(ref c, new string[] {"kgia","cuoc_kgia","cuoc_kgia_dtac","ma_dv"});
                string knoi_ = "";
                try
                {
                    knoi_ = knoi.SelectedValue.ToString();
                }
                catch
                {
                }
                
                // b_cuoc_qt_vnd is forced to "K" for any ma_dvi not in this list. For listed codes
                // it keeps whatever value the field already holds.
                if (b_ttin.ma_dvi != "680" & b_ttin.ma_dvi != "681" & b_ttin.ma_dvi != "682" & b_ttin.ma_dvi != "683" & b_ttin.ma_dvi != "684" & b_ttin.ma_dvi != "685" & b_ttin.ma_dvi != "686" & b_ttin.ma_dvi != "687" & b_ttin.ma_dvi != "688" & b_ttin.ma_dvi != "689" & b_ttin.ma_dvi != "690" & b_ttin.ma_dvi != "691"
                    & b_ttin.ma_dvi != "270" & b_ttin.ma_dvi != "490" & b_ttin.ma_dvi != "320" & b_ttin.ma_dvi != "550" & b_ttin.ma_dvi != "530" & b_ttin.ma_dvi !="531" & b_ttin.ma_dvi != "533" & b_ttin.ma_dvi != "751" & b_ttin.ma_dvi != "750" & b_ttin.ma_dvi !="840" & b_ttin.ma_dvi !="841" & b_ttin.ma_dvi !="842")
                    b_cuoc_qt_vnd = "K";
                // With "K", a VND save copies ma_tinh into tinh. With "C", TN copies ma_tinh into
                // tinh and QT copies tinh into ma_tinh. Every row gets ma_tke "0".
                for (int i = 0; i < c.Rows.Count; i++)
                {
                    if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                    {
                        c.Rows[i]["tinh"] = c.Rows[i]["ma_tinh"].ToString();
                    }
                    if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                    {
                        c.Rows[i]["tinh"] = c.Rows[i]["ma_tinh"].ToString();
                    }
                    if (tn_qt.Text == "QT" & b_cuoc_qt_vnd == "C")
                    {
                        c.Rows[i]["ma_tinh"] = c.Rows[i]["tinh"].ToString();
                    }
                    c.Rows[i]["ma_tke"] = "0";
                }

                bang.P_DOI_VTRI(ref c, "kluong", "vung_sau");
                // ma_tinh is dropped after the loop, so only tinh, set above, reaches the saved
                // XML.
                bang.P_BO_COT(ref c, new string[] { "ma_tinh" });
                bang.P_BO_COT(ref c, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv","knoi" });

                // All rows can be gone by now, for example after the P_DON calls, so the count is
                // checked again.
                if (c.Rows.Count == 0)
                {
                    MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                }
                else
                {
                    int c_kq = 0;
                    // c_kq from ktra_th_bp decides whether the save goes on. If it throws, c_kq
                    // stays 0 and the return at 307 stops the save after the error message.
                    if (b_treo == "D")
                    {
                        try
                        {
                            c_kq = ktra_th_bp(ref c);
                        }
                        catch (Exception l)
                        {
                            MessageBox.Show("Lỗi:" + l.Message);
                        }
                        for (int i = 0; i < c.Rows.Count; i++)
                        {
                            // After the check, rows with an empty or "0" bang_cuoc inherit
                            // b_ma_bcuoc, which may be one of the defaults set above.
                            if (c.Rows[i]["bang_cuoc"].ToString() == "" || c.Rows[i]["bang_cuoc"].ToString() == "0")
                            {
                                c.Rows[i]["bang_cuoc"] = b_ma_bcuoc;
                            }
                        }
                    }
                    else if (b_treo == "T")
                    {
                        // A pending ("T") save skips ktra_th_bp. Every empty cell becomes "0", and
                        // ma_dvi and bang_cuoc are stamped on every row.
                        c_kq = 1;
                        for (int i = 0; i < c.Rows.Count; i++)
                        {
                            for (int j = 0; j < c.Columns.Count; j++)
                            {
                                if(c.Rows[i][j].ToString()=="")c.Rows[i][j]="0";
                            }
                            c.Rows[i]["ma_dvi"] = b_ttin.ma_dvi;
                            c.Rows[i]["bang_cuoc"] = b_ma_bcuoc;
                        }
                    }
                    if (c_kq == 0) return;

                    string b_datra = "K";
                    // b_datra is "C" only when chk_ngay is both checked and visible.
                    if (chk_ngay.Checked & chk_ngay.Visible) b_datra = "C";

                    // & and ' are escaped in the whole XML string before it is sent, so "A&B"
                    // becomes "A&amp;B".
                    string b_dt7 = bang.bang_xml(c).Replace("&", "&amp;").Replace("'", "&apos;");

                    int b_ngay_nh = 0;

                    // Text with "/" goes through CNG_SO on its first 10 characters. Otherwise the
                    // text is read as ddMMyyyy and reordered to yyyyMMdd: "15092014" becomes
                    // 20140915.
                    if (ngay_nh.Text.Contains("/")) b_ngay_nh = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                    else
                    {
                        b_ngay_nh = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                    }

                    int b_tui_so = 0;
                    try
                    {
                        // A tui_so that cannot be parsed is sent as 0.
                        b_tui_so = int.Parse(tui_so.Text);
                    }
                    catch
                    {
                    }
                    string b_ma_nt = ma_nt.Text;
                    string b_bill_tong = "";
                   
                    b_bill_tong = bill_tong.Text;
                    string b_so_sdbs = "0";
                    // b_so_sdbs is "1" whenever an edit id (b_so_id_sdbs) is set, and "0"
                    // otherwise.
                    if (b_so_id_sdbs != "0") b_so_sdbs = "1";

                    // The element order here is the order dbsql.P_GOIHAM receives. Moving an
                    // element changes what each position of the procedure gets.
                    object[] Mang_tr = { b_dt7, l_dt_txml, b_ngay_nh, ten_ctu.Text, b_so_id_ctu
                                         ,b_tui_so, b_ma_nt, b_treo,b_so_sdbs,knoi_,gio_nh.Text,b_datra,b_bill_tong
                                     };
                    
                    try
                    {
                        // The stored procedure is called only when b_kieu_cty is "560". The reset
                        // steps below run on any path that does not throw.
                        if (b_kieu_cty == "560")
                        {
                            dbsql.P_GOIHAM(Mang_tr, "CPN_GD_BP_LUU_590");
                        }
                        
                        // After a save the grid is emptied and se.b_dt_sk is released. The list is
                        // reloaded, and b_so_id_ctu goes back to "0", so the next save starts a
                        // new document and the delete button does nothing until a document is
                        // loaded again.
                        ultraDataSource1.Rows.Clear();
                        gr_lke.DataSource = ultraDataSource1;

                        se.b_dt_sk = null; 
                        P_LKE();
                        b_so_id_ctu = "0";
                        ten_ctu.Text = "";
                        bill_tong.Text = "";

                        button5.Focus();

                    }
                    catch (System.Data.SqlClient.SqlException o)
                    {
                        MessageBox.Show("loi: " + o.Message);
                    }
                    catch(Exception w)
                    {
                        MessageBox.Show("loi: " + w.Message);
                    }
                }
            }
        }
        /// <summary>
        /// A click always loads the active row of gr_ctu; "0" makes CHUYEN_HANG read the id from
        /// that row.
        /// </summary>
        private void gr_ctu_Click(object sender, EventArgs e)
        {
            CHUYEN_HANG("0","0");
        }

        /// <summary>
        /// Loads document b_id_ctu ("0" means the active gr_ctu row) through P_CTU_CT. Table 0
        /// holds the rows and header values, table 1 the COD data, and table 2 replaces se.dv_gt.
        /// Any exception, including a document with no rows at Rows[0], shows the full exception
        /// text and leaves the form partly filled.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            se.se_nsd b_ttin = se.Fse_KTRA();
            se.b_dt_sk = null;
            // Loading resets b_id_dong_moi to 10001 and clears b_so_id_sdbs, so a save right after
            // loading counts as non-edit.
            b_id_dong_moi = 10001;
            if (b_ttin.ma_dvi != "520")
            {
                HIEN_CHK();
            }
            else
            {
                cod.Enabled = true;
                cod.Checked = true;
            }
            b_so_id_sdbs = "0";
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int b_ngay_nh_so = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (b_ngay_nh_so < 20140915) b_nhap_kh = "K";
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            try
            {

                gr_lke.Enabled = true;
                if (b_id_ctu ==  "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet b_dtt = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable b_nhan = b_dtt.Tables[0]; 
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
                DataTable b_dt_cod = b_dtt.Tables[1].Copy();
                bang.P_DON(ref b_dt_cod, "so_cod");
                // The VAT box follows the first row only. For ma_dvi 170, 171 and 640 it is forced
                // on and locked.
                if (b_nhan.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false;
                else chk_vat.Checked = true;
                if (b_ttin.ma_dvi == "170" || b_ttin.ma_dvi == "171" || b_ttin.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;   
                }
                if (b_dtt.Tables[2].Rows.Count > 0) se.dv_gt = b_dtt.Tables[2].Copy();
                string b_ten_ctu = b_nhan.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = Cthuvien.chuyen.OBJ_N(b_nhan.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = b_nhan.Rows[0]["ng_nhan"].ToString();
                }

                try
                {
                    string tg_nt = b_nhan.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = tg_nt;
                }
                catch
                {

                }
                ma_nt.Enabled = false;
                // The first row's ma_tke sets the state: anything but "0" means "Treo". This state
                // then drives b_treo in button2_Click.
                if (b_nhan.Rows[0]["ma_tke"].ToString()  != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
                try
                {
                    knoi.SelectedValue = b_nhan.Rows[0]["knoi"].ToString();
                }
                catch
                {

                }
                try
                {
                    gio_nh.Text = b_nhan.Rows[0]["gio_nh"].ToString();
                }
                catch
                {
                }
                // ma_nt and gio_nh are already copied into their controls, so they are dropped
                // from the grid data. b_dt is copied before ma_tke is dropped, because the
                // coloring loop below still needs ma_tke per row.
                bang.P_BO_COT(ref b_nhan, "ma_nt");
                bang.P_BO_COT(ref b_nhan, "gio_nh");
                DataTable b_dt = b_nhan.Copy();
                bang.P_BO_COT(ref b_nhan, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(b_nhan.Rows[0]["nsd"]);
                if (ma_nt.Text == "USD")
                {
                    // In USD, six money columns are shown with 2 decimals for ma_dvi "231" and 4
                    // decimals otherwise.
                    string tt_so = "###.###.###";
                    if (b_ttin.ma_dvi == "231") tt_so = tt_so + ".##"; else tt_so = tt_so + ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = tt_so;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = tt_so;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = tt_so;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = tt_so;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = tt_so;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = tt_so;
                }
                // stt is renumbered 1..n in the loaded order, and ch_ct is reset to "0" on every
                // row.
                for (int i = 0; i < b_nhan.Rows.Count; i++)
                {
                    b_nhan.Rows[i]["ch_ct"] = "0";
                    b_nhan.Rows[i]["stt"] = i + 1;
                }

                bang.bang_ultra(ref ultraDataSource1, b_nhan);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                // Rows whose own ma_tke is not "0" are painted cyan. b_dt and gr_lke are read at
                // the same row index.
                for (int i = 0; i < b_dt.Rows.Count; i++)
                {
                    if (b_dt.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan;
                    }
                }
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }
                string b_bill_tong = "";
                b_bill_tong = b_nhan.Rows[0]["bill_tong"].ToString();
                // A document with more than one row locks currency, sending unit and province. A
                // single-row document leaves them editable.
                if (b_nhan.Rows.Count > 1)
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
                bill_tong.Text = b_bill_tong;
                // A two-character tinh marks the document as QT, anything else as TN.
                // button2_Click uses this choice to decide which of tinh and ma_tinh overwrites
                // the other.
                if (b_nhan.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = b_nhan.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui is replaced only when the stored ma_dvi_htai is neither "0" nor blank.
                if (b_nhan.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && b_nhan.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = b_nhan.Rows[0]["ma_dvi_htai"].ToString();
                }
                chung_tu_tong(gr_lke);
                string b_ngay = b_nhan.Rows[0]["ngay_ht"].ToString();
                // ngay_ht arrives as yyyyMMdd and is shown as ddMMyyyy: "20140915" becomes
                // "15092014", the form the save handler parses back.
                ngay_nh.Text = b_ngay.Substring(6, 2) + b_ngay.Substring(4, 2) + b_ngay.Substring(0, 4);
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] {1},"BP_MA_TSC_XEM_CTIET");
                CT_TREO(); 
                
                // AN_HIEN_520 runs before the b_nhap_kh test below. It sets b_nhap_kh to "C", so
                // for ma_dvi "520" the ma_kh column always ends up locked.
                if (b_ttin.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }
                if (b_ttin.ma_dvi == "740" || b_ttin.ma_dvi == "741")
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
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                }
            }
            catch (Exception v)
            {
                MessageBox.Show(v.ToString());
            }
        }
        private void AN_HIEN_520()
        {

            // Without the Q right on CPN/NBO, the money columns and the three amount editors are
            // disabled. b_nhap_kh becomes "C" either way.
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
        /// For ma_dvi 740 and 741, four option boxes are ticked and the main-fee editor is
        /// disabled.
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
        /// Re-enables the item editors whenever a document is loaded for any ma_dvi other than
        /// "520". The 520 path enables and ticks only cod.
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
        /// The target row is computed from the active index and kept in range, then loaded
        /// directly. With 5 rows, Down on index 4 stays at 4 and Up on index 0 stays at 0.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int b_so = gr_ctu.ActiveRow.Index;
                int so_dong = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (b_so < so_dong) b_so++;
                }
                else
                {
                    if (b_so > 0) b_so--;
                }
                b_so_id_ctu = gr_ctu.Rows[b_so].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu,"0");
            }            
        }

        /// <summary>
        /// Asks before deleting the whole loaded document. Nothing happens when b_so_id_ctu is "0",
        /// which is its value after a save or before any load.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    
                   if (b_so_id_ctu == "0") return;

                    DataTable tg = new DataTable();
                    object[] Mang_tr = { b_so_id_ctu };
                    try
                    {
                        // The list is reloaded and the grid is emptied only if CPN_CTU_XOA
                        // succeeds. Any error shows a message and returns.
                        dbsql.P_GOIHAM(Mang_tr, "CPN_CTU_XOA");

                        P_LKE();

                        ultraDataSource1.Rows.Clear(); 
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (SqlException ee)
                    {
                        MessageBox.Show("loi: " + ee.Message);
                        return;
                    }
                    catch
                    {
                        MessageBox.Show("loi: ");
                        return;
                    }
                }
                catch (Exception a1)
                {
                   MessageBox.Show(a1.Message);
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
            // CNG_SO returning 30000101 is treated as an invalid date: focus goes back to ngay_nh
            // and no lookup runs.
            if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
            }
            else
            {
                // A valid date reloads the document list and refreshes the two lookup tables. The
                // price list is requested with the date as an integer and the argument 2.
                P_LKE();
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] {1},"BP_MA_TSC_XEM_CTIET");
                int lke_1 = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { lke_1, 2 }, "BP_MA_KGIA_LKE");

            }
        }

        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // The grid's own prompt is suppressed. When b_xoa_dong is "K" deletion is always
            // cancelled; otherwise the user's Yes/No decides, and the message shows how many rows
            // are selected.
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                DialogResult answer = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.No == answer) e.Cancel = true;
            }
        }

        /// <summary>
        /// Rows of the document list can never be deleted from the grid itself; whole documents are
        /// removed through button6_Click.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;

        }

    }
}
