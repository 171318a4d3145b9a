/*
 * Lets a user enter bill numbers into the gr_lke grid, then builds and prints receipt reports for
 * the grid rows, with behaviour chosen by the ma_dvi code of the current session from Fse_KTRA.
 * so_hieu_KeyDown sends an entered number to BILL_CT, which loads it through the CPN_SO_HIEU_CTU
 * lookup and stores its so_id in b_so_id_sdbs; that field decides whether later entries reset the
 * form. btn_in_Click routes printing to bill_a5_ttiep or bill_a5, which query receipt tables per
 * so_id, pick a .rpt name and hand a DataSet with a "TSO" table to the report forms. bill_a5_ttiep
 * can also pack two or four bills into one table, or collect per-bill PDFs and merge them. P_PBO
 * widens grid columns and shifts the numbered check editors that sit over them through P_OFFSET.
 */
#region using

using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabbedMdi;
using Newtonsoft.Json;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

using CrystalDecisions.Shared;
using System.Management;
using System.IO.Ports;

#endregion

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dropship : Cthuvien.fnhap
    {
        /// <summary>
        /// Handles keys in the so_hieu box. On Return with text it locks the fee columns, loads the
        /// bill through BILL_CT and moves the grid or the box to the next entry. Any other key sets
        /// b_so_hieu_enter to "0", and Return always leaves it "1" unless the grid takes focus. The
        /// chk_ngay visibility check at the end runs on every key press.
        /// </summary>
        private void so_hieu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Cthuvien.se.se_nsd pse = Cthuvien.se.Fse_KTRA();
            if (e.KeyCode == Keys.Return)
            {
                if( so_hieu.Text.Trim() != "") 
                {
                    // The p_phi, tong_cuoc and vat columns are made read-only as soon as a bill
                    // number is entered, before the lookup runs.
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                    // "0" means no bill has been loaded through BILL_CT yet, so the form and its
                    // data source are reset first. Once BILL_CT stores a so_id, later entries keep
                    // the rows already in the grid.
                    if (b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }
                    BILL_CT();
                    // The search is made on the upper-cased text. The result is used directly as a
                    // row index, so a failed lookup surfaces as an exception caught below.
                    int i = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    try
                    {
                        // Throws if the dthu cell is null or not numeric. That sends control to
                        // the catch block, which falls back to appending a grid row.
                        double dthu = double.Parse(gr_lke.Rows[i].Cells["dthu"].Value.ToString());
                        // For the listed unit codes the grid always gets a new row after a bill is
                        // entered, whatever dthu holds. Other codes append a row only when dthu is
                        // zero or negative.
                        if (pse.ma_dvi == "650" || pse.ma_dvi == "710" || pse.ma_dvi == "720" || pse.ma_dvi == "630" || pse.ma_dvi == "730" || pse.ma_dvi == "740" 
                            || pse.ma_dvi == "170" || pse.ma_dvi == "171" || pse.ma_dvi == "172"
                            || pse.ma_dvi == "680" || pse.ma_dvi == "681" || pse.ma_dvi == "682" || pse.ma_dvi == "683" || pse.ma_dvi == "684" || pse.ma_dvi == "685" || pse.ma_dvi == "686" || pse.ma_dvi == "687" || pse.ma_dvi == "688" || pse.ma_dvi == "689" || pse.ma_dvi == "690" || pse.ma_dvi == "691" || pse.ma_dvi == "694" || pse.ma_dvi == "760"
                            || pse.ma_dvi == "180" || pse.ma_dvi == "181" || pse.ma_dvi == "182" || pse.ma_dvi == "183" || pse.ma_dvi == "184"
                            || pse.ma_dvi == "110" || pse.ma_dvi == "120" || pse.ma_dvi == "150" || pse.ma_dvi == "190" || pse.ma_dvi == "641"
                            || pse.ma_dvi == "280" || pse.ma_dvi == "300" || pse.ma_dvi == "260" || pse.ma_dvi == "310" || pse.ma_dvi == "320" || pse.ma_dvi == "330" || pse.ma_dvi == "350" || pse.ma_dvi == "642" || pse.ma_dvi == "380" || pse.ma_dvi == "390" || pse.ma_dvi == "400" || pse.ma_dvi == "290" || pse.ma_dvi == "420" || pse.ma_dvi == "430" || pse.ma_dvi == "440" || pse.ma_dvi == "460" || pse.ma_dvi == "500" || pse.ma_dvi == "220" || pse.ma_dvi == "340" || pse.ma_dvi == "660" || pse.ma_dvi == "550" || pse.ma_dvi == "510" || pse.ma_dvi == "511" || pse.ma_dvi == "512" || pse.ma_dvi == "513" || pse.ma_dvi == "580" || pse.ma_dvi == "240" || pse.ma_dvi == "590" || pse.ma_dvi == "570"
                            || pse.ma_dvi == "820")
                        {
                            so_hieu.Text = "";
                            gr_lke.Rows[i].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.AppendRow);
                        }
                        else
                        {
                            // A positive dthu keeps the cursor in so_hieu for the next bill and
                            // marks the Enter as handled with "1". Zero or less moves into the
                            // grid so the row can be completed.
                            if (dthu > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[i].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.AppendRow);
                            }
                        }
                    }
                    catch
                    {
                        // Fallback when the row lookup or the dthu parse threw. It tries to open a
                        // new grid row, and if that also throws it clears the box for the next
                        // number.
                        try
                        {
                            gr_lke.Rows[i].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.AppendRow);
                        }
                        catch (Exception ex)
                        {
                            so_hieu.Text = "";
                            so_hieu.Focus();
                            b_so_hieu_enter = "1";
                        }
                    }
                    
                }
                else
                {
                    // An empty box on Return keeps focus there and still records the Enter as
                    // handled.
                    so_hieu.Focus();
                    b_so_hieu_enter = "1";
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }
            // chk_ngay is offered only after a bill was loaded and only when FQL_HOI_Q("CPN",
            // "NBO", "Q") answers "C". Otherwise it is hidden.
            if (this.b_so_id_sdbs != "0")
            {
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                {
                    chk_ngay.Visible = true;
                }
                else
                {
                    chk_ngay.Visible = false;
                }
            }
            else
                chk_ngay.Visible = false;
        }
        /// <summary>
        /// Looks up a bill number that is not yet in gr_lke. When the number is found in the
        /// database, the method stores its so_id in b_so_id_sdbs, shows btnchon and passes
        /// so_id_ctu then so_id to KTRA_BILL_SDBS. When the number is already a grid row, that row
        /// is activated and a new row appended instead.
        /// </summary>
        private void BILL_CT()
        {
            string s = so_hieu.Text;
            if (s.Trim() != "")
            {
                // A negative result means the number is not yet a grid row. The grid search uses
                // upper case, while the database query below receives the text as typed.
                int i = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", s.ToUpper());
                if (i < 0)
                {
                    {
                        object[] pas2A;
                        pas2A = new object[] {s};
                        // Only the first returned row is used if CPN_SO_HIEU_CTU returns several.
                        DataTable pdt = Cthuvien.dbsql.Fdt_LKE(pas2A, "CPN_SO_HIEU_CTU");
                        if (pdt.Rows.Count>0)
                        {
                            
                            string so_id_ps = pdt.Rows[0]["so_id"].ToString();
                            string so_id_ctu_ps = pdt.Rows[0]["so_id_ctu"].ToString();
                            // Setting b_so_id_sdbs to a value other than "0" stops so_hieu_KeyDown
                            // from calling ctu_moi on later entries. It also makes chk_ngay
                            // eligible to be shown.
                            this.b_so_id_sdbs = pdt.Rows[0]["so_id"].ToString();
                            this.btnchon.Visible = true;
                            KTRA_BILL_SDBS(so_id_ctu_ps,so_id_ps);
                        }
                        else
                        {
                            // Nothing is loaded and b_so_id_sdbs keeps its previous value.
                            MessageBox.Show("loi: Bill khong ton tai :loi");
                            so_hieu.Focus();
                        }
                    }
                }
                else
                {
                    
                    gr_lke.Rows[i].Cells["so_hieu"].Activate();
                    gr_lke.PerformAction(UltraGridAction.AppendRow);
                }
            }
        }
        /// <summary>
        /// Print button. Units 141, 181, 260 and 490 go to bill_a5_ttiep with "X", which produces
        /// per-bill PDFs and a merged file. All other units preview a single receipt through
        /// bill_a5.
        /// </summary>
        private void btn_in_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd pse = Cthuvien.se.Fse_KTRA();
            if (pse.ma_dvi == "141" || pse.ma_dvi == "181" || pse.ma_dvi == "260" || pse.ma_dvi == "490")
            {
                bill_a5_ttiep("X");
            }
            else
                bill_a5("xem");

        }
        /// <summary>
        /// Builds receipt reports for every chosen grid row. b_kieu "xem" shows each report in a
        /// BC_KT window, "X" produces PDFs for merging, and any other value prints. The unit code
        /// then picks one of three layouts: one bill per report, four bills per report for unit
        /// 300, or two bills per report. Exceptions inside a row are swallowed, so one bad bill
        /// does not stop the rest.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            Cthuvien.se.se_nsd pse = Cthuvien.se.Fse_KTRA();
            DataSet pds = new DataSet();

            DataTable pdt = new DataTable();
            DataTable pdt1 = new DataTable();
            DataTable pdt2 = new DataTable();
            DataTable pdt3 = new DataTable();
            DataTable pdt4 = new DataTable();
            DataTable pdt5 = new DataTable();

            string b_bill_ghep = "K";
            string b_bill_A4 = "K";
            string b_bill_A5_ttiep = "K";

            // These unit codes get the A4 merge at the end. 260 and 490 below get the A5 merge,
            // and 300 and 500 may get it later depending on the mau_in choice.
            if (pse.ma_dvi == "141" || pse.ma_dvi == "148" || pse.ma_dvi == "181" || pse.ma_dvi == "180" || pse.ma_dvi == "182" || pse.ma_dvi == "183" || pse.ma_dvi == "184" )
            {
                b_bill_ghep = "C";
                b_bill_A4 = "C";
            }
            if (pse.ma_dvi == "260" || pse.ma_dvi == "490")
            {
                b_bill_ghep = "C";
                b_bill_A5_ttiep = "C";
            }
            // Whatever the unit checks above set, b_bill_ghep ends up depending only on b_kieu:
            // "C" for "X" and "K" otherwise.
            if (b_kieu == "X")
                b_bill_ghep = "C";
            else
                b_bill_ghep = "K";

            List<string> filepath = new List<string>();
            string Printer = "";
            // The print dialog is skipped for "X". Printer then stays empty and is passed that way
            // to the PDF and print forms. If the dialog is cancelled, Printer also stays empty.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                System.Windows.Forms.DialogResult result = printDialog1.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    Printer = printDocument1.PrinterSettings.PrinterName;
                }
            }

            // pdt_DL is built from the grid structure, then filled through P_THEM_CHON. Its so_id
            // and so_hieu columns drive every loop below.
            DataTable pdt_DL = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref pdt_DL, gr_lke);
            string b_ten_may_in = so_in.Value.ToString();
            // The message does not end the method. With no rows each loop runs zero times, and the
            // merge step at the end still runs with an empty file list.
            if (pdt_DL.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // Units 300 (template 0) and 500 (template 1) switch to the one-bill-per-report branch
            // below through b_bill_A5_ttiep.
            if (pse.ma_dvi == "300" & mau_in.SelectedIndex == 0)
                b_bill_A5_ttiep = "C";
            if (pse.ma_dvi == "500" & mau_in.SelectedIndex == 1)
                b_bill_A5_ttiep = "C";
            // & binds tighter than ||, so this reads as "not 490, 740, 741 or 300" or "A5 flag
            // set". For example, 490 is set to "C" above and takes this branch. 300 with template
            // 0 takes it too, 300 with another template takes the four-up branch, and 740 and 741
            // fall to the two-up branch.
            if (pse.ma_dvi != "490" & pse.ma_dvi != "740" & pse.ma_dvi != "741" & pse.ma_dvi != "300" || b_bill_A5_ttiep == "C")
            {
                for (int i = 0; i < pdt_DL.Rows.Count; i++)
                {
                    try
                    {
                        string b_so_id = pdt_DL.Rows[i]["so_id"].ToString();
                        string ten_file = pdt_DL.Rows[i]["so_hieu"].ToString();
                        object[] pas2A;
                        pas2A = new object[] { b_so_id };
                        string ma_sql = "CPN_PHIEU_THU";
                        // One receipt row per bill. The table is renamed "TSO", the name given to
                        // the receipt table in every report data set built in this file.
                        pdt = Cthuvien.dbsql.Fdt_LKE(pas2A, ma_sql);
                        pdt.TableName = "TSO";
                        if (pse.ma_dvi == "682" || pse.ma_dvi == "694")
                        {
                            // Only units 682 and 694 replace tien_chu with the result of Fs_SO_CHU
                            // over its current value.
                            pdt.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", pdt.Rows[0]["tien_chu"].ToString(), "đồng");
                        }
                        DataSet pds1 = new DataSet();
                        // The invoice data is keyed by the grid's active row, not by the loop row.
                        // It is added before TSO, so TSO is no longer Tables[0] for this unit and
                        // template. A failure here only leaves the table out.
                        if (pse.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                        {
                            try
                            {
                                string gp_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                object[] pas2B;
                                pas2B = new object[] { gp_so_id }; DataTable pdtg = Cthuvien.dbsql.Fdt_LKE(pas2B, "CPN_INVOICE");
                                if (pdtg.Rows.Count > 0)
                                {
                                    pds1.Tables.Add(pdtg.Copy());
                                }
                            }
                            catch { }
                        }
                        // For unit 450 the CPN_SK_XEM table is also added ahead of TSO.
                        if (pse.ma_dvi == "450")
                        {
                            object[] pas3xem;
                            pas3xem = new object[] { b_so_id };
                            DataTable pdt_xem = Cthuvien.dbsql.Fdt_LKE(pas3xem, "CPN_SK_XEM");
                            pds1.Tables.Add(pdt_xem.Copy());
                        }
                        pds1.Tables.Add(pdt.Copy());
                        string b_ten_bc = "phieu_thu";
                        // The report name comes from the PBP_KIEU_BC setting for "PHIEU_THU". Any
                        // failure, including an empty result, keeps "phieu_thu".
                        try
                        {
                            DataTable dt_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            b_ten_bc = dt_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        // For these units a template index other than 0 is appended to the name.
                        // For example, index 2 with the default name gives "phieu_thu_2".
                        if (pse.ma_dvi == "101" || pse.ma_dvi == "210" || pse.ma_dvi == "540" || pse.ma_dvi == "682" || pse.ma_dvi == "500" || pse.ma_dvi == "181" || pse.ma_dvi=="182" || pse.ma_dvi == "180" || pse.ma_dvi == "183" || pse.ma_dvi == "184"
                            || pse.ma_dvi == "141" || pse.ma_dvi == "142" || pse.ma_dvi == "480" || pse.ma_dvi == "680" || pse.ma_dvi == "694")
                        {
                            string maubill = mau_in.SelectedIndex.ToString();
                            if (maubill != "0")
                            {
                                b_ten_bc = b_ten_bc + "_" + maubill;
                            }
                        }
                        // Units 250 to 255 always use this report and ignore both the setting and
                        // the template index.
                        if (pse.ma_dvi=="250" || pse.ma_dvi=="251" || pse.ma_dvi=="252" || pse.ma_dvi=="253" || pse.ma_dvi=="254" || pse.ma_dvi == "255")
                        {
                            b_ten_bc = "phieu_thu_250_1";
                        }

                        if (b_kieu == "xem")
                        {
                            BC_KT frm = new BC_KT(pds1, b_ten_bc + ".rpt", "");
                            frm.Show();
                        }
                        else
                        {
                            // Unit 210 counts CPN_SK_XEM rows for the active grid row and adds the
                            // count as a so_kien column. Here Tables[0] is the TSO copy because
                            // unit 210 adds no table before it. Errors in this block are
                            // swallowed.
                            if (pse.ma_dvi== "210")
                            {
                                try
                                {
                                    string gp_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                    object[] pas3xem;
                                    pas3xem = new object[] { gp_so_id };
                                    DataTable pdt_xem = Cthuvien.dbsql.Fdt_LKE(pas3xem, "CPN_SK_XEM");
                                    if (pdt_xem.Rows.Count > 0)
                                    {
                                        // add column so kien
                                        pds1.Tables[0].Columns.Add("so_kien");
                                        pds1.Tables[0].Rows[0]["so_kien"] = pdt_xem.Rows.Count;
                                        BC_KT_printname frm1 = new BC_KT_printname(pds1, b_ten_bc + ".rpt", b_ten_may_in, Printer);
                                    }
                                    else
                                    {
                                        // The comparison is case-sensitive, so it matches only a
                                        // setting that returns exactly "PHIEU_THU_210_1". No
                                        // report object is created on this path.
                                        if (b_ten_bc == "PHIEU_THU_210_1")
                                        {
                                            // add column so kien
                                            pds1.Tables[0].Columns.Add("so_kien");
                                            pds1.Tables[0].Rows[0]["so_kien"] = "";
                                        }
                                    }
                                }
                                catch
                                { }
                            }
                            else
                            {
                                // bill gop pdf
                                if (b_bill_ghep == "C" & b_kieu == "X")
                                {
                                    // The path is collected for the merge step at the end. It is
                                    // built from the same report name and so_hieu that are passed
                                    // to BC_KT_PDF.
                                    filepath.Add("C:\\PDF\\" + b_ten_bc + "_" + ten_file + ".pdf");
                                    BC_KT_PDF frm1 = new BC_KT_PDF(pds1, b_ten_bc + ".rpt", "1000", Printer, ten_file);
                                }
                                else
                                {
                                    BC_KT_printname frm1 = new BC_KT_printname(pds1, b_ten_bc + ".rpt", b_ten_may_in, Printer);

                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            else if (pse.ma_dvi == "300")
            {
                // Four-up layout: row i and up to three following rows are fetched with
                // CPN_PHIEU_THU_300. Their columns get suffixes _1, _2 and _3 and are joined onto
                // pdt through P_THEM_COL.
                for (int i = 0; i < pdt_DL.Rows.Count; i++)
                {
                    try
                    {

                        string b_so_id = pdt_DL.Rows[i]["so_id"].ToString();
                        object[] pas2A;
                        pas2A = new object[] { b_so_id };

                        pdt = Cthuvien.dbsql.Fdt_LKE(pas2A, "CPN_PHIEU_THU_300");
                        // them cot de gan cac so_id tiep theo
                        if (i + 1 < pdt_DL.Rows.Count)
                        {
                            string b_so_id_i_1 = pdt_DL.Rows[i + 1]["so_id"].ToString();
                            object[] pas2A_i_1;
                            pas2A_i_1 = new object[] { b_so_id_i_1 };

                            pdt1 = Cthuvien.dbsql.Fdt_LKE(pas2A_i_1, "CPN_PHIEU_THU_300");
                            for (int j = 0; j < pdt1.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref pdt1, pdt1.Columns[j].ColumnName.ToString(), pdt1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            Cthuvien.bang.P_THEM_COL(ref pdt, pdt1, 0);
                        }
                        if (i + 2 < pdt_DL.Rows.Count)
                        {
                            string b_so_id_i_2 = pdt_DL.Rows[i + 2]["so_id"].ToString();
                            object[] pas2A_i_2 = new object[] { b_so_id_i_2 };

                            pdt2 = Cthuvien.dbsql.Fdt_LKE(pas2A_i_2, "CPN_PHIEU_THU_300");
                            for (int j = 0; j < pdt2.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref pdt2, pdt2.Columns[j].ColumnName.ToString(), pdt2.Columns[j].ColumnName.ToString() + "_2");
                            }
                            Cthuvien.bang.P_THEM_COL(ref pdt, pdt2, 0);
                        }
                        if (i + 3 < pdt_DL.Rows.Count)
                        {
                            string b_so_id_i_3 = pdt_DL.Rows[i + 3]["so_id"].ToString();
                            object[] pas2A_i_3 = new object[] { b_so_id_i_3 };

                            pdt3 = Cthuvien.dbsql.Fdt_LKE(pas2A_i_3, "CPN_PHIEU_THU_300");
                            for (int j = 0; j < pdt3.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref pdt3, pdt3.Columns[j].ColumnName.ToString(), pdt3.Columns[j].ColumnName.ToString() + "_3");
                            }
                            Cthuvien.bang.P_THEM_COL(ref pdt, pdt3, 0);
                        }
                        // Together with the loop's i++ this advances by four. For example, with 6
                        // rows the first pass covers rows 0 to 3 and the second covers rows 4 and
                        // 5. If an exception occurs before this line, i is not advanced, so the
                        // next pass starts at the following row.
                        i += 3;
                        pdt.TableName = "TSO";
                        DataSet pds1 = new DataSet();
                        pds1.Tables.Add(pdt.Copy());
                        string b_ten_bc = "phieu_thu_490";
                        switch (pse.ma_dvi)
                        {
                            case "490":
                                b_ten_bc = "phieu_thu_490";
                                break;
                            case "740":
                                b_ten_bc = "phieu_thu_740";
                                break;
                            case "741":
                                b_ten_bc = "phieu_thu_741";
                                break;
                            case "300":
                                b_ten_bc = "phieu_thu_300_2";
                                break;
                        }
                        // A successful PBP_KIEU_BC lookup for "PHIEU_THU_2" overrides the name
                        // chosen by the switch.
                        try
                        {
                            DataTable dt_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            b_ten_bc = dt_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        if (b_kieu == "xem")
                        {
                            BC_KT frm = new BC_KT(pds1, b_ten_bc + ".rpt", "");
                            frm.Show();
                        }
                        else
                        {
                            BC_KT frm1 = new BC_KT(pds1, b_ten_bc + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            else
            {
                // Two-up layout: each report joins row i with row i+1, whose columns are suffixed
                // _1. The loop advances by two.
                for (int i = 0; i < pdt_DL.Rows.Count; i++)
                {
                    try
                    {
                        string b_so_id = pdt_DL.Rows[i]["so_id"].ToString();
                        object[] pas2A;
                        pas2A = new object[] { b_so_id };

                        pdt = Cthuvien.dbsql.Fdt_LKE(pas2A, "CPN_PHIEU_THU");
                        // Example with 5 rows: the reports hold rows 0 and 1, rows 2 and 3, then
                        // row 4 paired with itself, because the else branch reloads the same so_id
                        // when there is no next row.
                        if (i + 1 < pdt_DL.Rows.Count)
                        {
                            string b_so_id_i_1 = pdt_DL.Rows[i + 1]["so_id"].ToString();
                            object[] pas2A_i_1;
                            pas2A_i_1 = new object[] { b_so_id_i_1 };

                            pdt1 = Cthuvien.dbsql.Fdt_LKE(pas2A_i_1, "CPN_PHIEU_THU");
                            // The rename loop is bounded by pdt's column count. It relies on pdt1
                            // having the same columns, since both come from the same CPN_PHIEU_THU
                            // query.
                            for (int j = 0; j < pdt.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref pdt1, pdt1.Columns[j].ColumnName.ToString(), pdt1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i++;
                            Cthuvien.bang.P_THEM_COL(ref pdt, pdt1, 0);
                        }
                        else
                        {
                            string b_so_id_i_1 = pdt_DL.Rows[i]["so_id"].ToString();
                            object[] pas2A_i_1;
                            pas2A_i_1 = new object[] { b_so_id_i_1 };

                            pdt1 = Cthuvien.dbsql.Fdt_LKE(pas2A_i_1, "CPN_PHIEU_THU");
                            for (int j = 0; j < pdt.Columns.Count; j++)
                            {
                                Cthuvien.bang.P_DOI_TENCOL(ref pdt1, pdt1.Columns[j].ColumnName.ToString(), pdt1.Columns[j].ColumnName.ToString() + "_1");
                            }
                            i++;
                            Cthuvien.bang.P_THEM_COL(ref pdt, pdt1, 0);
                        }
                        pdt.TableName = "TSO";
                        DataSet pds1 = new DataSet();
                        pds1.Tables.Add(pdt.Copy());
                        string b_ten_bc = "phieu_thu_490";
                        switch (pse.ma_dvi)
                        {
                            case "490":
                                b_ten_bc = "phieu_thu_490";
                                break;
                            case "740":
                                b_ten_bc = "phieu_thu_740";
                                break;
                            case "741":
                                b_ten_bc = "phieu_thu_741";
                                break;
                        }
                        try
                        {
                            DataTable dt_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            b_ten_bc = dt_bc.Rows[0]["ten_bc"].ToString();
                        }
                        catch { }
                        if (b_kieu == "xem")
                        {
                            BC_KT frm = new BC_KT(pds1, b_ten_bc + ".rpt", "");
                            frm.Show();
                        }
                        else
                        {
                            BC_KT frm1 = new BC_KT(pds1, b_ten_bc + ".rpt", "1");
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            // bill A5 ttiep 490
            if (b_bill_ghep == "C" & b_kieu == "X")
            {
                // The A4 and A5 flags are set for different unit codes. For the four units that
                // btn_in_Click routes here, exactly one merge runs, and both write to the same
                // bill_ghep.pdf. Process.Start then opens the merged file with the shell's default
                // handler.
                if (b_bill_A4 == "C")
                {
                    Cthuvien.lenh.ghep_PDF(filepath, "C:\\PDF\\bill_ghep.pdf", "A4");
                }
                if (b_bill_A5_ttiep == "C")
                {
                    Cthuvien.lenh.ghep_PDF(filepath, "C:\\PDF\\bill_ghep.pdf", "A5");
                }
                if (b_kieu == "X")
                    Process.Start("C:\\PDF\\bill_ghep.pdf");
                else
                    {
                    if (pse.ma_dvi == "490")
                    {
                        Cthuvien.lenh.PrintA5("C:\\PDF\\bill_ghep.pdf", Printer);
                    }
                    else
                    {
                        Cthuvien.lenh.PrintPDF("C:\\PDF\\bill_ghep.pdf", Printer);
                    }
                }
                    
            }
        }
        /// <summary>
        /// Prints or previews the chosen grid rows two bills per report, the same way as the last
        /// branch of bill_a5_ttiep. It always shows the print dialog first, and rows after an odd
        /// count are paired with themselves.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            Cthuvien.se.se_nsd pse = Cthuvien.se.Fse_KTRA();
            DataSet pds = new DataSet();

            DataTable pdt = new DataTable();
            DataTable pdt1 = new DataTable();
            DataTable pdt2 = new DataTable();
            string Printer = "";

            printDialog1.Document = printDocument1;
            System.Windows.Forms.DialogResult result = printDialog1.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                Printer = printDocument1.PrinterSettings.PrinterName;
            }
            DataTable pdt_DL = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref pdt_DL, gr_lke);
            string b_ten_may_in = so_in.Value.ToString();
            if (pdt_DL.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            for (int i = 0; i < pdt_DL.Rows.Count; i++)
            {
                try
                {
                    string b_so_id = pdt_DL.Rows[i]["so_id"].ToString();
                    object[] pas2A;
                    pas2A = new object[] { b_so_id };
                    pdt = Cthuvien.dbsql.Fdt_LKE(pas2A, "CPN_PHIEU_THU");
                    // The same pairing as bill_a5_ttiep: the second bill's columns get a _1 suffix
                    // and the extra i++ makes the loop step by two.
                    if (i + 1 < pdt_DL.Rows.Count)
                    {
                        string b_so_id_i_1 = pdt_DL.Rows[i + 1]["so_id"].ToString();
                        object[] pas2A_i_1;
                        pas2A_i_1 = new object[] { b_so_id_i_1 };

                        pdt1 = Cthuvien.dbsql.Fdt_LKE(pas2A_i_1, "CPN_PHIEU_THU");
                        for (int j = 0; j < pdt.Columns.Count; j++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref pdt1, pdt1.Columns[j].ColumnName.ToString(), pdt1.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i++;
                        Cthuvien.bang.P_THEM_COL(ref pdt, pdt1, 0);
                    }
                    else
                    {
                        string b_so_id_i_1 = pdt_DL.Rows[i]["so_id"].ToString();
                        object[] pas2A_i_1;
                        pas2A_i_1 = new object[] { b_so_id_i_1 };

                        pdt1 = Cthuvien.dbsql.Fdt_LKE(pas2A_i_1, "CPN_PHIEU_THU");
                        for (int j = 0; j < pdt.Columns.Count; j++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref pdt1, pdt1.Columns[j].ColumnName.ToString(), pdt1.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i++;
                        Cthuvien.bang.P_THEM_COL(ref pdt, pdt1, 0);
                    }
                    pdt.TableName = "TSO";
                    DataSet pds1 = new DataSet();
                    pds1.Tables.Add(pdt.Copy());
                    string b_ten_bc = "phieu_thu_490";
                    switch (pse.ma_dvi)
                    {
                        case "490":
                            b_ten_bc = "phieu_thu_490";
                            break;
                        case "740":
                            b_ten_bc = "phieu_thu_740";
                            break;
                        case "741":
                            b_ten_bc = "phieu_thu_741";
                            break;
                    }
                    // A readable PBP_KIEU_BC setting for "PHIEU_THU_2" replaces the unit-based
                    // name. On failure the name stays as chosen by the switch.
                    try
                    {
                        DataTable dt_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        b_ten_bc = dt_bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    if (b_kieu == "xem")
                    {
                        BC_KT frm = new BC_KT(pds1, b_ten_bc + ".rpt", "");
                        frm.Show();
                    }
                    else
                    {
                        BC_KT frm1 = new BC_KT(pds1, b_ten_bc + ".rpt", "1");
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// Builds a receipt report for the single row returned by the one-argument Fi_TIM_ROW. A
        /// negative index only shows a message. "xem" previews the report, and any other value
        /// hands it to BC_KT with mode "3".
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable pdt = new DataTable();
            DataTable pdt1 = new DataTable();
            DataTable pdt2 = new DataTable();
            DataSet pds = new DataSet();
            string Printer = "";
            Cthuvien.se.se_nsd pse = Cthuvien.se.Fse_KTRA();
            int i;
            i = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            if (i < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                string b_so_id = gr_lke.Rows[i].Cells["so_id"].Value.ToString();
                object[] pas2A;
                pas2A = new object[] { b_so_id };
                string ma_sql = "CPN_PHIEU_THU";
                // Unit 300 uses its own receipt query, matching the phieu_thu_300_2 report forced
                // below.
                if (pse.ma_dvi == "300")
                    ma_sql = "CPN_PHIEU_THU_300";
                pdt = Cthuvien.dbsql.Fdt_LKE(pas2A, ma_sql);
                if (pse.ma_dvi == "682" || pse.ma_dvi == "694")
                {
                    pdt.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", pdt.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                pdt.TableName = "TSO";

                pds.Tables.Add(pdt.Copy());
                // The naming rules run in order, so later rules win. The setting replaces
                // "phieu_thu", units 250 to 255 and 300 then override it, and unit 680 appends a
                // template index other than 0 to the name it has so far.
                string b_ten_bc = "phieu_thu";
                try
                {
                    DataTable dt_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    b_ten_bc = dt_bc.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                if (pse.ma_dvi == "250" || pse.ma_dvi == "251" || pse.ma_dvi == "252" || pse.ma_dvi == "253" || pse.ma_dvi == "254" || pse.ma_dvi == "255")
                {
                    b_ten_bc = "phieu_thu_250_1";
                }
                if (pse.ma_dvi == "300")
                {
                    b_ten_bc = "phieu_thu_300_2";
                }
                if (pse.ma_dvi == "680")
                {
                    string maubill = mau_in.SelectedIndex.ToString();
                    if (maubill != "0")
                    {
                        b_ten_bc = b_ten_bc + "_" + maubill;
                    }
                }
                if (b_kieu == "xem")
                {
                    BC_KT frm = new BC_KT(pds, b_ten_bc + ".rpt", "");
                    frm.Show();
                }
                else
                {
                    BC_KT frm1 = new BC_KT(pds, b_ten_bc + ".rpt", "3");
                }
            }
        }
        /// <summary>
        /// Allows multi-cell operations on the grid and formats dthu with thousands separators and
        /// up to four decimals. Because every placeholder is #, a zero value displays as an empty
        /// string.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Cthuvien.se.se_nsd pse = Cthuvien.se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = "###,###,###.####";
        }
        /// <summary>
        /// Spreads extra width b_dai across the grid columns in ninths and moves the check editors
        /// to the right of each widened column by the same amount. Example: b_dai 905 gives b_dai1
        /// = round(100.56) = 101. Seven ninths (707) go to ma_kh, phong or dchi, dchi twice,
        /// kluong, vung_sau and kluong_qd, and the remaining 198 go to ghi_chu.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            // Math.Round here uses banker's rounding on midpoints, and the result is parsed back
            // to an int.
            int b_dai1 = Int32.Parse(System.Math.Round(b_dai / 9, 0).ToString());

            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width + b_dai1;
            P_OFFSET(b_dai1, 2);

            // When phong is hidden, its share goes to dchi, so dchi gets three ninths in total.
            // The offset after it is still applied from position 3 either way.
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width + b_dai1;
                P_OFFSET(b_dai1, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + b_dai1;
                P_OFFSET(b_dai1, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + 2 * b_dai1;
            P_OFFSET(2 * b_dai1, 5);

            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width + b_dai1;
            P_OFFSET(b_dai1, 7);

            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width = gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width + b_dai1;
            P_OFFSET(b_dai1, 8);

            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width + b_dai1;
            P_OFFSET(b_dai1, 14);

            // b_dai must be a whole number, because its string form is parsed as Int32. A
            // fractional value makes this parse throw. The remainder absorbs the rounding error,
            // so the column widths sum exactly to b_dai.
            int b_dai2 = Int32.Parse(b_dai.ToString()) - b_dai1 * 7;
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + b_dai2;
            P_OFFSET(b_dai2, 12);
        }
        /// <summary>
        /// Moves right by b_dai every UltraCheckEditor on the form whose Text parses as an integer
        /// greater than b_vtri. The Text number acts as the editor's column position. Editors with
        /// non-numeric text are left in place.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (Control pctr in this.Controls)
            {
                if (pctr is UltraCheckEditor)
                {
                    try
                    {
                        int dd = Int32.Parse(pctr.Text);
                        if (dd > b_vtri)
                        {
                            pctr.Left = pctr.Left + b_dai;
                        }
                    }
                    catch (Exception ex)
                    { }
                }
            }
        }
        /// <summary>
        /// Mirror of P_OFFSET that moves the same editors left by b_dai. Calling it with the same
        /// arguments undoes a P_OFFSET call.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control pctr in this.Controls)
            {
                if (pctr is UltraCheckEditor)
                {
                    try
                    {
                        int dd = Int32.Parse(pctr.Text);
                        if (dd > b_vtri)
                        {
                            pctr.Left = pctr.Left - b_dai;
                        }
                    }
                    catch (Exception ex)
                    { }
                }
            }
        }
        // CHON COT
        private void ttoan_CheckedChanged(object sender, EventArgs e)
        {
            // Each handler below forwards a check editor and gr_lke to chon_cot when that editor's
            // checked state changes.
            chon_cot(pt_tt, gr_lke);
        }
        private void huyen_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(huyen, gr_lke);
        }
        private void ghi_chu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ghi_chu, gr_lke);
        }
        private void pt_tt_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }
        // END CHON COT
    }
}
