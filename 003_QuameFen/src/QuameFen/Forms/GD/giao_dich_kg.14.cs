/*
 * Prints payment receipts for the selected parcels through the BC_KT report form and loads a
 * document's details into the gr_lke grid. It also lays out that grid from a per-unit
 * configuration table and keeps the strip of UltraCheckEditor column toggles lined up with the
 * grid columns. The toggles hold their ordinal position in Text, and P_OFFSET and P_OFFSET_LUI
 * slide every toggle positioned after a given index right or left. KTRA_BILL_SDBS fills
 * ultraDataSource1, the form field b_so_id_ctu and the shared tables se.ket_qua and se.dv_gt, then
 * calls CT_TREO so the checkboxes and visible columns follow the document's state. Much of the
 * behaviour branches on the logged-in unit code c_stk.ma_dvi.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.ReportSource;
using DevComponents.DotNetBar;
using QuameFen.Properties;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;
using Cthuvien;
using ClosedXML.Excel;
using System.Net.Http;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : fnhap
    {
        /// <summary>
        /// Prints the selected receipts two to a page: each pass loads one receipt, joins the next
        /// selected receipt beside it with "_1" column suffixes, and sends the combined row to a
        /// report. With b_kieu "xem" the report is only viewed.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            var c_stk = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt_ctu = new DataTable();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            string _printer = "";

            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                _printer = printDocument1.PrinterSettings.PrinterName;
            }
            // dt_ is built from gr_lke's structure and then filled by P_THEM_CHON with the chosen
            // rows; only its so_id column is read below.
            DataTable dt_ = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dt_, gr_lke);

            string str_soluong = so_in.Value.ToString();
            // With nothing chosen the message is shown and the loop below runs zero times, so no
            // report is produced.
            if (dt_.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // The header has no increment because each pass advances irow twice, once inside the
            // branch and once at the end. With five chosen rows the pairs are (0,1), (2,3) and
            // (4,4).
            for (int irow = 0; irow < dt_.Rows.Count; )
            {
                try
                {
                    string so_id = dt_.Rows[irow]["so_id"].ToString();
                    dt_ctu = dbsql.Fdt_LKE(new[] { so_id }, "CPN_PHIEU_THU");

                    if ((irow + 1) < dt_.Rows.Count)
                    {
                        string so_id1 = dt_.Rows[irow + 1]["so_id"].ToString();
                        dt1 = dbsql.Fdt_LKE(new[] { so_id1 }, "CPN_PHIEU_THU");
                        // Renaming to name_1 lets P_THEM_COL place the second receipt's columns
                        // next to the first without name clashes; the loop bound is the first
                        // table's column count, so both results are expected to share one column
                        // list.
                        for (int i = 0; i < dt_ctu.Columns.Count; i++)
                        {
                            bang.P_DOI_TENCOL(ref dt1, dt1.Columns[i].ColumnName.ToString(), (dt1.Columns[i].ColumnName.ToString() + "_1"));
                        }
                        irow++;
                        bang.P_THEM_COL(ref dt_ctu, dt1, 0);
                    }
                    else //neu la so cuoi
                    {
                        // An odd last row is paired with itself, so the final page shows the same
                        // receipt on both halves.
                        string so_id1 = dt_.Rows[irow]["so_id"].ToString();
                        dt1 = dbsql.Fdt_LKE(new[] { so_id1 }, "CPN_PHIEU_THU");
                        for (int i = 0; i < dt_ctu.Columns.Count; i++)
                        {
                            bang.P_DOI_TENCOL(ref dt1, dt1.Columns[i].ColumnName.ToString(), (dt1.Columns[i].ColumnName.ToString() + "_1"));
                        }
                        irow++;
                        bang.P_THEM_COL(ref dt_ctu, dt1, 0);
                    }
                    dt_ctu.TableName = "TSO";
                    ds = new DataSet();
                    ds.Tables.Add(dt_ctu.Copy());
                    // The unit-based template is only a default; the PBP_KIEU_BC lookup just below
                    // replaces it whenever it returns a row.
                    string REP = "phieu_thu_490";
                    if (c_stk.ma_dvi == "490" || c_stk.ma_dvi == "491")
                    {
                        REP = "phieu_thu_490";
                    }
                    else if (c_stk.ma_dvi == "740")
                    {
                        REP = "phieu_thu_740";
                    }
                    else if (c_stk.ma_dvi == "741" || c_stk.ma_dvi == "743")
                    {
                        REP = "phieu_thu_741";
                    }

                    try
                    {
                        // If the lookup returns no rows, Rows[0] throws and the empty catch keeps
                        // the template chosen above.
                        DataTable dt_duong_dan = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        REP = dt_duong_dan.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {

                    }

                    // A viewing request opens the report window; otherwise BC_KT is constructed
                    // with "1" as its third argument and not shown.
                    if (b_kieu == "xem")
                    {
                        var f = new BC_KT(ds, REP + ".rpt", "");
                        f.Show();
                    }
                    else
                    {
                        var f = new BC_KT(ds, REP + ".rpt", "1");
                    }
                }
                catch (Exception)
                {
                }
                // Second increment of the pair step; it also moves past a row whose processing
                // threw, because the outer catch is empty.
                irow++;
            }
        }
        /// <summary>
        /// Prints or views the receipt for the single active grid row. The data source and template
        /// are chosen by unit code, and b_kieu "xem" opens a viewer.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            var c_stk = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt_qc = new DataTable();
            DataSet dsx = new DataSet();
            // A negative index means no row is chosen; the method then only shows the message.
            int iRow = grid2.Fi_TIM_ROW(gr_lke);
            if (iRow < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                string so_id = gr_lke.Rows[iRow].Cells["so_id"].Value.ToString();
                object[] para = { so_id };
                // Unit 300 reads its receipt data from its own stored procedure; every other unit
                // uses the shared one.
                string REP = "CPN_PHIEU_THU";
                if (c_stk.ma_dvi == "300")
                    REP = "CPN_PHIEU_THU_300";

                dt = dbsql.Fdt_LKE(para, REP);
                if (c_stk.ma_dvi == "682" || c_stk.ma_dvi == "850")
                {
                    // For units 682 and 850 the tien_chu field is rewritten through Fs_SO_CHU with
                    // "VND" and "đồng" before the report binds it.
                    dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                dt.TableName = "TSO";
                dsx.Tables.Add(dt.Copy());                
                string so_ma_hoa = "ABC123456";
                so_ma_hoa = chuyen.EncodeToCode128(so_ma_hoa, 'C');
                // Order matters: the default is replaced first by the database lookup and then by
                // the unit rules below, so a unit rule always beats the database value.
                string REPORT = "phieu_thu";
                try
                {
                    DataTable dt_duong_dan = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    REPORT = dt_duong_dan.Rows[0]["ten_bc"].ToString();
                }
                catch
                {

                }
                if (c_stk.ma_dvi == "250" || c_stk.ma_dvi == "251" || c_stk.ma_dvi == "252"|| c_stk.ma_dvi == "253" || c_stk.ma_dvi == "254" || c_stk.ma_dvi == "255")
                {
                    REPORT = "phieu_thu_250_1";
                }
                if (c_stk.ma_dvi == "300")
                {
                    REPORT = "phieu_thu_300_2";
                }
                if (b_kieu == "xem" & (c_stk.ma_dvi == "700" || c_stk.ma_dvi == "701"))
                {
                    REPORT = "phieu_thu_700_xem";
                }
                // KIEU is the so_in spinner value; unit 802 switches template only when it equals
                // "2".
                string KIEU = so_in.Value.ToString();
                if (c_stk.ma_dvi == "802" & KIEU == "2")
                {
                    REPORT = "phieu_thu_802_1";
                }
                // The viewer is shown for "xem"; any other b_kieu constructs BC_KT with "3" and
                // does not show it.
                if (b_kieu == "xem")
                {
                    BC_KT f = new BC_KT(dsx, REPORT + ".rpt", "");
                    f.Show();
                }
                else
                {
                    var f = new BC_KT(dsx, REPORT + ".rpt", "3");
                }
            }
        }
       
        /// <summary>
        /// Applies the per-unit column configuration for gr_lke. For every grid column whose key
        /// matches a ma_cot row, the column is shown with the configured caption or hidden. When a
        /// column is hidden, the neighbouring columns and the checkbox strip are shifted to close
        /// the gap.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            var c_sd = se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;
            object[] para = { "giao_dich", "gr_lke" };
            // Each configuration row carries ma_cot (column key), an (hidden flag as text) and
            // ten_cot (caption).
            DataTable dt = dbsql.Fdt_LKE(para, "CPN_CAU_HINH_GRID");
            // Any exception, for example a missing column key or an empty Find result, silently
            // ends the whole layout pass and leaves the columns already processed as they are.
            try
            {
                foreach (UltraGridColumn c in e.Layout.Bands[0].Columns.All)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (c.Key == dt.Rows[i]["ma_cot"].ToString())
                        {
                            // The hidden flag is compared as the exact lowercase text "false"; any
                            // other value, including "False", hides the column.
                            if (dt.Rows[i]["an"].ToString() == "false")
                            {
                                c.Hidden = false;
                                c.Header.Caption = dt.Rows[i]["ten_cot"].ToString();
                                if (c.Key == "ten_kh")
                                {
                                    e.Layout.Bands[0].Columns["dchi"].Width = 50;
                                    e.Layout.Bands[0].Columns["ghi_chu"].Width = 50;
                                    e.Layout.Bands[0].Columns["ten_kh"].Width = 40;
                                }
                            }
                            else
                            {
                                c.Hidden = true;
                                // The toggle checkbox for a column is found by searching the form
                                // tree for a control named like the column key.
                                Control[] control = this.Controls.Find(c.Key, true);
                                if (c.Key == "phong")
                                {
                                    // A hidden phong column gives half its width to dchi and half
                                    // to ten_kh, and its toggle is hidden; control[0] assumes that
                                    // toggle exists.
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += c.Width/2 ;
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += c.Width / 2;
                                    control[0].Visible = false;
                                }
                                else if (c.Key == "dchi")
                                {
                                    if (c_sd.ma_dvi == "190")
                                    {
                                        // For unit 190 a hidden dchi column adds 2*width/10
                                        // (integer arithmetic) to each of these ten columns; width
                                        // 100 adds 20 to each.
                                        gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width += 2 * c.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width += 2 * c.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width += 2 * c.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width += 2 * c.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width += 2 * c.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width += 2 * c.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width += 2 * c.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width += 2 * c.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += 2 * c.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width += 2 * c.Width / 10;
                                    }
                                }
                                else
                                {
                                    if (control != null && control.Length > 0)
                                    {
                                        control[0].Visible = false;
                                        try
                                        {
                                            // The toggle's Text is its ordinal position. Toggles
                                            // after that position slide left by the hidden width,
                                            // and a non-numeric Text skips the shift.
                                            int x = int.Parse(control[0].Text);
                                            P_OFFSET_LUI(c.Width, x);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else
                                    {
                                        // Without a matching toggle, toggles after position 10 are
                                        // shifted instead, except for the ng_phat column.
                                        if(c.Key!="ng_phat")
                                        {
                                            P_OFFSET_LUI(c.Width, 10);
                                        }
                                      
                                    }
                                    // The hidden width is then shared among the remaining columns,
                                    // which pushes the toggles back right.
                                    P_PBO(c.Width);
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
        /// Spreads b_dai pixels over the visible columns: ma_kh, phong or dchi, dchi again, kluong,
        /// vung_sau and kluong_qd take shares of x = b_dai/9, and ghi_chu takes the remainder. Each
        /// widening is paired with a P_OFFSET so that toggles past that column's position move with
        /// it.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            // Math.Round uses the default midpoint-to-even rule; b_dai 90 gives x 10 and b_dai 45
            // gives x 5.
            int x = int.Parse(Math.Round((b_dai / 9), 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += x;
            P_OFFSET(x, 2);
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += x;
                P_OFFSET(x, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += x;
                P_OFFSET(x, 3);
            }
            // dchi receives three shares here on top of any share above, while the toggles after
            // position 5 move by only two shares.
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += x * 3;
            P_OFFSET(x * 2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += x;
            P_OFFSET(x, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += x;
            P_OFFSET(x, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += x;
            P_OFFSET(x, 14);
            // ghi_chu takes b_dai - 7x; for b_dai 90 that is 90 - 70 = 20. int.Parse needs b_dai
            // to print as a whole number, which holds for the integer widths passed in.
            int y = int.Parse(b_dai.ToString()) - x * 7;
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += y;
            P_OFFSET(y, 12);
        }
        /// <summary>
        /// Moves right by b_dai every UltraCheckEditor placed directly on the form whose numeric
        /// Text is greater than b_vtri. Nested controls and toggles with non-numeric Text are left
        /// where they are.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (Control o in this.Controls)
            {
                if (o is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int x = int.Parse(o.Text);
                        if (x > b_vtri)
                        {
                            o.Left += b_dai;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Mirror of P_OFFSET, moving the same toggles left by b_dai; it is used when a column is
        /// removed from the layout.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control o in this.Controls)
            {
                if (o is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int x = int.Parse(o.Text);
                        if (x > b_vtri)
                        {
                            o.Left -= b_dai;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// This handler passes the pt_tt checkbox rather than its own control, the same call
        /// pt_tt_CheckedChanged makes.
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
        /// Before any cell activates, decides whether the cod column of gr_lke may be edited. Only
        /// units 740 and 300 are affected, and only when the active row has a so_id.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            var c_stk = se.Fse_KTRA();
            // The decision is made from the active row but applied to the whole cod column, so it
            // is recomputed on every activation.
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (c_stk.ma_dvi == "740")
                {
                    // A "C" answer from FQL_HOI_Q unlocks cod; unit 740 asks with "Q" and unit 300
                    // asks with "H".
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        // Without that answer, a cod already holding a value other than "0" or
                        // blank is locked, so it cannot be changed; an empty or zero cod stays
                        // editable.
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
                if (c_stk.ma_dvi == "300")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "H") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
            }
        }      
        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {         
                bill_a5_ttiep("");           
        }
        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }
        /// <summary>
        /// Syncs the column toggles with the document state in trang_thai. "Treo" clears most
        /// toggles and locks the vat column. Any other state restores the defaults, but only when
        /// b_so_id_sdbs is "0".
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
                // Nothing in this method sets vat back to editable; leaving the "Treo" state does
                // not undo this line.
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            }
            else
            {
                // The defaults are restored only when b_so_id_sdbs is "0"; otherwise the toggles
                // keep their current state.
                if (b_so_id_sdbs == "0")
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
                    ngay_nh.Enabled = true;
                }
            }
            // These calls run in both branches, so the grid columns follow the toggles' states
            // after the changes above, including toggles this method never sets.
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(ng_nhan, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }
        /// <summary>
        /// Sets the toggles and currency for the mode in tn_qt. "QT" keeps a reduced column set,
        /// locks vat and defaults the currency to USD; any other value turns the full set back on
        /// with VND. chon_cot then runs for the listed toggles.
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
                // The currency is only overwritten while ma_nt is enabled, so it is left alone
                // after KTRA_BILL_SDBS has locked ma_nt.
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
        }

        private void chk_bill_td_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When b_so_id_sdbs is not "0", changing the tariff writes "-1" into cuoc_phat of the
        /// first grid row; this needs at least one row in the grid.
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
        /// Loads a document's details as a DataSet whose table order callers rely on. Index 0 holds
        /// the item lines (the hoptien procedure for unit 920), index 1 the CHI_TIET_1_2 rows and
        /// index 2 the CHI_TIET_1_3 rows.
        /// </summary>
        DataSet P_CTU_CT(string b_so_id_ctu,string b_so_id)
        {
            var c_stk = se.Fse_KTRA();
            DataSet ds = new DataSet();
            object[] para = { b_so_id_ctu, b_so_id };           
            if(c_stk.ma_dvi=="920")
            {
                DataTable dt = dbsql.Fdt_LK_DR(para, "CPN_CTU_CHI_TIET_2_1_hoptien");
                ds.Tables.Add(dt);
            }        
           else
            {
                DataTable dt = dbsql.Fdt_LK_DR(para, "CPN_CTU_CHI_TIET_2_1");
                ds.Tables.Add(dt);
            }
            DataTable dt1 = dbsql.Fdt_LK_DR(para, "CPN_CTU_CHI_TIET_1_2");
            ds.Tables.Add(dt1);
            DataTable dt2 = dbsql.Fdt_LK_DR(para, "CPN_CTU_CHI_TIET_1_3");
            ds.Tables.Add(dt2);
            return ds;
        }
        /// <summary>
        /// Same three-table layout as P_CTU_CT, but index 0 comes from the Excel procedure for
        /// every unit.
        /// </summary>
        DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {
            DataSet ds = new DataSet();
            object[] para = { b_so_id_ctu, b_so_id };          
            DataTable dt = dbsql.Fdt_LK_DR(para, "CPN_CTU_CHI_TIET_EXCEL_2_1");
            ds.Tables.Add(dt);
            DataTable dt1 = dbsql.Fdt_LK_DR(para, "CPN_CTU_CHI_TIET_1_2");
            ds.Tables.Add(dt1);
            DataTable dt2 = dbsql.Fdt_LK_DR(para, "CPN_CTU_CHI_TIET_1_3");
            ds.Tables.Add(dt2);
            return ds;
        }
        /// <summary>
        /// Loads document b_id_ctu into the grid, or the one active in gr_ctu when b_id_ctu is "0".
        /// If b_so_id_sdbs is not "0" and the grid already has rows, the new rows are appended.
        /// Otherwise the header controls are filled from the first item line and the grid is
        /// replaced. Any exception is shown in full in a message box.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {
                var c_stk = se.Fse_KTRA();
                // The row count is taken before loading, so it tells whether the grid already
                // holds earlier rows.
                int i = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                // The chosen id is kept in the form field b_so_id_ctu as well as used for the
                // query.
                if (b_id_ctu == "0")b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet ds_ = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt = ds_.Tables[1].Copy();
                bang.P_DON(ref dt, "so_cod");
                DataTable dt_ = ds_.Tables[0];
                if (c_stk.ma_dvi == "190")
                {
                    for(int i_=0; i_ < dt_.Rows.Count; i_++)
                    {
                        // For unit 190 each ma_kh is replaced by the value P_HOI_TEN_TAT returns
                        // for it before binding.
                        dt_.Rows[i_]["ma_kh"] = P_HOI_TEN_TAT(dt_.Rows[i_]["ma_kh"].ToString());
                    }
                }
                if (b_so_id_sdbs != "0" & i > 0)
                {
                    try
                    {
                        // Append mode adds the new extra rows to the tables already held in se,
                        // and failures here are ignored.
                        if (ds_.Tables[1].Rows.Count > 0) bang.P_THEM_HANG(ref se.ket_qua, dt);
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (ds_.Tables[2].Rows.Count > 0) bang.P_THEM_HANG(ref se.dv_gt, ds_.Tables[2]);
                    }
                    catch
                    {
                    }
                    if (i > 0)
                    {
                        // Header fields are locked once rows exist, so appended rows cannot change
                        // the date, tariff, bag, currency or origin unit.
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }
                    // These three columns are dropped before binding; the fresh-load branch reads
                    // them into header controls first.
                    bang.P_BO_COT(ref dt_, "gio_nh");
                    bang.P_BO_COT(ref dt_, "ma_nt");
                    bang.P_BO_COT(ref dt_, "ma_tke");

                    // The extra argument 1 distinguishes this call from the fresh load's
                    // two-argument bang_ultra call.
                    bang.bang_ultra(ref ultraDataSource1, dt_, 1);
                }
                else
                { 
                    // Fresh load: every header value comes from row 0, so an empty result throws
                    // here and ends in the message box.
                    string str_ten_ctu = dt_.Rows[0]["ten_ctu"].ToString();
                    tui_so.Value = chuyen.OBJ_N(dt_.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt_.Rows[0]["ma_dvi_htai"].ToString();

                    // A vat of "0" ticks chk_vat only for units 150, 170, 171 and 720; any other
                    // vat ticks it, and unit 640 is ticked in every case.
                    if (dt_.Rows[0]["vat"].ToString() == "0")
                    {
                        if (c_stk.ma_dvi == "150" || c_stk.ma_dvi == "170" || c_stk.ma_dvi == "171" || c_stk.ma_dvi == "720")
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }
                    }
                    else chk_vat.Checked = true;
                    if (c_stk.ma_dvi == "640") chk_vat.Checked = true;
                    try
                    {
                        // Clearing first ensures that an empty result below leaves no rows from
                        // the previous document in se.
                        se.ket_qua.Rows.Clear();
                    }
                    catch
                    {
                    }
                    try
                    {
                        se.dv_gt.Rows.Clear();
                    }
                    catch
                    {
                    }
                    // The tables in se are replaced only when the new result has rows; otherwise
                    // they stay cleared.
                    if (ds_.Tables[1].Rows.Count > 0) se.ket_qua = dt.Copy();
                    if (ds_.Tables[2].Rows.Count > 0) se.dv_gt = ds_.Tables[2].Copy();
                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = dt_.Rows[0]["ng_nhan"].ToString();
                    }             
                    try
                    {                   
                        string str_ma_nt = dt_.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = str_ma_nt;
                        // A two-character ma_tinh switches tn_qt to "QT"; any other length leaves
                        // it unchanged.
                        if (dt_.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                           
                        }
                    }
                    catch
                    {
                    }
                    try
                    {                     
                        knoi.SelectedValue = dt_.Rows[0]["knoi"].ToString();
                    }
                    catch
                    {
                    }
                    try
                    {                    
                        // A blank or unreadable gio_nh falls back to the current time as HH:mm.
                        gio_nh.Text = dt_.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = DateTime.Now.ToString("HH:mm");
                    }
                    // These columns are dropped only after their values have been read into gio_nh
                    // and ma_nt above.
                    bang.P_BO_COT(ref dt_, "gio_nh");
                    bang.P_BO_COT(ref dt_, "ma_nt");
                    bang.P_BO_COT(ref dt_, "ma_tke");
                   
                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt_.Rows[0]["nsd"]);
                    if (ma_nt.Text == "USD")
                    {
                        // USD amounts get a digit mask ending in two decimals for unit 231 and
                        // four for others.
                        string so_dinh_dang = "###.###.###";
                        if (c_stk.ma_dvi == "231") so_dinh_dang += ".##";
                        else so_dinh_dang += ".####";

                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = so_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = so_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = so_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = so_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = so_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = so_dinh_dang;
                    }
                    ten_ctu.Text = str_ten_ctu;
                    bang.bang_ultra(ref ultraDataSource1, dt_);
                    if (trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }
                    ma_bcuoc.SelectedValue = dt_.Rows[0]["bang_cuoc"].ToString();
                    string ngay_ht = dt_.Rows[0]["ngay_ht"].ToString();
                    // ngay_ht is read as four year digits, two month digits and two day digits,
                    // and is reordered to day, month, year for ngay_nh.
                    ngay_nh.Text = ngay_ht.Substring(6, 2) + ngay_ht.Substring(4, 2) + ngay_ht.Substring(0, 4);  
                    Cthuvien.se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                }
                // Both branches bind the same data source. The totals, row numbers and CT_TREO
                // toggle sync must run after binding so they see the loaded rows.
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke); 
                grid2.P_DAT_STT(gr_lke);
                CT_TREO();
                if(c_stk.ma_dvi == "740"|| c_stk.ma_dvi == "741" || c_stk.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                if (c_stk.ma_dvi == "802")
                {
                    AN_HIEN_802();
                }
            }
            catch (Exception b)
            {
                // The full exception text, including the stack trace, is shown to the user.
                MessageBox.Show(b.ToString());
            }
        }

        private void BILL_HOAN_CT(string b_so_hieu)
        {
        }
    }
}
