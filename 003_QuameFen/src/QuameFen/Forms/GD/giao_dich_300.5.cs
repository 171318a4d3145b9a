/*
 * Builds receipt slips for the parcels selected in gr_lke and, depending on b_kieu, previews them
 * ("xem"), exports each to a PDF under C:\PDF and merges them ("X"), or prints them (any other
 * value). The session's ma_dvi and the mau_in index together choose the path and the .rpt name.
 * Each slip's data comes from a stored procedure run through dbsql.Fdt_LKE with the parcel's
 * so_id. Multi-up layouts fetch 2, 4 or 8 such rows and widen the first with the others' suffixed
 * columns. BC_KT, BC_KT_printname or BC_KT_PDF render each result, and lenh.ghep_PDF merges the
 * PDF paths gathered in a11.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinTabbedMdi;
using Newtonsoft.Json;
using File = System.IO.File;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300 : fnhap
    {
        /// <summary>
        /// The comparisons against b_kieu are exact and case-sensitive, so only "xem" previews and
        /// only "X" exports; any other value, "Xem" included, is treated as print.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            // kte_nsd.ma_dvi is compared against string literals throughout. An office code that
            // no test names falls through to the default of each branch: the single-slip path with
            // the looked-up report name.
            se.se_nsd kte_nsd = se.Fse_KTRA();
            DataSet bcao = new DataSet();
            // Each of these tables is reassigned by the fetch for its slot on every pass. In the
            // multi-up layouts a to h carry slots 0 to 7 of one sheet, and only slot 0's table is
            // handed to the report.
            DataTable rptBill_a5 = new DataTable(),
                      rptBill_b5 = new DataTable(),
                      rptBill_c5 = new DataTable(),
                      rptBill_d5 = new DataTable(),
                      rptBill_e5 = new DataTable(),
                      rptBill_f5 = new DataTable(),
                      rptBill_g5 = new DataTable(),
                      rptBill_h5 = new DataTable(),
                      rptBill_j5 = new DataTable(), 
                      rptBill_k5 = new DataTable();
            // a11 collects PDF paths in selection order for lenh.ghep_PDF at the end. Only the
            // PDF-export paths add to it; preview and print never do.
            List <string> a11 = new List<string>();
            // _printname stays empty when the dialog is skipped or cancelled, and that empty name
            // is still passed to BC_KT_printname and BC_KT_PDF.
            string _printname = "";
            // The flags use "C" for yes and "K" for no. ct_a4 requests an A4 merge and ct_a5 gates
            // PDF export and merging. sum_ct requests an A5 merge and also sends the office down
            // the one-slip-per-item branch further on.
            string ct_a4 = "K", ct_a5 = "K", sum_ct = "K";
            if (kte_nsd.ma_dvi == "330" || kte_nsd.ma_dvi == "631")
            {
                ct_a4 = "C";
                ct_a5 = "C";
            }
            if ((kte_nsd.ma_dvi == "200" || kte_nsd.ma_dvi == "743" || kte_nsd.ma_dvi == "740") && b_kieu == "X")
            {
                ct_a5 = "C";
                sum_ct = "C";
            }
            // Whatever the office checks above set, ct_a5 ends as "C" exactly when b_kieu is "X".
            // Of the earlier assignments, only sum_ct and ct_a4 keep their office-specific values.
            if (b_kieu == "X")
            {
                ct_a5 = "C";
            }
            else
            {
                ct_a5 = "K";
            }

            // Only non-export modes reach the printer dialog. Preview for office 990 skips it, but
            // preview for any other office still shows it.
            if (b_kieu != "X")
            {
                if (kte_nsd.ma_dvi == "990" && b_kieu == "xem")
                {

                }
                else
                {
                    // Binding printDocument1 first lets the dialog edit that document's
                    // PrinterSettings, which is where the chosen printer name is then read.
                    printDialog1.Document = printDocument1;
                    DialogResult result = printDialog1.ShowDialog();
                    // Cancelling does not end the method; slips are still produced, with an empty
                    // printer name.
                    if (result == DialogResult.OK)
                    {
                        _printname = printDocument1.PrinterSettings.PrinterName;
                        
                    }
                }
            }

            // Office 990 therefore always satisfies the sum_ct part of the branch condition below
            // and gets one slip per item, whatever template is chosen.
            if (kte_nsd.ma_dvi == "990")
            {
                sum_ct = "C";
            }

            // hoa_don is built from gr_lke by grid2.Fdt_CTRUC_BANG and filled by
            // grid2.P_THEM_CHON. Later code reads so_id and so_hieu from it, and the multi-up
            // layouts append padding rows to it.
            DataTable hoa_don = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref hoa_don, gr_lke);

            // sum is the so_in control's value as text and is used only as an argument to
            // BC_KT_printname.
            string sum = (so_in.Value).ToString();

            // The message does not stop the method. With no rows, every loop over hoa_don runs
            // zero times and no slip is made from it.
            if (hoa_don.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
           // Template choices that force the single-slip branch are 300 or 301 with template 0,
           // 500 with template 1, and 650 with template 0. For example, 650 with template 0 prints
           // one slip per item, while 650 with template 1 falls to the two-per-sheet branch.
           if ((kte_nsd.ma_dvi == "300" || kte_nsd.ma_dvi == "301") && mau_in.SelectedIndex == 0) sum_ct = "C";
            if (kte_nsd.ma_dvi == "500" && mau_in.SelectedIndex == 1) sum_ct = "C";
            if (kte_nsd.ma_dvi == "650" && mau_in.SelectedIndex == 0) sum_ct = "C";

            // && binds tighter than ||, so this reads: office not in the listed set, or sum_ct is
            // "C". Example: office 300 with template 4 fails both tests and goes to the else
            // branch, where template 4 prints one slip per A4 sheet.
            if ((kte_nsd.ma_dvi != "490") && (kte_nsd.ma_dvi != "740") && (kte_nsd.ma_dvi != "741") && (kte_nsd.ma_dvi != "743") && (kte_nsd.ma_dvi != "300") && (kte_nsd.ma_dvi != "930") && (kte_nsd.ma_dvi != "920") && (kte_nsd.ma_dvi != "520") && (kte_nsd.ma_dvi != "650") && (kte_nsd.ma_dvi != "990") || sum_ct == "C")
            {
                // Offices 200 and 740 in export mode fetch all slips in one call. The selected
                // rows are serialised to XML and handed to CPN_PHIEU_THU_DS, and each returned row
                // becomes its own PDF.
                if ((kte_nsd.ma_dvi == "200" || kte_nsd.ma_dvi == "740") && b_kieu == "X")
                {
                    progressBar1.Visible = false;
                    progressBar1.Maximum = 100;
                    progressBar1.Step = 1;
                    // bang.P_BO_COT works on a copy, so hoa_don keeps its so_id column, which the
                    // loop below still reads by row index.
                    DataTable dt = hoa_don.Copy();
                    bang.P_BO_COT(ref dt, new string[] { "so_id" }, 1);
                    dt.TableName = "bp";
                    string xmll = bang.bang_xml(dt);
                    object[] bbbp = new object[] { xmll };
                    string procli = "CPN_PHIEU_THU_DS";
                    DataTable tmp = dbsql.Fdt_LKE(bbbp, procli);
                    // TSO is the table name every slip table in this method carries before it
                    // enters a data set for a report.
                    tmp.TableName = "TSO";

                    // rptName defaults to phieu_thu and is replaced by the first ten_bc returned
                    // by PBP_KIEU_BC for key PHIEU_THU. Any exception keeps the default, including
                    // Rows[0] on an empty result.
                    string rptName = "phieu_thu";
                    try
                    {
                        DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        rptName = dt_bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }

                    // Row i of tmp is read together with row i of hoa_don. The procedure's rows
                    // are therefore expected in selection order and no more numerous than the
                    // selection.
                    for (int i = 0; i < tmp.Rows.Count; i++)
                    {
                        string shti = tmp.Rows[i]["so_hieu"].ToString();
                        string id_bp = hoa_don.Rows[i]["so_id"].ToString();
                        // Clone copies only the schema, so each PDF gets a one-row table holding
                        // just row i's values.
                        rptBill_a5 = tmp.Clone();
                        DataRow dr = tmp.Rows[i];
                        rptBill_a5.Rows.Add(dr.ItemArray);
                        rptBill_a5.TableName = "TSO";
                        DataSet bcao1 = new DataSet();
                        bcao1.Tables.Add(rptBill_a5.Copy());
                        // Example for the path: rptName phieu_thu and a so_hieu value S give
                        // C:\PDF\phieu_thu_ghep_S.pdf. The same shti is passed to BC_KT_PDF for
                        // this slip just below.
                        if ((kte_nsd.ma_dvi == "200" || kte_nsd.ma_dvi == "330" || kte_nsd.ma_dvi == "743" || kte_nsd.ma_dvi == "740"))
                        {
                            a11.Add(@"C:\PDF\" + rptName + "_ghep_" + shti + ".pdf");
                        }
                        else
                        {
                            a11.Add(@"C:\PDF\" + rptName + "_" + shti + ".pdf");
                        }
                        // The _ghep.rpt template is chosen under the same office test as the
                        // _ghep_ file name. "1000", the printer name and shti go to BC_KT_PDF. The
                        // object is not kept, so its constructor does all the work.
                        if ((kte_nsd.ma_dvi == "330" || kte_nsd.ma_dvi == "200" || kte_nsd.ma_dvi == "743" || kte_nsd.ma_dvi == "740"))
                        {
                            BC_KT_PDF frm_pdf = new BC_KT_PDF(bcao1, rptName + "_ghep.rpt", "1000", _printname, shti);
                        }
                        else
                        {
                            BC_KT_PDF frm_pdf = new BC_KT_PDF(bcao1, rptName + ".rpt", "1000", _printname, shti);
                        }



                    }
                }
                else
                {
                    // Default path: one report per selected row. Each row runs inside its own try,
                    // so a failing row produces nothing and the remaining rows still go on.
                    for (int i = 0; i < hoa_don.Rows.Count; i++)
                    {
                        try
                        {
                            string shti = hoa_don.Rows[i]["so_hieu"].ToString();
                            string id_bp = hoa_don.Rows[i]["so_id"].ToString();
                            object[] b1 = new object[]
                            {
                                 id_bp
                            };
                            string ql = "CPN_PHIEU_THU";
                            // CPN_PHIEU_THU returns the slip data for one so_id. Later code
                            // indexes Rows[0], so an empty result throws and the catch skips that
                            // parcel.
                            rptBill_a5 = dbsql.Fdt_LKE(b1, ql);
                            
                            rptBill_a5.TableName = "TSO";
                            if (kte_nsd.ma_dvi == "682")
                            {
                                // Office 682 rewrites tien_chu in place with chuyen.Fs_SO_CHU,
                                // passing "VND" and "đồng". This happens before the copy into
                                // bcao1, so the report sees the rewritten text.
                                rptBill_a5.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", rptBill_a5.Rows[0]["tien_chu"].ToString(), "đồng");
                            }
                            // bcao1 is created fresh for each slip. Tables are added in the order
                            // below, so the extra tables for offices 540 and 450 come ahead of
                            // TSO.
                            DataSet bcao1 = new DataSet();

                            // Office 540 with template 1 adds the CPN_INVOICE result, keyed on
                            // gr_lke's active row, and only when it has rows. Any exception just
                            // leaves the table out.
                            if (kte_nsd.ma_dvi == "540" && mau_in.SelectedIndex == 1)
                            {
                                try
                                {
                                    string id_invoice = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] obj_invoice = new object[] { id_invoice };
                                    DataTable dt_invoice = dbsql.Fdt_LKE(obj_invoice, "CPN_INVOICE");
                                    if (dt_invoice.Rows.Count > 0)
                                    {
                                        bcao1.Tables.Add(dt_invoice.Copy());
                                    }
                                }
                                catch { }
                            }
                            // Office 450 always adds the CPN_SK_XEM result for this parcel, even
                            // when it is empty. Unlike the 540 block, this one has no try of its
                            // own, so a failure here skips the whole slip.
                            if (kte_nsd.ma_dvi == "450")
                            {
                                object[] sk_xem = new object[] { id_bp };
                                DataTable dt_sk_xem = dbsql.Fdt_LKE(sk_xem, "CPN_SK_XEM");
                                bcao1.Tables.Add(dt_sk_xem.Copy());
                            }
                            // For office 631 with template 2, so_hieu is replaced by the phong
                            // value and barcode becomes phong wrapped in asterisks. This runs
                            // before the copy just below, so the report shows the replaced values.
                            if (kte_nsd.ma_dvi == "631")
                            {
                                string style = mau_in.SelectedIndex.ToString();
                                if (style == "2")
                                {
                                    rptBill_a5.Rows[0]["so_hieu"] = rptBill_a5.Rows[0]["phong"].ToString();
                                    rptBill_a5.Rows[0]["barcode"] = "*" + rptBill_a5.Rows[0]["phong"].ToString() + "*";
                                }

                            }

                                // Copy takes a snapshot of rptBill_a5 at this point; later edits
                                // to rptBill_a5 do not reach bcao1.
                                bcao1.Tables.Add(rptBill_a5.Copy());
                            string rptName = "phieu_thu";
                            try
                            {
                                // This is the same PBP_KIEU_BC lookup as in the export branch; on
                                // failure rptName keeps phieu_thu.
                                DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                rptName = dt_bc.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            // For these six offices, a non-zero template index is appended to the
                            // looked-up name. Example: ten_bc phieu_thu with template 2 gives
                            // phieu_thu_2.rpt, and template 0 keeps phieu_thu.rpt. Because this
                            // runs after the lookup, the suffix builds on whatever the lookup
                            // returned.
                            if (kte_nsd.ma_dvi == "101" || kte_nsd.ma_dvi == "210" || kte_nsd.ma_dvi == "540" || kte_nsd.ma_dvi == "682" || kte_nsd.ma_dvi == "500" || kte_nsd.ma_dvi == "220")
                            {
                                string style = mau_in.SelectedIndex.ToString();
                                if (style != "0")
                                {
                                    rptName = rptName + "_" + style;
                                }
                            }
                            // For office 631, every template except 0 uses the fixed name
                            // phieu_thu_631_1 instead of the looked-up name.
                            if (kte_nsd.ma_dvi == "631")
                            {
                                string style = mau_in.SelectedIndex.ToString();
                                if (style == "2")
                                {
                                    rptBill_a5.Rows[0]["so_hieu"] = rptBill_a5.Rows[0]["phong"].ToString();
                                    rptBill_a5.Rows[0]["barcode"] = "*" + rptBill_a5.Rows[0]["phong"].ToString() + "*";
                                }
                                if (style != "0")
                                {
                                    rptName = "phieu_thu_631_1";
                                }
                            }
                            // Offices 250 through 255 always use phieu_thu_250_1, whatever the
                            // template or the lookup returned.
                            if (kte_nsd.ma_dvi == "250" || kte_nsd.ma_dvi == "251" || kte_nsd.ma_dvi == "252" || kte_nsd.ma_dvi == "253" || kte_nsd.ma_dvi == "254" || kte_nsd.ma_dvi == "255")
                            {

                                rptName = "phieu_thu_250_1";

                            }
                            // Preview opens a non-modal BC_KT window for each slip with an empty
                            // third argument, so previewing ten parcels opens ten windows.
                            if (b_kieu == "xem")
                            {
                                BC_KT frm = new BC_KT(bcao1, rptName + ".rpt", "");
                                frm.Show();
                            }
                            else
                            {
                                // Office 210 prints through BC_KT_printname with an added so_kien
                                // column. Tables[0] is the TSO copy here because neither the 540
                                // nor the 450 block runs for 210.
                                if (kte_nsd.ma_dvi == "210")
                                {
                                    try
                                    {
                                        // The count is looked up for gr_lke's active row. so_kien
                                        // is set to the number of CPN_SK_XEM rows returned.
                                        string id_bp1 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] sk_xem = new object[] { id_bp1 };
                                        DataTable dt_sk_xem = dbsql.Fdt_LKE(sk_xem, "CPN_SK_XEM");
                                        if (dt_sk_xem.Rows.Count > 0)
                                        {
                                            bcao1.Tables[0].Columns.Add("so_kien");
                                            bcao1.Tables[0].Rows[0]["so_kien"] = dt_sk_xem.Rows.Count;
                                            BC_KT_printname frm1 = new BC_KT_printname(bcao1, rptName + ".rpt", sum, _printname);
                                        }
                                        else
                                        {
                                            // When CPN_SK_XEM returns nothing, so_kien is added
                                            // only for a report named exactly PHIEU_THU_210_1.
                                            // String == is ordinal and case-sensitive, so a ten_bc
                                            // in another case does not match. Any exception in
                                            // this block drops the slip without printing.
                                            if (rptName == "PHIEU_THU_210_1")
                                            {
                                                bcao1.Tables[0].Columns.Add("so_kien");
                                                bcao1.Tables[0].Rows[0]["so_kien"] = "";
                                            }
                                            BC_KT_printname frm1 = new BC_KT_printname(bcao1, rptName + ".rpt", sum, _printname);
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                               
                                else
                                if (ct_a5 == "C" && b_kieu == "X")
                                {
                                    // Offices 200, 330 and 743 use the _ghep_ file name and the
                                    // _ghep.rpt template; any other office uses the plain forms.
                                    // Example: office 101 with rptName phieu_thu_1 and so_hieu S
                                    // adds C:\PDF\phieu_thu_1_S.pdf.
                                    if ((kte_nsd.ma_dvi == "200" || kte_nsd.ma_dvi == "330" || kte_nsd.ma_dvi == "743"))
                                    {
                                        a11.Add(@"C:\PDF\" + rptName + "_ghep_" + shti + ".pdf");
                                    }
                                    else
                                    {
                                        a11.Add(@"C:\PDF\" + rptName + "_" + shti + ".pdf");
                                    }
                                    if ((kte_nsd.ma_dvi == "330" || kte_nsd.ma_dvi == "200" || kte_nsd.ma_dvi == "743"))
                                    {
                                        BC_KT_PDF frm_pdf = new BC_KT_PDF(bcao1, rptName + "_ghep.rpt", "1000", _printname, shti);
                                    }
                                    else
                                    {
                                        BC_KT_PDF frm_pdf = new BC_KT_PDF(bcao1, rptName + ".rpt", "1000", _printname, shti);
                                    }
                                }

                                else
                                {
                                    // Plain print: BC_KT_printname receives the data set, the
                                    // template file, the so_in text and the chosen printer name.
                                    BC_KT_printname frm_a = new BC_KT_printname(bcao1, rptName + ".rpt", sum, _printname);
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
                // Offices 300, 301 and 990 with template 3 get one report per parcel, filled from
                // CPN_PHIEU_THU_300 rather than CPN_PHIEU_THU.
                if ((kte_nsd.ma_dvi == "300" || kte_nsd.ma_dvi == "990" || kte_nsd.ma_dvi == "301") && mau_in.SelectedIndex == 3) //Xuất đơn lẻ 1 mẫu in riêng
                {
                    for (int i = 0; i < hoa_don.Rows.Count; i++)
                    {
                        try
                        {
                            string id_bp = hoa_don.Rows[i]["so_id"].ToString();
                            object[] b2 = new object[] { id_bp };
                            rptBill_a5 = dbsql.Fdt_LKE(b2, "CPN_PHIEU_THU_300");
                            rptBill_a5.TableName = "TSO";
                            DataSet bcao1 = new DataSet();
                            bcao1.Tables.Add(rptBill_a5.Copy());
                            // The office-specific default is set before the PHIEU_THU_2 lookup, so
                            // it survives only when the lookup throws or returns no rows.
                            string rptName = "phieu_thu_300_4";
                            if (kte_nsd.ma_dvi == "300" || kte_nsd.ma_dvi == "301")
                            {
                                rptName = "phieu_thu_300_4";
                            }
                            else if (kte_nsd.ma_dvi == "990")
                            {
                                rptName = "phieu_thu_990_2";
                            }
                            try
                            {
                                DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                rptName = dt_bc.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            if (b_kieu == "xem")
                            {
                                BC_KT frm = new BC_KT(bcao1, rptName + ".rpt", "");
                                frm.Show();
                            }
                            else
                            {
                                // Print mode passes "1" as the third argument and never shows the
                                // window; only preview calls Show.
                                BC_KT frm = new BC_KT(bcao1, rptName + ".rpt", "1");
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
                else if (kte_nsd.ma_dvi == "300" || kte_nsd.ma_dvi == "301") //In 4 tem trên 1 tờ A4
                {
                    // Template 4 uses CPN_PHIEU_THU_300_1 and phieu_thu_300_5, with no lookup
                    // override. The try wraps the whole loop, so one failing row stops every later
                    // row.
                    if (mau_in.SelectedIndex == 4)//1 tờ A4 có 1 phiếu thu
                    {
                        try
                        {
                            for (int i = 0; i < hoa_don.Rows.Count; i++)
                            {
                                string id_bp = hoa_don.Rows[i]["so_id"].ToString();
                                object[] b3 = new object[] { id_bp };
                                rptBill_a5 = dbsql.Fdt_LKE(b3, "CPN_PHIEU_THU_300_1");
                                rptBill_a5.TableName = "TSO";
                                DataSet bcao1 = new DataSet();
                                bcao1.Tables.Add(rptBill_a5.Copy());
                                string rptName = "phieu_thu_300_5";
                                if (b_kieu == "xem")
                                {
                                    BC_KT frm = new BC_KT(bcao1, rptName + ".rpt", "");
                                    frm.Show();
                                }
                                else
                                {
                                    BC_KT frm = new BC_KT(bcao1, rptName + ".rpt", "1");
                                }
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    else //1 tờ A4 có 4 phiếu thu
                    {
                        // Pads the selection to a multiple of four. A remainder of 3, 2 or 1
                        // appends 1, 2 or 3 copies of the last row, so every group has four
                        // entries. Example: 6 rows give so_du 2, two copies are appended, and the
                        // loop sees 8.
                        int so_du = hoa_don.Rows.Count % 4;
                        if (so_du == 3)
                        {
                            DataRow row = hoa_don.Rows[hoa_don.Rows.Count - 1];
                            hoa_don.Rows.Add(row.ItemArray);
                        }
                        if (so_du == 2)
                        {
                            DataRow row = hoa_don.Rows[hoa_don.Rows.Count - 1];
                            hoa_don.Rows.Add(row.ItemArray);
                            hoa_don.Rows.Add(row.ItemArray);
                        }
                        // For a remainder of 1, the last row's display fields are set to a space
                        // before copying, and this changes the real last row too. Report data is
                        // fetched by so_id, which is left intact, so that parcel's slip still
                        // prints in full. These columns must exist in hoa_don, and this code sits
                        // outside any try.
                        if (so_du == 1)
                        {
                            DataRow row = hoa_don.Rows[hoa_don.Rows.Count - 1];
                            row["so_hieu"] = " ";
                            row["dchi"] = " ";
                            row["ma_kh"] = " ";
                            row["loai_bp"] = " ";
                            row["tinh"] = " ";
                            row["kluong"] = " ";
                            row["cod"] = " ";
                            hoa_don.Rows.Add(row.ItemArray);
                            hoa_don.Rows.Add(row.ItemArray);
                            hoa_don.Rows.Add(row.ItemArray);
                        }

                        // Each pass builds one sheet from rows i to i+3. The i = i + 3 further
                        // down, together with the loop's i++, moves i forward by four.
                        for (int i = 0; i < hoa_don.Rows.Count; i++)
                        {
                            try
                            {
                                string id_bp = hoa_don.Rows[i]["so_id"].ToString();

                                object[] b = new object[] { id_bp };
                                // Slot 0's table is the base that the other three slots' columns
                                // are added to.
                                rptBill_a5 = dbsql.Fdt_LKE(b, "CPN_PHIEU_THU_300");
                                // After padding the count is a multiple of four, so each group has
                                // all four slots.
                                if (i + 1 < hoa_don.Rows.Count)
                                {
                                    string id_bp1 = hoa_don.Rows[i + 1]["so_id"].ToString();
                                    object[] b1 = new object[] { id_bp1 };
                                    rptBill_b5 = dbsql.Fdt_LKE(b1, "CPN_PHIEU_THU_300");
                                    // Blanking applies only to the last group (count equals i + 4)
                                    // and only to slots that hold padding copies. Example: 5 rows
                                    // give so_du 1 and a count of 8; at i = 4, slots 1, 2 and 3
                                    // are blanked and slot 0 keeps the fifth parcel. With 7 rows,
                                    // only slot 3 is blanked.
                                    if (hoa_don.Rows.Count == i + 4 && so_du == 1)
                                    {
                                        rptBill_b5.Rows[0]["so_hieu"] = " ";
                                        rptBill_b5.Rows[0]["dchi"] = " ";
                                        rptBill_b5.Rows[0]["ma_kh"] = " ";
                                        rptBill_b5.Rows[0]["tinh_nhan"] = " ";
                                        // kluong and cod are set to "0", while the text fields get
                                        // a space or an empty string.
                                        rptBill_b5.Rows[0]["kluong"] = "0";
                                        rptBill_b5.Rows[0]["dchi_gui"] = " ";
                                        rptBill_b5.Rows[0]["barcode"] = "";
                                        rptBill_b5.Rows[0]["ghi_chu"] = "";
                                        rptBill_b5.Rows[0]["ngay_ht"] = "";
                                        rptBill_b5.Rows[0]["cod"] = "0";
                                        rptBill_b5.Rows[0]["gio_gui"] = "";
                                        rptBill_b5.Rows[0]["ten_nhan"] = "";
                                        rptBill_b5.Rows[0]["dthoai_nhan"] = "";
                                    }

                                    // Every column of slot 1 is renamed with the suffix _1 before
                                    // bang.P_THEM_COL adds them to rptBill_a5, keeping them
                                    // distinct from slot 0's names. Renaming by index inside the
                                    // loop works because the column count does not change.
                                    for (int j = 0; j < rptBill_b5.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref rptBill_b5, rptBill_b5.Columns[j].ColumnName.ToString(), rptBill_b5.Columns[j].ColumnName.ToString() + "_1");
                                    }
                                    bang.P_THEM_COL(ref rptBill_a5, rptBill_b5, 0);
                                    
                                }
                                if (i + 2 < hoa_don.Rows.Count)
                                {
                                    string id_bp2 = hoa_don.Rows[i + 2]["so_id"].ToString();
                                    object[] b2 = new object[] { id_bp2 };
                                    rptBill_c5 = dbsql.Fdt_LKE(b2, "CPN_PHIEU_THU_300");
                                    // Slot 2 is blank when the remainder is 1 or 2, that is, when
                                    // the third entry of the last group is padding.
                                    if (hoa_don.Rows.Count == i + 4 && (so_du == 1 || so_du == 2))
                                    {
                                        rptBill_c5.Rows[0]["so_hieu"] = " ";
                                        rptBill_c5.Rows[0]["dchi"] = " ";
                                        rptBill_c5.Rows[0]["ma_kh"] = " ";
                                        rptBill_c5.Rows[0]["tinh_nhan"] = " ";
                                        rptBill_c5.Rows[0]["kluong"] = "0";
                                        rptBill_c5.Rows[0]["dchi_gui"] = " ";
                                        rptBill_c5.Rows[0]["barcode"] = "";
                                        rptBill_c5.Rows[0]["ghi_chu"] = "";
                                        rptBill_c5.Rows[0]["ngay_ht"] = "";
                                        rptBill_c5.Rows[0]["cod"] = "0";
                                        rptBill_c5.Rows[0]["gio_gui"] = "";
                                        rptBill_c5.Rows[0]["ten_nhan"] = "";
                                        rptBill_c5.Rows[0]["dthoai_nhan"] = "";
                                    }
                                    for (int j = 0; j < rptBill_c5.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref rptBill_c5, rptBill_c5.Columns[j].ColumnName.ToString(), rptBill_c5.Columns[j].ColumnName.ToString() + "_2");
                                    }
                                    bang.P_THEM_COL(ref rptBill_a5, rptBill_c5, 0);
                                }
                                if (i + 3 < hoa_don.Rows.Count)
                                {
                                    string id_bp3 = hoa_don.Rows[i + 3]["so_id"].ToString();
                                    object[] b3 = new object[] { id_bp3 };
                                    rptBill_d5 = dbsql.Fdt_LKE(b3, "CPN_PHIEU_THU_300");
                                    // Slot 3 is blank for any non-zero remainder, because the
                                    // fourth entry of a padded last group is always a copy.
                                    if (hoa_don.Rows.Count == i + 4 && (so_du == 1 || so_du == 2 || so_du == 3))
                                    {
                                        rptBill_d5.Rows[0]["so_hieu"] = " ";
                                        rptBill_d5.Rows[0]["dchi"] = " ";
                                        rptBill_d5.Rows[0]["ma_kh"] = " ";
                                        rptBill_d5.Rows[0]["tinh_nhan"] = " ";
                                        rptBill_d5.Rows[0]["kluong"] = "0";
                                        rptBill_d5.Rows[0]["dchi_gui"] = " ";
                                        rptBill_d5.Rows[0]["barcode"] = "";
                                        rptBill_d5.Rows[0]["ghi_chu"] = "";
                                        rptBill_d5.Rows[0]["ngay_ht"] = "";
                                        rptBill_d5.Rows[0]["cod"] = "0";
                                        rptBill_d5.Rows[0]["gio_gui"] = "";
                                        rptBill_d5.Rows[0]["ten_nhan"] = "";
                                        rptBill_d5.Rows[0]["dthoai_nhan"] = "";
                                    }
                                    for (int j = 0; j < rptBill_d5.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref rptBill_d5, rptBill_d5.Columns[j].ColumnName.ToString(), rptBill_d5.Columns[j].ColumnName.ToString() + "_3");
                                    }
                                    bang.P_THEM_COL(ref rptBill_a5, rptBill_d5, 0);
                                }                              

                                // Together with the loop's i++, this skips the three rows already
                                // merged into this sheet. Example: i takes the values 0, 4, 8.
                                i = i + 3;
                                rptBill_a5.TableName = "TSO";
                                DataSet bcao1 = new DataSet();
                                bcao1.Tables.Add(rptBill_a5.Copy());
                                // This branch handles only offices 300 and 301, so phieu_thu_300_2
                                // is chosen unless the PHIEU_THU_2 lookup returns a name.
                                string rptName = "phieu_thu_490";
                                
                                if (kte_nsd.ma_dvi == "490")
                                {
                                    rptName = "phieu_thu_490";
                                }
                                else if (kte_nsd.ma_dvi == "740")
                                {
                                    rptName = "phieu_thu_740";
                                }
                                else if (kte_nsd.ma_dvi == "741")
                                {
                                    rptName = "phieu_thu_741";
                                }
                                else if (kte_nsd.ma_dvi == "743")
                                {
                                    rptName = "phieu_thu_743";
                                }
                                else if (kte_nsd.ma_dvi == "300" || kte_nsd.ma_dvi == "301")
                                {
                                    rptName = "phieu_thu_300_2";
                                }
                                else if (kte_nsd.ma_dvi == "990")
                                {
                                    rptName = "phieu_thu_990_2";
                                }
                                try
                                {
                                    DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                    rptName = dt_bc.Rows[0]["ten_bc"].ToString();
                                }
                                catch { }
                                if (b_kieu == "xem")
                                {

                                    // Preview shows one BC_KT window per sheet; print mode
                                    // constructs it with "1" and does not show it.
                                    BC_KT frm = new BC_KT(bcao1, rptName + ".rpt", "");
                                    frm.Show();
                                }
                                else
                                {
                                    BC_KT frm = new BC_KT(bcao1, rptName + ".rpt", "1");
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                    }
                }
                else if (kte_nsd.ma_dvi == "990" && mau_in.SelectedIndex == 0) //In 4 tem trên 1 tờ A4
                {
                    // Same padding as the 300/301 branch: the remainder 3, 2 or 1 adds 1, 2 or 3
                    // rows, and remainder 1 also blanks the real last row's display fields.
                    int so_du = hoa_don.Rows.Count % 4;
                    if (so_du == 3)
                    {
                        DataRow row = hoa_don.Rows[hoa_don.Rows.Count - 1];
                        hoa_don.Rows.Add(row.ItemArray);
                    }
                    if (so_du == 2)
                    {
                        DataRow row = hoa_don.Rows[hoa_don.Rows.Count - 1];
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                    }
                    if (so_du == 1)
                    {
                        DataRow row = hoa_don.Rows[hoa_don.Rows.Count - 1];
                        row["so_hieu"] = " ";
                        row["dchi"] = " ";
                        row["ma_kh"] = " ";
                        row["loai_bp"] = " ";
                        row["tinh"] = " ";
                        row["kluong"] = " ";
                        row["cod"] = " ";
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                    }

                    for (int i = 0; i < hoa_don.Rows.Count; i++)
                    {
                        try
                        {
                            string id_bp = hoa_don.Rows[i]["so_id"].ToString();

                            object[] b = new object[] { id_bp };
                            rptBill_a5 = dbsql.Fdt_LKE(b, "CPN_PHIEU_THU_300");
                            if (i + 1 < hoa_don.Rows.Count)
                            {
                                string id_bp1 = hoa_don.Rows[i + 1]["so_id"].ToString();
                                object[] b1 = new object[] { id_bp1 };
                                rptBill_b5 = dbsql.Fdt_LKE(b1, "CPN_PHIEU_THU_300");
                                // In the last group, slot 1 is blanked only for remainder 1, slot
                                // 2 for remainders 1 and 2, and slot 3 for any remainder. This
                                // matches the padding copies added above.
                                if (hoa_don.Rows.Count == i + 4 && so_du == 1)
                                {
                                    rptBill_b5.Rows[0]["so_hieu"] = " ";
                                    rptBill_b5.Rows[0]["dchi"] = " ";
                                    rptBill_b5.Rows[0]["ma_kh"] = " ";
                                    rptBill_b5.Rows[0]["tinh_nhan"] = " ";
                                    rptBill_b5.Rows[0]["kluong"] = "0";
                                    rptBill_b5.Rows[0]["dchi_gui"] = " ";
                                    rptBill_b5.Rows[0]["barcode"] = "";
                                    rptBill_b5.Rows[0]["ghi_chu"] = "";
                                    rptBill_b5.Rows[0]["ngay_ht"] = "";
                                    rptBill_b5.Rows[0]["cod"] = "0";
                                    rptBill_b5.Rows[0]["gio_gui"] = "";
                                    rptBill_b5.Rows[0]["ten_nhan"] = "";
                                    rptBill_b5.Rows[0]["dthoai_nhan"] = "";
                                    rptBill_b5.Rows[0]["quan_nhan"] = "";
                                }

                                for (int j = 0; j < rptBill_b5.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref rptBill_b5, rptBill_b5.Columns[j].ColumnName.ToString(), rptBill_b5.Columns[j].ColumnName.ToString() + "_1");
                                }
                                bang.P_THEM_COL(ref rptBill_a5, rptBill_b5, 0);

                            }
                            if (i + 2 < hoa_don.Rows.Count)
                            {
                                string id_bp2 = hoa_don.Rows[i + 2]["so_id"].ToString();
                                object[] b2 = new object[] { id_bp2 };
                                rptBill_c5 = dbsql.Fdt_LKE(b2, "CPN_PHIEU_THU_300");
                                if (hoa_don.Rows.Count == i + 4 && (so_du == 1 || so_du == 2))
                                {
                                    rptBill_c5.Rows[0]["so_hieu"] = " ";
                                    rptBill_c5.Rows[0]["dchi"] = " ";
                                    rptBill_c5.Rows[0]["ma_kh"] = " ";
                                    rptBill_c5.Rows[0]["tinh_nhan"] = " ";
                                    rptBill_c5.Rows[0]["kluong"] = "0";
                                    rptBill_c5.Rows[0]["dchi_gui"] = " ";
                                    rptBill_c5.Rows[0]["barcode"] = "";
                                    rptBill_c5.Rows[0]["ghi_chu"] = "";
                                    rptBill_c5.Rows[0]["ngay_ht"] = "";
                                    rptBill_c5.Rows[0]["cod"] = "0";
                                    rptBill_c5.Rows[0]["gio_gui"] = "";
                                    rptBill_c5.Rows[0]["ten_nhan"] = "";
                                    rptBill_c5.Rows[0]["dthoai_nhan"] = "";
                                    rptBill_c5.Rows[0]["quan_nhan"] = "";
                                }
                                for (int j = 0; j < rptBill_c5.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref rptBill_c5, rptBill_c5.Columns[j].ColumnName.ToString(), rptBill_c5.Columns[j].ColumnName.ToString() + "_2");
                                }
                                bang.P_THEM_COL(ref rptBill_a5, rptBill_c5, 0);
                            }
                            if (i + 3 < hoa_don.Rows.Count)
                            {
                                string id_bp3 = hoa_don.Rows[i + 3]["so_id"].ToString();
                                object[] b3 = new object[] { id_bp3 };
                                rptBill_d5 = dbsql.Fdt_LKE(b3, "CPN_PHIEU_THU_300");
                                if (hoa_don.Rows.Count == i + 4 && (so_du == 1 || so_du == 2 || so_du == 3))
                                {
                                    rptBill_d5.Rows[0]["so_hieu"] = " ";
                                    rptBill_d5.Rows[0]["dchi"] = " ";
                                    rptBill_d5.Rows[0]["ma_kh"] = " ";
                                    rptBill_d5.Rows[0]["tinh_nhan"] = " ";
                                    rptBill_d5.Rows[0]["kluong"] = "0";
                                    rptBill_d5.Rows[0]["dchi_gui"] = " ";
                                    rptBill_d5.Rows[0]["barcode"] = "";
                                    rptBill_d5.Rows[0]["ghi_chu"] = "";
                                    rptBill_d5.Rows[0]["ngay_ht"] = "";
                                    rptBill_d5.Rows[0]["cod"] = "0";
                                    rptBill_d5.Rows[0]["gio_gui"] = "";
                                    rptBill_d5.Rows[0]["ten_nhan"] = "";
                                    rptBill_d5.Rows[0]["dthoai_nhan"] = "";
                                    rptBill_d5.Rows[0]["quan_nhan"] = "";
                                }
                                for (int j = 0; j < rptBill_d5.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref rptBill_d5, rptBill_d5.Columns[j].ColumnName.ToString(), rptBill_d5.Columns[j].ColumnName.ToString() + "_3");
                                }
                                bang.P_THEM_COL(ref rptBill_a5, rptBill_d5, 0);
                            }
                            // Moves i past the three rows merged into this sheet.
                            i = i + 3;
                            rptBill_a5.TableName = "TSO";
                            DataSet bcao1 = new DataSet();
                            bcao1.Tables.Add(rptBill_a5.Copy());
                            string rptName = "phieu_thu_490";
                            if (kte_nsd.ma_dvi == "490")
                            {
                                rptName = "phieu_thu_490";
                            }
                            else if (kte_nsd.ma_dvi == "740")
                            {
                                rptName = "phieu_thu_740";
                            }
                            else if (kte_nsd.ma_dvi == "741")
                            {
                                rptName = "phieu_thu_741";
                            }
                            else if (kte_nsd.ma_dvi == "743")
                            {
                                rptName = "phieu_thu_743";
                            }
                            else if (kte_nsd.ma_dvi == "300" || kte_nsd.ma_dvi == "301")
                            {
                                rptName = "phieu_thu_300_2";
                            }
                            else if (kte_nsd.ma_dvi == "990")
                            {
                                // Here office 990 maps to phieu_thu_990, while its template 3 and
                                // template 2 paths use phieu_thu_990_2; the lookup can still
                                // replace it.
                                rptName = "phieu_thu_990";
                            }
                            try
                            {
                                DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                rptName = dt_bc.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            if (b_kieu == "xem")
                            {

                                BC_KT frm = new BC_KT(bcao1, rptName + ".rpt", "");
                                frm.Show();
                            }
                            else
                            {
                                BC_KT frm = new BC_KT(bcao1, rptName + ".rpt", "1");
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
                else if (kte_nsd.ma_dvi == "990" && mau_in.SelectedIndex == 1) //In 8 tem trên 1 tờ A4
                {
                    // A remainder r from 2 to 7 appends 8 − r copies of the last row. For r = 1,
                    // the last row's display fields are blanked and seven copies are appended.
                    // Example: 11 rows give r = 3, five copies are added, and the loop sees 16.
                    int so_du = hoa_don.Rows.Count % 8;
                    if (so_du == 7)
                    {
                        DataRow row = hoa_don.Rows[hoa_don.Rows.Count - 1];
                        hoa_don.Rows.Add(row.ItemArray);
                    }
                    if (so_du == 6)
                    {
                        DataRow row = hoa_don.Rows[hoa_don.Rows.Count - 1];
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                    }
                    if (so_du == 5)
                    {
                        DataRow row = hoa_don.Rows[hoa_don.Rows.Count - 1];
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                    }
                    if (so_du == 4)
                    {
                        DataRow row = hoa_don.Rows[hoa_don.Rows.Count - 1];
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                    }
                    if (so_du == 3)
                    {
                        DataRow row = hoa_don.Rows[hoa_don.Rows.Count - 1];
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                    }
                    if (so_du == 2)
                    {
                        DataRow row = hoa_don.Rows[hoa_don.Rows.Count - 1];
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                    }
                    if (so_du == 1)
                    {
                        DataRow row = hoa_don.Rows[hoa_don.Rows.Count - 1];
                        row["so_hieu"] = " ";
                        row["dchi"] = " ";
                        row["ma_kh"] = " ";
                        row["loai_bp"] = " ";
                        row["tinh"] = " ";
                        row["kluong"] = " ";
                        row["cod"] = " ";
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                        hoa_don.Rows.Add(row.ItemArray);
                    }

                    // Each pass merges rows i to i+7 into one record. The i = i + 7 further down,
                    // together with the loop's i++, moves i forward by eight.
                    for (int i = 0; i < hoa_don.Rows.Count; i++)
                    {
                        try
                        {
                            string id_bp = hoa_don.Rows[i]["so_id"].ToString();

                            object[] b = new object[] { id_bp };
                            rptBill_a5 = dbsql.Fdt_LKE(b, "CPN_PHIEU_THU_300");
                            if (i + 1 < hoa_don.Rows.Count)
                            {
                                string id_bp1 = hoa_don.Rows[i + 1]["so_id"].ToString();
                                object[] b1 = new object[] { id_bp1 };
                                rptBill_b5 = dbsql.Fdt_LKE(b1, "CPN_PHIEU_THU_300");
                                // In the last group, slot k is blanked when the remainder r
                                // satisfies 1 ≤ r ≤ k, which is when it holds padding. Example
                                // with 11 rows: at i = 8, slots 3 to 7 are blanked and slots 0 to
                                // 2 keep parcels 9 to 11.
                                if (hoa_don.Rows.Count == i + 8 && so_du == 1)
                                {
                                    rptBill_b5.Rows[0]["so_hieu"] = " ";
                                    rptBill_b5.Rows[0]["dchi"] = " ";
                                    rptBill_b5.Rows[0]["ma_kh"] = " ";
                                    rptBill_b5.Rows[0]["tinh_nhan"] = " ";
                                    rptBill_b5.Rows[0]["kluong"] = "0";
                                    rptBill_b5.Rows[0]["dchi_gui"] = " ";
                                    rptBill_b5.Rows[0]["barcode"] = "";
                                    rptBill_b5.Rows[0]["ghi_chu"] = "";
                                    rptBill_b5.Rows[0]["ngay_ht"] = "";
                                    rptBill_b5.Rows[0]["cod"] = "0";
                                    rptBill_b5.Rows[0]["gio_gui"] = "";
                                    rptBill_b5.Rows[0]["ten_nhan"] = "";
                                    rptBill_b5.Rows[0]["dthoai_nhan"] = "";
                                    rptBill_b5.Rows[0]["quan_nhan"] = "";
                                }

                                for (int j = 0; j < rptBill_b5.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref rptBill_b5, rptBill_b5.Columns[j].ColumnName.ToString(), rptBill_b5.Columns[j].ColumnName.ToString() + "_1");
                                }
                                bang.P_THEM_COL(ref rptBill_a5, rptBill_b5, 0);

                            }
                            if (i + 2 < hoa_don.Rows.Count)
                            {
                                string id_bp2 = hoa_don.Rows[i + 2]["so_id"].ToString();
                                object[] b2 = new object[] { id_bp2 };
                                rptBill_c5 = dbsql.Fdt_LKE(b2, "CPN_PHIEU_THU_300");
                                if (hoa_don.Rows.Count == i + 8 && (so_du == 1 || so_du == 2))
                                {
                                    rptBill_c5.Rows[0]["so_hieu"] = " ";
                                    rptBill_c5.Rows[0]["dchi"] = " ";
                                    rptBill_c5.Rows[0]["ma_kh"] = " ";
                                    rptBill_c5.Rows[0]["tinh_nhan"] = " ";
                                    rptBill_c5.Rows[0]["kluong"] = "0";
                                    rptBill_c5.Rows[0]["dchi_gui"] = " ";
                                    rptBill_c5.Rows[0]["barcode"] = "";
                                    rptBill_c5.Rows[0]["ghi_chu"] = "";
                                    rptBill_c5.Rows[0]["ngay_ht"] = "";
                                    rptBill_c5.Rows[0]["cod"] = "0";
                                    rptBill_c5.Rows[0]["gio_gui"] = "";
                                    rptBill_c5.Rows[0]["ten_nhan"] = "";
                                    rptBill_c5.Rows[0]["dthoai_nhan"] = "";
                                    rptBill_c5.Rows[0]["quan_nhan"] = "";
                                }
                                for (int j = 0; j < rptBill_c5.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref rptBill_c5, rptBill_c5.Columns[j].ColumnName.ToString(), rptBill_c5.Columns[j].ColumnName.ToString() + "_2");
                                }
                                bang.P_THEM_COL(ref rptBill_a5, rptBill_c5, 0);
                            }
                            if (i + 3 < hoa_don.Rows.Count)
                            {
                                string id_bp3 = hoa_don.Rows[i + 3]["so_id"].ToString();
                                object[] b3 = new object[] { id_bp3 };
                                rptBill_d5 = dbsql.Fdt_LKE(b3, "CPN_PHIEU_THU_300");
                                if (hoa_don.Rows.Count == i + 8 && (so_du == 1 || so_du == 2 || so_du == 3))
                                {
                                    rptBill_d5.Rows[0]["so_hieu"] = " ";
                                    rptBill_d5.Rows[0]["dchi"] = " ";
                                    rptBill_d5.Rows[0]["ma_kh"] = " ";
                                    rptBill_d5.Rows[0]["tinh_nhan"] = " ";
                                    rptBill_d5.Rows[0]["kluong"] = "0";
                                    rptBill_d5.Rows[0]["dchi_gui"] = " ";
                                    rptBill_d5.Rows[0]["barcode"] = "";
                                    rptBill_d5.Rows[0]["ghi_chu"] = "";
                                    rptBill_d5.Rows[0]["ngay_ht"] = "";
                                    rptBill_d5.Rows[0]["cod"] = "0";
                                    rptBill_d5.Rows[0]["gio_gui"] = "";
                                    rptBill_d5.Rows[0]["ten_nhan"] = "";
                                    rptBill_d5.Rows[0]["dthoai_nhan"] = "";
                                    rptBill_d5.Rows[0]["quan_nhan"] = "";
                                }
                                for (int j = 0; j < rptBill_d5.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref rptBill_d5, rptBill_d5.Columns[j].ColumnName.ToString(), rptBill_d5.Columns[j].ColumnName.ToString() + "_3");
                                }
                                bang.P_THEM_COL(ref rptBill_a5, rptBill_d5, 0);
                            }
                            if (i + 4 < hoa_don.Rows.Count)
                            {
                                string id_bp4 = hoa_don.Rows[i + 4]["so_id"].ToString();
                                object[] b4 = new object[] { id_bp4 };
                                rptBill_e5 = dbsql.Fdt_LKE(b4, "CPN_PHIEU_THU_300");
                                if (hoa_don.Rows.Count == i + 8 && (so_du == 1 || so_du == 2 || so_du == 3 || so_du == 4))
                                {
                                    rptBill_e5.Rows[0]["so_hieu"] = " ";
                                    rptBill_e5.Rows[0]["dchi"] = " ";
                                    rptBill_e5.Rows[0]["ma_kh"] = " ";
                                    rptBill_e5.Rows[0]["tinh_nhan"] = " ";
                                    rptBill_e5.Rows[0]["kluong"] = "0";
                                    rptBill_e5.Rows[0]["dchi_gui"] = " ";
                                    rptBill_e5.Rows[0]["barcode"] = "";
                                    rptBill_e5.Rows[0]["ghi_chu"] = "";
                                    rptBill_e5.Rows[0]["ngay_ht"] = "";
                                    rptBill_e5.Rows[0]["cod"] = "0";
                                    rptBill_e5.Rows[0]["gio_gui"] = "";
                                    rptBill_e5.Rows[0]["ten_nhan"] = "";
                                    rptBill_e5.Rows[0]["dthoai_nhan"] = "";
                                    rptBill_e5.Rows[0]["quan_nhan"] = "";
                                }
                                for (int j = 0; j < rptBill_e5.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref rptBill_e5, rptBill_e5.Columns[j].ColumnName.ToString(), rptBill_e5.Columns[j].ColumnName.ToString() + "_4");
                                }
                                bang.P_THEM_COL(ref rptBill_a5, rptBill_e5, 0);
                            }
                            if (i + 5 < hoa_don.Rows.Count)
                            {
                                string id_bp5 = hoa_don.Rows[i + 5]["so_id"].ToString();
                                object[] b5 = new object[] { id_bp5 };
                                rptBill_f5 = dbsql.Fdt_LKE(b5, "CPN_PHIEU_THU_300");
                                if (hoa_don.Rows.Count == i + 8 && (so_du == 1 || so_du == 2 || so_du == 3 || so_du == 4 || so_du == 5))
                                {
                                    rptBill_f5.Rows[0]["so_hieu"] = " ";
                                    rptBill_f5.Rows[0]["dchi"] = " ";
                                    rptBill_f5.Rows[0]["ma_kh"] = " ";
                                    rptBill_f5.Rows[0]["tinh_nhan"] = " ";
                                    rptBill_f5.Rows[0]["kluong"] = "0";
                                    rptBill_f5.Rows[0]["dchi_gui"] = " ";
                                    rptBill_f5.Rows[0]["barcode"] = "";
                                    rptBill_f5.Rows[0]["ghi_chu"] = "";
                                    rptBill_f5.Rows[0]["ngay_ht"] = "";
                                    rptBill_f5.Rows[0]["cod"] = "0";
                                    rptBill_f5.Rows[0]["gio_gui"] = "";
                                    rptBill_f5.Rows[0]["ten_nhan"] = "";
                                    rptBill_f5.Rows[0]["dthoai_nhan"] = "";
                                    rptBill_f5.Rows[0]["quan_nhan"] = "";
                                }
                                for (int j = 0; j < rptBill_f5.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref rptBill_f5, rptBill_f5.Columns[j].ColumnName.ToString(), rptBill_f5.Columns[j].ColumnName.ToString() + "_5");
                                }
                                bang.P_THEM_COL(ref rptBill_a5, rptBill_f5, 0);
                            }
                            if (i + 6 < hoa_don.Rows.Count)
                            {
                                string id_bp6 = hoa_don.Rows[i + 6]["so_id"].ToString();
                                object[] b6 = new object[] { id_bp6 };
                                rptBill_g5 = dbsql.Fdt_LKE(b6, "CPN_PHIEU_THU_300");
                                if (hoa_don.Rows.Count == i + 8 && (so_du == 1 || so_du == 2 || so_du == 3 || so_du == 4 || so_du == 5 || so_du == 6))
                                {
                                    rptBill_g5.Rows[0]["so_hieu"] = " ";
                                    rptBill_g5.Rows[0]["dchi"] = " ";
                                    rptBill_g5.Rows[0]["ma_kh"] = " ";
                                    rptBill_g5.Rows[0]["tinh_nhan"] = " ";
                                    rptBill_g5.Rows[0]["kluong"] = "0";
                                    rptBill_g5.Rows[0]["dchi_gui"] = " ";
                                    rptBill_g5.Rows[0]["barcode"] = "";
                                    rptBill_g5.Rows[0]["ghi_chu"] = "";
                                    rptBill_g5.Rows[0]["ngay_ht"] = "";
                                    rptBill_g5.Rows[0]["cod"] = "0";
                                    rptBill_g5.Rows[0]["gio_gui"] = "";
                                    rptBill_g5.Rows[0]["ten_nhan"] = "";
                                    rptBill_g5.Rows[0]["dthoai_nhan"] = "";
                                    rptBill_g5.Rows[0]["quan_nhan"] = "";
                                }
                                for (int j = 0; j < rptBill_g5.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref rptBill_g5, rptBill_g5.Columns[j].ColumnName.ToString(), rptBill_g5.Columns[j].ColumnName.ToString() + "_6");
                                }
                                bang.P_THEM_COL(ref rptBill_a5, rptBill_g5, 0);
                            }
                            if (i + 7 < hoa_don.Rows.Count)
                            {
                                string id_bp7 = hoa_don.Rows[i + 7]["so_id"].ToString();
                                object[] b7 = new object[] { id_bp7 };
                                rptBill_h5 = dbsql.Fdt_LKE(b7, "CPN_PHIEU_THU_300");
                                if (hoa_don.Rows.Count == i + 8 && (so_du == 1 || so_du == 2 || so_du == 3 || so_du == 4 || so_du == 5 || so_du == 6 || so_du == 7))
                                {
                                    rptBill_h5.Rows[0]["so_hieu"] = " ";
                                    rptBill_h5.Rows[0]["dchi"] = " ";
                                    rptBill_h5.Rows[0]["ma_kh"] = " ";
                                    rptBill_h5.Rows[0]["tinh_nhan"] = " ";
                                    rptBill_h5.Rows[0]["kluong"] = "0";
                                    rptBill_h5.Rows[0]["dchi_gui"] = " ";
                                    rptBill_h5.Rows[0]["barcode"] = "";
                                    rptBill_h5.Rows[0]["ghi_chu"] = "";
                                    rptBill_h5.Rows[0]["ngay_ht"] = "";
                                    rptBill_h5.Rows[0]["cod"] = "0";
                                    rptBill_h5.Rows[0]["gio_gui"] = "";
                                    rptBill_h5.Rows[0]["ten_nhan"] = "";
                                    rptBill_h5.Rows[0]["dthoai_nhan"] = "";
                                    rptBill_h5.Rows[0]["quan_nhan"] = "";
                                }
                                for (int j = 0; j < rptBill_h5.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref rptBill_h5, rptBill_h5.Columns[j].ColumnName.ToString(), rptBill_h5.Columns[j].ColumnName.ToString() + "_7");
                                }
                                bang.P_THEM_COL(ref rptBill_a5, rptBill_h5, 0);
                            }
                            // Moves i past the seven rows merged into this sheet.
                            i = i + 7;
                            rptBill_a5.TableName = "TSO";
                            DataSet bcao1 = new DataSet();
                            bcao1.Tables.Add(rptBill_a5.Copy());
                            // phieu_thu_990_1 is chosen for this layout unless the PHIEU_THU_2
                            // lookup returns a name.
                            string rptName = "phieu_thu_990";
                            if (kte_nsd.ma_dvi == "990")
                            {
                                rptName = "phieu_thu_990_1";
                            }
                            try
                            {
                                DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                rptName = dt_bc.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            if (b_kieu == "xem")
                            {

                                BC_KT frm = new BC_KT(bcao1, rptName + ".rpt", "");
                                frm.Show();
                            }
                            else
                            {
                                BC_KT frm = new BC_KT(bcao1, rptName + ".rpt", "1");
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
                else if (kte_nsd.ma_dvi == "990" && mau_in.SelectedIndex == 2) //Xuất đơn lẻ 1 mẫu in riêng
                {
                    // Office 990 with template 2 repeats the template 3 path: one report per
                    // parcel from CPN_PHIEU_THU_300, with per-row error skipping.
                    for (int i = 0; i < hoa_don.Rows.Count; i++)
                    {
                        try
                        {
                            string id_bp = hoa_don.Rows[i]["so_id"].ToString();
                            object[] b2 = new object[] { id_bp };
                            rptBill_a5 = dbsql.Fdt_LKE(b2, "CPN_PHIEU_THU_300");
                            rptBill_a5.TableName = "TSO";
                            DataSet bcao1 = new DataSet();
                            bcao1.Tables.Add(rptBill_a5.Copy());
                            string rptName = "phieu_thu_300_4";
                            if (kte_nsd.ma_dvi == "300" || kte_nsd.ma_dvi == "301")
                            {
                                rptName = "phieu_thu_300_4";
                            }
                            else if (kte_nsd.ma_dvi == "990")
                            {
                                rptName = "phieu_thu_990_2";
                            }
                            try
                            {
                                DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                rptName = dt_bc.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }               
                            if (b_kieu == "xem")
                            {
                                BC_KT frm = new BC_KT(bcao1, rptName + ".rpt", "");
                                frm.Show();
                            }
                            else
                            {
                                BC_KT frm = new BC_KT(bcao1, rptName + ".rpt", "1");
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
                else
                {
                    // The remaining offices print two slips per report row from CPN_PHIEU_THU.
                    // There is no padding step; pairs are formed inside the loop.
                    for (int i = 0; i < hoa_don.Rows.Count; i++)
                    {
                        try
                        {

                            string id_bp = hoa_don.Rows[i]["so_id"].ToString();
                            object[] b2 = new object[] { id_bp };
                            rptBill_a5 = dbsql.Fdt_LKE(b2, "CPN_PHIEU_THU");                            
                            if (i + 1 < hoa_don.Rows.Count)
                            {
                                string id_bp1 = hoa_don.Rows[i + 1]["so_id"].ToString();
                                object[] b1 = new object[] { id_bp1 };
                                rptBill_b5 = dbsql.Fdt_LKE(b1, "CPN_PHIEU_THU");

                                // The loop bound is rptBill_a5's column count while it renames
                                // rptBill_b5's columns. Both come from the same procedure, so the
                                // two counts are expected to match.
                                for (int j = 0; j < rptBill_a5.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref rptBill_b5, rptBill_b5.Columns[j].ColumnName.ToString(), rptBill_b5.Columns[j].ColumnName.ToString() + "_1");
                                }
                                // This i++ and the loop's own i++ consume the pair. Example with 3
                                // rows: the first pass takes rows 0 and 1, and the second takes
                                // row 2.
                                i++;
                                bang.P_THEM_COL(ref rptBill_a5, rptBill_b5, 0);
                            }
                            else
                            {
                                // With an odd count the last parcel has no partner, so its own
                                // so_id is fetched again and the sheet carries the same slip in
                                // both slots. The i++ that follows ends the loop.
                                object[] b1 = new object[] { id_bp };
                                rptBill_b5 = dbsql.Fdt_LKE(b1, "CPN_PHIEU_THU");

                                for (int j = 0; j < rptBill_a5.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref rptBill_b5, rptBill_b5.Columns[j].ColumnName.ToString(), rptBill_b5.Columns[j].ColumnName.ToString() + "_1");
                                }
                                i++;
                                bang.P_THEM_COL(ref rptBill_a5, rptBill_b5, 0);
                            }
                            rptBill_a5.TableName = "TSO";
                            DataSet bcao1 = new DataSet();
                            bcao1.Tables.Add(rptBill_a5.Copy());
                            // Office-specific default names; office 650 maps to phieu_thu_650_1. A
                            // successful PHIEU_THU_2 lookup replaces any of them.
                            string rptName = "phieu_thu_490";
                            if (kte_nsd.ma_dvi == "490")
                            {
                                rptName = "phieu_thu_490";
                            }
                            else if (kte_nsd.ma_dvi == "740")
                            {
                                rptName = "phieu_thu_740";
                            }
                            else if (kte_nsd.ma_dvi == "741")
                            {
                                rptName = "phieu_thu_741";
                            }
                            else if (kte_nsd.ma_dvi == "743")
                            {
                                rptName = "phieu_thu_743";
                            }
                            else if (kte_nsd.ma_dvi == "520")
                            {
                                rptName = "phieu_thu_520";
                            }
                            else if (kte_nsd.ma_dvi == "650")
                            {
                                rptName = "phieu_thu_650_1";
                            }
                            try
                            {
                                DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                rptName = dt_bc.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            if (b_kieu == "xem")
                            {

                                BC_KT frm = new BC_KT(bcao1, rptName + ".rpt", "");
                                frm.Show();
                            }
                            else
                            {
                                BC_KT frm = new BC_KT(bcao1, rptName + ".rpt", "1");
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
            }
            // Merging runs only in export mode, on the PDFs listed in a11 in the order they were
            // added.
            if (ct_a5 == "C" && b_kieu == "X")
            {
                // ct_a4 is "C" only for offices 330 and 631. Office 330 passes "giong" and 631
                // passes "khac" to lenh.ghep_PDF at A4 size.
                if (ct_a4 == "C")
                {

                    if (kte_nsd.ma_dvi == "330")
                    {
                        lenh.ghep_PDF(a11, @"C:\PDF\bill_ghep.pdf", "A4", "giong");
                    }
                    else
                        lenh.ghep_PDF(a11, @"C:\PDF\bill_ghep.pdf", "A4", "khac");
                }

                // sum_ct "C" merges at A5 into the same output path. Example: office 200 in export
                // mode set sum_ct earlier, so its slips are merged at A5 into
                // C:\PDF\bill_ghep.pdf.
                if (sum_ct == "C")
                {
                    lenh.ghep_PDF(a11, @"C:\PDF\bill_ghep.pdf", "A5", "khac");
                }
                if (b_kieu == "X")
                {
                    // Process.Start on a file path opens it in whatever application Windows
                    // associates with .pdf.
                    Process.Start(@"C:\PDF\bill_ghep.pdf");
                }
                else lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", _printname);
            }

        }
    }
}
