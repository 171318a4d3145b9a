/*
 * Fills form fields from lookups and recalculates the charge when the service changes. A customer
 * code is matched against the cached table se.b_dt_ma_kh to fill address, name and two check
 * boxes. A vehicle plate is looked up through the stored query VTAI_TEN_XE_XEM_THEO_NGAY to fill
 * driver, contractor and vehicle type. Both vehicle methods set the shared flag b_thoat to "K"
 * before the lookup and to "C" when it throws.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using static System.Windows.Forms.ListViewItem;
using System.Net.Http;

namespace Express.Forms.GD
{
    public partial class van_tai_nhap_239 : Cthuvien.fnhap
    {
        void ma_kh_lhe()
        {
            // The typed code is upper-cased before matching against column "ma"; a negative index
            // leaves every field as it was.
            int i = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh.Text.ToUpper());
            if (i > -1)
            {
                try
                {
                    dia_chi.Text = se.b_dt_ma_kh.Rows[i]["dchi"].ToString();
                    ten_kh.Text = se.b_dt_ma_kh.Rows[i]["ten"].ToString();
                    string x8_dchi = se.b_dt_ma_kh.Rows[i]["dchi_hcm"].ToString();
                    string x8_dthoai = se.b_dt_ma_kh.Rows[i]["dthoai_hcm"].ToString();
                    // Only the exact text "1" ticks a box; any other value, including an empty
                    // one, clears it. For example, dchi_hcm "1" ticks boc_xep, and dthoai_hcm "0"
                    // clears thu_khay.
                    if (x8_dchi == "1")
                    {
                        boc_xep.Checked = true;
                    }
                    else
                    {
                        boc_xep.Checked = false;
                    }
                    if (x8_dthoai == "1")
                    {
                        thu_khay.Checked = true;
                    }
                    else
                    {
                        thu_khay.Checked = false;
                    }
                }
                catch
                {
                }
            }
        }
        void xe_chi_tiet()
        {
            string bienxe = "";
            // An empty plate control makes ToString throw; the error is swallowed, bienxe stays
            // empty, and the else branch resets loai_xe to "0".
            try
            {
                bienxe = bien_xe.Value.ToString();
            }
            catch
            {
            }
            if (bienxe != "")
            {
                try
                {
                    // Any exception from the query or from reading a column below reaches the
                    // catch that shows the message and switches b_thoat to "C".
                    b_thoat = "K";
                    // Only the first returned row is used; an empty result leaves driver,
                    // contractor and type unchanged.
                    DataTable tb = dbsql.Fdt_LKE(new object[] { bienxe }, "VTAI_TEN_XE_XEM_THEO_NGAY");
                    if (tb.Rows.Count > 0)
                    {
                        ma_dtac.Value = tb.Rows[0]["lai_xe"].ToString();
                        nha_thau.Text = tb.Rows[0]["nha_thau"].ToString();
                        // A kieu of "kho" maps to loai_xe "0"; every other value, including empty,
                        // maps to "1".
                        if (tb.Rows[0]["kieu"].ToString() == "kho")
                        {
                            loai_xe.Value = "0";
                        }
                        else
                        {
                            loai_xe.Value = "1";
                        }
                    }
                    try
                    {
                    }
                    catch
                    {
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Loi:Biển xe " + bien_xe.Value + " chưa khai báo:loi");
                    b_thoat = "C";
                }
            }
            else
            {
                loai_xe.Value = "0";
            }
        }
        /// <summary>
        /// Works like xe_chi_tiet, except that a non-empty blai_xe replaces the driver from the
        /// lookup.
        /// </summary>
        void xe_chi_tiet_lxe(string blai_xe)
        {
            string bienxe = "";
            try
            {
                bienxe = bien_xe.Value.ToString();
            }
            catch
            {
            }
            if (bienxe != "")
            {
                try
                {
                    b_thoat = "K";
                    DataTable tb = dbsql.Fdt_LKE(new object[] { bienxe }, "VTAI_TEN_XE_XEM_THEO_NGAY");
                    if (tb.Rows.Count > 0)
                    {
                        // An empty blai_xe falls back to the lai_xe column, so the driver is only
                        // overwritten when one is passed in.
                        if (blai_xe == "")
                        {
                            ma_dtac.Value = tb.Rows[0]["lai_xe"].ToString();
                        }
                        else
                        {
                            ma_dtac.Value = blai_xe.ToString();
                        }
                        nha_thau.Text = tb.Rows[0]["nha_thau"].ToString();
                        if (tb.Rows[0]["kieu"].ToString() == "kho")
                        {
                            loai_xe.Value = "0";
                        }
                        else
                        {
                            loai_xe.Value = "1";
                        }
                    }
                    try
                    {
                    }
                    catch
                    {
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Loi:Biển xe " + bien_xe.Value + " chưa khai báo:loi");
                    b_thoat = "C";
                }
            }
            else
            {
                loai_xe.Value = "0";
            }
        }
        /// <summary>
        /// Clicking switches between "T" and "P"; any other text is left unchanged.
        /// </summary>
        private void pt_tt_Click(object sender, EventArgs e)
        {
            string t = pt_tt.Text;
            if (t == "T")
            {
                pt_tt.Text = "P";
            }
            else if (t == "P")
            {
                pt_tt.Text = "T";
            }
        }

        private void dr_dichvu_SelectedIndexChanged(object sender, EventArgs e)
        {
            double kilo = 0;
            try
            {
                // If the weight cannot be parsed, the exception is swallowed and TINH_CUOC is
                // skipped.
                kilo = double.Parse(kluong.Value.ToString());
                // The charge is recalculated only for a positive weight, so "12.5" triggers
                // TINH_CUOC while "0" does not.
                if (kilo > 0)
                {
                    TINH_CUOC();
                }

            }
            catch
            {

            }
        }
    }
}
