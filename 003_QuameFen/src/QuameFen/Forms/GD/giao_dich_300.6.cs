/*
 * Builds shipment receipts for preview or printing and manages the shipment grid of a
 * voucher-entry form. bill_ghep puts the chosen shipments two to a page, while bill_a5 handles one
 * selected shipment; each picks a report layout from the user's branch code and a stored
 * report-kind lookup. When the grid lays out, a settings query decides which columns show, their
 * captions and their widths. The field checkboxes above the grid are then moved left or right so
 * they stay over their columns. KTRA_BILL_SDBS loads a saved voucher into the grid and header
 * controls, refreshes the shared se.ket_qua and se.dv_gt tables, and finally reapplies the column
 * toggles through CT_TREO.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using se_nsd = Cthuvien.se.se_nsd;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300 : fnhap
    {
        /// <summary>
        /// Takes the chosen shipments in pairs and builds one two-receipt data set for each pair.
        /// Three chosen rows give two reports: rows 0 and 1 on the first, then row 2 beside a
        /// second fetch of itself. A b_kieu of "xem" opens a preview for each report; any other
        /// value takes the other BC_KT path.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            se_nsd v_nsd = se.Fse_KTRA();
            DataSet ds;
            DataTable dt_in = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable danh_sach = new DataTable();
            DataTable dt_mayin = new DataTable();
            //-----------------------------
            string so_in = "";
            printDialog1.Document = printDocument1;
            // Cancelling the printer dialog does not stop the method; the printer name just stays
            // blank.
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                so_in = printDocument1.PrinterSettings.PrinterName;
            }

            //--
            DataTable dt = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dt, gr_lke);

            string s_soluong = this.so_in.Value.ToString();

            // With no rows the message shows, and the loop below then runs zero times.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }

            // Each pass uses two rows. The body advances i and so does the loop, so i runs 0, 2, 4
            // and so on.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // An exception anywhere in a pair is swallowed and the loop goes on with the next
                // pair, so a failed receipt gives no message.
                try
                {
                    string ma_id = dt.Rows[i]["so_id"].ToString();
                    //doan nay in phieu_thu
                    object[] p_in = { ma_id };
                    // The first receipt of the pair keeps its own column names and forms the
                    // left-hand half of the page row.
                    dt_in = dbsql.Fdt_LKE(p_in, "CPN_PHIEU_THU");
                    //------------------------
                    if (i + 1 < dt.Rows.Count)
                    {
                        string ma_id_1 = dt.Rows[i + 1]["so_id"].ToString();
                        object[] p_in_1 = { ma_id_1 };
                        dt1 = dbsql.Fdt_LKE(p_in_1, "CPN_PHIEU_THU");
                        // The second receipt's columns get a "_1" suffix so they can sit beside
                        // the first receipt's columns in one row. The loop indexes dt1 by dt_in's
                        // column count, so both fetches must return the same number of columns.
                        for (int col = 0; col < dt_in.Columns.Count; col++)
                        {
                            bang.P_DOI_TENCOL(ref dt1, dt1.Columns[col].ColumnName.ToString(), dt1.Columns[col].ColumnName.ToString() + "_1");
                        }
                        i += 1;
                        // P_THEM_COL joins dt1's renamed columns onto dt_in, giving one wide table
                        // that holds both receipts.
                        bang.P_THEM_COL(ref dt_in, dt1, 0);
                    }
                    else
                    {
                        // With an odd count, the last shipment is fetched a second time for the
                        // right-hand slot, so that page shows the same receipt twice.
                        string ma_id_1 = dt.Rows[i]["so_id"].ToString();
                        object[] p_in_1 = { ma_id_1 };
                        dt1 = dbsql.Fdt_LKE(p_in_1, "CPN_PHIEU_THU");
                        for (int col = 0; col < dt_in.Columns.Count; col++)
                        {
                            bang.P_DOI_TENCOL(ref dt1, dt1.Columns[col].ColumnName.ToString(), dt1.Columns[col].ColumnName.ToString() + "_1");
                        }
                        // Advancing i here pushes it past the last row, so the loop ends after
                        // this pass.
                        i += 1;
                        bang.P_THEM_COL(ref dt_in, dt1, 0);
                        //
                    }

                    //
                    dt_in.TableName = "TSO";
                    //
                    //---------------
                    ds = new DataSet();
                    // The data set gets a copy, because dt_in is replaced by a new fetch on the
                    // next pass.
                    ds.Tables.Add(dt_in.Copy());
                    string ten_bc = "phieu_thu_490";
                    // Branch codes set the default layout. Branch 740 has its own, 741 and 743
                    // share one, and every other branch uses the 490 layout.
                    if (v_nsd.ma_dvi == "490")
                    {
                        ten_bc = "phieu_thu_490";
                    }
                    else if (v_nsd.ma_dvi == "740")
                    {
                        ten_bc = "phieu_thu_740";
                    }
                    else if (v_nsd.ma_dvi == "741" || v_nsd.ma_dvi == "743")
                    {
                        ten_bc = "phieu_thu_741";
                    }
                    try
                    {
                        // A PHIEU_THU_2 entry in the report-kind lookup replaces the branch
                        // default. If the lookup throws, for example when it returns no rows, the
                        // default stays.
                        DataTable kieu_in = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        ten_bc = kieu_in.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {
                    }
                    // Only the preview path calls Show. The other path builds BC_KT with the flag
                    // "1" and does not show it.
                    if (b_kieu == "xem")
                    {
                        BC_KT f = new BC_KT(ds, ten_bc + ".rpt", "");
                        f.Show();
                    }
                    else
                    {
                        BC_KT f = new BC_KT(ds, ten_bc + ".rpt", "1");
                    }
                }
                catch (Exception)
                {
                }
            }

        }
        /// <summary>
        /// Builds a receipt for the one selected grid row and chooses its layout. It previews the
        /// receipt for "xem"; otherwise it passes it to BC_KT with the flag "3".
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt_in = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable danh_sach = new DataTable();
            DataSet ds_bill = new DataSet();
            //----------------
            se_nsd v_nsd = se.Fse_KTRA();
            // Fi_TIM_ROW gives a negative index when no row is selected, which ends the method at
            // the message.
            int row = grid2.Fi_TIM_ROW(gr_lke);
            if (row < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                string ma_id_1 = gr_lke.Rows[row].Cells["so_id"].Value.ToString();
                object[] p_in = { ma_id_1 };
                string f_in = "CPN_PHIEU_THU";
                // Branches 300, 301 and 990 read their receipt from a separate query.
                if (v_nsd.ma_dvi == "300" || v_nsd.ma_dvi == "990" || v_nsd.ma_dvi == "301") f_in = "CPN_PHIEU_THU_300";
                dt_in = dbsql.Fdt_LKE(p_in, f_in);
                //
                //-----------------
                if (v_nsd.ma_dvi == "682" || v_nsd.ma_dvi == "850")
                {
                    // For branches 682 and 850, the tien_chu field is rewritten in place from its
                    // own current value by chuyen.Fs_SO_CHU, with VND and đồng as the other
                    // arguments.
                    dt_in.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt_in.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                //----------------
                dt_in.TableName = "TSO";
                //
                ds_bill.Tables.Add(dt_in.Copy());
                string str_mavach = "ABC123456";
                str_mavach = chuyen.EncodeToCode128(str_mavach, 'C');
                //--------------------------
                string ten_bc = "phieu_thu";
                //------------------
                try
                {
                    // Here the lookup runs first and the branch checks below overwrite its result,
                    // the reverse of bill_ghep. So branches 250–255, 300, 301 and 990 keep their
                    // fixed layouts whatever the lookup holds.
                    DataTable kieu_in = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    ten_bc = kieu_in.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }
                //
                if (v_nsd.ma_dvi == "250" ||
                    v_nsd.ma_dvi == "251" ||
                    v_nsd.ma_dvi == "252" ||
                    v_nsd.ma_dvi == "253" ||
                    v_nsd.ma_dvi == "254" ||
                    v_nsd.ma_dvi == "255"
                    )
                {
                    ten_bc = "phieu_thu_250_1";
                }
                //
                if (v_nsd.ma_dvi == "300" || v_nsd.ma_dvi == "301")
                {
                    ten_bc = "phieu_thu_300_2";
                }
                //
                if (v_nsd.ma_dvi == "990")
                {
                    // Index 0 and index 1 pick the first two 990 layouts. Any other index,
                    // including -1 when nothing is selected, falls through to phieu_thu_990_2.
                    if (mau_in.SelectedIndex == 0)
                    {
                        ten_bc = "phieu_thu_990";
                    }
                    else if (mau_in.SelectedIndex == 1)
                    {
                        ten_bc = "phieu_thu_990_1";
                    }
                    else
                    {
                        ten_bc = "phieu_thu_990_2";
                    }

                }
                //
                if (b_kieu == "xem")
                {
                    //tiep tuc 
                    BC_KT f = new BC_KT(ds_bill, ten_bc + ".rpt", "");
                    // As in bill_ghep, only the preview path shows the report form.
                    f.Show();
                }
                else
                {
                    //tiep tuc 
                    BC_KT f = new BC_KT(ds_bill, ten_bc + ".rpt", "3");
                }
            }
        }



        /// <summary>
        /// Applies the stored column settings for this grid. Each settings row whose ma_cot matches
        /// a column key decides whether that column shows, what its caption is, and how its width
        /// passes to other columns when it is hidden. Columns with no matching settings row keep
        /// their current state.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            se_nsd v_nsd = se.Fse_KTRA();
            // Lets a selection span several cells at once, for example to copy or paste a block of
            // cells.
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            //
            object[] p_grid = { "giao_dich", "gr_lke" };
            DataTable dt_grid = dbsql.Fdt_LKE(p_grid, "CPN_CAU_HINH_GRID");
            try
            {
                // The outer catch swallows any exception and ends the whole pass. A failure on one
                // column therefore leaves every later column untouched.
                foreach (UltraGridColumn col in e.Layout.Bands[0].Columns.All)
                {
                    for (int i = 0; i < dt_grid.Rows.Count; i++)
                    {
                        if (col.Key == dt_grid.Rows[i]["ma_cot"].ToString())
                        {
                            // Only the exact text "false" shows a column. Any other value,
                            // including blank or "False", hides it.
                            if (dt_grid.Rows[i]["an"].ToString() == "false")
                            {
                                //
                                col.Hidden = false;
                                col.Header.Caption = dt_grid.Rows[i]["ten_cot"].ToString();
                                //
                                if (col.Key == "ten_kh")
                                {
                                    // Showing ten_kh sets dchi, ghi_chu and ten_kh to widths of
                                    // 50, 50 and 40.
                                    col.Band.Columns["dchi"].Width = 50;
                                    col.Band.Columns["ghi_chu"].Width = 50;
                                    col.Band.Columns["ten_kh"].Width = 40;
                                }

                            }
                            else
                            {
                                col.Hidden = true;
                                // The matching checkbox is found by the column key, and the search
                                // also looks inside child containers.
                                Control[] v_control = Controls.Find(col.Key, true);
                                //
                                if (col.Key == "phong")
                                {
                                    // A hidden phong splits its width between dchi and ten_kh; a
                                    // 60-wide phong adds 30 to each. Its checkbox must exist here,
                                    // or the index throws into the outer catch.
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += col.Width / 2;
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += col.Width / 2;
                                    v_control[0].Visible = false;
                                }
                                else if (col.Key == "dchi")
                                {
                                    if (v_nsd.ma_dvi == "190")
                                    {
                                        // For branch 190, a hidden dchi gives (2 × width) / 10 to
                                        // each of ten columns, so a 100-wide dchi adds 20 to each
                                        // and 200 in all. For other branches a hidden dchi changes
                                        // no widths, and its checkbox stays visible.
                                        gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += 2 * col.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width += 2 * col.Width / 10;
                                    }
                                }
                                else
                                {
                                    if (v_control != null && v_control.Length != 0)
                                    {
                                        // The checkbox text holds its position number. Checkboxes
                                        // at later positions move left by the hidden column's
                                        // width, and a non-numeric text skips the move.
                                        v_control[0].Visible = false;
                                        try
                                        {
                                            int v_i = int.Parse(v_control[0].Text);
                                            P_OFFSET_LUI(col.Width, v_i);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else
                                    {
                                        // With no checkbox, the checkboxes after position 10 move
                                        // left instead, except for ng_phat, which moves nothing.
                                        if (col.Key != "ng_phat")
                                        {
                                            P_OFFSET_LUI(col.Width, 10);
                                        }
                                    }
                                    // Every hidden column that reaches this point, with or without
                                    // a checkbox, also spreads its width over other columns
                                    // through P_PBO.
                                    P_PBO(col.Width);
                                }

                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Spreads a hidden column's width b_dai over visible columns in units of heso, about one
        /// ninth of b_dai. After each widening, the checkboxes past that position move right by the
        /// amount added. For b_dai 100, heso is 11. ma_kh, kluong, vung_sau and kluong_qd each gain
        /// 11, phong (or dchi) gains 11, dchi gains 33 more, and ghi_chu gains 100 − 77 = 23.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            // The one-ninth share is rounded to a whole number and read back as an int.
            int heso = int.Parse(Math.Round(b_dai / 9, 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += heso;
            P_OFFSET(heso, 2);
            // phong here is the checkbox. Once the layout pass has hidden it along with its
            // column, this share goes to dchi instead.
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += heso;
                P_OFFSET(heso, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += heso;
                P_OFFSET(heso, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += (heso * 3);
            // dchi gains three units, but the checkboxes past position 5 move by only two.
            P_OFFSET(heso * 2, 5);

            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += heso;
            P_OFFSET(heso, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += heso;
            P_OFFSET(heso, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += heso;
            P_OFFSET(heso, 14);
            //
            int gc = (int.Parse(b_dai.ToString()) - heso * 7);
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += gc;
            P_OFFSET(gc, 12);
        }
        /// <summary>
        /// Moves right by b_dai each direct child UltraCheckEditor whose text parses to a number
        /// greater than b_vtri. Controls inside nested containers are not visited. A checkbox with
        /// non-numeric text throws inside the try and is skipped.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (Control p_control in Controls)
            {
                if (p_control is UltraCheckEditor)
                {
                    try
                    {
                        int v_i = int.Parse(p_control.Text);
                        if (v_i > b_vtri)
                        {
                            p_control.Left += b_dai;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
        }
        /// <summary>
        /// Uses the same scan and position rule as P_OFFSET but moves the checkboxes left. The
        /// layout pass calls it when a column with a numbered checkbox is hidden.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control p_control in Controls)
            {
                if (p_control is UltraCheckEditor)
                {
                    try
                    {
                        int v_i = int.Parse(p_control.Text);
                        if (v_i > b_vtri)
                        {
                            p_control.Left -= b_dai;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Passes the pt_tt checkbox to chon_cot, as pt_tt_CheckedChanged does.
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
        /// Sets the edit state of the whole cod column before a cell activates, based on the active
        /// row, so the column follows whichever row was entered last. Only rows with a so_id, and
        /// only branches 740, 300, 301 and 990, are affected.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            se_nsd v_nsd = se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (v_nsd.ma_dvi == "740")
                {
                    // A "C" answer from lenh.FQL_HOI_Q for the Q right lets cod be edited in every
                    // row.
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        // Without that right, cod locks once it holds a value. "0" or blank stays
                        // editable, while any other text, such as "150000" or even "0.00",
                        // disables it. The single & evaluates both tests.
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" &
                             gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != ""
                            ) gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
                if (v_nsd.ma_dvi == "300" || v_nsd.ma_dvi == "990" || v_nsd.ma_dvi == "301")
                {
                    // Branches 300, 301 and 990 use the same rule, checked against the H right.
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "H") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" &
                             gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != ""
                            ) gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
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
            // Passes an empty kind string to bill_a5_ttiep.
            bill_a5_ttiep("");
        }

        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            // Every change to the status text reapplies the column toggles.
            CT_TREO();
        }
        /// <summary>
        /// Sets the column checkboxes from the status and then pushes each one to the grid through
        /// chon_cot. "Treo" clears them and locks the vat cells. Any other status checks them only
        /// when b_so_id_sdbs is "0", so a voucher being edited keeps its current toggles.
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
                // vat cells are locked only by this branch; the other branch does not unlock them.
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
            //
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            //
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
            chon_cot(kgia, gr_lke);
        }
        /// <summary>
        /// Switches the checkboxes between an international set and a domestic set based on tn_qt.
        /// "QT" unchecks the domestic price and area fields, locks the vat cells and sets the
        /// currency to USD if ma_nt is enabled. Any other value checks the domestic set and sets
        /// VND.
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
                // The branch enables ma_nt just above, so VND is always written here.
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "VND";
                }
            }
            // Pushes each checkbox to the grid. Unlike CT_TREO, this list includes vung_sau.
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            //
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

        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When a saved voucher is being edited, choosing a rate table sets the first grid
            // row's cuoc_phat to "-1". A fresh voucher is left as it is. The grid must have at
            // least one row.
            if (b_so_id_sdbs != "0")
            {
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }
        }

        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the voucher's three detail tables in a fixed order: index 0 holds the grid rows,
        /// index 1 feeds se.ket_qua and index 2 feeds se.dv_gt. KTRA_BILL_SDBS reads them by index,
        /// so the order must not change.
        /// </summary>
        private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {

            DataSet ds = new DataSet();
            object[] p_ctu = { b_so_id_ctu, b_so_id };
            DataTable dt_pho = dbsql.Fdt_LK_DR(p_ctu, "CPN_CTU_CHI_TIET_300");
            ds.Tables.Add(dt_pho);
            DataTable dt_pho_1 = dbsql.Fdt_LK_DR(p_ctu, "CPN_CTU_CHI_TIET_1_2");
            ds.Tables.Add(dt_pho_1);
            DataTable dt_pho_2 = dbsql.Fdt_LK_DR(p_ctu, "CPN_CTU_CHI_TIET_1_3");
            ds.Tables.Add(dt_pho_2);

            return ds;
        }
        /// <summary>
        /// Has the same three-table shape and order as P_CTU_CT; only the first table comes from a
        /// different query.
        /// </summary>
        private DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {
            DataSet ds = new DataSet();
            object[] p_ctu = { b_so_id_ctu, b_so_id };
            DataTable dt_pho = dbsql.Fdt_LK_DR(p_ctu, "CPN_CTU_CHI_TIET_EXCEL_2_1");
            ds.Tables.Add(dt_pho);
            DataTable dt_pho_1 = dbsql.Fdt_LK_DR(p_ctu, "CPN_CTU_CHI_TIET_1_2");
            ds.Tables.Add(dt_pho_1);
            DataTable dt_pho_2 = dbsql.Fdt_LK_DR(p_ctu, "CPN_CTU_CHI_TIET_1_3");
            ds.Tables.Add(dt_pho_2);

            return ds;
        }

        /// <summary>
        /// Loads a voucher's details into the form. If b_so_id_sdbs is set and the grid already has
        /// rows, it appends: the shared tables get the new rows, the header fields lock, and the
        /// rows go to bang_ultra with flag 1. Otherwise it does a fresh load that fills the header
        /// from the first row, replaces the shared tables and rebinds the grid. Both paths end by
        /// binding the grid and reapplying the toggles. Any exception is shown in full.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {
                se_nsd v_nsd = se.Fse_KTRA();
                //
                int v_sl = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                // An id of "0" means the voucher comes from the active row of gr_ctu, which must
                // then have one. The chosen id is kept in the b_so_id_ctu field.
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                //
                DataTable dt1 = ds.Tables[1].Copy();
                bang.P_DON(ref dt1, "so_cod");
                //
                DataTable dt = ds.Tables[0]; //so_hieu, ng_nhan, dchi_nhan, dt_nhan, kluong, tui_so, loai_bp, cuoc_chinh, ten_tat, stt_px, ma_dvi_htai , vat, dvu1, phong ma_nt 
                if (v_nsd.ma_dvi == "190")
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Branch 190 replaces each ma_kh with the result of P_HOI_TEN_TAT before
                        // display.
                        dt.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dt.Rows[i]["ma_kh"].ToString());
                    }
                }
                //-------------------- them vao
                if (b_so_id_sdbs != "0" & v_sl > 0)
                {

                    //
                    try
                    {
                        // Each append has its own try, so a failure in one does not block the
                        // other.
                        if (ds.Tables[1].Rows.Count > 0) bang.P_THEM_HANG(ref se.ket_qua, dt1);
                    }
                    catch
                    {

                    }
                    try
                    {
                        if (ds.Tables[2].Rows.Count > 0) bang.P_THEM_HANG(ref se.dv_gt, ds.Tables[2]);
                    }
                    catch
                    {
                    }
                    // The outer condition already requires v_sl > 0, so this block always runs on
                    // the append path.
                    if (v_sl > 0)
                    {
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;

                    }
                    // These three columns are dropped before binding. The fresh-load path drops
                    // them too, but only after reading ma_nt and gio_nh.
                    bang.P_BO_COT(ref dt, "gio_nh");
                    bang.P_BO_COT(ref dt, "ma_nt");
                    bang.P_BO_COT(ref dt, "ma_tke");
                    //                
                    bang.bang_ultra(ref ultraDataSource1, dt, 1);
                }
                else
                {
                    //-------------------
                    string v_tchinh = dt.Rows[0]["ten_ctu"].ToString();
                    //          
                    tui_so.Value = chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                    //

                    if (dt.Rows[0]["vat"].ToString() == "0")
                    {
                        if (v_nsd.ma_dvi == "150" ||
                            v_nsd.ma_dvi == "170" ||
                            v_nsd.ma_dvi == "171" ||
                            v_nsd.ma_dvi == "720"
                            )
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }
                    }
                    else chk_vat.Checked = true;
                    if (v_nsd.ma_dvi == "640") chk_vat.Checked = true;
                    //
                    try
                    {
                        // The tables are cleared first and copied after. When a query returns no
                        // rows, the shared table stays empty and keeps none of the previous
                        // voucher's rows.
                        se.ket_qua.Rows.Clear();

                    }
                    catch
                    {
                    }
                    //
                    try
                    {
                        se.dv_gt.Rows.Clear();
                    }
                    catch
                    {
                    }
                    //
                    if (ds.Tables[1].Rows.Count > 0) se.ket_qua = dt1.Copy();
                    if (ds.Tables[2].Rows.Count > 0) se.dv_gt = ds.Tables[2].Copy();
                    //
                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                    }
                    //

                    try
                    {
                        string ma_nt1 = dt.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = ma_nt1;
                        // A two-character ma_tinh sets tn_qt to QT. Otherwise tn_qt keeps its
                        // current text.
                        if (dt.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                        }
                        else
                        {
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        knoi.SelectedValue = dt.Rows[0]["knoi"].ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        // A blank or unreadable gio_nh falls back to the current time as HH:mm.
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
                    //
                    bang.P_BO_COT(ref dt, "gio_nh");
                    bang.P_BO_COT(ref dt, "ma_nt");
                    bang.P_BO_COT(ref dt, "ma_tke");
                    //
                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                    if (ma_nt.Text == "USD")
                    {
                        // USD amounts get a longer format on six money columns: "###.###.###.##"
                        // for branch 231 and "###.###.###.####" for every other branch.
                        string v_f = "###.###.###";
                        if (v_nsd.ma_dvi == "231") v_f += ".##";
                        else v_f += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = v_f;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = v_f;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = v_f;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = v_f;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = v_f;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = v_f;
                    }


                    ten_ctu.Text = v_tchinh;
                    bang.bang_ultra(ref ultraDataSource1, dt);
                    if (trang_thai.Text != "Treo")
                    {
                        // gr_sua runs only when the status is not Treo.
                        gr_sua(gr_lke);
                    }
                    //-------------

                    ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                    string v_ngay_moi = dt.Rows[0]["ngay_ht"].ToString();
                    // Rearranges the eight-character ngay_ht into characters 6–7, then 4–5, then
                    // 0–3, turning year-month-day into day-month-year. A shorter value throws into
                    // the outer catch.
                    ngay_nh.Text = v_ngay_moi.Substring(6, 2) + v_ngay_moi.Substring(4, 2) + v_ngay_moi.Substring(0, 4);
                    //--------
                    se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                }
                //                
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
                // CT_TREO runs last, so the toggles match the status once the grid holds its new
                // data.
                CT_TREO();
                // Branches 740, 741 and 743 also run AN_HIEN_740 after the load.
                if (v_nsd.ma_dvi == "740" || v_nsd.ma_dvi == "741" || v_nsd.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void BILL_HOAN_CT(string b_so_hieu)
        {
        }














    }
}
