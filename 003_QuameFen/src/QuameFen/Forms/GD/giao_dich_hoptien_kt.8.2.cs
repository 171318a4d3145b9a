/*
 * A WinForms data-entry form that saves, reloads and deletes one document (chứng từ) and its item
 * rows in gr_lke, with the list of documents in gr_ctu. CHUYEN_HANG loads a document through
 * P_CTU_CT into the grid and controls and sets b_so_id_ctu; button2_Click reads that grid back,
 * validates and reshapes it into XML, and passes it to a stored procedure chosen by the user's
 * unit code. After a save or delete, P_LKE refreshes the list. Form fields (b_so_id_ctu,
 * b_so_id_sdbs, b_nhap_kh, b_cuoc_qt_vnd) and static tables on Cthuvien.se (dv_gt, b_dt_sk,
 * b_dt_dv) carry state between these handlers. A b_so_id_ctu of "0" means no loaded document, so
 * the next save is sent as a new one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;



namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : Cthuvien.fnhap
    {
        /// <summary>
        /// Saves the current grid as one document. It builds three XML strings (rows, dv_gt extras,
        /// so_kien), adds the date, time, bag number, currency and status, and passes them
        /// positionally to a stored procedure picked by se.ma_dvi. Every validation failure shows a
        /// message and returns before any database call, so nothing is saved partially from this
        /// side.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            

            if (b_so_id_sdbs != "0" && trang_thai.Text != "Treo")
            {
                if (gr_lke.Rows[0].Cells["cuoc_phat"].Value.ToString()=="-1" )
                {
                                       
                }
            }

          
          
                {
             Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
             // str_tt is "T" when the status box shows "Treo" and "D" otherwise. It decides which
             // validation branch runs below and is sent to the procedure as the status.
             String str_tt = "D";
             if (trang_thai.Text == "Treo") str_tt = "T";

             // An empty or whitespace-only document name stops the save and returns focus to
             // ten_ctu. The rest of the handler runs only in the else branch.
             if (ten_ctu.Text.ToString().Trim() == "")
             {
                 MessageBox.Show("Nhập tên chứng từ");
                 ten_ctu.Focus();
             }
             else
             {

                 // dt_gr is a DataTable built from the grid rows. Every later change is made to
                 // this table, not to gr_lke, so the grid keeps what the user typed until a save
                 // succeeds.
                 DataTable dt_gr = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                 for (int i = 0; i < dt_gr.Rows.Count; i++)
                 {
                     // Commas are removed, then trailing zero fractions from the longest to the
                     // shortest. The order matters: "2.000000" loses ".000000" in the first step
                     // and becomes "2". If ".0" ran first, the same text would become "200000".
                     // "1,234.00" ends up as "1234".
                     dt_gr.Rows[i]["kluong_qd"] = dt_gr.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                     dt_gr.Rows[i]["kluong_qd"] = dt_gr.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                     dt_gr.Rows[i]["kluong_qd"] = dt_gr.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                     dt_gr.Rows[i]["kluong_qd"] = dt_gr.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                     dt_gr.Rows[i]["kluong_qd"] = dt_gr.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                     dt_gr.Rows[i]["kluong_qd"] = dt_gr.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");
                     //kkluong
                     dt_gr.Rows[i]["kluong"] = dt_gr.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                     dt_gr.Rows[i]["kluong"] = dt_gr.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                     dt_gr.Rows[i]["kluong"] = dt_gr.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                     dt_gr.Rows[i]["kluong"] = dt_gr.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                     dt_gr.Rows[i]["kluong"] = dt_gr.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                     dt_gr.Rows[i]["kluong"] = dt_gr.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0", "");


                     // Every row is stamped with the sending unit from tinh_gui, overwriting
                     // whatever the row held.
                     dt_gr.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                     // A ma_tinh of 3 or 4 characters rejects the whole save and reports the
                     // 1-based row number. For example, a bad code in the first row reports "dòng
                     // 1". Other lengths pass this check.
                     if (dt_gr.Rows[i]["ma_tinh"].ToString().Length == 3 || dt_gr.Rows[i]["ma_tinh"].ToString().Length == 4)
                     {
                        
                      
                            MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                      
                         
                         return;
                     }
                 }

                 // The so_hieu column goes through P_DON only when chk_bill_td is unchecked.
                 if (chk_bill_td.Checked == false)
                 
                 {
                     Cthuvien.bang.P_DON(ref dt_gr, "so_hieu");
                

                 }
                 string ma_bc_s = "";
                 try
                 {
                     // The bang_cuoc checks run only when the khai_thac permission is not "C". Any
                     // exception in this block is caught and ignored, and ma_bc_s keeps whatever
                     // value it had reached (possibly "").
                     if (lenh.FQL_KTRA("khai_thac") != "C")
                     {
                         ma_bc_s = ma_bcuoc.SelectedValue.ToString();
                         if (str_tt == "D")
                         {
                             Cthuvien.bang.P_DON(ref dt_gr, "bang_cuoc");
                         }
                         // For a new, completed save (D status and b_so_id_sdbs "0"), every row's
                         // bang_cuoc must equal the selected ma_bcuoc value. The first mismatch
                         // activates that row's so_hieu cell and aborts.
                         if (str_tt == "D" & b_so_id_sdbs == "0")
                         {
                             for (int i = 0; i < dt_gr.Rows.Count; i++)
                             {
                                 if (dt_gr.Rows[i]["bang_cuoc"].ToString() != ma_bc_s)
                                 {
                                     MessageBox.Show("Bill " + dt_gr.Rows[i]["so_hieu"].ToString() + " khác đối tác");
                                     gr_lke.Rows[i].Cells["so_hieu"].Activate();
                                     return;
                                 }
                                 try
                                 {
                                     // stt must parse as an int. A failing row only produces a
                                     // message naming its so_hieu.
                                     int stt = int.Parse(dt_gr.Rows[i]["stt"].ToString());

                                 }
                                 catch
                                 {
                                     MessageBox.Show("Bill " + dt_gr.Rows[i]["so_hieu"].ToString() + " Stt không hợp lệ");
                                 }
                             }
                         }
                     }
                 }
                 catch
                 {
                 }
                 {
                     // For the unit codes listed here, an empty or "0" rate code defaults to
                     // "TUPHAT". Units 530 and 630 have their own defaults below. Other units keep
                     // ma_bc_s as it is.
                     if (se.ma_dvi == "650" || se.ma_dvi == "680" || se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" || se.ma_dvi == "160" || se.ma_dvi == "260" || se.ma_dvi == "261" || se.ma_dvi == "262"
                             || se.ma_dvi == "710" || se.ma_dvi == "720" || se.ma_dvi == "730" || se.ma_dvi == "740"
                             || se.ma_dvi == "170" || se.ma_dvi == "171" || se.ma_dvi == "172"
                             || se.ma_dvi == "680" || se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" || se.ma_dvi == "684" || se.ma_dvi == "685" || se.ma_dvi == "686" || se.ma_dvi == "687" || se.ma_dvi == "688" || se.ma_dvi == "689"
                             || se.ma_dvi == "690" || se.ma_dvi == "691"
                             || se.ma_dvi == "760" || se.ma_dvi == "144" || se.ma_dvi == "141"
                             || se.ma_dvi == "180" || se.ma_dvi == "181" || se.ma_dvi == "182" || se.ma_dvi == "183" || se.ma_dvi == "184"
                             || se.ma_dvi == "110" || se.ma_dvi == "120" || se.ma_dvi == "150" || se.ma_dvi == "190"
                             || se.ma_dvi == "641" || se.ma_dvi == "280" || se.ma_dvi == "300" || se.ma_dvi == "260" || se.ma_dvi == "310" || se.ma_dvi == "320" || se.ma_dvi == "620"
                             || se.ma_dvi == "470" || se.ma_dvi == "330" 
                             
                             || se.ma_dvi == "350"
                             || se.ma_dvi == "642" || se.ma_dvi == "380" || se.ma_dvi == "390"
                             || se.ma_dvi == "400" || se.ma_dvi == "401" || se.ma_dvi == "290" || se.ma_dvi == "420" || se.ma_dvi == "430"
                             || se.ma_dvi == "440" || se.ma_dvi == "460"
                             || se.ma_dvi == "500" || se.ma_dvi == "220" || se.ma_dvi == "340" || se.ma_dvi == "660"
                             || se.ma_dvi == "631" || se.ma_dvi == "550" || se.ma_dvi == "510" || se.ma_dvi == "580" || se.ma_dvi == "240"
                             || se.ma_dvi == "590" || se.ma_dvi == "591"
                             || se.ma_dvi == "850"

                             )
                     {
                         if (ma_bc_s == "" || ma_bc_s == "0")
                             ma_bc_s = "TUPHAT";
                     }

                     if (se.ma_dvi == "530")
                     {
                         if (ma_bc_s == "" || ma_bc_s == "0")
                             ma_bc_s = "VIPTP";

                     }
                     if (se.ma_dvi == "630")
                     {
                         if (ma_bc_s == "" || ma_bc_s == "0")
                             ma_bc_s = "ASEAN";
                     } 





                     // dt_tmp starts as a copy of the shared Cthuvien.se.dv_gt. If dv_gt is null,
                     // Copy throws and the catch builds a one-column, one-empty-row table, so the
                     // XML step still has a table to serialize.
                     DataTable dt_tmp = new DataTable();
                 
                     try
                     {

                         dt_tmp = Cthuvien.se.dv_gt.Copy();

                     }
                     catch
                     {
                         dt_tmp.Columns.Add();
                         dt_tmp.Rows.Add(new object[] { });
                     }
             
                     try
                     {
                         // Rows from b_dt_dv_cd are added to the copy when that table has any. A
                         // null b_dt_dv_cd throws and is ignored.
                         if (b_dt_dv_cd.Rows.Count > 0)
                             Cthuvien.bang.P_THEM_HANG(ref dt_tmp, b_dt_dv_cd);
                     }
                     catch
                     {

                     }

                     // Column names go through P_TENCOL_LOW and the table is named kgia before
                     // serialization. The table name is part of the XML the procedure receives.
                     Cthuvien.bang.P_TENCOL_LOW(ref dt_tmp);
                     dt_tmp.TableName = "kgia";
                     string str_box_gt = Cthuvien.bang.bang_xml(dt_tmp);
                   
                     // The so_kien table follows the same pattern: a copy of Cthuvien.se.b_dt_sk,
                     // or a one-empty-row placeholder when that copy fails. It is passed to
                     // P_BO_HANG on so_id and then serialized.
                     DataTable dt_sku = new DataTable();

                     try
                     {

                         dt_sku = Cthuvien.se.b_dt_sk.Copy();

                     }
                     catch
                     {
                         dt_sku.Columns.Add();
                         dt_sku.Rows.Add(new object[] { });
                     }

                     try
                     {
                         Cthuvien.bang.P_BO_HANG(ref dt_sku, "so_id", "");
                     }
                     catch
                     {
                     }
                     Cthuvien.bang.P_TENCOL_LOW(ref dt_sku);
                     dt_sku.TableName = "so_kien";
                     string str_sk = Cthuvien.bang.bang_xml(dt_sku);
                     string nsd = "";
                     try
                     {
                         nsd = dt_gr.Rows[0]["nsd"].ToString().Trim();
                     }
                     catch
                     {

                     }


                     // The row table is serialized as "bp". ma_tke is added here and set to "0"
                     // for every row in the loop below.
                     dt_gr.TableName = "bp";

                     dt_gr.Columns.Add("ma_tke", typeof(string));

                     Cthuvien.bang.P_THEM_COL(ref dt_gr, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });

              
                     string knoi = "";
                     try
                     {
                         knoi = this.knoi.SelectedValue.ToString();

                     }
                     catch
                     {

                     }

                     // b_cuoc_qt_vnd is forced to "K" for any unit not in this list. Units in the
                     // list keep the field's current value, which then decides the second tinh
                     // rule below.
                     if (se.ma_dvi != "680" & se.ma_dvi != "681" & se.ma_dvi != "682" & se.ma_dvi != "683" & se.ma_dvi != "684" & se.ma_dvi != "685" & se.ma_dvi != "686" &
                         se.ma_dvi != "687" & se.ma_dvi != "688" & se.ma_dvi != "689" & se.ma_dvi != "690" & se.ma_dvi != "691" & se.ma_dvi != "270" & se.ma_dvi != "490"
                         & se.ma_dvi != "320" & se.ma_dvi != "550" & se.ma_dvi != "533") b_cuoc_qt_vnd = "K";
                     for (int i = 0; i < dt_gr.Rows.Count; i++)
                     {
                         // tinh is taken from ma_tinh when the currency is VND and b_cuoc_qt_vnd
                         // is "K", or when tn_qt is "TN" and b_cuoc_qt_vnd is "C". Otherwise tinh
                         // keeps the grid value. This must happen before ma_tinh is dropped below.
                         if (ma_nt.Text == "VND"&b_cuoc_qt_vnd=="K" )
                         {
                             dt_gr.Rows[i]["tinh"] = dt_gr.Rows[i]["ma_tinh"].ToString();
                         }
                         if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
                         {
                             dt_gr.Rows[i]["tinh"] = dt_gr.Rows[i]["ma_tinh"].ToString();
                         }

                         dt_gr.Rows[i]["ma_tke"] = "0";
                     }
                     Cthuvien.bang.P_DOI_VTRI(ref dt_gr, "kluong", "vung_sau");

         
                     Cthuvien.bang.P_BO_COT(ref dt_gr, new string[] { "ma_tinh" });
                     Cthuvien.bang.P_BO_COT(ref dt_gr, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi" });
                     // The empty check comes after the reshaping. Earlier steps that read Rows[0]
                     // are wrapped in try blocks, so an empty grid reaches this message.
                     if (dt_gr.Rows.Count == 0)
                     {
                         MessageBox.Show("Lỗi: Chưa có bưu phẩm");
                         return;
                     }
                     // b_ok gates the save. In D mode it comes from ktra_th_bp; if that throws,
                     // b_ok stays 0 and the save is abandoned after the message.
                     int b_ok = 0;
                     if (str_tt == "D")
                     {
                         try
                         {
                             b_ok = ktra_th_bp(ref dt_gr);

                         }
                         catch (Exception ex)
                         {
                             MessageBox.Show("Lỗi:" + ex.Message);
                         }

                         for (int i = 0; i < dt_gr.Rows.Count; i++)
                         {
                             // After validation, rows with an empty or "0" bang_cuoc receive the
                             // document-level rate code chosen above.
                             if (dt_gr.Rows[i]["bang_cuoc"].ToString() == "" || dt_gr.Rows[i]["bang_cuoc"].ToString() == "0")
                             {

                                 dt_gr.Rows[i]["bang_cuoc"] = ma_bc_s;
                             }
                         }



                     }

                     else if (str_tt == "T")
                     {
                         // For a "Treo" save, validation is skipped. Every blank cell becomes "0",
                         // and ma_dvi and bang_cuoc are set from the session unit and the chosen
                         // rate code.
                         b_ok = 1;
                         for (int i = 0; i < dt_gr.Rows.Count; i++)
                         {
                             for (int j = 0; j < dt_gr.Columns.Count; j++)
                             {
                                 if (dt_gr.Rows[i][j].ToString() == "") dt_gr.Rows[i][j] = "0";
                             }
                             dt_gr.Rows[i]["ma_dvi"] = se.ma_dvi;
                             dt_gr.Rows[i]["bang_cuoc"] = ma_bc_s;
                         }
                     }

                     if (b_ok == 0) return;
                     String str_chon_ngay = "K";
                     // str_chon_ngay is "C" only when chk_ngay is both checked and visible. It is
                     // sent only in the m_bp_cod_s parameter set.
                     if (chk_ngay.Checked == true & chk_ngay.Visible == true) str_chon_ngay = "C";


                     String str_bp = Cthuvien.bang.bang_xml(dt_gr);
                     // The XML character reference for U+001F is stripped from the serialized
                     // rows. That control character is not allowed in XML 1.0 documents.
                     str_bp = str_bp.Replace("&#x1F;", "");
                     int ngay_ht = 0;
                     // ngay_ht is a yyyymmdd integer. Text with "/" goes through CNG_SO on its
                     // first 10 characters. Otherwise the text is read as ddMMyyyy: characters 4–7
                     // (year), then 2–3 (month), then 0–1 (day) are joined and parsed.
                     if (ngay_nh.Text.Contains("/")) ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
                     else
                     {
                         ngay_ht = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
                     }
                     int so_tui = 0;
                     try
                     {
                         // A bag number that does not parse leaves so_tui at 0.
                         so_tui = int.Parse(tui_so.Text);

                     }
                     catch
                     {

                     }
                     string nt = ma_nt.Text;
                     string sdbs = "0";
                     // sdbs is "1" whenever b_so_id_sdbs holds a nonzero id, and "0" for an
                     // ordinary save.
                     if (b_so_id_sdbs != "0") sdbs = "1";
                     #region Cthuvien-20120111
                     // The three arrays are positional and differ only in their extra slots.
                     // m_gt_cte inserts str_sk after str_box_gt, and m_bp_cod_s appends
                     // str_chon_ngay at the end. Reordering elements changes which value each
                     // procedure parameter receives.
                     object[] m_str_luu = new Object[] 
                         { str_bp,
                         str_box_gt, ngay_ht
                         , ten_ctu.Text,
                         b_so_id_ctu, so_tui,nt,
                         str_tt,sdbs,knoi
                         ,gio_nh.Text
                         };
                     object[] m_gt_cte = new Object[] 
                         { str_bp,
                         str_box_gt, str_sk
                         , ngay_ht
                         , ten_ctu.Text,
                         b_so_id_ctu, so_tui,nt,
                         str_tt,sdbs,knoi
                         ,gio_nh.Text
                         };
                     object[] m_bp_cod_s = new Object[] 
                         { str_bp,
                         str_box_gt, ngay_ht
                         , ten_ctu.Text,
                         b_so_id_ctu, so_tui,nt,
                         str_tt,sdbs,knoi
                         ,gio_nh.Text,str_chon_ngay
                         };
                     #endregion



             


                     try
                     {
                         // The session unit code picks both the procedure and the parameter set.
                         // Units without a dedicated branch use CPN_GD_BP_LUU with m_str_luu.
                         if (se.ma_dvi == "210")
                         {
                             #region CPN-210
                             
                             dbsql.P_GOIHAM(m_gt_cte, "CPN_GD_BP_LUU_210");


                             #endregion
                         }
                         else if (se.ma_dvi == "540" | se.ma_dvi == "682" | se.ma_dvi == "450" | se.ma_dvi == "631" | se.ma_dvi == "620" )
                         {
                             #region CPN-SK
                             dbsql.P_GOIHAM(m_gt_cte, "CPN_GD_BP_LUU_SK");
                             #endregion
                         }
                         else if (se.ma_dvi == "150")
                             dbsql.P_GOIHAM(m_str_luu, "CPN_GD_BP_LUU_150");
                         else if (se.ma_dvi == "330")
                             dbsql.P_GOIHAM(m_bp_cod_s, "CPN_GD_BP_LUU_330");
                         else if (se.ma_dvi == "300")
                             dbsql.P_GOIHAM(m_bp_cod_s, "CPN_GD_BP_LUU_300");
                         else if (se.ma_dvi == "920")
                             dbsql.P_GOIHAM(m_bp_cod_s, "CPN_GD_BP_LUU_920");
                         else
                             dbsql.P_GOIHAM(m_str_luu, "CPN_GD_BP_LUU");


                     
                         #region Cthuvien
                         // These lines run only when the save call did not throw. They clear the
                         // grid and the shared so_kien table and reload the document list.
                         // Resetting b_so_id_ctu to "0" makes the next save a new document, and
                         // gio_nh is set to the current time in HH:mm.
                         ultraDataSource1.Rows.Clear();
                         gr_lke.DataSource = ultraDataSource1;
                         Cthuvien.se.b_dt_sk = null;

                         P_LKE();
                         b_so_id_ctu = "0";
                         gio_nh.Text = DateTime.Now.ToString("HH:mm");
                         button5.Focus();
                         #endregion
                     }

                     catch (SqlException ex)
                     {
                         // On failure, the message is shown and the grid and b_so_id_ctu are left
                         // untouched, so the user can correct the data and save again.
                         MessageBox.Show("loi: " + ex.Message);
                     }
                     catch (Exception ex)
                     {
                         MessageBox.Show("loi: " + ex.Message);
                     }
                 }
             }
        }
        }






        private void gr_ctu_Click(object sender, EventArgs e)
        {
            
            // "0" tells CHUYEN_HANG to take the document id from the active row of gr_ctu.
            CHUYEN_HANG("0", "0");
        }


        /// <summary>
        /// Loads a document into the form. When b_id_ctu is "0", the id comes from the active
        /// gr_ctu row. It fills controls from the first row of table 0 and binds the rows to
        /// gr_lke. Table 1 goes through P_DON, and table 2, when non-empty, replaces
        /// Cthuvien.se.dv_gt. Any exception, including an empty first table, ends in one message
        /// showing the full exception text.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // Loading a document discards the shared so_kien table and sets b_so_id_sdbs to "0",
            // so the next save is treated as an ordinary one.
            Cthuvien.se.b_dt_sk = null;
            b_id_dong_moi = 10001;
            if (se.ma_dvi != "520") HIEN_CHK();
            else
            {
                this.cod.Enabled = true;
                cod.Checked = true;
            }
            b_so_id_sdbs = "0";

            // b_nhap_kh starts from the nhap_kh permission. It is forced to "K" when the entry
            // date (a yyyymmdd number) is earlier than the cutoff in the code, or when the M query
            // returns "C". AN_HIEN_520 below can set it back to "C".
            b_nhap_kh = Cthuvien.lenh.FQL_KTRA("nhap_kh");
            int ngay_nhap = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (ngay_nhap < 20140915) b_nhap_kh = "K";

            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            
            

            try
            {
                gr_lke.Enabled = true;
                if (b_id_ctu == "0")
                    b_so_id_ctu = (gr_ctu.ActiveRow.Cells["so_id_ctu"].Value).ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet mds = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt = mds.Tables[0];
                try
                {
                    // Both shared tables are cleared before reloading. A null table throws and is
                    // ignored, so these steps never stop the load.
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
                DataTable dt_cod = mds.Tables[1].Copy();
                Cthuvien.bang.P_DON(ref dt_cod, "so_cod");



                // The VAT box follows the first row's vat value, except for units 170, 171 and
                // 640. For those units it is always checked and locked.
                if (dt.Rows[0]["vat"].ToString() == "0")
                    chk_vat.Checked = false;
                else chk_vat.Checked = true;
                if (se.ma_dvi == "170" || se.ma_dvi == "171"|| se.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }

                if (mds.Tables[2].Rows.Count > 0)
                    Cthuvien.se.dv_gt = mds.Tables[2].Copy();

                string str_ten_ctu = dt.Rows[0]["ten_ctu"].ToString();

                this.tui_so.Value = Cthuvien.chuyen.OBJ_N(dt.Rows[0]["tui_so"]);


                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();

                }


                try
                {
                    string str_now = dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = str_now;
                  

                }
                catch
                {
                }

                ma_nt.Enabled = false;
                // A nonzero ma_tke on the first row marks the whole document as "Treo". This
                // status later picks str_tt in button2_Click.
                if (dt.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
                try
                {
                    this.knoi.SelectedValue = dt.Rows[0]["knoi"].ToString();
                }
                catch
                {
                }
                try
                {
                    this.gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                }
                catch
                {
                }
                // ma_nt and gio_nh have already been copied into controls, so they are dropped
                // before binding. dt_tt_c is copied before ma_tke is dropped, so the coloring loop
                // can still read it.
                Cthuvien.bang.P_BO_COT(ref dt, "ma_nt");
                Cthuvien.bang.P_BO_COT(ref dt, "gio_nh");
                DataTable dt_tt_c = dt.Copy();
                Cthuvien.bang.P_BO_COT(ref dt, "ma_tke");
                this.lbl_nsd.Text = "NSD " + Cthuvien.chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                // For USD, the money columns get a fractional format: two decimal places for unit
                // 231 and four for all other units.
                if (ma_nt.Text == "USD")
                {
                    string s_usd = "###.###.###";
                    if (se.ma_dvi == "231") s_usd += ".##";
                    else s_usd += ".####";
                    this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = s_usd;
                    this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = s_usd;
                    this.gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = s_usd;
                    this.gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = s_usd;
                    this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = s_usd;
                    this.gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = s_usd;
                }

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ch_ct"] = "0";
                }


                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt);

                this.gr_lke.DataSource = ultraDataSource1;

                this.btnchon.Visible = false;

                // Row i of dt_tt_c is matched to grid row i. This relies on the grid showing rows
                // in the same order as dt was bound. Rows with a nonzero ma_tke are shown in cyan.
                for (int i = 0; i < dt_tt_c.Rows.Count; i++)
                {
                    if (dt_tt_c.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        this.gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }


                if (trang_thai.Text != "Treo")
                {
                    gr_sua(this.gr_lke);
                }
                // With more than one row, the currency, source unit and sending unit are locked so
                // all rows stay consistent. A single-row document leaves them all editable.
                if (dt.Rows.Count > 1)
                {
                    this.ngay_nh.Enabled = true;

                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;

                    ma_nt.Enabled = false;
                    this.tu_dvi.Enabled = false;
                    this.tinh_gui.Enabled = false;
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

                this.ten_ctu.Text = str_ten_ctu;

                // A two-character tinh on the first row marks the document as QT; any other length
                // gives TN. This feeds the tinh rule in button2_Click.
                if (dt.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }

                {
                    this.ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                }


              
                    #region tinh_khac
                    // The sending unit is overwritten only when ma_dvi_htai holds something other
                    // than "0" or blank.
                    if (dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                        this.tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString(); 
                    #endregion
              

                chung_tu_tong(gr_lke);

                String ngay_t = dt.Rows[0]["ngay_ht"].ToString();
                // ngay_ht arrives as yyyymmdd text and is rearranged into ddMMyyyy, the layout the
                // non-slash branch in button2_Click parses back.
                ngay_nh.Text = ngay_t.Substring(6, 2) + ngay_t.Substring(4, 2) + ngay_t.Substring(0, 4);
                Cthuvien.se.b_dt_dv = (DataTable)dbsql.Fdt_LKE(new Object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                // AN_HIEN_520 runs for unit 920 and sets b_nhap_kh to "C". Because this happens
                // before the check below, unit 920 always reaches the ma_kh lock.
                if (se.ma_dvi == "920")
                {
                    AN_HIEN_520();
                }
                if (se.ma_dvi == "740" || se.ma_dvi =="741")
                    AN_HIEN_740();

                // When customer entry is on, ten_ctu is editable only with the Q permission, and
                // the ma_kh grid column is made non-editable either way.
                if (b_nhap_kh == "C")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        this.ten_ctu.ReadOnly = false;
                    }
                    else
                    {
                        this.ten_ctu.ReadOnly = true;
                    }
                        this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                }
                
              

            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }
        #region Cthuvien-an_hien_20121227

        /// <summary>
        /// Without the Q permission, the money columns and related controls are disabled. b_nhap_kh
        /// is set to "C" whether or not the permission is held.
        /// </summary>
        private void AN_HIEN_520()
        {
            #region Cthuvien-Q
            if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
            {

                this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
                this.gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                this.gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
                this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].CellActivation = Activation.Disabled;
                this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                this.gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                this.gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].CellActivation = Activation.Disabled;
                cuoc_chinh.Enabled = false;
                dthu.Enabled = false;
                cuoc_bs.Enabled = false;

            } 

            #endregion
            b_nhap_kh = "C";
        }
        /// <summary>
        /// Checks the bill_dtac, phong, dchi, cod and ma_can boxes and disables cuoc_chinh for
        /// units 740 and 741.
        /// </summary>
        private void AN_HIEN_740()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            ma_can.Checked =true;
            cuoc_chinh.Enabled = false;
        }
        #endregion

        /// <summary>
        /// Re-enables the editing controls that AN_HIEN_520 and AN_HIEN_740 may have turned off.
        /// CHUYEN_HANG calls it for every unit except 520.
        /// </summary>
        private void HIEN_CHK()
        {

            this.bill_dtac.Enabled = true;
            this.loai_bp.Enabled = true;
            this.ma_kh.Enabled = true;
            this.ten_kh.Enabled = true;
            this.phong.Enabled = true;
            this.tinh.Enabled = true;
            this.dchi.Enabled = true;
            this.kluong.Enabled = true;
            this.vung_sau.Enabled = true;
            this.cuoc_chinh.Enabled = true;
            this.cuoc_bs.Enabled = true;
            this.dthu.Enabled = true;
            this.cod.Enabled = true;
            this.ma_can.Enabled = true;
        }
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            // The neighbor index is computed from the active row before the grid moves, clamped to
            // 0..Count-1, and that document is loaded. Pressing Down on the last row reloads the
            // same document. With no active row, ActiveRow is null and the handler throws.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int n = gr_ctu.ActiveRow.Index;
                int N = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (n < N) n += 1;
                }
                else
                {
                    if (n > 0) n -= 1;
                }
                b_so_id_ctu = (gr_ctu.Rows[n].Cells["so_id_ctu"].Value).ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
 
        }

        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ",
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // With no loaded document (id "0"), nothing is deleted. After CPN_CTU_XOA
                    // succeeds, the document list is refreshed and the item grid is cleared, but
                    // b_so_id_ctu keeps the deleted id.
                    if (b_so_id_ctu == "0") return;
                    DataTable dt_to = new DataTable();
                    object[] m_str = new object[] { b_so_id_ctu };
                    try
                    {

                        Cthuvien.dbsql.P_GOIHAM(m_str, "CPN_CTU_XOA");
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
            // CNG_SO returning 30000101 is the result this code treats as an invalid date. Focus
            // is returned to ngay_nh and nothing is reloaded.
            if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
            }
            else
            {
                {
                    // A valid date refreshes the document list, the shared b_dt_dv lookup, and
                    // b_dt_dv_gt for that yyyymmdd date.
                    P_LKE();
                    Cthuvien.se.b_dt_dv = (DataTable)dbsql.Fdt_LKE(new Object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                    int ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);

                    Cthuvien.se.b_dt_dv_gt = (DataTable)dbsql.Fdt_LKE(new Object[] { ngay_ht, 2 }, "BP_MA_KGIA_LKE");
                }
            }
        }

        private void gr_lke_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            // The grid's own prompt is suppressed in favor of this handler. When b_xoa_dong is
            // "K", row removal is refused outright. Otherwise the user confirms, and the prompt
            // shows the number of rows selected.
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true; //Không cho bỏ BP
            }
            else
            {
                e.Cancel = false; //Cho bỏ BP

                DialogResult result;
                result = MessageBox.Show(
                    "Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?",
                    "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.No == result) e.Cancel = true;

            }
        }

        private void gr_ctu_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            // Rows in the document list can never be deleted from the grid. Deleting a document
            // goes through button6_Click.
            e.DisplayPromptMsg = false;
            e.Cancel = true;
         }
    }
}
