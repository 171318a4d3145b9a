/*
 * Builds printable partner listings for a dispatch form, from stored-procedure results and grid
 * selections. The first method branches on the dr_mau value: "1" renders one summary PDF for the
 * selected grid rows, "3" renders one PDF per shipment, and each of these merges its PDFs and then
 * opens or prints the result. Path "2" of the first method and all of the second method fill a
 * DataSet with a BK detail table and a one-row CH header table. That DataSet then goes to an Excel
 * template, Excel printing, or a Crystal viewer, chosen by b_kieu_in. Report template names come
 * from the PBP_KIEU_BC lookup, with a hard-coded default when the lookup fails.
 */
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi_239 : fnhap
    {
        #region BD3_DOITAC
        /// <summary>
        /// Produces the listing for b_so_bke by the path that dr_mau selects ("1", "2" or "3"); any
        /// other value does nothing, and b_so_cot is not read here. The outer handler catches only
        /// SqlException, so other exceptions that inner catches do not swallow propagate to the
        /// caller.
        /// </summary>
        private void bd3_doitac_ma_bke(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            // "X" means the merged PDF is opened through the shell; any other value sends it to
            // lenh.PrintPDF with the chosen printer.
            string pdf_in = "";
            // Per-item PDF paths in the order they are produced; this order is the page order
            // passed to the merge.
            List<string> pdf_url = new List<string>();
            // Set to "C" by the PDF paths; the merge step runs only when it holds "C".
            string pdf_exists = "K";
            // Stays empty when the print dialog is cancelled, and the empty name is still passed
            // to the PDF and print helpers.
            string b_may_in = "";
            #region KTRA
            // Session data for the current user; ten_dvi, ten_db, ten_dbo and ten_sv feed the
            // header and the Excel layout below.
            se.se_nsd nse = se.Fse_KTRA();
            #endregion
            #region Dim
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable bang1 = new DataTable();
            DataTable bang2 = new DataTable();
            string so_phieu = ten_ctu.Text;
            string ngay_gui = ngay_dk_den.Text;
            // Used both as a per-run folder name under C:\PDF and in the merged file name, so one
            // run's PDFs and their merge share the same stamp.
            string thoi_gian = DateTime.Now.ToString("HHMMss");
            // Arguments for the listing procedure; only the last slot varies and carries the
            // listing number, the rest are fixed values passed as shown.
            object[] mang_bke = new object[] { "", "0", "0", "0", "", "1", "", b_so_bke };
            #endregion
            try
            {
                // Each branch replaces this with the procedure name it works with.
                string ten_sp = "CPN_DTAC_BK_CT_DPHOI";
                // Path "1": a single summary report covering every selected grid row.
                if (dr_mau.Value.ToString() == "1")
                {
                    printDialog1.Document = printDocument1;
                    // b_may_in is set only when the dialog returns OK.
                    DialogResult result = printDialog1.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        b_may_in = printDocument1.PrinterSettings.PrinterName;
                    }
                    ten_sp = "CPN_DTAC_BK_CT_DPHOI_PDF";
                    // The so_id values taken from the grid go into a table named bp. That table is
                    // serialized to XML and passed as one argument to the procedures below.
                    DataTable dt_ds_ngia = grid2.Fdt_GRID_BANG(this.gr_lke, new string[] { "so_id" });
                    bang.P_BO_HANG(ref dt_ds_ngia, "so_id");
                    dt_ds_ngia.TableName = "bp";
                    string xml_tt = bang.bang_xml(dt_ds_ngia);
                    pdf_exists = "C";

                    #region INFO
                    string sp_name_ct = "CPN_PHIEU_THU_239_CTIET";
                    // When this returns no rows, nothing is added to pdf_url before the merge step
                    // runs.
                    DataTable dt_select = dbsql.Fdt_LKE(xml_tt, sp_name_ct);
                    dt_select.TableName = "TSO";
                    string tieude = "phieu_thu_239_ctiet";
                    // "E" opens the merged file on screen; every other b_kieu_in value prints it.
                    if (b_kieu_in == "E")
                    {
                        pdf_in = "X";
                    }
                    else
                    {
                        pdf_in = "I";
                    }

                    // A single report object is created per path and passed by ref to each
                    // BC_KT_PDF call.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    #region DO DSET
                    if (dt_select.Rows.Count > 0)
                    {
                        DataSet ds_0 = new DataSet();
                        string txt_ma_tim = "";
                        object[] mang_0 = new object[] { xml_tt };
                        string sp_name_0 = "CPN_PHIEU_THU_SK_DS_239";
                        DataTable dt_0 = new DataTable();
                        // The list rows for the whole selection go into ds as TSO, next to the CH
                        // header added below.
                        dt_0 = dbsql.Fdt_LKE(mang_0, sp_name_0);
                        dt_0.TableName = "TSO";
                        ds.Tables.Add(dt_0.Copy());

                        // Clone copies only the schema; then only the first result row is copied
                        // in, so every header field comes from that row.
                        dt = dt_select.Clone();
                        DataRow drNew = dt_select.Rows[0];
                        dt.Rows.Add(drNew.ItemArray);

                        DataTable ch = new DataTable();
                        ch.TableName = "CH";
                        ch.Columns.Add("ngaybc", typeof(string));
                        ch.Columns.Add("so_phieu", typeof(string));
                        ch.Columns.Add("trip", typeof(string));
                        ch.Columns.Add("lai_xe", typeof(string));
                        ch.Columns.Add("bien_xe", typeof(string));
                        ch.Columns.Add("nguoi_lap", typeof(string));
                        ch.Columns.Add("tong", typeof(float));
                        ch.Columns.Add("tong_kluong", typeof(float));
                        ch.Columns.Add("ma_bke", typeof(string));
                        ch.Columns.Add("bar_code", typeof(string));

                        // CH gets one empty row, filled by column index, so the order of the
                        // Columns.Add calls above must match indexes 0–9.
                        ch.Rows.Add();
                        // If a source column is missing, the exception stops the filling at that
                        // field and the remaining header fields stay null; CH is still added to
                        // ds.
                        try
                        {
                            ch.Rows[0][0] = dt.Rows[0]["ngaybc"].ToString();
                            ch.Rows[0][1] = dt.Rows[0]["so_phieu"].ToString();
                            ch.Rows[0][2] = dt.Rows[0]["trip"].ToString();
                            ch.Rows[0][3] = dt.Rows[0]["lai_xe"].ToString();
                            ch.Rows[0][4] = dt.Rows[0]["bien_xe"].ToString();
                            ch.Rows[0][5] = dt.Rows[0]["nguoi_lap"].ToString();
                            ch.Rows[0][6] = dt.Rows[0]["tong"];
                            ch.Rows[0][7] = dt.Rows[0]["tong_kluong"];
                            ch.Rows[0][8] = dt.Rows[0]["ma_bke"].ToString();
                            // The source column is named barcode, while the CH column is bar_code.
                            ch.Rows[0][9] = dt.Rows[0]["barcode"].ToString();
                        }
                        catch { }
                        ds.Tables.Add(ch);

                        // txt_ma_tim is empty here, so the path ends in "phieu_thu_239_ctiet_.pdf"
                        // inside the stamp folder.
                        pdf_url.Add("C:\\PDF\\" + thoi_gian + "\\" + tieude + "_" + txt_ma_tim + ".pdf");
                        // Built only for its effect; the variable is not used afterwards. It
                        // receives the same stamp and key that make up the path just added.
                        QuameFen.BC_KT_PDF BC_KT_PDF = new QuameFen.BC_KT_PDF(ds, tieude + ".rpt", "1000", b_may_in, txt_ma_tim, ref cryRpt, thoi_gian);
                    }
                    #endregion
                    #endregion
                    #region XUAT PDF GHEP
                    // Any error while merging, opening or printing is swallowed in this path.
                    try
                    {
                        if (pdf_exists == "C")
                        {
                            // Merges the collected PDFs into C:\PDF\bill_ghep<stamp>.pdf, passing
                            // "A4" and "khac" to lenh.ghep_PDF.
                            lenh.ghep_PDF(pdf_url, "C:\\PDF\\bill_ghep" + thoi_gian + ".pdf", "A4", "khac");
                            if (pdf_in == "X")
                            {
                                // Process.Start on a file path opens it with the application
                                // associated with .pdf.
                                Process.Start("C:\\PDF\\bill_ghep" + thoi_gian + ".pdf");
                            }
                            else
                            {
                                lenh.PrintPDF("C:\\PDF\\bill_ghep" + thoi_gian + ".pdf", b_may_in);
                            }
                        }
                    }
                    catch { }
                    #endregion
                }
                else if (dr_mau.Value.ToString() == "2")
                {
                    // Path "2": the listing is loaded by its number and not from the grid.
                    ten_sp = "VTAI_BKE_THOP_DP_239";
                    ds1 = dbsql.Fds_LKE(mang_bke, ten_sp);
                    bang1 = ds1.Tables[0];
                    // An empty listing shows a message and returns before ds is built.
                    if (bang1.Rows.Count == 0)
                    {
                        MessageBox.Show("Không có số liệu");
                        return;
                    }

                    #region DO DSET
                    // A copy named BK goes into ds, so bang1 stays available for counting and
                    // totals.
                    bang2 = bang1.Copy();
                    bang2.TableName = "BK";
                    ds.Tables.Add(bang2);
                    string ma_dt = ma_dtac.Text;
                    DataTable ch = new DataTable();
                    ch.TableName = "CH";
                    ch.Columns.Add("tinh", typeof(string));
                    ch.Columns.Add("tong", typeof(string));
                    ch.Columns.Add("ngay_ht", typeof(string));
                    ch.Columns.Add("ten_dvi", typeof(string));
                    ch.Columns.Add("ten_bc", typeof(string));
                    ch.Columns.Add("so_bke", typeof(string));
                    ch.Columns.Add("tong_kl", typeof(string));
                    ch.Columns.Add("barcode", typeof(string));
                    // One header row filled by index; indexes 0–7 follow the order of the
                    // Columns.Add calls above.
                    ch.Rows.Add();
                    ch.Rows[0][0] = ma_dt.ToUpper();
                    // tong is the number of listing rows; for example, 25 rows give "25" in the
                    // string column.
                    ch.Rows[0][1] = bang1.Rows.Count;
                    ch.Rows[0][2] = ngay_ht.Text;
                    ch.Rows[0][3] = nse.ten_dvi.ToUpper();
                    ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
                    ch.Rows[0][5] = b_so_bke;
                    // tong_kl is the sum of kluong1 over all listing rows, from bang.Fn_TIM_TONG.
                    ch.Rows[0][6] = bang.Fn_TIM_TONG(bang1, "kluong1");
                    // Wraps the listing number in asterisks; for example, "BK001" becomes
                    // "*BK001*".
                    ch.Rows[0][7] = "*" + b_so_bke + "*";
                    ds.Tables.Add(ch);

                    #endregion
                    #region TEN BC
                    // The default template base name is used unless PBP_KIEU_BC returns a row for
                    // "BD3_DTAC"; a failed lookup keeps the default.
                    string excel_bc = "bd3_dtac";
                    try
                    {
                        DataTable temp_dt = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                        excel_bc = temp_dt.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }

                    // Inside this branch dr_mau equals "2", so when the control is visible "_1" is
                    // appended, e.g. "bd3_dtac" becomes "bd3_dtac_1".
                    if (dr_mau.Visible == true)
                    {
                        try
                        {
                            if (dr_mau.Value.ToString() != "0")
                            {
                                if (dr_mau.Value.ToString() == "2")
                                {
                                    excel_bc = excel_bc + "_1";
                                }
                            }
                        }
                        catch { }
                    }
                    // Passed by ref to the Excel helpers; its value afterwards is not read here.
                    string txt_bc_temp = "";
                    #endregion
                    if (b_kieu_in == "E")
                    {
                        #region  EXCEL
                        try
                        {
                            // Row height and column count come from the session text fields ten_db
                            // and ten_dbo. If the first parse fails, both stay 0; if only the
                            // second fails, the height is kept and so_cot stays 0.
                            float chieu_cao_hang = 0;
                            float so_cot = 0;
                            try
                            {
                                chieu_cao_hang = float.Parse(nse.ten_db);
                                so_cot = float.Parse(nse.ten_dbo);
                            }
                            catch { }
                            // Fills the template excel_bc + ".xml" with ds into the "output/"
                            // folder; any failure is shown as a message.
                            c_excelmau.InputExcel(ds, excel_bc + ".xml", "output/", ref txt_bc_temp, nse.ten_sv, chieu_cao_hang, so_cot);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        #endregion
                    }

                    else if (b_kieu_in == "I")
                    {
                        #region  IN TRUC TIEP
                        try
                        {
                            float chieu_cao_hang = 0;
                            float so_cot = 0;
                            try
                            {
                                chieu_cao_hang = float.Parse(nse.ten_db);
                                so_cot = float.Parse(nse.ten_dbo);
                            }
                            catch { }
                            // The same inputs as the Excel export, but the result goes to
                            // PrintExcel.
                            c_excelmau.PrintExcel(ds, excel_bc + ".xml", "output/", ref txt_bc_temp, nse.ten_sv, chieu_cao_hang, so_cot);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        #endregion
                    }
                    else
                    {
                        #region  CRYSTAL
                        // Any b_kieu_in other than "E" or "I" shows the Crystal viewer with the
                        // .rpt of the same base name.
                        QuameFen.BC_KT BC_KT = new QuameFen.BC_KT(ds, excel_bc + ".rpt", "");
                        BC_KT.Show();
                        #endregion
                    }
                }
                else if (dr_mau.Value.ToString() == "3")
                {
                    // Path "3": one report per shipment, merged and then opened.
                    printDialog1.Document = printDocument1;
                    DialogResult result = printDialog1.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        b_may_in = printDocument1.PrinterSettings.PrinterName;
                    }
                    // This path sets "X" itself, so the merged file is opened on screen whatever
                    // b_kieu_in is.
                    pdf_in = "X";
                    pdf_exists = "C";
                    string tieude = "phieu_thu_239";


                    #region INFO
                    // All grid rows are taken, with no column filter.
                    DataTable dt_1 = grid2.Fdt_GRID_BANG(this.gr_lke);
                    if (dt_1.Rows.Count == 0)
                    {
                        MessageBox.Show("Chưa chọn bưu phẩm!");
                    }
                    DataTable dt_ds_ngia = dt_1.Copy();
                    bang.P_BO_COT(ref dt_ds_ngia, new string[] { "so_id" }, 1);
                    dt_ds_ngia.TableName = "bp";
                    // The serialized bp table is the only argument to CPN_PHIEU_THU_DS_239. Each
                    // returned row carries so_hieu and so_id and produces one PDF in the loop.
                    string xml_tt = bang.bang_xml(dt_ds_ngia);

                    object[] mang_1 = new object[] { xml_tt };
                    string sp_name_1 = "CPN_PHIEU_THU_DS_239";
                    DataTable dt_2 = dbsql.Fdt_LKE(mang_1, sp_name_1);
                    dt_2.TableName = "TSO";
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    #endregion
                    #region DO DSET
                    // For each shipment, TSO and CH in ds are replaced, a PDF is rendered, and its
                    // path is appended.
                    for (int a = 0; a < dt_2.Rows.Count; a++)
                    {
                        // so_hieu is both the file-name suffix and the key passed to BC_KT_PDF.
                        string txt_ma_tim = dt_2.Rows[a]["so_hieu"].ToString();
                        string txt_so_id = dt_2.Rows[a]["so_id"].ToString();
                        object[] mang_0 = new object[] { txt_so_id };
                        string sp_name_0 = "CPN_PHIEU_THU_SK_239";
                        DataTable dt_0 = new DataTable();
                        dt_0 = dbsql.Fdt_LKE(mang_0, sp_name_0);
                        dt_0.TableName = "TSO";
                        // A DataSet rejects two tables with the same name, so the previous TSO
                        // must be removed before the Add. On the first pass there is none and the
                        // exception is swallowed.
                        try
                        {
                            ds.Tables.Remove("TSO");
                        }
                        catch
                        {
                        }
                        ds.Tables.Add(dt_0.Copy());

                        // dt holds only row a, so the header below describes the current shipment.
                        dt = dt_2.Clone();
                        DataRow drNew = dt_2.Rows[a];
                        dt.Rows.Add(drNew.ItemArray);

                        DataTable ch = new DataTable();
                        ch.TableName = "CH";
                        ch.Columns.Add("so_hieu", typeof(string));
                        ch.Columns.Add("ma_kh", typeof(string));
                        ch.Columns.Add("ten_kh", typeof(string));
                        ch.Columns.Add("ten_dvi", typeof(string));
                        ch.Columns.Add("dchi_gui", typeof(string));
                        ch.Columns.Add("dthoai_gui", typeof(string));
                        ch.Columns.Add("dchi", typeof(string));
                        ch.Columns.Add("tinh_nhan", typeof(string));
                        ch.Columns.Add("dthoai_nhan", typeof(string));
                        ch.Columns.Add("ghi_chu", typeof(string));
                        ch.Columns.Add("kluong", typeof(float));
                        ch.Columns.Add("ngay_ht", typeof(string));
                        ch.Columns.Add("cuoc_chinh", typeof(float));
                        ch.Columns.Add("cuoc_dv", typeof(float));
                        ch.Columns.Add("dthu", typeof(float));
                        ch.Columns.Add("vat", typeof(float));
                        ch.Columns.Add("cod", typeof(float));
                        ch.Columns.Add("barcode", typeof(string));
                        ch.Columns.Add("nguoi_nhan", typeof(string));
                        ch.Columns.Add("so_kien", typeof(string));
                        ch.Columns.Add("gio_gui", typeof(string));
                        ch.Columns.Add("lai_xe", typeof(string));
                        ch.Columns.Add("bien_xe", typeof(string));
                        ch.Columns.Add("tai_trong", typeof(string));
                        ch.Columns.Add("khach_hang", typeof(string));
                        ch.Columns.Add("dvi_vchuyen", typeof(string));
                        ch.Columns.Add("so_phieu", typeof(string));
                        ch.Columns.Add("dien_thoai_lxe", typeof(string));
                        ch.Columns.Add("trip", typeof(string));
                        ch.Columns.Add("nguoi_lap", typeof(string));
                        // One header row filled by index 0–29, matching the order of the
                        // Columns.Add calls above; a missing source column leaves the later fields
                        // null.
                        ch.Rows.Add();
                        try
                        {
                            ch.Rows[0][0] = dt.Rows[0]["so_hieu"].ToString();
                            ch.Rows[0][1] = dt.Rows[0]["ma_kh"].ToString();
                            ch.Rows[0][2] = dt.Rows[0]["ten_kh"].ToString();
                            ch.Rows[0][3] = dt.Rows[0]["ten_dvi"].ToString();
                            ch.Rows[0][4] = dt.Rows[0]["dchi_gui"].ToString();
                            ch.Rows[0][5] = dt.Rows[0]["dthoai_gui"].ToString();
                            ch.Rows[0][6] = dt.Rows[0]["dchi"].ToString();
                            ch.Rows[0][7] = dt.Rows[0]["tinh_nhan"].ToString();
                            ch.Rows[0][8] = dt.Rows[0]["dthoai_nhan"].ToString();
                            ch.Rows[0][9] = dt.Rows[0]["ghi_chu"].ToString();
                            ch.Rows[0][10] = dt.Rows[0]["kluong"];
                            ch.Rows[0][11] = dt.Rows[0]["ngay_ht"].ToString();
                            ch.Rows[0][12] = dt.Rows[0]["cuoc_chinh"];
                            ch.Rows[0][13] = dt.Rows[0]["cuoc_dv"];
                            ch.Rows[0][14] = dt.Rows[0]["dthu"];
                            ch.Rows[0][15] = dt.Rows[0]["vat"];
                            ch.Rows[0][16] = dt.Rows[0]["cod"];
                            ch.Rows[0][17] = dt.Rows[0]["barcode"].ToString();
                            ch.Rows[0][18] = dt.Rows[0]["nguoi_nhan"].ToString();
                            ch.Rows[0][19] = dt.Rows[0]["so_kien"].ToString();
                            ch.Rows[0][20] = dt.Rows[0]["gio_gui"].ToString();
                            ch.Rows[0][21] = dt.Rows[0]["lai_xe"].ToString();
                            ch.Rows[0][22] = dt.Rows[0]["bien_xe"].ToString();
                            ch.Rows[0][23] = dt.Rows[0]["tai_trong"].ToString();
                            ch.Rows[0][24] = dt.Rows[0]["khach_hang"].ToString();
                            ch.Rows[0][25] = dt.Rows[0]["dvi_vchuyen"].ToString();
                            ch.Rows[0][26] = dt.Rows[0]["so_phieu"].ToString();
                            ch.Rows[0][27] = dt.Rows[0]["dien_thoai_lxe"].ToString();
                            ch.Rows[0][28] = dt.Rows[0]["trip"].ToString();
                            ch.Rows[0][29] = dt.Rows[0]["nguoi_lap"].ToString();
                        }
                        catch { }
                        // Same replacement as for TSO, so CH holds only the current shipment's
                        // header.
                        try
                        {
                            ds.Tables.Remove("CH");
                        }
                        catch
                        {
                        }
                        ds.Tables.Add(ch);

                        #region TEN BC
                        // Looked up on every pass; the first successful lookup replaces the
                        // "phieu_thu_239" default, and a failure keeps whatever name is current.
                        try
                        {
                            DataTable temp_dt = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            tieude = temp_dt.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        #endregion

                        // For example, so_hieu "A123" gives C:\PDF\<stamp>\<tieude>_A123.pdf.
                        pdf_url.Add("C:\\PDF\\" + thoi_gian + "\\" + tieude + "_" + txt_ma_tim + ".pdf");
                        QuameFen.BC_KT_PDF BC_KT_PDF = new QuameFen.BC_KT_PDF(ds, tieude + ".rpt", "1000", b_may_in, txt_ma_tim, ref cryRpt, thoi_gian);
                    }
                    #endregion
                    #region XUAT PDF GHEP
                    // There is no local catch in this path, so merge or print errors reach the
                    // outer handler, which catches only SqlException.
                    if (pdf_exists == "C")
                    {
                        lenh.ghep_PDF(pdf_url, "C:\\PDF\\bill_ghep" + thoi_gian + ".pdf", "A4", "khac");
                        if (pdf_in == "X")
                        {
                            Process.Start("C:\\PDF\\bill_ghep" + thoi_gian + ".pdf");
                        }
                        else
                        {
                            lenh.PrintPDF("C:\\PDF\\bill_ghep" + thoi_gian + ".pdf", b_may_in);
                        }
                    }

                    #endregion
                }
            }

            catch (SqlException ex)
            {
                // Only database errors from the calls above reach this message.
                MessageBox.Show("Lỗi: " + ex.Message);
            }
        }
        #endregion
        #region bd3_doitac_2

        /// <summary>
        /// Builds the partner listing for b_so_bke, side by side in two halves when b_so_cot is 2,
        /// then exports to Excel, prints through Excel, or shows a Crystal viewer depending on
        /// b_kieu_in. Any failure of the data load shows a message and ends the method.
        /// </summary>
        private void bd3_doitac_2(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            #region KTRA
            se.se_nsd nse = se.Fse_KTRA();
            #endregion
            #region Dim
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtd = new DataTable();
            DataTable transport = new DataTable();
            string ngay_gui = ngay_dk_den.Text;
            object[] mang_bke = new object[] { "", "0", "0", "0", "", "1", "", b_so_bke };

            #endregion
            #region LAY DU LIEU
            try
            {
                // The first result table holds the listing rows; the second table is read later
                // for the kluong_bke total.
                ds1 = dbsql.Fds_LKE(mang_bke, "CPN_DTAC_BK_CT_MA_BKE");
                dt = ds1.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            #endregion
            #region 2 COLUMN
            // Base columns at indexes 0–8; rows are filled by index, so this order matters.
            dtd = new DataTable();
            dtd.Columns.Add("stt", typeof(string));
            dtd.Columns.Add("so_hieu", typeof(string));
            dtd.Columns.Add("ma_kh", typeof(string));
            dtd.Columns.Add("kluong", typeof(string));
            dtd.Columns.Add("tinh", typeof(string));
            dtd.Columns.Add("ghi_chu", typeof(string));
            dtd.Columns.Add("ttdn", typeof(string));
            dtd.Columns.Add("bill_dtac", typeof(string));
            dtd.Columns.Add("dthu", typeof(int));
            #region 2 COT
            // A second set at indexes 9–17 holds the right-hand half of each printed row.
            if (b_so_cot == 2)
            {
                dtd.Columns.Add("stt_1", typeof(string));
                dtd.Columns.Add("so_hieu_1", typeof(string));
                dtd.Columns.Add("ma_kh_1", typeof(string));
                dtd.Columns.Add("kluong_1", typeof(string));
                dtd.Columns.Add("tinh_1", typeof(string));
                dtd.Columns.Add("ghi_chu_1", typeof(string));
                dtd.Columns.Add("ttdn_1", typeof(string));
                dtd.Columns.Add("bill_dtac_1", typeof(string));
                dtd.Columns.Add("dthu_1", typeof(int));
            }
            #endregion
            // For any other b_so_cot, no rows are added, and BK keeps only its schema.
            if (b_so_cot == 2)
            {
                // rows = floor(n/2). For n = 7, rows = 3, and output row i pairs source rows i and
                // i+3: (0,3), (1,4), (2,5), numbered 1–3 on the left and 4–6 on the right.
                double temp = dt.Rows.Count / 2.0;
                int rows = (int)Math.Floor(temp);
                for (int i = 0; i < rows; i++)
                {
                    DataRow row = dtd.NewRow();
                    row[0] = i + 1;
                    // Source columns 1–5 are copied by position, so column 0 of the result is not
                    // used and stt comes from the loop counter.
                    row[1] = dt.Rows[i][1].ToString();
                    row[2] = dt.Rows[i][2].ToString();
                    row[3] = dt.Rows[i][3].ToString();
                    row[4] = dt.Rows[i][4].ToString();
                    row[5] = dt.Rows[i][5].ToString();
                    row[6] = dt.Rows[i]["ttdn"].ToString();
                    row[7] = dt.Rows[i]["bill_dtac"].ToString();
                    // dthu is optional in the result; when it is missing, the cell stays empty.
                    try
                    {
                        row[8] = dt.Rows[i]["dthu"].ToString();
                    }
                    catch { }
                    row[9] = i + rows + 1;
                    row[10] = dt.Rows[i + rows][1].ToString();
                    row[11] = dt.Rows[i + rows][2].ToString();
                    row[12] = dt.Rows[i + rows][3].ToString();
                    row[13] = dt.Rows[i + rows][4].ToString();
                    row[14] = dt.Rows[i + rows][5].ToString();
                    row[15] = dt.Rows[i + rows]["ttdn"].ToString();
                    row[16] = dt.Rows[i + rows]["bill_dtac"].ToString();
                    try
                    {
                        row[17] = dt.Rows[i + rows]["dthu"].ToString();
                    }
                    catch { }
                    dtd.Rows.Add(row);
                    dtd.AcceptChanges();
                }

                // True exactly when n is odd. For n = 7 the test gives 3.5 − 3 ≠ 0 and 3 < 4, so
                // source row 6 goes alone into the right half with stt 7, and the left half stays
                // empty.
                if (((dt.Rows.Count / 2.0) - ((int)Math.Floor(dt.Rows.Count / 2.0)) != 0) && (((int)Math.Floor(dt.Rows.Count / 2.0) < Math.Ceiling(dt.Rows.Count / 2.0))))
                {
                    DataRow row = dtd.NewRow();
                    row[9] = dt.Rows.Count;
                    row[10] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                    row[11] = dt.Rows[dt.Rows.Count - 1][2].ToString();
                    row[12] = dt.Rows[dt.Rows.Count - 1][3].ToString();
                    row[13] = dt.Rows[dt.Rows.Count - 1][4].ToString();
                    row[14] = dt.Rows[dt.Rows.Count - 1][5].ToString();
                    row[15] = dt.Rows[dt.Rows.Count - 1]["ttdn"].ToString();
                    row[16] = dt.Rows[dt.Rows.Count - 1]["bill_dtac"].ToString();
                    try
                    {
                        row[17] = dt.Rows[dt.Rows.Count - 1]["dthu"].ToString();
                    }
                    catch { }
                    dtd.Rows.Add(row);
                    dtd.AcceptChanges();
                }
            }
            #endregion
            #region DO DSET
            // The two-column table goes into ds as BK.
            DataTable bang2 = dtd.Copy();
            bang2.TableName = "BK";
            ds.Tables.Add(bang2);
            // Looks up by the ma_dtac combo value; the first cell of the first row becomes the
            // tinh header.
            DataTable ma_kh = dbsql.Fdt_LKE(((UltraCombo)ma_dtac).Value.ToString(), "CPN_MA_KH_TEN");
            DataTable ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("tinh", typeof(string));
            ch.Columns.Add("tong", typeof(string));
            ch.Columns.Add("ngay_ht", typeof(string));
            ch.Columns.Add("ten_dvi", typeof(string));
            ch.Columns.Add("ten_bc", typeof(string));

            // These five extra columns are added only for the listed ma_dvi codes or when
            // b_kieu_cty is "740". The index assignments 5–8 and the "cod" field below rely on
            // them.
            if ((nse.ma_dvi == "530") || (nse.ma_dvi == "531") || (nse.ma_dvi == "532") || (nse.ma_dvi == "740") || (nse.ma_dvi == "741") || (nse.ma_dvi == "743") || (nse.ma_dvi == "170") || (nse.ma_dvi == "171") || (nse.ma_dvi == "180") || (nse.ma_dvi == "181") || (nse.ma_dvi == "182") || (nse.ma_dvi == "183") || (nse.ma_dvi == "184") || (nse.ma_dvi == "260") || (nse.ma_dvi == "430") || (nse.ma_dvi == "280") || (nse.ma_dvi == "510") || (nse.ma_dvi == "660") || (nse.ma_dvi == "210") || (nse.ma_dvi == "900") || (nse.ma_dvi == "910") || (nse.ma_dvi == "920") || (nse.ma_dvi == "890") || (nse.ma_dvi == "350") || (nse.ma_dvi == "351") || (nse.ma_dvi == "190") || (nse.ma_dvi == "930") || (nse.ma_dvi == "130") || (nse.ma_dvi == "950") || (nse.ma_dvi == "490") || (nse.ma_dvi == "640") || (nse.ma_dvi == "641") || (nse.ma_dvi == "642")
            || (nse.ma_dvi == "650") || (nse.ma_dvi == "651") || (nse.ma_dvi == "520") || (nse.ma_dvi == "160") || (nse.ma_dvi == "170") || (nse.ma_dvi == "120") || (nse.ma_dvi == "710") || (nse.ma_dvi == "550") || (b_kieu_cty == "740"))
            {
                ch.Columns.Add("so_bke", typeof(string));
                ch.Columns.Add("tong_kl", typeof(string));
                ch.Columns.Add("tong_sl", typeof(string));
                ch.Columns.Add("dtac", typeof(string));
                ch.Columns.Add("cod", typeof(string));
            }
            ch.Columns.Add("barcode", typeof(string));
            ch.Rows.Add();
            ch.Rows[0][0] = ma_kh.Rows[0][0].ToString();
            // tong is the source row count, not the number of two-column rows; for example, 7
            // source rows give 7 here while BK has 4 rows.
            ch.Rows[0][1] = dt.Rows.Count;
            ch.Rows[0][2] = ngay_ht.Text;
            ch.Rows[0][3] = nse.ten_dvi;
            ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // so_bke is taken from so_id_ctu, not from b_so_bke.
            ch.Rows[0][5] = so_id_ctu.Text;
            DataTable ds2 = ds1.Tables[1].Copy();
            try
            {
                // For these codes, tong_kl is the kluong_bke value from the second result table,
                // passed through chuyen.CH_CSO. Otherwise it is the sum of kluong over the
                // listing. A failure leaves tong_kl empty.
                if ((nse.ma_dvi == "740") || (nse.ma_dvi == "741") || (nse.ma_dvi == "743") || (nse.ma_dvi == "745") || (b_kieu_cty == "740"))
                {
                    ch.Rows[0][6] = chuyen.CH_CSO(ds2.Rows[0]["kluong_bke"].ToString());
                }
                else
                {
                    ch.Rows[0][6] = bang.Fn_TIM_TONG(dt, "kluong");
                }
            }
            catch { }
            // tong_sl repeats the source row count.
            ch.Rows[0][7] = dt.Rows.Count;
            ch.Rows[0][8] = ((UltraCombo)ma_dtac).Value.ToString();
            ch.Rows[0]["cod"] = "";
            object[] mang_0 = new object[] { "K" + ma_dtac.Text };
            ds.Tables.Add(ch);

            #endregion
            #region TEN BC
            // Same template lookup as the first method, but no "_1" suffix is added here.
            string excel_bc = "bd3_dtac";
            try
            {
                DataTable temp_dt = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                excel_bc = temp_dt.Rows[0]["ten_bc"].ToString();
            }
            catch { }



            #endregion
            // Passed by ref to the Excel helpers and not read afterwards.
            string mau_in = "";
            #region EXCEL
            if (b_kieu_in == "E")
            {
                #region EXCEL
                try
                {
                    float chieu_cao_hang = 0;
                    float so_cot = 0;
                    try
                    {
                        // As in the first method, a parse failure leaves the remaining layout
                        // values at 0.
                        chieu_cao_hang = float.Parse(nse.ten_db);
                        so_cot = float.Parse(nse.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds, excel_bc + ".xml", "output/", ref mau_in, nse.ten_sv, chieu_cao_hang, so_cot);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                #endregion
            }
            #endregion

            #region IN TRUC TIEP
            else if (b_kieu_in == "I")
            {
                #region IN TRUC TIEP
                try
                {
                    float chieu_cao_hang = 0;
                    float so_cot = 0;
                    try
                    {
                        chieu_cao_hang = float.Parse(nse.ten_db);
                        so_cot = float.Parse(nse.ten_dbo);
                    }
                    catch { }
                    c_excelmau.PrintExcel(ds, excel_bc + ".xml", "output/", ref mau_in, nse.ten_sv, chieu_cao_hang, so_cot);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                #endregion
            }
            #endregion

            else
            {
                #region CRYSTAL
                // Every b_kieu_in other than "E" or "I" ends here with the Crystal viewer.
                QuameFen.BC_KT BC_KT = new QuameFen.BC_KT(ds, excel_bc + ".rpt", "");
                BC_KT.Show();
                #endregion
            }

        }
        #endregion
    }
}
