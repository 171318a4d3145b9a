/*
 * Runs a shipment-voucher entry form. The grid gr_lke holds the shipment rows of one voucher, and
 * gr_ctu lists vouchers. Rows reach gr_lke in three ways: CHUYEN_HANG loads the voucher chosen in
 * gr_ctu, BILL_CT finds a typed bill number and hands it to KTRA_BILL_SDBS, and nhap_file reads
 * and prices rows from a spreadsheet file. Row charges are worked out by tong_cuoc1,
 * tong_cuoc_dong, cuoc_bs_temp and the COD methods, which share the class fields b_phu_phi, b_vat,
 * b_vat_dv and the b_tem_ totals, and which read the static tables se.ket_qua and se.dv_gt that
 * the loaders refill. Saving in button2_Click checks rows with ktra_th_bp and calls a stored
 * procedure chosen by the user's unit code, while the print handlers build report data from the
 * chosen rows. Check boxes named after grid columns switch those columns between editable and
 * disabled through chon_cot.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolTip;
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300 : Cthuvien.fnhap
    {
           /// <summary>
           /// Prints receipts two shipments at a time from the chosen rows of gr_lke. For each pair
           /// it reads CPN_PHIEU_THU for both so_id values and renames every column of the second
           /// result with a "_1" suffix. It then merges the second result into the first with
           /// bang.P_THEM_COL, so one TSO table carries both shipments for the report. The report
           /// name comes from the user's unit, or from the PBP_KIEU_BC lookup when that returns a
           /// row. With b_kieu "xem" each pair opens in a BC_KT window; any other value builds the
           /// form with "1" and does not show it.
           /// </summary>
           void bill_ghep(string b_kieu)
          {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt_kc = new DataTable();
            string b_so_id = "";
            // The print dialog only feeds b_so_id: the printer name is read when the user presses
            // OK. A cancelled dialog leaves b_so_id empty, and the printing loop below still runs.
            printDialog1.Document = printDocument1;
            System.Windows.Forms.DialogResult result = printDialog1.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                b_so_id = printDocument1.PrinterSettings.PrinterName;
            }
            DataTable dt_kc_luoi = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dt_kc_luoi, gr_lke);
            string b_so_in = so_in.Value.ToString();
            // An empty table shows the message but does not return. The loop below then runs no
            // times, so nothing is printed.
            if (dt_kc_luoi.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // Each pass uses two rows, because i is also advanced inside the body. With three rows
            // the passes print (row 0, row 1) and then (row 2, row 2). The else branch pairs the
            // last row of an odd count with itself.
            for (int i =0; i<dt_kc_luoi.Rows.Count;i++)
            {
                // The try covers the whole pair. A failed lookup or report for one pair is
                // swallowed, and the loop continues with the next pair.
                try
                {
                    string so_id = dt_kc_luoi.Rows[i]["so_id"].ToString();
                    object[] p = new object[] { so_id};
                    // The first shipment's receipt rows become dt. The merged report table is
                    // built on top of dt, so its columns keep their plain names.
                    dt = dbsql.Fdt_LKE(p, "CPN_PHIEU_THU");
                    if ((i+1) < dt_kc_luoi.Rows.Count)
                    {
                        string so_id1 = dt_kc_luoi.Rows[i+1]["so_id"].ToString();
                        object[] p1 = new object[] { so_id1 };
                        dt1 = dbsql.Fdt_LKE(p1, "CPN_PHIEU_THU");
                        // The loop counts dt's columns but renames dt1's, so both lookups must
                        // return the same column layout. After renaming, a column named x in the
                        // second result is called x_1 and cannot collide with the first result.
                        for (int k =0;k<dt.Columns.Count;k++)
                        {
                            bang.P_DOI_TENCOL(ref dt1, dt1.Columns[k].ColumnName.ToString(), dt1.Columns[k].ColumnName.ToString() + "_1");
                        }
                        // Skipping the next index here, together with the loop's own increment,
                        // keeps the paired row from being printed again as the first row of a
                        // later pair.
                        i =i+1;
                        bang.P_THEM_COL(ref dt, dt1, 0);
                    }
                    else
                    {
                        string so_id1 = dt_kc_luoi.Rows[i]["so_id"].ToString();
                        object[] p1 = new object[] { so_id1 };
                        dt1 = dbsql.Fdt_LKE(p1, "CPN_PHIEU_THU");
                        for (int k = 0; k < dt.Columns.Count; k++)
                        {
                            bang.P_DOI_TENCOL(ref dt1, dt1.Columns[k].ColumnName.ToString(), dt1.Columns[k].ColumnName.ToString() + "_1");
                        }
                        i = i + 1;
                        bang.P_THEM_COL(ref dt, dt1, 0);
                    }
                    // The report reads a table named TSO. ds1 receives a copy, so each pass hands
                    // BC_KT its own data set and the next pass can reuse dt.
                    dt.TableName = "TSO";
                    DataSet ds1 = new DataSet();
                    ds1.Tables.Add(dt.Copy());
                    // Units 490, 740, 741 and 743 get their own report names. Every other unit
                    // keeps phieu_thu_490, the starting value.
                    string ma_bc = "phieu_thu_490";
                    if (se.ma_dvi == "490")
                    {
                        ma_bc = "phieu_thu_490";
                    }
                    else if (se.ma_dvi == "740")
                    {
                        ma_bc = "phieu_thu_740";
                    }
                    else if (se.ma_dvi == "741" || se.ma_dvi == "743")
                    {
                        ma_bc = "phieu_thu_741";
                    }
                    try
                    {
                        // A PBP_KIEU_BC row for PHIEU_THU_2 overrides the unit choice above with
                        // its ten_bc. If the lookup fails or returns no row, the exception is
                        // dropped and the unit-based name stays.
                        DataTable dt_tinh_cg = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        ma_bc = dt_tinh_cg.Rows[0]["ten_bc"].ToString();
                    }
                    catch (Exception ex)
                    {
                    }
                    // The report file is the chosen name plus ".rpt". Only "xem" calls Show. Other
                    // modes pass "1" to BC_KT and leave the form unshown.
                    if (b_kieu == "xem")
                    {
                        BC_KT frm = new BC_KT(ds1, ma_bc + ".rpt", "");
                        frm.Show();
                    }
                    else
                    {
                        BC_KT frm = new BC_KT(ds1, ma_bc + ".rpt", "1");
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// Prints one receipt for the gr_lke row that grid2.Fi_TIM_ROW returns. The data comes from
        /// CPN_PHIEU_THU, or from CPN_PHIEU_THU_300 for units 300, 990 and 301, and is passed on as
        /// a copy in a table named TSO. The report name starts as phieu_thu and may be replaced by
        /// the PBP_KIEU_BC lookup for PHIEU_THU. The unit rules then run after the lookup, so they
        /// win over it. "xem" shows the report; other modes build BC_KT with "3" and do not show
        /// it.
        /// </summary>
        void bill_a5(string b_kieu)
              {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt_kc = new DataTable();
            DataSet dsw = new DataSet();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            int b_vitri = grid2.Fi_TIM_ROW(gr_lke);
            // A negative index means no row was found. The message is shown and nothing else
            // happens.
            if (b_vitri < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                // The so_id of the found row is the only parameter passed to the receipt lookup.
                string b_so_id = gr_lke.Rows[b_vitri].Cells["so_id"].Value.ToString();
                object[] p = new object[] { b_so_id };
                string bang_cpn = "CPN_PHIEU_THU";
                if (se.ma_dvi == "300" || se.ma_dvi == "990" || se.ma_dvi == "301" ) bang_cpn = "CPN_PHIEU_THU_300";
                dt = dbsql.Fdt_LKE(p, bang_cpn);
                // For units 682 and 850, the first row's tien_chu text is passed through
                // chuyen.Fs_SO_CHU with "VND" and "đồng", and the result is written back before
                // the table is copied.
                if (se.ma_dvi == "682" || se.ma_dvi == "850")
                {
                    dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                dt.TableName = "TSO";
                dsw.Tables.Add(dt.Copy());
                string ts_so_in = "ABC123456";
                ts_so_in = Cthuvien.chuyen.EncodeToCode128(ts_so_in, 'C');
                string ma_bc = "phieu_thu";
                // Unlike in bill_ghep, this lookup runs before the unit rules. For units 250 to
                // 255, 300, 301 and 990, the fixed names below replace whatever the lookup
                // returned.
                try
                {
                    DataTable dt_tinh_cg = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    ma_bc = dt_tinh_cg.Rows[0]["ten_bc"].ToString();
                }
                catch (Exception ex)
                {
                }
                if (se.ma_dvi == "250" || se.ma_dvi == "251" || se.ma_dvi == "252" || se.ma_dvi == "253" || se.ma_dvi == "254" || se.ma_dvi == "255")
                {
                    ma_bc = "phieu_thu_250_1";
                }
                if (se.ma_dvi == "300" || se.ma_dvi == "301")
                {
                    ma_bc = "phieu_thu_300_2";
                }
                // Unit 990 chooses among three layouts by mau_in.SelectedIndex. Index 0 gives
                // phieu_thu_990 and 1 gives phieu_thu_990_1. Any other index, including -1 for no
                // selection, gives phieu_thu_990_2.
                if (se.ma_dvi == "990")
                {
                    if (mau_in.SelectedIndex == 0)
                    {
                        ma_bc = "phieu_thu_990";
                    }
                    else if (mau_in.SelectedIndex == 1)
                    {
                        ma_bc = "phieu_thu_990_1";
                    }
                    else
                    {
                        ma_bc = "phieu_thu_990_2";
                    }

                }
                    // "xem" opens the report in a shown BC_KT window. Any other mode passes "3" as
                    // the third argument and does not call Show.
                    if (b_kieu == "xem")
                    {
                        BC_KT frm = new BC_KT(dsw, ma_bc + ".rpt", "");
                        frm.Show();
                    }
                    else
                    {
                        BC_KT frm = new BC_KT(dsw, ma_bc + ".rpt", "3");
                    }
            }
        }
        /// <summary>
        /// Applies the saved column setup to the grid when its layout is initialised. Rows of
        /// CPN_CAU_HINH_GRID for ("giao_dich", "gr_lke") name a column in ma_cot, a caption in
        /// ten_cot and a hide flag in an. A shown column gets its caption. A hidden column gives
        /// its width to other columns, the check box with the same name is hidden, and the other
        /// numbered check boxes are moved through P_OFFSET_LUI and P_PBO. Any exception ends the
        /// whole pass silently and leaves later columns unconfigured.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
          {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // AllowMultiCellOperation.All turns on every multi-cell operation for the grid,
            // whatever the saved setup below says.
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            object[] x = new object[] { "giao_dich", "gr_lke" };
            DataTable dt_flex = Cthuvien.dbsql.Fdt_LKE(x, "CPN_CAU_HINH_GRID");
            try
            {
                // Every grid column is compared with every setup row. A column named in two setup
                // rows is therefore handled twice, once per row, and its width can be given away
                // twice.
                foreach (UltraGridColumn xxx in e.Layout.Bands[0].Columns)
                {
                    for (int w = 0; w < dt_flex.Rows.Count; w++)
                    {
                        if (xxx.Key == dt_flex.Rows[w]["ma_cot"].ToString())
                        {
                            // Only the exact text "false" keeps a column shown. "False", "0", a
                            // blank or any other value hides it.
                            if (dt_flex.Rows[w]["an"].ToString() == "false")
                            {
                                xxx.Hidden = false;
                                xxx.Header.Caption = dt_flex.Rows[w]["ten_cot"].ToString();
                                // When ten_kh is shown, dchi, ghi_chu and ten_kh get fixed widths
                                // of 50, 50 and 40, replacing any earlier widths.
                                if (xxx.Key == "ten_kh")
                                {
                                    xxx.Band.Columns["dchi"].Width = 50;
                                    xxx.Band.Columns["ghi_chu"].Width = 50;
                                    xxx.Band.Columns["ten_kh"].Width = 40;
                                }
                            }
                            else
                            {
                                xxx.Hidden = true;
                                // Check boxes carry the same names as grid columns. Controls.Find
                                // with true also searches nested containers, and the result may be
                                // empty.
                                Control[] control = Controls.Find(xxx.Key, true);
                                // A hidden phong column gives half its width to dchi and half to
                                // ten_kh, using integer division, so 80 gives 40 to each. Its
                                // check box is hidden as well.
                                if (xxx.Key == "phong")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += xxx.Width / 2;
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += xxx.Width / 2;
                                    control[0].Visible = false;
                                }
                                else if (xxx.Key == "dchi")
                                {
                                    // A hidden dchi column only changes widths for unit 190. Ten
                                    // columns each gain 2 * width / 10 with integer division, so a
                                    // width of 100 adds 20 to each. For other units nothing is
                                    // moved and no check box is hidden.
                                    if (se.ma_dvi == "190")
                                    {
                                        gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width += 2 * xxx.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width += 2 * xxx.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width += 2 * xxx.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width += 2 * xxx.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width += 2 * xxx.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width += 2 * xxx.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width += 2 * xxx.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width += 2 * xxx.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += 2 * xxx.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width += 2 * xxx.Width / 10;
                                    }
                                }
                                else
                                {
                                    // For any other hidden column, the matching check box is
                                    // hidden. Its Text, read as a position number, tells
                                    // P_OFFSET_LUI which boxes come after it, and those move left
                                    // by the column's width. Text that is not a whole number skips
                                    // the move.
                                    if (control != null && control.Length > 0)
                                    {
                                        control[0].Visible = false;
                                        try
                                        {
                                            int vtri_sau = Int32.Parse(control[0].Text);
                                            P_OFFSET_LUI(xxx.Width, vtri_sau);
                                        }
                                        catch { }
                                    }
                                    else
                                    {
                                        // With no matching control, boxes numbered above 10 move
                                        // left instead. ng_phat is the exception and moves
                                        // nothing.
                                        if (xxx.Key != "ng_phat") 
                                        
                                        {
                                            P_OFFSET_LUI(xxx.Width, 10);
                                        
                                        }
                                    }
                                    // P_PBO then spreads the freed width over several columns and
                                    // shifts the boxes that follow each of them.
                                    P_PBO(xxx.Width);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Spreads a freed width b_dai over several gr_lke columns and moves the numbered check
        /// boxes with them. One ninth of b_dai, rounded, goes to each of ma_kh, phong or dchi,
        /// kluong, vung_sau and kluong_qd. Three ninths more go to dchi, and ghi_chu gets b_dai
        /// minus seven ninths. For 90 that is 10 for each single share, 30 more for dchi and 90 -
        /// 70 = 20 for ghi_chu. After each width change, P_OFFSET shifts right the boxes whose
        /// number is greater than the given position.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            // The ninth is rounded to the nearest whole number, for example 50 / 9 = 5.56 gives 6.
            // The text round trip through Int32.Parse turns the double into an int.
            int i_dai = Int32.Parse( Math.Round(b_dai / 9, 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += i_dai;
            P_OFFSET(i_dai, 2);
            // The second share goes to phong when its check box is visible, and to dchi otherwise.
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += i_dai;
                P_OFFSET(i_dai, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += i_dai;
                P_OFFSET(i_dai, 3);
            }
            // dchi receives three shares here, but the boxes after position 5 are shifted by only
            // two shares.
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += i_dai * 3;
            P_OFFSET(i_dai * 2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += i_dai;
            P_OFFSET(i_dai, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += i_dai;
            P_OFFSET(i_dai, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += i_dai;
            P_OFFSET(i_dai, 14);

            // b_dai comes from a whole-number column width, so its text parses as an int. ghi_chu
            // takes what is left after the seven shares counted here, for example 50 - 42 = 8 when
            // the share is 6.
            int i_con_lai = Int32.Parse(b_dai.ToString()) - (i_dai * 7);
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += i_con_lai;
            P_OFFSET(i_con_lai, 12);
        }
        /// <summary>
        /// Moves right by b_dai every check editor placed directly on the form whose Text parses as
        /// a whole number greater than b_vtri. The code treats that number as the box's position in
        /// the row of column boxes. Controls is not searched recursively, so boxes inside panels do
        /// not move. A box whose Text does not parse is skipped through the catch.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (Control C in Controls)
            {
                if (C is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int i = Int32.Parse(C.Text);
                        if (i > b_vtri)
                        {
                            C.Left += b_dai;
                        }
                    }
                    catch (Exception ex) { }
                }
            }
        }
        /// <summary>
        /// Mirror of P_OFFSET. The same boxes, chosen by the same test on their numeric Text, move
        /// left by b_dai instead of right. gr_lke_InitializeLayout uses it when a column is hidden,
        /// so every box after the hidden one closes the gap.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control C in Controls)
            {
                if (C is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int i = Int32.Parse(C.Text);
                        if (i > b_vtri)
                        {
                            C.Left -= b_dai;
                        }
                    }
                    catch (Exception ex) { }
                }
            }
        }
        /// <summary>
        /// This handler refreshes the pt_tt column, the same as pt_tt_CheckedChanged.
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
        /// Decides, before each cell activation, whether the cod column may be edited. This applies
        /// to units 740, 300, 301 and 990 and only to rows that already have a so_id.
        /// CellActivation is set on the column, so the choice made here applies to every row until
        /// the next activation recomputes it.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
          {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // The test reads gr_lke.ActiveRow rather than the cell passed in e, so the decision is
            // based on whichever row is active when the event fires.
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (se.ma_dvi == "740")
                {
                    // When FQL_HOI_Q answers "C" for "Q", the column is always editable. Otherwise
                    // a row whose cod is neither "0" nor blank disables the column, and rows with
                    // no COD leave it editable.
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")

                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
                // Units 300, 301 and 990 follow the same rule, but they ask FQL_HOI_Q with "H"
                // instead of "Q".
                if (se.ma_dvi == "300" || se.ma_dvi == "990" || se.ma_dvi == "301" )
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "H") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")

                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }

            }
        }
        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            // Prints through bill_a5_ttiep with an empty mode; btn_in_ClickAsync calls the same
            // method with "X".
            bill_a5_ttiep("");
        }
        private void trang_thai_TextChanged(object sender, EventArgs e)
              {
            // Every change of the state text reapplies the column boxes through CT_TREO.
            CT_TREO();
        }
        /// <summary>
        /// Sets the column check boxes for the voucher state and then pushes them to the grid. In
        /// the "Treo" state most boxes are cleared and the vat column is disabled. In any other
        /// state the boxes are ticked again only while b_so_id_sdbs is "0", as ctu_moi and
        /// CHUYEN_HANG leave it, so a voucher opened from a bill number keeps its current boxes.
        /// The chon_cot calls at the end run in every case, so each listed column ends up matching
        /// its box.
        /// </summary>
        void CT_TREO()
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
                // b_so_id_sdbs is set to a bill's so_id by BILL_CT. Any other value skips the
                // re-ticking, and only the chon_cot pass below runs.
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
                    // cuoc_bs, dthu and ma_nt only have Enabled set here, so their Checked state
                    // is left as it was, like cod's.
                    cuoc_bs.Enabled = true;
                    cuoc_chinh.Checked = true;
                    dthu.Enabled = true;
                    ma_nt.Enabled = true;
                }
            }
            // chon_cot looks each column up by the box's Name, so every box listed here must share
            // its name with a column of band 0.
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
        /// Applies the column boxes and currency for a domestic or international voucher, chosen by
        /// tn_qt. "QT" keeps bill_dtac and dchi, clears the charge boxes, disables vat and sets the
        /// currency to USD when ma_nt is enabled. Any other text ticks the usual boxes and sets
        /// VND. Like CT_TREO, it ends by pushing every listed box to the grid through chon_cot.
        /// </summary>
        void CT_QT()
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
                // A locked currency box keeps its current text; only an enabled one is switched to
                // USD.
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
                // ma_nt is enabled just above, so the check that follows always passes and the
                // currency becomes VND in this branch.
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
        /// While a loaded bill is being edited (b_so_id_sdbs not "0"), changing the rate table
        /// writes "-1" into cuoc_phat of the first grid row, not of the active row.
        /// </summary>
        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
        }
        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {
    
        }
        /// <summary>
        /// Reads one voucher with three procedures that all take (voucher id, so_id) and returns
        /// their results as tables 0, 1 and 2 of a new data set. Callers rely on that order: table
        /// 0 is the shipment list shown in gr_lke, table 1 feeds se.ket_qua and table 2 feeds
        /// se.dv_gt.
        /// </summary>
        DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            DataSet ds_ctu = new DataSet();
            object[] p = new object[] { b_so_id_ctu, b_so_id };
            DataTable dt_ctu = dbsql.Fdt_LK_DR(p, "CPN_CTU_CHI_TIET_300");
            ds_ctu.Tables.Add(dt_ctu);
            DataTable dt_sdbs = dbsql.Fdt_LK_DR(p, "CPN_CTU_CHI_TIET_1_2");
            ds_ctu.Tables.Add(dt_sdbs);
            DataTable dt_dv_gt = dbsql.Fdt_LK_DR(p, "CPN_CTU_CHI_TIET_1_3");
            ds_ctu.Tables.Add(dt_dv_gt);
            return ds_ctu;
        }
        /// <summary>
        /// Uses the same three-table layout as P_CTU_CT, except that table 0 comes from
        /// CPN_CTU_CHI_TIET_EXCEL_2_1. A caller can use either method and keep the same table
        /// indexes.
        /// </summary>
        DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {
            DataSet ds_ctu = new DataSet();
            object[] p = new object[] { b_so_id_ctu, b_so_id };
            DataTable dt_ctu = dbsql.Fdt_LK_DR(p, "CPN_CTU_CHI_TIET_EXCEL_2_1");
            ds_ctu.Tables.Add(dt_ctu);
            DataTable dt_sdbs = dbsql.Fdt_LK_DR(p, "CPN_CTU_CHI_TIET_1_2");
            ds_ctu.Tables.Add(dt_sdbs);
            DataTable dt_dv_gt = dbsql.Fdt_LK_DR(p, "CPN_CTU_CHI_TIET_1_3");
            ds_ctu.Tables.Add(dt_dv_gt);
            return ds_ctu;
        }
        /// <summary>
        /// Loads the voucher that holds a bill into gr_lke, either adding it to the rows already
        /// there or replacing the whole screen. When b_so_id_sdbs is not "0" and the grid has rows,
        /// the bill's COD and service rows are added to se.ket_qua and se.dv_gt, the header fields
        /// are locked, and bang_ultra gets an extra argument 1. Otherwise the header, VAT box,
        /// currency and date come from the first shipment row, and the shared tables are cleared
        /// and refilled. Both paths end by rebinding, totalling, numbering and reapplying CT_TREO.
        /// </summary>
        void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {
                Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
                // The row count is taken before anything is loaded, so it reflects the grid as it
                // was when the bill was looked up.
                int i_dong = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                // b_id_ctu "0" means the voucher id comes from the active row of gr_ctu. Either
                // way the id is stored in the field b_so_id_ctu, which later saves and deletes
                // use.
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet ds_ctu = P_CTU_CT(b_so_id_ctu, b_so_id);
                // The copy keeps table 1 of the data set unchanged while bang.P_DON works on
                // so_cod.
                DataTable dt_sdbs = ds_ctu.Tables[1].Copy();
                bang.P_DON(ref dt_sdbs, "so_cod");
                DataTable dt_all = ds_ctu.Tables[0];
                // Unit 190 shows customer codes through P_HOI_TEN_TAT. button2_Click maps them
                // back with P_HOI_MA_kh before saving.
                if (se.ma_dvi == "190")
                {
                    for (int k = 0; k < dt_all.Rows.Count; k++)
                    {
                        dt_all.Rows[k]["ma_kh"] = P_HOI_TEN_TAT(dt_all.Rows[k]["ma_kh"].ToString());
                    }
                }
                if (b_so_id_sdbs != "0" & i_dong > 0)
                {
                    // Each append has its own try, so a failure on the shared table skips only
                    // that append.
                    try
                    {
                        if (ds_ctu.Tables[1].Rows.Count > 0)
                            bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, dt_sdbs);
                    }
                    catch { }
                    try
                    {
                        if (ds_ctu.Tables[2].Rows.Count > 0)
                            bang.P_THEM_HANG(ref Cthuvien.se.dv_gt, ds_ctu.Tables[2]);
                    }
                    catch { }
                    if (i_dong > 0)
                    {
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }
                    // gio_nh, ma_nt and ma_tke are removed before binding; the grid does not show
                    // them as columns.
                    bang.P_BO_COT(ref dt_all, "gio_nh");
                    bang.P_BO_COT(ref dt_all, "ma_nt");
                    bang.P_BO_COT(ref dt_all, "ma_tke");
                    bang.bang_ultra(ref ultraDataSource1, dt_all, 1);
                }
                else
                {
                    // From here the first shipment row supplies the header. A voucher with no rows
                    // throws here and lands in the outer catch, which shows the exception.
                    string b_ten_ctu = dt_all.Rows[0]["ten_ctu"].ToString();
                    tui_so.Value = chuyen.OBJ_N(dt_all.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt_all.Rows[0]["ma_dvi_htai"].ToString();
                    // A voucher saved with vat "0" leaves the VAT box unticked, except for units
                    // 150, 170, 171 and 720. Any other vat value ticks it, and unit 640 is ticked
                    // in every case.
                    if (dt_all.Rows[0]["vat"].ToString() == "0")
                    {
                        if (se.ma_dvi == "150" || se.ma_dvi == "170" || se.ma_dvi=="171" || se.ma_dvi == "720")
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }
                    }
                    else chk_vat.Checked = true;
                    if (se.ma_dvi == "640" ) chk_vat.Checked = true;
                    // The shared tables are emptied first and replaced by copies only when the
                    // voucher has COD or service rows. A voucher without them leaves the tables
                    // empty instead of keeping an earlier voucher's rows.
                    try
                    {
                        Cthuvien.se.ket_qua.Rows.Clear();
                    }
                    catch { }
                    try
                    {
                        Cthuvien.se.dv_gt.Rows.Clear();
                    }
                    catch { } if (ds_ctu.Tables[1].Rows.Count > 0)
                        Cthuvien.se.ket_qua = dt_sdbs.Copy();
                    if (ds_ctu.Tables[2].Rows.Count > 0)
                        Cthuvien.se.dv_gt = ds_ctu.Tables[2].Copy();
                    // The receiver combo is set only when the giao_nhan permission answers "C".
                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = dt_all.Rows[0]["ng_nhan"].ToString();
                    }
                    try
                    {
                        string ma_nt1 = dt_all.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = ma_nt1;
                        // A two-character province code on the first row sets tn_qt to "QT". A
                        // failure here is ignored and keeps the current values.
                        if (dt_all.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                        }
                    }
                    catch { }
                   
                    try
                    {
                        knoi.SelectedValue= dt_all.Rows[0]["knoi"].ToString();                    }
                    catch { }
                    // A blank or missing gio_nh falls back to the current time as HH:mm.
                    try
                    {
                        gio_nh.Text = dt_all.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = DateTime.Now.ToString("HH:mm");
                    }
                    bang.P_BO_COT(ref dt_all, "gio_nh");
                    bang.P_BO_COT(ref dt_all, "ma_nt");
                    bang.P_BO_COT(ref dt_all, "ma_tke");
                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt_all.Rows[0]["nsd"]);
                    // USD vouchers format the money columns with four decimals, or two for unit
                    // 231.
                    if (ma_nt.Text == "USD")
                    {
                        string so_tien = "###.###.###";
                        if ( se.ma_dvi == "231") so_tien += ".##";
                        else so_tien += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = so_tien;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = so_tien;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = so_tien;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = so_tien;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = so_tien;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = so_tien;
                    }
                    ten_ctu.Text = b_ten_ctu;
                    bang.bang_ultra(ref ultraDataSource1, dt_all);
                    if (trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }
                    ma_bcuoc.SelectedValue = dt_all.Rows[0]["bang_cuoc"].ToString();
                    string a = dt_all.Rows[0]["ngay_ht"].ToString();
                    // ngay_ht holds eight digits as year, month and day. The substrings rearrange
                    // them into day, month and year for ngay_nh, so "YYYYMMDD" becomes "DDMMYYYY".
                    ngay_nh.Text = a.Substring(6, 2) + a.Substring(4, 2) + a.Substring(0, 4);
                    // se.b_dt_dv is reloaded from BP_MA_TSC_XEM_CTIET with the parameter 1 each
                    // time a voucher is opened in this branch.
                    Cthuvien.se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                }
                // These steps run for both branches, after the data source holds its final rows.
                // Totals and numbering read the bound grid, and CT_TREO then resets the column
                // boxes for the current state.
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
                CT_TREO();
                if (se.ma_dvi == "740" || se.ma_dvi == "741" || se.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
            }
            catch (Exception ex)
            {
                // Any failure shows the full exception text, not just its message.
                MessageBox.Show(ex.ToString());
            }
        }
        void BILL_HOAN_CT(string b_so_hieu)
        {
        }

        // Members that no piece of this class holds, written as the twin form giao_dich has them.
        private void bill_dtac_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(bill_dtac, gr_lke);
        }

        /// <summary>
        /// Ticking chk_nt hides lbl_tg and ty_gia. Unticking shows them again and refills ty_gia
        /// from b_tg, which replaces anything typed there.
        /// </summary>
        private void chk_nt_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_nt.Checked) { lbl_tg.Visible = false; ty_gia.Visible = false; }
            else { lbl_tg.Visible = true; ty_gia.Visible = true; ty_gia.Text = b_tg.ToString(); }
        }

        private void dthu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dthu, gr_lke);
        }

        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            // A click on any cell of gr_ctu reloads the voucher of its active row through
            // CHUYEN_HANG with both ids "0".
            CHUYEN_HANG("0", "0");
        }

        private void gr_lke_Click(object sender, EventArgs e)
        {
            b_enter = false;
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
        }

        /// <summary>
        /// Shows the text of the list cell under the mouse as the grid's tool tip, so a value cut off by a narrow column can be read.
        /// </summary>
        private void gr_lke_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridCell b_cell = e.Element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) as Infragistics.Win.UltraWinGrid.UltraGridCell;
            if (b_cell == null) return;
            ultraToolTipManager1.SetUltraToolTip(gr_lke, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(b_cell.Text, Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.True));
        }

        private void phong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(phong, gr_lke);
        }

        /// <summary>
        /// Copies the text of ret_ma_kh into the active gr_lke cell. An empty cell takes the text
        /// as it is; a filled cell gets it appended after a comma, so "A" followed by "B" gives
        /// "A,B". Each further text change appends again.
        /// </summary>
        private void ret_cod_TextChanged(object sender, EventArgs e)
        {
            if (gr_lke.ActiveCell.Value.ToString().Trim() == "")
            { gr_lke.ActiveCell.Value = ret_ma_kh.Text; }
            else
            { gr_lke.ActiveCell.Value = gr_lke.ActiveCell.Value + "," + ret_ma_kh.Text; }
        }

        /// <summary>
        /// Handles a bill number typed into so_hieu. On Enter with enough characters, it locks the
        /// computed charge columns, starts a new voucher unless a loaded bill is being edited, and
        /// runs BILL_CT. BILL_CT jumps to the bill if it is already in the grid, or loads its
        /// voucher. Then the method either opens the bill's so_hieu cell for editing or, for units
        /// outside the long list and rows with positive dthu, clears the box for the next number.
        /// b_so_hieu_enter records the outcome.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            var se = Cthuvien.se.Fse_KTRA();
            // The minimum length is 4 characters, 3 for unit 300 and 2 for units 630 and 631. A
            // shorter number sets b_so_hieu_enter to "-1" and returns before chk_ngay is updated.
            int b_sl = 4;
            if (se.ma_dvi == "300")
            {
                b_sl = 3;
            }
            if (se.ma_dvi == "630" || se.ma_dvi == "631")
            {
                b_sl = 2;
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (so_hieu.Text.Length >= b_sl)
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;

                    // ctu_moi resets b_so_id_sdbs to "0" before BILL_CT runs. BILL_CT then sets it
                    // to the bill's so_id when the bill belongs to a stored voucher, and that
                    // decides the chk_ngay step below.
                    if (b_so_id_sdbs == "0") { ctu_moi(); ultraDataSource1.Rows.Clear(); };
                    b_chuyen_hang = "0";

                    BILL_CT();
                    // The row is searched again in upper case because BILL_CT may just have filled
                    // the grid. A result of -1 makes the Rows lookup throw and sends control to
                    // the catch.
                    var b_stt = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    try
                    {
                        double dthu = double.Parse(gr_lke.Rows[b_stt].Cells["dthu"].Value.ToString());
                        // Units in this list always go straight to editing the bill's so_hieu
                        // cell, whatever its revenue.
                        if (se.ma_dvi == "650" || se.ma_dvi == "710" || se.ma_dvi == "720" || se.ma_dvi == "630" ||
                              se.ma_dvi == "730" || se.ma_dvi == "740" || se.ma_dvi == "743" ||
                              se.ma_dvi == "170" || se.ma_dvi == "171" || se.ma_dvi == "172" ||
                              se.ma_dvi == "680" || se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" ||
                              se.ma_dvi == "684" || se.ma_dvi == "685" || se.ma_dvi == "686" || se.ma_dvi == "687" ||
                              se.ma_dvi == "688" || se.ma_dvi == "689" || se.ma_dvi == "690" || se.ma_dvi == "691" ||
                              se.ma_dvi == "760" || 
                              se.ma_dvi == "180" || se.ma_dvi == "181" || se.ma_dvi == "182" || se.ma_dvi == "183" ||
                              se.ma_dvi == "184" || se.ma_dvi == "110" || se.ma_dvi == "120" || se.ma_dvi == "150" ||
                              se.ma_dvi == "190" || se.ma_dvi == "641" || se.ma_dvi == "280" || se.ma_dvi == "300" ||
                              se.ma_dvi == "260" || se.ma_dvi == "310" || se.ma_dvi == "320" || se.ma_dvi == "620" ||
                              se.ma_dvi == "470" || se.ma_dvi == "330" || se.ma_dvi == "350" || se.ma_dvi == "351" ||
                              se.ma_dvi == "642" || se.ma_dvi == "380" || se.ma_dvi == "390" || se.ma_dvi == "400" ||
                              se.ma_dvi == "401" || se.ma_dvi == "290" || se.ma_dvi == "420" || se.ma_dvi == "430" ||
                              se.ma_dvi == "440" || se.ma_dvi == "460" || se.ma_dvi == "500" ||
                              se.ma_dvi == "220" || se.ma_dvi == "340" || se.ma_dvi == "660" ||
                              se.ma_dvi == "550" || se.ma_dvi == "510" || se.ma_dvi == "580" || se.ma_dvi == "240" ||
                              se.ma_dvi == "590" || se.ma_dvi == "591" || se.ma_dvi == "850" || se.ma_dvi == "900" ||
                              se.ma_dvi == "920" || se.ma_dvi == "910" || se.ma_dvi == "130" ||
                              se.ma_dvi == "700" || se.ma_dvi == "710" || se.ma_dvi == "720" || se.ma_dvi == "550" ||
                              se.ma_dvi == "750" || se.ma_dvi == "751")
                        {
                            gr_lke.Rows[b_stt].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            // For other units, a row with positive dthu clears the box and
                            // refocuses it for the next bill, and b_so_hieu_enter becomes "1". A
                            // zero or negative dthu opens the cell for editing.
                            if (dthu > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[b_stt].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            }
                        }
                    }
                    catch
                    {
                        // If dthu cannot be read, the cell is activated anyway. A failure there,
                        // such as a bill that is still not in the grid, shows its message.
                        try
                        {
                            gr_lke.Rows[b_stt].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("lỗi:" + ex.Message);
                        }
                    }
                }
                else
                {
                    b_so_hieu_enter = "-1";
                    return;
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }
            // chk_ngay is shown only while an existing bill is being edited and FQL_HOI_Q answers
            // "C" for "Q". Every other case hides it, including keys other than Enter.
            if (b_so_id_sdbs != "0")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C") // hiển thị 
                { chk_ngay.Visible = true; }
                else { chk_ngay.Visible = false; };

            }
            else
                chk_ngay.Visible = false;
        }

        /// <summary>
        /// Prices the COD of the active row from the amount b_tien_cod and writes the results into
        /// its COD and charge cells. The customer's fees come from CPN_MA_COD_CT, or from
        /// CPN_MA_COD_SP_CT with the parcel type for units 180 to 185 and 300. The partner's fees
        /// come from CPN_MA_COD_CT keyed on the rate table. cuoc_bs becomes the service charge from
        /// cuoc_bs_temp plus the customer's thu_ho and chuyen_tien, and cuoc_phat_bs is the same
        /// sum on the partner side. A zero or negative amount clears the COD cells instead.
        /// </summary>
        void tinh_cuoc_cod(int b_tien_cod)
        {
            var se = Cthuvien.se.Fse_KTRA();
            // Both b_tem_cuoc_cod fields are reset at the start, so a row without COD does not
            // carry over the previous row's values.
            this.b_tem_cuoc_cod = 0;
            this.b_tem_cuoc_cod_dtac = 0;

            // Only an amount above zero is priced. Zero or less runs the else branch further down,
            // which blanks so_cod and so_hd and zeroes the amounts.
            if (b_tien_cod > 0)
            {
                var dt = new DataTable(); var dt1 = new DataTable();
                var b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                var b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                var b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                // Unit 190 maps the displayed customer code back through P_HOI_MA_kh before using
                // it as a lookup key.
                if (se.ma_dvi == "190") // hoi hien tai
                {
                    b_ma_kh = P_HOI_MA_kh(b_ma_kh); // thay đổi ma_kh 
                }
                var b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                var b_lbp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
                var b_ma_dtac = "0";
                var b_ma_bcuoc = "";
                // With no selection in ma_bcuoc, SelectedValue is null and the catch leaves the
                // rate table empty.
                try
                {
                    b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { };
                // Company types 740 and 200, and unit 630, replace the combo's rate table with
                // fixed names, whatever is selected.
                if (b_kieu_cty == "740" || b_kieu_cty == "200") b_ma_bcuoc = "TUPHAT"; // Bo cach
                if (se.ma_dvi == "630") b_ma_bcuoc = "ASEAN";
                try
                {
                    var par = new object[] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ma_dtac };
                    var par1 = new object[] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ma_dtac, chuyen.CNG_SO(ngay_nh.Text) };
                    var par4 = new object[] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ma_dtac, b_lbp };

                    // Units 180 to 185 and 300 pass loai_bp as a sixth value to the parcel-type
                    // COD procedure. All others use the five-value customer lookup.
                    if (se.ma_dvi == "181" || se.ma_dvi == "180" || se.ma_dvi == "182" || se.ma_dvi == "183" ||
                        se.ma_dvi == "184" || se.ma_dvi == "185" || se.ma_dvi == "300")
                    {
                        dt = dbsql.Fdt_LKE(par4, "CPN_MA_COD_SP_CT");
                    }
                    else
                        dt = dbsql.Fdt_LKE(par, "CPN_MA_COD_CT");
                    var par2 = new object[] { b_ma_bcuoc, b_tien_cod, b_tinh, b_huyen, b_ma_dtac };
                    dt1 = dbsql.Fdt_LKE(par2, "CPN_MA_COD_CT");
                    // The bill number is reused as the COD number and the invoice number, and the
                    // COD amount becomes the invoice amount.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    // If the customer lookup returns no row, this line throws into the outer
                    // catch. Every step after it, including cuoc_bs and the note, is then skipped,
                    // while the three cells written above keep their new values.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();
                    // Missing partner fees fall back to "0" instead of stopping the pricing.
                    try
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt1.Rows[0]["thu_ho"].ToString();
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt1.Rows[0]["chuyen_tien"].ToString();
                    }
                    catch
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    }
                    var b_tien_cuoc = 0.0;
                    var b_tien_cuoc_dtac = 0.0;
                    var dinh_dang_cuoc = 0;
                    var dinh_dang_cuoc_dtac = 0;
                    // cuoc_bs_temp must run before the sums below, because it refreshes
                    // b_tem_cuoc_dv and b_tem_cuoc_dv_dtac for this row.
                    cuoc_bs_temp();
                    try
                    {
                        // Fees that are not whole numbers fail int.Parse and leave the COD part of
                        // the sum at 0.
                        dinh_dang_cuoc = int.Parse(dt.Rows[0]["thu_ho"].ToString()) + int.Parse(dt.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                    try
                    {
                        dinh_dang_cuoc_dtac = int.Parse(dt1.Rows[0]["thu_ho"].ToString()) + int.Parse(dt1.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }

                    // cuoc_bs is the service charge plus both COD fees, for example 10000 + 15000
                    // + 5000 = 30000. The partner side is added the same way into cuoc_phat_bs.
                    b_tien_cuoc = b_tem_cuoc_dv + dinh_dang_cuoc;
                    b_tien_cuoc_dtac = b_tem_cuoc_dv_dtac + dinh_dang_cuoc_dtac;
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tien_cuoc;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_tien_cuoc_dtac;
                    var b_part_cod_bs = "";
                    var b_pt_tt = gr_lke.ActiveRow.Cells["pt_tt"].Text;
                    var b_dthu = 0.0;
                    try
                    {
                        b_dthu = Double.Parse(gr_lke.ActiveRow.Cells["dthu"].Text);
                    }
                    catch { }
                    // The note quotes the amount just written to tien_hd. For unit 650 with
                    // payment "P" the row's dthu is added, so 500000 COD and dthu 35000 give
                    // 535000.
                    double b_ghichu_tien_tu = Double.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text);
                    if (se.ma_dvi == "650" && b_pt_tt == "P")
                    {
                        try
                        {
                            b_ghichu_tien_tu = b_ghichu_tien_tu + b_dthu;
                        }
                        catch { }
                    }
                    else
                    { }
                    // Company types 740 and 200, and unit 200, quote the full amount through
                    // chuyen.CH_CSO as " Thu <amount>; ". Other units quote thousands with integer
                    // division, so 250000 gives "Thu 250K; " and 1500 gives "Thu 1K; ". The prefix
                    // is added only when the note does not already contain it. Unit 150 never gets
                    // it, and neither does unit 550 in the first form.
                    if (b_kieu_cty == "740" || b_kieu_cty == "200" ||  se.ma_dvi == "200")
                    {
                        b_part_cod_bs = " Thu " + chuyen.CH_CSO(b_ghichu_tien_tu.ToString(), -1) + "; ";
                        if (gr_lke.ActiveRow.Cells["ghi_chu"].Text.ToString().Contains(b_part_cod_bs) == false)
                        {
                            if (se.ma_dvi == "150" || se.ma_dvi == "550")
                            { }
                            else
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_part_cod_bs + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }
                    }
                    else
                    {
                        b_part_cod_bs = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000).ToString() + "K; ";
                        if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_part_cod_bs) == false)
                        {
                            if (se.ma_dvi == "150")
                            { }
                            else
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_part_cod_bs + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }

                    }
                    if (se.ma_dvi == "150")
                    { }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Substring(0, 99);
                }
                catch (Exception) { }
            }
            else
            {
                // With no COD the row's COD number, invoice fields and all four fee cells are
                // cleared; cuoc_bs is left as it is.
                gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                gr_lke.ActiveRow.Cells["tien_hd"].Value = 0;
                gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                gr_lke.ActiveRow.Cells["cuoc_cod"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_ct"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = 0;
            }
        }

        /// <summary>
        /// Works out the COD fees of the active row from its own cod cell, without touching the COD
        /// numbers or the note. It fills cuoc_cod, cuoc_ct and the two partner cells, and stores
        /// each side's thu_ho plus chuyen_tien in b_tem_cuoc_cod and b_tem_cuoc_cod_dtac. Unlike
        /// tinh_cuoc_cod, it does not reset those fields first. A zero or unreadable cod therefore
        /// leaves their earlier values in place.
        /// </summary>
        void tinh_cuoc_cod_tem()
        {
            var se = Cthuvien.se.Fse_KTRA();

            int b_tien_cod = 0;
            try
            {
                // A blank or non-integer cod cell fails int.Parse and counts as 0, so nothing
                // below runs.
                b_tien_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Text);
            }
            catch { };
            if (b_tien_cod > 0)
            {
                var dt = new DataTable(); var dt1 = new DataTable();
                var b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                var b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                var b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                if (se.ma_dvi == "190") // hoi hien tai
                {
                    b_ma_kh = P_HOI_MA_kh(b_ma_kh); // thay đổi ma_kh 
                }
                var b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                var b_ma_dtac = "0";
                var b_ma_bcuoc = "";
                try
                {
                    b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { };
                // The fixed rate tables apply only when the row's own bang_cuoc is blank or "0".
                // In every case the lookup uses the combo value or a fixed name, never the row's
                // bang_cuoc.
                if (gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200") b_ma_bcuoc = "TUPHAT"; // Bo cach
                    if (se.ma_dvi == "530") b_ma_bcuoc = "VIPTP";
                    if (se.ma_dvi == "630") b_ma_bcuoc = "ASEAN";
                }
                try
                {
                    var par2 = new object[] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ma_dtac };
                    // Every unit uses CPN_MA_COD_CT here. It is keyed first on the customer, then
                    // on the rate table for the partner side.
                    dt = dbsql.Fdt_LKE(par2, "CPN_MA_COD_CT");
                    var par3 = new object[] { b_ma_bcuoc, b_tien_cod, b_tinh, b_huyen, b_ma_dtac };
                    dt1 = dbsql.Fdt_LKE(par3, "CPN_MA_COD_CT");

                    // A missing row in either lookup throws into the outer catch. The cells
                    // written so far keep their values, and the totals are skipped.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt1.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt1.Rows[0]["chuyen_tien"].ToString();
                    // Each total is thu_ho plus chuyen_tien, for example 15000 + 5000 = 20000. A
                    // non-integer fee leaves that side's field unchanged.
                    try
                    {
                        b_tem_cuoc_cod = int.Parse(dt.Rows[0]["thu_ho"].ToString()) + int.Parse(dt.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                    try
                    {
                        b_tem_cuoc_cod_dtac = int.Parse(dt1.Rows[0]["thu_ho"].ToString()) + int.Parse(dt1.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                }
                catch { }
            }
        }

        /// <summary>
        /// Picks a print path from the user's unit, the number in mau_in and that row's kieu_xem in
        /// b_dt_in_bill. Unit 500 with index 5 prints through bill_temp_NOCrystalAsync with a fixed
        /// file name. The listed units, or any row whose kieu_xem is "pdf", go to bill_a5_ttiep
        /// with "X". Everything else shows bill_a5 in "xem" mode.
        /// </summary>
        private async void btn_in_ClickAsync(object sender, EventArgs e)
        {
            int b_in_stt = 0;
            var b_kieu_xem = "";
            try
            {
                // A non-numeric mau_in value leaves the index at 0. If b_dt_in_bill is null or has
                // no such row, kieu_xem stays empty.
                b_in_stt = int.Parse(mau_in.Value.ToString());
            }
            catch { }
            try { b_kieu_xem = b_dt_in_bill.Rows[b_in_stt]["kieu_xem"].ToString(); }
            catch { }
            var b_se = se.Fse_KTRA();

            // Unit 500 also appears in the next branch, so its other indexes print through
            // bill_a5_ttiep.
            if (b_se.ma_dvi == "500" && b_in_stt == 5)
                await bill_temp_NOCrystalAsync("PHIEU_THU_500_5_ghep");
            else if (b_se.ma_dvi == "200" || b_se.ma_dvi == "330" || b_se.ma_dvi == "743" || b_se.ma_dvi == "740"
              || b_se.ma_dvi == "930" || b_se.ma_dvi == "550" || b_se.ma_dvi == "520"
              || b_se.ma_dvi == "830" || b_se.ma_dvi == "831" || b_se.ma_dvi == "500" || b_kieu_xem == "pdf")
            {
                bill_a5_ttiep("X");
            }
            else if (b_se.ma_dvi == "650" || b_se.ma_dvi == "655")
                bill_a5("xem");
            else
                bill_a5("xem");
        }

        /// <summary>
        /// Computes the extra-service charge of the active row into b_tem_cuoc_dv and
        /// b_tem_cuoc_dv_dtac, which tinh_cuoc_cod adds into cuoc_bs and cuoc_phat_bs. Codes in the
        /// row's vung_sau that already have a line in se.dv_gt for this bill are removed from the
        /// list first. Only the codes left are priced through P_CUOC_DV in mode 2, by summing its
        /// cuoc and cuoc_dtac columns. Both fields start at 0 and stay 0 when nothing is left to
        /// price or an error occurs.
        /// </summary>
        private void cuoc_bs_temp()
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double b_cuoc_bs1 = 0;
                double b_cuoc_phat1 = 0;

                double b_cuoc_bs2 = 0;
                double b_cuoc_phat2 = 0;
                DataTable b_dt = new DataTable();
                string b_vung_sau = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    // When se.dv_gt is null, reading Rows throws. The inner catch then keeps
                    // vung_sau as the row had it, so every code is priced.
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            // Lines are matched by so_hieu. Each matching line's ma is removed
                            // from vung_sau with Regex.Replace, which treats the code as a pattern
                            // and removes every occurrence in the text.
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_bs2 += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_phat2 += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        // Removals leave empty slots, so ",," is collapsed and one leading comma
                        // is dropped. For example, "COD,BP,HT" with BP already in se.dv_gt becomes
                        // "COD,,HT" and then "COD,HT".
                        b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, ",,", ",");
                        // An empty remainder makes Substring throw. The surrounding catch absorbs
                        // this, and the empty text then skips pricing.
                        if (b_vung_sau.Substring(0, 1) == ",") b_vung_sau = b_vung_sau.Substring(1);
                    }
                }
                catch (Exception)
                { }
                // Only a non-blank remainder is priced. A blank one leaves both fields at 0.
                if (b_vung_sau.Trim() != "")
                {
                    string b_ma_dc = "";
                    try
                    {
                        b_ma_dc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        // With the khai_thac setting "C" and a voucher not yet saved (b_so_id_ctu
                        // "0"), no rate table is passed to P_CUOC_DV.
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_dc = "";
                        }
                    }
                    catch { }
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    // Commas are removed from the weight first, so "1,200" reads as 1200. With
                    // b_kluong_kg "1" the weight is then multiplied by 1000, so "2.5" becomes
                    // "2500".
                    if (b_kluong_kg == "1")
                    {
                        b_kl = (Double.Parse(b_kl) * 1000).ToString();
                    }
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (b_nsd.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    // Only the exact text "1" sets the district flag. The flag b_qte is 1 for any
                    // currency other than VND.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_dv = b_vung_sau;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    // b_loi_dv is cleared before pricing. Only the catch below sets it to "loi".
                    b_loi_dv = "";
                    string b_noi_gui = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv.Trim() != "")
                        {
                            DataTable b_dt_dv = new DataTable();
                            b_dt_dv = P_CUOC_DV(2, b_ma_kh, b_ma_dc, b_dv, b_kl, b_tinh, b_huyen, b_qte, "0", b_cchinh, b_noi_gui, b_ngay_ht);
                            // A single-column result is P_CUOC_DV's error form. Its loi text is
                            // shown, and the method returns with both fields still 0.
                            if (b_dt_dv.Columns.Count == 1)//co loi
                            {
                                System.Windows.Forms.MessageBox.Show(b_dt_dv.Rows[0]["loi"].ToString());
                                return;
                            }
                            // The charge is the sum of the cuoc column over all returned rows. The
                            // partner side sums cuoc_dtac the same way.
                            b_cuoc_bs1 = bang.Fn_TIM_TONG(b_dt_dv, "cuoc");
                            b_cuoc_phat1 = bang.Fn_TIM_TONG(b_dt_dv, "cuoc_dtac");
                            b_tem_cuoc_dv = b_cuoc_bs1;
                            b_tem_cuoc_dv_dtac = b_cuoc_phat1;
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                }
                else b_cuoc_bs1 = 0;
            }
            catch (Exception)
            {
                // Any failure outside the inner handlers leaves both totals at 0.
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }

        /// <summary>
        /// Saves the voucher in gr_lke. It copies the grid into a table, normalises weights and
        /// service codes, checks the rate tables, and builds XML for the shipments, the se.dv_gt
        /// lines and the se.b_dt_sk rows. In state "D" every row is then checked by ktra_th_bp;
        /// state "T" writes "0" into blank cells instead. The save calls one stored procedure
        /// chosen by unit code, with one of four parameter layouts. After a successful save the
        /// grid and the parcel table are cleared and the voucher list is reloaded; an exception
        /// shows its message and leaves the grid as it was.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            // A file imported in bstt mode is refused here; the message points to the other save
            // button.
            if (b_file_bstt == 1)
            {
                MessageBox.Show("Bổ sung thông tin bấm nút Lưu BSTT");
                return;
            }
            // Any b_so_id_sdbs shorter than 20 characters is reset to "0". As a result, b_chk_sua
            // below is "1" only for an id of at least 20 characters.
            if (b_so_id_sdbs.Length < 20)
            {
                b_so_id_sdbs = "0";

            }
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            string b_pp;

            // b_pp "D" is the normal save with checks and pricing. "T", for a voucher in the
            // "Treo" state, skips the checks and writes "0" into blank cells.
            b_pp = "D";
            if (trang_thai.Text == "Treo") b_pp = "T";

            // A blank voucher name stops the save before any grid data is read.
            if (ten_ctu.Text.ToString().Trim() == "")
            {
                MessageBox.Show("Nhập tên chứng từ");
                ten_ctu.Focus();
                return;
            }

            DataTable dt;
            dt = grid2.Fdt_GRID_BANG(gr_lke);
            string b_bcuoc;

            // Unit 190 maps each displayed ma_kh back through P_HOI_MA_kh, the reverse of the
            // P_HOI_TEN_TAT call used when loading.
            if (se.ma_dvi == "190")
            {
                for (int vong = 0; vong < dt.Rows.Count; vong++)
                {
                    dt.Rows[vong]["ma_kh"] = P_HOI_MA_kh(dt.Rows[vong]["ma_kh"].ToString());
                }
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int stt = 0;
                // A stt that is not a whole number stops the save, and the message gives the
                // 1-based grid row.
                try
                {
                    stt = int.Parse(dt.Rows[i]["stt"].ToString());
                }
                catch
                {
                    MessageBox.Show(@"loi:sai số thứ tự, stt: " + (i + 1) + @":loi");
                    return;
                }
                // The Replace calls remove thousands commas and strip trailing zero decimals, from
                // the longest pattern down. "12.000000" becomes "12" and "3.00" becomes "3".
                // kluong gets the same treatment below.
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");

                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".000", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".00", "");
                dt.Rows[i]["kluong"] = dt.Rows[i]["kluong"].ToString().Replace(",", "").Replace(".0", "");

                // Every row gets the sending place from tinh_gui, replacing what the grid held.
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;

                // Spaces are removed from the service codes, leaving a plain comma-separated list.
                dt.Rows[i]["vung_sau"] = dt.Rows[i]["vung_sau"].ToString().Replace(" ", "").Replace(" ", "");
            }

            // Unless chk_bill_td is ticked, the table goes through bang.P_DON keyed on so_hieu.
            if (chk_bill_td.Checked == false)
            {
                bang.P_DON(ref dt, "so_hieu");
            }


            b_bcuoc = "";
            // The rate-table checks are skipped when khai_thac answers "C". Otherwise the combo
            // supplies b_bcuoc. For a new voucher saved in state "D", every row must carry that
            // same bang_cuoc, and the first row that differs is activated and stops the save. An
            // exception anywhere here, such as no combo selection, is dropped, and b_bcuoc keeps
            // the value it had reached.
            try
            {
                if (lenh.FQL_KTRA("khai_thac") != "C" )//khai thac chung khong lay bang cuoc
                {
                    b_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    if (b_pp == "D")
                    {
                        bang.P_DON(ref dt, "bang_cuoc");
                    }

                    if (b_pp == "D" & b_so_id_sdbs == "0")
                    {
                        for (int ii = 0; ii < dt.Rows.Count; ii++)
                        {
                            if (dt.Rows[ii]["bang_cuoc"].ToString() != b_bcuoc)
                            {
                                MessageBox.Show(@"Bill " + dt.Rows[ii]["so_hieu"] + @" khác đối tác");
                                gr_lke.Rows[ii].Cells["so_hieu"].Activate();
                                return;
                            }

                            try
                            {
                                int ktra = int.Parse(dt.Rows[ii]["stt"].ToString());
                            }
                            catch
                            {
                                MessageBox.Show(@"Bill " + dt.Rows[ii]["so_hieu"] + @" Stt không hợp lệ");
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // Each fallback applies only while b_bcuoc is still empty or "0", so the first
            // matching one wins. Company type 740, 200 or 650 gives TUPHAT even for units 530 and
            // 630.
            if (b_kieu_cty == "740" || b_kieu_cty == "200" || b_kieu_cty ==  "650")
            {
                if (b_bcuoc == "" || b_bcuoc == "0") b_bcuoc = "TUPHAT";
            }
            if (se.ma_dvi == "530")
            {
                if (b_bcuoc == "" || b_bcuoc == "0") b_bcuoc = "VIPTP";
            }
            if (se.ma_dvi == "630")
            {
                if (b_bcuoc == "" || b_bcuoc == "0") b_bcuoc = "ASEAN";
            }


            // The service lines come from a copy of se.dv_gt. When that table is null the copy
            // throws, and a table with one unnamed column and one empty row is used instead, so
            // bang_xml still receives a row.
            DataTable dt_kgia;
            dt_kgia = new DataTable();
            try
            {
                dt_kgia = Cthuvien.se.dv_gt.Copy();
            }
            catch
            {
                dt_kgia.Columns.Add();
                dt_kgia.Rows.Add();

            }

            try
            {
                // Rows of b_dt_dv_cd are added to the service lines when there are any. A null
                // table is ignored.
                if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref dt_kgia, b_dt_dv_cd);
            }
            catch
            {
            }
            // Column names are lower-cased and the table is named kgia before it is serialised
            // into kgia_xml.
            bang.P_TENCOL_LOW(ref dt_kgia);
            dt_kgia.TableName = "kgia";
            string kgia_xml;
            kgia_xml = bang.bang_xml(dt_kgia);

            DataTable dt_skien;
            dt_skien = new DataTable();
            try
            {
                // Parcel rows come from se.b_dt_sk in the same way, with the same one-row fallback
                // when it is null.
                dt_skien = Cthuvien.se.b_dt_sk.Copy();
            }
            catch
            {
                dt_skien.Columns.Add();
                dt_skien.Rows.Add();

            }

            try
            {
                // Parcel rows are then passed to bang.P_BO_HANG with so_id and an empty value, and
                // a failure there is ignored.
                bang.P_BO_HANG(ref dt_skien, "so_id", "");
            }
            catch
            {
            }
            bang.P_TENCOL_LOW(ref dt_skien);
            dt_skien.TableName = "so_kien";
            string so_kien_xml;
            so_kien_xml = bang.bang_xml(dt_skien);

            // The shipments are serialised as table bp. ma_tke is added here, and the loop below
            // sets it to "0" on every row.
            dt.TableName = "bp";
            dt.Columns.Add("ma_tke", typeof(string));

            // The four columns added through P_THEM_COL are removed again further down, together
            // with knoi, before the XML is built.
            bang.P_THEM_COL(ref dt, new[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });
            string knoi = "";
            try
            {
                // knoi is taken from the combo, or "" when nothing is selected. It is passed to
                // the procedures as a separate value.
                knoi = this.knoi.SelectedValue.ToString();
            }
            catch
            {

            }
            // b_cuoc_qt_vnd is "C" for the listed units and "K" for all others. Together with the
            // currency, it decides which of tinh and ma_tinh is copied into the other below.
            if (se.ma_dvi != "680" & se.ma_dvi != "681" & se.ma_dvi != "682" & se.ma_dvi != "683" & se.ma_dvi != "684" & se.ma_dvi != "685" & se.ma_dvi != "686" & se.ma_dvi != "687" & se.ma_dvi != "688" & se.ma_dvi != "689" & se.ma_dvi != "690" & se.ma_dvi != "691" & se.ma_dvi != "270" & se.ma_dvi != "490" & se.ma_dvi != "491" & se.ma_dvi != "320" & se.ma_dvi != "940" & se.ma_dvi != "941" & se.ma_dvi != "410" & se.ma_dvi != "710" & se.ma_dvi != "720" & se.ma_dvi != "802" & se.ma_dvi != "803" & se.ma_dvi != "804" & se.ma_dvi != "310")
            {
                b_cuoc_qt_vnd = "K";
            }
            else
            {
                b_cuoc_qt_vnd = "C";
            }
            // With "K", a VND voucher copies ma_tinh into tinh and a USD voucher copies tinh into
            // ma_tinh. With "C", a domestic voucher ("TN") copies ma_tinh into tinh. Other
            // combinations leave both columns as they are.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
                {
                    dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();
                }

                if (ma_nt.Text == "USD" & b_cuoc_qt_vnd == "K")
                {
                    dt.Rows[i]["ma_tinh"] = dt.Rows[i]["tinh"].ToString();
                }
                if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")//khai thac chung chuyen ma tinh vao truong tinh
                {
                    dt.Rows[i]["tinh"] = dt.Rows[i]["ma_tinh"].ToString();
                }

                dt.Rows[i]["ma_tke"] = "0";
            }
            // After kluong and vung_sau pass through P_DOI_VTRI, ma_tinh is removed, so only tinh
            // goes into the XML.
            bang.P_DOI_VTRI(ref dt, "kluong", "vung_sau");

            bang.P_BO_COT(ref dt, new[] { "ma_tinh" });

            bang.P_BO_COT(ref dt, new[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi"});
            // An empty grid is reported here, before any check or procedure call.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show(@"Lỗi: Chưa có bưu phẩm");
                return;
            }

            int b_tl = 0;
            if (b_pp == "D")
            {
                // ktra_th_bp returns 1 when every row passes. A failed check or an exception
                // leaves b_tl at 0, and the method returns before saving.
                try
                {
                    b_tl = ktra_th_bp(ref dt);
                }
                catch (Exception k)
                {
                    MessageBox.Show(@"Lỗi:"+k.Message.ToString());
                }
                string p_tinhphi, p_tinhphicod;
                p_tinhphi = "K";
                p_tinhphicod = "K";
                if (lenh.FQL_KTRA("ppnl_dv") == "C") p_tinhphi = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C") p_tinhphicod = "C";

                
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows without a rate table take b_bcuoc, including the fixed fallback chosen
                    // above.
                    if (dt.Rows[i]["bang_cuoc"].ToString() == "" || dt.Rows[i]["bang_cuoc"].ToString() == "0")
                    {
                        dt.Rows[i]["bang_cuoc"] = b_bcuoc;
                    }

                    if (se.ma_dvi == "200" & dt.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        string b_ma_kh, b_loai_bp, b_kl, b_tinh_gui, b_tinh;
                        DataTable dt_cuoc;
                        string b_vung_sau;
                        int b_ngay, b_huyen, b_trong_tinh;
                        b_ma_kh = dt.Rows[i]["ma_kh"].ToString();
                        b_loai_bp = dt.Rows[i]["loai_bp"].ToString();
                        if(b_loai_bp == "")
                        {
                            MessageBox.Show(@"Lỗi: bưu phẩm " +  dt.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                            return;
                        }
                        b_huyen = int.Parse(dt.Rows[i]["huyen"].ToString());
                        b_vung_sau =dt.Rows[i]["vung_sau"].ToString();
                        if (b_vung_sau == "0") b_vung_sau = "";
                        b_kl = dt.Rows[i]["kluong"].ToString();
                        b_tinh_gui = tinh_gui.Text;

                        b_trong_tinh = 0;
                        string b_chk_trong_tinh;
                        b_chk_trong_tinh = "K";
                        if (dt.Rows[i]["tinh"].ToString().Length == 2) b_chk_trong_tinh = "C";
                        if (b_chk_trong_tinh == "C") b_trong_tinh = 1;

                        b_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                        string b_bang_cuoc;
                        b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                        b_tinh = dt.Rows[i]["tinh"].ToString().Trim();
                        dt_cuoc = P_CUOC_CHINH(1, b_ma_kh, b_bang_cuoc, b_loai_bp, b_kl,
                                                  b_tinh, b_huyen, b_trong_tinh, b_tinh_gui, b_ngay);
                        if (dt_cuoc.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show(@"Lỗi: bưu phẩm " + dt.Rows[i]["so_hieu"].ToString() + @" chưa khai báo cước");
                            return;
                        }
                        dt.Rows[i]["cuoc_chinh"] = dt_cuoc.Rows[0][0].ToString();
                        dt.Rows[i]["cuoc_hx"] = dt_cuoc.Rows[0][4].ToString();
                        b_phu_phi = chuyen.OBJ_N(dt_cuoc.Rows[0][2].ToString());
                        string b_vung;
                        b_vung = tinh_gui.Text;

                        if (b_vung_sau != "" & b_vung_sau != "0")
                        {
                            int bsx = 0;
                            try
                            {
                                bsx = chuyen_int(b_vung_sau);
                            }
                            catch
                            {
                            }
                            int so_dai = bsx.ToString().Length;
                            DataTable dt_tmp;
                            if (so_dai > 2)
                            {
                                if (bsx > 0)
                                {
                                    dt.Rows[i]["cuoc_bs"] = bsx;
                                    dt.Rows[i]["vung_sau"] = "0";
                                }
                                else
                                {
                                    dt_tmp = P_CUOC_DV(2, b_ma_kh, b_bang_cuoc, b_vung_sau, b_kl,
                                                  b_tinh, b_huyen, b_trong_tinh, "0", "0", b_vung, b_ngay);
                                    if (dt_tmp.Rows.Count > 0)
                                    {
                                        if (dt_tmp.Columns.Count == 1)
                                        {
                                            MessageBox.Show(dt_tmp.Rows[0]["loi"].ToString());
                                            return;
                                        }

                                        dt.Rows[i]["cuoc_bs"] = dt_tmp.Rows[0][0].ToString();
                                        dt.Rows[i]["cuoc_phat_bs"] = dt_tmp.Rows[0][1].ToString();
                                    }
                                }
                            }
                            else
                            {
                                dt_tmp = P_CUOC_DV(2, b_ma_kh, b_bang_cuoc, b_vung_sau, b_kl,
                                                 b_tinh, b_huyen, b_trong_tinh, "0", "0", b_vung, b_ngay);

                                if (dt_tmp.Rows.Count > 0)
                                {
                                    if (dt_tmp.Columns.Count == 1)
                                    {
                                        MessageBox.Show(dt_tmp.Rows[0]["loi"].ToString());
                                        return;
                                    }
                                    dt.Rows[i]["cuoc_bs"] = dt_tmp.Rows[0][0].ToString();
                                    dt.Rows[i]["cuoc_phat_bs"] = dt_tmp.Rows[0][1].ToString();
                                }
                            }
                        }

                        if (dt.Rows[i]["cod"].ToString() != "0")
                        {
                            int cod = 0;
                            string so_hieu = dt.Rows[i]["so_hieu"].ToString();
                            try
                            {
                                cod = int.Parse(dt.Rows[i]["cod"].ToString());

                            }
                            catch (Exception)
                            {
                                MessageBox.Show(@"loi:tien cod dong " + i + @":loi");
                                return;
                            }

                            dt.Rows[i]["so_cod"] = so_hieu;
                            dt.Rows[i]["tien_hd"] = dt.Rows[i]["cod"].ToString();
                            dt.Rows[i]["so_hd"] = so_hieu;

                            DataTable dt_phi_bphat, dt_phi_hoa_don_cod;
                            dt_phi_bphat = new DataTable();
                            dt_phi_hoa_don_cod = new DataTable();
                            if (cod > 0)
                            {
                                object[] goi1 = { b_ma_kh, cod, b_tinh, b_huyen, 0 };
                                    dt_phi_bphat = dbsql.Fdt_LKE(goi1, "CPN_MA_COD_CT");
                                try
                                {
                                    dt.Rows[i]["cuoc_cod"] = chuyen_int(dt_phi_bphat.Rows[0]["thu_ho"].ToString());
                                    dt.Rows[i]["cuoc_ct"] =  dt_phi_bphat.Rows[0]["chuyen_tien"].ToString();
                                    dt.Rows[i]["cuoc_bs"] = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dt_phi_bphat.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_phi_bphat.Rows[0]["chuyen_tien"].ToString());

                                    string b_goc_cod_chv;
                                    b_goc_cod_chv = (" Thu " + chuyen.CH_CSO(dt.Rows[i]["tien_hd"].ToString(), -1) + "; ");
                                    if (!dt.Rows[i]["ghi_chu"].ToString().Contains(b_goc_cod_chv))
                                    {
                                        dt.Rows[i]["ghi_chu"] = (b_goc_cod_chv + " " + dt.Rows[i]["ghi_chu"].ToString()).ToString();
                                    }


                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        double b_tong_p1;
                        double b_p1, b_p2, b_tong_p2;

                        b_tong_p1 = chuyen_int(dt.Rows[i]["cuoc_chinh"].ToString());
                        b_tong_p2 = chuyen_int(dt.Rows[i]["cuoc_bs"].ToString());
                        dt.Rows[i]["tong_cuoc"] = (b_tong_p2 + b_tong_p1).ToString();
                        b_p1 = 0;
                        b_p2 = 0;

                        double b_p_phi_tong = 0;
                        b_p_phi_tong = b_tong_p1 + b_tong_p2;
                        double b_cuoccod;
                        b_cuoccod = 0;
                        if (p_tinhphi == "C")
                        {
                            if (p_tinhphicod == "C")
                                b_p1 = Math.Round(b_p_phi_tong * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            else
                                b_p1 = Math.Round((b_p_phi_tong - b_cuoccod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                            b_p1 = Math.Round(b_tong_p1 * (double)b_phu_phi / 100);

                        double b_t = 0;
                        if (ma_nt.Text == "VND")
                        {
                            if (b_vat > 0)
                            {
                                if (b_vat_dv == 0)
                                    b_t = Math.Round((b_tong_p1 + b_p1) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_tong_p2 / 11, 0, MidpointRounding.AwayFromZero);
                                else
                                    b_t = Math.Round((b_p_phi_tong + b_p1) / 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                b_t = Math.Round((b_p_phi_tong + b_p1) / 11, 0, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            b_p1 = Math.Round(b_p_phi_tong * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                            if (b_vat > 0)
                            {
                                b_t = Math.Round((b_p_phi_tong + b_p1) / 10, 4, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                b_t = Math.Round((b_p_phi_tong + b_p1) / 11, 2, MidpointRounding.AwayFromZero);
                            }
                        }

                        b_p2 = b_p_phi_tong + b_p1;

                        if (b_vat > 0)
                        {
                            if (b_vat_dv > 0)
                                b_p2 = b_p2 + b_t;
                            else
                                b_p2 = b_tong_p1 + Math.Round((b_tong_p2 / 11 * 10), 0, MidpointRounding.AwayFromZero) + b_p1 + b_t;
                        }



                        if (chk_vat.Checked == false)
                        {
                            if (b_vat == 0)
                            {
                                b_tong_p1 = Math.Round(b_tong_p1 / 1.1, 0, MidpointRounding.AwayFromZero);
                                b_tong_p2 = Math.Round(b_tong_p2 / 1.1, 0, MidpointRounding.AwayFromZero);
                                b_p_phi_tong = b_tong_p1 + b_tong_p2;
                                b_p1 = Math.Round(b_p1 / 1.1, 0, MidpointRounding.AwayFromZero);

                            }
                            b_t = 0;
                            b_p2 = b_p_phi_tong + b_p1;
                        }

                        dt.Rows[i]["tong_cuoc"] = b_p_phi_tong + b_p1;
                        dt.Rows[i]["p_phi"] = b_p1;
                        dt.Rows[i]["vat"] = b_t;
                        dt.Rows[i]["dthu"] = b_p2;
                        if (ma_nt.Text == "USD")
                        {
                            dt.Rows[i]["dthu_qd"] = Math.Round(b_p2 * b_tg, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            dt.Rows[i]["dthu_qd"] = b_p2;
                        }
                        dt.Rows[i]["ch_ct"] = "1";

                        if (dt.Rows[i]["cuoc_bs"].ToString() == "") dt.Rows[i]["cuoc_bs"] = "0";
                        if (dt.Rows[i]["cuoc_phat"].ToString() == "") dt.Rows[i]["cuoc_phat"] = "0";
                        if (dt.Rows[i]["cuoc_phat_bs"].ToString() == "") dt.Rows[i]["cuoc_phat_bs"] = "0";
                    }
                }
            }
            else if (b_pp == "T")
            {
                // State "T" skips ktra_th_bp and treats the grid as valid. Every blank cell
                // becomes "0", and the unit code and rate table are written on each row.
                b_tl = 1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (dt.Rows[i][j].ToString() == "")
                            dt.Rows[i][j] = "0";
                    }

                    dt.Rows[i]["ma_dvi"] = se.ma_dvi;
                    dt.Rows[i]["bang_cuoc"] = b_bcuoc;
                }
            }

            // b_tl is 0 only when the "D" checks failed or threw, so nothing is sent for that
            // voucher.
            if (b_tl == 0) return;
            string b_tg_ld = "K";
            // b_tg_ld is "C" only when chk_ngay is both ticked and visible. It is passed only to
            // the procedures whose layout has the extra last value.
            if (chk_ngay.Checked & chk_ngay.Visible == true) b_tg_ld = "C";
            string ma_ct;
            ma_ct = bang.bang_xml(dt);
            // Every "&#x1F;" sequence is removed from the serialised XML before it is sent.
            ma_ct = ma_ct.Replace("&#x1F;", "");
            int b_ngay_ct = 0;
            // A date containing slashes is converted by CNG_SO from its first ten characters.
            // Otherwise the text is read as DDMMYYYY and rearranged into the number YYYYMMDD.
            if (this.ngay_nh.Text.Contains("/"))
                b_ngay_ct = Cthuvien.chuyen.CNG_SO(this.ngay_nh.Text.ToString().Substring(0, 10));
            else
            {
                b_ngay_ct =
                    int.Parse(this.ngay_nh.Text.Substring(4, 4) + this.ngay_nh.Text.Substring(2, 2) +
                              this.ngay_nh.Text.Substring(0, 2));
            }

            int b_so_tui = 0;
            try
            {
                // tui_so text that is not a whole number is sent as 0.
                b_so_tui = int.Parse(this.tui_so.Text);
            }
            catch
            {
            }
            string b_ma_nt;
            b_ma_nt = ma_nt.Text;

          string  b_chk_sua;

            b_chk_sua = "0";
            // b_chk_sua is "1" only when b_so_id_sdbs survived the length test above, that is, an
            // id of at least 20 characters.
            if (b_so_id_sdbs != "0") b_chk_sua = "1";
            // The four arrays differ only in the optional so_kien_xml (third value) and b_tg_ld
            // (last value). objmang has neither, objmang2 adds the parcel XML, objmang1 adds
            // b_tg_ld, and objmang3 has both. Each procedure must receive exactly the layout
            // paired with it below.
            Object[] objmang ={
                                 ma_ct ,kgia_xml,b_ngay_ct,ten_ctu.Text,b_so_id_ctu,b_so_tui,b_ma_nt,b_pp,b_chk_sua,knoi,gio_nh.Text
                             };
            Object[] objmang2 =
                            {
                                ma_ct,kgia_xml,so_kien_xml,b_ngay_ct,ten_ctu.Text,b_so_id_ctu,b_so_tui,b_ma_nt,
                                            b_pp,b_chk_sua,knoi,gio_nh.Text
                                   
                            };

            Object[] objmang1 ={ma_ct ,kgia_xml,b_ngay_ct,ten_ctu.Text,b_so_id_ctu,b_so_tui,b_ma_nt,
                                    b_pp,b_chk_sua,knoi,gio_nh.Text,b_tg_ld};
            Object[] objmang3 =
                {
                    ma_ct,kgia_xml,so_kien_xml,b_ngay_ct,ten_ctu.Text,b_so_id_ctu,b_so_tui,b_ma_nt,
                            b_pp,b_chk_sua,knoi,gio_nh.Text,b_tg_ld
                     
                };
            try
            {
                // Units 210 and 802 to 804 use the 210 procedure with both extras. Units 540, 682,
                // 450, 631 and 620 use the parcel layout. Units 150, 330, 920, 710, 650, 200 and
                // 430 each have their own procedure, and every other unit uses
                // CPN_GD_BP_LUU_CUNG_NGAY with b_tg_ld.
                if (se.ma_dvi == "210" || se.ma_dvi == "802" || se.ma_dvi == "803" || se.ma_dvi == "804")
                {
                    dbsql.P_GOIHAM(objmang3, "CPN_GD_BP_LUU_210_1");
                }
                else if (se.ma_dvi == "540" ||  se.ma_dvi == "682" || se.ma_dvi == "450" ||
                        se.ma_dvi == "631" || se.ma_dvi == "620")
                    {
                    dbsql.P_GOIHAM(objmang2, "CPN_GD_BP_LUU_SK");
                }
                else if (se.ma_dvi == "150")
                {
                    dbsql.P_GOIHAM(objmang, "CPN_GD_BP_LUU_150");
                }
                else if (se.ma_dvi == "330")
                {
                    dbsql.P_GOIHAM(objmang1, "CPN_GD_BP_LUU_330");

                }
                else if (se.ma_dvi == "920")
                {
                    dbsql.P_GOIHAM(objmang1, "CPN_GD_BP_LUU_920");

                }
                else if (se.ma_dvi == "710")
                {
                    dbsql.P_GOIHAM(objmang1, "CPN_GD_BP_LUU_710");

                }
                else if (se.ma_dvi == "650")
                {
                    dbsql.P_GOIHAM(objmang1, "CPN_GD_BP_LUU_650");
                }
                else if (se.ma_dvi == "200")
                {
                    dbsql.P_GOIHAM(objmang1, "CPN_GD_BP_LUU_200");

                }
                else if (se.ma_dvi == "430")
                {
                    dbsql.P_GOIHAM(objmang3, "CPN_GD_BP_LUU_430");
                }
                else
                    dbsql.P_GOIHAM(objmang1, "CPN_GD_BP_LUU_CUNG_NGAY");


                // After a save for unit 650, each row with one fixed customer code sends a
                // tracking update through P_LO_TRINH. Each call carries a fixed status, place and
                // sequence "2" and the current time as dd/MM/yyyy HH:mm, one call per such row.
                if (se.ma_dvi == "650")
                {
                    for (int ik = 0; ik < dt.Rows.Count; ik++)
                    {
                        if (dt.Rows[ik]["ma_kh"].ToString().ToUpper() == "SNAPPY")
                        {
                            string b_so_bill = dt.Rows[ik]["so_hieu"].ToString();
                            string b_so_id = dt.Rows[ik]["so_id"].ToString();

                            string b_trang_thai = "Nhập văn phòng";

                            //ngay gio hien tai
                            string b_ngay_ht = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                            string b_buu_cuc = "THN Hà nội";
                            string b_stt = "2";

                            string kq = P_LO_TRINH(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc, b_so_id);

                        }
                    }

                }


                // These resets run only after the procedure call returned without an exception.
                // The grid and se.b_dt_sk are emptied, the voucher list is reloaded, b_so_id_ctu
                // goes back to "0" and focus moves to button5.
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
                Cthuvien.se.b_dt_sk = null;

                P_LKE();
                b_so_id_ctu = "0";
                button5.Focus();


            }
            catch (SqlException k)
            {
                // A database error shows only its message. The grid keeps its rows, so the user
                // can correct them and save again.
                MessageBox.Show(@"loi: " + k.Message);
            }
            catch (System.Exception k)
            {
                MessageBox.Show(@"loi: " + k.Message);
            }



        }

        /// <summary>
        /// Ticks bill_dtac, phong, dchi and cod, and disables the cuoc_chinh box, for units 740,
        /// 741 and 743. Callers run it after CT_TREO, so these settings are the final ones.
        /// </summary>
        private void AN_HIEN_740()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            
            dchi.Checked = true;

            cod.Checked = true;
            cuoc_chinh.Enabled = false;
        }

        /// <summary>
        /// Loads a stored voucher into gr_lke and sets the whole header from its first shipment
        /// row. The voucher id is b_id_ctu, or comes from the active gr_ctu row when b_id_ctu is
        /// "0". The per-voucher state is reset first: the parcel table, the new-row counter,
        /// b_so_id_sdbs "0" and b_chuyen_hang "1". Then the VAT box, currency, state, header fields
        /// and rows are filled, and the column boxes are reapplied through CT_TREO and the unit
        /// groups. Any failure, including a voucher with no rows, shows the full exception.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            se.se_nsd bf = se.Fse_KTRA();
            se.b_dt_sk = null;
            // New rows added to this voucher get ids counting up from 10001, the same start as in
            // ctu_moi and nhap_file.
            b_id_dong_moi = 10001;

            b_chuyen_hang = "1";
            HIEN_CHK();
            b_so_id_sdbs = "0";
            // b_nhap_kh starts from the nhap_kh permission. It is forced to "K" when CNG_SO
            // returns a value below 20140915 for the entry date, or when FQL_HOI_Q answers "C" for
            // "M".
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int ngay = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay < 20140915) b_nhap_kh = "K";
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            try
            {
                gr_lke.Enabled = true;
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet ta = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable db = ta.Tables[0];
                #region cap nhat toan chung
                try
                {
                    // The shared tables are cleared before loading. Only se.dv_gt is refilled
                    // below, so se.ket_qua stays empty after this method.
                    se.ket_qua.Rows.Clear();
                }
                catch { }
                try
                {
                    se.dv_gt.Rows.Clear();
                }
                catch { }
                #endregion
                DataTable dt_kqua = ta.Tables[1].Copy();
                bang.P_DON(ref dt_kqua, "so_cod");
                #region "An hien VAT "

                // The VAT box follows the voucher's stored vat, except for units 170, 171 and 640,
                // where it is forced on and disabled.
                if (db.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false;
                else chk_vat.Checked = true;

                if (bf.ma_dvi == "170" || bf.ma_dvi == "171" || bf.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                #endregion
                #region hien thi phan hien trang
                // se.dv_gt becomes a copy of table 2 only when that table has rows; otherwise it
                // stays cleared.
                if (ta.Tables[2].Rows.Count > 0) se.dv_gt = ta.Tables[2].Copy();
                #endregion
                string ten = (db.Rows[0]["ten_ctu"].ToString());
                tui_so.Value = chuyen.OBJ_N(db.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = db.Rows[0]["ng_nhan"].ToString();
                }

                #region tien te
                try
                {
                    string a = db.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = a;
                }
                catch
                {
                }
                // The currency box is locked for a loaded voucher, and it is unlocked again
                // further down when the voucher has a single row.
                ma_nt.Enabled = false;
                // A ma_tke other than "0" on the first row puts the voucher into the "Treo" state;
                // otherwise the state is "Hoàn thành".
                if (db.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
                #endregion
                #region kieu noi

                try
                {
                    knoi.SelectedValue = db.Rows[0]["knoi"].ToString();
                }
                catch { }
                #endregion

                #region gio nhan
                try
                {
                    gio_nh.Text = db.Rows[0]["gio_nh"].ToString();
                }
                catch
                { }
                #endregion
                #region Xu ly phan hien tri
                bang.P_BO_COT(ref db, "ma_nt");
                bang.P_BO_COT(ref db, "gio_nh");

                // A copy is taken before ma_tke is removed, because the colouring loop after
                // binding still needs each row's ma_tke. That loop relies on grid row i matching
                // table row i.
                DataTable ma_tke = db.Copy();
                bang.P_BO_COT(ref db, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(db.Rows[0]["nsd"]);
                if (ma_nt.Text == "USD")
                {
                    string pt = "###.###.###";
                    if (bf.ma_dvi == "231") pt += ".##";
                    else pt += ".####";

                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = pt;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = pt;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = pt;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = pt;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = pt;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = pt;
                }
                for (int i = 0; i < db.Rows.Count; i++)
                {

                    // Loaded rows get ch_ct "0", and stt is renumbered 1, 2, 3 in table order,
                    // replacing the stored numbers.
                    db.Rows[i]["ch_ct"] = "0";
                    if (bf.ma_dvi == "190")
                    {
                        db.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(db.Rows[i]["ma_kh"].ToString());
                    }
                    db.Rows[i]["stt"] = i + 1;

                }
                bang.bang_ultra(ref this.ultraDataSource1, db);


                gr_lke.DataSource = this.ultraDataSource1;
                btnchon.Visible = false;
                // Rows whose ma_tke is not "0" get a cyan background.
                for (int i = 0; i < ma_tke.Rows.Count; i++)
                {
                    if (ma_tke.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }

                #endregion
                #region xac dinh bang cuoc
                // With more than one row, ma_nt and tu_dvi stay locked, and tinh_gui can be edited
                // only for unit 330. A single-row voucher unlocks every header field.
                if (db.Rows.Count > 1)
                {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    if (bf.ma_dvi == "330")
                    {
                        tinh_gui.Enabled = true;
                    }
                    else
                    {
                        tinh_gui.Enabled = false;
                    }
                }
                else
                {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = true;
                    tu_dvi.Enabled = true;
                    tinh_gui.Enabled = true;
                }
                #endregion
                ten_ctu.Text = ten;
                // A two-character tinh on the first row sets tn_qt to "QT"; anything else sets
                // "TN".
                if (db.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = db.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui keeps its current text when the stored ma_dvi_htai is blank or "0".
                if (db.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && db.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = db.Rows[0]["ma_dvi_htai"].ToString();
                }

                // The totals are computed from the bound grid, after the format and locking
                // changes above.
                chung_tu_tong(gr_lke);
                string ngay_chuyen = db.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is rearranged from YYYYMMDD to DDMMYYYY, as in KTRA_BILL_SDBS.
                ngay_nh.Text = ngay_chuyen.Substring(6, 2) + ngay_chuyen.Substring(4, 2) + ngay_chuyen.Substring(0, 4);
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                // CT_TREO runs after the state text is set, and the unit groups for 740 and 802
                // run after it, so their box settings are the ones that remain.
                CT_TREO();
                if (bf.ma_dvi == "740" || bf.ma_dvi == "741" || bf.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                if (bf.ma_dvi == "802")
                {
                    AN_HIEN_802();
                }
                #region nhap tien
                // Under b_nhap_kh "C" the customer column is read-only, and the voucher name stays
                // editable only for users whose "Q" answer is "C".
                if (b_nhap_kh == "C")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        ten_ctu.ReadOnly = false;
                    }
                    else ten_ctu.ReadOnly = true;
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                }
                #endregion

            }
            catch (Exception ex)
            {
                // Any failure, including Rows[0] on a voucher with no rows, shows the full
                // exception text.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Deletes the whole current voucher after a Yes answer. A voucher that was never saved
        /// (b_so_id_ctu "0") returns quietly. Otherwise CPN_CTU_XOA runs with the voucher id, the
        /// voucher list is reloaded and the grid is emptied. Database errors show their message and
        /// return before the success message.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    // An unsaved voucher has no stored rows to delete, so the method returns
                    // without a message.
                    if (b_so_id_ctu == "0") return;
                    DataTable dt_kqua = new DataTable();

                    object[] pas = { b_so_id_ctu };
                    try
                    {
                        // The list reload and the grid clear run only after the delete procedure
                        // returned without an exception.
                        dbsql.P_GOIHAM(pas, "CPN_CTU_XOA");
                        P_LKE();
                        this.ultraDataSource1.Rows.Clear();

                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (SqlException exec)
                    {
                        MessageBox.Show("loi: " + exec.Message);
                        return;
                    }
                    catch
                    {
                        MessageBox.Show("loi: ");
                        return;
                    }
                }
                catch (Exception exec)
                {
                    MessageBox.Show(exec.Message);
                }

            }
            else
            {
            }


        }

        /// <summary>
        /// Makes the grid column named like chk_col editable when the box is ticked, and disabled
        /// when it is not. The lookup uses chk_col.Name, so every check box passed here must share
        /// its name with a column of band 0, or the call throws. Ticking dchi also makes ten_kh
        /// editable, while unticking dchi leaves ten_kh as it was.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            if (!chk_col.Checked)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.Disabled;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;

                // ten_kh has no separate handling in this method: only a ticked dchi changes it.
                if (chk_col.Name == "dchi")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.AllowEdit;

                }
            }
        }

        /// <summary>
        /// Totals the voucher's rows into the labels under the grid. Each cell goes through
        /// chuyen_int, so fractions are floored per row before adding: weights 1.7 and 2.6 total 3,
        /// not 4.3. Blank or non-numeric cells count as 0. Weight, main charge, extras and total
        /// are shown as plain numbers, and revenue is formatted with chuyen.CH_CSO.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)
        {
            int rows = gr.Rows.Count;
            int tong_cuoc1 = 0;
            int kluong1 = 0;
            int cuoc_chinh = 0;
            int cuoc_bs = 0;
            int p_phi = 0;
            int vat = 0;
            int dthu = 0;
            for (int i = 0; i < rows; i++)
            {
                // The loop reads gr.Rows, the rows the grid currently shows.
                kluong1 += chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                cuoc_chinh += chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                cuoc_bs += chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                tong_cuoc1 += chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                p_phi += chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                vat += chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                dthu += chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = (kluong1.ToString());
            cc_tong.Text = (cuoc_chinh.ToString());
            bs_tong.Text = (cuoc_bs.ToString());
            cuoc_tong.Text = (tong_cuoc1.ToString());
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(dthu.ToString(), 1);

        }

        /// <summary>
        /// Resets the form for a new, unsaved voucher. It clears the voucher and bill ids, the bstt
        /// flag, the parcel and shared tables and chk_ngay, restarts new-row ids at 10001, and
        /// re-enables the column boxes. gr_nhap, gr_sua, CT_TREO and the 740 group run in that
        /// order, so the later calls decide the final column states. A blank voucher name gets a
        /// default built from the current time with the format "MM/dd/HHMMss", and a blank tinh_gui
        /// takes the user's kvuc.
        /// </summary>
        private void ctu_moi()
        {
            b_file_bstt = 0;
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "0";
            se.b_dt_sk = null;
            // gr_nhap is given the so_hieu column before the voucher ids are reset.
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            se.se_nsd bf = se.Fse_KTRA();
            if (bf.ma_dvi == "380")
            {
                chon_cot(phong, gr_lke);
            }
            bill_dtac.Enabled = true;
            loai_bp.Enabled = true;
            ma_kh.Enabled = true;
            ten_kh.Enabled = true;
            phong.Enabled = true;
            tinh.Enabled = true;
            dchi.Enabled = true;

            kluong.Enabled = true;
            vung_sau.Enabled = true;

            cuoc_chinh.Enabled = true;
            cuoc_bs.Enabled = true;

            dthu.Enabled = true;
            // dthu is unticked for a new voucher but stays enabled.
            dthu.Checked = false;
            cod.Enabled = true;
            gr_sua(gr_lke);
            CT_TREO();

            if (bf.ma_dvi == "740" || bf.ma_dvi == "741" || bf.ma_dvi == "743")
            {
                AN_HIEN_740();
            }
            // Under b_nhap_kh "C" the customer column is read-only, its box is hidden and
            // unticked, and the voucher name cannot be edited.
            if (b_nhap_kh == "C")
            {
                ten_ctu.ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;

            }
            else
            {
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // lbl_tg and ty_gia are shown only for non-VND currencies, with ty_gia refilled from
            // b_tg.
            if (ma_nt.Text == "VND")
            {
                lbl_tg.Visible = false;
                ty_gia.Visible = false;
            }
            else
            {
                lbl_tg.Visible = true;
                ty_gia.Visible = true;
                ty_gia.Text = b_tg.ToString();
            }
            #region cap nhat toan chung
            try
            {
                se.ket_qua.Rows.Clear();
            }
            catch { }
            try
            {
                se.dv_gt.Rows.Clear();
            }
            catch { }
            #endregion
            // The sending place defaults to the user's kvuc only when tinh_gui is blank; a value
            // from an earlier voucher is kept.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = bf.kvuc;
            }

        }

        private void cuoc_bs_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cuoc_bs, gr_lke);
        }

        private void cuoc_chinh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cuoc_chinh, gr_lke);
        }

        private void dchi_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dchi, gr_lke);
        }

        /// <summary>
        /// Ctrl with a digit toggles a column box: 0 loai_bp, 1 ma_kh, 2 ten_kh, 3 dchi, 4 tinh, 5
        /// vung_sau, 6 kluong, 7 cuoc_chinh, 8 cuoc_bs. Ctrl+9 and any other keys do nothing in the
        /// switch.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            #region "nut tat"
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D0:
                        if (loai_bp.Checked) loai_bp.Checked = false;
                        else loai_bp.Checked = true;
                        break;
                    case Keys.D1:
                        if (ma_kh.Checked) ma_kh.Checked = false;
                        else ma_kh.Checked = true;
                        break;

                    case Keys.D2:
                        if (ten_kh.Checked) ten_kh.Checked = false;
                        else ten_kh.Checked = true;
                        break;

                    case Keys.D3:
                        if (dchi.Checked) dchi.Checked = false;
                        else dchi.Checked = true;

                        break;
                    case Keys.D4:
                        if (tinh.Checked) tinh.Checked = false;
                        else tinh.Checked = true;
                        break;
                    case Keys.D5:
                        if (vung_sau.Checked) vung_sau.Checked = false;
                        else vung_sau.Checked = true;
                        break;
                    case Keys.D6:
                        if (kluong.Checked) kluong.Checked = false;
                        else kluong.Checked = true;
                        break;


                    case Keys.D7:
                        if (cuoc_chinh.Checked) cuoc_chinh.Checked = false;
                        else cuoc_chinh.Checked = true;
                        break;
                    case Keys.D8:
                        if (cuoc_bs.Checked) cuoc_bs.Checked = false;
                        else cuoc_bs.Checked = true;
                        break;
                }
            }
            #endregion
            // Any key other than Return clears b_so_hieu_enter to "0", including the Ctrl
            // shortcuts above.
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";
        }

        /// <summary>
        /// Rows of gr_ctu can never be deleted from the grid. The prompt is suppressed and every
        /// deletion is cancelled, so vouchers are removed only through button6_Click.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }

        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down load the neighbouring voucher directly. The index is clamped to the
            // list, so Up on the first row and Down on the last row reload the same voucher.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int dong = gr_ctu.ActiveRow.Index;
                int so_dong = gr_ctu.Rows.Count - 1;

                if (e.KeyCode == Keys.Down)
                {
                    if (dong < so_dong) dong++;
                }
                else
                {
                    if (dong > 0) dong--;
                }
                b_so_id_ctu = gr_ctu.Rows[dong].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }

        /// <summary>
        /// Row deletion in gr_lke is blocked entirely while b_xoa_dong is "K". Otherwise the user
        /// is asked once for all selected rows, for example "Bạn muốn bỏ 3 bưu phẩm?" for three
        /// rows, and No cancels the deletion.
        /// </summary>
        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                DialogResult confirm = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (DialogResult.No == confirm) e.Cancel = true;
            }
        }

        private void kluong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(kluong, gr_lke);
        }

        private void loai_bp_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(loai_bp, gr_lke);
        }

        /// <summary>
        /// Returns b_so with every digit 0 to 9 removed, for example "AB12C3" gives "ABC". All
        /// other characters, spaces included, are kept.
        /// </summary>
        private string loc_so(string b_so)
        {
            for (int i = 0; i <= 9; i++)
            {
                b_so = b_so.Replace(i.ToString(), "");
            }
            return b_so;

        }

        private void ma_bcuoc_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// CNG_SO returning 30000101 marks the text as unusable: a message is shown and focus goes
        /// back to ngay_nh. A usable date reloads the voucher list and two lookup tables.
        /// </summary>
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:" + "ngay khong hop le" + ":loi");
                ngay_nh.Focus();
            }
            else
            {
                P_LKE();

                // se.b_dt_dv is refreshed with the parameter 1, and se.b_dt_dv_gt with the
                // converted date and 2.
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                int ngay = chuyen.CNG_SO(ngay_nh.Text);
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngay, 2 }, "BP_MA_KGIA_LKE");
            }
        }

        private void ten_ctu_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ten_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ten_kh, gr_lke);
        }

        private void tinh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(tinh, gr_lke);
        }

        private void vung_sau_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(vung_sau, gr_lke);
        }

        /// <summary>
        /// ctu_moi runs first, so its resets (ids, shared tables, bstt flag) are done before
        /// nhap_file runs with b_file_bstt 0.
        /// </summary>
        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            ctu_moi();
            b_file_bstt = 0;
            nhap_file();
        }

        /// <summary>
        /// Acts on the active gr_lke cell according to its column. A ma_kh cell takes the text of
        /// ret_ma_kh. A kluong cell that is 0 or blank is filled from the parcel rows. A vung_sau
        /// cell triggers a rebuild of the service codes and COD notes for every bill listed in
        /// se.dv_gt and se.ket_qua, and the cell of b_act_so_hieu is then activated again.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            string c_truong = gr_lke.ActiveCell.Column.Key;
            Cthuvien.se.se_nsd se_user = Cthuvien.se.Fse_KTRA();
            // Only the ma_kh column takes the typed text directly; the other two columns compute
            // their value.
            if (c_truong == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;// cập nhật giá trị cho cột mã khách hàng
            else if (c_truong == "kluong")
            {
                // Weight is filled in only when the cell is "0" or blank; a weight already entered
                // is kept.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string sid = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    double dbht_luong = 0;
                    try
                    {
                        for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                        {
                            if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == sid)
                            {
                                // The weight is the sum, over the parcel rows with this so_id, of
                                // kluong times so_luong, each product rounded to one decimal. For
                                // example, 1.25 x 2 and 0.4 x 3 give 2.5 + 1.2 = 3.7. If
                                // se.b_dt_sk is null or a value does not parse, the catch keeps
                                // the total reached so far.
                                dbht_luong = dbht_luong + Math.Round(double.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString()), 1);
                            }
                        }
                    }
                    catch { }
                    gr_lke.ActiveCell.Value = dbht_luong.ToString();
                }
            }
            else if (c_truong == "vung_sau")
            {

                // Hủy tất cả đích dịch vụ gia tăng trước khi cập nhật lại từ chức năng lệnh tắt
                try
                {
                    // First pass: for each bill in se.dv_gt, only the codes that appear in b_ma_dv
                    // between commas are kept, and the result starts with a comma. With b_ma_dv
                    // ",COD,BP,", the text "COD,XX,BP" becomes ",COD,BP". b_ma_dv needs a comma at
                    // both ends for its first and last codes to match.
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        string so_hieu = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int so_hang = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);

                        string[] arr_dv = Regex.Split(gr_lke.Rows[so_hang].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string ds_dvu = "";
                        for (int k = 0; k < arr_dv.Length; k++)
                        {
                            if (b_ma_dv.Contains("," + arr_dv[k] + ","))
                                ds_dvu = ds_dvu + "," + arr_dv[k];
                        }
                        gr_lke.Rows[so_hang].Cells["vung_sau"].Value = ds_dvu;
                    }
                    // Second pass: each se.dv_gt line appends its ma to the bill's vung_sau after
                    // a comma, so ",COD" with a line XX becomes ",COD,XX". A bill with several
                    // lines gets one code per line.
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        string so_hieu = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int so_hang = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        string dvu = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                        UltraGridCell o_dvu = gr_lke.Rows[so_hang].Cells["vung_sau"];
                        o_dvu.Value = o_dvu.Value?.ToString() + "," + dvu;
                    }
                }
                catch { }


                // cập nhật dịch vụ thu hộ (COD) và số tiền thu hộ vào ghi chú
                try
                {
                    // se.ket_qua goes through bang.P_DON keyed on tien_hd before its rows are
                    // applied.
                    Cthuvien.bang.P_DON(ref Cthuvien.se.ket_qua, "tien_hd");

                    for (int i = 0; i < Cthuvien.se.ket_qua.Rows.Count; i++)
                    {
                        int so_hang;
                        // Rows are matched by so_hieu unless chk_bill_td is ticked. In that case
                        // ket_qua row i is applied to grid row i.
                        if (!chk_bill_td.Checked)
                        {
                            string so_hieu = Cthuvien.se.ket_qua.Rows[i]["so_hieu"].ToString();
                            so_hang = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        }
                        else
                            so_hang = i;
                        // COD is removed and then appended once. ",BP,COD" becomes ",BP,", then
                        // ",BP,,COD", and finally ",BP,COD".
                        string dvu = gr_lke.Rows[so_hang].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        dvu = dvu + ",COD";
                        gr_lke.Rows[so_hang].Cells["vung_sau"].Value = dvu.Replace(",,", ",");
                        string ghi_chu = gr_lke.Rows[so_hang].Cells["ghi_chu"].Value.ToString();
                        // Everything up to and including the first "K" in the note is cut off. A
                        // note without "K" gives IndexOf -1, so nothing is cut. For example, "Thu
                        // 250K; fragile" becomes "; fragile" before the new prefix is added.
                        int sau = ghi_chu.IndexOf("K") + 1;
                        ghi_chu = ghi_chu.Substring(sau);
					// The prefix depends on the unit: the full amount for 740, 741, 743 and 730,
					// the full amount and a space for 210, nothing for 150 and 550, and thousands
					// with "K" for all others. With the last rule, 300000 turns "; fragile" into
					// "Thu 300K; fragile".
					if ((se_user.ma_dvi == "740") || (se_user.ma_dvi == "741") || (se_user.ma_dvi == "743") || (se_user.ma_dvi == "730"))
						gr_lke.Rows[so_hang].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()) + ghi_chu;
                    else if (se_user.ma_dvi == "150" || se_user.ma_dvi == "550")
                    {

                    }
					else if (se_user.ma_dvi == "210")
						gr_lke.Rows[so_hang].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()) + " " + ghi_chu;
					else
						gr_lke.Rows[so_hang].Cells["ghi_chu"].Value = "Thu " + (int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000) + "K" + ghi_chu;
                    }
                }
                catch { }

                try
                {
                    // Focus then returns to the vung_sau cell of the bill in b_act_so_hieu. A bill
                    // that is not found is ignored.
                    int ht = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[ht].Cells["vung_sau"].Activate();
                }
                catch { }
            }
        }

        /// <summary>
        /// Copies ret_tinh's text into whatever gr_lke cell is active.
        /// </summary>
        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        /// <summary>
        /// Parses text as a double in the current culture. Null, empty or non-numeric text gives 0
        /// instead of throwing, which the charge methods rely on when cells are blank.
        /// </summary>
        double chuyen_double(string b_bien)
        {
            double so;
            try
            {
                so = double.Parse(b_bien);
            }
            catch
            {
                so = 0;
            }
            return so;
        }

        /// <summary>
        /// Same calculation as tong_cuoc1, for the grid row at index b_dong. It reads COD from
        /// se.ket_qua instead of the row, and it leaves b_vat and b_vat_dv as they are. VND amounts
        /// are rounded to whole units, and a failure blanks tong_cuoc instead of zeroing it.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {

                double cuoc = 0, p_phi = 0;
                double p_bien = 0;
                string b_so_hieu;
                double b_cuoc_cod = 0;

                cuoc = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);

                p_bien = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);

                double b_cuocbs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);

                double b_cuoc_tam = 0;
                double b_cuoc_phat = 0;
                b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // If the shipment is not in se.ket_qua, the error is swallowed and COD stays 0, so
                // the COD-aware surcharge below uses the full main plus extras.
                try
                {
                    int dr = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    b_cuoc_cod = chuyen.OBJ_N(se.ket_qua.Rows[dr]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[dr]["cuoc_ct"].ToString());

                }
                catch
                {
                }

                b_cuoc_tam = cuoc + b_cuocbs;


                // cuoc_phat is read here and written back unchanged.
                b_cuoc_phat = p_bien;

                double b_thue = 0, b_tong;

                // With ppnl_dv set to "C", the surcharge is COD-aware unless ppnl_cod is also "C";
                // otherwise it is based on the main charge only. For example, (100000 + 20000 -
                // 10000) * 15 / 100 = 16500.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {

                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    { p_phi = Math.Round(b_cuoc_tam * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero); }
                    else p_phi = Math.Round((b_cuoc_tam - b_cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                }
                else
                {
                    p_phi = Math.Round(cuoc * b_phu_phi / 100);
                }
                // Here tax is always a tenth of the base whenever b_vat is positive; the rate's
                // value only picks the branch. For example, (120000 + 16500) / 10 = 13650, giving
                // revenue 150150.
                if (ma_nt.Text == "VND")
                {

                    if (b_vat > 0)
                    {
                        // With b_vat_dv at 0, the extras are treated as tax-inclusive. Extras of
                        // 11000 give tax of 1000, and the revenue line below puts back 10000 as
                        // the net extras.
                        if (b_vat_dv == 0)

                            b_thue = Math.Round((cuoc + p_phi) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_cuocbs / 11, 0, MidpointRounding.AwayFromZero);
                        else b_thue = Math.Round((b_cuoc_tam + p_phi) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue = Math.Round((b_cuoc_tam + p_phi) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Non-VND rows recompute the surcharge on main plus extras to two decimals,
                    // replacing the value chosen above.
                    p_phi = Math.Round(b_cuoc_tam * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_thue = Math.Round((b_cuoc_tam + p_phi) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue = Math.Round((b_cuoc_tam + p_phi) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }
                b_tong = b_cuoc_tam + p_phi;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0) b_tong = b_tong + b_thue; else b_tong = cuoc + Math.Round((b_cuocbs / 11) * 10, 0, MidpointRounding.AwayFromZero) + p_phi + b_thue;
                }
                // Unchecking VAT zeroes the tax. When b_vat is 0, the amounts are also divided by
                // 1.1 and rounded to whole units.
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)//neu dv khong phai chiu vat
                    {
                        cuoc = Math.Round(cuoc / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuocbs = Math.Round(b_cuocbs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_tam = cuoc + b_cuocbs;
                        p_phi = Math.Round(p_phi / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_thue = 0;
                    b_tong = b_cuoc_tam + p_phi;
                }
                // tong_cuoc is stored before tax, and dthu holds the revenue including it.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_cuoc_tam + p_phi;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_cuoc_phat;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = p_phi;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_thue;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_tong;
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(b_tong * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_tong;
                }
            }
            catch (Exception)
            {
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// Recomputes fuel surcharge, VAT, total revenue and converted revenue for the grid's
        /// active row from its cuoc_chinh, cuoc_bs, cuoc_hx and COD cells. It also sets the shared
        /// fields b_vat and b_vat_dv from the entry date, and tong_cuoc_dong later reads them. Any
        /// exception sets tong_cuoc to 0 and leaves the other cells as they were.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                se.se_nsd b_td = se.Fse_KTRA();

                double cuoc = 0, b_vat1 = 0, p_phi = 0, tien_tra_hx;
                double p_bien = 0;
                string stthang, b_ma_kh, b_huyen;
                string b_so_hieu;
                double b_cuoc_cod;
                cuoc = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);

                // cuocth_hx is the main charge minus the cuoc_hx amount. It is used as the
                // surcharge base for rows whose huyen flag is "1".
                tien_tra_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                double cuocth_hx = cuoc - tien_tra_hx;

                p_bien = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);

                double b_cuocbs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);

                stthang = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;

                b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;

                double b_cuoc_tam = 0;
                double b_cuoc_phat = 0;
                b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                // COD plus collection charge, read from the row itself. Some branches subtract it
                // from the surcharge base.
                b_cuoc_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);

                // The main charge plus extras is the base for most surcharge and VAT formulas
                // below.
                b_cuoc_tam = cuoc + b_cuocbs;

                b_cuoc_phat = p_bien;

                string b_ma_bc;

                // b_ma_bc is the customer's rate table from P_HOI_BCUOC. Only the unit 330 branch
                // below uses it; the 210 branch asks P_HOI_BCUOC again for each comparison.
                b_ma_bc = P_HOI_BCUOC(b_ma_kh);
                // The fuel-surcharge percentage b_phu_phi is loaded only while it is still 0, so a
                // loaded value is reused across rows.
                if (b_phu_phi == 0) P_HOI_PPNL();
                double b_thue, b_tong;
                // The surcharge base depends on the ppnl_dv setting, the user's unit code and the
                // customer's price table. Some branches use only the main charge, some use main
                // plus extras, and some use main plus extras minus COD. For example, with main
                // 100000, extras 20000, COD 10000, a rate of 15 and ppnl_cod not "C", the result
                // is (120000 - 10000) * 15 / 100 = 16500.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (b_td.ma_dvi == "710")
                    {
                        p_phi = Math.Round(cuoc * b_phu_phi / 100);
                    }
                    else
                        if (b_td.ma_dvi == "330")
                    {

                        // For this unit, a zero from the ppnl_dv lookup for the price table keeps
                        // the base at the main charge only; any other value widens it to main plus
                        // extras.
                        double ppnl_tru = lenh.FQL_HOI("ppnl_dv", "0", b_ma_bc, "0", "0");
                        if (ppnl_tru == 0)
                        {
                            p_phi = Math.Round(cuoc * b_phu_phi / 100);
                        }
                        else
                        {
                            p_phi = Math.Round(b_cuoc_tam * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    { p_phi = Math.Round(b_cuoc_tam * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero); }
                    else p_phi = Math.Round((b_cuoc_tam - b_cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                }
                else
                    if (b_td.ma_dvi == "210" & ((P_HOI_BCUOC(b_ma_kh) == "SSD0017") || (P_HOI_BCUOC(b_ma_kh) == "SD2000") || (P_HOI_BCUOC(b_ma_kh) == "SD2005") || (P_HOI_BCUOC(b_ma_kh) == "SD2010")
                    || (P_HOI_BCUOC(b_ma_kh) == "SD2015") || (P_HOI_BCUOC(b_ma_kh) == "SD2020") || (P_HOI_BCUOC(b_ma_kh) == "SD2025") || (P_HOI_BCUOC(b_ma_kh) == "SD0017")
                    || (P_HOI_BCUOC(b_ma_kh) == "SD0517") || (P_HOI_BCUOC(b_ma_kh) == "SD1017") || (P_HOI_BCUOC(b_ma_kh) == "SD1517") || (P_HOI_BCUOC(b_ma_kh) == "SD3019ACB") || (P_HOI_BCUOC(b_ma_kh) == "SATRAFOOD")
                        || (P_HOI_BCUOC(b_ma_kh) == "SD3019.")))
                {

                    // For unit 210 with one of the listed rate tables, or unit 400 with C1HT
                    // below, the surcharge follows ppnl_cod in the same way as the ppnl_dv branch,
                    // even though ppnl_dv is not "C".
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    { p_phi = Math.Round(b_cuoc_tam * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero); }
                    else p_phi = Math.Round((b_cuoc_tam - b_cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                }
                else
                    if (b_td.ma_dvi == "400" & (P_HOI_BCUOC(b_ma_kh) == "C1HT"))
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    { p_phi = Math.Round(b_cuoc_tam * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero); }
                    else p_phi = Math.Round((b_cuoc_tam - b_cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                }
                else
                {

                    // Default case, rounded to three decimals: if the ppnl_hx setting is not "C"
                    // and the row's huyen flag is "1", the surcharge is taken on the main charge
                    // net of cuoc_hx; otherwise it is taken on the main charge.
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        p_phi = Math.Round(cuoc * b_phu_phi / 100, 3);
                    }
                    else
                    {
                        if (b_huyen == "1")
                        {
                            p_phi = Math.Round(cuocth_hx * b_phu_phi / 100, 3);
                        }
                        else p_phi = Math.Round(cuoc * b_phu_phi / 100, 3);
                    }
                }

                // The VAT rate depends only on the entry date compared with a fixed cutoff value:
                // 10 below it and 8 from it onward. Because both fields are class level, this also
                // changes the rate seen by later calls.
                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                {
                    b_vat = 10;
                    b_vat_dv = 10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }

                b_vat1 = b_vat / 100;

                // For VND, when both rates are non-zero, tax is the rate times main plus extras
                // plus surcharge. For example, (120000 + 16500) * 0.08 = 10920. With b_vat_dv at
                // 0, tax is the rate on main plus surcharge plus one eleventh of the extras.
                if (ma_nt.Text == "VND")
                {

                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)

                            b_thue = Math.Round((cuoc + p_phi) * b_vat1, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuocbs / 11, 3, MidpointRounding.AwayFromZero);
                        else b_thue = Math.Round((b_cuoc_tam + p_phi) * b_vat1, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue = Math.Round((b_cuoc_tam + p_phi) / (10 + b_vat1 * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // For other currencies, the surcharge set above is replaced by the rate
                    // applied to main plus extras, rounded to three decimals, whatever branch ran
                    // before.
                    p_phi = Math.Round(b_cuoc_tam * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_thue = Math.Round((b_cuoc_tam + p_phi) * b_vat1, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue = Math.Round((b_cuoc_tam + p_phi) / (10 + b_vat1 * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                // Revenue starts as main plus extras plus surcharge and has the tax added below.
                // For example, 136500 + 10920 = 147420.
                b_tong = b_cuoc_tam + p_phi;
                if (b_vat > 0)
                {
                    if (b_td.ma_dvi == "802" && (b_ma_kh == "NUIPHAOCODONG"))
                    {
                        try
                        {
                            // For one unit and customer pair, the tax is cut down to whole units.
                            // If the parse throws, the unrounded tax is kept.
                            b_thue = Int32.Parse(Math.Truncate(b_thue).ToString());
                        }
                        catch
                        {
                        }
                    }
                    // When b_vat_dv is 0, the extras are put back at ten parts in eleven before
                    // the separate tax is added. Otherwise the rounded tax is simply added on.
                    if (b_vat_dv > 0) b_tong = b_tong + Math.Round(b_thue, 3); else b_tong = cuoc + Math.Round((b_cuocbs / (10 + b_vat1)) * 10, 3, MidpointRounding.AwayFromZero) + p_phi + b_thue;
                }
                // With the VAT box unchecked, tax is zeroed and revenue equals the pre-tax total.
                // Only when b_vat is 0 are the amounts first divided by 1.1, which turns 110000
                // into 100000.
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)//neu dv khong phai chiu vat
                    {
                        cuoc = Math.Round(cuoc / 1.1, 3, MidpointRounding.AwayFromZero);
                        b_cuocbs = Math.Round(b_cuocbs / 1.1, 3, MidpointRounding.AwayFromZero);
                        b_cuoc_tam = cuoc + b_cuocbs;
                        p_phi = Math.Round(p_phi / 1.1, 3, MidpointRounding.AwayFromZero);
                    }
                    b_thue = 0;
                    b_tong = b_cuoc_tam + p_phi;
                }
                // tong_cuoc holds main plus extras plus surcharge before tax, and cuoc_phat is
                // written back unchanged.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_cuoc_tam + p_phi;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuoc_phat;
                gr_lke.ActiveRow.Cells["p_phi"].Value = p_phi;
                gr_lke.ActiveRow.Cells["vat"].Value = b_thue;
                gr_lke.ActiveRow.Cells["dthu"].Value = b_tong;
                // Only USD rows are converted with the rate b_tg and rounded to whole units. Every
                // other currency copies dthu unchanged into dthu_qd.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_tong * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_tong;
                }
            }
            catch (Exception)
            {
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = 0;
            }
        }

        private void nhap_file()
        {
            // Voucher id is reset to "0" before anything else, including the case where the user
            // later cancels the file dialog.
            b_so_id_ctu = "0";
            // p_doanhthu "C" means a doanh_thu column from the sheet overrides the computed
            // revenue of each priced bill. p_dd_k "K" means the first data row holds the column
            // names and must be promoted to headers after the fill.
            string p_doanhthu = "K";
            string p_xoa_tt = "K";
            string p_dd_xoa = "K";
            string p_dd_k = "K";


            // b_so_id_sdbs mirrors b_file_bstt, which also selects the separate stored-procedure
            // path further down.
            if (b_file_bstt == 1) b_so_id_sdbs = "1";
            else b_so_id_sdbs = "0";

            // Branches 180 to 185 read a doanh_thu column in their select below, so revenue
            // override is switched on for exactly these codes.
            if (se.Fse_KTRA().ma_dvi == "180" | se.Fse_KTRA().ma_dvi == "181" | se.Fse_KTRA().ma_dvi == "182" |
                se.Fse_KTRA().ma_dvi == "183" | se.Fse_KTRA().ma_dvi == "184" | se.Fse_KTRA().ma_dvi == "185")
            {
                p_doanhthu = "C";
            }

            string fezzzzzz = string.Empty;
            DataTable dt = new DataTable();
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            fd.Title = "Select a Excel file";

            // A cancelled dialog leaves fezzzzzz empty, and the method returns with nothing
            // changed except the resets above.
            if (fd.ShowDialog() == DialogResult.OK) fezzzzzz = fd.FileName;
            if (fezzzzzz == string.Empty) return;

            try
            {
                OleDbConnection cn = new OleDbConnection();
                // The test is a substring match on the whole path, so any path containing "xlsx"
                // takes the ACE provider. Branch 210 uses HDR=NO, so its header row arrives as
                // data and p_dd_k stays "K" to promote it later.
                if (fezzzzzz.Contains("xlsx") & se.Fse_KTRA().ma_dvi == "210")
                {
                    cn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fezzzzzz + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    p_dd_xoa = "C";
                    p_dd_k = "K";
                }
                else if (fezzzzzz.Contains("xlsx"))
                {
                    // With no HDR setting the provider's default of HDR=YES applies, so the
                    // sheet's first row already becomes the column names, and p_dd_k "C" skips the
                    // promotion step.
                    cn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fezzzzzz + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    p_xoa_tt = "C";
                    p_dd_xoa = "C";
                    p_dd_k = "C";
                }
                else
                {
                    // Old .xls files go through the Jet provider with HDR=NO, so they always need
                    // the first-row promotion.
                    cn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fezzzzzz + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO\";";
                    p_xoa_tt = "C";
                    p_dd_xoa = "K";
                    p_dd_k = "K";
                }
		
                // This adapter has no select command. One of the branch checks below must replace
                // it before Fill runs, otherwise Fill fails and the outer catch reports it.
                OleDbDataAdapter da = new OleDbDataAdapter();
                if (b_kieu_cty == "" || b_kieu_cty == "200")
                {
                    // Default and company type "200" read every column, and the later column
                    // renames rely on the sheet's own names.
                    da = new OleDbDataAdapter("select * from  [Sheet1$]", cn);
                }

                // Company type 740 always reads the whole sheet unless the branch is 160. Branch
                // 160 gets a fixed column list in both the header and no-header cases.
                if (b_kieu_cty == "740")
                {
                    if (p_dd_k == "K")
                    {
                        da = new OleDbDataAdapter("select * from  [Sheet1$]", cn);
                        p_xoa_tt = "K";
                        p_doanhthu = "K";
                        if (se.Fse_KTRA().ma_dvi == "160")
                        {
                            da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", cn);
                            p_xoa_tt = "C";
                        }
                    }
                    else
                    {
                        da = new OleDbDataAdapter("select * from  [Sheet1$]", cn);
                        p_xoa_tt = "K";
                        if (se.Fse_KTRA().ma_dvi == "160")
                        {
                            da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", cn);
                            p_xoa_tt = "C";
                        }
                    }
                }
                else if (se.Fse_KTRA().ma_dvi == "920")
                {
                    da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia,cuoc_phat from  [Sheet1$]", cn);
                }
                // These branch checks are plain ifs that run after the company-type choice, so for
                // these branches they replace whatever select was chosen above. Each renames
                // ten_nn to ten_kh in the query.
                if (se.Fse_KTRA().ma_dvi == "180" | se.Fse_KTRA().ma_dvi == "181" | se.Fse_KTRA().ma_dvi == "182" | se.Fse_KTRA().ma_dvi == "182" | se.Fse_KTRA().ma_dvi == "183" | se.Fse_KTRA().ma_dvi == "184" | se.Fse_KTRA().ma_dvi == "185")
                {
                    da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia, doanh_thu from [Sheet1$] ", cn);
                }
                // Branches 150, 360 and 850 also read dien_thoai, which is merged into the address
                // further down.
                if (se.Fse_KTRA().ma_dvi == "150" | se.Fse_KTRA().ma_dvi == "360" | se.Fse_KTRA().ma_dvi == "850")
                {
                    da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, phong, tinh, dien_thoai, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from [Sheet1$] ", cn);
                }
                if (se.Fse_KTRA().ma_dvi == "310")
                {
                    // Branch 310 reads the phone column into the phong slot instead of a separate
                    // dien_thoai column.
                    da = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, ten_nn as ten_kh, dien_thoai as phong, tinh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", cn);
                }
                if (se.Fse_KTRA().ma_dvi == "631")
                {
                    da = new OleDbDataAdapter("select * from  [Sheet1$]", cn);
                }

                // Fill runs here, so a missing sheet or a column named in the select but absent
                // from the sheet fails now and lands in the outer catch.
                da.Fill(dt);
                // The clone copies only the schema. Retyping every column to string before
                // importing makes all later steps work on text, which allows Replace, Trim and the
                // header-row promotion whatever type the provider guessed.
                DataTable dt_excel = dt.Clone();

                //----------------định dạng kiểu text--------------
                for (int m = 0; m < dt_excel.Columns.Count; m++)
                {
                    dt_excel.Columns[m].DataType = typeof(string);
                }

                foreach (DataRow row in dt.Rows)
                {
                    // ImportRow converts each value into the string columns of dt_excel.
                    dt_excel.ImportRow(row);
                }
                if (p_dd_k == "K") // cac file xls
                {
                    // Each header cell becomes its column's name. A rename that throws, for
                    // example on a duplicate header text, is skipped and the column keeps its
                    // provider name.
                    for (int k = 0; k < dt_excel.Columns.Count; k++)
                    {
                        try { dt_excel.Columns[k].ColumnName = dt_excel.Rows[0][k].ToString(); }
                        catch { }
                    }
                    // Drops the header row once it has been used for names. On an empty sheet this
                    // throws and the outer catch reports it.
                    dt_excel.Rows.RemoveAt(0);
                }
                //-------------------------end dinh dang kieu text


                if (b_file_bstt == 1)
                {
                    // For the bstt mode the table is passed through bang.P_DON keyed on so_bill
                    // before any reshaping.
                    bang.P_DON(ref dt_excel, "so_bill");
                }


                if (b_kieu_cty == "740")
                {
                    // Company type 740 sheets use the older layout. The rename and the chain of
                    // P_DOI_VTRI calls run in this fixed order because each call receives the
                    // table the previous one left.
                    bang.P_DOI_TENCOL(ref dt_excel, "ten_nn", "ten_kh"); //kieu cu tu cty
                    bang.P_DOI_VTRI(ref dt_excel, "ng_nhan", "ma_kh");
                    bang.P_DOI_VTRI(ref dt_excel, "ten_kh", "ng_phat");
                    bang.P_DOI_VTRI(ref dt_excel, "phong", "khai_gia");
                    bang.P_DOI_VTRI(ref dt_excel, "tinh", "pt_tt");
                    bang.P_DOI_VTRI(ref dt_excel, "dchi", "ng_nhan");
                    bang.P_DOI_VTRI(ref dt_excel, "huyen", "khai_gia");
                    bang.P_DOI_VTRI(ref dt_excel, "kluong", "ng_phat");
                    bang.P_DOI_VTRI(ref dt_excel, "dv", "pt_tt");
                    bang.P_DOI_VTRI(ref dt_excel, "cod", "ng_nhan");
                    bang.P_DOI_VTRI(ref dt_excel, "ghi_chu", "khai_gia");
                    bang.P_DOI_VTRI(ref dt_excel, "pt_tt", "ng_phat");
                    bang.P_DOI_VTRI(ref dt_excel, "ng_nhan", "ng_phat");
                }


                if (se.Fse_KTRA().ma_dvi == "150" | se.Fse_KTRA().ma_dvi == "360" | se.Fse_KTRA().ma_dvi == "850")
                {
                    for (int k = 0; k < dt_excel.Rows.Count; k++)
                    {
                        // Example: dien_thoai "0901" and dchi "12 A St" give dchi "0901***12 A
                        // St". A blank phone leaves the address unchanged.
                        if (dt_excel.Rows[k]["dien_thoai"].ToString().Trim() != "") dt_excel.Rows[k]["dchi"] = dt_excel.Rows[k]["dien_thoai"].ToString().Trim() + "***" + dt_excel.Rows[k]["dchi"].ToString().Trim();
                    }
                }
                // The column list passed to bang.P_BO_COT names every field the pricing code below
                // reads, including the optional doanh_thu and cuoc_phat.
                bang.P_BO_COT(ref dt_excel,
                    "stt,so_bill,bill_dtac,loai_bp,ma_kh,ten_kh,phong,tinh,dchi,huyen,kluong,dv,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia,cod,doanh_thu,cuoc_phat",
                    1);
                // The sheet's note column is parked under the name cuoc_chinh. The validation loop
                // copies it back into the new ghi_chu column before pricing overwrites cuoc_chinh
                // with the main charge.
                bang.P_DOI_TENCOL(ref dt_excel, "ghi_chu", "cuoc_chinh");

                // Both renames share one try, so if renaming dv throws, so_bill is not renamed
                // either, and later reads of so_hieu fail.
                try { 
                    bang.P_DOI_TENCOL(ref dt_excel, "dv", "vung_sau");
                    bang.P_DOI_TENCOL(ref dt_excel, "so_bill", "so_hieu");
                } catch { }

                // In the completed state, outside bstt mode, rows go through bang.P_DON keyed on
                // ma_kh before cleaning.
                if (trang_thai.Text == "Hoàn thành" & b_file_bstt==0)
                {
                    bang.P_DON(ref dt_excel, "ma_kh");
                }

                for (int k = 0; k < dt_excel.Rows.Count; k++)
                {
                    // A row with neither customer code nor bill number is marked with the text
                    // "xoa" in ma_kh. bang.P_BO_HANG consumes that marker right after this loop.
                    if (dt_excel.Rows[k]["ma_kh"].ToString().Trim() == "" & dt_excel.Rows[k]["so_hieu"].ToString().Trim() == "")
                    {
                        dt_excel.Rows[k]["ma_kh"] = "xoa";
                    }
                    else
                    {
                        // Only ma_kh is upper-cased here; the emptiness test above trims but the
                        // stored value is not trimmed.
                        dt_excel.Rows[k]["ma_kh"] = dt_excel.Rows[k]["ma_kh"].ToString().ToUpper();
                    }
                    // Payment code is normalised so the later P, T or C check is case-insensitive,
                    // for example " p" becomes "P".
                    dt_excel.Rows[k]["pt_tt"] = dt_excel.Rows[k]["pt_tt"].ToString().Trim().ToUpper();
                    // Thousands separators are stripped so later parsing works, for example
                    // "1,250" becomes "1250". The same applies to cod and kluong_qd.
                    dt_excel.Rows[k]["kluong"] = dt_excel.Rows[k]["kluong"].ToString().Trim().Replace(",", "");
                    dt_excel.Rows[k]["cod"] = dt_excel.Rows[k]["cod"].ToString().Trim().Replace(",", "");
                    dt_excel.Rows[k]["kluong_qd"] = dt_excel.Rows[k]["kluong_qd"].ToString().Trim().Replace(",", "");
                }

                bang.P_BO_HANG(ref dt_excel, "ma_kh", "xoa");


                // The added columns have no explicit type, so they are string columns like the
                // rest. They hold the computed charges, identifiers and voucher fields filled per
                // row below.
                dt_excel.Columns.Add("cot_1");
                dt_excel.Columns.Add("cuoc_bs");
                dt_excel.Columns.Add("p_phi");
                dt_excel.Columns.Add("tong_cuoc", typeof(string));

                dt_excel.Columns.Add("vat");
                dt_excel.Columns.Add("dthu");
                dt_excel.Columns.Add("ghi_chu");
                dt_excel.Columns.Add("ch_ct");
                dt_excel.Columns.Add("so_id");
                dt_excel.Columns.Add("ma_dvi");
                dt_excel.Columns.Add("ma_dvi_htai");
                dt_excel.Columns.Add("ten_ctu");
                dt_excel.Columns.Add("so_id_ctu");
                dt_excel.Columns.Add("ngay_ht");
                dt_excel.Columns.Add("nsd");
                dt_excel.Columns.Add("bang_cuoc");
                // cuoc_phat already exists when the select brought it in (branch 920 or a
                // full-sheet read). Adding it again would throw a duplicate-name error, hence the
                // empty catch.
                try
                {
                    dt_excel.Columns.Add("cuoc_phat");
                }
                catch { }
                dt_excel.Columns.Add("cuoc_phat_bs");

                dt_excel.Columns.Add("c_k");
                dt_excel.Columns.Add("ma_tinh");
                dt_excel.Columns.Add("dthu_qd");
                dt_excel.Columns.Add("cuoc_hx");
                dt_excel.Columns.Add("knoi");
                dt_excel.Columns.Add("so_cod");
                dt_excel.Columns.Add("tien_hd");
                dt_excel.Columns.Add("so_hd");
                dt_excel.Columns.Add("cuoc_cod");
                dt_excel.Columns.Add("cuoc_ct");
                dt_excel.Columns.Add("cuoc_cod_dtac");
                dt_excel.Columns.Add("cuoc_ct_dtac");

                //-----------------------


                bang.P_DOI_VTRI(ref dt_excel, "ten_kh", "phong");
                bang.P_DOI_VTRI(ref dt_excel, "ten_kh", "tinh");
                bang.P_DOI_VTRI(ref dt_excel, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref dt_excel, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref dt_excel, "tong_cuoc", "ng_nhan");
                bang.P_DOI_VTRI(ref dt_excel, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref dt_excel, "dthu", "khai_gia");
                bang.P_DOI_VTRI(ref dt_excel, "ghi_chu", "cot_1");
                bang.P_BO_COT(ref dt_excel, "cot_1");
                dt_excel.TableName = "bill";

                string mlg;
                DataTable ma1;
                // In bstt mode the cleaned rows are sent as XML to the stored procedure
                // CPN_BSTT_EXCEL_NH. Its result replaces dt_excel entirely, so every column read
                // later must be present in what the procedure returns.
                if (b_file_bstt == 1)
                {
                    for (int i = 0; i < dt_excel.Rows.Count; i++)
                    {
                        // Commas are stripped from cod once more before serialising.
                        dt_excel.Rows[i]["cod"] = dt_excel.Rows[i]["cod"].ToString().Replace(",", "");
                    }
                    mlg = bang.bang_xml(dt_excel);
                    ma1 = dbsql.Fdt_LKE(mlg, "CPN_BSTT_EXCEL_NH");
                    dt_excel = ma1;
                }

                //-------------------

                string t_chuyentinh = "K";
                int dodai_truoc = 0;
                int dodai_sau = 0;
                // Validation runs only in the completed state; in other states rows go straight to
                // the zero-filling branch without these checks.
                if (trang_thai.Text == "Hoàn thành")
                {
                    for (int i = 0; i < dt_excel.Rows.Count; i++)
                    {
                        // dodai_sau is fixed from the first row's destination code and never
                        // changes, so every row is compared against the first. Example: first
                        // "ABC" (3 chars) rejects any later 2-char code; first "12" (2 chars)
                        // rejects any row whose code is not exactly 2 chars.
                        if (i == 0)
                        {
                            dodai_sau = dt_excel.Rows[i]["tinh"].ToString().Length;
                        }
                        dodai_truoc = dt_excel.Rows[i]["tinh"].ToString().Length;
                        if (dodai_sau == 3 & dodai_truoc == 2)
                        {
                            // The row number shown here is the zero-based index i, unlike the
                            // messages below, which add 1.
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (dodai_sau == 2 & dodai_truoc != 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        // Any 2-char destination code switches the import into the mode where
                        // codes are used as-is, with no province lookup, and where P_CUOC_CHINH
                        // gets hang = 1.
                        if (dodai_truoc == 2) t_chuyentinh = "C";


                        // Restores the sheet note into ghi_chu before cuoc_chinh is overwritten by
                        // pricing.
                        dt_excel.Rows[i]["ghi_chu"] = dt_excel.Rows[i]["cuoc_chinh"].ToString();
                        // COD must parse as a number and is rounded with banker's rounding, for
                        // example 12500.6 becomes 12501 and 12500.5 becomes 12500. An empty cell
                        // fails the parse and aborts the import.
                        try { dt_excel.Rows[i]["cod"] = Math.Round(Double.Parse(dt_excel.Rows[i]["cod"].ToString())); }
                        catch { MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi"); return; }
                        string huyen = dt_excel.Rows[i]["huyen"].ToString();
                        // huyen feeds the zone flag dd, so only "0" or "1" is accepted.
                        if (huyen != "0" & huyen != "1") 
                        {
                            MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi");
                            return;
                        }
                        string pt_tt = dt_excel.Rows[i]["pt_tt"].ToString().Trim();
                        // Only payment codes P, T and C pass. The value was already trimmed and
                        // upper-cased during cleaning.
                        if (pt_tt != "P" & pt_tt != "T" & pt_tt != "C")
                        {
                            MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi");
                            return;
                        }

                    }

                }
                //---xu ly bang chi tiet ---
                DataTable dt_luu = dt_excel.Copy();
                bang.P_BO_COT(ref dt_luu, new string[] { "so_hieu", "khai_gia" }, 1);

                // khai_gia is removed from the working table before pricing; it is not used below.
                bang.P_BO_COT(ref dt_excel, "khai_gia");
                bang.P_CH_GTRI(ref dt_excel, "cuoc_chinh", "ghi_chu");

                //----tinh cuoc theo tung bill
                string gui_tinh = "";
                int dd = 0;
                // The rate table comes from the ma_bcuoc combo unless overridden. Company type 740
                // forces "TUPHAT", and branches 530 and 630 force their own tables. These checks
                // are independent, so the last matching one wins.
                string bcuoc_tinh = ma_bcuoc.SelectedValue.ToString();
                if (b_kieu_cty == "740") bcuoc_tinh = "TUPHAT";
                if (se.Fse_KTRA().ma_dvi == "530") bcuoc_tinh = "VP";
                if (se.Fse_KTRA().ma_dvi == "630") bcuoc_tinh = "ASEAN";
                if (trang_thai.Text == "Hoàn thành")
                {
                    // In the completed state the rows go through bang.P_DON keyed on ma_kh again,
                    // this time after the bstt procedure and the validation loop.
                    bang.P_DON(ref dt_excel, "ma_kh");
                }
                //add 08072016    
                string chuyen_kg = "K";
                string chuyen_cod = "K";

                // These settings choose the surcharge base for every row. chuyen_cod is fixed here
                // for the whole import.
                if (lenh.FQL_KTRA("ppnl_dv") == "C") chuyen_kg = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C") chuyen_cod = "C";
                // New rows get sequential ids starting at 10001, for example three rows with blank
                // so_id become 10001, 10002 and 10003. so_id was just added empty, so outside bstt
                // mode every row is numbered.
                b_id_dong_moi = 10001;

                for (int k = 0; k < dt_excel.Rows.Count; k++)
                {
                    try
                    {
                        if (dt_excel.Rows[k]["so_id"].ToString() == "0" || dt_excel.Rows[k]["so_id"].ToString().Trim() == "")
                        {
                            dt_excel.Rows[k]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi = b_id_dong_moi + 1;
                        }

                        // A blank destination skips the lookup and leaves ma_tinh empty. USD
                        // vouchers also skip it.
                        string t_ma_tt = dt_excel.Rows[k]["tinh"].ToString().Trim();
                        if (t_ma_tt != "")
                        {
                            if (ma_nt.Text == "USD")
                            {
                            }
                            else
                            {
                                DataTable dta = new DataTable();
                                if (t_chuyentinh == "K")
                                {
                                    // In 3-char mode the destination is looked up in se.b_dt_tinh
                                    // by ma_tinh and its "ma" value is stored. No match makes
                                    // Rows[0] throw, which shows the province error and stops the
                                    // import.
                                    dta = bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", t_ma_tt);
                                }
                                string ma_tt = t_ma_tt;
                                try
                                {
                                    if (t_chuyentinh == "K")
                                    {
                                        ma_tt = dta.Rows[0]["ma"].ToString();
                                    }
                                    dt_excel.Rows[k]["ma_tinh"] = ma_tt;
                                }
                                catch
                                {
                                    MessageBox.Show("Lỗi:mã tỉnh dòng" + (k + 1).ToString());
                                    return;
                                }
                            }
                        }

                        //-----------------
                        if (trang_thai.Text == "Hoàn thành")
                        {
                            // Each priced row records the rate table used for it.
                            dt_excel.Rows[k]["bang_cuoc"] = bcuoc_tinh;
                            gui_tinh = dt_excel.Rows[k]["ma_kh"].ToString();

                            if (se.Fse_KTRA().ma_dvi == "190")
                            {
                                // Branch 190 maps the sheet's customer code through P_HOI_MA_kh
                                // before it is checked and used for pricing.
                                gui_tinh = P_HOI_MA_kh(gui_tinh);
                            }

                            // The customer must exist in se.b_dt_ma_kh, otherwise the import stops
                            // at this row.
                            DataTable dta = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", gui_tinh);
                            if (dta.Rows.Count > 0)
                            {
                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + gui_tinh + " chưa khai báo");
                                return;
                            }

                            string t_loai_bp = dt_excel.Rows[k]["loai_bp"].ToString();
                            if (t_loai_bp == "") { MessageBox.Show("Lỗi: bưu phẩm " + dt_excel.Rows[k]["stt"].ToString() + " chưa khai loại bp"); return; }

                            // huyen was validated as "0" or "1", so this parse cannot fail for
                            // rows that passed validation.
                            dd = int.Parse(dt_excel.Rows[k]["huyen"].ToString()); //0: noi tinh, 1: noi mien

                            string s_vung = dt_excel.Rows[k]["vung_sau"].ToString();
                            // An extra-service code of "0" is treated the same as none.
                            if (s_vung == "0") s_vung = "";

                            string s_kluong = dt_excel.Rows[k]["kluong"].ToString();
                            if (b_kluong_kg == "1")
                            {
                                // With b_kluong_kg set to "1", the sheet weight is scaled by 1000
                                // before pricing, for example "1.5" becomes "1500". A non-numeric
                                // weight throws and is reported by the per-row catch.
                                s_kluong = (Double.Parse(s_kluong) * 1000.0).ToString();
                            }

                            string gui_ndung = tinh_gui.Text;

                            int hang = 0; if (t_chuyentinh == "C") hang = 1;
                            // The voucher date text is turned into a number that is passed to the
                            // pricing helpers and later compared against the VAT-rate cutoff.
                            int yymmdd = chuyen.CNG_SO(ngay_nh.Text);

                            // From the returned row, column 0 is the main charge, column 2 is the
                            // surcharge percentage and column 4 goes to cuoc_hx. A main charge of
                            // "0" means no rate is declared for this bill.
                            DataTable dt_tong = P_CUOC_CHINH(1, gui_tinh, bcuoc_tinh, t_loai_bp, s_kluong, t_ma_tt, dd, hang, gui_ndung, yymmdd);

                            if (dt_tong.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm " + dt_excel.Rows[k]["so_hieu"].ToString() + " chưa khai báo cước");
                                return;
                            }
                            dt_excel.Rows[k]["cuoc_chinh"] = dt_tong.Rows[0][0].ToString();
                            //---dua phu phi hanh xa va phu phi
                            dt_excel.Rows[k]["cuoc_hx"] = dt_tong.Rows[0][4].ToString();
                            // b_phu_phi is a field overwritten per row, so it always holds the
                            // surcharge percentage of the row being priced.
                            b_phu_phi = chuyen.OBJ_N(dt_tong.Rows[0][2].ToString());
                            string g_tinh = tinh_gui.Text;

                            string wcuoc_chinh = dt_tong.Rows[0][0].ToString();
                            if (s_vung != "" & s_vung != "0")
                            {
                                int so_vung = 0;
                                try
                                {
                                    // If the code is not numeric, so_vung stays 0, prints as one
                                    // character and takes the service-lookup branch below.
                                    so_vung = chuyen_int(s_vung);
                                }
                                catch { }
                                int len_vung = so_vung.ToString().Length;
                                // A value that prints with more than two characters is treated as
                                // a fixed extra charge. For example "5000" stores 5000 in cuoc_bs
                                // and clears vung_sau to "0". Codes of up to two characters are
                                // priced through P_CUOC_DV.
                                if (len_vung > 2)
                                {
                                    if (so_vung > 0)
                                    {
                                        dt_excel.Rows[k]["cuoc_bs"] = so_vung;
                                        dt_excel.Rows[k]["vung_sau"] = "0";
                                    }
                                    else
                                    {
                                        // Reached only when the value prints long but is not
                                        // positive, for example -50. It is then priced as a
                                        // service code like the short codes.
                                        DataTable dt_tp2 = P_CUOC_DV(2, gui_tinh, bcuoc_tinh, s_vung, s_kluong, t_ma_tt, dd, hang, "0", wcuoc_chinh, g_tinh, yymmdd);
                                        if (dt_tp2.Rows.Count > 0)
                                        {
                                            // A single-column result is the error form, with the
                                            // message in its "loi" column, and it stops the
                                            // import. Otherwise column 0 is the customer's extra
                                            // charge and column 1 the partner's.
                                            if (dt_tp2.Columns.Count == 1)
                                            {
                                                MessageBox.Show(dt_tp2.Rows[0]["loi"].ToString());
                                                return;
                                            }
                                            dt_excel.Rows[k]["cuoc_bs"] = dt_tp2.Rows[0][0].ToString();
                                            dt_excel.Rows[k]["cuoc_phat_bs"] = dt_tp2.Rows[0][1].ToString();
                                        }
                                    }
                                }
                                else
                                {
                                    DataTable dt_tp2 = P_CUOC_DV(2, gui_tinh, bcuoc_tinh, s_vung, s_kluong, t_ma_tt, dd, hang, "0", wcuoc_chinh, g_tinh, yymmdd);
                                    if (dt_tp2.Rows.Count > 0)
                                    {
                                        if (dt_tp2.Columns.Count == 1)
                                        {
                                            MessageBox.Show(dt_tp2.Rows[0]["loi"].ToString());
                                            return;
                                        }
                                        dt_excel.Rows[k]["cuoc_bs"] = dt_tp2.Rows[0][0].ToString();
                                        dt_excel.Rows[k]["cuoc_phat_bs"] = dt_tp2.Rows[0][1].ToString();
                                    }
                                }
                                //--------------------
                            }

                            //------tinh phu phi
                            //------tinh phu phi cod
                            if (dt_excel.Rows[k]["cod"].ToString() != "0")
                            {
                                int tinhcod = 0;
                                string t_so_cod = dt_excel.Rows[k]["so_hieu"].ToString();
                                try
                                {
                                    tinhcod = int.Parse(dt_excel.Rows[k]["cod"].ToString());
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("loi:tien cod dong " + k.ToString() + ":loi");
                                    return;
                                }
                                // The bill number doubles as the COD and invoice number, and the
                                // COD amount becomes the invoice amount.
                                dt_excel.Rows[k]["so_cod"] = t_so_cod;
                                dt_excel.Rows[k]["tien_hd"] = dt_excel.Rows[k]["cod"].ToString();
                                dt_excel.Rows[k]["so_hd"] = t_so_cod;

                                DataTable dt_cod = new DataTable();
                                DataTable dt_cod_dtac = new DataTable();
                                if (tinhcod > 0)
                                {
                                    // Branches 180 to 185 and 300 use the COD procedure that also
                                    // takes the parcel type. All others use CPN_MA_COD_CT keyed on
                                    // the customer.
                                    if (se.Fse_KTRA().ma_dvi == "181" | se.Fse_KTRA().ma_dvi == "180" | se.Fse_KTRA().ma_dvi == "182" | se.Fse_KTRA().ma_dvi == "183" | se.Fse_KTRA().ma_dvi == "184" | se.Fse_KTRA().ma_dvi == "185" | se.Fse_KTRA().ma_dvi == "300")
                                    {
                                        dt_cod = dbsql.Fdt_LKE(new object[] { gui_tinh, tinhcod, t_ma_tt, dd, 0, t_loai_bp }, "CPN_MA_COD_SP_CT"); //dcod CPN_MA_COD_SP_CT
                                    }
                                    else
                                    {
                                        dt_cod = dbsql.Fdt_LKE(new object[] { gui_tinh, tinhcod, t_ma_tt, dd, 0 }, "CPN_MA_COD_CT"); //dcod
                                    }

                                    // The partner's COD fee is priced from the rate table, not
                                    // from the customer.
                                    dt_cod_dtac = dbsql.Fdt_LKE(new object[] { bcuoc_tinh, tinhcod, t_ma_tt, dd, 0 }, "CPN_MA_COD_CT"); //dcod
                                    try
                                    {
                                        dt_excel.Rows[k]["cuoc_cod"] = chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString());
                                        dt_excel.Rows[k]["cuoc_ct"] = dt_cod.Rows[0]["chuyen_tien"].ToString();
                                        dt_excel.Rows[k]["cuoc_cod_dtac"] = chuyen_int(dt_cod_dtac.Rows[0]["thu_ho"].ToString());
                                        dt_excel.Rows[k]["cuoc_ct_dtac"] = dt_cod_dtac.Rows[0]["chuyen_tien"].ToString();
                                        // Both COD fees are added onto the extra charge. Example:
                                        // cuoc_bs 10000, thu_ho 15000, chuyen_tien 5000 give
                                        // 30000. The partner side adds into cuoc_phat_bs the same
                                        // way.
                                        dt_excel.Rows[k]["cuoc_bs"] = chuyen_int(dt_excel.Rows[k]["cuoc_bs"].ToString()) + chuyen_int(dt_cod.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cod.Rows[0]["chuyen_tien"].ToString());
                                        dt_excel.Rows[k]["cuoc_phat_bs"] = chuyen_int(dt_excel.Rows[k]["cuoc_phat_bs"].ToString()) + chuyen_int(dt_cod_dtac.Rows[0]["thu_ho"].ToString()) + chuyen_int(dt_cod_dtac.Rows[0]["chuyen_tien"].ToString());
                                        string t_thuho = " Thu " + chuyen.CH_CSO(dt_excel.Rows[k]["tien_hd"].ToString(), -1) + "; ";
                                        // The " Thu <amount>; " prefix is added only when the note
                                        // does not already contain it, so re-pricing a row does
                                        // not repeat it. Branch 150 never gets the prefix.
                                        if (!dt_excel.Rows[k]["ghi_chu"].ToString().Contains(t_thuho))
                                        {
                                            if (se.Fse_KTRA().ma_dvi == "150")
                                            { }
                                            else
                                            {
                                                dt_excel.Rows[k]["ghi_chu"] = t_thuho + " " + dt_excel.Rows[k]["ghi_chu"].ToString();
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                            //------het tinh phu phi

                            double dtruoc = chuyen_int(dt_excel.Rows[k]["cuoc_chinh"].ToString());
                            double dsau = chuyen_int(dt_excel.Rows[k]["cuoc_bs"].ToString());
                            double vtong = dsau + dtruoc;
                            dt_excel.Rows[k]["tong_cuoc"] = (dsau + dtruoc).ToString();

                            double pphi = 0;
                            double vat = 0;
                            double vat_cu = 0;
                            double vtong1 = dtruoc + dsau;
                            double ptg = 0; //phi thai gia
                            string g_vat = "";

                            try
                            {
                                // cuoc_phat from the sheet is carried through as ptg. If it is
                                // blank, missing or not numeric, ptg stays 0.
                                ptg = Double.Parse(dt_excel.Rows[k]["cuoc_phat"].ToString());
                            }
                            catch
                            {
                            }


                            if (se.Fse_KTRA().ma_dvi == "330")
                            {
                                // For branch 330 the customer's own rate table decides. A zero
                                // ppnl_dv value turns off surcharge-on-total, and because
                                // chuyen_kg is declared outside the row loop, that "K" also holds
                                // for the rows after this one.
                                string bcuoc_dv = P_HOI_BCUOC(gui_tinh);
                                double hoi_ppnl_dv = lenh.FQL_HOI("ppnl_dv", "0", bcuoc_dv, "0", "0");
                                if (hoi_ppnl_dv == 0.0) chuyen_kg = "K";
                            }
                            if (chuyen_kg == "C")
                            {
                                // Surcharge on main plus extras, rounded half away from zero, for
                                // example vtong 30000 at 15% gives 4500. Otherwise only the main
                                // charge is used, with default rounding: 20000 at 15% gives 3000.
                                if (chuyen_cod == "C") pphi = Math.Round(vtong * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
                                else pphi = Math.Round((vtong - vat_cu) * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);

                            }
                            else pphi = Math.Round(dtruoc * b_phu_phi / 100.0);
                            // VAT applies only to customers for which P_HOI_GOM_VAT returns "C".
                            g_vat = P_HOI_GOM_VAT(gui_tinh);
                            if (g_vat == "C")
                            {
                                // The rate is 10% for voucher dates before the cutoff and 8% from
                                // it on. Both fields are set equal, so the VND branch below always
                                // takes the single-rate formula.
                                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                                {
                                    b_vat = 10; b_vat_dv = 10;
                                }
                                else
                                {
                                    b_vat = 8; b_vat_dv = 8;
                                }
                                double vat_tt = b_vat / 100.0;
                                if (ma_nt.Text == "VND")
                                {
                                    if (b_vat > 0)
                                    {
                                        if (b_vat_dv == 0)
                                            vat = Math.Round((dtruoc + pphi) * vat_tt, 3, MidpointRounding.AwayFromZero) + Math.Round(dsau / (10.0 + vat_tt), 3, MidpointRounding.AwayFromZero);
                                        else vat = Math.Round((vtong + pphi) * vat_tt, 3, MidpointRounding.AwayFromZero);
                                    }
                                    else

                                        vat = Math.Round((vtong + pphi) / (10.0 + vat_tt * 10.0), 3, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    // In a foreign currency the surcharge is recomputed on the
                                    // full total with three decimals, for example 12.5 at 15%
                                    // gives 1.875, and VAT keeps four decimals.
                                    pphi = Math.Round(vtong * b_phu_phi / 100.0, 3, MidpointRounding.AwayFromZero);

                                    if (b_vat > 0)
                                    {
                                        vat = Math.Round((vtong + pphi) * vat_tt, 4, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        vat = Math.Round((vtong + pphi) / (10.0 + vat_tt * 10.0), 3, MidpointRounding.AwayFromZero);
                                    }
                                }
                                // Revenue is total plus surcharge plus VAT, for example 30000 +
                                // 4500 + 2760 = 37260.
                                vtong1 = vtong + pphi;
                                if (b_vat > 0)
                                {
                                    if (b_vat_dv > 0)
                                        vtong1 += vat;
                                    else
                                        vtong1 = dtruoc + Math.Round(dsau / 11.0 * 10.0, 0, MidpointRounding.AwayFromZero) + pphi + vat;
                                }
                            }
                            else
                            {
                                vat = 0;
                                // Customers without VAT get revenue equal to total plus surcharge.
                                vtong1 = vtong + pphi;
                            }
                            //-----------------
                            if (!chk_vat.Checked)
                            {
                                // With the VAT box unticked, VAT is dropped for every row. The
                                // division by 1.1, for example 22000 becoming 20000, runs only
                                // when b_vat is 0, which this method itself never sets.
                                if (b_vat == 0) //add 04/03/2015
                                {
                                    dtruoc = Math.Round(dtruoc / 1.1, 0, MidpointRounding.AwayFromZero);
                                    dsau = Math.Round(dsau / 1.1, 0, MidpointRounding.AwayFromZero);
                                    vtong = dsau + dtruoc;
                                    pphi = Math.Round(pphi / 1.1, 0, MidpointRounding.AwayFromZero);
                                }
                                vat = 0;
                                vtong1 = vtong + pphi;
                            }
                            // tong_cuoc is stored before VAT, and dthu holds the revenue computed
                            // above.
                            dt_excel.Rows[k]["tong_cuoc"] = vtong + pphi;
                            dt_excel.Rows[k]["cuoc_phat"] = ptg;
                            dt_excel.Rows[k]["p_phi"] = pphi;
                            dt_excel.Rows[k]["vat"] = vat;
                            dt_excel.Rows[k]["dthu"] = vtong1;

                            //system chung cho tat ca --dua thanh tien ra ngoai te 26/08/2017
                            if (ma_nt.Text == "USD")
                            {
                                //neu la usd thi dua tong thanh tien ra vnd
                                dt_excel.Rows[k]["dthu_qd"] = (Math.Round(vtong1 * b_tg, 0, MidpointRounding.AwayFromZero));
                            }
                            else
                            {
                                dt_excel.Rows[k]["dthu_qd"] = vtong1;
                            }
                            dt_excel.Rows[k]["ch_ct"] = "1";

                            //-------

                            //new add 1/10/2018
                            if (dt_excel.Rows[k]["cuoc_bs"].ToString() == "") dt_excel.Rows[k]["cuoc_bs"] = "0";
                            if (dt_excel.Rows[k]["cuoc_phat"].ToString() == "") dt_excel.Rows[k]["cuoc_phat"] = "0";
                            if (dt_excel.Rows[k]["cuoc_phat_bs"].ToString() == "") dt_excel.Rows[k]["cuoc_phat_bs"] = "0";

                            if (p_doanhthu == "C")
                            {
                                // A non-empty, non-zero doanh_thu from the sheet replaces the
                                // computed revenue and its converted value.
                                if (dt_excel.Rows[k]["doanh_thu"].ToString() != "" & dt_excel.Rows[k]["doanh_thu"].ToString() != "0")
                                {
                                    double ydt = Double.Parse(dt_excel.Rows[k]["doanh_thu"].ToString());
                                    dt_excel.Rows[k]["dthu"] = ydt.ToString();

                                    if (ma_nt.Text == "USD")
                                    {
                                        //neu la usd thi dua tong thanh tien ra vnd
                                        dt_excel.Rows[k]["dthu_qd"] = (Math.Round(ydt * b_tg, 0, MidpointRounding.AwayFromZero));
                                    }
                                    else
                                    {
                                        dt_excel.Rows[k]["dthu_qd"] = ydt;
                                    }
                                    //-----

                                    if (vat > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            // VAT-inclusive revenue is split back into its parts.
                                            // Example: ydt 110000, dsau 0, surcharge 10% give vat
                                            // 10000, tong_cuoc 100000, cuoc_chinh round(100000 /
                                            // 1.1) = 90909 and p_phi 9091. vat here is this row's
                                            // computed value, so the split is skipped when VAT was
                                            // zero.
                                            vat = Math.Round(ydt / 11);
                                            dt_excel.Rows[k]["vat"] = vat;
                                            dt_excel.Rows[k]["tong_cuoc"] = ydt - vat;
                                            dtruoc = Math.Round((ydt - vat - dsau) / (1.0 + b_phu_phi / 100.0));
                                            dt_excel.Rows[k]["cuoc_chinh"] = dtruoc;
                                            dt_excel.Rows[k]["p_phi"] = ydt - vat - dsau - dtruoc;

                                        }
                                        else
                                        {
                                            vat = Math.Round(ydt / 11, 2);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Rows outside the completed state are not priced. Their charge fields
                            // are filled with "0" and the bill number is reused as COD and invoice
                            // number.
                            dt_excel.Rows[k]["so_cod"] = dt_excel.Rows[k]["so_hieu"];
                            dt_excel.Rows[k]["so_hd"] = dt_excel.Rows[k]["so_hieu"];
                            dt_excel.Rows[k]["cuoc_cod"] = "0";
                            dt_excel.Rows[k]["cuoc_ct"] = "0";
                            dt_excel.Rows[k]["cuoc_cod_dtac"] = "0";
                            dt_excel.Rows[k]["cuoc_ct_dtac"] = "0";
                            dt_excel.Rows[k]["cuoc_bs"] = "0";
                            dt_excel.Rows[k]["cuoc_phat_bs"] = "0";
                            dt_excel.Rows[k]["tong_cuoc"] = "0";
                            // Branch 920 keeps the cuoc_phat read from its sheet; every other
                            // branch zeroes it.
                            if (se.Fse_KTRA().ma_dvi == "920")
                            {
                            }
                            else
                            {
                                dt_excel.Rows[k]["cuoc_phat"] = "0";
                            }
                            dt_excel.Rows[k]["p_phi"] = "0";
                            dt_excel.Rows[k]["vat"] = "0";
                            dt_excel.Rows[k]["dthu_qd"] = "0";
                            dt_excel.Rows[k]["dthu"] = "0";
                            // Blank weights become "0" so these columns never stay empty.
                            if (dt_excel.Rows[k]["kluong"].ToString().Trim() == "")
                            {
                                dt_excel.Rows[k]["kluong"] = "0";
                            }
                            if (dt_excel.Rows[k]["kluong_qd"].ToString().Trim() == "")
                            {
                                dt_excel.Rows[k]["kluong_qd"] = "0";
                            }

                            dt_excel.Rows[k]["cuoc_hx"] = "0";
                            dt_excel.Rows[k]["cuoc_chinh"] = "0";
                            dt_excel.Rows[k]["tien_hd"] = "0";
                            dt_excel.Rows[k]["ch_ct"] = "1";
                            dt_excel.Rows[k]["cuoc_bs"] = "0";
                            dt_excel.Rows[k]["cuoc_phat_bs"] = "0";

                        }
                    }
                    catch (Exception e)
                    {
                        // The row number shown here is k + 2, whereas the checks before the loop
                        // report i or i + 1.
                        MessageBox.Show(e.Message + " lỗi dòng " + (k + 2).ToString());
                        return;
                    }
                }
                // The voucher name and date are set to today only after the loop, so pricing used
                // the date that was in ngay_nh before the import.
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");

                //---------------------
                if (p_doanhthu == "C")
                {
                    // doanh_thu exists only for the override branches and is removed before
                    // display.
                    bang.P_BO_COT(ref dt_excel, "doanh_thu");
                }

                // The finished table is copied into ultraDataSource1 and bound to gr_lke. The
                // calls after it act on gr_lke, so they must follow this binding.
                bang.bang_ultra(ref ultraDataSource1, dt_excel);//day bang cho grid 
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = true;

                // b_excel "C" marks the voucher as loaded from a file.
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
            }
            catch (Exception ex)
            {
                // Reached for failures outside the row loop, such as the connection, the select,
                // the header promotion or the bstt procedure call.
                MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        /// Prints the rows chosen in gr_lke through the awaited lenh.InDetailMaVachA5 call instead
        /// of a BC_KT form. Only the so_id column of the chosen rows is kept, serialised as table
        /// bp and sent to CPN_PHIEU_THU_DS_TEM_API. The resulting rows, the user's unit and session
        /// fields and b_ten_file are then passed to InDetailMaVachA5. A result whose Item1 is false
        /// shows Item2 as an error, and an exception from the call is dropped.
        /// </summary>
        private async Task bill_temp_NOCrystalAsync(string b_ten_file)
        {
            se.se_nsd b_se = se.Fse_KTRA();
            DataSet b_kq = new DataSet();
            System.Data.DataTable b_dt = new System.Data.DataTable();
            System.Data.DataTable b_dt1 = new System.Data.DataTable();
            System.Data.DataTable b_dt0 = new System.Data.DataTable();
            System.Data.DataTable b_dt2 = new System.Data.DataTable();
            System.Data.DataTable b_dt3 = new System.Data.DataTable();
            System.Data.DataTable dt = new System.Data.DataTable();
            List<string> b_bill_pdf = new List<string>();
            string b_print = "";
            string b_ghep_pdf = "K";
            string b_a4 = "K";
            string b_a5 = "K";
            DataTable b_chon = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref b_chon, gr_lke);
            string b_so_lien = so_in.Value.ToString();
            // Nothing is sent when no row is chosen, and the progress bar is shown only after this
            // check.
            if (b_chon.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");

                return;
            }
            progressBar1.Visible = true;
            progressBar1.Style = ProgressBarStyle.Marquee;
            DataTable b_dt_id_chon = b_chon.Copy();
            // All columns except so_id are removed from the copy, so the procedure receives only
            // the ids.
            bang.P_BO_COT(ref b_dt_id_chon, new string[] { "so_id" }, 1);
            b_dt_id_chon.TableName = "bp";
            string b_xml_id = bang.bang_xml(b_dt_id_chon);

            object[] b_gtri = {b_xml_id};
            string b_pro_in = "CPN_PHIEU_THU_DS_TEM_API";
            System.Data.DataTable b_dt_in = dbsql.Fdt_LKE(b_gtri, b_pro_in);
            // An empty result from the procedure ends the method without the print call.
            if (b_dt_in.Rows.Count > 0)
            {
                try
                {
                    var result = await Cthuvien.lenh.InDetailMaVachA5(b_dt_in, b_se.ma_dvi, b_se.nsd, b_se.pas, b_ten_file, b_se.ten_db);
                    progressBar1.Visible = false;
                    // Item1 false marks a failed print; Item2 carries the text shown to the user.
                    if (!result.Item1)
                    {
                        MessageBox.Show(result.Item2, "Lỗi hệ thống", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Checks every row and column of b_dt before saving. It shows a message and returns 0 at
        /// the first problem, or returns 1 when everything passes. It also writes into b_dt: the
        /// unit code columns are filled, and empty values become "0". Error focus uses the same row
        /// index in gr_lke, so b_dt's rows must be in grid order.
        /// </summary>
        private int ktra_th_bp(ref DataTable b_dt)
        {
            se.se_nsd b_td = se.Fse_KTRA();
            string ma_dvi = b_td.ma_dvi;

            // The session lookup tables are loaded if the customer list is still empty, because
            // the customer and payer checks search them.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                for (int j = 0; j < b_dt.Columns.Count; j++)
                {
                    string cot = b_dt.Columns[j].ColumnName;
                    string bien = b_dt.Rows[i][j].ToString();
                    switch (cot)
                    {
                        // The customer code must match the trimmed ma of some row in
                        // se.b_dt_ma_kh, and the comparison is case-sensitive.
                        case "ma_kh":
                            string kq = "K";
                            for (int k = 0; k < se.b_dt_ma_kh.Rows.Count; k++)
                            {

                                if (bien == se.b_dt_ma_kh.Rows[k]["ma"].ToString().Trim())
                                {
                                    kq = "C";
                                    break;
                                }
                            }
                            if (kq == "K")
                            {
                                MessageBox.Show("Mã khách hàng không hợp lệ");
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        // A price-table value of "0" is only allowed when the khai_thac setting is
                        // "C".
                        case "bang_cuoc":
                            if (bien == "0")
                            {
                                if (lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;
                        // Zero weight is rejected except for three unit codes.
                        case "kluong":
                            double kl = chuyen.OBJ_N(bien);

                            if (kl == 0)
                            {
                                if (b_td.ma_dvi == "631" || b_td.ma_dvi == "160" || b_td.ma_dvi == "720")
                                {

                                }
                                else
                                {
                                    MessageBox.Show("Khối lượng không hợp lệ");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;
                        // The destination must be neither blank nor "0". The message quotes the
                        // grid's stt for the same row.
                        case "tinh":
                            string ma_tinh = chuyen.OBJ_S(bien);
                            if (ma_tinh == "" || ma_tinh == "0")
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        // The district flag must be exactly "0" or "1"; tong_cuoc1 reads "1" as
                        // the case that uses cuoc_hx.
                        case "huyen":
                            string huyen = chuyen.OBJ_S(bien);
                            if (huyen != "0" & huyen != "1")
                            {
                                MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        // stt must parse as a whole number. The message reads the grid's stt cell
                        // for the same row.
                        case "stt":
                            string stt = chuyen.OBJ_S(bien);

                            try
                            {
                                int sp = Int32.Parse(stt);
                            }
                            catch
                            {
                                MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        // These two columns are not checked; they are overwritten with the user's
                        // unit and the sending-place text.
                        case "ma_dvi":
                            b_dt.Rows[i][j] = ma_dvi;
                            break;
                        case "ma_dvi_htai":
                            b_dt.Rows[i][j] = tinh_gui.Text;
                            break;
                        case "tong_cuoc":
                            // A zero or blank total is rejected unless the unit and customer code
                            // pair is one of the listed exceptions or b_kieu_cty is 740 or 200. In
                            // that case the cell is also put into edit mode.
                            string b_ma_tt = gr_lke.Rows[i].Cells["ma_kh"].Text;

                            if (b_td.ma_dvi == "250" && (b_ma_tt == "TTHY" || b_ma_tt == "TTCM" || b_ma_tt == "TTHCM" || b_ma_tt == "TTBG" || b_ma_tt == "TTBN"))
                            {

                            }
                            else
                            if (bien == "" || bien == "0")
                            {
                                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                                {

                                }
                                else
                                {
                                    MessageBox.Show("Lỗi: Chưa nhập cước " + i.ToString() + " " + gr_lke.Rows[i].Cells["tinh"].Text);
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                    return 0;
                                }
                            }
                            break;

                        case "ng_nhan":
                            // What the receiver column must hold depends on the payment method in
                            // pt_tt. For "T" it is a staff code that must exist in se.b_dt_cbo,
                            // compared in upper case. For "P" it is a payer code. For "C" it is
                            // checked only for unit 640.
                            string b_pthuc = b_dt.Rows[i]["pt_tt"].ToString();
                            if (b_pthuc == "T")
                            {
                                if (bien == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                                int sp = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", bien.ToUpper());
                                if (sp < 0)
                                {
                                    MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                    return 0;
                                }
                            }
                            else
                                if (b_pthuc == "P")
                            {
                                if (b_kieu_cty == "740" || b_kieu_cty == "200" || ma_dvi=="610")
                                {

                                }
                                else
                                {

                                    // A payer code starts with a type letter followed by the code.
                                    // K means the rest must be a customer; D means the rest must
                                    // be a unit or, failing that, a customer. For example, "K123"
                                    // looks up "123" in the customer list. Any other letter, or an
                                    // empty or "0" value, is rejected.
                                    if (bien != "" & bien != "0")
                                    {
                                        string doi_tuong = bien;

                                        string b_loai = doi_tuong.Substring(0, 1);
                                        string b_doi_tuong1 = doi_tuong.Substring(1);

                                        if (b_loai == "K")
                                        {
                                            int sp = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_doi_tuong1);
                                            if (sp < 0)
                                            {
                                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                return 0;
                                            }
                                        }
                                        else
                                            if (b_loai == "D")
                                        {
                                            int tim = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", b_doi_tuong1);
                                            if (tim < 0)
                                            {
                                                tim = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_doi_tuong1);

                                                if (tim < 0)
                                                {
                                                    MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
                                                    return 0;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:" + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                            return 0;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                                        return 0;
                                    }

                                }
                            }
                            else
                                if (b_pthuc.ToUpper() == "C")
                            {

                                if (bien.Trim() != "" & bien.Trim() != "0" && ma_dvi=="640")
                                {
                                    int sp = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", bien.ToUpper());
                                    if (sp < 0)
                                    {
                                        MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                                        gr_lke.Rows[i].Cells[j].Activate();
                                        gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        return 0;
                                    }
                                }
                            }
                            break;
                        // ng_phat is accepted without any check.
                        case "ng_phat":
                            break;
                        // Province codes that are exactly three characters long are rejected.
                        case "ma_tinh":
                            string ma_tinhz = b_dt.Rows[i]["ma_tinh"].ToString();

                            if (ma_tinhz.Length == 3)
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;
                            }
                            break;

                    }
                    // A DBNull value gives an empty string from ToString, so it is replaced with
                    // "0" here as well.
                    if ((b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null))
                    {
                        b_dt.Rows[i][j] = "0";
                    }
                    // Main plus extras plus surcharge, rounded to whole units, must be within 2 of
                    // tong_cuoc. For example, 100000 + 20000 + 16500 = 136500. This check and the
                    // next two run after every column, using the row's values as they stand at
                    // that point.
                    double b_t_cuoc = Math.Round(chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]), 0);
                    b_t_cuoc = Math.Round(b_t_cuoc, 4);
                    if (Math.Abs(b_t_cuoc - chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"])) > 2)
                    {
                        if (b_td.ma_dvi != "631")
                        {
                            MessageBox.Show("Lỗi :không đồng bộ cước bill: " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    // In VND, that sum plus vat must be within 2 of dthu, so 136500 + 10920 is
                    // checked against 147420. The listed units skip this check.
                    double b_t_cuoc1 = Math.Round(b_t_cuoc + chuyen.OBJ_N(b_dt.Rows[i]["vat"]), 0);
                    if (!(b_td.ma_dvi == "610" || b_td.ma_dvi == "590" || b_td.ma_dvi == "591" || b_td.ma_dvi == "631"))
                    {
                        if (Math.Abs(b_t_cuoc1 - Math.Round(chuyen.OBJ_N(b_dt.Rows[i]["dthu"]), 0)) > 2 && ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi 1:không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }

                    // In VND, converted revenue must also be within 2 of revenue, since tong_cuoc1
                    // and tong_cuoc_dong copy dthu into dthu_qd for every currency except USD.
                    if (Math.Abs(Math.Round(chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]), 0) - Math.Round(chuyen.OBJ_N(b_dt.Rows[i]["dthu"]), 0)) > 2 && ma_nt.Text == "VND")
                    {
                        if (b_td.ma_dvi != "631")
                        {
                            MessageBox.Show("Lỗi 2: không đồng bộ cước bill 1:  " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Parses text as a double, floors it, and returns it as an int. For example, "12.7" gives
        /// 12 and "-1.2" gives -2. Text that is empty, not a number, or beyond the int range gives
        /// 0.
        /// </summary>
        int chuyen_int(string b_bien)
        {
            int so;
            try
            {
                // Parsing follows the current culture's number format, so a thousands separator
                // that culture does not accept makes this return 0.
                so = Int32.Parse(Math.Floor(double.Parse(b_bien)).ToString());
            }
            catch
            {
                so = 0;
            }
            return so;
        }

        /// <summary>
        /// Passes the six values unchanged, and in the same order, to an instance of norrodor and
        /// returns its text result. button2_Click calls it once for each matching row after a save
        /// for unit 650.
        /// </summary>
        private string P_LO_TRINH(string b_so_bill,string b_trang_thai,string b_stt,string b_ngay_ht,string b_buu_cuc, string b_so_id)
        {
            Express.snappy.norrodor vt = new Express.snappy.norrodor();
            string b_return = vt.snappy_lo_trinh(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc,b_so_id);
            return b_return;
        }

        /// <summary>
        /// Enables every column box that ctu_moi also enables, without changing any tick.
        /// CHUYEN_HANG calls it before loading a voucher.
        /// </summary>
        private void HIEN_CHK()
        {
            bill_dtac.Enabled = true;
            loai_bp.Enabled = true;
            ma_kh.Enabled = true;
            ten_kh.Enabled = true;
            phong.Enabled = true;
            tinh.Enabled = true;
            dchi.Enabled = true;

            kluong.Enabled = true;
            vung_sau.Enabled = true;

            cuoc_chinh.Enabled = true;
            cuoc_bs.Enabled = true;

            dthu.Enabled = true;
            cod.Enabled = true;
        }

        /// <summary>
        /// Sets the column boxes for unit 802: most are unticked, loai_bp and dthu are ticked, and
        /// cuoc_chinh is disabled. huyen is unticked and then ticked again a few lines later, so it
        /// ends ticked.
        /// </summary>
        private void AN_HIEN_802()
        {
            bill_dtac.Checked = false;
            phong.Checked = false;
            dchi.Checked = false;

            cod.Checked = false;
            loai_bp.Checked = true;
            ghi_chu.Checked = false;
            pt_tt.Checked = false;
            kluong_qd.Checked = false;
            ng_nhan.Checked = false;
            huyen.Checked = false;
            cuoc_chinh.Enabled = false;
            dthu.Checked = true;
            vung_sau.Checked = false;
            huyen.Checked = true;
        }

        /// <summary>
        /// Asks CPN_HOI_GOM_VAT about the active row's customer. It returns "C" only when the first
        /// cell of the first result row is exactly "C". No row, any other value, or an error, whose
        /// message is shown, gives "K".
        /// </summary>
        private string P_HOI_GOM_VAT()
        {
            string b_vat = "K";
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            object[] p = new object[]
                {
                    b_ma_kh
                };
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(p, "CPN_HOI_GOM_VAT");
                if (b_dt.Rows.Count > 0)
                {
                    if (b_dt.Rows[0][0].ToString() == "C")
                    {
                        b_vat = "C";
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return b_vat;
        }

        /// <summary>
        /// Works like the parameterless version, but for a given customer code and through
        /// CPN_HOI_VAT. nhap_file calls this version for each row to decide whether VAT is charged.
        /// </summary>
        private string P_HOI_GOM_VAT(string b_ma_kh)
        {
            string b_vat = "K";
            object[] p = new object[]
                {
                    b_ma_kh
                };
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(p, "CPN_HOI_VAT");
                if (b_dt.Rows.Count > 0)
                {
                    if (b_dt.Rows[0][0].ToString() == "C")
                    {
                        b_vat = "C";
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return b_vat;
        }

        /// <summary>
        /// Finds the bill typed in so_hieu. If the bill is already in gr_lke (searched in upper
        /// case), its so_hieu cell is opened for editing. Otherwise CPN_SO_HIEU_CTU looks it up. A
        /// found bill sets b_so_id_sdbs to its so_id, shows btnchon and loads its voucher through
        /// KTRA_BILL_SDBS; an unknown bill shows an error and returns focus to so_hieu.
        /// </summary>
        void BILL_CT()
        {
            var b_so_hieu = so_hieu.Text;
            var b_stt = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu.ToUpper());
            // A non-negative index means the bill is already on screen, so no database lookup is
            // made.
            if (b_stt >= 0) // ton tai bill ben trên
            {
                gr_lke.Rows[b_stt].Cells["so_hieu"].Activate();
                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
            }
            else
            {
                // The database lookup uses the text exactly as typed, while the grid search above
                // uses it in upper case.
                object[] par = { b_so_hieu }; //thong tin so sanh
                DataTable dt2 = dbsql.Fdt_LKE(par, "CPN_SO_HIEU_CTU");
                if (dt2.Rows.Count > 0)
                {
                    var b_so_id = dt2.Rows[0]["so_id"].ToString();
                    // This local hides the field of the same name. KTRA_BILL_SDBS copies it into
                    // the field unless it is "0".
                    var b_so_id_ctu = dt2.Rows[0]["so_id_ctu"].ToString();
                    // b_so_id_sdbs must be set before KTRA_BILL_SDBS runs, because that method
                    // checks it to choose between adding to the grid and replacing it.
                    b_so_id_sdbs = dt2.Rows[0]["so_id"].ToString();
                    btnchon.Visible = true;
                    KTRA_BILL_SDBS(b_so_id_ctu, b_so_id);

                }
                else
                {
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }
            }
        }

        /// <summary>
        /// A table indexed by the number in mau_in; btn_in_ClickAsync reads its kieu_xem column. It
        /// stays null until something assigns it, and the read is wrapped in a try.
        /// </summary>
        public System.Data.DataTable b_dt_in_bill = null;
        /// <summary>
        /// When set to "1", cuoc_bs_temp and nhap_file multiply weights by 1000 before pricing, so
        /// "1.5" becomes 1500. The default "0" leaves weights as entered.
        /// </summary>
        public string b_kluong_kg = "0";
    }
}
