/*
 * Lays out the gr_lke grid from a column-configuration table and manages the controls tied to its
 * columns. During layout, each configured column is shown with its caption or hidden, and a hidden
 * column's width is handed to other columns through P_PBO. Check editors whose Text holds an
 * integer position are shifted left or right by P_OFFSET_LUI and P_OFFSET so they stay over the
 * columns they mark. CT_QT sets column checkboxes according to whether tn_qt reads QT and then
 * applies them with chon_cot. btn_mau_Click opens an Excel template chosen by unit code, and
 * ten_ctu_Leave may call ctu_moi when the grid is nearly empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : fnhap
    {
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The user session is read here because the dchi branch below resizes extra columns
            // only for unit "190".
            se.se_nsd b_nsd = se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;
            object[] b_tso = { "giao_dich", "gr_lke" };
            // Each row of the configuration table is expected to carry ma_cot (the column key), an
            // (the hidden flag) and ten_cot (the caption).
            DataTable b_dl = dbsql.Fdt_LKE(b_tso, "CPN_CAU_HINH_GRID");
            // Any exception here, such as a missing column key, is swallowed and ends the rest of
            // the layout pass, so columns after that point keep their designer settings.
            try
            {
                foreach (UltraGridColumn i_col in e.Layout.Bands[0].Columns.All)
                {
                    for (int i = 0; i < b_dl.Rows.Count; i++)
                    {
                        if (i_col.Key == b_dl.Rows[i]["ma_cot"].ToString())
                        {
                            // The comparison is exact and case-sensitive, so only the text "false"
                            // shows the column; "False", an empty value or anything else hides it.
                            if (b_dl.Rows[i]["an"].ToString() == "false")
                            {
                                i_col.Hidden = false;
                                i_col.Header.Caption = b_dl.Rows[i]["ten_cot"].ToString();
                                if (i_col.Key == "ten_kh")
                                {
                                    i_col.Band.Columns["dchi"].Width = 50;
                                    i_col.Band.Columns["ghi_chu"].Width = 50;
                                    i_col.Band.Columns["ten_kh"].Width = 40;
                                }
                            }
                            else
                            {
                                i_col.Hidden = true;
                                // The search is recursive by control name, so it finds the check
                                // editor named after the column key even when it sits inside a
                                // container.
                                Control[] b_ctr = Controls.Find(i_col.Key, true);
                                if (i_col.Key == "phong")
                                {
                                    // Half of the hidden phong width goes to dchi and half to
                                    // ten_kh, and integer division drops the odd pixel. The found
                                    // control is then hidden without first checking that one was
                                    // found.
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + (i_col.Width / 2);
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + (i_col.Width / 2);
                                    b_ctr[0].Visible = false;
                                }
                                else if (i_col.Key == "dchi")
                                {
                                    if (b_nsd.ma_dvi == "190")
                                    {
                                        // Each of the ten columns below gets (2 * width) / 10 in
                                        // integer arithmetic. For example, a hidden dchi of width
                                        // 105 adds 21 to each column.
                                        gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width = gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width + ((2 * i_col.Width) / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width = gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width + ((2 * i_col.Width) / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width + ((2 * i_col.Width) / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width + ((2 * i_col.Width) / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width = gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width + ((2 * i_col.Width) / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width + ((2 * i_col.Width) / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width = gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width + ((2 * i_col.Width) / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width + ((2 * i_col.Width) / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + ((2 * i_col.Width) / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width + ((2 * i_col.Width) / 10);
                                    }
                                }
                                else
                                {
                                    if (b_ctr != null && b_ctr.Length != 0)
                                    {
                                        b_ctr[0].Visible = false;
                                        try
                                        {
                                            // The matching control's Text is read as its position.
                                            // If it is not an integer, the exception is swallowed
                                            // and no left shift happens, but P_PBO still runs.
                                            int b_vt = int.Parse(b_ctr[0].Text);
                                            P_OFFSET_LUI(i_col.Width, b_vt);
                                        }
                                        catch
                                        {

                                        }
                                    }
                                    else
                                    {
                                        // With no matching control, editors past position 10 shift
                                        // left, except when the hidden column is ng_phat.
                                        if (i_col.Key != "ng_phat")
                                        {
                                            P_OFFSET_LUI(i_col.Width, 10);
                                        }
                                    }
                                    // The left shift runs first, and P_PBO then moves editors back
                                    // right as it widens the remaining columns.
                                    P_PBO(i_col.Width);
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
        /// Splits b_dai into ninths and adds them to fixed columns, moving later editors right by
        /// the same amounts. For b_dai = 100, the share is 11: ma_kh gets 11, phong or dchi gets
        /// 11, dchi gets 33, kluong, vung_sau and kluong_qd get 11 each, and ghi_chu gets 100 - 77
        /// = 23.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            // Math.Round uses banker's rounding by default, so an exact half such as 4.5 rounds to
            // 4. The result is converted to text and parsed back to an int.
            int b_phan = int.Parse(Math.Round(b_dai / 9, 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width + b_phan;
            P_OFFSET(b_phan, 2);
            // The share goes to phong only while its check editor is visible. Otherwise it goes to
            // dchi, which also receives the three-share block below.
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width + b_phan;
                P_OFFSET(b_phan, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + b_phan;
                P_OFFSET(b_phan, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + (b_phan * 3);
            // dchi widens by three shares, but editors past position 5 move by only two shares.
            P_OFFSET((b_phan * 2), 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width + b_phan;
            P_OFFSET(b_phan, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width = gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width + b_phan;
            P_OFFSET(b_phan, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width + b_phan;
            P_OFFSET(b_phan, 14);
            // b_dai is parsed from its text, so this works only for whole-number widths; callers
            // pass grid column widths as ints.
            int b_con = int.Parse(b_dai.ToString()) - b_phan * 7;
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + b_con;
            P_OFFSET(b_con, 12);
        }
        /// <summary>
        /// Moves right by b_dai every direct child UltraCheckEditor whose Text parses to an integer
        /// above b_vtri. Editors nested in containers are not visited, and editors with non-numeric
        /// Text are skipped through the swallowed parse exception.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (Control ctr in Controls)
                if (ctr is UltraCheckEditor)
                {
                    try
                    {
                        int b_so = int.Parse(ctr.Text);
                        if (b_so > b_vtri)
                        {
                            ctr.Left = ctr.Left + b_dai;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
        }
        /// <summary>
        /// Mirror of P_OFFSET that moves the same set of editors left instead of right.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control ctr in Controls)
                if (ctr is UltraCheckEditor)
                {
                    try
                    {
                        int b_so = int.Parse(ctr.Text);
                        if (b_so > b_vtri)
                        {
                            ctr.Left = ctr.Left - b_dai;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
        }




        #region Button

        #endregion
        /// <summary>
        /// In the QT case, some checkboxes are set and others such as loai_bp, ma_kh and tinh keep
        /// their current state. In the other case, cuoc_bs and dthu are enabled rather than
        /// checked, so their checked state stays as it was.
        /// </summary>
        private void CT_QT()
        {
            if (tn_qt.Text =="QT")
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
                // Only this branch changes vat activation; the other branch leaves it as it is.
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
                // Because ma_nt is enabled on the line just above, the following check always
                // passes in this branch and the currency becomes VND.
                ma_nt.Enabled = true;
                if (ma_nt.Enabled == true)
                {
                    ma_nt.Text = "VND";
                }
            }
            // The fifteen chon_cot calls run after both branches so that every column reflects the
            // checkbox states just set.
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
        #region BILL CTIET

        #endregion

        #region BTK


        #endregion




        private void btn_mau_Click(object sender, EventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();

            string b_tenfile = "";
            // b_kieu_cty is tested before the user's unit code, so "740" selects its template
            // whatever the unit is. Units not listed fall back to file_mau.xls.
            if (b_kieu_cty == "740")
            {
                b_tenfile = Application.StartupPath + "\\bc\\file_mau_740.xls";
            }
            else if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "850")
            {
                b_tenfile = Application.StartupPath + "\\bc\\file_mau_150.xls";
            }
            else if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185")
            {
                b_tenfile = Application.StartupPath + "\\bc\\file_mau_180.xls";
            }
            else if (b_nsd.ma_dvi == "310")
            {
                b_tenfile = Application.StartupPath + "\\bc\\file_mau_310.xls";
            }
            else if (b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "691" || b_nsd.ma_dvi == "500")
            {
                b_tenfile = Application.StartupPath + "\\bc\\file_mau_680.xls";
            }
            else if (b_nsd.ma_dvi == "730")
            {
                b_tenfile = Application.StartupPath + "\\bc\\file_mau_730.xls";

            }else
            {
                b_tenfile = Application.StartupPath + "\\bc\\file_mau.xls";
            }
            try
            {
                // Process.Start opens the file with its registered application. If that throws,
                // Excel is started through COM instead.
                System.Diagnostics.Process.Start(b_tenfile);
            }
            catch (Exception)
            {
                try
                {

                    // The COM object is created from a class id and cast to the Excel Application
                    // interface; the workbook is then opened and the window shown maximized at 100
                    // percent zoom.
                    Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                    Microsoft.Office.Interop.Excel.Workbook wb = excel.Workbooks.Open(b_tenfile);
                    
                    excel.Visible = true;
                    excel.ActiveWindow.Zoom = 100;
                    excel.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    excel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception)
                {
                    // A failure in the COM path propagates to the caller, but the finally block
                    // still runs first.
                    throw;
                }
                finally
                {
                    // Forcing a collection and waiting for finalizers lets the runtime release its
                    // COM wrappers for the Excel objects created above.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
            
        }



        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            // The grid's current contents are copied into a DataTable, and the row count tested
            // below is read from this table.
            DataTable b_tab = grid2.Fdt_GRID_BANG(gr_lke);
            if(chk_bill_td.Checked)
            {

            }else
                if(ten_ctu.Text.ToString().Trim() =="")
                {
                    // P_DON runs with the so_hieu column only when chk_bill_td is unchecked and
                    // ten_ctu is blank. The table is passed by ref, so the count below sees
                    // whatever table the call leaves.
                    bang.P_DON(ref b_tab, "so_hieu");
                }
            // ctu_moi is called only while b_so_id_ctu is "0" and the table has at most one row;
            // otherwise nothing happens.
            if (b_so_id_ctu=="0" &  (b_tab.Rows.Count == 0 || b_tab.Rows.Count == 1))
            {
                ctu_moi();
            }
            else
            { 
            
            }

        }
    }
}
