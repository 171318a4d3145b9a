/*
 * Prints, previews or exports receipts for the items selected in the gr_lke grid. The layout is
 * chosen from the user's unit code fm_nsd.ma_dvi, the mode string b_kieu and the mau_in selection.
 * bill_a5_ttiep first sets flags and a printer name, then takes exactly one branch of an
 * if/else-if chain: one receipt per item, one batch fetch through CPN_PHIEU_THU_DS, or sheets that
 * pack two, four or eight items into one wide row by fetching each item and suffixing its column
 * names. Every branch but one lets the PBP_KIEU_BC lookup replace its template name, and each
 * hands a DataSet holding a table named TSO to BC_KT, BC_KT_printname or BC_KT_PDF. In "X" mode
 * the PDF paths collected on the way go to lenh.ghep_PDF, and C:\PDF\bill_ghep.pdf is then opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Deployment.Application;
using Cthuvien;
using System.Data.OracleClient;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300 : fnhap
    {

        #region BILL
        // in biên lai
        private void bill_a5_ttiep(string b_kieu)
        {
            // fm_nsd supplies ma_dvi, the unit code that drives nearly every choice in this
            // method. Every test against it is an exact, case-sensitive string comparison, so a
            // code with extra spaces or different digits matches none of the listed values and is
            // treated as an unlisted unit.
            se.se_nsd fm_nsd = se.Fse_KTRA();
            // dt3 to dt10 are declared once and reassigned by whichever branch runs. dt3 is always
            // the table that reaches the report. On multi-item sheets, dt4 to dt10 hold the
            // following items before they are combined into dt3.
            DataTable dt3 = new DataTable();
            DataTable dt4 = new DataTable();
            DataTable dt5 = new DataTable();
            DataTable dt6 = new DataTable();
            DataTable dt7 = new DataTable();
            DataTable dt8 = new DataTable();
            DataTable dt9 = new DataTable();
            DataTable dt10 = new DataTable();
            // Holds one PDF path per exported item, in selection order. It is filled only on the
            // BC_KT_PDF paths of the first branch, and it is the input list for lenh.ghep_PDF at
            // the end of the method.
            List<string> filepath = new List<string>();
            // Stays empty unless the print dialog below is confirmed. It is passed as the printer
            // name to BC_KT_printname and BC_KT_PDF, and to lenh.PrintPDF.
            string tenmay = "";
            // "C"/"K" switches. cbc gates per-item PDF export and the final merge. cbc_A4 and
            // cbc_A5 choose which page size or sizes lenh.ghep_PDF is called with, and cbc_A5 also
            // takes part in the routing test further down.
            string cbc = "K";
            string cbc_A4 = "K";
            string cbc_A5 = "K";
            // Units 330 and 631 ask for an A4 merge. The value given to cbc here does not last,
            // because cbc is reassigned from b_kieu alone a few lines below.
            if (fm_nsd.ma_dvi == "330" || fm_nsd.ma_dvi == "631")
            {
                cbc = "C";
                cbc_A4 = "C";
            }
            // Units 200, 743 and 740 ask for an A5 merge, but only in "X" mode. The
            // non-short-circuit & evaluates both comparisons, which has no side effects here.
            if ((fm_nsd.ma_dvi == "200" || fm_nsd.ma_dvi == "743" || fm_nsd.ma_dvi == "740") & b_kieu == "X")
            {
                cbc = "C";
                cbc_A5 = "C";
            }
            // After this if/else, cbc is "C" exactly when b_kieu is "X", whatever the unit checks
            // above set it to.
            if (b_kieu == "X")
            {
                cbc = "C";
            }
            else
            {
                cbc = "K";
            }
            // A printer is chosen only outside "X" mode, so "X" runs never show a dialog and pass
            // an empty tenmay to BC_KT_PDF. Unit 990 in preview mode "xem" also skips the dialog.
            // If the user cancels, tenmay stays empty and the method still goes on to print.
            if (b_kieu != "X")
            {
                if (fm_nsd.ma_dvi == "990" & b_kieu == "xem")
                {
                }
                else
                {
                    // Attaching printDocument1 lets the dialog edit its PrinterSettings, and the
                    // chosen name is read back from there.
                    printDialog1.Document = printDocument1;
                    DialogResult result = printDialog1.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        tenmay = printDocument1.PrinterSettings.PrinterName;
                    }
                }
            }
            // Unit 990 asks for an A5 merge whatever the mode or layout. This happens before the
            // routing test, which also reads cbc_A5.
            if (fm_nsd.ma_dvi == "990")
            {
                cbc_A5 = "C";
            }
            
            // tdt is built from gr_lke through grid2. Every branch reads at least so_id from its
            // rows, and the per-item paths also read so_hieu. The padding code further down adds
            // rows to tdt and may blank fields in it.
            DataTable tdt = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref tdt, gr_lke);
            // The copy count is read once here. Only the BC_KT_printname calls receive it.
            string so_ban_in = so_in.Value.ToString();
            // The message does not end the method. With zero rows every loop below makes no
            // passes, and the padding checks see a remainder of 0. In "X" mode the final merge is
            // still reached, with an empty filepath list.
            if (tdt.Rows.Count == 0) MessageBox.Show("Chưa chọn bưu phẩm!");

            // These unit/layout pairs set cbc_A5 to "C". That affects the merge page size, and at
            // the next test it also sends a unit from the exclusion list into the first branch.
            // Example: unit 300 with layout index 0 sets cbc_A5, so it takes the per-item first
            // branch even though 300 is listed below.
            if ((fm_nsd.ma_dvi == "300" || fm_nsd.ma_dvi == "301") && mau_in.SelectedIndex == 0) cbc_A5 = "C";
            if (fm_nsd.ma_dvi == "500" && mau_in.SelectedIndex == 1) cbc_A5 = "C";
            if (fm_nsd.ma_dvi == "650" && mau_in.SelectedIndex == 0) cbc_A5 = "C";
            // Routing test: units outside this list, and any unit whose cbc_A5 is now "C", take
            // the first branch. A listed unit otherwise falls to the else-if chain, which checks
            // unit and mau_in index in order and takes the first match, ending in a two-per-sheet
            // default.
            if ((fm_nsd.ma_dvi != "490" && fm_nsd.ma_dvi != "740" && fm_nsd.ma_dvi != "741" && fm_nsd.ma_dvi != "743" && fm_nsd.ma_dvi != "300" && fm_nsd.ma_dvi != "930" && fm_nsd.ma_dvi != "920" && fm_nsd.ma_dvi != "520" && fm_nsd.ma_dvi != "650" && fm_nsd.ma_dvi != "990") || cbc_A5 == "C")
            {
                // Batch path for units 200 and 740 in "X" mode. The _ghep tests inside the loop
                // list 200 and 740, so in this branch both the PDF path and the report always use
                // the _ghep names.
                if ((fm_nsd.ma_dvi == "200" || fm_nsd.ma_dvi == "740") & b_kieu == "X")
                {
                    progressBar1.Visible = false;
                    progressBar1.Maximum = 100;
                    progressBar1.Step = 1;
                    // dt is a copy, so whatever bang.P_BO_COT does to it leaves tdt untouched. The
                    // loop below still indexes tdt.
                    DataTable dt = tdt.Copy();
                    bang.P_BO_COT(ref dt, new[] { "so_id" }, 1);
                    dt.TableName = "bp";
                    // All selected items go to CPN_PHIEU_THU_DS in one call, as XML built from the
                    // table renamed "bp". The other branches instead query once per item.
                    string bxml = bang.bang_xml(dt);
                    object[] tsql = { bxml };
                    string PRO = "CPN_PHIEU_THU_DS";
                    DataTable dthist = dbsql.Fdt_LKE(tsql, PRO);
                    dthist.TableName = "TSO";
                    // The default template name is kept if the lookup below fails.
                    string _template = "phieu_thu";
                    try
                    {
                        // The PBP_KIEU_BC lookup with key "PHIEU_THU" can replace the template
                        // with the ten_bc value of its first row. An empty result makes Rows[0]
                        // throw, the empty catch absorbs it, and "phieu_thu" stays.
                        DataTable dttemp = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        _template = (dttemp.Rows[0]["ten_bc"].ToString());
                    }
                    catch
                    {
                    }
                    // Produces one PDF report per row returned by the batch call. Each row is put
                    // alone into a TSO table so that BC_KT_PDF gets one receipt at a time. This
                    // loop has no try of its own.
                    for (int i = 0; i < dthist.Rows.Count; i++)
                    {
                        string so_hieu = dthist.Rows[i]["so_hieu"].ToString();
                        string sov_id = tdt.Rows[i]["so_id"].ToString();
                        // Clone copies only the schema. The single row is then added from the
                        // source row's ItemArray, and the DataSet gets a further copy of that
                        // table.
                        dt3 = dthist.Clone();
                        DataRow r = dthist.Rows[i];
                        dt3.Rows.Add(r.ItemArray);
                        dt3.TableName = "TSO";
                        DataSet tds = new DataSet();
                        tds.Tables.Add(dt3.Copy());
                        if (fm_nsd.ma_dvi == "200" || fm_nsd.ma_dvi == "330" || fm_nsd.ma_dvi == "743" || fm_nsd.ma_dvi == "740")
                        {
                            // The path recorded here and the report chosen just below follow the
                            // same _ghep test and must be kept in step when units are added.
                            // Example: template "phieu_thu" and so_hieu "A1" give
                            // C:\PDF\phieu_thu_ghep_A1.pdf and phieu_thu_ghep.rpt.
                            filepath.Add(@"C:\PDF\" + _template + "_ghep_" + so_hieu + ".pdf");
                        }
                        else
                        {
                            filepath.Add(@"C:\PDF\" + _template + "_" + so_hieu + ".pdf");
                        }
                        if (fm_nsd.ma_dvi == "330" || fm_nsd.ma_dvi == "200" || fm_nsd.ma_dvi == "743" || fm_nsd.ma_dvi == "740")
                        {
                            // The BC_KT_PDF instance is not kept. Its constructor receives the
                            // one-row DataSet, the report file name, "1000", the printer name and
                            // so_hieu.
                            BC_KT_PDF fnhap = new BC_KT_PDF(tds, _template + "_ghep.rpt", "1000", tenmay, so_hieu);
                        }
                        else
                        {
                            BC_KT_PDF fnhap = new BC_KT_PDF(tds, _template + ".rpt", "1000", tenmay, so_hieu);
                        }
                    }
                }
                else
                {
                    // Per-item branch: one CPN_PHIEU_THU query and one report per selected row.
                    // Each pass has its own try, so a row that throws is skipped and sotc still
                    // advances to the next row.
                    int sotc = 0;
                    while (sotc < tdt.Rows.Count)
                    {
                        try
                        {
                            string so_hieu = tdt.Rows[sotc]["so_hieu"].ToString();
                            string sov_id = tdt.Rows[sotc]["so_id"].ToString();
                            object[] tsql = { sov_id };
                            string PRO = "CPN_PHIEU_THU";
                            // Row 0 of dt3 holds this item's receipt data. Later steps read and
                            // write row 0 only, so an empty result throws and the item is skipped.
                            dt3 = dbsql.Fdt_LKE(tsql, PRO);
                            dt3.TableName = "TSO";
                            if (fm_nsd.ma_dvi == "682")
                            {
                                // For unit 682, the tien_chu value is passed through
                                // chuyen.Fs_SO_CHU with "VND" and "đồng", and the result is
                                // written back into the same cell before the report gets the data.
                                dt3.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt3.Rows[0]["tien_chu"].ToString(), "đồng");
                            }

                            // ds1 receives any extra tables before the TSO table. For units 540
                            // and 450, TSO is therefore not Tables[0].
                            DataSet ds1 = new DataSet();
                            if ((fm_nsd.ma_dvi == "540" & mau_in.SelectedIndex == 1))
                            {
                                try
                                {
                                    // so_id comes from gr_lke.ActiveRow rather than from row sotc
                                    // of tdt. If there is no active row, the access throws, the
                                    // inner catch absorbs it, and ds1 has no CPN_INVOICE table.
                                    string so_id1 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] tsql1 = { so_id1 };
                                    DataTable dt31 = dbsql.Fdt_LKE(tsql1, "CPN_INVOICE");
                                    // The invoice table is added only when the query returns at
                                    // least one row.
                                    if (dt31.Rows.Count > 0)
                                    {
                                        ds1.Tables.Add(dt31.Copy());
                                    }
                                }
                                catch
                                {
                                }
                            }
                            // Unit 450 adds the CPN_SK_XEM result for this item without checking
                            // its row count. A failure in this query abandons the whole pass
                            // through the outer catch.
                            if (fm_nsd.ma_dvi == "450")
                            {
                                object[] tsql2 = { sov_id };
                                DataTable dt41 = dbsql.Fdt_LKE(tsql2, "CPN_SK_XEM");
                                ds1.Tables.Add(dt41.Copy());
                            }
                            if (fm_nsd.ma_dvi == "631")
                            {
                                // For unit 631 with layout index 2, so_hieu is replaced by phong
                                // and barcode becomes phong wrapped in asterisks. This happens
                                // before dt3 is copied into ds1. Example: phong "P12" gives
                                // barcode "*P12*".
                                string in_ma = mau_in.SelectedIndex.ToString();
                                if (in_ma == "2")
                                {
                                    dt3.Rows[0]["so_hieu"] = dt3.Rows[0]["phong"].ToString();
                                    dt3.Rows[0]["barcode"] = "*" + dt3.Rows[0]["phong"].ToString() + "*";
                                }
                            }
                            // ds1 gets a copy, so changes made to dt3 after this line do not reach
                            // the report.
                            ds1.Tables.Add(dt3.Copy());
                            string _template = "phieu_thu";
                            // This is the same PBP_KIEU_BC lookup as in the batch path, repeated
                            // on every pass. Its result can still be overridden by the unit rules
                            // that follow.
                            try
                            {
                                DataTable dttemp = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                _template = (dttemp.Rows[0]["ten_bc"].ToString());
                            }
                            catch
                            {
                            }
                            // For these units, a non-zero layout index is appended to the template
                            // name. Example: the lookup fails and index 2 is selected, giving
                            // "phieu_thu_2" and report phieu_thu_2.rpt. Index 0 keeps the plain
                            // name.
                            if (fm_nsd.ma_dvi == "101" || fm_nsd.ma_dvi == "210" || fm_nsd.ma_dvi == "540" || fm_nsd.ma_dvi == "682" || fm_nsd.ma_dvi == "500" || fm_nsd.ma_dvi == "220")
                            {
                                string in_ma = mau_in.SelectedIndex.ToString();
                                if (in_ma != "0")
                                {
                                    _template = _template + "_" + in_ma;
                                }
                            }
                            // For unit 631, any non-zero layout index replaces the template with
                            // phieu_thu_631_1 and discards the lookup result.
                            if (fm_nsd.ma_dvi == "631")
                            {
                                string in_ma = mau_in.SelectedIndex.ToString();
                                if (in_ma == "2")
                                {
                                    dt3.Rows[0]["so_hieu"] = dt3.Rows[0]["phong"].ToString();
                                    dt3.Rows[0]["barcode"] = "*" + dt3.Rows[0]["phong"].ToString() + "*";
                                }
                                if (in_ma != "0")
                                {
                                    _template = "phieu_thu_631_1";
                                }
                            }
                            // Units 250 to 255 always use phieu_thu_250_1, whatever the lookup or
                            // the layout index.
                            if (fm_nsd.ma_dvi == "250" || fm_nsd.ma_dvi == "251" || fm_nsd.ma_dvi == "252" || fm_nsd.ma_dvi == "253" || fm_nsd.ma_dvi == "254" || fm_nsd.ma_dvi == "255")
                            {
                                _template = "phieu_thu_250_1";
                            }
                            // "xem" opens one BC_KT window per item with Show and passes no
                            // printer name or copy count. Every other mode prints or exports.
                            if (b_kieu == "xem")
                            {
                                BC_KT rep = new BC_KT(ds1, _template + ".rpt", "");
                                rep.Show();
                            }
                            else
                            {
                                // Unit 210 prints with a so_kien column on Tables[0]. Its value is
                                // the CPN_SK_XEM row count for the grid's active row, or an empty
                                // string when there are no rows and the template is exactly
                                // "PHIEU_THU_210_1". Any exception skips the print for that item.
                                if (fm_nsd.ma_dvi == "210")
                                {
                                    try
                                    {
                                        string so_id1 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] tsql1 = { so_id1 };
                                        DataTable dt41 = dbsql.Fdt_LKE(tsql1, "CPN_SK_XEM");
                                        if (dt41.Rows.Count > 0)
                                        {
                                            // Columns.Add with only a name creates a string
                                            // column, so the count is stored as text. A table that
                                            // already has a so_kien column makes Add throw
                                            // DuplicateNameException, which the catch absorbs.
                                            ds1.Tables[0].Columns.Add("so_kien");
                                            ds1.Tables[0].Rows[0]["so_kien"] = dt41.Rows.Count;
                                            BC_KT_printname rep = new BC_KT_printname(ds1, _template + ".rpt", so_ban_in, tenmay);
                                        }
                                        else
                                        {
                                            // The comparison is case-sensitive. A template name
                                            // that differs only in letter case gets no so_kien
                                            // column on this path.
                                            if (_template == "PHIEU_THU_210_1")
                                            {
                                                ds1.Tables[0].Columns.Add("so_kien");
                                                ds1.Tables[0].Rows[0]["so_kien"] = "";
                                            }
                                            BC_KT_printname rep = new BC_KT_printname(ds1, _template + ".rpt", so_ban_in, tenmay);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                {
                                    // Outside unit 210, an "X" run exports each item to PDF and
                                    // records its path for the merge, and any other mode prints
                                    // through BC_KT_printname. Unit 740 in "X" mode never arrives
                                    // here because it took the batch path.
                                    if (cbc == "C" & b_kieu == "X")
                                    {
                                        if (fm_nsd.ma_dvi == "200" || fm_nsd.ma_dvi == "330" || fm_nsd.ma_dvi == "743")
                                        {
                                            // Units 200, 330 and 743 use the _ghep path and
                                            // report. The path and report tests must keep listing
                                            // the same units so that each recorded path follows
                                            // the report choice.
                                            filepath.Add(@"C:\PDF\" + _template + "_ghep_" + so_hieu + ".pdf");
                                        }
                                        else
                                        {
                                            filepath.Add(@"C:\PDF\" + _template + "_" + so_hieu + ".pdf");
                                        }
                                        if (fm_nsd.ma_dvi == "330" || fm_nsd.ma_dvi == "200" || fm_nsd.ma_dvi == "743")
                                        {
                                            BC_KT_PDF fnhap = new BC_KT_PDF(ds1, _template + "_ghep.rpt", "1000", tenmay, so_hieu);
                                        }
                                        else
                                        {
                                            BC_KT_PDF fnhap = new BC_KT_PDF(ds1, _template + ".rpt", "1000", tenmay, so_hieu);
                                        }
                                    }
                                    else
                                    {
                                        // The item goes to the printer chosen in the dialog, using
                                        // the copy count from so_in.
                                        BC_KT_printname rep = new BC_KT_printname(ds1, _template + ".rpt", so_ban_in, tenmay);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        // The step sits after the catch, so every row gets exactly one attempt
                        // even when its pass throws.
                        sotc += 1;
                    }
                }
            }
            else if ((fm_nsd.ma_dvi == "300" || fm_nsd.ma_dvi == "990" || fm_nsd.ma_dvi == "301") && mau_in.SelectedIndex == 3)
            {
                int sotc = 0;
                while (sotc < tdt.Rows.Count)
                {
                    try
                    {
                        string sov_id = tdt.Rows[sotc]["so_id"].ToString();
                        object[] tsql = { sov_id };
                        dt3 = dbsql.Fdt_LKE(tsql, "CPN_PHIEU_THU_300");
                        dt3.TableName = "TSO";
                        DataSet ds = new DataSet();
                        ds.Tables.Add(dt3.Copy());
                        string _template = "phieu_thu_300_4";
                        // Units 300 and 301 keep phieu_thu_300_4, which is also the default. Unit
                        // 990 switches to phieu_thu_990_2.
                        if (fm_nsd.ma_dvi == "300" || fm_nsd.ma_dvi == "301")
                        {
                            _template = "phieu_thu_300_4";
                        }
                        else if (fm_nsd.ma_dvi == "990")
                        {
                            _template = "phieu_thu_990_2";
                        }
                        try
                        {
                            // Unlike the first branch, this lookup uses the key "PHIEU_THU_2".
                            // When it returns a row, its ten_bc replaces the unit-specific choice
                            // above.
                            DataTable dttemp = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            _template = (dttemp.Rows[0]["ten_bc"].ToString());
                        }
                        catch
                        {
                        }
                        // Preview calls Show. Otherwise BC_KT is constructed with "1" and is not
                        // shown, and no printer name or copy count is passed to it.
                        if (b_kieu == "xem")
                        {
                            BC_KT rep = new BC_KT(ds, _template + ".rpt", "");
                            rep.Show();
                        }
                        else
                        {
                            BC_KT rep = new BC_KT(ds, _template + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    sotc += 1;
                }
            }

            else if (fm_nsd.ma_dvi == "300" || fm_nsd.ma_dvi == "301")
            {
                // Layout index 4 for units 300 and 301: one item per report from
                // CPN_PHIEU_THU_300_1, with the fixed template phieu_thu_300_5 and no lookup. A
                // single try wraps the whole loop, so the first failing item stops every item
                // after it.
                if (mau_in.SelectedIndex == 4)
                {
                    try
                    {
                        for (int i = 0; i < tdt.Rows.Count; i++)
                        {
                            string sov_id = tdt.Rows[i]["so_id"].ToString();
                            object[] tsql = { sov_id };
                            dt3 = dbsql.Fdt_LKE(tsql, "CPN_PHIEU_THU_300_1");
                            dt3.TableName = "TSO";
                            DataSet ds = new DataSet();
                            ds.Tables.Add(dt3.Copy());
                            string _template = "phieu_thu_300_5";
                            if (b_kieu == "xem")
                            {
                                BC_KT rep = new BC_KT(ds, _template + ".rpt", "");
                                rep.Show();
                            }
                            else
                            {
                                BC_KT rep = new BC_KT(ds, _template + ".rpt", "1");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else
                {
                    // Four-per-sheet layout for units 300 and 301 with any layout index not
                    // handled above. tdt is padded to a multiple of four by repeating its last
                    // row. Examples: 7 rows (i5 = 3) get 1 copy, 6 rows get 2, 5 rows get 3, and 8
                    // rows get none, so each count becomes 8.
                    int i5 = tdt.Rows.Count % 4;
                    DataRow r;
                    if (i5 == 3)
                    {
                        r = tdt.Rows[tdt.Rows.Count - 1];
                        tdt.Rows.Add(r.ItemArray);
                    }
                    if (i5 == 2)
                    {
                        r = tdt.Rows[tdt.Rows.Count - 1];
                        tdt.Rows.Add(r.ItemArray);
                        tdt.Rows.Add(r.ItemArray);
                    }
                    if (i5 == 1)
                    {
                        // With one item left over, the last row's display columns are blanked in
                        // place before three copies are added. The copies therefore keep that
                        // row's so_id but carry blank fields. tdt must have all seven columns
                        // named here, and a missing one throws out of the method, since this runs
                        // outside any try.
                        r = tdt.Rows[tdt.Rows.Count - 1];
                        r["so_hieu"] = " ";
                        r["dchi"] = " ";
                        r["ma_kh"] = " ";
                        r["loai_bp"] = " ";
                        r["tinh"] = " ";
                        r["kluong"] = " ";
                        r["cod"] = " ";
                        tdt.Rows.Add(r.ItemArray);
                        tdt.Rows.Add(r.ItemArray);
                        tdt.Rows.Add(r.ItemArray);
                    }
                    // Each pass builds one sheet. dt3 holds slot 0, and up to three following rows
                    // are fetched into dt4 to dt6. Their columns are renamed with _1, _2 and _3
                    // and passed with dt3 to bang.P_THEM_COL, so one TSO table carries all four
                    // items.
                    int sotc = 0;
                    while (sotc < tdt.Rows.Count)
                    {
                        try
                        {
                            string sov_id = tdt.Rows[sotc]["so_id"].ToString();
                            object[] tsql1 = { sov_id };
                            dt3 = dbsql.Fdt_LKE(tsql1, "CPN_PHIEU_THU_300");
                            if (sotc + 1 < tdt.Rows.Count)
                            {
                                string sov_id1 = tdt.Rows[sotc + 1]["so_id"].ToString();
                                object[] tsql1_1 = { sov_id1 };
                                dt4 = dbsql.Fdt_LKE(tsql1_1, "CPN_PHIEU_THU_300");
                                // tdt.Rows.Count == sotc + 4 holds only on the last sheet. There,
                                // slots from position i5 onward are padding and are blanked: i5 =
                                // 1 blanks slots 1 to 3, i5 = 2 blanks slots 2 and 3, and i5 = 3
                                // blanks slot 3. Example: 5 items padded to 8 give a last sheet at
                                // sotc 4, with row 4 real. kluong and cod are set to "0", and the
                                // other fields to a space or an empty string.
                                if (tdt.Rows.Count == sotc + 4 & i5 == 1)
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
                                // The suffix keeps every column of dt4 distinct from dt3's own
                                // names and from the other slots' names before bang.P_THEM_COL
                                // combines them. The loop runs over dt4's own column count.
                                for (int i = 0; i < dt4.Columns.Count; i++)
                                {
                                    bang.P_DOI_TENCOL(ref dt4, dt4.Columns[i].ColumnName.ToString(), dt4.Columns[i].ColumnName.ToString() + "_1");
                                }
                                bang.P_THEM_COL(ref dt3, dt4, 0);
                            }
                            // Slot 2 is filled the same way as slot 1 and is blanked on the last
                            // sheet when one or two real items remain.
                            if (sotc + 2 < tdt.Rows.Count)
                            {
                                string sov_id2 = tdt.Rows[sotc + 2]["so_id"].ToString();
                                object[] tsql1_2 = { sov_id2 };
                                dt5 = dbsql.Fdt_LKE(tsql1_2, "CPN_PHIEU_THU_300");
                                if (tdt.Rows.Count == sotc + 4 & (i5 == 1 || i5 == 2))
                                {
                                    dt5.Rows[0]["so_hieu"] = " ";
                                    dt5.Rows[0]["dchi"] = " ";
                                    dt5.Rows[0]["ma_kh"] = " ";
                                    dt5.Rows[0]["tinh_nhan"] = " ";
                                    dt5.Rows[0]["kluong"] = "0";
                                    dt5.Rows[0]["dchi_gui"] = " ";
                                    dt5.Rows[0]["barcode"] = "";
                                    dt5.Rows[0]["ghi_chu"] = "";
                                    dt5.Rows[0]["ngay_ht"] = "";
                                    dt5.Rows[0]["cod"] = "0";
                                    dt5.Rows[0]["gio_gui"] = "";
                                    dt5.Rows[0]["ten_nhan"] = "";
                                    dt5.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int i = 0; i < dt5.Columns.Count; i++)
                                {
                                    bang.P_DOI_TENCOL(ref dt5, dt5.Columns[i].ColumnName.ToString(), dt5.Columns[i].ColumnName.ToString() + "_2");
                                }
                                bang.P_THEM_COL(ref dt3, dt5, 0);
                            }
                            // Slot 3 is blanked on the last sheet whenever padding exists, that
                            // is, for any non-zero i5.
                            if (sotc + 3 < tdt.Rows.Count)
                            {
                                string sov_id3 = tdt.Rows[sotc + 3]["so_id"].ToString();
                                object[] tsql1_3 = { sov_id3 };
                                dt6 = dbsql.Fdt_LKE(tsql1_3, "CPN_PHIEU_THU_300");
                                if (tdt.Rows.Count == sotc + 4 & (i5 == 3 || i5 == 2 || i5 == 1))
                                {
                                    dt6.Rows[0]["so_hieu"] = " ";
                                    dt6.Rows[0]["dchi"] = " ";
                                    dt6.Rows[0]["ma_kh"] = " ";
                                    dt6.Rows[0]["tinh_nhan"] = " ";
                                    dt6.Rows[0]["kluong"] = "0";
                                    dt6.Rows[0]["dchi_gui"] = " ";
                                    dt6.Rows[0]["barcode"] = "";
                                    dt6.Rows[0]["ghi_chu"] = "";
                                    dt6.Rows[0]["ngay_ht"] = "";
                                    dt6.Rows[0]["cod"] = "0";
                                    dt6.Rows[0]["gio_gui"] = "";
                                    dt6.Rows[0]["ten_nhan"] = "";
                                    dt6.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int i = 0; i < dt6.Columns.Count; i++)
                                {
                                    bang.P_DOI_TENCOL(ref dt6, dt6.Columns[i].ColumnName.ToString(), dt6.Columns[i].ColumnName.ToString() + "_3");
                                }
                                bang.P_THEM_COL(ref dt3, dt6, 0);
                            }
                            // sotc moves by 3 here and by 1 after the catch, which is 4 rows per
                            // sheet. If a step throws before this line, only the final +1 runs and
                            // the next sheet starts one row later.
                            sotc += 3;

                            dt3.TableName = "TSO";
                            DataSet ds = new DataSet();
                            ds.Tables.Add(dt3.Copy());
                            // Only units 300 and 301 reach this branch, so phieu_thu_300_2 is the
                            // name picked before the PHIEU_THU_2 lookup gets a chance to replace
                            // it.
                            string _template = "phieu_thu_490";
                            if (fm_nsd.ma_dvi == "490")
                            {
                                _template = "phieu_thu_490";
                            }
                            else if (fm_nsd.ma_dvi == "740")
                            {
                                _template = "phieu_thu_740";
                            }
                            else if (fm_nsd.ma_dvi == "741")
                            {
                                _template = "phieu_thu_741";
                            }
                            else if (fm_nsd.ma_dvi == "743")
                            {
                                _template = "phieu_thu_743";
                            }
                            else if (fm_nsd.ma_dvi == "300" || fm_nsd.ma_dvi == "301")
                            {
                                _template = "phieu_thu_300_2";
                            }
                            else if (fm_nsd.ma_dvi == "990")
                            {
                                _template = "phieu_thu_990_2";
                            }
                            try
                            {
                                DataTable dttemp = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                _template = (dttemp.Rows[0]["ten_bc"].ToString());
                            }
                            catch
                            {
                            }
                            // As in the other multi-item branches, "xem" shows one BC_KT window
                            // per sheet, and other modes construct BC_KT with "1".
                            if (b_kieu == "xem")
                            {
                                BC_KT rep = new BC_KT(ds, _template + ".rpt", "");
                                rep.Show();
                            }
                            else
                            {
                                BC_KT rep = new BC_KT(ds, _template + ".rpt", "1");
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        sotc += 1;
                    }
                }
            }
            else if (fm_nsd.ma_dvi == "990" & mau_in.SelectedIndex == 0)
            {
                // Same padding rule as above. Example: 9 rows give i5 = 1, so the ninth row is
                // blanked in place and copied three times, making 12 rows and three sheets.
                int i5 = tdt.Rows.Count % 4;
                DataRow r;
                if (i5 == 3)
                {
                    r = tdt.Rows[tdt.Rows.Count - 1];
                    tdt.Rows.Add(r.ItemArray);
                }
                if (i5 == 2)
                {
                    r = tdt.Rows[tdt.Rows.Count - 1];
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                }
                if (i5 == 1)
                {
                    r = tdt.Rows[tdt.Rows.Count - 1];
                    r["so_hieu"] = " ";
                    r["dchi"] = " ";
                    r["ma_kh"] = " ";
                    r["loai_bp"] = " ";
                    r["tinh"] = " ";
                    r["kluong"] = " ";
                    r["cod"] = " ";
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                }
                int sotc = 0;
                while (sotc < tdt.Rows.Count)
                {
                    try
                    {
                        string sov_id = tdt.Rows[sotc]["so_id"].ToString();
                        object[] tsql1 = { sov_id };
                        dt3 = dbsql.Fdt_LKE(tsql1, "CPN_PHIEU_THU_300");
                        if (sotc + 1 < tdt.Rows.Count)
                        {
                            string sov_id1 = tdt.Rows[sotc + 1]["so_id"].ToString();
                            object[] tsql1_1 = { sov_id1 };
                            dt4 = dbsql.Fdt_LKE(tsql1_1, "CPN_PHIEU_THU_300");
                            // On the last sheet, slot 1 is blanked only when one real item
                            // remains. quan_nhan is cleared together with the other fields.
                            if (tdt.Rows.Count == sotc + 4 & i5 == 1)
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
                                dt4.Rows[0]["quan_nhan"] = "";
                            }
                            for (int i = 0; i < dt4.Columns.Count; i++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[i].ColumnName.ToString(), dt4.Columns[i].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt3, dt4, 0);
                        }
                        if (sotc + 2 < tdt.Rows.Count)
                        {
                            string sov_id2 = tdt.Rows[sotc + 2]["so_id"].ToString();
                            object[] tsql1_2 = { sov_id2 };
                            dt5 = dbsql.Fdt_LKE(tsql1_2, "CPN_PHIEU_THU_300");
                            if (tdt.Rows.Count == sotc + 4 & (i5 == 1 || i5 == 2))
                            {
                                dt5.Rows[0]["so_hieu"] = " ";
                                dt5.Rows[0]["dchi"] = " ";
                                dt5.Rows[0]["ma_kh"] = " ";
                                dt5.Rows[0]["tinh_nhan"] = " ";
                                dt5.Rows[0]["kluong"] = "0";
                                dt5.Rows[0]["dchi_gui"] = " ";
                                dt5.Rows[0]["barcode"] = "";
                                dt5.Rows[0]["ghi_chu"] = "";
                                dt5.Rows[0]["ngay_ht"] = "";
                                dt5.Rows[0]["cod"] = "0";
                                dt5.Rows[0]["gio_gui"] = "";
                                dt5.Rows[0]["ten_nhan"] = "";
                                dt5.Rows[0]["dthoai_nhan"] = "";
                                dt5.Rows[0]["quan_nhan"] = "";
                            }
                            for (int i = 0; i < dt5.Columns.Count; i++)
                            {
                                bang.P_DOI_TENCOL(ref dt5, dt5.Columns[i].ColumnName.ToString(), dt5.Columns[i].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt3, dt5, 0);
                        }
                        if (sotc + 3 < tdt.Rows.Count)
                        {
                            string sov_id3 = tdt.Rows[sotc + 3]["so_id"].ToString();
                            object[] tsql1_3 = { sov_id3 };
                            dt6 = dbsql.Fdt_LKE(tsql1_3, "CPN_PHIEU_THU_300");
                            if (tdt.Rows.Count == sotc + 4 & (i5 == 3 || i5 == 2 || i5 == 1))
                            {
                                dt6.Rows[0]["so_hieu"] = " ";
                                dt6.Rows[0]["dchi"] = " ";
                                dt6.Rows[0]["ma_kh"] = " ";
                                dt6.Rows[0]["tinh_nhan"] = " ";
                                dt6.Rows[0]["kluong"] = "0";
                                dt6.Rows[0]["dchi_gui"] = " ";
                                dt6.Rows[0]["barcode"] = "";
                                dt6.Rows[0]["ghi_chu"] = "";
                                dt6.Rows[0]["ngay_ht"] = "";
                                dt6.Rows[0]["cod"] = "0";
                                dt6.Rows[0]["gio_gui"] = "";
                                dt6.Rows[0]["ten_nhan"] = "";
                                dt6.Rows[0]["dthoai_nhan"] = "";
                                dt6.Rows[0]["quan_nhan"] = "";
                            }
                            for (int i = 0; i < dt6.Columns.Count; i++)
                            {
                                bang.P_DOI_TENCOL(ref dt6, dt6.Columns[i].ColumnName.ToString(), dt6.Columns[i].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt3, dt6, 0);
                        }
                        // sotc moves by 3 here plus 1 after the catch, which is 4 per sheet. This
                        // matches the padding to a multiple of four.
                        sotc += 3;

                        dt3.TableName = "TSO";
                        DataSet ds = new DataSet();
                        ds.Tables.Add(dt3.Copy());
                        // Only unit 990 reaches this branch, so phieu_thu_990 is chosen before the
                        // lookup.
                        string _template = "phieu_thu_490";
                        if (fm_nsd.ma_dvi == "490")
                        {
                            _template = "phieu_thu_490";
                        }
                        else if (fm_nsd.ma_dvi == "740")
                        {
                            _template = "phieu_thu_740";
                        }
                        else if (fm_nsd.ma_dvi == "741")
                        {
                            _template = "phieu_thu_741";
                        }
                        else if (fm_nsd.ma_dvi == "743")
                        {
                            _template = "phieu_thu_743";
                        }
                        else if (fm_nsd.ma_dvi == "300" || fm_nsd.ma_dvi == "301")
                        {
                            _template = "phieu_thu_300_2";
                        }
                        else if (fm_nsd.ma_dvi == "990")
                        {
                            _template = "phieu_thu_990";
                        }
                        try
                        {
                            DataTable dttemp = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            _template = (dttemp.Rows[0]["ten_bc"].ToString());
                        }
                        catch
                        {
                        }
                        if (b_kieu == "xem")
                        {
                            BC_KT rep = new BC_KT(ds, _template + ".rpt", "");
                            rep.Show();
                        }
                        else
                        {
                            BC_KT rep = new BC_KT(ds, _template + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    sotc += 1;
                }
            }
            else if (fm_nsd.ma_dvi == "990" & mau_in.SelectedIndex == 1)
            {
                int i5 = tdt.Rows.Count % 8;
                DataRow r;
                if (i5 == 7)
                {
                    r = tdt.Rows[tdt.Rows.Count - 1];
                    tdt.Rows.Add(r.ItemArray);
                }
                if (i5 == 6)
                {
                    r = tdt.Rows[tdt.Rows.Count - 1];
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                }
                if (i5 == 5)
                {
                    r = tdt.Rows[tdt.Rows.Count - 1];
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                }
                if (i5 == 4)
                {
                    r = tdt.Rows[tdt.Rows.Count - 1];
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                }
                if (i5 == 3)
                {
                    r = tdt.Rows[tdt.Rows.Count - 1];
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                }
                if (i5 == 2)
                {
                    r = tdt.Rows[tdt.Rows.Count - 1];
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                }
                // With one leftover item, the row is blanked in place and copied seven times, so 9
                // items become 16 and the second sheet holds one real item in slot 0.
                if (i5 == 1)
                {
                    r = tdt.Rows[tdt.Rows.Count - 1];
                    r["so_hieu"] = " ";
                    r["dchi"] = " ";
                    r["ma_kh"] = " ";
                    r["loai_bp"] = " ";
                    r["tinh"] = " ";
                    r["kluong"] = " ";
                    r["cod"] = " ";
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                    tdt.Rows.Add(r.ItemArray);
                }
                // Each pass fetches up to eight items. dt3 holds slot 0, and dt4 to dt10 hold
                // slots 1 to 7, renamed with suffixes _1 to _7 before being combined into dt3.
                int sotc = 0;
                while (sotc < tdt.Rows.Count)
                {
                    try
                    {
                        string sov_id = tdt.Rows[sotc]["so_id"].ToString();
                        object[] tsql1 = { sov_id };
                        dt3 = dbsql.Fdt_LKE(tsql1, "CPN_PHIEU_THU_300");
                        if (sotc + 1 < tdt.Rows.Count)
                        {
                            string sov_id1 = tdt.Rows[sotc + 1]["so_id"].ToString();
                            object[] tsql1_1 = { sov_id1 };
                            dt4 = dbsql.Fdt_LKE(tsql1_1, "CPN_PHIEU_THU_300");
                            // tdt.Rows.Count == sotc + 8 marks the last sheet. Slot k is blanked
                            // there when i5 ≤ k, so slots 0 to i5 − 1 keep real data. Example: 11
                            // items give a last sheet at sotc 8, where rows 8, 9 and 10 are real
                            // and slots 3 to 7 are blanked.
                            if (tdt.Rows.Count == sotc + 8 & i5 == 1)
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
                                dt4.Rows[0]["quan_nhan"] = "";
                            }
                            for (int i = 0; i < dt4.Columns.Count; i++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[i].ColumnName.ToString(), dt4.Columns[i].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt3, dt4, 0);
                        }
                        if (sotc + 2 < tdt.Rows.Count)
                        {
                            string sov_id2 = tdt.Rows[sotc + 2]["so_id"].ToString();
                            object[] tsql1_2 = { sov_id2 };
                            dt5 = dbsql.Fdt_LKE(tsql1_2, "CPN_PHIEU_THU_300");
                            if (tdt.Rows.Count == sotc + 8 & (i5 == 1 || i5 == 2))
                            {
                                dt5.Rows[0]["so_hieu"] = " ";
                                dt5.Rows[0]["dchi"] = " ";
                                dt5.Rows[0]["ma_kh"] = " ";
                                dt5.Rows[0]["tinh_nhan"] = " ";
                                dt5.Rows[0]["kluong"] = "0";
                                dt5.Rows[0]["dchi_gui"] = " ";
                                dt5.Rows[0]["barcode"] = "";
                                dt5.Rows[0]["ghi_chu"] = "";
                                dt5.Rows[0]["ngay_ht"] = "";
                                dt5.Rows[0]["cod"] = "0";
                                dt5.Rows[0]["gio_gui"] = "";
                                dt5.Rows[0]["ten_nhan"] = "";
                                dt5.Rows[0]["dthoai_nhan"] = "";
                                dt5.Rows[0]["quan_nhan"] = "";
                            }
                            for (int i = 0; i < dt5.Columns.Count; i++)
                            {
                                bang.P_DOI_TENCOL(ref dt5, dt5.Columns[i].ColumnName.ToString(), dt5.Columns[i].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt3, dt5, 0);
                        }
                        if (sotc + 3 < tdt.Rows.Count)
                        {
                            string sov_id3 = tdt.Rows[sotc + 3]["so_id"].ToString();
                            object[] tsql1_3 = { sov_id3 };
                            dt6 = dbsql.Fdt_LKE(tsql1_3, "CPN_PHIEU_THU_300");
                            if (tdt.Rows.Count == sotc + 8 & (i5 == 3 || i5 == 2 || i5 == 1))
                            {
                                dt6.Rows[0]["so_hieu"] = " ";
                                dt6.Rows[0]["dchi"] = " ";
                                dt6.Rows[0]["ma_kh"] = " ";
                                dt6.Rows[0]["tinh_nhan"] = " ";
                                dt6.Rows[0]["kluong"] = "0";
                                dt6.Rows[0]["dchi_gui"] = " ";
                                dt6.Rows[0]["barcode"] = "";
                                dt6.Rows[0]["ghi_chu"] = "";
                                dt6.Rows[0]["ngay_ht"] = "";
                                dt6.Rows[0]["cod"] = "0";
                                dt6.Rows[0]["gio_gui"] = "";
                                dt6.Rows[0]["ten_nhan"] = "";
                                dt6.Rows[0]["dthoai_nhan"] = "";
                                dt6.Rows[0]["quan_nhan"] = "";
                            }
                            for (int i = 0; i < dt6.Columns.Count; i++)
                            {
                                bang.P_DOI_TENCOL(ref dt6, dt6.Columns[i].ColumnName.ToString(), dt6.Columns[i].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt3, dt6, 0);
                        }
                        if (sotc + 4 < tdt.Rows.Count)
                        {
                            string sov_id4 = tdt.Rows[sotc + 4]["so_id"].ToString();
                            object[] tsql1_4 = { sov_id4 };
                            dt7 = dbsql.Fdt_LKE(tsql1_4, "CPN_PHIEU_THU_300");
                            // Slots 4 to 7 follow the same rule, and each added slot accepts one
                            // more i5 value in its blanking test.
                            if (tdt.Rows.Count == sotc + 8 & (i5 == 4 || i5 == 3 || i5 == 2 || i5 == 1))
                            {
                                dt7.Rows[0]["so_hieu"] = " ";
                                dt7.Rows[0]["dchi"] = " ";
                                dt7.Rows[0]["ma_kh"] = " ";
                                dt7.Rows[0]["tinh_nhan"] = " ";
                                dt7.Rows[0]["kluong"] = "0";
                                dt7.Rows[0]["dchi_gui"] = " ";
                                dt7.Rows[0]["barcode"] = "";
                                dt7.Rows[0]["ghi_chu"] = "";
                                dt7.Rows[0]["ngay_ht"] = "";
                                dt7.Rows[0]["cod"] = "0";
                                dt7.Rows[0]["gio_gui"] = "";
                                dt7.Rows[0]["ten_nhan"] = "";
                                dt7.Rows[0]["dthoai_nhan"] = "";
                                dt7.Rows[0]["quan_nhan"] = "";
                            }
                            for (int i = 0; i < dt7.Columns.Count; i++)
                            {
                                bang.P_DOI_TENCOL(ref dt7, dt7.Columns[i].ColumnName.ToString(), dt7.Columns[i].ColumnName.ToString() + "_4");
                            }
                            bang.P_THEM_COL(ref dt3, dt7, 0);
                        }
                        if (sotc + 5 < tdt.Rows.Count)
                        {
                            string sov_id5 = tdt.Rows[sotc + 5]["so_id"].ToString();
                            object[] tsql1_5 = { sov_id5 };
                            dt8 = dbsql.Fdt_LKE(tsql1_5, "CPN_PHIEU_THU_300");
                            if (tdt.Rows.Count == sotc + 8 & (i5 == 5 || i5 == 4 || i5 == 3 || i5 == 2 || i5 == 1))
                            {
                                dt8.Rows[0]["so_hieu"] = " ";
                                dt8.Rows[0]["dchi"] = " ";
                                dt8.Rows[0]["ma_kh"] = " ";
                                dt8.Rows[0]["tinh_nhan"] = " ";
                                dt8.Rows[0]["kluong"] = "0";
                                dt8.Rows[0]["dchi_gui"] = " ";
                                dt8.Rows[0]["barcode"] = "";
                                dt8.Rows[0]["ghi_chu"] = "";
                                dt8.Rows[0]["ngay_ht"] = "";
                                dt8.Rows[0]["cod"] = "0";
                                dt8.Rows[0]["gio_gui"] = "";
                                dt8.Rows[0]["ten_nhan"] = "";
                                dt8.Rows[0]["dthoai_nhan"] = "";
                                dt8.Rows[0]["quan_nhan"] = "";
                            }
                            for (int i = 0; i < dt8.Columns.Count; i++)
                            {
                                bang.P_DOI_TENCOL(ref dt8, dt8.Columns[i].ColumnName.ToString(), dt8.Columns[i].ColumnName.ToString() + "_5");
                            }
                            bang.P_THEM_COL(ref dt3, dt8, 0);
                        }
                        if (sotc + 6 < tdt.Rows.Count)
                        {
                            string sov_id6 = tdt.Rows[sotc + 6]["so_id"].ToString();
                            object[] tsql1_6 = { sov_id6 };
                            dt9 = dbsql.Fdt_LKE(tsql1_6, "CPN_PHIEU_THU_300");
                            if (tdt.Rows.Count == sotc + 8 & (i5 == 6 || i5 == 5 || i5 == 4 || i5 == 3 || i5 == 2 || i5 == 1))
                            {
                                dt9.Rows[0]["so_hieu"] = " ";
                                dt9.Rows[0]["dchi"] = " ";
                                dt9.Rows[0]["ma_kh"] = " ";
                                dt9.Rows[0]["tinh_nhan"] = " ";
                                dt9.Rows[0]["kluong"] = "0";
                                dt9.Rows[0]["dchi_gui"] = " ";
                                dt9.Rows[0]["barcode"] = "";
                                dt9.Rows[0]["ghi_chu"] = "";
                                dt9.Rows[0]["ngay_ht"] = "";
                                dt9.Rows[0]["cod"] = "0";
                                dt9.Rows[0]["gio_gui"] = "";
                                dt9.Rows[0]["ten_nhan"] = "";
                                dt9.Rows[0]["dthoai_nhan"] = "";
                                dt9.Rows[0]["quan_nhan"] = "";
                            }
                            for (int i = 0; i < dt9.Columns.Count; i++)
                            {
                                bang.P_DOI_TENCOL(ref dt9, dt9.Columns[i].ColumnName.ToString(), dt9.Columns[i].ColumnName.ToString() + "_6");
                            }
                            bang.P_THEM_COL(ref dt3, dt9, 0);
                        }
                        if (sotc + 7 < tdt.Rows.Count)
                        {
                            string sov_id7 = tdt.Rows[sotc + 7]["so_id"].ToString();
                            object[] tsql1_7 = { sov_id7 };
                            dt10 = dbsql.Fdt_LKE(tsql1_7, "CPN_PHIEU_THU_300");
                            if (tdt.Rows.Count == sotc + 8 & (i5 == 7 || i5 == 6 || i5 == 5 || i5 == 4 || i5 == 3 || i5 == 2 || i5 == 1))
                            {
                                dt10.Rows[0]["so_hieu"] = " ";
                                dt10.Rows[0]["dchi"] = " ";
                                dt10.Rows[0]["ma_kh"] = " ";
                                dt10.Rows[0]["tinh_nhan"] = " ";
                                dt10.Rows[0]["kluong"] = "0";
                                dt10.Rows[0]["dchi_gui"] = " ";
                                dt10.Rows[0]["barcode"] = "";
                                dt10.Rows[0]["ghi_chu"] = "";
                                dt10.Rows[0]["ngay_ht"] = "";
                                dt10.Rows[0]["cod"] = "0";
                                dt10.Rows[0]["gio_gui"] = "";
                                dt10.Rows[0]["ten_nhan"] = "";
                                dt10.Rows[0]["dthoai_nhan"] = "";
                                dt10.Rows[0]["quan_nhan"] = "";
                            }
                            for (int i = 0; i < dt10.Columns.Count; i++)
                            {
                                bang.P_DOI_TENCOL(ref dt10, dt10.Columns[i].ColumnName.ToString(), dt10.Columns[i].ColumnName.ToString() + "_7");
                            }
                            bang.P_THEM_COL(ref dt3, dt10, 0);
                        }
                        // sotc moves by 7 here plus 1 after the catch, which is 8 rows per sheet.
                        sotc += 7;
                        dt3.TableName = "TSO";
                        DataSet ds = new DataSet();
                        ds.Tables.Add(dt3.Copy());
                        // Only unit 990 gets here, so phieu_thu_990_1 is chosen before the
                        // PHIEU_THU_2 lookup.
                        string _template = "phieu_thu_990";
                        if (fm_nsd.ma_dvi == "990")
                        {
                            _template = "phieu_thu_990_1";
                        }
                        try
                        {
                            DataTable dttemp = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            _template = (dttemp.Rows[0]["ten_bc"].ToString());
                        }
                        catch
                        {
                        }
                        if (b_kieu == "xem")
                        {
                            BC_KT rep = new BC_KT(ds, _template + ".rpt", "");
                            rep.Show();
                        }
                        else
                        {
                            BC_KT rep = new BC_KT(ds, _template + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    sotc += 1;
                }
            }
            else if (fm_nsd.ma_dvi == "990" & mau_in.SelectedIndex == 2)
            {
                int sotc = 0;
                while (sotc < tdt.Rows.Count)
                {
                    try
                    {
                        string sov_id = tdt.Rows[sotc]["so_id"].ToString();
                        object[] tsql = { sov_id };
                        dt3 = dbsql.Fdt_LKE(tsql, "CPN_PHIEU_THU_300");
                        dt3.TableName = "TSO";
                        DataSet ds = new DataSet();
                        ds.Tables.Add(dt3.Copy());
                        string _template = "phieu_thu_300_4";
                        if (fm_nsd.ma_dvi == "300" || fm_nsd.ma_dvi == "301")
                        {
                            _template = "phieu_thu_300_4";
                        }
                        else if (fm_nsd.ma_dvi == "990")
                        {
                            _template = "phieu_thu_990_2";
                        }
                        try
                        {
                            DataTable dttemp = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            _template = (dttemp.Rows[0]["ten_bc"].ToString());
                        }
                        catch
                        {
                        }
                        if (b_kieu == "xem")
                        {
                            BC_KT rep = new BC_KT(ds, _template + ".rpt", "");
                            rep.Show();
                        }
                        else
                        {
                            BC_KT rep = new BC_KT(ds, _template + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    sotc += 1;
                }
            }

            else
            {
                int sotc = 0;
                while (sotc < tdt.Rows.Count)
                {
                    try
                    {
                        string sov_id = tdt.Rows[sotc]["so_id"].ToString();
                        object[] tsql1 = { sov_id };
                        dt3 = dbsql.Fdt_LKE(tsql1, "CPN_PHIEU_THU");
                        if (sotc + 1 < tdt.Rows.Count)
                        {

                            string sov_id1 = tdt.Rows[sotc + 1]["so_id"].ToString();
                            object[] tsql1_1 = { sov_id1 };
                            dt4 = dbsql.Fdt_LKE(tsql1_1, "CPN_PHIEU_THU");
                            // The loop bound is dt3's column count while it renames dt4. Both
                            // tables come from CPN_PHIEU_THU, and the loop relies on them having
                            // the same number of columns.
                            for (int i = 0; i < dt3.Columns.Count; i++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[i].ColumnName.ToString(), dt4.Columns[i].ColumnName.ToString() + "_1");
                            }
                            // sotc moves by 1 here and by 1 after the catch, which is 2 rows per
                            // sheet.
                            sotc += 1;
                            bang.P_THEM_COL(ref dt3, dt4, 0);
                        }
                        else
                        {

                            // With no following row, the same so_id is fetched again, so the
                            // second half repeats the first.
                            string sov_id1 = tdt.Rows[sotc]["so_id"].ToString();
                            object[] tsql1_1 = { sov_id1 };
                            dt4 = dbsql.Fdt_LKE(tsql1_1, "CPN_PHIEU_THU");
                            for (int i = 0; i < dt3.Columns.Count; i++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[i].ColumnName.ToString(), dt4.Columns[i].ColumnName.ToString() + "_1");
                            }
                            sotc += 1;
                            bang.P_THEM_COL(ref dt3, dt4, 0);
                        }
                        dt3.TableName = "TSO";
                        DataSet ds = new DataSet();
                        ds.Tables.Add(dt3.Copy());
                        // Units 490, 740, 741, 743 and 520 each get phieu_thu_ followed by their
                        // code, and 650 gets phieu_thu_650_1. Any other unit keeps phieu_thu_490,
                        // and the lookup can replace all of them.
                        string _template = "phieu_thu_490";
                        if (fm_nsd.ma_dvi == "490")
                        {
                            _template = "phieu_thu_490";
                        }
                        else if (fm_nsd.ma_dvi == "740")
                        {
                            _template = "phieu_thu_740";
                        }
                        else if (fm_nsd.ma_dvi == "741")
                        {
                            _template = "phieu_thu_741";
                        }
                        else if (fm_nsd.ma_dvi == "743")
                        {
                            _template = "phieu_thu_743";
                        }
                        else if (fm_nsd.ma_dvi == "520")
                        {
                            _template = "phieu_thu_520";
                        }
                        else if (fm_nsd.ma_dvi == "650")
                        {
                            _template = "phieu_thu_650_1";
                        }
                        try
                        {
                            DataTable dttemp = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            _template = (dttemp.Rows[0]["ten_bc"].ToString());
                        }
                        catch
                        {
                        }
                        if (b_kieu == "xem")
                        {
                            BC_KT rep = new BC_KT(ds, _template + ".rpt", "");
                            rep.Show();
                        }
                        else
                        {
                            BC_KT rep = new BC_KT(ds, _template + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    sotc += 1;
                }
            }
            // The merge runs only in "X" mode, with whatever paths the first branch recorded.
            // cbc_A4 and cbc_A5 can both be "C", in which case lenh.ghep_PDF is called twice with
            // the same list and output path, first with "A4" and then with "A5". Unit 330 passes
            // "giong" for A4, and every other unit passes "khac".
            if (cbc == "C" & b_kieu == "X")
            {
                if (cbc_A4 == "C")
                {
                    if (fm_nsd.ma_dvi == "330") lenh.ghep_PDF(filepath, @"C:\PDF\bill_ghep.pdf", "A4", "giong");
                    else lenh.ghep_PDF(filepath, @"C:\PDF\bill_ghep.pdf", "A4", "khac");
                }
                if (cbc_A5 == "C")
                {
                    lenh.ghep_PDF(filepath, @"C:\PDF\bill_ghep.pdf", "A5", "khac");
                }
                if (b_kieu == "X")
                {
                    // Process.Start with a file path hands the merged PDF to whatever application
                    // the Windows shell has associated with .pdf files.
                    System.Diagnostics.Process.Start(@"C:\PDF\bill_ghep.pdf");
                }
                else
                {
                    lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", tenmay);
                }
            }
        }
        #endregion
    }
}
