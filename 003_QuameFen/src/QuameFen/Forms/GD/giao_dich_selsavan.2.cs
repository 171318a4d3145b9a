/*
 * Validates shipment rows as they are keyed into the gr_lke grid, and moves the cursor from cell
 * to cell. The check methods ktra_bp, ktra_kh, ktra_ttoan, ktra_kluong, ktra_tinh and P_KTRA_TN
 * each read the active row and may call stored procedures through dbsql or look up the cached
 * tables reached through se. They fill related cells, then either call next_cell to move on or
 * show a message and leave or return the cursor to the faulty cell. next_cell moves to the next
 * visible editable column and, past the last one, calls xuong_dong, which steps to the row below
 * or appends a row seeded from the current one. Form fields such as b_so_id_sdbs, b_so_cot,
 * b_id_dong_moi and b_enter steer these paths; when b_so_id_sdbs is not "0", no rows are appended
 * and ktra_bp instead fills blank fields from the row above.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using DevComponents.DotNetBar;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;
using CrystalDecisions.Shared;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Management;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : Cthuvien.fnhap
    {
        /// <summary>
        /// Searches the columns after the active one, up to but not including index b_so_cot, for
        /// the first that is both AllowEdit and not hidden, activates it in the active row and
        /// opens edit mode. Setting i to b_so_cot ends the loop after the first hit and b_buoc
        /// records it; for example from column 3, with column 4 hidden and column 5 editable,
        /// column 5 is chosen. When no such column exists the row is finished and xuong_dong runs
        /// on gr_lke.
        /// </summary>
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
            string b_cot = gr.ActiveCell.Column.Key;
            int b_cell_vtri = gr.ActiveCell.Column.Index;
            int b_buoc = 0;
            for (int i = b_cell_vtri + 1; i < b_so_cot; i++)
            {

                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        i = b_so_cot;
                        b_buoc = 1;
                    }
                }
            }
            if (b_buoc == 0)
                xuong_dong(gr_lke);
        }
        /// <summary>
        /// Moves back with the grid's own PrevCell action, which does not use b_so_cot or the
        /// activation and visibility checks of next_cell, then reopens edit mode.
        /// </summary>
        private void prev_cell(UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.PrevCell);
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Runs when the cursor passes the last editable column. When b_so_id_sdbs is not "0" it
        /// only sends focus back to the so_hieu control and adds no row; otherwise it refreshes
        /// totals through chung_tu_tong, rebinds the grid to ultraDataSource1 and moves to or
        /// creates the next row.
        /// </summary>
        private void xuong_dong(UltraGrid gr)
        {
            if (b_so_id_sdbs != "0")
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
            }
            else
            {
                chung_tu_tong(gr_lke);

                gr.DataSource = ultraDataSource1;

                // If there is no active cell, reading ActiveCell throws and the catch leaves b_r
                // at 0, so the header controls below are still locked and b_r + 1 points at row 1.
                int b_r = 0;

                try
                {
                    b_r = gr.ActiveCell.Row.Index;
                }
                catch { }
                if (b_r >= 0)
                {
                    // Once rows are being entered, the header controls ngay_nh through tinh_gui
                    // are disabled so they keep their values for the rest of the rows.
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                // Both branches leave the target row at index b_r + 1: an existing sibling is
                // reached by BelowCell; otherwise the active row is the last one, so the row
                // appended to ultraDataSource1 lands right after it.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.BelowCell);
                }
                else if (!gr.ActiveRow.HasNextSibling())
                {
                    ultraDataSource1.Rows.Add();
                    // The new row copies loai_bp, ma_kh, tinh, dchi, kluong, huyen, pt_tt and
                    // ng_nhan from the row above, while vung_sau is cleared and cuoc_bs and cod
                    // start at "0".
                    gr.Rows[b_r + 1].Cells["loai_bp"].Value = gr.Rows[b_r].Cells["loai_bp"].Value;
                    gr.Rows[b_r + 1].Cells["ma_kh"].Value = gr.Rows[b_r].Cells["ma_kh"].Value;
                    gr.Rows[b_r + 1].Cells["tinh"].Value = gr.Rows[b_r].Cells["tinh"].Value;
                    gr.Rows[b_r + 1].Cells["dchi"].Value = gr.Rows[b_r].Cells["dchi"].Value;
                    gr.Rows[b_r + 1].Cells["kluong"].Value = gr.Rows[b_r].Cells["kluong"].Value;
                    gr.Rows[b_r + 1].Cells["huyen"].Value = gr.Rows[b_r].Cells["huyen"].Value;
                    gr.Rows[b_r + 1].Cells["pt_tt"].Value = gr.Rows[b_r].Cells["pt_tt"].Value;
                    gr.Rows[b_r + 1].Cells["ng_nhan"].Value = gr.Rows[b_r].Cells["ng_nhan"].Value;
                    gr.Rows[b_r + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[b_r + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[b_r + 1].Cells["cod"].Value = "0";

                    // tạo so_id
                    if (gr.Rows[b_r + 1].Cells["so_id"].Value + "" == "")
                    {
                        // A blank so_id takes the current value of the form-level counter
                        // b_id_dong_moi, which is then incremented so appended rows get distinct
                        // ids; with the counter at 7 this row gets 7 and the next appended row 8.
                        gr.Rows[b_r + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }
                }
                grid2.P_DAT_STT(gr_lke);
                // Activates the target row and its so_hieu cell, so entry of the next shipment
                // starts in that column.
                gr.Rows[b_r + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                b_xoa_dong = "C";
                if (gr.ActiveCell.Value + "" == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[b_r].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";

                    }
                    catch { }
                }
                gr.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Reopens the given column for editing, used after a failed check so the user can retype
        /// the value. If activating it on the active row throws, the same column on row 0 is used
        /// instead.
        /// </summary>
        private void cot_act(UltraGrid b_gr, string b_cot)
        {
            try
            {
                b_gr.ActiveRow.Cells[b_cot].Activate();
            }
            catch
            {
                b_gr.Rows[0].Cells[b_cot].Activate();

            }
            b_gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// Checks the value in column b_cot of the active row and decides where the cursor goes.
        /// The order is: character check, blank handling, duplicate check within the grid, rate
        /// table check, then the server check, whose result code picks a branch in the switch.
        /// </summary>
        private void ktra_bp(UltraGrid gr, string b_cot)
        {
            string b_ld = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

            if (kytu.P_KTRA_ASCII(b_ld) == false)
            {
                MessageBox.Show("Sai ký tự bill");
                return;
            }
            se.se_nsd b_nsd = se.Fse_KTRA();
            // A blank value moves on only when chk_bill_td is ticked; otherwise the cursor stays
            // in the cell.
            if (b_ld == "")
            {
                if (chk_bill_td.Checked == false) return;
                next_cell(gr_lke, b_so_cot);
                return;
            }
            // The count includes the active row itself, so a value found twice means another row
            // already holds it; if rows 0 and 3 both hold the same text, b_i is 2, the active cell
            // is cleared and the method stops.
            int b_i = 0;
            for (int b_r = 0; b_r < gr.Rows.Count; b_r++)
            {
                if (gr.Rows[b_r].Cells[b_cot].Text.ToString() == b_ld)
                {
                    b_i++;
                }
            }
            if (b_i > 1)
            {
                MessageBox.Show("Trùng số hiệu");
                int b_r = gr.ActiveRow.Index;
                gr.Rows[b_r].Cells[b_cot].Value = "";
                return;
            }
            // An empty SelectedValue stops with an error. When SelectedValue cannot be read,
            // ToString throws, and the catch lets the check go on only if
            // lenh.FQL_KTRA("khai_thac") returns "C".
            try
            { if (ma_bcuoc.SelectedValue.ToString() == "")
                {
                    MessageBox.Show("Lỗi: chưa chọn bảng cước");
                return; }
            }
            catch
            {
                if (lenh.FQL_KTRA("khai_thac") != "C")
                {
                    MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                    return;
                }
            }

            string b_ngay = "";
            b_ngay = chuyen.CNG_CSO(ngay_nh.Text);
            object[] p_ct = new object[] {
                b_ld,b_ngay
                                     };
            // b_lenh defaults to "1", meaning advance. The server is asked only when so_id is
            // non-empty and below 100000, or when ma_kh is still blank; otherwise the row goes
            // straight to next_cell.
            string b_lenh = "1";
            string b_ma_kh = "";
            b_ma_kh = ((UltraGridRow)gr_lke.ActiveRow).Cells["ma_kh"].Value.ToString();
            string Pso_ids = ((UltraGridRow)gr_lke.ActiveRow).Cells["so_id"].Value.ToString();
            if ((Pso_ids != "" && double.Parse(Pso_ids) < 100000) || b_ma_kh == "")
            {
                // CPN_KTRA_BP_1 receives the bill value and the date converted by chuyen.CNG_CSO;
                // column 0 of its first row is the result code and column 1 a customer code. When
                // b_so_id_sdbs parses above 100000, the code is forced back to "1".
                DataTable b_dt_ctu = dbsql.Fdt_LKE(p_ct, "CPN_KTRA_BP_1");
                b_lenh = b_dt_ctu.Rows[0][0].ToString();
                b_ma_kh = b_dt_ctu.Rows[0][1].ToString();
                if (double.Parse(b_so_id_sdbs) > 100000) b_lenh = "1";
            }
            // When b_nhap_kh is "C", ma_kh is taken from the row selected in ten_ctu; case "4"
            // below can still overwrite it with the server's customer.
            if (b_nhap_kh == "C")
                ((UltraGridRow)gr_lke.ActiveRow).Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
            // Codes "0", "3" and "5" show an error and return the cursor to the column. Codes "1"
            // and "2" advance, and "4" also writes the returned customer; any other code leaves
            // the cursor where it is.
            switch (b_lenh)
            {
                case "0":
                    MessageBox.Show("Lỗi: Số bill đã sử dụng");
                    cot_act(gr_lke, b_cot);
                    break;
                case "1":
                    next_cell(gr_lke, b_so_cot);
                    break;
                case "2":
                    next_cell(gr_lke, b_so_cot);
                    break;
                case "3":
                    MessageBox.Show("Lỗi: Chưa giao khách hàng");
                    cot_act(gr_lke, b_cot);
                    break;
                case "4":
                    ((UltraGridRow)gr_lke.ActiveRow).Cells["ma_kh"].Value = b_ma_kh;

                    // For the listed ma_dvi values the ma_kh column is set to NoEdit, with black
                    // on white in both normal and disabled states. The customer's ten, found at
                    // the row index from Fi_TIM_ROW, is prefixed to ten_huyen.
                    if (b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" ||
                        b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" ||
                        b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255" ||
                        b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" ||
                        b_nsd.ma_dvi == "590")
                    {
                        ma_kh.Checked = false;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                        int k = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[k]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                    next_cell(gr_lke, b_so_cot);
                    break;
                case "5":
                    MessageBox.Show("Loi: Bill khong hop le");
                    cot_act(gr_lke, b_cot);
                    break;

            }
            // In this mode xuong_dong adds no rows and next_cell stays in the same row, so the
            // active row is still the one just checked. From the second row on, each blank field
            // among pt_tt, ng_nhan, ma_kh, tinh and loai_bp is copied from the row above, and
            // kluong counts as blank when its value reads as "0.000000".
            if (b_so_id_sdbs != "0")
            {
                int b_r1 = gr.ActiveRow.Index;
                if (b_r1 > 0)
                {
                    if (gr.Rows[b_r1].Cells["pt_tt"].Value + "" == "")
                    {
                        gr.Rows[b_r1].Cells["pt_tt"].Value = gr.Rows[b_r1 - 1].Cells["pt_tt"].Value;
                    }
                    if (gr.Rows[b_r1].Cells["ng_nhan"].Value + "" == "")
                    {
                        gr.Rows[b_r1].Cells["ng_nhan"].Value = gr.Rows[b_r1 - 1].Cells["ng_nhan"].Value;
                    }
                    if (gr.Rows[b_r1].Cells["kluong"].Value + "" == "0.000000")
                    {
                        gr.Rows[b_r1].Cells["kluong"].Value = gr.Rows[b_r1 - 1].Cells["kluong"].Value;
                    }
                    if (gr.Rows[b_r1].Cells["ma_kh"].Value + "" == "")
                    {
                        gr.Rows[b_r1].Cells["ma_kh"].Value = gr.Rows[b_r1 - 1].Cells["ma_kh"].Value;
                    }
                    if (gr.Rows[b_r1].Cells["tinh"].Value + "" == "")
                    {
                        gr.Rows[b_r1].Cells["tinh"].Value = gr.Rows[b_r1 - 1].Cells["tinh"].Value;
                    }
                    if (gr.Rows[b_r1].Cells["loai_bp"].Value + "" == "")
                    {
                        gr.Rows[b_r1].Cells["loai_bp"].Value = gr.Rows[b_r1 - 1].Cells["loai_bp"].Value;
                    }
                }
            }
        }
        /// <summary>
        /// Trims and checks the customer code in column b_cot, refreshes the dr_phong dropdown for
        /// that customer, fills ng_nhan and ten_kh from the cached customer table, and then
        /// advances.
        /// </summary>
        private void ktra_kh(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_ma_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // A code followed by "--" and more text is cut before the first "--"; for example
            // "KH01--ABC" becomes "KH01". The trimmed code is written back to ma_kh and kept in
            // b_ma_kh_spx.
            if (b_ma_kh.IndexOf("--") != -1)
            {
                b_ma_kh = b_ma_kh.Substring(0, b_ma_kh.IndexOf("--"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                b_ma_kh_spx = b_ma_kh;
            }
            string b_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();

            // For ma_dvi "631", a six-character code starting with "KG" or "VT" passes. Any other
            // code that Fi_TIM_ROW finds at an index above 0 in the customer table is rejected
            // with a message that includes that row's mo_ta.
            if (b_nsd.ma_dvi == "631")
            {
                if (b_ma_kh.Length == 6 && (b_ma_kh.Substring(0, 2) == "KG" || b_ma_kh.Substring(0, 2) == "VT"))
                {
                }
                else
                {
                    int c = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
                    if (c > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[c]["mo_ta"].ToString());
                        return;
                    }
                }
            }
            // For ma_dvi "520", CPN_KTRA_BP_KH checks the bill against the customer. A result of
            // "0" on a row without so_id stops with an error, and a failed call or empty result is
            // ignored.
            if (b_nsd.ma_dvi == "520")
            {
                try
                {

                    object[] p_ct1 = new object[] { b_so_hieu, b_ma_kh };
                    DataTable b_dt_ctu = dbsql.Fdt_LKE(p_ct1, "CPN_KTRA_BP_KH");

                    if (b_dt_ctu.Rows[0][0].ToString() == "0" & b_so_id == "")
                    {
                        MessageBox.Show("Lỗi: Trùng bill khách hàng " + b_ma_kh);
                        return;
                    }
                }
                catch { }
                if (b_so_id_sdbs != "0")
                {
                    int b_irow = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
                    ten_ctu.Text = se.b_dt_ma_kh.Rows[b_irow]["ten_tat"].ToString();
                }
            }
            object[] p_ct = new object[] { b_ma_kh };
            {
                // For units other than "520", dr_phong gets the cached se.b_dt_phong_kh filtered
                // by ma_kh, with that column dropped. Unit "520" instead uses a copy of the
                // customer table, reloaded from CPN_MA_KH_DS first when empty, so the shared table
                // keeps its rows and columns.
                if (b_nsd.ma_dvi != "520")
                {
                    DataTable b_dt_phong = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", b_ma_kh);
                    bang.P_BO_COT(ref b_dt_phong, "ma_kh");
                    dr_phong.DataSource = b_dt_phong;
                    dr_phong.DisplayMember = "ma";
                    dr_phong.ValueMember = "ten";
                }
                else
                {
                    if (se.b_dt_ma_kh.Rows.Count < 1)
                    {
                        se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
                    }

                    DataTable b_dt_cn = new DataTable();
                    b_dt_cn = se.b_dt_ma_kh.Copy();
                    // Rows whose loai is "1" and the listed columns are removed from the copy
                    // before P_DOI_VTRI is applied to ma and ten.
                    bang.P_BO_HANG(ref b_dt_cn, "loai", "1");
                    bang.P_BO_COT(ref b_dt_cn, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                    bang.P_DOI_VTRI(ref b_dt_cn, "ma", "ten");
                    dr_phong.DataSource = b_dt_cn;
                    dr_phong.DisplayMember = "ma";
                    dr_phong.ValueMember = "ten";
                }

            }
            // When the code is not in the customer table, b_dt_ma_kh has no rows and Rows[0]
            // throws. The first try ignores that; in the second, it sends control to the catch
            // below.
            DataTable b_dt_ma_kh = new DataTable();
            b_dt_ma_kh = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b_ma_kh);
            try
            {
                // A non-blank giaonhan for the customer overwrites ng_nhan.
                if (b_dt_ma_kh.Rows[0]["giaonhan"].ToString().Trim() != "")
                    gr.ActiveRow.Cells["ng_nhan"].Value = b_dt_ma_kh.Rows[0]["giaonhan"].ToString();
            }
            catch { }
            try
            {
                // ten_kh is filled only for units outside this list, and only when b_kieu_cty is
                // not "560". ten_huyen always shows the customer name before the cursor moves on.
                if (!(b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "740" ||
                    b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "730" ||
                    b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "172" ||
                    b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" ||
                    b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" ||
                    b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689" ||
                    b_nsd.ma_dvi == "690" || b_nsd.ma_dvi == "691" ||
                    b_nsd.ma_dvi == "760" ||
                    b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" ||
                    b_nsd.ma_dvi == "110" || b_nsd.ma_dvi == "120" || b_nsd.ma_dvi == "141" ||
                    b_nsd.ma_dvi == "144" || b_nsd.ma_dvi == "140" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "260" ||
                    b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "642" ||
                    b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" ||
                    b_nsd.ma_dvi == "440" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "220" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "660" ||
                    b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "580" || b_nsd.ma_dvi == "240" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "570" ||
                    b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "480" ||
                    b_nsd.ma_dvi == "150" || b_kieu_cty == "560"))
                {
                    gr.ActiveRow.Cells["ten_kh"].Value = b_dt_ma_kh.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = b_dt_ma_kh.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception e)
            {
                // An unknown customer code ends up here. For ma_dvi "850" and "851" the cursor
                // jumps to tinh; for any other unit it stays on the current cell.
                if (b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "851")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
            }


        }
        /// <summary>
        /// Normalizes pt_tt and, when the value read is "N", keeps a "Thu ...;" note in ghi_chu in
        /// step with the amount, then advances.
        /// </summary>
        private void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_pt_tt = ((UltraGridRow)gr_lke.ActiveRow).Cells["pt_tt"].Value.ToString();
            string b_bc = "";
            try { b_bc = ma_bcuoc.SelectedValue.ToString(); } catch { }
            string b_loi = "0";

            // Any pt_tt other than "C", "T" or "P" is replaced by "C" in the cell, but b_pt_tt
            // keeps the value read earlier. An "N" entry is therefore stored as "C" and still runs
            // the note logic below.
            if (b_pt_tt == "C" || b_pt_tt == "T" || b_pt_tt == "P")
            { }
            else
            {
                ((UltraGridRow)gr_lke.ActiveRow).Cells["pt_tt"].Value = "C"; ;
            }
            if (b_pt_tt == "N")
            {

                // On the first pass, ghi_chu is prefixed with "Thu " plus tien_hd formatted by
                // chuyen.CH_CSO, except for ma_dvi "150".
                string b_ghi_chu = "Thu " + chuyen.CH_CSO(((UltraGridRow)gr_lke.ActiveRow).Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (((UltraGridRow)gr_lke.ActiveRow).Cells["ghi_chu"].Value.ToString().Contains(b_ghi_chu) == false)
                {
                    if (b_nsd.ma_dvi == "150")
                    {
                    }
                    else
                        ((UltraGridRow)gr_lke.ActiveRow).Cells["ghi_chu"].Value = b_ghi_chu + " " + ((UltraGridRow)gr_lke.ActiveRow).Cells["ghi_chu"].Value.ToString();

                }
                else
                {
                    string b_ghi_chu2 = ((UltraGridRow)gr_lke.ActiveRow).Cells["ghi_chu"].Value.ToString();
                    b_ghi_chu2 = b_ghi_chu2.Replace(b_ghi_chu, "");
                    // When that note is already present, ghi_chu is replaced by a note for tien_hd
                    // plus cuoc_cod; if CSO_SO reads them as 50000 and 20000, the note uses 70000.
                    // Units "150" and "550" keep ghi_chu unchanged here.
                    double b_tt = chuyen.CSO_SO(((UltraGridRow)gr_lke.ActiveRow).Cells["tien_hd"].Value.ToString()) +
                        chuyen.CSO_SO(((UltraGridRow)gr_lke.ActiveRow).Cells["cuoc_cod"].Value.ToString());
                    b_ghi_chu = "Thu " + chuyen.CH_CSO(b_tt.ToString(), -1) + ";";
                    if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "550")
                    {
                    }
                    else
                        ((UltraGridRow)gr_lke.ActiveRow).Cells["ghi_chu"].Value = b_ghi_chu;
                }
            }

            next_cell(gr, b_so_cot);
        }
        /// <summary>
        /// Fills kluong_qd from kluong when it is blank or "0", then decides whether the cursor may
        /// leave the weight column.
        /// </summary>
        private void ktra_kluong(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_ma_kh_t = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            if (b_ma_kh_t == "" || b_ma_kh_t == "0")
                gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();


            // A trang_thai of "Treo" skips every rate check and advances at once.
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
                return;
            }
            // With chk_dtac ticked, the rate selection is checked as in ktra_bp before any charge
            // is computed.
            if (chk_dtac.Checked == true)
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

                if (trang_thai.Text == "Treo")
                {
                    next_cell(gr, b_so_cot);
                    return;
                }
                // Outside unit "631", cuoc_chinh1 runs first. The cursor then advances for unit
                // "250" with the listed ma_kh values, for the listed units, or when cuoc_chinh is
                // above 0; otherwise it stays on the weight cell. Unit "631" advances without
                // calling cuoc_chinh1.
                if (b_nsd.ma_dvi != "631")
                {
                    cuoc_chinh1();
                    string b_ma_kh = ((UltraGridRow)gr_lke.ActiveRow).Cells["ma_kh"].Text;
                    if (b_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                    {
                        next_cell(gr, b_so_cot);
                        return;
                    }
                    if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" ||
                        b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "540" ||
                        b_nsd.ma_dvi == "330"
                        || b_nsd.ma_dvi == "310"
                        || b_nsd.ma_dvi == "631"
                        )
                    {
                        next_cell(gr, b_so_cot);
                        return;
                    }
                    if (chuyen.OBJ_N(((UltraGridRow)gr_lke.ActiveRow).Cells["cuoc_chinh"].Value) > 0)
                    {
                        next_cell(gr, b_so_cot);
                    }
                }
                else
                {
                    next_cell(gr, b_so_cot);
                    return;
                }
            }
            catch (Exception e)
            {
                // Any exception in the block is shown with the weight error text, and the cursor
                // stays.
                MessageBox.Show("lỗi: khối lượng " + e.Message);
            }

        }

        /// <summary>
        /// Chooses between P_KTRA_TN and P_KTRA_QT for the tinh column, after setting an empty
        /// ma_nt to "VND". When tn_qt is visible, the text "TN" picks P_KTRA_TN and any other text
        /// P_KTRA_QT; otherwise "VND" picks P_KTRA_TN and any other currency P_KTRA_QT.
        /// </summary>
        private void ktra_tinh(UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "VND";
            }
            se.se_nsd b_nsd = se.Fse_KTRA();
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
        /// Looks up the upper-cased entry in the ma_tinh column of se.b_dt_tinh, so "ab" is
        /// searched as "AB". On a match, the row's ma goes into the ma_tinh cell, and its ten plus
        /// a hint about entering 0 or 1 is shown in ten_huyen. The cursor advances only while
        /// b_enter is true. An unknown value shows a message and reactivates tinh.
        /// </summary>
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {

            string b_tinh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int b_ir = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", b_tinh.ToUpper());
            if (b_ir >= 0)
            {
                b_tinh = se.b_dt_tinh.Rows[b_ir]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = b_tinh;
                ten_huyen.Text = se.b_dt_tinh.Rows[b_ir]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                if (b_enter) next_cell(gr, b_so_cot);
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                gr_lke.ActiveRow.Cells["tinh"].Activate();

            }
        }
    }
}
