/*
 * Builds receipt data for the parcels picked in the gr_lke grid and hands it to Crystal Reports
 * wrapper classes, choosing the command name, layout file and page grouping from the ma_dvi value
 * returned by se.Fse_KTRA(). bill_a5_ttiep is the main path: b_kieu "xem" opens viewers, "X"
 * renders per-parcel PDFs under C:\PDF, collects their paths in list_bc and merges them into
 * bill_ghep.pdf, and any other value prints to the printer picked in printDialog1. Depending on
 * unit and the mau_in selection it puts one parcel per report, two side by side, or four side by
 * side for unit 300. bill_ghep always uses the two-per-report grouping, and bill_a5 reports only
 * the single row found by grid2.Fi_TIM_ROW. All three read the form's grid, so_in, mau_in and
 * print controls, and in each a PBP_KIEU_BC lookup can replace the default report name.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using System.Media;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : fnhap
    {
        /// <summary>
        /// Prints, views or PDF-merges the grid selection; b_kieu selects the mode ("xem" shows
        /// viewers, "X" builds PDFs and opens the merged file, anything else prints). The inp_he,
        /// inp_gd and inp_a5 flags hold "C" or "K" and decide whether and how list_bc is merged at
        /// the end; inp_a5 also sends units that would otherwise get multi-up layouts back to the
        /// one-parcel-per-report path.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            // kt_nsd.ma_dvi is the unit code that every branch below tests.
            se.se_nsd kt_nsd = se.Fse_KTRA();
            DataSet B_ds = new DataSet();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            DataTable dt4 = new DataTable();
            DataTable dt5 = new DataTable();
            DataTable dt6 = new DataTable();
            List<string> list_bc = new List<string>();
            string printer = "";
            string inp_he = "K";
            string inp_gd = "K";
            string inp_a5 = "K";
            // Units 330 and 631 request the A4 merge; inp_gd is not assigned again, so it stays
            // "C" only for these two units.
            if (kt_nsd.ma_dvi == "330" || kt_nsd.ma_dvi == "631")
            {
                inp_he = "C";
                inp_gd = "C";
            }
            // Units 200, 743 and 740 in PDF mode request the A5 merge and, through inp_a5, the
            // one-parcel path below.
            if ((kt_nsd.ma_dvi == "200" || kt_nsd.ma_dvi == "743" || kt_nsd.ma_dvi == "740") && b_kieu == "X")
            {
                inp_he = "C";
                inp_a5 = "C";
            }
            // Whatever the lines above set, inp_he ends up "C" exactly when b_kieu is "X", so the
            // final merge block depends only on the mode and on inp_gd or inp_a5.
            if (b_kieu == "X")
            {
                inp_he = "C";
            }
            else inp_he = "K";
            // The printer dialog is skipped in PDF mode; printer stays empty there and also when
            // the dialog is cancelled, and that value is what BC_KT_PDF and BC_KT_printname
            // receive.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    printer = printDocument1.PrinterSettings.PrinterName;
                }
            }

            // lke is built from gr_lke through grid2 and is the list every branch walks; rows are
            // read by so_id and so_hieu, plus the padding columns for unit 300.
            DataTable lke = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref lke, gr_lke);
            // kc is the so_in control's value as text and is passed only to BC_KT_printname.
            string kc = (so_in.Value).ToString();
            // The message ("no parcel selected yet") does not end the method; with zero rows the
            // loops below run no iterations.
            if (lke.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }

            // mau_in choices that set inp_a5 and so force the one-parcel path: unit 300 with index
            // 0, 500 with index 1, 650 with index 0.
            if (kt_nsd.ma_dvi == "300" & mau_in.SelectedIndex == 0) inp_a5 = "C";
            if (kt_nsd.ma_dvi == "500" & mau_in.SelectedIndex == 1) inp_a5 = "C";
            if (kt_nsd.ma_dvi == "650" & mau_in.SelectedIndex == 0) inp_a5 = "C";
            // & binds tighter than ||, so this reads: unit not among the nine listed codes, or
            // inp_a5 is "C". That case prints one parcel per report; otherwise unit 300 gets four
            // per report and the other listed units two. Example: unit 650 with mau_in index 0
            // sets inp_a5 and comes here; with index 1 it falls to the final two-up branch.
            if (kt_nsd.ma_dvi != "490" & kt_nsd.ma_dvi != "740" & kt_nsd.ma_dvi != "741" & kt_nsd.ma_dvi != "743" & kt_nsd.ma_dvi != "300" & kt_nsd.ma_dvi != "930" & kt_nsd.ma_dvi != "920" & kt_nsd.ma_dvi != "520" & kt_nsd.ma_dvi != "650" || inp_a5 == "C")
            {
                // Units 200 and 740 in PDF mode fetch all receipts at once: the selection is
                // serialised with bang.bang_xml into one CPN_PHIEU_THU_DS call, and each returned
                // row then becomes its own one-row TSO report.
                if ((kt_nsd.ma_dvi == "200" || kt_nsd.ma_dvi == "740") && b_kieu == "X")
                {
                    progressBar1.Visible = false;
                    progressBar1.Maximum = 100;
                    progressBar1.Step = 1;
                    DataTable dt = lke.Copy();
                    bang.P_BO_COT(ref dt, new string[] { "so_id" }, 1);
                    dt.TableName = "bp";
                    string dau_ra = bang.bang_xml(dt);
                    object[] o_p = new object[] { dau_ra };
                    string ten_lenh_lke = "CPN_PHIEU_THU_DS";
                    DataTable dt_1 = dbsql.Fdt_LKE(o_p, ten_lenh_lke);
                    dt_1.TableName = "TSO";
                    string ten_bc = "phieu_thu";
                    try
                    {
                        DataTable dt_kit = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        ten_bc = dt_kit.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {
                    }
                    // Loops over the rows CPN_PHIEU_THU_DS returned, not over lke, so the number
                    // of PDFs follows the command's result.
                    for (int i = 0; i < dt_1.Rows.Count; i++)
                    {
                        string sh = dt_1.Rows[i]["so_hieu"].ToString();
                        string id = lke.Rows[i]["so_id"].ToString();
                        // Clone copies only the schema, so dt1 holds exactly row i and each report
                        // sees a single receipt.
                        dt1 = dt_1.Clone();
                        DataRow dr = dt_1.Rows[i];
                        dt1.Rows.Add(dr.ItemArray);
                        dt1.TableName = "TSO";
                        DataSet B_ds1 = new DataSet();
                        B_ds1.Tables.Add(dt1.Copy());
                        // The file name carries so_hieu so each parcel's PDF is distinct in
                        // list_bc, and the same four units that get the _ghep layout below also
                        // get the _ghep file name; e.g. sh "X1" with the default name gives
                        // C:\PDF\phieu_thu_ghep_X1.pdf.
                        if (kt_nsd.ma_dvi == "200" || kt_nsd.ma_dvi == "330" || kt_nsd.ma_dvi == "743" || kt_nsd.ma_dvi == "740")
                        {
                            list_bc.Add(@"C:\PDF\" + ten_bc + "_ghep_" + sh + ".pdf");
                        }
                        else
                        {
                            list_bc.Add(@"C:\PDF\" + ten_bc + "_" + sh + ".pdf");
                        }
                        if (kt_nsd.ma_dvi == "330" || kt_nsd.ma_dvi == "200" || kt_nsd.ma_dvi == "743" || kt_nsd.ma_dvi == "740")
                        {
                            new BC_KT_PDF(B_ds1, ten_bc + "_ghep.rpt", "1000", printer, sh);
                        }
                        else new BC_KT_PDF(B_ds1, ten_bc + ".rpt", "1000", printer, sh);

                    }
                }
                else
                {
                    // One report per selected row; each pass fetches its receipt with
                    // CPN_PHIEU_THU by so_id, and the catch at the end skips a failing parcel
                    // without stopping the rest.
                    for (int j = 0; j < lke.Rows.Count; j++)
                    {
                        try
                        {
                            string sh = lke.Rows[j]["so_hieu"].ToString();
                            string id = lke.Rows[j]["so_id"].ToString();
                            object[] obj1 = new object[] { id };
                            string ten_lenh1 = "CPN_PHIEU_THU";
                            dt1 = dbsql.Fdt_LKE(obj1, ten_lenh1);
                            dt1.TableName = "TSO";
                            if (kt_nsd.ma_dvi == "682")
                            {
                                // Unit 682 rewrites tien_chu through chuyen.Fs_SO_CHU before the
                                // report reads it; bill_a5 does the same for 682 and 850.
                                dt1.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt1.Rows[0]["tien_chu"].ToString(), "đồng");
                            }

                            DataSet myDS = new DataSet();
                            // For unit 540 with mau_in index 1, a CPN_INVOICE table for the grid's
                            // active row is added ahead of TSO when it has rows; any failure only
                            // drops that extra table.
                            if (kt_nsd.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                            {
                                try
                                {
                                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] obj1_ = new object[] { so_id };
                                    DataTable dt1_ = dbsql.Fdt_LKE(obj1_, "CPN_INVOICE");
                                    if (dt1_.Rows.Count > 0)
                                    {
                                        myDS.Tables.Add(dt1_.Copy());
                                    }
                                }
                                catch { }
                            }

                            // Unit 450 adds this parcel's CPN_SK_XEM rows as an extra table placed
                            // before TSO.
                            if (kt_nsd.ma_dvi == "450")
                            {
                                object[] obj1_ = new object[] { id };
                                DataTable dt1_ = dbsql.Fdt_LKE(obj1_, "CPN_SK_XEM");
                                myDS.Tables.Add(dt1_.Copy());
                            }

                            // Unit 631 with mau_in index 2 prints the phong value in place of
                            // so_hieu, and as the barcode text framed by asterisks.
                            if (kt_nsd.ma_dvi == "631")
                            {
                                string so_in = mau_in.SelectedIndex.ToString();
                                if (so_in == "2")
                                {
                                    dt1.Rows[0]["so_hieu"] = dt1.Rows[0]["phong"].ToString();
                                    dt1.Rows[0]["barcode"] = "*" + dt1.Rows[0]["phong"].ToString() + "*";
                                }
                            }
                            // TSO is added last, so for units without an extra table it is
                            // myDS.Tables[0], which the unit 210 code below relies on.
                            myDS.Tables.Add(dt1.Copy());

                            string ten_bc = "phieu_thu";
                            try
                            {
                                DataTable dt_kit = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                ten_bc = dt_kit.Rows[0]["ten_bc"].ToString();
                            }
                            catch
                            {
                            }
                            // For these units a nonzero mau_in index picks a numbered layout
                            // variant. Example: the lookup gives "phieu_thu" and index 2 yields
                            // phieu_thu_2.rpt, while index 0 keeps phieu_thu.rpt.
                            if (kt_nsd.ma_dvi == "101" || kt_nsd.ma_dvi == "210" || kt_nsd.ma_dvi == "540" || kt_nsd.ma_dvi == "682" || kt_nsd.ma_dvi == "500" | kt_nsd.ma_dvi == "220")
                            {
                                string so_in = mau_in.SelectedIndex.ToString();
                                if (so_in != "0")
                                {
                                    ten_bc = ten_bc + "_" + so_in;
                                }
                            }
                            if (kt_nsd.ma_dvi == "631")
                            {
                                string so_in = mau_in.SelectedIndex.ToString();
                                if (so_in == "2")
                                {
                                    dt1.Rows[0]["so_hieu"] = dt1.Rows[0]["phong"].ToString();
                                    dt1.Rows[0]["barcode"] = "*" + dt1.Rows[0]["phong"].ToString() + "*";
                                }
                                // For unit 631 any nonzero index uses the fixed phieu_thu_631_1
                                // layout, replacing the looked-up name.
                                if (so_in != "0")
                                {
                                    ten_bc = "phieu_thu_631_1";
                                }
                            }
                            // Units 250 to 255 use phieu_thu_250_1, overriding both the lookup and
                            // the suffix logic above.
                            if (kt_nsd.ma_dvi == "250" || kt_nsd.ma_dvi == "251" || kt_nsd.ma_dvi == "252" || kt_nsd.ma_dvi == "253" || kt_nsd.ma_dvi == "254" || kt_nsd.ma_dvi == "255")
                            {
                                ten_bc = "phieu_thu_250_1";
                            }
                            // View mode opens one BC_KT window per parcel.
                            if (b_kieu == "xem")
                            {
                                BC_KT zzz = new BC_KT(myDS, ten_bc + ".rpt", "");
                                zzz.Show();
                            }
                            else
                            {
                                // Unit 210 adds a so_kien column to TSO holding the count of
                                // CPN_SK_XEM rows for the grid's active row, then prints. When
                                // there are none, the column is added empty only if the layout
                                // name is exactly PHIEU_THU_210_1 (== compares case-sensitively);
                                // otherwise the report prints without it. An exception here skips
                                // printing this parcel.
                                if (kt_nsd.ma_dvi == "210")
                                {
                                    try
                                    {
                                        string id210 = this.gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] obj_210 = new object[] { id210 };
                                        DataTable dt_210 = Cthuvien.dbsql.Fdt_LKE(obj_210, "CPN_SK_XEM");
                                        if (dt_210.Rows.Count > 0)
                                        {
                                            myDS.Tables[0].Columns.Add("so_kien");
                                            myDS.Tables[0].Rows[0]["so_kien"] = dt_210.Rows.Count;
                                            new BC_KT_printname(myDS, ten_bc + ".rpt", kc, printer);
                                        }
                                        else
                                        {
                                            if (ten_bc == "PHIEU_THU_210_1")
                                            {
                                                myDS.Tables[0].Columns.Add("so_kien");
                                                myDS.Tables[0].Rows[0]["so_kien"] = "";
                                            }
                                            new BC_KT_printname(myDS, ten_bc + ".rpt", kc, printer);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                {
                                    // PDF mode for the remaining units: each parcel is rendered to
                                    // its own file and its path recorded in list_bc for the merge
                                    // at the end; here only 200, 330 and 743 use the _ghep layout
                                    // and file name.
                                    if (inp_he == "C" & b_kieu == "X")
                                    {
                                        if (kt_nsd.ma_dvi == "200" || kt_nsd.ma_dvi == "330" || kt_nsd.ma_dvi == "743")
                                        {
                                            list_bc.Add(@"C:\PDF\" + ten_bc + "_ghep_" + sh + ".pdf");
                                        }
                                        else
                                        {
                                            list_bc.Add(@"C:\PDF\" + ten_bc + "_" + sh + ".pdf");
                                        }
                                        if (kt_nsd.ma_dvi == "330" || kt_nsd.ma_dvi == "200" || kt_nsd.ma_dvi == "743")
                                        {
                                            new BC_KT_PDF(myDS, ten_bc + "_ghep.rpt", "1000", printer, sh);
                                        }
                                        else new BC_KT_PDF(myDS, ten_bc + ".rpt", "1000", printer, sh);
                                    }
                                    else
                                    {
                                        // Print mode sends the report straight to the dialog's
                                        // printer together with kc.
                                        new BC_KT_printname(myDS, ten_bc + ".rpt", kc, printer);
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }
                }
            }
            else if (kt_nsd.ma_dvi == "300")
            {
                // Four-up layout for unit 300: lke is padded to a multiple of four so the last
                // report has four slots. kct is the remainder; 5 rows give kct 1 and gain three
                // copies of the last row (8 rows), 6 rows gain two copies, 7 rows gain one.
                int kct = lke.Rows.Count % 4;
                if (kct == 3)
                {
                    DataRow dr = lke.Rows[lke.Rows.Count - 1];
                    lke.Rows.Add(dr.ItemArray);
                }

                if (kct == 2)
                {
                    DataRow dr = lke.Rows[lke.Rows.Count - 1];
                    lke.Rows.Add(dr.ItemArray);
                    lke.Rows.Add(dr.ItemArray);
                }

                // With remainder 1 the display columns of the last real row are blanked before
                // copying; receipts are fetched by so_id, which stays set, so the visible blanking
                // of the extra slots comes from dt2 to dt4 below.
                if (kct == 1)
                {
                    DataRow dr = lke.Rows[lke.Rows.Count - 1];
                    dr["so_hieu"] = " ";
                    dr["dchi"] = " ";
                    dr["ma_kh"] = " ";
                    dr["loai_bp"] = " ";
                    dr["tinh"] = " ";
                    dr["kluong"] = " ";
                    dr["cod"] = " ";
                    lke.Rows.Add(dr.ItemArray);
                    lke.Rows.Add(dr.ItemArray);
                    lke.Rows.Add(dr.ItemArray);
                }

                // Each pass builds one report from rows j to j+3: dt1 is row j, and dt2, dt3 and
                // dt4 are the next three when present, their columns suffixed _1, _2 and _3 before
                // bang.P_THEM_COL merges them into dt1.
                for (int j = 0; j < lke.Rows.Count; j++)
                {
                    try
                    {
                        string id = lke.Rows[j]["so_id"].ToString();
                        object[] obj1 = new object[] { id };
                        string ten_lenh1 = "CPN_PHIEU_THU_300";
                        dt1 = dbsql.Fdt_LKE(obj1, ten_lenh1);
                        if (j + 1 < lke.Rows.Count)
                        {
                            string id_1 = lke.Rows[j + 1]["so_id"].ToString();
                            object[] obj1_1 = new object[] { id_1 };
                            dt2 = dbsql.Fdt_LKE(obj1_1, ten_lenh1);
                            // lke.Rows.Count == j + 4 identifies the last group of four; in it,
                            // the slots that are padding copies get blank text and zero kluong and
                            // cod. Example: 5 rows padded to 8, last group j = 4, kct = 1, so
                            // slots 1 to 3 are blanked and only row 4 shows a parcel.
                            if (lke.Rows.Count == j + 4 & kct == 1)
                            {
                                dt2.Rows[0]["so_hieu"] = " ";
                                dt2.Rows[0]["dchi"] = " ";
                                dt2.Rows[0]["ma_kh"] = " ";
                                dt2.Rows[0]["tinh_nhan"] = " ";
                                dt2.Rows[0]["kluong"] = "0";
                                dt2.Rows[0]["dchi_gui"] = " ";
                                dt2.Rows[0]["barcode"] = "";
                                dt2.Rows[0]["ghi_chu"] = "";
                                dt2.Rows[0]["ngay_ht"] = "";
                                dt2.Rows[0]["cod"] = "0";
                                dt2.Rows[0]["gio_gui"] = "";
                                dt2.Rows[0]["ten_nhan"] = "";
                                dt2.Rows[0]["dthoai_nhan"] = "";
                            }
                            // Suffixing every column name keeps the four receipts' fields apart
                            // once they share the single dt1 row.
                            for (int h = 0; h < dt2.Columns.Count; h++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[h].ColumnName.ToString(), dt2.Columns[h].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt1, dt2, 0);
                        }
                        if (j + 2 < lke.Rows.Count)
                        {
                            string id_1 = lke.Rows[j + 2]["so_id"].ToString();
                            object[] obj1_1 = new object[] { id_1 };
                            dt3 = dbsql.Fdt_LKE(obj1_1, ten_lenh1);
                            // Slot 2 is padding when the remainder was 1 or 2; e.g. 6 rows padded
                            // to 8 blank slots 2 and 3 of the last group.
                            if (lke.Rows.Count == j + 4 & (kct == 1 | kct == 2))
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
                            for (int h = 0; h < dt3.Columns.Count; h++)
                            {
                                bang.P_DOI_TENCOL(ref dt3, dt3.Columns[h].ColumnName.ToString(), dt3.Columns[h].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt1, dt3, 0);
                        }
                        if (j + 3 < lke.Rows.Count)
                        {
                            string id_1 = lke.Rows[j + 3]["so_id"].ToString();
                            object[] obj1_1 = new object[] { id_1 };
                            dt4 = dbsql.Fdt_LKE(obj1_1, ten_lenh1);
                            // Slot 3 is padding for any nonzero remainder; e.g. 7 rows padded to 8
                            // blank only this slot in the last group.
                            if (lke.Rows.Count == j + 4 & (kct == 1 | kct == 2 | kct == 3))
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
                            for (int h = 0; h < dt4.Columns.Count; h++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[h].ColumnName.ToString(), dt4.Columns[h].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt1, dt4, 0);
                        }
                        // Together with the loop's j++ this advances four rows per report.
                        j = j + 3;
                        dt1.TableName = "TSO";
                        DataSet ds_bc = new DataSet();
                        ds_bc.Tables.Add(dt1.Copy());
                        // In this branch the unit is 300, so phieu_thu_300_2 is used unless the
                        // PHIEU_THU_2 lookup below returns a name.
                        string ten_bc = "phieu_thu_490";
                        if (kt_nsd.ma_dvi == "490")
                        {
                            ten_bc = "phieu_thu_490";
                        }
                        else if (kt_nsd.ma_dvi == "740")
                        {
                            ten_bc = "phieu_thu_740";
                        }
                        else if (kt_nsd.ma_dvi == "741")
                        {
                            ten_bc = "phieu_thu_741";
                        }
                        else if (kt_nsd.ma_dvi == "743")
                        {
                            ten_bc = "phieu_thu_743";
                        }
                        else if (kt_nsd.ma_dvi == "300")
                        {
                            ten_bc = "phieu_thu_300_2";
                        }
                        try
                        {
                            // The PHIEU_THU_2 entry names the multi-up layout; a failing or empty
                            // lookup leaves the default chosen above.
                            DataTable dt_kit = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            ten_bc = dt_kit.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {
                        }
                        // View mode shows a BC_KT window per four-parcel report; other modes
                        // create BC_KT with "1" and do not call Show.
                        if (b_kieu == "xem")
                        {
                            BC_KT bc = new BC_KT(ds_bc, ten_bc + ".rpt", "");
                            bc.Show();
                        }
                        else new BC_KT(ds_bc, ten_bc + ".rpt", "1");

                    }
                    catch (Exception e)
                    {
                    }
                }
            }
            else
            {
                // Two-up branch for the listed units other than 300: each report joins row j with
                // row j+1, whose columns get the _1 suffix. With an odd count the last row is
                // paired with itself; e.g. 3 rows give reports (0,1) and (2,2), so the last parcel
                // fills both halves.
                for (int j = 0; j < lke.Rows.Count; j++)
                {
                    try
                    {
                        string id = lke.Rows[j]["so_id"].ToString();
                        object[] obj1 = new object[] { id };
                        string ten_lenh1 = "CPN_PHIEU_THU";
                        dt1 = dbsql.Fdt_LKE(obj1, ten_lenh1);
                        if (j + 1 < lke.Rows.Count)
                        {
                            string id_1 = lke.Rows[j + 1]["so_id"].ToString();
                            object[] obj1_1 = new object[] { id_1 };
                            dt2 = dbsql.Fdt_LKE(obj1_1, ten_lenh1);
                            // dt1 and dt2 come from the same command, so dt1's column count also
                            // bounds dt2's columns.
                            for (int h = 0; h < dt1.Columns.Count; h++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[h].ColumnName.ToString(), dt2.Columns[h].ColumnName.ToString() + "_1");
                            }
                            // With the loop's j++ this consumes two rows per report.
                            j = j + 1;
                            bang.P_THEM_COL(ref dt1, dt2, 0);
                        }
                        else
                        {
                            string id_1 = lke.Rows[j]["so_id"].ToString();
                            object[] obj1_1 = new object[] { id_1 };
                            dt2 = dbsql.Fdt_LKE(obj1_1, ten_lenh1);
                            for (int h = 0; h < dt1.Columns.Count; h++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[h].ColumnName.ToString(), dt2.Columns[h].ColumnName.ToString() + "_1");
                            }
                            // Here j+1 equals the row count, so this step just ends the loop.
                            j = j + 1;
                            bang.P_THEM_COL(ref dt1, dt2, 0);
                        }
                        dt1.TableName = "TSO";
                        DataSet ds_bc = new DataSet();
                        ds_bc.Tables.Add(dt1.Copy());
                        // Default layout per unit: 650 uses phieu_thu_650_1, and units without an
                        // arm here, such as 920 and 930, keep phieu_thu_490. The PHIEU_THU_2
                        // lookup below replaces any of these when it returns a row.
                        string ten_bc = "phieu_thu_490";
                        if (kt_nsd.ma_dvi == "490")
                        {
                            ten_bc = "phieu_thu_490";
                        }
                        else if (kt_nsd.ma_dvi == "740")
                        {
                            ten_bc = "phieu_thu_740";
                        }
                        else if (kt_nsd.ma_dvi == "741")
                        {
                            ten_bc = "phieu_thu_741";
                        }
                        else if (kt_nsd.ma_dvi == "743")
                        {
                            ten_bc = "phieu_thu_743";
                        }
                        else if (kt_nsd.ma_dvi == "520")
                        {
                            ten_bc = "phieu_thu_520";
                        }
                        else if (kt_nsd.ma_dvi == "650")
                        {
                            ten_bc = "phieu_thu_650_1";
                        }
                        try
                        {
                            DataTable dt_kit = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            ten_bc = dt_kit.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {
                        }
                        if (b_kieu == "xem")
                        {
                            BC_KT bc = new BC_KT(ds_bc, ten_bc + ".rpt", "");
                            bc.Show();
                        }
                        else new BC_KT(ds_bc, ten_bc + ".rpt", "1");

                    }
                    catch (Exception e)
                    {
                    }
                }
            }
            // Only PDF mode reaches the merge: list_bc holds the per-parcel files in grid order
            // and is merged into C:\PDF\bill_ghep.pdf, as A4 when inp_gd is set (unit 330 with
            // "giong", 631 with "khac") and as A5 when inp_a5 is set.
            if (inp_he == "C" & b_kieu == "X")
            {
                if (inp_gd == "C")
                {
                    if (kt_nsd.ma_dvi == "330")
                    {
                        lenh.ghep_PDF(list_bc, @"C:\PDF\bill_ghep.pdf", "A4", "giong");
                    }
                    else
                    {
                        lenh.ghep_PDF(list_bc, @"C:\PDF\bill_ghep.pdf", "A4", "khac");
                    }
                }
                if (inp_a5 == "C")
                {
                    lenh.ghep_PDF(list_bc, @"C:\PDF\bill_ghep.pdf", "A5", "khac");
                }
                if (b_kieu == "X")
                {
                    // Process.Start on a file path opens it with the application Windows
                    // associates with PDF files.
                    System.Diagnostics.Process.Start(@"C:\PDF\bill_ghep.pdf");
                }
                else
                {
                    lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", printer);
                }
            }
        }
        /// <summary>
        /// Views or prints the grid selection two receipts per report for any unit, with the same
        /// pairing as the two-up branch of bill_a5_ttiep. The printer dialog is shown on each call
        /// and its choice is kept in printer. The default layout is phieu_thu_740 for 740,
        /// phieu_thu_741 for both 741 and 743, otherwise phieu_thu_490, unless the PHIEU_THU_2
        /// lookup names another.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            se.se_nsd kt_nsd = se.Fse_KTRA();
            DataSet B_ds = new DataSet();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            string printer = "";

            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                printer = printDocument1.PrinterSettings.PrinterName;
            }
            DataTable lke = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref lke, gr_lke);
            string kc = (so_in.Value).ToString();
            if (lke.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }

            for (int j = 0; j < lke.Rows.Count; j++)
            {
                try
                {
                    string id = lke.Rows[j]["so_id"].ToString();
                    object[] obj1 = new object[] { id };
                    string ten_lenh1 = "CPN_PHIEU_THU";
                    dt1 = dbsql.Fdt_LKE(obj1, ten_lenh1);
                    // Row j+1 becomes the second half with _1 column suffixes; an odd last row is
                    // paired with itself, e.g. 5 rows give (0,1), (2,3), (4,4).
                    if (j + 1 < lke.Rows.Count)
                    {
                        string id_1 = lke.Rows[j + 1]["so_id"].ToString();
                        object[] obj1_1 = new object[] { id_1 };
                        dt2 = dbsql.Fdt_LKE(obj1_1, ten_lenh1);
                        for (int h = 0; h < dt1.Columns.Count; h++)
                        {
                            bang.P_DOI_TENCOL(ref dt2, dt2.Columns[h].ColumnName.ToString(), dt2.Columns[h].ColumnName.ToString() + "_1");
                        }
                        // With the loop's j++ two rows are consumed per report.
                        j = j + 1;
                        bang.P_THEM_COL(ref dt1, dt2, 0);
                    }
                    else
                    {
                        string id_1 = lke.Rows[j]["so_id"].ToString();
                        object[] obj1_1 = new object[] { id_1 };
                        dt2 = dbsql.Fdt_LKE(obj1_1, ten_lenh1);
                        for (int h = 0; h < dt1.Columns.Count; h++)
                        {
                            bang.P_DOI_TENCOL(ref dt2, dt2.Columns[h].ColumnName.ToString(), dt2.Columns[h].ColumnName.ToString() + "_1");
                        }
                        j = j + 1;
                        bang.P_THEM_COL(ref dt1, dt2, 0);
                    }
                    dt1.TableName = "TSO";
                    DataSet ds_bc = new DataSet();
                    ds_bc.Tables.Add(dt1.Copy());
                    string ten_bc = "phieu_thu_490";
                    if (kt_nsd.ma_dvi == "490")
                    {
                        ten_bc = "phieu_thu_490";
                    }
                    else if (kt_nsd.ma_dvi == "740")
                    {
                        ten_bc = "phieu_thu_740";
                    }
                    else if (kt_nsd.ma_dvi == "741" || kt_nsd.ma_dvi == "743")
                    {
                        ten_bc = "phieu_thu_741";
                    }
                    try
                    {
                        DataTable dt_kit = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        ten_bc = dt_kit.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {
                    }
                    // "xem" shows a viewer; any other b_kieu creates BC_KT with "1".
                    if (b_kieu == "xem")
                    {
                        BC_KT bc = new BC_KT(ds_bc, ten_bc + ".rpt", "");
                        bc.Show();
                    }
                    else new BC_KT(ds_bc, ten_bc + ".rpt", "1");

                }
                catch (Exception e)
                {
                }

            }

        }
        /// <summary>
        /// Reports only the row grid2.Fi_TIM_ROW finds in gr_lke, returning early with a message
        /// when it gives a negative index. Unit 300 reads CPN_PHIEU_THU_300 and uses
        /// phieu_thu_300_2, units 250 to 255 use phieu_thu_250_1, and the rest use the PHIEU_THU
        /// lookup or phieu_thu; modes other than "xem" pass "3" to BC_KT.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet B_ds = new DataSet();
            DataTable dt1 = new DataTable();
            DataTable dt = new DataTable();
            DataTable dt_admin = new DataTable();
            DataSet myDS = new DataSet();
            se.se_nsd kt_nsd = se.Fse_KTRA();
            int rb = grid2.Fi_TIM_ROW(gr_lke);
            if (rb < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            string id = gr_lke.Rows[rb].Cells["so_id"].Value.ToString();
            object[] obj1 = new object[] { id };
            string ten_lenh1 = "CPN_PHIEU_THU";
            if (kt_nsd.ma_dvi=="300") ten_lenh1 = "CPN_PHIEU_THU_300";
            dt1 = dbsql.Fdt_LKE(obj1, ten_lenh1);
            // Units 682 and 850 rewrite tien_chu through chuyen.Fs_SO_CHU before the report reads
            // it; Rows[0] needs the command to return a row, and without a catch here an exception
            // leaves the method.
            if (kt_nsd.ma_dvi == "682" || kt_nsd.ma_dvi == "850")
            {
                dt1.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt1.Rows[0]["tien_chu"].ToString(), "đồng");
            }
            dt1.TableName = "TSO";
            myDS.Tables.Add(dt1.Copy());

            string sohieu = "ABC123456";
            sohieu = chuyen.EncodeToCode128(sohieu, 'C');
            string ten_bc = "phieu_thu";
            try
            {
                DataTable dt_kit = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                ten_bc = dt_kit.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            // These fixed names are assigned after the lookup, so they take precedence over it.
            if (kt_nsd.ma_dvi == "250" || kt_nsd.ma_dvi == "251" || kt_nsd.ma_dvi == "252" || kt_nsd.ma_dvi == "253" || kt_nsd.ma_dvi == "254" || kt_nsd.ma_dvi == "255")
            {
                ten_bc = "phieu_thu_250_1";
            }
            if (kt_nsd.ma_dvi == "300")
            {
                ten_bc = "phieu_thu_300_2";
            }
            if (b_kieu == "xem")
            {
                BC_KT bc = new BC_KT(myDS, ten_bc + ".rpt", "");
                bc.Show();
            }
            else
            {
                new BC_KT(myDS, ten_bc + ".rpt", "3");
            }
        }
    }
}
