/*
 * Prints receipts for parcels listed in the gr_lke grid, lays that grid out from a stored
 * per-column configuration, and reloads a saved voucher into the grid. The stored procedure,
 * report file and editing rule are chosen by the logged-in unit code log.ma_dvi, which most
 * methods read from Cthuvien.se.Fse_KTRA. When a grid column is hidden, P_PBO gives its width to
 * other columns, and P_OFFSET and P_OFFSET_LUI move the form's numbered UltraCheckEditor toggles
 * so they stay in line with the columns. CT_TREO and CT_QT set those toggles for held or
 * international vouchers and then call chon_cot for each one. KTRA_BILL_SDBS ends by calling
 * CT_TREO after it binds the loaded rows.
 */
using DevComponents.DotNetBar.Rendering;
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Infragistics.Win.UltraWinEditors;
using System.Windows;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;



namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : Cthuvien.fnhap
    {
        /// <summary>
        /// Builds receipt reports two parcels at a time. The second parcel's columns get a "_1"
        /// suffix and are added beside the first parcel's columns, so one "TSO" row feeds a
        /// two-receipt layout. When b_kieu is "xem", a viewer opens for each pair; any other value
        /// creates BC_KT with mode "1".
        /// </summary>
        private void bill_ghep(String b_kieu)
        {
            Cthuvien.se.se_nsd log = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable pct = new DataTable();
            DataTable st = new DataTable();
            DataTable ln = new DataTable();
            string ten_can_in = "";
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                ten_can_in = printDocument1.PrinterSettings.PrinterName;
            }

            // dt holds the gr_lke rows to print, and each row's so_id keys one receipt lookup
            // below.
            DataTable dt = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref dt, gr_lke);
            String kgia = so_in.Value.ToString();
            // The warning does not return; with zero rows the loop below simply runs no iteration.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // Example with three rows: i=0 pairs rows 0 and 1 and steps i to 1, and the loop
            // increment makes it 2. Row 2 has no partner, so its receipt is placed beside a second
            // copy of itself, giving two reports in total.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The try covers the whole pair, so an error on one pair is swallowed and the loop
                // goes on to the next pair.
                try
                {
                    String sh = dt.Rows[i]["so_id"].ToString();
                    Object[] pa1 = { sh };
                    pct = Cthuvien.dbsql.Fdt_LKE(pa1, "CPN_PHIEU_THU");

                    // A partner row exists, so its receipt fills the right-hand half of the
                    // layout.
                    if (i + 1 < dt.Rows.Count)
                    {
                        String sh2 = dt.Rows[i + 1]["so_id"].ToString();
                        Object[] pa2 = { sh2 };
                        st = Cthuvien.dbsql.Fdt_LKE(pa2, "CPN_PHIEU_THU");


                        // Renaming keeps the partner's columns from clashing with the first
                        // receipt's names when P_THEM_COL joins them; for example, so_id becomes
                        // so_id_1.
                        for (int j = 0; j < pct.Columns.Count; j++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref st, st.Columns[j].ColumnName.ToString(), st.Columns[j].ColumnName.ToString() + "_1");
                        }
                        // This step plus the loop's own increment uses up both rows of the pair.
                        i = i + 1;
                        Cthuvien.bang.P_THEM_COL(ref pct, st, 0);
                    }
                    else
                    {
                        // The last unpaired row fetches its own so_id a second time, so the
                        // two-receipt layout still gets its "_1" columns.
                        String sh3 = dt.Rows[i]["so_id"].ToString();
                        Object[] pa = { sh3 };
                        st = Cthuvien.dbsql.Fdt_LKE(pa, "CPN_PHIEU_THU");
                        for (int j = 0; j < pct.Columns.Count; j++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref st, st.Columns[j].ColumnName.ToString(), st.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i = i + 1;
                        Cthuvien.bang.P_THEM_COL(ref pct, st, 0);
                    }
                    // The report files read their data from a table named TSO.
                    pct.TableName = "TSO";
                    // A new DataSet for each pair means each report sees only that pair's row.
                    ds = new DataSet();
                    ds.Tables.Add(pct.Copy());
                    // The unit code picks a default report; units not listed keep phieu_thu_490.
                    String bc = "phieu_thu_490";
                    if (log.ma_dvi == "490")
                    {
                        bc = "phieu_thu_490";
                    }
                    else if (log.ma_dvi == "740")
                    {
                        bc = "phieu_thu_740";
                    }
                    else if (log.ma_dvi == "741" || log.ma_dvi == "743")
                    {
                        bc = "phieu_thu_741";
                    }
                    // When the PBP_KIEU_BC lookup for "PHIEU_THU_2" returns a row, its ten_bc
                    // replaces the unit-based choice. If the lookup fails or has no rows, the
                    // empty catch keeps the unit-based name.
                    try
                    {
                        DataTable dt_pbp = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        bc = dt_pbp.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {

                    }
                    if (b_kieu == "xem")
                    {
                        BC_KT xem = new BC_KT(ds, bc + ".rpt", "");
                        xem.Show();
                    }
                    else
                    {
                        BC_KT in_bc = new BC_KT(ds, bc + ".rpt", "1");
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Builds one receipt report for the active gr_lke row. Fi_TIM_ROW returning a negative
        /// index means no row is chosen, so the method warns and returns.
        /// </summary>
        private void bill_a5(String b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable pct = new DataTable();
            DataTable st = new DataTable();
            DataSet ds2 = new DataSet();
            Cthuvien.se.se_nsd log = Cthuvien.se.Fse_KTRA();
            int i = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            if (i < 0) { MessageBox.Show("Chưa chọn bưu phẩm!"); return; }
            String sh = gr_lke.Rows[i].Cells["so_id"].Value.ToString();

            Object[] pa = { sh };
            String bange = "CPN_PHIEU_THU";
            // Units 300, 990 and 301 read the receipt from CPN_PHIEU_THU_300; every other unit
            // uses CPN_PHIEU_THU.
            if (log.ma_dvi == "300" || log.ma_dvi == "990" || log.ma_dvi == "301")
                bange = "CPN_PHIEU_THU_300";

            dt = Cthuvien.dbsql.Fdt_LKE(pa, bange);
            // For units 682 and 850, the tien_chu value in row 0 is rewritten by Fs_SO_CHU with
            // "VND" and "đồng". Other rows are left as they are.
            if (log.ma_dvi == "682" || log.ma_dvi == "850")
            {
                dt.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
            }
            dt.TableName = "TSO";

            ds2.Tables.Add(dt.Copy());
            string f = "ABC123456";
            f = Cthuvien.chuyen.EncodeToCode128(f, 'C');
            String bc = "phieu_thu";
            // The PBP_KIEU_BC lookup for "PHIEU_THU" runs before the unit checks, so the unit
            // overrides below win over it; bill_ghep applies the two in the opposite order.
            try
            {
                DataTable dt_pbp = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                bc = dt_pbp.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            // Units 250 through 255 always use phieu_thu_250_1, whatever the lookup returned.
            if (log.ma_dvi == "250" || log.ma_dvi == "251" || log.ma_dvi == "252" || log.ma_dvi == "253" || log.ma_dvi == "254" || log.ma_dvi == "255")
                bc = "phieu_thu_250_1";
            if (log.ma_dvi == "300" || log.ma_dvi == "301")
                bc = "phieu_thu_300_2";
            // Unit 990 chooses by mau_in index: 0 gives phieu_thu_990, 1 gives phieu_thu_990_1,
            // and any other index gives phieu_thu_990_2. That includes -1 when nothing is
            // selected.
            if (log.ma_dvi == "990")
                if (mau_in.SelectedIndex == 0)
                    bc = "phieu_thu_990";
                else if (mau_in.SelectedIndex == 1)
                    bc = "phieu_thu_990_1";
                else
                    bc = "phieu_thu_990_2";

            // "xem" opens a viewer; any other value creates BC_KT with mode "3".
            if (b_kieu == "xem")
            {
                BC_KT xem = new BC_KT(ds2, bc + ".rpt", "");
                xem.Show();
            }
            else
            {
                BC_KT in_bc = new BC_KT(ds2, bc + ".rpt", "3");
            }
        }
        /// <summary>
        /// Applies the CPN_CAU_HINH_GRID configuration for ("giao_dich", "gr_lke") to band 0. A
        /// column whose "an" value is exactly "false" is shown with caption ten_cot. Any other
        /// value, including "False" or empty, hides the column and hands its width to other
        /// columns.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Cthuvien.se.se_nsd log = Cthuvien.se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;

            Object[] pa = { "giao_dich", "gr_lke" };
            DataTable CH_GR = Cthuvien.dbsql.Fdt_LKE(pa, "CPN_CAU_HINH_GRID");
            // The try wraps the whole column loop, so the first exception, such as a missing
            // column key, silently stops configuration of all later columns.
            try
            {
                foreach (UltraGridColumn colum in e.Layout.Bands[0].Columns)
                {

                    // Every config row whose ma_cot matches the key is applied in turn, so with
                    // duplicate rows the last one decides Hidden and the caption.
                    for (int ii = 0; ii < CH_GR.Rows.Count; ii++)
                        if (colum.Key == CH_GR.Rows[ii]["ma_cot"].ToString())
                        {
                            if (CH_GR.Rows[ii]["an"].ToString() == "false")
                            {
                                colum.Hidden = false;
                                colum.Header.Caption = CH_GR.Rows[ii]["ten_cot"].ToString();
                                if (colum.Key == "ten_kh")
                                {
                                    colum.Band.Columns["dchi"].Width = 50;
                                    colum.Band.Columns["ghi_chu"].Width = 50;
                                    colum.Band.Columns["ten_kh"].Width = 40;
                                }
                            }
                            else
                            {
                                colum.Hidden = true;
                                // Find searches the form's nested controls for a control named
                                // like the column key; that control serves as the column's toggle.
                                Control[] b1 = this.Controls.Find(colum.Key, true);
                                // phong's width is split evenly between dchi and ten_kh, and
                                // integer division drops any odd pixel; for example, width 61
                                // gives 30 to each.
                                if (colum.Key == "phong")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += colum.Width / 2;
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += colum.Width / 2;
                                    b1[0].Visible = false;
                                }
                                else if (colum.Key == "dchi")
                                {
                                    // For unit 190, hiding dchi adds 2*width/10 to each of ten
                                    // columns. For width 55 that is 110/10 = 11 per column, 110 in
                                    // total. For other units, hiding dchi changes no widths.
                                    if (log.ma_dvi == "190")
                                    {
                                        gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width += 2 * colum.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width += 2 * colum.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width += 2 * colum.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width += 2 * colum.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width += 2 * colum.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width += 2 * colum.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width += 2 * colum.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width += 2 * colum.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += 2 * colum.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width += 2 * colum.Width / 10;
                                    }
                                }
                                else
                                {
                                    // The toggle's Text is parsed as its position number, and
                                    // toggles after that position move left by the hidden column's
                                    // width. If the Text is not a number, the catch skips the
                                    // move.
                                    if (b1 != null && b1.Length != 0)
                                    {
                                        b1[0].Visible = false;
                                        try
                                        {
                                            int biendo = int.Parse(b1[0].Text);
                                            P_OFFSET_LUI(colum.Width, biendo);
                                        }
                                        catch
                                        {

                                        }
                                    }
                                    else
                                    {
                                        // When no toggle control matches, position 10 is assumed.
                                        // ng_phat is the exception and moves nothing.
                                        if (colum.Key == "ng_phat")
                                        {

                                        }
                                        else
                                            P_OFFSET_LUI(colum.Width, 10);
                                    }
                                    // P_PBO then spreads the freed width over other columns and
                                    // moves toggles right again.
                                    P_PBO(colum.Width);

                                }

                            }


                        }
                }
            }
            catch (Exception e1)
            {
            }
        }
        /// <summary>
        /// Hands b_dai pixels to fixed columns using a share bs = round(b_dai / 9), where
        /// Math.Round rounds midpoints to even. Example for b_dai 100: bs is 11. ma_kh, kluong,
        /// vung_sau and kluong_qd each gain 11, phong or dchi gains 11, and dchi gains 33 more.
        /// ghi_chu gets cn = 100 - 77 = 23. Each width change is followed by a P_OFFSET call at
        /// that column's position.
        /// </summary>
        private void P_PBO(double b_dai)
        {

            int bs = int.Parse(Math.Round(b_dai / 9, 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width + bs;
            P_OFFSET(bs, 2);
            // phong.Visible decides whether the second share goes to phong or to dchi.
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += bs;
                P_OFFSET(bs, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += bs;
                P_OFFSET(bs, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + bs * 3;
            P_OFFSET(bs * 2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += bs;
            P_OFFSET(bs, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += bs;
            P_OFFSET(bs, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += bs;
            P_OFFSET(bs, 14);
            // int.Parse on b_dai's text needs a whole number; the callers in this class pass
            // integer column widths.
            int cn = int.Parse(b_dai.ToString()) - (bs * 7);
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += cn;
            P_OFFSET(cn, 12);
        }

        /// <summary>
        /// Moves toggles right. Only UltraCheckEditor controls placed directly on the form are
        /// checked, not ones inside nested containers. A toggle moves by b_dai when its Text parses
        /// to an integer greater than b_vtri; for b_vtri 5, a toggle numbered 6 moves and one
        /// numbered 5 stays. Text that is not a number is skipped by the catch.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (Control c in this.Controls)
            {
                if (c is UltraCheckEditor)
                {
                    try
                    {
                        int x = int.Parse(c.Text);
                        if (x > b_vtri)
                        {
                            c.Left += b_dai;
                        }

                    }
                    catch (Exception e)
                    {

                    }

                }
            }
        }
        /// <summary>
        /// Mirror of P_OFFSET that subtracts b_dai from Left, so toggles after position b_vtri move
        /// left.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control c in this.Controls)
            {
                if (c is UltraCheckEditor)
                {
                    try
                    {
                        int x = int.Parse(c.Text);
                        if (x > b_vtri)
                        {
                            c.Left -= b_dai;
                        }

                    }
                    catch (Exception e)
                    {

                    }

                }
            }
        }

        /// <summary>
        /// This handler also refreshes the pt_tt column through chon_cot, the same as
        /// pt_tt_CheckedChanged.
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
        /// Decides whether the cod column can be edited when a cell of a row with a non-empty so_id
        /// is entered. Unit 740 checks permission "Q", and units 300, 990 and 301 check "H". When
        /// FQL_HOI_Q returns "C", cod is editable. Otherwise cod is editable only while its value
        /// is "0" or blank: "150000" disables it and "0" allows editing. The setting is on the
        /// whole column, so it lasts until the next activation. Other units leave the column
        /// unchanged.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            Cthuvien.se.se_nsd log = Cthuvien.se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (log.ma_dvi == "740")
                {
                    if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        // The non-short-circuit & evaluates both the "0" test and the blank test
                        // before the column state is set.
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "") gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
                if (log.ma_dvi == "300" || log.ma_dvi == "990" || log.ma_dvi == "301")
                {
                    if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "H") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "") gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
            }
            else
            {
            }
        }

        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("");
        }

        /// <summary>
        /// Any change to trang_thai reapplies column visibility through CT_TREO.
        /// </summary>
        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }

        /// <summary>
        /// For status "Treo", clears the column toggles and disables editing of vat. For any other
        /// status, the toggles are set only when b_so_id_sdbs is "0"; otherwise they keep their
        /// current state. The chon_cot calls then sync the grid columns with the toggles.
        /// </summary>
        private void CT_TREO()
        {
            if (trang_thai.Text == "Treo")
            {
                bill_dtac.Checked = false;
                loai_bp.Checked = false;
                ma_kh.Checked = false;
                phong.Checked = false;
                dchi.Checked = false;
                huyen.Checked = false;
                vung_sau.Checked = false;
                ghi_chu.Checked = false;
                pt_tt.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                cod.Checked = false;
                kgia.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            }
            else
            {
                if (b_so_id_sdbs == "0")
                {
                    bill_dtac.Checked = true;
                    loai_bp.Checked = true;
                    ma_kh.Checked = true;
                    phong.Checked = true;
                    dchi.Checked = true;
                    huyen.Checked = true;
                    vung_sau.Checked = true;
                    kgia.Checked = true;
                    ghi_chu.Checked = true;
                    pt_tt.Checked = true;
                    cuoc_bs.Enabled = true;
                    cuoc_chinh.Checked = true;
                    dthu.Enabled = true;
                    ma_nt.Enabled = true;
                }
            }
            // chon_cot has to run after the Checked values are set, or the grid keeps the previous
            // column visibility.
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
            chon_cot(kgia, gr_lke);
        }
        /// <summary>
        /// When tn_qt is "QT", shows bill_dtac and dchi, unchecks phong, vung_sau, huyen and the
        /// charge toggles, disables editing of vat, and sets ma_nt to USD if it is enabled. Any
        /// other value restores the domestic toggle set and ma_nt VND. The grid is then synced
        /// through chon_cot.
        /// </summary>
        private void CT_QT()
        {
            if (tn_qt.Text == "QT")
            {
                bill_dtac.Checked = true;
                dchi.Checked = true;
                phong.Checked = false;
                vung_sau.Checked = false;
                huyen.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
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
                huyen.Checked = true;
                vung_sau.Checked = true;
                ghi_chu.Checked = true;
                pt_tt.Checked = true;
                cuoc_bs.Enabled = true;
                cuoc_chinh.Checked = true;
                dthu.Enabled = true;
                ma_nt.Enabled = true;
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
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
            chon_cot(kgia, gr_lke);
        }

        private void chk_bill_td_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// While b_so_id_sdbs is not "0", any change of ma_bcuoc writes "-1" into the cuoc_phat
        /// cell of the first grid row.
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
        /// Returns three tables for (b_so_id_ctu, b_so_id) in a fixed order: 0 from
        /// CPN_CTU_CHI_TIET_300, 1 from CPN_CTU_CHI_TIET_1_2, 2 from CPN_CTU_CHI_TIET_1_3.
        /// KTRA_BILL_SDBS reads them by index, so the order must be kept.
        /// </summary>
        private DataSet P_CTU_CT(String b_so_id_ctu, String b_so_id)
        {
            DataSet ds = new DataSet();
            Object[] pa = { b_so_id_ctu, b_so_id };
            DataTable st = Cthuvien.dbsql.Fdt_LK_DR(pa, "CPN_CTU_CHI_TIET_300");
            ds.Tables.Add(st);
            DataTable st_ngt = Cthuvien.dbsql.Fdt_LK_DR(pa, "CPN_CTU_CHI_TIET_1_2");
            ds.Tables.Add(st_ngt);
            DataTable st_hqh = Cthuvien.dbsql.Fdt_LK_DR(pa, "CPN_CTU_CHI_TIET_1_3");
            ds.Tables.Add(st_hqh);
            return ds;
        }
        /// <summary>
        /// Same three-table layout as P_CTU_CT, except that table 0 comes from the Excel detail
        /// procedure.
        /// </summary>
        private DataSet P_CTU_CT_EXCEL(String b_so_id_ctu, String b_so_id)
        {
            DataSet ds = new DataSet();
            Object[] pa = { b_so_id_ctu, b_so_id };
            DataTable st = Cthuvien.dbsql.Fdt_LK_DR(pa, "CPN_CTU_CHI_TIET_EXCEL_2_1");
            ds.Tables.Add(st);
            DataTable st_ngt = Cthuvien.dbsql.Fdt_LK_DR(pa, "CPN_CTU_CHI_TIET_1_2");
            ds.Tables.Add(st_ngt);
            DataTable st_hqh = Cthuvien.dbsql.Fdt_LK_DR(pa, "CPN_CTU_CHI_TIET_1_3");
            ds.Tables.Add(st_hqh);
            return ds;
        }
        /// <summary>
        /// Loads the detail rows of a voucher into gr_lke. When b_id_ctu is "0", the voucher id
        /// comes from the active gr_ctu row; otherwise b_id_ctu is used. Either way it is stored in
        /// b_so_id_ctu. The method appends when b_so_id_sdbs is not "0" and the grid already has
        /// rows; in every other case it does a full load that replaces the header fields and the
        /// shared tables.
        /// </summary>
        private void KTRA_BILL_SDBS(String b_id_ctu, String b_so_id)
        {
            try
            {
                Cthuvien.se.se_nsd log = Cthuvien.se.Fse_KTRA();
                // The row count is taken before anything is loaded, so it tells whether the grid
                // already held rows.
                int irow = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt_ketqua1 = ds.Tables[1].Copy();
                // P_DON runs on a copy for "so_cod"; ds.Tables[1] itself stays unchanged and is
                // used below only for its row count.
                Cthuvien.bang.P_DON(ref dt_ketqua1, "so_cod");

                DataTable dt = ds.Tables[0];
                // For unit 190, each ma_kh is replaced by the result of P_HOI_TEN_TAT before
                // binding.
                if (log.ma_dvi == "190")
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dt.Rows[i]["ma_kh"].ToString());
                    }
                }
                // Append branch: rows are added to the shared Cthuvien.se.ket_qua and dv_gt
                // tables, and errors such as a shared table not yet created are ignored. The
                // header controls are then locked.
                if (b_so_id_sdbs != "0" & irow > 0)
                {
                    try
                    {
                        if (ds.Tables[1].Rows.Count > 0)
                            Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, dt_ketqua1);
                    }
                    catch { }
                    try
                    {
                        if (ds.Tables[2].Rows.Count > 0)
                            Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.dv_gt, ds.Tables[2]);
                    }
                    catch { }
                    if (irow > 0)
                    {
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }
                    // These columns are removed before binding, so the grid never gets them.
                    Cthuvien.bang.P_BO_COT(ref dt, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_tke");

                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt, 1);
                }
                else
                {
                    // The full load reads header values from row 0; an empty result throws and
                    // ends in the message box at the bottom.
                    string ten_chung_tu = dt.Rows[0]["ten_ctu"].ToString();
                    tui_so.Value = Cthuvien.chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();

                    // VAT checkbox rule: when vat is "0", it is checked only for units 150, 170,
                    // 171 and 720; any other vat value checks it; unit 640 is always checked.
                    if (dt.Rows[0]["vat"].ToString() == "0")
                    {
                        if (log.ma_dvi == "150" || log.ma_dvi == "170" || log.ma_dvi == "171" || log.ma_dvi == "720")
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }
                    }
                    else
                        chk_vat.Checked = true;
                    if (log.ma_dvi == "640")
                        chk_vat.Checked = true;
                    // The shared tables are emptied first and replaced only when the new data has
                    // rows, so an empty result leaves them empty.
                    try
                    {
                        Cthuvien.se.ket_qua.Rows.Clear();
                    }
                    catch { }
                    try
                    {
                        Cthuvien.se.dv_gt.Rows.Clear();
                    }
                    catch { }
                    if (ds.Tables[1].Rows.Count > 0)
                        Cthuvien.se.ket_qua = dt_ketqua1.Copy();
                    if (ds.Tables[2].Rows.Count > 0)
                        Cthuvien.se.dv_gt = ds.Tables[2].Copy();
                    if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                        nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                    try
                    {
                        string ma_nt_1 = dt.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = ma_nt_1;
                        // A ma_tinh of exactly two characters marks the voucher as international
                        // by setting tn_qt to "QT".
                        if (dt.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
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
                    // gio_nh falls back to the current time as HH:mm when the stored value is
                    // empty or cannot be read.
                    try
                    {
                        gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
                    }
                    // These columns are dropped only after gio_nh and ma_nt have been read above;
                    // dropping them earlier would make those reads fail.
                    Cthuvien.bang.P_BO_COT(ref dt, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_tke");
                    lbl_nsd.Text = "NSD " + Cthuvien.chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                    if (ma_nt.Text == "USD")
                    {
                        // USD amounts use "###.###.###.##" for unit 231 and "###.###.###.####" for
                        // every other unit.
                        string cs = "###.###.###";
                        if (log.ma_dvi == "231") cs += ".##";
                        else cs += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = cs;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = cs;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = cs;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = cs;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = cs;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = cs;
                    }

                    ten_ctu.Text = ten_chung_tu;
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt);

                    // gr_sua is applied only when the voucher is not in "Treo" status.
                    if (trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }
                    ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();

                    String ngay_ht = dt.Rows[0]["ngay_ht"].ToString();
                    // Reorders an 8-character ngay_ht as characters 7–8, then 5–6, then 1–4, so
                    // "ABCDEFGH" becomes "GHEFABCD". A shorter value throws.
                    ngay_nh.Text = ngay_ht.Substring(6, 2) + ngay_ht.Substring(4, 2) + ngay_ht.Substring(0, 4);

                    // Cthuvien.se.b_dt_dv is reloaded on every full load.
                    Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

                }

                // Both branches rebind the grid, then recompute totals, renumber rows and reapply
                // column visibility. Units 740, 741 and 743 also call AN_HIEN_740.
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                Cthuvien.grid2.P_DAT_STT(gr_lke);
                CT_TREO();
                if (log.ma_dvi == "740" || log.ma_dvi == "741" || log.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }

            }
            catch (Exception e)
            {
                // Any failure is shown with the exception's full text, including its stack trace.
                MessageBox.Show(e.ToString());
            }
        }
    }
}
