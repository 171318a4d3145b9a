/*
 * Builds receipt reports for the parcels picked in the gr_lke grid, then previews them, prints
 * them or exports them as PDF files; ld_nsd.ma_dvi, the mau_in template index and the b_kieu mode
 * decide the layout. bill_a5_ttiep reads the picked rows into dtIn and sets the b_A4, b_A5 and
 * b_A6 flags. It then takes one branch of a chain: either one receipt per parcel, or two, four or
 * eight parcels joined column-wise into a single report row under suffixed column names. Each
 * branch fetches parcel data through dbsql.Fdt_LKE by so_id and puts the report name in ten_bk,
 * which a PBP_KIEU_BC lookup may replace. It passes a DataSet holding a TSO table to BC_KT,
 * BC_KT_printname or BC_KT_PDF. In mode X, the PDF paths gathered in DSBILL are passed to
 * lenh.ghep_PDF and C:\PDF\bill_ghep.pdf is opened.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : fnhap
    {
        #region Bill A5
        /// <summary>
        /// b_kieu picks the output. "xem" opens a BC_KT window per report. "X" skips the printer
        /// dialog and, in the branches that fill DSBILL, goes through BC_KT_PDF and the merge step
        /// at the end. Any other value asks for a printer, and the chosen name reaches
        /// BC_KT_printname. A cancelled dialog does not stop the method; b_Print just stays empty.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            // Every layout decision below compares ld_nsd.ma_dvi, taken from the object returned
            // by se.Fse_KTRA, against literal code strings. Those comparisons are exact and
            // case-sensitive.
            se.se_nsd ld_nsd = se.Fse_KTRA();

            // dt1 to dt8 are reassigned inside the loops, each holding one fetched receipt. When
            // parcels share a report row, dt1 receives the columns of the others.
            DataSet tDS = new DataSet();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            DataTable dt4 = new DataTable();
            DataTable dt5 = new DataTable();
            DataTable dt6 = new DataTable();
            DataTable dt7 = new DataTable();
            DataTable dt8 = new DataTable();
            DataTable dt9 = new DataTable();
            DataTable dt10 = new DataTable();
            // DSBILL collects one full PDF path per parcel in the order the parcels are processed,
            // and lenh.ghep_PDF receives the whole list at the end.
            List<string> DSBILL = new List<string>();

            // The flags use "C" for set and "K" for clear. b_A4 gates the final block, b_A5
            // selects the ghep_PDF call passed "A4", and b_A6 selects the call passed "A5"; b_A6
            // also forces the first branch below. b_Print holds the printer name and stays empty
            // unless the dialog returns OK.
            string b_Print = "";
            string b_A4 = "K";
            string b_A5 = "K";
            string b_A6 = "K";
            // Only ma_dvi 330 and 631 set b_A5, so only they reach the ghep_PDF calls inside the
            // b_A5 test at the end.
            if (ld_nsd.ma_dvi == "330" || ld_nsd.ma_dvi == "631")
            {
                b_A4 = "C";
                b_A5 = "C";
            }
            // The single & is the non-short-circuit boolean AND; with plain comparisons on both
            // sides, the result is the same as &&. Example: ma_dvi "743" with b_kieu "X" sets
            // b_A6, which sends the call into the first branch below and later into the A5 merge
            // call.
            if ((ld_nsd.ma_dvi == "200" || ld_nsd.ma_dvi == "743"|| ld_nsd.ma_dvi == "740") & (b_kieu == "X"))
            {
                b_A4 = "C";
                b_A6 = "C";
            }

            // Whatever the earlier tests did, b_A4 ends up "C" exactly when b_kieu is "X", so the
            // block at the end runs only in that mode.
            if (b_kieu == "X")
            {
                b_A4 = "C";
            }
            else
            {
                b_A4 = "K";
            }

            // The printer dialog appears only outside mode X. In mode X, b_Print is always empty,
            // and that empty string is what BC_KT_PDF receives.
            if (b_kieu != "X")
            {
                // The empty block skips the dialog for ma_dvi 990 previews, leaving b_Print empty.
                if (ld_nsd.ma_dvi == "990" & b_kieu == "xem")
                {

                }
                else
                {
                    // Binding the dialog to printDocument1 makes the user's choice land in
                    // printDocument1.PrinterSettings, which is where the name is read on OK.
                    printDialog1.Document = printDocument1;
                    DialogResult drslt = printDialog1.ShowDialog();

                    if (drslt == DialogResult.OK)
                    {
                        b_Print = printDocument1.PrinterSettings.PrinterName;
                    }
                }
            }

            // ma_dvi 990 sets b_A6 unconditionally, so for 990 the condition of the first branch
            // below holds whatever the template index is.
            if (ld_nsd.ma_dvi == "990")
            {
                b_A6 = "C";
            }
            // dtIn takes its structure from gr_lke through grid2.Fdt_CTRUC_BANG, and
            // grid2.P_THEM_CHON then receives it by ref. Every branch below reads so_id from dtIn,
            // and some also read so_hieu.
            DataTable dtIn = grid2.Fdt_CTRUC_BANG(gr_lke);

            grid2.P_THEM_CHON(ref dtIn, gr_lke);
            // mau_so is the so_in control's value as text, and it is passed only to
            // BC_KT_printname.
            string mau_so = so_in.Value.ToString();
            // With no rows, a message says no parcel has been chosen and the method returns. No
            // report, PDF or merge happens.
            if (dtIn.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }

            // These template-index tests also set b_A6, and b_A6 "C" alone satisfies the branch
            // test below. So ma_dvi 300 with index 0, 500 with index 1 and 650 with index 0 take
            // the one-receipt-per-parcel branch, even though 300 and 650 are in its excluded list.
            if ((ld_nsd.ma_dvi == "300" || ld_nsd.ma_dvi == "301") && mau_in.SelectedIndex == 0)
                b_A6 = "C";

            if (ld_nsd.ma_dvi == "500" && mau_in.SelectedIndex == 1) b_A6 = "C";

            if (ld_nsd.ma_dvi == "650" && mau_in.SelectedIndex == 0) b_A6 = "C";

            // && binds tighter than ||, so this reads (ma_dvi is none of the ten listed codes) ||
            // b_A6 == "C". Example: ma_dvi "520", index 0, printing: 520 is listed and b_A6 stays
            // "K", so the test fails and the chain falls through to the final two-per-page branch
            // with default name phieu_thu_520. ma_dvi "101" is not listed, so it always lands
            // here.
            if (ld_nsd.ma_dvi != "490" && ld_nsd.ma_dvi != "740" && ld_nsd.ma_dvi != "741" && ld_nsd.ma_dvi != "743" && ld_nsd.ma_dvi != "300" && ld_nsd.ma_dvi != "930" && ld_nsd.ma_dvi != "920" && ld_nsd.ma_dvi != "520" && ld_nsd.ma_dvi != "650" && ld_nsd.ma_dvi != "990" || b_A6 == "C")
            {
                // For ma_dvi 200 and 740 in mode X, all parcels go to one CPN_PHIEU_THU_DS call
                // instead of one call per parcel, and each returned row becomes its own BC_KT_PDF
                // report.
                if ((ld_nsd.ma_dvi == "200" || ld_nsd.ma_dvi == "740") && b_kieu == "X")
                {
                    progressBar1.Visible = false;
                    progressBar1.Maximum = 100;
                    progressBar1.Step = 1;
                    // The copy keeps dtIn intact while P_BO_COT is applied to kq with the so_id
                    // column name. kq is then named "bp" and turned by bang.bang_xml into the
                    // string passed as the only parameter of CPN_PHIEU_THU_DS.
                    DataTable kq = dtIn.Copy();
                    bang.P_BO_COT(ref kq, new string[] { "so_id" }, 1);
                    kq.TableName = "bp";
                    string bp_so_id = bang.bang_xml(kq);
                    object[] py = { bp_so_id };
                    string pa = "CPN_PHIEU_THU_DS";
                    DataTable dt_lke = dbsql.Fdt_LKE(py, pa);
                    dt_lke.TableName = "TSO";

                    // ten_bk starts as phieu_thu and is replaced by the ten_bc value of the first
                    // row that the PBP_KIEU_BC lookup returns for key PHIEU_THU. If the call
                    // throws or returns no rows, Rows[0] throws, the empty catch swallows it and
                    // the default stays.
                    string ten_bk = "phieu_thu";
                    try
                    {
                        DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        ten_bk = dt_bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch {
                        
                    }
                    // The loop runs over dt_lke's rows but reads dtIn at the same index, so it
                    // relies on the procedure returning one row per picked parcel in dtIn's order.
                    // The loop body has no try, so an index past dtIn's rows ends the method with
                    // an exception.
                    for (int i = 0; i < dt_lke.Rows.Count; i++) //từng bưu phẩm
                    {
                        string so_hieu = dt_lke.Rows[i]["so_hieu"].ToString();
                        string so_id = dtIn.Rows[i]["so_id"].ToString();
                        // Clone copies only the schema and ItemArray copies row i's values, so
                        // each tDS1 carries a one-row TSO table for exactly one parcel.
                        dt1 = dt_lke.Clone();
                        DataRow pr = dt_lke.Rows[i];
                        dt1.Rows.Add(pr.ItemArray);
                        dt1.TableName = "TSO";
                        DataSet tDS1 = new DataSet();
                        tDS1.Tables.Add(dt1.Copy());
                        // The path added to DSBILL uses the same ten_bk and so_hieu that BC_KT_PDF
                        // receives. For 200, 330, 743 and 740, both the path and the template
                        // carry _ghep. Example: ten_bk phieu_thu and so_hieu AB1 give
                        // C:\PDF\phieu_thu_ghep_AB1.pdf and template phieu_thu_ghep.rpt.
                        if (ld_nsd.ma_dvi == "200" || ld_nsd.ma_dvi == "330" || ld_nsd.ma_dvi == "743" || ld_nsd.ma_dvi == "740")
                        {
                            DSBILL.Add("C:\\PDF\\" + ten_bk +"_ghep_" + so_hieu + ".pdf");
                        }
                        else
                        {
                            DSBILL.Add("C:\\PDF\\" + ten_bk + "_" + so_hieu + ".pdf");
                        }
                        if (ld_nsd.ma_dvi == "330" || ld_nsd.ma_dvi == "200" || ld_nsd.ma_dvi == "743" || ld_nsd.ma_dvi == "740")
                        {
                            BC_KT_PDF frm1 = new BC_KT_PDF(tDS1, ten_bk + "_ghep.rpt", "1000", b_Print, so_hieu);
                        }
                        else
                        {
                            BC_KT_PDF frm1 = new BC_KT_PDF(tDS1, ten_bk + ".rpt", "1000", b_Print, so_hieu);
                        }
                    }
                }
                else
                {
                    // Outside the batched PDF case, each picked parcel is fetched on its own with
                    // CPN_PHIEU_THU and gets its own report. The body sits in a try whose empty
                    // catch drops a failing parcel and moves on to the next.
                    for (int i = 0; i < dtIn.Rows.Count; i++) //từng bưu phẩm
                    {
                        try
                        {
                            // so_hieu is used only in PDF path names; so_id is the key every
                            // procedure call takes.
                            string so_hieu = dtIn.Rows[i]["so_hieu"].ToString();
                            string so_id = dtIn.Rows[i]["so_id"].ToString();
                            object[] py = { so_id };
                            string pa = "CPN_PHIEU_THU";
                            // Code below reads dt1.Rows[0] for several codes, so an empty result
                            // from CPN_PHIEU_THU throws there and the parcel is skipped by the
                            // catch.
                            dt1 = dbsql.Fdt_LKE(py, pa);
                            dt1.TableName = "TSO";

                            // For 682, tien_chu is replaced by the result of chuyen.Fs_SO_CHU,
                            // which gets "VND", the current tien_chu value and the unit word.
                            if (ld_nsd.ma_dvi == "682")
                            {
                                dt1.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt1.Rows[0]["tien_chu"].ToString(),"đồng");
                            }

                            DataSet tDS1 = new DataSet();
                            // Extra tables are added to tDS1 before the TSO copy, so for 540 with
                            // index 1 and for 450 the receipt table is not Tables[0]. The 540
                            // invoice lookup reads so_id from gr_lke's active row, not from row i,
                            // so every parcel in the loop passes the same key. An empty result or
                            // any error adds no table.
                            if (ld_nsd.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                            {
                                try
                                {
                                    string r_idcoso = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] py2 = { r_idcoso };
                                    DataTable dtinvoice = dbsql.Fdt_LKE(py2, "CPN_INVOICE");
                                    if (dtinvoice.Rows.Count > 0)
                                    {
                                        tDS1.Tables.Add(dtinvoice.Copy());
                                    }
                                }
                                catch { }
                            }

                            // For 450, the CPN_SK_XEM result is added even when it has no rows. An
                            // error here skips the whole parcel through the outer catch.
                            if (ld_nsd.ma_dvi == "450")
                            {
                                object[] py2 = { so_id };
                                DataTable dtinvoice = dbsql.Fdt_LKE(py2, "CPN_SK_XEM");
                                tDS1.Tables.Add(dtinvoice.Copy());
                            }

                            // For 631 with template index 2, so_hieu is replaced by the phong
                            // value and barcode becomes phong wrapped in asterisks. This runs
                            // before the copy below, so the report sees the change.
                            if (ld_nsd.ma_dvi == "631")
                            {
                                string mausoin = mau_in.SelectedIndex.ToString();
                                if(mausoin == "2")
                                {
                                    dt1.Rows[0]["so_hieu"] = dt1.Rows[0]["phong"].ToString();
                                    dt1.Rows[0]["barcode"] = "*" + dt1.Rows[0]["phong"].ToString() + "*";
                                }
                            }
                            // Copy() gives tDS1 its own table, because a DataTable that already
                            // belongs to a DataSet cannot be added to a second one.
                            tDS1.Tables.Add(dt1.Copy());

                            // This is the same PHIEU_THU lookup as in the batched branch, and a
                            // failed or empty lookup keeps phieu_thu. It runs before the suffix
                            // rules below, so those rules apply to whichever name results.
                            string ten_bk = "phieu_thu";

                            try
                            {
                                DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                ten_bk = dt_bc.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }

                            // For these codes, a non-zero template index is appended to the name.
                            // Example: SelectedIndex 2 turns phieu_thu into phieu_thu_2, so
                            // phieu_thu_2.rpt is loaded; index 0 keeps the base name.
                            if (ld_nsd.ma_dvi == "101" || ld_nsd.ma_dvi == "210" || ld_nsd.ma_dvi == "540" || ld_nsd.ma_dvi == "682" || ld_nsd.ma_dvi == "500" || ld_nsd.ma_dvi =="220")
                            {
                                string mausoin = mau_in.SelectedIndex.ToString();
                                if (mausoin != "0")
                                {
                                    ten_bk = ten_bk + "_" + mausoin;
                                }
                            }

                            // For 631, any non-zero index forces the fixed template
                            // phieu_thu_631_1, replacing the default or looked-up name.
                            if (ld_nsd.ma_dvi == "631")
                            {
                                string mausoin = mau_in.SelectedIndex.ToString();

                                if (mausoin == "2")
                                {
                                    dt1.Rows[0]["so_hieu"] = dt1.Rows[0]["phong"].ToString();
                                    dt1.Rows[0]["barcode"] = "*" + dt1.Rows[0]["phong"].ToString() + "*";
                                }

                                if (mausoin != "0")
                                {
                                    ten_bk = "phieu_thu_631_1";
                                }
                            }

                            // Codes 250 to 255 always use phieu_thu_250_1, whatever the lookup or
                            // the template index gave.
                            if (ld_nsd.ma_dvi == "250" || ld_nsd.ma_dvi == "251" || ld_nsd.ma_dvi == "252" || ld_nsd.ma_dvi == "253" || ld_nsd.ma_dvi == "254" || ld_nsd.ma_dvi == "255")
                            {
                                ten_bk = "phieu_thu_250_1";
                            }

                            // In preview mode each parcel opens its own BC_KT window, with an
                            // empty third argument and no printer name.
                            if (b_kieu == "xem")
                            {
                                BC_KT frm1 = new BC_KT(tDS1, ten_bk + ".rpt", "");
                                frm1.Show();
                            }
                            else
                            {
                                // For 210, the parcel count comes from CPN_SK_XEM, again keyed on
                                // gr_lke's active row rather than row i. A so_kien column is added
                                // to Tables[0]; that is the TSO copy, because 210 adds no earlier
                                // table. Example: three returned rows give so_kien 3. Errors are
                                // swallowed and nothing is printed for that parcel.
                                if (ld_nsd.ma_dvi == "210")
                                {
                                    try
                                    {
                                        string r_idcoso = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] py2 = { r_idcoso };
                                        DataTable dtinvoice = dbsql.Fdt_LKE(py2, "CPN_SK_XEM");
                                        
                                        if (dtinvoice.Rows.Count > 0)
                                        {
                                            tDS1.Tables[0].Columns.Add("so_kien");
                                            tDS1.Tables[0].Rows[0]["so_kien"] = dtinvoice.Rows.Count;
                                            BC_KT_printname frm1 = new BC_KT_printname(tDS1, ten_bk + ".rpt", mau_so, b_Print);
                                        }
                                        else
                                        {
                                            // With no rows, the empty so_kien column is added only
                                            // when the name is exactly PHIEU_THU_210_1. The
                                            // comparison is case-sensitive, so the case of the
                                            // looked-up name matters.
                                            if (ten_bk == "PHIEU_THU_210_1")
                                            {
                                                tDS1.Tables[0].Columns.Add("so_kien");
                                                tDS1.Tables[0].Rows[0]["so_kien"] = "";
                                            }
                                            BC_KT_printname frm1 = new BC_KT_printname(tDS1, ten_bk + ".rpt", mau_so, b_Print);
                                        }
                                    }
                                    catch { }
                                }
                                else if (b_A4 == "C" & b_kieu=="X")
                                {
                                    // In mode X with b_A4 set, the parcel goes to BC_KT_PDF
                                    // instead of the printer, and its path is added to DSBILL for
                                    // the merge. 200, 330 and 743 use the _ghep path and template.
                                    if (ld_nsd.ma_dvi == "200" || ld_nsd.ma_dvi == "330" || ld_nsd.ma_dvi == "743")
                                    {
                                        DSBILL.Add("C:\\PDF\\" + ten_bk + "_ghep_" + so_hieu + ".pdf");
                                    }
                                    else
                                    {
                                        DSBILL.Add("C:\\PDF\\" + ten_bk + "_" + so_hieu + ".pdf");
                                    }
                                    if (ld_nsd.ma_dvi == "330" || ld_nsd.ma_dvi == "200" || ld_nsd.ma_dvi == "743")
                                    {
                                        BC_KT_PDF frm1 = new BC_KT_PDF(tDS1, ten_bk + "_ghep.rpt", "1000", b_Print, so_hieu);
                                    }
                                    else
                                    {
                                        BC_KT_PDF frm1 = new BC_KT_PDF(tDS1, ten_bk + ".rpt", "1000", b_Print, so_hieu);
                                    }
                                }
                                else
                                {
                                    // All remaining cases go to BC_KT_printname with the chosen
                                    // printer name and mau_so.
                                    BC_KT_printname frm1 = new BC_KT_printname(tDS1, ten_bk + ".rpt", mau_so, b_Print);
                                }
                            }
                        }
                        catch (Exception exx)
                        {
                        }
                    }
                }
            }

            else if ((ld_nsd.ma_dvi == "300" || ld_nsd.ma_dvi == "990" || ld_nsd.ma_dvi == "301") && mau_in.SelectedIndex == 3)
            {
                // This branch also makes one report per parcel, but fetches with
                // CPN_PHIEU_THU_300; failures for one parcel are swallowed by the empty catch.
                for (int i = 0; i < dtIn.Rows.Count; i++) //từng bưu phẩm
                {
                    try
                    {
                        string so_id = dtIn.Rows[i]["so_id"].ToString();
                        object[] py = { so_id };
                        string pa = "CPN_PHIEU_THU_300";
                        dt1 = dbsql.Fdt_LKE(py, pa);
                        dt1.TableName = "TSO";

                        DataSet tDS1 = new DataSet();
                        tDS1.Tables.Add(dt1.Copy());

                        // The name chosen by ma_dvi is only a default: the PBP_KIEU_BC lookup with
                        // key PHIEU_THU_2 replaces it whenever that call returns a row.
                        string ten_bk = "phieu_thu_300_4";
                        if (ld_nsd.ma_dvi == "300" || ld_nsd.ma_dvi == "301")
                        {
                            ten_bk = "phieu_thu_300_4";
                        }
                        else if (ld_nsd.ma_dvi == "990")
                        {
                            ten_bk = "phieu_thu_990_2";
                        }

                        try
                        {
                            DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            ten_bk = dt_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }

                        if (b_kieu == "xem")
                        {
                            BC_KT frm1 = new BC_KT(tDS1, ten_bk + ".rpt", "");
                            frm1.Show();
                        }
                        else
                        {
                            // Outside preview, BC_KT gets "1" as its third argument and neither
                            // b_Print nor mau_so.
                            BC_KT frm1 = new BC_KT(tDS1, ten_bk + ".rpt", "1");
                        }
                    }
                    catch (Exception exx)
                    {
                    }
                }
            }

            else if (ld_nsd.ma_dvi == "300" || ld_nsd.ma_dvi == "301")
            {
                // Index 4 makes one report per parcel from CPN_PHIEU_THU_300_1, with the fixed
                // name phieu_thu_300_5 and no lookup. Here the try wraps the whole loop, so one
                // failure stops all later parcels.
                if (mau_in.SelectedIndex == 4)
                {
                    try
                    {
                        for (int i = 0; i < dtIn.Rows.Count; i++) //từng bưu phẩm
                        {
                            string so_id = dtIn.Rows[i]["so_id"].ToString();
                            object[] py = { so_id };
                            string pa = "CPN_PHIEU_THU_300_1";
                            dt1 = dbsql.Fdt_LKE(py, pa);
                            dt1.TableName = "TSO";

                            DataSet tDS1 = new DataSet();
                            tDS1.Tables.Add(dt1.Copy());

                            string ten_bk = "phieu_thu_300_5";

                            if (b_kieu == "xem")
                            {
                                BC_KT frm1 = new BC_KT(tDS1, ten_bk + ".rpt", "");
                                frm1.Show();
                            }
                            else
                            {
                                BC_KT frm1 = new BC_KT(tDS1, ten_bk + ".rpt", "1");
                            }
                        }
                    }
                    catch (Exception exx)
                    {
                    }
                }
                else
                {
                    // Other indexes put four parcels into one report row. sochan4 is the count
                    // modulo 4, and dtIn is padded to a multiple of 4 by repeating its last row.
                    // Example: 6 parcels give sochan4 2, two copies are added, and the 8 rows make
                    // two groups.
                    int sochan4 = dtIn.Rows.Count % 4;
                    #region them dòng trống
                    // The padding copies keep so_id, so each padded slot fetches the last real
                    // parcel again. The blanking below, applied only in the last group, empties
                    // those slots.
                    if (sochan4 == 3)
                    {
                        DataRow dr = dtIn.Rows[dtIn.Rows.Count - 1];
                        dtIn.Rows.Add(dr.ItemArray);
                    }
                    if (sochan4 == 2)
                    {
                        DataRow dr = dtIn.Rows[dtIn.Rows.Count - 1];
                        dtIn.Rows.Add(dr.ItemArray);
                        dtIn.Rows.Add(dr.ItemArray);
                    }
                    if (sochan4 == 1)
                    {
                        // With remainder 1, the last real row is edited in place before copying.
                        // Only dtIn changes and so_id is kept, so slot 0 of the last group still
                        // prints the real parcel from its fresh fetch.
                        DataRow dr = dtIn.Rows[dtIn.Rows.Count - 1];
                        dr["so_hieu"] = " ";
                        dr["dchi"] = " ";
                        dr["ma_kh"] = " ";
                        dr["loai_bp"] = " ";
                        dr["tinh"] = " ";
                        dr["kluong"] = " ";
                        dr["cod"] = " ";
                        dtIn.Rows.Add(dr.ItemArray);
                        dtIn.Rows.Add(dr.ItemArray);
                        dtIn.Rows.Add(dr.ItemArray);
                    }
                    #endregion
                    // The loop advances by four: i = i + 3 below plus the loop's own i++. A group
                    // starting at i covers dtIn rows i to i + 3; row i's columns keep their names
                    // and the others get suffixes _1 to _3.
                    for (int i = 0; i < dtIn.Rows.Count; i++) //từng bưu phẩm
                    {
                        try
                        {
                            string so_id = dtIn.Rows[i]["so_id"].ToString();
                            object[] py = { so_id };
                            string pa = "CPN_PHIEU_THU_300";
                            // pa is reused for all four fetches of the group, so every slot comes
                            // from CPN_PHIEU_THU_300 and has the same column set.
                            dt1 = dbsql.Fdt_LKE(py, pa);

                            #region nối dòng 2
                            // The i + 1 < Count tests guard the index. After padding, every group
                            // that starts on a multiple of four is full, so these tests hold on
                            // such passes.
                            if (i + 1 < dtIn.Rows.Count)
                            {
                                string so_id1 = dtIn.Rows[i + 1]["so_id"].ToString();
                                object[] py1 = { so_id1 };
                                dt2 = dbsql.Fdt_LKE(py1, pa);
                                // Count == i + 4 is true only for the last group, because Count is
                                // a multiple of 4, and slot 1 is blanked only when the remainder
                                // was 1. Example: 5 parcels pad to 8; at i = 4, slots 1, 2 and 3
                                // are blanked and slot 0 holds the fifth parcel.
                                if (dtIn.Rows.Count == (i + 4) && sochan4 == 1)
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
                                // Each column name of dt2 is passed to P_DOI_TENCOL together with
                                // that name plus _1, and P_THEM_COL then joins dt2 onto dt1 with
                                // 0. A DataTable cannot hold two columns with the same name, which
                                // is why each slot needs its own suffix.
                                for (int z = 0; z < dt2.Columns.Count; z++)
                                {
                                    bang.P_DOI_TENCOL(ref dt2, dt2.Columns[z].ColumnName.ToString(), dt2.Columns[z].ColumnName.ToString() + "_1");
                                }
                                bang.P_THEM_COL(ref dt1, dt2, 0);
                            }
                            #endregion
                            #region nối dòng 3
                            if (i + 2 < dtIn.Rows.Count)
                            {
                                string so_id2 = dtIn.Rows[i + 2]["so_id"].ToString();
                                object[] py2 = { so_id2 };
                                dt3 = dbsql.Fdt_LKE(py2, pa);
                                // Slot k is blanked exactly when the remainder is at least 1 and
                                // at most k. Example: 7 parcels (remainder 3) blank only slot 3; 6
                                // parcels blank slots 2 and 3.
                                if (dtIn.Rows.Count == (i + 4) && (sochan4 == 1 || sochan4 == 2))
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
                                for (int z = 0; z < dt3.Columns.Count; z++)
                                {
                                    bang.P_DOI_TENCOL(ref dt3, dt3.Columns[z].ColumnName.ToString(), dt3.Columns[z].ColumnName.ToString() + "_2");
                                }
                                bang.P_THEM_COL(ref dt1, dt3, 0);
                            }

                            #endregion
                            #region Nối dòng 4
                            if (i + 3 < dtIn.Rows.Count)
                            {
                                string so_id3 = dtIn.Rows[i + 3]["so_id"].ToString();
                                object[] py3 = { so_id3 };
                                dt4 = dbsql.Fdt_LKE(py3, pa);
                                if (dtIn.Rows.Count == (i + 4) && (sochan4 == 3 || sochan4 == 2 || sochan4 == 1))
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
                                for (int z = 0; z < dt4.Columns.Count; z++)
                                {
                                    bang.P_DOI_TENCOL(ref dt4, dt4.Columns[z].ColumnName.ToString(), dt4.Columns[z].ColumnName.ToString() + "_3");
                                }
                                bang.P_THEM_COL(ref dt1, dt4, 0);
                            }
                            #endregion
                            // The skip is reached only when nothing above threw. If a fetch
                            // returns no rows while blanking, Rows[0] throws, the catch drops the
                            // group, and the next pass starts at i + 1 instead of i + 4.
                            i = i + 3;
                            dt1.TableName = "TSO";

                            DataSet tDS1 = new DataSet();
                            tDS1.Tables.Add(dt1.Copy());

                            // For 300 and 301 the default is phieu_thu_300_2, and the PHIEU_THU_2
                            // lookup replaces it whenever it returns a row.
                            string ten_bk = "phieu_thu_490";
                            if (ld_nsd.ma_dvi == "490")
                            {
                                ten_bk = "phieu_thu_490";
                            }
                            else if (ld_nsd.ma_dvi == "740")
                            {
                                ten_bk = "phieu_thu_740";
                            }
                            else if (ld_nsd.ma_dvi == "741")
                            {
                                ten_bk = "phieu_thu_741";
                            }
                            else if (ld_nsd.ma_dvi == "743")
                            {
                                ten_bk = "phieu_thu_743";
                            }
                            else if (ld_nsd.ma_dvi == "300" || ld_nsd.ma_dvi == "301")
                            {
                                ten_bk = "phieu_thu_300_2";
                            }
                            else if (ld_nsd.ma_dvi == "990")
                            {
                                ten_bk = "phieu_thu_990_2";
                            }
                            try
                            {
                                DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                ten_bk = dt_bc.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            // Preview shows one window per group of four; printing passes "1" to
                            // BC_KT.
                            if (b_kieu == "xem")
                            {
                                BC_KT frm1 = new BC_KT(tDS1, ten_bk + ".rpt", "");
                                frm1.Show();
                            }
                            else
                            {
                                BC_KT frm1 = new BC_KT(tDS1, ten_bk + ".rpt", "1");
                            }
                        }
                        catch (Exception exx)
                        {
                        }

                    }
                }
            }

            else if (ld_nsd.ma_dvi == "990" && mau_in.SelectedIndex == 0)
            {
                #region them dòng trống
                // This uses the same four-per-row scheme for 990 with index 0: padding to a
                // multiple of 4 and blanking padded slots in the last group. quan_nhan is also
                // cleared in blanked slots.
                int sochan4 = dtIn.Rows.Count % 4;
                if (sochan4 == 3)
                {
                    DataRow dr = dtIn.Rows[dtIn.Rows.Count - 1];
                    dtIn.Rows.Add(dr.ItemArray);
                }
                if (sochan4 == 2)
                {
                    DataRow dr = dtIn.Rows[dtIn.Rows.Count - 1];
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                }
                if (sochan4 == 1)
                {
                    DataRow dr = dtIn.Rows[dtIn.Rows.Count - 1];
                    dr["so_hieu"] = " ";
                    dr["dchi"] = " ";
                    dr["ma_kh"] = " ";
                    dr["loai_bp"] = " ";
                    dr["tinh"] = " ";
                    dr["kluong"] = " ";
                    dr["cod"] = " ";
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                }
                #endregion
                for (int i = 0; i < dtIn.Rows.Count; i++) //từng bưu phẩm
                {
                    try
                    {
                        string so_id = dtIn.Rows[i]["so_id"].ToString();
                        object[] py = { so_id };
                        string pa = "CPN_PHIEU_THU_300";
                        dt1 = dbsql.Fdt_LKE(py, pa);

                        #region nối dòng 2
                        if (i + 1 < dtIn.Rows.Count)
                        {
                            string so_id1 = dtIn.Rows[i + 1]["so_id"].ToString();
                            object[] py1 = { so_id1 };
                            dt2 = dbsql.Fdt_LKE(py1, pa);
                            if (dtIn.Rows.Count == (i + 4) && sochan4 == 1)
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
                                dt2.Rows[0]["quan_nhan"] = "";
                            }
                            for (int z = 0; z < dt2.Columns.Count; z++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[z].ColumnName.ToString(), dt2.Columns[z].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt1, dt2, 0);
                        }
                        #endregion
                        #region nối dòng 3
                        if (i + 2 < dtIn.Rows.Count)
                        {
                            string so_id2 = dtIn.Rows[i + 2]["so_id"].ToString();
                            object[] py2 = { so_id2 };
                            dt3 = dbsql.Fdt_LKE(py2, pa);
                            if (dtIn.Rows.Count == (i + 4) && (sochan4 == 1 || sochan4 == 2))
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
                                dt3.Rows[0]["quan_nhan"] = "";
                            }
                            for (int z = 0; z < dt3.Columns.Count; z++)
                            {
                                bang.P_DOI_TENCOL(ref dt3, dt3.Columns[z].ColumnName.ToString(), dt3.Columns[z].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt1, dt3, 0);
                        }

                        #endregion
                        #region Nối dòng 4
                        if (i + 3 < dtIn.Rows.Count)
                        {
                            string so_id3 = dtIn.Rows[i + 3]["so_id"].ToString();
                            object[] py3 = { so_id3 };
                            dt4 = dbsql.Fdt_LKE(py3, pa);
                            if (dtIn.Rows.Count == (i + 4) && (sochan4 == 3 || sochan4 == 2 || sochan4 == 1))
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
                                dt4.Rows[0]["quan_nhan"] = "";
                            }
                            for (int z = 0; z < dt4.Columns.Count; z++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[z].ColumnName.ToString(), dt4.Columns[z].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt1, dt4, 0);
                        }
                        #endregion
                        // Same step of four as above; a thrown error likewise leaves i unadvanced.
                        i = i + 3;
                        dt1.TableName = "TSO";

                        DataSet tDS1 = new DataSet();
                        tDS1.Tables.Add(dt1.Copy());

                        // For 990 the default is phieu_thu_990, and the PHIEU_THU_2 lookup
                        // replaces it when it returns a row.
                        string ten_bk = "phieu_thu_490";
                        if (ld_nsd.ma_dvi == "490")
                        {
                            ten_bk = "phieu_thu_490";
                        }
                        else if (ld_nsd.ma_dvi == "740")
                        {
                            ten_bk = "phieu_thu_740";
                        }
                        else if (ld_nsd.ma_dvi == "741")
                        {
                            ten_bk = "phieu_thu_741";
                        }
                        else if (ld_nsd.ma_dvi == "743")
                        {
                            ten_bk = "phieu_thu_743";
                        }
                        else if (ld_nsd.ma_dvi == "300" || ld_nsd.ma_dvi == "301")
                        {
                            ten_bk = "phieu_thu_300_2";
                        }
                        else if (ld_nsd.ma_dvi == "990")
                        {
                            ten_bk = "phieu_thu_990";
                        }
                        try
                        {
                            DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            ten_bk = dt_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        if (b_kieu == "xem")
                        {
                            BC_KT frm1 = new BC_KT(tDS1, ten_bk + ".rpt", "");
                            frm1.Show();
                        }
                        else
                        {
                            BC_KT frm1 = new BC_KT(tDS1, ten_bk + ".rpt", "1");
                        }
                    }
                    catch (Exception exx)
                    {
                    }
                }
            }
            else if (ld_nsd.ma_dvi == "990" && mau_in.SelectedIndex == 1)
            {
                #region them dòng trống
                // This puts eight parcels into one report row for 990 with index 1. sochan4 holds
                // the count modulo 8 here, and dtIn is padded to a multiple of 8 by adding 8 minus
                // the remainder copies of the last row. Example: 11 parcels give remainder 3, five
                // copies are added, and the 16 rows make two groups.
                int sochan4 = dtIn.Rows.Count % 8;
                if (sochan4 == 7)
                {
                    DataRow dr = dtIn.Rows[dtIn.Rows.Count - 1];
                    dtIn.Rows.Add(dr.ItemArray);
                }
                if (sochan4 == 6)
                {
                    DataRow dr = dtIn.Rows[dtIn.Rows.Count - 1];
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                }
                if (sochan4 == 5)
                {
                    DataRow dr = dtIn.Rows[dtIn.Rows.Count - 1];
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                }
                if (sochan4 == 4)
                {
                    DataRow dr = dtIn.Rows[dtIn.Rows.Count - 1];
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                }
                if (sochan4 == 3)
                {
                    DataRow dr = dtIn.Rows[dtIn.Rows.Count - 1];
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                }
                if (sochan4 == 2)
                {
                    DataRow dr = dtIn.Rows[dtIn.Rows.Count - 1];
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                }
                // Remainder 1 blanks fields of the last real row in dtIn before copying but keeps
                // so_id, so slot 0 of the last group still fetches and prints the real parcel.
                if (sochan4 == 1)
                {
                    DataRow dr = dtIn.Rows[dtIn.Rows.Count - 1];
                    dr["so_hieu"] = " ";
                    dr["dchi"] = " ";
                    dr["ma_kh"] = " ";
                    dr["loai_bp"] = " ";
                    dr["tinh"] = " ";
                    dr["kluong"] = " ";
                    dr["cod"] = " ";
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                    dtIn.Rows.Add(dr.ItemArray);
                }
                #endregion
                // Each pass fills slots 0 to 7 from rows i to i + 7, and slot k's columns get the
                // suffix _k before being joined onto dt1.
                for (int i = 0; i < dtIn.Rows.Count; i++) //từng bưu phẩm
                {
                    try
                    {
                        string so_id = dtIn.Rows[i]["so_id"].ToString();
                        object[] py = { so_id };
                        string pa = "CPN_PHIEU_THU_300";
                        dt1 = dbsql.Fdt_LKE(py, pa);

                        #region nối dòng 2
                        if (i + 1 < dtIn.Rows.Count)
                        {
                            string so_id1 = dtIn.Rows[i + 1]["so_id"].ToString();
                            object[] py1 = { so_id1 };
                            dt2 = dbsql.Fdt_LKE(py1, pa);
                            // Count == i + 8 marks the last group, because Count is a multiple of
                            // 8, and slot k is blanked when the remainder is at least 1 and at
                            // most k. Example: 11 parcels, last group at i = 8: slots 0 to 2 hold
                            // parcels 9 to 11 and slots 3 to 7 are blanked.
                            if (dtIn.Rows.Count == (i + 8) && sochan4 == 1)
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
                                dt2.Rows[0]["quan_nhan"] = "";
                            }
                            for (int z = 0; z < dt2.Columns.Count; z++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[z].ColumnName.ToString(), dt2.Columns[z].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt1, dt2, 0);
                        }
                        #endregion
                        #region nối dòng 3
                        if (i + 2 < dtIn.Rows.Count)
                        {
                            string so_id2 = dtIn.Rows[i + 2]["so_id"].ToString();
                            object[] py2 = { so_id2 };
                            dt3 = dbsql.Fdt_LKE(py2, pa);
                            if (dtIn.Rows.Count == (i + 8) && (sochan4 == 1 || sochan4 == 2))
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
                                dt3.Rows[0]["quan_nhan"] = "";
                            }
                            for (int z = 0; z < dt3.Columns.Count; z++)
                            {
                                bang.P_DOI_TENCOL(ref dt3, dt3.Columns[z].ColumnName.ToString(), dt3.Columns[z].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt1, dt3, 0);
                        }

                        #endregion
                        #region Nối dòng 4
                        if (i + 3 < dtIn.Rows.Count)
                        {
                            string so_id3 = dtIn.Rows[i + 3]["so_id"].ToString();
                            object[] py3 = { so_id3 };
                            dt4 = dbsql.Fdt_LKE(py3, pa);
                            if (dtIn.Rows.Count == (i + 8) && (sochan4 == 3 || sochan4 == 2 || sochan4 == 1))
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
                                dt4.Rows[0]["quan_nhan"] = "";
                            }
                            for (int z = 0; z < dt4.Columns.Count; z++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[z].ColumnName.ToString(), dt4.Columns[z].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt1, dt4, 0);
                        }
                        #endregion
                        #region Nối dòng 5
                        if (i + 4 < dtIn.Rows.Count)
                        {
                            string so_id3 = dtIn.Rows[i + 4]["so_id"].ToString();
                            object[] py3 = { so_id3 };
                            dt5 = dbsql.Fdt_LKE(py3, pa);
                            if (dtIn.Rows.Count == (i + 8) && (sochan4 == 4 || sochan4 == 3 || sochan4 == 2 || sochan4 == 1))
                            {
                                dt5.Rows[0]["so_hieu"] = " ";
                                dt5.Rows[0]["dchi"] = " ";
                                dt5.Rows[0]["ma_kh"] = " ";
                                dt5.Rows[0]["tinh_nhan"] = " ";
                                dt5.Rows[0]["kluong"] = "0";
                                dt5.Rows[0]["dchi_gui"] = " ";
                                dt5.Rows[0]["barcode"] = "";
                                dt5.Rows[0]["ghi_chu"] = "";
                                dt5.Rows[0]["ngay_ht"] = "";
                                dt5.Rows[0]["cod"] = "0";
                                dt5.Rows[0]["gio_gui"] = "";
                                dt5.Rows[0]["ten_nhan"] = "";
                                dt5.Rows[0]["dthoai_nhan"] = "";
                                dt5.Rows[0]["quan_nhan"] = "";
                            }
                            for (int z = 0; z < dt5.Columns.Count; z++)
                            {
                                bang.P_DOI_TENCOL(ref dt5, dt5.Columns[z].ColumnName.ToString(), dt5.Columns[z].ColumnName.ToString() + "_4");
                            }
                            bang.P_THEM_COL(ref dt1, dt5, 0);
                        }
                        #endregion
                        #region Nối dòng 6
                        if (i + 5 < dtIn.Rows.Count)
                        {
                            string so_id3 = dtIn.Rows[i + 5]["so_id"].ToString();
                            object[] py3 = { so_id3 };
                            dt6 = dbsql.Fdt_LKE(py3, pa);
                            if (dtIn.Rows.Count == (i + 8) && (sochan4 == 5 || sochan4 == 4 || sochan4 == 3 || sochan4 == 2 || sochan4 == 1))
                            {
                                dt6.Rows[0]["so_hieu"] = " ";
                                dt6.Rows[0]["dchi"] = " ";
                                dt6.Rows[0]["ma_kh"] = " ";
                                dt6.Rows[0]["tinh_nhan"] = " ";
                                dt6.Rows[0]["kluong"] = "0";
                                dt6.Rows[0]["dchi_gui"] = " ";
                                dt6.Rows[0]["barcode"] = "";
                                dt6.Rows[0]["ghi_chu"] = "";
                                dt6.Rows[0]["ngay_ht"] = "";
                                dt6.Rows[0]["cod"] = "0";
                                dt6.Rows[0]["gio_gui"] = "";
                                dt6.Rows[0]["ten_nhan"] = "";
                                dt6.Rows[0]["dthoai_nhan"] = "";
                                dt6.Rows[0]["quan_nhan"] = "";
                            }
                            for (int z = 0; z < dt6.Columns.Count; z++)
                            {
                                bang.P_DOI_TENCOL(ref dt6, dt6.Columns[z].ColumnName.ToString(), dt6.Columns[z].ColumnName.ToString() + "_5");
                            }
                            bang.P_THEM_COL(ref dt1, dt6, 0);
                        }
                        #endregion
                        #region Nối dòng 7
                        if (i + 6 < dtIn.Rows.Count)
                        {
                            string so_id3 = dtIn.Rows[i + 6]["so_id"].ToString();
                            object[] py3 = { so_id3 };
                            dt7 = dbsql.Fdt_LKE(py3, pa);
                            if (dtIn.Rows.Count == (i + 8) && (sochan4 == 6 || sochan4 == 5 || sochan4 == 4 || sochan4 == 3 || sochan4 == 2 || sochan4 == 1))
                            {
                                dt7.Rows[0]["so_hieu"] = " ";
                                dt7.Rows[0]["dchi"] = " ";
                                dt7.Rows[0]["ma_kh"] = " ";
                                dt7.Rows[0]["tinh_nhan"] = " ";
                                dt7.Rows[0]["kluong"] = "0";
                                dt7.Rows[0]["dchi_gui"] = " ";
                                dt7.Rows[0]["barcode"] = "";
                                dt7.Rows[0]["ghi_chu"] = "";
                                dt7.Rows[0]["ngay_ht"] = "";
                                dt7.Rows[0]["cod"] = "0";
                                dt7.Rows[0]["gio_gui"] = "";
                                dt7.Rows[0]["ten_nhan"] = "";
                                dt7.Rows[0]["dthoai_nhan"] = "";
                                dt7.Rows[0]["quan_nhan"] = "";
                            }
                            for (int z = 0; z < dt7.Columns.Count; z++)
                            {
                                bang.P_DOI_TENCOL(ref dt7, dt7.Columns[z].ColumnName.ToString(), dt7.Columns[z].ColumnName.ToString() + "_6");
                            }
                            bang.P_THEM_COL(ref dt1, dt7, 0);
                        }
                        #endregion
                        #region Nối dòng 8
                        if (i + 7 < dtIn.Rows.Count)
                        {
                            string so_id3 = dtIn.Rows[i + 7]["so_id"].ToString();
                            object[] py3 = { so_id3 };
                            dt8 = dbsql.Fdt_LKE(py3, pa);
                            if (dtIn.Rows.Count == (i + 8) && (sochan4 == 7 || sochan4 == 6 || sochan4 == 5 || sochan4 == 4 || sochan4 == 3 || sochan4 == 2 || sochan4 == 1))
                            {
                                dt8.Rows[0]["so_hieu"] = " ";
                                dt8.Rows[0]["dchi"] = " ";
                                dt8.Rows[0]["ma_kh"] = " ";
                                dt8.Rows[0]["tinh_nhan"] = " ";
                                dt8.Rows[0]["kluong"] = "0";
                                dt8.Rows[0]["dchi_gui"] = " ";
                                dt8.Rows[0]["barcode"] = "";
                                dt8.Rows[0]["ghi_chu"] = "";
                                dt8.Rows[0]["ngay_ht"] = "";
                                dt8.Rows[0]["cod"] = "0";
                                dt8.Rows[0]["gio_gui"] = "";
                                dt8.Rows[0]["ten_nhan"] = "";
                                dt8.Rows[0]["dthoai_nhan"] = "";
                                dt8.Rows[0]["quan_nhan"] = "";
                            }
                            for (int z = 0; z < dt8.Columns.Count; z++)
                            {
                                bang.P_DOI_TENCOL(ref dt8, dt8.Columns[z].ColumnName.ToString(), dt8.Columns[z].ColumnName.ToString() + "_7");
                            }
                            bang.P_THEM_COL(ref dt1, dt8, 0);
                        }
                        #endregion
                        // Advances by eight together with the loop's i++; a thrown error leaves i
                        // unadvanced, so the next pass starts at i + 1.
                        i = i + 7;
                        dt1.TableName = "TSO";

                        DataSet tDS1 = new DataSet();
                        tDS1.Tables.Add(dt1.Copy());

                        // The default phieu_thu_990 becomes phieu_thu_990_1 for 990, and the
                        // PHIEU_THU_2 lookup may replace it.
                        string ten_bk = "phieu_thu_990";
                        if (ld_nsd.ma_dvi == "990")
                        {
                            ten_bk = "phieu_thu_990_1";
                        }
                        try
                        {
                            DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            ten_bk = dt_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        if (b_kieu == "xem")
                        {
                            BC_KT frm1 = new BC_KT(tDS1, ten_bk + ".rpt", "");
                            frm1.Show();
                        }
                        else
                        {
                            BC_KT frm1 = new BC_KT(tDS1, ten_bk + ".rpt", "1");
                        }
                    }
                    catch (Exception exx)
                    {
                    }
                }
            }
            else if ((ld_nsd.ma_dvi == "990") && mau_in.SelectedIndex == 2)
            {
                // One report per parcel from CPN_PHIEU_THU_300 for 990 with index 2, named
                // phieu_thu_990_2 unless the lookup returns a name.
                for (int i = 0; i < dtIn.Rows.Count; i++) //từng bưu phẩm
                {
                    try
                    {
                        string so_id = dtIn.Rows[i]["so_id"].ToString();
                        object[] py = { so_id };
                        string pa = "CPN_PHIEU_THU_300";
                        dt1 = dbsql.Fdt_LKE(py, pa);
                        dt1.TableName = "TSO";

                        DataSet tDS1 = new DataSet();
                        tDS1.Tables.Add(dt1.Copy());

                        string ten_bk = "phieu_thu_300_4";
                        if (ld_nsd.ma_dvi == "300" || ld_nsd.ma_dvi == "301")
                        {
                            ten_bk = "phieu_thu_300_4";
                        }
                        else if (ld_nsd.ma_dvi == "990")
                        {
                            ten_bk = "phieu_thu_990_2";
                        }

                        try
                        {
                            DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            ten_bk = dt_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }

                        if (b_kieu == "xem")
                        {
                            BC_KT frm1 = new BC_KT(tDS1, ten_bk + ".rpt", "");
                            frm1.Show();
                        }
                        else
                        {
                            BC_KT frm1 = new BC_KT(tDS1, ten_bk + ".rpt", "1");
                        }
                    }
                    catch (Exception exx)
                    {
                    }
                }
            }
            else
            {
                // Fallback branch: two parcels per report row from CPN_PHIEU_THU. The second
                // parcel's columns get suffix _1, and i is bumped once inside, so each pass
                // consumes two rows together with the loop's i++.
                for (int i = 0; i < dtIn.Rows.Count; i++) //từng bưu phẩm
                {
                    try
                    {
                        string so_id = dtIn.Rows[i]["so_id"].ToString();
                        object[] py = { so_id };
                        string pa = "CPN_PHIEU_THU";
                        dt1 = dbsql.Fdt_LKE(py, pa);

                        #region nối dòng 2
                        if (i + 1 < dtIn.Rows.Count)
                        {
                            string so_id1 = dtIn.Rows[i + 1]["so_id"].ToString();
                            object[] py1 = { so_id1 };
                            dt2 = dbsql.Fdt_LKE(py1, pa);
                            // The loop bound is dt1's column count while dt2's columns are
                            // renamed, so it relies on both CPN_PHIEU_THU results having the same
                            // column set.
                            for (int z = 0; z < dt1.Columns.Count; z++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[z].ColumnName.ToString(), dt2.Columns[z].ColumnName.ToString() + "_1");
                            }
                            i = i + 1;
                            bang.P_THEM_COL(ref dt1, dt2, 0);
                        }
                        else
                        {
                            // When the last parcel has no partner, the same so_id is fetched again
                            // as the second half. Example: 3 parcels give rows (1, 2) and (3, 3).
                            string so_id1 = dtIn.Rows[i]["so_id"].ToString();
                            object[] py1 = { so_id1 };
                            dt2 = dbsql.Fdt_LKE(py1, pa);
                            for (int z = 0; z < dt1.Columns.Count; z++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[z].ColumnName.ToString(), dt2.Columns[z].ColumnName.ToString() + "_1");
                            }
                            i = i + 1;
                            bang.P_THEM_COL(ref dt1, dt2, 0);
                        }
                        #endregion
                        dt1.TableName = "TSO";

                        DataSet tDS1 = new DataSet();
                        tDS1.Tables.Add(dt1.Copy());

                        // The default is phieu_thu_490, swapped per ma_dvi (650 uses
                        // phieu_thu_650_1), and then replaced by the PHIEU_THU_2 lookup when that
                        // returns a row.
                        string ten_bk = "phieu_thu_490";
                        if (ld_nsd.ma_dvi == "490")
                        {
                            ten_bk = "phieu_thu_490";
                        }
                        else if (ld_nsd.ma_dvi == "740")
                        {
                            ten_bk = "phieu_thu_740";
                        }
                        else if (ld_nsd.ma_dvi == "741")
                        {
                            ten_bk = "phieu_thu_741";
                        }
                        else if (ld_nsd.ma_dvi == "743")
                        {
                            ten_bk = "phieu_thu_743";
                        }
                        else if (ld_nsd.ma_dvi == "520")
                        {
                            ten_bk = "phieu_thu_520";
                        }
                        else if (ld_nsd.ma_dvi == "650")
                        {
                            ten_bk = "phieu_thu_650_1";
                        }
                        try
                        {
                            DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            ten_bk = dt_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        if (b_kieu == "xem")
                        {
                            BC_KT frm1 = new BC_KT(tDS1, ten_bk + ".rpt", "");
                            frm1.Show();
                        }
                        else
                        {
                            BC_KT frm1 = new BC_KT(tDS1, ten_bk + ".rpt", "1");
                        }
                    }
                    catch (Exception exx)
                    {
                    }
                }
            }

            // This block runs only in mode X. Each ghep_PDF call receives DSBILL and the output
            // path C:\PDF\bill_ghep.pdf. The calls differ in the page argument ("A4" under b_A5,
            // "A5" under b_A6) and in the last argument.
            if (b_A4 == "C" && b_kieu == "X")
            {

                // b_A5 is set only for 330 and 631. 330 passes "giong" as the last argument and
                // 631 passes "khac".
                if (b_A5 == "C")
                {
                    if (ld_nsd.ma_dvi == "330")
                    {
                        lenh.ghep_PDF(DSBILL, "C:\\PDF\\bill_ghep.pdf", "A4", "giong");
                    }
                    else
                    {
                        lenh.ghep_PDF(DSBILL, "C:\\PDF\\bill_ghep.pdf", "A4", "khac");
                    }
                }

                if (b_A6 == "C")
                {
                    lenh.ghep_PDF(DSBILL, "C:\\PDF\\bill_ghep.pdf", "A5", "khac");
                }

                // b_kieu is "X" throughout this block, so the merged path is given to
                // Process.Start, which opens a file path in the program Windows associates with
                // .pdf.
                if (b_kieu == "X")
                {
                    System.Diagnostics.Process.Start("C:\\PDF\\bill_ghep.pdf");
                }
                else
                {
                    lenh.PrintPDF("C:\\PDF\\bill_ghep.pdf", b_Print);
                }
            }
        }

        #endregion
    }
}
