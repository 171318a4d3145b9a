/*
 * Runs a lookup on the text in so_hieu when Return is pressed, passing it with "CPN_DINH_VI_BP_2"
 * to dbsql.Fdt_LKE and loading the result into ultraDataSource1, which backs gr_dinhvi. Escape
 * closes the form, and on load the form is sized through form.P_KTHUOC with 1366 and 768.
 */
using System;
using System.Windows.Forms;
using Cthuvien;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using System.Reflection.Emit;
using ClosedXML.Excel;

namespace QuameFen.Forms
{
    public partial class dinhvi : Cthuvien.fnhap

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
            // The empty ValueChanged handler means typing alone never refreshes the grid; only
            // Return does.
            if (e.KeyCode == Keys.Return)
            {
                lap_muc_chi_tiet();
            }
        }

        private void lap_muc_chi_tiet()
        {
            string vwhere = so_hieu.Text;
            DataTable dt = dbsql.Fdt_LKE(vwhere, "CPN_DINH_VI_BP_2");
            // This column list matches the fourteen columns the designer declares on
            // ultraDataSource1 and the grid band.
            bang.P_BO_COT(ref dt, "stt,so_bill,ma_dvi,ngay_den,ma_kh,ten_kh,trang_thai,ngay_nhan,nguoi_nhan,chuc_vu,ghi_chu,dchi,kluong,bang_cuoc", 1);

            // Clone copies only the schema, so x starts empty until P_THEM_HANG adds rows from dt.
            DataTable x = dt.Clone();
            bang.P_THEM_HANG(ref x, dt );

            bang.bang_ultra(ref ultraDataSource1, x);

            gr_dinhvi.DataSource = ultraDataSource1;
        }


        private void dinhvi_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this, 1366, 768);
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
