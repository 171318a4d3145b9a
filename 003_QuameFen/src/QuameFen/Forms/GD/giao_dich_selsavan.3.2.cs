/*
 * Handles keyboard movement and per-column checks for the gr_lke entry grid of this form. The
 * column checkers (ktra_bp for so_hieu, ktra_kh, ktra_ttoan, ktra_kluong, ktra_tinh) check or fill
 * cells of the active row and then usually call next_cell. next_cell moves to the next editable,
 * visible column, and past the last one it hands off to xuong_dong. xuong_dong either refocuses
 * so_hieu when b_so_id_sdbs is not "0", or moves down a row, appending a row to ultraDataSource1
 * and copying shared fields into it. Branches depend on nsd.ma_dvi, on form controls such as
 * ma_bcuoc, trang_thai and ma_nt, and on form fields such as b_so_cot, b_so_id_sdbs and
 * b_id_dong_moi.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;//CHỨA GRID
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win;
using Infragistics.Documents.Excel;
using System.Drawing;
using Class_Bill;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : fnhap
    {
        /// <summary>
        /// Looks for the first column after the active one, below index b_so_cot, whose
        /// CellActivation is AllowEdit and which is not hidden. For example, from column 3 with
        /// column 4 hidden and column 5 editable, it lands on column 5. If no column qualifies, it
        /// moves on to the next row through xuong_dong on gr_lke, whatever grid was passed in.
        /// </summary>
        void next_cell(UltraGrid gr, int b_so_cot)
        {
            string t_cot = gr.ActiveCell.Column.Key;
            int d_cot = gr.ActiveCell.Column.Index;
            int b_tim = 0;
            for (int i = d_cot + 1; i < b_so_cot; i++)
            {
                // Column index i is reused as the cell index in ActiveRow.Cells, so columns and
                // cells of band 0 are expected to share the same order.
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                    {
                        // Setting i to b_so_cot ends the loop after the first match, and b_tim
                        // records that a target column was found.
                        gr.ActiveRow.Cells[i].Activate(); gr.PerformAction(UltraGridAction.EnterEditMode); i = b_so_cot; b_tim = 1;
                    }
                }
            }
            if (b_tim == 0) xuong_dong(gr_lke);
        }

        /// <summary>
        /// Unlike next_cell, this moves back through the grid's own tab order rather than scanning
        /// columns, and then reopens the editor.
        /// </summary>
        void prev_cell(UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.PrevCellByTab);
            gr.PerformAction(UltraGridAction.EnterEditMode);
           
        }

        void xuong_dong(UltraGrid gr)
        {
            // When b_so_id_sdbs is not "0", no row is added or moved to; only the so_hieu control
            // gets focus with its text selected.
            if (b_so_id_sdbs != "0")
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
            }
            else
            {
                chung_tu_tong(gr_lke);
                // Rebinds the grid to ultraDataSource1 and reads the active cell's row index. If
                // reading it throws, for example because no cell is active, b_dong stays 0.
                gr.DataSource = ultraDataSource1; int b_dong = 0; try { b_dong = gr.ActiveCell.Row.Index; }
                catch { }
                // After a row position is read, the header controls for date, rate table, bag,
                // currency, source and province are disabled.
                if (b_dong >= 0)
                {
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false; tui_so.Enabled = false; ma_nt.Enabled = false; tu_dvi.Enabled = false; tinh_gui.Enabled = false;
                }
                // Moves down if a row already follows. Otherwise a new row is appended, and the
                // copies below assume it lands at b_dong + 1, right after the active row.
                if (gr.ActiveRow.HasNextSibling() == true)
                {
                    gr.PerformAction(UltraGridAction.BelowCell);
                }
                else if (gr.ActiveRow.HasNextSibling() == false)
                {
                    ultraDataSource1.Rows.Add();
                    // Carries loai_bp, ma_kh, tinh, dchi, kluong, huyen, pt_tt and ng_nhan over
                    // from the previous row so that repeated entries need no retyping. vung_sau,
                    // cuoc_bs and cod are reset instead.
                    gr.Rows[b_dong + 1].Cells["loai_bp"].Value = gr.Rows[b_dong].Cells["loai_bp"].Value;
                    gr.Rows[(b_dong + 1)].Cells["ma_kh"].Value = gr.Rows[(b_dong)].Cells["ma_kh"].Value;
                    gr.Rows[(b_dong + 1)].Cells["tinh"].Value = gr.Rows[(b_dong)].Cells["tinh"].Value;
                    gr.Rows[(b_dong + 1)].Cells["dchi"].Value = gr.Rows[(b_dong)].Cells["dchi"].Value;
                    gr.Rows[(b_dong + 1)].Cells["kluong"].Value = gr.Rows[(b_dong)].Cells["kluong"].Value;
                    gr.Rows[(b_dong + 1)].Cells["huyen"].Value = gr.Rows[(b_dong)].Cells["huyen"].Value;
                    gr.Rows[(b_dong + 1)].Cells["pt_tt"].Value = gr.Rows[(b_dong)].Cells["pt_tt"].Value;
                    gr.Rows[(b_dong + 1)].Cells["ng_nhan"].Value = gr.Rows[(b_dong)].Cells["ng_nhan"].Value;
                    gr.Rows[(b_dong + 1)].Cells["vung_sau"].Value = "";
                    gr.Rows[(b_dong + 1)].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[(b_dong + 1)].Cells["cod"].Value = "0";
                    
                    // A new row with an empty so_id gets the current b_id_dong_moi, and the
                    // counter is then incremented. Each row added this way therefore gets a
                    // different id from the previous one.
                    if (gr.Rows[(b_dong + 1)].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[(b_dong + 1)].Cells["so_id"].Value = b_id_dong_moi; b_id_dong_moi++;
                    }

                }
                grid2.P_DAT_STT(gr_lke);
                // Either branch ends on row b_dong + 1 with so_hieu active. btnchon is shown and
                // b_xoa_dong is set to "C" before the editor opens.
                gr.Rows[(b_dong + 1)].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                b_xoa_dong = "C";
                if (gr.ActiveCell.Value.ToString() == "")
                {
                    try { gr.ActiveCell.Value = loc_so(gr.Rows[b_dong].Cells["so_hieu"].Text); gr.ActiveCell.Value = ""; } catch { }
                }
                gr.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Puts the cursor back on column b_cot so the user can retype a rejected value. If the
        /// active row can't be used, it falls back to the first row.
        /// </summary>
        void cot_act(UltraGrid b_gr, string b_cot)
        {
            try { b_gr.ActiveRow.Cells[b_cot].Activate(); }

            catch
            {
                b_gr.Rows[0].Cells[b_cot].Activate();
            }

            b_gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Checks the value typed into column b_cot (so_hieu in this grid) and decides whether to
        /// advance or keep the cursor there. Input that is not ASCII is rejected at once with a
        /// message.
        /// </summary>
        void ktra_bp(UltraGrid gr, string b_cot)
        {
            string t_bien = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

            if (!kytu.P_KTRA_ASCII(t_bien))
            {
                MessageBox.Show("Sai ký tự bill"); return;
            }
            string b_sid = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            if (b_sid.Length > 10)
            {
                if (b_so_hieu_cu != t_bien)
                {
                }
            }

            se.se_nsd nsd = se.Fse_KTRA();
            if (nsd.ma_dvi == "440")
            { 
            }

            // An empty value ends the check, unless chk_bill_td is checked. In that case the
            // cursor just moves on.
            if (t_bien == "")
            {
                if (chk_bill_td.Checked == false) return;
                next_cell(gr_lke, b_so_cot);
            }

            else
            {

                int d_dong = 0;
                // Counts every row whose b_cot text equals the typed value, including the active
                // row itself. A count of 2 or more therefore means another row already holds it,
                // and the active cell is cleared.
                for (int i = 0; i < gr.Rows.Count; i++)
                {
                    if (gr.Rows[i].Cells[b_cot].Text.ToString() == t_bien) { d_dong++; }
                }
                if (d_dong > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int b_dong = gr.ActiveRow.Index;
                    gr.Rows[b_dong].Cells[b_cot].Value = "";

                }

                else
                {
                    // A rate table must be selected in ma_bcuoc. If reading SelectedValue throws,
                    // the check is waived only when lenh.FQL_KTRA("khai_thac") returns "C".
                    try { if (ma_bcuoc.SelectedValue.ToString() == "") { MessageBox.Show("Lỗi: chưa chọn bảng cước"); return; } } catch { if (lenh.FQL_KTRA("khai_thac") != "C") { MessageBox.Show("Lỗi: chưa chọn tuyến phát"); return; } };

                    string b_loai = "";
                    // The stored procedure CPN_KTRA_BP_1 receives the bill number and the entry
                    // date as converted by chuyen.CNG_CSO.
                    b_loai = chuyen.CNG_CSO(ngay_nh.Text);
                    object[] p = { t_bien, b_loai };
                    string b1_dem = "1"; string b_ma_kh = "";
                    b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    string b_id_sua = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();

                    // The database check runs only for a row with no so_id, an so_id below 100000,
                    // or an empty ma_kh. For a row with so_id "100250" and ma_kh set, the call is
                    // skipped, b1_dem stays "1" and the cursor simply advances.
                    if (b_id_sua == "" || double.Parse(b_id_sua) < 100000 || b_ma_kh == "")
                    {
                        // The first column of the result gives the status code and the second a
                        // customer code. A b_so_id_sdbs above 100000 overrides the status to "1".
                        DataTable b = dbsql.Fdt_LKE(p, "CPN_KTRA_BP_1"); b1_dem = b.Rows[0][0].ToString(); b_ma_kh = b.Rows[0][1].ToString();
                        if (double.Parse(b_so_id_sdbs) > 100000) b1_dem = "1";

                    }


                    // When b_nhap_kh is "C", the customer picked in ten_ctu is written to ma_kh
                    // before the status is handled.
                    if (b_nhap_kh == "C") gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;

                    // Codes "1", "2" and "4" advance to the next column. Codes "0", "3" and "5"
                    // show an error and return to b_cot. Any other code does neither.
                    switch (b1_dem)
                    {
                        case "0":
                            MessageBox.Show("Lỗi: Số bill đã sử dụng"); cot_act(gr_lke, b_cot); break;
                        case "1":
                            next_cell(gr_lke, b_so_cot); break;
                        case "2":
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "3":
                            MessageBox.Show("Lỗi: Chưa giao khách hàng");
                            cot_act(gr_lke, b_cot);
                            break;
                        case "4":
                            // Code "4" writes the customer code returned by the procedure into the
                            // row. For the listed nsd.ma_dvi values it also clears ma_kh.Checked,
                            // locks the ma_kh column with black-on-white colours, and puts the
                            // customer's name in front of ten_huyen.
                            gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;

                            if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252"
                                || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255" || nsd.ma_dvi == "610"
                                || nsd.ma_dvi == "611" || nsd.ma_dvi == "590")
                            {
                                ma_kh.Checked = false;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                                // The row index from the b_dt_ma_kh lookup is used directly in
                                // Rows[v_i].
                                int v_i = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                                ten_huyen.Text = se.b_dt_ma_kh.Rows[v_i]["ten"].ToString() + " : " + ten_huyen.Text;

                            }
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "5":
                            MessageBox.Show("Loi: Bill khong hop le"); cot_act(gr_lke, b_cot); break;
                    }
                    // When b_so_id_sdbs is not "0", blank pt_tt, ng_nhan, ma_kh, tinh and loai_bp
                    // cells are filled from the previous row, and so is kluong when its text is
                    // exactly "0.000000". Row 0 has no previous row and is left alone.
                    if (b_so_id_sdbs != "0")
                    {
                        int k_dong = gr.ActiveRow.Index;
                        if (k_dong > 0)
                        {
                            if (gr.Rows[k_dong].Cells["pt_tt"].Value.ToString() == "") { gr.Rows[k_dong].Cells["pt_tt"].Value = gr.Rows[k_dong - 1].Cells["pt_tt"].Value; }
                            if (gr.Rows[k_dong].Cells["ng_nhan"].Value.ToString() == "") { gr.Rows[k_dong].Cells["ng_nhan"].Value = gr.Rows[k_dong - 1].Cells["ng_nhan"].Value; }
                            if (gr.Rows[k_dong].Cells["kluong"].Value.ToString() == "0.000000") { gr.Rows[k_dong].Cells["kluong"].Value = gr.Rows[k_dong - 1].Cells["kluong"].Value; }
                            if (gr.Rows[k_dong].Cells["ma_kh"].Value.ToString() == "") { gr.Rows[k_dong].Cells["ma_kh"].Value = gr.Rows[k_dong - 1].Cells["ma_kh"].Value; }
                            if (gr.Rows[k_dong].Cells["tinh"].Value.ToString() == "") { gr.Rows[k_dong].Cells["tinh"].Value = gr.Rows[k_dong - 1].Cells["tinh"].Value; }
                            if (gr.Rows[k_dong].Cells["loai_bp"].Value.ToString() == "") { gr.Rows[k_dong].Cells["loai_bp"].Value = gr.Rows[k_dong - 1].Cells["loai_bp"].Value; }
                        }
                    }
                }

            }
            return;
        }
        /// <summary>
        /// Checks the customer code in column b_cot, then sets the delivery person, the dr_phong
        /// list and the customer name for the active row. On success it advances, and it stops
        /// early when a check fails.
        /// </summary>
        void ktra_kh(UltraGrid gr, string b_cot)
        {

            se.se_nsd nsd = se.Fse_KTRA();
            string b_mt = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // Anything from "--" onward is cut off, so "KH01--Name" becomes "KH01". The result is
            // written back to ma_kh and kept in b_ma_kh_spx.
            if (b_mt.IndexOf("--") != -1)
            {
                b_mt = b_mt.Substring(0, b_mt.IndexOf("--"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_mt; b_ma_kh_spx = b_mt;
            }
            string b_sht = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string b_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            object[] r = { b_mt };
            // For nsd.ma_dvi "631", six-character codes starting with KG or VT pass. Any other
            // code found in b_dt_ma_kh at an index above 0 is refused, with a message showing that
            // row's mo_ta.
            if (nsd.ma_dvi == "631")
            {
                if (b_mt.Length == 6 && (b_mt.Substring(0, 2) == "KG" || b_mt.Substring(0, 2) == "VT")) { }
                else
                {
                    int i = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_mt);
                    if (i > 0) { MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[i]["mo_ta"].ToString()); return; }

                }
            }

            // For nsd.ma_dvi "520", CPN_KTRA_BP_KH is asked about this bill and customer pair. A
            // result of "0" on a row without so_id stops the check. Any error from the call or
            // from reading the result is ignored.
            if (nsd.ma_dvi == "520")
            {
                try
                {
                    object[] p1 = { b_sht, b_mt };
                    DataTable b1 = dbsql.Fdt_LKE(p1, "CPN_KTRA_BP_KH");
                    if (b1.Rows[0][0].ToString() == "0" & b_id == "")
                    { MessageBox.Show("Lỗi: Trùng bill khách hàng " + b_mt); return; }
                }
                catch { }
                if (b_so_id_sdbs != "0")
                {
                    int i = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_mt);
                    ten_ctu.Text = se.b_dt_ma_kh.Rows[i]["ten_tat"].ToString();
                }
            }

            if (nsd.ma_dvi != "520")
            {
                // The dr_phong dropdown shows "ma" and returns "ten". Outside nsd.ma_dvi "520",
                // its rows come from b_dt_phong_kh filtered on this customer.
                DataTable t_dt = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", b_mt);
                bang.P_BO_COT(ref t_dt, "ma_kh"); dr_phong.DataSource = t_dt; dr_phong.DisplayMember = "ma"; dr_phong.ValueMember = "ten";
            }
            else
            {
                // For nsd.ma_dvi "520", the customer table is loaded from CPN_MA_KH_DS if it is
                // empty. It is then reshaped on a Copy, so the ref edits by P_BO_HANG, P_BO_COT
                // and P_DOI_VTRI leave the shared table unchanged.
                if (se.b_dt_ma_kh.Rows.Count < 1)
                {
                    se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
                }
                DataTable t1_dt = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref t1_dt, "loai", "1"); bang.P_BO_COT(ref t1_dt, new string[] { "ma_dvi","dchi","mst","so_dt", "cmt", "ma_nh",  "tk_nh", "ck", "ma_ct", "hoahong","ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he" , "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref t1_dt, "ma", "ten"); dr_phong.DataSource = t1_dt; dr_phong.DisplayMember = "ma"; dr_phong.ValueMember = "ten";

            }

            DataTable t2_dt = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b_mt);

            try
            {
                // A non-blank giaonhan for the customer becomes the row's ng_nhan. If no customer
                // row matched, the exception is swallowed.
                if (t2_dt.Rows[0]["giaonhan"].ToString().Trim() != "") gr.ActiveRow.Cells["ng_nhan"].Value = t2_dt.Rows[0]["giaonhan"].ToString();
            }
            catch { }
            try
            {
                // If nsd.ma_dvi is one of the listed values or b_kieu_cty is "560", ten_kh is left
                // as it is. Otherwise ten_kh is filled with the customer's name.
                if (!(nsd.ma_dvi != "210" && nsd.ma_dvi != "631" && nsd.ma_dvi != "740" && nsd.ma_dvi != "741" && nsd.ma_dvi != "730" && nsd.ma_dvi != "170" && nsd.ma_dvi != "171" && nsd.ma_dvi != "172" && nsd.ma_dvi != "680" && nsd.ma_dvi != "681" && nsd.ma_dvi != "682" && nsd.ma_dvi != "683" && nsd.ma_dvi != "685" && nsd.ma_dvi != "685" && nsd.ma_dvi != "686" && nsd.ma_dvi != "687" && nsd.ma_dvi != "688" && nsd.ma_dvi != "689" && nsd.ma_dvi != "690" && nsd.ma_dvi != "691"
                    && nsd.ma_dvi != "760" && nsd.ma_dvi != "180" && nsd.ma_dvi != "181" && nsd.ma_dvi != "182" && nsd.ma_dvi != "183" && nsd.ma_dvi != "184" && nsd.ma_dvi != "110" && nsd.ma_dvi != "120" && nsd.ma_dvi != "141" && nsd.ma_dvi != "144" && nsd.ma_dvi != "140" 
                    && nsd.ma_dvi != "150" && nsd.ma_dvi != "280" && nsd.ma_dvi != "260"   && nsd.ma_dvi != "300" && nsd.ma_dvi != "310" 
                    && nsd.ma_dvi != "320" && nsd.ma_dvi != "330" && nsd.ma_dvi != "350" && nsd.ma_dvi != "642"  && nsd.ma_dvi != "380" && nsd.ma_dvi != "390"
                    && nsd.ma_dvi != "400" && nsd.ma_dvi != "290"  && nsd.ma_dvi != "420" && nsd.ma_dvi != "430" && nsd.ma_dvi != "440"
                    && nsd.ma_dvi != "460" && nsd.ma_dvi != "500" && nsd.ma_dvi != "220" && nsd.ma_dvi != "340" && nsd.ma_dvi != "660" 
                    && nsd.ma_dvi != "550" && nsd.ma_dvi != "510" && nsd.ma_dvi != "580"  && nsd.ma_dvi != "240" && nsd.ma_dvi != "590" 
                    && nsd.ma_dvi != "570" && nsd.ma_dvi != "360" && nsd.ma_dvi != "100" && nsd.ma_dvi != "820" && nsd.ma_dvi != "480"&& nsd.ma_dvi != "150"  ) || b_kieu_cty == "560")
                { }
                else
                    gr.ActiveRow.Cells["ten_kh"].Value = t2_dt.Rows[0]["ten"].ToString();

                // Rows[0] throws when the customer code matched nothing. The catch then skips the
                // advance, and for nsd.ma_dvi "850" or "851" the cursor goes to the tinh column
                // instead.
                ten_huyen.Text = t2_dt.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception ex)
            {
                string h = ex.Message;
                if (nsd.ma_dvi == "850" || nsd.ma_dvi == "851")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }

            }
        }
        /// <summary>
        /// Sets the payment method and the collection note in ghi_chu, then always advances. Any
        /// pt_tt other than "C", "T" or "P" is rewritten to "C", but b_mt keeps the typed value, so
        /// the "N" branch still runs after the rewrite.
        /// </summary>
        void ktra_ttoan(UltraGrid gr, string b_cot)

        {
            se.se_nsd nsd = se.Fse_KTRA();
            string b_mt = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string b_ma = "";
            try { b_ma = ma_bcuoc.SelectedValue.ToString(); } catch { };
            string b_loai = "0";
            if (b_mt == "C" || b_mt == "T" || b_mt=="P") { }
            else
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            if (b_mt == "N")
            {
                        // The note has the form "Thu <amount>;", where the amount is tien_hd
                        // formatted by chuyen.CH_CSO.
                        string b_noi_dung = "Thu " + chuyen.CH_CSO(((object)gr_lke.ActiveRow.Cells["tien_hd"].Value).ToString(), -1) + ";";

                        // If the note isn't in ghi_chu yet, it is put in front of the existing
                        // text, except for nsd.ma_dvi "150".
                        if (!((object)gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString().Contains(b_noi_dung))
                        {

                            if (nsd.ma_dvi == "150")
                            { }
                            else
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_noi_dung + " " + ((object)gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString();
                        }
                        else
                        {
                            // If the note is already there, ghi_chu is replaced outright by a new
                            // note for tien_hd plus cuoc_cod as read by CSO_SO. For example, 50000
                            // and 20000 give "Thu" with 70000. Units "150" and "550" keep the old
                            // text.
                            string b_ghi = ((object)gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString();
                            b_ghi = b_ghi.Replace(b_noi_dung, "");
                            double cuoc_cho = chuyen.CSO_SO(((object)gr_lke.ActiveRow.Cells["tien_hd"].Value).ToString()) + chuyen.CSO_SO(((object)gr_lke.ActiveRow.Cells["cuoc_cod"].Value).ToString());
                            b_noi_dung = "Thu " + chuyen.CH_CSO(cuoc_cho.ToString(), -1) + ";";
                            if (nsd.ma_dvi == "150"||nsd.ma_dvi=="550")
                            { }
                            else
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_noi_dung;
                        }
            }
            next_cell(gr, b_so_cot);
        }
        /// <summary>
        /// Handles the weight columns. A blank or "0" kluong_qd is first copied from kluong, and a
        /// row whose trang_thai is "Treo" advances without a price calculation.
        /// </summary>
        void ktra_kluong(UltraGrid gr, string b_cot)

        {
            se.se_nsd nsd = se.Fse_KTRA();
            string b_mt = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            if (b_mt == "" || b_mt == "0") gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot); return;
            }

            // When chk_dtac is checked, a selected partner in ma_bcuoc is required, with the same
            // FQL_KTRA("khai_thac") waiver on exception as in ktra_bp.
            if (chk_dtac.Checked == true)
            {
                try { if (ma_bcuoc.SelectedValue.ToString() == "") { MessageBox.Show("Lỗi: Chọn đối tác"); return; } }
                catch { if (lenh.FQL_KTRA("khai_thac") != "C") { MessageBox.Show("Lỗi: chưa chọn tuyến phát"); return; } };
            }

            try
            {
                if (trang_thai.Text == "Treo") next_cell(gr, b_so_cot);
                else
                    if (nsd.ma_dvi != "631")
                    {
                        // Outside nsd.ma_dvi "631", cuoc_chinh1 runs first. The cursor then
                        // advances only for unit "250" with the listed customers, for the listed
                        // units, or when cuoc_chinh came out above 0. Otherwise it stays on this
                        // cell.
                        cuoc_chinh1();
                        string b_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                        if (nsd.ma_dvi == "250" && (b_kh == "TTHY" || b_kh == "TTCM" || b_kh == "TTHCM" || b_kh == "TTBG" || b_kh=="TTBN"))
                            next_cell(gr, b_so_cot);
                        else if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "150" || nsd.ma_dvi == "540" || nsd.ma_dvi == "330" || nsd.ma_dvi == "310" || nsd.ma_dvi == "631")
                            next_cell(gr, b_so_cot);
                        else if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                            next_cell(gr, b_so_cot);
                    }
                    else
                        next_cell(gr, b_so_cot);

            }
            catch (Exception ex)
            {
                // Any exception in the pricing step is shown to the user, and the cursor does not
                // move.
                MessageBox.Show("lỗi: khối lượng " + ex.Message);
            }
        }

        /// <summary>
        /// Defaults an empty currency to "VND", then picks the province check. If tn_qt is visible,
        /// its "TN" text selects P_KTRA_TN. Otherwise the currency does, with "VND" giving
        /// P_KTRA_TN and anything else P_KTRA_QT.
        /// </summary>
        void ktra_tinh(UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "VND";
            }

            se.se_nsd nsd = se.Fse_KTRA();

            if (tn_qt.Visible == true)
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
        }

        /// <summary>
        /// Looks up the upper-cased province code in the ma_tinh column of b_dt_tinh, where a
        /// negative index means not found.
        /// </summary>
        void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string t_bien = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim().ToUpper();
            int i = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", t_bien);
            if (i >= 0)
            {
                // On a match, the table's "ma" value goes into the row's ma_tinh cell and the
                // province name plus a hint goes into ten_huyen. The cursor advances only when
                // b_enter is set.
                string t_tinh = se.b_dt_tinh.Rows[i]["ma"].ToString(); gr.ActiveRow.Cells["ma_tinh"].Value = t_tinh;

                ten_huyen.Text = se.b_dt_tinh.Rows[i]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã " ;
                if (b_enter)
                {
                    next_cell(gr, b_so_cot);

                }

            }
            else { MessageBox.Show("Tỉnh chưa khai báo"); gr_lke.ActiveRow.Cells["tinh"].Activate(); }

        }
    }
}
