/*
 * Drives keyboard entry of bill lines in an UltraGrid bound to ultraDataSource1: it switches
 * columns between locked and editable, starts a one-row grid with default values, moves the cursor
 * to the next editable cell or row, and checks bill numbers and customer codes as they are typed.
 * ktra_bp and ktra_kh validate a cell, then either keep the cursor there through cot_act or
 * advance through next_cell. When no editable column is left, next_cell falls through to
 * xuong_dong, which appends a row by copying values from the row above. These methods share the
 * counter b_id_dong_moi for new so_id values, the b_so_id_sdbs value that ktra_bp stores and
 * xuong_dong tests, and the column count b_so_cot.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;
using static Cthuvien.se;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : Cthuvien.fnhap
    {

        /// <summary>
        /// When b_sua is 2, the grid is rebound to a single empty row, column b_col is opened for
        /// editing, and the cursor is sent to the first cell of the last row. In any other mode,
        /// every column of band 0 becomes ActivateOnly, so its cells can be selected but not
        /// edited.
        /// </summary>
        void gr_xem(UltraGrid gr, string b_col)
        {
            for (int n = 0; n < gr.DisplayLayout.Bands[0].Columns.Count; n++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.LastRowFirstCell);
                }
                else gr.DisplayLayout.Bands[0].Columns[n].CellActivation = Activation.ActivateOnly;
            }
        }
        /// <summary>
        /// Prepares the grid for a fresh entry. All columns are unlocked first and the computed
        /// ones are locked again at the end, so the later settings win. Any rows already in
        /// ultraDataSource1 are discarded and replaced by one row with defaults.
        /// </summary>
        void gr_nhap(UltraGrid gr, string b_col)
        {
            // The session object from Fse_KTRA supplies se.nsd, which becomes the default ng_nhan
            // value for the first row.
            se_nsd se = Fse_KTRA();
            for (int n = 0; n < gr.DisplayLayout.Bands[0].Columns.Count; n++)
                gr.DisplayLayout.Bands[0].Columns[n].CellActivation = Activation.AllowEdit;

            // If either named column is missing, the exception is swallowed and setup goes on with
            // default styles.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch
            {
            }


            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();

            // The row takes the current counter value and the counter then advances. For example,
            // if b_id_dong_moi is 5, this row gets so_id 5 and the next row that xuong_dong
            // appends gets 6.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;

            gr.ActiveRow.Cells["loai_bp"].Value = "1"; // 1 binh thuong
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["ng_nhan"].Value = se.nsd;

            // These calls always pass gr_lke, not the gr argument, together with each listed
            // control.
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            gr.PerformAction(UltraGridAction.LastRowFirstCell);

            // Locked after the defaults are written, so these columns stay read-only even though
            // the loop at the top allowed editing.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.ActivateOnly;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.ActivateOnly;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.ActivateOnly;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.ActivateOnly;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.ActivateOnly;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.ActivateOnly;

        }

        /// <summary>
        /// Opens existing rows for editing. Each pass unlocks column n, then sets p_phi and vat
        /// back to ActivateOnly, so those two end up read-only even on the pass that unlocked them.
        /// The ma_kh column becomes NoEdit unless FQL_HOI_Q("CPN", "NBO", "M") returns "C".
        /// </summary>
        void gr_sua(UltraGrid gr)
        {
            int n = 0;
            while (n < gr.DisplayLayout.Bands[0].Columns.Count)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[n].CellActivation = Activation.AllowEdit;

                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    // Here ng_nhan uses DropDown, which also accepts typed text. gr_nhap uses
                    // DropDownList for the same column, which limits it to list values.
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.ActivateOnly;
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.ActivateOnly;
                    if (gr.DisplayLayout.Bands[0].Columns[n].Key == "ma_kh")
                    {
                        // nếu là quản lý nhập hay admin thì sửa được
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")

                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;

                        }
                    }




                }
                catch
                {
                }
                // The increment sits outside the try, so a missing named column only skips the
                // rest of one pass and never stops the loop.
                n++;
            }

            gr.PerformAction(UltraGridAction.LastRowFirstCell);
        }
        /// <summary>
        /// Scans the columns to the right of the active cell, up to but not including b_so_cot, for
        /// the first one that is both AllowEdit and visible. Setting i to b_so_cot ends the scan
        /// and b_ki records the hit. For example, with the cursor on column 3, column 4 hidden and
        /// column 5 editable, column 5 is activated. When nothing qualifies, control passes to
        /// xuong_dong.
        /// </summary>
        void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            string b_col1 = gr.ActiveCell.Column.Key;
            int n = gr.ActiveCell.Column.Index;
            int b_ki = 0;
            for (int i = n + 1; i < b_so_cot; i++)
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.LastRowFirstCell);
                        i = b_so_cot;
                        b_ki = 1;
                    }
            // xuong_dong always receives gr_lke, whatever grid was passed in.
            if (b_ki == 0) xuong_dong(gr_lke);


        }
        /// <summary>
        /// Steps back one cell with the grid's own PrevCell action, without checking whether that
        /// cell is editable.
        /// </summary>
        void prev_cell(UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.PrevCell);
            gr.PerformAction(UltraGridAction.LastRowFirstCell);

        }
        /// <summary>
        /// Moves the cursor to the next line, appending one when the active row is the last. If
        /// b_so_id_sdbs, stored by ktra_bp from the row's so_id, is above 100000, no row is added
        /// and focus goes to the so_hieu textbox instead. b_so_id_sdbs must parse as a number here.
        /// </summary>
        void xuong_dong(UltraGrid gr)
        {
            if (double.Parse(b_so_id_sdbs) > 100000)
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
            }
            else
            {
                chung_tu_tong(gr_lke);
                gr.DataSource = ultraDataSource1;
                int n = 0;
                try
                {
                    // With no active cell the exception is swallowed and n stays 0, so row 0
                    // becomes the source row for copying.
                    n = gr.ActiveCell.Row.Index;
                }
                catch { }
                // Once a line position is known, the header controls (date, rate table, bag,
                // currency, sending unit, province) are disabled.
                if (n >= 0)
                {
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }


                // If a row already exists below, the cursor simply moves down and no data is
                // copied.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.BelowCell);

                }
                else
                {
                    if (!gr.ActiveRow.HasNextSibling())
                    {
                        ultraDataSource1.Rows.Add();
                        // Copies columns by index from 2 through b_so_cot - 9. For example, with
                        // b_so_cot 20 it copies columns 2 to 11 and leaves columns 0, 1 and 12 to
                        // 19 to the explicit assignments below.
                        for (int i = 2; i <= b_so_cot - 9; i++)
                        {
                            gr.Rows[n + 1].Cells[i].Value = gr.Rows[n].Cells[i].Value;

                        }
                        gr.Rows[n + 1].Cells["pt_tt"].Value = gr.Rows[n].Cells["pt_tt"].Value;


                        gr.Rows[n + 1].Cells["ng_nhan"].Value = gr.Rows[n].Cells["ng_nhan"].Value;
                        // vung_sau, cuoc_bs and cod are reset rather than carried over from the
                        // previous row.
                        gr.Rows[n + 1].Cells["vung_sau"].Value = "";
                        gr.Rows[n + 1].Cells["cuoc_bs"].Value = "0";
                        gr.Rows[n + 1].Cells["cod"].Value = "0";
                        // An so_id is assigned only when the appended row has none, and the shared
                        // counter advances only in that case.
                        if (gr.Rows[n + 1].Cells["so_id"].Value.ToString() == "")
                        {
                            gr.Rows[n + 1].Cells["so_id"].Value = b_id_dong_moi;



                            b_id_dong_moi++;
                        }
                    }
                }
                Cthuvien.grid2.P_DAT_STT(gr_lke);
                // Row n + 1 is activated on both paths, and so_hieu is made the active cell there.
                // btnchon is shown and b_xoa_dong is set to "C".
                gr.Rows[n + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                b_xoa_dong = "C";
                if (gr.ActiveCell.Value.ToString() == "")
                {

                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[n].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch { }
                }
               
                gr.PerformAction(UltraGridAction.LastRowFirstCell);
            }

        }
        /// <summary>
        /// Puts the cursor back on column b_cot so the user can retype the value. If the grid has
        /// no active row, the exception is caught and row 0 is used instead.
        /// </summary>
        void cot_act(UltraGrid b_gr, string b_cot)
        {
            try
            {
                b_gr.ActiveRow.Cells[b_cot].Activate();
            }
            catch
            {
                b_gr.Rows[0].Cells[b_cot].Activate();
            }

            b_gr.PerformAction(UltraGridAction.LastRowFirstCell);

        }

        /// <summary>
        /// Checks the bill number in column b_cot when the user leaves it, then either keeps the
        /// cursor there or moves on. Checks run in order: a check digit for some units, duplicates
        /// within the grid, a selected rate table, then a server lookup whose status code picks the
        /// outcome.
        /// </summary>
        void ktra_bp(UltraGrid gr, string b_cot)
        {
            string p_bill = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            b_so_id_sdbs = so_id;

            se_nsd se = Fse_KTRA();
            if ((se.ma_dvi == "610" || se.ma_dvi == "611" || se.ma_dvi == "590" || se.ma_dvi == "591"))
            {
                // For the four units listed, an empty bill or one starting with A skips the check.
                // Any other bill must be 8 characters, and digits 2 to 7 modulo 7 must equal the
                // 8th digit. Example: "B1234564" gives 123456 % 7 = 4, which matches the final 4,
                // while "B1234565" is rejected.
                if (p_bill == "" || p_bill.Substring(0, 1).ToUpper() == "A") { }
                else
                {
                    if (p_bill.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        int b_bc = int.Parse(p_bill.Substring(1, 6));
                        int b_bp2 = int.Parse(p_bill.Substring(7, 1));
                        int b_13 = b_bc % 7;
                        if (b_13 != b_bp2)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }
            }
            // For unit 440 the first four characters are dropped before the checks below, so
            // "ABCD1234" is checked as "1234".
            if (se.ma_dvi == "440")
            {
                if (p_bill.Length >= 4)
                    p_bill = p_bill.Substring(4);

            }
            // neu so hieu bo trong
            if (p_bill == "")
            {
                // An empty bill only advances the cursor when chk_bill_td is ticked; otherwise the
                // method returns and the cursor stays put.
                if (chk_bill_td.Checked == false)

                    return;
                else
                    next_cell(gr_lke, b_so_cot);
            }
            else
            {
                int dem_bill = 0;
                // The count includes the active row itself, so a value above 1 means another row
                // holds the same text. The active cell is then cleared and the method returns.
                for (int i1 = 0; i1 < gr.Rows.Count; i1++)
                {
                    if (gr.Rows[i1].Cells[b_cot].Text.ToString() == p_bill)
                    {
                        dem_bill++;   // neu bill bi trung thi baó trung voi bill trong cùng lãnh
                    }
                }
                if (dem_bill > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int n1 = gr.ActiveRow.Index;
                    gr.Rows[n1].Cells[b_cot].Value = "";
                    return;
                }
                // A null SelectedValue throws here. In that case the missing selection blocks
                // entry only when FQL_KTRA("khai_thac") does not return "C".
                try
                {
                    if (ma_bcuoc.SelectedValue.ToString() == "")
                    {
                        MessageBox.Show("Lỗi: chưa chọn bảng cước");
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
                string ndung = "";

                ndung = chuyen.CNG_CSO(ngay_nh.Text);

                // The stored procedure CPN_KTRA_BP_1 receives the bill and the entry date as
                // converted by chuyen.CNG_CSO.
                var arr = new object[2] { p_bill, ndung };
                string kiemtra = "1";
                String b_ma_kh = "";

                b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                string b_so_id1 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();


                // The server check runs only when the row's so_id is blank or below 100000, or
                // ma_kh is blank. Otherwise kiemtra stays "1" and the cursor advances. Because ||
                // short-circuits, a blank so_id is never parsed in this condition.
                if ((b_so_id1 == "" || double.Parse(b_so_id1) < 100000) || b_ma_kh == "")
                {
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE(arr, "CPN_KTRA_BP_1");
                    // Column 0 of the first result row is the status code and column 1 is a
                    // customer code. Units 802 to 804 also read column 2.
                    kiemtra = dt.Rows[0][0].ToString();
                    b_ma_kh = dt.Rows[0][1].ToString();

                    if (se.ma_dvi == "802" || se.ma_dvi == "803" || se.ma_dvi == "804")
                    {
                        String b_ma_tra = dt.Rows[0][2].ToString();
                        // Single & evaluates both sides. For units 802, 803 and 804, the status is
                        // forced to "0" when b_so_id_sdbs is below 100000 and column 2 is "1".
                        if (double.Parse(b_so_id_sdbs) < 100000 & b_ma_tra == "1") kiemtra = "0";
                    }
                    else
                    {
                        // For the other units, either rule can force the status to "1" and the
                        // cursor advances. The rules are an so_id above 100000 with any status but
                        // "4", or a b_so_id_sdbs above 100000 with no customer code.
                        if (double.Parse(b_so_id1) > 100000 & kiemtra != "4") kiemtra = "1";
                        if (double.Parse(b_so_id_sdbs) > 100000 & b_ma_kh == "") kiemtra = "1";
                    }
                }

                // This runs before the switch, so case "4" can still overwrite ma_kh with the
                // server's customer code.
                if (b_nhap_kh == "C")
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;

                // Statuses "0" and "5" show a message and return the cursor to the bill cell. "1"
                // and "2" advance. "3" advances only for units 802, 803, 804 and 550. "4" fills
                // ma_kh and advances. Any other value leaves the cursor where it is.
                switch (kiemtra)
                {
                    case "0":
                        MessageBox.Show("Lỗi: Số bill đã sử dụng");
                        cot_act(gr_lke, b_cot);
                        break;
                    case "1": //bill hop le
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "2":  //  phong khac thu bill minh              
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "3":
                        if (se.ma_dvi == "802" || se.ma_dvi == "803" || se.ma_dvi == "804" || se.ma_dvi == "550")
                        {
                            gr_lke.ActiveRow.Cells["ma_kh"].Value = "";
                            next_cell(gr_lke, b_so_cot);
                        }
                        else
                        {
                            MessageBox.Show("Lỗi: Chưa giao khách hàng");
                            cot_act(gr_lke, b_cot);
                        }
                        break;
                    case "4":  // lay mã khách
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;

                        if (se.ma_dvi == "250" || se.ma_dvi == "251" || se.ma_dvi == "252" || se.ma_dvi == "253" ||
                            se.ma_dvi == "254" || se.ma_dvi == "255" || se.ma_dvi == "610" || se.ma_dvi == "611"
                            || se.ma_dvi == "590" || se.ma_dvi == "591")
                        {
                            ma_kh.Checked = false;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;


                            // Finds the customer's row in the cached b_dt_ma_kh table so that its
                            // name can be put in front of the ten_huyen text.
                            int b_row = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                            ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row]["ten"].ToString() + " : " + ten_huyen.Text;
                        }
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "5":
                        MessageBox.Show("Loi: Bill khong hop le");
                        cot_act(gr_lke, b_cot);
                        break;

                    default:
                        break;
                }
                // Any next_cell call above may have already moved to a new row through xuong_dong.
                // The blocks below therefore work on whichever row is active after the switch.
                if (se.ma_dvi == "440")
                {
                    string b_bill = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                    var arr1 = new object[1] { b_bill };
                    // The lookup uses the full cell text, not the shortened p_bill. If any
                    // expected column is missing from the result, the catch stops the remaining
                    // copies.
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE(arr1, "CPN_BP_CTIET_BILL_KH");
                    if (dt.Rows.Count > 0)
                    {
                        int n = gr_lke.ActiveRow.Index;
                        try
                        {
                            gr_lke.Rows[n].Cells["pt_tt"].Value = dt.Rows[0]["pt_tt"];
                            gr_lke.Rows[n].Cells["ma_kh"].Value = dt.Rows[0]["ma_kh"];
                            gr_lke.Rows[n].Cells["tinh"].Value = dt.Rows[0]["ma_tinh"];
                            gr_lke.Rows[n].Cells["loai_bp"].Value = dt.Rows[0]["loai_bp"];
                            gr_lke.Rows[n].Cells["phong"].Value = dt.Rows[0]["phong"];
                            gr_lke.Rows[n].Cells["ten_kh"].Value = dt.Rows[0]["ten_kh"];
                            gr_lke.Rows[n].Cells["vung_sau"].Value = dt.Rows[0]["vung_sau"];
                            gr_lke.Rows[n].Cells["dchi"].Value = dt.Rows[0]["dchi"];
                            gr_lke.Rows[n].Cells["huyen"].Value = dt.Rows[0]["huyen"];
                            gr_lke.Rows[n].Cells["cod"].Value = dt.Rows[0]["cod"];
                        }
                        catch { }
                    }
                }

                // Fills blank fields in the active row from the row above, except on the first
                // row. kluong is copied only when its value reads exactly "0.000000", and never
                // for units 740, 741 and 743.
                if (b_so_id_sdbs != "0")
                {
                    int n = gr.ActiveRow.Index;
                    if (n > 0)
                    {
                       
                        if (gr.Rows[n].Cells["pt_tt"].Value.ToString() == "")
                        {
                            gr.Rows[n].Cells["pt_tt"].Value = gr.Rows[n - 1].Cells["pt_tt"].Value;
                        }
                        if (gr.Rows[n].Cells["ng_nhan"].Value.ToString() == "")
                        {
                            gr.Rows[n].Cells["ng_nhan"].Value = gr.Rows[n - 1].Cells["ng_nhan"].Value;
                        }
                        if (gr.Rows[n].Cells["kluong"].Value.ToString() == "0.000000")
                        {
                            if (se.ma_dvi != "740" & se.ma_dvi != "741" & se.ma_dvi != "743")
                            {
                                gr.Rows[n].Cells["kluong"].Value = gr.Rows[n - 1].Cells["kluong"].Value;
                            }
                        }
                        if (gr.Rows[n].Cells["ma_kh"].Value.ToString() == "")
                        {
                            gr.Rows[n].Cells["ma_kh"].Value = gr.Rows[n - 1].Cells["ma_kh"].Value;
                        }
                        if (gr.Rows[n].Cells["tinh"].Value.ToString() == "")
                        {
                            gr.Rows[n].Cells["tinh"].Value = gr.Rows[n - 1].Cells["tinh"].Value;
                        }
                        if (gr.Rows[n].Cells["loai_bp"].Value.ToString() == "")
                        {
                            gr.Rows[n].Cells["loai_bp"].Value =  gr.Rows[n - 1].Cells["loai_bp"].Value ;
                        }
                        if (se.ma_dvi == "120" || se.ma_dvi == "550")
                        {
                            // For units 120 and 550, a blank or "0" bill_dtac takes the row's own
                            // so_hieu.
                            if (gr.Rows[n].Cells["bill_dtac"].Value.ToString() == "" || gr.Rows[n].Cells["bill_dtac"].Value.ToString() == "0")
                            {
                                gr.Rows[n].Cells["bill_dtac"].Value = gr.Rows[n].Cells["so_hieu"].Value.ToString();
                            }
                        }
                    }
                }
            }


            // Returns earlier in the method skip this reset, so b_so_id_sdbs keeps the row's so_id
            // in those cases.
            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0"; // nếu là nhập bill già trường hợp sang số hiệu thì load số hiệu nhập tay ở đây khác với sửa
            }
        }

        /// <summary>
        /// Checks the customer code in column b_cot, then loads that customer's details into the
        /// row and the form. If the customer is not found in b_dt_ma_kh1, the catch leaves the
        /// cursor in place, except for unit 210, where it jumps to the tinh column.
        /// </summary>
        void ktra_kh(UltraGrid gr, string b_cot)
        {
            se_nsd se = Fse_KTRA();
            String ma4 = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

            // For unit 190 the typed text is a short name, and it is replaced by the matching ma
            // from b_dt_ma_kh.
            if (se.ma_dvi == "190")
            {
                // chuyển từ tên tắt => mã

                ma4 = Cthuvien.se.b_dt_ma_kh.Rows[Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ten_tat", ma4)]["ma"].ToString();


            }
            // Only the text before the first hyphen is kept. For example, "K01-ABC" becomes "K01",
            // which is written to ma_kh and b_ma_kh_spx.
            if (ma4.IndexOf("-") != -1)
            {
                ma4 = ma4.Substring(0, ma4.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = ma4;
                b_ma_kh_spx = ma4;
            }

            String ma_so = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            if (se.ma_dvi == "631")
            {
                // For unit 631, a 6-character code starting with KG or VT is accepted. Any other
                // code found at an index above 0 in b_dt_ma_kh is rejected, and the message shows
                // that row's mo_ta.
                if (ma4.Length == 6 & (ma4.Substring(0, 2) == "KG" || ma4.Substring(0, 2) == "VT")) { }
                else
                {
                    int n1 = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma4);
                    if ( n1 > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + Cthuvien.se.b_dt_ma_kh.Rows[n1]["mo_ta"].ToString());
                        return;
                    }
                }
            }
            var arr = new object[1] { ma4 };

            // The room list is filtered to this customer and its ma_kh column removed before
            // binding. The dropdown shows ma and stores ten.
            DataTable b_dt_phong_kh1 = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", ma4);
            Cthuvien.bang.P_BO_COT(ref b_dt_phong_kh1, "ma_kh");
            dr_phong.DataSource = b_dt_phong_kh1;
            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";
            DataTable b_dt_ma_kh1 = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", ma4);
            // The VAT box is ticked only when the ktra_vat parameter for this customer returns
            // "C".
            string b_khach_vat = lenh.FHOI_THAMSO("ktra_vat", ma4);

            if (b_khach_vat == "C")
            {
                chk_vat.Checked = true;
            }
            else
            {
                chk_vat.Checked = false;
            }

            try
            {
                // An empty result makes Rows[0] throw. The empty catch then keeps the current
                // ng_nhan value.
                if (b_dt_ma_kh1.Rows[0]["giaonhan"].ToString().Trim() != "")
                    gr.ActiveRow.Cells["ng_nhan"].Value = b_dt_ma_kh1.Rows[0]["giaonhan"].ToString();
            }
            catch
            { }
            try
            {
                // For b_kieu_cty 740 or 200, ten_kh is left unchanged.
                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                { }
                else
                {
                    gr.ActiveRow.Cells["ten_kh"].Value = b_dt_ma_kh1.Rows[0]["ten"].ToString();
                }

                if (se.ma_dvi == "190")
                {
                    gr.ActiveRow.Cells["phong"].Value = b_dt_ma_kh1.Rows[0]["ten"].ToString();
                }

                ten_huyen.Text = b_dt_ma_kh1.Rows[0]["ten"].ToString();
                // The cursor advances only after a customer row was found, because a missing row
                // throws before this line.
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {
                if (se.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.LastRowFirstCell);
                    return;
                }
            }

        }



    }
}
