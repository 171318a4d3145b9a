/*
 * Handles cell setup, navigation and checks for the shipment grid gr_lke. gr_xem, gr_nhap and
 * gr_sua set up the grid for viewing, new entry or editing by setting which columns can be edited.
 * The validators ktra_bp (bill number), ktra_kh (customer code) and ktra_ttoan (payment method)
 * check or fill the active row, then usually call next_cell. next_cell moves to the next editable,
 * visible column; past the last one it calls xuong_dong, which moves down or appends a row seeded
 * from the row above. Form fields hold the shared state: b_id_dong_moi numbers new rows,
 * b_so_id_sdbs is set by ktra_bp and read by xuong_dong, and b_so_cot bounds every column scan.
 */
using System;
using System.Data;
using System.Deployment.Application;
using System.Drawing;
using System.Windows.Forms;
using Infragistics;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620 : fnhap
    {
        /// <summary>
        /// When b_sua is 2, the grid is reset to one empty row with column b_col editable and put
        /// in edit mode. Otherwise each column is made read-only (NoEdit).
        /// </summary>
        private void gr_xem(UltraGrid gr, string b_col)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;

                    gr.PerformAction(UltraGridAction.EnterEditMode);
                }
                else
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.NoEdit;
                }
            }
        }
        /// <summary>
        /// Prepares a blank entry grid: one row, every column editable except the computed ones,
        /// and default values in the first row. The so_id counter b_id_dong_moi moves forward by
        /// one for each call.
        /// </summary>
        private void gr_nhap(UltraGrid gr, string b_col)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                }
            }
            // Any failure while setting these two dropdown styles is swallowed, so a grid without
            // pt_tt or ng_nhan still gets set up.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = ColumnStyle.DropDownList;
            }
            catch { }
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            // The new row's so_id comes from the form-level counter, and the counter is then
            // incremented so the next appended row gets a different id.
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

            gr.PerformAction(UltraGridAction.EnterEditMode);

            // These columns are locked after every column was opened above, so they end up
            // read-only whatever the earlier loop did.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;

        }
        /// <summary>
        /// Opens an existing grid for editing. Every column becomes editable except p_phi and vat,
        /// and ma_kh may be disabled depending on a permission query.
        /// </summary>
        private void gr_sua(UltraGrid gr)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                    // The dropdown styles and the p_phi/vat locks are reapplied on every pass.
                    // Because the loop turns each column to AllowEdit first, these later
                    // assignments win, and p_phi and vat end up NoEdit wherever they sit.
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;

                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;




                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        // ma_kh stays editable only when FQL_HOI_Q("CPN", "NBO", "M") returns "C";
                        // any other answer disables the column.
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                        }

                    }
                }
                catch { }
            }
            gr.PerformAction(UltraGridAction.EnterEditMode);

        }
        /// <summary>
        /// Moves focus to the first column to the right of the active one that is both AllowEdit
        /// and not hidden. Columns set to NoEdit or Disabled are skipped. Example: active column 3,
        /// column 4 NoEdit, column 5 hidden, column 6 editable, so column 6 is activated.
        /// </summary>
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
            string b_cot = gr.ActiveCell.Column.Key;
            // This holds the active cell's column index, not a row index. The scan starts just
            // after it and stops before b_so_cot.
            int b_dong = gr.ActiveCell.Column.Index;
            int b_bien = 0;
            for (int i = b_dong + 1; i < b_so_cot; i++)
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    if (!gr.DisplayLayout.Bands[0].Columns[i].Hidden)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        // Setting i to the bound ends the loop after the first match, and b_bien
                        // records that a match was found.
                        i = b_so_cot;
                        b_bien = 1;
                    }
            // If no editable column is left in the row, entry continues on the next row through
            // xuong_dong.
            if (b_bien == 0)
            {
                xuong_dong(gr_lke);
                return;
            }

        }
        private void prev_cell(UltraGrid gr, int b_so_cot)
        {
            // Unlike next_cell, this uses the grid's own PrevCell action and does not check column
            // activation.
            gr.PerformAction(UltraGridAction.PrevCell);
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// Moves to the row below, or appends a new row that copies values from the current one. It
        /// then activates so_hieu on that row.
        /// </summary>
        private void xuong_dong(UltraGrid gr)
        {
            // A so_id above 100000, recorded by ktra_bp, stops row advance and sends focus to the
            // so_hieu box. b_so_id_sdbs must parse as a number; ktra_bp sets it from so_id and may
            // reset it to "0".
            if (double.Parse(b_so_id_sdbs) > 100000)
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
                return;
            }


            chung_tu_tong(gr_lke);
            gr.DataSource = ultraDataSource1;
            int i = 0;
            try
            {
                // With no active cell the row index stays 0, so the copy below reads from row 0.
                i = gr.ActiveCell.Row.Index;
            }
            catch { }
            if (i >= 0)
            {
                // Once grid entry moves past a row, these header controls are disabled so the rows
                // share one header.
                ngay_nh.Enabled = false;
                ma_bcuoc.Enabled = false;
                tui_so.Enabled = false;
                ma_nt.Enabled = false;
                tu_dvi.Enabled = false;
                tinh_gui.Enabled = false;
            }
            if (gr.ActiveRow.HasNextSibling())
            {
                // An existing row below is reused as is, with no copying.
                gr.PerformAction(UltraGridAction.BelowCell);
            }
            else if (!gr.ActiveRow.HasNextSibling())
            {
                ultraDataSource1.Rows.Add();
                // copy du lieu tu dong truoc
                for (int j = 2; j <= b_so_cot - 9; j++)
                {
                    // Copies columns 2 through b_so_cot minus 9 by position. Example: with
                    // b_so_cot 20, columns 2 to 11 are copied.
                    gr.Rows[i + 1].Cells[j].Value = gr.Rows[i].Cells[j].Value;


                }
                // pt_tt and ng_nhan are copied by key, separately from the positional range above.
                gr.Rows[i + 1].Cells["pt_tt"].Value = gr.Rows[i].Cells["pt_tt"].Value;
                gr.Rows[i + 1].Cells["ng_nhan"].Value = gr.Rows[i].Cells["ng_nhan"].Value;

                // vung_sau, cuoc_bs and cod are reset rather than carried over from the previous
                // row.
                gr.Rows[i + 1].Cells["vung_sau"].Value = "";
                gr.Rows[i + 1].Cells["cuoc_bs"].Value = "0";
                gr.Rows[i + 1].Cells["cod"].Value = "0";

                // so_id is assigned from the counter only if the copy left it empty.
                if (gr.Rows[i + 1].Cells["so_id"].Value.ToString() == "")
                {
                    gr.Rows[i + 1].Cells["so_id"].Value = b_id_dong_moi;
                    b_id_dong_moi++;
                }
            }
            grid2.P_DAT_STT(gr_lke);
            // Row i plus 1 is either the existing next row or the one just appended.
            gr.Rows[i + 1].Activate();
            gr.ActiveRow.Cells["so_hieu"].Activate();
            btnchon.Visible = true;
            b_xoa_dong = "C";
            // When so_hieu is empty, loc_so runs on the previous row's bill text and the cell is
            // then set back to empty. Exceptions from loc_so are ignored.
            if (gr.ActiveCell.Value.ToString() == "")
            {
                try
                {
                    gr.ActiveCell.Value = loc_so(gr.Rows[i].Cells["so_hieu"].Text);
                    gr.ActiveCell.Value = "";
                }
                catch { }
            }

            gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// Keeps focus on a rejected cell. If there is no active row, the access throws and row 0's
        /// cell is used instead.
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
        /// Checks the bill number in column b_cot of the active row: format, duplicates within the
        /// grid, and prior use on the server. Valid bills advance the cursor; rejected ones keep
        /// focus on the cell or clear it.
        /// </summary>
        private void ktra_bp(UltraGrid gr, string b_cot)
        {
            string b_kt = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string b_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // This so_id is stored for xuong_dong, which reads it to decide whether the next row
            // can be added.
            b_so_id_sdbs = b_id;
            se.se_nsd b_nsd = se.Fse_KTRA();
            // For these unit codes, a non-empty bill that does not start with "A" (any case) must
            // be 8 characters long and pass a mod-7 check digit.
            if (b_nsd.ma_dvi == "610" | b_nsd.ma_dvi == "611" | b_nsd.ma_dvi == "590" | b_nsd.ma_dvi == "591")
            {
                if (b_kt == "" || b_kt.Substring(0, 1).ToUpper() == "A")
                {
                }
                else
                {
                    if (b_kt.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {

                        // Characters 2 to 7 are read as a number and must leave a remainder mod 7
                        // equal to character 8. Example: "X0000140" gives 14, 14 % 7 = 0, and the
                        // last digit is 0, so it passes.
                        int chuoi1 = int.Parse(b_kt.Substring(1, 6));
                        int chuoi2 = int.Parse(b_kt.Substring(7, 1));
                        int chuoi3 = chuoi1 % 7;
                        if (chuoi3 != chuoi2)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }
                    }
                    catch (System.Exception e)
                    {
                        // If the body is not numeric, the exception message is shown and checking
                        // continues, without the early return used for the errors above.
                        MessageBox.Show(e.Message);
                    }
                }
            }

            if (b_kt == "")
            {
                // An empty bill keeps focus unless chk_bill_td is checked, in which case the
                // cursor moves on.
                if(chk_bill_td.Checked==false)
                    return;
                next_cell(gr_lke, b_so_cot);
            }
            else
            {
                // The count includes the active row itself, so any count above 1 means another row
                // has the same bill. That bill is then cleared.
                int b_dem_so_hieu = 0;
                for (int i = 0; i < gr.Rows.Count; i++)
                {
                    if (gr.Rows[i].Cells[b_cot].Text.ToString() == b_kt)
                    {
                        b_dem_so_hieu++;
                    }

                }
                if (b_dem_so_hieu > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int dd = gr.ActiveRow.Index;
                    gr.Rows[dd].Cells[b_cot].Value = "";
                    return;
                }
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
                    // If ma_bcuoc has no selected value, the exception path accepts the row only
                    // when FQL_KTRA("khai_thac") returns "C".
                    if (lenh.FQL_KTRA("khai_thac") != "C")
                    {
                        MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                        return;
                    }
                }
                string b_ngay = "";
                b_ngay = chuyen.CNG_CSO(ngay_nh.Text);
                object[] mmang = { b_kt, b_ngay };
                string b_kiem = "1";
                string bt_mkh = "";
                bt_mkh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                string b_id_spx = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                // The server check CPN_KTRA_BP_1 runs only when so_id is empty or below 100000, or
                // when ma_kh is blank. It returns a status code and a customer code. Otherwise the
                // status stays "1" (accept).
                if (b_id_spx == "" || double.Parse(b_id_spx) < 100000 || bt_mkh == "")
                {
                    DataTable b_dt = dbsql.Fdt_LKE(mmang, "CPN_KTRA_BP_1");
                    b_kiem = b_dt.Rows[0][0].ToString();
                    bt_mkh = b_dt.Rows[0][1].ToString();
                    // When so_id is above 100000 the server lookup still provides a customer code,
                    // but the status is forced to accept.
                    if (double.Parse(b_so_id_sdbs) > 100000)
                        b_kiem = "1";

                }
                // With b_nhap_kh set to "C", ma_kh is overwritten by the code of the row selected
                // in ten_ctu.
                if (b_nhap_kh == "C")
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
                // "1" and "2" move on. "0", "3" and "5" show a message and keep focus on the bill
                // cell. "4" fills ma_kh from the server and moves on. Any other code does nothing.
                switch (b_kiem)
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

                        gr_lke.ActiveRow.Cells["ma_kh"].Value = bt_mkh;
                        if (b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" ||
                            b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || 
                            b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591")
                        {
                            ma_kh.Checked = false;
                            // For these units, a server-assigned customer locks ma_kh. The
                            // disabled colors are set to black on white so the locked code still
                            // reads normally.
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                            int bt_it = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", bt_mkh);
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = System.Drawing.Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = System.Drawing.Color.White;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = System.Drawing.Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = System.Drawing.Color.White;
                            // Fi_TIM_ROW finds the customer row by code, and its name is put in
                            // front of the existing ten_huyen text.
                            ten_huyen.Text = se.b_dt_ma_kh.Rows[bt_it]["ten"].ToString() + " : " + ten_huyen.Text;
                        }

                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "5":
                        MessageBox.Show("Loi: Bill khong hop le");

                        cot_act(gr_lke, b_cot);
                        break;

                }

                // Fills blank fields of the active row from the row above. Because this runs after
                // the switch, the active row may already be a new row if next_cell fell through to
                // xuong_dong.
                if (b_so_id_sdbs != "0")
                {
                    int b_it = gr.ActiveRow.Index;
                    if (b_it > 0)
                    {
                        if (gr.Rows[b_it].Cells["pt_tt"].Value.ToString() == "")
                        {
                            gr.Rows[b_it].Cells["pt_tt"].Value = gr.Rows[b_it - 1].Cells["pt_tt"].Value;
                        }
                        if (gr.Rows[b_it].Cells["ng_nhan"].Value.ToString() == "")
                        {
                            gr.Rows[b_it].Cells["ng_nhan"].Value = gr.Rows[b_it - 1].Cells["ng_nhan"].Value;
                        }
                        // Only a value whose text is exactly "0.000000" counts as unset, and the
                        // 740/741/743 units never inherit weights.
                        if (gr.Rows[b_it].Cells["kluong_qd"].Value.ToString() == "0.000000")
                        {
                            if (b_nsd.ma_dvi != "740" & b_nsd.ma_dvi != "741" & b_nsd.ma_dvi != "743")
                            {
                                gr.Rows[b_it].Cells["kluong_qd"].Value = gr.Rows[b_it - 1].Cells["kluong_qd"].Value;
                            }
                        }
                        if (gr.Rows[b_it].Cells["kluong"].Value.ToString() == "0.000000")
                        {
                            if (b_nsd.ma_dvi != "740" & b_nsd.ma_dvi != "741" & b_nsd.ma_dvi != "743")
                            {
                                gr.Rows[b_it].Cells["kluong"].Value = gr.Rows[b_it - 1].Cells["kluong"].Value;
                            }
                        }
                        if (gr.Rows[b_it].Cells["ma_kh"].Value.ToString() == "")
                        {
                            gr.Rows[b_it].Cells["ma_kh"].Value = gr.Rows[b_it - 1].Cells["ma_kh"].Value;
                        }
                        if (gr.Rows[b_it].Cells["tinh"].Value.ToString() == "")
                        {
                            gr.Rows[b_it].Cells["tinh"].Value = gr.Rows[b_it - 1].Cells["tinh"].Value;
                        }
                        if (gr.Rows[b_it].Cells["loai_bp"].Value.ToString() == "")
                        {
                            gr.Rows[b_it].Cells["loai_bp"].Value = gr.Rows[b_it - 1].Cells["loai_bp"].Value;
                        }

                    }
                }


            }
            // Resetting to "0" means the next xuong_dong call does not stop at the so_id > 100000
            // check.
            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0";
            }
        }
        /// <summary>
        /// Checks the customer code in the active row, normalizes it, and loads its department
        /// list, VAT flag, receiver and name. If no customer row exists, focus stays on the cell,
        /// except for unit 210, which jumps to tinh.
        /// </summary>
        private void ktra_kh(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // Unit 190 types the short name (ten_tat), and it is replaced by the matching code.
            if (b_nsd.ma_dvi == "190")
            {
                int bt_sokh = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ma);
                b_ma = se.b_dt_ma_kh.Rows[bt_sokh]["ma"].ToString();
            }
            // Text after the first hyphen is dropped and the cleaned code is written back.
            // Example: "KH01-ABC" becomes "KH01", which is also kept in b_ma_kh_spx.
            if (b_ma.IndexOf("-") != -1)
            {
                b_ma = b_ma.Substring(0, b_ma.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma;
                b_ma_kh_spx = b_ma;
            }
            string b_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            if (b_nsd.ma_dvi == "631")
            {
                // For unit 631, six-character codes starting with KG or VT pass. Any other code
                // that Fi_TIM_ROW finds at a positive index is refused, with a message showing
                // that row's mo_ta.
                if (b_ma.Length == 6 && (b_ma.Substring(0, 2) == "KG" || b_ma.Substring(0, 2) == "VT"))
                {

                }
                else
                {
                    int bt = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma);
                    if (bt > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[bt]["mo_ta"].ToString());
                        return;
                    }
                }
            }
            object[] mmang = { b_ma };
            // The department dropdown is rebuilt from rows for this customer only, with the ma_kh
            // column removed. It shows "ma" and stores "ten".
            DataTable bt_phong = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", b_ma);
            bang.P_BO_COT(ref bt_phong, "ma_kh");
            dr_phong.DataSource = bt_phong;
            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";
            DataTable bt_kh = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b_ma);
            // chk_vat follows the ktra_vat parameter for this customer: checked only when the
            // answer is "C".
            string bl_vat = lenh.FHOI_THAMSO("ktra_vat", b_ma);
            if (bl_vat == "C")
            {
                chk_vat.Checked = true;
            }
            else
            {
                chk_vat.Checked = false;
            }
            // A blank giaonhan leaves ng_nhan unchanged. A missing customer row is ignored here
            // and fails again in the block below.
            try
            {
                if (bt_kh.Rows[0]["giaonhan"].ToString().Trim() != "")
                    gr.ActiveRow.Cells["ng_nhan"].Value = bt_kh.Rows[0]["giaonhan"].ToString();
            }
            catch { }
            try
            {
                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                {
                    // bỏ qua 
                }
                else
                {
                    // If the customer is not found, Rows[0] throws before next_cell runs, so focus
                    // stays on this cell.
                    gr.ActiveRow.Cells["ten_kh"].Value = bt_kh.Rows[0]["ten"].ToString();
                }
                if (b_nsd.ma_dvi == "190")
                {
                    gr.ActiveRow.Cells["phong"].Value = bt_kh.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = bt_kh.Rows[0]["ten"].ToString();

                next_cell(gr, b_so_cot);
            }
            catch (Exception ex)
            {
                // Only unit 210 recovers from a failed lookup by moving on to the tinh cell.
                if (b_nsd.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }
        /// <summary>
        /// Normalizes the payment method and, for "N" rows, writes a collection note into ghi_chu
        /// before moving on.
        /// </summary>
        private void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_bang = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string b_ma_bc = "";
            try
            {
                b_ma_bc = ma_bcuoc.SelectedValue.ToString();
            }
            catch { }
            string b_mtd = "0";

            // Any value other than C, T or P is stored as "C". b_bang keeps the value as typed, so
            // an "N" row is saved as "C" and still gets the note handling below.
            if (b_bang == "C" || b_bang == "T" || b_bang == "P")
            {
            }
            else
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
            // kiem tra co tien hang hay khong

            if (b_bang == "N")
            {
                // The note has the form "Thu <amount>;", where the amount is tien_hd formatted by
                // CH_CSO. The first pass puts this note in front of the existing ghi_chu, except
                // for unit 150.
                string bt_cu = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(bt_cu))
                {
                    if (b_nsd.ma_dvi == "150")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = bt_cu + " " +
                            gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    // When the note is already present, it is rebuilt from tien_hd plus cuoc_cod,
                    // and ghi_chu is replaced by that note alone, dropping other text (except for
                    // units 150 and 550). Example: tien_hd 500000 and cuoc_cod 20000 give the
                    // amount 520000.
                    string bt_ds = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    bt_ds = bt_ds.Replace(bt_cu, "");
                    double bt_tong = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    bt_cu = "Thu " + chuyen.CH_CSO(bt_tong.ToString(), -1) + ";";
                    if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "550")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = bt_cu;
                }

            }

            // Focus moves on whichever branch ran, including after the method was changed to "C".
            next_cell(gr, b_so_cot);
        }
    }
}
