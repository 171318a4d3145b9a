/*
 * Builds receipts for the parcels selected in gr_lke. The report layout and output route depend on
 * three things: the branch code b_nsd.ma_dvi, the template chosen in mau_in, and that template's
 * row in b_dt_in_bill. A set of C/K flags is settled first, then one layout runs: one parcel per
 * report, three-across labels for branch 500, four-across for 300 and 770, six-across for 930, or
 * two-across for the rest. Each layout fetches parcels by so_id through dbsql.Fdt_LKE, names the
 * table TSO and hands a DataSet to BC_KT, BC_KT_PDF or BC_KT_printname. On the export route the
 * PDF paths gather in bc, and lenh.ghep_PDF merges them into one file named by the start time,
 * which is then opened.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;
using System.Runtime.CompilerServices;
using Infragistics.Win;
using Infragistics.Shared.Serialization;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich : fnhap
    {
        /// <summary>
        /// b_kieu selects the route. "X" skips the printer dialog and sends the export-capable
        /// branches into export and merge. "xem" opens each report in its own window through
        /// frm.Show(). Any other value prints, and every value except "X" first asks for a printer.
        /// Many loops wrap each parcel in a try whose catch is empty, so a parcel whose lookup
        /// fails is skipped without notice. Several _ghep export calls instead show a message and
        /// return from the whole method.
        /// </summary>
        void bill_a5_ttiep_490(String b_kieu)
        {
       
            se.se_nsd b_nsd = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt_phieu1 = new DataTable();
            DataTable dt_phieu2 = new DataTable();
            DataTable dt_phieu3 = new DataTable();
            DataTable dt_phieu4 = new DataTable();
            DataTable dt_phieu5 = new DataTable();
            DataTable dt_phieu6 = new DataTable();
            // bc collects, in processing order, the PDF paths that the merge at the end receives.
            // Each path is added just before the matching BC_KT_PDF call runs.
            List<string> bc = new List<string>();
            string bp_in = "";
            // kieu_a4, chua_in_a5 and kieu_in_a4 hold either C or K, and the code only ever tests
            // them for equality with C. kieu_a4 gates the export-and-merge step, kieu_in_a4 asks
            // for the A4 merge, and chua_in_a5 asks for the A5 merge and also keeps a branch out
            // of the first layout group.
            string kieu_a4 = "K";
            string chua_in_a5 = "K";
            string kieu_in_a4 = "K";
            string kieu_in_a5 = "K";
            // Index into b_dt_in_bill. It stays 0 when mau_in.Value does not parse, so the first
            // template row is used in that case.
            int kieu_mau_in = 0;
            string kieu_bill_in = "";
            string kieu_xem = "";
            string loai_in = "";
            // A value of "1" turns on GetCode128B barcode text in the per-parcel and two-across
            // layouts. It stays "0" when the template row cannot be read.
            string code_128 = "0";
            string nhom_mdv = "";
            try
            {
                // A null Value throws in ToString and a non-numeric one in int.Parse; either way
                // the empty catch keeps kieu_mau_in at 0.
                kieu_mau_in = int.Parse(mau_in.Value.ToString());
            }
            catch { }
            // If the index is out of range or a column is missing, the catch keeps whatever was
            // read before the failure and leaves the rest at their defaults. For example, a row
            // without code_128 still sets kieu_xem, kieu_bill_in and loai_in.
            try
            {
                // kieu_xem "pdf" later turns on the export path for any branch, kieu_in chooses A5
                // or A4 merging, and loai_in "khac" or "giong" steers the layout selection.
                kieu_xem = b_dt_in_bill.Rows[kieu_mau_in]["kieu_xem"].ToString();
                kieu_bill_in = b_dt_in_bill.Rows[kieu_mau_in]["kieu_in"].ToString();
                loai_in = b_dt_in_bill.Rows[kieu_mau_in]["loai_in"].ToString();
                code_128 = b_dt_in_bill.Rows[kieu_mau_in]["code_128"].ToString();

            }
            catch { }
            // An A5 template asks for the A5 merge and not the A4 one. Anything else, including an
            // empty kieu_bill_in after a failed template read, asks for A4.
            if (kieu_bill_in == "A5")
            {
                chua_in_a5="C";
                kieu_in_a4 = "K";

            }
            else
            {
                chua_in_a5="K";
                kieu_in_a4="C";
            }
            if (kieu_bill_in == "A4" & loai_in == "khac")
            {
                kieu_in_a5="C";
            }
            // These five branches always ask for the A4 merge, whatever the template says.
            if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831")
            {
                kieu_a4 = "C";
                kieu_in_a4 = "C";
            }
            // With b_kieu X, branches 200, 743, 740 and 930 also ask for the A5 merge. Since
            // chua_in_a5 becomes C, branch 200 then fails the first layout test unless loai_in is
            // "giong".
            if ((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "930") & b_kieu == "X")
            {
                kieu_a4 = "C";
                chua_in_a5 = "C";
            }
            // Replaces every kieu_a4 set above. From here kieu_a4 is C exactly when b_kieu is X,
            // apart from the 520 rule below and the 500 and 650/655 adjustments further down.
            if (b_kieu == "X")
            {
                kieu_a4 = "C";
            }
            else
            {
                kieu_a4 = "K";
            }
            // Branch 520 never gets kieu_a4 C, so it never reaches the merge step at the end.
            if (b_nsd.ma_dvi == "520")
            {
                kieu_a4 = "K";
            }
            // If the dialog is cancelled, bp_in stays an empty string and the run still continues
            // with it as the printer name.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;

                DialogResult ketqua = printDialog1.ShowDialog();

                if (ketqua == DialogResult.OK)
                {
                    // The chosen printer's name is the bp_in handed to every BC_KT_PDF and
                    // BC_KT_printname call below.
                    bp_in = printDocument1.PrinterSettings.PrinterName;

                }
            }
            // grid2 builds dt_ls from gr_lke. The method treats an empty result as no parcel
            // picked and does nothing further after the message.
            DataTable dt_ls = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dt_ls, gr_lke);
            // so_in is the so_in control's value as text. It is passed to BC_KT_printname,
            // compared as text with "2" for branch 802, and parsed for branch 550.
            string so_in = this.so_in.Value.ToString();

            if (dt_ls.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                // These overrides use mau_in.SelectedIndex, the list position, not the parsed
                // Value that chose the b_dt_in_bill row. Branch 300 on position 0 and branch 900
                // on positions 0 or 1 ask for the A5 merge.
                if (b_nsd.ma_dvi == "300" & mau_in.SelectedIndex == 0) chua_in_a5 = "C";
                if (b_nsd.ma_dvi == "900" && (mau_in.SelectedIndex == 0 || mau_in.SelectedIndex == 1))
                {
                    chua_in_a5 = "C";
                }
                // Branch 500 is split by template. Position 1 asks for the A5 merge only, any
                // other position for A4 only, and both set kieu_a4 C. The merge still also needs
                // b_kieu X.
                if (b_nsd.ma_dvi == "500" & mau_in.SelectedIndex == 1)
                {
                    chua_in_a5 = "C";
                    kieu_a4 = "C";
                    kieu_in_a4 = "K";
                }
                if (b_nsd.ma_dvi == "500" &!( mau_in.SelectedIndex == 1))
                {
                    chua_in_a5 = "K";
                    kieu_a4 = "C";
                    kieu_in_a4 = "C";
                }
                // Branches 650 and 655 on position 0 ask for A5 and clear kieu_a4, so they never
                // reach the merge.
                if ((b_nsd.ma_dvi == "650"||b_nsd.ma_dvi=="655") & mau_in.SelectedIndex == 0)
                {
                    chua_in_a5 = "C";
                    kieu_a4 = "K";
                }
                // For a template with loai_in "khac", nhom_mdv takes the current branch code. That
                // makes the !(ma_dvi == nhom_mdv) term below false and keeps the branch out of the
                // first layout group. Example: branch 631 on a "khac" template gives nhom_mdv
                // "631", the term is false, and 631 goes on to the later tests.
                if (loai_in == "khac")
                {
                    nhom_mdv = b_nsd.ma_dvi;
                }
                // Wall-clock time at the start in HHmmss form, e.g. 14:30:05 gives "143005". It
                // names the per-run folder C:\PDF\<time> and the merged file
                // C:\PDF\bill_ghep<time>.pdf.
                string time = DateTime.Now.ToString("HHmmss");
                // Because & binds tighter than ||, this reads as (branch not in the list, and not
                // the nhom_mdv branch, and chua_in_a5 not C) OR loai_in is "giong". A "giong"
                // template therefore sends any branch here, even a listed one. Example: branch 300
                // on a "giong" template lands in this group, not in the four-across 300 layout.
                if (b_nsd.ma_dvi != "490" & b_nsd.ma_dvi != "105" &
                !( b_nsd.ma_dvi=="491") & !( b_nsd.ma_dvi=="740") & !(b_nsd.ma_dvi == "741") & !(b_nsd.ma_dvi == "743")
                & !(b_nsd.ma_dvi == "300") & !(b_nsd.ma_dvi == "930") & !(b_nsd.ma_dvi == "920")
                & !(b_nsd.ma_dvi == "520") & !(b_nsd.ma_dvi == "650") & !(b_nsd.ma_dvi == "700") & !(b_nsd.ma_dvi == "710")
                & !(b_nsd.ma_dvi == "950") & !(b_nsd.ma_dvi == "900") & !(b_nsd.ma_dvi == nhom_mdv) & chua_in_a5 != "C" || loai_in == "giong")
                {
                    // Export group: the listed branches, or any template with kieu_xem "pdf", when
                    // b_kieu is X. Everything else in the first group goes to the print and
                    // preview layouts starting at the else below.
                    if (((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" )|| kieu_xem =="pdf") & b_kieu == "X")
                    {
                        // Branch 500 on list position 5 lays three parcels side by side in each
                        // tso row. SelectedIndex is compared as text, so position 5 matches "5".
                        if (b_nsd.ma_dvi == "500" && mau_in.SelectedIndex.ToString() == "5")
                        {
                            string so="";
                            // tso has three groups of four columns: the plain names for the first
                            // parcel of a row, then the _1 and _2 names for the second and third.
                            // Cells are written by position 0 to 11, so this column order must
                            // match the writes below.
                            DataTable tso = new DataTable();
                            tso.Columns.Add("nguoinhan");
                            tso.Columns.Add("diachi");
                            tso.Columns.Add("sohieu");
                            tso.Columns.Add("ghichu");
                            tso.Columns.Add("nguoinhan_1");
                            tso.Columns.Add("diachi_1");
                            tso.Columns.Add("sohieu_1");
                            tso.Columns.Add("ghichu_1");
                            tso.Columns.Add("nguoinhan_2");
                            tso.Columns.Add("diachi_2");
                            tso.Columns.Add("sohieu_2");
                            tso.Columns.Add("ghichu_2");
                            // socot is the index of the tso row being filled. It must stay equal
                            // to tso.Rows.Count - 1 after each Rows.Add, which holds because both
                            // are reset together on each flush.
                            int socot = 0;
                            // One ReportDocument is shared by reference with every _ghep BC_KT_PDF
                            // call in this block.
                            ReportDocument crp = new ReportDocument();
                            string loai_in1="";
                            string loai_inkhac = "";
                            // Each parcel costs one dbsql.Fdt_LKE call with this name and its
                            // so_id, and only Rows[0] of the result is read. An empty result
                            // throws and lands in the catch.
                            string lenh_in_tem="cpn_phieu_thu_tem";
                            // Each pass takes three parcels: ia += 2 inside, plus the loop's ia++.
                            // Example with 7 rows: passes start at ia 0, 3 and 6, giving tso rows
                            // for parcels 0 to 2, 3 to 5, and 6 alone.
                            for(int ia=0;ia<dt_ls.Rows.Count;ia++)
                            {
                                try
                                {
                                    string soid1 = dt_ls.Rows[ia]["so_id"].ToString();
                                    object[] pas = new object[] { soid1 };
                                    dt_phieu1 = dbsql.Fdt_LKE(pas, lenh_in_tem);
                                    // The row is added before its cells are written, so a lookup
                                    // that fails after this point still leaves a row in tso.
                                    tso.Rows.Add();
                                    tso.Rows[socot][0] = dt_phieu1.Rows[0]["nguoi_nhan"];
                                    tso.Rows[socot][1] = dt_phieu1.Rows[0]["dchi"];
                                    tso.Rows[socot][2] = dt_phieu1.Rows[0]["so_hieu"];
                                    tso.Rows[socot][3] = dt_phieu1.Rows[0]["ghi_chu"];
                                    // A second parcel fills columns 4 to 7. When the group has
                                    // only one parcel, columns 4 to 11 are set to empty strings
                                    // instead.
                                    if(ia+1<dt_ls.Rows.Count)
                                    {
                                        string soid2 = dt_ls.Rows[ia + 1]["so_id"].ToString();
                                        object[] objId= new object[] { soid2 };
                                        DataTable dt2 = dbsql.Fdt_LKE(objId,lenh_in_tem);
                                        tso.Rows[socot][4] = dt2.Rows[0]["nguoi_nhan"];
                                        tso.Rows[socot][5] = dt2.Rows[0]["dchi"];
                                        tso.Rows[socot][6] = dt2.Rows[0]["so_hieu"];
                                        tso.Rows[socot][7] = dt2.Rows[0]["ghi_chu"];
                                    }
                                    else
                                    {
                                        tso.Rows[socot][4] = "";
                                        tso.Rows[socot][5] = "";
                                        tso.Rows[socot][6] = "";
                                        tso.Rows[socot][7] = "";
                                        tso.Rows[socot][8] = "";
                                        tso.Rows[socot][8] = "";
                                        tso.Rows[socot][9] = "";
                                        tso.Rows[socot][10] = "";
                                        tso.Rows[socot][11] = "";
                                    }
                                    // A third parcel fills columns 8 to 11. When the group has
                                    // exactly two parcels, these stay DBNull rather than empty
                                    // strings.
                                    if (ia + 2 < dt_ls.Rows.Count)
                                    {
                                        string soid2 = dt_ls.Rows[ia + 2]["so_id"].ToString();
                                        object[] objId = new object[] { soid2 };
                                        DataTable dt2 = dbsql.Fdt_LKE(objId, lenh_in_tem);
                                        tso.Rows[socot][8] = dt2.Rows[0]["nguoi_nhan"];
                                        tso.Rows[socot][9] = dt2.Rows[0]["dchi"];
                                        tso.Rows[socot][10] = dt2.Rows[0]["so_hieu"];
                                        tso.Rows[socot][11] = dt2.Rows[0]["ghi_chu"];
                                    }
                                    // These two steps run only when every lookup above succeeded.
                                    // After a throw, ia has not been advanced, so the loop moves
                                    // on by one row instead of three.
                                    ia = ia + 2;
                                    socot = socot + 1;
                                }
                                catch(Exception ex) { }
                                // Flush every 24 parcels. After a full pass ia is 3k+2, so ia+1 is
                                // a multiple of 24 after the 8th, 16th and later passes, when tso
                                // holds eight rows. Example: the eighth pass ends with ia 23, and
                                // 24 % 24 is 0.
                                if ((ia+1)%24 ==0)
                                {
                                    try
                                    {
                                        // The table is named TSO and copied into a fresh DataSet,
                                        // so clearing tso after the hand-over leaves the handed
                                        // data untouched.
                                        tso.TableName = "TSO";
                                        DataSet data = new DataSet();
                                        data.Tables.Add(tso.Copy());
                                        string name_form = "phieu_thu_500_5";
                                        if (b_kieu == "xem")
                                        {
                                            BC_KT frm = new BC_KT(data, name_form + ".rpt", "");
                                            frm.Show();
                                        }
                                        else
                                        {
                                            // Export route: the path is recorded first and then
                                            // BC_KT_PDF is called. Other routes send the plain
                                            // layout to bp_in through BC_KT_printname with "1".
                                            if (kieu_a4 == "C" & b_kieu == "X")
                                            {
                                                if ((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "930"||b_nsd.ma_dvi=="550"||b_nsd.ma_dvi=="830"||b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" )
                                                   || kieu_xem == "pdf")
                                                {
                                                    // Paths under the C:\PDF\<time> folder carry _ghep_
                                                    // and go with the _ghep.rpt layout plus crp and
                                                    // time. The flat C:\PDF path goes with the plain
                                                    // .rpt call.
                                                    bc.Add(@"C:\PDF\" + time + @"\" + name_form + "_ghep_" + so + ".pdf");
                                                }
                                                else
                                                {
                                                    bc.Add(@"C:\PDF\" + name_form + "_" + so + ".pdf");
                                                }
                                                if ((b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "930"|| b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" )
                                                    || kieu_xem == "pdf")
                                                {
                                                    try
                                                    {
                                                        if ((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" )
                                                        ||b_nsd.ma_dvi=="500")
                                                        {
                                                            BC_KT_PDF b1 = new BC_KT_PDF(data, name_form + "_ghep.rpt", "1000", bp_in, so, ref crp, time);
                                                        }
                                                        else
                                                        {
                                                            BC_KT_PDF b1 = new BC_KT_PDF(data, name_form + "_ghep.rpt", "1000", bp_in, so, ref crp, time);
                                                        }
                                                    }
                                                    catch(Exception ex) 
                                                    {
                                                        // A failed _ghep call ends the whole method. Later
                                                        // groups are not built and the merge at the end does
                                                        // not run.
                                                        MessageBox.Show("Lỗi: báo cáo "); return;
                                                    }

                                                }
                                                else
                                                {
                                                    BC_KT_PDF b1 = new BC_KT_PDF(data, name_form + ".rpt", "1000", bp_in, so);
                                                }
                                            }
                                            else
                                            {
                                                BC_KT_printname b3 = new BC_KT_printname(data, name_form + ".rpt", "1", bp_in);

                                            }
                                        }
                                        // Clearing tso and resetting socot together keeps socot
                                        // equal to the index of the row the next Rows.Add creates.
                                        tso.Rows.Clear();
                                        socot = 0;
                                    }
                                    catch(Exception ex) 
                                    {
                                    }
                                }
                            }
                            // Rows left after the last 24-parcel flush (fewer than eight) go out
                            // the same way. Nothing is sent when the parcel count is an exact
                            // multiple of 24, because the last flush has already emptied tso.
                            if(tso.Rows.Count >0)
                            {
                                try
                                {
                                    // Same hand-over as the periodic flush above: TSO name, copied
                                    // table, same layout and path choice.
                                    tso.TableName = "TSO";
                                    DataSet data = new DataSet();
                                    data.Tables.Add(tso.Copy());
                                    string name_form = "phieu_thu_500_5";
                                    if (b_kieu == "xem")
                                    {
                                        BC_KT frm = new BC_KT(data, name_form + ".rpt", "");
                                        frm.Show();
                                    }
                                    else
                                    {
                                        if (kieu_a4 == "C" & b_kieu == "X")
                                        {
                                            if ((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" )
                                               || kieu_xem == "pdf")
                                            {
                                                // Folder path under C:\PDF\<time>, as in the
                                                // periodic flush.
                                                bc.Add(@"C:\PDF\" + time + @"\" + name_form + "_ghep_" + so + ".pdf");
                                            }
                                            else
                                            {
                                                bc.Add(@"C:\PDF\" + name_form + "_" + so + ".pdf");
                                            }
                                            if ((b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "930"||b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" )
                                                || kieu_xem == "pdf")
                                            {
                                                try
                                                {
                                                    if ((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330")
                                                    || b_nsd.ma_dvi == "500")
                                                    {
                                                        BC_KT_PDF b1 = new BC_KT_PDF(data, name_form + "_ghep.rpt", "1000", bp_in, so, ref crp, time);
                                                    }
                                                    else
                                                    {
                                                        BC_KT_PDF b1 = new BC_KT_PDF(data, name_form + "_ghep.rpt", "1000", bp_in, so, ref crp, time);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    // As above, a failed _ghep call on the final flush
                                                    // returns before the merge.
                                                    MessageBox.Show("Lỗi: báo cáo "); return;
                                                }

                                            }
                                            else
                                            {
                                                BC_KT_PDF b1 = new BC_KT_PDF(data, name_form + ".rpt", "1000", bp_in, so);
                                            }
                                        }
                                        else
                                        {
                                            BC_KT_printname b3 = new BC_KT_printname(data, name_form + ".rpt", "1", bp_in);

                                        }
                                    }
                                    tso.Rows.Clear();
                                    socot = 0;
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                        else
                        {
                            // Per-parcel export. A copy of dt_ls goes through bang.P_BO_COT with
                            // the so_id column list, is named bp and turned into XML by
                            // bang.bang_xml. The whole selection is then fetched in one
                            // CPN_PHIEU_THU_DS call, and each result row becomes one report.
                            DataTable songan = dt_ls.Copy();
                            bang.P_BO_COT(ref songan, new string[] { "so_id" }, 1);
                            songan.TableName = "bp";
                            string xmlsongan = bang.bang_xml(songan);
                            object[] pas122 = new object[] { xmlsongan };
                            string loai_in1 = "CPN_PHIEU_THU_DS";
                            DataTable dt_phieu122 = dbsql.Fdt_LKE(pas122, loai_in1);
                            // Every report below reads its data from a table named TSO.
                            dt_phieu122.TableName = "TSO";

                            string loai_inkhac = "phieu_thu";
                            try
                            {
                                // The report base name comes from PBP_KIEU_BC under the key
                                // PHIEU_THU. If that call fails or returns no rows, "phieu_thu"
                                // stays.
                                DataTable data_ble = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                loai_inkhac = data_ble.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            // Only a visible mau_in adds the list position as a suffix. Position 2
                            // turns "phieu_thu" into "phieu_thu_2", so the files used become
                            // phieu_thu_2_ghep.rpt or phieu_thu_2.rpt. Position 0 adds nothing.
                            if(mau_in.Visible)
                            {
                                string mau123 = mau_in.SelectedIndex.ToString();
                                if (mau123!="0")
                                {
                                    loai_inkhac = loai_inkhac + "_" + mau123;
                                }
                            }
                            // One ReportDocument shared by reference with every _ghep call in this
                            // loop.
                            ReportDocument crp = new ReportDocument();
                            for (int ia = 0; ia < dt_phieu122.Rows.Count; ia++)
                            {
                                // Value is set to ia before the parcel is handled, so the bar
                                // reaches Count-1 at most. It is hidden and reset to 0 after the
                                // loop.
                                progressBar1.Visible=true;
                                progressBar1.Maximum = dt_phieu122.Rows.Count;
                                progressBar1.Step = 1;
                                progressBar1.Value = ia;
                                // The upper-cased tracking number from the fetched row. It feeds
                                // both the barcode text and the PDF file-name suffix.
                                string code128 = dt_phieu122.Rows[ia]["so_hieu"].ToString().ToUpper();
                                // Branches 200, 550 and 802, or a template with code_128 "1",
                                // write GetCode128B's text into the barcode column. That column
                                // must exist in the CPN_PHIEU_THU_DS result, as this code is
                                // outside any try.
                                if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "802" || code_128=="1")
                                {
                                    string barcode = "";
                                    barcode = GetCode128B(code128);
                                    dt_phieu122.Rows[ia]["barcode"] = barcode;
                                }
                                string so_id_ = dt_ls.Rows[ia]["so_id"].ToString();
                                // Clone copies only the schema, so dt_phieu3 holds exactly this
                                // one row and each report covers a single parcel.
                                dt_phieu3 = dt_phieu122.Clone();
                                var datatable = dt_phieu122.Rows[ia];
                                dt_phieu3.Rows.Add(datatable.ItemArray);
                                dt_phieu3.TableName = "TSO";
                                // Each report gets its own DataSet, holding a copy of the one-row
                                // table.
                                DataSet data = new DataSet();
                                data.Tables.Add(dt_phieu3.Copy());
                                if ((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" )
                                    || kieu_xem == "pdf")
                                {
                                    // Example: time 143005, loai_inkhac "phieu_thu" and code128
                                    // "AB123" give C:\PDF\143005\phieu_thu_ghep_AB123.pdf. Two
                                    // parcels with the same tracking number produce the same path.
                                    bc.Add(@"C:\PDF\" + time + @"\" + loai_inkhac + "_ghep_" + code128 + ".pdf");
                                }
                                else
                                {
                                    bc.Add(@"C:\PDF\" + loai_inkhac + "_" + code128 + ".pdf");
                                }
                                // The listed branches or a "pdf" template use the _ghep layout
                                // with crp and time. Others use the plain .rpt without them.
                                if ((b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "930"||b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" )
                                    || kieu_xem == "pdf")
                                {
                                    try
                                    {
                                        if ((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330")
                                        || b_nsd.ma_dvi == "500")
                                        {
                                            BC_KT_PDF b1 = new BC_KT_PDF(data, loai_inkhac + "_ghep.rpt", "1000", bp_in, code128, ref crp, time);
                                        }
                                        else
                                        {
                                            BC_KT_PDF b1 = new BC_KT_PDF(data, loai_inkhac + "_ghep.rpt", "1000", bp_in, code128, ref crp,time);

                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failing _ghep call shows the message and returns,
                                        // skipping the remaining parcels and the merge.
                                        MessageBox.Show("Lỗi: báo cáo "); return;
                                    }
                                }
                                else
                                {
                                    BC_KT_PDF b1 = new BC_KT_PDF(data, loai_inkhac + ".rpt", "1000", bp_in, code128);
                                }
                            }
                            // Reached only when the loop finishes without an early return.
                            progressBar1.Visible = false;
                            progressBar1.Value = 0;
                        }
                    }
                    else
                    {
                        // Print and preview layouts of the first group. so_in must parse as an
                        // integer here, since this parse is outside any try. For branch 550 with 3
                        // or more, every row is doubled and so_in becomes "1". Example: parcels A,
                        // B, C with so_in 4 become A, A, B, B, C, C.
                        if (int.Parse(so_in.ToString()) >= 3 & b_nsd.ma_dvi == "550")
                        {
                            DataTable b_t = dt_ls;
                            b_t = dt_ls.Clone();
                            int ktrow = dt_ls.Rows.Count;
                            // ktrow is taken before the loop, and rows are added to b_t, not
                            // dt_ls, so the count being read does not grow while the loop runs.
                            for (int i = 0; i < ktrow; i++)
                            {
                                var datatable = dt_ls.Rows[i];
                                b_t.Rows.Add(datatable.ItemArray);
                                b_t.Rows.Add(datatable.ItemArray);
                            }
                            // From here dt_ls is the doubled table; the grid-built table is no
                            // longer used.
                            dt_ls = b_t;
                            so_in = "1";
                        }
                        // The same three-across sheet for branch 500 on position 5, on the
                        // non-export route. There is no shared crp or time folder, and paths go
                        // straight under C:\PDF.
                        if (b_nsd.ma_dvi == "500" && mau_in.SelectedIndex.ToString() == "5")
                        {
                            string so="";
                            DataTable tso = new DataTable();
                            tso.Columns.Add("nguoinhan");
                            tso.Columns.Add("diachi");
                            tso.Columns.Add("sohieu");
                            tso.Columns.Add("ghichu");
                            tso.Columns.Add("nguoinhan_1");
                            tso.Columns.Add("diachi_1");
                            tso.Columns.Add("sohieu_1");
                            tso.Columns.Add("ghichu_1");
                            tso.Columns.Add("nguoinhan_2");
                            tso.Columns.Add("diachi_2");
                            tso.Columns.Add("sohieu_2");
                            tso.Columns.Add("ghichu_2");
                            int socot = 0;
                            // Three parcels per tso row and the same column positions as the
                            // export version above.
                            string loai_in1="";
                            string loai_inkhac = "";
                            string lenh_in_tem="cpn_phieu_thu_tem";
                            // Same three-parcel step and the same effect of a failed lookup on ia
                            // and socot as in the export version.
                            for(int ia=0;ia<dt_ls.Rows.Count;ia++)
                            {
                                try
                                {
                                    string soid1 = dt_ls.Rows[ia]["so_id"].ToString();
                                    object[] pas = new object[] { soid1 };
                                    dt_phieu1 = dbsql.Fdt_LKE(pas, lenh_in_tem);
                                    tso.Rows.Add();
                                    tso.Rows[socot][0] = dt_phieu1.Rows[0]["nguoi_nhan"];
                                    tso.Rows[socot][1] = dt_phieu1.Rows[0]["dchi"];
                                    tso.Rows[socot][2] = dt_phieu1.Rows[0]["so_hieu"];
                                    tso.Rows[socot][3] = dt_phieu1.Rows[0]["ghi_chu"];
                                    if(ia+1<dt_ls.Rows.Count)
                                    {
                                        string soid2 = dt_ls.Rows[ia + 1]["so_id"].ToString();
                                        object[] objId= new object[] { soid2 };
                                        DataTable dt2 = dbsql.Fdt_LKE(objId,lenh_in_tem);
                                        tso.Rows[socot][4] = dt2.Rows[0]["nguoi_nhan"];
                                        tso.Rows[socot][5] = dt2.Rows[0]["dchi"];
                                        tso.Rows[socot][6] = dt2.Rows[0]["so_hieu"];
                                        tso.Rows[socot][7] = dt2.Rows[0]["ghi_chu"];
                                    }
                                    else
                                    {
                                        tso.Rows[socot][4] = "";
                                        tso.Rows[socot][5] = "";
                                        tso.Rows[socot][6] = "";
                                        tso.Rows[socot][7] = "";
                                        tso.Rows[socot][8] = "";
                                        tso.Rows[socot][8] = "";
                                        tso.Rows[socot][9] = "";
                                        tso.Rows[socot][10] = "";
                                        tso.Rows[socot][11] = "";
                                    }
                                    if (ia + 2 < dt_ls.Rows.Count)
                                    {
                                        string soid2 = dt_ls.Rows[ia + 2]["so_id"].ToString();
                                        object[] objId = new object[] { soid2 };
                                        DataTable dt2 = dbsql.Fdt_LKE(objId, lenh_in_tem);
                                        tso.Rows[socot][8] = dt2.Rows[0]["nguoi_nhan"];
                                        tso.Rows[socot][9] = dt2.Rows[0]["dchi"];
                                        tso.Rows[socot][10] = dt2.Rows[0]["so_hieu"];
                                        tso.Rows[socot][11] = dt2.Rows[0]["ghi_chu"];
                                    }
                                    // Together with the loop's ia++ this steps three rows.
                                    ia = ia + 2;
                                    socot = socot + 1;
                                }
                                catch(Exception ex) { }
                                // Same 24-parcel flush rhythm: ia+1 reaches a multiple of 24 every
                                // eighth pass.
                                if ((ia+1)%24 ==0)
                                {
                                    try
                                    {
                                        tso.TableName = "TSO";
                                        DataSet data = new DataSet();
                                        data.Tables.Add(tso.Copy());
                                        string name_form = "phieu_thu_500_5";
                                        // Preview shows one BC_KT window per flushed sheet, with
                                        // "" as its third argument.
                                        if (b_kieu == "xem")
                                        {
                                            BC_KT frm = new BC_KT(data, name_form + ".rpt", "");
                                            frm.Show();
                                        }
                                        else
                                        {
                                            if (kieu_a4 == "C" & b_kieu == "X")
                                            {
                                                // Here only 200, 330 and 743 use the _ghep path and
                                                // layout. Other branches, including 500, use the
                                                // plain ones without a time folder.
                                                if ((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743"))
                                                {
                                                    bc.Add(@"C:\PDF\" + name_form + "_ghep_" + so + ".pdf");
                                                }
                                                else
                                                {
                                                    bc.Add(@"C:\PDF\" + name_form + "_" + so + ".pdf");
                                                }
                                                if ((b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743" ))
                                                {
                                                    BC_KT_PDF b1 = new BC_KT_PDF(data, name_form + "_ghep.rpt", "1000", bp_in, so);
                                                }
                                                else
                                                {
                                                    BC_KT_PDF b1 = new BC_KT_PDF(data, name_form + ".rpt", "1", bp_in, so);
                                                }
                                            }
                                            else
                                            {
                                                // Non-export route: the plain layout goes to bp_in
                                                // with "1".
                                                BC_KT_printname b3 = new BC_KT_printname(data, name_form + ".rpt", "1", bp_in);

                                            }
                                        }
                                        // Reset together so the next Rows.Add lines up with socot
                                        // again.
                                        tso.Rows.Clear();
                                        socot = 0;
                                    }
                                    catch(Exception ex) 
                                    {
                                    }
                                }
                            }
                            // Final partial sheet, fewer than eight rows, sent with the same
                            // choices as the periodic flush.
                            if(tso.Rows.Count >0)
                            {
                                try
                                {
                                    tso.TableName = "TSO";
                                    DataSet data = new DataSet();
                                    data.Tables.Add(tso.Copy());
                                    string name_form = "phieu_thu_500_5";
                                    if (b_kieu == "xem")
                                    {
                                        BC_KT frm = new BC_KT(data, name_form + ".rpt", "");
                                        frm.Show();
                                    }
                                    else
                                    {
                                        if (kieu_a4 == "C" & b_kieu == "X")
                                        {
                                            // Same branch test as in the periodic flush: _ghep
                                            // only for 200, 330 and 743.
                                            if ((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743"))
                                            {
                                                bc.Add(@"C:\PDF\" + name_form + "_ghep_" + so + ".pdf");
                                            }
                                            else
                                            {
                                                bc.Add(@"C:\PDF\" + name_form + "_" + so + ".pdf");
                                            }
                                            if ((b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743" ))
                                            {
                                                BC_KT_PDF b1 = new BC_KT_PDF(data, name_form + "_ghep.rpt", "1000", bp_in, so);
                                            }
                                            else
                                            {
                                                BC_KT_PDF b1 = new BC_KT_PDF(data, name_form + ".rpt", "1000", bp_in, so);
                                            }
                                        }
                                        else
                                        {
                                            BC_KT_printname b3 = new BC_KT_printname(data, name_form + ".rpt", "1", bp_in);

                                        }
                                    }
                                    tso.Rows.Clear();
                                    socot = 0;
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                        else
                        {
                            // General route, one receipt per parcel from CPN_PHIEU_THU, with
                            // branch-specific extra tables and report names. so_hieu comes from
                            // the grid row and names the PDF path.
                            for (int ia = 0; ia < dt_ls.Rows.Count; ia++)
                            {
                                try
                                {
                                    string so_hieu = dt_ls.Rows[ia]["so_hieu"].ToString();
                                    string so_id = dt_ls.Rows[ia]["so_id"].ToString();
                                    object[] pas = new object[] { so_id };
                                    string loai_in1 = "CPN_PHIEU_THU";
                                    dt_phieu1 = dbsql.Fdt_LKE(pas, loai_in1);
                                    dt_phieu1.TableName = "TSO";
                                    // Branch 682 rewrites tien_chu by passing its text through
                                    // chuyen.Fs_SO_CHU with "VND" and "đồng".
                                    if (b_nsd.ma_dvi == "682")
                                    {
                                        dt_phieu1.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt_phieu1.Rows[0]["tien_chu"].ToString(), "đồng");
                                    }
                                    // data is filled in order: optional extra tables first, then
                                    // the TSO copy further down. So for 540 and 450, TSO is not
                                    // Tables[0].
                                    DataSet data = new DataSet();
                                    // Branch 540 on position 1 adds the CPN_INVOICE rows looked up
                                    // from gr_lke's active row. A failed or empty lookup adds
                                    // nothing.
                                    if (b_nsd.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                                    {
                                        try
                                        {
                                            string soid1 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                            object[] pms1 = new object[] { soid1 };
                                            DataTable dtsk1 = dbsql.Fdt_LKE(pms1, "CPN_INVOICE");
                                            if (dtsk1.Rows.Count > 0)
                                            {
                                                data.Tables.Add(dtsk1.Copy());

                                            }
                                        }
                                        catch { }
                                    }
                                    // Branch 450 always adds this parcel's CPN_SK_XEM rows, even
                                    // when there are none, and outside a try of its own.
                                    if (b_nsd.ma_dvi == "450")
                                    {
                                        object[] pms1 = new object[] { so_id };
                                        DataTable dtsk1 = dbsql.Fdt_LKE(pms1, "CPN_SK_XEM");
                                        data.Tables.Add(dtsk1.Copy());

                                    }
                                    // Branch 631 on position 2 shows the phong value in place of
                                    // the tracking number, with the barcode text built as "*" +
                                    // phong + "*".
                                    if (b_nsd.ma_dvi == "631")
                                    {
                                        if (mau_in.SelectedIndex.ToString()=="2")
                                        {
                                            dt_phieu1.Rows[0]["so_hieu"] = dt_phieu1.Rows[0]["phong"].ToString();
                                            dt_phieu1.Rows[0]["barcode"] = "*" + dt_phieu1.Rows[0]["phong"].ToString() + "*";
                                        }
                                    }
                                    // These branches, or a template with code_128 "1", get barcode
                                    // text on every row of dt_phieu1, not just the first.
                                    if ((b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "431" || b_nsd.ma_dvi == "802" || b_nsd.ma_dvi == "330") || code_128=="1")
                                    {
                                        for(int i = 0; i < dt_phieu1.Rows.Count; i++)
                                        {
                                            string so_hieu1 = dt_phieu1.Rows[i]["so_hieu"].ToString().ToUpper();
                                            string barcode1 = "";
                                            barcode1 = GetCode128B(so_hieu1);
                                            dt_phieu1.Rows[i]["barcode"] = barcode1;
                                        }
                                    }
                                     
                                    // The copy is taken here, so edits to dt_phieu1 after this
                                    // point do not reach the report data.
                                    data.Tables.Add(dt_phieu1.Copy());
                                    // Name resolution runs in order, each later step overriding:
                                    // the lookup, the template suffix, then the fixed names for
                                    // 631, 250 to 255, and 802. Example: branch 252 on position 3
                                    // ends as phieu_thu_250_1 whatever the lookup returned.
                                    string loai_inkhac = "phieu_thu";
                                    try
                                    {
                                        DataTable data_ble = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                                        loai_inkhac = data_ble.Rows[0]["ten_bc"].ToString();
                                    }
                                    catch { }
                                    // Position 0 or a hidden mau_in keeps the looked-up name
                                    // without a suffix.
                                    if(mau_in.Visible)
                                    {
                                        string mau123 = mau_in.SelectedIndex.ToString();
                                        if (mau123!="0")
                                        {
                                            loai_inkhac = loai_inkhac + "_" + mau123;
                                        }
                                    }
                                    if (b_nsd.ma_dvi == "631")
                                    {
                                        if (mau_in.SelectedIndex.ToString() == "2")
                                        {
                                            dt_phieu1.Rows[0]["so_hieu"] = dt_phieu1.Rows[0]["phong"].ToString();
                                            dt_phieu1.Rows[0]["barcode"] = "*" + dt_phieu1.Rows[0]["phong"].ToString() + "*";
                                        }
                                        // For 631, any nonzero position uses phieu_thu_631_1,
                                        // replacing the suffixed name.
                                        string mau123 = mau_in.SelectedIndex.ToString();
                                        if (mau123 != "0")
                                        {
                                            loai_inkhac = "phieu_thu_631_1";
                                        }
                                    }
                                    if (b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252"
                                        || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255")
                                    {
                                        loai_inkhac = "phieu_thu_250_1";
                                    }
                                    // so_in is compared as text, so "2" matches but "02" does not.
                                    if (b_nsd.ma_dvi == "802" & so_in == "2")
                                    {
                                        loai_inkhac = "phieu_thu_802_1";
                                    }
                                    // Preview is tested before the 210 and export branches, so
                                    // previews never record PDF paths.
                                    if (b_kieu == "xem")
                                    {
                                        BC_KT frm = new BC_KT(data, loai_inkhac + ".rpt", "");
                                        frm.Show();
                                    }
                                    else
                                    {
                                        // Branch 210 always goes through BC_KT_printname to bp_in
                                        // with so_in, whatever kieu_a4 is. Its data gets a so_kien
                                        // column on Tables[0], which is the TSO copy since 210
                                        // adds no table before it.
                                        if (b_nsd.ma_dvi == "210")
                                        {

                                            try
                                            {
                                                string soid1 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                                object[] pms1 = new object[] { soid1 };
                                                // so_kien holds the number of CPN_SK_XEM rows for
                                                // gr_lke's active row; example: three rows give 3.
                                                DataTable dtsk1 = dbsql.Fdt_LKE(pms1, "CPN_SK_XEM");
                                                if (dtsk1.Rows.Count>0)
                                                {

                                                    data.Tables[0].Columns.Add("so_kien");
                                                    data.Tables[0].Rows[0]["so_kien"] = dtsk1.Rows.Count;
                                                    BC_KT_printname b3 = new BC_KT_printname(data, loai_inkhac + ".rpt", so_in, bp_in);
                                                }
                                                else
                                                {
                                                    // With no CPN_SK_XEM rows, only a report named
                                                    // exactly PHIEU_THU_210_1 (case-sensitive) gets an
                                                    // empty so_kien. Other names print without the
                                                    // column.
                                                    if(loai_inkhac== "PHIEU_THU_210_1")
                                                    {
                                                        data.Tables[0].Columns.Add("so_kien");
                                                        data.Tables[0].Rows[0]["so_kien"] = "";
                                                    }
                                                    BC_KT_printname b3 = new BC_KT_printname(data, loai_inkhac + ".rpt", so_in, bp_in);

                                                }
                                            }
                                            catch { }
                                        }
                                        else
                                        {
                                            // Export route records the path and then calls
                                            // BC_KT_PDF. The _ghep layout and path are used only
                                            // for 200, 330, 743 and 500, with no time folder here.
                                            if (kieu_a4 == "C" & b_kieu == "X")
                                            {
                                                if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "500" )
                                                {
                                                    bc.Add(@"C:\PDF\" + loai_inkhac + "_ghep_" + so_hieu + ".pdf");
                                                }
                                                else
                                                {
                                                    bc.Add(@"C:\PDF\" + loai_inkhac + "_" + so_hieu + ".pdf");
                                                }
                                                if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "500" )
                                                {
                                                    BC_KT_PDF b1 = new BC_KT_PDF(data, loai_inkhac + "_ghep.rpt", "1000", bp_in, so_hieu);
                                                }
                                                else
                                                {
                                                    BC_KT_PDF b1 = new BC_KT_PDF(data, loai_inkhac + ".rpt", "1000", bp_in, so_hieu);
                                                }
                                            }
                                            else
                                            {
                                                // Other routes print the plain layout to bp_in,
                                                // passing so_in.
                                                BC_KT_printname b3 = new BC_KT_printname(data, loai_inkhac + ".rpt", so_in, bp_in);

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
                }
                else
                if (b_nsd.ma_dvi == "300")
                {
                    // Four-across layout for branch 300. dt_ls is padded to a multiple of four so
                    // every report has four parcel slots, and lan_chan is the remainder. A
                    // remainder of 3 adds one copy of the last row, and 2 adds two. Example: 6
                    // parcels, remainder 2, become 8 rows.
                    int lan_chan = dt_ls.Rows.Count % 4;
                    if (lan_chan == 3)
                    {
                        var data = dt_ls.Rows[dt_ls.Rows.Count - 1];
                        dt_ls.Rows.Add(data.ItemArray);
                    }
                    if (lan_chan == 2)
                    {
                        var data = dt_ls.Rows[dt_ls.Rows.Count - 1];
                        dt_ls.Rows.Add(data.ItemArray);
                        dt_ls.Rows.Add(data.ItemArray);
                    }
                    // A remainder of 1 adds three rows after blanking some fields of the last row
                    // itself, a DataRow reference and not a copy. The lookups below read only
                    // so_id from dt_ls, so the last parcel still prints from its own data. These
                    // columns must exist in dt_ls, as this code is outside any try.
                    if (lan_chan == 1)
                    {
                        var data = dt_ls.Rows[dt_ls.Rows.Count - 1];
                        data["so_hieu"] = " ";
                        data["dchi"] = " ";
                        data["ma_kh"] = " ";
                        data["loai_bp"] = " ";
                        data["tinh"] = " ";
                        data["kluong"] = " ";
                        data["cod"] = " ";
                        dt_ls.Rows.Add(data.ItemArray);
                        dt_ls.Rows.Add(data.ItemArray);
                        dt_ls.Rows.Add(data.ItemArray);
                    }
                    // Each pass handles rows ia to ia+3, one report per four parcels. Row ia fills
                    // the plain column names, and rows ia+1 to ia+3 are fetched and renamed with
                    // _1, _2 and _3 before bang.P_THEM_COL combines each with dt_phieu1.
                    for (int ia = 0; ia < dt_ls.Rows.Count; ia++)
                    {
                        try
                        {
                            string so_id = dt_ls.Rows[ia]["so_id"].ToString();
                            object[] pas = new object[] { so_id };
                            // Each slot is its own CPN_PHIEU_THU_300 call, and only Rows[0] of
                            // each result is read.
                            dt_phieu1 = dbsql.Fdt_LKE(pas, "CPN_PHIEU_THU_300");
                            if (ia + 1 < dt_ls.Rows.Count)
                            {
                                string so_id2 = dt_ls.Rows[ia + 1]["so_id"].ToString();
                                object[] pms2 = new object[] { so_id2 };
                                dt_phieu2 = dbsql.Fdt_LKE(pms2, "CPN_PHIEU_THU_300");
                                // Padding rows carry the last parcel's so_id, so their lookups
                                // return that parcel again. On the final pass, where Rows.Count
                                // equals ia+4, the slots that are padding are blanked. Example: 5
                                // parcels with remainder 1 become 8 rows, and at ia 4 slots _1, _2
                                // and _3 are blanked so only the fifth parcel shows.
                                if(dt_ls.Rows.Count==ia+4 & lan_chan == 1)
                                {
                                    dt_phieu2.Rows[0]["so_hieu"]= " ";
                                    dt_phieu2.Rows[0]["dchi"] = " ";
                                    dt_phieu2.Rows[0]["ma_kh"] = " ";
                                    dt_phieu2.Rows[0]["tinh_nhan"] = " ";
                                    dt_phieu2.Rows[0]["kluong"] = "0";
                                    dt_phieu2.Rows[0]["dchi_gui"] = " ";
                                    dt_phieu2.Rows[0]["barcode"] = "";
                                    dt_phieu2.Rows[0]["ghi_chu"] = "";
                                    dt_phieu2.Rows[0]["ngay_ht"] = "";
                                    dt_phieu2.Rows[0]["cod"] = "0";
                                    dt_phieu2.Rows[0]["gio_gui"] = "";
                                    dt_phieu2.Rows[0]["ten_nhan"] = "";
                                    dt_phieu2.Rows[0]["dthoai_nhan"] = "";

                                }

                                // The suffix keeps these names distinct from dt_phieu1's plain
                                // names before the two are combined.
                                for (int iB = 0; iB < dt_phieu2.Columns.Count; iB++)
                                {
                                    bang.P_DOI_TENCOL(ref dt_phieu2, dt_phieu2.Columns[iB].ColumnName.ToString(), dt_phieu2.Columns[iB].ColumnName.ToString() + "_1");
                                }
                                bang.P_THEM_COL(ref dt_phieu1, dt_phieu2, 0);
                            }
                            if (ia + 2 <dt_ls.Rows.Count)
                            {
                                string so_id3 = dt_ls.Rows[ia + 2]["so_id"].ToString();
                                object[] pms3 = new object[] { so_id3 };
                                dt_phieu3 = dbsql.Fdt_LKE(pms3, "CPN_PHIEU_THU_300");
                                // Slot _2 is padding when the remainder was 1 or 2. Example: 6
                                // parcels give 8 rows, and at ia 4 this slot is row 6, a copy.
                                if (dt_ls.Rows.Count == ia + 4 & (lan_chan == 1|| lan_chan == 2))
                                {
                                    dt_phieu3.Rows[0]["so_hieu"] = " ";
                                    dt_phieu3.Rows[0]["dchi"] = " ";
                                    dt_phieu3.Rows[0]["ma_kh"] = " ";
                                    dt_phieu3.Rows[0]["tinh_nhan"] = " ";
                                    dt_phieu3.Rows[0]["kluong"] = "0";
                                    dt_phieu3.Rows[0]["dchi_gui"] = " ";
                                    dt_phieu3.Rows[0]["barcode"] = "";
                                    dt_phieu3.Rows[0]["ghi_chu"] = "";
                                    dt_phieu3.Rows[0]["ngay_ht"] = "";
                                    dt_phieu3.Rows[0]["cod"] = "0";
                                    dt_phieu3.Rows[0]["gio_gui"] = "";
                                    dt_phieu3.Rows[0]["ten_nhan"] = "";
                                    dt_phieu3.Rows[0]["dthoai_nhan"] = "";

                                }
                                for (int iA = 0; iA < dt_phieu3.Columns.Count; iA++)
                                {
                                    bang.P_DOI_TENCOL(ref dt_phieu3, dt_phieu3.Columns[iA].ColumnName.ToString(), dt_phieu3.Columns[iA].ColumnName.ToString() + "_2");
                                }
                                bang.P_THEM_COL(ref dt_phieu1, dt_phieu3, 0);
                            }
                            if (ia + 3 < dt_ls.Rows.Count)
                            {
                                string so_id4 = dt_ls.Rows[ia + 3]["so_id"].ToString();
                                object[] pms4 = new object[] { so_id4 };
                                dt_phieu4 = dbsql.Fdt_LKE(pms4, "CPN_PHIEU_THU_300");
                                // Slot _3 is padding for any nonzero remainder, since at least one
                                // row was added whenever the count was not a multiple of four.
                                if (dt_ls.Rows.Count == ia + 4 & (lan_chan == 3 || lan_chan == 2 || lan_chan == 1))
                                {
                                    dt_phieu4.Rows[0]["so_hieu"] = " ";
                                    dt_phieu4.Rows[0]["dchi"] = " ";
                                    dt_phieu4.Rows[0]["ma_kh"] = " ";
                                    dt_phieu4.Rows[0]["tinh_nhan"] = " ";
                                    dt_phieu4.Rows[0]["kluong"] = "0";
                                    dt_phieu4.Rows[0]["dchi_gui"] = " ";
                                    dt_phieu4.Rows[0]["barcode"] = "";
                                    dt_phieu4.Rows[0]["ghi_chu"] = "";
                                    dt_phieu4.Rows[0]["ngay_ht"] = "";
                                    dt_phieu4.Rows[0]["cod"] = "0";
                                    dt_phieu4.Rows[0]["gio_gui"] = "";
                                    dt_phieu4.Rows[0]["ten_nhan"] = "";
                                    dt_phieu4.Rows[0]["dthoai_nhan"] = "";

                                }
                                for (int iC = 0; iC < dt_phieu4.Columns.Count; iC++)
                                {
                                    bang.P_DOI_TENCOL(ref dt_phieu4, dt_phieu4.Columns[iC].ColumnName.ToString(), dt_phieu4.Columns[iC].ColumnName.ToString() + "_3");
                                }
                                bang.P_THEM_COL(ref dt_phieu1, dt_phieu4, 0);
                            }
                            // Together with the loop's ia++ this steps four rows.
                            ia = ia + 3;
                            dt_phieu1.TableName = "TSO";
                            DataSet data = new DataSet();
                            data.Tables.Add(dt_phieu1.Copy());
                            // Branch 300 starts from phieu_thu_300_2. The PBP_KIEU_BC name under
                            // PHIEU_THU_2 replaces it when that lookup returns a row.
                            string loai_name_phieu = "phieu_thu_490";
                            if (b_nsd.ma_dvi=="490"||b_nsd.ma_dvi=="491")
                            {
                                loai_name_phieu = "phieu_thu_490";
                            }
                            else
                            if (b_nsd.ma_dvi == "740")
                            {
                                loai_name_phieu = "phieu_thu_740";
                            }
                            else
                            if (b_nsd.ma_dvi == "741")
                            {
                                loai_name_phieu = "phieu_thu_741";
                            }
                            else
                            if (b_nsd.ma_dvi == "743")
                            {
                                loai_name_phieu = "phieu_thu_743";
                            }
                            else
                            if (b_nsd.ma_dvi == "300")
                            {
                                loai_name_phieu = "phieu_thu_300_2";
                            }
                            try
                            {
                                DataTable data_ble = dbsql.Fdt_LKE("PHIEU_THU_2","PBP_KIEU_BC");
                                loai_name_phieu = data_ble.Rows[0]["ten_bc"].ToString();
                            }
                            catch { }
                            // Preview passes "" to BC_KT and shows the window. Printing passes "1"
                            // and does not call Show.
                            if(b_kieu=="xem")
                            {
                                BC_KT frm = new BC_KT(data, loai_name_phieu + ".rpt", "");
                                frm.Show();
                            }
                            else
                            {
                                BC_KT frm = new BC_KT(data, loai_name_phieu + ".rpt", "1");
                            }
                        }
                        catch(Exception ex) { }
                    }
                }
                else
                {
                    // Branch 930 on position 1: six-across, one report per six rows, with slots
                    // suffixed _1 to _5 and no padding. On a short final pass the missing slots
                    // are not added, so that report's table has fewer columns. Example: 8 parcels
                    // give a first report with six slots and a second with only the plain and _1
                    // columns.
                    if (b_nsd.ma_dvi == "930" && mau_in.SelectedIndex.ToString()=="1")
                    {
                        DataTable pt3 = new DataTable();
                        DataTable pt4 = new DataTable();
                        DataTable pt5 = new DataTable();
                        int lan_chan = dt_ls.Rows.Count % 6;
                        for (int ia = 0; ia < dt_ls.Rows.Count; ia++)
                        {
                            try
                            {
                                string so_id = dt_ls.Rows[ia]["so_id"].ToString();
                                object[] pas = new object[] { so_id };
                                // Each slot is one CPN_PHIEU_THU_930 call. Rows[0] of an empty
                                // result throws, and the catch below skips the whole group.
                                dt_phieu1 = dbsql.Fdt_LKE(pas, "CPN_PHIEU_THU_930");
                                if (ia + 1 < dt_ls.Rows.Count)
                                {
                                    string so_id2 = dt_ls.Rows[ia + 1]["so_id"].ToString();
                                    object[] pms2 = new object[] { so_id2 };
                                    dt_phieu2 = dbsql.Fdt_LKE(pms2, "CPN_PHIEU_THU_930");
                                    if(dt_ls.Rows.Count==ia+5 && lan_chan == 1)
                                    {
                                        dt_phieu2.Rows[0]["so_hieu"]= " ";
                                        dt_phieu2.Rows[0]["ten_kh"] = " ";
                                        dt_phieu2.Rows[0]["dchi"] = " ";
                                        dt_phieu2.Rows[0]["barcode"] = "";

                                    }

                                    for (int iB = 0; iB < dt_phieu2.Columns.Count; iB++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt_phieu2, dt_phieu2.Columns[iB].ColumnName.ToString(), dt_phieu2.Columns[iB].ColumnName.ToString() + "_1");
                                    }
                                    // Each renamed slot table is combined with dt_phieu1 in slot
                                    // order, _1 first.
                                    bang.P_THEM_COL(ref dt_phieu1, dt_phieu2, 0);
                                }
                                if (ia + 2 < dt_ls.Rows.Count)
                                {
                                    string so_id3 = dt_ls.Rows[ia + 2]["so_id"].ToString();
                                    object[] pms3 = new object[] { so_id3 };
                                    dt_phieu3 = dbsql.Fdt_LKE(pms3, "CPN_PHIEU_THU_930");
                                    if (dt_ls.Rows.Count == ia + 5 && (lan_chan == 1 || lan_chan == 2))
                                    {
                                        dt_phieu3.Rows[0]["so_hieu"] = " ";
                                        dt_phieu3.Rows[0]["ten_kh"] = " ";
                                        dt_phieu3.Rows[0]["dchi"] = " ";
                                        dt_phieu3.Rows[0]["barcode"] = "";

                                    }
                                    for (int iA = 0; iA < dt_phieu3.Columns.Count; iA++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt_phieu3, dt_phieu3.Columns[iA].ColumnName.ToString(), dt_phieu3.Columns[iA].ColumnName.ToString() + "_2");
                                    }
                                    bang.P_THEM_COL(ref dt_phieu1, dt_phieu3, 0);
                                }
                                if (ia + 3 < dt_ls.Rows.Count)
                                {
                                    string so_id4 = dt_ls.Rows[ia + 3]["so_id"].ToString();
                                    object[] pms4 = new object[] { so_id4 };
                                    dt_phieu4 = dbsql.Fdt_LKE(pms4, "CPN_PHIEU_THU_930");
                                    if (dt_ls.Rows.Count == ia + 5 && (lan_chan == 3 || lan_chan == 2 || lan_chan == 1))
                                    {
                                        dt_phieu4.Rows[0]["so_hieu"] = " ";
                                        dt_phieu4.Rows[0]["ten_kh"] = " ";
                                        dt_phieu4.Rows[0]["dchi"] = " ";
                                        dt_phieu4.Rows[0]["barcode"] = "";

                                    }
                                    for (int iC = 0; iC < dt_phieu4.Columns.Count; iC++)
                                    {
                                        bang.P_DOI_TENCOL(ref dt_phieu4, dt_phieu4.Columns[iC].ColumnName.ToString(), dt_phieu4.Columns[iC].ColumnName.ToString() + "_3");
                                    }
                                    bang.P_THEM_COL(ref dt_phieu1, dt_phieu4, 0);
                                }
                                // Slots _4 and _5 reuse pt3 and pt4, which are reassigned on every
                                // pass.
                                if (ia + 4 < dt_ls.Rows.Count)
                                {
                                    string so_id5 = dt_ls.Rows[ia + 4]["so_id"].ToString();
                                    object[] pms5 = new object[] { so_id5 };
                                    pt3 = dbsql.Fdt_LKE(pms5, "CPN_PHIEU_THU_930");
                                    if (dt_ls.Rows.Count == ia + 5 && (lan_chan == 4|| lan_chan == 3 || lan_chan == 2 || lan_chan == 1))
                                    {
                                        pt3.Rows[0]["so_hieu"] = " ";
                                        pt3.Rows[0]["ten_kh"] = " ";
                                        pt3.Rows[0]["dchi"] = " ";
                                        pt3.Rows[0]["barcode"] = "";

                                    }
                                    for (int iC = 0; iC < pt3.Columns.Count; iC++)
                                    {
                                        bang.P_DOI_TENCOL(ref pt3, pt3.Columns[iC].ColumnName.ToString(), pt3.Columns[iC].ColumnName.ToString() + "_4");
                                    }
                                    bang.P_THEM_COL(ref dt_phieu1, pt3, 0);
                                }
                                if (ia + 5 < dt_ls.Rows.Count)
                                {
                                    string so_id6 = dt_ls.Rows[ia + 5]["so_id"].ToString();
                                    object[] pms6 = new object[] { so_id6 };
                                    pt4 = dbsql.Fdt_LKE(pms6, "CPN_PHIEU_THU_930");
                                    if (dt_ls.Rows.Count == ia + 5 && (lan_chan ==5 || lan_chan == 4 || lan_chan == 3 || lan_chan == 2 || lan_chan == 1))
                                    {
                                        pt4.Rows[0]["so_hieu"] = " ";
                                        pt4.Rows[0]["ten_kh"] = " ";
                                        pt4.Rows[0]["dchi"] = " ";
                                        pt4.Rows[0]["barcode"] = "";

                                    }
                                    for (int iC = 0; iC < pt4.Columns.Count; iC++)
                                    {
                                        bang.P_DOI_TENCOL(ref pt4, pt4.Columns[iC].ColumnName.ToString(), pt4.Columns[iC].ColumnName.ToString() + "_5");
                                    }
                                    bang.P_THEM_COL(ref dt_phieu1, pt4, 0);
                                }
                                // Together with the loop's ia++ this steps six rows.
                                ia = ia + 5;
                                dt_phieu1.TableName = "TSO";
                                DataSet data = new DataSet();
                                data.Tables.Add(dt_phieu1.Copy());
                                // A fixed layout name with no PBP_KIEU_BC lookup.
                                string loai_name_phieu = "phieu_thu_930_1";
                                if(b_kieu=="xem")
                                {
                                    BC_KT frm = new BC_KT(data, loai_name_phieu + ".rpt", "");
                                    frm.Show();

                                }
                                else
                                {
                                    BC_KT frm = new BC_KT(data, loai_name_phieu + ".rpt", "1");
                                }
                            }
                            catch (Exception ex) { }
                        }
                    }
                    else
                        if (b_nsd.ma_dvi == "770" && mau_in.SelectedIndex.ToString()=="2")
                        {
                            // Branch 770 on position 2 uses the same padding and four-across slots
                            // as branch 300, but fetches parcels from CPN_PHIEU_THU.
                            int lan_chan = dt_ls.Rows.Count % 4;
                            if (lan_chan == 3)
                            {
                                var data = dt_ls.Rows[dt_ls.Rows.Count - 1];
                                dt_ls.Rows.Add(data.ItemArray);
                            }
                            if (lan_chan == 2)
                            {
                                var data = dt_ls.Rows[dt_ls.Rows.Count - 1];
                                dt_ls.Rows.Add(data.ItemArray);
                                dt_ls.Rows.Add(data.ItemArray);
                            }
                            // As for 300, the last row is blanked in place before three copies are
                            // added. Only so_id is read from these rows afterwards.
                            if (lan_chan == 1)
                            {
                                var data = dt_ls.Rows[dt_ls.Rows.Count - 1];
                                data["so_hieu"] = " ";
                                data["dchi"] = " ";
                                data["ma_kh"] = " ";
                                data["loai_bp"] = " ";
                                data["tinh"] = " ";
                                data["kluong"] = " ";
                                data["cod"] = " ";
                                dt_ls.Rows.Add(data.ItemArray);
                                dt_ls.Rows.Add(data.ItemArray);
                                dt_ls.Rows.Add(data.ItemArray);
                            }
                            for (int ia = 0; ia < dt_ls.Rows.Count; ia++)
                            {
                                try
                                {
                                    string so_id = dt_ls.Rows[ia]["so_id"].ToString();
                                    object[] pas = new object[] { so_id };
                                    dt_phieu1 = dbsql.Fdt_LKE(pas, "CPN_PHIEU_THU");
                                    if (ia + 1 < dt_ls.Rows.Count)
                                    {
                                        string so_id2 = dt_ls.Rows[ia + 1]["so_id"].ToString();
                                        object[] pms2 = new object[] { so_id2 };
                                        dt_phieu2 = dbsql.Fdt_LKE(pms2, "CPN_PHIEU_THU");

                                        // Same final-pass blanking as for 300: slots made from
                                        // padding rows show blanks, and a zero remainder blanks
                                        // nothing.
                                        if (dt_ls.Rows.Count == ia + 4 & lan_chan == 1)
                                        {
                                            dt_phieu2.Rows[0]["so_hieu"] = " ";
                                            dt_phieu2.Rows[0]["dchi"] = " ";
                                            dt_phieu2.Rows[0]["ma_kh"] = " ";
                                            dt_phieu2.Rows[0]["tinh_nhan"] = " ";
                                            dt_phieu2.Rows[0]["kluong"] = "0";
                                            dt_phieu2.Rows[0]["dchi_gui"] = " ";
                                            dt_phieu2.Rows[0]["barcode"] = "";
                                            dt_phieu2.Rows[0]["ghi_chu"] = "";
                                            dt_phieu2.Rows[0]["ngay_ht"] = "";
                                            dt_phieu2.Rows[0]["cod"] = "0";
                                            dt_phieu2.Rows[0]["gio_gui"] = "";
                                            dt_phieu2.Rows[0]["ten_nhan"] = "";
                                            dt_phieu2.Rows[0]["dthoai_nhan"] = "";

                                        }

                                        for (int iB = 0; iB < dt_phieu2.Columns.Count; iB++)
                                        {
                                            bang.P_DOI_TENCOL(ref dt_phieu2, dt_phieu2.Columns[iB].ColumnName.ToString(), dt_phieu2.Columns[iB].ColumnName.ToString() + "_1");
                                        }
                                        bang.P_THEM_COL(ref dt_phieu1, dt_phieu2, 0);
                                    }
                                    if (ia + 2 < dt_ls.Rows.Count)
                                    {
                                        string so_id3 = dt_ls.Rows[ia + 2]["so_id"].ToString();
                                        object[] pms3 = new object[] { so_id3 };
                                        dt_phieu3 = dbsql.Fdt_LKE(pms3, "CPN_PHIEU_THU");
                                        if (dt_ls.Rows.Count == ia + 4 & (lan_chan == 1 || lan_chan == 2))
                                        {
                                            dt_phieu3.Rows[0]["so_hieu"] = " ";
                                            dt_phieu3.Rows[0]["dchi"] = " ";
                                            dt_phieu3.Rows[0]["ma_kh"] = " ";
                                            dt_phieu3.Rows[0]["tinh_nhan"] = " ";
                                            dt_phieu3.Rows[0]["kluong"] = "0";
                                            dt_phieu3.Rows[0]["dchi_gui"] = " ";
                                            dt_phieu3.Rows[0]["barcode"] = "";
                                            dt_phieu3.Rows[0]["ghi_chu"] = "";
                                            dt_phieu3.Rows[0]["ngay_ht"] = "";
                                            dt_phieu3.Rows[0]["cod"] = "0";
                                            dt_phieu3.Rows[0]["gio_gui"] = "";
                                            dt_phieu3.Rows[0]["ten_nhan"] = "";
                                            dt_phieu3.Rows[0]["dthoai_nhan"] = "";

                                        }
                                        for (int iA = 0; iA < dt_phieu3.Columns.Count; iA++)
                                        {
                                            bang.P_DOI_TENCOL(ref dt_phieu3, dt_phieu3.Columns[iA].ColumnName.ToString(), dt_phieu3.Columns[iA].ColumnName.ToString() + "_2");
                                        }
                                        bang.P_THEM_COL(ref dt_phieu1, dt_phieu3, 0);
                                    }
                                    if (ia + 3 < dt_ls.Rows.Count)
                                    {
                                        string so_id4 = dt_ls.Rows[ia + 3]["so_id"].ToString();
                                        object[] pms4 = new object[] { so_id4 };
                                        dt_phieu4 = dbsql.Fdt_LKE(pms4, "CPN_PHIEU_THU");
                                        if (dt_ls.Rows.Count == ia + 4 & (lan_chan == 3 || lan_chan == 2 || lan_chan == 1))
                                        {
                                            dt_phieu4.Rows[0]["so_hieu"] = " ";
                                            dt_phieu4.Rows[0]["dchi"] = " ";
                                            dt_phieu4.Rows[0]["ma_kh"] = " ";
                                            dt_phieu4.Rows[0]["tinh_nhan"] = " ";
                                            dt_phieu4.Rows[0]["kluong"] = "0";
                                            dt_phieu4.Rows[0]["dchi_gui"] = " ";
                                            dt_phieu4.Rows[0]["barcode"] = "";
                                            dt_phieu4.Rows[0]["ghi_chu"] = "";
                                            dt_phieu4.Rows[0]["ngay_ht"] = "";
                                            dt_phieu4.Rows[0]["cod"] = "0";
                                            dt_phieu4.Rows[0]["gio_gui"] = "";
                                            dt_phieu4.Rows[0]["ten_nhan"] = "";
                                            dt_phieu4.Rows[0]["dthoai_nhan"] = "";

                                        }
                                        for (int iC = 0; iC < dt_phieu4.Columns.Count; iC++)
                                        {
                                            bang.P_DOI_TENCOL(ref dt_phieu4, dt_phieu4.Columns[iC].ColumnName.ToString(), dt_phieu4.Columns[iC].ColumnName.ToString() + "_3");
                                        }
                                        bang.P_THEM_COL(ref dt_phieu1, dt_phieu4, 0);
                                    }
                                    // Together with the loop's ia++ this steps four rows.
                                    ia = ia + 3;
                                    dt_phieu1.TableName = "TSO";
                                    DataSet data = new DataSet();
                                    data.Tables.Add(dt_phieu1.Copy());
                                    // None of the branch tests in this chain match 770, so the
                                    // name stays phieu_thu_490 unless the PHIEU_THU_2 lookup
                                    // returns one.
                                    string loai_name_phieu = "phieu_thu_490";
                                    if (b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "491")
                                    {
                                        loai_name_phieu = "phieu_thu_490";
                                    }
                                    else
                                        if (b_nsd.ma_dvi == "740")
                                    {
                                        loai_name_phieu = "phieu_thu_740";
                                    }
                                    else
                                        if (b_nsd.ma_dvi == "741")
                                    {
                                        loai_name_phieu = "phieu_thu_741";
                                    }
                                    else
                                        if (b_nsd.ma_dvi == "743")
                                    {
                                        loai_name_phieu = "phieu_thu_743";
                                    }
                                    else
                                        if (b_nsd.ma_dvi == "300")
                                    {
                                        loai_name_phieu = "phieu_thu_300_2";
                                    }
                                    try
                                    {
                                        DataTable data_ble = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                                        loai_name_phieu = data_ble.Rows[0]["ten_bc"].ToString();
                                    }
                                    catch { }
                                    // The list position is appended; this layout only runs on
                                    // position 2, so it is always _2. Example: phieu_thu_490
                                    // becomes phieu_thu_490_2.
                                    if (b_nsd.ma_dvi == "770")
                                    {
                                        var mau120 = mau_in.SelectedIndex.ToString();
                                        if(mau120!="0")
                                        {
                                            loai_name_phieu = loai_name_phieu + "_"+mau120;
                                        }
                                    }
                                    if(b_kieu=="xem")
                                    {
                                        BC_KT frm = new BC_KT(data, loai_name_phieu + ".rpt", "");
                                        frm.Show();

                                    }
                                    else
                                    {
                                        BC_KT frm = new BC_KT(data, loai_name_phieu + ".rpt", "1");
                                    }
                                }
                                catch (Exception ex) { }
                            }
                        }
                        else
                        {
                            // Two-across layout for branches that fail the first test and match no
                            // layout above. Each pass pairs row ia with row ia+1, as plain and _1
                            // columns. With an odd count the last pass fetches the last parcel
                            // twice, filling both halves. Example: 3 parcels give reports for
                            // parcels (0,1) and (2,2).
                            for (int ia = 0; ia < dt_ls.Rows.Count; ia++)
                            {
                                try
                                {
                                    string so_id = dt_ls.Rows[ia]["so_id"].ToString();
                                    object[] pas = new object[] { so_id };
                                    dt_phieu1 = dbsql.Fdt_LKE(pas, "CPN_PHIEU_THU");
                                    string so_hieu = dt_phieu1.Rows[0]["so_hieu"].ToString();
                                    string barcode = "";
                                    // Barcode text is written only when the template's code_128 is
                                    // "1".
                                    if(code_128=="1")
                                    {
                                        barcode = GetCode128B(so_hieu);
                                        dt_phieu1.Rows[0]["barcode"] = barcode;
                                    }
                                    if (ia + 1 < dt_ls.Rows.Count)
                                    {
                                        string so_id2 = dt_ls.Rows[ia + 1]["so_id"].ToString();
                                        object[] pms2 = new object[] { so_id2 };
                                        dt_phieu2 = dbsql.Fdt_LKE(pms2, "CPN_PHIEU_THU");
                                        // so_hieu now holds the second parcel's number, and it
                                        // names the PDF path below. Example: a pair AB1 and AB2 is
                                        // filed as ..._ghep_AB2.pdf.
                                        so_hieu = dt_phieu2.Rows[0]["so_hieu"].ToString();
                                        if (code_128 == "1")
                                        {
                                            barcode = GetCode128B(so_hieu);
                                            dt_phieu2.Rows[0]["barcode"] = barcode;
                                        }
                                        // The rename loop is bounded by dt_phieu1's column count.
                                        // It relies on dt_phieu2 having at least that many
                                        // columns, both coming from CPN_PHIEU_THU.
                                        for (int i = 0; i< dt_phieu1.Columns.Count; i++)
                                        {
                                            bang.P_DOI_TENCOL(ref dt_phieu2, dt_phieu2.Columns[i].ColumnName.ToString(), dt_phieu2.Columns[i].ColumnName.ToString() + "_1");
                                        }
                                        // Together with the loop's ia++ this steps two rows.
                                        ia = ia + 1;
                                        bang.P_THEM_COL(ref dt_phieu1, dt_phieu2, 0);
                                    }
                                    else
                                    {
                                        // With no next row, the same row ia is fetched again for
                                        // the _1 half.
                                        string so_id2 = dt_ls.Rows[ia]["so_id"].ToString();
                                        object[] pms2 = new object[] { so_id2 };
                                        dt_phieu2 = dbsql.Fdt_LKE(pms2, "CPN_PHIEU_THU");
                                        so_hieu = dt_phieu2.Rows[0]["so_hieu"].ToString();
                                        if (code_128 == "1")
                                        {
                                            barcode = GetCode128B(so_hieu);
                                            dt_phieu2.Rows[0]["barcode"] = barcode;
                                        }
                                        for (int i = 0; i < dt_phieu1.Columns.Count; i++)
                                        {
                                            bang.P_DOI_TENCOL(ref dt_phieu2, dt_phieu2.Columns[i].ColumnName.ToString(), dt_phieu2.Columns[i].ColumnName.ToString() + "_1");
                                        }
                                        // This pushes ia past the last row, so the loop ends after
                                        // this pass.
                                        ia = ia + 1;
                                        bang.P_THEM_COL(ref dt_phieu1, dt_phieu2, 0);
                                    }
                                    dt_phieu1.TableName = "TSO";
                                    DataSet data = new DataSet();
                                    data.Tables.Add(dt_phieu1.Copy());
                                    // Fixed names per branch come first. The PBP_KIEU_BC name (key
                                    // PHIEU_THU_2, or PHIEU_THU for 900) replaces them when it
                                    // returns a row. Branches 490 and 491 are then forced back to
                                    // phieu_thu_490 whatever the lookup gave.
                                    string loai_name_phieu = "phieu_thu_490";
                                    if (b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "491")
                                    {
                                        loai_name_phieu = "phieu_thu_490";
                                    }
                                    else
                                        if (b_nsd.ma_dvi == "740")
                                    {
                                        loai_name_phieu = "phieu_thu_740_1";
                                    }
                                    else
                                        if (b_nsd.ma_dvi == "741")
                                    {
                                        loai_name_phieu = "phieu_thu_741";
                                    }
                                    else
                                        if (b_nsd.ma_dvi == "743")
                                    {
                                        loai_name_phieu = "phieu_thu_743";
                                    }
                                    
                                    else
                                        if (b_nsd.ma_dvi == "520")
                                    {
                                        loai_name_phieu = "phieu_thu_520";
                                    }else                                    
                                        if (b_nsd.ma_dvi == "105")
                                    {
                                        loai_name_phieu = "phieu_thu_105";
                                    }
                                    try
                                    {
                                        var ten = "PHIEU_THU_2";
                                        if (b_nsd.ma_dvi == "900") ten = "PHIEU_THU";
                                        DataTable data_ble = dbsql.Fdt_LKE(ten, "PBP_KIEU_BC");
                                        loai_name_phieu = data_ble.Rows[0]["ten_bc"].ToString();
                                    }
                                    catch { }
                                    if (b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "491")
                                    {
                                        loai_name_phieu = "phieu_thu_490";
                                    }

                                    // Branch 930 adds its list position as a suffix; position 0
                                    // adds nothing.
                                    if (b_nsd.ma_dvi == "930")
                                    {
                                        var mau120 = mau_in.SelectedIndex.ToString();
                                        if (mau120 != "0")
                                        {
                                            loai_name_phieu = loai_name_phieu + "_" + mau120;
                                        }

                                    }
                                    // For 430 and 431 the mau_in control is made visible, set to
                                    // position 0 and its first two items relabelled. Because this
                                    // writes to the control, later reads of SelectedIndex in this
                                    // run, including the test just below, see 0.
                                    if (b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "431")
                                    {
                                        mau_in.Visible = true;
                                        mau_in.SelectedIndex = 0;
                                        mau_in.Items[0].DisplayText = "Bill thường";
                                        mau_in.Items[1].DisplayText = "In cước";
                                    }
                                    // CPN_LOAI_TIEU_DE is queried for "phieu_thu" on every pass.
                                    // More than one row turns on the list-position suffix for any
                                    // branch. Example: position 1 makes phieu_thu_490 into
                                    // phieu_thu_490_1.
                                    object[] pasa = new object[] { "phieu_thu" };
                                    DataTable dt1231;
                                    dt1231 = new DataTable();
                                    dt1231 = dbsql.Fdt_LKE(pasa, "CPN_LOAI_TIEU_DE");
                                    if (dt1231.Rows.Count > 1)
                                    {
                                        var mau120 = mau_in.SelectedIndex.ToString();
                                        if (mau120 != "0")
                                        {
                                            loai_name_phieu = loai_name_phieu + "_" + mau120;
                                        }

                                    }
                                    // As in the other layouts, the listed branches or a "pdf"
                                    // template use the time-folder _ghep path, and the rest use
                                    // the flat path.
                                    if ((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "930"||b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "830" || b_nsd.ma_dvi == "831" || b_nsd.ma_dvi == "500" )
                                        || kieu_xem == "pdf")
                                    {
                                        bc.Add(@"C:\PDF\" + time + @"\" + loai_name_phieu + "_ghep_" + so_hieu + ".pdf");
                                    }
                                    else
                                    {
                                        bc.Add(@"C:\PDF\" + loai_name_phieu + "_" + so_hieu + ".pdf");
                                    }
                                    // Only route X with a "pdf" template exports, with a fresh
                                    // ReportDocument per report. Route X without "pdf", and every
                                    // route except "xem", prints through BC_KT with "1". "xem"
                                    // previews.
                                    if(b_kieu=="X")
                                    {
                                        if (kieu_xem=="pdf")
                                        {
                                            try
                                            {
                                                ReportDocument crp = new ReportDocument();
                                                BC_KT_PDF frm = new BC_KT_PDF(data, loai_name_phieu + "_ghep.rpt", "1000", bp_in, so_hieu,ref crp,time);
                                            }
                                            catch (Exception ex)
                                            {
                                                // A failed export returns at once, so later pairs
                                                // and the merge are skipped.
                                                MessageBox.Show("Lỗi: báo cáo "); return;
                                            }
                                        }
                                        else
                                        {
                                            if (b_kieu == "xem")
                                            {
                                                BC_KT frm = new BC_KT(data, loai_name_phieu + ".rpt", "");
                                                frm.Show();

                                            }
                                            else
                                            {
                                                BC_KT frm = new BC_KT(data, loai_name_phieu + ".rpt", "1");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Routes other than X: "xem" previews each report, and
                                        // anything else prints through BC_KT with "1".
                                        if (b_kieu == "xem")
                                        {
                                            BC_KT frm = new BC_KT(data, loai_name_phieu + ".rpt", "");
                                            frm.Show();

                                        }
                                        else
                                        {
                                            BC_KT frm = new BC_KT(data, loai_name_phieu + ".rpt", "1");
                                        }
                                    }
                                    
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                }
                // The merge runs only on route X with kieu_a4 C, on whatever paths the chosen
                // layout put in bc. The 300, 930 position 1 and 770 position 2 layouts add no
                // paths, so bc is empty after them.
                if (kieu_a4 == "C" & b_kieu == "X")
                {
                    if(kieu_in_a4=="C")
                    {
                        // Branch 330 merges as A4 with "giong", and all others with "khac", into
                        // C:\PDF\bill_ghep<time>.pdf.
                        if (b_nsd.ma_dvi == "330")
                        {
                            lenh.ghep_PDF(bc, @"C:\PDF\bill_ghep" + time + ".pdf", "A4", "giong");
                        }
                        else
                        {
                            lenh.ghep_PDF(bc, @"C:\PDF\bill_ghep" + time + ".pdf", "A4", "khac");
                        }
                    }

                    // The A5 merge uses the same output name, so when both flags are C it runs
                    // second on the same target.
                    if (chua_in_a5 == "C")
                    {
                        lenh.ghep_PDF(bc, @"C:\PDF\bill_ghep" + time + ".pdf", "A5", "khac");
                    }
                    if (b_kieu == "X")
                    {
                        // Process.Start with a file path opens the merged PDF in the program
                        // Windows has associated with .pdf.
                        Process.Start(@"C:\PDF\bill_ghep" + time + ".pdf");
                    }
                    else
                    {

                        lenh.PrintPDF(@"C:\PDF\bill_ghep" + time + ".pdf", bp_in);
                    }


                }
            }
        }

    }
}
