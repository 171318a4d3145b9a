/*
 * Builds receipt reports for the parcels chosen in the gr_lke grid, and b_kieu picks the output:
 * "xem" opens a preview through BC_KT, "X" writes PDFs through BC_KT_PDF and then merges them with
 * lenh.ghep_PDF, and any other value asks for a printer first. The unit code obj_nsd.ma_dvi steers
 * the other choices: one of four layouts (two receipts per page, one per report, four per page for
 * unit 300, six per page for unit 930 with layout 1), the report file name, and whether a merge
 * follows. Each receipt's data come from dbsql.Fdt_LKE queries keyed by so_id. For multi-up
 * layouts the single-row tables are joined side by side after their columns get "_1", "_2" and
 * similar suffixes. Errors inside a group are swallowed, so that group is skipped and the loop
 * goes on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;
using System.Linq;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : fnhap
    {
        /// <summary>
        /// b_kieu is compared with "X" and "xem". The pdfFilesToMerge list, the time stamp and the
        /// three "C"/"K" flags declared below carry state from the per-receipt loops to the merge
        /// step at the end.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            se.se_nsd obj_nsd = se.Fse_KTRA();
            // dt through dt5 are reused across loop passes; each pass reassigns dt from a fresh
            // query before joining other tables onto it.
            DataSet ds_all = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            DataTable dt4 = new DataTable();
            DataTable dt5 = new DataTable();
            // Collects, in output order, the PDF paths that the final merge combines; only
            // PDF-mode passes add to it.
            List<string> pdfFilesToMerge = new List<string>();
            // Stays empty in PDF mode and when the print dialog is cancelled, yet it is still
            // handed to the report classes.
            string printernam = "";
            // All three flags use "C" for on and "K" for off.
            string ghepbill = "K";
            string ghepbill_thuong = "K";
            string ghepbill_A5 = "K";
            // Units 330, 631, 550 and 920 turn on the A4 merge through ghepbill_thuong.
            if (obj_nsd.ma_dvi == "330" || obj_nsd.ma_dvi == "631" || obj_nsd.ma_dvi == "550" || obj_nsd.ma_dvi == "920")
            {
                ghepbill = "C";
                ghepbill_thuong = "C";
            }
            // For units 200, 743, 740 and 930 the A5 merge is turned on only in PDF mode. The flag
            // also lets those units, which sit in the exclusion list of the main branch test
            // below, reach the two-per-page PDF branch.
            if ((obj_nsd.ma_dvi == "200" || obj_nsd.ma_dvi == "743" || obj_nsd.ma_dvi == "740" || obj_nsd.ma_dvi == "930") && b_kieu == "X")
            {
                ghepbill = "C";
                ghepbill_A5 = "C";
            }
            // ghepbill is set here from b_kieu alone, replacing whatever the two blocks above
            // wrote to it: it is "C" exactly in PDF mode, until unit 520 is forced back to "K"
            // below.
            if (b_kieu == "X")
            {
                ghepbill = "C";
            }
            else
            {
                ghepbill = "K";
            }
            // Every mode other than "X", preview included, shows the print dialog.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                // If the dialog is cancelled, printernam stays empty and the method still goes on
                // to preview or print.
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    printernam = printDocument1.PrinterSettings.PrinterName;
                }
            }
            // Unit 520 never merges, because the final merge needs ghepbill to be "C".
            if (obj_nsd.ma_dvi == "520")
            {
                ghepbill = "K";
            }
            // ctruc_ckhao is the table of chosen parcels that grid2 builds from gr_lke. Its rows
            // are processed in order, and every branch reads so_id from it.
            DataTable ctruc_ckhao = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref ctruc_ckhao, gr_lke);
            // This local shares the method's name. It holds the so_in control's value, which goes
            // to BC_KT_printname and is compared with "2" for unit 802.
            string bill_ghep = so_in.Value.ToString();
            // With no parcel chosen, only a message is shown; nothing is printed, written or
            // merged.
            if (ctruc_ckhao.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                // Units 300, 500 and 650 turn on the A5 merge according to the layout index in
                // mau_in. For 300 and 650, layout 0 also routes them into the first branch below
                // instead of their own layouts.
                if (obj_nsd.ma_dvi == "300" & mau_in.SelectedIndex == 0) ghepbill_A5 = "C";
                if (obj_nsd.ma_dvi == "500" & mau_in.SelectedIndex == 1) ghepbill_A5 = "C";
                if (obj_nsd.ma_dvi == "650" & mau_in.SelectedIndex == 0) ghepbill_A5 = "C";
                // The HHmmss stamp names the merged file and, in the two-per-page PDF branch, the
                // folder that holds its input files.
                string time = DateTime.Now.ToString("HHmmss");
                // Because & binds tighter than ||, this reads as: the unit is none of the thirteen
                // listed, or the A5 flag is on. With the flag off, listed units fall through: unit
                // 300 to four per page, unit 930 with layout 1 to six per page, and the rest to
                // two per page.
                if (obj_nsd.ma_dvi != "490" & obj_nsd.ma_dvi != "105" & obj_nsd.ma_dvi != "491" & obj_nsd.ma_dvi != "740" & obj_nsd.ma_dvi != "741" & obj_nsd.ma_dvi != "743" & obj_nsd.ma_dvi != "300" & obj_nsd.ma_dvi != "930" & obj_nsd.ma_dvi != "520" & obj_nsd.ma_dvi != "650" & obj_nsd.ma_dvi != "700" & obj_nsd.ma_dvi != "710" & obj_nsd.ma_dvi != "950" || ghepbill_A5 == "C")
                {
                    // Two receipts per PDF page, only for these seven units in PDF mode. Every
                    // other case that passed the test above gets one receipt per report in the
                    // else branch.
                    if ((obj_nsd.ma_dvi == "200" || obj_nsd.ma_dvi == "740" || obj_nsd.ma_dvi == "743" || obj_nsd.ma_dvi == "930" || obj_nsd.ma_dvi == "330" || obj_nsd.ma_dvi == "550" || obj_nsd.ma_dvi == "920") && b_kieu == "X")
                    {
                        // A copy is used so the chosen-rows table is not changed while
                        // bang.P_BO_COT reshapes it around so_id for the XML call to
                        // CPN_PHIEU_THU_DS. The rows that come back are read by the same index i
                        // as ctruc_ckhao, so their order and count are expected to match it.
                        DataTable dt_bp_ghep = ctruc_ckhao.Copy();
                        bang.P_BO_COT(ref dt_bp_ghep, new string[] { "so_id" }, 1);
                        dt_bp_ghep.TableName = "bp";
                        string xml_bp = bang.bang_xml(dt_bp_ghep);
                        object[] m_pas1 = new object[] { xml_bp };
                        string ma1 = "CPN_PHIEU_THU_DS";
                        DataTable dt_ghep = dbsql.Fdt_LKE(m_pas1, ma1);
                        dt_ghep.TableName = "TSO";
                        // The report name defaults to phieu_thu and is replaced by ten_bc from the
                        // first row PBP_KIEU_BC returns for PHIEU_THU_2; an empty result or any
                        // error keeps the default.
                        string tieu_de1 = "phieu_thu";
                        ReportDocument cryRpt_ghep = new ReportDocument();
                        try
                        {
                            DataTable dttd_1 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            tieu_de1 = dttd_1.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        // A nonzero layout index is appended. With base phieu_thu and layout 2,
                        // the name becomes phieu_thu_2 and the report file used below is
                        // phieu_thu_2_ghep.rpt.
                        if (mau_in.Visible)
                        {
                            string lua_chon = mau_in.SelectedIndex.ToString();
                            if (lua_chon != "0")
                            {
                                tieu_de1 = tieu_de1 + "_" + lua_chon;
                            }
                        }
                        // Each pass uses two chosen rows, because i is bumped once inside the body
                        // and once by the loop. With three rows, pass one joins rows 0 and 1. Pass
                        // two finds no row 3 and joins row 2 with itself, so the last page shows
                        // that receipt twice.
                        for (int i = 0; i < ctruc_ckhao.Rows.Count; i++)
                        {
                            progressBar1.Visible = true;
                            progressBar1.Maximum = dt_ghep.Rows.Count;
                            progressBar1.Step = 1;
                            progressBar1.Value = i;
                            try
                            {
                                // The first receipt of the pair is fetched by so_id with
                                // CPN_PHIEU_THU; its columns keep their plain names.
                                string so_id = ctruc_ckhao.Rows[i]["so_id"].ToString();
                                object[] m_pas = new object[] { so_id };
                                string ma = "CPN_PHIEU_THU";
                                dt = dbsql.Fdt_LKE(m_pas, ma);
                                // so_hieu1 comes from dt_ghep, not from the fetched receipt, and
                                // names both the listed PDF and the one given to BC_KT_PDF. A
                                // missing row i throws here, and the catch skips the pair.
                                string so_hieu1 = dt_ghep.Rows[i]["so_hieu"].ToString().ToUpper();
                                // This list holds the same seven units as the branch test, so
                                // every pair that gets this far adds one path inside the
                                // time-stamped subfolder.
                                if (obj_nsd.ma_dvi == "200" || obj_nsd.ma_dvi == "330" || obj_nsd.ma_dvi == "743" || obj_nsd.ma_dvi == "740" || obj_nsd.ma_dvi == "930" || obj_nsd.ma_dvi == "550" || obj_nsd.ma_dvi == "920")
                                {
                                    pdfFilesToMerge.Add(@"C:\PDF\" + time + @"\" + tieu_de1 + "_ghep_" + so_hieu1 + ".pdf");
                                }
                                // Both arms fetch a partner table, rename its columns with a "_1"
                                // suffix and join it to dt with bang.P_THEM_COL. The report
                                // therefore sees one row that holds two receipts. When no next row
                                // exists, the else arm reuses row i.
                                if (i + 1 < ctruc_ckhao.Rows.Count)
                                {
                                    string so_id1 = ctruc_ckhao.Rows[i + 1]["so_id"].ToString();
                                    object[] m_pas1a = new object[] { so_id1 };
                                    dt1 = dbsql.Fdt_LKE(m_pas1a, ma);
                                    // The rename loop is bounded by dt's column count. dt and dt1
                                    // come from the same query, so their counts are expected to be
                                    // equal.
                                    for (int n = 0; n < dt.Columns.Count; n++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt1, dt1.Columns[n].ColumnName.ToString(), dt1.Columns[n].ColumnName.ToString() + "_1");
                                    }
                                    i = i + 1;
                                    bang.P_THEM_COL(ref dt, dt1, 0);
                                }
                                else
                                {
                                    string so_id1 = ctruc_ckhao.Rows[i]["so_id"].ToString();
                                    object[] m_pas1a = new object[] { so_id1 };
                                    dt1 = dbsql.Fdt_LKE(m_pas1a, ma);
                                    for (int n = 0; n < dt.Columns.Count; n++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt1, dt1.Columns[n].ColumnName.ToString(), dt1.Columns[n].ColumnName.ToString() + "_1");
                                    }
                                    i = i + 1;
                                    bang.P_THEM_COL(ref dt, dt1, 0);
                                }
                                string ghichu = "";
                                string so_hieu = "";
                                // Each joined row gets two barcode strings from GetCode128B, one
                                // for each half. The query result must already have barcode and
                                // barcode_1 columns, since they are assigned, not added.
                                for (int j = 0; j < dt.Rows.Count; j++)
                                {
                                    so_hieu = dt.Rows[j]["so_hieu"].ToString().ToUpper();
                                    ghichu = GetCode128B(so_hieu);
                                    dt.Rows[j]["barcode"] = ghichu;
                                    so_hieu = dt.Rows[j]["so_hieu_1"].ToString().ToUpper();
                                    ghichu = GetCode128B(so_hieu);
                                    dt.Rows[j]["barcode_1"] = ghichu;
                                }
                                // The report reads its table under the name TSO. A copy goes into
                                // a fresh DataSet so the next pass can reassign dt.
                                dt.TableName = "TSO";
                                DataSet ds_temp = new DataSet();
                                ds_temp.Tables.Add(dt.Copy());
                                if (b_kieu == "xem")
                                {
                                    BC_KT frm1 = new BC_KT(ds_temp, tieu_de1 + ".rpt", "");
                                    frm1.Show();
                                }
                                else
                                {
                                    // cryRpt_ghep is shared by reference across all passes.
                                    // tieu_de1, so_hieu1 and time match the path pushed above,
                                    // which the final merge looks for.
                                    BC_KT_PDF frm1 = new BC_KT_PDF(ds_temp, tieu_de1 + "_ghep.rpt", "1000", printernam, so_hieu1, ref cryRpt_ghep, time);
                                }
                            }
                            catch (Exception)
                            { }
                        }
                        progressBar1.Visible = false;
                        progressBar1.Value = 0;
                    }
                    else
                    {
                        // One receipt per report for every remaining case, in preview, print or
                        // single-file PDF mode.
                        for (int i = 0; i < ctruc_ckhao.Rows.Count; i++)
                        {
                            try
                            {
                                // so_hieu is read from the chosen-rows table and names the file in
                                // PDF mode.
                                string so_hieu = ctruc_ckhao.Rows[i]["so_hieu"].ToString();
                                string so_id = ctruc_ckhao.Rows[i]["so_id"].ToString();
                                object[] m_pas = new object[] { so_id };
                                string ma = "CPN_PHIEU_THU";
                                dt = dbsql.Fdt_LKE(m_pas, ma);
                                dt.TableName = "TSO";
                                if (obj_nsd.ma_dvi == "682")
                                {
                                    // For unit 682, tien_chu is rewritten through chuyen.Fs_SO_CHU
                                    // before printing.
                                    dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                                }
                                // Tables keep the order in which they are added to ds_temp, so for
                                // units 540 and 450 the extra table comes before the receipt
                                // table.
                                DataSet ds_temp = new DataSet();
                                if (obj_nsd.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                                {
                                    // For unit 540 with layout 1, the invoice rows belong to the
                                    // grid's active row, not to row i. A failure or an empty
                                    // result only leaves the table out.
                                    try
                                    {
                                        string so_id_inv = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] m_pas_inv = new object[] { so_id_inv };
                                        DataTable dt_inv = dbsql.Fdt_LKE(m_pas_inv, "CPN_INVOICE");
                                        if (dt_inv.Rows.Count > 0)
                                        {
                                            ds_temp.Tables.Add(dt_inv.Copy());
                                        }
                                    }
                                    catch { }
                                }
                                // Unit 450 adds this parcel's CPN_SK_XEM rows. This lookup has no
                                // inner try, so an error here skips the whole receipt.
                                if (obj_nsd.ma_dvi == "450")
                                {
                                    object[] m_pas_sk = new object[] { so_id };
                                    DataTable dt_sk = dbsql.Fdt_LKE(m_pas_sk, "CPN_SK_XEM");
                                    ds_temp.Tables.Add(dt_sk.Copy());
                                }
                                // For unit 631, layout 2 prints the phong value in place of the
                                // parcel number, with the barcode text wrapped in asterisks.
                                if (obj_nsd.ma_dvi == "631")
                                {
                                    string kieu_in = mau_in.SelectedIndex.ToString();
                                    if (kieu_in == "2")
                                    {
                                        dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                        dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                    }
                                }
                                // ds_temp receives a copy, so changes to dt after this line do not
                                // reach the report.
                                ds_temp.Tables.Add(dt.Copy());
                                string tieu_de = "phieu_thu";
                                // The name is replaced by ten_bc for PHIEU_THU from PBP_KIEU_BC
                                // when a row comes back; otherwise phieu_thu stays.
                                try
                                {
                                    DataTable dttd = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                    tieu_de = dttd.Rows[0]["ten_bc"].ToString();
                                }
                                catch { }
                                // When CPN_LOAI_TIEU_DE lists more than one title for phieu_thu, a
                                // nonzero layout index is appended: layout 1 turns phieu_thu into
                                // phieu_thu_1.
                                object[] m_pas_tieude = new object[] { "phieu_thu" };
                                DataTable dt_td = new DataTable();
                                dt_td = dbsql.Fdt_LKE(m_pas_tieude, "CPN_LOAI_TIEU_DE");
                                if (dt_td.Rows.Count > 1)
                                {
                                    string lua_chon = mau_in.SelectedIndex.ToString();
                                    if (lua_chon != "0")
                                    {
                                        tieu_de = tieu_de + "_" + lua_chon;
                                    }
                                }
                                // These unit rules run after the suffix and replace the whole
                                // name. Unit 631 with any nonzero layout uses phieu_thu_631_1.
                                // Units 250 to 255 always use phieu_thu_250_1. Unit 802 uses
                                // phieu_thu_802_1 when so_in holds 2.
                                if (obj_nsd.ma_dvi == "631")
                                {
                                    string kieu_in = mau_in.SelectedIndex.ToString();
                                    if (kieu_in == "2")
                                    {
                                        dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                        dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                    }
                                    if (kieu_in != "0")
                                    {
                                        tieu_de = "phieu_thu_631_1";
                                    }
                                }
                                if (obj_nsd.ma_dvi == "250" || obj_nsd.ma_dvi == "251" || obj_nsd.ma_dvi == "252" || obj_nsd.ma_dvi == "253" || obj_nsd.ma_dvi == "254" || obj_nsd.ma_dvi == "255")
                                {
                                    tieu_de = "phieu_thu_250_1";
                                }
                                if (obj_nsd.ma_dvi == "802" & bill_ghep == "2")
                                {
                                    tieu_de = "phieu_thu_802_1";
                                }
                                // Preview opens a BC_KT window. The other modes only construct
                                // BC_KT_printname or BC_KT_PDF objects and keep no reference to
                                // them.
                                if (b_kieu == "xem")
                                {
                                    BC_KT frm1 = new BC_KT(ds_temp, tieu_de + ".rpt", "");
                                    frm1.Show();
                                }
                                else
                                {
                                    // Unit 210 adds a so_kien column to ds_temp's first table,
                                    // holding the number of CPN_SK_XEM rows for the grid's active
                                    // row. With no rows, the column is added blank only when the
                                    // name is exactly PHIEU_THU_210_1, and that compare is
                                    // case-sensitive.
                                    if (obj_nsd.ma_dvi == "210")
                                    {
                                        try
                                        {
                                            string so_id_sk = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                            object[] m_pas_sk = new object[] { so_id_sk };
                                            DataTable dt_sk = dbsql.Fdt_LKE(m_pas_sk, "CPN_SK_XEM");
                                            if (dt_sk.Rows.Count > 0)
                                            {
                                                ds_temp.Tables[0].Columns.Add("so_kien");
                                                ds_temp.Tables[0].Rows[0]["so_kien"] = dt_sk.Rows.Count;
                                                BC_KT_printname frm1 = new BC_KT_printname(ds_temp, tieu_de + ".rpt", bill_ghep, printernam);
                                            }
                                            else
                                            {
                                                if (tieu_de == "PHIEU_THU_210_1")
                                                {
                                                    ds_temp.Tables[0].Columns.Add("so_kien");
                                                    ds_temp.Tables[0].Rows[0]["so_kien"] = "";
                                                }
                                                BC_KT_printname frm1 = new BC_KT_printname(ds_temp, tieu_de + ".rpt", bill_ghep, printernam);
                                            }
                                        }
                                        catch { }
                                    }
                                    else
                                    {
                                        // In PDF mode the expected file path is recorded for the
                                        // merge, and the report is written through BC_KT_PDF.
                                        // Units 200, 330 and 743 use the _ghep report and file
                                        // names; the rest use the plain ones. These paths sit
                                        // directly in C:\PDF, with no time-stamp folder.
                                        if (ghepbill == "C" & b_kieu == "X")
                                        {
                                            if (obj_nsd.ma_dvi == "200" || obj_nsd.ma_dvi == "330" || obj_nsd.ma_dvi == "743")
                                            {
                                                pdfFilesToMerge.Add(@"C:\PDF\" + tieu_de + "_ghep_" + so_hieu + ".pdf");
                                            }
                                            else
                                                pdfFilesToMerge.Add(@"C:\PDF\" + tieu_de + "_" + so_hieu + ".pdf");
                                            if (obj_nsd.ma_dvi == "330" || obj_nsd.ma_dvi == "200" || obj_nsd.ma_dvi == "743")
                                            {
                                                BC_KT_PDF frm2 = new BC_KT_PDF(ds_temp, tieu_de + "_ghep.rpt", "1000", printernam, so_hieu);

                                            }
                                            else
                                            {
                                                BC_KT_PDF frm2 = new BC_KT_PDF(ds_temp, tieu_de + ".rpt", "1000", printernam, so_hieu);
                                            }
                                        }
                                        else
                                        {
                                            // Outside PDF mode, so_in's value and the chosen
                                            // printer are passed to BC_KT_printname.
                                            BC_KT_printname frm1 = new BC_KT_printname(ds_temp, tieu_de + ".rpt", bill_ghep, printernam);
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            { }
                        }
                    }
                }
                else if (obj_nsd.ma_dvi == "300")
                {
                    // Unit 300 with a layout other than 0 prints four receipts per page. The
                    // chosen table is first padded to a multiple of four with copies of its last
                    // row: 6 rows give so_du 2 and two copies make 8; 5 rows give so_du 1 and
                    // three copies make 8.
                    int so_du = ctruc_ckhao.Rows.Count % 4;
                    if (so_du == 3)
                    {
                        DataRow dr5 = ctruc_ckhao.Rows[ctruc_ckhao.Rows.Count - 1];
                        ctruc_ckhao.Rows.Add(dr5.ItemArray);
                    }
                    if (so_du == 2)
                    {
                        DataRow dr5 = ctruc_ckhao.Rows[ctruc_ckhao.Rows.Count - 1];
                        ctruc_ckhao.Rows.Add(dr5.ItemArray);
                        ctruc_ckhao.Rows.Add(dr5.ItemArray);
                    }
                    if (so_du == 1)
                    {
                        // In the so_du 1 case the listed text fields of the last row are blanked
                        // in the chosen-rows table before it is copied. The receipts themselves
                        // are still fetched by so_id below.
                        DataRow dr5 = ctruc_ckhao.Rows[ctruc_ckhao.Rows.Count - 1];
                        dr5["so_hieu"] = " ";
                        dr5["dchi"] = " ";
                        dr5["ma_kh"] = " ";
                        dr5["loai_bp"] = " ";
                        dr5["tinh"] = " ";
                        dr5["kluong"] = " ";
                        dr5["cod"] = " ";
                        ctruc_ckhao.Rows.Add(dr5.ItemArray);
                        ctruc_ckhao.Rows.Add(dr5.ItemArray);
                        ctruc_ckhao.Rows.Add(dr5.ItemArray);
                    }
                    // Each pass fetches row i and up to three following rows with
                    // CPN_PHIEU_THU_300, suffixes their columns with _1, _2 and _3, and joins them
                    // to dt. Then i jumps by three, so the loop moves four rows at a time.
                    for (int i = 0; i < ctruc_ckhao.Rows.Count; i++)
                    {
                        try
                        {
                            string so_id = ctruc_ckhao.Rows[i]["so_id"].ToString();
                            object[] m_pas = new object[] { so_id };
                            dt = dbsql.Fdt_LKE(m_pas, "CPN_PHIEU_THU_300");
                            if (i + 1 < ctruc_ckhao.Rows.Count)
                            {
                                string so_id1 = ctruc_ckhao.Rows[i + 1]["so_id"].ToString();
                                object[] m_pas1 = new object[] { so_id1 };
                                dt1 = dbsql.Fdt_LKE(m_pas1, "CPN_PHIEU_THU_300");
                                // Padded slots are blanked only in the last group, where
                                // Rows.Count equals i + 4, and which slots depends on so_du: 1
                                // blanks slots 1 to 3, 2 blanks slots 2 and 3, and 3 blanks slot
                                // 3. With 6 rows padded to 8, the last group is rows 4 to 7, and
                                // slots 2 and 3, the copies, print empty.
                                if (ctruc_ckhao.Rows.Count == i + 4 && so_du == 1)
                                {
                                    dt1.Rows[0]["so_hieu"] = " ";
                                    dt1.Rows[0]["dchi"] = " ";
                                    dt1.Rows[0]["ma_kh"] = " ";
                                    dt1.Rows[0]["tinh_nhan"] = " ";
                                    dt1.Rows[0]["kluong"] = "0";
                                    dt1.Rows[0]["dchi_gui"] = " ";
                                    dt1.Rows[0]["barcode"] = "";
                                    dt1.Rows[0]["ghi_chu"] = ""; ;
                                    dt1.Rows[0]["ngay_ht"] = "";
                                    dt1.Rows[0]["cod"] = "0";
                                    dt1.Rows[0]["gio_gui"] = "";
                                    dt1.Rows[0]["ten_nhan"] = "";
                                    dt1.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int j = 0; j < dt1.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
                                }
                                bang.P_THEM_COL(ref dt, dt1, 0);
                            }
                            if (i + 2 < ctruc_ckhao.Rows.Count)
                            {
                                string so_id1 = ctruc_ckhao.Rows[i + 2]["so_id"].ToString();
                                object[] m_pas1 = new object[] { so_id1 };
                                dt2 = dbsql.Fdt_LKE(m_pas1, "CPN_PHIEU_THU_300");
                                // Same last-group rule for the second slot, which is blanked when
                                // so_du is 1 or 2.
                                if (ctruc_ckhao.Rows.Count == i + 4 && (so_du == 1 || so_du == 2))
                                {
                                    dt2.Rows[0]["so_hieu"] = " ";
                                    dt2.Rows[0]["dchi"] = " ";
                                    dt2.Rows[0]["ma_kh"] = " ";
                                    dt2.Rows[0]["tinh_nhan"] = " ";
                                    dt2.Rows[0]["kluong"] = "0";
                                    dt2.Rows[0]["dchi_gui"] = " ";
                                    dt2.Rows[0]["barcode"] = "";
                                    dt2.Rows[0]["ghi_chu"] = ""; ;
                                    dt2.Rows[0]["ngay_ht"] = "";
                                    dt2.Rows[0]["cod"] = "0";
                                    dt2.Rows[0]["gio_gui"] = "";
                                    dt2.Rows[0]["ten_nhan"] = "";
                                    dt2.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int j = 0; j < dt2.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref dt2, dt2.Columns[j].ColumnName.ToString(), dt2.Columns[j].ColumnName.ToString() + "_2");
                                }
                                bang.P_THEM_COL(ref dt, dt2, 0);
                            }
                            if (i + 3 < ctruc_ckhao.Rows.Count)
                            {
                                string so_id1 = ctruc_ckhao.Rows[i + 3]["so_id"].ToString();
                                object[] m_pas1 = new object[] { so_id1 };
                                dt3 = dbsql.Fdt_LKE(m_pas1, "CPN_PHIEU_THU_300");
                                // Same rule for the third slot, which is blanked for any nonzero
                                // so_du.
                                if (ctruc_ckhao.Rows.Count == i + 4 && (so_du == 3 || so_du == 2 || so_du == 1))
                                {
                                    dt3.Rows[0]["so_hieu"] = " ";
                                    dt3.Rows[0]["dchi"] = " ";
                                    dt3.Rows[0]["ma_kh"] = " ";
                                    dt3.Rows[0]["tinh_nhan"] = " ";
                                    dt3.Rows[0]["kluong"] = "0";
                                    dt3.Rows[0]["dchi_gui"] = " ";
                                    dt3.Rows[0]["barcode"] = "";
                                    dt3.Rows[0]["ghi_chu"] = ""; ;
                                    dt3.Rows[0]["ngay_ht"] = "";
                                    dt3.Rows[0]["cod"] = "0";
                                    dt3.Rows[0]["gio_gui"] = "";
                                    dt3.Rows[0]["ten_nhan"] = "";
                                    dt3.Rows[0]["dthoai_nhan"] = "";
                                }
                                for (int j = 0; j < dt3.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref dt3, dt3.Columns[j].ColumnName.ToString(), dt3.Columns[j].ColumnName.ToString() + "_3");
                                }
                                bang.P_THEM_COL(ref dt, dt3, 0);
                            }
                            i = i + 3;
                            dt.TableName = "TSO";
                            DataSet ds_temp = new DataSet();
                            ds_temp.Tables.Add(dt.Copy());
                            // For this unit the chain below yields phieu_thu_300_2, and a
                            // PHIEU_THU_2 row from PBP_KIEU_BC replaces it.
                            string tieu_de = "phieu_thu_490";
                            if (obj_nsd.ma_dvi == "490" || obj_nsd.ma_dvi == "491")
                            {
                                tieu_de = "phieu_thu_490";
                            }
                            else if (obj_nsd.ma_dvi == "740")
                            {
                                tieu_de = "phieu_thu_740";
                            }
                            else if (obj_nsd.ma_dvi == "741")
                            {
                                tieu_de = "phieu_thu_741";
                            }
                            else if (obj_nsd.ma_dvi == "743")
                            {
                                tieu_de = "phieu_thu_743";
                            }
                            else if (obj_nsd.ma_dvi == "300")
                            {
                                tieu_de = "phieu_thu_300_2";
                            }
                            try
                            {
                                DataTable dttd = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                tieu_de = dttd.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            if (b_kieu == "xem")
                            {
                                BC_KT frm1 = new BC_KT(ds_temp, tieu_de + ".rpt", "");
                                frm1.Show();
                            }
                            else
                            {
                                // Modes other than preview pass "1" where preview passes an empty
                                // string.
                                BC_KT frm2 = new BC_KT(ds_temp, tieu_de + ".rpt", "1");
                            }
                        }
                        catch (Exception)
                        { }
                    }
                }
                else if (obj_nsd.ma_dvi == "930" & mau_in.SelectedIndex.ToString() == "1")
                {
                    // Unit 930 with layout 1 prints six receipts per page, and dt4 and dt5 are
                    // reset first. Row i and up to five following rows are fetched with
                    // CPN_PHIEU_THU_930, suffixed _1 to _5 and joined, and then i jumps by five.
                    // No padding is added: with 8 rows, the second group joins only rows 6 and 7,
                    // and the later slot columns are absent from that table.
                    dt4 = new DataTable();
                    dt5 = new DataTable();
                    DataTable dt6 = new DataTable();
                    int so_du = ctruc_ckhao.Rows.Count % 6;
                    for (int i = 0; i < ctruc_ckhao.Rows.Count; i++)
                    {
                        try
                        {
                            string so_id = ctruc_ckhao.Rows[i]["so_id"].ToString();
                            object[] m_pas = new object[] { so_id };
                            dt = dbsql.Fdt_LKE(m_pas, "CPN_PHIEU_THU_930");
                            if (i + 1 < ctruc_ckhao.Rows.Count)
                            {
                                string so_id1 = ctruc_ckhao.Rows[i + 1]["so_id"].ToString();
                                object[] m_pas1 = new object[] { so_id1 };
                                dt1 = dbsql.Fdt_LKE(m_pas1, "CPN_PHIEU_THU_930");
                                if (ctruc_ckhao.Rows.Count == i + 5 && so_du == 1)
                                {
                                    dt1.Rows[0]["so_hieu"] = " ";
                                    dt1.Rows[0]["ten_kh"] = " ";
                                    dt1.Rows[0]["dchi"] = " ";
                                    dt1.Rows[0]["barcode"] = "";
                                }
                                for (int j = 0; j < dt1.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
                                }
                                bang.P_THEM_COL(ref dt, dt1, 0);
                            }
                            if (i + 2 < ctruc_ckhao.Rows.Count)
                            {
                                string so_id1 = ctruc_ckhao.Rows[i + 2]["so_id"].ToString();
                                object[] m_pas1 = new object[] { so_id1 };
                                dt2 = dbsql.Fdt_LKE(m_pas1, "CPN_PHIEU_THU_930");
                                if (ctruc_ckhao.Rows.Count == i + 5 && (so_du == 1 || so_du == 2))
                                {
                                    dt2.Rows[0]["so_hieu"] = " ";
                                    dt2.Rows[0]["ten_kh"] = " ";
                                    dt2.Rows[0]["dchi"] = " ";
                                    dt2.Rows[0]["barcode"] = "";
                                }
                                for (int j = 0; j < dt2.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref dt2, dt2.Columns[j].ColumnName.ToString(), dt2.Columns[j].ColumnName.ToString() + "_2");
                                }
                                bang.P_THEM_COL(ref dt, dt2, 0);
                            }
                            if (i + 3 < ctruc_ckhao.Rows.Count)
                            {
                                string so_id1 = ctruc_ckhao.Rows[i + 3]["so_id"].ToString();
                                object[] m_pas1 = new object[] { so_id1 };
                                dt3 = dbsql.Fdt_LKE(m_pas1, "CPN_PHIEU_THU_930");
                                if (ctruc_ckhao.Rows.Count == i + 5 && (so_du == 3 || so_du == 2 || so_du == 1))
                                {
                                    dt3.Rows[0]["so_hieu"] = " ";
                                    dt3.Rows[0]["ten_kh"] = " ";
                                    dt3.Rows[0]["dchi"] = " ";
                                    dt3.Rows[0]["barcode"] = "";
                                }
                                for (int j = 0; j < dt3.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref dt3, dt3.Columns[j].ColumnName.ToString(), dt3.Columns[j].ColumnName.ToString() + "_3");
                                }
                                bang.P_THEM_COL(ref dt, dt3, 0);
                            }
                            if (i + 4 < ctruc_ckhao.Rows.Count)
                            {
                                string so_id1 = ctruc_ckhao.Rows[i + 4]["so_id"].ToString();
                                object[] m_pas1 = new object[] { so_id1 };
                                dt4 = dbsql.Fdt_LKE(m_pas1, "CPN_PHIEU_THU_930");
                                if (ctruc_ckhao.Rows.Count == i + 5 && (so_du == 4 || so_du == 3 || so_du == 2 || so_du == 1))
                                {
                                    dt4.Rows[0]["so_hieu"] = " ";
                                    dt4.Rows[0]["ten_kh"] = " ";
                                    dt4.Rows[0]["dchi"] = " ";
                                    dt4.Rows[0]["barcode"] = "";
                                }
                                for (int j = 0; j < dt4.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref dt4, dt4.Columns[j].ColumnName.ToString(), dt4.Columns[j].ColumnName.ToString() + "_4");
                                }
                                bang.P_THEM_COL(ref dt, dt4, 0);
                            }
                            if (i + 5 < ctruc_ckhao.Rows.Count)
                            {
                                string so_id1 = ctruc_ckhao.Rows[i + 5]["so_id"].ToString();
                                object[] m_pas1 = new object[] { so_id1 };
                                dt5 = dbsql.Fdt_LKE(m_pas1, "CPN_PHIEU_THU_930");
                                if (ctruc_ckhao.Rows.Count == i + 5 && (so_du == 5 || so_du == 4 || so_du == 3 || so_du == 2 || so_du == 1))
                                {
                                    dt5.Rows[0]["so_hieu"] = " ";
                                    dt5.Rows[0]["ten_kh"] = " ";
                                    dt5.Rows[0]["dchi"] = " ";
                                    dt5.Rows[0]["barcode"] = "";
                                }
                                for (int j = 0; j < dt5.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref dt5, dt5.Columns[j].ColumnName.ToString(), dt5.Columns[j].ColumnName.ToString() + "_5");
                                }
                                bang.P_THEM_COL(ref dt, dt5, 0);
                            }
                            i = i + 5;
                            dt.TableName = "TSO";
                            DataSet ds_temp = new DataSet();
                            ds_temp.Tables.Add(dt.Copy());
                            // This layout always uses phieu_thu_930_1, with no PBP_KIEU_BC lookup.
                            string tieu_de = "phieu_thu_930_1";
                            if (b_kieu == "xem")
                            {
                                BC_KT frm1 = new BC_KT(ds_temp, tieu_de + ".rpt", "");
                                frm1.Show();
                            }
                            else
                            {
                                BC_KT frm2 = new BC_KT(ds_temp, tieu_de + ".rpt", "1");
                            }
                        }
                        catch (Exception)
                        { }
                    }
                }
                else
                {
                    // The remaining listed units print two receipts per page from plain
                    // CPN_PHIEU_THU data. Pairing works as in the PDF branch, so an odd last row
                    // is joined with itself.
                    for (int i = 0; i < ctruc_ckhao.Rows.Count; i++)
                    {
                        try
                        {
                            string so_id = ctruc_ckhao.Rows[i]["so_id"].ToString();
                            object[] m_pas = new object[] { so_id };
                            dt = dbsql.Fdt_LKE(m_pas, "CPN_PHIEU_THU");
                            if (i + 1 < ctruc_ckhao.Rows.Count)
                            {
                                string so_id1 = ctruc_ckhao.Rows[i + 1]["so_id"].ToString();
                                object[] m_pas1 = new object[] { so_id1 };
                                dt1 = dbsql.Fdt_LKE(m_pas1, "CPN_PHIEU_THU");
                                for (int j = 0; j < dt.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
                                }
                                i = i + 1;
                                bang.P_THEM_COL(ref dt, dt1, 0);
                            }
                            else
                            {
                                string so_id1 = ctruc_ckhao.Rows[i]["so_id"].ToString();
                                object[] m_pas1 = new object[] { so_id1 };
                                dt1 = dbsql.Fdt_LKE(m_pas1, "CPN_PHIEU_THU");
                                for (int j = 0; j < dt.Columns.Count; j++)
                                {
                                    bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
                                }
                                i = i + 1;
                                bang.P_THEM_COL(ref dt, dt1, 0);
                            }
                            dt.TableName = "TSO";
                            DataSet ds_temp = new DataSet();
                            ds_temp.Tables.Add(dt.Copy());
                            // The unit-specific name picked below is replaced whenever PBP_KIEU_BC
                            // returns a row for PHIEU_THU_2.
                            string tieu_de = "phieu_thu_490";
                            if (obj_nsd.ma_dvi == "490" || obj_nsd.ma_dvi == "491")
                            {
                                tieu_de = "phieu_thu_490";
                            }
                            else if (obj_nsd.ma_dvi == "740")
                            {
                                tieu_de = "phieu_thu_740_1";
                            }
                            else if (obj_nsd.ma_dvi == "741")
                            {
                                tieu_de = "phieu_thu_741";
                            }
                            else if (obj_nsd.ma_dvi == "743")
                            {
                                tieu_de = "phieu_thu_743";
                            }
                            else if (obj_nsd.ma_dvi == "520")
                            {
                                tieu_de = "phieu_thu_520";
                            }
                            else if (obj_nsd.ma_dvi == "650")
                            {
                                tieu_de = "phieu_thu_650_1";
                            }
                            else if (obj_nsd.ma_dvi == "105")
                            {
                                tieu_de = "phieu_thu_105";
                            }
                            try
                            {
                                DataTable dttd = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                tieu_de = dttd.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            // For unit 930 a nonzero layout index is appended: with the default
                            // name and layout 2, phieu_thu_490 becomes phieu_thu_490_2.
                            if (obj_nsd.ma_dvi == "930")
                            {
                                string lua_chon = mau_in.SelectedIndex.ToString();
                                if (lua_chon != "0")
                                {
                                    tieu_de = tieu_de + "_" + lua_chon;
                                }
                            }
                            if (obj_nsd.ma_dvi == "430" || obj_nsd.ma_dvi == "431")
                            {
                                mau_in.Visible = true;
                                mau_in.SelectedIndex = 0;
                                mau_in.Items[0].DisplayText = "Bill thường";
                                mau_in.Items[1].DisplayText = "In cước";
                            }
                            object[] m_pas_tieude = new object[] { "phieu_thu" };
                            DataTable dt_td = new DataTable();
                            // The CPN_LOAI_TIEU_DE check works as in the one-receipt branch: more
                            // than one listed title appends a nonzero layout index.
                            dt_td = dbsql.Fdt_LKE(m_pas_tieude, "CPN_LOAI_TIEU_DE");
                            if (dt_td.Rows.Count > 1)
                            {
                                string lua_chon = mau_in.SelectedIndex.ToString();
                                if (lua_chon != "0")
                                {
                                    tieu_de = tieu_de + "_" + lua_chon;
                                }
                            }
                            if (b_kieu == "xem")
                            {
                                BC_KT frm1 = new BC_KT(ds_temp, tieu_de + ".rpt", "");
                                frm1.Show();
                            }
                            else
                            {
                                // Printing passes "1"; no window is shown.
                                BC_KT frm2 = new BC_KT(ds_temp, tieu_de + ".rpt", "1");
                            }
                        }
                        catch (Exception)
                        { }
                    }
                }
                // The merge runs only in PDF mode, after all loops, over every path in
                // pdfFilesToMerge, into C:\PDF\bill_ghep plus the time stamp. ghepbill_thuong
                // gives an A4 merge, with "giong" for unit 330 and "khac" otherwise. ghepbill_A5
                // gives an A5 merge.
                if (ghepbill == "C" & b_kieu == "X")
                {

                    if (ghepbill_thuong == "C")
                    {
                        if (obj_nsd.ma_dvi == "330")
                        {
                            lenh.ghep_PDF(pdfFilesToMerge, @"C:\PDF\bill_ghep" + time + ".pdf", "A4", "giong");
                        }
                        else
                        {
                            lenh.ghep_PDF(pdfFilesToMerge, @"C:\PDF\bill_ghep" + time + ".pdf", "A4", "khac");
                        }
                    }
                    // The A5 and A4 flags are set for disjoint unit lists, so at most one of the
                    // two merges runs.
                    if (ghepbill_A5 == "C")
                    {
                        lenh.ghep_PDF(pdfFilesToMerge, @"C:\PDF\bill_ghep" + time + ".pdf", "A5", "khac");
                    }
                    if (b_kieu == "X")
                    {
                        // The merged file is opened through Process.Start.
                        System.Diagnostics.Process.Start(@"C:\PDF\bill_ghep" + time + ".pdf");
                    }
                    else
                    {
                        lenh.PrintPDF(@"C:\PDF\bill_ghep" + time + ".pdf", printernam);
                    }
                }
            }
        }
    }
}
