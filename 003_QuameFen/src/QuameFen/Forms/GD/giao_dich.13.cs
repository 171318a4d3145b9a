/*
 * Prints or exports receipts for the items selected in the gr_lke grid. The template, page layout
 * and output route come from the user's b_nsd.ma_dvi, the chosen mau_in template row and the
 * b_kieu mode. The method first turns these inputs into the "C"/"K" flags a4, a5 and a4_. It then
 * builds report tables from dbsql.Fdt_LKE lookups, either one item per report or several items
 * packed into one wide row (labels of three, groups of four or six, pairs), and hands each to
 * BC_KT, BC_KT_printname or BC_KT_PDF. In "X" mode the PDF paths collect in b_dsPdf, and
 * lenh.ghep_PDF merges them into one file that is opened with the shell.
 */
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.IO.Compression;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinDock;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using iTextSharp.text.pdf;
using System.Drawing.Printing;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : fnhap
    {
        /// <summary>
        /// Single entry point for receipt output. In "X" mode no printer dialog is shown and the
        /// run normally ends in a merged PDF. "xem" opens BC_KT windows, and any other value prints
        /// to the printer picked in the dialog. It reads form state throughout: mau_in for the
        /// template choice, so_in for the copy count, b_dt_in_bill for per-template settings,
        /// gr_lke for the items and progressBar1 for progress. Most exceptions inside the item
        /// loops are swallowed, so a failing item is skipped and the loop goes on. Only the
        /// BC_KT_PDF failures in the merged-PDF code show a message and leave the method early.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            // b_nsd.ma_dvi is compared against fixed codes all through the method, and those
            // comparisons pick layout, report name and output route. The same code often appears
            // in several separate lists, so adding or removing a code means editing each list
            // where it should apply.
            se.se_nsd b_nsd = se.Fse_KTRA();
            DataSet b_ds = new DataSet();
            DataTable b_dt = new DataTable();
            DataTable b_dt1 = new DataTable();
            DataTable b_dt2 = new DataTable();
            DataTable b_dt3 = new DataTable();
            DataTable b_dt4 = new DataTable();
            DataTable b_dt5 = new DataTable();
            // Ordered list of PDF paths filled during the loops. lenh.ghep_PDF at the end merges
            // exactly this list, so the merged file follows the order in which items were
            // processed.
            List<string> b_dsPdf = new List<string>();
            // Set only by the printer dialog in non-"X" modes; in "X" mode it stays empty and is
            // still passed to BC_KT_PDF.
            string b_printerName = "";
            // Flags hold "C" for on and "K" for off, and later code only ever tests for "C". a4
            // gates the final merge step, while a4_ and a5 choose whether an A4 merge, an A5
            // merge, or both are run.
            string a5 = "K";
            string a4 = "K";
            string a5_ = "K";
            string a4_ = "K";
            // Row index into b_dt_in_bill. It stays 0 when mau_in has no parseable value, so the
            // first settings row serves as fallback.
            int mau_in_kieu = 0;
            string kieu_xem = "";
            string kieu_in = "";
            string loai_in = "";
            // Defaults apply when the settings row cannot be read. code128 stays "0", so there is
            // no barcode override, and kieu_in stays empty, so it is not "A5" and the A4 flag is
            // chosen below.
            string code128 = "0";
            string ma_dvi1 = "";
            try
            {
                mau_in_kieu = int.Parse(mau_in.Value.ToString());
            }
            catch { }
            // Reads the per-template settings. A missing row or column throws, and the swallowed
            // exception leaves all four values at their defaults.
            try
            {
                kieu_xem = b_dt_in_bill.Rows[mau_in_kieu]["kieu_xem"].ToString();
                kieu_in = b_dt_in_bill.Rows[mau_in_kieu]["kieu_in"].ToString();
                loai_in = b_dt_in_bill.Rows[mau_in_kieu]["loai_in"].ToString();
                code128 = b_dt_in_bill.Rows[mau_in_kieu]["code_128"].ToString();
            }
            catch { }
            // Exactly one of a5 and a4_ becomes "C" here. Later overrides can switch both on but
            // never both off, so whenever the merge step is reached at least one merge call runs.
            if (kieu_in == "A5")
            {
                a5 = "C";
                a4_ = "K";
            }
            else
            {
                a5 = "K";
                a4_ = "C";
            }
            if (kieu_in == "A4" && loai_in == "khac")
            {
                a5_ = "C";
            }
            // For these units the A4 merge is requested on top of whatever kieu_in chose, so both
            // A4 and A5 merges can run.
            if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831")
            {
                a4 = "C";
                a4_ = "C";
            }
            // In "X" mode these units also turn a5 on. Combined with a4_ this can mean two merge
            // calls into the same output path.
            if (((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "930")) && b_kieu == "X")
            {
                a4 = "C";
                a5 = "C";
            }
            // From here a4 depends on b_kieu alone: "C" only in "X" mode. Unit 520 and the
            // per-unit rules after the empty-selection check can still change it.
            if (b_kieu == "X")
            {
                a4 = "C";
            }
            else
            {
                a4 = "K";
            }
            // Nothing below sets a4 for unit 520, so this unit never reaches the final merge step.
            if (b_nsd.ma_dvi == "520")
            {
                a4 = "K";
            }
            // Only non-"X" modes ask for a printer. If the dialog is cancelled, b_printerName
            // stays empty and is passed on unchanged to the print classes.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                switch (result)
                {
                    case DialogResult.OK:
                        b_printerName = printDocument1.PrinterSettings.PrinterName;
                        break;
                }
            }
            // dr is built from gr_lke by grid2.Fdt_CTRUC_BANG and grid2.P_THEM_CHON. Every branch
            // below treats its rows as the items to output and reads so_id from each, and some
            // branches also read so_hieu.
            DataTable dr = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dr, gr_lke);
            // Copy count as text. It goes straight to BC_KT_printname in the per-item branch, is
            // parsed as a number for unit 550, and is compared with "2" for unit 802.
            string b_so = so_in.Value.ToString();
            // With no rows the method only shows a message; nothing is printed, exported or
            // merged.
            if (dr.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
               
            }
            else
            {
                // These per-unit overrides depend on mau_in.SelectedIndex and run after the
                // settings read, so they win over kieu_in. Example: unit 500 with index 1 ends
                // with a5 "C", a4 "C" and a4_ "K", so it merges as A5 only.
                if (b_nsd.ma_dvi == "300" && mau_in.SelectedIndex == 0)
                {
                    a5 = "C";
                }
                if (b_nsd.ma_dvi == "900" && (mau_in.SelectedIndex == 0 || mau_in.SelectedIndex == 1))
                {
                    a5 = "C";
                }
                if (b_nsd.ma_dvi == "500" && mau_in.SelectedIndex == 1)
                {
                    a5 = "C";
                    a4 = "C";
                    a4_ = "K";
                }
                // Any index other than 1 for unit 500 forces A4 merging and turns A5 off. a4 is
                // set to "C" even outside "X" mode, but the final merge also requires b_kieu "X".
                if (b_nsd.ma_dvi == "500" && mau_in.SelectedIndex != 1)
                {
                    a5 = "K";
                    a4 = "C";
                    a4_ = "C";
                }
                // Units 650 and 655 with index 0 turn a5 on and a4 off, so they never merge in
                // this case.
                if ((b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "655") && mau_in.SelectedIndex == 0)
                {
                    a5 = "C";
                    a4 = "K";
                }
                // Setting ma_dvi1 to the user's own code makes the last != test in the next
                // condition false. loai_in "khac" therefore keeps the unit out of the first branch
                // unless a5 is "C".
                if (loai_in == "khac")
                {
                    ma_dvi1 = b_nsd.ma_dvi;
                }
                // Stamp taken from the current time with the HHMMss pattern. It names both the
                // C:\PDF subfolder used for _ghep exports and the bill_ghep file of this run, so
                // the merge and open steps find them again.
                string time_download = DateTime.Now.ToString("HHMMss");
                // & binds tighter than |, so this reads as (unit not in the list and not ma_dvi1)
                // | a5 == "C", followed by || loai_in == "giong". a5 "C" or loai_in "giong"
                // therefore always takes this branch. Example: unit 300 with template index 0 got
                // a5 "C" above and lands here, not in the unit 300 grouping branch further down.
                if ((b_nsd.ma_dvi != "490" & b_nsd.ma_dvi != "105" & b_nsd.ma_dvi != "491" & b_nsd.ma_dvi != "740" & b_nsd.ma_dvi != "741" & b_nsd.ma_dvi != "743" & b_nsd.ma_dvi != "300" & b_nsd.ma_dvi != "930" & 
                    b_nsd.ma_dvi != "920" & b_nsd.ma_dvi != "520" & b_nsd.ma_dvi != "650" & b_nsd.ma_dvi != "700" & b_nsd.ma_dvi != "710" & b_nsd.ma_dvi != "950" & b_nsd.ma_dvi != "900" & b_nsd.ma_dvi != ma_dvi1 | a5 == "C") || loai_in=="giong")
                {
                    // PDF route. It is taken only in "X" mode, and only for the listed units or a
                    // template whose kieu_xem is "pdf". Everything else reaching this branch goes
                    // to the printing code in the else below.
                    if (((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi=="500") ||kieu_xem== "pdf") && b_kieu == "X")
                    {
                        // Unit 500 with template index 5 produces label sheets. Items are packed
                        // three per dt_temp row (columns 0–3, 4–7 and 8–11), and each item is
                        // looked up by so_id through cpn_phieu_thu_tem.
                        if(b_nsd.ma_dvi == "500" && mau_in.SelectedIndex.ToString() == "5")
                        {
                            // nam stays empty in the label path, so neither the stored PDF path
                            // nor the name passed to BC_KT_PDF carries an item number.
                            string nam="";
                            DataTable dt_temp = new DataTable();
                            dt_temp.Columns.Add("nguoinhan");
                            dt_temp.Columns.Add("diachi");
                            dt_temp.Columns.Add("sohieu");
                            dt_temp.Columns.Add("ghichu");
                            dt_temp.Columns.Add("nguoinhan_1");
                            dt_temp.Columns.Add("diachi_1");
                            dt_temp.Columns.Add("sohieu_1");
                            dt_temp.Columns.Add("ghichu_1");
                            dt_temp.Columns.Add("nguoinhan_2");
                            dt_temp.Columns.Add("diachi_2");
                            dt_temp.Columns.Add("sohieu_2");
                            dt_temp.Columns.Add("ghichu_2");
                            int soluongtem = 0;
                            // rptex is passed by reference to every BC_KT_PDF call in this label
                            // path, so all of them work with one ReportDocument instance.
                            ReportDocument rptex = new ReportDocument();
                            string c = "";
                            string d = "";
                            // Every slot of a label row uses this one procedure; it must return at
                            // least one row, because Rows[0] is read directly.
                            string sql = "cpn_phieu_thu_tem";
                            int i1 = 0;
                            // Each pass consumes up to three items: i1 += 2 inside the try, then
                            // += 1 at the end. If a lookup throws before the += 2, only the final
                            // += 1 runs, and the next pass starts at the following item.
                            while (i1 < dr.Rows.Count)
                            {
                                try
                                {
                                    string b_so_id = dr.Rows[i1]["so_id"].ToString();
                                    object[] l_val = { b_so_id };
                                    b_dt1 = dbsql.Fdt_LKE(l_val, sql);
                                    dt_temp.Rows.Add();
                                    // The first slot always comes from item i1. An empty result
                                    // here throws, and the catch abandons the whole pass.
                                    dt_temp.Rows[soluongtem][0] = b_dt1.Rows[0]["nguoi_nhan"]; dt_temp.Rows[soluongtem][1] = b_dt1.Rows[0]["dchi"]; dt_temp.Rows[soluongtem][2] = b_dt1.Rows[0]["so_hieu"]; dt_temp.Rows[soluongtem][3] = b_dt1.Rows[0]["ghi_chu"];
                                    // Second slot: item i1+1 when it exists. Otherwise columns
                                    // 4–11 are filled with empty strings, so the report shows
                                    // blanks instead of nulls.
                                    if (i1 + 1 < dr.Rows.Count)
                                    {
                                        string b_so_id1 = dr.Rows[i1 + 1]["so_id"].ToString();
                                        object[] l_val1 = { b_so_id1 };
                                        DataTable dt1 = dbsql.Fdt_LKE(l_val1, sql);
                                        dt_temp.Rows[soluongtem][4] = dt1.Rows[0]["nguoi_nhan"]; dt_temp.Rows[soluongtem][5] = dt1.Rows[0]["dchi"]; dt_temp.Rows[soluongtem][6] = dt1.Rows[0]["so_hieu"]; dt_temp.Rows[soluongtem][7] = dt1.Rows[0]["ghi_chu"];
                                    }
                                    else
                                    {
                                        dt_temp.Rows[soluongtem][4] = "";dt_temp.Rows[soluongtem][5] = "";dt_temp.Rows[soluongtem][6] = ""; dt_temp.Rows[soluongtem][7] = "";dt_temp.Rows[soluongtem][8] = "";dt_temp.Rows[soluongtem][8] = "";dt_temp.Rows[soluongtem][9] = "";dt_temp.Rows[soluongtem][10] = "";dt_temp.Rows[soluongtem][11] = "";
                                    }
                                    // Third slot: item i1+2. When only the second item exists,
                                    // columns 8–11 are never assigned and stay DBNull in the new
                                    // row.
                                    if (i1 + 2 < dr.Rows.Count)
                                    {
                                        string b_so_id1 = dr.Rows[i1 + 2]["so_id"].ToString();
                                        object[] l_val1 = { b_so_id1 };
                                        DataTable dt1 = dbsql.Fdt_LKE(l_val1, sql);
                                        dt_temp.Rows[soluongtem][8] = dt1.Rows[0]["nguoi_nhan"]; dt_temp.Rows[soluongtem][9] = dt1.Rows[0]["dchi"]; dt_temp.Rows[soluongtem][10] = dt1.Rows[0]["so_hieu"]; dt_temp.Rows[soluongtem][11] = dt1.Rows[0]["ghi_chu"];
                                    }
                                    i1 = i1 + 2;
                                    soluongtem++;
                                }
                                catch (Exception ex) { }
                                // Flush test, run after the += 2 step. On successive passes i1 is
                                // 2, 5, 8 and so on, so i1+1 first reaches 24 on the eighth pass.
                                // At that point a batch of 8 rows (24 items) goes to the report
                                // and dt_temp is cleared.
                                if ((i1 + 1) % (24) == 0)
                                {
                                    try
                                    {
                                        // The reports look for a table named "TSO". A copy goes
                                        // into the DataSet, so clearing dt_temp afterwards does
                                        // not empty the table the report received.
                                        dt_temp.TableName = "TSO";
                                        DataSet ds1 = new DataSet();
                                        ds1.Tables.Add(dt_temp.Copy());
                                        // The label report name is fixed and is not looked up in
                                        // PBP_KIEU_BC like the other layouts.
                                        string rptName = "phieu_thu_500_5";
                                        if (b_kieu == "xem")
                                        {
                                            BC_KT dlg = new BC_KT(ds1, rptName + ".rpt", "");
                                            dlg.Show();
                                        }
                                        else
                                        {
                                            // With a4 "C" in "X" mode the batch is exported
                                            // through BC_KT_PDF. Otherwise it goes straight to
                                            // BC_KT_printname with a copy count of "1".
                                            if (a4 == "C" && b_kieu == "X")
                                            {
                                                // The path added to b_dsPdf is built from the same
                                                // rptName, nam and time_download that are passed to
                                                // BC_KT_PDF. Listed units and pdf templates use the
                                                // time_download subfolder with the _ghep name; the
                                                // rest use a flat C:\PDF path.
                                                if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" || kieu_xem == "pdf")
                                                {
                                                    b_dsPdf.Add(@"C:\PDF\" + time_download + @"\" + rptName + "_ghep_" + nam + ".pdf");
                                                }
                                                else
                                                {
                                                    b_dsPdf.Add(@"C:\PDF\" + rptName + "_" + nam + ".pdf");
                                                }
                                                if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" || kieu_xem == "pdf")
                                                {
                                                    // A BC_KT_PDF failure here shows an error and
                                                    // returns at once, so nothing is merged or opened
                                                    // for this run.
                                                    try
                                                    {
                                                        if (b_nsd.ma_dvi == "200" ||b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "500")
                                                        {
                                                            BC_KT_PDF rpt = new BC_KT_PDF(ds1, rptName + "_ghep.rpt", "1000", b_printerName, nam, ref rptex, time_download);
                                                        }
                                                        else
                                                        {
                                                            BC_KT_PDF rpt = new BC_KT_PDF(ds1, rptName + "_ghep.rpt", "1000", b_printerName, nam, ref rptex, time_download);
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        MessageBox.Show("Lỗi: báo cáo ");
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    // Other units export the plain template without a
                                                    // folder stamp or shared ReportDocument.
                                                    BC_KT_PDF rpt = new BC_KT_PDF(ds1, rptName + ".rpt", "1000", b_printerName, nam);
                                                }
                                            }
                                            else
                                            {
                                                // Outside the PDF combination the batch prints one
                                                // copy on the dialog's printer.
                                                BC_KT_printname rpt = new BC_KT_printname(ds1, rptName + ".rpt", "1", b_printerName);
                                            }
                                        }
                                        dt_temp.Rows.Clear();
                                        soluongtem++;
                                    }
                                    catch (Exception ex) { }
                                }
                                i1 = i1 + 1;
                            }
                            // Rows left after the last full batch (fewer than eight) are sent the
                            // same way, and dt_temp is then reset.
                            if (dt_temp.Rows.Count > 0)
                            {
                                try
                                {
                                    dt_temp.TableName = "TSO";
                                    DataSet ds1 = new DataSet();
                                    ds1.Tables.Add(dt_temp.Copy());
                                    string rptName = "phieu_thu_500_5";
                                    if (b_kieu == "xem")
                                    {
                                        BC_KT dlg = new BC_KT(ds1, rptName + ".rpt", "");
                                        dlg.Show();
                                    }
                                    else
                                    {
                                        if (a4 == "C" && b_kieu == "X")
                                        {
                                            if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" || kieu_xem == "pdf")
                                            {
                                                b_dsPdf.Add(@"C:\PDF\" + time_download + @"\" + rptName + "_ghep_" + nam + ".pdf");
                                            }
                                            else
                                            {
                                                b_dsPdf.Add(@"C:\PDF\" + rptName + "_" + nam + ".pdf");
                                            }
                                            if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" || kieu_xem=="pdf")
                                            {
                                                try
                                                {
                                                    if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "500")
                                                    {
                                                        BC_KT_PDF rpt = new BC_KT_PDF(ds1, rptName + "_ghep.rpt", "1000", b_printerName, nam, ref rptex, time_download);
                                                    }
                                                    else
                                                    {
                                                        BC_KT_PDF rpt = new BC_KT_PDF(ds1, rptName + "_ghep.rpt", "1000", b_printerName, nam, ref rptex, time_download);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    MessageBox.Show("Lỗi: báo cáo ");
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                BC_KT_PDF rpt = new BC_KT_PDF(ds1, rptName + ".rpt", "1000", b_printerName, nam);
                                            }
                                        }
                                        else
                                        {
                                            BC_KT_printname rpt = new BC_KT_printname(ds1, rptName + ".rpt", "1", b_printerName);
                                        }
                                    }
                                    dt_temp.Rows.Clear();
                                    soluongtem = 0;
                                }
                                catch (Exception ex) { }
                            }
                        }
                        else
                        {
                            // List path. b_dt4_ is a copy of dr passed to bang.P_BO_COT with the
                            // so_id column list, renamed "bp" and serialized by bang.bang_xml.
                            // That single string is the only parameter of CPN_PHIEU_THU_DS, so one
                            // query returns the rows for the whole selection.
                            DataTable b_dt4_ = dr.Copy();
                            bang.P_BO_COT(ref b_dt4_, new string[] { "so_id" }, 1);
                            b_dt4_.TableName = "bp";
                            string ds_bp = bang.bang_xml(b_dt4_);
                            object[] l_val4 = { ds_bp };
                            string sql4 = "CPN_PHIEU_THU_DS";
                            b_dt5 = dbsql.Fdt_LKE(l_val4, sql4);
                            // Named "TSO" so that each one-row clone below carries the table name
                            // the reports look for.
                            b_dt5.TableName = "TSO";
                            string rptName = "phieu_thu";
                            ReportDocument rpt;
                            try
                            {
                                // ten_bc from PBP_KIEU_BC for "PHIEU_THU" replaces the default
                                // name. If the lookup throws or returns no row, "phieu_thu" stays.
                                DataTable tb2 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");

                                rptName = tb2.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            // A visible template box appends its index unless the index is 0.
                            // Example: index 2 with the default name gives "phieu_thu_2".
                            if (mau_in.Visible)
                            {
                                string loai_in1 = mau_in.SelectedIndex.ToString();
                                if (loai_in1 != "0")
                                {
                                    rptName = rptName + "_" + loai_in1;
                                }
                            }
                            // One ReportDocument is created before the loop and passed by
                            // reference to each BC_KT_PDF call inside it.
                            rpt = new ReportDocument();
                            // One PDF is produced per result row. The progress bar follows b_dt5's
                            // row count, so its scale is the procedure's result size rather than
                            // dr's.
                            for (int i1 = 0; i1 < b_dt5.Rows.Count; i1 = i1 + 1)
                            {
                                progressBar1.Visible = true;
                                progressBar1.Maximum = b_dt5.Rows.Count;
                                progressBar1.Step = 1;
                                progressBar1.Value = i1;
                                // so_hieu in upper case names the PDF and feeds GetCode128B. For
                                // these units, or when the template's code_128 is "1", the result
                                // replaces the barcode column in b_dt5.
                                string nam = b_dt5.Rows[i1]["so_hieu"].ToString().ToUpper();
                                if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "802" || code128 == "1")
                                {
                                    string barcodeValue = "";
                                    barcodeValue = GetCode128B(nam);
                                    b_dt5.Rows[i1]["barcode"] = barcodeValue;
                                }
                                string so_id1 = dr.Rows[i1]["so_id"].ToString();
                                // Clone copies only the columns; the current row is added back, so
                                // each report receives a one-row TSO table.
                                b_dt = b_dt5.Clone();
                                DataRow dr1 = b_dt5.Rows[i1];
                                b_dt.Rows.Add(dr1.ItemArray);
                                b_dt.TableName = "TSO";
                                DataSet ds1 = new DataSet();
                                ds1.Tables.Add(b_dt.Copy());
                                // Same path rule as in the label path. The _ghep template with the
                                // shared ReportDocument is used for the listed units and pdf
                                // templates.
                                if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" || kieu_xem == "pdf")
                                {
                                    b_dsPdf.Add(@"C:\PDF\" + time_download + @"\" + rptName + "_ghep_" + nam + ".pdf");
                                }
                                else
                                {
                                    b_dsPdf.Add(@"C:\PDF\" + rptName + "_" + nam + ".pdf");
                                }

                                if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" || kieu_xem == "pdf")
                                {
                                    try
                                    {
                                        if (b_nsd.ma_dvi == "200" ||b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "500")
                                        {
                                            BC_KT_PDF rpt1 = new BC_KT_PDF(ds1, rptName + "_ghep.rpt", "1000", b_printerName, nam, ref rpt, time_download);
                                        }
                                        else
                                        {
                                            BC_KT_PDF rpt1 = new BC_KT_PDF(ds1, rptName + "_ghep.rpt", "1000", b_printerName, nam, ref rpt, time_download);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed export stops the whole method here, skipping
                                        // the remaining rows and the merge.
                                        MessageBox.Show("Lỗi: báo cáo ");
                                        return;
                                    }
                                }
                                else
                                {
                                    BC_KT_PDF rpt1 = new BC_KT_PDF(ds1, rptName + ".rpt", "1000", b_printerName, nam);
                                }
                            }
                            // Hides and resets the progress bar once the loop has gone through
                            // every row.
                            progressBar1.Visible = false;
                            progressBar1.Value = 0;
                        }                            
                    }
                    else
                    {
                        // Unit 550 with a copy count of 3 or more adds every item twice to a new
                        // table and sets the count to "1", so each duplicate prints once. Example:
                        // two items with so_in 3 give four rows, each printed once.
                        if (int.Parse(b_so.ToString())>=3 && b_nsd.ma_dvi=="550")
                        {
                            DataTable dr_temp = dr;
                            dr_temp = dr.Clone();
                            for (int i1 = dr.Rows.Count, i2 = 0; i2 < i1; i2 = i2 + 1)
                            {
                                DataRow dr1 = dr.Rows[i2];
                                dr_temp.Rows.Add(dr1.ItemArray);
                                dr_temp.Rows.Add(dr1.ItemArray);
                            }
                            dr = dr_temp;
                            b_so = "1";
                        }
                        // Unit 500 with template index 5 uses the same three-per-row label packing
                        // here, outside the PDF route. The PDF paths use c, which stays empty, and
                        // BC_KT_PDF is called without time_download or a shared ReportDocument.
                        if (b_nsd.ma_dvi=="500" && mau_in.SelectedIndex.ToString()=="5")
                        {
                            string nam="";
                            DataTable dt_temp = new DataTable();
                            dt_temp.Columns.Add("nguoinhan");
                            dt_temp.Columns.Add("diachi");
                            dt_temp.Columns.Add("sohieu");
                            dt_temp.Columns.Add("ghichu");
                            dt_temp.Columns.Add("nguoinhan_1");
                            dt_temp.Columns.Add("diachi_1");
                            dt_temp.Columns.Add("sohieu_1");
                            dt_temp.Columns.Add("ghichu_1");
                            dt_temp.Columns.Add("nguoinhan_2");
                            dt_temp.Columns.Add("diachi_2");
                            dt_temp.Columns.Add("sohieu_2");
                            dt_temp.Columns.Add("ghichu_2");
                            int soluongtem = 0;
                            string c = "";
                            string d = "";
                            // Same tem procedure as the PDF label path. The slot filling below
                            // follows the same rules, including blanks for a missing second item
                            // and DBNull for a missing third.
                            string sql = "cpn_phieu_thu_tem";
                            int i1 = 0;
                            while (i1 < dr.Rows.Count)
                            {
                                try
                                {
                                    string b_so_id = dr.Rows[i1]["so_id"].ToString();
                                    object[] l_val = { b_so_id };
                                    b_dt1 = dbsql.Fdt_LKE(l_val, sql);
                                    dt_temp.Rows.Add();
                                    dt_temp.Rows[soluongtem][0] = b_dt1.Rows[0]["nguoi_nhan"]; dt_temp.Rows[soluongtem][1] = b_dt1.Rows[0]["dchi"]; dt_temp.Rows[soluongtem][2] = b_dt1.Rows[0]["so_hieu"]; dt_temp.Rows[soluongtem][3] = b_dt1.Rows[0]["ghi_chu"];
                                    if (i1 + 1 < dr.Rows.Count)
                                    {
                                        string b_so_id1 = dr.Rows[i1 + 1]["so_id"].ToString();
                                        object[] l_val1 = { b_so_id1 };
                                        DataTable dt1 = dbsql.Fdt_LKE(l_val1, sql);
                                        dt_temp.Rows[soluongtem][4] = dt1.Rows[0]["nguoi_nhan"]; dt_temp.Rows[soluongtem][5] = dt1.Rows[0]["dchi"]; dt_temp.Rows[soluongtem][6] = dt1.Rows[0]["so_hieu"]; dt_temp.Rows[soluongtem][7] = dt1.Rows[0]["ghi_chu"];
                                    }
                                    else
                                    {
                                        dt_temp.Rows[soluongtem][4] = "";dt_temp.Rows[soluongtem][5] = "";dt_temp.Rows[soluongtem][6] = ""; dt_temp.Rows[soluongtem][7] = "";dt_temp.Rows[soluongtem][8] = "";dt_temp.Rows[soluongtem][8] = "";dt_temp.Rows[soluongtem][9] = "";dt_temp.Rows[soluongtem][10] = "";dt_temp.Rows[soluongtem][11] = "";
                                    }
                                    if (i1 + 2 < dr.Rows.Count)
                                    {
                                        string b_so_id1 = dr.Rows[i1 + 2]["so_id"].ToString();
                                        object[] l_val1 = { b_so_id1 };
                                        DataTable dt1 = dbsql.Fdt_LKE(l_val1, sql);
                                        dt_temp.Rows[soluongtem][8] = dt1.Rows[0]["nguoi_nhan"]; dt_temp.Rows[soluongtem][9] = dt1.Rows[0]["dchi"]; dt_temp.Rows[soluongtem][10] = dt1.Rows[0]["so_hieu"]; dt_temp.Rows[soluongtem][11] = dt1.Rows[0]["ghi_chu"];
                                    }
                                    i1 = i1 + 2;
                                    soluongtem++;
                                }
                                catch (Exception ex) { }
                                // Same flush rule: a batch goes out when i1+1 reaches a multiple
                                // of 24 after the += 2 step, which is every eighth row.
                                if ((i1 + 1) % (24) == 0)
                                {
                                    try
                                    {
                                        dt_temp.TableName = "TSO";
                                        DataSet ds1 = new DataSet();
                                        ds1.Tables.Add(dt_temp.Copy());
                                        string rptName = "phieu_thu_500_5";
                                        if (b_kieu == "xem")
                                        {
                                            BC_KT dlg = new BC_KT(ds1, rptName + ".rpt", "");
                                            dlg.Show();
                                        }
                                        else
                                        {
                                            // Only units 200, 330 and 743 use the _ghep template
                                            // here. For a full batch the other units pass "1"
                                            // where the rest of the method passes "1000".
                                            if (a4 == "C" && b_kieu == "X")
                                            {
                                                if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743")
                                                {
                                                    b_dsPdf.Add(@"C:\PDF\" + rptName + "_ghep_" + c + ".pdf");
                                                }
                                                else
                                                {
                                                    b_dsPdf.Add(@"C:\PDF\" + rptName + "_" + c + ".pdf");
                                                }
                                                if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743")
                                                {
                                                    BC_KT_PDF rpt = new BC_KT_PDF(ds1, rptName + "_ghep.rpt", "1000", b_printerName, nam);
                                                }
                                                else
                                                {
                                                    BC_KT_PDF rpt = new BC_KT_PDF(ds1, rptName + ".rpt", "1", b_printerName, nam);
                                                }
                                            }
                                            else
                                            {
                                                // Without a4 "C" in "X" mode the batch prints one
                                                // copy on the dialog's printer.
                                                BC_KT_printname rpt = new BC_KT_printname(ds1, rptName + ".rpt", "1", b_printerName);
                                            }
                                        }
                                        dt_temp.Rows.Clear();
                                        soluongtem++;
                                    }
                                    catch (Exception ex) { }
                                }
                                i1 = i1 + 1;
                            }
                            // The final partial batch is sent with the same rules, then the table
                            // and its row counter are reset.
                            if (dt_temp.Rows.Count > 0)
                            {
                                try
                                {
                                    dt_temp.TableName = "TSO";
                                    DataSet ds1 = new DataSet();
                                    ds1.Tables.Add(dt_temp.Copy());
                                    string rptName = "phieu_thu_500_5";
                                    if (b_kieu == "xem")
                                    {
                                        BC_KT dlg = new BC_KT(ds1, rptName + ".rpt", "");
                                        dlg.Show();
                                    }
                                    else
                                    {
                                        if (a4 == "C" && b_kieu == "X")
                                        {
                                            if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743")
                                            {
                                                b_dsPdf.Add(@"C:\PDF\" + rptName + "_ghep_" + c + ".pdf");
                                            }
                                            else
                                            {
                                                b_dsPdf.Add(@"C:\PDF\" + rptName + "_" + c + ".pdf");
                                            }
                                            if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743")
                                            {
                                                BC_KT_PDF rpt = new BC_KT_PDF(ds1, rptName + "_ghep.rpt", "1000", b_printerName, nam);
                                            }
                                            else
                                            {
                                                BC_KT_PDF rpt = new BC_KT_PDF(ds1, rptName + ".rpt", "1000", b_printerName, nam);
                                            }
                                        }
                                        else
                                        {
                                            BC_KT_printname rpt = new BC_KT_printname(ds1, rptName + ".rpt", "1", b_printerName);
                                        }
                                    }
                                    dt_temp.Rows.Clear();
                                    soluongtem = 0;
                                }
                                catch (Exception ex) { }
                            }
                        }
                        else
                        {
                            // Per-item path. It does one CPN_PHIEU_THU lookup per selected so_id,
                            // adds optional extra tables, then produces one report per item. An
                            // exception skips only that item.
                            for (int i1 = 0; i1 < dr.Rows.Count; i1 = i1 + 1)
                            {
                                try
                                {
                                    string nam = dr.Rows[i1]["so_hieu"].ToString();
                                    string b_so_id = dr.Rows[i1]["so_id"].ToString();
                                    object[] l_val = { b_so_id };
                                    string sql = "CPN_PHIEU_THU";
                                    b_dt = dbsql.Fdt_LKE(l_val, sql);
                                    b_dt.TableName = "TSO";
                                    // For unit 682, tien_chu is rewritten by chuyen.Fs_SO_CHU from
                                    // its own current value, with the "VND" and "đồng" arguments.
                                    if (b_nsd.ma_dvi == "682")
                                    {
                                        b_dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", b_dt.Rows[0]["tien_chu"].ToString(), "đồng");
                                    }
                                    // ds can hold an extra table ahead of the TSO copy, so table
                                    // order depends on the unit. CPN_INVOICE (unit 540, index 1)
                                    // or CPN_SK_XEM (unit 450) comes first.
                                    DataSet ds = new DataSet();
                                    if ((b_nsd.ma_dvi == "540") && mau_in.SelectedIndex ==1)
                                    {
                                        try
                                        {
                                            // The invoice lookup is keyed on so_id of the grid's
                                            // active row. If there is no active row or the result
                                            // is empty, ds keeps only the TSO table.
                                            string b_so_id_ = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                            object[] l_val_ = { b_so_id_ };
                                            DataTable dt_kh = dbsql.Fdt_LKE(l_val_, "CPN_INVOICE");
                                            if (dt_kh.Rows.Count > 0)
                                            {
                                                ds.Tables.Add(dt_kh.Copy());
                                            }
                                        }
                                        catch { }
                                    }
                                    // Unit 450 always adds the CPN_SK_XEM result for the current
                                    // item, even when that result is empty.
                                    if (b_nsd.ma_dvi == "450")
                                    {
                                        object[] l_val_ = { b_so_id };
                                        DataTable dt_kh = dbsql.Fdt_LKE(l_val_, "CPN_SK_XEM");
                                        ds.Tables.Add(dt_kh.Copy());
                                    }
                                    // Unit 631 with index 2 prints phong in place of so_hieu and
                                    // wraps it in asterisks for the barcode column. This runs
                                    // before the copy into ds, so the report sees the change.
                                    if (b_nsd.ma_dvi=="631")
                                    {
                                        string b_loai_in = mau_in.SelectedIndex.ToString();
                                        if (b_loai_in == "2")
                                        {
                                            b_dt.Rows[0]["so_hieu"] = b_dt.Rows[0]["phong"].ToString();
                                            b_dt.Rows[0]["barcode"] = "*" + b_dt.Rows[0]["phong"].ToString() + "*";
                                        }
                                    }
                                    // For the listed units or a code_128 template, every row's
                                    // barcode is replaced with GetCode128B of the upper-cased
                                    // so_hieu.
                                    if (b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "431" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "802" || code128 == "1")
                                    {
                                        for (int ii = 0; ii < b_dt.Rows.Count; ii = ii + 1)
                                        {
                                            string nam1 = b_dt.Rows[ii]["so_hieu"].ToString().ToUpper();
                                            string barcodeValue1 = "";
                                            barcodeValue1 = GetCode128B(nam1);
                                            b_dt.Rows[ii]["barcode"] = barcodeValue1;
                                        }
                                    }
                                    // ds receives a copy, so changes made to b_dt after this line
                                    // do not reach the report.
                                    ds.Tables.Add(b_dt.Copy());
                                    string rptName = "phieu_thu";
                                    // Same naming rule as the list path: ten_bc from PBP_KIEU_BC
                                    // for "PHIEU_THU" when the lookup succeeds, then the template
                                    // index suffix.
                                    try
                                    {
                                        DataTable tb = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                        rptName = tb.Rows[0]["ten_bc"].ToString();
                                    }
                                    catch { }
                                    if (mau_in.Visible)
                                    {
                                        string loai_in1 = mau_in.SelectedIndex.ToString();
                                        if (loai_in1 != "0")
                                        {
                                            rptName = rptName + "_" + loai_in1;
                                        }
                                    }
                                    // For unit 631, any non-zero template index replaces the name
                                    // with phieu_thu_631_1, dropping the suffix added above.
                                    if (b_nsd.ma_dvi == "631")
                                    {
                                        string loai_in1 = mau_in.SelectedIndex.ToString();
                                        if (loai_in1 == "2")
                                        {
                                            b_dt.Rows[0]["so_hieu"] = b_dt.Rows[0]["phong"].ToString();
                                            b_dt.Rows[0]["barcode"] = "*" + b_dt.Rows[0]["phong"].ToString() + "*";
                                        }
                                        if (loai_in1 != "0")
                                        {
                                            rptName = "phieu_thu_631_1";
                                        }
                                    }
                                    // Fixed names for units 250–255, and for 802 when the copy
                                    // count is "2", override all earlier naming.
                                    if (b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255")
                                    {
                                        rptName = "phieu_thu_250_1";
                                    }
                                    if (b_nsd.ma_dvi == "802" && b_so == "2")
                                    {
                                        rptName = "phieu_thu_802_1";
                                    }
                                    // "xem" opens a BC_KT window for the item instead of printing.
                                    if (b_kieu == "xem")
                                    {
                                        BC_KT dlg = new BC_KT(ds, rptName + ".rpt", "");
                                        dlg.Show();
                                    }
                                    else
                                    {

                                        // Unit 210 always prints through BC_KT_printname with b_so
                                        // copies. No extra table was added for it, so ds.Tables[0]
                                        // is the TSO copy, and so_kien becomes the number of
                                        // CPN_SK_XEM rows for the grid's active row.
                                        if (b_nsd.ma_dvi == "210")
                                        {
                                            try
                                            {
                                                string b_so_id_ = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                                object[] l_val_ = { b_so_id_ };
                                                DataTable dt_kh = dbsql.Fdt_LKE(l_val_, "CPN_SK_XEM");
                                                if(dt_kh.Rows.Count>0)
                                                {
                                                    ds.Tables[0].Columns.Add("so_kien");
                                                    ds.Tables[0].Rows[0]["so_kien"] = dt_kh.Rows.Count;
                                                    BC_KT_printname rpt = new BC_KT_printname(ds, rptName + ".rpt", b_so, b_printerName);
                                                }
                                                else
                                                {
                                                    // With no CPN_SK_XEM rows, the so_kien column is
                                                    // added empty only for PHIEU_THU_210_1; other report
                                                    // names print without it.
                                                    if (rptName == "PHIEU_THU_210_1")
                                                    {
                                                        ds.Tables[0].Columns.Add("so_kien");
                                                        ds.Tables[0].Rows[0]["so_kien"] = "";
                                                    }

                                                    BC_KT_printname rpt = new BC_KT_printname(ds, rptName + ".rpt", b_so, b_printerName);
                                                }

                                            }
                                            catch { }
                                        }
                                        else if (a4 == "C" && b_kieu == "X")
                                        {
                                            if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi =="500")
                                            {
                                                b_dsPdf.Add(@"C:\PDF\" + rptName + "_ghep_" + nam + ".pdf");
                                            }
                                            else
                                            {
                                                b_dsPdf.Add(@"C:\PDF\" + rptName + "_" + nam + ".pdf");
                                            }
                                            if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "500")
                                            {
                                                BC_KT_PDF rpt = new BC_KT_PDF(ds, rptName + "_ghep.rpt", "1000", b_printerName, nam);
                                            }
                                            else
                                            {
                                                BC_KT_PDF rpt = new BC_KT_PDF(ds, rptName + ".rpt", "1000", b_printerName, nam);
                                            }
                                        }
                                        else
                                        {
                                            // Otherwise the item prints b_so copies on the printer
                                            // chosen in the dialog.
                                            BC_KT_printname rpt = new BC_KT_printname(ds, rptName + ".rpt", b_so, b_printerName);
                                        }
                                    }
                                }
                                catch (Exception ex) { }
                            }
                        }
                    }
                }
                else if (b_nsd.ma_dvi == "300")
                {
                    // Unit 300 prints four items per report row, so dr is padded to a multiple of
                    // four by repeating its last row. Example: 6 items leave remainder 2. Two
                    // copies are added, and in the last group (i1 = 4) slots 2 and 3 are blanked
                    // below.
                    int soluongtem = dr.Rows.Count % (4);
                    if (soluongtem == 3)
                    {
                        DataRow dr1 = dr.Rows[dr.Rows.Count - 1];
                        dr.Rows.Add(dr1.ItemArray);
                    }
                    if (soluongtem == 2)
                    {
                        DataRow dr1 = dr.Rows[dr.Rows.Count - 1];
                        dr.Rows.Add(dr1.ItemArray);
                        dr.Rows.Add(dr1.ItemArray);
                    }
                    // With remainder 1, the last row's own display fields are set to spaces before
                    // it is copied three times. The lookups below use so_id, which is left
                    // unchanged, so the real item still prints fully in its slot.
                    if (soluongtem == 1)
                    {
                        DataRow dr1 = dr.Rows[dr.Rows.Count - 1];
                        dr1["so_hieu"] = " "; dr1["dchi"] = " "; dr1["ma_kh"] = " ";
                        dr1["loai_bp"] = " "; dr1["tinh"] = " "; dr1["kluong"] = " ";
                        dr1["cod"] = " ";
                        dr.Rows.Add(dr1.ItemArray);
                        dr.Rows.Add(dr1.ItemArray);
                        dr.Rows.Add(dr1.ItemArray);
                    }
                    // Each pass takes items i1 to i1+3: i1 += 3 inside, then += 1 at the end. Slot
                    // k's columns get the suffix _k through bang.P_DOI_TENCOL and are appended to
                    // b_dt by bang.P_THEM_COL, giving one wide row per report.
                    int i1 = 0;
                    while (i1 < dr.Rows.Count)
                    {
                        try
                        {
                            string b_so_id = dr.Rows[i1]["so_id"].ToString();
                            object[] l_val = { b_so_id };
                            string sql = "CPN_PHIEU_THU_300";
                            b_dt = dbsql.Fdt_LKE(l_val, sql);
                            if (i1 + 1 < dr.Rows.Count)
                            {
                                string b_so_id1 = dr.Rows[i1 + 1]["so_id"].ToString();
                                object[] l_val1 = { b_so_id1 };
                                b_dt1 = dbsql.Fdt_LKE(l_val1, sql);
                                // dr.Rows.Count == i1 + 4 marks the last group, and padding slots
                                // are cleared so the repeated copies print as empty cells. Slot 1
                                // is padding only for remainder 1, slot 2 for remainder 1 or 2,
                                // and slot 3 for remainder 1, 2 or 3.
                                if (dr.Rows.Count == i1 + 4 && soluongtem == 1)
                                {
                                    b_dt1.Rows[0]["so_hieu"] = " "; b_dt1.Rows[0]["dchi"] = " "; b_dt1.Rows[0]["ma_kh"] = " ";
                                    b_dt1.Rows[0]["tinh_nhan"] = " "; b_dt1.Rows[0]["kluong"] = "0"; b_dt1.Rows[0]["dchi_gui"] = " ";
                                    b_dt1.Rows[0]["barcode"] = ""; b_dt1.Rows[0]["ghi_chu"] = ""; b_dt1.Rows[0]["ngay_ht"] = "";
                                    b_dt1.Rows[0]["cod"] = "0"; b_dt1.Rows[0]["gio_gui"] = ""; b_dt1.Rows[0]["ten_nhan"] = ""; b_dt1.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int i2 = 0; i2 < b_dt1.Columns.Count; i2 = i2 + 1)
                                {
                                    // Renaming every column with the slot suffix keeps names
                                    // distinct, so appending to b_dt does not collide with the
                                    // first item's columns.
                                    bang.P_DOI_TENCOL(ref b_dt1, b_dt1.Columns[i2].ColumnName.ToString(), b_dt1.Columns[i2].ColumnName.ToString() + "_1");
                                }
                                bang.P_THEM_COL(ref b_dt, b_dt1, 0);
                            }
                            if (i1 + 2 < dr.Rows.Count)
                            {
                                string b_so_id2 = dr.Rows[i1 + 2]["so_id"].ToString();
                                object[] l_val2 = { b_so_id2 };
                                b_dt2 = dbsql.Fdt_LKE(l_val2, sql);
                                if (dr.Rows.Count == i1 + 4 && (soluongtem == 2 || soluongtem == 1))
                                {
                                    b_dt2.Rows[0]["so_hieu"] = " "; b_dt2.Rows[0]["dchi"] = " "; b_dt2.Rows[0]["ma_kh"] = " ";
                                    b_dt2.Rows[0]["tinh_nhan"] = " "; b_dt2.Rows[0]["kluong"] = "0"; b_dt2.Rows[0]["dchi_gui"] = " ";
                                    b_dt2.Rows[0]["barcode"] = ""; b_dt2.Rows[0]["ghi_chu"] = ""; b_dt2.Rows[0]["ngay_ht"] = "";
                                    b_dt2.Rows[0]["cod"] = "0"; b_dt2.Rows[0]["gio_gui"] = ""; b_dt2.Rows[0]["ten_nhan"] = ""; b_dt2.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int i2 = 0; i2 < b_dt2.Columns.Count; i2 = i2 + 1)
                                {
                                    bang.P_DOI_TENCOL(ref b_dt2, b_dt2.Columns[i2].ColumnName.ToString(), b_dt2.Columns[i2].ColumnName.ToString() + "_2");
                                }
                                bang.P_THEM_COL(ref b_dt, b_dt2, 0);
                            }
                            if (i1 + 3 < dr.Rows.Count)
                            {
                                string b_so_id3 = dr.Rows[i1 + 3]["so_id"].ToString();
                                object[] l_val3 = { b_so_id3 };
                                b_dt3 = dbsql.Fdt_LKE(l_val3, sql);
                                if (dr.Rows.Count == i1 + 4 && (soluongtem == 3 || soluongtem == 2 || soluongtem == 1))
                                {
                                    b_dt3.Rows[0]["so_hieu"] = " "; b_dt3.Rows[0]["dchi"] = " "; b_dt3.Rows[0]["ma_kh"] = " ";
                                    b_dt3.Rows[0]["tinh_nhan"] = " "; b_dt3.Rows[0]["kluong"] = "0"; b_dt3.Rows[0]["dchi_gui"] = " ";
                                    b_dt3.Rows[0]["barcode"] = ""; b_dt3.Rows[0]["ghi_chu"] = ""; b_dt3.Rows[0]["ngay_ht"] = "";
                                    b_dt3.Rows[0]["cod"] = "0"; b_dt3.Rows[0]["gio_gui"] = ""; b_dt3.Rows[0]["ten_nhan"] = ""; b_dt3.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int i2 = 0; i2 < b_dt3.Columns.Count; i2 = i2 + 1)
                                {
                                    bang.P_DOI_TENCOL(ref b_dt3, b_dt3.Columns[i2].ColumnName.ToString(), b_dt3.Columns[i2].ColumnName.ToString() + "_3");
                                }
                                bang.P_THEM_COL(ref b_dt, b_dt3, 0);
                            }
                            // Together with the += 1 at the end of the pass this steps four items,
                            // matching the padded row count.
                            i1 = i1 + 3;
                            b_dt.TableName = "TSO";
                            DataSet ds = new DataSet();
                            ds.Tables.Add(b_dt.Copy());
                            // Only unit 300 reaches this branch, so the chain yields
                            // phieu_thu_300_2. ten_bc from PBP_KIEU_BC for "PHIEU_THU_2" replaces
                            // it when that lookup succeeds.
                            string rptName = "phieu_thu_490";
                            if (b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "491")
                            {
                                rptName = "phieu_thu_490";
                            }
                            else if (b_nsd.ma_dvi == "740")
                            {
                                rptName = "phieu_thu_740";
                            }
                            else if (b_nsd.ma_dvi == "741")
                            {
                                rptName = "phieu_thu_741";
                            }
                            else if (b_nsd.ma_dvi == "743")
                            {
                                rptName = "phieu_thu_743";
                            }
                            else if (b_nsd.ma_dvi == "300")
                            {
                                rptName = "phieu_thu_300_2";
                            }
                            try
                            {
                                DataTable tb2 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");

                                rptName = tb2.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            // "xem" opens a window; every other mode prints through BC_KT with
                            // "1", with no printer or copy count from the dialog.
                            if (b_kieu == "xem")
                            {
                                BC_KT dlg = new BC_KT(ds, rptName + ".rpt", "");
                                dlg.Show();
                            }
                            else
                            {
                                BC_KT rpt = new BC_KT(ds, rptName + ".rpt", "1");
                            }
                        }
                        catch (Exception ex) { }
                        i1 = i1 + 1;
                    }
                }
                else if ((b_nsd.ma_dvi == "930") && (mau_in.SelectedIndex.ToString() == "1"))
                {
                    DataTable b_dt2_930 = new DataTable();
                    DataTable b_dt3_930 = new DataTable();
                    DataTable b_dt4_930 = new DataTable();
                    int soluongtem = dr.Rows.Count % (6);
                    int i1 = 0;
                    while (i1 < dr.Rows.Count)
                    {
                        try
                        {
                            string b_so_id = dr.Rows[i1]["so_id"].ToString();
                            object[] l_val = { b_so_id };
                            string sql = "CPN_PHIEU_THU_930";
                            b_dt = dbsql.Fdt_LKE(l_val, sql);
                            if (i1 + 1 < dr.Rows.Count)
                            {
                                string b_so_id1 = dr.Rows[i1 + 1]["so_id"].ToString();
                                object[] l_val1 = { b_so_id1 };
                                b_dt1 = dbsql.Fdt_LKE(l_val1, sql);
                                if (dr.Rows.Count == i1 + 5 && soluongtem == 1)
                                {
                                    b_dt1.Rows[0]["so_hieu"] = " "; b_dt1.Rows[0]["ten_kh"] = " "; b_dt1.Rows[0]["dchi"] = " ";
                                        b_dt1.Rows[0]["barcode"] = "";
                                }
                                for (int i2 = 0; i2 < b_dt1.Columns.Count; i2 = i2 + 1)
                                {
                                    bang.P_DOI_TENCOL(ref b_dt1, b_dt1.Columns[i2].ColumnName.ToString(), b_dt1.Columns[i2].ColumnName.ToString() + "_1");
                                }
                                bang.P_THEM_COL(ref b_dt, b_dt1, 0);
                            }
                            if (i1 + 2 < dr.Rows.Count)
                            {
                                string b_so_id2 = dr.Rows[i1 + 2]["so_id"].ToString();
                                object[] l_val2 = { b_so_id2 };
                                b_dt2_930 = dbsql.Fdt_LKE(l_val2, sql);
                                if (dr.Rows.Count == i1 + 5 && (soluongtem == 2 || soluongtem == 1))
                                {
                                    b_dt2_930.Rows[0]["so_hieu"] = " "; b_dt2_930.Rows[0]["ten_kh"] = " "; b_dt2_930.Rows[0]["dchi"] = " ";
                                        b_dt2_930.Rows[0]["barcode"] = "";
                                }
                                for (int i2 = 0; i2 < b_dt2_930.Columns.Count; i2 = i2 + 1)
                                {
                                    bang.P_DOI_TENCOL(ref b_dt2_930, b_dt2_930.Columns[i2].ColumnName.ToString(), b_dt2_930.Columns[i2].ColumnName.ToString() + "_2");
                                }
                                bang.P_THEM_COL(ref b_dt, b_dt2_930, 0);
                            }
                            if (i1 + 3 < dr.Rows.Count)
                            {
                                string b_so_id3 = dr.Rows[i1 + 3]["so_id"].ToString();
                                object[] l_val3 = { b_so_id3 };
                                b_dt3_930 = dbsql.Fdt_LKE(l_val3, sql);
                                if (dr.Rows.Count == i1 + 5 && (soluongtem == 3 || soluongtem == 2 || soluongtem == 1))
                                {
                                    b_dt3_930.Rows[0]["so_hieu"] = " "; b_dt3_930.Rows[0]["ten_kh"] = " "; b_dt3_930.Rows[0]["dchi"] = " ";
                                        b_dt3_930.Rows[0]["barcode"] = "";
                                }
                                for (int i2 = 0; i2 < b_dt3_930.Columns.Count; i2 = i2 + 1)
                                {
                                    bang.P_DOI_TENCOL(ref b_dt3_930, b_dt3_930.Columns[i2].ColumnName.ToString(), b_dt3_930.Columns[i2].ColumnName.ToString() + "_3");
                                }
                                bang.P_THEM_COL(ref b_dt, b_dt3_930, 0);
                            }
                            // Slots 4 and 5 read into b_dt1 and b_dt2_930 again after their
                            // earlier contents were appended to b_dt for slots 1 and 2.
                            if (i1 + 4 < dr.Rows.Count)
                            {
                                string b_so_id4 = dr.Rows[i1 + 4]["so_id"].ToString();
                                object[] l_val4 = { b_so_id4 };
                                b_dt1 = dbsql.Fdt_LKE(l_val4, sql);
                                if (dr.Rows.Count == i1 + 5 && (soluongtem == 4 || soluongtem == 3 || soluongtem == 2 || soluongtem == 1))
                                {
                                    b_dt1.Rows[0]["so_hieu"] = " "; b_dt1.Rows[0]["ten_kh"] = " "; b_dt1.Rows[0]["dchi"] = " ";
                                        b_dt1.Rows[0]["barcode"] = "";
                                }
                                for (int i2 = 0; i2 < b_dt1.Columns.Count; i2 = i2 + 1)
                                {
                                    bang.P_DOI_TENCOL(ref b_dt1, b_dt1.Columns[i2].ColumnName.ToString(), b_dt1.Columns[i2].ColumnName.ToString() + "_4");
                                }
                                bang.P_THEM_COL(ref b_dt, b_dt1, 0);
                            }
                            if (i1 + 5 < dr.Rows.Count)
                            {
                                string b_so_id5 = dr.Rows[i1 + 5]["so_id"].ToString();
                                object[] l_val5 = { b_so_id5 };
                                b_dt2_930 = dbsql.Fdt_LKE(l_val5, sql);
                                if (dr.Rows.Count == i1 + 5 && (soluongtem == 5 || soluongtem == 4 || soluongtem == 3 || soluongtem == 2 || soluongtem == 1))
                                {
                                    b_dt2_930.Rows[0]["so_hieu"] = " "; b_dt2_930.Rows[0]["ten_kh"] = " "; b_dt2_930.Rows[0]["dchi"] = " ";
                                        b_dt2_930.Rows[0]["barcode"] = "";
                                }
                                for (int i2 = 0; i2 < b_dt2_930.Columns.Count; i2 = i2 + 1)
                                {
                                    bang.P_DOI_TENCOL(ref b_dt2_930, b_dt2_930.Columns[i2].ColumnName.ToString(), b_dt2_930.Columns[i2].ColumnName.ToString() + "_5");
                                }
                                bang.P_THEM_COL(ref b_dt, b_dt2_930, 0);
                            }
                            // i1 += 5 here, plus += 1 at the end of the pass, moves on to the next
                            // group of six.
                            i1 = i1 + 5;
                            b_dt.TableName = "TSO";
                            DataSet ds = new DataSet();
                            ds.Tables.Add(b_dt.Copy());
                            // This layout always uses the fixed phieu_thu_930_1 name, with no
                            // lookup or suffix.
                            string rptName = "phieu_thu_930_1";
                            if (b_kieu == "xem")
                            {
                                BC_KT dlg = new BC_KT(ds, rptName + ".rpt", "");
                                dlg.Show();
                            }
                            else
                            {
                                BC_KT rpt = new BC_KT(ds, rptName + ".rpt", "1");
                            }
                        }
                        catch (Exception ex) { }
                        i1 = i1 + 1;
                    }
                }
                else if ((b_nsd.ma_dvi == "770") && (mau_in.SelectedIndex.ToString() == "2"))
                {
                    int soluongtem = dr.Rows.Count % (4);
                    if (soluongtem == 3)
                    {
                        DataRow dr1 = dr.Rows[dr.Rows.Count - 1];
                        dr.Rows.Add(dr1.ItemArray);
                    }
                    if (soluongtem == 2)
                    {
                        DataRow dr1 = dr.Rows[dr.Rows.Count - 1];
                        dr.Rows.Add(dr1.ItemArray);
                        dr.Rows.Add(dr1.ItemArray);
                    }
                    if (soluongtem == 1)
                    {
                        DataRow dr1 = dr.Rows[dr.Rows.Count - 1];
                        dr1["so_hieu"] = " "; dr1["dchi"] = " "; dr1["ma_kh"] = " ";
                        dr1["loai_bp"] = " "; dr1["tinh"] = " "; dr1["kluong"] = " ";
                        dr1["cod"] = " ";
                        dr.Rows.Add(dr1.ItemArray);
                        dr.Rows.Add(dr1.ItemArray);
                        dr.Rows.Add(dr1.ItemArray);
                    }
                    int i1 = 0;
                    while (i1 < dr.Rows.Count)
                    {
                        try
                        {
                            string b_so_id = dr.Rows[i1]["so_id"].ToString();
                            object[] l_val = { b_so_id };
                            string sql = "CPN_PHIEU_THU";
                            b_dt = dbsql.Fdt_LKE(l_val, sql);
                            if (i1 + 1 < dr.Rows.Count)
                            {
                                string b_so_id1 = dr.Rows[i1 + 1]["so_id"].ToString();
                                object[] l_val1 = { b_so_id1 };
                                b_dt1 = dbsql.Fdt_LKE(l_val1, sql);
                                if (dr.Rows.Count == i1 + 4 && soluongtem == 1)
                                {
                                    b_dt1.Rows[0]["so_hieu"] = " "; b_dt1.Rows[0]["dchi"] = " "; b_dt1.Rows[0]["ma_kh"] = " ";
                                    b_dt1.Rows[0]["tinh_nhan"] = " "; b_dt1.Rows[0]["kluong"] = "0"; b_dt1.Rows[0]["dchi_gui"] = " ";
                                    b_dt1.Rows[0]["barcode"] = ""; b_dt1.Rows[0]["ghi_chu"] = ""; b_dt1.Rows[0]["ngay_ht"] = "";
                                    b_dt1.Rows[0]["cod"] = "0"; b_dt1.Rows[0]["gio_gui"] = ""; b_dt1.Rows[0]["ten_nhan"] = ""; b_dt1.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int i2 = 0; i2 < b_dt1.Columns.Count; i2 = i2 + 1)
                                {
                                    bang.P_DOI_TENCOL(ref b_dt1, b_dt1.Columns[i2].ColumnName.ToString(), b_dt1.Columns[i2].ColumnName.ToString() + "_1");
                                }
                                bang.P_THEM_COL(ref b_dt, b_dt1, 0);
                            }
                            if (i1 + 2 < dr.Rows.Count)
                            {
                                string b_so_id2 = dr.Rows[i1 + 2]["so_id"].ToString();
                                object[] l_val2 = { b_so_id2 };
                                b_dt2 = dbsql.Fdt_LKE(l_val2, sql);
                                if (dr.Rows.Count == i1 + 4 && (soluongtem == 2 || soluongtem == 1))
                                {
                                    b_dt2.Rows[0]["so_hieu"] = " "; b_dt2.Rows[0]["dchi"] = " "; b_dt2.Rows[0]["ma_kh"] = " ";
                                    b_dt2.Rows[0]["tinh_nhan"] = " "; b_dt2.Rows[0]["kluong"] = "0"; b_dt2.Rows[0]["dchi_gui"] = " ";
                                    b_dt2.Rows[0]["barcode"] = ""; b_dt2.Rows[0]["ghi_chu"] = ""; b_dt2.Rows[0]["ngay_ht"] = "";
                                    b_dt2.Rows[0]["cod"] = "0"; b_dt2.Rows[0]["gio_gui"] = ""; b_dt2.Rows[0]["ten_nhan"] = ""; b_dt2.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int i2 = 0; i2 < b_dt2.Columns.Count; i2 = i2 + 1)
                                {
                                    bang.P_DOI_TENCOL(ref b_dt2, b_dt2.Columns[i2].ColumnName.ToString(), b_dt2.Columns[i2].ColumnName.ToString() + "_2");
                                }
                                bang.P_THEM_COL(ref b_dt, b_dt2, 0);
                            }
                            if (i1 + 3 < dr.Rows.Count)
                            {
                                string b_so_id3 = dr.Rows[i1 + 3]["so_id"].ToString();
                                object[] l_val3 = { b_so_id3 };
                                b_dt3 = dbsql.Fdt_LKE(l_val3, sql);
                                if (dr.Rows.Count == i1 + 4 && (soluongtem == 3 || soluongtem == 2 || soluongtem == 1))
                                {
                                    b_dt3.Rows[0]["so_hieu"] = " "; b_dt3.Rows[0]["dchi"] = " "; b_dt3.Rows[0]["ma_kh"] = " ";
                                    b_dt3.Rows[0]["tinh_nhan"] = " "; b_dt3.Rows[0]["kluong"] = "0"; b_dt3.Rows[0]["dchi_gui"] = " ";
                                    b_dt3.Rows[0]["barcode"] = ""; b_dt3.Rows[0]["ghi_chu"] = ""; b_dt3.Rows[0]["ngay_ht"] = "";
                                    b_dt3.Rows[0]["cod"] = "0"; b_dt3.Rows[0]["gio_gui"] = ""; b_dt3.Rows[0]["ten_nhan"] = ""; b_dt3.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int i2 = 0; i2 < b_dt3.Columns.Count; i2 = i2 + 1)
                                {
                                    bang.P_DOI_TENCOL(ref b_dt3, b_dt3.Columns[i2].ColumnName.ToString(), b_dt3.Columns[i2].ColumnName.ToString() + "_3");
                                }
                                bang.P_THEM_COL(ref b_dt, b_dt3, 0);
                            }
                            i1 = i1 + 3;
                            b_dt.TableName = "TSO";
                            DataSet ds = new DataSet();
                            ds.Tables.Add(b_dt.Copy());
                            // 770 is not in the name chain, so phieu_thu_490 stays unless
                            // PBP_KIEU_BC supplies ten_bc. The index suffix "_2" is then added,
                            // for example phieu_thu_490_2.
                            string rptName = "phieu_thu_490";
                            if (b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "491")
                            {
                                rptName = "phieu_thu_490";
                            }
                            else if (b_nsd.ma_dvi == "740")
                            {
                                rptName = "phieu_thu_740";
                            }
                            else if (b_nsd.ma_dvi == "741")
                            {
                                rptName = "phieu_thu_741";
                            }
                            else if (b_nsd.ma_dvi == "743")
                            {
                                rptName = "phieu_thu_743";
                            }
                            else if (b_nsd.ma_dvi == "300")
                            {
                                rptName = "phieu_thu_300_2";
                            }
                            try
                            {
                                DataTable tb2 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");

                                rptName = tb2.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            if (b_nsd.ma_dvi == "770")
                            {
                                string loai_in1 = mau_in.SelectedIndex.ToString();
                                if (loai_in1 != "0")
                                {
                                    rptName = rptName + "_" + loai_in1;
                                }
                            }
                            if (b_kieu == "xem")
                            {
                                BC_KT dlg = new BC_KT(ds, rptName + ".rpt", "");
                                dlg.Show();
                            }
                            else
                            {
                                BC_KT rpt = new BC_KT(ds, rptName + ".rpt", "1");
                            }
                        }
                        catch (Exception ex) { }
                        i1 = i1 + 1;
                    }
                }
                else
                {
                    // Default layout: two items per report row, item i1 plain and item i1+1 with
                    // suffix _1. An odd last item is paired with itself, because the else branch
                    // looks up dr row i1 again.
                    int i1 = 0;
                    while (i1 < dr.Rows.Count)
                    {
                        try
                        {
                            string b_so_id = dr.Rows[i1]["so_id"].ToString();
                            object[] l_val = { b_so_id };
                            string sql = "CPN_PHIEU_THU";
                            b_dt = dbsql.Fdt_LKE(l_val, sql);
                            // nam ends up holding the second slot's so_hieu, and that value names
                            // the PDF of the pair.
                            string nam = b_dt.Rows[0]["so_hieu"].ToString();
                            string barcodeValue = "";
                            // With code_128 "1", each slot's barcode is replaced by GetCode128B of
                            // its so_hieu as read, without upper-casing.
                            if (code128 == "1")
                            {
                                barcodeValue = GetCode128B(nam);
                                b_dt.Rows[0]["barcode"] = barcodeValue;
                            }
                            if (i1 + 1 < dr.Rows.Count)
                            {
                                string b_so_id1 = dr.Rows[i1 + 1]["so_id"].ToString();
                                object[] l_val1 = { b_so_id1 };
                                b_dt1 = dbsql.Fdt_LKE(l_val1, sql);
                                nam = b_dt1.Rows[0]["so_hieu"].ToString();
                                if (code128 == "1")
                                {
                                    barcodeValue = GetCode128B(nam);
                                    b_dt1.Rows[0]["barcode"] = barcodeValue;
                                }
                                // The rename loop is bounded by b_dt's column count; both tables
                                // come from CPN_PHIEU_THU.
                                for (int i2 = 0; i2 < b_dt.Columns.Count; i2 = i2 + 1)
                                {
                                    bang.P_DOI_TENCOL(ref b_dt1, b_dt1.Columns[i2].ColumnName.ToString(), b_dt1.Columns[i2].ColumnName.ToString() + "_1");
                                }
                                // Advancing i1 here, plus the += 1 at the end of the pass, steps
                                // two items per report row.
                                i1 = i1 + 1;
                                bang.P_THEM_COL(ref b_dt, b_dt1, 0);
                            }
                            else
                            {
                                string b_so_id1 = dr.Rows[i1]["so_id"].ToString();
                                object[] l_val1 = { b_so_id1 };
                                b_dt1 = dbsql.Fdt_LKE(l_val1, sql);
                                nam = b_dt1.Rows[0]["so_hieu"].ToString();
                                if (code128 == "1")
                                {
                                    barcodeValue = GetCode128B(nam);
                                    b_dt1.Rows[0]["barcode"] = barcodeValue;
                                }
                                for (int i2 = 0; i2 < b_dt.Columns.Count; i2 = i2 + 1)
                                {
                                    bang.P_DOI_TENCOL(ref b_dt1, b_dt1.Columns[i2].ColumnName.ToString(), b_dt1.Columns[i2].ColumnName.ToString() + "_1");
                                }
                                i1 = i1 + 1;
                                bang.P_THEM_COL(ref b_dt, b_dt1, 0);
                            }
                            b_dt.TableName = "TSO";
                            DataSet ds = new DataSet();
                            ds.Tables.Add(b_dt.Copy());
                            // Name chain by unit; in this layout 740 uses phieu_thu_740_1.
                            // PBP_KIEU_BC then replaces it with ten_bc for "PHIEU_THU_2", or for
                            // "PHIEU_THU" when the unit is 900, if the lookup succeeds.
                            string rptName = "phieu_thu_490";
                            if (b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "491")
                            {
                                rptName = "phieu_thu_490";
                            }
                            else if (b_nsd.ma_dvi == "740")
                            {
                                rptName = "phieu_thu_740_1";
                            }
                            else if (b_nsd.ma_dvi == "741")
                            {
                                rptName = "phieu_thu_741";
                            }
                            else if (b_nsd.ma_dvi == "743")
                            {
                                rptName = "phieu_thu_743";
                            }
                            else if (b_nsd.ma_dvi == "520")
                            {
                                rptName = "phieu_thu_520";
                            }
                            else if (b_nsd.ma_dvi == "105")
                            {
                                rptName = "phieu_thu_105";
                            }
                            try
                            {
                                string sql_tb = "PHIEU_THU_2";
                                if(b_nsd.ma_dvi=="900")
                                {
                                    sql_tb= "PHIEU_THU";
                                }
                                DataTable tb2 = dbsql.Fdt_LKE(sql_tb, "PBP_KIEU_BC");

                                rptName = tb2.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            // Unit 930 gets the template index suffix here and may get a second
                            // one from the CPN_LOAI_TIEU_DE check below. Example: index 1 can turn
                            // "x" into "x_1_1".
                            if (b_nsd.ma_dvi == "930")
                            {
                                string loai_in1 = mau_in.SelectedIndex.ToString();
                                if (loai_in1 != "0")
                                {
                                    rptName = rptName + "_" + loai_in1;
                                }
                            }
                            // For 430 and 431 the template box is shown, reset to index 0 and
                            // relabelled on every pass. Because the index is then 0, the suffix
                            // check below adds nothing for these units.
                            if (b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "431")
                            {
                                mau_in.Visible = true;
                                mau_in.SelectedIndex = 0;
                                mau_in.Items[0].DisplayText = "Bill thường";
                                mau_in.Items[1].DisplayText = "In cước";
                            }
                            object[] l_val_ = { "phieu_thu" };
                            DataTable dt_ = new DataTable();
                            // More than one CPN_LOAI_TIEU_DE row for "phieu_thu" enables the
                            // template index suffix for every unit in this layout.
                            dt_ = dbsql.Fdt_LKE(l_val_, "CPN_LOAI_TIEU_DE"); 
                            if (dt_.Rows.Count>1)
                            {
                                string loai_in1 = mau_in.SelectedIndex.ToString();
                                if (loai_in1 != "0")
                                {
                                    rptName = rptName + "_" + loai_in1;
                                }
                            }
                            // The path is added in every mode, but only the "X" branch below runs
                            // the merge that reads b_dsPdf.
                            if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "550"
                                    || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" || kieu_xem == "pdf")
                            {
                                b_dsPdf.Add(@"C:\PDF\" + time_download + @"\" + rptName + "_ghep_" + nam + ".pdf");
                            }
                            else
                            {
                                b_dsPdf.Add(@"C:\PDF\" + rptName + "_" + nam + ".pdf");
                            }
                            // In "X" mode a pdf template exports through BC_KT_PDF with a new
                            // ReportDocument for each pair; otherwise the pair prints through
                            // BC_KT with "1".
                            if (b_kieu == "X")
                            {
                                if (kieu_xem=="pdf")
                                {
                                    try
                                    {
                                        ReportDocument rptex = new ReportDocument();
                                        BC_KT_PDF rpt = new BC_KT_PDF(ds, rptName + "_ghep.rpt", "1000", b_printerName, nam, ref rptex, time_download);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("Lỗi: báo cáo ");
                                        return;
                                    }
                                }
                                else if (b_kieu == "xem")
                                {
                                    BC_KT dlg = new BC_KT(ds, rptName + ".rpt", "");
                                    dlg.Show();
                                }
                                else
                                {
                                    BC_KT rpt = new BC_KT(ds, rptName + ".rpt", "1");
                                }
                            }
                            else
                            {
                                // Outside "X" mode, "xem" opens a window and any other mode prints
                                // through BC_KT.
                                if (b_kieu == "xem")
                                {
                                    BC_KT dlg = new BC_KT(ds, rptName + ".rpt", "");
                                    dlg.Show();
                                }
                                else
                                {
                                    BC_KT rpt = new BC_KT(ds, rptName + ".rpt", "1");
                                }
                            }
                        }
                        catch (Exception ex) { }
                        i1 = i1 + 1;
                    }
                }
                // The merge runs only in "X" mode with a4 "C". At least one of a4_ and a5 is "C"
                // by now. When both are, the A5 merge runs second and writes to the same output
                // path.
                if (a4 == "C" && b_kieu == "X")
                {
                    if (a4_ == "C")
                    {
                        // Unit 330 merges A4 with "giong"; every other unit merges with "khac".
                        if (b_nsd.ma_dvi == "330")
                        {
                            lenh.ghep_PDF(b_dsPdf, @"C:\PDF\bill_ghep" + time_download + ".pdf", "A4", "giong");
                        }
                        else
                        {
                            lenh.ghep_PDF(b_dsPdf, @"C:\PDF\bill_ghep" + time_download + ".pdf", "A4", "khac");
                        }
                    }
                    if (a5 == "C")
                    {
                        lenh.ghep_PDF(b_dsPdf, @"C:\PDF\bill_ghep" + time_download + ".pdf", "A5", "khac");
                    }
                    if(b_kieu=="X")
                    {
                        try
                        {
                            // The merged file is opened with the shell's default handler. If no
                            // merge produced it, a message gives the expected path instead.
                            string file_path = @"C:\PDF\bill_ghep" + time_download + ".pdf";
                            if (File.Exists(file_path))
                            {
                                ProcessStartInfo startInfo = new ProcessStartInfo();
                                startInfo.FileName = file_path;
                                startInfo.UseShellExecute = true;
                                Process.Start(startInfo);
                            }
                            else
                            {
                                MessageBox.Show("Không tìm thấy file để mở tại đường dẫn: " + file_path, "Thông báo");
                            }
                        }
                        catch (Win32Exception ex)
                        {
                            // This specific error code gets the message about missing reader
                            // software; any other Win32 failure shows its own text.
                            if (ex.ErrorCode == -2147467259)
                            {
                                MessageBox.Show("Máy tính của bạn chưa cài đặt phần mềm để đọc loại file này. Vui lòng cài đặt (ví dụ: PDF Reader) và thử lại.", "Thiếu phần mềm", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any other failure while opening shows its message; the merged file
                            // is left in place.
                            MessageBox.Show("Lỗi khi mở file: " + ex.Message);
                        }
                    }
                    else
                    {
                        lenh.PrintPDF(@"C:\PDF\bill_ghep" + time_download + ".pdf", b_printerName);
                    }
                    
                }
            }
        }
    }
}
