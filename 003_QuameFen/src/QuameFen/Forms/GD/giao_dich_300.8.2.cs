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

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300 : Cthuvien.fnhap
    {
           /// <summary>
           /// Prints receipts two shipments to a page. Each pair goes into one row: the second
           /// shipment's columns are renamed with a "_1" suffix and appended beside the first.
           /// </summary>
           void bill_ghep(string b_kieu)
          {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt_kc = new DataTable();
            string b_so_id = "";
            printDialog1.Document = printDocument1;
            System.Windows.Forms.DialogResult result = printDialog1.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                b_so_id = printDocument1.PrinterSettings.PrinterName;
            }
            // Builds a table from the grid rows that are ticked. Only these rows are printed, in
            // grid order.
            DataTable dt_kc_luoi = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dt_kc_luoi, gr_lke);
            string b_so_in = so_in.Value.ToString();
            if (dt_kc_luoi.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            for (int i =0; i<dt_kc_luoi.Rows.Count;i++)
            {
                try
                {
                    string so_id = dt_kc_luoi.Rows[i]["so_id"].ToString();
                    object[] p = new object[] { so_id};
                    dt = dbsql.Fdt_LKE(p, "CPN_PHIEU_THU");
                    // With an odd count, the last shipment is paired with itself, so the report
                    // still finds every "_1" column.
                    if ((i+1) < dt_kc_luoi.Rows.Count)
                    {
                        string so_id1 = dt_kc_luoi.Rows[i+1]["so_id"].ToString();
                        object[] p1 = new object[] { so_id1 };
                        dt1 = dbsql.Fdt_LKE(p1, "CPN_PHIEU_THU");
                        // Loops over the first table's column count while renaming the second
                        // table's columns. Both come from the same query, so their columns are
                        // expected to match one for one.
                        for (int k =0;k<dt.Columns.Count;k++)
                        {
                            bang.P_DOI_TENCOL(ref dt1, dt1.Columns[k].ColumnName.ToString(), dt1.Columns[k].ColumnName.ToString() + "_1");
                        }
                        // Skips the row just consumed as the second half of the pair, so the loop
                        // moves forward two rows each time.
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
                        // For the last row this pushes i past the end, which ends the loop.
                        i = i + 1;
                        bang.P_THEM_COL(ref dt, dt1, 0);
                    }
                    dt.TableName = "TSO";
                    DataSet ds1 = new DataSet();
                    ds1.Tables.Add(dt.Copy());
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
                    // A layout name stored under "PHIEU_THU_2" overrides the branch choice above.
                    // If the lookup fails or returns no rows, the branch choice stays.
                    try
                    {
                        DataTable dt_tinh_cg = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        ma_bc = dt_tinh_cg.Rows[0]["ten_bc"].ToString();
                    }
                    catch (Exception ex)
                    {
                    }
                    // "xem" opens a preview window. Any other value passes "1" to BC_KT and does
                    // not call Show.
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
        /// Prints one receipt for the grid's selected row. The data source and report layout depend
        /// on the user's branch (se.ma_dvi).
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
            if (b_vitri < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                string b_so_id = gr_lke.Rows[b_vitri].Cells["so_id"].Value.ToString();
                object[] p = new object[] { b_so_id };
                string bang_cpn = "CPN_PHIEU_THU";
                // Branches 300, 301 and 990 read their receipt data from a separate procedure.
                if (se.ma_dvi == "300" || se.ma_dvi == "990" || se.ma_dvi == "301" ) bang_cpn = "CPN_PHIEU_THU_300";
                dt = dbsql.Fdt_LKE(p, bang_cpn);
                if (se.ma_dvi == "682" || se.ma_dvi == "850")
                {
                    // For these branches the stored amount is rewritten as words, in VND with the
                    // "đồng" unit.
                    dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                dt.TableName = "TSO";
                dsw.Tables.Add(dt.Copy());
                string ts_so_in = "ABC123456";
                ts_so_in = Cthuvien.chuyen.EncodeToCode128(ts_so_in, 'C');
                string ma_bc = "phieu_thu";
                // A stored layout name replaces the default. The branch checks below run after
                // this, so branches 250-255, 300/301 and 990 always keep their fixed layouts.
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
                if (se.ma_dvi == "990")
                {
                    // Branch 990 picks its layout from the mau_in selector. Index 0 and 1 have
                    // their own layouts; any other index, including -1 for no selection, uses
                    // "_990_2".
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
                    // Any b_kieu other than "xem" sends the report with mode "3" and no preview
                    // window.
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
        /// Applies per-column settings stored for "giao_dich"/"gr_lke". A column whose "an" value
        /// is the string "false" is shown with the stored caption. Any other value hides it and
        /// frees its width for the neighbouring columns and checkboxes.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
          {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            object[] x = new object[] { "giao_dich", "gr_lke" };
            // Errors during layout are swallowed by the outer catch, so a missing column key only
            // stops the adjustment partway.
            DataTable dt_flex = Cthuvien.dbsql.Fdt_LKE(x, "CPN_CAU_HINH_GRID");
            try
            {
                foreach (UltraGridColumn xxx in e.Layout.Bands[0].Columns)
                {
                    for (int w = 0; w < dt_flex.Rows.Count; w++)
                    {
                        if (xxx.Key == dt_flex.Rows[w]["ma_cot"].ToString())
                        {
                            if (dt_flex.Rows[w]["an"].ToString() == "false")
                            {
                                xxx.Hidden = false;
                                xxx.Header.Caption = dt_flex.Rows[w]["ten_cot"].ToString();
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
                                // Checkboxes are named after the column keys. A checkbox's Text
                                // holds the column's position, which the offset helpers compare
                                // against.
                                Control[] control = Controls.Find(xxx.Key, true);
                                if (xxx.Key == "phong")
                                {
                                    // The hidden "phong" width is split half to "dchi" and half to
                                    // "ten_kh". With width 80, each gains 40.
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += xxx.Width / 2;
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += xxx.Width / 2;
                                    control[0].Visible = false;
                                }
                                else if (xxx.Key == "dchi")
                                {
                                    // Only branch 190 redistributes a hidden "dchi". It gives 2/10
                                    // of the width to each of ten columns, so the total added is
                                    // twice the hidden width. Example: width 100 gives 20 to each
                                    // column, 200 in all.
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
                                    if (control != null && control.Length > 0)
                                    {
                                        control[0].Visible = false;
                                        try
                                        {
                                            // The checkbox's Text is its column position.
                                            // Checkboxes to the right of it move left by the
                                            // hidden width. Non-numeric text skips the shift.
                                            int vtri_sau = Int32.Parse(control[0].Text);
                                            P_OFFSET_LUI(xxx.Width, vtri_sau);
                                        }
                                        catch { }
                                    }
                                    else
                                    {
                                        // A column with no matching checkbox shifts checkboxes
                                        // past position 10, except "ng_phat", which shifts
                                        // nothing.
                                        if (xxx.Key != "ng_phat") 
                                        
                                        {
                                            P_OFFSET_LUI(xxx.Width, 10);
                                        
                                        }
                                    }
                                    // After the shift, the hidden width is spread over the visible
                                    // columns.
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
        /// Spreads a freed width over fixed columns in ninths and moves the checkboxes after each
        /// widened column. Example: 90 gives i_dai 10. ma_kh, phong or dchi, kluong, vung_sau and
        /// kluong_qd each get 10, dchi gets 30 more, and ghi_chu gets 90 - 70 = 20.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            // Rounds to the nearest whole number. The result is an integer so it can go through
            // Int32.Parse.
            int i_dai = Int32.Parse( Math.Round(b_dai / 9, 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += i_dai;
            P_OFFSET(i_dai, 2);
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
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += i_dai * 3;
            P_OFFSET(i_dai * 2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += i_dai;
            P_OFFSET(i_dai, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += i_dai;
            P_OFFSET(i_dai, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += i_dai;
            P_OFFSET(i_dai, 14);

            // Int32.Parse on b_dai's text needs a whole number. The callers pass integer column
            // widths.
            int i_con_lai = Int32.Parse(b_dai.ToString()) - (i_dai * 7);
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += i_con_lai;
            P_OFFSET(i_con_lai, 12);
        }
        /// <summary>
        /// Moves right, by b_dai, every UltraCheckEditor whose Text is a position greater than
        /// b_vtri. The position must be strictly greater. Checkboxes with non-numeric text are left
        /// alone.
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
        /// The mirror of P_OFFSET: it moves the same checkboxes left.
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
        /// Toggles the pt_tt column; this handler and pt_tt_CheckedChanged act on the same column.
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
        /// Controls whether COD can be edited, for saved rows only (non-empty so_id). Without the
        /// branch permission, a row that already has a COD amount other than "0" locks the column.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
          {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (se.ma_dvi == "740")
                {
                    // Branch 740 checks right "Q"; branches 300, 301 and 990 check right "H". A
                    // "C" answer always allows editing.
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        // Activation is set on the whole column, so the lock follows whichever row
                        // was activated last.
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")

                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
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
            bill_a5_ttiep("");
        }
        private void trang_thai_TextChanged(object sender, EventArgs e)
              {
            CT_TREO();
        }
        /// <summary>
        /// A held ("Treo") shipment clears the input checkboxes and disables VAT entry. Otherwise
        /// the defaults are restored only when b_so_id_sdbs is "0".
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
            // The grid columns are resynced from the checkboxes after either branch, so column
            // visibility matches the checked state.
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
        /// An international ("QT") shipment keeps waybill and address, clears the domestic fee
        /// fields and switches the currency to USD. Domestic restores the defaults and VND.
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
                // The currency changes only while ma_nt is enabled, so a voucher locked by
                // KTRA_BILL_SDBS keeps its currency.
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

        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When b_so_id_sdbs is not "0", a rate-table change marks the first row's cuoc_phat as
            // "-1".
            if (b_so_id_sdbs != "0")
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
        }
        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {
    
        }
        /// <summary>
        /// Returns three tables in a fixed order: 0 the voucher's shipments, 1 the extra-service
        /// rows, 2 the value-added services. Callers index them by position.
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
        /// Same layout as P_CTU_CT, but table 0 comes from the Excel query.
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
        /// Loads a voucher's shipments into the grid. b_id_ctu "0" means use the voucher selected
        /// in gr_ctu.
        /// </summary>
        void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {
                Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
                int i_dong = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet ds_ctu = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt_sdbs = ds_ctu.Tables[1].Copy();
                // The de-duplication on "so_cod" is applied only to the copy stored as ket_qua.
                bang.P_DON(ref dt_sdbs, "so_cod");
                DataTable dt_all = ds_ctu.Tables[0];
                if (se.ma_dvi == "190")
                {
                    for (int k = 0; k < dt_all.Rows.Count; k++)
                    {
                        // Branch 190 shows the short customer name in place of the customer code.
                        dt_all.Rows[k]["ma_kh"] = P_HOI_TEN_TAT(dt_all.Rows[k]["ma_kh"].ToString());
                    }
                }
                // When b_so_id_sdbs is not "0" and the grid already has rows, the services are
                // appended to the session tables and the grid is replaced with the loaded rows.
                // The header fields are locked so they match the rows already entered.
                if (b_so_id_sdbs != "0" & i_dong > 0)
                {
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
                    bang.P_BO_COT(ref dt_all, "gio_nh");
                    bang.P_BO_COT(ref dt_all, "ma_nt");
                    bang.P_BO_COT(ref dt_all, "ma_tke");
                    bang.bang_ultra(ref ultraDataSource1, dt_all, 1);
                }
                else
                {
                    // Reads the header from row 0, so this path needs at least one shipment
                    // returned.
                    string b_ten_ctu = dt_all.Rows[0]["ten_ctu"].ToString();
                    tui_so.Value = chuyen.OBJ_N(dt_all.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt_all.Rows[0]["ma_dvi_htai"].ToString();
                    if (dt_all.Rows[0]["vat"].ToString() == "0")
                    {
                        // A VAT of "0" still leaves chk_vat ticked for branches 150, 170, 171 and
                        // 720. Branch 640 is always ticked.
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
                    try
                    {
                        // The session service tables are cleared before reloading, so services
                        // from a previous voucher do not carry over. They may not exist yet, hence
                        // the catches.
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
                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = dt_all.Rows[0]["ng_nhan"].ToString();
                    }
                    try
                    {
                        string ma_nt1 = dt_all.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = ma_nt1;
                        // A two-character province code marks the shipment as international.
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
                    // These columns are dropped after their values have been read into the header
                    // controls, and before binding.
                    bang.P_BO_COT(ref dt_all, "gio_nh");
                    bang.P_BO_COT(ref dt_all, "ma_nt");
                    bang.P_BO_COT(ref dt_all, "ma_tke");
                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt_all.Rows[0]["nsd"]);
                    if (ma_nt.Text == "USD")
                    {
                        // USD amounts show decimals: 2 places for branch 231, 4 for the others.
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
                    // Reorders "yyyyMMdd" into "ddMMyyyy" for the date box, which expects at least
                    // 8 characters.
                    ngay_nh.Text = a.Substring(6, 2) + a.Substring(4, 2) + a.Substring(0, 4);
                    Cthuvien.se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                }
                gr_lke.DataSource = ultraDataSource1;
                // CT_TREO runs after binding, so held status can adjust columns on the new rows.
                // Branches 740, 741 and 743 then apply their own column visibility.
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
                MessageBox.Show(ex.ToString());
            }
        }
        void BILL_HOAN_CT(string b_so_hieu)
        {
        }
    }
}
