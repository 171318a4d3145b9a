/*
 * Handles the Enter key in the so_hieu box and builds reports from the rows selected in the gr_lke
 * grid. so_hieu_KeyDown refreshes the grid through several form helpers, finds the row whose
 * so_hieu matches the typed code, and then either returns focus to the box or opens that grid cell
 * for editing. btn_in_Click sends every unit code except 130 to bill_a5_ttiep("X"), and 130 to
 * bill_a5("xem"). bill_a5_ttiep picks one of three report layouts from the ma_dvi of se.Fse_KTRA()
 * and the mau_in index: one record per report, two side by side, or up to four side by side. Each
 * record is loaded through dbsql.Fdt_LKE and put into a table named TSO. Some unit codes also
 * collect per-row PDF files and merge them into one file under C:\PDF at the end.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using Newtonsoft.Json;

using System.Data.OracleClient;
using System.Drawing.Imaging;
using Cthuvien;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace QuameFen.Forms.GD
{
    // ReSharper disable once InconsistentNaming
    public partial class giao_dich_ad_moi : Cthuvien.fnhap
    {
        #region su_kien
        /// <summary>
        /// Runs on every key press in so_hieu. Only Return changes the grid. Any other key just
        /// clears b_so_hieu_enter, and then the chk_ngay visibility check at the end runs either
        /// way.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            // b_nhan.ma_dvi is the unit code. It decides below whether the cursor goes back to
            // so_hieu or into the grid cell.
            se.se_nsd b_nhan = se.Fse_KTRA();


            if (e.KeyCode == Keys.Return)
            {
                if ((so_hieu.Text.Trim()) != "")
                {
                    // The helpers run in this order: gr_sua, then CT_TREO, then the column locks.
                    // Only after that, and only when b_so_id_sdbs is "0", do ctu_moi and the
                    // ultraDataSource1 clear run. BILL_CT always runs last, before the row lookup.
                    gr_sua(gr_lke);

                    CT_TREO();
                    // p_phi, tong_cuoc and vat are set to NoEdit every time Enter is pressed with
                    // a code, so they stay read-only after the helpers above have run.
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
                    // When b_so_id_sdbs is "0", ctu_moi runs and ultraDataSource1 is emptied
                    // before BILL_CT. For any other value the existing rows are kept.
                    if (b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }
                    BILL_CT();

                    // The code is upper-cased before the lookup, so typing "ab12" finds a row
                    // stored as "AB12".
                    int m_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    try
                    {
                        // dthu is parsed before the unit check. An empty or non-numeric dthu
                        // throws into the catch below, even for the units listed next.
                        double b_dthu = double.Parse(gr_lke.Rows[m_row].Cells["dthu"].Value.ToString());
                        // For the listed unit codes, dthu is ignored once it has parsed. The box
                        // is cleared and the matched row's so_hieu cell is opened for editing.
                        if (b_nhan.ma_dvi == "650" || b_nhan.ma_dvi == "710" || b_nhan.ma_dvi == "720"
                            || b_nhan.ma_dvi == "630" || b_nhan.ma_dvi == "730" || b_nhan.ma_dvi == "740" || b_nhan.ma_dvi == "170"
                            || b_nhan.ma_dvi == "171" || b_nhan.ma_dvi == "172"
                            || b_nhan.ma_dvi == "680"
                            || b_nhan.ma_dvi == "681"
                            || b_nhan.ma_dvi == "682"
                            || b_nhan.ma_dvi == "683"
                            || b_nhan.ma_dvi == "684"
                            || b_nhan.ma_dvi == "685"
                            || b_nhan.ma_dvi == "686"
                            || b_nhan.ma_dvi == "687"
                            || b_nhan.ma_dvi == "688"
                            || b_nhan.ma_dvi == "689"
                            || b_nhan.ma_dvi == "690"
                            || b_nhan.ma_dvi == "691"
                            || b_nhan.ma_dvi == "760"
                            || b_nhan.ma_dvi == "180"
                            || b_nhan.ma_dvi == "181"
                            || b_nhan.ma_dvi == "182"
                            || b_nhan.ma_dvi == "183"
                            || b_nhan.ma_dvi == "184"
                            || b_nhan.ma_dvi == "110"
                            || b_nhan.ma_dvi == "120"
                            || b_nhan.ma_dvi == "150"
                            || b_nhan.ma_dvi == "190"
                            || b_nhan.ma_dvi == "641"
                            || b_nhan.ma_dvi == "280"
                            || b_nhan.ma_dvi == "300"
                            || b_nhan.ma_dvi == "260"
                            || b_nhan.ma_dvi == "310"
                            || b_nhan.ma_dvi == "320"
                            || b_nhan.ma_dvi == "330"
                            || b_nhan.ma_dvi == "350"
                            || b_nhan.ma_dvi == "642"
                            || b_nhan.ma_dvi == "380"
                            || b_nhan.ma_dvi == "390"
                            || b_nhan.ma_dvi == "400"
                            || b_nhan.ma_dvi == "290"
                            || b_nhan.ma_dvi == "420"
                            || b_nhan.ma_dvi == "430"
                            || b_nhan.ma_dvi == "440"
                            || b_nhan.ma_dvi == "460"
                            || b_nhan.ma_dvi == "500"
                            || b_nhan.ma_dvi == "220"
                            || b_nhan.ma_dvi == "340"
                            || b_nhan.ma_dvi == "660"
                            || b_nhan.ma_dvi == "550"
                            || b_nhan.ma_dvi == "510"
                            || b_nhan.ma_dvi == "580"
                            || b_nhan.ma_dvi == "240"
                            || b_nhan.ma_dvi == "590"
                            || b_nhan.ma_dvi == "570"
                            || b_nhan.ma_dvi == "820"
                            )
                        {
                            so_hieu.Text = "";
                            gr_lke.Rows[m_row].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            // For other units, a positive dthu (for example 150000) sends the user
                            // back to an empty so_hieu box with the flag set to "1". A dthu of 0
                            // or below opens the row's so_hieu cell instead.
                            if (b_dthu > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[m_row].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            }
                        }
                    }
                    catch
                    {
                        // Reached when the lookup index, the cell value or the parse throws. The
                        // code first tries to open the cell; if that also throws, it falls back to
                        // clearing the box and setting the flag to "1".
                        try
                        {
                            gr_lke.Rows[m_row].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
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
                    // An empty or whitespace-only code only refocuses the box and sets the flag to
                    // "1". The grid is not touched.
                    so_hieu.Focus();
                    b_so_hieu_enter = "1";
                }//if ((so_hieu.Text.Trim()) != "")
            }//if (e.KeyCode == Keys.Return)
            else
            {
                b_so_hieu_enter = "0";
            }



            // Runs for every key, not just Return. chk_ngay is shown only when b_so_id_sdbs is not
            // "0" and lenh.FQL_HOI_Q("CPN", "NBO", "Q") returns "C"; in every other case it is
            // hidden.
            if (b_so_id_sdbs != "0")
            {
               if(lenh.FQL_HOI_Q("CPN", "NBO", "Q")=="C")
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
        }//so_hieu_KeyDown


        /// <summary>
        /// Every unit code except 130 ends in bill_a5_ttiep("X"), including codes outside the first
        /// list. Unit 130 gets bill_a5("xem"), which builds a single report from one grid row.
        /// </summary>
        private void btn_in_Click(object sender, EventArgs e)
        {
            se.se_nsd b_nhan = se.Fse_KTRA();
            if (b_nhan.ma_dvi == "141" || b_nhan.ma_dvi == "181" || b_nhan.ma_dvi == "260" || b_nhan.ma_dvi == "490" || b_nhan.ma_dvi == "710" || b_nhan.ma_dvi == "700"
                )
            {

                bill_a5_ttiep("X");
            }
            else
                if (b_nhan.ma_dvi == "130")
            {
                bill_a5("xem");
            }
            else
            {
                bill_a5_ttiep("X");
            }
        }
        #endregion

        #region ham_rieng
        /// <summary>
        /// b_kieu "xem" shows each report in a BC_KT window. "X" skips the printer dialog and lets
        /// the PDF path run. Any other value asks for a printer first. Rows come from the ticks in
        /// gr_lke, not from so_hieu.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)

        {
            se.se_nsd b_nhan = se.Fse_KTRA();

            DataSet ds = new DataSet();
            DataTable m_CT = new DataTable();
            DataTable m_CT1 = new DataTable();
            DataTable m_CT2 = new DataTable();
            DataTable m_CT3 = new DataTable();
            DataTable m_CT4 = new DataTable();
            DataTable m_CT5 = new DataTable();
            // Three "C"/"K" switches. xa4 enables the per-row PDF path and the final merge, xa5
            // chooses an A4 merge, and xa6 chooses an A5 merge and also forces the
            // one-record-per-report layout.
            string xa4 = "K"; string xa5 = "K"; string xa6 = "K";
            if (b_nhan.ma_dvi == "141" || b_nhan.ma_dvi == "148" || b_nhan.ma_dvi == "181" || b_nhan.ma_dvi == "180" || b_nhan.ma_dvi == "182" || b_nhan.ma_dvi == "183" || b_nhan.ma_dvi == "184")
            {
                xa4 = "C";
                xa5 = "C";
            }
            if (b_nhan.ma_dvi == "260" || b_nhan.ma_dvi == "490" || b_nhan.ma_dvi == "830")
            {
                xa4 = "C";
                xa6 = "C";
            }

            // This step overwrites any xa4 value set by the unit checks above. From here xa4
            // depends only on b_kieu, except for 700, 710 and 948, which the next checks set back
            // to "K".
            if (b_kieu == "X" || b_kieu == "xem")
            {
                xa4 = "C";
            }
            else
            {
                xa4 = "K";
            }

            // For 700 and 710, the first mau_in entry (index 0) leaves xa6 at "K", which leads to
            // the two-per-report layout. Any other entry sets xa6 to "C", which leads to the
            // one-per-report layout.
            if (((b_nhan.ma_dvi == "700") || (b_nhan.ma_dvi == "710")) & (mau_in.SelectedIndex == 0))
            {
                xa4 = "K"; xa6 = "K";
            }
            else if (((b_nhan.ma_dvi == "700") || (b_nhan.ma_dvi == "710")) & (mau_in.SelectedIndex != 0))
            {
                xa4 = "K"; xa6 = "C";
            }



            // Unit 948 follows the same mau_in rule as 700 and 710.
            if ((b_nhan.ma_dvi == "948") & (mau_in.SelectedIndex == 0))
            {
                xa4 = "K"; xa6 = "K";
            }
            else if ((b_nhan.ma_dvi == "948") & (mau_in.SelectedIndex != 0))
            {
                xa4 = "K"; xa6 = "C";
            }
            // Collects the PDF paths written in the one-per-report loop. Only that loop adds
            // paths, and the merge at the end reads this list.
            List<string> q_DSDF = new List<string>();

            string q_mayIn = "";
            // With "X" or a cancelled dialog, q_mayIn stays empty when it is passed to the report
            // classes.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    q_mayIn = printDocument1.PrinterSettings.PrinterName;
                }
            }

            // The HHmmss time (for example "143005") keeps this run's merged file name and the
            // _ghep folder apart from earlier runs.
            string ngayhientai = System.DateTime.Now.ToString("HHmmss");


            // Builds an empty table with the grid's columns, then fills it with the ticked rows.
            // Its row order decides how records are paired or grouped below.
            DataTable m_CT_chon = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref m_CT_chon, gr_lke);
            string q_slBill = so_in.Value.ToString();
            // With no ticked rows only the message appears. Execution continues, the loops run
            // zero times, and the merge block can still run.
            if (m_CT_chon.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            // in bill
            if ((b_nhan.ma_dvi == "300") & (mau_in.SelectedIndex == 0)) xa6 = "C";
            // With the 300 line above, unit 300 gets xa6 "C" only at mau_in index 0, and unit 500
            // only at index 1. Both feed the layout choice on the next line.
            if ((b_nhan.ma_dvi == "500") & (mau_in.SelectedIndex == 1)) xa6 = "C";
            // Units not in this list always use the one-per-report loop. Listed units use it only
            // when xa6 is "C". So 490 always lands here, because it set xa6 earlier, and 300 lands
            // here at mau_in index 0.
            if ((b_nhan.ma_dvi != "490" && b_nhan.ma_dvi != "740" && b_nhan.ma_dvi != "741" && b_nhan.ma_dvi != "300" && b_nhan.ma_dvi != "780" && b_nhan.ma_dvi != "948" && b_nhan.ma_dvi !="700" && b_nhan.ma_dvi != "710") || xa6 == "C")
            {
                // One ReportDocument is created before the loop and passed by ref to every
                // BC_KT_PDF call, so all rows share it.
                CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                for (int k = 0; k < m_CT_chon.Rows.Count; k++)
                {
                    // Value is set to k before row k is processed. With 5 rows the bar reaches 4
                    // and is then hidden and reset after the loop.
                    progressBar1.Visible = true;
                    progressBar1.Maximum = m_CT_chon.Rows.Count;

                    progressBar1.Step = 1;
                    progressBar1.Value = k;
                    // Each row has its own try. A failing query or report is swallowed, and the
                    // loop moves on to the next row.
                    try
                    {
                        string m_idQL = m_CT_chon.Rows[k]["so_id"].ToString();
                        // so_hieu comes from the ticked grid row. It is used for the 948 barcode
                        // and in the PDF file names.
                        string sdbs_qhkho = m_CT_chon.Rows[k]["so_hieu"].ToString();

                        string[] pbien21 = { m_idQL };
                        m_CT = dbsql.Fdt_LKE(pbien21, "CPN_PHIEU_THU");
                        m_CT.TableName = "TSO";
                        if (b_nhan.ma_dvi == "682")
                        {
                            // Only for 682: the tien_chu value is replaced by chuyen.Fs_SO_CHU
                            // applied to it with "VND" and "đồng". The first returned row is
                            // assumed to exist.
                            m_CT.Rows[0]["tien_chu"] = (chuyen.Fs_SO_CHU("VND", m_CT.Rows[0]["tien_chu"].ToString(), "đồng"));
                        }
                        if (b_nhan.ma_dvi == "948")
                        {
                            string strEncoded = "";
                            // Only for 948: the barcode column is filled with GetCode128B of the
                            // row's so_hieu before the table is copied into ds2.
                            strEncoded = GetCode128B((string)sdbs_qhkho);
                            m_CT.Rows[0]["barcode"] = strEncoded;
                        }

                        DataSet ds2 = new DataSet();
                        // For 540 at mau_in index 1, the CPN_INVOICE rows are read for gr_lke's
                        // active row, not ticked row k. They are added only when there is at least
                        // one, and any error is ignored.
                        if (b_nhan.ma_dvi == "540" & mau_in.SelectedIndex == 1)
                        {
                            try
                            {
                                string m_ids = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                string[] pbiens = { m_ids };
                                DataTable m_ct_ss = dbsql.Fdt_LKE(pbiens, "CPN_INVOICE");
                                if (m_ct_ss.Rows.Count > 0)
                                {
                                    ds2.Tables.Add(m_ct_ss.Copy());
                                }
                            }
                            catch { }
                        }
                        // For 450, the CPN_SK_XEM rows for this row's so_id are added ahead of
                        // TSO, with no empty-result check.
                        if (b_nhan.ma_dvi == "450")
                        {
                            string[] pbiens = { m_idQL };
                            DataTable m_ct_ss = dbsql.Fdt_LKE(pbiens, "CPN_SK_XEM");
                            ds2.Tables.Add(m_ct_ss.Copy());
                        }
                        // TSO is added last. Later code that writes ds2.Tables[0] therefore
                        // targets TSO only when no earlier table was added.
                        ds2.Tables.Add(m_CT.Copy());


                        // The default name "phieu_thu" is used only when the PBP_KIEU_BC lookup
                        // for "PHIEU_THU" throws, for example when it returns no rows.
                        string m_ten_bc = "phieu_thu";
                        try
                        {
                            DataTable m_ctbc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                            m_ten_bc = m_ctbc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {

                        }

                        // For these units, a non-zero mau_in index is appended. For example, index
                        // 2 turns "phieu_thu" into "phieu_thu_2".
                        if ((b_nhan.ma_dvi == "101") || (b_nhan.ma_dvi == "210") || (b_nhan.ma_dvi == "540") || (b_nhan.ma_dvi == "682")
                            || (b_nhan.ma_dvi == "500")
                            || (b_nhan.ma_dvi == "181") || (b_nhan.ma_dvi == "182") || (b_nhan.ma_dvi == "180") || (b_nhan.ma_dvi == "183") || (b_nhan.ma_dvi == "184") || (b_nhan.ma_dvi == "141")
                             || (b_nhan.ma_dvi == "142") || (b_nhan.ma_dvi == "480") || (b_nhan.ma_dvi == "820") || (b_nhan.ma_dvi == "150")|| (b_nhan.ma_dvi == "560")|| (b_nhan.ma_dvi == "780")
                            )
                        {
                            string b_mau = mau_in.SelectedIndex.ToString();
                            
                            if (b_mau != "0")
                            {
                                
                                m_ten_bc = m_ten_bc + "_" + b_mau;
                            }
                        }
                        string[] pbien_td = { "phieu_thu" };
                        DataTable m_ctf = new DataTable();
                        m_ctf = dbsql.Fdt_LKE(pbien_td, "CPN_LOAI_TIEU_DE");
                        // This check is independent of the one above. When CPN_LOAI_TIEU_DE
                        // returns two or more rows, the index is appended again. Unit 540 at index
                        // 1 then ends with "phieu_thu_1_1".
                        if (m_ctf.Rows.Count> 1)
                        {
                            string b_mau = mau_in.SelectedIndex.ToString();
                            if (b_mau != "0")
                            {
                                m_ten_bc = m_ten_bc + "_" + b_mau;
                            }
                            
                        }
                        // Units 250 to 255 replace every name chosen above with "phieu_thu_250_1".
                        if (b_nhan.ma_dvi == "250" || b_nhan.ma_dvi == "251" || b_nhan.ma_dvi == "252" || b_nhan.ma_dvi == "253" || b_nhan.ma_dvi == "254" || b_nhan.ma_dvi == "255")
                        {
                            m_ten_bc = "phieu_thu_250_1";
                        }
                        
                            // "xem" opens one BC_KT window per ticked row, so a "xem" call never
                            // reaches the 210 or PDF branches.
                            if (b_kieu == "xem")
                            {
                                BC_KT frm = new BC_KT(ds2, m_ten_bc + ".rpt", "");
                                frm.Show();
                            }
                            else
                            {
                                // For 210, the so_kien column gets the CPN_SK_XEM row count for
                                // the active grid row, and only that case builds a
                                // BC_KT_printname. Any exception in this block is swallowed.
                                if (b_nhan.ma_dvi == "210")
                                {
                                    try
                                    {
                                        string m_ids = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                                        string[] pbiens = { m_ids };
                                        DataTable m_ct_ss = dbsql.Fdt_LKE(pbiens, "CPN_SK_XEM");
                                        if (m_ct_ss.Rows.Count > 0)
                                        {
                                            ds2.Tables[0].Columns.Add("so_kien");
                                            ds2.Tables[0].Rows[0]["so_kien"] = m_ct_ss.Rows.Count;
                                            BC_KT_printname frms = new BC_KT_printname(ds2, m_ten_bc + ".rpt", q_slBill, q_mayIn);
                                        }
                                        else
                                        {
                                            // This comparison is case-sensitive. It matches only
                                            // when the name came back from PBP_KIEU_BC exactly as
                                            // "PHIEU_THU_210_1". That case adds an empty so_kien
                                            // but builds no report.
                                            if (m_ten_bc == "PHIEU_THU_210_1")
                                            {

                                                ds2.Tables[0].Columns.Add("so_kien");
                                                ds2.Tables[0].Rows[0]["so_kien"] = "";
                                            }
                                        }
                                    }
                                    catch { }
                                }

                                else
                                {

                                    // Reaching this point requires b_kieu "X". xa4 is "C" for that
                                    // value unless the unit is 700, 710 or 948, so the else path
                                    // is taken mainly by those units or other b_kieu values.
                                    if ((xa4 == "C") && (b_kieu == "X"))
                                    {
                                        // These units record a path inside a folder named after
                                        // the run's time stamp, with "_ghep_" before so_hieu.
                                        // Other units record C:\PDF\<name>_<so_hieu>.pdf.
                                        if ((b_nhan.ma_dvi == "200") || (b_nhan.ma_dvi == "330") || (b_nhan.ma_dvi == "743") || (b_nhan.ma_dvi == "740") || (b_nhan.ma_dvi == "930") || (b_nhan.ma_dvi == "550")
                                            || (b_nhan.ma_dvi == "830")|| (b_nhan.ma_dvi == "831")
                                            )
                                            {
                                            q_DSDF.Add("C:\\PDF\\" + ngayhientai + "\\" + m_ten_bc + "_ghep_" + sdbs_qhkho + ".pdf");
                                        }
                                        else
                                        {
                                            q_DSDF.Add("C:\\PDF\\" + m_ten_bc + "_" + sdbs_qhkho + ".pdf");
                                        }

                                        // Uses the "_ghep" variant of the report, passing "1000",
                                        // the printer, so_hieu, the shared cryRpt and the time
                                        // stamp. The path added to q_DSDF is built separately
                                        // above.
                                        BC_KT_PDF rpt = new BC_KT_PDF(ds2, m_ten_bc + "_ghep.rpt", "1000", q_mayIn, sdbs_qhkho, ref cryRpt, ngayhientai);


                                    }
                                    else
                                    {
                                        // không ghép
                                        BC_KT_printname frm = new BC_KT_printname(ds2, m_ten_bc + ".rpt", q_slBill, q_mayIn);
                                    }



                                }
                            }
                        }


                    catch (Exception ex)
                    {
                    }

                }
                progressBar1.Visible = false;
                progressBar1.Value = 0;

            }
            else if (b_nhan.ma_dvi == "300")
            {
                // Unit 300 at a non-zero mau_in index. Up to four consecutive ticked rows go into
                // one record, and the extra copies get column suffixes _1, _2 and _3.
                int k = 0;
                while (k < m_CT_chon.Rows.Count)
                {
                    try
                    {
                        string m_idQL = m_CT_chon.Rows[k]["so_id"].ToString();
                        string[] pbien21 = { m_idQL };
                        m_CT = dbsql.Fdt_LKE(pbien21, "CPN_PHIEU_THU_300");

                        // Each next row is loaded only if it exists. With 6 ticked rows, the first
                        // pass joins rows 0 to 3 and the second pass joins rows 4 and 5 without a
                        // _2 or _3 block.
                        if (k + 1 < m_CT_chon.Rows.Count)
                        {
                            string m_idQL1 = m_CT_chon.Rows[k + 1]["so_id"].ToString();
                            string[] pbiens1 = { m_idQL1 };
                            m_CT1 = dbsql.Fdt_LKE(pbiens1, "CPN_PHIEU_THU_300");
                            for (int i = 0; i < m_CT1.Columns.Count; i++)
                            {
                                bang.P_DOI_TENCOL(ref m_CT1, m_CT1.Columns[i].ColumnName.ToString(),
                                m_CT1.Columns[i].ColumnName.ToString() + "_1");
                            }
                            bang.P_THEM_COL(ref m_CT, m_CT1, 0);
                        }
                        if (k + 2 < m_CT_chon.Rows.Count)
                        {
                            string m_idQL1 = m_CT_chon.Rows[k + 2]["so_id"].ToString();
                            string[] pbiens1 = { m_idQL1 };
                            m_CT2 = dbsql.Fdt_LKE(pbiens1, "CPN_PHIEU_THU_300");
                            for (int i = 0; i < m_CT2.Columns.Count; i++)
                            {
                                bang.P_DOI_TENCOL(ref m_CT2, m_CT2.Columns[i].ColumnName.ToString(),
                                m_CT2.Columns[i].ColumnName.ToString() + "_2");
                            }
                            bang.P_THEM_COL(ref m_CT, m_CT2, 0);
                        }
                        if (k + 3 < m_CT_chon.Rows.Count)
                        {
                            string m_idQL1 = m_CT_chon.Rows[k + 3]["so_id"].ToString();
                            string[] pbiens1 = { m_idQL1 };
                            m_CT3 = dbsql.Fdt_LKE(pbiens1, "CPN_PHIEU_THU_300");
                            for (int i = 0; i < m_CT3.Columns.Count; i++)
                            {
                                bang.P_DOI_TENCOL(ref m_CT3, m_CT3.Columns[i].ColumnName.ToString(),
                                m_CT3.Columns[i].ColumnName.ToString() + "_3");
                            }
                            bang.P_THEM_COL(ref m_CT, m_CT3, 0);
                        }
                        // Together with the k++ at the end of the loop, k moves by four. If
                        // anything throws before this line, k moves by only one and the next pass
                        // starts at the following row.
                        k = k + 3;
                        m_CT.TableName = "TSO";
                        DataSet ds2 = new DataSet();
                        ds2.Tables.Add(m_CT.Copy());
                        string m_ten_bc = "phieu_thu_490";
                        if (b_nhan.ma_dvi == "490")
                        {
                            m_ten_bc = "phieu_thu_490";
                        }
                        if (b_nhan.ma_dvi == "740")
                        {
                            m_ten_bc = "phieu_thu_740";
                        }
                        if (b_nhan.ma_dvi == "741")
                        {
                            m_ten_bc = "phieu_thu_741";
                        }
                        if (b_nhan.ma_dvi == "300")
                        {
                            m_ten_bc = "phieu_thu_300_2";
                        }
                        // A successful PBP_KIEU_BC lookup for "PHIEU_THU_2" replaces
                        // "phieu_thu_300_2" and any other name chosen above.
                        try
                        {
                            DataTable m_ctbc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            m_ten_bc = m_ctbc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {

                        }
                        if (b_kieu == "xem")
                        {
                            BC_KT frm = new BC_KT(ds2, m_ten_bc + ".rpt", "");
                            frm.Show();
                        }
                        else
                        {
                            // Outside "xem", BC_KT is built with "1" and is not shown here.
                            BC_KT frm = new BC_KT(ds2, m_ten_bc + ".rpt", "1");
                        }

                    }
                    catch (Exception ex)
                    {
                    }
                    k++;


                }
            }

            else
            {
                // Reached by 740, 741 and 780, and by 700, 710 and 948 at mau_in index 0. Two
                // ticked rows go into one record, and the second row's columns are renamed with
                // the suffix _1.
                int k = 0;
                while (k < m_CT_chon.Rows.Count)
                {
                    try
                    {
                        string m_idQL = m_CT_chon.Rows[k]["so_id"].ToString();
                        string[] pbien21 = { m_idQL };
                        m_CT = dbsql.Fdt_LKE(pbien21, "CPN_PHIEU_THU");
                        string sdbs_qhkho = m_CT.Rows[0]["so_hieu"].ToString();
                        string strEncoded = "";
                        if (b_nhan.ma_dvi == "948")
                        {
                            // Assign the encoded string to a variable.

                            strEncoded = GetCode128B((string)sdbs_qhkho);
                            m_CT.Rows[0]["barcode"] = strEncoded;
                        }

                            // The rename loop counts m_CT's columns but renames m_CT1's. Both come
                            // from CPN_PHIEU_THU, so their column counts are expected to match.
                            if (k + 1 < m_CT_chon.Rows.Count)
                        {
                            string m_idQL1 = m_CT_chon.Rows[k + 1]["so_id"].ToString();
                            string[] pbiens1 = { m_idQL1 };
                            m_CT1 = dbsql.Fdt_LKE(pbiens1, "CPN_PHIEU_THU");
                            sdbs_qhkho = m_CT1.Rows[0]["so_hieu"].ToString();
                            if (b_nhan.ma_dvi == "948")
                            {
                                // Assign the encoded string to a variable.

                                strEncoded = GetCode128B((string)sdbs_qhkho);
                                m_CT1.Rows[0]["barcode"] = strEncoded;
                            }
                            for (int i = 0; i < m_CT.Columns.Count; i++)
                            {
                                bang.P_DOI_TENCOL(ref m_CT1, m_CT1.Columns[i].ColumnName.ToString(),
                                m_CT1.Columns[i].ColumnName.ToString() + "_1");
                            }
                            // This k++ plus the one at the end of the loop moves k by two per
                            // pair. With 3 rows, the passes cover rows 0 and 1, then row 2.
                            k++;
                            bang.P_THEM_COL(ref m_CT, m_CT1, 0);
                        }
                        else
                        {
                            // With an odd row count, the last row is loaded a second time as its
                            // own _1 half, so the record shows it twice.
                            string m_idQL1 = m_CT_chon.Rows[k]["so_id"].ToString();
                            string[] pbiens1 = { m_idQL1 };
                            m_CT1 = dbsql.Fdt_LKE(pbiens1, "CPN_PHIEU_THU");
                            sdbs_qhkho = m_CT1.Rows[0]["so_hieu"].ToString();
                            if (b_nhan.ma_dvi == "948")
                            {
                                // Assign the encoded string to a variable.

                                strEncoded = GetCode128B((string)sdbs_qhkho);
                                m_CT1.Rows[0]["barcode"] = strEncoded;
                            }
                            for (int i = 0; i < m_CT.Columns.Count; i++)
                            {
                                bang.P_DOI_TENCOL(ref m_CT1, m_CT1.Columns[i].ColumnName.ToString(),
                                m_CT1.Columns[i].ColumnName.ToString() + "_1");
                            }
                            k++;
                            bang.P_THEM_COL(ref m_CT, m_CT1, 0);
                        }
                        m_CT.TableName = "TSO";
                        DataSet ds2 = new DataSet();
                        ds2.Tables.Add(m_CT.Copy());



                        // 740, 741 and 780 get their own names, and other units keep
                        // "phieu_thu_490". A successful PBP_KIEU_BC lookup for "PHIEU_THU_2" then
                        // replaces any of these.
                        string m_ten_bc = "phieu_thu_490";
                        if (b_nhan.ma_dvi == "490")
                        {
                            m_ten_bc = "phieu_thu_490";
                        }
                        if (b_nhan.ma_dvi == "740")
                        {
                            m_ten_bc = "phieu_thu_740";
                        }
                        if (b_nhan.ma_dvi == "741")
                        {
                            m_ten_bc = "phieu_thu_741";
                        }

                        if (b_nhan.ma_dvi == "780")
                        {
                            m_ten_bc = "phieu_thu_780_1";
                        }
                        try
                        {
                            DataTable m_ctbc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                            m_ten_bc = m_ctbc.Rows[0]["ten_bc"].ToString();
                        }
                        catch
                        {

                        }
                        string[] pbiens = { "phieu_thu" };
                        DataTable m_ctf = new DataTable();
                        // When CPN_LOAI_TIEU_DE returns two or more rows, a non-zero mau_in index
                        // is appended, so index 1 gives, for example, "phieu_thu_740_1".
                        m_ctf = dbsql.Fdt_LKE(pbiens, "CPN_LOAI_TIEU_DE");
                        if (m_ctf.Rows.Count > 1)
                        {
                            string b_mau = mau_in.SelectedIndex.ToString();
                            if (b_mau != "0")
                            {
                                m_ten_bc = m_ten_bc + "_" + b_mau;
                            }

                        }
                        if (b_kieu == "xem")
                        {

                            BC_KT frmk = new BC_KT(ds2, m_ten_bc + ".rpt", "");
                            frmk.Show();


                        }
                        else
                        {

                            BC_KT frmk = new BC_KT(ds2, m_ten_bc + ".rpt", "1");

                        }

                    }
                    catch (Exception ex)
                    {
                    }
                    // If a pair throws before its inner k++, only this increment runs and the next
                    // pass starts one row later.
                    k++;


                }




            }
        


                // Runs only when PDFs were requested with "X" and not blocked for 700, 710 or 948.
                // Only the one-per-report loop has added paths to q_DSDF.
                if ((xa4 == "C") && (b_kieu == "X"))
            {
                if (xa5 == "C")
                {
                    // An A4 merge for units that set xa5 (141, 148, 180 to 184). If xa6 is also
                    // "C", the A5 merge writes to the same file name afterwards.
                    lenh.ghep_PDF(q_DSDF, "C:\\PDF\\bill_ghep" + ngayhientai + ".pdf", "A4","khac");
                }

                if (xa6 == "C")
                {
                    // An A5 merge for units whose xa6 is "C", for example 260, 490, 830, or 300 at
                    // mau_in index 0.
                    lenh.ghep_PDF(q_DSDF, "C:\\PDF\\bill_ghep" + ngayhientai + ".pdf", "A5","khac");
                }
                
                if (b_kieu == "X")
                {
                    // The merged file for this run's time stamp is opened with its default
                    // program. Inside this block b_kieu is always "X", so this line is the path
                    // that runs.
                    System.Diagnostics.Process.Start("C:\\PDF\\bill_ghep" + ngayhientai + ".pdf");
                }
                else {
                    if (b_nhan.ma_dvi == "490")
                    {
                        lenh.PrintA5("C:\\PDF\\bill_ghep.pdf", q_mayIn);
                    }
                    else
                    {
                        lenh.PrintPDF("C:\\PDF\\bill_ghep.pdf", q_mayIn);
                    }

                }

            }
        }

        /// <summary>
        /// Builds two ticked rows per report, like the pairing loop in bill_a5_ttiep, but without
        /// barcodes, the 780 name or the mau_in suffix. The printer dialog always opens first.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            se.se_nsd b_nhan = se.Fse_KTRA();

            DataSet ds = new DataSet();
            DataTable m_CT = new DataTable();
            DataTable m_CT1 = new DataTable();
            DataTable m_CT2 = new DataTable();
            // The chosen printer name is read into q_mayIn, but this method does not pass it to
            // BC_KT.
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            string q_mayIn = "";
            if (result == DialogResult.OK)
            {
                q_mayIn = printDocument1.PrinterSettings.PrinterName;
            }


            DataTable m_CT_chon = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref m_CT_chon, gr_lke);
            string q_slBill = so_in.Value.ToString();
            if (m_CT_chon.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            int k = 0;
            // k moves by two per pair because of the inner and outer increments. An odd last row
            // is paired with itself, and any error skips only the current pass.
            while (k < m_CT_chon.Rows.Count)
            {
                try
                {
                    string m_idQL = m_CT_chon.Rows[k]["so_id"].ToString();
                    string[] pbien21 = { m_idQL };
                    m_CT = dbsql.Fdt_LKE(pbien21, "CPN_PHIEU_THU");

                    if (k + 1 < m_CT_chon.Rows.Count)
                    {
                        string m_idQL1 = m_CT_chon.Rows[k + 1]["so_id"].ToString();
                        string[] pbiens1 = { m_idQL1 };
                        m_CT1 = dbsql.Fdt_LKE(pbiens1, "CPN_PHIEU_THU");
                        for (int i = 0; i < m_CT.Columns.Count; i++)
                        {
                            bang.P_DOI_TENCOL(ref m_CT1, m_CT1.Columns[i].ColumnName.ToString(),
                            m_CT1.Columns[i].ColumnName.ToString() + "_1");
                        }
                        k++;
                        bang.P_THEM_COL(ref m_CT, m_CT1, 0);
                    }
                    else
                    {
                        string m_idQL1 = m_CT_chon.Rows[k]["so_id"].ToString();
                        string[] pbiens1 = { m_idQL1 };
                        m_CT1 = dbsql.Fdt_LKE(pbiens1, "CPN_PHIEU_THU");
                        for (int i = 0; i < m_CT.Columns.Count; i++)
                        {
                            bang.P_DOI_TENCOL(ref m_CT1, m_CT1.Columns[i].ColumnName.ToString(),
                            m_CT1.Columns[i].ColumnName.ToString() + "_1");
                        }
                        k++;
                        bang.P_THEM_COL(ref m_CT, m_CT1, 0);
                    }
                    m_CT.TableName = "TSO";
                    DataSet ds2 = new DataSet();
                    ds2.Tables.Add(m_CT.Copy());
                    string m_ten_bc = "phieu_thu_490";
                    if (b_nhan.ma_dvi == "490")
                    {
                        m_ten_bc = "phieu_thu_490";
                    }
                    if (b_nhan.ma_dvi == "740")
                    {
                        m_ten_bc = "phieu_thu_740";
                    }
                    if (b_nhan.ma_dvi == "741")
                    {
                        m_ten_bc = "phieu_thu_741";
                    }
                    try
                    {
                        DataTable m_ctbc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        m_ten_bc = m_ctbc.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {

                    }
                    if (b_kieu == "xem")
                    {
                        BC_KT frm = new BC_KT(ds2, m_ten_bc + ".rpt", "");
                        frm.Show();
                    }
                    else
                    {
                        BC_KT frm = new BC_KT(ds2, m_ten_bc + ".rpt", "1");
                    }

                }
                catch (Exception ex)
                {
                }
                k++;


            }
        }


        /// <summary>
        /// Builds one report from the single row found by grid2.Fi_TIM_ROW(gr_lke) instead of the
        /// ticked rows. A negative index shows the message and builds nothing.
        /// </summary>
        private void bill_a5(string b_kieu)

        {
            DataSet ds = new DataSet();
            DataTable m_CT = new DataTable();
            DataTable m_CT1 = new DataTable();
            DataTable m_CT2 = new DataTable();
            DataSet ds2 = new DataSet();
            se.se_nsd b_nhan = se.Fse_KTRA();

            int m_row = grid2.Fi_TIM_ROW(gr_lke);
            if (m_row < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                string m_idQL = gr_lke.Rows[m_row].Cells["so_id"].Value.ToString();
                string[] pbien21 = { m_idQL };
                string bientham = "CPN_PHIEU_THU";
                // Unit 300 reads CPN_PHIEU_THU_300 and every other unit reads CPN_PHIEU_THU. The
                // 682 and 948 adjustments below both use the first returned row.
                if (b_nhan.ma_dvi == "300")
                    bientham = "CPN_PHIEU_THU_300";
                m_CT = dbsql.Fdt_LKE(pbien21, bientham);
                if (b_nhan.ma_dvi == "682")
                {
                    m_CT.Rows[0]["tien_chu"] = (chuyen.Fs_SO_CHU("VND", m_CT.Rows[0]["tien_chu"].ToString(), "đồng"));
                }

                string sdbs_qhkho = m_CT.Rows[0]["so_hieu"].ToString();
                if (b_nhan.ma_dvi == "948")
                {
                    // Assign the encoded string to a variable.
                    string strEncoded = "";
              
                    strEncoded = GetCode128B((string)sdbs_qhkho );
                    m_CT.Rows[0]["barcode"] = strEncoded;
                }

                m_CT.TableName = "TSO";
                ds2.Tables.Add(m_CT.Copy());
                string m_ten_bc = "phieu_thu";
                try
                {
                    // The PBP_KIEU_BC name is applied first, so the 250 to 255 and 300 checks
                    // below override it. For unit 300 the name is always "phieu_thu_300_2".
                    DataTable m_ctbc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    m_ten_bc = m_ctbc.Rows[0]["ten_bc"].ToString();
                }
                catch
                {

                }
                if (b_nhan.ma_dvi == "250" || b_nhan.ma_dvi == "251" || b_nhan.ma_dvi == "252" || b_nhan.ma_dvi == "253" || b_nhan.ma_dvi == "254" || b_nhan.ma_dvi == "255")
                {
                    m_ten_bc = "phieu_thu_250_1";
                }

                if (b_nhan.ma_dvi == "300")
                {
                    m_ten_bc = "phieu_thu_300_2";
                }
                if (b_kieu == "xem")
                {
                    BC_KT frm = new BC_KT(ds2, m_ten_bc + ".rpt", "");
                    frm.Show();
                }
                else
                {
                    // Outside "xem", BC_KT is built with "3" and no window is shown here.
                    BC_KT frm = new BC_KT(ds2, m_ten_bc + ".rpt", "3");
                }
            }
        }
        #endregion
    }
}
