/*
 * Builds delivery receipts for the parcels chosen in the gr_lke grid and hands them to the BC_KT
 * report classes. bill_a5_ttiep is the main entry point. Its b_kieu argument selects PDF output
 * ("X"), an on-screen preview ("xem") or direct printing. The session's branch code ma_dvi then
 * picks one layout: one receipt per report, four receipts joined into one row, or two receipts
 * joined into one row. Each receipt row comes from a stored procedure keyed by so_id, and the
 * multi-up layouts rename a neighbour's columns with _1, _2 or _3 suffixes before appending them
 * to the first table. bill_ghep always uses the two-up layout, bill_a5 prints only the row the
 * grid helper locates, and report file names come from the PBP_KIEU_BC lookup with hard-coded
 * names as fallbacks or overrides.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : Cthuvien.fnhap
    {
        /// <summary>
        /// Main receipt routine. b_kieu "X" writes one PDF per parcel and, for the branches that
        /// set a merge flag, combines them into C:\PDF\bill_ghep.pdf and opens it. "xem" shows each
        /// report in a preview window, and any other value prints to the printer picked in the
        /// dialog. Each parcel or page runs inside its own try/catch, so a failing receipt is
        /// skipped without a message and the rest still go out.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            // The session's ma_dvi branch code drives every layout, procedure and report-name
            // choice below.
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable tso = new DataTable();
            DataTable tso2 = new DataTable();
            DataTable dt3 = new DataTable();
            DataTable dt4 = new DataTable();
            DataTable dt5 = new DataTable();
            DataTable dt6 = new DataTable();
            List<string> list_file = new List<string>();
            string dvi = "";
            // Flags use "C" for yes and "K" for no. a4 marks PDF output, a4old requests the A4
            // merge at the end, and a5old requests the A5 merge. a5old also sends branches from
            // the multi-up list into the single-receipt path.
            string a4 = "K";
            string a4old = "K";
            string a5old = "K";
            // Branches 330 and 631 merge their PDFs on A4 pages.
            if (se.ma_dvi == "330" || se.ma_dvi == "631")
            {
                a4old = "C";
                a4 = "C";

            }
            // With PDF output, branches 200, 743 and 740 merge on A5 pages.
            if ((se.ma_dvi == "200" || se.ma_dvi == "743" || se.ma_dvi == "740") && b_kieu == "X")
            {
                a4 = "C";
                a5old = "C";
            }
            // a4 ends up "C" exactly when b_kieu is "X", whatever the branch checks above set.
            if (b_kieu == "X")
            {
                a4 = "C";

            }
            else
                a4 = "K";
            // The printer dialog is shown only when not producing PDFs. If it is cancelled, dvi
            // stays empty and is passed on as the printer name unchanged.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    dvi = printDocument1.PrinterSettings.PrinterName;
                }
            }
            // dt holds the rows chosen in gr_lke, built by these two grid helpers; later steps
            // read its so_id and so_hieu columns.
            DataTable dt = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref dt, gr_lke);
            // cn is read from the so_in editor and is passed to BC_KT_printname together with the
            // printer name.
            string cn = ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)so_in).Value.ToString();
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // These template choices move a branch into the single-receipt path with an A5 merge:
            // 300 and 650 with the first template, 500 with the second.
            if (se.ma_dvi == "300" & mau_in.SelectedIndex == 0) a5old = "C";
            if (se.ma_dvi == "500" & mau_in.SelectedIndex == 1) a5old = "C";
            if (se.ma_dvi == "650" & mau_in.SelectedIndex == 0) a5old = "C";
            // Branches outside this list, or any branch with a5old set, print one receipt per
            // report. Otherwise 300 gets four receipts per page and the other listed branches get
            // two per page. For example, 740 with "X" has a5old "C" and comes here, while 740
            // printing directly falls to the two-per-page branch.
            if (!(se.ma_dvi == "490" || se.ma_dvi == "740" || se.ma_dvi == "741" || se.ma_dvi == "743" || se.ma_dvi == "300" ||
                se.ma_dvi == "930" || se.ma_dvi == "920" || se.ma_dvi == "520" || se.ma_dvi == "650" 
                ) || a5old == "C")
            {
                // Batch PDF path: a single call to CPN_PHIEU_THU_DS returns all chosen parcels at
                // once rather than one query per parcel.
                if ((se.ma_dvi == "200" || se.ma_dvi == "740") && b_kieu == "X")
                {
                    //print 1 file A4 nhiều trang
                    progressBar1.Visible = false;
                    progressBar1.Maximum = 100; // Tong so hoac
                    progressBar1.Step = 1;  // Buoc dem
                    // A copy of dt is passed through P_BO_COT with the so_id column list, then
                    // serialised to XML under the table name "bp"; that XML is the batch
                    // procedure's only argument.
                    DataTable dt_so_id = dt.Copy();
                    Cthuvien.bang.P_BO_COT(ref dt_so_id, new string[] { "so_id" }, 1);
                    dt_so_id.TableName = "bp";
                    string chuoi_xml = Cthuvien.bang.bang_xml(dt_so_id);
                    object[] chuoi_tsql = new object[] { chuoi_xml };
                    string thutuc_chay = "CPN_PHIEU_THU_DS";
                    // tso_2 is one table with a row per parcel, named TSO like the per-parcel
                    // tables.
                    DataTable tso_2 = Cthuvien.dbsql.Fdt_LKE(chuoi_tsql, thutuc_chay);
                    tso_2.TableName = "TSO";

                    // Default report name. It is replaced by ten_bc from the PHIEU_THU entry of
                    // PBP_KIEU_BC, and if the lookup throws, for example because it returns no
                    // rows, the default stays.
                    string printfilename = "phieu_thu";
                    try
                    {
                        DataTable dt_ten_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        printfilename = dt_ten_bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    // Rows of the batch result are matched to dt by position: so_hieu comes from
                    // the result row i, so_id from dt row i.
                    for (int i = 0; i < tso_2.Rows.Count; i++)
                    {
                        string so_d = tso_2.Rows[i]["so_hieu"].ToString();
                        string so_id = dt.Rows[i]["so_id"].ToString();
                        // Clone copies only the schema, so each receipt gets its own one-row TSO
                        // table.
                        tso = tso_2.Clone();
                        DataRow r = tso_2.Rows[i];
                        tso.Rows.Add(r.ItemArray);
                        tso.TableName = "TSO";
                        DataSet ds_0 = new DataSet();
                        ds_0.Tables.Add(tso.Copy());
                        // list_file collects the paths merged at the end, named after so_hieu.
                        // Branches that use the _ghep report also get _ghep_ in the path, e.g.
                        // report name phieu_thu and so_hieu A1 give C:\PDF\phieu_thu_ghep_A1.pdf.
                        if (se.ma_dvi == "200" || se.ma_dvi == "330" || se.ma_dvi == "743" || se.ma_dvi == "740")
                            list_file.Add(@"C:\PDF\" + printfilename + "_ghep_" + so_d + ".pdf");
                        else
                            list_file.Add(@"C:\PDF\" + printfilename + "_" + so_d + ".pdf");
                        if (se.ma_dvi == "330" || se.ma_dvi == "200" || se.ma_dvi == "743" || se.ma_dvi == "740")
                        {
                            // BC_KT_PDF receives the dataset, the report file, "1000", the printer
                            // name and so_hieu; the object is not kept after construction.
                            BC_KT_PDF fr = new BC_KT_PDF(ds_0, printfilename + "_ghep.rpt", "1000", dvi, so_d);
                        }
                        else
                        {
                            BC_KT_PDF fr = new BC_KT_PDF(ds_0, printfilename + ".rpt", "1000", dvi, so_d);
                        }
                    }
                }
                else
                {
                    // Per-parcel path: each chosen row gets its own CPN_PHIEU_THU query and its
                    // own report.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        try
                        {
                            string so_d = dt.Rows[i]["so_hieu"].ToString();
                            string so_id = dt.Rows[i]["so_id"].ToString();
                            object[] chuoi_tsql = new object[] { so_id };
                            string thutuc_chay = "CPN_PHIEU_THU";
                            tso = Cthuvien.dbsql.Fdt_LKE(chuoi_tsql, thutuc_chay);
                            tso.TableName = "TSO";
                            // Branch 682 replaces tien_chu with the text returned by
                            // Cthuvien.chuyen.Fs_SO_CHU, given currency "VND" and the unit word
                            // "đồng".
                            if (se.ma_dvi == "682")
                            {
                                tso.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", tso.Rows[0]["tien_chu"].ToString(), "đồng");
                            }
                            DataSet ds_0 = new DataSet();
                            // For 540 with the second template, the CPN_INVOICE rows of the grid's
                            // active row (not the loop row) are added before TSO, so the report
                            // receives the invoice table first. A failure here only drops that
                            // table.
                            if (se.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                            {
                                try
                                {
                                    string so_id_in = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] chuoi = new object[] { so_id_in };
                                    DataTable tkieu = Cthuvien.dbsql.Fdt_LKE(chuoi, "CPN_INVOICE");
                                    if (tkieu.Rows.Count > 0)
                                    {
                                        ds_0.Tables.Add(tkieu.Copy());
                                    }
                                }
                                catch { }
                            }
                            // Branch 450 adds the CPN_SK_XEM rows of the current parcel ahead of
                            // TSO.
                            if (se.ma_dvi == "450")
                            {
                                object[] chuoi = new object[] { so_id };
                                DataTable tkieu = Cthuvien.dbsql.Fdt_LKE(chuoi, "CPN_SK_XEM");
                                ds_0.Tables.Add(tkieu.Copy());
                            }
                            // Branch 631 with the third template prints the phong value in place
                            // of so_hieu, and as barcode text wrapped in asterisks. This edit
                            // happens before tso is copied into ds_0, so the report sees it.
                            if (se.ma_dvi == "631")
                            {
                                string kieu = mau_in.SelectedIndex.ToString();
                                if (kieu == "2")
                                {
                                    tso.Rows[0]["so_hieu"] = tso.Rows[0]["phong"].ToString();
                                    tso.Rows[0]["barcode"] = "*" + tso.Rows[0]["phong"].ToString() + "*";
                                }
                            }
                            // Copy gives ds_0 its own table, so tso can be reassigned on the next
                            // iteration.
                            ds_0.Tables.Add(tso.Copy());
                            // The report name comes from PBP_KIEU_BC first; the branch rules below
                            // run after it and can extend or replace it.
                            string printfilename = "phieu_thu";
                            try
                            {
                                DataTable dt_ten_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                printfilename = dt_ten_bc.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            // These branches append the template index when it is not the first;
                            // with ten_bc "phieu_thu" and index 2 the report becomes
                            // phieu_thu_2.rpt.
                            if (se.ma_dvi == "101" || se.ma_dvi == "210" || se.ma_dvi == "540" || se.ma_dvi == "682" || se.ma_dvi == "500" || se.ma_dvi == "220")
                            {
                                string kieu = mau_in.SelectedIndex.ToString();
                                if (kieu != "0")
                                {
                                    printfilename = printfilename + "_" + kieu;
                                }
                            }
                            // For 631, every template other than the first uses the fixed report
                            // phieu_thu_631_1, whatever the lookup returned.
                            if (se.ma_dvi == "631")
                            {
                                string kieu = mau_in.SelectedIndex.ToString();
                                if (kieu == "2")
                                {
                                    tso.Rows[0]["so_hieu"] = tso.Rows[0]["phong"].ToString();
                                    tso.Rows[0]["barcode"] = "*" + tso.Rows[0]["phong"].ToString() + "*";
                                }
                                if (kieu != "0")
                                {
                                    printfilename = "phieu_thu_631_1";
                                }
                            }
                            // Branches 250 to 255 always use phieu_thu_250_1, overriding the
                            // lookup.
                            if (se.ma_dvi == "250" || se.ma_dvi == "251" || se.ma_dvi == "252" || se.ma_dvi == "253" || se.ma_dvi == "254" || se.ma_dvi == "255")
                            {

                                printfilename = "phieu_thu_250_1";
                            }
                            // Preview: BC_KT with an empty third argument is shown as one window
                            // per parcel.
                            if (b_kieu == "xem")
                            {
                                BC_KT bc3 = new BC_KT(ds_0, printfilename + ".rpt", "");
                                bc3.Show();
                            }
                            else
                            {
                                // Branch 210 adds a so_kien column to TSO, counting the CPN_SK_XEM
                                // rows of the grid's active row. No table is added ahead of TSO
                                // for 210, so Tables[0] is TSO here.
                                if (se.ma_dvi == "210")
                                {
                                    try
                                    {
                                        string so_id_in = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] chuoi = new object[] { so_id_in };
                                        DataTable tkieu = Cthuvien.dbsql.Fdt_LKE(chuoi, "CPN_SK_XEM");
                                        if (tkieu.Rows.Count > 0)
                                        {
                                            // so_kien holds the row count, e.g. three CPN_SK_XEM
                                            // rows give 3.
                                            ds_0.Tables[0].Columns.Add("so_kien");
                                            ds_0.Tables[0].Rows[0]["so_kien"] = tkieu.Rows.Count;

                                            BC_KT_printname fr = new BC_KT_printname(ds_0, printfilename + ".rpt", cn, dvi);
                                        }
                                        else
                                        {
                                            // With no rows, so_kien is added as an empty string
                                            // only when the report name is PHIEU_THU_210_1. The
                                            // string comparison is case-sensitive.
                                            if (printfilename == "PHIEU_THU_210_1")
                                            {
                                                ds_0.Tables[0].Columns.Add("so_kien");
                                                ds_0.Tables[0].Rows[0]["so_kien"] = "";
                                            }
                                            BC_KT_printname fr = new BC_KT_printname(ds_0, printfilename + ".rpt", cn, dvi);
                                        }
                                    }
                                    catch { }
                                }
                                else
                                {
                                    // PDF output, as in the batch path: the path is recorded in
                                    // list_file and BC_KT_PDF is given so_hieu. Branches 200, 330
                                    // and 743 use the _ghep report and file name.
                                    if (a4 == "C" & b_kieu == "X")
                                    {
                                        if (se.ma_dvi == "200" || se.ma_dvi == "330" || se.ma_dvi == "743")
                                            list_file.Add(@"C:\PDF\" + printfilename + "_ghep_" + so_d + ".pdf");
                                        else
                                            list_file.Add(@"C:\PDF\" + printfilename + "_" + so_d + ".pdf");
                                        if (se.ma_dvi == "330" || se.ma_dvi == "200" || se.ma_dvi == "743")
                                        {
                                            BC_KT_PDF fr = new BC_KT_PDF(ds_0, printfilename + "_ghep.rpt", "1000", dvi, so_d);
                                        }
                                        else
                                        {
                                            BC_KT_PDF fr = new BC_KT_PDF(ds_0, printfilename + ".rpt", "1000", dvi, so_d);
                                        }
                                    }
                                    else
                                    {
                                        // Direct print through BC_KT_printname with cn and the
                                        // printer chosen in the dialog.
                                        BC_KT_printname fr = new BC_KT_printname(ds_0, printfilename + ".rpt", cn, dvi);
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
            else if (se.ma_dvi == "300")
            {
                //print keo bah
                int so_du = dt.Rows.Count % 4;
                // Four-up path for branch 300. dt is padded to a multiple of four by repeating its
                // last row, so every page has four so_id values to query. A remainder of 3 adds
                // one copy, e.g. 7 rows become 8.
                if (so_du == 3)// neu co du 3 thi them 1 dong
                {
                    DataRow c2 = dt.Rows[dt.Rows.Count - 1];
                    dt.Rows.Add(c2.ItemArray);
                }
                // A remainder of 2 adds two copies, e.g. 6 rows become 8.
                if (so_du == 2)// neu co du 2 thi do vao dong cuoi
                {
                    DataRow c2 = dt.Rows[dt.Rows.Count - 1];
                    dt.Rows.Add(c2.ItemArray);
                    dt.Rows.Add(c2.ItemArray);
                }
                // A remainder of 1 blanks several fields of the last real row in dt and adds three
                // copies, so 5 rows become 8. Receipt data is queried again by so_id below, so
                // these dt fields do not reach the report; the blanking that shows on paper is
                // done on the fetched tables.
                if (so_du == 1)// neu co du 1 thi do vao dong cuoi
                {
                    DataRow c2 = dt.Rows[dt.Rows.Count - 1];
                    c2["so_hieu"] = " ";
                    c2["dchi"] = " ";
                    c2["ma_kh"] = " ";
                    c2["loai_bp"] = " ";
                    c2["tinh"] = " ";
                    c2["kluong"] = " ";
                    c2["cod"] = " ";
                    dt.Rows.Add(c2.ItemArray);
                    dt.Rows.Add(c2.ItemArray);
                    dt.Rows.Add(c2.ItemArray);
                }
                // Each pass builds one page from rows i to i+3, then advances by four (i = i + 3
                // plus the loop increment).
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        string so_id = dt.Rows[i]["so_id"].ToString();
                        object[] chuoi_tsql = new object[] { so_id };
                        tso = Cthuvien.dbsql.Fdt_LKE(chuoi_tsql, "CPN_PHIEU_THU_300");
                        //Col_1
                        if (i + 1 < dt.Rows.Count)
                        {
                            string so_id1 = dt.Rows[i + 1]["so_id"].ToString();
                            object[] chuoi_tsql1 = new object[] { so_id1 };
                            tso2 = Cthuvien.dbsql.Fdt_LKE(chuoi_tsql1, "CPN_PHIEU_THU_300");
                            // On the last page (i + 4 equals the padded count) the padding slots
                            // are blanked: the second slot for remainder 1, the third for
                            // remainders 1 and 2, the fourth for 1, 2 and 3. With 5 rows, the last
                            // page is rows 4 to 7 and slots two to four are blanked, leaving only
                            // row 4 visible.
                            if (dt.Rows.Count == (i + 4) & so_du == 1)//chi co 1 ma de trong
                            {
                                tso2.Rows[0]["so_hieu"] = " ";
                                tso2.Rows[0]["dchi"] = " ";
                                tso2.Rows[0]["ma_kh"] = " ";
                                tso2.Rows[0]["tinh_nhan"] = " ";
                                tso2.Rows[0]["kluong"] = "0";
                                tso2.Rows[0]["dchi_gui"] = " ";
                                tso2.Rows[0]["barcode"] = "";
                                tso2.Rows[0]["ghi_chu"] = "";
                                tso2.Rows[0]["ngay_ht"] = "";
                                tso2.Rows[0]["cod"] = "0";
                                tso2.Rows[0]["gio_gui"] = "";
                                tso2.Rows[0]["ten_nhan"] = "";
                                tso2.Rows[0]["dthoai_nhan"] = "";
                            }
                            // Suffixing each column with _1 keeps names distinct when P_THEM_COL
                            // joins them onto tso, so the report reads this slot as so_hieu_1,
                            // dchi_1 and so on.
                            for (int j = 0; j < tso2.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref tso2, tso2.Columns[j].ColumnName.ToString(), tso2.Columns[j].ColumnName.ToString() + "_1");
                            }
                            Cthuvien.bang.P_THEM_COL(ref tso, tso2, 0);
                        }
                        //Col_2
                        if (i + 2 < dt.Rows.Count)
                        {
                            string so_id2 = dt.Rows[i + 2]["so_id"].ToString();
                            object[] chuoi_tsql2 = new object[] { so_id2 };
                            dt3 = Cthuvien.dbsql.Fdt_LKE(chuoi_tsql2, "CPN_PHIEU_THU_300");
                            // The third slot is padding when the remainder is 1 or 2.
                            if (dt.Rows.Count == (i + 4) & (so_du == 1 || so_du == 2))//chi co 1 ma de trong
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
                            for (int j = 0; j < dt3.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref dt3, dt3.Columns[j].ColumnName.ToString(), dt3.Columns[j].ColumnName.ToString() + "_2");
                            }
                            Cthuvien.bang.P_THEM_COL(ref tso, dt3, 0);
                        }
                        //Col_3
                        if (i + 3 < dt.Rows.Count)
                        {
                            string so_id3 = dt.Rows[i + 3]["so_id"].ToString();
                            object[] chuoi_tsql3 = new object[] { so_id3 };
                            dt4 = Cthuvien.dbsql.Fdt_LKE(chuoi_tsql3, "CPN_PHIEU_THU_300");
                            // The fourth slot is padding for any remainder from 1 to 3; with
                            // remainder 0 nothing is blanked.
                            if (dt.Rows.Count == (i + 4) & (so_du == 3 || so_du == 2 || so_du == 1))//chi co 1 ma de trong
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
                            for (int j = 0; j < dt4.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref dt4, dt4.Columns[j].ColumnName.ToString(), dt4.Columns[j].ColumnName.ToString() + "_3");
                            }
                            Cthuvien.bang.P_THEM_COL(ref tso, dt4, 0);
                        }
                        // Together with the loop's i++, this moves on to the next group of four.
                        i = i + 3;
                        tso.TableName = "TSO";
                        DataSet ds_0 = new DataSet();
                        ds_0.Tables.Add(tso.Copy());
                        // The hard-coded name is only a fallback that a successful PHIEU_THU_2
                        // lookup replaces; for 300 the fallback is phieu_thu_300_2.
                        string printfilename = "phieu_thu_490";
                        if (se.ma_dvi == "490")
                            printfilename = "phieu_thu_490";
                        else if (se.ma_dvi == "740")
                            printfilename = "phieu_thu_740";
                        else if (se.ma_dvi == "741")
                            printfilename = "phieu_thu_741";
                        else if (se.ma_dvi == "743")
                            printfilename = "phieu_thu_743";
                        else if (se.ma_dvi == "300")
                            printfilename = "phieu_thu_300_2";
                        try
                        {
                            DataTable dt_ten_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            printfilename = dt_ten_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        // Preview shows one window per page; otherwise BC_KT is created with "1".
                        if (b_kieu == "xem")
                        {
                            BC_KT bc3 = new BC_KT(ds_0, printfilename + ".rpt", "");
                            bc3.Show();
                        }
                        else
                        { BC_KT bc3 = new BC_KT(ds_0, printfilename + ".rpt", "1"); }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                // Two-up path: rows i and i+1 share one report row, the second with _1-suffixed
                // columns. With an odd count the last row is queried twice and fills both halves,
                // e.g. 3 rows give pages (0,1) and (2,2).
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        string so_id = dt.Rows[i]["so_id"].ToString();
                        object[] chuoi_tsql = new object[] { so_id };

                        tso = Cthuvien.dbsql.Fdt_LKE(chuoi_tsql, "CPN_PHIEU_THU");
                        if (i + 1 < dt.Rows.Count)
                        {
                            string so_id1 = dt.Rows[i + 1]["so_id"].ToString();
                            object[] chuoi_tsql1 = new object[] { so_id1 };
                            tso2 = Cthuvien.dbsql.Fdt_LKE(chuoi_tsql1, "CPN_PHIEU_THU");
                            // The loop bound is tso's column count while tso2 is renamed; both
                            // tables come from CPN_PHIEU_THU.
                            for (int j = 0; j < tso.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref tso2, tso2.Columns[j].ColumnName.ToString(), tso2.Columns[j].ColumnName.ToString() + "_1");
                            }
                            // Consumes the partner row so the loop's i++ moves to the next pair.
                            i++;
                            Cthuvien.bang.P_THEM_COL(ref tso, tso2, 0);
                        }
                        else
                        {
                            string so_id1 = dt.Rows[i]["so_id"].ToString();
                            object[] chuoi_tsql1 = new object[] { so_id1 };
                            tso2 = Cthuvien.dbsql.Fdt_LKE(chuoi_tsql1, "CPN_PHIEU_THU");
                            for (int j = 0; j < tso.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref tso2, tso2.Columns[j].ColumnName.ToString(), tso2.Columns[j].ColumnName.ToString() + "_1");
                            }
                            // Here i moves past the last row, which ends the loop.
                            i++;
                            Cthuvien.bang.P_THEM_COL(ref tso, tso2, 0);
                        }
                        tso.TableName = "TSO";
                        DataSet ds_0 = new DataSet();
                        ds_0.Tables.Add(tso.Copy());
                        // Branch names are fallbacks; a successful PHIEU_THU_2 lookup replaces
                        // them.
                        string printfilename = "phieu_thu_490";
                        if (se.ma_dvi == "490")
                            printfilename = "phieu_thu_490";
                        else if (se.ma_dvi == "740")
                            printfilename = "phieu_thu_740";
                        else if (se.ma_dvi == "741")
                            printfilename = "phieu_thu_741";
                        else if (se.ma_dvi == "743")
                            printfilename = "phieu_thu_743";
                        else if (se.ma_dvi == "520")
                            printfilename = "phieu_thu_520";
                        else if (se.ma_dvi == "650")
                            printfilename = "phieu_thu_650_1";
                        try
                        {
                            DataTable dt_ten_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            printfilename = dt_ten_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        if (b_kieu == "xem")
                        {
                            BC_KT bc3 = new BC_KT(ds_0, printfilename + ".rpt", "");
                            bc3.Show();
                        }
                        else
                        {
                            BC_KT bc3 = new BC_KT(ds_0, printfilename + ".rpt", "1");
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // Merge step, reached only for PDF output. list_file is combined into
            // C:\PDF\bill_ghep.pdf on A4 pages when a4old is set (330 passes "giong", the others
            // "khac"), and on A5 pages when a5old is set.
            if (a4 == "C" & b_kieu == "X")
            {
                if (a4old=="C")
                {
                    if(se.ma_dvi=="330")
                     Cthuvien.lenh.ghep_PDF(list_file, @"C:\PDF\bill_ghep.pdf", "A4", "giong");
                    else
                     Cthuvien.lenh.ghep_PDF(list_file, @"C:\PDF\bill_ghep.pdf", "A4", "khac");
                }
                if (a5old == "C")
                {
                    Cthuvien.lenh.ghep_PDF(list_file, @"C:\PDF\bill_ghep.pdf", "A5", "khac");
                }
                // Opens the merged PDF with the program Windows associates with .pdf files.
                if (b_kieu == "X")
                {
                    System.Diagnostics.Process.Start(@"C:\PDF\bill_ghep.pdf");
                }
                else
                    Cthuvien.lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", dvi);
            }
        }
        /// <summary>
        /// Two-up receipts for every chosen row regardless of branch. The printer dialog is always
        /// shown first, then rows are fetched from CPN_PHIEU_THU and joined in pairs.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable tso = new DataTable();
            DataTable tso2 = new DataTable();
            DataTable dt3 = new DataTable();
            string dvi = "";
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                dvi = printDocument1.PrinterSettings.PrinterName;
            }
            DataTable dt = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref dt, gr_lke);
            string cn = ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)so_in).Value.ToString();
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                try
                {
                    string so_id = dt.Rows[i]["so_id"].ToString();
                    object[] chuoi_tsql = new object[] { so_id };
                    string thutuc_chay = "CPN_PHIEU_THU";
                    tso = Cthuvien.dbsql.Fdt_LKE(chuoi_tsql, thutuc_chay);
                    // Pairs rows i and i+1, and a lone last row is paired with itself, so 5 rows
                    // give three reports, the last showing row 4 twice.
                    if (i + 1 < dt.Rows.Count)
                    {
                        string so_id1 = dt.Rows[i + 1]["so_id"].ToString();
                        object[] chuoi_tsql1 = new object[] { so_id1 };
                        string thutuc_chay1 = "CPN_PHIEU_THU";
                        tso2 = Cthuvien.dbsql.Fdt_LKE(chuoi_tsql1, thutuc_chay1);
                        for (int j = 0; j < tso.Columns.Count; j++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref tso2, tso2.Columns[j].ColumnName.ToString(), tso2.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i++;
                        Cthuvien.bang.P_THEM_COL(ref tso, tso2, 0);
                    }
                    else
                    {
                        string so_id1 = dt.Rows[i]["so_id"].ToString();
                        object[] chuoi_tsql1 = new object[] { so_id1 };
                        string thutuc_chay1 = "CPN_PHIEU_THU";
                        tso2 = Cthuvien.dbsql.Fdt_LKE(chuoi_tsql1, thutuc_chay1);
                        for (int j = 0; j < tso.Columns.Count; j++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref tso2, tso2.Columns[j].ColumnName.ToString(), tso2.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i++;
                        Cthuvien.bang.P_THEM_COL(ref tso, tso2, 0);
                    }
                    tso.TableName = "TSO";
                    DataSet ds_0 = new DataSet();
                    ds_0.Tables.Add(tso.Copy());
                    // Fallback names, with 743 sharing 741's report; a successful PHIEU_THU_2
                    // lookup replaces them.
                    string printfilename = "phieu_thu_490";
                    if (se.ma_dvi == "490")
                        printfilename = "phieu_thu_490";
                    else if (se.ma_dvi == "740")
                        printfilename = "phieu_thu_740";
                    else if (se.ma_dvi == "741" || se.ma_dvi == "743")
                        printfilename = "phieu_thu_741";
                    try
                    {
                        DataTable dt_ten_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        printfilename = dt_ten_bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    // "xem" opens a preview per pair; any other value creates BC_KT with "1".
                    if (b_kieu == "xem")
                    {
                        BC_KT bc3 = new BC_KT(ds_0, printfilename + ".rpt", "");
                        bc3.Show();
                    }
                    else
                    { BC_KT bc3 = new BC_KT(ds_0, printfilename + ".rpt", "1"); }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Single receipt for the one row that Cthuvien.grid2.Fi_TIM_ROW returns for gr_lke. A
        /// negative index means no row was found, and only the message is shown.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable tso = new DataTable();
            DataTable tso2 = new DataTable();
            DataTable dt3 = new DataTable();
            DataSet ds_0 = new DataSet();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            int kt = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            if (kt < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                string so_id = gr_lke.Rows[kt].Cells["so_id"].Value.ToString();
                object[] chuoi_tsql = new object[] { so_id };
                string thutuc_chay = "CPN_PHIEU_THU";
                // Branch 300 uses CPN_PHIEU_THU_300, the same procedure as its four-up layout.
                if (se.ma_dvi == "300")
                    thutuc_chay = "CPN_PHIEU_THU_300";
                tso = Cthuvien.dbsql.Fdt_LKE(chuoi_tsql, thutuc_chay);
                // Branches 682 and 850 rewrite tien_chu through Fs_SO_CHU, as in the per-parcel
                // path.
                if (se.ma_dvi == "682" || se.ma_dvi == "850")
                {
                    tso.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", tso.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                tso.TableName = "TSO";
                ds_0.Tables.Add(tso.Copy());
                string barcodes = "ABC123456";
                barcodes = Cthuvien.chuyen.EncodeToCode128(barcodes, 'C');
                // The lookup result comes first, then the fixed names for 250 to 255 and for 300
                // override it.
                string printfilename = "phieu_thu";
                try
                {
                    DataTable dt_ten_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    printfilename = dt_ten_bc.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                if (se.ma_dvi == "250" || se.ma_dvi == "251" || se.ma_dvi == "252" || se.ma_dvi == "253" || se.ma_dvi == "254" || se.ma_dvi == "255")
                {

                    printfilename = "phieu_thu_250_1";
                }
                if (se.ma_dvi == "300")
                {
                    printfilename = "phieu_thu_300_2";
                }
                // "xem" opens a preview window; any other value creates BC_KT with "3".
                if (b_kieu == "xem")
                {
                    BC_KT bc3 = new BC_KT(ds_0, printfilename + ".rpt", "");
                    bc3.Show();
                }
                else
                { BC_KT bc3 = new BC_KT(ds_0, printfilename + ".rpt", "3"); }
            }
        }
    }
}
