/*
 * Builds receipt-style reports for the rows selected in gr_lke. The layout, stored procedure,
 * report file and output mode all depend on the nsd1.ma_dvi value, the mau_in template and the row
 * of b_dt_in_bill picked by mau_in.Value. bill_a5_ttiep_490 first turns those inputs into "C"/"K"
 * flags and asks for a printer unless b_kieu is "X". It then walks the selected rows in one of
 * several grouping schemes: one, two, three, four or six records per report row. Each record is
 * looked up through dbsql.Fdt_LKE, and each result is handed as a DataSet holding a table named
 * TSO to BC_KT, BC_KT_PDF or BC_KT_printname. PDF paths are collected in bda_duong along the way;
 * when kca4rieng ends up "C" and b_kieu is "X", the last step merges them into one file named with
 * the giay stamp and opens it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;
using Cthuvien;
using Font = System.Drawing.Font;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Application = System.Windows.Forms.Application;
using DataTable = System.Data.DataTable;
using Encoding = System.Text.Encoding;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : Cthuvien.fnhap
    {
        /// <summary>
        /// b_kieu selects the output mode. "X" takes the PDF route and skips the printer dialog,
        /// and "xem" opens each report in a BC_KT form shown on screen. Any other value goes to the
        /// non-viewer report calls together with the printer name picked in the dialog. The method
        /// has no return value; its effects are the report objects created, the PDF files and the
        /// merged file, and for 430/431 the changes it makes to the mau_in control.
        /// </summary>
        private void bill_a5_ttiep_490(string b_kieu)
        {
            // nsd1.ma_dvi drives nearly every branch below. All tests are exact string comparisons
            // against literal values, so a value with extra spaces or a different form matches
            // none of the lists and falls to the default branches.
            se.se_nsd nsd1 = se.Fse_KTRA();
            DataSet dset = new DataSet();
            DataTable dt1 = new DataTable();
            var dt2 = new DataTable();
            var dt3 = new DataTable();
            var dt4 = new DataTable();
            List<string> bda_duong = new List<string>();
            // The flags use "C" for on and "K" for off. ka5 and kcod choose which merge calls run
            // at the end. kca4rieng decides whether the PDF calls inside the branches and the
            // final merge happen at all.
            string ccp_in = "", kcod = "K", ka5 = "K", ka4 = "K", kca4rieng = "K";
            int mau_in1 = 0;
            string kieu_xem = "", kieu_in = "", loai_in = "";
            string b_code_128 = "0";
            string ma_dvi_in = "";
            try
            {
                // A value that does not parse leaves mau_in1 at 0, so the first row of
                // b_dt_in_bill supplies the settings.
                mau_in1 = Int32.Parse(mau_in.Value.ToString());
            }
            catch { }
            // If b_dt_in_bill has no row at mau_in1 or lacks a column, the fields not yet read
            // keep their defaults. An empty kieu_in is then treated as non-A5 by the next test
            // (ka5 "K", kcod "C"), and b_code_128 stays "0", so no code-128 barcode is built from
            // the settings row.
            try
            {
                kieu_xem = b_dt_in_bill.Rows[mau_in1]["kieu_xem"].ToString();
                kieu_in = b_dt_in_bill.Rows[mau_in1]["kieu_in"].ToString();
                loai_in = b_dt_in_bill.Rows[mau_in1]["loai_in"].ToString();
                b_code_128 = b_dt_in_bill.Rows[mau_in1]["code_128"].ToString();
            }
            catch { }
            // An "A5" settings row turns ka5 on and kcod off; any other kieu_in value, including
            // an empty one, does the reverse.
            if (kieu_in == "A5")
            {
                ka5 = "C";
                kcod = "K";
            }
            else
            {
                ka5 = "K";
                kcod = "C";
            }
            // & on two bool operands evaluates both sides and gives the same result as && here.
            if (kieu_in == "A4" & loai_in == "khac")
            {
                ka4 = "C";
            }
            // For these five values kcod is forced on even when the settings row was A5. Both the
            // A4 and the A5 merge calls can then run at the end.
            if (nsd1.ma_dvi == "330" || nsd1.ma_dvi == "631" || nsd1.ma_dvi == "550" || nsd1.ma_dvi == "830" || nsd1.ma_dvi == "831" )
            {
                kca4rieng = "C";
                kcod = "C";
            }
            // The kca4rieng write here is replaced by the b_kieu test just below. What lasts from
            // this block is ka5 = "C" for these four values in "X" mode.
            if ((nsd1.ma_dvi == "200" || nsd1.ma_dvi == "743" || nsd1.ma_dvi == "740" || nsd1.ma_dvi == "930") & b_kieu == "X")
            {
                kca4rieng = "C";
                ka5 = "C";
            }
            // From here on, kca4rieng depends only on b_kieu ("C" exactly for "X"), whatever the
            // two blocks above set. Only the 520 rule and the template rules further down change
            // it again.
            if (b_kieu == "X")
            {
                kca4rieng = "C";
            }
            else
            {
                kca4rieng = "K";
            }
            // For 520 kca4rieng is "K" even in "X" mode, so the PDF calls that test kca4rieng and
            // the final merge are skipped for this value.
            if (nsd1.ma_dvi == "520")
            {
                kca4rieng = "K";
            }
            DataTable dr_ctam;
            string ds_in;
            // The printer dialog appears only outside "X" mode, and before the empty-selection
            // check. If the user cancels, ccp_in stays empty and that empty name is still passed
            // to every report call that takes a printer.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    ccp_in = printDocument1.PrinterSettings.PrinterName;
                }
            }
            // dr_ctam is built from gr_lke by two grid2 helpers. Later code reads so_id from it,
            // and the padded four-up layouts also write so_hieu, dchi, ma_kh, loai_bp, tinh,
            // kluong and cod on its last row.
            dr_ctam = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dr_ctam, gr_lke);
            // ds_in keeps the so_in value as text and is passed on as the copy argument in the
            // per-record print route.
            ds_in = so_in.Value.ToString();
            // With no selected rows the method stops here, before any lookup, file or merge.
            if (dr_ctam.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            // These template rules run after the empty check and override the flags set above.
            // They test mau_in.SelectedIndex directly, while the settings row was chosen from
            // mau_in.Value.
            if (nsd1.ma_dvi == "300" & mau_in.SelectedIndex == 0) ka5 = "C";
            if (nsd1.ma_dvi == "900" & (mau_in.SelectedIndex == 0 || mau_in.SelectedIndex == 1))
            {
                ka5 = "C";
            }
            // For 500, template index 1 turns A5 merging on and kcod off, and every other index
            // does the opposite (next block). kca4rieng is "C" in both cases, so for 500 it no
            // longer depends on b_kieu, though the end merge still requires "X".
            if (nsd1.ma_dvi == "500" & mau_in.SelectedIndex == 1)
            {
                ka5 = "C";
                kca4rieng = "C";
                kcod="K";
            }
            if (nsd1.ma_dvi == "500" & !(mau_in.SelectedIndex == 1) )
            {
                ka5 = "K";
                kca4rieng = "C";
                kcod = "C";
            }
            // For 650/655 with template 0, ka5 is set but kca4rieng is cleared, and the end merge
            // requires kca4rieng, so no merged file is produced for them.
            if ((nsd1.ma_dvi == "650" || nsd1.ma_dvi == "655") & mau_in.SelectedIndex == 0)
            {
                ka5 = "C";
                kca4rieng = "K";
            }
            // ma_dvi_in takes the current value only for a "khac" settings row. In that case the
            // test nsd1.ma_dvi == ma_dvi_in below compares the value with itself and passes;
            // otherwise ma_dvi_in stays empty.
            if (loai_in == "khac")
            {
                ma_dvi_in = nsd1.ma_dvi;
            }
            // In .NET date format strings HH is the 24-hour hour, MM the month and ss the seconds,
            // so at 14:25:09 on a July day giay is "140709". It names both the per-run subfolder
            // under C:\PDF and the merged output file.
            string giay = DateTime.Now.ToString("HHMMss");
             // When this test passes, the run goes to the PDF route or the per-record / three-up
             // print route inside this block. ka5 "C", loai_in "giong" and a "khac" settings row
             // each let any value through. Otherwise one of the grouped layouts below is used:
             // four-up for 300 and 770, six-up for 930 template 1, or two-up by default.
             if (nsd1.ma_dvi == "490"
                || nsd1.ma_dvi == "105"
                || nsd1.ma_dvi == "491"
                || nsd1.ma_dvi == "740"
                || nsd1.ma_dvi == "741"
                || nsd1.ma_dvi == "743"
                || nsd1.ma_dvi == "300"
                || nsd1.ma_dvi == "930"
                || nsd1.ma_dvi == "920"
                || nsd1.ma_dvi == "520"
                || nsd1.ma_dvi == "650"
                || nsd1.ma_dvi == "700"
                || nsd1.ma_dvi == "710"
                || nsd1.ma_dvi == "950"
                || nsd1.ma_dvi == "900"
                || nsd1.ma_dvi == ma_dvi_in
                ||
                (ka5=="C")
                || loai_in == "giong")
            {
                // The PDF route needs b_kieu "X" together with either one of these values or a
                // settings row whose kieu_xem is "pdf". Everything else in this block uses the
                // print or viewer route in the else branch.
                if (((nsd1.ma_dvi == "200" 
                    || nsd1.ma_dvi == "740" 
                    || nsd1.ma_dvi == "743" 
                    || nsd1.ma_dvi == "930"
                    || nsd1.ma_dvi == "330"
                    || nsd1.ma_dvi == "550"
                    || nsd1.ma_dvi == "830"
                    || nsd1.ma_dvi == "831"
                    || nsd1.ma_dvi == "500"
                    ) || kieu_xem == "pdf") & b_kieu == "X")
                {
                    // 500 with template index 5 packs three records into each dt5 row. The first
                    // record fills the unsuffixed columns, the second the _1 columns and the third
                    // the _2 columns.
                    if (nsd1.ma_dvi == "500" && mau_in.SelectedIndex.ToString() == "5")
                    {
                        //lấy dữ liệu vào data
                        string sophieu_500 = "";
                        DataTable dt5 = new DataTable();
                        dt5.Columns.Add("nguoinhan");
                        dt5.Columns.Add("diachi");
                        dt5.Columns.Add("sohieu");
                        dt5.Columns.Add("ghichu");
                        dt5.Columns.Add("nguoinhan_1");
                        dt5.Columns.Add("diachi_1");
                        dt5.Columns.Add("sohieu_1");
                        dt5.Columns.Add("ghichu_1");
                        dt5.Columns.Add("nguoinhan_2");
                        dt5.Columns.Add("diachi_2");
                        dt5.Columns.Add("sohieu_2");
                        dt5.Columns.Add("ghichu_2");
                        // k685 is the index of the dt5 row being filled. It goes back to 0
                        // whenever dt5 is handed to a report and cleared.
                        int k685 = 0;
                        // Every BC_KT_PDF call in this block receives this same variable by ref.
                        ReportDocument reportDocument12 = new ReportDocument();
                        string cpn_phieu_thu_tem_ten = "";
                        string cpn_phieu_thu_tem_masp = "";
                        string store_xem = "cpn_phieu_thu_tem";
                        // Each pass consumes up to three selected rows. ik1 is advanced by 2
                        // inside the try and by 1 by the loop, so rows 0–2 fill dt5 row 0, rows
                        // 3–5 fill dt5 row 1, and so on.
                        for (int ik1 = 0; ik1 < dr_ctam.Rows.Count; ik1++)
                        {
                            try
                            {
                                // If anything in this try throws, the ik1 += 2 and k685++ at its
                                // end are skipped, so the loop moves on by a single selected row
                                // and the flush test below sees the unadvanced ik1.
                                string so_id = dr_ctam.Rows[ik1]["so_id"].ToString();
                                object[] pas_lke = new object[]
                                {
                                   so_id
                                };
                                // cpn_phieu_thu_tem is called with the single so_id, and only
                                // Rows[0] of its result is read. An empty result therefore throws
                                // and ends up in the catch below.
                                dt2 = dbsql.Fdt_LKE(pas_lke, store_xem);

                                // Rows.Add() appends an empty row whose untyped string columns
                                // hold DBNull until they are assigned.
                                dt5.Rows.Add();
                                dt5.Rows[k685][0] = dt2.Rows[0]["nguoi_nhan"];
                                dt5.Rows[k685][1] = dt2.Rows[0]["dchi"];
                                dt5.Rows[k685][2] = dt2.Rows[0]["so_hieu"];
                                dt5.Rows[k685][3] = dt2.Rows[0]["ghi_chu"];

                                // When there is no second record, columns 4–11 are all set to
                                // empty strings. This also covers the third slot, which cannot
                                // exist either.
                                if (ik1 + 1 < dr_ctam.Rows.Count)
                                {
                                    string so_id_1 = dr_ctam.Rows[ik1 + 1]["so_id"].ToString();
                                    object[] pas_lke_so_id_1 = new object[]
                                    {
                                   so_id_1
                                    };
                                    DataTable dt6 = dbsql.Fdt_LKE(pas_lke_so_id_1, store_xem);
                                    dt5.Rows[k685][4] = dt6.Rows[0]["nguoi_nhan"];
                                    dt5.Rows[k685][5] = dt6.Rows[0]["dchi"];
                                    dt5.Rows[k685][6] = dt6.Rows[0]["so_hieu"];
                                    dt5.Rows[k685][7] = dt6.Rows[0]["ghi_chu"];

                                }
                                else
                                {
                                    dt5.Rows[k685][4] = "";
                                    dt5.Rows[k685][5] = "";
                                    dt5.Rows[k685][6] = "";
                                    dt5.Rows[k685][7] = "";
                                    dt5.Rows[k685][8] = "";
                                    dt5.Rows[k685][8] = "";
                                    dt5.Rows[k685][9] = "";
                                    dt5.Rows[k685][10] = "";
                                    dt5.Rows[k685][11] = "";
                                }
                                // The third slot is filled only when a record two rows ahead
                                // exists. If the second slot was filled but the third was not,
                                // columns 8–11 stay DBNull in this row.
                                if (ik1 + 2 < dr_ctam.Rows.Count)
                                {
                                    string so_id_2 = dr_ctam.Rows[ik1 + 2]["so_id"].ToString();
                                    object[] pas_lke_so_id_2 = new object[]
                                    {
                                   so_id_2
                                    };
                                    DataTable dt7 = dbsql.Fdt_LKE(pas_lke_so_id_2, store_xem);
                                    dt5.Rows[k685][8] = dt7.Rows[0]["nguoi_nhan"];
                                    dt5.Rows[k685][9] = dt7.Rows[0]["dchi"];
                                    dt5.Rows[k685][10] = dt7.Rows[0]["so_hieu"];
                                    dt5.Rows[k685][11] = dt7.Rows[0]["ghi_chu"];
                                }
                                // Together with the loop's ++, this makes the next pass start
                                // three rows later.
                                ik1 = ik1 + 2;
                                k685++;
                            }
                            catch (Exception ex)
                            {
                            }
                            // The test uses ik1 after the +2, i.e. the index of the last row
                            // consumed. It passes when that index is 23, 47, …, so each report
                            // batch holds 8 dt5 rows, or 24 records; the remainder is sent after
                            // the loop.
                            if ((ik1 + 1) % 24 == 0)
                            {
                                try
                                {
                                    // The report reads the table as TSO. A copy goes into a new
                                    // DataSet, so clearing and refilling dt5 afterwards does not
                                    // touch the DataSet already passed on.
                                    dt5.TableName = "TSO";
                                    DataSet ds = new DataSet();
                                    ds.Tables.Add(dt5.Copy());
                                    string bc_ga = "phieu_thu_500_5";
                                    if (b_kieu == "xem")
                                    {
                                        BC_KT fm = new BC_KT(ds, bc_ga + ".rpt", "");
                                        fm.Show();
                                    }
                                    else
                                    {
                                        // Outside "xem", PDF output needs kca4rieng "C" with
                                        // b_kieu "X"; otherwise the batch goes to BC_KT_printname
                                        // with "1" and the printer from the dialog.
                                        if (kca4rieng == "C" & b_kieu == "X")
                                        {
                                            if ((
                                                nsd1.ma_dvi == "200"
                                                || nsd1.ma_dvi == "330"
                                                || nsd1.ma_dvi == "743"
                                                || nsd1.ma_dvi == "740"
                                                || nsd1.ma_dvi == "930"
                                                || nsd1.ma_dvi == "550"
                                                || nsd1.ma_dvi == "830"
                                                || nsd1.ma_dvi == "831"
                                                || nsd1.ma_dvi == "500"
                                                ) || kieu_xem == "pdf")
                                            {
                                                // Listed values and "pdf" settings write into the
                                                // giay subfolder with a _ghep_ name; the other form
                                                // lies directly under C:\PDF. bda_duong keeps the
                                                // paths in the order they are added, and the final
                                                // merge reads that list.
                                                bda_duong.Add(@"C:\PDF\" + giay + @"\" + bc_ga + "_ghep_" + sophieu_500 + ".pdf");
                                            }
                                            else
                                            {
                                                bda_duong.Add(@"C:\PDF\" + bc_ga + "_"+ sophieu_500 +".pdf");
                                            }
                                            if ((
                                                nsd1.ma_dvi == "330"
                                                || nsd1.ma_dvi == "200"
                                                || nsd1.ma_dvi == "743"
                                                || nsd1.ma_dvi == "740"
                                                || nsd1.ma_dvi == "930"
                                                || nsd1.ma_dvi == "550"
                                                || nsd1.ma_dvi == "830"
                                                || nsd1.ma_dvi == "831"
                                                || nsd1.ma_dvi == "500"
                                                ) || kieu_xem == "pdf")
                                            {
                                                // A failure in this call shows a short error message
                                                // and returns from the whole method. No later batch
                                                // is produced and the final merge is skipped.
                                                try
                                                {
                                                    if (
                                                     nsd1.ma_dvi == "200"
                                                    || nsd1.ma_dvi == "330" 
                                                    || nsd1.ma_dvi == "500"
                                                    )
                                                    {
                                                        // Arguments: the _ghep report file, "1000", the
                                                        // printer name, sophieu_500, the shared
                                                        // ReportDocument variable and giay.
                                                        BC_KT_PDF kt1 = new BC_KT_PDF(ds, bc_ga + "_ghep.rpt", "1000", ccp_in, sophieu_500, ref reportDocument12, giay);
                                                    }
                                                    else
                                                    {
                                                        BC_KT_PDF kt1 = new BC_KT_PDF(ds, bc_ga + "_ghep.rpt", "1000", ccp_in, sophieu_500, ref reportDocument12, giay);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    MessageBox.Show("Lỗi: báo cáo " );
                                                    return;
                                                }

                                            }
                                            else
                                            {
                                                // This form passes no ReportDocument or giay, so it
                                                // does not share the object used by the _ghep calls.
                                                BC_KT_PDF kt1 = new BC_KT_PDF(ds, bc_ga + ".rpt", "1000", ccp_in, sophieu_500);
                                            }
                                        }
                                        else
                                        {
                                            BC_KT_printname kt1 = new BC_KT_printname(ds, bc_ga + ".rpt", "1", ccp_in);
                                        }
                                    }
                                    // Clearing dt5 and resetting k685 starts the next batch. If
                                    // the try fails before this point, dt5 keeps its rows, k685
                                    // keeps counting, and the next records are appended to the
                                    // same batch.
                                    dt5.Rows.Clear();
                                    k685 = 0;
                                }
                                catch (Exception ex)
                                {

                                }
                            }

                        }
                        // Sends the last partial batch, fewer than 24 records, through the same
                        // branch logic as the in-loop flush.
                        if (dt5.Rows.Count > 0)
                        {
                            try
                            {
                                dt5.TableName = "TSO";
                                DataSet ds = new DataSet();
                                ds.Tables.Add(dt5.Copy());
                                string bc_ga = "phieu_thu_500_5";
                                if (b_kieu == "xem")
                                {
                                    BC_KT fm = new BC_KT(ds, bc_ga + ".rpt", "");
                                    fm.Show();
                                }
                                else
                                {
                                    if (kca4rieng == "C" & b_kieu == "X")
                                    {
                                        if ((
                                            nsd1.ma_dvi == "200"
                                            || nsd1.ma_dvi == "330"
                                            || nsd1.ma_dvi == "743"
                                            || nsd1.ma_dvi == "740"
                                            || nsd1.ma_dvi == "930"
                                            || nsd1.ma_dvi == "550"
                                            || nsd1.ma_dvi == "830"
                                            || nsd1.ma_dvi == "831"
                                            || nsd1.ma_dvi == "500"
                                            ) || kieu_xem == "pdf")
                                        {
                                            bda_duong.Add(@"C:\PDF\" + giay + @"\" + bc_ga  + "_ghep_" + sophieu_500 + ".pdf");
                                        }
                                        else
                                        {
                                            bda_duong.Add(@"C:\PDF\" + bc_ga + "_" + sophieu_500 + ".pdf");
                                        }
                                        if ((
                                            nsd1.ma_dvi == "330"
                                            || nsd1.ma_dvi == "200"
                                            || nsd1.ma_dvi == "743"
                                            || nsd1.ma_dvi == "740"
                                            || nsd1.ma_dvi == "930"
                                            || nsd1.ma_dvi == "550"
                                            || nsd1.ma_dvi == "830"
                                            || nsd1.ma_dvi == "831"
                                            || nsd1.ma_dvi == "500"
                                            ) || kieu_xem == "pdf")
                                        {
                                            try
                                            {
                                                if (
                                                  nsd1.ma_dvi == "200"
                                                 || nsd1.ma_dvi == "330"
                                                 || nsd1.ma_dvi == "500"
                                                 )
                                                {
                                                    BC_KT_PDF kt1 = new BC_KT_PDF(ds, bc_ga + "_ghep.rpt", "1000", ccp_in, sophieu_500, ref reportDocument12, giay);
                                                }
                                                else
                                                {
                                                    BC_KT_PDF kt1 = new BC_KT_PDF(ds, bc_ga + "_ghep.rpt", "1000", ccp_in, sophieu_500, ref reportDocument12, giay);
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
                                            BC_KT_PDF kt1 = new BC_KT_PDF(ds, bc_ga + ".rpt", "1000", ccp_in, sophieu_500);
                                        }
                                    }
                                    else
                                    {
                                        BC_KT_printname kt1 = new BC_KT_printname(ds, bc_ga + ".rpt", "1", ccp_in);
                                    }
                                }
                                dt5.Rows.Clear();
                                k685 = 0;
                            }
                            catch (Exception ex)
                            {

                            }
                        }

                    }
                    else
                    {
                        // This PDF-route case fetches all records in one call. It works on a copy
                        // so that dr_ctam still holds so_id for the loop below. The copy is passed
                        // to bang.P_BO_COT with "so_id" and 1, named "bp", and serialised by
                        // bang.bang_xml.
                        DataTable dr2 = dr_ctam.Copy();
                        bang.P_BO_COT(ref dr2, new string[] { "so_id" }, 1);
                        dr2.TableName = "bp";
                        string xml = bang.bang_xml(dr2);

                        // The XML text is the only parameter of CPN_PHIEU_THU_DS, and every row of
                        // its result becomes one report.
                        object[] pas_lke1 = new object[]
                        {
                            xml
                        };
                        string store_xem = "CPN_PHIEU_THU_DS";
                        dt1 = dbsql.Fdt_LKE(pas_lke1, store_xem);
                        dt1.TableName = "TSO";
                        string bc_xuat = "phieu_thu";
                        try
                        {
                            // The report name comes from the PBP_KIEU_BC lookup for "PHIEU_THU".
                            // If the call throws or returns no rows, bc_xuat keeps "phieu_thu".
                            DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            bc_xuat = dt_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {

                        }
                        // A visible mau_in with index k other than 0 appends "_k", so ten_bc
                        // "phieu_thu" with index 2 gives "phieu_thu_2". A hidden mau_in leaves the
                        // name unchanged.
                        if (mau_in.Visible)
                        {
                            string ik = mau_in.SelectedIndex.ToString();
                            if (ik != "0")
                            {
                                bc_xuat = bc_xuat + "_" + ik;
                            }
                        }
                        // One ReportDocument variable serves every record in this loop via ref.
                        ReportDocument reportDocument1 = new ReportDocument();
                        for (int i1 = 0; i1 < dt1.Rows.Count; i1++)
                        {
                            // The progress bar's maximum is the row count, and its value is the
                            // index of the record being built, so it reads 0 for the first of n
                            // records and n−1 for the last.
                            progressBar1.Visible = true;
                            progressBar1.Maximum = dt1.Rows.Count;
                            progressBar1.Step = 1;
                            progressBar1.Value = i1;
                            // so_hieu is upper-cased before use, so both the barcode and the PDF
                            // file name use the upper-case form.
                            string cpn_phieu_thu_sp1_masp = dt1.Rows[i1]["so_hieu"].ToString().ToUpper();
                            // For 200, 550, 802, or a settings row with code_128 "1", the barcode
                            // column is overwritten with GetCode128B of the upper-cased so_hieu.
                            if (nsd1.ma_dvi == "200" || nsd1.ma_dvi == "550" || nsd1.ma_dvi == "802" || b_code_128 == "1")
                            {
                                string decoded_msg = "";
                                decoded_msg = GetCode128B(cpn_phieu_thu_sp1_masp);
                                dt1.Rows[i1]["barcode"] = decoded_msg;
                            }
                            string so_id = dr_ctam.Rows[i1]["so_id"].ToString();
                            // Clone copies dt1's schema without rows, and only row i1 is added
                            // back, so each DataSet carries exactly one record in table TSO.
                            dt2 = dt1.Clone();
                            DataRow drI = dt1.Rows[i1];
                            dt2.Rows.Add(drI.ItemArray);
                            dt2.TableName = "TSO";
                            DataSet ds = new DataSet();
                            ds.Tables.Add(dt2.Copy());
                            {
                                if ((
                                    nsd1.ma_dvi == "200"
                                    || nsd1.ma_dvi == "330"
                                    || nsd1.ma_dvi == "743"
                                    || nsd1.ma_dvi == "740"
                                    || nsd1.ma_dvi == "930"
                                    || nsd1.ma_dvi == "550"
                                    || nsd1.ma_dvi == "830"
                                    || nsd1.ma_dvi == "831"
                                    || nsd1.ma_dvi == "500"
                                    ) || kieu_xem == "pdf")
                                {
                                    // The file name ends with the upper-cased so_hieu. For
                                    // example, bc_xuat "phieu_thu" and so_hieu "ab12" give
                                    // C:\PDF\<giay>\phieu_thu_ghep_AB12.pdf.
                                    bda_duong.Add(@"C:\PDF\" + giay + @"\" + bc_xuat + "_ghep_" + cpn_phieu_thu_sp1_masp + ".pdf");
                                }
                                else
                                {
                                    bda_duong.Add(@"C:\PDF\" + bc_xuat + "_" + cpn_phieu_thu_sp1_masp + ".pdf");
                                }
                                if ((
                                    nsd1.ma_dvi == "330"
                                    || nsd1.ma_dvi == "200"
                                    || nsd1.ma_dvi == "743"
                                    || nsd1.ma_dvi == "740"
                                    || nsd1.ma_dvi == "930"
                                    || nsd1.ma_dvi == "550"
                                    || nsd1.ma_dvi == "830"
                                    || nsd1.ma_dvi == "831"
                                    || nsd1.ma_dvi == "500"
                                    ) || kieu_xem == "pdf")
                                {
                                    // A failure here returns from the method at once. progressBar1
                                    // is left visible, the remaining records are not built and the
                                    // final merge does not run.
                                    try
                                    {
                                        if (
                                         nsd1.ma_dvi == "200"
                                        || nsd1.ma_dvi == "330"
                                        || nsd1.ma_dvi == "500"
                                        )
                                        {
                                            BC_KT_PDF kt1 = new BC_KT_PDF(ds, bc_xuat + "_ghep.rpt", "1000", ccp_in, cpn_phieu_thu_sp1_masp, ref reportDocument1, giay);
                                        }
                                        else
                                        {
                                            BC_KT_PDF kt1 = new BC_KT_PDF(ds, bc_xuat + "_ghep.rpt", "1000", ccp_in, cpn_phieu_thu_sp1_masp, ref reportDocument1, giay);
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
                                    BC_KT_PDF kt1 = new BC_KT_PDF(ds, bc_xuat + ".rpt", "1000", ccp_in, cpn_phieu_thu_sp1_masp);
                                }

                            }
                        }
                        // The bar is hidden and reset only when the loop completes without an
                        // early return.
                        progressBar1.Visible = false;
                        progressBar1.Value = 0;
                    }
                }
                else
                {
                    // For 550 with so_in at 3 or more, every selected row is added twice to a
                    // fresh clone and the copy count becomes "1". For example, 2 selected rows
                    // with so_in 3 become 4 rows printed once each. ds_in must parse as an integer
                    // here, or the exception leaves the method.
                    if (Int32.Parse(ds_in.ToString()) >= 3 && nsd1.ma_dvi == "550")
                    {
                        DataTable dt6 = dr_ctam;
                        dt6 = dr_ctam.Clone();
                        // i1 holds the original row count, fixed before the loop, and d1 walks
                        // those rows. Adding to dt6 never changes the bound.
                        for (int i1 = dr_ctam.Rows.Count, d1 = 0; d1 < i1; d1++)
                        {
                            DataRow drI = dr_ctam.Rows[d1];
                            dt6.Rows.Add(drI.ItemArray);
                            dt6.Rows.Add(drI.ItemArray);
                        }
                        dr_ctam = dt6;
                        ds_in = "1";
                    }
                    // This is the print-route version of the three-up 500 layout. Slot filling and
                    // the 24-record batches match the PDF-route block above. Here no
                    // ReportDocument is shared, and the _ghep report and file name apply only to
                    // 200, 330 and 743, with paths directly under C:\PDF.
                    if (nsd1.ma_dvi == "500" && mau_in.SelectedIndex.ToString() == "5")
                    {
                        //lấy dữ liệu vào data
                        string sophieu_500 = "";
                        DataTable dt5 = new DataTable();
                        dt5.Columns.Add("nguoinhan");
                        dt5.Columns.Add("diachi");
                        dt5.Columns.Add("sohieu");
                        dt5.Columns.Add("ghichu");
                        dt5.Columns.Add("nguoinhan_1");
                        dt5.Columns.Add("diachi_1");
                        dt5.Columns.Add("sohieu_1");
                        dt5.Columns.Add("ghichu_1");
                        dt5.Columns.Add("nguoinhan_2");
                        dt5.Columns.Add("diachi_2");
                        dt5.Columns.Add("sohieu_2");
                        dt5.Columns.Add("ghichu_2");
                        int k685 = 0;
                        string cpn_phieu_thu_tem_ten = "";
                        string cpn_phieu_thu_tem_masp = "";
                        string store_xem = "cpn_phieu_thu_tem";
                        // Same three-rows-per-pass stepping as above: ik1 += 2 inside the try plus
                        // the loop's ++.
                        for (int ik1 = 0; ik1 < dr_ctam.Rows.Count; ik1++)
                        {
                            try
                            {
                                string so_id = dr_ctam.Rows[ik1]["so_id"].ToString();
                                object[] pas_lke = new object[]
                                {
                                   so_id
                                };
                                dt2 = dbsql.Fdt_LKE(pas_lke, store_xem);

                                dt5.Rows.Add();
                                dt5.Rows[k685][0] = dt2.Rows[0]["nguoi_nhan"];
                                dt5.Rows[k685][1] = dt2.Rows[0]["dchi"];
                                dt5.Rows[k685][2] = dt2.Rows[0]["so_hieu"];
                                dt5.Rows[k685][3] = dt2.Rows[0]["ghi_chu"];

                                if (ik1 + 1 < dr_ctam.Rows.Count)
                                {
                                    string so_id_1 = dr_ctam.Rows[ik1 + 1]["so_id"].ToString();
                                    object[] pas_lke_so_id_1 = new object[]
                                    {
                                   so_id_1
                                    };
                                    DataTable dt6 = dbsql.Fdt_LKE(pas_lke_so_id_1, store_xem);
                                    dt5.Rows[k685][4] = dt6.Rows[0]["nguoi_nhan"];
                                    dt5.Rows[k685][5] = dt6.Rows[0]["dchi"];
                                    dt5.Rows[k685][6] = dt6.Rows[0]["so_hieu"];
                                    dt5.Rows[k685][7] = dt6.Rows[0]["ghi_chu"];

                                }
                                else
                                {
                                    dt5.Rows[k685][4] = "";
                                    dt5.Rows[k685][5] = "";
                                    dt5.Rows[k685][6] = "";
                                    dt5.Rows[k685][7] = "";
                                    dt5.Rows[k685][8] = "";
                                    dt5.Rows[k685][8] = "";
                                    dt5.Rows[k685][9] = "";
                                    dt5.Rows[k685][10] = "";
                                    dt5.Rows[k685][11] = "";
                                }
                                if (ik1 + 2 < dr_ctam.Rows.Count)
                                {
                                    string so_id_2 = dr_ctam.Rows[ik1 + 2]["so_id"].ToString();
                                    object[] pas_lke_so_id_2 = new object[]
                                    {
                                   so_id_2
                                    };
                                    DataTable dt7 = dbsql.Fdt_LKE(pas_lke_so_id_2, store_xem);
                                    dt5.Rows[k685][8] = dt7.Rows[0]["nguoi_nhan"];
                                    dt5.Rows[k685][9] = dt7.Rows[0]["dchi"];
                                    dt5.Rows[k685][10] = dt7.Rows[0]["so_hieu"];
                                    dt5.Rows[k685][11] = dt7.Rows[0]["ghi_chu"];
                                }
                                ik1 = ik1 + 2;
                                k685++;
                            }
                            catch (Exception ex)
                            {
                            }
                            // Same batch test as above: it passes when the last row consumed has
                            // index 23, 47, …
                            if ((ik1 + 1) % 24 == 0)
                            {
                                try
                                {
                                    dt5.TableName = "TSO";
                                    DataSet ds = new DataSet();
                                    ds.Tables.Add(dt5.Copy());
                                    string bc_ga = "phieu_thu_500_5";
                                    if (b_kieu == "xem")
                                    {
                                        BC_KT fm = new BC_KT(ds, bc_ga + ".rpt", "");
                                        fm.Show();
                                    }
                                    else
                                    {
                                        // With kca4rieng "C" and b_kieu "X" the batch becomes a
                                        // PDF; otherwise, and for "xem" which is handled just
                                        // before, it goes to BC_KT_printname.
                                        if (kca4rieng == "C" & b_kieu == "X")
                                        {
                                            if (
                                                nsd1.ma_dvi == "200"
                                                || nsd1.ma_dvi == "330"
                                                || nsd1.ma_dvi == "743"
                                                )
                                            {
                                                bda_duong.Add(@"C:\PDF\" + bc_ga + "_ghep_" + sophieu_500 + ".pdf");
                                            }
                                            else
                                            {
                                                bda_duong.Add(@"C:\PDF\" + bc_ga + "_" + sophieu_500 + ".pdf");
                                            }
                                            if (
                                                nsd1.ma_dvi == "330"
                                                || nsd1.ma_dvi == "200"
                                                || nsd1.ma_dvi == "743"
                                                )
                                            {

                                                BC_KT_PDF kt1 = new BC_KT_PDF(ds, bc_ga + "_ghep.rpt", "1000", ccp_in, sophieu_500);
                                            }
                                            else
                                            {
                                                BC_KT_PDF kt1 = new BC_KT_PDF(ds, bc_ga + ".rpt", "1", ccp_in, sophieu_500);
                                            }
                                        }
                                        else
                                        {
                                            BC_KT_printname kt1 = new BC_KT_printname(ds, bc_ga + ".rpt", "1", ccp_in);
                                        }
                                    }
                                    dt5.Rows.Clear();
                                    k685 = 0;
                                }
                                catch (Exception ex)
                                {

                                }
                            }

                        }
                        // Sends the records left after the last full batch of 24.
                        if (dt5.Rows.Count > 0)
                        {
                            try
                            {
                                dt5.TableName = "TSO";
                                DataSet ds = new DataSet();
                                ds.Tables.Add(dt5.Copy());
                                string bc_ga = "phieu_thu_500_5";
                                if (b_kieu == "xem")
                                {
                                    BC_KT fm = new BC_KT(ds, bc_ga + ".rpt", "");
                                    fm.Show();
                                }
                                else
                                {
                                    if (kca4rieng == "C" & b_kieu == "X")
                                    {
                                        if (
                                            nsd1.ma_dvi == "200"
                                            || nsd1.ma_dvi == "330"
                                            || nsd1.ma_dvi == "743"
                                            )
                                        {
                                            bda_duong.Add(@"C:\PDF\" + bc_ga + "_ghep_" + sophieu_500 + ".pdf");
                                        }
                                        else
                                        {
                                            bda_duong.Add(@"C:\PDF\" + bc_ga + "_" + sophieu_500 + ".pdf");
                                        }
                                        if (
                                            nsd1.ma_dvi == "330"
                                            || nsd1.ma_dvi == "200"
                                            || nsd1.ma_dvi == "743"
                                            )
                                        {

                                            BC_KT_PDF kt1 = new BC_KT_PDF(ds, bc_ga + "_ghep.rpt", "1000", ccp_in, sophieu_500);
                                        }
                                        else
                                        {
                                            BC_KT_PDF kt1 = new BC_KT_PDF(ds, bc_ga + ".rpt", "1000", ccp_in,sophieu_500);
                                        }
                                    }
                                    else
                                    {
                                        BC_KT_printname kt1 = new BC_KT_printname(ds, bc_ga + ".rpt", "1", ccp_in);
                                    }
                                }
                                dt5.Rows.Clear();
                                k685 = 0;
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                    }
                    else
                    {
                        // Default print route: one report per selected record. Each report is
                        // built from CPN_PHIEU_THU for that so_id, plus extra tables in dset1 for
                        // some values.
                        for (int i1 = 0; i1 < dr_ctam.Rows.Count; i1++)
                        {
                            // Any failure in this try skips only the current record; the loop
                            // continues with the next one.
                            try
                            {
                                // sophieu_500 comes from the grid row's so_hieu and names any PDF
                                // produced for this record.
                                string sophieu_500 = dr_ctam.Rows[i1]["so_hieu"].ToString();
                                string so_id = dr_ctam.Rows[i1]["so_id"].ToString();
                                object[] pas_lke = new object[]
                                {
                                so_id
                                };
                                string store_xem = "CPN_PHIEU_THU";
                                dt1 = dbsql.Fdt_LKE(pas_lke, store_xem);
                                dt1.TableName = "TSO";
                                if (nsd1.ma_dvi == "682")
                                {
                                    // For 682 the tien_chu value of the first row is replaced with
                                    // the result of chuyen.Fs_SO_CHU applied to its own text, with
                                    // "VND" and "đồng".
                                    dt1.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt1.Rows[0]["tien_chu"].ToString(), "đồng");
                                }
                                // Extra tables are added to dset1 before dt1, so for 540 and 450
                                // the main record table is not Tables[0]. 210 gets no extra table
                                // here, so the 210 branch below can use Tables[0] as dt1's copy.
                                DataSet dset1 = new DataSet();
                                if (nsd1.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                                {
                                    try
                                    {
                                        // This lookup uses the so_id of gr_lke's active row rather
                                        // than that of the record being printed. Any failure, such
                                        // as no active row, is swallowed and the record is printed
                                        // without the table.
                                        string so_id1_i = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] pas_lke_so_id1_i = new object[]
                                        {
                                        so_id1_i
                                        };
                                        DataTable dt6 = dbsql.Fdt_LKE(pas_lke_so_id1_i, "CPN_INVOICE");
                                        if (dt6.Rows.Count > 0)
                                        {
                                            dset1.Tables.Add(dt6.Copy());

                                        }
                                    }
                                    catch
                                    { }


                                }
                                // For 450 the CPN_SK_XEM result for this record is always added as
                                // an extra table, even when it has no rows.
                                if (nsd1.ma_dvi == "450")
                                {
                                    object[] pas_in = new object[]
                                    {
                                    so_id
                                    };
                                    string store_in = "CPN_SK_XEM";
                                    DataTable dt9_in = dbsql.Fdt_LKE(pas_in, store_in);
                                    dset1.Tables.Add(dt9_in.Copy());
                                }

                                // For 631 with template index 2, so_hieu is replaced by phong and
                                // barcode becomes phong wrapped in asterisks.
                                if (nsd1.ma_dvi == "631")
                                {
                                    if ( mau_in.SelectedIndex.ToString() == "2")
                                    {
                                        dt1.Rows[0]["so_hieu"] = dt1.Rows[0]["phong"].ToString();
                                        dt1.Rows[0]["barcode"] = "*" + dt1.Rows[0]["phong"].ToString() + "*";
                                    }

                                }
                                // For these values, or code_128 "1", every row's barcode is
                                // replaced by GetCode128B of its upper-cased so_hieu. This runs
                                // after the 631 edit, so when both apply the encoded value wins.
                                if (nsd1.ma_dvi == "550" || nsd1.ma_dvi == "430"  || nsd1.ma_dvi == "431" || nsd1.ma_dvi == "330"
                                    || nsd1.ma_dvi == "802"
                                    || b_code_128 == "1")
                                {

                                    for (int ip = 0; ip < dt1.Rows.Count; ip++)
                                    {
                                        string cpn_phieu_thu_sp1_masp = dt1.Rows[ip]["so_hieu"].ToString().ToUpper();
                                        string decoded_msg = "";
                                        decoded_msg = GetCode128B(cpn_phieu_thu_sp1_masp);
                                        dt1.Rows[ip]["barcode"] = decoded_msg;
                                    }

                                }
                                // dset1 receives a copy of dt1 at this point, so changes made to
                                // dt1 after this line do not reach the report.
                                dset1.Tables.Add(dt1.Copy());
                                string bc_xuat = "phieu_thu";
                                // The name is resolved in this order: PBP_KIEU_BC lookup (default
                                // "phieu_thu"), template suffix, then fixed names for 631, 250–255
                                // and 802. Each later step replaces what was built so far.
                                try
                                {
                                    DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                    bc_xuat = dt_bc.Rows[0]["ten_bc"].ToString();
                                }
                                catch
                                {

                                }
                                if (mau_in.Visible)
                                {
                                    string ik = mau_in.SelectedIndex.ToString();
                                    if (ik != "0")
                                    {
                                        bc_xuat = bc_xuat + "_" + ik;
                                    }
                                }
                                if (nsd1.ma_dvi == "631")
                                {
                                    string ik1 = mau_in.SelectedIndex.ToString();
                                    if (ik1 == "2")
                                    {
                                        dt1.Rows[0]["so_hieu"] = dt1.Rows[0]["phong"].ToString();
                                        dt1.Rows[0]["barcode"] = "*" + dt1.Rows[0]["phong"].ToString() + "*";
                                    }
                                    // For 631 any non-zero template replaces the whole name with
                                    // phieu_thu_631_1, dropping the suffix added above.
                                    if (ik1 != "0")
                                        bc_xuat = "phieu_thu_631_1";
                                }
                                // For 250 to 255 this fixed name wins over every earlier step,
                                // whatever the template.
                                if (nsd1.ma_dvi == "250"
                                    || nsd1.ma_dvi == "251"
                                    || nsd1.ma_dvi == "252"
                                    || nsd1.ma_dvi == "253"
                                    || nsd1.ma_dvi == "254"
                                    || nsd1.ma_dvi == "255")
                                {
                                    bc_xuat = "phieu_thu_250_1";
                                }

                                // For 802 the choice depends on ds_in being exactly "2", i.e. the
                                // so_in value, not on the template.
                                if (nsd1.ma_dvi == "802" && ds_in == "2")
                                {
                                    bc_xuat = "phieu_thu_802_1";
                                }
                                // "xem" opens one viewer per record. Other modes split between the
                                // 210 handling and the PDF or printer calls.
                                if (b_kieu == "xem")
                                {
                                    BC_KT kiem_tra = new BC_KT(dset1, bc_xuat + ".rpt", "");
                                    kiem_tra.Show();
                                }
                                else
                                {
                                    // For 210, the CPN_SK_XEM row count for the grid's active row
                                    // is stored in a new so_kien column on the first row of
                                    // Tables[0]. With no rows, so_kien is added, empty, only when
                                    // the name equals "PHIEU_THU_210_1" (a case-sensitive
                                    // comparison). A failure anywhere in this try skips printing
                                    // the record.
                                    if (nsd1.ma_dvi == "210")
                                    {
                                        try
                                        {
                                            string so_id1_i = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                            object[] pas_lke_so_id1_i = new object[]
                                            {
                                            so_id1_i
                                            };
                                            DataTable dt6 = dbsql.Fdt_LKE(pas_lke_so_id1_i, "CPN_SK_XEM");
                                            if (dt6.Rows.Count > 0)
                                            {
                                                dset1.Tables[0].Columns.Add("so_kien");
                                                dset1.Tables[0].Rows[0]["so_kien"] = dt6.Rows.Count;
                                                BC_KT_printname kiem_tra1 = new BC_KT_printname(dset1, bc_xuat + ".rpt", ds_in, ccp_in);

                                            }
                                            else
                                            {
                                                if (bc_xuat == "PHIEU_THU_210_1")
                                                {
                                                    dset1.Tables[0].Columns.Add("so_kien");
                                                    dset1.Tables[0].Rows[0]["so_kien"] = "";
                                                }

                                                BC_KT_printname kiem_tra1 = new BC_KT_printname(dset1, bc_xuat + ".rpt", ds_in, ccp_in);
                                            }
                                        }
                                        catch
                                        { }

                                    }
                                    else
                                    {
                                        // Outside the listed PDF route, "X" mode still produces
                                        // PDFs for values whose kca4rieng is "C". 200, 330, 743
                                        // and 500 use the _ghep report and file name, the rest the
                                        // plain ones, and all these paths lie directly under
                                        // C:\PDF rather than in the giay subfolder.
                                        if (kca4rieng == "C" & b_kieu == "X")
                                        {
                                            if (
                                                nsd1.ma_dvi == "200"
                                                || nsd1.ma_dvi == "330"
                                                || nsd1.ma_dvi == "743"
                                                || nsd1.ma_dvi == "500"
                                                )
                                            {
                                                bda_duong.Add(@"C:\PDF\"+bc_xuat + "_ghep_" + sophieu_500 + ".pdf");
                                            }
                                            else
                                            {
                                                bda_duong.Add(@"C:\PDF\" + bc_xuat + "_" + sophieu_500 + ".pdf");
                                            }
                                            if (
                                                nsd1.ma_dvi == "330"
                                                || nsd1.ma_dvi == "200"
                                                || nsd1.ma_dvi == "743"
                                                || nsd1.ma_dvi == "500"
                                                )
                                            {

                                                BC_KT_PDF kt1 = new BC_KT_PDF(dset1, bc_xuat + "_ghep.rpt", "1000", ccp_in, sophieu_500);
                                            }
                                            else
                                            {
                                                BC_KT_PDF kt1 = new BC_KT_PDF(dset1, bc_xuat + ".rpt", "1000", ccp_in, sophieu_500);
                                            }

                                        }
                                        else
                                        {
                                            // ds_in is the so_in value, or "1" after the 550
                                            // doubling above, and is passed along with the printer
                                            // name from the dialog.
                                            BC_KT_printname kt1 = new BC_KT_printname(dset1, bc_xuat + ".rpt", ds_in, ccp_in);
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
            }
            else if (nsd1.ma_dvi == "300")
            {
                // Four-up layout for 300: dr_ctam is first padded to a multiple of 4 so every
                // group has four slots. A remainder of 3 adds one copy of the last row and a
                // remainder of 2 adds two. A remainder of 1 blanks several columns of the last row
                // and adds three copies; for example, 5 rows give div1 1 and grow to 8.
                int div1 = dr_ctam.Rows.Count % 4;
                if (div1 == 3)
                {
                    DataRow drII4 = dr_ctam.Rows[dr_ctam.Rows.Count - 1];
                    dr_ctam.Rows.Add(drII4.ItemArray);
                }
                if (div1 == 2)
                {
                    DataRow drI4 = dr_ctam.Rows[dr_ctam.Rows.Count - 1];
                    dr_ctam.Rows.Add(drI4.ItemArray);
                    dr_ctam.Rows.Add(drI4.ItemArray);
                }
                if (div1 == 1)
                {
                    // Only the grid columns are blanked, and so_id is kept, so padding rows still
                    // look up the real last record; their slots are blanked again after the lookup
                    // below. This code runs outside any try, so dr_ctam must have all seven
                    // columns named here, or the exception leaves the method.
                    DataRow drI4 = dr_ctam.Rows[dr_ctam.Rows.Count - 1];
                    drI4["so_hieu"] = " ";
                    drI4["dchi"] = " ";
                    drI4["ma_kh"] = " ";
                    drI4["loai_bp"] = " ";
                    drI4["tinh"] = " ";
                    drI4["kluong"] = " ";
                    drI4["cod"] = " ";
                    dr_ctam.Rows.Add(drI4.ItemArray);
                    dr_ctam.Rows.Add(drI4.ItemArray);
                    dr_ctam.Rows.Add(drI4.ItemArray);
                }


                // The loop steps four rows at a time (i1 += 3 below plus the loop's ++), so i1 is
                // 0, 4, 8, … and each pass produces one report from up to four CPN_PHIEU_THU_300
                // lookups.
                for (int i1 = 0; i1 < dr_ctam.Rows.Count; i1++)
                {
                    try
                    {
                        string so_id = dr_ctam.Rows[i1]["so_id"].ToString();
                        object[] pas_lke = new object[]
                        {
                                    so_id
                        };
                        string store_xem = @"CPN_PHIEU_THU_300";
                        // dt1 holds the group's first record; the other three are renamed and
                        // passed to bang.P_THEM_COL along with dt1.
                        dt1 = dbsql.Fdt_LKE(pas_lke, store_xem);
                        if (i1 + 1 < dr_ctam.Rows.Count)
                        {
                            string so_id_1 = dr_ctam.Rows[i1 + 1]["so_id"].ToString();
                            object[] pas_lke_so_id_1 = new object[]
                            {
                                    so_id_1
                            };
                            dt2 = dbsql.Fdt_LKE(pas_lke_so_id_1, store_xem);
                            // Blanking applies only to the final group, where the row count equals
                            // i1 + 4, and only to padding slots: slots 1–3 when div1 is 1, slots
                            // 2–3 when it is 2, slot 3 when it is 3. With 5 original rows padded
                            // to 8, the group at i1 = 4 shows record 5 followed by three blank
                            // slots.
                            if (dr_ctam.Rows.Count == i1 + 4 && div1 == 1)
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
                            // Suffixing every column with _1 (then _2, _3 for the later slots)
                            // keeps the four records' column names distinct before they are
                            // combined.
                            for (int iil = 0; iil < dt2.Columns.Count; iil++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[iil].ColumnName.ToString(), dt2.Columns[iil].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt1, dt2, 0);
                        }
                        if (i1 + 2 < dr_ctam.Rows.Count)
                        {
                            string so_id_2 = dr_ctam.Rows[i1 + 2]["so_id"].ToString();
                            object[] pas_lke_so_id_2 = new object[]
                            {
                                    so_id_2
                            };
                            dt3 = dbsql.Fdt_LKE(pas_lke_so_id_2, store_xem);
                            if (dr_ctam.Rows.Count == i1 + 4 && (div1 == 1 || div1 == 2) )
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
                            for (int iil = 0; iil < dt3.Columns.Count; iil++)
                            {
                                bang.P_DOI_TENCOL(ref dt3, dt3.Columns[iil].ColumnName.ToString(), dt3.Columns[iil].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt1, dt3, 0);
                        }
                        if (i1 + 3 < dr_ctam.Rows.Count)
                        {
                            string so_id_3 = dr_ctam.Rows[i1 + 3]["so_id"].ToString();
                            object[] pas_lke_so_id_3 = new object[]
                            {
                                    so_id_3
                            };
                            dt4 = dbsql.Fdt_LKE(pas_lke_so_id_3, store_xem);
                            if ((dr_ctam.Rows.Count == i1 + 4) &&
                                (div1 == 3 ||
                                div1 ==2 ||
                                div1 ==1))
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
                            for (int iil = 0; iil < dt4.Columns.Count; iil++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[iil].ColumnName.ToString(), dt4.Columns[iil].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt1, dt4, 0);
                        }
                        // Skips the three rows just used; with the loop's ++ the next group starts
                        // four rows later.
                        i1 = i1 + 3;
                        dt1.TableName = "TSO";
                        DataSet ds = new DataSet();
                        ds.Tables.Add(dt1.Copy());
                        // The name starts as phieu_thu_490 and is refined per value. It is then
                        // replaced by ten_bc from PBP_KIEU_BC for "PHIEU_THU_2" whenever that
                        // lookup returns a row.
                        string bc_ga = "phieu_thu_490";
                        if (nsd1.ma_dvi == "490" || nsd1.ma_dvi == "491")
                        {
                            bc_ga = "phieu_thu_490";
                        }
                        else if (nsd1.ma_dvi == "740")
                        {
                            bc_ga = "phieu_thu_740";
                        }
                        else if (nsd1.ma_dvi == "741")
                        {
                            bc_ga = "phieu_thu_741";
                        }
                        else if (nsd1.ma_dvi == "743")
                        {
                            bc_ga = "phieu_thu_743";
                        }
                        else if (nsd1.ma_dvi == "300")
                        {
                            bc_ga = "phieu_thu_300_2";
                        }


                        try
                        {
                            DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            bc_ga = dt_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {

                        }
                        // Non-viewer output goes to BC_KT with "1"; this layout writes no PDF path
                        // to bda_duong.
                        if (b_kieu == "xem")
                        {
                            BC_KT fm = new BC_KT(ds, bc_ga + ".rpt", "");
                            fm.Show();
                        }
                        else
                        {
                            BC_KT kt1 = new BC_KT(ds, bc_ga + ".rpt", "1");

                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            else if (nsd1.ma_dvi == "930" && mau_in.SelectedIndex.ToString() == "1")
            {
                // Six-up layout for 930 with template 1. There is no padding, so a final group
                // with fewer than six records simply leaves out the missing slots; the suffixes _1
                // to _5 keep the six records' columns apart.
                DataTable dt_4 = new DataTable();
                DataTable dt_5 = new DataTable();
                // div1 is the row count modulo 6 and feeds only the blanking tests below.
                int div1 = dr_ctam.Rows.Count % 6;
                // Each pass uses up to six rows (i1 += 5 plus the loop's ++), so groups start at
                // 0, 6, 12, …
                for (int i1 = 0; i1 < dr_ctam.Rows.Count; i1++)
                {
                    try
                    {
                        string so_id = dr_ctam.Rows[i1]["so_id"].ToString();
                        object[] pas_lke = new object[]
                        {
                                    so_id
                        };
                        string store_xem = @"CPN_PHIEU_THU_930";
                        dt1 = dbsql.Fdt_LKE(pas_lke, store_xem);
                        if (i1 + 1 < dr_ctam.Rows.Count)
                        {
                            string so_id_1 = dr_ctam.Rows[i1 + 1]["so_id"].ToString();
                            object[] pas_lke_so_id_1 = new object[]
                            {
                                    so_id_1
                            };
                            dt2 = dbsql.Fdt_LKE(pas_lke_so_id_1, store_xem);
                            // Blanking runs only when the row count equals i1 + 5 and div1 is in
                            // the listed range. It then clears so_hieu, ten_kh and dchi to a space
                            // and barcode to empty on that slot.
                            if (dr_ctam.Rows.Count == i1 + 5 && div1 == 1)
                            {
                                dt2.Rows[0]["so_hieu"] = " ";
                                dt2.Rows[0]["ten_kh"] = " ";
                                dt2.Rows[0]["dchi"] = " ";
                                dt2.Rows[0]["barcode"] = "";
                            }
                            for (int iil = 0; iil < dt2.Columns.Count; iil++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[iil].ColumnName.ToString(), dt2.Columns[iil].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt1, dt2, 0);
                        }
                        if (i1 + 2 < dr_ctam.Rows.Count)
                        {
                            string so_id_2 = dr_ctam.Rows[i1 + 2]["so_id"].ToString();
                            object[] pas_lke_so_id_2 = new object[]
                            {
                                    so_id_2
                            };
                            dt3 = dbsql.Fdt_LKE(pas_lke_so_id_2, store_xem);
                            if (dr_ctam.Rows.Count == i1 + 5 && (div1 == 1 || div1 == 2))
                            {
                                dt3.Rows[0]["so_hieu"] = " ";
                                dt3.Rows[0]["ten_kh"] = " ";
                                dt3.Rows[0]["dchi"] = " ";
                                dt3.Rows[0]["barcode"] = "";
                            }
                            for (int iil = 0; iil < dt3.Columns.Count; iil++)
                            {
                                bang.P_DOI_TENCOL(ref dt3, dt3.Columns[iil].ColumnName.ToString(), dt3.Columns[iil].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt1, dt3, 0);
                        }
                        if (i1 + 3 < dr_ctam.Rows.Count)
                        {
                            string so_id_3 = dr_ctam.Rows[i1 + 3]["so_id"].ToString();
                            object[] pas_lke_so_id_3 = new object[]
                            {
                                    so_id_3
                            };
                            dt4 = dbsql.Fdt_LKE(pas_lke_so_id_3, store_xem);
                            if (dr_ctam.Rows.Count == i1 + 5 && (div1 == 1 || div1 == 2 || div1 == 3))
                            {
                                dt4.Rows[0]["so_hieu"] = " ";
                                dt4.Rows[0]["ten_kh"] = " ";
                                dt4.Rows[0]["dchi"] = " ";
                                dt4.Rows[0]["barcode"] = "";
                            }
                            for (int iil = 0; iil < dt4.Columns.Count; iil++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[iil].ColumnName.ToString(), dt4.Columns[iil].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt1, dt4, 0);
                        }
                        if (i1 + 4 < dr_ctam.Rows.Count)
                        {
                            string so_id_4 = dr_ctam.Rows[i1 + 4]["so_id"].ToString();
                            object[] pas_lke_so_id_4 = new object[]
                            {
                                    so_id_4
                            };
                            dt_4 = dbsql.Fdt_LKE(pas_lke_so_id_4, store_xem);
                            if (dr_ctam.Rows.Count == i1 + 5 && (div1 == 1 || div1 == 2 || div1 == 3 || div1 == 4))
                            {
                                dt_4.Rows[0]["so_hieu"] = " ";
                                dt_4.Rows[0]["ten_kh"] = " ";
                                dt_4.Rows[0]["dchi"] = " ";
                                dt_4.Rows[0]["barcode"] = "";
                            }
                            for (int iil = 0; iil < dt_4.Columns.Count; iil++)
                            {
                                bang.P_DOI_TENCOL(ref dt_4, dt_4.Columns[iil].ColumnName.ToString(), dt_4.Columns[iil].ColumnName.ToString() + "_4");
                            }
                            bang.P_THEM_COL(ref dt1, dt_4, 0);
                        }
                        if (i1 + 5 < dr_ctam.Rows.Count)
                        {
                            string so_id_5 = dr_ctam.Rows[i1 + 5]["so_id"].ToString();
                            object[] pas_lke_so_id_5 = new object[]
                            {
                                    so_id_5
                            };
                            dt_5 = dbsql.Fdt_LKE(pas_lke_so_id_5, store_xem);
                            if (dr_ctam.Rows.Count == i1 + 5 && (div1 == 1 || div1 == 2 || div1 == 3 || div1 == 4 || div1 == 5))
                            {
                                dt_5.Rows[0]["so_hieu"] = " ";
                                dt_5.Rows[0]["ten_kh"] = " ";
                                dt_5.Rows[0]["dchi"] = " ";
                                dt_5.Rows[0]["barcode"] = "";
                            }
                            for (int iil = 0; iil < dt_5.Columns.Count; iil++)
                            {
                                bang.P_DOI_TENCOL(ref dt_5, dt_5.Columns[iil].ColumnName.ToString(), dt_5.Columns[iil].ColumnName.ToString() + "_5");
                            }
                            bang.P_THEM_COL(ref dt1, dt_5, 0);
                        }
                        // Together with the loop's ++, moves to the next group of six.
                        i1 = i1 + 5;
                        dt1.TableName = "TSO";
                        DataSet ds = new DataSet();
                        ds.Tables.Add(dt1.Copy());
                        // This layout always uses phieu_thu_930_1; no PBP_KIEU_BC lookup is made.
                        string bc_ga = "phieu_thu_930_1";
                        if (b_kieu == "xem")
                        {
                            BC_KT fm = new BC_KT(ds, bc_ga + ".rpt", "");
                            fm.Show();
                        }
                        else
                        {
                            BC_KT kt1 = new BC_KT(ds, bc_ga + ".rpt", "1");

                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            else if(nsd1.ma_dvi=="770" && mau_in.SelectedIndex.ToString() == "2")
            {
                // Four-up layout for 770 with template 2. Padding, grouping and blanking are the
                // same as in the 300 layout, but records come from CPN_PHIEU_THU.
                int div1 = dr_ctam.Rows.Count % 4;
                if (div1 == 3)
                {
                    DataRow drII4 = dr_ctam.Rows[dr_ctam.Rows.Count - 1];
                    dr_ctam.Rows.Add(drII4.ItemArray);
                }
                if (div1 == 2)
                {
                    DataRow drI4 = dr_ctam.Rows[dr_ctam.Rows.Count - 1];
                    dr_ctam.Rows.Add(drI4.ItemArray);
                    dr_ctam.Rows.Add(drI4.ItemArray);
                }
                if (div1 == 1)
                {
                    // As in the 300 layout, these seven columns must exist in dr_ctam, since this
                    // runs outside any try.
                    DataRow drI4 = dr_ctam.Rows[dr_ctam.Rows.Count - 1];
                    drI4["so_hieu"] = " ";
                    drI4["dchi"] = " ";
                    drI4["ma_kh"] = " ";
                    drI4["loai_bp"] = " ";
                    drI4["tinh"] = " ";
                    drI4["kluong"] = " ";
                    drI4["cod"] = " ";
                    dr_ctam.Rows.Add(drI4.ItemArray);
                    dr_ctam.Rows.Add(drI4.ItemArray);
                    dr_ctam.Rows.Add(drI4.ItemArray);
                }


                // i1 takes the values 0, 4, 8, …, one report per group of four padded rows.
                for (int i1 = 0; i1 < dr_ctam.Rows.Count; i1++)
                {
                    try
                    {
                        string so_id = dr_ctam.Rows[i1]["so_id"].ToString();
                        object[] pas_lke = new object[]
                        {
                                    so_id
                        };
                        string store_xem = @"CPN_PHIEU_THU";
                        dt1 = dbsql.Fdt_LKE(pas_lke, store_xem);
                        if (i1 + 1 < dr_ctam.Rows.Count)
                        {
                            string so_id_1 = dr_ctam.Rows[i1 + 1]["so_id"].ToString();
                            object[] pas_lke_so_id_1 = new object[]
                            {
                                    so_id_1
                            };
                            dt2 = dbsql.Fdt_LKE(pas_lke_so_id_1, store_xem);
                            if (dr_ctam.Rows.Count == i1 + 4 && div1 == 1)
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
                            for (int iil = 0; iil < dt2.Columns.Count; iil++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[iil].ColumnName.ToString(), dt2.Columns[iil].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt1, dt2, 0);
                        }
                        if (i1 + 2 < dr_ctam.Rows.Count)
                        {
                            string so_id_2 = dr_ctam.Rows[i1 + 2]["so_id"].ToString();
                            object[] pas_lke_so_id_2 = new object[]
                            {
                                    so_id_2
                            };
                            dt3 = dbsql.Fdt_LKE(pas_lke_so_id_2, store_xem);
                            if (dr_ctam.Rows.Count == i1 + 4 && (div1 == 1 || div1 == 2))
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
                            for (int iil = 0; iil < dt3.Columns.Count; iil++)
                            {
                                bang.P_DOI_TENCOL(ref dt3, dt3.Columns[iil].ColumnName.ToString(), dt3.Columns[iil].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt1, dt3, 0);
                        }
                        if (i1 + 3 < dr_ctam.Rows.Count)
                        {
                            string so_id_3 = dr_ctam.Rows[i1 + 3]["so_id"].ToString();
                            object[] pas_lke_so_id_3 = new object[]
                            {
                                    so_id_3
                            };
                            dt4 = dbsql.Fdt_LKE(pas_lke_so_id_3, store_xem);
                            if ((dr_ctam.Rows.Count == i1 + 4) &&
                                (div1 == 3 ||
                                div1 ==2 ||
                                div1 ==1))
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
                            for (int iil = 0; iil < dt4.Columns.Count; iil++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[iil].ColumnName.ToString(), dt4.Columns[iil].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt1, dt4, 0);
                        }
                        // Skips the three rows joined into this group.
                        i1 = i1 + 3;
                        dt1.TableName = "TSO";
                        DataSet ds = new DataSet();
                        ds.Tables.Add(dt1.Copy());
                        string bc_ga = "phieu_thu_490";
                        if (nsd1.ma_dvi == "490" || nsd1.ma_dvi == "491")
                        {
                            bc_ga = "phieu_thu_490";
                        }
                        else if (nsd1.ma_dvi == "740")
                        {
                            bc_ga = "phieu_thu_740";
                        }
                        else if (nsd1.ma_dvi == "741")
                        {
                            bc_ga = "phieu_thu_741";
                        }
                        else if (nsd1.ma_dvi == "743")
                        {
                            bc_ga = "phieu_thu_743";
                        }
                        else if (nsd1.ma_dvi == "300")
                        {
                            bc_ga = "phieu_thu_300_2";
                        }


                        try
                        {
                            DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            bc_ga = dt_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {

                        }
                        // The template suffix is added after the PBP_KIEU_BC lookup. Only index 2
                        // reaches this branch, so a looked-up name X becomes X_2.
                        if (nsd1.ma_dvi == "770")
                        {
                            string ik = mau_in.SelectedIndex.ToString();
                            if (ik != "0")
                            {
                                bc_ga = bc_ga + "_" + ik;
                            }
                        }

                        if (b_kieu == "xem")
                        {
                            BC_KT fm = new BC_KT(ds, bc_ga + ".rpt", "");
                            fm.Show();
                        }
                        else
                        {
                            BC_KT kt1 = new BC_KT(ds, bc_ga + ".rpt", "1");

                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            else
            {
                // Default two-up layout: each pass combines the record at i1 with the next one,
                // whose columns are suffixed _1, into one report.
                for (int i1 = 0; i1 < dr_ctam.Rows.Count; i1++)
                {
                    try
                    {
                        string so_id = dr_ctam.Rows[i1]["so_id"].ToString();
                        object[] pas_lke = new object[]
                        {
                        so_id
                        };
                        string store_xem = "CPN_PHIEU_THU";
                        dt1 = dbsql.Fdt_LKE(pas_lke, store_xem);
                        // sophieu holds the first record's so_hieu only until the second lookup
                        // overwrites it. The PDF file name below uses the second record's value.
                        string sophieu = dt1.Rows[0]["so_hieu"].ToString();
                        string decoded_msg = "";
                        // With code_128 "1" each record's barcode is replaced by GetCode128B of
                        // its so_hieu, as read and before any upper-casing.
                        if (b_code_128 == "1")
                        {
                            decoded_msg = GetCode128B(sophieu);
                            dt1.Rows[0]["barcode"] = decoded_msg;
                        }
                        if (i1 + 1 < dr_ctam.Rows.Count)
                        {
                            string so_id_1 = dr_ctam.Rows[i1 + 1]["so_id"].ToString();
                            object[] pas_lke_so_id_1 = new object[]
                            {
                            so_id_1
                            };
                            dt2 = dbsql.Fdt_LKE(pas_lke_so_id_1, store_xem);
                            sophieu = dt2.Rows[0]["so_hieu"].ToString();
                            if (b_code_128 == "1")
                            {
                                decoded_msg = GetCode128B(sophieu);
                                dt2.Rows[0]["barcode"] = decoded_msg;
                            }
                            // The rename loop is bounded by dt1's column count while it renames
                            // dt2's columns, so it relies on both CPN_PHIEU_THU results having the
                            // same columns.
                            for (int iil = 0; iil < dt1.Columns.Count; iil++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[iil].ColumnName.ToString(), dt2.Columns[iil].ColumnName.ToString() + "_1");
                            }
                            // Skips the partner row; with the loop's ++ the next pass starts two
                            // rows on.
                            i1 = i1 + 1;

                            bang.P_THEM_COL(ref dt1, dt2, 0);
                        }
                        else
                        {

                            // A last unpaired record is looked up again and combined with itself,
                            // so an odd selection shows its final record in both halves.
                            string cpn_phieu_thu_sp1_so_id = dr_ctam.Rows[i1]["so_id"].ToString();
                            object[] pas_lke_p_so_id = new object[]
                            {
                                cpn_phieu_thu_sp1_so_id
                            };
                            dt2 = dbsql.Fdt_LKE(pas_lke_p_so_id, store_xem);
                            sophieu = dt2.Rows[0]["so_hieu"].ToString();
                            if (b_code_128 == "1")
                            {
                                decoded_msg = GetCode128B(sophieu);
                                dt2.Rows[0]["barcode"] = decoded_msg;
                            }
                            for (int iil = 0; iil < dt1.Columns.Count; iil++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[iil].ColumnName.ToString(), dt2.Columns[iil].ColumnName.ToString() + "_1");
                            }
                            // This moves i1 past the last row, so the loop ends after this pass.
                            i1 = i1 + 1;
                            bang.P_THEM_COL(ref dt1, dt2, 0);
                        }
                        dt1.TableName = "TSO";
                        DataSet ds = new DataSet();
                        ds.Tables.Add(dt1.Copy());
                        // The name is resolved in this order: per-value default, then PBP_KIEU_BC
                        // ("PHIEU_THU" for 900, "PHIEU_THU_2" otherwise), then a fixed
                        // phieu_thu_490 for 490/491, then the template suffixes.
                        string bc_ga = "phieu_thu_490";
                        if (nsd1.ma_dvi == "490" || nsd1.ma_dvi == "491")
                        {
                            bc_ga = "phieu_thu_490";
                        }
                        else if (nsd1.ma_dvi == "740")
                        {
                            bc_ga = "phieu_thu_740_1";
                        }
                        else if (nsd1.ma_dvi == "741")
                        {
                            bc_ga = "phieu_thu_741";
                        }
                        else if (nsd1.ma_dvi == "743")
                        {
                            bc_ga = "phieu_thu_743";
                        }
                        else if (nsd1.ma_dvi == "520")
                        {
                            bc_ga = "phieu_thu_520";
                        }
                        else if (nsd1.ma_dvi == "105")
                        {
                            bc_ga = "phieu_thu_105";
                        }
                        try
                        {
                            string bien = "PHIEU_THU_2";
                            if (nsd1.ma_dvi == "900")
                            {
                                bien = "PHIEU_THU";
                            }

                            DataTable dt_bc = dbsql.Fdt_LKE(bien, "PBP_KIEU_BC");
                            bc_ga = dt_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {

                        }
                        if (nsd1.ma_dvi == "490" || nsd1.ma_dvi == "491")
                        {
                            bc_ga = "phieu_thu_490";
                        }
                        // For 930 a template index k other than 0 appends "_k" to the name.
                        if (nsd1.ma_dvi == "930")
                        {
                            string ik = mau_in.SelectedIndex.ToString();
                            if (ik != "0")
                            {
                                bc_ga = bc_ga + "_" + ik;
                            }
                        }
                            // For 430/431 this changes the form's mau_in control on every pass: it
                            // is made visible, set to index 0 and its first two items relabelled.
                            // With the index now 0, the suffix test below adds nothing. mau_in
                            // needs at least two items, or the exception skips the record.
                            if (nsd1.ma_dvi == "430" || nsd1.ma_dvi == "431")
                        {
                            mau_in.Visible = true;
                            mau_in.SelectedIndex = 0;
                            mau_in.Items[0].DisplayText = "Bill thường";
                            mau_in.Items[1].DisplayText = "In cước";
                        }
                        object[] pas_lt = new object[]
                        {
                            "phieu_thu"
                        };
                        DataTable dt5 = new DataTable();
                        // When CPN_LOAI_TIEU_DE returns more than one row for "phieu_thu", a
                        // template index k other than 0 appends "_k"; for example, phieu_thu_520
                        // with index 1 gives phieu_thu_520_1.
                        dt5 = dbsql.Fdt_LKE(pas_lt, "CPN_LOAI_TIEU_DE");
                        if (dt5.Rows.Count > 1)
                        {
                            string ik = mau_in.SelectedIndex.ToString();
                            if (ik != "0")
                            {
                                bc_ga = bc_ga + "_" + ik;
                            }
                        }
                        // A path is added for every pair, whatever b_kieu is, but only the merge
                        // at the end reads the list. The giay subfolder and _ghep_ name apply to
                        // the same values and kieu_xem setting as in the PDF route.
                        if (nsd1.ma_dvi == "200"
                        || nsd1.ma_dvi == "330"
                        || nsd1.ma_dvi == "743"
                        || nsd1.ma_dvi == "740"
                        || nsd1.ma_dvi == "930"
                        || nsd1.ma_dvi == "550"
                        || nsd1.ma_dvi == "830"
                        || nsd1.ma_dvi == "831"
                        || nsd1.ma_dvi == "500"
                        || kieu_xem == "pdf")
                        {
                            bda_duong.Add(@"C:\PDF\" + giay +@"\"+ bc_ga + "_ghep_" + sophieu + ".pdf");
                        }
                        else
                        {
                            bda_duong.Add(@"C:\PDF\" + bc_ga + "_" + sophieu + ".pdf");
                        }

                        // In "X" mode a "pdf" settings row builds the _ghep PDF with a new
                        // ReportDocument for each pair; other settings send the report to BC_KT. A
                        // PDF failure shows a message and returns from the method before the
                        // merge.
                        if (b_kieu == "X")
                        {
                            if (kieu_xem == "pdf")
                            {
                                try
                                {
                                    ReportDocument reportDocument1 = new ReportDocument();
                                    BC_KT_PDF kt1 = new BC_KT_PDF(ds, bc_ga + "_ghep.rpt", "1000", ccp_in, sophieu, ref reportDocument1, giay);
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("Lỗi: báo cáo " );
                                    return;
                                }

                            }
                            else
                            {
                                if (b_kieu == "xem")
                                {
                                    BC_KT fm = new BC_KT(ds, bc_ga + ".rpt", "");
                                    fm.Show();
                                }
                                else
                                {
                                    BC_KT kt1 = new BC_KT(ds, bc_ga + ".rpt", "1");
                                }
                            }

                        }
                        else
                        {
                            // Outside "X" mode, "xem" opens a viewer for each pair and any other
                            // value goes to BC_KT with "1".
                            if (b_kieu == "xem")
                            {
                                BC_KT fm = new BC_KT(ds, bc_ga + ".rpt", "");
                                fm.Show();
                            }
                            else
                            {
                                { BC_KT kt1 = new BC_KT(ds, bc_ga + ".rpt", "1"); }
                            }
                        }
                        
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            // The merge runs only when kca4rieng is "C" and b_kieu is "X", and reads every path
            // gathered in bda_duong in the order added. With giay "140709" the output is
            // C:\PDF\bill_ghep140709.pdf.
            if (kca4rieng == "C" & b_kieu == "X")
            {

                // kcod selects the A4 merge. 330 passes "giong" as the last argument and every
                // other value "khac".
                if (kcod == "C")
                {
                    if (nsd1.ma_dvi == "330")
                    {
                        Cthuvien.lenh.ghep_PDF(bda_duong, @"C:\PDF\bill_ghep" + giay + ".pdf", "A4", "giong");
                    }
                    else
                    {
                        Cthuvien.lenh.ghep_PDF(bda_duong, @"C:\PDF\bill_ghep" + giay + ".pdf", "A4", "khac");
                    }
                }
                // When ka5 is also "C", the A5 merge runs after the A4 one and writes to the same
                // output path.
                if (ka5 == "C")
                {
                    Cthuvien.lenh.ghep_PDF(bda_duong, @"C:\PDF\bill_ghep" + giay + ".pdf", "A5", "khac");
                }
                // b_kieu is "X" whenever this point is reached, so the merged file is opened with
                // Process.Start rather than sent to Cthuvien.lenh.PrintPDF.
                if (b_kieu == "X")
                {
                    // Process.Start with a file path opens the file with the application
                    // associated with .pdf on the machine.
                    Process.Start(@"C:\PDF\bill_ghep" + giay + ".pdf");
                }
                else
                {
                    Cthuvien.lenh.PrintPDF(@"C:\PDF\bill_ghep" + giay + ".pdf", ccp_in);
                }
            }
        }
    }
}
