/*
 * Builds receipt data for the rows ticked in gr_lke and passes it, page by page, to Crystal report
 * forms. One routine, bill_ghep, picks the path from the session's ma_dvi, its b_kieu argument and
 * the mau_in layout index. Each row's so_id is sent to a stored listing (CPN_PHIEU_THU or a
 * per-ma_dvi variant). For pages holding several receipts, the neighbouring rows' tables get _1,
 * _2… column suffixes and are joined onto the first, so one record feeds one page. The record then
 * goes to BC_KT (preview or print), BC_KT_printname (print on the chosen printer) or BC_KT_PDF
 * (write a PDF); on the PDF route the collected paths in b_lst are merged with lenh.ghep_PDF after
 * the loop and the merged file is opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Cthuvien;
using Infragistics.Win;

using DataTable = System.Data.DataTable;
using iTextSharp.text.pdf;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : fnhap
    {
        /// <summary>
        /// b_kieu selects the mode: "xem" opens a BC_KT preview per page, "X" writes PDFs for the
        /// merge step, and any other value prints. Every mode except "X" shows the print dialog
        /// first, including "xem".
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            // Session data; only ma_dvi is read from it, and the branches below are chosen by
            // comparing that value against fixed strings.
            se.se_nsd b_se = se.Fse_KTRA();
            // b1_dt is the base table of a page and receives the renamed columns of b2_dt, b3_dt,
            // b4_dt and b5_dt (plus a local b5_dt1 for the six-per-page layout).
            DataTable b1_dt = new DataTable();
            DataTable b2_dt = new DataTable();
            DataTable b3_dt = new DataTable();
            DataTable b4_dt = new DataTable();
            DataTable b5_dt = new DataTable();
            // PDF paths queued in the order the pages are processed, then handed whole to
            // lenh.ghep_PDF at the end.
            System.Collections.Generic.List<string> b_lst = new System.Collections.Generic.List<string>();
            // Printer name from the dialog. It stays empty when b_kieu is "X" or the dialog is
            // cancelled, and it is passed on unchanged either way.
            var b_ma_may = "";
            // Flags hold "C" for on and "K" for off. b_in gates the final merge, b_in_pdf selects
            // the A4 merge and b_in_A5 the A5 merge. b_in_A5 also sends ma_dvi values from the
            // multi-up list back into the first branch below.
            string b_in = "K";
            string b_in_pdf = "K";
            string b_in_A5 = "K";
            if (b_se.ma_dvi == "330" || b_se.ma_dvi == "631" || b_se.ma_dvi == "550" || b_se.ma_dvi == "920")
            {
                b_in = "C";
                b_in_pdf = "C";
            }
            if ((b_se.ma_dvi == "200" || b_se.ma_dvi == "743" || b_se.ma_dvi == "740" || b_se.ma_dvi == "930") && b_kieu == "X")
            {
                b_in = "C";
                b_in_A5 = "C";
            }
            // This overrides both earlier assignments to b_in. Once ma_dvi "520" is cleared just
            // below, b_in is "C" exactly when b_kieu is "X" and ma_dvi is not "520". The earlier
            // blocks still matter through b_in_pdf and b_in_A5.
            if (b_kieu == "X")
            {
                b_in = "C";
            }
            else
            {
                b_in = "K";
            }
            if (b_kieu != "X")
            {
                // The dialog edits printDocument1's settings, so the chosen printer name is read
                // back from it on OK.
                printDialog1.Document = printDocument1;
                System.Windows.Forms.DialogResult result1 = printDialog1.ShowDialog();
                if (result1 == System.Windows.Forms.DialogResult.OK)
                {
                    b_ma_may = printDocument1.PrinterSettings.PrinterName;
                }
            }
            // 520 never queues a merge, even with b_kieu "X".
            if (b_se.ma_dvi == "520")
            {
                b_in = "K";
            }
            // Builds a table shaped like gr_lke's columns and then adds the chosen rows; the loops
            // below read so_id and so_hieu from it by position.
            var b_ctruc_bang = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref b_ctruc_bang, gr_lke);
            var b_so_in = so_in.Value.ToString();
            // With no row chosen only a message appears; no report, PDF or merge follows.
            if (b_ctruc_bang.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                // These layouts switch a ma_dvi that would otherwise print several receipts per
                // page to A5 output: 300 with layout 0, 500 with layout 1 and 650 with layout 0.
                // For 300 this alone keeps layout 0 out of the four-per-page branch.
                if (b_se.ma_dvi == "300" && mau_in.SelectedIndex == 0) b_in_A5 = "C";
                if (b_se.ma_dvi == "500" && mau_in.SelectedIndex == 1) b_in_A5 = "C";
                if (b_se.ma_dvi == "650" && mau_in.SelectedIndex == 0) b_in_A5 = "C";
                // The HHmmss stamp (e.g. 14:05:09 gives "140509") names the folder of the paired
                // PDFs and the merged file.
                var b_time = DateTime.Now.ToString("HHmmss");
                // && binds tighter than ||, so this means: ma_dvi is none of the listed values, or
                // b_in_A5 is "C". Listed values without A5 fall to the 300, 930 and default
                // two-per-page branches below.
                if (b_se.ma_dvi != "490" && b_se.ma_dvi != "105" && b_se.ma_dvi != "491"
                    && b_se.ma_dvi != "740" && b_se.ma_dvi != "741" && b_se.ma_dvi != "743"
                    && b_se.ma_dvi != "300" && b_se.ma_dvi != "930" && b_se.ma_dvi != "520"
                    && b_se.ma_dvi != "650" && b_se.ma_dvi != "700" && b_se.ma_dvi != "710"
                    && b_se.ma_dvi != "950" || b_in_A5 == "C")
                
                {
                    // Two receipts per PDF page, only for these ma_dvi values with b_kieu "X". For
                    // 200, 740, 743 and 930 b_in_A5 is also "C" by now; for 330, 550 and 920
                    // b_in_pdf is.
                    if ((b_se.ma_dvi == "200" || b_se.ma_dvi == "740" || b_se.ma_dvi == "743" 
                        || b_se.ma_dvi == "930"|| b_se.ma_dvi == "330" || b_se.ma_dvi == "550" || b_se.ma_dvi == "920") && b_kieu == "X")
                    {
                        // The selection without its so_id column, renamed bp, is turned by
                        // bang.bang_xml into the single argument of CPN_PHIEU_THU_DS. Its rows
                        // supply so_hieu for the PDF file names, matched to the selection by
                        // index.
                        var b_ctr = b_ctruc_bang.Copy();
                        bang.P_BO_COT(ref b_ctr, new string[] { "so_id" }, 1);
                        b_ctr.TableName = "bp";
                        var bp_xml = bang.bang_xml(b_ctr);
                        object[] p_l = new object[] { bp_xml };
                        var b_lke = "CPN_PHIEU_THU_DS";
                        var b_ctruc_bang1 = dbsql.Fdt_LKE(p_l, b_lke);
                        b_ctruc_bang1.TableName = "TSO";
                        // Default name "phieu_thu" is replaced by PBP_KIEU_BC's ten_bc for
                        // "PHIEU_THU_2" when the lookup returns a row. If it throws or returns
                        // nothing, the default stays. A visible mau_in with a nonzero index adds
                        // it, e.g. index 2 gives "<name>_2".
                        var b_ten_bc = "phieu_thu";
                        // One ReportDocument is passed by ref to every BC_KT_PDF call in this
                        // loop.
                        ReportDocument cryRpt = new ReportDocument();
                        try
                        {
                            var b_dt = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            b_ten_bc = b_dt.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {
                        }
                        if (mau_in.Visible)
                        {
                            var b_kieu_in = mau_in.SelectedIndex.ToString();
                            if (b_kieu_in != "0")
                            {
                                b_ten_bc = b_ten_bc + "_" + b_kieu_in;
                            }
                        }
                        // Steps two rows at a time: each pass uses row i and, through the i++
                        // inside, row i+1; the loop's own i++ then moves to the next pair. With
                        // five rows the pairs are 0-1, 2-3 and 4-4.
                        for (var i = 0; i < b_ctruc_bang.Rows.Count; i++)
                        {
                                // The bar's value is the index of the first row of the current
                                // pair.
                                progressBar1.Visible = true;
                                progressBar1.Maximum = b_ctruc_bang1.Rows.Count;
                                progressBar1.Step = 1;
                                progressBar1.Value = i;
                                try
                                {
                                    // Row i's receipt is fetched by so_id. so_hieu for the file
                                    // name comes from the CPN_PHIEU_THU_DS result at the same
                                    // index, so that result must list rows in the selection's
                                    // order.
                                    var b_key = b_ctruc_bang.Rows[i]["so_id"].ToString();
                                    object[] p1_l = new object[] { b_key };
                                    b1_dt = dbsql.Fdt_LKE(p1_l, "CPN_PHIEU_THU");
                                    var so_hieu = b_ctruc_bang1.Rows[i]["so_hieu"].ToString().ToUpper();
                                    if (b_se.ma_dvi == "200" || b_se.ma_dvi == "330" || b_se.ma_dvi == "743" 
                                        || b_se.ma_dvi == "740" || b_se.ma_dvi == "930"|| b_se.ma_dvi == "550" || b_se.ma_dvi == "920")
                                    {
                                        // The path is built from the stamp, report name and
                                        // so_hieu, which are also passed to BC_KT_PDF below. The
                                        // merge finds each file only if this path matches the file
                                        // BC_KT_PDF writes.
                                        b_lst.Add("C:\\PDF\\" + b_time + "\\" + b_ten_bc + "_ghep_" + so_hieu + ".pdf");
                                    }
                                    // Pairs row i with row i+1. On the last row of an odd count,
                                    // the else part fetches row i again, so that page shows the
                                    // same receipt twice.
                                    if (i + 1 < b_ctruc_bang.Rows.Count)
                                    {
                                        var b_key1 = b_ctruc_bang.Rows[i + 1]["so_id"].ToString();
                                        object[] p2_l = new object[] { b_key1 };
                                        b2_dt = dbsql.Fdt_LKE(p2_l, "CPN_PHIEU_THU");
                                        // Each column of the second table is renamed with suffix
                                        // _1 (so_hieu becomes so_hieu_1) before joining onto
                                        // b1_dt. The count comes from b1_dt, which matches because
                                        // both tables come from CPN_PHIEU_THU.
                                        for (var j = 0; j < b1_dt.Columns.Count; j++)
                                        {
                                            bang.P_DOI_TENCOL(ref b2_dt, b2_dt.Columns[j].ColumnName.ToString(), b2_dt.Columns[j].ColumnName.ToString() + "_1");
                                        }
                                        // Marks row i+1 as used; with the loop increment, the next
                                        // pass starts two rows on.
                                        i++;
                                        bang.P_THEM_COL(ref b1_dt, b2_dt, 0);
                                    }
                                    else
                                    {
                                        var b_key1 = b_ctruc_bang.Rows[i]["so_id"].ToString();
                                        object[] p2_l = new object[] { b_key1 };
                                        b2_dt = dbsql.Fdt_LKE(p2_l, "CPN_PHIEU_THU");
                                        for (var j = 0; j < b1_dt.Columns.Count; j++)
                                        {
                                            bang.P_DOI_TENCOL(ref b2_dt, b2_dt.Columns[j].ColumnName.ToString(), b2_dt.Columns[j].ColumnName.ToString() + "_1");
                                        }
                                        i++;
                                        bang.P_THEM_COL(ref b1_dt, b2_dt, 0);
                                    }
                                    var code128 = "";
                                    string so_hieu_1 = "";
                                    // Fills barcode and barcode_1 with GetCode128B of the
                                    // upper-cased so_hieu and so_hieu_1, so both receipts on the
                                    // page get barcode text. The listing must return a barcode
                                    // column for these writes to work.
                                    for (int j = 0; j < b1_dt.Rows.Count; j++)
                                    {
                                        so_hieu_1 = b1_dt.Rows[j]["so_hieu"].ToString().ToUpper();
                                        code128 = GetCode128B(so_hieu_1);
                                        b1_dt.Rows[j]["barcode"] = code128;
                                        so_hieu_1 = b1_dt.Rows[j]["so_hieu_1"].ToString().ToUpper();
                                        code128 = GetCode128B(so_hieu_1);
                                        b1_dt.Rows[j]["barcode_1"] = code128;
                                    }
                                    // The report reads table TSO; a copy goes into a new DataSet
                                    // for each page.
                                    b1_dt.TableName = "TSO";
                                    var b_dsda1 = new DataSet();
                                    b_dsda1.Tables.Add(b1_dt.Copy());
                                    // "xem" opens a preview of the plain report. Otherwise
                                    // BC_KT_PDF writes the _ghep variant, given the printer,
                                    // so_hieu and stamp.
                                    if (b_kieu == "xem")
                                    {
                                        BC_KT frm = new BC_KT(b_dsda1, b_ten_bc + ".rpt", "");
                                        frm.Show();
                                    }
                                    else
                                    {
                                        BC_KT_PDF frm2 = new BC_KT_PDF(b_dsda1, b_ten_bc + "_ghep.rpt", "1000", b_ma_may, so_hieu, ref cryRpt, b_time);
                                    }
                                }
                                catch (Exception ex)
                                {

                                }
                        }
                        // Hidden and reset once all pairs are done, ready for the next run.
                        progressBar1.Visible = false;
                        progressBar1.Value = 0;
                    }
                    else
                    {
                        // One receipt per page. Each chosen row is fetched, some ma_dvi values get
                        // extra tables, a report name is chosen, and the page is previewed,
                        // printed or written to PDF.
                        for (var i = 0; i < b_ctruc_bang.Rows.Count; i++)
                        {
                            try
                            {
                                // Despite its name, so_id holds the row's so_hieu and only names
                                // PDF files.
                                var so_id = b_ctruc_bang.Rows[i]["so_hieu"].ToString();
                                var b_key = b_ctruc_bang.Rows[i]["so_id"].ToString();
                                object[] p_l = new object[] { b_key };
                                var b_lke = "CPN_PHIEU_THU";
                                b1_dt = dbsql.Fdt_LKE(p_l, b_lke);
                                b1_dt.TableName = "TSO";
                                // For 682, tien_chu is rewritten by chuyen.Fs_SO_CHU from its own
                                // current value, with "VND" and "đồng".
                                if (b_se.ma_dvi == "682") {
                                    b1_dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", b1_dt.Rows[0]["tien_chu"].ToString(), "đồng");
                                }

                                // Tables enter in order: an invoice table (540, layout 1) or a
                                // CPN_SK_XEM table (450) first, then the receipt. For other ma_dvi
                                // values the receipt is Tables[0], which the 210 print path relies
                                // on.
                                var b_dsda = new DataSet();
                                // The non-short-circuit & is true only when both sides hold.
                                // Invoice data is keyed by the grid's active row; an empty result
                                // or any exception leaves it out.
                                if (b_se.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                                {
                                    try
                                    {
                                        var b_key2 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] p1_l = new object[] { b_key2 };
                                        var b_dt_hd = dbsql.Fdt_LKE(p1_l, "CPN_INVOICE");
                                        if (b_dt_hd.Rows.Count > 0)
                                        {
                                            b_dsda.Tables.Add(b_dt_hd.Copy());
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                if (b_se.ma_dvi == "450")
                                {
                                    object[] p1_l = new object[] { b_key };
                                    var b_dt_sk = dbsql.Fdt_LKE(p1_l, "CPN_SK_XEM");
                                    b_dsda.Tables.Add(b_dt_sk.Copy());
                                }
                                // Layout 2 for 631 puts the phong value into so_hieu and, between
                                // asterisks, into barcode, before the receipt is copied into the
                                // DataSet.
                                if (b_se.ma_dvi == "631")
                                {
                                    var b_kieu_in = mau_in.SelectedIndex.ToString();
                                    if (b_kieu_in == "2")
                                    {
                                        b1_dt.Rows[0]["so_hieu"] = b1_dt.Rows[0]["phong"].ToString();
                                        b1_dt.Rows[0]["barcode"] = "*" + b1_dt.Rows[0]["phong"].ToString() + "*";
                                    }
                                }
                                b_dsda.Tables.Add(b1_dt.Copy());
                                // Default "phieu_thu" is replaced by PBP_KIEU_BC's ten_bc for
                                // "PHIEU_THU" when that returns a row. Later checks may add a
                                // layout suffix or set a fixed name.
                                var b_ten_bc = "phieu_thu";
                                try
                                {
                                    var b_dt = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                    b_ten_bc = b_dt.Rows[0]["ten_bc"].ToString();
                                }
                                catch
                                {
                                }
                                object[] p_l1 = new object[] { "phieu_thu" };
                                var b1_dt1 = new DataTable();
                                b1_dt1 = dbsql.Fdt_LKE(p_l1, "CPN_LOAI_TIEU_DE");
                                // When CPN_LOAI_TIEU_DE lists more than one title for phieu_thu, a
                                // nonzero layout index is appended, e.g. index 1 on "phieu_thu"
                                // gives "phieu_thu_1".
                                if (b1_dt1.Rows.Count > 1)
                                {
                                    var b_kieu_in = mau_in.SelectedIndex.ToString();
                                    if (b_kieu_in != "0")
                                    {
                                        b_ten_bc = b_ten_bc + "_" + b_kieu_in;
                                    }
                                }
                                // Any 631 layout other than 0 uses phieu_thu_631_1, replacing a
                                // suffixed name from the step above.
                                if (b_se.ma_dvi == "631")
                                {
                                    var b_kieu_in = mau_in.SelectedIndex.ToString();
                                    if (b_kieu_in == "2")
                                    {
                                        b1_dt.Rows[0]["so_hieu"] = b1_dt.Rows[0]["phong"].ToString();
                                        b1_dt.Rows[0]["barcode"] = "*" + b1_dt.Rows[0]["phong"].ToString() + "*";
                                    }
                                    if (b_kieu_in != "0")
                                    {
                                        b_ten_bc = "phieu_thu_631_1";
                                    }
                                }
                                // These fixed names override everything above: 250 to 255 share
                                // phieu_thu_250_1.
                                if (b_se.ma_dvi == "250" || b_se.ma_dvi == "251" || b_se.ma_dvi == "252" || b_se.ma_dvi == "253" || b_se.ma_dvi == "254" || b_se.ma_dvi == "255")
                                {
                                    b_ten_bc = "phieu_thu_250_1";
                                }
                                // 802 uses phieu_thu_802_1 only when so_in shows 2.
                                if (b_se.ma_dvi == "802" & so_in.Value.ToString() == "2")
                                {
                                    b_ten_bc = "phieu_thu_802_1";
                                }
                                if (b_kieu == "xem")
                                {
                                    BC_KT frm = new BC_KT(b_dsda, b_ten_bc + ".rpt", "");
                                    frm.Show();
                                }
                                else
                                {
                                    // 210 always prints through BC_KT_printname with so_in's value
                                    // and the chosen printer. If CPN_SK_XEM has rows for the
                                    // active grid row, their count goes into a new so_kien column.
                                    // Otherwise only report PHIEU_THU_210_1, compared
                                    // case-sensitively, gets an empty so_kien. Any exception drops
                                    // the page.
                                    if (b_se.ma_dvi == "210")
                                    {
                                        try
                                        {
                                            var b_key2 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                            object[] p1_l = new object[] { b_key2 };
                                            var b_dt_sk = dbsql.Fdt_LKE(p1_l, "CPN_SK_XEM");
                                            if (b_dt_sk.Rows.Count > 0)
                                            {
                                                b_dsda.Tables[0].Columns.Add("so_kien");
                                                b_dsda.Tables[0].Rows[0]["so_kien"] = b_dt_sk.Rows.Count;
                                                BC_KT_printname frm = new BC_KT_printname(b_dsda, b_ten_bc + ".rpt", so_in.Value.ToString(), b_ma_may);
                                            }
                                            else
                                            {
                                                if (b_ten_bc == "PHIEU_THU_210_1") {
                                                    b_dsda.Tables[0].Columns.Add("so_kien");
                                                    b_dsda.Tables[0].Rows[0]["so_kien"] = "";
                                                }
                                                BC_KT_printname frm = new BC_KT_printname(b_dsda, b_ten_bc + ".rpt", so_in.Value.ToString(), b_ma_may);
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else
                                    {
                                        // On the PDF route each page is written by BC_KT_PDF and
                                        // its path queued. 200, 330 and 743 use the _ghep report
                                        // and file name; others use the plain one. These paths sit
                                        // directly in C:\PDF, without the stamp folder of the
                                        // paired route.
                                        if (b_in == "C" && b_kieu == "X")
                                        {
                                            if ((b_se.ma_dvi == "200" || b_se.ma_dvi == "330") || b_se.ma_dvi == "743") b_lst.Add("C:\\PDF\\" + b_ten_bc + "_ghep_" + so_id + ".pdf");
                                            else b_lst.Add("C:\\PDF\\" + b_ten_bc + "_" + so_id + ".pdf");
                                            if ((b_se.ma_dvi == "330" || b_se.ma_dvi == "200") || b_se.ma_dvi == "743")
                                            {
                                                BC_KT_PDF frm = new BC_KT_PDF(b_dsda, b_ten_bc + "_ghep.rpt", "1000", b_ma_may, so_id);
                                            }
                                            else
                                            {
                                                BC_KT_PDF frm2 = new BC_KT_PDF(b_dsda, b_ten_bc + ".rpt", "1000", b_ma_may, so_id);
                                            }

                                        }
                                        else
                                        {
                                            // Without the PDF route the page is printed by
                                            // BC_KT_printname, given so_in's value and the
                                            // dialog's printer.
                                            BC_KT_printname frm = new BC_KT_printname(b_dsda, b_ten_bc + ".rpt", so_in.Value.ToString(), b_ma_may);
                                        }
                                    }

                                }
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                    }
                }
                else if (b_se.ma_dvi == "300")
                {
                    // Four per page for 300 with a nonzero layout. The list is first padded to a
                    // multiple of four by repeating its last row: 7 rows get one copy, 6 get two,
                    // and 5 get three after the last row's listed fields are set to a space.
                    var b_du = b_ctruc_bang.Rows.Count % 4;
                    if (b_du == 3)
                    {
                        var ro = b_ctruc_bang.Rows[b_ctruc_bang.Rows.Count - 1];
                        b_ctruc_bang.Rows.Add(ro.ItemArray);
                    }
                    if (b_du == 2)
                    {
                        var ro = b_ctruc_bang.Rows[b_ctruc_bang.Rows.Count - 1];
                        b_ctruc_bang.Rows.Add(ro.ItemArray);
                        b_ctruc_bang.Rows.Add(ro.ItemArray);
                    }
                    if (b_du == 1)
                    {
                        var ro = b_ctruc_bang.Rows[b_ctruc_bang.Rows.Count - 1];
                        ro["so_hieu"] = " ";
                        ro["dchi"] = " ";
                        ro["ma_kh"] = " ";
                        ro["loai_bp"] = " ";
                        ro["tinh"] = " ";
                        ro["kluong"] = " ";
                        ro["cod"] = " ";
                        b_ctruc_bang.Rows.Add(ro.ItemArray);
                        b_ctruc_bang.Rows.Add(ro.ItemArray);
                        b_ctruc_bang.Rows.Add(ro.ItemArray);
                    }
                    // Each pass joins rows i+1, i+2 and i+3 onto row i with suffixes _1, _2 and
                    // _3; i = i + 3 plus the loop's i++ moves four rows on. After padding, every
                    // group is full.
                    for (var i = 0; i < b_ctruc_bang.Rows.Count; i++)
                    {
                        try
                        {
                            var b_key = b_ctruc_bang.Rows[i]["so_id"].ToString();
                            object[] p1_l = new object[] { b_key };
                            b1_dt = dbsql.Fdt_LKE(p1_l, "CPN_PHIEU_THU_300");
                            if (i + 1 < b_ctruc_bang.Rows.Count)
                            {
                                var b_key1 = b_ctruc_bang.Rows[i + 1]["so_id"].ToString();
                                object[] p2_l = new object[] { b_key1 };
                                b2_dt = dbsql.Fdt_LKE(p2_l, "CPN_PHIEU_THU_300");
                                // In the last group (row count equals i + 4), padding slots get
                                // their printed fields blanked: slot 1 for remainder 1, slot 2 for
                                // remainder 1 or 2, and slot 3 for any nonzero remainder. E.g. 6
                                // rows padded to 8: the group at i = 4 shows rows 4 and 5, with
                                // slots 2 and 3 blank.
                                if (b_ctruc_bang.Rows.Count == i + 4 && b_du == 1)
                                {
                                    b2_dt.Rows[0]["so_hieu"] = " ";
                                    b2_dt.Rows[0]["dchi"] = " ";
                                    b2_dt.Rows[0]["ma_kh"] = " ";
                                    b2_dt.Rows[0]["tinh_nhan"] = " ";
                                    b2_dt.Rows[0]["kluong"] = "0";
                                    b2_dt.Rows[0]["dchi_gui"] = " ";
                                    b2_dt.Rows[0]["barcode"] = "";
                                    b2_dt.Rows[0]["ghi_chu"] = "";
                                    b2_dt.Rows[0]["ngay_ht"] = "";
                                    b2_dt.Rows[0]["cod"] = "0";
                                    b2_dt.Rows[0]["gio_gui"] = "";
                                    b2_dt.Rows[0]["ten_nhan"] = "";
                                    b2_dt.Rows[0]["dthoai_nhan"] = "";
                                }
                                // Suffix _1 marks the second receipt's columns; the third and
                                // fourth below get _2 and _3, giving one wide record per page.
                                for (var j = 0; j < b2_dt.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref b2_dt, b2_dt.Columns[j].ColumnName.ToString(), b2_dt.Columns[j].ColumnName.ToString() + "_1");
                                }
                                bang.P_THEM_COL(ref b1_dt, b2_dt, 0);
                            }
                            if (i + 2 < b_ctruc_bang.Rows.Count)
                            {
                                var b_key1 = b_ctruc_bang.Rows[i + 2]["so_id"].ToString();
                                object[] p2_l = new object[] { b_key1 };
                                b3_dt = dbsql.Fdt_LKE(p2_l, "CPN_PHIEU_THU_300");
                                if (b_ctruc_bang.Rows.Count == i + 4 && (b_du == 1 || b_du == 2))
                                {
                                    b3_dt.Rows[0]["so_hieu"] = " ";
                                    b3_dt.Rows[0]["dchi"] = " ";
                                    b3_dt.Rows[0]["ma_kh"] = " ";
                                    b3_dt.Rows[0]["tinh_nhan"] = " ";
                                    b3_dt.Rows[0]["kluong"] = "0";
                                    b3_dt.Rows[0]["dchi_gui"] = " ";
                                    b3_dt.Rows[0]["barcode"] = "";
                                    b3_dt.Rows[0]["ghi_chu"] = "";
                                    b3_dt.Rows[0]["ngay_ht"] = "";
                                    b3_dt.Rows[0]["cod"] = "0";
                                    b3_dt.Rows[0]["gio_gui"] = "";
                                    b3_dt.Rows[0]["ten_nhan"] = "";
                                    b3_dt.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (var j = 0; j < b3_dt.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref b3_dt, b3_dt.Columns[j].ColumnName.ToString(), b3_dt.Columns[j].ColumnName.ToString() + "_2");
                                }
                                bang.P_THEM_COL(ref b1_dt, b3_dt, 0);
                            }
                            if (i + 3 < b_ctruc_bang.Rows.Count)
                            {
                                var b_key1 = b_ctruc_bang.Rows[i + 3]["so_id"].ToString();
                                object[] p2_l = new object[] { b_key1 };
                                b4_dt = dbsql.Fdt_LKE(p2_l, "CPN_PHIEU_THU_300");
                                if (b_ctruc_bang.Rows.Count == i + 4 && (b_du == 1 || b_du == 2 || b_du == 3))
                                {
                                    b4_dt.Rows[0]["so_hieu"] = " ";
                                    b4_dt.Rows[0]["dchi"] = " ";
                                    b4_dt.Rows[0]["ma_kh"] = " ";
                                    b4_dt.Rows[0]["tinh_nhan"] = " ";
                                    b4_dt.Rows[0]["kluong"] = "0";
                                    b4_dt.Rows[0]["dchi_gui"] = " ";
                                    b4_dt.Rows[0]["barcode"] = "";
                                    b4_dt.Rows[0]["ghi_chu"] = "";
                                    b4_dt.Rows[0]["ngay_ht"] = "";
                                    b4_dt.Rows[0]["cod"] = "0";
                                    b4_dt.Rows[0]["gio_gui"] = "";
                                    b4_dt.Rows[0]["ten_nhan"] = "";
                                    b4_dt.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (var j = 0; j < b4_dt.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref b4_dt, b4_dt.Columns[j].ColumnName.ToString(), b4_dt.Columns[j].ColumnName.ToString() + "_3");
                                }
                                bang.P_THEM_COL(ref b1_dt, b4_dt, 0);
                            }
                            // Skips the three rows just joined; the loop increment adds the
                            // fourth.
                            i = i + 3;
                            b1_dt.TableName = "TSO";
                            var b_dsda = new DataSet();
                            b_dsda.Tables.Add(b1_dt.Copy());
                            // The switch sets only a fallback, which the PBP_KIEU_BC lookup for
                            // PHIEU_THU_2 replaces whenever it returns a row. On this branch
                            // ma_dvi is always 300, so the fallback is phieu_thu_300_2.
                            var b_ten_bc = "phieu_thu_490";
                            switch (b_se.ma_dvi)
                            {
                                case "490": b_ten_bc = "phieu_thu_490"; break;
                                case "491": b_ten_bc = "phieu_thu_490"; break;
                                case "740": b_ten_bc = "phieu_thu_740"; break;
                                case "741": b_ten_bc = "phieu_thu_741"; break;
                                case "743": b_ten_bc = "phieu_thu_743"; break;
                                case "300": b_ten_bc = "phieu_thu_300_2"; break;    
                            }
                            try
                            {
                                var b_dt = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                b_ten_bc = b_dt.Rows[0]["ten_bc"].ToString();
                            }
                            catch
                            {
                            }
                            // "xem" shows a preview per page. Otherwise BC_KT is built with "1"
                            // and not shown, which is how this routine prints through BC_KT.
                            if (b_kieu == "xem")
                            {
                                BC_KT frm = new BC_KT(b_dsda, b_ten_bc + ".rpt", "");
                                frm.Show();
                            }
                            else
                            {
                                BC_KT frm = new BC_KT(b_dsda, b_ten_bc + ".rpt", "1");
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
                else if (b_se.ma_dvi == "930" && mau_in.SelectedIndex.ToString() == "1")
                {
                    // Six per page for 930 with layout 1. It is reached only when b_kieu is not
                    // "X", since with "X" b_in_A5 sends 930 to the first branch. No padding is
                    // added, so a short last group joins only the rows that exist.
                    DataTable b5_dt1 = new DataTable();
                    var b_du = b_ctruc_bang.Rows.Count % 6;
                    // Rows i+1 to i+5 from CPN_PHIEU_THU_930 are joined with suffixes _1 to _5,
                    // with b5_dt1 holding the sixth slot.
                    for (var i = 0; i < b_ctruc_bang.Rows.Count; i++)
                    {
                        try
                        {
                            var b_key = b_ctruc_bang.Rows[i]["so_id"].ToString();
                            object[] p1_l = new object[] { b_key };
                            b1_dt = dbsql.Fdt_LKE(p1_l, "CPN_PHIEU_THU_930");
                            if (i + 1 < b_ctruc_bang.Rows.Count)
                            {
                                var b_key1 = b_ctruc_bang.Rows[i + 1]["so_id"].ToString();
                                object[] p2_l = new object[] { b_key1 };
                                b2_dt = dbsql.Fdt_LKE(p2_l, "CPN_PHIEU_THU_930");
                                if (b_ctruc_bang.Rows.Count == i + 5 && b_du == 1)
                                {
                                    b2_dt.Rows[0]["so_hieu"] = " ";
                                    b2_dt.Rows[0]["ten_kh"] = " ";
                                    b2_dt.Rows[0]["dchi"] = " ";
                                    b2_dt.Rows[0]["barcode"] = "";
                                }
                                for (var j = 0; j < b2_dt.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref b2_dt, b2_dt.Columns[j].ColumnName.ToString(), b2_dt.Columns[j].ColumnName.ToString() + "_1");
                                }
                                bang.P_THEM_COL(ref b1_dt, b2_dt, 0);
                            }
                            if (i + 2 < b_ctruc_bang.Rows.Count)
                            {
                                var b_key1 = b_ctruc_bang.Rows[i + 2]["so_id"].ToString();
                                object[] p2_l = new object[] { b_key1 };
                                b3_dt = dbsql.Fdt_LKE(p2_l, "CPN_PHIEU_THU_930");
                                if (b_ctruc_bang.Rows.Count == i + 5 && (b_du == 1 || b_du == 2))
                                {
                                    b3_dt.Rows[0]["so_hieu"] = " ";
                                    b3_dt.Rows[0]["ten_kh"] = " ";
                                    b3_dt.Rows[0]["dchi"] = " ";
                                    b3_dt.Rows[0]["barcode"] = "";
                                }
                                for (var j = 0; j < b3_dt.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref b3_dt, b3_dt.Columns[j].ColumnName.ToString(), b3_dt.Columns[j].ColumnName.ToString() + "_2");
                                }
                                bang.P_THEM_COL(ref b1_dt, b3_dt, 0);
                            }
                            if (i + 3 < b_ctruc_bang.Rows.Count)
                            {
                                var b_key1 = b_ctruc_bang.Rows[i + 3]["so_id"].ToString();
                                object[] p2_l = new object[] { b_key1 };
                                b4_dt = dbsql.Fdt_LKE(p2_l, "CPN_PHIEU_THU_930");
                                if (b_ctruc_bang.Rows.Count == i + 5 && (b_du == 1 || b_du == 2 || b_du == 3))
                                {
                                    b4_dt.Rows[0]["so_hieu"] = " ";
                                    b4_dt.Rows[0]["ten_kh"] = " ";
                                    b4_dt.Rows[0]["dchi"] = " ";
                                    b4_dt.Rows[0]["barcode"] = "";
                                }
                                for (var j = 0; j < b4_dt.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref b4_dt, b4_dt.Columns[j].ColumnName.ToString(), b4_dt.Columns[j].ColumnName.ToString() + "_3");
                                }
                                bang.P_THEM_COL(ref b1_dt, b4_dt, 0);
                            }
                            if (i + 4 < b_ctruc_bang.Rows.Count)
                            {
                                var b_key1 = b_ctruc_bang.Rows[i + 4]["so_id"].ToString();
                                object[] p2_l = new object[] { b_key1 };
                                b5_dt = dbsql.Fdt_LKE(p2_l, "CPN_PHIEU_THU_930");
                                if (b_ctruc_bang.Rows.Count == i + 5 && (b_du == 1 || b_du == 2 || b_du == 3 || b_du == 4))
                                {
                                    b5_dt.Rows[0]["so_hieu"] = " ";
                                    b5_dt.Rows[0]["ten_kh"] = " ";
                                    b5_dt.Rows[0]["dchi"] = " ";
                                    b5_dt.Rows[0]["barcode"] = "";
                                }
                                for (var j = 0; j < b5_dt.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref b5_dt, b5_dt.Columns[j].ColumnName.ToString(), b5_dt.Columns[j].ColumnName.ToString() + "_4");
                                }
                                bang.P_THEM_COL(ref b1_dt, b5_dt, 0);
                            }
                            if (i + 5 < b_ctruc_bang.Rows.Count)
                            {
                                var b_key1 = b_ctruc_bang.Rows[i + 5]["so_id"].ToString();
                                object[] p2_l = new object[] { b_key1 };
                                b5_dt1 = dbsql.Fdt_LKE(p2_l, "CPN_PHIEU_THU_930");
                                if (b_ctruc_bang.Rows.Count == i + 5 && (b_du == 1 || b_du == 2 || b_du == 3 || b_du == 4 || b_du == 5))
                                {
                                    b5_dt1.Rows[0]["so_hieu"] = " ";
                                    b5_dt1.Rows[0]["ten_kh"] = " ";
                                    b5_dt1.Rows[0]["dchi"] = " ";
                                    b5_dt1.Rows[0]["barcode"] = "";
                                }
                                for (var j = 0; j < b5_dt1.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref b5_dt1, b5_dt1.Columns[j].ColumnName.ToString(), b5_dt1.Columns[j].ColumnName.ToString() + "_5");
                                }
                                bang.P_THEM_COL(ref b1_dt, b5_dt1, 0);
                            }
                            // Skips the five rows just joined; with the loop increment, the next
                            // group starts six rows on.
                            i = i + 5;                            
                            b1_dt.TableName = "TSO";
                            var b_dsda = new DataSet();
                            b_dsda.Tables.Add(b1_dt.Copy());
                            // Fixed report name for this layout, with no PBP_KIEU_BC lookup.
                            var b_ten_bc = "phieu_thu_930_1";
                            if (b_kieu == "xem")
                            {
                                BC_KT frm = new BC_KT(b_dsda, b_ten_bc + ".rpt", "");
                                frm.Show();
                            }
                            else
                            {
                                BC_KT frm = new BC_KT(b_dsda, b_ten_bc + ".rpt", "1");
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
                else
                {
                    // Two per page for the remaining listed ma_dvi values, paired like the PDF
                    // route above: row i with row i+1, and a final odd row with itself.
                    for (var i = 0; i < b_ctruc_bang.Rows.Count; i++)
                    {
                        try
                        {
                            var b_key = b_ctruc_bang.Rows[i]["so_id"].ToString();
                            object[] p_l = new object[] { b_key };
                            b1_dt = dbsql.Fdt_LKE(p_l, "CPN_PHIEU_THU");
                            if (i + 1 < b_ctruc_bang.Rows.Count)
                            {
                                var b_key1 = b_ctruc_bang.Rows[i + 1]["so_id"].ToString();
                                object[] p_l1 = new object[] { b_key1 };
                                b2_dt = dbsql.Fdt_LKE(p_l1, "CPN_PHIEU_THU");
                                for (var j = 0; j < b1_dt.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref b2_dt, b2_dt.Columns[j].ColumnName.ToString(), b2_dt.Columns[j].ColumnName.ToString() + "_1");
                                }
                                i++;
                                bang.P_THEM_COL(ref b1_dt, b2_dt, 0);
                            }
                            else
                            {
                                // Last row of an odd count: it is fetched again and becomes the
                                // page's second receipt.
                                var b_key1 = b_ctruc_bang.Rows[i]["so_id"].ToString();
                                object[] p_l1 = new object[] { b_key1 };
                                b2_dt = dbsql.Fdt_LKE(p_l1, "CPN_PHIEU_THU");
                                for (var j = 0; j < b1_dt.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref b2_dt, b2_dt.Columns[j].ColumnName.ToString(), b2_dt.Columns[j].ColumnName.ToString() + "_1");
                                }
                                i++;
                                bang.P_THEM_COL(ref b1_dt, b2_dt, 0);
                            }
                            b1_dt.TableName = "TSO";
                            var b_dsda = new DataSet();
                            b_dsda.Tables.Add(b1_dt.Copy());
                            // The switch gives a per-ma_dvi fallback that the PBP_KIEU_BC lookup
                            // replaces whenever it returns a row.
                            var b_ten_bc = "phieu_thu_490";
                            switch (b_se.ma_dvi)
                            {
                                case "490": b_ten_bc = "phieu_thu_490"; break;
                                case "491": b_ten_bc = "phieu_thu_490"; break;
                                case "740": b_ten_bc = "phieu_thu_740_1"; break;
                                case "741": b_ten_bc = "phieu_thu_741"; break;
                                case "743": b_ten_bc = "phieu_thu_743"; break;
                                case "520": b_ten_bc = "phieu_thu_520"; break;
                                case "650": b_ten_bc = "phieu_thu_650_1"; break;
                                case "105": b_ten_bc = "phieu_thu_105"; break;
                            }
                            try
                            {
                                var b_dt = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                b_ten_bc = b_dt.Rows[0]["ten_bc"].ToString();
                            }
                            catch
                            {
                            }
                            // 930 reaches this branch only without "X" and with a layout other
                            // than 1, so a nonzero index suffixes the name, e.g. 2 gives
                            // "<name>_2".
                            if (b_se.ma_dvi == "930")
                            {
                                var b_kieu_in = mau_in.SelectedIndex.ToString();
                                if (b_kieu_in != "0")
                                {
                                    b_ten_bc = b_ten_bc + "_" + b_kieu_in;
                                }
                            }
                            if (b_se.ma_dvi == "430" || b_se.ma_dvi == "431")
                            {
                                mau_in.Visible = true;
                                mau_in.SelectedIndex = 0;
                                mau_in.Items[0].DisplayText = "Bill thường";
                                mau_in.Items[1].DisplayText = "In cước";
                            }
                            // Same title-count rule as the one-per-page route: more than one title
                            // adds the nonzero layout index.
                            object[] p_l2 = new object[] { "phieu_thu" };
                            var b1_dt1 = new DataTable();
                            b1_dt1 = dbsql.Fdt_LKE(p_l2, "CPN_LOAI_TIEU_DE");
                            if (b1_dt1.Rows.Count > 1)
                            {
                                var b_kieu_in = mau_in.SelectedIndex.ToString();
                                if (b_kieu_in != "0")
                                {
                                    b_ten_bc = b_ten_bc + "_" + b_kieu_in;
                                }
                            }
                            if (b_kieu == "xem")
                            {
                                BC_KT frm = new BC_KT(b_dsda, b_ten_bc + ".rpt", "");
                                frm.Show();
                            }
                            else
                            {
                                BC_KT frm = new BC_KT(b_dsda, b_ten_bc + ".rpt", "1");
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }

                // Runs once after all pages, only when b_in is "C" and b_kieu is "X". Output is
                // C:\PDF\bill_ghep plus the stamp, e.g. bill_ghep140509.pdf.
                if (b_in == "C" && b_kieu == "X")
                {
                    if (b_in_pdf == "C")
                    {
                        // 330 merges in "giong" mode; 631, 550 and 920 merge in "khac" mode.
                        if (b_se.ma_dvi == "330")
                        {
                            lenh.ghep_PDF(b_lst, "C:\\PDF\\bill_ghep" + b_time + ".pdf", "A4", "giong");
                        }
                        else
                        {
                            lenh.ghep_PDF(b_lst, "C:\\PDF\\bill_ghep" + b_time + ".pdf", "A4", "khac");
                        }

                    }
                    // The ma_dvi sets behind b_in_pdf and b_in_A5 do not overlap, so at most one
                    // of the A4 and A5 merges writes the file.
                    if (b_in_A5 == "C")
                    {
                        lenh.ghep_PDF(b_lst, "C:\\PDF\\bill_ghep" + b_time + ".pdf", "A5", "khac");
                    }
                    if (b_kieu == "X")
                    {
                        // Process.Start with a file path opens it in the program Windows
                        // associates with .pdf.
                        System.Diagnostics.Process.Start("C:\\PDF\\bill_ghep" + b_time + ".pdf");
                    }
                    else
                    {
                        lenh.PrintPDF("C:\\PDF\\bill_ghep" + b_time + ".pdf", b_ma_may);
                    }
                }
            }
        }

    }
}
