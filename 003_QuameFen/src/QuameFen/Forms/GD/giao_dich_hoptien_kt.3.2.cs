/*
 * Grid-editing helpers for the gr_lke entry grid: they seed a new row, move the cursor, append
 * rows and check the bill (so_hieu) and customer (ma_kh) columns as they are entered. gr_nhap
 * binds the grid to ultraDataSource1 with one prefilled row. After that, next_cell, xuong_dong,
 * ktra_bp and ktra_kh drive entry row by row. They share form state: the row-id counter
 * b_id_dong_moi, the column limit b_so_cot and the flag b_so_id_sdbs. While b_so_id_sdbs is "0",
 * moving past the last column appends a row copied from the one above. Otherwise xuong_dong only
 * returns focus to the so_hieu control, and ktra_bp fills blanks in the current row from the row
 * above.
 */
using System;
using System.Drawing;
using Cthuvien;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using ClosedXML.Excel;
using System.Data;
using Infragistics.Win;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : Cthuvien.fnhap
    {
        /// <summary>
        /// Resets gr to exactly one new row in ultraDataSource1 and fills in defaults. b_col must
        /// be a column key of gr, or the Activate call below throws.
        /// </summary>
        private void gr_nhap(UltraGrid gr, string b_col)
        {   //nhap
            se.se_nsd ps_nsd = se.Fse_KTRA();
            // Every column is opened first; the Disabled settings at the end must come after this
            // loop, or it would reopen those columns.
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }
            // The empty catch lets grids without a pt_tt column pass through.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch { }
            // Clearing and then adding one row, before binding, leaves the grid with a single
            // blank row for the defaults below.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
          
            // so_id is drawn from the same counter that xuong_dong uses, and the counter is bumped
            // at once so the next row gets the following value.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["ng_nhan"].Value = ps_nsd.nsd;
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);


            chon_cot(ma_can, gr_lke);

            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            // Commits the default values written into the active row.
            gr.PerformAction(UltraGridAction.Update);
            // These columns are made read-only last, overriding the AllowEdit loop above.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
        }

        /// <summary>
        /// Opens every column of gr for editing. ma_kh is then set back to NoEdit unless
        /// FQL_HOI_Q("CPN", "NBO", "M") returns "C". The pt_tt lookup shares the try with the ma_kh
        /// check. So a grid with no pt_tt column throws before that check on every pass, and ma_kh
        /// stays editable.
        /// </summary>
        private void gr_sua(UltraGrid gr)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        // This runs after ma_kh was set to AllowEdit on the same pass, so NoEdit
                        // is the setting that sticks.
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C") gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                    }
                }
                catch { }
            }
            gr.PerformAction(UltraGridAction.Update);
        }

        /// <summary>
        /// Moves to the first column after the active one, below index b_so_cot, that is both
        /// AllowEdit and visible. If none qualifies, it moves to the next row through xuong_dong.
        /// Example: active index 3 and b_so_cot 10, with column 4 disabled, column 5 hidden and
        /// column 6 editable: column 6 is activated. b_row holds a column index.
        /// </summary>
        private void next_cell(UltraGrid gr, int b_so_cot)
        {   //next cell hiển thị 
            string b_col = gr.ActiveCell.Column.Key;
            int b_row = gr.ActiveCell.Column.Index;
            int b_test = 0;
            for (int i = (b_row + 1); i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.Update);
                        // Setting i to the limit ends the loop after the first match, and b_test
                        // records that a cell was found.
                        i = b_so_cot;
                        b_test = 1;
                    }
                }
            }
            // The fallback always works on gr_lke, whatever grid was passed in.
            if (b_test == 0) xuong_dong(gr_lke);
        }

        /// <summary>
        /// Only steps back with the grid's own PrevCell action; b_so_cot is not used.
        /// </summary>
        private void prev_cell(UltraGrid gr, int b_so_cot)
        {   //pre cell hiển thị 
            gr.PerformAction(UltraGridAction.PrevCell);

            gr.PerformAction(UltraGridAction.Update);
        }

        /// <summary>
        /// End-of-row handling. When b_so_id_sdbs is not "0", it only focuses and selects the
        /// so_hieu control. Otherwise it calls chung_tu_tong and locks the header controls. It then
        /// either goes to the next existing row or appends a new one copied from the current row.
        /// The cursor lands on so_hieu of the row after b_dong.
        /// </summary>
        private void xuong_dong(UltraGrid gr)
        {  //xuong_dong
            if (b_so_id_sdbs != "0")
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
            }
            else
            {
                chung_tu_tong(gr_lke);
                gr.DataSource = ultraDataSource1;
                int b_dong = 0;
                // If there is no active cell, the exception is swallowed and b_dong stays 0, so
                // row 0 is treated as current.
                try
                {
                    b_dong = gr.ActiveCell.Row.Index;
                }
                catch
                {

                }
                if (b_dong >= 0)
                {
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                // The else-if test is just the negation of this one. It is reached only when the
                // active row is the last one, which is why the new row can be addressed as b_dong
                // + 1.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.NextRow);
                }
                else if (gr.ActiveRow.HasNextSibling() == false)
                {
                    ultraDataSource1.Rows.Add();
                    // Copies cells by position, from index 2 through b_so_cot - 9. For b_so_cot 30
                    // that is indexes 2 to 21, so this depends on the column order.
                    for (int i = 2; i <= (b_so_cot - 9); i++)
                    {
                        gr.Rows[b_dong + 1].Cells[i].Value = gr.Rows[b_dong].Cells[i].Value;
                    }
                    // pt_tt and ng_nhan are carried over by key wherever they sit. vung_sau,
                    // cuoc_bs and cod are reset for the new row.
                    gr.Rows[b_dong + 1].Cells["pt_tt"].Value = gr.Rows[b_dong].Cells["pt_tt"].Value;
                    gr.Rows[b_dong + 1].Cells["ng_nhan"].Value = gr.Rows[b_dong].Cells["ng_nhan"].Value;
                    gr.Rows[b_dong + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[b_dong + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[b_dong + 1].Cells["cod"].Value = "0";
                    // so_id gets a fresh counter value only if it is still blank after the
                    // positional copy.
                    if ((gr.Rows[b_dong + 1].Cells["so_id"].Value).ToString() == "")
                    {
                        gr.Rows[b_dong + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }
                }
                grid2.P_DAT_STT(gr_lke);
                // In both branches the row after b_dong becomes active, and entry resumes at its
                // so_hieu column.
                gr.Rows[b_dong + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                b_xoa_dong = "C";
                // If so_hieu is blank, loc_so of the previous row's so_hieu is written and then
                // replaced by "", so the cell ends empty. Any exception from loc_so is ignored.
                if ((gr.ActiveCell.Value).ToString() == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so((gr.Rows[b_dong].Cells["so_hieu"].Text));
                        gr.ActiveCell.Value = "";
                    }
                    catch
                    {

                    }
                }
                gr.PerformAction(UltraGridAction.Update);
            }

        }
        /// <summary>
        /// Puts the cursor on column b_cot of the active row. If that throws, for example when
        /// there is no active row, it falls back to row 0.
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
            b_gr.PerformAction(UltraGridAction.Update);
        }
        /// <summary>
        /// Checks the bill value in column b_cot of the active row. The steps are a unit-specific
        /// check digit, handling of an empty value, a duplicate scan over all rows, a bảng cước
        /// check and a server lookup through CPN_KTRA_BP_1. It then branches on the returned
        /// status, and when b_so_id_sdbs is not "0" it fills blanks from the previous row.
        /// </summary>
        private void ktra_bp(UltraGrid gr, string b_cot)
        {
            string b = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            se.se_nsd ps_nsd = se.Fse_KTRA();
            // For these four units, a non-empty value not starting with A must be 8 characters
            // long. Its characters at positions 1 to 6, read as a number mod 7, must equal the
            // digit at position 7. Example: "X1234564" gives 123456 % 7 = 4, which matches the
            // last digit, so it passes.
            if (ps_nsd.ma_dvi == "610" || ps_nsd.ma_dvi == "611" || ps_nsd.ma_dvi == "590" || ps_nsd.ma_dvi == "591")
            {
                // The || tests b == "" first, so Substring(0, 1) never runs on an empty string.
                if (b == "" || b.Substring(0, 1).ToUpper() == "A")
                {
                    //Phần nhập trục tiếp không cần sửa
                }
                else
                {
                    if (b.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    else
                    {
                        // If parsing fails, the exception message is shown but there is no return,
                        // so the checks below still run.
                        try
                        {
                            int b_so = int.Parse(b.Substring(1, 6));
                            int b_ktram = int.Parse(b.Substring(7, 1));
                            int b_ktra = b_so % 7; // tính toán chia dư 7
                            if (b_ktra != b_ktram)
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

            }
            if (b == "")
            {
                // An empty bill stops here unless chk_bill_td is checked; if it is, the cursor
                // moves on with no server check.
                if (chk_bill_td.Checked == false) return;  //neu khong tu sinh dong tao thi bo 
                next_cell(gr_lke, b_so_cot);
            }
            else
            {
                int b_kt_bill = 0;
                // The count includes the active row itself, so a total above 1 means another row
                // holds the same value. In that case the active cell is cleared.
                for (int ik = 0; ik < gr.Rows.Count; ik++) //check trung so hieu
                {
                    if (gr.Rows[ik].Cells[b_cot].Text.ToString() == b)
                    {
                        b_kt_bill = b_kt_bill + 1;
                    }
                }
                if (b_kt_bill > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int b_kt_row = gr.ActiveRow.Index;
                    gr.Rows[b_kt_row].Cells[b_cot].Value = "";
                }
                else
                {
                    // A null SelectedValue throws on ToString and lands in the catch. There the
                    // check passes only when FQL_KTRA("khai_thac") returns "C".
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
                    string b_ngay = "";
                    // The entry date from ngay_nh, converted by chuyen.CNG_CSO, is sent with the
                    // bill to CPN_KTRA_BP_1.
                    b_ngay = chuyen.CNG_CSO(ngay_nh.Text);
                    object[] b_tso = new object[] {
                        b,
                        b_ngay
                    };
                    // The default "1" means that when the lookup below is skipped, the switch just
                    // moves to the next cell.
                    string b_tth = "1";
                    string b_mkh = "";
                    b_mkh = (gr_lke.ActiveRow.Cells["ma_kh"].Value).ToString();
                    string b_so_id_ = (gr_lke.ActiveRow.Cells["so_id"].Value).ToString();

                    // The server is asked only when so_id is blank or below 100000, or ma_kh is
                    // blank. The blank test comes first so double.Parse never sees "". A
                    // non-numeric so_id would throw here.
                    if (b_so_id_ == "" || double.Parse(b_so_id_) < 100000 || b_mkh == "")
                    {
                        DataTable dt = dbsql.Fdt_LKE(b_tso, "CPN_KTRA_BP_1");

                        // The first result row gives the status in column 0 and a customer code in
                        // column 1; an empty result table throws at this point.
                        b_tth = dt.Rows[0][0].ToString();
                        b_mkh = dt.Rows[0][1].ToString();

                        // A b_so_id_sdbs above 100000 overrides whatever status the server
                        // returned with "1".
                        if (double.Parse(b_so_id_sdbs) > 100000)
                            b_tth = "1";
                    }

                    if (b_nhap_kh == "C")
                    {
                        try
                        {
                            // Fails silently when ten_ctu has no selected row.
                            gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
                        }
                        catch { }
                    }

                    // Statuses "0", "3" and "5" show an error and return the cursor to b_cot. "1"
                    // and "2" advance. "4" writes the returned customer code and then advances.
                    // Any other status does nothing.
                    switch (b_tth)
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
                        case "4":  //quet bill la lay ma khach hang       
                            gr_lke.ActiveRow.Cells["ma_kh"].Value = b_mkh;
                            // For the listed units, a status-4 bill also locks ma_kh, keeps its
                            // colours readable while disabled, and puts the customer's ten in
                            // front of the ten_huyen text.
                            if (((ps_nsd.ma_dvi == "250") || (ps_nsd.ma_dvi == "251") ||
                                (ps_nsd.ma_dvi == "252") || (ps_nsd.ma_dvi == "253") ||
                                (ps_nsd.ma_dvi == "254") || (ps_nsd.ma_dvi == "255") ||
                                (ps_nsd.ma_dvi == "610") || (ps_nsd.ma_dvi == "611") ||
                                (ps_nsd.ma_dvi == "590") || (ps_nsd.ma_dvi == "591")))
                            {
                                ma_kh.Checked = false;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                                int i1 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_mkh);
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                                ten_huyen.Text = se.b_dt_ma_kh.Rows[i1]["ten"].ToString() + " : " + ten_huyen.Text;
                            }

                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "5":
                            MessageBox.Show("Loi: Bill khong hop le");
                            cot_act(gr_lke, b_cot);
                            break;
                    }
                    // Runs after the switch, even when it reported an error. Row 0 is skipped
                    // because it has no row above to copy from.
                    if (b_so_id_sdbs != "0") //COPY TU BILL
                    {
                        int ji = gr.ActiveRow.Index;
                        if (ji > 0)
                        {
                            if ((gr.Rows[ji].Cells["pt_tt"].Value).ToString() == "")
                            {
                                gr.Rows[ji].Cells["pt_tt"].Value = gr.Rows[ji - 1].Cells["pt_tt"].Value;
                            }
                            if ((gr.Rows[ji].Cells["ng_nhan"].Value).ToString() == "")
                            {
                                gr.Rows[ji].Cells["ng_nhan"].Value = gr.Rows[ji - 1].Cells["ng_nhan"].Value;
                            }
                            // The weights count as empty only when their text is exactly
                            // "0.000000", and for units 740 and 741 they are never copied.
                            if ((gr.Rows[ji].Cells["kluong_qd"].Value).ToString() == "0.000000")
                            {
                                if (ps_nsd.ma_dvi != "740" & ps_nsd.ma_dvi != "741")
                                {
                                    gr.Rows[ji].Cells["kluong_qd"].Value = gr.Rows[ji - 1].Cells["kluong_qd"].Value;
                                }
                            }
                            if ((gr.Rows[ji].Cells["kluong"].Value).ToString() == "0.000000")
                            { 
                                if (ps_nsd.ma_dvi != "740" & ps_nsd.ma_dvi != "741")
                                {
                                    gr.Rows[ji].Cells["kluong"].Value = gr.Rows[ji - 1].Cells["kluong"].Value;
                                }
                            }
                            if ((gr.Rows[ji].Cells["ma_kh"].Value).ToString() == "")  //chuyển mã khách hàng
                            {
                                gr.Rows[ji].Cells["ma_kh"].Value = gr.Rows[ji - 1].Cells["ma_kh"].Value;
                            }
                            if ((gr.Rows[ji].Cells["tinh"].Value).ToString() == "") //chuyển tỉnh
                            {
                                gr.Rows[ji].Cells["tinh"].Value = gr.Rows[ji - 1].Cells["tinh"].Value;
                            }
                            if ((gr.Rows[ji].Cells["loai_bp"].Value).ToString() == "")
                            {
                                gr.Rows[ji].Cells["loai_bp"].Value = gr.Rows[ji - 1].Cells["loai_bp"].Value;
                            }
                        }
                    }
                } 
            } 
        }

        /// <summary>
        /// Handles an entry in the customer column. It cuts a "code-name" text down to the part
        /// before the first hyphen: "KH01-X" becomes "KH01", written to ma_kh and to b_ma_kh_spx.
        /// It then runs unit-specific checks, rebinds dr_phong and fills ng_nhan and ten_kh from
        /// the customer table.
        /// </summary>
        private void ktra_kh(UltraGrid gr, string b_cot)
        {
            se.se_nsd ps_nsd = se.Fse_KTRA();
            string b_mkh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            if (b_mkh.IndexOf("-") != -1)
            {
                b_mkh = b_mkh.Substring(0, b_mkh.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_mkh;
                b_ma_kh_spx = b_mkh;
            }
            string b_bill = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // For unit 631, six-character codes starting with KG or VT pass. Other codes that the
            // lookup in se.b_dt_ma_kh places at an index above 0 are rejected, and the message
            // shows that row's mo_ta.
            if (ps_nsd.ma_dvi == "631")
            {
                if (b_mkh.Length == 6 && (b_mkh.Substring(0, 2) == "KG" || b_mkh.Substring(0, 2) == "VT"))
                {
                }
                else
                {
                    int i0 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_mkh);
                    if (i0 > 0)
                    { MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[i0]["mo_ta"].ToString()); return; }
                }
            }
            // For unit 520, CPN_KTRA_BP_KH is asked about this bill and customer pair. A "0"
            // result on a row with no so_id stops entry, and any error from the call is ignored.
            if (ps_nsd.ma_dvi == "520")
            {
                try
                {
                    object[] ib_ktra = new object[] { b_bill, b_mkh };
                    DataTable ib_kq = dbsql.Fdt_LKE(ib_ktra, "CPN_KTRA_BP_KH");
                    if (ib_kq.Rows[0][0].ToString() == "0" & b_so_id == "")
                    {
                        MessageBox.Show("Lỗi: Trùng bill khách hàng " + b_mkh);
                        return;
                    }
                }
                catch { }
                if (b_so_id_sdbs != "0")
                {
                    int ji = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_mkh);
                    ten_ctu.Text = se.b_dt_ma_kh.Rows[ji]["ten_tat"].ToString();
                }
            }
            object[] b_tsoMKH = new object[] { b_mkh };
            // For units other than 520, dr_phong lists the rows of se.b_dt_phong_kh filtered by
            // this customer, with the ma_kh column dropped.
            if (ps_nsd.ma_dvi != "520")
            {
                DataTable dt = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", b_mkh);
                bang.P_BO_COT(ref dt, "ma_kh");
                dr_phong.DataSource = dt;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            else
            {
                if (se.b_dt_ma_kh.Rows.Count < 1) se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
                // Working on a Copy keeps the removals below off the shared se.b_dt_ma_kh table.
                // The table is reloaded from CPN_MA_KH_DS first only when it is empty.
                DataTable dt = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref dt, "loai", "1");
                bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "dchi", "mst",                       
                    "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm","nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no"});
                bang.P_DOI_VTRI(ref dt, "ma", "ten");
                dr_phong.DataSource = dt;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            // dt0 is the lookup of b_mkh in se.b_dt_ma_kh by ma, and the code below reads only its
            // first row.
            DataTable dt0 = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b_mkh);


            // Only for the first grid row, and only for unit 330: chk_vat is cleared when the
            // customer's bang_cuoc parameter is "CUOCKVAT" and checked for any other value.
            if (gr.ActiveRow.Index == 0)
            {
                string nr = lenh.FHOI_THAMSO("bang_cuoc", b_mkh);
                if (ps_nsd.ma_dvi == "330")
                {
                    if (nr == "CUOCKVAT")
                    {
                        chk_vat.Checked = false;
                    }
                    else
                    {
                        chk_vat.Checked = true;
                    }
                }
            }
            // tự động điền người nhận
            try
            {
                // ng_nhan is filled only when giaonhan is non-blank. When dt0 has no rows, the
                // exception is swallowed.
                if (dt0.Rows[0]["giaonhan"].ToString().Trim() != "") gr.ActiveRow.Cells["ng_nhan"].Value = dt0.Rows[0]["giaonhan"].ToString();
            }
            catch { }

            try
            {
                // Units outside this list get ten_kh filled. Every unit gets the name in ten_huyen
                // and a move to the next cell.
                if (!(ps_nsd.ma_dvi == "210" || ps_nsd.ma_dvi == "631" || ps_nsd.ma_dvi == "740" || ps_nsd.ma_dvi == "741" || ps_nsd.ma_dvi == "730" ||
                    ps_nsd.ma_dvi == "170" || ps_nsd.ma_dvi == "171" || ps_nsd.ma_dvi == "172" || ps_nsd.ma_dvi == "680" || ps_nsd.ma_dvi == "681" ||
                    ps_nsd.ma_dvi == "682" || ps_nsd.ma_dvi == "683" || ps_nsd.ma_dvi == "685" || ps_nsd.ma_dvi == "686" || ps_nsd.ma_dvi == "687" ||
                    ps_nsd.ma_dvi == "688" || ps_nsd.ma_dvi == "689" || ps_nsd.ma_dvi == "690" || ps_nsd.ma_dvi == "691" || ps_nsd.ma_dvi == "760" ||
                    ps_nsd.ma_dvi == "180" || ps_nsd.ma_dvi == "181" || ps_nsd.ma_dvi == "182" || ps_nsd.ma_dvi == "183" || ps_nsd.ma_dvi == "184" ||
                    ps_nsd.ma_dvi == "110" || ps_nsd.ma_dvi == "120" || ps_nsd.ma_dvi == "141" || ps_nsd.ma_dvi == "144" || ps_nsd.ma_dvi == "150" ||
                    ps_nsd.ma_dvi == "280" || ps_nsd.ma_dvi == "260" || ps_nsd.ma_dvi == "300" || ps_nsd.ma_dvi == "310" || ps_nsd.ma_dvi == "320" ||
                    ps_nsd.ma_dvi == "620" || ps_nsd.ma_dvi == "470" || ps_nsd.ma_dvi == "330" || ps_nsd.ma_dvi == "350" || ps_nsd.ma_dvi == "642" ||
                    ps_nsd.ma_dvi == "380" || ps_nsd.ma_dvi == "390" || ps_nsd.ma_dvi == "400" || ps_nsd.ma_dvi == "401" || ps_nsd.ma_dvi == "290" ||
                    ps_nsd.ma_dvi == "420" || ps_nsd.ma_dvi == "430" || ps_nsd.ma_dvi == "440" || ps_nsd.ma_dvi == "460" || ps_nsd.ma_dvi == "500" ||
                    ps_nsd.ma_dvi == "220" || ps_nsd.ma_dvi == "340" || ps_nsd.ma_dvi == "660" || ps_nsd.ma_dvi == "550" || ps_nsd.ma_dvi == "510" ||
                    ps_nsd.ma_dvi == "580" || ps_nsd.ma_dvi == "240" || ps_nsd.ma_dvi == "590" || ps_nsd.ma_dvi == "591" || ps_nsd.ma_dvi == "360" ||
                    ps_nsd.ma_dvi == "850" || ps_nsd.ma_dvi == "920"
                    )) gr.ActiveRow.Cells["ten_kh"].Value = dt0.Rows[0]["ten"].ToString();
                ten_huyen.Text = dt0.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {
                // When dt0 has no row, the exception skips next_cell, and only unit 210 moves the
                // cursor, to tinh.
                if (ps_nsd.ma_dvi == "210")
                {
                    // Bưu cục 210 không chỉ định tự động qua mã khách hàng nên cần active xuống tỉnh
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.Update);
                }
            }
        }
       
    }
}
