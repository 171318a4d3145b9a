/*
 * Builds report datasets for the rows selected in the gr_lke grid, then previews them, prints
 * them, or exports one PDF per record and merges those PDFs into one file that is then opened. The
 * unit code obj_nsd.ma_dvi, the template index in mau_in, the count in so_in and the b_kieu mode
 * decide which layout runs: a server-side batch with one record per report, one record per report
 * fetched row by row, or pages of two, four or six records. The flags set at the start, ndpdf and
 * the lst_pdf path list are shared by every branch and read again by the closing merge step, so
 * the flags must be settled before branching.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinTabbedMdi;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : Cthuvien.fnhap
    {
        /// <summary>
        /// b_kieu selects the mode. "X" exports PDFs and merges them at the end with no printer
        /// dialog. "xem" opens each report in a BC_KT form for viewing. Any other value prints
        /// through the printer picked in the dialog. In the per-row and grouped loops every
        /// exception is caught and ignored, so a failing record is skipped without a message; only
        /// the batch export stops the run on a report error.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            // obj_nsd.ma_dvi is the unit code that every branch below compares against.
            Cthuvien.se.se_nsd obj_nsd = Cthuvien.se.Fse_KTRA();
            DataSet ds_chung = new DataSet();
            // dt holds the first record of a report and dt1 to dt4 the following slots in the
            // grouped layouts; each is reassigned on every fetch.
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            DataTable dt4 = new DataTable();
            DataTable dt_nhan = new DataTable();
            // lst_pdf collects, in record order, the path of every PDF exported in "X" mode; the
            // closing step passes exactly this list to the merge.
            List<string> lst_pdf = new List<string>();
            // p_tenmay stays empty in "X" mode or when the dialog is cancelled, and the empty name
            // is then passed on to the report classes as it is.
            string p_tenmay = "";
            // The three flags use "C" for on and "K" for off: b_ban3lien picks the A4 merge,
            // b_ban2lien picks the A5 merge, and b_ban3lien_1 gates the whole merge step at the
            // end.
            string b_ban3lien_1 = "K";
            string b_ban3lien = "K";
            string b_ban2lien = "K";
            // Units 330, 631, 550, 830 and 831 turn on b_ban3lien, which later selects the A4
            // merge.
            if (obj_nsd.ma_dvi == "330" || obj_nsd.ma_dvi == "631" || obj_nsd.ma_dvi == "550" || obj_nsd.ma_dvi == "830" || obj_nsd.ma_dvi == "831")
            {
                b_ban3lien_1 = "C";
                b_ban3lien = "C";
            }
            // In "X" mode units 200, 743, 740 and 930 turn on b_ban2lien, which selects the A5
            // merge and, through the branch condition below, sends these units into the first
            // branch.
            if ((obj_nsd.ma_dvi == "200" || obj_nsd.ma_dvi == "743" || obj_nsd.ma_dvi == "740" || obj_nsd.ma_dvi == "930") && b_kieu == "X")
            {
                b_ban3lien_1 = "C";
                b_ban2lien = "C";
            }
            // After this block b_ban3lien_1 follows b_kieu alone: "C" in "X" mode and "K"
            // otherwise, whatever the two blocks above set. Only the 520 check below and the
            // 650/655 check further down can still switch it off.
            if(b_kieu == "X")
            {
                b_ban3lien_1 = "C";
            }
            else
            {
                b_ban3lien_1 = "K";
            }
            // Unit 520 never reaches the merge step, in any mode.
            if(obj_nsd.ma_dvi == "520")
            {
                b_ban3lien_1 = "K";
            }    
            // Printer selection is skipped in "X" mode because output goes to PDF files. It runs
            // before the selection check, so an empty selection still shows the dialog first.
            if (b_kieu != "X")
            {
                // printDocument1 is attached so that the dialog edits its PrinterSettings. The
                // name is read only when the user confirms with OK.
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    p_tenmay = printDocument1.PrinterSettings.PrinterName;
                }
            }
         
            // dt_bp becomes the working list of selected rows. The code below reads its so_id and
            // so_hieu columns, and the four-up padding also writes dchi, ma_kh, loai_bp, tinh,
            // kluong and cod.
            DataTable dt_bp = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref dt_bp, gr_lke);
            // pInLien carries the so_in value as text. It is passed to BC_KT_printname, parsed as
            // an integer for unit 550 and compared with "2" for unit 802.
            String pInLien = so_in.Value.ToString();
            // Stops before any database call when the selection is empty.
            if (dt_bp.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }

            // These template choices turn on b_ban2lien, which both routes the unit into the first
            // branch and later selects the A5 merge. The single & evaluates both comparisons but
            // acts as a plain AND here. For 650 and 655, template 0 also clears b_ban3lien_1, so
            // those units never merge.
            if(obj_nsd.ma_dvi == "300" & mau_in.SelectedIndex == 0) b_ban2lien = "C";
            if (obj_nsd.ma_dvi == "900" & (mau_in.SelectedIndex == 0 || mau_in.SelectedIndex == 1))
            {
                b_ban2lien = "C";
            }
            if (obj_nsd.ma_dvi == "500" & mau_in.SelectedIndex == 1) b_ban2lien = "C";
            if ((obj_nsd.ma_dvi == "650" || obj_nsd.ma_dvi == "655") & mau_in.SelectedIndex == 0)
            {
                b_ban2lien = "C"; b_ban3lien_1 = "K";
            }
                // ndpdf is the current time as HHmmss. For example, 14:05:09 gives "140509". It
                // names the per-run folder in the batch export and the merged file, here
                // bill_ghep140509.pdf.
                string ndpdf = System.DateTime.Now.ToString("HHmmss");
            // Because && binds tighter than ||, this reads "the unit is not in this list, or
            // b_ban2lien is C". Units outside the list always take this branch. Listed units take
            // it only when b_ban2lien was turned on above, for example 300 with template 0, and
            // otherwise fall through to the branches below.
            if (obj_nsd.ma_dvi != "490" && obj_nsd.ma_dvi != "105" && obj_nsd.ma_dvi != "491" && obj_nsd.ma_dvi != "740" && obj_nsd.ma_dvi != "741" && obj_nsd.ma_dvi != "743" && obj_nsd.ma_dvi != "300" && obj_nsd.ma_dvi != "930" && obj_nsd.ma_dvi != "920" && obj_nsd.ma_dvi != "520" && obj_nsd.ma_dvi != "650"
                && obj_nsd.ma_dvi != "700" && obj_nsd.ma_dvi != "710" && obj_nsd.ma_dvi != "950" && obj_nsd.ma_dvi != "900" || b_ban2lien == "C")
            {
                // Batch export. In "X" mode these units send the whole selection to
                // CPN_PHIEU_THU_DS in one call, then export one PDF report per returned row.
                if ((obj_nsd.ma_dvi == "200" || obj_nsd.ma_dvi == "740" || obj_nsd.ma_dvi == "743" || obj_nsd.ma_dvi == "930" || obj_nsd.ma_dvi == "330" || obj_nsd.ma_dvi == "550" || obj_nsd.ma_dvi == "830" || obj_nsd.ma_dvi == "831") && b_kieu == "X")
                {
                    // P_BO_COT works on a copy, so whatever it does to the columns leaves dt_bp
                    // untouched.
                    DataTable bientam = dt_bp.Copy();
                    bang.P_BO_COT(ref bientam, new String[] { "so_id" }, 1);
                    // The table is named "bp" before it goes through bang_xml. The resulting
                    // string is the only argument passed to CPN_PHIEU_THU_DS.
                    bientam.TableName = "bp";
                    string sma = Cthuvien.bang.bang_xml(bientam);
                    var mangtt = new object[] { sma };
                    var tenPro = "CPN_PHIEU_THU_DS";
                    var ds_dulieu = Cthuvien.dbsql.Fdt_LKE(mangtt, tenPro);
                    // Every report dataset in this method is named "TSO", and the one-row clones
                    // below inherit this name.
                    ds_dulieu.TableName = "TSO";
                    // The report name comes from the PBP_KIEU_BC lookup for "PHIEU_THU", taken
                    // from ten_bc of the first row. If the call throws or returns no rows, the
                    // empty catch keeps "phieu_thu". A visible mau_in with a non-zero index then
                    // appends that index, so "phieu_thu" with index 2 becomes "phieu_thu_2".
                    string tenfile = "phieu_thu";
                    try
                    {
                        DataTable dt_tenfile = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        tenfile = dt_tenfile.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    if (mau_in.Visible)
                    {
                        string p_modau = mau_in.SelectedIndex.ToString();
                        if (p_modau != "0")
                        {
                            tenfile = tenfile + "_" + p_modau;
                        }
                    }
                    // A single ReportDocument is passed by ref to every "_ghep" export in the
                    // loop, so all those records share it.
                    ReportDocument report = new ReportDocument();
                    // One iteration per returned row. The progress bar is set at the top of each
                    // pass, so it reaches Rows.Count - 1 before it is hidden after the loop.
                    for (int i = 0; i < ds_dulieu.Rows.Count; i++)
                    {
                        progressBar1.Visible = true;
                        progressBar1.Maximum = ds_dulieu.Rows.Count; // Nhớ giá trị Max hay Min, tổng số record
                        progressBar1.Step = 1; // Gia số tăng
                        progressBar1.Value = i; // Value là nhân tố thể hiện cho %
                        // The number is upper-cased before it is used for the barcode and for the
                        // PDF file name.
                        string so_hieu_dh = ds_dulieu.Rows[i]["so_hieu"].ToString().ToUpper();
                        // For these units the barcode column of the returned row is overwritten
                        // with the GetCode128B result for the upper-cased number.
                        if (obj_nsd.ma_dvi == "200" || obj_nsd.ma_dvi == "550" || obj_nsd.ma_dvi == "802")
                        {
                            string barcode128B_arr_character = "";
                            barcode128B_arr_character = GetCode128B(so_hieu_dh);
                            ds_dulieu.Rows[i]["barcode"] = barcode128B_arr_character;
                        }    
                        string so_id = dt_bp.Rows[i]["so_id"].ToString();
                        // Clone copies only the schema, so dt1 holds just row i. Each report is
                        // therefore rendered from a one-row "TSO" table in its own DataSet.
                        dt1 = ds_dulieu.Clone();
                        DataRow row = ds_dulieu.Rows[i];
                        dt1.Rows.Add(row.ItemArray);
                        dt1.TableName = "TSO";
                        DataSet ds_data1 = new DataSet();
                        ds_data1.Tables.Add(dt1.Copy());

                        // The && binds only to the last comparison, so every listed unit except
                        // 831 matches whatever b_kieu is; in this branch b_kieu is already "X".
                        // The path has the form C:\PDF\<ndpdf>\<tenfile>_ghep_<number>.pdf, for
                        // example C:\PDF\140509\phieu_thu_ghep_AB12.pdf.
                        if (obj_nsd.ma_dvi == "200" || obj_nsd.ma_dvi == "330" || obj_nsd.ma_dvi == "743" || obj_nsd.ma_dvi == "740" || obj_nsd.ma_dvi == "930" || obj_nsd.ma_dvi == "550" || obj_nsd.ma_dvi == "830" || obj_nsd.ma_dvi == "831" && b_kieu == "X")
                        {
                            lst_pdf.Add("C:\\PDF\\" + ndpdf + "\\" + tenfile + "_ghep_" + so_hieu_dh + ".pdf");
                        }
                        else
                        {
                            lst_pdf.Add("C:\\PDF\\" + tenfile + "_" + so_hieu_dh + ".pdf");
                        }
                        // These units export with the "_ghep" variant of the template, passing the
                        // shared ReportDocument and ndpdf.
                        if (obj_nsd.ma_dvi == "330" || obj_nsd.ma_dvi == "200" || obj_nsd.ma_dvi == "743" || obj_nsd.ma_dvi == "740" || obj_nsd.ma_dvi == "930" || obj_nsd.ma_dvi == "550" || obj_nsd.ma_dvi == "830" || obj_nsd.ma_dvi == "831" && b_kieu == "X")
                        {
                            try
                            {
                                if (obj_nsd.ma_dvi == "200" || obj_nsd.ma_dvi == "330")
                                {
                                    BC_KT_PDF frm = new BC_KT_PDF(ds_data1, tenfile + "_ghep.rpt", "1000", p_tenmay, so_hieu_dh, ref report, ndpdf);
                                }  
                                else
                                {
                                    BC_KT_PDF frm = new BC_KT_PDF(ds_data1, tenfile + "_ghep.rpt", "1000", p_tenmay, so_hieu_dh, ref report, ndpdf);

                                }    
                            }
                            catch(Exception)
                            {
                                // Unlike the other loops, a report error here shows a message and
                                // returns. That leaves the progress bar visible and skips the
                                // final merge, so PDFs already exported in this run are not
                                // combined.
                                MessageBox.Show("Lỗi: báo cáo ");
                                return;
                            }
                        }
                        else
                        {
                            // Units that do not match above export with the plain template and
                            // without the shared ReportDocument.
                            BC_KT_PDF frm = new BC_KT_PDF(ds_data1, tenfile + ".rpt", "1000", p_tenmay, so_hieu_dh);
                        }
                    }
                    // The bar is hidden and reset so that the next run starts from zero.
                    progressBar1.Visible = false;
                    progressBar1.Value = 0;
                }
                else
                {
                    // For unit 550 with a count of three or more, every selected row is listed
                    // twice, so A,B becomes A,A,B,B. The count then drops to "1", so the repeats
                    // come from the doubled rows rather than from pInLien.
                    if (int.Parse(pInLien.ToString()) >= 3 && obj_nsd.ma_dvi == "550")
                    {
                        DataTable dt_in = dt_bp;
                        // dt_in takes dt_bp's schema only, so it starts empty before the doubled
                        // rows are added.
                        dt_in = dt_bp.Clone();
                        int sodong_bp = dt_bp.Rows.Count;
                        for (int i = 0; i < sodong_bp; i++)
                        {
                            DataRow row = dt_bp.Rows[i];
                            dt_in.Rows.Add(row.ItemArray);
                            dt_in.Rows.Add(row.ItemArray);
                        }
                        dt_bp = dt_in;
                        pInLien = "1";
                    }    
                    // One report per selected row. CPN_PHIEU_THU is called with the row's so_id,
                    // and the first returned row is edited in place for some units. If no row
                    // comes back, indexing Rows[0] throws inside the try and that record is
                    // skipped.
                    for (int i = 0; i < dt_bp.Rows.Count; i++)
                    {
                        try
                        {
                            // In this path the number keeps its case when it is used in PDF names.
                            string so_hieu_dh = dt_bp.Rows[i]["so_hieu"].ToString();
                            string so_id = dt_bp.Rows[i]["so_id"].ToString();
                            var mang = new object[] { so_id };
                            var tenPro = "CPN_PHIEU_THU";
                            dt = Cthuvien.dbsql.Fdt_LKE(mang, tenPro);
                            dt.TableName = "TSO";
                            if (obj_nsd.ma_dvi == "682")
                            {
                                // Unit 682 replaces tien_chu with the result of
                                // Cthuvien.chuyen.Fs_SO_CHU, called on the current value with
                                // "VND" and "đồng".
                                dt.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng"); ;
                            }    
                            DataSet ds_data = new DataSet();
                            // For unit 540 with template 1, a CPN_INVOICE table is added ahead of
                            // dt. Its id comes from the grid's active row, not from row i, so
                            // every iteration queries the same id. On failure ds_data simply lacks
                            // this table.
                            if (obj_nsd.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                            {
                                try
                                {
                                    string invoice_id = ((object)gr_lke.ActiveRow.Cells["so_id"].Value).ToString();
                                    var mang1 = new object[] { invoice_id };
                                    DataTable dt_invoice = Cthuvien.dbsql.Fdt_LKE(mang1, "CPN_INVOICE");
                                    if (dt_invoice.Rows.Count > 0)
                                    {
                                        ds_data.Tables.Add(dt_invoice.Copy());
                                    }
                                }
                                catch { }
                            }
                            // Unit 450 gets the record's CPN_SK_XEM rows as an extra table placed
                            // before dt, so for this unit dt's copy is not Tables[0].
                            if (obj_nsd.ma_dvi == "450")
                            {
                                var mang1 = new object[] { so_id };
                                DataTable dt_dulieu1 = Cthuvien.dbsql.Fdt_LKE(mang1, "CPN_SK_XEM");
                                ds_data.Tables.Add(dt_dulieu1.Copy());
                            }
                            // For unit 631 with template 2, so_hieu and barcode show the phong
                            // value instead, with the barcode wrapped in asterisks. This runs
                            // before dt is copied into ds_data, so the report sees it.
                            if (obj_nsd.ma_dvi == "631")
                            {
                                string p_mau_in = mau_in.SelectedIndex.ToString();
                                if (p_mau_in == "2")
                                {
                                    dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                    dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                }
                            }
                            // For these units every returned row gets the GetCode128B result of
                            // its upper-cased so_hieu in the barcode column.
                            if (obj_nsd.ma_dvi == "550" || obj_nsd.ma_dvi == "430"  || obj_nsd.ma_dvi == "431" || obj_nsd.ma_dvi == "330" || obj_nsd.ma_dvi == "802")
                            {
                                for (int j = 0; j < dt.Rows.Count; j++)
                                {
                                    string so_hieu_dh1 = dt.Rows[j]["so_hieu"].ToString().ToUpper();
                                    string barcode128B_arr_character = "";
                                    barcode128B_arr_character = GetCode128B(so_hieu_dh1);
                                    dt.Rows[j]["barcode"] = barcode128B_arr_character;
                                }
                            }
                            // A copy is added because a DataTable can belong to only one DataSet,
                            // and dt is replaced on the next iteration.
                            ds_data.Tables.Add(dt.Copy());
                            // Same name resolution as in the batch export: the lookup first, then
                            // the template suffix when mau_in is visible.
                            string tenfile = "phieu_thu";
                            try
                            {
                                DataTable dt_tenfile = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                tenfile = dt_tenfile.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            if (mau_in.Visible)
                            {
                                string p_modau = mau_in.SelectedIndex.ToString();
                                if (p_modau != "0")
                                {
                                    tenfile = tenfile + "_" + p_modau;
                                }
                            }


                            if (obj_nsd.ma_dvi == "631")
                            {
                                string p_mau_in = mau_in.SelectedIndex.ToString();
                                if (p_mau_in == "2")
                                {
                                    dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                    dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                }
                                // For unit 631 any template other than 0 replaces the name with
                                // "phieu_thu_631_1", discarding both the lookup result and the
                                // suffix.
                                if (p_mau_in != "0")
                                {
                                    tenfile = "phieu_thu_631_1";
                                }
                            }

                            // Units 250 to 255 always use "phieu_thu_250_1", and unit 802 with a
                            // count of "2" uses "phieu_thu_802_1". These checks run last, so they
                            // win over everything set above.
                            if (obj_nsd.ma_dvi == "250" || obj_nsd.ma_dvi == "251" || obj_nsd.ma_dvi == "252" || obj_nsd.ma_dvi == "253" || obj_nsd.ma_dvi == "254" || obj_nsd.ma_dvi == "255")
                            {
                                tenfile = "phieu_thu_250_1";
                            }
                            if (obj_nsd.ma_dvi == "802" & pInLien == "2")
                            {
                                tenfile = "phieu_thu_802_1";
                            }
                            // "xem" opens a BC_KT form with an empty third argument for viewing.
                            // Other modes hand the dataset to BC_KT_printname or BC_KT_PDF without
                            // showing a form.
                            if (b_kieu == "xem")
                            {
                                BC_KT frm = new BC_KT(ds_data, tenfile + ".rpt", "");
                                frm.Show();
                            }
                            else
                            {
                                // Unit 210 adds a so_kien column to Tables[0], which here is dt's
                                // copy. The column holds the number of CPN_SK_XEM rows for the
                                // active grid row's so_id, so 3 rows give so_kien = 3. Any failure
                                // drops the record without printing.
                                if (obj_nsd.ma_dvi == "210")
                                {

                                    try
                                    {
                                        string sokien_id = ((object)gr_lke.ActiveRow.Cells["so_id"].Value).ToString();
                                        var mang1 = new object[] { sokien_id };
                                        DataTable dt_dulieu1 = Cthuvien.dbsql.Fdt_LKE(mang1, "CPN_SK_XEM");
                                        if (dt_dulieu1.Rows.Count > 0)
                                        {
                                            ds_data.Tables[0].Columns.Add("so_kien");
                                            ds_data.Tables[0].Rows[0]["so_kien"] = dt_dulieu1.Rows.Count;
                                            BC_KT_printname frm = new BC_KT_printname(ds_data, tenfile + ".rpt", pInLien, p_tenmay);
                                        }
                                        else
                                        {
                                            // With no such rows, the column is added, holding an
                                            // empty string, only when the name equals
                                            // "PHIEU_THU_210_1". The comparison is case-sensitive,
                                            // so a lower-case name would not match.
                                            if (tenfile == "PHIEU_THU_210_1")
                                            {
                                                ds_data.Tables[0].Columns.Add("so_kien");
                                                ds_data.Tables[0].Rows[0]["so_kien"] = "";
                                            }
                                            BC_KT_printname frm = new BC_KT_printname(ds_data, tenfile + ".rpt", pInLien, p_tenmay);
                                        }
                                    }
                                    catch { }
                                }
                                else
                                {
                                    // In "X" mode with b_ban3lien_1 on, each record is exported to
                                    // a PDF and its path is added to lst_pdf. Here the file sits
                                    // directly under C:\PDF with no time folder, for example
                                    // C:\PDF\phieu_thu_AB12.pdf.
                                    if (b_ban3lien_1 == "C" && b_kieu == "X")
                                    {
                                        if (obj_nsd.ma_dvi == "200" || obj_nsd.ma_dvi == "330" || obj_nsd.ma_dvi == "743")
                                        {
                                            lst_pdf.Add("C:\\PDF\\" + tenfile + "_ghep_" + so_hieu_dh + ".pdf");
                                        }
                                        else
                                        {
                                            lst_pdf.Add("C:\\PDF\\" + tenfile + "_" + so_hieu_dh + ".pdf");
                                        }
                                        if (obj_nsd.ma_dvi == "330" || obj_nsd.ma_dvi == "200" || obj_nsd.ma_dvi == "743")
                                        {
                                            BC_KT_PDF frm = new BC_KT_PDF(ds_data, tenfile + "_ghep.rpt", "1000", p_tenmay, so_hieu_dh);
                                        }
                                        else
                                        {
                                            BC_KT_PDF frm = new BC_KT_PDF(ds_data, tenfile + ".rpt", "1000", p_tenmay, so_hieu_dh);
                                        }

                                    }
                                    else
                                    {
                                        // In every other case the report goes to BC_KT_printname
                                        // with pInLien and the chosen printer name.
                                        BC_KT_printname frm = new BC_KT_printname(ds_data, tenfile + ".rpt", pInLien, p_tenmay);
                                    }
                                }
                            }
                        }
                        catch(Exception) { }
                    }
                }
            }
            else if(obj_nsd.ma_dvi =="300")
            {
                // Unit 300 with a template other than 0: four records per report. The selection is
                // padded to a multiple of four by repeating the last row, and check is kept so
                // that the last report can blank the padded slots. For example, 6 rows give check
                // 2, two copies are added, and the total becomes 8.
                int check = dt_bp.Rows.Count % 4 ;
                if (check == 3)
                {
                    // Remainder 3: one extra copy of the last row brings the count to a multiple
                    // of four.
                    DataRow row = dt_bp.Rows[dt_bp.Rows.Count - 1];
                    dt_bp.Rows.Add(row.ItemArray);
                }
                if (check == 2)
                {
                    DataRow row = dt_bp.Rows[dt_bp.Rows.Count - 1];
                    dt_bp.Rows.Add(row.ItemArray);
                    dt_bp.Rows.Add(row.ItemArray);
                }
                // Remainder 1: the last row's display columns are set to a space before it is
                // copied three times. row refers to the existing row, so the real record is
                // changed too, but its so_id, the only value read later, stays the same.
                if (check == 1)
                {
                    DataRow row = dt_bp.Rows[dt_bp.Rows.Count - 1];
                    row["so_hieu"] = " ";
                    row["dchi"] = " ";
                    row["ma_kh"] = " ";
                    row["loai_bp"] = " ";
                    row["tinh"] = " ";
                    row["kluong"] = " ";
                    row["cod"] = " ";
                    dt_bp.Rows.Add(row.ItemArray);
                    dt_bp.Rows.Add(row.ItemArray);
                    dt_bp.Rows.Add(row.ItemArray);
                }
                // Row i fills dt, and rows i+1 to i+3 fill dt1 to dt3 from CPN_PHIEU_THU_300. i
                // advances by four per report: three inside the body plus the loop's own
                // increment.
                for (int i = 0; i < dt_bp.Rows.Count; i++)
                {
                    try
                    {
                        string so_id = dt_bp.Rows[i]["so_id"].ToString();
                        
                        Object[] mang = new Object[] { so_id };
                        dt = Cthuvien.dbsql.Fdt_LKE(mang, "CPN_PHIEU_THU_300");
                        if (i + 1 < dt_bp.Rows.Count)
                        {
                            string so_id1 = dt_bp.Rows[i + 1]["so_id"].ToString();

                            Object[] mang1 = new Object[] { so_id1 };
                            dt1 = Cthuvien.dbsql.Fdt_LKE(mang1, "CPN_PHIEU_THU_300");
                            // Count == i + 4 marks the last report. Slots holding padding are
                            // cleared: slot 1 when one real row remains, slot 2 when one or two
                            // remain, slot 3 when one to three remain. For example, 6 rows give
                            // check 2, and on the last report (i = 4) slots 2 and 3 are blanked.
                            if(dt_bp.Rows.Count == i + 4 && check == 1)
                            {
                                dt1.Rows[0]["so_hieu"] = " ";
                                dt1.Rows[0]["dchi"] = " ";
                                dt1.Rows[0]["ma_kh"] = " ";
                                dt1.Rows[0]["tinh_nhan"] = " ";
                                dt1.Rows[0]["kluong"] = "0";
                                dt1.Rows[0]["dchi_gui"] = " ";
                                dt1.Rows[0]["barcode"] = "";
                                dt1.Rows[0]["ghi_chu"] = "";
                                dt1.Rows[0]["ngay_ht"] = "";
                                dt1.Rows[0]["cod"] = "0";
                                dt1.Rows[0]["gio_gui"] = "";
                                dt1.Rows[0]["ten_nhan"] = "";
                                dt1.Rows[0]["dthoai_nhan"] = "";
                             
                            } 
                            // Each slot's columns get a _1, _2 or _3 suffix, so so_hieu from slot
                            // 1 becomes so_hieu_1. The table is then passed with dt to P_THEM_COL.
                            for (int j = 0; j < dt1.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, dt1,0);
                        }
                        if (i+2 < dt_bp.Rows.Count)
                        {
                            string so_id2 = dt_bp.Rows[i + 2]["so_id"].ToString();

                            Object[] mang2 = new Object[] { so_id2 };
                            dt2 = Cthuvien.dbsql.Fdt_LKE(mang2, "CPN_PHIEU_THU_300");
                            if (dt_bp.Rows.Count == i + 4 && (check == 1 || check == 2))
                            {
                                dt2.Rows[0]["so_hieu"] = " ";
                                dt2.Rows[0]["dchi"] = " ";
                                dt2.Rows[0]["ma_kh"] = " ";
                                dt2.Rows[0]["tinh_nhan"] = " ";
                                dt2.Rows[0]["kluong"] = "0";
                                dt2.Rows[0]["dchi_gui"] = " ";
                                dt2.Rows[0]["barcode"] = "";
                                dt2.Rows[0]["ghi_chu"] = "";
                                dt2.Rows[0]["ngay_ht"] = "";
                                dt2.Rows[0]["cod"] = "0";
                                dt2.Rows[0]["gio_gui"] = "";
                                dt2.Rows[0]["ten_nhan"] = "";
                                dt2.Rows[0]["dthoai_nhan"] = "";
                            }
                            for (int j = 0; j < dt2.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[j].ColumnName.ToString(), dt2.Columns[j].ColumnName.ToString() + "_2");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, dt2,0);
                        }
                        if (i+3 < dt_bp.Rows.Count)
                        {
                            string so_id3 = dt_bp.Rows[i + 3]["so_id"].ToString();

                            Object[] mang3 = new Object[] { so_id3 };
                            dt3 = Cthuvien.dbsql.Fdt_LKE(mang3, "CPN_PHIEU_THU_300");
                            if (dt_bp.Rows.Count == i + 4 && (check == 3 || check == 2 || check == 1))
                            {
                                dt3.Rows[0]["so_hieu"] = " ";
                                dt3.Rows[0]["dchi"] = " ";
                                dt3.Rows[0]["ma_kh"] = " ";
                                dt3.Rows[0]["tinh_nhan"] = " ";
                                dt3.Rows[0]["kluong"] = "0";
                                dt3.Rows[0]["dchi_gui"] = " ";
                                dt3.Rows[0]["barcode"] = "";
                                dt3.Rows[0]["ghi_chu"] = "";
                                dt3.Rows[0]["ngay_ht"] = "";
                                dt3.Rows[0]["cod"] = "0";
                                dt3.Rows[0]["gio_gui"] = "";
                                dt3.Rows[0]["ten_nhan"] = "";
                                dt3.Rows[0]["dthoai_nhan"] = "";
                            }
                            for (int j = 0; j < dt3.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt3, dt3.Columns[j].ColumnName.ToString(), dt3.Columns[j].ColumnName.ToString() + "_3");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, dt3,0);
                        }
                        // If anything before this line throws, the catch skips the jump, and the
                        // next report starts one row later instead of four.
                        i = i + 3;
                        dt.TableName = "TSO";
                        DataSet ds_data = new DataSet();
                        ds_data.Tables.Add(dt.Copy());
                        // In this branch the unit is 300, so the chain selects "phieu_thu_300_2".
                        // A successful "PHIEU_THU_2" lookup then replaces it.
                        string tenfile = "phieu_thu_490";
                        if (obj_nsd.ma_dvi == "490" || obj_nsd.ma_dvi == "491")
                        {
                            tenfile = "phieu_thu_490";
                        }
                        else if (obj_nsd.ma_dvi == "740")
                        {
                            tenfile = "phieu_thu_740";
                        }
                        else if (obj_nsd.ma_dvi == "741")
                        {
                            tenfile = "phieu_thu_741";
                        }
                        else if (obj_nsd.ma_dvi == "743")
                        {
                            tenfile = "phieu_thu_743";
                        }
                        else if (obj_nsd.ma_dvi == "300")
                        {
                            tenfile = "phieu_thu_300_2";
                        }
                        try
                        {
                            DataTable dt_tenfile = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            tenfile = dt_tenfile.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        // "xem" shows a BC_KT form. Otherwise BC_KT is constructed with "1" and
                        // never shown.
                        if (b_kieu == "xem")
                        {
                            BC_KT frm = new BC_KT(ds_data, tenfile + ".rpt", "");
                            frm.Show();
                        }
                        else
                        {
                            BC_KT frm = new BC_KT(ds_data, tenfile + ".rpt", "1");
                        }
                    }
                    catch(Exception) { }
                }
            }
            else if (obj_nsd.ma_dvi == "930" & mau_in.SelectedIndex.ToString() == "1")
            {
                DataTable dt5  = new DataTable();
                DataTable dt6 = new DataTable();
                DataTable dt7 = new DataTable();
                // Unit 930 with template 1 puts six records on each report. It reaches this branch
                // only outside "X" mode, because in "X" mode b_ban2lien routes it to the first
                // branch. Unlike the four-up layout, the selection is not padded.
                int check = dt_bp.Rows.Count % 6;
                
                for (int i = 0; i < dt_bp.Rows.Count; i++)
                {
                    try
                    {
                        string so_id = dt_bp.Rows[i]["so_id"].ToString();

                        Object[] mang = new Object[] { so_id };
                        dt = Cthuvien.dbsql.Fdt_LKE(mang, "CPN_PHIEU_THU_930");
                        // Slot k is filled from row i+k only when that row exists, and its columns
                        // get the suffix _k before P_THEM_COL. With 8 rows, the first report uses
                        // rows 0 to 5 and the second only rows 6 and 7. A slot that is not filled
                        // is not joined.
                        if (i + 1 < dt_bp.Rows.Count)
                        {
                            string so_id1 = dt_bp.Rows[i + 1]["so_id"].ToString();

                            Object[] mang1 = new Object[] { so_id1 };
                            dt1 = Cthuvien.dbsql.Fdt_LKE(mang1, "CPN_PHIEU_THU_930");
                            if (dt_bp.Rows.Count == i + 5 && check == 1)
                            {
                                dt1.Rows[0]["so_hieu"] = " ";
                                dt1.Rows[0]["ten_kh"] = " ";
                                dt1.Rows[0]["dchi"] = " ";
                                dt1.Rows[0]["barcode"] = "";
                            
                            }
                            for (int j = 0; j < dt1.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, dt1, 0);
                        }
                        if (i + 2 < dt_bp.Rows.Count)
                        {
                            string so_id2 = dt_bp.Rows[i + 2]["so_id"].ToString();

                            Object[] mang2 = new Object[] { so_id2 };
                            dt2 = Cthuvien.dbsql.Fdt_LKE(mang2, "CPN_PHIEU_THU_930");
                            if (dt_bp.Rows.Count == i + 5 && (check == 1 || check == 2))
                            {
                                dt2.Rows[0]["so_hieu"] = " ";
                                dt2.Rows[0]["ten_kh"] = " ";
                                dt2.Rows[0]["dchi"] = " ";
                                dt2.Rows[0]["barcode"] = "";
                            }
                            for (int j = 0; j < dt2.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[j].ColumnName.ToString(), dt2.Columns[j].ColumnName.ToString() + "_2");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, dt2, 0);
                        }
                        if (i + 3 < dt_bp.Rows.Count)
                        {
                            string so_id3 = dt_bp.Rows[i + 3]["so_id"].ToString();

                            Object[] mang3 = new Object[] { so_id3 };
                            dt3 = Cthuvien.dbsql.Fdt_LKE(mang3, "CPN_PHIEU_THU_930");
                            if (dt_bp.Rows.Count == i + 5 && (check == 3 || check == 2 || check == 1))
                            {
                                dt3.Rows[0]["so_hieu"] = " ";
                                dt3.Rows[0]["ten_kh"] = " ";
                                dt3.Rows[0]["dchi"] = " ";
                                dt3.Rows[0]["barcode"] = "";
                            }
                            for (int j = 0; j < dt3.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt3, dt3.Columns[j].ColumnName.ToString(), dt3.Columns[j].ColumnName.ToString() + "_3");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, dt3, 0);
                        }
                        if (i + 4 < dt_bp.Rows.Count)
                        {
                            string so_id4 = dt_bp.Rows[i + 4]["so_id"].ToString();

                            Object[] mang4 = new Object[] { so_id4 };
                            dt4 = Cthuvien.dbsql.Fdt_LKE(mang4, "CPN_PHIEU_THU_930");
                            if (dt_bp.Rows.Count == i + 5 && (check == 4 || check == 3 || check == 2 || check == 1))
                            {
                                dt4.Rows[0]["so_hieu"] = " ";
                                dt4.Rows[0]["ten_kh"] = " ";
                                dt4.Rows[0]["dchi"] = " ";
                                dt4.Rows[0]["barcode"] = "";
                            }
                            for (int j = 0; j < dt4.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[j].ColumnName.ToString(), dt4.Columns[j].ColumnName.ToString() + "_4");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, dt4, 0);
                        }
                        if (i + 5 < dt_bp.Rows.Count)
                        {
                            string so_id5 = dt_bp.Rows[i + 5]["so_id"].ToString();

                            Object[] mang5 = new Object[] { so_id5 };
                            dt5 = Cthuvien.dbsql.Fdt_LKE(mang5, "CPN_PHIEU_THU_930");
                            if (dt_bp.Rows.Count == i + 5 && (check == 5||check == 4 || check == 3 || check == 2 || check == 1))
                            {
                                dt5.Rows[0]["so_hieu"] = " ";
                                dt5.Rows[0]["ten_kh"] = " ";
                                dt5.Rows[0]["dchi"] = " ";
                                dt5.Rows[0]["barcode"] = "";
                            }
                            for (int j = 0; j < dt5.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt5, dt5.Columns[j].ColumnName.ToString(), dt5.Columns[j].ColumnName.ToString() + "_5");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, dt5, 0);
                        }
                        // Five here plus the loop's increment moves i to the first row of the next
                        // report.
                        i = i + 5;
                        dt.TableName = "TSO";
                        DataSet ds_data = new DataSet();
                        ds_data.Tables.Add(dt.Copy());
                        // This layout uses a fixed name with no PBP_KIEU_BC lookup.
                        string tenfile = "phieu_thu_930_1";
                        
                        if (b_kieu == "xem")
                        {
                            BC_KT frm = new BC_KT(ds_data, tenfile + ".rpt", "");
                            frm.Show();
                        }
                        else
                        {
                            BC_KT frm = new BC_KT(ds_data, tenfile + ".rpt", "1");
                        }
                    }
                    catch (Exception) { }
                }
            }
            else if (obj_nsd.ma_dvi == "770" & mau_in.SelectedIndex.ToString() == "2")
            {
                // Unit 770 with template 2 gets the same four-up padding and blanking as the 300
                // layout, but its data comes from CPN_PHIEU_THU.
                int check = dt_bp.Rows.Count % 4;
                if (check == 3)
                {
                    DataRow row = dt_bp.Rows[dt_bp.Rows.Count - 1];
                    dt_bp.Rows.Add(row.ItemArray);
                }
                if (check == 2)
                {
                    DataRow row = dt_bp.Rows[dt_bp.Rows.Count - 1];
                    dt_bp.Rows.Add(row.ItemArray);
                    dt_bp.Rows.Add(row.ItemArray);
                }
                if (check == 1)
                {
                    DataRow row = dt_bp.Rows[dt_bp.Rows.Count - 1];
                    row["so_hieu"] = " ";
                    row["dchi"] = " ";
                    row["ma_kh"] = " ";
                    row["loai_bp"] = " ";
                    row["tinh"] = " ";
                    row["kluong"] = " ";
                    row["cod"] = " ";
                    dt_bp.Rows.Add(row.ItemArray);
                    dt_bp.Rows.Add(row.ItemArray);
                    dt_bp.Rows.Add(row.ItemArray);
                }
                for (int i = 0; i < dt_bp.Rows.Count; i++)
                {
                    try
                    {
                        string so_id = dt_bp.Rows[i]["so_id"].ToString();

                        Object[] mang = new Object[] { so_id };
                        dt = Cthuvien.dbsql.Fdt_LKE(mang, "CPN_PHIEU_THU");
                        if (i + 1 < dt_bp.Rows.Count)
                        {
                            string so_id1 = dt_bp.Rows[i + 1]["so_id"].ToString();

                            Object[] mang1 = new Object[] { so_id1 };
                            dt1 = Cthuvien.dbsql.Fdt_LKE(mang1, "CPN_PHIEU_THU");
                            if (dt_bp.Rows.Count == i + 4 && check == 1)
                            {
                                dt1.Rows[0]["so_hieu"] = " ";
                                dt1.Rows[0]["dchi"] = " ";
                                dt1.Rows[0]["ma_kh"] = " ";
                                dt1.Rows[0]["tinh_nhan"] = " ";
                                dt1.Rows[0]["kluong"] = "0";
                                dt1.Rows[0]["dchi_gui"] = " ";
                                dt1.Rows[0]["barcode"] = "";
                                dt1.Rows[0]["ghi_chu"] = "";
                                dt1.Rows[0]["ngay_ht"] = "";
                                dt1.Rows[0]["cod"] = "0";
                                dt1.Rows[0]["gio_gui"] = "";
                                dt1.Rows[0]["ten_nhan"] = "";
                                dt1.Rows[0]["dthoai_nhan"] = "";

                            }
                            for (int j = 0; j < dt1.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, dt1, 0);
                        }
                        if (i + 2 < dt_bp.Rows.Count)
                        {
                            string so_id2 = dt_bp.Rows[i + 2]["so_id"].ToString();

                            Object[] mang2 = new Object[] { so_id2 };
                            dt2 = Cthuvien.dbsql.Fdt_LKE(mang2, "CPN_PHIEU_THU");
                            if (dt_bp.Rows.Count == i + 4 && (check == 1 || check == 2))
                            {
                                dt2.Rows[0]["so_hieu"] = " ";
                                dt2.Rows[0]["dchi"] = " ";
                                dt2.Rows[0]["ma_kh"] = " ";
                                dt2.Rows[0]["tinh_nhan"] = " ";
                                dt2.Rows[0]["kluong"] = "0";
                                dt2.Rows[0]["dchi_gui"] = " ";
                                dt2.Rows[0]["barcode"] = "";
                                dt2.Rows[0]["ghi_chu"] = "";
                                dt2.Rows[0]["ngay_ht"] = "";
                                dt2.Rows[0]["cod"] = "0";
                                dt2.Rows[0]["gio_gui"] = "";
                                dt2.Rows[0]["ten_nhan"] = "";
                                dt2.Rows[0]["dthoai_nhan"] = "";
                            }
                            for (int j = 0; j < dt2.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[j].ColumnName.ToString(), dt2.Columns[j].ColumnName.ToString() + "_2");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, dt2, 0);
                        }
                        if (i + 3 < dt_bp.Rows.Count)
                        {
                            string so_id3 = dt_bp.Rows[i + 3]["so_id"].ToString();

                            Object[] mang3 = new Object[] { so_id3 };
                            dt3 = Cthuvien.dbsql.Fdt_LKE(mang3, "CPN_PHIEU_THU");
                            if (dt_bp.Rows.Count == i + 4 && (check == 3 || check == 2 || check == 1))
                            {
                                dt3.Rows[0]["so_hieu"] = " ";
                                dt3.Rows[0]["dchi"] = " ";
                                dt3.Rows[0]["ma_kh"] = " ";
                                dt3.Rows[0]["tinh_nhan"] = " ";
                                dt3.Rows[0]["kluong"] = "0";
                                dt3.Rows[0]["dchi_gui"] = " ";
                                dt3.Rows[0]["barcode"] = "";
                                dt3.Rows[0]["ghi_chu"] = "";
                                dt3.Rows[0]["ngay_ht"] = "";
                                dt3.Rows[0]["cod"] = "0";
                                dt3.Rows[0]["gio_gui"] = "";
                                dt3.Rows[0]["ten_nhan"] = "";
                                dt3.Rows[0]["dthoai_nhan"] = "";
                            }
                            for (int j = 0; j < dt3.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt3, dt3.Columns[j].ColumnName.ToString(), dt3.Columns[j].ColumnName.ToString() + "_3");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, dt3, 0);
                        }
                        // Together with the loop's increment, this moves i to the first row of the
                        // next four-record report.
                        i = i + 3;
                        dt.TableName = "TSO";
                        DataSet ds_data = new DataSet();
                        ds_data.Tables.Add(dt.Copy());
                        // Name chain, then the "PHIEU_THU_2" lookup, then the template suffix for
                        // 770. If the lookup fails, index 2 turns "phieu_thu_490" into
                        // "phieu_thu_490_2".
                        string tenfile = "phieu_thu_490";
                        if (obj_nsd.ma_dvi == "490" || obj_nsd.ma_dvi == "491")
                        {
                            tenfile = "phieu_thu_490";
                        }
                        else if (obj_nsd.ma_dvi == "740")
                        {
                            tenfile = "phieu_thu_740";
                        }
                        else if (obj_nsd.ma_dvi == "741")
                        {
                            tenfile = "phieu_thu_741";
                        }
                        else if (obj_nsd.ma_dvi == "743")
                        {
                            tenfile = "phieu_thu_743";
                        }
                        else if(obj_nsd.ma_dvi == "300")
                        {
                            tenfile = "phieu_thu_300_2";
                        }
                        try
                        {
                            DataTable dt_tenfile = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            tenfile = dt_tenfile.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        if (obj_nsd.ma_dvi == "770")
                        {
                            string p_modau = mau_in.SelectedIndex.ToString();
                            if (p_modau != "0")
                            {
                                tenfile = tenfile + "_" + p_modau;
                            }
                        }
                        if (b_kieu == "xem")
                        {
                            BC_KT frm = new BC_KT(ds_data, tenfile + ".rpt", "");
                            frm.Show();
                        }
                        else
                        {
                            BC_KT frm = new BC_KT(ds_data, tenfile + ".rpt", "1");
                        }
                    }
                    catch (Exception) { }
                }
            }
            else
            { 
                // Two records per report: row i fills dt, and row i+1 fills dt1 with _1 suffixes.
                // When i is the last row, the else path fetches row i again, so an odd count
                // prints the last record twice. For example, 3 rows give the reports (0,1) and
                // (2,2).
                for (int i = 0; i < dt_bp.Rows.Count; i++)
                {
                    try
                    {
                        string so_id = dt_bp.Rows[i]["so_id"].ToString();

                        Object[] mang = new Object[] { so_id };
                        dt = Cthuvien.dbsql.Fdt_LKE(mang, "CPN_PHIEU_THU");
                        if (i + 1 < dt_bp.Rows.Count)
                        {
                            string so_id1 = dt_bp.Rows[i + 1]["so_id"].ToString();

                            Object[] mang1 = new Object[] { so_id1 };
                            dt1 = Cthuvien.dbsql.Fdt_LKE(mang1, "CPN_PHIEU_THU");
                            for (int j = 0; j < dt.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            // This increment plus the loop's own gives a step of two rows per
                            // report.
                            i++;
                            Cthuvien.bang.P_THEM_COL(ref dt, dt1,0);
                        }
                        else
                        {
                            string so_id1 = dt_bp.Rows[i]["so_id"].ToString();

                            Object[] mang1 = new Object[] { so_id1 };
                            dt1 = Cthuvien.dbsql.Fdt_LKE(mang1, "CPN_PHIEU_THU");
                            for (int j = 0; j < dt.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i++;
                            Cthuvien.bang.P_THEM_COL(ref dt, dt1,0);
                        }
                        dt.TableName = "TSO";
                        DataSet ds_data = new DataSet();
                        ds_data.Tables.Add(dt.Copy());
                        // Name chain for the units that reach this layout; unit 740 uses
                        // "phieu_thu_740_1" here. A successful lookup replaces the chain's choice,
                        // and unit 900 looks up "PHIEU_THU" instead of "PHIEU_THU_2".
                        string tenfile = "phieu_thu_490";
                        if (obj_nsd.ma_dvi == "490" || obj_nsd.ma_dvi == "491")
                        {
                            tenfile = "phieu_thu_490";
                        }
                        else if (obj_nsd.ma_dvi == "740")
                        {
                            tenfile = "phieu_thu_740_1";
                        }
                        else if (obj_nsd.ma_dvi == "741")
                        {
                            tenfile = "phieu_thu_741";
                        }
                        else if (obj_nsd.ma_dvi == "743")
                        {
                            tenfile = "phieu_thu_743";
                        }
                        else if (obj_nsd.ma_dvi == "520")
                        {
                            tenfile = "phieu_thu_520";
                        }
                        else if (obj_nsd.ma_dvi == "105")
                        {
                            tenfile = "phieu_thu_105";
                        }
                        try
                        {
                            string tentable = "PHIEU_THU_2";
                            if (obj_nsd.ma_dvi == "900")
                            {
                                tentable = "PHIEU_THU";
                            }    
                            DataTable dt_tenfile = Cthuvien.dbsql.Fdt_LKE(tentable, "PBP_KIEU_BC");
                            tenfile = dt_tenfile.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        // Unit 930 appends its non-zero template index to the name.
                        if (obj_nsd.ma_dvi == "930")
                        {
                            string p_modau = mau_in.SelectedIndex.ToString();
                            if (p_modau != "0")
                            {
                                tenfile = tenfile + "_" + p_modau;
                            }
                        }
                        // For units 430 and 431 this also changes the form's mau_in control: it is
                        // shown, reset to index 0, and its first two items are relabelled.
                        if (obj_nsd.ma_dvi == "430" || obj_nsd.ma_dvi == "431")
                        {
                            mau_in.Visible = true;
                            mau_in.SelectedIndex = 0;
                            mau_in.Items[0].DisplayText = "Bill thường";
                            mau_in.Items[1].DisplayText = "In cước";
                        }    
                        // CPN_LOAI_TIEU_DE is queried with "phieu_thu". When it returns more than
                        // one row, a non-zero template index is appended, so index 1 turns
                        // "phieu_thu_490" into "phieu_thu_490_1".
                        var bang_mm = new object[] { "phieu_thu" };
                        DataTable dt_lien = new DataTable();
                        dt_lien = Cthuvien.dbsql.Fdt_LKE(bang_mm, "CPN_LOAI_TIEU_DE");
                        if (dt_lien.Rows.Count > 1)
                        {
                            string p_modau = mau_in.SelectedIndex.ToString();
                            if (p_modau != "0")
                            {
                                tenfile = tenfile + "_" + p_modau;
                            }
                        }
                        // "xem" shows a BC_KT form. Otherwise BC_KT is constructed with "1" and
                        // never shown.
                        if (b_kieu == "xem")
                        {
                            BC_KT frm = new BC_KT(ds_data, tenfile + ".rpt", "");
                            frm.Show();
                        }
                        else
                        {
                            BC_KT frm = new BC_KT(ds_data, tenfile + ".rpt", "1");
                        }
                    }
                    catch (Exception) { }
                }

            }
            // The merge runs only in "X" mode with b_ban3lien_1 on. b_ban3lien and b_ban2lien are
            // set by disjoint unit lists, so at most one of the two merges below runs, and both
            // write C:\PDF\bill_ghep<ndpdf>.pdf.
            if (b_ban3lien_1 == "C" && b_kieu == "X")
            {
                if(b_ban3lien == "C")
                {
                    // The A4 merge passes "giong" for unit 330 and "khac" for every other unit.
                    if (obj_nsd.ma_dvi == "330" )
                    {
                        lenh.ghep_PDF(lst_pdf, "C:\\PDF\\bill_ghep" + ndpdf + ".pdf", "A4", "giong");
                    }
                    else
                    {
                        lenh.ghep_PDF(lst_pdf, "C:\\PDF\\bill_ghep" + ndpdf + ".pdf", "A4", "khac");
                    }
                }
                // The A5 merge always passes "khac".
                if (b_ban2lien == "C")
                {
                    lenh.ghep_PDF(lst_pdf, "C:\\PDF\\bill_ghep" + ndpdf + ".pdf", "A5", "khac");
                }
                // In "X" mode the merged file's path is handed to Process.Start.
                if (b_kieu == "X")
                {
                    System.Diagnostics.Process.Start("C:\\PDF\\bill_ghep" + ndpdf + ".pdf");
                }
                else
                {
                    lenh.PrintPDF("C:\\PDF\\bill_ghep" + ndpdf + ".pdf", p_tenmay);
                }
            }
        }
    }
}
