/*
 * Validates the active row of the shipment-entry grid one field at a time and moves the cursor
 * with next_cell when a check allows it. On a failed check it shows a message and leaves the
 * cursor where it is. Each check reads cells of ActiveRow and compares them with lookup tables
 * held in se or fetched by dbsql.Fdt_LKE. Some checks also fill dependent cells or rebind the
 * dr_tinh, dr_den, dr_huyen and dr_xa dropdowns that later checks read. The item-type and service
 * code lists are built into the form fields b_sp/b_ma_sp and b_dv/b_ma_dv by ktra_lbp,
 * ktra_bill_dtac and ktra_bs, and ktra_loai_bp and ktra_dv test codes against those comma-wrapped
 * strings, so the builders must run before the tests. Charges come from cuoc_chinh1, cuoc_bs1,
 * cuoc_bs_temp and tinh_cuoc_cod, which share the b_tem_* fields.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : fnhap
    {
        /// <summary>
        /// Weight check. It fills the converted weight and, unless the status box reads "Treo",
        /// requires a partner when chk_dtac is ticked. It then recomputes the main charge and
        /// decides whether to advance.
        /// </summary>
        private void ktra_kluong(UltraGrid gr, string b_cot)
        {
            se.se_nsd ns = se.Fse_KTRA();
            string kl= gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            // An empty or "0" kluong_qd takes the raw weight text; for example kluong "2.5" with
            // kluong_qd "" gives kluong_qd "2.5". Any other value the user typed is kept.
            if (kl=="" || kl=="0") gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            
            if (trang_thai.Text == "Treo")
            {
                this.next_cell(gr,b_so_cot);
            }
            else
            {
                if (chk_dtac.Checked)
                {
                    try
                    {
                        // If nothing is selected, SelectedValue is null and ToString throws, so
                        // the catch below handles the no-selection case. An empty selected value
                        // is rejected right here.
                        if (ma_bcuoc.SelectedValue.ToString() == "")
                        {
                            MessageBox.Show("Lỗi: Chọn đối tác");
                            return;
                        }                       
                    }
                    catch {
                        // With no partner selected, entry continues only when
                        // FQL_KTRA("khai_thac") returns "C"; otherwise the message and return keep
                        // the cursor in the weight cell.
                        if (lenh.FQL_KTRA("khai_thac") != "C")
                        {
                            MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                            return;
                        }
                        
                    }
                }
                 
                try
                {
                    if (trang_thai.Text == "Treo")
                    {
                        this.next_cell(gr,b_so_cot);
                    }
                    else
                    {
                        if (ns.ma_dvi != "631")
                        {
                            // cuoc_chinh1 runs before the branches below, so the cuoc_chinh value
                            // tested in the last branch is read after the recalculation.
                            cuoc_chinh1();
                            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                            if (ns.ma_dvi == "190")
                            {
                                 // For unit "190" the customer code is passed through P_HOI_MA_kh
                                 // before it is compared with the list on the next line.
                                 ma_kh = P_HOI_MA_kh(ma_kh);
                            }
                            // Listed unit codes, and the listed customer codes under unit "250",
                            // advance whatever the charge is. Any other unit advances only when
                            // cuoc_chinh converts to more than 0, so a zero or empty charge leaves
                            // the cursor in place with no message.
                            if (ns.ma_dvi == "250" && ( ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN"))
                                this.next_cell(gr, b_so_cot);
                            else if (ns.ma_dvi == "740" || ns.ma_dvi == "741" || ns.ma_dvi == "743" || ns.ma_dvi == "150"
                                     || ns.ma_dvi == "540" || ns.ma_dvi == "330" || ns.ma_dvi == "310"
                                     || ns.ma_dvi == "631" || ns.ma_dvi == "960" || ns.ma_dvi == "961" || ns.ma_dvi == "962" || ns.ma_dvi == "963" || ns.ma_dvi == "964"
                                     || ns.ma_dvi == "700" || ns.ma_dvi == "710" || ns.ma_dvi == "720" ||ns.ma_dvi=="200")
                                this.next_cell(gr, b_so_cot);
                            else if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                                this.next_cell(gr, b_so_cot);
                        }
                        else
                        {
                            this.next_cell(gr, b_so_cot);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception on the charge path is reported with this prefix, and the
                    // cursor stays where it is.
                    MessageBox.Show("lỗi: khối lượng " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Recipient phone check. It can require a phone, then looks up earlier details for this
        /// customer and phone, rebinds the province or country dropdowns and fills in the blank
        /// recipient cells.
        /// </summary>
        private void ktra_dthoai(UltraGrid gr, string b_cot)
        {
            try
            {
              // A "C" answer switches b_kieu_cty to "000". Nothing in this method resets it, so
              // the mode stays on for later rows. If the call throws, b_kieu_cty keeps its
              // previous value.
              if(lenh.FQL_KTRA("kieu_000")=="C")
              {
                  b_kieu_cty = "000" ;
              }
            }
            catch { }
            // An empty phone blocks entry only in "000" mode; in any other mode an empty phone
            // still goes on to the lookup.
            if(b_kieu_cty=="000")
            {
                string sdt = gr_lke.ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();
                if (sdt == "")
                {
                    MessageBox.Show("loi: Chưa nhập điện thoại người nhận :loi");
                    return ;
                }
            }
          
            string ma_kh = gr.ActiveRow.Cells["ma_kh"].Text.ToString().Trim();
            string sdt1 = gr.ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();
            // The customer code and phone are the two parameters of CPN_DT_XEM; only the first
            // returned row is used below.
            object[] m_str ={ ma_kh, sdt1 };
            try
            {

                DataTable dt = dbsql.Fdt_LKE(m_str, "CPN_DT_XEM");
                // Copy() reshapes a private table, so the shared se.b_dt_tinh is left unchanged by
                // the bang helpers that follow.
                DataTable d_nuoc = se.b_dt_tinh.Copy();
                bang.P_BO_COT(ref d_nuoc, new string[] { "ma", "kvuc" });
                bang.P_DOI_VTRI(ref d_nuoc, "ma_tinh", "ten");
                bang.P_DOI_TENCOL(ref d_nuoc, "ma_tinh", "ma");
                DataTable dt_nuoc = dbsql.Fdt_LKE("CPN_NUOC_LKE");
                bang.P_DOI_VTRI(ref dt_nuoc, "ma", "ten");
                // dr_tinh and dr_den are bound to the same table. With "QT" they show the ten
                // column and store ma from CPN_NUOC_LKE; otherwise both show and store the ma
                // column of the reshaped province table.
                if (tn_qt.Text == "QT")
                {
                    dr_tinh.DataSource = dt_nuoc;
                    dr_tinh.DisplayMember = "ten";
                    dr_tinh.ValueMember = "ma";
                    dr_den.DataSource = dt_nuoc;
                    dr_den.DisplayMember = "ten";
                    dr_den.ValueMember = "ma";
                }
                else
                {
                    dr_tinh.DisplayMember = "ma";
                    dr_tinh.ValueMember = "ma";
                    dr_tinh.DataSource = d_nuoc;
                    dr_den.DataSource = d_nuoc;
                    dr_den.DisplayMember = "ma";
                    dr_den.ValueMember = "ma";
                }
                // Only empty cells are filled, so values the user already typed win. For example,
                // a typed ten_kh stays, while an empty dchi takes the address from the first row.
                if (dt.Rows.Count > 0)
                {
                    if (gr.ActiveRow.Cells["ten_kh"].Text.ToString().Trim() == "")
                    {
                        gr.ActiveRow.Cells["ten_kh"].Value = dt.Rows[0]["ten"].ToString();
                    }
                    if (gr.ActiveRow.Cells["dchi"].Text.ToString().Trim() == "")
                    {
                        gr.ActiveRow.Cells["dchi"].Value = dt.Rows[0]["dchi"].ToString();
                    }
                    if (gr.ActiveRow.Cells["tinh"].Text.ToString().Trim() == "")
                    {
                        gr.ActiveRow.Cells["tinh"].Value = dt.Rows[0]["tinh"].ToString();
                    }
                }
            }
            catch
            {
            }
            // Failures in the lookup or the rebinding are swallowed by the empty catch, so the
            // cursor still advances; the only stop is an empty phone in "000" mode.
            this.next_cell(gr,b_so_cot);
        }
        /// <summary>
        /// Province or country check. Currency defaults to "VND". A visible tn_qt box chooses the
        /// validator by its text "TN"; a hidden box chooses by whether the currency is "VND".
        /// Afterwards the district dropdown is reloaded for the tinh cell, even if validation
        /// failed.
        /// </summary>
        private void ktra_tinh(UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "VND";
            }
            se.se_nsd ns = se.Fse_KTRA();
            if (tn_qt.Visible)
            {
                if (tn_qt.Text == "TN")
                {
                   P_KTRA_TN( gr,  b_cot);
                }
                else
                {
                    P_KTRA_QT(gr, b_cot);
                }
            }
            else
            {
                if (ma_nt.Text == "VND")
                {
                    P_KTRA_TN(gr, b_cot);
                }
                else
                {
                    P_KTRA_QT(gr, b_cot);
                }
            }
            string ma_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            // The district rebinding is the same sequence as in huyen_lke.
            DataTable dt_huyen = dbsql.Fdt_LKE(new object[] { ma_tinh }, "VTAI_MA_HUYEN_XEM");
            bang.P_BO_COT(ref dt_huyen, new string[] { "ma_tinh", "huyen" });
            bang.P_DOI_VTRI(ref dt_huyen, "ma", "ten");
            dr_huyen.DataSource = dt_huyen;
            dr_huyen.DisplayMember = "ten";
            dr_huyen.ValueMember = "ma";
        }
        /// <summary>
        /// Returns the text "true" or "false", not a bool. When b_nhap_file or b_xemlai is 1, rw is
        /// forced to 1 and the answer is "true" without matching, although the query still runs.
        /// Otherwise the district code is upper-cased and searched in column ma; for example "q1"
        /// is searched as "Q1", and no row gives -1 and "false".
        /// </summary>
        private string ktra_huyen_tinh(string b_tinh,string b_huyen)
        {
            DataTable dt_huyen = dbsql.Fdt_LKE(new object[] { b_tinh }, "VTAI_MA_HUYEN_XEM");
            int rw = 0;
            if (b_nhap_file == 1)
            {
                rw = 1;
            }
            else if (b_xemlai == 1)
            {
                rw = 1;
            }else {
            rw = bang.Fi_TIM_ROW(dt_huyen, "ma", b_huyen.ToUpper());
            }
            if (rw < 0)
            {

                return "false";

            }
            else
            {
                return "true";
            }
        }
        /// <summary>
        /// District check by name. The typed quan_huyen text is matched against the district names
        /// of the current province; on a match the district code is written into the huyen cell.
        /// </summary>
        private void ktra_huyen()
        {
            string ma_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            DataTable dt_huyen = dbsql.Fdt_LKE(new object[] { ma_tinh }, "VTAI_MA_HUYEN_XEM");
            for (int i = 0; i < dt_huyen.Rows.Count; i++)
            {
                // The names are upper-cased in the fetched table the same way as the typed name,
                // so "quận 1" and "QUẬN 1" match.
                dt_huyen.Rows[i]["ten"] = dt_huyen.Rows[i]["ten"].ToString().ToUpper();
            }
            string b_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Text.ToString().Trim();
            int rw = Cthuvien.bang.Fi_TIM_ROW(dt_huyen, "ten", b_huyen.ToUpper());
            // With no match, only a non-empty name in "TN" mode is rejected. An empty name, or any
            // other mode, advances without setting huyen.
            if (rw < 0)
            {
                if (tn_qt.Text == "TN")
                {
                    if (b_huyen != "")
                    { MessageBox.Show("loi:Sai tên quận huyện :loi"); }
                    else
                    {
                        this.next_cell(gr_lke,b_so_cot);
                    }
                }
                else
                {
                    this.next_cell(gr_lke,b_so_cot);
                }
            }
            else
            {

                // The code comes from the ma_huyen column and is stored upper-cased in huyen; the
                // typed name stays in quan_huyen.
                string b_ma_huyen = dt_huyen.Rows[rw]["ma_huyen"].ToString();
                gr_lke.ActiveRow.Cells["huyen"].Value = b_ma_huyen.ToUpper();
                this.next_cell(gr_lke,b_so_cot);
            }
        }
        /// <summary>
        /// Reloads the district dropdown for the province in the tinh cell, showing ten and storing
        /// ma.
        /// </summary>
        private void huyen_lke()
        {
            string ma_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            DataTable dt_huyen = dbsql.Fdt_LKE(new object[] { ma_tinh }, "VTAI_MA_HUYEN_XEM");
            bang.P_BO_COT(ref dt_huyen, new string[] { "ma_tinh", "huyen" });
            bang.P_DOI_VTRI(ref dt_huyen, "ma", "ten");
            dr_huyen.DataSource = dt_huyen;
            dr_huyen.DisplayMember = "ten";
            dr_huyen.ValueMember = "ma";
        }

        /// <summary>
        /// Reloads the ward dropdown for the current province and the value of the quan_huyen cell.
        /// A null district value throws inside the try and leaves ma_huyen "", so the query runs
        /// with an empty district.
        /// </summary>
        private void xa_lke()
        {
            string ma_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string ma_huyen = "";
            try
            {
                ma_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Value.ToString();
            }
            catch { }
            DataTable dt_xa = dbsql.Fdt_LKE(new object[] { ma_tinh, ma_huyen }, "VTAI_MA_CALRALIX_XA_XEM");
            bang.P_DOI_VTRI(ref dt_xa, "ma", "ten");
            dr_xa.DataSource = dt_xa;
            dr_xa.DisplayMember = "ten";
            dr_xa.ValueMember = "ma";
        }

        /// <summary>
        /// Ward check. The ward list is fetched first. An empty ward is always rejected, and a name
        /// not found is rejected only in "TN" mode when a district is present.
        /// </summary>
        private void ktra_xa()
        {
            string ma_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string ma_huyen = "";
            try
            {
                ma_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Value.ToString();
            }
            catch { }
            DataTable dt_xa = dbsql.Fdt_LKE(new object[] { ma_tinh, ma_huyen }, "VTAI_MA_CALRALIX_XA_XEM");

                string b_xa = gr_lke.ActiveRow.Cells["xa_calralix"].Text.ToString().Trim();
             // Only the typed ward is upper-cased; the ten column is compared as returned, since
             // this table is not upper-cased the way ktra_huyen's is.
             int rw = Cthuvien.bang.Fi_TIM_ROW(dt_xa, "ten", b_xa.ToUpper());
            if (b_xa == "")
            {
                MessageBox.Show("loi: Chưa nhập xã phường :loi");
                return;
            }
            if (rw < 0)
            {
                if (tn_qt.Text == "TN")
                {
                    if (ma_huyen != "")
                    { MessageBox.Show("loi:Sai tên xã phường :loi"); return; }
                    else
                    {
                        this.next_cell(gr_lke,b_so_cot);
                    }
                }
                else
                {
                    this.next_cell(gr_lke,b_so_cot);
                }
            }
            else
            {
                this.next_cell(gr_lke,b_so_cot);
            }
          
        }

        /// <summary>
        /// Domestic province check against se.b_dt_tinh. The upper-cased typed text is searched in
        /// ma_tinh; on a match the row's ma goes into the ma_tinh cell and the label shows the name
        /// plus the hint text.
        /// </summary>
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string a_tinh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int rw = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", a_tinh.ToUpper());
            if (rw >= 0)
            {
                a_tinh = se.b_dt_tinh.Rows[rw]["ma"].ToString();
                    gr.ActiveRow.Cells["ma_tinh"].Value = a_tinh;
                ten_huyen.Text = se.b_dt_tinh.Rows[rw]["ten"].ToString()+" 0-Trung tâm tỉnh; 1-Huyện xã ";
                // The cursor advances only when b_enter is set; otherwise the cell is accepted but
                // focus stays.
                if (b_enter)
                    this.next_cell(gr, b_so_cot);
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                // On failure the tinh cell of gr_lke is reactivated, whatever grid was passed in.
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }
        /// <summary>
        /// Country check. A row selected in dr_den overrides the typed text; with no selection
        /// SelectedRow is null, the access throws, and the typed text is kept.
        /// </summary>
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int ret = 0;
            string a_tinh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                a_tinh = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch {       }
            // A linear scan of dr_tinh for an exact, case-sensitive ma match; the first match
            // advances, sets the label and stops the scan.
            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == a_tinh)
                {
                    this.next_cell(gr,b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString()+"  ";
                    ret = 1;
                    break;
                }
            }
            if (ret == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else
            {
                // On a match the matched code is written back into the cell, so a choice from the
                // dropdown replaces whatever was typed.
                gr.ActiveRow.Cells[b_cot].Value = a_tinh;
            }

        }
   
    /// <summary>
    /// Shows the item-type legend in ten_huyen and builds the b_sp and b_ma_sp cache once. For
    /// codes A and B, b_ma_sp grows "" → ",A" → ",A,B" → ",A,B,", which is the form ktra_loai_bp
    /// tests against. This method does not move the cursor.
    /// </summary>
    private void ktra_lbp(UltraGrid gr, string b_cot)
    {
        try
        {
            ten_huyen.Text = "";
            // If se.b_dt_sp has no rows, b_sp stays empty, so the build runs again on the next
            // call.
            if (b_sp == "")
            {
                DataTable dt_sps = se.b_dt_sp.Copy();
                ten_huyen.Text = "";
                for (int i = 0; i < dt_sps.Rows.Count; i++)
                {
                    ten_huyen.Text = ten_huyen.Text + dt_sps.Rows[i]["ma"].ToString() + "-" + dt_sps.Rows[i]["ten"].ToString() + "; ";
                    b_ma_sp = b_ma_sp+ "," +dt_sps.Rows[i]["ma"].ToString() ;
                }
                b_sp = ten_huyen.Text;
                b_ma_sp += ",";
            }
            else
            {
                ten_huyen.Text = b_sp;
            }
                se.se_nsd ns = se.Fse_KTRA();
                // For the four listed unit codes, the customer's name from se.b_dt_ma_kh is put in
                // front of the legend when the code is found.
                if (ns.ma_dvi == "610" || ns.ma_dvi == "611" || ns.ma_dvi == "590" || ns.ma_dvi == "591")
                {
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int rw = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh);
                        if (rw >= 0)
                        {
                            ten_huyen.Text = se.b_dt_ma_kh.Rows[rw]["ten"].ToString() + " : " + ten_huyen.Text;
                        }
                }
        }
        catch
        {
            MessageBox.Show("Lỗi:Sai mã bưu phẩm");
        }
    }
        /// <summary>
        /// Builds the same cache as ktra_lbp, sharing b_sp and b_ma_sp, so whichever runs first
        /// builds it. Unlike ktra_lbp, it adds no customer prefix and always advances.
        /// </summary>
        private void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    DataTable dt_sps = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt_sps.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + dt_sps.Rows[i]["ma"].ToString() + "-" + dt_sps.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + dt_sps.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp += ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                next_cell(gr, b_so_cot);
            }
            catch 
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        /// <summary>
        /// Item-type check. An empty cell returns without moving the cursor. Otherwise the code
        /// must appear as a whole token in b_ma_sp; for example "AB" is not accepted by ",A,B,". If
        /// b_ma_sp has not been built, every code fails.
        /// </summary>
        private void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
                try
                {
                    string lbp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                    if ( lbp== "")
                        return;
                    if (!b_ma_sp.Contains("," + lbp + ","))
                    {
                        MessageBox.Show("lỗi: loại bưu phẩm");
                        return;
                    }
                        this.next_cell(gr, b_so_cot);
                }
                catch
                {
                    MessageBox.Show("Lỗi: Loại bưu phẩm");
                }
        }
        /// <summary>
        /// Extra-service check. The field is normalised, each comma-separated code is validated,
        /// then cuoc_bs1 recalculates. An empty field skips validation and the recalculation.
        /// </summary>
        private void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                string so_field = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                // Both ASCII spaces and the full-width space are removed after upper-casing, so
                // "cod, x" becomes "COD,X".
                so_field = so_field.Replace(" ", "").Replace("　", "");
                gr.ActiveRow.Cells[b_cot].Value = so_field;
                string b_hieu =  gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string[] b_ma_field = System.Text.RegularExpressions.Regex.Split(so_field, ",");
                DataTable dt=new DataTable() ;
                DataTable dt1 = new DataTable();
                if (so_field.Trim() != "")
                {
                    try
                    {
                        dt = bang.Fdt_LOC(se.dv_gt, "so_hieu", b_hieu);
                    }
                    catch { }
                    try
                    {
                        dt1 = bang.Fdt_LOC(se.cod, "so_hieu",b_hieu);
                    }
                    catch { }
                    for (int i = 0; i < b_ma_field.Length; i++)
                    {
                        if (b_ma_field[i].Trim()!="")
                        {
                            // A code is accepted if it is a token of the b_dv list built by
                            // ktra_bs, or a row of se.dv_gt for this so_hieu. "COD" is accepted
                            // even when it is in neither. The first other unknown code shows a
                            // message and stops without recalculating.
                            if (b_ma_dv.Contains(string.Format(",{0},",b_ma_field[i])) == false )
                            {
                                if (bang.Fi_TIM_ROW(dt, "ma", b_ma_field[i]) < 0)
                                {
                                    if (b_ma_field[i] == "COD" ) continue; 
                                   {

                                       MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", b_ma_field[i]));
                                       return;
                                   }
                                }
                            }
                        }
                        
                    }
                   cuoc_bs1();
                }
                se.se_nsd ns = se.Fse_KTRA();
                // The cursor advances only when b_loi_dv is empty after the checks.
                if (b_loi_dv=="") next_cell(gr_lke,b_so_cot);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: dịch vụ "+ex.Message);
            }
        }

        /// <summary>
        /// Cash-on-delivery check. An empty or zero amount is normalised to "0", the extra charges
        /// are rebuilt from the b_tem_* fields, and the COD cells are cleared. A non-zero amount
        /// goes to tinh_cuoc_cod.
        /// </summary>
        private void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    // When vung_sau is filled, both COD figures are zeroed before cuoc_bs_temp
                    // runs, and cuoc_bs and cuoc_phat_bs take only the service figures.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double i=0 ;
                        i += b_tem_cuoc_dv;
                        double b = 0;
                        b += b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = i;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b;
                    }
                    else
                    {
                        // Without vung_sau, tinh_cuoc_cod runs with 0, and its COD figures are
                        // added to the service figures from cuoc_bs_temp; the _dtac fields go to
                        // cuoc_phat_bs.
                        int cod1 = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(cod1);
                        cuoc_bs_temp();
                        double i = 0;
                        double b = 0;
                        i = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        b = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value =i;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b;
                        
                    }                      
                       // Clearing these cells leaves no amounts or numbers from an earlier COD
                       // entry on a row with no COD.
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
                    // Thousands separators are stripped first, so "1,500,000" becomes 1500000. A
                    // decimal point or a value beyond int range makes int.Parse throw; the catch
                    // reports it and the cursor stays.
                    int cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",",""));
                    tinh_cuoc_cod(cod);
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch(Exception es) {
                MessageBox.Show("Lỗi: COD "+es.Message);
            }
        }

        /// <summary>
        /// Shows the service legend in ten_huyen and builds b_dv and b_ma_dv once, in the same
        /// ",X,Y," form that ktra_dv tests against. It does not move the cursor.
        /// </summary>
        private void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_dv=="")
                {
                    DataTable dt_sps = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt_sps.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + dt_sps.Rows[i]["ma"].ToString() + "-" + dt_sps.Rows[i]["ten"].ToString() + "; ";
                        b_ma_dv = b_ma_dv + "," + dt_sps.Rows[i]["ma"].ToString();
                    }
                    b_dv = ten_huyen.Text;
                    b_ma_dv += ",";
                }
                else
                {
                    ten_huyen.Text = b_dv;
                }
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }
    }
}
