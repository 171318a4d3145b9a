/*
 * Runs a charge-recalculation request for one customer or one delivery route over a date range. On
 * load, the form fills the product-type dropdown and the code dropdown. The code list is a
 * filtered copy of the shared customer table, chosen by the "Loại" selector ("1" or "2"). Changing
 * that selector relabels and refills the code list. The button checks both dates and the chosen
 * code, then passes code, product, from-date and to-date to one of two stored procedures, picked
 * by the same selector.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;


namespace Express.Forms.GD
{
    public partial class frmTongHopCuoc : fnhap
    {
        public frmTongHopCuoc()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Changing loai_kh later only refills ma_dtac, so the product list is loaded once, here.
        /// </summary>
        private void frmTongHopCuoc_Load(object sender, EventArgs e)
        {
            Get_sanpham();
            P_TUYEN_PHAT();
        }
        private void P_TUYEN_PHAT()
        {
            // Falls back to "1" when loai_kh has no value, because calling ToString on a null
            // Value throws and the empty catch keeps the default.
            string loai_quan_ly = "1";
            try
            {
                loai_quan_ly = loai_kh.Value.ToString();
            }
            catch
            {
            }

            // Copy gives this dropdown its own table, so dropping rows and columns below leaves
            // se.b_dt_ma_kh unchanged for other users.
            DataTable khach_hang = se.b_dt_ma_kh.Copy();
            // The helper receives the opposite "loai" value to the one selected: type 2 passes
            // "1", and type 1 passes "2".
            if (loai_quan_ly == "2")
            {
                bang.P_BO_HANG(ref khach_hang, "loai", "1");
            }
            else
            {
                bang.P_BO_HANG(ref khach_hang, "loai", "2");
            }
            bang.P_BO_COT(ref khach_hang, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no");
            bang.P_DOI_VTRI(ref khach_hang, "ma", "ten");
            this.ma_dtac.DataSource = khach_hang;
            this.ma_dtac.DisplayMember = "ten";
            this.ma_dtac.ValueMember = "ma";
        }
        private void Get_sanpham()
        {
            DataTable dt = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            bang.P_THEM_HANG(ref dt, new[] { "0", "Chọn tất" }, 0);
            this.ddlloai_bp.DataSource = dt;

            this.ddlloai_bp.DisplayMember = "ten";
            this.ddlloai_bp.ValueMember = "ma";
            try
            {
                this.ddlloai_bp.Value = "0";
            }
            catch
            {
            }
        }

        private void loai_kh_ValueChanged(object sender, EventArgs e)
        {
            string loai_quan_ly = "1";
            try
            {
                loai_quan_ly = loai_kh.Value.ToString();
            }
            catch
            {
            }
            if (loai_quan_ly == "2")
            {
                ultraLabel1.Text = "Mã Đ.tác";
            }
            else
            {
                ultraLabel1.Text = "Mã KH";
            }
            // The label is updated first, then the code list is rebuilt for the new type.
            P_TUYEN_PHAT();
        }

        private void btn_xn_Click(object sender, EventArgs e)
        {
            Int32 s_tu_ngay = 0;
            try
            {
                s_tu_ngay = chuyen.CNG_SO(this.tu_ngay.Text);
            }
            catch
            {
                MessageBox.Show("Lỗi: Từ ngày không hợp lệ: Lỗi");
                this.tu_ngay.Focus();
                return;
            }
            // A zero result is rejected the same way as a conversion exception.
            if (s_tu_ngay == 0)
            {
                MessageBox.Show("Lỗi: Từ ngày không hợp lệ: Lỗi");
                this.tu_ngay.Focus();
                return;
            }
            Int32 s_den_ngay = 0;
            try
            {
                s_den_ngay = chuyen.CNG_SO(this.den_ngay.Text);
            }
            catch
            {
                MessageBox.Show("Lỗi: Đến ngày không hợp lệ: Lỗi");
                this.den_ngay.Focus();
                return;
            }
            if (s_den_ngay == 0)
            {
                MessageBox.Show("Lỗi: Đến ngày không hợp lệ: Lỗi");
                this.den_ngay.Focus();
                return;
            }
            string loai_quan_ly = "1";
            try
            {
                loai_quan_ly = loai_kh.Value.ToString();
            }
            catch
            {

            }

            string ten_e = "";
            try
            {
                ten_e = ma_dtac.Value.ToString();
            }
            catch
            {
            }
            // Stays empty when nothing is chosen, since the failed ToString is caught, so the run
            // cannot start without a code.
            if (ten_e == "")
            {
                MessageBox.Show("Lỗi: Chưa chọn mã khách hàng, tuyến phát: Lỗi");
                this.ma_dtac.Focus();
                return;
            }


            // No product check is made, so an empty string is sent if nothing is selected.
            string sanpham = "";
            try
            {
                sanpham = ddlloai_bp.Value.ToString();
            }
            catch
            {
            }

            // The values are positional, and their order must match both procedures' parameters.
            Object[] hamword = new Object[] { ten_e,sanpham, s_tu_ngay, s_den_ngay };
            string store = "CPN_PBP_THL_KH";
            if (loai_quan_ly == "2")
            {
                store = "CPN_PBP_THL_DTAC";
            }
            else
            {
                store = "CPN_PBP_THL_KH";
            }

            try
            {
                // The success message appears only when the call returns without throwing.
                dbsql.P_GOIHAM(hamword, store);
                MessageBox.Show("Tổng hợp thành công!");
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
        }
    }
}
