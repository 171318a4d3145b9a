/*
 * Builds receipt bills for the shipments selected in the gr_lke grid. It sends them to a preview,
 * a printer or PDF files, depending on the mode argument and the user's unit code. The unit code
 * and the mau_in style set three C/K flags, and those pick one of four layouts: a one-shipment or
 * two-shipment path, a four-per-page path, a six-per-page path, or a two-per-page path. Each path
 * fetches shipment data through Cthuvien.dbsql.Fdt_LKE. For multi-shipment pages it renames the
 * later shipments' columns with numeric suffixes and joins them onto one table. In PDF mode the
 * written paths are gathered in lst_file, then merged and opened at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using CrystalDecisions.Shared;
using System.Diagnostics;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : Cthuvien.fnhap
    {
        /// <summary>
        /// b_kieu selects the mode: "xem" opens preview windows, "X" produces PDFs without asking
        /// for a printer, and any other value asks for a printer and prints. Apart from the
        /// empty-selection message, errors inside a shipment or page are caught and skipped
        /// silently, so a failed item simply produces no output.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            // ds_tnsd.ma_dvi is the unit code that drives every flag, branch and report name
            // chosen below.
            Cthuvien.se.se_nsd ds_tnsd = Cthuvien.se.Fse_KTRA();
            // tso receives each page's first shipment and then the renamed columns of the others.
            // tso2, tso3 and tso4 hold the second to fourth shipments of a page before their
            // columns are renamed and joined.
            DataTable tso = new DataTable();
            DataTable tso2 = new DataTable();
            DataTable tso3 = new DataTable();
            DataTable tso4 = new DataTable();
            DataTable tso5 = new DataTable();
            DataTable tso6 = new DataTable();
            // Paths of the PDFs produced in X mode are collected here for the merge at the end of
            // the method.
            List<string> lst_file = new List<string>();
            string s_printer = "";
            // The flags use "C" for on and "K" for off. s_inbill marks PDF mode, s_ghepbill asks
            // for an A4 merge, and s_bg80 asks for an A5 merge and also forces the first layout
            // branch at the big unit test.
            string s_inbill = "K";
            string s_ghepbill = "K";
            string s_bg80 = "K";

            // These four units get the A4 merge flag in every mode. The merge itself still runs
            // only in X mode.
            if (ds_tnsd.ma_dvi == "330" | ds_tnsd.ma_dvi == "631" | ds_tnsd.ma_dvi == "550" | ds_tnsd.ma_dvi == "920")
            {
                s_inbill = "C";
                s_ghepbill = "C";
            }
            // In X mode these units get the A5 merge flag, which also sends units 740, 743 and 930
            // into the first layout branch even though they are in its exclusion list.
            if ((ds_tnsd.ma_dvi == "200" | ds_tnsd.ma_dvi == "743" | ds_tnsd.ma_dvi == "740" | ds_tnsd.ma_dvi == "930") & b_kieu == "X")
            {
                s_inbill = "C";
                s_bg80 = "C";
            }
            // s_inbill is decided here from b_kieu alone, replacing what the two checks above set;
            // only unit 520 changes it afterwards.
            if (b_kieu == "X")
            {
                s_inbill = "C";
            }
            else
            {
                s_inbill = "K";
            }

            // Both preview and print modes show the printer dialog. A cancelled dialog leaves
            // s_printer empty and processing goes on.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult dr = printDialog1.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    s_printer = printDocument1.PrinterSettings.PrinterName;
                }
            }

            // Unit 520 never counts as PDF mode, so the merge-and-open step at the end is skipped
            // for it even with X.
            if (ds_tnsd.ma_dvi == "520")
            {
                s_inbill = "K";
            }

            // dt_ck is shaped from the gr_lke grid and filled by P_THEM_CHON; from here on each of
            // its rows is treated as one selected shipment identified by so_id.
            DataTable dt_ck = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref dt_ck, gr_lke);
            // s_loai is passed as the third argument to BC_KT_printname and compared with "2" for
            // unit 802.
            string s_loai = so_in.Value.ToString();
            // This check comes after the printer dialog, so with nothing selected the user may
            // still be asked for a printer before seeing the message.
            if (dt_ck.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }


            // These style choices set s_bg80 in every mode, not only X. For example, unit 300 with
            // style 0 goes through the first branch, while unit 300 with any other style reaches
            // the four-per-page branch.
            if (ds_tnsd.ma_dvi == "300" & mau_in.SelectedIndex == 0)
                s_bg80 = "C";
            if (ds_tnsd.ma_dvi == "500" & mau_in.SelectedIndex == 1)
                s_bg80 = "C";
            if (ds_tnsd.ma_dvi == "650" & mau_in.SelectedIndex == 0)
                s_bg80 = "C";

            // The same stamp names the subfolder of the paired-path PDFs and the merged file, so
            // one call's files share it; two calls within the same second get the same stamp.
            string times = DateTime.Now.ToString("HHmmss"); //Lúc 13h30p20s, trả về 133020

            // & binds tighter than ||, so this reads as "unit not in the list, or s_bg80 is C".
            // Listed units enter only when s_bg80 is set; otherwise they fall to the four-per-page
            // path (300), the six-per-page path (930 with style 1) or the two-per-page path.
            // Example: unit 740 in X mode has s_bg80 C and comes here, while unit 740 printing
            // normally goes to the last branch.
            if (ds_tnsd.ma_dvi != "490" & ds_tnsd.ma_dvi != "105"  & ds_tnsd.ma_dvi != "491" & ds_tnsd.ma_dvi != "740" & ds_tnsd.ma_dvi != "741"
                    & ds_tnsd.ma_dvi != "743" & ds_tnsd.ma_dvi != "300" & ds_tnsd.ma_dvi != "930" & ds_tnsd.ma_dvi != "520" & ds_tnsd.ma_dvi != "650" & ds_tnsd.ma_dvi != "700" & ds_tnsd.ma_dvi != "710" & ds_tnsd.ma_dvi != "950" || s_bg80 == "C")
            {
                #region bill ghep
                // Paired PDF path: in X mode these units put two shipments on each PDF page, and
                // each PDF is named in a subfolder named after times.
                if ((ds_tnsd.ma_dvi == "200" | ds_tnsd.ma_dvi == "330" | ds_tnsd.ma_dvi == "743" | ds_tnsd.ma_dvi == "740" | ds_tnsd.ma_dvi == "930" | ds_tnsd.ma_dvi == "550" | ds_tnsd.ma_dvi == "920") & b_kieu == "X")
                {
                    // The query gets a copy of dt_ck passed through P_BO_COT with so_id, so dt_ck
                    // keeps its so_id column for the per-shipment reads below.
                    DataTable in1 = dt_ck.Copy();
                    Cthuvien.bang.P_BO_COT(ref in1, new string[] { "so_id" }, 1);
                    in1.TableName = "bp";
                    string xml = Cthuvien.bang.bang_xml(in1); //chuyển bảng thành xml
                    object[] arrsql_ds = new object[] { xml };
                    string sql_ds = "CPN_PHIEU_THU_DS";
                    // dt_tong row b supplies the pair's so_hieu, so this relies on the procedure
                    // returning rows in the same order and count as dt_ck.
                    DataTable dt_tong = Cthuvien.dbsql.Fdt_LKE(arrsql_ds, sql_ds);
                    dt_tong.TableName = "TSO";
                    string ten_bc = "phieu_thu"; //default
                    CrystalDecisions.CrystalReports.Engine.ReportDocument re = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // If the lookup throws, including when it returns no rows and Rows[0] fails,
                    // ten_bc keeps the "phieu_thu" default.
                    try
                    {
                        DataTable tso_xem = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        ten_bc = tso_xem.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    // A visible mau_in appends its non-zero index. For example, "phieu_thu" with
                    // style 2 becomes "phieu_thu_2", and the report file used below is then
                    // "phieu_thu_2_ghep.rpt".
                    if (mau_in.Visible)
                    {
                        string id_mau_in = mau_in.SelectedIndex.ToString();
                        if (id_mau_in != "0")
                        {
                            ten_bc = ten_bc + "_" + id_mau_in;
                        }
                    }
                    // Each pass consumes two shipments: b is raised inside the try and again by
                    // the loop. With 3 shipments the passes start at b=0 (shipments 0 and 1) and
                    // b=2 (shipment 2 alone), giving two PDFs.
                    for (int b = 0; b < dt_ck.Rows.Count; b++)
                    {
                        progressBar1.Visible = true;
                        // The maximum comes from dt_tong, while Value takes the even pass starts
                        // 0, 2, 4 and so on.
                        progressBar1.Maximum = dt_tong.Rows.Count;
                        progressBar1.Step = 1;
                        progressBar1.Value = b;
                        try
                        {
                            string id = dt_ck.Rows[b]["so_id"].ToString();
                            object[] arrsql = new object[] { id };
                            string sql = "CPN_PHIEU_THU";
                            tso = Cthuvien.dbsql.Fdt_LKE(arrsql, sql);
                            // The same uppercased so_hieu and times are used in the listed path
                            // and passed to BC_KT_PDF below.
                            string so_hieu = dt_tong.Rows[b]["so_hieu"].ToString().ToUpper();
                            // This repeats the unit set of the branch test, so every pair that
                            // gets this far adds its path under C:\PDF\<times>\.
                            if (ds_tnsd.ma_dvi == "200" | ds_tnsd.ma_dvi == "330" | ds_tnsd.ma_dvi == "743" | ds_tnsd.ma_dvi == "740" | ds_tnsd.ma_dvi == "930" | ds_tnsd.ma_dvi == "550" | ds_tnsd.ma_dvi == "920")
                            {
                                lst_file.Add(@"C:\PDF\" + times + @"\" + ten_bc + "_ghep_" + so_hieu + ".pdf");
                            }

                            // The second shipment's columns get the suffix "_1" and are joined
                            // onto tso, so one row carries both halves of the page. The rename
                            // loop counts tso's columns, which relies on both tables coming from
                            // the same procedure with the same column count.
                            if (b + 1 < dt_ck.Rows.Count)
                            {
                                string id1 = dt_ck.Rows[b + 1]["so_id"].ToString();
                                object[] arrsql1 = new object[] { id1 };
                                string sql1 = "CPN_PHIEU_THU";
                                tso2 = Cthuvien.dbsql.Fdt_LKE(arrsql1, sql1);
                                for (int j = 0; j < tso.Columns.Count; j++)
                                {
                                    Cthuvien.bang.P_DOI_TENCOL(ref tso2, tso2.Columns[j].ColumnName.ToString(), tso2.Columns[j].ColumnName.ToString() + "_1");
                                }
                                // This b++ consumes the second shipment; the loop's own increment
                                // then moves to the next pair.
                                b++;
                                Cthuvien.bang.P_THEM_COL(ref tso, tso2, 0);
                            }
                            else
                            {
                                // An odd last shipment is fetched again and joined as its own
                                // partner, so the last page shows it twice. With 3 shipments, the
                                // second PDF holds shipment 2 in both halves.
                                string id1 = dt_ck.Rows[b]["so_id"].ToString();
                                object[] arrsql1 = new object[] { id1 };
                                string sql1 = "CPN_PHIEU_THU";
                                tso2 = Cthuvien.dbsql.Fdt_LKE(arrsql1, sql1);
                                for (int j = 0; j < tso.Columns.Count; j++)
                                {
                                    Cthuvien.bang.P_DOI_TENCOL(ref tso2, tso2.Columns[j].ColumnName.ToString(), tso2.Columns[j].ColumnName.ToString() + "_1");
                                }
                                b++;
                                Cthuvien.bang.P_THEM_COL(ref tso, tso2, 0);
                            }
                            string barcode = "";
                            string so_hieu_tem = "";
                            // Both halves get a Code 128 string from their uppercased so_hieu. tso
                            // must already have barcode and barcode_1 columns from the procedure,
                            // because none are added here.
                            for (int i = 0; i < tso.Rows.Count; i++)
                            {
                                so_hieu_tem = tso.Rows[i]["so_hieu"].ToString().ToUpper();
                                barcode = GetCode128B(so_hieu_tem); //tao barcode cho noi nhan
                                tso.Rows[i]["barcode"] = barcode;
                                so_hieu_tem = tso.Rows[i]["so_hieu_1"].ToString().ToUpper();
                                barcode = GetCode128B(so_hieu_tem); //tao barcode cho noi xen
                                tso.Rows[i]["barcode_1"] = barcode;
                            }
                            // Every path names its table TSO before handing it to a report class.
                            tso.TableName = "TSO";
                            DataSet d_tong = new DataSet();
                            d_tong.Tables.Add(tso.Copy());
                            if (b_kieu == "xem")
                            {
                                BC_KT k = new BC_KT(d_tong, ten_bc + ".rpt", "");
                                k.Show();
                            }
                            else
                            {
                                // s_printer is empty here because X mode skips the dialog. re is
                                // created once before the loop and passed by ref to the call for
                                // every pair.
                                BC_KT_PDF kt = new BC_KT_PDF(d_tong, ten_bc + "_ghep.rpt", "1000", s_printer, so_hieu, ref re, times);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    // The bar is hidden and reset once all pairs are processed.
                    progressBar1.Visible = false;
                    progressBar1.Value = 0;
                    
                }
                else
                {
                    // Per-shipment path: one report or PDF for each selected shipment, with i
                    // advanced once per pass.
                    int i = 0;
                    while (i < dt_ck.Rows.Count) //bill đơn
                    {
                        try
                        {
                            // so_hieu is taken from the grid table as is, not uppercased, and used
                            // in the PDF file names below.
                            string so_hieu = dt_ck.Rows[i]["so_hieu"].ToString();
                            string id = dt_ck.Rows[i]["so_id"].ToString();

                            object[] arrsql = new object[] { id };
                            string sql = "CPN_PHIEU_THU";
                            tso = Cthuvien.dbsql.Fdt_LKE(arrsql, sql);
                            tso.TableName = "TSO";
                            // For unit 682, row 0's tien_chu is passed through Fs_SO_CHU with
                            // "VND" and "đồng", and the result overwrites the same field.
                            if (ds_tnsd.ma_dvi=="682")
                            {
                                tso.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", tso.Rows[0]["tien_chu"].ToString(),"đồng"); 
                            }
                            DataSet d_tong = new DataSet();
                            // For unit 540 with style 1, the invoice comes from gr_lke's active
                            // row, not from row i, so every shipment in the run gets the active
                            // row's invoice table. It is added only when it has rows, and errors
                            // are ignored.
                            if (ds_tnsd.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                            {
                                try
                                {
                                    string id1 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] arrsql1 = new object[] { id1 };
                                    DataTable tso1 = Cthuvien.dbsql.Fdt_LKE(arrsql1, "CPN_INVOICE");
                                    if (tso1.Rows.Count > 0)
                                    {
                                        d_tong.Tables.Add(tso1.Copy());
                                    }
                                }
                                catch
                                {
                                }

                            }
                            // Unit 450 adds CPN_SK_XEM rows for this shipment ahead of TSO. There
                            // is no inner try here, so a failure skips the whole shipment through
                            // the outer catch.
                            if (ds_tnsd.ma_dvi == "450")
                            {
                                object[] arrsql1 = new object[] { id };
                                DataTable tso1 = Cthuvien.dbsql.Fdt_LKE(arrsql1, "CPN_SK_XEM");
                                d_tong.Tables.Add(tso1.Copy());
                            }
                            // For unit 631 with style 2, so_hieu is replaced by phong and the
                            // barcode becomes phong wrapped in asterisks. This happens before the
                            // copy below, so the report sees the change.
                            if (ds_tnsd.ma_dvi == "631")
                            {
                                string id_mau_in = mau_in.SelectedIndex.ToString();
                                if (id_mau_in == "2")
                                {
                                    tso.Rows[0]["so_hieu"] = tso.Rows[0]["phong"].ToString();
                                    tso.Rows[0]["barcode"] = @"*" + tso.Rows[0]["phong"].ToString() + @"*";
                                }
                            }
                            // d_tong gets a copy, so later writes to tso do not reach it. Optional
                            // tables come first and TSO comes last.
                            d_tong.Tables.Add(tso.Copy());

                            string ten_bc = "phieu_thu"; //default
                            // If the lookup fails or returns no rows, ten_bc stays "phieu_thu".
                            try
                            {
                                DataTable tso_xem = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                ten_bc = tso_xem.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }

                            // The style suffix is added only when CPN_LOAI_TIEU_DE returns more
                            // than one row. For example, style 1 gives "phieu_thu_1", while zero
                            // or one row leaves the name unchanged whatever the style.
                            object[] arrsql2 = new object[] { "phieu_thu" };
                            DataTable dtsql2 = new DataTable();
                            dtsql2 = Cthuvien.dbsql.Fdt_LKE(arrsql2, "CPN_LOAI_TIEU_DE");
                            if (dtsql2.Rows.Count > 1)
                            {
                                string id_mau_in = mau_in.SelectedIndex.ToString();
                                if (id_mau_in != "0")
                                {
                                    ten_bc = ten_bc + "_" + id_mau_in;
                                }
                            }
                            if (ds_tnsd.ma_dvi == "631")
                            {
                                string id_mau_in = mau_in.SelectedIndex.ToString();
                                if (id_mau_in == "2")
                                {
                                    tso.Rows[0]["so_hieu"] = tso.Rows[0]["phong"].ToString();
                                    tso.Rows[0]["barcode"] = @"*" + tso.Rows[0]["phong"].ToString() + @"*";
                                }
                                // For unit 631, any non-zero style replaces the name built above,
                                // so styles 1 and 2 share phieu_thu_631_1 and differ only in the
                                // data rewrite done before the copy.
                                if (id_mau_in != "0")
                                {
                                    ten_bc = "phieu_thu_631_1";
                                }
                            }
                            // Units 250 to 255 use a fixed name whatever the lookup and style
                            // gave.
                            if (ds_tnsd.ma_dvi == "250" | ds_tnsd.ma_dvi == "251" | ds_tnsd.ma_dvi == "252" | ds_tnsd.ma_dvi == "253" | ds_tnsd.ma_dvi == "254" | ds_tnsd.ma_dvi == "255")
                            {
                                ten_bc = "phieu_thu_250_1";
                            }

                            // Unit 802 switches layout on the so_in value rather than on mau_in.
                            if (ds_tnsd.ma_dvi == "802" & s_loai == "2")
                            {
                                ten_bc = "phieu_thu_802_1";
                            }


                            // Preview opens a separate BC_KT window for each shipment.
                            if (b_kieu == "xem")
                            {
                                BC_KT k = new BC_KT(d_tong, ten_bc + ".rpt", "");
                                k.Show();
                            }
                            else
                            {
                                // For unit 210, so_kien is the number of CPN_SK_XEM rows for
                                // gr_lke's active row, for example 3 rows gives 3. Tables[0] is
                                // the TSO copy here because the 540 and 450 additions do not
                                // apply. With no rows, an empty so_kien is added only when ten_bc
                                // equals "PHIEU_THU_210_1" exactly (case-sensitive); otherwise the
                                // layout gets no so_kien column.
                                if (ds_tnsd.ma_dvi == "210")
                                {
                                    try
                                    {
                                        string id1 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] arrsql1 = new object[] { id1 };
                                        DataTable tso1 = Cthuvien.dbsql.Fdt_LKE(arrsql1, "CPN_SK_XEM");
                                        if (tso1.Rows.Count > 0)
                                        {
                                            d_tong.Tables[0].Columns.Add("so_kien");
                                            d_tong.Tables[0].Rows[0]["so_kien"] = tso1.Rows.Count;
                                            BC_KT_printname k = new BC_KT_printname(d_tong, ten_bc + ".rpt", s_loai, s_printer);

                                        }
                                        else
                                        {
                                            if (ten_bc == "PHIEU_THU_210_1")
                                            {
                                                d_tong.Tables[0].Columns.Add("so_kien");
                                                d_tong.Tables[0].Rows[0]["so_kien"] = "";
                                            }
                                            BC_KT_printname k = new BC_KT_printname(d_tong, ten_bc + ".rpt", s_loai, s_printer);



                                        }
                                    }
                                    catch { }


                                }
                                else
                                {
                                    // In X mode the path is listed directly under C:\PDF, with no
                                    // times subfolder, and BC_KT_PDF builds the PDF from the plain
                                    // "<ten_bc>.rpt" report.
                                    if (s_inbill == "C" & b_kieu == "X")
                                    {
                                        if (ds_tnsd.ma_dvi == "200" | ds_tnsd.ma_dvi == "330" | ds_tnsd.ma_dvi == "743")
                                        {
                                            lst_file.Add(@"C:\PDF\" + ten_bc + "_ghep_" + so_hieu + ".pdf");
                                        }
                                        else
                                        {
                                            lst_file.Add(@"C:\PDF\" + ten_bc + "_" + so_hieu + ".pdf");
                                        }

                                        if (ds_tnsd.ma_dvi == "330" | ds_tnsd.ma_dvi == "200"| ds_tnsd.ma_dvi == "743")
                                        {
                                            BC_KT_PDF k = new BC_KT_PDF(d_tong, ten_bc + "_ghep.rpt", "1000", s_printer, so_hieu);
                                        }
                                        else
                                        {
                                            BC_KT_PDF k = new BC_KT_PDF(d_tong, ten_bc + ".rpt", "1000", s_printer, so_hieu);
                                        }

                                    }
                                    else
                                    {
                                        // Any other mode except xem and X prints through
                                        // BC_KT_printname, passing the so_in value and the printer
                                        // chosen in the dialog.
                                        BC_KT_printname k = new BC_KT_printname(d_tong, ten_bc + ".rpt", s_loai, s_printer);

                                    }

                                }


                            }





                        }
                        catch (Exception ex)
                        {
                        }
                        // i is advanced outside the try, so a failed shipment does not stop the
                        // loop.
                        i++;
                    }

                }
                #endregion
            }
            else if (ds_tnsd.ma_dvi == "300")
            {
                #region bill GH300
                // This path is reached by unit 300 when the style is not 0. It pads dt_ck to a
                // multiple of 4 by repeating the last row. Example: 5 shipments give mod 1, three
                // copies are added, the table grows to 8 rows and prints on 2 pages.
                int mod = dt_ck.Rows.Count % 4;

                if (mod == 3) //them 1 dong
                {
                    DataRow rownew = dt_ck.Rows[dt_ck.Rows.Count - 1];
                    dt_ck.Rows.Add(rownew.ItemArray);
                }
                if (mod == 2) //them 2 dong
                {
                    DataRow rownew = dt_ck.Rows[dt_ck.Rows.Count - 1];
                    dt_ck.Rows.Add(rownew.ItemArray);
                    dt_ck.Rows.Add(rownew.ItemArray);
                }
                if (mod == 1) //them 3 dong
                {
                    // rownew is the table's own last row, so these writes change the real last
                    // shipment too. so_id is kept, and the loop reads only so_id from dt_ck, so
                    // that shipment is still fetched normally. This code is outside any try, so a
                    // missing column throws out of the method.
                    DataRow rownew = dt_ck.Rows[dt_ck.Rows.Count - 1];
                    rownew["so_hieu"] = " ";
                    rownew["dchi"] = " ";
                    rownew["ma_kh"] = " ";
                    rownew["loai_bp"] = " ";
                    rownew["tinh"] = " ";
                    rownew["kluong"] = " ";
                    rownew["cod"] = " ";
                    dt_ck.Rows.Add(rownew.ItemArray);
                    dt_ck.Rows.Add(rownew.ItemArray);
                    dt_ck.Rows.Add(rownew.ItemArray);
                }

                // Each pass handles four rows: i is raised by 3 after the joins and by 1 at the
                // end.
                int i = 0;
                while (i < dt_ck.Rows.Count)
                {
                    try
                    {
                        string id = dt_ck.Rows[i]["so_id"].ToString();
                        object[] arrsql = new object[] { id };
                        string sql = "CPN_PHIEU_THU_300";
                        tso = Cthuvien.dbsql.Fdt_LKE(arrsql, sql);

                        // Positions 1 to 3 on a page get the suffixes "_1", "_2" and "_3" and are
                        // joined onto the first shipment's table.
                        if (i + 1 < dt_ck.Rows.Count)
                        {
                            string id1 = dt_ck.Rows[i + 1]["so_id"].ToString();
                            object[] arrsql1 = new object[] { id1 };
                            string sql1 = "CPN_PHIEU_THU_300";
                            tso2 = Cthuvien.dbsql.Fdt_LKE(arrsql1, sql1);
                            // Blanking applies only to the last group (Count equals i+4) and only
                            // to the padding slots: mod 1 clears slots 1 to 3, mod 2 slots 2 and
                            // 3, and mod 3 slot 3. With 6 shipments the last group is rows 4 to 7,
                            // and 6 and 7 are cleared. Columns not listed keep the repeated
                            // shipment's values.
                            if (dt_ck.Rows.Count == i + 4 & mod == 1)
                            {
                                tso2.Rows[0]["so_hieu"] = " ";
                                tso2.Rows[0]["dchi"] = " ";
                                tso2.Rows[0]["ma_kh"] = " ";
                                tso2.Rows[0]["tinh_nhan"] = " ";
                                tso2.Rows[0]["kluong"] = "0";
                                tso2.Rows[0]["dchi_gui"] = " ";
                                tso2.Rows[0]["barcode"] = "";
                                tso2.Rows[0]["ghi_chu"] = "";
                                tso2.Rows[0]["ngay_ht"] = "";
                                tso2.Rows[0]["cod"] = "0";
                                tso2.Rows[0]["gio_gui"] = "";
                                tso2.Rows[0]["ten_nhan"] = "";
                                tso2.Rows[0]["dthoai_nhan"] = "";
                            }
                            for (int j = 0; j < tso2.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref tso2, tso2.Columns[j].ColumnName.ToString(), tso2.Columns[j].ColumnName.ToString() + "_1");
                            }
                            Cthuvien.bang.P_THEM_COL(ref tso, tso2, 0);

                        }
                        if (i + 2 < dt_ck.Rows.Count)
                        {
                            string id1 = dt_ck.Rows[i + 2]["so_id"].ToString();
                            object[] arrsql1 = new object[] { id1 };
                            string sql1 = "CPN_PHIEU_THU_300";
                            tso3 = Cthuvien.dbsql.Fdt_LKE(arrsql1, sql1);
                            if (dt_ck.Rows.Count == i + 4 & (mod == 1 || mod == 2))
                            {
                                tso3.Rows[0]["so_hieu"] = " ";
                                tso3.Rows[0]["dchi"] = " ";
                                tso3.Rows[0]["ma_kh"] = " ";
                                tso3.Rows[0]["tinh_nhan"] = " ";
                                tso3.Rows[0]["kluong"] = "0";
                                tso3.Rows[0]["dchi_gui"] = " ";
                                tso3.Rows[0]["barcode"] = "";
                                tso3.Rows[0]["ghi_chu"] = "";
                                tso3.Rows[0]["ngay_ht"] = "";
                                tso3.Rows[0]["cod"] = "0";
                                tso3.Rows[0]["gio_gui"] = "";
                                tso3.Rows[0]["ten_nhan"] = "";
                                tso3.Rows[0]["dthoai_nhan"] = "";
                            }
                            for (int j = 0; j < tso3.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref tso3, tso3.Columns[j].ColumnName.ToString(), tso3.Columns[j].ColumnName.ToString() + "_2");
                            }
                            Cthuvien.bang.P_THEM_COL(ref tso, tso3, 0);
                        }
                        if (i + 3 < dt_ck.Rows.Count)
                        {
                            string id1 = dt_ck.Rows[i + 3]["so_id"].ToString();
                            object[] arrsql1 = new object[] { id1 };
                            string sql1 = "CPN_PHIEU_THU_300";
                            tso4 = Cthuvien.dbsql.Fdt_LKE(arrsql1, sql1);
                            if (dt_ck.Rows.Count == i + 4 & (mod == 3 || mod == 2 || mod == 1))
                            {
                                tso4.Rows[0]["so_hieu"] = " ";
                                tso4.Rows[0]["dchi"] = " ";
                                tso4.Rows[0]["ma_kh"] = " ";
                                tso4.Rows[0]["tinh_nhan"] = " ";
                                tso4.Rows[0]["kluong"] = "0";
                                tso4.Rows[0]["dchi_gui"] = " ";
                                tso4.Rows[0]["barcode"] = "";
                                tso4.Rows[0]["ghi_chu"] = "";
                                tso4.Rows[0]["ngay_ht"] = "";
                                tso4.Rows[0]["cod"] = "0";
                                tso4.Rows[0]["gio_gui"] = "";
                                tso4.Rows[0]["ten_nhan"] = "";
                                tso4.Rows[0]["dthoai_nhan"] = "";
                            }
                            for (int j = 0; j < tso4.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref tso4, tso4.Columns[j].ColumnName.ToString(), tso4.Columns[j].ColumnName.ToString() + "_3");
                            }
                            Cthuvien.bang.P_THEM_COL(ref tso, tso4, 0);
                        }

                        i = i + 3;
                        tso.TableName = "TSO";
                        DataSet d_tong = new DataSet();
                        d_tong.Tables.Add(tso.Copy());

                        // This chain is followed by the PBP_KIEU_BC lookup, which replaces the
                        // name whenever it returns a row, so the chain's choice stands only when
                        // that lookup fails.
                        string ten_bc = "phieu_thu_490"; //default
                        if (ds_tnsd.ma_dvi == "490" || ds_tnsd.ma_dvi == "491")
                        {
                            ten_bc = "phieu_thu_490";

                        }
                        else if (ds_tnsd.ma_dvi == "740")
                            ten_bc = "phieu_thu_740";
                        else if (ds_tnsd.ma_dvi == "741")
                            ten_bc = "phieu_thu_741";
                        else if (ds_tnsd.ma_dvi == "743")
                            ten_bc = "phieu_thu_743";
                        else if (ds_tnsd.ma_dvi == "300")
                            ten_bc = "phieu_thu_300_2";
                        try
                        {
                            DataTable tso_xem = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            ten_bc = tso_xem.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        // Preview shows one window per page. Otherwise a BC_KT is only constructed
                        // with "1" and never shown.
                        if (b_kieu == "xem")
                        {
                            BC_KT k = new BC_KT(d_tong, ten_bc + ".rpt", "");
                            k.Show();
                        }
                        else
                        {
                            BC_KT k = new BC_KT(d_tong, ten_bc + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    i = i + 1;
                }
                #endregion
            }
            else if (ds_tnsd.ma_dvi == "930" & mau_in.SelectedIndex.ToString() == "1")
            {
                #region bill GH930
                DataTable tso4_1 = new DataTable();
                DataTable tso5_1 = new DataTable();
                DataTable tso6_1 = new DataTable();
                int mod = dt_ck.Rows.Count % 6;

                int i = 0;
                while (i < dt_ck.Rows.Count)
                {
                    try
                    {
                        string id = dt_ck.Rows[i]["so_id"].ToString();
                        object[] arrsql = new object[] { id };
                        string sql = "CPN_PHIEU_THU_930";
                        tso = Cthuvien.dbsql.Fdt_LKE(arrsql, sql);

                        // Positions 1 to 5 get the suffixes "_1" to "_5" and are joined onto the
                        // first shipment's table.
                        if (i + 1 < dt_ck.Rows.Count)
                        {
                            string id1 = dt_ck.Rows[i + 1]["so_id"].ToString();
                            object[] arrsql1 = new object[] { id1 };
                            string sql1 = "CPN_PHIEU_THU_930";
                            tso2 = Cthuvien.dbsql.Fdt_LKE(arrsql1, sql1);
                            if (dt_ck.Rows.Count == i + 5 & mod == 1)
                            {
                                tso2.Rows[0]["so_hieu"] = " ";
                                tso2.Rows[0]["ten_kh"] = " ";
                                tso2.Rows[0]["dchi"] = " ";
                                tso2.Rows[0]["barcode"] = "";
                            }

                            for (int j = 0; j < tso2.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref tso2, tso2.Columns[j].ColumnName.ToString(), tso2.Columns[j].ColumnName.ToString() + "_1");
                            }
                            Cthuvien.bang.P_THEM_COL(ref tso, tso2, 0);

                        }
                        if (i + 2 < dt_ck.Rows.Count)
                        {
                            string id1 = dt_ck.Rows[i + 2]["so_id"].ToString();
                            object[] arrsql1 = new object[] { id1 };
                            string sql1 = "CPN_PHIEU_THU_930";
                            tso3 = Cthuvien.dbsql.Fdt_LKE(arrsql1, sql1);
                            if (dt_ck.Rows.Count == i + 5 & (mod == 1 || mod == 2))
                            {
                                tso3.Rows[0]["so_hieu"] = " ";
                                tso3.Rows[0]["ten_kh"] = " ";
                                tso3.Rows[0]["dchi"] = " ";
                                tso3.Rows[0]["barcode"] = "";
                            }
                            for (int j = 0; j < tso3.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref tso3, tso3.Columns[j].ColumnName.ToString(), tso3.Columns[j].ColumnName.ToString() + "_2");
                            }
                            Cthuvien.bang.P_THEM_COL(ref tso, tso3, 0);
                        }
                        if (i + 3 < dt_ck.Rows.Count)
                        {
                            string id1 = dt_ck.Rows[i + 3]["so_id"].ToString();
                            object[] arrsql1 = new object[] { id1 };
                            string sql1 = "CPN_PHIEU_THU_930";
                            tso4 = Cthuvien.dbsql.Fdt_LKE(arrsql1, sql1);
                            if (dt_ck.Rows.Count == i + 5 & (mod == 3 || mod == 2 || mod == 1))
                            {
                                tso4.Rows[0]["so_hieu"] = " ";
                                tso4.Rows[0]["ten_kh"] = " ";
                                tso4.Rows[0]["dchi"] = " ";
                                tso4.Rows[0]["barcode"] = "";
                            }
                            for (int j = 0; j < tso4.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref tso4, tso4.Columns[j].ColumnName.ToString(), tso4.Columns[j].ColumnName.ToString() + "_3");
                            }
                            Cthuvien.bang.P_THEM_COL(ref tso, tso4, 0);
                        }
                        if (i + 4 < dt_ck.Rows.Count)
                        {
                            string id1 = dt_ck.Rows[i + 4]["so_id"].ToString();
                            object[] arrsql1 = new object[] { id1 };
                            string sql1 = "CPN_PHIEU_THU_930";
                            tso4_1 = Cthuvien.dbsql.Fdt_LKE(arrsql1, sql1);
                            if (dt_ck.Rows.Count == i + 5 & (mod == 1 || mod == 2 || mod == 3 || mod == 4))
                            {
                                tso4_1.Rows[0]["so_hieu"] = " ";
                                tso4_1.Rows[0]["ten_kh"] = " ";
                                tso4_1.Rows[0]["dchi"] = " ";
                                tso4_1.Rows[0]["barcode"] = "";
                            }
                            for (int j = 0; j < tso4_1.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref tso4_1, tso4_1.Columns[j].ColumnName.ToString(), tso4_1.Columns[j].ColumnName.ToString() + "_4");
                            }
                            Cthuvien.bang.P_THEM_COL(ref tso, tso4_1, 0);
                        }
                        if (i + 5 < dt_ck.Rows.Count)
                        {
                            string id1 = dt_ck.Rows[i + 5]["so_id"].ToString();
                            object[] arrsql1 = new object[] { id1 };
                            string sql1 = "CPN_PHIEU_THU_930";
                            tso5_1 = Cthuvien.dbsql.Fdt_LKE(arrsql1, sql1);
                            if (dt_ck.Rows.Count == i + 5 & (mod == 1 || mod == 2 || mod == 3 || mod == 4 || mod == 5))
                            {
                                tso5_1.Rows[0]["so_hieu"] = " ";
                                tso5_1.Rows[0]["ten_kh"] = " ";
                                tso5_1.Rows[0]["dchi"] = " ";
                                tso5_1.Rows[0]["barcode"] = "";
                            }
                            for (int j = 0; j < tso5_1.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref tso5_1, tso5_1.Columns[j].ColumnName.ToString(), tso5_1.Columns[j].ColumnName.ToString() + "_5");
                            }
                            Cthuvien.bang.P_THEM_COL(ref tso, tso5_1, 0);
                        }
                        // Together with the i++ at the end of the pass, this steps 6 rows per
                        // page.
                        i = i + 5;
                        tso.TableName = "TSO";
                        DataSet d_tong = new DataSet();
                        d_tong.Tables.Add(tso.Copy());
                        // The name is fixed: no lookup and no style suffix apply in this path.
                        string ten_bc = "phieu_thu_930_1";



                        if (b_kieu == "xem")
                        {
                            BC_KT k = new BC_KT(d_tong, ten_bc + ".rpt", "");
                            k.Show();
                        }
                        else
                        {
                            BC_KT k = new BC_KT(d_tong, ten_bc + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    i++;
                }
                #endregion
            }
            else
            {
                
                #region bill cu
                // Two-per-page path, paired the same way as the PDF pairs: i rises twice per pass,
                // and an odd last shipment is joined with itself. Example: 5 shipments print 3
                // pages, and the last one shows shipment 5 twice.
                int i = 0;
                while (i < dt_ck.Rows.Count)
                {
                    try
                    {
                        string id = dt_ck.Rows[i]["so_id"].ToString();
                        object[] arrsql = new object[] { id };
                        string sql = "CPN_PHIEU_THU";
                        tso = Cthuvien.dbsql.Fdt_LKE(arrsql, sql);

                        if (i + 1 < dt_ck.Rows.Count)
                        {
                            string id1 = dt_ck.Rows[i + 1]["so_id"].ToString();
                            object[] arrsql1 = new object[] { id1 };
                            string sql1 = "CPN_PHIEU_THU";
                            tso2 = Cthuvien.dbsql.Fdt_LKE(arrsql1, sql1);
                            for (int j = 0; j < tso.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref tso2, tso2.Columns[j].ColumnName.ToString(), tso2.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i++;
                            Cthuvien.bang.P_THEM_COL(ref tso, tso2, 0);

                        }
                        else
                        {
                            string id1 = dt_ck.Rows[i]["so_id"].ToString();
                            object[] arrsql1 = new object[] { id1 };
                            string sql1 = "CPN_PHIEU_THU";
                            tso2 = Cthuvien.dbsql.Fdt_LKE(arrsql1, sql1);
                            for (int j = 0; j < tso.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref tso2, tso2.Columns[j].ColumnName.ToString(), tso2.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i++;
                            Cthuvien.bang.P_THEM_COL(ref tso, tso2, 0);
                        }
                        tso.TableName = "TSO";
                        DataSet d_tong = new DataSet();
                        d_tong.Tables.Add(tso.Copy());

                        // The unit chain picks a default that the PBP_KIEU_BC lookup below
                        // replaces whenever it returns a row.
                        string ten_bc = "phieu_thu_490"; //default
                        if (ds_tnsd.ma_dvi == "490" || ds_tnsd.ma_dvi == "491")
                        {
                            ten_bc = "phieu_thu_490";

                        }
                        else if (ds_tnsd.ma_dvi == "740")
                            ten_bc = "phieu_thu_740_1";
                        else if (ds_tnsd.ma_dvi == "741")
                            ten_bc = "phieu_thu_741";
                        else if (ds_tnsd.ma_dvi == "743")
                            ten_bc = "phieu_thu_743";
                        else if (ds_tnsd.ma_dvi == "520")
                            ten_bc = "phieu_thu_520";
                        else if (ds_tnsd.ma_dvi == "650")
                            ten_bc = "phieu_thu_650_1";
                        else if (ds_tnsd.ma_dvi == "105")
                            ten_bc = "phieu_thu_105";
                        try
                        {
                            DataTable tso_xem = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            ten_bc = tso_xem.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        // Unit 930 reaches this path outside X mode with any style but 1. A
                        // non-zero style is appended here, and the CPN_LOAI_TIEU_DE step below may
                        // append another suffix after it.
                        if (ds_tnsd.ma_dvi == "930") //có nhiều kiểu bill
                        {
                            string id_mau_in = mau_in.SelectedIndex.ToString();
                            if (id_mau_in != "0")
                            {
                                ten_bc = ten_bc + "_" + id_mau_in;
                            }
                        }
                        if (ds_tnsd.ma_dvi == "430" || ds_tnsd.ma_dvi == "431")
                        {
                            mau_in.Visible = true;
                            mau_in.SelectedIndex = 0;
                            mau_in.Items[0].DisplayText = "Bill thường";
                            mau_in.Items[1].DisplayText = "In cước";
                        }

                        object[] arrsql2 = new object[] { "phieu_thu" };
                        DataTable dtsql2 = new DataTable();
                        dtsql2 = Cthuvien.dbsql.Fdt_LKE(arrsql2, "CPN_LOAI_TIEU_DE");
                        // The same rule as the per-shipment path applies: the suffix is added only
                        // for a non-zero style and only when more than one title row comes back.
                        if (dtsql2.Rows.Count > 1)
                        {
                            string id_mau_in = mau_in.SelectedIndex.ToString();
                            if (id_mau_in != "0")
                            {
                                ten_bc = ten_bc + "_" + id_mau_in;
                            }
                        }
                        // Preview shows one window per page. Otherwise the BC_KT object is only
                        // constructed with "1".
                        if (b_kieu == "xem")
                        {
                            BC_KT k = new BC_KT(d_tong, ten_bc + ".rpt", "");
                            k.Show();
                        }
                        else
                        {
                            BC_KT k = new BC_KT(d_tong, ten_bc + ".rpt", "1");
                        }

                    }
                    catch (Exception ex)
                    {
                    }
                    // The increment is outside the try, so a failing page still moves the loop on.
                    i++;
                }
                #endregion
            }
            // The closing step runs only in X mode with s_inbill C. At most one merge runs,
            // because the units that set s_ghepbill and those that set s_bg80 do not overlap. Both
            // merges write C:\PDF\bill_ghep<times>.pdf from the paths in lst_file.
            if (s_inbill == "C" & b_kieu == "X")
            {
                if (s_ghepbill == "C")
                {
                    // Unit 330 passes "giong" as the last merge argument; the other A4 units pass
                    // "khac".
                    if (ds_tnsd.ma_dvi == "330")
                    {
                        Cthuvien.lenh.ghep_PDF(lst_file, @"C:\PDF\bill_ghep" + times + ".pdf", "A4", "giong");
                    }
                    else
                    {
                        Cthuvien.lenh.ghep_PDF(lst_file, @"C:\PDF\bill_ghep" + times + ".pdf", "A4", "khac");
                    }

                }
                if (s_bg80 == "C")
                {
                    // The A5 merge passes "khac" whatever the unit.
                    Cthuvien.lenh.ghep_PDF(lst_file, @"C:\PDF\bill_ghep" + times + ".pdf", "A5", "khac");
                }
                if (b_kieu == "X")
                {
                    // The merged path is opened through the shell, using the program Windows
                    // associates with .pdf files.
                    Process.Start(@"C:\PDF\bill_ghep" + times + ".pdf");
                }
                else
                {
                    Cthuvien.lenh.PrintPDF(@"C:\PDF\bill_ghep" + times + ".pdf", s_printer);
                }
                

            }
        }
    }
}
