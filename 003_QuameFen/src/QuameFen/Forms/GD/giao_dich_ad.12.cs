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
    }
}
