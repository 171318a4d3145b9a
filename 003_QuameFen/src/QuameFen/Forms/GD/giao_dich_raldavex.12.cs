/*
 * Builds receipt reports for the parcels picked in the gr_lke grid, and fits that grid's columns
 * and the numbered check editors on the form to a stored column configuration. The printing
 * methods fetch each receipt with dbsql.Fdt_LKE and put it in a DataSet as table TSO. They pick a
 * .rpt name from a PBP_KIEU_BC lookup, adjusted by b_nsd.ma_dvi and mau_in, then show it ("xem"),
 * render PDFs for merging ("X") or print it. Some unit codes pack two or four receipts into one
 * wide row. On grid initialization, hidden columns hand their width to other columns through
 * P_PBO, while P_OFFSET and P_OFFSET_LUI move check editors by their position number.
 */
using CrystalDecisions.Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : fnhap
    {
        #region BILL + PRINT
        /// <summary> In với máy bill </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            // The unit code in b_nsd.ma_dvi selects the flags, the procedure, the template name
            // and the output route below.
            se.se_nsd b_nsd = se.Fse_KTRA();
            DataSet b_bill_a5 = new DataSet(); DataTable b_dt = new DataTable(); DataTable dt2 = new DataTable(); DataTable dt3 = new DataTable(); DataTable dt4 = new DataTable();
            DataTable dt5 = new DataTable(); DataTable dt6 = new DataTable(); List<string> b_pdf = new List<string>(); string b_print = "";
            // These "C"/"K" flags are on when "C": chon_bill marks PDF output, chon_ghep leads to
            // the ghep_PDF call with "A5", and chong_ke_gop leads to the call with "A4".
            string chon_bill = "K", chon_ghep = "K", chong_ke_gop = "K";
            if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "631") { chon_bill = "C"; chong_ke_gop = "C"; }
            if (b_nsd.ma_dvi == "200") { chon_bill = "C"; chon_ghep = "C"; }

            // Whatever the unit code set above, chon_bill ends up "C" exactly when b_kieu is "X",
            // so only that mode collects files in b_pdf.
            if (b_kieu == "X")
            {
                chon_bill = "C";
            }
            else
            {
                chon_bill = "K";
            }

            DialogResult result;
            //chọn máy in
            if (b_kieu != "X")
            {
                // The printer dialog runs only outside PDF mode; if it is cancelled, b_print stays
                // "" and is still passed on as the printer name.
                printDialog1.Document = printDocument1;
                result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    b_print = printDocument1.PrinterSettings.PrinterName;

                }
            }
            // TC is built from gr_lke by the grid2 helpers. The loops below read its so_id column,
            // and the per-receipt path also reads so_hieu, producing one output per row or group
            // of rows.
            DataTable TC = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref TC, gr_lke);
            string b_n_in = so_in.Value.ToString();
            // The message does not stop the method; with no chosen rows the loops simply run zero
            // times.
            if (TC.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }

            // The first mau_in entry for unit 300, and the second for unit 500, switch on the A5
            // merge. For unit 300 this also sends the run down the per-receipt path instead of the
            // four-per-row path.
            if (b_nsd.ma_dvi == "300" & mau_in.SelectedIndex == 0) chon_ghep = "C";
            if (b_nsd.ma_dvi == "500" & mau_in.SelectedIndex == 1) chon_ghep = "C";

            // & binds tighter than ||, so this reads: the unit code is none of 490, 740, 741, 743,
            // 300, or chon_ghep is "C". Otherwise those five codes take the packed layouts in the
            // else branch. Example: unit 300 with mau_in index 0 has chon_ghep "C" and comes here;
            // with index 1 it goes to the four-per-row branch.
            if (b_nsd.ma_dvi != "490" & b_nsd.ma_dvi != "740" & b_nsd.ma_dvi != "741" & b_nsd.ma_dvi != "743" & b_nsd.ma_dvi != "300" || chon_ghep == "C")
            {
                for (int i = 0; i < TC.Rows.Count; i++)
                {
                    // Each parcel has its own try, so any exception while building or outputting
                    // one receipt skips only that parcel and the loop moves on.
                    try
                    {
                        string b_so_hieu = TC.Rows[i]["so_hieu"].ToString();
                        string b_id = TC.Rows[i]["so_id"].ToString();
                        object[] b_tlkeP = { b_id };
                        string b_proP = "CPN_PHIEU_THU";
                        b_dt = dbsql.Fdt_LKE(b_tlkeP, b_proP);
                        b_dt.TableName = "TSO";

                        // For unit 682, tien_chu is replaced by chuyen.Fs_SO_CHU applied to its
                        // own value with "VND" and "đồng". This needs at least one returned row;
                        // otherwise the indexer throws and the parcel is skipped.
                        if (b_nsd.ma_dvi == "682")
                        {
                            b_dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", b_dt.Rows[0]["tien_chu"].ToString(), "đồng");
                        }
                        // ds collects the tables for one report. Extra tables for units 540 and
                        // 450 are added before TSO, so for those units TSO is not Tables[0].
                        DataSet ds = new DataSet();

                        if (b_nsd.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                        {
                            try
                            {
                                // The CPN_INVOICE lookup takes so_id from gr_lke's active row. Its
                                // result is added only when it has rows, and any exception here is
                                // ignored so the receipt still goes out.
                                string b_id2 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                object[] b_tlkeP1 = { b_id2 };
                                DataTable dt_mail = dbsql.Fdt_LKE(b_tlkeP1, "CPN_INVOICE");
                                if (dt_mail.Rows.Count > 0)
                                {
                                    ds.Tables.Add(dt_mail.Copy());
                                }
                            }
                            catch { }

                        }
                        if (b_nsd.ma_dvi == "450")
                        {
                            object[] b_tlkeP1 = { b_id };
                            // Unit 450 adds the CPN_SK_XEM result for this parcel even when it is
                            // empty.
                            DataTable dt_mail = dbsql.Fdt_LKE(b_tlkeP1, "CPN_SK_XEM");
                            ds.Tables.Add(dt_mail.Copy());

                        }

                        // The receipt table named TSO is added as a copy, after any extra tables.
                        ds.Tables.Add(b_dt.Copy());
                        string ve = "phieu_thu";
                        try
                        {
                            // The template name defaults to "phieu_thu" and is replaced by ten_bc
                            // from the first row returned for PHIEU_THU by PBP_KIEU_BC. If that
                            // lookup throws or returns no rows, the default stays.
                            DataTable dt = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            ve = dt.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        // For these units a non-zero mau_in index is appended as a suffix. With
                        // the default name, index 2 gives phieu_thu_2.rpt and index 0 keeps
                        // phieu_thu.rpt.
                        if (b_nsd.ma_dvi == "101" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "540" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "220")
                        {
                            string bb = mau_in.SelectedIndex.ToString();
                            if (bb != "0")
                            {
                                ve = ve + "_" + bb;
                            }
                        }
                        // Units 250 to 255 ignore both the lookup and mau_in and always use
                        // phieu_thu_250_1.
                        if (b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255")
                        {
                            ve = "phieu_thu_250_1";
                        }
                        // "xem" opens a BC_KT form per parcel with the template file name. Any
                        // other b_kieu goes on to printing or PDF output.
                        if (b_kieu == "xem")
                        {
                            BC_KT form = new BC_KT(ds, ve + ".rpt");
                            form.Show();
                        }
                        else
                        {
                            // Unit 210 always prints through BC_KT_printname, first adding a
                            // so_kien column to ds.Tables[0], which for this unit is TSO because
                            // no extra tables were added.
                            if (b_nsd.ma_dvi == "210")
                            {
                                try
                                {
                                    string b_id1 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] b_tlkeP1 = { b_id1 };
                                    // so_kien becomes the number of CPN_SK_XEM rows for the active
                                    // grid row's so_id; three rows give 3.
                                    DataTable dt_sl = dbsql.Fdt_LKE(b_tlkeP1, "CPN_SK_XEM");
                                    if (dt_sl.Rows.Count > 0)
                                    {
                                        ds.Tables[0].Columns.Add("so_kien");
                                        ds.Tables[0].Rows[0]["so_kien"] = dt_sl.Rows.Count;
                                        BC_KT_printname bill_x = new BC_KT_printname(ds, ve + ".rpt", b_n_in, b_print);
                                    }
                                    else
                                    {
                                        // When that lookup has no rows, only the exact name
                                        // PHIEU_THU_210_1 gets an empty so_kien. The string ==
                                        // comparison is case-sensitive, so a lower-case
                                        // phieu_thu_210_1 would not match.
                                        if (ve == "PHIEU_THU_210_1")
                                        {
                                            ds.Tables[0].Columns.Add("so_kien");
                                            ds.Tables[0].Rows[0]["so_kien"] = "";
                                        }
                                        BC_KT_printname bill_x = new BC_KT_printname(ds, ve + ".rpt", b_n_in, b_print);
                                    }
                                }
                                catch { }


                            }
                            else
                            {
                                // In PDF mode the target path is recorded in b_pdf before
                                // BC_KT_PDF is constructed with the parcel's so_hieu, so the list
                                // keeps the order of the selected rows.
                                if (chon_bill == "C" & b_kieu == "X")
                                {
                                    if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330")
                                    {
                                        // Units 200 and 330 use the _ghep names. With ve
                                        // "phieu_thu" and so_hieu "A1", the file is
                                        // C:\PDF\phieu_thu_ghep_A1.pdf from phieu_thu_ghep.rpt;
                                        // other units get C:\PDF\phieu_thu_A1.pdf from
                                        // phieu_thu.rpt.
                                        b_pdf.Add("C:\\PDF\\" + ve + "_ghep_" + b_so_hieu + ".pdf");
                                    }
                                    else
                                    {
                                        b_pdf.Add("C:\\PDF\\" + ve + "_" + b_so_hieu + ".pdf");
                                    }
                                    if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200")
                                    {

                                        BC_KT_PDF bill_pdf = new BC_KT_PDF(ds, ve + "_ghep.rpt", "1000", b_print, b_so_hieu);
                                    }
                                    else
                                    {
                                        BC_KT_PDF bill_pdf = new BC_KT_PDF(ds, ve + ".rpt", "1000", b_print, b_so_hieu);
                                    }

                                }
                                else
                                {
                                    // Plain printing passes the template file, the so_in value and
                                    // the printer name chosen in the dialog.
                                    BC_KT_printname bill_x = new BC_KT_printname(ds, ve + ".rpt", b_n_in, b_print);
                                }
                            }
                        }
                    }
                    catch (Exception e) { }
                }
            }
            else
            {
                // In the packed layouts, unit 300 merges up to four receipts into one output row
                // and the other units in this branch merge two.
                if (b_nsd.ma_dvi == "300")
                    for (int i = 0; i < TC.Rows.Count; i++)
                    {
                        try
                        {
                            string b_id1 = TC.Rows[i]["so_id"].ToString();
                            object[] tlkeP = { b_id1 };
                            // Each group starts from row i through CPN_PHIEU_THU_300. Rows i+1,
                            // i+2 and i+3, when they exist, have every column renamed with the
                            // suffix _1, _2 or _3 and are joined onto b_dt with bang.P_THEM_COL,
                            // so the four receipts sit side by side in one table.
                            b_dt = dbsql.Fdt_LKE(tlkeP, "CPN_PHIEU_THU_300");
                            if (i + 1 < TC.Rows.Count)
                            {
                                string b_id2 = TC.Rows[i + 1]["so_id"].ToString();
                                object[] tlkeP1 = { b_id2 };
                                dt2 = dbsql.Fdt_LKE(tlkeP1, "CPN_PHIEU_THU_300");
                                for (int k = 0; k < dt2.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt2, dt2.Columns[k].ColumnName.ToString(), dt2.Columns[k].ColumnName.ToString() + "_1");
                                }
                                bang.P_THEM_COL(ref b_dt, dt2, 0);
                            }
                            if (i + 2 < TC.Rows.Count)
                            {
                                string b_id2 = TC.Rows[i + 2]["so_id"].ToString();
                                object[] tlkeP1 = { b_id2 };
                                dt4 = dbsql.Fdt_LKE(tlkeP1, "CPN_PHIEU_THU_300");
                                for (int k = 0; k < dt4.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt4, dt4.Columns[k].ColumnName.ToString(), dt4.Columns[k].ColumnName.ToString() + "_2");
                                }
                                bang.P_THEM_COL(ref b_dt, dt4, 0);
                            }
                            if (i + 3 < TC.Rows.Count)
                            {
                                string b_id2 = TC.Rows[i + 3]["so_id"].ToString();
                                object[] tlkeP1 = { b_id2 };
                                dt5 = dbsql.Fdt_LKE(tlkeP1, "CPN_PHIEU_THU_300");
                                for (int k = 0; k < dt5.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt5, dt5.Columns[k].ColumnName.ToString(), dt5.Columns[k].ColumnName.ToString() + "_3");
                                }
                                bang.P_THEM_COL(ref b_dt, dt5, 0);
                            }
                            // Together with the loop's own i++, this steps by four. With 6 chosen
                            // rows the groups are rows 0–3 and rows 4–5, and the second group has
                            // no _2 or _3 columns.
                            i = i + 3;
                            b_dt.TableName = "TSO";

                            DataSet b_bill_a51 = new DataSet();
                            b_bill_a51.Tables.Add(b_dt.Copy());
                            // Only unit 300 reaches this loop, so the chain sets phieu_thu_300_2,
                            // which the PHIEU_THU_2 lookup replaces whenever it returns a row.
                            string h = "phieu_thu_490";
                            if (b_nsd.ma_dvi == "490")
                                h = "phieu_thu_490";
                            else if (b_nsd.ma_dvi == "740")
                                h = "phieu_thu_740";
                            else if (b_nsd.ma_dvi == "741")
                                h = "phieu_thu_741";
                            else if (b_nsd.ma_dvi == "743")
                                h = "phieu_thu_743";
                            else if (b_nsd.ma_dvi == "300")
                                h = "phieu_thu_300_2";
                            try
                            {
                                DataTable dt = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                h = dt.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            // Both viewing and printing here go through BC_KT; printing passes "1"
                            // as the third argument and no printer name.
                            if (b_kieu == "xem")
                            {
                                BC_KT form = new BC_KT(b_bill_a51, h + ".rpt");
                                form.Show();
                            }
                            else
                            {
                                BC_KT bill_x = new BC_KT(b_bill_a51, h + ".rpt", "1");
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }
                else
                {
                    // This branch pairs receipts for units 490, 740, 741 and 743 when chon_ghep is
                    // not "C".
                    for (int i = 0; i < TC.Rows.Count; i++)
                    {
                        try
                        {
                            string b_id1 = TC.Rows[i]["so_id"].ToString();
                            object[] tlkeP = { b_id1 };
                            b_dt = dbsql.Fdt_LKE(tlkeP, "CPN_PHIEU_THU");
                            // The next row's receipt gets the suffix _1 on its columns and is
                            // joined onto b_dt. The i++ here plus the loop's increment step i by
                            // two.
                            if (i + 1 < TC.Rows.Count)
                            {
                                string b_id2 = TC.Rows[i + 1]["so_id"].ToString();
                                object[] tlkeP1 = { b_id2 };
                                dt2 = dbsql.Fdt_LKE(tlkeP1, "CPN_PHIEU_THU");
                                for (int k = 0; k < b_dt.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt2, dt2.Columns[k].ColumnName.ToString(), dt2.Columns[k].ColumnName.ToString() + "_1");
                                }
                                i++;
                                bang.P_THEM_COL(ref b_dt, dt2, 0);
                            }
                            else
                            {
                                // With an odd number of rows the last row is paired with itself.
                                // For 3 rows the groups are 0+1 and 2+2, so the final table
                                // carries the same receipt in both halves.
                                string b_id2 = TC.Rows[i]["so_id"].ToString();
                                object[] tlkeP1 = { b_id2 };
                                dt2 = dbsql.Fdt_LKE(tlkeP1, "CPN_PHIEU_THU");
                                for (int k = 0; k < b_dt.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt2, dt2.Columns[k].ColumnName.ToString(), dt2.Columns[k].ColumnName.ToString() + "_1");
                                }
                                i++;
                                bang.P_THEM_COL(ref b_dt, dt2, 0);
                            }
                            b_dt.TableName = "TSO";

                            DataSet b_bill_a51 = new DataSet();
                            b_bill_a51.Tables.Add(b_dt.Copy());
                            // The default template depends on the unit code, and the PHIEU_THU_2
                            // lookup replaces it whenever it returns a row.
                            string b_print1 = "phieu_thu_490";
                            if (b_nsd.ma_dvi == "490")
                                b_print1 = "phieu_thu_490";
                            else if (b_nsd.ma_dvi == "740")
                                b_print1 = "phieu_thu_740";
                            else if (b_nsd.ma_dvi == "741")
                                b_print1 = "phieu_thu_741";
                            else if (b_nsd.ma_dvi == "743")
                                b_print1 = "phieu_thu_743";
                            try
                            {
                                DataTable dt = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                b_print1 = dt.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            if (b_kieu == "xem")
                            {
                                BC_KT form = new BC_KT(b_bill_a51, b_print1 + ".rpt");
                                form.Show();
                            }
                            else
                            {
                                BC_KT bill_x = new BC_KT(b_bill_a51, b_print1 + ".rpt", "1");
                            }

                        }
                        catch (Exception e) { }
                    }
                }

            }


            // In PDF mode, the per-parcel files in b_pdf are merged by lenh.ghep_PDF into
            // C:\PDF\bill_ghep.pdf. chong_ke_gop (units 330 and 631) passes "A4" and chon_ghep
            // (200, or 300 or 500 with the matching mau_in entry) passes "A5". The two sets of
            // units are disjoint, so at most one merge runs.
            if (chon_bill == "C" & b_kieu == "X")
            {
                if (chong_ke_gop == "C")
                {
                    // For the A4 merge, unit 330 passes "giong" and unit 631 passes "khac".
                    if (b_nsd.ma_dvi == "330")
                    {
                        lenh.ghep_PDF(b_pdf, "C:\\PDF\\bill_ghep.pdf", "A4", "giong");
                    }
                    else
                    {
                        lenh.ghep_PDF(b_pdf, "C:\\PDF\\bill_ghep.pdf", "A4", "khac");
                    }

                }
                if (chon_ghep == "C")
                {
                    lenh.ghep_PDF(b_pdf, "C:\\PDF\\bill_ghep.pdf", "A5", "khac");
                }

                if (b_kieu == "X")
                {
                    // The merged file is opened by passing its path to Process.Start.
                    Process.Start("C:\\PDF\\bill_ghep.pdf");
                }
                else
                {
                    lenh.PrintPDF("C:\\PDF\\bill_ghep.pdf", b_print);
                }
            }

        }
        /// <summary>
        /// Shows or prints receipts two per output row for every chosen row. The printer dialog
        /// always runs first, whatever b_kieu is.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            DataSet b_bill_a5 = new DataSet(); DataTable b_dt = new DataTable(); DataTable dt2 = new DataTable(); DataTable dt3 = new DataTable();
            //chọn máy in
            string b_print = "";
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                b_print = printDocument1.PrinterSettings.PrinterName;

            }
            DataTable TC = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref TC, gr_lke);
            string b_n_in = so_in.Value.ToString();
            if (TC.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // This uses the same pairing as bill_a5_ttiep: the next row's receipt, with columns
            // suffixed _1, is joined onto row i's, and i advances twice per pass. An odd last row
            // is paired with itself, and an exception skips only that pair.
            for (int i = 0; i < TC.Rows.Count; i++)
            {
                try
                {
                    string b_id1 = TC.Rows[i]["so_id"].ToString();
                    object[] tlkeP = { b_id1 };
                    b_dt = dbsql.Fdt_LKE(tlkeP, "CPN_PHIEU_THU");
                    if (i + 1 < TC.Rows.Count)
                    {
                        string b_id2 = TC.Rows[i + 1]["so_id"].ToString();
                        object[] tlkeP1 = { b_id2 };
                        dt2 = dbsql.Fdt_LKE(tlkeP1, "CPN_PHIEU_THU");
                        for (int k = 0; k < b_dt.Columns.Count; k++)
                        {
                            bang.P_DOI_TENCOL(ref dt2, dt2.Columns[k].ColumnName.ToString(), dt2.Columns[k].ColumnName.ToString() + "_1");
                        }
                        i++;
                        bang.P_THEM_COL(ref b_dt, dt2, 0);
                    }
                    else
                    {
                        string b_id2 = TC.Rows[i]["so_id"].ToString();
                        object[] tlkeP1 = { b_id2 };
                        dt2 = dbsql.Fdt_LKE(tlkeP1, "CPN_PHIEU_THU");
                        for (int k = 0; k < b_dt.Columns.Count; k++)
                        {
                            bang.P_DOI_TENCOL(ref dt2, dt2.Columns[k].ColumnName.ToString(), dt2.Columns[k].ColumnName.ToString() + "_1");
                        }
                        i++;
                        bang.P_THEM_COL(ref b_dt, dt2, 0);
                    }
                    b_dt.TableName = "TSO";
                    DataSet b_bill_a51 = new DataSet();
                    b_bill_a51.Tables.Add(b_dt.Copy());
                    // Here units 741 and 743 share phieu_thu_741, and the PHIEU_THU_2 lookup
                    // overrides any of these names when it returns a row.
                    string b_print1 = "phieu_thu_490";
                    if (b_nsd.ma_dvi == "490")
                        b_print1 = "phieu_thu_490";
                    else if (b_nsd.ma_dvi == "740")
                        b_print1 = "phieu_thu_740";
                    else if (b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743")
                        b_print1 = "phieu_thu_741";
                    try
                    {
                        DataTable dt = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        b_print1 = dt.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    if (b_kieu == "xem")
                    {
                        BC_KT form = new BC_KT(b_bill_a51, b_print1 + ".rpt");
                        form.Show();
                    }
                    else
                    {
                        BC_KT bill_x = new BC_KT(b_bill_a51, b_print1 + ".rpt", "1");
                    }

                }
                catch (Exception e) { }
            }
        }
        /// <summary>
        /// Outputs the receipt for the single grid row returned by grid2.Fi_TIM_ROW. A negative
        /// result shows the not-chosen message and returns.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet b_bill_a5 = new DataSet(); DataTable b_dt = new DataTable(); DataTable dt2 = new DataTable(); DataTable dt3 = new DataTable();
            DataSet b_bill_a5N = new DataSet();
            se.se_nsd b_nsd = se.Fse_KTRA();
            int row = grid2.Fi_TIM_ROW(gr_lke); if (row < 0) { MessageBox.Show("Chưa chọn bưu phẩm!"); return; }
            // The variable so_hieu holds the so_id cell value, which is what the receipt procedure
            // receives.
            string so_hieu = gr_lke.Rows[row].Cells["so_id"].Value.ToString();

            object[] tlkeP = { so_hieu };
            string proP = "CPN_PHIEU_THU";
            // Unit 300 reads CPN_PHIEU_THU_300. Its template phieu_thu_300_2 is set after the
            // PBP_KIEU_BC lookup, so the lookup cannot override it; units 250–255 likewise force
            // phieu_thu_250_1.
            if (b_nsd.ma_dvi == "300")
                proP = "CPN_PHIEU_THU_300";
            b_dt = dbsql.Fdt_LKE(tlkeP, proP);
            // Units 682 and 850 rewrite tien_chu with chuyen.Fs_SO_CHU. This needs at least one
            // returned row, and there is no try around it here, so an exception leaves this
            // method.
            if (b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "850")
            {
                b_dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", b_dt.Rows[0]["tien_chu"].ToString(), "đồng");
            }
            b_dt.TableName = "TSO";

            b_bill_a5N.Tables.Add(b_dt.Copy());

            string ve = "phieu_thu";
            try
            {
                DataTable dt = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                ve = dt.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            if (b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255")
            {
                ve = "phieu_thu_250_1";
            }
            if (b_nsd.ma_dvi == "300")
            {
                ve = "phieu_thu_300_2";
            }

            if (b_kieu == "xem")
            {
                BC_KT form = new BC_KT(b_bill_a5N, ve + ".rpt");
                form.Show();
            }
            else
            {
                // Printing passes "3" as BC_KT's third argument, while the multi-row paths pass
                // "1".
                BC_KT bill_x = new BC_KT(b_bill_a5N, ve + ".rpt", "3");
            }

        }

        #endregion
        /// <summary>
        /// Applies the CPN_CAU_HINH_GRID rows for "giao_dich"/"gr_lke". A band-0 column whose key
        /// equals a ma_cot value is shown with ten_cot as its caption when an is exactly "false",
        /// and hidden otherwise. Columns without a matching ma_cot keep their settings. One try
        /// covers the whole loop, so the first exception stops processing of the remaining columns.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            object[] b_tlkeP = { "giao_dich", "gr_lke" };
            string b_proP = "CPN_CAU_HINH_GRID";
            DataTable dt_grid = dbsql.Fdt_LKE(b_tlkeP, b_proP);
            try
            {
                foreach (UltraGridColumn item in e.Layout.Bands[0].Columns)
                {
                    for (int i = 0; i < dt_grid.Rows.Count; i++)
                    {
                        if (item.Key == dt_grid.Rows[i]["ma_cot"].ToString())
                        {
                            if (dt_grid.Rows[i]["an"].ToString() == "false")
                            {
                                item.Hidden = false;
                                item.Header.Caption = dt_grid.Rows[i]["ten_cot"].ToString();
                                if (item.Key == "ten_kh")
                                {
                                    item.Band.Columns["dchi"].Width = 50;
                                    item.Band.Columns["ghi_chu"].Width = 50;
                                    item.Band.Columns["ten_kh"].Width = 40;
                                }


                            }
                            else
                            {
                                item.Hidden = true;

                                //có check 
                                Control[] ctrlArr = this.Controls.Find(item.Key, true); ;
                                // A hidden phong column gives half its width to dchi and half to
                                // ten_kh; width 80 adds 40 to each. This needs the phong control
                                // to exist; otherwise ctrlArr[0] throws and the layout loop ends.
                                if (item.Key == "phong")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + (item.Width / 2);
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + (item.Width / 2);
                                    ctrlArr[0].Visible = false;
                                }
                                else if (item.Key == "dchi")
                                {
                                    // Unit 190 spreads a hidden dchi column over ten columns in
                                    // tenths, each term using integer division. For width 100:
                                    // huyen +10, cod +20, p_phi +20, tinh +50, pt_tt +20, dthu
                                    // +20, cuoc_bs +20, cuoc_chinh +10, ghi_chu +10, so_hieu +20.
                                    // Other units change no widths for dchi.
                                    if (b_nsd.ma_dvi == "190")
                                    {
                                        gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width = gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width + (item.Width / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width = gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width + (2 * item.Width / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width + (2 * item.Width / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width + (5 * item.Width / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width = gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width + (2 * item.Width / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width + (2 * item.Width / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width = gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width + (2 * item.Width / 10);
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width + ((item.Width / 10) * 1);
                                        gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + ((item.Width / 10) * 1);
                                        gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width + (2 * item.Width / 10);

                                    }
                                }
                                else
                                {
                                    // A matching control is hidden and its Text is parsed as its
                                    // position number; check editors beyond that position move
                                    // left by the column width. Without a control, editors past
                                    // position 10 move left, except for ng_phat. P_PBO then runs
                                    // either way, even when the parse failed.
                                    if (ctrlArr != null && ctrlArr.Length >= 1)
                                    {
                                        ctrlArr[0].Visible = false;
                                        try
                                        {
                                            int i_vtri = int.Parse(ctrlArr[0].Text);
                                            P_OFFSET_LUI(item.Width, i_vtri);
                                        }
                                        catch { }
                                    }
                                    else
                                    {
                                        if (item.Key != "ng_phat")
                                        {
                                            P_OFFSET_LUI(item.Width, 10);
                                        }
                                    }
                                    P_PBO(item.Width);
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Hands a freed width b_dai to other columns in ninths. Ps1 is b_dai/9 rounded with
        /// Math.Round's default to-even rule. Each widened column also shifts the check editors
        /// beyond its position by the same amount.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            // Example b_dai 90: Ps1 is 10, so ma_kh gets +10, phong (if visible) or dchi +10, dchi
            // +30, and kluong, vung_sau and kluong_qd +10 each.
            int Ps1 = int.Parse(Math.Round(b_dai / 9, 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width + Ps1;
            P_OFFSET(Ps1, 2);
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width + Ps1;
                P_OFFSET(Ps1, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + Ps1;
                P_OFFSET(Ps1, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + Ps1 * 3;
            P_OFFSET(Ps1 * 2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width + Ps1;
            P_OFFSET(Ps1, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width = gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width + Ps1;
            P_OFFSET(Ps1, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width + Ps1;
            P_OFFSET(Ps1, 14);
            // Ps2 is the width left after seven Ps1 shares; with 90 it is 90 − 70 = 20 for
            // ghi_chu. int.Parse of the double's text works because callers pass int column
            // widths.
            int Ps2 = int.Parse(b_dai.ToString()) - (Ps1 * 7);
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + Ps2;
            P_OFFSET(Ps2, 12);
        }
        /// <summary>
        /// Moves right by b_dai every UltraCheckEditor that is a direct child of the form and whose
        /// Text parses to a number strictly greater than b_vtri. Editors with non-numeric Text are
        /// skipped through the catch. P_OFFSET(10, 3) moves editors 4 and up but leaves editor 3.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (var item in this.Controls)
                if (item is UltraCheckEditor)
                {
                    try
                    {
                        int i_vtri = int.Parse(((Control)item).Text);
                        if (i_vtri > b_vtri)
                        {
                            ((Control)item).Left = ((Control)item).Left + b_dai;
                        }
                    }
                    catch (Exception ex) { }
                }
        }
        /// <summary>
        /// Mirrors P_OFFSET and moves matching editors left; the layout handler calls it when a
        /// column is hidden.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (var item in this.Controls)
                if (item is UltraCheckEditor)
                {
                    try
                    {
                        int i_vtri = int.Parse(((Control)item).Text);
                        if (i_vtri > b_vtri)
                        {
                            ((Control)item).Left = ((Control)item).Left - b_dai;
                        }
                    }
                    catch (Exception ex) { }
                }
        }

        /// <summary>
        /// This passes pt_tt, like pt_tt_CheckedChanged, so both events hand the same control to
        /// chon_cot.
        /// </summary>
        private void ttoan_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }

        private void huyen_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(huyen, gr_lke);
        }
        private void ghi_chu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ghi_chu, gr_lke);
        }
        private void pt_tt_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }
        /// <summary>
        /// For unit 740, when the active row's so_id is non-empty, decides before each cell
        /// activation whether cod may be edited. If lenh.FQL_HOI_Q("CPN", "NBO", "Q") returns "C",
        /// editing is allowed. Otherwise cod is locked when the active row's value is neither "0"
        /// nor blank: "0" or "" stays editable, "15000" is locked. The setting is on the column, so
        /// it covers every row until the next activation.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (b_nsd.ma_dvi == "740")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "") gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
            }
        }

        /// <summary>
        /// Prints the chosen rows through bill_a5_ttiep with an empty kind, which takes the
        /// printer-dialog path rather than viewing or PDF.
        /// </summary>
        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("");
        }

        /// <summary>
        /// Each change to trang_thai's text re-runs CT_TREO.
        /// </summary>
        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }
        
    }
}
