/*
 * Prints receipts for shipments chosen in the gr_lke grid and adjusts that grid's columns and the
 * numbered checkboxes above it. The receipt paths fetch rows through dbsql.Fdt_LKE calls such as
 * CPN_PHIEU_THU, keyed by so_id. They pick a .rpt file by unit code (se.Fse_KTRA().ma_dvi) and a
 * PBP_KIEU_BC lookup, then hand a DataSet to BC_KT to view or print. One path pairs bills two to a
 * page, and another prints the active row alone; InTemMaVach instead posts a table as JSON to a
 * print server and opens the PDF it returns. Column visibility comes from CPN_CAU_HINH_GRID when
 * the grid lays out, and checkboxes whose Text holds a position number are shifted with P_OFFSET
 * as widths change.
 */
using Cthuvien;
using Express;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinMaskedEdit;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Cthuvien.fnhap;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : fnhap
    {
        /// <summary>
        /// Gathers the checked grid rows and sends their so_id values as one XML table to
        /// CPN_PHIEU_THU_DS_200_1. It then packs the returned bills two per row into b_dt_in:
        /// columns 0–4 hold one bill and columns 5–9 the next. The progress bar is stepped through
        /// the fixed values 1, 2 and 3, not once per bill.
        /// </summary>
        private async Task bill_temp_NOCrystalAsync()
        {
            se.se_nsd b_se = se.Fse_KTRA();
            DataSet b_kq = new DataSet();
            DataTable b_dt = new DataTable();
            DataTable b_dt1 = new DataTable();
            DataTable b_dt0 = new DataTable();
            DataTable b_dt2 = new DataTable();
            DataTable b_dt3 = new DataTable();
            DataTable dt = new DataTable();
            List<string> b_bill_pdf = new List<string>();
            string b_print = "";
            string b_ghep_pdf = "K";
            string b_a4 = "K";
            string b_a5 = "K";
            //thông tin chọn
            DataTable b_chon = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref b_chon, gr_lke);
            string b_so_lien = so_in.Value.ToString();
            // When no row is selected, nothing is queried and the progress bar is not shown; the
            // user gets a message and the method returns.
            if (b_chon.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            progressBar1.Visible = true;
            progressBar1.Maximum = b_chon.Rows.Count;
            progressBar1.Step = 1;
            progressBar1.Value = 1;
            // xử lý phiếu thu (duyệt theo sö_id)
            DataTable b_dt_id_chon = b_chon.Copy();
            bang.P_BO_COT(ref b_dt_id_chon, new string[]
            {
      "so_id"
            }, 1);
            b_dt_id_chon.TableName = "bp";
            string b_xml_id = bang.bang_xml(b_dt_id_chon);
            object[] b_gtri =
            {
            b_xml_id
        };
            string b_pro_in = "CPN_PHIEU_THU_DS_200_1";
            DataTable b_dt_bill = dbsql.Fdt_LKE(b_gtri, b_pro_in);
            progressBar1.Value = 2;
            string b_so_hieu = "";
            // kiểm tra
            DataTable b_dt_in = new DataTable();
            //Thêm các cột
            b_dt_in.Columns.Add("nguoigui");
            b_dt_in.Columns.Add("nguoinhan");
            b_dt_in.Columns.Add("ghichu");
            b_dt_in.Columns.Add("barcode");
            b_dt_in.Columns.Add("so_hieu");
            b_dt_in.Columns.Add("nguoigui_1");
            b_dt_in.Columns.Add("nguoinhan_1");
            b_dt_in.Columns.Add("ghichu_1");
            b_dt_in.Columns.Add("barcode_1");
            b_dt_in.Columns.Add("so_hieu_1");
            int b_dem_in = 0;
            // Kiểm tra ds
            string b_mavach = "";
            string b_qrcode = "";
            // Steps two bills at a time, because the for increment plus the b_j++ in either branch
            // move b_j by 2. With 3 bills, b_j=0 fills row 0 with bills 0 and 1, b_j=2 fills row 1
            // with bill 2 and blanks, and b_j=4 ends the loop. b_dem_in counts output rows.
            for (int b_j = 0; b_j < b_dt_bill.Rows.Count; b_j++)
            {
                // Any exception while filling a pair is swallowed, and the loop carries on with
                // the next pair.
                try
                {
                    b_dt_in.Rows.Add();
                    b_so_hieu = b_dt_bill.Rows[b_j]["so_hieu"].ToString();
                    // Nguoi gui
                    b_dt_in.Rows[b_dem_in][0] = b_dt_bill.Rows[b_j]["nguoigui"];
                    b_dt_in.Rows[b_dem_in][1] = b_dt_bill.Rows[b_j]["nguoinhan"];
                    b_dt_in.Rows[b_dem_in][2] = b_dt_bill.Rows[b_j]["ghichu"];
                    b_dt_in.Rows[b_dem_in][3] = "";
                    // QC
                    b_dt_in.Rows[b_dem_in][4] = b_dt_bill.Rows[b_j]["so_hieu"];
                    //Chẳn
                    if (b_j + 1 < b_dt_bill.Rows.Count)
                    {
                        // Nguoi gui
                        b_dt_in.Rows[b_dem_in][5] = b_dt_bill.Rows[b_j + 1]["nguoigui"];
                        b_dt_in.Rows[b_dem_in][6] = b_dt_bill.Rows[b_j + 1]["nguoinhan"];
                        b_dt_in.Rows[b_dem_in][7] = b_dt_bill.Rows[b_j + 1]["ghichu"];
                        b_dt_in.Rows[b_dem_in][8] = "";
                        // QC
                        b_dt_in.Rows[b_dem_in][9] = b_dt_bill.Rows[b_j + 1]["so_hieu"];
                        b_j++;
                    }
                    else
                    {
                        // Nguoi gui
                        b_dt_in.Rows[b_dem_in][5] = "";
                        b_dt_in.Rows[b_dem_in][6] = "";
                        b_dt_in.Rows[b_dem_in][7] = "";
                        b_dt_in.Rows[b_dem_in][8] = "";
                        // QC
                        b_dt_in.Rows[b_dem_in][9] = "";
                        // The increment here pushes b_j past the end, so the loop stops after the
                        // unpaired bill.
                        b_j++;
                    }
                    b_dem_in++;
                }
                catch (Exception ex)
                {
                }
            }
            // ProgressBar.Value throws when set above Maximum, which is the number of chosen rows,
            // so setting 3 is wrapped for selections smaller than three.
            try
            {
                progressBar1.Value = 3;
            }
            catch { }
            // The bar is hidden and reset to 0 so the next run starts from an empty bar.
            progressBar1.Visible = false;
            progressBar1.Value = 0;
        }

        /// <summary>
        /// Sends dtIn to the print server as JSON and opens the returned PDF with the shell's
        /// default handler. Because it is async void, callers cannot await it or observe its
        /// errors, so every failure path ends in a MessageBox inside the method.
        /// </summary>


        /// <summary>
        /// Builds a Code 128 set B string for a barcode font: start char 204, the data, a check
        /// char, then stop char 206. The check value starts at 104, adds each char's code value
        /// times its 1-based position, and takes the result mod 103. For "A": 104 + (65-32)*1 =
        /// 137, and 137 % 103 = 34. That is below 95, so 34+32 = 66 gives 'B' as the check char.
        /// </summary>
        public string GetCode128B(string inputData)
        {
            string barcode = "";
            int sumToEncode = 104;
            int weightValue = 1;

            for (int i = 0; i < inputData.Length; i++)
            {
                // Printable chars get their code value by subtracting 32; control chars below 32
                // add 64 instead.
                if (inputData[i] >= 32)
                {
                    sumToEncode += (inputData[i] - 32) * (weightValue + i);
                }
                else
                {
                    sumToEncode += (inputData[i] + 64) * (weightValue + i);
                }
            }

            sumToEncode = sumToEncode % 103;

            // Maps the check value to a font character: values 0–94 shift by 32 into printable
            // ASCII, and values 95–102 shift by 100 to 195–202.
            if (sumToEncode < 95) { sumToEncode += 32; }
            else { sumToEncode += 100; }
            // start char: 204 | stop char : 206
            barcode = Convert.ToChar(204).ToString() + inputData.ToString()
                        + Convert.ToChar(sumToEncode).ToString()
                        + Convert.ToChar(206).ToString();

            return barcode;
        }

        /// <summary>
        /// Prints the selected bills two per report. For each pair it fetches CPN_PHIEU_THU for
        /// both so_id values and suffixes the second table's columns with _1. It then joins the two
        /// tables with bang.P_THEM_COL and opens or prints one BC_KT report per pair.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            se.se_nsd b_se = se.Fse_KTRA();
            System.Data.DataSet b_kq = new System.Data.DataSet();
            System.Data.DataTable b_dt = new System.Data.DataTable();
            System.Data.DataTable b_dt1 = new System.Data.DataTable();
            System.Data.DataTable b_dt_shep = new System.Data.DataTable();
            string b_print = "";
            // chọn loại máy in 
            printDialog1.Document = printDocument1;
            DialogResult dr = printDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                b_print = printDocument1.PrinterSettings.PrinterName;
            }
            //thông tin chọn
            System.Data.DataTable b_chon = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref b_chon, gr_lke);
            string b_so_lien = so_in.Value.ToString();
            if (b_chon.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }

            // As in the other paired loop, b_j advances by two per pass through the b_j++ inside
            // each branch.
            for (int b_j = 0; b_j < b_chon.Rows.Count; b_j++)
            {
                // A failure for one pair is swallowed, and the loop goes on to the next pair.
                try
                {
                    string b_so_id = b_chon.Rows[b_j]["so_id"].ToString();
                    object[] b_gtri = { b_so_id };
                    b_dt = dbsql.Fdt_LKE(b_gtri, "CPN_PHIEU_THU");
                    if (b_j + 1 < b_chon.Rows.Count)
                    {
                        string b_so_id1 = b_chon.Rows[b_j + 1]["so_id"].ToString();
                        object[] b_gtri1 = { b_so_id1 };
                        b_dt1 = dbsql.Fdt_LKE(b_gtri1, "CPN_PHIEU_THU");
                        // Renames by position using b_dt's column count, which relies on both
                        // CPN_PHIEU_THU calls returning the same columns. For example, so_hieu in
                        // the second bill becomes so_hieu_1, so the two bills' column names do not
                        // clash when joined.
                        for (int j = 0; j < b_dt.Columns.Count; j++)
                        {
                            bang.P_DOI_TENCOL(ref b_dt1, b_dt1.Columns[j].ColumnName.ToString(), b_dt1.Columns[j].ColumnName.ToString() + "_1");
                        }

                        b_j++;
                        bang.P_THEM_COL(ref b_dt, b_dt1, 0);

                    }
                    else
                    {
                        // For an odd last bill the same so_id is fetched again, so both halves of
                        // the final report hold that one bill.
                        string b_so_id1 = b_chon.Rows[b_j]["so_id"].ToString();
                        object[] b_gtri1 = { b_so_id1 };
                        b_dt1 = dbsql.Fdt_LKE(b_gtri1, "CPN_PHIEU_THU");
                        for (int j = 0; j < b_dt.Columns.Count; j++)
                        {
                            bang.P_DOI_TENCOL(ref b_dt1, b_dt1.Columns[j].ColumnName.ToString(), b_dt1.Columns[j].ColumnName.ToString() + "_1");
                        }

                        b_j++;
                        bang.P_THEM_COL(ref b_dt, b_dt1, 0);

                    }
                    // xử lý phiếu thu
                    b_dt.TableName = "TSO";
                    DataSet myDataSet = new DataSet();
                    myDataSet.Tables.Add(b_dt.Copy());
                    // Report file choice, where the last write wins: the default is phieu_thu_490,
                    // unit 740 or 741/743 override it, and a PBP_KIEU_BC row for PHIEU_THU_2
                    // overrides them all. If that lookup throws, for example when Rows[0] fails on
                    // an empty result, the unit-based name stays.
                    string b_file = "phieu_thu_490";
                    // A4 ghép
                    if (b_se.ma_dvi == "490") b_file = "phieu_thu_490";
                    // A5
                    if (b_se.ma_dvi == "740") b_file = "phieu_thu_740";
                    if (b_se.ma_dvi == "741" || b_se.ma_dvi == "743") b_file = "phieu_thu_741";



                    #region ----- PHIEU_THU_2 -----
                    try
                    {
                        DataTable b_kbc_dt1 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        b_file = b_kbc_dt1.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }
                    #endregion
                    // xem opens the report in a window; any other b_kieu builds BC_KT with "1" as
                    // its third argument and does not call Show.
                    if (b_kieu == "xem")
                    {
                        BC_KT LSP = new BC_KT(myDataSet, b_file + ".rpt", "");
                        LSP.Show();
                    }
                    else
                    {
                        BC_KT LSP = new BC_KT(myDataSet, b_file + ".rpt", "1");
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Prints the receipt for the single row that Fi_TIM_ROW finds, not the checked set. A
        /// negative index means no row, and the method stops with a message.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataSet b_kq = new DataSet();
            DataTable b_dt = new DataTable();
            DataTable b_dt1 = new DataTable();
            DataTable dt = new DataTable();
            DataSet myDataSet = new DataSet();
            se.se_nsd b_se = se.Fse_KTRA();
            int b_row = grid2.Fi_TIM_ROW(gr_lke);
            if (b_row < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            else
            {
                string b_so_id = gr_lke.Rows[b_row].Cells["so_id"].Value.ToString();
                object[] b_gtri =
                {
                    b_so_id
                };
                string b_pro = "CPN_PHIEU_THU";

                // Units 300 and 990 read from CPN_PHIEU_THU_300 instead of CPN_PHIEU_THU; both
                // take the so_id as their sole argument.
                if (b_se.ma_dvi == "300" || b_se.ma_dvi == "990")
                    b_pro = "CPN_PHIEU_THU_300";

                b_dt = dbsql.Fdt_LKE(b_gtri, b_pro);
                // For units 682 and 850, the first row's tien_chu text is passed through
                // chuyen.Fs_SO_CHU with VND and đồng and written back. This needs at least one
                // returned row.
                if (b_se.ma_dvi == "682" || b_se.ma_dvi == "850")
                {
                    b_dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", b_dt.Rows[0]["tien_chu"].ToString(), "đồng");
                }

                // The table is named TSO before Copy, so the copy added to the DataSet carries
                // that name. Copy also gives a table that belongs to no other DataSet, since a
                // DataTable can belong to only one.
                b_dt.TableName = "TSO";
                myDataSet.Tables.Add(b_dt.Copy());
                string b_barcode = "ABC123456";

                b_barcode = chuyen.EncodeToCode128(b_barcode, 'C');

                // File name precedence, where the last assignment wins: phieu_thu, then the
                // PBP_KIEU_BC name for PHIEU_THU, then units 250–255, then 300, then 990 by
                // template choice.
                string b_file = "phieu_thu";
                #region ----- PHIEU_THU -----
                try
                {
                    DataTable b_kbc_dt1 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    b_file = b_kbc_dt1.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                #endregion
                if (b_se.ma_dvi == "250" || b_se.ma_dvi == "251"
                    || b_se.ma_dvi == "252" || b_se.ma_dvi == "253"
                    || b_se.ma_dvi == "254" || b_se.ma_dvi == "255")
                    b_file = "phieu_thu_250_1";

                if (b_se.ma_dvi == "300")
                    b_file = "phieu_thu_300_2";


                if (b_se.ma_dvi == "990")
                {
                    // Index 0 and index 1 pick fixed templates. Any other index, including -1 when
                    // nothing is selected, picks phieu_thu_990_2.
                    if (mau_in.SelectedIndex == 0)
                        b_file = "phieu_thu_990";
                    else if (mau_in.SelectedIndex == 1)
                        b_file = "phieu_thu_990_1";
                    else
                        b_file = "phieu_thu_990_2";
                }
                if (b_kieu == "xem")
                {
                    BC_KT LSP = new BC_KT(myDataSet, b_file + ".rpt", "");
                    LSP.Show();
                }
                else
                {
                    // Non-view printing passes "3" here, where bill_ghep passes "1".
                    BC_KT LSP = new BC_KT(myDataSet, b_file + ".rpt", "3");
                }
            }
        }

        /// <summary>
        /// Applies the CPN_CAU_HINH_GRID rows for form giao_dich and grid gr_lke; each row gives a
        /// column key (ma_cot), a hidden flag (an) and a caption (ten_cot). Columns with no
        /// matching row are left as they are. Hidden columns pass their width to dchi, ten_kh and
        /// ghi_chu and hide the form control that has the same name.
        /// </summary>

        /// <summary>
        /// Spreads b_dai extra pixels over the grid in shares of b_dai/9, rounded. It widens
        /// columns and moves the checkboxes numbered after each widened position by the same
        /// amount. b_dai must be a whole number, because its string form is parsed as int at the
        /// remainder step.
        /// </summary>

        /// <summary>
        /// Moves right by b_dai pixels each direct child UltraCheckEditor whose Text is a number
        /// greater than b_vtri. Controls inside panels are not visited, and a checkbox whose Text
        /// does not parse is skipped by the catch.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (Control ctrol in Controls)
            {
                if (ctrol is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int b_so_vt = int.Parse(ctrol.Text);
                        if (b_so_vt > b_vtri)
                        {
                            ctrol.Left += b_dai;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of P_OFFSET: it moves the same set of checkboxes left by b_dai, which undoes a
        /// shift made with the same arguments.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control ctrol in Controls)
            {
                if (ctrol is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int b_so_vt = int.Parse(ctrol.Text);
                        if (b_so_vt > b_vtri)
                        {
                            ctrol.Left -= b_dai;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Toggling this control resyncs the pt_tt column through chon_cot, the same call that
        /// pt_tt_CheckedChanged makes.
        /// </summary>
        private void ttoan_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }

        /// <summary>
        /// Each of these handlers passes a checkbox and gr_lke to chon_cot.
        /// </summary>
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

        /// <summary>
        /// Decides from the active row whether cod can be edited, before a cell activates. The
        /// setting is on the whole cod column, so it applies to every row until the next
        /// activation. Rows with an empty so_id leave it unchanged.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {

            se.se_nsd b_se = se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (b_se.ma_dvi == "740")
                {
                    // Unit 740 asks lenh.FQL_HOI_Q with code Q, and units 300/990 use H; a result
                    // of "C" allows editing cod outright.
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        // Otherwise cod is editable only while it holds "0" or blank text: "0"
                        // allows editing and "150000" disables it. The test is on text, so "0.00"
                        // counts as non-zero.
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0"
                            & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
                if (b_se.ma_dvi == "300" || b_se.ma_dvi == "990")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "H") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0"
                            & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
            }
        }

        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("");
        }

        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }

        /// <summary>
        /// Sets the column checkboxes from trang_thai, then calls chon_cot for each one so the grid
        /// follows the new states. The checkbox changes must come before those calls.
        /// </summary>
        private void CT_TREO()
        {
            // Treo clears the listed checkboxes and disables editing of vat. Other statuses
            // restore the checkboxes only when b_so_id_sdbs is "0"; otherwise they keep their
            // state, yet chon_cot still runs. so_kien ends unchecked in both branches.
            if (trang_thai.Text == "Treo")
            {
                bill_dtac.Checked = false;
                loai_bp.Checked = false;
                ma_kh.Checked = false;
                phong.Checked = false;
                dchi.Checked = false;
                huyen.Checked = false;
                vung_sau.Checked = false;
                ghi_chu.Checked = false;
                pt_tt.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                cod.Checked = false;
                so_kien.Checked = false;
                // không cho sửa VAT
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            }
            else
            {
                if (b_so_id_sdbs == "0")
                {
                    bill_dtac.Checked = true;
                    loai_bp.Checked = true;
                    ma_kh.Checked = true;
                    phong.Checked = true;
                    dchi.Checked = true;
                    huyen.Checked = true;
                    vung_sau.Checked = true;
                    ghi_chu.Checked = true;
                    pt_tt.Checked = true;
                    cuoc_bs.Enabled = true;
                    cuoc_chinh.Checked = true;
                    dthu.Enabled = true;
                    so_kien.Checked = false;
                    ma_nt.Enabled = true;
                }
            }
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(so_kien, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
            chon_cot(qh, gr_lke);
            chon_cot(xp, gr_lke);
        }

        /// <summary>
        /// Follows the same pattern as CT_TREO, keyed on tn_qt. QT turns on bill_dtac and dchi,
        /// clears several fee and area columns, locks vat and sets the currency to USD. Any other
        /// text checks the full set of checkboxes.
        /// </summary>
        private void CT_QT()
        {
            if (tn_qt.Text == "QT")
            {
                bill_dtac.Checked = true;
                dchi.Checked = true;
                phong.Checked = false;
                vung_sau.Checked = false;
                huyen.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                // không cho sửa VAT
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                // mã nt
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "USD";
                }
            }
            else
            {
                bill_dtac.Checked = true;
                loai_bp.Checked = true;
                ma_kh.Checked = true;
                phong.Checked = true;
                dchi.Checked = true;
                huyen.Checked = true;
                vung_sau.Checked = true;
                ghi_chu.Checked = true;
                pt_tt.Checked = true;
                cuoc_bs.Enabled = true;
                cuoc_chinh.Checked = true;
                dthu.Enabled = true;
                ma_nt.Enabled = true;
                // mã nt
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "VND";
                }
            }
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }

        private void chk_bill_td_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When b_so_id_sdbs is not "0", changing ma_bcuoc writes "-1" into cuoc_phat of the first
        /// grid row, which must exist.
        /// </summary>
        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                // sửa btt
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }
        }

        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a DataSet of three tables named b_dt, b_dt1 and b_dt2, in that order. They come
        /// from three listing calls that take the same (b_so_id_ctu, b_so_id) pair. Each table is
        /// copied so the DataSet holds tables owned by no other DataSet.
        /// </summary>
        private System.Data.DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            System.Data.DataSet myDataSet = new System.Data.DataSet();
            object[] b_gtri = {
            b_so_id_ctu
            , b_so_id
            };
            System.Data.DataTable b_dt = dbsql.Fdt_LKE(b_gtri, "CPN_CTU_CHI_TIET_2_1_kviet_1");
            b_dt.TableName = "b_dt";
            myDataSet.Tables.Add(b_dt.Copy());
            System.Data.DataTable b_dt1 = dbsql.Fdt_LKE(b_gtri, "CPN_CTU_CHI_TIET_1_2");
            b_dt1.TableName = "b_dt1";
            myDataSet.Tables.Add(b_dt1.Copy());
            System.Data.DataTable b_dt2 = dbsql.Fdt_LKE(b_gtri, "CPN_CTU_CHI_TIET_1_3");
            b_dt2.TableName = "b_dt2";
            myDataSet.Tables.Add(b_dt2.Copy());
            return myDataSet;
        }

        /// <summary>
        /// Same as P_CTU_CT, except that the first table comes from CPN_CTU_CHI_TIET_EXCEL_2_1; the
        /// second and third calls are identical.
        /// </summary>
        private System.Data.DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {
            System.Data.DataSet myDataSet = new System.Data.DataSet();
            object[] b_gtri = {
            b_so_id_ctu
            , b_so_id
            };
            System.Data.DataTable b_dt = dbsql.Fdt_LKE(b_gtri, "CPN_CTU_CHI_TIET_EXCEL_2_1");
            b_dt.TableName = "b_dt";
            myDataSet.Tables.Add(b_dt.Copy());
            System.Data.DataTable b_dt1 = dbsql.Fdt_LKE(b_gtri, "CPN_CTU_CHI_TIET_1_2");
            b_dt1.TableName = "b_dt1";
            myDataSet.Tables.Add(b_dt1.Copy());
            System.Data.DataTable b_dt2 = dbsql.Fdt_LKE(b_gtri, "CPN_CTU_CHI_TIET_1_3");
            b_dt2.TableName = "b_dt2";
            myDataSet.Tables.Add(b_dt2.Copy());
            return myDataSet;
        }

    }
}
