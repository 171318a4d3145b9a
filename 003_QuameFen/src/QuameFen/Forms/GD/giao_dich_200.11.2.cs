/*
 * Builds receipt reports for the bills selected in gr_lke. The session's unit code (ma_dvi), the
 * mau_in template index and the b_kieu mode together pick the stored procedure, the report file
 * and the layout. Bill data is fetched by so_id through dbsql and placed in a table named TSO
 * inside a DataSet. That DataSet goes to BC_KT (preview or print), BC_KT_printname (named printer
 * and copy count) or BC_KT_PDF (render to PDF). Some layouts put several bills on one report row,
 * four or six slots with _1, _2 … column suffixes, or two bills per row for label sheets. In mode
 * "X" the PDF paths are collected in b_bill_pdf and, when the A4 or A5 flag is on, merged by
 * Cthuvien.lenh.ghep_PDF into one file under C:\PDF that is then opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net.Http.Headers;
using Cthuvien;
using System.Net.Http;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using CrystalDecisions.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using iTextSharp.text;
using iTextSharp.text.pdf;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Security.Cryptography;
using System.Drawing.Text;
using System.Drawing.Printing;
using ClosedXML.Excel;
using Newtonsoft.Json.Linq;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : Cthuvien.fnhap
    {
        /// <summary>
        /// b_kieu "X" renders PDFs for merging and skips the printer dialog, "xem" opens preview
        /// windows in most branches, and any other value asks for a printer and prints. Nothing is
        /// awaited in the body, so the method runs synchronously on the calling thread.
        /// </summary>
        async void bill_a5_ttiep(string b_kieu)
        {
            // Session of the current user; its ma_dvi unit code is tested throughout to choose
            // procedures, report names and layouts.
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            DataSet b_kq = new DataSet();
            // b_dt holds the main receipt table; b_dt1 to b_dt3 hold the neighbouring bills placed
            // beside it in the multi-slot layouts and are reassigned on every fetch.
            DataTable b_dt = new DataTable();
            DataTable b_dt1 = new DataTable();
            DataTable b_dt0 = new DataTable();
            DataTable b_dt2 = new DataTable();
            DataTable b_dt3 = new DataTable();
            DataTable dt = new DataTable();
            // Paths of the PDFs rendered in mode X, in the order they are added; this list is the
            // input of the final merge.
            List<string> b_bill_pdf = new List<string>();
            // Printer name chosen in the dialog; stays empty in mode X or when the dialog is
            // cancelled.
            string b_print = "";
            // These three flags are on when set to "C" and off when set to "K". b_ghep_pdf enables
            // the final merge, while b_a4 and b_a5 choose the merge page size. Both size flags can
            // end up "C" at once.
            string b_ghep_pdf = "K";
            string b_a4 = "K";
            string b_a5 = "K";
            // For these units only b_a4 lasts past the next few lines, because b_ghep_pdf is set
            // again from b_kieu just below.
            if (b_se.ma_dvi == "330" || b_se.ma_dvi == "631" || b_se.ma_dvi == "550" || b_se.ma_dvi == "830" || b_se.ma_dvi == "831")
            {
                b_ghep_pdf = "C";
                b_a4 = "C";
            }
            // Units 743, 740 and 930 get the A5 merge only in mode X. Having b_a5 on also routes
            // them into the first output branch further down.
            if ((b_se.ma_dvi == "743" || b_se.ma_dvi == "740" || b_se.ma_dvi == "930") && b_kieu == "X")
            {
                b_ghep_pdf = "C";
                b_a5 = "C";
            }
            // This replaces any b_ghep_pdf set above: merging follows the mode alone, on for "X"
            // and off otherwise, until the unit rules below change it.
            if (b_kieu == "X")
            {
                b_ghep_pdf = "C";
            }
            else
            {
                b_ghep_pdf = "K";
            }            

            // For unit 200, template index 2 or 3 (the two-per-row layouts built in the last
            // branch) merges on A4, and any other index merges on A5. Setting b_a5 to "K" for 2
            // and 3 also keeps unit 200 out of the first output branch.
            if (b_se.ma_dvi == "200")
            {
                if (b_kieu == "X")
                {
                    if (mau_in.SelectedIndex == 2 || mau_in.SelectedIndex == 3)
                    {
                        b_a5 = "K";
                        b_a4 = "C";
                        b_ghep_pdf = "C";
                    }
                    else
                    {
                        b_a5 = "C";
                        b_ghep_pdf = "C";
                    }
                }
                else
                {
                    if (mau_in.SelectedIndex == 2 || mau_in.SelectedIndex == 3)
                    {
                        b_a5 = "K";
                        b_a4 = "C";
                        b_ghep_pdf = "K";
                    }
                    else
                    {
                        b_a5 = "C";
                        b_ghep_pdf = "K";
                    }
                }
            }

            // Unit 520 never merges, whatever the mode.
            if (b_se.ma_dvi == "520")
            {
                b_ghep_pdf = "K";
            }
            // Outside mode X the printer is chosen before the selection is checked, so the dialog
            // appears even when nothing is selected.
            if (b_kieu != "X")
            {
                // printDocument1 is attached so the dialog edits its PrinterSettings, and the
                // chosen name is read back from there.
                printDialog1.Document = printDocument1;
                DialogResult dr = printDialog1.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    b_print = printDocument1.PrinterSettings.PrinterName;
                }
            }

            // b_chon starts as an empty table with gr_lke's column structure and is then passed by
            // ref to P_THEM_CHON. The count checked below is whatever that call leaves in it.
            // Later code reads so_id and so_hieu from its rows.
            DataTable b_chon = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref b_chon, gr_lke);
            // Copy count from the so_in editor, kept as text; it goes to BC_KT_printname and is
            // parsed as a number for unit 550.
            string b_so_lien = so_in.Value.ToString();
            // An empty selection shows a message and ends the method before any report or file is
            // produced.
            if (b_chon.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            // These template choices switch on the A5 flag. For units 300 and 650 that also sends
            // them into the first branch instead of their own layouts below. Units 650 and 655
            // additionally turn merging off.
            if (b_se.ma_dvi == "300" && mau_in.SelectedIndex == 0)
                b_a5 = "C";
            if (b_se.ma_dvi == "500" && mau_in.SelectedIndex == 1)
                b_a5 = "C";
            if ((b_se.ma_dvi == "650" || b_se.ma_dvi == "655") && mau_in.SelectedIndex == 0)
            {
                b_a5 = "C";
                b_ghep_pdf = "K";
            }

            // Time of day as HHmmss, e.g. 14:05:09 gives "140509". It names the per-run PDF
            // subfolder and the merged file bill_ghep140509.pdf, so two runs within the same
            // second produce the same names.
            string b_sub_folder = DateTime.Now.ToString("HHmmss");

            // && binds tighter than ||, so this is true when the unit is absent from the list or
            // when b_a5 is "C". Example: unit 300 with template 0 has b_a5 "C" and comes here,
            // while unit 300 with another template reaches the four-up branch. Unit 200 with
            // template 2 or 3 has b_a5 "K" and falls to the last else.
            if (b_se.ma_dvi != "490" && b_se.ma_dvi != "105" && b_se.ma_dvi != "491" && b_se.ma_dvi != "740" && b_se.ma_dvi != "741" && b_se.ma_dvi != "743" && b_se.ma_dvi != "300" && b_se.ma_dvi != "930" && b_se.ma_dvi != "920" && b_se.ma_dvi != "520" && b_se.ma_dvi != "650" && b_se.ma_dvi != "700" && b_se.ma_dvi != "710" && b_se.ma_dvi != "950" && b_se.ma_dvi != "200" || b_a5 == "C")
            {
                // For these units in mode X the selected bills are fetched in a single procedure
                // call and rendered one PDF per bill through the _ghep report.
                if ((b_se.ma_dvi == "200" || b_se.ma_dvi == "740" || b_se.ma_dvi == "743" || b_se.ma_dvi == "930" || b_se.ma_dvi == "330" || b_se.ma_dvi == "550" || b_se.ma_dvi == "830" || b_se.ma_dvi == "831") && b_kieu == "X")
                {
                    // The copy is trimmed by P_BO_COT with the so_id column list, named bp and
                    // serialised by bang_xml. The ids therefore reach CPN_PHIEU_THU_DS as one XML
                    // argument instead of one call per bill.
                    DataTable b_dt_id_chon = b_chon.Copy();
                    bang.P_BO_COT(ref b_dt_id_chon, new string[] { "so_id" }, 1);
                    b_dt_id_chon.TableName = "bp";
                    string b_xml_id = bang.bang_xml(b_dt_id_chon);
                    object[] b_gtri = new object[] { b_xml_id };
                    string b_pro_in = "CPN_PHIEU_THU_DS";
                    // The rows returned here supply so_hieu and barcode for each bill; their order
                    // is used as the bill order for the whole loop.
                    DataTable b_dt_bill = dbsql.Fdt_LKE(b_gtri, b_pro_in);
                    // Every table handed to the report classes in this method is named TSO,
                    // whichever branch builds it.
                    b_dt_bill.TableName = "TSO";

                    // Report base name: PBP_KIEU_BC is asked for the PHIEU_THU entry. If that call
                    // throws or returns no row, Rows[0] fails inside the try and the default
                    // phieu_thu stays.
                    string b_bc = "phieu_thu";
                    try
                    {
                        DataTable b_dt_bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        b_bc = b_dt_bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {
                    }

                    // A visible template selector appends its index unless it is 0, e.g.
                    // "phieu_thu" with index 2 becomes "phieu_thu_2". A hidden selector adds
                    // nothing.
                    if (mau_in.Visible)
                    {
                        int b_mau = mau_in.SelectedIndex;
                        if (b_mau.ToString() != "0")
                        {
                            b_bc = b_bc + "_" + b_mau.ToString();
                        }
                    }

                    // One ReportDocument instance is passed by ref to every _ghep render call in
                    // the loop below.
                    ReportDocument b_rpo = new ReportDocument();
                    // b_j indexes both b_dt_bill and b_chon, so this path relies on the procedure
                    // returning rows in the same order and count as the selection.
                    for (int b_j = 0; b_j < b_dt_bill.Rows.Count; b_j++)
                    {
                        //hien thi progressBar
                        this.progressBar1.Visible = true;
                        // Progress is set on every bill. Value is b_j, so it reads Count-1 on the
                        // last bill; the bar is hidden and reset after the loop.
                        progressBar1.Maximum = b_dt_bill.Rows.Count;
                        progressBar1.Step = 1;
                        progressBar1.Value = b_j;


                        // Upper-cased bill number; it becomes part of the PDF file name and, for
                        // units 200 and 550, the source of the barcode text.
                        string b_so_hieu = b_dt_bill.Rows[b_j]["so_hieu"].ToString().ToUpper();
                        // The Code 128B text from GetCode128B is written into b_dt_bill's barcode
                        // column before the row is copied, so the one-row table below carries it.
                        if (b_se.ma_dvi == "200" || b_se.ma_dvi == "550")
                        {
                            string b_so_hieu_barcode = "";
                            b_so_hieu_barcode = GetCode128B(b_so_hieu);
                            b_dt_bill.Rows[b_j]["barcode"] = b_so_hieu_barcode;
                        }
                        string b_so_id = b_chon.Rows[b_j]["so_id"].ToString();
                        // Clone copies only the schema; adding the current row's ItemArray gives a
                        // one-row table, so each PDF holds exactly one bill.
                        b_dt = b_dt_bill.Clone();
                        DataRow b_dr = b_dt_bill.Rows[b_j];
                        b_dt.Rows.Add(b_dr.ItemArray);
                        b_dt.TableName = "TSO";
                        DataSet b_ds = new DataSet();

                        // The DataSet receives a copy, so rebuilding b_dt on the next pass does
                        // not change what was handed over.
                        b_ds.Tables.Add(b_dt.Copy());

                        if (b_se.ma_dvi == "200" || b_se.ma_dvi == "330" || b_se.ma_dvi == "743" || b_se.ma_dvi == "740" || b_se.ma_dvi == "930" || b_se.ma_dvi == "550" || b_se.ma_dvi == "830" || b_se.ma_dvi == "831")
                        {
                            // The path is recorded before rendering and points into the per-run
                            // subfolder, e.g. C:\PDF\140509\phieu_thu_ghep_AB123.pdf. The list
                            // order here is the order passed to ghep_PDF.
                            b_bill_pdf.Add("C:\\PDF\\" + b_sub_folder + "\\" + b_bc + "_ghep_" + b_so_hieu + ".pdf");
                        }
                        else
                        {
                            b_bill_pdf.Add("C:\\PDF\\" + b_bc + "_" + b_so_hieu + ".pdf");
                        }
                        if (!(b_se.ma_dvi == "330" || b_se.ma_dvi == "200" || b_se.ma_dvi == "743" || b_se.ma_dvi == "740" || b_se.ma_dvi == "930" || b_se.ma_dvi == "550" || b_se.ma_dvi == "830" || b_se.ma_dvi == "831"))
                        {
                            BC_KT_PDF f = new BC_KT_PDF(b_ds, b_bc + ".rpt", "1000", b_print, b_so_hieu);
                        }
                        else
                        {
                            // A render failure shows a message and returns from the method, so the
                            // remaining bills and the final merge are skipped.
                            try
                            {
                                if (b_se.ma_dvi == "200" || b_se.ma_dvi == "330")
                                {
                                    BC_KT_PDF f = new BC_KT_PDF(b_ds, b_bc + "_ghep.rpt", "1000", b_print, b_so_hieu, ref b_rpo, b_sub_folder);
                                }
                                else
                                {
                                    BC_KT_PDF f = new BC_KT_PDF(b_ds, b_bc + "_ghep.rpt", "1000", b_print, b_so_hieu, ref b_rpo, b_sub_folder);
                                }

                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Lỗi: báo cáo ");
                                return;
                            }
                        }
                    }
                    //tat hien thi progressBar
                    this.progressBar1.Visible = false;
                    this.progressBar1.Value = 0;
                }
                else
                {
                    // For unit 550 with three or more copies, each selected row is added twice to
                    // a fresh table and the count becomes 1. Each bill is therefore produced as
                    // two single copies. Example: rows A, B with copies 3 become A, A, B, B, each
                    // printed once.
                    if (int.Parse(b_so_lien.ToString()) >= 3 && b_se.ma_dvi == "550")
                    {
                        DataTable b_dt_bill = b_chon;
                        //nhan doi 
                        b_dt_bill = b_chon.Clone();
                        int b_tong = b_chon.Rows.Count;
                        for (int b_i = 0; b_i < b_tong; b_i++)
                        {
                            DataRow b_dr = b_chon.Rows[b_i];
                            // Both copies are added back to back, keeping each bill's pair
                            // adjacent in print order.
                            b_dt_bill.Rows.Add(b_dr.ItemArray);
                            b_dt_bill.Rows.Add(b_dr.ItemArray);
                        }
                        b_chon = b_dt_bill;
                        b_so_lien = "1";
                    }
                    // Each bill gets its own report: fetch, unit-specific edits, report name, then
                    // preview, print or PDF. The try around one bill swallows any error, so a
                    // failing bill is skipped without a message and the loop continues.
                    for (int b_j = 0; b_j < b_chon.Rows.Count; b_j++)
                    {
                        try
                        {
                            // so_hieu from the selection row names the PDF; the printed data comes
                            // from the fetch below.
                            string b_so_hieu = b_chon.Rows[b_j]["so_hieu"].ToString();
                            string b_so_id = b_chon.Rows[b_j]["so_id"].ToString();
                            object[] b_gtri = new object[] { b_so_id };
                            string b_pro_in = "CPN_PHIEU_THU";
                            // CPN_PHIEU_THU returns the receipt data for one so_id. Several rules
                            // below read Rows[0], so an empty result throws and that bill is
                            // skipped by the outer catch.
                            b_dt = dbsql.Fdt_LKE(b_gtri, b_pro_in);
                            b_dt.TableName = "TSO";

                            // For unit 682, tien_chu is replaced by chuyen.Fs_SO_CHU applied to
                            // its own current text, with "VND" and "đồng" as the other arguments.
                            if (b_se.ma_dvi == "682")
                            {
                                b_dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", b_dt.Rows[0]["tien_chu"].ToString(), "đồng");
                            }
                            // Tables are added in order. For units 540 and 450 the extra table
                            // goes in before TSO, so TSO is not Tables[0] for them.
                            DataSet b_ds = new DataSet();

                            // Unit 540 with template 1 adds a CPN_INVOICE table keyed by gr_lke's
                            // active row rather than the loop's row, so every receipt in the run
                            // gets that same invoice. A missing active row or an empty result just
                            // leaves the table out.
                            if (b_se.ma_dvi == "540" && mau_in.SelectedIndex == 1)
                            {
                                try
                                {
                                    string b_act_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] b_gtri1 = new object[] { b_act_id };
                                    DataTable b_dt_invoice = dbsql.Fdt_LKE(b_gtri1, "CPN_INVOICE");
                                    if (b_dt_invoice.Rows.Count > 0)
                                    {
                                        b_ds.Tables.Add(b_dt_invoice.Copy());
                                    }
                                }
                                catch { }
                            }
                            // Unit 450 adds this bill's CPN_SK_XEM rows. There is no local try
                            // here, so a failure skips the bill through the outer catch.
                            if (b_se.ma_dvi == "450")
                            {
                                object[] b_gtri1 = new object[] { b_so_id };
                                DataTable b_dt_sk = dbsql.Fdt_LKE(b_gtri1, "CPN_SK_XEM");
                                b_ds.Tables.Add(b_dt_sk.Copy());
                            }

                            // Unit 631 with template 2 prints the phong value in place of so_hieu,
                            // and as barcode text between asterisks, e.g. phong "P7" gives "*P7*".
                            if (b_se.ma_dvi == "631")
                            {
                                int b_mau = mau_in.SelectedIndex;
                                string b_mauin = b_mau.ToString();
                                if (b_mauin == "2")
                                {
                                    b_dt.Rows[0]["so_hieu"] = b_dt.Rows[0]["phong"].ToString();
                                    b_dt.Rows[0]["barcode"] = "*" + b_dt.Rows[0]["phong"].ToString() + "*";
                                }
                            }

                            // Units 550, 430 and 431 encode every returned row's upper-cased
                            // so_hieu with GetCode128B into the barcode column.
                            if (b_se.ma_dvi == "550" || b_se.ma_dvi == "430" || b_se.ma_dvi == "431")
                            {
                                for (int k = 0; k < b_dt.Rows.Count; k++)
                                {
                                    string b_so_hieu1 = b_dt.Rows[k]["so_hieu"].ToString().ToUpper();
                                    string b_so_hieu_barcode = "";
                                    b_so_hieu_barcode = GetCode128B(b_so_hieu1);
                                    b_dt.Rows[k]["barcode"] = b_so_hieu_barcode;
                                }
                            }

                            // b_ds receives a copy, so any change made to b_dt after this line
                            // does not reach the report.
                            b_ds.Tables.Add(b_dt.Copy());

                            // Same name lookup as the batch path; the unit rules that follow can
                            // replace the name it gives.
                            string b_bc = "phieu_thu";
                            try
                            {
                                DataTable b_dt_bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                b_bc = b_dt_bc.Rows[0]["ten_bc"].ToString();
                            }
                            catch
                            {
                            }

                            // Template suffix, e.g. index 1 turns "phieu_thu" into "phieu_thu_1".
                            if (mau_in.Visible)
                            {
                                int b_mau = mau_in.SelectedIndex;
                                if (b_mau.ToString() != "0")
                                {
                                    b_bc = b_bc + "_" + b_mau.ToString();
                                }
                            }

                            // For unit 631, any non-zero template then switches to the fixed name
                            // phieu_thu_631_1, discarding the suffixed name.
                            if (b_se.ma_dvi == "631")
                            {
                                int b_mau = mau_in.SelectedIndex;
                                string b_mauin = b_mau.ToString();
                                if (b_mauin == "2")
                                {
                                    b_dt.Rows[0]["so_hieu"] = b_dt.Rows[0]["phong"].ToString();
                                    b_dt.Rows[0]["barcode"] = "*" + b_dt.Rows[0]["phong"].ToString() + "*";
                                }
                                if (b_mau.ToString() != "0")
                                {
                                    b_bc = "phieu_thu_631_1";
                                }
                            }

                            // Units 250 to 255 always use phieu_thu_250_1, overriding both the
                            // lookup and the template suffix.
                            if (b_se.ma_dvi == "250" || b_se.ma_dvi == "251" || b_se.ma_dvi == "252" || b_se.ma_dvi == "253" || b_se.ma_dvi == "254" || b_se.ma_dvi == "255")
                            {
                                b_bc = "phieu_thu_250_1";
                            }
                            // Unit 802 switches report only when the copy text is exactly "2"; the
                            // comparison is on the string, not a parsed number.
                            if (b_se.ma_dvi == "802" && b_so_lien == "2")
                            {
                                b_bc = "phieu_thu_802_1";
                            }

                            // Preview mode opens one BC_KT window per bill; errors while building
                            // it are ignored.
                            if (b_kieu == "xem")
                            {

                                try
                                {
                                    BC_KT f = new BC_KT(b_ds, b_bc + ".rpt", "");
                                    f.Show();
                                }
                                catch { }

                            }
                            else
                            {
                                // Unit 210 counts the CPN_SK_XEM rows for gr_lke's active row and
                                // stores that count in a new so_kien column on Tables[0]. That
                                // table is TSO here, because unit 210 adds no table before it.
                                if (b_se.ma_dvi == "210")
                                {
                                    try
                                    {
                                        string b_act_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] b_gtri1 = new object[] { b_act_id };
                                        DataTable b_dt_sk = dbsql.Fdt_LKE(b_gtri1, "CPN_SK_XEM");
                                        if (b_dt_sk.Rows.Count > 0)
                                        {
                                            b_ds.Tables[0].Columns.Add("so_kien");
                                            b_ds.Tables[0].Rows[0]["so_kien"] = b_dt_sk.Rows.Count;
                                            // Prints with the copy count from so_in and the
                                            // printer chosen in the dialog.
                                            BC_KT_printname f = new BC_KT_printname(b_ds, b_bc + ".rpt", b_so_lien, b_print);
                                        }
                                        else
                                        {
                                            // With no rows, only the report named exactly
                                            // PHIEU_THU_210_1 gets an empty so_kien column. The
                                            // string comparison is case-sensitive.
                                            if (b_bc == "PHIEU_THU_210_1")
                                            {
                                                b_ds.Tables[0].Columns.Add("so_kien");
                                                b_ds.Tables[0].Rows[0]["so_kien"] = "";
                                            }
                                            BC_KT_printname f = new BC_KT_printname(b_ds, b_bc + ".rpt", b_so_lien, b_print);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                {

                                    // Merging mode: the path is listed first, then the file is
                                    // rendered. These paths have no run subfolder, e.g.
                                    // C:\PDF\phieu_thu_ghep_AB123.pdf for units 200, 330 and 743.
                                    if (b_ghep_pdf == "C" && b_kieu == "X")
                                    {

                                        // 330 file pdf ghép A4
                                        if (b_se.ma_dvi == "200" || b_se.ma_dvi == "330" || b_se.ma_dvi == "743")
                                        {
                                            b_bill_pdf.Add("C:\\PDF\\" + b_bc + "_ghep_" + b_so_hieu + ".pdf");
                                        }
                                        else
                                        {
                                            b_bill_pdf.Add("C:\\PDF\\" + b_bc + "_" + b_so_hieu + ".pdf");
                                        }

                                        // 330 200 ghép trong ni => in từng trang
                                        if (b_se.ma_dvi == "330" || b_se.ma_dvi == "200" || b_se.ma_dvi == "743")
                                        {
                                            // The report named phieu_thu_200_2_ghep is not
                                            // rendered here, although its path was added to the
                                            // list above.
                                            if (b_bc =="phieu_thu_200_2_ghep")
                                            {
                                            }
                                            else
                                            {
                                                BC_KT_PDF f = new BC_KT_PDF(b_ds, b_bc + "_ghep.rpt", "1000", b_print, b_so_hieu);
                                            }
                                        }
                                        else
                                        {
                                            // Other merging units render the plain .rpt; the path
                                            // listed for them has no _ghep part.
                                            BC_KT_PDF f = new BC_KT_PDF(b_ds, b_bc + ".rpt", "1000", b_print, b_so_hieu);
                                        }
                                    }
                                    else
                                    {
                                        // Ordinary printing passes the copy count and the chosen
                                        // printer name.
                                        BC_KT_printname f = new BC_KT_printname(b_ds, b_bc + ".rpt", b_so_lien, b_print);
                                    }

                                }
                            }


                        }
                        catch (Exception ex) { }
                    }
                }
            }
            else if (b_se.ma_dvi == "300")
            {
                // phiếu 300 
                int c = 4;
                // Four bills per report row. The selection is first padded to a multiple of 4 with
                // copies of its last row: 5 rows give mod 1, 6 give mod 2 and 7 give mod 3, and
                // each grows to 8. Padding only repeats so_id values; the slots it fills are
                // blanked after fetching.
                int b_mod = b_chon.Rows.Count % c;
                if (b_mod == 3)
                {
                    // thêm 1 hàng vào
                    DataRow b_dr = b_chon.Rows[b_chon.Rows.Count - 1];
                    // mod 3: one duplicate of the last row fills slot 3 of the final group.
                    b_chon.Rows.Add(b_dr.ItemArray);
                }
                if (b_mod == 2)
                {
                    // thêm 2 hàng vào
                    DataRow b_dr = b_chon.Rows[b_chon.Rows.Count - 1];
                    // mod 2: two duplicates fill slots 2 and 3.
                    b_chon.Rows.Add(b_dr.ItemArray);
                    b_chon.Rows.Add(b_dr.ItemArray);
                }
                // mod 1: the last real row's grid fields are overwritten with spaces before it is
                // copied three times. Its so_id is kept, and report data is fetched again by
                // so_id, so the real bill in slot 0 still prints normally.
                if (b_mod == 1)
                {
                    // thêm 3 hàng vào
                    DataRow b_dr = b_chon.Rows[b_chon.Rows.Count - 1];
                    b_dr["so_hieu"] = " ";
                    b_dr["dchi"] = " ";
                    b_dr["ma_kh"] = " ";
                    b_dr["loai_bp"] = " ";
                    b_dr["tinh"] = " ";
                    b_dr["kluong"] = " ";
                    b_dr["cod"] = " ";
                    b_chon.Rows.Add(b_dr.ItemArray);
                    b_chon.Rows.Add(b_dr.ItemArray);
                    b_chon.Rows.Add(b_dr.ItemArray);
                }

                // Each pass handles one group: slot 0 is b_j and slots 1 to 3 are b_j+1 to b_j+3.
                // b_j then jumps by c-1, so the loop's ++ lands on the next group.
                for (int b_j = 0; b_j < b_chon.Rows.Count; b_j++)
                {
                    try
                    {
                        string b_so_id = b_chon.Rows[b_j]["so_id"].ToString();
                        object[] b_gtri = new object[] { b_so_id };
                        // Slot 0 comes from CPN_PHIEU_THU_300. The slot tables come from the same
                        // procedure, so they share one column set before suffixing.
                        b_dt = dbsql.Fdt_LKE(b_gtri, "CPN_PHIEU_THU_300");

                        // A slot is fetched only if its index exists. Its columns get a _1, _2 or
                        // _3 suffix before P_THEM_COL is called with b_dt, so the report can
                        // address each slot as so_hieu, so_hieu_1, so_hieu_2 and so_hieu_3.
                        if (b_j + 1 < b_chon.Rows.Count)
                        {
                            string b_so_id_1 = b_chon.Rows[b_j + 1]["so_id"].ToString();
                            object[] b_gtri_1 = new object[] { b_so_id_1 };
                            b_dt1 = dbsql.Fdt_LKE(b_gtri_1, "CPN_PHIEU_THU_300");
                            // Blanks padded slots in the last group. With 5 rows padded to 8, at
                            // b_j 4 the count 8 equals 4 + c and mod is 1, so slots 1, 2 and 3 are
                            // cleared. With mod 2 only slots 2 and 3 are cleared, and with mod 3
                            // only slot 3. Numeric fields kluong and cod get "0" instead of
                            // blanks.
                            if (b_chon.Rows.Count == b_j + c && b_mod == 1)
                            {
                                b_dt1.Rows[0]["so_hieu"] = " ";
                                b_dt1.Rows[0]["dchi"] = " ";
                                b_dt1.Rows[0]["ma_kh"] = " ";
                                b_dt1.Rows[0]["tinh_nhan"] = " ";
                                b_dt1.Rows[0]["kluong"] = "0";
                                b_dt1.Rows[0]["dchi_gui"] = " ";
                                b_dt1.Rows[0]["barcode"] = "";
                                b_dt1.Rows[0]["ghi_chu"] = "";
                                b_dt1.Rows[0]["ngay_ht"] = "";
                                b_dt1.Rows[0]["cod"] = "0";
                                b_dt1.Rows[0]["gio_gui"] = "";
                                b_dt1.Rows[0]["ten_nhan"] = "";
                                b_dt1.Rows[0]["dthoai_nhan"] = "";
                            }

                            for (int b_col = 0; b_col < b_dt1.Columns.Count; b_col++)
                            {
                                // Every column is renamed, so_id included, so none of the slot's
                                // names collide with b_dt's.
                                bang.P_DOI_TENCOL(ref b_dt1, b_dt1.Columns[b_col].ColumnName.ToString(), b_dt1.Columns[b_col].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref b_dt, b_dt1, 0);
                        }
                        if (b_j + 2 < b_chon.Rows.Count)
                        {
                            string b_so_id_2 = b_chon.Rows[b_j + 2]["so_id"].ToString();
                            object[] b_gtri_2 = new object[] { b_so_id_2 };
                            b_dt2 = dbsql.Fdt_LKE(b_gtri_2, "CPN_PHIEU_THU_300");
                            // Slot 2 is padding when mod is 1 or 2.
                            if (b_chon.Rows.Count == b_j + c && (b_mod == 1 || b_mod == 2))
                            {
                                b_dt2.Rows[0]["so_hieu"] = " ";
                                b_dt2.Rows[0]["dchi"] = " ";
                                b_dt2.Rows[0]["ma_kh"] = " ";
                                b_dt2.Rows[0]["tinh_nhan"] = " ";
                                b_dt2.Rows[0]["kluong"] = "0";
                                b_dt2.Rows[0]["dchi_gui"] = " ";
                                b_dt2.Rows[0]["barcode"] = "";
                                b_dt2.Rows[0]["ghi_chu"] = "";
                                b_dt2.Rows[0]["ngay_ht"] = "";
                                b_dt2.Rows[0]["cod"] = "0";
                                b_dt2.Rows[0]["gio_gui"] = "";
                                b_dt2.Rows[0]["ten_nhan"] = "";
                                b_dt2.Rows[0]["dthoai_nhan"] = "";
                            }


                            for (int b_col = 0; b_col < b_dt2.Columns.Count; b_col++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt2, b_dt2.Columns[b_col].ColumnName.ToString(), b_dt2.Columns[b_col].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref b_dt, b_dt2, 0);
                        }
                        if (b_j + 3 < b_chon.Rows.Count)
                        {
                            string b_so_id_3 = b_chon.Rows[b_j + 3]["so_id"].ToString();
                            object[] b_gtri_3 = new object[] { b_so_id_3 };
                            b_dt3 = dbsql.Fdt_LKE(b_gtri_3, "CPN_PHIEU_THU_300");
                            // Slot 3 is padding for any non-zero mod.
                            if (b_chon.Rows.Count == b_j + c && (b_mod == 1 || b_mod == 2 || b_mod == 3))
                            {
                                b_dt3.Rows[0]["so_hieu"] = " ";
                                b_dt3.Rows[0]["dchi"] = " ";
                                b_dt3.Rows[0]["ma_kh"] = " ";
                                b_dt3.Rows[0]["tinh_nhan"] = " ";
                                b_dt3.Rows[0]["kluong"] = "0";
                                b_dt3.Rows[0]["dchi_gui"] = " ";
                                b_dt3.Rows[0]["barcode"] = "";
                                b_dt3.Rows[0]["ghi_chu"] = "";
                                b_dt3.Rows[0]["ngay_ht"] = "";
                                b_dt3.Rows[0]["cod"] = "0";
                                b_dt3.Rows[0]["gio_gui"] = "";
                                b_dt3.Rows[0]["ten_nhan"] = "";
                                b_dt3.Rows[0]["dthoai_nhan"] = "";
                            }

                            for (int b_col = 0; b_col < b_dt3.Columns.Count; b_col++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt3, b_dt3.Columns[b_col].ColumnName.ToString(), b_dt3.Columns[b_col].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref b_dt, b_dt3, 0);
                        }

                        // The jump happens only when every fetch above succeeds. If one throws,
                        // the catch swallows it and the next pass starts at b_j+1, which shifts
                        // the grouping of the remaining bills.
                        b_j = b_j + c - 1;
                        b_dt.TableName = "TSO";
                        DataSet b_ds = new DataSet();
                        b_ds.Tables.Add(b_dt.Copy());


                        // The starting name depends on the unit, e.g. 300 gives phieu_thu_300_2.
                        // The PBP_KIEU_BC lookup with PHIEU_THU_2 then replaces it whenever it
                        // returns a row.
                        string b_bc = "phieu_thu_490";
                        if (b_se.ma_dvi == "490" || b_se.ma_dvi == "491")
                        {
                            b_bc = "phieu_thu_490";
                        }
                        else if (b_se.ma_dvi == "740")
                        {
                            b_bc = "phieu_thu_740";
                        }
                        else if (b_se.ma_dvi == "741")
                        {
                            b_bc = "phieu_thu_741";
                        }
                        else if (b_se.ma_dvi == "743")
                        {
                            b_bc = "phieu_thu_743";
                        }
                        else if (b_se.ma_dvi == "300")
                        {
                            b_bc = "phieu_thu_300_2";
                        }

                        try
                        {
                            DataTable b_dt_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            b_bc = b_dt_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {
                        }

                        // Preview shows each group's report; otherwise BC_KT is created with "1"
                        // and not shown.
                        if (b_kieu == "xem")
                        {
                            BC_KT f = new BC_KT(b_ds, b_bc + ".rpt", "");
                            f.Show();
                        }
                        else
                        {
                            BC_KT f = new BC_KT(b_ds, b_bc + ".rpt", "1");
                        }
                    }
                    catch (Exception ex) { }
                }
            }
            else if (b_se.ma_dvi == "930" && mau_in.SelectedIndex ==1)
            {
                // Unit 930 with template 1: six bills per report row, slot 0 plus slots suffixed
                // _1 to _5. There is no padding here, and b_mod is taken modulo 6.
                DataTable b_dt4 = new DataTable();
                DataTable b_dt5 = new DataTable();
                DataTable b_dt6 = new DataTable();
                // c is 5 but groups are six apart: b_j += c plus the loop's ++ moves to the next
                // group. Example: 14 rows give groups at 0, 6 and 12, and the last group has only
                // slots 0 and 1.
                int c = 5;
                int b_mod = b_chon.Rows.Count % 6;
                for (int b_j = 0; b_j < b_chon.Rows.Count; b_j++)
                {
                    try
                    {
                        string b_so_id = b_chon.Rows[b_j]["so_id"].ToString();
                        object[] b_gtri = new object[] { b_so_id };
                        b_dt = dbsql.Fdt_LKE(b_gtri, "CPN_PHIEU_THU_930");

                        // b_dt1 to b_dt5 keep their previous fetch, but each is joined only inside
                        // its own index guard. A short final group therefore never picks up stale
                        // slots from the group before.
                        if (b_j + 1 < b_chon.Rows.Count)
                        {
                            string b_so_id_1 = b_chon.Rows[b_j + 1]["so_id"].ToString();
                            object[] b_gtri_1 = new object[] { b_so_id_1 };
                            b_dt1 = dbsql.Fdt_LKE(b_gtri_1, "CPN_PHIEU_THU_930");
                            // A slot is cleared only when exactly five rows remain from b_j (count
                            // equals b_j + c) and b_mod is in the listed values.
                            if (b_chon.Rows.Count == b_j + c && b_mod == 1)
                            {
                                b_dt1.Rows[0]["so_hieu"] = " ";
                                b_dt1.Rows[0]["ten_kh"] = " ";
                                b_dt1.Rows[0]["dchi"] = " ";
                                b_dt1.Rows[0]["barcode"] = "";
                            }

                            for (int b_col = 0; b_col < b_dt1.Columns.Count; b_col++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt1, b_dt1.Columns[b_col].ColumnName.ToString(), b_dt1.Columns[b_col].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref b_dt, b_dt1, 0);
                        }
                        if (b_j + 2 < b_chon.Rows.Count)
                        {
                            string b_so_id_2 = b_chon.Rows[b_j + 2]["so_id"].ToString();
                            object[] b_gtri_2 = new object[] { b_so_id_2 };
                            b_dt2 = dbsql.Fdt_LKE(b_gtri_2, "CPN_PHIEU_THU_930");
                            if (b_chon.Rows.Count == b_j + c && (b_mod == 1 || b_mod == 2))
                            {
                                b_dt2.Rows[0]["so_hieu"] = " ";
                                b_dt2.Rows[0]["ten_kh"] = " ";
                                b_dt2.Rows[0]["dchi"] = " ";
                                b_dt2.Rows[0]["barcode"] = "";
                            }


                            for (int b_col = 0; b_col < b_dt2.Columns.Count; b_col++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt2, b_dt2.Columns[b_col].ColumnName.ToString(), b_dt2.Columns[b_col].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref b_dt, b_dt2, 0);
                        }
                        if (b_j + 3 < b_chon.Rows.Count)
                        {
                            string b_so_id_3 = b_chon.Rows[b_j + 3]["so_id"].ToString();
                            object[] b_gtri_3 = new object[] { b_so_id_3 };
                            b_dt3 = dbsql.Fdt_LKE(b_gtri_3, "CPN_PHIEU_THU_930");
                            if (b_chon.Rows.Count == b_j + c && (b_mod == 1 || b_mod == 2 || b_mod == 3))
                            {
                                b_dt3.Rows[0]["so_hieu"] = " ";
                                b_dt3.Rows[0]["ten_kh"] = " ";
                                b_dt3.Rows[0]["dchi"] = " ";
                                b_dt3.Rows[0]["barcode"] = "";
                            }

                            for (int b_col = 0; b_col < b_dt3.Columns.Count; b_col++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt3, b_dt3.Columns[b_col].ColumnName.ToString(), b_dt3.Columns[b_col].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref b_dt, b_dt3, 0);
                        }
                        if (b_j + 4 < b_chon.Rows.Count)
                        {
                            string b_so_id_4 = b_chon.Rows[b_j + 4]["so_id"].ToString();
                            object[] b_gtri_4 = new object[] { b_so_id_4 };
                            b_dt4 = dbsql.Fdt_LKE(b_gtri_4, "CPN_PHIEU_THU_930");
                            if (b_chon.Rows.Count == b_j + c && (b_mod == 1 || b_mod == 2 || b_mod == 3 || b_mod == 4))
                            {
                                b_dt4.Rows[0]["so_hieu"] = " ";
                                b_dt4.Rows[0]["ten_kh"] = " ";
                                b_dt4.Rows[0]["dchi"] = " ";
                                b_dt4.Rows[0]["barcode"] = "";
                            }

                            for (int b_col = 0; b_col < b_dt4.Columns.Count; b_col++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt4, b_dt4.Columns[b_col].ColumnName.ToString(), b_dt4.Columns[b_col].ColumnName.ToString() + "_4");
                            }
                            bang.P_THEM_COL(ref b_dt, b_dt4, 0);
                        }

                        if (b_j + 5 < b_chon.Rows.Count)
                        {
                            string b_so_id_5 = b_chon.Rows[b_j + 5]["so_id"].ToString();
                            object[] b_gtri_5= new object[] { b_so_id_5 };
                            b_dt5 = dbsql.Fdt_LKE(b_gtri_5, "CPN_PHIEU_THU_930");
                            if (b_chon.Rows.Count == b_j + c && (b_mod == 1 || b_mod == 2 || b_mod == 3 || b_mod == 4 || b_mod == 5))
                            {
                                b_dt5.Rows[0]["so_hieu"] = " ";
                                b_dt5.Rows[0]["ten_kh"] = " ";
                                b_dt5.Rows[0]["dchi"] = " ";
                                b_dt5.Rows[0]["barcode"] = "";
                            }

                            for (int b_col = 0; b_col < b_dt5.Columns.Count; b_col++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt5, b_dt5.Columns[b_col].ColumnName.ToString(), b_dt5.Columns[b_col].ColumnName.ToString() + "_5");
                            }
                            bang.P_THEM_COL(ref b_dt, b_dt5, 0);
                        }

                        // Advance by c; together with ++ the step is six.
                        b_j = b_j + c;
                        b_dt.TableName = "TSO";
                        DataSet b_ds = new DataSet();
                        b_ds.Tables.Add(b_dt.Copy());


                        // This layout always uses phieu_thu_930_1, with no lookup or template
                        // suffix.
                        string b_bc = "phieu_thu_930_1";

                        if (b_kieu == "xem")
                        {
                            BC_KT f = new BC_KT(b_ds, b_bc + ".rpt", "");
                            f.Show();
                        }
                        else
                        {
                            // Printing builds BC_KT with "1" for each group report.
                            BC_KT f = new BC_KT(b_ds, b_bc + ".rpt", "1");
                        }
                    }
                    catch (Exception ex) { }
                }
            }
            else if (b_se.ma_dvi == "770" && mau_in.SelectedIndex == 2)
            {
                // Unit 770 with template 2: the same four-up padding and grouping as unit 300, but
                // fetched with CPN_PHIEU_THU.
                int c = 4;
                int b_mod = b_chon.Rows.Count % c;
                if (b_mod == 3)
                {
                    // thêm 1 hàng vào
                    DataRow b_dr = b_chon.Rows[b_chon.Rows.Count - 1];
                    b_chon.Rows.Add(b_dr.ItemArray);
                }
                if (b_mod == 2)
                {
                    // thêm 2 hàng vào
                    DataRow b_dr = b_chon.Rows[b_chon.Rows.Count - 1];
                    b_chon.Rows.Add(b_dr.ItemArray);
                    b_chon.Rows.Add(b_dr.ItemArray);
                }
                if (b_mod == 1)
                {
                    // thêm 3 hàng vào
                    DataRow b_dr = b_chon.Rows[b_chon.Rows.Count - 1];
                    b_dr["so_hieu"] = " ";
                    b_dr["dchi"] = " ";
                    b_dr["ma_kh"] = " ";
                    b_dr["loai_bp"] = " ";
                    b_dr["tinh"] = " ";
                    b_dr["kluong"] = " ";
                    b_dr["cod"] = " ";
                    b_chon.Rows.Add(b_dr.ItemArray);
                    b_chon.Rows.Add(b_dr.ItemArray);
                    b_chon.Rows.Add(b_dr.ItemArray);
                }

                for (int b_j = 0; b_j < b_chon.Rows.Count; b_j++)
                {
                    try
                    {
                        string b_so_id = b_chon.Rows[b_j]["so_id"].ToString();
                        object[] b_gtri = new object[] { b_so_id };
                        // Slot tables here come from CPN_PHIEU_THU, so the blanked column names
                        // must exist in that procedure's result.
                        b_dt = dbsql.Fdt_LKE(b_gtri, "CPN_PHIEU_THU");

                        if (b_j + 1 < b_chon.Rows.Count)
                        {
                            string b_so_id_1 = b_chon.Rows[b_j + 1]["so_id"].ToString();
                            object[] b_gtri_1 = new object[] { b_so_id_1 };
                            b_dt1 = dbsql.Fdt_LKE(b_gtri_1, "CPN_PHIEU_THU");
                            if (b_chon.Rows.Count == b_j + c && b_mod == 1)
                            {
                                b_dt1.Rows[0]["so_hieu"] = " ";
                                b_dt1.Rows[0]["dchi"] = " ";
                                b_dt1.Rows[0]["ma_kh"] = " ";
                                b_dt1.Rows[0]["tinh_nhan"] = " ";
                                b_dt1.Rows[0]["kluong"] = "0";
                                b_dt1.Rows[0]["dchi_gui"] = " ";
                                b_dt1.Rows[0]["barcode"] = "";
                                b_dt1.Rows[0]["ghi_chu"] = "";
                                b_dt1.Rows[0]["ngay_ht"] = "";
                                b_dt1.Rows[0]["cod"] = "0";
                                b_dt1.Rows[0]["gio_gui"] = "";
                                b_dt1.Rows[0]["ten_nhan"] = "";
                                b_dt1.Rows[0]["dthoai_nhan"] = "";
                            }

                            for (int b_col = 0; b_col < b_dt1.Columns.Count; b_col++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt1, b_dt1.Columns[b_col].ColumnName.ToString(), b_dt1.Columns[b_col].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref b_dt, b_dt1, 0);
                        }
                        if (b_j + 2 < b_chon.Rows.Count)
                        {
                            string b_so_id_2 = b_chon.Rows[b_j + 2]["so_id"].ToString();
                            object[] b_gtri_2 = new object[] { b_so_id_2 };
                            b_dt2 = dbsql.Fdt_LKE(b_gtri_2, "CPN_PHIEU_THU");
                            if (b_chon.Rows.Count == b_j + c && (b_mod == 1 || b_mod == 2))
                            {
                                b_dt2.Rows[0]["so_hieu"] = " ";
                                b_dt2.Rows[0]["dchi"] = " ";
                                b_dt2.Rows[0]["ma_kh"] = " ";
                                b_dt2.Rows[0]["tinh_nhan"] = " ";
                                b_dt2.Rows[0]["kluong"] = "0";
                                b_dt2.Rows[0]["dchi_gui"] = " ";
                                b_dt2.Rows[0]["barcode"] = "";
                                b_dt2.Rows[0]["ghi_chu"] = "";
                                b_dt2.Rows[0]["ngay_ht"] = "";
                                b_dt2.Rows[0]["cod"] = "0";
                                b_dt2.Rows[0]["gio_gui"] = "";
                                b_dt2.Rows[0]["ten_nhan"] = "";
                                b_dt2.Rows[0]["dthoai_nhan"] = "";
                            }


                            for (int b_col = 0; b_col < b_dt2.Columns.Count; b_col++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt2, b_dt2.Columns[b_col].ColumnName.ToString(), b_dt2.Columns[b_col].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref b_dt, b_dt2, 0);
                        }
                        if (b_j + 3 < b_chon.Rows.Count)
                        {
                            string b_so_id_3 = b_chon.Rows[b_j + 3]["so_id"].ToString();
                            object[] b_gtri_3 = new object[] { b_so_id_3 };
                            b_dt3 = dbsql.Fdt_LKE(b_gtri_3, "CPN_PHIEU_THU");
                            if (b_chon.Rows.Count == b_j + c && (b_mod == 1 || b_mod == 2 || b_mod == 3))
                            {
                                b_dt3.Rows[0]["so_hieu"] = " ";
                                b_dt3.Rows[0]["dchi"] = " ";
                                b_dt3.Rows[0]["ma_kh"] = " ";
                                b_dt3.Rows[0]["tinh_nhan"] = " ";
                                b_dt3.Rows[0]["kluong"] = "0";
                                b_dt3.Rows[0]["dchi_gui"] = " ";
                                b_dt3.Rows[0]["barcode"] = "";
                                b_dt3.Rows[0]["ghi_chu"] = "";
                                b_dt3.Rows[0]["ngay_ht"] = "";
                                b_dt3.Rows[0]["cod"] = "0";
                                b_dt3.Rows[0]["gio_gui"] = "";
                                b_dt3.Rows[0]["ten_nhan"] = "";
                                b_dt3.Rows[0]["dthoai_nhan"] = "";
                            }

                            for (int b_col = 0; b_col < b_dt3.Columns.Count; b_col++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt3, b_dt3.Columns[b_col].ColumnName.ToString(), b_dt3.Columns[b_col].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref b_dt, b_dt3, 0);
                        }

                        // Same advance as the unit 300 branch: three plus the loop's ++ moves four
                        // rows.
                        b_j = b_j + c - 1;
                        b_dt.TableName = "TSO";
                        DataSet b_ds = new DataSet();
                        b_ds.Tables.Add(b_dt.Copy());


                        // Name chain shared with the unit 300 branch. For 770 no unit case
                        // matches, so phieu_thu_490 stays unless the lookup replaces it.
                        string b_bc = "phieu_thu_490";
                        if (b_se.ma_dvi == "490" || b_se.ma_dvi == "491")
                        {
                            b_bc = "phieu_thu_490";
                        }
                        else if (b_se.ma_dvi == "740")
                        {
                            b_bc = "phieu_thu_740";
                        }
                        else if (b_se.ma_dvi == "741")
                        {
                            b_bc = "phieu_thu_741";
                        }
                        else if (b_se.ma_dvi == "743")
                        {
                            b_bc = "phieu_thu_743";
                        }
                        else if (b_se.ma_dvi == "300")
                        {
                            b_bc = "phieu_thu_300_2";
                        }

                        try
                        {
                            DataTable b_dt_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            b_bc = b_dt_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {
                        }

                        // Unit 770 then adds the template suffix, e.g. index 2 appends "_2" to
                        // whatever name the lookup left.
                        if (b_se.ma_dvi == "770")
                        {
                            int b_mau = mau_in.SelectedIndex;
                            if (b_mau.ToString() != "0")
                            {
                                b_bc = b_bc + "_" + b_mau.ToString();
                            }
                        }

                        if (b_kieu == "xem")
                        {
                            BC_KT f = new BC_KT(b_ds, b_bc + ".rpt", "");
                            f.Show();
                        }
                        else
                        {
                            BC_KT f = new BC_KT(b_ds, b_bc + ".rpt", "1");
                        }
                    }
                    catch (Exception ex) { }
                }
            }
            else
            {
                // Remaining case, reached by unit 200 with template 2 or 3 and by listed units
                // whose b_a5 is not "C" outside the 300, 930 and 770 cases. It prints two bills
                // per report row, in sheets of at most four rows.
                string b_so_hieu = "";
                DataTable b_dt_in = new DataTable();
                DataTable b_dt_bill = new DataTable();
                string b_so_hieu_barcode = "";
                string b_so_hieu_in = "";
                Express.snappy.norrodor mavach = new Express.snappy.norrodor();
                // Template 2 builds 10 columns (five per bill) from CPN_PHIEU_THU_DS_200. Any
                // other template builds 12, adding a qrcode column per bill, from
                // CPN_PHIEU_THU_DS_200_1. Cells are written by position, so this column order must
                // match the indexes used in the loop.
                if (mau_in.SelectedIndex == 2)
                {
                    b_dt_in.Columns.Add("nguoigui");
                    b_dt_in.Columns.Add("nguoinhan");
                    b_dt_in.Columns.Add("ghichu");
                    b_dt_in.Columns.Add("barcode");
                    b_dt_in.Columns.Add("so_hieu");
                    b_dt_in.Columns.Add("nguoigui_1");
                    b_dt_in.Columns.Add("nguoinhan_1");
                    b_dt_in.Columns.Add("ghichu_1");
                    b_dt_in.Columns.Add("barcode_1");
                    b_dt_in.Columns.Add("so_hieu_1");
                    // Same trimmed-id XML as the batch path, so the procedure receives all
                    // selected ids in one call.
                    DataTable b_dt_id_chon = b_chon.Copy();
                    bang.P_BO_COT(ref b_dt_id_chon, new string[] { "so_id" }, 1);
                    b_dt_id_chon.TableName = "bp";
                    string b_xml_id = bang.bang_xml(b_dt_id_chon);
                    object[] b_gtri = new object[] { b_xml_id };
                    string b_pro_in = "CPN_PHIEU_THU_DS_200";
                    b_dt_bill = dbsql.Fdt_LKE(b_gtri, b_pro_in);
                }
                else
                {
                    b_dt_in.Columns.Add("nguoigui");
                    b_dt_in.Columns.Add("nguoinhan");
                    b_dt_in.Columns.Add("ghichu");
                    b_dt_in.Columns.Add("barcode");
                    b_dt_in.Columns.Add("so_hieu");
                    b_dt_in.Columns.Add("qrcode");
                    b_dt_in.Columns.Add("nguoigui_1");
                    b_dt_in.Columns.Add("nguoinhan_1");
                    b_dt_in.Columns.Add("ghichu_1");
                    b_dt_in.Columns.Add("barcode_1");
                    b_dt_in.Columns.Add("so_hieu_1");
                    b_dt_in.Columns.Add("qrcode_1");
                    DataTable b_dt_id_chon = b_chon.Copy();
                    bang.P_BO_COT(ref b_dt_id_chon, new string[] { "so_id" }, 1);
                    b_dt_id_chon.TableName = "bp";
                    string b_xml_id = bang.bang_xml(b_dt_id_chon);
                    object[] b_gtri = new object[] { b_xml_id };
                    string b_pro_in = "CPN_PHIEU_THU_DS_200_1";
                    b_dt_bill = dbsql.Fdt_LKE(b_gtri, b_pro_in);
                }

                // b_dem_in is the b_dt_in row being filled; it returns to 0 each time the table is
                // flushed.
                int b_dem_in = 0;
                string b_mavach = "";
                string b_qrcode = "";
                // Each pass fills one b_dt_in row: the left bill from b_j and the right bill from
                // b_j+1. The b_j++ inside makes the loop advance two bills per pass. With an odd
                // count, the last row's right half is set to empty strings.
                for (int b_j = 0; b_j < b_dt_bill.Rows.Count; b_j++)
                {
                    try
                    {
                        // Rows.Add() appends an empty row that the positional writes below fill.
                        b_dt_in.Rows.Add();
                        if (mau_in.SelectedIndex == 2)
                        {
                            b_so_hieu = b_dt_bill.Rows[b_j]["so_hieu"].ToString();
                            b_dt_in.Rows[b_dem_in][0] = b_dt_bill.Rows[b_j]["nguoigui"];
                            b_dt_in.Rows[b_dem_in][1] = b_dt_bill.Rows[b_j]["nguoinhan"];
                            b_dt_in.Rows[b_dem_in][2] = b_dt_bill.Rows[b_j]["ghichu"];
                            // The barcode text is built from so_hieu as fetched, without
                            // upper-casing.
                            b_so_hieu_barcode = GetCode128B(b_so_hieu);
                            b_dt_in.Rows[b_dem_in][3] = b_so_hieu_barcode;
                            b_dt_in.Rows[b_dem_in][4] = b_dt_bill.Rows[b_j]["so_hieu"];
                            if (b_j + 1 < b_dt_bill.Rows.Count)
                            {
                                b_dt_in.Rows[b_dem_in][5] = b_dt_bill.Rows[b_j + 1]["nguoigui"];
                                b_dt_in.Rows[b_dem_in][6] = b_dt_bill.Rows[b_j + 1]["nguoinhan"];
                                b_dt_in.Rows[b_dem_in][7] = b_dt_bill.Rows[b_j + 1]["ghichu"];
                                b_so_hieu_in = b_dt_bill.Rows[b_j + 1]["so_hieu"].ToString();
                                b_so_hieu_barcode = GetCode128B(b_so_hieu_in);
                                b_dt_in.Rows[b_dem_in][8] = b_so_hieu_barcode;
                                b_dt_in.Rows[b_dem_in][9] = b_dt_bill.Rows[b_j + 1]["so_hieu"];
                                // Consumes the right-hand bill so the next pass starts at the
                                // following pair.
                                b_j++;
                            }
                            else
                            {
                                b_dt_in.Rows[b_dem_in][5] = "";
                                b_dt_in.Rows[b_dem_in][6] = "";
                                b_dt_in.Rows[b_dem_in][7] = "";
                                b_dt_in.Rows[b_dem_in][8] = "";
                                b_dt_in.Rows[b_dem_in][9] = "";
                                // Still advances, so b_j passes the end and the loop stops after
                                // this row.
                                b_j++;
                            }
                        }
                        else
                        {
                            b_so_hieu = b_dt_bill.Rows[b_j]["so_hieu"].ToString();
                            b_dt_in.Rows[b_dem_in][0] = b_dt_bill.Rows[b_j]["nguoigui"];
                            b_dt_in.Rows[b_dem_in][1] = b_dt_bill.Rows[b_j]["nguoinhan"];
                            b_dt_in.Rows[b_dem_in][2] = b_dt_bill.Rows[b_j]["ghichu"];
                            b_so_hieu_barcode = GetCode128B(b_so_hieu);
                            b_dt_in.Rows[b_dem_in][3] = b_so_hieu_barcode;
                            b_dt_in.Rows[b_dem_in][4] = b_dt_bill.Rows[b_j]["so_hieu"];
                            b_mavach = b_dt_bill.Rows[b_j]["qrcode"].ToString();
                            b_dt_in.Rows[b_dem_in][5] = b_qrcode;
                            if (b_j + 1 < b_dt_bill.Rows.Count)
                            {
                                b_dt_in.Rows[b_dem_in][6] = b_dt_bill.Rows[b_j + 1]["nguoigui"];
                                b_dt_in.Rows[b_dem_in][7] = b_dt_bill.Rows[b_j + 1]["nguoinhan"];
                                b_dt_in.Rows[b_dem_in][8] = b_dt_bill.Rows[b_j + 1]["ghichu"];
                                b_so_hieu_in = b_dt_bill.Rows[b_j + 1]["so_hieu"].ToString();
                                b_so_hieu_barcode = GetCode128B(b_so_hieu_in);
                                b_dt_in.Rows[b_dem_in][9] = b_so_hieu_barcode;
                                b_dt_in.Rows[b_dem_in][10] = b_dt_bill.Rows[b_j + 1]["so_hieu"];
                                b_mavach = b_dt_bill.Rows[b_j + 1]["qrcode"].ToString();
                                b_dt_in.Rows[b_dem_in][11] = b_qrcode;
                                b_j++;
                            }
                            else
                            {
                                b_dt_in.Rows[b_dem_in][6] = "";
                                b_dt_in.Rows[b_dem_in][7] = "";
                                b_dt_in.Rows[b_dem_in][8] = "";
                                b_dt_in.Rows[b_dem_in][9] = "";
                                b_dt_in.Rows[b_dem_in][10] = "";
                                b_dt_in.Rows[b_dem_in][11] = "";
                                b_j++;
                            }
                        }
                        // Counted only when the whole row was written without an exception.
                        b_dem_in++;

                    }
                    catch (Exception ex)
                    {
                    }
                    // After the increment, b_j is the right bill's index, so this flushes after
                    // every 8 bills, i.e. four rows. Example: with 11 bills it flushes after b_j 7
                    // (bills 0 to 7); bills 8 to 10 stay in two rows for the tail block below.
                    if ((b_j + 1) % 8 == 0)
                    {
                        try
                        {
                            b_dt_in.TableName = "TSO";
                            DataSet b_ds = new DataSet();
                            b_ds.Tables.Add(b_dt_in.Copy());
                            // Template 3 switches to phieu_thu_200_3; every other template uses
                            // phieu_thu_200_2.
                            string b_bc = "phieu_thu_200_2";
                            if (mau_in.SelectedIndex == 3)
                            {
                                b_bc = "phieu_thu_200_3";
                            }
                            if (b_kieu == "xem")
                            {
                                BC_KT f = new BC_KT(b_ds, b_bc + ".rpt", "");
                                f.Show();
                            }
                            else
                            {
                                if (b_ghep_pdf == "C" && b_kieu == "X")
                                {

                                    // 330 file pdf ghép A4
                                    if (b_se.ma_dvi == "200" || b_se.ma_dvi == "330" || b_se.ma_dvi == "743")
                                    {
                                        // The path uses b_so_hieu, the left bill of the last pair,
                                        // so each sheet's file is named after that bill.
                                        b_bill_pdf.Add("C:\\PDF\\" + b_bc + "_ghep_" + b_so_hieu + ".pdf");
                                    }
                                    else
                                    {
                                        b_bill_pdf.Add("C:\\PDF\\" + b_bc + "_" + b_so_hieu + ".pdf");
                                    }

                                    // 330 200 ghép trong ni => in từng trang
                                    if (b_se.ma_dvi == "330" || b_se.ma_dvi == "200" || b_se.ma_dvi == "743")
                                    {
                                        BC_KT_PDF f = new BC_KT_PDF(b_ds, b_bc + "_ghep.rpt", "1000", b_print, b_so_hieu);
                                    }
                                    else
                                    {
                                        BC_KT_PDF f = new BC_KT_PDF(b_ds, b_bc + ".rpt", "1000", b_print, b_so_hieu);
                                    }
                                }
                                else
                                {
                                    // Direct printing of one sheet with copy count "1" to the
                                    // chosen printer.
                                    BC_KT_printname f = new BC_KT_printname(b_ds, b_bc + ".rpt", "1", b_print);
                                }
                            }
                            // Clear removes rows but keeps the columns, so the next sheet refills
                            // the same structure from row 0.
                            b_dt_in.Rows.Clear();
                            b_dem_in = 0;
                        }
                        catch (Exception ex) { }
                    }
                }
                // Outputs whatever the loop left unflushed, fewer than four rows.
                if (b_dt_in.Rows.Count > 0)
                {
                    try
                    {
                        b_dt_in.TableName = "TSO";
                        DataSet b_ds = new DataSet();
                        b_ds.Tables.Add(b_dt_in.Copy());
                        string b_bc = "phieu_thu_200_2";
                        if (mau_in.SelectedIndex == 3)
                        {
                            b_bc = "phieu_thu_200_3";
                        }
                        if (b_kieu == "xem")
                        {
                            BC_KT f = new BC_KT(b_ds, b_bc + ".rpt", "");
                            f.Show();
                        }
                        else
                        {
                            if (b_ghep_pdf == "C" && b_kieu == "X")
                            {

                                // 330 file pdf ghép A4
                                if (b_se.ma_dvi == "200" || b_se.ma_dvi == "330" || b_se.ma_dvi == "743")
                                {
                                    b_bill_pdf.Add("C:\\PDF\\" + b_bc + "_ghep_" + b_so_hieu + ".pdf");
                                }
                                else
                                {
                                    b_bill_pdf.Add("C:\\PDF\\" + b_bc + "_" + b_so_hieu + ".pdf");
                                }

                                // 330 200 ghép trong ni => in từng trang
                                if (b_se.ma_dvi == "330" || b_se.ma_dvi == "200" || b_se.ma_dvi == "743")
                                {
                                    // Unlike the flush above, here the 200 label reports go to
                                    // InTemMaVach with the TSO table instead of BC_KT_PDF.
                                    if (b_bc == "phieu_thu_200_2" || b_bc == "phieu_thu_200_3")
                                    {
                                        InTemMaVach(b_ds.Tables[0]);
                                    }
                                    else
                                    {
                                        BC_KT_PDF f = new BC_KT_PDF(b_ds, b_bc + "_ghep.rpt", "1000", b_print, b_so_hieu);
                                    }
                                }
                                else
                                {
                                    BC_KT_PDF f = new BC_KT_PDF(b_ds, b_bc + ".rpt", "1000", b_print, b_so_hieu);
                                }
                            }
                            else
                            {
                                // Printing path for the last partial sheet, with the same
                                // arguments as a full sheet.
                                BC_KT_printname f = new BC_KT_printname(b_ds, b_bc + ".rpt", "1", b_print);
                            }
                        }
                        b_dt_in.Rows.Clear();
                        b_dem_in = 0;
                    }
                    catch (Exception ex) { }
                }

            }

            // in PDF
            if (b_ghep_pdf == "C" && b_kieu == "X")
            {
                // All collected paths are merged into C:\PDF\bill_ghep<HHmmss>.pdf. The A4 merge
                // uses mode "giong" for unit 330 and "khac" for the others.
                if (b_a4 == "C")
                {
                    if (b_se.ma_dvi == "330")
                    {
                        Cthuvien.lenh.ghep_PDF(b_bill_pdf, "C:\\PDF\\bill_ghep" + b_sub_folder + ".pdf", "A4", "giong");
                    }
                    else
                    {
                        Cthuvien.lenh.ghep_PDF(b_bill_pdf, "C:\\PDF\\bill_ghep" + b_sub_folder + ".pdf", "A4", "khac");
                    }
                }
                // The A5 merge writes the same target path as the A4 merge, with mode "khac".
                if (b_a5 == "C")
                {
                    Cthuvien.lenh.ghep_PDF(b_bill_pdf, "C:\\PDF\\bill_ghep" + b_sub_folder + ".pdf", "A5", "khac");
                }
                // Process.Start with a file path opens the merged PDF in the program the system
                // associates with .pdf files.
                if (b_kieu == "X")
                {
                    Process.Start("C:\\PDF\\bill_ghep" + b_sub_folder + ".pdf");
                }
                else
                {
                    Cthuvien.lenh.PrintPDF("C:\\PDF\\bill_ghep" + b_sub_folder + ".pdf", b_print);
                }
            }
        }
    }


}
