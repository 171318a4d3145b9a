/*
 * Prints, previews or saves as PDF the "phieu thu" reports for shipments chosen in the gr_lke
 * grid. Each method gets records by so_id through dbsql.Fdt_LKE stored procedures and places them
 * in a table named TSO inside a DataSet. It picks a .rpt name from the session unit code ma_dvi,
 * which a PBP_KIEU_BC lookup can override, and passes the DataSet to BC_KT, BC_KT_printname or
 * BC_KT_PDF. Preview happens when b_kieu is "xem". The methods share the form's grid, print
 * dialog, so_in and mau_in controls. In mode "X", bill_a5_ttiep writes one PDF per record under
 * C:\PDF and then merges them into bill_ghep.pdf.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Infragistics.Win;
using Infragistics.Shared;
using ClosedXML.Excel;
using System.Diagnostics;
using System.Net.Mail;
using System.Xml.Serialization;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http.Headers;
using System.Web.Services.Description;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : fnhap
    {
        /// <summary>
        /// Prints two records side by side on each report. The first record keeps its own column
        /// names and the second record's columns gain the suffix "_1".
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            // data1.ma_dvi, the unit code of the current session, decides the report file name
            // below.
            se.se_nsd data1 = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dte = new DataTable();
            string prttxt = "";
            // The printer name is read only when the user confirms the dialog. Otherwise prttxt
            // stays empty.
            printDialog1.Document = printDocument1;
            DialogResult dr = printDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                prttxt = printDocument1.PrinterSettings.PrinterName;
            }
            // gr is built from gr_lke through grid2.Fdt_CTRUC_BANG and grid2.P_THEM_CHON. Each of
            // its rows supplies the so_id used to fetch a record.
            DataTable gr = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref gr, gr_lke);
            string sl_nhan = so_in.Value.ToString();
            // The message does not end the method. With zero rows the loop below simply never
            // runs.
            if (gr.Rows.Count == 0) { MessageBox.Show("Chưa chọn bưu phẩm!"); }
            // The loop moves two rows per pass, because the body adds one to i and the for
            // statement adds another. With 3 rows, pass i=0 pairs rows 0 and 1. Pass i=2 is the
            // last row, so it pairs row 2 with itself and the loop ends at i=4.
            for (int i = 0; i < gr.Rows.Count; i++)
            {
                // A failure in one pair is caught and dropped, so the loop goes on to the next
                // pair.
                try
                {
                    string so_id = gr.Rows[i]["so_id"].ToString();
                    object[] plke = new object[] { so_id };
                    dt = dbsql.Fdt_LKE(plke, "CPN_PHIEU_THU");
                    if ((i + 1) < gr.Rows.Count)
                    {
                        string so_idd = gr.Rows[i + 1]["so_id"].ToString();
                        object[] plkee = new object[] { so_idd };
                        dte = dbsql.Fdt_LKE(plkee, "CPN_PHIEU_THU");
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            // Adding "_1" to each column name keeps the second record's columns
                            // apart from the first record's. bang.P_THEM_COL then puts them beside
                            // the first record's columns in dt.
                            bang.P_DOI_TENCOL(ref dte, dte.Columns[j].ColumnName.ToString(), dte.Columns[j].ColumnName.ToString() + "_1");
                        }
                        // Skips the row that was just used as the second record.
                        i = i + 1;
                        bang.P_THEM_COL(ref dt, dte, 0);
                    }
                    else
                    {
                        // There is no next row here, so the same so_id is fetched again to fill
                        // the "_1" columns.
                        string so_iddd = gr.Rows[i]["so_id"].ToString();
                        object[] plkeee = new object[] { so_iddd };
                        dte = dbsql.Fdt_LKE(plkeee, "CPN_PHIEU_THU");
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            bang.P_DOI_TENCOL(ref dte, dte.Columns[j].ColumnName.ToString(), dte.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i = i + 1;
                        bang.P_THEM_COL(ref dt, dte, 0);
                    }
                    dt.TableName = "TSO";
                    DataSet dss = new DataSet();
                    dss.Tables.Add(dt.Copy());
                    string tenbc = "phieu_thu_490";
                    // This is the file name used when the PBP_KIEU_BC lookup below gives nothing.
                    // Any unit not listed gets phieu_thu_490.
                    if (data1.ma_dvi == "490") { tenbc = "phieu_thu_490"; }
                    else if (data1.ma_dvi == "740") { tenbc = "phieu_thu_740"; }
                    else if ((data1.ma_dvi == "741") || (data1.ma_dvi == "743")) { tenbc = "phieu_thu_741"; }
                    // If the lookup returns no rows, Rows[0] throws and the empty catch keeps the
                    // unit-based name. When it does return a row, its ten_bc wins over every unit
                    // rule.
                    try { DataTable kieu = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC"); tenbc = kieu.Rows[0]["ten_bc"].ToString(); }
                    catch { }
                    // "xem" opens a visible BC_KT preview. Any other mode builds BC_KT with "1"
                    // and never shows it.
                    if (b_kieu == "xem")
                    {
                        BC_KT f = new BC_KT(dss, tenbc + ".rpt", "");
                        f.Show();
                    }
                    else { BC_KT f = new BC_KT(dss, tenbc + ".rpt", "1"); }
                }
                catch (Exception ex) { }
            }
        }
        /// <summary>
        /// Prints a single receipt for the grid's active row, in the A5 layout.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dbar = new DataTable();
            DataTable dte = new DataTable();
            DataSet dss = new DataSet();
            se.se_nsd data1 = se.Fse_KTRA();
            // A negative index from grid2.Fi_TIM_ROW means no row is found, and nothing is
            // printed.
            int sr = grid2.Fi_TIM_ROW(gr_lke);
            if (sr < 0) { MessageBox.Show("Chưa chọn bưu phẩm!"); }
            else
            {
                string so_id = gr_lke.Rows[sr].Cells["so_id"].Value.ToString();
                object[] plke = new object[] { so_id };
                string sra = "CPN_PHIEU_THU";
                // Unit 300 reads its data from a separate procedure, CPN_PHIEU_THU_300.
                if (data1.ma_dvi == "300") sra = "CPN_PHIEU_THU_300";
                dt = dbsql.Fdt_LKE(plke, sra);
                if ((data1.ma_dvi == "682") || (data1.ma_dvi == "850"))
                {
                    // For units 682 and 850, the tien_chu value of the first row is replaced by
                    // the text from chuyen.Fs_SO_CHU with "VND" and "đồng". The table needs at
                    // least one row.
                    dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                dt.TableName = "TSO";
                dss.Tables.Add(dt.Copy());
                string bar = "ABC123456";
                bar = chuyen.EncodeToCode128(bar, 'C');
                string tenbc = "phieu_thu";
                // The fixed names for units 250–255 and 300 are set after this lookup, so those
                // units ignore the PBP_KIEU_BC name.
                try { DataTable kieu = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC"); tenbc = kieu.Rows[0]["ten_bc"].ToString(); }
                catch { }
                if ((data1.ma_dvi == "250") || (data1.ma_dvi == "251") || (data1.ma_dvi == "252") || (data1.ma_dvi == "253") || (data1.ma_dvi == "254") || (data1.ma_dvi == "255")) { tenbc = "phieu_thu_250_1"; }
                if (data1.ma_dvi == "300") { tenbc = "phieu_thu_300_2"; }
                // Outside preview, the report is built with mode "3". bill_ghep uses "1".
                if (b_kieu == "xem")
                {
                    BC_KT f = new BC_KT(dss, tenbc + ".rpt", "");
                    f.Show();
                }
                else { BC_KT f = new BC_KT(dss, tenbc + ".rpt", "3"); }
            }
        }
        /// <summary>
        /// The main print path. Three flags, ghepa4, ghepa5 and baoc, decide the layout: one record
        /// per page, two-up, four-up for unit 300, or per-record PDFs merged at the end. "C" means
        /// yes and "K" means no.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            se.se_nsd data1 = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dte = new DataTable();
            DataTable dtee = new DataTable();
            DataTable dteee = new DataTable();
            DataTable dteeee = new DataTable();
            List<string> lstdf = new List<string>();
            string prttxt = "";
            // All flags start at "K".
            string ghepa4 = "K";
            string ghepa5 = "K";
            string baoc = "K";
            // Units 330 and 631 turn on ghepa5. That flag chooses the A4 merge at the end.
            if ((data1.ma_dvi == "330") || (data1.ma_dvi == "631")) { ghepa4 = "C"; ghepa5 = "C"; }
            if (((data1.ma_dvi == "200") || (data1.ma_dvi == "743") || (data1.ma_dvi == "740")) & (b_kieu == "X")) { ghepa4 = "C"; baoc = "C"; }
            // This line overwrites any earlier setting of ghepa4, so ghepa4 is "C" exactly when
            // b_kieu is "X".
            if (b_kieu == "X") { ghepa4 = "C"; }
            else { ghepa4 = "K"; }
            // Mode "X" produces PDFs, so no printer is asked for and prttxt stays empty.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult dr = printDialog1.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    prttxt = printDocument1.PrinterSettings.PrinterName;
                }
            }
            DataTable gr = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref gr, gr_lke);
            string sl_nhan = so_in.Value.ToString();
            // As in bill_ghep, the warning does not return. Every later loop is then empty.
            if (gr.Rows.Count == 0) { MessageBox.Show("Chưa chọn bưu phẩm!"); }
            // Some template choices in mau_in turn baoc on. This sends those units into the
            // per-record branch below and not the two-up branch.
            if ((data1.ma_dvi == "300") & (mau_in.SelectedIndex == 0)) baoc = "C";
            if ((data1.ma_dvi == "500") & (mau_in.SelectedIndex == 1)) baoc = "C";
            if ((data1.ma_dvi == "650") & (mau_in.SelectedIndex == 0)) baoc = "C";
            // & binds tighter than |, so this reads as (unit is none of the nine listed codes) OR
            // baoc is "C". For example, unit 650 with template 0 has baoc "C" and takes this
            // branch. Unit 650 with template 1 goes to the two-up branch.
            if ((data1.ma_dvi != "490") & (data1.ma_dvi != "740") & (data1.ma_dvi != "741") & (data1.ma_dvi != "743") &
                (data1.ma_dvi != "300") & (data1.ma_dvi != "930") & (data1.ma_dvi != "920") & (data1.ma_dvi != "520") &
                (data1.ma_dvi != "650") | baoc == "C")
            {
                // Units 200 and 740 in mode "X" fetch every selected record in one call, not one
                // call per row.
                if (((data1.ma_dvi == "200") || (data1.ma_dvi == "740")) && (b_kieu == "X"))
                {
                    // The progress bar is set up but kept hidden.
                    progressBar1.Visible = false;
                    progressBar1.Maximum = 100;
                    progressBar1.Step = 1;
                    DataTable dtgr = gr.Copy();
                    // The copy of gr is processed by bang.P_BO_COT with the so_id column name. It
                    // is then made into XML by bang.bang_xml, with table name "bp".
                    // CPN_PHIEU_THU_DS gets that XML as its only parameter.
                    bang.P_BO_COT(ref dtgr, new string[] { "so_id" }, 1);
                    dtgr.TableName = "bp";
                    string xmltt = bang.bang_xml(dtgr);
                    object[] plkebuu = new object[] { xmltt };
                    string pec = "CPN_PHIEU_THU_DS";
                    DataTable test = dbsql.Fdt_LKE(plkebuu, pec);
                    test.TableName = "TSO";
                    string tenbc = "phieu_thu";
                    try { DataTable kieu = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC"); tenbc = kieu.Rows[0]["ten_bc"].ToString(); }
                    catch { }
                    // One report per returned row. Clone copies only the schema, so each dsa holds
                    // a single-row TSO table.
                    for (int i = 0; i < test.Rows.Count; i++)
                    {
                        string so_hieu = test.Rows[i]["so_hieu"].ToString();
                        string so_id = gr.Rows[i]["so_id"].ToString();
                        dt = test.Clone();
                        var row = test.Rows[i];
                        dt.Rows.Add(row.ItemArray);
                        dt.TableName = "TSO";
                        DataSet dsa = new DataSet();
                        dsa.Tables.Add(dt.Copy());

                        // The path goes into lstdf for the merge at the end of the method. It uses
                        // the same tenbc and so_hieu passed to BC_KT_PDF. These units use the
                        // "_ghep_" file name.
                        if ((data1.ma_dvi == "200") || (data1.ma_dvi == "330") || (data1.ma_dvi == "743") || (data1.ma_dvi == "740"))
                        {
                            lstdf.Add("C:\\PDF\\" + tenbc + "_ghep_" + so_hieu + ".pdf");
                        }
                        else
                        {
                            lstdf.Add("C:\\PDF\\" + tenbc + "_" + so_hieu + ".pdf");
                        }
                        // The "_ghep" report variant pairs with the "_ghep_" file names above.
                        // "1000" is passed as the mode in both cases.
                        if ((data1.ma_dvi == "330") || (data1.ma_dvi == "200") || (data1.ma_dvi == "743") || (data1.ma_dvi == "740"))
                        {
                            BC_KT_PDF BC_KT_PDF = new BC_KT_PDF(dsa, tenbc + "_ghep.rpt", "1000", prttxt, so_hieu);
                        }
                        else
                        {
                            BC_KT_PDF BC_KT_PDF = new BC_KT_PDF(dsa, tenbc + ".rpt", "1000", prttxt, so_hieu);
                        }
                    }
                }
                else
                {
                    // Per-record path: one CPN_PHIEU_THU fetch and one report for each selected
                    // row. Each row is wrapped in its own try, so a failing row is skipped.
                    for (int i = 0; i < gr.Rows.Count; i++)
                    {
                        try
                        {
                            string so_hieu = gr.Rows[i]["so_hieu"].ToString();
                            string so_id = gr.Rows[i]["so_id"].ToString();
                            object[] plke = new object[] { so_id };
                            string fff = "CPN_PHIEU_THU";
                            dt = dbsql.Fdt_LKE(plke, fff);
                            dt.TableName = "TSO";
                            // Same number-to-words conversion as in bill_a5, but only for unit 682
                            // here.
                            if (data1.ma_dvi == "682") { dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng"); }
                            DataSet dsa = new DataSet();
                            // For unit 540 with template 1, the invoice data comes from the grid's
                            // active row, not from row i. It is added to dsa before the receipt
                            // table, and only when CPN_INVOICE returns rows.
                            if ((data1.ma_dvi == "540") & (mau_in.SelectedIndex == 1))
                            {
                                try
                                {
                                    string so_id1 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] plke1 = new object[] { so_id1 };
                                    DataTable dtee1 = dbsql.Fdt_LKE(plke1, "CPN_INVOICE");
                                    if (dtee1.Rows.Count > 0) { dsa.Tables.Add(dtee1.Copy()); }
                                }
                                catch { }
                            }
                            // For unit 450, CPN_SK_XEM data is added to dsa ahead of the receipt
                            // table.
                            if (data1.ma_dvi == "450")
                            {
                                object[] plke1 = new object[] { so_id };
                                DataTable dtee0 = dbsql.Fdt_LKE(plke1, "CPN_SK_XEM");
                                dsa.Tables.Add(dtee0.Copy());
                            }
                            // For unit 631 with template 2, so_hieu and barcode take the phong
                            // value, with asterisks around it in the barcode. This happens before
                            // the copy into dsa, so the report sees it.
                            if (data1.ma_dvi == "631")
                            {
                                string cxx = mau_in.SelectedIndex.ToString();
                                if (cxx == "2")
                                {
                                    dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                    dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                }
                            }
                            // The receipt table is added last. For units without an extra table it
                            // is dsa.Tables[0], which the unit 210 code below depends on.
                            dsa.Tables.Add(dt.Copy());
                            string tenbc = "phieu_thu";
                            try { DataTable kieu = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC"); tenbc = kieu.Rows[0]["ten_bc"].ToString(); }
                            catch { }
                            // For these units, a template other than the first adds its index to
                            // the name. For example, index 2 turns "phieu_thu", or the looked-up
                            // name, into "phieu_thu_2".
                            if ((data1.ma_dvi == "101") || (data1.ma_dvi == "210") || (data1.ma_dvi == "540") || (data1.ma_dvi == "682") || (data1.ma_dvi == "500") || (data1.ma_dvi == "220"))
                            {
                                string cxx = mau_in.SelectedIndex.ToString();
                                if (cxx != "0") { tenbc = tenbc + "_" + cxx; }
                            }
                            // dsa already holds its copy of dt, so the edits here reach dt only.
                            // What matters for 631 is that any template other than 0 selects
                            // phieu_thu_631_1.
                            if (data1.ma_dvi == "631")
                            {
                                string cxx = mau_in.SelectedIndex.ToString();
                                if (cxx == "2")
                                {
                                    dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                    dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                }
                                if (cxx != "0") { tenbc = "phieu_thu_631_1"; }
                            }
                            // These units always use phieu_thu_250_1, whatever the lookup or
                            // template.
                            if ((data1.ma_dvi == "250") || (data1.ma_dvi == "251") || (data1.ma_dvi == "252") || (data1.ma_dvi == "253") || (data1.ma_dvi == "254") || (data1.ma_dvi == "255")) { tenbc = "phieu_thu_250_1"; }
                            if (b_kieu == "xem")
                            {
                                BC_KT f = new BC_KT(dsa, tenbc + ".rpt", "");
                                f.Show();
                            }
                            else
                            {
                                // Unit 210 counts the CPN_SK_XEM rows for the active grid row and
                                // prints that count in a so_kien column. Any exception skips
                                // printing this record.
                                if (data1.ma_dvi == "210")
                                {
                                    try
                                    {
                                        string so_id1 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] plke1 = new object[] { so_id1 };
                                        DataTable dtee1 = dbsql.Fdt_LKE(plke1, "CPN_SK_XEM");
                                        if (dtee1.Rows.Count > 0)
                                        {
                                            dsa.Tables[0].Columns.Add("so_kien");
                                            dsa.Tables[0].Rows[0]["so_kien"] = dtee1.Rows.Count;
                                            BC_KT_printname BC_KT_printname = new BC_KT_printname(dsa, tenbc + ".rpt", sl_nhan, prttxt);
                                        }
                                        else
                                        {
                                            // This compares case-sensitively against
                                            // "PHIEU_THU_210_1". Only that report name gets an
                                            // empty so_kien column when there are no rows.
                                            if (tenbc == "PHIEU_THU_210_1")
                                            {
                                                dsa.Tables[0].Columns.Add("so_kien");
                                                dsa.Tables[0].Rows[0]["so_kien"] = "";
                                            }
                                            BC_KT_printname BC_KT_printname = new BC_KT_printname(dsa, tenbc + ".rpt", sl_nhan, prttxt);
                                        }
                                    }
                                    catch
                                    { }
                                }
                                else
                                {
                                    // In mode "X", each record goes to a PDF named after its
                                    // so_hieu, and its path is kept for the merge. Units 200, 330
                                    // and 743 use the "_ghep" report and file names.
                                    if ((ghepa4 == "C") & (b_kieu == "X"))
                                    {
                                        if ((data1.ma_dvi == "200") || (data1.ma_dvi == "330") || (data1.ma_dvi == "743"))
                                        {
                                            lstdf.Add("C:\\PDF\\" + tenbc + "_ghep_" + so_hieu + ".pdf");
                                        }
                                        else
                                        {
                                            lstdf.Add("C:\\PDF\\" + tenbc + "_" + so_hieu + ".pdf");
                                        }
                                        if ((data1.ma_dvi == "330") || (data1.ma_dvi == "200") || (data1.ma_dvi == "743"))
                                        {
                                            BC_KT_PDF BC_KT_PDF = new BC_KT_PDF(dsa, tenbc + "_ghep.rpt", "1000", prttxt, so_hieu);
                                        }
                                        else
                                        {
                                            BC_KT_PDF BC_KT_PDF = new BC_KT_PDF(dsa, tenbc + ".rpt", "1000", prttxt, so_hieu);
                                        }
                                    }
                                    else
                                    {
                                        // Otherwise the record goes to the chosen printer, with
                                        // the so_in value passed as sl_nhan.
                                        BC_KT_printname BC_KT_printname = new BC_KT_printname(dsa, tenbc + ".rpt", sl_nhan, prttxt);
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
            else
            {
                // Unit 300 prints four records per report. Their columns are merged with suffixes
                // "_1", "_2" and "_3".
                if (data1.ma_dvi == "300")
                {
                    // gr is padded up to a multiple of four by copying its last row. For example,
                    // 5 rows give chkk 1, so three copies make 8. 6 rows give chkk 2, so two
                    // copies are added. 7 rows give chkk 3, so one copy is added.
                    int chkk = gr.Rows.Count % 4;
                    if (chkk == 3)
                    {
                        var rows = gr.Rows[gr.Rows.Count - 1];
                        gr.Rows.Add(rows.ItemArray);
                    }
                    if (chkk == 2)
                    {
                        var rows = gr.Rows[gr.Rows.Count - 1];
                        gr.Rows.Add(rows.ItemArray);
                        gr.Rows.Add(rows.ItemArray);
                    }
                    // rows is the real last row, not a copy. Its display fields are blanked in gr
                    // before the three copies are added, so the blanks show up in the copies too.
                    // so_id is kept, so every copy can still be fetched.
                    if (chkk == 1)
                    {
                        var rows = gr.Rows[gr.Rows.Count - 1];
                        rows["so_hieu"] = " ";
                        rows["dchi"] = " ";
                        rows["ma_kh"] = " ";
                        rows["loai_bp"] = " ";
                        rows["tinh"] = " ";
                        rows["kluong"] = " ";
                        rows["cod"] = " ";
                        gr.Rows.Add(rows.ItemArray);
                        gr.Rows.Add(rows.ItemArray);
                        gr.Rows.Add(rows.ItemArray);
                    }
                    // Groups of four: the body adds 3 to i and the loop adds 1. Rows i+1 to i+3
                    // fill the suffixed columns.
                    for (int i = 0; i < gr.Rows.Count; i++)
                    {
                        try
                        {
                            string so_id = gr.Rows[i]["so_id"].ToString();
                            object[] plke = new object[] { so_id };
                            dt = dbsql.Fdt_LKE(plke, "CPN_PHIEU_THU_300");
                            if ((i + 1) < gr.Rows.Count)
                            {
                                string so_idd = gr.Rows[i + 1]["so_id"].ToString();
                                object[] plke2 = new object[] { so_idd };
                                dte = dbsql.Fdt_LKE(plke2, "CPN_PHIEU_THU_300");
                                // gr.Rows.Count equals i+4 only in the last group, since the count
                                // is now a multiple of four. The padding slots are blanked there.
                                // With chkk 1 that is slots "_1", "_2" and "_3". With chkk 2 it is
                                // "_2" and "_3". With chkk 3 it is "_3" only. For 6 real rows, the
                                // last group starts at i=4, and rows 6 and 7 become blank.
                                if ((gr.Rows.Count == (i + 4)) && ((chkk == 1)))
                                {
                                    dte.Rows[0]["so_hieu"] = " ";
                                    dte.Rows[0]["dchi"] = " ";
                                    dte.Rows[0]["ma_kh"] = " ";
                                    dte.Rows[0]["tinh_nhan"] = " ";
                                    dte.Rows[0]["kluong"] = "0";
                                    dte.Rows[0]["dchi_gui"] = " ";
                                    dte.Rows[0]["barcode"] = "";
                                    dte.Rows[0]["ghi_chu"] = "";
                                    dte.Rows[0]["ngay_ht"] = "";
                                    dte.Rows[0]["cod"] = "0";
                                    dte.Rows[0]["gio_gui"] = "";
                                    dte.Rows[0]["ten_nhan"] = "";
                                    dte.Rows[0]["dthoai_nhan"] = "";
                                }
                                // The suffix keeps the second record's columns apart before
                                // bang.P_THEM_COL adds them to dt. The later slots use "_2" and
                                // "_3".
                                for (int ir = 0; ir < dte.Columns.Count; ir++)
                                {
                                    bang.P_DOI_TENCOL(ref dte, dte.Columns[ir].ColumnName.ToString(), dte.Columns[ir].ColumnName.ToString() + "_1");
                                }
                                bang.P_THEM_COL(ref dt, dte, 0);
                            }
                            if ((i + 2) < gr.Rows.Count)
                            {
                                string so_idd1 = gr.Rows[i + 2]["so_id"].ToString();
                                object[] plke21 = new object[] { so_idd1 };
                                dtee = dbsql.Fdt_LKE(plke21, "CPN_PHIEU_THU_300");
                                if ((gr.Rows.Count == (i + 4)) && ((chkk == 1) || (chkk == 2)))
                                {
                                    dtee.Rows[0]["so_hieu"] = " ";
                                    dtee.Rows[0]["dchi"] = " ";
                                    dtee.Rows[0]["ma_kh"] = " ";
                                    dtee.Rows[0]["tinh_nhan"] = " ";
                                    dtee.Rows[0]["kluong"] = "0";
                                    dtee.Rows[0]["dchi_gui"] = " ";
                                    dtee.Rows[0]["barcode"] = "";
                                    dtee.Rows[0]["ghi_chu"] = "";
                                    dtee.Rows[0]["ngay_ht"] = "";
                                    dtee.Rows[0]["cod"] = "0";
                                    dtee.Rows[0]["gio_gui"] = "";
                                    dtee.Rows[0]["ten_nhan"] = "";
                                    dtee.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int ir = 0; ir < dtee.Columns.Count; ir++)
                                {
                                    bang.P_DOI_TENCOL(ref dtee, dtee.Columns[ir].ColumnName.ToString(), dtee.Columns[ir].ColumnName.ToString() + "_2");
                                }
                                bang.P_THEM_COL(ref dt, dtee, 0);
                            }
                            if ((i + 3) < gr.Rows.Count)
                            {
                                string so_iddd = gr.Rows[i + 3]["so_id"].ToString();
                                object[] plkeee = new object[] { so_iddd };
                                dteee = dbsql.Fdt_LKE(plkeee, "CPN_PHIEU_THU_300");
                                if ((gr.Rows.Count == (i + 4)) && ((chkk == 3) || (chkk == 2) || (chkk == 1)))
                                {
                                    dteee.Rows[0]["so_hieu"] = " ";
                                    dteee.Rows[0]["dchi"] = " ";
                                    dteee.Rows[0]["ma_kh"] = " ";
                                    dteee.Rows[0]["tinh_nhan"] = " ";
                                    dteee.Rows[0]["kluong"] = "0";
                                    dteee.Rows[0]["dchi_gui"] = " ";
                                    dteee.Rows[0]["barcode"] = "";
                                    dteee.Rows[0]["ghi_chu"] = "";
                                    dteee.Rows[0]["ngay_ht"] = "";
                                    dteee.Rows[0]["cod"] = "0";
                                    dteee.Rows[0]["gio_gui"] = "";
                                    dteee.Rows[0]["ten_nhan"] = "";
                                    dteee.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int ir = 0; ir < dteee.Columns.Count; ir++)
                                {
                                    bang.P_DOI_TENCOL(ref dteee, dteee.Columns[ir].ColumnName.ToString(), dteee.Columns[ir].ColumnName.ToString() + "_3");
                                }
                                bang.P_THEM_COL(ref dt, dteee, 0);
                            }
                            // Moves past the three rows already merged into this report.
                            i = i + 3;
                            dt.TableName = "TSO";
                            DataSet dss = new DataSet();
                            dss.Tables.Add(dt.Copy());
                            // Unit 300 gets phieu_thu_300_2 unless the PHIEU_THU_2 lookup below
                            // returns a name.
                            string tenbc = "phieu_thu_490";
                            if (data1.ma_dvi == "490") { tenbc = "phieu_thu_490"; }
                            else if (data1.ma_dvi == "740") { tenbc = "phieu_thu_740"; }
                            else if (data1.ma_dvi == "741") { tenbc = "phieu_thu_741"; }
                            else if (data1.ma_dvi == "743") { tenbc = "phieu_thu_743"; }
                            else if (data1.ma_dvi == "300") { tenbc = "phieu_thu_300_2"; }
                            try { DataTable kieu = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC"); tenbc = kieu.Rows[0]["ten_bc"].ToString(); }
                            catch { }
                            if (b_kieu == "xem")
                            {
                                BC_KT f = new BC_KT(dss, tenbc + ".rpt", "");
                                f.Show();
                            }
                            else
                            {
                                BC_KT f = new BC_KT(dss, tenbc + ".rpt", "1");
                            }
                        }
                        catch (Exception ex) { }
                    }
                }
                else
                {
                    // The other listed units print two-up, the same way as bill_ghep. On an odd
                    // count the last row is paired with itself.
                    for (int i = 0; i < gr.Rows.Count; i++)
                    {
                        try
                        {
                            string so_id = gr.Rows[i]["so_id"].ToString();
                            object[] plke = new object[] { so_id };
                            dt = dbsql.Fdt_LKE(plke, "CPN_PHIEU_THU");
                            if ((i + 1) < gr.Rows.Count)
                            {
                                string so_idd = gr.Rows[i + 1]["so_id"].ToString();
                                object[] plkee = new object[] { so_idd };
                                dte = dbsql.Fdt_LKE(plkee, "CPN_PHIEU_THU");
                                for (int ir = 0; ir < dt.Columns.Count; ir++)
                                {
                                    bang.P_DOI_TENCOL(ref dte, dte.Columns[ir].ColumnName.ToString(), dte.Columns[ir].ColumnName.ToString() + "_1");
                                }
                                i = i + 1;
                                bang.P_THEM_COL(ref dt, dte, 0);
                            }
                            else
                            {
                                string so_iddd = gr.Rows[i]["so_id"].ToString();
                                object[] plkeee = new object[] { so_iddd };
                                dte = dbsql.Fdt_LKE(plkeee, "CPN_PHIEU_THU");
                                for (int ir = 0; ir < dt.Columns.Count; ir++)
                                {
                                    bang.P_DOI_TENCOL(ref dte, dte.Columns[ir].ColumnName.ToString(), dte.Columns[ir].ColumnName.ToString() + "_1");
                                }
                                i = i + 1;
                                bang.P_THEM_COL(ref dt, dte, 0);
                            }
                            dt.TableName = "TSO";
                            DataSet dss = new DataSet();
                            dss.Tables.Add(dt.Copy());
                            // Units 920 and 930 have no rule of their own and keep phieu_thu_490
                            // unless the lookup gives a name.
                            string tenbc = "phieu_thu_490";
                            if (data1.ma_dvi == "490") { tenbc = "phieu_thu_490"; }
                            else if (data1.ma_dvi == "740") { tenbc = "phieu_thu_740"; }
                            else if (data1.ma_dvi == "741") { tenbc = "phieu_thu_741"; }
                            else if (data1.ma_dvi == "743") { tenbc = "phieu_thu_743"; }
                            else if (data1.ma_dvi == "520") { tenbc = "phieu_thu_520"; }
                            else if (data1.ma_dvi == "650") { tenbc = "phieu_thu_650_1"; }
                            try { DataTable kieu = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC"); tenbc = kieu.Rows[0]["ten_bc"].ToString(); }
                            catch { }
                            if (b_kieu == "xem")
                            {
                                BC_KT f = new BC_KT(dss, tenbc + ".rpt", "");
                                f.Show();
                            }
                            else
                            {
                                BC_KT f = new BC_KT(dss, tenbc + ".rpt", "1");
                            }
                        }
                        catch (Exception ex) { }
                    }
                }
            }
            // This runs only in mode "X", after every PDF path has been collected in lstdf.
            if ((ghepa4 == "C") & (b_kieu == "X"))
            {
                // Unit 330 merges with "giong". Other ghepa5 units, such as 631, use "khac". Both
                // merges use A4.
                if (ghepa5 == "C")
                {
                    if ((data1.ma_dvi == "330"))
                    {
                        lenh.ghep_PDF(lstdf, "C:\\PDF" + "\\" + "bill_ghep.pdf", "A4", "giong");
                    }
                    else { lenh.ghep_PDF(lstdf, "C:\\PDF" + "\\" + "bill_ghep.pdf", "A4", "khac"); }
                }
                // This writes the same bill_ghep.pdf as the A4 merge. When both flags are "C", the
                // A5 result is the one left on disk.
                if (baoc == "C") { lenh.ghep_PDF(lstdf, "C:\\PDF" + "\\" + "bill_ghep.pdf", "A5", "khac"); }
                // The merged file is opened with Process.Start. That happens even when neither
                // ghepa5 nor baoc caused a merge.
                if (b_kieu == "X")
                {
                    Process.Start("C:\\PDF" + "\\" + "bill_ghep.pdf");
                }
                else { lenh.PrintPDF("C:\\PDF" + "\\" + "bill_ghep.pdf", prttxt); }
            }
        }
    }
}
