/*
 * Builds receipt and shipping-bill reports for the rows chosen in the gr_lke grid. The signed-in
 * unit's ma_dvi, the mau_in selection and the b_kieu mode decide which data procedure, report
 * layout and output each bill gets. bill_a5_ttiep first sets the "C"/"K" flags and, in any mode
 * but "X", shows the print dialog. It then takes one of four paths: one bill per record (with a
 * single batch fetch for some units in "X" mode), four records per page for unit 300, six per page
 * for unit 930 with mau_in index 1, or two per page for the other listed units. Multi-record pages
 * are made by fetching each record's row, suffixing the extra records' column names with _1, _2
 * and so on, and combining them into one TSO row. In "X" mode the one-bill path records C:\PDF
 * paths, which are merged into bill_ghep.pdf and opened at the end; most per-record steps sit in
 * try blocks whose exceptions are ignored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Resources;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : Cthuvien.fnhap
    {
        /// <summary>
        /// b_kieu selects the output: "xem" opens each report in a BC_KT window, "X" skips the
        /// printer dialog and enables the PDF route and the final merge, and other values hand
        /// reports on for printing. mactv.ma_dvi and mau_in decide which of the four layout paths
        /// below runs and which .rpt name it uses.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            // Only the ma_dvi field of mactv is used, compared as an exact string against fixed
            // unit codes in every branch below.
            Cthuvien.se.se_nsd mactv = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt;
            DataTable sub_tso;
            DataTable sub_tso2;
            DataTable sub_tso3;
            DataTable sub_tso4;
            DataTable sub_tso5;
            // Collects the C:\PDF paths of bills sent through BC_KT_PDF; only the merge at the end
            // reads it.
            List<string> filenames = new List<string>();
            // Stays empty when b_kieu is "X" or the dialog is cancelled, and is passed on empty in
            // those cases.
            string printername = "";
            #region bill ghep
            // The three flags hold "C" or "K". bill_ghep_a5 is "C" only for units 330 and 631 and
            // picks the A4 merge at the end. bill becomes "C" for units 200, 743, 740 and 930 in
            // "X" mode and for the unit and mau_in pairs further down; it sends records to the
            // one-bill path and picks the A5 merge.
            string bill_ghep_a4 = "K";
            string bill_ghep_a5 = "K";
            string bill = "K";
            if (mactv.ma_dvi == "330" || mactv.ma_dvi == "631")
            {
                bill_ghep_a4 = "C";
                bill_ghep_a5 = "C";
            }
            if ((mactv.ma_dvi == "200" || mactv.ma_dvi == "743" || mactv.ma_dvi == "740" || mactv.ma_dvi == "930") && b_kieu == "X")
            {
                bill_ghep_a4 = "C";
                bill = "C";
            }
            #endregion

            // From here bill_ghep_a4 depends only on b_kieu: "C" for "X" and "K" otherwise. This
            // replaces the unit-based values set just above, and the flag gates the PDF route and
            // the final merge.
            if (b_kieu == "X")
            {
                bill_ghep_a4 = "C";
            }
            else
            {
                bill_ghep_a4 = "K";
            }

            #region lay printer name
            // Every mode except "X" asks for a printer, "xem" included; a result other than OK
            // leaves printername empty and the method carries on.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    printername = printDocument1.PrinterSettings.PrinterName;
                }
            }
            #endregion

            // danh sach id ban ghi dc chon
            DataTable ck = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
            // ck is built from the grid's column structure and then filled by P_THEM_CHON. Later
            // code reads its so_id and so_hieu columns, and its row order sets the order of bills.
            Cthuvien.grid2.P_THEM_CHON(ref ck, gr_lke);


            #region thong tin chung
            // mau_print is the so_in value as text; it is passed to BC_KT_printname and compared
            // with "2" for unit 802.
            string mau_print = (string)so_in.Value.ToString();
            // The message does not end the method; with zero rows each loop below runs no
            // iterations.
            if (ck.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // Each pair moves the unit into the one-bill path. For example, unit 300 with mau_in
            // index 0 gets bill "C" and skips its four-per-page layout.
            if (mactv.ma_dvi == "300" & mau_in.SelectedIndex == 0) bill = "C";
            if (mactv.ma_dvi == "500" & mau_in.SelectedIndex == 1) bill = "C";
            if (mactv.ma_dvi == "650" & mau_in.SelectedIndex == 0) bill = "C";
            #endregion
            // && binds tighter than ||, so this reads: the unit is none of the fourteen listed
            // codes, or bill is "C". Listed units with bill "K" fall to the grouped layouts below:
            // 300 to four per page, 930 with mau_in index 1 to six per page, and the rest to two
            // per page.
            if (mactv.ma_dvi != "490" && mactv.ma_dvi != "105" && mactv.ma_dvi != "491" && mactv.ma_dvi != "740" &&
                mactv.ma_dvi != "741" && mactv.ma_dvi != "743" && mactv.ma_dvi != "300" && mactv.ma_dvi != "930" &&
                mactv.ma_dvi != "920" && mactv.ma_dvi != "520" && mactv.ma_dvi != "650" && mactv.ma_dvi != "700" &&
                mactv.ma_dvi != "710" && mactv.ma_dvi != "950" || bill == "C")
            {
                // Batch route for units 200, 740 and 930 in "X" mode: all selected records are
                // fetched by one database call instead of one call per row.
                if ((mactv.ma_dvi == "200" || mactv.ma_dvi == "740" || mactv.ma_dvi == "930") && b_kieu == "X")
                {
                    // The progress bar is hidden and given a maximum of 100 and a step of 1.
                    progressBar1.Visible = false;
                    progressBar1.Maximum = 100;
                    progressBar1.Step = 1;
                    dt = ck.Copy();
                    // P_BO_COT works on a copy, so ck keeps all its columns for the index lookup
                    // below. The copy is named "bp" before bang_xml turns it into the single
                    // parameter of CPN_PHIEU_THU_DS.
                    Cthuvien.bang.P_BO_COT(ref dt, new string[] { "so_id" }, 1);
                    dt.TableName = "bp";
                    string los_id = Cthuvien.bang.bang_xml(dt);

                    object[] dlieu2 = { los_id };
                    string sql2 = "CPN_PHIEU_THU_DS";
                    DataTable dt2 = Cthuvien.dbsql.Fdt_LKE(dlieu2, sql2);
                    // TSO is the name every path gives the table holding the bill data it sends to
                    // a report.
                    dt2.TableName = "TSO";
                    string ten_bc = "phieu_thu";
                    // The report name comes from PBP_KIEU_BC with key "PHIEU_THU". If the call
                    // throws or returns no rows, Rows[0] throws IndexOutOfRangeException and
                    // ten_bc keeps "phieu_thu".
                    try
                    {
                        DataTable dttb = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        ten_bc = dttb.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    { }
                    // Loops over the fetched rows, not over ck. so_id is read from ck at the same
                    // index, so the pairing needs CPN_PHIEU_THU_DS to return at most as many rows
                    // as were selected, in the same order.
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {
                        string so_hieu = dt2.Rows[i]["so_hieu"].ToString();
                        string so_id = ck.Rows[i]["so_id"].ToString();

                        // Clone copies only the schema, so sub_tso starts empty and gets just row
                        // i; each BC_KT_PDF call therefore receives a DataSet with one bill.
                        sub_tso = dt2.Clone();
                        DataRow newRow = dt2.Rows[i];
                        sub_tso.Rows.Add(newRow.ItemArray);
                        sub_tso.TableName = "TSO";
                        DataSet ds2 = new DataSet();
                        ds2.Tables.Add(sub_tso.Copy());
                        // Units 200, 740 and 930 are all in this list, so every bill made here
                        // uses the _ghep_ file name and the ten_bc_ghep.rpt layout. For example,
                        // ten_bc "phieu_thu" with so_hieu "A1" gives C:\PDF\phieu_thu_ghep_A1.pdf.
                        if (mactv.ma_dvi == "200" || mactv.ma_dvi == "330" || mactv.ma_dvi == "743" || mactv.ma_dvi == "740" || mactv.ma_dvi == "930")
                        {
                            filenames.Add(@"C:\PDF\" + ten_bc + "_ghep_" + so_hieu + ".pdf");
                        }
                        else
                        {
                            filenames.Add(@"C:\PDF\" + ten_bc + "_" + so_hieu + ".pdf");
                        }

                        if (mactv.ma_dvi == "330" || mactv.ma_dvi == "200" || mactv.ma_dvi == "743" || mactv.ma_dvi == "740" || mactv.ma_dvi == "930")
                        {
                            // The path added to filenames and the so_hieu given to BC_KT_PDF come
                            // from the same values, so each recorded path matches one bill passed
                            // here.
                            BC_KT_PDF f1 = new BC_KT_PDF(ds2, ten_bc + "_ghep.rpt", "1000", printername, so_hieu);
                        }
                        else
                        {
                            BC_KT_PDF f1 = new BC_KT_PDF(ds2, ten_bc + ".rpt", "1000", printername, so_hieu);
                        }
                    }
                }
                else
                {
                    // Per-row route for everything else that reached this branch. Each selected
                    // row is fetched, laid out and output on its own, and any exception in a row
                    // is swallowed so the next row still runs.
                    for (int i = 0; i < ck.Rows.Count; i++)
                    {
                        try
                        {
                        string so_hieu = ck.Rows[i]["so_hieu"].ToString();
                        string so_id = ck.Rows[i]["so_id"].ToString();
                        object[] dlieu = { so_id };
                        string sql = "CPN_PHIEU_THU";
                        // CPN_PHIEU_THU returns the bill data for one so_id. The code below reads
                        // and writes dt.Rows[0], so an empty result throws and skips this row.
                        dt = Cthuvien.dbsql.Fdt_LKE(dlieu, sql);
                        dt.TableName = "TSO";

                        if (mactv.ma_dvi == "682")
                        {
                            // For unit 682, the tien_chu text is replaced by the result of
                            // Fs_SO_CHU on that same text with "VND" and "đồng".
                            dt.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                        }

                        //- Lay them hoa don in
                        DataSet ds1 = new DataSet();
                        // ds1 can hold extra tables ahead of the TSO table. For unit 540 with
                        // mau_in index 1, the CPN_INVOICE rows are added first when there are any.
                        if (mactv.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                        {
                            try
                            {
                                // The id comes from the grid's active row, not from ck row i. With
                                // no active row the exception is caught and the bill goes out
                                // without the invoice table.
                                string id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                object[] dl = { id };
                                DataTable dt_hd = Cthuvien.dbsql.Fdt_LKE(dl, "CPN_INVOICE");
                                if (dt_hd.Rows.Count > 0)
                                {
                                    ds1.Tables.Add(dt_hd.Copy());
                                }
                            }
                            catch
                            {
                            }
                        }
                        // Unit 450 adds the CPN_SK_XEM table for this so_id whether or not it has
                        // rows. The call is outside the inner try, so a failure skips the whole
                        // row.
                        if (mactv.ma_dvi == "450")
                        {
                            object[] dl = { so_id };
                            DataTable dt_sk = Cthuvien.dbsql.Fdt_LKE(dl, "CPN_SK_XEM");
                            ds1.Tables.Add(dt_sk.Copy());
                        }
                        if (mactv.ma_dvi == "631")
                        {
                            string msin = mau_in.SelectedIndex.ToString();
                            // With mau_in index 2, unit 631 shows the phong value in place of
                            // so_hieu and builds barcode as phong wrapped in asterisks. This has
                            // to happen before the copy into ds1 to reach the report.
                            if (msin == "2")
                            {
                                dt.Rows[0]["so_hieu"]=dt.Rows[0]["phong"].ToString();
                                dt.Rows[0]["barcode"]="*" + dt.Rows[0]["phong"].ToString() + "*";
                            }
                        }
                            // dt is copied after any CPN_INVOICE or CPN_SK_XEM table, so TSO is
                            // ds1's first table only when neither was added.
                            ds1.Tables.Add(dt.Copy());

                            // The PBP_KIEU_BC lookup runs once for each row; on failure ten_bc
                            // keeps "phieu_thu".
                            string ten_bc = "phieu_thu";
                            try
                            {
                                DataTable dttb = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                ten_bc = dttb.Rows[0]["ten_bc"].ToString();
                            }
                            catch
                            { }
                            // For these units, a non-zero mau_in index is appended as a suffix.
                            // For example, index 2 turns "phieu_thu" into "phieu_thu_2", while
                            // index 0 keeps the base name.
                            if (mactv.ma_dvi == "101" || mactv.ma_dvi == "210" || mactv.ma_dvi == "540" || mactv.ma_dvi == "682" || mactv.ma_dvi == "500" || mactv.ma_dvi == "220" || mactv.ma_dvi == "430" || mactv.ma_dvi == "431")
                            {
                                string msin = mau_in.SelectedIndex.ToString();
                                if (msin != "0")
                                {
                                    ten_bc = ten_bc + "_" + msin;
                                }
                            }
                            if (mactv.ma_dvi == "631")
                            {
                                string msin = mau_in.SelectedIndex.ToString();
                                if (msin == "2")
                                {
                                    dt.Rows[0]["so_hieu"]=dt.Rows[0]["phong"].ToString();
                                    dt.Rows[0]["barcode"]="*" + dt.Rows[0]["phong"].ToString() + "*";
                                }
                                if (msin != "0")
                                {
                                    // For unit 631, any non-zero index replaces the looked-up name
                                    // with the fixed phieu_thu_631_1 layout.
                                    ten_bc = "phieu_thu_631_1";
                                }
                            }
                            // Units 250 to 255 use phieu_thu_250_1 whatever the lookup returned.
                            if (mactv.ma_dvi == "250" || mactv.ma_dvi == "251" || mactv.ma_dvi == "252" ||
                                mactv.ma_dvi == "253" || mactv.ma_dvi == "254" || mactv.ma_dvi == "255")
                            {
                                ten_bc = "phieu_thu_250_1";
                            }

                            // Unit 802 switches layout only when the so_in text is exactly "2".
                            if (mactv.ma_dvi == "802" & mau_print == "2") ten_bc = "phieu_thu_802_1";
                            // Each bill opens its own BC_KT window with an empty third argument,
                            // and nothing is added to filenames.
                            if (b_kieu == "xem")
                            {
                                BC_KT f1 = new BC_KT(ds1, ten_bc + ".rpt", "");
                                f1.Show();
                            }
                            else
                            {
                                // Unit 210 adds a so_kien column to ds1's first table before
                                // printing, in "X" mode as well as print mode, and never goes
                                // through BC_KT_PDF.
                                if (mactv.ma_dvi == "210")
                                {
                                    try
                                    {
                                        string id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] dl = { id };
                                        // so_kien is the number of CPN_SK_XEM rows for the grid's
                                        // active row; for example, three rows give 3.
                                        DataTable dt_sk = Cthuvien.dbsql.Fdt_LKE(dl, "CPN_SK_XEM");
                                        if (dt_sk.Rows.Count > 0)
                                        {
                                            ds1.Tables[0].Columns.Add("so_kien");
                                            ds1.Tables[0].Rows[0]["so_kien"] = dt_sk.Rows.Count;
                                            BC_KT_printname f1 = new BC_KT_printname(ds1, ten_bc + ".rpt", mau_print,printername);
                                        }
                                        else
                                        {
                                            // The comparison is case-sensitive, so only a ten_bc
                                            // spelled exactly PHIEU_THU_210_1 gets the empty
                                            // so_kien column; any other name prints without that
                                            // column.
                                            if (ten_bc == "PHIEU_THU_210_1")
                                            {
                                                ds1.Tables[0].Columns.Add("so_kien");
                                                ds1.Tables[0].Rows[0]["so_kien"] = "";
                                            }
                                            BC_KT_printname f1 = new BC_KT_printname(ds1, ten_bc + ".rpt", mau_print, printername);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                {
                                    // bill_ghep_a4 is "C" only in "X" mode, so this holds exactly
                                    // when b_kieu is "X". Those bills go to BC_KT_PDF with a
                                    // recorded C:\PDF path; all others go straight to
                                    // BC_KT_printname with the chosen printer.
                                    if (bill_ghep_a4 == "C" & b_kieu == "X")
                                        {
                                            // Units 200, 330 and 743 use the _ghep_ file name and
                                            // the _ghep.rpt layout; other units use
                                            // ten_bc_so_hieu.pdf and ten_bc.rpt.
                                            if (mactv.ma_dvi == "200" || mactv.ma_dvi == "330" || mactv.ma_dvi == "743")
                                            {
                                                filenames.Add(@"C:\PDF\" + ten_bc + "_ghep_" + so_hieu + ".pdf");
                                            }
                                            else
                                            {
                                                filenames.Add(@"C:\PDF\" + ten_bc + "_" + so_hieu + ".pdf");
                                            }

                                            if (mactv.ma_dvi == "330" || mactv.ma_dvi == "200" || mactv.ma_dvi == "743")
                                            {
                                                BC_KT_PDF f1 = new BC_KT_PDF(ds1, ten_bc + "_ghep.rpt", "1000", printername, so_hieu);
                                            }
                                            else
                                            {
                                                BC_KT_PDF f1 = new BC_KT_PDF(ds1, ten_bc + ".rpt", "1000", printername, so_hieu);
                                            }
                                        }
                                        else
                                        {
                                            BC_KT_printname f1 = new BC_KT_printname(ds1, ten_bc + ".rpt", mau_print,printername);
                                        }

                                    }
                            }
                        }
                        catch(Exception ex)
                        {
                        }
                    }
                }
            }
            else if (mactv.ma_dvi == "300")
            {
                // Four-per-page path for unit 300 when mau_in index is not 0. so_ra_le is the
                // number of rows beyond whole pages, and the padding below raises ck to a multiple
                // of four. For example, 5 rows give remainder 1, so three rows are added for 8 in
                // total.
                int so_ra_le = ck.Rows.Count % 4;
                if (so_ra_le == 3)
                {
                    // Remainder 3 adds one copy of the last row and remainder 2 adds two. The
                    // copies reuse the last so_id, and the loop blanks their slots on the last
                    // page.
                    DataRow newRow = ck.Rows[ck.Rows.Count - 1];
                    ck.Rows.Add(newRow.ItemArray);
                }
                if (so_ra_le == 2)
                {
                    DataRow newRow = ck.Rows[ck.Rows.Count - 1];
                    ck.Rows.Add(newRow.ItemArray);
                    ck.Rows.Add(newRow.ItemArray);
                }
                if (so_ra_le == 1)
                {
                    // newRow is the last real row itself, so its display fields are blanked in ck
                    // before the three copies are added. Its so_id is kept, and the data shown in
                    // slot 0 still comes from CPN_PHIEU_THU_300.
                    DataRow newRow = ck.Rows[ck.Rows.Count - 1];
                    newRow["so_hieu"] = " ";
                    newRow["dchi"] = " ";
                    newRow["ma_kh"] = " ";
                    newRow["loai_bp"] = " ";
                    newRow["tinh"] = " ";
                    newRow["kluong"] = " ";
                    newRow["cod"] = " ";
                    ck.Rows.Add(newRow.ItemArray);
                    ck.Rows.Add(newRow.ItemArray);
                    ck.Rows.Add(newRow.ItemArray);
                }
                // Each pass builds one page: rows i+1, i+2 and i+3 become the _1, _2 and _3 slots
                // alongside row i.
                for (int i = 0; i < ck.Rows.Count; i = i + 1)
                {
                    try
                    {
                        string so_id = ck.Rows[i]["so_id"].ToString();
                        object[] dlieu = { so_id };
                        dt = Cthuvien.dbsql.Fdt_LKE(dlieu, "CPN_PHIEU_THU_300");
                        if (i + 1 < ck.Rows.Count)
                        {
                            string so_id1 = ck.Rows[i + 1]["so_id"].ToString();
                            object[] dlieu1 = { so_id1 };
                            sub_tso = Cthuvien.dbsql.Fdt_LKE(dlieu1, "CPN_PHIEU_THU_300");
                            // ck.Rows.Count == i + 4 marks the last page, and slot k is blanked
                            // when k is at least so_ra_le. So remainder 1 blanks slots 1 to 3,
                            // remainder 2 blanks slots 2 and 3, and remainder 3 blanks only slot
                            // 3.
                            if ((ck.Rows.Count == (i + 4)) && (so_ra_le == 1))
                            {
                                sub_tso.Rows[0]["so_hieu"] = " ";
                                sub_tso.Rows[0]["dchi"] = " ";
                                sub_tso.Rows[0]["ma_kh"] = " ";
                                sub_tso.Rows[0]["tinh_nhan"] = " ";
                                sub_tso.Rows[0]["kluong"] = "0";
                                sub_tso.Rows[0]["dchi_gui"] = " ";
                                sub_tso.Rows[0]["barcode"] = "";
                                sub_tso.Rows[0]["ghi_chu"] = "";
                                sub_tso.Rows[0]["ngay_ht"] = "";
                                sub_tso.Rows[0]["cod"] = "0";
                                sub_tso.Rows[0]["gio_gui"] = "";
                                sub_tso.Rows[0]["ten_nhan"] = "";
                                sub_tso.Rows[0]["dthoai_nhan"] = "";
                            }
                            // The _1 suffix keeps this record's fields apart from dt's own when
                            // P_THEM_COL combines the tables, so one TSO row carries the whole
                            // page.
                            for (int j = 0; j < sub_tso.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref sub_tso, sub_tso.Columns[j].ColumnName.ToString(), sub_tso.Columns[j].ColumnName.ToString() + "_1");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, sub_tso, 0);
                        }
                        if (i + 2 < ck.Rows.Count)
                        {
                            string so_id2 = ck.Rows[i + 2]["so_id"].ToString();
                            object[] dlieu2 = { so_id2 };
                            sub_tso2 = Cthuvien.dbsql.Fdt_LKE(dlieu2, "CPN_PHIEU_THU_300");
                            if ((ck.Rows.Count == (i + 4)) && ((so_ra_le == 1) || (so_ra_le == 2)))
                            {
                                sub_tso2.Rows[0]["so_hieu"] = " ";
                                sub_tso2.Rows[0]["dchi"] = " ";
                                sub_tso2.Rows[0]["ma_kh"] = " ";
                                sub_tso2.Rows[0]["tinh_nhan"] = " ";
                                sub_tso2.Rows[0]["kluong"] = "0";
                                sub_tso2.Rows[0]["dchi_gui"] = " ";
                                sub_tso2.Rows[0]["barcode"] = "";
                                sub_tso2.Rows[0]["ghi_chu"] = "";
                                sub_tso2.Rows[0]["ngay_ht"] = "";
                                sub_tso2.Rows[0]["cod"] = "0";
                                sub_tso2.Rows[0]["gio_gui"] = "";
                                sub_tso2.Rows[0]["ten_nhan"] = "";
                                sub_tso2.Rows[0]["dthoai_nhan"] = "";
                            }
                            for (int j = 0; j < sub_tso2.Columns.Count; j++)
                            {
                                // Same pattern with suffix _2 for the third record on the page.
                                Cthuvien.bang.P_DOI_TENCOL(ref sub_tso2, sub_tso2.Columns[j].ColumnName.ToString(), sub_tso2.Columns[j].ColumnName.ToString() + "_2");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, sub_tso2, 0);
                        }
                        if (i + 3 < ck.Rows.Count)
                        {
                            string so_id3 = ck.Rows[i + 3]["so_id"].ToString();
                            object[] dlieu3 = { so_id3 };
                            sub_tso3 = Cthuvien.dbsql.Fdt_LKE(dlieu3, "CPN_PHIEU_THU_300");
                            if ((ck.Rows.Count == (i + 4)) && ((so_ra_le == 1) || (so_ra_le == 2) || (so_ra_le == 3)))
                            {
                                sub_tso3.Rows[0]["so_hieu"] = " ";
                                sub_tso3.Rows[0]["dchi"] = " ";
                                sub_tso3.Rows[0]["ma_kh"] = " ";
                                sub_tso3.Rows[0]["tinh_nhan"] = " ";
                                sub_tso3.Rows[0]["kluong"] = "0";
                                sub_tso3.Rows[0]["dchi_gui"] = " ";
                                sub_tso3.Rows[0]["barcode"] = "";
                                sub_tso3.Rows[0]["ghi_chu"] = "";
                                sub_tso3.Rows[0]["ngay_ht"] = "";
                                sub_tso3.Rows[0]["cod"] = "0";
                                sub_tso3.Rows[0]["gio_gui"] = "";
                                sub_tso3.Rows[0]["ten_nhan"] = "";
                                sub_tso3.Rows[0]["dthoai_nhan"] = "";
                            }
                            for (int j = 0; j < sub_tso3.Columns.Count; j++)
                            {
                                // Suffix _3 marks the fourth record on the page.
                                Cthuvien.bang.P_DOI_TENCOL(ref sub_tso3, sub_tso3.Columns[j].ColumnName.ToString(), sub_tso3.Columns[j].ColumnName.ToString() + "_3");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, sub_tso3, 0);
                        }
                        // Together with the loop header's +1, this moves i to the first row of the
                        // next page: 0, 4, 8 and so on.
                        i = i + 3;
                        dt.TableName = "TSO";
                        DataSet ds1 = new DataSet();
                        ds1.Tables.Add(dt.Copy());
                        // Only unit 300 reaches this branch, so the chain ends at phieu_thu_300_2;
                        // a successful PHIEU_THU_2 lookup below still overrides it.
                        string ten_bc = "phieu_thu_490";
                        if (mactv.ma_dvi == "490" || mactv.ma_dvi == "491")
                        {
                            ten_bc = "phieu_thu_490";
                        }
                        else if (mactv.ma_dvi == "740")
                        {
                            ten_bc = "phieu_thu_740";
                        }
                        else if (mactv.ma_dvi == "741")
                        {
                            ten_bc = "phieu_thu_741";
                        }
                        else if (mactv.ma_dvi == "743")
                        {
                            ten_bc = "phieu_thu_743";
                        }
                        else if (mactv.ma_dvi == "300")
                        {
                            ten_bc = "phieu_thu_300_2";
                        }
                        try
                        {
                            DataTable dttb = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            ten_bc = dttb.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        { }
                        // Printing here goes through BC_KT with "1" and uses neither printername
                        // nor filenames, so "X" mode on this path adds nothing to the merge.
                        if (b_kieu == "xem")
                        {
                            BC_KT f1 = new BC_KT(ds1, ten_bc + ".rpt", "");
                            f1.Show();
                        }
                        else
                        {
                            BC_KT f1 = new BC_KT(ds1, ten_bc + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            else if (mactv.ma_dvi == "930" && mau_in.SelectedIndex.ToString() == "1")
            {
                // Six-per-page path for unit 930 with mau_in index 1. ck is not padded here; rle
                // is the number of rows beyond whole pages, so 14 rows give two full pages and rle
                // 2.
                sub_tso4 = new DataTable();
                sub_tso5 = new DataTable();
                DataTable sub_tso6 = new DataTable();
                int rle = ck.Rows.Count % 6;
                // The loop header adds 1 and the body adds 5, so each pass covers rows i to i+5,
                // with the extra five carrying suffixes _1 to _5.
                for (int i = 0; i < ck.Rows.Count; i = i + 1)
                {
                    try
                    {
                        string so_id = ck.Rows[i]["so_id"].ToString();
                        object[] dlieu = { so_id };
                        dt = Cthuvien.dbsql.Fdt_LKE(dlieu, "CPN_PHIEU_THU_930");
                        // Each slot is fetched only when its row exists, so on a short last page
                        // the missing slots' columns are absent from dt.
                        if (i + 1 < ck.Rows.Count)
                        {
                            string so_id1 = ck.Rows[i + 1]["so_id"].ToString();
                            object[] dlieu1 = { so_id1 };
                            sub_tso = Cthuvien.dbsql.Fdt_LKE(dlieu1, "CPN_PHIEU_THU_930");
                            if ((ck.Rows.Count == (i + 5)) && (rle == 1))
                            {
                                sub_tso.Rows[0]["so_hieu"] = " ";
                                sub_tso.Rows[0]["ten_kh"] = " ";
                                sub_tso.Rows[0]["dchi"] = " ";
                                sub_tso.Rows[0]["barcode"] = "";
                            }
                            for (int j = 0; j < sub_tso.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref sub_tso, sub_tso.Columns[j].ColumnName.ToString(), sub_tso.Columns[j].ColumnName.ToString() + "_1");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, sub_tso, 0);
                        }
                        if (i + 2 < ck.Rows.Count)
                        {
                            string so_id2 = ck.Rows[i + 2]["so_id"].ToString();
                            object[] dlieu2 = { so_id2 };
                            sub_tso2 = Cthuvien.dbsql.Fdt_LKE(dlieu2, "CPN_PHIEU_THU_930");
                            if ((ck.Rows.Count == (i + 5)) && ((rle == 1) || (rle == 2)))
                            {
                                sub_tso2.Rows[0]["so_hieu"] = " ";
                                sub_tso2.Rows[0]["ten_kh"] = " ";
                                sub_tso2.Rows[0]["dchi"] = " ";
                                sub_tso2.Rows[0]["barcode"] = "";
                            }
                            for (int j = 0; j < sub_tso2.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref sub_tso2, sub_tso2.Columns[j].ColumnName.ToString(), sub_tso2.Columns[j].ColumnName.ToString() + "_2");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, sub_tso2, 0);
                        }
                        if (i + 3 < ck.Rows.Count)
                        {
                            string so_id3 = ck.Rows[i + 3]["so_id"].ToString();
                            object[] dlieu3 = { so_id3 };
                            sub_tso3 = Cthuvien.dbsql.Fdt_LKE(dlieu3, "CPN_PHIEU_THU_930");
                            if ((ck.Rows.Count == (i + 5)) && ((rle == 1) || (rle == 2) || (rle == 3)))
                            {
                                sub_tso3.Rows[0]["so_hieu"] = " ";
                                sub_tso3.Rows[0]["ten_kh"] = " ";
                                sub_tso3.Rows[0]["dchi"] = " ";
                                sub_tso3.Rows[0]["barcode"] = "";
                            }
                            for (int j = 0; j < sub_tso3.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref sub_tso3, sub_tso3.Columns[j].ColumnName.ToString(), sub_tso3.Columns[j].ColumnName.ToString() + "_3");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, sub_tso3, 0);
                        }
                        if (i + 4 < ck.Rows.Count)
                        {
                            string so_id4 = ck.Rows[i + 4]["so_id"].ToString();
                            object[] dlieu4 = { so_id4 };
                            sub_tso4 = Cthuvien.dbsql.Fdt_LKE(dlieu4, "CPN_PHIEU_THU_930");
                            if ((ck.Rows.Count == (i + 5)) && ((rle == 1) || (rle == 2) || (rle == 3) || (rle == 4)))
                            {
                                sub_tso4.Rows[0]["so_hieu"] = " ";
                                sub_tso4.Rows[0]["ten_kh"] = " ";
                                sub_tso4.Rows[0]["dchi"] = " ";
                                sub_tso4.Rows[0]["barcode"] = "";
                            }
                            for (int j = 0; j < sub_tso4.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref sub_tso4, sub_tso4.Columns[j].ColumnName.ToString(), sub_tso4.Columns[j].ColumnName.ToString() + "_4");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, sub_tso4, 0);
                        }
                        if (i + 5 < ck.Rows.Count)
                        {
                            string so_id5 = ck.Rows[i + 5]["so_id"].ToString();
                            object[] dlieu5 = { so_id5 };
                            sub_tso5 = Cthuvien.dbsql.Fdt_LKE(dlieu5, "CPN_PHIEU_THU_930");
                            if ((ck.Rows.Count == (i + 5)) && ((rle == 1) || (rle == 2) || (rle == 3) || (rle == 4) || (rle == 5)))
                            {
                                sub_tso5.Rows[0]["so_hieu"] = " ";
                                sub_tso5.Rows[0]["ten_kh"] = " ";
                                sub_tso5.Rows[0]["dchi"] = " ";
                                sub_tso5.Rows[0]["barcode"] = "";
                            }
                            for (int j = 0; j < sub_tso5.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref sub_tso5, sub_tso5.Columns[j].ColumnName.ToString(), sub_tso5.Columns[j].ColumnName.ToString() + "_5");
                            }
                            Cthuvien.bang.P_THEM_COL(ref dt, sub_tso5, 0);
                        }

                        i = i + 5;
                        dt.TableName = "TSO";
                        DataSet ds1 = new DataSet();
                        ds1.Tables.Add(dt.Copy());
                        // Unit 930's six-per-page layout name is fixed; no PBP_KIEU_BC lookup is
                        // made on this path.
                        string ten_bc = "phieu_thu_930_1";
                        if (b_kieu == "xem")
                        {
                            BC_KT f1 = new BC_KT(ds1, ten_bc + ".rpt", "");
                            f1.Show();
                        }
                        else
                        {
                            BC_KT f1 = new BC_KT(ds1, ten_bc + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            else
            {
                // Two-per-page path for the remaining listed units with bill "K": rows i and i+1
                // share one TSO row, the second with its columns suffixed _1.
                for (int i = 0; i < ck.Rows.Count; i = i + 1)
                {
                    try
                    {
                        string so_id = ck.Rows[i]["so_id"].ToString();
                        object[] dlieu = { so_id };
                        dt = Cthuvien.dbsql.Fdt_LKE(dlieu, "CPN_PHIEU_THU");
                        if (i + 1 < ck.Rows.Count)
                        {
                            string so_id1 = ck.Rows[i + 1]["so_id"].ToString();
                            object[] dlieu1 = { so_id1 };
                            sub_tso = Cthuvien.dbsql.Fdt_LKE(dlieu1, "CPN_PHIEU_THU");
                            // The rename loop is bounded by dt's column count, so it needs sub_tso
                            // to have at least as many columns; both come from CPN_PHIEU_THU.
                            for (int j = 0; j < dt.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref sub_tso, sub_tso.Columns[j].ColumnName.ToString(), sub_tso.Columns[j].ColumnName.ToString() + "_1");
                            }
                            // This +1 plus the loop header's +1 moves past both records, so pages
                            // start at 0, 2, 4.
                            i = i + 1;
                            Cthuvien.bang.P_THEM_COL(ref dt, sub_tso, 0);
                        }
                        else
                        {
                            // With an odd count, the last row is fetched a second time as its own
                            // _1 half. So 3 selected rows print pages (0,1) and (2,2).
                            string so_id1 = ck.Rows[i]["so_id"].ToString();
                            object[] dlieu1 = { so_id1 };
                            sub_tso = Cthuvien.dbsql.Fdt_LKE(dlieu1, "CPN_PHIEU_THU");
                            for (int j = 0; j < dt.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref sub_tso, sub_tso.Columns[j].ColumnName.ToString(), sub_tso.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i = i + 1;
                            Cthuvien.bang.P_THEM_COL(ref dt, sub_tso, 0);
                        }

                        dt.TableName = "TSO";
                        DataSet ds1 = new DataSet();
                        ds1.Tables.Add(dt.Copy());
                        // These names decide the layout only when the PHIEU_THU_2 lookup below
                        // fails; a successful lookup overrides them all.
                        string ten_bc = "phieu_thu_490";

                        if (mactv.ma_dvi == "490" || mactv.ma_dvi == "491")
                        {
                            ten_bc = "phieu_thu_490";
                        }
                        else if (mactv.ma_dvi == "740")
                        {
                            ten_bc = "phieu_thu_740_1";
                        }
                        else if (mactv.ma_dvi == "741")
                        {
                            ten_bc = "phieu_thu_741";
                        }
                        else if (mactv.ma_dvi == "743")
                        {
                            ten_bc = "phieu_thu_743";
                        }
                        else if (mactv.ma_dvi == "520")
                        {
                            ten_bc = "phieu_thu_520";
                        }
                        else if (mactv.ma_dvi == "650")
                        {
                            ten_bc = "phieu_thu_650_1";
                        }
                        else if (mactv.ma_dvi == "105")
                        {
                            ten_bc = "phieu_thu_105";
                        }
                        try
                        {
                            DataTable dttb = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            ten_bc = dttb.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        // Unit 930 reaches this path in non-"X" modes with mau_in index other than
                        // 1. Index 2 appends _2 to the name, while index 0 leaves it unchanged.
                        if (mactv.ma_dvi == "930")
                        {
                            string msin = mau_in.SelectedIndex.ToString();
                            if (msin != "0")
                            {
                                ten_bc = ten_bc + "_" + msin;
                            }
                        }
                        if (mactv.ma_dvi == "430" || mactv.ma_dvi == "431")
                        {
                            mau_in.Visible = true;
                            mau_in.SelectedIndex = 0;
                            mau_in.Items[0].DisplayText = "Bill thường";
                            mau_in.Items[1].DisplayText = "In cước";
                        }
                        if (b_kieu == "xem")
                        {
                            BC_KT f1 = new BC_KT(ds1, ten_bc + ".rpt", "");
                            f1.Show();
                        }
                        else
                        {
                            // BC_KT receives no printer name here; only BC_KT_printname and
                            // BC_KT_PDF are given printername.
                            BC_KT f1 = new BC_KT(ds1, ten_bc + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            // Runs only in "X" mode. bill_ghep_a5 "C" (units 330 and 631) merges to A4, with
            // "giong" for 330 and "khac" for 631, and bill "C" merges to A5. When both flags are
            // set, the A5 call writes the same output path after the A4 call.
            if (bill_ghep_a4 == "C" & b_kieu == "X")
            {
                if (bill_ghep_a5 == "C")
                {
                    if (mactv.ma_dvi == "330")
                    {
                        Cthuvien.lenh.ghep_PDF(filenames, @"C:\PDF\bill_ghep.pdf", "A4", "giong");
                    }
                    else
                    {
                        Cthuvien.lenh.ghep_PDF(filenames, @"C:\PDF\bill_ghep.pdf", "A4", "khac");
                    }
                }
                if (bill == "C")
                {
                    Cthuvien.lenh.ghep_PDF(filenames, @"C:\PDF\bill_ghep.pdf", "A5", "khac");
                }
                if (b_kieu == "X")
                {
                    // Process.Start with a file path opens it with the program Windows associates
                    // with .pdf files.
                    Process.Start(@"C:\PDF\bill_ghep.pdf");
                }
                else
                {
                    Cthuvien.lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", printername);
                }
            }
        }
    }
}
