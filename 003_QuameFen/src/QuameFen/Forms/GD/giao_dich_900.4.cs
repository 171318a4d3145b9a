/*
 * Validates the active row of an UltraGrid one cell at a time. When a value passes, it usually
 * calls next_cell to move focus on; otherwise it shows a MessageBox and focus stays. Most checks
 * first read the current user's record from se.Fse_KTRA and branch on its ma_dvi office code, so
 * the same column follows different rules per office. Lookup tables held on se are filtered with
 * bang helpers to refill the dr_phong and dr_huyen dropdowns, and ten_huyen, ten_ctu and chk_vat
 * display results. Checks share state through form fields such as b_sp, b_ma_sp, b_so_cot and the
 * *_spx values, and ktra_loai_bp tests codes against the list that ktra_lbp and ktra_bill_dtac
 * build in b_ma_sp.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Data;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Text.RegularExpressions;
using System.Linq;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : Cthuvien.fnhap
    {
        /// <summary>
        /// Checks the customer code in column b_cot. It may cut the entry to its code and runs
        /// office-specific checks that can stop with a message. It then refills dr_phong, sets
        /// chk_vat, copies the default courier and shows the customer name before moving on.
        /// </summary>
        private void ktra_kh(UltraGrid gr, string b_cot)
        {
            se.se_nsd dc1 = se.Fse_KTRA();
            string tgan = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            if (dc1.ma_dvi == "156" || dc1.ma_dvi == "545" || dc1.ma_dvi == "546" || dc1.ma_dvi == "547")
            {
                // For these offices a picked value such as "ABC-Name" is cut at the first hyphen
                // to "ABC", written to ma_kh on gr_lke and kept in b_ma_kh_spx. Without a hyphen
                // the text is kept as typed.
                if (tgan.IndexOf("-") != -1)
                {
                    tgan = tgan.Substring(0, tgan.IndexOf("-"));
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = tgan;
                    b_ma_kh_spx=tgan;
                }
            }

            string sh = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            if (dc1.ma_dvi == "631")
            {
                // Length is tested first, so Substring(0, 2) is only reached on a six-character
                // code. KG and VT codes pass; any other code found in se.b_dt_ma_kh is shown with
                // its mo_ta, and the method returns before dropdowns or VAT are touched.
                if (tgan.Length == 6 && (tgan.Substring(0, 2) == "KG" || tgan.Substring(0, 2) == "VT"))
                { }
                else
                {
                    int r1 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", tgan);
                    if (r1 > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[r1]["mo_ta"].ToString());
                        return;
                    }
                }
            }
            if (dc1.ma_dvi == "520")
            {
                try
                {
                    object[] pt = { sh, tgan };
                    // Asks CPN_KTRA_BP_KH with the bill number and customer. A first cell of "0"
                    // while so_id is empty stops entry as a duplicate customer bill.
                    System.Data.DataTable dk = dbsql.Fdt_LKE(pt, "CPN_KTRA_BP_KH");
                    if (dk.Rows[0][0].ToString() == "0" & so_id == "")
                    {
                        MessageBox.Show("Lỗi: Trùng bill khách hàng " + tgan);
                        return;
                    }
                }
                catch { }
                if (b_so_id_sdbs != "0")
                {
                    // When b_so_id_sdbs is not "0", ten_ctu shows the customer's short name
                    // ten_tat.
                    int R2 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", tgan);
                    ten_ctu.Text = se.b_dt_ma_kh.Rows[R2]["ten_tat"].ToString();
                }
            }

            if (dc1.ma_dvi != "520")
            {
                // Other offices pass b_dt_phong_kh through Fdt_LOC on ma_kh = tgan and drop that
                // column. The dropdown displays ma, but the cell receives ten.
                System.Data.DataTable dt1 = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", tgan);
                bang.P_BO_COT(ref dt1, "ma_kh");
                dr_phong.DataSource = dt1;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            else
            {
                // Office 520 lists customers instead. It loads the table from CPN_MA_KH_DS when it
                // has no rows, then works on a Copy so the shared table keeps its rows and
                // columns.
                if (se.b_dt_ma_kh.Rows.Count < 1)
                {
                    se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
                }
                System.Data.DataTable dt1 = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref dt1, "loai", "1");
                //loai bo cot
                bang.P_BO_COT(ref dt1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                // After the unused columns go, P_DOI_VTRI reorders ma and ten. As above, ma is
                // displayed and ten becomes the value.
                bang.P_DOI_VTRI(ref dt1, "ma", "ten");
                dr_phong.DataSource = dt1;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }

            // Only dt.Rows[0] is read below, so when no customer row comes back both try blocks go
            // to their catch paths.
            System.Data.DataTable dt = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", tgan);
            //ktra VAT
            string ktra_vat = lenh.FHOI_THAMSO("ktra_vat", tgan);
            // Only the exact answer "C" ticks chk_vat; any other value, empty included, clears it.
            if (ktra_vat == "C")
            {
                chk_vat.Checked = true;
            }
            else
            {
                chk_vat.Checked = false;
            }
            //lay giao nhan
            try
            {
                // A blank giaonhan leaves ng_nhan untouched rather than overwriting what the user
                // typed.
                if (dt.Rows[0]["giaonhan"].ToString().Trim() != "") gr.ActiveRow.Cells["ng_nhan"].Value = dt.Rows[0]["giaonhan"].ToString();
            }
            catch { }
            try
            {
                // If dt is empty, Rows[0] throws and next_cell is never reached. An exception from
                // next_cell itself also lands in the catch.
                ten_huyen.Text = dt.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {
                // On that failure only office 210 moves focus, putting the tinh cell into edit
                // mode; other offices stay on the customer cell.
                if (dc1.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }
        /// <summary>
        /// Every office moves to the next cell. For 545, 546 and 547, a "name-rest" entry is cut at
        /// the first hyphen and written to ten_kh, and the possibly cut text is kept in
        /// b_ten_kh_spx.
        /// </summary>
        private void ktra_ten_kh(UltraGrid gr, string b_cot)
        {
            se.se_nsd dc1 = se.Fse_KTRA();
            string tgan = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            if (dc1.ma_dvi == "545" || dc1.ma_dvi == "546" || dc1.ma_dvi == "547")
            {
                if (tgan.IndexOf("-") != -1)
                {
                    tgan = tgan.Substring(0, tgan.IndexOf("-"));
                    gr_lke.ActiveRow.Cells["ten_kh"].Value = tgan;
                }
                b_ten_kh_spx = tgan;
                next_cell(gr, b_so_cot);
            }
            else
            {
                next_cell(gr, b_so_cot);
            }
        }
        private void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            se.se_nsd dc1 = se.Fse_KTRA();
            // ma_ck keeps the value as read, so an entry of "N" is replaced by "C" in the cell
            // below yet still runs the note logic that follows.
            string ma_ck = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();

            if (ma_ck != "C" && ma_ck != "T" && ma_ck != "P")
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }

            if (ma_ck == "N")
            {
                // The note reads "Thu <amount>;", with tien_hd formatted by CH_CSO using -1.
                string names = "Thu " + Cthuvien.chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                // On the first pass the note is put in front of the existing ghi_chu. Office 150
                // skips this write.
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(names))
                {
                    if (dc1.ma_dvi == "150") { }
                    else
                    gr_lke.ActiveRow.Cells["ghi_chu"].Value = names + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    // If the note is already present, ghi_chu is replaced with the total of
                    // tien_hd and cuoc_cod. For example, 100000 plus 20000 gives 120000 before
                    // formatting. Offices 150 and 550 skip this write.
                    double c = Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    names = "Thu " + Cthuvien.chuyen.CH_CSO(c.ToString(), -1) + ";";

                    if (dc1.ma_dvi == "150" || dc1.ma_dvi == "550") { }
                    else
                    gr_lke.ActiveRow.Cells["ghi_chu"].Value = names;
                }
            }
            next_cell(gr, b_so_cot);
        }
        /// <summary>
        /// Validates weight entry. Recomputing fees through cuoc_chinh1 may block moving on for
        /// some offices.
        /// </summary>
        private void ktra_kluong(UltraGrid gr, string b_cot)
        {
            se.se_nsd dc1 = se.Fse_KTRA();
            string kl_qd = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            // A blank or "0" converted weight defaults to the raw kluong text.
            if (kl_qd == "" || kl_qd == "0")
            {
                gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            }

            // A row whose trang_thai is "Treo" skips the partner check and all fee checks.
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
            }
            else
            {
                // With chk_dtac ticked, an empty ma_bcuoc value stops entry.
                if (chk_dtac.Checked)
                {
                    try
                    {
                        if (ma_bcuoc.SelectedValue.ToString() == "")
                        {
                            MessageBox.Show("Lỗi: Chọn đối tác");
                            return;
                        }
                    }
                    catch
                    {
                        // If reading SelectedValue throws, for example because it is null, entry
                        // stops only when FQL_KTRA("khai_thac") is not "C".
                        if (lenh.FQL_KTRA("khai_thac") != "C")//chọn tuyến phát CC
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
                        next_cell(gr, b_so_cot);
                    }
                    else
                    {
                        
                        // Office 631 moves on without computing fees. Every other office runs
                        // cuoc_chinh1 first.
                        if (dc1.ma_dvi != "631")
                        {
                            cuoc_chinh1();
                            string ma_kh2 = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                            // Office 250 moves on for the customers TTHY, TTCM, TTHCM, TTBG and
                            // TTBN.
                            if (dc1.ma_dvi == "250" && (ma_kh2 == "TTHY" || ma_kh2 == "TTCM" || ma_kh2 == "TTHCM" || ma_kh2 == "TTBG" || ma_kh2 == "TTBN"))
                            {
                                next_cell(gr, b_so_cot);
                            }
                            else if ((dc1.ma_dvi != "740" && dc1.ma_dvi != "741" && dc1.ma_dvi != "150" && dc1.ma_dvi != "540" && dc1.ma_dvi != "330" && dc1.ma_dvi != "310" && dc1.ma_dvi != "631" && dc1.ma_dvi != "160" && dc1.ma_dvi != "363" && dc1.ma_dvi != "366"
                                && dc1.ma_dvi != "546" && dc1.ma_dvi != "547" && dc1.ma_dvi != "548")
                                || dc1.ma_dvi == "256")
                            {
                                // Offices outside the listed set move on, and so does 256.
                                next_cell(gr, b_so_cot);
                            }
                            else
                            {
                                // The listed offices advance only when cuoc_chinh is above zero,
                                // so a zero fee keeps the cursor on the weight cell.
                                if (Cthuvien.chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                                    next_cell(gr, b_so_cot);
                            }
                        }
                        else
                        {
                            next_cell(gr, b_so_cot);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors from cuoc_chinh1 or next_cell are reported as a weight message, and
                    // focus stays.
                    MessageBox.Show("lỗi: khối lượng " + ex.Message);
                }
            }
        }
        
        /// <summary>
        /// Checks the tinh column with the province check P_KTRA_TN or the country check P_KTRA_QT.
        /// It then refills dr_huyen whether or not the check passed.
        /// </summary>
        private void ktra_tinh(UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "VND";
            }
            se.se_nsd dc1 = se.Fse_KTRA();

            // When tn_qt is visible its text decides the check ("TN" means province). Otherwise
            // the currency decides, and VND means province.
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

            // Works on a Copy of se.b_dt_huyen so the shared table is left as is. This is the same
            // filtering as in huyen_lke, keyed by tinh on gr_lke.
            System.Data.DataTable dt = se.b_dt_huyen.Copy();
            System.Data.DataTable dt1 = bang.Fdt_LOC(dt, "ma_tinh", ma_tinh);
            bang.P_BO_COT(ref dt1, "ma_tinh");
            dr_huyen.DataSource = dt1;
            dr_huyen.DisplayMember = "ma";
            dr_huyen.ValueMember = "ma";
        }
        /// <summary>
        /// Looks up the quan_huyen code, uppercased, among the districts of the row's province.
        /// </summary>
        private void ktra_huyen()
        {
            string ma_tinh = (gr_lke.ActiveRow.Cells["tinh"].Value).ToString();
            System.Data.DataTable dt = se.b_dt_huyen.Copy();
            System.Data.DataTable dt1 = bang.Fdt_LOC(dt, "ma_tinh", ma_tinh);
            string ma_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Text.ToString().Trim();
            int r = bang.Fi_TIM_ROW(dt1, "ma", ma_huyen.ToUpper());
            // A miss stops with a message only when tn_qt reads "TN"; otherwise it moves on
            // without filling huyen.
            if (r < 0)
            {
                if (tn_qt.Text == "TN")
                {
                    MessageBox.Show("loi:Sai mã huyện :loi");
                }
                else
                {
                    next_cell(gr_lke, b_so_cot);
                }
            }
            else
            {
                string ten_huyen = (dt1).Rows[r]["huyen"].ToString();

                // A hit writes the district name, uppercased, into huyen before moving on.
                gr_lke.ActiveRow.Cells["huyen"].Value = ten_huyen.ToUpper();
                next_cell(gr_lke, b_so_cot);
            }
        }
        /// <summary>
        /// Returns the text "true" or "false", not a bool, depending on whether b_huyen,
        /// uppercased, is a district of province b_tinh.
        /// </summary>
        private string ktra_huyen_tinh(string b_tinh, string b_huyen)
        {
            System.Data.DataTable dt = se.b_dt_huyen.Copy();
            System.Data.DataTable dt1 = bang.Fdt_LOC(dt, "ma_tinh", b_tinh);
            int r = bang.Fi_TIM_ROW(dt1, "ma", b_huyen.ToUpper());
            if (r >= 0)
            { return "true"; }
            else
            { return "false"; }
        }
        private void huyen_lke()
        {
            string ma_tinh = (gr_lke.ActiveRow.Cells["tinh"].Value).ToString();
            System.Data.DataTable dt = se.b_dt_huyen.Copy();
            System.Data.DataTable dt1 = bang.Fdt_LOC(dt, "ma_tinh", ma_tinh);
            bang.P_BO_COT(ref dt1, "ma_tinh");
            dr_huyen.DataSource = dt1;
            dr_huyen.DisplayMember = "ma";
            dr_huyen.ValueMember = "ma";
        }

        /// <summary>
        /// Looks up the typed province, uppercased, in the ma_tinh column of se.b_dt_tinh. It then
        /// writes that row's ma into the ma_tinh cell, so the cell holds the table's code rather
        /// than the text typed.
        /// </summary>
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string key = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int r = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", key.ToUpper());
            if (r >= 0)
            {
                key = Cthuvien.se.b_dt_tinh.Rows[r]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = key;
                // The suffix reminds staff that 0 means province centre and 1 means district or
                // commune.
                ten_huyen.Text = Cthuvien.se.b_dt_tinh.Rows[r]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                // Moves on only when b_enter is set. A miss re-activates tinh on gr_lke.
                if (b_enter)
                {
                    next_cell(gr, b_so_cot);
                }
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo.");
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }
        /// <summary>
        /// Does the same lookup and cell updates as P_KTRA_TN but never moves focus, whatever
        /// b_enter holds.
        /// </summary>
        private void P_KTRA_TINH_THANH(UltraGrid gr, string b_cot)
        {
            string key = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int r = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", key.ToUpper());
            if (r >= 0)
            {
                key = Cthuvien.se.b_dt_tinh.Rows[r]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = key;
                ten_huyen.Text = Cthuvien.se.b_dt_tinh.Rows[r]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }
        /// <summary>
        /// Resolves a country code for tinh and moves on only if dr_tinh holds a matching row.
        /// </summary>
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int ketqua = 0; se.se_nsd dc = se.Fse_KTRA();
            string key = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
            // The code is the text before a hyphen, or the whole text; either way it is kept in
            // b_ma_nuoc_spx.
            if (key.IndexOf("-") != -1)
            {
                key = key.Substring(0, key.IndexOf("-"));
                gr_lke.ActiveRow.Cells["tinh"].Value = key;
                b_ma_nuoc_spx= key;
            }
            else
            {
                b_ma_nuoc_spx= key;
            }
            try
            {
                // A row selected in dr_tinh overrides the typed code. If reading it throws, for
                // example because nothing is selected, the typed code stands.
                key = dr_tinh.SelectedRow.Cells["ma"].Text;
                b_ma_nuoc_spx = key;
            }
            catch
            {

            }
                // Takes the first row whose ma contains key + "-", or whose first two characters
                // contain key. For example, key "AB" matches ma "AB-X" by the first test, while
                // key "A" matches any ma starting with A by the second.
                for (int i = 0; i < dr_tinh.Rows.Count; i++)
                {
                    if (dr_tinh.Rows[i].Cells["ma"].Value.ToString().Contains(key + "-"))
                    {
                        // next_cell runs before ten_huyen is updated, and the scan stops at the
                        // first match.
                        next_cell(gr, b_so_cot);
                        ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                        ketqua = 1;
                        break;
                    }
                    else
                        if (dr_tinh.Rows[i].Cells["ma"].Value.ToString().Substring(0, 2).Contains(key))
                        {
                            next_cell(gr, b_so_cot);
                            ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                            ketqua = 1;
                            break;
                        }
                    
                }
                if (ketqua == 0)
                {
                    MessageBox.Show("Lỗi: mã nước không hợp lệ");
                }
                else
                {
                    // On a match the resolved code is written back into column b_cot; otherwise
                    // the cell keeps its text.
                    gr.ActiveRow.Cells[b_cot].Value = key;
                }
           
        }
        /// <summary>
        /// Shows the product-type legend in ten_huyen and does not move focus.
        /// </summary>
        private void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // The first call, while b_sp is empty, builds a "code-name; " legend and appends
                // ",code" to b_ma_sp for each product type. The trailing "," frames the list, so
                // codes A and B from an empty start give ",A,B,". Later calls reuse b_sp.
                if (b_sp == "")
                {
                    System.Data.DataTable dt1 = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt1.Rows[i]["ma"].ToString() + "-" + dt1.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp += "," + dt1.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp += ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                se.se_nsd dc = se.Fse_KTRA();
                // Offices 610, 611 and 590 put the row's customer name in front of the legend when
                // the customer is found.
                if (dc.ma_dvi == "610" || dc.ma_dvi == "611" || dc.ma_dvi == "590")
                {
                    string ma_kh5 = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int r5 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh5);
                    if (r5 >= 0)
                    {
                        ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[r5]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        /// <summary>
        /// Builds or reuses the same legend and code list as ktra_lbp, then moves on.
        /// </summary>
        private void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    System.Data.DataTable dt1 = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt1.Rows[i]["ma"].ToString() + "-" + dt1.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp += "," + dt1.Rows[i]["ma"].ToString();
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
        private void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string loai_bp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                if (loai_bp == "") return;
                // Because the list is framed with commas, ",code," matches only a whole code,
                // never part of a longer one. An empty type returns without moving.
                if (!b_ma_sp.Contains("," + loai_bp + ","))
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");
                }
                else
                {
                    next_cell(gr, b_so_cot);
                }
            }
            catch
            {
                MessageBox.Show("Lỗi: Loại bưu phẩm");
            }
        }
        /// <summary>
        /// Checks the comma-separated service codes. When all pass it recomputes extra fees through
        /// cuoc_bs1 and moves on if b_loi_dv is empty.
        /// </summary>
        private void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                string dv_ru = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                se.se_nsd dc = se.Fse_KTRA();
                if (dc.ma_dvi == "570")
                {
                    // Office 570 refuses any text containing "01,13", meaning those two codes next
                    // to each other in that order.
                    if (dv_ru.ToString().Contains("01,13"))
                    {
                        MessageBox.Show("Lỗi: dịch vụ " + dv_ru);
                        return;
                    }
                }
                string sh = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string[] words = Regex.Split(dv_ru, ",");

                // Starts as an empty table so the lookup has a table even if filtering se.dv_gt by
                // bill number throws.
                System.Data.DataTable dv_gt_tam = new System.Data.DataTable();//chuyen chung dv chinh+dv trigia
                if (dv_ru.Trim() != "")
                {
                    try
                    {
                        dv_gt_tam = Cthuvien.bang.Fdt_LOC(se.dv_gt, "so_hieu", sh);
                    }
                    catch { }
                    for (int i = 0; i < words.Length; i++)
                    {
                        if (words[i].Trim() != "")
                        {
                            // Each non-empty code passes if b_ma_dv contains ",code," or this
                            // bill's dv_gt rows contain it. COD passes in any case, and the first
                            // failing code stops with a message.
                            if (!b_ma_dv.Contains(string.Format(",{0},", words[i])))
                            {
                                if (bang.Fi_TIM_ROW(dv_gt_tam, "ma", words[i]) < 0)
                                {
                                    if (words[i] == "COD")
                                    {
                                    }
                                    else
                                    {
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", words[i]));
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // cuoc_bs1 runs only for a non-empty service list whose codes all passed.
                    cuoc_bs1();
                }
                //ghi chu theo dich vu 520
                se.se_nsd d1 = se.Fse_KTRA();
                // Office 520 appends the name of each recognised service to ghi_chu after a comma.
                // For example, note "X" with services named N1 and N2 becomes "X,N1,N2".
                if (d1.ma_dvi == "520")
                {
                    string ghi_chu_tam = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();
                    System.Data.DataTable dv = Cthuvien.se.b_dt_dv.Copy();
                    for (int i = 0; i < words.Length; i++)
                    {
                        int r1 = Cthuvien.bang.Fi_TIM_ROW(dv, "ma", words[i].ToString());
                        if (r1 >= 0)
                        {
                            ghi_chu_tam = ghi_chu_tam + "," + dv.Rows[r1]["ten"].ToString();
                        }
                    }
                    gr.ActiveRow.Cells["ghi_chu"].Value = ghi_chu_tam;
                }
                // Moves on only when b_loi_dv is empty.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
            }
        }
    }
}
