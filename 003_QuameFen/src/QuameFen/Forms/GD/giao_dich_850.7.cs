/*
 * Collects the parcel rows from gr_lke, checks and reshapes them, and saves them with the
 * rate-table and piece XML through a stored procedure picked by the user's unit code. CHUYEN_HANG
 * works the other way: it loads a saved document into the grid and header controls, and both the
 * click and arrow-key handlers on gr_ctu call it. The fields b_so_id_ctu, b_so_id_sdbs and
 * b_nhap_kh carry state between these paths. Loading sets them, saving and deleting read them, and
 * a successful save sets b_so_id_ctu back to "0". Deleting removes a whole document by its id, and
 * the grid delete handlers control row removal.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using static Cthuvien.tach_han;
using Infragistics.Win.UltraWinDataSource;
using CrystalDecisions.CrystalReports.Engine;
using Rmq_Mess;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using System.Linq;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : Cthuvien.fnhap
    {
        private void button2_Click(object sender, EventArgs e)
        {
            // The unit code in nsd.ma_dvi picks both the extra row checks and the stored procedure
            // used to save.
            se.se_nsd nsd = se.Fse_KTRA();
            // The status code comes from the status box: "D" for a finished document and "T" for a
            // held one ("Treo"). The later steps branch on this code.
            string trang_thai_ctu = "D";
            if (trang_thai.Text == "Treo") trang_thai_ctu = "T";

            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
                return;
            }
            DataTable tbl = grid2.Fdt_GRID_BANG(gr_lke);

            for (int i = 0; i < tbl.Rows.Count; i++)
            {

                // Each column is put through six passes that strip thousands commas and trailing
                // zero decimals, longest pattern first. For example, "1,200.000000" becomes "1200"
                // on the first pass, and "3.000" is left alone until the ".000" pass makes it "3".
                tbl.Rows[i]["kluong_qd"] = tbl.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                tbl.Rows[i]["kluong_qd"] = tbl.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                tbl.Rows[i]["kluong_qd"] = tbl.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                tbl.Rows[i]["kluong_qd"] = tbl.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                tbl.Rows[i]["kluong_qd"] = tbl.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                tbl.Rows[i]["kluong_qd"] = tbl.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");

                tbl.Rows[i]["kluong"] = tbl.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                tbl.Rows[i]["kluong"] = tbl.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                tbl.Rows[i]["kluong"] = tbl.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                tbl.Rows[i]["kluong"] = tbl.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                tbl.Rows[i]["kluong"] = tbl.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                tbl.Rows[i]["kluong"] = tbl.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0", "");

                // Every row is stamped with the sending unit shown in tinh_gui. This overwrites
                // whatever the grid held.
                tbl.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                
                // A province code of exactly 3 or 4 characters rejects the save, and the message
                // names the row counting from 1. If the error is in the third row, the message
                // says "dòng 3".
                if (tbl.Rows[i]["ma_tinh"].ToString().Length==3|| tbl.Rows[i]["ma_tinh"].ToString().Length == 4)
                {                    
                    MessageBox.Show("loi:sai ma tinh dòng " + (i+1) +":loi");
                    return;
                }

                se.se_nsd nsd1 = se.Fse_KTRA();
              if (nsd1.ma_dvi=="570")
                {
                    // For unit 570, a service text containing "01,13" stops the save.
                    if (tbl.Rows[i]["vung_sau"].ToString().Contains("01,13"))
                    {
                        MessageBox.Show("Lỗi: dịch vụ " + tbl.Rows[i]["vung_sau"].ToString());
                        return;
                    }

                }

            }



            if (!chk_bill_td.Checked)
            {
                bang.P_DON(ref tbl, "so_hieu");
            }

            string ma_btri = "";
            try
            {
                // This check runs only when the user lacks the "khai_thac" right. Any exception
                // inside it, such as ma_bcuoc having no selection, skips the rest of the check
                // silently and the save goes on.
                if (lenh.FQL_KTRA("khai_thac") != "C")
                {
                    ma_btri = ma_bcuoc.SelectedValue.ToString();
                    if (trang_thai_ctu == "D")
                    { bang.P_DON(ref tbl, "bang_cuoc"); }

                    // For a new finished document, every row's bang_cuoc must equal the rate table
                    // chosen in ma_bcuoc. At the first mismatch, the matching grid row is
                    // activated and the save stops.
                    if (trang_thai_ctu == "D" & b_so_id_sdbs=="0")
                    {
                        for(int a=0; a < tbl.Rows.Count; a++)
                        {
                            if (tbl.Rows[a]["bang_cuoc"].ToString() != ma_btri)
                            {                                
                                MessageBox.Show("Bill " + tbl.Rows[a]["so_hieu"].ToString() + " khác đối tác");
                                gr_lke.Rows[a].Cells["so_hieu"].Activate();
                                return;
                            }

                            // A non-integer stt only raises a message. The loop and the save both
                            // carry on.
                            try
                            {
                                int stt =int.Parse( tbl.Rows[a]["stt"].ToString());                                
                            }
                            catch 
                            {
                                MessageBox.Show("Bill " + tbl.Rows[a]["so_hieu"].ToString() +" Stt không hợp lệ");
                                
                            }
                        }
                    }
                    
                }
            }
            catch { }

            // ma_btri is the rate table written below into rows with an empty or "0" bang_cuoc
            // (status D), or into every row (status T).
            ma_btri = "TUPHAT";
            if (nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535")
            {
                if (ma_btri == "" || ma_btri == "0") ma_btri = "VIPTP";
            }
            if (nsd.ma_dvi == "630")
            {
                if (ma_btri == "" || ma_btri == "0") ma_btri = "ASEAN";
            }
            // The rate-table XML is built from a copy of se.dv_gt. If that copy throws, a table
            // with one blank column and one blank row is used instead, so bang_xml always gets a
            // table.
            DataTable dv_cd = new DataTable();
            try
            {
                dv_cd = se.dv_gt.Copy();
            }
            catch
            {
                dv_cd.Columns.Add();
                dv_cd.Rows.Add();
            }

            try
            {
                // Extra rows from b_dt_dv_cd are appended when it has any. Errors are ignored.
                if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref dv_cd, b_dt_dv_cd);
            }
            catch { }
            // Column names are lowercased and the table is named "kgia" before it is turned into
            // XML. The piece table and the parcel table below get the same treatment under
            // "so_kien" and "bp".
            bang.P_TENCOL_LOW(ref dv_cd);
            dv_cd.TableName = "kgia";

            string sxml_kgia = bang.bang_xml(dv_cd);

            DataTable tbl1 = new DataTable();
            try
            {
                // The piece data comes from a copy of se.b_dt_sk, with the same blank-table
                // fallback. A successful save sets se.b_dt_sk to null.
                tbl1 = se.b_dt_sk.Copy();
            }
            catch
            {
                tbl1.Columns.Add();
                tbl1.Rows.Add();
            }


            try
            {
                bang.P_BO_HANG(ref tbl1, "so_id", "");
            }
            catch { }
            bang.P_TENCOL_LOW(ref tbl1);
            tbl1.TableName = "so_kien";
            string sxml_kien = bang.bang_xml(tbl1);


        
            string s_nsd = "";
            try
            {
                // If there are no rows, the catch leaves s_nsd empty.
                s_nsd = tbl.Rows[0]["nsd"].ToString().Trim();
            }
            catch { }

            tbl.TableName = "bp";
            // ma_tke is added and set to "0" on every row further down. The four helper columns
            // added next are removed again before serialising, together with knoi.
            tbl.Columns.Add("ma_tke", typeof(string));
            bang.P_THEM_COL(ref tbl, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });

            string sknoi = "";
            try { sknoi = knoi.SelectedValue.ToString(); }
            catch { }


            // b_cuoc_qt_vnd is fixed to "C", so the province mapping follows tn_qt. For "TN",
            // ma_tinh is copied into tinh, and for "QT", tinh is copied into ma_tinh. After that,
            // ma_tinh is dropped.
            b_cuoc_qt_vnd = "C";
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                {
                    tbl.Rows[i]["tinh"] = tbl.Rows[i]["ma_tinh"].ToString();
                }

                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                {
                    tbl.Rows[i]["tinh"] = tbl.Rows[i]["ma_tinh"].ToString();
                }
                if (tn_qt.Text == "QT" & b_cuoc_qt_vnd == "C")
                {
                    tbl.Rows[i]["ma_tinh"] = tbl.Rows[i]["tinh"].ToString();
                }
                tbl.Rows[i]["ma_tke"] = "0";
            }

            bang.P_DOI_VTRI(ref tbl, "kluong", "vung_sau");
            bang.P_BO_COT(ref tbl, new string[] { "ma_tinh" });

            bang.P_BO_COT(ref tbl, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi" });
            // The empty check comes after the reshaping. The loops above do nothing on zero rows,
            // so it still catches an empty grid.
            if (tbl.Rows.Count == 0)
            {
                MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                return;
            }

            int ktra_df = 0;
            if (trang_thai_ctu == "D")
            {
                // ktra_th_bp may change the table through the ref. A return of 0 stops the save.
                // If it throws, ktra_df stays 0, so the save also stops after the message.
                try
                {
                    ktra_df = ktra_th_bp(ref tbl);
                }
                catch (Exception se1)
                {
                    MessageBox.Show("Lỗi:" + se1.Message);
                }

                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    if (tbl.Rows[i]["bang_cuoc"].ToString() == "" || tbl.Rows[i]["bang_cuoc"].ToString() == "0")
                    {
                        tbl.Rows[i]["bang_cuoc"] = ma_btri;
                    }
                }
            }
            else if (trang_thai_ctu == "T")
            {
                // A held document skips ktra_th_bp. Every empty cell becomes "0", and the user's
                // unit and ma_btri are written into every row.
                ktra_df = 1;
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    for (int j = 0; j < tbl.Columns.Count; j++)
                    {
                        if (tbl.Rows[i][j].ToString() == "") tbl.Rows[i][j] = "0";
                    }
                    tbl.Rows[i]["ma_dvi"] = nsd.ma_dvi;
                    tbl.Rows[i]["bang_cuoc"] = ma_btri;
                }
            }

            if (ktra_df == 0) return;


            string th_qua_ngay = "K";
            // The overnight flag becomes "C" only when chk_ngay is both checked and visible. Only
            // the objh2 parameter set carries it.
            if (chk_ngay.Checked & chk_ngay.Visible) th_qua_ngay = "C";


            string sxml = bang.bang_xml(tbl);
            int ngay_ht = 0;
            // A date with slashes goes through chuyen.CNG_SO on its first 10 characters. Otherwise
            // the text is read as ddMMyyyy and rearranged, so "15032020" becomes 20200315.
            if (ngay_nh.Text.Contains("/"))
                ngay_ht = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            else
            {
                ngay_ht = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            int so_tui = 0;
            // A blank or non-numeric bag number saves as 0.
            try
            { so_tui = int.Parse(tui_so.Text); }
            catch { }
            string ma_nguyente = ma_nt.Text;




            string b_so_id_sdbs_d = "0";
            // The amendment flag sent is "0" when b_so_id_sdbs is "0" and "1" for any other value.
            if (b_so_id_sdbs != "0") b_so_id_sdbs_d = "1";




            // There are three parameter layouts, and the order must match what each procedure
            // expects. objh has no piece XML, objh1 adds sxml_kien after sxml_kgia, and objh2 also
            // appends th_qua_ngay.
            object[] objh = { sxml, sxml_kgia, ngay_ht, ten_ctu.Text, b_so_id_ctu, so_tui, ma_nguyente, trang_thai_ctu, b_so_id_sdbs_d, sknoi, gio_nh.Text };
            object[] objh1 = { sxml, sxml_kgia, sxml_kien, ngay_ht, ten_ctu.Text, b_so_id_ctu, so_tui, ma_nguyente, trang_thai_ctu, b_so_id_sdbs_d, sknoi, gio_nh.Text };
            object[] objh2 = { sxml, sxml_kgia, sxml_kien, ngay_ht, ten_ctu.Text, b_so_id_ctu, so_tui, ma_nguyente, trang_thai_ctu, b_so_id_sdbs_d, sknoi, gio_nh.Text, th_qua_ngay };
            try
            {


                // Branches are tried in order, and the first matching unit code wins. b_kieu_cty
                // is checked only after all unit codes fail, and CPN_GD_BP_LUU is the fallback.
                if (nsd.ma_dvi == "210")
                {
                    dbsql.P_GOIHAM(objh1, "CPN_GD_BP_LUU_210");
                }
                else if (nsd.ma_dvi == "540" || nsd.ma_dvi == "682" || nsd.ma_dvi == "450" || nsd.ma_dvi == "631")
                {
                    dbsql.P_GOIHAM(objh1, "CPN_GD_BP_LUU_SK");
                }
                else if (nsd.ma_dvi == "150")
                {
                    dbsql.P_GOIHAM(objh, "CPN_GD_BP_LUU_150");
                }
                else if (nsd.ma_dvi == "330")
                {
                    dbsql.P_GOIHAM(objh2, "CPN_GD_BP_LUU_330");
                }      
                else if (nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "531" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535")
                {
                    dbsql.P_GOIHAM(objh2, "CPN_GD_BP_LUU_530");
                }
                else if (nsd.ma_dvi == "570")
                {
                    dbsql.P_GOIHAM(objh2, "CPN_GD_BP_LUU_570");
                }
                else if (nsd.ma_dvi == "850" || nsd.ma_dvi == "851" ||  nsd.ma_dvi == "841" ||  nsd.ma_dvi == "840"  || nsd.ma_dvi == "842" || nsd.ma_dvi == "860" || nsd.ma_dvi == "861" || nsd.ma_dvi == "780")
                {
                    dbsql.P_GOIHAM(objh2, "CPN_GD_BP_LUU_850_SK");
                }
                else if(b_kieu_cty == "560")
                {
                    dbsql.P_GOIHAM(objh2, "CPN_GD_BP_LUU_560");
                }

                else
                    dbsql.P_GOIHAM(objh, "CPN_GD_BP_LUU");


                // After a save the grid is emptied and the document list is reloaded. b_so_id_ctu
                // goes back to "0", the value button6_Click treats as no document loaded.
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;


                se.b_dt_sk = null;
                P_LKE();
                b_so_id_ctu = "0";

                button5.Focus();

            }            
            catch (SqlException sql)
            {
                MessageBox.Show("loi: " + sql.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }


        }

        private void gr_ctu_Click(object sender, EventArgs e)
        {
            // Passing "0" as the document id makes CHUYEN_HANG read the id from the active row of
            // gr_ctu.
            CHUYEN_HANG("0","0");
        }

        /// <summary>
        /// Fills the form from a saved document. The DataSet from P_CTU_CT is used as three tables:
        /// Tables[0] holds the header fields and parcel rows, Tables[1] is copied and passed
        /// through bang.P_DON on "so_cod", and Tables[2] holds the rate rows. State left by a
        /// previous document is reset first.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            se.b_dt_sk = null;
            b_id_dong_moi = 10001;
            if (nsd.ma_dvi != "520")
            {
                HIEN_CHK();
            }
            else
            {
                cod.Enabled = true;
                cod.Checked = true;
            }

            // Loading a document always clears the amendment id, so a later save sends amendment
            // flag "0" unless something else sets it.
            b_so_id_sdbs = "0";

            // b_nhap_kh starts from the "nhap_kh" right. It is forced to "K" when the date in
            // ngay_nh is before the 20140915 cutoff, or when the NBO "M" right is held.
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int ngayx = chuyen.CNG_SO(ngay_nh.Text);
            if (ngayx < 20140915) b_nhap_kh = "K";
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }


            try
            {
                gr_lke.Enabled = true;
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet dset = P_CTU_CT(b_so_id_ctu, b_so_id);

                DataTable dt = dset.Tables[0];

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

                DataTable dt_cod = dset.Tables[1].Copy();
                bang.P_DON(ref dt_cod, "so_cod");
                // The VAT box follows the first row. Units 170, 171 and 640 always get it checked
                // and locked.
                if (dt.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false;
                else chk_vat.Checked = true;
                if (nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi =="640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                // se.dv_gt is replaced only when Tables[2] has rows. Otherwise it keeps the empty
                // rows left by the Clear above.
                if (dset.Tables[2].Rows.Count > 0)
                    se.dv_gt = dset.Tables[2].Copy();

                string _ten_ctu = dt.Rows[0]["ten_ctu"].ToString();

                tui_so.Value = chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                }
                try
                {
                    string sma_nt = dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = sma_nt;
                }
                catch { }
                ma_nt.Enabled = false;

                // Any non-zero ma_tke on the first row marks the whole document as held ("Treo").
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
                bang.P_BO_COT(ref dt, "ma_nt");
                bang.P_BO_COT(ref dt, "gio_nh");
                // dtk is copied before ma_tke is dropped from dt, so the row colouring below can
                // still read ma_tke.
                DataTable dtk = dt.Copy();

                bang.P_BO_COT(ref dt, "ma_tke");


                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                // USD amounts get a dotted group format with 2 decimals for unit 231 and 4 for
                // every other unit, for example "###.###.###.##" versus "###.###.###.####".
                if (ma_nt.Text == "USD")
                {
                    string fm = "###.###.###";
                    if (nsd.ma_dvi == "231")
                        fm = fm + ".##";
                    else
                        fm = fm + ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = fm;
                }


                // Rows are renumbered 1..n in loaded order, and ch_ct is reset to "0" on every
                // row.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ch_ct"] = "0";
                    dt.Rows[i]["stt"] = (i + 1);
                }

                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;

                btnchon.Visible = false;

                // Grid row i is coloured from dtk row i. This relies on the grid showing rows in
                // the same order as dt.
                for(int i=0; i < dtk.Rows.Count; i++)
                {
                    if (dtk.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;

                    }
                }

                // gr_sua runs only for documents that are not held.
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }

                // When a document has more than one row, currency, source unit and sending
                // province are locked. A single-row document leaves them editable.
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

                ten_ctu.Text = _ten_ctu;
                // A two-character province code marks the document as international ("QT"). Any
                // other length marks it as domestic ("TN").
                if (dt.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }

                ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                if (dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                }

                chung_tu_tong(gr_lke);

                string ngayt = dt.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is stored as yyyyMMdd and shown as ddMMyyyy. For example, "20200315"
                // becomes "15032020", the form the save path parses back.
                ngay_nh.Text = ngayt.Substring(6, 2) + ngayt.Substring(4, 2) + ngayt.Substring(0, 4);
                se.b_dt_dv = dbsql.Fdt_LKE(1, "BP_MA_TSC_XEM_CTIET");

                CT_TREO();

                // Unit 520 goes through AN_HIEN_520, which always sets b_nhap_kh to "C". The
                // customer-entry lock below therefore always applies to that unit.
                if (nsd.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }
                if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741")
                {
                    AN_HIEN_740();
                }
                if (b_nhap_kh == "C")
                {
                    // When b_nhap_kh is "C", the document name stays editable only with the NBO
                    // "Q" right. The customer code column is always made read-only.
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
                // Any failure during loading shows the full exception text, and the form is left
                // partly filled.
                MessageBox.Show(ex.ToString());
            }

        }

        private void AN_HIEN_520()
        {
            // Without the NBO "Q" right, every charge column in the grid and the matching header
            // fields are disabled for unit 520.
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
            // For units 740 and 741, these boxes are pre-checked and the main charge field is
            // disabled.
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            cuoc_chinh.Enabled = false;
        }

        private void HIEN_CHK()
        {
            // Every unit except 520 gets all entry boxes enabled on load. Unit 520 instead gets
            // only cod enabled and checked.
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
            // Up and Down load the neighbouring document and stop at the ends of the list. With 5
            // rows, Down on index 4 stays on 4 and Up on index 0 stays on 0.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int b_id_sau = gr_ctu.ActiveRow.Index;
                int max_rows = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (b_id_sau < max_rows) b_id_sau++;
                }
                else
                {
                    if (b_id_sau > 0) b_id_sau--;
                }
                b_so_id_ctu = gr_ctu.Rows[b_id_sau].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu,"0");
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    // With no document loaded (id "0"), the confirmation is shown but nothing is
                    // deleted.
                    if (b_so_id_ctu == "0") return;


                    DataTable dt;
                    dt = new DataTable();

                    object[] objh = { b_so_id_ctu };

                    try
                    {
                        // CPN_CTU_XOA takes only the document id. On success the list is reloaded
                        // and the parcel grid is cleared.
                        dbsql.P_GOIHAM(objh, "CPN_CTU_XOA");

                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");

                    }
                    catch (SqlException sql)
                    {
                        MessageBox.Show("loi: " + sql.Message);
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
            // The code treats the value 30000101 from chuyen.CNG_SO as an invalid date. In that
            // case focus is kept in ngay_nh and nothing is refreshed.
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
                return;
            }
            // A valid date refreshes the document list and reloads se.b_dt_dv and se.b_dt_dv_gt.
            // se.b_dt_dv_gt is loaded for that date with mode 2.
            P_LKE();
            se.b_dt_dv = dbsql.Fdt_LKE(1, "BP_MA_TSC_XEM_CTIET");                
            int ngay_lv = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngay_lv, 2 }, "BP_MA_KGIA_LKE");

        }

        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {

            // The grid's own prompt is replaced by a Yes/No dialog that shows how many parcels are
            // being removed. When b_xoa_dong is "K", rows are never deleted.
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
            DialogResult rs = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.No == rs) e.Cancel = true;
        }

        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Rows in the document list can never be deleted from the grid, and no prompt is
            // shown.
            e.DisplayPromptMsg = false;
            e.Cancel = true;

        }



    }
}
