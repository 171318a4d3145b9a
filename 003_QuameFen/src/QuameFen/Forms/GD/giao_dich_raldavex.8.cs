/*
 * Builds receipt slips for the parcels in gr_lke and lays out gr_lke's columns from stored
 * configuration. For each slip, the record is fetched by its so_id into a table named TSO. The
 * report file name comes from the PBP_KIEU_BC lookup, which ro.ma_dvi and the mau_in index can
 * then override. Records go out one slip each, two per slip as "_1" columns, or four per slip as
 * "_1".."_3" columns. Each slip is previewed (b_kieu "xem"), printed, or, when b_kieu is "X",
 * written as a PDF whose path is collected and merged afterwards. Hiding a configured column
 * shifts the check editors left and spreads its width over other columns through P_PBO, P_OFFSET
 * and P_OFFSET_LUI.
 */
using Cthuvien;

using QuameFen.Forms.GD;

using System;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : fnhap
    {
        /// <summary>
        /// b_kieu chooses the output: "xem" opens a preview window per slip, "X" writes PDFs and
        /// merges them, and any other value (btn_in_nhieu passes "") sends slips to the printer
        /// picked in printDialog1.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            se.se_nsd ro = se.Fse_KTRA();
            System.Data.DataSet fi = new System.Data.DataSet();
            System.Data.DataTable d = new System.Data.DataTable();
            System.Data.DataTable e = new System.Data.DataTable();
            System.Data.DataTable t1 = new System.Data.DataTable();
            System.Data.DataTable t2 = new System.Data.DataTable();
            System.Data.DataTable t3 = new System.Data.DataTable();
            System.Data.DataTable h = new System.Data.DataTable();
            System.Collections.Generic.List<string> lst_ghep = new System.Collections.Generic.List<string>();
            string pr_name = "";
            // All three flags use "C" for on and "K" for off. b_ghep turns on the A4 merge,
            // in1dmot turns on one record per slip with an A5 merge, and ghep turns on PDF output.
            string b_ghep = "K";
            string ghep = "K";
            string in1dmot = "K";

            if (ro.ma_dvi == "330" || ro.ma_dvi == "631")
            {
                ghep = "C";
                b_ghep = "C";
            }
            if (ro.ma_dvi == "200")
            {
                ghep = "C";
                in1dmot = "C";
            }

            // This decides ghep from b_kieu alone. Whatever the branch code, ghep ends up "C" only
            // when b_kieu is "X".
            if (b_kieu == "X")
            {
                ghep = "C";
            }
            else ghep = "K";
            // The printer dialog is skipped in PDF mode, so pr_name stays "" there. If the dialog
            // is cancelled, the slips are still produced with pr_name left "".
            if (b_kieu != "X")
            {

                printDialog1.Document = printDocument1;
                System.Windows.Forms.DialogResult result = printDialog1.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    pr_name = printDocument1.PrinterSettings.PrinterName;
                }
            }
            // Each d_tach row must carry so_id, and in the one-per-slip path also so_hieu. Any row
            // missing them throws and is skipped by the per-row catch.
            System.Data.DataTable d_tach = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref d_tach, gr_lke);
            string so_in1 = so_in.Value.ToString();
            // The method does not return here. With zero rows the loops below do nothing.
            if (d_tach.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Chưa chọn bưu phẩm!");
            }

            // These mau_in choices send branches "300" and "500" down the one-record-per-slip
            // path. Branch "300" with any other index goes to the four-per-slip path.
            if (ro.ma_dvi == "300" & mau_in.SelectedIndex == 0) in1dmot = "C";
            if (ro.ma_dvi == "500" & mau_in.SelectedIndex == 1) in1dmot = "C";

            // & binds tighter than ||, so this reads as (branch not 490, 740, 741, 743 or 300) ||
            // in1dmot == "C". Branches 490, 740, 741 and 743 never set in1dmot, so they always
            // fall to the final two-per-slip branch.
            if (ro.ma_dvi != "490" & ro.ma_dvi != "740" & ro.ma_dvi != "741" & ro.ma_dvi != "743" & ro.ma_dvi != "300" || in1dmot == "C")
            {
                // This is the one-record-per-slip path. Any exception inside a row is swallowed,
                // and the loop moves on to the next row.
                int i = 0;
                while (i < d_tach.Rows.Count)
                {
                    try
                    {
                        string b_so_hieu = d_tach.Rows[i]["so_hieu"].ToString();
                        string so_id = d_tach.Rows[i]["so_id"].ToString();
                        object[] p = new object[] { so_id };
                        string b_lenh = "CPN_PHIEU_THU";
                        // Fdt_LKE is called here with the command name "CPN_PHIEU_THU" and so_id
                        // as its only parameter. Later lines read Rows[0], so an empty result
                        // throws and the slip is skipped.
                        d = dbsql.Fdt_LKE(p, b_lenh);
                        d.TableName = "TSO";
                        // For branch "682" only, tien_chu is rewritten through chuyen.Fs_SO_CHU
                        // before the report sees it.
                        if (ro.ma_dvi == "682")
                        {
                            d.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", d.Rows[0]["tien_chu"].ToString(), "đồng");
                        }
                        fi = new System.Data.DataSet();
                        string ip;
                        // The invoice table is keyed by the so_id of gr_lke's active row, not by
                        // d_tach row i. Any failure, including no active row, is swallowed, and
                        // the slip goes ahead without that table.
                        if (ro.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                        {
                            try
                            {
                                string so_id_hd = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                object[] p_hd = new object[] { so_id_hd };
                                System.Data.DataTable d_hd = dbsql.Fdt_LKE(p_hd, "CPN_INVOICE");
                                if (d_hd.Rows.Count > 0)
                                {
                                    fi.Tables.Add(d_hd.Copy());
                                }
                            }
                            catch { }
                        }
                        // Unlike the invoice lookup, this one has no inner try, so a failure here
                        // skips the whole slip.
                        if (ro.ma_dvi == "450")
                        {
                            object[] p_sk = new object[] { so_id };
                            System.Data.DataTable d_sk = dbsql.Fdt_LKE(p_sk, "CPN_SK_XEM");
                            fi.Tables.Add(d_sk.Copy());
                        }
                        // TSO is added after any invoice or CPN_SK_XEM table. For branch "210"
                        // neither extra table is added, which keeps TSO at fi.Tables[0] for the
                        // so_kien edits below.
                        fi.Tables.Add(d.Copy());
                        ip = "phieu_thu";
                        try
                        {
                            // If the lookup throws or returns no row, ip keeps the default
                            // "phieu_thu".
                            System.Data.DataTable k1 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            ip = k1.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        // A non-zero mau_in index picks a variant file for these branches. For
                        // example, index 2 with ip "phieu_thu" gives "phieu_thu_2.rpt", and index
                        // 0 leaves the name unchanged.
                        if (ro.ma_dvi == "101" || ro.ma_dvi == "210" || ro.ma_dvi == "540" || ro.ma_dvi == "682" || ro.ma_dvi == "500" || ro.ma_dvi == "220")
                        {
                            string b_mau = mau_in.SelectedIndex.ToString();
                            if (b_mau != "0")
                            {
                                ip = ip + "_" + b_mau;
                            }
                        }
                        // Branches 250–255 always use this file, whatever the lookup or mau_in
                        // returned.
                        if (ro.ma_dvi == "250" || ro.ma_dvi == "251" || ro.ma_dvi == "252" || ro.ma_dvi == "253" || ro.ma_dvi == "254" || ro.ma_dvi == "255")
                        {
                            ip = "phieu_thu_250_1";
                        }
                        // Preview opens one window per selected row.
                        if (b_kieu == "xem")
                        {
                            BC_KT f = new BC_KT(fi, ip + ".rpt", "");
                            f.Show();
                        }
                        else
                        {
                            // Branch "210" counts CPN_SK_XEM rows for the active grid row and puts
                            // the count in a new so_kien column of TSO. No method is called on the
                            // BC_KT_printname instance; only its construction is relied on.
                            if (ro.ma_dvi == "210")
                            {
                                try
                                {
                                    string so_id_kien = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] p_kien = new object[] { so_id_kien };
                                    System.Data.DataTable d_kien = dbsql.Fdt_LKE(p_kien, "CPN_SK_XEM");
                                    if (d_kien.Rows.Count > 0)
                                    {
                                        fi.Tables[0].Columns.Add("so_kien");
                                        fi.Tables[0].Rows[0]["so_kien"] = d_kien.Rows.Count;
                                        BC_KT_printname f = new BC_KT_printname(fi, ip + ".rpt", so_in1, pr_name);
                                    }
                                    else
                                    {
                                        // This comparison is case-sensitive, so it only matches a
                                        // ten_bc value with exactly this casing. For other names
                                        // with no CPN_SK_XEM rows, no so_kien column is added.
                                        if (ip == "PHIEU_THU_210_1")
                                        {
                                            fi.Tables[0].Columns.Add("so_kien");
                                            fi.Tables[0].Rows[0]["so_kien"] = "";
                                        }
                                        BC_KT_printname f = new BC_KT_printname(fi, ip + ".rpt", so_in1, pr_name);
                                    }
                                }
                                catch { }
                            }
                            else
                            {
                                // This is PDF mode, reached only when b_kieu is "X". Each path in
                                // lst_ghep is C:\PDF\ plus the report base name, "_", so_hieu and
                                // ".pdf". For example, branch "330" with ip "phieu_thu" and
                                // so_hieu "A1" gives report "phieu_thu_ghep.rpt" and path
                                // "C:\PDF\phieu_thu_ghep_A1.pdf".
                                if (ghep == "C" & b_kieu == "X")
                                {
                                    if (ro.ma_dvi == "200" || ro.ma_dvi == "330")
                                    {
                                        lst_ghep.Add(@"C:\PDF\" + ip + "_ghep_" + b_so_hieu + ".pdf");
                                    }
                                    else
                                    {
                                        lst_ghep.Add(@"C:\PDF\" + ip + "_" + b_so_hieu + ".pdf");
                                    }
                                    if (ro.ma_dvi == "330" || ro.ma_dvi == "200")
                                    {
                                        // The path is added to lst_ghep before this call, so the
                                        // list holds an entry even if BC_KT_PDF throws.
                                        BC_KT_PDF f = new BC_KT_PDF(fi, ip + "_ghep.rpt", "1000", pr_name, b_so_hieu);
                                    }
                                    else
                                    {
                                        BC_KT_PDF f = new BC_KT_PDF(fi, ip + ".rpt", "1000", pr_name, b_so_hieu);
                                    }
                                }
                                else
                                {
                                    // so_in1 is the value of the so_in control, read once before
                                    // the loop and passed unchanged for every slip.
                                    BC_KT_printname f = new BC_KT_printname(fi, ip + ".rpt", so_in1, pr_name);
                                }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    { }
                    // In this path the only increment is here, so each iteration handles exactly
                    // one record.
                    i += 1;
                }
            }
            else if (ro.ma_dvi == "300")
            {
                // This is the four-per-slip path for branch "300" when mau_in is not 0. Row i
                // fills the plain columns, and rows i+1, i+2 and i+3, when present, are appended
                // with "_1", "_2" and "_3" column suffixes.
                int i = 0;
                while (i < d_tach.Rows.Count)
                {
                    try
                    {
                        string so_id = d_tach.Rows[i]["so_id"].ToString();
                        object[] p = new object[] { so_id };
                        d = dbsql.Fdt_LKE(p, "CPN_PHIEU_THU_300");
                        // Each bounds check is separate, so a short final group just lacks the
                        // later suffixed columns. With 6 rows, the first slip uses rows 0–3 and
                        // the second uses rows 4–5.
                        if (i + 1 < d_tach.Rows.Count)
                        {
                            string so_id1 = d_tach.Rows[i + 1]["so_id"].ToString();
                            object[] p1 = new object[] { so_id1 };
                            e = dbsql.Fdt_LKE(p1, "CPN_PHIEU_THU_300");
                            for (int j = 0; j < e.Columns.Count; j++)
                            {
                                // Renaming before P_THEM_COL keeps the appended columns apart from
                                // d's own columns, which share the same names because both come
                                // from the same command.
                                bang.P_DOI_TENCOL(ref e, e.Columns[j].ColumnName.ToString(), e.Columns[j].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref d, e, 0);
                        }

                        if (i + 2 < d_tach.Rows.Count)
                        {
                            string so_id2 = d_tach.Rows[i + 2]["so_id"].ToString();
                            object[] p2 = new object[] { so_id2 };
                            t1 = dbsql.Fdt_LKE(p2, "CPN_PHIEU_THU_300");
                            for (int j = 0; j < t1.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref t1, t1.Columns[j].ColumnName.ToString(), t1.Columns[j].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref d, t1, 0);
                        }

                        if (i + 3 < d_tach.Rows.Count)
                        {
                            string so_id3 = d_tach.Rows[i + 3]["so_id"].ToString();
                            object[] p3 = new object[] { so_id3 };
                            t2 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU_300");
                            for (int j = 0; j < t2.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref t2, t2.Columns[j].ColumnName.ToString(), t2.Columns[j].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref d, t2, 0);
                        }

                        // Together with the i += 1 at the end of the iteration, this advances four
                        // rows per slip. If anything throws before this line, only the final i +=
                        // 1 runs, so the next slip starts at row i+1 and reuses rows.
                        i += 3;
                        d.TableName = "TSO";
                        fi = new System.Data.DataSet();
                        fi.Tables.Add(d.Copy());
                        string ip = "phieu_thu_490";
                        if (ro.ma_dvi == "490")
                        {
                            ip = "phieu_thu_490";
                        }
                        else if (ro.ma_dvi == "740")
                        {
                            ip = "phieu_thu_740";
                        }
                        else if (ro.ma_dvi == "741")
                        {
                            ip = "phieu_thu_741";
                        }
                        else if (ro.ma_dvi == "743")
                        {
                            ip = "phieu_thu_743";
                        }
                        else if (ro.ma_dvi == "300")
                        {
                            ip = "phieu_thu_300_2";
                        }
                        // A successful PHIEU_THU_2 lookup replaces the name chosen just above,
                        // "phieu_thu_300_2" in this branch.
                        try
                        {
                            System.Data.DataTable k1 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            ip = k1.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        if (b_kieu == "xem")
                        {
                            BC_KT f = new BC_KT(fi, ip + ".rpt", "");
                            f.Show();
                        }
                        else
                        {
                            // Print mode passes "1" as the third argument, while preview passes
                            // "".
                            BC_KT f = new BC_KT(fi, ip + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    { }
                    i += 1;
                }
            }
            else
            {
                // This is the two-per-slip path for branches 490, 740, 741 and 743. Row i fills
                // the plain columns, and the next row is appended with "_1" suffixes.
                int i = 0;
                while (i < d_tach.Rows.Count)
                {
                    try
                    {
                        string so_id = d_tach.Rows[i]["so_id"].ToString();
                        object[] p = new object[] { so_id };
                        d = dbsql.Fdt_LKE(p, "CPN_PHIEU_THU");
                        // The rename loop is bounded by d's column count but indexes e. This
                        // assumes both results of CPN_PHIEU_THU have the same number of columns.
                        if (i + 1 < d_tach.Rows.Count)
                        {
                            string so_id1 = d_tach.Rows[i + 1]["so_id"].ToString();
                            object[] p1 = new object[] { so_id1 };
                            e = dbsql.Fdt_LKE(p1, "CPN_PHIEU_THU");
                            for (int j = 0; j < d.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref e, e.Columns[j].ColumnName.ToString(), e.Columns[j].ColumnName.ToString() + "_1");
                            }
                            // This increment plus the one at the end of the iteration moves two
                            // rows per slip. With 3 rows, the slips hold rows 0+1 and then 2+2.
                            i += 1;
                            bang.P_THEM_COL(ref d, e, 0);
                        }
                        else
                        {
                            // When a single record is left, the same so_id is fetched again, so
                            // the last slip shows that record in both halves.
                            string so_id1 = d_tach.Rows[i]["so_id"].ToString();
                            object[] p1 = new object[] { so_id1 };
                            e = dbsql.Fdt_LKE(p1, "CPN_PHIEU_THU");
                            for (int j = 0; j < d.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref e, e.Columns[j].ColumnName.ToString(), e.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i += 1;
                            bang.P_THEM_COL(ref d, e, 0);
                        }
                        d.TableName = "TSO";
                        fi = new System.Data.DataSet();
                        fi.Tables.Add(d.Copy());
                        string ip = "phieu_thu_490";
                        if (ro.ma_dvi == "490")
                        {
                            ip = "phieu_thu_490";
                        }
                        else if (ro.ma_dvi == "740")
                        {
                            ip = "phieu_thu_740";
                        }
                        else if (ro.ma_dvi == "741")
                        {
                            ip = "phieu_thu_741";
                        }
                        else if (ro.ma_dvi == "743")
                        {
                            ip = "phieu_thu_743";
                        }
                        try
                        {
                            System.Data.DataTable k1 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            ip = k1.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        if (b_kieu == "xem")
                        {
                            BC_KT f = new BC_KT(fi, ip + ".rpt", "");
                            f.Show();
                        }
                        else
                        {
                            BC_KT f = new BC_KT(fi, ip + ".rpt", "1");
                        }
                    }
                    catch (System.Exception ex)
                    { }
                    // If an exception happens before the inner increment, only this one runs, and
                    // the next slip starts one row later.
                    i += 1;
                }
            }
            // lst_ghep is filled only in the one-per-slip path. Branches 330 and 631 set b_ghep,
            // and 200, 300 and 500 can set in1dmot, so no branch triggers both merges in one call.
            if (ghep == "C" & b_kieu == "X")
            {
                if (b_ghep == "C")
                {
                    // Branch "330" merges to A4 with "giong" and branch "631" with "khac". The
                    // output file is the same C:\PDF\bill_ghep.pdf in every case.
                    if (ro.ma_dvi == "330")
                    {
                        lenh.ghep_PDF(lst_ghep, @"C:\PDF\bill_ghep.pdf", "A4", "giong");
                    }
                    else
                    {
                        lenh.ghep_PDF(lst_ghep, @"C:\PDF\bill_ghep.pdf", "A4", "khac");
                    }
                }
                // The one-record-per-slip branches (200, 300 with mau_in 0, 500 with mau_in 1)
                // merge onto A5 pages.
                if (in1dmot == "C")
                {
                    lenh.ghep_PDF(lst_ghep, @"C:\PDF\bill_ghep.pdf", "A5", "khac");
                }
                // Inside this block b_kieu is always "X", so Process.Start opens the merged PDF
                // with the program Windows associates with .pdf files.
                if (b_kieu == "X")
                {
                    System.Diagnostics.Process.Start(@"C:\PDF\bill_ghep.pdf");
                }
                else
                {
                    lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", pr_name);
                }
            }


        }

        /// <summary>
        /// Two-per-slip printing over the d_tach rows, using the same pairing as the last branch of
        /// bill_a5_ttiep. It always shows the printer dialog and never produces PDFs.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            se.se_nsd ro = se.Fse_KTRA();
            System.Data.DataSet fi = new System.Data.DataSet();
            System.Data.DataTable d = new System.Data.DataTable();
            System.Data.DataTable e = new System.Data.DataTable();
            System.Data.DataTable h = new System.Data.DataTable();
            string pr_name = "";
            // pr_name is filled here but not used later in this method; the printing calls below
            // pass BC_KT only the data set, report name and "1".
            printDialog1.Document = printDocument1;
            System.Windows.Forms.DialogResult result = printDialog1.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                pr_name = printDocument1.PrinterSettings.PrinterName;
            }
            System.Data.DataTable d_tach = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref d_tach, gr_lke);
            string so_in1 = so_in.Value.ToString();
            if (d_tach.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // An odd final record is paired with itself. A failure before the inner increment
            // advances the loop by one row instead of two.
            int i = 0;
            while (i < d_tach.Rows.Count)
            {
                try
                {
                    string so_id = d_tach.Rows[i]["so_id"].ToString();
                    object[] p = new object[] { so_id };
                    d = dbsql.Fdt_LKE(p, "CPN_PHIEU_THU");
                    if (i + 1 < d_tach.Rows.Count)
                    {
                        string so_id1 = d_tach.Rows[i + 1]["so_id"].ToString();
                        object[] p1 = new object[] { so_id1 };
                        e = dbsql.Fdt_LKE(p1, "CPN_PHIEU_THU");
                        for (int j = 0; j < d.Columns.Count; j++)
                        {
                            bang.P_DOI_TENCOL(ref e, e.Columns[j].ColumnName.ToString(), e.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i += 1;
                        bang.P_THEM_COL(ref d, e, 0);
                    }
                    else
                    {
                        string so_id1 = d_tach.Rows[i]["so_id"].ToString();
                        object[] p1 = new object[] { so_id1 };
                        e = dbsql.Fdt_LKE(p1, "CPN_PHIEU_THU");
                        for (int j = 0; j < d.Columns.Count; j++)
                        {
                            bang.P_DOI_TENCOL(ref e, e.Columns[j].ColumnName.ToString(), e.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i += 1;
                        bang.P_THEM_COL(ref d, e, 0);
                    }
                    d.TableName = "TSO";
                    fi = new System.Data.DataSet();
                    fi.Tables.Add(d.Copy());
                    // Branches 741 and 743 share "phieu_thu_741", and every other branch keeps
                    // "phieu_thu_490". Either name is replaced when the PHIEU_THU_2 lookup
                    // succeeds.
                    string ip = "phieu_thu_490";
                    if (ro.ma_dvi == "490")
                    {
                        ip = "phieu_thu_490";
                    }
                    else if (ro.ma_dvi == "740")
                    {
                        ip = "phieu_thu_740";
                    }
                    else if (ro.ma_dvi == "741" || ro.ma_dvi == "743")
                    {
                        ip = "phieu_thu_741";
                    }
                    try
                    {
                        System.Data.DataTable k = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        ip = k.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    if (b_kieu == "xem")
                    {
                        BC_KT f = new BC_KT(fi, ip + ".rpt", "");
                        f.Show();
                    }
                    else
                    {
                        BC_KT f = new BC_KT(fi, ip + ".rpt", "1");
                    }
                }
                catch (System.Exception ex)
                { }
                i += 1;
            }
        }
        /// <summary>
        /// One slip for the single row found by grid2.Fi_TIM_ROW. Database and report errors are
        /// not caught here and reach the caller.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            System.Data.DataSet fi = new System.Data.DataSet();
            System.Data.DataTable d = new System.Data.DataTable();
            System.Data.DataTable e = new System.Data.DataTable();
            System.Data.DataTable f = new System.Data.DataTable();
            System.Data.DataSet k = new System.Data.DataSet();
            se.se_nsd ro = se.Fse_KTRA();
            // A negative result means no row was found, and only the message is shown.
            int row = grid2.Fi_TIM_ROW(gr_lke);
            if (row < 0)
            {
                System.Windows.Forms.MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                string so_id = gr_lke.Rows[row].Cells["so_id"].Value.ToString();
                object[] p = new object[] { so_id };
                string tt = "CPN_PHIEU_THU";
                // Branch "300" reads its record from CPN_PHIEU_THU_300; all others use
                // CPN_PHIEU_THU.
                if (ro.ma_dvi == "300") tt = "CPN_PHIEU_THU_300";
                d = dbsql.Fdt_LKE(p, tt);
                if (ro.ma_dvi == "682" || ro.ma_dvi == "850")
                {
                    d.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", d.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                d.TableName = "TSO";
                k.Tables.Add(d.Copy());
                string ip = "phieu_thu";
                try
                {
                    System.Data.DataTable k1 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    ip = k1.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                if (ro.ma_dvi == "250" || ro.ma_dvi == "251" || ro.ma_dvi == "252" || ro.ma_dvi == "253" || ro.ma_dvi == "254" || ro.ma_dvi == "255")
                {
                    ip = "phieu_thu_250_1";
                }
                // This runs after the PBP_KIEU_BC lookup, so branch "300" always uses
                // "phieu_thu_300_2.rpt".
                if (ro.ma_dvi == "300")
                {
                    ip = "phieu_thu_300_2";
                }
                if (b_kieu == "xem")
                {
                    BC_KT f1 = new BC_KT(k, ip + ".rpt", "");
                    f1.Show();
                }
                else
                {
                    // Print mode here passes "3" to BC_KT, where bill_a5_ttiep and bill_ghep pass
                    // "1".
                    BC_KT f1 = new BC_KT(k, ip + ".rpt", "3");
                }
            }
        }

        /// <summary>
        /// Shows, hides and captions gr_lke's columns from the CPN_CAU_HINH_GRID rows for
        /// ("giao_dich", "gr_lke"). A single try wraps the whole loop, so the first exception stops
        /// configuration of every remaining column.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            se.se_nsd ro = se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;
            object[] p = new object[] { "giao_dich", "gr_lke" };
            // Each configuration row supplies ma_cot (column key), an (hidden flag) and ten_cot
            // (caption). Columns with no matching row keep their designer settings.
            System.Data.DataTable d = dbsql.Fdt_LKE(p, "CPN_CAU_HINH_GRID");
            try
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn c in e.Layout.Bands[0].Columns.All)
                {
                    for (int i = 0; i < d.Rows.Count; i++)
                    {
                        if (c.Key == d.Rows[i]["ma_cot"].ToString())
                        {
                            // Only the exact string "false" shows the column. Any other value,
                            // including "False" or blank, hides it.
                            if (d.Rows[i]["an"].ToString() == "false")
                            {
                                c.Hidden = false;
                                c.Header.Caption = d.Rows[i]["ten_cot"].ToString();
                                if (c.Key == "ten_kh")
                                {
                                    // These are fixed widths, set when ten_kh is shown, not added
                                    // to the current widths.
                                    c.Band.Columns["dchi"].Width = 50;
                                    c.Band.Columns["ghi_chu"].Width = 50;
                                    c.Band.Columns["ten_kh"].Width = 40;
                                }
                            }
                            else
                            {
                                c.Hidden = true;
                                // Controls.Find searches child controls recursively for a control
                                // whose Name equals the column key. It returns an empty array when
                                // none exists.
                                System.Windows.Forms.Control[] slt = this.Controls.Find(c.Key, true);

                                // Half of phong's width goes to dchi and half to ten_kh. slt[0]
                                // throws if no control is named "phong", which ends the whole
                                // configuration loop.
                                if (c.Key == "phong")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += c.Width / 2;
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += c.Width / 2;
                                    slt[0].Visible = false;
                                }
                                else if (c.Key == "dchi")
                                {
                                    // Only branch "190" redistributes dchi's width. The tenths add
                                    // up to 20, so the listed columns grow by about twice the
                                    // hidden width: a width of 100 adds 10, 20, 20, 50, 20, 20,
                                    // 20, 10, 10 and 20.
                                    if (ro.ma_dvi == "190")
                                    {
                                        gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width += c.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width += 2 * c.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width += 2 * c.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width += 5 * c.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width += 2 * c.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width += 2 * c.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width += 2 * c.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width += c.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += c.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width += 2 * c.Width / 10;
                                    }
                                }
                                else
                                {
                                    // With no matching control, check editors positioned after 10
                                    // move left by the hidden width. "ng_phat" is the exception
                                    // and moves nothing.
                                    if (slt == null || slt.Length == 0)
                                    {

                                        if (c.Key != "ng_phat")
                                        {
                                            this.P_OFFSET_LUI(c.Width, 10);
                                        }
                                    }
                                    else
                                    {
                                        slt[0].Visible = false;
                                        try
                                        {
                                            // The matching control's Text holds its integer
                                            // position. Editors after that position move left, and
                                            // non-numeric Text skips the shift.
                                            int gt = int.Parse(slt[0].Text);
                                            this.P_OFFSET_LUI(c.Width, gt);
                                        }
                                        catch
                                        { }

                                    }
                                    // This runs for both sub-cases, so after the editors move left
                                    // the same width is added back across other columns.
                                    this.P_PBO(c.Width);
                                }
                            }

                        }
                    }
                }
            }
            catch (System.Exception ex)
            { }
        }
        /// <summary>
        /// Adds roughly b_dai to fixed columns, in units of i = round(b_dai / 9). Check editors
        /// after each widened column move right by the amount added. Columns "ma_kh", "phong" or
        /// "dchi", "kluong", "vung_sau", "kluong_qd" and "ghi_chu" must exist, or an exception
        /// reaches the caller.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            // b_dai comes from an int column width, so the division result is rounded to a whole
            // number. For example, 90 gives i = 10 and 40 gives 4.
            int i = int.Parse(Math.Round(b_dai / 9, 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += i;
            this.P_OFFSET(i, 2);
            if (phong.Visible == true)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += i;
                this.P_OFFSET(i, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += i;
                this.P_OFFSET(i, 3);
            }
            // dchi gains 3i here, while editors after position 5 move by 2i.
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += i * 3;
            this.P_OFFSET(i * 2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += i;
            this.P_OFFSET(i, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += i;
            this.P_OFFSET(i, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += i;
            this.P_OFFSET(i, 14);
            // ghi_chu takes what is left after 7i. With b_dai 90: ma_kh +10, phong or dchi +10,
            // dchi +30, kluong +10, vung_sau +10, kluong_qd +10 and ghi_chu +20, so 100 in total.
            int k = int.Parse(b_dai.ToString()) - i * 7;
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += k;
            this.P_OFFSET(k, 12);
        }
        /// <summary>
        /// Moves right by b_dai every UltraCheckEditor directly on the form whose Text parses to a
        /// position greater than b_vtri. Controls inside containers are not visited, and editors
        /// with non-numeric Text are skipped.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (System.Windows.Forms.Control o in this.Controls)
            {
                if (o is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int gt = int.Parse(o.Text);
                        if (gt > b_vtri)
                        {
                            o.Left = o.Left + b_dai;
                        }
                    }
                    catch (System.Exception ex)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// The mirror of P_OFFSET, moving the same editors left by b_dai. Positions equal to b_vtri
        /// stay put, because the comparison is strictly greater.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (System.Windows.Forms.Control o in this.Controls)
            {
                if (o is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int gt = int.Parse(o.Text);
                        if (gt > b_vtri)
                        {
                            o.Left = o.Left - b_dai;
                        }
                    }
                    catch (System.Exception ex)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// This handler passes pt_tt, the same control pt_tt_CheckedChanged passes.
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
        /// For branch "740" only, this decides whether the cod column can be edited before a cell
        /// in a row with a non-empty so_id is activated. CellActivation is set on the whole column,
        /// so the result holds for every row until the next activation.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            se.se_nsd r = se.Fse_KTRA();

            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (r.ma_dvi == "740")
                {
                    // When FQL_HOI_Q returns "C", cod stays editable whatever its value.
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                    else
                    {
                        // Otherwise a cod that is neither "0" nor blank locks the column. For
                        // example, "0" or "" leaves it editable, and "150000" disables it.
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "") gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled; else gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                }
            }
        }

        

        /// <summary>
        /// Passing "" selects print mode, with the printer dialog, in bill_a5_ttiep.
        /// </summary>
        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("");
        }

        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }

    }
}
