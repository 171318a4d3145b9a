/*
 * Prints, previews or exports to PDF the receipt slips for the consignments ticked in gr_lke. The
 * layout and report file are chosen from the session's unit code (se.ma_dvi), the selected mau_in
 * index and the b_kieu mode. Each ticked row is looked up through a dbsql stored procedure, the
 * result is named TSO and wrapped in a DataSet for a report form: BC_KT to show or print,
 * BC_KT_printname to print to the chosen printer, BC_KT_PDF to write a PDF. Some units put several
 * consignments on one sheet by renaming the columns of neighbouring records with numeric suffixes
 * and joining them onto the first record's table. In "X" mode the PDF paths are collected in
 * lst_file, merged into C:\PDF\bill_ghep.pdf at the end and opened, while errors on a single
 * record are swallowed so the rest still go out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Runtime.InteropServices;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : fnhap
    {
        /// <summary>
        /// b_kieu selects the mode: "xem" opens a preview form per slip or sheet, "X" writes PDFs
        /// without showing the print dialog, and any other value shows the print dialog first and
        /// takes the non-preview path. Exactly one of the four top-level branches runs, chosen by
        /// unit code, and the final merge step runs after it.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            // Session object; its ma_dvi unit code drives every branch below.
            se.se_nsd se = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_1 = new DataTable();
            DataTable dt_2 = new DataTable();
            DataTable dt_3 = new DataTable();
            DataTable dt_4 = new DataTable();
            DataTable dt_5 = new DataTable();
            // Full paths of the PDFs written in "X" mode, in the order the records are processed;
            // handed to lenh.ghep_PDF at the end.
            List<string> lst_file = new List<string>();
            // Stays empty unless the print dialog is confirmed, and is never set in "X" mode, so
            // the report forms receive "" then.
            string b_printname = "";
            // Flags use "C" for yes and "K" for no: b_ghep enables the final merge, b_ghep_giong
            // requests the A4 merge, and b_ghep_bill requests the A5 merge and also forces the
            // per-record branch.
            string b_ghep = "K";
            string b_ghep_giong = "K";
            string b_ghep_bill = "K";
            // Units 330 and 631 request the A4 merge at the end.
            if (se.ma_dvi == "330" || se.ma_dvi == "631") { b_ghep = "C"; b_ghep_giong = "C"; }
            // These units in "X" mode request the A5 merge, which also routes them into the
            // per-record branch.
            if ((se.ma_dvi == "200" || se.ma_dvi == "743" || se.ma_dvi == "740" || se.ma_dvi == "930") & b_kieu=="X")
            {
                b_ghep = "C"; b_ghep_bill = "C";
            }
            // b_ghep is set here from b_kieu alone, so from now on it is "C" exactly in "X" mode,
            // whatever the unit checks above assigned.
            if (b_kieu == "X") { b_ghep = "C"; } else { b_ghep = "K"; }
            // The printer dialog is skipped in "X" mode; a cancelled dialog leaves b_printname
            // empty and processing still continues.
            if (b_kieu.ToString() != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    b_printname = printDocument1.PrinterSettings.PrinterName;
                }
            }
            // t_ck holds the ticked grid rows built by the grid2 helpers; every branch reads
            // so_id, the lookup key, and so_hieu from it.
            DataTable t_ck = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref t_ck, gr_lke);

            // cn is the text of the so_in value; it is passed to BC_KT_printname and compared with
            // "2" for unit 802.
            string cn = so_in.Value.ToString();
            // The message does not stop the method; with no rows every loop below does nothing.
            if (t_ck.Rows.Count == 0) { MessageBox.Show("Chưa chọn bưu phẩm!"); }
            // Unit 300 with mau_in index 0 therefore goes to the per-record branch; with any other
            // index it falls into the four-per-sheet branch.
            if (se.ma_dvi == "300" & mau_in.SelectedIndex == 0) b_ghep_bill = "C"; // in 1 sheet 4 bill
            if (se.ma_dvi == "500" & mau_in.SelectedIndex == 1) b_ghep_bill = "C"; // in 1 sheet 4 bill
            if (se.ma_dvi == "650" & mau_in.SelectedIndex == 0) b_ghep_bill = "C"; // in 1 sheet 4 bill
            // Per-record branch: taken by every unit outside this list, and by any unit for which
            // b_ghep_bill is "C". Listed units otherwise go to one of the three sheet-grouping
            // branches that follow.
            if (se.ma_dvi != "490" & se.ma_dvi != "105" & se.ma_dvi != "491" & se.ma_dvi != "740" & se.ma_dvi != "741" & se.ma_dvi != "743" & se.ma_dvi != "300" & se.ma_dvi != "930" & se.ma_dvi != "920" & se.ma_dvi != "520" & se.ma_dvi != "650" & se.ma_dvi != "700" & se.ma_dvi != "710" & se.ma_dvi != "950" || b_ghep_bill == "C")
            {
                // Units 200, 740 and 930 in "X" mode fetch all ticked records in one call and
                // write one PDF per returned row.
                if ((se.ma_dvi == "200" || se.ma_dvi == "740" || se.ma_dvi == "930") & b_kieu == "X")
                {
                    progressBar1.Visible = false;
                    progressBar1.Maximum = 100;
                    progressBar1.Step = 1;
                    // Works on a copy so t_ck keeps all its columns; the copy goes through
                    // P_BO_COT with the one-element array {"so_id"}, is renamed "bp", and
                    // bang.bang_xml turns it into the string that is the single parameter of
                    // CPN_PHIEU_THU_DS.
                    DataTable t_id_ghep = t_ck.Copy();
                    bang.P_BO_COT(ref t_id_ghep, "so_id".Split(','), 1);
                    t_id_ghep.TableName = "bp";
                    string dt_ghep_id = bang.bang_xml(t_id_ghep);
                    object[] pt_hi = { dt_ghep_id };
                    string ten_pro;
                    ten_pro = "CPN_PHIEU_THU_DS";
                    DataTable dt_t2 = dbsql.Fdt_LKE(pt_hi, ten_pro);
                    dt_t2.TableName = "TSO";
                    string ss_3;
                    ss_3 = "phieu_thu";
                    // PBP_KIEU_BC may supply a configured report name for "PHIEU_THU"; if the call
                    // fails or returns no row, Rows[0] throws, the catch ignores it and phieu_thu
                    // is kept.
                    try
                    {
                        DataTable pbc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        ss_3 = pbc.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {
                    }
                    // Iterates the rows returned by CPN_PHIEU_THU_DS, not t_ck, so the number of
                    // PDFs follows the database result.
                    for (int i = 0; i < dt_t2.Rows.Count; i++)
                    {
                        string so_hieu_in = dt_t2.Rows[i]["so_hieu"].ToString();
                        string b_so_id_in = t_ck.Rows[i]["so_id"].ToString();
                        // Clone copies only the schema, so dt ends up holding just row i under the
                        // name TSO, giving each PDF a single slip.
                        dt = dt_t2.Clone();
                        DataRow it = dt_t2.Rows[i];
                        dt.Rows.Add(it.ItemArray);
                        dt.TableName = "TSO";
                        DataSet ds_2 = new DataSet();
                        ds_2.Tables.Add(dt.Copy());
                        // Example: report name phieu_thu and so_hieu A1 give
                        // C:\PDF\phieu_thu_ghep_A1.pdf for these units, and the matching report
                        // file below is phieu_thu_ghep.rpt.
                        if (se.ma_dvi == "200" || se.ma_dvi == "330" || se.ma_dvi == "743" || se.ma_dvi == "740" || se.ma_dvi == "930")
                        {
                            lst_file.Add(@"C:\PDF\" + ss_3 + "_ghep_" + so_hieu_in + ".pdf");
                        }
                        else
                        {
                            lst_file.Add(@"C:\PDF\" + ss_3 + "_" + so_hieu_in + ".pdf");
                        }
                        if (se.ma_dvi == "330" || se.ma_dvi == "200" || se.ma_dvi == "743" || se.ma_dvi == "740" || se.ma_dvi == "930")
                        {
                            // The form object is not kept in any variable, so constructing it with
                            // "1000", the printer name and so_hieu_in is its whole effect.
                            BC_KT_PDF f_bckt1 = new BC_KT_PDF(ds_2, ss_3 + "_ghep.rpt", "1000", b_printname, so_hieu_in);
                        }
                        else
                        {
                            BC_KT_PDF f_bckt1 = new BC_KT_PDF(ds_2, ss_3 + ".rpt", "1000", b_printname, so_hieu_in);
                        }
                    }
                }
                else
                {
                    // One slip per ticked row; each pass sits in a try whose catch discards the
                    // exception, so a failed record is skipped and the loop goes on.
                    for (int i = 0; i < t_ck.Rows.Count; i++)
                    {
                        try
                        {
                            string so_hieu_in = t_ck.Rows[i]["so_hieu"].ToString();
                            string b_so_id_in = t_ck.Rows[i]["so_id"].ToString();
                            object[] pv = { b_so_id_in };
                            string pro;
                            pro = "CPN_PHIEU_THU";
                            // dt is replaced on each pass and named TSO; the unit-specific steps
                            // below read and edit its first row.
                            dt = dbsql.Fdt_LKE(pv, pro);
                            dt.TableName = "TSO";
                            if (se.ma_dvi == "682") // in so tien bang chu
                            {
                                dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                            }
                            DataSet ds_2 = new DataSet();
                            // For unit 540 with mau_in index 1, the CPN_INVOICE result for the
                            // grid's active row is added to ds_2 ahead of TSO when it has rows;
                            // any error is ignored and the slip is produced without it.
                            if (se.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                            {
                                try
                                {
                                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] inv = { so_id };
                                    DataTable t_inv = dbsql.Fdt_LKE(inv, "CPN_INVOICE");
                                    if (t_inv.Rows.Count > 0)
                                    {
                                        ds_2.Tables.Add(t_inv.Copy());
                                    }
                                }
                                catch { }
                                // Lay ds hang trong invoice->dset
                            }
                            // Unit 450 adds the CPN_SK_XEM result before TSO, so TSO is not the
                            // first table of ds_2 for this unit.
                            if (se.ma_dvi == "450") // lay ds so kien
                            {
                                object[] opar = { b_so_id_in };
                                DataTable t_ds_skien = dbsql.Fdt_LKE(opar, "CPN_SK_XEM");
                                ds_2.Tables.Add(t_ds_skien.Copy());
                            }
                            if (se.ma_dvi == "631") 
                            {
                                // For unit 631 with mau_in index 2, so_hieu is replaced by phong
                                // and barcode becomes phong wrapped in asterisks; this has to
                                // happen before dt is copied into ds_2 for the report to see it.
                                string ss_2 = mau_in.SelectedIndex.ToString();
                                if (ss_2 == "2")
                                {
                                    dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                    dt.Rows[0]["barcode"] = ("*" + dt.Rows[0]["phong"].ToString() + "*");
                                }
                            }
                            // ds_2 receives a copy, so edits made to dt after this point no longer
                            // reach the report data.
                            ds_2.Tables.Add(dt.Copy());
                            string ss = "phieu_thu";
                            // Same configured-name lookup as in the batch path, repeated for every
                            // record; on failure ss keeps phieu_thu.
                            try
                            {
                                DataTable pbc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                ss = pbc.Rows[0]["ten_bc"].ToString();
                            }
                            catch
                            {
                            }
                            // For these units a non-zero mau_in index is appended to the name:
                            // index 2 turns phieu_thu into phieu_thu_2, and index 0 leaves it
                            // unchanged.
                            if (se.ma_dvi == "101" || se.ma_dvi == "210" || se.ma_dvi == "540" || se.ma_dvi == "682" || se.ma_dvi == "500" || se.ma_dvi == "220" || se.ma_dvi == "430" || se.ma_dvi == "431")
                            {
                                string ss1;
                                ss1 = mau_in.SelectedIndex.ToString();
                                if (ss1 != "0")
                                {
                                    ss = ss + "_" + ss1;
                                }
                            }
                            // For unit 631 any non-zero mau_in index replaces the name, configured
                            // or not, with phieu_thu_631_1.
                            if (se.ma_dvi == "631") 
                            {
                                string ss_2 = mau_in.SelectedIndex.ToString();
                                if (ss_2 == "2")
                                {
                                    dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                    dt.Rows[0]["barcode"] = ("*" + dt.Rows[0]["phong"].ToString() + "*");
                                }
                                if (ss_2 != "0")
                                {
                                    ss = "phieu_thu_631_1";
                                }
                            }
                            // Units 250 to 255 use phieu_thu_250_1 regardless of mau_in or the
                            // configured name.
                            if (se.ma_dvi == "250" || se.ma_dvi == "251" || se.ma_dvi == "252" || se.ma_dvi == "253" || se.ma_dvi == "254" || se.ma_dvi == "255")
                            {
                                ss = "phieu_thu_250_1";
                            }
                            // cn must be exactly the string "2" here.
                            if (se.ma_dvi == "802" & cn == "2") // in ca cuoc
                            {
                                ss = "phieu_thu_802_1";
                            }
                            // Preview mode opens one BC_KT form per record, so several ticked rows
                            // open several windows.
                            if (b_kieu == "xem")
                            {
                                BC_KT f_bc1 = new BC_KT(ds_2, ss + ".rpt", "");
                                f_bc1.Show();
                            }
                            else
                            {
                                // Unit 210 gets a so_kien column on the TSO table, which is
                                // Tables[0] here because no other table is added for this unit.
                                if (se.ma_dvi == "210") // lay ds so kien
                                {
                                    try
                                    {
                                        string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] opar = { so_id };
                                        DataTable t_ds_skien = dbsql.Fdt_LKE(opar, "CPN_SK_XEM");
                                        // so_kien is set to the number of CPN_SK_XEM rows for the
                                        // grid's active row; for example, three rows give 3.
                                        if (t_ds_skien.Rows.Count > 0)
                                        {

                                            ds_2.Tables[0].Columns.Add("so_kien");
                                            ds_2.Tables[0].Rows[0]["so_kien"] = t_ds_skien.Rows.Count;
                                           BC_KT_printname f_bc2 = new BC_KT_printname(ds_2, ss + ".rpt", cn, b_printname);
                                        }
                                        else
                                        {
                                            // The string comparison is ordinal and case-sensitive;
                                            // when it matches and no rows came back, an empty
                                            // so_kien column is added so the report still finds
                                            // the column.
                                            if (ss == "PHIEU_THU_210_1") //in ca cuoc
                                            {
                                                ds_2.Tables[0].Columns.Add("so_kien");
                                                ds_2.Tables[0].Rows[0]["so_kien"] = "";
                                            }

                                            BC_KT_printname f_bc2 = new BC_KT_printname(ds_2, ss + ".rpt", cn, b_printname);
                                        }
                                    }
                                    catch { }
                                }
                                else
                                {
                                    // chuyen sang pdf
                                    if (b_ghep == "C" & b_kieu == "X")
                                    {

                                        // In "X" mode units 200, 330 and 743 write _ghep PDFs from
                                        // the _ghep report, while other units write plain-named
                                        // ones; the path stored in lst_file is built from the same
                                        // ss and so_hieu_in that are passed to BC_KT_PDF.
                                        if (se.ma_dvi == "200" || se.ma_dvi == "330" || se.ma_dvi == "743")
                                        {
                                            lst_file.Add(@"C:\PDF\" + ss + "_ghep_" + so_hieu_in + ".pdf");
                                        }
                                        else
                                        {
                                            lst_file.Add(@"C:\PDF\" + ss + "_" + so_hieu_in + ".pdf");
                                        }
                                        if (se.ma_dvi == "330" || se.ma_dvi == "200" || se.ma_dvi == "743")
                                        {
                                            BC_KT_PDF f_bckt2 = new BC_KT_PDF(ds_2, ss + "_ghep.rpt", "1000", b_printname, so_hieu_in);
                                        }
                                        else
                                        {
                                            BC_KT_PDF f_bckt2 = new BC_KT_PDF(ds_2, ss + ".rpt", "1000", b_printname, so_hieu_in);
                                        }
                                    }
                                    else
                                    {
                                        // Outside "X" mode the slip goes to BC_KT_printname with
                                        // cn and the printer name from the dialog; the object is
                                        // not kept.
                                        BC_KT_printname f_bc2 = new BC_KT_printname(ds_2, ss + ".rpt", cn, b_printname);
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
            else if (se.ma_dvi == "300")
            {
                // Four-per-sheet branch for unit 300 with a non-zero mau_in index: t_ck is padded
                // to a multiple of four so every sheet is full. Example: 6 rows give ii = 2, and
                // two copies of the last row are appended, making 8.
                int ii = t_ck.Rows.Count % 4;
                if (ii == 3) { DataRow nd = t_ck.Rows[t_ck.Rows.Count - 1]; t_ck.Rows.Add(nd.ItemArray); }
                if (ii == 2) { DataRow nd = t_ck.Rows[t_ck.Rows.Count - 1]; t_ck.Rows.Add(nd.ItemArray);  t_ck.Rows.Add(nd.ItemArray); }
                // With ii = 1, nd refers to t_ck's own last row, so its listed fields are set to a
                // space in place before three copies are added; so_id is kept, so the lookups
                // below still return a row.
                if (ii == 1) 
                {
                    DataRow nd = t_ck.Rows[t_ck.Rows.Count - 1];
                    nd["so_hieu"] = " ";
                    nd["dchi"] = " ";
                    nd["ma_kh"] = " ";
                    nd["loai_bp"] = " ";
                    nd["tinh"] = " ";
                    nd["kluong"] = " ";
                    nd["cod"] = " ";
                    t_ck.Rows.Add(nd.ItemArray);
                    t_ck.Rows.Add(nd.ItemArray);
                    t_ck.Rows.Add(nd.ItemArray);
                   
                }
                
                // Each pass covers rows i to i+3; the i = i + 3 below plus the loop increment
                // moves to the next group of four.
                for (int i = 0; i < t_ck.Rows.Count; i++)
                {
                    try
                    {
                        string b_so_id_in = t_ck.Rows[i]["so_id"].ToString();
                        object[] pv = { b_so_id_in };
                        dt = dbsql.Fdt_LKE(pv, "CPN_PHIEU_THU_300");
                        // Each neighbour is fetched with CPN_PHIEU_THU_300, and its columns are
                        // renamed with suffix _1, _2 or _3 before it is passed with dt to
                        // P_THEM_COL, building one row that carries four slips' columns.
                        if (i + 1 < t_ck.Rows.Count)
                        {
                            string b_so_id_in_1 = t_ck.Rows[i + 1]["so_id"].ToString();
                            object[] pv_1 = { b_so_id_in_1 };
                            dt_1 = dbsql.Fdt_LKE(pv_1, "CPN_PHIEU_THU_300");
                            // Count == i + 4 holds only for the last group, and there it blanks
                            // the padding copies. Example: 5 rows give ii = 1 and are padded to 8;
                            // at i = 4, records 5, 6 and 7 are blanked while record 4, fetched
                            // fresh by so_id, keeps its data. With ii = 2 only records 6 and 7 are
                            // blanked, and with ii = 3 only record 7.
                            if (t_ck.Rows.Count == i + 4 & ii == 1)
                            {
                                dt_1.Rows[0]["so_hieu"] = " ";
                                dt_1.Rows[0]["dchi"] = " ";
                                dt_1.Rows[0]["ma_kh"] = " ";
                                dt_1.Rows[0]["tinh_nhan"] = " ";
                                dt_1.Rows[0]["kluong"] = "0";
                                dt_1.Rows[0]["dchi_gui"] = " ";
                                dt_1.Rows[0]["barcode"] = "";
                                dt_1.Rows[0]["ghi_chu"] = "";
                                dt_1.Rows[0]["ngay_ht"] = "";
                                dt_1.Rows[0]["cod"] = "0";
                                dt_1.Rows[0]["gio_gui"] = "";
                                dt_1.Rows[0]["ten_nhan"] = "";
                                dt_1.Rows[0]["dthoai_nhan"] = "";

                            }
                            // Renaming keeps the neighbour's columns distinct from dt's; for
                            // example, so_hieu becomes so_hieu_1.
                            for (int j = 0; j < dt_1.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_1, dt_1.Columns[j].ColumnName.ToString(), dt_1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt, dt_1, 0);
                        }
                        if (i + 2 < t_ck.Rows.Count)
                        {
                            string b_so_id_in_2 = t_ck.Rows[i + 2]["so_id"].ToString();
                            object[] pv_2 = { b_so_id_in_2 };
                            dt_2 = dbsql.Fdt_LKE(pv_2, "CPN_PHIEU_THU_300");
                            if (t_ck.Rows.Count == i + 4 & (ii == 1 || ii == 2))
                            {
                                dt_2.Rows[0]["so_hieu"] = " ";
                                dt_2.Rows[0]["dchi"] = " ";
                                dt_2.Rows[0]["ma_kh"] = " ";
                                dt_2.Rows[0]["tinh_nhan"] = " ";
                                dt_2.Rows[0]["kluong"] = "0";
                                dt_2.Rows[0]["dchi_gui"] = " ";
                                dt_2.Rows[0]["barcode"] = "";
                                dt_2.Rows[0]["ghi_chu"] = "";
                                dt_2.Rows[0]["ngay_ht"] = "";
                                dt_2.Rows[0]["cod"] = "0";
                                dt_2.Rows[0]["gio_gui"] = "";
                                dt_2.Rows[0]["ten_nhan"] = "";
                                dt_2.Rows[0]["dthoai_nhan"] = "";
                            }
                            for (int j = 0; j < dt_2.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_2, dt_2.Columns[j].ColumnName.ToString(), dt_2.Columns[j].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt, dt_2, 0);
                        }
                        if (i + 3 < t_ck.Rows.Count)
                        {
                            string b_so_id_in_3 = t_ck.Rows[i + 3]["so_id"].ToString();
                            object[] pv_3 = { b_so_id_in_3 };
                            dt_3 = dbsql.Fdt_LKE(pv_3, "CPN_PHIEU_THU_300");
                            if (t_ck.Rows.Count == i + 4 && (ii == 3 || ii ==2 || ii ==1))
                            {
                                dt_3.Rows[0]["so_hieu"] = " ";
                                dt_3.Rows[0]["dchi"] = " ";
                                dt_3.Rows[0]["ma_kh"] = " ";
                                dt_3.Rows[0]["tinh_nhan"] = " ";
                                dt_3.Rows[0]["kluong"] = "0";
                                dt_3.Rows[0]["dchi_gui"] = " ";
                                dt_3.Rows[0]["barcode"] = "";
                                dt_3.Rows[0]["ghi_chu"] = "";
                                dt_3.Rows[0]["ngay_ht"] = "";
                                dt_3.Rows[0]["cod"] = "0";
                                dt_3.Rows[0]["gio_gui"] = "";
                                dt_3.Rows[0]["ten_nhan"] = "";
                                dt_3.Rows[0]["dthoai_nhan"] = "";
                            }
                            for (int j = 0; j < dt_3.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_3, dt_3.Columns[j].ColumnName.ToString(),dt_3.Columns[j].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt, dt_3, 0);
                        }
                        // Steps past the three neighbours; together with the loop's i++, the next
                        // pass starts four rows later.
                        i = i + 3;
                        dt.TableName = "TSO";
                        DataSet ds_2 = new DataSet();

                        ds_2.Tables.Add(dt.Copy());
                        // Inside this branch the unit is 300, so the chain yields phieu_thu_300_2;
                        // a configured name for "PHIEU_THU_2" then overrides it when the lookup
                        // returns a row.
                        string los = "phieu_thu_490";
                        if (se.ma_dvi == "490" || se.ma_dvi == "491")
                        {
                            los = "phieu_thu_490";
                        }
                        else if (se.ma_dvi == "740")
                        {
                            los = "phieu_thu_740";
                        }
                        else if (se.ma_dvi == "741")
                        {
                            los = "phieu_thu_741";
                        }
                        else if (se.ma_dvi == "743")
                        {
                            los = "phieu_thu_743";
                        } else if (se.ma_dvi == "300")
                        {
                            los = "phieu_thu_300_2";
                        }
                        try
                        {
                            DataTable pbc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            los = pbc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {
                        }
                        // Preview shows the sheet; otherwise a BC_KT is built with "1" and not
                        // kept, so its construction is the whole effect.
                        if (b_kieu == "xem")
                        {
                            
                            BC_KT f_bc1 = new BC_KT(ds_2,  los + ".rpt", "");
                            f_bc1.Show();
                        }
                        else
                        {
                            BC_KT f_bc2 = new BC_KT(ds_2,  los + ".rpt", "1");
                        }                            
                        
                        
                    }
                    catch (Exception ex)
                    {
                    }                         
                }
            }
            else if (se.ma_dvi == "930" & mau_in.SelectedIndex.ToString() == "1")
            {
                DataTable dt_4_1 = new DataTable();
                DataTable dt_4_2 = new DataTable();
                DataTable dt_4_3 = new DataTable();

                // Six-per-sheet branch for unit 930 with mau_in index 1. No padding is done: a
                // neighbour is fetched only while its index is below Count, so when the count is
                // not a multiple of six the last sheet carries fewer slips. Example: 8 rows give
                // one sheet of rows 0 to 5 and one of rows 6 and 7.
                int ii = t_ck.Rows.Count % 6;
                for (int i = 0; i < t_ck.Rows.Count; i++)
                {
                    try
                    {
                        string b_so_id_in = t_ck.Rows[i]["so_id"].ToString();
                        object[] pv = { b_so_id_in };
                        dt = dbsql.Fdt_LKE(pv, "CPN_PHIEU_THU_930");
                        // Neighbours get suffixes _1 to _5 in turn; dt_4_1 and dt_4_2 hold the
                        // fifth and sixth slips.
                        if (i + 1 < t_ck.Rows.Count)
                        {
                            string b_so_id_in_1 = t_ck.Rows[i + 1]["so_id"].ToString();
                            object[] pv_1 = { b_so_id_in_1 };
                            dt_1 = dbsql.Fdt_LKE(pv_1, "CPN_PHIEU_THU_930");
                            if (t_ck.Rows.Count == i + 5 & ii == 1)
                            {
                                dt_1.Rows[0]["so_hieu"] = " ";
                                dt_1.Rows[0]["ten_kh"] = " ";
                                dt_1.Rows[0]["dchi"] = " ";
                                dt_1.Rows[0]["barcode"] = "";
                            }
                            for (int j = 0; j < dt_1.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_1, dt_1.Columns[j].ColumnName.ToString(), dt_1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt, dt_1, 0);
                        }
                        if (i + 2 < t_ck.Rows.Count)
                        {
                            string b_so_id_in_2 = t_ck.Rows[i + 2]["so_id"].ToString();
                            object[] pv_2 = { b_so_id_in_2 };
                            dt_2 = dbsql.Fdt_LKE(pv_2, "CPN_PHIEU_THU_930");
                            if (t_ck.Rows.Count == i + 5 & (ii == 1 || ii == 2))
                            {
                                dt_2.Rows[0]["so_hieu"] = " ";
                                dt_2.Rows[0]["ten_kh"] = " ";
                                dt_2.Rows[0]["dchi"] = " ";
                                dt_2.Rows[0]["barcode"] = "";
                            }
                            for (int j = 0; j < dt_2.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_2, dt_2.Columns[j].ColumnName.ToString(), dt_2.Columns[j].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt, dt_2, 0);
                        }
                        if (i + 3 < t_ck.Rows.Count)
                        {
                            string b_so_id_in_3 = t_ck.Rows[i + 3]["so_id"].ToString();
                            object[] pv_3 = { b_so_id_in_3 };
                            dt_3 = dbsql.Fdt_LKE(pv_3, "CPN_PHIEU_THU_930");
                            if (t_ck.Rows.Count == i + 5 && (ii == 3 || ii == 2 || ii == 1))
                            {
                                dt_3.Rows[0]["so_hieu"] = " ";
                                dt_3.Rows[0]["ten_kh"] = " ";
                                dt_3.Rows[0]["dchi"] = " ";
                                dt_3.Rows[0]["barcode"] = "";
                            }
                            for (int j = 0; j < dt_3.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_3, dt_3.Columns[j].ColumnName.ToString(), dt_3.Columns[j].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt, dt_3, 0);
                        }
                        if (i + 4 < t_ck.Rows.Count)
                        {
                            string b_so_id_in_4 = t_ck.Rows[i + 4]["so_id"].ToString();
                            object[] pv_4 = { b_so_id_in_4 };
                            dt_4_1 = dbsql.Fdt_LKE(pv_4, "CPN_PHIEU_THU_930");
                            if (t_ck.Rows.Count == i + 5 && (ii == 4 || ii == 3 || ii == 2 || ii == 1))
                            {
                                dt_4_1.Rows[0]["so_hieu"] = " ";
                                dt_4_1.Rows[0]["ten_kh"] = " ";
                                dt_4_1.Rows[0]["dchi"] = " ";
                                dt_4_1.Rows[0]["barcode"] = "";
                            }
                            for (int j = 0; j < dt_4_1.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_4_1, dt_4_1.Columns[j].ColumnName.ToString(), dt_4_1.Columns[j].ColumnName.ToString() + "_4");
                            }
                            bang.P_THEM_COL(ref dt, dt_4_1, 0);
                        }
                        if (i + 5 < t_ck.Rows.Count)
                        {
                            string b_so_id_in_5 = t_ck.Rows[i + 5]["so_id"].ToString();
                            object[] pv_5 = { b_so_id_in_5 };
                            dt_4_2 = dbsql.Fdt_LKE(pv_5, "CPN_PHIEU_THU_930");
                            if (t_ck.Rows.Count == i + 5 && (ii == 5 || ii == 4 || ii == 3 || ii == 2 || ii == 1))
                            {
                                dt_4_2.Rows[0]["so_hieu"] = " ";
                                dt_4_2.Rows[0]["ten_kh"] = " ";
                                dt_4_2.Rows[0]["dchi"] = " ";
                                dt_4_2.Rows[0]["barcode"] = "";
                            }
                            for (int j = 0; j < dt_4_2.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_4_2, dt_4_2.Columns[j].ColumnName.ToString(), dt_4_2.Columns[j].ColumnName.ToString() + "_5");
                            }
                            bang.P_THEM_COL(ref dt, dt_4_2, 0);
                        }
                        // Together with the loop increment, the next pass starts six rows later.
                        i = i + 5;
                        dt.TableName = "TSO";
                        DataSet ds_2 = new DataSet();
                        ds_2.Tables.Add(dt.Copy());
                        // Fixed report name; this branch does no configured-name lookup.
                        string ss = "phieu_thu_930_1";
                        if (b_kieu == "xem")
                        {
                            BC_KT f_bc1 = new BC_KT(ds_2, ss + ".rpt", "");
                            f_bc1.Show();
                        }
                        else
                        {
                            BC_KT f_bc2 = new BC_KT(ds_2, ss + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            else 
            {
                // Two-per-sheet branch for the remaining listed units. Example: 3 rows give one
                // sheet of rows 0 and 1, then a sheet of row 2 paired with itself.
                for (int i = 0; i < t_ck.Rows.Count; i++)
                {
                    try
                    {
                        string b_so_id_in = t_ck.Rows[i]["so_id"].ToString();
                        object[] pv = { b_so_id_in };
                        dt = dbsql.Fdt_LKE(pv, "CPN_PHIEU_THU");
                        // The neighbour's columns get suffix _1 and are joined onto dt through
                        // P_THEM_COL; the rename loop counts dt's columns, so it relies on both
                        // lookups returning the same columns.
                        if (i + 1 < t_ck.Rows.Count)
                        {
                            string b_so_id_in_1 = t_ck.Rows[i + 1]["so_id"].ToString();
                            object[] pv_1 = { b_so_id_in_1 };
                            dt_1 = dbsql.Fdt_LKE(pv_1, "CPN_PHIEU_THU");
                            for (int j = 0; j < dt.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_1,dt_1.Columns[j].ColumnName.ToString(), dt_1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            // Together with the loop increment, the next pass starts two rows
                            // later.
                            i = i + 1;
                            bang.P_THEM_COL(ref dt, dt_1, 0);
                        }
                        else
                        {
                            // On an odd last row the same record is fetched again as the second
                            // slip, so the sheet still has both column sets.
                            string b_so_id_in_1 = t_ck.Rows[i]["so_id"].ToString();
                            object[] pv_1 = { b_so_id_in_1 };
                            dt_1 = dbsql.Fdt_LKE(pv_1, "CPN_PHIEU_THU");
                            for (int j = 0; j < dt.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref dt_1,dt_1.Columns[j].ColumnName.ToString(), dt_1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i = i + 1;
                            bang.P_THEM_COL(ref dt, dt_1, 0);
                        }
                        dt.TableName = "TSO";
                        DataSet ds_2 = new DataSet();
                        ds_2.Tables.Add(dt.Copy());
                        // Report name by unit: for example, 740 gives phieu_thu_740_1, and units
                        // not named keep phieu_thu_490. A configured name for "PHIEU_THU_2" then
                        // overrides it when the lookup returns a row.
                        string ss = "phieu_thu_490";
                        if (se.ma_dvi == "490" || se.ma_dvi == "491")
                        {
                            ss = "phieu_thu_490";
                        }
                        else if (se.ma_dvi == "740")
                        {
                            ss = "phieu_thu_740_1";
                        }
                        else if (se.ma_dvi == "741")
                        {
                            ss = "phieu_thu_741";
                        }
                        else if (se.ma_dvi == "743")
                        {
                            ss = "phieu_thu_743";
                        }
                        else if (se.ma_dvi == "520")
                        {
                            ss = "phieu_thu_520";
                        }
                        else if (se.ma_dvi == "650")
                        {
                            ss = "phieu_thu_650_1";
                        }
                        else if (se.ma_dvi == "105")
                        {
                            ss = "phieu_thu_105";
                        }
                        try
                        {
                            DataTable pbc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            ss = pbc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {
                        }
                        // Unit 930 reaches here only with a mau_in index other than 1; a non-zero
                        // index is appended, so index 2 turns the name into name_2.
                        if (se.ma_dvi == "930")
                        {
                            string ss1;
                            ss1 = mau_in.SelectedIndex.ToString();
                            if (ss1 != "0")
                            {
                                ss = ss + "_" + ss1;
                            }
                        }
                        if (se.ma_dvi == "430" || se.ma_dvi == "431")
                        {
                            mau_in.Visible = true;
                            mau_in.SelectedIndex = 0;
                            mau_in.Items[0].DisplayText = "Bill thường";
                            mau_in.Items[1].DisplayText = "In cước";
                        }
                        // Preview opens one form per sheet; otherwise a BC_KT is built with "1"
                        // and not kept.
                        if (b_kieu == "xem")
                        {
                            BC_KT f_bc1 = new BC_KT(ds_2,  ss + ".rpt", "");
                            f_bc1.Show();
                        }
                        else
                        {
                            BC_KT f_bc2 = new BC_KT(ds_2, ss + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            // b_ghep is "C" exactly in "X" mode, so this step runs after whichever branch ran in
            // that mode and merges lst_file into C:\PDF\bill_ghep.pdf.
            if (b_ghep == "C" & b_kieu == "X")// ghep file pdf
            {
                // ghep giong file 2 tem, 2 tem
                if (b_ghep_giong == "C")
                {
                    // b_ghep_giong is "C" for units 330 and 631: 330 merges as A4 with "giong",
                    // and 631 as A4 with "khac".
                    if (se.ma_dvi == "330")
                    {
                        lenh.ghep_PDF(lst_file, @"C:\PDF\bill_ghep.pdf", "A4", "giong");
                    }
                    else
                    {
                        lenh.ghep_PDF(lst_file, @"C:\PDF\bill_ghep.pdf", "A4", "khac");
                    }
                }
                // Set for units 200, 740, 743 and 930 in "X" mode, and for 300, 500 and 650 with
                // their listed mau_in index; these merge as A5.
                if (b_ghep_bill == "C")
                {
                    lenh.ghep_PDF(lst_file, @"C:\PDF\bill_ghep.pdf", "A5", "khac");
                }
                // Process.Start on a .pdf path opens the file with the application registered for
                // PDFs.
                if (b_kieu == "X")
                {
                   System.Diagnostics.Process.Start(@"C:\PDF\bill_ghep.pdf");
                }
                else
                {
                    lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", b_printname);
                }
            }

        }
    }
}
