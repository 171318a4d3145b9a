/*
 * Builds printed output for a partner handover list, choosing a layout from the dr_mau selection
 * and an output kind from a print code. The code "E" fills an Excel template, "I" prints one, and
 * any other value opens a Crystal report viewer. Both methods assemble a DataSet whose table names
 * are what the templates bind to: "BK" for detail rows and "CH" for a single header row, plus
 * "TSO" for shipment detail on the receipt paths. bd3_doitac_ma_bke can also render receipt PDFs
 * under C:\PDF, merge them into one bill file, and then open it or send it to the printer picked
 * in a print dialog. bd3_doitac_2 pairs detail rows into two side-by-side column sets and fills
 * header totals from a second result table. Both methods read the logged-in session from
 * se.Fse_KTRA for unit name, unit code and the values passed as the Excel row and column
 * arguments.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using Application = System.Windows.Forms.Application;
using DataTable = System.Data.DataTable;
using CrystalDecisions.CrystalReports.Engine;
using System.Collections.Generic;
using Infragistics.Win.UltraWinDataSource;
using System.Data.SqlClient;
using CrystalDecisions.Shared;

using QuameFen;


namespace transporter.Forms.KT
{
    public partial class dieu_phoi_239 : fnhap
    {
        /// <summary>
        /// Dispatches on dr_mau. "1" renders one combined receipt PDF for the rows selected in
        /// gr_lke. "2" prints the partner list for b_so_bke through Excel or Crystal, depending on
        /// b_kieu_in. "3" renders one receipt PDF per shipment in the grid and merges them.
        /// b_so_cot is not read here. On paths "1" and "3", the PDF paths are collected in
        /// acollectionFilePath and merged only when v_file_ghep has been switched to "C".
        /// </summary>
        private void bd3_doitac_ma_bke(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            string b_duongdan = "";
            List<string> acollectionFilePath = new List<string>();
            // "K" means no merge step. Only the receipt branches set it to "C", which is what
            // enables the ghep_PDF call at the end of each of them.
            string v_file_ghep = "K";
            string b_ten_may_in = "";
            se.se_nsd a_nsd = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet dsSK = new DataSet();
            DataTable v_tbso = new DataTable();
            DataTable dt_DR = new DataTable();
            DataTable dt_DTAC = new DataTable();

            string ten_ctu = this.ten_ctu.Text;
            string ngay_dk_den = this.ngay_dk_den.Text;
            // Captured once so that every per-shipment PDF and the merged file share one stamp. At
            // 14:05:09, the files go to C:\PDF\140509\ and the merge is written to
            // C:\PDF\bill_ghep140509.pdf.
            string DateHHMMSS = DateTime.Now.ToString("HHmmss");

            // The last slot carries the list number. Only the "2" branch passes this array to a
            // stored procedure; the other branches build their own arguments from the grid.
            object[] p_value = { "", "0", "0", "0", "", "1", "",b_so_bke };
            // Only SqlException is caught here, with a message and an early return. Other
            // exceptions from the branches reach the caller unless an inner catch handles them.
            try
            {
                String v_process = "CPN_DTAC_BK_CT_DPHOI";
                string v_mau = this.dr_mau.Value.ToString();

                if (v_mau == "1")
                {
                    //---------------------------------- chon may in
                    printDialog1.Document = printDocument1;
                    // If the dialog is cancelled, b_ten_may_in stays "" and that empty name is
                    // still passed on to the PDF renderer and to PrintPDF.
                    DialogResult result = printDialog1.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        b_ten_may_in = printDocument1.PrinterSettings.PrinterName;
                    }
                    //---------------------------------- -----------------//
                    v_process = "CPN_DTAC_BK_CT_DPHOI_PDF";
                    // The grid rows keyed by so_id go through P_BO_HANG and are then serialised as
                    // an XML table named "bp". That single XML string is the argument to both
                    // stored procedures in this branch.
                    DataTable v_tab = grid2.Fdt_GRID_BANG(gr_lke, "so_id");
                    bang.P_BO_HANG(ref v_tab, "so_id", "");
                    v_tab.TableName = "bp";
                    string v_xml = bang.bang_xml(v_tab);
                    v_file_ghep = "C";
                    String v_process_svu = "CPN_PHIEU_THU_239_CTIET";
                    // Only the first row of this result is used, and it supplies the header fields
                    // copied into the "CH" table further down.
                    DataTable dt_mau = dbsql.Fdt_LKE(v_xml, v_process_svu);
                    dt_mau.TableName = "TSO";
                    string v_tenbc = "phieu_thu_239_ctiet";

                    //--------------------------
                    if (b_kieu_in == "E")
                    {
                        // b_duongdan decides the fate of the merged file: "X" opens it and "I"
                        // sends it to the chosen printer.
                        b_duongdan = "X";
                    }
                    else
                    {
                        b_duongdan = "I";
                    }
                    ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                    // When the procedure returns no rows, no PDF path is added, but the merge
                    // below still runs with an empty path list inside its own try.
                    if (dt_mau.Rows.Count > 0)
                    {
                        DataSet ds1 = new DataSet();
                        //------------ qua day in va PDF ---------------
                        string so_hieu = "";
                        object[] p_value_up = { v_xml };
                        String v_process_sk_up = "CPN_PHIEU_THU_SK_DS_239";
                        DataTable dt_tso_up = new DataTable();
                        // One call returns the detail for all selected shipments. It becomes the
                        // "TSO" table, so one report covers the whole selection.
                        dt_tso_up = dbsql.Fdt_LKE(p_value_up, v_process_sk_up);
                        dt_tso_up.TableName = "TSO";
                        ds.Tables.Add(dt_tso_up.Copy());
                        // Cloning keeps the column layout, and copying ItemArray puts a single row
                        // into v_tbso. That way the header copy below always reads row 0.
                        v_tbso = dt_mau.Clone();
                        DataRow dr1 = dt_mau.Rows[0];
                        v_tbso.Rows.Add(dr1.ItemArray);
                        DataTable table_2 = new DataTable();
                        table_2.TableName = "CH";
                        table_2.Columns.Add("ngaybc", typeof(string));
                        table_2.Columns.Add("so_phieu", typeof(string));
                        table_2.Columns.Add("trip", typeof(string));
                        table_2.Columns.Add("lai_xe", typeof(string));
                        table_2.Columns.Add("bien_xe", typeof(string));
                        table_2.Columns.Add("nguoi_lap", typeof(string));
                        table_2.Columns.Add("tong", typeof(float));
                        table_2.Columns.Add("tong_kluong", typeof(float));
                        table_2.Columns.Add("ma_bke", typeof(string));
                        table_2.Columns.Add("bar_code", typeof(string));
                        table_2.Rows.Add();
                        // If a column is missing or a value does not fit the typed target column,
                        // the copy stops at that field. Fields set before it keep their values and
                        // the rest stay DBNull, with no message to the user.
                        try
                        {
                            table_2.Rows[0][0] = v_tbso.Rows[0]["ngaybc"].ToString();
                            table_2.Rows[0][1] = v_tbso.Rows[0]["so_phieu"].ToString();
                            table_2.Rows[0][2] = v_tbso.Rows[0]["trip"].ToString();
                            table_2.Rows[0][3] = v_tbso.Rows[0]["lai_xe"].ToString();
                            table_2.Rows[0][4] = v_tbso.Rows[0]["bien_xe"].ToString();
                            table_2.Rows[0][5] = v_tbso.Rows[0]["nguoi_lap"].ToString();
                            table_2.Rows[0][6] = v_tbso.Rows[0]["tong"];
                            table_2.Rows[0][7] = v_tbso.Rows[0]["tong_kluong"];
                            table_2.Rows[0][8] = v_tbso.Rows[0]["ma_bke"].ToString();
                            table_2.Rows[0][9] = v_tbso.Rows[0]["barcode"].ToString();
                        }
                        catch
                        {
                        }
                        ds.Tables.Add(table_2);
                        //--------------- PDF -------------
                        acollectionFilePath.Add("C:\\PDF\\" + DateHHMMSS + "\\" + v_tenbc + "_" + so_hieu + ".pdf");
                        // The report file is v_tenbc plus ".rpt". The same ReportDocument is
                        // handed over by ref, together with the printer name and the shared
                        // timestamp folder.
                        QuameFen.BC_KT_PDF f = new QuameFen.BC_KT_PDF(ds,
                        v_tenbc + ".rpt", "1000",
                        b_ten_may_in,
                        so_hieu,
                        ref rpt,
                        DateHHMMSS);
                    }
                    // Any failure while merging, opening or printing is swallowed by the empty
                    // catch, so the user gets no message when it happens.
                    try
                    {
                        if (v_file_ghep == "C")
                        {
                            //--------------------------------- ghep
                            lenh.ghep_PDF(acollectionFilePath, @"C:\PDF\bill_ghep" + DateHHMMSS + ".pdf", "A4", "khac");
                            //--------------------------------- mo ban ghep
                            if (b_duongdan == "X")
                            {
                                // The merged file is opened through the shell, which uses whatever
                                // program Windows has associated with .pdf.
                                Process.Start(@"C:\PDF\bill_ghep" + DateHHMMSS + ".pdf");
                            }
                            else
                            {
                                lenh.PrintPDF(@"C:\PDF\bill_ghep" + DateHHMMSS + ".pdf", b_ten_may_in);
                            }

                            //--------------------------------
                        }
                    }
                    catch
                    {
                    }
                }
                else if (v_mau == "2")
                {
                    // The list for b_so_bke comes from VTAI_BKE_THOP_DP_239. The first result
                    // table becomes "BK" for the template.
                    v_process = "VTAI_BKE_THOP_DP_239";
                    dsSK = dbsql.Fds_LKE(p_value, v_process);
                    DataTable dataTableSK = dsSK.Tables[0];
                    // An empty result shows a message and leaves before any template is loaded.
                    if (dataTableSK.Rows.Count == 0)
                    {
                        MessageBox.Show("Không có số liệu");
                        return;
                    }
                    v_tbso = dataTableSK.Copy();
                    v_tbso.TableName = "BK";
                    ds.Tables.Add(v_tbso);
                    // The partner code is taken from the text box and upper-cased into the header
                    // "tinh" field.
                    String vose = this.ma_dtac.Text;
                    DataTable tableCH = new DataTable();
                    tableCH.TableName = "CH";
                    tableCH.Columns.Add("tinh", typeof(string));
                    tableCH.Columns.Add("tong", typeof(string));
                    tableCH.Columns.Add("ngay_ht", typeof(string));
                    tableCH.Columns.Add("ten_dvi", typeof(string));
                    tableCH.Columns.Add("ten_bc", typeof(string));
                    tableCH.Columns.Add("so_bke", typeof(string));
                    tableCH.Columns.Add("tong_kl", typeof(string));
                    tableCH.Columns.Add("barcode", typeof(string));
                    tableCH.Rows.Add();
                    tableCH.Rows[0][0] = vose.ToUpper();
                    // The header total is the number of detail rows, stored as text because every
                    // column in this table is a string.
                    tableCH.Rows[0][1] = dataTableSK.Rows.Count;
                    tableCH.Rows[0][2] = this.ngay_ht.Text;
                    tableCH.Rows[0][3] = a_nsd.ten_dvi.ToUpper();
                    tableCH.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
                    tableCH.Rows[0][5] = b_so_bke;
                    // Total weight is summed from kluong1 in the detail rows, not from a value
                    // supplied by the procedure.
                    tableCH.Rows[0][6] = (bang.Fn_TIM_TONG(dataTableSK, "kluong1"));
                    // The list number is wrapped in asterisks, so "BK01" becomes "*BK01*".
                    tableCH.Rows[0][7] = "*"+b_so_bke+"*";
                    ds.Tables.Add(tableCH);

                    //----------------
                    string v_tenbc = "bd3_dtac";
                    // The template name defaults to bd3_dtac. It is replaced by ten_bc from the
                    // PBP_KIEU_BC lookup when that returns a row, and any failure keeps the
                    // default.
                    try
                    {
                        DataTable v_tenbc_t = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                        v_tenbc = v_tenbc_t.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {
                    }
                    // Inside this branch v_mau is always "2", so whenever dr_mau is visible the
                    // name gets "_1": "bd3_dtac" becomes "bd3_dtac_1". When dr_mau is hidden, the
                    // unsuffixed template is used.
                    if (this.dr_mau.Visible)
                    {
                        try
                        {
                            if (v_mau != "0")
                            {
                                if (v_mau == "2")
                                {
                                    v_tenbc = v_tenbc + "_1";
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    // so_ct is passed by ref to the Excel helpers, but nothing reads it
                    // afterwards.
                    string so_ct = "";
                    if (b_kieu_in == "E")
                    {
                        try
                        {
                            float v_pi_row = 0;
                            float v_pi_col = 0;
                            // Both values start at 0. If ten_db parses and ten_dbo does not, the
                            // row value is kept and the column value stays 0. If ten_db fails,
                            // neither is set.
                            try
                            {
                                v_pi_row = float.Parse(a_nsd.ten_db);
                                v_pi_col = float.Parse(a_nsd.ten_dbo);
                            }
                            catch
                            {
                            }
                            //--------------------
                            c_excelmau.InputExcel(ds, v_tenbc + ".xml", "output/", ref so_ct, a_nsd.ten_sv, v_pi_row, v_pi_col, 0, 0);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    else if (b_kieu_in == "I")
                    {

                        try
                        {
                            float v_pi_row = 0;
                            float v_pi_col = 0;
                            try
                            {
                                v_pi_row = float.Parse(a_nsd.ten_db);
                                v_pi_col = float.Parse(a_nsd.ten_dbo);
                            }
                            catch
                            {
                            }
                            //--------------------
                            c_excelmau.PrintExcel(ds, v_tenbc + ".xml", "output/", ref so_ct, a_nsd.ten_sv, v_pi_row, v_pi_col, 0, 0);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    else
                    {
                        // Any print code other than "E" or "I" opens the Crystal viewer window
                        // without waiting for it to close.
                        QuameFen.BC_KT f = new QuameFen.BC_KT(ds, v_tenbc + ".rpt", "");
                        f.Show();
                    }
                }
                else if (v_mau == "3")//Phiếu thu
                {
                    //---------------------------------- chon may in
                    printDialog1.Document = printDocument1;
                    // Same printer choice as the "1" branch. A cancelled dialog leaves the printer
                    // name empty.
                    DialogResult result = printDialog1.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        b_ten_may_in = printDocument1.PrinterSettings.PrinterName;
                    }
                    // Fixed to "X" whatever b_kieu_in is, so this branch always opens the merged
                    // receipts rather than printing them.
                    b_duongdan = "X";
                    //---------------------------------- -----------------//
                    v_file_ghep = "C";
                    string v_tenbc = "phieu_thu_239";
                    // The whole grid is read, without the so_id key filter used in the "1" branch.
                    // It is then copied and reduced with P_BO_COT on so_id before serialisation.
                    DataTable v_tab = grid2.Fdt_GRID_BANG(gr_lke);
                    if (v_tab.Rows.Count == 0)
                    {
                        // This message does not end the method, so execution continues with an
                        // empty table.
                        MessageBox.Show("Chưa chọn bưu phẩm!");
                    }
                    DataTable v_tab1 = v_tab.Copy();
                    bang.P_BO_COT(ref v_tab1, new string[] { "so_id" }, 1);
                    v_tab1.TableName = "bp";
                    string v_xml = bang.bang_xml(v_tab1);
                    object[] p_value_xml = { v_xml };
                    String v_process_so = "CPN_PHIEU_THU_DS_239";
                    // This returns one row per shipment. Each row supplies so_hieu, used in the
                    // PDF file name, and so_id, used to fetch that shipment's detail.
                    DataTable dt_tso = dbsql.Fdt_LKE(p_value_xml, v_process_so);
                    dt_tso.TableName = "TSO";

                    ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // Each iteration replaces the "TSO" and "CH" tables in the same DataSet and
                    // renders one PDF. Three rows give three files, merged in the same order.
                    for (int i = 0; i < dt_tso.Rows.Count; i++)
                    {
                        string so_hieu = dt_tso.Rows[i]["so_hieu"].ToString();
                        string so_id = dt_tso.Rows[i]["so_id"].ToString();

                        object[] p_value_up = { so_id };
                        String v_process_sk_up = "CPN_PHIEU_THU_SK_239";
                        DataTable dt_tso_up = new DataTable();
                        // The detail for a single shipment is fetched by so_id and becomes this
                        // receipt's "TSO" table.
                        dt_tso_up = dbsql.Fdt_LKE(p_value_up, v_process_sk_up);
                        dt_tso_up.TableName = "TSO";
                        try
                        {
                            // DataTableCollection.Remove(string) throws ArgumentException when the
                            // table is absent, which is always the case on the first pass. The
                            // empty catch lets the Add below run anyway.
                            ds.Tables.Remove("TSO");
                        }
                        catch { }
                        ds.Tables.Add(dt_tso_up.Copy());
                        // This holds just the current shipment's row, so the header copy below
                        // reads row 0 whatever i is.
                        v_tbso = dt_tso.Clone();
                        DataRow dr1 = dt_tso.Rows[i];
                        v_tbso.Rows.Add(dr1.ItemArray);
                        DataTable table_2 = new DataTable();
                        table_2.TableName = "CH";
                        table_2.Columns.Add("so_hieu", typeof(string));
                        table_2.Columns.Add("ma_kh", typeof(string));
                        table_2.Columns.Add("ten_kh", typeof(string));
                        table_2.Columns.Add("ten_dvi", typeof(string));
                        table_2.Columns.Add("dchi_gui", typeof(string));
                        table_2.Columns.Add("dthoai_gui", typeof(string));
                        table_2.Columns.Add("dchi", typeof(string));
                        table_2.Columns.Add("tinh_nhan", typeof(string));
                        table_2.Columns.Add("dthoai_nhan", typeof(string));
                        table_2.Columns.Add("ghi_chu", typeof(string));
                        table_2.Columns.Add("kluong", typeof(float));
                        table_2.Columns.Add("ngay_ht", typeof(string));
                        table_2.Columns.Add("cuoc_chinh", typeof(float));
                        table_2.Columns.Add("cuoc_dv", typeof(float));
                        table_2.Columns.Add("dthu", typeof(float));
                        table_2.Columns.Add("vat", typeof(float));
                        table_2.Columns.Add("cod", typeof(float));
                        table_2.Columns.Add("barcode", typeof(string));
                        table_2.Columns.Add("nguoi_nhan", typeof(string));
                        table_2.Columns.Add("so_kien", typeof(string));
                        table_2.Columns.Add("gio_gui", typeof(string));
                        table_2.Columns.Add("lai_xe", typeof(string));
                        table_2.Columns.Add("bien_xe", typeof(string));
                        table_2.Columns.Add("tai_trong", typeof(string));
                        table_2.Columns.Add("khach_hang", typeof(string));
                        table_2.Columns.Add("dvi_vchuyen", typeof(string));
                        table_2.Columns.Add("so_phieu", typeof(string));
                        table_2.Columns.Add("dien_thoai_lxe", typeof(string));
                        table_2.Columns.Add("trip", typeof(string));
                        table_2.Columns.Add("nguoi_lap", typeof(string));
                        table_2.Rows.Add();
                        // As in the "1" branch, a bad or missing column stops the copy at that
                        // field and leaves the remaining receipt fields DBNull.
                        try
                        {
                            table_2.Rows[0][0] = v_tbso.Rows[0]["so_hieu"].ToString();
                            table_2.Rows[0][1] = v_tbso.Rows[0]["ma_kh"].ToString();
                            table_2.Rows[0][2] = v_tbso.Rows[0]["ten_kh"].ToString();
                            table_2.Rows[0][3] = v_tbso.Rows[0]["ten_dvi"].ToString();
                            table_2.Rows[0][4] = v_tbso.Rows[0]["dchi_gui"].ToString();
                            table_2.Rows[0][5] = v_tbso.Rows[0]["dthoai_gui"].ToString();
                            table_2.Rows[0][6] = v_tbso.Rows[0]["dchi"].ToString();
                            table_2.Rows[0][7] = v_tbso.Rows[0]["tinh_nhan"].ToString();
                            table_2.Rows[0][8] = v_tbso.Rows[0]["dthoai_nhan"].ToString();
                            table_2.Rows[0][9] = v_tbso.Rows[0]["ghi_chu"].ToString();
                            table_2.Rows[0][10] = v_tbso.Rows[0]["kluong"];
                            table_2.Rows[0][11] = v_tbso.Rows[0]["ngay_ht"].ToString();
                            table_2.Rows[0][12] = v_tbso.Rows[0]["cuoc_chinh"];
                            table_2.Rows[0][13] = v_tbso.Rows[0]["cuoc_dv"];
                            table_2.Rows[0][14] = v_tbso.Rows[0]["dthu"];
                            table_2.Rows[0][15] = v_tbso.Rows[0]["vat"];
                            table_2.Rows[0][16] = v_tbso.Rows[0]["cod"];
                            table_2.Rows[0][17] = v_tbso.Rows[0]["barcode"].ToString();
                            table_2.Rows[0][18] = v_tbso.Rows[0]["nguoi_nhan"].ToString();
                            table_2.Rows[0][19] = v_tbso.Rows[0]["so_kien"].ToString();
                            table_2.Rows[0][20] = v_tbso.Rows[0]["gio_gui"].ToString();
                            table_2.Rows[0][21] = v_tbso.Rows[0]["lai_xe"].ToString();
                            table_2.Rows[0][22] = v_tbso.Rows[0]["bien_xe"].ToString();
                            table_2.Rows[0][23] = v_tbso.Rows[0]["tai_trong"].ToString();
                            table_2.Rows[0][24] = v_tbso.Rows[0]["khach_hang"].ToString();
                            table_2.Rows[0][25] = v_tbso.Rows[0]["dvi_vchuyen"].ToString();
                            table_2.Rows[0][26] = v_tbso.Rows[0]["so_phieu"].ToString();
                            table_2.Rows[0][27] = v_tbso.Rows[0]["dien_thoai_lxe"].ToString();
                            table_2.Rows[0][28] = v_tbso.Rows[0]["trip"].ToString();
                            table_2.Rows[0][29] = v_tbso.Rows[0]["nguoi_lap"].ToString();
                        }
                        catch
                        {
                        }
                        try
                        {
                            // Dropping the previous shipment's header is required: adding a second
                            // table named "CH" to the same DataSet would throw.
                            ds.Tables.Remove("CH");
                        }
                        catch { }
                        ds.Tables.Add(table_2);
                        //--------------------------
                        try
                        {
                            // The lookup runs on every iteration. The default phieu_thu_239
                            // applies only while PBP_KIEU_BC returns no row.
                            DataTable v_tenbc_t = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            v_tenbc = v_tenbc_t.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {
                        }
                        //--------------- PDF -------------
                        acollectionFilePath.Add("C:\\PDF\\" + DateHHMMSS + "\\" + v_tenbc + "_" + so_hieu + ".pdf");
                        // Each receipt is written under its own so_hieu, so shipments in one batch
                        // get distinct files in the shared timestamp folder.
                        QuameFen.BC_KT_PDF f = new QuameFen.BC_KT_PDF(ds,
                        v_tenbc + ".rpt", "1000",
                        b_ten_may_in,
                        so_hieu,
                        ref rpt,
                        DateHHMMSS);
                    }
                    
                    //--------------------------------- ghep
                    if (v_file_ghep == "C")
                    {
                        // Unlike the "1" branch, this merge is not wrapped in a try. A failure
                        // that is not a SqlException leaves the method through the caller.
                        lenh.ghep_PDF(acollectionFilePath, @"C:\PDF\bill_ghep" + DateHHMMSS + ".pdf", "A4", "khac");
                        //--------------------------------- mo ban ghep
                        if (b_duongdan == "X")
                        {
                            // With b_duongdan fixed to "X" above, this open is the path that
                            // always runs, and the PrintPDF call below it is not reached from this
                            // branch.
                            Process.Start(@"C:\PDF\bill_ghep" + DateHHMMSS + ".pdf");
                        }
                        else
                        {
                            lenh.PrintPDF(@"C:\PDF\bill_ghep" + DateHHMMSS + ".pdf", b_ten_may_in);
                        }

                        //--------------------------------
                    }
                }
            }
            catch (SqlException sqlEx)
            {
                // This covers database errors from any branch. Output already sent to Excel, the
                // viewer or PDF files before the error is left in place.
                MessageBox.Show("Lỗi: " + sqlEx.Message);
                return;
            }
        }


        /// <summary>
        /// Prints the partner list for b_so_bke in a side-by-side layout. Rows from
        /// CPN_DTAC_BK_CT_MA_BKE are paired into a "BK" table. A "CH" header is built whose extra
        /// columns depend on the user's unit code, with weight taken from the second result table
        /// for some units. The result then goes to the Excel fill, Excel print or Crystal viewer
        /// paths chosen by b_kieu_in.
        /// </summary>
        private void bd3_doitac_2(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd a_nsd = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet dsSK = new DataSet();
            DataTable v_tbso = new DataTable();
            DataTable dataTableSK = new DataTable();
            DataTable v_tabl0 = new DataTable();
            string ngay_dk_den = this.ngay_dk_den.Text;
            //----------------------------
            object[] p_value = { "", "0", "0", "0", "", "1", "", b_so_bke };
            // A failed call or an empty first table shows a message and returns before any output
            // is built.
            try
            {
                // The result must hold at least two tables: Tables[0] has the list rows and
                // Tables[1] supplies kluong_bke for the header weight.
                dsSK = dbsql.Fds_LKE(p_value, "CPN_DTAC_BK_CT_MA_BKE");
                dataTableSK = dsSK.Tables[0];
                if (dataTableSK.Rows.Count == 0)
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
            // Columns 0 to 8 are the left list. With two columns, 9 to 17 repeat the same fields
            // for the right list, and the row fill below addresses them by position.
            DataTable table1 = new DataTable();
            table1.Columns.Add("stt", typeof(string));
            table1.Columns.Add("so_hieu", typeof(string));
            table1.Columns.Add("ma_kh", typeof(string));
            table1.Columns.Add("kluong", typeof(string));
            table1.Columns.Add("tinh", typeof(string));
            table1.Columns.Add("ghi_chu", typeof(string));
            table1.Columns.Add("ttdn", typeof(string));

            table1.Columns.Add("bill_dtac", typeof(string));
            table1.Columns.Add("dthu", typeof(int));
            if (b_so_cot == 2)
            {
                table1.Columns.Add("stt_1", typeof(string));
                table1.Columns.Add("so_hieu_1", typeof(string));
                table1.Columns.Add("ma_kh_1", typeof(string));
                table1.Columns.Add("kluong_1", typeof(string));
                table1.Columns.Add("tinh_1", typeof(string));
                table1.Columns.Add("ghi_chu_1", typeof(string));
                table1.Columns.Add("ttdn_1", typeof(string));
                table1.Columns.Add("bill_dtac_1", typeof(string));
                table1.Columns.Add("dthu_1", typeof(int));
            }



            if (b_so_cot == 2)
            {
                // For 5 rows, i is 2.5 and c is 2. Rows 0 and 1 fill the left side with stt 1 and
                // 2, and pair with rows 2 and 3 on the right, with stt 3 and 4. Row 4 is left over
                // for the block below.
                double i = dataTableSK.Rows.Count / 2.0;
                int c = (int)Math.Floor(i);
                for (int r = 0; r < (c); r++)
                {
                    DataRow drow = table1.NewRow();
                    drow[0] = r + 1;
                    // Source columns 1 to 5 are read by position and must arrive in the order
                    // so_hieu, ma_kh, kluong, tinh, ghi_chu to match the target columns. ttdn,
                    // bill_dtac and dthu are read by name.
                    drow[1] = dataTableSK.Rows[r][1].ToString();
                    drow[2] = dataTableSK.Rows[r][2].ToString();
                    drow[3] = dataTableSK.Rows[r][3].ToString();
                    drow[4] = dataTableSK.Rows[r][4].ToString();
                    drow[5] = dataTableSK.Rows[r][5].ToString();
                    drow[6] = dataTableSK.Rows[r]["ttdn"].ToString();
                    drow[7] = dataTableSK.Rows[r]["bill_dtac"].ToString();
                    try
                    {
                        // dthu is typed int, so the string is converted on assignment. A missing
                        // column or a non-integer value is swallowed and leaves the cell null.
                        drow[8] = dataTableSK.Rows[r]["dthu"].ToString();
                    }
                    catch
                    {
                    }

                    // The right-hand numbering continues from the left half: row r on the left is
                    // number r+1, and its partner on the right is r+c+1.
                    drow[9] = r + c + 1;
                    drow[10] = dataTableSK.Rows[r + c][1].ToString();
                    drow[11] = dataTableSK.Rows[r + c][2].ToString();
                    drow[12] = dataTableSK.Rows[r + c][3].ToString();
                    drow[13] = dataTableSK.Rows[r + c][4].ToString();
                    drow[14] = dataTableSK.Rows[r + c][5].ToString();
                    drow[15] = dataTableSK.Rows[r + c]["ttdn"].ToString();
                    drow[16] = dataTableSK.Rows[r + c]["bill_dtac"].ToString();
                    try
                    {
                        drow[17] = dataTableSK.Rows[r + c]["dthu"].ToString();
                    }
                    catch
                    {
                    }
                    table1.Rows.Add(drow);
                    table1.AcceptChanges();
                }
                // True only for an odd row count. The last source row is then added alone on the
                // right side.
                if (c < (Math.Ceiling(i)))
                {
                    // The left columns of this extra row stay null. With 5 rows, this row shows
                    // only stt 5 on the right.
                    DataRow drow = table1.NewRow();
                    drow[9] = dataTableSK.Rows.Count;
                    drow[10] = dataTableSK.Rows[dataTableSK.Rows.Count - 1][1].ToString();
                    drow[11] = dataTableSK.Rows[dataTableSK.Rows.Count - 1][2].ToString();
                    drow[12] = dataTableSK.Rows[dataTableSK.Rows.Count - 1][3].ToString();
                    drow[13] = dataTableSK.Rows[dataTableSK.Rows.Count - 1][4].ToString();
                    drow[14] = dataTableSK.Rows[dataTableSK.Rows.Count - 1][5].ToString();
                    drow[15] = dataTableSK.Rows[dataTableSK.Rows.Count - 1]["ttdn"].ToString();
                    drow[16] = dataTableSK.Rows[dataTableSK.Rows.Count - 1]["bill_dtac"].ToString();
                    try
                    {
                        drow[17] = dataTableSK.Rows[dataTableSK.Rows.Count - 1]["dthu"].ToString();
                    }
                    catch
                    {
                    }
                    table1.Rows.Add(drow);
                    table1.AcceptChanges();
                }


            }

            // The copy is renamed "BK", the detail table name the template reads.
            v_tbso = table1.Copy();
            v_tbso.TableName = "BK";
            ds.Tables.Add(v_tbso);

            //----------------
            DataTable v_tenkh = dbsql.Fdt_LKE(this.ma_dtac.Value.ToString(), "CPN_MA_KH_TEN");
            DataTable tableCH = new DataTable();


            tableCH.TableName = "CH";
            tableCH.Columns.Add("tinh", typeof(string));
            tableCH.Columns.Add("tong", typeof(string));
            tableCH.Columns.Add("ngay_ht", typeof(string));
            tableCH.Columns.Add("ten_dvi", typeof(string));
            tableCH.Columns.Add("ten_bc", typeof(string));
            // For the unit codes listed, or when b_kieu_cty is "740", the header gains
            // list-number, weight, count, partner and cod columns. barcode is always added last.
            if (a_nsd.ma_dvi == "530" || a_nsd.ma_dvi == "531" || a_nsd.ma_dvi == "532" ||
                a_nsd.ma_dvi == "740" || a_nsd.ma_dvi == "741" || a_nsd.ma_dvi == "743"
                || a_nsd.ma_dvi == "170" || a_nsd.ma_dvi == "171" || a_nsd.ma_dvi == "180" || a_nsd.ma_dvi == "181"
                || a_nsd.ma_dvi == "182" || a_nsd.ma_dvi == "183" || a_nsd.ma_dvi == "184" || a_nsd.ma_dvi == "260"
                || a_nsd.ma_dvi == "430" || a_nsd.ma_dvi == "280" || a_nsd.ma_dvi == "510" || a_nsd.ma_dvi == "660"
                || a_nsd.ma_dvi == "210" || a_nsd.ma_dvi == "900" || a_nsd.ma_dvi == "910" || a_nsd.ma_dvi == "920"
                || a_nsd.ma_dvi == "890" || a_nsd.ma_dvi == "350" || a_nsd.ma_dvi == "351" || a_nsd.ma_dvi == "190"
                || a_nsd.ma_dvi == "930" || a_nsd.ma_dvi == "130" || a_nsd.ma_dvi == "950" || a_nsd.ma_dvi == "490"
                || a_nsd.ma_dvi == "640" || a_nsd.ma_dvi == "641" || a_nsd.ma_dvi == "642"
                || a_nsd.ma_dvi == "650" || a_nsd.ma_dvi == "651"
                || a_nsd.ma_dvi == "520" || a_nsd.ma_dvi == "160"
                || a_nsd.ma_dvi == "170" || a_nsd.ma_dvi == "120" || a_nsd.ma_dvi == "710" || a_nsd.ma_dvi == "550"
                || b_kieu_cty == "740")
            {
                tableCH.Columns.Add("so_bke", typeof(string));
                tableCH.Columns.Add("tong_kl", typeof(string));
                tableCH.Columns.Add("tong_sl", typeof(string));
                tableCH.Columns.Add("dtac", typeof(string));
                tableCH.Columns.Add("cod", typeof(string));
            }

            tableCH.Columns.Add("barcode", typeof(string));
            tableCH.Rows.Add();
            // The header "tinh" field holds the first cell of the CPN_MA_KH_TEN lookup for the
            // selected partner code.
            tableCH.Rows[0][0] = v_tenkh.Rows[0][0].ToString();
            tableCH.Rows[0][1] = dataTableSK.Rows.Count;
            tableCH.Rows[0][2] = this.ngay_ht.Text;
            tableCH.Rows[0][3] = a_nsd.ten_dvi;
            tableCH.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // The list number shown in the header comes from the so_id_ctu text box, not from the
            // b_so_bke argument used for the query.
            tableCH.Rows[0][5] = so_id_ctu.Text;
            // The second result table is copied so that its first row can supply kluong_bke.
            DataTable v_tabl1 = dsSK.Tables[1].Copy();
            try
            {
                // For these unit codes, or b_kieu_cty "740", the weight is kluong_bke from the
                // second table, formatted through CH_CSO with -1. Every other unit gets the sum of
                // kluong over the detail rows. Any failure leaves the cell empty.
                if (a_nsd.ma_dvi == "740" || a_nsd.ma_dvi == "741" || a_nsd.ma_dvi == "743" || a_nsd.ma_dvi == "745" || b_kieu_cty == "740")
                {
                    tableCH.Rows[0][6] = (chuyen.CH_CSO(v_tabl1.Rows[0]["kluong_bke"].ToString(), -1));
                }
                else
                    tableCH.Rows[0][6] = (bang.Fn_TIM_TONG(dataTableSK, "kluong"));
            }
            catch
            {
            }
            // tong_sl repeats the detail row count, which is also already in "tong".
            tableCH.Rows[0][7] = dataTableSK.Rows.Count;
            tableCH.Rows[0][8] = this.ma_dtac.Value.ToString();
            // cod is always blank on this layout.
            tableCH.Rows[0]["cod"] = "";
            object[] p_value1 = { "K" + this.ma_dtac.Text };
            ds.Tables.Add(tableCH);
            //---------------------------------- -----------------//
            //----------------
            //--------------------------------- formmau
            string v_tenbc = "bd3_dtac";
            // The same template lookup as in bd3_doitac_ma_bke, but without the "_1" suffix.
            try
            {
                DataTable v_tenbc_t = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                v_tenbc = v_tenbc_t.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string so_ct = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float v_pi_row = 0;
                    float v_pi_col = 0;
                    // Both values start at 0. If ten_db parses and ten_dbo does not, the row value
                    // is kept and the column value stays 0. If ten_db fails, neither is set.
                    try
                    {
                        v_pi_row = float.Parse(a_nsd.ten_db);
                        v_pi_col = float.Parse(a_nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                    //----------------------
                    c_excelmau.InputExcel(ds, v_tenbc + ".xml", "output/", ref so_ct, a_nsd.ten_sv, v_pi_row, v_pi_col, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else if (b_kieu_in == "I")
            {

                try
                {
                    float v_pi_row = 0;
                    float v_pi_col = 0;
                    try
                    {
                        v_pi_row = float.Parse(a_nsd.ten_db);
                        v_pi_col = float.Parse(a_nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                    //----------------------
                    c_excelmau.PrintExcel(ds, v_tenbc + ".xml", "output/", ref so_ct, a_nsd.ten_sv, v_pi_row, v_pi_col, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any print code other than "E" or "I" shows the Crystal report bound to the same
                // "BK" and "CH" tables.
                QuameFen.BC_KT f = new QuameFen.BC_KT(ds, v_tenbc + ".rpt", "");
                f.Show();
            }
        }
    }
    // end of namespace
}
