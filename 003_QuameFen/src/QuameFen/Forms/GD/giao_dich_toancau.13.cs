/*
 * Lays out the gr_lke grid and the row of numbered checkbox editors above it, and loads an
 * existing bill into the form. When the grid layout initializes, per-column settings from the
 * CPN_CAU_HINH_GRID query hide or rename columns. The width of each hidden column is handed to the
 * visible ones, and P_OFFSET and P_OFFSET_LUI move every checkbox whose Text holds a position
 * number so it stays over its column. CT_TREO and CT_QT set groups of checkboxes and then pass
 * each one to chon_cot with gr_lke. KTRA_BILL_SDBS reads three tables through P_CTU_CT, writes
 * them into the shared se.ket_qua and se.dv_gt tables and binds ultraDataSource1 to the grid.
 * Other handlers lock or unlock the cod cell by unit code, open a template workbook chosen by unit
 * code, and call ctu_moi from key and focus events.
 */
using System;
using System.Data;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Excel = Microsoft.Office.Interop.Excel;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : fnhap
    {
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Only ma_dvi, the unit code of the session object, is read from gt_nsd; it selects
            // the special width rules below.
            se.se_nsd gt_nsd = se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            // The query is keyed by form and grid name. Each returned row is expected to carry
            // ma_cot (the column key), an (the hidden flag) and ten_cot (the header caption).
            object[] pthuc = new object[] { "giao_dich", "gr_lke" };
            // load các thông tin của cột
            DataTable dt_load = dbsql.Fdt_LKE(pthuc, "CPN_CAU_HINH_GRID");
            // The whole layout pass sits in one try with an empty catch. Any exception, such as a
            // missing column key or an empty control lookup, silently stops the pass, and the
            // columns not yet reached keep their designer settings.
            try
            {
                // Every grid column is compared with every configuration row. A column key that
                // appears in several rows is processed once per row, so its width is redistributed
                // that many times.
                foreach (UltraGridColumn cot in e.Layout.Bands[0].Columns)
                {

                    for (int i = 0; i < dt_load.Rows.Count; i++)
                    {
                        if (cot.Key == dt_load.Rows[i]["ma_cot"].ToString())
                        {
                            // Only the exact lowercase text "false" keeps a column visible. Any
                            // other value, including "False" or an empty cell, hides it.
                            if (dt_load.Rows[i]["an"].ToString() == "false")
                            {
                                cot.Hidden = false;
                                // đổi tên của cột
                                cot.Header.Caption = dt_load.Rows[i]["ten_cot"].ToString();
                                // When ten_kh is visible, these fixed widths overwrite whatever
                                // width an earlier hidden column had already added to dchi,
                                // ghi_chu or ten_kh. The result therefore depends on column order.
                                if (cot.Key == "ten_kh")
                                {
                                    cot.Band.Columns["dchi"].Width = 70;
                                    cot.Band.Columns["ghi_chu"].Width = 70;
                                    cot.Band.Columns["ten_kh"].Width = 60;
                                }

                            }
                            else
                            {
                                cot.Hidden = true;
                                // Controls.Find searches the form recursively for controls named
                                // like the column key. This is the checkbox paired with the
                                // column, and the array may be empty.
                                Control[] kn = Controls.Find(cot.Key, true);
                                if (cot.Key == "phong")
                                {
                                    // Half the hidden phong width goes to dchi and half to ten_kh,
                                    // with integer division: a width of 75 gives each 37. kn[0] is
                                    // read without a length check, so a control named phong must
                                    // exist, or the outer catch ends the pass.
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + cot.Width / 2;
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + cot.Width / 2;
                                    kn[0].Visible = false;
                                }
                                else if (cot.Key == "dchi")
                                {
                                    if (gt_nsd.ma_dvi == "190")
                                    {
                                        // For unit 190 only, each of these ten columns gains 2/10
                                        // of the hidden dchi width. A dchi width of 100 adds 20 to
                                        // each, 200 in all. The dchi checkbox is not moved here
                                        // and P_PBO is not called.
                                        gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width = gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width + cot.Width * 2 / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width = gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width + cot.Width * 2 / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width + cot.Width * 2 / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width + cot.Width * 2 / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width = gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width + cot.Width * 2 / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width + cot.Width * 2 / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width = gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width + cot.Width * 2 / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width + cot.Width * 2 / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + cot.Width * 2 / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width + cot.Width * 2 / 10;
                                    }
                                }
                                else
                                {
                                    // A paired checkbox is hidden, and its Text is parsed as its
                                    // position number. Every checkbox with a higher position then
                                    // moves left by the column width. A Text that is not numeric
                                    // skips the move through the empty catch.
                                    if (kn != null && kn.Length != 0)
                                    {
                                        
                                        kn[0].Visible = false;
                                        try
                                        {
                                            int b = int.Parse(kn[0].Text);
                                            P_OFFSET_LUI(cot.Width, b);
                                        }
                                        catch { }
                                    }
                                    else
                                        if (cot.Key != "ng_phat")
                                        P_OFFSET_LUI(cot.Width, 10);

                                    // Hands the freed width back to other columns and moves the
                                    // checkboxes right again to match.
                                    P_PBO(cot.Width);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Splits b_dai into units of about one ninth, b_tang. For b_dai 100, b_tang = round(11.1)
        /// = 11. ma_kh, phong-or-dchi, kluong, vung_sau and kluong_qd each gain 11 and dchi gains
        /// 33. ghi_chu gets 100 − 7×11 = 23, so the columns gain 111 in total. Each widening is
        /// followed by a P_OFFSET call at that column's position number.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            // Math.Round returns a double, and its default rounding sends exact halves to the even
            // integer. The ToString/Parse round trip turns it into an int.
            int b_tang = int.Parse(Math.Round(b_dai / 9).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width + b_tang;
            P_OFFSET(b_tang, 2);

            // The first extra unit goes to phong if its checkbox is visible, otherwise to dchi.
            // Either way, checkboxes past position 3 move by one unit.
            if (phong.Visible == true)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width + b_tang;
                P_OFFSET(b_tang, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + b_tang;
                P_OFFSET(b_tang, 3);
            }

            // dchi gains three units while checkboxes past position 5 move by two units.
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + b_tang * 3;
            P_OFFSET(b_tang * 2, 5);

            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width + b_tang;
            P_OFFSET(b_tang, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width = gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width + b_tang;
            P_OFFSET(b_tang, 8);

            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width + b_tang;
            P_OFFSET(b_tang, 14);

            // int.Parse of b_dai.ToString() needs b_dai to be a whole number. This holds for the
            // callers here, which pass a column Width.
            int b_tang1 = int.Parse(b_dai.ToString()) - b_tang * 7;

            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + b_tang1;
            P_OFFSET(b_tang1, 12);
        }

        /// <summary>
        /// Walks only the form's direct child controls, unlike the recursive Controls.Find used
        /// during layout. Only UltraCheckEditor controls whose Text parses as an int and is greater
        /// than b_vtri move right by b_dai. Checkboxes with other Text are skipped by the catch.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (Control p in Controls)
                if (p is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                    try
                    {
                        int a = int.Parse(p.Text);
                        if (a > b_vtri)
                        {
                            p.Left = p.Left + b_dai;
                        }
                    }
                    catch (Exception) { }
        }

        /// <summary>
        /// Mirror of P_OFFSET that moves the matching checkboxes left by b_dai instead of right.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control p in Controls)
                if (p is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                    try
                    {
                        int a = int.Parse(p.Text);
                        if (a > b_vtri)
                        {
                            p.Left = p.Left - b_dai;
                        }
                    }
                    catch (Exception) { }
        }

        private void ttoan_CheckedChanged(object sender, EventArgs e)
        {
            // Passes pt_tt rather than a control of its own, so it behaves the same as
            // pt_tt_CheckedChanged.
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
        /// Runs before any grid cell is activated. For a row with a non-empty so_id and unit 740 or
        /// 300, it decides whether the cod column can be edited. CellActivation is set on the whole
        /// column, so the last decision applies to every row until the next activation.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            se.se_nsd gt_nsd = se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (gt_nsd.ma_dvi == "740")
                {
                    // Unit 740 queries the right with "Q"; unit 300 queries it with "H". A result
                    // of "C" always makes cod editable.
                    string q_bo_cod = lenh.FQL_HOI_Q("CPN", "NBO", "Q");
                    if (q_bo_cod == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        // Without that right, cod stays editable only while the active row's value
                        // is "0" or blank. A value such as 50000 disables it, so an existing cod
                        // amount cannot be changed.
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" &&
                        gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }

                }
                if (gt_nsd.ma_dvi == "300")
                {
                    string q_bo_cod = lenh.FQL_HOI_Q("CPN", "NBO", "H");
                    if (q_bo_cod == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" &&
                        gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }

                }
            }
            else { }
        }


        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("");
        }

        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            // Runs CT_TREO on every text change of trang_thai, so checkbox states follow the
            // status immediately.
            CT_TREO();
        }

        /// <summary>
        /// For the "Treo" status, unchecks a fixed set of checkboxes and disables the vat column.
        /// Otherwise the boxes are rechecked only when b_so_id_sdbs is "0"; for an existing bill
        /// they keep their state. The else branch enables cuoc_bs and dthu instead of checking
        /// them, and nothing here re-enables vat.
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
                    ghi_chu.Checked = true;
                    pt_tt.Checked = true;
                    cuoc_bs.Enabled = true;
                    cuoc_chinh.Checked = true;
                    dthu.Enabled = true;
                    ma_nt.Enabled = true;
                }
            }
            // These calls run in both branches. vung_sau is set above but is not passed to
            // chon_cot here, unlike in CT_QT.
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
        }

        private void CT_QT()
        {
            // For "QT", a fixed subset of boxes is set and ma_nt switches to USD if it is enabled.
            // In the other branch ma_nt.Enabled is set true just before the test, so that branch
            // always sets VND.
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
                if (ma_nt.Enabled == true)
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
                if (ma_nt.Enabled == true)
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

        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For an existing bill only, changing ma_bcuoc writes "-1" into cuoc_phat of the first
            // grid row. The grid must have at least one row.
            if (b_so_id_sdbs != "0")
            {
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }
        }

        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hàm lay bản ghi chi tiết từ bill
        /// </summary>
        private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            // Runs three stored queries with the same two parameters. The resulting table order,
            // detail (0), total (1) and extra services (2), is what KTRA_BILL_SDBS indexes by.
            DataSet ds = new DataSet();
            object[] pthuc = new object[] { b_so_id_ctu, b_so_id };
            DataTable dt_bill_ct = dbsql.Fdt_LK_DR(pthuc, "CPN_CTU_CHI_TIET_2_1");
            ds.Tables.Add(dt_bill_ct);
            DataTable dt_tong_bill = dbsql.Fdt_LK_DR(pthuc, "CPN_CTU_CHI_TIET_1_2");
            ds.Tables.Add(dt_tong_bill);
            DataTable dv_gt = dbsql.Fdt_LK_DR(pthuc, "CPN_CTU_CHI_TIET_1_3");
            ds.Tables.Add(dv_gt);
            return ds;
        }

        private DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {
            // Same as P_CTU_CT except that the detail table comes from the EXCEL variant of the
            // first query.
            DataSet ds = new DataSet();
            object[] pthuc = new object[] { b_so_id_ctu, b_so_id };
            DataTable dt_bill_ct = dbsql.Fdt_LK_DR(pthuc, "CPN_CTU_CHI_TIET_EXCEL_2_1");
            ds.Tables.Add(dt_bill_ct);
            DataTable dt_tong_bill = dbsql.Fdt_LK_DR(pthuc, "CPN_CTU_CHI_TIET_1_2");
            ds.Tables.Add(dt_tong_bill);
            DataTable dv_gt = dbsql.Fdt_LK_DR(pthuc, "CPN_CTU_CHI_TIET_1_3");
            ds.Tables.Add(dv_gt);
            return ds;
        }



        /// <summary>
        /// Kiểm tra bill cũ
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            // Any exception in loading is caught at the end and shown as a message. The form is
            // then left half filled.
            try
            {
                se.se_nsd gt_nsd = se.Fse_KTRA();
                // i is the number of rows already in the data source before loading. Together with
                // b_so_id_sdbs, it chooses between appending to and replacing the grid contents.
                int i = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                // An id of "0" means "take it from the active row of gr_ctu". The chosen id is
                // stored in the b_so_id_ctu field, which ten_ctu_Leave also reads.
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                    b_so_id_ctu = b_id_ctu;
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                // The total table is copied before P_DON works on it, so ds.Tables[1] keeps its
                // original rows for the row-count checks below.
                DataTable dt_bill_tong = ds.Tables[1].Copy();
                bang.P_DON(ref dt_bill_tong, "so_cod");
                DataTable dt_bill_ct = ds.Tables[0];
                // đơn vị 190 lấy tên tắt của khách hàng
                if (gt_nsd.ma_dvi == "190")
                {
                    for (int i1 = 0; i1 < dt_bill_ct.Rows.Count; i1++)
                    {
                        dt_bill_ct.Rows[i1]["ma_kh"] = P_HOI_TEN_TAT(dt_bill_ct.Rows[i1]["ma_kh"].ToString());
                    }
                }
                // Append branch. The new total and extra-service rows are added to the shared se
                // tables, and the header controls are locked so they cannot differ between
                // appended bills. The three columns are dropped before the detail rows are passed
                // to bang_ultra with the extra argument 1.
                if (b_so_id_sdbs != "0" && i > 0)
                {
                    try
                    {
                        if (ds.Tables[1].Rows.Count > 0)
                            bang.P_THEM_HANG(ref se.ket_qua, dt_bill_tong);
                    }
                    catch { }
                    try
                    {
                        if (ds.Tables[2].Rows.Count > 0)
                            bang.P_THEM_HANG(ref se.dv_gt, ds.Tables[2]);
                    }
                    catch { }
                    if (i > 0)
                    {
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }
                    bang.P_BO_COT(ref dt_bill_ct, "gio_nh");
                    bang.P_BO_COT(ref dt_bill_ct, "ma_nt");
                    bang.P_BO_COT(ref dt_bill_ct, "ma_tke");
                    bang.bang_ultra(ref ultraDataSource1, dt_bill_ct, 1);
                }
                else
                {
                    // Replace branch. Header values come from the first detail row, so an empty
                    // result throws into the outer catch.
                    string so_ctu = dt_bill_ct.Rows[0]["ten_ctu"].ToString();
                    tui_so.Value = chuyen.OBJ_N(dt_bill_ct.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt_bill_ct.Rows[0]["ma_dvi_htai"].ToString();
                    // When vat is "0", chk_vat is checked only for units 150, 170, 171 and 720.
                    // Any other vat value checks it. Unit 640 is checked in every case.
                    if (dt_bill_ct.Rows[0]["vat"].ToString() == "0")
                    {
                        if (gt_nsd.ma_dvi == "150" || gt_nsd.ma_dvi == "170" ||
                          gt_nsd.ma_dvi == "171" || gt_nsd.ma_dvi == "720")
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
                    if (gt_nsd.ma_dvi == "640")
                        chk_vat.Checked = true;
                    try
                    {
                        // The shared tables are cleared first, then replaced by copies only if the
                        // queries returned rows, so an empty result leaves them empty. The catch
                        // covers a table that is still null.
                        se.ket_qua.Rows.Clear();
                    }
                    catch { }
                    try
                    {
                        se.dv_gt.Rows.Clear();
                    }
                    catch { }
                    if (ds.Tables[1].Rows.Count > 0) se.ket_qua = dt_bill_tong.Copy();
                    if (ds.Tables[2].Rows.Count > 0) se.dv_gt = ds.Tables[2].Copy();
                    // nhan vien
                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        // nguoi_nhan is filled only when the giao_nhan right returns "C".
                        nguoi_nhan.SelectedValue = dt_bill_ct.Rows[0]["ng_nhan"].ToString();
                    }
                    // knoi
                    try
                    {
                        string ma_nt_ht = dt_bill_ct.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = ma_nt_ht;
                        // A two-character ma_tinh switches tn_qt to "QT"; otherwise tn_qt keeps
                        // its current text.
                        if (dt_bill_ct.Rows[0]["ma_tinh"].ToString().Length == 2)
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
                        knoi.SelectedValue = dt_bill_ct.Rows[0]["knoi"].ToString();
                    }
                    catch { }
                    try
                    {
                        // An empty or unreadable gio_nh falls back to the current time as HH:mm.
                        gio_nh.Text = dt_bill_ct.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = DateTime.Now.ToString("HH:mm");
                    }

                    // These columns are dropped only after gio_nh and ma_nt have been read from
                    // the row above. Dropping them earlier would make those reads throw.
                    bang.P_BO_COT(ref dt_bill_ct, "gio_nh");
                    bang.P_BO_COT(ref dt_bill_ct, "ma_nt");
                    bang.P_BO_COT(ref dt_bill_ct, "ma_tke");
                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt_bill_ct.Rows[0]["nsd"]);
                    // For USD, six money columns get a custom format. Unit 231 ends it with two
                    // decimal places and the others with four.
                    if (ma_nt.Text == "USD")
                    {
                        string fm = "###.###.###";
                        if (gt_nsd.ma_dvi == "231") fm += ".##";
                        else fm += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = fm;
                    }
                    ten_ctu.Text = so_ctu;
                    bang.bang_ultra(ref ultraDataSource1, dt_bill_ct);
                    if (trang_thai.Text != "Treo")
                    {
                        // The grid is prepared for editing through gr_sua unless the status is
                        // "Treo".
                        gr_sua(gr_lke);
                    }
                    ma_bcuoc.SelectedValue = dt_bill_ct.Rows[0]["bang_cuoc"].ToString();
                    string x = dt_bill_ct.Rows[0]["ngay_ht"].ToString();
                    // ngay_ht is read as yyyyMMdd text and rearranged to ddMMyyyy for ngay_nh.
                    // Text shorter than eight characters throws into the outer catch.
                    ngay_nh.Text = x.Substring(6, 2) + x.Substring(4, 2) + x.Substring(0, 4);
                    se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

                }

                // Common tail for both branches: bind, recompute totals, renumber rows, then rerun
                // CT_TREO so the checkboxes match the loaded status. Units 740, 741 and 743 also
                // get AN_HIEN_740.
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);


                CT_TREO();
                if (gt_nsd.ma_dvi == "740" || gt_nsd.ma_dvi == "741" || gt_nsd.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
            }
            catch (Exception dx)
            {
                MessageBox.Show(dx.ToString());
            }
        }

        private void BILL_HOAN_CT(string b_so_hieu)
        {

        }
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            // For an existing bill, when b_so_hieu_enter is "1", focus returns to so_hieu once.
            // The flag is then reset, so the next Leave lets the user move on.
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

        private void btn_mau_Click(object sender, EventArgs e)
        {
            // Picks a template workbook under StartupPath\bc by unit code, and the first matching
            // branch wins. Code 500 appears in both the first list and the 680 list, so it opens
            // file_mau_740. Unlisted codes open file_mau.xls.
            se.se_nsd gt_nsd = se.Fse_KTRA();
            string duong_dan = "";
            if (gt_nsd.ma_dvi == "740" || gt_nsd.ma_dvi == "743" || gt_nsd.ma_dvi == "741" || gt_nsd.ma_dvi == "170"
                || gt_nsd.ma_dvi == "171" || gt_nsd.ma_dvi == "760" || gt_nsd.ma_dvi == "110" || gt_nsd.ma_dvi == "120"
                || gt_nsd.ma_dvi == "280" || gt_nsd.ma_dvi == "260" || gt_nsd.ma_dvi == "300" || gt_nsd.ma_dvi == "320"
                || gt_nsd.ma_dvi == "620" || gt_nsd.ma_dvi == "470" || gt_nsd.ma_dvi == "350" || gt_nsd.ma_dvi == "351"
                || gt_nsd.ma_dvi == "642" || gt_nsd.ma_dvi == "380" || gt_nsd.ma_dvi == "390" || gt_nsd.ma_dvi == "400"
                || gt_nsd.ma_dvi == "401" || gt_nsd.ma_dvi == "290"
                || gt_nsd.ma_dvi == "420" || gt_nsd.ma_dvi == "430" || gt_nsd.ma_dvi == "440" || gt_nsd.ma_dvi == "460"
                || gt_nsd.ma_dvi == "500" || gt_nsd.ma_dvi == "220" || gt_nsd.ma_dvi == "340" || gt_nsd.ma_dvi == "660"
                || gt_nsd.ma_dvi == "550" || gt_nsd.ma_dvi == "510" || gt_nsd.ma_dvi == "580" || gt_nsd.ma_dvi == "240"
                || gt_nsd.ma_dvi == "590" || gt_nsd.ma_dvi == "591" || gt_nsd.ma_dvi == "900" || gt_nsd.ma_dvi == "920"
                || gt_nsd.ma_dvi == "910" || gt_nsd.ma_dvi == "930" || gt_nsd.ma_dvi == "130" || gt_nsd.ma_dvi == "650"
                || gt_nsd.ma_dvi == "640" || gt_nsd.ma_dvi == "641" || gt_nsd.ma_dvi == "642"
                )
            {
                duong_dan = Application.StartupPath + "\\bc\\file_mau_740.xls";
            }
            else
                if (gt_nsd.ma_dvi == "150" || gt_nsd.ma_dvi == "330" || gt_nsd.ma_dvi == "360" || gt_nsd.ma_dvi == "850"
                )
            {
                duong_dan = Application.StartupPath + "\\bc\\file_mau_150.xls";
            }
            else
                if (gt_nsd.ma_dvi == "180" || gt_nsd.ma_dvi == "181" || gt_nsd.ma_dvi == "182" || gt_nsd.ma_dvi == "183"
                || gt_nsd.ma_dvi == "184" || gt_nsd.ma_dvi == "185"
                )
            {
                duong_dan = Application.StartupPath + "\\bc\\file_mau_180.xls";
            }
            else if (gt_nsd.ma_dvi == "310")
            {
                duong_dan = Application.StartupPath + "\\bc\\file_mau_310.xls";
            }
            else
                if (gt_nsd.ma_dvi == "680" || gt_nsd.ma_dvi == "681" || gt_nsd.ma_dvi == "682" || gt_nsd.ma_dvi == "683"
                || gt_nsd.ma_dvi == "684" || gt_nsd.ma_dvi == "685" || gt_nsd.ma_dvi == "686" || gt_nsd.ma_dvi == "687"
                || gt_nsd.ma_dvi == "688" || gt_nsd.ma_dvi == "689" || gt_nsd.ma_dvi == "690" || gt_nsd.ma_dvi == "682"
                || gt_nsd.ma_dvi == "691" || gt_nsd.ma_dvi == "500"
                )
            {
                duong_dan = Application.StartupPath + "\\bc\\file_mau_680.xls";
            }
            else if (gt_nsd.ma_dvi == "730")
            {
                duong_dan = Application.StartupPath + "\\bc\\file_mau_730.xls";
            }
            else
            {
                duong_dan = Application.StartupPath + "\\bc\\file_mau.xls";
            }
            try
            {
                // Opens the file with its shell-associated program. If that throws, the code falls
                // back to starting Excel through COM automation.
                System.Diagnostics.Process.Start(duong_dan);
            }
            catch (Exception)
            {
                Excel.Application excelApp = null;
                try
                {
                    //Create an Excel Application object from the class factory (progId).
                    var oType = Type.GetTypeFromProgID("Excel.Application");
                    excelApp = (Excel.Application)Activator.CreateInstance(oType);
                    Excel.Workbook workbook = excelApp.Workbooks.Open(duong_dan);
                    excelApp.Visible = true;
                    excelApp.ActiveWindow.Zoom = 100;
                    excelApp.ActiveWindow.WindowState = Excel.XlWindowState.xlMaximized;
                    excelApp.WindowState = Excel.XlWindowState.xlMaximized;
                }
                catch (Exception)
                {
                    // If the COM fallback also fails, the exception is rethrown out of the click
                    // handler. The finally still runs first.
                    throw;
                }
                finally
                {
                    // Forces collection and finalizers so the runtime wrappers for the COM objects
                    // are released. The Excel window itself stays open and visible for the user.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }

        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // ma_bcuoc is shown only while chk_dtac is checked.
            if (chk_dtac.Checked)
                ma_bcuoc.Visible = true;
            else
                ma_bcuoc.Visible = false;
        }

        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Pressing Enter in tinh_gui starts a new document through ctu_moi.
                ctu_moi();
            }
        }

        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            // Takes the current grid contents as a table. Unless chk_bill_td is checked, a blank
            // ten_ctu sends it through P_DON keyed on so_hieu before the row count is checked.
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            if (chk_bill_td.Checked) { }
            else
                if (ten_ctu.Text.ToString().Trim() == "")
            {
                bang.P_DON(ref dt, "so_hieu");
            }

            // A new document is started only when no document id is loaded and the grid holds at
            // most one row. Zero or one row is the state of a fresh form.
            if (b_so_id_ctu == "0" && ((dt.Rows.Count == 0) || (dt.Rows.Count == 1)))
            {
                ctu_moi();
            }
            else { }
        }
    }
}
