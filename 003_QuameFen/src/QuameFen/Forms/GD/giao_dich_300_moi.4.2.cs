/*
 * Per-cell validation handlers for a parcel entry grid (gr_lke): weight, province or country,
 * district, commune, phone, product type, services, COD amount and declared value. Most handlers
 * read the active row, check it against a database lookup (dbsql.Fdt_LKE) or a session table
 * cached on se, fill dependent cells or dropdowns, and move focus on with next_cell(gr, b_so_cot).
 * When a check fails, the handler shows a MessageBox and focus stays put. Handlers share form
 * fields: b_sp and b_ma_sp are built lazily by ktra_lbp or ktra_bill_dtac and later read by
 * ktra_loai_bp, and b_loi_dv, reset and set by ktra_kgia, blocks the advance in ktra_dv and
 * ktra_kgia while it is non-empty. Order matters: the district dropdown must be loaded before the
 * district is set, and the commune list is read using the district already in the row.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Text.RegularExpressions;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : fnhap
    {
        /// <summary>
        /// Weight step: when trang_thai is "Treo" it advances at once. Otherwise it checks the
        /// partner selection and recalculates the main charge. It advances only for listed ma_dvi
        /// values, for ma_dvi "250" with one of five customer codes, or when cuoc_chinh ends up
        /// above 0. Example: ma_dvi "250", customer "ABC", cuoc_chinh 0 means no branch matches, so
        /// focus stays and no message appears.
        /// </summary>
        private void ktra_kluong(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_se = se.Fse_KTRA();
            // An empty or "0" converted weight takes the entered kluong, so kluong_qd is never
            // left blank or zero by this step.
            string b_gtri = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            if (b_gtri == "" || b_gtri == "0")
                gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
            }
            else
            {
                if (chk_dtac.Checked)
                {
                    try
                    {
                        // With nothing selected, SelectedValue is null and ToString throws, so the
                        // catch handles the no-partner case.
                        if (ma_bcuoc.SelectedValue.ToString() == "") { MessageBox.Show("Lỗi: Chọn đối tác"); return; }
                    }
                    catch
                    {
                        // Without a selection, the step is let through only when the "khai_thac"
                        // permission check returns "C".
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
                        next_cell(gr, b_so_cot);
                    }
                    else
                    {
                        if (b_se.ma_dvi != "631")
                        {
                            // cuoc_chinh1 runs first, so the cuoc_chinh value tested in the last
                            // branch is whatever it leaves in the row.
                            cuoc_chinh1();
                            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                            if (b_se.ma_dvi == "190")       // hội
                            {
                                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                            }
                            if (b_se.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                            {
                                next_cell(gr, b_so_cot);
                            }
                            else if ((b_se.ma_dvi == "740" || b_se.ma_dvi == "741" || b_se.ma_dvi == "743" || b_se.ma_dvi == "150"
                                || b_se.ma_dvi == "540" || b_se.ma_dvi == "330" || b_se.ma_dvi == "310" || b_se.ma_dvi == "631"
                                || b_se.ma_dvi == "960" || b_se.ma_dvi == "961" || b_se.ma_dvi == "962" || b_se.ma_dvi == "963"
                                || b_se.ma_dvi == "964" || b_se.ma_dvi == "700" || b_se.ma_dvi == "710") || b_se.ma_dvi == "720")
                            {
                                next_cell(gr, b_so_cot);
                            }
                            else if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                            {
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
                    // Any exception from charge calculation or grid access is reported here and
                    // focus stays on the cell.
                    MessageBox.Show("lỗi: khối lượng " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Picks the domestic check (P_KTRA_TN) or the international check (P_KTRA_QT) from tn_qt
        /// when it is visible, otherwise from the currency. An empty currency counts as "VND". It
        /// then reloads the district dropdown for the row's tinh, the same load huyen_lke performs.
        /// </summary>
        private void ktra_tinh(UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "") { ma_nt.Text = "VND"; }
            se.se_nsd b_se = se.Fse_KTRA();
            if (tn_qt.Visible)
            {
                if (tn_qt.Text == "TN") { P_KTRA_TN(gr, b_cot); }
                else { P_KTRA_QT(gr, b_cot); }
            }
            else
            {
                if (ma_nt.Text == "VND") { P_KTRA_TN(gr, b_cot); }
                else { P_KTRA_QT(gr, b_cot); }
            }

            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            DataTable b_dt = dbsql.Fdt_LKE(new object[] { b_tinh }, "VTAI_MA_HUYEN_XEM");
            bang.P_BO_COT(ref b_dt, new string[] { "ma_tinh", "huyen" });
            bang.P_DOI_VTRI(ref b_dt, "ma", "ten");
            dr_huyen.DataSource = b_dt; dr_huyen.DisplayMember = "ten"; dr_huyen.ValueMember = "ma";
        }

        /// <summary>
        /// Returns the strings "true" or "false", not a bool. When b_nhap_file or b_xemlai equals
        /// 1, b_row is forced to 1, so the answer is "true" without searching, though the query
        /// still runs.
        /// </summary>
        private string ktra_huyen_tinh(string b_tinh, string b_huyen)
        {
            DataTable b_dt = dbsql.Fdt_LKE(new object[] { b_tinh }, "VTAI_MA_HUYEN_XEM");
            int b_row = 0;
            if (b_nhap_file == 1) { b_row = 1; }
            else if (b_xemlai == 1) { b_row = 1; }
            else
            {
                // The district code is uppercased and matched in the ma column; a negative row
                // index means not found.
                b_row = bang.Fi_TIM_ROW(b_dt, "ma", b_huyen.ToUpper());
            }
            if (b_row < 0)
            {
                return "false";
            }
            return "true";
        }

        /// <summary>
        /// Matches the typed district name, uppercased, against the ten column. Empty input shows a
        /// message and does not advance. An unknown name blocks only when tn_qt is "TN"; otherwise
        /// focus moves on with huyen untouched.
        /// </summary>
        private void ktra_huyen()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            DataTable b_dt = dbsql.Fdt_LKE(new object[] { b_tinh }, "VTAI_MA_HUYEN_XEM");
            string b_gtri = gr_lke.ActiveRow.Cells["quan_huyen"].Text.ToString().Trim();
            int b_row = bang.Fi_TIM_ROW(b_dt, "ten", b_gtri.ToUpper());
            if (b_gtri == "") { MessageBox.Show("loi: Chưa nhập quận huyện :loi"); }
            else
            {
                if (b_row < 0)
                {
                    if (tn_qt.Text == "TN") { MessageBox.Show("loi:Sai tên quận huyện :loi"); return; }
                    next_cell(gr_lke, b_so_cot);
                }
                else
                {
                    // On a match, the row's ma_huyen is stored uppercased in the hidden huyen
                    // cell, which ktra_kgia later compares with "1".
                    string b_ = b_dt.Rows[b_row]["ma_huyen"].ToString();
                    gr_lke.ActiveRow.Cells["huyen"].Value = b_.ToUpper();
                    next_cell(gr_lke, b_so_cot);
                }
            }
        }

        /// <summary>
        /// Binds dr_huyen to the districts of the row's current tinh; the dropdown displays ten and
        /// stores ma.
        /// </summary>
        private void huyen_lke()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            DataTable b_dt = dbsql.Fdt_LKE(new object[] { b_tinh }, "VTAI_MA_HUYEN_XEM");
            bang.P_BO_COT(ref b_dt, new string[] { "ma_tinh", "huyen" });
            bang.P_DOI_VTRI(ref b_dt, "ma", "ten");
            dr_huyen.DataSource = b_dt; dr_huyen.DisplayMember = "ten"; dr_huyen.ValueMember = "ma";
        }

        /// <summary>
        /// If the "kieu_000" permission returns "C", b_kieu_cty becomes "000" and a recipient phone
        /// is required. Nothing here resets b_kieu_cty, so the requirement persists for later rows.
        /// It then prefills the row from CPN_DT_XEM for the customer and phone, and always advances
        /// unless the phone was missing.
        /// </summary>
        private void ktra_dthoai(UltraGrid gr, string b_cot)
        {

            try
            {
                if (lenh.FQL_KTRA("kieu_000") == "C")
                {
                    b_kieu_cty = "000";
                }
            }
            catch { }

            if (b_kieu_cty == "000")
            {
                string b_dt = gr_lke.ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();

                if (b_dt == "") { MessageBox.Show("loi: Chưa nhập điện thoại người nhận :loi"); return; }
            }

            string b_ma_kh = gr.ActiveRow.Cells["ma_kh"].Text.ToString().Trim();
            string b_sdt = gr.ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();

            object[] b_oj = { b_ma_kh, b_sdt };
            try
            {
                DataTable b_tbl = dbsql.Fdt_LKE(b_oj, "CPN_DT_XEM");
                // Copy keeps the column edits below off the shared se.b_dt_tinh, which P_KTRA_TN
                // still searches by ma_tinh.
                DataTable b_tinh = se.b_dt_tinh.Copy();
                bang.P_BO_COT(ref b_tinh, new string[] { "ma", "kvuc" });
                bang.P_DOI_VTRI(ref b_tinh, "ma_tinh", "ten");
                // The domestic binding below displays and stores a column named ma, which these
                // three calls prepare from se.b_dt_tinh.
                bang.P_DOI_TENCOL(ref b_tinh, "ma_tinh", "ma");

                DataTable b_nuoc = dbsql.Fdt_LKE("CPN_NUOC_LKE");
                bang.P_DOI_VTRI(ref b_nuoc, "ma", "ten");
                // For "QT" both dropdowns list countries from CPN_NUOC_LKE by name; otherwise they
                // list provinces by code.
                if (tn_qt.Text == "QT")
                {
                    dr_tinh.DataSource = b_nuoc;
                    dr_tinh.DisplayMember = "ten";
                    dr_tinh.ValueMember = "ma";
                    dr_den.DataSource = b_nuoc;
                    dr_den.DisplayMember = "ten";
                    dr_den.ValueMember = "ma";

                }
                else
                {
                    dr_tinh.DisplayMember = "ma"; dr_tinh.ValueMember = "ma";
                    dr_tinh.DataSource = b_tinh;
                    dr_den.DataSource = b_tinh;
                    dr_den.DisplayMember = "ma";
                    dr_den.ValueMember = "ma";
                }


                // Name, address and province are filled only when empty, so typed values survive;
                // district and commune are overwritten whenever the lookup returns them.
                if (b_tbl.Rows.Count > 0)
                {
                    if (gr.ActiveRow.Cells["ten_kh"].Text.ToString().Trim() == "")
                        gr.ActiveRow.Cells["ten_kh"].Value = b_tbl.Rows[0]["ten"].ToString();

                    if (gr.ActiveRow.Cells["dchi"].Text.ToString().Trim() == "")
                        gr.ActiveRow.Cells["dchi"].Value = b_tbl.Rows[0]["dchi"].ToString();

                    if (gr.ActiveRow.Cells["tinh"].Text.ToString().Trim() == "")
                        gr.ActiveRow.Cells["tinh"].Value = b_tbl.Rows[0]["tinh"].ToString();

                    if (b_tbl.Rows[0]["huyen"].ToString().Trim() != "")
                    {
                        // The dropdown is reloaded before setting quan_huyen so it lists districts
                        // of the province just filled in.
                        huyen_lke();
                        gr.ActiveRow.Cells["quan_huyen"].Value = b_tbl.Rows[0]["huyen"].ToString();
                    }
                    if (b_tbl.Rows[0]["xa"].ToString().Trim() != "")
                    {
                        // xa_lke reads quan_huyen, so it must run after that cell is set above.
                        xa_lke();
                        gr.ActiveRow.Cells["xa_calralix"].Value = b_tbl.Rows[0]["xa"].ToString();
                    }
                }
            }
            catch
            {
            }

            // Reached even when the lookup throws, because the catch above swallows every error.
            next_cell(gr, b_so_cot);
        }

        /// <summary>
        /// Loads communes for the row's tinh and quan_huyen. A null district makes ToString throw,
        /// and an empty district is passed instead.
        /// </summary>
        private void xa_lke()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string b_huyen = "";
            try
            {
                b_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Value.ToString();
            }
            catch { }
            DataTable b_dt = dbsql.Fdt_LKE(new object[] { b_tinh, b_huyen }, "VTAI_MA_CALRALIX_XA_XEM");
            bang.P_DOI_VTRI(ref b_dt, "ma", "ten");
            dr_xa.DataSource = b_dt; dr_xa.DisplayMember = "ten"; dr_xa.ValueMember = "ma";
        }
        /// <summary>
        /// Same pattern as ktra_huyen for communes: empty input shows a message and stays. An
        /// unknown name blocks only for "TN". A match only advances and writes no code.
        /// </summary>
        private void ktra_xa()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string b_huyen = "";
            try
            {
                b_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Value.ToString();
            }
            catch { }
            DataTable b_dt = dbsql.Fdt_LKE(new object[] { b_tinh, b_huyen }, "VTAI_MA_CALRALIX_XA_XEM");
            string b_gtri = gr_lke.ActiveRow.Cells["xa_calralix"].Text.ToString().Trim();
            int b_row = bang.Fi_TIM_ROW(b_dt, "ten", b_gtri.ToUpper());
            if (b_gtri == "") { MessageBox.Show("loi: Chưa nhập xã phường :loi"); }
            else
            {
                if (b_row < 0)
                {
                    if (tn_qt.Text == "TN") { MessageBox.Show("loi:Sai tên xã phường :loi"); return; }
                    next_cell(gr_lke, b_so_cot);
                }
                else
                {
                    next_cell(gr_lke, b_so_cot);
                }
            }
        }
        /// <summary>
        /// Uppercases the typed value and finds it in se.b_dt_tinh's ma_tinh column, so "ab" is
        /// searched as "AB". On a match, that row's ma goes into the ma_tinh cell, and focus
        /// advances only when b_enter is set. Otherwise it reports the error and reactivates the
        /// tinh cell.
        /// </summary>
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string b_gtri = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int b_row = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", b_gtri.ToUpper());
            if (b_row >= 0)
            {
                b_gtri = se.b_dt_tinh.Rows[b_row]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = b_gtri;

                if (b_enter) next_cell(gr, b_so_cot);
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");

                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int b_row = 0;
            string b_gtri = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                // A selected row in dr_den overrides the typed text; if reading it throws, the
                // typed text is used.
                b_gtri = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch { }
            // Exact, case-sensitive match on dr_tinh's ma column; b_row serves only as a found
            // flag (0 or 1).
            for (int n = 0; n < dr_tinh.Rows.Count; n++)
            {
                if (dr_tinh.Rows[n].Cells["ma"].Value.ToString() == b_gtri)
                {
                    next_cell(gr, b_so_cot);
                    // The matched country name is shown in ten_huyen, and the code is written back
                    // into the cell below.
                    ten_huyen.Text = dr_tinh.Rows[n].Cells["ten"].Value.ToString() + "  ";
                    b_row = 1;
                    break;
                }
            }
            if (b_row == 0) { MessageBox.Show("Lỗi: mã nước không hợp lệ"); }
            else
            { gr.ActiveRow.Cells[b_cot].Value = b_gtri; }
        }
        /// <summary>
        /// Shows the product list in ten_huyen without advancing. The first call builds b_sp as
        /// "ma-ten; " pairs and b_ma_sp as a comma-wrapped code list. Example: codes A and B with
        /// b_ma_sp empty give ",A" then ",A,B" and finally ",A,B,".
        /// </summary>
        private void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // b_sp acts as the cache flag; once non-empty, later calls reuse it instead of
                // rescanning se.b_dt_sp.
                if (b_sp == "")
                {
                    DataTable b_tsp = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";

                    for (int i = 0; i < b_tsp.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + b_tsp.Rows[i]["ma"].ToString() + "-" + b_tsp.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + b_tsp.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }

                se.se_nsd b_se = se.Fse_KTRA();
                // For these four ma_dvi values, the customer's name from se.b_dt_ma_kh is prefixed
                // to the list when the customer code is found.
                if (b_se.ma_dvi == "610" || b_se.ma_dvi == "611" || b_se.ma_dvi == "590" || b_se.ma_dvi == "591")
                {
                    string b_ = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int b_row_kh = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_);
                    if (b_row_kh >= 0)
                    {
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[b_row_kh]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        /// <summary>
        /// Builds or reuses the same b_sp and b_ma_sp cache as ktra_lbp, then advances; no customer
        /// prefix is added.
        /// </summary>
        private void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    DataTable b_tsp = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";

                    for (int i = 0; i < b_tsp.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + b_tsp.Rows[i]["ma"].ToString() + "-" + b_tsp.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + b_tsp.Rows[i]["ma"].ToString();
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
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        /// <summary>
        /// Empty input returns without a message or advance. A code is accepted only if ",code,"
        /// occurs in b_ma_sp, so it needs ktra_lbp or ktra_bill_dtac to have run first.
        /// </summary>
        private void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string b_ma_bp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                if (b_ma_bp == "") return;
                // Wrapping in commas makes the test whole-token: with ",A,AB,", code "B" searches
                // ",B," and fails even though "AB" contains B.
                if (!b_ma_sp.Contains("," + b_ma_bp + ","))
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");
                }
                else
                {
                    next_cell(gr, b_so_cot);
                }
            }
            catch { MessageBox.Show("Lỗi: Loại bưu phẩm"); }
        }
        /// <summary>
        /// Normalises the service list (trimmed, uppercased, spaces removed) and writes it back.
        /// Each code must appear in b_ma_dv as ",code," or in se.dv_gt filtered by so_hieu; COD is
        /// exempt. Example: "cod, kgia" becomes "COD,KGIA" and is checked as COD and KGIA.
        /// </summary>
        private void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                string b_dung = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                
                b_dung = b_dung.Replace(" ", "").Replace(" ", "");

                gr.ActiveRow.Cells[b_cot].Value = b_dung;
                string b_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string[] b_mang = Regex.Split(b_dung, ",");
                DataTable b_dt = new DataTable();
                DataTable b_cod_dt = new DataTable();
                if (b_dung.Trim() != "")
                {
                    try
                    {
                        // A failed filter leaves the empty DataTable created above instead of
                        // stopping the check.
                        b_dt = bang.Fdt_LOC(se.dv_gt, "so_hieu", b_so_hieu);
                    }
                    catch
                    {
                    }
                    try
                    {
                        b_cod_dt = bang.Fdt_LOC(se.cod, "so_hieu", b_so_hieu);
                    }
                    catch { }
                    for (int i = 0; i < b_mang.Length; i++)
                    {
                        if (b_mang[i].Trim() != "")
                        {
                            if (!this.b_ma_dv.Contains(string.Format(",{0},", b_mang[i])))
                            {
                                if (bang.Fi_TIM_ROW(b_dt, "ma", b_mang[i]) < 0)
                                {
                                    if (b_mang[i] == "COD") { }
                                    else
                                    {
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", b_mang[i]));
                                        // The first unknown code stops the loop before cuoc_bs1,
                                        // so surcharges are not recalculated.
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    cuoc_bs1();
                }
                se.se_nsd b_se = se.Fse_KTRA();
                // Advances only if no earlier ktra_kgia failure left b_loi_dv set.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
            }
        }

        /// <summary>
        /// An empty or "0" COD amount resets the cell to "0", recomputes cuoc_bs and cuoc_phat_bs
        /// from temporary service charges, clears the COD cells and advances. Other amounts are
        /// parsed and passed to tinh_cuoc_cod. Example: "1,500,000" becomes 1500000.
        /// "3,000,000,000" overflows int and is reported as a COD error, with focus staying put.
        /// </summary>
        private void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    // With services entered, the COD temporary charges are zeroed before
                    // cuoc_bs_temp, so the totals hold only service charges.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double b_tem_cd = 0; b_tem_cd += b_tem_cuoc_dv;
                        double b_tem_cd_dt = 0; b_tem_cd_dt += b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tem_cd;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_tem_cd_dt;
                    }
                    else
                    {
                        // The cell was just set to "0", so tinh_cuoc_cod is called with 0 here.
                        int b_gtri = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(b_gtri);
                        cuoc_bs_temp();

                        double b_cd = 0; double b_cd_dt = 0;
                        // Totals are the service and COD temporary charges left by tinh_cuoc_cod
                        // and cuoc_bs_temp, kept separately for cuoc_bs and the partner column
                        // cuoc_phat_bs.
                        b_cd = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        b_cd_dt = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cd;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cd_dt;
                    }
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
                    int b_gtri = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",",""));
                    tinh_cuoc_cod(b_gtri);
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show("Lỗi: COD " + ex.Message);
            }

        }

        /// <summary>
        /// A declared value above 0 adds KGIA to vung_sau and prices it with P_CUOC_DV. The KGIA
        /// charge goes into cuoc_kgia and is added to the current cuoc_bs and cuoc_phat_bs.
        /// Example: cuoc_bs 10,000 and KGIA rows totalling 5,000 give cuoc_kgia 5,000 and cuoc_bs
        /// 15,000.
        /// </summary>
        private void ktra_kgia(UltraGrid gr, string b_cot)
        {
            try
            {
                string b_gtri = gr.ActiveRow.Cells[b_cot].Text.ToString().Replace(",", "");
                string b_dung = gr.ActiveRow.Cells["vung_sau"].Text.Trim().ToUpper();

                b_dung = b_dung.Replace(" ", "").Replace(" ", "");

                float b_n = 0;
                try
                {
                    // A non-numeric value leaves b_n at 0, which skips all pricing below.
                    b_n = float.Parse(b_gtri.ToString());
                }
                catch { }

                if (b_n > 0)
                {
                    // This is a substring test, unlike the comma-token test ktra_dv uses.
                    if (!(b_dung.ToString().Contains("KGIA"))) { b_dung = b_dung + ",KGIA"; }
                    gr.ActiveRow.Cells["vung_sau"].Value = b_dung;

                    try
                    {
                        se.se_nsd b_se = se.Fse_KTRA();
                        double b_cdac = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                        double b_cp = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Text);
                        double b_cd_kgia = 0;
                        double b_cd_kgia_dtac = 0;

                        DataTable b_tbl = new DataTable();

                        string b_cb = "";
                        try
                        {
                            b_cb = ma_bcuoc.SelectedValue.ToString();

                        }
                        catch { }

                        try
                        {
                            // The partner code is cleared when the "khai_thac" permission returns
                            // "C" and b_so_id_ctu is "0".
                            if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                            {
                                b_cb = "";
                            }
                        }
                        catch { }

                        string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                        string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                        string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                        int b_huyen = 0;
                        // The flag is 1 only when the huyen cell text is exactly "1".
                        if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                        int b_nt = 0;
                        string b_vung_sau = "KGIA";
                        if (ma_nt.Text != "VND")
                            b_nt = 1;

                        // Clearing b_loi_dv here is what releases the advance blocked by an
                        // earlier failure.
                        b_loi_dv = "";

                        string b_tinh_gui = tinh_gui.Text;
                        int b_ngay_nh = chuyen.CNG_SO(ngay_nh.Text);

                        try
                        {
                            if (b_vung_sau.Trim() != "")
                            {
                                string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                                b_tbl = P_CUOC_DV(2, b_ma_kh, b_cb, b_vung_sau, b_kluong, b_tinh, b_huyen, b_nt, "0", b_cuoc_chinh, b_tinh_gui, b_ngay_nh);
                                // A one-column result is an error table; its loi text is shown and
                                // the method returns, so nothing is added and focus stays.
                                if (b_tbl.Columns.Count == 1)
                                {
                                    MessageBox.Show(b_tbl.Rows[0]["loi"].ToString());
                                    return;
                                }
                                b_cd_kgia = bang.Fn_TIM_TONG(b_tbl, "cuoc");
                                b_cd_kgia_dtac = bang.Fn_TIM_TONG(b_tbl, "cuoc_dtac");
                            }
                        }
                        catch(Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            // The exception sets b_loi_dv to "loi", which also stops ktra_dv from
                            // advancing until ktra_kgia runs again and clears it.
                            b_loi_dv = "loi";
                            return;
                        }

                        b_cdac = b_cdac + b_cd_kgia; b_cp = b_cp + b_cd_kgia_dtac;

                        gr_lke.ActiveRow.Cells["cuoc_kgia"].Value = b_cd_kgia;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cdac;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cp;
                    }
                    catch (Exception)
                    {
                        // Any other failure while pricing resets cuoc_bs to 0, and the advance
                        // below still happens when b_loi_dv is empty.
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
                    }
                }
                // Also reached for a zero or invalid value, which advances without pricing.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
            }
        }
    }
}
