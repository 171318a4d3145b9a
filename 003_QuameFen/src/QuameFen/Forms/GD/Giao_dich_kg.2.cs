/*
 * Drives cell-by-cell shipment entry in the grid gr_lke. gr_nhap, gr_xem and gr_sua set which
 * columns can be edited for new entry, viewing and editing, and the first two can reset
 * ultraDataSource1 to one blank row. ktra_bp, ktra_kh and ktra_ttoan each check the active cell
 * and, when they accept it, call next_cell. next_cell activates the next visible editable column
 * or, past the last one, calls xuong_dong, which moves to the next row or creates it with values
 * copied from the row above. The counter b_id_dong_moi gives each new row its so_id. b_so_id_sdbs,
 * written by ktra_bp, decides whether xuong_dong advances the grid or focuses the so_hieu control.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using System.Security.Cryptography;
using Cthuvien;
using System.Net.NetworkInformation;
using System.Web;
using Microsoft.SqlServer.Server;
using ClosedXML.Excel;
using System.Net.Http;
using System.Net.Http.Headers;
using Infragistics.Documents.Excel;
using Newtonsoft.Json;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : Cthuvien.fnhap
    {
        #region Formatting cac nhom nghiep vu
        /// <summary>
        /// Puts the grid in view mode. When b_sua is 2, ultraDataSource1 is reset to one blank row,
        /// rebound, and only b_col is made editable; other columns keep whatever activation they
        /// had. Any other b_sua disables every column of band 0.
        /// </summary>
        void gr_xem(UltraGrid gr, string b_col)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.AutoSizeColumns);
                }
                else gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            }
        }

        /// <summary>
        /// Puts the grid in entry mode: every column becomes editable, the data source is reset to
        /// a single blank row with default values, and the cursor starts in b_col of that row.
        /// </summary>
        void gr_nhap(UltraGrid gr, string b_col)
        {
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            // The style changes are wrapped so that a layout without pt_tt or ng_nhan does not
            // stop setup; the failure is ignored.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = ColumnStyle.DropDownList;
            }
            catch
            { }
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            // so_id takes the running counter b_id_dong_moi, which is then advanced so that the
            // next row created in xuong_dong gets a different id.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            // The receiver defaults to the nsd of the logged-in session returned by Fse_KTRA.
            gr.ActiveRow.Cells["ng_nhan"].Value = b_se.nsd;
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu,gr_lke );
            chon_cot(pt_tt, gr_lke);            
            gr.PerformAction(UltraGridAction.AutoSizeColumns);
            // These disables must come after the all-columns AllowEdit loop above, so that
            // tong_cuoc, vat, dthu, phong, ten_kh and p_phi end up read-only. Placed earlier, the
            // loop would re-enable them.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;

            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
        }

        /// <summary>
        /// Puts the grid in edit mode without resetting its data. Exceptions in an iteration are
        /// swallowed, so a missing named column skips only the rest of that iteration, and column i
        /// has already been made editable by then.
        /// </summary>
        void gr_sua(UltraGrid gr)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                    // These settings repeat on every pass, so when the loop reaches p_phi or vat
                    // and enables it, the next statements disable it again. ng_nhan uses DropDown
                    // here, which accepts typed values, unlike the DropDownList of entry mode.
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = ColumnStyle.DropDown;
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        // ma_kh becomes NoEdit unless the FQL_HOI_Q query with these arguments
                        // returns "C".
                        if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        }
                    }
                }
                catch
                {

                }
            }
            gr.PerformAction(UltraGridAction.AutoSizeColumns);
        }
        #endregion
        #region Xử lý control
        /// <summary>
        /// Activates the first column after the active one, up to index b_so_cot - 1, that is both
        /// AllowEdit and visible. Example: from column 3, with column 4 disabled and column 5
        /// hidden, column 6 is activated. Setting b to b_so_cot ends the scan at the first match.
        /// If no such column exists, xuong_dong runs on gr_lke, whatever grid was passed in.
        /// </summary>
        void next_cell(UltraGrid gr, int b_so_cot)
        {
            string b_ten_cot = gr.ActiveCell.Column.Key;
            int b_cot = gr.ActiveCell.Column.Index;
            int b_check = 0;
            for (int b = b_cot + 1; b < b_so_cot; b++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[b].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[b].Hidden == false)
                    {
                        gr.ActiveRow.Cells[b].Activate();
                        gr.PerformAction(UltraGridAction.AutoSizeColumns);
                        b = b_so_cot;
                        b_check = 1;
                    }
                }
            }
            if (b_check == 0) xuong_dong(gr_lke);
        }

        /// <summary>
        /// Only leaves edit mode and refits the columns; the cursor stays in the same cell and
        /// b_so_cot is not used.
        /// </summary>
        void prev_cell(UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.ExitEditMode);
            gr.PerformAction(UltraGridAction.AutoSizeColumns);
        }

        /// <summary>
        /// Moves to the next row, adding one when the cursor is on the last row. b_so_id_sdbs must
        /// hold numeric text for this parse. A value above 100000 sends focus to the so_hieu
        /// control instead of moving within the grid.
        /// </summary>
        void xuong_dong(UltraGrid gr)
        {
            if (Double.Parse(b_so_id_sdbs) > 100000)
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
            }
            else
            {
                chung_tu_tong(gr_lke);
                gr.DataSource = ultraDataSource1;
                // If no cell is active, the exception is swallowed and row 0 is taken as the
                // current row.
                int b_dong = 0;
                try
                {
                    b_dong = gr.ActiveCell.Row.Index;
                }
                catch { }
                if (b_dong >= 0)
                {
                    // The header controls ngay_nh, ma_bcuoc, tui_so, ma_nt, tu_dvi and tinh_gui
                    // are disabled once the cursor moves down a row, so they cannot change under
                    // rows already entered.
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.BelowCell);
                }
                else if (!gr.ActiveRow.HasNextSibling())
                {
                    // A new row inherits cells 2 through b_so_cot - 9 from the current row; with
                    // b_so_cot at 20, cells 2 to 11 are copied. pt_tt and ng_nhan are copied by
                    // name wherever they sit, while vung_sau, cuoc_bs and cod are reset for the
                    // new row.
                    ultraDataSource1.Rows.Add();
                    for (int i = 2; i <= b_so_cot - 9; i++)
                    {
                        gr.Rows[b_dong + 1].Cells[i].Value = gr.Rows[b_dong].Cells[i].Value;
                    }
                    gr.Rows[b_dong + 1].Cells["pt_tt"].Value = gr.Rows[b_dong].Cells["pt_tt"].Value;
                    gr.Rows[b_dong + 1].Cells["ng_nhan"].Value = gr.Rows[b_dong].Cells["ng_nhan"].Value;
                    gr.Rows[b_dong + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[b_dong + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[b_dong + 1].Cells["cod"].Value = "0";
                    // so_id may already have been copied with the range above; only a blank one
                    // receives the next counter value.
                    if (gr.Rows[b_dong + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[b_dong + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }
                }
                Cthuvien.grid2.P_DAT_STT(gr_lke);
                // Row b_dong + 1 is activated in both branches, so after BelowCell the cursor
                // still ends on the so_hieu cell of the next row.
                gr.Rows[b_dong + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                b_xoa_dong = "C";
                if (gr.ActiveCell.Value.ToString() == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[b_dong].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch { }
                }
                gr.PerformAction(UltraGridAction.AutoSizeColumns);
            }

        }
        #region Control ca nhan
        /// <summary>
        /// Puts the cursor back on column b_cot of the active row. If that throws, as it does when
        /// no row is active, it falls back to the first row.
        /// </summary>
        private void cot_act(Infragistics.Win.UltraWinGrid.UltraGrid b_gr, string b_cot)
        {
            try
            {
                b_gr.ActiveRow.Cells[b_cot].Activate();
            }
            catch
            {
                b_gr.Rows[0].Cells[b_cot].Activate();
            }
            b_gr.PerformAction(UltraGridAction.AutoSizeColumns);
        }

        #endregion
        #region Xử lý chuyển
        /// <summary>
        /// Validates the bill number in column b_cot of the active row, then either calls next_cell
        /// or keeps the cursor on the bill. It also stores the row's so_id in b_so_id_sdbs, which
        /// xuong_dong and the fill step below read.
        /// </summary>
        void ktra_bp(UltraGrid gr, string b_cot)
        {
            string b_so_hieu = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string b_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            b_so_id_sdbs = b_id;
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            if (b_se.ma_dvi == "610" || b_se.ma_dvi == "611" || b_se.ma_dvi == "590" || b_se.ma_dvi == "591")
            {
                // For units 610, 611, 590 and 591, a bill that is blank or starts with "A" skips
                // the check digit. Any other bill must have 8 characters, and the six digits at
                // positions 2 to 7, taken mod 7, must equal the last digit. For example, 123456 %
                // 7 = 4, so X1234564 passes and X1234565 fails.
                if (b_so_hieu == "" || b_so_hieu.Substring(0, 1).ToUpper() == "A")
                {
                }
                else
                {
                    if (b_so_hieu.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        int b_bc = int.Parse(b_so_hieu.Substring(1, 6));
                        int b_bp = int.Parse(b_so_hieu.Substring(7, 1));
                        int b_tinh = b_bc % 7;
                        if (b_tinh != b_bp)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
  
            // A blank bill moves on only when chk_bill_td is checked; otherwise the cursor stays.
            // This return, like the earlier ones, also skips the b_chuyen_hang reset at the end.
            if(b_so_hieu == "")
            {
                if (chk_bill_td.Checked == false) return;
                next_cell(gr_lke, b_so_cot);
            }    
            else
            {
                int b_dk = 0;
                // The count includes the active row itself, so more than one match means another
                // row already holds this bill, and the cell is then cleared.
                for (int b = 0; b < gr.Rows.Count; b++)
                {
                    if (gr.Rows[b].Cells[b_cot].Text.ToString() == b_so_hieu)
                    {
                        b_dk++;
                    }
                }
                if (b_dk > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int b_dongc = gr.ActiveRow.Index;
                    gr.Rows[b_dongc].Cells[b_cot].Value = "";
                    return;
                }
                // A null SelectedValue makes ToString throw. The catch then accepts the missing
                // selection only when FQL_KTRA("khai_thac") returns "C".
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
                string b_ngay_nh = "";
                b_ngay_nh = chuyen.CNG_CSO(ngay_nh.Text);
                Object[] b_ar2 = new object[] { b_so_hieu, b_ngay_nh };
                string b_tt = "1";
                string b_ma_kh = "";
                string b_ktra = "0";
                b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                string b_id_ktra = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                // The database check runs only for a blank so_id, a so_id below 100000, or a blank
                // ma_kh. Otherwise b_tt stays "1" and the cursor moves on: so_id 100250 with ma_kh
                // filled skips the query. The || order keeps double.Parse away from a blank id.
                // CPN_KTRA_BP_1 returns the status in column 0 and the customer code in column 1.
                if (b_id_ktra == "" || double.Parse(b_id_ktra) < 100000 || b_ma_kh == "")
                {
                    System.Data.DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(b_ar2, "CPN_KTRA_BP_1");
                    b_tt = b_dt.Rows[0][0].ToString();
                    b_ma_kh = b_dt.Rows[0][1].ToString();
                    // For units 802, 803 and 804, a "1" in column 2 turns a row whose so_id is
                    // below 100000 into status "0". For other units, an id above 100000 forces
                    // status "1".
                    if (b_se.ma_dvi == "802" || b_se.ma_dvi == "803" || b_se.ma_dvi == "804")
                    {
                        b_ktra = b_dt.Rows[0][2].ToString();
                        if (Double.Parse(b_so_id_sdbs) < 100000 & b_ktra == "1") b_tt = "0";
                    }
                    else
                    {
                        if (Double.Parse(b_so_id_sdbs) > 100000) b_tt = "1";
                    }
                }
                // With b_nhap_kh set to "C", ma_kh comes from the selected ten_ctu row; status "4"
                // below then overwrites it with the database value.
                if (b_nhap_kh == "C") gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
                // "0" and "5" show an error and keep the cursor on the bill, and "1" and "2" move
                // on. "3" moves on with a cleared ma_kh only for units 802, 803, 804 and 550. Any
                // status not listed neither moves the cursor nor shows a message.
                switch (b_tt)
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
                        if (b_se.ma_dvi == "802" || b_se.ma_dvi == "803" || b_se.ma_dvi == "804" || b_se.ma_dvi == "550" )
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

                    case "4":
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                        // For these units the ma_kh column is locked and recoloured, so NoEdit
                        // cells still read black on white. The customer's name from b_dt_ma_kh is
                        // put in front of the ten_huyen text.
                        if (b_se.ma_dvi == "250"|| b_se.ma_dvi =="251" || b_se.ma_dvi == "252" || b_se.ma_dvi == "253" || b_se.ma_dvi == "254" || b_se.ma_dvi == "255" || b_se.ma_dvi == "610" || b_se.ma_dvi == "611" || b_se.ma_dvi == "590" || b_se.ma_dvi == "591")
                        {
                            ma_kh.Checked = false;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            int b_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                            ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_dong]["ten"].ToString() + " : " + ten_huyen.Text;
                        }
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "5":
                        MessageBox.Show("Loi: Bill khong hop le");
                        cot_act(gr_lke, b_cot);
                        break;
                }
                // Blank cells of the active row are filled from the row above. The active row is
                // read after the switch, so if next_cell ran past the last column and xuong_dong
                // moved down, the new row is the one filled. Row 0 is skipped because it has no
                // row above it.
                if (b_so_id_sdbs != "0")
                {
                    int b_so = gr.ActiveRow.Index;
                    if (b_so > 0)
                    {
                        if (gr.Rows[b_so].Cells["pt_tt"].Value.ToString() == "")
                        {
                            gr.Rows[b_so].Cells["pt_tt"].Value = gr.Rows[b_so - 1].Cells["pt_tt"].Value;
                        }
                        if (gr.Rows[b_so].Cells["ng_nhan"].Value.ToString() == "")
                        {
                            gr.Rows[b_so].Cells["ng_nhan"].Value = gr.Rows[b_so - 1].Cells["ng_nhan"].Value;
                        }
                        // kluong counts as empty only when its text is exactly "0.000000"; units
                        // 740, 741 and 743 keep the row's own kluong.
                        if (gr.Rows[b_so].Cells["kluong"].Value.ToString() == "0.000000")
                        {
                            if (b_se.ma_dvi != "740" & b_se.ma_dvi != "741" & b_se.ma_dvi != "743")
                            {
                                gr.Rows[b_so].Cells["kluong"].Value = gr.Rows[b_so - 1].Cells["kluong"].Value;
                            }
                        }
                        if (gr.Rows[b_so].Cells["ma_kh"].Value.ToString() == "")
                        {
                            gr.Rows[b_so].Cells["ma_kh"].Value = gr.Rows[b_so - 1].Cells["ma_kh"].Value;
                        }
                        if (gr.Rows[b_so].Cells["tinh"].Value.ToString() == "")
                        {
                            gr.Rows[b_so].Cells["tinh"].Value = gr.Rows[b_so - 1].Cells["tinh"].Value;
                        }
                        if (gr.Rows[b_so].Cells["loai_bp"].Value.ToString() == "")
                        {
                            gr.Rows[b_so].Cells["loai_bp"].Value = gr.Rows[b_so - 1].Cells["loai_bp"].Value;
                        }
                        // Units 120 and 550 set bill_dtac to the row's own so_hieu when it is
                        // blank or "0".
                        if (b_se.ma_dvi == "120" || b_se.ma_dvi == "550")
                        {
                            if (gr.Rows[b_so].Cells["bill_dtac"].Value.ToString() == "" || gr.Rows[b_so].Cells["bill_dtac"].Value.ToString() == "0")
                            {
                                gr.Rows[b_so].Cells["bill_dtac"].Value = gr.Rows[b_so].Cells["so_hieu"].Value.ToString();
                            }
                        }
                    }
                }

            }
            // With b_chuyen_hang at "1", the stored id is reset to "0", so the parse in xuong_dong
            // sees 0 and rows advance normally.
            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0";
            }
        }

        /// <summary>
        /// Resolves the customer code typed in column b_cot, loads dr_phong and chk_vat, fills the
        /// name and receiver, and moves on. An unknown code leaves the cursor where it is.
        /// </summary>
        void ktra_kh(UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            string b_ma_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // Unit 190 types the ten_tat value, which is swapped for the matching ma before any
            // lookup.
            if (b_se.ma_dvi == "190")
            {
                b_ma_kh = Cthuvien.se.b_dt_ma_kh.Rows[Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ten_tat", b_ma_kh)]["ma"].ToString();
            }
            // Text from the hyphen onward is dropped: AB12-xyz becomes AB12, which is written back
            // to the cell and kept in b_ma_kh_spx.
            if (b_ma_kh.IndexOf("-") != -1)
            {
                b_ma_kh = b_ma_kh.Substring(0, b_ma_kh.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                b_ma_kh_spx = b_ma_kh;
            }
            string b_so_hd = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // Unit 631 accepts six-character codes starting with KG or VT. Any other code found in
            // b_dt_ma_kh at a row index above 0 is refused with a message carrying that row's
            // mo_ta, and the method returns.
            if (b_se.ma_dvi == "631")
            {
                if (b_ma_kh.Length == 6 & (b_ma_kh.Substring(0, 2) == "KG" || b_ma_kh.Substring(0, 2) == "VT"))
                {

                }
                else
                {
                    int b_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
                    if (b_dong > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + Cthuvien.se.b_dt_ma_kh.Rows[b_dong]["mo_ta"].ToString());
                        return;
                    }
                }
            }


            Object[] b_ng2 = { b_ma_kh };
            // dr_phong is bound to the b_dt_phong_kh rows for this code, with the ma_kh column
            // removed after filtering.
            System.Data.DataTable b_dt2 = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", b_ma_kh);
            Cthuvien.bang.P_BO_COT(ref b_dt2, "ma_kh");
            dr_phong.DataSource = b_dt2;
            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";
            System.Data.DataTable b_dt1 = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
            // chk_vat follows the ktra_vat parameter for this customer and is checked only when
            // that parameter is "C".
            string b_ktra_vat = Cthuvien.lenh.FHOI_THAMSO("ktra_vat", b_ma_kh);
            if(b_ktra_vat == "C")
            {
                chk_vat.Checked = true;
            }
            else
            {
                chk_vat.Checked = false;
            }
            // An empty lookup throws here and is ignored, and a blank giaonhan is skipped; in both
            // cases ng_nhan keeps its value.
            try
            {
                if (b_dt1.Rows[0]["giaonhan"].ToString().Trim()!="")gr.ActiveRow.Cells["ng_nhan"].Value = b_dt1.Rows[0]["giaonhan"].ToString();
            }
            catch
            {

            }
            // When b_dt1 is empty, Rows[0] throws, so the name filling and next_cell are skipped,
            // and only unit 210 then jumps to the tinh column. An exception from next_cell lands
            // in the same catch.
            try
            {
                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                {
                }
                else
                {
                    gr.ActiveRow.Cells["ten_kh"].Value = b_dt1.Rows[0]["ten"].ToString();
                }
                if (b_se.ma_dvi == "190")
                {
                    gr.ActiveRow.Cells["phong"].Value = b_dt1.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = b_dt1.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {
                if (b_se.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.AutoSizeColumns);
                }
            }
        }

        /// <summary>
        /// Normalises pt_tt and, for "N", maintains a collection note in ghi_chu before moving on.
        /// </summary>
        void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            string b_ttoan = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string tuyen_phat = "";
            try
            {
                tuyen_phat = ma_bcuoc.SelectedValue.ToString();
            }
            catch
            {
            }
            string b_chenh = "0";
            // Anything other than C, T or P is stored as "C". The local b_ttoan keeps the typed
            // value, though, so an "N" entry is saved as "C" and still drives the note below.
            if (b_ttoan == "C" || b_ttoan == "T" || b_ttoan == "P")
            {
            }
            else
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
            // On the first pass, "Thu" with the CH_CSO form of tien_hd is put in front of ghi_chu,
            // except for unit 150. When that note is already present, a new note is built from
            // tien_hd plus cuoc_cod and replaces all of ghi_chu, except for units 150 and 550.
            // Example: tien_hd 500000 and cuoc_cod 20000 give a note built from 520000.
            if (b_ttoan == "N")
            {
                string b_mota = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), (-1)) + ";";
                if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_mota) == false)
                {
                    if(b_se.ma_dvi == "150")
                    {

                    }
                    else
                    gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_mota + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    string b_remove = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    b_remove = b_remove.Replace(b_mota, "");
                    double b_recod = Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    b_mota = "Thu " + chuyen.CH_CSO(b_recod.ToString(), (-1)) + ";";

                    if (b_se.ma_dvi == "150"|| b_se.ma_dvi == "550")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_mota;
                }
            }
            next_cell(gr, b_so_cot);
        }
        #endregion
        #endregion
    }
}
