/*
 * Builds receipt reports for the consignments chosen in gr_lke through one method, bill_a5_ttiep,
 * whose argument selects the output: "X" exports PDFs and merges them, "xem" opens preview forms,
 * and other values print to a printer chosen in printDialog1. The method first reads template
 * settings from the b_dt_in_bill row that matches mau_in. It then sets the string switches kg, kd
 * and kh from the user's ma_dvi, the template and the mode. Next it picks a layout by ma_dvi and
 * mau_in, fetches consignment data by so_id through dbsql.Fdt_LKE, and places one consignment per
 * dataset or several side by side under suffixed column names. The "TSO" datasets go to BC_KT,
 * BC_KT_printname or BC_KT_PDF, and in export mode the paths gathered in PDFList are merged by
 * lenh.ghep_PDF and the result is opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Diagnostics;
using CrystalDecisions.CrystalReports.Engine;
using System.Runtime.InteropServices;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : fnhap
    {
        /// <summary>
        /// b_kieu is compared with "X" and "xem"; any other value takes the printing paths. The
        /// method returns nothing. Its results are report windows, print jobs and files under
        /// C:\PDF. A report failure inside some PDF paths ends it early, before the merge step at
        /// the bottom.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            // SysUser.ma_dvi is read throughout to choose switches, layouts, report names and
            // output paths, so the same selection can produce very different output depending on
            // the logged-in user.
            Cthuvien.se.se_nsd SysUser = Cthuvien.se.Fse_KTRA();
            DataSet b_ds = new DataSet();
            // b_dt_in_ngang holds the data for the current page and is reassigned on every fetch.
            // The _1 to _3 tables hold neighbouring consignments, whose columns are renamed with a
            // suffix before they are passed to bang.P_THEM_COL with it.
            DataTable b_dt_in_ngang = new DataTable();
            DataTable b_dt_in_ngang_1 = new DataTable();
            DataTable b_dt_in_ngang_2 = new DataTable();
            DataTable b_dt_in_ngang_3 = new DataTable();
            DataTable b_dt_in_ngang_4 = new DataTable();
            DataTable b_dt_in_ngang_5 = new DataTable();
            // kg, kd and kh are "C"/"K" switches. kg together with b_kieu "X" selects PDF output
            // in several branches and gates the final merge. kh asks for the "A4" merge and kd for
            // the "A5" merge. Later assignments overwrite earlier ones, so the order of the checks
            // below decides the final values.
            string kg = "K";
            string kd = "K";
            string kh = "K";
            string ki = "K";
            // Row index into b_dt_in_bill, taken from the mau_in value rather than from its
            // SelectedIndex.
            int m_mau_in = 0;
            string ma_dvivt = "";
            string m_kieu_in = "";
            string m_loai_in = "";
            string m_code_128 = "0";
            string ma_dvi_kh = "";
            // A mau_in value that is null or not numeric makes the parse throw, and the catch
            // leaves m_mau_in at 0, so the first template row is used.
            try { m_mau_in = int.Parse(mau_in.Value.ToString()); }
            catch { }
            // If b_dt_in_bill has no row at m_mau_in, or lacks one of these columns, the catch
            // keeps whatever was read before the failure. The rest keep their defaults, including
            // code_128 "0", which leaves barcode re-encoding to the unit rules below.
            try {
                // ma_dvivt takes the template's kieu_xem. The value "pdf" puts any unit into the
                // export lists below, just as a listed ma_dvi would.
                ma_dvivt = b_dt_in_bill.Rows[m_mau_in]["kieu_xem"].ToString();
                m_kieu_in = b_dt_in_bill.Rows[m_mau_in]["kieu_in"].ToString();
                m_loai_in = b_dt_in_bill.Rows[m_mau_in]["loai_in"].ToString();
                m_code_128 = b_dt_in_bill.Rows[m_mau_in]["code_128"].ToString();
            }
            catch { }
            // kieu_in "A5" sets kh and clears kd, and any other value does the reverse. Example:
            // kieu_in "A4" gives kh "K" and kd "C", so the final step runs the "A5" merge unless a
            // unit rule below changes them.
            if (m_kieu_in == "A5") { kh = "C"; kd = "K"; }
            else { kh = "K"; kd = "C"; }
            if (m_kieu_in == "A4" & m_loai_in == "khac") { ki = "C"; }
            // kg is recomputed from b_kieu a few lines down, so these unit lists affect the later
            // outcome only through the kd and kh values they set.
            if (SysUser.ma_dvi == "330" || SysUser.ma_dvi == "631" || SysUser.ma_dvi == "550" || SysUser.ma_dvi == "830" || SysUser.ma_dvi == "831") { kg = "C"; kd = "C"; }
            if (SysUser.ma_dvi == "141" || SysUser.ma_dvi == "148" || SysUser.ma_dvi == "181" || SysUser.ma_dvi == "180" || SysUser.ma_dvi == "182" || SysUser.ma_dvi == "183" || SysUser.ma_dvi == "184" || SysUser.ma_dvi == "130") { kg = "C"; kd = "C"; }
            if (SysUser.ma_dvi == "260" || SysUser.ma_dvi == "490" || SysUser.ma_dvi == "830" || SysUser.ma_dvi == "831") { kg = "C"; kh = "C"; }
            // From here kg is "C" for "X" and "xem" and "K" for printing. The unit and template
            // rules that follow can still override it.
            if (b_kieu == "X" || b_kieu == "xem") { kg = "C"; }
            else { kg = "K"; }
            // For 700 and 710, template index 0 clears kh and any other index sets it. A
            // SelectedIndex of -1 also counts as "not 0". kg is "K" in both cases, and no later
            // rule sets it back for these units.
            if ((SysUser.ma_dvi == "700" || SysUser.ma_dvi == "710") & mau_in.SelectedIndex == 0) { kg = "K"; kh = "K"; }
            else if ((SysUser.ma_dvi == "700" || SysUser.ma_dvi == "710") & mau_in.SelectedIndex != 0) { kg = "K"; kh = "C"; }
            // 948 follows the same index-0 rule as 700 and 710: kg becomes "K", and kh depends on
            // whether the first template is selected.
            if (SysUser.ma_dvi == "948" & mau_in.SelectedIndex == 0) { kg = "K"; kh = "K"; }
            else if (SysUser.ma_dvi == "948" & mau_in.SelectedIndex != 0) { kg = "K"; kh = "C"; }
            // For 400, 401 and 402, template index 1 gives kh "C" and kd "K", and any other index
            // gives kh "K" and kd "C". kg becomes "C" here even when printing, overriding the mode
            // rule above.
            if ((SysUser.ma_dvi == "400" || SysUser.ma_dvi == "401" || SysUser.ma_dvi == "402") & mau_in.SelectedIndex == 1) { kg = "C"; kd = "K"; kh = "C"; }
            else if ((SysUser.ma_dvi == "400" || SysUser.ma_dvi == "401" || SysUser.ma_dvi == "402") & !(mau_in.SelectedIndex == 1)) { kg = "C"; kh = "K"; kd = "C"; }
            // In export mode 930 gets kh "C". Through the routing test below, this sends it into
            // the first branch whatever its template.
            if (SysUser.ma_dvi == "930" & b_kieu == "X") { kg = "C"; kh = "C"; }
            // PDFList collects, in the order reports are produced, the file paths handed to
            // lenh.ghep_PDF at the end. Paths are added before the matching BC_KT_PDF call runs.
            List<string> PDFList = new List<string>();
            string strprintername = "";
            // Export mode asks for no printer. If the dialog is not confirmed, the method still
            // continues and strprintername keeps its initial value.
            if (b_kieu != "X") {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The printer name is read from printDocument1, which was attached to the
                    // dialog above, so the user's choice is reflected here.
                    strprintername = printDocument1.PrinterSettings.PrinterName;
                }
            }
            // name_file is derived from the clock. It names both the per-run subfolder used by the
            // _ghep paths and the merged C:\PDF\bill_ghep<name_file>.pdf, so all paths from one
            // call share it.
            string name_file = DateTime.Now.ToString("HHMMss");
            // b_dt_bc is the selection taken from gr_lke by the grid2 helpers. Later code reads
            // its so_id and so_hieu columns and loops over its rows, and some branches add padding
            // or duplicate rows to it.
            DataTable b_dt_bc = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref b_dt_bc, gr_lke);
            string m_so_lien = so_in.Value.ToString();
            // The message does not end the method. With no rows the loops below do nothing, but
            // the switches still decide whether the final merge and open step runs.
            if (b_dt_bc.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // For 300, template index 0 sets kh. The routing test below then sends 300 to the
            // shared first branch instead of its own four-per-page branch.
            if (SysUser.ma_dvi == "300" & mau_in.SelectedIndex == 0)
                kh = "C";
            // These two checks run after the mode rule, so for 500 kg is "C" in every mode.
            // Template index 1 asks for the A4 merge, and any other index asks for the A5 merge.
            if (SysUser.ma_dvi == "500" & mau_in.SelectedIndex == 1)
            {
                kh = "C";
                kg = "C";
                kd = "K";
            }
            if (SysUser.ma_dvi == "500" & mau_in.SelectedIndex != 1)
            {
                kh = "K";
                kg = "C";
                kd = "C";
            }
            // With loai_in "khac", ma_dvi_kh equals the user's ma_dvi, which makes the last
            // inequality in the routing test false.
            if (m_loai_in == "khac")
            {
                ma_dvi_kh = SysUser.ma_dvi;
            }
            // Precedence groups this as (every inequality true) || kh == "C" || loai_in ==
            // "giong", because & and && bind tighter than ||. The first branch therefore takes
            // unlisted units whose template is not "khac", plus anyone with kh "C" or a "giong"
            // template. Example: 300 with index 1, kh "K" and loai_in "khac" fails all three parts
            // and falls to the 300 branch; with index 0, kh is "C" and it stays here.
            if ((SysUser.ma_dvi != "490" & SysUser.ma_dvi != "740" && SysUser.ma_dvi != "741" && SysUser.ma_dvi != "300" && SysUser.ma_dvi != "780" && SysUser.ma_dvi != "948" && SysUser.ma_dvi != "700" && SysUser.ma_dvi != "710" && SysUser.ma_dvi != ma_dvi_kh || kh == "C") || m_loai_in == "giong")
            {
                // One ReportDocument is created for this branch and passed by ref to each
                // BC_KT_PDF call that also takes name_file. The generic branch further down
                // creates its own.
                CrystalDecisions.CrystalReports.Engine.ReportDocument oRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // Export by these units, or by a "pdf" template, is generated as PDF here.
                // Previews and printing for them, and exports by other units, take the else part.
                if ((SysUser.ma_dvi == "200" || SysUser.ma_dvi == "740" || SysUser.ma_dvi == "743" || SysUser.ma_dvi == "930" || SysUser.ma_dvi == "330" || SysUser.ma_dvi == "550" || SysUser.ma_dvi == "830" || SysUser.ma_dvi == "831" || SysUser.ma_dvi == "930" || SysUser.ma_dvi == "130" || SysUser.ma_dvi == "400" || SysUser.ma_dvi == "401" || SysUser.ma_dvi == "402" || SysUser.ma_dvi == "500" || ma_dvivt == "pdf") & b_kieu == "X")
                {
                    // 500 with template index 5 builds a label sheet: three consignments per row
                    // of dtsear, sent as a report every 24 consignments.
                    if (SysUser.ma_dvi == "500" && mau_in.SelectedIndex.ToString() == "5")
                    {
                        string mafile = "";
                        // dtsear has four fields per slot: the unsuffixed set is the first
                        // consignment, _1 the second and _2 the third. The code fills it by
                        // position 0 to 11, so the column order must match that indexing.
                        DataTable dtsear = new DataTable();
                        dtsear.Columns.Add("nguoinhan");
                        dtsear.Columns.Add("diachi");
                        dtsear.Columns.Add("sohieu");
                        dtsear.Columns.Add("ghichu");
                        dtsear.Columns.Add("nguoinhan_1");
                        dtsear.Columns.Add("diachi_1");
                        dtsear.Columns.Add("sohieu_1");
                        dtsear.Columns.Add("ghichu_1");
                        dtsear.Columns.Add("nguoinhan_2");
                        dtsear.Columns.Add("diachi_2");
                        dtsear.Columns.Add("sohieu_2");
                        dtsear.Columns.Add("ghichu_2");
                        int dong = 0;
                        string kieumau = "";
                        string se_chuc_nang = "cpn_phieu_thu_tem";
                        // Each pass covers three rows: m += 2 in the body plus the loop's m++.
                        // Example: 7 selected rows give groups starting at 0, 3 and 6, and the
                        // last group has only its first slot filled.
                        for (int m = 0; m < b_dt_bc.Rows.Count; m++)
                        {
                            try
                            {
                                string m_search = b_dt_bc.Rows[m]["so_id"].ToString();
                                object[] param1 = new object[] { m_search };
                                // Only the first row that cpn_phieu_thu_tem returns is used. An
                                // empty result throws at Rows[0], the catch skips the rest of this
                                // try, and m then advances by one instead of three.
                                b_dt_in_ngang = dbsql.Fdt_LKE(param1, se_chuc_nang);
                                dtsear.Rows.Add();
                                dtsear.Rows[dong][0] = b_dt_in_ngang.Rows[0]["nguoi_nhan"];
                                dtsear.Rows[dong][1] = b_dt_in_ngang.Rows[0]["dchi"];
                                dtsear.Rows[dong][2] = b_dt_in_ngang.Rows[0]["so_hieu"];
                                dtsear.Rows[dong][3] = b_dt_in_ngang.Rows[0]["ghi_chu"];
                                // When no second consignment exists, the else writes empty strings
                                // into slots two and three instead of leaving DBNull in the newly
                                // added row.
                                if ((m + 1) < b_dt_bc.Rows.Count)
                                {
                                    string m_search1 = b_dt_bc.Rows[m + 1]["so_id"].ToString();
                                    object[] param2 = new object[] { m_search1 };
                                    DataTable b_dt_search = dbsql.Fdt_LKE(param2, se_chuc_nang);
                                    dtsear.Rows[dong][4] = b_dt_search.Rows[0]["nguoi_nhan"];
                                    dtsear.Rows[dong][5] = b_dt_search.Rows[0]["dchi"];
                                    dtsear.Rows[dong][6] = b_dt_search.Rows[0]["so_hieu"];
                                    dtsear.Rows[dong][7] = b_dt_search.Rows[0]["ghi_chu"];
                                }
                                else
                                {
                                    dtsear.Rows[dong][4] = "";
                                    dtsear.Rows[dong][5] = "";
                                    dtsear.Rows[dong][6] = "";
                                    dtsear.Rows[dong][7] = "";
                                    dtsear.Rows[dong][8] = "";
                                    dtsear.Rows[dong][8] = "";
                                    dtsear.Rows[dong][9] = "";
                                    dtsear.Rows[dong][10] = "";
                                    dtsear.Rows[dong][11] = "";
                                }
                                // The third slot is filled only when a third row exists. When
                                // exactly two remain, its columns stay as the new row left them.
                                if ((m + 2) < b_dt_bc.Rows.Count)
                                {
                                    string m_search2 = b_dt_bc.Rows[m + 2]["so_id"].ToString();
                                    object[] param3 = new object[] { m_search2 };
                                    DataTable b_dt_search = dbsql.Fdt_LKE(param3, se_chuc_nang);
                                    dtsear.Rows[dong][8] = b_dt_search.Rows[0]["nguoi_nhan"];
                                    dtsear.Rows[dong][9] = b_dt_search.Rows[0]["dchi"];
                                    dtsear.Rows[dong][10] = b_dt_search.Rows[0]["so_hieu"];
                                    dtsear.Rows[dong][11] = b_dt_search.Rows[0]["ghi_chu"];

                                }
                                m = m + 2;
                                dong = dong + 1;
                            }
                            catch (Exception)
                            { }
                            try
                            {
                                // After the group advance, m + 1 is the number of selection rows
                                // consumed. Example: groups end at m = 2, 5, …, 23; at 23, (23+1)
                                // % 24 == 0, so the eight rows built so far go out as one report.
                                if ((m + 1) % 24 == 0)
                                {
                                    // The report receives a copy named "TSO", so clearing dtsear
                                    // afterwards leaves the dataset already passed on intact.
                                    dtsear.TableName = "TSO";
                                    DataSet kq = new DataSet();
                                    kq.Tables.Add(dtsear.Copy());
                                    String rptName = "phieu_thu_500_5";
                                    if (b_kieu == "xem")
                                    {
                                        BC_KT mh = new BC_KT(kq, rptName + ".rpt", "");
                                        mh.Show();
                                    }
                                    else
                                    {
                                        // In this branch b_kieu is already "X", so the test
                                        // depends on kg. For 500, the rule above makes kg "C".
                                        if (kg == "C" & b_kieu == "X")
                                        {
                                            // Units in this list, or a "pdf" template, get paths
                                            // inside the per-run name_file folder with the _ghep_
                                            // marker, matching the _ghep report chosen by the same
                                            // test below. Others get paths directly under C:\PDF.
                                            if ((SysUser.ma_dvi == "200" || SysUser.ma_dvi == "330" || SysUser.ma_dvi == "743" || SysUser.ma_dvi == "740" || SysUser.ma_dvi == "930" || SysUser.ma_dvi == "550" || SysUser.ma_dvi == "830" || SysUser.ma_dvi == "831" || SysUser.ma_dvi == "500") || ma_dvivt == "pdf")
                                            {
                                                PDFList.Add("C:\\PDF\\" + name_file + @"\" + rptName + "_ghep_" + mafile + ".pdf");
                                            }
                                            else
                                            {
                                                PDFList.Add("C:\\PDF\\" + rptName + "_" + mafile + ".pdf");
                                            }
                                            if ((SysUser.ma_dvi == "330" || SysUser.ma_dvi == "200" || SysUser.ma_dvi == "743" || SysUser.ma_dvi == "740" || SysUser.ma_dvi == "930" || SysUser.ma_dvi == "550" || SysUser.ma_dvi == "830" || SysUser.ma_dvi == "831" || SysUser.ma_dvi == "500") || ma_dvivt == "pdf")
                                            {
                                                try
                                                {
                                                    if (SysUser.ma_dvi == "200" || SysUser.ma_dvi == "330" || SysUser.ma_dvi == "500")
                                                    {
                                                        // This BC_KT_PDF overload also receives oRpt by ref
                                                        // and name_file, the same folder name used in the
                                                        // path added to PDFList above.
                                                        BC_KT_PDF mh = new BC_KT_PDF(kq, rptName + "_ghep.rpt", "1000", strprintername, mafile, ref oRpt, name_file);
                                                    }
                                                    else
                                                    {
                                                        BC_KT_PDF mh = new BC_KT_PDF(kq, rptName + "_ghep.rpt", "1000", strprintername, mafile, ref oRpt, name_file);
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                    // A report failure shows a message and returns from
                                                    // the whole method, so no later batch is produced
                                                    // and the final merge and open are skipped.
                                                    MessageBox.Show("Lỗi: báo cáo ");
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                BC_KT_PDF mh = new BC_KT_PDF(kq, rptName + ".rpt", "1000", strprintername, mafile);
                                            }
                                        }
                                        else
                                        {
                                            // When kg is not "C", the batch goes to
                                            // BC_KT_printname with "1" and the chosen printer name
                                            // instead of to a PDF.
                                            BC_KT_printname mh = new BC_KT_printname(kq, rptName + ".rpt", "1", strprintername);
                                        }
                                    }
                                    dtsear.Rows.Clear();
                                    dong = dong + 1;
                                }
                            }
                            catch (Exception)
                            { }
                        }
                        // Rows left after the last 24-consignment check are output here with the
                        // same steps. Example: a selection of 7 never meets the check, so its
                        // three dtsear rows are output here.
                        if (dtsear.Rows.Count > 0)
                        {
                            try
                            {
                                dtsear.TableName = "TSO";
                                DataSet kq = new DataSet();
                                kq.Tables.Add(dtsear.Copy());
                                String rptName = "phieu_thu_500_5";
                                if (b_kieu == "xem")
                                {
                                    BC_KT mh = new BC_KT(kq, rptName + ".rpt", "");
                                    mh.Show();
                                }
                                else
                                {
                                    if (kg == "C" & b_kieu == "X")
                                    {
                                        if ((SysUser.ma_dvi == "200" || SysUser.ma_dvi == "330" || SysUser.ma_dvi == "743" || SysUser.ma_dvi == "740" || SysUser.ma_dvi == "930" || SysUser.ma_dvi == "550" || SysUser.ma_dvi == "830" || SysUser.ma_dvi == "831" || SysUser.ma_dvi == "500") || ma_dvivt == "pdf")
                                        {
                                            PDFList.Add("C:\\PDF\\" + name_file + @"\" + rptName + "_ghep_" + mafile + ".pdf");
                                        }
                                        else
                                        {
                                            PDFList.Add("C:\\PDF\\" + rptName + "_" + mafile + ".pdf");
                                        }
                                        if ((SysUser.ma_dvi == "330" || SysUser.ma_dvi == "200" || SysUser.ma_dvi == "743" || SysUser.ma_dvi == "740" || SysUser.ma_dvi == "930" || SysUser.ma_dvi == "550" || SysUser.ma_dvi == "830" || SysUser.ma_dvi == "831" || SysUser.ma_dvi == "500") || ma_dvivt == "pdf")
                                        {
                                            try
                                            {
                                                if (SysUser.ma_dvi == "200" || SysUser.ma_dvi == "330" || SysUser.ma_dvi == "500")
                                                {
                                                    BC_KT_PDF mh = new BC_KT_PDF(kq, rptName + "_ghep.rpt", "1000", strprintername, mafile, ref oRpt, name_file);
                                                }
                                                else
                                                {
                                                    BC_KT_PDF mh = new BC_KT_PDF(kq, rptName + "_ghep.rpt", "1000", strprintername, mafile, ref oRpt, name_file);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                MessageBox.Show("Lỗi: báo cáo ");
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            BC_KT_PDF mh = new BC_KT_PDF(kq, rptName + ".rpt", "1000", strprintername, mafile);
                                        }
                                    }
                                    else
                                    {
                                        BC_KT_printname mh = new BC_KT_printname(kq, rptName + ".rpt", "1", strprintername);
                                    }
                                }
                                dtsear.Rows.Clear();
                                dong = 0;
                            }
                            catch (Exception ex)
                            {

                            }
                        }

                    }
                    else
                    {
                        // The other exports in this branch fetch all selected consignments with
                        // one call. The selection copy is passed through bang.P_BO_COT, serialised
                        // by bang.bang_xml as table "bp", and sent to CPN_PHIEU_THU_DS, whose rows
                        // come back in kq.
                        DataTable dtps = b_dt_bc.Copy();
                        bang.P_BO_COT(ref dtps, new string[] { "so_id" }, 1);
                        dtps.TableName = "bp";
                        string strBpXml = bang.bang_xml(dtps);
                        object[] param = new object[] { strBpXml };
                        string chucnang = "CPN_PHIEU_THU_DS";
                        DataTable kq = dbsql.Fdt_LKE(param, chucnang);
                        kq.TableName = "TSO";
                        // kieubc starts as "phieu_thu" and is replaced by ten_bc when the
                        // PBP_KIEU_BC lookup returns a row. If the lookup throws or is empty, the
                        // default stays.
                        string kieubc = "phieu_thu";
                        try
                        {
                            DataTable dttenkieubc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            kieubc = dttenkieubc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        { }
                        // A visible mau_in with an index other than 0 appends "_" and the index.
                        // Example: ten_bc "phieu_thu" with index 3 becomes "phieu_thu_3", later
                        // used as phieu_thu_3.rpt or phieu_thu_3_ghep.rpt. An index of -1 gives
                        // "_-1".
                        if (mau_in.Visible)
                        {
                            string ma1 = mau_in.SelectedIndex.ToString();
                            if (ma1 != "0")
                            {
                                kieubc = kieubc + "_" + ma1;
                            }
                        }
                        // The loop produces one PDF per returned row. The progress bar is
                        // reconfigured on every pass and shows i, so it reaches Maximum − 1 before
                        // it is hidden.
                        for (int i = 0; i < kq.Rows.Count; i++)
                        {
                            progressBar1.Visible = true;
                            progressBar1.Maximum = kq.Rows.Count;
                            progressBar1.Step = 1;
                            progressBar1.Value = i;
                            // sohieu is upper-cased before encoding and also names this
                            // consignment's PDF path.
                            string sohieu = kq.Rows[i]["so_hieu"].ToString().ToUpper();
                            // For 200, 550 or a code_128 template, the barcode column of row i is
                            // replaced with GetCode128B's encoding of sohieu. This step is outside
                            // any try, so kq needs a "barcode" column.
                            if (SysUser.ma_dvi == "200" || SysUser.ma_dvi == "550" || m_code_128 == "1")
                            {
                                string code128Test = "";
                                code128Test = GetCode128B(sohieu);
                                kq.Rows[i]["barcode"] = code128Test;
                            }
                            string soid = b_dt_bc.Rows[i]["so_id"].ToString();
                            // Clone copies only the schema, so b_dt_in_ngang holds just row i and
                            // each PDF covers one consignment.
                            b_dt_in_ngang = kq.Clone();
                            DataRow row = kq.Rows[i];
                            b_dt_in_ngang.Rows.Add(row.ItemArray);
                            b_dt_in_ngang.TableName = "TSO";
                            DataSet kq1 = new DataSet();
                            kq1.Tables.Add(b_dt_in_ngang.Copy());
                            if (SysUser.ma_dvi == "200" || SysUser.ma_dvi == "330" || SysUser.ma_dvi == "743" || SysUser.ma_dvi == "740" || SysUser.ma_dvi == "930" || SysUser.ma_dvi == "550" || SysUser.ma_dvi == "830" || SysUser.ma_dvi == "831" || SysUser.ma_dvi == "930" || SysUser.ma_dvi == "130" || SysUser.ma_dvi == "400" || SysUser.ma_dvi == "401" || SysUser.ma_dvi == "402" || ma_dvivt == "pdf")
                            {
                                PDFList.Add("C:\\PDF\\" + name_file + @"\" + kieubc + "_ghep_" + sohieu + ".pdf");
                            }
                            else
                            {
                                PDFList.Add("C:\\PDF\\" + kieubc + "_" + sohieu + ".pdf");
                            }
                            // 900 also uses the _ghep report and the overload with oRpt and
                            // name_file here, while a "pdf" template on its own does not.
                            if ((SysUser.ma_dvi == "330" || SysUser.ma_dvi == "200" || SysUser.ma_dvi == "743" || SysUser.ma_dvi == "740" || SysUser.ma_dvi == "930" || SysUser.ma_dvi == "550" || SysUser.ma_dvi == "830" || SysUser.ma_dvi == "831" || SysUser.ma_dvi == "930" || SysUser.ma_dvi == "130" || SysUser.ma_dvi == "400" || SysUser.ma_dvi == "401" || SysUser.ma_dvi == "402") || SysUser.ma_dvi == "900")
                            {
                                try
                                {
                                    if (SysUser.ma_dvi == "200" || SysUser.ma_dvi == "330" || SysUser.ma_dvi == "400" || SysUser.ma_dvi == "401" || SysUser.ma_dvi == "402")
                                    {
                                        BC_KT_PDF mh = new BC_KT_PDF(kq1, kieubc + "_ghep.rpt", "1000", strprintername, sohieu, ref oRpt, name_file);
                                    }
                                    else
                                    {
                                        BC_KT_PDF mh = new BC_KT_PDF(kq1, kieubc + "_ghep.rpt", "1000", strprintername, sohieu, ref oRpt, name_file);
                                    }
                                }
                                catch (Exception)
                                {
                                    // As in the label-sheet path, a failure here stops the loop
                                    // and the method, so no merge or open follows.
                                    MessageBox.Show("Lỗi: báo cáo ");
                                    return;
                                }
                            }
                            else
                            {
                                // Units outside the list get the report without _ghep and the
                                // BC_KT_PDF overload without oRpt and name_file.
                                BC_KT_PDF mh = new BC_KT_PDF(kq1, kieubc + ".rpt", "1000", strprintername, sohieu);
                            }
                        }
                        // The bar is hidden and reset only after the loop completes normally; the
                        // return in the catch above leaves it showing.
                        progressBar1.Visible = false;
                        progressBar1.Value = 0;
                    }
                }
                else
                {
                    // For 550 with three or more copies requested, each selected row is listed
                    // twice and the copy count sent to the printer drops to "1". Example: two
                    // consignments and so_in 3 give four rows, each printed once.
                    if (int.Parse(so_in.Value.ToString()) >= 3 && SysUser.ma_dvi == "550")
                    {
                        DataTable dt1x = b_dt_bc;
                        // Clone gives an empty table with b_dt_bc's schema, which is then filled
                        // with two copies of each row before replacing b_dt_bc.
                        dt1x = b_dt_bc.Clone();
                        int countX = b_dt_bc.Rows.Count;
                        for (int m = 0; m < countX; m++)
                        {
                            DataRow row = b_dt_bc.Rows[m];
                            dt1x.Rows.Add(row.ItemArray);
                            dt1x.Rows.Add(row.ItemArray);
                        }
                        b_dt_bc = dt1x;
                        m_so_lien = "1";
                    }
                    // This is the same label-sheet layout as the export path, used here for
                    // preview and printing by 500 with template index 5. In this copy the _ghep
                    // choice covers only 200, 330 and 743.
                    if (SysUser.ma_dvi == "500" && mau_in.SelectedIndex.ToString() == "5")
                    {
                        string mafile = "";
                        DataTable dtsear = new DataTable();

                        dtsear.Columns.Add("nguoinhan");
                        dtsear.Columns.Add("diachi");
                        dtsear.Columns.Add("sohieu");
                        dtsear.Columns.Add("ghichu");
                        dtsear.Columns.Add("nguoinhan_1");
                        dtsear.Columns.Add("diachi_1");
                        dtsear.Columns.Add("sohieu_1");
                        dtsear.Columns.Add("ghichu_1");
                        dtsear.Columns.Add("nguoinhan_2");
                        dtsear.Columns.Add("diachi_2");
                        dtsear.Columns.Add("sohieu_2");
                        dtsear.Columns.Add("ghichu_2");
                        int dong = 0;
                        string kieumau = "";
                        string se_chuc_nang = "cpn_phieu_thu_tem";
                        // Three consignments per pass and 24 per batch, with the same fetch,
                        // blanking and skip-on-exception behaviour as the export version.
                        for (int m = 0; m < b_dt_bc.Rows.Count; m++)
                        {
                            try
                            {
                                string m_search = b_dt_bc.Rows[m]["so_id"].ToString();
                                object[] param1 = new object[] { m_search };
                                b_dt_in_ngang = dbsql.Fdt_LKE(param1, se_chuc_nang);
                                dtsear.Rows.Add();
                                dtsear.Rows[dong][0] = b_dt_in_ngang.Rows[0]["nguoi_nhan"];
                                dtsear.Rows[dong][1] = b_dt_in_ngang.Rows[0]["dchi"];
                                dtsear.Rows[dong][2] = b_dt_in_ngang.Rows[0]["so_hieu"];
                                dtsear.Rows[dong][3] = b_dt_in_ngang.Rows[0]["ghi_chu"];
                                if ((m + 1) < b_dt_bc.Rows.Count)
                                {
                                    string m_search1 = b_dt_bc.Rows[m + 1]["so_id"].ToString();
                                    object[] param2 = new object[] { m_search1 };
                                    DataTable b_dt_search = dbsql.Fdt_LKE(param2, se_chuc_nang);
                                    dtsear.Rows[dong][4] = b_dt_search.Rows[0]["nguoi_nhan"];
                                    dtsear.Rows[dong][5] = b_dt_search.Rows[0]["dchi"];
                                    dtsear.Rows[dong][6] = b_dt_search.Rows[0]["so_hieu"];
                                    dtsear.Rows[dong][7] = b_dt_search.Rows[0]["ghi_chu"];

                                }
                                else
                                {
                                    dtsear.Rows[dong][4] = "";
                                    dtsear.Rows[dong][5] = "";
                                    dtsear.Rows[dong][6] = "";
                                    dtsear.Rows[dong][7] = "";
                                    dtsear.Rows[dong][8] = "";
                                    dtsear.Rows[dong][8] = "";
                                    dtsear.Rows[dong][9] = "";
                                    dtsear.Rows[dong][10] = "";
                                    dtsear.Rows[dong][11] = "";
                                }
                                if ((m + 2) < b_dt_bc.Rows.Count)
                                {
                                    string m_search2 = b_dt_bc.Rows[m + 2]["so_id"].ToString();
                                    object[] param3 = new object[] { m_search2 };
                                    DataTable b_dt_search = dbsql.Fdt_LKE(param3, se_chuc_nang);
                                    dtsear.Rows[dong][8] = b_dt_search.Rows[0]["nguoi_nhan"];
                                    dtsear.Rows[dong][9] = b_dt_search.Rows[0]["dchi"];
                                    dtsear.Rows[dong][10] = b_dt_search.Rows[0]["so_hieu"];
                                    dtsear.Rows[dong][11] = b_dt_search.Rows[0]["ghi_chu"];

                                }
                                m = m + 2;
                                dong = dong + 1;
                            }
                            catch (Exception)
                            { }
                            try
                            {
                                if ((m + 1) % 24 == 0)
                                {
                                    dtsear.TableName = "TSO";
                                    DataSet kq = new DataSet();
                                    kq.Tables.Add(dtsear.Copy());
                                    String rptName = "phieu_thu_500_5";
                                    // Preview creates a BC_KT form with an empty third argument
                                    // and shows it. The other outcomes go to BC_KT_PDF or
                                    // BC_KT_printname.
                                    if (b_kieu == "xem")
                                    {
                                        BC_KT mh = new BC_KT(kq, rptName + ".rpt", "");
                                        mh.Show();
                                    }
                                    else
                                    {
                                        if (kg == "C" & b_kieu == "X")
                                        {
                                            if (SysUser.ma_dvi == "200" || SysUser.ma_dvi == "330" || SysUser.ma_dvi == "743")
                                            {
                                                PDFList.Add("C:\\PDF\\" + rptName + "_ghep_" + mafile + ".pdf");
                                            }
                                            else
                                            {
                                                PDFList.Add("C:\\PDF\\" + rptName + "_" + mafile + ".pdf");
                                            }
                                            if (SysUser.ma_dvi == "330" || SysUser.ma_dvi == "200" || SysUser.ma_dvi == "743")
                                            {
                                                BC_KT_PDF mh = new BC_KT_PDF(kq, rptName + "_ghep.rpt", "1000", strprintername, mafile);
                                            }
                                            else
                                            {
                                                BC_KT_PDF mh = new BC_KT_PDF(kq, rptName + ".rpt", "1", strprintername, mafile);
                                            }
                                        }
                                        else
                                        {
                                            BC_KT_printname mh = new BC_KT_printname(kq, rptName + ".rpt", "1", strprintername);
                                        }
                                    }
                                    dtsear.Rows.Clear();
                                    dong = dong + 1;
                                }
                            }
                            catch (Exception)
                            { }
                        }
                        // This outputs the leftover rows that never reached a 24-consignment
                        // batch, with the same choices as inside the loop.
                        if (dtsear.Rows.Count > 0)
                        {
                            try
                            {
                                dtsear.TableName = "TSO";
                                DataSet kq = new DataSet();
                                kq.Tables.Add(dtsear.Copy());
                                String rptName = "phieu_thu_500_5";
                                if (b_kieu == "xem")
                                {
                                    BC_KT mh = new BC_KT(kq, rptName + ".rpt", "");
                                    mh.Show();
                                }
                                else
                                {
                                    if (kg == "C" & b_kieu == "X")
                                    {
                                        if (SysUser.ma_dvi == "200" || SysUser.ma_dvi == "330" || SysUser.ma_dvi == "743")
                                        {
                                            PDFList.Add("C:\\PDF\\" + rptName + "_ghep_" + mafile + ".pdf");
                                        }
                                        else
                                        {
                                            PDFList.Add("C:\\PDF\\" + rptName + "_" + mafile + ".pdf");
                                        }
                                        if (SysUser.ma_dvi == "330" || SysUser.ma_dvi == "200" || SysUser.ma_dvi == "743")
                                        {
                                            BC_KT_PDF mh = new BC_KT_PDF(kq, rptName + "_ghep.rpt", "1000", strprintername, mafile);
                                        }
                                        else
                                        {
                                            BC_KT_PDF mh = new BC_KT_PDF(kq, rptName + ".rpt", "1000", strprintername, mafile);
                                        }
                                    }
                                    else
                                    {
                                        BC_KT_printname mh = new BC_KT_printname(kq, rptName + ".rpt", "1", strprintername);
                                    }
                                }
                                dtsear.Rows.Clear();
                                dong = 0;
                            }
                            catch (Exception ex)
                            {

                            }
                        }

                    }
                    else
                    {

                        // Per-consignment path: one CPN_PHIEU_THU call per selected row, and each
                        // call builds its own dataset kq. An exception anywhere in an iteration
                        // skips only that consignment.
                        for (int i = 0; i < b_dt_bc.Rows.Count; i++)
                        {
                            try
                            {
                                string sohieu = b_dt_bc.Rows[i]["so_hieu"].ToString();
                                string soid = b_dt_bc.Rows[i]["so_id"].ToString();
                                object[] param = new object[] { soid };
                                string chucnang = "CPN_PHIEU_THU";
                                b_dt_in_ngang = dbsql.Fdt_LKE(param, chucnang);
                                b_dt_in_ngang.TableName = "TSO";
                                // For 682, tien_chu is passed through chuyen.Fs_SO_CHU with "VND"
                                // and "đồng", and the result replaces the fetched value.
                                if (SysUser.ma_dvi == "682") { b_dt_in_ngang.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", b_dt_in_ngang.Rows[0]["tien_chu"].ToString(), "đồng"); }
                                DataSet kq = new DataSet();
                                // For 540 with template index 1, a CPN_INVOICE table keyed by the
                                // so_id in gr_lke's active row is added first when it has rows.
                                // That makes it kq.Tables[0], ahead of the consignment table.
                                if (SysUser.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                                {
                                    try
                                    {
                                        string in_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        object[] param1 = new object[] { in_so_id };
                                        DataTable b_dt_in_thu = dbsql.Fdt_LKE(param1, "CPN_INVOICE");
                                        if (b_dt_in_thu.Rows.Count > 0)
                                        {
                                            kq.Tables.Add(b_dt_in_thu.Copy());
                                        }
                                    }
                                    catch
                                    { }
                                }
                                // lấy so kien
                                if (SysUser.ma_dvi == "450")
                                {
                                    object[] param1 = new object[] { soid };
                                    // For 450, the CPN_SK_XEM rows for this so_id are added before
                                    // the consignment table, even when that result is empty.
                                    DataTable b_dt_in_thu = dbsql.Fdt_LKE(param1, "CPN_SK_XEM");
                                    kq.Tables.Add(b_dt_in_thu.Copy());
                                }
                                // For 631 with template index 2, so_hieu is replaced with phong
                                // and barcode with phong wrapped in asterisks. This happens before
                                // the copy into kq, so the report sees it.
                                if (SysUser.ma_dvi == "631")
                                {
                                    string maphieu = mau_in.SelectedIndex.ToString();
                                    if (maphieu == "2")
                                    {
                                        b_dt_in_ngang.Rows[0]["so_hieu"] = b_dt_in_ngang.Rows[0]["phong"].ToString();
                                        b_dt_in_ngang.Rows[0]["barcode"] = "*" + b_dt_in_ngang.Rows[0]["phong"].ToString() + "*";
                                    }
                                }

                                // These units, or a code_128 template, re-encode the barcode of
                                // every returned row, not just the first.
                                if (SysUser.ma_dvi == "550" || SysUser.ma_dvi == "430" || SysUser.ma_dvi == "431" || SysUser.ma_dvi == "330" || SysUser.ma_dvi == "802" || m_code_128 == "1")
                                {

                                    for (int n = 0; n < b_dt_in_ngang.Rows.Count; n++)
                                    {
                                        string sohieu1 = b_dt_in_ngang.Rows[n]["so_hieu"].ToString().ToUpper();
                                        string code128Test = "";
                                        code128Test = GetCode128B(sohieu1);
                                        b_dt_in_ngang.Rows[n]["barcode"] = code128Test;
                                    }
                                }

                                // Copy snapshots the table into kq, so edits to b_dt_in_ngang must
                                // happen before this line to reach the report.
                                kq.Tables.Add(b_dt_in_ngang.Copy());
                                // The report name is looked up again for every consignment, using
                                // the same default, lookup and index-suffix rule as the batch
                                // export.
                                string kieubc = "phieu_thu";
                                try
                                {
                                    DataTable dttenkieubc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                    kieubc = dttenkieubc.Rows[0]["ten_bc"].ToString();
                                }
                                catch
                                { }
                                if (mau_in.Visible)
                                {
                                    string ma1 = mau_in.SelectedIndex.ToString();
                                    if (ma1 != "0")
                                    {
                                        kieubc = kieubc + "_" + ma1;
                                    }
                                }
                                if (SysUser.ma_dvi == "631")
                                {
                                    string maphieu = mau_in.SelectedIndex.ToString();
                                    if (maphieu == "2")
                                    {
                                        b_dt_in_ngang.Rows[0]["so_hieu"] = b_dt_in_ngang.Rows[0]["phong"].ToString();
                                        b_dt_in_ngang.Rows[0]["barcode"] = "*" + b_dt_in_ngang.Rows[0]["phong"].ToString() + "*";
                                    }
                                    // For 631, any template other than index 0 replaces the
                                    // computed name with phieu_thu_631_1, discarding the index
                                    // suffix.
                                    if (maphieu != "0")
                                    {
                                        kieubc = "phieu_thu_631_1";
                                    }
                                }
                                // Units 250 to 255 use one fixed report name whatever template is
                                // chosen.
                                if (SysUser.ma_dvi == "250" || SysUser.ma_dvi == "251" || SysUser.ma_dvi == "252" || SysUser.ma_dvi == "253" || SysUser.ma_dvi == "254" || SysUser.ma_dvi == "255")
                                {
                                    kieubc = "phieu_thu_250_1";
                                }
                                // m_so_lien is the so_in text, or "1" after the 550 duplication.
                                // For 802, a value of exactly "2" switches to a separate layout.
                                if (SysUser.ma_dvi == "802" & m_so_lien == "2")
                                {
                                    kieubc = "phieu_thu_802_1";
                                }

                                if (b_kieu == "xem")
                                {
                                    BC_KT mh = new BC_KT(kq, kieubc + ".rpt", "");
                                    mh.Show();
                                }
                                else
                                {
                                    // For 210, printing goes through BC_KT_printname whatever kg
                                    // is. The so_kien count comes from CPN_SK_XEM for gr_lke's
                                    // active row: three rows put 3 in so_kien.
                                    if (SysUser.ma_dvi == "210")
                                    {
                                        try
                                        {
                                            string in_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                            object[] param1 = new object[] { in_so_id };
                                            DataTable b_dt_in_thu = dbsql.Fdt_LKE(param1, "CPN_SK_XEM");
                                            if (b_dt_in_thu.Rows.Count > 0)
                                            {
                                                kq.Tables[0].Columns.Add("so_kien");
                                                kq.Tables[0].Rows[0]["so_kien"] = b_dt_in_thu.Rows.Count;
                                                BC_KT_printname mh = new BC_KT_printname(kq, kieubc + ".rpt", m_so_lien, strprintername);
                                            }
                                            else
                                            {
                                                // With no rows, the so_kien column is added empty
                                                // only when kieubc equals "PHIEU_THU_210_1" exactly,
                                                // and the comparison is case-sensitive. Other names
                                                // print without that column.
                                                if (kieubc == "PHIEU_THU_210_1")
                                                {
                                                    kq.Tables[0].Columns.Add("so_kien");
                                                    kq.Tables[0].Rows[0]["so_kien"] = "";
                                                }
                                                BC_KT_printname mh = new BC_KT_printname(kq, kieubc + ".rpt", m_so_lien, strprintername);
                                            }

                                        }
                                        catch
                                        { }
                                    }
                                    else
                                    {
                                        // Export for the remaining units. The _ghep path marker
                                        // and _ghep report here cover 200, 330, 743 and 500, and
                                        // the paths go directly under C:\PDF.
                                        if (kg == "C" & b_kieu == "X")
                                        {
                                            if (SysUser.ma_dvi == "200" || SysUser.ma_dvi == "330" || SysUser.ma_dvi == "743" || SysUser.ma_dvi == "500")
                                            {
                                                PDFList.Add("C:\\PDF\\" + kieubc + "_ghep_" + sohieu + ".pdf");
                                            }
                                            else
                                            {
                                                PDFList.Add("C:\\PDF\\" + kieubc + "_" + sohieu + ".pdf");
                                            }
                                            if (SysUser.ma_dvi == "330" || SysUser.ma_dvi == "200" || SysUser.ma_dvi == "743" || SysUser.ma_dvi == "500")
                                            {
                                                BC_KT_PDF mh = new BC_KT_PDF(kq, kieubc + "_ghep.rpt", "1000", strprintername, sohieu);
                                            }
                                            else
                                            {
                                                BC_KT_PDF mh = new BC_KT_PDF(kq, kieubc + ".rpt", "1000", strprintername, sohieu);
                                            }
                                        }
                                        else
                                        {


                                            // Printing passes m_so_lien as the third argument, so
                                            // the copy count from so_in reaches BC_KT_printname
                                            // here.
                                            BC_KT_printname mh = new BC_KT_printname(kq, kieubc + ".rpt", m_so_lien, strprintername);
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            { }

                        }
                    }

                }
            }
            else if (SysUser.ma_dvi == "300")
            {
                // Four consignments per page: the body adds 3 to i and the loop adds 1. Example: 6
                // selected rows give pages for rows 0–3 and 4–5, and the second page has only the
                // unsuffixed and _1 slots.
                for (int i = 0; i < b_dt_bc.Rows.Count; i++)
                {
                    try
                    {
                        string soid = b_dt_bc.Rows[i]["so_id"].ToString();
                        object[] param = new object[] { soid };
                        string chucnang = "CPN_PHIEU_THU_300";
                        b_dt_in_ngang = dbsql.Fdt_LKE(param, chucnang);
                        if ((i + 1) < b_dt_bc.Rows.Count)
                        {
                            string soid1 = b_dt_bc.Rows[i + 1]["so_id"].ToString();
                            object[] param1 = new object[] { soid1 };
                            b_dt_in_ngang_1 = dbsql.Fdt_LKE(param1, chucnang);
                            // Every column of the neighbour table gets a _1 suffix, so its fields
                            // can sit beside the first consignment's without name clashes. Slots
                            // three and four use _2 and _3.
                            for (int n = 0; n < b_dt_in_ngang_1.Columns.Count; n++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt_in_ngang_1, b_dt_in_ngang_1.Columns[n].ColumnName.ToString(),
                                    b_dt_in_ngang_1.Columns[n].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref b_dt_in_ngang, b_dt_in_ngang_1, 0);
                        }
                        if ((i + 2) < b_dt_bc.Rows.Count)
                        {
                            string soid2 = b_dt_bc.Rows[i + 2]["so_id"].ToString();
                            object[] param2 = new object[] { soid2 };
                            b_dt_in_ngang_2 = dbsql.Fdt_LKE(param2, chucnang);
                            for (int n = 0; n < b_dt_in_ngang_2.Columns.Count; n++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt_in_ngang_2, b_dt_in_ngang_2.Columns[n].ColumnName.ToString(),
                                    b_dt_in_ngang_2.Columns[n].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref b_dt_in_ngang, b_dt_in_ngang_2, 0);
                        }
                        if ((i + 3) < b_dt_bc.Rows.Count)
                        {
                            string soid3 = b_dt_bc.Rows[i + 3]["so_id"].ToString();
                            object[] param3 = new object[] { soid3 };
                            b_dt_in_ngang_3 = dbsql.Fdt_LKE(param3, chucnang);
                            for (int n = 0; n < b_dt_in_ngang_3.Columns.Count; n++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt_in_ngang_3, b_dt_in_ngang_3.Columns[n].ColumnName.ToString(),
                                    b_dt_in_ngang_3.Columns[n].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref b_dt_in_ngang, b_dt_in_ngang_3, 0);
                        }
                        i = i + 3;
                        b_dt_in_ngang.TableName = "TSO";
                        DataSet kq = new DataSet();
                        kq.Tables.Add(b_dt_in_ngang.Copy());
                        // Only 300 reaches this branch, so the chain ends at "phieu_thu_300_2". A
                        // PBP_KIEU_BC row for "PHIEU_THU_2" overrides even that.
                        String rptName = "phieu_thu_490";
                        if (SysUser.ma_dvi == "490")
                        {
                            rptName = "phieu_thu_490";
                        }
                        else if (SysUser.ma_dvi == "740")
                        {
                            rptName = "phieu_thu_740";
                        }
                        else if (SysUser.ma_dvi == "741")
                        {
                            rptName = "phieu_thu_741";
                        }
                        else if (SysUser.ma_dvi == "300")
                        {
                            rptName = "phieu_thu_300_2";
                        }
                        try
                        {
                            DataTable dttenkieubc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            rptName = dttenkieubc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        { }
                        // Preview shows a BC_KT form built with an empty third argument. Otherwise
                        // BC_KT is created with "1" and never shown.
                        if (b_kieu == "xem")
                        {
                            BC_KT mh = new BC_KT(kq, rptName + ".rpt", "");
                            mh.Show();
                        }
                        else
                        {
                            BC_KT mh = new BC_KT(kq, rptName + ".rpt", "1");
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
            else if (SysUser.ma_dvi == "930" & mau_in.SelectedIndex.ToString() == "1")
            {
                // Six per page: slots use suffixes _1 to _5, with dt3 and dt4 carrying the fifth
                // and sixth consignments. The body adds 5 to i, and the loop adds the sixth step.
                DataTable dt3 = new DataTable();
                DataTable dt4 = new DataTable();
                DataTable dt5 = new DataTable();
                int es = b_dt_bc.Rows.Count % 6;
                for (int i = 0; i < b_dt_bc.Rows.Count; i++)
                {
                    try
                    {
                        string soid = b_dt_bc.Rows[i]["so_id"].ToString();
                        object[] param = new object[] { soid };
                        string chucnang = "CPN_PHIEU_THU_930";
                        // CPN_PHIEU_THU_930 supplies the data for all six slots of this layout.
                        b_dt_in_ngang = dbsql.Fdt_LKE(param, chucnang);
                        if ((i + 1) < b_dt_bc.Rows.Count)
                        {
                            string soid1 = b_dt_bc.Rows[i + 1]["so_id"].ToString();
                            object[] param1 = new object[] { soid1 };
                            b_dt_in_ngang_1 = dbsql.Fdt_LKE(param1, chucnang);
                            if (b_dt_bc.Rows.Count == (i + 5) && es == 1)
                            {
                                b_dt_in_ngang_1.Rows[0]["so_hieu"] = " ";
                                b_dt_in_ngang_1.Rows[0]["ten_kh"] = " ";
                                b_dt_in_ngang_1.Rows[0]["dchi"] = " ";
                                b_dt_in_ngang_1.Rows[0]["barcode"] = "";
                            }
                            for (int n = 0; n < b_dt_in_ngang_1.Columns.Count; n++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt_in_ngang_1, b_dt_in_ngang_1.Columns[n].ColumnName.ToString(),
                                    b_dt_in_ngang_1.Columns[n].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref b_dt_in_ngang, b_dt_in_ngang_1, 0);
                        }
                        if ((i + 2) < b_dt_bc.Rows.Count)
                        {
                            string soid2 = b_dt_bc.Rows[i + 2]["so_id"].ToString();
                            object[] param2 = new object[] { soid2 };
                            b_dt_in_ngang_2 = dbsql.Fdt_LKE(param2, chucnang);
                            if (b_dt_bc.Rows.Count == (i + 5) && (es == 1 || es == 2))
                            {
                                b_dt_in_ngang_2.Rows[0]["so_hieu"] = " ";
                                b_dt_in_ngang_2.Rows[0]["ten_kh"] = " ";
                                b_dt_in_ngang_2.Rows[0]["dchi"] = " ";
                                b_dt_in_ngang_2.Rows[0]["barcode"] = "";
                            }
                            for (int n = 0; n < b_dt_in_ngang_2.Columns.Count; n++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt_in_ngang_2, b_dt_in_ngang_2.Columns[n].ColumnName.ToString(),
                                    b_dt_in_ngang_2.Columns[n].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref b_dt_in_ngang, b_dt_in_ngang_2, 0);
                        }
                        if ((i + 3) < b_dt_bc.Rows.Count)
                        {
                            string soid3 = b_dt_bc.Rows[i + 3]["so_id"].ToString();
                            object[] param3 = new object[] { soid3 };
                            b_dt_in_ngang_3 = dbsql.Fdt_LKE(param3, chucnang);
                            if (b_dt_bc.Rows.Count == (i + 5) && (es == 1 || es == 2 || es == 3))
                            {
                                b_dt_in_ngang_3.Rows[0]["so_hieu"] = " ";
                                b_dt_in_ngang_3.Rows[0]["ten_kh"] = " ";
                                b_dt_in_ngang_3.Rows[0]["dchi"] = " ";
                                b_dt_in_ngang_3.Rows[0]["barcode"] = "";
                            }
                            for (int n = 0; n < b_dt_in_ngang_3.Columns.Count; n++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt_in_ngang_3, b_dt_in_ngang_3.Columns[n].ColumnName.ToString(),
                                    b_dt_in_ngang_3.Columns[n].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref b_dt_in_ngang, b_dt_in_ngang_3, 0);
                        }
                        if ((i + 4) < b_dt_bc.Rows.Count)
                        {
                            string soid4 = b_dt_bc.Rows[i + 4]["so_id"].ToString();
                            object[] param4 = new object[] { soid4 };
                            dt3 = dbsql.Fdt_LKE(param4, chucnang);
                            if (b_dt_bc.Rows.Count == (i + 5) && (es == 1 || es == 2 || es == 3 || es == 4))
                            {
                                dt3.Rows[0]["so_hieu"] = " ";
                                dt3.Rows[0]["ten_kh"] = " ";
                                dt3.Rows[0]["dchi"] = " ";
                                dt3.Rows[0]["barcode"] = "";
                            }
                            for (int n = 0; n < dt3.Columns.Count; n++)
                            {
                                bang.P_DOI_TENCOL(ref dt3, dt3.Columns[n].ColumnName.ToString(),
                                    dt3.Columns[n].ColumnName.ToString() + "_4");
                            }
                            bang.P_THEM_COL(ref b_dt_in_ngang, dt3, 0);
                        }
                        if ((i + 5) < b_dt_bc.Rows.Count)
                        {
                            string soid5 = b_dt_bc.Rows[i + 5]["so_id"].ToString();
                            object[] param5 = new object[] { soid5 };
                            dt4 = dbsql.Fdt_LKE(param5, chucnang);
                            if (b_dt_bc.Rows.Count == (i + 5) && (es == 1 || es == 2 || es == 3 || es == 4 || es == 5))
                            {
                                dt4.Rows[0]["so_hieu"] = " ";
                                dt4.Rows[0]["ten_kh"] = " ";
                                dt4.Rows[0]["dchi"] = " ";
                                dt4.Rows[0]["barcode"] = "";
                            }
                            for (int n = 0; n < dt4.Columns.Count; n++)
                            {
                                bang.P_DOI_TENCOL(ref dt4, dt4.Columns[n].ColumnName.ToString(),
                                    dt4.Columns[n].ColumnName.ToString() + "_5");
                            }
                            bang.P_THEM_COL(ref b_dt_in_ngang, dt4, 0);
                        }
                        i = i + 5;
                        b_dt_in_ngang.TableName = "TSO";
                        DataSet kq = new DataSet();
                        kq.Tables.Add(b_dt_in_ngang.Copy());
                        // This layout's report name is fixed; no PBP_KIEU_BC lookup or index
                        // suffix applies.
                        String rptName = "phieu_thu_930_1";
                        if (b_kieu == "xem")
                        {
                            BC_KT mh = new BC_KT(kq, rptName + ".rpt", "");
                            mh.Show();
                        }
                        else
                        {
                            BC_KT mh = new BC_KT(kq, rptName + ".rpt", "1");
                        }
                    }
                    catch (Exception)
                    { }
                }

            }
            else if (SysUser.ma_dvi == "770" & mau_in.SelectedIndex.ToString() == "2")
            {
                // Pads the selection to a multiple of four by repeating its last row, so the
                // four-per-page loop gets full pages. Example: 5, 6 or 7 selected rows all become
                // 8.
                int es = b_dt_bc.Rows.Count % 4;
                if (es == 3)
                {
                    DataRow drAdd = b_dt_bc.Rows[b_dt_bc.Rows.Count - 1];
                    b_dt_bc.Rows.Add(drAdd.ItemArray);
                }
                if (es == 2)
                {
                    DataRow drAdd = b_dt_bc.Rows[b_dt_bc.Rows.Count - 1];
                    b_dt_bc.Rows.Add(drAdd.ItemArray);
                    b_dt_bc.Rows.Add(drAdd.ItemArray);
                }
                if (es == 1)
                {
                    // drAdd is the table's own last row, so with es 1 its display fields are
                    // blanked in place before three copies are added. so_id is left as it is, and
                    // the report data is fetched again by so_id.
                    DataRow drAdd = b_dt_bc.Rows[b_dt_bc.Rows.Count - 1];
                    drAdd["so_hieu"] = " ";
                    drAdd["dchi"] = " ";
                    drAdd["ma_kh"] = " ";
                    drAdd["loai_bp"] = " ";
                    drAdd["tinh"] = " ";
                    drAdd["kluong"] = " ";
                    drAdd["cod"] = " ";
                    b_dt_bc.Rows.Add(drAdd.ItemArray);
                    b_dt_bc.Rows.Add(drAdd.ItemArray);
                    b_dt_bc.Rows.Add(drAdd.ItemArray);
                }
                for (int i = 0; i < b_dt_bc.Rows.Count; i++)
                {
                    try
                    {
                        string soid = b_dt_bc.Rows[i]["so_id"].ToString();
                        object[] param = new object[] { soid };
                        string chucnang = "CPN_PHIEU_THU";
                        b_dt_in_ngang = dbsql.Fdt_LKE(param, chucnang);
                        if ((i + 1) < b_dt_bc.Rows.Count)
                        {
                            string soid1 = b_dt_bc.Rows[i + 1]["so_id"].ToString();
                            object[] param1 = new object[] { soid1 };
                            b_dt_in_ngang_1 = dbsql.Fdt_LKE(param1, chucnang);
                            // On the last page (count == i + 4), slots are blanked according to
                            // es, which was computed before padding. es 1 blanks _1 to _3, es 2
                            // blanks _2 and _3, and es 3 blanks _3, so exactly the padded copies
                            // print empty. Example: 5 selected give 8 rows, and the last page
                            // starts at i = 4.
                            if (b_dt_bc.Rows.Count == (i + 4) && es == 1)
                            {
                                b_dt_in_ngang_1.Rows[0]["so_hieu"] = " ";
                                b_dt_in_ngang_1.Rows[0]["dchi"] = " ";
                                b_dt_in_ngang_1.Rows[0]["ma_kh"] = " ";
                                b_dt_in_ngang_1.Rows[0]["tinh_nhan"] = " ";
                                b_dt_in_ngang_1.Rows[0]["kluong"] = "0";
                                b_dt_in_ngang_1.Rows[0]["dchi_gui"] = " ";
                                b_dt_in_ngang_1.Rows[0]["barcode"] = "";
                                b_dt_in_ngang_1.Rows[0]["ghi_chu"] = "";
                                b_dt_in_ngang_1.Rows[0]["ngay_ht"] = "";
                                b_dt_in_ngang_1.Rows[0]["cod"] = "0";
                                b_dt_in_ngang_1.Rows[0]["gio_gui"] = "";
                                b_dt_in_ngang_1.Rows[0]["ten_nhan"] = "";
                                b_dt_in_ngang_1.Rows[0]["dthoai_nhan"] = "";
                            }
                            for (int n = 0; n < b_dt_in_ngang_1.Columns.Count; n++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt_in_ngang_1, b_dt_in_ngang_1.Columns[n].ColumnName.ToString(),
                                    b_dt_in_ngang_1.Columns[n].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref b_dt_in_ngang, b_dt_in_ngang_1, 0);
                        }
                        if ((i + 2) < b_dt_bc.Rows.Count)
                        {
                            string soid2 = b_dt_bc.Rows[i + 2]["so_id"].ToString();
                            object[] param2 = new object[] { soid2 };
                            b_dt_in_ngang_2 = dbsql.Fdt_LKE(param2, chucnang);
                            if (b_dt_bc.Rows.Count == (i + 4) && (es == 1 || es == 2))
                            {
                                b_dt_in_ngang_2.Rows[0]["so_hieu"] = " ";
                                b_dt_in_ngang_2.Rows[0]["dchi"] = " ";
                                b_dt_in_ngang_2.Rows[0]["ma_kh"] = " ";
                                b_dt_in_ngang_2.Rows[0]["tinh_nhan"] = " ";
                                b_dt_in_ngang_2.Rows[0]["kluong"] = "0";
                                b_dt_in_ngang_2.Rows[0]["dchi_gui"] = " ";
                                b_dt_in_ngang_2.Rows[0]["barcode"] = "";
                                b_dt_in_ngang_2.Rows[0]["ghi_chu"] = "";
                                b_dt_in_ngang_2.Rows[0]["ngay_ht"] = "";
                                b_dt_in_ngang_2.Rows[0]["cod"] = "0";
                                b_dt_in_ngang_2.Rows[0]["gio_gui"] = "";
                                b_dt_in_ngang_2.Rows[0]["ten_nhan"] = "";
                                b_dt_in_ngang_2.Rows[0]["dthoai_nhan"] = "";
                            }
                            for (int n = 0; n < b_dt_in_ngang_2.Columns.Count; n++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt_in_ngang_2, b_dt_in_ngang_2.Columns[n].ColumnName.ToString(),
                                    b_dt_in_ngang_2.Columns[n].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref b_dt_in_ngang, b_dt_in_ngang_2, 0);
                        }
                        if ((i + 3) < b_dt_bc.Rows.Count)
                        {
                            string soid3 = b_dt_bc.Rows[i + 3]["so_id"].ToString();
                            object[] param3 = new object[] { soid3 };
                            b_dt_in_ngang_3 = dbsql.Fdt_LKE(param3, chucnang);
                            if (b_dt_bc.Rows.Count == (i + 4) && (es == 1 || es == 2 || es == 3))
                            {
                                b_dt_in_ngang_3.Rows[0]["so_hieu"] = " ";
                                b_dt_in_ngang_3.Rows[0]["dchi"] = " ";
                                b_dt_in_ngang_3.Rows[0]["ma_kh"] = " ";
                                b_dt_in_ngang_3.Rows[0]["tinh_nhan"] = " ";
                                b_dt_in_ngang_3.Rows[0]["kluong"] = "0";
                                b_dt_in_ngang_3.Rows[0]["dchi_gui"] = " ";
                                b_dt_in_ngang_3.Rows[0]["barcode"] = "";
                                b_dt_in_ngang_3.Rows[0]["ghi_chu"] = "";
                                b_dt_in_ngang_3.Rows[0]["ngay_ht"] = "";
                                b_dt_in_ngang_3.Rows[0]["cod"] = "0";
                                b_dt_in_ngang_3.Rows[0]["gio_gui"] = "";
                                b_dt_in_ngang_3.Rows[0]["ten_nhan"] = "";
                                b_dt_in_ngang_3.Rows[0]["dthoai_nhan"] = "";
                            }
                            for (int n = 0; n < b_dt_in_ngang_3.Columns.Count; n++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt_in_ngang_3, b_dt_in_ngang_3.Columns[n].ColumnName.ToString(),
                                    b_dt_in_ngang_3.Columns[n].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref b_dt_in_ngang, b_dt_in_ngang_3, 0);
                        }
                        // Together with the loop's i++, this moves to the next group of four
                        // padded rows.
                        i = i + 3;
                        b_dt_in_ngang.TableName = "TSO";
                        DataSet kq = new DataSet();
                        kq.Tables.Add(b_dt_in_ngang.Copy());
                        // 770 matches none of these names, so rptName stays "phieu_thu_490" unless
                        // PBP_KIEU_BC returns a row. Then "_2" is appended, because this branch
                        // requires template index 2.
                        String rptName = "phieu_thu_490";
                        if (SysUser.ma_dvi == "490" || SysUser.ma_dvi == "491")
                        {
                            rptName = "phieu_thu_490";
                        }
                        else if (SysUser.ma_dvi == "740")
                        {
                            rptName = "phieu_thu_740";
                        }
                        else if (SysUser.ma_dvi == "741")
                        {
                            rptName = "phieu_thu_741";
                        }
                        else if (SysUser.ma_dvi == "743")
                        {
                            rptName = "phieu_thu_743";
                        }
                        else if (SysUser.ma_dvi == "300")
                        {
                            rptName = "phieu_thu_300_2";
                        }
                        try
                        {
                            DataTable dttenkieubc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            rptName = dttenkieubc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        { }
                        if (SysUser.ma_dvi == "770")
                        {
                            string ma1 = mau_in.SelectedIndex.ToString();
                            if (ma1 != "0")
                            {
                                rptName = rptName + "_" + ma1;
                            }
                        }
                        if (b_kieu == "xem")
                        {
                            BC_KT mh = new BC_KT(kq, rptName + ".rpt", "");
                            mh.Show();
                        }
                        else
                        {
                            BC_KT mh = new BC_KT(kq, rptName + ".rpt", "1");
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
            else
            {
                // Two consignments per page: i advances by one in the body and one in the loop.
                // With an odd count, the last page's second slot repeats the same consignment.
                // Example: 3 rows give pages (0,1) and (2,2).
                for (int i = 0; i < b_dt_bc.Rows.Count; i++)
                {
                    try
                    {
                        string soid = b_dt_bc.Rows[i]["so_id"].ToString();
                        object[] param = new object[] { soid };
                        string chucnang = "CPN_PHIEU_THU";
                        b_dt_in_ngang = dbsql.Fdt_LKE(param, chucnang);
                        // sohieu is overwritten by the second slot below, so the PDF path of each
                        // page carries the second consignment's number.
                        string sohieu = b_dt_in_ngang.Rows[0]["so_hieu"].ToString();
                        string code128Test = "";
                        if (m_code_128 == "1")
                        {
                            code128Test = GetCode128B(sohieu);
                            b_dt_in_ngang.Rows[0]["barcode"] = code128Test;
                        }
                        if ((i + 1) < b_dt_bc.Rows.Count)
                        {
                            string soid1 = b_dt_bc.Rows[i + 1]["so_id"].ToString();
                            object[] param1 = new object[] { soid1 };
                            b_dt_in_ngang_1 = dbsql.Fdt_LKE(param1, chucnang);
                            sohieu = b_dt_in_ngang_1.Rows[0]["so_hieu"].ToString();
                            if (m_code_128 == "1")
                            {
                                code128Test = GetCode128B(sohieu);
                                b_dt_in_ngang_1.Rows[0]["barcode"] = code128Test;
                            }
                            // The loop bound comes from b_dt_in_ngang while the renaming works on
                            // b_dt_in_ngang_1. This relies on both tables coming from
                            // CPN_PHIEU_THU with the same column count.
                            for (int n = 0; n < b_dt_in_ngang.Columns.Count; n++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt_in_ngang_1, b_dt_in_ngang_1.Columns[n].ColumnName.ToString(),
                                    b_dt_in_ngang_1.Columns[n].ColumnName.ToString() + "_1");
                            }
                            i = i + 1;
                            bang.P_THEM_COL(ref b_dt_in_ngang, b_dt_in_ngang_1, 0);
                        }
                        else
                        {
                            string soid1 = b_dt_bc.Rows[i]["so_id"].ToString();
                            object[] param1 = new object[] { soid1 };
                            b_dt_in_ngang_1 = dbsql.Fdt_LKE(param1, chucnang);
                            sohieu = b_dt_in_ngang_1.Rows[0]["so_hieu"].ToString();
                            if (m_code_128 == "1")
                            {
                                code128Test = GetCode128B(sohieu);
                                b_dt_in_ngang_1.Rows[0]["barcode"] = code128Test;
                            }
                            for (int n = 0; n < b_dt_in_ngang.Columns.Count; n++)
                            {
                                bang.P_DOI_TENCOL(ref b_dt_in_ngang_1, b_dt_in_ngang_1.Columns[n].ColumnName.ToString(),
                                    b_dt_in_ngang_1.Columns[n].ColumnName.ToString() + "_1");
                            }
                            i = i + 1;
                            bang.P_THEM_COL(ref b_dt_in_ngang, b_dt_in_ngang_1, 0);
                        }
                        b_dt_in_ngang.TableName = "TSO";
                        DataSet kq = new DataSet();

                        kq.Tables.Add(b_dt_in_ngang.Copy());
                        // The default name is chosen by unit, then replaced when PBP_KIEU_BC
                        // returns a row.
                        String rptName = "phieu_thu_490";
                        if (SysUser.ma_dvi == "490" || SysUser.ma_dvi == "491")
                        {
                            rptName = "phieu_thu_490";
                        }
                        else if (SysUser.ma_dvi == "740")
                        {
                            rptName = "phieu_thu_740_1";
                        }
                        else if (SysUser.ma_dvi == "741")
                        {
                            rptName = "phieu_thu_741";
                        }
                        else if (SysUser.ma_dvi == "743")
                        {
                            rptName = "phieu_thu_743";
                        }
                        else if (SysUser.ma_dvi == "520")
                        {
                            rptName = "phieu_thu_520";
                        }
                        else if (SysUser.ma_dvi == "105")
                        {
                            rptName = "phieu_thu_105";
                        }
                        try
                        {
                            string ch1 = "PHIEU_THU_2";
                            // 900 looks up "PHIEU_THU" instead of "PHIEU_THU_2".
                            if (SysUser.ma_dvi == "900")
                                ch1 = "PHIEU_THU";
                            DataTable dttenkieubc = dbsql.Fdt_LKE(ch1, "PBP_KIEU_BC");
                            rptName = dttenkieubc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        { }
                        if (SysUser.ma_dvi == "930")
                        {
                            string ma1 = mau_in.SelectedIndex.ToString();
                            if (ma1 != "0")
                            {
                                rptName = rptName + "_" + ma1;
                            }
                        }
                        // This runs inside the loop and changes the form. mau_in becomes visible,
                        // its first two items are relabelled (so it needs at least two items), and
                        // SelectedIndex becomes 0, so the CPN_LOAI_TIEU_DE suffix below adds
                        // nothing for 430 and 431.
                        if (SysUser.ma_dvi == "430" || SysUser.ma_dvi == "431")
                        {
                            mau_in.Visible = true;
                            mau_in.SelectedIndex = 0;
                            mau_in.Items[0].DisplayText = "Bill thường";
                            mau_in.Items[1].DisplayText = "In cước";
                        }
                        object[] se1 = new object[] { "phieu_thu" };
                        DataTable dtse1 = new DataTable();
                        // When CPN_LOAI_TIEU_DE returns more than one row for "phieu_thu", a
                        // non-zero template index is appended to the report name.
                        dtse1 = dbsql.Fdt_LKE(se1, "CPN_LOAI_TIEU_DE");
                        if (dtse1.Rows.Count > 1)
                        {
                            string ma1 = mau_in.SelectedIndex.ToString();
                            if (ma1 != "0")
                            {
                                rptName = rptName + "_" + ma1;
                            }
                        }
                        if (SysUser.ma_dvi == "200" || SysUser.ma_dvi == "330" || SysUser.ma_dvi == "743" || SysUser.ma_dvi == "740" || SysUser.ma_dvi == "930" || SysUser.ma_dvi == "550" || SysUser.ma_dvi == "830" || SysUser.ma_dvi == "831" || SysUser.ma_dvi == "500" || ma_dvivt == "pdf")
                        {
                            PDFList.Add("C:\\PDF\\" + name_file + @"\" + rptName + "_ghep_" + sohieu + ".pdf");
                        }
                        else
                        {
                            PDFList.Add("C:\\PDF\\" + rptName + "_" + sohieu + ".pdf");
                        }
                        // In export mode, a "pdf" template renders through BC_KT_PDF with a fresh
                        // ReportDocument. Otherwise BC_KT is created with "1", as in printing.
                        if (b_kieu == "X")
                        {
                            if (ma_dvivt == "pdf")
                            {
                                try
                                {
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument oRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                                    BC_KT_PDF mh = new BC_KT_PDF(kq, rptName + "_ghep.rpt", "1000", strprintername, sohieu, ref oRpt, name_file);
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("Lỗi: báo cáo ");
                                    return;
                                }
                            }
                            else
                            {
                                if (b_kieu == "xem")
                                {
                                    BC_KT mh = new BC_KT(kq, rptName + ".rpt", "");
                                    mh.Show();
                                }
                                else
                                {
                                    BC_KT mh = new BC_KT(kq, rptName + ".rpt", "1");
                                }
                            }
                        }
                        else
                        {
                            if (b_kieu == "xem")
                            {
                                BC_KT mh = new BC_KT(kq, rptName + ".rpt", "");
                                mh.Show();
                            }
                            else
                            {
                                BC_KT mh = new BC_KT(kq, rptName + ".rpt", "1");
                            }
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
            // This runs only for export with kg "C". kh requests an A4 merge ("giong" for 330,
            // "khac" otherwise) and kd an A5 merge. Both write to the same
            // bill_ghep<name_file>.pdf, so when both are "C" the A5 call runs last.
            if (kg == "C" & b_kieu == "X")
            {
                if (kh == "C")
                {
                    if (SysUser.ma_dvi == "330")
                        lenh.ghep_PDF(PDFList, "C:\\PDF\\bill_ghep" + name_file + ".pdf", "A4", "giong");
                    else
                        lenh.ghep_PDF(PDFList, "C:\\PDF\\bill_ghep" + name_file + ".pdf", "A4", "khac");
                }
                if (kd == "C")
                {
                    lenh.ghep_PDF(PDFList, "C:\\PDF\\bill_ghep" + name_file + ".pdf", "A5", "khac");
                }
                if (b_kieu == "X")
                {
                    // Process.Start with a file path opens it with the application associated with
                    // .pdf. The merged file has to exist by then, or Start throws.
                    System.Diagnostics.Process.Start("C:\\PDF\\bill_ghep" + name_file + ".pdf");
                }
                else
                {
                    if (SysUser.ma_dvi == "490")
                    {
                        lenh.PrintA5("C:\\PDF\\bill_ghep.pdf", strprintername);
                    }
                    else
                    {
                        lenh.PrintPDF("C:\\PDF\\bill_ghep.pdf", strprintername);
                    }
                }
            }
        }
    }
}
