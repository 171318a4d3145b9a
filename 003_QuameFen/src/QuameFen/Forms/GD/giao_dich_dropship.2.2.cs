/*
 * Per-cell checks and cursor movement for the gr_lke entry grid on the dropship form. Each ktra_
 * method reads the value just typed in the active row and checks it against cached tables on se or
 * stored procedures called through dbsql. It fills related cells and labels, then calls next_cell
 * to move to the next editable column. When no editable column remains, next_cell hands off to
 * xuong_dong, which appends a new row seeded from the current one. Shared form state includes
 * b_so_cot, b_so_id_sdbs, b_id_dong_moi and ultraDataSource1, and many branches depend on the unit
 * code returned by se.Fse_KTRA().
 */
using Cthuvien;
using static Cthuvien.se;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;
using QuameFen.Forms.GD;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dropship : fnhap
    {
        /// <summary>
        /// Moves the cursor right from the active cell. Only columns with index below b_so_cot are
        /// scanned. The first column in band 0 that is both AllowEdit and visible is activated and
        /// put into edit mode.
        /// </summary>
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
            string s_key = gr.ActiveCell.Column.Key;
            int i_stt = gr.ActiveCell.Column.Index;
            int i_k = 0;
            // Setting n to b_so_cot ends the loop after the first match, and i_k records that a
            // target column was found.
            for (int n = i_stt + 1; n < b_so_cot; n++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[n].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[n].Hidden == false)
                    {
                        gr.ActiveRow.Cells[n].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        n = b_so_cot;
                        i_k = 1;
                    }
                }
            }
            // No editable column remained to the right, so control passes to row handling. This
            // call always uses gr_lke, whatever grid was passed in.
            if (i_k == 0) xuong_dong(gr_lke);
        }

        private void prev_cell(UltraGrid gr, int b_so_cot)
        {
            // Tab order, not column index, decides the previous cell here.
            gr.PerformAction(UltraGridAction.PrevCellByTab);
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Ends a row. When b_so_id_sdbs is not "0", focus goes to the so_hieu control and no row
        /// is added. Otherwise the totals are recomputed and the cursor moves to the next grid row,
        /// creating that row when the current one is the last.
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
                int i = 0;
                try
                {
                    // If there is no active cell this throws, and i stays 0, so the code then
                    // works from the first row.
                    i = gr.ActiveCell.Row.Index;
                }
                catch { }
                // Once any row is being entered, the header controls are locked so the rows
                // already typed keep consistent header values.
                if (i >= 0)
                {
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                // An existing row below just receives the cursor. A new row is added only when the
                // active row is the last one.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.BelowCell);
                }
                else
                {
                    if (!gr.ActiveRow.HasNextSibling())
                    {
                        ultraDataSource1.Rows.Add();
                        // Copies the values of columns 2 through b_so_cot-9 down to the new row.
                        // For example, with b_so_cot = 20, columns 2 to 11 are copied.
                        for (int n = 2; n <= b_so_cot - 9; n++)
                        {
                            gr.Rows[i + 1].Cells[n].Value = gr.Rows[i].Cells[n].Value;
                        }

                        gr.Rows[i + 1].Cells["pt_tt"].Value = gr.Rows[i].Cells["pt_tt"].Value;
                        gr.Rows[i + 1].Cells["ng_nhan"].Value = gr.Rows[i].Cells["ng_nhan"].Value;
                        // Per-row amounts are reset instead of copied, so surcharge and COD values
                        // are not carried into the next row.
                        gr.Rows[i + 1].Cells["vung_sau"].Value = "";
                        gr.Rows[i + 1].Cells["cuoc_bs"].Value = "0";
                        gr.Rows[i + 1].Cells["cod"].Value = "0";
                        // A blank so_id gets the next value of the b_id_dong_moi counter, which is
                        // then advanced so the next new row gets a different id.
                        if (gr.Rows[i + 1].Cells["so_id"].Value.ToString() == "")
                        {
                            gr.Rows[i + 1].Cells["so_id"].Value = b_id_dong_moi;
                            b_id_dong_moi++;
                        }
                    }
                }
                // Renumbers the row sequence after the insert, before row i+1 is activated.
                grid2.P_DAT_STT(gr_lke);
                // Row i+1 is either the row reached by BelowCell or the row just appended.
                gr.Rows[i + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                b_xoa_dong = "C";
                // Any failure in loc_so or in assigning the cell is ignored. The cell ends up
                // holding "".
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
        }
        /// <summary>
        /// Puts a given column into edit mode for an error correction. If the active row cannot be
        /// used, it falls back to that column in row 0.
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
        /// Validates the bill number in column b_cot of the active row. It checks the character
        /// set, a check digit for some units, duplicates in the grid, that a rate table is chosen,
        /// and a server result code. The outcome either moves the cursor on or sends it back to the
        /// bill cell.
        /// </summary>
        private void ktra_bp(UltraGrid gr, string b_cot)
        {
            string s_so_hieu = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            if (!kytu.P_KTRA_ASCII(s_so_hieu))
            {
                System.Windows.Forms.MessageBox.Show("Sai ký tự bill");
                return;
            }
            string s_id1 = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            se_nsd b_dt_nsd = se.Fse_KTRA();
            // For units 610, 611 and 590, an empty bill or one starting with "A" skips the check
            // digit. Any other bill must be 8 characters long, and its digits at positions 1 to 6,
            // taken mod 7, must equal the digit at position 7. For example, 123456 % 7 = 4, so
            // "X1234564" passes.
            if (b_dt_nsd.ma_dvi == "610" | b_dt_nsd.ma_dvi == "611" | b_dt_nsd.ma_dvi == "590")
            {
                if (s_so_hieu == "" || s_so_hieu.Substring(0, 1).ToUpper() == "A")
                {
                }
                else
                {
                    if (s_so_hieu.Length != 8)
                    {
                        System.Windows.Forms.MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        int i_bill_1 = int.Parse(s_so_hieu.Substring(1, 6));
                        int i_bill_2 = int.Parse(s_so_hieu.Substring(7, 1));
                        int i_du = i_bill_1 % 7;
                        if (i_du != i_bill_2)
                        {
                            System.Windows.Forms.MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                         // A non-numeric bill shows the parse error here but does not return, so
                         // the checks below still run.
                         System.Windows.Forms.MessageBox.Show(ex.Message);

                    }

                }
            }
            // A blank bill ends the check. It moves on only when chk_bill_td is ticked.
            if (s_so_hieu == "")
            {
                if (chk_bill_td.Checked == false) return;
                next_cell(gr_lke, b_so_cot);
                return;
            }
            int i3 = 0;
            // The active row's own cell is counted too, so a count above 1 means another row
            // already holds this bill.
            for (int i1 = 0; i1 < gr.Rows.Count; i1++)
            {
                if (gr.Rows[i1].Cells[b_cot].Text.ToString() == s_so_hieu)
                {
                    i3++;
                }
            }
            if (i3 > 1)
            {
                System.Windows.Forms.MessageBox.Show("Trùng số hiệu");
                int i2 = gr.ActiveRow.Index;
                gr.Rows[i2].Cells[b_cot].Value = "";
                return;
            }
            else
            {
                try
                {
                    // When no rate table is selected, SelectedValue can be null and ToString
                    // throws. The catch then reports a missing route unless FQL_KTRA("khai_thac")
                    // returns "C".
                    if (ma_bcuoc.SelectedValue.ToString() == "")
                    {
                        System.Windows.Forms.MessageBox.Show("Lỗi: chưa chọn bảng cước");
                        return;
                    }
                }
                catch
                {
                    if (lenh.FQL_KTRA("khai_thac") != "C")
                    {
                        System.Windows.Forms.MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                        return;
                    }

                }

            }
            string s_ngay = "";
            s_ngay = chuyen.CNG_CSO(ngay_nh.Text);
            object[] o_p = { s_so_hieu, s_ngay };
            string s_kq = "1";
            string s_ma_kh = "";
            s_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
            string s_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
            // The server check runs only for rows with no so_id, an so_id below 100000, or no
            // customer code. Because || short-circuits, an empty so_id is never parsed. Otherwise
            // s_kq stays "1", which is accepted.
            if (s_so_id == "" || double.Parse(s_so_id) < 100000 || s_ma_kh == "")
            {
                DataTable dt = dbsql.Fdt_LKE(o_p, "CPN_KTRA_BP_1");
                // The first row of the result carries the status code in column 0 and the customer
                // code in column 1.
                s_kq = dt.Rows[0][0].ToString();
                s_ma_kh = dt.Rows[0][1].ToString();
                // A b_so_id_sdbs above 100000 overrides any server status with "1".
                if (double.Parse(this.b_so_id_sdbs) > 100000) s_kq = "1";
            }

            // When b_nhap_kh is "C", the customer is taken from the ten_ctu selection. For status
            // "4", that value is then replaced by the server's customer.
            if (b_nhap_kh == "C") gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
            // The status codes are handled as follows: "0" means already used, "1" and "2" mean
            // accepted, "3" means not assigned to a customer, "4" means the server supplies the
            // customer, and "5" means invalid. Errors reactivate the bill cell, and any other code
            // leaves the cursor where it is.
            switch (s_kq)
            {

                case "0": //da su dung bp
                    System.Windows.Forms.MessageBox.Show("Lỗi: Số bill đã sử dụng"); cot_act(gr_lke, b_cot);
                    break;
                case "1":
                    next_cell(gr_lke, b_so_cot);
                    break;
                case "2":
                    next_cell(gr_lke, b_so_cot);
                    break;
                case "3":
                    System.Windows.Forms.MessageBox.Show("Lỗi: Chưa giao khách hàng"); cot_act(gr_lke, b_cot);
                    break;
                case "4":
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = s_ma_kh;
                    // For these units, the server-assigned customer is locked in the ma_kh column.
                    // Its look stays black on white even though the column is disabled, and its
                    // name is put in front of the ten_huyen label.
                    if (b_dt_nsd.ma_dvi == "250" | b_dt_nsd.ma_dvi == "251" | b_dt_nsd.ma_dvi == "252" | b_dt_nsd.ma_dvi == "253" | b_dt_nsd.ma_dvi == "254" | b_dt_nsd.ma_dvi == "255" | b_dt_nsd.ma_dvi == "610" | b_dt_nsd.ma_dvi == "611" | b_dt_nsd.ma_dvi == "590")
                    {
                        ma_kh.Checked = false;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                        int i_t3 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", s_ma_kh);
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = System.Drawing.Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = System.Drawing.Color.White;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = System.Drawing.Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = System.Drawing.Color.White;
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[i_t3]["ten"].ToString() + " : " + ten_huyen.Text;
                    }

                    next_cell(gr_lke, b_so_cot);
                    break;
                case "5":
                    System.Windows.Forms.MessageBox.Show("Loi: Bill khong hop le"); cot_act(gr_lke, b_cot);
                    break;

            }
            // When b_so_id_sdbs is not "0", this applies to any row but the first. Empty text
            // fields, and weights whose text is exactly "0.000000", are filled from the row above.
            if (b_so_id_sdbs != "0")
            {
                int i2 = gr.ActiveRow.Index;
                if (i2 > 0)
                {
                    if (gr.Rows[i2].Cells["pt_tt"].Value.ToString() == "")
                    {
                        gr.Rows[i2].Cells["pt_tt"].Value = gr.Rows[i2 - 1].Cells["pt_tt"].Value;
                    }
                    if (gr.Rows[i2].Cells["ng_nhan"].Value.ToString() == "")
                    {
                        gr.Rows[i2].Cells["ng_nhan"].Value = gr.Rows[i2 - 1].Cells["ng_nhan"].Value;
                    }
                    if (gr.Rows[i2].Cells["kluong_qd"].Value.ToString() == "0.000000")
                    {
                        gr.Rows[i2].Cells["kluong_qd"].Value = gr.Rows[i2 - 1].Cells["kluong_qd"].Value;
                    }
                    if (gr.Rows[i2].Cells["kluong"].Value.ToString() == "0.000000")
                    {
                        gr.Rows[i2].Cells["kluong"].Value = gr.Rows[i2 - 1].Cells["kluong"].Value;
                    }
                    if (gr.Rows[i2].Cells["ma_kh"].Value.ToString() == "")
                    {
                        gr.Rows[i2].Cells["ma_kh"].Value = gr.Rows[i2 - 1].Cells["ma_kh"].Value;
                    }
                    if (gr.Rows[i2].Cells["tinh"].Value.ToString() == "")
                    {
                        gr.Rows[i2].Cells["tinh"].Value = gr.Rows[i2 - 1].Cells["tinh"].Value;
                    }
                    if (gr.Rows[i2].Cells["loai_bp"].Value.ToString() == "")
                    {
                        gr.Rows[i2].Cells["loai_bp"].Value = gr.Rows[i2 - 1].Cells["loai_bp"].Value;
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the customer code typed in column b_cot. It applies unit-specific checks,
        /// rebinds the dr_phong dropdown and fills the delivery person and name. If the customer is
        /// found, the cursor moves on.
        /// </summary>
        private void ktra_kh(UltraGrid gr, string b_cot)
        {
            se_nsd b_dt_nsd = se.Fse_KTRA();
            string s_tt = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // Only the part before the first "-" is kept, so "ABC-Some name" becomes "ABC". That
            // part is written to ma_kh and b_ma_kh_spx.
            if (s_tt.IndexOf("-") != -1)
            {
                s_tt = s_tt.Substring(0, s_tt.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = s_tt;
                b_ma_kh_spx = s_tt;
            }
            string s_ten = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string s_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // For unit 631, a 6-character code starting with KG or VT is accepted as is. Any other
            // code that matches a customer table row at an index above 0 is rejected, and the
            // message shows that row's mo_ta.
            if (b_dt_nsd.ma_dvi == "631")
            {
                            if (s_tt.Length == 6 & (s_tt.Substring(0,2)=="KG"||s_tt.Substring(0,2)=="VT"))
                            {
                              
                            }
                            else
                            {
                                int i_t4 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", s_tt);
                                if (i_t4 > 0)
                                {
                                    System.Windows.Forms.MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[i_t4]["mo_ta"].ToString());
                                    return;
                                }
                            }
                        }

            // For unit 520, CPN_KTRA_BP_KH checks the bill against the customer. A "0" result
            // blocks only rows with no so_id. Errors from the call or an empty result are ignored.
            if (b_dt_nsd.ma_dvi == "520")
            {
                try
                {
                    object[] o_p_2 = { s_ten, s_tt };
                    DataTable dt1 = dbsql.Fdt_LKE(o_p_2, "CPN_KTRA_BP_KH");
                    if (dt1.Rows[0][0].ToString() == "0" & s_so_id == "")
                    {
                        System.Windows.Forms.MessageBox.Show("Lỗi: Trùng bill khách hàng " + s_tt);
                        return;
                    }
                }
                catch { }
                if (this.b_so_id_sdbs != "0")
                {
                    int i_t2 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", s_tt);
                    ten_ctu.Text = se.b_dt_ma_kh.Rows[i_t2]["ten_tat"].ToString();
                }
            }
            object[] o_p1 = { s_tt };
            // Units other than 520 list the rooms for this customer from b_dt_phong_kh. Unit 520
            // instead lists customers, taken from a copy of the customer table, which is loaded
            // from CPN_MA_KH_DS on first use.
            if (b_dt_nsd.ma_dvi != "520")
            {
                DataTable dt1 = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", s_tt);
                bang.P_BO_COT(ref dt1, "ma_kh");
                dr_phong.DataSource = dt1;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            else
            {


                if (se.b_dt_ma_kh.Rows.Count < 1)
                {
                    se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
                }
                // Copying keeps the row and column removals below from altering the shared
                // se.b_dt_ma_kh.
                DataTable dt1 = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref dt1, "loai", "1");
                bang.P_BO_COT(ref dt1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref dt1, "ma", "ten");
                dr_phong.DataSource = dt1;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            // If no customer matches, dt2 has no rows and Rows[0] throws. The first catch then
            // skips the delivery person, and the second skips the name and the cursor move.
            DataTable dt2 = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", s_tt);
            try
            {
                if (dt2.Rows[0]["giaonhan"].ToString().Trim() != "") gr.ActiveRow.Cells["ng_nhan"].Value = dt2.Rows[0]["giaonhan"].ToString();
            }
            catch { }
            try
            {
                // Only the listed units also store the customer name in the row's ten_kh cell.
                // Every unit gets the name in the ten_huyen label.
                if (b_dt_nsd.ma_dvi == "210" | b_dt_nsd.ma_dvi == "631" | b_dt_nsd.ma_dvi == "740" | b_dt_nsd.ma_dvi == "741" | b_dt_nsd.ma_dvi == "730" | b_dt_nsd.ma_dvi == "170" | b_dt_nsd.ma_dvi == "171" | b_dt_nsd.ma_dvi == "172" | b_dt_nsd.ma_dvi == "680" | b_dt_nsd.ma_dvi == "681" | b_dt_nsd.ma_dvi == "682" | b_dt_nsd.ma_dvi == "683" | b_dt_nsd.ma_dvi == "685" | b_dt_nsd.ma_dvi == "685" | b_dt_nsd.ma_dvi == "686" | b_dt_nsd.ma_dvi == "687" | b_dt_nsd.ma_dvi == "688" | b_dt_nsd.ma_dvi == "689" | b_dt_nsd.ma_dvi == "690" | b_dt_nsd.ma_dvi == "691" | b_dt_nsd.ma_dvi == "694" | b_dt_nsd.ma_dvi == "760" | b_dt_nsd.ma_dvi == "180" | b_dt_nsd.ma_dvi == "181" | b_dt_nsd.ma_dvi == "182" | b_dt_nsd.ma_dvi == "183" | b_dt_nsd.ma_dvi == "184" | b_dt_nsd.ma_dvi == "110" | b_dt_nsd.ma_dvi == "120" | b_dt_nsd.ma_dvi == "141" | b_dt_nsd.ma_dvi == "144" | b_dt_nsd.ma_dvi == "140" | b_dt_nsd.ma_dvi == "150" | b_dt_nsd.ma_dvi == "280" | b_dt_nsd.ma_dvi == "260" | b_dt_nsd.ma_dvi == "300" | b_dt_nsd.ma_dvi == "310" | b_dt_nsd.ma_dvi == "320" | b_dt_nsd.ma_dvi == "330" | b_dt_nsd.ma_dvi == "350" | b_dt_nsd.ma_dvi == "642" | b_dt_nsd.ma_dvi == "380" | b_dt_nsd.ma_dvi == "390" | b_dt_nsd.ma_dvi == "400" | b_dt_nsd.ma_dvi == "290" | b_dt_nsd.ma_dvi == "420" | b_dt_nsd.ma_dvi == "430" | b_dt_nsd.ma_dvi == "440" | b_dt_nsd.ma_dvi == "460" | b_dt_nsd.ma_dvi == "500" | b_dt_nsd.ma_dvi == "220" | b_dt_nsd.ma_dvi == "340" | b_dt_nsd.ma_dvi == "660" | b_dt_nsd.ma_dvi == "550" | b_dt_nsd.ma_dvi == "510" | b_dt_nsd.ma_dvi == "511" | b_dt_nsd.ma_dvi == "512" | b_dt_nsd.ma_dvi == "513" | b_dt_nsd.ma_dvi == "580" | b_dt_nsd.ma_dvi == "240" | b_dt_nsd.ma_dvi == "590" | b_dt_nsd.ma_dvi == "570" | b_dt_nsd.ma_dvi == "360" | b_dt_nsd.ma_dvi == "100" | b_dt_nsd.ma_dvi == "820")
                {
                    gr.ActiveRow.Cells["ten_kh"].Value = dt2.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = dt2.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {
                // For unit 210, an unknown customer sends the cursor straight to the tinh column.
                if (b_dt_nsd.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
            }

        }

        /// <summary>
        /// Normalises the payment method, keeps a "Thu &lt;amount&gt;;" note in ghi_chu for method
        /// N, and then moves on.
        /// </summary>
        private void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            se_nsd b_dt_nsd = se.Fse_KTRA();
            string s_fq = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string s_ma_bcuoc = "";
            try
            {
                s_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();

            }
            catch { }
            string b_nhanin = "0";

            // Any value other than C, T or P is rewritten as C in the cell. s_fq keeps the value
            // that was read before this.
            if (s_fq != "C" & s_fq != "T" & s_fq != "P")
            {
                
                {
                    gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
                }
            }
            // The first time, the note uses tien_hd alone and is put in front of the existing
            // note. Once the note is present, the whole note is replaced with tien_hd + cuoc_cod.
            // For example, 100000 and 20000 give "Thu " followed by 120000 as formatted by CH_CSO.
            // Unit 150 skips both updates, and unit 550 skips the replacement.
            if (s_fq == "N")
            {
                string s_ghi = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(),-1) + ";";

                if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(s_ghi) == false)
                {
                    if (b_dt_nsd.ma_dvi == "150")
                    {
                    }

                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = s_ghi + " " +
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    string s_ghi2 = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    s_ghi2 = s_ghi2.Replace(s_ghi, "");
                    double gia_tri = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    s_ghi = "Thu " + chuyen.CH_CSO(gia_tri.ToString(),-1) + ";";
                    if (b_dt_nsd.ma_dvi == "150" | b_dt_nsd.ma_dvi == "550")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = s_ghi;
                }
            }

            next_cell(gr, b_so_cot);

        }

        /// <summary>
        /// Handles the weight column. An empty or "0" kluong_qd takes the kluong text. Except for
        /// rows in the "Treo" state, the main charge is recomputed before the cursor may advance.
        /// </summary>
        private void ktra_kluong(UltraGrid gr, string b_cot)
        {
            se_nsd b_dt_nsd = se.Fse_KTRA();
            string b_kym1 = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            if (b_kym1 == "" || b_kym1 == "0")
                gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
                return;
            }
            try
            {
                if (trang_thai.Text == "Treo")
                {
                    next_cell(gr, b_so_cot);
                    return;
                }
                // For units other than 631, the cursor stays on the weight cell when cuoc_chinh is
                // not positive. The exceptions are unit 250 with the listed customer codes and
                // units 510 to 512, which always advance.
                if (b_dt_nsd.ma_dvi != "631")
                {
                    this.cuoc_chinh1();
                    string s_ma = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (b_dt_nsd.ma_dvi == "250" && (s_ma == "TTHY" || s_ma == "TTCM" || s_ma == "TTHCM" || s_ma == "TTBG" || s_ma == "TTBN"))
                    {
                        next_cell(gr, b_so_cot);
                    }
                    else if (b_dt_nsd.ma_dvi == "510" | b_dt_nsd.ma_dvi == "511" | b_dt_nsd.ma_dvi == "512" )
                    {
                        next_cell(gr, b_so_cot);
                    }
                    else if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                    {
                        next_cell(gr, b_so_cot);
                    }
                }
                else next_cell(gr, b_so_cot);
            }
            catch (Exception ex)
            {
                // Any failure while computing the charge is shown with a weight error prefix, and
                // the cursor stays put.
                MessageBox.Show("lỗi: khối lượng " + ex.Message);

            }
            return;

        }

        private void ktra_so_kien(UltraGrid gr, string b_cot)
        {
            next_cell(gr, b_so_cot);
        }

        /// <summary>
        /// Picks the province check to use. When the tn_qt selector is shown, TN means domestic and
        /// anything else international. When it is hidden, only VND counts as domestic. An empty
        /// currency is set to USD first, which leads to the international check. The main charge is
        /// recomputed afterwards in every case.
        /// </summary>
        private void ktra_tinh(UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "")
            {
                ma_nt.Text = "USD";
            }
            se_nsd b_dt_nsd = se.Fse_KTRA();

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
            this.cuoc_chinh1();
            return;
        }

        #region cac ham dinh dang tim kiem tren luoi
        /// <summary>
        /// Loads the districts for the province code in column b_cot from CPN_HUYEN_BY_MATINH. They
        /// are bound to dr_quan_huyen, which shows ten and stores ma.
        /// </summary>
        private void P_GET_QUANHUYEN(UltraGrid gr, string b_cot)
        {
            string s_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            DataTable dt = new DataTable();
            dt = dbsql.Fdt_LKE(s_ma, "CPN_HUYEN_BY_MATINH");
            dr_quan_huyen.DataSource = dt;
            dr_quan_huyen.DisplayMember = "ten";
            dr_quan_huyen.ValueMember = "ma";

        }
        /// <summary>
        /// Looks up the upper-cased code in the ma_tinh column of se.b_dt_tinh. A match stores that
        /// row's ma value into the grid's ma_tinh cell and shows the province name with a hint in
        /// ten_huyen.
        /// </summary>
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string s_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int vt = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", s_ma.ToUpper());
            if (vt >= 0)
            {
                s_ma = se.b_dt_tinh.Rows[vt]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = s_ma;
                ten_huyen.Text = se.b_dt_tinh.Rows[vt]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                // The cursor advances only when b_enter is set. Otherwise the province is resolved
                // without moving.
                if (b_enter)
                {
                    next_cell(gr, b_so_cot);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Tỉnh chưa khai báo");
                // An unknown province reactivates the tinh cell without entering edit mode.
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }


        #endregion
    }
}
