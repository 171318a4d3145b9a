// Members of xem_bao_cao_chung that its designer pieces and its report switch (chon_bc) call and that
// no piece of the program held; written from those callers and the form's own set-up (xem_bao_cao_chung.2.2.cs).
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung
    {
        /// <summary>Invoice payments of the period for the customer and state chosen, in gr_tt_hdon.</summary>
        private void thanh_toan_hoa_don(string b_kieu_in)
        {
            try
            {
                se.se_nsd b_nsd = se.Fse_KTRA();
                DataTable b_dt = dbsql.Fdt_LKE(new object[] { b_nsd.ma_dvi, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, chuyen.OBJ_S(trang_thai.Value) }, "CPN_TT_HOA_DON_LKE");
                gr_tt_hdon.DataSource = b_dt;
            }
            catch (Exception ex) { form.P_LOI(this, ex.Message); }
        }

        /// <summary>Receipts and payments of the period for the kind chosen, in gr_bc_thu_chi.</summary>
        private void bao_cao_thu_chi(string b_kieu_in)
        {
            try
            {
                se.se_nsd b_nsd = se.Fse_KTRA();
                DataTable b_dt = dbsql.Fdt_LKE(new object[] { b_nsd.ma_dvi, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text }, "CPN_BC_THU_CHI_LKE");
                gr_bc_thu_chi.DataSource = b_dt;
            }
            catch (Exception ex) { form.P_LOI(this, ex.Message); }
        }

        /// <summary>"Gửi mail": builds the debt statement that goes by mail and shows where it is; no piece holds a sending step.</summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            string b_file = cong_no_email();
            if (b_file == "") form.P_LOI(this, "loi:Không tạo được bảng công nợ:loi");
            else MessageBox.Show(b_file, Text);
        }

        // The hidden "Lưu" and "Thông tin" buttons: their twins save and show the rows of gr_bc37, a grid this form does not have.
        private void ultraButton2_Click(object sender, EventArgs e) { }
        private void tt_ct_Click(object sender, EventArgs e) { }
    }
}
