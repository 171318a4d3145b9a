/*
 * Fills vehicle details on the entry form from the plate number, toggles a payment-mode label and
 * recalculates the charge when the service changes. Both vehicle methods read the plate and look
 * it up with Cthuvien.dbsql.Fdt_LKE using the plate as the sole parameter. They copy the first
 * row's driver, contractor and kind into the form, and use the shared b_thoat flag to record
 * whether the lookup failed. The service handler calls TINH_CUOC only when the weight field holds
 * a positive number.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;

namespace transporter.Forms.GD
{
    public partial class van_tai_nhap : Cthuvien.fnhap
    {
        private void xe_chi_tiet()
        {
            string bien_xe = "";
            try
            {
                // If the plate value is null, ToString throws and the error is swallowed, so the
                // plate stays empty and the else branch sets loai_xe to "0".
                bien_xe = this.bien_xe.Value.ToString();
            }
            catch { }

            if ((bien_xe != ""))
            {
                try
                {
                    // b_thoat is "K" before the lookup and becomes "C" only if the query or the
                    // field assignments throw, so afterwards it tells whether the plate was found
                    // without error.
                    this.b_thoat = "K";
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE(new object[] { bien_xe }, "VTAI_TEN_XE_XEM_THEO_NGAY");
                    // An empty result leaves every field as it was and b_thoat stays "K".
                    if ((dt.Rows.Count > 0))
                    {
                        this.ma_dtac.Value = dt.Rows[0]["lai_xe"].ToString();
                        this.nha_thau.Text = dt.Rows[0]["nha_thau"].ToString();
                        // Only the exact kind "kho" gives "0"; any other kind, including an empty
                        // one, gives "1".
                        if ((dt.Rows[0]["kieu"].ToString() == "kho"))
                        {
                            this.loai_xe.Value = "0";
                        }

                        else
                        {
                            this.loai_xe.Value = "1";
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Loi:Biển xe " + bien_xe.ToString() + " chưa khai báo:loi");
                    this.b_thoat = "C";
                }
            }

            else
            {
                this.loai_xe.Value = "0";
            }
        }

        /// <summary>
        /// Same lookup as xe_chi_tiet, except that a non-empty blai_xe is used as the driver
        /// instead of the record's driver.
        /// </summary>
        private void xe_chi_tiet_lxe(string blai_xe)
        {
            string bien_xe = "";
            try
            {
                bien_xe = this.bien_xe.Value.ToString();
            }
            catch { }

            if ((bien_xe != ""))
            {
                try
                {
                    this.b_thoat = "K";
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE(new object[] { bien_xe }, "VTAI_TEN_XE_XEM_THEO_NGAY");
                    if ((dt.Rows.Count > 0))
                    {
                        if ((blai_xe == ""))
                        {
                            this.ma_dtac.Value = dt.Rows[0]["lai_xe"].ToString();
                        }

                        else
                        {
                            this.ma_dtac.Value = blai_xe.ToString();
                        }

                        this.nha_thau.Text = dt.Rows[0]["nha_thau"].ToString();
                        if ((dt.Rows[0]["kieu"].ToString() == "kho"))
                        {
                            this.loai_xe.Value = "0";
                        }

                        else
                        {
                            this.loai_xe.Value = "1";
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Loi:Biển xe " + bien_xe.ToString() + " chưa khai báo:loi");
                    this.b_thoat = "C";
                }
            }

            else
            {
                this.loai_xe.Value = "0";
            }
        }

        private void pt_tt_Click(object sender, EventArgs e)
        {
            string tt = this.pt_tt.Text;
            // Any text other than "T" or "P" is left unchanged.
            if ((tt == "T"))
            {
                this.pt_tt.Text = "P";
            }

            else if ((tt == "P"))
            {
                this.pt_tt.Text = "T";
            }
        }

        private void dr_dichvu_SelectedIndexChanged(object sender, EventArgs e)
        {
            double li_kl = 0.0;
            try
            {
                // double.Parse uses the current culture, and a null or unparsable weight is
                // swallowed. For example, "12.5" gives 12.5 and triggers TINH_CUOC, while "0" or a
                // negative weight skips it.
                li_kl = double.Parse(this.kluong.Value.ToString());
                if ((li_kl > 0))
                {
                    this.TINH_CUOC();
                }
            }
            catch { }
        }
    }
}
