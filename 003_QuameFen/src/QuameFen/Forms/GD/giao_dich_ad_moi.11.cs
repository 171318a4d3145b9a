/*
 * Handles bill-number entry and receipt printing on a counter form. Pressing Return in so_hieu
 * either jumps to the bill's row in gr_lke or, through BILL_CT, looks the bill up in the database
 * and loads it. It then decides whether focus stays in the text box or moves into the grid. The
 * print routines read the rows collected from gr_lke and fetch each receipt with dbsql.Fdt_LKE.
 * They pick a Crystal Reports template from the session's ma_dvi and the mau_in selection, then
 * show, print or export the receipts one, two or four to a sheet. The field b_so_id_sdbs is
 * written by BILL_CT; the key handler reads it to tell whether a document is open ("0" means none)
 * and to control chk_ngay.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win;
using Infragistics.Win.Misc;
using CrystalDecisions.CrystalReports.Engine;
using System.Net.Http;
using System.Drawing.Printing;
using System.Drawing.Text;
using Newtonsoft.Json;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi: fnhap
    {
        /// <summary>
        /// Runs on every key press in so_hieu. Only Return loads or locates a bill, but the
        /// chk_ngay visibility at the end is recomputed for any key.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            // The session's ma_dvi, read here on each key press, decides below whether the cursor
            // goes into the grid or stays in the text box.
            se.se_nsd other = se.Fse_KTRA();
            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    gr_sua(gr_lke);
                    CT_TREO();
                    // The p_phi, tong_cuoc and vat cells are disabled each time a bill is entered,
                    // so entering a bill never leaves them editable.
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;

                    // "0" means no bill is loaded yet. A new document is started with ctu_moi and
                    // the data source rows are emptied before BILL_CT loads a bill, so rows from
                    // an earlier document are not kept.
                    if (b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }

                    BILL_CT();

                    // The row is looked up after BILL_CT. If the bill is still absent the index is
                    // negative, and indexing with it throws into the catch below; an empty or null
                    // dthu throws there too.
                    int b_vtr = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());

                    try
                    {
                        double tien_dthu_4 = double.Parse(gr_lke.Rows[b_vtr].Cells["dthu"].Value.ToString());

                        // For the ma_dvi codes listed here the text box is cleared and the grid's
                        // so_hieu cell goes into edit mode whatever dthu holds. Other codes decide
                        // on dthu below.
                        if (other.ma_dvi == "650" | other.ma_dvi == "710" | other.ma_dvi == "720" | other.ma_dvi == "630" | other.ma_dvi == "730"
                     | other.ma_dvi == "740" | other.ma_dvi == "170" | other.ma_dvi == "171" | other.ma_dvi == "172" | other.ma_dvi == "680" | other.ma_dvi == "681"
                     | other.ma_dvi == "682" | other.ma_dvi == "683" | other.ma_dvi == "684" | other.ma_dvi == "685" | other.ma_dvi == "686" | other.ma_dvi == "687"
                     | other.ma_dvi == "688" | other.ma_dvi == "689" | other.ma_dvi == "690" | other.ma_dvi == "691" | other.ma_dvi == "760" | other.ma_dvi == "180"
                     | other.ma_dvi == "181" | other.ma_dvi == "182" | other.ma_dvi == "183" | other.ma_dvi == "184" | other.ma_dvi == "110" | other.ma_dvi == "120" | other.ma_dvi == "150" |
                   other.ma_dvi == "190" | other.ma_dvi == "641" | other.ma_dvi == "280" | other.ma_dvi == "300" | other.ma_dvi == "260" | other.ma_dvi == "310" | other.ma_dvi == "320" |
                   other.ma_dvi == "330" | other.ma_dvi == "350" | other.ma_dvi == "642" | other.ma_dvi == "380" | other.ma_dvi == "390" | other.ma_dvi == "400" | other.ma_dvi == "290"
                   | other.ma_dvi == "420" | other.ma_dvi == "430" | other.ma_dvi == "440" | other.ma_dvi == "460" | other.ma_dvi == "500" | other.ma_dvi == "220"
                   | other.ma_dvi == "340" | other.ma_dvi == "660" | other.ma_dvi == "550" | other.ma_dvi == "510" | other.ma_dvi == "580" | other.ma_dvi == "240" | other.ma_dvi == "590" | other.ma_dvi == "570" | other.ma_dvi == "820")
                        {
                            so_hieu.Clear();
                            gr_lke.Rows[b_vtr].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            // A positive dthu leaves focus in the cleared so_hieu for the next
                            // bill and sets b_so_hieu_enter to "1". Zero or negative moves into
                            // the grid cell instead. For example, dthu 25000 keeps typing in the
                            // box, while dthu 0 edits the row.
                            if (tien_dthu_4 > 0)
                            {
                                so_hieu.Clear();
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[b_vtr].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            }
                        }
                    }
                    catch
                    {
                        // Reached when the row is missing or dthu cannot be parsed. It first tries
                        // the grid cell, and if that also fails (no such row) it returns to an
                        // empty so_hieu with the flag set.
                        try
                        {
                            gr_lke.Rows[b_vtr].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        catch (Exception err)
                        {
                            so_hieu.Clear();
                            so_hieu.Focus();
                            b_so_hieu_enter = "1";
                        }
                    }
                }
                else
                {
                    // Return on an empty box only keeps focus there and sets the flag; no lookup
                    // is made.
                    so_hieu.Focus();
                    b_so_hieu_enter = "1";
                }

            }
            else
            {
                // Any other key resets the flag, so "1" lasts only until the next key press.
                b_so_hieu_enter = "0";
            }
            // chk_ngay is shown only when a bill is loaded (b_so_id_sdbs not "0") and
            // lenh.FQL_HOI_Q("CPN", "NBO", "Q") answers "C"; in every other case it is hidden.
            if (b_so_id_sdbs != "0")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                {
                    chk_ngay.Visible = true;
                }
                else
                {
                    chk_ngay.Visible = false;
                }
            }
            else chk_ngay.Visible = false;

        }

        /// <summary>
        /// Loads the typed bill when it is not already in gr_lke. The grid search uses the
        /// upper-case text, while CPN_SO_HIEU_CTU receives the text as typed. On a hit, the first
        /// row's so_id becomes b_so_id_sdbs, btnchon is shown, and KTRA_BILL_SDBS gets so_id_ctu
        /// and so_id. On a miss an error box is shown and focus returns to so_hieu.
        /// </summary>
        private void BILL_CT()
        {
            string so = so_hieu.Text;
            if (so.Trim() != "")
            {

                int b_vtr = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so.ToUpper());
                if (b_vtr < 0)
                {
                    object[] keysearch = { so };
                    DataTable o_dt = dbsql.Fdt_LKE(keysearch, "CPN_SO_HIEU_CTU");
                    if (o_dt.Rows.Count > 0)
                    {
                        string b_so_id = o_dt.Rows[0]["so_id"].ToString();
                        string b_so_id_ctu = o_dt.Rows[0]["so_id_ctu"].ToString();
                        b_so_id_sdbs = o_dt.Rows[0]["so_id"].ToString();
                        btnchon.Visible = true;
                        KTRA_BILL_SDBS(b_so_id_ctu, b_so_id);
                    }
                    else
                    {
                        MessageBox.Show("loi: Bill khong ton tai :loi");
                        so_hieu.Focus();
                    }
                }
                else
                {
                    // Already in the grid: no database call is made, and its so_hieu cell is put
                    // into edit mode.
                    gr_lke.Rows[b_vtr].Cells["so_hieu"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }

            }

        }
        private void btn_in_Click(object sender, EventArgs e)
        {
            se.se_nsd o_qt = se.Fse_KTRA();

            // Code 130 goes to bill_a5 in "xem" mode, which opens a viewer for a single row. Every
            // other code, the listed ones included, calls bill_a5_ttiep with "X".
            if (o_qt.ma_dvi == "141" | o_qt.ma_dvi == "181" | o_qt.ma_dvi == "260" | o_qt.ma_dvi == "490"
                | o_qt.ma_dvi == "700" | o_qt.ma_dvi == "710")
            {
                bill_a5_ttiep("X");
            }
            else if (o_qt.ma_dvi == "130")
            {
                bill_a5("xem");
            }
            else
            {
                bill_a5_ttiep("X");
            }
        }

        /// <summary>
        /// Handles all the rows collected from gr_lke. b_kieu "xem" shows each receipt in a viewer,
        /// "X" exports PDFs for merging, and anything else asks for a printer. n_inghep_nhat_a4
        /// turns on PDF export and the final merge. n_inghep_nhat asks for an A4 merge. n_xuathuy
        /// asks for an A5 merge and also sends the work down the one-per-sheet path.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            se.se_nsd other = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            DataTable dt4 = new DataTable();
            DataTable dt5 = new DataTable();
            string n_inghep_nhat_a4 = "K";
            string n_inghep_nhat = "K";
            string n_xuathuy = "K";

            if (other.ma_dvi == "141" | other.ma_dvi == "148" | other.ma_dvi == "181" | other.ma_dvi == "180" | other.ma_dvi == "182"
                | other.ma_dvi == "183" | other.ma_dvi == "184")
            {
                n_inghep_nhat_a4 = "C";
                n_inghep_nhat = "C";
            }

            if (other.ma_dvi == "260" | other.ma_dvi == "490" | other.ma_dvi == "830")
            {
                n_inghep_nhat_a4 = "C";
                n_xuathuy = "C";
            }

            // From here the A4 flag depends on b_kieu, not on the lists above: "X" or "xem" gives
            // "C" and anything else gives "K". Only the 700, 710 and 948 checks below turn it off
            // again.
            if (b_kieu == "X" || b_kieu == "xem")
            {
                n_inghep_nhat_a4 = "C";
            }
            else
                n_inghep_nhat_a4 = "K";

            // With the first mau_in entry, 700 and 710 stay on the two-per-sheet path. Any other
            // entry sets n_xuathuy, which moves them to the one-per-sheet path; there the A4 flag
            // "K" leads to direct printing instead of PDF. The 948 block follows the same rule.
            if ((other.ma_dvi == "700" || other.ma_dvi == "710") & mau_in.SelectedIndex == 0)
            {
                n_inghep_nhat_a4 = "K";
                n_xuathuy = "K";
            }
            else if ((other.ma_dvi == "700" || other.ma_dvi == "710") & mau_in.SelectedIndex != 0)
            {
                n_inghep_nhat_a4 = "K";
                n_xuathuy = "C";
            }

            if (other.ma_dvi == "948" & mau_in.SelectedIndex == 0)
            {
                n_inghep_nhat_a4 = "K";
                n_xuathuy = "K";
            }
            else if (other.ma_dvi == "948" & mau_in.SelectedIndex != 0)
            {
                n_inghep_nhat_a4 = "K";
                n_xuathuy = "C";
            }

            List<string> chuoi = new List<string>();
            string b_so_printer = "";

            // The printer dialog is skipped for "X" because that mode writes PDFs. If the dialog
            // is cancelled, b_so_printer stays empty and is passed on as it is.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    b_so_printer = printDocument1.PrinterSettings.PrinterName;
                }
            }


            // b_ngay comes from the current time with the format "HHMMss". It tags this run's PDF
            // subfolder and the merged file name, so all files from one click share it.
            string b_ngay = System.DateTime.Now.ToString("HHMMss");
            // dt_cthuc takes gr_lke's column layout, then the rows that grid2.P_THEM_CHON adds;
            // each row's so_id drives one receipt.
            DataTable dt_cthuc = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dt_cthuc, gr_lke);
            string b_n_printter = so_in.Value.ToString();

            // An empty selection only shows the message. The loops then do nothing, but the merge
            // and open at the end still run when n_inghep_nhat_a4 is "C" and b_kieu is "X".
            if (dt_cthuc.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Chưa chọn bưu phẩm!");
            }

            // Code 300 with the first mau_in entry takes the one-per-sheet path; any other entry
            // leaves it on the four-per-sheet path.
            if (other.ma_dvi == "300" & mau_in.SelectedIndex == 0) n_xuathuy = "C";

            if (other.ma_dvi == "500" & mau_in.SelectedIndex == 1) n_xuathuy = "C";

            // & binds tighter than ||, so the test passes when the code is none of the eight
            // listed or when n_xuathuy is "C". For example, 490 always passes because its
            // n_xuathuy was set above. 741 with n_xuathuy "K" falls to the two-per-sheet branch.
            if (other.ma_dvi != "490" & other.ma_dvi != "740" & other.ma_dvi != "741" & other.ma_dvi != "300" & other.ma_dvi != "780" & other.ma_dvi != "948" & other.ma_dvi != "700" & other.ma_dvi != "710" || n_xuathuy == "C")
            {
                // A single cryRpt is created for the whole loop and handed by ref to every
                // BC_KT_PDF call.
                ReportDocument cryRpt = new ReportDocument();
                for (int k = 0; k < dt_cthuc.Rows.Count; k++)
                {
                    // The progress bar settings are repeated on every pass; Value is the number of
                    // receipts already handled.
                    progressBar1.Visible = true;
                    progressBar1.Maximum = dt_cthuc.Rows.Count;
                    progressBar1.Step = 1;
                    progressBar1.Value = k;
                    // A failure for one parcel is caught and ignored, so the rest of the selection
                    // is still processed.
                    try
                    {
                        string b_so_id = dt_cthuc.Rows[k]["so_id"].ToString();
                        string b_so_hieu = dt_cthuc.Rows[k]["so_hieu"].ToString();
                        object[] keysearch = { b_so_id };
                        string b_pro = "CPN_PHIEU_THU";
                        dt = dbsql.Fdt_LKE(keysearch, b_pro);
                        dt.TableName = "TSO";

                        if (other.ma_dvi == "682")
                        {
                            // For 682, tien_chu is replaced by what chuyen.Fs_SO_CHU returns for
                            // the stored value, with "VND" and "đồng" as the other arguments.
                            dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                        }

                        if (other.ma_dvi == "948")
                        {
                            string barcode = "";
                            // 948 receipts get barcode text from GetCode128B, written into the
                            // barcode column of the first row.
                            barcode = GetCode128B(b_so_hieu);
                            dt.Rows[0]["barcode"] = barcode;
                        }

                        DataSet ds1 = new DataSet();

                        

                        // For 540 with mau_in entry 1, a CPN_INVOICE table is added first. Its key
                        // is the grid's active row, not the loop's row, so every receipt in the
                        // run gets the same one. A failed lookup just leaves it out.
                        if (other.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                        {
                            try
                            {
                                string id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                object[] keysearch2 = { id };
                                DataTable dt2a = dbsql.Fdt_LKE(keysearch2, "CPN_INVOICE");
                                if (dt2a.Rows.Count > 0)
                                {
                                    ds1.Tables.Add(dt2a.Copy());
                                }
                            }
                            catch { }
                        }

                        // For 450, the CPN_SK_XEM rows for this parcel are added before TSO, so
                        // TSO is not the first table in that case.
                        if (other.ma_dvi == "450")
                        {
                            object[] keysearch1a = { b_so_id };
                            DataTable dt1a = dbsql.Fdt_LKE(keysearch1a, "CPN_SK_XEM");
                            ds1.Tables.Add(dt1a.Copy());
                        }
                        ds1.Tables.Add(dt.Copy());
                        string b_bc_tien = "phieu_thu";

                        // The template name defaults to "phieu_thu". A row from PBP_KIEU_BC for
                        // "PHIEU_THU" replaces it; an empty or failing lookup keeps the default.
                        try
                        {
                            DataTable chung_k = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            b_bc_tien = chung_k.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }

                        // For these codes a non-zero mau_in index is appended, and the title check
                        // below can append it a second time. For example, 181 with index 2 gives
                        // "phieu_thu_2_2" when CPN_LOAI_TIEU_DE returns more than one row, and
                        // "phieu_thu_2" when it returns one.
                        if (other.ma_dvi == "101" | other.ma_dvi == "210" | other.ma_dvi == "540" | other.ma_dvi == "682" | other.ma_dvi == "500"
                            | other.ma_dvi == "181" | other.ma_dvi == "182" | other.ma_dvi == "180" | other.ma_dvi == "183" | other.ma_dvi == "184" | other.ma_dvi == "141" | other.ma_dvi == "142"
                            | other.ma_dvi == "480" | other.ma_dvi == "820" | other.ma_dvi == "150" | other.ma_dvi == "780" | other.ma_dvi == "560")
                        {
                            string b_n_math = mau_in.SelectedIndex.ToString();
                            if (b_n_math != "0")
                            {
                                b_bc_tien = b_bc_tien + "_" + b_n_math;
                            }
                        }

                        object[] keysearch1 = { "phieu_thu" };

                        DataTable LOAI_TIEUDE = new DataTable();
                        LOAI_TIEUDE = dbsql.Fdt_LKE(keysearch1, "CPN_LOAI_TIEU_DE");
                        if (LOAI_TIEUDE.Rows.Count > 1)
                        {
                            string n_tdc = mau_in.SelectedIndex.ToString();
                            if (n_tdc != "0")
                            {
                                b_bc_tien = b_bc_tien + "_" + n_tdc;
                            }
                        }

                        // Codes 250 to 255 always use phieu_thu_250_1, replacing whatever name was
                        // built above.
                        if (other.ma_dvi == "250" | other.ma_dvi == "251" | other.ma_dvi == "252" | other.ma_dvi == "253" | other.ma_dvi == "254" | other.ma_dvi == "255")
                        {
                            b_bc_tien = "phieu_thu_250_1";
                        }


                        // "xem" opens a separate viewer window for each parcel.
                        if (b_kieu == "xem")
                        {
                            BC_KT a = new BC_KT(ds1, b_bc_tien + ".rpt", "");
                            a.Show();
                        }
                        else if (other.ma_dvi == "210")
                        {
                            // For 210 a receipt is printed only when CPN_SK_XEM returns rows for
                            // the grid's active row. The row count goes into a new so_kien column
                            // of the first table, which is TSO here because nothing is added
                            // before it for 210. With no rows nothing is printed. For the template
                            // PHIEU_THU_210_1 an empty so_kien is still added; that name
                            // comparison is case-sensitive.
                            try
                            {
                                string sk_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                object[] keysearch2 = { sk_id };
                                DataTable sk_dt = dbsql.Fdt_LKE(keysearch2, "CPN_SK_XEM");


                                if (sk_dt.Rows.Count > 0)
                                {
                                    ds1.Tables[0].Columns.Add("so_kien");
                                    ds1.Tables[0].Rows[0]["so_kien"] = sk_dt.Rows.Count;
                                    BC_KT_printname b1 = new BC_KT_printname(ds1, b_bc_tien + ".rpt", b_n_printter, b_so_printer);
                                }
                                else
                                {
                                    if (b_bc_tien == "PHIEU_THU_210_1")
                                    {
                                        ds1.Tables[0].Columns.Add("so_kien");
                                        ds1.Tables[0].Rows[0]["so_kien"] = "";
                                    }
                                }
                            }
                            catch { }
                        }
                        else
                        {
                            // In PDF mode each parcel is exported with the "_ghep" variant of its
                            // template, and its path is recorded in chuoi for the merge at the
                            // end. The listed codes use a b_ngay subfolder and "_ghep_" in the
                            // file name; the rest use a flat name under C:\PDF.
                            if (n_inghep_nhat_a4 == "C" & b_kieu == "X")
                            {
                                if (other.ma_dvi == "200" | other.ma_dvi == "330" | other.ma_dvi == "743"
                                    | other.ma_dvi == "740" | other.ma_dvi == "930" | other.ma_dvi == "550" | other.ma_dvi == "830" | other.ma_dvi == "831")
                                {
                                    chuoi.Add($"C:\\PDF\\{b_ngay}\\{b_bc_tien}_ghep_{b_so_hieu}.pdf");
                                }
                                else
                                {
                                    chuoi.Add($"C:\\PDF\\{b_bc_tien}_{b_so_hieu}.pdf");
                                }

                                BC_KT_PDF m = new BC_KT_PDF(ds1, b_bc_tien + "_ghep.rpt", "1000", b_so_printer, b_so_hieu, ref cryRpt, b_ngay);
                            }
                            else
                            {
                                // Direct printing of the normal template, passing the so_in value
                                // and the printer chosen in the dialog.
                                BC_KT_printname m = new BC_KT_printname(ds1, b_bc_tien + ".rpt", b_n_printter, b_so_printer);
                            }
                        }
                    }
                    catch (Exception e)
                    {

                    }

                }
                // The bar is hidden and reset once every parcel has been tried.
                progressBar1.Visible = false;
                progressBar1.Value = 0;

            }
            else if (other.ma_dvi == "300")
            {
                // Four receipts per sheet. Row v is joined with up to three following rows, whose
                // columns get the suffixes _1, _2 and _3 so one table row carries all four. v
                // advances by 3 here and by 1 in the loop header. For example, 6 rows give one
                // sheet for rows 0 to 3 and one for rows 4 and 5. Code 300 reaches this branch
                // only when n_xuathuy is "K", that is, with a mau_in index other than 0.
                for (int v = 0; v < dt_cthuc.Rows.Count; v++)
                {
                    try
                    {
                        string b_so_id = dt_cthuc.Rows[v]["so_id"].ToString();

                        object[] keysearch = { b_so_id };
                        dt = dbsql.Fdt_LKE(keysearch, "CPN_PHIEU_THU_300");

                        if (v + 1 < dt_cthuc.Rows.Count)
                        {
                            string b_so_id_1 = dt_cthuc.Rows[v + 1]["so_id"].ToString();
                            object[] keysearch1 = { b_so_id_1 };
                            dt1 = dbsql.Fdt_LKE(keysearch1, "CPN_PHIEU_THU_300");
                            for (int p = 0; p < dt1.Columns.Count; p++)
                            {
                                bang.P_DOI_TENCOL(ref dt1, dt1.Columns[p].ColumnName.ToString(), dt1.Columns[p].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt, dt1, 0);

                        }
                        if (v + 2 < dt_cthuc.Rows.Count)
                        {
                            string b_so_id_2 = dt_cthuc.Rows[v + 2]["so_id"].ToString();
                            object[] keysearch2 = { b_so_id_2 };
                            dt2 = dbsql.Fdt_LKE(keysearch2, "CPN_PHIEU_THU_300");
                            for (int p = 0; p < dt2.Columns.Count; p++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[p].ColumnName.ToString(), dt2.Columns[p].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt, dt2, 0);

                        }
                        if (v + 3 < dt_cthuc.Rows.Count)
                        {
                            string b_so_id_3 = dt_cthuc.Rows[v + 3]["so_id"].ToString();
                            object[] keysearch3 = { b_so_id_3 };
                            dt3 = dbsql.Fdt_LKE(keysearch3, "CPN_PHIEU_THU_300");
                            for (int p = 0; p < dt3.Columns.Count; p++)
                            {
                                bang.P_DOI_TENCOL(ref dt3, dt3.Columns[p].ColumnName.ToString(), dt3.Columns[p].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt, dt3, 0);

                        }

                        v = v + 3;

                        dt.TableName = "TSO";

                        DataSet ds1 = new DataSet();
                        ds1.Tables.Add(dt.Copy());

                        // For 300 the name becomes phieu_thu_300_2, unless a PBP_KIEU_BC row for
                        // "PHIEU_THU_2" supplies another name.
                        string n_bc = "phieu_thu_490";
                        if (other.ma_dvi == "490")
                        {
                            n_bc = "phieu_thu_490";
                        }
                        else if (other.ma_dvi == "740")
                        {
                            n_bc = "phieu_thu_740";
                        }
                        else if (other.ma_dvi == "741")
                        {
                            n_bc = "phieu_thu_741";
                        }
                        else if (other.ma_dvi == "300")
                        {
                            n_bc = "phieu_thu_300_2";
                        }

                        try
                        {
                            DataTable chung_k = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            n_bc = chung_k.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }

                        // "xem" shows each sheet in a viewer; any other mode hands it to BC_KT
                        // with "1".
                        if (b_kieu == "xem")
                        {
                            BC_KT a = new BC_KT(ds1, n_bc + ".rpt", "");
                            a.Show();
                        }
                        else
                        {
                            BC_KT m = new BC_KT(ds1, n_bc + ".rpt", "1");
                        }

                    }
                    catch (Exception e)
                    {

                    }

                }
            }
            else
            {
                // Two receipts per sheet: row kk plus the next row, whose columns get the suffix
                // _1. kk is raised by 1 inside the loop and by 1 in the header, so pairs are
                // (0,1), (2,3) and so on. With an odd count the last row is fetched twice and
                // fills both halves; for example, 3 rows give (0,1) and (2,2).
                for (int kk = 0; kk < dt_cthuc.Rows.Count; kk++)
                {
                    try
                    {
                        string b_so_id = dt_cthuc.Rows[kk]["so_id"].ToString();
                        object[] keysearch = { b_so_id };
                        dt = dbsql.Fdt_LKE(keysearch, "CPN_PHIEU_THU");

                        string b_so_hieu = dt.Rows[0]["so_hieu"].ToString();
                        string barcode_string = "";

                        if (other.ma_dvi == "948")
                        {
                            barcode_string = GetCode128B(b_so_hieu);
                            dt.Rows[0]["barcode"] = barcode_string;
                        }

                        if (kk + 1 < dt_cthuc.Rows.Count)
                        {
                            string b_so_id_1 = dt_cthuc.Rows[kk + 1]["so_id"].ToString();
                            object[] keysearch1 = { b_so_id_1 };
                            dt1 = dbsql.Fdt_LKE(keysearch1, "CPN_PHIEU_THU");
                            b_so_hieu = dt1.Rows[0]["so_hieu"].ToString();

                            if (other.ma_dvi == "948")
                            {
                                barcode_string = GetCode128B(b_so_hieu);
                                dt1.Rows[0]["barcode"] = barcode_string;
                            }

                            // The rename loop counts dt's columns but renames dt1's. Both tables
                            // come from CPN_PHIEU_THU, so the counts match.
                            for (int p = 0; p < dt.Columns.Count; p++)
                            {
                                bang.P_DOI_TENCOL(ref dt1, dt1.Columns[p].ColumnName.ToString(), dt1.Columns[p].ColumnName.ToString() + "_1");
                            }
                            kk = kk + 1;

                            bang.P_THEM_COL(ref dt, dt1, 0);
                        }
                        else
                        {
                            string b_so_id_1 = dt_cthuc.Rows[kk]["so_id"].ToString();
                            object[] keysearch1 = { b_so_id_1 };
                            dt1 = dbsql.Fdt_LKE(keysearch1, "CPN_PHIEU_THU");
                            b_so_hieu = dt1.Rows[0]["so_hieu"].ToString();

                            if (other.ma_dvi == "948")
                            {
                                barcode_string = GetCode128B(b_so_hieu);
                                dt1.Rows[0]["barcode"] = barcode_string;
                            }

                            for (int p = 0; p < dt.Columns.Count; p++)
                            {
                                bang.P_DOI_TENCOL(ref dt1, dt1.Columns[p].ColumnName.ToString(), dt1.Columns[p].ColumnName.ToString() + "_1");
                            }
                            kk = kk + 1;

                            bang.P_THEM_COL(ref dt, dt1, 0);
                        }
                        dt.TableName = "TSO";

                        DataSet ds1 = new DataSet();
                        ds1.Tables.Add(dt.Copy());
                        // The default is phieu_thu_490, and 490, 740, 741 and 780 get their own
                        // names. A PBP_KIEU_BC row for PHIEU_THU_2 overrides any of these. After
                        // that, more than one CPN_LOAI_TIEU_DE row appends a non-zero mau_in
                        // index; for example, 780 with index 1 gives "phieu_thu_780_1_1".
                        string n_bc = "phieu_thu_490";
                        if (other.ma_dvi == "490")
                        {
                            n_bc = "phieu_thu_490";
                        }
                        else if (other.ma_dvi == "740")
                        {
                            n_bc = "phieu_thu_740";
                        }
                        else if (other.ma_dvi == "741")
                        {
                            n_bc = "phieu_thu_741";
                        }
                        else if (other.ma_dvi == "780")
                        {
                            n_bc = "phieu_thu_780_1";
                        }

                        try
                        {
                            DataTable chung_k = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            n_bc = chung_k.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }

                        object[] keysearch2 = { "phieu_thu" };
                        DataTable LOAI_TIEUDE = new DataTable();
                        LOAI_TIEUDE = dbsql.Fdt_LKE(keysearch2, "CPN_LOAI_TIEU_DE");
                        if (LOAI_TIEUDE.Rows.Count > 1)
                        {
                            string n_tdc = mau_in.SelectedIndex.ToString();
                            if (n_tdc != "0")
                            {
                                n_bc = n_bc + "_" + n_tdc;
                            }
                        }

                        if (b_kieu == "xem")
                        {
                            BC_KT a = new BC_KT(ds1, n_bc + ".rpt", "");
                            a.Show();
                        }
                        else
                        {
                            BC_KT m = new BC_KT(ds1, n_bc + ".rpt", "1");
                        }

                    }
                    catch (Exception e)
                    {

                    }

                }
            }


            // Merging runs only in PDF mode. n_inghep_nhat asks for an A4 merge and n_xuathuy for
            // an A5 merge, for example 141 gives A4 and 490 gives A5. Both write the same
            // bill_ghep file, so when both flags are set the A5 merge runs last. The file is then
            // opened with its default program through the shell; that step depends only on the
            // outer condition.
            if (n_inghep_nhat_a4 == "C" & b_kieu == "X")
            {
                if (n_inghep_nhat == "C")
                {
                    lenh.ghep_PDF(chuoi, $"C:\\PDF\\bill_ghep{b_ngay}.pdf", "A4", "khac");
                }
                if (n_xuathuy == "C")
                {
                    lenh.ghep_PDF(chuoi, $"C:\\PDF\\bill_ghep{b_ngay}.pdf", "A5", "khac");
                }
                System.Diagnostics.Process.Start($"C:\\PDF\\bill_ghep{b_ngay}.pdf");
            }
        }
        /// <summary>
        /// Uses the same two-per-sheet pairing as the last branch of bill_a5_ttiep, but always
        /// shows the printer dialog first and adds no barcodes or mau_in suffix. The template is
        /// phieu_thu_490 or the 740 or 741 variant, unless PBP_KIEU_BC for PHIEU_THU_2 names
        /// another.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            se.se_nsd other = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();

            string b_so_printer = "";

            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                b_so_printer = printDocument1.PrinterSettings.PrinterName;
            }


            DataTable dt_cthuc = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dt_cthuc, gr_lke);
            string b_n_printter = so_in.Value.ToString();

            if (dt_cthuc.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Chưa chọn bưu phẩm!");
            }

            // v is raised by 1 inside the loop and by 1 in the header, so rows are taken two at a
            // time. An odd last row is fetched again to fill the _1 half.
            for (int v = 0; v < dt_cthuc.Rows.Count; v++)
            {
                try
                {
                    string b_so_id = dt_cthuc.Rows[v]["so_id"].ToString();

                    object[] keysearch = { b_so_id };
                    dt = dbsql.Fdt_LKE(keysearch, "CPN_PHIEU_THU");

                    if (v + 1 < dt_cthuc.Rows.Count)
                    {
                        string b_so_id_1 = dt_cthuc.Rows[v + 1]["so_id"].ToString();
                        object[] keysearch1 = { b_so_id_1 };
                        dt1 = dbsql.Fdt_LKE(keysearch1, "CPN_PHIEU_THU");
                        for (int p = 0; p < dt.Columns.Count; p++)
                        {
                            bang.P_DOI_TENCOL(ref dt1, dt1.Columns[p].ColumnName.ToString(), dt1.Columns[p].ColumnName.ToString() + "_1");
                        }
                        v = v + 1;
                        bang.P_THEM_COL(ref dt, dt1, 0);

                    }
                    else
                    {
                        string b_so_id_1 = dt_cthuc.Rows[v]["so_id"].ToString();
                        object[] keysearch1 = { b_so_id_1 };
                        dt1 = dbsql.Fdt_LKE(keysearch1, "CPN_PHIEU_THU");
                        for (int p = 0; p < dt.Columns.Count; p++)
                        {
                            bang.P_DOI_TENCOL(ref dt1, dt1.Columns[p].ColumnName.ToString(), dt1.Columns[p].ColumnName.ToString() + "_1");
                        }
                        v = v + 1;
                        bang.P_THEM_COL(ref dt, dt1, 0);
                    }

                    dt.TableName = "TSO";

                    DataSet ds1 = new DataSet();
                    ds1.Tables.Add(dt.Copy());
                    string n_bc = "phieu_thu_490";
                    if (other.ma_dvi == "490")
                    {
                        n_bc = "phieu_thu_490";
                    }
                    else if (other.ma_dvi == "740")
                    {
                        n_bc = "phieu_thu_740";
                    }
                    else if (other.ma_dvi == "741")
                    {
                        n_bc = "phieu_thu_741";
                    }

                    try
                    {
                        DataTable chung_k = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        n_bc = chung_k.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }

                    if (b_kieu == "xem")
                    {
                        BC_KT a = new BC_KT(ds1, n_bc + ".rpt", "");
                        a.Show();
                    }
                    else
                    {
                        BC_KT m = new BC_KT(ds1, n_bc + ".rpt", "1");
                    }

                }
                catch (Exception e)
                {

                }

            }

        }
        /// <summary>
        /// Builds barcode text by wrapping the input with a check character. The sum starts at 104
        /// and adds each character's value times its position, taken mod 103 as in Code 128 set B.
        /// </summary>
        public string GetCode128B(string inputData)
        {
            string barcode_string = "";
            int start_b = 104;

            int checksum1 = 1;

            // Characters from 32 upward count as their code minus 32, and lower ones as their code
            // plus 64. Each value is weighted by its 1-based position.
            for (int int_checksum = 0; int_checksum < inputData.Length; int_checksum++)
            {
                if (inputData[int_checksum] >= 32)
                {
                    start_b = start_b + ((inputData[int_checksum] - 32) * checksum1);
                }
                else
                {
                    start_b = start_b + ((inputData[int_checksum] + 64) * checksum1);

                }
                checksum1++;
            }

            // The remainder becomes one character: 0 to 94 are shifted by 32 and 95 to 102 by 100.
            // For example, with "A" the sum is 104 + 33 × 1 = 137, 137 % 103 = 34, and 34 + 32 =
            // 66, so the check character is 'B'.
            start_b = start_b % 103;
            if (start_b < 95)
            {

                start_b = start_b + 32;
            }
            else
            {

                start_b = start_b + 100;
            }

            // The result is character 204, the unchanged input, the check character and character
            // 206, in that order.
            barcode_string = Convert.ToChar(204) + inputData.ToString() + Convert.ToChar(start_b) + Convert.ToChar(206);

            return barcode_string;
        }
        /// <summary>
        /// Shows or prints a single receipt for the row that grid2.Fi_TIM_ROW(gr_lke) returns; a
        /// negative index only shows the message. Code 300 reads CPN_PHIEU_THU_300 and always uses
        /// phieu_thu_300_2, set after the PBP_KIEU_BC lookup so it takes precedence. Codes 250 to
        /// 255 use phieu_thu_250_1. Outside "xem" mode "3" is passed to BC_KT, where the multi-row
        /// routines pass "1".
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            se.se_nsd other = se.Fse_KTRA();
            int m_ROW = grid2.Fi_TIM_ROW(gr_lke);
            if (m_ROW < 0)
            {
                System.Windows.Forms.MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                string b_so_id = gr_lke.Rows[m_ROW].Cells["so_id"].Value.ToString();
                object[] keysearch = { b_so_id };
                string b_pro = "CPN_PHIEU_THU";
                if (other.ma_dvi == "300") b_pro = "CPN_PHIEU_THU_300";
                dt = dbsql.Fdt_LKE(keysearch, b_pro);

                // The same 682 conversion of tien_chu and the same 948 barcode step as in
                // bill_a5_ttiep are applied to this one receipt.
                if (other.ma_dvi == "682")
                {
                    dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                }

                string b_so_hieu = dt.Rows[0]["so_hieu"].ToString();
                if (other.ma_dvi == "948")
                {
                    string barcode = "";
                    barcode = GetCode128B(b_so_hieu);
                    dt.Rows[0]["barcode"] = barcode;
                }




                dt.TableName = "TSO";

                DataSet ds1 = new DataSet();
                ds1.Tables.Add(dt.Copy());
                string n_bc = "phieu_thu";

                try
                {
                    DataTable chung_k = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    n_bc = chung_k.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                if (other.ma_dvi == "250" | other.ma_dvi == "251" | other.ma_dvi == "252" | other.ma_dvi == "253" | other.ma_dvi == "254" | other.ma_dvi == "255")
                {
                    n_bc = "phieu_thu_250_1";
                }

                if (other.ma_dvi == "300")
                {
                    n_bc = "phieu_thu_300_2";
                }
                if (b_kieu == "xem")
                {
                    BC_KT a = new BC_KT(ds1, n_bc + ".rpt", "");
                    a.Show();
                }
                else
                {
                    BC_KT m = new BC_KT(ds1, n_bc + ".rpt", "3");
                }
            }

        }
    }
}
