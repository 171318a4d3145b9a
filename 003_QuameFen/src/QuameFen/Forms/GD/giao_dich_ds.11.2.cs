/*
 * Builds receipt bills for items picked in the gr_lke grid and sends them to a BC_KT form, a
 * printer or PDF files. The .rpt template name is chosen from the session's unit code (ab.ma_dvi),
 * the mau_in selection and a PBP_KIEU_BC lookup. bill_a5_ttiep takes every selected row and works
 * in one of three ways: one bill per row, four rows per bill for unit 300, or two rows per bill
 * for a fixed list of units. When the mode is "X", it also collects per-bill PDF paths and merges
 * them into one file. bill_ghep always pairs rows two at a time. bill_a5 prints only the single
 * row found in the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using System.Data.OleDb;
using System.Data.OracleClient;
using QuameFen.Forms.MESS;
using iTextSharp.text.pdf;
using QuameFen.Forms.utilities;
using Newtonsoft.Json.Linq;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : Cthuvien.fnhap
    {
        /// <summary>
        /// b_kieu selects the output: "xem" shows a BC_KT form, "X" exports PDFs and opens a merged
        /// file, and any other value prints. The unit code read at the start decides which of the
        /// three layout branches below is taken.
        /// </summary>
        private void bill_a5_ttiep(String b_kieu)
        {
            // ab is the current session record; its ma_dvi is compared against string unit codes
            // throughout the method.
            se.se_nsd ab = se.Fse_KTRA();
            DataSet aa = new DataSet();
            DataTable a = new DataTable(), b = new DataTable(), c = new DataTable(), d = new DataTable(), e = new DataTable(), ab1 = new DataTable(), ab2 = new DataTable();
            List<String> f = new List<string>();
            String n_phong = "";
            // Each flag is "K" (off) or "C" (on). in_tinh and in_Zoom pick the page size of the
            // final PDF merge, and in_Zoom also forces the one-bill-per-row branch.
            String in_dc = "K", in_tinh = "K", in_km = "K", in_Zoom = "K";
            if (ab.ma_dvi == "330" || ab.ma_dvi == "631") { in_dc = "C"; in_tinh = "C"; }
            if ((ab.ma_dvi == "200" || ab.ma_dvi == "743" || ab.ma_dvi == "740") && b_kieu == "X") { in_dc = "C"; in_Zoom = "C"; }

            // This overwrites any in_dc value set above, so in_dc ends up "C" exactly when b_kieu
            // is "X", whatever the unit.
            if (b_kieu == "X") { in_dc = "C"; } else { in_dc = "K"; }
            
            // The printer is only asked for when not exporting to PDF. A cancelled dialog leaves
            // n_phong empty and the method still carries on.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    n_phong = printDocument1.PrinterSettings.PrinterName;
                }
            }
            // a is filled from gr_lke by the grid2 helpers. Every branch below reads each of its
            // rows as one selected item with so_id and so_hieu columns.
            a = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref a, gr_lke);
            String so_in1 = so_in.Value.ToString();
            // There is no return after the message: with zero rows the loops below do nothing, but
            // the PDF merge block at the end still runs when b_kieu is "X".
            if (a.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }

            // The mau_in index turns on zoom for these units, and that sends them into the
            // one-bill-per-row branch. For example, unit 300 with index 0 takes that branch
            // instead of the four-per-sheet layout.
            if (ab.ma_dvi == "300" & mau_in.SelectedIndex == 0) in_Zoom = "C";
            if (ab.ma_dvi == "500" & mau_in.SelectedIndex == 1) in_Zoom = "C";//mặc định 0: Bill nén
            if (ab.ma_dvi == "650" & mau_in.SelectedIndex == 0) in_Zoom = "C";

            // Units outside this list, or any unit with in_Zoom on, get one bill per row. Of the
            // listed units, 300 goes to the four-up branch and the rest go to the two-up branch.
            if (!(ab.ma_dvi == "490" || ab.ma_dvi == "740" || ab.ma_dvi == "741" || ab.ma_dvi == "743" || ab.ma_dvi == "300" || ab.ma_dvi == "930" || ab.ma_dvi == "920" || ab.ma_dvi == "520" || ab.ma_dvi == "650") || in_Zoom == "C")
            {
                // Batch PDF path: a single CPN_PHIEU_THU_DS call returns the data for all selected
                // rows at once, instead of one query per row.
                if ((ab.ma_dvi == "200" || ab.ma_dvi == "740") && b_kieu == "X")
                {
                    progressBar1.Visible = false;
                    progressBar1.Maximum = 100;
                    progressBar1.Step = 1;
                    // A copy is used so that a keeps its so_id column. The table name is set
                    // before bang.bang_xml is called, so that name is what the serializer
                    // receives.
                    DataTable ab3 = a.Copy();
                    bang.P_BO_COT(ref ab3, new string[] { "so_id" }, 1);
                    ab3.TableName = "bp";
                    String zz = bang.bang_xml(ab3);

                    object[] pas = { zz };
                    String madoan = "CPN_PHIEU_THU_DS";
                    // The b1 rows are walked by the same index i as the rows of a, so this relies
                    // on b1 having no more rows than a.
                    DataTable b1 = dbsql.Fdt_LKE(pas, madoan);
                    b1.TableName = "TSO";
                    String t_bc = "phieu_thu";
                    // If the PBP_KIEU_BC lookup throws (for example when it returns no rows, so
                    // Rows[0] fails), the swallowed exception leaves t_bc at the default
                    // "phieu_thu".
                    try
                    {
                        DataTable bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        t_bc = bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch (Exception ex)
                    {
                    }

                    // Only units 200 and 740 reach this loop, so the "_ghep" file name and report
                    // below are the ones always used here.
                    for (int i = 0; i < b1.Rows.Count; i++)
                    {
                        String so_hieu = b1.Rows[i]["so_hieu"].ToString();
                        String so_id = a.Rows[i]["so_id"].ToString();
                        // Clone copies only the schema. Adding row i's ItemArray gives a one-row
                        // TSO table for this single bill.
                        c = b1.Clone();
                        DataRow dr0 = b1.Rows[i];
                        c.Rows.Add(dr0.ItemArray);
                        c.TableName = "TSO";

                        DataSet aa1 = new DataSet();
                        aa1.Tables.Add(c.Copy());

                        // Each path added to f is built from the same t_bc and so_hieu that are
                        // passed to BC_KT_PDF. The merge at the end reads f in this order.
                        if (ab.ma_dvi == "200" || ab.ma_dvi == "330" || ab.ma_dvi == "743" || ab.ma_dvi == "740")
                        {
                            f.Add("C:\\PDF\\" + t_bc + "_ghep_" + so_hieu + ".pdf");
                        }
                        else
                        {
                            f.Add("C:\\PDF\\" + t_bc + "_" + so_hieu + ".pdf");
                        }
                        if (ab.ma_dvi == "330" || ab.ma_dvi == "200" || ab.ma_dvi == "743" || ab.ma_dvi == "740")
                        {
                            BC_KT_PDF bbb = new BC_KT_PDF(aa1, t_bc + "_ghep.rpt", "1000", n_phong, so_hieu);
                        }
                        else
                        {
                            BC_KT_PDF bbb = new BC_KT_PDF(aa1, t_bc + ".rpt", "1000", n_phong, so_hieu);
                        }
                    }
                }
                else
                {
                    // One bill per selected row. Each row is wrapped in its own try/catch, so a
                    // row that fails is skipped silently and the loop moves on to the next one.
                    for (int k1 = 0; k1 < a.Rows.Count; k1++)
                    {
                        try
                        {
                            String so_hieu = a.Rows[k1]["so_hieu"].ToString();
                            String so_id = a.Rows[k1]["so_id"].ToString();
                            object[] pas = { so_id };
                            String madoan = "CPN_PHIEU_THU";
                            c = dbsql.Fdt_LKE(pas, madoan);
                            c.TableName = "TSO";
                            // For unit 682, tien_chu is rewritten through chuyen.Fs_SO_CHU with
                            // the "VND" and "đồng" arguments before the table is copied into the
                            // data set.
                            if (ab.ma_dvi == "682")
                            {
                                c.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", c.Rows[0]["tien_chu"].ToString(), "đồng");
                            }
                            DataSet aa1 = new DataSet();
                            // The id here comes from gr_lke.ActiveRow, not from row k1. Every
                            // iteration therefore looks up the same id, and when rows come back
                            // that table is added to aa1 ahead of TSO.
                            if (ab.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                            {
                                try
                                {
                                    string invoice_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    pas = new object[] { invoice_id };
                                    DataTable temp = dbsql.Fdt_LKE(pas, "CPN_INVOICE");
                                    if (temp.Rows.Count > 0)
                                    {
                                        aa1.Tables.Add(temp.Copy());
                                    }
                                }
                                catch
                                {
                                }
                            }
                            // For unit 450 the CPN_SK_XEM result is always added, even if it is
                            // empty, and it also goes in before the TSO table.
                            if(ab.ma_dvi == "450")
                            {
                                pas = new object[] { so_id };
                                DataTable temp = dbsql.Fdt_LKE(pas, "CPN_SK_XEM");
                                aa1.Tables.Add(temp.Copy());
                            }
                            //Mẫu phác thảo mới 
                            if (ab.ma_dvi == "631")
                            {
                                // These edits come before c is copied into aa1 on the next step,
                                // so the report shows phong as so_hieu and the barcode as "*" +
                                // phong + "*".
                                string type = mau_in.SelectedIndex.ToString();
                                if (type == "2")
                                {
                                    c.Rows[0]["so_hieu"] = c.Rows[0]["phong"].ToString();
                                    c.Rows[0]["barcode"] = "*" + c.Rows[0]["phong"].ToString() + "*";
                                }
                            }

                            // Tables are added in order, so TSO is Tables[0] only when neither the
                            // 540 nor the 450 extra table was added first.
                            aa1.Tables.Add(c.Copy());
                            string t_bc = "phieu_thu";
                            // This is the same template lookup as in the batch path. A failure
                            // keeps "phieu_thu".
                            try
                            {
                                DataTable bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                t_bc = bc.Rows[0]["ten_bc"].ToString();
                            }
                            catch (Exception ex)
                            {
                            }
                            // A non-zero mau_in index is appended to the template name. For
                            // example, ten_bc "phieu_thu" with index 2 gives "phieu_thu_2.rpt",
                            // while index 0 keeps "phieu_thu.rpt".
                            if (ab.ma_dvi == "101" || ab.ma_dvi == "210" || ab.ma_dvi == "540" || ab.ma_dvi == "682" || ab.ma_dvi == "500" || ab.ma_dvi == "220")
                            {
                                string type = mau_in.SelectedIndex.ToString();
                                if (type != "0")
                                {
                                    t_bc = t_bc + "_" + type;
                                }
                            }
                            // The edits to c here come after c has already been copied into aa1,
                            // so only the t_bc choice below affects the output. Any non-zero index
                            // replaces the looked-up name with "phieu_thu_631_1".
                            if (ab.ma_dvi == "631")
                            {
                                string type = mau_in.SelectedIndex.ToString();
                                if (type == "2")
                                {
                                    c.Rows[0]["so_hieu"] = c.Rows[0]["phong"].ToString();
                                    c.Rows[0]["barcode"] = "*" + c.Rows[0]["phong"].ToString() + "*";
                                }
                                if (type != "0")
                                {
                                    t_bc = "phieu_thu_631_1";
                                }
                            }

                            // This assignment comes after the lookup, so units 250 to 255 always
                            // use "phieu_thu_250_1" whatever PBP_KIEU_BC returns.
                            if (ab.ma_dvi == "250" || ab.ma_dvi == "251" || ab.ma_dvi == "252" || ab.ma_dvi == "253" || ab.ma_dvi == "254" || ab.ma_dvi == "255")
                            {
                                t_bc = "phieu_thu_250_1";
                            }

                            // Only "xem" shows a form; every other b_kieu value goes on to
                            // printing or PDF export.
                            if (b_kieu == "xem")
                            {
                                BC_KT bbb = new BC_KT(aa1, t_bc + ".rpt", "");
                                bbb.Show();
                            }
                            else
                            {
                                // Unit 210 never reaches the PDF branch; its bill is always
                                // printed with a so_kien value added.
                                if (ab.ma_dvi == "210")
                                {
                                    try
                                    {
                                        // The count comes from gr_lke.ActiveRow, not from row k1,
                                        // so every bill in the batch gets the piece count of the
                                        // active row.
                                        String sk_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] pas1 = { sk_id };
                                        DataTable b1 = dbsql.Fdt_LKE(pas1, "CPN_SK_XEM");
                                        if (b1.Rows.Count > 0)
                                        {
                                            // For unit 210 neither extra table was added, so
                                            // Tables[0] is the TSO table. The new column gets the
                                            // number of CPN_SK_XEM rows, for example 3 when three
                                            // rows come back.
                                            aa1.Tables[0].Columns.Add("so_kien");
                                            aa1.Tables[0].Rows[0]["so_kien"] = b1.Rows.Count;
                                            BC_KT_printname bbb = new BC_KT_printname(aa1, t_bc + ".rpt", so_in1, n_phong);
                                        }
                                        else
                                        {
                                            // The comparison is case-sensitive. It matches only
                                            // when the lookup returned "PHIEU_THU_210" and mau_in
                                            // index 1 was appended to it.
                                            if (t_bc == "PHIEU_THU_210_1")
                                            {
                                                aa1.Tables[0].Columns.Add("so_kien");
                                                aa1.Tables[0].Rows[0]["so_kien"] = "";
                                            }
                                            BC_KT_printname bbb = new BC_KT_printname(aa1, t_bc + ".rpt", so_in1, n_phong);
                                        }

                                    }
                                    catch { }
                                }
                                else
                                {
                                    // in_dc is "C" only when b_kieu is "X", so this test is true
                                    // exactly in PDF mode.
                                    if (in_dc == "C" & b_kieu == "X")
                                    {

                                        if (ab.ma_dvi == "200" || ab.ma_dvi == "330" || ab.ma_dvi == "743")
                                        {
                                            f.Add("C:\\PDF\\" + t_bc + "_ghep_" + so_hieu + ".pdf");
                                        }
                                        else
                                        {
                                            f.Add("C:\\PDF\\" + t_bc + "_" + so_hieu + ".pdf");
                                        }
                                        if (ab.ma_dvi == "330" || ab.ma_dvi == "200" || ab.ma_dvi == "743")
                                        {
                                            BC_KT_PDF bbb = new BC_KT_PDF(aa1, t_bc + "_ghep.rpt", "1000", n_phong, so_hieu);
                                        }
                                        else
                                        {
                                            BC_KT_PDF bbb = new BC_KT_PDF(aa1, t_bc + ".rpt", "1000", n_phong, so_hieu);
                                        }

                                    }
                                    else
                                    {
                                        // Printed to the printer chosen in the dialog, with the
                                        // copy count taken from so_in.
                                        BC_KT_printname bbb = new BC_KT_printname(aa1, t_bc + ".rpt", so_in1, n_phong);
                                    }
                                }
                            } //End else
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
            else if (ab.ma_dvi == "300")
            {
                // The rows are padded up to a multiple of four so the loop can always read a full
                // group. k counts the leftover rows: for example, 6 rows give k = 2, and two
                // copies of the last row bring the total to 8.
                int k = a.Rows.Count % 4;
                if (k == 3)
                {
                    DataRow dr0 = a.Rows[a.Rows.Count - 1];
                    a.Rows.Add(dr0.ItemArray);
                }
                if (k == 2)
                {
                    DataRow dr0 = a.Rows[a.Rows.Count - 1];
                    a.Rows.Add(dr0.ItemArray);
                    a.Rows.Add(dr0.ItemArray);
                }
                if (k == 1)
                {
                    // With one leftover row, the real last row's display fields in a are blanked
                    // before three copies are added. Its so_id stays, so the CPN_PHIEU_THU_300
                    // query still returns that item's data.
                    DataRow dr0 = a.Rows[a.Rows.Count - 1];
                    dr0["so_hieu"] = " ";
                    dr0["dchi"] = " ";
                    dr0["ma_kh"] = " ";
                    dr0["loai_bp"] = " ";
                    dr0["tinh"] = " ";
                    dr0["kluong"] = " ";
                    dr0["cod"] = " ";
                    a.Rows.Add(dr0.ItemArray);
                    a.Rows.Add(dr0.ItemArray);
                    a.Rows.Add(dr0.ItemArray);
                }
                // Each iteration builds one four-slot bill: c holds row i, and d, e and ab1 hold
                // rows i+1, i+2 and i+3 under the suffixes _1, _2 and _3.
                for (int i = 0; i < a.Rows.Count; i++)
                {
                    try
                    {
                        String so_id = a.Rows[i]["so_id"].ToString();
                        object[] pas = { so_id };
                        String madoan = "CPN_PHIEU_THU_300";
                        c = dbsql.Fdt_LKE(pas, madoan);
                        // Because of the padding, the row count is a multiple of four here and all
                        // three guards are true. They only matter if that padding were to change.
                        if (i + 1 < a.Rows.Count)
                        {
                            String id1 = a.Rows[i + 1]["so_id"].ToString();
                            object[] pas1 = { id1 };
                            String madoan1 = "CPN_PHIEU_THU_300";
                            d = dbsql.Fdt_LKE(pas1, madoan1);
                            // a.Rows.Count == i + 4 marks the last group. With k = 1, slots 1 to 3
                            // are padding; for example, 5 rows become 8, and at i = 4 slots d, e
                            // and ab1 are blanked after they are fetched.
                            if (a.Rows.Count == i + 4 & k == 1)
                            {
                                d.Rows[0]["so_hieu"] = " ";
                                d.Rows[0]["dchi"] = " ";
                                d.Rows[0]["ma_kh"] = " ";
                                d.Rows[0]["tinh_nhan"] = " ";
                                d.Rows[0]["kluong"] = "0";
                                d.Rows[0]["dchi_gui"] = " ";
                                d.Rows[0]["barcode"] = "";
                                d.Rows[0]["ghi_chu"] = "";
                                d.Rows[0]["ngay_ht"] = "";
                                d.Rows[0]["cod"] = 0;
                                d.Rows[0]["gio_gui"] = "";
                                d.Rows[0]["ten_nhan"] = "";
                                d.Rows[0]["dthoai_nhan"] = "";
                            }
                            // Every column of d gets the "_1" suffix (so_hieu becomes so_hieu_1,
                            // and so on) before d is passed with c to bang.P_THEM_COL.
                            for (int j = 0; j < d.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref d, d.Columns[j].ColumnName.ToString(), d.Columns[j].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref c, d, 0);
                        }

                        if (i + 2 < a.Rows.Count)
                        {
                            String id1 = a.Rows[i + 2]["so_id"].ToString();
                            object[] pas1 = { id1 };
                            String madoan1 = "CPN_PHIEU_THU_300";
                            e = dbsql.Fdt_LKE(pas1, madoan1);
                            // Slot 2 is padding when k is 1 or 2. For example, 6 rows give k = 2:
                            // row 4 and row 5 stay real, and slot e (row 6) is blanked.
                            if (a.Rows.Count == i + 4 & (k == 1 || k == 2))
                            {
                                e.Rows[0]["so_hieu"] = " ";
                                e.Rows[0]["dchi"] = " ";
                                e.Rows[0]["ma_kh"] = " ";
                                e.Rows[0]["tinh_nhan"] = " ";
                                e.Rows[0]["kluong"] = "0";
                                e.Rows[0]["dchi_gui"] = " ";
                                e.Rows[0]["barcode"] = "";
                                e.Rows[0]["ghi_chu"] = "";
                                e.Rows[0]["ngay_ht"] = "";
                                e.Rows[0]["cod"] = 0;
                                e.Rows[0]["gio_gui"] = "";
                                e.Rows[0]["ten_nhan"] = "";
                                e.Rows[0]["dthoai_nhan"] = "";
                            }
                            for (int j = 0; j < e.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref e, e.Columns[j].ColumnName.ToString(), e.Columns[j].ColumnName.ToString() + "_2");
                            }

                            bang.P_THEM_COL(ref c, e, 0);
                        }
                        if (i + 3 < a.Rows.Count)
                        {
                            String id1 = a.Rows[i + 3]["so_id"].ToString();
                            object[] pas1 = { id1 };
                            String madoan1 = "CPN_PHIEU_THU_300";
                            ab1 = dbsql.Fdt_LKE(pas1, madoan1);
                            // Slot 3 is padding for every non-zero k. With 7 rows (k = 3), only
                            // ab1 in the last group is blanked.
                            if (a.Rows.Count == i + 4 & (k == 3 || k == 2 || k == 1))
                            {
                                ab1.Rows[0]["so_hieu"] = " ";
                                ab1.Rows[0]["dchi"] = " ";
                                ab1.Rows[0]["ma_kh"] = " ";
                                ab1.Rows[0]["tinh_nhan"] = " ";
                                ab1.Rows[0]["kluong"] = "0";
                                ab1.Rows[0]["dchi_gui"] = " ";
                                ab1.Rows[0]["barcode"] = "";
                                ab1.Rows[0]["ghi_chu"] = "";
                                ab1.Rows[0]["ngay_ht"] = "";
                                ab1.Rows[0]["cod"] = 0;
                                ab1.Rows[0]["gio_gui"] = "";
                                ab1.Rows[0]["ten_nhan"] = "";
                                ab1.Rows[0]["dthoai_nhan"] = "";
                            }
                            for (int j = 0; j < ab1.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref ab1, ab1.Columns[j].ColumnName.ToString(), ab1.Columns[j].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref c, ab1, 0);
                        }
                        // Together with the loop's own i++, this moves i forward by four. If
                        // anything above throws, this step is skipped and the next iteration
                        // starts at the following row instead of the next group.
                        i += 3;
                        c.TableName = "TSO";
                        DataSet aa1 = new DataSet();
                        aa1.Tables.Add(c.Copy());

                        // Only unit 300 reaches this branch, so the chain gives "phieu_thu_300_2".
                        // A successful PHIEU_THU_2 lookup then overrides it.
                        string temp = "phieu_thu_490";
                        if (ab.ma_dvi == "490")
                        {
                            temp = "phieu_thu_490";
                        }
                        else if (ab.ma_dvi == "740")
                        {
                            temp = "phieu_thu_740";
                        }
                        else if (ab.ma_dvi == "741")
                        {
                            temp = "phieu_thu_741";
                        }
                        else if (ab.ma_dvi == "743")
                        {
                            temp = "phieu_thu_743";
                        }
                        else if (ab.ma_dvi == "300")
                        {
                            temp = "phieu_thu_300_2";
                        }
                        // The four-up and two-up layouts read their template from the
                        // "PHIEU_THU_2" key, not "PHIEU_THU". When the lookup succeeds, it
                        // replaces whatever the unit chain chose.
                        try
                        {
                            DataTable bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            temp = bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch (Exception ex)
                        {
                        }

                        if (b_kieu == "xem")
                        {
                            BC_KT bbb = new BC_KT(aa1, temp + ".rpt", "");
                            bbb.Show();
                        }
                        else
                        {
                            // In non-preview mode the BC_KT object is created with "1" and never
                            // shown.
                            BC_KT aaa = new BC_KT(aa1, temp + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    {

                    }

                }
            }
            else
            {
                // Two-up layout: rows are paired into one bill. For example, 3 rows give one bill
                // for rows 0 and 1, and a second bill holding row 2 twice.
                for (int i = 0; i < a.Rows.Count; i++)
                {
                    try
                    {
                        String so_id = a.Rows[i]["so_id"].ToString();
                        object[] pas = { so_id };
                        String madoan = "CPN_PHIEU_THU";
                        c = dbsql.Fdt_LKE(pas, madoan);
                        // The inner i++ plus the loop's i++ move forward by two rows for each
                        // bill.
                        if (i + 1 < a.Rows.Count)
                        {
                            String id1 = a.Rows[i + 1]["so_id"].ToString();
                            object[] pas1 = { id1 };
                            String madoan1 = "CPN_PHIEU_THU";
                            d = dbsql.Fdt_LKE(pas1, madoan1);
                            // The loop bound is c's column count, but the loop renames d's
                            // columns; this works because both tables come from the same
                            // CPN_PHIEU_THU call.
                            for (int j = 0; j < c.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref d, d.Columns[j].ColumnName.ToString(), d.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i++;
                            bang.P_THEM_COL(ref c, d, 0);
                        }
                        else
                        {
                            // For an odd last row, the same so_id is fetched again, so slot 1
                            // repeats the row in slot 0.
                            String id1 = a.Rows[i]["so_id"].ToString();
                            object[] pas1 = { id1 };
                            String madoan1 = "CPN_PHIEU_THU";
                            d = dbsql.Fdt_LKE(pas1, madoan1);
                            for (int j = 0; j < c.Columns.Count; j++)
                            {
                                bang.P_DOI_TENCOL(ref d, d.Columns[j].ColumnName.ToString(), d.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i++;
                            bang.P_THEM_COL(ref c, d, 0);
                        }

                        c.TableName = "TSO";
                        DataSet aa1 = new DataSet();
                        aa1.Tables.Add(c.Copy());
                        // Units 930 and 920 have no branch of their own and keep the
                        // "phieu_thu_490" default.
                        string temp = "phieu_thu_490";
                        if (ab.ma_dvi == "490")
                        {
                            temp = "phieu_thu_490";
                        }
                        else if (ab.ma_dvi == "740")
                        {
                            temp = "phieu_thu_740";
                        }
                        else if (ab.ma_dvi == "741")
                        {
                            temp = "phieu_thu_741";
                        }
                        else if (ab.ma_dvi == "743")
                        {
                            temp = "phieu_thu_743";
                        }
                        else if (ab.ma_dvi == "520")
                        {
                            temp = "phieu_thu_520";
                        }
                        else if (ab.ma_dvi == "650")
                        {
                            temp = "phieu_thu_650_1";
                        }
                        // A successful PHIEU_THU_2 lookup replaces the per-unit name chosen above.
                        try
                        {
                            DataTable bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            temp = bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch (Exception ex)
                        {
                        }
                        if (b_kieu == "xem")
                        {
                            BC_KT bbb = new BC_KT(aa1, temp + ".rpt", "");
                            bbb.Show();
                        }
                        else
                        {
                            BC_KT aaa = new BC_KT(aa1, temp + ".rpt", "1");
                        }

                    }
                    catch (Exception ex)
                    {

                    }
                }

            }
            // This runs after all branches, including when no row was selected, so f may be empty
            // when ghep_PDF receives it.
            if (in_dc == "C" & b_kieu == "X")
            {
                // in_tinh is on only for units 330 and 631, which never set in_Zoom, so at most
                // one of these two merges runs. Unit 330 passes "giong" and unit 631 passes
                // "khac".
                if (in_tinh == "C")
                {
                    if (ab.ma_dvi == "330")
                    {
                        lenh.ghep_PDF(f, "C:\\PDF\\bill_ghep.pdf", "A4", "giong");
                    }
                    else
                    {
                        lenh.ghep_PDF(f, "C:\\PDF\\bill_ghep.pdf", "A4", "khac");
                    }


                }
                // in_Zoom merges onto A5 pages instead of A4, writing to the same output path.
                if (in_Zoom == "C")
                {
                    lenh.ghep_PDF(f, "C:\\PDF\\bill_ghep.pdf", "A5", "khac");
                }
                // Inside this block b_kieu is always "X", so the merged file is opened with
                // Process.Start. If neither merge ran, that opens whatever file is already at that
                // path.
                if (b_kieu == "X")
                {
                   System.Diagnostics.Process.Start("C:\\PDF\\bill_ghep.pdf");
                }
                else
                {

                    Cthuvien.lenh.PrintPDF("C:\\PDF\\bill_ghep.pdf", n_phong);
                }
            }
        }
        /// <summary>
        /// Pairs the selected rows two per bill using the same scheme as the two-up branch of
        /// bill_a5_ttiep, with no unit-based branching other than the template name.
        /// </summary>
        private void bill_ghep(String b_kieu)
        {
            se.se_nsd ab = se.Fse_KTRA();
            DataSet aa = new DataSet();
            DataTable a = new DataTable(), b = new DataTable(), c = new DataTable(), d = new DataTable(),ASK_NSD = new DataTable();

            String n_phong = "";
            // The print dialog is shown for every b_kieu, including "xem".
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                n_phong = printDocument1.PrinterSettings.PrinterName;
            }

            a = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref a, gr_lke);

            String so_in1 = so_in.Value.ToString();
            if (a.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // The inner i++ and the loop's i++ step two rows per bill, and an odd last row is
            // paired with itself. A failing pair is skipped silently by the catch.
            for (int i = 0; i < a.Rows.Count; i++)
            {
                try
                {
                    String so_id = a.Rows[i]["so_id"].ToString();
                    object[] pas = { so_id };
                    String madoan = "CPN_PHIEU_THU";
                    c = dbsql.Fdt_LKE(pas, madoan);
                    if (i + 1 < a.Rows.Count)
                    {
                        String id1 = a.Rows[i + 1]["so_id"].ToString();
                        object[] pas1 = { id1 };
                        String madoan1 = "CPN_PHIEU_THU";
                        d = dbsql.Fdt_LKE(pas1, madoan1);
                        for (int j = 0; j < c.Columns.Count; j++)
                        {
                            bang.P_DOI_TENCOL(ref d, d.Columns[j].ColumnName.ToString(), d.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i++;
                        bang.P_THEM_COL(ref c, d, 0);
                    }
                    else
                    {
                        String id1 = a.Rows[i]["so_id"].ToString();
                        object[] pas1 = { id1 };
                        String madoan1 = "CPN_PHIEU_THU";
                        d = dbsql.Fdt_LKE(pas1, madoan1);
                        for (int j = 0; j < c.Columns.Count; j++)
                        {
                            bang.P_DOI_TENCOL(ref d, d.Columns[j].ColumnName.ToString(), d.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i++;
                        bang.P_THEM_COL(ref c, d, 0);
                    }

                    c.TableName = "TSO";
                    DataSet aa1 = new DataSet();
                    aa1.Tables.Add(c.Copy());
                    // Units 741 and 743 share "phieu_thu_741" here. The PHIEU_THU_2 lookup still
                    // overrides the name when it succeeds.
                    string temp = "phieu_thu_490";
                    if (ab.ma_dvi == "490")
                    {
                        temp = "phieu_thu_490";
                    }
                    else if (ab.ma_dvi == "740")
                    {
                        temp = "phieu_thu_740";
                    }
                    else if (ab.ma_dvi == "741" || ab.ma_dvi == "743")
                    {
                        temp = "phieu_thu_741";
                    }
                    try
                    {
                        DataTable bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        temp = bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch (Exception ex)
                    {
                    }
                    if (b_kieu == "xem")
                    {
                        BC_KT bbb = new BC_KT(aa1, temp + ".rpt", "");
                        bbb.Show();
                    }
                    else
                    {
                        BC_KT aaa = new BC_KT(aa1, temp + ".rpt", "1");
                    }

                }
                catch (Exception ex)
                {

                }
            }
        }
        /// <summary>
        /// Prints or shows a bill for one grid row only, using the one-row layout.
        /// </summary>
        private void bill_a5(String b_kieu)
        {
            DataSet aa = new DataSet();
            DataTable a = new DataTable(), b = new DataTable(), c = new DataTable();
            DataTable d = new DataTable();
            DataSet aa1 = new DataSet();
            se.se_nsd ab = se.Fse_KTRA();


            // A negative index from grid2.Fi_TIM_ROW means no row was found, and the method
            // returns before any query.
            int i = grid2.Fi_TIM_ROW(gr_lke);
            if (i < 0) { MessageBox.Show("Chưa chọn bưu phẩm!"); return; }
            String so_id = gr_lke.Rows[i].Cells["so_id"].Value.ToString();

            object[] pas = { so_id };
            String madoan = "CPN_PHIEU_THU";
            // Unit 300 reads from CPN_PHIEU_THU_300, the same source as the four-up layout, but
            // here it fills a single-item bill.
            if (ab.ma_dvi == "300") madoan = "CPN_PHIEU_THU_300";
            b = dbsql.Fdt_LKE(pas, madoan);
            // Units 682 and 850 get tien_chu rewritten through chuyen.Fs_SO_CHU. Rows[0] assumes
            // the query returned at least one row.
            if (ab.ma_dvi == "682" || ab.ma_dvi == "850")
            {
                b.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", b.Rows[0]["tien_chu"].ToString(), "đồng");
            }
            b.TableName = "TSO";
            aa1.Tables.Add(b.Copy());

            string a1 = "ABC123456";
            a1 = chuyen.EncodeToCode128(a1, 'C');

            string temp = "phieu_thu";
            try
            {
                DataTable bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                temp = bc.Rows[0]["ten_bc"].ToString();
            }
            catch (Exception ex)
            {
            }
            // The unit overrides come after the PHIEU_THU lookup, so they win over it.
            if (ab.ma_dvi == "250" || ab.ma_dvi == "251" || ab.ma_dvi == "252" || ab.ma_dvi == "253" || ab.ma_dvi == "254" || ab.ma_dvi == "255")
            {
                temp = "phieu_thu_250_1";
            }
            // Unit 300 always uses "phieu_thu_300_2", the same template name the four-up branch
            // starts from.
            if(ab.ma_dvi == "300")
            {
                temp = "phieu_thu_300_2";
            }
            if (b_kieu == "xem")
            {
                BC_KT bbb = new BC_KT(aa1, temp + ".rpt", "");
                bbb.Show();
            }
            else
            {
                // The non-preview path passes "3" to BC_KT, where the batch layouts pass "1".
                BC_KT bbb = new BC_KT(aa1, temp + ".rpt", "3");
            }

        }
    }
}
