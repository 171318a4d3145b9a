/*
 * Turns the shipments ticked in gr_lke into receipts. The user's ma_dvi, the b_kieu argument and
 * the mau_in selection pick the stored query that feeds the report, the .rpt file, and how many
 * receipts share one report row. The flags MA530, MA500 and MA690 are set first, and they steer
 * both the layout branch and the final step. One path makes one report call per receipt. The
 * grouped paths fetch two, four or six receipts and join their columns, under suffixed names such
 * as _1 and _2, into one table named TSO. In PDF mode, paths of receipts handed to BC_KT_PDF go
 * into filelist, which lenh.ghep_PDF merges into one file under C:\PDF that is then opened.
 */
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Cthuvien;
using System;
using Infragistics.Win.UltraWinEditors;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinGrid;
using ClosedXML.Excel;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : Cthuvien.fnhap
    {
        /// <summary>
        /// Main receipt routine. b_kieu "xem" previews receipts in BC_KT windows, and "X" takes the
        /// PDF route. Every other value, "xem" included, shows the print dialog first. Failures
        /// inside the per-receipt loops are swallowed by empty catch blocks, so one bad row does
        /// not stop the rest. A failure in the grouped PDF export shows a message and ends the
        /// method.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            // nsd supplies ma_dvi, which is compared many times below to choose branches, queries
            // and report names.
            se.se_nsd nsd = se.Fse_KTRA();
            DataSet dts = new DataSet();
            // dt to dt4 are shared by all branches. dt holds the current receipt, or the first
            // receipt of a group. dt2 to dt4 hold the following receipts before their columns are
            // joined into dt.
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            DataTable dt4 = new DataTable();
            DataTable dt5 = new DataTable();
            DataTable dt6 = new DataTable();
            // PDF paths are collected here in processing order. ghep_PDF receives the list in that
            // order, so the order rows are processed decides the page order of the merged file.
            List<string> filelist = new List<string>();
            // Stays empty unless the print dialog is confirmed with OK; an empty name is passed on
            // unchanged to the report classes.
            string printerName = "";
            string MA530 = "K"; // Chỉ in A5
            string MA500 = "K"; // Bill cho tung the size, MA500 =C : B5_size + A4_2_bpt
            string MA690 = "K"; // MA690 = C: chi in A5
            #region chay bill cho nhung dvi chi dung A5

            // Units in this list get MA500 "C", which later selects the A4 merge.
            if (nsd.ma_dvi == "330" || nsd.ma_dvi == "631" || nsd.ma_dvi == "550" || nsd.ma_dvi == "830" || nsd.ma_dvi == "831")
            {
                MA530 = "C";
                MA500 = "C";
            }
            // In PDF mode these units get MA690 "C", which later selects the A5 merge and also
            // sends them to the one-receipt path.
            if ((nsd.ma_dvi == "200" || nsd.ma_dvi == "743" || nsd.ma_dvi == "740" || nsd.ma_dvi == "930") && b_kieu == "X")
            {
                MA530 = "C";
                MA690 = "C";
            }
            // This block overrides whatever the two blocks above set for MA530: from here MA530 is
            // "C" exactly when b_kieu is "X". The 520 check below and the 650/655 check further on
            // can still turn it back to "K".
            if (b_kieu == "X")
            {
                MA530 = "C";
            }
            else
            {
                MA530 = "K";
            }
            if (nsd.ma_dvi == "520")
            {
                MA530 = "K";
            }
            #endregion
            #region chon may in
            // The printer is asked for only outside PDF mode. The chosen name is read from
            // printDocument1's settings, which the dialog edits because it is bound to that
            // document.
            if (b_kieu != "X")
            {
                //lay ten may in chu dinh
                printDialog1.Document = this.printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    printerName = printDocument1.PrinterSettings.PrinterName;
                }
            }
            #endregion
            // dtsc takes gr_lke's column structure, and P_THEM_CHON fills it with the chosen rows.
            // A count of zero is treated as nothing selected. The code below reads its so_id and
            // so_hieu columns.
            DataTable dtsc = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dtsc, gr_lke);
            // so_bills is kept as text. It is compared with "2" and parsed with int.Parse further
            // down.
            string so_bills = so_in.Value.ToString();
            if (dtsc.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                // With MA690 "C", the test below sends a unit to the one-receipt path even if it
                // is in the grouped list. For example, 300 with mau_in index 0 gets single
                // receipts instead of the four-per-row layout.
                if (nsd.ma_dvi == "300" && mau_in.SelectedIndex == 0) MA690 = "C";
                if (nsd.ma_dvi == "900" && (mau_in.SelectedIndex == 0 || mau_in.SelectedIndex == 1))
                {
                    MA690 = "C";
                }
                if (nsd.ma_dvi == "500" && mau_in.SelectedIndex == 1) MA690 = "C";

                // For 650 and 655 with index 0, MA530 is forced to "K". No merge happens at the
                // end, even with b_kieu "X".
                if ((nsd.ma_dvi == "650" || nsd.ma_dvi == "655") && mau_in.SelectedIndex == 0)
                {
                    MA690 = "C";
                    MA530 = "K";
                }
                // Time of day to the second. It names the merged file and, on the grouped PDF
                // path, the subfolder of each receipt PDF, so all files of one run share it.
                string ngay2 = DateTime.Now.ToString("HHmmss");
                // && binds tighter than ||, so MA690 "C" alone is enough to enter here. Units
                // outside the list also take the one-receipt-per-report path. Listed units with
                // MA690 "K" fall to the grouped layouts in the else branch.
                if (nsd.ma_dvi != "490" && nsd.ma_dvi != "105" && nsd.ma_dvi != "491" && nsd.ma_dvi != "740" && nsd.ma_dvi != "741" && nsd.ma_dvi != "743" && nsd.ma_dvi != "300" && nsd.ma_dvi != "930" && nsd.ma_dvi != "920" && nsd.ma_dvi != "520" && nsd.ma_dvi != "650" && nsd.ma_dvi != "700" && nsd.ma_dvi != "710" && nsd.ma_dvi != "950" && nsd.ma_dvi != "900" || MA690 == "C")
                {
                    // For these units in PDF mode, all receipts come from one CPN_PHIEU_THU_DS
                    // call. Its single parameter is the XML of the selected rows.
                    if ((nsd.ma_dvi == "200" || nsd.ma_dvi == "740" || nsd.ma_dvi == "743" || nsd.ma_dvi == "930" || nsd.ma_dvi == "330" || nsd.ma_dvi == "550" || nsd.ma_dvi == "830" || nsd.ma_dvi == "831") && b_kieu == "X")
                    {
                        // P_BO_COT works on a copy, so dtsc still supplies so_id inside the loop
                        // below.
                        DataTable dtd2 = dtsc.Copy();
                        bang.P_BO_COT(ref dtd2, new String[] { "so_id" }, 1);
                        dtd2.TableName = "bp";
                        string xmlString = bang.bang_xml(dtd2);
                        object[] d = new object[] { xmlString };
                        string maso = "CPN_PHIEU_THU_DS";
                        DataTable dt_bill = dbsql.Fdt_LKE(d, maso);
                        dt_bill.TableName = "TSO";
                        // Default report name. A successful PBP_KIEU_BC lookup replaces it with
                        // ten_bc from its first row. If the lookup throws, for example on an empty
                        // result, the default stays. With mau_in index 2 and the default name, the
                        // name becomes phieu_thu_2, and the file used below is
                        // phieu_thu_2_ghep.rpt.
                        string report_name = "phieu_thu";
                        try
                        {
                            DataTable dt_name = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            report_name = dt_name.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {

                        }
                        if (mau_in.Visible)
                        {
                            string tmps = mau_in.SelectedIndex.ToString();
                            if (tmps != "0")
                            {
                                report_name += "_" + tmps;
                            }
                        }
                        // One ReportDocument is passed by ref to every BC_KT_PDF call in the loop,
                        // so each call receives the object the previous call left in Report.
                        ReportDocument Report = new ReportDocument();
                        for (int i = 0; i < dt_bill.Rows.Count; i++)
                        {
                            // Maximum is the bill count and Value is set to i before the row is
                            // handled, so the bar shows rows finished, reaching Count - 1 on the
                            // last row.
                            progressBar1.Visible = true;
                            progressBar1.Maximum = dt_bill.Rows.Count;
                            progressBar1.Step = 1;
                            progressBar1.Value = i;
                            string tmpso_hieu = dt_bill.Rows[i]["so_hieu"].ToString().ToUpper();
                            // For these units only, the barcode column is overwritten with
                            // GetCode128B of the upper-cased so_hieu. Other units keep the barcode
                            // value returned by the query.
                            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "550" || nsd.ma_dvi == "802")
                            {
                                string barcodeString = "";
                                barcodeString = this.GetCode128B(tmpso_hieu);
                                dt_bill.Rows[i]["barcode"] = barcodeString;
                            }
                            string id = dtsc.Rows[i]["so_id"].ToString();
                            // Clone copies only the schema. Adding row i's ItemArray gives a
                            // one-row TSO table, so each PDF call carries a single receipt.
                            dt = dt_bill.Clone();
                            DataRow row = dt_bill.Rows[i];
                            dt.Rows.Add(row.ItemArray);
                            dt.TableName = "TSO";
                            DataSet ds = new DataSet();
                            ds.Tables.Add(dt.Copy());
                            // The path is built from the same report_name, tmpso_hieu and ngay2
                            // values handed to BC_KT_PDF just below. For example, ngay2 "142530",
                            // name phieu_thu and so_hieu "AB1" give
                            // C:\PDF\142530\phieu_thu_ghep_AB1.pdf.
                            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330" || nsd.ma_dvi == "743" || nsd.ma_dvi == "740" || nsd.ma_dvi == "930" || nsd.ma_dvi == "550" || nsd.ma_dvi == "830" || nsd.ma_dvi == "831")
                            {
                                filelist.Add("C:\\PDF\\" + ngay2 + "\\" + report_name + "_ghep_" + tmpso_hieu + ".pdf");
                            }
                            else
                            {
                                filelist.Add("C:\\PDF\\" + report_name + "_" + tmpso_hieu + ".pdf");
                            }
                            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330" || nsd.ma_dvi == "743" || nsd.ma_dvi == "740" || nsd.ma_dvi == "930" || nsd.ma_dvi == "550" || nsd.ma_dvi == "830" || nsd.ma_dvi == "831")
                            {
                                try
                                {
                                    if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330")
                                    {
                                        BC_KT_PDF bc_PDF2 = new BC_KT_PDF(ds, report_name + "_ghep.rpt", "1000", printerName, tmpso_hieu, ref Report, ngay2);
                                    }
                                    else
                                    {
                                        BC_KT_PDF bc_PDF2 = new BC_KT_PDF(ds, report_name + "_ghep.rpt", "1000", printerName, tmpso_hieu, ref Report, ngay2);
                                    }
                                }
                                catch (Exception ex63)
                                {
                                    // Returning here skips the progress bar reset and the merge at
                                    // the end, so filelist is never merged for this run.
                                    MessageBox.Show("Lỗi: báo cáo ");
                                    return;
                                }
                            }
                            else
                            {
                                BC_KT_PDF bc_PDF2 = new BC_KT_PDF(ds, report_name + ".rpt", "1000", printerName, tmpso_hieu);
                            }
                        }
                        progressBar1.Visible = false;
                        progressBar1.Value = 0;
                    }
                    else
                    {
                        // When 550 asks for three or more copies, every selected row is doubled
                        // and so_bills becomes "1". For example, 2 rows with so_in 3 become 4
                        // rows, each sent once. The int.Parse here sits outside any try block.
                        if (int.Parse(so_bills.ToString()) >= 3 && nsd.ma_dvi == "550")
                        {
                            DataTable dtemp = dtsc;
                            dtemp = new DataTable();
                            dtemp = dtsc.Clone();
                            int countRow = dtsc.Rows.Count;
                            for (int j = 0; j < countRow; j++)
                            {
                                DataRow datarw = dtsc.Rows[j];
                                dtemp.Rows.Add(datarw.ItemArray);
                                dtemp.Rows.Add(datarw.ItemArray);
                            }
                            dtsc = dtemp;
                            so_bills = "1";
                        }
                        // One report call per row. The try around the body means a failing row,
                        // such as a query error or an empty result, is skipped silently and the
                        // loop moves on.
                        for (int i = 0; i < dtsc.Rows.Count; i++)
                        {
                            try
                            {
                                string so_hieu = dtsc.Rows[i]["so_hieu"].ToString();
                                string id = dtsc.Rows[i]["so_id"].ToString();
                                object[] b = new object[] { id };
                                string maso = "CPN_PHIEU_THU";
                                // dt is replaced for every row by the CPN_PHIEU_THU result for
                                // that so_id. The code below edits row 0, so it needs at least one
                                // result row.
                                dt = dbsql.Fdt_LKE(b, maso);
                                dt.TableName = "TSO";
                                if (nsd.ma_dvi == "682")
                                {
                                    // For 682, the existing tien_chu text is passed through
                                    // chuyen.Fs_SO_CHU with "VND" and "đồng", and the result is
                                    // written back to the same field.
                                    dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                                }
                                DataSet ds = new DataSet();
                                // The invoice table is added before dt, so for 540 with index 1 ds
                                // holds the CPN_INVOICE table first and TSO second. It is keyed by
                                // gr_lke's active row rather than by id. An empty result or any
                                // exception leaves ds without it.
                                if (nsd.ma_dvi == "540" && mau_in.SelectedIndex == 1)// bill hoa don dien tu
                                {
                                    try
                                    {
                                        string bp_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] b13 = new object[] { bp_id };
                                        DataTable dt13 = dbsql.Fdt_LKE(b13, "CPN_INVOICE");
                                        if (dt13.Rows.Count > 0)
                                        {
                                            ds.Tables.Add(dt13.Copy());
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                // For 450, the CPN_SK_XEM rows of this shipment go into ds as a
                                // separate table ahead of TSO.
                                if (nsd.ma_dvi == "450")// them so kien
                                {
                                    object[] b11 = new object[] { id };
                                    DataTable dt11 = dbsql.Fdt_LKE(b11, "CPN_SK_XEM");
                                    ds.Tables.Add(dt11.Copy());
                                }
                                if (nsd.ma_dvi == "631")
                                {
                                    string tmpss = mau_in.SelectedIndex.ToString();
                                    // For 631 with index 2, the receipt shows phong in place of
                                    // so_hieu, and barcode becomes phong wrapped in asterisks.
                                    if (tmpss == "2")
                                    {
                                        dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                        dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                    }
                                }
                                // Every row of dt gets its barcode from GetCode128B of the
                                // upper-cased so_hieu.
                                if (nsd.ma_dvi == "550" || nsd.ma_dvi == "430" || nsd.ma_dvi == "431" || nsd.ma_dvi == "330" || nsd.ma_dvi == "802")
                                {
                                    for (int j = 0; j < dt.Rows.Count; j++)
                                    {
                                        string tmpso_hieu = dt.Rows[j]["so_hieu"].ToString().ToUpper();
                                        string barcodeString = "";
                                        barcodeString = this.GetCode128B(tmpso_hieu);
                                        dt.Rows[j]["barcode"] = barcodeString;
                                    }
                                }
                                // ds receives a copy, so any change made to dt after this line
                                // does not reach the report.
                                ds.Tables.Add(dt.Copy());
                                // Report name order matters: lookup first, then the mau_in suffix,
                                // then the 631, 250–255 and 802 overrides, with the last match
                                // winning.
                                string report = "phieu_thu";
                                try
                                {
                                    DataTable dt_name = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                    report = dt_name.Rows[0]["ten_bc"].ToString();
                                }
                                catch
                                {

                                }
                                if (mau_in.Visible)
                                {
                                    string tmps = mau_in.SelectedIndex.ToString();
                                    if (tmps != "0")
                                    {
                                        report += "_" + tmps;
                                    }
                                }
                                if (nsd.ma_dvi == "631")
                                {
                                    string tmps = mau_in.SelectedIndex.ToString();
                                    if (tmps == "2")
                                    {
                                        dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                        dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                    }

                                    // For 631, any nonzero index gives phieu_thu_631_1 and drops
                                    // any suffix added just above.
                                    if (tmps != "0")
                                    {
                                        report = "phieu_thu_631_1";
                                    }
                                }
                                if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255")
                                {
                                    report = "phieu_thu_250_1";
                                }
                                // The 802 layout switch happens only when so_bills is exactly the
                                // text "2".
                                if (nsd.ma_dvi == "802" && so_bills == "2")
                                {
                                    report = "phieu_thu_802_1";
                                }
                                // Preview opens one BC_KT window per receipt, so selecting 20
                                // shipments opens 20 windows.
                                if (b_kieu == "xem")
                                {
                                    BC_KT bc1 = new BC_KT(ds, report + ".rpt", "");
                                    bc1.Show();
                                }
                                else
                                {
                                    // For 210, ds holds no table before TSO, so Tables[0] is the
                                    // receipt table. so_kien is set to the number of CPN_SK_XEM
                                    // rows found for the active grid row.
                                    if (nsd.ma_dvi == "210")// them so kien
                                    {
                                        try
                                        {
                                            string bp_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                            object[] b11 = new object[] { bp_id };
                                            DataTable dt11 = dbsql.Fdt_LKE(b11, "CPN_SK_XEM");
                                            if (dt11.Rows.Count > 0)
                                            {
                                                ds.Tables[0].Columns.Add("so_kien");
                                                ds.Tables[0].Rows[0]["so_kien"] = dt11.Rows.Count;
                                                BC_KT_printname bc5 = new BC_KT_printname(ds, report + ".rpt", so_bills, printerName);
                                            }
                                            else
                                            {
                                                // With no package rows, the empty so_kien column is
                                                // added only when the report name equals
                                                // "PHIEU_THU_210_1" in this exact case.
                                                if (report == "PHIEU_THU_210_1")
                                                {
                                                    ds.Tables[0].Columns.Add("so_kien");
                                                    ds.Tables[0].Rows[0]["so_kien"] = "";

                                                }
                                                BC_KT_printname bc5 = new BC_KT_printname(ds, report + ".rpt", so_bills, printerName);
                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }
                                    else
                                    {
                                        // In PDF mode with MA530 "C", the receipt path is recorded
                                        // and BC_KT_PDF is called with "1000". Otherwise the
                                        // receipt goes to BC_KT_printname with so_bills and the
                                        // chosen printer.
                                        if (MA530 == "C" && b_kieu == "X")
                                        {
                                            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "330" || nsd.ma_dvi == "743")
                                            {
                                                filelist.Add("C:\\PDF\\" + report + "_ghep_" + so_hieu + ".pdf");
                                            }
                                            else
                                            {
                                                filelist.Add("C:\\PDF\\" + report + "_" + so_hieu + ".pdf");
                                            }
                                            if (nsd.ma_dvi == "330" || nsd.ma_dvi == "200" || nsd.ma_dvi == "743")
                                            {
                                                BC_KT_PDF bc_PDF = new BC_KT_PDF(ds, report + "_ghep.rpt", "1000", printerName, so_hieu);
                                            }
                                            else
                                            {
                                                BC_KT_PDF bc_PDF = new BC_KT_PDF(ds, report + ".rpt", "1000", printerName, so_hieu);
                                            }
                                        }
                                        else
                                        {
                                            BC_KT_printname bc5 = new BC_KT_printname(ds, report + ".rpt", so_bills, printerName);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex1)
                            {
                            }
                        }
                    }
                }
                else
                {
                    // Grouped layouts, reached by units in the list above while MA690 is "K".
                    if (nsd.ma_dvi == "300") //
                    {
                        #region bp300
                        // The remainder is taken before padding. Padding brings the count to a
                        // multiple of four, so the last group is full. For example, 7 rows have
                        // remainder 3 and gain one copy of the last row, giving 8. 6 rows have
                        // remainder 2 and gain two copies. 5 rows have remainder 1 and gain three
                        // copies.
                        int suBpCuoiDh300 = dtsc.Rows.Count % 4; // số bp tại bill cuối cùng
                        if (suBpCuoiDh300 == 3)
                        {
                            DataRow daBillcuoi = dtsc.Rows[dtsc.Rows.Count - 1];
                            dtsc.Rows.Add(daBillcuoi.ItemArray);
                        }
                        if (suBpCuoiDh300 == 2)
                        {
                            DataRow daBillcuoi = dtsc.Rows[dtsc.Rows.Count - 1];
                            dtsc.Rows.Add(daBillcuoi.ItemArray);
                            dtsc.Rows.Add(daBillcuoi.ItemArray);
                        }
                        if (suBpCuoiDh300 == 1)
                        {
                            DataRow daBillcuoi = dtsc.Rows[dtsc.Rows.Count - 1];
                            // These fields are cleared on the last row itself before three copies
                            // of it are appended. The receipt data below is still fetched by
                            // so_id, so the blanked fields only fill the padded slots in dtsc.
                            daBillcuoi["so_hieu"] = " ";
                            daBillcuoi["dchi"] = " ";
                            daBillcuoi["ma_kh"] = " ";
                            daBillcuoi["loai_bp"] = " ";
                            daBillcuoi["tinh"] = " ";
                            daBillcuoi["kluong"] = " ";
                            daBillcuoi["cod"] = " ";
                            dtsc.Rows.Add(daBillcuoi.ItemArray);
                            dtsc.Rows.Add(daBillcuoi.ItemArray);
                            dtsc.Rows.Add(daBillcuoi.ItemArray);
                        }
                        // Four rows per pass: the body adds three to i and the loop adds one, so
                        // passes start at 0, 4 and 8. An exception before i = i + 3 advances i by
                        // only one row.
                        for (int i = 0; i < dtsc.Rows.Count; i++)
                        {
                            try
                            {

                                string id = dtsc.Rows[i]["so_id"].ToString();
                                object[] b = new object[] { id };
                                // CPN_PHIEU_THU_300 is queried with the row's so_id, and its row 0
                                // is edited below, so a result row is expected.
                                dt = dbsql.Fdt_LKE(b, "CPN_PHIEU_THU_300");

                                if ((i + 1) < dtsc.Rows.Count)
                                {
                                    string id1 = dtsc.Rows[i + 1]["so_id"].ToString();
                                    object[] b1 = new object[] { id1 };
                                    dt2 = dbsql.Fdt_LKE(b1, "CPN_PHIEU_THU_300");
                                    // After padding, Count == i + 4 holds only for the last group,
                                    // where the padded slots are blanked. Remainder 1 blanks slots
                                    // _1, _2 and _3, remainder 2 blanks _2 and _3, and remainder 3
                                    // blanks only _3. With 7 rows padded to 8, the group at i = 4
                                    // blanks its _3 copy.
                                    if (dtsc.Rows.Count == i + 4 && suBpCuoiDh300 == 1)
                                    {
                                        dt2.Rows[0]["so_hieu"] = " "; dt2.Rows[0]["dchi"] = " "; dt2.Rows[0]["ma_kh"] = " "; dt2.Rows[0]["tinh_nhan"] = " "; dt2.Rows[0]["kluong"] = "0"; dt2.Rows[0]["dchi_gui"] = " ";
                                        dt2.Rows[0]["barcode"] = ""; dt2.Rows[0]["ghi_chu"] = ""; dt2.Rows[0]["ngay_ht"] = "";
                                        dt2.Rows[0]["cod"] = "0"; dt2.Rows[0]["gio_gui"] = ""; dt2.Rows[0]["ten_nhan"] = ""; dt2.Rows[0]["dthoai_nhan"] = "";
                                    }

                                    // Every column of dt2 is given to P_DOI_TENCOL with an _1
                                    // suffix, so its names stay distinct from dt's own when
                                    // P_THEM_COL receives both. The second receipt's so_hieu
                                    // becomes so_hieu_1.
                                    for (int j = 0; j < dt2.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt2, dt2.Columns[j].ColumnName.ToString(), dt2.Columns[j].ColumnName.ToString() + "_1");

                                    }
                                    bang.P_THEM_COL(ref dt, dt2, 0);

                                }
                                // Third receipt of the group, with columns suffixed _2; the bounds
                                // check drops it when the table ends earlier.
                                if ((i + 2) < dtsc.Rows.Count)
                                {
                                    string id1 = dtsc.Rows[i + 2]["so_id"].ToString();
                                    object[] b1 = new object[] { id1 };
                                    dt3 = dbsql.Fdt_LKE(b1, "CPN_PHIEU_THU_300");
                                    if (dtsc.Rows.Count == i + 4 && (suBpCuoiDh300 == 1 || suBpCuoiDh300 == 2))
                                    {
                                        dt3.Rows[0]["so_hieu"] = " "; dt3.Rows[0]["dchi"] = " "; dt3.Rows[0]["ma_kh"] = " "; dt3.Rows[0]["tinh_nhan"] = " "; dt3.Rows[0]["kluong"] = "0"; dt3.Rows[0]["dchi_gui"] = " ";
                                        dt3.Rows[0]["barcode"] = ""; dt3.Rows[0]["ghi_chu"] = ""; dt3.Rows[0]["ngay_ht"] = "";
                                        dt3.Rows[0]["cod"] = "0"; dt3.Rows[0]["gio_gui"] = ""; dt3.Rows[0]["ten_nhan"] = ""; dt3.Rows[0]["dthoai_nhan"] = "";
                                    }
                                    for (int j = 0; j < dt3.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt3, dt3.Columns[j].ColumnName.ToString(), dt3.Columns[j].ColumnName.ToString() + "_2");

                                    }
                                    bang.P_THEM_COL(ref dt, dt3, 0);
                                }
                                // Fourth receipt, with columns suffixed _3.
                                if ((i + 3) < dtsc.Rows.Count)
                                {
                                    string id1 = dtsc.Rows[i + 3]["so_id"].ToString();
                                    object[] b1 = new object[] { id1 };
                                    dt4 = dbsql.Fdt_LKE(b1, "CPN_PHIEU_THU_300");
                                    if (dtsc.Rows.Count == i + 4 && (suBpCuoiDh300 == 1 || suBpCuoiDh300 == 2 || suBpCuoiDh300 == 3))
                                    {
                                        dt4.Rows[0]["so_hieu"] = " "; dt4.Rows[0]["dchi"] = " "; dt4.Rows[0]["ma_kh"] = " "; dt4.Rows[0]["tinh_nhan"] = " "; dt4.Rows[0]["kluong"] = "0"; dt4.Rows[0]["dchi_gui"] = " ";
                                        dt4.Rows[0]["barcode"] = ""; dt4.Rows[0]["ghi_chu"] = ""; dt4.Rows[0]["ngay_ht"] = "";
                                        dt4.Rows[0]["cod"] = "0"; dt4.Rows[0]["gio_gui"] = ""; dt4.Rows[0]["ten_nhan"] = ""; dt4.Rows[0]["dthoai_nhan"] = "";
                                    }
                                    for (int j = 0; j < dt4.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt4, dt4.Columns[j].ColumnName.ToString(), dt4.Columns[j].ColumnName.ToString() + "_3");

                                    }
                                    bang.P_THEM_COL(ref dt, dt4, 0);
                                }
                                i = i + 3;
                                dt.TableName = "TSO";
                                DataSet ds = new DataSet();
                                ds.Tables.Add(dt.Copy());
                                // The name starts as phieu_thu_490 and the else-if chain picks a
                                // unit-specific one, so 300 gives phieu_thu_300_2. A successful
                                // PHIEU_THU_2 lookup replaces it.
                                string report = "phieu_thu_490";
                                if (nsd.ma_dvi == "490" || nsd.ma_dvi == "491")
                                {
                                    report = "phieu_thu_490";
                                }
                                else if (nsd.ma_dvi == "740") { report = "phieu_thu_740"; }
                                else if (nsd.ma_dvi == "741") { report = "phieu_thu_741"; }
                                else if (nsd.ma_dvi == "743") { report = "phieu_thu_743"; }
                                else if (nsd.ma_dvi == "300") { report = "phieu_thu_300_2"; }
                                try
                                {
                                    DataTable dt_name = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                    report = dt_name.Rows[0]["ten_bc"].ToString();
                                }
                                catch
                                {

                                }
                                // "xem" previews the group. Any other b_kieu passes "1" to BC_KT,
                                // and printerName is not passed on this path.
                                if (b_kieu == "xem")
                                {
                                    BC_KT bc1 = new BC_KT(ds, report + ".rpt", "");
                                    bc1.Show();
                                }
                                else
                                {
                                    BC_KT bc1 = new BC_KT(ds, report + ".rpt", "1");
                                }
                            }
                            catch (Exception ex1)
                            {

                            }
                        }
                        #endregion
                    }
                    else if (nsd.ma_dvi == "930" && mau_in.SelectedIndex.ToString() == "1")
                    {
                        #region bp930
                        DataTable dt100 = new DataTable();
                        DataTable dt101 = new DataTable();
                        DataTable dt102 = new DataTable();
                        // Six receipts per row. The remainder is computed, but dtsc is not padded,
                        // so the (i + k) < Count checks simply leave out slots past the end. For
                        // example, with 8 rows, rows 0–5 fill the first group, and rows 6 and 7
                        // form a second group with only slot _1.
                        int suBpCuoiDh300 = dtsc.Rows.Count % 6; // số bp tại bill cuối cùng

                        for (int i = 0; i < dtsc.Rows.Count; i++)
                        {
                            try
                            {

                                string id = dtsc.Rows[i]["so_id"].ToString();
                                object[] b = new object[] { id };
                                // CPN_PHIEU_THU_930 is queried for the first receipt of the group;
                                // the next five come from the same query with suffixes _1 to _5.
                                dt = dbsql.Fdt_LKE(b, "CPN_PHIEU_THU_930");

                                if ((i + 1) < dtsc.Rows.Count)
                                {
                                    string id1 = dtsc.Rows[i + 1]["so_id"].ToString();
                                    object[] b1 = new object[] { id1 };
                                    dt2 = dbsql.Fdt_LKE(b1, "CPN_PHIEU_THU_930");
                                    if (dtsc.Rows.Count == i + 5 && suBpCuoiDh300 == 1)
                                    {
                                        dt2.Rows[0]["so_hieu"] = " "; dt2.Rows[0]["ten_kh"] = " "; dt2.Rows[0]["dchi"] = " ";
                                        dt2.Rows[0]["barcode"] = "";
                                    }
                                    for (int j = 0; j < dt2.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt2, dt2.Columns[j].ColumnName.ToString(), dt2.Columns[j].ColumnName.ToString() + "_1");
                                    }
                                    bang.P_THEM_COL(ref dt, dt2, 0);
                                }
                                if ((i + 2) < dtsc.Rows.Count)
                                {
                                    string id1 = dtsc.Rows[i + 2]["so_id"].ToString();
                                    object[] b1 = new object[] { id1 };
                                    dt3 = dbsql.Fdt_LKE(b1, "CPN_PHIEU_THU_930");
                                    if (dtsc.Rows.Count == i + 5 && (suBpCuoiDh300 == 1 || suBpCuoiDh300 == 2))
                                    {
                                        dt3.Rows[0]["so_hieu"] = " "; dt3.Rows[0]["ten_kh"] = " "; dt3.Rows[0]["dchi"] = " ";
                                        dt3.Rows[0]["barcode"] = "";
                                    }
                                    for (int j = 0; j < dt3.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt3, dt3.Columns[j].ColumnName.ToString(), dt3.Columns[j].ColumnName.ToString() + "_2");

                                    }
                                    bang.P_THEM_COL(ref dt, dt3, 0);
                                }
                                if ((i + 3) < dtsc.Rows.Count)
                                {
                                    string id1 = dtsc.Rows[i + 3]["so_id"].ToString();
                                    object[] b1 = new object[] { id1 };
                                    dt4 = dbsql.Fdt_LKE(b1, "CPN_PHIEU_THU_930");
                                    if (dtsc.Rows.Count == i + 5 && (suBpCuoiDh300 == 1 || suBpCuoiDh300 == 2 || suBpCuoiDh300 == 3))
                                    {
                                        dt4.Rows[0]["so_hieu"] = " "; dt4.Rows[0]["ten_kh"] = " "; dt4.Rows[0]["dchi"] = " ";
                                        dt4.Rows[0]["barcode"] = "";
                                    }
                                    for (int j = 0; j < dt4.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt4, dt4.Columns[j].ColumnName.ToString(), dt4.Columns[j].ColumnName.ToString() + "_3");
                                    }
                                    bang.P_THEM_COL(ref dt, dt4, 0);
                                }
                                if ((i + 4) < dtsc.Rows.Count)
                                {
                                    string id1 = dtsc.Rows[i + 4]["so_id"].ToString();
                                    object[] b1 = new object[] { id1 };
                                    dt101 = dbsql.Fdt_LKE(b1, "CPN_PHIEU_THU_930");
                                    if (dtsc.Rows.Count == i + 5 && (suBpCuoiDh300 == 1 || suBpCuoiDh300 == 2 || suBpCuoiDh300 == 3 || suBpCuoiDh300 == 4))
                                    {
                                        dt101.Rows[0]["so_hieu"] = " "; dt101.Rows[0]["ten_kh"] = " "; dt101.Rows[0]["dchi"] = " ";
                                        dt101.Rows[0]["barcode"] = "";
                                    }
                                    for (int j = 0; j < dt101.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt101, dt101.Columns[j].ColumnName.ToString(), dt101.Columns[j].ColumnName.ToString() + "_4");
                                    }
                                    bang.P_THEM_COL(ref dt, dt101, 0);
                                }
                                if ((i + 5) < dtsc.Rows.Count)
                                {
                                    string id1 = dtsc.Rows[i + 5]["so_id"].ToString();
                                    object[] b1 = new object[] { id1 };
                                    dt102 = dbsql.Fdt_LKE(b1, "CPN_PHIEU_THU_930");
                                    if (dtsc.Rows.Count == i + 5 && (suBpCuoiDh300 == 1 || suBpCuoiDh300 == 2 || suBpCuoiDh300 == 3 || suBpCuoiDh300 == 4 || suBpCuoiDh300 == 5))
                                    {
                                        dt102.Rows[0]["so_hieu"] = " "; dt102.Rows[0]["ten_kh"] = " "; dt102.Rows[0]["dchi"] = " ";
                                        dt102.Rows[0]["barcode"] = "";
                                    }
                                    for (int j = 0; j < dt102.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt102, dt102.Columns[j].ColumnName.ToString(), dt102.Columns[j].ColumnName.ToString() + "_5");
                                    }
                                    bang.P_THEM_COL(ref dt, dt102, 0);
                                }
                                // i advances by five here and by one in the loop, so passes start
                                // at 0, 6 and 12.
                                i = i + 5;
                                dt.TableName = "TSO";
                                DataSet ds = new DataSet();
                                ds.Tables.Add(dt.Copy());
                                // The name is fixed for this layout, with no PBP_KIEU_BC lookup.
                                string report = "phieu_thu_930_1";
                                if (b_kieu == "xem")
                                {
                                    BC_KT bc1 = new BC_KT(ds, report + ".rpt", "");
                                    bc1.Show();
                                }
                                else
                                {
                                    BC_KT bc1 = new BC_KT(ds, report + ".rpt", "1");
                                }
                            }
                            catch (Exception ex1)
                            {

                            }
                        }
                        #endregion
                    }
                    else if (nsd.ma_dvi == "770" && mau_in.SelectedIndex.ToString() == "2")
                    {
                        // The same four-per-group padding and blanking as the 300 branch applies,
                        // but each receipt comes from CPN_PHIEU_THU.
                        int suBpCuoiDh300 = dtsc.Rows.Count % 4; // số bp tại bill cuối cùng
                        if (suBpCuoiDh300 == 3)
                        {
                            DataRow daBillcuoi = dtsc.Rows[dtsc.Rows.Count - 1];
                            dtsc.Rows.Add(daBillcuoi.ItemArray);
                        }
                        if (suBpCuoiDh300 == 2)
                        {
                            DataRow daBillcuoi = dtsc.Rows[dtsc.Rows.Count - 1];
                            dtsc.Rows.Add(daBillcuoi.ItemArray);
                            dtsc.Rows.Add(daBillcuoi.ItemArray);
                        }
                        if (suBpCuoiDh300 == 1)
                        {
                            DataRow daBillcuoi = dtsc.Rows[dtsc.Rows.Count - 1];
                            daBillcuoi["so_hieu"] = " ";
                            daBillcuoi["dchi"] = " ";
                            daBillcuoi["ma_kh"] = " ";
                            daBillcuoi["loai_bp"] = " ";
                            daBillcuoi["tinh"] = " ";
                            daBillcuoi["kluong"] = " ";
                            daBillcuoi["cod"] = " ";
                            dtsc.Rows.Add(daBillcuoi.ItemArray);
                            dtsc.Rows.Add(daBillcuoi.ItemArray);
                            dtsc.Rows.Add(daBillcuoi.ItemArray);
                        }
                        for (int i = 0; i < dtsc.Rows.Count; i++)
                        {
                            try
                            {

                                string id = dtsc.Rows[i]["so_id"].ToString();
                                object[] b = new object[] { id };
                                dt = dbsql.Fdt_LKE(b, "CPN_PHIEU_THU");

                                if ((i + 1) < dtsc.Rows.Count)
                                {
                                    string id1 = dtsc.Rows[i + 1]["so_id"].ToString();
                                    object[] b1 = new object[] { id1 };
                                    dt2 = dbsql.Fdt_LKE(b1, "CPN_PHIEU_THU");
                                    if (dtsc.Rows.Count == i + 4 && suBpCuoiDh300 == 1)
                                    {
                                        dt2.Rows[0]["so_hieu"] = " "; dt2.Rows[0]["dchi"] = " "; dt2.Rows[0]["ma_kh"] = " "; dt2.Rows[0]["tinh_nhan"] = " "; dt2.Rows[0]["kluong"] = "0"; dt2.Rows[0]["dchi_gui"] = " ";
                                        dt2.Rows[0]["barcode"] = ""; dt2.Rows[0]["ghi_chu"] = ""; dt2.Rows[0]["ngay_ht"] = "";
                                        dt2.Rows[0]["cod"] = "0"; dt2.Rows[0]["gio_gui"] = ""; dt2.Rows[0]["ten_nhan"] = ""; dt2.Rows[0]["dthoai_nhan"] = "";
                                    }

                                    for (int j = 0; j < dt2.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt2, dt2.Columns[j].ColumnName.ToString(), dt2.Columns[j].ColumnName.ToString() + "_1");

                                    }
                                    bang.P_THEM_COL(ref dt, dt2, 0);

                                }
                                if ((i + 2) < dtsc.Rows.Count)
                                {
                                    string id1 = dtsc.Rows[i + 2]["so_id"].ToString();
                                    object[] b1 = new object[] { id1 };
                                    dt3 = dbsql.Fdt_LKE(b1, "CPN_PHIEU_THU");
                                    if (dtsc.Rows.Count == i + 4 && (suBpCuoiDh300 == 1 || suBpCuoiDh300 == 2))
                                    {
                                        dt3.Rows[0]["so_hieu"] = " "; dt3.Rows[0]["dchi"] = " "; dt3.Rows[0]["ma_kh"] = " "; dt3.Rows[0]["tinh_nhan"] = " "; dt3.Rows[0]["kluong"] = "0"; dt3.Rows[0]["dchi_gui"] = " ";
                                        dt3.Rows[0]["barcode"] = ""; dt3.Rows[0]["ghi_chu"] = ""; dt3.Rows[0]["ngay_ht"] = "";
                                        dt3.Rows[0]["cod"] = "0"; dt3.Rows[0]["gio_gui"] = ""; dt3.Rows[0]["ten_nhan"] = ""; dt3.Rows[0]["dthoai_nhan"] = "";
                                    }
                                    for (int j = 0; j < dt3.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt3, dt3.Columns[j].ColumnName.ToString(), dt3.Columns[j].ColumnName.ToString() + "_2");

                                    }
                                    bang.P_THEM_COL(ref dt, dt3, 0);
                                }
                                if ((i + 3) < dtsc.Rows.Count)
                                {
                                    string id1 = dtsc.Rows[i + 3]["so_id"].ToString();
                                    object[] b1 = new object[] { id1 };
                                    dt4 = dbsql.Fdt_LKE(b1, "CPN_PHIEU_THU");
                                    if (dtsc.Rows.Count == i + 4 && (suBpCuoiDh300 == 1 || suBpCuoiDh300 == 2 || suBpCuoiDh300 == 3))
                                    {
                                        dt4.Rows[0]["so_hieu"] = " "; dt4.Rows[0]["dchi"] = " "; dt4.Rows[0]["ma_kh"] = " "; dt4.Rows[0]["tinh_nhan"] = " "; dt4.Rows[0]["kluong"] = "0"; dt4.Rows[0]["dchi_gui"] = " ";
                                        dt4.Rows[0]["barcode"] = ""; dt4.Rows[0]["ghi_chu"] = ""; dt4.Rows[0]["ngay_ht"] = "";
                                        dt4.Rows[0]["cod"] = "0"; dt4.Rows[0]["gio_gui"] = ""; dt4.Rows[0]["ten_nhan"] = ""; dt4.Rows[0]["dthoai_nhan"] = "";
                                    }
                                    for (int j = 0; j < dt4.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt4, dt4.Columns[j].ColumnName.ToString(), dt4.Columns[j].ColumnName.ToString() + "_3");

                                    }
                                    bang.P_THEM_COL(ref dt, dt4, 0);
                                }
                                i = i + 3;
                                dt.TableName = "TSO";
                                DataSet ds = new DataSet();
                                ds.Tables.Add(dt.Copy());
                                string report = "phieu_thu_490";
                                if (nsd.ma_dvi == "490" || nsd.ma_dvi == "491")
                                {
                                    report = "phieu_thu_490";
                                }
                                else if (nsd.ma_dvi == "740") { report = "phieu_thu_740"; }
                                else if (nsd.ma_dvi == "741") { report = "phieu_thu_741"; }
                                else if (nsd.ma_dvi == "743") { report = "phieu_thu_743"; }
                                else if (nsd.ma_dvi == "300") { report = "phieu_thu_300_2"; }
                                try
                                {
                                    DataTable dt_name = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                    report = dt_name.Rows[0]["ten_bc"].ToString();
                                }
                                catch
                                {

                                }
                                // For 770, a nonzero mau_in index is appended after the lookup, so
                                // index 2 turns the name into name_2.
                                if (nsd.ma_dvi == "770")
                                {
                                    string tmps = mau_in.SelectedIndex.ToString();
                                    if (tmps != "0")
                                    {
                                        report += "_" + tmps;
                                    }
                                }
                                if (b_kieu == "xem")
                                {
                                    BC_KT bc1 = new BC_KT(ds, report + ".rpt", "");
                                    bc1.Show();
                                }
                                else
                                {
                                    BC_KT bc1 = new BC_KT(ds, report + ".rpt", "1");
                                }
                            }
                            catch (Exception ex1)
                            {

                            }
                        }
                    }
                    else
                    {
                        // Two receipts per report row: row i plus row i + 1 with an _1 suffix, and
                        // i advances by two per pass.
                        for (int i = 0; i < dtsc.Rows.Count; i++)
                        {
                            try
                            {

                                string id = dtsc.Rows[i]["so_id"].ToString();
                                object[] b = new object[] { id };
                                dt = dbsql.Fdt_LKE(b, "CPN_PHIEU_THU");
                                if ((i + 1) < dtsc.Rows.Count)
                                {
                                    string id1 = dtsc.Rows[i + 1]["so_id"].ToString();
                                    object[] b1 = new object[] { id1 };
                                    dt2 = dbsql.Fdt_LKE(b1, "CPN_PHIEU_THU");
                                    for (int j = 0; j < dt.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt2, dt2.Columns[j].ColumnName.ToString(), dt2.Columns[j].ColumnName.ToString() + "_1");

                                    }
                                    i = i + 1;
                                    bang.P_THEM_COL(ref dt, dt2, 0);
                                }
                                else
                                {
                                    // With an odd count, the last row is fetched again as its own
                                    // partner. For example, 3 rows give pairs (0,1) and (2,2).
                                    string id1 = dtsc.Rows[i]["so_id"].ToString();
                                    object[] b1 = new object[] { id1 };
                                    dt2 = dbsql.Fdt_LKE(b1, "CPN_PHIEU_THU");
                                    for (int j = 0; j < dt.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt2, dt2.Columns[j].ColumnName.ToString(), dt2.Columns[j].ColumnName.ToString() + "_1");

                                    }
                                    i = i + 1;
                                    bang.P_THEM_COL(ref dt, dt2, 0);
                                }
                                dt.TableName = "TSO";
                                DataSet ds = new DataSet();
                                ds.Tables.Add(dt.Copy());
                                string report = "phieu_thu_490";
                                if (nsd.ma_dvi == "490" || nsd.ma_dvi == "491")
                                {
                                    report = "phieu_thu_490";
                                }
                                else if (nsd.ma_dvi == "740") { report = "phieu_thu_740_1"; }
                                else if (nsd.ma_dvi == "741") { report = "phieu_thu_741"; }
                                else if (nsd.ma_dvi == "743") { report = "phieu_thu_743"; }
                                else if (nsd.ma_dvi == "520") { report = "phieu_thu_520"; }
                                else if (nsd.ma_dvi == "105") { report = "phieu_thu_105"; }
                                // 900 reads the name under key PHIEU_THU and all other units under
                                // PHIEU_THU_2. A failed lookup keeps the name chosen above.
                                try
                                {
                                    string tblname = "PHIEU_THU_2";
                                    if (nsd.ma_dvi == "900")
                                    {
                                        tblname = "PHIEU_THU";
                                    }
                                    DataTable dt_name = dbsql.Fdt_LKE(tblname, "PBP_KIEU_BC");
                                    report = dt_name.Rows[0]["ten_bc"].ToString();
                                }
                                catch
                                {

                                }
                                if (nsd.ma_dvi == "930")
                                {
                                    string tmps = mau_in.SelectedIndex.ToString();
                                    if (tmps != "0")
                                    {
                                        report += "_" + tmps;
                                    }
                                }

                                // For 430 and 431, mau_in is shown, reset to index 0 and its first
                                // two items relabelled on every pass. Because the index is now 0,
                                // the CPN_LOAI_TIEU_DE check below adds no suffix for these units.
                                if (nsd.ma_dvi == "430" || nsd.ma_dvi == "431")
                                {
                                    mau_in.Visible = true;
                                    mau_in.SelectedIndex = 0;
                                    mau_in.Items[0].DisplayText = "Bill thường";
                                    mau_in.Items[1].DisplayText = "In cước";
                                }
                                object[] b2 = new object[] { "phieu_thu" };
                                DataTable dt_tieude = new DataTable();
                                dt_tieude = dbsql.Fdt_LKE(b2, "CPN_LOAI_TIEU_DE");
                                // A suffix from the mau_in index is added only when
                                // CPN_LOAI_TIEU_DE returns more than one row for "phieu_thu".
                                if (dt_tieude.Rows.Count > 1)
                                {
                                    string tmps = mau_in.SelectedIndex.ToString();
                                    if (tmps != "0")
                                    {
                                        report += "_" + tmps;
                                    }
                                }
                                if (b_kieu == "xem")
                                {
                                    BC_KT bc1 = new BC_KT(ds, report + ".rpt", "");
                                    bc1.Show();
                                }
                                else
                                {
                                    BC_KT bc1 = new BC_KT(ds, report + ".rpt", "1");
                                }
                            }
                            catch (Exception ex1)
                            {

                            }
                        }
                    }
                }
                // This final step runs only in PDF mode with MA530 "C". filelist is merged into
                // C:\PDF\bill_ghep plus ngay2 plus .pdf. The merge uses A4 when MA500 is "C" and
                // A5 when MA690 is "C", and both calls write the same output name.
                if (MA530 == "C" && b_kieu == "X") // in pdf file => khong in truc tiep bill ngay sau khi chot bill
                {
                    if (MA500 == "C")
                    {
                        // For 330, the A4 merge is called with "giong"; all other MA500 units pass
                        // "khac".
                        if (nsd.ma_dvi == "330") //khong in 2 bill tren 1 trang A4
                        {
                            lenh.ghep_PDF(filelist, "C:\\PDF\\bill_ghep" + ngay2 + ".pdf", "A4", "giong");
                        }
                        else
                        {
                            lenh.ghep_PDF(filelist, "C:\\PDF\\bill_ghep" + ngay2 + ".pdf", "A4", "khac");
                        }
                    }
                    if (MA690 == "C")
                    {
                        lenh.ghep_PDF(filelist, "C:\\PDF\\bill_ghep" + ngay2 + ".pdf", "A5", "khac");
                    }
                    if (b_kieu == "X")
                    {
                        // Process.Start with a file path uses shell execute by default in .NET
                        // Framework, so the merged PDF opens in the program registered for .pdf.
                        System.Diagnostics.Process.Start("C:\\PDF\\bill_ghep" + ngay2 + ".pdf");
                    }
                    else
                    {
                        lenh.PrintPDF("C:\\PDF\\bill_ghep" + ngay2 + ".pdf", printerName);
                    }
                }
            }
        }
    }
}
