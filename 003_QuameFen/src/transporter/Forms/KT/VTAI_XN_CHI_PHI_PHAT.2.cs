/*
 * Keeps running totals for a trip cost form. Leaving any cost field recomputes the sum of eleven
 * amount fields, shows a subtotal without the last one, and shows the total minus the advance.
 * Leaving the end-odometer field derives chargeable km from the start and end readings. It then
 * looks up a charge by km, today's date and the load field, and writes it to cuoc_km_xn before
 * recomputing. A change of km_tinh_tien_xn looks up a second charge by plate and km into
 * tien_dau_psinh_xn. Amounts are parsed from formatted text by dropping commas, and an unparsable
 * field counts as zero.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace transporter.Forms.KT
{
    public partial class VTAI_XN_CHI_PHI_PHAT : Cthuvien.fnhap
    {
        protected void P_tongtien()
        {
            // Each field follows the same pattern: strip the grouping commas, parse, and keep 0
            // when the value is blank or not numeric.
            float tien_boc_xep = 0;
            try
            {
                tien_boc_xep = float.Parse(cuoc_km_xn.Value.ToString().Replace(",", ""));
            }
            catch
            { }
            float tien_dau_dg = 0;
            try
            {
                tien_dau_dg = float.Parse(tien_dau_xn.Value.ToString().Replace(",", ""));
            }
            catch
            { }
            float tien_trung_chuyen = 0;
            try
            {
                tien_trung_chuyen = float.Parse(boc_xep_xn.Value.ToString().Replace(",", ""));
            }
            catch
            { }
            float tien_bao_hiem = 0;
            try
            {
                tien_bao_hiem = float.Parse(luong_ngay_xn.Value.ToString().Replace(",", ""));
            }
            catch
            { }
            float tien_an_td = 0;
            try
            {
                tien_an_td = float.Parse(boc_xep_psinh_xn.Value.ToString().Replace(",", ""));
            }
            catch
            { }
            float tien_phi_cau = 0;
            try
            {
                tien_phi_cau = float.Parse(tien_dau_psinh_xn.Value.ToString().Replace(",", ""));
            }
            catch
            { }
            float tien_bao_hiem_tau = 0;
            try
            {
                tien_bao_hiem_tau = float.Parse(tien_ve_xn.Value.ToString().Replace(",", ""));
            }
            catch
            { }
            float ttoan_can_toan1 = 0;
            try
            {
                ttoan_can_toan1 = float.Parse(pho_cam_xn.Value.ToString().Replace(",", ""));
            }
            catch
            { }
            float ttoan_can_toan = 0;
            try
            {
                ttoan_can_toan = float.Parse(tien_an_xn.Value.ToString().Replace(",", ""));
            }
            catch
            { }
            float tien_tang_bo = 0;
            try
            {
                tien_tang_bo = float.Parse(phi_khac_xn.Value.ToString().Replace(",", ""));
            }
            catch
            { }
            float tien_tang_bo1 = 0;
            try
            {
                tien_tang_bo1 = float.Parse(txtluong_chuyen.Value.ToString().Replace(",", ""));
            }
            catch
            { }


            // The grand total includes txtluong_chuyen, the eleventh field.
            float tong_cong = tien_boc_xep + tien_dau_dg + tien_trung_chuyen + tien_bao_hiem + tien_an_td + tien_phi_cau + tien_bao_hiem_tau + ttoan_can_toan1 + ttoan_can_toan + tien_tang_bo + tien_tang_bo1;

            // The subtotal is the same sum without txtluong_chuyen. The "0,0" format groups
            // thousands, e.g. 1234567 shows as "1,234,567".
            float tong_cong1 = tien_boc_xep + tien_dau_dg + tien_trung_chuyen + tien_bao_hiem + tien_an_td + tien_phi_cau + tien_bao_hiem_tau + ttoan_can_toan1 + ttoan_can_toan + tien_tang_bo;
            tong_phi_xn.Value = string.Format("{0:0,0}", tong_cong1);

            // The advance is subtracted only when it parses; otherwise the grand total stays
            // unreduced. Example: fields sum to 1,500,000 and the advance is 500,000, so
            // txttong_xn shows "1,000,000".
            float tam_ung1 = 0;
            try
            {
                tam_ung1 = float.Parse(tam_ung.Value.ToString().Replace(",", ""));
                tong_cong = tong_cong - tam_ung1;
            }
            catch
            { }

            txttong_xn.Value = string.Format("{0:0,0}", tong_cong);
        }

        private void km_dau_xn_Leave(object sender, EventArgs e)
        {

            P_tongtien();

        }

        private void km_cuoi_xn_Leave(object sender, EventArgs e)
        {
            // Both readings default to 0, so an unparsable start reading counts as starting from
            // zero.
            float km_dau_xn_k = 0;
            float so_km = 0;
            try
            {
                km_dau_xn_k = float.Parse(km_dau_xn.Value.ToString().Replace(",", ""));
            }
            catch
            {
            }
            float km_cuoi_xn_1 = 0;
            try
            {
                km_cuoi_xn_1 = float.Parse(km_cuoi_xn.Value.ToString().Replace(",", ""));
                // so_km is set only when the end reading parses, and it is half the difference.
                // Example: start 1000 and end 1200 give 100.
                so_km = (km_cuoi_xn_1 - km_dau_xn_k) / 2;
            }
            catch
            {
            }

            if (km_cuoi_xn_1 == 0)
            {
                MessageBox.Show("Km cuối không hợp lệ!");
            }

            // A non-positive km skips the lookup and leaves km_tinh_tien_xn and cuoc_km_xn as they
            // were, though totals are still recomputed below.
            if (so_km <= 0)
            {
                MessageBox.Show("Km cuối không hợp lệ!");

            }
            else
            {

                km_tinh_tien_xn.Value = string.Format("{0:0,0}", so_km);
                // The date goes to the query as a yyyyMMdd string, positioned between km and load
                // in the parameter array.
                string tuan_ngay = DateTime.Now.ToString("yyyyMMdd");

                // The load text is parsed directly, with no comma stripping and outside any try
                // block.
                float trong_luong_tai = float.Parse(txt_ttai.Text.ToString());
                float gia_tri_cuoc = 0;

                object[] _parame = new object[] { so_km, tuan_ngay, trong_luong_tai };
                string _Proc = "CPN_GTRI_CUOC_CHINH_KM";
                try
                {
                    // The charge comes from column cuoc_dtac of the first returned row. Only
                    // SqlException is caught and shown to the user.
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE(_parame, _Proc);
                    gia_tri_cuoc = float.Parse(dt.Rows[0]["cuoc_dtac"].ToString());
                    cuoc_km_xn.Value = gia_tri_cuoc;

                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
            }
            // Totals are recomputed whether or not a new charge was fetched.
            P_tongtien();
        }

        private void luong_ngay_xn_Leave(object sender, EventArgs e)
        {
            P_tongtien();
        }

        private void boc_xep_psinh_xn_Leave(object sender, EventArgs e)
        {
            P_tongtien();
        }

        private void tien_dau_psinh_xn_Leave(object sender, EventArgs e)
        {
            P_tongtien();
        }

        private void tien_ve_xn_Leave(object sender, EventArgs e)
        {
            P_tongtien();
        }

        private void pho_cam_xn_Leave(object sender, EventArgs e)
        {
            P_tongtien();
        }

        private void tien_an_xn_Leave(object sender, EventArgs e)
        {
            P_tongtien();
        }

        private void phi_khac_xn_Leave(object sender, EventArgs e)
        {
            P_tongtien();
        }

        private void km_tinh_tien_xn_ValueChanged(object sender, EventArgs e)
        {
            try
            {

                string _BienXe = txtbienxe.Text.ToString();
                float _Km;
                float _cuoc;
                _cuoc = 0; _Km = 0;
                try
                {
                    _Km = float.Parse(km_tinh_tien_xn.Value.ToString().Replace(",", ""));
                }
                catch
                {

                }
                // The group value passed to the lookup is always 1.
                int _NHOM_CAU = 1;
                // A zero or unparsable km resets tien_dau_psinh_xn to 0 instead of querying.
                if (_Km > 0)
                {
                    object[] _parame = new object[] { _BienXe, _Km, _NHOM_CAU };
                    DataTable dt = new DataTable();
                    // Any failure in the lookup leaves the previous value in tien_dau_psinh_xn.
                    // This handler does not call P_tongtien, so the totals change on the next
                    // field Leave.
                    try
                    {
                        dt = Cthuvien.dbsql.Fdt_LKE(_parame, "VTAI_GTRI_CUOC_XDAU");
                        _cuoc = float.Parse(dt.Rows[0]["cuoc"].ToString());
                        tien_dau_psinh_xn.Value = string.Format("{0:0,0}", _cuoc);
                    }
                    catch (Exception)
                    {

                    }
                }
                else
                {

                    tien_dau_psinh_xn.Value = 0;
                }
            }
            catch (Exception)
            {


            }
        }

        private void tam_ung_Leave(object sender, EventArgs e)
        {
            P_tongtien();
        }

        /// <summary>
        /// Releases the designer component container when disposing, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
