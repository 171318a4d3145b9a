/*
 * Builds receipt slips for the parcels picked in the grid gr_lke, then previews them, prints them
 * or writes one PDF per slip and merges the PDFs. The layout depends on the branch code ma_dvi,
 * taken from the object that se.Fse_KTRA returns, and on the mau_in selection. Each method fetches
 * slip data through dbsql.Fdt_LKE stored procedures and places it in a DataSet under a table named
 * TSO. It then resolves a report file name, which a PBP_KIEU_BC lookup may replace, and hands both
 * to a report class. bill_a5_ttiep handles three layouts: one slip per table, four slips merged
 * into one row (branch 300) and two slips per row for the other listed branches. bill_ghep always
 * pairs slips two per row, and bill_a5 handles just the single row that grid2.Fi_TIM_ROW finds. In
 * every method b_kieu "xem" previews; in bill_a5_ttiep "X" selects PDF merging, and other values
 * print.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using Cthuvien;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Newtonsoft.Json;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : fnhap
    {
        /// <summary>
        /// Three flags hold "C" for on and "K" for off. e_ghep enables the per-slip PDF files and
        /// the final merge. e_A4 and e_A5 pick the page size passed to lenh.ghep_PDF, and e_A5 also
        /// moves a branch onto the one-slip-per-table path.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            // The returned object supplies ma_dvi, the branch code that drives every layout choice
            // below.
            se.se_nsd it = se.Fse_KTRA();
            DataSet ds_tso = new DataSet();
            DataTable dt_tso = new DataTable();
            DataTable dt_tso1 = new DataTable();
            DataTable dt_tso2 = new DataTable();
            DataTable dt_tso3 = new DataTable();
            DataTable dt_ptu = new DataTable();
            DataTable dt_noi = new DataTable();
            List<string> flist = new List<string>();

            // Stays empty when the dialog is cancelled or skipped in "X" mode, and that empty name
            // is still passed on to the report and PDF helpers.
            string printerName = "";
            string e_ghep = "K";
            string e_A4 = "K";
            string e_A5 = "K";

            // Of what these branch checks set, only e_A4 and e_A5 last; e_ghep is reset just below
            // from b_kieu alone.
            if ((it.ma_dvi == "330") || (it.ma_dvi == "631"))
            {
                e_ghep = "C";
                e_A4 = "C";
            }
            if (((it.ma_dvi == "200") || (it.ma_dvi == "743") || (it.ma_dvi == "740")) && b_kieu == "X")
            {
                e_ghep = "C";
                e_A5 = "C";
            }
            // From here e_ghep is "C" exactly when b_kieu is "X", so later tests of e_ghep
            // together with b_kieu reduce to b_kieu == "X".
            if (b_kieu == "X")
                e_ghep = "C";
            else
                e_ghep = "K";
            // PDF-merge mode skips the printer dialog; every other mode asks for a printer first.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;

                DialogResult result = printDialog1.ShowDialog();

                if (result == DialogResult.OK)
                {
                    printerName = printDocument1.PrinterSettings.PrinterName;
                }
            }
            // dt_chon is built from gr_lke by the grid2 helpers and treated as the picked parcels.
            // It must carry so_id and so_hieu, and for branch 300 also the display columns that
            // the padding step blanks.
            DataTable dt_chon = grid2.Fdt_CTRUC_BANG(gr_lke); grid2.P_THEM_CHON(ref dt_chon, gr_lke);
            string sb_in = so_in.Value.ToString();
            // This is only a notice: execution continues, and with zero rows the loops below run
            // no iterations.
            if (dt_chon.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // For branches 300, 500 and 650 the chosen mau_in entry switches on A5 mode, which
            // also sends them to the one-slip-per-table path below.
            if ((it.ma_dvi == "300") && (this.mau_in.SelectedIndex == 0)) e_A5 = "C";
            if ((it.ma_dvi == "500") && (this.mau_in.SelectedIndex == 1)) e_A5 = "C";
            if ((it.ma_dvi == "650") && (this.mau_in.SelectedIndex == 0)) e_A5 = "C";
           

            // The one-slip-per-table path is taken by every branch outside the nine listed and by
            // any branch whose e_A5 is "C". Listed branches without A5 fall through to the
            // multi-slip path in the else part.
            if (!((it.ma_dvi == "490") || (it.ma_dvi == "740") || (it.ma_dvi == "741") || (it.ma_dvi == "743") ||
                   (it.ma_dvi == "300") || (it.ma_dvi == "930") || (it.ma_dvi == "920") || (it.ma_dvi == "520") || (it.ma_dvi == "650")) || (e_A5 == "C"))
            {

                // Branches 200 and 740 in PDF mode fetch all slips in one call: the picked rows,
                // reshaped by bang.P_BO_COT, go to CPN_PHIEU_THU_DS as XML under the table name
                // bp.
                if (((it.ma_dvi == "200") || (it.ma_dvi == "740")) && (b_kieu == "X"))
                {
                    // The progress bar is configured but kept hidden, and nothing in this path
                    // steps it.
                    progressBar1.Visible = false;
                    progressBar1.Maximum = 100;
                    progressBar1.Step = 1;

                    DataTable dt_so2 = dt_chon.Copy();
                    bang.P_BO_COT(ref dt_so2, new string[] { "so_id" }, 1);
                    dt_so2.TableName = "bp";
                    string xml = bang.bang_xml(dt_so2);
                    object[] pas = { xml };
                    string spm = "CPN_PHIEU_THU_DS";
                    DataTable dt_so1 = dbsql.Fdt_LKE(pas, spm);
                    dt_so1.TableName = "TSO";
                    // Default report base name. The PBP_KIEU_BC lookup replaces it when it returns
                    // a row; any failure there, including an empty result, keeps the default.
                    string bcao1 = "phieu_thu";
                    try
                    {
                        DataTable dt_dong = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        bcao1 = dt_dong.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {
                    }
                    
                    
                    // Row i of the procedure result is paired with row i of dt_chon. The result
                    // must not have more rows than dt_chon, or the so_id read throws outside any
                    // try.
                    for (int i = 0; i < dt_so1.Rows.Count; i++)
                    {
                        string value = dt_so1.Rows[i]["so_hieu"].ToString();
                        string id = dt_chon.Rows[i]["so_id"].ToString();

                        // Clone copies only the schema, so each DataSet gets a one-row TSO table
                        // holding slip i alone.
                        dt_tso = dt_so1.Clone();
                        DataRow row = dt_so1.Rows[i];
                        dt_tso.Rows.Add(row.ItemArray);
                        dt_tso.TableName = "TSO";
                        DataSet ds = new DataSet();
                        ds.Tables.Add(dt_tso.Copy());
                        // Only 200 and 740 reach this loop, and both appear in these lists, so the
                        // _ghep file name and the _ghep report apply. The path added to flist is
                        // what lenh.ghep_PDF merges at the end.
                        if (((it.ma_dvi == "200") || (it.ma_dvi == "330") || (it.ma_dvi == "743") || (it.ma_dvi == "740")))
                        {
                            flist.Add(@"C:\PDF\" + bcao1 + "_ghep_" + value + ".pdf");
                        }
                        else
                        {
                            flist.Add(@"C:\PDF\" + bcao1 + "_" + value + ".pdf");
                        }

                        if (((it.ma_dvi == "330") || (it.ma_dvi == "200") || (it.ma_dvi == "743") || (it.ma_dvi == "740")))
                        {
                            // BC_KT_PDF receives the slip number value along with the report name;
                            // this is the same value used in this slip's flist path.
                            BC_KT_PDF frm_km4 = new BC_KT_PDF(ds, bcao1 + "_ghep.rpt", "1000", printerName, value);
                        }
                        else
                        {
                            BC_KT_PDF frm_km3 = new BC_KT_PDF(ds, bcao1 + ".rpt", "1000", printerName, value);
                        }

                    }
                }
                else
                {
                    // General per-row path: one procedure call and one report per picked row. The
                    // outer try covers the whole row, so a failing row is skipped silently and the
                    // loop moves on to the next one.
                    for (int i = 0; i < dt_chon.Rows.Count; i++)
                    {
                        try
                        {
                            string value = dt_chon.Rows[i]["so_hieu"].ToString();
                            string id = dt_chon.Rows[i]["so_id"].ToString();
                            object[] pas = { id };
                            string spm = "CPN_PHIEU_THU";
                            dt_tso = dbsql.Fdt_LKE(pas, spm);
                            dt_tso.TableName = "TSO";
                            // Branch 682 rewrites tien_chu through chuyen.Fs_SO_CHU before the
                            // table is copied into ds. Rows[0] requires at least one returned row.
                            if (it.ma_dvi == "682")
                            {
                                dt_tso.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt_tso.Rows[0]["tien_chu"].ToString(), "đồng");
                            }
                            DataSet ds = new DataSet();
                            // Branch 540 with the second mau_in entry adds an invoice table ahead
                            // of TSO. The id comes from the grid's active row, not from row i, and
                            // any failure leaves ds without the invoice.
                            if ((it.ma_dvi == "540") & (this.mau_in.SelectedIndex == 1))
                            {
                                try
                                {
                                    string id_value = this.gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] pas1 = { id_value };
                                    DataTable dt_invoice = dbsql.Fdt_LKE(pas1, "CPN_INVOICE");
                                    if (dt_invoice.Rows.Count > 0)
                                    {
                                        ds.Tables.Add(dt_invoice.Copy());
                                    }
                                }
                                catch
                                {
                                }
                            }
                            // Branch 450 adds the CPN_SK_XEM result ahead of TSO. Unlike the 540
                            // lookup, a failure here ends the whole row.
                            if ((it.ma_dvi == "450"))
                            {
                                object[] pas2 = { id };
                                DataTable dt_sk = dbsql.Fdt_LKE(pas2, "CPN_SK_XEM");
                                ds.Tables.Add(dt_sk.Copy());
                            }

                            // For branch 631 with the third mau_in entry, so_hieu and the barcode
                            // take the phong value; for example, phong "A12" gives barcode
                            // "*A12*". This edit has to come before the copy below, since ds
                            // receives a copy of dt_tso.
                            if ((it.ma_dvi == "631"))
                            {
                                string muain = this.mau_in.SelectedIndex.ToString();
                                if (muain == "2")
                                {
                                    dt_tso.Rows[0]["so_hieu"] = dt_tso.Rows[0]["phong"].ToString();
                                    dt_tso.Rows[0]["barcode"] = "*" + dt_tso.Rows[0]["phong"].ToString() + "*";
                                }
                            }
                            // Copy snapshots dt_tso into ds, so later edits to dt_tso no longer
                            // reach the report data. TSO is added last, so ds.Tables[0] is TSO
                            // unless branch 540 or 450 added a table first.
                            ds.Tables.Add(dt_tso.Copy());
                            string bcao = "phieu_thu";
                            try
                            {
                                DataTable dt_dong = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                bcao = dt_dong.Rows[0]["ten_bc"].ToString();
                            }
                            catch
                            {
                            }
                            // For these branches, any mau_in entry other than the first appends
                            // its index to the resolved name. For example, base phieu_thu with the
                            // third entry gives phieu_thu_2.
                            if ((it.ma_dvi == "101") || (it.ma_dvi == "210") || (it.ma_dvi == "540") || (it.ma_dvi == "682") || (it.ma_dvi == "500") || it.ma_dvi =="220")
                            {
                                string muain = this.mau_in.SelectedIndex.ToString();
                                if (muain != "0")
                                {
                                    bcao = bcao + "_" + muain;

                                }
                            }

                            // Branch 631 switches to phieu_thu_631_1 for any mau_in entry other
                            // than the first. The field edits in this block act only on dt_tso,
                            // because ds already holds its copy.
                            if ((it.ma_dvi == "631"))
                            {
                                string muain = this.mau_in.SelectedIndex.ToString();
                                if (muain == "2")
                                {
                                    dt_tso.Rows[0]["so_hieu"] = dt_tso.Rows[0]["phong"].ToString();
                                    dt_tso.Rows[0]["barcode"] = "*" + dt_tso.Rows[0]["phong"].ToString() + "*";
                                }

                                if (muain != "0")
                                    bcao = "phieu_thu_631_1";


                            }

                            // Branches 250 to 255 get a fixed report name. It is set after the
                            // lookup and the suffix step, so it overrides both.
                            if ((it.ma_dvi == "250") || (it.ma_dvi == "251") || (it.ma_dvi == "252") || (it.ma_dvi == "253") || (it.ma_dvi == "254") || (it.ma_dvi == "255"))
                            {
                                bcao = "phieu_thu_250_1";
                            }

                            // Preview opens a separate BC_KT window for each slip, so several
                            // picked rows open several windows.
                            if (b_kieu == "xem")
                            {
                                BC_KT frm_km2 = new BC_KT(ds, bcao + ".rpt", "");
                                frm_km2.Show();

                            }
                            else
                            {
                                // Branch 210 prints with a so_kien column holding the CPN_SK_XEM
                                // row count for the grid's active row. Only branches 540 and 450
                                // put a table ahead of TSO, so ds.Tables[0] here is TSO.
                                if (it.ma_dvi == "210")
                                {
                                    try
                                    {
                                        string id_value = this.gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] pas1 = { id_value };
                                        DataTable dt_sk = dbsql.Fdt_LKE(pas1, "CPN_SK_XEM");
                                        if (dt_sk.Rows.Count > 0)
                                        {
                                            ds.Tables[0].Columns.Add("so_kien");
                                            ds.Tables[0].Rows[0]["so_kien"] = dt_sk.Rows.Count;
                                            BC_KT_printname frm_km = new BC_KT_printname(ds, bcao + ".rpt", sb_in, printerName);
                                        }
                                        else
                                        {
                                            // With no rows found, the empty so_kien column is
                                            // added only for this exact name. String equality is
                                            // case-sensitive, so a lower-case phieu_thu_210_1 does
                                            // not match. Any exception in this block drops the
                                            // slip without printing.
                                            if (bcao == "PHIEU_THU_210_1")
                                            {
                                                ds.Tables[0].Columns.Add("so_kien");
                                                ds.Tables[0].Rows[0]["so_kien"] =""; 
                                            }
                                                BC_KT_printname frm_km = new BC_KT_printname(ds, bcao + ".rpt", sb_in, printerName);
                                            }
                                    }
                                    catch
                                    {
                                    }

                                }
                                else
                                {
                                    // PDF mode writes one PDF per slip and records its path in
                                    // flist. Here only 200, 330 and 743 use the _ghep name and
                                    // report; other branches use the plain ones.
                                    if ((e_ghep == "C") & (b_kieu == "X"))
                                    {
                                        if ((it.ma_dvi == "200") || (it.ma_dvi == "330") || (it.ma_dvi == "743"))
                                        {
                                            flist.Add(@"C:\PDF\" + bcao + "_ghep_" + value + ".pdf");
                                        }
                                        else
                                        {
                                            flist.Add(@"C:\PDF\" + bcao + "_" + value + ".pdf");
                                        }
                                        if (((it.ma_dvi == "330") || (it.ma_dvi == "200") || (it.ma_dvi == "743")))
                                        {
                                            BC_KT_PDF frm_km4 = new BC_KT_PDF(ds, bcao + "_ghep.rpt", "1000", printerName, value);
                                        }
                                        else
                                        {
                                            BC_KT_PDF frm_km3 = new BC_KT_PDF(ds, bcao + ".rpt", "1000", printerName, value);
                                        }
                                    }
                                    else
                                    {
                                        // Print mode for the remaining branches: BC_KT_printname
                                        // gets the so_in value as text and the chosen printer
                                        // name.
                                        BC_KT_printname frm_km = new BC_KT_printname(ds, bcao + ".rpt", sb_in, printerName);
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
                // Branch 300 packs four slips into one TSO row, so dt_chon is first padded to a
                // multiple of four with copies of its last row. For example, 7 rows get one copy,
                // 6 rows get two and 5 rows get three, each reaching 8.
                if ((it.ma_dvi == "300"))
                {
                    int le_300 = dt_chon.Rows.Count % 4;
                    if (le_300 == 3)
                    {
                        DataRow vrow_300 = dt_chon.Rows[dt_chon.Rows.Count - 1];
                        dt_chon.Rows.Add(vrow_300.ItemArray);
                    }
                    if (le_300 == 2)
                    {
                        DataRow vrow_300 = dt_chon.Rows[dt_chon.Rows.Count - 1];
                        dt_chon.Rows.Add(vrow_300.ItemArray);
                        dt_chon.Rows.Add(vrow_300.ItemArray);
                    }
                    if (le_300 == 1)
                    {
                        // With one real row left over, that last row's display columns are blanked
                        // in place before it is copied three times. Its so_id stays, so its own
                        // slip is still fetched with full data, and the copies are blanked again
                        // after the fetch. These columns must exist in dt_chon, and this code sits
                        // outside any try.
                        DataRow vrow_300 = dt_chon.Rows[dt_chon.Rows.Count - 1];
                        vrow_300["so_hieu"] = " ";
                        vrow_300["dchi"] = " ";
                        vrow_300["ma_kh"] = " ";
                        vrow_300["loai_bp"] = " ";
                        vrow_300["tinh"] = " ";
                        vrow_300["kluong"] = " ";
                        vrow_300["cod"] = " ";
                        dt_chon.Rows.Add(vrow_300.ItemArray);
                        dt_chon.Rows.Add(vrow_300.ItemArray);
                        dt_chon.Rows.Add(vrow_300.ItemArray);
                    }
                    // Each pass handles rows i to i+3 and adds 3 to i, so together with the loop
                    // increment i runs 0, 4, 8. After padding, every group has all four rows.
                    for (int i = 0; i < dt_chon.Rows.Count; i++)
                    {
                        try
                        {
                            string id_300 = dt_chon.Rows[i]["so_id"].ToString();
                            object[] pas = { id_300 };
                            dt_tso = dbsql.Fdt_LKE(pas, "CPN_PHIEU_THU_300");
                            // The second slip's columns get the suffix _1 (the third _2, the
                            // fourth _3), so bang.P_THEM_COL can join them onto dt_tso without
                            // name clashes.
                            if (i + 1 < dt_chon.Rows.Count)
                            {
                                string id_300_1 = dt_chon.Rows[i + 1]["so_id"].ToString();
                                object[] pas1 = { id_300_1 };
                                dt_tso1 = dbsql.Fdt_LKE(pas1, "CPN_PHIEU_THU_300");
                                // Blanking applies only in the final group, where the row count
                                // equals i + 4. Position 1 is padding only when one real row was
                                // left over, position 2 when one or two were, and position 3 in
                                // every padded case. Example: 6 rows padded to 8 gives a last
                                // group at i = 4, where le_300 = 2 blanks positions 2 and 3, the
                                // two copies.
                                if (dt_chon.Rows.Count == i + 4 & le_300 == 1)
                                {
                                    dt_tso1.Rows[0]["so_hieu"] = " ";
                                    dt_tso1.Rows[0]["dchi"] = " ";
                                    dt_tso1.Rows[0]["ma_kh"] = " ";
                                    dt_tso1.Rows[0]["tinh_nhan"] = " ";
                                    dt_tso1.Rows[0]["kluong"] = "0";
                                    dt_tso1.Rows[0]["dchi_gui"] = " ";
                                    dt_tso1.Rows[0]["barcode"] = "";
                                    dt_tso1.Rows[0]["ghi_chu"] = "";
                                    dt_tso1.Rows[0]["ngay_ht"] = "";
                                    dt_tso1.Rows[0]["cod"] = "0";
                                    dt_tso1.Rows[0]["gio_gui"] = "";
                                    dt_tso1.Rows[0]["ten_nhan"] = "";
                                    dt_tso1.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int k = 0; k < dt_tso1.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt_tso1, dt_tso1.Columns[k].ColumnName.ToString(), dt_tso1.Columns[k].ColumnName.ToString() + "_1");
                                }
                                bang.P_THEM_COL(ref dt_tso, dt_tso1, 0);
                            }

                            if (i + 2 < dt_chon.Rows.Count)
                            {
                                string id_300_2 = dt_chon.Rows[i + 2]["so_id"].ToString();
                                object[] pas2 = { id_300_2 };
                                dt_tso2 = dbsql.Fdt_LKE(pas2, "CPN_PHIEU_THU_300");
                                if (dt_chon.Rows.Count == i + 4 & (le_300 == 1 || le_300 == 2))
                                {
                                    dt_tso2.Rows[0]["so_hieu"] = " ";
                                    dt_tso2.Rows[0]["dchi"] = " ";
                                    dt_tso2.Rows[0]["ma_kh"] = " ";
                                    dt_tso2.Rows[0]["tinh_nhan"] = " ";
                                    dt_tso2.Rows[0]["kluong"] = "0";
                                    dt_tso2.Rows[0]["dchi_gui"] = " ";
                                    dt_tso2.Rows[0]["barcode"] = "";
                                    dt_tso2.Rows[0]["ghi_chu"] = "";
                                    dt_tso2.Rows[0]["ngay_ht"] = "";
                                    dt_tso2.Rows[0]["cod"] = "0";
                                    dt_tso2.Rows[0]["gio_gui"] = "";
                                    dt_tso2.Rows[0]["ten_nhan"] = "";
                                    dt_tso2.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int k = 0; k < dt_tso2.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt_tso2, dt_tso2.Columns[k].ColumnName.ToString(), dt_tso2.Columns[k].ColumnName.ToString() + "_2");
                                }
                                bang.P_THEM_COL(ref dt_tso, dt_tso2, 0);
                            }

                            if (i + 3 < dt_chon.Rows.Count)
                            {
                                string id_300_3 = dt_chon.Rows[i + 3]["so_id"].ToString();
                                object[] pas3 = { id_300_3 };
                                dt_tso3 = dbsql.Fdt_LKE(pas3, "CPN_PHIEU_THU_300");
                                if (dt_chon.Rows.Count == i + 4 & (le_300 == 3 || le_300 == 2 || le_300 == 1))
                                {
                                    dt_tso3.Rows[0]["so_hieu"] = " ";
                                    dt_tso3.Rows[0]["dchi"] = " ";
                                    dt_tso3.Rows[0]["ma_kh"] = " ";
                                    dt_tso3.Rows[0]["tinh_nhan"] = " ";
                                    dt_tso3.Rows[0]["kluong"] = "0";
                                    dt_tso3.Rows[0]["dchi_gui"] = " ";
                                    dt_tso3.Rows[0]["barcode"] = "";
                                    dt_tso3.Rows[0]["ghi_chu"] = "";
                                    dt_tso3.Rows[0]["ngay_ht"] = "";
                                    dt_tso3.Rows[0]["cod"] = "0";
                                    dt_tso3.Rows[0]["gio_gui"] = "";
                                    dt_tso3.Rows[0]["ten_nhan"] = "";
                                    dt_tso3.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int k = 0; k < dt_tso3.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt_tso3, dt_tso3.Columns[k].ColumnName.ToString(), dt_tso3.Columns[k].ColumnName.ToString() + "_3");
                                }
                                bang.P_THEM_COL(ref dt_tso, dt_tso3, 0);
                            }
                            i = i + 3;
                            dt_tso.TableName = "TSO";
                            DataSet ds = new DataSet();
                            ds.Tables.Add(dt_tso.Copy());
                            // Only branch 300 reaches this path, so the chain ends at
                            // phieu_thu_300_2. The PHIEU_THU_2 lookup comes after it and replaces
                            // that name whenever it succeeds.
                            string bcao = "phieu_thu_490";
                            if ((it.ma_dvi == "490"))
                            {
                                bcao = "phieu_thu_490";
                            }
                            else if ((it.ma_dvi == "740"))
                            {
                                bcao = "phieu_thu_740";
                            }
                            else if ((it.ma_dvi == "741"))
                            {
                                bcao = "phieu_thu_741";
                            }
                            else if ((it.ma_dvi == "743"))
                            {
                                bcao = "phieu_thu_743";
                            }
                            else if ((it.ma_dvi == "300"))
                            {
                                bcao = "phieu_thu_300_2";
                            }
                            try
                            {
                                DataTable dt_dong = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                bcao = dt_dong.Rows[0]["ten_bc"].ToString();
                            }
                            catch
                            {
                            }
                            // Printing here goes through BC_KT with "1"; printerName from the
                            // dialog is not passed on this path.
                            if (b_kieu == "xem")
                            {
                                BC_KT frm_km2 = new BC_KT(ds, bcao + ".rpt", "");
                                frm_km2.Show();

                            }
                            else
                            {
                                BC_KT frm_km = new BC_KT(ds, bcao + ".rpt", "1");

                            }

                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                else
                {
                    // Two slips per row for the other listed branches. Rows i and i+1 are merged,
                    // and i advances once inside the body and once in the loop header. An odd last
                    // row is fetched twice and paired with itself, so 5 rows give (0,1), (2,3),
                    // (4,4).
                    for (int i = 0; i < dt_chon.Rows.Count; i ++)
                    {
                        try
                        {
                            string id_value = dt_chon.Rows[i]["so_id"].ToString();
                            object[] pas = { id_value };
                            dt_tso = dbsql.Fdt_LKE(pas, "CPN_PHIEU_THU");
                            if (i + 1 < dt_chon.Rows.Count)
                            {
                                string id_value_1 = dt_chon.Rows[i + 1]["so_id"].ToString();
                                object[] pas1 = { id_value_1 };
                                dt_tso1 = dbsql.Fdt_LKE(pas1, "CPN_PHIEU_THU");
                                // The rename loop is bounded by dt_tso's column count while it
                                // renames dt_tso1's columns, so both tables need the same number
                                // of columns.
                                for (int k = 0; k < dt_tso.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt_tso1, dt_tso1.Columns[k].ColumnName.ToString(), dt_tso1.Columns[k].ColumnName.ToString() + "_1");
                                }
                                i++;
                                bang.P_THEM_COL(ref dt_tso, dt_tso1, 0);
                            }
                            else
                            {
                                string id_value_1 = dt_chon.Rows[i ]["so_id"].ToString();
                                object[] pas1 = { id_value_1 };
                                dt_tso1 = dbsql.Fdt_LKE(pas1, "CPN_PHIEU_THU");
                                for (int k = 0; k < dt_tso.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt_tso1, dt_tso1.Columns[k].ColumnName.ToString(), dt_tso1.Columns[k].ColumnName.ToString() + "_1");
                                }
                                i++;
                                bang.P_THEM_COL(ref dt_tso, dt_tso1, 0);
                            }
                            dt_tso.TableName = "TSO";
                            DataSet ds = new DataSet();
                            ds.Tables.Add(dt_tso.Copy());
                            // Branches 930 and 920 match no arm and keep phieu_thu_490. For every
                            // branch, a successful PHIEU_THU_2 lookup overrides the chain.
                            string bcao = "phieu_thu_490";
                            if ((it.ma_dvi == "490"))
                            {
                                bcao = "phieu_thu_490";
                            }
                            else if ((it.ma_dvi == "740"))
                            {
                                bcao = "phieu_thu_740";
                            }
                            else if ((it.ma_dvi == "741"))
                            {
                                bcao = "phieu_thu_741";
                            }
                            else if ((it.ma_dvi == "743"))
                            {
                                bcao = "phieu_thu_743";
                            }
                            else if ((it.ma_dvi == "520"))
                            {
                                bcao = "phieu_thu_520";
                            }
                            else if ((it.ma_dvi == "650"))
                            {
                                bcao = "phieu_thu_650_1";
                            }
                            try
                            {
                                DataTable dt_dong = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                bcao = dt_dong.Rows[0]["ten_bc"].ToString();
                            }
                            catch
                            {
                            }
                            if (b_kieu == "xem")
                            {
                                BC_KT frm_km2 = new BC_KT(ds, bcao + ".rpt", "");
                                frm_km2.Show();

                            }
                            else
                            {
                                BC_KT frm_km = new BC_KT(ds, bcao + ".rpt", "1");

                            }

                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }

            }

            // The merge step is reached only in "X" mode, since e_ghep is "C" only then. Branches
            // 330 and 631 merge in A4, with 330 passing "giong" instead of "khac"; A5 branches
            // merge in A5. Both write C:\PDF\bill_ghep.pdf from the flist paths collected above.
            if ((e_ghep == "C") & (b_kieu == "X"))
            {
                if (e_A4 == "C")
                {
                    if ((it.ma_dvi == "330") || (it.ma_dvi == "330"))
                    {
                        lenh.ghep_PDF(flist, @"C:\PDF\bill_ghep.pdf", "A4", "giong");

                    }
                    else
                    {
                        lenh.ghep_PDF(flist, @"C:\PDF\bill_ghep.pdf", "A4", "khac");
                    }
                }
                if (e_A5 == "C")
                {
                    lenh.ghep_PDF(flist, @"C:\PDF\bill_ghep.pdf", "A5", "khac");

                }
                // b_kieu is "X" whenever this point is reached, so the merged file is opened by
                // Process.Start through the shell's file association.
                if (b_kieu == "X")
                    Process.Start(@"C:\PDF\bill_ghep.pdf");
                else
                    lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", printerName);
            }
        }
           /// <summary>
           /// Pairs picked rows into one TSO row per two slips, like the two-slip path in
           /// bill_a5_ttiep, but for any branch and without the A5 or merge logic. The printer
           /// dialog always shows, but its printer name is not passed to BC_KT.
           /// </summary>
           private void bill_ghep(string b_kieu)
        {
            se.se_nsd it = se.Fse_KTRA();
            DataSet ds_tso = new DataSet();
            DataTable dt_tso = new DataTable();
            DataTable dt_tso1 = new DataTable();
            DataTable dt_ptu = new DataTable();

            string printerName = "";

            printDialog1.Document = printDocument1;

            DialogResult result = printDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                printerName = printDocument1.PrinterSettings.PrinterName;
            }

            DataTable dt_chon = grid2.Fdt_CTRUC_BANG(gr_lke); grid2.P_THEM_CHON(ref dt_chon, gr_lke);

            string sb_in = so_in.Value.ToString();
            // This is only a notice; with zero rows the loop below does nothing.
            if (dt_chon.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // i advances twice per pass, and an odd last row is paired with itself; for example, 3
            // rows give (0,1), (2,2). Each pass runs in a try whose catch drops that pair
            // silently.
            for (int i = 0; i < dt_chon.Rows.Count; i++)
            {
                try
                {
                    string id = dt_chon.Rows[i]["so_id"].ToString();
                    object[] pas = { id };
                    string spm = "CPN_PHIEU_THU";
                    dt_tso = dbsql.Fdt_LKE(pas, spm);

                    if (i + 1 < dt_chon.Rows.Count)
                    {
                        string id_1 = dt_chon.Rows[i + 1]["so_id"].ToString();
                        object[] pas1 = { id_1 };
                        dt_tso1 = dbsql.Fdt_LKE(pas1, spm);
                        for (int k = 0; k < dt_tso.Columns.Count; k++)
                        {
                            bang.P_DOI_TENCOL(ref dt_tso1, dt_tso1.Columns[k].ColumnName.ToString(), dt_tso1.Columns[k].ColumnName.ToString() + "_1");
                        }
                        i++;
                        bang.P_THEM_COL(ref dt_tso, dt_tso1, 0);
                    }
                    else
                    {
                        string id_1 = dt_chon.Rows[i]["so_id"].ToString();
                        object[] pas1 = { id_1 };
                        dt_tso1 = dbsql.Fdt_LKE(pas1, spm);
                        for (int k = 0; k < dt_tso.Columns.Count; k++)
                        {
                            bang.P_DOI_TENCOL(ref dt_tso1, dt_tso1.Columns[k].ColumnName.ToString(), dt_tso1.Columns[k].ColumnName.ToString() + "_1");
                        }
                        i++;
                        bang.P_THEM_COL(ref dt_tso, dt_tso1, 0);
                    }
                    dt_tso.TableName = "TSO";
                    DataSet ds = new DataSet();
                    ds.Tables.Add(dt_tso.Copy());
                    // Branches 741 and 743 share phieu_thu_741, and any branch other than 490 and
                    // 740 keeps phieu_thu_490. A successful PHIEU_THU_2 lookup then replaces
                    // whichever name was chosen.
                    string bcao = "phieu_thu_490";
                    if ((it.ma_dvi == "490"))
                    {
                        bcao = "phieu_thu_490";
                    }
                    else if ((it.ma_dvi == "740"))
                    {
                        bcao = "phieu_thu_740";
                    }
                    else if ((it.ma_dvi == "741")||(it.ma_dvi == "743"))
                    {
                        bcao = "phieu_thu_741";
                    }
                    try
                    {
                        DataTable dt_dong = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        bcao = dt_dong.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {
                    }
                    // "xem" opens one preview window per pair; any other b_kieu hands the pair to
                    // BC_KT with "1".
                    if (b_kieu == "xem")
                    {
                        BC_KT frm_km2 = new BC_KT(ds, bcao + ".rpt", "");
                        frm_km2.Show();

                    }
                    else
                    {
                        BC_KT frm_km = new BC_KT(ds, bcao + ".rpt", "1");

                    }

                }
                catch (Exception ex)
                {
                }
            }
        }



        /// <summary>
        /// Handles only the single row that grid2.Fi_TIM_ROW returns from gr_lke, not every picked
        /// row. Only the report-name lookup catches errors, so a failed fetch or an empty result
        /// throws to the caller.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet ds_tso = new DataSet();
            DataTable dt_tso = new DataTable();
            DataTable dt_ptu = new DataTable();
            DataSet ds = new DataSet();
            se.se_nsd it = se.Fse_KTRA();
           
            // A negative index means no row was found, and in that case only the message is shown.
            int r = grid2.Fi_TIM_ROW(gr_lke);
            if (r < 0)
            {
                System.Windows.Forms.MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                string sid = this.gr_lke.Rows[r].Cells["so_id"].Value.ToString();
                object[] pas = { sid };
                string spm = "CPN_PHIEU_THU";
                // Branch 300 reads its slip from CPN_PHIEU_THU_300, the same procedure its
                // four-per-row path uses in bill_a5_ttiep.
                if (it.ma_dvi == "300") spm = "CPN_PHIEU_THU_300";
                dt_tso = dbsql.Fdt_LKE(pas, spm);
                // Branches 682 and 850 rewrite tien_chu through chuyen.Fs_SO_CHU. Rows[0] requires
                // the procedure to return at least one row.
                if ((it.ma_dvi == "682")|| (it.ma_dvi == "850"))
                {
                    dt_tso.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt_tso.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                dt_tso.TableName = "TSO";
                ds.Tables.Add(dt_tso.Copy());
                string barcode128 = "ABC123456";
                barcode128 = chuyen.EncodeToCode128(barcode128, 'C');
                string bcao = "phieu_thu";
                try
                {
                    DataTable dt_dong = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    bcao = dt_dong.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }
                // These fixed names are set after the lookup, so branches 250 to 255 and 300
                // ignore the PBP_KIEU_BC result.
                if ((it.ma_dvi == "250") || (it.ma_dvi == "251") || (it.ma_dvi == "252") || (it.ma_dvi == "253") || (it.ma_dvi == "254") || (it.ma_dvi == "255"))
                {
                    bcao = "phieu_thu_250_1";
                }
                if (it.ma_dvi == "300")
                {
                    bcao = "phieu_thu_300_2";
                }
                // Preview passes "" to BC_KT and shows the window. Printing passes "3", where the
                // multi-slip paths pass "1".
                if (b_kieu == "xem")
                {
                    BC_KT frm_km2 = new BC_KT(ds, bcao + ".rpt", "");
                    frm_km2.Show();

                }
                else
                {
                    BC_KT frm_km = new BC_KT(ds, bcao + ".rpt", "3");

                }

            }
        }
    }
}
