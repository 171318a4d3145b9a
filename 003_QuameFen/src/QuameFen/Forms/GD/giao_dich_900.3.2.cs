/*
 * Validation handlers for cells of the gr_lke entry grid on the giao_dich_900 form. Each handler
 * takes a grid and a column name and reads the active row. It normalises or checks the value
 * against lookup tables held on se: customers, provinces, districts, products and services. It
 * then writes derived cells or on-form controls such as ten_huyen, dr_phong, dr_huyen and chk_vat,
 * and calls next_cell with b_so_cot on success. Most branches depend on the ma_dvi of the value
 * returned by se.Fse_KTRA(), and failures show a MessageBox and return without moving on. The
 * shared fields b_sp and b_ma_sp are filled by ktra_lbp or ktra_bill_dtac and later read by
 * ktra_loai_bp, so the product-type check accepts only codes collected by one of those first.
 */
using Cthuvien;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : fnhap
    {
        /// <summary>
        /// Checks the customer code in column b_cot, then fills the department dropdown, the VAT
        /// tick box, the receiver cell and the name label from the customer tables before moving to
        /// the next cell.
        /// </summary>
        private void ktra_kh(UltraGrid gr, string b_cot)
        {
            se.se_nsd a = se.Fse_KTRA();
            string b = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

            // For these units a code picked as "CODE-text" is cut at the first hyphen, e.g.
            // "ABC-Shop" becomes "ABC". The result is written to ma_kh on gr_lke (not gr) and kept
            // in b_ma_kh_spx.
            if (a.ma_dvi == "156" ||
                a.ma_dvi == "545" ||
                a.ma_dvi == "546" ||
                a.ma_dvi == "547")
            {
                if (b.IndexOf("-") != -1)
                {
                    b = b.Substring(0, b.IndexOf("-"));
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = b;
                    b_ma_kh_spx = b;
                }
            }

            // so_hieu and so_id are read here for the duplicate check that unit 520 runs below.
            string so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            if (a.ma_dvi == "631")
            {
                // For unit 631 a 6-character code starting with KG or VT passes. Any other code is
                // stopped with its mo_ta shown when Fi_TIM_ROW finds it in se.b_dt_ma_kh at an
                // index above zero.
                if ((b.Length == 6) && ((b.Substring(0, 2) == "KG") | (b.Substring(0, 2) == "VT")))
                {
                }
                else
                {
                    int b_kk = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b);
                    if (b_kk > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[b_kk]["mo_ta"].ToString());
                        return;
                    }
                }
            }

            if (a.ma_dvi == "520")
            {
                try
                {
                    // For unit 520 the bill number and code go to dbsql.Fdt_LKE under
                    // CPN_KTRA_BP_KH. A first cell of "0" on a row with no so_id stops with a
                    // duplicate-bill message, and any exception from the call is swallowed so
                    // checking continues.
                    object[] a_dl = { so_hieu, b };
                    DataTable ms = dbsql.Fdt_LKE(a_dl, "CPN_KTRA_BP_KH");
                    if (ms.Rows[0][0].ToString() == "0" & so_id == "")
                    {
                        MessageBox.Show("Lỗi: Trùng bill khách hàng " + b);
                        return;
                    }
                }
                catch { }
                // When b_so_id_sdbs is not "0", ten_ctu shows the ten_tat of the matching customer
                // row.
                if (b_so_id_sdbs != "0")
                {
                    int c_dm = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b);
                    ten_ctu.Text = se.b_dt_ma_kh.Rows[c_dm]["ten_tat"].ToString();
                }
            }

            object[] aa = { b };
            // Outside unit 520, dr_phong lists the rows Fdt_LOC selects from se.b_dt_phong_kh by
            // ma_kh, with that column dropped. It shows ma and returns ten.
            if (a.ma_dvi != "520")
            {
                DataTable dr = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", b);
                bang.P_BO_COT(ref dr, "ma_kh");
                dr_phong.DataSource = dr;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            else
            {
                // The customer list is loaded through CPN_MA_KH_DS only when se.b_dt_ma_kh is
                // empty. The row and column removals that follow work on a copy, so the shared
                // table keeps every column other handlers read, such as ten_tat and giaonhan.
                if (se.b_dt_ma_kh.Rows.Count < 1)
                {
                    se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
                }
                DataTable ds = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref ds, "loai", "1");
                bang.P_BO_COT(ref ds, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref ds, "ma", "ten");
                dr_phong.DataSource = ds;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            // dt is the customer lookup used below for giaonhan and the displayed name.
            DataTable dt = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b);
            // Only the exact answer "C" from FHOI_THAMSO for ktra_vat ticks chk_vat; any other
            // answer clears it.
            string a_sender_Name = lenh.FHOI_THAMSO("ktra_vat", b);
            if (a_sender_Name == "C")
            {
                chk_vat.Checked = true;
            }
            else
            {
                chk_vat.Checked = false;
            }
            // A non-blank giaonhan fills ng_nhan. An unknown code gives an empty dt, Rows[0]
            // throws, and the exception is ignored, so ng_nhan stays as it was.
            try
            {
                if (dt.Rows[0]["giaonhan"].ToString().Trim() != "") gr.ActiveRow.Cells["ng_nhan"].Value = dt.Rows[0]["giaonhan"].ToString();
            }
            catch { }


            try
            {
                if (a.ma_dvi == "210" ||
                a.ma_dvi == "631" ||
                a.ma_dvi == "740" || a.ma_dvi == "741" || a.ma_dvi == "730" ||
                a.ma_dvi == "170" || a.ma_dvi == "171" || a.ma_dvi == "172" ||
                a.ma_dvi == "680" || a.ma_dvi == "681" || a.ma_dvi == "682" ||
                a.ma_dvi == "683" || a.ma_dvi == "685" || a.ma_dvi == "685" ||
                a.ma_dvi == "686" || a.ma_dvi == "687" || a.ma_dvi == "688" ||
                a.ma_dvi == "689" || a.ma_dvi == "690" || a.ma_dvi == "691" ||
                a.ma_dvi == "760" ||
                a.ma_dvi == "180" || a.ma_dvi == "181" || a.ma_dvi == "182" ||
                a.ma_dvi == "183" || a.ma_dvi == "184" || a.ma_dvi == "110" ||
                a.ma_dvi == "120" || a.ma_dvi == "141" || a.ma_dvi == "144" ||
                a.ma_dvi == "140" || a.ma_dvi == "150" || a.ma_dvi == "280" ||
                a.ma_dvi == "260" || a.ma_dvi == "300" || a.ma_dvi == "310" ||
                a.ma_dvi == "320" || a.ma_dvi == "330" || a.ma_dvi == "350" ||
                a.ma_dvi == "642" || a.ma_dvi == "380" || a.ma_dvi == "390" ||
                a.ma_dvi == "400" || a.ma_dvi == "290" || a.ma_dvi == "420" ||
                a.ma_dvi == "430" || a.ma_dvi == "440" || a.ma_dvi == "460" ||
                a.ma_dvi == "500" || a.ma_dvi == "220" || a.ma_dvi == "340" ||
                a.ma_dvi == "660" || a.ma_dvi == "550" || a.ma_dvi == "510" ||
                a.ma_dvi == "580" || a.ma_dvi == "240" || a.ma_dvi == "590" ||
                a.ma_dvi == "570" || a.ma_dvi == "360" || a.ma_dvi == "100" ||
                a.ma_dvi == "820" || a.ma_dvi == "480" || a.ma_dvi == "150"
                || b_kieu_cty == "560")
                {
                }


                // For an unknown code Rows[0] throws, next_cell is skipped, and only unit 210 gets
                // focus moved to the tinh cell in edit mode.
                ten_huyen.Text = dt.Rows[0]["ten"].ToString();// check tên khách hàng
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {
                if (a.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }
        /// <summary>
        /// Units 545–547 cut the customer name at its first hyphen into ten_kh. For these units
        /// b_ten_kh_spx is set even when there is no hyphen; every unit then moves on.
        /// </summary>
        private void ktra_ten_kh(UltraGrid gr, string b_cot)
        {

            se.se_nsd a = se.Fse_KTRA();
            string b = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            if (a.ma_dvi == "545" ||
            a.ma_dvi == "546" ||
            a.ma_dvi == "547")
            {
                if (b.IndexOf("-") != -1)
                {
                    b = b.Substring(0, b.IndexOf("-"));
                    gr_lke.ActiveRow.Cells["ten_kh"].Value = b;
                }

                b_ten_kh_spx = b;
                next_cell(gr, b_so_cot);
            }
            else
            {
                next_cell(gr, b_so_cot);
            }
        }
        /// <summary>
        /// Checks the payment method cell pt_tt and, for method N, keeps the collect-amount phrase
        /// at the front of ghi_chu in step with the invoice amount.
        /// </summary>
        private void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            se.se_nsd a = se.Fse_KTRA();
            string b = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();

            string a_tld = "";
            try
            {
                a_tld = ma_bcuoc.SelectedValue.ToString();
            }
            catch { }

            string b_tq = "0";

            // Any value other than C, T or P is overwritten with "C" in the cell. The local b
            // still holds what was typed, so an entered "N" is forced to "C" and also runs the N
            // branch below.
            if (!(b == "C" | b == "T" | b == "P"))
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }


            // b_hang is "Thu " plus tien_hd formatted by chuyen.CH_CSO with -1, then ";". When
            // ghi_chu lacks it, the phrase is put in front, except for unit 150.
            if (b == "N")
            {
                string b_hang = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (!(gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_hang)))
                {
                    if (a.ma_dvi == "150")//cước cod đã cộng vào 
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_hang + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    // When the phrase is already present, it is rebuilt from tien_hd plus
                    // cuoc_cod, e.g. 100000 + 20000 gives the text of 120000. It then replaces the
                    // whole ghi_chu, except for units 150 and 550.
                    string b_chuoi = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    b_chuoi = b_chuoi.Replace(b_hang, "");

                    double b_cod = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    b_hang = "Thu " + chuyen.CH_CSO(b_cod.ToString(), -1) + ";";
                    if (a.ma_dvi == "150" || a.ma_dvi == "550")//cước cod đã cộng vào 
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_hang;
                }


            }

            // The payment cell always hands on to the next cell, whatever the method.
            next_cell(gr, b_so_cot);
        }
        /// <summary>
        /// Fills a missing converted weight and, unless the status is "Treo", checks the partner
        /// choice and runs the main charge calculation before deciding whether to move on.
        /// </summary>
        private void ktra_kluong(UltraGrid gr, string b_cot)
        {
            se.se_nsd a = se.Fse_KTRA();
            string kluong1 = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            // A blank or "0" kluong_qd is copied from the trimmed kluong text.
            if ((kluong1 == "" | kluong1 == "0"))
            {
                string m_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
                if (b_kluong_kg == "1")
                {
                    if (m_kluong.StartsWith("."))
                    {
                        m_kluong = "0" + m_kluong;
                    }
                }
                gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            }
            if (((Control)trang_thai).Text == "Treo")
            {
                next_cell(gr, b_so_cot);
            }
            else
            {
                // With chk_dtac ticked, an empty ma_bcuoc selection stops with an error. If
                // reading SelectedValue throws, it stops only when FQL_KTRA("khai_thac") does not
                // return "C".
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
                        if (lenh.FQL_KTRA("khai_thac") != "C")
                        {
                            MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                            return;
                        }
                    }

                }
                try
                {
                    if (((Control)trang_thai).Text == "Treo")
                    {
                        next_cell(gr, b_so_cot);
                    }
                    else
                    {

                        if (a.ma_dvi != "631")
                        {
                            // cuoc_chinh1 runs first for all units except 631. Unit 250 with one
                            // of the listed customer codes, and each unit in the next list, then
                            // moves on regardless of the charge.
                            cuoc_chinh1();
                            string b_makh1 = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                            if (a.ma_dvi == "250" && (b_makh1 == "TTHY" || b_makh1 == "TTCM" || b_makh1 == "TTHCM" || b_makh1 == "TTBG" || b_makh1 == "TTBN"))
                            {
                                next_cell(gr, b_so_cot);
                                return;
                            }


                            if (a.ma_dvi == "740" || a.ma_dvi == "741" ||
                            a.ma_dvi == "150" || a.ma_dvi == "540"
                            || a.ma_dvi == "330" || a.ma_dvi == "310"
                            || a.ma_dvi == "631" || a.ma_dvi == "160"
                            || a.ma_dvi == "363" || a.ma_dvi == "366"
                            || a.ma_dvi == "546" || a.ma_dvi == "547" || a.ma_dvi == "548" || a.ma_dvi == "256"
                            )
                            {
                                next_cell(gr, b_so_cot);
                                return;
                            }

                            // Otherwise the cursor moves only when cuoc_chinh, read through
                            // chuyen.OBJ_N, is above 0. A zero or negative charge leaves it on the
                            // weight cell with no message.
                            if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                            {

                                next_cell(gr, b_so_cot);
                                return;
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
                    // Any exception during the charge step is shown with its message, and the
                    // cursor stays.
                    MessageBox.Show("lỗi: khối lượng " + ex.Message);
                }

            }
        }
        /// <summary>
        /// Defaults the currency to VND and routes the province cell to the domestic or
        /// international check. When tn_qt is visible its text decides ("TN" is domestic); when
        /// hidden, VND means domestic.
        /// </summary>
        private void ktra_tinh(UltraGrid gr, string b_cot)
        {
            if (((Control)ma_nt).Text == "")
            {
                ((Control)ma_nt).Text = "VND";
            }
            se.se_nsd a = se.Fse_KTRA();

            if (((Control)tn_qt).Visible)
            {
                if (((Control)tn_qt).Text == "TN")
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
                if (((Control)ma_nt).Text == "VND")
                {
                    P_KTRA_TN(gr, b_cot);
                }
                else
                {
                    P_KTRA_QT(gr, b_cot);
                }
            }

            // The district dropdown is rebuilt from a copy of se.b_dt_huyen for the current tinh
            // value even when the check above failed. The copy keeps P_BO_COT from touching the
            // shared table.
            string a_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            DataTable dt_h = se.b_dt_huyen.Copy();
            DataTable dr1 = bang.Fdt_LOC(dt_h, "ma_tinh", a_tinh);
            bang.P_BO_COT(ref dr1, "ma_tinh");
            dr_huyen.DataSource = dr1;
            dr_huyen.DisplayMember = "ma";
            dr_huyen.ValueMember = "ma";
        }
        /// <summary>
        /// Looks the typed district, upper-cased, up among the districts of the current tinh. On a
        /// match the huyen cell gets the district's huyen value upper-cased and the cursor moves.
        /// </summary>
        private void ktra_huyen()
        {
            string a_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            DataTable dt_h = se.b_dt_huyen.Copy();
            DataTable dr1 = bang.Fdt_LOC(dt_h, "ma_tinh", a_tinh);
            string a_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Text.ToString().Trim();
            int huyen_ = bang.Fi_TIM_ROW(dr1, "ma", a_huyen.ToUpper());

            if (huyen_ < 0)
            {
                // A missing district is an error only in "TN" mode; in any other mode the cursor
                // moves on without a district.
                if (((Control)tn_qt).Text == "TN")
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
                string a_re_huyen = dr1.Rows[huyen_]["huyen"].ToString();
                gr_lke.ActiveRow.Cells["huyen"].Value = a_re_huyen.ToUpper();
                next_cell(gr_lke, b_so_cot);
            }
        }
        /// <summary>
        /// Same district lookup without any UI, returning the strings "true" or "false" rather than
        /// a bool.
        /// </summary>
        private string ktra_huyen_tinh(string b_tinh, string b_huyen)
        {
            DataTable dt_h = se.b_dt_huyen.Copy();
            DataTable dr1 = bang.Fdt_LOC(dt_h, "ma_tinh", b_tinh);
            int huyen_ = bang.Fi_TIM_ROW(dr1, "ma", b_huyen.ToUpper());
            if (huyen_ < 0)
            {
                return "false";
            }
            else
            {
                return "true";
            }
        }
        /// <summary>
        /// Refills dr_huyen for the current tinh without validating anything, as ktra_tinh does at
        /// its end.
        /// </summary>
        private void huyen_lke()
        {
            string a_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            DataTable dt_h = se.b_dt_huyen.Copy();
            DataTable dr1 = bang.Fdt_LOC(dt_h, "ma_tinh", a_tinh);
            bang.P_BO_COT(ref dr1, "ma_tinh");
            dr_huyen.DataSource = dr1;
            dr_huyen.DisplayMember = "ma";
            dr_huyen.ValueMember = "ma";
        }
        /// <summary>
        /// Matches the typed text, upper-cased, against the ma_tinh column of se.b_dt_tinh. On a
        /// match it writes that row's ma into the ma_tinh cell and shows the province name plus a
        /// hint in ten_huyen.
        /// </summary>
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string a_tinh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

            int i_tinh = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", a_tinh.ToUpper());
            if (i_tinh >= 0)
            {
                a_tinh = se.b_dt_tinh.Rows[i_tinh]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = a_tinh;
                ten_huyen.Text = se.b_dt_tinh.Rows[i_tinh]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                // The cursor advances only while b_enter is true, so a check made without it
                // updates the cells but leaves focus in place.
                if (b_enter)
                {
                    next_cell(gr, b_so_cot);
                }

            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo.");
                gr_lke.ActiveRow.Cells["tinh"].Activate();
                return;
            }
        }
        /// <summary>
        /// Same province lookup and write-back as P_KTRA_TN, but it never moves the cursor.
        /// </summary>
        private void P_KTRA_TINH_THANH(UltraGrid gr, string b_cot)
        {
            string a_tinh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

            int i_tinh = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", a_tinh.ToUpper());
            if (i_tinh >= 0)
            {
                a_tinh = se.b_dt_tinh.Rows[i_tinh]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = a_tinh;
                ten_huyen.Text = se.b_dt_tinh.Rows[i_tinh]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";

            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                gr_lke.ActiveRow.Cells["tinh"].Activate();
                return;
            }
        }

        /// <summary>
        /// Checks a country code against the rows of dr_tinh and stores the accepted code in
        /// b_ma_nuoc_spx and back in the cell.
        /// </summary>
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int b_kiema = 0;
            se.se_nsd a = se.Fse_KTRA();
            string a_tinh = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();

            // A "CODE-text" entry is cut at the first hyphen. A row selected in dr_tinh then
            // overrides the typed value, and the exception thrown when none is selected is
            // ignored.
            if (a_tinh.IndexOf("-") != -1)
            {
                a_tinh = a_tinh.Substring(0, a_tinh.IndexOf("-"));
                gr_lke.ActiveRow.Cells["tinh"].Value = a_tinh;
                b_ma_nuoc_spx = a_tinh;
            }
            else
            {
                b_ma_nuoc_spx = a_tinh;
            }
            try
            {
                a_tinh = dr_tinh.SelectedRow.Cells["ma"].Text;
                b_ma_nuoc_spx = a_tinh;
            }
            catch { }

            // A row matches when its ma contains the code followed by "-", or when its first two
            // characters contain the code. For example, "US" matches "US-United States" by the
            // first test. The scan stops at the first match.
            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString().Contains(a_tinh + "-"))
                {
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    b_kiema = 1;
                    break;
                }
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString().Substring(0, 2).Contains(a_tinh))
                {
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    b_kiema = 1;
                    break;
                }
            }
            if (b_kiema == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else gr.ActiveRow.Cells[b_cot].Value = a_tinh;
        }
        /// <summary>
        /// Builds, once, the product hint text b_sp as "ma-ten; " per row of se.b_dt_sp and the
        /// code list b_ma_sp as ",ma" per row plus a closing ",". Later calls reuse b_sp while it
        /// is non-empty.
        /// </summary>
        private void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    DataTable s = se.b_dt_sp.Copy();

                    ten_huyen.Text = "";
                    for (int i = 0; i < s.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + s.Rows[i]["ma"].ToString() + "-" + s.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp += "," + s.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp += ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                se.se_nsd a = se.Fse_KTRA();
                // Units 610, 611 and 590 put the current customer's name before the product list.
                // This handler never calls next_cell.
                if (a.ma_dvi == "610" || a.ma_dvi == "611" || a.ma_dvi == "590")
                {
                    string a_makh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int k_10 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", a_makh);
                    if (k_10 >= 0)
                    {
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[k_10]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        /// <summary>
        /// Fills or reuses the same product hint and code list as ktra_lbp, then moves to the next
        /// cell; any exception shows the product error.
        /// </summary>
        private void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    DataTable s = se.b_dt_sp.Copy();

                    ten_huyen.Text = "";
                    for (int i = 0; i < s.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + s.Rows[i]["ma"].ToString() + "-" + s.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp += "," + s.Rows[i]["ma"].ToString();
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
        /// A blank product type returns silently without moving. Otherwise the code must appear
        /// wrapped in commas in b_ma_sp, so with ",A,AB," the input "B" is rejected and "AB" is
        /// accepted.
        /// </summary>
        private void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string a_ma_loai = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                if (a_ma_loai == "") return;
                if (!b_ma_sp.Contains("," + a_ma_loai + ","))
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
        /// Checks a comma-separated, upper-cased list of service codes against the services
        /// recorded for the bill, runs the extra-charge calculation, and for unit 520 appends
        /// service names to the note.
        /// </summary>
        private void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                string a_ma_dv = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();

                se.se_nsd a = se.Fse_KTRA();

                if (a.ma_dvi == "570")
                {
                    // Unit 570 rejects any input containing the exact text "01,13", i.e. those two
                    // codes adjacent in that order.
                    if (a_ma_dv.ToString().Contains("01,13"))
                    {
                        MessageBox.Show("Lỗi: dịch vụ " + a_ma_dv);
                        return;
                    }
                }

                string so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string ma_kh = gr.ActiveRow.Cells["ma_kh"].Text.Trim();
                string[] arrayString = Regex.Split(a_ma_dv, ",");
                DataTable dt = new DataTable();
                DataTable dt_cod = new DataTable();
                if (a_ma_dv.Trim() != "")
                {
                    try
                    {
                        // Each lookup sits in its own try, so a failure leaves an empty table and
                        // the check below still runs.
                        dt = bang.Fdt_LOC(se.dv_gt, "so_hieu", so_hieu);
                    }
                    catch { }
                    try
                    {
                        dt_cod = bang.Fdt_LOC(se.cod, "so_hieu", so_hieu);
                    }
                    catch { }
                    // A non-blank code not listed as ",code," in b_ma_dv must appear in the ma
                    // column of the bill's dv_gt rows. COD is let through even when missing; any
                    // other missing code stops before cuoc_bs1 runs.
                    for (int i = 0; i < arrayString.Length; i++)
                    {
                        if (arrayString[i].Trim() != "")
                        {
                            if (!b_ma_dv.Contains(String.Format(",{0},", arrayString[i])))
                            {

                                if (bang.Fi_TIM_ROW(dt, "ma", arrayString[i]) < 0)
                                {
                                    if (arrayString[i] == "COD")
                                    {
                                    }
                                    else
                                    {
                                        MessageBox.Show(String.Format("Lỗi: dịch vụ {0} chưa khai báo", arrayString[i]));
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    cuoc_bs1();
                }

                a = se.Fse_KTRA();
                // For unit 520, each code found in se.b_dt_dv adds ",name" to ghi_chu. The
                // existing note is kept, so running the check again appends the names again.
                if (a.ma_dvi == "520")
                {
                    string ghi_chu = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();
                    DataTable dv = se.b_dt_dv.Copy();
                    for (int i = 0; i < arrayString.Length; i++)
                    {
                        int kk = bang.Fi_TIM_ROW(dv, "ma", arrayString[i].ToString());
                        if (kk >= 0)
                        {
                            ghi_chu = ghi_chu + "," + dv.Rows[kk]["ten"].ToString();
                        }
                    }
                    gr.ActiveRow.Cells["ghi_chu"].Value = ghi_chu;
                }

                // The cursor moves only while b_loi_dv is empty after the steps above.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
            }
        }
    }
}
