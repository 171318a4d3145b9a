/*
 * Prints, previews or exports to PDF the receipts and labels for the rows picked in gr_lke. The
 * route is chosen from b_se.ma_dvi, the mau_in index and the b_kieu argument. Each route fetches
 * receipt data through dbsql.Fdt_LKE and wraps it in a DataSet whose receipt table is named TSO.
 * That DataSet goes with a .rpt file name to BC_KT for viewing, BC_KT_printname for printing or
 * BC_KT_PDF for writing a PDF. Some routes put several parcels side by side in one table row,
 * renaming each parcel's columns with a numeric suffix. The flags b_ghep_pdf, b_a4 and b_a5 are
 * settled before any route runs; PDF paths gathered in b_bill_pdf are then merged by lenh.ghep_PDF
 * and the result is opened.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using ClosedXML.Excel;
using Cthuvien;
using it = iTextSharp;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : Cthuvien.fnhap
    {
        /// <summary>
        /// b_kieu picks the output: "xem" opens report windows, "X" skips the printer dialog and
        /// switches on PDF merging, and any other value prints to the printer chosen in
        /// printDialog1. In most loops a failing parcel or sheet is dropped by an empty catch
        /// block, and the batch goes on with the next one.
        /// </summary>
        private async void bill_a5_ttiep(string b_kieu)
        {
            // ma_dvi on the object returned by Cthuvien.se.Fse_KTRA is the branch code that the
            // many string comparisons below test to pick flags, procedures and report names.
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            DataSet b_kq = new DataSet();
            DataTable b_dt = new DataTable();

            DataTable b_dt1 = new DataTable();
            DataTable b_dt0 = new DataTable();

            DataTable b_dt2 = new DataTable();
            DataTable b_dt3 = new DataTable();
            DataTable dt = new DataTable();

            // Collects the full paths of the PDF files produced during this call, in the order
            // they are produced. The list is handed as it stands to lenh.ghep_PDF at the end, so a
            // path is only useful here if a matching file is written during the same call.
            List<string> b_bill_pdf = new List<string>();
            // b_print stays empty unless the printer dialog below is confirmed. It is passed as
            // the printer name to the BC_KT_printname and BC_KT_PDF calls.
            string b_print = "";
            // The three flags hold "C" when set and "K" otherwise. b_ghep_pdf switches on the
            // final merge, b_a4 and b_a5 choose the page size given to lenh.ghep_PDF, and b_a5 "C"
            // also lets a branch into the first route below.
            string b_ghep_pdf = "K";
            string b_a4 = "K";
            string b_a5 = "K";

            // These codes merge on A4 pages. Their b_ghep_pdf value here is replaced by the b_kieu
            // check that follows, but b_a4 keeps its "C".
            if (b_se.ma_dvi == "330" || b_se.ma_dvi == "631" || b_se.ma_dvi == "550" || b_se.ma_dvi == "830" || b_se.ma_dvi == "831")
            {
                b_ghep_pdf = "C";
                b_a4 = "C";
            }

            // For these codes, "X" selects A5 pages for the merge; with any other b_kieu b_a5
            // stays "K".
            if ((b_se.ma_dvi == "743" || b_se.ma_dvi == "740" || b_se.ma_dvi == "930") && b_kieu == "X")
            {
                b_ghep_pdf = "C";
                b_a5 = "C";
            }

            // From here b_ghep_pdf is "C" exactly when b_kieu is "X", whatever the two checks
            // above set. Later checks for 200, 520 and 650/655 can set it back to "K", and nothing
            // after this point sets it to "C" again.
            if (b_kieu == "X")
            {
                b_ghep_pdf = "C";
            }
            else
            {
                b_ghep_pdf = "K";
            }

            // For 200, mau_in index 2 or 3 selects A4 and any other index selects A5, while
            // b_ghep_pdf again follows b_kieu. Leaving b_a5 at "K" for index 2 or 3 is what later
            // sends 200 past the first route to the two-up label route at the end.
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

            // 520 turns the merge off even when b_kieu is "X", so the merge step at the end does
            // not run for it.
            if (b_se.ma_dvi == "520")
            {
                b_ghep_pdf = "K";
            }

            // The printer dialog appears only when printing. For "X" b_print remains "", and a
            // cancelled dialog also leaves it "". The dialog comes before the selection is
            // checked, so an empty selection is reported only after it closes.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult dr = printDialog1.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    b_print = printDocument1.PrinterSettings.PrinterName;
                }
            }

            // b_chon is built from gr_lke by the two grid2 calls. The routes below read so_id and
            // so_hieu from its rows, and the 300, 770 and 550 cases add rows to it.
            DataTable b_chon = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref b_chon, gr_lke);

            // b_so_lien carries the so_in value as text. It is passed as the third argument of
            // BC_KT_printname and compared with "2" for 802; the 550 case below rewrites it to
            // "1".
            string b_so_lien = so_in.Value.ToString();

            // An empty selection stops here before anything is fetched. This also guarantees at
            // least one row for the 300 and 770 routes, whose padding reads the last row of
            // b_chon.
            if (b_chon.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }

            // These late checks can still move a branch into the first route through b_a5. For
            // example, 300 with mau_in index 0 takes that route, while 300 with any other index
            // reaches the four-up route further down. 650 and 655 with index 0 also switch merging
            // off.
            if (b_se.ma_dvi == "300" & mau_in.SelectedIndex == 0) b_a5 = "C";
            if (b_se.ma_dvi == "500" & mau_in.SelectedIndex == 1) b_a5 = "C";
            if ((b_se.ma_dvi == "650" || b_se.ma_dvi == "655") & mau_in.SelectedIndex == 0)
            {
                b_a5 = "C";
                b_ghep_pdf = "K";
            }

            // b_sub_folder is the current time as HHmmss; for example 14:05:09 gives "140509". It
            // names the folder under C:\PDF used by the batch PDFs of the first route and the
            // merged output file, here bill_ghep140509.pdf.
            string b_sub_folder = DateTime.Now.ToString("HHmmss");
            // The first route runs for any branch code outside this list, or for any branch with
            // b_a5 "C". A listed code with b_a5 "K" goes to the 300, 930 or 770 routes when their
            // conditions hold, and otherwise to the two-up label route at the end. Example: 200
            // with mau_in index 2 leaves b_a5 "K", matches none of those routes and reaches the
            // label route; 200 with index 0 or 1 has b_a5 "C" and stays here.
            if (b_se.ma_dvi != "490" & b_se.ma_dvi != "105" & b_se.ma_dvi != "491" & b_se.ma_dvi != "740" & b_se.ma_dvi != "741" & b_se.ma_dvi != "743" & b_se.ma_dvi != "300" & b_se.ma_dvi != "930" & b_se.ma_dvi != "920" & b_se.ma_dvi != "520" & b_se.ma_dvi != "650" & b_se.ma_dvi != "700" & b_se.ma_dvi != "710" & b_se.ma_dvi != "950" & b_se.ma_dvi != "200" || b_a5 == "C")
            {
                // Batch variant for these codes with "X": a single call to CPN_PHIEU_THU_DS
                // returns all bills, and each bill becomes its own PDF in the b_sub_folder folder.
                // Every other case in this route falls to the per-parcel loop, which calls
                // CPN_PHIEU_THU once for each selected row.
                if ((b_se.ma_dvi == "200" || b_se.ma_dvi == "740" || b_se.ma_dvi == "743" || b_se.ma_dvi == "930" || b_se.ma_dvi == "330" || b_se.ma_dvi == "550" || b_se.ma_dvi == "830" || b_se.ma_dvi == "831") & b_kieu == "X")
                {
                    DataTable b_dt_id_chon = b_chon.Copy();
                    // The copy of the selection goes through bang.P_BO_COT with the so_id column
                    // name. It is then named bp and turned into an XML string by bang.bang_xml,
                    // and that string is the only parameter of the list procedure.
                    bang.P_BO_COT(ref b_dt_id_chon, new string[] { "so_id" }, 1);

                    b_dt_id_chon.TableName = "bp";
                    string b_xml_id = bang.bang_xml(b_dt_id_chon);

                    object[] b_gtri = new object[] { b_xml_id };
                    string b_pro_in = "CPN_PHIEU_THU_DS";
                    DataTable b_dt_bill = dbsql.Fdt_LKE(b_gtri, b_pro_in);

                    // The returned table is named TSO, the table name handed to the reports in
                    // every route.
                    b_dt_bill.TableName = "TSO";

                    // b_bc defaults to phieu_thu and is replaced by ten_bc from the first row that
                    // PBP_KIEU_BC returns for PHIEU_THU. The empty catch keeps the default when
                    // that call fails or returns no rows.
                    String b_bc = "phieu_thu";
                    try
                    {
                        DataTable b_dt_bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        b_bc = b_dt_bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {

                    }
                    // While mau_in is visible, a non-zero index is appended to the name. For
                    // example, index 2 turns phieu_thu into phieu_thu_2, and the report used below
                    // becomes phieu_thu_2_ghep.rpt.
                    if (mau_in.Visible == true)
                    {
                        string b_mau = mau_in.SelectedIndex.ToString();
                        if (b_mau != "0")
                        {
                            b_bc = b_bc + "_" + b_mau;
                        }
                    }


                    // A single ReportDocument is created before the loop and passed by ref to each
                    // BC_KT_PDF call inside it, so the same instance serves every bill of the
                    // batch.
                    ReportDocument b_rpo = new ReportDocument();
                    for (int b_j = 0; b_j < b_dt_bill.Rows.Count; b_j++)
                    {


                        // The progress bar is set up again on each pass. Its Value is the index of
                        // the bill being written, from 0 for the first bill to Count-1 for the
                        // last, and it is hidden and reset once the loop ends.
                        progressBar1.Visible = true;
                        progressBar1.Maximum = b_dt_bill.Rows.Count;
                        progressBar1.Step = 1;
                        progressBar1.Value = b_j;



                        // so_hieu is upper-cased before it is used for the barcode and in the PDF
                        // file name, so both use the same text.
                        String b_so_hieu = b_dt_bill.Rows[b_j]["so_hieu"].ToString().ToUpper();

                        // For 200 and 550 the barcode column returned by the procedure is replaced
                        // with GetCode128B of the upper-cased so_hieu. This happens before the row
                        // is copied out, so the single-row table carries the new value.
                        if (b_se.ma_dvi == "200" || b_se.ma_dvi == "550")
                        {
                            string b_so_hieu_barcode = "";
                            b_so_hieu_barcode = GetCode128B(b_so_hieu);
                            b_dt_bill.Rows[b_j]["barcode"] = b_so_hieu_barcode;
                        }

                        String b_so_id = b_chon.Rows[b_j]["so_id"].ToString();
                        // Clone copies only the columns of the bill table, so b_dt ends up holding
                        // just this one bill and each PDF holds a single receipt.
                        b_dt = b_dt_bill.Clone();
                        DataRow b_dr = b_dt_bill.Rows[b_j];
                        b_dt.Rows.Add(b_dr.ItemArray);
                        b_dt.TableName = "TSO";

                        DataSet b_ds = new DataSet();
                        b_ds.Tables.Add(b_dt.Copy());

                        // The path is added before BC_KT_PDF runs. For these codes the file sits
                        // in the b_sub_folder folder and its name ends in _ghep_ plus so_hieu.
                        // Example: b_bc phieu_thu, so_hieu AB1 and folder 140509 give
                        // C:\PDF\140509\phieu_thu_ghep_AB1.pdf.
                        if (b_se.ma_dvi == "200" || b_se.ma_dvi == "330" || b_se.ma_dvi == "743" || b_se.ma_dvi == "740" || b_se.ma_dvi == "930" || b_se.ma_dvi == "550" || b_se.ma_dvi == "830" || b_se.ma_dvi == "831")
                        {
                            b_bill_pdf.Add(@"C:\PDF\" + b_sub_folder + "\\" + b_bc + "_ghep_" + b_so_hieu + ".pdf");
                        }
                        else
                        {
                            b_bill_pdf.Add(@"C:\PDF\" + b_bc + "_" + b_so_hieu + ".pdf");
                        }


                        // BC_KT_PDF receives the DataSet, the _ghep report name, "1000", b_print,
                        // so_hieu, the shared b_rpo and b_sub_folder. If it throws, a message is
                        // shown and the method returns, so the merge at the end is not reached for
                        // this batch.
                        if (b_se.ma_dvi == "200" || b_se.ma_dvi == "330" || b_se.ma_dvi == "743" || b_se.ma_dvi == "740" || b_se.ma_dvi == "930" || b_se.ma_dvi == "550" || b_se.ma_dvi == "830" || b_se.ma_dvi == "831")
                        {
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
                            catch
                            {
                                MessageBox.Show("Lỗi: báo cáo ");
                                return;
                            }
                        }
                        else
                        {
                            BC_KT_PDF f = new BC_KT_PDF(b_ds, b_bc + ".rpt", "1000", b_print, b_so_hieu);
                        }
                    }
                    progressBar1.Visible = false;
                    progressBar1.Value = 0;
                }
                else
                {
                    // For 550 with three or more copies, each selected row is listed twice and
                    // b_so_lien becomes "1". Each parcel is then printed as two single copies
                    // whatever the count. Example: 3 parcels with so_in 4 become 6 rows, each
                    // printed once.
                    if(int.Parse(b_so_lien.ToString())>=3 && b_se.ma_dvi == "550")
                    {
                        DataTable b_dt_bill = b_chon;
                        b_dt_bill = b_chon.Clone();
                        int b_tong = b_chon.Rows.Count;
                        for (int b_i = 0; b_i < b_tong; b_i++)
                        {
                           
                            DataRow b_dr = b_chon.Rows[b_i];
                            b_dt_bill.Rows.Add(b_dr.ItemArray);
                            b_dt_bill.Rows.Add(b_dr.ItemArray);
                        }
                        b_chon = b_dt_bill;
                        b_so_lien = "1";
                    }
                    // In the per-parcel loop, each row's so_id is passed to CPN_PHIEU_THU and the
                    // result becomes the TSO table. An exception anywhere in a pass skips that
                    // parcel without a message, and the loop moves on.
                    for (int b_j = 0; b_j < b_chon.Rows.Count; b_j++)
                    {
                        try
                        {
                            String b_so_hieu = b_chon.Rows[b_j]["so_hieu"].ToString();
                            String b_so_id = b_chon.Rows[b_j]["so_id"].ToString();
                            object[] b_gtri = new object[] { b_so_id };
                            string b_pro_in = "CPN_PHIEU_THU";
                            b_dt = dbsql.Fdt_LKE(b_gtri, b_pro_in);
                            b_dt.TableName = "TSO";

                            // For 682 the tien_chu field is rewritten by chuyen.Fs_SO_CHU with
                            // "VND" and "đồng", taking the field's current text as its input.
                            if (b_se.ma_dvi == "682")
                            {
                                b_dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", b_dt.Rows[0]["tien_chu"].ToString(), "đồng");

                            }

                            // Extra tables for 540 and 450 are added to b_ds before TSO, so for
                            // those codes TSO is not the first table in the DataSet.
                            DataSet b_ds = new DataSet();

                            // For 540 with mau_in index 1, the invoice rows come from CPN_INVOICE
                            // for the so_id of gr_lke.ActiveRow. If that call fails or returns
                            // nothing, the DataSet goes on without the invoice table.
                            if (b_se.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                            {
                                try
                                {
                                    String b_act_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] b_gtri1 = new object[] { b_act_id };
                                    DataTable b_dt_invoice = dbsql.Fdt_LKE(b_gtri1, "CPN_INVOICE");
                                    if (b_dt_invoice.Rows.Count > 0)
                                    {
                                        b_ds.Tables.Add(b_dt_invoice.Copy());
                                    }
                                }
                                catch
                                {

                                }
                            }

                            // For 450 the CPN_SK_XEM rows for this parcel's so_id are added as a
                            // table. This step has no catch of its own, so a failure is caught by
                            // the loop's catch and the parcel is skipped.
                            if (b_se.ma_dvi == "450")
                            {
                                object[] b_gtri1 = new object[] { b_so_id };
                                DataTable b_dt_sk = dbsql.Fdt_LKE(b_gtri1, "CPN_SK_XEM");
                                b_ds.Tables.Add(b_dt_sk.Copy());
                            }


                            // For 631 with index 2, the phong value replaces so_hieu and is
                            // written between asterisks into barcode. This happens before b_dt is
                            // copied into b_ds, so the report sees the change.
                            if (b_se.ma_dvi == "631" )
                            {
                                string b_mauin = mau_in.SelectedIndex.ToString();
                                if (b_mauin == "2")
                                {
                                    b_dt.Rows[0]["so_hieu"] = b_dt.Rows[0]["phong"].ToString();
                                    b_dt.Rows[0]["barcode"] = "*"+ b_dt.Rows[0]["phong"].ToString()+"*";
                                }
                            }

                            // For 550, 430 and 431 the barcode of every returned row is replaced
                            // with GetCode128B of its upper-cased so_hieu.
                            if (b_se.ma_dvi == "550" || b_se.ma_dvi == "430" || b_se.ma_dvi=="431")
                            {
                                for (int k = 0; k < b_dt.Rows.Count; k++)
                                {
                                   String b_so_hieu1 = b_dt.Rows[k]["so_hieu"].ToString().ToUpper();
                                    string b_so_hieu_barcode = "";
                                     b_so_hieu_barcode = GetCode128B(b_so_hieu1);
                                    b_dt.Rows[k]["barcode"] = b_so_hieu_barcode;
                                }
                            }

                            // A copy is added rather than b_dt itself, so changes made to b_dt
                            // after this line do not reach the report.
                            b_ds.Tables.Add(b_dt.Copy());

                      


                            // The PBP_KIEU_BC lookup and the mau_in suffix run again for each
                            // parcel. When their conditions hold, the overrides for 631, 250 to
                            // 255 and 802 below then replace the name outright, dropping any
                            // suffix. Example: 250 with index 2 still uses phieu_thu_250_1.
                            String b_bc = "phieu_thu";
                            try
                            {
                                DataTable b_dt_bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                b_bc = b_dt_bc.Rows[0]["ten_bc"].ToString();
                            }
                            catch
                            {

                            }
                            if (mau_in.Visible == true)
                            {
                                string b_mau = mau_in.SelectedIndex.ToString();
                                if (b_mau != "0")
                                {
                                    b_bc = b_bc + "_" + b_mau;
                                }
                            }

                            // For 631 any non-zero index selects phieu_thu_631_1, so indexes 1 and
                            // 2 share one report file.
                            if (b_se.ma_dvi == "631")
                            {
                                string b_mau = mau_in.SelectedIndex.ToString();
                                if (b_mau == "2")
                                {
                                    b_dt.Rows[0]["so_hieu"] = b_dt.Rows[0]["phong"].ToString();
                                    b_dt.Rows[0]["barcode"] = "*" + b_dt.Rows[0]["phong"].ToString() + "*";
                                }

                                if (b_mau != "0")
                                {
                                    b_bc = "phieu_thu_631_1";
                                }
                            }

                            if (b_se.ma_dvi=="250" || b_se.ma_dvi == "251" || b_se.ma_dvi == "252" || b_se.ma_dvi == "253" || b_se.ma_dvi == "254" || b_se.ma_dvi == "255")
                            {
                                b_bc = "phieu_thu_250_1";
                            }

                            // 802 switches reports only when exactly 2 copies are asked for;
                            // b_so_lien is compared as the text "2".
                            if (b_se.ma_dvi == "802" & b_so_lien =="2")
                            {
                                b_bc = "phieu_thu_802_1";
                            }

                            // Preview opens one BC_KT window per parcel, with "" as the third
                            // argument, and takes none of the print paths below.
                            if (b_kieu == "xem")
                            {
                                BC_KT f = new BC_KT(b_ds, b_bc + ".rpt",  "");
                                f.Show();
                            }
                            else
                            {
                                // For 210 a so_kien column is added to the first table, which for
                                // 210 is TSO because no other table was put in before it. Its
                                // value is the number of CPN_SK_XEM rows for the active grid row;
                                // for example, 3 rows give 3. Any failure, such as having no
                                // active row, skips printing this parcel.
                                if (b_se.ma_dvi == "210")
                                {
                                    try
                                    {
                                        String b_act_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] b_gtri1 = new object[] { b_act_id };
                                        DataTable b_dt_sk = dbsql.Fdt_LKE(b_gtri1, "CPN_SK_XEM");
                                        if (b_dt_sk.Rows.Count > 0)
                                        {
                                            b_ds.Tables[0].Columns.Add("so_kien");
                                            b_ds.Tables[0].Rows[0]["so_kien"] = b_dt_sk.Rows.Count;

                                            BC_KT_printname f = new BC_KT_printname(b_ds, b_bc + ".rpt", b_so_lien, b_print);
                                        }
                                        else
                                        {
                                            // When CPN_SK_XEM returns no rows, only this name gets
                                            // an empty so_kien column. The comparison is
                                            // case-sensitive, so b_bc must be exactly this
                                            // upper-case text.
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
                                    // For "X" with merging on, each parcel becomes a PDF whose
                                    // path goes straight into C:\PDF, without b_sub_folder. 200,
                                    // 330 and 743 use the _ghep_ file name with the _ghep.rpt
                                    // report, and other codes use the plain name and report.
                                    if(b_ghep_pdf == "C" & b_kieu == "X")
                                    {

                                        if (b_se.ma_dvi == "200" || b_se.ma_dvi == "330" || b_se.ma_dvi == "743")
                                        {
                                            b_bill_pdf.Add(@"C:\PDF\" + b_bc + "_ghep_" + b_so_hieu + ".pdf");
                                        }
                                        else
                                        {
                                            b_bill_pdf.Add(@"C:\PDF\" + b_bc + "_" + b_so_hieu + ".pdf");
                                        }

                                        if (b_se.ma_dvi == "330" || b_se.ma_dvi == "200" || b_se.ma_dvi == "743")
                                        {
                                            if(b_bc == "phieu_thu_200_2_ghep")
                                            {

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
                                        // Without merging, the parcel's DataSet goes to
                                        // BC_KT_printname with b_so_lien and b_print, once per
                                        // parcel.
                                        BC_KT_printname f = new BC_KT_printname(b_ds, b_bc + ".rpt", b_so_lien, b_print);

                                    }
                                }

                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
            else if (b_se.ma_dvi == "300")
            {
                // In the four-up route for 300, the selection is padded to a multiple of four so
                // the last sheet is full. b_mod is the remainder before padding: for 3 or 2 the
                // last row is copied once or twice. For 1 the display fields of the last row in
                // b_chon are set to a space and three copies are appended. Example: 5 rows give
                // b_mod 1 and grow to 8.
                int b_mod = b_chon.Rows.Count % 4;
                if (b_mod == 3)
                {
                    DataRow b_dr = b_chon.Rows[b_chon.Rows.Count - 1];
                    b_chon.Rows.Add(b_dr.ItemArray);
                }
                if (b_mod == 2)
                {
                    DataRow b_dr = b_chon.Rows[b_chon.Rows.Count - 1];
                    b_chon.Rows.Add(b_dr.ItemArray);
                    b_chon.Rows.Add(b_dr.ItemArray);
                }

                if (b_mod == 1)
                {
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

                // Each pass builds one sheet from four rows starting at b_j. Slot 0 keeps the
                // CPN_PHIEU_THU_300 columns as returned, and slots 1 to 3 get the _1, _2 and _3
                // suffixes.
                for (int b_j = 0; b_j < b_chon.Rows.Count; b_j++)
                {
                    try
                    {
                        String b_so_id = b_chon.Rows[b_j]["so_id"].ToString();
                        object[] b_gtri = new object[] { b_so_id };
                        // CPN_PHIEU_THU_300 is called once per slot, so a sheet of four costs four
                        // calls. Padding rows keep the so_id of the row they copy, so their data
                        // is fetched and then blanked.
                        b_dt = dbsql.Fdt_LKE(b_gtri, "CPN_PHIEU_THU_300");



                        // The test Rows.Count == b_j + 4 is true only on the last sheet. Example:
                        // 5 parcels padded to 8 put the second sheet at b_j 4, and b_mod 1 blanks
                        // slots 1, 2 and 3. b_mod 2 blanks slots 2 and 3, b_mod 3 blanks slot 3,
                        // and the remaining slots show real parcels.
                        if (b_j + 1 < b_chon.Rows.Count)
                        {
                            String b_so_id_1 = b_chon.Rows[b_j + 1]["so_id"].ToString();
                            object[] b_gtri_1 = new object[] { b_so_id_1 };
                            b_dt1 = dbsql.Fdt_LKE(b_gtri_1, "CPN_PHIEU_THU_300");

                            if (((b_chon.Rows.Count == (b_j + 4)) & b_mod == 1))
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

                            // The suffix keeps this parcel's fields apart from slot 0's fields
                            // when bang.P_THEM_COL combines the two tables into b_dt.
                            for (int b_col = 0; b_col < b_dt1.Columns.Count; b_col++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt1, b_dt1.Columns[b_col].ColumnName.ToString(), b_dt1.Columns[b_col].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref b_dt, b_dt1, 0);

                        }


                        if (b_j + 2 < b_chon.Rows.Count)
                        {
                            String b_so_id_2 = b_chon.Rows[b_j + 2]["so_id"].ToString();
                            object[] b_gtri_2 = new object[] { b_so_id_2 };
                            b_dt2 = dbsql.Fdt_LKE(b_gtri_2, "CPN_PHIEU_THU_300");

                            // Blanking sets kluong and cod to "0" and the text fields to a space
                            // or an empty string. Slot 2 is blanked for b_mod 1 or 2 on the last
                            // sheet.
                            if (((b_chon.Rows.Count == (b_j + 4)) & (b_mod == 1 || b_mod == 2)))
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
                            String b_so_id_3 = b_chon.Rows[b_j + 3]["so_id"].ToString();
                            object[] b_gtri_3 = new object[] { b_so_id_3 };
                            b_dt3 = dbsql.Fdt_LKE(b_gtri_3, "CPN_PHIEU_THU_300");

                            if (((b_chon.Rows.Count == (b_j + 4)) & (b_mod == 3 || b_mod == 2 || b_mod == 1)))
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

                        // Skips the rows used for slots 1 to 3; with the loop's own increment, b_j
                        // moves on by four.
                        b_j = b_j + 3;


                        b_dt.TableName = "TSO";
                        DataSet b_ds = new DataSet();

                        b_ds.Tables.Add(b_dt.Copy());
                        // In this route the branch code is 300, so b_bc starts as phieu_thu_300_2.
                        // The PBP_KIEU_BC lookup for PHIEU_THU_2 replaces it whenever that lookup
                        // returns a row.
                        String b_bc = "phieu_thu_490";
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
                        // Preview opens one BC_KT window per sheet. Printing passes "1" as the
                        // third argument and does not call Show.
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
                    catch
                    {

                    }
                }
            }
            else if (b_se.ma_dvi == "930" && mau_in.SelectedIndex.ToString() == "1")
            {
                // The six-up route for 930 with mau_in index 1 reads up to six rows from b_j
                // through CPN_PHIEU_THU_930 and suffixes slots 1 to 5 with _1 to _5. There is no
                // padding, so missing slots on a short last sheet are never fetched and their
                // suffixed columns are absent. Example: 8 parcels give one sheet of six and a
                // second holding only slot 0 and the _1 columns.
                DataTable b_dt4 = new DataTable();
                DataTable b_dt5 = new DataTable();
                DataTable b_dt6 = new DataTable();

                // b_mod is the selection count modulo 6. It is used with the Rows.Count == b_j + 5
                // test to decide which slots get so_hieu, ten_kh, dchi and barcode blanked.
                int b_mod = b_chon.Rows.Count % 6;

                for (int b_j = 0; b_j < b_chon.Rows.Count; b_j++)
                {
                    try
                    {
                        String b_so_id = b_chon.Rows[b_j]["so_id"].ToString();
                        object[] b_gtri = new object[] { b_so_id };
                        b_dt = dbsql.Fdt_LKE(b_gtri, "CPN_PHIEU_THU_930");

                        if (b_j + 1 < b_chon.Rows.Count)
                        {
                            String b_so_id_1 = b_chon.Rows[b_j + 1]["so_id"].ToString();
                            object[] b_gtri_1 = new object[] { b_so_id_1 };
                            b_dt1 = dbsql.Fdt_LKE(b_gtri_1, "CPN_PHIEU_THU_930");

                            if (((b_chon.Rows.Count == (b_j + 5)) & b_mod == 1))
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
                            String b_so_id_2 = b_chon.Rows[b_j + 2]["so_id"].ToString();
                            object[] b_gtri_2 = new object[] { b_so_id_2 };
                            b_dt2 = dbsql.Fdt_LKE(b_gtri_2, "CPN_PHIEU_THU_930");

                            if (((b_chon.Rows.Count == (b_j + 5)) & (b_mod == 1 || b_mod == 2)))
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
                            String b_so_id_3 = b_chon.Rows[b_j + 3]["so_id"].ToString();
                            object[] b_gtri_3 = new object[] { b_so_id_3 };
                            b_dt3 = dbsql.Fdt_LKE(b_gtri_3, "CPN_PHIEU_THU_930");

                            if (((b_chon.Rows.Count == (b_j + 5)) & (b_mod == 3 || b_mod == 2 || b_mod == 1)))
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
                            String b_so_id_4 = b_chon.Rows[b_j + 4]["so_id"].ToString();
                            object[] b_gtri_4 = new object[] { b_so_id_4 };
                            b_dt4 = dbsql.Fdt_LKE(b_gtri_4, "CPN_PHIEU_THU_930");

                            if (((b_chon.Rows.Count == (b_j + 5)) & (b_mod == 4 || b_mod == 3 || b_mod == 2 || b_mod == 1)))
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
                            String b_so_id_5 = b_chon.Rows[b_j + 5]["so_id"].ToString();
                            object[] b_gtri_5 = new object[] { b_so_id_5 };
                            b_dt5 = dbsql.Fdt_LKE(b_gtri_5, "CPN_PHIEU_THU_930");

                            if (((b_chon.Rows.Count == (b_j + 5)) & (b_mod == 5 || b_mod == 4 || b_mod == 3 || b_mod == 2 || b_mod == 1)))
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

                        // Skips the five rows just placed in slots 1 to 5; with the loop
                        // increment, b_j moves on by six.
                        b_j = b_j + 5;


                        b_dt.TableName = "TSO";
                        DataSet b_ds = new DataSet();

                        b_ds.Tables.Add(b_dt.Copy());
                        // This route uses the fixed report name phieu_thu_930_1 with no
                        // PBP_KIEU_BC lookup and no mau_in suffix.
                        String b_bc = "phieu_thu_930_1";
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
                    catch
                    {

                    }
                }
            }
            else if (b_se.ma_dvi == "770" && mau_in.SelectedIndex.ToString() == "2")
            {
                // Uses the same padding and four-up layout as the 300 route. Each slot is fetched
                // with CPN_PHIEU_THU instead, and the report name also takes the mau_in suffix.
                int b_mod = b_chon.Rows.Count % 4;
                if (b_mod == 3)
                {
                    DataRow b_dr = b_chon.Rows[b_chon.Rows.Count - 1];
                    b_chon.Rows.Add(b_dr.ItemArray);
                }
                if (b_mod == 2)
                {
                    DataRow b_dr = b_chon.Rows[b_chon.Rows.Count - 1];
                    b_chon.Rows.Add(b_dr.ItemArray);
                    b_chon.Rows.Add(b_dr.ItemArray);
                }

                if (b_mod == 1)
                {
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
                        String b_so_id = b_chon.Rows[b_j]["so_id"].ToString();
                        object[] b_gtri = new object[] { b_so_id };
                        b_dt = dbsql.Fdt_LKE(b_gtri, "CPN_PHIEU_THU");

                        if (b_j + 1 < b_chon.Rows.Count)
                        {
                            String b_so_id_1 = b_chon.Rows[b_j + 1]["so_id"].ToString();
                            object[] b_gtri_1 = new object[] { b_so_id_1 };
                            b_dt1 = dbsql.Fdt_LKE(b_gtri_1, "CPN_PHIEU_THU");

                            if (((b_chon.Rows.Count == (b_j + 4)) & b_mod == 1))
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
                            String b_so_id_2 = b_chon.Rows[b_j + 2]["so_id"].ToString();
                            object[] b_gtri_2 = new object[] { b_so_id_2 };
                            b_dt2 = dbsql.Fdt_LKE(b_gtri_2, "CPN_PHIEU_THU");

                            if (((b_chon.Rows.Count == (b_j + 4)) & (b_mod == 1 || b_mod == 2)))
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
                            String b_so_id_3 = b_chon.Rows[b_j + 3]["so_id"].ToString();
                            object[] b_gtri_3 = new object[] { b_so_id_3 };
                            b_dt3 = dbsql.Fdt_LKE(b_gtri_3, "CPN_PHIEU_THU");

                            if (((b_chon.Rows.Count == (b_j + 4)) & (b_mod == 3 || b_mod == 2 || b_mod == 1)))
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

                        b_j = b_j + 3;


                        b_dt.TableName = "TSO";
                        DataSet b_ds = new DataSet();

                        b_ds.Tables.Add(b_dt.Copy());
                        // None of the codes in this else-if chain is 770, so b_bc stays
                        // phieu_thu_490 until the PHIEU_THU_2 lookup. The suffix is added after
                        // that. Example: with no lookup row and index 2, the report is
                        // phieu_thu_490_2.rpt.
                        String b_bc = "phieu_thu_490";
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
                        if (b_se.ma_dvi == "770")
                        {
                            string b_mau = mau_in.SelectedIndex.ToString();
                            if (b_mau != "0")
                            {
                                b_bc = b_bc + "_" + b_mau;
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
                    catch
                    {

                    }
                }
            }
            else
            {
                // In the two-up label route, a single procedure call returns all selected bills,
                // and each b_dt_in row holds two parcels, the second with its columns suffixed _1.
                // mau_in index 2 uses CPN_PHIEU_THU_DS_200 and five columns per parcel. Other
                // indexes use CPN_PHIEU_THU_DS_200_1 and add a qrcode column.
                String b_so_hieu = "";
                DataTable b_dt_in = new DataTable();
                DataTable b_dt_bill = new DataTable();
                string b_so_hieu_barcode = "";
                string b_so_hieu_in = "";
                Express.snappy.norrodor mavach = new Express.snappy.norrodor();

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

                    // The selection is sent in the same XML form as in the batch route above, so
                    // all so_id values reach the procedure in one parameter.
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

                // b_dem_in is the index of the b_dt_in row being filled. It is set back to 0
                // whenever the table is sent to a report and cleared.
                int b_dem_in = 0;
                string b_mavach = "";
                string b_qrcode = "";

                // Each pass adds one b_dt_in row and fills it by column position from bill b_j
                // and, if it exists, bill b_j + 1. The column order added above must therefore
                // match these indexes. The inner b_j += 1 and the loop's ++ use up two bills per
                // pass.
                for (int b_j = 0; b_j < (b_dt_bill.Rows.Count); b_j++)
                {
                    try
                    {
                        // Rows.Add() with no values appends an empty row, which the positional
                        // writes that follow then fill.
                        b_dt_in.Rows.Add();
                        if (mau_in.SelectedIndex == 2)
                        {
                            b_so_hieu = b_dt_bill.Rows[b_j]["so_hieu"].ToString();
                            b_dt_in.Rows[b_dem_in][0] = b_dt_bill.Rows[b_j]["nguoigui"];
                            b_dt_in.Rows[b_dem_in][1] = b_dt_bill.Rows[b_j]["nguoinhan"];
                            b_dt_in.Rows[b_dem_in][2] = b_dt_bill.Rows[b_j]["ghichu"];
                            // The barcode cell holds GetCode128B of so_hieu, while the plain
                            // number is written to the so_hieu column.
                            b_so_hieu_barcode = GetCode128B(b_so_hieu);
                            b_dt_in.Rows[b_dem_in][3] = b_so_hieu_barcode;
                            b_dt_in.Rows[b_dem_in][4] = b_dt_bill.Rows[b_j]["so_hieu"];
                            //--2

                            if (b_j + 1 < b_dt_bill.Rows.Count)
                            {
                                b_dt_in.Rows[b_dem_in][5] = b_dt_bill.Rows[b_j + 1]["nguoigui"];
                                b_dt_in.Rows[b_dem_in][6] = b_dt_bill.Rows[b_j + 1]["nguoinhan"];
                                b_dt_in.Rows[b_dem_in][7] = b_dt_bill.Rows[b_j + 1]["ghichu"];
                                b_so_hieu_in = b_dt_bill.Rows[b_j + 1]["so_hieu"].ToString();
                                b_so_hieu_barcode = GetCode128B(b_so_hieu_in);
                                b_dt_in.Rows[b_dem_in][8] = b_so_hieu_barcode;
                                b_dt_in.Rows[b_dem_in][9] = b_dt_bill.Rows[b_j + 1]["so_hieu"];
                                b_j += 1;
                            }
                            else
                            {
                                b_dt_in.Rows[b_dem_in][5] = "";
                                b_dt_in.Rows[b_dem_in][6] = "";
                                b_dt_in.Rows[b_dem_in][7] = "";
                                b_dt_in.Rows[b_dem_in][8] = "";
                                b_dt_in.Rows[b_dem_in][9] = "";
                                // When the bill count is odd, the last pass fills the second
                                // parcel's cells with empty strings. It still adds 1 to b_j, so
                                // the loop ends.
                                b_j += 1;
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
                            //--2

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
                                b_j += 1;
                            }
                            else
                            {
                                b_dt_in.Rows[b_dem_in][6] = "";
                                b_dt_in.Rows[b_dem_in][7] = "";
                                b_dt_in.Rows[b_dem_in][8] = "";
                                b_dt_in.Rows[b_dem_in][9] = "";
                                b_dt_in.Rows[b_dem_in][10] = "";
                                b_dt_in.Rows[b_dem_in][11] = "";
                                b_j += 1;
                            }
                        }
                        // Moves on to the next row; b_dem_in now matches the index of the row that
                        // the next pass appends.
                        b_dem_in += 1;
                    }
                    catch
                    {

                    }

                    // After each pass b_j indexes the pass's second bill, so (b_j + 1) % 8 == 0
                    // first holds at b_j 7. At that point four rows hold bills 0 to 7, and the
                    // sheet is sent and the table cleared.
                    if ((b_j + 1) % 8 == 0)
                    {
                        try
                        {
                            b_dt_in.TableName = "TSO";
                            DataSet b_ds = new DataSet();

                            b_ds.Tables.Add(b_dt_in.Copy());
                            // mau_in index 3 selects phieu_thu_200_3, and any other index selects
                            // phieu_thu_200_2.
                            String b_bc = "phieu_thu_200_2";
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
                                // b_so_hieu holds the first-slot so_hieu of the last row filled,
                                // so each sheet's PDF path is named after that parcel. Example: a
                                // sheet of bills 0 to 7 is named after bill 6.
                                if (b_ghep_pdf == "C" & b_kieu == "X")
                                {

                                    if (b_se.ma_dvi == "200" || b_se.ma_dvi == "330" || b_se.ma_dvi == "743")
                                    {
                                        b_bill_pdf.Add(@"C:\PDF\" + b_bc + "_ghep_" + b_so_hieu + ".pdf");
                                    }
                                    else
                                    {
                                        b_bill_pdf.Add(@"C:\PDF\" + b_bc + "_" + b_so_hieu + ".pdf");
                                    }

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
                                    // Without merging, the sheet is printed by BC_KT_printname
                                    // with "1" as its third argument and b_print as the printer.
                                    BC_KT_printname f = new BC_KT_printname(b_ds, b_bc + ".rpt", "1", b_print);

                                }
                            }
                            // Clearing the rows and resetting b_dem_in lets the next eight bills
                            // fill rows 0 to 3 again.
                            b_dt_in.Rows.Clear();
                            b_dem_in = 0;
                        }
                        catch
                        {

                        }
                    }
                }

                // Rows left after the last full sheet are sent here. Example: 5 bills fill three
                // rows, the last with an empty second half. The eight-bill check never fires, so
                // all three rows go out at this point.
                if (b_dt_in.Rows.Count > 0)
                {
                    try
                    {
                        b_dt_in.TableName = "TSO";
                        DataSet b_ds = new DataSet();

                        b_ds.Tables.Add(b_dt_in.Copy());
                        String b_bc = "phieu_thu_200_2";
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
                            if (b_ghep_pdf == "C" & b_kieu == "X")
                            {

                                if (b_se.ma_dvi == "200" || b_se.ma_dvi == "330" || b_se.ma_dvi == "743")
                                {
                                    b_bill_pdf.Add(@"C:\PDF\" + b_bc + "_ghep_" + b_so_hieu + ".pdf");
                                }
                                else
                                {
                                    b_bill_pdf.Add(@"C:\PDF\" + b_bc + "_" + b_so_hieu + ".pdf");
                                }

                                // b_bc here is phieu_thu_200_2 or phieu_thu_200_3, set just above.
                                // For 200, 330 and 743 this last sheet's table therefore goes to
                                // InTemMaVach instead of to a BC_KT_PDF call.
                                if (b_se.ma_dvi == "330" || b_se.ma_dvi == "200" || b_se.ma_dvi == "743")
                                {
                                    if(b_bc == "phieu_thu_200_2" || b_bc == "phieu_thu_200_3")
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
                                BC_KT_printname f = new BC_KT_printname(b_ds, b_bc + ".rpt", "1", b_print);
                            }
                        }

                        b_dt_in.Rows.Clear();
                        b_dem_in = 0;
                    }
                    catch
                    {

                    }
                }

            }

            // The merge runs only for "X" with merging on. It reads the files listed in b_bill_pdf
            // and writes C:\PDF\bill_ghep plus b_sub_folder, for example bill_ghep140509.pdf.
            if (b_ghep_pdf == "C" & b_kieu == "X")
            {
                if (b_a4 == "C")
                {
                    // For A4, 330 passes "giong" as the last argument of lenh.ghep_PDF and every
                    // other code passes "khac".
                    if (b_se.ma_dvi == "330")
                    {
                        lenh.ghep_PDF(b_bill_pdf, @"C:\PDF\bill_ghep" + b_sub_folder + ".pdf", "A4", "giong");
                    }


                    else
                    {
                        lenh.ghep_PDF(b_bill_pdf, @"C:\PDF\bill_ghep" + b_sub_folder + ".pdf", "A4", "khac");
                    }
                }
                // The A5 merge passes "khac". If b_a4 and b_a5 are both "C", it runs after the A4
                // merge with the same list and the same output path.
                if (b_a5 == "C")
                {
                    lenh.ghep_PDF(b_bill_pdf, @"C:\PDF\bill_ghep" + b_sub_folder + ".pdf", "A5", "khac");
                }

                if (b_kieu == "X")
                {
                    // Process.Start with a file path opens the merged file in the program Windows
                    // associates with .pdf.
                    Process.Start(@"C:\PDF\bill_ghep" + b_sub_folder + ".pdf");
                }
                else
                {
                    lenh.PrintPDF(@"C:\PDF\bill_ghep" + b_sub_folder + ".pdf", b_print);
                }
            }
        }
    }
}
