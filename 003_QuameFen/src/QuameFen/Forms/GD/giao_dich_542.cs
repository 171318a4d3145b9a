/*
 * Validation handlers for one row of a shipment entry grid, one per column. Each handler reads the
 * active row's cell named by b_cot, checks it against lookup tables held on se (customers,
 * departments, provinces, products, services), fills related cells and the ten_huyen hint label,
 * and most then call next_cell(gr, b_so_cot) to move the cursor on; on failure they show a message
 * and leave the cursor where it is. Much of the behaviour branches on the unit code
 * se.Fse_KTRA().ma_dvi. The handlers share cached lists: ktra_lbp or ktra_bill_dtac fill
 * b_sp/b_ma_sp, which ktra_loai_bp checks against, and ktra_bs fills b_ma_dv, which ktra_dv
 * consults first, so those handlers must run earlier in the row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_542 : fnhap
    {
        /// <summary>
        /// Resolves the customer code in the active row, rejects old-style codes for unit 631,
        /// binds the customer's departments to dr_phong, sets chk_vat, copies delivery person and
        /// name into the row, shows the name in ten_huyen and advances. If the code is not in
        /// se.b_dt_ma_kh, db_dt2 is empty, Rows[0] throws inside the second try, and the catch
        /// handles it without advancing.
        /// </summary>
        private void ktra_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr , string b_cot)
        {
            string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // For unit 190 the typed text is a short name: it is looked up in the ten_tat column
            // and replaced by that row's ma code before any other step.
            if (se.Fse_KTRA().ma_dvi == "190")
               b_ma = se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ma)]["ma"].ToString();
            // Only the part before the first hyphen is kept, so "KH01-ABC" becomes "KH01". That
            // value is written to gr_lke's ma_kh cell and stored in b_ma_kh_spx. Text with no
            // hyphen is left as typed.
            if (!(b_ma.IndexOf("-") == -1))
            {
                b_ma = b_ma.Substring(0, b_ma.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma;
                b_ma_kh_spx = b_ma;
            }
            
               

            string b_so_hieu = (gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim());
            string b_so_id = (gr.ActiveRow.Cells["so_id"].Text.ToString().Trim());
            if (se.Fse_KTRA().ma_dvi == "631")
            {
                // For unit 631, six-character codes starting with KG or VT pass with no check. Any
                // other code that is still found in the ma column is refused: the message shows
                // that row's mo_ta, and the method returns before filling anything. Because & does
                // not short-circuit, Substring(0, 2) runs even when the length test fails, so a
                // code shorter than two characters throws here, outside any try block.
                if (b_ma.Length == 6 & (b_ma.Substring(0, 2) == "KG" || b_ma.Substring(0, 2) == "VT"))
                {
                   
                }
                else
                {
                    int dr = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma);
                    if (dr >= 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[dr]["mo_ta"].ToString());
                        return;
                    }
                }
              
            }
            object[] b_giatri = { b_ma };
            
            // Departments are the se.b_dt_phong_kh rows whose ma_kh equals the code. The ma_kh
            // column is dropped before binding, and the dropdown shows "ma" while returning "ten"
            // as its value.
            DataTable db_dt = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", b_ma);
            bang.P_BO_COT(ref db_dt, "ma_kh");
            dr_phong.DataSource = db_dt;
            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";
            // Customer rows matching the code. When nothing matches the table is empty, and each
            // later Rows[0] access throws into its enclosing catch.
            DataTable db_dt2 = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b_ma);
                // The "ktra_vat" parameter answers "C" to tick chk_vat; any other answer clears
                // it.
                string b_tem = lenh.FHOI_THAMSO("ktra_vat", b_ma);
                if (b_tem == "C")
                    chk_vat.Checked = true;
                else chk_vat.Checked = false;
            
           
            
            // ng_nhan is overwritten only when the customer's giaonhan is not blank; a missing row
            // or column leaves the cell as it was.
            try
            {
                if (db_dt2.Rows[0]["giaonhan"].ToString().Trim() != "")
                    gr.ActiveRow.Cells["ng_nhan"].Value = db_dt2.Rows[0]["giaonhan"].ToString();
            }
            catch { }
            try
            {
                // When b_kieu_cty is 740 or 200, the ten_kh cell keeps what the user typed;
                // otherwise it takes the name from the customer table.
                if ( b_kieu_cty == "740" || b_kieu_cty =="200")
                {
                  
                }
                else gr.ActiveRow.Cells["ten_kh"].Value = db_dt2.Rows[0]["ten"].ToString();
                if (se.Fse_KTRA().ma_dvi == "190")
                {
                    gr.ActiveRow.Cells["phong"].Value = db_dt2.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = db_dt2.Rows[0]["ten"].ToString();
                // Reached only when the customer row exists, so an unknown code never moves the
                // cursor.
                next_cell(gr, b_so_cot);
                
            }
            catch (Exception)
            {
               // Unit 210 sends focus back to the tinh cell and leaves edit mode. Other units stay
               // silently on the current cell.
               if (se.Fse_KTRA().ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    this.gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                }
                else
                {
                }
                
            }
                
           
        }

        /// <summary>
        /// Checks the payment method cell pt_tt and keeps the ghi_chu note about the amount to
        /// collect in step with it, then always advances.
        /// </summary>
        private void ktra_ttoan(Infragistics.Win.UltraWinGrid.UltraGrid gr , string b_cot)
        {
            
            
            Cthuvien.se.se_nsd dte = Cthuvien.se.Fse_KTRA();
            string b_tt = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string gh_chu = "";
            
            try
            {
                // When ma_bcuoc has no selection, SelectedValue is null, the exception is
                // swallowed, and gh_chu stays "".
                gh_chu = ma_bcuoc.SelectedValue.ToString();
            }
            catch{}

            string b_hinh_thuc = "0";


            // b_tt was read before this line, so a code such as "N" is replaced by "C" in the cell
            // but still drives the N branch below on this pass.
            if((b_tt == "C" || b_tt =="T") || b_tt =="P" )
            {

            }
            else
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C" ;
            }
            if (b_tt == "N")
            {
                // The note has the form "Thu " + tien_hd formatted by chuyen.CH_CSO + ";". It is
                // matched as an exact substring of ghi_chu to see whether it was already added.
                string b_ght = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(),-1) + ";";
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_ght))
                {
                    // Unit 150 never prepends the note. Other units put it in front of the
                    // existing ghi_chu text.
                    if (dte.ma_dvi == "150")
                    {

                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ght + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    }
                }
                else
                {
                    // When the note is already there, a new amount is computed as tien_hd plus
                    // cuoc_cod. For example, 500000 + 20000 gives 520000, and ghi_chu becomes just
                    // "Thu " + that amount formatted + ";". Any other text in ghi_chu is dropped.
                    // Units 150 and 550 leave ghi_chu unchanged.
                    string b_gr = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    b_gr = b_gr.Replace(b_ght, "");
                    double b_so = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString())+ chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    b_ght = "Thu " + chuyen.CH_CSO(b_so.ToString(),-1) + ";";
                    if (dte.ma_dvi == "150" || dte.ma_dvi =="550")
                    {
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ght;
                    }
                }
            }
            
                next_cell(gr, b_so_cot);
           
        }

        /// <summary>
        /// Validates the weight column, runs the main-charge calculation, and decides whether the
        /// cursor may advance. Any exception is reported as a weight error and the cursor stays.
        /// </summary>
        private void ktra_kluong(Infragistics.Win.UltraWinGrid.UltraGrid gr , string b_cot)
        {
            Cthuvien.se.se_nsd dte = Cthuvien.se.Fse_KTRA();

            string b_mluong = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            // An empty or zero converted weight (kluong_qd) takes the actual weight from kluong.
            if (b_mluong == "" || b_mluong == "0")
                    gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();

            // A row whose status shows "Treo" skips the partner check and the charge calculation
            // and just advances.
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
                return;
            }
            // With chk_dtac ticked, a partner must be chosen. An empty selected value stops with a
            // message. A null selection throws, and then the method stops only when the
            // "khai_thac" permission check is not "C".
            if (chk_dtac.Checked)
            {
                try
                {
                    if (ma_bcuoc.SelectedValue.ToString() == "")
                    {
                        MessageBox.Show("Lỗi: Chọn đối tác"); return;
                    }
                }
                catch { if (lenh.FQL_KTRA("khai_thac") != "C") { MessageBox.Show("Lỗi: chưa chọn tuyến phát"); return; } }
                
            }
            
            try
            {
                if (this.trang_thai.Text == "Treo")
                {
                    next_cell(gr, b_so_cot);
                    return;
                }

                // Unit 631 skips cuoc_chinh1 and always advances. Every other unit runs
                // cuoc_chinh1 first, and the rules below decide whether the cursor moves.
                if (dte.ma_dvi != "631")
                {
                    cuoc_chinh1();
                    string b_mkh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (dte.ma_dvi == "190")
                    {
                        // Unit 190 converts the customer cell through P_HOI_MA_kh before the
                        // comparison below.
                        b_mkh = P_HOI_MA_kh(b_mkh);
                    }
                    // For unit 250, the listed customer codes always advance.
                    if (dte.ma_dvi == "250" && (b_mkh == "TTHY" || b_mkh == "TTCM" || b_mkh == "TTHCM" || b_mkh == "TTBG" || b_mkh == "TTBN"))
                    {
                        next_cell(gr, b_so_cot);
                    }
                    else if (!(dte.ma_dvi == "740" || dte.ma_dvi =="741" || dte.ma_dvi =="743" || dte.ma_dvi == "150" || dte.ma_dvi == "540" || dte.ma_dvi == "330" || dte.ma_dvi == "920" || dte.ma_dvi =="310" || dte.ma_dvi == "631" || dte.ma_dvi == "960" ||
                        dte.ma_dvi == "961" || dte.ma_dvi == "962" || dte.ma_dvi == "963" || dte.ma_dvi == "964" || dte.ma_dvi == "700" || dte.ma_dvi == "550" || dte.ma_dvi == "0"
                        || dte.ma_dvi == "720" || dte.ma_dvi == "710" || dte.ma_dvi == "750" || dte.ma_dvi == "751" || dte.ma_dvi == "460" || dte.ma_dvi == "461") || (this.b_kieu_cty =="740"))
                    {
                        
                        // Units not in the list always advance, and so does any unit when
                        // b_kieu_cty is 740. Listed units reach the next branch and advance only
                        // when the computed cuoc_chinh is above zero. When it is zero they stay on
                        // the weight cell with no message.
                        next_cell(gr, b_so_cot);
                    }
                    else if (chuyen.OBJ_N(this.gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                    {
                        next_cell(gr, b_so_cot);
                    }
                }
                else
                {
                    
                    next_cell(gr, b_so_cot);
                }

            }
            catch (Exception h)
            {
                MessageBox.Show("lỗi: khối lượng " + h.Message);
            }
               
        }


        /// <summary>
        /// Chooses the domestic or the international destination check. An empty currency defaults
        /// to VND first.
        /// </summary>
        private void ktra_tinh(Infragistics.Win.UltraWinGrid.UltraGrid gr,string b_cot)
        {
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "VND";
            }
            Cthuvien.se.se_nsd dte = Cthuvien.se.Fse_KTRA();

            // When tn_qt is visible, its text decides: "TN" runs the domestic check and anything
            // else the international one. When it is hidden, the currency decides: VND is domestic
            // and any other code is international.
            if (tn_qt.Visible)
            {
                if (tn_qt.Text == "TN")
                {
                    P_KTRA_TN(gr, b_cot);
                }
                else
                {
                    P_KTRA_QT(gr, b_cot);
                }
                return;
            }
            else
            {
                if (ma_nt.Text == "VND")
                {
                    P_KTRA_TN(gr, b_cot);
                    return;
                }
                else
                {
                    P_KTRA_QT(gr, b_cot);
                    return;
                }
            }
        }

        /// <summary>
        /// Domestic destination: the typed text, uppercased, is looked up in the ma_tinh column of
        /// se.b_dt_tinh.
        /// </summary>
        private void P_KTRA_TN(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            string b_nuoc = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int dr = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", b_nuoc.ToUpper());
            if (dr >= 0)
            {
                // On a match, the row's ma code is written to the ma_tinh cell, which may differ
                // from column b_cot.
                b_nuoc = se.b_dt_tinh.Rows[dr]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = b_nuoc;
                // The province name is followed by a hint for the next entry: 0 for the provincial
                // centre, 1 for district or commune.
                ten_huyen.Text = se.b_dt_tinh.Rows[dr]["ten"].ToString()+" 0-Trung tâm tỉnh; 1-Huyện xã "; ;
                // The cursor advances only when b_enter is true, so a check that does not come
                // from Enter leaves the cursor in place.
                if (b_enter == true)
                {
                    next_cell(gr, b_so_cot);
                }
            }
            else
            {
                // On a miss, an undeclared-province message is shown and focus moves to the tinh
                // cell.
                MessageBox.Show("Tỉnh chưa khai báo"); gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
          
            
        }

        /// <summary>
        /// International destination: looks up a country code in the rows of the dr_tinh dropdown,
        /// shows its name, and writes the code back into the cell.
        /// </summary>
        private void P_KTRA_QT(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            int b_tem_ktra = 0;
            string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                // A selected row in dr_den takes priority over the typed text. With no selection,
                // SelectedRow access throws and the typed text is kept.
                b_ma = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch { }
            // Linear scan with an exact, case-sensitive match on the ma column. It stops at the
            // first hit.
            for (int i = 0; i < this.dr_tinh.Rows.Count; i++)
            {
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == b_ma)
                {
                    
                    // The cursor moves before the name and the code are written, so those writes
                    // land on the row that was active when the check started only if next_cell
                    // does not change gr.ActiveRow.
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() +"  ";
                    b_tem_ktra = 1;
                    break;
                }
            }
            if (b_tem_ktra == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else
            {
                gr.ActiveRow.Cells[b_cot].Value =  b_ma;
            }

           
        }
        /// <summary>
        /// Shows the product type list in ten_huyen. On first use it also builds the cache, and it
        /// does not advance the cursor.
        /// </summary>
        private void ktra_lbp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                    ten_huyen.Text = "";
                    // The cache is keyed on b_sp being empty. If b_dt_sp has rows A-Thu and B-Hang
                    // and b_ma_sp starts empty, b_sp becomes "A-Thu; B-Hang; " and b_ma_sp becomes
                    // ",A,B,". The surrounding commas let ktra_loai_bp match whole codes only.
                    if (b_sp == "")
                    {
                        DataTable db_dt = se.b_dt_sp.Copy();
                        ten_huyen.Text = "";
                        for (int i = 0; i < db_dt.Rows.Count; i++)
                        {
                            ten_huyen.Text = ten_huyen.Text + db_dt.Rows[i]["ma"].ToString() + "-" + db_dt.Rows[i]["ten"].ToString() + "; ";
                            b_ma_sp = b_ma_sp + "," + db_dt.Rows[i]["ma"].ToString();
                        }
                        b_sp = ten_huyen.Text;
                        b_ma_sp = b_ma_sp + ",";
                    }
                    else
                    {
                        ten_huyen.Text = b_sp;
                    }

                    se.se_nsd dte = Cthuvien.se.Fse_KTRA();
                    // Units 610, 611, 590 and 591 put the current row's customer name in front of
                    // the list.
                    if (dte.ma_dvi == "610" || dte.ma_dvi == "611" || dte.ma_dvi == "590" || dte.ma_dvi == "591" )
                    {
                        string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                        int dr = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
                        if (dr >= 0)
                        {
                            ten_huyen.Text = se.b_dt_ma_kh.Rows[dr]["ten"].ToString() + " : " + ten_huyen.Text;
                        }
                    }
                
            }
            catch { MessageBox.Show("Lỗi:Sai mã bưu phẩm") ; }

        }

        /// <summary>
        /// Builds or reuses the same product cache as ktra_lbp and shows it in ten_huyen, then
        /// advances the cursor.
        /// </summary>
        private void ktra_bill_dtac(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                    ten_huyen.Text = "";
                    if (b_sp == "")
                    {
                        DataTable db_dt = se.b_dt_sp.Copy();
                        ten_huyen.Text = "";
                        for (int i = 0; i < db_dt.Rows.Count; i++)
                        {
                            ten_huyen.Text = ten_huyen.Text + db_dt.Rows[i]["ma"].ToString() + "-" + db_dt.Rows[i]["ten"].ToString() + "; ";
                            b_ma_sp = b_ma_sp + "," + db_dt.Rows[i]["ma"].ToString();
                        }
                        b_sp = ten_huyen.Text;
                        b_ma_sp = b_ma_sp + ",";
                    }
                    else
                    {
                        ten_huyen.Text = b_sp;
                    }
                    next_cell(gr, b_so_cot);
               

            }
            catch { MessageBox.Show("Lỗi:Sai mã bưu phẩm"); }
        }

        /// <summary>
        /// Checks the product type code against the cached b_ma_sp list.
        /// </summary>
        private void ktra_loai_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                // An empty cell returns without a message and without advancing.
                if (b_ma == "") return;
                // Membership is tested as ",code,". With b_ma_sp ",A,B,", the code "A" passes and
                // "AB" fails. If neither ktra_lbp nor ktra_bill_dtac has run, b_ma_sp holds no
                // codes and every non-empty code fails.
                if (!b_ma_sp.Contains("," + b_ma + ","))
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");
                    return;

                }
                else
                {
                    next_cell(gr, b_so_cot);
                }
            }
            catch { MessageBox.Show("Lỗi: Loại bưu phẩm") ; }
        }

        /// <summary>
        /// Validates the comma-separated list of extra service codes. It normalises the text, adds
        /// descriptive notes to ghi_chu for units 210 and 170, checks each code, and then
        /// recomputes the supplementary charge with cuoc_bs1.
        /// </summary>
        private void ktra_dv(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                // The cell is uppercased, stripped of spaces and written back, so "bp, ht" becomes
                // "BP,HT" before splitting.
                string b_ma = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                b_ma = b_ma.Replace(" ", "").Replace(" ", "");
                gr.ActiveRow.Cells[b_cot].Value = b_ma;
                string b_sh = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                // Splitting on commas gives one entry per code. Empty entries such as the middle
                // of "BP,,HT" are skipped by the test below.
                string[] Fet = System.Text.RegularExpressions.Regex.Split(b_ma, ",");
                DataTable db_dt_dvgt = new DataTable();
                DataTable db_dt_cod = new DataTable();
                if (b_ma.Trim() != "")
                {
                    try
                    {
                        // Per-shipment service and COD rows are filtered by so_hieu. A failure
                        // leaves the empty table, so only the b_ma_dv list can accept a code.
                        db_dt_dvgt = bang.Fdt_LOC(se.dv_gt, "so_hieu", b_sh);
                    }
                    catch { }
                    try
                    {
                        db_dt_cod = bang.Fdt_LOC(se.cod, "so_hieu", b_sh);
                    }
                    catch { }
                    for (int i = 0; i < Fet.Length; i++)
                    {
                        if (Fet[i].Trim() != "")
                        {
                             Cthuvien.se.se_nsd dte = Cthuvien.se.Fse_KTRA();
                            if (dte.ma_dvi == "210")
                            {
                                
                                 string b_tt = "";
                                 // The ifs are independent but compare against distinct codes, so
                                 // b_tt ends as the label of the one matching code or stays "".
                                 // For "NN" the label also includes the row's cuoc_chinh text.
                                 if (Fet[i] == "VE")
                                 {
                                    b_tt = "Ván ép";
                                 }
                                 if (Fet[i] == "TK")
                                 {
                                    b_tt = "Thư Ký";
                                 }
                                 if (Fet[i] == "SH")
                                 {
                                     b_tt = "Thu hộ ship";
                                 }
                                 if (Fet[i] == "QK")
                                 {
                                     b_tt = "Quá khổ";
                                 }
                                 if (Fet[i] == "PP")
                                 {
                                     b_tt = "Phụ Phí";
                                 }
                                 if (Fet[i] == "PLH")
                                 {
                                     b_tt = "Phí lấy hộ";
                                 }
                                 if (Fet[i] == "P12H")
                                 {
                                     b_tt = "Phát trước 12H";
                                 }
                                 if (Fet[i] == "PTN")
                                 {
                                     b_tt = "Phát trong ngày";
                                 }
                                 if (Fet[i] == "PTT")
                                 {
                                     b_tt = "Phát tận tay";
                                 }
                                 if (Fet[i] == "NG")
                                 {
                                     b_tt = "Phát ngoài giờ";
                                 }
                                 if (Fet[i] == "PHT")
                                 {
                                     b_tt = "Phát hỏa tốc";
                                 }
                                 if (Fet[i] == "PHG")
                                 {
                                     b_tt = "Phát hẹn giờ";
                                 }
                                 if (Fet[i] == "P9H")
                                 {
                                     b_tt = "Phát 9h";
                                 }
                                 if (Fet[i] == "P10H")
                                 {
                                     b_tt = "Phát 10h";
                                 }
                                 if (Fet[i] == "NN")
                                 {
                                     b_tt = "Người nhận thanh toán cước " + gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                                 }
                                 if (Fet[i] == "NX")
                                 {
                                     b_tt = "Neo Xe";
                                 }
                                 if (Fet[i] == "HD")
                                 {
                                     b_tt = "Hóa đơn";
                                 }
                                 if (Fet[i] == "HST")
                                 {
                                     b_tt = "Hồ sơ thầu";
                                 }
                                 if (Fet[i] == "HK")
                                 {
                                     b_tt = "Hàng không";
                                 }
                                 if (Fet[i] == "GO")
                                 {
                                     b_tt = "Gỗ xốp";
                                 }
                                 if (Fet[i] == "DK")
                                 {
                                     b_tt = "Đồng kiểm";
                                 }
                                 if (Fet[i] == "CH")
                                 {
                                     b_tt = "Chuyển hoàn";
                                 }
                                 if (Fet[i] == "CK")
                                 {
                                     b_tt = "Chờ Ký";
                                 }
                                 if (Fet[i] == "BX")
                                 {
                                     b_tt = "Bốc xếp";
                                 }
                                 if (Fet[i] == "BBBG1")
                                 {
                                     b_tt = "Biên bản bàn giao 1";
                                 }
                                 if (Fet[i] == "BBBG")
                                 {
                                     b_tt = "Biên bản bàn giao";
                                 }
                                 if (Fet[i] == "BP")
                                 {
                                     b_tt = "Báo phát";
                                 }
                                 if (Fet[i] == "BP1")
                                 {
                                     b_tt = "Báo phát trả cuối tháng";
                                 }

                                 if (Fet[i] == "KKHQ")
                                 {
                                     b_tt = "Kê Khai Hải Quan";
                                 }
                                 if (Fet[i] == "HTNG")
                                 {
                                     b_tt = "Hỏa tốc ngoài giờ";
                                 }
                                 if (Fet[i] == "HX")
                                 {
                                     b_tt = "Huyện Xã";
                                 }
                                 if (b_tt != "")
                                 {
                                     // The presence test looks for the code itself in ghi_chu, not
                                     // the label. When the code is not found, the uppercased label
                                     // followed by ", " is put in front of the note.
                                     if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(Fet[i]))
                                     {

                                         gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_tt.ToUpper() + ", " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();

                                        }
                                 }

                            }
                            else if (dte.ma_dvi =="170")
                            {

                                // Unit 170 has its own smaller code table and uses the same
                                // prepend rule.
                                string b_tt = "";
                                if (Fet[i] == "BP")
                                {
                                    b_tt = "Báo phát";
                                }
                                if (Fet[i] == "BHHH")
                                {
                                    b_tt = "Bảo hiểm hàng hóa";
                                }
                                if (Fet[i] == "BBBG")
                                {
                                    b_tt = "Biên bản bàn giao";
                                }
                                if (Fet[i] == "CT")
                                {
                                    b_tt = "Chứng từ kèm hàng";
                                }
                                if (Fet[i] == "CH")
                                {
                                    b_tt = "Chuyển hoàn";
                                }
                                if (Fet[i] == "DG")
                                {
                                    b_tt = "Đóng gói";
                                }
                                if (Fet[i] == "DK")
                                {
                                    b_tt = "Đồng Kiểm";
                                }
                                if (Fet[i] == "HT")
                                {
                                    b_tt = "HỎA TỐC";
                                }
                                if (Fet[i] == "NL")
                                {
                                    b_tt = "Ngày lễ";
                                }
                                if (Fet[i] == "PTT")
                                {
                                    b_tt = "Phát tận tay";
                                }
                                if (Fet[i] == "ST")
                                {
                                    b_tt = "Phí Phát siêu thị";
                                }

                                if (b_tt != "")
                                {
                                    if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(Fet[i]))
                                    {

                                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_tt.ToUpper() + ", " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();

                                    }
                                }
                            }
                            else
                            {
                                if (Fet[i] == "HT")
                                {
                                    string b_tt = "HOẢ TỐC";
                                    if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_tt))
                                    { 
                                        if(dte.ma_dvi =="170")
                                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_tt + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                                    }


                                }
                            }

                            // A code passes if it is in the comma-delimited b_ma_dv list built by
                            // ktra_bs, or in the ma column of this shipment's service rows.
                            if (!b_ma_dv.Contains(string.Format(",{0},", Fet[i])))
                            {

                                if (bang.Fi_TIM_ROW(db_dt_dvgt, "ma", Fet[i]) < 0)
                                {
                                    // COD is accepted even when it is declared in neither place.
                                    // Any other unknown code shows a message and returns before
                                    // cuoc_bs1 runs.
                                    if( Fet[i] =="COD")
                                    {

                                    }
                                    else
                                    {
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", Fet[i]));
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // Runs only when the cell was non-empty and every code passed.
                    cuoc_bs1();
                }
                else
                {

                }

                se.se_nsd dte1 = Cthuvien.se.Fse_KTRA();
                // The cursor advances only while b_loi_dv is empty. An empty service cell also
                // reaches this line and can advance.
                if (this.b_loi_dv == "")
                    next_cell(gr_lke, b_so_cot);
            }
            catch (Exception ll)
            {
                MessageBox.Show("Lỗi: dịch vụ " + ll.Message);
            }
        }


        /// <summary>
        /// Handles the COD amount: it recomputes the COD and supplementary charges, clears the COD
        /// fields when there is no COD, and then advances. Parse or calculation errors are shown
        /// with the COD prefix and the cursor stays.
        /// </summary>
        private void ktra_cod(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                // An empty or zero amount is normalised to "0", and the supplementary charges are
                // rebuilt without a COD part.
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() =="0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    // When vung_sau is filled, the COD temporaries are zeroed and only the service
                    // charges from cuoc_bs_temp are used. cuoc_bs gets b_tem_cuoc_dv and
                    // cuoc_phat_bs gets the partner figure b_tem_cuoc_dv_dtac.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;

                        cuoc_bs_temp();

                        double b_cuoc_ = 0;
                        b_cuoc_ += b_tem_cuoc_dv;

                        double b_cuoc_dt = 0;
                        b_cuoc_dt += b_tem_cuoc_dv_dtac;

                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_dt;
                    }
                    else
                    {
                        // Otherwise the zero amount goes through tinh_cuoc_cod, and each total is
                        // the service part plus the COD part from the shared temporaries.
                        int b_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(b_cod);
                        cuoc_bs_temp();

                        double b_cuoc_ = 0;
                        double b_cuoc_dt = 0;
                        b_cuoc_ = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        b_cuoc_dt = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;

                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_dt;
                    }
                    // With no COD, the COD number, invoice amount, invoice number and all COD or
                    // collection charge cells are reset.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = "0";
                    gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    next_cell(gr_lke, b_so_cot);
                    
                }
                else
                {
                    // Thousands separators are removed before parsing, so "1,500,000" becomes
                    // 1500000. A decimal value or one above int.MaxValue (2147483647) throws and
                    // ends in the catch.
                    int b_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(b_cod);
               
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch (Exception ll)
            {
                MessageBox.Show("Lỗi: COD " + ll.Message);
            }
        }

        /// <summary>
        /// Shows the service code list in ten_huyen. On first use it builds b_dv (display text) and
        /// b_ma_dv (",code1,code2,") from se.b_dt_dv, in the same pattern as the product cache.
        /// ktra_dv relies on b_ma_dv, and this method does not advance the cursor.
        /// </summary>
        private void ktra_bs(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_dv == "")
                {
                    DataTable db_dt = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < db_dt.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text +db_dt.Rows[i]["ma"].ToString()+"-"+db_dt.Rows[i]["ten"].ToString()+ "; ";
                        b_ma_dv = b_ma_dv + "," + db_dt.Rows[i]["ma"].ToString();
                    }
                    b_dv = ten_huyen.Text;
                    b_ma_dv = b_ma_dv + ",";
                }
                else
                {
                    ten_huyen.Text =b_dv;
                }

               
            }
            catch { MessageBox.Show ("Lỗi: Mã dịch vụ"); }
        }
    }
}
