/*
 * Turns the shipments picked in gr_lke into previewed, printed or PDF receipts, choosing the
 * layout from nsd.ma_dvi, mau_in and the matching b_dt_in_bill row. It first settles several
 * "C"/"K" flags and, unless b_kieu is "X", a printer name from printDialog1. Then one of five
 * paths runs: a general path (three shipments per row for unit 500 template 5, one list-wide PDF
 * merge, or one receipt per shipment), four per page for unit 300, six for 930, padded four for
 * 770, or two per page otherwise. Most paths fetch data keyed by so_id through dbsql.Fdt_LKE, name
 * the table "TSO" and pass a DataSet to BC_KT, BC_KT_printname or BC_KT_PDF. Most failures are
 * swallowed so loops move on; a failed PDF export shows a message and ends the method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using QuameFen.Modules.SE;
using Cthuvien;
using Express.snappy;
using Express.express.app;
using Infragistics.Win.UltraWinGrid;
using CrystalDecisions.CrystalReports.Engine;

namespace QuameFen.Forms.GD
{
   public partial class giao_dich_ad : fnhap
   {
       #region "In phiếu thu"
       /// <summary>
       /// b_kieu selects the output: "X" skips the printer dialog and allows the PDF paths, "xem"
       /// previews through BC_KT windows, and any other value prints. "xem" still opens the printer
       /// dialog, because that test only excludes "X".
       /// </summary>
       private void bill_a5_ttiep(string b_kieu)//chung
       {
           // nsd.ma_dvi, taken from the object returned here, is the unit code that nearly every
           // rule below compares against string literals.
           se.se_nsd nsd = se.Fse_KTRA();
           // dt1 is the base table of each receipt or page; dt2 to dt6 hold the extra shipments
           // that the grouping paths attach to dt1 under suffixed column names.
           DataTable dt1 = new DataTable();
           DataTable dt2 = new DataTable();
           DataTable dt3 = new DataTable();
           DataTable dt4 = new DataTable();
           DataTable dt5 = new DataTable();
           DataTable dt6 = new DataTable();
           //
           
           string a5_ttiep = "K";
           // Flags hold "C" or "K" and are only ever tested against "C". a5_ttiep gates PDF export
           // in the general path, and hoa_toc_tb set to "C" pulls a unit into that path.
           string ghep_pdf = "K";
           string hoa_toc_tb = "K";
           string a4_ngang = "K";

           // These defaults stand whenever the reads below fail: template row 0, no view, print or
           // layout kind, and code "0", which keeps the GetCode128B step off except for the units
           // listed at that step.
           int mau_index = 0;
           string kieu_xem = "";
           string kieu_in = "";
           string loai_in = "";
           string code = "0";
           // gobal_ma_dvi stays empty unless loai_in is "khac"; it then equals nsd.ma_dvi and
           // keeps the unit out of the general path unless hoa_toc_tb is "C".
           string gobal_ma_dvi = "";
           try
           {
               // The template index comes from mau_in.Value here, while most later rules read
               // mau_in.SelectedIndex; a missing or non-numeric value is swallowed and leaves
               // index 0.
               mau_index = int.Parse(mau_in.Value.ToString());
           }
           catch { }
           try
           {
               // Reads four settings from the b_dt_in_bill row at mau_index, in this order. If the
               // row or a column is missing, the catch keeps whatever was assigned before the
               // failure, so a missing code_128 column still leaves the first three values set.
               kieu_xem = b_dt_in_bill.Rows[mau_index]["kieu_xem"].ToString();
               kieu_in = b_dt_in_bill.Rows[mau_index]["kieu_in"].ToString();
               loai_in = b_dt_in_bill.Rows[mau_index]["loai_in"].ToString();
               code = b_dt_in_bill.Rows[mau_index]["code_128"].ToString();
           }
           catch { }
           // kieu_in "A5" turns hoa_toc_tb on, which is enough to send the unit into the general
           // path unless a later unit rule clears it; any other page kind, including an empty one,
           // leaves it off.
           if (kieu_in == "A5")
           {
               hoa_toc_tb = "C";
               ghep_pdf = "K";
           }
           else
           {
               hoa_toc_tb = "K";
               ghep_pdf = "C";
           }
           if (kieu_in == "A4" & loai_in == "khac")
           {
               a4_ngang = "C";
           }
           //
           if (nsd.ma_dvi == "330" || nsd.ma_dvi == "631" || nsd.ma_dvi == "550" || nsd.ma_dvi == "830" || nsd.ma_dvi == "831")
           {
               a5_ttiep = "C"; ghep_pdf = "C";
           }
           if (nsd.ma_dvi == "141" || nsd.ma_dvi == "148" || nsd.ma_dvi == "181" || nsd.ma_dvi == "180" || nsd.ma_dvi == "182"  || nsd.ma_dvi == "183"|| nsd.ma_dvi == "184" || nsd.ma_dvi == "130")
           {
               a5_ttiep = "C"; ghep_pdf = "C";
           }    
           if (nsd.ma_dvi == "260" || nsd.ma_dvi == "490" || nsd.ma_dvi == "830" || nsd.ma_dvi == "831")
           {
               a5_ttiep = "C"; hoa_toc_tb = "C";
           }
           // From here a5_ttiep depends on b_kieu alone, "C" for "X" or "xem" and "K" otherwise,
           // and the unit rules that follow may still force it.
           if (b_kieu == "X" || b_kieu == "xem")
           {
               a5_ttiep = "C";
           }
           else a5_ttiep = "K";
           //
           if ((nsd.ma_dvi == "700" || nsd.ma_dvi == "710") & mau_in.SelectedIndex == 0)
           { a5_ttiep = "K"; hoa_toc_tb = "K"; }
           else if ((nsd.ma_dvi == "700" || nsd.ma_dvi == "710") & mau_in.SelectedIndex != 0)
           { a5_ttiep = "K"; hoa_toc_tb = "C"; }
           // As for 700 and 710 just above, unit 948 gets no PDF export and gets hoa_toc_tb only
           // for a template other than the first: SelectedIndex 0 gives K/K, 2 gives K/C.
           if (nsd.ma_dvi == "948" & mau_in.SelectedIndex == 0)
           { a5_ttiep = "K"; hoa_toc_tb = "K"; }
           else if (nsd.ma_dvi == "948" & mau_in.SelectedIndex != 0)
           { a5_ttiep = "K"; hoa_toc_tb = "C"; }
           // Units 400 to 402 keep a5_ttiep "C"; template 1 turns hoa_toc_tb on and ghep_pdf off,
           // and every other template does the reverse.
           if ((nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "402") & mau_in.SelectedIndex ==1 ){
               a5_ttiep = "C"; ghep_pdf = "K"; hoa_toc_tb = "C";}
           else if ((nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "402") & mau_in.SelectedIndex !=1){
               a5_ttiep = "C"; hoa_toc_tb = "K"; ghep_pdf = "C";}
           // Unit 930 in "X" mode gets hoa_toc_tb "C", so it takes the general path whatever
           // loai_in is.
           if (nsd.ma_dvi == "930" & b_kieu == "X")
           { a5_ttiep = "C"; hoa_toc_tb = "C"; }
           //
           List<String> files = new List<String>();
           // gobal_ten_file is the printer name handed to BC_KT_printname and BC_KT_PDF; it stays
           // empty in "X" mode or when the dialog is cancelled, and a cancel does not stop the
           // method.
           string gobal_ten_file = "";
           //
           if(b_kieu != "X")
           {
               // Binding printDocument1 before ShowDialog makes the dialog edit that document's
               // PrinterSettings, which is where the chosen printer name is read from.
               printDialog1.Document = printDocument1;
               System.Windows.Forms.DialogResult result = printDialog1.ShowDialog();

			   if (result == DialogResult.OK)
			   {
				   gobal_ten_file = printDocument1.PrinterSettings.PrinterName;
			   }
            }
            // One stamp per call from the current clock with the format HHMMss; it names the
            // subfolder used in merged PDF paths, so every file of a single run shares that
            // folder.
            string ngay_in_giong = DateTime.Now.ToString("HHMMss");
            // dt1_i is the working list of selected shipments built from gr_lke; later code reads
            // its so_id and, in places, so_hieu columns, and some paths add or blank rows in it.
            DataTable dt1_i = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dt1_i, gr_lke);
            // The copy count stays text and is passed as such to BC_KT_printname; unit 550 may
            // overwrite it with "1".
            string so_bill_i = so_in.Value.ToString();

            // Only a message: the method carries on, so per-row loops run zero times, while steps
            // that do not loop over rows, such as the list-wide PDF call, can still run on the
            // empty table.
            if (dt1_i.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // These template rules run after the printer dialog but before the path choice; for
            // 300, template 0 sets hoa_toc_tb and so routes it to the general path instead of its
            // four-per-page path.
            if (nsd.ma_dvi == "300" & mau_in.SelectedIndex == 0) hoa_toc_tb = "C";
            // For 500, template 1 sets hoa_toc_tb and every other template keeps ghep_pdf on; both
            // force a5_ttiep to "C" regardless of b_kieu.
            if (nsd.ma_dvi == "500" & mau_in.SelectedIndex == 1) { hoa_toc_tb = "C"; a5_ttiep = "C"; ghep_pdf = "K"; }
            if (nsd.ma_dvi == "500" & mau_in.SelectedIndex != 1) { hoa_toc_tb = "K"; a5_ttiep = "C"; ghep_pdf = "C"; }
            //
            
            if (loai_in == "khac")
            {
                // Matching gobal_ma_dvi to the unit makes the last term of the exclusion test
                // false, so a "khac" template leaves the general path unless hoa_toc_tb is "C"
                // (loai_in cannot also be "giong").
                gobal_ma_dvi = nsd.ma_dvi;
            }

            // The general path runs when the unit is outside the listed exclusions and not marked
            // by gobal_ma_dvi, or hoa_toc_tb is "C", or loai_in is "giong". Example: unit 740 with
            // kieu_in "A5" gets hoa_toc_tb "C" and enters it despite being excluded. The operators
            // do not short-circuit, but every operand is a plain comparison.
            if ((nsd.ma_dvi != "490" & nsd.ma_dvi != "740" & nsd.ma_dvi != "741" & nsd.ma_dvi != "300" & nsd.ma_dvi != "780" & nsd.ma_dvi != "948" & nsd.ma_dvi != "700" & nsd.ma_dvi != "710" & nsd.ma_dvi != gobal_ma_dvi) | hoa_toc_tb == "C" | loai_in == "giong")
            {
                // sz is only used to build QR strings for the per-shipment receipts.
                norrodor sz = new norrodor();
                string ma_qr = "";
                string kieu_bc = "";
                // Merged-PDF branch: only in "X" mode, for the listed units or any template whose
                // kieu_xem is "pdf"; everything else in the general path goes to the per-shipment
                // branch further down.
                if ((nsd.ma_dvi == "200" || nsd.ma_dvi == "740" || nsd.ma_dvi == "743" || nsd.ma_dvi == "930" || nsd.ma_dvi == "330" || nsd.ma_dvi == "550" || nsd.ma_dvi == "830" || nsd.ma_dvi == "831" || nsd.ma_dvi == "930" || nsd.ma_dvi == "130" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "402" || nsd.ma_dvi == "500" || kieu_xem == "pdf") & b_kieu == "X")
                { 
                    // Unit 500 template 5 packs three shipments into each row of dt1_500 and
                    // outputs them in batches; other cases in this branch use one list-wide query.
                    if (nsd.ma_dvi == "500" && mau_in.SelectedIndex.ToString() == "5") //in mẫu 3 liên
                    {
                        // so_kh500 is never assigned again, so file names built from it end with
                        // "_" right before ".pdf".
                        string so_kh500 = "";
                        DataTable dt1_500 = new DataTable();
                        // Twelve columns: four fields for the row's first shipment, then the same
                        // four with suffixes _1 and _2 for the second and third.
                        dt1_500.Columns.Add("nguoinhan");
                        dt1_500.Columns.Add("diachi");
                        dt1_500.Columns.Add("sohieu");
                        dt1_500.Columns.Add("ghichu");
                        dt1_500.Columns.Add("nguoinhan_1");
                        dt1_500.Columns.Add("diachi_1");
                        dt1_500.Columns.Add("sohieu_1");
                        dt1_500.Columns.Add("ghichu_1");
                        dt1_500.Columns.Add("nguoinhan_2");
                        dt1_500.Columns.Add("diachi_2");
                        dt1_500.Columns.Add("sohieu_2");
                        dt1_500.Columns.Add("ghichu_2");
                        // i_500 is the index in dt1_500 of the row being filled; it rises once per
                        // group of three and returns to 0 after each batch is flushed.
                        int i_500 = 0;
                        string so_id_500 = "";
                        string so_id2_500 = "";
                        string rpt_kieu1 = "cpn_phieu_thu_tem";
                        // The body adds 2 to i and the loop adds 1, so passes start at 0, 3, 6 and
                        // each covers selected rows i to i+2.
                        for (int i = 0; i < dt1_i.Rows.Count; i++)
                        {
                            // A fresh ReportDocument each pass; it is only handed, by ref, to
                            // BC_KT_PDF when this pass flushes a batch.
                            ReportDocument rpt = new ReportDocument();
                            try
                            {
                                so_id_500 = dt1_i.Rows[i]["so_id"].ToString();
                                object[] p_500 = { so_id_500 };
                                // dt1 is reused as scratch here; only its first row is read.
                                dt1 = dbsql.Fdt_LKE(p_500, rpt_kieu1);
                                // The row is added before any lookup can fail, so a failure
                                // further on leaves a partly filled row in dt1_500.
                                dt1_500.Rows.Add();
                                dt1_500.Rows[i_500][0] = dt1.Rows[0]["nguoi_nhan"];
                                dt1_500.Rows[i_500][1] = dt1.Rows[0]["dchi"];
                                dt1_500.Rows[i_500][2] = dt1.Rows[0]["so_hieu"];
                                dt1_500.Rows[i_500][3] = dt1.Rows[0]["ghi_chu"];
                                // The second and third slots are filled only when those selected
                                // rows exist; with no second shipment all eight slot columns are
                                // blanked, while a missing third alone leaves its four columns
                                // unset.
                                if ((i + 1) < dt1_i.Rows.Count)
                                {
                                    so_id2_500 = dt1_i.Rows[i + 1]["so_id"].ToString();
                                    object[] p2_500 = { so_id2_500 };
                                    DataTable dt2_500 = dbsql.Fdt_LKE(p2_500, rpt_kieu1);
                                    dt1_500.Rows[i_500][4] = dt2_500.Rows[0]["nguoi_nhan"];
                                    dt1_500.Rows[i_500][5] = dt2_500.Rows[0]["dchi"];
                                    dt1_500.Rows[i_500][6] = dt2_500.Rows[0]["so_hieu"];
                                    dt1_500.Rows[i_500][7] = dt2_500.Rows[0]["ghi_chu"];
                                }
                                else
                                {
                                    dt1_500.Rows[i_500][4] = "";
                                    dt1_500.Rows[i_500][5] = "";
                                    dt1_500.Rows[i_500][6] = "";
                                    dt1_500.Rows[i_500][7] = "";
                                    dt1_500.Rows[i_500][8] = "";
                                    dt1_500.Rows[i_500][8] = "";
                                    dt1_500.Rows[i_500][9] = "";
                                    dt1_500.Rows[i_500][10] = "";
                                    dt1_500.Rows[i_500][11] = "";
                                }
                                if ((i + 2) < dt1_i.Rows.Count)
                                {
                                    string so_id3_500 = dt1_i.Rows[i + 2]["so_id"].ToString();
                                    object[] p3_500 = { so_id3_500 };
                                    DataTable dt3_500 = dbsql.Fdt_LKE(p3_500, rpt_kieu1);
                                    dt1_500.Rows[i_500][8] = dt3_500.Rows[0]["nguoi_nhan"];
                                    dt1_500.Rows[i_500][9] = dt3_500.Rows[0]["dchi"];
                                    dt1_500.Rows[i_500][10] = dt3_500.Rows[0]["so_hieu"];
                                    dt1_500.Rows[i_500][11] = dt3_500.Rows[0]["ghi_chu"];
                                }
                                // The advance sits inside the try, so when a lookup fails the next
                                // pass starts just one row later instead of three.
                                i = i + 2;
                                i_500++;
                            }
                            catch (Exception)
                            {
                            }
                            // After a full pass i has reached 2, 5, 8 and so on; (i + 1) % 24 is
                            // zero at i = 23, so with no failed lookups a batch of eight rows,
                            // that is 24 shipments, is flushed every eighth pass.
                            if ((i + 1) % 24 == 0)
                            {
                                try
                                {
                                    // Every path names its table TSO before wrapping it. The Copy
                                    // lets dt1_500 be cleared and refilled afterwards without
                                    // emptying the DataSet already handed to a report, and avoids
                                    // adding one DataTable to two DataSets, which ADO.NET rejects.
                                    dt1_500.TableName = "TSO";
                                    DataSet ds_exc_500 = new DataSet();
                                    ds_exc_500.Tables.Add(dt1_500.Copy());
                               
                                    string ten_mau = "phieu_thu_500_5";
                                    if (b_kieu == "xem")
                                    { BC_KT bc = new BC_KT(ds_exc_500, ten_mau + ".rpt", ""); bc.Show(); }
                                    else
                                    {
                                        // In this branch b_kieu is always "X", so a batch is
                                        // exported to PDF when a5_ttiep is "C" and otherwise sent
                                        // to the chosen printer by name.
                                        if (a5_ttiep == "C" & b_kieu == "X")
                                        {
                                            // Listed units and "pdf" templates get a path inside
                                            // the run's stamp folder with "_ghep_" in the name;
                                            // other units get a flat path without the stamp.
                                            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330" || nsd.ma_dvi == "743" || nsd.ma_dvi == "740" || nsd.ma_dvi == "930" || nsd.ma_dvi == "550" || nsd.ma_dvi == "830" || nsd.ma_dvi == "831"|| nsd.ma_dvi == "500" || kieu_xem == "pdf")
                                            { files.Add(@"C:\PDF\" + ngay_in_giong + @"\" + ten_mau + "_ghep_" + so_kh500 + ".pdf"); }
                                            else { files.Add(@"C:\PDF\" + ten_mau + "_" + so_kh500 + ".pdf"); }

                                            // The listed units export the "_ghep" report variant,
                                            // passing rpt by ref and the run stamp; other units
                                            // export the plain template.
                                            if (nsd.ma_dvi == "330" || nsd.ma_dvi == "200" || nsd.ma_dvi == "743" || nsd.ma_dvi == "740" || nsd.ma_dvi == "930" || nsd.ma_dvi == "550" || nsd.ma_dvi == "830" || nsd.ma_dvi == "831"|| nsd.ma_dvi == "500" || kieu_xem == "pdf")
                                            {
                                                try
                                                {
                                                    if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330" || nsd.ma_dvi == "500")//1 liên rồi bill m5
                                                    {
                                                        BC_KT_PDF bc = new BC_KT_PDF(ds_exc_500, ten_mau + "_ghep.rpt", "1000", gobal_ten_file, so_kh500, ref rpt, ngay_in_giong);
                                                    }
                                                    else
                                                    { BC_KT_PDF bc = new BC_KT_PDF(ds_exc_500, ten_mau + "_ghep.rpt", "1000", gobal_ten_file, so_kh500, ref rpt, ngay_in_giong); }
                                                }
                                                catch (Exception ep)
                                                {
                                                    // A failed export stops the whole method, so later
                                                    // batches and the leftover rows are not produced.
                                                    System.Windows.Forms.MessageBox.Show("Lỗi: báo cáo ");
                                                    return;
                                                }
                                            
                                               
                                            }
                                            else { BC_KT_PDF bc = new BC_KT_PDF(ds_exc_500, ten_mau + ".rpt", "1000", gobal_ten_file, so_kh500); }
                                        }
                                        else
                                        {
                                                // Non-PDF output: one copy of the batch to the
                                                // printer named by gobal_ten_file.
                                                BC_KT_printname bc = new BC_KT_printname(ds_exc_500, ten_mau + ".rpt", "1", gobal_ten_file);
                                        }
                                    }
                                    // Resetting both the rows and i_500 lets the next batch start
                                    // again at row 0 of the same table.
                                    dt1_500.Rows.Clear(); i_500 = 0;
                                }
                                catch (Exception)
                                { }
                            }
                        }
                        // Flushes the last partial batch: 30 shipments give ten passes, one batch
                        // of eight rows inside the loop and the remaining two rows here.
                        if (dt1_500.Rows.Count > 0)
                        {
                            ReportDocument rpt = new ReportDocument();
                            try
                            {
                                dt1_500.TableName = "TSO";
                                DataSet ds_exc_500 = new DataSet();
                                ds_exc_500.Tables.Add(dt1_500.Copy());

                                string ten_mau = "phieu_thu_500_5";
                                if (b_kieu == "xem")
                                { BC_KT bc = new BC_KT(ds_exc_500, ten_mau + ".rpt", ""); bc.Show(); }
                                else
                                {
                                    if (a5_ttiep == "C" & b_kieu == "X")
                                    {
                                        if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330" || nsd.ma_dvi == "743" || nsd.ma_dvi == "740" || nsd.ma_dvi == "930" || nsd.ma_dvi == "550" || nsd.ma_dvi == "830" || nsd.ma_dvi == "831" || nsd.ma_dvi == "500" || kieu_xem == "pdf")
                                        { files.Add(@"C:\PDF\" + ngay_in_giong + @"\" + ten_mau + "_ghep_" + so_kh500 + ".pdf"); }
                                        else { files.Add(@"C:\PDF\" + ten_mau + "_" + so_kh500 + ".pdf"); }

                                        if (nsd.ma_dvi == "330" || nsd.ma_dvi == "200" || nsd.ma_dvi == "743" || nsd.ma_dvi == "740" || nsd.ma_dvi == "930" || nsd.ma_dvi == "550" || nsd.ma_dvi == "830" || nsd.ma_dvi == "831" || nsd.ma_dvi == "500" || kieu_xem == "pdf")
                                        {
                                            try
                                            {
                                                if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330" || nsd.ma_dvi == "500")//1 liên rồi bill m5
                                                {
                                                    // Same export as inside the loop, but the using
                                                    // blocks dispose each BC_KT_PDF right after it is
                                                    // built, which requires BC_KT_PDF to implement
                                                    // IDisposable.
                                                    using (BC_KT_PDF bc = new BC_KT_PDF(ds_exc_500, ten_mau + "_ghep.rpt", "1000", gobal_ten_file, so_kh500, ref rpt, ngay_in_giong)) { }
                                                }
                                                else
                                                {
                                                    using (BC_KT_PDF bc = new BC_KT_PDF(ds_exc_500, ten_mau + "_ghep.rpt", "1000", gobal_ten_file, so_kh500, ref rpt, ngay_in_giong)) { }
                                                }
                                            }
                                            catch (Exception ep)
                                            {
                                                System.Windows.Forms.MessageBox.Show("Lỗi: báo cáo ");
                                                return;
                                            }
                                        }
                                        else { BC_KT_PDF bc = new BC_KT_PDF(ds_exc_500, ten_mau + ".rpt", "1000", gobal_ten_file, so_kh500); }
                                    }
                                    else
                                    {
                                        BC_KT_printname bc = new BC_KT_printname(ds_exc_500, ten_mau + ".rpt", "1", gobal_ten_file);
                                    }
                                }
                                
                                dt1_500.Rows.Clear(); i_500 = 0;
                            }
                            catch (Exception) { }
            


                        }

                    }
                    else
                    {
                        // List-wide merge: every selected so_id goes to the database in one call
                        // as XML, instead of one query per shipment.
                        DataTable dt_id2 = dt1_i.Copy();
                        // bang.P_BO_COT is called with the so_id column name and 1, and the table
                        // is renamed "bp" before bang.bang_xml serializes it; the resulting string
                        // is the only parameter of CPN_PHIEU_THU_DS.
                        bang.P_BO_COT(ref dt_id2, new string[] { "so_id" }, 1);
                        dt_id2.TableName = "bp";
                        string ds_xml = bang.bang_xml(dt_id2);
                        object[] p2_i = { ds_xml };
                        string rpt_kieu = "CPN_PHIEU_THU_DS";
                        DataTable dt1_exc = dbsql.Fdt_LKE(p2_i, rpt_kieu);
                        dt1_exc.TableName = "TSO";
                        string ten_mau = "phieu_thu";
                           
                        try
                        {
                            // The template name comes from the PBP_KIEU_BC row for "PHIEU_THU"; if
                            // that lookup fails ten_mau stays "phieu_thu" and kieu_bc keeps its
                            // value, and a missing "kieu" column alone resets kieu_bc to empty.
                            DataTable ten_bc = dbsql.Fdt_LKE((object)"PHIEU_THU", "PBP_KIEU_BC");
                            ten_mau = ten_bc.Rows[0]["ten_bc"].ToString();
                            try
                            {
                                kieu_bc = ten_bc.Rows[0]["kieu"].ToString();
                            }
                            catch
                            { kieu_bc = ""; }
                              
                              
                        }
                        catch { }
                        
                        // A hidden mau_in adds no suffix; otherwise any template N other than 0
                        // appends "_N", so "phieu_thu" with index 2 becomes "phieu_thu_2".
                        if (mau_in.Visible)
                        {
                            string m862 = mau_in.SelectedIndex.ToString();
                            if (mau_in.SelectedIndex != 0)
                            {
                                ten_mau = ten_mau + "_" + mau_in.SelectedIndex;
                            }
                        }
                        // For QR templates only an empty qr_code column is added on this path; no
                        // values are filled into it here.
                        if (kieu_bc == "qrcode")
                        {
                            dt1_exc.Columns.Add("qr_code");
                            
                              }
                        // The table, the template name and the literal "2_bill_khac" go to
                        // lenh.XuatVaGhepPdf, which ends this branch.
                        lenh.XuatVaGhepPdf(dt1_exc, ten_mau, "2_bill_khac");
                    }
                }
                else//bill thường
                {
                    // int.Parse runs outside any try, so so_in must hold an integer here. For unit
                    // 550 with three or more copies, each shipment is listed twice and printed
                    // once: rows A, B become A, A, B, B with so_bill_i "1".
                    if (int.Parse(so_bill_i.ToString()) >= 3 && nsd.ma_dvi == "550")
                    {
                        DataTable dt1_550 = dt1_i;
                        // Clone copies only the columns, so the loop can add rows to an empty
                        // table of the same shape.
                        dt1_550 = dt1_i.Clone();
                        int r1 = dt1_i.Rows.Count;
                        for (int i = 0; i < r1; i++)
                        {
                            DataRow dtRow = dt1_i.Rows[i];
                            dt1_550.Rows.Add(dtRow.ItemArray);
                            dt1_550.Rows.Add(dtRow.ItemArray);
                        }
                        dt1_i = dt1_550;
                        so_bill_i = "1";
                    }
                    // Same three-per-row batching as in the merged-PDF branch. Unit 500 in "X"
                    // mode always takes that branch, so this copy is reached only outside "X" mode
                    // and its batches are previewed for "xem" or printed by name.
                    if (nsd.ma_dvi == "500" && mau_in.SelectedIndex.ToString() == "5") //in mẫu 3 liên
                    {
                        string so_kh500 = "";
                        DataTable dt1_500 = new DataTable();
                        dt1_500.Columns.Add("nguoinhan");
                        dt1_500.Columns.Add("diachi");
                        dt1_500.Columns.Add("sohieu");
                        dt1_500.Columns.Add("ghichu");
                        dt1_500.Columns.Add("nguoinhan_1");
                        dt1_500.Columns.Add("diachi_1");
                        dt1_500.Columns.Add("sohieu_1");
                        dt1_500.Columns.Add("ghichu_1");
                        dt1_500.Columns.Add("nguoinhan_2");
                        dt1_500.Columns.Add("diachi_2");
                        dt1_500.Columns.Add("sohieu_2");
                        dt1_500.Columns.Add("ghichu_2");
                        int i_500 = 0;
                        string so_id_500 = "";
                        string so_id2_500 = "";
                        string rpt_kieu1 = "cpn_phieu_thu_tem";
                       
                            // Passes again start at 0, 3, 6 and so on, and a full batch of 24
                            // shipments is flushed when i reaches 23.
                            for (int i = 0; i < dt1_i.Rows.Count; i++)
                            {
                            try
                            {
                                so_id_500 = dt1_i.Rows[i]["so_id"].ToString();
                                object[] p_500 = { so_id_500 };
                                dt1 = dbsql.Fdt_LKE(p_500, rpt_kieu1);
                                dt1_500.Rows.Add();
                                dt1_500.Rows[i_500][0] = dt1.Rows[0]["nguoi_nhan"];
                                dt1_500.Rows[i_500][1] = dt1.Rows[0]["dchi"];
                                dt1_500.Rows[i_500][2] = dt1.Rows[0]["so_hieu"];
                                dt1_500.Rows[i_500][3] = dt1.Rows[0]["ghi_chu"];
                                if ((i + 1) < dt1_i.Rows.Count)
                                {
                                    so_id2_500 = dt1_i.Rows[i + 1]["so_id"].ToString();
                                    object[] p2_500 = { so_id2_500 };
                                    DataTable dt2_500 = dbsql.Fdt_LKE(p2_500, rpt_kieu1);
                                    dt1_500.Rows[i_500][4] = dt2_500.Rows[0]["nguoi_nhan"];
                                    dt1_500.Rows[i_500][5] = dt2_500.Rows[0]["dchi"];
                                    dt1_500.Rows[i_500][6] = dt2_500.Rows[0]["so_hieu"];
                                    dt1_500.Rows[i_500][7] = dt2_500.Rows[0]["ghi_chu"];
                                }
                                else
                                {
                                    dt1_500.Rows[i_500][4] = "";
                                    dt1_500.Rows[i_500][5] = "";
                                    dt1_500.Rows[i_500][6] = "";
                                    dt1_500.Rows[i_500][7] = "";
                                    dt1_500.Rows[i_500][8] = "";
                                    dt1_500.Rows[i_500][8] = "";
                                    dt1_500.Rows[i_500][9] = "";
                                    dt1_500.Rows[i_500][10] = "";
                                    dt1_500.Rows[i_500][11] = "";
                                }
                                if ((i + 2) < dt1_i.Rows.Count)
                                {
                                    string so_id3_500 = dt1_i.Rows[i + 2]["so_id"].ToString();
                                    object[] p3_500 = { so_id3_500 };
                                    DataTable dt3_500 = dbsql.Fdt_LKE(p3_500, rpt_kieu1);
                                    dt1_500.Rows[i_500][8] = dt3_500.Rows[0]["nguoi_nhan"];
                                    dt1_500.Rows[i_500][9] = dt3_500.Rows[0]["dchi"];
                                    dt1_500.Rows[i_500][10] = dt3_500.Rows[0]["so_hieu"];
                                    dt1_500.Rows[i_500][11] = dt3_500.Rows[0]["ghi_chu"];
                                }
                                i = i + 2;
                                i_500++;
                                   
                                }
                            catch (Exception)
                            {
                            }
                            if ((i + 1) % 24 == 0)
                                {
                                        try
                                        {
                                            dt1_500.TableName = "TSO";
                                            DataSet ds_exc_500 = new DataSet();
                                            ds_exc_500.Tables.Add(dt1_500.Copy());
                                            string ten_mau = "phieu_thu_500_5";
                                            if (b_kieu == "xem")
                                            { BC_KT bc = new BC_KT(ds_exc_500, ten_mau + ".rpt", ""); bc.Show(); }
                                            else
                                            {
                                                if (a5_ttiep == "C" & b_kieu == "X")
                                                {
                                                    // The unit list here is shorter than in the
                                                    // merged-PDF branch: only 200, 330 and 743 get
                                                    // "_ghep_", and no stamp folder is used.
                                                    if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330" || nsd.ma_dvi == "743")
                                                    { files.Add(@"C:\PDF\" + ten_mau + "_ghep_" + so_kh500 + ".pdf"); }
                                                    else { files.Add(@"C:\PDF\" + ten_mau + "_" + so_kh500 + ".pdf"); }

                                                    // The copy argument passed to BC_KT_PDF is "1"
                                                    // inside the loop and "1000" for the leftover batch
                                                    // below.
                                                    if (nsd.ma_dvi == "330" || nsd.ma_dvi == "200" || nsd.ma_dvi == "743")
                                                    { BC_KT_PDF bc = new BC_KT_PDF(ds_exc_500, ten_mau + "_ghep.rpt", "1000", gobal_ten_file, so_kh500); }
                                                    else { BC_KT_PDF bc = new BC_KT_PDF(ds_exc_500, ten_mau + ".rpt", "1", gobal_ten_file, so_kh500); }
                                                }
                                                else
                                                {
                                                    BC_KT_printname bc = new BC_KT_printname(ds_exc_500, ten_mau + ".rpt", "1", gobal_ten_file);
                                                }
                                            }
                                            dt1_500.Rows.Clear(); i_500 = 0;
                                        }
                                        catch (Exception)
                                        { }
                                }
                        }
                        // The leftover batch is handled as in the loop, without the using blocks
                        // or a ReportDocument.
                        if (dt1_500.Rows.Count > 0)
                        {
                            try
                            {
                                dt1_500.TableName = "TSO";
                                DataSet ds_exc_500 = new DataSet();
                                ds_exc_500.Tables.Add(dt1_500.Copy());
                                string ten_mau = "phieu_thu_500_5";
                                if (b_kieu == "xem")
                                { BC_KT bc = new BC_KT(ds_exc_500, ten_mau + ".rpt", ""); bc.Show(); }
                                else
                                {
                                    if (a5_ttiep == "C" & b_kieu == "X")
                                    {
                                        if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330" || nsd.ma_dvi == "743")
                                        { files.Add(@"C:\PDF\" + ten_mau + "_ghep_" + so_kh500 + ".pdf"); }
                                        else { files.Add(@"C:\PDF\" + ten_mau + "_" + so_kh500 + ".pdf"); }

                                        if (nsd.ma_dvi == "330" || nsd.ma_dvi == "200" || nsd.ma_dvi == "743")
                                        { BC_KT_PDF bc = new BC_KT_PDF(ds_exc_500, ten_mau + "_ghep.rpt", "1000", gobal_ten_file, so_kh500); }
                                        else { BC_KT_PDF bc = new BC_KT_PDF(ds_exc_500, ten_mau + ".rpt", "1000", gobal_ten_file, so_kh500); }
                                    }
                                    else
                                    {
                                        BC_KT_printname bc = new BC_KT_printname(ds_exc_500, ten_mau + ".rpt", "1", gobal_ten_file);
                                    }
                                }
                                dt1_500.Rows.Clear(); i_500 = 0;
                            }
                            catch (Exception)
                            { }
                        }
                    }
                    else
                    {
                        // Default per-shipment path: one query, one report and one output per
                        // selected row; a failure anywhere in a row's body skips just that row.
                        for (int i = 0; i < dt1_i.Rows.Count; i++)
                        {
                            try
                            {
                                // so_hieu from the selected row feeds the QR code and file names;
                                // so_id keys the CPN_PHIEU_THU query.
                                string so_hieu = dt1_i.Rows[i]["so_hieu"].ToString();
                                string so_id = dt1_i.Rows[i]["so_id"].ToString();
                                object[] p_i = { so_id };
                                string rpt_kieu = "CPN_PHIEU_THU";
                                dt1 = dbsql.Fdt_LKE(p_i, rpt_kieu);
                                dt1.TableName = "TSO";
                                string ten_mau = "phieu_thu";
                              
                                try
                                {
                                    // The PBP_KIEU_BC lookup repeats for every row. kieu_bc is
                                    // declared outside the loop, so when the whole lookup fails it
                                    // keeps the previous row's value.
                                    DataTable ten_bc = dbsql.Fdt_LKE((object)"PHIEU_THU", "PBP_KIEU_BC");
                                    ten_mau = ten_bc.Rows[0]["ten_bc"].ToString();
                                    try
                                   {
                                    kieu_bc = ten_bc.Rows[0]["kieu"].ToString();
                                   }
                                  catch
                                  { kieu_bc = ""; }
                                }
                                catch { }
                                // QR templates get a qr_code column filled on the first row from
                                // sz.qrcode_cpn with the unit and the selected so_hieu; a failure
                                // there stores an empty string and the row still prints.
                                if (kieu_bc == "qrcode")
                                {
                                    dt1.Columns.Add("qr_code");
                                        try
                                        {
                                            ma_qr = sz.qrcode_cpn(nsd.ma_dvi, so_hieu);
                                        }
                                        catch
                                        {
                                            ma_qr = "";
                                        }
                                        dt1.Rows[0]["qr_code"] = ma_qr;
                                    }
                                // Unit 682 replaces tien_chu with what chuyen.Fs_SO_CHU returns
                                // for "VND", its current text and "đồng".
                                if (nsd.ma_dvi == "682")
                                {
                                    dt1.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt1.Rows[0]["tien_chu"].ToString(), "đồng");
                                }
                                 // Extra tables added before dt1 come first in ds_exc, so for
                                 // units 540 and 450 the TSO table may not be Tables[0].
                                 DataSet ds_exc = new DataSet();
                                // Unit 540 template 1 adds a CPN_INVOICE table for the grid's
                                // active row, not for the row of this pass; an empty result or any
                                // failure adds nothing.
                                if (nsd.ma_dvi == "540" & mau_in.SelectedIndex==1)
                                {
                                    try
                                    {
                                        string so_id_540 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] p_i540 = { so_id_540 };
                                        DataTable dt_i540 = dbsql.Fdt_LKE(p_i540, "CPN_INVOICE");
                                        if (dt_i540.Rows.Count > 0)
                                        { ds_exc.Tables.Add(dt_i540.Copy()); }
                                    }
                                    catch { }
                            
                                }
                                // Unit 450 always adds the CPN_SK_XEM rows for the current so_id;
                                // this call has no inner try, so a failure skips the whole
                                // shipment.
                                if (nsd.ma_dvi == "450")
                                {
                                    object[] p_450 = { so_id };
                                    DataTable dt_450 = dbsql.Fdt_LKE(p_450, "CPN_SK_XEM");
                                    ds_exc.Tables.Add(dt_450.Copy());
                                }
                            
                                // Unit 631 template 2 prints phong in place of so_hieu, with
                                // barcode set to phong wrapped in asterisks.
                                if(nsd.ma_dvi == "631")
                                {
                                    string mau631 = mau_in.SelectedIndex.ToString();
                                    if(mau631=="2")
                                    {
                                        dt1.Rows[0]["so_hieu"] = dt1.Rows[0]["phong"].ToString();
                                        dt1.Rows[0]["barcode"] = "*" + dt1.Rows[0]["phong"].ToString() + "*";
                                    }
                                }
                                // For these units, or when code_128 is "1", each row's barcode
                                // becomes GetCode128B of the upper-cased so_hieu; for 631 template
                                // 2 with code "1", that so_hieu is already phong, so the asterisk
                                // form is replaced.
                                if(nsd.ma_dvi == "550"||nsd.ma_dvi == "430" || nsd.ma_dvi == "431"||nsd.ma_dvi == "330"||nsd.ma_dvi == "802"|| code=="1")
                                {
                                    for (int iii = 0; iii < dt1.Rows.Count; iii++)
                                    {
                                        string so_hieu_code = dt1.Rows[iii]["so_hieu"].ToString().ToUpper();
                                        string code128 = "";
                                        code128 = GetCode128B(so_hieu_code);
                                        dt1.Rows[iii]["barcode"] = code128;
                                    }
                                }
                                // The copy is taken now; changes made to dt1 after this point,
                                // such as the repeated 631 replacement below, do not reach ds_exc.
                                ds_exc.Tables.Add(dt1.Copy());
                                // Same "_N" suffix rule as the list-wide branch, applied per row.
                                if (mau_in.Visible)
                                {
                                    string mau862 = mau_in.SelectedIndex.ToString();
                                    if (mau_in.SelectedIndex != 0)
                                    {
                                        ten_mau = ten_mau + "_" + mau_in.SelectedIndex;
                                    }
                                }
                                // Any non-zero 631 template replaces the name outright with
                                // "phieu_thu_631_1", discarding the suffix just added.
                                if (nsd.ma_dvi == "631")
                                {
                                    string mau631 = mau_in.SelectedIndex.ToString();
                                    if (mau631 == "2")
                                    {
                                        dt1.Rows[0]["so_hieu"] = dt1.Rows[0]["phong"].ToString();
                                        dt1.Rows[0]["barcode"] = "*" + dt1.Rows[0]["phong"].ToString() + "*";
                                    }
                                    if (mau631 != "0")
                                    {
                                        ten_mau = "phieu_thu_631_1";
                                    }
                                }
                                // Units 250 to 255 always use "phieu_thu_250_1", overriding every
                                // earlier name choice.
                                if (nsd.ma_dvi == "250"|| nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255" )

                                {
                                    ten_mau = "phieu_thu_250_1";
                                }
                                // so_bill_i is compared as text, so only exactly "2" selects the
                                // 802 template.
                                if (nsd.ma_dvi == "802" & so_bill_i == "2")
                                {
                                    ten_mau = "phieu_thu_802_1";
                                }
                                // Preview opens a BC_KT window with an empty copy argument; all
                                // other values print or export.
                                if (b_kieu == "xem")
                                { BC_KT bc = new BC_KT(ds_exc, ten_mau + ".rpt", ""); bc.Show(); }
                                else
                                {

                                    // Unit 210 prints by printer name, first counting the
                                    // CPN_SK_XEM rows of the grid's active row into a new so_kien
                                    // column on the first table; any failure here prints nothing
                                    // for this row.
                                    if (nsd.ma_dvi == "210")
                                    {
                                        try
                                        {
                                            string so_id_210 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                            object[] p_i210 = { so_id_210 };
                                            DataTable dt_i210 = dbsql.Fdt_LKE(p_i210, "CPN_SK_XEM");
                                            if (dt_i210.Rows.Count > 0)
                                            {
                                                ds_exc.Tables[0].Columns.Add("so_kien");
                                                ds_exc.Tables[0].Rows[0]["so_kien"] = dt_i210.Rows.Count;
                                                BC_KT_printname bc_210 = new BC_KT_printname(ds_exc, ten_mau + ".rpt", so_bill_i, gobal_ten_file);
                                            }
                                            else
                                            {
                                                // Without rows, so_kien is added as empty only for
                                                // the template named exactly "PHIEU_THU_210_1"; the
                                                // string comparison is case-sensitive.
                                                if (ten_mau == "PHIEU_THU_210_1")
                                                {
                                                    ds_exc.Tables[0].Columns.Add("so_kien");
                                                    ds_exc.Tables[0].Rows[0]["so_kien"] = "";
                                                }
                                                BC_KT_printname bc_210 = new BC_KT_printname(ds_exc, ten_mau + ".rpt", so_bill_i, gobal_ten_file);
                                            }
                                       
                                        }
                                        catch { }

                                    }
                                    else
                                    {
                                        // A unit reaching this in "X" mode is outside the
                                        // merged-PDF list with a kieu_xem other than "pdf"; with
                                        // a5_ttiep "C" it exports one PDF per shipment named with
                                        // so_hieu, otherwise so_bill_i copies go to the chosen
                                        // printer.
                                        if (a5_ttiep == "C" & b_kieu == "X")
                                        {
                                            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330" || nsd.ma_dvi == "743" || nsd.ma_dvi == "500")
                                            { files.Add(@"C:\PDF\" + ten_mau + "_ghep_" + so_hieu + ".pdf"); }
                                            else { files.Add(@"C:\PDF\" + ten_mau + "_" + so_hieu + ".pdf"); }

                                            if (nsd.ma_dvi == "330" || nsd.ma_dvi == "200" || nsd.ma_dvi == "743" || nsd.ma_dvi == "500")
                                            { BC_KT_PDF bc = new BC_KT_PDF(ds_exc, ten_mau + "_ghep.rpt", "1000", gobal_ten_file, so_hieu); }
                                            else { BC_KT_PDF bc = new BC_KT_PDF(ds_exc, ten_mau + ".rpt", "1000", gobal_ten_file, so_hieu); }
                                        }
                                        else { BC_KT_printname bc = new BC_KT_printname(ds_exc, ten_mau + ".rpt", so_bill_i, gobal_ten_file); }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }



                }
            }
            else if (nsd.ma_dvi == "300")
            {
                // Unit 300 arrives here only when hoa_toc_tb ended as "K" and loai_in is not
                // "giong"; with template 0 the earlier rule sends it to the general path. Each
                // pass builds one page of up to four shipments.
                for (int i = 0; i < dt1_i.Rows.Count; i++)
                {
                    try
                    {
                        string so_id = dt1_i.Rows[i]["so_id"].ToString();
                        object[] p_i = { so_id };
                        // Slot queries run only for rows that exist, so with 6 selected rows the
                        // second page holds rows 4 and 5 and no suffixed columns are passed for
                        // its last two slots.
                        dt1 = dbsql.Fdt_LKE(p_i, "CPN_PHIEU_THU_300");
                        if ((i + 1) < dt1_i.Rows.Count)
                        {
                            string so_id2 = dt1_i.Rows[i + 1]["so_id"].ToString();
                            object[] p2_i = { so_id2 };
                            dt2 = dbsql.Fdt_LKE(p2_i, "CPN_PHIEU_THU_300");
                            // Renaming every column of the second shipment with "_1" (then "_2"
                            // and "_3" for the others) keeps the four copies' column names apart
                            // when bang.P_THEM_COL is given them with dt1.
                            for (int i1 = 0; i1 < dt2.Columns.Count; i1++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[i1].ColumnName.ToString(), dt2.Columns[i1].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt1, dt2, 0);
                        }
                        if ((i + 2) < dt1_i.Rows.Count)
                        {
                            string so_id3 = dt1_i.Rows[i + 2]["so_id"].ToString();
                            object[] p3_i = { so_id3 };
                            dt3 = dbsql.Fdt_LKE(p3_i, "CPN_PHIEU_THU_300");
                            for (int i2 = 0; i2 < dt3.Columns.Count; i2++)
                            {
                                bang.P_DOI_TENCOL(ref dt3, dt3.Columns[i2].ColumnName.ToString(), dt3.Columns[i2].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt1, dt3, 0);
                        }
                        if ((i + 3) < dt1_i.Rows.Count)
                        {
                            string so_id4 = dt1_i.Rows[i + 3]["so_id"].ToString();
                            object[] p4_i = { so_id4 };
                            dt4 = dbsql.Fdt_LKE(p4_i, "CPN_PHIEU_THU_300");
                            for (int i3 = 0; i3 < dt4.Columns.Count; i3++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[i3].ColumnName.ToString(), dt4.Columns[i3].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt1, dt4, 0);
                        }
                        // The body adds 3 and the loop adds 1, so pages start at rows 0, 4, 8 and
                        // so on.
                        i = i + 3;
                        dt1.TableName = "TSO";
                        DataSet ds_exc = new DataSet();
                        ds_exc.Tables.Add(dt1.Copy());
                        // Within this branch the unit is always 300, so the chain yields
                        // "phieu_thu_300_2"; a successful PHIEU_THU_2 lookup then overrides it.
                        string ten_mau = "phieu_thu_490";
                        if (nsd.ma_dvi == "490") { ten_mau = "phieu_thu_490"; }
                        else if (nsd.ma_dvi == "740") { ten_mau = "phieu_thu_740"; }
                        else if (nsd.ma_dvi == "741") { ten_mau = "phieu_thu_741"; }
                        else if (nsd.ma_dvi == "300") { ten_mau = "phieu_thu_300_2"; }

                        try
                        {
                            DataTable ten_bc = dbsql.Fdt_LKE((object)"PHIEU_THU_2", "PBP_KIEU_BC");
                            ten_mau = ten_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        // Printing here goes through BC_KT with "1" and does not use the printer
                        // chosen in the dialog.
                        if (b_kieu == "xem")
                        { BC_KT bc = new BC_KT(ds_exc, ten_mau + ".rpt", ""); bc.Show(); }
                        else
                        { BC_KT bc = new BC_KT(ds_exc, ten_mau + ".rpt", "1"); }

                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else if (nsd.ma_dvi == "930" & mau_in.SelectedIndex.ToString() == "1")
            {
                // Unit 930 template 1 comes here only when loai_in is "khac" and hoa_toc_tb is
                // "K", because 930 is absent from the exclusion list and otherwise stays in the
                // general path. Each pass builds one page of up to six shipments.
                for (int i = 0; i < dt1_i.Rows.Count; i++)
                {
                    try
                    {
                        string so_id = dt1_i.Rows[i]["so_id"].ToString();
                        object[] p_i = { so_id };
                        dt1 = dbsql.Fdt_LKE(p_i, "CPN_PHIEU_THU_930");
                        if ((i + 1) < dt1_i.Rows.Count)
                        {
                            string so_id2 = dt1_i.Rows[i + 1]["so_id"].ToString();
                            object[] p2_i = { so_id2 };
                            dt2 = dbsql.Fdt_LKE(p2_i, "CPN_PHIEU_THU_930");
                            // A slot is blanked (so_hieu, ten_kh and dchi set to a space, barcode
                            // emptied) only on a pass where the row count equals i + 5 and the
                            // count modulo 6 falls in that slot's set, which widens by one value
                            // for each later slot.
                            if (dt1_i.Rows.Count == (i + 5) && dt1_i.Rows.Count % 6 == 1)
                            {
                                dt2.Rows[0]["so_hieu"] = " "; dt2.Rows[0]["ten_kh"] = " "; dt2.Rows[0]["dchi"] = " "; dt2.Rows[0]["barcode"] = "";
                            }
                            // Suffixes "_1" to "_5" keep the six slots' columns apart, as in the
                            // unit 300 path.
                            for (int i1 = 0; i1 < dt2.Columns.Count; i1++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[i1].ColumnName.ToString(), dt2.Columns[i1].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt1, dt2, 0);
                        }
                        if ((i + 2) < dt1_i.Rows.Count)
                        {
                            string so_id3 = dt1_i.Rows[i + 2]["so_id"].ToString();
                            object[] p3_i = { so_id3 };
                            dt3 = dbsql.Fdt_LKE(p3_i, "CPN_PHIEU_THU_930");
                            if (dt1_i.Rows.Count == (i + 5) && (dt1_i.Rows.Count % 6 == 2 || dt1_i.Rows.Count % 6 == 1))
                            {
                                dt3.Rows[0]["so_hieu"] = " "; dt3.Rows[0]["ten_kh"] = " "; dt3.Rows[0]["dchi"] = " "; dt3.Rows[0]["barcode"] = "";
                            }
                            for (int i2 = 0; i2 < dt3.Columns.Count; i2++)
                            {
                                bang.P_DOI_TENCOL(ref dt3, dt3.Columns[i2].ColumnName.ToString(), dt3.Columns[i2].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt1, dt3, 0);
                        }
                        if ((i + 3) < dt1_i.Rows.Count)
                        {
                            string so_id4 = dt1_i.Rows[i + 3]["so_id"].ToString();
                            object[] p4_i = { so_id4 };
                            dt4 = dbsql.Fdt_LKE(p4_i, "CPN_PHIEU_THU_930");
                            if (dt1_i.Rows.Count == (i + 5) && (dt1_i.Rows.Count % 6 == 3 || dt1_i.Rows.Count % 6 == 2 || dt1_i.Rows.Count % 6 == 1))
                            {
                                dt4.Rows[0]["so_hieu"] = " "; dt4.Rows[0]["ten_kh"] = " "; dt4.Rows[0]["dchi"] = " "; dt4.Rows[0]["barcode"] = "";
                            }
                            for (int i3 = 0; i3 < dt4.Columns.Count; i3++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[i3].ColumnName.ToString(), dt4.Columns[i3].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt1, dt4, 0);
                        }
                        if ((i + 4) < dt1_i.Rows.Count)
                        {
                            string so_id5 = dt1_i.Rows[i + 4]["so_id"].ToString();
                            object[] p5_i = { so_id5 };
                            dt5 = dbsql.Fdt_LKE(p5_i, "CPN_PHIEU_THU_930");
                            if (dt1_i.Rows.Count == (i + 5) && (dt1_i.Rows.Count % 6 == 4 || dt1_i.Rows.Count % 6 == 3 || dt1_i.Rows.Count % 6 == 2 || dt1_i.Rows.Count % 6 == 1))
                            {
                                dt5.Rows[0]["so_hieu"] = " "; dt5.Rows[0]["ten_kh"] = " "; dt5.Rows[0]["dchi"] = " "; dt5.Rows[0]["barcode"] = "";
                            }
                            for (int i4 = 0; i4 < dt5.Columns.Count; i4++)
                            {
                                bang.P_DOI_TENCOL(ref dt5, dt5.Columns[i4].ColumnName.ToString(), dt5.Columns[i4].ColumnName.ToString() + "_4");
                            }
                            bang.P_THEM_COL(ref dt1, dt5, 0);
                        }
                        if ((i + 5) < dt1_i.Rows.Count)
                        {
                            string so_id6 = dt1_i.Rows[i + 5]["so_id"].ToString();
                            object[] p6_i = { so_id6 };
                            dt6 = dbsql.Fdt_LKE(p6_i, "CPN_PHIEU_THU_930");
                            if (dt1_i.Rows.Count == (i + 5) && (dt1_i.Rows.Count % 6 == 5 || dt1_i.Rows.Count % 6 == 4 || dt1_i.Rows.Count % 6 == 3 || dt1_i.Rows.Count % 6 == 2 || dt1_i.Rows.Count % 6 == 1))
                            {
                                dt6.Rows[0]["so_hieu"] = " "; dt6.Rows[0]["ten_kh"] = " "; dt6.Rows[0]["dchi"] = " "; dt6.Rows[0]["barcode"] = "";
                            }
                            for (int i5 = 0; i5 < dt6.Columns.Count; i5++)
                            {
                                bang.P_DOI_TENCOL(ref dt6, dt6.Columns[i5].ColumnName.ToString(), dt6.Columns[i5].ColumnName.ToString() + "_5");
                            }
                            bang.P_THEM_COL(ref dt1, dt6, 0);
                        }
                        // The body adds 5 and the loop adds 1, so pages start at 0, 6, 12; 8 rows
                        // give a page of six and a page of two.
                        i = i + 5;
                        dt1.TableName = "TSO";
                        DataSet ds_exc = new DataSet();
                        ds_exc.Tables.Add(dt1.Copy());
                        // Fixed template "phieu_thu_930_1", previewed or printed through BC_KT
                        // with "1", without the dialog's printer.
                        string ten_mau = "phieu_thu_930_1";
                        if (b_kieu == "xem")
                        { BC_KT bc = new BC_KT(ds_exc, ten_mau + ".rpt", ""); bc.Show(); }
                        else
                        { BC_KT bc = new BC_KT(ds_exc, ten_mau + ".rpt", "1"); }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else if (nsd.ma_dvi == "770" & mau_in.SelectedIndex.ToString() == "2")//tram trong
            {
                // Unit 770 template 2 reaches this only under the same loai_in "khac" and
                // hoa_toc_tb "K" conditions as 930. The row count is padded to a multiple of four
                // so the last page has four slots: a remainder of 3 adds one copy of the last row,
                // 2 adds two.
                int i_tramtrong = dt1_i.Rows.Count % 4;
                if (i_tramtrong == 3)
                {
                    DataRow dtRow = dt1_i.Rows[dt1_i.Rows.Count - 1];
                    dt1_i.Rows.Add(dtRow.ItemArray);
                    }
                if (i_tramtrong == 2)
                    {
                    DataRow dtRow = dt1_i.Rows[dt1_i.Rows.Count - 1];
                    dt1_i.Rows.Add(dtRow.ItemArray);
                    dt1_i.Rows.Add(dtRow.ItemArray);
                    }
                // With a remainder of 1 the last selected row itself has its display fields set to
                // a space, then three copies are added. so_id is untouched and is the only field
                // read below, so each padding row queries the same shipment; 5 rows become 8.
                if (i_tramtrong == 1)
                {
                    DataRow dtRow = dt1_i.Rows[dt1_i.Rows.Count - 1];
                    dtRow["so_hieu"] = " ";
                    dtRow["dchi"] = " ";
                    dtRow["ma_kh"] = " ";
                    dtRow["loai_bp"] = " ";
                    dtRow["tinh"] = " ";
                    dtRow["kluong"] = " ";
                    dtRow["cod"] = " ";
                    dt1_i.Rows.Add(dtRow.ItemArray);
                    dt1_i.Rows.Add(dtRow.ItemArray);
                    dt1_i.Rows.Add(dtRow.ItemArray);
                }
                //
                for (int i = 0; i < dt1_i.Rows.Count; i++)
                {
                    // Each pass builds one page of four shipments from CPN_PHIEU_THU, with
                    // suffixes "_1" to "_3" on the second to fourth.
                    try
                    {
                        string so_id = dt1_i.Rows[i]["so_id"].ToString();
                        object[] p_i = { so_id };
                        dt1 = dbsql.Fdt_LKE(p_i, "CPN_PHIEU_THU");
                        if ((i + 1) < dt1_i.Rows.Count)
                        {
                            string so_id2 = dt1_i.Rows[i + 1]["so_id"].ToString();
                            object[] p2_i = { so_id2 };
                            dt2 = dbsql.Fdt_LKE(p2_i, "CPN_PHIEU_THU");
                            // After padding, the last page starts at i = count − 4, the only pass
                            // where these tests can hold; i_tramtrong is the remainder before
                            // padding. For 5 rows slots 1 to 3 are blanked, for 6 rows slots 2 and
                            // 3, for 7 rows slot 3, so only real shipments show.
                            if (dt1_i.Rows.Count == (i + 4) && (i_tramtrong == 1))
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
                                for (int i1 = 0; i1 < dt2.Columns.Count; i1++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[i1].ColumnName.ToString(), dt2.Columns[i1].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt1, dt2, 0);
                        }
                        if ((i + 2) < dt1_i.Rows.Count)
                        {
                            string so_id3 = dt1_i.Rows[i + 2]["so_id"].ToString();
                            object[] p3_i = { so_id3 };
                            dt3 = dbsql.Fdt_LKE(p3_i, "CPN_PHIEU_THU");
                            if (dt1_i.Rows.Count == (i + 4) && (i_tramtrong == 2 || i_tramtrong == 1))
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
                            for (int i2 = 0; i2 < dt3.Columns.Count; i2++)
                            {
                                bang.P_DOI_TENCOL(ref dt3, dt3.Columns[i2].ColumnName.ToString(), dt3.Columns[i2].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt1, dt3, 0);
                        }
                        if ((i + 3) < dt1_i.Rows.Count)
                        {
                            string so_id4 = dt1_i.Rows[i + 3]["so_id"].ToString();
                            object[] p4_i = { so_id4 };
                            dt4 = dbsql.Fdt_LKE(p4_i, "CPN_PHIEU_THU");
                            if (dt1_i.Rows.Count == (i + 4) && (i_tramtrong == 3 || i_tramtrong == 2 || i_tramtrong == 1))
                            {
                                dt4.Rows[0]["so_hieu"] = " ";
                                dt4.Rows[0]["dchi"] = " ";
                                dt4.Rows[0]["ma_kh"] = " ";
                                dt4.Rows[0]["tinh_nhan"] = " ";
                                dt4.Rows[0]["kluong"] = "0";
                                dt4.Rows[0]["dchi_gui"] = " ";
                                dt4.Rows[0]["barcode"] = "";
                                dt4.Rows[0]["ghi_chu"] = "";
                                dt4.Rows[0]["ngay_ht"] = "";
                                dt4.Rows[0]["cod"] = "0";
                                dt4.Rows[0]["gio_gui"] = "";
                                dt4.Rows[0]["ten_nhan"] = "";
                                dt4.Rows[0]["dthoai_nhan"] = "";
                            }
                            for (int i3 = 0; i3 < dt4.Columns.Count; i3++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[i3].ColumnName.ToString(), dt4.Columns[i3].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt1, dt4, 0);
                        }
                        // The body adds 3 and the loop adds 1, so pages start at 0, 4, 8 and so
                        // on.
                        i = i + 3;
                        dt1.TableName = "TSO";
                        DataSet ds_exc = new DataSet();
                        ds_exc.Tables.Add(dt1.Copy());
                        // None of the listed units is 770, so the chain keeps "phieu_thu_490"
                        // unless the PHIEU_THU_2 lookup succeeds; the suffix step then always
                        // appends "_2", giving "phieu_thu_490_2" when the lookup fails.
                        string ten_mau = "phieu_thu_490";
                        if (nsd.ma_dvi == "490"||nsd.ma_dvi == "491") { ten_mau = "phieu_thu_490"; }
                        else if (nsd.ma_dvi == "740") { ten_mau = "phieu_thu_740"; }
                        else if (nsd.ma_dvi == "741") { ten_mau = "phieu_thu_741"; }
                        else if (nsd.ma_dvi == "743") { ten_mau = "phieu_thu_743"; }
                        else if (nsd.ma_dvi == "300") { ten_mau = "phieu_thu_300_2"; }

                        try
                        {
                            DataTable ten_bc = dbsql.Fdt_LKE((object)"PHIEU_THU_2", "PBP_KIEU_BC");
                            ten_mau = ten_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        if (nsd.ma_dvi == "770")
                        {
                            string mau770 = mau_in.SelectedIndex.ToString();
                            if (mau_in.SelectedIndex != 0)
                            {
                                ten_mau = ten_mau + "_" + mau_in.SelectedIndex;
                            }
                        }
                        // As on the other grouped paths, output is a BC_KT preview or BC_KT with
                        // "1", without the dialog's printer.
                        if (b_kieu == "xem")
                        { BC_KT bc = new BC_KT(ds_exc, ten_mau + ".rpt", ""); bc.Show(); }
                        else
                        { BC_KT bc = new BC_KT(ds_exc, ten_mau + ".rpt", "1"); }

                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else//thu nho
            {
                // Two-per-page path for every remaining case: each pass prints two shipments side
                // by side, the second's columns suffixed "_1", and an odd last row is paired with
                // itself; 3 rows give pages (0, 1) and (2, 2).
                for (int i = 0; i < dt1_i.Rows.Count; i++)
                {
                    try
                    {
                        string so_id = dt1_i.Rows[i]["so_id"].ToString();
                        object[] p_i = { so_id };
                        dt1 = dbsql.Fdt_LKE(p_i, "CPN_PHIEU_THU");
                        // bc_1 ends up holding the second slot's so_hieu, which is what the PDF
                        // file name uses.
                        string bc_1 = dt1.Rows[0]["so_hieu"].ToString();
                        string scan_code = "";
                        // code "1" replaces the query's barcode with GetCode128B of so_hieu, here
                        // without upper-casing.
                        if (code == "1")
                        {
                            scan_code = GetCode128B(bc_1);
                            dt1.Rows[0]["barcode"] = scan_code;
                        }
                        if ((i + 1) < dt1_i.Rows.Count)
                        {
                            string so_id2 = dt1_i.Rows[i + 1]["so_id"].ToString();
                            object[] p2_i = { so_id2 };
                            dt2 = dbsql.Fdt_LKE(p2_i, "CPN_PHIEU_THU");
                            bc_1 = dt2.Rows[0]["so_hieu"].ToString();
                            if (code == "1")
                            {
                                 scan_code = GetCode128B(bc_1);
                                dt2.Rows[0]["barcode"] = scan_code;
                            }
                            // The rename bound is dt1's column count while dt2 is the table
                            // renamed; both come from the same CPN_PHIEU_THU query.
                            for (int i1 = 0; i1 < dt1.Columns.Count; i1++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[i1].ColumnName.ToString(), dt2.Columns[i1].ColumnName.ToString() + "_1");
                            }
                            // Consumes the partner row, so the loop's own increment moves on to
                            // the next pair.
                            i++;
                            bang.P_THEM_COL(ref dt1, dt2, 0);
                        }
                        else
                        {
                            
                            // No partner exists, so row i is fetched again as the second slot; the
                            // i++ then ends the loop.
                            string so_id3 = dt1_i.Rows[i]["so_id"].ToString();
                            object[] p3_i = { so_id3 };
                            dt2 = dbsql.Fdt_LKE(p3_i, "CPN_PHIEU_THU");
                            bc_1 = dt2.Rows[0]["so_hieu"].ToString();
                            if (code == "1")
                            {
                                 scan_code = GetCode128B(bc_1);
                                dt2.Rows[0]["barcode"] = scan_code;
                            }
                            for (int i2 = 0; i2 < dt1.Columns.Count; i2++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[i2].ColumnName.ToString(), dt2.Columns[i2].ColumnName.ToString() + "_1");
                            }
                            i++;
                            bang.P_THEM_COL(ref dt1, dt2, 0);
                        }
                        dt1.TableName = "TSO";
                        DataSet ds_exc = new DataSet();
                        ds_exc.Tables.Add(dt1.Copy());
                        // The unit chain only sets a default; a successful PBP_KIEU_BC lookup
                        // replaces it, using "PHIEU_THU" for unit 900 and "PHIEU_THU_2" for every
                        // other unit.
                        string ten_mau = "phieu_thu_490";
                        if (nsd.ma_dvi == "490"||nsd.ma_dvi == "491") { ten_mau = "phieu_thu_490"; }
                        else if (nsd.ma_dvi == "740") { ten_mau = "phieu_thu_740_1"; }
                        else if (nsd.ma_dvi == "741") { ten_mau = "phieu_thu_741"; }
                        else if (nsd.ma_dvi == "743") { ten_mau = "phieu_thu_743"; }
                        else if (nsd.ma_dvi == "520") { ten_mau = "phieu_thu_520"; }
                        else if (nsd.ma_dvi == "105") { ten_mau = "phieu_thu_105"; }
                        try
                        {
                            string ms_bc = "PHIEU_THU_2";
                            if (nsd.ma_dvi == "900") { ms_bc = "PHIEU_THU"; }
                            DataTable ten_bc = dbsql.Fdt_LKE((object)ms_bc, "PBP_KIEU_BC");
                            ten_mau = ten_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        // Unit 930 gets the "_N" suffix here, and the CPN_LOAI_TIEU_DE check below
                        // can add another, so template 1 may end as the name followed by "_1_1".
                        if (nsd.ma_dvi == "930")
                        {
                            string mau906 = mau_in.SelectedIndex.ToString();
                            if (mau_in.SelectedIndex != 0)
                            {
                                ten_mau = ten_mau + "_" + mau_in.SelectedIndex;
                            }
                        }
                        // For 430 and 431 the mau_in control is reset on every pass: made visible,
                        // set to index 0 and its first two items relabelled. The reset happens
                        // before the suffix check below, so these units never get a suffix there.
                        if (nsd.ma_dvi == "430" || nsd.ma_dvi == "431")
                        {
                            mau_in.Visible = true;
                            mau_in.SelectedIndex = 0;
                            mau_in.Items[0].DisplayText = "Bill thường";
                            mau_in.Items[1].DisplayText = "In cước";

                        }
                        // A suffix is added only when CPN_LOAI_TIEU_DE returns more than one row
                        // for "phieu_thu"; this query also runs on every pass.
                        object[] p_hcn = { "phieu_thu" };
                        DataTable dt_hcn = new DataTable();
                        dt_hcn = dbsql.Fdt_LKE(p_hcn, "CPN_LOAI_TIEU_DE");
                        if (dt_hcn.Rows.Count > 1)
                        {
                            string mau_tthcn = mau_in.SelectedIndex.ToString();
                            if (mau_in.SelectedIndex != 0)
                            {
                                ten_mau = ten_mau + "_" + mau_in.SelectedIndex;
                            }
                        }
                        // Same path rule as in the merged-PDF branch, built here from bc_1.
                        if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330" || nsd.ma_dvi == "743" || nsd.ma_dvi == "740" || nsd.ma_dvi == "930" || nsd.ma_dvi == "550" || nsd.ma_dvi == "830" || nsd.ma_dvi == "831"|| nsd.ma_dvi == "500" || kieu_xem == "pdf")
                        {
                            files.Add(@"C:\PDF\" + ngay_in_giong + @"\" + ten_mau + "_ghep_" + bc_1 + ".pdf");
                        }
                        else { files.Add(@"C:\PDF\" + ten_mau + "_" + bc_1 + ".pdf"); }

                        // In "X" mode a "pdf" kieu_xem exports the "_ghep" template with the run
                        // stamp, and a failed export ends the method; any other kieu_xem prints
                        // through BC_KT with "1".
                        if (b_kieu == "X")
                        {
                            if (kieu_xem == "pdf")
                            {
                                try
                                {
                                    ReportDocument rpt = new ReportDocument();
                                    BC_KT_PDF bc = new BC_KT_PDF(ds_exc, ten_mau + "_ghep.rpt", "1000", gobal_ten_file, bc_1, ref rpt, ngay_in_giong);
                                }
                                catch (Exception ep)
                                {
                                    System.Windows.Forms.MessageBox.Show("Lỗi: báo cáo ");
                                    return;
                                }
                            }
                            else
                            {
                                    
                                    if (b_kieu == "xem")
                                    { BC_KT bc = new BC_KT(ds_exc, ten_mau + ".rpt", ""); bc.Show(); }
                                    else { BC_KT bc = new BC_KT(ds_exc, ten_mau + ".rpt", "1"); }
                            }

                        }
                        else {
                            // Outside "X" mode, "xem" previews and any other value prints through
                            // BC_KT, again without the dialog's printer.
                            if (b_kieu == "xem")
                            { BC_KT bc = new BC_KT(ds_exc, ten_mau + ".rpt", ""); bc.Show(); }
                            else
                            { BC_KT bc = new BC_KT(ds_exc, ten_mau + ".rpt", "1"); }
                        }

                        
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
       #endregion "In phiếu thu"
    }
}
