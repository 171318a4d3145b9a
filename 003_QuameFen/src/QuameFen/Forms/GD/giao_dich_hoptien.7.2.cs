/*
 * Handlers on a data-entry form for a document of bill rows shown in gr_lke, with the list of
 * documents in gr_ctu. Selecting a document runs CHUYEN_HANG, which loads its rows through
 * P_CTU_CT, refills session tables and sets the form's controls. button2_Click later reads those
 * controls, the grid and the session tables back, turns them into XML and sends them to a stored
 * procedure chosen by the user's unit code. The fields b_so_id_ctu and b_so_id_sdbs tie a load to
 * a save: "0" means no loaded document, so a save after a reset goes out with id "0".
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using ClosedXML.Excel;

using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win;
using System.Data.OracleClient;

using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : Cthuvien.fnhap
    {
        
        private void button2_Click(object sender, System.EventArgs e)
        {//luu bill
            // The inner check on the first grid row does nothing, and reading Rows[0] here throws
            // if the grid is empty.
            if (b_so_id_sdbs != "0" && trang_thai.Text!="Treo")
            {
                if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString()=="-1")
                {
                }
            }
            Cthuvien.se.se_nsd ds = Cthuvien.se.Fse_KTRA();
            // "D" is the normal save mode and "T" is used when the status box shows "Treo". The
            // mode decides which checks run, how bang_cuoc is filled and which values go to the
            // procedure.
            string trang_thai_gdich = "D";
            
            if (trang_thai.Text == "Treo") trang_thai_gdich = "T";
            
         
            // Saving needs a document name. Without one the method only moves focus and sends
            // nothing.
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
            }
            else
            {
                DataTable dt_lke = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                for (int d = 0; d < dt_lke.Rows.Count; d++)
                {
                    // Each weight value loses its thousands commas, then any trailing zero decimal
                    // run from six digits down to one. Example: "1,234.000000" becomes
                    // "1234.000000", then the first Replace gives "1234" and the later ones find
                    // nothing to change.
                    dt_lke.Rows[d]["kluong_qd"] = dt_lke.Rows[d]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                    dt_lke.Rows[d]["kluong_qd"] = dt_lke.Rows[d]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                    dt_lke.Rows[d]["kluong_qd"] = dt_lke.Rows[d]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                    dt_lke.Rows[d]["kluong_qd"] = dt_lke.Rows[d]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                    dt_lke.Rows[d]["kluong_qd"] = dt_lke.Rows[d]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                    dt_lke.Rows[d]["kluong_qd"] = dt_lke.Rows[d]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");
                    dt_lke.Rows[d]["kluong"] = dt_lke.Rows[d]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                    dt_lke.Rows[d]["kluong"] = dt_lke.Rows[d]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                    dt_lke.Rows[d]["kluong"] = dt_lke.Rows[d]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                    dt_lke.Rows[d]["kluong"] = dt_lke.Rows[d]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                    dt_lke.Rows[d]["kluong"] = dt_lke.Rows[d]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                    dt_lke.Rows[d]["kluong"] = dt_lke.Rows[d]["kluong"].ToString().Replace(",", "").Replace(".0", "");
                    // Every row is stamped with the unit in tinh_gui before the rows are
                    // serialised.
                    dt_lke.Rows[d]["ma_dvi_htai"] = tinh_gui.Text;
                    
                        // A ma_tinh of length 3 or 4 stops the whole save at the first bad row and
                        // reports its 1-based row number. Rows already changed above stay changed
                        // only in this local table.
                        if (dt_lke.Rows[d]["ma_tinh"].ToString().Length == 3 || dt_lke.Rows[d]["ma_tinh"].ToString().Length == 4)
                        {
                            MessageBox.Show("loi:sai ma tinh dòng " + (d + 1).ToString() + ":loi");
                            return ; 
                        }
                    
                }
                if (!chk_bill_td.Checked)
                {
                    Cthuvien.bang.P_DON(ref dt_lke, "so_hieu");
                }
                // Runs only when FQL_KTRA("khai_thac") is not "C". kq then takes the selected
                // ma_bcuoc value. For a new save in mode "D", any row whose bang_cuoc differs from
                // kq aborts the save. A bad stt only shows a message and the loop goes on. Any
                // exception in the block is swallowed, so kq can stay "".
                string kq = "";  try { if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C") { kq = ma_bcuoc.SelectedValue.ToString(); if (trang_thai_gdich == "D") { Cthuvien.bang.P_DON(ref dt_lke, "bang_cuoc"); } if (trang_thai_gdich == "D" & b_so_id_sdbs == "0") { for (int i_ = 0; i_ < dt_lke.Rows.Count; i_++) { if (dt_lke.Rows[i_]["bang_cuoc"].ToString() != kq) { MessageBox.Show("Bill " + dt_lke.Rows[i_]["so_hieu"].ToString() + " khác đối tác"); gr_lke.Rows[i_].Cells["so_hieu"].Activate(); return; } try { int a_xx = int.Parse(dt_lke.Rows[i_]["stt"].ToString()); } catch { MessageBox.Show("Bill " + dt_lke.Rows[i_]["so_hieu"].ToString() + " Stt không hợp lệ"); } } } } } catch { }
                    
                // The condition is the negated unit list OR unit "850". Example: unit "999" is not
                // listed, so an empty or "0" kq becomes "TUPHAT". Unit "650" is listed, so kq
                // stays as it is unless one of the two checks below applies.
                if (!(ds.ma_dvi == "650" || ds.ma_dvi == "680" || ds.ma_dvi == "681" || ds.ma_dvi == "682" || ds.ma_dvi == "683" || ds.ma_dvi == "160" || ds.ma_dvi == "260" || ds.ma_dvi == "261" || ds.ma_dvi == "262" || ds.ma_dvi == "710" || ds.ma_dvi == "720" || ds.ma_dvi == "730" || ds.ma_dvi == "740" || ds.ma_dvi == "170" || ds.ma_dvi == "171" || ds.ma_dvi == "172" || ds.ma_dvi == "680" || ds.ma_dvi == "681" || ds.ma_dvi == "682" || ds.ma_dvi == "683" || ds.ma_dvi == "684" || ds.ma_dvi == "685" || ds.ma_dvi == "686" || ds.ma_dvi == "687" || ds.ma_dvi == "688" || ds.ma_dvi == "689" || ds.ma_dvi == "690" || ds.ma_dvi == "691" || ds.ma_dvi == "760" || ds.ma_dvi == "144" || ds.ma_dvi == "141" || ds.ma_dvi == "180" || ds.ma_dvi == "181" || ds.ma_dvi == "182" || ds.ma_dvi == "183" || ds.ma_dvi == "184" || ds.ma_dvi == "110" || ds.ma_dvi == "120" || ds.ma_dvi == "150" || ds.ma_dvi == "190" || ds.ma_dvi == "641" || ds.ma_dvi == "280" || ds.ma_dvi == "300" || ds.ma_dvi == "260" || ds.ma_dvi == "310" || ds.ma_dvi == "320" || ds.ma_dvi == "620" || ds.ma_dvi == "470" || ds.ma_dvi == "330" || ds.ma_dvi == "350" || ds.ma_dvi == "642" || ds.ma_dvi == "380" || ds.ma_dvi == "390" || ds.ma_dvi == "400" || ds.ma_dvi == "401" || ds.ma_dvi == "290" || ds.ma_dvi == "420" || ds.ma_dvi == "430" || ds.ma_dvi == "440" || ds.ma_dvi == "460" || ds.ma_dvi == "500" || ds.ma_dvi == "220" || ds.ma_dvi == "340" || ds.ma_dvi == "660" || ds.ma_dvi == "631" || ds.ma_dvi == "550" || ds.ma_dvi == "510" || ds.ma_dvi == "580" || ds.ma_dvi == "240" || ds.ma_dvi == "590" || ds.ma_dvi == "591") || ds.ma_dvi == "850")
                    {
                        if (kq == "" || kq == "0") kq = "TUPHAT";//TUPHAT
                    }
                    if (ds.ma_dvi == "530")
                    {
                        if (kq == "" || kq == "0") kq = "VIPTP";
                    }
                    if (ds.ma_dvi == "630")
                    {
                        if (kq == "" || kq == "0") kq = "ASEAN";
                    }
                    
                
                // Builds the kgia XML from a copy of the session dv_gt table. If the copy throws,
                // a one-column, one-row table is used instead, so the procedure always gets a
                // table. Rows of b_dt_dv_cd are appended when present.
                DataTable dt_dv_gt = new DataTable();
                try { dt_dv_gt = Cthuvien.se.dv_gt.Copy(); } catch { dt_dv_gt.Columns.Add(); dt_dv_gt.Rows.Add(); }
                try { if (b_dt_dv_cd.Rows.Count > 0) Cthuvien.bang.P_THEM_HANG(ref dt_dv_gt, b_dt_dv_cd); }
                catch
                {

                }
                // Column names are lowered and the table is renamed before bang_xml serialises it.
                Cthuvien.bang.P_TENCOL_LOW(ref dt_dv_gt);
                dt_dv_gt.TableName = "kgia";
                string b_kgia = Cthuvien.bang.bang_xml(dt_dv_gt);
                DataTable dt_so_kien = new DataTable();
                // The so_kien XML is built the same way from the session b_dt_sk table. It goes
                // only to the procedures that receive pv_kh.
                try { dt_so_kien = Cthuvien.se.b_dt_sk.Copy(); } catch { dt_so_kien.Columns.Add(); dt_so_kien.Rows.Add(); }
               
               
                    try
                    {
                        Cthuvien.bang.P_BO_HANG(ref dt_so_kien, "so_id", "");
                    }
                    catch
                    {

                    }
                Cthuvien.bang.P_TENCOL_LOW(ref dt_so_kien);
                dt_so_kien.TableName = "so_kien";
                string b_so_kien = Cthuvien.bang.bang_xml(dt_so_kien);
                string b_don_vi = "";
                // Left empty when dt_lke has no rows or no nsd column.
                try { b_don_vi = dt_lke.Rows[0]["nsd"].ToString().Trim(); }
                catch
                {

                }
                dt_lke.TableName = "bp";
                
                // These columns are added here, then P_BO_COT drops all of them except ma_tke,
                // together with knoi, so they are not in the XML that is sent.
                dt_lke.Columns.Add("ma_tke", typeof(string));
                
                Cthuvien.bang.P_THEM_COL(ref dt_lke, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });
                string knoi_ = "";
                try {
                    knoi_ = knoi.SelectedValue.ToString();
                }catch {

                }
                // For every unit not on this list, b_cuoc_qt_vnd is forced to "K". For listed
                // units the field keeps whatever value it already had.
                if (ds.ma_dvi != "680" & ds.ma_dvi != "681" & ds.ma_dvi != "682" & ds.ma_dvi != "683" & ds.ma_dvi != "684" & ds.ma_dvi != "685" & ds.ma_dvi != "686" & ds.ma_dvi != "687" & ds.ma_dvi != "688" & ds.ma_dvi != "689" & ds.ma_dvi != "690" & ds.ma_dvi != "691" & ds.ma_dvi != "270" & ds.ma_dvi != "490" & ds.ma_dvi != "320" & ds.ma_dvi != "550"&ds.ma_dvi!="533") b_cuoc_qt_vnd = "K";
                for (int d = 0; d < dt_lke.Rows.Count; d++)
                {
                    // tinh is copied from ma_tinh in two cases: currency VND with flag "K", or
                    // "TN" with flag "C". In every other case tinh keeps its grid value. The copy
                    // has to happen before ma_tinh is dropped below.
                    if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K") { dt_lke.Rows[d]["tinh"] = dt_lke.Rows[d]["ma_tinh"].ToString(); }
                    if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C") { dt_lke.Rows[d]["tinh"] = dt_lke.Rows[d]["ma_tinh"].ToString(); }
                    dt_lke.Rows[d]["ma_tke"] = "0";
                    
                    
                }
                
                // Runs before the column drops, so the columns it names still exist.
                Cthuvien.bang.P_DOI_VTRI(ref dt_lke, "kluong", "vung_sau");
                Cthuvien.bang.P_BO_COT(ref dt_lke, new string[] { "ma_tinh" });
                Cthuvien.bang.P_BO_COT(ref dt_lke, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi" });
                // An empty grid reaches this check, because the row loops above do nothing on zero
                // rows.
                if (dt_lke.Rows.Count == 0)
                {
                    MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                }
                else
                {

                    int lh = 0;
                    if (trang_thai_gdich == "D") {
                        try {
                            // A non-zero lh from ktra_th_bp is required to go on. If it throws, lh
                            // stays 0 and the return below cancels the save after the message.
                            lh = ktra_th_bp(ref dt_lke);
                        }
                        catch (Exception vv) {
                            MessageBox.Show("Lỗi:" + vv.Message);
                        }
                        for (int i_ = 0; i_ < dt_lke.Rows.Count; i_++)
                        {
                            // In mode "D", only rows with an empty or "0" bang_cuoc take kq. Rows
                            // already set keep their own value.
                            if (dt_lke.Rows[i_]["bang_cuoc"].ToString() == "" || dt_lke.Rows[i_]["bang_cuoc"].ToString() == "0")
                            {
                                dt_lke.Rows[i_]["bang_cuoc"] = kq;
                            }
                        }
                    }
                    else
                        if (trang_thai_gdich == "T") {
                        // In mode "T" the ktra_th_bp check is skipped. Every empty cell becomes
                        // "0", and every row gets the session unit and kq, overwriting any
                        // bang_cuoc it had.
                        lh = 1;
                        for (int i_ = 0; i_ < dt_lke.Rows.Count; i_++)
                        {
                            for (int j_ = 0; j_ < dt_lke.Columns.Count; j_++)
                            {
                                if (dt_lke.Rows[i_][j_].ToString() == "") dt_lke.Rows[i_][j_] = "0";
                            }
                            dt_lke.Rows[i_]["ma_dvi"] = ds.ma_dvi;
                            dt_lke.Rows[i_]["bang_cuoc"] = kq;
                        }
                    }
                        if (lh == 0) { return; }
                        string b_ng_sau = "K";
                    // "C" is sent only when chk_ngay is both visible and checked.
                    if (chk_ngay.Checked & chk_ngay.Visible) b_ng_sau = "C";
                    string s_xml = Cthuvien.bang.bang_xml(dt_lke);
                        // Escaped U+001F characters are stripped from the serialised XML before it
                        // is sent.
                        s_xml = s_xml.Replace("&#x1F;","");
                        int so_ngay = 0;

                        // A date with slashes goes through CNG_SO on its first ten characters.
                        // Otherwise the text is taken as ddMMyyyy and reordered to yyyyMMdd.
                        // Example: "15092014" gives "2014"+"09"+"15" = 20140915.
                        if (ngay_nh.Text.Contains("/"))
                            so_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                        else
                        {
                            so_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                        }
                    
                    int tui_so_ = 0; 
                    try
                    {
                        // A blank or non-numeric bag number is sent as 0.
                        tui_so_ = int.Parse(tui_so.Text);
                    }
                    catch
                    {

                    }
                    string ma_nt_ = ma_nt.Text;
                    // "1" tells the procedure that a loaded document (b_so_id_sdbs not "0") is
                    // being saved.
                    string hd_sdbs = "0"; if (b_so_id_sdbs != "0") hd_sdbs = "1";
                // The three argument arrays share one order. pv_kh inserts b_so_kien as its third
                // item, and pv1 appends b_ng_sau at the end. Reordering them changes which value
                // each procedure receives.
                object[] pv = new object[] { s_xml, b_kgia, so_ngay, ten_ctu.Text, b_so_id_ctu, tui_so_, ma_nt_, trang_thai_gdich, hd_sdbs, knoi_, gio_nh.Text };
                    object[] pv_kh= new object[] { s_xml,b_kgia,b_so_kien, so_ngay, ten_ctu.Text, b_so_id_ctu, tui_so_, ma_nt_,trang_thai_gdich,hd_sdbs, knoi_ ,gio_nh.Text};
                    object[] pv1 = new object[] { s_xml, b_kgia, so_ngay, ten_ctu.Text, b_so_id_ctu, tui_so_, ma_nt_, trang_thai_gdich, hd_sdbs, knoi_, gio_nh.Text, b_ng_sau };
                    try
                    {
                        // The unit code picks the procedure and its argument array, testing in
                        // this order. Unit 682 reaches the _SK procedure, while units 150, 330,
                        // 300 and 920 each have their own procedure. All other units use
                        // CPN_GD_BP_LUU.
                        if (ds.ma_dvi == "210")
                        {
                            Cthuvien.dbsql.P_GOIHAM(pv_kh, "CPN_GD_BP_LUU_210");
                        }
                        else
                            if (ds.ma_dvi == "540" || ds.ma_dvi == "682" || ds.ma_dvi == "450" || ds.ma_dvi == "631" || ds.ma_dvi == "620")
                        {
                            Cthuvien.dbsql.P_GOIHAM(pv_kh, "CPN_GD_BP_LUU_SK");
                        }
                        else

                            if (ds.ma_dvi == "150")
                        {
                                Cthuvien.dbsql.P_GOIHAM(pv, "CPN_GD_BP_LUU_150");
                            }
                        else
                            if (ds.ma_dvi == "330")
                        {
                            Cthuvien.dbsql.P_GOIHAM(pv1, "CPN_GD_BP_LUU_330");
                        }
                        else
                            if (ds.ma_dvi == "300")
                        {
                            Cthuvien.dbsql.P_GOIHAM(pv1, "CPN_GD_BP_LUU_300");
                        }
                        else
                            if (ds.ma_dvi == "920")
                        {
                            Cthuvien.dbsql.P_GOIHAM(pv1, "CPN_GD_BP_LUU_920");
                        }
                        else
                            Cthuvien.dbsql.P_GOIHAM(pv, "CPN_GD_BP_LUU");
                        // Runs only after the call succeeds. It empties the grid, drops the
                        // session so_kien table and refreshes the document list.
                        ultraDataSource1.Rows.Clear();
                        gr_lke.DataSource = ultraDataSource1;
                        Cthuvien.se.b_dt_sk = null;
                        
                        P_LKE();
                        // Resetting the id to "0" means the next save is sent with document id "0"
                        // until another document is loaded.
                        b_so_id_ctu = "0";
                        gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        button5.Focus();
                    }
                    catch (SqlException loi)
                    {
                        // On failure the grid and b_so_id_ctu are left unchanged, so the same rows
                        // can be saved again.
                        MessageBox.Show("loi: " + loi.Message);

                        
                    }
                    catch (Exception loi)
                    {
                        MessageBox.Show("loi: " + loi.Message);
                        
                    }
                }
           }
        }
        private void gr_ctu_Click(object sender, System.EventArgs e)
        {
            // Passing "0" makes CHUYEN_HANG take the document id from gr_ctu's active row.
            CHUYEN_HANG("0","0");
        }
        /// <summary>
        /// Loads one document into the form. It resets session state and permissions, fetches the
        /// data with P_CTU_CT, binds the rows to gr_lke and sets the header controls from the first
        /// row. Any exception, including an empty result, is shown in full and leaves the form
        /// partly updated.
        /// </summary>
        void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {

            Cthuvien.se.se_nsd ds = Cthuvien.se.Fse_KTRA();
            
            Cthuvien.se.b_dt_sk = null;
            
            b_id_dong_moi = 10001;

            if (ds.ma_dvi != "520")
            {
                HIEN_CHK();
            }
            else
            {

                cod.Enabled = true;
                cod.Checked = true;
            }
            
            // Loading clears b_so_id_sdbs, so button2_Click's checks on that field see "0" after
            // any load.
            b_so_id_sdbs = "0";
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            // This reads the date still shown in ngay_nh, which is replaced only later in this
            // method by the loaded document's date. Before 20140915, or when permission "M" is
            // "C", b_nhap_kh becomes "K".
            int so_ngay_ = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (so_ngay_ < 20140915) b_nhap_kh = "K";
            if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            try
            {
                gr_lke.Enabled = true;
                
                // With "0" the id comes from the active row; otherwise the given id is used.
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim(); else b_so_id_ctu = b_id_ctu;
                // The returned set is used by position: table 0 holds the bill rows, table 1 is
                // copied and passed to P_DON with so_cod, and table 2 replaces dv_gt.
                DataSet dsC = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dtC = dsC.Tables[0];

                try
                {
                    // Both session tables are cleared, and a failure such as a missing table is
                    // ignored.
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
                DataTable dt_cod = dsC.Tables[1].Copy();
                Cthuvien.bang.P_DON(ref dt_cod, "so_cod");

                // VAT is taken from the first row. Units 170, 171 and 640 always have it on and
                // locked.
                if (dtC.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false; else chk_vat.Checked = true;
                if (ds.ma_dvi == "170" || ds.ma_dvi == "171"|| ds.ma_dvi=="640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                // dv_gt is replaced only when table 2 has rows. Otherwise it stays cleared from
                // above.
                if (dsC.Tables[2].Rows.Count > 0) Cthuvien.se.dv_gt = dsC.Tables[2].Copy();
                string ten_ctu_ = dtC.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = Cthuvien.chuyen.OBJ_N(dtC.Rows[0]["tui_so"]);

                if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue= dtC.Rows[0]["ng_nhan"].ToString();
                }
                
                try
                {
                    string a_ = dtC.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = a_;
                }
                catch
                {

                }
                ma_nt.Enabled = false;
                // A non-zero ma_tke in the first row shows the document as "Treo". button2_Click
                // reads this text to choose save mode "T".
                if (dtC.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else
                    trang_thai.Text = "Hoàn thành";
                try
                {
                    knoi.SelectedValue = dtC.Rows[0]["knoi"].ToString();
                }
                catch
                {

                }
                try
                {
                    gio_nh.Text = dtC.Rows[0]["gio_nh"].ToString();
                }
                catch
                {

                }

                // ma_nt and gio_nh are dropped after they have been read into controls. dttke is
                // copied before ma_tke is dropped, so the colouring loop below can still read it
                // while the grid binds to dtC without it.
                Cthuvien.bang.P_BO_COT(ref dtC, "ma_nt");
                Cthuvien.bang.P_BO_COT(ref dtC, "gio_nh");
                DataTable dttke = dtC.Copy();
                Cthuvien.bang.P_BO_COT(ref dtC, "ma_tke");
                lbl_nsd.Text = "NSD " + Cthuvien.chuyen.OBJ_S(dtC.Rows[0]["nsd"]);
               
                if (ma_nt.Text == "USD")
                {
                    string s_dft = "###.###.###";
                    // Unit 231 shows two decimal places for USD amounts; other units show four.
                    if (ds.ma_dvi == "231") s_dft += ".##"; else
                        s_dft += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = s_dft;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = s_dft;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = s_dft;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = s_dft;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = s_dft;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = s_dft;

                }
                for (int i = 0; i < dtC.Rows.Count; i++)
                {
                    // Every loaded row starts with ch_ct "0".
                    dtC.Rows[i]["ch_ct"] = "0";
                }
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dtC);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                // Rows are coloured by index, which relies on gr_lke rows keeping the order of
                // dtC, since both tables came from the same rows.
                for (int i = 0; i < dttke.Rows.Count; i++)
                {
                    if (dttke.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }
                // gr_sua is skipped for "Treo" documents.
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }
                // With more than one bill, the currency, source unit and sending unit are locked.
                // A single-bill document unlocks them.
                if (dtC.Rows.Count > 1)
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
                ten_ctu.Text = ten_ctu_;
                // A two-character tinh in the first row marks the document "QT"; any other length
                // marks it "TN".
                if (dtC.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = dtC.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui is overwritten only by a non-blank ma_dvi_htai other than "0".
                if (dtC.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0"
                    && dtC.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = dtC.Rows[0]["ma_dvi_htai"].ToString();
                }
                chung_tu_tong(gr_lke);
                string ngay_ = dtC.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is read as yyyyMMdd and rewritten as ddMMyyyy, the slash-free form
                // button2_Click parses back. Example: "20140915" becomes "15092014".
                ngay_nh.Text = ngay_.Substring(6, 2) + ngay_.Substring(4, 2) + ngay_.Substring(0, 4);
                Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                // Unit 920 goes through AN_HIEN_520, which sets b_nhap_kh to "C", so the branch
                // below always runs for that unit.
                if (ds.ma_dvi == "920")
                {
                    AN_HIEN_520();
                }
                if (ds.ma_dvi == "740" || ds.ma_dvi == "741")
                {
                    AN_HIEN_740();
                }
                // When b_nhap_kh is "C", the document name stays editable only with permission
                // "Q", and the ma_kh column is locked.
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
        /// Without permission "Q", locks the amount columns and their input boxes. b_nhap_kh is set
        /// to "C" in either case.
        /// </summary>
        void AN_HIEN_520()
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
        /// Used for units 740 and 741. It ticks these boxes and disables cuoc_chinh after HIEN_CHK
        /// has enabled it.
        /// </summary>
        void AN_HIEN_740()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            ma_can.Checked = true;
            cuoc_chinh.Enabled = false;
        }
        /// <summary>
        /// Runs on every load except for unit 520, which instead only enables and ticks cod.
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
            ma_can.Enabled = true;
        }
        /// <summary>
        /// Up and Down load the neighbouring document directly. The index is clamped at both ends,
        /// so with 5 rows and active index 4, Down reloads the same document.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {//chuyen tiep
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                
                int cr = gr_ctu.ActiveRow.Index;
                int so_cr = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (cr < so_cr) cr++;
                }
                else
                {
                    if (cr > 0) cr--;
                }
                
                b_so_id_ctu = gr_ctu.Rows[cr].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
                
            }
        }
        private void button6_Click(object sender, System.EventArgs e)
        {//xoa cu tu
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    // Nothing is deleted when no document is loaded.
                    if (b_so_id_ctu == "0")  return;
                    DataTable dt2 = new DataTable();
                    
                    object[] pv1 = new object[] { b_so_id_ctu };
                    try
                    {

                        // On success the document list is refreshed and the grid emptied, but
                        // b_so_id_ctu keeps the deleted id.
                        Cthuvien.dbsql.P_GOIHAM(pv1, "CPN_CTU_XOA");
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");

                    }
                    catch (SqlException loi)
                    {

                        MessageBox.Show("loi: " + loi.Message);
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

        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            // CNG_SO returning 30000101 is treated as an invalid date, and focus goes back to the
            // box. Any other date reloads the list and the session lookup tables for that date.
            if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
            }
            else
            {
                P_LKE();
                Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                int so_ngay_ = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { so_ngay_, 2 }, "BP_MA_KGIA_LKE");
            }
        }

        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // The grid's own prompt is replaced by this handler's choice. b_xoa_dong "K" blocks
            // deletion outright; otherwise the user confirms with the number of rows selected.
            e.DisplayPromptMsg = false;
            if(b_xoa_dong=="K")
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                // Hỏi lại, true là hoàn thành xoá
                DialogResult dResult = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.No == dResult) e.Cancel = true;
            }
        }

        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Rows of the document list can never be deleted from the grid.
            e.DisplayPromptMsg = false;
            e.Cancel = true;
           
        }

        
    }
}
