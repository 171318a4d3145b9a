/*
 * Prints or previews a receipt for the selected grid row, builds Code 128 B barcode text, and
 * loads a voucher's detail tables into the gr_lke grid. gr_lke_InitializeLayout shows or hides
 * columns from a stored grid configuration. A hidden column's width is handed to other columns by
 * P_PBO, while P_OFFSET and P_OFFSET_LUI shift the numbered check editors so they stay aligned
 * with the columns. KTRA_BILL_SDBS reads tables through P_CTU_CT, fills header fields and the
 * shared Cthuvien.se tables, binds ultraDataSource1 and then calls CT_TREO, which sets the check
 * editors and passes each one to chon_cot. Many branches depend on the user's unit code
 * b_nsd.ma_dvi.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Runtime.InteropServices;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : Cthuvien.fnhap
    {
        /// <summary>
        /// Returns inputData wrapped as char 204, the data, a check character and char 206; the
        /// check value is the Code 128 weighted sum modulo 103. Example "A": 104 + (65 - 32) * 1 =
        /// 137, 137 % 103 = 34, 34 &lt; 95 so 34 + 32 = 66, giving char 204 + "A" + "B" + char 206.
        /// </summary>
        public String GetCode128B(String inputData)
        {
            String outputData = "";
            int checkDigit = 104; //104 is "START CODE128B"
            int step = 1;
            // Each character's weight is its 1-based position, held in step.
            for (int i = 0; i < inputData.Length; i++)
            {
                // Control characters below 32 take the value c + 64, and all other characters take
                // c - 32, so every input character maps to a non-negative code value.
                if (inputData[i] < 32)
                {
                    checkDigit += (inputData[i] + 64) * step;
                }
                else
                {
                    checkDigit += ((inputData[i] - 32) * step);
                }
                step += 1;
            }
            // After the modulo the value lies in 0..102, and it is then moved to a printable
            // character code.
            checkDigit %= 103; //get 0-102 value
            // Values 0..94 become chars 32..126, and values 95..102 become chars 195..202.
            if (checkDigit <95)
            {

                checkDigit += 32;
            }
            else
            {
                checkDigit += 100;
            }

            outputData = Convert.ToChar(204).ToString() + inputData.ToString() + Convert.ToChar(checkDigit).ToString() +
                Convert.ToChar(206).ToString();
            return outputData;
        }

        /// <summary>
        /// Builds the receipt DataSet for the selected gr_lke row and opens report BC_KT with it;
        /// b_kieu "xem" shows a preview window, and any other value constructs BC_KT with mode "3".
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable gdich_1 = new DataTable(), gdich_2 = new DataTable(), gdich_3 = new DataTable();
            DataSet ds1 = new DataSet();
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            // A negative index means no row is selected, so the method only shows a message and
            // builds no report.
            int indx = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            if (indx < 0) MessageBox.Show("Chưa chọn bưu phẩm!");
            else
            {
                String so_id = gr_lke.Rows[indx].Cells["so_id"].Value.ToString();
                Object[] obj = new Object[] { so_id };
                String ten_bcao = "CPN_PHIEU_THU";
                // Unit 300 reads a different receipt query; the rest of the code still expects the
                // result to have at least one row, because Rows[0] is read without a check.
                if (b_nsd.ma_dvi == "300") ten_bcao = "CPN_PHIEU_THU_300";
                gdich_1 = Cthuvien.dbsql.Fdt_LKE(obj, ten_bcao);
                // For units 682 and 850, the tien_chu field of the first row is rewritten through
                // Fs_SO_CHU with "VND" and "đồng" before the table is copied.
                if (b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "850")
                {
                    gdich_1.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", gdich_1.Rows[0]["tien_chu"].ToString(), "đồng");
                }

                // The copy added to ds1 carries the table name "TSO"; the name is set before
                // Copy() so that the copy has it.
                gdich_1.TableName = "TSO";
                ds1.Tables.Add(gdich_1.Copy());
                String _ten_bc = "phieu_thu";
                // The layout name from PBP_KIEU_BC replaces the "phieu_thu" default; any failure,
                // such as an empty result, leaves the default in place.
                try
                {
                    DataTable dt_pt = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    _ten_bc = dt_pt.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                // The unit checks below run in order after the lookup and override it, so a
                // matching unit always uses its fixed layout.
                if (b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" ||
                    b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255")
                {
                    _ten_bc = "phieu_thu_250_1";
                }
                if (b_nsd.ma_dvi == "300")
                {
                    _ten_bc = "phieu_thu_300_2";
                }
                if (b_nsd.ma_dvi == "500")
                {

                    // Units 500 and 181 switch layout only when mau_in shows the matching option
                    // text; otherwise they keep the name found above.
                    if (mau_in.Text.ToString() == "In Cuoc")
                    {
                        _ten_bc = "phieu_thu_500_3";
                    }
                }
                if (b_nsd.ma_dvi == "181")
                {

                    if (mau_in.Text.ToString() == "Norrodor")
                    {
                        _ten_bc = "phieu_thu_181_2";
                    }
                }
                // The layout file name is the chosen name with ".rpt" appended.
                if (b_kieu == "xem")
                {
                    BC_KT frmRpt = new BC_KT(ds1, _ten_bc + ".rpt", "");
                    frmRpt.Show();
                }
                else
                {
                    BC_KT print = new BC_KT(ds1, _ten_bc + ".rpt", "3");
                }
            }
        }
        /// <summary>
        /// Applies the CPN_CAU_HINH_GRID settings to gr_lke's first band. A matched column is shown
        /// with its stored caption when its "an" value is "false", and hidden otherwise. For a
        /// hidden column, its width is given back to other columns and the check editors are
        /// shifted to match. Any exception stops the loop at that point, and the columns that
        /// remain unprocessed keep their current state.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            Object[] _tt = new Object[] { "giao_dich", "gr_lke" };
            DataTable _dt = Cthuvien.dbsql.Fdt_LKE(_tt, "CPN_CAU_HINH_GRID");
            #region phan QT GD

            try
            {
                foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
                {
                    for (int i = 0; i < _dt.Rows.Count; i++)
                    {
                        // Each column is compared with every configuration row, so a key listed
                        // twice is processed twice.
                        if (column.Key == _dt.Rows[i]["ma_cot"].ToString())
                        {
                            // The comparison is case-sensitive, so any value other than the exact
                            // text "false" hides the column.
                            if (_dt.Rows[i]["an"].ToString() == "false")
                            {
                                column.Hidden = false;
                                column.Header.Caption = _dt.Rows[i]["ten_cot"].ToString();
                                // When ten_kh is shown, the dchi, ghi_chu and ten_kh widths are
                                // set to fixed values.
                                if (column.Key == "ten_kh")
                                {
                                    column.Band.Columns["dchi"].Width = 50;
                                    column.Band.Columns["ghi_chu"].Width = 50;
                                    column.Band.Columns["ten_kh"].Width = 40;
                                }
                            }
                            else
                            {
                                column.Hidden = true;
                                // The check editor that belongs to a column has the same name as
                                // the column key; Find searches nested controls too.
                                Control[] _tim = this.Controls.Find(column.Key, true);
                                // For phong, only ma_kh absorbs the hidden width and the editors
                                // are not shifted; _tim[0] is read without a length check.
                                if (column.Key == "phong")
                                {

                                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width + column.Width;
                                    _tim[0].Visible = false;
                                }
                                else
                                {
                                    if (_tim != null && _tim.Length > 0)
                                    {
                                        _tim[0].Visible = false;
                                        try
                                        {
                                            // The editor's Text holds its position number; editors
                                            // after that position move left by the hidden width,
                                            // and non-numeric text skips the shift.
                                            Int32 _lai = Int32.Parse(_tim[0].Text);
                                            P_OFFSET_LUI(column.Width, _lai);
                                        }
                                        catch { }
                                    }
                                    else
                                    {
                                        // With no matching editor, editors after position 10 move
                                        // left, except when the column is ng_phat.
                                        if (column.Key != "ng_phat")
                                        {
                                            P_OFFSET_LUI(column.Width, 10);
                                        }
                                    }
                                    // The hidden width is then spread over the remaining columns,
                                    // which also moves the editors back to the right.
                                    P_PBO(column.Width);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
            #endregion
        }

        /// <summary>
        /// Shares b_dai among the visible columns. Seven units of round(b_dai / 9) are handed out,
        /// and ghi_chu takes the remainder, so the total added equals b_dai. Example 40: unit 4,
        /// ma_kh +4, phong or dchi +4, dchi +8, kluong +4, vung_sau +4, kluong_qd +4, ghi_chu 40 -
        /// 28 = 12. Each widening is matched by P_OFFSET after the editor position given.
        /// </summary>
        private void P_PBO(Double b_dai)
        {

            // Math.Round uses banker's rounding by default, so an exact .5 goes to the even
            // integer.
            Int32 _tong = Int32.Parse(Math.Round(((b_dai) / 9), 0).ToString());

            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += _tong;
            P_OFFSET(_tong, 2);

            // When phong is hidden, dchi takes this unit as well, so it grows by three units in
            // total.
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += _tong;
                P_OFFSET(_tong, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += _tong;
                P_OFFSET(_tong, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += _tong * 2;
            P_OFFSET(_tong * 2, 5);

            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += _tong;
            P_OFFSET(_tong, 7);


            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += _tong;
            P_OFFSET(_tong, 8);



            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += _tong;
            P_OFFSET(_tong, 14);

            // Int32.Parse of b_dai's text needs a whole number, which holds when the caller passes
            // an integer column width.
            Int32 _tongd = Int32.Parse(b_dai.ToString()) - _tong * 7;
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += _tongd;
            P_OFFSET(_tongd, 12);
        }
        /// <summary>
        /// Moves right by b_dai every UltraCheckEditor directly on the form whose Text parses to a
        /// number greater than b_vtri. Editors with non-numeric text are skipped, and editors
        /// nested in containers are not visited.
        /// </summary>
        private void P_OFFSET(Int32 b_dai, Int32 b_vtri)
        {
            foreach (Control ctl in this.Controls)
                if (ctl is UltraCheckEditor)
                {
                    try
                    {
                        Int32 _int = Int32.Parse(ctl.Text);
                        if (_int > b_vtri)
                        {
                            ctl.Left += b_dai;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
        }
        /// <summary>
        /// Mirror of P_OFFSET that moves the matching editors left by b_dai.
        /// </summary>
        private void P_OFFSET_LUI(Int32 b_dai, Int32 b_vtri)
        {
            foreach (Control ctl in this.Controls)
                if (ctl is UltraCheckEditor)
                {
                    try
                    {
                        Int32 _int = Int32.Parse(ctl.Text);
                        if (_int > b_vtri)
                        {
                            ctl.Left -= b_dai;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
        }

        /// <summary>
        /// This handler passes the pt_tt editor, so it has the same effect as pt_tt_CheckedChanged.
        /// </summary>
        private void ttoan_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }

        private void huyen_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(huyen, gr_lke);
        }

        private void ghi_chu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ghi_chu, gr_lke);
        }

        private void pt_tt_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }

        /// <summary>
        /// Only for unit 740 and a row with an so_id, this decides whether the cod column can be
        /// edited. The setting is made on the column, so it applies to every row in the band until
        /// the next activation.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (b_nsd.ma_dvi == "740")
                {
                    // The permission value "C" always allows editing of cod, whatever it holds.
                    String cod_enable = Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q");
                    if (cod_enable == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        String tien_thu_ho = gr_lke.ActiveRow.Cells["cod"].Value.ToString();
                        // Without that permission, a cod that is already filled, neither "0" nor
                        // blank, is locked, and an empty or zero one stays editable.
                        if (tien_thu_ho != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
            }
            else
            {

            }
        }

        /// <summary>
        /// Hands off to bill_a5_ttiep with an empty argument.
        /// </summary>
        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("");
        }

        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }
        /// <summary>
        /// Sets the check editors from the held status and then passes each listed editor to
        /// chon_cot, so the grid follows the new check states.
        /// </summary>
        private void CT_TREO()
        {
            // A held voucher unchecks the editors and disables the vat column.
            if (trang_thai.Text == "Treo")
            {
                bill_dtac.Checked = false;
                loai_bp.Checked = false;
                ma_kh.Checked = false;
                phong.Checked = false;
                dchi.Checked = false;
                ma_can.Checked = false;
                huyen.Checked = false;
                vung_sau.Checked = false;
                ghi_chu.Checked = false;
                pt_tt.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                cod.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            }
            else
            {
                // A voucher that is not held gets its editors restored only when b_so_id_sdbs is
                // "0"; otherwise the check states are left as they were.
                if (b_so_id_sdbs == "0")
                {
                    bill_dtac.Checked = true;
                    loai_bp.Checked = true;
                    ma_kh.Checked = true;
                    phong.Checked = true;
                    dchi.Checked = true;
                    ma_can.Checked = true;
                    huyen.Checked = true;
                    vung_sau.Checked = true;
                    ghi_chu.Checked = true;
                    pt_tt.Checked = true;
                    // cuoc_bs and dthu are enabled here rather than checked, and cod is not
                    // rechecked.
                    cuoc_bs.Enabled = true;
                    cuoc_chinh.Checked = true;
                    dthu.Enabled = true;
                    ma_nt.Enabled = true;
                }
            }
            // tinh and kluong are passed to chon_cot even though their check state is not changed
            // in this method.
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(ma_can, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }
        /// <summary>
        /// Switches the editors between the international layout, where tn_qt is "QT", and the
        /// domestic layout, and sets the currency to match.
        /// </summary>
        private void CT_QT()
        {
            if (tn_qt.Text == "QT")
            {
                bill_dtac.Checked = true;
                dchi.Checked = true;
                phong.Checked = false;
                ma_can.Checked = true;
                vung_sau.Checked = false;
                huyen.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                // USD is set only when the currency box is enabled, so a locked currency keeps its
                // value.
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "USD";
                }
            }
            else
            {
                bill_dtac.Checked = true;
                loai_bp.Checked = true;
                ma_kh.Checked = true;
                phong.Checked = true;
                dchi.Checked = true;
                ma_can.Checked = true;
                huyen.Checked = true;
                vung_sau.Checked = true;
                ghi_chu.Checked = true;
                pt_tt.Checked = true;
                cuoc_bs.Enabled = true;
                cuoc_chinh.Checked = true;
                dthu.Enabled = true;
                ma_nt.Enabled = true;
                // ma_nt was enabled just above, so the domestic branch always sets VND.
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "VND";
                }
            }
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
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }
        private void chk_bill_td_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Marks the first grid row's cuoc_phat with "-1" when b_so_id_sdbs is not "0"; the grid
        /// must hold at least one row.
        /// </summary>
        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";

            }
        }
        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns three tables for the voucher and item ids, in this order: details, b_dt1 and
        /// b_dt2. Callers read them by index 0, 1 and 2. Copy() is used because a DataTable can
        /// belong to only one DataSet.
        /// </summary>
        private DataSet P_CTU_CT(String b_so_id_ctu, String b_so_id)
        {
            DataSet ds = new DataSet();
            Object[] obj = new Object[] { b_so_id_ctu, b_so_id };
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            DataTable b_dt;
            // Unit 920 reads the first table from its own query.
            if (b_nsd.ma_dvi == "920")
            {
                b_dt = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_CTU_CHI_TIET_2_1_920_1");
            }
            else
            {
                b_dt = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_CTU_CHI_TIET_2_1");
            }
            b_dt.TableName = "b_dt";
            ds.Tables.Add(b_dt.Copy());


            DataTable b_dt1 = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_CTU_CHI_TIET_1_2");
            b_dt1.TableName = "b_dt1";
            ds.Tables.Add(b_dt1.Copy());

            DataTable b_dt2 = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_CTU_CHI_TIET_1_3");
            b_dt2.TableName = "b_dt2";
            ds.Tables.Add(b_dt2.Copy());
            return ds;
        }
        /// <summary>
        /// Same three-table layout as P_CTU_CT, but read with Fdt_LK_DR and a separate first query.
        /// The tables are added without copying or renaming.
        /// </summary>
        private DataSet P_CTU_CT_EXCEL(String b_so_id_ctu, String b_so_id)
        {
            DataSet ds = new DataSet();
            Object[] obj = new Object[] { b_so_id_ctu, b_so_id };
            DataTable b_dt = Cthuvien.dbsql.Fdt_LK_DR(obj, "CPN_CTU_CHI_TIET_EXCEL_2_1");
            ds.Tables.Add(b_dt);
            DataTable b_dt1 = Cthuvien.dbsql.Fdt_LK_DR(obj, "CPN_CTU_CHI_TIET_1_2");
            ds.Tables.Add(b_dt1);


            DataTable b_dt2 = Cthuvien.dbsql.Fdt_LK_DR(obj, "CPN_CTU_CHI_TIET_1_3");
            ds.Tables.Add(b_dt2);
            return ds;
        }
        /// <summary>
        /// Loads a voucher into the grid. When the grid already has rows and b_so_id_sdbs is not
        /// "0", the new detail rows are appended to the shared tables and the header is locked.
        /// Otherwise the header is filled from the first row and the shared tables are replaced.
        /// Both paths then rebind, renumber and reapply the held and unit-specific layouts. Any
        /// exception is shown in full in a message box.
        /// </summary>
        private void KTRA_BILL_SDBS(String b_id_ctu, String b_so_id)
        {
            try
            {
                Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
                // The row count is taken before anything is rebound, so it tells whether this call
                // adds to rows that are already shown.
                int _tkim = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                // The id "0" means the voucher is taken from the active gr_ctu row; the result is
                // stored in the b_so_id_ctu field.
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable b_bang = ds.Tables[1].Copy();
                bang.P_DON(ref b_bang, "so_cod");
                DataTable dt = ds.Tables[0];
                // The non-short-circuit & evaluates both sides; when either is false, including
                // b_so_id_sdbs != "0" with an empty grid, the full load below runs.
                if ((b_so_id_sdbs != "0") & _tkim > 0)
                {//khi thay doi ctu nhung chi cap nhap lai ctu thi xu ly khac
                    try
                    {
                        // Failures while appending to the shared tables are ignored, so the grid
                        // can still bind.
                        if (ds.Tables[1].Rows.Count > 0) bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, b_bang);
                    }
                    catch { }

                    try
                    {
                        if (ds.Tables[2].Rows.Count > 0) bang.P_THEM_HANG(ref Cthuvien.se.dv_gt, ds.Tables[2]);
                    }
                    catch { }
                    // This is always true inside this branch, because _tkim > 0 is part of the
                    // outer condition.
                    if (_tkim > 0)
                    {
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }
                    // gio_nh, ma_nt and ma_tke are dropped before binding, so those fields do not
                    // reach ultraDataSource1.
                    bang.P_BO_COT(ref dt, "gio_nh");
                    bang.P_BO_COT(ref dt, "ma_nt");
                    bang.P_BO_COT(ref dt, "ma_tke");
                    bang.bang_ultra(ref ultraDataSource1, dt, 1);
                }
                else
                {
                    String _ten_ctu = dt.Rows[0]["ten_ctu"].ToString();
                    tui_so.Value = chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                    // A vat of "0" still checks chk_vat for units 150, 170, 171 and 720; any other
                    // vat value checks it; and unit 640 forces it on after this.
                    if (dt.Rows[0]["vat"].ToString() == "0")
                    {
                        if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "170" ||
                        b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "720")
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }
                    }
                    else chk_vat.Checked = true;
                    if (b_nsd.ma_dvi == "640") chk_vat.Checked = true;
                    try
                    {
                        // The shared tables are cleared first; when the new result is empty they
                        // stay empty, because no replacement is assigned.
                        Cthuvien.se.ket_qua.Rows.Clear();
                    }
                    catch { }
                    try
                    {
                        Cthuvien.se.dv_gt.Rows.Clear();
                    }
                    catch { }
                    // The copies make the shared tables independent of ds.
                    if (ds.Tables[1].Rows.Count > 0) Cthuvien.se.ket_qua = b_bang.Copy();
                    if (ds.Tables[2].Rows.Count > 0) Cthuvien.se.dv_gt = ds.Tables[2].Copy();
                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                    }
                    try
                    {
                        String _ma_nt = dt.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = _ma_nt;
                        // A two-character ma_tinh marks an international item and sets tn_qt to
                        // "QT"; other lengths leave tn_qt unchanged.
                        if (dt.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {//la quoc te
                            tn_qt.Text = "QT";
                        }
                        else
                        {

                        }
                    }
                    catch { }
                    try
                    {
                        knoi.SelectedValue = dt.Rows[0]["knoi"].ToString();
                    }
                    catch { }
                    // A missing or empty gio_nh falls back to the current time in HH:mm.
                    try
                    {
                        gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = DateTime.Now.ToString("HH:mm"); 
                    }
                    // These columns are dropped only after gio_nh and ma_nt have been read into
                    // the header.
                    bang.P_BO_COT(ref dt, "gio_nh");
                    bang.P_BO_COT(ref dt, "ma_nt");
                    bang.P_BO_COT(ref dt, "ma_tke");
                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                    if (ma_nt.Text == "USD")
                    {
                        // For USD the money columns get extra decimals: two places for unit 231
                        // and four for every other unit.
                        String _format = "###.###.###";
                        if (b_nsd.ma_dvi == "231")
                            _format = _format + ".##";
                        else _format = _format + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = _format;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = _format;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = _format;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = _format;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = _format;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = _format;
                    }
                    ten_ctu.Text = _ten_ctu;
                    bang.bang_ultra(ref ultraDataSource1, dt);
                    // gr_sua runs only for items that are not held.
                    if (trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }
                    String _ngay = dt.Rows[0]["ngay_ht"].ToString();
                    // Reorders a yyyyMMdd string as ddMMyyyy; ngay_ht needs at least eight
                    // characters, or Substring throws and the catch reports it.
                    ngay_nh.Text = _ngay.Substring(6, 2) + _ngay.Substring(4, 2) + _ngay.Substring(0, 4);
                    Cthuvien.se.b_dt_dv = dbsql.Fdt_LKE(new Object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                }
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
                // Called after binding, so the held-state layout is applied to the newly loaded
                // columns.
                CT_TREO();
                if (b_nsd.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }
                if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741")
                {
                    AN_HIEN_740();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// After an Enter on so_hieu while b_so_id_sdbs is not "0", focus goes back to so_hieu
        /// once, and the flag is reset so the next leave is allowed.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                if (b_so_hieu_enter == "1")
                {
                    so_hieu.Focus();
                    b_so_hieu_enter = "0";
                }
            }
        }
        private void kluong_qd_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(kluong_qd, gr_lke);
        }
        private void ng_nhan_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ng_nhan, gr_lke);
        }
        private void ng_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ng_phat, gr_lke);
        }
        /// <summary>
        /// Picks the branch's Excel template from the bc folder under the startup path and opens
        /// it. If opening with the shell fails, the workbook is opened through Excel automation
        /// instead.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            String Path_ = "";
            // The unit lists are checked in order and the first match wins, so unit 500, which
            // appears in both the 740 and 680 lists, gets file_mau_740.xls.
            if (b_nsd.ma_dvi == "650")
            {
                Path_ = Application.StartupPath + @"\bc\file_mau_650.xls";
            }
            else if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" ||
                b_nsd.ma_dvi == "760" || b_nsd.ma_dvi == "110" || b_nsd.ma_dvi == "120" || b_nsd.ma_dvi == "280" ||
                b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "620" ||
                b_nsd.ma_dvi == "470" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "380" ||
                b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "290" ||
                b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "440" || b_nsd.ma_dvi == "460" ||
                b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "220" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "660" ||
                b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "580" || b_nsd.ma_dvi == "240" ||
                b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591")
            {
                Path_ = Application.StartupPath + @"\bc\file_mau_740.xls";
            }
            else if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "850")
            {
                Path_ = Application.StartupPath + @"\bc\file_mau_150.xls";
            }
            else if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" ||
                b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185")
            {
                Path_ = Application.StartupPath + @"\bc\file_mau_180.xls";
            }
            else if (b_nsd.ma_dvi == "310")
            {
                Path_ = Application.StartupPath + @"\bc\file_mau_310.xls";
            }
            else if (b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" ||
              b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" ||
              b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690" || b_nsd.ma_dvi == "682" ||
              b_nsd.ma_dvi == "691" || b_nsd.ma_dvi == "500")
            {
                Path_ = Application.StartupPath + @"\bc\file_mau_680.xls";
            }
            else if (b_nsd.ma_dvi == "730")
            {
                Path_ = Application.StartupPath + @"\bc\file_mau_730.xls";
            }
            else if (b_nsd.ma_dvi == "920")
            {
                Path_ = Application.StartupPath + @"\bc\file_mau_920.xls";
            }
            else
            {
                Path_ = Application.StartupPath + @"\bc\file_mau.xls";
            }
            try
            {
                try
                {
                    // Opens the file with the application associated with its extension.
                    System.Diagnostics.Process.Start(Path_);
                }
                catch (Exception ex)
                {
                    try
                    {
                        // Creates the COM object from the CLSID and casts it to the Excel
                        // Application interface, then opens the workbook in a visible, maximized
                        // window at 100% zoom.
                        Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                        Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Open(Path_);
                        excel.Visible = true;
                        excel.ActiveWindow.Zoom = 100;
                        excel.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                        excel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;

                    }
                    catch (Exception exx)
                    { throw; }
                    finally
                    {
                        // Forces a collection and waits for finalizers after the automation
                        // attempt, whether it succeeded or failed.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                    throw;
                }
            }
            finally { }
        }

        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter in tinh_gui calls ctu_moi.
        /// </summary>
        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ctu_moi();
            }
        }

    }
}
