/*
 * Runs the bill-entry grid gr_lke: it sets which columns can be edited for viewing, entry and
 * editing, moves the cursor between editable cells, appends rows that take values from the row
 * above, and checks the bill number and customer code cells. gr_nhap resets the bound
 * ultraDataSource1 to one seeded row. next_cell moves to the next editable visible column and, at
 * the end of a row, calls xuong_dong, which appends a row or moves down. ktra_bp and ktra_kh check
 * a cell against the other grid rows, the cached table Cthuvien.se.b_dt_ma_kh and stored
 * procedures, then send focus back through cot_act or forward through next_cell. They share the
 * so_id counter b_id_dong_moi, the flag b_so_id_sdbs and the unit code ma_dvi from Fse_KTRA, which
 * chooses the per-branch rules.
 */
namespace QuameFen.Forms.GD
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.Misc;
    using Cthuvien;
    public partial class giao_dich_850
    {
        /// <summary>
        /// When b_sua is 2, every pass of the loop clears the data source to one blank bound row
        /// and makes only b_col editable, so the grid ends with that single row no matter how many
        /// columns there are. For any other b_sua value, every column is disabled and the grid
        /// becomes read-only.
        /// </summary>
        private void gr_xem(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            for (int i1 = 0; i1 < gr.DisplayLayout.Bands[0].Columns.Count; i1++)
            {
                
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.CommitRow);
                    
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[i1].CellActivation = Activation.Disabled;
            }
        }

        /// <summary>
        /// Sets up the grid for a new entry: it opens every column for editing, rebinds a single
        /// blank row, seeds defaults and then locks the derived columns. The locks must come after
        /// the enable loop, or the loop would open those columns again.
        /// </summary>
        private void gr_nhap(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            Cthuvien.se.se_nsd lc = Cthuvien.se.Fse_KTRA();
            for (int i1 = 0; i1 < gr.DisplayLayout.Bands[0].Columns.Count; i1++)
            {
                gr.DisplayLayout.Bands[0].Columns[i1].CellActivation = Activation.AllowEdit;
            }
            // Setting the style throws if the grid has no pt_tt column, and the empty catch lets
            // setup go on without a dropdown.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch
            {
            }
            
            // Clearing and adding a row before binding means row 0 always exists for the Activate
            // and the ActiveRow writes below.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            
            gr.Rows[0].Cells[b_col].Activate();
            // so_id comes from the form-wide counter, and the counter is bumped straight away, so
            // each new row gets a different so_id (for example 7, then 8 for the next row that
            // xuong_dong appends).
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi = b_id_dong_moi + 1;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            // The receiver column starts with the nsd value of the object returned by Fse_KTRA.
            gr.ActiveRow.Cells["ng_nhan"].Value = lc.nsd;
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
            // Committing before the locks saves the seeded values into ultraDataSource1.
            gr.PerformAction(UltraGridAction.CommitRow);
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;

            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
        }

        /// <summary>
        /// Finds the first column to the right of the active cell, up to index b_so_cot
        /// (exclusive), whose activation is AllowEdit and which is not hidden, and activates it in
        /// the same row. NoEdit and Disabled columns are skipped. For example, from column 2 with
        /// column 3 disabled and column 4 editable, the cursor lands on column 4.
        /// </summary>
        private void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            string b_col_key = gr.ActiveCell.Column.Key;
            int b_col_vtri = gr.ActiveCell.Column.Index;
            int bt = 0;
            for (int i1 = b_col_vtri + 1; i1 < b_so_cot; i1++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i1].CellActivation == Activation.AllowEdit & gr.DisplayLayout.Bands[0].Columns[i1].Hidden == false)
                {
                    gr.ActiveRow.Cells[i1].Activate();
                    gr.PerformAction(UltraGridAction.CommitRow);
                    // Setting i1 to b_so_cot ends the scan after the first match, and bt records
                    // that a match was found.
                    i1 = b_so_cot;
                    bt = 1;
                }

            }
            // If nothing editable is left in the row, control moves to the row logic, always on
            // gr_lke whatever grid was passed in.
            if (bt == 0) { xuong_dong(gr_lke); }
        }

        /// <summary>
        /// Ends the current row. When b_so_id_sdbs is not "0", no row is added and focus jumps to
        /// the so_hieu control. Otherwise it moves to the next row, appending one when the active
        /// row is the last.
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

                int bp = 0;
                try
                {
                    // If there is no active cell, the exception is swallowed and bp stays 0, so
                    // row 0 is used as the source.
                    bp = gr.ActiveCell.Row.Index;
                }
                catch { }
                if (bp >= 0)
                {

                    // Once a row has been completed, the header controls are disabled so the rows
                    // already keyed stay consistent with them.
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;


                    tui_so.Enabled = false;

                    ma_nt.Enabled = false;

                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                    
                    
                }
                // An existing next row is simply entered. A new row is only appended from the last
                // row.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.ExitEditMode);
                }
                else if (!gr.ActiveRow.HasNextSibling())
                {
                    // The new data-source row appears in the grid at bp + 1. It inherits the
                    // customer, address, weight, type, payment and receiver from row bp. vung_sau
                    // is cleared, and cuoc_bs and cod start at "0".
                    ultraDataSource1.Rows.Add();
                    gr.Rows[bp + 1].Cells["loai_bp"].Value = gr.Rows[bp].Cells["loai_bp"].Value;
                    gr.Rows[bp + 1].Cells["ma_kh"].Value = gr.Rows[bp].Cells["ma_kh"].Value;

                    gr.Rows[bp + 1].Cells["tinh"].Value = gr.Rows[bp].Cells["tinh"].Value;
                    gr.Rows[bp + 1].Cells["dchi"].Value = gr.Rows[bp].Cells["dchi"].Value;
                    gr.Rows[bp + 1].Cells["kluong"].Value = gr.Rows[bp].Cells["kluong"].Value;
                    


                    gr.Rows[bp + 1].Cells["huyen"].Value = gr.Rows[bp].Cells["huyen"].Value;
                    gr.Rows[bp + 1].Cells["pt_tt"].Value = gr.Rows[bp].Cells["pt_tt"].Value;
                    gr.Rows[bp + 1].Cells["ng_nhan"].Value = gr.Rows[bp].Cells["ng_nhan"].Value;
                    gr.Rows[bp + 1].Cells["vung_sau"].Value = "";

                    gr.Rows[bp + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[bp + 1].Cells["cod"].Value = "0";

                    

                    // An so_id already on the row is kept. An empty one takes the next value of
                    // the b_id_dong_moi counter.
                    if (gr.Rows[bp + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[bp + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi = b_id_dong_moi + 1;
                    }

                }
                
                Cthuvien.grid2.P_DAT_STT(gr_lke);
                // Focus goes to the so_hieu cell of row bp + 1, so the next keystrokes enter the
                // next bill number.
                gr.Rows[bp + 1].Activate();
                gr_lke.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                b_xoa_dong = "C";
                if (gr.ActiveCell.Value.ToString()=="")
                {
                try
                {
                    gr.ActiveCell.Value = loc_so(gr.Rows[bp].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                }
                catch(Exception ex)
                { }
                }
                gr.PerformAction(UltraGridAction.CommitRow);

            }

        }






        /// <summary>
        /// Checks and resolves the customer code in column b_cot, binds the dr_phong dropdown to
        /// match it, and fills the name and receiver fields. The cursor moves on only when the
        /// customer is found.
        /// </summary>
        private void ktra_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd lc = Cthuvien.se.Fse_KTRA();
            string b_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // A value like "KH01--Name" is cut at "--" to "KH01". The cut code goes back into
            // ma_kh and into b_ma_kh_spx.
            if (b_kh.IndexOf("--") != -1)
            {
                b_kh = b_kh.Substring(0, b_kh.IndexOf("--"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_kh;
                b_ma_kh_spx = b_kh;
            }

            string b_so_hieu1 = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // For unit 631, six-character codes starting with KG or VT pass. Other codes found in
            // the customer table at an index above 0 are refused, and the message shows that row's
            // mo_ta.
            if (lc.ma_dvi == "631")
            {
                if (b_kh.Length == 6 & (b_kh.Substring(0, 2) == "KG" | b_kh.Substring(0, 2) == "VT"))
                {
                }
                else
                {
                    int bb = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_kh);
                    if (bb > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + Cthuvien.se.b_dt_ma_kh.Rows[bb]["mo_ta"].ToString());
                        return;
                    }
                }
            }
            // For unit 520, CPN_KTRA_BP_KH is given the bill and the customer. Status "0" on a row
            // without an so_id is refused as a duplicate, and any exception from the check is
            // ignored.
            if (lc.ma_dvi == "520")
            {
                try
                {
                    object[] aaa = new object[] { b_so_hieu1, b_kh };
                    DataTable bb = Cthuvien.dbsql.Fdt_LKE(aaa, "CPN_KTRA_BP_KH");
                    if (bb.Rows[0][0].ToString() == "0" & so_id == "")
                    {
                        MessageBox.Show("Lỗi: Trùng bill khách hàng " + b_kh);
                        return;
                    }

                }
                catch
                {
                }
                if (b_so_id_sdbs != "0")
                {
                    int bp = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_kh);
                    ten_ctu.Text = Cthuvien.se.b_dt_ma_kh.Rows[bp]["ten_tat"].ToString();
                }
            }
            object[] aa = new object[] { b_kh };
            // For units other than 520, dr_phong lists the rooms of this customer from
            // b_dt_phong_kh, with the customer column left out.
            if (lc.ma_dvi != "520")
            {
                DataTable ff = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", b_kh);
                Cthuvien.bang.P_BO_COT(ref ff, "ma_kh");
                dr_phong.DataSource = ff;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            else
            {
                // For unit 520, the customer cache is loaded on first use from CPN_MA_KH_DS. The
                // dropdown is then built from a Copy, so the changes made to ff leave the shared
                // table as it is.
                if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
                {
                    Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
                }
                DataTable ff = Cthuvien.se.b_dt_ma_kh.Copy();
                
                Cthuvien.bang.P_BO_HANG(ref ff, "loai", "1");
                Cthuvien.bang.P_BO_COT(ref ff, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng",
                    "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no");
                Cthuvien.bang.P_DOI_VTRI(ref ff, "ma", "ten");
                dr_phong.DataSource = ff;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            // If no customer matches, b_dt is empty and Rows[0] throws. The first try then leaves
            // ng_nhan unchanged, and the second skips the name fill and the move to the next cell.
            DataTable b_dt = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", b_kh);
            try
            {
                if (b_dt.Rows[0]["giaonhan"].ToString().Trim() != "")
                    gr.ActiveRow.Cells["ng_nhan"].Value = b_dt.Rows[0]["giaonhan"].ToString();

            }
            catch { }
            try
            {
                // For units outside this list, and when b_kieu_cty is not "560", the customer's
                // name is written into ten_kh. ten_huyen always shows the name.
                if (!(lc.ma_dvi == "210" || lc.ma_dvi == "631" || lc.ma_dvi == "740" || lc.ma_dvi == "741" || lc.ma_dvi == "730"
                    || lc.ma_dvi == "170" || lc.ma_dvi == "171" || lc.ma_dvi == "172" || lc.ma_dvi == "680" || lc.ma_dvi == "681" || lc.ma_dvi == "682" || lc.ma_dvi == "683" ||
                    lc.ma_dvi == "685" || lc.ma_dvi == "685" || lc.ma_dvi == "686" || lc.ma_dvi == "687" || lc.ma_dvi == "688" || lc.ma_dvi == "689" || lc.ma_dvi == "690" || lc.ma_dvi == "691" || lc.ma_dvi == "760"
                    || lc.ma_dvi == "180" || lc.ma_dvi == "181" || lc.ma_dvi == "182" || lc.ma_dvi == "183" || lc.ma_dvi == "184" || lc.ma_dvi == "110" || lc.ma_dvi == "120"
                    || lc.ma_dvi == "141" || lc.ma_dvi == "144" || lc.ma_dvi == "140" || lc.ma_dvi == "150" || lc.ma_dvi == "280" || lc.ma_dvi == "260" || lc.ma_dvi == "300"
                    || lc.ma_dvi == "310" || lc.ma_dvi == "320" || lc.ma_dvi == "330" || lc.ma_dvi == "350" || lc.ma_dvi == "642" || lc.ma_dvi == "380" || lc.ma_dvi == "390" || lc.ma_dvi == "400" || lc.ma_dvi == "290" || lc.ma_dvi == "420" || lc.ma_dvi == "430" || lc.ma_dvi == "440" || lc.ma_dvi == "460"
                     || lc.ma_dvi=="500" ||lc.ma_dvi =="220" || lc.ma_dvi =="340" || lc.ma_dvi == "660" || lc.ma_dvi == "550" || lc.ma_dvi == "510" || lc.ma_dvi =="580" || lc.ma_dvi == "240" 
                    || lc.ma_dvi =="590" || lc.ma_dvi =="570" || lc.ma_dvi =="360" || lc.ma_dvi =="100" || lc.ma_dvi =="820" || lc.ma_dvi =="480" || lc.ma_dvi =="150" || b_kieu_cty == "560"
                ))
                    gr.ActiveRow.Cells["ten_kh"].Value = b_dt.Rows[0]["ten"].ToString();
                ten_huyen.Text = b_dt.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception ex1)
            {
                // For units 850, 851, 860 and 861, an unknown customer sends focus to the tinh
                // cell. For other units, focus stays on the customer cell.
                if (lc.ma_dvi == "850" || lc.ma_dvi == "851" || lc.ma_dvi == "860"|| lc.ma_dvi == "861")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.CommitRow);
                }
            }
        }

    }
}
