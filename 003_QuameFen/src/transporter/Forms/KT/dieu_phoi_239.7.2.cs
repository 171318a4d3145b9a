/*
 * Loads the shipments of a typed listing code into the gr_lke grid and prints collection receipts
 * from grid rows through Crystal Reports. Shipment rows get their COD surcharge recalculated and,
 * if chk_vat is ticked, a 10% VAT added before they are bound. Receipts come out in one of three
 * forms: one merged PDF for many rows, one report per pair of rows, or one report for the found
 * row. Stored procedures are called by name through dbsql.Fdt_LKE or Fds_LKE with an object array
 * of parameters. gr_lke is rebound by reloading ultraDataSource1, and the gridBand field keeps the
 * band whose footer totals were last added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using QuameFen;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi_239 : fnhap
    {
        /// <summary>
        /// Looks up the listing code in txtma_bke, upper-cased, and fills gr_lke with its
        /// shipments. If the listing was never found by the lookup procedure, it warns the user and
        /// empties the grid. If the listing exists but yields no shipment rows, it warns that the
        /// bill has already been handled and names the voucher, date and partner. When chk_lactuyen
        /// is ticked, nothing is loaded after the lookup.
        /// </summary>
        private void BILL_CT_MA_BKE()
        {
            se.se_nsd se_nsd = se.Fse_KTRA();
            string text = txtma_bke.Text.ToUpper();
            int num = chuyen.CNG_SO(ngay_ht.Text);
            DataTable dataTable = new DataTable();
            DataSet ds = new DataSet();
            DataTable dataTable2 = new DataTable();
            object[] values = new object[1]
            {
                        text
            };
            // The first row's so_id_ctu is the listing's voucher id and keys every later query. No
            // rows means the listing has not been dispatched yet.
            DataTable dataTable3 = dbsql.Fdt_LKE(values, "CPN_SO_HIEU_CTU_MA_BKE_DPHOI");
            try
            {
                // Cost columns get a format with two decimals when the active row's tinh is
                // exactly two characters long. With no active row, the property access throws and
                // the empty catch skips the formatting.
                string text2 = ((UltraGridBase)gr_lke).ActiveRow.Cells["tinh"].Text;
                if (text2.Length == 2)
                {
                    string text3 = "###.###.###";
                    text3 += ".##";
                    ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = text3;
                    ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = text3;
                }
            }
            catch
            {
            }

            if (dataTable3.Rows.Count > 0)
            {
                string text4 = dataTable3.Rows[0]["so_id_ctu"].ToString();
                object[] values2 = new object[2]
                {
                            text4,
                            chuyen.CNG_CSO(ngay_ht.Text)
                };
                // Loading only happens when chk_lactuyen is unticked. When it is ticked, control
                // falls through to the return below without touching the grid.
                if (!chk_lactuyen.Checked)
                {
                    try
                    {
                        // Table 0 carries the listing header (partner, voucher name, delivery
                        // area) and table 1 the shipment rows. If the call throws, dataTable stays
                        // the empty table created above, so control goes to the already-handled
                        // branch.
                        ds = dbsql.Fds_LKE(values2, "CPN_BILL_DI_CUOC_CT_DP_KVIET_1");
                        dataTable2 = ds.Tables[0];
                        dataTable = ds.Tables[1];
                    }
                    catch (Exception)
                    {
                    }
                    // The rows are edited in the DataTable itself before binding, so the grid
                    // shows the recalculated values and not the ones the procedure returned.
                    if (dataTable.Rows.Count > 0)
                    {
                        for (int i = 0; i < dataTable.Rows.Count; i++)
                        {
                            // A row with an empty or "0" cod keeps its cuoc_bs as returned. Any
                            // other cod is parsed as an integer and sent with the row's tinh and
                            // huyen to P_HOI_CUOC_COD, and the result replaces cuoc_bs as text.
                            if (dataTable.Rows[i]["cod"].ToString().Trim() != "" & dataTable.Rows[i]["cod"].ToString().Trim() != "0")
                            {
                                int num2 = int.Parse(dataTable.Rows[i]["cod"].ToString().Trim());
                                string text5 = dataTable.Rows[i]["tinh"].ToString().Trim();
                                string huyen = dataTable.Rows[i]["huyen"].ToString().Trim();
                                int num3 = P_HOI_CUOC_COD(num2, text5, huyen);
                                dataTable.Rows[i]["cuoc_bs"] = num3.ToString();
                            }
                            if (chk_vat.Checked)
                            {
                                // VAT is only added where the stored vat is the exact text
                                // "0.0000", so a row that already carries VAT is not taxed twice.
                                if (dataTable.Rows[i]["vat"].ToString().Trim() == "0.0000")
                                {
                                    if (dataTable.Rows[i]["ma_nt"].ToString() == "VND")
                                    {
                                        // In VND both amounts are whole numbers. For example, tong
                                        // 123456 gives vat Math.Round(12345.6) = 12346 and a new
                                        // tong of 123456 + 12346 = 135802.
                                        dataTable.Rows[i]["vat"] = Math.Round(double.Parse(dataTable.Rows[i]["tong"].ToString()) * 0.1, 0);
                                        dataTable.Rows[i]["tong"] = Math.Round(double.Parse(dataTable.Rows[i]["tong"].ToString()), 0) + double.Parse(dataTable.Rows[i]["vat"].ToString());
                                    }
                                    else
                                    {
                                        // Other currencies keep their fractions: tong 100.5 gives
                                        // vat 10.05 and tong 110.55.
                                        dataTable.Rows[i]["vat"] = double.Parse(dataTable.Rows[i]["tong"].ToString()) * 0.1;
                                        dataTable.Rows[i]["tong"] = double.Parse(dataTable.Rows[i]["tong"].ToString()) + double.Parse(dataTable.Rows[i]["vat"].ToString());
                                    }
                                }
                            }
                        }
                        string text6 = "###.###.###";
                        text6 += ".##";
                        // The grid is only bound when the header table has a row. Header fields
                        // fill ma_dtac, ten_ctu and ddket_noi, and the three cost columns share
                        // the same format before binding.
                        if (dataTable2.Rows.Count > 0)
                        {
                            ((UltraCombo)ma_dtac).Value = dataTable2.Rows[0]["ma_dtac"].ToString();
                            ten_ctu.Text = dataTable2.Rows[0]["ten_ctu"].ToString();
                            ((UltraCombo)ddket_noi).Value = dataTable2.Rows[0]["kvuc_phat"].ToString();
                            ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = text6;
                            ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = text6;
                            ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["vat"].Format = text6;
                            bang.bang_ultra_all(ref ultraDataSource1, dataTable, 0);
                            ((UltraGridBase)gr_lke).DataSource = ultraDataSource1;
                        }
                        return;
                    }
                    // No shipment rows came back. b_loi_excel is set to "1", and the bill is
                    // looked up again to report where it was already handled.
                    b_loi_excel = "1";
                    try
                    {
                        dataTable = dbsql.Fdt_LKE(values2, "CPN_BILL_DI_TIM_MA_BKE");
                        string text7 = dataTable.Rows[0]["ten_ctu"].ToString();
                        string text8 = chuyen.CSO_CNG(dataTable.Rows[0]["ngay_ht"].ToString());
                        try
                        {
                            string value = dataTable.Rows[0]["nhom"].ToString();
                            // nhom 1, 2 and 3 map to loai_tp values "0", "1" and "2". Any other
                            // value sets the integer 3. loai_tp is set first because P_TUYEN_PHAT
                            // and P_LKE_XN run right after it.
                            if (value == "1")
                            {
                                loai_tp.Value = "0";
                            }
                            else if (value == "2")
                            {
                                loai_tp.Value = "1";
                            }
                            else if (value == "3")
                            {
                                loai_tp.Value = "2";
                            }
                            else
                            {
                                loai_tp.Value = 3;
                            }
                            P_TUYEN_PHAT();
                            P_LKE_XN();
                        }
                        catch
                        {
                        }

                        string text9 = dataTable.Rows[0]["ma_dtac"].ToString();
                        // The message joins the bill code, the voucher name, the converted ngay_ht
                        // date and the partner code. It is only reached if the lookup returned a
                        // row.
                        MessageBox.Show("Loi: Bill " + text + " đã khai thác: Ctừ-" + text7 + " Ngày-" + text8 + " đi-" + text9);
                    }
                    catch
                    {
                        // Any failure in the lookup, such as no row coming back, ends here with
                        // only the bill code shown.
                        MessageBox.Show("Loi: Bill " + text);
                    }
                }
                return;
            }
            // The listing was not found. The grid is rebound to a cleared ultraDataSource1 so old
            // shipments don't stay visible, and focus goes back to the code box for a retry.
            MessageBox.Show("loi: Mã bảng kê chưa được điều phối đi :loi");
            ultraDataSource1.Rows.Clear();
            ((UltraGridBase)gr_lke).DataSource = ultraDataSource1;
            txtma_bke.Focus();
        }

        /// <summary>
        /// Leaving the province field reloads the district list and then the ward list, in that
        /// order.
        /// </summary>
        private void tinh_phat_Leave(object sender, EventArgs e)
        {
            Get_quanhuyen();
            Get_xaphuong();
        }

        private void ddl_huyen_Leave(object sender, EventArgs e)
        {
            Get_xaphuong();
        }

        /// <summary>
        /// The plate number is taken from the ddket_noi combo's value, not from the combo that
        /// fires the event. The first row of CPN_MA_KH_CT_1 supplies bien_xe, and no row or any
        /// error leaves the plate box empty.
        /// </summary>
        private void ddlai_xe_Leave(object sender, EventArgs e)
        {
            string value = ((UltraCombo)ddket_noi).Value.ToString();
            DataTable dataTable = dbsql.Fdt_LKE(value, "CPN_MA_KH_CT_1");
            try
            {
                txtbienxe.Text = dataTable.Rows[0]["bien_xe"].ToString();
            }
            catch
            {
                txtbienxe.Text = "";
            }
        }

        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("X");
        }

        /// <summary>
        /// Builds one receipt report per summary row from CPN_PHIEU_THU_DS_239 and collects the PDF
        /// paths. With b_kieu "X" it merges them into one A4 file and opens it. Each pass swaps the
        /// "TSO" and "CH" tables in the shared dataSet2 for the current receipt's tables before the
        /// report is made.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            se.se_nsd se_nsd = se.Fse_KTRA();
            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            DataTable dataTable3 = new DataTable();
            DataTable dataTable4 = new DataTable();
            DataTable dataTable5 = new DataTable();
            DataTable dataTable6 = new DataTable();
            DataTable dataTable7 = new DataTable();
            DataTable dataTable8 = new DataTable();
            DataTable dataTable9 = new DataTable();
            DataTable dataTable10 = new DataTable();
            List<string> list = new List<string>();
            string text = "";
            string value = "K";
            string ktxem = "K";
            string fname = "K";
            DataSet dataSet2 = new DataSet();
            // The HHmmss timestamp names both the per-run PDF folder and the merged file. Runs in
            // different seconds therefore get different names.
            string text2 = DateTime.Now.ToString("HHmmss");
            string chay_ngam = "phieu_thu_239";
            if (b_kieu == "X")
            {
                value = "C";
            }
            else
            {
                value = "K";
            }


            // The printer dialog only appears when not viewing. A cancelled dialog leaves the
            // printer name empty, and that empty name is still passed on to the reports.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult dialogResult = printDialog1.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    text = printDocument1.PrinterSettings.PrinterName;
                }
            }
            // An empty table from the grid stops the run with a message before any query is sent.
            DataTable dataTable11 = grid2.Fdt_GRID_BANG(gr_lke);
            if (dataTable11.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            // A copy goes through P_BO_COT with "so_id" and is named "bp" before bang.bang_xml
            // turns it into the single text parameter. The grid's own table is left unchanged.
            DataTable dataTable12 = dataTable11.Copy();
            bang.P_BO_COT(ref dataTable12, new string[1]
            {
                        "so_id"
            }, 1);
            dataTable12.TableName = "bp";
            string text3 = bang.bang_xml(dataTable12);
            object[] values = new object[1]
            {
                        text3
            };
            string sql_xml = "CPN_PHIEU_THU_DS_239";
            DataTable dataTable13 = dbsql.Fdt_LKE(values, sql_xml);
            dataTable13.TableName = "TSO";
            ReportDocument report = new ReportDocument();
            // Each summary row gives one receipt: so_hieu names its PDF and so_id fetches its
            // detail lines from CPN_PHIEU_THU_SK_239.
            for (int i = 0; i < dataTable13.Rows.Count; i++)
            {
                string text4 = dataTable13.Rows[i]["so_hieu"].ToString();
                string text5 = dataTable13.Rows[i]["so_id"].ToString();
                object[] values2 = new object[1]
                {
                            text5
                };
                string sql_xml2 = "CPN_PHIEU_THU_SK_239";
                DataTable dataTable14 = new DataTable();
                dataTable14 = dbsql.Fdt_LKE(values2, sql_xml2);
                dataTable14.TableName = "TSO";
                // Remove throws when no "TSO" table exists yet, as on the first pass, and the
                // empty catch lets the loop go on. On later passes it drops the previous receipt's
                // lines.
                try
                {
                    dataSet2.Tables.Remove("TSO");
                }
                catch
                {
                }
                dataSet2.Tables.Add(dataTable14.Copy());
                // Cloning copies only the columns, so dataTable holds just the current summary
                // row. The "CH" table below is filled from that row.
                dataTable = dataTable13.Clone();
                DataRow row = dataTable13.Rows[i];
                dataTable.Rows.Add(row.ItemArray);
                DataTable dataTable15 = new DataTable();
                dataTable15.TableName = "CH";
                dataTable15.Columns.Add("so_hieu", typeof(string));
                dataTable15.Columns.Add("ma_kh", typeof(string));
                dataTable15.Columns.Add("ten_kh", typeof(string));
                dataTable15.Columns.Add("ten_dvi", typeof(string));
                dataTable15.Columns.Add("dchi_gui", typeof(string));
                dataTable15.Columns.Add("dthoai_gui", typeof(string));
                dataTable15.Columns.Add("dchi", typeof(string));
                dataTable15.Columns.Add("tinh_nhan", typeof(string));
                dataTable15.Columns.Add("dthoai_nhan", typeof(string));
                dataTable15.Columns.Add("ghi_chu", typeof(string));
                dataTable15.Columns.Add("kluong", typeof(float));
                dataTable15.Columns.Add("ngay_ht", typeof(string));
                dataTable15.Columns.Add("cuoc_chinh", typeof(float));
                dataTable15.Columns.Add("cuoc_dv", typeof(float));
                dataTable15.Columns.Add("dthu", typeof(float));
                dataTable15.Columns.Add("vat", typeof(float));
                dataTable15.Columns.Add("cod", typeof(float));
                dataTable15.Columns.Add("barcode", typeof(string));
                dataTable15.Columns.Add("nguoi_nhan", typeof(string));
                dataTable15.Columns.Add("so_kien", typeof(string));
                dataTable15.Columns.Add("gio_gui", typeof(string));
                dataTable15.Columns.Add("lai_xe", typeof(string));
                dataTable15.Columns.Add("bien_xe", typeof(string));
                dataTable15.Columns.Add("tai_trong", typeof(string));
                dataTable15.Columns.Add("khach_hang", typeof(string));
                dataTable15.Columns.Add("dvi_vchuyen", typeof(string));
                dataTable15.Columns.Add("so_phieu", typeof(string));
                dataTable15.Columns.Add("dien_thoai_lxe", typeof(string));
                dataTable15.Columns.Add("trip", typeof(string));
                dataTable15.Columns.Add("nguoi_lap", typeof(string));
                // Rows.Add() with no values adds one row of DBNull. The writes below fill it by
                // column position, so each index must match the order in which the columns were
                // added above.
                dataTable15.Rows.Add();
                // If a column is missing from the summary row, the copy stops at that field. Every
                // later field stays DBNull, and the report is still produced.
                try
                {
                    dataTable15.Rows[0][0] = dataTable.Rows[0]["so_hieu"].ToString();
                    dataTable15.Rows[0][1] = dataTable.Rows[0]["ma_kh"].ToString();
                    dataTable15.Rows[0][2] = dataTable.Rows[0]["ten_kh"].ToString();
                    dataTable15.Rows[0][3] = dataTable.Rows[0]["ten_dvi"].ToString();
                    dataTable15.Rows[0][4] = dataTable.Rows[0]["dchi_gui"].ToString();
                    dataTable15.Rows[0][5] = dataTable.Rows[0]["dthoai_gui"].ToString();
                    dataTable15.Rows[0][6] = dataTable.Rows[0]["dchi"].ToString();
                    dataTable15.Rows[0][7] = dataTable.Rows[0]["tinh_nhan"].ToString();
                    dataTable15.Rows[0][8] = dataTable.Rows[0]["dthoai_nhan"].ToString();
                    dataTable15.Rows[0][9] = dataTable.Rows[0]["ghi_chu"].ToString();
                    dataTable15.Rows[0][10] = dataTable.Rows[0]["kluong"];
                    dataTable15.Rows[0][11] = dataTable.Rows[0]["ngay_ht"].ToString();
                    dataTable15.Rows[0][12] = dataTable.Rows[0]["cuoc_chinh"];
                    dataTable15.Rows[0][13] = dataTable.Rows[0]["cuoc_dv"];
                    dataTable15.Rows[0][14] = dataTable.Rows[0]["dthu"];
                    dataTable15.Rows[0][15] = dataTable.Rows[0]["vat"];
                    dataTable15.Rows[0][16] = dataTable.Rows[0]["cod"];
                    dataTable15.Rows[0][17] = dataTable.Rows[0]["barcode"].ToString();
                    dataTable15.Rows[0][18] = dataTable.Rows[0]["nguoi_nhan"].ToString();
                    dataTable15.Rows[0][19] = dataTable.Rows[0]["so_kien"].ToString();
                    dataTable15.Rows[0][20] = dataTable.Rows[0]["gio_gui"].ToString();
                    dataTable15.Rows[0][21] = dataTable.Rows[0]["lai_xe"].ToString();
                    dataTable15.Rows[0][22] = dataTable.Rows[0]["bien_xe"].ToString();
                    dataTable15.Rows[0][23] = dataTable.Rows[0]["tai_trong"].ToString();
                    dataTable15.Rows[0][24] = dataTable.Rows[0]["khach_hang"].ToString();
                    dataTable15.Rows[0][25] = dataTable.Rows[0]["dvi_vchuyen"].ToString();
                    dataTable15.Rows[0][26] = dataTable.Rows[0]["so_phieu"].ToString();
                    dataTable15.Rows[0][27] = dataTable.Rows[0]["dien_thoai_lxe"].ToString();
                    dataTable15.Rows[0][28] = dataTable.Rows[0]["trip"].ToString();
                    dataTable15.Rows[0][29] = dataTable.Rows[0]["nguoi_lap"].ToString();
                }
                catch
                {
                }
                try
                {
                    dataSet2.Tables.Remove("CH");
                }
                catch
                {
                }
                dataSet2.Tables.Add(dataTable15);
                // "phieu_thu_239" is the fallback. If a report name is stored for "PHIEU_THU" in
                // PBP_KIEU_BC, it replaces it. The lookup runs again for every receipt.
                try
                {
                    DataTable dataTable16 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    chay_ngam = dataTable16.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }
                // The listed path uses the same folder timestamp and so_hieu that are passed to
                // BC_KT_PDF. For example, at 14:05:09 with report phieu_thu_239 and bill X1, the
                // path is C:\PDF\140509\phieu_thu_239_X1.pdf.
                list.Add("C:\\PDF\\" + text2 + "\\" + chay_ngam + "_" + text4 + ".pdf");
                new BC_KT_PDF(dataSet2, chay_ngam + ".rpt", "1000", text, text4, ref report, text2);
            }
            // The merge runs only when b_kieu is "X". Files are joined in list order, which is the
            // order of the summary rows, into C:\PDF\bill_ghep plus the timestamp.
            if (value == "C")
            {
                lenh.ghep_PDF(list, "C:\\PDF\\bill_ghep" + text2 + ".pdf", "A4", "khac");
                if (b_kieu == "X")
                {
                    Process.Start("C:\\PDF\\bill_ghep" + text2 + ".pdf");
                }
                else
                {
                    lenh.PrintPDF("C:\\PDF\\bill_ghep" + text2 + ".pdf", text);
                }
            }
        }

        /// <summary>
        /// Wraps the input between two fixed characters and appends a Code 128 check character. The
        /// check value starts at 104 and adds each character's value times its 1-based position,
        /// then takes the result mod 103.
        /// </summary>
        public string GetCode128B(string inputData)
        {
            string result = "";
            int num = 104;
            int num2 = 1;
            for (int i = 0; i < inputData.Length; i++)
            {
                if (inputData[i] >= ' ')
                {
                    // Characters from space upward count as their code minus 32. Control
                    // characters below space count as their code plus 64.
                    num += (inputData[i] - 32) * (i + 1);
                }
                else
                {
                    num += (inputData[i] + 64) * (i + 1);
                }
            }
            // Example: "AB" gives 104 + (65-32)*1 + (66-32)*2 = 205. 205 mod 103 = 102, and 102 is
            // 95 or more, so 100 is added and the check character is code 202.
            num %= 103;
            // A check value below 95 moves up by 32 into the printable range, so 0 becomes a
            // space. Values 95 to 102 move up by 100.
            if (num < 95)
            {
                num += 32;
            }
            else
            {
                num += 100;
            }
            result = Convert.ToChar(204).ToString() + inputData + Convert.ToChar(num) + Convert.ToChar(206);
            return result;
        }

        /// <summary>
        /// Prints receipts two at a time. The current selected row's receipt columns come first,
        /// followed by the next row's columns with "_1" added to each name. The loop steps two rows
        /// per pass because of the extra num++. With an odd count, the last row is paired with
        /// itself: 5 rows give (0,1), (2,3), (4,4).
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            se.se_nsd se_nsd = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            DataTable dataTable3 = new DataTable();
            string printerName = "";
            printDialog1.Document = printDocument1;
            DialogResult dialogResult = printDialog1.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                printerName = printDocument1.PrinterSettings.PrinterName;
            }
            DataTable dataTable4 = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dataTable4, gr_lke);
            string text = "1";
            // An empty selection only shows the message. The loop below then runs zero times, so
            // nothing is printed.
            if (dataTable4.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            for (int num = 0; num < dataTable4.Rows.Count; num++)
            {
                try
                {
                    string text2 = dataTable4.Rows[num]["so_id"].ToString();
                    object[] values = new object[1]
                    {
                                text2
                    };
                    dataTable = dbsql.Fdt_LKE(values, "CPN_PHIEU_THU");
                    // The rename loop counts columns in the first row's table to walk the second
                    // one. Both come from the same procedure, so their column counts match.
                    if (num + 1 < dataTable4.Rows.Count)
                    {
                        string text3 = dataTable4.Rows[num + 1]["so_id"].ToString();
                        object[] values2 = new object[1]
                        {
                                    text3
                        };
                        dataTable2 = dbsql.Fdt_LKE(values2, "CPN_PHIEU_THU");
                        for (int i = 0; i < dataTable.Columns.Count; i++)
                        {
                            bang.P_DOI_TENCOL(ref dataTable2, dataTable2.Columns[i].ColumnName.ToString(), dataTable2.Columns[i].ColumnName.ToString() + "_1");
                        }
                        num++;
                        bang.P_THEM_COL(ref dataTable, dataTable2, 0);
                    }
                    else
                    {
                        // No next row exists, so the same so_id is fetched again and its renamed
                        // copy fills the right half of the report.
                        string text4 = dataTable4.Rows[num]["so_id"].ToString();
                        object[] values3 = new object[1]
                        {
                                    text4
                        };
                        dataTable2 = dbsql.Fdt_LKE(values3, "CPN_PHIEU_THU");
                        for (int j = 0; j < dataTable.Columns.Count; j++)
                        {
                            bang.P_DOI_TENCOL(ref dataTable2, dataTable2.Columns[j].ColumnName.ToString(), dataTable2.Columns[j].ColumnName.ToString() + "_1");
                        }
                        num++;
                        bang.P_THEM_COL(ref dataTable, dataTable2, 0);
                    }
                    dataTable.TableName = "TSO";
                    DataSet dataSet = new DataSet();
                    dataSet.Tables.Add(dataTable.Copy());
                    // The unit code picks the default report: 740 uses its own, 741 and 743 share
                    // phieu_thu_741, and every other unit uses phieu_thu_490. A name stored for
                    // "PHIEU_THU_2" in PBP_KIEU_BC overrides any of these.
                    string text5 = "phieu_thu_490";
                    if (se_nsd.ma_dvi == "490")
                    {
                        text5 = "phieu_thu_490";
                    }
                    else if (se_nsd.ma_dvi == "740")
                    {
                        text5 = "phieu_thu_740";
                    }
                    else if (se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743")
                    {
                        text5 = "phieu_thu_741";
                    }
                    try
                    {
                        DataTable dataTable5 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        text5 = dataTable5.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {
                    }
                    // "xem" opens a preview window. Any other b_kieu builds the report with mode
                    // "1" and shows nothing. Errors in one pair are swallowed, so later pairs
                    // still run.
                    if (!(b_kieu == "xem"))
                    {
                        BC_KT bC_KT = new BC_KT(dataSet, text5 + ".rpt", "1");
                    }
                    else
                    {
                        BC_KT bC_KT = new BC_KT(dataSet, text5 + ".rpt", "");
                        bC_KT.Show();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Prints the receipt for the single grid row found by grid2.Fi_TIM_ROW. A negative index
        /// means no row, and the method stops with a message.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            DataTable dataTable3 = new DataTable();
            DataSet ds = new DataSet();
            se.se_nsd se_nsd = se.Fse_KTRA();
            int num = grid2.Fi_TIM_ROW(gr_lke);
            if (num < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            string text = ((UltraGridBase)gr_lke).Rows[num].Cells["so_id"].Value.ToString();
            object[] values = new object[1]
            {
                        text
            };
            string sql_xml = "CPN_PHIEU_THU";
            // Units 300 and 990 read their receipt data from CPN_PHIEU_THU_300. All others use
            // CPN_PHIEU_THU.
            if (se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "990")
            {
                sql_xml = "CPN_PHIEU_THU_300";
            }
            dataTable = dbsql.Fdt_LKE(values, sql_xml);
            // For units 682 and 850, tien_chu is rebuilt by chuyen.Fs_SO_CHU from its own value in
            // VND with "đồng" as the unit word.
            if (se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "850")
            {
                dataTable.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dataTable.Rows[0]["tien_chu"].ToString(), "đồng");
            }
            dataTable.TableName = "TSO";
            ds.Tables.Add(dataTable.Copy());
            string str = "ABC123456";
            str = chuyen.EncodeToCode128(str, 'C');
            // The report name is settled in order, and each later rule overrides an earlier one.
            // It starts as "phieu_thu", then takes the name stored in PBP_KIEU_BC, then any
            // per-unit name. Example: unit 990 with mau_in index 2 always uses phieu_thu_990_2.
            string chay_ngam = "phieu_thu";
            try
            {
                DataTable dataTable4 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                chay_ngam = dataTable4.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            // Units 250 to 255 all share phieu_thu_250_1.
            if (se_nsd.ma_dvi == "250" || se_nsd.ma_dvi == "251" || se_nsd.ma_dvi == "252" || se_nsd.ma_dvi == "253" || se_nsd.ma_dvi == "254" || se_nsd.ma_dvi == "255")
            {
                chay_ngam = "phieu_thu_250_1";
            }
            if (se_nsd.ma_dvi == "300")
            {
                chay_ngam = "phieu_thu_300_2";
            }
            // For unit 990, mau_in picks the layout: index 0 uses phieu_thu_990, index 1 uses
            // phieu_thu_990_1, and any other index, including none, uses phieu_thu_990_2.
            if (se_nsd.ma_dvi == "990")
            {
                if (mau_in.SelectedIndex == 0)
                {
                    chay_ngam = "phieu_thu_990";
                }
                else if (mau_in.SelectedIndex == 1)
                {
                    chay_ngam = "phieu_thu_990_1";
                }
                else
                {
                    chay_ngam = "phieu_thu_990_2";
                }
            }

            // "xem" previews the report. Any other value builds it with mode "3".
            if (!(b_kieu == "xem"))
            {
                BC_KT bC_KT = new BC_KT(ds, chay_ngam + ".rpt", "3");
            }
            else
            {
                BC_KT bC_KT = new BC_KT(ds, chay_ngam + ".rpt", "");
                bC_KT.Show();
            }
        }

        /// <summary>
        /// Marks every grid row's xac_nhan with "X" or clears it, then rebinds gr_lke so the marks
        /// show. When ticked, a label shows the row count and the sums of so_kien and kluong. When
        /// unticked, the label is emptied and hidden.
        /// </summary>
        private void chkall_CheckedChanged(object sender, EventArgs e)
        {
            DataTable dataTable = grid2.Fdt_GRID_BANG(gr_lke);
            if (chkall.Checked)
            {
                float num = 0f;
                float num2 = 0f;
                float num3 = 0f;
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    dataTable.Rows[i]["xac_nhan"] = "X";
                }
                bang.bang_ultra(ref ultraDataSource1, dataTable);
                ((UltraGridBase)gr_lke).DataSource = ultraDataSource1;
                num = float.Parse(dataTable.Rows.Count.ToString());
                num2 = 0f;
                num3 = 0f;
                // A sum that can't be computed or parsed leaves its total at 0 rather than
                // stopping the update.
                try
                {
                    num3 = float.Parse(bang.Fn_TIM_TONG(dataTable, "so_kien").ToString());
                }
                catch
                {
                }
                try
                {
                    num2 = float.Parse(bang.Fn_TIM_TONG(dataTable, "kluong").ToString());
                }
                catch
                {
                }
                // "{0:0,0}" adds the current culture's group separator and drops decimals. Under
                // en-US, 1234.4 kg shows as 1,234.
                lbltong.Text = "Tổng " + string.Format("{0:0,0}", num) + " đơn được chọn - " + string.Format("{0:0,0}", num3) + " kiện - " + string.Format("{0:0,0}", num2) + " KG";
                lbltong.Visible = true;
            }
            else
            {
                for (int j = 0; j < dataTable.Rows.Count; j++)
                {
                    dataTable.Rows[j]["xac_nhan"] = "";
                }
                lbltong.Text = "";
                lbltong.Visible = false;
                bang.bang_ultra(ref ultraDataSource1, dataTable);
                ((UltraGridBase)gr_lke).DataSource = ultraDataSource1;
            }
        }

        /// <summary>
        /// Runs the listing lookup on every key press while mabke_tim is not empty. A found listing
        /// is loaded into gr_ctu_xn and then moved on through CHUYEN_HANG_MA_BAKE.
        /// </summary>
        private void mabke_tim_KeyDown(object sender, KeyEventArgs e)
        {
            string text = mabke_tim.Text.ToString();
            if (!(text != ""))
            {
                return;
            }
            object[] values = new object[1]
            {
                        text
            };
            DataTable dataTable = dbsql.Fdt_LKE(values, "CPN_BP_DI_XN_LKE_DPHOI_MABKE");
            if (dataTable.Rows.Count > 0)
            {
                string text2 = dataTable.Rows[0]["so_id_ctu"].ToString();
                string text3 = dataTable.Rows[0]["dvi_goc"].ToString().Trim();
                string text4 = dataTable.Rows[0]["ma_dtac"].ToString().Trim();
                string text5 = dataTable.Rows[0]["hoan"].ToString().Trim();
                // hoan "1" forces chkhoan ticked and locked. Any other value unticks it and lets
                // the user change it.
                if (text5 == "1")
                {
                    chkhoan.Checked = true;
                    chkhoan.Enabled = false;
                }
                else
                {
                    chkhoan.Checked = false;
                    chkhoan.Enabled = true;
                }
                DataTable dataTable2 = grid2.Fdt_GRID_BANG(gr_ctu_xn);
                // If the voucher id is already in gr_ctu_xn, the grid is not rebound, so its
                // current rows stay. Otherwise it is replaced by the lookup result before the
                // transfer call.
                int num = bang.Fi_TIM_ROW(dataTable2, "so_id_ctu", text2);
                if (num > -1)
                {
                    CHUYEN_HANG_MA_BAKE(text2, text3, text4);
                    return;
                }
                bang.bang_ultra_all(ref ultraDataSource3, dataTable, 0);
                ((UltraGridBase)gr_ctu_xn).DataSource = ultraDataSource3;
                CHUYEN_HANG_MA_BAKE(text2, text3, text4);
            }
            else
            {
                MessageBox.Show("loi:Mã bảng kê không tồn tại!:loi");
                mabke_tim.Focus();
            }
        }

        /// <summary>
        /// Copies bien_xe from the row picked in ddket_noi. With no selected row or no such cell,
        /// the access throws and the plate box is emptied.
        /// </summary>
        private void ddket_noi_Leave(object sender, EventArgs e)
        {
            try
            {
                txtbienxe.Text = ((UltraDropDownBase)ddket_noi).SelectedRow.Cells["bien_xe"].Value.ToString();
            }
            catch
            {
                txtbienxe.Text = "";
            }
        }

        /// <summary>
        /// Puts a count of so_hieu and sums of kluong and so_kien in the group-by footers and the
        /// fixed bottom footer of gr_lke's first band.
        /// </summary>
        private void showTotalGrid()
        {
            try
            {
                // Clearing the summaries of the band kept from the last call stops totals from
                // piling up when this runs again.
                if (gridBand != null)
                {
                    gridBand.Summaries.Clear();
                }
            }
            catch
            {
            }
            gridBand = ((UltraGridBase)gr_lke).DisplayLayout.Bands[0];
            gridBand.Columns["so_hieu"].AllowRowSummaries = AllowRowSummaries.True;
            gridBand.Summaries.Add(SummaryType.Count, gridBand.Columns["so_hieu"]).SummaryDisplayArea = SummaryDisplayAreas.GroupByRowsFooter | SummaryDisplayAreas.BottomFixed;
            gridBand.Columns["kluong"].AllowRowSummaries = AllowRowSummaries.True;
            gridBand.Summaries.Add(SummaryType.Sum, gridBand.Columns["kluong"]).SummaryDisplayArea = SummaryDisplayAreas.GroupByRowsFooter | SummaryDisplayAreas.BottomFixed;
            gridBand.Columns["so_kien"].AllowRowSummaries = AllowRowSummaries.True;
            gridBand.Summaries.Add(SummaryType.Sum, gridBand.Columns["so_kien"]).SummaryDisplayArea = SummaryDisplayAreas.GroupByRowsFooter | SummaryDisplayAreas.BottomFixed;
            gridBand.SummaryFooterCaption = "Total: ";
        }
        /// <summary>
        /// Releases the components container only on an explicit dispose, then lets the base form
        /// finish its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
