/*
 * Drives the shipment grid of a counter form: it prints or previews receipts, shapes the grid's
 * columns and the check editors above them, gates COD editing, and loads a voucher for editing.
 * Receipts print one voucher per page through bill_a5, or two vouchers side by side through
 * bill_ghep. Each picks a Crystal report name from the user's ma_dvi code and a PBP_KIEU_BC
 * lookup. Column layout comes from CPN_CAU_HINH_GRID rows: P_PBO hands a hidden column's width to
 * other columns, and P_OFFSET and P_OFFSET_LUI slide the check editors whose Text holds a position
 * number. KTRA_BILL_SDBS loads a voucher's three tables from P_CTU_CT and, depending on
 * b_so_id_sdbs, either replaces or appends to ultraDataSource1, se.ket_qua and se.dv_gt, then
 * reapplies CT_TREO.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Management;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : fnhap
    {

        /// <summary>
        /// Prints or previews receipts two per page. Selected grid rows are taken in pairs, and the
        /// loop steps by two. With four rows it pairs rows 0 and 1, then 2 and 3. With three rows
        /// the last pass pairs row 2 with itself. b_kieu "xem" opens a preview; any other value
        /// builds the report with the "1" flag.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            se.se_nsd nsd_hien_tai = se.Fse_KTRA();
            DataSet ds_kg = new DataSet();
            DataTable dt_1 = new DataTable();
            DataTable dt_2 = new DataTable();
            DataTable dt_print = new DataTable();
            // printer
            string printerName = "";
            // The dialog is shown before the selection is checked, so it appears even when no row
            // is chosen.
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                printerName = printDocument1.PrinterSettings.PrinterName;
            }
            // The table takes the grid's column structure and is then filled by grid2.P_THEM_CHON.
            // An empty result stops the method before anything is printed.
            DataTable dt_DanhSachPhieuDaChon = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dt_DanhSachPhieuDaChon, gr_lke);
            string soluongin_tmp = so_in.Value.ToString();
            // selected rows of gr_lke
            if (dt_DanhSachPhieuDaChon.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }

            for (int i = 0; i < dt_DanhSachPhieuDaChon.Rows.Count; i++)
            {
                try
                {


                string so_id = dt_DanhSachPhieuDaChon.Rows[i]["so_id"].ToString();
                object[] obj_so_id = { so_id };
                dt_1 = dbsql.Fdt_LKE(obj_so_id, "CPN_PHIEU_THU");

                // create
                if (i+1 != dt_DanhSachPhieuDaChon.Rows.Count)
                {
                    // A partner row exists while i+1 is still inside the table.
                    string so_id_1 = dt_DanhSachPhieuDaChon.Rows[i + 1]["so_id"].ToString();
                    object[] obj_1 = { so_id_1 };
                    dt_2 = dbsql.Fdt_LKE(obj_1, "CPN_PHIEU_THU");

                    for (int j = 0; j < dt_1.Columns.Count; j++)
                    {
                        // Every column of dt_2 gets a "_1" suffix, so so_id becomes so_id_1,
                        // keeping the two vouchers' fields apart when dt_2 is passed with dt_1 to
                        // bang.P_THEM_COL. The loop bound is dt_1's column count, so both tables
                        // are expected to share the CPN_PHIEU_THU columns.
                        bang.P_DOI_TENCOL(ref dt_2, dt_2.Columns[j].ColumnName.ToString(), dt_2.Columns[j].ColumnName.ToString() + "_1");
                    }
                    // Together with the loop's own i++, this moves past the partner row.
                    i++; // update next loop
                    bang.P_THEM_COL(ref dt_1, dt_2, 0);
                }
                else
                {
                    // Reached only for the last row when the count is odd; the same so_id is
                    // loaded again as its own partner.
                    string so_id_1 = dt_DanhSachPhieuDaChon.Rows[i]["so_id"].ToString();
                    object[] obj_1 = { so_id_1 };
                    dt_2 = dbsql.Fdt_LKE(obj_1, "CPN_PHIEU_THU");

                    for (int j = 0; j < dt_1.Columns.Count; j++)
                    {
                        bang.P_DOI_TENCOL(ref dt_2, dt_2.Columns[j].ColumnName.ToString(), dt_2.Columns[j].ColumnName.ToString() + "_1");
                    }
                    // Pushes i past the end so the loop stops after this pass.
                    i++;
                    bang.P_THEM_COL(ref dt_1, dt_2, 0);
                }

                // print
                     dt_1.TableName = "TSO";
                    // Each pair gets a fresh DataSet holding a copy of the table named TSO.
                    ds_kg = new DataSet();
                    ds_kg.Tables.Add(dt_1.Copy());

                    // The ma_dvi code sets a default report name; codes not listed keep
                    // phieu_thu_490.
                    string ma_tat = "phieu_thu_490";
                    if (nsd_hien_tai.ma_dvi == "490" || nsd_hien_tai.ma_dvi == "491")
                    {
                        ma_tat = "phieu_thu_490";
                    }
                    else if (nsd_hien_tai.ma_dvi == "740")
                    {
                        ma_tat = "phieu_thu_740";
                    }
                    else if (nsd_hien_tai.ma_dvi == "741" || nsd_hien_tai.ma_dvi == "743")
                    {
                        ma_tat = "phieu_thu_741";
                    }

                    // report form name
                    try
                    {
                        // A row from PBP_KIEU_BC for PHIEU_THU_2 overrides the code-based choice
                        // above. If the lookup throws, for example on an empty result, the
                        // code-based name stays.
                        DataTable dtFormReport = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        ma_tat = dtFormReport.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }

                    if (b_kieu == "xem")
                    {
                        // preview form
                        BC_KT view = new BC_KT(ds_kg, ma_tat + ".rpt", "");
                        view.Show();
                    }
                    else
                    {
                        // direct print
                        BC_KT print = new BC_KT(ds_kg, ma_tat + ".rpt", "1");
                    }

                    
                }
                catch (Exception ex)
                {
                    // A failure on one pair moves on to the next pass instead of ending the
                    // remaining prints.
                    continue;
                }
            }
        }

        /// <summary>
        /// Prints or previews one receipt for the single row found by grid2.Fi_TIM_ROW. The report
        /// name comes from a chain of overrides in which later checks win: the PBP_KIEU_BC lookup
        /// for PHIEU_THU, then codes 250 to 255, then 300, then a preview for 700 or 701, and
        /// finally code 802 with a print count of 2. A 300 user always gets phieu_thu_300_2, and an
        /// 802 user printing two copies gets phieu_thu_802_1.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet ds_tu = new DataSet();
            DataTable dtable = new DataTable();
            DataTable dt_1 = new DataTable();
            DataTable dt_2 = new DataTable();
            DataSet ds_kg = new DataSet();

            // get logon infomation
            se.se_nsd nsd_hien_tai = se.Fse_KTRA();

            // get data
            int so_row = grid2.Fi_TIM_ROW(gr_lke);

            // A negative index means no row is chosen.
            if (so_row < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }

            string so_id = gr_lke.Rows[so_row].Cells["so_id"].Value.ToString();
            object[] obj_so_id = { so_id };
            string ten_thu_tuc = "CPN_PHIEU_THU";
            // Code 300 reads its receipt data from a separate procedure.
            if (nsd_hien_tai.ma_dvi == "300") ten_thu_tuc = "CPN_PHIEU_THU_300";

            dtable = dbsql.Fdt_LKE(obj_so_id, ten_thu_tuc);

            // 682, 850: so chu
            if (nsd_hien_tai.ma_dvi == "682" || nsd_hien_tai.ma_dvi == "850")
            {
                // Only row 0 is rewritten, so one row per voucher is expected. Its tien_chu value
                // is passed to chuyen.Fs_SO_CHU together with VND and đồng.
                dtable.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dtable.Rows[0]["tien_chu"].ToString(), "đồng");
            }

            // print
            dtable.TableName = "TSO";
            // The copy under the name TSO is what the report receives.
            ds_kg.Tables.Add(dtable.Copy());

            // barcode
            string ma_vach = "ABC123456";
            ma_vach = chuyen.EncodeToCode128(ma_vach, 'C');
            // form number
            string ma_tat = "phieu_thu";
            // If this lookup fails, ma_tat stays phieu_thu unless a code check below replaces it.
            try
            {
                DataTable dtFormReport = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                ma_tat = dtFormReport.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            if (nsd_hien_tai.ma_dvi == "250" || nsd_hien_tai.ma_dvi == "251" || nsd_hien_tai.ma_dvi == "252" ||
                nsd_hien_tai.ma_dvi == "253" || nsd_hien_tai.ma_dvi == "254" || nsd_hien_tai.ma_dvi == "255")
            {
                ma_tat = "phieu_thu_250_1";
            }

            if (nsd_hien_tai.ma_dvi == "300")
            {
                ma_tat = "phieu_thu_300_2";
            }

            // Applies only to previews; printing from 700 or 701 keeps the earlier name.
            if (b_kieu == "xem" & (nsd_hien_tai.ma_dvi == "700" || nsd_hien_tai.ma_dvi == "701") )
            {
                ma_tat = "phieu_thu_700_xem";
            }

            // Only the exact text "2" from so_in selects the 802 layout below.
            string soluongin_tmp = ((so_in.Value).ToString());

            // 802: SP so luongin
            if (nsd_hien_tai.ma_dvi == "802" & soluongin_tmp == "2")
            {
                ma_tat = "phieu_thu_802_1";
            }

            // "xem" shows a preview window; any other value builds the report with flag "3",
            // unlike the "1" used for paired receipts.
            if (b_kieu == "xem")
            {
                // preview form
                BC_KT view = new BC_KT(ds_kg, ma_tat + ".rpt", "");
                view.Show();
            }
            else
            {
                // direct print
                BC_KT print = new BC_KT(ds_kg, ma_tat + ".rpt", "3");
            }
        }

        /// <summary>
        /// Applies per-column settings from CPN_CAU_HINH_GRID whenever the grid lays out. Every
        /// config row is compared with every column by exact key. An "an" value of the string
        /// "false" shows the column with ten_cot as its header. Any other value hides the column,
        /// hands its width to other columns and hides the same-named control on the form.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            se.se_nsd nsd_hien_tai = se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            object[] elements = { "giao_dich", "gr_lke" };
            DataTable dt_cauhinh = dbsql.Fdt_LKE(elements, "CPN_CAU_HINH_GRID");

            // A single try wraps the whole pass, so an exception, such as a column key missing
            // from the band, ends processing for all remaining columns with no message.
            try
            {
                foreach (UltraGridColumn u in e.Layout.Bands[0].Columns.All)
                {
                    for (int i = 0; i < dt_cauhinh.Rows.Count; i++)
                    {
                        if (u.Key == dt_cauhinh.Rows[i]["ma_cot"].ToString())
                        {
                            if (dt_cauhinh.Rows[i]["an"].ToString() == "false")
                            {
                                u.Hidden = false;
                                u.Header.Caption = dt_cauhinh.Rows[i]["ten_cot"].ToString();
                                // A visible ten_kh sets the three text columns to fixed widths,
                                // replacing any width added to them earlier in the pass.
                                if (u.Key == "ten_kh")
                                {
                                    u.Band.Columns["dchi"].Width = 50;
                                    u.Band.Columns["ghi_chu"].Width = 50;
                                    u.Band.Columns["ten_kh"].Width = 40;
                                }
                            }
                            else
                            {
                                u.Hidden = true;
                                // Finds controls by the column key as their name, searching nested
                                // containers too.
                                Control[] cs = this.Controls.Find(u.Key, true);
                                if (u.Key == "phong")
                                {
                                    // Splits the hidden phong width between dchi and ten_kh; with
                                    // integer division, a width of 81 gives 40 to each.
                                    this.gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += u.Width / 2;
                                    this.gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += u.Width / 2;
                                    cs[0].Visible = false;
                                }
                                else if (u.Key == "dchi")
                                {
                                    if (nsd_hien_tai.ma_dvi == "190")
                                    {
                                        // For code 190 only, each of these ten columns gains
                                        // 2*width/10, so a hidden dchi of width 100 adds 20 to
                                        // each. Other codes leave all widths unchanged when dchi
                                        // is hidden.
                                        this.gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width += 2 * u.Width / 10;
                                        this.gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width += 2 * u.Width / 10;
                                        this.gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width += 2 * u.Width / 10;
                                        this.gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width += 2 * u.Width / 10;
                                        this.gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width += 2 * u.Width / 10;
                                        this.gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width += 2 * u.Width / 10;
                                        this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width += 2 * u.Width / 10;
                                        this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width += 2 * u.Width / 10;
                                        this.gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += 2 * u.Width / 10;
                                        this.gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width += 2 * u.Width / 10;
                                    }
                                }
                                else
                                {
                                    if (cs != null && cs.Length != 0)
                                    {
                                        cs[0].Visible = false;
                                        try
                                        {
                                            // The control's Text holds its position in the row of
                                            // check editors. Editors after that position move left
                                            // by the hidden column's width. Text that is not a
                                            // number is ignored by the catch.
                                            int vt = int.Parse(cs[0].Text);
                                            P_OFFSET_LUI(u.Width, vt);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else
                                    {
                                        // Without a matching control, editors after position 10
                                        // move left, except when the column is ng_phat.
                                        if (u.Key != "ng_phat")
                                        {
                                            P_OFFSET_LUI(u.Width, 10);
                                        }
                                    }
                                    // Runs for every hidden column not handled above, whether or
                                    // not a control matched.
                                    P_PBO(u.Width);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Spreads a freed width b_dai over the remaining columns and moves the check editors to
        /// follow. ml is b_dai/9 rounded. ma_kh, phong or dchi, kluong, vung_sau and kluong_qd each
        /// gain ml, dchi gains a further 3*ml, and ghi_chu takes b_dai - 7*ml. For b_dai 100, ml is
        /// 11, ghi_chu gains 23, and editors past position 5 shift by 22. b_dai must be a whole
        /// number or int.Parse throws.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            // Doi tam thoi
            int ml = int.Parse(Math.Round(b_dai / 9, 0).ToString());
            this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += ml;
            P_OFFSET(ml, 2);
            // phong's editor is hidden once its column was hidden during layout, and in that case
            // this share goes to dchi.
            if (phong.Visible)
            {
                this.gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += ml;
                P_OFFSET(ml, 3);
            }
            else
            {
                this.gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += ml;
                P_OFFSET(ml, 3);
            }
            this.gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += ml * 3;
            P_OFFSET(ml * 2, 5);
            this.gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += ml;
            P_OFFSET(ml, 7);
            this.gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += ml;
            P_OFFSET(ml, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += ml;
            P_OFFSET(ml, 14);

            int do_lech = int.Parse(b_dai.ToString()) - ml * 7;
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += do_lech;
            P_OFFSET(do_lech, 12);



        }

        /// <summary>
        /// Moves right by b_dai each UltraCheckEditor whose Text parses to a number above b_vtri.
        /// For b_vtri 3, editors numbered 4 and up move and the rest stay. Only direct children in
        /// this.Controls are scanned.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (Control a in this.Controls)
            {
                if (a is UltraCheckEditor)
                {
                    try
                    {
                        int i = int.Parse(a.Text);
                        if (i > b_vtri)
                        {
                            a.Left += b_dai;
                        }
                    }
                    catch (Exception ex) { }
                }
            }
        }
        /// <summary>
        /// Works like P_OFFSET but moves the same editors left; layout calls it when a column is
        /// hidden.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control a in this.Controls)
            {
                if (a is UltraCheckEditor)
                {
                    try
                    {
                        int i = int.Parse(a.Text);
                        if (i > b_vtri)
                        {
                            a.Left -= b_dai;
                        }
                    }
                    catch (Exception ex) { }
                }
            }
        }



        #region su kien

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
        /// For codes 740 and 300 only, decides on each activation whether the cod column may be
        /// edited. A "C" answer from lenh.FQL_HOI_Q, asked with Q for 740 and H for 300, always
        /// allows editing. Otherwise editing is blocked when the active row's cod is neither "0"
        /// nor blank: cod 50000 disables, cod 0 allows. The setting applies to the whole column
        /// until the next activation changes it.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            se.se_nsd nsd_hien_tai = se.Fse_KTRA();
            // Reads gr_lke.ActiveRow, which must be non-null here. Rows with a blank so_id leave
            // the column's activation as last set.
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {

                // neu gan COD - ngan ko cho sua
                if (nsd_hien_tai.ma_dvi == "740")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        // Neu co gan COD
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }

                if (nsd_hien_tai.ma_dvi == "300")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "H") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        // Neu co gan COD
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
            bill_a5_ttiep("");
        }

        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }

        /// <summary>
        /// Sets the column check editors for the current status, then pushes each one to the grid
        /// through chon_cot. Status Treo unticks them all and disables the vat column. Any other
        /// status reticks them only when b_so_id_sdbs is "0"; otherwise existing ticks are kept.
        /// The chon_cot list runs in every case and includes tinh, kluong and ng_nhan, whose ticks
        /// this method never changes.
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
                this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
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
                    ghi_chu.Checked = true;
                    pt_tt.Checked = true;
                    cuoc_bs.Enabled = true;
                    cuoc_chinh.Checked = true;
                    dthu.Enabled = true;
                    ma_nt.Enabled = true;
                    ngay_nh.Enabled = true;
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
            chon_cot(ng_nhan, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }
        /// <summary>
        /// When tn_qt is "QT", keeps bill_dtac and dchi ticked, unticks the listed cost and
        /// location columns, disables vat and sets the currency to USD if ma_nt is enabled.
        /// Otherwise it ticks the full set, enables ma_nt and sets VND. Every listed editor is then
        /// applied through chon_cot.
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
                this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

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
                // ma_nt was enabled just above, so VND is always written on this path.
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
        /// While b_so_id_sdbs is not "0", any rate table change writes "-1" into the first row's
        /// cuoc_phat, so the grid must hold at least one row.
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
        /// Loads a voucher's three tables in a fixed order that callers index by position. Table 0
        /// comes from CPN_CTU_CHI_TIET_2_1, or its _hoptien variant for code 920; table 1 from
        /// _1_2; table 2 from _1_3. Each procedure gets both ids in the same argument array.
        /// </summary>
        private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            se.se_nsd nsd_hien_tai = se.Fse_KTRA();
            DataSet ket_qua = new DataSet();
            object[] boo = { b_so_id_ctu, b_so_id };

            if (nsd_hien_tai.ma_dvi == "920")
            {
                DataTable dt1 = dbsql.Fdt_LK_DR(boo, "CPN_CTU_CHI_TIET_2_1_hoptien");
                ket_qua.Tables.Add(dt1);
            }
            else
            {
                DataTable dt1 = dbsql.Fdt_LK_DR(boo, "CPN_CTU_CHI_TIET_2_1");
                ket_qua.Tables.Add(dt1);
            }

            DataTable dt2 = dbsql.Fdt_LK_DR(boo, "CPN_CTU_CHI_TIET_1_2");
            ket_qua.Tables.Add(dt2);
            DataTable dt3 = dbsql.Fdt_LK_DR(boo, "CPN_CTU_CHI_TIET_1_3");
            ket_qua.Tables.Add(dt3);
            return ket_qua;

        }

        /// <summary>
        /// Same three-table layout as P_CTU_CT, but table 0 comes from the EXCEL procedure with no
        /// code-based switch.
        /// </summary>
        private DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {
            DataSet ket_qua = new DataSet();
            object[] boo = { b_so_id_ctu, b_so_id };


            DataTable dt1 = dbsql.Fdt_LK_DR(boo, "CPN_CTU_CHI_TIET_EXCEL_2_1");
            ket_qua.Tables.Add(dt1);

            DataTable dt2 = dbsql.Fdt_LK_DR(boo, "CPN_CTU_CHI_TIET_1_2");
            ket_qua.Tables.Add(dt2);
            DataTable dt3 = dbsql.Fdt_LK_DR(boo, "CPN_CTU_CHI_TIET_1_3");
            ket_qua.Tables.Add(dt3);
            return ket_qua;

        }

        /// <summary>
        /// Loads a voucher into the grid. b_id_ctu "0" takes the voucher id from gr_ctu's active
        /// row; any other value is used as given, and either way it is stored in b_so_id_ctu. When
        /// b_so_id_sdbs is not "0" and ultraDataSource1 already has rows, the new rows are appended
        /// and header inputs are locked. Otherwise the header controls are filled from row 0 and
        /// se.ket_qua and se.dv_gt are replaced. Any exception is shown in full in a message box.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {
                se.se_nsd nsd_hien_tai = se.Fse_KTRA();
                // The row count is taken before loading and decides between appending and a fresh
                // load.
                int so_dong_kt = this.ultraDataSource1.Rows.Count;
                this.gr_lke.Enabled = true;
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                    b_so_id_ctu = b_id_ctu;
                DataSet ds_ctu_ct = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt_ketqua = ds_ctu_ct.Tables[1].Copy();
                // Table 1 is copied and passed to bang.P_DON with so_cod. The original table is
                // still used for the row-count checks below.
                bang.P_DON(ref dt_ketqua, "so_cod");
                DataTable dt_ctu = ds_ctu_ct.Tables[0];
                if (nsd_hien_tai.ma_dvi == "190")
                {
                    for (int i = 0; i < dt_ctu.Rows.Count; i++)
                    {
                        // For code 190, each ma_kh is replaced with the result of P_HOI_TEN_TAT
                        // before binding.
                        dt_ctu.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dt_ctu.Rows[i]["ma_kh"].ToString());
                    }
                }
                if (b_so_id_sdbs != "0" & so_dong_kt > 0)
                {
                    try
                    {
                        // Only non-empty tables are appended, and a failure in either append is
                        // swallowed so the grid still loads.
                        if (ds_ctu_ct.Tables[1].Rows.Count > 0)
                            bang.P_THEM_HANG(ref se.ket_qua, dt_ketqua);
                    }
                    catch { }
                    try
                    {
                        if (ds_ctu_ct.Tables[2].Rows.Count > 0)
                            bang.P_THEM_HANG(ref se.dv_gt, ds_ctu_ct.Tables[2]);
                    }
                    catch { }

                    if (so_dong_kt > 0)
                    {
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }
                    // These columns are dropped before binding, and on this append path bang_ultra
                    // gets the extra argument 1.
                    bang.P_BO_COT(ref dt_ctu, "gio_nh");
                    bang.P_BO_COT(ref dt_ctu, "ma_nt");
                    bang.P_BO_COT(ref dt_ctu, "ma_tke");
                    bang.bang_ultra(ref ultraDataSource1, dt_ctu, 1);
                }
                else
                {
                    // Row 0 is read directly, so an empty result lands in the outer catch.
                    string ten_ctu1 = dt_ctu.Rows[0]["ten_ctu"].ToString();

                    tui_so.Value = chuyen.OBJ_N(dt_ctu.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt_ctu.Rows[0]["ma_dvi_htai"].ToString();

                    // If vat is "0", chk_vat is ticked only for codes 150, 170, 171 and 720. Any
                    // other vat value ticks it, and code 640 always ends ticked.
                    if (dt_ctu.Rows[0]["vat"].ToString() == "0")
                    {
                        if (nsd_hien_tai.ma_dvi == "150" || nsd_hien_tai.ma_dvi == "170" || nsd_hien_tai.ma_dvi == "171" || nsd_hien_tai.ma_dvi == "720")
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }
                    }
                    else chk_vat.Checked = true;
                    if (nsd_hien_tai.ma_dvi == "640") chk_vat.Checked = true;

                    try
                    {
                        // Clearing first means that when the new voucher has no such rows,
                        // se.ket_qua stays empty instead of keeping the previous voucher's rows.
                        se.ket_qua.Rows.Clear();
                    }
                    catch
                    { }

                    try
                    {
                        se.dv_gt.Rows.Clear();
                    }
                    catch
                    { }

                    if (ds_ctu_ct.Tables[1].Rows.Count > 0)
                        se.ket_qua = dt_ketqua.Copy();
                    if (ds_ctu_ct.Tables[2].Rows.Count > 0)
                        se.dv_gt = ds_ctu_ct.Tables[2].Copy();

                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = dt_ctu.Rows[0]["ng_nhan"].ToString();
                    }

                    try
                    {
                        string ma_nt1 = dt_ctu.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = (ma_nt1);
                        // A two-character ma_tinh switches tn_qt to QT; a longer one leaves tn_qt
                        // unchanged.
                        if (dt_ctu.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                        }
                    }
                    catch
                    { }

                    try
                    {
                        knoi.SelectedValue = dt_ctu.Rows[0]["knoi"].ToString();
                    }
                    catch
                    { }
                    try
                    {
                        // A blank or failing gio_nh falls back to the current time in HH:mm.
                        gio_nh.Text = dt_ctu.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = DateTime.Now.ToString("HH:mm");
                    }

                    // gio_nh, ma_nt and ma_tke are dropped only after being read into their
                    // controls, so they never reach the grid source.
                    bang.P_BO_COT(ref dt_ctu, "gio_nh");
                    bang.P_BO_COT(ref dt_ctu, "ma_nt");
                    bang.P_BO_COT(ref dt_ctu, "ma_tke");

                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt_ctu.Rows[0]["nsd"]);

                    if (ma_nt.Text == "USD")
                    {
                        // For USD, the money columns get a grouped format with 2 decimals for code
                        // 231 and 4 for all others, giving "###.###.###.##" for 231.
                        string format_cuoc = "###.###.###";
                        if (nsd_hien_tai.ma_dvi == "231") format_cuoc += ".##"; else format_cuoc += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = format_cuoc;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format_cuoc;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = format_cuoc;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = format_cuoc;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format_cuoc;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = format_cuoc;
                    }

                    ten_ctu.Text = ten_ctu1;
                    bang.bang_ultra(ref ultraDataSource1, dt_ctu);

                    if (trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }

                    ma_bcuoc.SelectedValue = dt_ctu.Rows[0]["bang_cuoc"].ToString();
                    string date_format = dt_ctu.Rows[0]["ngay_ht"].ToString();
                    // ngay_ht is expected as yyyyMMdd text of at least eight characters and is
                    // rearranged to ddMMyyyy; shorter text throws into the outer catch.
                    ngay_nh.Text = date_format.Substring(6, 2) + date_format.Substring(4, 2) + date_format.Substring(0, 4);
                    // get tien uu tien
                    se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                }
                // Both paths end here: binding, then chung_tu_tong and grid2.P_DAT_STT on the
                // grid, then CT_TREO so the ticks match the status, then the visibility setup for
                // codes 740, 741 and 743 or for 802.
                this.gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
                CT_TREO();
                if (nsd_hien_tai.ma_dvi == "740" || nsd_hien_tai.ma_dvi == "741" || nsd_hien_tai.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                if (nsd_hien_tai.ma_dvi == "802")
                {
                    AN_HIEN_802();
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
        #endregion su kien

    }
}
