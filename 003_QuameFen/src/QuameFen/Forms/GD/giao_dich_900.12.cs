/*
 * Handles an entry in the so_hieu box and the print button. On Enter, BILL_CT either finds a
 * gr_lke row whose so_hieu matches the uppercased text, or looks the value up through dbsql and
 * passes the ids it finds to KTRA_BILL_SDBS. The handler then either opens that grid cell for
 * editing or clears the box and sets b_so_hieu_enter to "1". The choice depends on the session's
 * ma_dvi and the row's dthu. Shared fields b_so_id_sdbs and b_dt_in_bill decide whether the form
 * is reset, whether chk_ngay is shown, and which bill print routine runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using ClosedXML.Excel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Net.Http;
using System.Linq.Expressions;
using System.Security.Cryptography;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : fnhap
    {
        /// <summary>
        /// Only Return does the lookup; any other key sets b_so_hieu_enter to "0". The chk_ngay
        /// visibility check at the end runs for every key.
        /// </summary>
        void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            Cthuvien.se.se_nsd se_ = se.Fse_KTRA();
            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    gr_sua(gr_lke);
                    CT_TREO();
                    // p_phi, tong_cuoc and vat are disabled after gr_sua and CT_TREO, so these
                    // three columns stay read-only for the entered bill.
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;

                    // While b_so_id_sdbs is "0", ctu_moi runs and ultraDataSource1 is emptied
                    // before BILL_CT. A fresh lookup therefore starts from an empty grid, and
                    // BILL_CT may then set b_so_id_sdbs from the query.
                    if (b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }

                    BILL_CT();

                    // The row is searched again after BILL_CT, since KTRA_BILL_SDBS may have
                    // changed the grid. A negative index, the not-found case BILL_CT tests with
                    // dng >= 0, makes Rows[i_dong] throw into the catch below.
                    int i_dong = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    try
                    {
                        // A missing row or a dthu value that does not parse also jumps to the
                        // catch block.
                        double dth_check = double.Parse(gr_lke.Rows[i_dong].Cells["dthu"].Value.ToString());
                        // For every ma_dvi in this list, dthu is ignored: the box is cleared and
                        // the matching cell opens in edit mode.
                        if (se_.ma_dvi == "650" || se_.ma_dvi == "710" || se_.ma_dvi == "720" || se_.ma_dvi == "630"
                            || se_.ma_dvi == "730" || se_.ma_dvi == "740" || se_.ma_dvi == "170" || se_.ma_dvi == "171"
                            || se_.ma_dvi == "172" || se_.ma_dvi == "680" || se_.ma_dvi == "681" || se_.ma_dvi == "682"
                            || se_.ma_dvi == "683" || se_.ma_dvi == "684" || se_.ma_dvi == "685" || se_.ma_dvi == "686"
                            || se_.ma_dvi == "687" || se_.ma_dvi == "688" || se_.ma_dvi == "689"
                            || se_.ma_dvi == "690" || se_.ma_dvi == "691" || se_.ma_dvi == "760" || se_.ma_dvi == "180"
                            || se_.ma_dvi == "181" || se_.ma_dvi == "182" || se_.ma_dvi == "183" || se_.ma_dvi == "184"
                            || se_.ma_dvi == "110" || se_.ma_dvi == "120" || se_.ma_dvi == "150" || se_.ma_dvi == "190"
                            || se_.ma_dvi == "641" || se_.ma_dvi == "280" || se_.ma_dvi == "300" || se_.ma_dvi == "260"
                            || se_.ma_dvi == "310" || se_.ma_dvi == "320" || se_.ma_dvi == "330" || se_.ma_dvi == "350"
                            || se_.ma_dvi == "642" || se_.ma_dvi == "380" || se_.ma_dvi == "390" || se_.ma_dvi == "400"
                            || se_.ma_dvi == "290" || se_.ma_dvi == "420" || se_.ma_dvi == "430" || se_.ma_dvi == "440"
                            || se_.ma_dvi == "460" || se_.ma_dvi == "500" || se_.ma_dvi == "220" || se_.ma_dvi == "340"
                            || se_.ma_dvi == "660" || se_.ma_dvi == "550" || se_.ma_dvi == "510" || se_.ma_dvi == "580"
                            || se_.ma_dvi == "240" || se_.ma_dvi == "590" || se_.ma_dvi == "570" || se_.ma_dvi == "820"
                            )
                        {
                            so_hieu.Text = "";
                            gr_lke.Rows[i_dong].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            // For other units, a positive dthu clears the box and keeps focus
                            // there with the flag at "1". A zero or negative dthu, for example 0,
                            // opens the cell for editing instead.
                            if (dth_check > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[i_dong].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            }
                        }
                    }
                    catch
                    {
                        // Fallback path: open the cell if the row exists. If that also throws,
                        // clear the box and refocus it.
                        try
                        {
                            gr_lke.Rows[i_dong].Cells["so_hieu"].Activate();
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
                    // Empty or whitespace-only text does no lookup; it only refocuses the box and
                    // sets the flag.
                    so_hieu.Focus();
                    b_so_hieu_enter = "1";
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }
            // chk_ngay is visible only when b_so_id_sdbs is not "0" and lenh.FQL_HOI_Q returns
            // exactly "C".
            if (b_so_id_sdbs != "0")
            {
                string postgresString = lenh.FQL_HOI_Q("CPN", "NBO", "Q");
                if (postgresString == "C")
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
        /// Loads the bill typed in so_hieu when the grid does not already hold it. Blank text does
        /// nothing.
        /// </summary>
        void BILL_CT()
        {
            string so_hieu_ = so_hieu.Text;
            if (so_hieu_.Trim() != "")
            {
                int dng = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_.ToUpper());
                // A row already in the grid is just opened for editing, with no database call.
                if (dng >= 0)
                {
                    gr_lke.Rows[dng].Cells["so_hieu"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
                else
                {
                    object[] BamCmd = { so_hieu_ };
                    // Only the first returned row is used; any further rows are ignored.
                    DataTable dt_bill = dbsql.Fdt_LKE(BamCmd, "CPN_SO_HIEU_CTU");
                    if (dt_bill.Rows.Count > 0)
                    {
                        string b_so_id_tmp = dt_bill.Rows[0]["so_id"].ToString();
                        string b_so_id_ctu_tmp = dt_bill.Rows[0]["so_id_ctu"].ToString();
                        // b_so_id_sdbs takes the same so_id as b_so_id_tmp. This makes the key
                        // handler skip the reset branch on later entries.
                        b_so_id_sdbs = dt_bill.Rows[0]["so_id"].ToString();
                        btnchon.Visible = true;
                        KTRA_BILL_SDBS(b_so_id_ctu_tmp, b_so_id_tmp);
                    }
                    else
                    {
                        // When nothing is found, the message is shown and focus returns to
                        // so_hieu, leaving b_so_id_sdbs unchanged.
                        MessageBox.Show("loi: Bill khong ton tai :loi");
                        so_hieu.Focus();
                    }
                }
            }
        }
        void btn_in_Click(object sender, EventArgs e)
        {
            // If mau_in cannot be parsed, the value stays 0, so row 0 of b_dt_in_bill is read. If
            // that row is missing, kieu_xem stays "".
            int mau_in_Value = 0;
            string kieu_xem = "";
            try
            {
                mau_in_Value = int.Parse(mau_in.Value.ToString());
            }
            catch { }
            try
            {
                kieu_xem = b_dt_in_bill.Rows[mau_in_Value]["kieu_xem"].ToString();
            }
            catch { }

            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // bill_a5_ttiep("X") runs for the listed units, or for any unit whose selected print
            // template has kieu_xem equal to "pdf".
            if (se.ma_dvi == "141" || se.ma_dvi == "181" || se.ma_dvi == "260" || se.ma_dvi == "490"
                || se.ma_dvi == "700" || se.ma_dvi == "710" || se.ma_dvi == "177" || se.ma_dvi == "179"
                || kieu_xem == "pdf")
            {

                bill_a5_ttiep("X");

            }
            else
            {
                // Both branches call bill_a5("xem"), so every other unit, 130 included, gets the
                // same print call.
                if (se.ma_dvi == "130")
                {
                    bill_a5("xem");
                }
                else
                {
                    bill_a5("xem");
                }
            }

        }




    }
}
