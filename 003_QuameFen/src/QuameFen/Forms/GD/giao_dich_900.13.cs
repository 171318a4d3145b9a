/*
 * Builds Crystal Reports output for the rows selected in the gr_lke grid. The unit code in
 * se_nsd.ma_dvi, the chosen template in mau_in and the mode b_kieu decide whether records are
 * shown in viewers, printed, or exported as PDFs. bill_a5_ttiep first derives three C/K merge
 * flags and the template settings from b_dt_in_bill. It then picks a layout: one record per
 * report, three records per label row, or two, four or six records per report placed side by side
 * by suffixing column names. Record data comes from stored queries through dbsql.Fdt_LKE, keyed by
 * so_id or, in one path, by an XML of the whole selection. In mode X the expected PDF paths are
 * collected in a list, merged at the end into one timestamped file under C:\PDF, and that file is
 * opened.
 */
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : fnhap
    {
        /// <summary>
        /// Produces output for each selected grid row. b_kieu "X" takes the PDF route and skips the
        /// printer dialog, "xem" opens report viewers, and other values go to printing calls with
        /// the printer picked in the dialog. Failures inside the per-record try blocks are
        /// swallowed so later records still run. A failing _ghep PDF report shows a message and
        /// returns early, which also skips the final merge.
        /// </summary>
        void bill_a5_ttiep(string b_kieu)
        {
            // dt is reused as the result of each per-record query. dt1, dt3 and dt4 hold the
            // second, third and fourth records of a side-by-side group until their columns are
            // renamed and joined onto dt.
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt3 = new DataTable();
            DataTable dt4 = new DataTable();
            // text gates the final merge-and-open step, text2 requests an A4 merge and text3 an A5
            // merge. Each flag is C for yes and K for no, and all three start as K.
            string text = "K";
            string text2 = "K";
            string text3 = "K";
            // num is the row of b_dt_in_bill that describes the chosen template. It stays 0 if
            // mau_in's value does not parse.
            int num = 0;
            // text5, text6, text7 and text8 receive kieu_xem, kieu_in, loai_in and code_128 from
            // that row. text8 starts as "0", so barcodes are recomputed only when the row sets it
            // to "1".
            string text5 = "";
            string text6 = "";
            string text7 = "";
            string text8 = "0";
            // text9 stays empty unless loai_in is khac. In that case it takes the unit code, which
            // excludes the unit from the main branch below.
            string text9 = "";
            // se_nsd carries the session's unit code ma_dvi, which selects nearly every flag,
            // layout, template name and output path below.
            se.se_nsd se_nsd = se.Fse_KTRA();
            try
            {
                // A parse failure, such as an empty or non-numeric value, is ignored and leaves
                // num at 0.
                num = int.Parse(mau_in.Value.ToString());
            }
            catch
            {
            }
            try
            {
                // If num is outside b_dt_in_bill or a column is missing, the exception is
                // swallowed and the remaining settings keep their defaults. A failure partway
                // through leaves the earlier ones already set.
                text5 = this.b_dt_in_bill.Rows[num]["kieu_xem"].ToString();
                text6 = this.b_dt_in_bill.Rows[num]["kieu_in"].ToString();
                text7 = this.b_dt_in_bill.Rows[num]["loai_in"].ToString();
                text8 = this.b_dt_in_bill.Rows[num]["code_128"].ToString();
            }
            catch
            {
            }
            // kieu_in A5 requests the A5 merge only. Any other value, including an empty one,
            // requests the A4 merge only.
            if (text6 == "A5")
            {
                text3 = "C";
                text2 = "K";
            }
            else
            {
                text3 = "K";
                text2 = "C";
            }
            // Unit overrides follow in order, so later blocks win. These units add the A4 merge on
            // top of the page-size choice. Their writes to text do not last, because text is set
            // again from b_kieu below.
            if (se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "631" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "830" || se_nsd.ma_dvi == "831")
            {
                text = "C";
                text2 = "C";
            }
            // Same A4 override for a second group of unit codes.
            if (se_nsd.ma_dvi == "141" || se_nsd.ma_dvi == "148" || se_nsd.ma_dvi == "181" || se_nsd.ma_dvi == "180" || se_nsd.ma_dvi == "182" || se_nsd.ma_dvi == "183" || se_nsd.ma_dvi == "184" || se_nsd.ma_dvi == "130")
            {
                text = "C";
                text2 = "C";
            }
            // These units add the A5 merge. 830 and 831 appear in both groups, so they get both
            // merges unless a later block clears one.
            if (se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "830" || se_nsd.ma_dvi == "831")
            {
                text = "C";
                text3 = "C";
            }
            // text is recomputed here from the mode alone: X or xem give C, anything else gives K.
            // Only the unit blocks below can change it afterwards.
            if (b_kieu == "X" || b_kieu == "xem")
            {
                text = "C";
            }
            else
            {
                text = "K";
            }
            // For 700 and 710, template index 0 turns the A5 merge off and any other index turns
            // it on. text becomes K in both cases, which keeps the final merge from running for
            // these units.
            if ((se_nsd.ma_dvi == "700" || se_nsd.ma_dvi == "710") & mau_in.SelectedIndex == 0)
            {
                text = "K";
                text3 = "K";
            }
            else if ((se_nsd.ma_dvi == "700" || se_nsd.ma_dvi == "710") & mau_in.SelectedIndex != 0)
            {
                text = "K";
                text3 = "C";
            }
            // 948 follows the same rule as 700 and 710.
            if (se_nsd.ma_dvi == "948" & mau_in.SelectedIndex == 0)
            {
                text = "K";
                text3 = "K";
            }
            else if (se_nsd.ma_dvi == "948" & mau_in.SelectedIndex != 0)
            {
                text = "K";
                text3 = "C";
            }
            // For 400, 401 and 402, template index 1 selects the A5 merge and any other index the
            // A4 merge. text is forced to C either way, but the final step also needs mode X.
            if ((se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "402") & mau_in.SelectedIndex == 1)
            {
                text = "C";
                text2 = "K";
                text3 = "C";
            }
            else if ((se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "402") & mau_in.SelectedIndex != 1)
            {
                text = "C";
                text3 = "K";
                text2 = "C";
            }
            // 930 in mode X gets the A5 merge in addition to the page-size choice made above.
            if (se_nsd.ma_dvi == "930" & b_kieu == "X")
            {
                text = "C";
                text3 = "C";
            }
            // list gathers the expected path of each PDF produced below, in output order, for the
            // merge at the end.
            List<string> list = new List<string>();
            // printername stays empty in mode X and also when the dialog is cancelled. The method
            // does not stop on cancel, so printing calls then receive the empty name.
            string printername = "";
            if (b_kieu != "X")
            {
                this.printDialog1.Document = this.printDocument1;
                DialogResult dialogResult = this.printDialog1.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    printername = this.printDocument1.PrinterSettings.PrinterName;
                }
            }
            // ngay_lap names the PDF subfolder and the merged file. The pattern is hour, month,
            // seconds, so 14:05:09 on a March day gives 140309.
            string ngay_lap = DateTime.Now.ToString("HHMMss");
            // dataTable holds the selected gr_lke rows, built by grid2. Later steps read its so_id
            // column and, in places, so_hieu or other grid columns.
            DataTable dataTable = grid2.Fdt_CTRUC_BANG(this.gr_lke);
            grid2.P_THEM_CHON(ref dataTable, this.gr_lke);
            // value is the copy count from so_in, passed as text to the printing calls. The 550
            // path below may replace it with "1".
            string value = so_in.Value.ToString();
            // An empty selection only shows a warning. The method goes on, the loops do nothing,
            // and the final merge can still run on an empty list.
            if (dataTable.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // Late overrides for 300 and 500, applied after the printer dialog. For 500, index 1
            // means A5 only and any other index A4 only, with text forced to C in both cases.
            if (se_nsd.ma_dvi == "300" & mau_in.SelectedIndex == 0)
            {
                text3 = "C";
            }
            if (se_nsd.ma_dvi == "500" & mau_in.SelectedIndex == 1)
            {
                text3 = "C";
                text = "C";
                text2 = "K";
            }
            if (se_nsd.ma_dvi == "500" & mau_in.SelectedIndex != 1)
            {
                text3 = "K";
                text = "C";
                text2 = "C";
            }
            // loai_in khac makes text9 equal to the unit code. The inequality chain in the next
            // condition then fails for this unit, so it enters the main branch only if text3 is C.
            if (text7 == "khac")
            {
                text9 = se_nsd.ma_dvi;
            }
            // Main branch choice. Units outside the listed set, any unit with the A5 merge on, or
            // templates marked giong go here. The listed units fall through to the 300, 930, 770
            // or generic paired layouts below. For example, 700 with index 1 has text3 C and
            // enters here, while 700 with index 0 enters only if loai_in is giong.
            if (((se_nsd.ma_dvi != "490" & se_nsd.ma_dvi != "740" & se_nsd.ma_dvi != "741" & se_nsd.ma_dvi != "300" & se_nsd.ma_dvi != "780" & se_nsd.ma_dvi != "948" & se_nsd.ma_dvi != "700" & se_nsd.ma_dvi != "710" & se_nsd.ma_dvi != text9) || text3 == "C") || text7 == "giong")
            {
                // doc is passed by reference into every _ghep PDF call in this branch, so they all
                // share this one ReportDocument.
                ReportDocument doc = new ReportDocument();
                // Mode X for these units, or for a template whose kieu_xem is pdf, produces one
                // PDF per record or per label page. Everything else in this branch goes to the
                // viewing and printing paths in the else part.
                if ((se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "830" || se_nsd.ma_dvi == "831" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "130" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "402" || se_nsd.ma_dvi == "500" || text5 == "pdf") & b_kieu == "X")
                {
                    // Unit 500 with template index 5 packs three records into each row of a label
                    // table, with four columns for each of slots 0, 1 and 2.
                    if (se_nsd.ma_dvi == "500" && mau_in.SelectedIndex.ToString() == "5")
                    {
                        // printname stays empty, so every label PDF in this path is named from the
                        // template alone.
                        string printname = "";
                        DataTable dataTable2 = new DataTable();
                        dataTable2.Columns.Add("nguoinhan");
                        dataTable2.Columns.Add("diachi");
                        dataTable2.Columns.Add("sohieu");
                        dataTable2.Columns.Add("ghichu");
                        dataTable2.Columns.Add("nguoinhan_1");
                        dataTable2.Columns.Add("diachi_1");
                        dataTable2.Columns.Add("sohieu_1");
                        dataTable2.Columns.Add("ghichu_1");
                        dataTable2.Columns.Add("nguoinhan_2");
                        dataTable2.Columns.Add("diachi_2");
                        dataTable2.Columns.Add("sohieu_2");
                        dataTable2.Columns.Add("ghichu_2");
                        // num2 is the row being filled in dataTable2. It is reset to 0 after each
                        // flush.
                        int num2 = 0;
                        string so = "cpn_phieu_thu_tem";
                        int i = 0;
                        // Each pass fills one label row from records i, i+1 and i+2, then advances
                        // i by 3: 2 inside the try and 1 at the end of the loop. If the try fails,
                        // only the final increment runs, so the loop moves on by one record.
                        while (i < dataTable.Rows.Count)
                        {
                            try
                            {
                                string tso = dataTable.Rows[i]["so_id"].ToString();
                                object[] values = new object[]
                                {
                        tso
                                };
                                // cpn_phieu_thu_tem returns the label fields for one so_id. Only
                                // its first row is read; an empty result throws, and the catch
                                // below swallows it.
                                dt = dbsql.Fdt_LKE(values, so);
                                // Adding a row with no values appends an empty row at index num2.
                                // That index matches the row count because num2 restarts at 0
                                // whenever the rows are cleared.
                                dataTable2.Rows.Add(new object[0]);
                                dataTable2.Rows[num2][0] = dt.Rows[0]["nguoi_nhan"];
                                dataTable2.Rows[num2][1] = dt.Rows[0]["dchi"];
                                dataTable2.Rows[num2][2] = dt.Rows[0]["so_hieu"];
                                dataTable2.Rows[num2][3] = dt.Rows[0]["ghi_chu"];
                                // Slot 1 takes the next record when one exists, using the same
                                // query and the same four fields.
                                if (i + 1 < dataTable.Rows.Count)
                                {
                                    tso = dataTable.Rows[i + 1]["so_id"].ToString();
                                    values = new object[]
                                    {
                            tso
                                    };
                                    DataTable dataTable3 = dbsql.Fdt_LKE(values, so);
                                    dataTable2.Rows[num2][4] = dataTable3.Rows[0]["nguoi_nhan"];
                                    dataTable2.Rows[num2][5] = dataTable3.Rows[0]["dchi"];
                                    dataTable2.Rows[num2][6] = dataTable3.Rows[0]["so_hieu"];
                                    dataTable2.Rows[num2][7] = dataTable3.Rows[0]["ghi_chu"];
                                }
                                else
                                {
                                    // With no second record, slots 1 and 2 are filled with empty
                                    // strings, so the label shows blanks rather than nulls.
                                    dataTable2.Rows[num2][4] = "";
                                    dataTable2.Rows[num2][5] = "";
                                    dataTable2.Rows[num2][6] = "";
                                    dataTable2.Rows[num2][7] = "";
                                    dataTable2.Rows[num2][8] = "";
                                    dataTable2.Rows[num2][8] = "";
                                    dataTable2.Rows[num2][9] = "";
                                    dataTable2.Rows[num2][10] = "";
                                    dataTable2.Rows[num2][11] = "";
                                }
                                // Slot 2 is filled only when a third record exists. With exactly
                                // two records left, its four columns stay null in the new row.
                                if (i + 2 < dataTable.Rows.Count)
                                {
                                    tso = dataTable.Rows[i + 2]["so_id"].ToString();
                                    values = new object[]
                                    {
                            tso
                                    };
                                    DataTable dataTable4 = dbsql.Fdt_LKE(values, so);
                                    dataTable2.Rows[num2][8] = dataTable4.Rows[0]["nguoi_nhan"];
                                    dataTable2.Rows[num2][9] = dataTable4.Rows[0]["dchi"];
                                    dataTable2.Rows[num2][10] = dataTable4.Rows[0]["so_hieu"];
                                    dataTable2.Rows[num2][11] = dataTable4.Rows[0]["ghi_chu"];
                                }
                                // Together with the i++ at the end of the loop, this moves past
                                // all three records placed in this row.
                                i += 2;
                                num2++;
                            }
                            catch (Exception)
                            {
                            }
                            // Flush check. Without failures, i here is 2, 5, 8 and so on, so (i +
                            // 1) % 24 first reaches 0 at i = 23. That is after 8 label rows
                            // holding 24 records; the page is then emitted and the table cleared.
                            if ((i + 1) % 24 == 0)
                            {
                                try
                                {
                                    // Every layout names its data table TSO before handing it to a
                                    // report. Copy gives the DataSet its own rows, so clearing
                                    // dataTable2 afterwards leaves the page's data intact.
                                    dataTable2.TableName = "TSO";
                                    DataSet dataSet2 = new DataSet();
                                    dataSet2.Tables.Add(dataTable2.Copy());
                                    string text11 = "phieu_thu_500_5";
                                    if (b_kieu == "xem")
                                    {
                                        BC_KT bC_KT = new BC_KT(dataSet2, text11 + ".rpt", "");
                                        bC_KT.Show();
                                    }
                                    else
                                    {
                                        // With text C in mode X the page becomes a PDF and its
                                        // path is added to list. Otherwise it goes to
                                        // BC_KT_printname with one copy and the printer chosen in
                                        // the dialog.
                                        if (text == "C" & b_kieu == "X")
                                        {
                                            // Units in this set, or a pdf template, record the
                                            // path inside the ngay_lap subfolder with a _ghep
                                            // suffix. Other units record a flat path directly in
                                            // C:\PDF.
                                            if (se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "830" || se_nsd.ma_dvi == "831" || se_nsd.ma_dvi == "500" || text5 == "pdf")
                                            {
                                                list.Add("C:\\PDF\\" + ngay_lap + "\\" + text11 + "_ghep_" + printname + ".pdf");
                                            }
                                            else
                                            {
                                                list.Add("C:\\PDF\\" + text11 + "_" + printname + ".pdf");
                                            }
                                            // Units outside the set use the plain template with
                                            // "1000". Listed units use the _ghep template and also
                                            // pass the shared doc and ngay_lap; both listed
                                            // sub-cases make the same call.
                                            if (se_nsd.ma_dvi != "330" && se_nsd.ma_dvi != "200" && se_nsd.ma_dvi != "743" && se_nsd.ma_dvi != "740" && se_nsd.ma_dvi != "930" && se_nsd.ma_dvi != "550" && se_nsd.ma_dvi != "830" && se_nsd.ma_dvi != "831" && se_nsd.ma_dvi != "500" && text5 != "pdf")
                                            {
                                                BC_KT_PDF bc_KT_PDF = new BC_KT_PDF(dataSet2, text11 + ".rpt", "1000", printername, printname);
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    if (se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "330")
                                                    {
                                                        BC_KT_PDF bc_KT_PDF = new BC_KT_PDF(dataSet2, text11 + "_ghep.rpt", "1000", printername, printname, ref doc, ngay_lap);
                                                    }
                                                    else
                                                    {
                                                        BC_KT_PDF bc_KT_PDF2 = new BC_KT_PDF(dataSet2, text11 + "_ghep.rpt", "1000", printername, printname, ref doc, ngay_lap);
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                    // A failing _ghep report shows a message and leaves
                                                    // the method at once, so no merged PDF is made and
                                                    // no later pages are produced.
                                                    MessageBox.Show("Lỗi: báo cáo ");
                                                    return;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            BC_KT_printname bC_KT_printname = new BC_KT_printname(dataSet2, text11 + ".rpt", "1", printername);
                                        }
                                    }
                                    // Clearing the rows and resetting num2 starts a new page of
                                    // label rows.
                                    dataTable2.Rows.Clear();
                                    num2 = 0;
                                }
                                catch (Exception)
                                {
                                }
                            }
                            // Second half of the three-record step described above.
                            i++;
                        }
                        // Emits the last, partly filled page. With 32 records, the first 24 go out
                        // at the flush and the last 8 fill 3 rows here: 3, 3 and 2 records.
                        if (dataTable2.Rows.Count > 0)
                        {
                            try
                            {
                                dataTable2.TableName = "TSO";
                                DataSet dataSet3 = new DataSet();
                                dataSet3.Tables.Add(dataTable2.Copy());
                                string so2 = "phieu_thu_500_5";
                                if (b_kieu == "xem")
                                {
                                    BC_KT bC_KT2 = new BC_KT(dataSet3, so2 + ".rpt", "");
                                    bC_KT2.Show();
                                }
                                else
                                {
                                    if (text == "C" & b_kieu == "X")
                                    {
                                        if (se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "830" || se_nsd.ma_dvi == "831" || se_nsd.ma_dvi == "500" || text5 == "pdf")
                                        {
                                            list.Add("C:\\PDF\\" + ngay_lap + "\\" + so2 + "_ghep_" + printname + ".pdf");
                                        }
                                        else
                                        {
                                            list.Add("C:\\PDF\\" + so2 + "_" + printname + ".pdf");
                                        }
                                        if (se_nsd.ma_dvi != "330" && se_nsd.ma_dvi != "200" && se_nsd.ma_dvi != "743" && se_nsd.ma_dvi != "740" && se_nsd.ma_dvi != "930" && se_nsd.ma_dvi != "550" && se_nsd.ma_dvi != "830" && se_nsd.ma_dvi != "831" && se_nsd.ma_dvi != "500" && text5 != "pdf")
                                        {
                                            BC_KT_PDF bc_KT_PDF3 = new BC_KT_PDF(dataSet3, so2 + ".rpt", "1000", printername, printname);
                                        }
                                        else
                                        {
                                            try
                                            {
                                                if (se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "330")
                                                {
                                                    BC_KT_PDF bc_KT_PDF3 = new BC_KT_PDF(dataSet3, so2 + "_ghep.rpt", "1000", printername, printname, ref doc, ngay_lap);
                                                }
                                                else
                                                {
                                                    BC_KT_PDF bc_KT_PDF4 = new BC_KT_PDF(dataSet3, so2 + "_ghep.rpt", "1000", printername, printname, ref doc, ngay_lap);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                MessageBox.Show("Lỗi: báo cáo ");
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        BC_KT_printname bC_KT_printname2 = new BC_KT_printname(dataSet3, so2 + ".rpt", "1", printername);
                                    }
                                }
                                dataTable2.Rows.Clear();
                                num2 = 0;
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else
                    {
                        // Other units in mode X fetch the whole selection in one call. The rows
                        // are copied, passed through bang.P_BO_COT with so_id, named bp,
                        // serialised by bang.bang_xml and sent as one XML string to
                        // CPN_PHIEU_THU_DS.
                        DataTable dataTable5 = dataTable.Copy();
                        bang.P_BO_COT(ref dataTable5, new string[]
                        {
                            "so_id"
                        }, 1);
                        dataTable5.TableName = "bp";
                        string p_xml = bang.bang_xml(dataTable5);
                        object[] values = new object[]
                        {
                        p_xml
                        };
                        string so3 = "CPN_PHIEU_THU_DS";
                        DataTable dataTable6 = dbsql.Fdt_LKE(values, so3);
                        // Each fetched row is later copied into a one-row table that keeps this
                        // TSO name through Clone.
                        dataTable6.TableName = "TSO";
                        // The template name defaults to phieu_thu. The PBP_KIEU_BC lookup for
                        // PHIEU_THU replaces it with ten_bc when it returns a row, and any failure
                        // keeps the default.
                        string text12 = "phieu_thu";
                        try
                        {
                            DataTable dataTable7 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            text12 = dataTable7.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {
                        }
                        // A visible template picker appends its index unless the index is 0, so
                        // index 2 turns phieu_thu into phieu_thu_2.
                        if (mau_in.Visible)
                        {
                            string text13 = mau_in.SelectedIndex.ToString();
                            if (text13 != "0")
                            {
                                text12 = text12 + "_" + text13;
                            }
                        }
                        // One report per fetched record, so the progress bar runs from 0 to the
                        // record count. Its settings are rewritten on every pass.
                        for (int j = 0; j < dataTable6.Rows.Count; j++)
                        {
                            this.progressBar1.Visible = true;
                            this.progressBar1.Maximum = dataTable6.Rows.Count;
                            this.progressBar1.Step = 1;
                            this.progressBar1.Value = j;
                            // The uppercased so_hieu names this record's PDF and, where required,
                            // feeds the barcode.
                            string text14 = dataTable6.Rows[j]["so_hieu"].ToString().ToUpper();
                            // For 200, 550, or a template whose code_128 is 1, the barcode column
                            // is replaced by the string GetCode128B builds from so_hieu.
                            if (se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "550" || text8 == "1")
                            {
                                string code128B = this.GetCode128B(text14);
                                dataTable6.Rows[j]["barcode"] = code128B;
                            }
                            // Clone copies only the columns, so dt becomes a one-record table
                            // holding this row's values. The DataSet receives its own copy of it.
                            dt = dataTable6.Clone();
                            DataRow dataRow = dataTable6.Rows[j];
                            dt.Rows.Add(dataRow.ItemArray);
                            dt.TableName = "TSO";
                            DataSet dataSet4 = new DataSet();
                            dataSet4.Tables.Add(dt.Copy());
                            // Path rule for this loop. Listed units or a pdf template use the
                            // ngay_lap subfolder and the _ghep name, for example
                            // C:\PDF\140309\phieu_thu_ghep_AB123.pdf. Other units use
                            // C:\PDF\phieu_thu_AB123.pdf.
                            if (se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "830" || se_nsd.ma_dvi == "831" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "130" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "402" || text5 == "pdf")
                            {
                                list.Add("C:\\PDF\\" + ngay_lap + "\\" + text12 + "_ghep_" + text14 + ".pdf");
                            }
                            else
                            {
                                list.Add("C:\\PDF\\" + text12 + "_" + text14 + ".pdf");
                            }
                            // Call rule: units outside this list use the plain template. Listed
                            // ones, a list that also contains 900, use the _ghep template with the
                            // shared doc and ngay_lap.
                            if (se_nsd.ma_dvi != "330" && se_nsd.ma_dvi != "200" && se_nsd.ma_dvi != "743" && se_nsd.ma_dvi != "740" && se_nsd.ma_dvi != "930" && se_nsd.ma_dvi != "550" && se_nsd.ma_dvi != "830" && se_nsd.ma_dvi != "831" && se_nsd.ma_dvi != "930" && se_nsd.ma_dvi != "130" && se_nsd.ma_dvi != "400" && se_nsd.ma_dvi != "401" && se_nsd.ma_dvi != "402" && se_nsd.ma_dvi != "900")
                            {
                                BC_KT_PDF bc_KT_PDF5 = new BC_KT_PDF(dataSet4, text12 + ".rpt", "1000", printername, text14);
                            }
                            else
                            {
                                try
                                {
                                    if (se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "402")
                                    {
                                        BC_KT_PDF bc_KT_PDF5 = new BC_KT_PDF(dataSet4, text12 + "_ghep.rpt", "1000", printername, text14, ref doc, ngay_lap);
                                    }
                                    else
                                    {
                                        BC_KT_PDF bc_KT_PDF6 = new BC_KT_PDF(dataSet4, text12 + "_ghep.rpt", "1000", printername, text14, ref doc, ngay_lap);
                                    }
                                }
                                catch (Exception)
                                {
                                    // A report failure shows a message and aborts the whole
                                    // method, skipping the remaining records, the progress bar
                                    // reset and the merge.
                                    MessageBox.Show("Lỗi: báo cáo ");
                                    return;
                                }
                            }
                        }
                        // Hides and resets the progress bar after the last record.
                        this.progressBar1.Visible = false;
                        this.progressBar1.Value = 0;
                    }
                }
                else
                {
                    // Viewing and printing paths. For 550 with a copy count of 3 or more, every
                    // selected row is doubled and the count drops to 1, so rows A, B become A, A,
                    // B, B, each printed once. A non-numeric so_in value throws here, outside any
                    // try.
                    if (int.Parse(value.ToString()) >= 3 && se_nsd.ma_dvi == "550")
                    {
                        // dataTable8 is a column-only clone that receives two copies of each row
                        // in the original order.
                        DataTable dataTable8 = dataTable;
                        dataTable8 = dataTable.Clone();
                        int count = dataTable.Rows.Count;
                        for (int k = 0; k < count; k++)
                        {
                            DataRow dataRow2 = dataTable.Rows[k];
                            dataTable8.Rows.Add(dataRow2.ItemArray);
                            dataTable8.Rows.Add(dataRow2.ItemArray);
                        }
                        dataTable = dataTable8;
                        value = "1";
                    }
                    // The same three-records-per-row label layout for 500 with index 5, here also
                    // reachable in view or print mode. Paths in this copy have no ngay_lap
                    // subfolder, and the _ghep choice is made only for 200, 330 and 743.
                    if (se_nsd.ma_dvi == "500" && mau_in.SelectedIndex.ToString() == "5")
                    {
                        string text15 = "";
                        DataTable dataTable9 = new DataTable();
                        dataTable9.Columns.Add("nguoinhan");
                        dataTable9.Columns.Add("diachi");
                        dataTable9.Columns.Add("sohieu");
                        dataTable9.Columns.Add("ghichu");
                        dataTable9.Columns.Add("nguoinhan_1");
                        dataTable9.Columns.Add("diachi_1");
                        dataTable9.Columns.Add("sohieu_1");
                        dataTable9.Columns.Add("ghichu_1");
                        dataTable9.Columns.Add("nguoinhan_2");
                        dataTable9.Columns.Add("diachi_2");
                        dataTable9.Columns.Add("sohieu_2");
                        dataTable9.Columns.Add("ghichu_2");
                        int num3 = 0;
                        string so4 = "cpn_phieu_thu_tem";
                        int l = 0;
                        // Stepping by three records and the flush every 24 records work exactly as
                        // in the earlier label loop.
                        while (l < dataTable.Rows.Count)
                        {
                            try
                            {
                                string tso = dataTable.Rows[l]["so_id"].ToString();
                                object[] values = new object[]
                                {
                        tso
                                };
                                // Only the first row of each lookup is read; an empty result
                                // throws and the swallowed exception moves the loop on by one.
                                dt = dbsql.Fdt_LKE(values, so4);
                                dataTable9.Rows.Add(new object[0]);
                                dataTable9.Rows[num3][0] = dt.Rows[0]["nguoi_nhan"];
                                dataTable9.Rows[num3][1] = dt.Rows[0]["dchi"];
                                dataTable9.Rows[num3][2] = dt.Rows[0]["so_hieu"];
                                dataTable9.Rows[num3][3] = dt.Rows[0]["ghi_chu"];
                                if (l + 1 < dataTable.Rows.Count)
                                {
                                    tso = dataTable.Rows[l + 1]["so_id"].ToString();
                                    values = new object[]
                                    {
                            tso
                                    };
                                    DataTable dataTable10 = dbsql.Fdt_LKE(values, so4);
                                    dataTable9.Rows[num3][4] = dataTable10.Rows[0]["nguoi_nhan"];
                                    dataTable9.Rows[num3][5] = dataTable10.Rows[0]["dchi"];
                                    dataTable9.Rows[num3][6] = dataTable10.Rows[0]["so_hieu"];
                                    dataTable9.Rows[num3][7] = dataTable10.Rows[0]["ghi_chu"];
                                }
                                else
                                {
                                    // As before, a missing second record leaves slots 1 and 2 as
                                    // empty strings.
                                    dataTable9.Rows[num3][4] = "";
                                    dataTable9.Rows[num3][5] = "";
                                    dataTable9.Rows[num3][6] = "";
                                    dataTable9.Rows[num3][7] = "";
                                    dataTable9.Rows[num3][8] = "";
                                    dataTable9.Rows[num3][8] = "";
                                    dataTable9.Rows[num3][9] = "";
                                    dataTable9.Rows[num3][10] = "";
                                    dataTable9.Rows[num3][11] = "";
                                }
                                if (l + 2 < dataTable.Rows.Count)
                                {
                                    tso = dataTable.Rows[l + 2]["so_id"].ToString();
                                    values = new object[]
                                    {
                            tso
                                    };
                                    DataTable dataTable11 = dbsql.Fdt_LKE(values, so4);
                                    dataTable9.Rows[num3][8] = dataTable11.Rows[0]["nguoi_nhan"];
                                    dataTable9.Rows[num3][9] = dataTable11.Rows[0]["dchi"];
                                    dataTable9.Rows[num3][10] = dataTable11.Rows[0]["so_hieu"];
                                    dataTable9.Rows[num3][11] = dataTable11.Rows[0]["ghi_chu"];
                                }
                                l += 2;
                                num3++;
                            }
                            catch (Exception)
                            {
                            }
                            // Flush after 8 label rows, that is 24 records, when no record failed.
                            if ((l + 1) % 24 == 0)
                            {
                                try
                                {
                                    dataTable9.TableName = "TSO";
                                    DataSet dataSet5 = new DataSet();
                                    dataSet5.Tables.Add(dataTable9.Copy());
                                    string text17 = "phieu_thu_500_5";
                                    // xem opens a BC_KT viewer per page, mode X with text C writes
                                    // a PDF, and other modes print one copy through
                                    // BC_KT_printname.
                                    if (b_kieu == "xem")
                                    {
                                        BC_KT bC_KT3 = new BC_KT(dataSet5, text17 + ".rpt", "");
                                        bC_KT3.Show();
                                    }
                                    else
                                    {
                                        if (text == "C" & b_kieu == "X")
                                        {
                                            if (se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "743")
                                            {
                                                list.Add("C:\\PDF\\" + text17 + "_ghep_" + text15 + ".pdf");
                                            }
                                            else
                                            {
                                                list.Add("C:\\PDF\\" + text17 + "_" + text15 + ".pdf");
                                            }
                                            if (se_nsd.ma_dvi != "330" && se_nsd.ma_dvi != "200" && se_nsd.ma_dvi != "743")
                                            {
                                                // The full-page flush passes "1" for the plain
                                                // template and "1000" for the _ghep template.
                                                BC_KT_PDF bc_KT_PDF7 = new BC_KT_PDF(dataSet5, text17 + ".rpt", "1", printername, text15);
                                            }
                                            else
                                            {
                                                BC_KT_PDF bc_KT_PDF8 = new BC_KT_PDF(dataSet5, text17 + "_ghep.rpt", "1000", printername, text15);
                                            }
                                        }
                                        else
                                        {
                                            BC_KT_printname bC_KT_printname3 = new BC_KT_printname(dataSet5, text17 + ".rpt", "1", printername);
                                        }
                                    }
                                    dataTable9.Rows.Clear();
                                    num3 = 0;
                                }
                                catch (Exception)
                                {
                                }
                            }
                            l++;
                        }
                        // Emits the last partial page, using the same mode and template rules.
                        if (dataTable9.Rows.Count > 0)
                        {
                            try
                            {
                                dataTable9.TableName = "TSO";
                                DataSet dataSet6 = new DataSet();
                                dataSet6.Tables.Add(dataTable9.Copy());
                                string so5 = "phieu_thu_500_5";
                                if (b_kieu == "xem")
                                {
                                    BC_KT bC_KT4 = new BC_KT(dataSet6, so5 + ".rpt", "");
                                    bC_KT4.Show();
                                }
                                else
                                {
                                    if (text == "C" & b_kieu == "X")
                                    {
                                        if (se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "743")
                                        {
                                            list.Add("C:\\PDF\\" + so5 + "_ghep_" + text15 + ".pdf");
                                        }
                                        else
                                        {
                                            list.Add("C:\\PDF\\" + so5 + "_" + text15 + ".pdf");
                                        }
                                        // Same template choice as the flush above, with the test
                                        // written the other way round; here the plain template
                                        // also gets "1000".
                                        if (se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "743")
                                        {
                                            BC_KT_PDF bc_KT_PDF9 = new BC_KT_PDF(dataSet6, so5 + "_ghep.rpt", "1000", printername, text15);
                                        }
                                        else
                                        {
                                            BC_KT_PDF bc_KT_PDF10 = new BC_KT_PDF(dataSet6, so5 + ".rpt", "1000", printername, text15);
                                        }
                                    }
                                    else
                                    {
                                        BC_KT_printname bC_KT_printname4 = new BC_KT_printname(dataSet6, so5 + ".rpt", "1", printername);
                                    }
                                }
                                dataTable9.Rows.Clear();
                                num3 = 0;
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else
                    {
                        // One record per report: each selected row is fetched from CPN_PHIEU_THU,
                        // adjusted per unit, then viewed, printed or exported. A failure in a
                        // record is swallowed and the loop continues with the next.
                        for (int m = 0; m < dataTable.Rows.Count; m++)
                        {
                            try
                            {
                                // text18 is the grid's so_hieu for this row and names the record's
                                // PDF.
                                string text18 = dataTable.Rows[m]["so_hieu"].ToString();
                                string tso = dataTable.Rows[m]["so_id"].ToString();
                                object[] values = new object[]
                                {
                        tso
                                };
                                string so6 = "CPN_PHIEU_THU";
                                dt = dbsql.Fdt_LKE(values, so6);
                                dt.TableName = "TSO";
                                if (se_nsd.ma_dvi == "682")
                                {
                                    // For 682, tien_chu is rewritten through chuyen.Fs_SO_CHU with
                                    // VND and đồng before the record is copied into the DataSet.
                                    dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                                }
                                // Extra tables are added to dataSet7 before the record table, so
                                // for 540 and 450 the record table is not the first in the set.
                                DataSet dataSet7 = new DataSet();
                                // For 540 with index 1, CPN_INVOICE rows are looked up by the
                                // so_id of gr_lke's active row and added only when some are
                                // returned. Any failure is ignored.
                                if (se_nsd.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                                {
                                    try
                                    {
                                        string tso2 = this.gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        values = new object[]
                                        {
                                tso2
                                        };
                                        DataTable dataTable12 = dbsql.Fdt_LKE(values, "CPN_INVOICE");
                                        if (dataTable12.Rows.Count > 0)
                                        {
                                            dataSet7.Tables.Add(dataTable12.Copy());
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                // 450 adds the CPN_SK_XEM rows for this record's so_id, even when
                                // there are none.
                                if (se_nsd.ma_dvi == "450")
                                {
                                    values = new object[]
                                    {
                            tso
                                    };
                                    DataTable dataTable13 = dbsql.Fdt_LKE(values, "CPN_SK_XEM");
                                    dataSet7.Tables.Add(dataTable13.Copy());
                                }
                                // For 631 with index 2, so_hieu is replaced by the phong value,
                                // and barcode becomes phong wrapped in asterisks.
                                if (se_nsd.ma_dvi == "631")
                                {
                                    string text19 = mau_in.SelectedIndex.ToString();
                                    if (text19 == "2")
                                    {
                                        dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                        dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                    }
                                }
                                // These units, or a template whose code_128 is 1, recompute
                                // barcode for every returned row from the uppercased so_hieu.
                                if (se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "430" || se_nsd.ma_dvi == "431" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "802" || text8 == "1")
                                {
                                    for (int n = 0; n < dt.Rows.Count; n++)
                                    {
                                        string text20 = dt.Rows[n]["so_hieu"].ToString().ToUpper();
                                        string code128B = "";
                                        code128B = this.GetCode128B(text20);
                                        dt.Rows[n]["barcode"] = code128B;
                                    }
                                }
                                // The copy is taken here, so edits to dt later in this pass do not
                                // reach dataSet7.
                                dataSet7.Tables.Add(dt.Copy());
                                // Default name phieu_thu, replaced by the PBP_KIEU_BC lookup for
                                // PHIEU_THU when it returns a row, then suffixed with a nonzero
                                // visible index.
                                string text21 = "phieu_thu";
                                try
                                {
                                    DataTable dataTable14 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                    text21 = dataTable14.Rows[0]["ten_bc"].ToString();
                                }
                                catch
                                {
                                }
                                if (mau_in.Visible)
                                {
                                    string text22 = mau_in.SelectedIndex.ToString();
                                    if (text22 != "0")
                                    {
                                        text21 = text21 + "_" + text22;
                                    }
                                }
                                // For 631, any nonzero index picks phieu_thu_631_1, overriding the
                                // suffixed name.
                                if (se_nsd.ma_dvi == "631")
                                {
                                    string text23 = mau_in.SelectedIndex.ToString();
                                    if (text23 == "2")
                                    {
                                        dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                        dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                    }
                                    if (text23 != "0")
                                    {
                                        text21 = "phieu_thu_631_1";
                                    }
                                }
                                // Units 250 to 255 always use phieu_thu_250_1, whatever the index
                                // or lookup returned.
                                if (se_nsd.ma_dvi == "250" || se_nsd.ma_dvi == "251" || se_nsd.ma_dvi == "252" || se_nsd.ma_dvi == "253" || se_nsd.ma_dvi == "254" || se_nsd.ma_dvi == "255")
                                {
                                    text21 = "phieu_thu_250_1";
                                }
                                // 802 uses phieu_thu_802_1 when the so_in text is exactly "2".
                                if (se_nsd.ma_dvi == "802" & value == "2")
                                {
                                    text21 = "phieu_thu_802_1";
                                }
                                // xem opens a separate viewer for each record.
                                if (b_kieu == "xem")
                                {
                                    BC_KT bC_KT5 = new BC_KT(dataSet7, text21 + ".rpt", "");
                                    bC_KT5.Show();
                                }
                                else
                                {
                                    // 210 prints with a so_kien column holding the number of
                                    // CPN_SK_XEM rows for gr_lke's active row. For this unit
                                    // dataSet7 holds only the record table, so Tables[0] is that
                                    // table.
                                    if (se_nsd.ma_dvi == "210")
                                    {
                                        try
                                        {
                                            string tso2 = this.gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                            values = new object[]
                                            {
                                    tso2
                                            };
                                            DataTable dataTable15 = dbsql.Fdt_LKE(values, "CPN_SK_XEM");
                                            if (dataTable15.Rows.Count > 0)
                                            {
                                                dataSet7.Tables[0].Columns.Add("so_kien");
                                                dataSet7.Tables[0].Rows[0]["so_kien"] = dataTable15.Rows.Count;
                                                // The so_in copy count and the dialog's printer are
                                                // passed through for this unit.
                                                BC_KT_printname bC_KT_printname5 = new BC_KT_printname(dataSet7, text21 + ".rpt", value, printername);
                                            }
                                            else
                                            {
                                                // With no CPN_SK_XEM rows, an empty so_kien column
                                                // is added only when the name is exactly
                                                // PHIEU_THU_210_1. The comparison is case-sensitive.
                                                if (text21 == "PHIEU_THU_210_1")
                                                {
                                                    dataSet7.Tables[0].Columns.Add("so_kien");
                                                    dataSet7.Tables[0].Rows[0]["so_kien"] = "";
                                                }
                                                BC_KT_printname bC_KT_printname6 = new BC_KT_printname(dataSet7, text21 + ".rpt", value, printername);
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else
                                    {
                                        // Mode X with text C exports a PDF named from the template
                                        // and so_hieu, using the _ghep template for 200, 330, 743
                                        // and 500. Otherwise the record goes to BC_KT_printname
                                        // with the so_in copy count.
                                        if (text == "C" & b_kieu == "X")
                                        {
                                            if (se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "500")
                                            {
                                                list.Add("C:\\PDF\\" + text21 + "_ghep_" + text18 + ".pdf");
                                            }
                                            else
                                            {
                                                list.Add("C:\\PDF\\" + text21 + "_" + text18 + ".pdf");
                                            }
                                            if (se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "500")
                                            {
                                                BC_KT_PDF bc_KT_PDF11 = new BC_KT_PDF(dataSet7, text21 + "_ghep.rpt", "1000", printername, text18);
                                            }
                                            else
                                            {
                                                BC_KT_PDF bc_KT_PDF12 = new BC_KT_PDF(dataSet7, text21 + ".rpt", "1000", printername, text18);
                                            }
                                        }
                                        else
                                        {
                                            BC_KT_printname bC_KT_printname7 = new BC_KT_printname(dataSet7, text21 + ".rpt", value, printername);
                                        }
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
            else if (se_nsd.ma_dvi == "300")
            {
                // Each pass fetches record num4 and up to three following ones. Their columns are
                // renamed with _1, _2 and _3 and joined onto dt by bang.P_THEM_COL. num4 += 3 plus
                // the loop's ++ steps by 4, so 6 rows give reports for rows 0-3 and 4-5. A failure
                // before that step makes the loop advance by only 1.
                for (int num4 = 0; num4 < dataTable.Rows.Count; num4++)
                {
                    try
                    {
                        string tso = dataTable.Rows[num4]["so_id"].ToString();
                        object[] values = new object[]
                        {
                        tso
                        };
                        string so7 = "CPN_PHIEU_THU_300";
                        dt = dbsql.Fdt_LKE(values, so7);
                        if (num4 + 1 < dataTable.Rows.Count)
                        {
                            tso = dataTable.Rows[num4 + 1]["so_id"].ToString();
                            values = new object[]
                            {
                            tso
                            };
                            dt1 = dbsql.Fdt_LKE(values, so7);
                            // Renaming first keeps the joined columns distinct from dt's own; for
                            // example, so_hieu becomes so_hieu_1.
                            for (int num5 = 0; num5 < dt1.Columns.Count; num5++)
                            {
                                bang.P_DOI_TENCOL(ref dt1, dt1.Columns[num5].ColumnName.ToString(), dt1.Columns[num5].ColumnName.ToString() + "_1");
                            }
                            // Joins the renamed second record onto dt; the third and fourth follow
                            // the same rename-then-join order.
                            bang.P_THEM_COL(ref dt, dt1, 0);
                        }
                        if (num4 + 2 < dataTable.Rows.Count)
                        {
                            tso = dataTable.Rows[num4 + 2]["so_id"].ToString();
                            values = new object[]
                            {
                            tso
                            };
                            dt3 = dbsql.Fdt_LKE(values, so7);
                            for (int num6 = 0; num6 < dt3.Columns.Count; num6++)
                            {
                                bang.P_DOI_TENCOL(ref dt3, dt3.Columns[num6].ColumnName.ToString(), dt3.Columns[num6].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt, dt3, 0);
                        }
                        if (num4 + 3 < dataTable.Rows.Count)
                        {
                            tso = dataTable.Rows[num4 + 3]["so_id"].ToString();
                            values = new object[]
                            {
                            tso
                            };
                            dt4 = dbsql.Fdt_LKE(values, so7);
                            for (int num7 = 0; num7 < dt4.Columns.Count; num7++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[num7].ColumnName.ToString(), dt4.Columns[num7].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt, dt4, 0);
                        }
                        num4 += 3;
                        dt.TableName = "TSO";
                        DataSet dataSet8 = new DataSet();
                        dataSet8.Tables.Add(dt.Copy());
                        // The unit chain matters only when the PBP_KIEU_BC lookup for PHIEU_THU_2
                        // fails. In this branch the unit is 300, so the fallback name is
                        // phieu_thu_300_2.
                        string text24 = "phieu_thu_490";
                        if (se_nsd.ma_dvi == "490")
                        {
                            text24 = "phieu_thu_490";
                        }
                        else if (se_nsd.ma_dvi == "740")
                        {
                            text24 = "phieu_thu_740";
                        }
                        else if (se_nsd.ma_dvi == "741")
                        {
                            text24 = "phieu_thu_741";
                        }
                        else if (se_nsd.ma_dvi == "300")
                        {
                            text24 = "phieu_thu_300_2";
                        }
                        try
                        {
                            DataTable dataTable16 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            text24 = dataTable16.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {
                        }
                        // xem shows a viewer; any other mode passes "1" to BC_KT. This layout
                        // never adds to list, so nothing from it is merged.
                        if (b_kieu == "xem")
                        {
                            BC_KT bC_KT6 = new BC_KT(dataSet8, text24 + ".rpt", "");
                            bC_KT6.Show();
                        }
                        else
                        {
                            BC_KT bC_KT7 = new BC_KT(dataSet8, text24 + ".rpt", "1");
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else if (se_nsd.ma_dvi == "930" & mau_in.SelectedIndex.ToString() == "1")
            {
                DataTable dataTable17 = new DataTable();
                DataTable dataTable18 = new DataTable();
                // num8 is the selection size modulo 6. For 14 rows it is 2, and the groups start
                // at rows 0, 6 and 12, the last holding rows 12 and 13.
                int num8 = dataTable.Rows.Count % 6;
                for (int num9 = 0; num9 < dataTable.Rows.Count; num9++)
                {
                    try
                    {
                        string tso = dataTable.Rows[num9]["so_id"].ToString();
                        object[] values = new object[]
                        {
                        tso
                        };
                        string so8 = "CPN_PHIEU_THU_930";
                        dt = dbsql.Fdt_LKE(values, so8);
                        if (num9 + 1 < dataTable.Rows.Count)
                        {
                            tso = dataTable.Rows[num9 + 1]["so_id"].ToString();
                            values = new object[]
                            {
                            tso
                            };
                            dt1 = dbsql.Fdt_LKE(values, so8);
                            // A slot is blanked only when dt's group starts exactly five rows
                            // before the end and num8 is in the listed set. Blanking spaces out
                            // so_hieu, ten_kh and dchi and empties barcode, and the sets widen for
                            // later slots.
                            if (dataTable.Rows.Count == num9 + 5 && num8 == 1)
                            {
                                dt1.Rows[0]["so_hieu"] = " ";
                                dt1.Rows[0]["ten_kh"] = " ";
                                dt1.Rows[0]["dchi"] = " ";
                                dt1.Rows[0]["barcode"] = "";
                            }
                            for (int num10 = 0; num10 < dt1.Columns.Count; num10++)
                            {
                                bang.P_DOI_TENCOL(ref dt1, dt1.Columns[num10].ColumnName.ToString(), dt1.Columns[num10].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt, dt1, 0);
                        }
                        if (num9 + 2 < dataTable.Rows.Count)
                        {
                            tso = dataTable.Rows[num9 + 2]["so_id"].ToString();
                            values = new object[]
                            {
                            tso
                            };
                            dt3 = dbsql.Fdt_LKE(values, so8);
                            if (dataTable.Rows.Count == num9 + 5 && (num8 == 1 || num8 == 2))
                            {
                                dt3.Rows[0]["so_hieu"] = " ";
                                dt3.Rows[0]["ten_kh"] = " ";
                                dt3.Rows[0]["dchi"] = " ";
                                dt3.Rows[0]["barcode"] = "";
                            }
                            for (int num11 = 0; num11 < dt3.Columns.Count; num11++)
                            {
                                bang.P_DOI_TENCOL(ref dt3, dt3.Columns[num11].ColumnName.ToString(), dt3.Columns[num11].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt, dt3, 0);
                        }
                        if (num9 + 3 < dataTable.Rows.Count)
                        {
                            tso = dataTable.Rows[num9 + 3]["so_id"].ToString();
                            values = new object[]
                            {
                            tso
                            };
                            dt4 = dbsql.Fdt_LKE(values, so8);
                            if (dataTable.Rows.Count == num9 + 5 && (num8 == 3 || num8 == 2 || num8 == 1))
                            {
                                dt4.Rows[0]["so_hieu"] = " ";
                                dt4.Rows[0]["ten_kh"] = " ";
                                dt4.Rows[0]["dchi"] = " ";
                                dt4.Rows[0]["barcode"] = "";
                            }
                            for (int num12 = 0; num12 < dt4.Columns.Count; num12++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[num12].ColumnName.ToString(), dt4.Columns[num12].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt, dt4, 0);
                        }
                        if (num9 + 4 < dataTable.Rows.Count)
                        {
                            tso = dataTable.Rows[num9 + 4]["so_id"].ToString();
                            values = new object[]
                            {
                            tso
                            };
                            dataTable17 = dbsql.Fdt_LKE(values, so8);
                            if (dataTable.Rows.Count == num9 + 5 && (num8 == 4 || num8 == 3 || num8 == 2 || num8 == 1))
                            {
                                dataTable17.Rows[0]["so_hieu"] = " ";
                                dataTable17.Rows[0]["ten_kh"] = " ";
                                dataTable17.Rows[0]["dchi"] = " ";
                                dataTable17.Rows[0]["barcode"] = "";
                            }
                            for (int num13 = 0; num13 < dataTable17.Columns.Count; num13++)
                            {
                                bang.P_DOI_TENCOL(ref dataTable17, dataTable17.Columns[num13].ColumnName.ToString(), dataTable17.Columns[num13].ColumnName.ToString() + "_4");
                            }
                            bang.P_THEM_COL(ref dt, dataTable17, 0);
                        }
                        if (num9 + 5 < dataTable.Rows.Count)
                        {
                            tso = dataTable.Rows[num9 + 5]["so_id"].ToString();
                            values = new object[]
                            {
                            tso
                            };
                            dataTable18 = dbsql.Fdt_LKE(values, so8);
                            if (dataTable.Rows.Count == num9 + 5 && (num8 == 5 || num8 == 4 || num8 == 3 || num8 == 2 || num8 == 1))
                            {
                                dataTable18.Rows[0]["so_hieu"] = " ";
                                dataTable18.Rows[0]["ten_kh"] = " ";
                                dataTable18.Rows[0]["dchi"] = " ";
                                dataTable18.Rows[0]["barcode"] = "";
                            }
                            for (int num14 = 0; num14 < dataTable18.Columns.Count; num14++)
                            {
                                bang.P_DOI_TENCOL(ref dataTable18, dataTable18.Columns[num14].ColumnName.ToString(), dataTable18.Columns[num14].ColumnName.ToString() + "_5");
                            }
                            bang.P_THEM_COL(ref dt, dataTable18, 0);
                        }
                        // Together with the loop's ++, this steps to the first record of the next
                        // group of six.
                        num9 += 5;
                        dt.TableName = "TSO";
                        DataSet dataSet9 = new DataSet();
                        dataSet9.Tables.Add(dt.Copy());
                        // This layout always uses phieu_thu_930_1 and, like the other grouped
                        // layouts, adds nothing to list.
                        string text25 = "phieu_thu_930_1";
                        if (b_kieu == "xem")
                        {
                            BC_KT bC_KT8 = new BC_KT(dataSet9, text25 + ".rpt", "");
                            bC_KT8.Show();
                        }
                        else
                        {
                            BC_KT bC_KT9 = new BC_KT(dataSet9, text25 + ".rpt", "1");
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else if (se_nsd.ma_dvi == "770" & mau_in.SelectedIndex.ToString() == "2")
            {
                // The padding changes dataTable itself. Remainder 3 adds one copy of the last row,
                // 2 adds two copies, and 1 blanks several fields of the last row and adds three
                // copies. For 6 rows the remainder is 2, giving 8 rows in groups 0-3 and 4-7.
                int num15 = dataTable.Rows.Count % 4;
                if (num15 == 3)
                {
                    DataRow dataRow3 = dataTable.Rows[dataTable.Rows.Count - 1];
                    dataTable.Rows.Add(dataRow3.ItemArray);
                }
                if (num15 == 2)
                {
                    DataRow dataRow4 = dataTable.Rows[dataTable.Rows.Count - 1];
                    dataTable.Rows.Add(dataRow4.ItemArray);
                    dataTable.Rows.Add(dataRow4.ItemArray);
                }
                if (num15 == 1)
                {
                    // The blanked fields live only in dataTable. so_id is kept, and the lookups
                    // below go by so_id, so this record's data is still fetched. The columns named
                    // here must exist, and this code sits outside any try.
                    DataRow dataRow5 = dataTable.Rows[dataTable.Rows.Count - 1];
                    dataRow5["so_hieu"] = " ";
                    dataRow5["dchi"] = " ";
                    dataRow5["ma_kh"] = " ";
                    dataRow5["loai_bp"] = " ";
                    dataRow5["tinh"] = " ";
                    dataRow5["kluong"] = " ";
                    dataRow5["cod"] = " ";
                    dataTable.Rows.Add(dataRow5.ItemArray);
                    dataTable.Rows.Add(dataRow5.ItemArray);
                    dataTable.Rows.Add(dataRow5.ItemArray);
                }
                for (int num16 = 0; num16 < dataTable.Rows.Count; num16++)
                {
                    try
                    {
                        string tso = dataTable.Rows[num16]["so_id"].ToString();
                        object[] values = new object[]
                        {
                        tso
                        };
                        string so9 = "CPN_PHIEU_THU";
                        dt = dbsql.Fdt_LKE(values, so9);
                        if (num16 + 1 < dataTable.Rows.Count)
                        {
                            tso = dataTable.Rows[num16 + 1]["so_id"].ToString();
                            values = new object[]
                            {
                            tso
                            };
                            dt1 = dbsql.Fdt_LKE(values, so9);
                            // In the last group (count == num16 + 4), padded slots are cleared
                            // after fetching. Remainder 1 clears _1 to _3, remainder 2 clears _2
                            // and _3, and remainder 3 clears _3, so the padding copies print
                            // blank. For 6 rows the last group is 4-7, and rows 6 and 7 print
                            // blank.
                            if (dataTable.Rows.Count == num16 + 4 && num15 == 1)
                            {
                                dt1.Rows[0]["so_hieu"] = " ";
                                dt1.Rows[0]["dchi"] = " ";
                                dt1.Rows[0]["ma_kh"] = " ";
                                dt1.Rows[0]["tinh_nhan"] = " ";
                                // kluong and cod are set to "0" rather than a space in the cleared
                                // slots.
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
                            for (int num17 = 0; num17 < dt1.Columns.Count; num17++)
                            {
                                bang.P_DOI_TENCOL(ref dt1, dt1.Columns[num17].ColumnName.ToString(), dt1.Columns[num17].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt, dt1, 0);
                        }
                        if (num16 + 2 < dataTable.Rows.Count)
                        {
                            tso = dataTable.Rows[num16 + 2]["so_id"].ToString();
                            values = new object[]
                            {
                            tso
                            };
                            dt3 = dbsql.Fdt_LKE(values, so9);
                            if (dataTable.Rows.Count == num16 + 4 && (num15 == 1 || num15 == 2))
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
                            for (int num18 = 0; num18 < dt3.Columns.Count; num18++)
                            {
                                bang.P_DOI_TENCOL(ref dt3, dt3.Columns[num18].ColumnName.ToString(), dt3.Columns[num18].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt, dt3, 0);
                        }
                        if (num16 + 3 < dataTable.Rows.Count)
                        {
                            tso = dataTable.Rows[num16 + 3]["so_id"].ToString();
                            values = new object[]
                            {
                            tso
                            };
                            dt4 = dbsql.Fdt_LKE(values, so9);
                            if (dataTable.Rows.Count == num16 + 4 && (num15 == 3 || num15 == 2 || num15 == 1))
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
                            for (int num19 = 0; num19 < dt4.Columns.Count; num19++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[num19].ColumnName.ToString(), dt4.Columns[num19].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt, dt4, 0);
                        }
                        // Together with the loop's ++, this steps by four records.
                        num16 += 3;
                        dt.TableName = "TSO";
                        DataSet dataSet10 = new DataSet();
                        dataSet10.Tables.Add(dt.Copy());
                        // Name chain, then the PBP_KIEU_BC lookup, then the index suffix. This
                        // branch needs index 2, so the name always ends in _2, for example
                        // phieu_thu_490_2 when the lookup fails.
                        string text26 = "phieu_thu_490";
                        if (se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "491")
                        {
                            text26 = "phieu_thu_490";
                        }
                        else if (se_nsd.ma_dvi == "740")
                        {
                            text26 = "phieu_thu_740";
                        }
                        else if (se_nsd.ma_dvi == "741")
                        {
                            text26 = "phieu_thu_741";
                        }
                        else if (se_nsd.ma_dvi == "743")
                        {
                            text26 = "phieu_thu_743";
                        }
                        else if (se_nsd.ma_dvi == "300")
                        {
                            text26 = "phieu_thu_300_2";
                        }
                        try
                        {
                            DataTable dataTable20 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            text26 = dataTable20.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {
                        }
                        if (se_nsd.ma_dvi == "770")
                        {
                            string text27 = mau_in.SelectedIndex.ToString();
                            if (text27 != "0")
                            {
                                text26 = text26 + "_" + text27;
                            }
                        }
                        if (b_kieu == "xem")
                        {
                            BC_KT bC_KT10 = new BC_KT(dataSet10, text26 + ".rpt", "");
                            bC_KT10.Show();
                        }
                        else
                        {
                            // Non-xem modes send the report to BC_KT with "1"; nothing is added to
                            // list.
                            BC_KT bC_KT11 = new BC_KT(dataSet10, text26 + ".rpt", "1");
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                // Each pass takes row num20 and the next one; the inner num20++ plus the loop's ++
                // steps by 2. With an odd count, the last record is fetched twice and fills both
                // halves, so 3 rows give reports for rows 0 and 1, then 2 and 2.
                for (int num20 = 0; num20 < dataTable.Rows.Count; num20++)
                {
                    try
                    {
                        string tso = dataTable.Rows[num20]["so_id"].ToString();
                        object[] values = new object[]
                        {
                        tso
                        };
                        string so10 = "CPN_PHIEU_THU";
                        dt = dbsql.Fdt_LKE(values, so10);
                        // text28 is overwritten by the second record's so_hieu, which then names
                        // this report's PDF. Barcodes are recomputed per record only when code_128
                        // is 1.
                        string text28 = dt.Rows[0]["so_hieu"].ToString();
                        string text29 = "";
                        if (text8 == "1")
                        {
                            text29 = this.GetCode128B(text28);
                            dt.Rows[0]["barcode"] = text29;
                        }
                        if (num20 + 1 < dataTable.Rows.Count)
                        {
                            tso = dataTable.Rows[num20 + 1]["so_id"].ToString();
                            values = new object[]
                            {
                            tso
                            };
                            dt1 = dbsql.Fdt_LKE(values, so10);
                            text28 = dt1.Rows[0]["so_hieu"].ToString();
                            if (text8 == "1")
                            {
                                text29 = this.GetCode128B(text28);
                                dt1.Rows[0]["barcode"] = text29;
                            }
                            // The loop runs over dt's columns but renames dt1's. Both come from
                            // CPN_PHIEU_THU, so their column counts match.
                            for (int num21 = 0; num21 < dt.Columns.Count; num21++)
                            {
                                bang.P_DOI_TENCOL(ref dt1, dt1.Columns[num21].ColumnName.ToString(), dt1.Columns[num21].ColumnName.ToString() + "_1");
                            }
                            num20++;
                            bang.P_THEM_COL(ref dt, dt1, 0);
                        }
                        else
                        {
                            // With no following row, the same record is fetched again to fill the
                            // _1 half.
                            string tso2 = dataTable.Rows[num20]["so_id"].ToString();
                            values = new object[]
                            {
                            tso2
                            };
                            dt1 = dbsql.Fdt_LKE(values, so10);
                            text28 = dt1.Rows[0]["so_hieu"].ToString();
                            if (text8 == "1")
                            {
                                text29 = this.GetCode128B(text28);
                                dt1.Rows[0]["barcode"] = text29;
                            }
                            for (int num22 = 0; num22 < dt.Columns.Count; num22++)
                            {
                                bang.P_DOI_TENCOL(ref dt1, dt1.Columns[num22].ColumnName.ToString(), dt1.Columns[num22].ColumnName.ToString() + "_1");
                            }
                            num20++;
                            bang.P_THEM_COL(ref dt, dt1, 0);
                        }
                        dt.TableName = "TSO";
                        DataSet dataSet11 = new DataSet();
                        dataSet11.Tables.Add(dt.Copy());
                        // The unit chain gives a fallback name that is used only if the lookup
                        // below fails.
                        string text30 = "phieu_thu_490";
                        if (se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "491")
                        {
                            text30 = "phieu_thu_490";
                        }
                        else if (se_nsd.ma_dvi == "740")
                        {
                            text30 = "phieu_thu_740_1";
                        }
                        else if (se_nsd.ma_dvi == "741")
                        {
                            text30 = "phieu_thu_741";
                        }
                        else if (se_nsd.ma_dvi == "743")
                        {
                            text30 = "phieu_thu_743";
                        }
                        else if (se_nsd.ma_dvi == "520")
                        {
                            text30 = "phieu_thu_520";
                        }
                        else if (se_nsd.ma_dvi == "105")
                        {
                            text30 = "phieu_thu_105";
                        }
                        // The PBP_KIEU_BC lookup uses PHIEU_THU for 900 and PHIEU_THU_2 otherwise.
                        // When it returns a row, its ten_bc replaces the name chosen above.
                        try
                        {
                            string tablename = "PHIEU_THU_2";
                            if (se_nsd.ma_dvi == "900")
                            {
                                tablename = "PHIEU_THU";
                            }
                            DataTable dataTable21 = dbsql.Fdt_LKE(tablename, "PBP_KIEU_BC");
                            text30 = dataTable21.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {
                        }
                        // 930 appends a nonzero template index.
                        if (se_nsd.ma_dvi == "930")
                        {
                            string text31 = mau_in.SelectedIndex.ToString();
                            if (text31 != "0")
                            {
                                text30 = text30 + "_" + text31;
                            }
                        }
                        // For 430 and 431, the picker is shown and reset to index 0 on every pass,
                        // before the suffix check below, so their reports never get an index
                        // suffix from it. The picker must already hold at least two items.
                        if (se_nsd.ma_dvi == "430" || se_nsd.ma_dvi == "431")
                        {
                            mau_in.Visible = true;
                            mau_in.SelectedIndex = 0;
                            mau_in.Items[0].DisplayText = "Bill thường";
                            mau_in.Items[1].DisplayText = "In cước";
                        }
                        // When CPN_LOAI_TIEU_DE lists more than one title for phieu_thu, a nonzero
                        // index is appended. For 930 this comes on top of the suffix above, so
                        // index 1 gives a name ending in _1_1.
                        object[] values2 = new object[]
                        {
                        "phieu_thu"
                        };
                        DataTable dataTable22 = new DataTable();
                        dataTable22 = dbsql.Fdt_LKE(values2, "CPN_LOAI_TIEU_DE");
                        if (dataTable22.Rows.Count > 1)
                        {
                            string text32 = mau_in.SelectedIndex.ToString();
                            if (text32 != "0")
                            {
                                text30 = text30 + "_" + text32;
                            }
                        }
                        // Records the expected PDF path with the same subfolder and _ghep rule as
                        // the main branch, named from the second record's so_hieu.
                        if (se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "830" || se_nsd.ma_dvi == "831" || se_nsd.ma_dvi == "500" || text5 == "pdf")
                        {
                            list.Add("C:\\PDF\\" + ngay_lap + "\\" + text30 + "_ghep_" + text28 + ".pdf");
                        }
                        else
                        {
                            list.Add("C:\\PDF\\" + text30 + "_" + text28 + ".pdf");
                        }
                        // Mode X with a pdf template exports through the _ghep template with a
                        // fresh ReportDocument; a failure shows a message and ends the method.
                        // Other mode X records, and any mode other than xem, go to BC_KT with "1",
                        // and xem opens a viewer.
                        if (b_kieu == "X")
                        {
                            if (text5 == "pdf")
                            {
                                try
                                {
                                    ReportDocument doc2 = new ReportDocument();
                                    BC_KT_PDF bc_KT_PDF13 = new BC_KT_PDF(dataSet11, text30 + "_ghep.rpt", "1000", printername, text28, ref doc2, ngay_lap);
                                    continue;
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("Lỗi: báo cáo ");
                                    return;
                                }
                            }
                            if (b_kieu == "xem")
                            {
                                BC_KT bC_KT12 = new BC_KT(dataSet11, text30 + ".rpt", "");
                                bC_KT12.Show();
                                continue;
                            }
                            BC_KT bC_KT13 = new BC_KT(dataSet11, text30 + ".rpt", "1");
                            continue;
                        }
                        else
                        {
                            if (b_kieu == "xem")
                            {
                                BC_KT bC_KT14 = new BC_KT(dataSet11, text30 + ".rpt", "");
                                bC_KT14.Show();
                                continue;
                            }
                            BC_KT bC_KT15 = new BC_KT(dataSet11, text30 + ".rpt", "1");
                            continue;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // Final merge: only when text is C and the mode is X, and only of the paths collected
            // in list.
            if (text == "C" & b_kieu == "X")
            {
                if (text2 == "C")
                {
                    // 330 merges with giong and other units with khac, both on A4.
                    if (se_nsd.ma_dvi == "330")
                    {
                        lenh.ghep_PDF(list, "C:\\PDF\\bill_ghep" + ngay_lap + ".pdf", "A4", "giong");
                    }
                    else
                    {
                        lenh.ghep_PDF(list, "C:\\PDF\\bill_ghep" + ngay_lap + ".pdf", "A4", "khac");
                    }
                }
                // The A5 merge writes to the same target name, so when both flags are C it runs
                // after the A4 merge.
                if (text3 == "C")
                {
                    lenh.ghep_PDF(list, "C:\\PDF\\bill_ghep" + ngay_lap + ".pdf", "A5", "khac");
                }
                // The merged file is opened with the application associated with PDF files, and
                // the method returns.
                if (b_kieu == "X")
                {
                    Process.Start("C:\\PDF\\bill_ghep" + ngay_lap + ".pdf");
                    return;
                }
                if (se_nsd.ma_dvi == "490")
                {
                    lenh.PrintA5("C:\\PDF\\bill_ghep.pdf", printername);
                    return;
                }
                lenh.PrintPDF("C:\\PDF\\bill_ghep.pdf", printername);
            }
        }
    }
}
