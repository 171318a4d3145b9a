/*
 * Builds report output from .rpt templates for the rows selected in gr_lke, then shows it on
 * screen, prints it, or renders it to PDF files that are merged and opened. It reads the chosen
 * template from mau_in and that template's row in b_dt_in_bill. From kieu_in, b_nsd.ma_dvi, b_kieu
 * and the template index it derives the C/K flags mbg, mbp and mbt, and it asks for a printer
 * unless b_kieu is X. Layouts, picked by b_nsd.ma_dvi and template index: one record per report,
 * three records per table row, or two, four or six records joined side by side in one row through
 * column-name suffixes. Record sets come from dbsql.Fdt_LKE, are wrapped as a DataSet table named
 * TSO and go to BC_KT, BC_KT_PDF or BC_KT_printname, while PDF paths collect in lst_link. When mbg
 * is C and b_kieu is X, lst_link is merged by lenh.ghep_PDF into one file stamped with ngay_ht,
 * and that file is opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Express.snappy;
using CrystalDecisions.CrystalReports.Engine;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : Cthuvien.fnhap
    {
       
    
        /// <summary>
        /// b_kieu selects the mode: X renders PDFs and, when mbg ends as C, merges and opens them;
        /// xem shows reports in BC_KT windows; any other value goes to printing. The print dialog
        /// appears for every value except X, so xem also asks for a printer. Nothing is returned.
        /// Exceptions inside the per-row loops are swallowed and the loop moves on, but a failure
        /// in a BC_KT_PDF call that renders a _ghep report shows a message and leaves the method
        /// before any merge.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            Cthuvien.se.se_nsd b_nsd = new Cthuvien.se.se_nsd();
            // b_nsd.ma_dvi from this call is compared against fixed code lists throughout the
            // method; it decides the flags, the layout branch, the report name and which BC_KT_PDF
            // overload runs.
            b_nsd = Cthuvien.se.Fse_KTRA();
            // ds will hold the selected rows; dt to dt6 are scratch tables shared by the layout
            // branches, with dt holding the first record of a group and dt2 to dt6 the records
            // joined beside it.
            DataTable ds;
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            DataTable dt4 = new DataTable();
            DataTable dt5 = new DataTable();
            DataTable dt6 = new DataTable();
            // The C/K flags are assigned in sequence below, so a later check overrides an earlier
            // one. At the end, mbg C together with b_kieu X enables merging lst_link, mbp C merges
            // it as A4 and mbt C as A5; mbt C also admits the first layout branch in the large
            // condition after vimasu.
            string mbg = "K";
            string mbp = "K";
            string mbt = "K";
            string mby = "K";
            // dvi_in is both the template index parsed from mau_in and the row number read from
            // b_dt_in_bill, so the rows of that table have to line up with the template choices.
            int dvi_in = 0;
            string kieu_xem = "";
            string kieu_in = "";
            string loai_in = "";
            // ma_id_dvi_nhan is read from the code_128 column; the value 1 turns on GetCode128B
            // barcode generation in several branches below, and a failed lookup leaves it at 0.
            string ma_id_dvi_nhan = "0";
            string gui_don_vi = "";
            try
            {
                // Any failure here, such as a null or non-numeric Value, leaves dvi_in at 0, so
                // row 0 of b_dt_in_bill is used.
                dvi_in = int.Parse(mau_in.Value.ToString());
            }
            catch { }
            // If b_dt_in_bill is null, has too few rows for dvi_in or lacks a column, the catch
            // keeps the remaining fields at their defaults; fields assigned before the failing
            // read keep their new values.
            try {
                kieu_xem = b_dt_in_bill.Rows[dvi_in]["kieu_xem"].ToString();
                kieu_in = b_dt_in_bill.Rows[dvi_in]["kieu_in"].ToString();
                loai_in = b_dt_in_bill.Rows[dvi_in]["loai_in"].ToString();
                ma_id_dvi_nhan = b_dt_in_bill.Rows[dvi_in]["code_128"].ToString();
            }
            catch { }
           

            // An empty kieu_in after a failed lookup takes the else path, which gives mbt K and
            // mbp C.
            if (kieu_in == "A5")
            {
                mbt = "C";
                mbp = "K";
            }
            else
            {
                mbt = "K";
                mbp = "C";
            }

            if (kieu_in == "A4" & loai_in == "khac")
            {
                mby = "C";
            }

            // Codes 830 and 831 also match the test after this else-if, so they leave this group
            // of checks with mbg, mbp and mbt all set to C.
            if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" )  //nếu đơn vị in tem, in A5
            {
                mbg = "C";
                mbp = "C";
            }
            else if (b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "130") //in tem
            {
                mbg = "C";
                mbp = "C";
            }
            if (b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831")        //nếu đơn vị in tem 2 tem
            {
                mbg = "C";
                mbt = "C";
            }

            // This step sets mbg from b_kieu alone and replaces what the unit checks above gave
            // it; only the checks after this point can change mbg again. For example, with b_kieu
            // other than X or xem, unit 330 leaves this step with mbg K.
            if (b_kieu == "X" || b_kieu == "xem")
            {
                mbg = "C";
            }
            else
            {
                mbg = "K";
            }

            // For 700 and 710, template index 0 clears both mbg and mbt, and any other index sets
            // mbt C with mbg K; 948 below follows the same rule. With mbg K the final merge block
            // is skipped even in X mode.
            if ((b_nsd.ma_dvi == "700" || b_nsd.ma_dvi == "710") & mau_in.SelectedIndex == 0)
            {
                mbg = "K";
                mbt = "K";
            }
            else if ((b_nsd.ma_dvi == "700" || b_nsd.ma_dvi == "710") & mau_in.SelectedIndex != 0)
            {
                mbg = "K";
                mbt = "C";
            }

            if (b_nsd.ma_dvi == "948" & mau_in.SelectedIndex == 0)
            {
                mbg = "K";
                mbt = "K";
            }
            else if (b_nsd.ma_dvi == "948" & mau_in.SelectedIndex != 0)
            {
                mbg = "K";
                mbt = "C";
            }

            // For 400, 401 and 402 the template index alone decides. Index 1 gives mbg C, mbp K
            // and mbt C, so only the A5 merge runs. Any other index gives mbg C, mbt K and mbp C,
            // so only the A4 merge runs. Because mbg is forced to C here, these units always reach
            // the merge when b_kieu is X.
            if ((b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "402") & mau_in.SelectedIndex == 1)
            { // in 2 tem
                mbg = "C";
                mbp = "K";
                mbt = "C";
            }
            else if ((b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "402") & mau_in.SelectedIndex != 1)
            { // in 1 tem
                mbg = "C";
                mbt = "K";
                mbp = "C";
            }
            // Unit 930 in X mode gets mbg and mbt C, so its PDFs are merged as A5; mbp keeps the
            // value set by the kieu_in check.
            if (b_nsd.ma_dvi == "930" & b_kieu == "X")
            {
                mbg = "C";
                mbt = "C";
            }
            // lst_link gathers one path per PDF in the order the reports are produced;
            // lenh.ghep_PDF at the end takes this list, so the merged file follows the same order.
            List<string> lst_link = new List<string>();
            string tv_may = "";
            // tv_may stays empty if the user cancels the dialog, and processing goes on with that
            // printer name instead of stopping.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                System.Windows.Forms.DialogResult result = printDialog1.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                    tv_may = printDocument1.PrinterSettings.PrinterName;
            }

            // In .NET formatting MM is the month specifier, so HHMMss gives hour, month and
            // seconds; at 14:07:09 on a March day it yields 140309. The same stamp is used in the
            // dated subfolder paths and in the merged file name.
            string ngay_ht = DateTime.Now.ToString("HHMMss");
            // ds is built from gr_lke by the grid2 helpers; every branch below reads so_id from
            // its rows, and the one-report-per-row path also reads so_hieu.
            ds = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref ds, gr_lke);
            // The local so_in hides the so_in control, so this.so_in is needed to read the
            // control. Later code uses only this string, which unit 550 can replace with 1.
            string so_in = so_in = this.so_in.Value.ToString();

            // The method does not return here, so an empty selection runs on with zero rows. The
            // loops then do nothing, and in X mode with mbg C the merge is still called with an
            // empty lst_link.
            if (ds.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }

            // For 300 with template index 0, mbt C sends the run into the first layout branch.
            // With any other index, 300 reaches its own four-per-report branch only if mbt is
            // still K and loai_in is not giong.
            if (b_nsd.ma_dvi == "300" & mau_in.SelectedIndex == 0)
                mbt = "C";

            // For 500, template index 1 leaves only the A5 merge (mbt C, mbp K), and any other
            // index leaves only the A4 merge (mbt K, mbp C). mbg is C in both cases, which
            // overrides the b_kieu step above.
            if (b_nsd.ma_dvi == "500" & mau_in.SelectedIndex == 1)
            {
                mbt = "C";
                mbg = "C";
                mbp = "K";
            }

            if (b_nsd.ma_dvi == "500" & mau_in.SelectedIndex != 1)
            {
                mbt = "K";
                mbg = "C";
                mbp = "C";
            }

            // When vimasu equals b_nsd.ma_dvi, the last inequality in the next condition is false.
            // So with loai_in khac the unit list alone can never admit the first branch; only mbt
            // C can.
            string vimasu = "";
            if (loai_in == "khac")
            {
                  vimasu = b_nsd.ma_dvi;
            }
            

            // The first branch is taken when ma_dvi is outside the listed codes and differs from
            // vimasu, when mbt is C, or when loai_in is giong. Otherwise 300 has its own branch
            // and every other unit falls to the grouped layouts in the final else. Example: unit
            // 740 with mbt K and loai_in khac skips this branch, is not 300, and ends in the
            // two-per-report layout with report phieu_thu_740_1 unless the PBP_KIEU_BC lookup
            // replaces the name.
            if (
                (
                b_nsd.ma_dvi != "490" & b_nsd.ma_dvi != "740" & b_nsd.ma_dvi != "741" & b_nsd.ma_dvi != "300" & b_nsd.ma_dvi != "780" & b_nsd.ma_dvi != "948" & b_nsd.ma_dvi != "700" & b_nsd.ma_dvi != "710" & b_nsd.ma_dvi != vimasu)
                  || mbt == "C" || loai_in == "giong")
            {
                // cr is passed by ref to each BC_KT_PDF call that also takes ngay_ht, and the same
                // instance is reused for every such call in this branch.
                ReportDocument cr = new ReportDocument();
                norrodor m_norrodor = new norrodor();
                string encode_str = "";
                string kieu_bc = "";

                // This sub-branch runs only in X mode, and only for the listed units or when
                // kieu_xem is pdf; other modes, and X mode for other units, fall to the else
                // further down.
                if (
                    (
                    (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "550"
                    || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "130" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "402" || b_nsd.ma_dvi == "500") || kieu_xem == "pdf"
                        ) & b_kieu == "X"
                   )
                {
                    // For 500 with template index 5, three consecutive ds rows are packed into
                    // each dt_t13 row: columns 0-3 hold the first record, 4-7 the next and 8-11
                    // the one after.
                    if (b_nsd.ma_dvi == "500" && mau_in.SelectedIndex.ToString() == "5")
                    {
                        string ma_qrcode = "";
                        DataTable dt_t13 = new DataTable();
                        dt_t13.Columns.Add("nguoinhan");
                        dt_t13.Columns.Add("diachi");
                        dt_t13.Columns.Add("sohieu");
                        dt_t13.Columns.Add("ghichu");
                        dt_t13.Columns.Add("nguoinhan_1");
                        dt_t13.Columns.Add("diachi_1");
                        dt_t13.Columns.Add("sohieu_1");
                        dt_t13.Columns.Add("ghichu_1");
                        dt_t13.Columns.Add("nguoinhan_2");
                        dt_t13.Columns.Add("diachi_2");
                        dt_t13.Columns.Add("sohieu_2");
                        dt_t13.Columns.Add("ghichu_2");

                        int k88 = 0;

                        string vga = "";
                        string vtko = "";

                        string so_id = "";                     
                        // Each record comes from cpn_phieu_thu_tem by so_id, and only row 0 of
                        // each result is read. An exception anywhere in the try skips the i += 2
                        // and k88 steps, so the next iteration starts at the next ds row.
                        string db_proc1 = "cpn_phieu_thu_tem";

                        for (int i = 0; i < ds.Rows.Count; i++)
                        {
                            try
                            {
                                so_id = ds.Rows[i]["so_id"].ToString();
                                object[] p12 = { so_id };
                                dt = dbsql.Fdt_LKE(p12, db_proc1);

                                dt_t13.Rows.Add();
                                dt_t13.Rows[k88][0] = dt.Rows[0]["nguoi_nhan"];
                                dt_t13.Rows[k88][1] = dt.Rows[0]["dchi"];
                                dt_t13.Rows[k88][2] = dt.Rows[0]["so_hieu"];
                                dt_t13.Rows[k88][3] = dt.Rows[0]["ghi_chu"];
                                // When i is the last row, the other two slots are filled with
                                // empty strings, so the report receives blanks for the missing
                                // records.
                                if ((i + 1) < ds.Rows.Count)
                                {
                                    string so_id_1 = ds.Rows[i + 1]["so_id"].ToString();
                                    object[] p13 = { so_id_1 };
                                    DataTable dt_1 = dbsql.Fdt_LKE(p13, db_proc1);
                                    dt_t13.Rows[k88][4] = dt_1.Rows[0]["nguoi_nhan"];
                                    dt_t13.Rows[k88][5] = dt_1.Rows[0]["dchi"];
                                    dt_t13.Rows[k88][6] = dt_1.Rows[0]["so_hieu"];
                                    dt_t13.Rows[k88][7] = dt_1.Rows[0]["ghi_chu"];
                                }
                                else
                                {
                                    dt_t13.Rows[k88][4] = "";
                                    dt_t13.Rows[k88][5] = "";
                                    dt_t13.Rows[k88][6] = "";
                                    dt_t13.Rows[k88][7] = "";
                                    dt_t13.Rows[k88][8] = "";
                                    dt_t13.Rows[k88][8] = "";
                                    dt_t13.Rows[k88][9] = "";
                                    dt_t13.Rows[k88][10] = "";
                                    dt_t13.Rows[k88][11] = "";
                                }
                                if ((i + 2) < ds.Rows.Count)
                                {
                                    string so_id_2 = ds.Rows[i + 2]["so_id"].ToString();
                                    object[] p14 = { so_id_2 };
                                    DataTable dt_12 = dbsql.Fdt_LKE(p14, db_proc1);
                                    dt_t13.Rows[k88][8] = dt_12.Rows[0]["nguoi_nhan"];
                                    dt_t13.Rows[k88][9] = dt_12.Rows[0]["dchi"];
                                    dt_t13.Rows[k88][10] = dt_12.Rows[0]["so_hieu"];
                                    dt_t13.Rows[k88][11] = dt_12.Rows[0]["ghi_chu"];                                    
                                }
                                
                                // With the loop's i++, this moves three rows per dt_t13 row. After
                                // the jump, (i + 1) % 24 == 0 holds once every eight dt_t13 rows:
                                // the groups start at rows 0, 3, …, 21, and after the eighth group
                                // i is 23, and 24 % 24 is 0. With 30 rows, 8 table rows are
                                // flushed there and the last 2 by the block after the loop.
                                i = i + 2;
                                k88 += 1;
                            }
                            catch (Exception ex) { }

                            if ((i + 1) % 24 == 0)
                            {
                                try
                                {
                                    // Each flush copies dt_t13 into a new DataSet as table TSO and
                                    // renders it with phieu_thu_500_5. It then clears dt_t13 and
                                    // resets k88, so the next page starts again at table row 0.
                                    dt_t13.TableName = "TSO";
                                    DataSet ds_t12 = new DataSet();
                                    ds_t12.Tables.Add(dt_t13.Copy());

                                    string report1 = "phieu_thu_500_5";
                                    if (b_kieu == "xem")
                                    {
                                        BC_KT frm2 = new BC_KT(ds_t12, report1 + ".rpt", "");
                                        frm2.Show();

                                    }
                                    else
                                    {
                                        if (mbg == "C" & b_kieu == "X")
                                        {
                                            // The path added to lst_link uses the dated ngay_ht
                                            // folder and a _ghep_ name for the listed units or
                                            // kieu_xem pdf, and the flat C:\PDF name otherwise.
                                            // The same list then selects the BC_KT_PDF call with
                                            // the _ghep report, cr and ngay_ht.
                                            if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" ||
                                                b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" || kieu_xem == "pdf")
                                            {
                                                lst_link.Add("C:\\PDF\\" + ngay_ht + "\\" + report1 + "_ghep_" + ma_qrcode + ".pdf");
                                            }
                                            else
                                            {
                                                lst_link.Add("C:\\PDF\\" + report1 + "_" + ma_qrcode + ".pdf");
                                            }
                                            if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" ||
                                                b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" || kieu_xem == "pdf")
                                            {
                                                try
                                                {
                                                    if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "500")
                                                    {
                                                        BC_KT_PDF frm = new BC_KT_PDF(ds_t12, report1 + "_ghep.rpt", "1000", tv_may, ma_qrcode, ref cr, ngay_ht);
                                                    }
                                                    else
                                                    {
                                                        BC_KT_PDF frm = new BC_KT_PDF(ds_t12, report1 + "_ghep.rpt", "1000", tv_may, ma_qrcode, ref cr, ngay_ht);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    // A failure while rendering shows a message and
                                                    // returns at once, so later pages, the flush after
                                                    // the loop and the final merge are all skipped.
                                                    MessageBox.Show("Lỗi: báo cáo ");
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                BC_KT_PDF fm1 = new BC_KT_PDF(ds_t12, report1 + ".rpt", "1000", tv_may, ma_qrcode);
                                            }
                                        }
                                        else
                                        {
                                            // When mbg is not C, the page goes to BC_KT_printname
                                            // with tv_may and 1 as its third argument instead of
                                            // being rendered to PDF.
                                            BC_KT_printname frm = new BC_KT_printname(ds_t12, report1 + ".rpt", "1", tv_may);
                                        }
                                    }
                                    dt_t13.Rows.Clear();
                                    k88 = 0;
                                }
                                catch (Exception e1x)
                                { }
                            }
                        }
                        // Flushes the rows left after the last full page of eight, with the same
                        // rendering rules as the flush inside the loop.
                        if (dt_t13.Rows.Count > 0)
                        {
                            try
                            {
                                dt_t13.TableName = "TSO";
                                DataSet ds_t12 = new DataSet();
                                ds_t12.Tables.Add(dt_t13.Copy());

                                string report1 = "phieu_thu_500_5";
                                if (b_kieu == "xem")
                                {
                                    BC_KT frm2 = new BC_KT(ds_t12, report1 + ".rpt", "");
                                    frm2.Show();

                                }
                                else
                                {
                                    if (mbg == "C" & b_kieu == "X")
                                    {
                                        if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" ||
                                            b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" || kieu_xem == "pdf")
                                        {
                                            lst_link.Add("C:\\PDF\\" + ngay_ht + "\\" + report1 + "_ghep_" + ma_qrcode + ".pdf");
                                        }
                                        else
                                        {
                                            lst_link.Add("C:\\PDF\\" + report1 + "_" + ma_qrcode + ".pdf");
                                        }
                                        if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" ||
                                            b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" || kieu_xem == "pdf")
                                        {
                                            try
                                            {
                                                if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "500")
                                                {
                                                    BC_KT_PDF frm = new BC_KT_PDF(ds_t12, report1 + "_ghep.rpt", "1000", tv_may, ma_qrcode, ref cr, ngay_ht);
                                                }
                                                else
                                                {
                                                    BC_KT_PDF frm = new BC_KT_PDF(ds_t12, report1 + "_ghep.rpt", "1000", tv_may, ma_qrcode, ref cr, ngay_ht);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                MessageBox.Show("Lỗi: báo cáo ");
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            BC_KT_PDF fm1 = new BC_KT_PDF(ds_t12, report1 + ".rpt", "1000", tv_may, ma_qrcode);
                                        }
                                    }
                                    else
                                    {
                                        BC_KT_printname frm = new BC_KT_printname(ds_t12, report1 + ".rpt", "1", tv_may);
                                    }
                                }
                                dt_t13.Rows.Clear();
                                k88 = 0;
                            }
                            catch (Exception e1x)
                            { }
                        }

                    }
                    else
                    {
                        // This X-mode path fetches all selected rows in one call. ds is copied,
                        // passed to bang.P_BO_COT with the so_id column and argument 1, serialized
                        // by bang.bang_xml as table bp and sent to CPN_PHIEU_THU_DS. The loop
                        // below then renders each row of the result dt_tso1 as its own report.
                        DataTable dt_bp = ds.Copy();
                        bang.P_BO_COT(ref dt_bp, new string[] { "so_id" }, 1);
                        dt_bp.TableName = "bp";
                        string xml_bp = bang.bang_xml(dt_bp);
                        object[] p_ds = { xml_bp };
                        string db_proc_ds = "CPN_PHIEU_THU_DS";
                        DataTable dt_tso1 = dbsql.Fdt_LKE(p_ds, db_proc_ds);
                        dt_tso1.TableName = "TSO";

                        string ma_qrcode = "";
                        string report = "phieu_thu";

                        try
                        {
                            // PBP_KIEU_BC with key PHIEU_THU supplies the report name in ten_bc
                            // and the kind in kieu. If the call or its row 0 fails, report stays
                            // phieu_thu; if only the kieu column is missing, kieu_bc becomes
                            // empty.
                            DataTable dt1 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            report = dt1.Rows[0]["ten_bc"].ToString();
                            try
                            {
                                kieu_bc = dt1.Rows[0]["kieu"].ToString();
                            }
                            catch
                            {
                                kieu_bc = "";
                            }
                        }
                        catch { }
                        // A non-zero template index appends _ and the index to the report name:
                        // ten_bc phieu_thu with index 2 gives phieu_thu_2, and .rpt or _ghep.rpt
                        // is added at the call.
                        if (mau_in.Visible)
                        {
                            int sab = mau_in.SelectedIndex;
                            if (sab != 0)
                            {
                                report = report + "_" + mau_in.SelectedIndex.ToString();
                            }
                        }

                        // The qr_code column exists only when kieu_bc is qrcode; the loop fills it
                        // for each row, and a failed qrcode_cpn call stores an empty string.
                        if (kieu_bc == "qrcode")
                        {
                            dt_tso1.Columns.Add("qr_code");
                        }
                        for (int k = 0; k < dt_tso1.Rows.Count; k++)
                        {
                            // The progress bar is set up again on every iteration. Value is k
                            // before the row is processed, so it reaches at most Count - 1; after
                            // the loop the bar is hidden and reset.
                            progressBar1.Visible = true;
                            progressBar1.Maximum = dt_tso1.Rows.Count;
                            progressBar1.Step = 1;
                            progressBar1.Value = k;
                            // The upper-cased so_hieu is the code used for this row's barcode, its
                            // QR text and its PDF file name.
                            ma_qrcode = dt_tso1.Rows[k]["so_hieu"].ToString().ToUpper();
                            // For units 200 and 550, or a template whose code_128 is 1,
                            // GetCode128B of the code is written into the barcode column of
                            // dt_tso1.
                            if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "550" || ma_id_dvi_nhan == "1")
                            {

                                string barcode_str = "";
                                barcode_str = GetCode128B(ma_qrcode);
                                dt_tso1.Rows[k]["barcode"] = barcode_str;
                            }
                            if (kieu_bc == "qrcode")
                            {
                                try
                                {
                                    encode_str = m_norrodor.qrcode_cpn(b_nsd.ma_dvi, ma_qrcode);
                                }
                                catch
                                {
                                    encode_str = "";
                                }
                                dt_tso1.Rows[k]["qr_code"] = encode_str;
                            }
                            
                            string so_id = "";
                            so_id = ds.Rows[k]["so_id"].ToString();

                            // Clone copies only the schema, so dt receives exactly this one row,
                            // and each report holds a single record under table name TSO.
                            dt = dt_tso1.Clone();
                            DataRow dr = dt_tso1.Rows[k];
                            dt.Rows.Add(dr.ItemArray);
                            dt.TableName = "TSO";

                            DataSet ds1 = new DataSet();
                            ds1.Tables.Add(dt.Copy());

                            // The path and the render call below use separate unit lists; kieu_xem
                            // pdf counts only in the path list here.
                            if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" ||
                                b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "130" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi=="402" || kieu_xem == "pdf")
                            {
                                lst_link.Add("C:\\PDF\\" + ngay_ht + "\\" + report + "_ghep_" + ma_qrcode + ".pdf");
                            }
                            else
                            {
                                lst_link.Add("C:\\PDF\\" + report + "_" + ma_qrcode + ".pdf");
                            }
                            if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" ||
                                b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "130" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi=="401" || b_nsd.ma_dvi=="402")
                            {
                                try
                                {
                                    if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "402")
                                    {
                                        BC_KT_PDF frm = new BC_KT_PDF(ds1, report + "_ghep.rpt", "1000", tv_may, ma_qrcode, ref cr, ngay_ht);
                                    }
                                    else
                                    {
                                        BC_KT_PDF frm = new BC_KT_PDF(ds1, report + "_ghep.rpt", "1000", tv_may, ma_qrcode, ref cr, ngay_ht);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("Lỗi: báo cáo ");
                                    return;
                                }
                            }
                            else
                            {
                                // Units outside the render list use the five-argument BC_KT_PDF,
                                // which receives neither cr nor ngay_ht.
                                BC_KT_PDF fm1 = new BC_KT_PDF(ds1, report + ".rpt", "1000", tv_may, ma_qrcode);
                            }
                        }
                        progressBar1.Visible = false;
                        progressBar1.Value = 0;
                    }

                }
                else
                {
                    // Kiem tra neu in tem kem A5 thi in 2 bill giong nhau
                    if (int.Parse(so_in.ToString()) >= 3 && b_nsd.ma_dvi == "550")
                    {
                        DataTable ds1 = ds;
                        ds1 = ds.Clone();
                        for (int i1 = ds.Rows.Count, ii = 0; ii < i1; ii++)
                        {
                            DataRow dr = ds.Rows[ii];
                            ds1.Rows.Add(dr.ItemArray);
                            ds1.Rows.Add(dr.ItemArray);
                        }
                        ds = ds1;
                        so_in = "1";
                    }

                    // This uses the same three-per-row packing and eight-row pages as the X-mode
                    // branch, for the other modes and units. Here the PDF paths have no ngay_ht
                    // folder, and only 200, 330 and 743 get the _ghep_ name and report.
                    if (b_nsd.ma_dvi == "500" && mau_in.SelectedIndex.ToString() == "5")
                    {
                        DataTable dt_t13 = new DataTable();
                        dt_t13.Columns.Add("nguoinhan");
                        dt_t13.Columns.Add("diachi");
                        dt_t13.Columns.Add("sohieu");
                        dt_t13.Columns.Add("ghichu");
                        dt_t13.Columns.Add("nguoinhan_1");
                        dt_t13.Columns.Add("diachi_1");
                        dt_t13.Columns.Add("sohieu_1");
                        dt_t13.Columns.Add("ghichu_1");
                        dt_t13.Columns.Add("nguoinhan_2");
                        dt_t13.Columns.Add("diachi_2");
                        dt_t13.Columns.Add("sohieu_2");
                        dt_t13.Columns.Add("ghichu_2");

                        int k88 = 0;

                        string vga = "";
                        string vtko = "";

                        string ma_qrcode = "";
                        string so_id = "";
                        string db_proc1 = "cpn_phieu_thu_tem";

                        for (int i = 0; i < ds.Rows.Count; i++)
                        {
                            try
                            {
                                so_id = ds.Rows[i]["so_id"].ToString();
                                object[] p12 = { so_id };
                                dt = dbsql.Fdt_LKE(p12, db_proc1);

                                dt_t13.Rows.Add();
                                dt_t13.Rows[k88][0] = dt.Rows[0]["nguoi_nhan"];
                                dt_t13.Rows[k88][1] = dt.Rows[0]["dchi"];
                                dt_t13.Rows[k88][2] = dt.Rows[0]["so_hieu"];
                                dt_t13.Rows[k88][3] = dt.Rows[0]["ghi_chu"];
                                if ((i + 1) < ds.Rows.Count)
                                {
                                    string so_id_1 = ds.Rows[i + 1]["so_id"].ToString();
                                    object[] p13 = { so_id_1 };
                                    DataTable dt_1 = dbsql.Fdt_LKE(p13, db_proc1);
                                    dt_t13.Rows[k88][4] = dt_1.Rows[0]["nguoi_nhan"];
                                    dt_t13.Rows[k88][5] = dt_1.Rows[0]["dchi"];
                                    dt_t13.Rows[k88][6] = dt_1.Rows[0]["so_hieu"];
                                    dt_t13.Rows[k88][7] = dt_1.Rows[0]["ghi_chu"];
                                }
                                else
                                {
                                    dt_t13.Rows[k88][4] = "";
                                    dt_t13.Rows[k88][5] = "";
                                    dt_t13.Rows[k88][6] = "";
                                    dt_t13.Rows[k88][7] = "";
                                    dt_t13.Rows[k88][8] = "";
                                    dt_t13.Rows[k88][8] = "";
                                    dt_t13.Rows[k88][9] = "";
                                    dt_t13.Rows[k88][10] = "";
                                    dt_t13.Rows[k88][11] = "";
                                }
                                if ((i + 2) < ds.Rows.Count)
                                {
                                    string so_id_2 = ds.Rows[i + 2]["so_id"].ToString();
                                    object[] p14 = { so_id_2 };
                                    DataTable dt_12 = dbsql.Fdt_LKE(p14, db_proc1);
                                    dt_t13.Rows[k88][8] = dt_12.Rows[0]["nguoi_nhan"];
                                    dt_t13.Rows[k88][9] = dt_12.Rows[0]["dchi"];
                                    dt_t13.Rows[k88][10] = dt_12.Rows[0]["so_hieu"];
                                    dt_t13.Rows[k88][11] = dt_12.Rows[0]["ghi_chu"];
                                }

                                i = i + 2;
                                k88 += 1;
                            }
                            catch (Exception ex) { }

                            if ((i + 1) % 24 == 0)
                            {
                                try
                                {
                                    dt_t13.TableName = "TSO";
                                    DataSet ds_t12 = new DataSet();
                                    ds_t12.Tables.Add(dt_t13.Copy());

                                    string report1 = "phieu_thu_500_5";
                                    // In xem mode each page opens in a BC_KT window; in X mode
                                    // with mbg C it is rendered to PDF; otherwise it goes to
                                    // BC_KT_printname with tv_may.
                                    if (b_kieu == "xem")
                                    {
                                        BC_KT frm2 = new BC_KT(ds_t12, report1 + ".rpt", "");
                                        frm2.Show();

                                    }
                                    else
                                    {
                                        if (mbg == "C" & b_kieu == "X")
                                        {
                                            if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743")
                                            {
                                                lst_link.Add("C:\\PDF\\" + report1 + "_ghep_" + ma_qrcode + ".pdf");
                                            }
                                            else
                                            {
                                                lst_link.Add("C:\\PDF\\" + report1 + "_" + ma_qrcode + ".pdf");
                                            }
                                            if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743")
                                            {
                                                BC_KT_PDF mm1 = new BC_KT_PDF(ds_t12, report1 + "_ghep.rpt", "1000", tv_may, ma_qrcode);
                                            }
                                            else
                                            {
                                                BC_KT_PDF fm1 = new BC_KT_PDF(ds_t12, report1 + ".rpt", "1", tv_may, ma_qrcode);
                                            }
                                        }
                                        else
                                        {
                                            BC_KT_printname frm = new BC_KT_printname(ds_t12, report1 + ".rpt", "1", tv_may);
                                        }
                                    }
                                    dt_t13.Rows.Clear();
                                    k88 = 0;
                                }
                                catch (Exception e1x)
                                { }
                            }
                        }

                        if (dt_t13.Rows.Count > 0)
                        {
                            try
                            {
                                dt_t13.TableName = "TSO";
                                DataSet ds_t12 = new DataSet();
                                ds_t12.Tables.Add(dt_t13.Copy());

                                string report1 = "phieu_thu_500_5";
                                if (b_kieu == "xem")
                                {
                                    BC_KT frm2 = new BC_KT(ds_t12, report1 + ".rpt", "");
                                    frm2.Show();

                                }
                                else
                                {
                                    if (mbg == "C" & b_kieu == "X")
                                    {
                                        if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743")
                                        {
                                            lst_link.Add("C:\\PDF\\" + report1 + "_ghep_" + ma_qrcode + ".pdf");
                                        }
                                        else
                                        {
                                            lst_link.Add("C:\\PDF\\" + report1 + "_" + ma_qrcode + ".pdf");
                                        }
                                        if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743")
                                        {
                                            BC_KT_PDF mm1 = new BC_KT_PDF(ds_t12, report1 + "_ghep.rpt", "1000", tv_may, ma_qrcode);
                                        }
                                        else
                                        {
                                            BC_KT_PDF fm1 = new BC_KT_PDF(ds_t12, report1 + ".rpt", "1000", tv_may, ma_qrcode);
                                        }
                                    }
                                    else
                                    {
                                        BC_KT_printname frm = new BC_KT_printname(ds_t12, report1 + ".rpt", "1", tv_may);
                                    }
                                }
                                dt_t13.Rows.Clear();
                                k88 = 0;
                            }
                            catch (Exception e1x)
                            { }
                        }
                    }
                    //in bill binh thường
                    else
                    {
                        // Default path: one report per selected row. Each row's so_id fetches
                        // CPN_PHIEU_THU, and the edits below touch only row 0 of that result.
                        // ma_qrcode comes from the grid row's so_hieu, not from the fetched data.
                        for (int ii = 0; ii < ds.Rows.Count; ii++)
                        {
                            // Each row is processed inside its own try; an exception drops that
                            // row silently and the loop continues with the next.
                            try
                            {

                                string ma_qrcode = ds.Rows[ii]["so_hieu"].ToString();
                                string so_id = ds.Rows[ii]["so_id"].ToString();
                                object[] p2 = { so_id };
                                string db_proc = "CPN_PHIEU_THU";
                                dt = dbsql.Fdt_LKE(p2, db_proc);
                                dt.TableName = "TSO";
                                string report = "phieu_thu";
                               
                                try
                                {
                                    
                                    // report starts at phieu_thu for every row and is replaced by
                                    // ten_bc whenever this lookup succeeds; the unit-specific
                                    // overrides further down then apply to that name.
                                    DataTable dt1 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                    report = dt1.Rows[0]["ten_bc"].ToString();
                                    try
                                    {
                                        kieu_bc = dt1.Rows[0]["kieu"].ToString();
                                    }
                                    catch
                                    {
                                        kieu_bc = "";
                                    }
                               
                                }
                                catch { }


                                // qr_code is added to dt only, and it reaches the report through
                                // the copy of dt made further down.
                                if (kieu_bc == "qrcode")
                                {
                                    dt.Columns.Add("qr_code");
                                    try
                                    {
                                        encode_str = m_norrodor.qrcode_cpn(b_nsd.ma_dvi, ma_qrcode);
                                    }
                                    catch
                                    {
                                        encode_str = "";
                                    }
                                    dt.Rows[0]["qr_code"] = encode_str;
                                }

                                // For 682, tien_chu is rewritten through chuyen.Fs_SO_CHU with VND
                                // and đồng as the other arguments.
                                if (b_nsd.ma_dvi == "682" )
                                {
                                    dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                                }
                                DataSet ds_in = new DataSet();
                               
                                // For 540 with template index 1, a CPN_INVOICE table is added to
                                // ds_in when it returns rows, and for 450 a CPN_SK_XEM table is
                                // added, both before dt. The 540 lookup uses the grid's active
                                // row, not row ii, and dt comes after these tables in
                                // ds_in.Tables.
                                if (b_nsd.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                                {
                                    // check xem bưu phẩm này có phiếu xuất hay ko
                                    try
                                    {
                                        string gr_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] p16 = { gr_so_id };
                                        DataTable dt_invoice = dbsql.Fdt_LKE(p16, "CPN_INVOICE");
                                        if (dt_invoice.Rows.Count > 0)
                                        {
                                            ds_in.Tables.Add(dt_invoice.Copy());
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }

                                if (b_nsd.ma_dvi == "450")
                                {
                                    object[] dt12 = { so_id };
                                    DataTable dt_sk = dbsql.Fdt_LKE(dt12, "CPN_SK_XEM");
                                    ds_in.Tables.Add(dt_sk.Copy());
                                }

                                // For 631 with template index 2, so_hieu and barcode are replaced
                                // by the phong value, with the barcode wrapped in asterisks. This
                                // has to happen before dt is copied into ds_in for the report to
                                // receive it.
                                if (b_nsd.ma_dvi == "631")
                                {
                                    if (mau_in.SelectedIndex.ToString() == "2")
                                    {
                                        dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                        dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                    }

                                }

                                // GetCode128B encodes the upper-cased so_hieu of every row of dt
                                // for the listed units or a code_128 template; it also runs before
                                // the copy so the report receives the result.
                                if (b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "431" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "802" || ma_id_dvi_nhan == "1")
                                {
                                    for (int k = 0; k < dt.Rows.Count; k++)
                                    {
                                        string so_hieu_bc = dt.Rows[k]["so_hieu"].ToString().ToUpper();
                                        string barcode_str = "";
                                        barcode_str = GetCode128B(so_hieu_bc);
                                        dt.Rows[k]["barcode"] = barcode_str;
                                    }
                                }
                              
                                // dt.Copy() is the snapshot the report receives; changes made to
                                // dt after this point are not seen in ds_in.
                                ds_in.Tables.Add(dt.Copy());
                               

                                // The suffix rule is applied first, and the unit overrides below
                                // then replace the name outright. 631 with any non-zero index uses
                                // phieu_thu_631_1, 250 to 255 always use phieu_thu_250_1, and 802
                                // with so_in 2 uses phieu_thu_802_1, whatever ten_bc and the
                                // suffix produced.
                                if (mau_in.Visible)
                                {
                                    int sab = mau_in.SelectedIndex;
                                    if (sab != 0)
                                    {
                                        report = report + "_" + mau_in.SelectedIndex.ToString();
                                    }
                                }

                                if (b_nsd.ma_dvi == "631")
                                {
                                    if (mau_in.SelectedIndex.ToString() == "2")
                                    {
                                        dt.Rows[0]["so_hieu"] = dt.Rows[0]["phong"].ToString();
                                        dt.Rows[0]["barcode"] = "*" + dt.Rows[0]["phong"].ToString() + "*";
                                    }
                                    if (mau_in.SelectedIndex.ToString() != "0")
                                    {
                                        report = "phieu_thu_631_1";
                                    }
                                }

                                if (b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255")
                                {
                                    report = "phieu_thu_250_1";
                                }

                                if (b_nsd.ma_dvi == "802" && so_in == "2")
                                {
                                    report = "phieu_thu_802_1";
                                }

                                if (b_kieu == "xem")
                                {
                                    BC_KT frm2 = new BC_KT(ds_in, report + ".rpt", "");
                                    frm2.Show();
                                    
                                }
                                else
                                {
                                    // Unit 210 always prints through BC_KT_printname, never PDF.
                                    // It counts the CPN_SK_XEM rows for the grid's active row into
                                    // a so_kien column on ds_in.Tables[0]. When there are none, an
                                    // empty so_kien is added only for report PHIEU_THU_210_1,
                                    // compared case-sensitively.
                                    if (b_nsd.ma_dvi == "210")
                                    {
                                        try
                                        {
                                            string gr_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                            object[] p16 = { gr_so_id };
                                            DataTable dt_skhac = dbsql.Fdt_LKE(p16, "CPN_SK_XEM");
                                            if (dt_skhac.Rows.Count > 0)
                                            {
                                                ds_in.Tables[0].Columns.Add("so_kien");
                                                ds_in.Tables[0].Rows[0]["so_kien"] = dt_skhac.Rows.Count;
                                                BC_KT_printname frm1 = new BC_KT_printname(ds_in, report + ".rpt", so_in, tv_may);
                                            }
                                            else
                                            {
                                                if(report == "PHIEU_THU_210_1")
                                                {
                                                    ds_in.Tables[0].Columns.Add("so_kien");
                                                    ds_in.Tables[0].Rows[0]["so_kien"] = "";
                                                }
                                                BC_KT_printname frm1 = new BC_KT_printname(ds_in, report + ".rpt", so_in, tv_may);
                                            }
                                        }
                                        catch { }
                                    }
                                    else
                                    {

                                        // Other units render to PDF only when mbg is C in X mode,
                                        // with the _ghep_ name and report for 200, 330, 743 and
                                        // 500. Every other case prints through BC_KT_printname
                                        // with so_in and tv_may.
                                        if (mbg == "C" & b_kieu == "X")
                                        {
                                            if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "500")
                                            {
                                                lst_link.Add("C:\\PDF\\" + report + "_ghep_" + ma_qrcode + ".pdf");
                                            }
                                            else
                                            {
                                                lst_link.Add("C:\\PDF\\" + report + "_" + ma_qrcode + ".pdf");
                                            }

                                            if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "500")
                                            {
                                                BC_KT_PDF frm = new BC_KT_PDF(ds_in, report + "_ghep.rpt", "1000", tv_may, ma_qrcode);
                                            }
                                            else
                                            {
                                                BC_KT_PDF fm1 = new BC_KT_PDF(ds_in, report + ".rpt", "1000", tv_may, ma_qrcode);
                                            }
                                        }
                                        else
                                        {
                                            BC_KT_printname frm = new BC_KT_printname(ds_in, report + ".rpt", so_in, tv_may);
                                        }
                                    }

                                }

                            }
                            catch (Exception e1x)
                            {

                            }
                        }
                    }
                }
            }
            else if (b_nsd.ma_dvi == "300")
            {
                // Four rows per report. Row ii is fetched from CPN_PHIEU_THU_300. Rows ii+1 to
                // ii+3, when present, are fetched the same way, renamed by bang.P_DOI_TENCOL with
                // suffixes _1, _2 and _3 and appended to dt by bang.P_THEM_COL. A last group
                // shorter than four has no columns for the higher suffixes.
                for (int ii = 0; ii < ds.Rows.Count; ii++)
                {
                    try
                    {
                        string so_id = ds.Rows[ii]["so_id"].ToString();
                        object[] p2 = { so_id };
                        dt = dbsql.Fdt_LKE(p2, "CPN_PHIEU_THU_300");

                        if ((ii + 1) < ds.Rows.Count)
                        {
                            string so_id_1 = ds.Rows[ii + 1]["so_id"].ToString();
                            object[] p3 = { so_id_1 };
                            dt2 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU_300");
                            for (int k = 0; k < dt2.Columns.Count; k++)
                            {
                                bang.P_DOI_TENCOL(ref dt2, dt2.Columns[k].ColumnName.ToString(), dt2.Columns[k].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref dt, dt2, 0);
                        }

                        if ((ii + 2) < ds.Rows.Count)
                        {
                            string so_id_1 = ds.Rows[ii + 2]["so_id"].ToString();
                            object[] p3 = { so_id_1 };
                            dt3 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU_300");
                            for (int k = 0; k < dt3.Columns.Count; k++)
                            {
                                bang.P_DOI_TENCOL(ref dt3, dt3.Columns[k].ColumnName.ToString(), dt3.Columns[k].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref dt, dt3, 0);
                        }

                        if ((ii + 3) < ds.Rows.Count)
                        {
                            string so_id_1 = ds.Rows[ii + 3]["so_id"].ToString();
                            object[] p3 = { so_id_1 };
                            dt4 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU_300");
                            for (int k = 0; k < dt4.Columns.Count; k++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[k].ColumnName.ToString(), dt4.Columns[k].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref dt, dt4, 0);
                        }
                        // With the loop's ii++, this moves four rows per report. If an exception
                        // fires before this point, the next iteration starts only one row later,
                        // so the following groups shift.
                        ii = ii + 3;


                        // Every grouped layout hands its single joined table to the report under
                        // the name TSO.
                        dt.TableName = "TSO";

                        DataSet ds1 = new DataSet();
                        ds1.Tables.Add(dt.Copy());
                        // Only unit 300 reaches this branch, so the chain sets phieu_thu_300_2; a
                        // successful PBP_KIEU_BC lookup with PHIEU_THU_2 then replaces it with
                        // ten_bc.
                        string report = "phieu_thu_490";

                        if (b_nsd.ma_dvi == "490")
                            report = "phieu_thu_490";
                        else if (b_nsd.ma_dvi == "740")
                            report = "phieu_thu_740";
                        else if (b_nsd.ma_dvi == "741")
                            report = "phieu_thu_741";
                        else if (b_nsd.ma_dvi == "300")
                            report = "phieu_thu_300_2";

                        try
                        {
                            DataTable dt1 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            report = dt1.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }

                        // xem shows each group in a BC_KT window; every other mode creates BC_KT
                        // with 1 as the third argument and does not call Show.
                        if (b_kieu == "xem")
                        {
                            BC_KT frm2 = new BC_KT(ds1, report + ".rpt", "");
                            frm2.Show();
                            
                        }
                        else
                        {
                            BC_KT frm = new BC_KT(ds1, report + ".rpt", "1");
                        }

                    }
                    catch (Exception e1x)
                    {
                    }
                }
            }
            else
            {
                // For 930 with template index 1, six rows go into each report. They are fetched
                // from CPN_PHIEU_THU_930 and joined with suffixes _1 to _5 as in the four-row
                // layout, and ii moves six rows each time.
                if (b_nsd.ma_dvi == "930" & mau_in.SelectedIndex.ToString() == "1") //in tem 1 mặt
                {
                    dt5 = new DataTable();
                    dt6 = new DataTable();
                    DataTable dt7 = new DataTable();

                    // so_du is the row count modulo 6. A joined record has so_hieu, ten_kh, dchi
                    // and barcode blanked only when ds.Rows.Count equals ii + 5 and so_du is in
                    // that slot's list, so the check applies only to a group that starts five rows
                    // before the end.
                    int so_du = ds.Rows.Count %  6;

                    for (int ii = 0; ii < ds.Rows.Count; ii++)
                    {
                        try
                        {
                            string so_id = ds.Rows[ii]["so_id"].ToString();
                            object[] p2 = { so_id };
                            dt = dbsql.Fdt_LKE(p2, "CPN_PHIEU_THU_930");

                            if ((ii + 1) < ds.Rows.Count)
                            {
                                string so_id_1 = ds.Rows[ii + 1]["so_id"].ToString();
                                object[] p3 = { so_id_1 };
                                dt2 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU_930");

                                if (ds.Rows.Count == (ii + 5) && so_du == 1)
                                {
                                    dt2.Rows[0]["so_hieu"] = " ";
                                    dt2.Rows[0]["ten_kh"] = " ";
                                    dt2.Rows[0]["dchi"] = " ";
                                    dt2.Rows[0]["barcode"] = "";
                                }

                                for (int k = 0; k < dt2.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt2, dt2.Columns[k].ColumnName.ToString(), dt2.Columns[k].ColumnName.ToString() + "_1");
                                }
                                bang.P_THEM_COL(ref dt, dt2, 0);
                            }

                            if ((ii + 2) < ds.Rows.Count)
                            {
                                string so_id_1 = ds.Rows[ii + 2]["so_id"].ToString();
                                object[] p3 = { so_id_1 };
                                dt3 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU_930");

                                if (ds.Rows.Count == (ii + 5) && (so_du == 1 || so_du == 2))
                                {
                                    dt3.Rows[0]["so_hieu"] = " ";
                                    dt3.Rows[0]["ten_kh"] = " ";
                                    dt3.Rows[0]["dchi"] = " ";
                                    dt3.Rows[0]["barcode"] = "";
                                }

                                for (int k = 0; k < dt3.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt3, dt3.Columns[k].ColumnName.ToString(), dt3.Columns[k].ColumnName.ToString() + "_2");
                                }
                                bang.P_THEM_COL(ref dt, dt3, 0);
                            }

                            if ((ii + 3) < ds.Rows.Count)
                            {
                                string so_id_1 = ds.Rows[ii + 3]["so_id"].ToString();
                                object[] p3 = { so_id_1 };
                                dt4 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU_930");

                                if (ds.Rows.Count == (ii + 5) && (so_du == 1 || so_du == 2 || so_du == 3))
                                {
                                    dt4.Rows[0]["so_hieu"] = " ";
                                    dt4.Rows[0]["ten_kh"] = " ";
                                    dt4.Rows[0]["dchi"] = " ";
                                    dt4.Rows[0]["barcode"] = "";
                                }

                                for (int k = 0; k < dt4.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt4, dt4.Columns[k].ColumnName.ToString(), dt4.Columns[k].ColumnName.ToString() + "_3");
                                }
                                bang.P_THEM_COL(ref dt, dt4, 0);
                            }

                            if ((ii + 4) < ds.Rows.Count)
                            {
                                string so_id_1 = ds.Rows[ii + 4]["so_id"].ToString();
                                object[] p3 = { so_id_1 };
                                dt5 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU_930");

                                if (ds.Rows.Count == (ii + 5) && (so_du == 1 || so_du == 2 || so_du == 3 || so_du == 4))
                                {
                                    dt5.Rows[0]["so_hieu"] = " ";
                                    dt5.Rows[0]["ten_kh"] = " ";
                                    dt5.Rows[0]["dchi"] = " ";
                                    dt5.Rows[0]["barcode"] = "";
                                }

                                for (int k = 0; k < dt5.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt5, dt5.Columns[k].ColumnName.ToString(), dt5.Columns[k].ColumnName.ToString() + "_4");
                                }
                                bang.P_THEM_COL(ref dt, dt5, 0);
                            }

                            if ((ii + 5) < ds.Rows.Count)
                            {
                                string so_id_1 = ds.Rows[ii + 5]["so_id"].ToString();
                                object[] p3 = { so_id_1 };
                                dt6 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU_930");

                                if (ds.Rows.Count == (ii + 5) && (so_du == 1 || so_du == 2 || so_du == 3 || so_du == 4 || so_du == 5 ))
                                {
                                    dt6.Rows[0]["so_hieu"] = " ";
                                    dt6.Rows[0]["ten_kh"] = " ";
                                    dt6.Rows[0]["dchi"] = " ";
                                    dt6.Rows[0]["barcode"] = "";
                                }

                                for (int k = 0; k < dt6.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt6, dt6.Columns[k].ColumnName.ToString(), dt6.Columns[k].ColumnName.ToString() + "_5");
                                }
                                bang.P_THEM_COL(ref dt, dt6, 0);
                            }
                            ii = ii + 5;


                            dt.TableName = "TSO";

                            DataSet ds1 = new DataSet();
                            ds1.Tables.Add(dt.Copy());
                            string report = "phieu_thu_930_1";

                            if (b_kieu == "xem")
                            {
                                BC_KT frm2 = new BC_KT(ds1, report + ".rpt", "");
                                frm2.Show();

                            }
                            else
                            {
                                BC_KT frm = new BC_KT(ds1, report + ".rpt", "1");
                            }

                        }
                        catch (Exception e1x)
                        {
                        }
                    }
                }
                else if (b_nsd.ma_dvi == "770" & mau_in.SelectedIndex.ToString() == "2") //in tem 1 mặt
                {

                    // For 770 with template index 2, ds is padded to a multiple of four before
                    // grouping. Remainder 3 adds one copy of the last row and remainder 2 adds
                    // two. Remainder 1 blanks several display fields on the last row itself and
                    // then adds three copies of it. Example: 6 rows give so_du 2 and become 8.
                    int so_du = ds.Rows.Count % 4;


                    if (so_du == 3)
                    {
                        DataRow dr = ds.Rows[ds.Rows.Count - 1];
                        ds.Rows.Add(dr.ItemArray);

                    }

                    if (so_du == 2)
                    {
                        DataRow dr = ds.Rows[ds.Rows.Count - 1];
                        ds.Rows.Add(dr.ItemArray);
                        ds.Rows.Add(dr.ItemArray);

                    }

                    if (so_du == 1)
                    {
                        // The blanks are written to the existing last row before it is copied, so
                        // that row and all three copies carry them.
                        DataRow dr = ds.Rows[ds.Rows.Count - 1];
                        dr["so_hieu"] = " ";
                        dr["dchi"] = " ";
                        dr["ma_kh"] = " ";
                        dr["loai_bp"] = " ";
                        dr["tinh"] = " ";
                        dr["kluong"] = " ";
                        dr["cod"] = " ";
                        ds.Rows.Add(dr.ItemArray);
                        ds.Rows.Add(dr.ItemArray);
                        ds.Rows.Add(dr.ItemArray);
                    }
                    


                    // Groups of four are joined as in the 300 layout, but from CPN_PHIEU_THU. When
                    // no row fails, the last group starts at ds.Rows.Count - 4 after padding, so
                    // the ii + 4 check holds there and the slots holding padded rows are blanked.
                    // With 6 rows and so_du 2, slots _2 and _3 of the second group hold the two
                    // copies and are blanked, leaving rows 5 and 6 printed.
                    for (int ii = 0; ii < ds.Rows.Count; ii++)
                    {
                        try
                        {
                            string so_id = ds.Rows[ii]["so_id"].ToString();
                            object[] p2 = { so_id };
                            dt = dbsql.Fdt_LKE(p2, "CPN_PHIEU_THU");

                            if ((ii + 1) < ds.Rows.Count)
                            {
                                string so_id_1 = ds.Rows[ii + 1]["so_id"].ToString();
                                object[] p3 = { so_id_1 };
                                dt2 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU");

                                if (ds.Rows.Count == (ii + 4) && so_du== 1)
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
                                    for (int k = 0; k < dt2.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt2, dt2.Columns[k].ColumnName.ToString(), dt2.Columns[k].ColumnName.ToString() + "_1");
                                }
                                bang.P_THEM_COL(ref dt, dt2, 0);
                            }

                            if ((ii + 2) < ds.Rows.Count)
                            {
                                string so_id_1 = ds.Rows[ii + 2]["so_id"].ToString();
                                object[] p3 = { so_id_1 };
                                dt3 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU");

                                if (ds.Rows.Count == (ii + 4) && ( so_du == 1 || so_du == 2))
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
                                for (int k = 0; k < dt3.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt3, dt3.Columns[k].ColumnName.ToString(), dt3.Columns[k].ColumnName.ToString() + "_2");
                                }
                                bang.P_THEM_COL(ref dt, dt3, 0);
                            }

                            if ((ii + 3) < ds.Rows.Count)
                            {
                                string so_id_1 = ds.Rows[ii + 3]["so_id"].ToString();
                                object[] p3 = { so_id_1 };
                                dt4 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU");
                               
                                if (ds.Rows.Count == (ii + 4) && (so_du == 3 ||  so_du == 2 || so_du == 1))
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
                            
                                
                                for (int k = 0; k < dt4.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt4, dt4.Columns[k].ColumnName.ToString(), dt4.Columns[k].ColumnName.ToString() + "_3");
                                }
                                bang.P_THEM_COL(ref dt, dt4, 0);
                            }

                           
                            ii = ii + 3;


                            dt.TableName = "TSO";

                            DataSet ds1 = new DataSet();
                            ds1.Tables.Add(dt.Copy());
                            // Only 770 reaches this branch, so the chain leaves phieu_thu_490
                            // until a successful PHIEU_THU_2 lookup replaces it; a non-zero
                            // template index then appends _ and the index.
                            string report = "phieu_thu_490";

                            if (b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "491")
                                report = "phieu_thu_490";
                            else if (b_nsd.ma_dvi == "740")
                                report = "phieu_thu_740";
                            else if (b_nsd.ma_dvi == "741")
                                report = "phieu_thu_741";
                            else if (b_nsd.ma_dvi == "743")
                                report = "phieu_thu_743";
                            else if (b_nsd.ma_dvi == "300")
                                report = "phieu_thu_300_2";

                            try
                            {
                                DataTable dt1 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                report = dt1.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }

                            if (b_nsd.ma_dvi == "770")
                            {
                                int ptram = mau_in.SelectedIndex;
                                if (ptram != 0)
                                {
                                    report = report+"_"+mau_in.SelectedIndex.ToString();
                                }
                            }

                            if (b_kieu == "xem")
                            {
                                BC_KT frm2 = new BC_KT(ds1, report + ".rpt", "");
                                frm2.Show();

                            }
                            else
                            {
                                BC_KT frm = new BC_KT(ds1, report + ".rpt", "1");
                            }

                        }
                        catch (Exception e1x)
                        {
                        }
                    }
                }
                else
                {
                    // Two rows per report: row ii, and row ii+1 renamed with suffix _1 and
                    // appended. For an unpaired last row the same so_id is fetched again as the _1
                    // half, so 3 rows give reports for rows (1,2) and (3,3).
                    for (int ii = 0; ii < ds.Rows.Count; ii++)
                    {
                        try
                        {
                            string so_id = ds.Rows[ii]["so_id"].ToString();
                            object[] p2 = { so_id };
                            dt = dbsql.Fdt_LKE(p2, "CPN_PHIEU_THU");
                            // The fetched so_hieu names the PDF. It is reassigned from the second
                            // record below, so the path carries the code of the _1 half.
                            string ma_qrcode = dt.Rows[0]["so_hieu"].ToString();
                            string barcode_str = "";
                            if (ma_id_dvi_nhan == "1")
                            {
                                barcode_str = GetCode128B(ma_qrcode);
                                dt.Rows[0]["barcode"] = barcode_str;
                            }


                            if ((ii + 1) < ds.Rows.Count)
                            {
                                string so_id_1 = ds.Rows[ii + 1]["so_id"].ToString();
                                object[] p3 = { so_id_1 };
                                dt2 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU");
                                ma_qrcode = dt2.Rows[0]["so_hieu"].ToString();
                                if (ma_id_dvi_nhan == "1")
                                {
                                    barcode_str = GetCode128B(ma_qrcode);
                                    dt2.Rows[0]["barcode"] = barcode_str;
                                }
                                for (int k = 0; k < dt.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt2, dt2.Columns[k].ColumnName.ToString(), dt2.Columns[k].ColumnName.ToString() + "_1");
                                }
                                ii = ii + 1;
                                bang.P_THEM_COL(ref dt, dt2, 0);
                            }
                            else
                            {
                                string so_id_1 = ds.Rows[ii]["so_id"].ToString();
                                object[] p3 = { so_id_1 };
                                dt2 = dbsql.Fdt_LKE(p3, "CPN_PHIEU_THU");
                                ma_qrcode = dt2.Rows[0]["so_hieu"].ToString();
                                if (ma_id_dvi_nhan == "1")
                                {
                                    barcode_str = GetCode128B(ma_qrcode);
                                    dt2.Rows[0]["barcode"] = barcode_str;
                                }
                                for (int k = 0; k < dt.Columns.Count; k++)
                                {
                                    bang.P_DOI_TENCOL(ref dt2, dt2.Columns[k].ColumnName.ToString(), dt2.Columns[k].ColumnName.ToString() + "_1");
                                }
                                ii = ii + 1;
                                bang.P_THEM_COL(ref dt, dt2, 0);
                            }

                            dt.TableName = "TSO";

                            DataSet ds1 = new DataSet();
                            ds1.Tables.Add(dt.Copy());
                            string report = "phieu_thu_490";

                            if (b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "491")
                                report = "phieu_thu_490";
                            else if (b_nsd.ma_dvi == "740")
                                report = "phieu_thu_740_1";
                            else if (b_nsd.ma_dvi == "741")
                                report = "phieu_thu_741";
                            else if (b_nsd.ma_dvi == "743")
                                report = "phieu_thu_743";
                            else if (b_nsd.ma_dvi == "520")
                                report = "phieu_thu_520";
                            else if (b_nsd.ma_dvi == "105")
                                report = "phieu_thu_105";
                            // Unit 900 reads the report name under key PHIEU_THU instead of
                            // PHIEU_THU_2; on success ten_bc replaces any name set by the chain.
                            try
                            {
                                string tab_name = "PHIEU_THU_2";
                                if (b_nsd.ma_dvi == "900")
                                    tab_name = "PHIEU_THU";

                                DataTable dt1 = dbsql.Fdt_LKE(tab_name, "PBP_KIEU_BC");
                                report = dt1.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            if(b_nsd.ma_dvi == "930")
                            {
                                int ptram = mau_in.SelectedIndex;
                                if (ptram != 0)
                                {
                                    report = report + "_" + mau_in.SelectedIndex.ToString();
                                }
                            }

                            // For 430 and 431 the mau_in control itself is changed inside the
                            // loop. It is made visible, reset to index 0 and its first two items
                            // relabelled, so the suffix test just below already sees index 0.
                            if (b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "431" )
                            {
                                mau_in.Visible = true;
                                mau_in.SelectedIndex = 0;
                                mau_in.Items[0].DisplayText = "Bill thường";
                                mau_in.Items[1].DisplayText = "In cước";
                            }


                            // When CPN_LOAI_TIEU_DE with phieu_thu returns more than one row, a
                            // non-zero template index appends _ and the index to the current name.
                            object[] p_ptb = { "phieu_thu" };
                            DataTable dt_ptb = new DataTable();
                            dt_ptb = dbsql.Fdt_LKE(p_ptb, "CPN_LOAI_TIEU_DE");
                            if (dt_ptb.Rows.Count > 1)
                            {
                                int s = mau_in.SelectedIndex;
                                if (s != 0)
                                {
                                    report = report + "_" + mau_in.SelectedIndex.ToString();
                                }
                            }

                            // The path rule matches the other branches: the dated ngay_ht folder
                            // and a _ghep_ name for the listed units or kieu_xem pdf, and the flat
                            // name otherwise.
                            if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" ||
                                b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" ||kieu_xem=="pdf")
                            {
                                lst_link.Add("C:\\PDF\\" + ngay_ht + "\\" + report + "_ghep_" + ma_qrcode + ".pdf");
                            }
                            else
                            {
                                lst_link.Add("C:\\PDF\\" + report + "_" + ma_qrcode + ".pdf");
                            }
                            // In X mode only kieu_xem pdf renders a PDF, using a new
                            // ReportDocument for each report and the _ghep template. Otherwise,
                            // and in every other mode, BC_KT is used, with Show called only for
                            // xem.
                            if (b_kieu == "X")
                            {
                                if (kieu_xem == "pdf")
                                {
                                    try
                                    {
                                        ReportDocument cr = new ReportDocument();
                                        BC_KT_PDF frm = new BC_KT_PDF(ds1, report + "_ghep.rpt", "1000", tv_may, ma_qrcode, ref cr, ngay_ht);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("Lỗi: báo cáo ");
                                        return;
                                    }
                                }
                                else
                                {
                                    if (b_kieu == "xem")
                                    {
                                        BC_KT frm2 = new BC_KT(ds1, report + ".rpt", "");
                                        frm2.Show();

                                    }
                                    else
                                    {
                                        BC_KT frm = new BC_KT(ds1, report + ".rpt", "1");
                                    }
                                }                          
                            }
                            else
                            {
                                if (b_kieu == "xem")
                                {
                                    BC_KT frm2 = new BC_KT(ds1, report + ".rpt", "");
                                    frm2.Show();

                                }
                                else
                                {
                                    BC_KT frm = new BC_KT(ds1, report + ".rpt", "1");
                                }
                            }

                        }
                        catch (Exception e1x)
                        {
                        }
                    }
                }
            }


            // Merging needs mbg C in X mode. mbp C merges lst_link as A4, passing giong for 330
            // and khac otherwise. mbt C merges the same list as A5 to the same output name, so
            // when both flags are C the A5 call runs second on that path.
            if (mbg == "C" & b_kieu == "X")
            {

                if (mbp == "C")
                {
                    if (b_nsd.ma_dvi == "330")
                    {
                        lenh.ghep_PDF(lst_link, @"C:\PDF\bill_ghep" + ngay_ht + ".pdf", "A4", "giong");
                    }
                    else
                    {
                        lenh.ghep_PDF(lst_link, @"C:\PDF\bill_ghep" + ngay_ht + ".pdf", "A4", "khac");
                    }
                }
                if (mbt == "C" )
                {
                    lenh.ghep_PDF(lst_link, @"C:\PDF\bill_ghep" + ngay_ht + ".pdf", "A5", "khac");
                }


             
                if (b_kieu == "X")
                {
                    // Process.Start with a .pdf path opens the merged file in the application
                    // associated with PDF files.
                    System.Diagnostics.Process.Start(@"C:\PDF\bill_ghep" + ngay_ht + ".pdf");
                }
                else
                {
                    if (b_nsd.ma_dvi == "490")
                    {
                        lenh.PrintA5(@"C:\PDF\bill_ghep.pdf", tv_may);
                    }
                    else
                    {
                        lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", tv_may);
                    }
                }
            }
        }

        
    }
}
