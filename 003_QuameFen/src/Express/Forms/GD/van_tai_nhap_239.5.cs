/*
 * Event handlers for an entry form that check and recompute the payment amount from revenue and
 * discount, call CHUYEN_HANG or loadheader when a key is released in a grid, and send the listing
 * grid's table to Excel.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;

namespace Express.Forms.GD
{
    public partial class van_tai_nhap_239 : fnhap
    {
        private void tien_tt_Leave(object sender, EventArgs e)
        {
            if (trang_thai.Text == "Đối soát")
            {
                // In the "Đối soát" state, a payment above revenue minus discount is rejected and
                // focus returns to the field. For example, a payment of 80 against revenue 100 and
                // discount 30 fails, because 80 > 70.
                if (chuyen.OBJ_I(tien_tt.Value) > chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value))
                {
                    MessageBox.Show("loi:Tổng cước thanh toán không hợp lệ:loi");
                    tien_tt.Focus();
                }
                else if (chuyen.OBJ_I(tien_tt.Value) == 0)
                {
                    // A zero payment in this state resets the revenue to b_tong_cuoc.
                    dthu.Value = b_tong_cuoc;
                }
            }
        }

        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void gr_lke_KeyUp(object sender, KeyEventArgs e)
        {
            CHUYEN_HANG();
        }

        private void gr_header_KeyUp(object sender, KeyEventArgs e)
        {
            loadheader();
        }

        private void giamgia_Leave(object sender, EventArgs e)
        {
            try
            {
                // A method value of "T" locks the payment field at 0. Any other method sets it to
                // revenue minus discount. The empty catch also swallows the exception thrown when
                // SelectedValue is null.
                if (pthuc.SelectedValue.ToString() == "T")
                {
                    tien_tt.ReadOnly = true;
                    tien_tt.Value = 0;
                }
                else tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
            }
            catch
            {
            }
        }

        private void btnbosung_Click(object sender, EventArgs e)
        {
            DataTable dtb = grid2.Fdt_GRID_BANG(gr_lke);
            // The grid's table goes through bang.P_BO_COT with these column names before export.
            bang.P_BO_COT(ref dtb, new[] { "so_id", "dchi_gui", "nnhan_nhan", "dthoai_nhan", "bang_cuoc", "tien_tt", "cuoc_chinh", "dvu_db", "ma_tke", "bill_dtac", "cuoc_lx", "pp_lx", "tong_lx", "ten_ctu" });
            bang.Excel_FromDataTable(dtb);
        }
    }
}
