/*
 * Handles the bill-number box on the counter form and the print button. On Enter the bill is
 * either opened in the gr_lke grid or loaded from the database for amendment, and editing is
 * allowed or refused by branch code and cash-on-delivery amount. The print button sends the
 * session's branch code and chosen layout to one of several receipt or label routines. BILL_CT
 * stores the amendment id in b_so_id_sdbs, and so_hieu_KeyDown reads that field again to decide
 * whether the date checkbox is shown. Both print routines turn a table built from gr_lke into an
 * XML id list named "bp" and pass it to a stored procedure; Tem_API_NOCrystal then packs the
 * returned bills three to a row.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Runtime;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : Cthuvien.fnhap
    {
        /// <summary>
        /// Runs on every key press in the box, not only Enter. Any other key sets b_so_hieu_enter
        /// to "0", and the chk_ngay block at the end also runs for every key.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd b_se = se.Fse_KTRA();
            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    gr_sua(gr_lke);
                    CT_TREO();
                    // The fee, total and VAT columns are locked before the bill is looked up, so
                    // they stay read-only on whatever row is opened next.
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                    // The form is reset only while no amendment id is held. Once BILL_CT has
                    // stored a so_id in b_so_id_sdbs, later scans keep the current voucher and its
                    // data source rows.
                    if (b_so_id_sdbs == "0")
                    { ctu_moi(); ultraDataSource1.Rows.Clear(); }
                    BILL_CT();
                    // The bill is searched for again after BILL_CT because that call may have just
                    // loaded it. The search uses the upper-cased text, as BILL_CT's own grid
                    // search does.
                    int b_i = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    try
                    {
                        // If reading the row's dthu cell or parsing it as a number throws, control
                        // drops to the catch block below.
                        double c_tien_COD = double.Parse(gr_lke.Rows[b_i].Cells["dthu"].Value.ToString());
                        // Branches in this list always open the bill's row for editing, whatever
                        // its COD amount.
                        if (b_se.ma_dvi == "650" || b_se.ma_dvi == "710" || b_se.ma_dvi == "720" || b_se.ma_dvi == "630" || b_se.ma_dvi == "730" || b_se.ma_dvi == "740" || b_se.ma_dvi == "743" || b_se.ma_dvi == "170" || b_se.ma_dvi == "171" || b_se.ma_dvi == "172"
                        || b_se.ma_dvi == "680" || b_se.ma_dvi == "681" || b_se.ma_dvi == "682" || b_se.ma_dvi == "683" || b_se.ma_dvi == "684" || b_se.ma_dvi == "685" || b_se.ma_dvi == "686" || b_se.ma_dvi == "687" || b_se.ma_dvi == "688" || b_se.ma_dvi == "689"
                        || b_se.ma_dvi == "690" || b_se.ma_dvi == "691" || b_se.ma_dvi == "760" || b_se.ma_dvi == "180" || b_se.ma_dvi == "181" || b_se.ma_dvi == "182" || b_se.ma_dvi == "183" || b_se.ma_dvi == "184" || b_se.ma_dvi == "110" || b_se.ma_dvi == "120"
                        || b_se.ma_dvi == "150" || b_se.ma_dvi == "190" || b_se.ma_dvi == "641" || b_se.ma_dvi == "280" || b_se.ma_dvi == "300" || b_se.ma_dvi == "260" || b_se.ma_dvi == "310" || b_se.ma_dvi == "320" || b_se.ma_dvi == "620" || b_se.ma_dvi == "470"
                        || b_se.ma_dvi == "330" || b_se.ma_dvi == "642" || b_se.ma_dvi == "380" || b_se.ma_dvi == "390" || b_se.ma_dvi == "400" || b_se.ma_dvi == "401" || b_se.ma_dvi == "290" || b_se.ma_dvi == "420" || b_se.ma_dvi == "430" || b_se.ma_dvi == "440"
                        || b_se.ma_dvi == "460" || b_se.ma_dvi == "500" || b_se.ma_dvi == "220" || b_se.ma_dvi == "340" || b_se.ma_dvi == "660" || b_se.ma_dvi == "550" || b_se.ma_dvi == "510" || b_se.ma_dvi == "580" || b_se.ma_dvi == "240" || b_se.ma_dvi == "590"
                        || b_se.ma_dvi == "591" || b_se.ma_dvi == "850" || b_se.ma_dvi == "900" || b_se.ma_dvi == "920" || b_se.ma_dvi == "910" || b_se.ma_dvi == "130" || b_se.ma_dvi == "700" || b_se.ma_dvi == "710" || b_se.ma_dvi == "720" || b_se.ma_dvi == "550"
                        || b_se.ma_dvi == "750" || b_se.ma_dvi == "751")
                        {
                            gr_lke.Rows[b_i].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            // For other branches a positive COD amount blocks editing, and the box
                            // is cleared for the next scan instead. For example, dthu "150000"
                            // clears the box, while "0" opens the row.
                            if (c_tien_COD > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[b_i].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            }
                        }
                    }
                    catch
                    {
                        // This is the fallback when the dthu value could not be read. It still
                        // tries to open the row, and if that also throws, it clears the box as it
                        // would for a COD bill.
                        try
                        {
                            gr_lke.Rows[b_i].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        catch (Exception)
                        {
                            so_hieu.Text = "";
                            so_hieu.Focus();
                            b_so_hieu_enter = "1";
                        }
                    }
                }
                else
                {
                    // Enter on an empty box only refocuses it and sets the flag to "1"; nothing is
                    // loaded.
                    so_hieu.Focus();
                    b_so_hieu_enter = "1";
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }
            // The date checkbox is shown only when an amendment id is held and the CPN/NBO/Q
            // setting returns "C". Otherwise it is hidden.
            if (b_so_id_sdbs != "0")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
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
        /// Looks for the typed bill in gr_lke first. Only when it is not there does it query
        /// CPN_SO_HIEU_CTU, using the text as typed rather than upper-cased.
        /// </summary>
        private void BILL_CT()
        {
            String b_so_hieu = so_hieu.Text;
            if (b_so_hieu.Trim() != "")
            {
                int b_i = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu.ToUpper());
                // A non-negative index means the bill is already listed, so it is opened for
                // editing without any database call.
                if (b_i >= 0)
                {
                    gr_lke.Rows[b_i].Cells["so_hieu"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
                else
                {
                    object[] p_p = new Object[] { b_so_hieu };
                    DataTable b_dt = dbsql.Fdt_LKE(p_p, "CPN_SO_HIEU_CTU");
                    if (b_dt.Rows.Count > 0)
                    {
                        // Only the first returned row is used. Its so_id becomes b_so_id_sdbs,
                        // which stops so_hieu_KeyDown from resetting the form and lets chk_ngay be
                        // shown.
                        String b_so_id = b_dt.Rows[0]["so_id"].ToString();
                        String b_so_id_ctu = b_dt.Rows[0]["so_id_ctu"].ToString();
                        b_so_id_sdbs = b_dt.Rows[0]["so_id"].ToString();
                        btnchon.Visible = true;
                        KTRA_BILL_SDBS(b_so_id_ctu, b_so_id);
                    }
                    else
                    {
                        // When the procedure returns no row, b_so_id_sdbs keeps its previous
                        // value.
                        MessageBox.Show("loi: Bill khong ton tai :loi");
                        so_hieu.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// When the chuan_hoa_bc setting returns "C", XuatPDF is used and none of the
        /// branch-specific layouts below apply.
        /// </summary>
        private async void btn_in_Click(object sender, EventArgs e)
        {
            if (Cthuvien.lenh.FQL_KTRA("chuan_hoa_bc") == "C")
            {
                XuatPDF();
            }
            else
            {
                int b_in_stt = 0;
                string b_kieu_xem = "";
                try
                {
                    // mau_in holds the chosen layout index. A missing or non-numeric value leaves
                    // 0, and an index outside b_dt_in_bill leaves b_kieu_xem empty.
                    b_in_stt = int.Parse(mau_in.Value.ToString());
                }
                catch
                {

                }
                try
                {
                    b_kieu_xem = b_dt_in_bill.Rows[b_in_stt]["kieu_xem"].ToString();
                }
                catch
                {

                }
                se.se_nsd b_se = se.Fse_KTRA();
                string b_ten_file = "phieu_thu_400_ghep_a5";
                // The order of the tests matters. Branches 400 and 500 also appear in the list
                // below, so their layout 5 must be caught first. For example, branch 400 with
                // layout 3 reaches bill_a5_ttiep("X").
                if (b_se.ma_dvi == "400" && b_in_stt == 5)
                {
                    await bill_detail_NOCrystalAsync(b_ten_file);
                }
                else if (b_se.ma_dvi == "500" && b_in_stt == 5)
                {
                    b_ten_file = "PHIEU_THU_500_5_ghep";
                    await Tem_API_NOCrystal(b_ten_file);
                }
                else if (b_se.ma_dvi == "141" || b_se.ma_dvi == "181"
                || b_se.ma_dvi == "260"
                || b_se.ma_dvi == "490"
                || b_se.ma_dvi == "700"
                || b_se.ma_dvi == "710"
                || b_se.ma_dvi == "830"
                || b_se.ma_dvi == "831"
                || b_se.ma_dvi == "930"
                || b_se.ma_dvi == "130"
                || b_se.ma_dvi == "400" || b_se.ma_dvi == "401" || b_se.ma_dvi == "402" || b_se.ma_dvi == "500" || b_kieu_xem== "pdf")
                {
                    // A kieu_xem of "pdf" sends any branch here, ahead of the 210, 948 and 780
                    // cases below. For example, branch 948 with kieu_xem "pdf" calls
                    // bill_a5_ttiep("X") rather than "xem".
                    bill_a5_ttiep("X");
                }
                else if (b_se.ma_dvi == "210")
                {
                    bill_a5("xem");
                }
                else if (b_se.ma_dvi == "948" || b_se.ma_dvi == "780")
                {
                    bill_a5_ttiep("xem");
                }
                else
                    bill_a5("xem");
            }

        }
        /// <summary>
        /// Builds the same XML id list as Tem_API_NOCrystal and always calls CPN_PHIEU_THU_DS with
        /// it, whatever the branch.
        /// </summary>
        private async Task bill_detail_NOCrystalAsync(string b_ten_file)
        {
            se.se_nsd b_se = se.Fse_KTRA();
            DataSet b_kq = new DataSet();
            DataTable b_dt = new DataTable();
            DataTable b_dt1 = new DataTable();
            DataTable b_dt0 = new System.Data.DataTable();
            DataTable b_dt2 = new DataTable();
            DataTable b_dt3 = new DataTable();
            DataTable dt = new DataTable();
            List<string> b_bill_pdf = new List<string>();
            string b_print = "";
            string b_ghep_pdf = "K";
            string b_a4 = "K";
            string b_a5 = "K";
            // The table is built from gr_lke and passed by ref to P_THEM_CHON. If it ends up with
            // no rows, a message is shown and the method returns before the progress bar appears.
            DataTable b_chon = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref b_chon, gr_lke);
            string b_so_lien = so_in.Value.ToString();
            if (b_chon.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            progressBar1.Visible = true;
            progressBar1.Style = ProgressBarStyle.Marquee;
            // A copy is given to P_BO_COT with the so_id column and then named "bp" before
            // bang_xml serialises it. Because DataTable.Copy makes a separate table, b_chon is
            // left as it was.
            DataTable b_dt_id_chon = b_chon.Copy();
            Cthuvien.bang.P_BO_COT(ref b_dt_id_chon, new string[] { "so_id" }, 1);
            b_dt_id_chon.TableName = "bp";
            string b_xml_id = Cthuvien.bang.bang_xml(b_dt_id_chon);
            object[] b_gtri = new object[] { b_xml_id };
            string b_pro_in = "CPN_PHIEU_THU_DS";
            DataTable b_dt_in = dbsql.Fdt_LKE(b_gtri, b_pro_in);
            if (b_dt_in.Rows.Count > 0)
            {
                try
                {

                }
                catch (Exception)
                {

                }
            }
        }
        /// <summary>
        /// Fetches the selected bills and packs them three to a row into b_dt_in. Its twelve
        /// columns hold the receiver, address, bill number and note for each of the three labels.
        /// </summary>
        private async Task Tem_API_NOCrystal(string b_ten_file)
        {
            se.se_nsd b_se = se.Fse_KTRA();
            DataSet b_kq = new DataSet();
            DataTable b_dt = new DataTable();
            DataTable b_dt1 = new DataTable();
            DataTable b_dt0 = new System.Data.DataTable();
            DataTable b_dt2 = new DataTable();
            DataTable b_dt3 = new DataTable();
            DataTable dt = new DataTable();
            List<string> b_bill_pdf = new List<string>();
            string b_print = "";
            string b_ghep_pdf = "K";
            string b_a4 = "K";
            string b_a5 = "K";
            DataTable b_chon = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref b_chon, gr_lke);
            string b_so_lien = so_in.Value.ToString();
            if (b_chon.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            progressBar1.Visible = true;
            progressBar1.Style = ProgressBarStyle.Marquee;
            DataTable b_dt_id_chon = b_chon.Copy();
            Cthuvien.bang.P_BO_COT(ref b_dt_id_chon, new string[] { "so_id" }, 1);
            b_dt_id_chon.TableName = "bp";
            string b_xml_id = Cthuvien.bang.bang_xml(b_dt_id_chon);
            object[] b_gtri = new object[] { b_xml_id };
            string b_pro_in = "CPN_PHIEU_THU_DS";
            // Branch 500 uses its own procedure, and every other branch uses CPN_PHIEU_THU_DS.
            // Both receive the same XML id list.
            if (b_se.ma_dvi == "500")
            {
                b_pro_in = "CPN_PHIEU_THU_DS_TEM_API";
            }

            // The result is read by the column names nguoinhan, diachi, sohieu and ghichu. If one
            // is missing, the error is thrown inside the loop's try and swallowed there.
            DataTable b_dt_bill = dbsql.Fdt_LKE(b_gtri, b_pro_in);

            progressBar1.Value = 2;
            String b_so_hieu = "";
            // Column order matters because the loop writes by position. Indexes 0-3, 4-7 and 8-11
            // map to the unsuffixed, _1 and _2 groups.
            DataTable b_dt_in = new System.Data.DataTable();
            b_dt_in.Columns.Add("nguoinhan");
            b_dt_in.Columns.Add("diachi");
            b_dt_in.Columns.Add("sohieu");
            b_dt_in.Columns.Add("ghichu");

            b_dt_in.Columns.Add("nguoinhan_1");
            b_dt_in.Columns.Add("diachi_1");
            b_dt_in.Columns.Add("sohieu_1");
            b_dt_in.Columns.Add("ghichu_1");

            b_dt_in.Columns.Add("nguoinhan_2");
            b_dt_in.Columns.Add("diachi_2");
            b_dt_in.Columns.Add("sohieu_2");
            b_dt_in.Columns.Add("ghichu_2");
            int b_dem_in = 0;
            string b_mavach = "";
            string b_qrcode = "";
            // Each pass fills one output row from up to three bills. b_j is advanced inside the
            // body for the second and third bills, and the for increment moves on to the next
            // unread bill. With 7 bills, the rows take bills 0-2, then 3-5, then bill 6 with both
            // other groups blank. With 8 bills, the last row holds bills 6 and 7 and a blank third
            // group.
            for (int b_j = 0; b_j < b_dt_bill.Rows.Count; b_j++)
            {
                try
                {
                    b_dt_in.Rows.Add();
                    b_so_hieu = b_dt_bill.Rows[b_j]["sohieu"].ToString();
                    b_dt_in.Rows[b_dem_in][0] = b_dt_bill.Rows[b_j]["nguoinhan"];
                    b_dt_in.Rows[b_dem_in][1] = b_dt_bill.Rows[b_j]["diachi"];
                    b_dt_in.Rows[b_dem_in][2] = b_dt_bill.Rows[b_j]["sohieu"];
                    b_dt_in.Rows[b_dem_in][3] = b_dt_bill.Rows[b_j]["ghichu"];
                    if (b_j + 1 < b_dt_bill.Rows.Count)
                    {
                        b_dt_in.Rows[b_dem_in][4] = b_dt_bill.Rows[b_j + 1]["nguoinhan"];
                        b_dt_in.Rows[b_dem_in][5] = b_dt_bill.Rows[b_j + 1]["diachi"];
                        b_dt_in.Rows[b_dem_in][6] = b_dt_bill.Rows[b_j + 1]["sohieu"];
                        b_dt_in.Rows[b_dem_in][7] = b_dt_bill.Rows[b_j + 1]["ghichu"];
                        b_j++;
                    }
                    else
                    {
                        // With no second bill, b_j is already at the last bill. Both remaining
                        // groups are blanked and b_j is pushed past the end, so the check below
                        // and the loop condition both fail.
                        b_dt_in.Rows[b_dem_in][4] = "";
                        b_dt_in.Rows[b_dem_in][5] = "";
                        b_dt_in.Rows[b_dem_in][6] = "";
                        b_dt_in.Rows[b_dem_in][7] = "";
                        b_j++;
                        b_dt_in.Rows[b_dem_in][8] = "";
                        b_dt_in.Rows[b_dem_in][9] = "";
                        b_dt_in.Rows[b_dem_in][10] = "";
                        b_dt_in.Rows[b_dem_in][11] = "";
                        b_j++;
                    }
                    // This fills the third label slot. When there is no further bill, the group is
                    // set to empty strings.
                    if (b_j + 1 < b_dt_bill.Rows.Count)
                    {
                        b_dt_in.Rows[b_dem_in][8] = b_dt_bill.Rows[b_j + 1]["nguoinhan"];
                        b_dt_in.Rows[b_dem_in][9] = b_dt_bill.Rows[b_j + 1]["diachi"];
                        b_dt_in.Rows[b_dem_in][10] = b_dt_bill.Rows[b_j + 1]["sohieu"];
                        b_dt_in.Rows[b_dem_in][11] = b_dt_bill.Rows[b_j + 1]["ghichu"];
                        b_j++;
                    }
                    else
                    {
                        b_dt_in.Rows[b_dem_in][8] = "";
                        b_dt_in.Rows[b_dem_in][9] = "";
                        b_dt_in.Rows[b_dem_in][10] = "";
                        b_dt_in.Rows[b_dem_in][11] = "";
                    }
                    // b_dem_in is the index of the row being written, so it must move forward only
                    // after that row is filled.
                    b_dem_in++;
                }
                catch (Exception)
                {

                }
            }
            try
            {
                // This marks the end of packing; the assignment is wrapped so that a failure here
                // does not end the method.
                progressBar1.Value = 3;
            }
            catch
            {

            }
            if (b_dt_in.Rows.Count > 0)
            {
                try
                {

                }
                catch (Exception)
                {

                }
            }
        }
    }
}
