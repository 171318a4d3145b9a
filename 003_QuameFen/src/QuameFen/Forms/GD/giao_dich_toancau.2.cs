/*
 * Handlers for the bill-entry grid: they set which columns can be edited in new, edit and view
 * modes, move the cursor through editable cells and rows, and check each bill number and customer
 * code as it is keyed. Validation handlers end by calling next_cell, which falls through to
 * xuong_dong after the last editable column; xuong_dong adds a row and copies values into it from
 * the row above. All of them share the form's ultraDataSource1 rows, the b_id_dong_moi id counter
 * and the column bound b_so_cot. ktra_bp writes b_so_id_sdbs, and xuong_dong reads it to decide
 * whether to advance a row at all.
 */
using Cthuvien;
using System;
using System.CodeDom;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Drawing;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau
    {
        /// <summary>
        /// Puts the grid into view mode. When b_sua is 2, each pass of the loop resets the source
        /// to one blank row and unlocks only column b_col. Otherwise every column is disabled, so
        /// nothing can be typed.
        /// </summary>
        void gr_xem(Infragistics.Win.UltraWinGrid.UltraGrid gr ,string b_col)
        {
            for (int i = 0; i <= gr.DisplayLayout.Bands[0].Columns.Count - 1; i++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                }
                else
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }
            }
        }
        void gr_nhap(Infragistics.Win.UltraWinGrid.UltraGrid gr,string b_col)
        {
            Cthuvien.se.se_nsd aa = Cthuvien.se.Fse_KTRA();
            for (int i = 0; i <= gr.DisplayLayout.Bands[0].Columns.Count - 1; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            // If either column key is missing, the error is swallowed and the rest of the setup
            // still runs.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch { }

            // Entry always starts from a single blank row bound to the grid, with the cursor on
            // column b_col.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();

            // The row takes the current counter value and the counter moves on, so xuong_dong can
            // give the next new row a different id. Example: counter 7 gives this row so_id 7 and
            // leaves 8.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;

            // Defaults for a fresh bill: loai_bp 1, huyen 0, payment method C, sequence 1, and the
            // logged-in user as ng_nhan.
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";

            gr.ActiveRow.Cells["stt"].Value = "1";

            gr.ActiveRow.Cells["ng_nhan"].Value = aa.nsd;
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

            // Leaving edit mode keeps the cell active but not in editing, so the next keystroke
            // starts a fresh edit.
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

            // These columns are locked after the unlock loop above, so they stay read-only during
            // entry.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
        }
        /// <summary>
        /// Puts every column into edit mode for changing saved bills, apart from p_phi and vat, and
        /// ma_kh when the permission check fails.
        /// </summary>
        void gr_sua(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int i = 0;
            while (i < gr.DisplayLayout.Bands[0].Columns.Count)
            {

                // Each column is handled in its own try, so a missing column key skips only that
                // pass and the loop continues.
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    // p_phi and vat are locked again on every pass. Even on the pass that reaches
                    // their own index and unlocks them, the next lines lock them once more.
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        // ma_kh becomes read-only unless the permission query for CPN/NBO/M
                        // returns "C".
                        if (Cthuvien.lenh.FQL_HOI_Q("CPN","NBO","M")!="C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        }
                    }    
                }
                catch { }
                i = i + 1;
            }
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
        }
        /// <summary>
        /// Moves to the next column right of the active one that is both AllowEdit and visible,
        /// searching only indexes below b_so_cot. Example: active index 3, b_so_cot 10, column 4
        /// disabled, column 5 hidden, column 6 editable: the cursor lands on column 6.
        /// </summary>
        void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr ,int b_so_cot)
        {
            string ma_cot = gr.ActiveCell.Column.Key;
            int chi_so = gr.ActiveCell.Column.Index;
            int j = 0;
            for (int i = chi_so + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                    {
                        gr.ActiveRow.Cells[i].Activate();

                        gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                        // Setting i to the bound ends the loop after the first match, and j
                        // records that a cell was found.
                        i = b_so_cot;
                        j = 1;
                    }
                }
            }
            // No editable cell left in this row, so the cursor moves down to a new row. gr_lke is
            // used whatever grid was passed in.
            if (j == 0)
                xuong_dong(gr_lke);
        }
        void prev_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr,int b_so_cot)
        {
            // AboveCell moves to the same column in the previous row, not to the previous column.
            // b_so_cot plays no part.
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AboveCell);
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
        }
        void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            // b_so_id_sdbs holds the so_id that ktra_bp last read. Above 100000, no row is added
            // or moved to, and focus goes back to the so_hieu control instead. ktra_bp resets it
            // to "0" when b_chuyen_hang is "1", which leads to the normal path.
            if (double.Parse(b_so_id_sdbs)>100000)
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
            }    
            else
            {
                chung_tu_tong(gr_lke);
                gr.DataSource = (ultraDataSource1);
                // If there is no active cell, the error is swallowed and r stays 0, so the code
                // below works from the first row.
                int r = 0;
                try
                {
                    r = gr.ActiveCell.Row.Index;
                }
                catch { }
                // Once the cursor moves down a row, the header fields are locked so every row
                // shares the same date, rate table, bag, currency and origin.
                if (r >= 0)
                {
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                // An existing next row is simply entered. Otherwise a row is appended and
                // pre-filled from row r.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowRow);
                }
                else
                if (!gr.ActiveRow.HasNextSibling())
                {
                    ultraDataSource1.Rows.Add();
                    // Copies the middle columns from the row above. Example: with b_so_cot 30,
                    // indexes 2 to 21 are copied, while indexes 0 and 1 and the last eight columns
                    // are not.
                    for (int i = 2; i <= b_so_cot - 9; i++)
                    {
                        gr.Rows[r + 1].Cells[i].Value = gr.Rows[r].Cells[i].Value;
                    }
                    gr.Rows[r + 1].Cells["pt_tt"].Value = gr.Rows[r].Cells["pt_tt"].Value;
                    gr.Rows[r + 1].Cells["ng_nhan"].Value = gr.Rows[r].Cells["ng_nhan"].Value;
                    // vung_sau is cleared and cuoc_bs and cod are set to zero, so those values
                    // never carry over to the new row.
                    gr.Rows[r + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[r + 1].Cells["cuoc_bs"].Value = "0";
                    // A new id is drawn from the counter only when so_id is still empty after the
                    // copy.
                    if (gr.Rows[r + 1].Cells["so_id"].Value.ToString()=="")
                    {
                        gr.Rows[r + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }
                     
                    gr.Rows[r + 1].Cells["cod"].Value = "0";
                }
                Cthuvien.grid2.P_DAT_STT(gr_lke);
                // Both branches end with row r+1 active and the cursor on its so_hieu cell, ready
                // for the next bill number.
                gr.Rows[r + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                // The "C" flag in b_xoa_dong and the visible btnchon button are set each time the
                // cursor moves down.
                b_xoa_dong = "C";
                if (gr.ActiveCell.Value.ToString() == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[r].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch
                    {
                    }
                }                    
                gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
            }
        }
        /// <summary>
        /// Puts the cursor on column b_cot. If the active row cannot be used, the call throws and
        /// row 0 is used instead. Edit mode is then left, so the cell is selected but not being
        /// edited.
        /// </summary>
        void cot_act(Infragistics.Win.UltraWinGrid.UltraGrid b_gr,string b_cot)
        {
            try
            {
                b_gr.ActiveRow.Cells[b_cot].Activate();
            }
            catch
            {
                b_gr.Rows[0].Cells[b_cot].Activate();
            }
            b_gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
        }    
        /// <summary>
        /// Checks the bill number in column b_cot. For units 610, 611, 590 and 591 it checks the
        /// format, then rejects duplicates, asks the database whether the bill is usable, and moves
        /// the cursor or sends it back to the bill cell.
        /// </summary>
        void ktra_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            String ma_bp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            String so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // This so_id is stored for xuong_dong, which uses it to decide whether to add a row.
            b_so_id_sdbs = so_id;
            Cthuvien.se.se_nsd aa = Cthuvien.se.Fse_KTRA();
            // For these units a bill that does not start with A must have 8 characters, and digits
            // 2 to 7 modulo 7 must equal the last digit.
            if (aa.ma_dvi == "610" || aa.ma_dvi == "611" || aa.ma_dvi == "590" || aa.ma_dvi == "591")
            {
                if (ma_bp.Substring(0, 1).ToUpper() == "A")
                {

                } else
                {
                    if (ma_bp.Length != 8)
                    {
                        System.Windows.Forms.MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;

                    }
                    // Example: X1234564 has body 123456, and 123456 % 7 = 4, which matches the
                    // last digit. A non-numeric body only shows the exception text, and the checks
                    // below still run.
                    try
                    {
                        int num = int.Parse(ma_bp.Substring(1, 6));
                        int kt = int.Parse(ma_bp.Substring(7, 1));
                        int kt1 = num % 7;
                        if (kt1 != kt)
                        {
                            System.Windows.Forms.MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }
                    }
                    catch (System.Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message); }
                }

            }
            // An empty bill moves the cursor on only when chk_bill_td is ticked. Otherwise nothing
            // happens.
            if (ma_bp == "")
            {
                if (chk_bill_td.Checked==false)
                    return;
                next_cell(gr_lke, b_so_cot);
            }
            else
            {
                // The count includes the current row, so a value above 1 means another row already
                // holds this number. The cell is then cleared.
                int so_bill_bi_trung = 0;
                for (int i = 0; i < gr.Rows.Count; i++)
                {
                    if (gr.Rows[i].Cells[b_cot].Text.ToString() == ma_bp)
                    {
                        so_bill_bi_trung++;
                    }
                }
                if(so_bill_bi_trung > 1 )
                {
                    MessageBox.Show("Trùng số hiệu");
                    var r = gr.ActiveRow.Index;
                    gr.Rows[r].Cells[b_cot].Value = "";
                    return;
                }
                
                // A rate table must be chosen. A null selection throws into the catch, which lets
                // entry go on only when the khai_thac permission returns "C".
                string so_bc = "kkko";
                try
                {
                    so_bc = ma_bcuoc.SelectedValue.ToString();
                    if (so_bc == "")
                    {
                        System.Windows.Forms.MessageBox.Show("Lỗi: chưa chọn bảng cước");
                        return;
                    }
                }
                catch
                {
                    if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                    {
                        System.Windows.Forms.MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                        return;
                    }
                    
                }    
                // The rate-table value is only checked. The database lookup is given the entry
                // date as converted by CNG_CSO.
                so_bc = "";
                so_bc = chuyen.CNG_CSO(ngay_nh.Text);
                object[] mang = { ma_bp, so_bc };
                string kq = "1"; string huyen = "";
                huyen = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                string so_hd = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                // The stored procedure is only called for rows with no id, an id below 100000, or
                // no customer. Otherwise kq stays "1" and the cursor just moves on.
                if (so_hd == "" || double.Parse(so_hd) < 100000 || huyen=="")
                {
                    // The first row of the result gives the status in column 0 and a customer code
                    // in column 1, which replaces huyen.
                    DataTable dt = dbsql.Fdt_LKE(mang, "CPN_KTRA_BP_1");
                    kq = dt.Rows[0][0].ToString();
                    huyen = dt.Rows[0][1].ToString();
                    // For ids above 100000 that reach the lookup because ma_kh is empty, the
                    // returned code is kept but the status is forced to 1.
                    if (double.Parse(b_so_id_sdbs) > 100000)
                        kq = "1";
                }
                // When b_nhap_kh is "C", the customer chosen in ten_ctu overrides the grid's
                // ma_kh.
                if(b_nhap_kh=="C")
                    gr_lke.ActiveRow.Cells["ma_kh"].Value =ten_ctu.SelectedRow.Cells["ma"].Text;
                // Status 0 means the bill is already used, 1 and 2 mean it can be used, 3 means it
                // has not been handed to a customer, 4 gives a customer code, and 5 means it is
                // invalid. Any other value leaves the cursor where it is.
                switch (kq)
                {
                    case "0":
                        System.Windows.Forms.MessageBox.Show("Lỗi: Số bill đã sử dụng");
                        cot_act(gr_lke, b_cot);
                        break;
                    case "1":
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "2":
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "3":
                        // Units 640 to 642 accept an unassigned bill when the code carries a "C-"
                        // prefix. The receiver is then the text after the first two characters, so
                        // "C-NV01" gives "NV01".
                        if (aa.ma_dvi == "640" || aa.ma_dvi == "641" || aa.ma_dvi == "642")
                        {
                            if (huyen.Contains("C-")==true)
                            {
                                gr_lke.ActiveRow.Cells["ng_nhan"].Value = huyen.Substring(2);
                                next_cell(gr_lke, b_so_cot);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Lỗi: Chưa giao khách hàng");
                            }    
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Lỗi: Chưa giao khách hàng");
                            cot_act(gr_lke, b_cot);
                        }
                        break;
                    case "4":
                        // The customer code from the lookup is written into the row.
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = huyen;
                        if (aa.ma_dvi == "250" || aa.ma_dvi == "251" || aa.ma_dvi == "252" || aa.ma_dvi == "253" || aa.ma_dvi == "254" || aa.ma_dvi == "255"
                            || aa.ma_dvi == "610" || aa.ma_dvi == "611" || aa.ma_dvi=="590" || aa.ma_dvi == "591")
                        {
                            // Here ma_kh is the form control, not the grid column. For these units
                            // the column is then locked.
                            ma_kh.Checked = false;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            int r = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", huyen);
                            // Black on white in both the normal and the disabled state makes the
                            // locked code look like an ordinary cell.
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                            // The customer's name from the session table is put in front of the
                            // existing label text.
                            ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[r]["ten"].ToString() + " : " + ten_huyen.Text;
                        }
                        next_cell(gr_lke, b_so_cot);
                        break;

                    case "5":
                        System.Windows.Forms.MessageBox.Show("Loi: Bill khong hop le");
                        cot_act(gr_lke, b_cot);
                        break;
                }
                // Runs after every status, errors included. Empty fields in the active row take
                // the value of the row above, and row 0 is skipped because it has no row above.
                if (b_so_id_sdbs != "0")
                {
                    int kt;
                    kt = gr.ActiveRow.Index;
                    if (kt > 0)
                    {
                        if (gr.Rows[kt].Cells["pt_tt"].Value.ToString() == "")
                        {
                            gr.Rows[kt].Cells["pt_tt"].Value = gr.Rows[kt - 1].Cells["pt_tt"].Value;
                        }
                        if (gr.Rows[kt].Cells["ng_nhan"].Value.ToString() == "")
                        {
                            gr.Rows[kt].Cells["ng_nhan"].Value = gr.Rows[kt - 1].Cells["ng_nhan"].Value;
                        }
                        // Only the exact text 0.000000 counts as an unset weight. Units 740, 741
                        // and 743 never inherit weights.
                        if (gr.Rows[kt].Cells["kluong_qd"].Value.ToString() == "0.000000")
                        {
                            if (aa.ma_dvi != "740" & aa.ma_dvi != "741" & aa.ma_dvi != "743")
                            {
                                gr.Rows[kt].Cells["kluong_qd"].Value = gr.Rows[kt - 1].Cells["kluong_qd"].Value;
                            }
                        }

                        if (gr.Rows[kt].Cells["kluong"].Value.ToString() == "0.000000")
                        {
                            if (aa.ma_dvi != "740" & aa.ma_dvi != "741" & aa.ma_dvi != "743")
                            {
                                gr.Rows[kt].Cells["kluong"].Value = gr.Rows[kt - 1].Cells["kluong"].Value;
                            }
                        }

                        if (gr.Rows[kt].Cells["ma_kh"].Value.ToString() == "")
                        {
                            gr.Rows[kt].Cells["ma_kh"].Value = gr.Rows[kt - 1].Cells["ma_kh"].Value;
                        }
                        if (gr.Rows[kt].Cells["tinh"].Value.ToString() == "")
                        {
                            gr.Rows[kt].Cells["tinh"].Value = gr.Rows[kt - 1].Cells["tinh"].Value;
                        }
                        if (gr.Rows[kt].Cells["loai_bp"].Value.ToString() == "")
                        {
                            gr.Rows[kt].Cells["loai_bp"].Value = gr.Rows[kt - 1].Cells["loai_bp"].Value;
                        }
                    }    
                }    
            }
            // Resetting to "0" makes the next xuong_dong take the normal row-advance path. Early
            // returns above skip this reset.
            if (b_chuyen_hang=="1")
            {
                b_so_id_sdbs = "0";
            }    
        }    
        /// <summary>
        /// Turns the typed customer entry into a code, then fills the department list, the VAT
        /// checkbox, the receiver, the customer name and the name label from the session tables.
        /// </summary>
        void ktra_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd aa = Cthuvien.se.Fse_KTRA();

            String huyen = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // For unit 190 the typed text is a short name (ten_tat), swapped for its code through
            // the customer table.
            if (aa.ma_dvi == "190")
            {
                huyen=Cthuvien.se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ten_tat", huyen)]["ma"].ToString();
            }
            // Anything from the first dash on is dropped. For example, "KH001-Cong ty" becomes
            // "KH001", which is written back into the cell and into b_ma_kh_spx.
            if (huyen.IndexOf("-") != -1)
            {
                huyen = huyen.Substring(0, huyen.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = huyen;
                b_ma_kh_spx = huyen;
            }
            String so_bill = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            String so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();

    
            // Unit 631 accepts 6-character codes starting with KG or VT. Any other code found at a
            // row index above zero is refused, and the message shows that row's mo_ta.
            if (aa.ma_dvi == "631")
            {
                if (huyen.Length==6 & (huyen.Substring(0,2)=="KG" || huyen.Substring(0, 2) == "VT"))
                {

                }
                else
                {
                    int r = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", huyen);
                    if (r>0)
                    {
                        System.Windows.Forms.MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:"+ Cthuvien.se.b_dt_ma_kh.Rows[r]["mo_ta"].ToString());
                        return;
                    } 
                }    
            }    
   
            object[] mang = { huyen };
            //lay len don vi
            DataTable dt2 = bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", huyen);
            // The ma_kh column is removed from the filtered departments before binding. The list
            // shows ma and returns ten as its value.
            bang.P_BO_COT(ref dt2, "ma_kh");
            dr_phong.DataSource = (dt2);
            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";
            DataTable dt = bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", huyen);
            String s = Cthuvien.lenh.FHOI_THAMSO("ktra_vat", huyen);// đánh dấu ktra vat
            // The checkbox follows the ktra_vat setting for this customer: ticked only when the
            // setting is "C".
            if (s == "C")
            {
                chk_vat.Checked = true;
            }
            else
            {
                chk_vat.Checked = false;
            }
            // If no customer row matched, Rows[0] throws and the receiver is left unchanged.
            try
            {
                // giao nhận khách hàng
                if (dt.Rows[0]["giaonhan"].ToString().Trim() != "")
                    gr.ActiveRow.Cells["ng_nhan"].Value = dt.Rows[0]["giaonhan"].ToString();
            }
            catch { }
            // next_cell is inside this try, so errors while moving the cursor are also caught by
            // the handler below.
            try
            {
                // For company types 740 and 200 the customer name column is not filled.
                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                {

                }
                else
                {
                    gr.ActiveRow.Cells["ten_kh"].Value = dt.Rows[0]["ten"].ToString();
                }
                if (aa.ma_dvi == "190")
                {
                    gr.ActiveRow.Cells["phong"].Value = dt.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = dt.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {
                // With no matching customer, unit 210 jumps to the tinh column. Other units leave
                // the cursor in place.
                if (aa.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                }
            }
        }
        /// <summary>
        /// Normalises the payment method. For method N it also writes a collection note of the form
        /// "Thu &lt;amount&gt;;" into ghi_chu, then moves the cursor on.
        /// </summary>
        void ktra_ttoan(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd aa = Cthuvien.se.Fse_KTRA();

            String ttoan = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string so_bc = "";
            try
            {
                so_bc = ma_bcuoc.SelectedValue.ToString(); 
            }
            catch
            {
            }
            string cod_chu = "0";
            // The local ttoan keeps the typed value. So an N is reset to C in the cell, yet the N
            // branch below still runs.
            if (ttoan=="C" || ttoan=="T" || ttoan=="P")
            {

            }    
            else
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value="C";

            }

            // On first entry the note gets the invoice amount written in front of the existing
            // text, except at unit 150.
            if (ttoan == "N")
            {
                String ghi_chuthu = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(ghi_chuthu) == false)
                {
                    if (aa.ma_dvi == "150")
                    {

                    }
                    else
                    gr_lke.ActiveRow.Cells["ghi_chu"].Value = ghi_chuthu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    // When the note already holds the marker, the whole note is replaced by a new
                    // marker for the invoice amount plus the COD fee. Units 150 and 550 are left
                    // unchanged.
                    String ghichu = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    ghichu = ghichu.Replace(ghi_chuthu, "");
                    // Example: tien_hd 500000 and cuoc_cod 20000 add up to 520000, which is
                    // formatted by CH_CSO into the new "Thu ...;" marker.
                    double tien = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    ghi_chuthu = "Thu " + chuyen.CH_CSO(tien.ToString(), -1) + ";";
                    if (aa.ma_dvi == "150" || aa.ma_dvi == "550")
                    {

                    }
                    else
                    gr_lke.ActiveRow.Cells["ghi_chu"].Value = ghi_chuthu;
                }
            }
            // The cursor moves on whatever the payment method.
            next_cell(gr, b_so_cot);
        }
       
    }
}
