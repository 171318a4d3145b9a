/*
 * Looks up the value typed into so_hieu through the CPN_DINH_VI_BP_2 query and shows the returned
 * rows in the gr_dinhvi grid. Pressing Enter in that box runs the lookup, and Escape anywhere on
 * the form closes it, because KeyPreview lets the form see keys first.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms
{
    public partial class dinhvi : fnhap
    {
        public dinhvi()
        {
            InitializeComponent();
        }

        private void ultraLabel2_Click(object sender, EventArgs e)
        {

        }

        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter starts a lookup; other keys, including ordinary typing, do nothing here.
            if (e.KeyCode == Keys.Return)
            {
                string _so_hieu = so_hieu.Text;
                DataTable chuoi = dbsql.Fdt_LKE(_so_hieu, "CPN_DINH_VI_BP_2");
                bang.P_BO_COT(ref chuoi, "stt,so_bill,ma_dvi,ngay_den,ma_kh,ten_kh,trang_thai,ngay_nhan,nguoi_nhan,chuc_vu,ghi_chu,dchi,kluong,bang_cuoc", 1);
                // Clone copies only the columns, so dmNV has no rows until P_THEM_HANG is given it
                // together with chuoi.
                DataTable dmNV = chuoi.Clone(); ;
                bang.P_THEM_HANG(ref dmNV, chuoi);
                bang.bang_ultra(ref ultraDataSource1, dmNV);
                gr_dinhvi.DataSource = ultraDataSource1;

            }
        }

        private void dinhvi_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this, 1366f, 768f);
        }

        private void dinhvi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void so_hieu_ValueChanged(object sender, EventArgs e)
        {

        }
    }
}
