/*
 * Builds receipt slips for the parcels chosen in the gr_lke grid. Each method picks a
 * stored-procedure query, a Crystal Reports template name and an output route from three inputs:
 * the session's ma_dvi code, the mau_in template index and the b_kieu mode. With b_kieu "xem" each
 * slip opens in a BC_KT preview form; "X" renders slips through BC_KT_PDF into files under
 * C:\PDF\, then merges and opens them; any other value goes to the print constructors.
 * bill_a5_ttiep handles the whole selection, putting one, two or four slips on each report
 * depending on the branch. bill_ghep always joins rows in pairs, and bill_a5 handles only the
 * single grid row found by grid2.Fi_TIM_ROW.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;
using Cthuvien;
using Newtonsoft.Json;
using System.Drawing.Printing;
using System.Drawing.Text;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620 : Cthuvien.fnhap
    {
        #region In bill khong ghep
        /// <summary>
        /// Handles every selected row; b_kieu chooses preview ("xem"), PDF files merged at the end
        /// ("X") or printing (anything else). The method never returns early: an empty selection
        /// only shows a message. Errors inside the per-parcel try blocks are swallowed, so the
        /// remaining parcels still go out.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            // ttin.ma_dvi is compared against fixed codes throughout this method to pick queries,
            // templates, layouts and merge options.
            se.se_nsd ttin = se.Fse_KTRA();
            DataTable dt = new DataTable();
            DataTable dt_1 = new DataTable();
            DataTable dt_nay = new DataTable();
            DataTable dt_qua = new DataTable();
            List<string> pdf_ghep = new List<string>();
            string bien_in = "";
            // Flags use "C" for on and "K" for off. b_mang marks the PDF route and b_hoa asks for
            // an A4 merge. b_50 asks for an A5 merge and also forces the one-slip-per-report
            // layout at the layout check below.
            string b_mang = "K", b_hoa = "K", b_50 = "K";
            // 330 and 631 turn on the A4 merge flag b_hoa; the b_mang value set here does not
            // survive the assignment a few steps below.
            if (ttin.ma_dvi == "330" || ttin.ma_dvi == "631")
            {
                b_mang = "C"; b_hoa = "C";

            }
            // In PDF mode, 200, 743 and 740 turn on b_50, which both sends them to the single-slip
            // part and selects the A5 merge.
            if ((ttin.ma_dvi == "200" || ttin.ma_dvi == "743" || ttin.ma_dvi == "740") && b_kieu == "X")
            {
                b_mang = "C";
                b_50 = "C";
            }
            // This replaces any earlier b_mang value: b_mang ends up "C" exactly when b_kieu is
            // "X", whatever the branch. Only b_hoa and b_50 from the checks above carry forward.
            if (b_kieu == "X") { b_mang = "C"; } else { b_mang = "K"; }
            // The PDF route asks for no printer, and branch 990 in preview mode skips the dialog
            // too. If the dialog is cancelled, bien_in stays empty and the method still carries
            // on.
            if (b_kieu != "X")
            {
                if (ttin.ma_dvi == "990" & b_kieu == "xem") { }
                else
                {
                    printDialog1.Document = printDocument1;
                    DialogResult result = printDialog1.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        bien_in = printDocument1.PrinterSettings.PrinterName;
                    }
                }
            }
            // lke_in holds the rows taken from gr_lke by these grid2 helpers; the loops below read
            // so_id (and so_hieu) from it by position.
            DataTable lke_in = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref lke_in, gr_lke);
            // name_printer is the text of the so_in control; in this method it is passed only to
            // BC_KT_printname.
            string name_printer = so_in.Value.ToString();
            // The message does not stop the method; with zero rows the loops below simply run no
            // iterations.
            if (lke_in.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");

            }
            // These three branches switch to the single-slip layout (b_50 "C") only for the named
            // template index; the A5 merge at the end also needs b_kieu "X".
            if (ttin.ma_dvi == "300" && mau_in.SelectedIndex == 0) b_50 = "C";
            if (ttin.ma_dvi == "500" && mau_in.SelectedIndex == 1) b_50 = "C";
            if (ttin.ma_dvi == "650" && mau_in.SelectedIndex == 0) b_50 = "C";
            // && binds tighter than ||, so this reads: branch not among the ten listed codes, or
            // b_50 is "C". Those cases get one slip per report; the listed branches otherwise fall
            // to the multi-slip layouts in the else part. Example: 300 with template index 0 has
            // b_50 "C" and comes here, while 300 with index 2 goes to the else part.
            if (ttin.ma_dvi != "490" && ttin.ma_dvi != "740" && ttin.ma_dvi != "741" && ttin.ma_dvi != "743" && ttin.ma_dvi != "300" && ttin.ma_dvi != "930" && ttin.ma_dvi != "920" && ttin.ma_dvi != "520" && ttin.ma_dvi != "650" && ttin.ma_dvi != "620" || b_50 == "C")
            {
                // Branches 200 and 740 in PDF mode fetch the slip data for the whole selection
                // with one query instead of one query per parcel.
                if ((ttin.ma_dvi == "200" || ttin.ma_dvi == "740") && b_kieu == "X")
                {
                    progressBar1.Visible = false;
                    progressBar1.Maximum = 100;
                    progressBar1.Step = 1;
                    // The selection is copied so that lke_in itself is untouched; the copy goes
                    // through bang.P_BO_COT and is serialized as table "bp" for CPN_PHIEU_THU_DS.
                    DataTable bill_in = lke_in.Copy();
                    bang.P_BO_COT(ref bill_in, new string[] { "so_id" }, 1);
                    bill_in.TableName = "bp";
                    string xml_tam2 = bang.bang_xml(bill_in);
                    object[] pas = new object[] { xml_tam2 };
                    DataTable dt_9990 = dbsql.Fdt_LKE(pas, "CPN_PHIEU_THU_DS");
                    dt_9990.TableName = "TSO";
                    string tenbc7 = "phieu_thu";
                    // If PBP_KIEU_BC returns no rows, reading Rows[0] throws and the catch keeps
                    // the fallback name "phieu_thu"; the same pattern repeats for every template
                    // lookup in this file.
                    try
                    {
                        DataTable pk = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        tenbc7 = pk.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    // dt_9990 rows are taken by position, and row i is paired with lke_in row i.
                    for (int i = 0; i < dt_9990.Rows.Count; i++)
                    {
                        string bill5 = dt_9990.Rows[i]["so_hieu"].ToString();
                        string id5 = lke_in.Rows[i]["so_id"].ToString();
                        // Each slip gets its own one-row table with dt_9990's schema, named TSO as
                        // in the other slip paths, inside a fresh DataSet.
                        dt = dt_9990.Clone();
                        DataRow asDr2 = dt_9990.Rows[i];
                        dt.Rows.Add(asDr2.ItemArray);

                        dt.TableName = "TSO";

                        DataSet ds2 = new DataSet();
                        ds2.Tables.Add(dt.Copy());

                        // Inside this part ma_dvi is 200 or 740, so the "_ghep" file name and
                        // template are the ones taken. The path added to pdf_ghep uses the same
                        // template name and so_hieu handed to BC_KT_PDF, and pdf_ghep is later
                        // passed to lenh.ghep_PDF.
                        if (ttin.ma_dvi == "200" || ttin.ma_dvi == "330" || ttin.ma_dvi == "743" || ttin.ma_dvi == "740")
                        {
                            pdf_ghep.Add(@"C:\PDF\" + tenbc7 + "_ghep_" + bill5 + ".pdf");
                        }
                        else
                        {
                            pdf_ghep.Add(@"C:\PDF\" + tenbc7 + "_" + bill5 + ".pdf");
                        }
                        if (ttin.ma_dvi == "330" || ttin.ma_dvi == "200" || ttin.ma_dvi == "743" || ttin.ma_dvi == "740")
                        {
                            BC_KT_PDF rpt_ghep = new BC_KT_PDF(ds2, tenbc7 + "_ghep.rpt", "1000", bien_in, bill5);
                        }
                        else
                        {
                            BC_KT_PDF rpt = new BC_KT_PDF(ds2, tenbc7 + ".rpt", "1000", bien_in, bill5);
                        }
                    }


                }
                else
                {
                    // One query and one report per parcel. The try around each pass means a parcel
                    // whose data fails to load is skipped silently and the loop moves on to the
                    // next one. Such a failure includes an empty result, where reading Rows[0]
                    // throws.
                    for (int i = 0; i < lke_in.Rows.Count; i++)
                    {
                        try
                        {
                            string bill = lke_in.Rows[i]["so_hieu"].ToString();
                            string id3 = lke_in.Rows[i]["so_id"].ToString();
                            object[] pas = new object[] { id3 };

                            // Only the query changes here, not the template. Branch 990 with
                            // template index 2 reads CPN_PHIEU_THU_990, and so do 991, 994 and 995
                            // with any index other than 0.
                            string tenbc5 = "CPN_PHIEU_THU";
                            if (ttin.ma_dvi == "990" && mau_in.SelectedIndex.ToString() == "2")
                            {
                                tenbc5 = "CPN_PHIEU_THU_990";
                            }
                            if ((ttin.ma_dvi == "991" || ttin.ma_dvi == "994" || ttin.ma_dvi == "995") && mau_in.SelectedIndex.ToString() != "0")
                            {
                                tenbc5 = "CPN_PHIEU_THU_990";
                            }
                            dt = dbsql.Fdt_LKE(pas, tenbc5);
                            dt.TableName = "TSO";
                            // Branch 682 rewrites tien_chu through chuyen.Fs_SO_CHU before the
                            // table is copied into the report data.
                            if (ttin.ma_dvi == "682")
                            {
                                dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                            }
                            // ds2 collects the tables the report receives. For 540 and 450 an
                            // extra table is added before the TSO table, so TSO is not always
                            // Tables[0].
                            DataSet ds2 = new DataSet();
                            if (ttin.ma_dvi == "540" && mau_in.SelectedIndex == 1)
                            {
                                try
                                {
                                    // The invoice id comes from the grid's active row rather than
                                    // from row i, so every slip in the batch gets that row's
                                    // invoice. Any error here only leaves the invoice table out.
                                    string idInv = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] a = new object[] { idInv };
                                    DataTable dt_inv = dbsql.Fdt_LKE(a, "CPN_INVOICE");
                                    if (dt_inv.Rows.Count > 0)
                                    {
                                        ds2.Tables.Add(dt_inv.Copy());
                                    }
                                }
                                catch { }
                            }
                            // Branch 450 adds this parcel's CPN_SK_XEM table. There is no inner
                            // try, so a failure here skips the whole parcel.
                            if (ttin.ma_dvi == "450")
                            {
                                object[] a = new object[] { id3 };
                                DataTable dt_sk = dbsql.Fdt_LKE(a, "CPN_SK_XEM");
                                ds2.Tables.Add(dt_sk.Copy());
                            }
                            // For 631 with template index 2, the slip shows phong in place of
                            // so_hieu, and barcode becomes phong wrapped in asterisks. This runs
                            // before so_hieu is read into b_nay.
                            if(ttin.ma_dvi == "631")
                            {
                                string buuphamin = mau_in.SelectedIndex.ToString();
                                if(buuphamin=="2")
                                {
                                    dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                    dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                }    
                            }    
                            string bill51 = "";
                            string b_nay = dt.Rows[0]["so_hieu"].ToString();
                            // Branches 991, 994 and 995 replace barcode with GetCode128B applied
                            // to so_hieu.
                            if (ttin.ma_dvi == "991" || ttin.ma_dvi == "994" || ttin.ma_dvi == "995")
                            {
                                bill51 = GetCode128B(b_nay);
                                dt.Rows[0]["barcode"] = bill51;
                            }
                            // ds2 receives a copy of dt, so later edits to dt do not reach the
                            // report data.
                            ds2.Tables.Add(dt.Copy());
                            // The name is the PBP_KIEU_BC result or "phieu_thu", with the template
                            // index appended when mau_in is visible and the index is not 0.
                            // Example: the lookup fails and the index is 2, giving "phieu_thu_2",
                            // loaded as "phieu_thu_2.rpt".
                            string tenbc = "phieu_thu";
                            try
                            {
                                DataTable pk = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                tenbc = pk.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            string kieu_in = mau_in.SelectedIndex.ToString();
                            if (mau_in.Visible)
                            {
                                if (kieu_in != "0")
                                {
                                    tenbc = tenbc + "_" + kieu_in;
                                }
                            }
                            // These assignments repeat the ones made before the copy, so they
                            // change only dt; ds2 already carries the same values. For 631 any
                            // non-zero index then fixes the template to phieu_thu_631_1, replacing
                            // the name built above.
                            if (ttin.ma_dvi == "631")
                            {
                                kieu_in = mau_in.SelectedIndex.ToString();
                                if (kieu_in == "2")
                                {
                                    dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                    dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                }
                                if (kieu_in != "0")
                                {
                                    tenbc = "phieu_thu_631_1";

                                }
                            }
                            // Branches 250 to 255 always use phieu_thu_250_1, whatever the lookup
                            // or the index gave.
                            if (ttin.ma_dvi == "250" || ttin.ma_dvi == "251" || ttin.ma_dvi == "252" || ttin.ma_dvi =="253" || ttin.ma_dvi == "254" || ttin.ma_dvi == "255")
                            {
                                tenbc = "phieu_thu_250_1";

                            }
                            // Preview creates and shows a new BC_KT form for each parcel, so a
                            // batch of n parcels opens n windows.
                            if (b_kieu == "xem")
                            {
                                BC_KT frm = new BC_KT(ds2, tenbc + ".rpt", "");
                                frm.Show();
                            }
                            else
                            {
                                // Branch 210 adds a so_kien column holding the count of CPN_SK_XEM
                                // rows for the grid's active row (not row i). No extra table is
                                // added for 210, so Tables[0] is the TSO table. The name check
                                // below is case-sensitive: only a name of exactly
                                // "PHIEU_THU_210_1" gets the empty so_kien column when there are
                                // no rows.
                                if (ttin.ma_dvi == "210")
                                {
                                    try
                                    {
                                        string phieu_g = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();

                                        object[] pasl = new object[] { phieu_g };
                                        DataTable dt_kien2 = dbsql.Fdt_LKE(pasl, "CPN_SK_XEM");
                                        if (dt_kien2.Rows.Count > 0)
                                        {
                                            ds2.Tables[0].Columns.Add("so_kien");
                                            ds2.Tables[0].Rows[0]["so_kien"] = dt_kien2.Rows.Count;
                                            BC_KT_printname frm_ttru = new BC_KT_printname(ds2, tenbc + ".rpt", name_printer, bien_in);

                                        }
                                        else
                                        {
                                            if (tenbc == "PHIEU_THU_210_1")
                                            {
                                                ds2.Tables[0].Columns.Add("so_kien");
                                                ds2.Tables[0].Rows[0]["so_kien"] = "";
                                            }
                                            BC_KT_printname frm_ttru = new BC_KT_printname(ds2, tenbc + ".rpt", name_printer, bien_in);
                                        }

                                    }
                                    catch { }

                                }
                                else
                                {
                                    // PDF route for the other branches. 200, 330 and 743 use the
                                    // "_ghep" template and file name, the rest use the plain ones,
                                    // and each path joins pdf_ghep for the merge at the end.
                                    if (b_mang == "C" && b_kieu == "X")
                                    {
                                        if (ttin.ma_dvi == "200" || ttin.ma_dvi == "330" || ttin.ma_dvi == "743")
                                        {
                                            pdf_ghep.Add(@"C:\PDF\" + tenbc + "_ghep_" + bill + ".pdf");
                                        }
                                        else
                                        {
                                            pdf_ghep.Add(@"C:\PDF\" + tenbc + "_" + bill + ".pdf");
                                        }
                                        if (ttin.ma_dvi == "330" || ttin.ma_dvi == "200" || ttin.ma_dvi == "743")
                                        {
                                            BC_KT_PDF rpt = new BC_KT_PDF(ds2, tenbc + "_ghep.rpt", "1000", bien_in, bill);
                                        }
                                        else
                                        {
                                            BC_KT_PDF rpt = new BC_KT_PDF(ds2, tenbc + ".rpt", "1000", bien_in, bill);
                                        }

                                    }
                                    else
                                    {
                                        // Direct output through BC_KT_printname, with so_in's text
                                        // and the printer picked in the dialog; that printer is
                                        // empty if the dialog was cancelled.
                                        BC_KT_printname frm_ttru = new BC_KT_printname(ds2, tenbc + ".rpt", name_printer, bien_in);

                                    }
                                }

                            }

                        }
                        catch (Exception) { }
                    }
                }
            }
            else
            {
                // These branches with template index 3 produce one slip per report from
                // CPN_PHIEU_THU_300 instead of the multi-slip layouts below.
                if ((ttin.ma_dvi == "300" || ttin.ma_dvi == "990" || ttin.ma_dvi == "620") && mau_in.SelectedIndex == 3)
                {
                    for (int i = 0; i < lke_in.Rows.Count; i++)
                    {
                        try
                        {
                            string id9 = lke_in.Rows[i]["so_id"].ToString();
                            object[] pas = new object[] { id9 };
                            dt = dbsql.Fdt_LKE(pas, "CPN_PHIEU_THU_300");
                            dt.TableName = "TSO";
                            DataSet ds9 = new DataSet();
                            ds9.Tables.Add(dt.Copy());
                            // The default and per-branch names apply only when the PHIEU_THU_2
                            // lookup below fails, because a successful lookup replaces them.
                            string tenbc9 = "phieu_thu_300_4";
                            if (ttin.ma_dvi == "300")
                            {
                                tenbc9 = "phieu_thu_300_4";
                            }
                            else if (ttin.ma_dvi == "990")
                            {
                                tenbc9 = "phieu_thu_990_2";
                            }
                            /******** Lay ten bao cao  */
                            try
                            {
                                DataTable pk = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                tenbc9 = pk.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            if (b_kieu == "xem")
                            {
                                BC_KT frm = new BC_KT(ds9, tenbc9 + ".rpt", "");
                                frm.Show();
                            }
                            else
                            {
                                // Print mode here uses BC_KT with "1" rather than BC_KT_printname,
                                // so neither so_in nor the printer from the dialog is passed.
                                BC_KT rpt9in = new BC_KT(ds9, tenbc9 + ".rpt", "1");
                            }
                        }
                        catch (Exception) { }
                    }
                }
                else
                {
                    // Branch 300 puts four slips on one report. The selection is padded to a
                    // multiple of four by repeating the last row. soLCDoi300 is the remainder
                    // before padding. Example: 6 rows give remainder 2, two copies are added, and
                    // the groups are rows 0–3 and 4–7.
                    if (ttin.ma_dvi == "300")
                    {
                        int soLCDoi300 = lke_in.Rows.Count % 4;
                        if (soLCDoi300 == 3)
                        {
                            DataRow asDr = lke_in.Rows[lke_in.Rows.Count - 1];
                            lke_in.Rows.Add(asDr.ItemArray);
                        }
                        if (soLCDoi300 == 2)
                        {
                            DataRow asDr = lke_in.Rows[lke_in.Rows.Count - 1];
                            lke_in.Rows.Add(asDr.ItemArray);
                            lke_in.Rows.Add(asDr.ItemArray);
                        }
                        // With remainder 1 the last real row itself is blanked in lke_in before it
                        // is copied three times. Its so_id is kept, and slip data are fetched by
                        // so_id, so that parcel's own slip still prints; only the three following
                        // slots are blanked below.
                        if (soLCDoi300 == 1)
                        {
                            DataRow asDr = lke_in.Rows[lke_in.Rows.Count - 1];
                            asDr["so_hieu"] = " ";
                            asDr["dchi"] = " ";
                            asDr["ma_kh"] = " ";
                            asDr["loai_bp"] = " ";
                            asDr["tinh"] = " ";
                            asDr["kluong"] = " ";
                            asDr["cod"] = " ";
                            lke_in.Rows.Add(asDr.ItemArray);
                            lke_in.Rows.Add(asDr.ItemArray);
                            lke_in.Rows.Add(asDr.ItemArray);
                        }
                        for (int i = 0; i < lke_in.Rows.Count; i++)
                        {
                            try
                            {
                                string id9 = lke_in.Rows[i]["so_id"].ToString();
                                object[] pas = new object[] { id9 };
                                dt = dbsql.Fdt_LKE(pas, "CPN_PHIEU_THU_300");
                                // This fills slot 1 of the group. The blanking test is true only
                                // in the last group (Count equals i + 4), and only when this slot
                                // is padding. With remainder 1, slots 1 to 3 are padding; with 2,
                                // slots 2 and 3; with 3, only slot 3.
                                if ((i + 1) < lke_in.Rows.Count)
                                {
                                    string id9_1 = lke_in.Rows[i + 1]["so_id"].ToString();
                                    object[] pas_1 = new object[] { id9_1 };
                                    dt_1 = dbsql.Fdt_LKE(pas_1, "CPN_PHIEU_THU_300");
                                    if(lke_in.Rows.Count==i+4 && soLCDoi300 == 1)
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
                                    // Every column gets the suffix "_1" so the merged row keeps
                                    // the four slips' columns apart: no suffix, then _1, _2 and
                                    // _3. The same is done for _2 and _3 below.
                                    for (int j = 0; j < dt_1.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt_1, dt_1.Columns[j].ColumnName.ToString(), (string)dt_1.Columns[j].ColumnName.ToString() + "_1");
                                    }

                                    bang.P_THEM_COL(ref dt, dt_1, 0);
                                }
                                if ((i + 2) < lke_in.Rows.Count)
                                {
                                    string id9_2 = lke_in.Rows[i + 2]["so_id"].ToString();
                                    object[] pas_2 = new object[] { id9_2 };
                                    dt_nay = dbsql.Fdt_LKE(pas_2, "CPN_PHIEU_THU_300");
                                    if (lke_in.Rows.Count == i + 4 && (soLCDoi300 == 1 || soLCDoi300 == 2))
                                    {
                                        dt_nay.Rows[0]["so_hieu"] = " ";
                                        dt_nay.Rows[0]["dchi"] = " ";
                                        dt_nay.Rows[0]["ma_kh"] = " ";
                                        dt_nay.Rows[0]["tinh_nhan"] = " ";
                                        dt_nay.Rows[0]["kluong"] = "0";
                                        dt_nay.Rows[0]["dchi_gui"] = " ";
                                        dt_nay.Rows[0]["barcode"] = "";
                                        dt_nay.Rows[0]["ghi_chu"] = "";
                                        dt_nay.Rows[0]["ngay_ht"] = "";
                                        dt_nay.Rows[0]["cod"] = "0";
                                        dt_nay.Rows[0]["gio_gui"] = "";
                                        dt_nay.Rows[0]["ten_nhan"] = "";
                                        dt_nay.Rows[0]["dthoai_nhan"] = "";
                                    }
                                    for (int j = 0; j < dt_nay.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt_nay, dt_nay.Columns[j].ColumnName.ToString(), (string)dt_nay.Columns[j].ColumnName.ToString() + "_2");
                                    }

                                    bang.P_THEM_COL(ref dt, dt_nay, 0);
                                }
                                if ((i + 3) < lke_in.Rows.Count)
                                {
                                    string id9_3 = lke_in.Rows[i + 3]["so_id"].ToString();
                                    object[] pas_3 = new object[] { id9_3 };
                                    dt_qua = dbsql.Fdt_LKE(pas_3, "CPN_PHIEU_THU_300");
                                    if (lke_in.Rows.Count == i + 4 && (soLCDoi300 == 3 || soLCDoi300 == 2 || soLCDoi300 == 1 ))
                                    {
                                        dt_qua.Rows[0]["so_hieu"] = " ";
                                        dt_qua.Rows[0]["dchi"] = " ";
                                        dt_qua.Rows[0]["ma_kh"] = " ";
                                        dt_qua.Rows[0]["tinh_nhan"] = " ";
                                        dt_qua.Rows[0]["kluong"] = "0";
                                        dt_qua.Rows[0]["dchi_gui"] = " ";
                                        dt_qua.Rows[0]["barcode"] = "";
                                        dt_qua.Rows[0]["ghi_chu"] = "";
                                        dt_qua.Rows[0]["ngay_ht"] = "";
                                        dt_qua.Rows[0]["cod"] = "0";
                                        dt_qua.Rows[0]["gio_gui"] = "";
                                        dt_qua.Rows[0]["ten_nhan"] = "";
                                        dt_qua.Rows[0]["dthoai_nhan"] = "";

                                    }
                                    for (int j = 0; j < dt_qua.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt_qua, dt_qua.Columns[j].ColumnName.ToString(), (string)dt_qua.Columns[j].ColumnName.ToString() + "_3");
                                    }

                                    bang.P_THEM_COL(ref dt, dt_qua, 0);
                                }
                                // Together with the loop's own i++, each pass moves on by four
                                // rows.
                                i += 3;
                                dt.TableName = "TSO";
                                DataSet ds9 = new DataSet();
                                ds9.Tables.Add(dt.Copy());
                                // Within this block ma_dvi is 300, so the chain below always ends
                                // with phieu_thu_300_2, replacing both the lookup result and the
                                // index suffix.
                                string tenbc9 = "phieu_thu_490";
                                /******** Lay ten bao cao  */
                                try
                                {
                                    DataTable pk = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                    tenbc9 = pk.Rows[0]["ten_bc"].ToString();
                                }
                                catch { }
                                string kieu_in9 = mau_in.SelectedIndex.ToString();
                                if (kieu_in9 == "") { kieu_in9 = "0"; }
                                if (int.Parse(kieu_in9) > 0)
                                {
                                    tenbc9 = tenbc9 + "_" + kieu_in9;
                                }
                                if (ttin.ma_dvi == "490")
                                {
                                    tenbc9 = "phieu_thu_490";
                                }
                                else if (ttin.ma_dvi == "740")
                                {
                                    tenbc9 = "phieu_thu_740";
                                }
                                else if (ttin.ma_dvi == "741")
                                {
                                    tenbc9 = "phieu_thu_741";
                                }
                                else if (ttin.ma_dvi == "743")
                                {
                                    tenbc9 = "phieu_thu_743";
                                }
                                else if (ttin.ma_dvi == "300")
                                {
                                    tenbc9 = "phieu_thu_300_2";
                                }

                                if (b_kieu == "xem")
                                {
                                    BC_KT frm = new BC_KT(ds9, tenbc9 + ".rpt", "");
                                    frm.Show();
                                }
                                else
                                {
                                    BC_KT rpt9in = new BC_KT(ds9, tenbc9 + ".rpt", "1");
                                }
                            }
                            catch (Exception) { }
                        }
                    }
                    else
                    {
                        // The other listed branches put two slips on one report from
                        // CPN_PHIEU_THU; each pass reads rows i and i + 1 and advances i one extra
                        // step. An odd last row is paired with itself. Example: 3 rows give
                        // reports for rows (0,1) and (2,2).
                        for (int i = 0; i < lke_in.Rows.Count; i++)
                        {
                            try
                            {
                                string id9 = lke_in.Rows[i]["so_id"].ToString();
                                object[] pas = new object[] { id9 };
                                dt = dbsql.Fdt_LKE(pas, "CPN_PHIEU_THU");

                                if ((i + 1) < lke_in.Rows.Count)
                                {
                                    string id9_1 = lke_in.Rows[i + 1]["so_id"].ToString();
                                    object[] pas_1 = new object[] { id9_1 };
                                    dt_1 = dbsql.Fdt_LKE(pas_1, "CPN_PHIEU_THU");
                                    // The rename loop counts dt's columns but renames dt_1's; both
                                    // tables come from the same CPN_PHIEU_THU query.
                                    for (int j = 0; j < dt.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt_1, dt_1.Columns[j].ColumnName.ToString(), (string)dt_1.Columns[j].ColumnName.ToString() + "_1");
                                    }
                                    i++;
                                    bang.P_THEM_COL(ref dt, dt_1, 0);
                                }
                                else
                                {
                                    // Last row of an odd selection: the same so_id is read again,
                                    // so the report carries that slip twice, and the i++ then ends
                                    // the loop.
                                    string id9_1 = lke_in.Rows[i]["so_id"].ToString();
                                    object[] pas_1 = new object[] { id9_1 };
                                    dt_1 = dbsql.Fdt_LKE(pas_1, "CPN_PHIEU_THU");
                                    for (int j = 0; j < dt.Columns.Count; j++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt_1, dt_1.Columns[j].ColumnName.ToString(), (string)dt_1.Columns[j].ColumnName.ToString() + "_1");
                                    }
                                    i++;
                                    bang.P_THEM_COL(ref dt, dt_1, 0);
                                }
                                dt.TableName = "TSO";
                                DataSet ds9 = new DataSet();
                                ds9.Tables.Add(dt.Copy());
                                // Here the branch names are set first and the PHIEU_THU_2 lookup
                                // runs after them, so a successful lookup wins. This is the
                                // reverse of the branch-300 block above, where the branch name is
                                // applied last.
                                string tenbc9 = "phieu_thu_490";
                                if (ttin.ma_dvi == "490")
                                {
                                    tenbc9 = "phieu_thu_490";
                                }
                                else if (ttin.ma_dvi == "740")
                                {
                                    tenbc9 = "phieu_thu_740";
                                }
                                else if (ttin.ma_dvi == "741")
                                {
                                    tenbc9 = "phieu_thu_741";
                                }
                                else if (ttin.ma_dvi == "743")
                                {
                                    tenbc9 = "phieu_thu_743";
                                }
                                else if (ttin.ma_dvi == "520")
                                {
                                    tenbc9 = "phieu_thu_520";
                                }
                                else if (ttin.ma_dvi == "650")
                                {
                                    tenbc9 = "phieu_thu_650_1";
                                }
                                /******** Lay ten bao cao  */
                                try
                                {
                                    DataTable pk = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                    tenbc9 = pk.Rows[0]["ten_bc"].ToString();
                                }
                                catch { }
                                if (b_kieu == "xem")
                                {
                                    BC_KT frm = new BC_KT(ds9, tenbc9 + ".rpt", "");
                                    frm.Show();
                                }
                                else
                                {
                                    BC_KT rpt9in = new BC_KT(ds9, tenbc9 + ".rpt", "1");
                                }
                            }
                            catch (Exception) { }
                        }
                    }
                }
            }
            #region xử lý nếu biến mang = C là in mang
            // Merge step for the PDF route. b_hoa is set only for 330 and 631, and b_50 only for
            // other branches, so at most one merge call runs. 330 gets A4 with "giong", 631 gets
            // A4 with "khac", and b_50 cases get A5 with "khac".
            if (b_mang == "C" && b_kieu == "X")
            {
                if (b_hoa == "C")
                {
                    if (ttin.ma_dvi == "330")
                    {
                        lenh.ghep_PDF(pdf_ghep, @"C:\PDF\bill_ghep.pdf", "A4", "giong");
                    }
                    else
                    {
                        lenh.ghep_PDF(pdf_ghep, @"C:\PDF\bill_ghep.pdf", "A4", "khac");
                    }
                }
                if (b_50 == "C")
                {
                    lenh.ghep_PDF(pdf_ghep, @"C:\PDF\bill_ghep.pdf", "A5", "khac");
                }
                // Inside this block b_kieu is always "X", so the merged file is opened with
                // Process.Start. On .NET Framework this hands the path to the shell's associated
                // application.
                if (b_kieu == "X")
                {
                    System.Diagnostics.Process.Start(@"C:\PDF\bill_ghep.pdf");

                }
                else
                {
                    lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", bien_in);

                }
            }
            #endregion
        }
        #endregion
        #region In Bill Ghep
        /// <summary>
        /// Joins the whole selection two slips per report, using the same pairing as the two-up
        /// part of bill_a5_ttiep. The print dialog is shown whatever b_kieu is.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            se.se_nsd ttin = se.Fse_KTRA();
            DataTable dt = new DataTable();
            DataTable dt_1 = new DataTable();

            string bien_in = "";
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                bien_in = printDocument1.PrinterSettings.PrinterName;
            }
            DataTable lke_in = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref lke_in, gr_lke);
            string name_printer = so_in.Value.ToString();
            // As in bill_a5_ttiep, the message does not return; an empty selection just skips the
            // loop.
            if (lke_in.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");

            }
            for (int i = 0; i < lke_in.Rows.Count; i++)
            {
                try
                {

                    string id5 = lke_in.Rows[i]["so_id"].ToString();
                    object[] pas = new object[] { id5 };
                    dt = dbsql.Fdt_LKE(pas, "CPN_PHIEU_THU");
                    // Rows are taken two at a time: row i with row i + 1, or row i twice when it
                    // is the last of an odd count. The i++ in either branch plus the loop's own
                    // step moves on by two.
                    if ((i + 1) < lke_in.Rows.Count)
                    {
                        string id5_1 = lke_in.Rows[i + 1]["so_id"].ToString();
                        object[] pas_1 = new object[] { id5_1 };
                        dt_1 = dbsql.Fdt_LKE(pas_1, "CPN_PHIEU_THU");
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            bang.P_DOI_TENCOL(ref dt_1, dt_1.Columns[j].ColumnName.ToString(), (string)dt_1.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i++;
                        bang.P_THEM_COL(ref dt, dt_1, 0);
                    }
                    else
                    {
                        string id5_1 = lke_in.Rows[i]["so_id"].ToString();
                        object[] pas_1 = new object[] { id5_1 };
                        dt_1 = dbsql.Fdt_LKE(pas_1, "CPN_PHIEU_THU");
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            bang.P_DOI_TENCOL(ref dt_1, dt_1.Columns[j].ColumnName.ToString(), (string)dt_1.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i++;
                        bang.P_THEM_COL(ref dt, dt_1, 0);
                    }
                    dt.TableName = "TSO";
                    DataSet ds5 = new DataSet();
                    ds5.Tables.Add(dt.Copy());
                    // The fallback chain maps 741 and 743 to the same template here, and a
                    // successful PHIEU_THU_2 lookup replaces it either way.
                    string tenbc5 = "phieu_thu_490";
                    if (ttin.ma_dvi == "490")
                    {
                        tenbc5 = "phieu_thu_490";
                    }
                    else if (ttin.ma_dvi == "740")
                    {
                        tenbc5 = "phieu_thu_740";
                    }
                    else if (ttin.ma_dvi == "741" || ttin.ma_dvi == "743")
                    {
                        tenbc5 = "phieu_thu_741";
                    }
                    /******** Lay ten bao cao  */
                    try
                    {
                        DataTable pk = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        tenbc5 = pk.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    // Errors for one pair are swallowed by the catch below, so the loop continues
                    // with the next pair.
                    if (b_kieu == "xem")
                    {
                        BC_KT frm = new BC_KT(ds5, tenbc5 + ".rpt", "");
                        frm.Show();
                    }
                    else
                    {
                        BC_KT rpt5in = new BC_KT(ds5, tenbc5 + ".rpt", "1");
                    }
                }
                catch (Exception) { }
            }
        }
        #endregion
        #region  In bill ko ghep
        /// <summary>
        /// Handles a single slip for the grid row found by grid2.Fi_TIM_ROW; a negative result
        /// means no row, and only the message is shown. Unlike the batch methods, it shows no print
        /// dialog, and in print mode it passes "3" to BC_KT.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataTable dt = new DataTable();
            DataSet ds_ttru = new DataSet();
            // get thong tin
            se.se_nsd ttin = se.Fse_KTRA();
            int dong = grid2.Fi_TIM_ROW(gr_lke);
            if (dong < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {

                // so_id is read from gr_lke directly at index dong, not from a copied table.
                string Id = gr_lke.Rows[dong].Cells["so_id"].Value.ToString();
                object[] pas = new object[] { Id };
                // Query choice: 300 reads CPN_PHIEU_THU_300, 990 and 991 always read
                // CPN_PHIEU_THU_990, and 994 and 995 do so only when the template index is not 0.
                string tenbc = "CPN_PHIEU_THU";
                if (ttin.ma_dvi == "300") tenbc = "CPN_PHIEU_THU_300";
                if (ttin.ma_dvi == "990" || ttin.ma_dvi == "991")
                {
                    tenbc = "CPN_PHIEU_THU_990";
                }
                if ((ttin.ma_dvi == "991" || ttin.ma_dvi == "994" || ttin.ma_dvi == "995") && mau_in.SelectedIndex.ToString() != "0")
                {
                    tenbc = "CPN_PHIEU_THU_990";
                }
                // The query must return at least one row: an empty result throws at Rows[0], and
                // with no catch here the exception leaves this method.
                dt = dbsql.Fdt_LKE(pas, tenbc);
                // Here branch 850 also gets tien_chu rewritten, while the batch method does this
                // for 682 only.
                if (ttin.ma_dvi == "682" || ttin.ma_dvi == "850")
                {
                    dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                dt.TableName = "TSO";
                string bill5 = "";
                string b_nay = dt.Rows[0]["so_hieu"].ToString();
                if (ttin.ma_dvi == "991" || ttin.ma_dvi == "994" || ttin.ma_dvi == "995")
                {
                    bill5 = GetCode128B(b_nay);
                    dt.Rows[0]["barcode"] = bill5;
                }
                ds_ttru.Tables.Add(dt.Copy());
                string tenbc7 = "phieu_thu";
                try
                {
                    DataTable pk = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    tenbc7 = pk.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                // lay ten bao cao mẫu in nếu mẫu thứ 
                string kieu_in = mau_in.SelectedIndex.ToString();
                if (kieu_in == "") { kieu_in = "0"; }
                if (int.Parse(kieu_in) > 0)
                {
                    tenbc7 = tenbc7 + "_" + kieu_in;
                }
                // Branches 250 to 255 and 300 then replace the name entirely; 300 always ends with
                // phieu_thu_300_2.
                if (ttin.ma_dvi == "250" || ttin.ma_dvi == "251" || ttin.ma_dvi == "252" || ttin.ma_dvi == "253" || ttin.ma_dvi == "254" || ttin.ma_dvi == "255")
                {
                    tenbc7 = "phieu_thu_250_1";
                }
                if (ttin.ma_dvi == "300")
                {
                    tenbc7 = "phieu_thu_300_2";
                }
                if (b_kieu == "xem")
                {
                    BC_KT frm = new BC_KT(ds_ttru, tenbc7 + ".rpt", "");
                    frm.Show();
                }
                else
                {
                    BC_KT rpt = new BC_KT(ds_ttru, tenbc7 + ".rpt", "3");
                }

            }
        }
        #endregion
    }
}
