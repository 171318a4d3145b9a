/*
 * Handles keyboard-driven entry of consignment rows in a grid bound to ultraDataSource1. gr_nhap
 * and gr_sua set which columns can be edited. next_cell moves the cursor right to the next
 * editable, visible column; past the last one, xuong_dong moves to the row below or appends a new
 * one. ktra_bp checks the number typed in the active row and then either puts the cursor back on
 * that cell or calls next_cell. The counter b_id_dong_moi supplies so_id for new rows, and
 * b_so_id_sdbs chooses between adding grid rows and refocusing the so_hieu box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Cthuvien;
using Newtonsoft.Json;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;
using DevComponents.DotNetBar;

namespace QuameFen.Forms.GD
{ 
	public partial class giao_dich_ad : fnhap
	{
        /// <summary>
        /// When b_sua is 2, rebinds the grid to a single blank row and opens column b_col for
        /// editing. Otherwise it disables every column. The loop runs once per column, so in the
        /// b_sua == 2 case the reset repeats but still ends with exactly one blank row, and the
        /// other columns keep their current activation.
        /// </summary>
        private void gr_xem(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.EnterEditMode);
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
        }

        /// <summary>
        /// Starts a fresh entry: every column becomes editable, the data source is cleared to one
        /// row, and that row gets its defaults and the next so_id.
        /// </summary>
        private void gr_nhap(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            se.se_nsd nd;

            nd = se.Fse_KTRA();

            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {

                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            // Wrapped in try so a layout without a pt_tt column does not stop the rest of the
            // setup.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch { }

            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            // so_id comes from the counter, which is then incremented so the next row added by
            // xuong_dong gets a different value.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;

            b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["ng_nhan"].Value = nd.nsd;
            // Each of these form controls is passed to chon_cot together with gr_lke, one call per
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

            gr.PerformAction(UltraGridAction.EnterEditMode);
            // The calculated and looked-up columns are disabled after all columns were enabled
            // above, so these six stay read-only while the rest of the row is editable.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
        }

        /// <summary>
        /// Opens every column for editing an existing row, except ma_kh, which becomes NoEdit
        /// unless lenh.FQL_HOI_Q("CPN", "NBO", "M") returns "C". The try sits inside the loop, so
        /// an error on one column skips only the remaining steps for that column.
        /// </summary>
        private void gr_sua(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            for (int j = 0; j < gr.DisplayLayout.Bands[0].Columns.Count; j++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[j].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    if (gr.DisplayLayout.Bands[0].Columns[j].Key == "ma_kh")
                    {
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        }
                    }
                }
                catch { }
            }

            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Scans the columns to the right of the active cell, up to index b_so_cot - 1, and
        /// activates the first one that is both AllowEdit and not hidden. Setting i to b_so_cot
        /// ends the loop at the first match. Example: with the active cell at index 3, column 4
        /// disabled, column 5 hidden and column 6 editable, the cursor lands on 6. If no column
        /// qualifies, b_cot stays 0 and control passes to xuong_dong on gr_lke.
        /// </summary>
        private void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            string s = gr.ActiveCell.Column.Key;
            int b_id = gr.ActiveCell.Column.Index;
            int b_cot = 0;
            for (int i = b_id + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[i].Hidden)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        i = b_so_cot;
                        b_cot = 1;
                    }
                }
            }
            if (b_cot == 0)
                xuong_dong(gr_lke);
        }

        /// <summary>
        /// Moves back one cell with the grid's own PrevCell action and reopens edit mode there.
        /// </summary>
        private void prev_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.PrevCell);

            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Called when the cursor runs off the end of a row. If b_so_id_sdbs is not "0", focus goes
        /// to the so_hieu box and no grid row is added.
        /// </summary>
        private void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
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

                // If there is no active cell, the exception is swallowed and id stays 0, so the
                // copying below works from row 0.
                int id = 0;

                try
                {
                    id = gr.ActiveCell.Row.Index;
                }
                catch { }

                // Once the grid has a row, these header controls are locked; tinh_gui is the one
                // left enabled.
                if (id >= 0)
                {
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = true;
                }


                // If a row already exists below, the cursor just moves to it. Otherwise a row is
                // appended and the sticky fields of row id are copied into it, while vung_sau,
                // cuoc_bs and cod start blank or zero.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.BelowRow);
                }
                else if (!gr.ActiveRow.HasNextSibling())
                {
                    ultraDataSource1.Rows.Add();
                    gr.Rows[id + 1].Cells["loai_bp"].Value = gr.Rows[id].Cells["loai_bp"].Value;
                    gr.Rows[id + 1].Cells["ma_kh"].Value = gr.Rows[id].Cells["ma_kh"].Value;
                    gr.Rows[id + 1].Cells["tinh"].Value =  gr.Rows[id].Cells["tinh"].Value ;
                    gr.Rows[id + 1].Cells["dchi"].Value = gr.Rows[id].Cells["dchi"].Value;
                    gr.Rows[id + 1].Cells["kluong"].Value =  gr.Rows[id].Cells["kluong"].Value ;
                    gr.Rows[id + 1].Cells["huyen"].Value = gr.Rows[id].Cells["huyen"].Value;
                    gr.Rows[id + 1].Cells["pt_tt"].Value = gr.Rows[id].Cells["pt_tt"].Value;
                    gr.Rows[id + 1].Cells["ng_nhan"].Value =  gr.Rows[id].Cells["ng_nhan"].Value ;
                    gr.Rows[id + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[id + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[id + 1].Cells["cod"].Value = "0";

                    // so_id is assigned only when the new row has none, and the counter advances
                    // only in that case.
                    if (gr.Rows[id + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[id + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }
                }

                grid2.P_DAT_STT(gr_lke);
                // Row id + 1 is activated in both branches, so the cursor always ends on the
                // so_hieu cell of the row after the one just finished.
                gr.Rows[id + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                b_xoa_dong = "C";

                if (gr.ActiveCell.Value.ToString() == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[id].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch { }
                }
                gr.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Puts the cursor back on column b_cot of the active row. If there is no active row, the
        /// exception sends it to row 0 instead.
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
            b_gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Checks the consignment number in column b_cot of the active row in stages: characters,
        /// then a check digit for some ma_dvi values, then duplicates in the grid, then the
        /// rate-table selection, then a database status lookup. The status picks whether the cursor
        /// moves on or stays on the cell.
        /// </summary>
        private void ktra_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            string b_so_hieu = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

            // A number that fails kytu.P_KTRA_ASCII gets only a message. No later check runs and
            // the cursor does not move.
            if (!kytu.P_KTRA_ASCII(b_so_hieu))
            {
                MessageBox.Show("Sai ký tự bill");
            }
            else
            {
                se.se_nsd se_nsd = se.Fse_KTRA();

                // The check-digit rule applies only for these three ma_dvi values. An empty number
                // and any number starting with A or a pass untouched; every other number must be
                // exactly 8 characters long.
                if (se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "611" || se_nsd.ma_dvi == "590")
                {
                    if (b_so_hieu == "" || b_so_hieu.Substring(0, 1).ToUpper() == "A")
                    {
                    }
                    else if (b_so_hieu.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    else
                    {
                        try
                        {
                            // Characters 2 to 7 are read as an integer, and its remainder modulo 7
                            // must equal the 8th character. Example: for X1234564, 123456 % 7 = 4,
                            // which matches the last digit. If the parse fails, the exception text
                            // is shown and execution continues to the later checks.
                            int b_bp = int.Parse(b_so_hieu.Substring(1, 6));
                            int b_bt = int.Parse(b_so_hieu.Substring(7, 1));
                            int b_bb = b_bp % 7;

                            if (b_bb != b_bt)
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

                // An empty number moves on to the next cell only when chk_bill_td is checked;
                // otherwise the method returns and the cursor stays put.
                if (b_so_hieu == "")
                {
                    if(chk_bill_td.Checked == false) return ;
                    next_cell(gr_lke, b_so_cot);
                    return;
                }

                int id = 0;

                // The count includes the active row itself, so a value above 1 means another row
                // already holds the same number. In that case the active row's cell is cleared.
                for (int i = 0; i < gr.Rows.Count; i++)
                {
                    if (gr.Rows[i].Cells[b_cot].Text.ToString() == b_so_hieu)
                    {
                        id = id + 1;
                    }
                }

                if (id > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int id1;
                    id1 = gr.ActiveRow.Index;
                    gr.Rows[id1].Cells[b_cot].Value = "";
                    return;
                }

                try
                {
                    // If SelectedValue is null, ToString throws and the catch branch runs. There,
                    // the check continues only when lenh.FQL_KTRA("khai_thac") returns "C".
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

                string b_ngay_nh;

                b_ngay_nh = "";
                // The entry date is converted by CNG_CSO and passed with the number as the two
                // parameters for CPN_KTRA_BP_1.
                b_ngay_nh = Cthuvien.chuyen.CNG_CSO(ngay_nh.Text);
                object[] p = new object[2] { b_so_hieu, b_ngay_nh };

                // Status defaults to "1" (accept), so a row that skips the database lookup simply
                // moves on.
                string b_trang_thai = "1";
                string b_ma_kh = "";
                b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();

                string b_so_id;

                b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();

                // The database is asked only when so_id is blank or below 100000, or when the row
                // has no customer. The || short-circuits, so an empty so_id is never compared
                // numerically here.
                if (b_so_id == "" || Double.Parse(b_so_id) < 100000 || b_ma_kh == "")
                {

                    // The first result row carries the status in column 0 and the customer code in
                    // column 1.
                    DataTable dt = dbsql.Fdt_LKE(p, "CPN_KTRA_BP_1");
                    b_trang_thai = dt.Rows[0][0].ToString();
                    b_ma_kh = dt.Rows[0][1].ToString();

                    // Whenever b_so_id_sdbs or the row's so_id is above 100000, the looked-up
                    // status is replaced with "1", so the number is accepted regardless of what
                    // the database returned.
                    if (Double.Parse(b_so_id_sdbs) > 100000)
                    {
                        b_trang_thai = "1";
                    }

                    if (Double.Parse(b_so_id) > 100000)
                    {
                        b_trang_thai = "1";
                    }
                }


                // This customer code is written before the switch, so status "4" below overwrites
                // it with the code found by the lookup.
                if (b_nhap_kh == "C")
                {
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
                }

                // Statuses "0", "3" and "5" show an error and return the cursor to the number
                // cell, and "1", "2" and "4" advance. Any other value does neither, and the cursor
                // stays where it is.
                switch (b_trang_thai)
                {
                    case "0":
                        {
                            MessageBox.Show("Lỗi: Số bill đã sử dụng");
                            cot_act(gr_lke, b_cot);
                            break;
                        }
                    case "1":
                        {
                            next_cell(gr_lke, b_so_cot);
                            break;
                        }
                    case "2":
                        {
                            next_cell(gr_lke, b_so_cot);
                            break;
                        }
                    case "3":
                        {
                            MessageBox.Show("Lỗi: Chưa giao khách hàng");
                            cot_act(gr_lke, b_cot);
                            break;
                        }
                    case "4":
                        {
                            gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;

                            // For these ma_dvi values, the customer column is locked with
                            // black-on-white colours in both its enabled and disabled states. The
                            // customer name, found by row index in se.b_dt_ma_kh, is prepended to
                            // ten_huyen, so each such pass adds another name in front.
                            if ((se_nsd.ma_dvi == "250" || se_nsd.ma_dvi == "251" || se_nsd.ma_dvi == "252" || se_nsd.ma_dvi == "253" || se_nsd.ma_dvi == "254" || se_nsd.ma_dvi == "255" || se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "611" || se_nsd.ma_dvi == "590"))
                            {
                                ma_kh.Checked = false;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                                int id_kh = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                                ten_huyen.Text = se.b_dt_ma_kh.Rows[id_kh]["ten"].ToString() + " : " + ten_huyen.Text;

                            }

                            next_cell(gr_lke, b_so_cot);
                            break;
                        }
                    case "5":
                        {
                            MessageBox.Show("Loi: Bill khong hop le");
                            cot_act(gr_lke, b_cot);
                            break;
                        }
                }

                // When b_so_id_sdbs is set, blank fields in the active row are filled from the row
                // above; row 0 is skipped because it has none. A weight that reads exactly
                // "0.000000" counts as blank.
                if (b_so_id_sdbs != "0")
                {
                    int b_tt = gr.ActiveRow.Index;

                    if (b_tt > 0)
                    {
                        if (gr.Rows[b_tt].Cells["pt_tt"].Value.ToString() == "") gr.Rows[b_tt].Cells["pt_tt"].Value = gr.Rows[b_tt - 1].Cells["pt_tt"].Value;
                        if (gr.Rows[b_tt].Cells["ng_nhan"].Value.ToString() == "") gr.Rows[b_tt].Cells["ng_nhan"].Value = gr.Rows[b_tt - 1].Cells["ng_nhan"].Value;
                        if(gr.Rows[b_tt].Cells["kluong"].Value.ToString() == "0.000000" ) gr.Rows[b_tt].Cells["kluong"].Value = gr.Rows[b_tt - 1].Cells["kluong"].Value;
                        if(gr.Rows[b_tt].Cells["ma_kh"].Value.ToString() == "") gr.Rows[b_tt].Cells["ma_kh"].Value = gr.Rows[b_tt - 1].Cells["ma_kh"].Value;
                        if(gr.Rows[b_tt].Cells["tinh"].Value.ToString() == "") gr.Rows[b_tt].Cells["tinh"].Value =  gr.Rows[b_tt - 1].Cells["tinh"].Value ;
                        if (gr.Rows[b_tt].Cells["loai_bp"].Value.ToString() == "") gr.Rows[b_tt].Cells["loai_bp"].Value = gr.Rows[b_tt - 1].Cells["loai_bp"].Value;
                    }
                }

                // For ma_dvi 805 only, a second lookup by number alone fills the row's customer
                // and delivery details when the first result row's trang_thai is "0". Any
                // exception, including an empty result, is swallowed and the row is left as it
                // was.
                if (se_nsd.ma_dvi == "805")
                {
                    object[] p_805 = new object[1] { b_so_hieu };

                    try
                    {

                        DataTable dt_kh = dbsql.Fdt_LKE(p_805, "CPN_KTRA_BP_KH_805");
                        if (dt_kh.Rows[0]["trang_thai"].ToString() == "0")
                        {
                            gr_lke.ActiveRow.Cells["ma_kh"].Value = dt_kh.Rows[0]["ma_kh"].ToString();
                            gr_lke.ActiveRow.Cells["loai_bp"].Value = dt_kh.Rows[0]["loai_bp"].ToString();
                            gr_lke.ActiveRow.Cells["phong"].Value = dt_kh.Rows[0]["phong"].ToString();
                            gr_lke.ActiveRow.Cells["tinh"].Value = dt_kh.Rows[0]["tinh"].ToString();
                            gr_lke.ActiveRow.Cells["ten_kh"].Value = dt_kh.Rows[0]["ten_ng_nh"].ToString();
                            gr_lke.ActiveRow.Cells["dien_thoai"].Value = dt_kh.Rows[0]["dt_ng_nh"].ToString();
                            gr_lke.ActiveRow.Cells["dchi"].Value = dt_kh.Rows[0]["dchi"].ToString();
                            gr_lke.ActiveRow.Cells["huyen"].Value = dt_kh.Rows[0]["huyen"].ToString();
                            gr_lke.ActiveRow.Cells["kluong"].Value = dt_kh.Rows[0]["kluong"].ToString();
                            gr_lke.ActiveRow.Cells["vung_sau"].Value = dt_kh.Rows[0]["vung_sau"].ToString();
                            gr_lke.ActiveRow.Cells["cod"].Value = dt_kh.Rows[0]["cod"].ToString();
                            gr_lke.ActiveRow.Cells["ghi_chu"].Value = dt_kh.Rows[0]["ghi_chu"].ToString();
                            gr_lke.ActiveRow.Cells["pt_tt"].Value = dt_kh.Rows[0]["pt_tt"].ToString();
                            gr_lke.ActiveRow.Cells["kluong_qd"].Value = dt_kh.Rows[0]["kluong_qd"].ToString();
                        }
                    }
                    catch { }
                }
            }
        }
    }
}
