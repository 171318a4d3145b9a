/*
 * Partial form logic for a line-entry grid of shipments, where each row is keyed by a bill number
 * (so_hieu) and carries a customer, payment method and weights, all bound to ultraDataSource1.
 * gr_nhap, gr_sua and gr_xem set which columns are editable for the add, edit and view modes. As
 * the user finishes a cell, ktra_bp, ktra_kh and ktra_ttoan check that cell's value and then call
 * next_cell. next_cell jumps to the next editable visible column, or calls xuong_dong to move to
 * or create the next row. The shared fields b_so_id_sdbs, b_id_dong_moi and b_so_cot link these
 * steps.
 */
using System;
using System.Windows.Forms;
using Cthuvien;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System.Drawing;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300 : fnhap
    {
        /// <summary>
        /// When b_sua is 2, the grid is rebound to a single empty row and only column b_col is set
        /// editable; other columns keep whatever activation they had. For any other b_sua value,
        /// every column in band 0 becomes NoEdit.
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
                    gr.PerformAction(UltraGridAction.AppendRow);
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.NoEdit;

            }
        }
        /// <summary>
        /// Prepares the grid for a new entry. It makes every column editable, resets the source to
        /// one row seeded with defaults, and then locks the computed and looked-up columns. The
        /// locking runs last, so those columns stay read-only.
        /// </summary>
        void gr_nhap(UltraGrid gr, string b_col)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();

            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }

            // The dropdown styles are set inside a try whose catch is empty, so a grid lacking
            // pt_tt or ng_nhan still gets through setup.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch { }

            // Clearing and re-adding leaves exactly one row, so Rows[0] below is the row being
            // entered.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();

            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            // b_id_dong_moi is a running counter, so each new row gets the next id. It is bumped
            // right after use so the next row never reuses the same id.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.DisplayLayout.Bands[0].Columns["dien_thoai"].CellActivation = Activation.AllowEdit;
            gr.DisplayLayout.Bands[0].Columns["quan_huyen"].CellActivation = Activation.AllowEdit;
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
            gr.PerformAction(UltraGridAction.AppendRow);

            // These columns are set NoEdit after the earlier loop made every column editable, so
            // they end up read-only for the user.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;
        }
        /// <summary>
        /// Re-enables editing on an existing grid. Each pass opens column i and then forces p_phi
        /// and vat back to NoEdit. Example: when i reaches p_phi's own index, AllowEdit is set and
        /// then immediately overridden, so p_phi ends read-only.
        /// </summary>
        void gr_sua(UltraGrid gr)
        {

            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                // The try wraps the whole iteration, so if a named column is missing, the rest of
                // that pass is skipped, including the ma_kh check. The loop still goes on to the
                // next column.
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        // ma_kh stays editable only when the FQL_HOI_Q query for these arguments
                        // returns "C". Any other answer disables the column.
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                        }
                    }
                }
                catch { }

            }
            gr.PerformAction(UltraGridAction.AppendRow);

        }
        /// <summary>
        /// Scans from the column after the active one up to b_so_cot-1 and activates the first
        /// column that is both AllowEdit and not hidden. Example: active index 3, column 4 NoEdit,
        /// column 5 hidden, column 6 editable and visible, so column 6 is activated. Columns set to
        /// Disabled are skipped, because only AllowEdit matches.
        /// </summary>
        void next_cell(UltraGrid gr, int b_so_cot)
        {
            string b_cot = gr.ActiveCell.Column.Key;
            int b_so = gr.ActiveCell.Column.Index;
            int i_off_next = 0;
            for (int i = b_so + 1; i < b_so_cot; i++)
            {

                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.AppendRow);
                        // Setting i to b_so_cot ends the loop after the first match. i_off_next
                        // records that a cell was found.
                        i = b_so_cot;
                        i_off_next = 1;
                    }
                }
            }
            // When no editable column remains to the right, control passes to xuong_dong on
            // gr_lke, whatever grid was passed in.
            if (i_off_next == 0) xuong_dong(gr_lke);
        }

        void prev_cell(UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.PrevCell);
            gr.PerformAction(UltraGridAction.AppendRow);
        }

        /// <summary>
        /// Moves focus to the next row, or creates it. When b_so_id_sdbs (the so_id saved by
        /// ktra_bp) is above 100000, focus goes back to the so_hieu box instead. b_so_id_sdbs must
        /// hold a numeric string here, or double.Parse throws.
        /// </summary>
        void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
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
                int b_index = 0;




                try
                {
                    // If there is no active cell, the exception is swallowed and b_index stays 0,
                    // so row 0 is treated as the current row.
                    b_index = gr.ActiveCell.Row.Index;
                }
                catch { };

                if (b_index >= 0)
                {
                    // Once a row index is known, these header fields are disabled so they can't
                    // change while lines are being entered.
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }

                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.BelowRow);
                }
                else if (!gr.ActiveRow.HasNextSibling())
                {
                    // A new row is added only when the current row is the last one. The new row
                    // inherits columns 2 through b_so_cot-9 from the row above. Example: with
                    // b_so_cot = 20, columns 2..11 are copied.
                    ultraDataSource1.Rows.Add();
                    for (int i = 2; i <= b_so_cot - 9; i++)
                    {
                        gr.Rows[b_index + 1].Cells[i].Value = gr.Rows[b_index].Cells[i].Value;
                    }
                    gr.Rows[b_index + 1].Cells["pt_tt"].Value = gr.Rows[b_index].Cells["pt_tt"].Value;
                    gr.Rows[b_index + 1].Cells["ng_nhan"].Value = gr.Rows[b_index].Cells["ng_nhan"].Value;
                    // These per-shipment fields are reset rather than copied, so surcharge and COD
                    // values don't carry over to the next bill.
                    gr.Rows[b_index + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[b_index + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[b_index + 1].Cells["cod"].Value = "0";

                    // Copied rows may already have an so_id. A fresh id is drawn from
                    // b_id_dong_moi only when the cell is empty.
                    if (gr.Rows[b_index + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[b_index + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }

                }
                grid2.P_DAT_STT(gr_lke);
                // After either branch, row b_index+1 is made active and focus lands on its so_hieu
                // cell, ready for the next bill number.
                gr.Rows[b_index + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                b_xoa_dong = "C";
                // When so_hieu is empty, the cell is given loc_so of the previous row's bill and
                // then set to "". The cell ends empty, and any exception from loc_so is swallowed.
                if (gr.ActiveCell.Value.ToString() == "")
                {
                    try
                    {


                        gr.ActiveCell.Value = loc_so(gr.Rows[b_index].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch { };
                }
                gr.PerformAction(UltraGridAction.AppendRow);
            }


        }

        /// <summary>
        /// Puts focus back on column b_cot, for example after a rejected bill. If the active row
        /// can't be used, the catch falls back to row 0.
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
            b_gr.PerformAction(UltraGridAction.AppendRow);
        }
        #region bill - sau
        /// <summary>
        /// Checks the bill number just typed into column b_cot. It tests the format for some units,
        /// rejects duplicates in the grid, and asks CPN_KTRA_BP_1 for the bill's status. Then it
        /// advances focus or shows an error and keeps focus. It also fills blank fields from the
        /// row above.
        /// </summary>
        void ktra_bp(UltraGrid gr, string b_cot)
        {

            string b_so_hieu = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string b_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // b_so_id_sdbs is shared with xuong_dong: an id above 100000 makes xuong_dong refocus
            // so_hieu instead of moving on.
            b_so_id_sdbs = b_id;
            if (b_id.Length > 10)
            {
                if (b_so_hieu_cu != b_so_hieu)
                {
                }
            }

            #region check bill format
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();

            if (b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591")
            {
                // For these units, bills not starting with 'A' (case-insensitive) must be 8
                // characters long, with the last digit equal to digits 2–7 mod 7. Example:
                // "X1234564" has 123456 % 7 = 4, which matches the final 4, so it passes.
                if (b_so_hieu.Substring(0, 1).ToUpper() != "A")
                {
                    if (b_so_hieu.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    else
                    {
                        try
                        {
                            int a = int.Parse(b_so_hieu.Substring(1, 6));
                            int b = int.Parse(b_so_hieu.Substring(7, 1));
                            int c = a % 7;

                            if (c != b)
                            {
                                MessageBox.Show("lỗi:Bill không hợp lệ");
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A non-numeric bill only shows the exception text here. Processing
                            // then continues, because this catch does not return.
                            MessageBox.Show(ex.Message);
                        }

                    }

                }
            }
            #endregion
            if (b_nsd.ma_dvi == "440") { }
            // An empty bill stops here unless chk_bill_td is checked, in which case focus just
            // moves on.
            if (b_so_hieu == "")
            {
                if (chk_bill_td.Checked == false) return;

                next_cell(gr_lke, b_so_cot);
            }
            else
            {
                int n_d = 0;
                // The count includes the active row itself, so n_d > 1 means another row already
                // holds the same bill. That duplicate is cleared in the active row.
                for (int i = 0; i < gr.Rows.Count; i++)
                {
                    if (gr.Rows[i].Cells[b_cot].Text.ToString() == b_so_hieu)
                    {
                        n_d++;
                    }
                }

                if (n_d > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int id = gr.ActiveRow.Index;
                    gr.Rows[id].Cells[b_cot].Value = "";
                    return;
                }
                try
                {
                    // An empty rate-table choice is rejected. If SelectedValue is null, ToString
                    // throws. Entry then continues only when FQL_KTRA("khai_thac") returns "C".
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

                string b_doi;

                b_doi = "";


                // The stored procedure takes the bill number and the entry date as converted by
                // CNG_CSO.
                b_doi = Cthuvien.chuyen.CNG_CSO(ngay_nh.Text);

                object[] M_name =
                        {
                                      b_so_hieu,b_doi
                                 };
                string b_nhan2 = "1";
                string b_timm = "";
                b_timm = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                string b_tem = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                // The server check runs when the row has no so_id, an so_id below 100000, or no
                // customer. Otherwise b_nhan2 stays "1" and the bill is accepted as is. Column 0
                // of the result is the status and column 1 is the customer code.
                if ((b_tem == "" || double.Parse(b_tem) < 100000) || b_timm == "")
                {
                    DataTable Check = Cthuvien.dbsql.Fdt_LKE(M_name, "CPN_KTRA_BP_1");


                    b_nhan2 = Check.Rows[0][0].ToString();
                    b_timm = Check.Rows[0][1].ToString();
                    // An so_id above 100000 overrides the server status with "1", so such a row is
                    // never rejected here.
                    if (double.Parse(b_so_id_sdbs) > 100000) b_nhan2 = "1";
                }
                if (b_nhap_kh == "C") gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
                // Each status handled here ends in either cot_act (stay on the bill cell) or
                // next_cell (move on). A status code not listed leaves focus where it is.
                switch (b_nhan2)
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
                        // Status 4 brings a customer code from the server. For the listed units
                        // that code is locked into ma_kh, shown in normal colours even while
                        // disabled, and its name is put in front of ten_huyen.
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = b_timm;
                        switch (b_nsd.ma_dvi)
                        {
                            case "250":
                            case "251":
                            case "252":
                            case "253":
                            case "254":
                            case "255":
                            case "610":
                            case "611":
                            case "590":
                            case "591":
                                ma_kh.Checked = false;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                                int k = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_timm);
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;

                                ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[k]["ten"].ToString() + " : " + ten_huyen.Text;
                                next_cell(gr_lke, b_so_cot);
                                break;
                            default:
                                next_cell(gr_lke, b_so_cot);
                                break;
                        }

                        break;
                    case "5":
                        MessageBox.Show("Loi: Bill khong hop le");
                        cot_act(gr_lke, b_cot);
                        break;
                }

                #region repleace width other
                // The active row is read after the switch, so it is whichever row next_cell left
                // active. Row 0 is skipped because it has no row above to copy from.
                if (b_so_id_sdbs != "0")
                {

                    int b_row_n = gr.ActiveRow.Index;
                    if (b_row_n > 0)
                    {
                        if (gr.Rows[b_row_n].Cells["pt_tt"].Value.ToString() == "")
                        {
                            gr.Rows[b_row_n].Cells["pt_tt"].Value = gr.Rows[b_row_n - 1].Cells["pt_tt"].Value;
                        }
                        if (gr.Rows[b_row_n].Cells["ng_nhan"].Value.ToString() == "")
                        {
                            gr.Rows[b_row_n].Cells["ng_nhan"].Value = gr.Rows[b_row_n - 1].Cells["ng_nhan"].Value;
                        }
                        // Weights compare against "0.000000", the string form of an unset weight.
                        // Units 740, 741 and 743 keep the zero instead of copying the previous
                        // weight.
                        if (gr.Rows[b_row_n].Cells["kluong_qd"].Value.ToString() == "0.000000")

                        {

                            if (b_nsd.ma_dvi != "740" & b_nsd.ma_dvi != "741" & b_nsd.ma_dvi != "743")
                            {

                                gr.Rows[b_row_n].Cells["kluong_qd"].Value = gr.Rows[b_row_n - 1].Cells["kluong_qd"].Value;
                            }
                        }
                        if (gr.Rows[b_row_n].Cells["kluong"].Value.ToString() == "0.000000")
                        {
                            if (b_nsd.ma_dvi != "740" & b_nsd.ma_dvi != "741" & b_nsd.ma_dvi != "743")
                            {

                                gr.Rows[b_row_n].Cells["kluong"].Value = gr.Rows[b_row_n - 1].Cells["kluong"].Value;
                            }
                        }
                        if (gr.Rows[b_row_n].Cells["ma_kh"].Value.ToString() == "")
                        {
                            gr.Rows[b_row_n].Cells["ma_kh"].Value = gr.Rows[b_row_n - 1].Cells["ma_kh"].Value;
                        }
                        if (gr.Rows[b_row_n].Cells["tinh"].Value.ToString() == "")
                        {
                            gr.Rows[b_row_n].Cells["tinh"].Value = gr.Rows[b_row_n - 1].Cells["tinh"].Value;
                        }
                        if (gr.Rows[b_row_n].Cells["loai_bp"].Value.ToString() == "")
                        {

                            gr.Rows[b_row_n].Cells["loai_bp"].Value = gr.Rows[b_row_n - 1].Cells["loai_bp"].Value;

                        }
                    }
                }
                #endregion
            }
            // b_so_id_sdbs is reset after the fill-in block has used it. The reset therefore only
            // affects later callers such as xuong_dong. Early returns above skip it.
            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0"; //khong hop le
            }


        }
        /// <summary>
        /// Checks the customer code in column b_cot. It normalises the code, binds that customer's
        /// departments to dr_phong and sets the VAT flag. It copies the customer's name and
        /// delivery person into the row, then advances. If the code is not found, focus does not
        /// advance.
        /// </summary>
        void ktra_kh(UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();


            string b_ma_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            if (b_nsd.ma_dvi == "190")
            {
                // Unit 190 types the short name (ten_tat); it is mapped here to the real code via
                // b_dt_ma_kh.
                b_ma_kh = Cthuvien.se.b_dt_ma_kh.Rows[Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ten_tat", b_ma_kh)]["ma"].ToString();
            }
            #region KHTC210518 PLUS
            // Only the part before the first '-' is kept. Example: "KH001-ABC" becomes "KH001",
            // which is written back to ma_kh and saved in b_ma_kh_spx.
            if (b_ma_kh.IndexOf("-") != -1)
            {
                b_ma_kh = b_ma_kh.Substring(0, b_ma_kh.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                b_ma_kh_spx = b_ma_kh;
            }

            #endregion

            string b_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();


            string b_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();

            if (b_nsd.ma_dvi == "631") //Phan mem chuyen phat nhanh
            {
                //KG: khach le khong giao thu
                //VT: vuot tra
                if (b_ma_kh.Length == 6 && (b_ma_kh.Substring(0, 2) == "KG" || b_ma_kh.Substring(0, 2) == "VT"))
                {
                }
                else
                {
                    //kiem tra xem mã khách cũ phải đổi qua mã mới
                    var index = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
                    //kiem tra neu tim thay ma khach hang bi thay doi
                    if (index > 0)
                    {
                        // For unit 631, apart from 6-character KG/VT codes, a code found in
                        // b_dt_ma_kh at an index above zero is rejected with that row's mo_ta
                        // text.
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[index]["mo_ta"].ToString());
                        return;
                    }
                }
            }
            #region ma_kh


            object[] M_name =
                            {
                                      b_ma_kh
                                 };
            // The department dropdown lists only rows for this customer. ma_kh is dropped from the
            // filtered table before binding.
            DataTable C_dong = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", b_ma_kh);
            bang.P_BO_COT(ref C_dong, "ma_kh");
            dr_phong.DataSource = C_dong;
            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";

            // khtc174: kiem tra khách hàng bắt buộc VAT
            DataTable b_ktvat = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b_ma_kh);
            // chk_vat follows the ktra_vat setting for this customer and is cleared for any answer
            // other than "C".
            var k_vat = lenh.FHOI_THAMSO("ktra_vat", b_ma_kh);
            if (k_vat == "C")
            {
                chk_vat.Checked = true;
            }
            else
            {
                chk_vat.Checked = false;
            }
            #endregion
            // If the customer has no row in b_ktvat, Rows[0] throws, and the empty catch leaves
            // ng_nhan unchanged.
            try
            {
                if (b_ktvat.Rows[0]["giaonhan"].ToString().Trim() != "")
                    gr.ActiveRow.Cells["ng_nhan"].Value = b_ktvat.Rows[0]["giaonhan"].ToString();
            }
            catch { }

            // Any failure in this block, such as an unknown customer, skips next_cell. For unit
            // 210 focus jumps to the tinh cell instead; other units stay on the current cell.
            try
            {
                if (b_kieu_cty == "740"||b_kieu_cty == "200") //bỏ qua kiểm tra tên kh
                {

                }
                else
                {
                    gr.ActiveRow.Cells["ten_kh"].Value = b_ktvat.Rows[0]["ten"].ToString();
                }
                if (b_nsd.ma_dvi == "190")
                {
                    gr.ActiveRow.Cells["phong"].Value = b_ktvat.Rows[0]["ten"].ToString() ;
                }
                    ten_huyen.Text = b_ktvat.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception EX)
            {
                switch (b_nsd.ma_dvi)
                {
                    case "210":
                      gr_lke.ActiveRow.Cells["tinh"].Activate();
                      gr_lke.PerformAction(UltraGridAction.AppendRow);
                        break;
                    default:

                        break;
                }

            }

        }
        /// <summary>
        /// Normalises the payment method and maintains the "Thu …;" collection note in ghi_chu,
        /// then moves on with next_cell.
        /// </summary>
        void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            // TT is captured before the normalisation below. Example: with "N", the cell is
            // rewritten to "C", but the TT == "N" branch still runs on the captured value.
            var TT = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string b_ma_bcuoc = "";
            try
            {
                b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
            }
            catch
            {

            }
            string b_cuoc_ttu = "0";
            #region pt_tt
            if (TT != "C" && TT != "T" && TT != "P") //Cod, THH
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
            #endregion
            if (TT == "N")
            {
                // The note uses tien_hd formatted by CH_CSO. If ghi_chu lacks the note, it is
                // prefixed to the existing text, except for unit 150.
                var hdfix = "Thu "+ Cthuvien.chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
             
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(hdfix))
                {
                    if (b_nsd.ma_dvi == "150")
                    {

                    }
                    else
                    gr_lke.ActiveRow.Cells["ghi_chu"].Value = hdfix + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    var gc = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    gc = gc.Replace(hdfix, "");
                    // If the note is already present, ghi_chu is replaced by a new note whose
                    // amount is tien_hd plus cuoc_cod. Example: 100000 and 20000 give a note built
                    // from 120000. Units 150 and 550 keep their text unchanged.
                    double b_dou = Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    hdfix = "Thu " + Cthuvien.chuyen.CH_CSO(b_dou.ToString(), -1) + ";";
                   
                    if (b_nsd.ma_dvi == "150"||b_nsd.ma_dvi== "550")
                    {

                    }
                    else
                    gr_lke.ActiveRow.Cells["ghi_chu"].Value = hdfix ;
                }
            }
         // Focus advances after every path, whatever payment method was entered.
         next_cell(gr, b_so_cot);
        }

        #endregion
    }
}
