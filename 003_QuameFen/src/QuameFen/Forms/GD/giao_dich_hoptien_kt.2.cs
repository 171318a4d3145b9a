/*
 * Drives a Windows Forms grid (gr_lke) where staff enter shipment bills row by row, with the
 * cursor moved forward by code. gr_nhap resets the grid to one defaulted row and gr_sua unlocks it
 * for editing. ktra_bp checks a bill number and ktra_kh checks a customer code; both end by
 * calling next_cell to move to the next editable, visible column. When no such column is left,
 * next_cell calls xuong_dong, which adds or reaches a following row and copies values down into
 * it. The counter b_id_dong_moi and the flag b_so_id_sdbs are shared across these methods and
 * decide how rows get ids and whether a new row is added at all.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using System.Xml.Serialization;
using CrystalDecisions.CrystalReports.Engine;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : Cthuvien.fnhap
    {
        /// <summary>
        /// Rebinds the grid to ultraDataSource1 holding exactly one empty row, then fills that row
        /// with defaults. All columns are made editable first, then the computed and lookup columns
        /// (tong_cuoc, vat, dthu, phong, ten_kh, p_phi) are disabled last, after edit mode is
        /// entered. The so_id cell takes the current b_id_dong_moi and the counter is then
        /// incremented, so later rows added by xuong_dong get ids that do not repeat. b_col picks
        /// which cell of row 0 starts out active.
        /// </summary>
        void gr_nhap(UltraGrid gr, string b_col)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            for (int v = 0; v < gr.DisplayLayout.Bands[0].Columns.Count; v++)
            {
                gr.DisplayLayout.Bands[0].Columns[v].CellActivation = Activation.AllowEdit;
            }
            try
            {
                // Wrapped in an empty catch, so a layout without a pt_tt column still gets through
                // to the row setup below.
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch
            {
            }
            // Clearing before Add makes the bound source hold a single row, so Rows[0] on the next
            // lines is the row just added.
            this.ultraDataSource1.Rows.Clear();
            this.ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;

            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["ng_nhan"].Value = b_nsd.nsd;

            // Each control is passed with gr_lke, in this order, before the grid goes into edit
            // mode.
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(ma_can, gr_lke); // ma_can
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);

            gr.PerformAction(UltraGridAction.EnterEditMode);
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
        }

        /// <summary>
        /// Unlocks every column for editing an existing batch. The ma_kh column stays read-only
        /// unless lenh.FQL_HOI_Q("CPN", "NBO", "M") returns "C". Because the try sits inside the
        /// loop, a failure on one column skips only that column.
        /// </summary>
        void gr_sua(UltraGrid gr)
        {
            for (int v = 0; v < gr.DisplayLayout.Bands[0].Columns.Count; v++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[v].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    if (gr.DisplayLayout.Bands[0].Columns[v].Key == "ma_kh")
                    {
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit; // ma_kh
                        }
                    }
                }
                catch
                {
                }
            }
            gr.PerformAction(UltraGridAction.EnterEditMode);


        }

        /// <summary>
        /// Starts at the column just right of the active one, by index, and activates the first
        /// column whose cells allow editing and that is not hidden; setting c to b_so_cot ends the
        /// loop at once. The scan stops before index b_so_cot, so columns at or past that bound are
        /// never reached. If nothing qualifies (e stays 0), control passes to xuong_dong to move on
        /// to the next row.
        /// </summary>
        void next_cell(UltraGrid gr, int b_so_cot)
        {
            string s = gr.ActiveCell.Column.Key;
            int zcol = gr.ActiveCell.Column.Index;
            int e = 0;
            for (int c = zcol + 1; c < b_so_cot; c++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[c].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[c].Hidden != true)
                    {
                        gr.ActiveRow.Cells[c].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        c = b_so_cot;
                        e = 1;
                    }
                }
            }
            if (e == 0) xuong_dong(gr_lke);
        }
        /// <summary>
        /// Goes one cell back using the grid's own tab order, not the column-index scan that
        /// next_cell uses.
        /// </summary>
        void prev_cell(UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.PrevCellByTab);
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// When b_so_id_sdbs is not "0", no row is added and focus goes back to the so_hieu
        /// control. Otherwise the header controls are locked once a row exists. A new row is added
        /// only when the active row is the last one. Cells at index 2 up to b_so_cot - 9 are copied
        /// from the row above; for example, with b_so_cot = 20, cells 2 to 11 are copied. The
        /// payment method and receiver are also carried down, while vung_sau, cuoc_bs and cod are
        /// reset.
        /// </summary>
        void xuong_dong(UltraGrid gr)
        {
            if (b_so_id_sdbs != "0")
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
            }
            else
            {
                // The grid is rebound to ultraDataSource1 right after this call, before the active
                // row index is read.
                chung_tu_tong(gr_lke);
                gr.DataSource = ultraDataSource1;
                int rows = 0;
                try
                {
                    // If there is no active cell the read throws and rows stays 0, so the code
                    // below works from the first row.
                    rows = gr.ActiveCell.Row.Index;
                }
                catch
                {

                }
                if (rows >= 0)
                {
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                // If later rows already exist, the grid jumps to the last row and no row is added;
                // the row activated below is still rows + 1, counted from the row that was active.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.LastRowInGrid);
                }
                else
                    if (!(gr.ActiveRow.HasNextSibling()))
                    {
                        ultraDataSource1.Rows.Add();
                        for (int k = 2; k <= (b_so_cot - 9); k++)
                        {
                            gr.Rows[rows + 1].Cells[k].Value = gr.Rows[rows].Cells[k].Value;
                        }
                        gr.Rows[rows + 1].Cells["pt_tt"].Value = gr.Rows[rows].Cells["pt_tt"].Value;  // calralix thuc thanh toan
                        gr.Rows[rows + 1].Cells["ng_nhan"].Value = gr.Rows[rows].Cells["ng_nhan"].Value;
                        gr.Rows[rows + 1].Cells["vung_sau"].Value = "";
                        gr.Rows[rows + 1].Cells["cuoc_bs"].Value = "0";
                        gr.Rows[rows + 1].Cells["cod"].Value = "0";
                        //add so id
                        if (gr.Rows[rows + 1].Cells["so_id"].Value.ToString() == "")
                        {
                            gr.Rows[rows + 1].Cells["so_id"].Value = b_id_dong_moi;
                            b_id_dong_moi++;
                        }
                    }
                grid2.P_DAT_STT(gr_lke);
                // Puts the cursor on the so_hieu cell of the row after the one that was active,
                // ready for the next bill number.
                gr.Rows[rows + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate(); // so_hieu
                btnchon.Visible = true;
                b_xoa_dong = "C";

                if (gr.ActiveCell.Value.ToString() == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[rows].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch
                    {
                    }

                }
                gr.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Moves back to column b_cot of the active row and enters edit mode. Falling back to row 0
        /// covers the case where reading ActiveRow throws.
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
            b_gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Checks the bill number in column b_cot of the active row, then either moves the cursor
        /// on or keeps it on the bill cell. For the four listed units, a number not starting with
        /// "A" must be 8 characters long, and its last digit must equal the number in characters
        /// 2–7 mod 7. For example, in "B1234564", 123456 % 7 = 4, which matches the last digit, so
        /// it passes. The rest runs as follows: a blank number ends here, a number found twice in
        /// the grid is cleared, a rate table must be chosen, and then the server result code sets
        /// where the cursor goes.
        /// </summary>
        void ktra_bp(UltraGrid gr, string b_cot)
        {
            // ktra loi
            string b_so_hieu = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string sid = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // kiem tra so hieu
            se.se_nsd b_nsd = se.Fse_KTRA();
            if (b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591")
            {
                if (b_so_hieu.Substring(0, 1).ToUpper() == "A")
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
                        int ix = int.Parse(b_so_hieu.Substring(1, 6));
                        int iy = int.Parse(b_so_hieu.Substring(7, 1));
                        int iz = ix % 7;
                        if (iz != iy)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A parse failure only shows the exception message and does not return, so
                        // the checks below still run.
                        MessageBox.Show(ex.Message);
                    }

                }
            }
            // het kiem tra so hieu

            if (b_so_hieu == "")
            {
                // A blank bill number moves the cursor on only when chk_bill_td is ticked;
                // otherwise the cursor stays where it is.
                if (chk_bill_td.Checked == false) return;
                next_cell(gr_lke, b_so_cot);
                return;
            }
            int so_hieu_trung = 0;
            // The count includes the active row itself, so only a value above 1 means another row
            // has the same number.
            for (int i = 0; i < gr.Rows.Count; i++)
            {
                if (gr.Rows[i].Cells[b_cot].Text.ToString() == b_so_hieu)
                {
                    so_hieu_trung = so_hieu_trung + 1;
                }
            }
            if (so_hieu_trung > 1)
            {
                MessageBox.Show("Trùng số hiệu");
                int i_row = gr.ActiveRow.Index;
                gr.Rows[i_row].Cells[b_cot].Value = "";
            }
            else
            {
                try
                {
                    // bang cuoc
                    if (ma_bcuoc.SelectedValue.ToString() == "")
                    {
                        MessageBox.Show("Lỗi: chưa chọn bảng cước");
                        return;
                    }
                }
                catch
                {
                    // Reached when reading SelectedValue throws. The error is then skipped only if
                    // lenh.FQL_KTRA("khai_thac") returns "C".
                    if (lenh.FQL_KTRA("khai_thac") != "C")
                    {
                        MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                        return;
                    }
                }

                string b_ngay = "";
                b_ngay = chuyen.CNG_CSO(ngay_nh.Text);
                object[] pm = { b_so_hieu, b_ngay };

                string b_loi = "1";
                string b_ma_kh = "";
                b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                string b_id_cu = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                // The server check CPN_KTRA_BP_1, run with the bill number and entry date, takes
                // place only for a row with no so_id, a so_id below 100000, or no customer code;
                // otherwise b_loi stays "1" and the cursor just moves on. Its first column gives
                // the result code and its second the customer code.
                if (b_id_cu == "" || double.Parse(b_id_cu) < 100000 || b_ma_kh == "")
                {
                    DataTable tttt = dbsql.Fdt_LKE(pm, "CPN_KTRA_BP_1");
                    b_loi = tttt.Rows[0][0].ToString();
                    b_ma_kh = tttt.Rows[0][1].ToString();
                    // When b_so_id_sdbs is above 100000, the server's answer is set aside and
                    // b_loi is forced to "1".
                    if (double.Parse(this.b_so_id_sdbs) > 100000) b_loi = "1";
                }

                if (b_nhap_kh == "C")
                {
                    try
                    {
                        // Runs before the switch, so code "4" below still replaces this customer
                        // code with the one from the server.
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
                    }
                    catch
                    {
                    }
                }

                // "0", "3" and "5" show an error and keep the cursor on the bill cell; "1" and "2"
                // move on; "4" also writes the server's customer code. Any other code does
                // nothing, so the cursor stays where it is.
                switch (b_loi)
                {
                    case "0":
                        MessageBox.Show("Lỗi: Số bill đã sử dụng");
                        cot_act(gr_lke, b_cot); //col_sohieu
                        break;
                    case "1":
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "2":
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "3":
                        MessageBox.Show("Lỗi: Chưa giao khách hàng");
                        cot_act(gr_lke, b_cot); //col_sohieu
                        break;
                    case "4":
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                        // For these units the customer column is locked with fixed black-on-white
                        // colors, and the customer's name from se.b_dt_ma_kh is placed in front of
                        // ten_huyen.
                        if (b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591")
                        {
                            ma_kh.Checked = false;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit; // ma_kh
                            int vt_ma = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                            ten_huyen.Text = se.b_dt_ma_kh.Rows[vt_ma]["ten"].ToString() + " : " + ten_huyen.Text;
                        }
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "5":
                        MessageBox.Show("Loi: Bill khong hop le");
                        cot_act(gr_lke, b_cot); //col_sohieu
                        break;
                }
                // When b_so_id_sdbs is not "0", blank fields of every row but the first are filled
                // from the row above. Weights are compared with the text "0.000000" and are not
                // copied for units 740 and 741.
                if (b_so_id_sdbs != "0")
                {
                    int b_rows = gr.ActiveRow.Index;
                    if (b_rows > 0)
                    {
                        if (gr.Rows[b_rows].Cells["pt_tt"].Value.ToString() == "")
                        {
                            gr.Rows[b_rows].Cells["pt_tt"].Value = gr.Rows[b_rows - 1].Cells["pt_tt"].Value;
                        }
                        if (gr.Rows[b_rows].Cells["ng_nhan"].Value.ToString() == "")
                        {
                            gr.Rows[b_rows].Cells["ng_nhan"].Value = gr.Rows[b_rows - 1].Cells["ng_nhan"].Value;
                        }
                        if (gr.Rows[b_rows].Cells["kluong_qd"].Value.ToString() == "0.000000")
                        {
                            if (b_nsd.ma_dvi != "740" & b_nsd.ma_dvi != "741")
                            {
                                gr.Rows[b_rows].Cells["kluong_qd"].Value = gr.Rows[b_rows - 1].Cells["kluong_qd"].Value;
                            }
                        }
                        if (gr.Rows[b_rows].Cells["kluong"].Value.ToString() == "0.000000")
                        {
                            if (b_nsd.ma_dvi != "740" & b_nsd.ma_dvi != "741")
                            {
                                gr.Rows[b_rows].Cells["kluong"].Value = gr.Rows[b_rows - 1].Cells["kluong"].Value;
                            }
                        }
                        if (gr.Rows[b_rows].Cells["ma_kh"].Value.ToString() == "")
                        {
                            gr.Rows[b_rows].Cells["ma_kh"].Value = gr.Rows[b_rows - 1].Cells["ma_kh"].Value;
                        }
                        if (gr.Rows[b_rows].Cells["tinh"].Value.ToString() == "")
                        {
                            gr.Rows[b_rows].Cells["tinh"].Value = gr.Rows[b_rows - 1].Cells["tinh"].Value;
                        }
                        if (gr.Rows[b_rows].Cells["loai_bp"].Value.ToString() == "")
                        {
                            gr.Rows[b_rows].Cells["loai_bp"].Value = gr.Rows[b_rows - 1].Cells["loai_bp"].Value;
                        }
                    }
                }
            } // so hieu trung

        }

        /// <summary>
        /// Checks the customer code in column b_cot and uses it to fill dependent fields. Text
        /// after a hyphen is removed and the result written back; for example, "KH01-Name" becomes
        /// "KH01", which is also kept in b_ma_kh_spx. The dr_phong drop-down is then rebound for
        /// this customer. The receiver and customer name are filled in, and the cursor moves on.
        /// </summary>
        void ktra_kh(UltraGrid gr, string b_cot)
        {
            // ktra loi
            se.se_nsd b_nsd = se.Fse_KTRA();

            string b_ma_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            if (b_ma_kh.IndexOf("-") != -1)
            {
                b_ma_kh = b_ma_kh.Substring(0, b_ma_kh.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;

                b_ma_kh_spx = b_ma_kh;
            };
            // kiem tra spx
            string b_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string b_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            //
            if (b_nsd.ma_dvi == "631")
            {
                // For unit 631, a 6-character code starting with KG or VT is accepted. Any other
                // code that bang.Fi_TIM_ROW finds at a position above zero in se.b_dt_ma_kh is
                // refused, and the message shows that row's mo_ta.
                if (b_ma_kh.Length == 6 && (b_ma_kh.Substring(0, 2) == "KG" || b_ma_kh.Substring(0, 2) == "VT")) { }
                else
                {
                    int vtri_mk = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
                    if (vtri_mk > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[vtri_mk]["mo_ta"].ToString());
                        return;
                    }
                }

            }
            if (b_nsd.ma_dvi == "520")
            {
                try
                {
                    object[] p1 = { b_so_hieu, b_ma_kh };
                    // For unit 520, server result "0" on a row with no so_id is reported as a
                    // duplicate; any exception from this check is swallowed and processing goes
                    // on.
                    DataTable vt_kt1 = dbsql.Fdt_LKE(p1, "CPN_KTRA_BP_KH"); if (vt_kt1.Rows[0][0].ToString() == "0" && b_id == "") { MessageBox.Show("Lỗi: Trùng bill khách hàng " + b_ma_kh); return; };
                }
                catch
                {

                }
                if (b_so_id_sdbs != "0")
                {
                    int vtri_mk = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
                    ten_ctu.Text = se.b_dt_ma_kh.Rows[vtri_mk]["ten_tat"].ToString();
                }
            }
            object[] pms = { b_ma_kh };
            if (b_nsd.ma_dvi != "520")
            {
                // For other units, dr_phong lists the department rows filtered by this ma_kh, with
                // the ma_kh column removed.
                DataTable dt = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", b_ma_kh);
                bang.P_BO_COT(ref dt, "ma_kh");
                dr_phong.DataSource = dt;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            else
            {
                if (se.b_dt_ma_kh.Rows.Count < 1)
                {
                    se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
                }
                // Working on a copy keeps the shared se.b_dt_ma_kh unchanged while rows and
                // columns are dropped for the drop-down.
                DataTable dt = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref dt, "loai", "1");
                bang.P_BO_COT(ref dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt",
                    "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });

                bang.P_DOI_VTRI(ref dt, "ma", "ten");
                dr_phong.DataSource = dt;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }

            // gan ten
            DataTable v1 = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b_ma_kh);
            // tim bang cuoc theo khach hang
            if (gr.ActiveRow.Index == 0)
            {
                string bc = lenh.FHOI_THAMSO("bang_cuoc", b_ma_kh);
                if (b_nsd.ma_dvi == "330")
                {
                    if (bc == "CUOCKVAT")
                    {
                        chk_vat.Checked = false;
                    }
                    else
                    {
                        chk_vat.Checked = true;
                    }
                }
            }
            try
            {
                // The receiver is set only when the customer's giaonhan value is not blank; if no
                // customer row matched, the exception is ignored.
                if (v1.Rows[0]["giaonhan"].ToString().Trim() != "") gr.ActiveRow.Cells["ng_nhan"].Value = v1.Rows[0]["giaonhan"].ToString();

            }
            catch
            {

            }
            try
            {
                // ten_kh is written into the grid only for units not in this list; ten_huyen gets
                // the name for every unit.
                if (!(b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "170"
                || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "172" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683"
                || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689"
                || b_nsd.ma_dvi == "690" || b_nsd.ma_dvi == "691"  || b_nsd.ma_dvi == "760" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184"
                || b_nsd.ma_dvi == "110" || b_nsd.ma_dvi == "120" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "144" || b_nsd.ma_dvi == "150"
                || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "260"
                || b_nsd.ma_dvi == "300"
                || b_nsd.ma_dvi == "310"
                || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470"
                || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "350"
                || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390"
                || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420"
                || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "440" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "500"
                || b_nsd.ma_dvi == "220" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "550"
                || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "580" || b_nsd.ma_dvi == "240" || b_nsd.ma_dvi == "590"
                || b_nsd.ma_dvi == "591" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "920"

                ))
                {
                    gr.ActiveRow.Cells["ten_kh"].Value = v1.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = v1.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {
                // v1 has no rows when the code is not found, so v1.Rows[0] throws and next_cell is
                // skipped. Only unit 210 then jumps to the tinh cell; for other units the cursor
                // stays where it is.
                if (b_nsd.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }
    }
}
